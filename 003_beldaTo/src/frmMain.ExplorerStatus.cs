/*
 * Rebuilds and refreshes the main form's project explorer tree, and writes messages to the status
 * window and status bar. UpdateProjectExplorer clears the whole tree and rebuilds it from
 * AppMain.Project. In simple mode it adds one Files branch; otherwise it adds sorted program,
 * include and point file branches. It then adds fixed Labels and Functions branches and calls
 * UpdateExplorerFunctions, which fills Functions only if exactly one top-level node keyed
 * "Functions" exists, so it depends on that rebuild. The status methods append colored lines to
 * txtStatus or set status bar panel text, then pump pending messages so the change shows at once.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ProgEditLibSh;
using beldaNor;

namespace beldaTo
{
    public partial class frmMain : Form
    {
        #region  ==================================================    MDBG    ====================================================
        
        /// <summary>
        /// Activates the given child form directly, with no check that it is null or belongs to
        /// this form.
        /// </summary>
        public void MyActivateMdiChild(Form f)
        {
          f.Activate();
        }

        #endregion






        #region  ==================================================    MDBG    ====================================================

        #region  =================================     Explorer     ======================================
        /* ------------------------------------------------------------------------------------------
        'This function updates the functions in the main project tree manager, but not the common for all projects tree manager
        '--------------------------------------------------------------------------------------------*/
  
        public void UpdateExplorerFunctions()
        {
            int j = 0;

            TreeNode fNode = null;
            TreeNode[] Nodes = null;
            string[] aSorted = null;
            string fName = null;
            TreeNode newNode = null;

            // While the form is hidden nothing is rebuilt, so the tree stays as it was until a
            // later call.
            if (!this.Visible)
                return;

            // BeginUpdate suspends redrawing, and each exit path must reach EndUpdate; this is why
            // the early return below calls it first.
            this.treeExplorer.BeginUpdate();

            // Searches only top-level nodes (false) for the key "Functions", which
            // UpdateProjectExplorer creates; if that branch is missing or duplicated, the method
            // does nothing.
            Nodes = this.treeExplorer.Nodes.Find("Functions", false);

            // Find branch
            if (Nodes.Length == 1)          
                fNode = Nodes[0];
            else
            {
                this.treeExplorer.EndUpdate();
                return;
            }

            // Delete functions
            for (j = fNode.Nodes.Count - 1; j >= 0; j += -1)
                fNode.Nodes[j].Remove();

            // The old children are removed before this check, so with no open project the
            // Functions branch is left empty.
            if(AppMain.Project.IsOpen)
            {
                // Update branch
                aSorted = AppMain.Project.GetFunctionNames();
                // Names are shown in sorted order, not in the order the project returns them.
                Array.Sort(aSorted);
                j = 0;

                foreach (string loopTo in aSorted)
                {
                    fName = loopTo;
                    j = j + 1;
                    // The key is "fun" plus a 1-based count in sorted order; for names {"b","a"},
                    // "a" gets key fun1 and "b" gets fun2, and the node text is the plain name.
                    newNode = fNode.Nodes.Add("fun" + j, fName);
                    // Image 7 of the tree's image list marks function entries.
                    newNode.ImageIndex = 7;
                    newNode.SelectedImageIndex = 7;
                }

                fNode.Expand();
            }

            this.treeExplorer.EndUpdate();
        }
         #endregion




        #region  =================================     Explorer     ======================================
        /* ------------------------------------------------------------------------------------------
        'This function updates the main project tree manager
        '--------------------------------------------------------------------------------------------*/
        public void UpdateProjectExplorer()
        {
            // Compared below with each point file's IsDefault flag: default point files get image
            // 4 and the others get image 3.
            bool USER_IO = true;

            int j = 0;
            TreeNode Node = null, NewNode = null;
            // Each SListItem holds a file name and that file's index in its project collection, so
            // the item can still find its file after sorting by name.
            List<SListItem> List = new List<SListItem>();
            SListItem Item = null;
            CPointFile pFile, PointFile = null;
            CProgramFile PrgFile = null;

            int pBmp = 0;

            if (!this.Visible)
                return;

            treeExplorer.BeginUpdate();
            // The tree is rebuilt from nothing on every call; only branches that are explicitly
            // expanded below appear open afterward.
            treeExplorer.Nodes.Clear();

            // With no project open, the tree stays empty and UpdateExplorerFunctions is not
            // called.
            if(!AppMain.Project.IsOpen)
            {
                treeExplorer.EndUpdate();
                return;
            }

            // SimpleMode
            if (ecCore.SimpleMode)
            {
                // Add files
                Node = treeExplorer.Nodes.Add("Files", "Files");
                Node.ImageIndex = 1;
                int n = 0;

                // Program
                PrgFile = AppMain.Project.ProgramFiles[0];
                NewNode = Node.Nodes.Add("prg" + PrgFile.Name, PrgFile.FileName);
                NewNode.ImageIndex = 2;
                NewNode.SelectedImageIndex = 2;

                // Robot Points
                PointFile = AppMain.Project.PointFiles[0];
                NewNode = Node.Nodes.Add("pts" + PointFile.Name, PointFile.FileName);
                NewNode.ImageIndex = 3;
                NewNode.SelectedImageIndex = 3;

                Node.Expand();
            }
            else
            {
                // Sort program files list
                List = new List<SListItem>();

                for (j = 0; j < AppMain.Project.ProgramFiles.Count; j++)
                {
                    List.Add(new SListItem(AppMain.Project.ProgramFiles[j].Name, j));
                }

                // Sorting goes by name through SListItem.CompareByText, while Value keeps the
                // original index used to look up FileName below.
                List.Sort(SListItem.CompareByText);
     
                // Add program files
                Node = treeExplorer.Nodes.Add("ProgramFiles", CCaptions.GetCaption((int)ECaptions.capExpProgramFilesNode));
                Node.ImageIndex = 1;
                int n = 0;
                foreach (SListItem item in List)
                {
                    Item = item;
                    n = n + 1;
                    int i = Item.Value;
                    // The key uses the sorted name with prefix "prg", and the text is the file
                    // name read through the original index; for example, Value 2 reads
                    // ProgramFiles[2].
                    NewNode = Node.Nodes.Add("prg" + Item.Text, AppMain.Project.ProgramFiles[i].FileName);
                    NewNode.ImageIndex = 2;
                    NewNode.SelectedImageIndex = 2;
                }

                // A branch is expanded only when it received at least one child.
                if (n > 0)
                {
                    Node.Expand();
                }

                for(j = List.Count - 1; j >= 0; j += -1)
                {
                    List.RemoveAt(j);
                }


                // Sort include files list
                List = new List<SListItem>();

                for (j = 0; j < AppMain.Project.IncludeFiles.Count; j++)
                {
                    List.Add(new SListItem(AppMain.Project.IncludeFiles[j].Name, j));
                }

                List.Sort(SListItem.CompareByText);

                // Add include files
                Node = treeExplorer.Nodes.Add("IncludeFiles", CCaptions.GetCaption((int)ECaptions.capExpIncludeFilesNode));
                Node.ImageIndex = 1;
                n = 0;
                foreach (SListItem item in List)
                {
                    Item = item;
                    n = n + 1;
                    int i = Item.Value;
                    // Include file nodes use the prefix "inc" so their keys stay apart from
                    // program file keys that might share a name.
                    NewNode = Node.Nodes.Add("inc" + Item.Text, AppMain.Project.IncludeFiles[i].FileName);
                    NewNode.ImageIndex = 2;
                    NewNode.SelectedImageIndex = 2;
                }
                if (n > 0)
                {
                    Node.Expand();
                }

                // Emptying the list matters here, because the point file block below reuses this
                // list instead of creating a new one.
                for (j = List.Count - 1; j >= 0; j += -1)
                {
                    List.RemoveAt(j);
                }



                // Sort point files list
                Node = treeExplorer.Nodes.Add("RobotPoints", CCaptions.GetCaption((int)ECaptions.capExpRobotPointsNode));
                Node.ImageIndex = 1;
                n = 0;

                for (j = 0; j < AppMain.Project.PointFiles.Count; j++)
                {
                    pFile = AppMain.Project.PointFiles[j];
                    // The third argument stores IsDefault, which is read back from Tag as a bool
                    // when the image is chosen.
                    List.Add(new SListItem(pFile.Name, j, pFile.IsDefault));
                }
                
                List.Sort(SListItem.CompareByText);

                foreach (SListItem item in List)
                {
                    Item = item;
                    n = n + 1;
                    int i = Item.Value;
                    NewNode = Node.Nodes.Add("pts" + Item.Text, AppMain.Project.PointFiles[i].FileName);
                    // Tag is cast to bool, so every item in this list must have been built with
                    // the three-argument constructor above.
                    if ((bool)Item.Tag == USER_IO)
                    {
                        pBmp = 4;
                    }
                    else
                    {
                        pBmp = 3;
                    }
                    NewNode.ImageIndex = pBmp;
                    NewNode.SelectedImageIndex = pBmp;
                }

                for(j = List.Count - 1; j >= 0; j += -1)
                {
                    List.RemoveAt(j);
                }

                if (n > 0)
                    Node.Expand();
            }

            // Add Project Folders-------
            Node = treeExplorer.Nodes.Add("Labels", CCaptions.GetCaption((int)ECaptions.capExpLabelsNode));
            Node.ImageIndex = 1;
            NewNode = Node.Nodes.Add("iol", CCaptions.GetCaption((int)ECaptions.capExpIoLabels));
            NewNode.ImageIndex = 5;
            NewNode.SelectedImageIndex = 5;
            NewNode = Node.Nodes.Add("uer", CCaptions.GetCaption((int)ECaptions.capExpUserErrors));
            NewNode.ImageIndex = 6;
            NewNode.SelectedImageIndex = 6;

            Node.Expand();

            // ------------------------
            Node = treeExplorer.Nodes.Add("Functions", CCaptions.GetCaption((int)ECaptions.capExpFunctionsNode));
            Node.ImageIndex = 1;

            // Ends this update batch before the call below, which runs its own
            // BeginUpdate/EndUpdate pair.
            treeExplorer.EndUpdate();

            UpdateExplorerFunctions();
        }
        #endregion

        #endregion   Explorer position


        #region  ======================    Status window    ==========================

        public void StatusWindowClear()
        {
            // Removes every line and repaints at once, instead of waiting for the next paint
            // cycle.
            this.txtStatus.DeleteAllLines();
            this.txtStatus.Refresh();
        }

        /// <summary>
        /// The MarshalAs U1 attributes make each bool travel as a single byte when this method is
        /// called through interop.
        /// </summary>
        public void StatusWindowErrorMessage(string errMsg, int errNum, int errLine, string errProgram, [MarshalAs(UnmanagedType.U1)]bool forceOpen, [MarshalAs(UnmanagedType.U1)]bool addTimePrefix)
        {
            int row, col;
            string tmpStr;

            // Messages sent while the form is hidden are dropped, not stored.
            if (!this.Visible) return;

            if (forceOpen)
            {
                // Cmd will be processed after this handler
                this.AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.StatusWindowOpen);
            }

            // Add time stamp
            var dt = DateTime.Now;
            errMsg = dt.ToString("HH:mm:ss") + " " + errMsg;

            // *** Append and set color for red text
            tmpStr = ecCore.SetProgEditTextColor(errMsg + "\r\n", Colors.ecColorRed);
            this.txtStatus.AppendText(tmpStr);

            col = 0; row = 0;
            // The row is read after the append, and row - 1 goes to SetErrorInfo, so the error
            // data is tied to the line before the current position, which is the line just
            // appended when the caret sits past its line break.
            this.txtStatus.GetCurrLineCol(ref row, ref col);

            // *** Handle, update error info
            this.txtStatus.SetErrorInfo(row - 1, errNum, errLine, errProgram);
            
            // Process all messages (status window update)
            ecCore.MyDoEvents();
        }


        /// <summary>
        /// Works like the error variant, but the caller chooses the color, the time prefix is
        /// optional and no error info is attached to the line.
        /// </summary>
        public void StatusWindowMessage(string msg, Colors color, bool forceOpen, bool addTimePrefix)
        {
            if (!this.Visible) return;

            if (forceOpen)
                this.AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.StatusWindowOpen);

            if (addTimePrefix)
                msg = DateTime.Now.ToString("HH:mm:ss") + " " + msg;

            this.txtStatus.AppendText(ecCore.SetProgEditTextColor(msg + "\r\n", color));
            ecCore.MyDoEvents();
        }
        #endregion


        #region  ======================    Status bar    ==========================

        /// <summary>
        /// A captionID of 0 clears panel 0; any other ID is looked up as caption text.
        /// </summary>
        public void SetStatusBarMessage(int captionID)
        {
            if (captionID == 0)
                SetStatusBarText(0, "");
            else
                SetStatusBarText(0, CCaptions.GetCaption(captionID));

            // Process all messages (status bar update)
            ecCore.MyDoEvents();
        }

        /// <summary>
        /// panelIndex must be a valid index into statusBar.Panels or the indexer throws; unlike
        /// SetStatusBarMessage, this does not pump messages.
        /// </summary>
        public void SetStatusBarText(int panelIndex, string txt)
        {
            this.statusBar.Panels[panelIndex].Text = txt;
        }
        #endregion
    }
}
