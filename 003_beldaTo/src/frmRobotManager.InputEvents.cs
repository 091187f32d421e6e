/*
 * Handles the input events of the robot manager form. Key press filters keep numeric text boxes
 * and grids to digits and signs, and grid edit handlers check and reformat cell text before it is
 * committed. Other handlers delete points in the controller and simulator, send jog, local, tool,
 * arm and ECP choices to the controller, and save the window's size and position into the project.
 * Several handlers share form state: m_loading stops edits made during loading from marking data
 * dirty, and the current text box, joint and read prompt set on entry to a limit box are kept for
 * the read buttons. btnClear is shared by the arm, box and plane grids and follows the defined
 * flag of the active row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using beldaNor;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
        /// <summary>
        /// The first edit of an undefined arm row marks the row defined and fills its empty Parm1
        /// to Parm5 cells with "0.000", so a new row holds no nulls. The grid's active row index is
        /// used as the index into m_armDataTable, so grid row order must match table row order.
        /// </summary>
        private void dgArms_CellChange(System.Object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            System.Data.DataRow dr = null;

            // Skips changes made while the form is filling the grid, so loading does not mark
            // settings dirty or define rows.
            if (m_loading) return;

            //Get the data row for the current row index
            int rownum = dgArms.ActiveRow.Index;
            dr = m_armDataTable.Rows[rownum];

            if (!(bool)dr["Defined"])
            {
                //Set all the data values to when defined values to 0
                if (Convert.IsDBNull(dr["Parm1"])) dr["Parm1"] = "0.000";
                // Only null cells are filled, so a value the user has just typed into one Parm
                // cell is kept.
                if (Convert.IsDBNull(dr["Parm2"])) dr["Parm2"] = "0.000";
                if (Convert.IsDBNull(dr["Parm3"])) dr["Parm3"] = "0.000";
                if (Convert.IsDBNull(dr["Parm4"])) dr["Parm4"] = "0.000";
                if (Convert.IsDBNull(dr["Parm5"])) dr["Parm5"] = "0.000";
                //Set defined in the collection and button depending upon the current value
                dr["Defined"] = true;
                // A row that is defined can now be cleared.
                btnClear.Enabled = true;
            }

            //Set opened settings dirty flag for user/setup settings
            DataChanged();
        }

        /// <summary>
        /// Keeps the Clear button in step with the newly active arm row: enabled only when its
        /// Defined column is true.
        /// </summary>
        private void dgArms_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            bool nIsDefined = true;

            //Get the data row for the current row index
            int rownum = dgArms.ActiveRow.Index;
            // Defined is cast straight to bool, so the column must never hold DBNull here.
            System.Data.DataRow dr = m_armDataTable.Rows[rownum];
            //Set defined in the collection and button depending upon the current value
            btnClear.Enabled = (bool)dr["Defined"] == nIsDefined ? true : false;
        }

       

		#region " Controls "

        /// <summary>
        /// Runs when a joint range limit box gets focus. It records which joint and text box the
        /// read button should fill and builds the button caption from the tag. For example, a tag
        /// "MAX_2" gives direction "MAX" and joint 2.
        /// </summary>
        private void txtRange_Enter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox tb = null;
            string tag;
            string dir;
            string prompt;

            tag = null;
            dir = null;
            prompt = null;

            // The sender is cast both to TextBox and to landaRen, so these handlers must only be
            // attached to landaRen boxes with a string Tag.
            tb = (System.Windows.Forms.TextBox)sender;
            tag = (string)tb.Tag;

            // The tag must be at least five characters with a digit at index 4, or int.Parse
            // throws. Its first three characters choose the direction.
            dir = tag.Substring(0, 3);
            m_currJoint = int.Parse(tag.Substring(4, 1));

            m_currTextBox = (landaRen)sender;

            // Any prefix other than "MIN" gets the second caption.
            if (dir == "MIN")
            {
                dir = CCaptions.GetCaption(550);
            }
            else
            {
                dir = CCaptions.GetCaption(551);
            }

            // The button caption joins "J" plus the joint number with the localized direction
            // text.
            prompt = string.Format(CCaptions.GetCaption(549), "J" + m_currJoint, dir);

			//Set the button text
			btnReadRangeLimit.Text = prompt;

			int x;
			int y;

			// Both placeholders in the stored prompt take the same joint number.
			y = m_currJoint;
			x = m_currJoint;

			//Store the prompt for later use by the Read Position button
            m_readPosPrompt = string.Format(CCaptions.GetCaption(555), "J" + x, dir, "J" + y);

            // The read button stays disabled until a limit box has been entered, because the joint
            // and text box it fills are set only here.
            btnReadRangeLimit.Enabled = true;
        }

        /// <summary>
        /// Same role as txtRange_Enter for the XYZ limit boxes. Here the character after the
        /// three-character direction is used as text, not parsed, so a tag "MAXZ" gives "MAX" and
        /// "Z".
        /// </summary>
        private void txtXYZLim_Enter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox tb = null;
            string tag;
            string dir;
            string joint;
            string prompt;

            tag = null;
            dir = null;
            joint = null;
            prompt = null;

            tb = (System.Windows.Forms.TextBox)sender;
            tag = (string)tb.Tag;
            dir = tag.Substring(0, 3);
            // The tag must have at least four characters, or Substring throws.
            joint = tag.Substring(3, 1);

            m_currTextBox = (landaRen)sender;

            if (dir == "MIN")
            {
                dir = CCaptions.GetCaption(550);
            }
            else
            {
                dir = CCaptions.GetCaption(551);
            }

            prompt = string.Format(CCaptions.GetCaption(549), joint, dir);

            //Set the button text
            btnReadXYZLimit.Text = prompt;
            // Enabled only after a limit box has set m_currTextBox.
            btnReadXYZLimit.Enabled = true;

            //Store the prompt for later use by the Read Position button
            m_readPosPrompt = string.Format(CCaptions.GetCaption(555), joint, dir, joint);
        }

        /// <summary>
        /// Lets through only digits, '.', and the control keys below. Any other key is replaced by
        /// '\0', which stops the text box from inserting it.
        /// </summary>
        private void txtWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            switch (e.KeyChar)
            {
                // ASCII 3, 22 and 24 are Ctrl+C, Ctrl+V and Ctrl+X, so copy, paste and cut keep
                // working along with backspace.
                case (char)3:
                case '\b':
                case (char)22:
                case (char)24:
                    return;
            }

            ch = e.KeyChar.ToString();
            // Digits are checked with Char.IsDigit, which also accepts non-ASCII Unicode digits.
            if (!(Char.IsDigit(e.KeyChar)) && ch != ".")
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Same filter as txtWeight_KeyPress: digits, '.', backspace and the copy, paste and cut
        /// keys.
        /// </summary>
        private void txtLoadInertia_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            switch (e.KeyChar)
            {
                case (char)3:
                case '\b':
                case (char)22:
                case (char)24:
                    return;
            }

            ch = e.KeyChar.ToString();
            if (!(Char.IsDigit(e.KeyChar)) && ch != ".")
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Opens the Local wizard as a modal dialog and reloads the form's settings when it closes,
        /// whatever result it returns.
        /// </summary>
        private void btnLocalWizard_Click(object sender, System.EventArgs e)
        {
            //Launch the Local wizard
            frmLocalWizard lw = null;
            // AppMain must be set before ShowDialog, because the wizard reads it while it
            // initializes.
            lw = new frmLocalWizard();

			//Set the MainApp variable before show dialog does the initialization
			lw.AppMain = AppMain;

            //Show dialog and grab the returned row
            lw.ShowDialog();

            //Refresh the screen if a new point file is defined
            RefreshSettings();
        }

        /// <summary>
        /// Same flow as the Local wizard, for the Tool wizard.
        /// </summary>
        private void btnToolWizard_Click(object sender, System.EventArgs e)
        {
            //Launch the Tool wizard
            frmToolWizard tw = null;
            tw = new frmToolWizard();

			//Set the MainApp variable before show dialog does the initialization
			tw.AppMain = AppMain;

            //Show dialog and grab the returned row
            tw.ShowDialog();

            //Refresh the screen if a new point file is defined
            RefreshSettings();
        }

        /// <summary>
        /// Sets the flag on every text change, including changes the code makes to the text, not
        /// only typing.
        /// </summary>
        private void txtJogDist_TextChanged(object sender, System.EventArgs e)
        {
            m_jogDistChanged = true;
        }

        /// <summary>
        /// Renames the Delete Point button for the active point and enables it only when deleting
        /// is allowed.
        /// </summary>
        private void dgPoints_RowActivated(object sender, System.EventArgs e)
        {
            int pnt = dgPoints.ActiveRowIndex;

            // The active row index is used as the point number, both in the caption and as the
            // grid index.
            btnDeletePoint.Text = string.Format(CCaptions.GetCaption(913), pnt);

            // In mode 1 the project's operator setting must also allow deleting points. In any
            // other mode a defined point is enough.
            if(Mode == 1)
            {
                if(dgPoints[pnt].Defined && AppMain.Project.OprRobotMgr.AllowDeletePoints){
                    btnDeletePoint.Enabled = true;
                }
                else{
                   btnDeletePoint.Enabled = false;
                }
            }
            else
            {
                btnDeletePoint.Enabled = dgPoints[pnt].Defined;
            }
        }

        /// <summary>
        /// Deletes the active point in the controller after the user confirms. Only when the
        /// controller reports success does it clear the point in the grid, update the buttons and
        /// tell the simulator.
        /// </summary>
        private void btnDeletePoint_Click(System.Object sender, System.EventArgs e)
        {
            beldaNor.CRobotPoint pt = null;
            int pnt;
            int res;

            pt = null;

            //Get the point number
            pnt = dgPoints.ActiveRowIndex;

            //Confirm deletion
            string prompt = string.Format(CCaptions.GetCaption(469), pnt);
            System.Windows.Forms.DialogResult msg = ecCore.AskYesNo(prompt);
            // Only an explicit No cancels the deletion.
            if (msg == System.Windows.Forms.DialogResult.No)
                return;

            //Delete the point in the controller
            int tempVar = pnt;
            // Sends "PDEL n" for the active point number, for example "PDEL 12" for row 12, with a
            // limit of 5000.
            res = AppMain.Controller.ExecSPELCmd("PDEL " + tempVar, true, true, 5000);
            // A nonzero result leaves the grid, the buttons and the simulator unchanged.
            if (res == 0)
            {
                //Clear the point
                pt = new beldaNor.CRobotPoint();
                // A blank point that keeps the same number replaces the old one, so the row stays
                // in place but is shown as undefined.
                pt.ClearData();
                pt.Number = pnt;
                dgPoints[pnt] = pt;

                //Set the changed flag
                dgPoints.Changed = true;

                //Toggle buttons
                bool continueTemp = dgPoints.PointsDefined;

                // Motion stays possible only while some point is still defined and the preferences
                // enable motion commands.
                if (continueTemp && AppMain.Preferences.RobotMgr.EnableMotionCommands)
                {
                    btnExecuteMotion.Enabled = true;
                }
                else{
                    btnExecuteMotion.Enabled = false;
                }

                btnDeletePoint.Enabled = false;
                // After the last defined point is deleted, Delete All is disabled too.
                btnDeleteAllPoints.Enabled = continueTemp;

                //Update in the simulator
                AppMain.Simulator.RCPointChanged(1, m_currPointFile.FileName, pt);
            }
        }

        /// <summary>
        /// Deletes every point in the current point file after confirmation. The simulator and grid
        /// are cleared before the controller command is sent, so they are cleared even if that
        /// command returns nonzero.
        /// </summary>
        private void btnDeleteAllPoints_Click(System.Object sender, System.EventArgs e)
        {
            int res;
            res = 0;

            //Confirm deletion
            string prmpt = string.Format(CCaptions.GetCaption(467), m_currPointFile.FileName);
            System.Windows.Forms.DialogResult msg = ecCore.AskYesNo(prmpt);
            if (msg == System.Windows.Forms.DialogResult.No)
                return;

            //Delete the simulator
            AppMain.Simulator.DeleteAllPoints(1, m_currPointFile.FileName);

            //Clear the display
            dgPoints.ClearAll();
            // Marks the grid changed, so the now empty point set counts as unsaved.
            dgPoints.Changed = true;
            btnExecuteMotion.Enabled = false;

            //Delete the controller
            res = AppMain.Controller.ExecSPELCmd("ClearPoints", true, true, 10000);
            // Only a successful ClearPoints disables the Delete All button. After any other result
            // it stays enabled.
            if (res == 0)
            {
                btnDeleteAllPoints.Enabled = false;
            }
        }

        /// <summary>
        /// Same filter as txtWeight_KeyPress, for the jog distance box.
        /// </summary>
        private void txtJogDist_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            switch (e.KeyChar)
            {
                case (char)3:
                case '\b':
                case (char)22:
                case (char)24:
                    return;
            }

            ch = e.KeyChar.ToString();
            if (!(Char.IsDigit(e.KeyChar)) && ch != ".")
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Reads the current joint pulses from the controller into the home set boxes.
        /// </summary>
        private void btnReadHomeSet_Click(System.Object sender, System.EventArgs e)
        {
            int[] pulses = null;
            int res;

            // Six slots are passed, one per joint, for GetCurrPulses to fill.
            pulses = new int[6];

            //Get the current pulses
            res = Robot.Controller.GetCurrPulses(pulses);
            // On a nonzero result every box keeps its old text.
            if (res == 0)
            {
                txtHomeSetJ1.Text = pulses[0].ToString();
                txtHomeSetJ2.Text = pulses[1].ToString();
                txtHomeSetJ3.Text = pulses[2].ToString();
                txtHomeSetJ4.Text = pulses[3].ToString();
                // J5 and J6 are written only for the PRT_iX4 type. For other types pulses[4] and
                // pulses[5] are read but not shown.
                if (Robot.Type == ERobotType.PRT_iX4)
                {
                    txtHomeSetJ5.Text = pulses[4].ToString();
                    txtHomeSetJ6.Text = pulses[5].ToString();
                }
            }
        }

        /// <summary>
        /// Range limits accept only digits, '-' and backspace. Unlike the other filters, this one
        /// also blocks '.' and the Ctrl+C, Ctrl+V and Ctrl+X characters.
        /// </summary>
        private void txtRange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            if (e.KeyChar == '\b')
                return;

            ch = e.KeyChar.ToString();
            // '-' is allowed anywhere in the text, since the filter checks one character at a
            // time.
            if (!(Char.IsDigit(e.KeyChar)) && ch != "-")
                e.KeyChar = '\0';
        }

        /// <summary>
        /// XYZ limits accept digits, '.', '-', backspace and the copy, paste and cut keys.
        /// </summary>
        private void txtXYZLim_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            string ch = null;

            switch (eventArgs.KeyChar)
            {
                case (char)3:
                case '\b':
                case (char)22:
                case (char)24:
                    return;
            }

            ch = eventArgs.KeyChar.ToString();
            if (!(Char.IsDigit(eventArgs.KeyChar)) && ch != "." && ch != "-")
                eventArgs.KeyChar = '\0';
        }

        /// <summary>
        /// The arch grid accepts digits, '.', '-' and backspace. Control keys other than backspace
        /// are suppressed.
        /// </summary>
        private void dgArch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

			if (e.KeyChar == '\b') //[Backspace]
			{
				return;
			}

            ch = e.KeyChar.ToString();
            if (!(Char.IsDigit(e.KeyChar)) && ch != "." && ch != "-")
                e.KeyChar = '\0';
        }

        /// <summary>
        /// The arms grid allows the same keys as the XYZ limit boxes. Each cell's text is checked
        /// again in dgArms_BeforeExitEditMode.
        /// </summary>
        private void dgArms_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            if (e.KeyChar == (char)3 || e.KeyChar == (char)22 || e.KeyChar == (char)24)
            {
                return;
            }

			if (e.KeyChar == '\b') //[Backspace]
			{
				return;
			}

			ch = e.KeyChar.ToString();
			if (!(Char.IsDigit(e.KeyChar)) && !(ch == "." || ch == "-"))
			{
				e.KeyChar = '\0';
			}
        }

        #endregion

        #region " Point Grids "

        /// <summary>
        /// Any change of selection in the point editor refreshes the enabled state of the GUI
        /// commands.
        /// </summary>
        private void dgPoints_SelectionChanged(System.Object sender, ecPointEditor.SelectionChangedEventArgs e)
        {
            UpdateGuiCmds();
        }

        /// <summary>
        /// Saves first, then refreshes the application's save buttons so they show the new saved
        /// state.
        /// </summary>
        private void btnSavePoints_Click(System.Object sender, System.EventArgs e)
        {
            Save();
            AppMain.UpdateSaveAllButtons();
        }

        private void btnRestorePoints_Click(System.Object sender, System.EventArgs e)
        {
            Restore();
        }

        /// <summary>
        /// Shows the chosen point's description as the tooltip of the teach point list.
        /// </summary>
        private void cmbTeachPoints_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //Set the tooltip
            beldaNor.CRobotPoint p;
            beldaNor.SListItem li = null;

            p = null;

            li = (beldaNor.SListItem)cmbTeachPoints.SelectedItem;
            // The list item's Value is the point number used to index dgPoints. A null
            // SelectedItem would fail here.
            p = dgPoints[li.Value];

            m_toolTip.SetToolTip(cmbTeachPoints, p.Description);
        }

#endregion

        #region " Form "

        /// <summary>
        /// Stores the window's position and size in the project. It is skipped when the form is
        /// maximized, minimized or not an MDI child, so only the normal window bounds are saved.
        /// </summary>
        private void frmRobotManager_Move(System.Object sender, System.EventArgs e)
        {
            //Set the child window dimensions and finish
            if (this.IsMdiChild && this.WindowState == FormWindowState.Normal)
            {
                AppMain.Project.RobotMgrWindow.Left = this.Left;
                AppMain.Project.RobotMgrWindow.Top = this.Top;
                AppMain.Project.RobotMgrWindow.Width = this.Width;
                AppMain.Project.RobotMgrWindow.Height = this.Height;
            }
        }

        /// <summary>
        /// On the first resize in normal state, the stored size m_size is applied once. The new
        /// width and height are then saved to the project.
        /// </summary>
        private void frmRobotManager_Resize(System.Object sender, System.EventArgs e)
        {
            //Set the child window dimensions and finish
            if (this.IsMdiChild && this.WindowState == FormWindowState.Normal)
            {
                // The flag is cleared before Size is set, because setting Size raises Resize again
                // and the nested call must not apply it a second time.
                if (m_sizeNotSet)
                {
                    m_sizeNotSet = false;
                    this.Size = m_size;
                }

                AppMain.Project.RobotMgrWindow.Width = this.Width;
                AppMain.Project.RobotMgrWindow.Height = this.Height;
            }
        }

        /// <summary>
        /// Only marks the form as closing and sets the result (setting it closes the dialog at once,
        /// so the closing mark comes first). Any teaching happens where the dialog result is handled.
        /// </summary>
        private void btnTeachPoint_Click(System.Object sender, System.EventArgs e)
        {
            m_closing = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Like btnTeachPoint_Click, but sets the Cancel result.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            m_closing = true;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// After a cell of the point grid is edited, the active row's point is passed to SetPoint.
        /// </summary>
        private void dgPoints_AfterCellUpdate(System.Object sender, System.EventArgs e)
        {
            beldaNor.CRobotPoint p;
            p = null;
            p = dgPoints[dgPoints.ActiveRowIndex];
            SetPoint(p);
        }

        private void frmRobotManager_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+C, Ctrl+V and Ctrl+X run the form's copy, paste and cut only when the mode is not 0
        /// and the third tab, index 2, is showing. Shift and Alt must not be held.
        /// </summary>
        private void frmRobotManager_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Activate keyboard shortcuts
            if (Mode != 0 && tabRobotManager.SelectedTab.Index == 2 && e.Control && !e.Shift && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.C:
                        Copy();
                        e.Handled = true;
                        // SuppressKeyPress keeps the matching KeyPress from firing, so the focused
                        // control does not also handle the key.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.V:
                        Paste();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.X:
                        Cut();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Setting Cancel stops the form's built-in context help mode, and the same help topic is
        /// opened as for F1.
        /// </summary>
        private void frmRobotManager_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Cancel the standard help pop-up and show the full HTML help
            e.Cancel = true;
            AppMain.ShowHelp(m_helpID);
        }

        /// <summary>
        /// Help requested by F1 opens the form's help topic.
        /// </summary>
        private void frmRobotManager_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            //Show the full HTML help
            AppMain.ShowHelp(m_helpID);
        }

        #endregion

        #region " Macro Buttons"

        /// <summary>
        /// Opens the point editor tab and selects the point chosen in the teach list.
        /// </summary>
        private void btnEditPoint_Click(System.Object sender, System.EventArgs e)
        {
            // Go to the point editor, selecting the chosen point
            beldaNor.SListItem li = null;
            li = (beldaNor.SListItem)cmbTeachPoints.SelectedItem;
            // The item's Value is the point number and is used directly as the row index.
            dgPoints.ActiveRowIndex = li.Value;
            // Tab index 2 is the same tab that the copy, cut and paste shortcuts check for.
            tabRobotManager.SelectedTab = tabRobotManager.Tabs[2];
        }

        /// <summary>
        /// The chosen jog mode goes to the controller with the current local. Joint mode (1) names
        /// the jog buttons after the joints (+X jogs as +J1, +Y as +J2, ... +W as +J6); the other
        /// modes name them after the axes again.
        /// </summary>
        private void cmbJogMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The array position of each axis letter is also its joint number minus one.
            string[] axes = { "X", "Y", "Z", "U", "V", "W" };

            // The jog mode is stored on the robot before it is sent, so later local changes can
            // send it again.
            Robot.JogMode = ((beldaNor.SListItem)cmbJogMode.SelectedItem).Value;
            Robot.Controller.SetJogMode(Robot.JogMode, Robot.Local.CurrentLocal);
            foreach (Button b in new Button[] { btnJogUp, btnJogDown, btnJogLeft, btnJogRight, btnJogZPlus, btnJogZMinus,
                btnJogUPlus, btnJogUMinus, btnJogVPlus, btnJogVMinus, btnJogWPlus, btnJogWMinus })
            {
                // Reads the button's current axis from its caption: two characters as in "-Y" give
                // IndexOf 1, and captions like "-J2" give 2 - 1 = 1. Every caption must have one
                // of these two forms, or the lookup fails.
                int axis = b.Text.Length == 2 ? Array.IndexOf(axes, b.Text.Substring(1)) : int.Parse(b.Text.Substring(2)) - 1;
                // The sign character is kept and the axis is written out again in the other style,
                // so "-Y" turns into "-J2" in joint mode and back into "-Y" in any other mode.
                b.Text = b.Text.Substring(0, 1) + (Robot.JogMode == 1 ? "J" + (axis + 1) : axes[axis]);
            }
            // A position update is queued so the shown coordinates follow the new jog mode.
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
        }

        /// <summary>
        /// The local number comes from the combo text through int.Parse, which throws on text that
        /// is not an integer. The jog mode is sent again together with the new local.
        /// </summary>
        private void cmbLocal_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //Update the local
            Robot.Local.CurrentLocal = int.Parse(cmbLocal.Text);

            //Update the controller here to force recalculate
            Robot.Controller.SetJogMode(Robot.JogMode, Robot.Local.CurrentLocal);

            //Update the position
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
        }

        /// <summary>
        /// Sends "TOOL n" through the GUI command queue when the user picks a tool, then queues a
        /// position update after it.
        /// </summary>
        private void cmbTool_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string cmd = null;
            bool resetControl = false;

            // Set while the list is filled in code, so that filling it sends no command.
            if (cmbTool.IgnoreSelectionChange)
                return;

            //Send the command
            cmd = string.Format("TOOL {0}", (int)cmbTool.SelectedItem);
            // The selected item is unboxed as int, so the list must hold int values. For example,
            // a selection of 2 sends "TOOL 2".
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ExecSpelCmd, cmd, resetControl, true);

            //Update the position
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
        }

        /// <summary>
        /// Same pattern as the tool list: queues "ARM n" and then a position update.
        /// </summary>
        private void cmbArm_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string cmd = null;
            bool resetControl = false;

            if (cmbArm.IgnoreSelectionChange)
                return;

            //Send the command
            cmd = string.Format("ARM {0}", (int)cmbArm.SelectedItem);
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ExecSpelCmd, cmd, resetControl, true);

            //Update the position
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
        }

        /// <summary>
        /// Same pattern as the tool list: queues "ECP n" and then a position update.
        /// </summary>
        private void cmbECP_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string cmd = null;
            bool resetControl = false;

            if (cmbECP.IgnoreSelectionChange)
                return;

            //Send the command
            cmd = string.Format("ECP {0}", (int)cmbECP.SelectedItem);
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ExecSpelCmd, cmd, resetControl, true);

            //Update the position
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
        }

        /// <summary>
        /// Home set boxes accept only digits, '-' and backspace.
        /// </summary>
        private void txtHomeSet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string ch = null;

            if (e.KeyChar == '\b')
                return;

            ch = e.KeyChar.ToString();
			if (!(Char.IsDigit(e.KeyChar)) && ch != "-")
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Type-ahead search for the teach point list. Letters and digits are added to a buffer and
        /// backspace removes the last one. The first item that contains the buffer text anywhere,
        /// ignoring case, is selected.
        /// </summary>
        private void cmbTeachPoints_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int i;
            string str;

            str = null;

            // With an empty list nothing can be selected, and the buffer is left as it is.
            if (cmbTeachPoints.Items.Count == 0)
                return;

            //If backspace then back up one character.  Otherwise append new character
            if (e.KeyChar == '\b')
            {
                if (m_pointListKeyBuf.Length > 0)
                {
                    // Only characters already in the buffer are removed, so backspace on an empty
                    // buffer does nothing to it.
                    m_pointListKeyBuf = m_pointListKeyBuf.Substring(0, m_pointListKeyBuf.Length - 1);
                }
            }
            else if (char.IsLetterOrDigit(e.KeyChar))
            {
                // Other characters, such as spaces or punctuation, are not added, but the search
                // below still runs.
                m_pointListKeyBuf = m_pointListKeyBuf + e.KeyChar;
            }

            //Find a match from top to bottom (allows back up to first one
            if (m_pointListKeyBuf.Length > 0)
            {
                for (i = 0; i < cmbTeachPoints.Items.Count; i++)
                {
                    str = cmbTeachPoints.Items[i].ToString();
                    // The match may be anywhere in the item text. For example, buffer "p1" selects
                    // the first item whose text contains "P1" or "p1".
                    if (str.IndexOf(m_pointListKeyBuf, 0, str.Length, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // If no item matches, the current selection is kept.
                        cmbTeachPoints.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // When the buffer is emptied by backspace, the search goes back to the first item.
                cmbTeachPoints.SelectedIndex = 0;
            }
        }

        private void cmbTeachPoints_Leave(object sender, System.EventArgs e)
        {
            // The buffer is cleared when focus leaves, so the next search starts from nothing.
            m_pointListKeyBuf = "";
        }

		#endregion

        /// <summary>
        /// Explains why a point cannot be edited. Running tasks are reported first, then mode 1
        /// without the project's edit permission, then the general read-only message.
        /// </summary>
        private void dgPoints_ReadOnlyEdit(System.Object sender, System.EventArgs e)
        {
            string prompt = null;

            if (AppMain.Controller.TasksRunning)
            {
                prompt = CCaptions.GetCaption(1805);
            }
            else if (Mode == 1 && !AppMain.Project.OprRobotMgr.AllowEditPoints)
            {
                prompt = CCaptions.GetCaption(3102);
            }
            else
            {
                prompt = CCaptions.GetCaption(1952);
            }

            ecCore.MsgBox(prompt);
        }

        /// <summary>
        /// The chosen motion command is saved on the robot and in the user's registry under
        /// "RobotManager", so it persists for that user.
        /// </summary>
        private void cmbMotionCmd_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            //Save the user's most recent preference setting
            Robot.LastJogMotionCmd = cmbMotionCmd.Text;
            ecCore.SetUserRegistryValue("RobotManager", "LastJogMotionCmd", Robot.LastJogMotionCmd);
        }

        private void dgArms_ControlAdded(System.Object sender, System.Windows.Forms.ControlEventArgs e)
        {

        }

        private void dgArms_ControlRemoved(System.Object sender, System.Windows.Forms.ControlEventArgs e)
        {

        }

        /// <summary>
        /// While a cell of the arms grid is being edited, the arrow and page keys move to another
        /// cell and keep editing. Outside edit mode the grid's own key handling is used.
        /// </summary>
        private void dgArms_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((dgArms.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
            {
                return;
            }

            //Handle the arrow keys to make this a full on grid
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                // Each key leaves edit mode, moves the active cell and enters edit mode again in
                // the new cell. Leaving edit mode raises dgArms_BeforeExitEditMode, so the text is
                // validated and formatted on every move.
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                e.Handled = true;
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageUpCell, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                e.Handled = true;
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageDownCell, false, false);
                dgArms.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
        }

        private void dgArms_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Checks that the edited arm cell holds only digits, '.' and '-', and that it parses as a
        /// float. The value is then written back with three decimals, so "2" becomes "2.000". Any
        /// failure shows an invalid input message and keeps the cell in edit mode.
        /// </summary>
        private void dgArms_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            //Handle a digit validation and force the decimals
            int i;
            char chr;
            string str;
            str = null;

            // While Restore has focus, the check is skipped, so a half-typed bad value does not
            // stop Restore from working.
            if (btnRestore.Focused)
                return;

            //Validate digits
            str = dgArms.ActiveCell.Text;

            // Catches letters and other characters before parsing. For example, "1a" fails here.
            for (i = 0; i < (str.Length); i++)
            {
                chr = str[i];
                // Text that passes this check can still fail to parse: "-" or "1.2.3" fail at
                // TryParse below.
                if (!(Char.IsDigit(chr)) && chr != '.' && chr != '-')
                {
                    ecCore.MsgBox(CCaptions.GetCaption(3083));
                    e.Cancel = true;
                    return;
                }
            }

            //Format the cell within the data table
            int colnum = dgArms.ActiveCell.Column.Index;

            //Get the data out of the active cell
            str = dgArms.ActiveCell.Text;

            //If its empty do nothing
            if (string.IsNullOrEmpty(str)) return;

            //Set the value within the data table
            float coordinate;
            // An empty cell has already returned above, so it is accepted without a value being
            // written.
            if (float.TryParse(str, out coordinate))
            {
                coordinate = (float)coordinate;
                // The formatted text is written to the grid cell rather than to the data table.
                dgArms.Rows[dgArms.ActiveRow.Index].Cells[colnum].Value = coordinate.ToString("0.000");    //Had to switch to grid cell - data set was being reset
            }
            else
            {
                //"Invalid input value"
                ecCore.MsgBox(CCaptions.GetCaption(3083));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds parsable arch cell text to two decimals, so "3.14159" becomes "3.14". Text that
        /// does not parse is left as typed, with no message and no cancel.
        /// </summary>
        private void dgArch_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            //Format the cell within the data table
            int colnum = dgArch.ActiveCell.Column.Index;

            //Set the value within the data table
            float coordinate;
            if (float.TryParse(dgArch.ActiveCell.Text, out coordinate))
            {
                coordinate = (float)coordinate;
                dgArch.Rows[dgArch.ActiveRow.Index].Cells[colnum].Value = coordinate.ToString("0.00");    //Had to switch to grid cell - data set was being reset
            }
        }

        private void frmRobotManager_Shown(object sender, System.EventArgs e)
        {
            ecCore.SetCursor(Cursors.Default);  //doesn't matter where we set the cursor in the form load, it always shows as busy so it is set here
        }

        /// <summary>
        /// While Restore has focus, the point editor's validation message is hidden, so restoring
        /// is not interrupted by prompts.
        /// </summary>
        private void dgLocals_ValidationError(System.Object sender, beldaNor.ecPointEditor.ValidationErrorEventArgs e)
        {
            if (btnRestore.Focused)
            {
                e.CancelErrorMessage = true;
            }
        }

        /// <summary>
        /// Any jog still in progress is stopped when focus leaves the form.
        /// </summary>
        private void frmRobotManager_Leave(System.Object sender, System.EventArgs e)
        {
            if (m_jogInCycle) AbortJog();
        }

        /// <summary>
        /// Every point change reported by the editor is passed to SetPoint.
        /// </summary>
        private void dgPoints_PointChanged(System.Object sender, beldaNor.ecPointEditor.PointChangedEventArgs e)
        {
            SetPoint(e.Point);
        }

        /// <summary>
        /// Same as the locals grid: no validation message while Restore has focus.
        /// </summary>
        private void dgTools_ValidationError(System.Object sender, beldaNor.ecPointEditor.ValidationErrorEventArgs e)
        {
            if (btnRestore.Focused)
            {
                e.CancelErrorMessage = true;
            }
        }

        /// <summary>
        /// An edit of the planes grid marks the data dirty and allows clearing. Changes made during
        /// loading are skipped.
        /// </summary>
        private void dgPlanes_DataChanged(System.Object sender, beldaNor.ecPointEditor.DataChangedEventArgs e)
        {
            if (m_loading) return;

            //Set opened setting dirty flag for user data
            DataChanged();
            btnClear.Enabled = true;
        }

        /// <summary>
        /// The Clear button follows whether the newly active plane is defined.
        /// </summary>
        private void dgPlanes_RowActivated(System.Object sender, System.EventArgs e)
        {
            beldaNor.CRobotPoint p = null;
            int plneNum;

            plneNum = dgPlanes.ActiveRowIndex;

            p = dgPlanes[plneNum];

            btnClear.Enabled = p.Defined;
        }

        /// <summary>
        /// Same handling as the other point grids while Restore has focus.
        /// </summary>
        private void dgPlanes_ValidationError(System.Object sender, beldaNor.ecPointEditor.ValidationErrorEventArgs e)
        {
            if (btnRestore.Focused) e.CancelErrorMessage = true;
        }

        private void dgECPs_ValidationError(System.Object sender, beldaNor.ecPointEditor.ValidationErrorEventArgs e)
        {
            if (btnRestore.Focused)
            {
                e.CancelErrorMessage = true;
            }
        }

        /// <summary>
        /// Same as dgArms_AfterRowActivate, but reads the Defined column from m_boxDataTable using
        /// the box grid's row index.
        /// </summary>
        private void dgBoxes_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            bool nIsDefined = true;

            //Get the data row for the current row index
            int rownum = dgBoxes.ActiveRow.Index;
            System.Data.DataRow dr = m_boxDataTable.Rows[rownum];
            btnClear.Enabled = (bool)dr["Defined"] == nIsDefined ? true : false;
        }

        /// <summary>
        /// Box cells in columns 1 to 6 get the same check as the arms grid, but are parsed as
        /// double and written with three decimals, so "-4.5" becomes "-4.500". Column 0 and columns
        /// above 6 are never checked.
        /// </summary>
        private void dgBoxes_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            //Handle a digit validation and force the decimals
            int i;
            char chr;
            int colnum;
            string str;
            str = null;

            if (btnRestore.Focused)
                return;

            colnum = dgBoxes.ActiveCell.Column.Index;
            if (colnum > 0 && colnum < 7)
            {
                //Validate digits
                str = dgBoxes.ActiveCell.Text;

                for (i = 0; i < (str.Length); i++)
                {
                    chr = str[i];
                    if (!(Char.IsDigit(chr)) && chr != '.' && chr != '-')
                    {
                        ecCore.MsgBox(CCaptions.GetCaption(3083));
                        e.Cancel = true;
                        return;
                    }
                }

                //Get the data out of the active cell
                str = dgBoxes.ActiveCell.Text;

                //If its empty do nothing
                if (string.IsNullOrEmpty(str)) return;

                //Set the value within the data table
                double coordinate;
                // An empty cell returns before this point, and a value that does not parse keeps
                // the cell in edit mode.
                if (double.TryParse(str, out coordinate))
                {
                    coordinate = (double)coordinate;
                    dgBoxes.Rows[dgBoxes.ActiveRow.Index].Cells[colnum].Value = coordinate.ToString("0.000");
                }
                else
                {
                    //"Invalid input value"
                    ecCore.MsgBox(CCaptions.GetCaption(3083));
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
