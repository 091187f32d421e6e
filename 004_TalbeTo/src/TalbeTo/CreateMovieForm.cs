/*
 * A Windows Forms dialog that lets the user pick a recorded playback log and then set a play
 * speed, an output AVI path and a compression choice for a movie made from it. On load it fills
 * the recording list from RobotSimulatorMgr and preselects the entry that matches the current
 * playback log, which enables the remaining inputs. Each change of recording is pushed to the
 * manager, which is then read back through PLAYBACK_INFO. The output-folder button remembers a
 * chosen folder in the registry so later selections reuse it. The caller reads GetOutputFile and
 * GetPlaySpeed after the dialog closes, while the compression choice goes to the manager at once.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;
using TalbeTo;

namespace TalbeTo
{
	/// <summary>
	/// Dialog for creating a movie from a previous recording.
	/// </summary>
	public class CreateMovieForm : System.Windows.Forms.Form
	{
        beldaNor.ecGroupBox ecGroupBox1;
		beldaNor.ecLabel ecLabel_Recording;
        beldaNor.ecLabel ecLabel_Title;
        beldaNor.ecComboBox ecComboBox_Recording;
        beldaNor.ecLabel ecLabel_AviCompression;
        beldaNor.ecLabel ecLabel_OutputFile;
        TextBox TextBox_SamplingValue;
        beldaNor.ecLabel ecLabel_PlaySpeed;
        beldaNor.ecLabel ecLabel_Sampling;
        NumericUpDown NumericUpDown_PlaySpeed;
        beldaNor.landaRen landaRen_OutputFile;
        beldaNor.ecComboBox ecComboBox_AVICompression;
        beldaNor.ecButton ecButton_OutputFile;
        beldaNor.ecButton ecButtonOK;
        beldaNor.ecButton ecButtonCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stays null when the parameterless constructor is used, yet every event handler
        /// dereferences it, so the form must be built with the one-argument constructor.
        /// </summary>
        private RobotSimulatorMgr m_pRobotSimulatorMgr = null;

        public CreateMovieForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so all controls exist before the manager is stored.
        /// </summary>
        public CreateMovieForm(RobotSimulatorMgr pRobotSimulatorMgr) : this()
        {
            m_pRobotSimulatorMgr = pRobotSimulatorMgr;
        }

        /// <summary>
        /// Returns the path exactly as shown. It may come from PLAYBACK_INFO, from the stored
        /// registry folder, from the folder button, or from user edits.
        /// </summary>
        public string GetOutputFile()
        {
            string strFilename = landaRen_OutputFile.Text;
            return strFilename;
        }

        /// <summary>
        /// Value is a decimal, so the cast truncates. With Minimum set to 1 and the NumericUpDown
        /// default Maximum of 100, the result lies in 1..100.
        /// </summary>
        public int GetPlaySpeed()
        {
            int nPlaySpeed = (int)NumericUpDown_PlaySpeed.Value;
            return nPlaySpeed;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMovieForm));
            this.ecGroupBox1 = new beldaNor.ecGroupBox();
            this.ecComboBox_AVICompression = new beldaNor.ecComboBox();
            this.ecButton_OutputFile = new beldaNor.ecButton();
            this.landaRen_OutputFile = new beldaNor.landaRen();
            this.TextBox_SamplingValue = new System.Windows.Forms.TextBox();
            this.ecLabel_PlaySpeed = new beldaNor.ecLabel();
            this.ecLabel_Sampling = new beldaNor.ecLabel();
            this.NumericUpDown_PlaySpeed = new System.Windows.Forms.NumericUpDown();
            this.ecComboBox_Recording = new beldaNor.ecComboBox();
            this.ecLabel_AviCompression = new beldaNor.ecLabel();
            this.ecLabel_OutputFile = new beldaNor.ecLabel();
            this.ecLabel_Recording = new beldaNor.ecLabel();
            this.ecLabel_Title = new beldaNor.ecLabel();
            this.ecButtonOK = new beldaNor.ecButton();
            this.ecButtonCancel = new beldaNor.ecButton();
            this.ecGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PlaySpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // ecGroupBox1
            // 
            this.ecGroupBox1.Controls.Add(this.ecComboBox_AVICompression);
            this.ecGroupBox1.Controls.Add(this.ecButton_OutputFile);
            this.ecGroupBox1.Controls.Add(this.landaRen_OutputFile);
            this.ecGroupBox1.Controls.Add(this.TextBox_SamplingValue);
            this.ecGroupBox1.Controls.Add(this.ecLabel_PlaySpeed);
            this.ecGroupBox1.Controls.Add(this.ecLabel_Sampling);
            this.ecGroupBox1.Controls.Add(this.NumericUpDown_PlaySpeed);
            this.ecGroupBox1.Controls.Add(this.ecComboBox_Recording);
            this.ecGroupBox1.Controls.Add(this.ecLabel_AviCompression);
            this.ecGroupBox1.Controls.Add(this.ecLabel_OutputFile);
            this.ecGroupBox1.Controls.Add(this.ecLabel_Recording);
            this.ecGroupBox1.Controls.Add(this.ecLabel_Title);
            this.ecGroupBox1.Location = new System.Drawing.Point(10, 2);
            this.ecGroupBox1.Name = "ecGroupBox1";
            this.ecGroupBox1.Size = new System.Drawing.Size(456, 197);
            this.ecGroupBox1.TabIndex = 0;
            this.ecGroupBox1.TabStop = false;
            // 
            // ecComboBox_AVICompression
            // 
            this.ecComboBox_AVICompression.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBox_AVICompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBox_AVICompression.FormattingEnabled = true;
            this.ecComboBox_AVICompression.IgnoreSelectionChange = false;
            this.ecComboBox_AVICompression.Location = new System.Drawing.Point(124, 163);
            this.ecComboBox_AVICompression.Name = "ecComboBox_AVICompression";
            this.ecComboBox_AVICompression.Size = new System.Drawing.Size(252, 20);
            this.ecComboBox_AVICompression.TabIndex = 6;
            this.ecComboBox_AVICompression.SelectedIndexChanged += new System.EventHandler(this.ecComboBox_AVICompression_OnSelectedIndexChanged);
            // 
            // ecButton_OutputFile
            // 
            this.ecButton_OutputFile.Location = new System.Drawing.Point(416, 129);
            this.ecButton_OutputFile.Name = "ecButton_OutputFile";
            this.ecButton_OutputFile.Size = new System.Drawing.Size(30, 23);
            this.ecButton_OutputFile.TabIndex = 5;
            this.ecButton_OutputFile.Text = "...";
            this.ecButton_OutputFile.UseVisualStyleBackColor = true;
            this.ecButton_OutputFile.Click += new System.EventHandler(this.ecButton_OutputFile_Click);
            // 
            // landaRen_OutputFile
            // 
            this.landaRen_OutputFile.Location = new System.Drawing.Point(124, 133);
            this.landaRen_OutputFile.Name = "landaRen_OutputFile";
            this.landaRen_OutputFile.Size = new System.Drawing.Size(284, 19);
            this.landaRen_OutputFile.TabIndex = 4;
            // 
            // TextBox_SamplingValue
            // 
            this.TextBox_SamplingValue.Location = new System.Drawing.Point(124, 71);
            this.TextBox_SamplingValue.Name = "TextBox_SamplingValue";
            this.TextBox_SamplingValue.ReadOnly = true;
            this.TextBox_SamplingValue.Size = new System.Drawing.Size(51, 19);
            this.TextBox_SamplingValue.TabIndex = 2;
            this.TextBox_SamplingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ecLabel_PlaySpeed
            // 
            this.ecLabel_PlaySpeed.AutoSize = true;
            this.ecLabel_PlaySpeed.Location = new System.Drawing.Point(8, 109);
            this.ecLabel_PlaySpeed.Name = "ecLabel_PlaySpeed";
            this.ecLabel_PlaySpeed.Size = new System.Drawing.Size(64, 12);
            this.ecLabel_PlaySpeed.TabIndex = 0;
            this.ecLabel_PlaySpeed.Text = "Play Speed:";
            // 
            // ecLabel_Sampling
            // 
            this.ecLabel_Sampling.AutoSize = true;
            this.ecLabel_Sampling.Location = new System.Drawing.Point(8, 78);
            this.ecLabel_Sampling.Name = "ecLabel_Sampling";
            this.ecLabel_Sampling.Size = new System.Drawing.Size(80, 12);
            this.ecLabel_Sampling.TabIndex = 0;
            this.ecLabel_Sampling.Text = "Sampling (ms):";
            // 
            // NumericUpDown_PlaySpeed
            // 
            this.NumericUpDown_PlaySpeed.Location = new System.Drawing.Point(124, 102);
            this.NumericUpDown_PlaySpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDown_PlaySpeed.Name = "NumericUpDown_PlaySpeed";
            this.NumericUpDown_PlaySpeed.ReadOnly = true;
            this.NumericUpDown_PlaySpeed.Size = new System.Drawing.Size(51, 19);
            this.NumericUpDown_PlaySpeed.TabIndex = 3;
            this.NumericUpDown_PlaySpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDown_PlaySpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ecComboBox_Recording
            // 
            this.ecComboBox_Recording.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBox_Recording.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBox_Recording.FormattingEnabled = true;
            this.ecComboBox_Recording.IgnoreSelectionChange = false;
            this.ecComboBox_Recording.Location = new System.Drawing.Point(124, 39);
            this.ecComboBox_Recording.Name = "ecComboBox_Recording";
            this.ecComboBox_Recording.Size = new System.Drawing.Size(217, 20);
            this.ecComboBox_Recording.TabIndex = 1;
            this.ecComboBox_Recording.SelectedIndexChanged += new System.EventHandler(this.ecComboBox_Recording_SelectedIndexChanged);
            // 
            // ecLabel_AviCompression
            // 
            this.ecLabel_AviCompression.AutoSize = true;
            this.ecLabel_AviCompression.Location = new System.Drawing.Point(8, 171);
            this.ecLabel_AviCompression.Name = "ecLabel_AviCompression";
            this.ecLabel_AviCompression.Size = new System.Drawing.Size(96, 12);
            this.ecLabel_AviCompression.TabIndex = 0;
            this.ecLabel_AviCompression.Text = "AVI Compression:";
            // 
            // ecLabel_OutputFile
            // 
            this.ecLabel_OutputFile.AutoSize = true;
            this.ecLabel_OutputFile.Location = new System.Drawing.Point(8, 140);
            this.ecLabel_OutputFile.Name = "ecLabel_OutputFile";
            this.ecLabel_OutputFile.Size = new System.Drawing.Size(64, 12);
            this.ecLabel_OutputFile.TabIndex = 0;
            this.ecLabel_OutputFile.Text = "Output File:";
            // 
            // ecLabel_Recording
            // 
            this.ecLabel_Recording.AutoSize = true;
            this.ecLabel_Recording.Location = new System.Drawing.Point(8, 47);
            this.ecLabel_Recording.Name = "ecLabel_Recording";
            this.ecLabel_Recording.Size = new System.Drawing.Size(58, 12);
            this.ecLabel_Recording.TabIndex = 0;
            this.ecLabel_Recording.Text = "Recording:";
            // 
            // ecLabel_Title
            // 
            this.ecLabel_Title.Location = new System.Drawing.Point(8, 15);
            this.ecLabel_Title.Name = "ecLabel_Title";
            this.ecLabel_Title.Size = new System.Drawing.Size(438, 12);
            this.ecLabel_Title.TabIndex = 0;
            this.ecLabel_Title.Text = "Create a movie from a previous recording";
            this.ecLabel_Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ecButtonOK
            // 
            this.ecButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ecButtonOK.Location = new System.Drawing.Point(153, 205);
            this.ecButtonOK.Name = "ecButtonOK";
            this.ecButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ecButtonOK.TabIndex = 7;
            this.ecButtonOK.Text = "OK";
            this.ecButtonOK.UseVisualStyleBackColor = true;
            // 
            // ecButtonCancel
            // 
            this.ecButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ecButtonCancel.Location = new System.Drawing.Point(254, 205);
            this.ecButtonCancel.Name = "ecButtonCancel";
            this.ecButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ecButtonCancel.TabIndex = 8;
            this.ecButtonCancel.Text = "Cancel";
            this.ecButtonCancel.UseVisualStyleBackColor = true;
            // 
            // CreateMovieForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 234);
            this.Controls.Add(this.ecButtonCancel);
            this.Controls.Add(this.ecButtonOK);
            this.Controls.Add(this.ecGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateMovieForm";
            this.Text = "Create Movie";
            this.Load += new System.EventHandler(this.CreateMovieForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CreateMovieForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CreateMovieForm_HelpRequested);
            this.ecGroupBox1.ResumeLayout(false);
            this.ecGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_PlaySpeed)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Marked unsafe because it reads PLAYBACK_INFO through a pointer.
        /// </summary>
        unsafe private void CreateMovieForm_Load(object sender, System.EventArgs e)
        {
            // Setup title and attribute
            this.Text = beldaNor.CCaptions.GetCaption(3536);
            ecLabel_Title.Text = beldaNor.CCaptions.GetCaption(3557);
            ecLabel_Recording.Text = beldaNor.CCaptions.GetCaption(3558);
            ecLabel_Sampling.Text = beldaNor.CCaptions.GetCaption(3521);
            ecLabel_PlaySpeed.Text = beldaNor.CCaptions.GetCaption(3520);
            ecLabel_OutputFile.Text = beldaNor.CCaptions.GetCaption(3559);
            ecLabel_AviCompression.Text = beldaNor.CCaptions.GetCaption(3537);
            ecButtonOK.Text = beldaNor.CCaptions.GetCaption(1);
            ecButtonCancel.Text = beldaNor.CCaptions.GetCaption(2);

            // Centres the dialog over its owner, so it must be shown with an owner. For example,
            // an owner at Left 100 and Width 800 with a dialog Width of 476 gives 100 + 400 - 238
            // = 262.
            this.Left = (this.Owner.Left + ((this.Owner.Width / 2) - (this.Width / 2)));
            this.Top = (this.Owner.Top + ((this.Owner.Height / 2) - (this.Height / 2)));

            // Get the current log file
            string strCurrentLogName = m_pRobotSimulatorMgr.GetCurrentPlaybackLogName();

            // Setup the log file for the playback
            Queue pQLogFileInfo = new Queue();
            // A return of 0 is treated as success, and the queue is filled through the ref
            // argument.
            if (m_pRobotSimulatorMgr.GetPlaybackFilenames(ref pQLogFileInfo) == 0)
            {
                // Stays -1 when no filename equals the current log name, which leaves the list
                // with no selection.
                int nSelectIndex = -1;
                int i = 0;
                foreach (string strFilename in pQLogFileInfo)
                {
                    ecComboBox_Recording.Items.Add(strFilename);

                    // CompareTo is an ordinal-insensitive, culture-based, case-sensitive
                    // comparison. If several entries match, the last one wins.
                    if (strCurrentLogName != null && strFilename.CompareTo(strCurrentLogName) == 0)
                    {
                        nSelectIndex = i;
                    }
                    ++i;
                }

                // Changing SelectedIndex from -1 fires ecComboBox_Recording_SelectedIndexChanged.
                // That handler tells the manager which file is selected and enables the inputs
                // before the code below runs.
                ecComboBox_Recording.SelectedIndex = nSelectIndex;
            }

            // This branch covers both a failed filename query and a current log that matched no
            // entry.
            if (ecComboBox_Recording.SelectedIndex == -1)
            {
                TextBox_SamplingValue.Text = string.Empty;
                TextBox_SamplingValue.Enabled = false;
                NumericUpDown_PlaySpeed.Enabled = false;
                landaRen_OutputFile.Text = string.Empty;
                landaRen_OutputFile.Enabled = false;
                ecButton_OutputFile.Enabled = false;
                ecComboBox_AVICompression.Enabled = false;
            }

            // Get the current playback info
            PLAYBACK_INFO* pLogPlaybackInfo = m_pRobotSimulatorMgr.GetCurrentPlaybackInfo();

            // Set the play speed (ensure decimal value is within the range)
            if ((decimal)pLogPlaybackInfo->m_nPlaySpeed >= NumericUpDown_PlaySpeed.Minimum &&
                (decimal)pLogPlaybackInfo->m_nPlaySpeed <= NumericUpDown_PlaySpeed.Maximum)
            {
                // The range check above is needed because assigning a Value outside
                // Minimum..Maximum throws. A stored speed of 0, for example, is skipped and the
                // control keeps 1.
                decimal dnPlaySpeed = (decimal)pLogPlaybackInfo->m_nPlaySpeed;
                NumericUpDown_PlaySpeed.Value = dnPlaySpeed;
            }

            // Since we can't control spacing using automatic layout,
            // we need to manually position the labels so that
            // no overlapping occurs when the fonts are real big 

            int x = beldaNor.Utils.ScaleX(8);
            // Each label is moved so its bottom edge lines up with the bottom of its input. For
            // the recording list at Y 39 with height 20 and a label of height 12, y = 39 + 20 - 12
            // = 47.
            int y;
            Point Pt;

            Pt = ecComboBox_Recording.Location;
            y = Pt.Y + ecComboBox_Recording.Height - ecLabel_Recording.Height;
            ecLabel_Recording.Location = new System.Drawing.Point(x, y);

            Pt = TextBox_SamplingValue.Location;
            y = Pt.Y + TextBox_SamplingValue.Height - ecLabel_Sampling.Height;
            ecLabel_Sampling.Location = new System.Drawing.Point(x, y);

            Pt = NumericUpDown_PlaySpeed.Location;
            y = Pt.Y + NumericUpDown_PlaySpeed.Height - ecLabel_PlaySpeed.Height;
            ecLabel_PlaySpeed.Location = new System.Drawing.Point(x, y);

            Pt = landaRen_OutputFile.Location;
            y = Pt.Y + landaRen_OutputFile.Height - ecLabel_OutputFile.Height;
            ecLabel_OutputFile.Location = new System.Drawing.Point(x, y);
            
            Pt = ecComboBox_AVICompression.Location;
            y = Pt.Y + ecComboBox_AVICompression.Height - ecLabel_AviCompression.Height;
            ecLabel_AviCompression.Location = new System.Drawing.Point(x, y);
        }

        /// <summary>
        /// The choice is forwarded to the manager as soon as it changes, not returned by a getter.
        /// The cast requires every item in this list to be a CompressionObject.
        /// </summary>
        private void ecComboBox_AVICompression_OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            CompressionObject  pCompressionObject = null;

            // Tell the main app what the user selected
            if (ecComboBox_AVICompression.SelectedItem != null)
            {
                pCompressionObject = (CompressionObject)ecComboBox_AVICompression.SelectedItem;
                m_pRobotSimulatorMgr.SetPlaybackCompression(pCompressionObject.m_dwICInfoFccType, pCompressionObject.m_dwICInfoFccHandler);
            }
        }

        /// <summary>
        /// Marked unsafe because PLAYBACK_INFO is read through a pointer.
        /// </summary>
        unsafe private void ecComboBox_Recording_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            PLAYBACK_INFO* pLogPlaybackInfo = null;

            string strOutputMoviePath = null;
            FileInfo fileInfo = null;
            RegistryKey key = null;
            
            // Tell the main app what the user selected
            if (ecComboBox_Recording.SelectedIndex >= 0)
            {
                // The manager must be switched to the chosen file first, so that the
                // GetCurrentPlaybackInfo call that follows describes it.
                m_pRobotSimulatorMgr.SetPlaybackFilename(this.ecComboBox_Recording.Text, true);
                pLogPlaybackInfo = m_pRobotSimulatorMgr.GetCurrentPlaybackInfo();

                // No playback info... so we are not in playback VCR mode
                if (pLogPlaybackInfo->m_dblStartTime == 0 &&
                    pLogPlaybackInfo->m_dblEndTime == 0 &&
                    pLogPlaybackInfo->m_dblLastTimeRecorded == 0)
                {
                    // When start, end and last recorded times are all zero, the selection is
                    // treated as having no playback data. The inputs are disabled and the method
                    // returns before any output path is built.
                    this.TextBox_SamplingValue.Text = string.Empty;
                    this.TextBox_SamplingValue.Enabled = false;
                    this.NumericUpDown_PlaySpeed.Enabled = false;
                    this.landaRen_OutputFile.Text = string.Empty;
                    this.landaRen_OutputFile.Enabled = false;
                    this.ecButton_OutputFile.Enabled = false;
                    this.ecComboBox_AVICompression.Enabled = false;
                    return;
                }

                // The sample time is shown using double.ToString, which follows the current
                // culture's number format.
                double dRecord = pLogPlaybackInfo->m_dblSampleTime;
                this.TextBox_SamplingValue.Text = dRecord.ToString();
                this.TextBox_SamplingValue.Enabled = true;

                this.NumericUpDown_PlaySpeed.Enabled = true;

                // new string(char*) copies characters up to the first null terminator.
                this.landaRen_OutputFile.Text = new string(pLogPlaybackInfo->m_szAviFile);
                fileInfo = new FileInfo(this.landaRen_OutputFile.Text);
            
                // Looks up a folder saved earlier by ecButton_OutputFile_Click. It stays null if
                // the key or the value is absent.
                strOutputMoviePath = null;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator");
                if (key != null)
                {
                    if (key.GetValue("OutputMoviePath") != null)
                    {
                        strOutputMoviePath = key.GetValue("OutputMoviePath").ToString();
                    }
                    key.Close();
                }
                // When a saved folder exists and differs from the directory of the stored AVI
                // path, the path is rebuilt from that folder and the recording name. For example,
                // C:\Movies with recording Run1 gives C:\Movies\Run1.avi.
                if (strOutputMoviePath != null && strOutputMoviePath.CompareTo(fileInfo.DirectoryName) != 0)
                {
                    this.landaRen_OutputFile.Text = strOutputMoviePath + "\\" + ecComboBox_Recording.Text + ".avi";
                }

                this.landaRen_OutputFile.Enabled = true;
                this.ecButton_OutputFile.Enabled = true;
                this.ecComboBox_AVICompression.Enabled = true;
            }
            else
            {
                // No recording is selected, so every dependent input is cleared and disabled.
                this.TextBox_SamplingValue.Text = string.Empty;
                this.TextBox_SamplingValue.Enabled = false;
                this.NumericUpDown_PlaySpeed.Enabled = false;
                this.landaRen_OutputFile.Text = string.Empty;
                this.landaRen_OutputFile.Enabled = false;
                this.ecButton_OutputFile.Enabled = false;
                this.ecComboBox_AVICompression.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user move the output file to another folder while keeping its file name, and
        /// records that folder for later selections.
        /// </summary>
        private void ecButton_OutputFile_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            FileInfo fileInfo = null;
            RegistryKey key = null;

            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = beldaNor.CCaptions.GetCaption(3560);
            fileInfo = new FileInfo(this.landaRen_OutputFile.Text);
            // The browser opens at the folder of the current output path.
            folderBrowserDialog.SelectedPath = fileInfo.DirectoryName;
            DialogResult result = folderBrowserDialog.ShowDialog();
            // Nothing changes unless the user confirms with OK and picks a folder that differs,
            // ignoring case, from the current one.
            if (result == DialogResult.OK &&
                string.Compare(folderBrowserDialog.SelectedPath, fileInfo.DirectoryName, true) != 0)
            {
                // The key is opened writable because the value may be deleted or set below.
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator", true);
                // Choosing the project directory removes the stored folder, so later selections
                // keep the directory given by the playback info.
                if (string.Compare(folderBrowserDialog.SelectedPath, m_pRobotSimulatorMgr.ProjectDirectory, true) == 0)
                {
                    if (key != null && key.GetValue("OutputMoviePath") != null)
                    {
                        key.DeleteValue("OutputMoviePath");
                    }
                }
                else
                {
                    // The key is created when it does not yet exist so the value can be stored.
                    if (key == null)
                    {
                        key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator");
                    }
                    if (key != null)
                    {
                        key.SetValue("OutputMoviePath", folderBrowserDialog.SelectedPath);
                    }
                }
                // Only the directory is replaced. For example, D:\Old\Run1.avi with E:\Out chosen
                // becomes E:\Out\Run1.avi.
                this.landaRen_OutputFile.Text = folderBrowserDialog.SelectedPath + "\\" + fileInfo.Name;
            }
        }

        /// <summary>
        /// Setting Cancel stops the title-bar help button from entering its usual help-cursor mode
        /// and opens the help topic straight away.
        /// </summary>
        private void CreateMovieForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            m_pRobotSimulatorMgr.ShowHelp(22130);
        }

        /// <summary>
        /// Handles F1 and help requests and opens the same topic as the title-bar button.
        /// </summary>
        private void CreateMovieForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            m_pRobotSimulatorMgr.ShowHelp(22130);
        }
	}
}

//---------------------------------------------------------------------------
//  CompressionObject  
//		COMPRESSION OBJECT
//---------------------------------------------------------------------------
class CompressionObject
{
    /// <summary>
    /// Copied from ICINFO by the pointer constructor and left as 0 by the description-only
    /// constructor.
    /// </summary>
    public UInt32 m_dwICInfoFccType; //     DWORD       fccType;                // compressor type 'vidc' 'vcap'
    public UInt32 m_dwICInfoFccHandler; //     DWORD       fccHandler;             // compressor sub-type 'rle ' 'jpeg' 'pddv'
    public string m_strICInfoDescription;  //     WCHAR       szDescription[128];     // compressor description

    /// <summary>
    /// Builds an entry with only a description. Selecting it passes a type and handler of 0 to
    /// SetPlaybackCompression.
    /// </summary>
    public CompressionObject(string strDescription)
    {
        m_dwICInfoFccType = 0;
        m_dwICInfoFccHandler = 0;
        m_strICInfoDescription = strDescription;
    }

    /// <summary>
    /// Copies the type and handler from a native ICINFO, and reads the description up to its null
    /// terminator.
    /// </summary>
    unsafe public CompressionObject(ICINFO* picInfo)
    {
        m_dwICInfoFccType = picInfo->fccType;
        m_dwICInfoFccHandler = picInfo->fccHandler;
        m_strICInfoDescription = new string(picInfo->szDescription);
    }

    /// <summary>
    /// ComboBox shows each item through ToString, so the description is the text the user sees in
    /// the compression list.
    /// </summary>
    public override string ToString()
    {
        string strDescription = m_strICInfoDescription;
        return strDescription;
    }
}
