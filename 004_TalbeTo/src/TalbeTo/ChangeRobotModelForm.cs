/*
 * Shows a dialog for choosing a robot by type, series and model in three cascading drop-down
 * lists, filled from the simulator manager's table of settable robots. Choosing a type refills the
 * series list, and choosing a series refills the model list and selects its first entry. The
 * constructor preselects the current robot in three steps: the type index, then the series whose
 * name equals the model name's text before the first hyphen, then the model with the exact name.
 * Each index it sets runs the handler that fills the next list. After the dialog closes, the
 * caller reads the choice through GetSelectedType and GetSelectedModel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SimulatorLib;

using beldaNor;

namespace TalbeTo
{
    /// <summary>
    /// ロボットモデル変更用フォーム
    /// </summary>
    public class ChangeRobotModelForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The type, series and model combo boxes form a cascade, and each box's items depend on
        /// the selection in the box above it.
        /// </summary>
        private ecGroupBox ecGroupBox1;
        private ecComboBox ecComboBoxModel;
        private ecComboBox ecComboBoxSeries;
        private ecComboBox ecComboBoxType;
        private ecLabel ecLabelModel;
        private ecLabel ecLabelSeries;
        private ecLabel ecLabelType;
        private ecButton ecButtonOK;
        private ecButton ecButtonCancel;

        #region メンバ変数
        /// <summary>
        /// ロボットシミュレータマネージャクラスインスタンス
        /// </summary>
        RobotSimulatorMgr m_pRobotSimulatorMgr;
        
        /// <summary>
        /// 現在のロボット情報
        /// </summary>
        SimulatorLib.SimulatorMngClass.MNPINFO m_pCurrentMnpInfo;

        /// <summary>
        /// コンポーネント
        /// </summary>
		private System.ComponentModel.Container components;
        
        /// <summary>
        /// 選択中のロボット種別
        /// </summary>
        int m_SelectedMnpType;

        /// <summary>
        /// 選択中のロボットシリーズ
        /// </summary>
        int m_SelectedMnpSeries;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pRobotSimulatorMgr">ロボットシミュレータマネージャ</param>
        /// <param name="pCurrentMnpInfo">現在のロボット情報</param>
        public ChangeRobotModelForm(RobotSimulatorMgr pRobotSimulatorMgr, SimulatorLib.SimulatorMngClass.MNPINFO pCurrentMnpInfo)
        {
            // The controls and their change handlers must exist before the lists below are filled
            // and indices are set.
            InitializeComponent();

            m_pRobotSimulatorMgr = pRobotSimulatorMgr;
            m_pCurrentMnpInfo = pCurrentMnpInfo;

            // -1 means nothing is chosen yet. While m_SelectedMnpSeries is still -1, the type
            // handler leaves the series box unselected, so the constructor can choose the series
            // by name.
            m_SelectedMnpType = -1;
            m_SelectedMnpSeries = -1;

            //変更可能なロボット種別のリストを作成
            int iComboBoxTypeItemCount = 0;
            int iMnpTypeSelectedIndex = 0;
            // If no type is selectable, the dialog opens with every list empty.
            if (0 < m_pRobotSimulatorMgr.m_selectableMnpTypeCout)
            {
                // The manager has six type slots. Slots with no robots are skipped, so a combo
                // index can differ from its slot index.
                for (int i = 0; i < 6; i++)
                { 
                    if(0 < m_pRobotSimulatorMgr.m_setableMnp[i].iCount)
                    {
                        ecComboBoxType.Items.Add(m_pRobotSimulatorMgr.m_MnpTypeName[i]);

                        // MnpType is 1-based, while slot i is 0-based.
                        if(m_pCurrentMnpInfo.MnpType == i + 1)
                        {
                            iMnpTypeSelectedIndex = iComboBoxTypeItemCount;
                        }
                   
                        //種別リスト更新
                        iComboBoxTypeItemCount++;
                    }
                }
            }
            else
            {
                return;
            }

            //デフォルト選択値の反映
            ecComboBoxType.SelectedIndex = iMnpTypeSelectedIndex;
            
            //シリーズ位置取得
            char[] delimiterChars = {'-'};
            // For a model name such as "X-100", string_split[0] is "X", which is compared with the
            // series names.
            string[] string_split = m_pCurrentMnpInfo.MnpModelName.Split(delimiterChars);

            if( m_pRobotSimulatorMgr.m_setableMnp == null )
            {
                return;
            }

            // m_SelectedMnpType was set by the type handler, which ran when the type index was set
            // above.
            if (m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType -1].iCount <= 0)
            {
                return;
            }
			
            // If no series name matches, m_SelectedMnpSeries stays -1 and the series box is left
            // without a selection.
            for(int i = 0; i < ecComboBoxSeries.Items.Count; ++i)
            {
                if( string.Compare( string_split[0], ecComboBoxSeries.Items[i].ToString()) == 0 )
                {
                    m_SelectedMnpSeries = i;
                    break;
                }
            }

            //デフォルト選択値の反映
            ecComboBoxSeries.SelectedIndex = m_SelectedMnpSeries;
            
            //モデル位置取得
            for(int i = 0; i < ecComboBoxModel.Items.Count; ++i)
            {
                // Only an exact full-name match moves the selection. Otherwise the model box keeps
                // the first entry chosen by the series handler.
                if( string.Compare( m_pCurrentMnpInfo.MnpModelName, ecComboBoxModel.Items[i].ToString()) == 0 )
                {
                    //デフォルト選択値の反映
                    ecComboBoxModel.SelectedIndex = i;
                    return;
                }
            }
        }
        
        #region public method
        /// <summary>
        /// 選択中のロボットモデル名を取得する
        /// </summary>
        /// <returns>ロボットモデル名</returns>
        public string GetSelectedModel()
        {
            // SelectedIndex is -1 when the model list is empty or nothing is selected, and the
            // method then returns null.
            if (ecComboBoxModel.SelectedIndex != -1)
            {
                return ecComboBoxModel.Items[ecComboBoxModel.SelectedIndex].ToString();
            }
            return null;
        }
        
        /// <summary>
        /// 選択中のロボット種別を取得する
        /// </summary>
        /// <returns>ロボット種別</returns>
        public int GetSelectedType()
        {
            // This is the 1-based type slot, or -1 if no type was ever selected.
            return m_SelectedMnpType;
        }
        #endregion
        
        #region private method
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		private void Release()
		{
            // components is not assigned by InitializeComponent, so it can be null here.
            if( components != null )
                components.Dispose();
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージリソースを解放する場合は true</param>
		protected override void Dispose(bool disposing)
		{
            if( disposing )
            {
                // The finally block makes sure the base form is disposed even if Release throws.
                try
                {
                    Release();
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
        
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeRobotModelForm));
            this.ecGroupBox1 = new beldaNor.ecGroupBox();
            this.ecComboBoxModel = new beldaNor.ecComboBox();
            this.ecComboBoxSeries = new beldaNor.ecComboBox();
            this.ecComboBoxType = new beldaNor.ecComboBox();
            this.ecLabelModel = new beldaNor.ecLabel();
            this.ecLabelSeries = new beldaNor.ecLabel();
            this.ecLabelType = new beldaNor.ecLabel();
            this.ecButtonOK = new beldaNor.ecButton();
            this.ecButtonCancel = new beldaNor.ecButton();
            this.ecGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ecGroupBox1
            // 
            this.ecGroupBox1.Controls.Add(this.ecComboBoxModel);
            this.ecGroupBox1.Controls.Add(this.ecComboBoxSeries);
            this.ecGroupBox1.Controls.Add(this.ecComboBoxType);
            this.ecGroupBox1.Controls.Add(this.ecLabelModel);
            this.ecGroupBox1.Controls.Add(this.ecLabelSeries);
            this.ecGroupBox1.Controls.Add(this.ecLabelType);
            this.ecGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ecGroupBox1.Name = "ecGroupBox1";
            this.ecGroupBox1.Size = new System.Drawing.Size(268, 151);
            this.ecGroupBox1.TabIndex = 0;
            this.ecGroupBox1.TabStop = false;
            // 
            // ecComboBoxModel
            // 
            this.ecComboBoxModel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBoxModel.FormattingEnabled = true;
            this.ecComboBoxModel.IgnoreSelectionChange = false;
            this.ecComboBoxModel.Location = new System.Drawing.Point(64, 115);
            this.ecComboBoxModel.Name = "ecComboBoxModel";
            this.ecComboBoxModel.Size = new System.Drawing.Size(185, 20);
            this.ecComboBoxModel.TabIndex = 6;
            // 
            // ecComboBoxSeries
            // 
            this.ecComboBoxSeries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBoxSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBoxSeries.FormattingEnabled = true;
            this.ecComboBoxSeries.IgnoreSelectionChange = false;
            this.ecComboBoxSeries.Location = new System.Drawing.Point(64, 69);
            this.ecComboBoxSeries.Name = "ecComboBoxSeries";
            this.ecComboBoxSeries.Size = new System.Drawing.Size(185, 20);
            this.ecComboBoxSeries.TabIndex = 5;
            this.ecComboBoxSeries.SelectedIndexChanged += new System.EventHandler(this.ecComboBoxSeries_SelectedIndexChanged);
            // 
            // ecComboBoxType
            // 
            this.ecComboBoxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecComboBoxType.FormattingEnabled = true;
            this.ecComboBoxType.IgnoreSelectionChange = false;
            this.ecComboBoxType.Location = new System.Drawing.Point(64, 23);
            this.ecComboBoxType.Name = "ecComboBoxType";
            this.ecComboBoxType.Size = new System.Drawing.Size(185, 20);
            this.ecComboBoxType.TabIndex = 4;
            this.ecComboBoxType.SelectedIndexChanged += new System.EventHandler(this.ecComboBoxType_SelectedIndexChanged);
            // 
            // ecLabelModel
            // 
            this.ecLabelModel.AutoSize = true;
            this.ecLabelModel.Location = new System.Drawing.Point(13, 123);
            this.ecLabelModel.Name = "ecLabelModel";
            this.ecLabelModel.Size = new System.Drawing.Size(37, 12);
            this.ecLabelModel.TabIndex = 3;
            this.ecLabelModel.Text = "Model:";
            // 
            // ecLabelSeries
            // 
            this.ecLabelSeries.AutoSize = true;
            this.ecLabelSeries.Location = new System.Drawing.Point(13, 77);
            this.ecLabelSeries.Name = "ecLabelSeries";
            this.ecLabelSeries.Size = new System.Drawing.Size(39, 12);
            this.ecLabelSeries.TabIndex = 2;
            this.ecLabelSeries.Text = "Series:";
            // 
            // ecLabelType
            // 
            this.ecLabelType.AutoSize = true;
            this.ecLabelType.Location = new System.Drawing.Point(13, 31);
            this.ecLabelType.Name = "ecLabelType";
            this.ecLabelType.Size = new System.Drawing.Size(32, 12);
            this.ecLabelType.TabIndex = 1;
            this.ecLabelType.Text = "Type:";
            // 
            // ecButtonOK
            // 
            this.ecButtonOK.DialogResult = DialogResult.OK;
            this.ecButtonOK.Location = new System.Drawing.Point(52, 196);
            this.ecButtonOK.Name = "ecButtonOK";
            this.ecButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ecButtonOK.TabIndex = 7;
            this.ecButtonOK.Text = "OK";
            this.ecButtonOK.UseVisualStyleBackColor = true;
            // 
            // ecButtonCancel
            // 
            this.ecButtonCancel.DialogResult = DialogResult.Cancel;
            this.ecButtonCancel.Location = new System.Drawing.Point(158, 196);
            this.ecButtonCancel.Name = "ecButtonCancel";
            this.ecButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ecButtonCancel.TabIndex = 8;
            this.ecButtonCancel.Text = "Cancel";
            this.ecButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeRobotModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 235);
            this.Controls.Add(this.ecButtonCancel);
            this.Controls.Add(this.ecButtonOK);
            this.Controls.Add(this.ecGroupBox1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeRobotModelForm";
            this.Text = "ChangeRobotModel";
            this.Load += new System.EventHandler(this.ChangeRobotModelForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ChangeRobotModelForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ChangeRobotModelForm_HelpRequested);
            this.ecGroupBox1.ResumeLayout(false);
            this.ecGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region イベント定義
        /// <summary>
        /// ロボット種別変更通知
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ecComboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // mnpCount counts the series of the selected type while the series list is refilled.
            int mnpCount;
            // Maps the combo index back to a type by counting only non-empty slots. For example,
            // if only slots 0 and 2 have robots, combo index 1 reaches slot 2, which gives type 3.
            int setableComboIndex = 0;
            
            //選択中のタイプに対応したロボットの種別を設定
            for(int i = 0; i < 6; ++i)
            {
                if(0 < m_pRobotSimulatorMgr.m_setableMnp[i].iCount )
                {
                    if( ecComboBoxType.SelectedIndex == setableComboIndex)
                    {
                        m_SelectedMnpType = i + 1;
                        break;
                    }
                    
                    //ロボット種別リスト更新
                    setableComboIndex++;
                }
            }

            //種別が切り替わったのでシリーズ情報を更新
            ecComboBoxSeries.Items.Clear();
            //シリーズ情報があれば追加
            if(m_pRobotSimulatorMgr.m_setableMnp != null && 0 < m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType -1].iCount)
            {
                for(mnpCount = 0; mnpCount < m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType -1].mnpSeries.Count; ++mnpCount)
                {
                    ecComboBoxSeries.Items.Add( ((RobotSimulatorMgr.MnpSeries)m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType -1].mnpSeries.ToArray()[mnpCount]).SeriesName );
                }
            }

            //種別が変更されているのであれば、デフォルトの選択値を反映する
            if(m_SelectedMnpSeries != -1)
            {
				// This runs only after a series was chosen once, so choosing a new type selects
				// its first series and, through the series handler, fills the model list.
				ecComboBoxSeries.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ロボットシリーズ変更通知
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ecComboBoxSeries_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // mnpModelCount counts the entries of the selected series while the model list is
            // refilled.
            int mnpModelCount;
            string modelString = null;
            
            //選択中のシリーズをメンバ変数に登録
            m_SelectedMnpSeries = ecComboBoxSeries.SelectedIndex;

            //シリーズが切り替わったのでモデル情報を更新
            ecComboBoxModel.Items.Clear();
            // Each series holds indices into its type's mnpTypeList, not the model names
            // themselves, so every index is turned into a model name here.
            for (mnpModelCount = 0; mnpModelCount < ((RobotSimulatorMgr.MnpSeries)m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType - 1].mnpSeries.ToArray()[m_SelectedMnpSeries]).InfoIndexList.Count; ++mnpModelCount)
            {
                int mnpModelIndex = (int)((RobotSimulatorMgr.MnpSeries)m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType - 1].mnpSeries.ToArray()[m_SelectedMnpSeries]).InfoIndexList.ToArray()[mnpModelCount];
                modelString = m_pRobotSimulatorMgr.m_setableMnp[m_SelectedMnpType - 1].mnpTypeList[mnpModelIndex].MnpModelName;
				ecComboBoxModel.Items.Add(modelString);
            }

            //シリーズが変更されたのでデフォルトの選択値を反映する
            ecComboBoxModel.SelectedIndex = 0;
        }
        #endregion

        // FormLoad→
        private void ChangeRobotModelForm_Load(object sender, EventArgs e)
        {
            // Caption texts are looked up by numeric ID and replace the English designer texts.
            this.Text = CCaptions.GetCaption(3541);				//000-グループボックス
            ecLabelType.Text = CCaptions.GetCaption(3548);		//000-ロボットタイプ
            ecLabelSeries.Text = CCaptions.GetCaption(3549);		//000-シリーズ
            ecLabelModel.Text = CCaptions.GetCaption(3554);		//000-モデル
            ecButtonOK.Text = CCaptions.GetCaption(1);			//000-OK
            ecButtonCancel.Text = CCaptions.GetCaption(2);		//000-キャンセル

			//ダイアログ位置調整を行う
			this.Left = Owner.Left + (Owner.Width /2) - (this.Width/2);
			// Centres the dialog on Owner, so Owner must be set before the dialog loads. For
			// example, Owner.Left 100, Owner.Width 600 and Width 300 give Left = 100 + 300 - 150 =
			// 250.
			this.Top = Owner.Top + (Owner.Height/2) - (this.Height/2);
			
            //CCaptionsのラベルキャプション作成後にラベル位置を正しく取得でき、調整ができる
            {
                int height;
                // Labels are placed after their captions are set, because AutoSize changes their
                // height only then.
                int posOffset = beldaNor.Utils.ScaleX(13);
                
                //Typeラベル位置調整
                height = ecComboBoxType.Location.Y + ecComboBoxType.Height - ecLabelType.Height;
                // Bottom-aligns the label with its combo box. For example, Y 23, combo height 20
                // and label height 12 give 31.
                Point pos = new Point(posOffset, height);
                ecLabelType.Location = pos;
                
                //Seriesラベル位置調整
                height = ecComboBoxSeries.Location.Y + ecComboBoxSeries.Height - ecLabelSeries.Height;
                Point pos2 = new Point(posOffset, height);
                ecLabelSeries.Location = pos2;

                //Modelラベル位置調整
                height = ecComboBoxModel.Location.Y + ecComboBoxModel.Height - ecLabelModel.Height;
                Point pos3 = new Point(posOffset, height);
                ecLabelModel.Location = pos3;
            }
        }
        // <-FormLoad

        private void ChangeRobotModelForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the standard context-help mode of the title-bar help button and
            // opens the help topic directly instead.
            e.Cancel = true;
            m_pRobotSimulatorMgr.ShowHelp(22100);
        }

        /// <summary>
        /// F1 opens the same help topic as the title-bar help button.
        /// </summary>
        private void ChangeRobotModelForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            m_pRobotSimulatorMgr.ShowHelp(22100);
        }

    }

}
