/*
 * A dialog that collects a label and a description for a new point. Label keystrokes are filtered
 * as they are typed, and OK closes the dialog only once ecPointEditor.IsValidPointLabel accepts
 * the label. The entered text and the point-number label are public fields, so the code that shows
 * the dialog can read and set them.
 */
using beldaNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace beldaTo
{
	internal class frmNewPoint : Form
	{
		private ecLabel lblLabel;
		private ecGroupBox gboxNewPoint;
		public landaRen txtLabel;
		public landaRen txtDescription;
		private ecLabel lblDescription;
		private ecButton btnOK;
		private ecButton btnCancel;
		public ecLabel lblPointNumber;
		private Container components;
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		/// <summary>
		/// If InitializeComponent throws, the half-built form is disposed before the exception
		/// propagates.
		/// </summary>
		public frmNewPoint() : base()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		private void InitializeComponent()
		{
			this.lblLabel = new ecLabel();
			this.gboxNewPoint = new ecGroupBox();
			this.lblPointNumber = new ecLabel();
			this.txtDescription = new landaRen();
			this.lblDescription = new ecLabel();
			this.txtLabel = new landaRen();
			this.btnOK = new ecButton();
			this.btnCancel = new ecButton();
			this.gboxNewPoint.SuspendLayout();
			this.SuspendLayout();
			this.lblLabel.AutoSize = true;
			this.lblLabel.CaptionID = 3045;
			this.lblLabel.Location = new Point(16, 60);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new Size(63, 13);
			this.lblLabel.TabIndex = 1;
			this.lblLabel.Text = "Point &Label:";
			this.gboxNewPoint.Controls.Add(this.lblPointNumber);
			this.gboxNewPoint.Controls.Add(this.txtDescription);
			this.gboxNewPoint.Controls.Add(this.lblDescription);
			this.gboxNewPoint.Controls.Add(this.txtLabel);
			this.gboxNewPoint.Controls.Add(this.lblLabel);
			this.gboxNewPoint.Location = new Point(8, 4);
			this.gboxNewPoint.Name = "gboxNewPoint";
			this.gboxNewPoint.Size = new Size(348, 176);
			this.gboxNewPoint.TabIndex = 0;
			this.gboxNewPoint.TabStop = false;
			this.lblPointNumber.AutoSize = true;
			this.lblPointNumber.Location = new Point(16, 28);
			this.lblPointNumber.Name = "lblPointNumber";
			this.lblPointNumber.Size = new Size(74, 13);
			this.lblPointNumber.TabIndex = 0;
			this.lblPointNumber.Text = "Point Number:";
			this.txtDescription.Location = new Point(20, 128);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(308, 20);
			this.txtDescription.TabIndex = 4;
			this.lblDescription.AutoSize = true;
			this.lblDescription.CaptionID = 3046;
			this.lblDescription.Location = new Point(16, 112);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(90, 13);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Point &Description:";
			this.txtLabel.Location = new Point(20, 76);
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new Size(124, 20);
			this.txtLabel.TabIndex = 2;
			this.txtLabel.KeyPress += new KeyPressEventHandler(this.txtLabel_KeyPress);
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new Point(96, 188);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new Point(188, 188);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(366, 221);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.gboxNewPoint);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmNewPoint";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "New Point Information";
			base.Load += new EventHandler(this.frmNewPoint_Load);
			this.gboxNewPoint.ResumeLayout(false);
			this.gboxNewPoint.PerformLayout();
			this.ResumeLayout(false);
		}
		private void frmNewPoint_Load(object sender, EventArgs e)
		{
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(3044);
			// The caps of 16 label characters and 256 description characters are set in Load, so
			// they take effect only once the form has loaded.
			this.txtLabel.MaxLength = 16;
			this.txtDescription.MaxLength = 256;
			this.txtLabel.ImeMode = ImeMode.Disable;
			Utils.MyPerformScaling(this);
			Utils.CenterOnScreen(this);
		}
		/// <summary>
		/// Backspace always passes. At caret position 0 only a letter is allowed; elsewhere
		/// letters, digits and underscore are allowed. Setting KeyChar to '\0' drops the key, so
		/// typing "7" into an empty box adds nothing.
		/// </summary>
		private void txtLabel_KeyPress(object sender, KeyPressEventArgs e)
		{
			string text = null;
			if (e.KeyChar == '\b')
			{
				return;
			}
			text = e.KeyChar.ToString();
			if (this.txtLabel.SelectionStart == 0)
			{
				if (!char.IsLetter(e.KeyChar))
				{
					e.KeyChar = '\0';
				}
			}
			else
			{
				if (!char.IsLetterOrDigit(e.KeyChar) && !(text == "_"))
				{
					e.KeyChar = '\0';
				}
			}
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// A rejected label leaves the dialog open with its DialogResult unchanged.
			if (!ecPointEditor.IsValidPointLabel(this.txtLabel.Text))
			{
				return;
			}
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
