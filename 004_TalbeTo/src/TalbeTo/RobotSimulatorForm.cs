/*
 * Hosts the robot simulator window: a toolbar, a 3D view drawn by an OpenGLCanvas inside
 * MainViewPanel, and three docked panes that hold the object tree with its property grids, a 2D
 * layout panel and the playback controls. Public methods let outside code push state into the
 * form, such as mode changes, object add, modify and remove notices, point, point-file and pallet
 * grid refreshes, and pass-throughs to the canvas, tree view and playback control. Private
 * handlers forward mouse, key, paint and resize events to the canvas and the layout panel. Two
 * WinForms timers call the manager's TimerClicked and PlaybackTimerClicked roughly every 30 ms;
 * each tick holds its own Mutex, and SimulatorModeChanged takes both before it switches timers.
 * The tag of the selected tree node decides which grid refresh applies, and a native KEY_DOWN_INFO
 * block owned by the form carries modifier-key flags to the canvas until dispose frees it.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;

using SimulatorLib;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace TalbeTo
{
    public partial class RobotSimulatorForm : System.Windows.Forms.Form
    {
        #region Public Method

        /// <summary>
        /// Returns the manager reference this form holds; like the other accessors in this region
        /// it hands out the live object, so anything done through the returned reference acts on
        /// this form's own state.
        /// </summary>
        public RobotSimulatorMgr GetRobotSimulatorMgr()
        {
            return m_pRobotSimulatorMgr;
        }

        public Panel GetLayout2DPanel()
        {
            return (Panel)Layout2DPanel;
        }

        public Panel GetMainViewPanel()
        {
            return (Panel)MainViewPanel;
        }

        /// <summary>
        /// The combo's index 0 and 1 are mapped by ToolCombo_Mode_OnSelectedIndexChanged to Sync
        /// and Playback, so changing the selection through this reference also switches the
        /// simulator mode.
        /// </summary>
        public ToolStripComboBox GetModeComboBox()
        {
            return (ToolStripComboBox)ToolCombo_Mode;
        }

        public ToolStripButton GetResetButton()
        {
            return (ToolStripButton)ToolButton_Reset;
        }

        public ToolStripButton GetRenderButton()
        {
            return (ToolStripButton)ToolButton_Render;
        }

        public ToolStripButton GetClearTrackButton()
        {
            return (ToolStripButton)ToolButton_ClearTrack;
        }

        /// <summary>
        /// The items of this menu already have Click handlers wired in InitializeComponent, which
        /// call the canvas zoom and viewpoint commands, so attaching the menu to a control is
        /// enough to make them work.
        /// </summary>
        public ContextMenuStrip GetContextMenuStripOfMainViewPanel()
        {
            return (ContextMenuStrip)ContextMenuStrip_MainViewPanel;
        }

        public ToolStripMenuItem GetToolStripMenuChangeZoomLarge()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_ChangeZoomLarge;
        }

        public ToolStripMenuItem GetToolStripMenuChangeZoomSmall()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_ChangeZoomSmall;
        }

        public ToolStripMenuItem GetToolStripMenuResetViewpoint()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_ResetViewpoint;
        }

        /// <summary>
        /// Its single item deletes in whichever of the 2D layout or the object tree m_pActivePanel
        /// last recorded; see ToolStripMenuItem_ObjectDelete_OnClick.
        /// </summary>
        public ContextMenuStrip GetContextMenuStripOfObjectDelete()
        {
            return (ContextMenuStrip)ContextMenuStrip_ObjectDelete;
        }

        public ToolStripMenuItem GetToolStripMenuObjectDelete()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_ObjectDelete;
        }

        /// <summary>
        /// Its two items call the layout panel's OnContextMenuItemM90Rotation and
        /// OnContextMenuItemP90Rotation.
        /// </summary>
        public ContextMenuStrip GetContextMenuStripOfRotation()
        {
            return (ContextMenuStrip)ContextMenuStrip_Rotation;
        }

        public ToolStripMenuItem GetToolStripMenuM90Rotation()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_M90Rotation;
        }

        public ToolStripMenuItem GetToolStripMenuP90Rotation()
        {
            return (ToolStripMenuItem)ToolStripMenuItem_P90Rotation;
        }
        #endregion 

        #region COM Helper Call Functions
        /// <summary>
        /// Writes the form's own KEY_DOWN_INFO pointer into the caller's slot, so caller and form
        /// share one block; ReleaseResources frees it through Module1.delete, so the caller must
        /// not free it or use it after the form is disposed. Returns 0 and writes nothing for a
        /// null out-pointer, and 1 otherwise, even when the stored pointer is itself null.
        /// </summary>
        public unsafe int GetKeyDownInfo(KEY_DOWN_INFO** ppKeyDownInfo) 
        {
            if (ppKeyDownInfo == null)
            {
                return 0;
            }

            *ppKeyDownInfo = m_pKeyDownInfo;
            return 1;
        }

        /// <summary>
        /// Accepts values from 0 to OPENGLRENDER_MAX - 1 and returns -689 for anything else without
        /// touching either view; valid values return 0. The label option is also toggled on the 2D
        /// layout panel, so label drawing in both views flips together as long as every label
        /// toggle goes through this method.
        /// </summary>
        public int ToggleRenderOption(int nRenderOption)
        {
            if ((nRenderOption < 0) || (nRenderOption >= (int)EOpenGLRenderOptionType.OPENGLRENDER_MAX))
            {
                return -689;
            }

            m_pOpenGLCanvas.ToggleRenderOption(nRenderOption);

            if (nRenderOption == (int)EOpenGLRenderOptionType.OPENGLRENDER_LABEL)
            {
                m_pLayoutPanel.ToggleDrawLabel();
            }

            return 0;
        }

        /// <summary>
        /// Reports the manager's OutputMovie flag, not the checked state of ToolButton_Movie;
        /// SimulatorModeChanged clears that flag on every switch to Sync.
        /// </summary>
        public Boolean IsMovieButtonChecked()
        {
            Boolean bOutputMovie = m_pRobotSimulatorMgr.OutputMovie;
            return bOutputMovie;
        }

        /// <summary>
        /// The text is produced by Module1.FormatElapsedTime; the box is read-only, and this is the
        /// only place in the class that writes its text.
        /// </summary>
        public void SetTimeValue(UInt32 dwTime)
        {
            ToolTextBox_TaktTime.Text = Module1.FormatElapsedTime(dwTime);
        }

        /// <summary>
        /// Writes Enabled directly, unlike SetButtonEnableValue, which marshals through the owning
        /// ToolStrip; callers must already be on the thread that created the form.
        /// </summary>
        public void SetResetCollisionButtonEnable(Boolean bEnable)
        {
            ToolButton_Reset.Enabled = bEnable;
        }

        /// <summary>
        /// Applies the UI state for a simulator mode by switching timers, the mode combo, the
        /// playback control, the object-creating tool buttons and the property grids. Each case
        /// sets only the controls it names, so anything a case leaves out keeps what an earlier
        /// mode set. An exception inside the switch is swallowed by the empty catch, which skips
        /// the rest of that case but still reaches the Mutex releases; an unlisted mode value
        /// changes nothing.
        /// </summary>
        public void SimulatorModeChanged(SimulatorMode nSimulatorMode)
        {
            string[] pFiles = null;
            SimulatorMode nCurrentSimulatorMode = nSimulatorMode;
            // Both timer Mutexes are taken, motion first and playback second, before any timer is
            // touched, so a tick that holds either one on another thread finishes first; on the UI
            // thread, where WinForms timer ticks run, a Mutex is re-entrant and these waits return
            // at once.
            m_TimerMutex.WaitOne();
            m_PlaybackTimerMutex.WaitOne();

            try
            {
                switch (nCurrentSimulatorMode)
                {
                    //////////////////////////////////////////////////////////////
                    // SimulatorMode.Offline
                    //////////////////////////////////////////////////////////////
                    case SimulatorMode.Offline:
                        // Offline stops both motion timers and locks the mode combo and the
                        // playback control; toolbar buttons and grids keep their previous state.
                        Timer_Motion.Enabled = false;
                        PlaybackTimer_Motion.Enabled = false;

                        ToolCombo_Mode.Enabled = false;
                        m_pPlaybackUserControl.Enabled = false;
                        break;

                    //////////////////////////////////////////////////////////////
                    // SimulatorMode.Sync
                    //////////////////////////////////////////////////////////////
                    case SimulatorMode.Sync:
                        // The connected and unconnected Sync branches differ only in the mode
                        // combo and the playback control; everything else, including the timers,
                        // the grids and the tool buttons, is set the same way in both.
                        if (m_pRobotSimulatorMgr.ConnectedRealController)
                        {
                            ObjectTreePanel.Enabled = true;
                            // The two property grids accept edits only while no project is
                            // running; the tree panel itself stays enabled either way.
                            if (m_pRobotSimulatorMgr.ProjectRunning)
                            {
                                ObjectPropertyUltraGrid.Enabled = false;
                                ObjectPropertyAxPropGrid.Enabled = false;
                            }
                            else
                            {
                                ObjectPropertyUltraGrid.Enabled = true;
                                ObjectPropertyAxPropGrid.Enabled = true;
                            }

                            ToolCombo_Mode.Enabled = false;
                            m_pPlaybackUserControl.Enabled = false;

                            ToolButton_Box.Enabled = true;
                            ToolButton_Sphere.Enabled = true;
                            ToolButton_Cylinder.Enabled = true;
                            ToolButton_Plane.Enabled = true;
                            ToolButton_CAD.Enabled = true;
                            ToolButton_Screenshot.Enabled = true;
                            ToolButton_Render.Enabled = true;
                            ToolButton_ClearTaktTime.Enabled = true;

                            // The motion timer runs only when at least one manipulator exists, so
                            // with NumManipulator at 0 TimerClicked is never called in Sync;
                            // playback ticks stop in both branches.
                            if (m_pRobotSimulatorMgr.NumManipulator > 0)
                            {
                                Timer_Motion.Enabled = true;
                            }
                            else
                            {
                                Timer_Motion.Enabled = false;
                            }
                            PlaybackTimer_Motion.Enabled = false;

                            // Sync never records a movie: the flag is cleared here in both
                            // branches, and ToolButton_Movie is disabled after the branches.
                            m_pRobotSimulatorMgr.OutputMovie = false;
                        }
                        else
                        {
                            ObjectTreePanel.Enabled = true;
                            if (m_pRobotSimulatorMgr.ProjectRunning)
                            {
                                ObjectPropertyUltraGrid.Enabled = false;
                                ObjectPropertyAxPropGrid.Enabled = false;
                            }
                            else
                            {
                                ObjectPropertyUltraGrid.Enabled = true;
                                ObjectPropertyAxPropGrid.Enabled = true;
                            }

                            // Without a real controller the user may switch modes from the combo,
                            // and the playback control is told it is not in playback mode.
                            ToolCombo_Mode.Enabled = true;
                            m_pPlaybackUserControl.Enabled = true;
                            m_pPlaybackUserControl.SetPlaybackMode(false);

                            ToolButton_Box.Enabled = true;
                            ToolButton_Sphere.Enabled = true;
                            ToolButton_Cylinder.Enabled = true;
                            ToolButton_Plane.Enabled = true;
                            ToolButton_CAD.Enabled = true;
                            ToolButton_Screenshot.Enabled = true;
                            ToolButton_Render.Enabled = true;
                            ToolButton_ClearTaktTime.Enabled = true;

                            if (m_pRobotSimulatorMgr.NumManipulator > 0)
                            {
                                Timer_Motion.Enabled = true;
                            }
                            else
                            {
                                Timer_Motion.Enabled = false;
                            }
                            PlaybackTimer_Motion.Enabled = false;

                            m_pRobotSimulatorMgr.OutputMovie = false;
                        }


                        ToolButton_Movie.Enabled = false;

                        break;

                    //////////////////////////////////////////////////////////////
                    // SimulatorMode.Operation
                    //////////////////////////////////////////////////////////////
                    case SimulatorMode.Operation:
                        // Operation stops both ticks and leaves every button, grid and combo as
                        // the previous mode left it.
                        Timer_Motion.Enabled = false;
                        PlaybackTimer_Motion.Enabled = false;

                        break;

                    //////////////////////////////////////////////////////////////
                    // SimulatorMode.Playback
                    //////////////////////////////////////////////////////////////
                    case SimulatorMode.Playback:
                        // Playback shows the tree but makes both property grids read-only and
                        // disables the object-creating buttons, Hand, Screenshot and
                        // ClearTaktTime; only the playback timer runs.
                        ObjectTreePanel.Enabled = true;
                        ObjectPropertyUltraGrid.Enabled = false;
                        ObjectPropertyAxPropGrid.Enabled = false;
                        m_pPlaybackUserControl.Enabled = true;

                        m_pPlaybackUserControl.SetPlaybackMode(true);

                        ToolButton_Box.Enabled = false;
                        ToolButton_Sphere.Enabled = false;
                        ToolButton_Cylinder.Enabled = false;
                        ToolButton_Plane.Enabled = false;
                        ToolButton_CAD.Enabled = false;
                        ToolButton_Hand.Enabled = false;
                        ToolButton_Screenshot.Enabled = false;
                        ToolButton_ClearTaktTime.Enabled = false;

                        Timer_Motion.Enabled = false;
                        PlaybackTimer_Motion.Enabled = true;

                        // The movie button is enabled only when the project folder holds at least
                        // one *.jpos file; with ProjectDirectory null it keeps its previous state.
                        // Directory.GetFiles throws for a folder that does not exist, the catch
                        // below swallows that, and the clipboard notice after it is then skipped.
                        if (m_pRobotSimulatorMgr.ProjectDirectory != null)
                        {
                            pFiles = Directory.GetFiles(m_pRobotSimulatorMgr.ProjectDirectory, "*.jpos");
                            if ((pFiles != null) && (pFiles.Length > 0))
                            {
                                ToolButton_Movie.Enabled = true;
                            }
                            else
                            {
                                ToolButton_Movie.Enabled = false;
                            }
                        }
                        // Sends ClipboardChangedEventArgs with both flags false for the current
                        // selection, which may be null when no node is selected.
                        m_pRobotSimulatorMgr.NotifyClipboadChanged(m_SelectedTreenodeTagInfo, new beldaNor.ClipboardChangedEventArgs(false, false));
                        break;
                }
            }
            catch (System.Exception)
            {

            }
            

            // These releases follow the try/catch, so they run even when a case threw; they free
            // the Mutexes in the same order they were taken.
            m_TimerMutex.ReleaseMutex();
            m_PlaybackTimerMutex.ReleaseMutex();
        }

        /// <summary>
        /// Restores the clipboard notice that the Playback case of SimulatorModeChanged turned off:
        /// for a selected node whose object type is 1 to 4, the first flag is sent as true and the
        /// second reports whether the copy buffer holds objects. With no selection, or any other
        /// object type, nothing is sent and the earlier notice stands.
        /// </summary>
        public unsafe void SimulatorModeChangedSyncFromPlayback()
        {
            if (m_SelectedTreenodeTagInfo != null)
            {
                switch (Module1.ROBOTOBJECT_GetObjectType(m_SelectedTreenodeTagInfo.pWorldObject))
                {
                    //////////////////////////////////////////////////////////////
                    // 1-> CS1
                    //////////////////////////////////////////////////////////////
                    case 1:
                    //////////////////////////////////////////////////////////////
                    // 2-> CS2
                    //////////////////////////////////////////////////////////////
                    case 2:
                    //////////////////////////////////////////////////////////////
                    // 3-> CS3
                    //////////////////////////////////////////////////////////////
                    case 3:
                    //////////////////////////////////////////////////////////////
                    // 4-> CS4
                    //////////////////////////////////////////////////////////////
                    case 4:
                        //////////////////////////////////////////////////////////////
                        // Paste Enable/Disable
                        //////////////////////////////////////////////////////////////
                        m_pRobotSimulatorMgr.NotifyClipboadChanged(m_SelectedTreenodeTagInfo, new beldaNor.ClipboardChangedEventArgs(true, m_pRobotSimulatorMgr.CopyPasteInfoHasObjects()));
                        break;
                }
            }
        }

        /// <summary>
        /// Sets any public property of a ToolStripComboBox by name from any thread. Invoke is
        /// synchronous and re-enters this same method on the UI thread, where the else branch runs.
        /// The combo must currently sit on a ToolStrip, because GetCurrentParent's result is used
        /// without a null check.
        /// </summary>
        public static void SetComboBoxPropertyValue(ToolStripComboBox pComboBox, string pPropName, object pPropValue)
        {
            ToolStrip pToolstrip = null;
            SetComboBoxValueCallback pCallback = null;
            Type pType = null;
            PropertyInfo pPropertyInfo = null;

            pType = null;
            pPropertyInfo = null;

            pToolstrip = pComboBox.GetCurrentParent();
            // A ToolStripItem is not a Control and has no InvokeRequired, so the owning ToolStrip
            // both answers the thread question and performs the marshalling.
            if (pToolstrip.InvokeRequired)
            {
                pCallback = new SetComboBoxValueCallback(RobotSimulatorForm.SetComboBoxPropertyValue);
                pToolstrip.Invoke(pCallback, new object[] { pComboBox, pPropName, pPropValue });
            }
            else
            {

                pType = pComboBox.GetType();
                if (pType != null)
                {
                    // An unknown property name finds no PropertyInfo and the call quietly does
                    // nothing; a value of the wrong type makes SetValue throw, and Invoke carries
                    // that exception back to the calling thread.
                    pPropertyInfo = pType.GetProperty(pPropName);
                    if (pPropertyInfo != null)
                    {
                        pPropertyInfo.SetValue(pComboBox, pPropValue, null);
                    }
                }
            }
        }

        /// <summary>
        /// Cross-thread setter for SelectedIndex. When the index actually changes,
        /// SelectedIndexChanged fires on the UI thread, so on ToolCombo_Mode an index of 0 or 1
        /// also switches the simulator mode; -1 clears the selection and switches nothing.
        /// </summary>
        public static void SetComboBoxSelectedIndexValue(ToolStripComboBox pComboBox, int nIndex)
        {
            ToolStrip pToolstrip = null;
            SetComboBoxSelectedIndexCallback pCallback = null;

            pToolstrip = pComboBox.GetCurrentParent();
            if (pToolstrip.InvokeRequired)
            {
                pCallback = new SetComboBoxSelectedIndexCallback(RobotSimulatorForm.SetComboBoxSelectedIndexValue);
                pToolstrip.Invoke(pCallback, new object[] { pComboBox, nIndex });
            }
            else
            {
                pComboBox.SelectedIndex = nIndex;
            }
        }

        /// <summary>
        /// Cross-thread Enabled setter for a toolbar button, marshalled through its ToolStrip the
        /// same way as SetComboBoxPropertyValue; RemoveHandStartUpdate uses it for ToolButton_Hand.
        /// </summary>
        public static void SetButtonEnableValue(ToolStripButton pButton, Boolean bEnable)
        {
            ToolStrip pToolstrip = null;
            SetButtonEnableCallback pCallback = null;

            pToolstrip = pButton.GetCurrentParent();
            if (pToolstrip.InvokeRequired)
            {
                pCallback = new SetButtonEnableCallback(RobotSimulatorForm.SetButtonEnableValue);
                pToolstrip.Invoke(pCallback, new object[] { pButton, bEnable });
            }
            else
            {
                pButton.Enabled = bEnable;
            }
        }

        /// <summary>
        /// Control variant of SetComboBoxPropertyValue: the control itself answers InvokeRequired
        /// and performs the Invoke, so no parent ToolStrip is involved.
        /// </summary>
        public static void SetControlPropertyValue(Control pControl, string pPropName, object pPropValue)
        {
            SetControlValueCallback pCallback = null;
            Type pType = null;
            PropertyInfo pPropertyInfo = null;

            pType = null;
            pPropertyInfo = null;

            if (pControl.InvokeRequired)
            {
                pCallback = new SetControlValueCallback(RobotSimulatorForm.SetControlPropertyValue);
                // The three values travel through Invoke's params array and arrive as the
                // callback's three arguments.
                pControl.Invoke(pCallback, pControl, pPropName, pPropValue);
            }
            else
            {

                pType = pControl.GetType();
                if (pType != null)
                {
                    pPropertyInfo = pType.GetProperty(pPropName);
                    if (pPropertyInfo != null)
                    {
                        pPropertyInfo.SetValue(pControl, pPropValue, null);
                    }
                }
            }
        }

        /// <summary>
        /// RobotSimulatorForm_Activated calls this. It shows the 3D panel and rebinds the canvas if
        /// the panel's handle has changed, then checks the cursor: if it lies over one of six
        /// toolbar buttons and that button is enabled, PerformClick raises the button's Click. Only
        /// the first match in the else-if chain is clicked, and a cursor anywhere else does
        /// nothing.
        /// </summary>
        public void SimulatorFormActivate()
        {
            unsafe
            {
                this.MainViewPanel.Visible = true;

                // The canvas keeps the handle it was set up on; when MainViewPanel now has a
                // different handle, ResetGL binds the canvas to the current one.
                // RobotSimulatorForm_Enter repeats this check and also resizes.
                if (m_pOpenGLCanvas.MainViewPanelHandle != this.MainViewPanel.Handle)
                {
                    m_pOpenGLCanvas.ResetGL(this.MainViewPanel.Handle);
                }

                Point pPosition;

                // The cursor is turned into form-client coordinates, while ToolStripItem.Bounds
                // are relative to the ToolStrip; the two agree because ToolStrip_Form is placed at
                // client point (0, 0), and moving the strip away from that origin would break the
                // match.
                pPosition = this.PointToClient(Cursor.Position);

                // Check cursor position and click the button under it.
                if (ToolButton_Reset.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_Reset.Enabled == true)
                    {
                        ToolButton_Reset.PerformClick();
                    }
                }
                else if (ToolButton_Render.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_Render.Enabled == true)
                    {
                        ToolButton_Render.PerformClick();
                    }
                }
                else if (ToolButton_Screenshot.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_Screenshot.Enabled == true)
                    {
                        ToolButton_Screenshot.PerformClick();
                    }
                }
                else if (ToolButton_ClearTaktTime.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_ClearTaktTime.Enabled == true)
                    {
                        ToolButton_ClearTaktTime.PerformClick();
                    }
                }
                else if (ToolButton_Hand.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_Hand.Enabled == true)
                    {
                        ToolButton_Hand.PerformClick();
                    }
                }
                else if (ToolButton_ClearTrack.Bounds.Contains(pPosition) == true)
                {
                    if (ToolButton_ClearTrack.Enabled == true)
                    {
                        ToolButton_ClearTrack.PerformClick();
                    }
                }


            }
        }

        
        /// <summary>
        /// Refreshes one pallet row when the selected node is this robot's pallet view. nPalletID
        /// is used directly as both the DataTable row index and the grid row index, so it must be a
        /// 0-based row number below the row count. An undefined pallet gets Visible false and a
        /// disabled cell; a defined one gets an editable cell with Visible copied from bVisible.
        /// </summary>
        public unsafe void RobotPalletSettingChanged(WorldObject* pWorldObjectRobot, Int32 nPalletID, Boolean bDefined, Boolean bVisible)
        {
            if (m_SelectedTreenodeTagInfo != null)
            {
                if ((m_SelectedTreenodeTagInfo.pWorldObject == pWorldObjectRobot) && (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_RobotPallet))
                {
                    if (bDefined == false)
                    {
                        m_pRobotMonitorTable.Rows[nPalletID]["Visible"] = false;
                        ObjectPropertyUltraGrid.Rows[nPalletID].Cells["Visible"].Activation = Activation.Disabled;
                    }
                    else
                    {
                        ObjectPropertyUltraGrid.Rows[nPalletID].Cells["Visible"].Activation = Activation.AllowEdit;
                        if (bVisible == true)
                        {
                            m_pRobotMonitorTable.Rows[nPalletID]["Visible"] = true;
                        }
                        else
                        {
                            m_pRobotMonitorTable.Rows[nPalletID]["Visible"] = false;
                        }
                    }
                }

                // Runs whenever any node is selected, even when the row update above did not
                // apply; with no selection it is skipped.
                m_pRobotSimulatorMgr.SetAllDifferentAsPrev();
            }
        }

        /// <summary>
        /// Hands the same pointer first to the 2D layout and then to the 3D canvas.
        /// </summary>
        public unsafe void SetPaneCoordinateInfo(COORDINATE_SYSTEM_INFO* pCoordinateSystemInfo)
        {
            m_pLayoutPanel.SetCoordinateSystemInfo(pCoordinateSystemInfo);
            m_pOpenGLCanvas.SetCoordinateSystemInfo(pCoordinateSystemInfo);
        }

        /// <summary>
        /// Only Japanese changes fonts: the charset is set, the font name comes from caption 3150
        /// and the point size from caption 3151, both applied to titles and body, and IME input
        /// follows the parent. Every other language only disables the IME and keeps the current
        /// fonts.
        /// </summary>
        public void SetLanguage(int nLanguageID)
        {
            string fontName=null;
            if (nLanguageID == (int)ELanguageType.Japanese)
            {
                ObjectPropertyAxPropGrid.FontCharset = 128; // SHIFTJIS_CHARSET
                fontName = beldaNor.CCaptions.GetCaption(3150);
                int tryvalue;
                // If caption 3151 is not an integer, TryParse leaves tryvalue at 0, and that 0 is
                // written as both font sizes.
                int.TryParse(beldaNor.CCaptions.GetCaption(3151), out tryvalue);
                ObjectPropertyAxPropGrid.TitleFontName = fontName;
                ObjectPropertyAxPropGrid.TitleFontSize = tryvalue;
                ObjectPropertyAxPropGrid.FontName = fontName;
                ObjectPropertyAxPropGrid.FontSize = tryvalue;
                ObjectPropertyAxPropGrid.ImeMode = ImeMode.Inherit;
            }
            else
            {
                ObjectPropertyAxPropGrid.ImeMode = ImeMode.Disable;
            }
        }

        /// <summary>
        /// Takes a point in MainViewPanel client coordinates; for example (10, 20), with the
        /// panel's client origin at screen (300, 200), moves the cursor to screen (310, 220).
        /// </summary>
        public void OpenGLCanvasSetCursorPosition(Point CursorPosition)
        {
            Cursor.Position = MainViewPanel.PointToScreen(CursorPosition);
        }

        /// <summary>
        /// The projection wrappers hand the caller's pointers straight to the canvas, which reads
        /// one and writes the other, so both must point to valid memory for the length of the call.
        /// </summary>
        public unsafe void OpenGLCanvasProjectPoint(Tuple3f_t* pToProject, Tuple3f_t* pProjected)
        {
            m_pOpenGLCanvas.ProjectPoint(pToProject, pProjected);
        }

        public unsafe void OpenGLCanvasUnprojectPoint(Tuple3f_t* pToUnproject, Tuple3f_t* pUnprojected)
        {
            m_pOpenGLCanvas.UnprojectPoint(pToUnproject, pUnprojected);
        }

        /// <summary>
        /// Draws at once, without going through a window message, and only while the form is
        /// visible; MainViewPanel_OnPaint draws whenever the panel is painted.
        /// </summary>
        public void OpenGLCanvasOnPaint()
        {
            if (this.Visible)
                m_pOpenGLCanvas.OnPaint();
        }

        /// <summary>
        /// The initial RSO_NOERROR is always overwritten, so the canvas's result code is returned
        /// unchanged; the other OpenGLCanvasGet wrappers below follow the same pattern.
        /// </summary>
        public unsafe int OpenGLCanvasGetWindowSize(int* pWidth, int* pHeight)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetWindowSize(pWidth, pHeight);

            return nResult;
        }

        /// <summary>
        /// The canvas fills the width, the height and the data pointer; this wrapper neither
        /// allocates nor frees the data.
        /// </summary>
        public unsafe int OpenGLCanvasCaptureScreenShot(int* pWidth, int* pHeight, Byte** ppData)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.CaptureScreenShot(pWidth, pHeight, ppData);

            return nResult;
        }

        public unsafe int OpenGLCanvasGetInputInfo(GLCANVAS_INPUT_INFO** ppGLCanvasInputInfo)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetGLCanvasInputInfo(ppGLCanvasInputInfo);

            return nResult;
        }

        public unsafe int OpenGLCanvasGetRenderInfo(GLCANVAS_RENDER_INFO** ppGLCanvasRenderInfo)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetGLCanvasRenderInfo(ppGLCanvasRenderInfo);

            return nResult;
        }

        public unsafe int OpenGLCanvasGetCameraInfo(GLCANVAS_CAMERA_INFO** ppGLCanvasCameraInfo)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetGLCanvasCameraInfo(ppGLCanvasCameraInfo);

            return nResult;
        }

        public unsafe int OpenGLCanvasGetSelectedObjectInfo(GLCANVAS_SELECTED_OBJECT_INFO** ppGLCanvasSelectedObjectInfo)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetGLCanvasSelectedObjectInfo(ppGLCanvasSelectedObjectInfo);

            return nResult;
        }

        public unsafe int OpenGLCanvasGetSelectedMode(SelectedMode* pSelectedMode)
        {
            int nResult = EC_CODES.RSO_NOERROR;
            nResult = m_pOpenGLCanvas.GetGLCanvasSelectedMode(pSelectedMode);

            return nResult;
        }

        /// <summary>
        /// Unlike OpenGLCanvasOnPaint, this goes through the panel: Refresh invalidates and
        /// repaints it at once, and the repaint reaches the canvas through MainViewPanel_OnPaint. A
        /// hidden form skips it.
        /// </summary>
        public void OpenGLCanvasRefresh()
        {
            if (true == this.Visible)
                MainViewPanel.Refresh();
        }

        public void OpenGLCanvasResetCameraInfo()
        {
            m_pOpenGLCanvas.ResetCameraInfo();
        }

        public void OpenGLCanvasResetSelectedObjectInfo()
        {
            m_pOpenGLCanvas.ResetSelectedObjectInfo();
        }

        public unsafe void OpenGLCanvasSetRobotDef(ROBOT_DEF* pRobotDef)
        {
            m_pOpenGLCanvas.SetRobotDef(pRobotDef);
        }

        public void OpenGLCanvasInitCameraView()
        {
            m_pOpenGLCanvas.InitCameraView();
        }

        /// <summary>
        /// Resets the playback control, then, with a project loaded, allows a new log only outside
        /// Playback mode, and finally enables the movie button if the project folder holds any
        /// *.jpos file. With ProjectName null, NewLogEnabled keeps its value; with ProjectDirectory
        /// null, the movie button keeps its state.
        /// </summary>
        public void PlaybackControlReset()
        {
            string[] pFiles = null;

            m_pPlaybackUserControl.ResetPlaybackUserControl();

            if (m_pRobotSimulatorMgr.ProjectName != null)
            {
                if (m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Playback)
                {
                    m_pPlaybackUserControl.NewLogEnabled = false;
                }
                else
                {
                    m_pPlaybackUserControl.NewLogEnabled = true;
                }
            }
            
            // Same *.jpos test as the Playback case of SimulatorModeChanged, but with no try/catch
            // around it, so an exception from Directory.GetFiles for a missing folder reaches the
            // caller.
            if(m_pRobotSimulatorMgr.ProjectDirectory != null)
            {
                pFiles = Directory.GetFiles(m_pRobotSimulatorMgr.ProjectDirectory, "*.jpos");
                if ((pFiles != null) && (pFiles.Length > 0))
                {
                    ToolButton_Movie.Enabled = true;
                }
                else
                {
                    ToolButton_Movie.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clears the playback control and disables the movie button, whatever files the project
        /// folder holds.
        /// </summary>
        public void PlaybackControlClear()
        {
            m_pPlaybackUserControl.ClearPlaybackUserControl();
            ToolButton_Movie.Enabled = false;
        }

        public void PlaybackControlSetMaxTime(double lfPlaybackMaxTime, double lfInterval, double lfLength)
        {
            m_pPlaybackUserControl.SetPlaybackMaxTime(lfPlaybackMaxTime, lfInterval, lfLength);
        }

        public void PlaybackControlSetTimeValue(double lfTime)
        {
            m_pPlaybackUserControl.SetPlaybackTimeValue(lfTime);
        }

        public void PlaybackControlSetPlaySpeedValue(int nSpeed)
        {
            m_pPlaybackUserControl.SetPlaybackPlaySpeedValue(nSpeed);
        }
        
        public void PlaybackControlSetSamplingValueText(double lfInterval)
        {
            m_pPlaybackUserControl.SetPlaybackSamplingValueText(lfInterval);
        }

        public void PlaybackControlSetIsRunning(Boolean bIsRunning)
        {
            m_pPlaybackUserControl.SetIsPlaybackRunning(bIsRunning);
        }

        public void PlaybackControlSetIsFilename(Boolean bIsName)
        {
            m_pPlaybackUserControl.SetIsPlaybackFilename(bIsName);
        }

        /// <summary>
        /// These getters read state back from the playback control on each call; the form caches
        /// none of it.
        /// </summary>
        public Boolean PlaybackControlIsLoop()
        {
            Boolean bIsLoop = m_pPlaybackUserControl.IsLoop();

            return bIsLoop;
        }

        public int PlaybackControlGetPlaySpeed()
        {
            int nPlaySpeed = m_pPlaybackUserControl.GetPlaySpeed();

            return nPlaySpeed;
        }

        public string PlaybackControlGetCurrentLogName()
        {
            string pCurrentLogName = m_pPlaybackUserControl.GetCurrentLogName();

            return pCurrentLogName;
        }

        public Boolean PlaybackContorolGetRecordFlag()
        {
            Boolean bRecordFlag = m_pPlaybackUserControl.GetPlaybackRecordFlag();

            return bRecordFlag;
        }

        public void ObjectListTreeViewRecreate()
        {
            m_pObjectListTreeView.Recreate();
        }

        public unsafe WorldObject* ObjectListTreeViewGetSelectedObject()
        {
            WorldObject* pSelectedObject = m_pObjectListTreeView.GetSelectedObject();

            return pSelectedObject;
        }

        /// <summary>
        /// Returns the tree's SelectedNode, which is null when nothing is selected.
        /// </summary>
        public TreeNode ObjectListTreeViewGetSelectedNode()
        {
            TreeNode pNode = m_pObjectListTreeView.SelectedNode;
            return pNode;
        }

        public List<TreeNode> ObjectListTreeViewFindRobotNodeAll()
        {
            List<TreeNode> nodesList = m_pObjectListTreeView.FindRobotNodeAll();

            return nodesList;
        }

        /// <summary>
        /// Selects the first root node, or clears the selection when the tree is empty. In the
        /// empty case the selection tag is dropped and the AxPropGrid emptied, while
        /// ObjectPropertyUltraGrid and its tables are left untouched.
        /// </summary>
        public void ObjectListTreeViewSetSelectRootNode()
        {
            if (m_pObjectListTreeView.Nodes.Count == 0)
            {
                m_SelectedTreenodeTagInfo = null;

                ObjectPropertyAxPropGrid.AllowRedraw = false;
                ObjectPropertyAxPropGrid.RemoveAllProps();
                ObjectPropertyAxPropGrid.AllowRedraw = true;
            }
            else
            {
                if (m_pObjectListTreeView.Nodes[0] != null)
                {
                    m_pObjectListTreeView.SelectedNode = m_pObjectListTreeView.Nodes[0];
                    // Runs the form's after-select handler with the new node and then gives the
                    // tree keyboard focus.
                    OnTreeViewAfterSelect(this, new TreeViewEventArgs(m_pObjectListTreeView.SelectedNode));
                    m_pObjectListTreeView.Select();
                }
            }
        }

        /// <summary>
        /// Looks up the tree node for a native object pointer; when none is found, the current
        /// selection stays as it is.
        /// </summary>
        public unsafe void ObjectListTreeViewSetSelectedObject(WorldObject* pSelectedObject)
        {
            TreeNode pWantSelectNode = null;

            pWantSelectNode = m_pObjectListTreeView.FindObjectNode(pSelectedObject);
            if (pWantSelectNode != null)
            {
                m_pObjectListTreeView.SelectedNode = pWantSelectNode;
            }
        }

        /// <summary>
        /// Marks the manager's object set as updated, adds the object to the 2D layout and then to
        /// the tree, and draws the 3D view directly, bypassing the visibility check in
        /// OpenGLCanvasOnPaint.
        /// </summary>
        public unsafe void AddObjectEndUpdate(WorldObject* pWorldObject)
        {
            m_pRobotSimulatorMgr.SetUpdateSimulatorObjects();

            m_pLayoutPanel.ObjectAdded(pWorldObject);
            m_pObjectListTreeView.ObjectAdded(pWorldObject);

            m_pOpenGLCanvas.OnPaint();
        }

        /// <summary>
        /// Like AddObjectEndUpdate, but it also refreshes the property grids through
        /// ModifyObjectPropertyUpdate and runs the manager's collision check, and only then draws.
        /// </summary>
        public unsafe void ModifyObjectEndUpdate(WorldObject* pWorldObject)
        {
            m_pRobotSimulatorMgr.SetUpdateSimulatorObjects();
            m_pLayoutPanel.ObjectModified(pWorldObject);
            m_pObjectListTreeView.ObjectModified(pWorldObject);
            ModifyObjectPropertyUpdate(pWorldObject);

            m_pRobotSimulatorMgr.CheckCollision();

            m_pOpenGLCanvas.OnPaint();
        }

        /// <summary>
        /// Name-only variant: it skips SetUpdateSimulatorObjects, the property grids and the
        /// collision check, and only refreshes the two views and redraws.
        /// </summary>
        public unsafe void ModifyRobotNameEndUpdate(WorldObject* pWorldObject)
        {
            m_pLayoutPanel.ObjectModified(pWorldObject);
            m_pObjectListTreeView.ObjectModified(pWorldObject);

            m_pOpenGLCanvas.OnPaint();
        }

        /// <summary>
        /// Unlike the add and modify paths, this does not redraw the 3D view. When the removal
        /// leaves the tree empty, the selection tag is dropped, the AxPropGrid emptied, and the
        /// manager gets a clipboard notice with both flags false and a null selection.
        /// </summary>
        public unsafe void RemoveObjectStartUpdate(WorldObject* pWorldObject)
        {
            m_pRobotSimulatorMgr.SetUpdateSimulatorObjects();
            m_pLayoutPanel.ObjectRemoved(pWorldObject);
            m_pObjectListTreeView.ObjectRemoved(pWorldObject);

            //////////////////////////////////////////////////////////////////////
            // Clear the selection and the property grid if all objects have been removed.
            if (m_pObjectListTreeView.Nodes.Count == 0)
            {
                m_SelectedTreenodeTagInfo = null;

                ObjectPropertyAxPropGrid.AllowRedraw = false;
                ObjectPropertyAxPropGrid.RemoveAllProps();
                ObjectPropertyAxPropGrid.AllowRedraw = true;

                m_pRobotSimulatorMgr.NotifyClipboadChanged(m_SelectedTreenodeTagInfo, new beldaNor.ClipboardChangedEventArgs(false, false));
            }
        }

        /// <summary>
        /// After the tree drops the hand, the Hand button is enabled only when the selected node is
        /// a robot object whose tag type is 0; no selection, or any other node, disables it. The
        /// button goes through SetButtonEnableValue, which marshals to the UI thread when needed.
        /// </summary>
        public unsafe void RemoveHandStartUpdate(WorldObject* pWorldObject)
        {
            m_pRobotSimulatorMgr.SetUpdateSimulatorObjects();
            m_pLayoutPanel.ObjectModified(pWorldObject);
            m_pObjectListTreeView.HandRemoved(pWorldObject);

            if (m_SelectedTreenodeTagInfo != null)
            {
                if ((Module1.ROBOTOBJECT_GetObjectType(m_SelectedTreenodeTagInfo.pWorldObject) == (int)ObjectType.Robot) && (m_SelectedTreenodeTagInfo.nTagInfoType == 0))
                {
                    RobotSimulatorForm.SetButtonEnableValue(ToolButton_Hand, true);
                }
                else
                {
                    RobotSimulatorForm.SetButtonEnableValue(ToolButton_Hand, false);
                }
            }
            else
            {
                RobotSimulatorForm.SetButtonEnableValue(ToolButton_Hand, false);
            }
        }

        /// <summary>
        /// Clears both views in one step and leaves the selection tag and the property grids as
        /// they are.
        /// </summary>
        public void ClearObjectUpdate()
        {
            m_pRobotSimulatorMgr.SetUpdateSimulatorObjects();

            m_pLayoutPanel.ObjectCleared();
            m_pObjectListTreeView.ObjectCleared();
        }

        /// <summary>
        /// Rebuilds the point-file list shown when the selected node is this object's point-file
        /// view. File names are read from the native object, sorted, given a visibility state each,
        /// and written into m_pPointFileMonitorTable row by row in sorted order; surplus rows are
        /// then deleted and the grid rebound. The Name column is unlocked for the rewrite and
        /// locked again at the end.
        /// </summary>
        public unsafe void ModifyPointFilePropertyUpdate(WorldObject* pWorldObject, String strSrcPointfile, String strDstPointfile)
        {
            int nCount;
            int nTempCount, nTempFileNo;
            String[] pFilenameArray = null;
            int[] nArray = null;
            int nRows, nItem;
            char* pTempFilename;
            char* pFilename;
            int nUsingFileNo, nDefinedPointNo;
            POINT_SETTING_INFO* pTempPointSettingInfo = null;
            DataRow pRow, pDelRow;
            System.StringComparer pSComp = null;

            nArray = null;
            pDelRow = null;
            pRow = null;

            if (m_SelectedTreenodeTagInfo == null)
            {
                return;
            }

            if ((m_SelectedTreenodeTagInfo.pWorldObject == pWorldObject) && (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_PointFile))
            {
                // Change the ReadOnly.
                m_pPointFileMonitorTable.Columns["Name"].ReadOnly = false;

                // nRows is taken before any row is added or removed, and later decides which rows
                // already exist and which surplus rows to delete. Existing names are cleared
                // first, so no row keeps a name from an earlier list.
                nRows = m_pPointFileMonitorTable.Rows.Count;
                for (nItem = 0; nItem < nRows; nItem++)
                {
                    m_pPointFileMonitorTable.Rows[nItem]["Name"] = null;
                }

                // File names are fetched by index from 0 to nCount - 1. A count of 0 leaves empty
                // arrays, so both write loops are skipped and every existing row is deleted.
                nCount = (int)Module1.ROBOTOBJECT_GetPointFileSettingInfoCount(pWorldObject);

                pFilename = (char*)0;

                pFilenameArray = new String[nCount];
                for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                {
                    pFilename = Module1.ROBOTOBJECT_GetPointFilename(m_SelectedTreenodeTagInfo.pWorldObject, (UInt32)nTempCount);
                    pFilenameArray[nTempCount] = new String(pFilename);
                }

                // Sorting is case-insensitive under the current culture, so "beta" and "Alpha" end
                // up as "Alpha", "beta"; the second ModifyPointPropertyUpdate overload sorts the
                // same way, which keeps its row indices aligned with these rows.
                pSComp = StringComparer.CurrentCultureIgnoreCase;
                Array.Sort(pFilenameArray, pSComp);

                // 0: points defined but none visible, 1: all visible, 2: partly visible, 3: no points defined
                nArray = new int[nCount];
                for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                {
                    nTempFileNo = 0;
                    nUsingFileNo = 0;
                    nDefinedPointNo = 0;

                    // The name is copied into unmanaged UTF-16 memory for the native lookup and
                    // freed as soon as the lookup returns, so the native side must not keep that
                    // pointer.
                    pTempFilename = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pFilenameArray[nTempCount]);
                    nTempFileNo = Module1.ROBOTOBJECT_GetPointFileMapNumberbyFilename(m_SelectedTreenodeTagInfo.pWorldObject, pTempFilename);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pTempFilename);

                    if (nTempFileNo != -1)
                    {
                        // Each file is scanned over point slots 0 to 999, and slots returning null
                        // are skipped. The flag at byte 4 counts a point as defined, and the flag
                        // at byte 5, checked only for defined points, counts it as visible.
                        for (nItem = 0; nItem < 1000; nItem++)
                        {
                            pTempPointSettingInfo = Module1.ROBOTOBJECT_GetPointSettingInfo(m_SelectedTreenodeTagInfo.pWorldObject, (UInt32)nTempFileNo, (UInt16)nItem);
                            if (pTempPointSettingInfo != null)
                            {
                                if (*(Boolean*)((Byte*)pTempPointSettingInfo + 4) == true)
                                {
                                    nDefinedPointNo++;
                                    if (*(Boolean*)((Byte*)pTempPointSettingInfo + 5) == true)
                                    {
                                        nUsingFileNo++;
                                    }
                                }
                            }
                        }

                        // Worked cases: 5 defined and 5 visible give 1; 5 defined and 2 visible
                        // give 2; 5 defined and 0 visible give 0; 0 defined gives 3, since both
                        // counters are 0 and equal.
                        if (nUsingFileNo > 0)
                        {
                            if (nUsingFileNo == nDefinedPointNo)
                            {
                                nArray[nTempCount] = 1;
                            }
                            else
                            {
                                nArray[nTempCount] = 2;
                            }
                        }
                        else
                        {

                            if (nUsingFileNo == nDefinedPointNo)
                            {
                                nArray[nTempCount] = 3;
                            }
                            else
                            {
                                nArray[nTempCount] = 0;
                            }
                        }

                    }
                    else
                    {
                        // A name the native side cannot map to a number (-1) leaves both counters
                        // at 0, which always yields 3, the same as a file with no defined points.
                        if (nUsingFileNo == nDefinedPointNo)
                        {
                            nArray[nTempCount] = 3;
                        }
                        else
                        {
                            nArray[nTempCount] = 0;
                        }
                    }
                }

                for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                {

                    // Rows past the original count are appended, so after this loop row i holds
                    // the i-th sorted name for every i below nCount.
                    if (nTempCount >= nRows)
                    {
                        pRow = m_pPointFileMonitorTable.NewRow();

                        m_pPointFileMonitorTable.Rows.Add(pRow);
                        m_pPointFileMonitorTable.Rows[nTempCount]["Name"] = pFilenameArray[nTempCount];
                    }
                    else
                    {
                        m_pPointFileMonitorTable.Rows[nTempCount]["Name"] = pFilenameArray[nTempCount];
                    }

                    // State 3 writes false and locks the cell, 1 writes true, 2 writes DBNull and
                    // 0 writes false; every state except 3 leaves the cell editable.
                    if (nArray[nTempCount] == 3)
                    {
                        m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = false;
                        ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.Disabled;
                    }
                    else if (nArray[nTempCount] == 1)
                    {
                        m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = true;
                        ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                    }
                    else if (nArray[nTempCount] == 2)
                    {
                        m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = (object)DBNull.Value;
                        ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                    }
                    else
                    {
                        m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = false;
                        ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                    }
                }


                // Surplus rows are deleted from the last one backwards, so each deletion leaves
                // the indices of the rows still to delete unchanged; with 6 old rows and 4 files,
                // row 5 and then row 4 are removed.
                if (nRows > nCount)
                {
                    for (nTempCount = nRows - 1; nTempCount >= nCount; nTempCount--)
                    {
                        pDelRow = m_pPointFileMonitorTable.Rows[nTempCount];
                        m_pPointFileMonitorTable.Rows.Remove(pDelRow);
                    }
                }
                // The column is locked again and the grid rebound once, after every row is final.
                m_pPointFileMonitorTable.Columns["Name"].ReadOnly = true;

                ObjectPropertyUltraGrid.DataBind();
            }
        }

        /// <summary>
        /// Redraws the whole point list of one file when the selected node shows the points of that
        /// same file, that is when nParam equals PointfileNo. Row n of m_pPointMonitorTable and of
        /// the grid stands for point slot n, so both must hold at least 1000 rows.
        /// </summary>
        public unsafe void ModifyPointPropertyUpdate(WorldObject* pWorldObject, Int32 PointfileNo)
        {
            if (m_SelectedTreenodeTagInfo == null)
            {
                return;
            }

            //////////////////////////////////////////////////////////////////////
            // Point List Updating
            if ((m_SelectedTreenodeTagInfo.pWorldObject == pWorldObject) && (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Point))
            {
                // A file number of -1 returns without changes, and so does the number of any file
                // other than the one on display.
                if (PointfileNo != -1)
                {
                    if (m_SelectedTreenodeTagInfo.nParam == PointfileNo)
                    {
                        POINT_SETTING_INFO* pPointSettingInfo = null;
                        Int32 nCount;
                        // Change the ReadOnly.
                        m_pPointMonitorTable.Columns["Name"].ReadOnly = false;

                        // First pass: every row is blanked, set to false and locked. The second
                        // pass fills the defined slots and writes the same blank values again for
                        // the rest, so after both loops each row reflects the native state.
                        for (nCount = 0; nCount < 1000; nCount++)
                        {
                            ObjectPropertyUltraGrid.Rows[nCount].Cells["Visible"].Activation = Activation.Disabled;
                            m_pPointMonitorTable.Rows[nCount]["Name"] = null;
                            m_pPointMonitorTable.Rows[nCount]["Visible"] = false;
                        }

                        for (nCount = 0; nCount < 1000; nCount++)
                        {
                            pPointSettingInfo = Module1.ROBOTOBJECT_GetPointSettingInfo(pWorldObject, (UInt32)PointfileNo, (UInt16)nCount);
                            if ((pPointSettingInfo != null) && (*(Boolean*)((Byte*)pPointSettingInfo + 4) == true))
                            {

                                // The name starts 12 bytes into the point record and is read as a
                                // null-terminated UTF-16 string.
                                m_pPointMonitorTable.Rows[nCount]["Name"] = new String((char*)((Byte*)pPointSettingInfo + 12));
                                ObjectPropertyUltraGrid.Rows[nCount].Cells["Visible"].Activation = Activation.AllowEdit;
                                if (*(Boolean*)((Byte*)pPointSettingInfo + 5) == (Boolean)true)
                                {
                                    m_pPointMonitorTable.Rows[nCount]["Visible"] = (Boolean)true;
                                }
                                else
                                {
                                    m_pPointMonitorTable.Rows[nCount]["Visible"] = (Boolean)false;
                                }
                            }
                            else
                            {
                                ObjectPropertyUltraGrid.Rows[nCount].Cells["Visible"].Activation = Activation.Disabled;
                                m_pPointMonitorTable.Rows[nCount]["Name"] = null;
                                m_pPointMonitorTable.Rows[nCount]["Visible"] = false;
                            }

                        }

                        m_pPointMonitorTable.Columns["Name"].ReadOnly = true;
                        ObjectPropertyUltraGrid.DataBind();
                    }
                }
            }
        }

        /// <summary>
        /// Single-point update. When the point list of the same file is on display, only the row
        /// given by the Int32 at byte 128 of pPointData is rewritten; when this object's point-file
        /// list is on display, the visibility state of every file is recomputed. pPointData is read
        /// only in the point-list case.
        /// </summary>
        public unsafe void ModifyPointPropertyUpdate(WorldObject* pWorldObject, Int32 PointfileNo, POINT_SETTING_INFO* pPointData)
        {
            if (m_SelectedTreenodeTagInfo == null)
            {
                return;
            }
            //////////////////////////////////////////////////////////////////////
            // Point List Updating
            if ((m_SelectedTreenodeTagInfo.pWorldObject == pWorldObject) &&  ( (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Point) || (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_PointFile)))
            {
                if (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Point)
                {
                    if (PointfileNo != -1)
                    {
                        if (m_SelectedTreenodeTagInfo.nParam == PointfileNo)
                        {
                            // Change the ReadOnly.
                            if (*(Boolean*)((Byte*)pPointData + 4) == (Boolean)true)
                            {
                                m_pPointMonitorTable.Columns["Name"].ReadOnly = false;
                                // The Int32 at byte 128 is used as the row index and must lie
                                // between 0 and the row count minus 1; the name again comes from
                                // byte 12 and Visible from the flag at byte 5.
                                m_pPointMonitorTable.Rows[*(Int32*)((Byte*)pPointData + 128)]["Name"] = new String((char*)((Byte*)pPointData + 12));
                                m_pPointMonitorTable.Rows[*(Int32*)((Byte*)pPointData + 128)]["Visible"] = (*(Boolean*)((Byte*)pPointData + 5) == (Boolean)true) ? (Boolean)true : (Boolean)false;
                                m_pPointMonitorTable.Columns["Name"].ReadOnly = true;
                                // The grid is rebound first, and Activation is then set on the
                                // same row index of the rebound grid.
                                ObjectPropertyUltraGrid.DataBind();
                                ObjectPropertyUltraGrid.Rows[*(Int32*)((Byte*)pPointData + 128)].Cells["Visible"].Activation = Activation.AllowEdit;
                            }
                            else
                            {
                                m_pPointMonitorTable.Columns["Name"].ReadOnly = false;
                                m_pPointMonitorTable.Rows[*(Int32*)((Byte*)pPointData + 128)]["Name"] = null;
                                m_pPointMonitorTable.Rows[*(Int32*)((Byte*)pPointData + 128)]["Visible"] = false;
                                m_pPointMonitorTable.Columns["Name"].ReadOnly = true;
                                ObjectPropertyUltraGrid.DataBind();
                                ObjectPropertyUltraGrid.Rows[*(Int32*)((Byte*)pPointData + 128)].Cells["Visible"].Activation = Activation.Disabled;
                            }
                        }
                    }
                }

                //////////////////////////////////////////////////////////////////////
                // Pointfile List Updating
                if (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_PointFile)
                {
                    int nCount, nTempCount;
                    int nTempFileNo, nUsingFileNo, nDefinedPointNo;
                    String[] pFilenameArray = null;
                    int[] nArray = null;

                    int nItem;
                    char* pTempFilename = null;
                    nArray = null;
                    // Recomputes the states with the same sort and classification as
                    // ModifyPointFilePropertyUpdate, but renames, adds and deletes no rows, so row
                    // i of the table must already stand for the i-th sorted name, as that rebuild
                    // left it.
                    nCount = (int)Module1.ROBOTOBJECT_GetPointFileSettingInfoCount(pWorldObject);

                    pFilenameArray = new String[nCount];
                    for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                    {
                        pFilenameArray[nTempCount] = new String(Module1.ROBOTOBJECT_GetPointFilename(m_SelectedTreenodeTagInfo.pWorldObject, (UInt32)nTempCount));
                    }

                    StringComparer pSComp = StringComparer.CurrentCultureIgnoreCase;
                    Array.Sort(pFilenameArray, pSComp);

                    // 0: points defined but none visible, 1: all visible, 2: partly visible, 3: no points defined
                    nArray = new int[nCount];
                    for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                    {
                        nTempFileNo = 0;
                        nUsingFileNo = 0;
                        nDefinedPointNo = 0;

                        pTempFilename = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pFilenameArray[nTempCount]);
                        nTempFileNo = Module1.ROBOTOBJECT_GetPointFileMapNumberbyFilename(m_SelectedTreenodeTagInfo.pWorldObject, pTempFilename);
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pTempFilename);

                        if (nTempFileNo != -1)
                        {
                            for (nItem = 0; nItem < 1000; nItem++)
                            {
                                POINT_SETTING_INFO* pPointSettingInfo = Module1.ROBOTOBJECT_GetPointSettingInfo(m_SelectedTreenodeTagInfo.pWorldObject, (UInt32)nTempFileNo, (UInt16)nItem);
                                if (pPointSettingInfo != null)
                                {
                                    if (*(Boolean*)((Byte*)pPointSettingInfo + 4) == true)
                                    {
                                        nDefinedPointNo++;
                                        if (*(Boolean*)((Byte*)pPointSettingInfo + 5) == true)
                                        {
                                            nUsingFileNo++;
                                        }
                                    }
                                }
                            }

                            if (nUsingFileNo > 0)
                            {
                                if (nUsingFileNo == nDefinedPointNo)
                                {
                                    nArray[nTempCount] = 1;
                                }
                                else
                                {
                                    nArray[nTempCount] = 2;
                                }
                            }
                            else
                            {

                                if (nUsingFileNo == nDefinedPointNo)
                                {
                                    nArray[nTempCount] = 3;
                                }
                                else
                                {
                                    nArray[nTempCount] = 0;
                                }
                            }

                        }
                        else
                        {
                            if (nUsingFileNo == nDefinedPointNo)
                            {
                                nArray[nTempCount] = 3;
                            }
                            else
                            {
                                nArray[nTempCount] = 0;
                            }
                        }
                    }

                    // Only the Visible values and cell activation change here; no DataBind
                    // follows.
                    for (nTempCount = 0; nTempCount < nCount; nTempCount++)
                    {
                        if (nArray[nTempCount] == 3)
                        {
                            m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = false;
                            ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.Disabled;
                        }
                        else if (nArray[nTempCount] == 1)
                        {
                            m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = true;
                            ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                        }
                        else if (nArray[nTempCount] == 2)
                        {
                            m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = (object)DBNull.Value;
                            ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            ObjectPropertyUltraGrid.Rows[nTempCount].Cells["Visible"].Activation = Activation.AllowEdit;
                            m_pPointFileMonitorTable.Rows[nTempCount]["Visible"] = false;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// With a visual theme active, RCPLUS_50 gets the default dock style and any other type the
        /// VisualStudio2008 style; with no theme, VisualStudio2005 is used whatever rcType is.
        /// </summary>
        public void SetWindowStyle(EInitRCType rcType)
        {
            if (beldaNor.Utils.IsThemeActive())
            {
                if (rcType == EInitRCType.RCPLUS_50)
                {
                    RSimUltraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Default;
                }
                else
                {
                    RSimUltraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2008;
                }
            }
            else
            {
                RSimUltraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
            }
        }

        /// <summary>
        /// Marshalled as a one-byte boolean for native callers; the flag is only stored by the
        /// setter below and read back here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean GetUpdateModifyObjectProperty()
        {
            return m_AllowUpdateModifyObjectProperty;
        }

        public void SetUpdateModifyObjectProperty(Boolean bUpdate)
        {
            m_AllowUpdateModifyObjectProperty = bUpdate;
        }

        public void SetSimulationOnlyControls()
        {
            //////////////////////////////////////////////////////////////////////
            // Execute SimulationOnly type.
            // Set UltraDockManager to Invisible(GG_Vn22_1292_0240_00)
            RSimUltraDockManager.Visible = false;
            // The three panes are hidden together with the dock manager; nothing is disposed, and
            // SetAllFunctionControls makes them visible again.
            ObjectTreePanel.Visible = false;
            Layout2DPanel.Visible = false;
            PlaybackPanel.Visible = false;
        }

        /// <summary>
        /// With a real controller connected, the playback pane, its docking area and the movie
        /// button stay hidden and that dock area is closed; otherwise all three panes and the movie
        /// button are shown.
        /// </summary>
        public void SetAllFunctionControls()
        {
            if (m_pRobotSimulatorMgr.ConnectedRealController)
            {
                //////////////////////////////////////////////////////////////
                // Initial RobotSimulator visible setting.
                //////////////////////////////////////////////////////////////
                ObjectTreePanel.Visible = true;
                Layout2DPanel.Visible = true;

                PlaybackPanel.Visible = false;

                RSimUltraDockManager.Visible = true;
                windowDockingArea2.Visible = false;
                // DockAreas[1] is the bottom area that InitializeComponent built around
                // PlaybackPanel, the second of the three areas added to the dock manager.
                RSimUltraDockManager.DockAreas[1].Closed = true;
                ToolButton_Movie.Visible = false;
            }
            else
            {
                //////////////////////////////////////////////////////////////
                // Initial RobotSimulator visible setting.
                //////////////////////////////////////////////////////////////
                ObjectTreePanel.Visible = true;
                Layout2DPanel.Visible = true;

                PlaybackPanel.Visible = true;
                windowDockingArea2.Visible = true;

                RSimUltraDockManager.Visible = true;
                RSimUltraDockManager.DockAreas[1].Closed = false;
                ToolButton_Movie.Visible = true;
            }
        }

        /// <summary>
        /// These pass-throughs change the object tree only; the 2D layout, the property grids and
        /// the 3D view are not refreshed by them.
        /// </summary>
        public unsafe void AddHandToTreeView(WorldObject* pWorldObject)
        {
            m_pObjectListTreeView.HandAdded(pWorldObject);
        }

        public unsafe void AddPointsToTreeView(WorldObject* pWorldObject, String strPointfilename)
        {
            m_pObjectListTreeView.PointsAdded(pWorldObject, strPointfilename);
        }

        public unsafe void AddPointsToTreeView(WorldObject* pWorldObject)
        {
            m_pObjectListTreeView.PointsAdded(pWorldObject);
        }

        public unsafe void RemovePointsFromTreeView(WorldObject* pWorldObject, String strPointfilename)
        {
            m_pObjectListTreeView.PointsRemoved(pWorldObject,strPointfilename);
        }

        public unsafe void RemovePointsFromTreeView(WorldObject* pWorldObject)
        {
            m_pObjectListTreeView.PointsRemoved(pWorldObject);
        }

        public unsafe void RenamePointsToTreeView(WorldObject* pWorldObject, String strSrcPointfilename, String strDstPointfilename)
        {
            m_pObjectListTreeView.PointsUpdated(pWorldObject, strSrcPointfilename, strDstPointfilename);
        }

        public unsafe void AddPalletToTreeView(WorldObject* pWorldObject)
        {
            m_pObjectListTreeView.PalletAdded(pWorldObject);
        }

        public unsafe void RemovePalletFromTreeView(WorldObject* pWorldObject)
        {
            m_pObjectListTreeView.PalletRemoved(pWorldObject);
        }

        /// <summary>
        /// Focuses the panel first and then records it; m_pActivePanel decides which view takes
        /// mouse-wheel input and where the Delete menu item acts.
        /// </summary>
        public void SetActivePanel(Panel pPanel)
        {
            pPanel.Focus();
            m_pActivePanel = pPanel;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Builds every control and wires every event handler. The dock manager gets three areas,
        /// left with ObjectTreePanel, bottom with PlaybackPanel and left with Layout2DPanel, in
        /// that order, which is why DockAreas[1] is the playback area. Both timers are left
        /// disabled with a 30 ms interval, the mode combo lists two entries that the mode handler
        /// maps to Sync and Playback, KeyPreview is on, and the icon order must match the indices
        /// RobotSimulatorForm_OnLoad reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RobotSimulatorForm));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Guid guid9 = new Guid("98197150-d9cf-4a35-ad1a-793e17a17b19");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, guid9);
            Guid guid10 = new Guid("98197150-d9cf-4a35-ad1a-793e17a17b19");
            Guid guid11 = new Guid("00000000-0000-0000-0000-000000000000");
            Guid guid12 = new Guid("e1b4f5a9-4306-4fe9-8eb4-97df7a6ff7eb");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(guid12, guid11, -1, guid10, -1);
            Guid guid13 = new Guid("3b5e619c-80b6-4443-873f-b2f3729ad9bf");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, guid13);
            Guid guid14 = new Guid("3b5e619c-80b6-4443-873f-b2f3729ad9bf");
            Guid guid15 = new Guid("00000000-0000-0000-0000-000000000000");
            Guid guid16 = new Guid("466e2a20-9f0f-4922-b260-f779187e4b23");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane7 = new Infragistics.Win.UltraWinDock.DockableControlPane(guid16, guid15, -1, guid14, -1);
            Guid guid17 = new Guid("331b61b2-bc00-42f3-baa8-870083817098");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, guid17);
            Guid guid18 = new Guid("331b61b2-bc00-42f3-baa8-870083817098");
            Guid guid19 = new Guid("00000000-0000-0000-0000-000000000000");
            Guid guid20 = new Guid("940301ce-6aa7-4a6f-b83e-a4497120b83a");
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane9 = new Infragistics.Win.UltraWinDock.DockableControlPane(guid20, guid19, -1, guid18, -1);
            this.ObjectTreePanel = new beldaNor.ecPanel();
            this.RSimSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ObjectPropertyAxPropGrid = new AxPropGridLibSh.AxPropGrid();
            this.ObjectPropertyUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PlaybackPanel = new beldaNor.ecPanel();
            this.Layout2DPanel = new beldaNor.ecPanel();
            this.RSimUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._RobotSimulatorFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RobotSimulatorFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RobotSimulatorFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RobotSimulatorFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._RobotSimulatorFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.ToolStrip_Form = new System.Windows.Forms.ToolStrip();
            this.ToolLabel_Mode = new System.Windows.Forms.ToolStripLabel();
            this.ToolCombo_Mode = new System.Windows.Forms.ToolStripComboBox();
            this.ToolButton_Box = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Sphere = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Cylinder = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Plane = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_CAD = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Hand = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Reset = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Render = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Screenshot = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Movie = new System.Windows.Forms.ToolStripButton();
            this.ToolTextBox_TaktTime = new System.Windows.Forms.ToolStripTextBox();
            this.ToolButton_ClearTaktTime = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_ClearTrack = new System.Windows.Forms.ToolStripButton();
            this.MainViewPanel = new beldaNor.ecPanel();
            this.ContextMenuStrip_MainViewPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ChangeZoomLarge = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ChangeZoomSmall = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ResetViewpoint = new System.Windows.Forms.ToolStripMenuItem();
            this.Timer_Motion = new System.Windows.Forms.Timer(this.components);
            this.PlaybackTimer_Motion = new System.Windows.Forms.Timer(this.components);
            this.ObjectTypeIconList = new System.Windows.Forms.ImageList(this.components);
            this.ToolIconList = new System.Windows.Forms.ImageList(this.components);
            this.ContextMenuStrip_ObjectDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ObjectDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip_Rotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_M90Rotation = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_P90Rotation = new System.Windows.Forms.ToolStripMenuItem();
            this.ObjectTreePanel.SuspendLayout();
            this.RSimSplitContainer.Panel2.SuspendLayout();
            this.RSimSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectPropertyAxPropGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectPropertyUltraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSimUltraDockManager)).BeginInit();
            this.windowDockingArea3.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.ToolStrip_Form.SuspendLayout();
            this.ContextMenuStrip_MainViewPanel.SuspendLayout();
            this.ContextMenuStrip_ObjectDelete.SuspendLayout();
            this.ContextMenuStrip_Rotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ObjectTreePanel
            // 
            this.ObjectTreePanel.Controls.Add(this.RSimSplitContainer);
            this.ObjectTreePanel.Location = new System.Drawing.Point(0, 18);
            this.ObjectTreePanel.Name = "ObjectTreePanel";
            this.ObjectTreePanel.Size = new System.Drawing.Size(133, 398);
            this.ObjectTreePanel.TabIndex = 1;
            this.ObjectTreePanel.EnabledChanged += new System.EventHandler(this.OnTreePanelEnabledChanged);
            // 
            // RSimSplitContainer
            // 
            this.RSimSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RSimSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.RSimSplitContainer.Name = "RSimSplitContainer";
            this.RSimSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // RSimSplitContainer.Panel2
            // 
            this.RSimSplitContainer.Panel2.AutoScroll = true;
            this.RSimSplitContainer.Panel2.Controls.Add(this.ObjectPropertyAxPropGrid);
            this.RSimSplitContainer.Panel2.Controls.Add(this.ObjectPropertyUltraGrid);
            this.RSimSplitContainer.Size = new System.Drawing.Size(133, 398);
            this.RSimSplitContainer.SplitterDistance = 199;
            this.RSimSplitContainer.TabIndex = 2;
            // 
            // ObjectPropertyAxPropGrid
            // 
            this.ObjectPropertyAxPropGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectPropertyAxPropGrid.Enabled = true;
            this.ObjectPropertyAxPropGrid.Location = new System.Drawing.Point(0, 0);
            this.ObjectPropertyAxPropGrid.Name = "ObjectPropertyAxPropGrid";
            this.ObjectPropertyAxPropGrid.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ObjectPropertyAxPropGrid.OcxState")));
            this.ObjectPropertyAxPropGrid.Size = new System.Drawing.Size(133, 195);
            this.ObjectPropertyAxPropGrid.TabIndex = 3;
            this.ObjectPropertyAxPropGrid.ClickEvent += new System.EventHandler(this.ObjectPropertyAxPropGrid_ClickEvent);
            this.ObjectPropertyAxPropGrid.VerifyChoice += new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEventHandler(this.ObjectPropertyAxPropGrid_VerifyChoice);
            this.ObjectPropertyAxPropGrid.LoadPropChoice += new AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEventHandler(this.ObjectPropertyAxPropGrid_LoadPropChoice);
            this.ObjectPropertyAxPropGrid.BtnClick += new AxPropGridLibSh._DPropGridEvents_BtnClickEventHandler(this.ObjectPropertyAxPropGrid_BtnClick);
            this.ObjectPropertyAxPropGrid.KeyUpEvent += new AxPropGridLibSh._DPropGridEvents_KeyUpEventHandler(this.ObjectPropertyAxPropGrid_KeyUpEvent);
            this.ObjectPropertyAxPropGrid.LoadPropChoice += new AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEventHandler(this.ObjectPropertyAxPropGrid_LoadPropChoice);
            this.ObjectPropertyAxPropGrid.MouseDownEvent += new AxPropGridLibSh._DPropGridEvents_MouseDownEventHandler(this.ObjectPropertyAxPropGrid_MouseDownEvent);
            // 
            // ObjectPropertyUltraGrid
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ObjectPropertyUltraGrid.DisplayLayout.Appearance = appearance5;
            this.ObjectPropertyUltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ObjectPropertyUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.ObjectPropertyUltraGrid.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance67.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ObjectPropertyUltraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance67;
            this.ObjectPropertyUltraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ObjectPropertyUltraGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ObjectPropertyUltraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.ObjectPropertyUltraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.ObjectPropertyUltraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance70;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.CardAreaAppearance = appearance69;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.CellAppearance = appearance17;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance19.TextHAlignAsString = "Left";
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.HeaderAppearance = appearance19;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.RowAppearance = appearance66;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ObjectPropertyUltraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            this.ObjectPropertyUltraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ObjectPropertyUltraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ObjectPropertyUltraGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ObjectPropertyUltraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectPropertyUltraGrid.Location = new System.Drawing.Point(0, 0);
            this.ObjectPropertyUltraGrid.Name = "ObjectPropertyUltraGrid";
            this.ObjectPropertyUltraGrid.Size = new System.Drawing.Size(133, 195);
            this.ObjectPropertyUltraGrid.TabIndex = 4;
            this.ObjectPropertyUltraGrid.Text = "ultraGrid1";
            this.ObjectPropertyUltraGrid.Visible = false;
            this.ObjectPropertyUltraGrid.Click += new System.EventHandler(this.OnPanel_Clicked);
            this.ObjectPropertyUltraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ObjectPropertyUltraGrid_CellChange);
            // 
            // PlaybackPanel
            // 
            this.PlaybackPanel.Location = new System.Drawing.Point(0, 18);
            this.PlaybackPanel.Name = "PlaybackPanel";
            this.PlaybackPanel.Size = new System.Drawing.Size(621, 90);
            this.PlaybackPanel.TabIndex = 7;
            this.PlaybackPanel.Resize += new System.EventHandler(this.PlaybackPanel_OnResize);
            this.PlaybackPanel.Enter += new System.EventHandler(this.PlaybackPanel_Enter);
            // 
            // Layout2DPanel
            // 
            this.Layout2DPanel.AllowDrop = true;
            this.Layout2DPanel.Location = new System.Drawing.Point(0, 18);
            this.Layout2DPanel.MinimumSize = new System.Drawing.Size(10, 10);
            this.Layout2DPanel.Name = "Layout2DPanel";
            this.Layout2DPanel.Size = new System.Drawing.Size(95, 285);
            this.Layout2DPanel.TabIndex = 5;
            this.Layout2DPanel.MouseLeave += new System.EventHandler(this.Layout2DPanel_OnMouseLeave);
            this.Layout2DPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Layout2DPanel_OnPaint);
            this.Layout2DPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.Layout2DPanel_OnDragOver);
            this.Layout2DPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Layout2DPanel_OnMouseMove);
            this.Layout2DPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.Layout2DPanel_OnDragDrop);
            this.Layout2DPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Layout2DPanel_OnMouseDown);
            this.Layout2DPanel.Resize += new System.EventHandler(this.Layout2DPanel_OnResize);
            this.Layout2DPanel.Enter += new System.EventHandler(this.Layout2DPanel_Enter);
            this.Layout2DPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Layout2DPanel_OnMouseUp);
            this.Layout2DPanel.MouseEnter += new System.EventHandler(this.Layout2DPanel_OnMouseEnter);
            // 
            // RSimUltraDockManager
            // 
            this.RSimUltraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            dockableControlPane3.Control = this.ObjectTreePanel;
            this.RSimUltraDockManager.HostControl = this;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(95, -1);
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(47, 85, 199, 183);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Layout Objects";
            dockAreaPane2.DockedBefore = new System.Guid("3b5e619c-80b6-4443-873f-b2f3729ad9bf");
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane2.Size = new System.Drawing.Size(133, 392);
            dockableControlPane7.Control = this.PlaybackPanel;
            dockableControlPane7.FlyoutSize = new System.Drawing.Size(-1, 95);
            dockableControlPane7.OriginalControlBounds = new System.Drawing.Rectangle(98, 230, 191, 84);
            dockableControlPane7.Size = new System.Drawing.Size(100, 100);
            dockableControlPane7.Text = "Playback";
            dockAreaPane3.DockedBefore = new System.Guid("331b61b2-bc00-42f3-baa8-870083817098");
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane7});
            dockAreaPane3.Size = new System.Drawing.Size(621, 108);
            dockableControlPane9.Control = this.Layout2DPanel;
            dockableControlPane9.FlyoutSize = new System.Drawing.Size(95, -1);
            dockableControlPane9.OriginalControlBounds = new System.Drawing.Rectangle(43, 113, 112, 164);
            dockableControlPane9.Size = new System.Drawing.Size(100, 100);
            dockableControlPane9.Text = "2DLayout";
            dockAreaPane4.DockedBefore = new System.Guid("3b5e619c-80b6-4443-873f-b2f3729ad9bf");
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane9});
            dockAreaPane4.Size = new System.Drawing.Size(95, 279);
            this.RSimUltraDockManager.ShowCloseButton = false;
            this.RSimUltraDockManager.UseDefaultContextMenus = false;
            this.RSimUltraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2008;
            // 
            // _RobotSimulatorFormUnpinnedTabAreaLeft
            // 
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 25);
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Name = "_RobotSimulatorFormUnpinnedTabAreaLeft";
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Owner = this.RSimUltraDockManager;
            this._RobotSimulatorFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 416);
            this._RobotSimulatorFormUnpinnedTabAreaLeft.TabIndex = 0;
            // 
            // _RobotSimulatorFormUnpinnedTabAreaRight
            // 
            this._RobotSimulatorFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._RobotSimulatorFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._RobotSimulatorFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(759, 25);
            this._RobotSimulatorFormUnpinnedTabAreaRight.Name = "_RobotSimulatorFormUnpinnedTabAreaRight";
            this._RobotSimulatorFormUnpinnedTabAreaRight.Owner = this.RSimUltraDockManager;
            this._RobotSimulatorFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 416);
            this._RobotSimulatorFormUnpinnedTabAreaRight.TabIndex = 1;
            // 
            // _RobotSimulatorFormUnpinnedTabAreaTop
            // 
            this._RobotSimulatorFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._RobotSimulatorFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._RobotSimulatorFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 25);
            this._RobotSimulatorFormUnpinnedTabAreaTop.Name = "_RobotSimulatorFormUnpinnedTabAreaTop";
            this._RobotSimulatorFormUnpinnedTabAreaTop.Owner = this.RSimUltraDockManager;
            this._RobotSimulatorFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(759, 0);
            this._RobotSimulatorFormUnpinnedTabAreaTop.TabIndex = 2;
            // 
            // _RobotSimulatorFormUnpinnedTabAreaBottom
            // 
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 441);
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Name = "_RobotSimulatorFormUnpinnedTabAreaBottom";
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Owner = this.RSimUltraDockManager;
            this._RobotSimulatorFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(759, 0);
            this._RobotSimulatorFormUnpinnedTabAreaBottom.TabIndex = 3;
            // 
            // _RobotSimulatorFormAutoHideControl
            // 
            this._RobotSimulatorFormAutoHideControl.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._RobotSimulatorFormAutoHideControl.Location = new System.Drawing.Point(0, 320);
            this._RobotSimulatorFormAutoHideControl.Name = "_RobotSimulatorFormAutoHideControl";
            this._RobotSimulatorFormAutoHideControl.Owner = this.RSimUltraDockManager;
            this._RobotSimulatorFormAutoHideControl.Size = new System.Drawing.Size(616, 100);
            this._RobotSimulatorFormAutoHideControl.TabIndex = 4;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow1);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.windowDockingArea3.Location = new System.Drawing.Point(0, 25);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.RSimUltraDockManager;
            this.windowDockingArea3.Size = new System.Drawing.Size(138, 416);
            this.windowDockingArea3.TabIndex = 10;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ObjectTreePanel);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.RSimUltraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(133, 416);
            this.dockableWindow1.TabIndex = 11;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.PlaybackPanel);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.RSimUltraDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(621, 108);
            this.dockableWindow2.TabIndex = 12;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.Layout2DPanel);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.RSimUltraDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(95, 303);
            this.dockableWindow3.TabIndex = 13;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow2);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.windowDockingArea2.Location = new System.Drawing.Point(138, 328);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.RSimUltraDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(621, 113);
            this.windowDockingArea2.TabIndex = 8;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.windowDockingArea1.Location = new System.Drawing.Point(138, 25);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.RSimUltraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(100, 303);
            this.windowDockingArea1.TabIndex = 6;
            // 
            // ToolStrip_Form
            // 
            this.ToolStrip_Form.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip_Form.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolLabel_Mode,
            this.ToolCombo_Mode,
            this.ToolButton_Box,
            this.ToolButton_Sphere,
            this.ToolButton_Cylinder,
            this.ToolButton_Plane,
            this.ToolButton_CAD,
            this.ToolButton_Hand,
            this.ToolButton_Reset,
            this.ToolButton_Render,
            this.ToolButton_Screenshot,
            this.ToolButton_Movie,
            this.ToolTextBox_TaktTime,
            this.ToolButton_ClearTaktTime,
            this.ToolButton_ClearTrack});
            this.ToolStrip_Form.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip_Form.Name = "ToolStrip_Form";
            this.ToolStrip_Form.Size = new System.Drawing.Size(759, 25);
            this.ToolStrip_Form.TabIndex = 0;
            this.ToolStrip_Form.Text = "ToolStrip";
            // 
            // ToolLabel_Mode
            // 
            this.ToolLabel_Mode.Name = "ToolLabel_Mode";
            this.ToolLabel_Mode.Size = new System.Drawing.Size(81, 22);
            this.ToolLabel_Mode.Text = "toolStripLabel1";
            // 
            // ToolCombo_Mode
            // 
            this.ToolCombo_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ToolCombo_Mode.Enabled = false;
            this.ToolCombo_Mode.Items.AddRange(new object[] {
            "Simulation Mode",
            "Playback Mode"});
            this.ToolCombo_Mode.Name = "ToolCombo_Mode";
            this.ToolCombo_Mode.Size = new System.Drawing.Size(121, 25);
            this.ToolCombo_Mode.SelectedIndexChanged += new System.EventHandler(this.ToolCombo_Mode_OnSelectedIndexChanged);
            // 
            // ToolButton_Box
            // 
            this.ToolButton_Box.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Box.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Box.Name = "ToolButton_Box";
            this.ToolButton_Box.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Box.Text = "Box";
            this.ToolButton_Box.ToolTipText = "Layout Box";
            this.ToolButton_Box.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolButton_Box_OnMouseDown);
            // 
            // ToolButton_Sphere
            // 
            this.ToolButton_Sphere.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Sphere.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Sphere.Name = "ToolButton_Sphere";
            this.ToolButton_Sphere.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Sphere.Text = "Layout Sphere";
            this.ToolButton_Sphere.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolButton_Sphere_OnMouseDown);
            // 
            // ToolButton_Cylinder
            // 
            this.ToolButton_Cylinder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Cylinder.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Cylinder.Name = "ToolButton_Cylinder";
            this.ToolButton_Cylinder.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Cylinder.Text = "Layout Cylinder";
            this.ToolButton_Cylinder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolButton_Cylinder_OnMouseDown);
            // 
            // ToolButton_Plane
            // 
            this.ToolButton_Plane.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Plane.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Plane.Name = "ToolButton_Plane";
            this.ToolButton_Plane.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Plane.Text = "Layout Plane";
            this.ToolButton_Plane.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolButton_Plane_OnMouseDown);
            // 
            // ToolButton_CAD
            // 
            this.ToolButton_CAD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_CAD.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_CAD.Name = "ToolButton_CAD";
            this.ToolButton_CAD.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_CAD.Text = "CAD";
            this.ToolButton_CAD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolButton_CAD_OnMouseDown);
            // 
            // ToolButton_Hand
            // 
            this.ToolButton_Hand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Hand.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Hand.Name = "ToolButton_Hand";
            this.ToolButton_Hand.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Hand.Text = "Hand";
            this.ToolButton_Hand.Click += new System.EventHandler(this.ToolButton_Hand_OnClick);
            // 
            // ToolButton_Reset
            // 
            this.ToolButton_Reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Reset.Enabled = false;
            this.ToolButton_Reset.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Reset.Name = "ToolButton_Reset";
            this.ToolButton_Reset.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Reset.Text = "Reset Collision";
            this.ToolButton_Reset.Click += new System.EventHandler(this.ToolButton_Reset_OnClick);
            // 
            // ToolButton_Render
            // 
            this.ToolButton_Render.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Render.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Render.Name = "ToolButton_Render";
            this.ToolButton_Render.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Render.Text = "Render Options";
            this.ToolButton_Render.Click += new System.EventHandler(this.ToolButton_Render_OnClick);
            // 
            // ToolButton_Screenshot
            // 
            this.ToolButton_Screenshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Screenshot.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Screenshot.Name = "ToolButton_Screenshot";
            this.ToolButton_Screenshot.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Screenshot.Text = "Screenshot";
            this.ToolButton_Screenshot.Click += new System.EventHandler(this.ToolButton_Snapshot_OnClick);
            // 
            // ToolButton_Movie
            // 
            this.ToolButton_Movie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_Movie.ImageTransparentColor = System.Drawing.Color.White;
            this.ToolButton_Movie.Name = "ToolButton_Movie";
            this.ToolButton_Movie.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_Movie.Text = "Movie";
            this.ToolButton_Movie.ToolTipText = "Create Movie";
            this.ToolButton_Movie.Click += new System.EventHandler(this.ToolButton_Movie_Click);
            // 
            // ToolTextBox_TaktTime
            // 
            this.ToolTextBox_TaktTime.Name = "ToolTextBox_TaktTime";
            this.ToolTextBox_TaktTime.ReadOnly = true;
            this.ToolTextBox_TaktTime.Size = new System.Drawing.Size(100, 25);
            this.ToolTextBox_TaktTime.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ToolTextBox_TaktTime.ToolTipText = "Takt Time";
            // 
            // ToolButton_ClearTaktTime
            // 
            this.ToolButton_ClearTaktTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_ClearTaktTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButton_ClearTaktTime.Name = "ToolButton_ClearTaktTime";
            this.ToolButton_ClearTaktTime.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_ClearTaktTime.Text = "Clear Takt Time";
            this.ToolButton_ClearTaktTime.Click += new System.EventHandler(this.ToolButton_ClearTackTime_OnClick);
            // 
            // ToolButton_ClearTrack
            // 
            this.ToolButton_ClearTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolButton_ClearTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButton_ClearTrack.Name = "ToolButton_ClearTrack";
            this.ToolButton_ClearTrack.Size = new System.Drawing.Size(23, 22);
            this.ToolButton_ClearTrack.Text = "Clear EndEffector tracks";
            this.ToolButton_ClearTrack.Click += new System.EventHandler(this.ToolButton_ClearTrack_OnClick);
            // 
            // MainViewPanel
            // 
            this.MainViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainViewPanel.Location = new System.Drawing.Point(238, 25);
            this.MainViewPanel.Name = "MainViewPanel";
            this.MainViewPanel.Size = new System.Drawing.Size(521, 303);
            this.MainViewPanel.TabIndex = 6;
            this.MainViewPanel.MouseLeave += new System.EventHandler(this.MainViewPanel_OnMouseLeave);
            this.MainViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MainViewPanel_OnPaint);
            this.MainViewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseMove);
            this.MainViewPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseClick);
            this.MainViewPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseDown);
            this.MainViewPanel.Resize += new System.EventHandler(this.MainViewPanel_OnResize);
            this.MainViewPanel.Enter += new System.EventHandler(this.MainViewPanel_Enter);
            this.MainViewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseUp);
            this.MainViewPanel.MouseEnter += new System.EventHandler(this.MainViewPanel_OnMouseEnter);
            // 
            // ContextMenuStrip_MainViewPanel
            // 
            this.ContextMenuStrip_MainViewPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ChangeZoomLarge,
            this.ToolStripMenuItem_ChangeZoomSmall,
            this.ToolStripMenuItem_ResetViewpoint});
            this.ContextMenuStrip_MainViewPanel.Name = "ContextMenuStrip_MainViewPanel";
            this.ContextMenuStrip_MainViewPanel.Size = new System.Drawing.Size(66, 70);
            // 
            // ToolStripMenuItem_ChangeZoomLarge
            // 
            this.ToolStripMenuItem_ChangeZoomLarge.Name = "ToolStripMenuItem_ChangeZoomLarge";
            this.ToolStripMenuItem_ChangeZoomLarge.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_ChangeZoomLarge.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeZoomLarge_OnClick);
            // 
            // ToolStripMenuItem_ChangeZoomSmall
            // 
            this.ToolStripMenuItem_ChangeZoomSmall.Name = "ToolStripMenuItem_ChangeZoomSmall";
            this.ToolStripMenuItem_ChangeZoomSmall.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_ChangeZoomSmall.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeZoomSmall_OnClick);
            // 
            // ToolStripMenuItem_ResetViewpoint
            // 
            this.ToolStripMenuItem_ResetViewpoint.Name = "ToolStripMenuItem_ResetViewpoint";
            this.ToolStripMenuItem_ResetViewpoint.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_ResetViewpoint.Click += new System.EventHandler(this.ToolStripMenuItem_ResetViewpoint_OnClick);
            // 
            // Timer_Motion
            // 
            this.Timer_Motion.Interval = 30;
            this.Timer_Motion.Tick += new System.EventHandler(this.OnMotionTimer_Tick);
            // 
            // PlaybackTimer_Motion
            // 
            this.PlaybackTimer_Motion.Interval = 30;
            this.PlaybackTimer_Motion.Tick += new System.EventHandler(this.OnMotionPlaybackTimer_Tick);
            // 
            // ObjectTypeIconList
            // 
            this.ObjectTypeIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ObjectTypeIconList.ImageStream")));
            this.ObjectTypeIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.ObjectTypeIconList.Images.SetKeyName(0, "C3_robot.ico");
            this.ObjectTypeIconList.Images.SetKeyName(1, "LayoutBox.ico");
            this.ObjectTypeIconList.Images.SetKeyName(2, "LayoutSphere.ico");
            this.ObjectTypeIconList.Images.SetKeyName(3, "LayoutCylinder.ico");
            this.ObjectTypeIconList.Images.SetKeyName(4, "LayoutPlane.ico");
            this.ObjectTypeIconList.Images.SetKeyName(5, "Cad2.ico");
            this.ObjectTypeIconList.Images.SetKeyName(6, "Local.ico");
            this.ObjectTypeIconList.Images.SetKeyName(7, "Tool.ico");
            this.ObjectTypeIconList.Images.SetKeyName(8, "Box.ico");
            this.ObjectTypeIconList.Images.SetKeyName(9, "Plane.ico");
            this.ObjectTypeIconList.Images.SetKeyName(10, "Hand.ico");
            this.ObjectTypeIconList.Images.SetKeyName(11, "Points.ico");
            this.ObjectTypeIconList.Images.SetKeyName(12, "Pallet2.ico");
            // 
            // ToolIconList
            // 
            this.ToolIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolIconList.ImageStream")));
            this.ToolIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.ToolIconList.Images.SetKeyName(0, "ResetCollision.ico");
            this.ToolIconList.Images.SetKeyName(1, "RenderOptions.ico");
            this.ToolIconList.Images.SetKeyName(2, "Screenshot.ico");
            this.ToolIconList.Images.SetKeyName(3, "ClearTime.ico");
            this.ToolIconList.Images.SetKeyName(4, "Movie.ico");
            this.ToolIconList.Images.SetKeyName(5, "ClearEEPath.ico");
            // 
            // ContextMenuStrip_ObjectDelete
            // 
            this.ContextMenuStrip_ObjectDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ObjectDelete});
            this.ContextMenuStrip_ObjectDelete.Name = "ContextMenuStrip_ObjectDelete";
            this.ContextMenuStrip_ObjectDelete.Size = new System.Drawing.Size(66, 26);
            // 
            // ToolStripMenuItem_ObjectDelete
            // 
            this.ToolStripMenuItem_ObjectDelete.Name = "ToolStripMenuItem_ObjectDelete";
            this.ToolStripMenuItem_ObjectDelete.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_ObjectDelete.Click += new System.EventHandler(this.ToolStripMenuItem_ObjectDelete_OnClick);
            // 
            // ContextMenuStrip_Rotation
            // 
            this.ContextMenuStrip_Rotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_M90Rotation,
            this.ToolStripMenuItem_P90Rotation});
            this.ContextMenuStrip_Rotation.Name = "ContextMenuStrip_Rotation";
            this.ContextMenuStrip_Rotation.Size = new System.Drawing.Size(66, 48);
            // 
            // ToolStripMenuItem_M90Rotation
            // 
            this.ToolStripMenuItem_M90Rotation.Name = "ToolStripMenuItem_M90Rotation";
            this.ToolStripMenuItem_M90Rotation.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_M90Rotation.Click += new System.EventHandler(this.ToolStripMenuItem_M90Rotation_OnClick);
            // 
            // ToolStripMenuItem_P90Rotation
            // 
            this.ToolStripMenuItem_P90Rotation.Name = "ToolStripMenuItem_P90Rotation";
            this.ToolStripMenuItem_P90Rotation.Size = new System.Drawing.Size(65, 22);
            this.ToolStripMenuItem_P90Rotation.Click += new System.EventHandler(this.ToolStripMenuItem_P90Rotation_OnClick);
            // 
            // RobotSimulatorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(759, 441);
            this.Controls.Add(this._RobotSimulatorFormAutoHideControl);
            this.Controls.Add(this.MainViewPanel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this._RobotSimulatorFormUnpinnedTabAreaTop);
            this.Controls.Add(this._RobotSimulatorFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._RobotSimulatorFormUnpinnedTabAreaRight);
            this.Controls.Add(this._RobotSimulatorFormUnpinnedTabAreaLeft);
            this.Controls.Add(this.ToolStrip_Form);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(638, 416);
            this.Name = "RobotSimulatorForm";
            this.Text = "RobotSimulator";
            this.Deactivate += new System.EventHandler(this.RobotSimulatorForm_OnFocusDeactivate);
            this.Load += new System.EventHandler(this.RobotSimulatorForm_OnLoad);
            this.Activated += new System.EventHandler(this.RobotSimulatorForm_Activated);
            this.Enter += new System.EventHandler(this.RobotSimulatorForm_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RobotSimulatorForm_OnFormClosing);
            this.ObjectTreePanel.ResumeLayout(false);
            this.RSimSplitContainer.Panel2.ResumeLayout(false);
            this.RSimSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ObjectPropertyAxPropGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjectPropertyUltraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RSimUltraDockManager)).EndInit();
            this.windowDockingArea3.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.ToolStrip_Form.ResumeLayout(false);
            this.ToolStrip_Form.PerformLayout();
            this.ContextMenuStrip_MainViewPanel.ResumeLayout(false);
            this.ContextMenuStrip_ObjectDelete.ResumeLayout(false);
            this.ContextMenuStrip_Rotation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        private Infragistics.Win.UltraWinDock.UltraDockManager RSimUltraDockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RobotSimulatorFormUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RobotSimulatorFormUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RobotSimulatorFormUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _RobotSimulatorFormUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _RobotSimulatorFormAutoHideControl;
        private System.Windows.Forms.SplitContainer RSimSplitContainer;
        private beldaNor.ecPanel ObjectTreePanel;
        private beldaNor.ecPanel Layout2DPanel;
        private beldaNor.ecPanel MainViewPanel;
        private beldaNor.ecPanel PlaybackPanel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ObjectPropertyUltraGrid;
        /// <summary>
        /// Ticks OnMotionTimer_Tick, which rewrites Interval on every tick; SimulatorModeChanged
        /// turns it on and off.
        /// </summary>
        private System.Windows.Forms.Timer Timer_Motion;
        /// <summary>
        /// Ticks OnMotionPlaybackTimer_Tick under the same scheduling rule; only the Playback case
        /// of SimulatorModeChanged turns it on.
        /// </summary>
        private System.Windows.Forms.Timer PlaybackTimer_Motion;
        private System.Windows.Forms.ImageList ObjectTypeIconList;
        private System.Windows.Forms.ToolStrip ToolStrip_Form;
        private System.Windows.Forms.ToolStripComboBox ToolCombo_Mode;
        private System.Windows.Forms.ToolStripLabel ToolLabel_Mode;
        private System.Windows.Forms.ToolStripButton ToolButton_Box;
        private System.Windows.Forms.ToolStripButton ToolButton_Sphere;
        private System.Windows.Forms.ToolStripButton ToolButton_Cylinder;
        private System.Windows.Forms.ToolStripButton ToolButton_Plane;
        private System.Windows.Forms.ToolStripButton ToolButton_CAD;
        private System.Windows.Forms.ToolStripButton ToolButton_Hand;
        private System.Windows.Forms.ToolStripButton ToolButton_Reset;
        private System.Windows.Forms.ToolStripButton ToolButton_Render;
        private System.Windows.Forms.ToolStripButton ToolButton_Screenshot;
        private System.Windows.Forms.ToolStripButton ToolButton_Movie;
        private System.Windows.Forms.ToolStripTextBox ToolTextBox_TaktTime;
        private System.Windows.Forms.ToolStripButton ToolButton_ClearTaktTime;
        private System.Windows.Forms.ToolStripButton ToolButton_ClearTrack;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private AxPropGridLibSh.AxPropGrid ObjectPropertyAxPropGrid;
        private System.Windows.Forms.ImageList ToolIconList;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_MainViewPanel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChangeZoomLarge;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChangeZoomSmall;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ResetViewpoint;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_ObjectDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ObjectDelete;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_Rotation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_M90Rotation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_P90Rotation;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RobotSimulatorMgr m_pRobotSimulatorMgr;
        private LayoutPanel m_pLayoutPanel;
        private OpenGLCanvas m_pOpenGLCanvas;
        private RenderOptionsForm m_pRenderOptionsForm;
        private ObjectListTreeView m_pObjectListTreeView;
        private PlaybackUserControl m_pPlaybackUserControl;
        /// <summary>
        /// Last panel the user clicked or that SetActivePanel chose; wheel events and the Delete
        /// menu item act only on the panel recorded here.
        /// </summary>
        private Panel m_pActivePanel;
        /// <summary>
        /// Held by OnMotionTimer_Tick for a whole tick and by SimulatorModeChanged while it
        /// switches timers.
        /// </summary>
        private Mutex m_TimerMutex;
        /// <summary>
        /// Same role for OnMotionPlaybackTimer_Tick.
        /// </summary>
        private Mutex m_PlaybackTimerMutex;
        /// <summary>
        /// One row per pallet; RobotPalletSettingChanged writes the Visible column at row
        /// nPalletID.
        /// </summary>
        private System.Data.DataTable m_pRobotMonitorTable;
        /// <summary>
        /// Row n stands for point slot n of the displayed point file; ModifyPointPropertyUpdate
        /// reads and writes rows 0 to 999.
        /// </summary>
        private System.Data.DataTable m_pPointMonitorTable;
        /// <summary>
        /// One row per point file, in case-insensitive current-culture name order, with Name and
        /// Visible columns.
        /// </summary>
        private System.Data.DataTable m_pPointFileMonitorTable;
        /// <summary>
        /// Tag of the selected tree node, or null; its pWorldObject, nTagInfoType and nParam decide
        /// which grid refresh applies.
        /// </summary>
        private TREENODE_TAG_INFO m_SelectedTreenodeTagInfo;
        private unsafe Tuple3f_t* m_pSpelPosition;
        private unsafe Tuple3f_t* m_pExtent;
        private unsafe Tuple3f_t* m_pRotation;
        private uint m_unRobotNumber;
        private unsafe COORDINATE_SYSTEM_INFO* m_pCoordinateSystemInfo;
        SimulatorLib.SimulatorMngClass.MNPINFO m_pCurrentMnpInfo;
        int m_SelectedMnpType;
        int m_SelectedMnpSeries;

        /// <summary>
        /// Flag kept for outside code through GetUpdateModifyObjectProperty and
        /// SetUpdateModifyObjectProperty.
        /// </summary>
        private Boolean m_AllowUpdateModifyObjectProperty;

        private static double MIN_POSITION = -100000.0;
        private static double MAX_POSITION = 100000.0;
        private static double MIN_HALF_SIZE = 0.001;
        private static double MAX_HALF_SIZE = 100000.0;
        private static double MIN_ROTATION = -360.0;
        private static double MAX_ROTATION = 360.0;
        private static int MIN_MARGIN = 0;
        private static int MAX_MARGIN = 1000;

        /// <summary>
        /// Native block whose bytes 0, 1 and 2 hold the Ctrl, Alt and Shift flags written by the
        /// key handlers and cleared in RobotSimulatorForm_OnFocusDeactivate. ReleaseResources frees
        /// it and sets it to null; the key handlers dereference it without a null check, so it must
        /// be non-null whenever keys are handled.
        /// </summary>
        private unsafe KEY_DOWN_INFO* m_pKeyDownInfo;
        /// <summary>
        /// Target period of both motion timers in seconds; 0.03 s is 30 ms, the same as their
        /// initial Interval.
        /// </summary>
        private static double TIMER_INTERVAL = 0.03;
        /// <summary>
        /// Floor in milliseconds for the recomputed timer interval, so even a tick that overran its
        /// period schedules the next one 3 ms later.
        /// </summary>
        private static int MIN_TIMER_INTERVAL = 3;

        /// <summary>
        /// Set while the cursor is over MainViewPanel; its key handlers forward keys to the canvas
        /// only while it is true.
        /// </summary>
        private Boolean m_bOnMainViewPanel;
        /// <summary>
        /// Layout2DPanel's counterpart, set on mouse enter and cleared on mouse leave; it gates the
        /// 2D key handlers.
        /// </summary>
        private Boolean m_bOnLayout2DPanel;
        /// <summary>
        /// Set to true by OnAfterCloseUp.
        /// </summary>
        private Boolean m_closeUp;

        /// <summary>
        /// Delegate shapes for Invoke, each matching the signature of the static setter that
        /// re-invokes itself on the UI thread.
        /// </summary>
        public delegate void SetControlValueCallback(Control pControl ,string pPropName, object pPropValue);
        public delegate void SetComboBoxValueCallback(ToolStripComboBox pComboBox, string pPropName, object pPropValue);
        public delegate void SetComboBoxSelectedIndexCallback(ToolStripComboBox pComboBox, int nIndex);
        public delegate void SetButtonEnableCallback(ToolStripButton pButton, Boolean bEnable);

        /// <summary>
        /// Packed 32-bit ARGB values with alpha in the top byte, compared channel by channel in
        /// IsCustomTabStaticColor; unchecked is needed because each literal is larger than
        /// int.MaxValue.
        /// </summary>
        private static int[] ColorPickerColors = new int[]
            {
                unchecked((int)0xFFFFFFFF),
                unchecked((int)0xFFFFC0C0),
                unchecked((int)0xFFFFE0C0),
                unchecked((int)0xFFDFFFC0),
                unchecked((int)0xFFC0FFC0),
                unchecked((int)0xFFC0FFFF),
                unchecked((int)0xFFC0C0FF),
                unchecked((int)0xFFFFC0FF),
                unchecked((int)0xFFE0E0E0),
                unchecked((int)0xFFFF8080),
                unchecked((int)0xFFFFC080),
                unchecked((int)0xFFFFFF80),
                unchecked((int)0xFF80FF80),
                unchecked((int)0xFF80FFFF),
                unchecked((int)0xFF8080FF),
                unchecked((int)0xFFFF80FF),
                unchecked((int)0xFFC0C0C0),
                unchecked((int)0xFFFF0000),
                unchecked((int)0xFFFF8000),
                unchecked((int)0xFFFFFF00),
                unchecked((int)0xFF00FF00),
                unchecked((int)0xFF00FFFF),
                unchecked((int)0xFF0000FF),
                unchecked((int)0xFFFF00FF),
                unchecked((int)0xFF808080),
                unchecked((int)0xFFC00000),
                unchecked((int)0xFFC04000),
                unchecked((int)0xFFC0C000),
                unchecked((int)0xFF00C000),
                unchecked((int)0xFF00C0C0),
                unchecked((int)0xFF0000C0),
                unchecked((int)0xFFC000C0),
                unchecked((int)0xFF404040),
                unchecked((int)0xFF800000),
                unchecked((int)0xFF804000),
                unchecked((int)0xFF808000),
                unchecked((int)0xFF008000),
                unchecked((int)0xFF008080),
                unchecked((int)0xFF000080),
                unchecked((int)0xFF800080),
                unchecked((int)0xFF000000),
                unchecked((int)0xFF400000),
                unchecked((int)0xFF804040),
                unchecked((int)0xFF404000),
                unchecked((int)0xFF004000),
                unchecked((int)0xFF004040),
                unchecked((int)0xFF000040),
                unchecked((int)0xFF400040)
            };

        #endregion

        /// <summary>
        /// Resources are released only on the disposing path; a finalizer call goes straight to
        /// base.Dispose(false). The finally makes base.Dispose run even when ReleaseResources
        /// throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
        /// Saves the render options before the component container is disposed, then frees the key
        /// block and sets the pointer to null, so a second call skips the delete.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (m_pOpenGLCanvas != null)
            {
                m_pOpenGLCanvas.SaveRenderOption();
            }

            if (components != null)
            {
                components.Dispose();
            }

            if (m_pKeyDownInfo != null)
            {
                Module1.delete(m_pKeyDownInfo);
                m_pKeyDownInfo = null;
            }
        }

        private unsafe void AddRobot(Tuple3f_t* pPosition)
        {

        }

        /// <summary>
        /// Exposes the object-type icon list, which RobotSimulatorForm_OnLoad indexes by ObjectType
        /// values.
        /// </summary>
        public ImageList RSimIconList { get { return ObjectTypeIconList; } }
        public OpenGLCanvas POpenGLCanvas { get { return m_pOpenGLCanvas; } }

        private void RSimUltraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            DragDropEffects retEffect = this.DoDragDrop((Int32)ObjectType.Robot, DragDropEffects.All);
        }

        /// <summary>
        /// Localises every visible text through beldaNor.CCaptions, assigns the toolbar icons, then
        /// sizes the playback control and, when it does not fit, its docking area.
        /// </summary>
        private void RobotSimulatorForm_OnLoad(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinDock.DockAreaPane pDockAreaPane = null;

            this.Text = beldaNor.CCaptions.GetCaption(3500);

            //////////////////////////////////////////////////////////////////////
            // ControlPanes Name.
            RSimUltraDockManager.ControlPanes[0].Text = beldaNor.CCaptions.GetCaption(3501);
            RSimUltraDockManager.ControlPanes[0].TextTab = beldaNor.CCaptions.GetCaption(3501);

            RSimUltraDockManager.ControlPanes[1].Text = beldaNor.CCaptions.GetCaption(3503);
            RSimUltraDockManager.ControlPanes[1].TextTab = beldaNor.CCaptions.GetCaption(3503);

            RSimUltraDockManager.ControlPanes[2].Text = beldaNor.CCaptions.GetCaption(3502);
            RSimUltraDockManager.ControlPanes[2].TextTab = beldaNor.CCaptions.GetCaption(3502);

            ObjectPropertyAxPropGrid.NameTitle = beldaNor.CCaptions.GetCaption(3504);
            ObjectPropertyAxPropGrid.ValueTitle = beldaNor.CCaptions.GetCaption(3505);

            ToolLabel_Mode.Text = beldaNor.CCaptions.GetCaption(3556);
            ToolCombo_Mode.Items[0] = beldaNor.CCaptions.GetCaption(3506);
            ToolCombo_Mode.Items[1] = beldaNor.CCaptions.GetCaption(3507);
            ToolButton_Box.ToolTipText = beldaNor.CCaptions.GetCaption(3508);
            ToolButton_Sphere.ToolTipText = beldaNor.CCaptions.GetCaption(3509);
            ToolButton_Cylinder.ToolTipText = beldaNor.CCaptions.GetCaption(3510);
            ToolButton_Plane.ToolTipText = beldaNor.CCaptions.GetCaption(3511);
            ToolButton_CAD.ToolTipText = beldaNor.CCaptions.GetCaption(3512); 
            ToolButton_Hand.ToolTipText = beldaNor.CCaptions.GetCaption(3513); 
            ToolButton_Reset.ToolTipText = beldaNor.CCaptions.GetCaption(3514);
            ToolButton_Render.ToolTipText = beldaNor.CCaptions.GetCaption(3515);
            ToolButton_Screenshot.ToolTipText = beldaNor.CCaptions.GetCaption(3516);
            ToolButton_Movie.ToolTipText = beldaNor.CCaptions.GetCaption(3536);
            ToolTextBox_TaktTime.ToolTipText = beldaNor.CCaptions.GetCaption(3517);
            ToolButton_ClearTaktTime.ToolTipText = beldaNor.CCaptions.GetCaption(3518);
            ToolButton_ClearTrack.ToolTipText = beldaNor.CCaptions.GetCaption(3563);

            //////////////////////////////////////////////////////////////////////
            // Load Icons.
            ToolButton_Box.Image = ObjectTypeIconList.Images[1];
            ToolButton_Sphere.Image = ObjectTypeIconList.Images[2];
            // These lookups use ObjectType values as indices into ObjectTypeIconList, while Box
            // and Sphere above use 1 and 2 directly, so each enum value must equal its icon's
            // position in the list InitializeComponent builds.
            ToolButton_Cylinder.Image = ObjectTypeIconList.Images[(int)ObjectType.LayoutCylinder];
            ToolButton_Plane.Image = ObjectTypeIconList.Images[(int)ObjectType.LayoutPlane];
            ToolButton_CAD.Image = ObjectTypeIconList.Images[(int)ObjectType.CAD2];
            ToolButton_Hand.Image = ObjectTypeIconList.Images[(int)ObjectType.Hand];
            ToolButton_Reset.Image = ToolIconList.Images[0];
            ToolButton_Render.Image = ToolIconList.Images[1];
            ToolButton_Screenshot.Image = ToolIconList.Images[2];
            ToolButton_ClearTaktTime.Image = ToolIconList.Images[3];
            ToolButton_Movie.Image = ToolIconList.Images[4];
            ToolButton_ClearTrack.Image = ToolIconList.Images[5];
            
            
            ToolStripMenuItem_ChangeZoomLarge.Text = beldaNor.CCaptions.GetCaption(3543);
            ToolStripMenuItem_ChangeZoomSmall.Text = beldaNor.CCaptions.GetCaption(3544);
            ToolStripMenuItem_ResetViewpoint.Text = beldaNor.CCaptions.GetCaption(3542);
            ToolStripMenuItem_ObjectDelete.Text = beldaNor.CCaptions.GetCaption(3545);
            ToolStripMenuItem_M90Rotation.Text = beldaNor.CCaptions.GetCaption(3546);
            ToolStripMenuItem_P90Rotation.Text = beldaNor.CCaptions.GetCaption(3547);

            // The playback control is made as wide as its panel minus the control's own right
            // margin; PlaybackPanel_OnResize repeats this on later resizes.
            m_pPlaybackUserControl.Width = PlaybackPanel.Width - m_pPlaybackUserControl.GetMarginRight();

            pDockAreaPane = RSimUltraDockManager.DockAreas[1];
            // nOffset is the room the bottom dock area has beyond its minimum size. Example:
            // height 108 with a resolved minimum of 20 gives 88; a control 100 high does not fit,
            // so the area becomes 120 high and the panel 100.
            int nOffset = pDockAreaPane.Size.Height - pDockAreaPane.MinimumSizeResolved.Height;
            if (nOffset < m_pPlaybackUserControl.Height)
            {
                pDockAreaPane.Size = new System.Drawing.Size(pDockAreaPane.Size.Width, m_pPlaybackUserControl.Height + pDockAreaPane.MinimumSizeResolved.Height);
                PlaybackPanel.Size = new System.Drawing.Size(PlaybackPanel.Size.Width, m_pPlaybackUserControl.Height);
            }
        }

        /// <summary>
        /// Clears each modifier flag still set and sends the canvas a matching key-up, for Ctrl,
        /// for Alt as Keys.Menu and for Shift, so a key released while another window has focus is
        /// not left recorded as held.
        /// </summary>
        private unsafe void RobotSimulatorForm_OnFocusDeactivate(object sender, System.EventArgs e)
        {
            if (*(Boolean*)m_pKeyDownInfo != (Boolean)false)
            {
                *(SByte*)m_pKeyDownInfo = 0;
                m_pOpenGLCanvas.OnKeyUp(m_pKeyDownInfo, Keys.ControlKey);
            }
            if (*(Boolean*)((Byte*)m_pKeyDownInfo + 1) != (Boolean)false)
            {
                *(SByte*)((Byte*)m_pKeyDownInfo + 1) = 0;
                m_pOpenGLCanvas.OnKeyUp(m_pKeyDownInfo, Keys.Menu);
            }
            if (*(Boolean*)((Byte*)m_pKeyDownInfo + 2) != (Boolean)false)
            {
                *(SByte*)((Byte*)m_pKeyDownInfo + 2) = 0;
                m_pOpenGLCanvas.OnKeyUp(m_pKeyDownInfo, Keys.Shift);
            }

            // Losing focus also ends Operation mode by switching back to Sync, which runs
            // SimulatorModeChanged's Sync state through the manager.
            if (m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Operation)
            {
                m_pRobotSimulatorMgr.SetSimulatorMode(SimulatorMode.Sync);
            }
        }


        /// <summary>
        /// Only a close started by the user is cancelled and handed to the manager's
        /// SimulatorFormClose; any other close reason lets the form close normally.
        /// </summary>
        private void RobotSimulatorForm_OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                m_pRobotSimulatorMgr.SimulatorFormClose();
                e.Cancel = true;
            }
        }

        private void OnPanel_Clicked(object sender, System.EventArgs e)
        {
            m_pActivePanel = sender as Panel;
        }
        
        /// <summary>
        /// Self-rescheduling tick: the timer is stopped while the manager works and restarted with
        /// an interval that keeps the period from tick to tick near 30 ms. An exception from
        /// TimerClicked is swallowed and leaves dExecutionTime at 0, so the next tick comes after
        /// the full 30 ms.
        /// </summary>
        private void OnMotionTimer_Tick(object sender, System.EventArgs e)
        {
            double dExecutionTime = 0.0;
            Int32 nTime;
            m_TimerMutex.WaitOne();

            Timer_Motion.Enabled = false;

            try
            {
                dExecutionTime = m_pRobotSimulatorMgr.TimerClicked();
            }
            catch (System.Exception)
            {

            }
            // TimerClicked's result is treated as seconds. Example: 0.012 gives (0.03 - 0.012) *
            // 1000 = 18 ms; 0.05 gives -20, raised to the 3 ms floor; the cast truncates, so
            // 0.0125 gives 17 ms.
            nTime = (int)((TIMER_INTERVAL - dExecutionTime) * 1000.0);
            if (nTime < MIN_TIMER_INTERVAL)
            {
                nTime = MIN_TIMER_INTERVAL;
            }

            Timer_Motion.Interval = nTime;
            Timer_Motion.Enabled = true;

            m_TimerMutex.ReleaseMutex();
        }

        /// <summary>
        /// Same scheduling as OnMotionTimer_Tick, for PlaybackTimerClicked under the playback
        /// Mutex, with the same 3 ms floor.
        /// </summary>
        private void OnMotionPlaybackTimer_Tick(object sender, System.EventArgs e)
        {
            double dExecutionTime = 0.0;
            Int32 nTime;
            m_PlaybackTimerMutex.WaitOne();

            PlaybackTimer_Motion.Enabled = false;

            try
            {
                dExecutionTime = m_pRobotSimulatorMgr.PlaybackTimerClicked();
            }
            catch (System.Exception)
            {

            }
            nTime = (int)((TIMER_INTERVAL - dExecutionTime) * 1000.0);
            if (nTime < MIN_TIMER_INTERVAL)
            {
                nTime = MIN_TIMER_INTERVAL;
            }

            PlaybackTimer_Motion.Interval = nTime;
            PlaybackTimer_Motion.Enabled = true;

            m_PlaybackTimerMutex.ReleaseMutex();
        }

        /// <summary>
        /// A tree click records the tree as the active panel, so the Delete menu item then acts on
        /// the tree, and lets the tree prepare its context menu for the click.
        /// </summary>
        private void OnTreeNodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            m_pActivePanel = ObjectTreePanel;
            m_pObjectListTreeView.PrepareContextMenu(e);
        }

        /// <summary>
        /// Each area's Enter handler writes its own ID into the manager's HelpID; the property grid
        /// refines it per row in SetPropertyHelpID.
        /// </summary>
        private void OnTreeViewEnter(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.HelpID = (int)EC_WIN_HELP_ID.WIN_HELP_ID_SIM005;
        }

        /// <summary>
        /// SimulatorFormActivate performs the canvas handle check and the toolbar click replay.
        /// </summary>
        private void RobotSimulatorForm_Activated(object sender, System.EventArgs e)
        {
            unsafe
            {
                SimulatorFormActivate();
            }
        }

        /// <summary>
        /// Same handle check as SimulatorFormActivate, followed by a resize so the rebound canvas
        /// matches the panel's current size.
        /// </summary>
        private void RobotSimulatorForm_Enter(object sender, System.EventArgs e)
        {
            if (m_pOpenGLCanvas.MainViewPanelHandle != this.MainViewPanel.Handle)
            {
                m_pOpenGLCanvas.ResetGL(this.MainViewPanel.Handle);
                m_pOpenGLCanvas.Resize(MainViewPanel.Width, MainViewPanel.Height);
            }
        }
        
        /// <summary>
        /// Keeps the Enabled state of both property grids equal to the tree panel's.
        /// </summary>
        private void OnTreePanelEnabledChanged(object sender, System.EventArgs e)
        {
            if (ObjectTreePanel.Enabled)
            {
                ObjectPropertyUltraGrid.Enabled = true;
                ObjectPropertyAxPropGrid.Enabled = true;
            }
            else
            {
                ObjectPropertyUltraGrid.Enabled = false;
                ObjectPropertyAxPropGrid.Enabled = false;
            }
        }
        
        /// <summary>
        /// Supplies the text of each choice the AxPropGrid asks for: property 1 of a CS4 object
        /// offers Horizontal for choice 0 and Vertical otherwise, every other property True for
        /// choice 0 and False otherwise. A selection tag is needed, because its object pointer is
        /// read first.
        /// </summary>
        private unsafe void ObjectPropertyAxPropGrid_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e)
        {
            int nSelectedTreenodeinfoObjectType = Module1.ROBOTOBJECT_GetObjectType(m_SelectedTreenodeTagInfo.pWorldObject);

            if ((nSelectedTreenodeinfoObjectType == (int)ObjectType.CS4) && (e.propNum == 1))
            {
                if (e.choiceNum == 0)
                {
                    e.choice = "Horizontal";
                }
                else
                {
                    e.choice = "Vertical";
                }
            }
            else
            {
                if (e.choiceNum == 0)
                {
                    e.choice = "True";
                }
                else
                {
                    e.choice = "False";
                }
            }
        }

        private void ObjectPropertyAxPropGrid_ClickEvent(object sender, System.EventArgs e)
        {
            SetPropertyHelpID();
        }

        private void ObjectPropertyAxPropGrid_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
            SetPropertyHelpID();
        }

        /// <summary>
        /// Maps the current AxPropGrid row to a manager HelpID, with separate row tables for
        /// robots, CS1 to CS5 objects and hands. A row with no case, such as row 15 of a robot,
        /// leaves the previous HelpID in place, and other tag types change nothing. Example: row 7
        /// of a CS2 object gives 20130.
        /// </summary>
        private unsafe void SetPropertyHelpID()
        {
            int nRow = ObjectPropertyAxPropGrid.Row;

            if (m_SelectedTreenodeTagInfo == null)
            {
                return;
            }

            if (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_Robot)
            {
                int nObjectType = Module1.ROBOTOBJECT_GetObjectType(m_SelectedTreenodeTagInfo.pWorldObject);
                if (nObjectType == (int)ObjectType.Robot)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                            m_pRobotSimulatorMgr.HelpID = 20200;
                            break;
                        case 2:
                            m_pRobotSimulatorMgr.HelpID = 20190;
                            break;
                        case 3:
                            m_pRobotSimulatorMgr.HelpID = 20140;
                            break;
                        case 4:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 13:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                        case 14:
                            m_pRobotSimulatorMgr.HelpID = 20120;
                            break;
                    }
                }
                else if (nObjectType == (int)ObjectType.CS1)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 5:
                            m_pRobotSimulatorMgr.HelpID = 20170;
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 10:
                            m_pRobotSimulatorMgr.HelpID = 20105;
                            break;
                        case 11:
                            m_pRobotSimulatorMgr.HelpID = 20210;
                            break;
                        case 12:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                    }

                }
                else if (nObjectType == (int)ObjectType.CS2)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            m_pRobotSimulatorMgr.HelpID = 20130;
                            break;
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 13:
                            m_pRobotSimulatorMgr.HelpID = 20105;
                            break;
                        case 14:
                            m_pRobotSimulatorMgr.HelpID = 20210;
                            break;
                        case 15:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                    }
                }
                else if (nObjectType == (int)ObjectType.CS3)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 5:
                            m_pRobotSimulatorMgr.HelpID = 20170;
                            break;
                        case 6:
                            m_pRobotSimulatorMgr.HelpID = 20135;
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 11:
                            m_pRobotSimulatorMgr.HelpID = 20105;
                            break;
                        case 12:
                            m_pRobotSimulatorMgr.HelpID = 20210;
                            break;
                        case 13:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                    }
                }
                else if (nObjectType == (int)ObjectType.CS4)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                            m_pRobotSimulatorMgr.HelpID = 20205;
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 6:
                        case 7:
                        case 8:
                            m_pRobotSimulatorMgr.HelpID = 20132;
                            break;
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 13:
                            m_pRobotSimulatorMgr.HelpID = 20210;
                            break;
                        case 14:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                    }
                }
                else if (nObjectType == (int)ObjectType.CS5)
                {
                    switch (nRow)
                    {
                        case 0:
                            m_pRobotSimulatorMgr.HelpID = 20150;
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            m_pRobotSimulatorMgr.HelpID = 20160;
                            break;
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            m_pRobotSimulatorMgr.HelpID = 20180;
                            break;
                        case 9:
                            m_pRobotSimulatorMgr.HelpID = 20125;
                            break;
                        case 10:
                            m_pRobotSimulatorMgr.HelpID = 20210;
                            break;
                        case 11:
                            m_pRobotSimulatorMgr.HelpID = 20100;
                            break;
                    }
                }
            }
            else if (m_SelectedTreenodeTagInfo.nTagInfoType == (Int32)TREENODE_TAG_INFO_TYPE.SelectedTreenodeTagInfoType_HAND)
            {
                // Hand rows use the same row-to-ID table as CS5 objects.
                switch (nRow)
                {
                    case 0:
                        m_pRobotSimulatorMgr.HelpID = 20150;
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        m_pRobotSimulatorMgr.HelpID = 20160;
                        break;
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        m_pRobotSimulatorMgr.HelpID = 20180;
                        break;
                    case 9:
                        m_pRobotSimulatorMgr.HelpID = 20125;
                        break;
                    case 10:
                        m_pRobotSimulatorMgr.HelpID = 20210;
                        break;
                    case 11:
                        m_pRobotSimulatorMgr.HelpID = 20100;
                        break;
                }
            }
        }

        private void OnAfterCloseUp(object sender, EventArgs e)
        {
            m_closeUp = true;
            return;
        }
        
        /// <summary>
        /// Builds a display name for a color. The RGB part is written as a hex string, converted
        /// back with ColorTranslator.FromHtml, and that color's Name taken. When the Name starts
        /// with lowercase "ff", the input color, alpha included, is compared with the listed system
        /// colors in order and the first match's name is returned; with no match, or a Name not
        /// starting with "ff", the Name itself is returned.
        /// </summary>
        private string GetNameFromColor(Color objColor)
        {
            string pStrResult = null;
            string pStrHTML = null;
            string pStrName = null;

            unchecked
            {
                // Packs R, G and B into one int with alpha dropped; R 18, G 52 and B 86 give
                // 0x123456, written as "0x123456" by the X6 format.
                int nColor = (
                    (objColor.R << 16) +
                    (objColor.G << 8) +
                    (objColor.B << 0));

                pStrHTML = "0x" + nColor.ToString("X6");
                Color ddd = System.Drawing.ColorTranslator.FromHtml(pStrHTML);
                pStrName = ddd.Name;
                // The comparison is ordinal and case-sensitive, so only a Name beginning with the
                // two lowercase characters "ff" enters the system-color search.
                if (String.CompareOrdinal(pStrName, 0, "ff", 0, 2) == 0)
                {
                    if (objColor.A == System.Drawing.SystemColors.ActiveBorder.A &&
                       objColor.R == System.Drawing.SystemColors.ActiveBorder.R &&
                       objColor.G == System.Drawing.SystemColors.ActiveBorder.G &&
                       objColor.B == System.Drawing.SystemColors.ActiveBorder.B)
                    {
                        pStrResult = "ActiveBorder";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ActiveCaption.A &&
                        objColor.R == System.Drawing.SystemColors.ActiveCaption.R &&
                        objColor.G == System.Drawing.SystemColors.ActiveCaption.G &&
                        objColor.B == System.Drawing.SystemColors.ActiveCaption.B)
                    {
                        pStrResult = "ActiveCaption";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ActiveCaptionText.A &&
                        objColor.R == System.Drawing.SystemColors.ActiveCaptionText.R &&
                        objColor.G == System.Drawing.SystemColors.ActiveCaptionText.G &&
                        objColor.B == System.Drawing.SystemColors.ActiveCaptionText.B)
                    {
                        pStrResult = "ActiveCaptionText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.AppWorkspace.A &&
                        objColor.R == System.Drawing.SystemColors.AppWorkspace.R &&
                        objColor.G == System.Drawing.SystemColors.AppWorkspace.G &&
                        objColor.B == System.Drawing.SystemColors.AppWorkspace.B)
                    {
                        pStrResult = "AppWorkspace";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ButtonFace.A &&
                        objColor.R == System.Drawing.SystemColors.ButtonFace.R &&
                        objColor.G == System.Drawing.SystemColors.ButtonFace.G &&
                        objColor.B == System.Drawing.SystemColors.ButtonFace.B)
                    {
                        pStrResult = "ButtonFace";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ButtonHighlight.A &&
                        objColor.R == System.Drawing.SystemColors.ButtonHighlight.R &&
                        objColor.G == System.Drawing.SystemColors.ButtonHighlight.G &&
                        objColor.B == System.Drawing.SystemColors.ButtonHighlight.B)
                    {
                        pStrResult = "ButtonHighlight";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ButtonShadow.A &&
                        objColor.R == System.Drawing.SystemColors.ButtonShadow.R &&
                        objColor.G == System.Drawing.SystemColors.ButtonShadow.G &&
                        objColor.B == System.Drawing.SystemColors.ButtonShadow.B)
                    {
                        pStrResult = "ButtonShadow";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Control.A &&
                        objColor.R == System.Drawing.SystemColors.Control.R &&
                        objColor.G == System.Drawing.SystemColors.Control.G &&
                        objColor.B == System.Drawing.SystemColors.Control.B)
                    {
                        pStrResult = "Control";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ControlDark.A &&
                        objColor.R == System.Drawing.SystemColors.ControlDark.R &&
                        objColor.G == System.Drawing.SystemColors.ControlDark.G &&
                        objColor.B == System.Drawing.SystemColors.ControlDark.B)
                    {
                        pStrResult = "ControlDark";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ControlDarkDark.A &&
                        objColor.R == System.Drawing.SystemColors.ControlDarkDark.R &&
                        objColor.G == System.Drawing.SystemColors.ControlDarkDark.G &&
                        objColor.B == System.Drawing.SystemColors.ControlDarkDark.B)
                    {
                        pStrResult = "ControlDarkDark";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ControlLight.A &&
                        objColor.R == System.Drawing.SystemColors.ControlLight.R &&
                        objColor.G == System.Drawing.SystemColors.ControlLight.G &&
                        objColor.B == System.Drawing.SystemColors.ControlLight.B)
                    {
                        pStrResult = "ControlLight";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ControlLightLight.A &&
                        objColor.R == System.Drawing.SystemColors.ControlLightLight.R &&
                        objColor.G == System.Drawing.SystemColors.ControlLightLight.G &&
                        objColor.B == System.Drawing.SystemColors.ControlLightLight.B)
                    {
                        pStrResult = "ControlLightLight";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ControlText.A &&
                        objColor.R == System.Drawing.SystemColors.ControlText.R &&
                        objColor.G == System.Drawing.SystemColors.ControlText.G &&
                        objColor.B == System.Drawing.SystemColors.ControlText.B)
                    {
                        pStrResult = "ControlText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Desktop.A &&
                        objColor.R == System.Drawing.SystemColors.Desktop.R &&
                        objColor.G == System.Drawing.SystemColors.Desktop.G &&
                        objColor.B == System.Drawing.SystemColors.Desktop.B)
                    {
                        pStrResult = "Desktop";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.GradientActiveCaption.A &&
                        objColor.R == System.Drawing.SystemColors.GradientActiveCaption.R &&
                        objColor.G == System.Drawing.SystemColors.GradientActiveCaption.G &&
                        objColor.B == System.Drawing.SystemColors.GradientActiveCaption.B)
                    {
                        pStrResult = "GradientActiveCaption";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.GradientInactiveCaption.A &&
                        objColor.R == System.Drawing.SystemColors.GradientInactiveCaption.R &&
                        objColor.G == System.Drawing.SystemColors.GradientInactiveCaption.G &&
                        objColor.B == System.Drawing.SystemColors.GradientInactiveCaption.B)
                    {
                        pStrResult = "GradientInactiveCaption";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.GrayText.A &&
                        objColor.R == System.Drawing.SystemColors.GrayText.R &&
                        objColor.G == System.Drawing.SystemColors.GrayText.G &&
                        objColor.B == System.Drawing.SystemColors.GrayText.B)
                    {
                        pStrResult = "GrayText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Highlight.A &&
                        objColor.R == System.Drawing.SystemColors.Highlight.R &&
                        objColor.G == System.Drawing.SystemColors.Highlight.G &&
                        objColor.B == System.Drawing.SystemColors.Highlight.B)
                    {
                        pStrResult = "Highlight";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.HighlightText.A &&
                        objColor.R == System.Drawing.SystemColors.HighlightText.R &&
                        objColor.G == System.Drawing.SystemColors.HighlightText.G &&
                        objColor.B == System.Drawing.SystemColors.HighlightText.B)
                    {
                        pStrResult = "HighlightText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.HotTrack.A &&
                        objColor.R == System.Drawing.SystemColors.HotTrack.R &&
                        objColor.G == System.Drawing.SystemColors.HotTrack.G &&
                        objColor.B == System.Drawing.SystemColors.HotTrack.B)
                    {
                        pStrResult = "HotTrack";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.InactiveBorder.A &&
                        objColor.R == System.Drawing.SystemColors.InactiveBorder.R &&
                        objColor.G == System.Drawing.SystemColors.InactiveBorder.G &&
                        objColor.B == System.Drawing.SystemColors.InactiveBorder.B)
                    {
                        pStrResult = "InactiveBorder";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.InactiveCaption.A &&
                        objColor.R == System.Drawing.SystemColors.InactiveCaption.R &&
                        objColor.G == System.Drawing.SystemColors.InactiveCaption.G &&
                        objColor.B == System.Drawing.SystemColors.InactiveCaption.B)
                    {
                        pStrResult = "InactiveCaption";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.InactiveCaptionText.A &&
                        objColor.R == System.Drawing.SystemColors.InactiveCaptionText.R &&
                        objColor.G == System.Drawing.SystemColors.InactiveCaptionText.G &&
                        objColor.B == System.Drawing.SystemColors.InactiveCaptionText.B)
                    {
                        pStrResult = "InactiveCaptionText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Info.A &&
                        objColor.R == System.Drawing.SystemColors.Info.R &&
                        objColor.G == System.Drawing.SystemColors.Info.G &&
                        objColor.B == System.Drawing.SystemColors.Info.B)
                    {
                        pStrResult = "Info";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.InfoText.A &&
                        objColor.R == System.Drawing.SystemColors.InfoText.R &&
                        objColor.G == System.Drawing.SystemColors.InfoText.G &&
                        objColor.B == System.Drawing.SystemColors.InfoText.B)
                    {
                        pStrResult = "InfoText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Menu.A &&
                        objColor.R == System.Drawing.SystemColors.Menu.R &&
                        objColor.G == System.Drawing.SystemColors.Menu.G &&
                        objColor.B == System.Drawing.SystemColors.Menu.B)
                    {
                        pStrResult = "Menu";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.MenuBar.A &&
                        objColor.R == System.Drawing.SystemColors.MenuBar.R &&
                        objColor.G == System.Drawing.SystemColors.MenuBar.G &&
                        objColor.B == System.Drawing.SystemColors.MenuBar.B)
                    {
                        pStrResult = "MenuBar";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.MenuHighlight.A &&
                        objColor.R == System.Drawing.SystemColors.MenuHighlight.R &&
                        objColor.G == System.Drawing.SystemColors.MenuHighlight.G &&
                        objColor.B == System.Drawing.SystemColors.MenuHighlight.B)
                    {
                        pStrResult = "MenuHighlight";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.MenuText.A &&
                        objColor.R == System.Drawing.SystemColors.MenuText.R &&
                        objColor.G == System.Drawing.SystemColors.MenuText.G &&
                        objColor.B == System.Drawing.SystemColors.MenuText.B)
                    {
                        pStrResult = "MenuText";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.ScrollBar.A &&
                        objColor.R == System.Drawing.SystemColors.ScrollBar.R &&
                        objColor.G == System.Drawing.SystemColors.ScrollBar.G &&
                        objColor.B == System.Drawing.SystemColors.ScrollBar.B)
                    {
                        pStrResult = "ScrollBar";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.Window.A &&
                        objColor.R == System.Drawing.SystemColors.Window.R &&
                        objColor.G == System.Drawing.SystemColors.Window.G &&
                        objColor.B == System.Drawing.SystemColors.Window.B)
                    {
                        pStrResult = "Window";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.WindowFrame.A &&
                        objColor.R == System.Drawing.SystemColors.WindowFrame.R &&
                        objColor.G == System.Drawing.SystemColors.WindowFrame.G &&
                        objColor.B == System.Drawing.SystemColors.WindowFrame.B)
                    {
                        pStrResult = "WindowFrame";
                    }
                    else if (objColor.A == System.Drawing.SystemColors.WindowText.A &&
                        objColor.R == System.Drawing.SystemColors.WindowText.R &&
                        objColor.G == System.Drawing.SystemColors.WindowText.G &&
                        objColor.B == System.Drawing.SystemColors.WindowText.B)
                    {
                        pStrResult = "WindowText";
                    }
                    else
                    {
                        pStrResult = pStrName;
                    }
                }
                else
                {
                    pStrResult = pStrName;
                }
            }
            return pStrResult;
        }

        /// <summary>
        /// True when the color's alpha, red, green and blue all equal one packed entry of
        /// ColorPickerColors; the scan returns at the first match.
        /// </summary>
        private Boolean IsCustomTabStaticColor(Color objColor)
        {
            unchecked
            {
                for (int nCount = 0; nCount < ColorPickerColors.Length; nCount++)
                {
                    // Every entry has its top bit set and is therefore a negative int, so it is
                    // cast to uint before shifting; an int shift would sign-extend and give a
                    // negative alpha that never equals objColor.A. The other channels are masked
                    // first, so their int shifts stay non-negative.
                    if (objColor.A == ((uint)ColorPickerColors[nCount] & 0xFF000000) >> 24 &&
                        objColor.R == (ColorPickerColors[nCount] & (int)0x00FF0000) >> 16 &&
                        objColor.G == (ColorPickerColors[nCount] & (int)0x0000FF00) >> 8 &&
                        objColor.B == (ColorPickerColors[nCount] & (int)0x000000FF) >> 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region Layout 2D Panel Function
        /// <summary>
        /// The 2D handlers forward to m_pLayoutPanel only when it is set, so events that arrive
        /// while it is null are dropped.
        /// </summary>
        private void Layout2DPanel_OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            unsafe
            {
                if (m_pLayoutPanel != null)
                {
                    m_pLayoutPanel.OnPaint(e);
                }
            }
        }

        private void Layout2DPanel_OnResize(object sender, System.EventArgs e)
        {
            if (m_pLayoutPanel != null)
            {
                m_pLayoutPanel.Resize(Layout2DPanel.Width, Layout2DPanel.Height);
            }
        }

        /// <summary>
        /// Focus and active-panel tracking happen even when m_pLayoutPanel is null; only the
        /// forward is skipped.
        /// </summary>
        private void Layout2DPanel_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            unsafe
            {
                Layout2DPanel.Focus();
                m_pActivePanel = Layout2DPanel;
                if (m_pLayoutPanel != null)
                {
                    m_pLayoutPanel.OnMouseDown(e);
                }
            }
        }

        private void Layout2DPanel_OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            unsafe
            {
                if (m_pLayoutPanel != null)
                {
                    m_pLayoutPanel.OnMouseMove(e);
                }
            }
        }

        private void Layout2DPanel_OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            unsafe
            {
                if (m_pLayoutPanel != null)
                {
                    m_pLayoutPanel.OnMouseUp(e);
                }
            }
        }

        /// <summary>
        /// Wheel input reaches the layout only while Layout2DPanel is the recorded active panel, so
        /// scrolling over it after clicking elsewhere does nothing here.
        /// </summary>
        private void Layout2DPanel_OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            unsafe
            {
                if (m_pLayoutPanel != null)
                {
                    if (m_pActivePanel == Layout2DPanel)
                    {
                        m_pLayoutPanel.OnMouseWheel(e);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only drags whose payload is an Int32, the type the toolbar buttons send as an
        /// ObjectType value; any other payload shows no drop effect.
        /// </summary>
        private void Layout2DPanel_OnDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(System.Int32)) == false)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        private void Layout2DPanel_OnMouseEnter(object sender, System.EventArgs e)
        {
            m_bOnLayout2DPanel = true;
        }

        /// <summary>
        /// Leaving the panel also puts the form's cursor back to the default when something changed
        /// it.
        /// </summary>
        private void Layout2DPanel_OnMouseLeave(object sender, System.EventArgs e)
        {
            m_bOnLayout2DPanel = false;
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }            
        }

        /// <summary>
        /// The Ctrl, Alt and Shift flags are stored on every key event, but the key itself is
        /// forwarded only while the cursor is over the 2D panel.
        /// </summary>
        private unsafe void Layout2DPanel_OnKeyDown(object sender, KeyEventArgs e)
        {
            *(bool*)m_pKeyDownInfo = e.Control;
            *((bool*)m_pKeyDownInfo + 1) = e.Alt;
            *((bool*)m_pKeyDownInfo + 2) = e.Shift;

            if (null != m_pLayoutPanel)
            {
                if (m_bOnLayout2DPanel == true)
                {
                    m_pLayoutPanel.OnKeyDown(e.KeyCode);
                }
            }
        }

        private unsafe void Layout2DPanel_OnKeyUp(object sender, KeyEventArgs e)
        {
            *(bool*)m_pKeyDownInfo = e.Control;
            *((bool*)m_pKeyDownInfo + 1) = e.Alt;
            *((bool*)m_pKeyDownInfo + 2) = e.Shift;
            
            if (null != m_pLayoutPanel)
            {
                if (m_bOnLayout2DPanel == true)
                {
                    m_pLayoutPanel.OnKeyUp(e.KeyCode);
                }
            }
        }

        private void Layout2DPanel_Enter(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.HelpID = (int)EC_WIN_HELP_ID.WIN_HELP_ID_SIM006;
        }
        #endregion

        #region Main View Panel Function
        private void MainViewPanel_OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                m_pOpenGLCanvas.OnPaint();
            }
        }

        private void MainViewPanel_OnResize(object sender, System.EventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                m_pOpenGLCanvas.Resize(MainViewPanel.Width, MainViewPanel.Height);
            }
        }

        /// <summary>
        /// Pressing a button over the 3D view makes it the focused and active panel and clears the
        /// selection in the 2D layout before the canvas sees the press.
        /// </summary>
        private void MainViewPanel_OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MainViewPanel.Focus();
            m_pActivePanel = MainViewPanel;

            unsafe
            {
                if (m_pLayoutPanel != null)
                {
                    m_pLayoutPanel.UnselectObject();
                }

                if (null != m_pOpenGLCanvas)
                {
                    m_pOpenGLCanvas.OnMouseDown(e);
                }
            }
        }

        private void MainViewPanel_OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                unsafe
                {
                    m_pOpenGLCanvas.OnMouseMove(e);
                }
            }
        }

        private void MainViewPanel_OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                unsafe
                {
                    m_pOpenGLCanvas.OnMouseUp(e);
                }
            }
        }

        /// <summary>
        /// Same active-panel rule as Layout2DPanel_OnMouseWheel.
        /// </summary>
        private void MainViewPanel_OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                unsafe
                {
                    if (m_pActivePanel == MainViewPanel)
                    {
                        m_pOpenGLCanvas.OnMouseWheel(e);
                    }
                }
            }
        }


        private void MainViewPanel_OnMouseEnter(object sender, System.EventArgs e)
        {
            m_bOnMainViewPanel = true;
        }

        private void MainViewPanel_OnMouseLeave(object sender, System.EventArgs e)
        {
            m_bOnMainViewPanel = false;
        }

        private void MainViewPanel_OnMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (null != m_pOpenGLCanvas)
            {
                unsafe
                {
                    m_pOpenGLCanvas.OnMouseClick(e);
                }
            }
        }

        /// <summary>
        /// Same flag update and cursor gate as the 2D key handlers, but the canvas also receives
        /// the key block pointer along with the key.
        /// </summary>
        private unsafe void MainViewPanel_OnKeyDown(object sender, KeyEventArgs e)
        {
            *(bool*)m_pKeyDownInfo = e.Control;
            *((bool*)m_pKeyDownInfo + 1) = e.Alt;
            *((bool*)m_pKeyDownInfo + 2) = e.Shift;

            if (null != m_pOpenGLCanvas)
            {
                if (m_bOnMainViewPanel == true)
                {
                    m_pOpenGLCanvas.OnKeyDown(m_pKeyDownInfo, e.KeyCode);
                }
            }
        }

        private unsafe void MainViewPanel_OnKeyUp(object sender, KeyEventArgs e)
        {
            *(bool*)m_pKeyDownInfo = e.Control;
            *((bool*)m_pKeyDownInfo + 1) = e.Alt;
            *((bool*)m_pKeyDownInfo + 2) = e.Shift;

            if (null != m_pOpenGLCanvas)
            {
                if (m_bOnMainViewPanel == true)
                {
                    m_pOpenGLCanvas.OnKeyUp(m_pKeyDownInfo, e.KeyCode);
                }
            }
        }

        private void MainViewPanel_Enter(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.HelpID = (int)EC_WIN_HELP_ID.WIN_HELP_ID_SIM007;
        }
        #endregion

        #region Playback Panel Function
        /// <summary>
        /// At 487 pixels of panel width or less the control keeps its last width; wider panels get
        /// the same width rule as RobotSimulatorForm_OnLoad.
        /// </summary>
        private void PlaybackPanel_OnResize(object sender, System.EventArgs e)
        {
            if (PlaybackPanel.Width > 487)
                m_pPlaybackUserControl.Width = PlaybackPanel.Width - m_pPlaybackUserControl.GetMarginRight();
        }

        private void PlaybackPanel_Enter(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.HelpID = (int)EC_WIN_HELP_ID.WIN_HELP_ID_SIM009;
        }
        #endregion

        #region Tool Strip Function
        /// <summary>
        /// Starts a drag carrying the object type as an int, which the layout drop target accepts.
        /// The drag is started by the tool strip: Mono's ToolStripItem.DoDragDrop starts none.
        /// </summary>
        private void ToolButton_Box_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolStrip_Form.DoDragDrop((int)ObjectType.LayoutBox, DragDropEffects.All);
        }

        /// <summary>
        /// Same pattern as the box button, with LayoutSphere as the payload.
        /// </summary>
        private void ToolButton_Sphere_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolStrip_Form.DoDragDrop((int)ObjectType.LayoutSphere, DragDropEffects.All);
        }

        private void ToolButton_Cylinder_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolStrip_Form.DoDragDrop((int)ObjectType.LayoutCylinder, DragDropEffects.All);
        }

        private void ToolButton_Plane_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolStrip_Form.DoDragDrop((int)ObjectType.LayoutPlane, DragDropEffects.All);
        }


        private void ToolButton_Robot_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolButton_Plane.DoDragDrop((int)ObjectType.Robot, DragDropEffects.All);
        }

        private void ToolButton_CAD_OnMouseDown(object sender, MouseEventArgs e)
        {
            DragDropEffects objRetEffect = ToolStrip_Form.DoDragDrop((int)ObjectType.CAD2, DragDropEffects.All);
        }

        private void ToolButton_Reset_OnClick(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ResetCollision();
        }

        /// <summary>
        /// The render options dialog is modal and owned by this form, and the same
        /// RenderOptionsForm instance is shown each time.
        /// </summary>
        private void ToolButton_Render_OnClick(object sender, EventArgs e)
        {
            m_pRenderOptionsForm.ShowDialog(this);
        }

        private void ToolButton_ClearTackTime_OnClick(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ResetTaktTime();
        }

        /// <summary>
        /// Index 0 selects Sync and 1 Playback; -1, reached when the selection is cleared, changes
        /// nothing. Setting the index from code, for example through SetComboBoxSelectedIndexValue,
        /// runs this handler too.
        /// </summary>
        private void ToolCombo_Mode_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            int nResult = ToolCombo_Mode.SelectedIndex;
            switch (nResult)
            {
                case 0:
                    m_pRobotSimulatorMgr.SetSimulatorMode(SimulatorMode.Sync);
                    break;
                case 1:
                    m_pRobotSimulatorMgr.SetSimulatorMode(SimulatorMode.Playback);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Stops a running playback, remembers the current log name and shows the movie dialog;
        /// only OK with a non-empty output file starts CreatingMovieFileProcess at the speed chosen
        /// in the dialog.
        /// </summary>
        private unsafe void ToolButton_Movie_Click(object sender, EventArgs e)
        {
            CreateMovieForm pCreateMovieForm = null;
            String pCurrentLogName = null;
            string pOutputFilename = null;

            PLAYBACK_INFO* pPlaybackInfo = m_pRobotSimulatorMgr.GetCurrentPlaybackInfo();
            if (pPlaybackInfo->bIsPlaying == true)
            {
                m_pRobotSimulatorMgr.PlaybackHandler(PlaybackType.Stop);
            }

            pCurrentLogName = m_pRobotSimulatorMgr.GetCurrentPlaybackLogName();

            pCreateMovieForm = new CreateMovieForm(m_pRobotSimulatorMgr);
            if (pCreateMovieForm.ShowDialog(this) == DialogResult.OK)
            {
                pOutputFilename = pCreateMovieForm.GetOutputFile();
                if ((pOutputFilename != null) && (pOutputFilename.Length > 0))
                {
                    m_pRobotSimulatorMgr.CreatingMovieFileProcess(pOutputFilename, pCreateMovieForm.GetPlaySpeed());
                }
            }

            // Whatever the dialog returned, playback is rewound to 0.0 and the remembered log is
            // set again with the second argument false.
            m_pRobotSimulatorMgr.SetPlaybackTime(0.0);
            m_pRobotSimulatorMgr.SetPlaybackFilename(pCurrentLogName, (Boolean)false);
        }

        private void ToolButton_ClearTrack_OnClick(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ClearEndEffectorTracks();
        }

        private void ToolButton_Copy_OnClick(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.CopyObject();
        }

        private void ToolButton_Cut_OnClick(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.CutObject();
        }

        private void ToolButton_Paste_OnClick(object sender, System.EventArgs e)
        {
            m_pRobotSimulatorMgr.PasteObject();
        }

        private void ToolStripMenuItem_ChangeZoomLarge_OnClick(object sender, System.EventArgs e)
        {
            unsafe
            {
                m_pOpenGLCanvas.OnContextMenuItemChangeZoomLarge();
            }
        }

        private void ToolStripMenuItem_ChangeZoomSmall_OnClick(object sender, System.EventArgs e)
        {
            unsafe
            {
                m_pOpenGLCanvas.OnContextMenuItemChangeZoomSmall();
            }
        }

        private void ToolStripMenuItem_ResetViewpoint_OnClick(object sender, System.EventArgs e)
        {
            unsafe
            {
                m_pOpenGLCanvas.OnContextMenuItemResetViewpoint();
            }
        }

        /// <summary>
        /// Deletes in whichever of the 2D layout or the object tree was last active; with
        /// MainViewPanel or no panel recorded, the item does nothing.
        /// </summary>
        private void ToolStripMenuItem_ObjectDelete_OnClick(object sender, System.EventArgs e)
        {
            if (m_pActivePanel == Layout2DPanel)
            {
                unsafe
                {
                    m_pLayoutPanel.OnContextMenuItemDelete();
                }
            }
            else if (m_pActivePanel == ObjectTreePanel)
            {
                m_pObjectListTreeView.OnContextMenuItemDelete();
            }
        }

        private void ToolStripMenuItem_M90Rotation_OnClick(object sender, System.EventArgs e)
        {
            m_pLayoutPanel.OnContextMenuItemM90Rotation();
        }

        private void ToolStripMenuItem_P90Rotation_OnClick(object sender, System.EventArgs e)
        {
            m_pLayoutPanel.OnContextMenuItemP90Rotation();
        }

        public void LayoutPanelUnselectObject()
        {
            m_pLayoutPanel.UnselectObject();
        }

        /// <summary>
        /// Passes 0 to the layout panel's ChangeRotation.
        /// </summary>
        public void LayoutPanelResetRotation()
        {
            m_pLayoutPanel.ChangeRotation(0);
        }
    }
}
