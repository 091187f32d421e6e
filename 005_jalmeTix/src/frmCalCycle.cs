/*
 * A fixed-size dialog shows a 640 by 480 video control with an Abort button under it. On load it
 * swaps control captions and the title for looked-up text, makes Abort the Escape target, applies
 * scaling and then centers itself on its parent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorteZo;
using beldaNor;

namespace jalmeTix
{
	/// <summary>
	/// Summary description for frmCalCycle.
	/// </summary>
	public class frmCalCycle : System.Windows.Forms.Form
	{
		private AxDorteZo.AxRcsvideo picVision;
		private beldaNor.ecButton btnAbort;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmCalCycle()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// Running in finally means base cleanup still happens if disposing the
					// components throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalCycle));
			this.picVision = new AxDorteZo.AxRcsvideo();
			this.btnAbort = new beldaNor.ecButton();
			((System.ComponentModel.ISupportInitialize)(this.picVision)).BeginInit();
			this.SuspendLayout();
			// 
			// picVision
			// 
			this.picVision.Enabled = true;
			this.picVision.Location = new System.Drawing.Point(4, 4);
			this.picVision.Name = "picVision";
			this.picVision.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("picVision.OcxState")));
			this.picVision.Size = new System.Drawing.Size(640, 480);
			this.picVision.TabIndex = 0;
			// 
			// btnAbort
			// 
			this.btnAbort.CaptionID = 13;
			this.btnAbort.Location = new System.Drawing.Point(284, 488);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(80, 24);
			this.btnAbort.TabIndex = 1;
			this.btnAbort.Text = "&Abort";
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// frmCalCycle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(648, 517);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.picVision);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCalCycle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Calibration Cycle";
			this.Load += new System.EventHandler(this.frmCalCycle_Load);
			((System.ComponentModel.ISupportInitialize)(this.picVision)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCalCycle_Load(object sender, System.EventArgs e)
		{
			CCaptions.LoadCaptions(Controls);
			// This overwrites the designer title after captions load.
			Text = CCaptions.GetCaption(1210);
			CancelButton = btnAbort;
			Utils.MyPerformScaling(this);

			// Centering comes after scaling, so it uses the form's final size.
			CenterToParent();
		}

		private void btnAbort_Click(object sender, System.EventArgs e)
		{
		}
	}
}
