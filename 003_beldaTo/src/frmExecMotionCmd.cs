/*
 * Shows a dialog where the user fills in the parameters of one motion command and builds the
 * command text from them. The caller sets CmdToExec, PointNumber, PointEditor and AppMain before
 * showing the form. Load binds the three parameter slots (label, combo, text box) into parallel
 * arrays, sets each slot up through ShowParam for the chosen command, preselects a point and sizes
 * the form. Every edit calls UpdateBtnExecute, which enables Execute once the required slots are
 * filled. Execute stores UserMotionCommand and MotionCommand, saves the LJM checkbox state in a
 * static field shared by all instances, and closes with OK.
 */
namespace beldaTo
{
    using AxPropGridLibSh;
    using beldaNor;
    using Microsoft.VisualBasic.CompilerServices;
    using PropGridLibSh;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class frmExecMotionCmd : Form
    {
        /// <summary>
        /// Position within the point combo's item list, not a point number, of the point matching
        /// PointNumber. LoadCmbPoints sets it. If PointNumber is not among the listed points it
        /// keeps its earlier value, 0 at first, so the first listed point gets preselected.
        /// </summary>
        private int m_pointNumberIndex;
        /// <summary>
        /// Slot arrays indexed 0 to 2 for slots 1 to 3. Load fills them, and it must do so before
        /// any ShowParam call, because ShowParam indexes them directly.
        /// </summary>
        private ecLabel[] m_lblParams;
        private ecComboBox[] m_cmbParams;
        private landaRen[] m_txtParams;
        /// <summary>
        /// Holds boxed SCmdParam values. Readers unbox a copy, so a change only sticks if the copy
        /// is stored back, as ShowParam does.
        /// </summary>
        private ValueType[] m_params;
        private IContainer components;
        public beldaTo.ecCore AppMain;
        private ecGroupBox gboxExecMotion;
        private ecButton btnExecute;
        private ecButton btnCancel;
        private ecComboBox cmbParam3;
        private ecComboBox cmbParam2;
        private ecComboBox cmbParam1;
        private ecLabel lblParm3;
        private ecLabel lblParm2;
        private ecLabel lblParm1;
        private landaRen txtParm3;
        private landaRen txtParm2;
        private landaRen txtParm1;
        private ecLabel lblCmd;
        /// <summary>
        /// Must be set before the form loads. It picks both the slot setup in Load and the format
        /// string in GetMotionCmd.
        /// </summary>
        public EMotionCmd CmdToExec;
        /// <summary>
        /// The command after any LJM adjustment. It is set only by Execute, so it stays null after
        /// Cancel.
        /// </summary>
        public string MotionCommand;
        /// <summary>
        /// Point index to preselect. The constructor sets it to 0, and a negative value matches no
        /// point.
        /// </summary>
        public int PointNumber;
        public ecPointEditor PointEditor;
        /// <summary>
        /// Slot kinds stored in SCmdParam.paramType. A type of 0, passed by the short ShowParam
        /// overload, marks a slot with no kind.
        /// </summary>
        private static int PARAM_TYPE_POINT = 1;
        private static int PARAM_TYPE_TEXT = 2;
        private static int PARAM_TYPE_ROT = 3;
        private static int PARAM_TYPE_ROTECP = 4;
        private ecCheckBox chkUseLJM;
        public string UserMotionCommand;
        /// <summary>
        /// Static, so the checkbox state carries over to the next dialog. It is written only on
        /// Execute, so Cancel leaves it unchanged.
        /// </summary>
        private static bool m_prevUseLJM = false;

        [DebuggerNonUserCode]
        public frmExecMotionCmd()
        {
            // The flag is still false only if InitializeComponent threw. In that case the finally
            // block disposes the half-built form before the exception propagates.
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.PointNumber = 0;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        [DebuggerStepThrough]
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
        /// Horizontal positions set here are replaced by the layout code in Load. The three combos
        /// share one SelectedIndexChanged handler, and the three text boxes share TextChanged and
        /// KeyPress handlers. Execute starts disabled, and the LJM checkbox starts hidden.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmExecMotionCmd));
            this.gboxExecMotion = new ecGroupBox();
            this.chkUseLJM = new ecCheckBox();
            this.cmbParam3 = new ecComboBox();
            this.cmbParam2 = new ecComboBox();
            this.cmbParam1 = new ecComboBox();
            this.lblParm3 = new ecLabel();
            this.lblParm2 = new ecLabel();
            this.lblParm1 = new ecLabel();
            this.txtParm3 = new landaRen();
            this.txtParm2 = new landaRen();
            this.txtParm1 = new landaRen();
            this.lblCmd = new ecLabel();
            this.btnExecute = new ecButton();
            this.btnCancel = new ecButton();
            this.gboxExecMotion.SuspendLayout();
            base.SuspendLayout();
            this.gboxExecMotion.Controls.Add(this.chkUseLJM);
            this.gboxExecMotion.Controls.Add(this.cmbParam3);
            this.gboxExecMotion.Controls.Add(this.cmbParam2);
            this.gboxExecMotion.Controls.Add(this.cmbParam1);
            this.gboxExecMotion.Controls.Add(this.lblParm3);
            this.gboxExecMotion.Controls.Add(this.lblParm2);
            this.gboxExecMotion.Controls.Add(this.lblParm1);
            this.gboxExecMotion.Controls.Add(this.txtParm3);
            this.gboxExecMotion.Controls.Add(this.txtParm2);
            this.gboxExecMotion.Controls.Add(this.txtParm1);
            this.gboxExecMotion.Controls.Add(this.lblCmd);
            this.gboxExecMotion.Location = new Point(8, 0);
            this.gboxExecMotion.Name = "gboxExecMotion";
            this.gboxExecMotion.Size = new Size(0x1e8, 0x7c);
            this.gboxExecMotion.TabIndex = 0;
            this.gboxExecMotion.TabStop = false;
            this.chkUseLJM.AutoSize = true;
            this.chkUseLJM.CaptionID = 0xd64;
            this.chkUseLJM.IgnoreChange = false;
            this.chkUseLJM.Location = new Point(20, 0x58);
            this.chkUseLJM.Name = "chkUseLJM";
            this.chkUseLJM.Size = new Size(0xa3, 0x11);
            this.chkUseLJM.TabIndex = 10;
            this.chkUseLJM.Text = "Use LJM (Least Joint Motion)";
            this.chkUseLJM.UseVisualStyleBackColor = true;
            this.chkUseLJM.Visible = false;
            this.cmbParam3.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbParam3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParam3.FormattingEnabled = true;
            this.cmbParam3.IgnoreSelectionChange = false;
            this.cmbParam3.Location = new Point(340, 0x54);
            this.cmbParam3.Name = "cmbParam3";
            this.cmbParam3.Size = new Size(0x88, 0x15);
            this.cmbParam3.TabIndex = 9;
            this.cmbParam3.SelectedIndexChanged += new EventHandler(this.cmbParam_SelectedIndexChanged);
            this.cmbParam2.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbParam2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParam2.FormattingEnabled = true;
            this.cmbParam2.IgnoreSelectionChange = false;
            this.cmbParam2.Location = new Point(0xc4, 0x54);
            this.cmbParam2.Name = "cmbParam2";
            this.cmbParam2.Size = new Size(0x88, 0x15);
            this.cmbParam2.TabIndex = 6;
            this.cmbParam2.SelectedIndexChanged += new EventHandler(this.cmbParam_SelectedIndexChanged);
            this.cmbParam1.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbParam1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParam1.FormattingEnabled = true;
            this.cmbParam1.IgnoreSelectionChange = false;
            this.cmbParam1.Location = new Point(0x34, 12);
            this.cmbParam1.Name = "cmbParam1";
            this.cmbParam1.Size = new Size(0x88, 0x15);
            this.cmbParam1.TabIndex = 3;
            this.cmbParam1.SelectedIndexChanged += new EventHandler(this.cmbParam_SelectedIndexChanged);
            this.lblParm3.AutoSize = true;
            this.lblParm3.Location = new Point(340, 0x24);
            this.lblParm3.Name = "lblParm3";
            this.lblParm3.Size = new Size(40, 13);
            this.lblParm3.TabIndex = 7;
            this.lblParm3.Text = "Parm 3";
            this.lblParm2.AutoSize = true;
            this.lblParm2.Location = new Point(0xc4, 0x24);
            this.lblParm2.Name = "lblParm2";
            this.lblParm2.Size = new Size(40, 13);
            this.lblParm2.TabIndex = 4;
            this.lblParm2.Text = "Parm 2";
            this.lblParm1.AutoSize = true;
            this.lblParm1.Location = new Point(0x34, 0x24);
            this.lblParm1.Name = "lblParm1";
            this.lblParm1.Size = new Size(40, 13);
            this.lblParm1.TabIndex = 1;
            this.lblParm1.Text = "Parm 1";
            this.txtParm3.Location = new Point(340, 0x34);
            this.txtParm3.Name = "txtParm3";
            this.txtParm3.Size = new Size(0x44, 20);
            this.txtParm3.TabIndex = 8;
            this.txtParm3.TextChanged += new EventHandler(this.txtParm_TextChanged);
            this.txtParm3.KeyPress += new KeyPressEventHandler(this.txtParm_KeyPress);
            this.txtParm2.Location = new Point(0xc4, 0x34);
            this.txtParm2.Name = "txtParm2";
            this.txtParm2.Size = new Size(0x44, 20);
            this.txtParm2.TabIndex = 5;
            this.txtParm2.TextChanged += new EventHandler(this.txtParm_TextChanged);
            this.txtParm2.KeyPress += new KeyPressEventHandler(this.txtParm_KeyPress);
            this.txtParm1.Location = new Point(0x34, 0x34);
            this.txtParm1.Name = "txtParm1";
            this.txtParm1.Size = new Size(0x44, 20);
            this.txtParm1.TabIndex = 2;
            this.txtParm1.TextChanged += new EventHandler(this.txtParm_TextChanged);
            this.txtParm1.KeyPress += new KeyPressEventHandler(this.txtParm_KeyPress);
            this.lblCmd.AutoSize = true;
            this.lblCmd.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCmd.Location = new Point(0x10, 0x38);
            this.lblCmd.Name = "lblCmd";
            this.lblCmd.Size = new Size(0x1c, 0x10);
            this.lblCmd.TabIndex = 0;
            this.lblCmd.Text = "Go";
            this.btnExecute.CaptionID = 0xa41;
            this.btnExecute.Enabled = false;
            this.btnExecute.Location = new Point(40, 0x84);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new Size(80, 0x18);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "E&xecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new EventHandler(this.btnExecute_Click);
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new Point(0x84, 0x84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x1f8, 0xa3);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnExecute);
            base.Controls.Add(this.gboxExecMotion);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmExecMotionCmd";
            base.ShowInTaskbar = false;
            this.Text = "Execute Motion Command";
            base.Load += new EventHandler(this.frmExecMotionCmd_Load);
            this.gboxExecMotion.ResumeLayout(false);
            this.gboxExecMotion.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the command text from the slots. With adjustLJM false, points appear as plain
        /// P-references. With true, each point is wrapped in LJM(...) or _NOLJM(...) according to
        /// the checkbox, except in TGo. Example: Jump to P3 with +Z 10, LimZ -5 and the box checked
        /// gives "Jump LJM(P3) +Z(10) LIMZ -5". A CmdToExec outside the cases returns null.
        /// </summary>
        private string GetMotionCmd([MarshalAs(UnmanagedType.U1)] bool adjustLJM)
        {
            string str2 = null;
            string str3;
            int[] numArray;
            // Slots that are not point slots, or that have no selection, stay 0 and would print as
            // P0.
            numArray = new int[3];
            for (int index = 0; index < 3; index += 1)
            {
                // The item's Value is the point index that LoadCmbPoints stored, not the item's
                // position in the list.
                if ((this.m_cmbParams[index].SelectedIndex >= 0) && (((SCmdParam) this.m_params[index]).paramType == PARAM_TYPE_POINT))
                {
                    SListItem item = (SListItem) this.m_cmbParams[index].SelectedItem;
                    numArray[index] = item.Value;
                }
            }
            if (!adjustLJM)
            {
                switch (this.CmdToExec)
                {
                    case EMotionCmd.Go:
                        str2 = string.Format("Go P{0}", numArray[0]);
                        break;

                    case EMotionCmd.TGo:
                        str2 = string.Format("TGo P{0}", numArray[0]);
                        break;

                    case EMotionCmd.Move:
                        // The ROT combo's text is "", "ROT" or "ECP". An empty choice leaves a
                        // trailing space, for example "Move P2 ".
                        str2 = string.Format("Move P{0} {1}", numArray[0], this.m_cmbParams[1].Text);
                        break;

                    case EMotionCmd.Jump:
                        str2 = string.Format("Jump P{0} +Z({1}) LIMZ {2}", numArray[0], this.m_txtParams[1].Text, this.m_txtParams[2].Text);
                        break;

                    case EMotionCmd.JumpZ0:
                        // JumpZ0 fixes :Z to 0 and takes LimZ from slot 2's text box, since slot 3
                        // is hidden in this setup.
                        str2 = string.Format("Jump P{0} :Z({1}) LIMZ {2}", numArray[0], 0, this.m_txtParams[1].Text);
                        break;

                    case EMotionCmd.Jump3:
                        str2 = string.Format("Jump3 P{0}, P{1}, P{2}", numArray[0], numArray[1], numArray[2]);
                        break;

                    case EMotionCmd.Jump3CP:
                        str2 = string.Format("Jump3CP P{0}, P{1}, P{2}", numArray[0], numArray[1], numArray[2]);
                        break;

                    case EMotionCmd.Arc:
                        str2 = string.Format("Arc P{0}, P{1} {2}", numArray[0], numArray[1], this.m_cmbParams[2].Text);
                        break;

                    case EMotionCmd.Arc3:
                        str2 = string.Format("Arc3 P{0}, P{1} {2}", numArray[0], numArray[1], this.m_cmbParams[2].Text);
                        break;
                }
            }
            else
            {
                // The same wrapper is used for every point in the command.
                if (this.chkUseLJM.Checked)
                {
                    str3 = "LJM";
                }
                else
                {
                    str3 = "_NOLJM";
                }
                switch (this.CmdToExec)
                {
                    case EMotionCmd.Go:
                        str2 = string.Format("Go {0}(P{1})", str3, numArray[0]);
                        break;

                    case EMotionCmd.TGo:
                        str2 = string.Format("TGo P{0}", numArray[0]);
                        break;

                    case EMotionCmd.Move:
                        str2 = string.Format("Move {0}(P{1}) {2}", str3, numArray[0], this.m_cmbParams[1].Text);
                        break;

                    case EMotionCmd.Jump:
                        str2 = string.Format("Jump {0}(P{1}) +Z({2}) LIMZ {3}", new object[] { str3, numArray[0], this.m_txtParams[1].Text, this.m_txtParams[2].Text });
                        break;

                    case EMotionCmd.JumpZ0:
                        str2 = string.Format("Jump {0}(P{1}) :Z({2}) LIMZ {3}", new object[] { str3, numArray[0], 0, this.m_txtParams[1].Text });
                        break;

                    case EMotionCmd.Jump3:
                        str2 = string.Format("Jump3 {0}(P{1}), {0}(P{2}), {0}(P{3})", new object[] { str3, numArray[0], numArray[1], numArray[2] });
                        break;

                    case EMotionCmd.Jump3CP:
                        str2 = string.Format("Jump3CP {0}(P{1}), {0}(P{2}), {0}(P{3})", new object[] { str3, numArray[0], numArray[1], numArray[2] });
                        break;

                    case EMotionCmd.Arc:
                        str2 = string.Format("Arc {0}(P{1}), {0}(P{2}) {3}", new object[] { str3, numArray[0], numArray[1], this.m_cmbParams[2].Text });
                        break;

                    case EMotionCmd.Arc3:
                        str2 = string.Format("Arc3 {0}(P{1}), {0}(P{2}) {3}", new object[] { str3, numArray[0], numArray[1], this.m_cmbParams[2].Text });
                        break;
                }
            }
            return str2;
        }

        private void ShowParam(int paramNum, [MarshalAs(UnmanagedType.U1)] bool paramVisible)
        {
            // Hides the slot and records type 0. Its label text and combo items stay as they were.
            this.ShowParam(paramNum, paramVisible, 0, null, null);
        }

        /// <summary>
        /// Sets slot paramNum (1-3): its type and visibility, the label caption, and what the slot
        /// offers: the defined points, the ROT (and ECP) choices, or a text box with defaultText.
        /// </summary>
        private void ShowParam(int paramNum, [MarshalAs(UnmanagedType.U1)] bool paramVisible, int paramType, string caption, string defaultText)
        {
            int index = paramNum - 1;
            // Copy out, change, and store back, because m_params holds boxed structs.
            SCmdParam param = (SCmdParam) this.m_params[index];
            param.paramVisible = paramVisible;
            param.paramType = paramType;
            this.m_params[index] = param;
            this.m_lblParams[index].Visible = paramVisible;
            // A text slot shows only its text box. Every other kind shows only its combo.
            this.m_txtParams[index].Visible = paramVisible && (paramType == PARAM_TYPE_TEXT);
            this.m_cmbParams[index].Visible = paramVisible && (paramType != PARAM_TYPE_TEXT);
            // Hidden slots keep their old caption and contents, so only the visibility check in
            // UpdateBtnExecute keeps them out of the rules.
            if (!paramVisible)
            {
                return;
            }
            this.m_lblParams[index].Text = caption;
            if (paramType == PARAM_TYPE_TEXT)
            {
                this.m_txtParams[index].Text = defaultText;
            }
            else if (paramType == PARAM_TYPE_POINT)
            {
                this.LoadCmbPoints(this.m_cmbParams[index]);
            }
            else
            {
                // The leading empty item stands for "no modifier". It yields an empty combo Text,
                // so no suffix is added to the command.
                this.m_cmbParams[index].Items.Clear();
                this.m_cmbParams[index].Items.Add("");
                this.m_cmbParams[index].Items.Add("ROT");
                // ECP is offered only for ROTECP slots, and only when the controller reports the
                // ECP option.
                if ((paramType == PARAM_TYPE_ROTECP) && this.AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
                {
                    this.m_cmbParams[index].Items.Add("ECP");
                }
            }
        }

        /// <summary>
        /// Lists only the defined points among indexes 0 to MAX_POINTS-1. Each item shows
        /// "P&lt;n&gt;" plus " - name" when the point has a name. itemIndex counts the items
        /// actually added. Example: with points 0, 3 and 7 defined and PointNumber 7, P7 is the
        /// third item, so m_pointNumberIndex becomes 2.
        /// </summary>
        private void LoadCmbPoints(ecComboBox cmbPoints)
        {
            int index;
            int itemIndex;
            string str2;
            CRobotPoint point;
            SListItem item;
            str2 = null;
            cmbPoints.Items.Clear();
            itemIndex = -1;
            for (index = 0; index < ecPointEditor.MAX_POINTS; index += 1)
            {
                point = this.PointEditor[index];
                if (point.Defined)
                {
                    str2 = "P" + Conversions.ToString(index);
                    if (point.Name != "")
                    {
                        str2 = str2 + " - " + point.Name;
                    }
                    item = new SListItem(str2, index);
                    cmbPoints.Items.Add(item);
                    itemIndex += 1;
                    if ((this.PointNumber >= 0) && (index == this.PointNumber))
                    {
                        this.m_pointNumberIndex = itemIndex;
                    }
                }
            }
            // With no points listed, nothing can be preselected.
            if (cmbPoints.Items.Count == 0)
            {
                this.m_pointNumberIndex = -1;
            }
        }

        /// <summary>
        /// Enables Execute only if every visible slot passes. A text slot needs non-empty text, and
        /// a point slot needs a chosen item. A ROT or ROTECP slot needs a choice only in slot 1, so
        /// in slots 2 and 3, where Load places them, it never blocks. Hidden slots are skipped, and
        /// the loop stops at the first failing slot.
        /// </summary>
        private void UpdateBtnExecute()
        {
            bool flag;
            flag = true;
            for (int index = 0; index < 3; index += 1)
            {
                SCmdParam param = (SCmdParam) this.m_params[index];
                if (param.paramVisible)
                {
                    if (!((param.paramType == PARAM_TYPE_TEXT) && (this.m_txtParams[index].Text != ""))
                        && !((param.paramType == PARAM_TYPE_POINT) && (this.m_cmbParams[index].Text != ""))
                        && !((param.paramType == PARAM_TYPE_ROT) && ((index > 0) || (this.m_cmbParams[index].Text != "")))
                        && !((param.paramType == PARAM_TYPE_ROTECP) && ((index > 0) || (this.m_cmbParams[index].Text != ""))))
                    {
                        flag = false;
                        break;
                    }
                }
            }
            this.btnExecute.Enabled = flag;
        }

        private void frmExecMotionCmd_Load(object sender, EventArgs e)
        {
            string str;
            int num;
            string str3 = null;
            int num2;
            string str4 = null;
            string caption;
            string str7 = null;
            string str8 = null;
            str8 = null;
            str7 = null;
            str = null;
            // Enter triggers Execute, but only while it is enabled. Escape triggers Cancel.
            this.AcceptButton = this.btnExecute;
            this.CancelButton = this.btnCancel;
            // The captions are loaded first, because the slot labels below take their text from
            // CCaptions.
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(0xa40);
            str3 = CCaptions.GetCaption(0xa42);
            caption = CCaptions.GetCaption(0xa45);
            str8 = CCaptions.GetCaption(0xa44);
            str7 = CCaptions.GetCaption(0xa46);
            str = CCaptions.GetCaption(0xa47);
            // The arrays must exist before the switch, because each ShowParam call reads and
            // writes them.
            this.m_params = new ValueType[3];
            num2 = 0;
            while (num2 < 3)
            {
                SCmdParam param = new SCmdParam();
                this.m_params[num2] = param;
                num2 += 1;
            }
            this.m_lblParams = new ecLabel[3];
            this.m_lblParams[0] = this.lblParm1;
            this.m_lblParams[1] = this.lblParm2;
            this.m_lblParams[2] = this.lblParm3;
            this.m_cmbParams = new ecComboBox[3];
            this.m_cmbParams[0] = this.cmbParam1;
            this.m_cmbParams[1] = this.cmbParam2;
            this.m_cmbParams[2] = this.cmbParam3;
            this.m_txtParams = new landaRen[3];
            this.m_txtParams[0] = this.txtParm1;
            this.m_txtParams[1] = this.txtParm2;
            this.m_txtParams[2] = this.txtParm3;
            switch (this.CmdToExec)
            {
                case EMotionCmd.Go:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str3, null);
                    this.ShowParam(2, false);
                    this.ShowParam(3, false);
                    // This runs after ShowParam has loaded the point list, because that load is
                    // what computes m_pointNumberIndex. Setting SelectedIndex fires the
                    // SelectedIndexChanged handler, which updates Execute. A value of -1 leaves
                    // nothing selected.
                    this.m_cmbParams[0].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Go";
                    break;

                case EMotionCmd.TGo:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str3, null);
                    this.ShowParam(2, false);
                    this.ShowParam(3, false);
                    this.m_cmbParams[0].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "TGo";
                    break;

                case EMotionCmd.Move:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str3, null);
                    if (this.AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
                    {
                        this.ShowParam(2, true, PARAM_TYPE_ROTECP, "ROT ECP:", null);
                    }
                    else
                    {
                        this.ShowParam(2, true, PARAM_TYPE_ROTECP, "ROT:", null);
                    }
                    this.ShowParam(3, false);
                    this.m_cmbParams[0].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Move";
                    break;

                case EMotionCmd.Jump:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str3, null);
                    // Setting the default text "0" fires TextChanged, so text slots count as
                    // filled from the start.
                    this.ShowParam(2, true, PARAM_TYPE_TEXT, "+Z:", "0");
                    this.ShowParam(3, true, PARAM_TYPE_TEXT, "LimZ:", "0");
                    this.m_cmbParams[0].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Jump";
                    break;

                case EMotionCmd.JumpZ0:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str3, null);
                    this.ShowParam(2, true, PARAM_TYPE_TEXT, "LimZ:", "0");
                    this.ShowParam(3, false);
                    this.m_cmbParams[0].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Jump :Z(0)";
                    break;

                case EMotionCmd.Jump3:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str8, null);
                    this.ShowParam(2, true, PARAM_TYPE_POINT, caption, null);
                    this.ShowParam(3, true, PARAM_TYPE_POINT, str3, null);
                    // In Jump3 and Jump3CP the preselected point goes into slot 3. All three point
                    // slots load the same list, so the index applies to any of them.
                    this.m_cmbParams[2].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Jump3";
                    break;

                case EMotionCmd.Jump3CP:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str8, null);
                    this.ShowParam(2, true, PARAM_TYPE_POINT, caption, null);
                    this.ShowParam(3, true, PARAM_TYPE_POINT, str3, null);
                    this.m_cmbParams[2].SelectedIndex = this.m_pointNumberIndex;
                    str4 = "Jump3CP";
                    break;

                case EMotionCmd.Arc:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str7, null);
                    this.ShowParam(2, true, PARAM_TYPE_POINT, str, null);
                    this.ShowParam(3, true, PARAM_TYPE_ROT, "ROT:", null);
                    // Arc preselects no point, so Execute stays disabled until both points are
                    // chosen.
                    str4 = "Arc";
                    break;

                case EMotionCmd.Arc3:
                    this.ShowParam(1, true, PARAM_TYPE_POINT, str7, null);
                    this.ShowParam(2, true, PARAM_TYPE_POINT, str, null);
                    if (this.AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
                    {
                        this.ShowParam(3, true, PARAM_TYPE_ROTECP, "ROT ECP:", null);
                    }
                    else
                    {
                        this.ShowParam(3, true, PARAM_TYPE_ROTECP, "ROT:", null);
                    }
                    str4 = "Arc3";
                    break;
            }
            this.lblCmd.Text = str4;
            // Controls are laid out left to right from the command label with 8-pixel gaps. Each
            // slot's label, evmetec and combo share one left edge.
            this.m_txtParams[0].Left = this.lblCmd.Left + this.lblCmd.Width + 8;
            this.m_lblParams[0].Left = this.m_txtParams[0].Left;
            this.m_cmbParams[0].Left = this.m_txtParams[0].Left;
            // Slot 2 follows slot 1's combo because slot 1 is always a point slot in the setups
            // above.
            this.m_txtParams[1].Left = (this.m_cmbParams[0].Left + this.m_cmbParams[0].Width) + 8;
            this.m_cmbParams[1].Left = this.m_txtParams[1].Left;
            this.m_lblParams[1].Left = this.m_txtParams[1].Left;
            // Slot 3 starts after whichever control slot 2 shows, combo or evmetec.
            if (this.m_cmbParams[1].Visible)
            {
                this.m_txtParams[2].Left = (this.m_cmbParams[1].Left + this.m_cmbParams[1].Width) + 8;
            }
            else
            {
                this.m_txtParams[2].Left = (this.m_txtParams[1].Left + this.m_txtParams[1].Width) + 8;
            }
            this.m_cmbParams[2].Left = this.m_txtParams[2].Left;
            this.m_lblParams[2].Left = this.m_txtParams[2].Left;
            // Takes the right edge of the rightmost visible control. Example for Go: only slot 1's
            // combo shows, so the chain ends at lblParams[1].Left, which is the combo's right edge
            // plus 8. The group box then gets 10 more pixels and the form 32 more.
            if (this.m_cmbParams[2].Visible)
            {
                num = this.m_cmbParams[2].Left + this.m_cmbParams[2].Width;
            }
            else if (this.m_txtParams[2].Visible)
            {
                num = this.m_txtParams[2].Left + this.m_txtParams[2].Width;
            }
            else if (this.m_cmbParams[1].Visible)
            {
                num = this.m_cmbParams[1].Left + this.m_cmbParams[1].Width;
            }
            else if (this.m_txtParams[1].Visible)
            {
                num = this.m_txtParams[1].Left + this.m_txtParams[1].Width;
            }
            else if (!this.m_lblParams[1].Visible)
            {
                num = this.m_lblParams[1].Left;
            }
            else if (!this.m_lblParams[2].Visible)
            {
                num = this.m_lblParams[2].Left;
            }
            else
            {
                num = this.gboxExecMotion.Width - 10;
            }
            this.gboxExecMotion.Width = num + 10;
            this.Width = num + 0x20;
            // Centres the two buttons on the form with a 12-pixel gap between them.
            this.btnExecute.Left = (this.Width / 2) - this.btnExecute.Width - 6;
            this.btnCancel.Left = (this.Width / 2) + 6;
            // The LJM choice is offered only when the controller reports RC546 support. The box is
            // restored from the last Execute.
            this.chkUseLJM.Visible = this.AppMain.Controller.SupportedVersions.RC546;
            this.chkUseLJM.Checked = m_prevUseLJM;
            // Scaling happens after the pixel layout so it applies to the final sizes. The start
            // position is set to Manual so that CenterOnMainForm's placement is kept.
            beldaNor.Utils.MyPerformScaling(this);
            this.StartPosition = FormStartPosition.Manual;
            this.AppMain.CenterOnMainForm(this);
        }

        /// <summary>
        /// UserMotionCommand is always the plain form. On RC546 controllers, the code asks for the
        /// current AutoLJM setting and wraps points only when the checkbox differs from it. Box off
        /// with AutoLJM on gives _NOLJM wrapping, box on with AutoLJM off gives LJM wrapping, and
        /// agreement gives plain text.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            int num;
            string str = null;
            bool flag;
            bool flag2;
            num = 0;
            flag2 = false;
            flag = false;
            this.UserMotionCommand = this.GetMotionCmd(false);
            if (this.AppMain.Controller.SupportedVersions.RC546)
            {
                num = this.AppMain.Controller.ExecSPELCmd("Print AutoLJM", ref str, false, false, 0xbb8);
                // If the query fails, AutoLJM counts as off, so a checked box then leads to LJM
                // wrapping.
                if (num == 0)
                {
                    flag2 = str.Trim() != "0";
                }
                if (!this.chkUseLJM.Checked && flag2)
                {
                    flag = true;
                }
                else if (this.chkUseLJM.Checked && !flag2)
                {
                    flag = true;
                }
            }
            this.MotionCommand = this.GetMotionCmd(flag);
            // Saved only here, so the next dialog starts from the state that was last executed.
            m_prevUseLJM = this.chkUseLJM.Checked;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Empty, so MotionCommand and m_prevUseLJM stay unchanged. The dialog result on Cancel is
        /// left to the form, where Load registers this button as CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void cmbParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateBtnExecute();
        }

        private void txtParm_TextChanged(object sender, EventArgs e)
        {
            this.UpdateBtnExecute();
        }

        private void txtParm_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str = null;
            // Backspace passes so that editing still works. Apart from that, only digits, '.' and
            // '-' get through, and any other key is replaced by '\0' so it is not inserted.
            if (e.KeyChar != '\b')
            {
                str = e.KeyChar.ToString();
                if (!(char.IsDigit(e.KeyChar) || ((str == ".") || (str == "-"))))
                {
                    e.KeyChar = '\0';
                }
            }
        }

        [DebuggerNonUserCode]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // components throws.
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

        /// <summary>
        /// The values are numbered 0 to 8. GetMotionCmd and Load use them in matching switch cases.
        /// </summary>
        public enum EMotionCmd
        {
            Arc3 = 8,
            Arc = 7,
            Jump3CP = 6,
            Jump3 = 5,
            JumpZ0 = 4,
            Jump = 3,
            TGo = 1,
            Go = 0,
            Move = 2
        }

        /// <summary>
        /// The default value is hidden with type 0, which is the state Load gives each slot before
        /// ShowParam runs.
        /// </summary>
        public struct SCmdParam
        {
            public bool paramVisible;
            public int paramType;
        }
    }
}
