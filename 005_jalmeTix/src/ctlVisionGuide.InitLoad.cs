/*
 * Handles the editing side of the vision guide control: deleting a sequence step, enabling
 * commands, filling the sequence, object and calibration lists, building the property and result
 * grids, and setting up the robot jog and free-joint controls. Steps are numbered from 1, while
 * combo and grid rows start at 0, so several methods convert between the two. DeleteObject
 * renumbers every step's references to other steps before it deletes anything, then reloads the
 * lists through LoadObjectList, LoadStepGrid and EnableVisButtons. The list loaders share
 * m_preserveListSelections, which keeps the current combo position instead of the one requested.
 * The robot-tab setup only touches controls after RCIF.ConnectToController succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace jalmeTix
{
    public partial class ctlVisionGuide : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Deletes the step selected in cmbObj from the current sequence. Other steps refer to
        /// steps by number, so each reference is fixed first. A reference to the deleted step is
        /// cleared to 0, often with a warning. A reference above it drops by one, because the
        /// deletion moves later steps down. For example, deleting step 3 of 5 turns a ModelStep of
        /// 4 into 3 and a ModelStep of 3 into 0. With askConfirmation false the deletion runs
        /// without asking.
        /// </summary>
        private void DeleteObject(bool askConfirmation)
        {
            // An empty list has nothing to delete; returning here also avoids SelectedIndex -1
            // turning into step 0.
            if (cmbObj.Items.Count == 0)
            {
                return;
            }
            // Combo position 0 holds step 1, so the step number is the index plus one.
            int num = cmbObj.SelectedIndex + 1;
            CVisionObject currentObject = this.Vision.CurrentSequence[num];
            EObjectTypes objectType;
            string str = null;
            string str3 = null;
            string str4 = null;
            // Answering No returns before any object or reference is changed. Caption 0x478 is
            // formatted with the object's type name and its name.
            if (askConfirmation
                && beldaNor.Utils.MsgBox(
                        string.Format(
                                beldaNor.CCaptions.GetCaption(0x478),
                                currentObject.GetObjectTypeName(),
                                currentObject.Name),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // When a frame is deleted, each step whose FrameStep points at it gets a warning and
            // its Frame set to "None". Only FrameStep values above the deleted step are
            // renumbered, in the loop below.
            if (currentObject.ObjectType == EObjectTypes.V_FRAME)
            {
                int num6 = 1;
                int objects = this.Vision.CurrentSequence.Objects.Count;
                for (int i = num6; i <= objects; i++)
                {
                    CVisionObject obj3 = this.Vision.CurrentSequence[i];
                    if (obj3.FrameStep == num)
                    {
                        beldaNor.Utils.MsgBox(
                                string.Format(beldaNor.CCaptions.GetCaption(0x479), obj3.Name, currentObject.Name),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        this.Vision.CurrentSequence[i].Frame = "None";
                    }
                }
            }
            // The mouse's active object is released and painting is suppressed while references
            // are rewritten; NoPaint is set back to false only after the lists are reloaded.
            this.Vision.Mouse.DeactivateObject();
            this.Vision.NoPaint = true;
            int num7 = 1;
            int num8 = this.Vision.CurrentSequence.Objects.Count;
            int num2 = 0;
            int num3 = 0;
            // The loop visits every step, including the one being deleted, before the sequence
            // itself removes it.
            for (int j = num7; j <= num8; j++)
            {
                CVisionObject obj4;
                obj4 = this.Vision.CurrentSequence[j];
                objectType = obj4.ObjectType;
                // FrameStep is adjusted for these eight types only; a frame step itself has no
                // FrameStep handling here.
                switch (objectType)
                {
                    case EObjectTypes.V_CORR:
                    case EObjectTypes.V_BLOB:
                    case EObjectTypes.V_EDGE:
                    case EObjectTypes.V_POLAR:
                    case EObjectTypes.V_LINE:
                    case EObjectTypes.V_POINT:
                    case EObjectTypes.V_IMAGEOP:
                    case EObjectTypes.V_GEO:
                        if (obj4.FrameStep > num)
                        {
                            obj4.FrameStep--;
                        }
                        break;
                }
                // Only correlation, polar and geometric steps use a model step. A model reference
                // to the deleted step is cleared without a message.
                if (objectType == EObjectTypes.V_CORR || objectType == EObjectTypes.V_POLAR
                    || objectType == EObjectTypes.V_GEO)
                {
                    if (obj4.ModelStep == num)
                    {
                        obj4.ModelStep = 0;
                    }
                    else if (obj4.ModelStep > num)
                    {
                        obj4.ModelStep = obj4.ModelStep - 1;
                    }
                }
                // Center-point references (correlation, blob, polar, geometric) follow the same
                // rule but warn with caption 0x47a when cleared.
                switch (objectType)
                {
                    case EObjectTypes.V_CORR:
                    case EObjectTypes.V_BLOB:
                    case EObjectTypes.V_POLAR:
                    case EObjectTypes.V_GEO:
                        if (obj4.CenterPointStep == num)
                        {
                            beldaNor.Utils.MsgBox(
                                    string.Format(beldaNor.CCaptions.GetCaption(0x47a), obj4.Name, currentObject.Name),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                            obj4.CenterPointStep = 0;
                        }
                        else if (obj4.CenterPointStep > num)
                        {
                            obj4.CenterPointStep = obj4.CenterPointStep - 1;
                        }
                        break;

                    // Edge, line and frame steps each hold two point references: start and end for
                    // edges and lines, origin and Y-axis point for frames. They are copied into
                    // num2 and num3 so one block can check both.
                    case EObjectTypes.V_EDGE:
                    case EObjectTypes.V_LINE:
                    case EObjectTypes.V_FRAME:
                        // str names the step type and str3/str4 name the two reference properties;
                        // all four are only used to format the warning text.
                        switch (objectType)
                        {
                            case EObjectTypes.V_EDGE:
                                str = "EDGE";
                                str3 = "StartPointObject";
                                str4 = "EndPointObject";
                                num2 = obj4.StartStep;
                                num3 = obj4.EndStep;
                                break;

                            case EObjectTypes.V_LINE:
                                str = "LINE";
                                str3 = "StartPointObject";
                                str4 = "EndPointObject";
                                num2 = obj4.StartStep;
                                num3 = obj4.EndStep;
                                break;

                            case EObjectTypes.V_FRAME:
                                str = "FRAME";
                                str3 = "OriginPoint";
                                str4 = "YAxisPoint";
                                num2 = ((CVFrame)obj4).OriginStep;
                                num3 = ((CVFrame)obj4).YAxisStep;
                                break;
                        }
                        // The first reference pointed at the deleted step. After the 0x47b
                        // warning, an edge or line falls back to a plain Point start type, and a
                        // frame's origin step is cleared with OriginPntObjResult set to 1.
                        if (num2 == num)
                        {
                            beldaNor.Utils.MsgBox(
                                    string.Format(
                                            beldaNor.CCaptions.GetCaption(0x47b),
                                            new object[]
                                            {
                                        str,
                                        obj4.Name,
                                        currentObject.Name,
                                        str3
                                            }),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                            switch (objectType)
                            {
                                case EObjectTypes.V_EDGE:
                                case EObjectTypes.V_LINE:
                                    obj4.StartStep = 0;
                                    obj4.StartPointType = CVisionObject.ELinePointType.Point;
                                    break;

                                case EObjectTypes.V_FRAME:
                                    ((CVFrame)obj4).OriginStep = 0;
                                    ((CVFrame)obj4).OriginPntObjResult = 1;
                                    break;
                            }
                        }
                        else if (num2 > num)
                        {
                            // The first reference is above the deleted step and moves down by one,
                            // on the object's own property rather than the num2 copy.
                            switch (objectType)
                            {
                                case EObjectTypes.V_EDGE:
                                case EObjectTypes.V_LINE:
                                    obj4.StartStep = obj4.StartStep - 1;
                                    break;

                                case EObjectTypes.V_FRAME:
                                    {
                                        CVFrame frame = (CVFrame)obj4;
                                        frame.OriginStep--;
                                        break;
                                    }
                            }
                        }
                        // Same handling for the second reference: end point for edges and lines,
                        // Y-axis point for frames.
                        if (num3 == num)
                        {
                            beldaNor.Utils.MsgBox(
                                    string.Format(
                                            beldaNor.CCaptions.GetCaption(0x47b),
                                            new object[]
                                            {
                                        str,
                                        obj4.Name,
                                        currentObject.Name,
                                        str4
                                            }),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                            switch (objectType)
                            {
                                case EObjectTypes.V_EDGE:
                                case EObjectTypes.V_LINE:
                                    obj4.EndStep = 0;
                                    obj4.EndPointType = CVisionObject.ELinePointType.Point;
                                    break;

                                case EObjectTypes.V_FRAME:
                                    ((CVFrame)obj4).YAxisStep = 0;
                                    ((CVFrame)obj4).OriginPntObjResult = 1;
                                    break;
                            }
                        }
                        else if (num3 > num)
                        {
                            // The second reference moves down by one, as the first one does above.
                            switch (objectType)
                            {
                                case EObjectTypes.V_EDGE:
                                case EObjectTypes.V_LINE:
                                    obj4.EndStep = obj4.EndStep - 1;
                                    break;

                                case EObjectTypes.V_FRAME:
                                    {
                                        CVFrame local5 = (CVFrame)obj4;
                                        local5.YAxisStep = local5.YAxisStep - 1;
                                        break;
                                    }
                            }
                        }
                        break;

                    case EObjectTypes.V_POINT:
                        {
                            CVPoint point = (CVPoint)obj4;
                            if (point.LineStep1 == num)
                            {
                                beldaNor.Utils.MsgBox(
                                        string.Format(beldaNor.CCaptions.GetCaption(0x47c), obj4.Name, currentObject.Name,
                                                "LineObject1"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                                point.LineStep1 = 0;
                                if (point.LineStep2 > num)
                                {
                                    point.LineStep2 = point.LineStep2 - 1;
                                }
                                point.PointType = CVPoint.EPointType.Screen;
                            }
                            else if (point.LineStep2 == num)
                            {
                                beldaNor.Utils.MsgBox(
                                        string.Format(beldaNor.CCaptions.GetCaption(0x47c), obj4.Name, currentObject.Name,
                                                "LineObject2"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                                point.LineStep2 = 0;
                                point.PointType = CVPoint.EPointType.Screen;
                            }
                            else
                            {
                                if (point.LineStep1 > num)
                                {
                                    point.LineStep1 = point.LineStep1 - 1;
                                }
                                if (point.LineStep2 > num)
                                {
                                    point.LineStep2 = point.LineStep2 - 1;
                                }
                            }
                            break;
                        }
                    case EObjectTypes.V_IMAGEOP:
                        {
                            CImageOp op2 = (CImageOp)obj4;
                            // An image op's angle source is cleared if it was the deleted step.
                            // Higher angle steps move down by one.
                            if (op2.AngleStep == num)
                            {
                                op2.AngleStep = 0;
                            }
                            else if (op2.AngleStep > num)
                            {
                                op2.AngleStep = op2.AngleStep - 1;
                            }
                            break;
                        }
                }
            }
            // The deletion runs only after all references already hold their post-deletion
            // numbers.
            this.Vision.CurrentSequence.DeleteObject(num);
            // The new selection keeps the same combo position, which now holds the step that
            // followed. When the last step is deleted, num exceeds the new count and the new last
            // step is chosen. For example, deleting step 5 of 5 leaves Count 4 and selects index 3
            // (step 4), while deleting step 2 of 5 selects index 1 (the former step 3).
            int selectedIndex = 0;
            if (num > this.Vision.CurrentSequence.Objects.Count)
            {
                selectedIndex = this.Vision.CurrentSequence.Objects.Count - 1;
            }
            else
            {
                selectedIndex = num - 1;
            }
            // The lists and buttons are rebuilt before painting resumes, so the view never shows
            // the old step numbering.
            this.LoadObjectList(selectedIndex);
            this.LoadStepGrid();
            this.EnableVisButtons(true);
            this.UpdateHistoButton();
            this.UpdateStatsButton();
            this.Vision.NoPaint = false;
            // Paste availability is re-announced from m_copyObject, so a copied object stays
            // pasteable after the deletion.
            this.raise_ClipboardChanged(
                    this,
                    new beldaNor.ClipboardChangedEventArgs(false, this.m_copyObject != null));
            // The sequence snapshot is taken after the deletion. NewVideoReady is set last.
            this.Vision.CurrentSequence.Snapshot();
            this.Vision.NewVideoReady = true;
        }

        /// <summary>
        /// Looks up a toolbar tool by key and sets its shared Enabled property; the key must exist
        /// in tbarMgrVision.Tools.
        /// </summary>
        private void EnableUserCmd(string cmd, bool enable)
        {
            this.tbarMgrVision.Tools[cmd].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// In run mode every command is forced off, whatever the caller passes. Run, cycle count
        /// and Step also require the vision system to be online. Object-level commands additionally
        /// need a current sequence with at least one object. When those are enabled,
        /// UpdateShowObjectBtns decides the statistics, histogram and graphics buttons; otherwise
        /// they are switched off here.
        /// </summary>
        private void EnableVisButtons(bool enable)
        {
            if (this.m_runMode)
            {
                enable = false;
            }
            this.EnableUserCmd("DeleteSequence", enable);
            this.EnableUserCmd("NewBlob", enable);
            this.EnableUserCmd("NewCorrelation", enable);
            this.EnableUserCmd("NewGeometric", enable);
            this.EnableUserCmd("NewEdge", enable);
            this.EnableUserCmd("NewImageOp", enable);
            this.EnableUserCmd("NewPolar", enable);
            this.EnableUserCmd("NewPoint", enable);
            this.EnableUserCmd("NewLine", enable);
            this.EnableUserCmd("NewFrame", enable);
            this.EnableUserCmd("Freeze", enable);
            this.btnRunSequence.Enabled = enable && !this.Vision.OffLineMode;
            this.txtCycles.Enabled = enable && !this.Vision.OffLineMode;
            this.lblCycles.Enabled = enable && !this.Vision.OffLineMode;
            // From here on, enable means "there is an object to act on", not just "editing is
            // allowed".
            if (enable)
            {
                CVision vision = this.Vision;
                if (vision.CurrentSequence != null)
                {
                    enable = vision.CurrentSequence.Objects.Count > 0;
                }
                else
                {
                    enable = false;
                }
            }
            this.EnableUserCmd("DeleteObject", enable);
            this.btnStep.Enabled = enable && !this.Vision.OffLineMode;
            if (enable)
            {
                this.UpdateShowObjectBtns();
            }
            else
            {
                this.EnableUserCmd("Statistics", false);
                this.EnableUserCmd("Histogram", false);
                this.EnableUserCmd("ForceGraphicsOn", false);
                this.EnableUserCmd("ForceLabelsOff", false);
                this.btnTeach.Enabled = false;
                this.btnRunObject.Enabled = false;
            }
        }

        /// <summary>
        /// Combo items are SListItem values whose Value is the calibration's 1-based index, as
        /// added by LoadCalList. With no selection the method returns null.
        /// </summary>
        private jalmeTix.CCalib GetSelectedCalib()
        {
            if (this.cmbCal.SelectedIndex < 0)
            {
                return null;
            }
            beldaNor.SListItem selectedItem = (beldaNor.SListItem)this.cmbCal.SelectedItem;
            return this.Vision.get_Calibs(selectedItem.Value);
        }

        /// <summary>
        /// Same pattern for sequences: the item's Value is the sequence index that LoadSequenceList
        /// stored.
        /// </summary>
        private CVisionSequence GetSelectedSequence()
        {
            if (this.cmbSeq.SelectedIndex < 0)
            {
                return null;
            }
            beldaNor.SListItem selectedItem = (beldaNor.SListItem)this.cmbSeq.SelectedItem;
            return this.Vision[selectedItem.Value];
        }

        /// <summary>
        /// Returns false, leaving every jog control untouched, if the controller cannot be
        /// connected. m_initializing is true while the combos and option buttons are set and is
        /// cleared only on the successful path.
        /// </summary>
        private bool InitJogTab()
        {
            if (!this.Vision.RCIF.ConnectToController())
            {
                return false;
            }
            this.m_initializing = true;
            this.Vision.RCIF.FillJogModeCombo(this.cmbJogMode);
            this.cmbSpeed.Items.Clear();
            this.cmbSpeed.Items.Add(beldaNor.CCaptions.GetCaption(0xab2));
            this.cmbSpeed.Items.Add(beldaNor.CCaptions.GetCaption(0xab3));
            // A JogSpeed of 1 selects the second entry (caption 0xab3); any other value selects
            // the first.
            if (this.Vision.RCIF.JogSpeed == 1)
            {
                this.cmbSpeed.SelectedIndex = 1;
            }
            else
            {
                this.cmbSpeed.SelectedIndex = 0;
            }
            // For a closed-chain-link robot, the fifth and sixth jog distances follow the RCIF[4]
            // and RCIF[5] flags and the V/W jog buttons are off. The listed serial and parallel
            // types disable all of these, and a 3-axis wrist-roll robot enables them all. Any
            // other robot type leaves these controls as they were.
            switch (this.Vision.RCIF.RobotType)
            {
                case beldaNor.ERobotType.EROBOT_RT_CLOSED_CHAIN_LINK:
                    this.lblJogDist5.Enabled = this.Vision.RCIF[4];
                    this.lblJogDist6.Enabled = this.Vision.RCIF[5];
                    this.txtJogDist5.Enabled = this.Vision.RCIF[4];
                    this.txtJogDist6.Enabled = this.Vision.RCIF[5];
                    this.btnJogVPlus.Enabled = false;
                    this.btnJogVMinus.Enabled = false;
                    this.btnJogWPlus.Enabled = false;
                    this.btnJogWMinus.Enabled = false;
                    break;

                case beldaNor.ERobotType.EROBOT_RT_SERIAL_4_AXIS_SCARA:
                case beldaNor.ERobotType.EROBOT_RT_SERIAL_5_AXIS:
                case beldaNor.ERobotType.EROBOT_RT_PARALLEL_2_AXIS:
                case beldaNor.ERobotType.EROBOT_RT_SERIAL_6_AXIS:
                    this.lblJogDist5.Enabled = false;
                    this.lblJogDist6.Enabled = false;
                    this.txtJogDist5.Enabled = false;
                    this.txtJogDist6.Enabled = false;
                    this.btnJogVPlus.Enabled = false;
                    this.btnJogVMinus.Enabled = false;
                    this.btnJogWPlus.Enabled = false;
                    this.btnJogWMinus.Enabled = false;
                    break;

                case beldaNor.ERobotType.EROBOT_RT_SERIAL_3_WRIST_ROLL:
                    this.lblJogDist5.Enabled = true;
                    this.lblJogDist6.Enabled = true;
                    this.txtJogDist5.Enabled = true;
                    this.txtJogDist6.Enabled = true;
                    this.btnJogVPlus.Enabled = true;
                    this.btnJogVMinus.Enabled = true;
                    this.btnJogWPlus.Enabled = true;
                    this.btnJogWMinus.Enabled = true;
                    break;
            }
            // Values 0 to 3 select Continuous, Long, Medium and Short; any other value leaves the
            // option buttons unchanged.
            switch (this.Vision.RCIF.JogDistSelection)
            {
                case 0:
                    this.optJogDistContinuous.Checked = true;
                    break;

                case 1:
                    this.optJogDistLong.Checked = true;
                    break;

                case 2:
                    this.optJogDistMedium.Checked = true;
                    break;

                case 3:
                    this.optJogDistShort.Checked = true;
                    break;
            }
            this.m_initializing = false;
            return true;
        }

        /// <summary>
        /// Rebuilds the property grid and the result grid for the given step. In each grid it keeps
        /// the highlighted row on the entry with the same name, where one exists after the rebuild.
        /// Redraw is switched off while the rows are added. The Run and Teach buttons are updated
        /// only when all tasks are stopped.
        /// </summary>
        private void InitObjProps(int stepNumber)
        {
            string propName = null;
            int num4;
            // The current row is read before GetGUIProps refills m_objProps, so the name comes
            // from the previous object's list.
            int row = this.dgObjProps.Row;
            if (row >= 0)
            {
                propName = this.m_objProps[row].PropName;
            }
            CVisionObject currentObject = this.Vision.CurrentSequence[stepNumber];
            currentObject.GetGUIProps(this.m_objProps, CVisionObject.EPropertyMode.GUI);
            this.dgObjProps.AllowRedraw = false;
            this.dgObjProps.RemoveAllProps();
            int num = -1;
            num4 = 0;
            int num2 = this.m_objProps.Count - 1;
            int num5 = num4;
            while (num5 <= num2)
            {
                // Each row gets its own edit style, character limit and allowed special characters
                // from the object's property description. The value is shown in dark blue,
                // converted to an OLE colour for the grid.
                this.dgObjProps.AddProperty(this.m_objProps[num5].PropName, this.m_objProps[num5].ValueText, (PropGridLibSh.pgValueStyle)this.m_objProps[num5].Style);
                this.dgObjProps.set_ValueEditStyle(num5, (PropGridLibSh.pgEditStyle)this.m_objProps[num5].EditStyle);
                this.dgObjProps.set_ValueMaxChars(num5, this.m_objProps[num5].MaxChars);
                this.dgObjProps.set_ValueSpecialChars(num5, this.m_objProps[num5].SpecialChars);
                Color darkBlue = Color.DarkBlue;
                this.dgObjProps.set_ValueForeColor(num5, (uint)ColorTranslator.ToOle(darkBlue));
                if ((propName != null) && (this.m_objProps[num5].PropName == propName))
                {
                    num = num5;
                }
                num5++;
            }
            if (num >= 0)
            {
                this.dgObjProps.Row = num;
            }
            this.dgObjProps.AllowRedraw = true;
            int num6;
            string resultName = null;
            // The result grid repeats the same remember-and-reselect pattern, matching on
            // ResultName.
            int num8 = this.dgObjResults.Row;
            if (num8 >= 0)
            {
                resultName = this.m_objResults[num8].ResultName;
            }
            currentObject.GetGUIResults(this.m_objResults);
            this.dgObjResults.AllowRedraw = false;
            this.dgObjResults.RemoveAllProps();
            num6 = -1;
            num4 = 0;
            int num9 = this.m_objResults.Count - 1;
            num5 = num4;
            while (num5 <= num9)
            {
                this.dgObjResults.AddProperty(this.m_objResults[num5].ResultName, this.m_objResults[num5].ValueText, (PropGridLibSh.pgValueStyle)this.m_objResults[num5].Style);
                Color color2 = Color.DarkBlue;
                this.dgObjResults.set_ValueForeColor(num5, (uint)ColorTranslator.ToOle(color2));
                if ((resultName != null) && (this.m_objResults[num5].ResultName == resultName))
                {
                    num6 = num5;
                }
                num5++;
            }
            if (num6 >= 0)
            {
                this.dgObjResults.Row = num6;
            }
            this.dgObjResults.AllowRedraw = true;
            // While a task is running, Run and Teach keep their current state. Otherwise they
            // follow the object's Runable and Teachable flags and are off in offline mode.
            if (this.Vision.AllTasksStopped)
            {
                this.btnRunObject.Enabled = currentObject.Runable && !this.Vision.OffLineMode;
                this.btnTeach.Enabled = currentObject.Teachable && !this.Vision.OffLineMode;
            }
        }

        /// <summary>
        /// A caption ID of 0 or less leaves that text unchanged, so a caller can set only the
        /// caption or only the tooltip.
        /// </summary>
        private void InitMenuItem(ToolBase tool, int menuCaptionID, int toolTipCaptionID)
        {
            if (menuCaptionID > 0)
            {
                tool.SharedProps.Caption = beldaNor.CCaptions.GetCaption(menuCaptionID);
            }
            if (toolTipCaptionID > 0)
            {
                tool.SharedProps.ToolTipText = beldaNor.CCaptions.GetCaption(toolTipCaptionID);
            }
        }

        /// <summary>
        /// For LangID 1, the font name and size come from captions 0xc4e and 0xc4f; int.Parse
        /// throws if the size caption is not an integer. Results grids and property grids get
        /// different column titles. Row height is scaled through ScaleY.
        /// </summary>
        private void InitPropGrid(AxPropGridLibSh.AxPropGrid propGrid, bool usedForResults)
        {
            if (this.Vision.LangID == 1)
            {
                string fontName = beldaNor.CCaptions.GetCaption(0xc4e);
                int fontSize = int.Parse(beldaNor.CCaptions.GetCaption(0xc4f));
                propGrid.TitleFontName = fontName;
                propGrid.TitleFontSize = fontSize;
                propGrid.FontName = fontName;
                propGrid.FontSize = fontSize;
            }
            if (usedForResults)
            {
                propGrid.NameTitle = beldaNor.CCaptions.GetCaption(0x58c);
                propGrid.ValueTitle = beldaNor.CCaptions.GetCaption(0x593);
            }
            else
            {
                propGrid.NameTitle = beldaNor.CCaptions.GetCaption(0x58a);
                propGrid.ValueTitle = beldaNor.CCaptions.GetCaption(0x58b);
            }
            propGrid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            propGrid.RowHeight = beldaNor.Utils.ScaleY(propGrid.RowHeight);
            propGrid.BorderStyle = 1;
            propGrid.AllowColumnSizing = true;
        }

        /// <summary>
        /// Fills the local, arm and tool combos, then rebuilds the free-joint check boxes. The old
        /// boxes are disposed first, and one box per joint returned by GetJoints(1) is created
        /// inside gboxFreeJoints. Each box is labelled "J" plus its axis number and wired to
        /// chkJointFree_CheckedChanged. The group is disabled for 3-axis wrist-roll robots.
        /// </summary>
        private void InitRobotControls()
        {
            this.Vision.RCIF.FillLocalCombo(this.cmbLocal);
            this.Vision.RCIF.FillArmCombo(this.cmbArm);
            this.Vision.RCIF.FillToolCombo(this.cmbTool);
            beldaNor.ERobotType robotType = this.Vision.RCIF.RobotType;
            if (this.m_chkFreeJoints != null)
            {
                int num3 = 0;
                int num4 = this.m_chkFreeJoints.Length - 1;
                for (int i = num3; i <= num4; i++)
                {
                    if (this.m_chkFreeJoints[i] != null)
                    {
                        this.m_chkFreeJoints[i].Dispose();
                    }
                }
                this.m_chkFreeJoints = null;
            }
            int[] jointList = this.Vision.RCIF.GetJoints(1);
            int length = jointList.Length;
            this.m_chkFreeJoints = new beldaNor.ecCheckBox[length];
            int num5 = 0;
            int num6 = length - 1;
            for (int j = num5; j <= num6; j++)
            {
                this.m_chkFreeJoints[j] = new beldaNor.ecCheckBox();
                this.m_chkFreeJoints[j].Name = "chkJointFree" + j.ToString();
                this.m_chkFreeJoints[j].Parent = this.gboxFreeJoints;
                this.m_chkFreeJoints[j].AutoSize = true;
                int axis = jointList[j];
                this.m_chkFreeJoints[j].Text = "J" + axis.ToString();
                this.m_chkFreeJoints[j].CheckedChanged += new System.EventHandler(this.chkJointFree_CheckedChanged);
            }
            if (this.Vision.RCIF.RobotType == beldaNor.ERobotType.EROBOT_RT_SERIAL_3_WRIST_ROLL)
            {
                this.gboxFreeJoints.Enabled = false;
            }
            else
            {
                this.gboxFreeJoints.Enabled = true;
            }
            // The starting height shrinks as the joint count grows: fewer than 5 joints start at
            // 40, 5 or 6 at 30, and 7 or more at 20.
            int y = 40;
            if (length < 5)
            {
                y = 40;
            }
            else if (length >= 7)
            {
                y = 20;
            }
            else
            {
                y = 30;
            }
            bool flag = false;
            int num8 = y;
            // The first column holds half the joints, rounded up, at x 30; the rest go at x 80,
            // restarting from the same top y, with rows 30 apart. For example, 5 joints give
            // round(2.5) = 3 and a start of 30: three boxes at (30,30), (30,60) and (30,90), then
            // two at (80,30) and (80,60).
            int firstColumnCount = (int)Math.Round(length * 0.5, MidpointRounding.AwayFromZero);
            for (int k = 0; k < length; k++)
            {
                int num7;
                if (k < firstColumnCount)
                {
                    num7 = 30;
                }
                else
                {
                    if (!flag)
                    {
                        flag = true;
                        num8 = y;
                    }
                    num7 = 80;
                }
                this.m_chkFreeJoints[k].Location = new Point(num7, num8);
                num8 += 30;
            }
        }

        /// <summary>
        /// Shows a wait cursor while connecting. m_robotTabInitialized is set before
        /// UpdateRobotStatus runs. On a failed connection, only the cursor is restored and false is
        /// returned.
        /// </summary>
        private bool InitRobotTab()
        {
            beldaNor.Utils.SetCursor(Cursors.WaitCursor);
            bool flag = this.Vision.RCIF.ConnectToController();
            if (flag)
            {
                this.Vision.RCIF.InitRobotStatus();
                this.UpdateRobotControls();
                this.m_robotTabInitialized = true;
                this.UpdateRobotStatus();
            }
            beldaNor.Utils.SetCursor(Cursors.Default);
            return flag;
        }

        /// <summary>
        /// Sets the three column headers from captions, makes the header font match the cells, and
        /// scales the first two column widths and the header height for the display. The third
        /// column's width is left as designed.
        /// </summary>
        private void InitStepsGrid()
        {
            this.dgSteps.Columns[0].HeaderText = beldaNor.CCaptions.GetCaption(0x58d);
            this.dgSteps.Columns[1].HeaderText = beldaNor.CCaptions.GetCaption(0x58e);
            this.dgSteps.Columns[2].HeaderText = beldaNor.CCaptions.GetCaption(0x58f);
            this.dgSteps.ColumnHeadersDefaultCellStyle.Font = this.dgSteps.DefaultCellStyle.Font;
            this.dgSteps.Columns[0].Width = beldaNor.Utils.ScaleX(this.dgSteps.Columns[0].Width);
            this.dgSteps.Columns[1].Width = beldaNor.Utils.ScaleX(this.dgSteps.Columns[1].Width);
            this.dgSteps.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgSteps.ColumnHeadersHeight = beldaNor.Utils.ScaleY(this.dgSteps.ColumnHeadersHeight);
        }

        /// <summary>
        /// The named tool must be a StateButtonTool; any other tool type makes the cast throw.
        /// </summary>
        private bool IsToolbarItemChecked(string name)
        {
            return ((StateButtonTool)this.tbarMgrVision.Tools[name]).Checked;
        }

        /// <summary>
        /// The previous position is kept only when m_preserveListSelections is set and the list had
        /// items; otherwise the first calibration is chosen. A kept position past the new end falls
        /// back to 0. Each item stores the calibration's 1-based index. With no calibrations,
        /// calibrating is disabled and both calibration grids are emptied. DeleteCal and Teach
        /// Points follow the calibration count either way.
        /// </summary>
        private void LoadCalList()
        {
            this.cmbCal.Tag = false;
            int num;
            if (this.m_preserveListSelections && (this.cmbCal.Items.Count > 0))
            {
                num = this.cmbCal.SelectedIndex;
            }
            else
            {
                num = 0;
            }
            this.cmbCal.Items.Clear();
            if (this.Vision.Calibs.Count > 0)
            {
                int num2 = 1;
                int count = this.Vision.Calibs.Count;
                for (int i = num2; i <= count; i++)
                {
                    this.cmbCal.Items.Add(new beldaNor.SListItem(this.Vision.get_Calibs(i).Name, i));
                }
                if (num >= this.cmbCal.Items.Count)
                {
                    num = 0;
                }
                this.cmbCal.SelectedIndex = num;
            }
            else
            {
                this.btnCalibrate.Enabled = false;
                this.dgCalProps.RemoveAllProps();
                this.dgCalResults.RemoveAllProps();
            }
            this.tbarMgrVision.Tools["DeleteCal"].SharedProps.Enabled = this.Vision.Calibs.Count > 0;
            this.btnTeachPoints.Enabled = this.Vision.Calibs.Count > 0;
        }

        /// <summary>
        /// The preserved combo position overrides the argument. An out-of-range argument is reset
        /// to 0 against the old item count, then checked again against the new count. The mouse's
        /// active object and the sequence's current object are cleared before refilling, so neither
        /// points at a step from the old list. Change Order needs at least two objects.
        /// </summary>
        private void LoadObjectList(int selectedIndex)
        {
            this.cmbObj.Tag = false;
            if (this.m_preserveListSelections && (this.cmbObj.Items.Count > 0))
            {
                selectedIndex = this.cmbObj.SelectedIndex;
            }
            else if ((selectedIndex < 0) || (selectedIndex >= this.cmbObj.Items.Count))
            {
                selectedIndex = 0;
            }
            this.cmbObj.Items.Clear();
            this.Vision.Mouse.ActiveObject = 0;
            this.Vision.Mouse.HideSizeHandles();
            this.Vision.CurrentSequence.CurrentObject = null;
            if (this.Vision.CurrentSequence.Objects.Count > 0)
            {
                int num2 = 1;
                int count = this.Vision.CurrentSequence.Objects.Count;
                for (int i = num2; i <= count; i++)
                {
                    this.cmbObj.Items.Add(this.MakeObjectListItem(i));
                }
                if (selectedIndex >= this.cmbObj.Items.Count)
                {
                    selectedIndex = 0;
                }
                // Setting SelectedIndex raises the combo's SelectedIndexChanged event.
                this.cmbObj.SelectedIndex = selectedIndex;
            }
            else
            {
                this.dgObjProps.RemoveAllProps();
                this.dgObjResults.RemoveAllProps();
            }
            this.btnChangeOrder.Enabled = this.Vision.CurrentSequence.Objects.Count > 1;
        }

        /// <summary>
        /// Always selects the first sequence and enables the commands. With no sequences, it
        /// disables the commands, empties every grid and the object list, and clears the step grid.
        /// </summary>
        private void LoadSequenceList()
        {
            this.cmbSeq.Tag = false;
            this.cmbSeq.Items.Clear();
            if (this.Vision.Sequences.Count > 0)
            {
                int num2 = 1;
                int count = this.Vision.Sequences.Count;
                for (int i = num2; i <= count; i++)
                {
                    this.cmbSeq.Items.Add(new beldaNor.SListItem(this.Vision[i].Name, i));
                }
                this.cmbSeq.SelectedIndex = 0;
                this.EnableVisButtons(true);
            }
            else
            {
                this.EnableVisButtons(false);
                this.dgSeqProps.RemoveAllProps();
                this.dgSeqResults.RemoveAllProps();
                this.dgObjProps.RemoveAllProps();
                this.dgObjResults.RemoveAllProps();
                this.cmbObj.Items.Clear();
                this.LoadStepGrid();
                this.btnChangeOrder.Enabled = false;
            }
        }

        /// <summary>
        /// Shows one row per step of the current sequence: step number, name and type name. The
        /// grid stays empty when there is no current sequence.
        /// </summary>
        private void LoadStepGrid()
        {
            this.dgSteps.Rows.Clear();
            CVision vision = this.Vision;
            if (vision.CurrentSequence != null)
            {
                object[] values = new object[3];
                int num2 = 1;
                int count = vision.CurrentSequence.Objects.Count;
                for (int i = num2; i <= count; i++)
                {
                    values[0] = i;
                    values[1] = this.Vision.CurrentSequence[i].Name;
                    values[2] = this.Vision.CurrentSequence[i].GetObjectTypeName();
                    this.dgSteps.Rows.Add(values);
                }
            }
        }

        /// <summary>
        /// Builds the object combo text "n:&lt;pad&gt;name (type)". Single-digit steps get two
        /// spaces and higher numbers one, so names line up for steps up to 99: step 3 gives "3:
        /// name (type)" and step 12 gives "12: name (type)".
        /// </summary>
        private string MakeObjectListItem(int stepNumber)
        {
            CVisionObject obj2 = this.Vision.CurrentSequence[stepNumber];
            string[] args = new string[4];
            args[0] = stepNumber.ToString();
            if (stepNumber < 10)
            {
                args[1] = "  ";
            }
            else
            {
                args[1] = " ";
            }
            args[2] = obj2.Name;
            args[3] = obj2.GetObjectTypeName();
            return string.Format("{0}:{1}{2} ({3})", args);
        }

        /// <summary>
        /// Results for sequences other than the one selected in cmbSeq are ignored.
        /// </summary>
        private void NewResults(object sender, CVision.NewResultsEventArgs e)
        {
            CVisionSequence selectedSequence = this.GetSelectedSequence();
            if (((selectedSequence != null) && (selectedSequence.SequenceNumber == e.SequenceNumber)))
            {
                this.UpdateSeqResults();
                this.UpdateObjectResults();
            }
        }

        /// <summary>
        /// The property grid is always refreshed. While a model is not being shown, a teachable
        /// object's Run button requires online mode and a valid model.
        /// </summary>
        private void PropsChangedByMouse(object sender, CVGMouse.PropsChangedEventArgs e)
        {
            this.RefreshObjProps();
            if (!this.m_showingModel)
            {
                CVisionObject visionObject = e.VisionObject;
                if (visionObject.Teachable)
                {
                    this.btnRunObject.Enabled = !this.Vision.OffLineMode && visionObject.ModelOK;
                }
            }
        }
    }
}
