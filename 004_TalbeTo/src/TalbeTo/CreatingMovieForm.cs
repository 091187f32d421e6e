/*
 * Shows a progress dialog while the simulator plays back recorded data to create a movie. On load
 * it reads the max time, sampling interval and data length from the simulator manager's current
 * playback info. It sizes the progress bar from these values and then starts playback. The caller
 * reports elapsed time through SetTimeValue and ends the dialog with Finish.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using Infragistics.Win.UltraWinTabControl;

namespace TalbeTo
{
	public class CreatingMovieForm : System.Windows.Forms.Form
	{
		private beldaNor.ecGroupBox ecGroupBox1;
		private System.Windows.Forms.ProgressBar progressBar;
		private beldaNor.ecLabel ecLabel_Filename;
		private beldaNor.ecLabel ecLabel_File;
		private beldaNor.ecButton ecButton_Cancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private RobotSimulatorMgr m_pRobotSimulatorMgr;
		private double m_lfPlaybackMaxTime;
		private double m_lfSamplingInterval;
		private double m_lfSamplingDataLength;

		public unsafe CreatingMovieForm(RobotSimulatorMgr pRobotSimulatorMgr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_pRobotSimulatorMgr = pRobotSimulatorMgr;
			
			PLAYBACK_INFO* pInfo = m_pRobotSimulatorMgr.GetCurrentPlaybackInfo();
			// Reads the label text as a null-terminated UTF-16 string starting at the first byte
			// of the playback info block.
			ecLabel_Filename.Text = new string( (char*)pInfo );
		}


		public CreatingMovieForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Snaps the time to the nearest sampling step, then scales it so that max time maps to the
		/// bar maximum; for example, interval 0.1 and time 0.26 give 0.3, and with length 500 over
		/// max time 10 the bar shows 15.
		/// </summary>
		public void SetTimeValue( double lfTime )
		{
			double lfRet;
			
			double lfQuotient;
			double lfRemain;
			
			// A zero interval skips rounding and uses the raw time; a max time of zero or less
			// leaves the bar untouched.
			if( 0 != m_lfSamplingInterval )
			{
				lfQuotient = lfTime/m_lfSamplingInterval;
				lfRemain = lfTime % m_lfSamplingInterval;
				
				if( lfRemain >= m_lfSamplingInterval*0.5 )
				{
					lfRet = ((int)lfQuotient+1) * m_lfSamplingInterval;
				}
				else
				{
					lfRet = (int)lfQuotient * m_lfSamplingInterval;
				}
				
				lfTime = lfRet;
			}
			
			
			lfRet = 0;
			if( 0 < m_lfPlaybackMaxTime )
			{
				lfRet = m_lfSamplingDataLength/m_lfPlaybackMaxTime;
				lfRet = lfRet*lfTime;

				progressBar.Value = (int)lfRet;
			}
		}

		public void Finish()
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.ecGroupBox1 = new beldaNor.ecGroupBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.ecLabel_Filename = new beldaNor.ecLabel();
			this.ecLabel_File = new beldaNor.ecLabel();
			this.ecButton_Cancel = new beldaNor.ecButton();
			this.ecGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ecGroupBox1
			// 
			this.ecGroupBox1.Controls.Add(this.progressBar);
			this.ecGroupBox1.Controls.Add(this.ecLabel_Filename);
			this.ecGroupBox1.Controls.Add(this.ecLabel_File);
			this.ecGroupBox1.Location = new System.Drawing.Point(12, 12);
			this.ecGroupBox1.Name = "ecGroupBox1";
			this.ecGroupBox1.Size = new System.Drawing.Size(338, 100);
			this.ecGroupBox1.TabIndex = 0;
			this.ecGroupBox1.TabStop = false;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(20, 65);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(301, 23);
			this.progressBar.TabIndex = 2;
			// 
			// ecLabel_Filename
			// 
			this.ecLabel_Filename.AutoEllipsis = true;
			this.ecLabel_Filename.Location = new System.Drawing.Point(7, 41);
			this.ecLabel_Filename.Name = "ecLabel_Filename";
			this.ecLabel_Filename.Size = new System.Drawing.Size(325, 12);
			this.ecLabel_Filename.TabIndex = 1;
			this.ecLabel_Filename.Text = "x:\\xxx\\xxx\\";
			// 
			// ecLabel_File
			// 
			this.ecLabel_File.AutoSize = true;
			this.ecLabel_File.Location = new System.Drawing.Point(7, 19);
			this.ecLabel_File.Name = "ecLabel_File";
			this.ecLabel_File.Size = new System.Drawing.Size(84, 12);
			this.ecLabel_File.TabIndex = 0;
			this.ecLabel_File.Text = "Creating Movie:";
			// 
			// ecButton_Cancel
			// 
			this.ecButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ecButton_Cancel.Location = new System.Drawing.Point(124, 125);
			this.ecButton_Cancel.Name = "ecButton_Cancel";
			this.ecButton_Cancel.Size = new System.Drawing.Size(97, 23);
			this.ecButton_Cancel.TabIndex = 1;
			this.ecButton_Cancel.Text = "Cancel";
			this.ecButton_Cancel.UseVisualStyleBackColor = true;
			// 
			// CreatingMovieForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ecButton_Cancel;
			this.ClientSize = new System.Drawing.Size(360, 154);
			this.Controls.Add(this.ecButton_Cancel);
			this.Controls.Add(this.ecGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreatingMovieForm";
			this.ShowIcon = false;
			this.Text = "Creating Movie";
			this.Load += new System.EventHandler(this.CreatingMovieForm_Load);
			this.ecGroupBox1.ResumeLayout(false);
			this.ecGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private unsafe void CreatingMovieForm_Load(object sender, System.EventArgs e)
		{
			Text				= beldaNor.CCaptions.GetCaption(3561);
			ecLabel_File.Text	= beldaNor.CCaptions.GetCaption(3562);
			ecButton_Cancel.Text = beldaNor.CCaptions.GetCaption(2);
			
			// Centers the dialog over its owner, so the dialog must be shown with an owner set.
			Left = Owner.Left + Owner.Width/2 - Width/2;
			Top = Owner.Top + Owner.Height/2 - Height/2;
			
			PLAYBACK_INFO* pInfo = m_pRobotSimulatorMgr.GetCurrentPlaybackInfo();

			// The scale is set before Play starts, so progress updates that arrive during playback
			// find valid bounds.
			SetMaxTime( pInfo->lfMaxTime, pInfo->lfSamplingInterval, pInfo->lfSamplingDataLength );

			m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.Play);
		}


		private void SetMaxTime( double lfMaxTime, double lfInterval, double lfLength )
		{
			m_lfPlaybackMaxTime = lfMaxTime;
			m_lfSamplingInterval = lfInterval;
			m_lfSamplingDataLength = lfLength;

			progressBar.Maximum = (int)m_lfSamplingDataLength;
		}
	}
}
