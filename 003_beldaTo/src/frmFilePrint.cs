using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// File > Print: prints the file of the active editor window on the chosen printer, in the
	/// printing font of the preferences, as many pages as its lines need.
	/// </summary>
	internal class frmFilePrint : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		private beldaNor.ecComboBox cmbPrinter;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;

		private string[] m_lines;
		private int m_nextLine;
		private Font m_font;

		public frmFilePrint()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cmbPrinter = new beldaNor.ecComboBox();
			this.btnOK = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// cmbPrinter
			// 
			this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrinter.Location = new System.Drawing.Point(8, 12);
			this.cmbPrinter.Name = "cmbPrinter";
			this.cmbPrinter.Size = new System.Drawing.Size(264, 21);
			this.cmbPrinter.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new System.Drawing.Point(56, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmFilePrint
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(280, 80);
			this.Controls.Add(this.cmbPrinter);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFilePrint";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmFilePrint_Load);
			this.ResumeLayout(false);
		}

		private void frmFilePrint_Load(object sender, System.EventArgs e)
		{
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(55);

			foreach (string printer in PrinterSettings.InstalledPrinters)
				cmbPrinter.Items.Add(printer);
			cmbPrinter.SelectedItem = new PrinterSettings().PrinterName;

			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// File > Print is enabled only while an editor window is active.
			frmEditor editor = AppMain.MainForm.ActiveMdiChild as frmEditor;
			if (editor == null)
			{
				Close();
				return;
			}

			string tab = new string(' ', AppMain.Preferences.Editor.TabStops);
			m_lines = new string[editor.txtEdit.GetLineCount()];
			for (int i = 0; i < m_lines.Length; i++)
				m_lines[i] = editor.txtEdit.GetLine(i + 1).Replace("\t", tab);
			m_nextLine = 0;

			CMyFont font = AppMain.Preferences.Printing.Font;
			using (m_font = new Font(font.Name, font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular))
			using (PrintDocument doc = new PrintDocument())
			{
				doc.DocumentName = editor.Text;
				if (cmbPrinter.SelectedItem != null)
					doc.PrinterSettings.PrinterName = (string)cmbPrinter.SelectedItem;
				doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
				try
				{
					doc.Print();
				}
				catch (Exception ex)
				{
					// No printer, or the printer refused the job.
					ecCore.MsgBox(ex.Message);
					return;
				}
			}
			DialogResult = DialogResult.OK;
		}

		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			float lineHeight = m_font.GetHeight(e.Graphics);
			float y = e.MarginBounds.Top;

			// At least one line goes on every page, so a font taller than the page still ends.
			do
			{
				if (m_nextLine < m_lines.Length)
					e.Graphics.DrawString(m_lines[m_nextLine], m_font, Brushes.Black, e.MarginBounds.Left, y);
				m_nextLine++;
				y += lineHeight;
			}
			while (m_nextLine < m_lines.Length && y + lineHeight <= e.MarginBounds.Bottom);
			e.HasMorePages = m_nextLine < m_lines.Length;
		}
	}
}
