/*
 * Handles events from the main form's toolbar manager, project explorer tree, status text control
 * and connection combo. Before the Project or Window menu drops down, the code rebuilds its
 * generated entries from current state. It removes the old generated tools from both the menu and
 * tbarMgrMain.Tools, then adds new tools to both. A right-click on the explorer enables context
 * commands from the clicked node's name prefix and the controller state. A change in the
 * connection combo disconnects and reconnects through AppMain.Controller, and
 * m_lastConnectionIndex holds the selection to restore if a disconnect is refused.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using beldaNor;


using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using VB = Microsoft.VisualBasic;

using SPELPARSERMODLib;
using AxProgEditLibSh;
using System.Collections.Generic;

namespace beldaTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region ToolBar Button Events

		private void tbarMgrMain_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
		{
			int intLpCtr;
			PopupMenuTool tenu = null;
			ButtonTool tbtn = null;
			StateButtonTool btn;

			btn = null;

            // Every dropdown aborts a jog in progress, whichever menu is opening.
            if (AppMain.RobotManager.IsJogInCycle())
            {
                AppMain.RobotManager.AbortJog();
            }

            if (string.Compare(e.Tool.Key, "Project") == 0)
            {
                // Project menu
                tenu = (PopupMenuTool)tbarMgrMain.Tools["ProjectOpenRecent"];
                // In monitor mode or while tasks run, the recent list is only disabled and not
                // rebuilt, so its previous entries stay in place.
                if (AppMain.Controller.MonitorMode || AppMain.Controller.TasksRunning)
                {
                    tenu.SharedProps.Enabled = false;
                }
                else
                {
                    // The loop runs backwards so that removing an entry does not shift the indices
                    // still to be visited. Each tool is removed from the menu and from the
                    // manager, which frees its key for the entries re-created below.
                    for (intLpCtr = tenu.Tools.Count - 1; intLpCtr >= 0; intLpCtr += -1)
                    {
                        // Only the first 11 characters are compared, which is the length of
                        // "ProjectList", so any generated key such as "ProjectList3" matches.
                        if (string.Compare(tenu.Tools[intLpCtr].Key, 0, "ProjectList", 0, 11) == 0)
                        {
                            tbtn = (ButtonTool)tenu.Tools[intLpCtr];
                            tenu.Tools.Remove(tbtn);
                            tbarMgrMain.Tools.Remove(tbtn);
                        }
                    }
                    if (AppMain.Project.RecentProjects.Count == 0)
                    {
                        tenu.SharedProps.Enabled = false;
                    }
                    else
                    {
                        tenu.SharedProps.Enabled = true;
                        for (intLpCtr = 0; intLpCtr < AppMain.Project.RecentProjects.Count; intLpCtr++)
                        {
                            // Keys are zero-based but captions are one-based, so entry 0 reads "1
                            // <folder>". The caption shows the directory that holds the recent
                            // project, not its file name.
                            tbtn = new StateButtonTool("ProjectList" + intLpCtr.ToString());
                            var fi = new System.IO.FileInfo(AppMain.Project.RecentProjects[intLpCtr]);
                            tbtn.SharedProps.Caption = string.Format("{0} {1}", intLpCtr + 1, fi.DirectoryName);
                            tbarMgrMain.Tools.Add(tbtn);
                            tenu.Tools.Add(tbtn);
                        }
                    }
                }
            }
            else
            {
                if (string.Compare(e.Tool.Key, "Window") == 0)
                {
                    // Window menu
                    tenu = (PopupMenuTool)tbarMgrMain.Tools["Window"];
                    // Removes the generated "WindowList" entries (10 is the length of that prefix)
                    // and the trailing "WindowWindows" button, because both are added again below.
                    for (intLpCtr = tenu.Tools.Count - 1; intLpCtr >= 0; intLpCtr += -1)
                    {
                        if (string.Compare(tenu.Tools[intLpCtr].Key, 0, "WindowList", 0, 10) == 0)
                        {
                            btn = (StateButtonTool)tenu.Tools[intLpCtr];
                            tenu.Tools.Remove(btn);
                            tbarMgrMain.Tools.Remove(btn);
                        }
                        else
                        {
                            if (tenu.Tools[intLpCtr].Key == "WindowWindows")
                            {
                                tbtn = (ButtonTool)tenu.Tools[intLpCtr];
                                tenu.Tools.Remove(tbtn);
                                tbarMgrMain.Tools.Remove(tbtn);
                            }
                        }
                    }
                    // intWinCtr counts only visible children, so the keys stay contiguous when
                    // hidden children are skipped. The caption uses the one-based count after an
                    // ampersand as its mnemonic.
                    var intWinCtr = 0;
                    for (intLpCtr = 0; intLpCtr < this.MdiChildren.GetLength(0); intLpCtr++)
                    {
                        if (this.MdiChildren[intLpCtr].Visible)
                        {
                            btn = new StateButtonTool("WindowList" + intWinCtr.ToString());
                            intWinCtr += 1;
                            btn.SharedProps.Caption = string.Format("&{0} {1}", intWinCtr, this.MdiChildren[intLpCtr].Text);
                            btn.SharedProps.Tag = this.MdiChildren[intLpCtr].Text;
                            btn.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
                            // The active window is matched by its title text, not by reference.
                            if (this.MdiChildren[intLpCtr].Text == this.ActiveMdiChild.Text)
                            {
                                btn.Checked = true;
                            }
                            tbarMgrMain.Tools.Add(btn);
                            tenu.Tools.Add(btn);
                            // intWinCtr is incremented before this test, so the loop stops once it
                            // reaches 8, and the menu lists at most eight windows.
                            if (intWinCtr > 7) break;
                        }
                    }
                    // Marks the first window entry as the start of a group. The "WindowWindows"
                    // button (caption 1802) is appended only when at least one window is listed.
                    if (intWinCtr > 0)
                    {
                        tenu.Tools["WindowList0"].InstanceProps.IsFirstInGroup = true;
                        tbtn = new ButtonTool("WindowWindows");
                        tbtn.SharedProps.Caption = CCaptions.GetCaption(1802);
                        tbarMgrMain.Tools.Add(tbtn);
                        tenu.Tools.Add(tbtn);
                    }
                }
            }
		}

		private void tbarMgrMain_AfterToolCloseup(object sender, Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
		{
		}

		#endregion

		#region TreeView Events

		private void treeExplorer_Click(object sender, System.EventArgs e)
		{
		}

		private void treeExplorer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool blnEnable;
			string strKey = null;
			TreeNode treeNode = null;
			strKey = null;
			bool blnIsAProgram;
			Point pt;
			string strNodeType;
			int intPos;
			bool blnValidNode = true;

			blnIsAProgram = false;

			// Only a right-click does anything, and only when a project is open and simple mode is
			// off.
			if (e.Button != MouseButtons.Right)
			{
			}
			else
			{
				// Popup context menu for project explorer (right-click)

				if (AppMain.Project.IsOpen && !ecCore.SimpleMode)
				{
                    // Determine if node is a program, include or point file
					pt = new Point(e.X, e.Y);
					Point pt1 = treeExplorer.PointToClient(pt);
					treeNode = treeExplorer.GetNodeAt(pt);
					// A right-click on empty space shows no menu.
					if (treeNode == null)
					{
						return;
					}
					var ptBounds = treeNode.Bounds;
					// The node is selected and classified only when the point lies inside its
					// bounds. Otherwise blnValidNode stays true and blnIsAProgram stays false, so
					// only New and Open can be enabled.
					if (ptBounds.Contains(pt))
					{
						treeExplorer.SelectedNode = treeNode;
						strNodeType = treeNode.Name.Substring(0, 3);
						if (strNodeType == "prg")
						{
							blnIsAProgram = true;
						}
						else
						{
							if (strNodeType == "inc")
							{
								blnIsAProgram = true;
							}
							else
							{
								if (strNodeType == "pts")
								{
									// For a "pts" node, the part of the name after the prefix
									// decides the outcome. When it is "Points" the node is not
									// treated as a program, and rename, remove and delete stay
									// disabled.
									strKey = treeNode.Name.Substring(3);
									blnIsAProgram = strKey != "Points";
								}
								else
								{
									// "iol", "uer" and "fun" nodes are valid for Open but are not
									// programs. Any other prefix disables Open as well.
									if (strNodeType == "iol")
									{
									}
									else
									{
										if (strNodeType == "uer")
										{
										}
										else
										{
											if (strNodeType == "fun")
											{
											}
											else
											{
												blnValidNode = false;
											}
										}
									}
								}
							}
						}
					}

					// New depends only on whether tasks are running. Open also needs a valid node.
					// Rename, Remove and Delete need a program-type node, a writable project and
					// no running tasks.
					blnEnable = !AppMain.Controller.TasksRunning;
					tbarMgrMain.Tools["prjExNew"].SharedProps.Enabled = blnEnable;
					blnEnable = blnValidNode && !AppMain.Controller.TasksRunning;
					tbarMgrMain.Tools["prjExOpen"].SharedProps.Enabled = blnEnable;
					blnEnable = blnIsAProgram & !AppMain.Project.ReadOnly & !AppMain.Controller.TasksRunning;
					tbarMgrMain.Tools["prjExRename"].SharedProps.Enabled = blnEnable;
					tbarMgrMain.Tools["prjExRemove"].SharedProps.Enabled = blnEnable;
					tbarMgrMain.Tools["prjExDelete"].SharedProps.Enabled = blnEnable;

					// The popup is shown only after every command's state has been set.
					tbarMgrMain.ShowPopup("PrjExContext");
				}
			}
		}

		#endregion

		#region TextBox Events

		private void txtStatus_Enter(object sender, System.EventArgs e)
		{
		}

		private void txtStatus_Leave(object sender, System.EventArgs e)
		{
			// Leaving the control disables Copy. The mouse-up and key-up handlers set it again
			// from the current selection.
			AppMain.EnableGUICommand("EditCopy", false);
		}

		private void txtStatus_MouseUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_MouseUpEvent e)
		{
				AppMain.EnableGUICommand("EditCopy", txtStatus.TextSelected());
		}

		private void txtStatus_KeyUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyUpEvent e)
		{
			AppMain.EnableGUICommand("EditCopy", txtStatus.TextSelected());
		}

		#endregion

        #region ToolBar Drop-down Events

        private void tbarMgrMain_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			bool blnOn = true;
			ComboBoxTool btnConn = null;
			bool blnDisconnectCloseDone = false;

			if (string.Compare(e.Tool.Key, "Connection") == 0)
			{
				btnConn = (ComboBoxTool)tbarMgrMain.Toolbars["tbarMain"].Tools["Connection"];
				// While the combo's Tag holds true, selection changes are ignored.
				if ((bool)btnConn.Tag == blnOn)
				{
					return;
				}
				ecCore.SetCursor(Cursors.WaitCursor);
				if (AppMain.Controller.IsConnected == true)
				{
					// Disconnect from current connection
					if (AppMain.Controller.CurrConnection == btnConn.SelectedIndex)
					{
						ecCore.SetCursor(Cursors.Default);
						return;
					}
					// If the controller refuses the disconnect, the previous selection is restored
					// from m_lastConnectionIndex. If it allows it, DisconnectClose is queued here
					// and flagged so that it is not queued again below.
					if (AppMain.Controller.OKtoDisconnect() == true)
					{
						AppMain.Controller.Disconnect();
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.DisconnectClose);
                        blnDisconnectCloseDone = true;
                    }
					else
					{
						btnConn.SelectedIndex = m_lastConnectionIndex;
						ecCore.SetCursor(Cursors.Default);
						return;
					}
				}
				// Make a new connection
				if (btnConn.SelectedIndex > 0)
				{
					AppMain.Controller.CurrConnection = btnConn.SelectedIndex;
					if (AppMain.Controller.ConnectFromGUI() != 0)
					{
						btnConn.SelectedIndex = 0; // selection made in-valid due to warning
					}
					else
					{
						AppMain.Controller.SaveSettings();
					}
				}
				// Whichever path ends disconnected, DisconnectClose is queued exactly once.
				if (!AppMain.Controller.IsConnected && !blnDisconnectCloseDone)
				{
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.DisconnectClose);
				}
				// Stored so that a later refused disconnect can put this selection back.
				m_lastConnectionIndex = btnConn.SelectedIndex;
				ecCore.SetCursor(Cursors.Default);
			}
		}

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a menu command.
        /// </summary>
        private void AddMenuButton(PopupMenuTool menu, string btnName, int captionID)
		{
			ButtonTool tbtn = null;

			tbtn = new ButtonTool(btnName);
			tbtn.SharedProps.Caption = CCaptions.GetCaption(captionID);
			// The root tool has to be in tbarMgrMain.Tools before menu.Tools.AddTool can add an
			// instance of it by key.
			tbarMgrMain.Tools.Add(tbtn);
			menu.Tools.AddTool(btnName);
		}

		private void DisplayManual(int captionID)
		{
			string strPath = null;

			// The manual's file name comes from the caption table, so each caption ID selects a
			// file under the application's "manuals" folder, and that path is passed to
			// Process.Start.
			strPath = ecCore.AppDriveAndPath + "manuals\\" + CCaptions.GetCaption(captionID);
			Process.Start(strPath);
		}

		#endregion

	}
}
