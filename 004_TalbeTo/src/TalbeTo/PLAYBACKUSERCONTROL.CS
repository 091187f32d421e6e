using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using WBPROXYLib;
using SimulatorLib;

namespace TalbeTo
{
	public class PlaybackUserControl : System.Windows.Forms.UserControl
	{ 
		public static int  PLAYBACK_CONTROL_MIN_WIDTH = 487;

		private beldaNor.ecButton ecButton_Play;
		private beldaNor.ecButton ecButton_Stop;
		private beldaNor.ecButton ecButton_Rewind;
		private beldaNor.ecButton ecButton_StepBack;
		private beldaNor.ecButton ecButton_StepForward;
		private beldaNor.ecCheckBox ecCheckBox_Loop;
		private beldaNor.ecLabel ecLabel_Time;
		private beldaNor.ecLabel ecLabel_Log;
		private beldaNor.ecComboBox ecComboBox_Log;
		private beldaNor.ecButton ecButton_New;
		private beldaNor.ecLabel ecLabel_PlaySpeed;
		private beldaNor.ecLabel ecLabel_Sampling;		
		private NumericUpDown NumericUpDown_PlaySpeed;
		private TrackBar TrackBar_Time;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList PlaybackIconList;
        private System.Windows.Forms.TextBox TextBox_Time;
        private System.Windows.Forms.TextBox TextBox_SamplingValue;
        private System.Windows.Forms.ToolTip ToolTip_Step;
        private beldaNor.ecCheckBox ecCheckBox_Record;
        
        private RobotSimulatorForm m_pParentForm;
        private double             m_lfPlaybackMaxTime;
        private double             m_lfSamplingInterval;
        private double             m_lfSamplingDataLength;        
        private RobotSimulatorMgr  m_pRobotSimulatorMgr;
        private static int         TIME_DIV_INTERVAL = 5;
        int m_nHeight;

		
        public PlaybackUserControl(RobotSimulatorForm pParentForm)
		{
			m_pParentForm          = pParentForm;
			m_lfPlaybackMaxTime    = 0;
            m_lfSamplingInterval   = 0;
            m_lfSamplingDataLength = 0;
						
			try
			{
				InitializeComponent();
                ecCheckBox_Record.Checked = false;
                m_pRobotSimulatorMgr = m_pParentForm.GetRobotSimulatorMgr();
                ResetPlaybackUserControl();
            }
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

        public void ResetPlaybackUserControl()
        {                  
            IEnumerator pLogFileEnum    = null;
            CONNECTION_INFO pConnectionInfo;
            string pLogFileName         = null;
            Queue      pLogFileQueue    = null;
            
            ecComboBox_Log.Items.Clear();   
            ecComboBox_Log.Text         = string.Empty;
            ecComboBox_Log.SelectedIndex = -1;
            TrackBar_Time.Value         = 0;
            TextBox_SamplingValue.Text  = string.Empty;
            SetPlaybackTimeValue(0);
            pConnectionInfo = m_pRobotSimulatorMgr.GetConnectionInfo(); 

            if (pConnectionInfo != null &&
                pConnectionInfo.nConnectStatus == (int)CONNECT_STATE.SUCCEED)
            {                
                pLogFileQueue = new Queue();
                if (m_pRobotSimulatorMgr.GetPlaybackFilenames(ref pLogFileQueue) == (int)DEBUGLIB_RESULT_CODE.S_OK)
                {                                        
                    pLogFileEnum = pLogFileQueue.GetEnumerator();
                    
                    while (pLogFileEnum.MoveNext())
                    {
                        pLogFileName = (string)pLogFileEnum.Current;
                        ecComboBox_Log.Items.Add(pLogFileName);                        
                    }   
                }                              
            }
        }

        public void ClearPlaybackUserControl ()
        {
            ecComboBox_Log.Items.Clear();   
            ecComboBox_Log.Text          = string.Empty;
            ecComboBox_Log.SelectedIndex = -1;
            TextBox_SamplingValue.Text   = string.Empty;           
            NewLogEnabled                = false;
            TrackBar_Time.Value          = 0;
            SetPlaybackTimeValue(0);
        }

		public void SetPlaybackMaxTime (double lfMaxTime, double  lfInterval, double lfLength)
		{
			m_lfPlaybackMaxTime    = lfMaxTime;
            m_lfSamplingInterval   = lfInterval;
            m_lfSamplingDataLength = lfLength;
           
            TrackBar_Time.Maximum      = (int)m_lfSamplingDataLength;
            TrackBar_Time.TickFrequency = TrackBar_Time.Maximum / TIME_DIV_INTERVAL;
		}
		
        public void SetPlaybackTimeValue( double lfTime )
        {
            double lfCodePoint;
            double lfAdjustedTime;
            double lfMod;
            double lfDivideResult;
            double lfSamplingDataCount;

            lfAdjustedTime = 0.0;
            
            if (m_lfSamplingInterval != 0)
            {
                lfDivideResult = Math.Floor(lfTime / m_lfSamplingInterval);
                lfMod = Module1.fmod(lfTime, m_lfSamplingInterval);
                
                if (lfMod >= m_lfSamplingInterval * 0.5)
                {
                    lfAdjustedTime = (lfDivideResult + 1) * m_lfSamplingInterval;
                }
                else
                {                    
                    lfAdjustedTime = lfDivideResult * m_lfSamplingInterval;
                }

                lfTime = lfAdjustedTime;
            }

            lfCodePoint = 0;
            
            if (m_lfPlaybackMaxTime > 0)
            {
                lfSamplingDataCount = m_lfSamplingDataLength / m_lfPlaybackMaxTime;
                lfCodePoint         = lfSamplingDataCount * lfTime;             
                Module1.SetControlPropertyValue(TrackBar_Time, "Value", (int)lfCodePoint);
            }

            Module1.SetControlPropertyValue(TextBox_Time, "Text", Module1.UIntToString((uint)lfTime));
        }

		public void SetPlaybackPlaySpeedValue (int nSpeed)
		{
			if (nSpeed >= NumericUpDown_PlaySpeed.Minimum && 
                nSpeed <= NumericUpDown_PlaySpeed.Maximum)
			{
				decimal nDecimalVal = 0;
				nDecimalVal = nSpeed;										
                Module1.SetControlPropertyValue(NumericUpDown_PlaySpeed, "Value", nDecimalVal);
				m_pRobotSimulatorMgr.SetPlaybackSpeed(nSpeed);
			}
		}

        public void SetPlaybackSamplingValueText(double lfInterval)
        {
            if (lfInterval > 0)
            {
                Module1.SetControlPropertyValue(TextBox_SamplingValue, "Text", Convert.ToString(lfInterval));
            }
            else
            {
                Module1.SetControlPropertyValue(TextBox_SamplingValue, "Text", string.Empty);
            }
        }

        public void SetPlaybackMode(bool bPlaybackMode)
        {
            Module1.SetControlPropertyValue(ecCheckBox_Record, "Enabled", !bPlaybackMode ? true : false);

            Module1.SetControlPropertyValue(ecComboBox_Log, "Enabled", true);           

            if (!m_pRobotSimulatorMgr.ProjectOpened)
            {
                Module1.SetControlPropertyValue(ecButton_New, "Enabled", false);   
            }
            else
            {
                Module1.SetControlPropertyValue(ecButton_New, "Enabled", !bPlaybackMode ? true : false);   
            }                      
            
            if (!bPlaybackMode)
            {
                Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(ecButton_Stop, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(ecCheckBox_Loop, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(TextBox_SamplingValue, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(NumericUpDown_PlaySpeed, "Enabled", bPlaybackMode);
                Module1.SetControlPropertyValue(TrackBar_Time, "Enabled", bPlaybackMode);
            }
            else
            {
                if (ecComboBox_Log.SelectedIndex >= 0)
                {
                    m_pRobotSimulatorMgr.SetPlaybackTime(0);
                    m_pRobotSimulatorMgr.SetPlaybackFilename(ecComboBox_Log.Text, false);
                    SetPlaybackPlaySpeedValue(4);
                    SetPlaybackSamplingValueText(m_lfSamplingInterval);
                }
            }
       }

        public void SetIsPlaybackRunning(bool bIsRunning)
        {           
            bool bRunningState = !bIsRunning ? true : false;
            
            Module1.SetControlPropertyValue(ecButton_Stop, "Enabled", !bRunningState ? true : false);           
            Module1.SetControlPropertyValue(ecCheckBox_Loop, "Enabled", bRunningState);
            Module1.SetControlPropertyValue(ecComboBox_Log, "Enabled", bRunningState);
            Module1.SetControlPropertyValue(TextBox_SamplingValue, "Enabled", bRunningState);
            Module1.SetControlPropertyValue(NumericUpDown_PlaySpeed, "Enabled", bRunningState);
            Module1.SetControlPropertyValue(TrackBar_Time, "Enabled", bRunningState);

            if (!bRunningState)
            {
                Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bRunningState);
                Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bRunningState);
                Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bRunningState);
                Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bRunningState);
            }
            else
            {
                int nTrackValue   = (int)Module1.GetControlPropertyValue(TrackBar_Time, "Value");
                int nTrackMaximum = (int)Module1.GetControlPropertyValue(TrackBar_Time, "Maximum");
                          
                if (nTrackValue == 0)
                {
                    Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", !bRunningState ? true : false);
                    Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", !bRunningState ? true : false);
                }
                else if (nTrackValue == nTrackMaximum)
                {
                    Module1.SetControlPropertyValue(ecButton_Play, "Enabled", !bRunningState ? true : false);
                    Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", !bRunningState ? true : false);
                    Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bRunningState);
                }
                else
                {
                    Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bRunningState);
                    Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bRunningState); 
                }
            }

            ToolStripComboBox pModeComboBox = null;
            pModeComboBox = m_pParentForm.GetModeComboBox();
            RobotSimulatorForm.SetComboBoxPropertyValue(pModeComboBox, "Enabled", bRunningState);

            ToolStripButton pRenderButton = null;
            pRenderButton = m_pParentForm.GetRenderButton();
            RobotSimulatorForm.SetButtonEnableValue(pRenderButton, bRunningState);
        }
        
        public void SetIsPlaybackFilename(bool bIsName)
        {                    
           if (m_pRobotSimulatorMgr.GetSimulatorMode() != SimulatorMode.Playback)
           {
               return;
           }

           bool bState = !bIsName ? false : true;

           Module1.SetControlPropertyValue(ecButton_Stop, "Enabled", false);
           Module1.SetControlPropertyValue(ecCheckBox_Loop, "Enabled", bState);
           Module1.SetControlPropertyValue(TextBox_Time, "Enabled", bState);
           Module1.SetControlPropertyValue(TextBox_SamplingValue, "Enabled", bState);
           Module1.SetControlPropertyValue(NumericUpDown_PlaySpeed, "Enabled", bState);
           Module1.SetControlPropertyValue(TrackBar_Time, "Enabled", bState);

           if (bState != false)
           {               
               int nTrackValue   = (int)Module1.GetControlPropertyValue(TrackBar_Time, "Value");
               int nTrackMaximum = (int)Module1.GetControlPropertyValue(TrackBar_Time, "Maximum");
               
               if (nTrackValue == 0)
               {
                   Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", !bState ? true : false);
                   Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", !bState ? true : false);
                   return;
               }
               else if (nTrackValue == nTrackMaximum)
               {
                   Module1.SetControlPropertyValue(ecButton_Play, "Enabled", !bState ? true : false);
                   Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", !bState ? true : false);
                   Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bState);
                   return;
               }
               else
               {
                   Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bState);
                   Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bState); 
                   return;
               }
           }
           else
           {
               Module1.SetControlPropertyValue(ecButton_Play, "Enabled", bState);
               Module1.SetControlPropertyValue(ecButton_Rewind, "Enabled", bState);
               Module1.SetControlPropertyValue(ecButton_StepForward, "Enabled", bState);
               Module1.SetControlPropertyValue(ecButton_StepBack, "Enabled", bState);
           }
        }



		public bool IsLoop ()
		{
			bool bComboBoxStatus = ecCheckBox_Loop.Checked;
            return bComboBoxStatus;
		}

		public int GetPlaySpeed ()
		{
			int nPlaySpeed = 0;
            
            nPlaySpeed = decimal.ToInt32(NumericUpDown_PlaySpeed.Value);

            return nPlaySpeed;
		}
		
		public int GetMarginRight ()
		{
			int nMarginRight = 0;
			Padding margin = this.Margin;
			nMarginRight = margin.Right;
            return nMarginRight;
		}

        public string GetCurrentLogName()
        {
            return ecComboBox_Log.Text;
        }

        public bool GetPlaybackRecordFlag ()
        {
            return ecCheckBox_Record.Checked;
        }

        public bool NewLogEnabled
        {
            get
            {
                bool Enabled = ecButton_New.Enabled;
                return Enabled;
            }
            set
            {
                ecButton_New.Enabled = value;
            }
        }
       
		protected override void Dispose ( bool disposing )
		{
			if( disposing )
			{
				try
				{
					Dispose ();
				}
                finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose (disposing);
			}
		}

        private void Dispose()
        {
            if (components != null)
            {
                IDisposable disposable = components;
                if (disposable != null)
                {
                    disposable.Dispose();                    
                }                
            }
        }


		private void InitializeComponent()
		{
            int[] numArray;
            int[] numArray2;
            ComponentResourceManager resources = null;
            numArray2 = null;
            numArray = null;
            this.components = new System.ComponentModel.Container();
            resources       = new ComponentResourceManager(typeof(PlaybackUserControl));
            this.TrackBar_Time = new System.Windows.Forms.TrackBar();
            this.NumericUpDown_PlaySpeed = new System.Windows.Forms.NumericUpDown();
            this.ecButton_Play = new beldaNor.ecButton();
            this.PlaybackIconList = new System.Windows.Forms.ImageList(this.components);
            this.ecButton_Stop = new beldaNor.ecButton();
            this.ecButton_Rewind = new beldaNor.ecButton();
            this.ecButton_StepBack = new beldaNor.ecButton();
            this.ecButton_StepForward = new beldaNor.ecButton();
            this.ecCheckBox_Loop = new beldaNor.ecCheckBox();
            this.ecLabel_Time = new beldaNor.ecLabel();
            this.ecLabel_Log = new beldaNor.ecLabel();
            this.ecComboBox_Log = new beldaNor.ecComboBox();
            this.ecButton_New = new beldaNor.ecButton();
            this.ecLabel_Sampling = new beldaNor.ecLabel();
            this.ecLabel_PlaySpeed = new beldaNor.ecLabel();
            this.TextBox_Time = new System.Windows.Forms.TextBox();
            this.TextBox_SamplingValue = new System.Windows.Forms.TextBox();
            this.ToolTip_Step = new System.Windows.Forms.ToolTip(this.components);
            this.ecCheckBox_Record = new beldaNor.ecCheckBox();
            ((System.ComponentModel.ISupportInitialize)this.TrackBar_Time).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.NumericUpDown_PlaySpeed).BeginInit();
            base.SuspendLayout();
            System.Drawing.Size             size10;
            System.Drawing.Point            point8;
            System.Drawing.Size             size11;
            System.Drawing.Point            point9;
            System.Drawing.Color            color;
            System.Drawing.Size             size12;
            System.Drawing.Point            point10;
            System.Drawing.Size             size13;
            System.Drawing.Point            point11;
            System.Drawing.Size             size14;
            System.Drawing.Point            point13;
            System.Drawing.Size             size16;
            System.Drawing.Point            point15;
            System.Drawing.Size             size18, size19;
            System.Drawing.Size             size20;
            System.Drawing.Point            point17;
            System.Drawing.Size             size21;
            System.Drawing.Point            point18;
            System.Drawing.Size             size22;
            System.Drawing.Point            point19;
            System.Drawing.Color            color2;
            System.Drawing.Size             size23;
            System.Drawing.Point            point20;
            System.Drawing.Color            color3;
            System.Drawing.Size             size24;
            System.Drawing.Point            point21;
            System.Drawing.Color            color4;
            System.Drawing.Size             size25;
            System.Drawing.Point            point22;
            System.Drawing.Color            color5;
            System.Drawing.Size             size26;
            System.Drawing.Point            point23;
            System.Drawing.Size             size27;
            System.Drawing.Color            color6;
            System.Drawing.Size             size28;
            System.Drawing.Point            point24;
            System.Drawing.Color            color7, color8;
            System.Drawing.Size             size29;
            System.Drawing.Point            point25;
            decimal                         num15;
            System.Drawing.Size             size30;
            decimal                         num16;
            System.Drawing.Point            point26;
            point8              = new System.Drawing.Point(0x164, 0x2c);
            this.TrackBar_Time.Location = point8;
            this.TrackBar_Time.Maximum = 0;
            this.TrackBar_Time.Name = "TrackBar_Time";
            size11 = new System.Drawing.Size(0x9b, 0x2d);
            this.TrackBar_Time.Size = size11;
            this.TrackBar_Time.TabIndex = 0x4f;
            this.TrackBar_Time.Scroll += new System.EventHandler(this.TrackBar_Time_OnScroll);
            this.TrackBar_Time.MouseHover += new System.EventHandler(this.TrackBar_Time_OnMouseHover);
            point10 = new System.Drawing.Point(0xff, 0x41);
            this.NumericUpDown_PlaySpeed.Location = point10;
            numArray2 = new int[4];
            numArray2[0] = 1;
            num15 = new decimal(numArray2);
            this.NumericUpDown_PlaySpeed.Minimum = num15;
            this.NumericUpDown_PlaySpeed.Name = "NumericUpDown_PlaySpeed";
            this.NumericUpDown_PlaySpeed.ReadOnly = true;
            size10 = new System.Drawing.Size(0x2d, 19);
            this.NumericUpDown_PlaySpeed.Size = size10;
            this.NumericUpDown_PlaySpeed.TabIndex = 0x4b;
            this.NumericUpDown_PlaySpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numArray = new int[4];
            numArray[0] = 4;
            num16 = new decimal(numArray);
            this.NumericUpDown_PlaySpeed.Value = num16;
            this.NumericUpDown_PlaySpeed.ValueChanged += new System.EventHandler(this.NumericUpDown_PlaySeed_OnValueChanged);
            color = System.Drawing.SystemColors.Control;
            this.ecButton_Play.BackColor = color;
            this.ecButton_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ecButton_Play.ImageIndex = 0;
            this.ecButton_Play.ImageList = this.PlaybackIconList;
            point11 = new System.Drawing.Point(0x30, 5);
            this.ecButton_Play.Location = point11;
            this.ecButton_Play.Name = "ecButton_Play";
            size12 = new System.Drawing.Size(0x20, 0x20);
            this.ecButton_Play.Size = size12;
            this.ecButton_Play.TabIndex = 0x52;
            this.ecButton_Play.UseVisualStyleBackColor = true;
            this.ecButton_Play.Click += new System.EventHandler(this.Button_Play_OnClick);
            this.PlaybackIconList.ImageStream = (ImageListStreamer)resources.GetObject("PlaybackIconList.ImageStream");
            color2 = System.Drawing.Color.Transparent;
            this.PlaybackIconList.TransparentColor = color2;
            this.PlaybackIconList.Images.SetKeyName(0, "Play.ico");
            this.PlaybackIconList.Images.SetKeyName(1, "Stop.ico");
            this.PlaybackIconList.Images.SetKeyName(2, "Rewind.ico");
            this.PlaybackIconList.Images.SetKeyName(3, "Reverse.ico");
            this.PlaybackIconList.Images.SetKeyName(4, "Forward.ico");
            this.PlaybackIconList.Images.SetKeyName(5, "Repeat.ico");
            this.PlaybackIconList.Images.SetKeyName(6, "RecordOff.ico");
            this.PlaybackIconList.Images.SetKeyName(7, "RecordOn.ico");
            color3 = System.Drawing.SystemColors.Control;
            this.ecButton_Stop.BackColor = color3;
            this.ecButton_Stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ecButton_Stop.ImageIndex = 1;
            this.ecButton_Stop.ImageList = this.PlaybackIconList;
            point13 = new System.Drawing.Point(0x52, 5);
            this.ecButton_Stop.Location = point13;
            this.ecButton_Stop.Name = "ecButton_Stop";
            size14 = new System.Drawing.Size(0x20, 0x20);
            this.ecButton_Stop.Size = size14;
            this.ecButton_Stop.TabIndex = 0x53;
            this.ecButton_Stop.UseVisualStyleBackColor = true;
            this.ecButton_Stop.Click += new System.EventHandler(this.Button_Stop_OnClick);
            color4 = System.Drawing.SystemColors.Control;
            this.ecButton_Rewind.BackColor = color4;
            this.ecButton_Rewind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ecButton_Rewind.ImageIndex = 2;
            this.ecButton_Rewind.ImageList = this.PlaybackIconList;
            point15 = new System.Drawing.Point(0x74, 5);
            this.ecButton_Rewind.Location = point15;
            this.ecButton_Rewind.Name = "ecButton_Rewind";
            size16 = new System.Drawing.Size(0x20, 0x20);
            this.ecButton_Rewind.Size = size16;
            this.ecButton_Rewind.TabIndex = 0x54;
            this.ecButton_Rewind.UseVisualStyleBackColor = true;
            this.ecButton_Rewind.Click += new System.EventHandler(this.Button_Rewind_OnClick);
            color5 = System.Drawing.SystemColors.Control;
            this.ecButton_StepBack.BackColor = color5;
            this.ecButton_StepBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ecButton_StepBack.ImageIndex = 3;
            this.ecButton_StepBack.ImageList = this.PlaybackIconList;
            point17 = new System.Drawing.Point(150, 5);
            this.ecButton_StepBack.Location = point17;
            this.ecButton_StepBack.Name = "ecButton_StepBack";
            size18 = new System.Drawing.Size(0x20, 0x20);
            this.ecButton_StepBack.Size = size18;
            this.ecButton_StepBack.TabIndex = 0x55;
            this.ecButton_StepBack.UseVisualStyleBackColor = true;
            this.ecButton_StepBack.Click += new System.EventHandler(this.Button_StepBack_OnClick);
            color6 = System.Drawing.SystemColors.Control;
            this.ecButton_StepForward.BackColor = color6;
            this.ecButton_StepForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ecButton_StepForward.ImageIndex = 4;
            this.ecButton_StepForward.ImageList = this.PlaybackIconList;
            point19 = new System.Drawing.Point(0xb8, 5);
            this.ecButton_StepForward.Location = point19;
            this.ecButton_StepForward.Name = "ecButton_StepForward";
            size20 = new System.Drawing.Size(0x20, 0x20);
            this.ecButton_StepForward.Size = size20;
            this.ecButton_StepForward.TabIndex = 0x56;
            this.ecButton_StepForward.UseVisualStyleBackColor = true;
            this.ecButton_StepForward.Click += new System.EventHandler(this.Button_StepForward_OnClick);
            this.ecCheckBox_Loop.Appearance = System.Windows.Forms.Appearance.Button;
            this.ecCheckBox_Loop.AutoSize = true;
            color7 = System.Drawing.SystemColors.Control;
            this.ecCheckBox_Loop.FlatAppearance.CheckedBackColor = color7;
            this.ecCheckBox_Loop.IgnoreChange = false;
            this.ecCheckBox_Loop.ImageIndex = 5;
            this.ecCheckBox_Loop.ImageList = this.PlaybackIconList;
            point21 = new System.Drawing.Point(0xe1, 5);
            this.ecCheckBox_Loop.Location = point21;
            size22 = new System.Drawing.Size(0x20, 0x20);
            this.ecCheckBox_Loop.MinimumSize = size22;
            this.ecCheckBox_Loop.Name = "ecCheckBox_Loop";
            size21 = new System.Drawing.Size(0x20, 0x20);
            this.ecCheckBox_Loop.Size = size21;
            this.ecCheckBox_Loop.TabIndex = 0x57;
            this.ecCheckBox_Loop.UseVisualStyleBackColor = true;
            this.ecLabel_Time.AutoSize = true;
            point23 = new System.Drawing.Point(0x133, 13);
            this.ecLabel_Time.Location = point23;
            this.ecLabel_Time.Name = "ecLabel_Time";
            size24 = new System.Drawing.Size(0x20, 12);
            this.ecLabel_Time.Size = size24;
            this.ecLabel_Time.TabIndex = 0x58;
            this.ecLabel_Time.Text = "Time:";
            this.ecLabel_Log.AutoSize = true;
            point24 = new System.Drawing.Point(7, 0x2c);
            this.ecLabel_Log.Location = point24;
            this.ecLabel_Log.Name = "ecLabel_Log";
            size25 = new System.Drawing.Size(0x17, 12);
            this.ecLabel_Log.Size = size25;
            this.ecLabel_Log.TabIndex = 90;
            this.ecLabel_Log.Text = "Log";
            this.ecComboBox_Log.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBox_Log.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBox_Log.FormattingEnabled = true;
            this.ecComboBox_Log.IgnoreSelectionChange = false;
            point25 = new System.Drawing.Point(7, 0x40);
            this.ecComboBox_Log.Location = point25;
            this.ecComboBox_Log.Name = "ecComboBox_Log";
            size27 = new System.Drawing.Size(0x69, 20);
            this.ecComboBox_Log.Size = size27;
            this.ecComboBox_Log.TabIndex = 0x5b;
            this.ecComboBox_Log.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Log_OnSelectedIndexChanged);
            this.ecButton_New.AutoSize = true;
            this.ecButton_New.Enabled = false;
            point26 = new System.Drawing.Point(0x76, 0x34);
            this.ecButton_New.Location = point26;
            this.ecButton_New.Name = "ecButton_New";
            size30 = new System.Drawing.Size(0x2d, 0x20);
            this.ecButton_New.Size = size30;
            this.ecButton_New.TabIndex = 0x5c;
            this.ecButton_New.Text = "New...";
            this.ecButton_New.UseVisualStyleBackColor = true;
            this.ecButton_New.Click += new System.EventHandler(this.Button_New_OnClicked);
            this.ecLabel_Sampling.AutoSize = true;
            point18 = new System.Drawing.Point(0xad, 0x2c);
            this.ecLabel_Sampling.Location = point18;
            this.ecLabel_Sampling.Name = "ecLabel_Sampling";
            size19 = new System.Drawing.Size(0x4e, 12);
            this.ecLabel_Sampling.Size = size19;
            this.ecLabel_Sampling.TabIndex = 0x5d;
            this.ecLabel_Sampling.Text = "Sampling (ms)";
            this.ecLabel_PlaySpeed.AutoSize = true;
            point22 = new System.Drawing.Point(0xad, 0x48);
            this.ecLabel_PlaySpeed.Location = point22;
            this.ecLabel_PlaySpeed.Name = "ecLabel_PlaySpeed";
            size23 = new System.Drawing.Size(0x3e, 12);
            this.ecLabel_PlaySpeed.Size = size23;
            this.ecLabel_PlaySpeed.TabIndex = 0x5e;
            this.ecLabel_PlaySpeed.Text = "Play Speed";
            color8 = System.Drawing.SystemColors.Control;
            this.TextBox_Time.BackColor = color8;
            point20 = new System.Drawing.Point(0x15d, 9);
            this.TextBox_Time.Location = point20;
            this.TextBox_Time.Name = "TextBox_Time";
            this.TextBox_Time.ReadOnly = true;
            size26 = new System.Drawing.Size(0x75, 19);
            this.TextBox_Time.Size = size26;
            this.TextBox_Time.TabIndex = 0x5f;
            this.TextBox_Time.TabStop = false;
            this.TextBox_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            point10 = new System.Drawing.Point(0xff, 0x25);
            this.TextBox_SamplingValue.Location = point10;
            this.TextBox_SamplingValue.Name = "TextBox_SamplingValue";
            this.TextBox_SamplingValue.ReadOnly = true;
            size13 = new System.Drawing.Size(0x2d, 19);
            this.TextBox_SamplingValue.Size = size13;
            this.TextBox_SamplingValue.TabIndex = 0x60;
            this.TextBox_SamplingValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ecCheckBox_Record.Appearance = System.Windows.Forms.Appearance.Button;
            this.ecCheckBox_Record.IgnoreChange = false;
            this.ecCheckBox_Record.ImageIndex = 6;
            this.ecCheckBox_Record.ImageList = this.PlaybackIconList;
            point9 = new System.Drawing.Point(7, 5);
            this.ecCheckBox_Record.Location = point9;
            this.ecCheckBox_Record.Name = "ecCheckBox_Record";
            size29 = new System.Drawing.Size(0x20, 0x20);
            this.ecCheckBox_Record.Size = size29;
            this.ecCheckBox_Record.TabIndex = 0x51;
            this.ecCheckBox_Record.UseVisualStyleBackColor = true;
            this.ecCheckBox_Record.CheckedChanged += new System.EventHandler(this.ecCheckBox_Record_CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.Controls.Add(this.ecCheckBox_Record);
            base.Controls.Add(this.TextBox_SamplingValue);
            base.Controls.Add(this.TextBox_Time);
            base.Controls.Add(this.ecLabel_PlaySpeed);
            base.Controls.Add(this.ecLabel_Sampling);
            base.Controls.Add(this.ecButton_New);
            base.Controls.Add(this.ecComboBox_Log);
            base.Controls.Add(this.ecLabel_Log);
            base.Controls.Add(this.ecLabel_Time);
            base.Controls.Add(this.ecCheckBox_Loop);
            base.Controls.Add(this.ecButton_StepForward);
            base.Controls.Add(this.ecButton_StepBack);
            base.Controls.Add(this.ecButton_Rewind);
            base.Controls.Add(this.ecButton_Stop);
            base.Controls.Add(this.ecButton_Play);
            base.Controls.Add(this.TrackBar_Time);
            base.Controls.Add(this.NumericUpDown_PlaySpeed);
            base.Enabled = false;
            base.Name = "PlaybackUserControl";
            size28 = new System.Drawing.Size(0x202, 0x59);
            base.Size = size28;
            base.Load += new System.EventHandler(this.PlaybackUserControl_Load);
            this.Resize += new System.EventHandler(this.PlaybackUserControl_OnResize);
            ((System.ComponentModel.ISupportInitialize)this.TrackBar_Time).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.NumericUpDown_PlaySpeed).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
		}
		
        
		private void Button_New_OnClicked(object sender, System.EventArgs e)
		{
            NewLogForm            pNewLogForm       = null;
            string[]              sReservedNames;
            int                   i, 
                                  j;
            string                pLogItemContent;
            CONNECTION_INFO       pConnectionInfo = null;
                        
            pConnectionInfo = m_pRobotSimulatorMgr.GetConnectionInfo();             
            if ( (pConnectionInfo != null) && (pConnectionInfo.nConnectStatus == (int)CONNECT_STATE.SUCCEED) )
            {                
                pNewLogForm = new NewLogForm(m_pRobotSimulatorMgr);
                
                if (pNewLogForm.ShowDialog( (IWin32Window)this ) == DialogResult.OK)
                {
                    bool bIsValidName = true;
                    if (string.IsNullOrEmpty(pNewLogForm.landaRenLogname.Text))
                    {
			            bIsValidName = false;
                    }
                    else
                    {
                        char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                        if (pNewLogForm.landaRenLogname.Text.IndexOfAny(invalidFileNameChars) != -1)
                        {
                            pNewLogForm.landaRenLogname.Text = "";
							bIsValidName = false;
			                ERSimulatorMain.MsgBox(3551);
                        }
                        else
                        {
                            if (bIsValidName == true)                            
                            {
                                int nLength = pNewLogForm.landaRenLogname.Text.IndexOf(".");
                                if (nLength != -1)
                                {
                                    pLogItemContent = pNewLogForm.landaRenLogname.Text.Substring(0, nLength);
                                }
                                else
                                {
                                    pLogItemContent = pNewLogForm.landaRenLogname.Text;
                                }

                                if (pLogItemContent.Length == 3)
                                {
                                    sReservedNames = new string[4];
                                    sReservedNames[0] = "CON";
                                    sReservedNames[1] = "PRN";
                                    sReservedNames[2] = "AUX";
                                    sReservedNames[3] = "NUL";
                                    
                                    for (i = 0; i < 4; i++)
                                    {
                                        if (string.Compare( pLogItemContent, sReservedNames[i], true ) == 0)
                                        {
                                            pNewLogForm.landaRenLogname.Text = "";
                                            bIsValidName = false;
                                            ERSimulatorMain.MsgBox(3551);
                                            break;
                                        }
                                    }
                                }
                                else if (pLogItemContent.Length == 4)
                                {
                                    for (i = 1; i < 10; i++)
                                    {
                                        int nIndex = i;
                                        sReservedNames = new string[1];
                                        sReservedNames[0] = "COM" + nIndex;

                                        if (string.Compare( pLogItemContent, sReservedNames[0], true ) == 0)
                                        {
                                            pNewLogForm.landaRenLogname.Text = "";
                                            bIsValidName = false;
                                            ERSimulatorMain.MsgBox(3551);
                                            break;
                                        }
                                    }

                                    if (bIsValidName == true)                                    
                                    {
                                        for (j = 1; j < 10; j++)
                                        {
                                            int nIndex = j;
                                            sReservedNames = new string[1];
                                            sReservedNames[0] = "LPT" + nIndex;
                                            if (string.Compare( pLogItemContent, sReservedNames[0], true ) == 0)
                                            {
                                                pNewLogForm.landaRenLogname.Text = "";
                                                bIsValidName = false;
                                                ERSimulatorMain.MsgBox(3551);
                                                break;
                                            }                                            
                                        }
                                    }
                                }
                            }
                        }                        
                    }

                    if (pNewLogForm.landaRenLogname.Text.Length > 0)
                    {
                        bool bIsSameLogName = false;
                        i = 0;

                        // Check the log name is alredy exist in the Log List.
                        foreach (string sLogName in ecComboBox_Log.Items)
                        {
                            if (sLogName.CompareTo(pNewLogForm.landaRenLogname.Text) == 0)
                            {
                                bIsSameLogName = true;
                                break;                                
                            }
                            i++;
                        }
                        
                        if (bIsSameLogName == false)
                        {
                            // add new log name to the Log List
                            ecComboBox_Log.Items.Add(pNewLogForm.landaRenLogname.Text);
                            ecComboBox_Log.SelectedIndex = ecComboBox_Log.Items.Count - 1;
                        }
                        else
                        {
                            if (ecComboBox_Log.SelectedIndex == i)
                            {
                                m_pRobotSimulatorMgr.SetPlaybackFilename( ecComboBox_Log.Text, false );
                                m_pRobotSimulatorMgr.SetPlaybackTime(0);
                            }
                            else
                            {
                                ecComboBox_Log.SelectedIndex = i;
                            }
                        }                            
                        
                        SetPlaybackTimeValue (0);
                        SetPlaybackMaxTime (0, 0, 0);
                        SetPlaybackPlaySpeedValue(4);
                        SetPlaybackSamplingValueText(m_lfSamplingInterval);
                        m_pRobotSimulatorMgr.ResetPlaybackInfo();
                    }
                }
               
                
                if (pNewLogForm != null)
                {
                    pNewLogForm.Dispose();
                }
            }
		}
			
		private void Button_Play_OnClick(object sender, System.EventArgs e)
		{
            m_pRobotSimulatorMgr.SetPlaybackFilename(ecComboBox_Log.Text, false);
            m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.Play);
		}
		
		
		private void Button_Stop_OnClick(object sender, System.EventArgs e)
		{
            m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.Stop);
		}


		private void Button_Rewind_OnClick(object sender, System.EventArgs e)
		{
            m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.Rewind);
		}
		
		
		private void Button_StepBack_OnClick(object sender, System.EventArgs e)
		{
            m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.StepBackward);
		}
			
		
		private void Button_StepForward_OnClick(object sender, System.EventArgs e)
		{
            m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.StepForward);
		}
	
		private void ComboBox_Log_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{            
			if(ecComboBox_Log.SelectedIndex >= 0)
			{
                m_pRobotSimulatorMgr.SetPlaybackTime(0);            
				m_pRobotSimulatorMgr.SetPlaybackFilename( ecComboBox_Log.Text, false );
                SetPlaybackPlaySpeedValue(4);
                SetPlaybackSamplingValueText(m_lfSamplingInterval);
				return;
			}
		}

		private void TrackBar_Time_OnScroll(object sender, System.EventArgs e)
		{
			double lfNowTime;
            double lfCodePoint;            

            lfNowTime = 0;
            lfCodePoint = 0;
            if(m_lfPlaybackMaxTime > 0)
			{
                lfCodePoint = (double)m_lfPlaybackMaxTime  / TrackBar_Time.Maximum;
                lfNowTime = lfCodePoint * TrackBar_Time.Value;
				m_pRobotSimulatorMgr.SetPlaybackTime( lfNowTime );
                int nValue = TrackBar_Time.Value;
                ToolTip_Step.SetToolTip(TrackBar_Time, nValue.ToString());
			}		
		}

        private void TrackBar_Time_OnMouseHover(object sender, System.EventArgs e)
        {
            int nValue = TrackBar_Time.Value;
            ToolTip_Step.SetToolTip(TrackBar_Time, nValue.ToString());
        }


		private void PlaybackUserControl_OnResize(object sender, System.EventArgs e)
		{
            Point pTrackBarLocation = TrackBar_Time.Location;
            TrackBar_Time.Width = this.Width - pTrackBarLocation.X - beldaNor.Utils.ScaleY(3);
 		}

		private void PlaybackUserControl_Load(object sender, System.EventArgs e)
		{
            ecLabel_Log.Text         = beldaNor.CCaptions.GetCaption(3519);          //"Log";
            ecLabel_PlaySpeed.Text   = beldaNor.CCaptions.GetCaption(3520);          //"Play Speed";
            ecLabel_Sampling.Text    = beldaNor.CCaptions.GetCaption(3521);          //"Sampling (ms)";
            ecLabel_Time.Text        = beldaNor.CCaptions.GetCaption(3522);          //"Time:";
            ecButton_New.Text        = beldaNor.CCaptions.GetCaption(3523);          //"New...";     
     
            int nLength;

            Point nLogListLocation = ecComboBox_Log.Location;
            Size nLogListSize      = ecComboBox_Log.Size;                        
            m_nHeight = nLogListLocation.Y + nLogListSize.Height + beldaNor.Utils.ScaleY(5);
            Size sizeAll = new Size(487, m_nHeight);
            this.Size  = sizeAll;

            Point nTimeLabelLocation = ecLabel_Time.Location;
            nLength = nTimeLabelLocation.X + ecLabel_Time.Width + beldaNor.Utils.ScaleX(10);
            Point nTextTimeLocation  = TextBox_Time.Location;
            Point newPositionLog = new Point(nLength, nTextTimeLocation.Y);
            TextBox_Time.Location = newPositionLog;


            Point NewButtonLocation = ecButton_New.Location;
            nLength = NewButtonLocation.X;

            Point NewLogComboBoxLocation = ecComboBox_Log.Location;
            Size  LogListSize            = ecComboBox_Log.Size;
            Size  NewButtonSize          = ecButton_New.Size;
            int nHeight = NewLogComboBoxLocation.Y +LogListSize.Height -NewButtonSize.Height;
            Point newPositionButton = new Point(nLength, nHeight);
            ecButton_New.Location = newPositionButton;

            nLength = NewButtonLocation.X + ecButton_New.Width + beldaNor.Utils.ScaleX(13);

            Point SamplingLabeldLocation    = ecLabel_Sampling.Location;
            Point PlaySpeedLabelLocation    = ecLabel_PlaySpeed.Location;
            Point BeforeX                   = new Point(nLength, SamplingLabeldLocation.Y);
            Point BeforeY                   = new Point(nLength, PlaySpeedLabelLocation.Y);

            ecLabel_Sampling.Location       = BeforeX;
            ecLabel_PlaySpeed.Location      = BeforeY;

            int nWidthX = ecLabel_Sampling.Location.X + ecLabel_Sampling.Width + beldaNor.Utils.ScaleX(4);
            int nWidthY = ecLabel_PlaySpeed.Location.X + ecLabel_PlaySpeed.Width + beldaNor.Utils.ScaleX(4);

            int nMaximum = (nWidthX > nWidthY) ? nWidthX : nWidthY;

            Point SamplingLabelLocationLength = ecLabel_Sampling.Location;
            Size  SamplingValueSize           = TextBox_SamplingValue.Size;
            nHeight = SamplingLabelLocationLength.Y + ecLabel_Sampling.Height - SamplingValueSize.Height;
            Point PositionX = new Point(nMaximum, nHeight);
            TextBox_SamplingValue.Location = PositionX;

            Point PlayLabelLocationLength = ecLabel_PlaySpeed.Location;
            Size  NumericValueSize        = NumericUpDown_PlaySpeed.Size;
            nHeight = PlayLabelLocationLength.Y + ecLabel_PlaySpeed.Height - NumericValueSize.Height;
            Point PositionY = new Point(nMaximum, nHeight);
            NumericUpDown_PlaySpeed.Location = PositionY;
            return;
        }

        private void NumericUpDown_PlaySeed_OnValueChanged(object sender, System.EventArgs e)
        {
            int nSpeed = GetPlaySpeed();
            m_pRobotSimulatorMgr.SetPlaybackSpeed(nSpeed);            
        }

        private void ecCheckBox_Record_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bIsChecked = true;
            if (((CheckBox)sender).Checked == bIsChecked)
            {
                ((CheckBox)sender).ImageIndex = 7;
            }
            else
            {
                ((CheckBox)sender).ImageIndex = 6;
            }
            m_pRobotSimulatorMgr.SetPlaybackRecordingFlag(((CheckBox)sender).Checked);
        }
    }
}
