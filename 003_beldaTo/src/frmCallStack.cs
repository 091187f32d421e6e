using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Run > Call Stack: the calls of the halted task TaskID as the controller reports them
	/// (innermost first), each as its function name and line.
	/// </summary>
	internal class frmCallStack : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		public int TaskID;
		private System.Windows.Forms.ListView lvwCallStack;
		private System.Windows.Forms.ColumnHeader colFunction;
		private System.Windows.Forms.ColumnHeader colLine;
		private beldaNor.ecButton btnClose;

		public frmCallStack()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lvwCallStack = new System.Windows.Forms.ListView();
			this.colFunction = new System.Windows.Forms.ColumnHeader();
			this.colLine = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// lvwCallStack
			// 
			this.lvwCallStack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFunction, this.colLine });
			this.lvwCallStack.FullRowSelect = true;
			this.lvwCallStack.HideSelection = false;
			this.lvwCallStack.Location = new System.Drawing.Point(8, 8);
			this.lvwCallStack.MultiSelect = false;
			this.lvwCallStack.Name = "lvwCallStack";
			this.lvwCallStack.Size = new System.Drawing.Size(304, 160);
			this.lvwCallStack.TabIndex = 0;
			this.lvwCallStack.View = System.Windows.Forms.View.Details;
			this.colFunction.Width = 220;
			this.colLine.Width = 60;
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(120, 176);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			// 
			// frmCallStack
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(320, 208);
			this.Controls.Add(this.lvwCallStack);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCallStack";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmCallStack_Load);
			this.ResumeLayout(false);
		}

		private void frmCallStack_Load(object sender, System.EventArgs e)
		{
			CancelButton = btnClose;
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(2460);
			colFunction.Text = CCaptions.GetCaption(2868);
			colLine.Text = CCaptions.GetCaption(2869);

			// GetCallStack gives null when the controller call failed; that shows an empty list.
			CController.SCallStackInfo[] calls = AppMain.Controller.GetCallStack(TaskID);
			if (calls != null)
			{
				foreach (CController.SCallStackInfo call in calls)
				{
					lvwCallStack.Items.Add(new ListViewItem(new string[] {
						AppMain.Parser.GetFuncName(call.funcID), call.lineNumber.ToString() }));
				}
			}

			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
		}
	}
}
