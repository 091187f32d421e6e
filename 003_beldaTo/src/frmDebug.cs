using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace beldaTo
{
	/// <summary>
	/// Summary description for frmDebug.
	/// </summary>
	public class frmDebug : System.Windows.Forms.Form
	{
        /// <summary>
        /// Public so the debugger (and SpelNetLib, which references this assembly) can write debug text into it.
        /// </summary>
        public System.Windows.Forms.TextBox txtDebug;
		private System.ComponentModel.Container components = null;

        public frmDebug()
        {
            InitializeComponent();
        } // frmDebug

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
    	            components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDebug
            // 
            this.txtDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebug.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDebug.Location = new System.Drawing.Point(0, 0);
            this.txtDebug.Multiline = true;
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDebug.Size = new System.Drawing.Size(491, 456);
            this.txtDebug.TabIndex = 0;
            this.txtDebug.WordWrap = false;
            // 
            // frmDebug
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(491, 456);
            this.Controls.Add(this.txtDebug);
            this.MaximizeBox = false;
            this.Name = "frmDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SpelNetLib 5.0 x64 Debug";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Pins the window to the primary screen's left edge and top, at three quarters of the
        /// screen height; for example, 1080 pixels gives 810.
        /// </summary>
        private void frmDebug_Load(object sender, System.EventArgs e)
        {
            Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            this.Left = bounds.Left;
            this.Top = 0;
            this.Height = (int) (bounds.Height * 0.75);
        }
	}
}
