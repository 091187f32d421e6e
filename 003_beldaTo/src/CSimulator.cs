/*
 * Wraps an ERSimulatorMain instance so the application can drive the robot simulator only when the
 * machine registry enables it, guarding nearly every call on that flag. Point edits travel both
 * ways: edits from the controller side are forwarded at once and, while the controller is offline,
 * kept in a queue that is replayed after the next successful connect. Visibility changes reported
 * by the simulator are queued the other way, written into open point files as they arrive and into
 * files on disk when the project is saved. Two dirty flags, one for simulator objects and one for
 * the project, drive the form caption, the save prompts and the enabled state of the File and Edit
 * commands. The simulator form is found among the main window's MDI children after Show, and its
 * window events keep those commands in step.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using TalbeTo;
using beldaNor;

namespace beldaTo
{
    public class CSimulator
    {
        // --- Class CSimulator ---
        private bool m_activated;
        /// <summary>
        /// Last clipboard state reported by ClipboardChanged, kept so form_Activated can restore
        /// the Edit commands when the form regains focus.
        /// </summary>
        private bool m_canCopyCut, m_canPaste;
        /// <summary>
        /// Read once from the registry in the constructor; when false m_simulator is never created,
        /// which is why most members return early on it.
        /// </summary>
        private bool m_enabled;
        /// <summary>
        /// Objects flag is set from SimChanged and cleared by SaveObjects; project flag is set by
        /// SimPointChanged and cleared by SaveProject. Either one makes the caption show " *" and
        /// enables Save and Restore.
        /// </summary>
        private bool m_objectsChanged, m_projectChanged;
        /// <summary>
        /// Point data sent to the simulator while the controller was not connected;
        /// UpdateOfflinePointChanges resends it after a successful connect, and ClearChangedPoints
        /// drops entries when files or the project change.
        /// </summary>
        private List<SSimPointData> m_changedPointsFromRC;
        /// <summary>
        /// Points whose simulator visibility changed and that still have to be written into their
        /// point files, by UpdateOpenPointFiles for open files or by SaveProject on save.
        /// </summary>
        private List<SSimPoint> m_changedPointsFromSim;
        /// <summary>
        /// True only after ConnectRealController or ConnectVirtualController returned 0; Disconnect
        /// checks it and resets it.
        /// </summary>
        private bool m_connected;
        /// <summary>
        /// Name from the last connect call, reused by SaveObjects to store the simulator objects
        /// under the same connection.
        /// </summary>
        private string m_connectName;
        /// <summary>
        /// Model names filled by GetSimRobotModels during Initialize; null until then, so
        /// IsRobotSupported needs Initialize to have run first.
        /// </summary>
        private List<string> m_simRobotModels;
        ERSimulatorMain m_simulator;
        /// <summary>
        /// Set by Show once it finds the simulator window among the MDI children; UpdateGUI and
        /// IsVisible treat null as no form.
        /// </summary>
        RobotSimulatorForm m_theForm;
        public ecCore AppMain;

        public CSimulator(ecCore appMain)
        {
            AppMain = appMain;
            m_activated = false;
            m_canCopyCut = false;
            m_canPaste = false;
            m_objectsChanged = false;
            m_projectChanged = false;
            m_changedPointsFromRC = new List<SSimPointData>();
            m_changedPointsFromSim = new List<SSimPoint>();
            m_connected = false;
            // Defaults to enabled when the registry value is absent.
            m_enabled = ecCore.GetMachineRegistryValue("Simulator", "Enabled", true);
            if (m_enabled)
            {
                m_simulator = new ERSimulatorMain();
                // These handlers are attached to static events of ERSimulatorMain, so they are
                // raised through the type rather than through the m_simulator instance.
                ERSimulatorMain.SimPointChanged += new SimPointChangedEventHandler(SimPointChanged);
                ERSimulatorMain.PlaybackStatusChanged += new PlaybackEventHandler(PlaybackStatusChanged);
                ERSimulatorMain.SimClipboardChanged += new ClipboardChangedEventHandler(ClipboardChanged);
                ERSimulatorMain.SimChanged += new SimChangedEventHandler(SimChanged);
            }
            m_theForm = null;
        }

        public bool Enabled
        {
            get
            {
                bool ret = m_enabled;
                return ret;
            }
        }

        public string HelpFile
        {
            set
            {
                if (m_enabled)
                {
                    m_simulator.HelpFile = value;
                }
            }
        }

        public bool ObjectsChanged
        {
            get
            {
                bool ret = m_objectsChanged;
                return ret;
            }
            set
            {
                m_objectsChanged = value;
                // Setting the flag through the property refreshes caption and buttons; assigning
                // m_objectsChanged directly does not.
                UpdateGUI();
            }
        }

        public bool ProjectChanged
        {
            get
            {
                bool ret = m_projectChanged;
                return ret;
            }
            set
            {
                m_projectChanged = value;
                UpdateGUI();
            }
        }

        public void AbnormalDisconnect()
        {
            if (m_enabled)
            {
                m_simulator.AbnormalDisconnect();
            }
        }

        public void Activate()
        {
            if (m_enabled)
            {
                m_simulator.SimulatorFormActivate();
            }
        }

        public void AddPointFile(Int32 robotNumber, String pointFile)
	    {
            if (m_enabled)
            {
                m_simulator.NewPointFile(robotNumber, pointFile);
            }
	    }

        /// <summary>
        /// Returns false only when the user chose to discard unsaved simulator changes; Yes saves
        /// and returns true, and any other dialog result leaves the flags as they are and returns
        /// true.
        /// </summary>
        public bool AskAndSave()
        {
            DialogResult Response;
            bool ret = true;

            if (!m_enabled)
            {
                return true;
            }

            if (m_objectsChanged || m_projectChanged)
            {
                // The prompt is only shown when either dirty flag is set, so a clean simulator
                // returns true without asking.
                Response = ecCore.AskYesNo(CCaptions.GetCaption(3331));  // Discard Simulator Objects?
                switch (Response)
                {
                    case DialogResult.Yes:
                        Save();
                        break;
                    case DialogResult.No:
                        m_projectChanged = false;
                        m_objectsChanged = false;
                        ret = false;
                        break;
                }
                UpdateGUI();
            }
            return ret;
        }

        /// <summary>
        /// Removes queued controller-side point edits; robotNumber 0 and a null or empty pointFile
        /// act as wildcards. For example (0, "") clears the whole queue, while (2, "job") removes
        /// only entries of robot 2 whose file name matches "job" exactly, with case counting.
        /// </summary>
        public void ClearChangedPoints(Int32 robotNumber, String pointFile)
        {
            if (!m_enabled)
            {
                return;
            }
            SSimPointData point;
            // Walks the list backwards so RemoveAt does not shift entries that have not been
            // checked yet.
            for (Int32 i = m_changedPointsFromRC.Count - 1; i >= 0; i--)
            {
                point = m_changedPointsFromRC[i];
                if (robotNumber == 0 || robotNumber == point.RobotNumber)
                {
                    if (String.IsNullOrEmpty(pointFile) || String.Compare(pointFile, point.FileName) == 0)
                    {
                        m_changedPointsFromRC.RemoveAt(i);
                        (point as IDisposable)?.Dispose();
                    }
                }
            }
        }

        public void Close()
        {
            if (m_enabled)
            {
                m_simulator.SimulatorFormClose();
            }
        }

        public void CloseProject()
        {
            if (!m_enabled)
            {
                return;
            }

            // Queued offline edits belong to the project being closed, so they are dropped before
            // the simulator closes it.
            ClearChangedPoints(0, "");
            m_simulator.ProjectClose();
        }

        /// <summary>
        /// Returns the simulator's result code, where 0 means success; when the simulator is
        /// disabled it also returns 0 without connecting and without setting m_connected.
        /// </summary>
        public Int32 ConnectRealController(String connectName, String ipAddress, Int32 port)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }

            m_connectName = connectName;
            val = m_simulator.ConnectController(m_connectName, ipAddress, port);

            if (val == 0)
            {
                // Replays point edits that were made while offline, so the simulator catches up
                // with the controller before work goes on.
                UpdateOfflinePointChanges();
            }

            m_connected = val == 0 ? true : false;
            return val;
        }

        public Int32 ConnectVirtualController(String virtualControllerName)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }

            m_connectName = virtualControllerName;
            val = m_simulator.ConnectVirtual(m_connectName);

            if (val == 0)
            {
                UpdateOfflinePointChanges();
            }

            m_connected = val == 0 ? true : false;
            return val;
        }

        /// <summary>
        /// Unlike most members this does not check m_enabled, so it may only be called while the
        /// simulator is enabled and m_simulator exists; the same holds for Cut, Paste,
        /// CreateVirtualController, DeleteAllPoints and the two Delete methods.
        /// </summary>
        public void Copy()
        {
            m_simulator.SimulatorObjectCopy();
        }

        public Int32 CreateVirtualController(String name, String copyName)
        {
            Int32 val = 0;

            // A null or empty copyName creates a fresh virtual controller; otherwise the new one
            // is copied from the controller named copyName.
            if (String.IsNullOrEmpty(copyName))
            {
                val = m_simulator.NewVirtualController(name);
            }
            else
            {
                val = m_simulator.CopyNewVirtualController(name, copyName);
            }
            return val;
        }

        public void Cut()
        {
            m_simulator.SimulatorObjectCut();
        }

        public void DeleteAllPoints(Int32 robotNumber, String pointFile)
        {
            m_simulator.PointAllDeletedFromRC(robotNumber, pointFile);
        }

        public Int32 DeleteRealController(String name)
        {
            Int32 val = m_simulator.RemoveControllerConnection(name);
            return val;
        }

        public Int32 DeleteVirtualController(String name)
        {
            Int32 val = m_simulator.RemoveVirtualConnection(name);
            return val;
        }

        /// <summary>
        /// Only the objects flag triggers the save prompt here; the project flag is cleared without
        /// saving, so pending point visibility changes are not written by a disconnect.
        /// </summary>
        public void Disconnect()
        {
            if (m_connected)
            {
                if (m_objectsChanged && 
                    ecCore.AskYesNo(CCaptions.GetCaption(3331)) == DialogResult.Yes)
                {
                    SaveObjects();
                }
                m_simulator.SimulatorDisconnect();
                m_connected = false;
                m_projectChanged = false;
                m_objectsChanged = false;
            }
        }

        public bool Initialize()
        {
            // Initialize the Simulator.
            Exception exc = null;

            if (!m_enabled)
            {
                return true;
            }

            try
            {
                // Model discovery runs inside the same try, so a missing model folder also makes
                // Initialize report an error and return false.
                m_simulator.Initialize(EInitRCType.ERSIM_INITRC_TYPE_PROSPECT, ecCore.AppTitle);
                // get robot models supported by simulator
                GetSimRobotModels();
            }
            catch (Exception e)
            {
                exc = e;
                ecCore.MsgBox(String.Format("Error\n\nCannot initialize simulator.\n\n{0}\n\n{1}", exc.Message, exc.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ecCore.LogGUIError(exc);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares model names with case ignored, so "Abc" matches a stored "ABC"; an empty list
        /// returns false.
        /// </summary>
        public bool IsRobotSupported(String robotModel)
        {
            // return true if manipulator is supported

            for (Int32 i = 0; i < m_simRobotModels.Count; i++)
            {
                if (String.Compare(m_simRobotModels[i], robotModel, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsVisible()
        {
            Int32 val = m_theForm != null && m_theForm.Visible ? 1 : 0;
            return val != 0;
        }

        public void OpenProject()
        {
            SSimPointFile[] PointFile = null;
            if (!m_enabled)
            {
                return;
            }

            // The simulator receives one entry for robot 1 listing every project point file; with
            // three point files FileNames has length 3, in project order.
            PointFile = new SSimPointFile[1];
            // Queued offline edits from a previous project must not be replayed into the new one.
            ClearChangedPoints(0, "");

            PointFile[0] = new SSimPointFile();
            PointFile[0].RobotNumber = 1;
            PointFile[0].FileNames = new String[AppMain.Project.PointFiles.Count];

            for (Int32 i = 0; i < PointFile[0].FileNames.Length; i++)
            {
                PointFile[0].FileNames[i] = AppMain.Project.PointFiles[i].FileName;
            }

            m_simulator.ProjectOpen(AppMain.Project.ProjectFile, PointFile);
        }

        public void Paste()
        {
            m_simulator.SimulatorObjectPaste();
        }

        /// <summary>
        /// Converts the controller point into the simulator's structure, narrowing X, Y and Z to
        /// Single, and sends it at once.
        /// </summary>
        public void RCPointChanged(Int32 robotNumber, String pointFile, beldaNor.CRobotPoint point)
        {
            SSimPointData pointInfo;

            if (!m_enabled)
            {
                return;
            }
            pointInfo = new SSimPointData();
            pointInfo.PointNumber = point.Number;
            pointInfo.RobotNumber = robotNumber;
            pointInfo.bDefined = point.Defined;
            pointInfo.FileName = pointFile;
            pointInfo.IsVisibleInSim = point.SimVisible;
            pointInfo.fX = (Single)point.X;
            pointInfo.fY = (Single)point.Y;
            pointInfo.fZ = (Single)point.Z;
            pointInfo.LocalNumber = point.Local;
            pointInfo.PointName = point.Name;
            m_simulator.PointChangedFromRC(pointInfo);
            // While the controller is offline the same data is also queued, so
            // UpdateOfflinePointChanges can resend it after the next connect.
            if (!AppMain.Controller.IsConnected)
            {
                m_changedPointsFromRC.Add(pointInfo);
            }
        }

        public void ReloadPointFile(Int32 robotNumber, String pointFile)
        {
            if (!m_enabled)
            {
                return;
            }
            // A reloaded file replaces any queued offline edits for it, so those are dropped
            // before the simulator reloads it.
            ClearChangedPoints(robotNumber, pointFile);
            m_simulator.ReLoadPointFile(robotNumber, pointFile);
        }

        public void RemovePointFile(Int32 robotNumber, String pointFile)
        {
            if (!m_enabled)
            {
                return;
            }
            ClearChangedPoints(robotNumber, pointFile);
            m_simulator.RemovePointFile(robotNumber, pointFile);
        }

        public Int32 RemoveManipulator(Int32 robotNumber)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }
            val = m_simulator.RemoveManipulator(robotNumber);
            return val;
        }

        public Int32 RenamePointFile(Int32 robotNumber, String oldPointFile, String newPointFile)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }
            m_simulator.RenamePointFile(robotNumber, oldPointFile, newPointFile);
            return val;
        }

        public Int32 RenameRealController(String oldRealControllerName, String newRealControllerName)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }
            val = m_simulator.RenameControllerConnection(oldRealControllerName, newRealControllerName);
            return val;
        }

        public Int32 RenameVirtualController(String oldVirtualControllerName, String newVirtualControllerName)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }
            val = m_simulator.RenameVirtualConnection(oldVirtualControllerName, newVirtualControllerName);
            return val;
        }

        public void Restore()
        {
            if (!m_enabled)
            {
                return;
            }
            // On Yes both dirty flags are discarded, the form is closed, the controller restarts
            // and the form is shown again; the order matters because Show connects to the
            // controller and rebuilds the form lookup.
            if (ecCore.AskYesNo(CCaptions.GetCaption(3332)) == DialogResult.Yes)
            {
                m_projectChanged = false;
                m_objectsChanged = false;
                Close();
                AppMain.RestartController(false, true);
                Show(AppMain.MainForm);
            }
        }

        public bool Save()
        {
            bool val = true;
            if (!m_enabled)
            {
                return true;
            }
            // Objects are saved first and the project only if that call returned true.
            val = SaveObjects();
            if (val)
            {
                val = SaveProject();
            }
            return val;
        }

        public bool SaveObjects()
        {
            if (!m_enabled)
            {
                return true;
            }
            // A save that returns non-zero from the simulator leaves ObjectsChanged set, so the
            // caption keeps its " *", but this method still returns true.
            if (m_objectsChanged)
            {
                if (m_simulator.SaveSimulatorObjects(m_connectName) == 0)
                {
                    ObjectsChanged = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes simulator visibility changes into the project's point files, then empties the
        /// queue and clears the project flag.
        /// </summary>
        public bool SaveProject()
        {
            CPointFile csPointFile = null;
            Int32 val = 0;
            Int32 result = 0;
            SSimPoint ptData = null;
            Boolean openFile = false;
            CRobotPoint rcPt = null;
            if (!m_enabled)
            {
                return true;
            }
            if (m_projectChanged)
            {
                rcPt = new CRobotPoint();
                // Update point files with data saved on Simulator
                if (m_changedPointsFromSim.Count > 0)
                {
                    // For each point file, openFile records whether this method is allowed to save
                    // it: true when it loaded the file itself or when the file was open with no
                    // unsaved edits. A file that is open with its own unsaved edits gets the new
                    // values but is not saved here.
                    foreach (CPointFile csPtFile_loopVariable in AppMain.Project.PointFiles)
                    {
                        csPointFile = csPtFile_loopVariable;
                        openFile = false;
                        foreach (SSimPoint ptData_loopVariable in m_changedPointsFromSim)
                        {
                            ptData = ptData_loopVariable;
                            if (ptData.FileName == csPointFile.FileName)
                            {
                                if (!openFile)
                                {
                                    // Re-open a file for each project...
                                    if (!csPointFile.IsOpen)
                                    {
                                        // Open the file
                                        openFile = true;
                                        // Don't open in the robot manager
                                        csPointFile.PointEditor = new ecPointEditor();
                                        // A fresh ecPointEditor is attached before Load so the
                                        // file is read without opening it in the robot manager.
                                        csPointFile.Load();
                                    }
                                    else if (csPointFile.IsOpen && !csPointFile.Changed)
                                    {
                                        openFile = true;
                                    }
                                }
                                // The point is read from the editor, changed and written back,
                                // because only SimVisible is taken from the simulator data.
                                rcPt = csPointFile.PointEditor[ptData.Number];
                                rcPt.SimVisible = ptData.IsVisibleInSim;
                                csPointFile.PointEditor[ptData.Number] = rcPt;
                            }
                        }
                        if (openFile)
                        {
                            // Save the file 
                            val = csPointFile.SaveFile();
                            if (val != 0)
                            {
                                ecCore.MsgBox(AppMain.Controller.GetErrorMsg(val));
                                result = 1;
                            }
                        }
                    }
                }
                // Clear the points in the list.
                for (Int32 i = m_changedPointsFromSim.Count - 1; i >= 0; i += -1)
                {
                    ptData = m_changedPointsFromSim[i];
                    (ptData as IDisposable)?.Dispose();
                    m_changedPointsFromSim.RemoveAt(i);
                }
                m_changedPointsFromSim.Clear();
                // Setting the property, not the field, also refreshes caption and buttons.
                ProjectChanged = false;
            }
            return true;
        }

        public Int32 SetManipulator(Int32 robotNumber, String modelName)
        {
            Int32 val = 0;
            if (!m_enabled)
            {
                return 0;
            }
            val = m_simulator.SetManipulator(robotNumber, modelName);
            return val;
        }

        /// <summary>
        /// Shows or re-shows the simulator form after checking, in order, the controller
        /// connection, simulator support and enablement on the controller, and that the project is
        /// built.
        /// </summary>
        public void Show(Form parent)
        {
            Boolean newForm = false;
            String modelName = null;
            Form form = null;
            String robotType = null;
            ERobotType robotSubType = default(ERobotType);
            String robotSubName = null;
            if (!m_enabled)
            {
                return;
            }

            ecCore.SetCursor(Cursors.WaitCursor);

            // A non-zero error from connecting stops the show and restores the cursor.
            Int32 err = AppMain.Controller.ConnectFromGUI();
            if (err != 0)
            {
                ecCore.SetCursor(Cursors.Default);
                return;
            }

            if (!AppMain.Controller.SimulatorSupported)
            {
                ecCore.MsgBox(CCaptions.GetCaption(3334), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!AppMain.Controller.SimulatorEnabled)
            {
                ecCore.MsgBox(CCaptions.GetCaption(3335), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The build only runs when the build is incomplete and the point files are out of
            // date; a failed build aborts the show.
            if (!AppMain.Project.BuildComplete)
            {
                if (!AppMain.Project.PointFilesUpToDate())
                {
                    if (!AppMain.Project.Build(true))
                    {
                        ecCore.SetCursor(Cursors.Default);
                        return;
                    }
                }
            }

            // Whether the form is new is decided before the simulator creates or reuses it,
            // because only a new form gets event handlers and the supported-model check below.
            newForm = m_theForm == null ? true : false;

            if (!newForm)
            {
                // An existing form is brought back to the window state last recorded by
                // form_Resize.
                m_theForm.WindowState = AppMain.MdiRestoreState;
            }

            // In monitor mode the simulator is shown as a standalone window instead of an MDI
            // child of parent.
            if (AppMain.Controller.MonitorMode)
            {
                m_simulator.SimulatorFormShow(EFormExecType.ERSIM_FORM_STANDALONE,
                    parent, true);
            }
            else
            {
                m_simulator.SimulatorFormShow(EFormExecType.ERSIM_FORM_MDI_CHILD,
                    parent, true);
            }

            // The simulator creates its own window, so it is found by exact type among the main
            // form's MDI children; only the first match is used.
            foreach (Form f in AppMain.MainForm.MdiChildren)
            {
                form = f;
                if (form.GetType() == typeof(RobotSimulatorForm))
                {
                    m_theForm = (RobotSimulatorForm)form;
                    if (newForm)
                    {
                        m_theForm.Activated += new EventHandler(form_Activated);
                        m_theForm.FormClosing += new FormClosingEventHandler(form_Closing);
                        m_theForm.Deactivate += new EventHandler(form_Deactivate);
                        m_theForm.Resize += new EventHandler(form_Resize);

                        // Called directly because the Activated event may already have fired
                        // before the handler was attached, and the Edit and File commands need
                        // their initial state.
                        form_Activated(m_theForm, new EventArgs());
                        if (AppMain.Robot.Exists)
                        {
                            // Robot 1's model is checked against the .epr list; an unsupported
                            // model only shows a warning and the form stays open.
                            AppMain.Controller.GetRobotInfo(1, ref modelName, ref robotType, ref robotSubName, ref robotSubType);
                            if (!String.IsNullOrEmpty(modelName))
                            {
                                if (!IsRobotSupported(modelName))
                                {
                                    ecCore.MsgBox(String.Format(CCaptions.GetCaption(3350), modelName), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                            }
                        }
                    }
                    UpdateGUI();
                    break;
                }
            }

            ecCore.SetCursor(Cursors.Default);
        }

        public void ShowForOperator(Form parent)
        {
            if (!m_enabled)
            {
                return;
            }
            // Any open simulator form is closed first so it can be shown again as a standalone
            // window for the operator.
            m_simulator.SimulatorFormClose();
            m_simulator.SimulatorFormShow(EFormExecType.ERSIM_FORM_STANDALONE,
                parent, false);
        }


        public void ShowHelp()
        {
            if (m_enabled)
            {
                m_simulator.ShowHelp();
            }
        }

        /// <summary>
        /// Closes the form, disconnects (which may ask about saving objects) and terminates the
        /// simulator; any exception is shown to the user, and m_simulator is set to null in either
        /// case.
        /// </summary>
        public void Shutdown()
        {
            Exception exc = null;
            if (m_enabled)
            {
                if (m_simulator != null)
                {
                    try
                    {
                        Close();
                        if (m_connected)
                        {
                            Disconnect();
                        }
                        m_simulator.Terminate();
                    }
                    catch (Exception e)
                    {
                        exc = e;
                        ecCore.MsgBox(String.Format("Error for simulator Terminate.\n\n{0}", exc.StackTrace));
                    }
                    m_simulator = null;
                }
            }
        }

        public void StartStepJog()
        {
            if (!m_enabled)
            {
                return;
            }
            m_simulator.StartStepJog();
        }

        public void StopStepJog()
        {
            if (!m_enabled)
            {
                return;
            }
            m_simulator.StopStepJog();
        }

        public void Update()
        {
        }

        /// <summary>
        /// Copies queued visibility changes into point files that are open in an editor or in the
        /// robot manager and marks those files changed; entries for files that are not open stay
        /// queued for SaveProject.
        /// </summary>
        public void UpdateOpenPointFiles()
        {
            CPointFile csPointFile = null;
            Int32 i = 0;
            SSimPoint ptData = null;
            CRobotPoint ptRobot = null;
            ptData = null;
            ptRobot = new CRobotPoint();
            if (!m_enabled)
            {
                return;
            }

            // Update point files with data saved on Simulator
            if (m_changedPointsFromSim.Count > 0)
            {
                foreach (CPointFile csPtFile_loopVariable in AppMain.Project.PointFiles)
                {
                    csPointFile = csPtFile_loopVariable;
                    // Iterates backwards because applied entries are removed from the list inside
                    // the loop.
                    for (i = m_changedPointsFromSim.Count - 1; i >= 0; i += -1)
                    {
                        ptData = m_changedPointsFromSim[i];
                        if (ptData.FileName == csPointFile.FileName)
                        {
                            if (csPointFile.IsOpen || csPointFile.IsOpenInRobotManager)
                            {
                                ptRobot = csPointFile.PointEditor[ptData.Number];
                                ptRobot.SimVisible = ptData.IsVisibleInSim;
                                csPointFile.PointEditor[ptData.Number] = ptRobot;
                                csPointFile.Changed = true;
                                m_changedPointsFromSim.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }

        //*********************
        //Window Module Routines
        //*********************

        private void form_Activated(object sender, EventArgs e)
        {
            // Objects
            AppMain.EnableGUICommand("FileClose", true);
            // Save and Restore are only offered when either dirty flag is set.
            AppMain.EnableGUICommand("FileSave", m_projectChanged || m_objectsChanged ? true : false);
            AppMain.EnableGUICommand("FileRestore", m_projectChanged || m_objectsChanged ? true : false);
            AppMain.EnableGUICommand("EditCopy", m_canCopyCut);
            AppMain.EnableGUICommand("EditCut", m_canCopyCut);
            AppMain.EnableGUICommand("EditPaste", m_canPaste);

            // Copy, Cut and Paste come from the values cached by ClipboardChanged, since the
            // clipboard event may have arrived while another window was active.
            m_activated = true;
        }

        private void form_Closing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Only FileClose and FileSave are turned off here; the Edit and FileRestore commands keep
        /// their last state.
        /// </summary>
        private void form_Deactivate(object sender, EventArgs e)
        {
            // Objects
            AppMain.EnableGUICommand("FileClose", false);
            AppMain.EnableGUICommand("FileSave", false);
            m_activated = false;
        }

        /// <summary>
        /// Records the state that Show restores next time; a minimized form is recorded as Normal
        /// so a re-show does not bring it back minimized.
        /// </summary>
        private void form_Resize(object sender, EventArgs e)
        {
            if(m_theForm.WindowState != FormWindowState.Minimized)
            {
                AppMain.MdiRestoreState = m_theForm.WindowState;
            }
            else
            {
                AppMain.MdiRestoreState = FormWindowState.Normal;
            }
        }

        private void ClipboardChanged(object sender, ClipboardChangedEventArgs e)
        {
            // The values are cached for form_Activated as well as applied to the commands now.
            m_canCopyCut = e.CanCopyCut;
            m_canPaste = e.CanPaste;
            AppMain.EnableGUICommand("EditCopy", m_canCopyCut);
            AppMain.EnableGUICommand("EditCut", m_canCopyCut);
            AppMain.EnableGUICommand("EditPaste", m_canPaste);
        }

        private void GetSimRobotModels()
        {
            String programFilesFolder = null;
            String[] folders = null;
            String[] files = null;
            String rcsFolder = null;
            String fileName = null;

            m_simRobotModels = new List<string>();
            // Supported models are the names of the .epr files one folder level below this
            // directory; a missing directory makes GetDirectories throw, which Initialize reports
            // and returns false for.
            programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + "\\MivolixRC\\EPR";
            folders = Directory.GetDirectories(programFilesFolder);
            foreach (String rcsFolder_loopVariable in folders)
            {
                rcsFolder = rcsFolder_loopVariable;
                files = Directory.GetFiles(rcsFolder);
                foreach (String fileName_loopVariable in files)
                {
                    fileName = fileName_loopVariable;
                    // The extension check ignores case, so both ".epr" and ".EPR" files are
                    // counted, and the model name is the file name without extension.
                    if (String.Compare(Path.GetExtension(fileName), ".epr", true) == 0)
                        m_simRobotModels.Add(Path.GetFileNameWithoutExtension(fileName));
                }
            }
        }

        private void PlaybackStatusChanged(PlaybackEventArgs e)
        {
            // The playback state is posted to the application's command queue instead of changing
            // GUI controls here.
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SetPlaybackGUI, e.Running);
        }

        private void SimChanged(object sender, SimChangedEventArgs e)
        {
            if (!m_enabled)
            {
                return;
            }
            // The simulator reports the whole objects-changed state, so the flag is overwritten
            // rather than only set.
            m_objectsChanged = e.ObjectsChanged;
            UpdateGUI();
        }

        /// <summary>
        /// Queues a simulator-side point change, pushes it into any open point file at once, and
        /// marks the project dirty, which refreshes the caption.
        /// </summary>
        private void SimPointChanged(SimPointChangedEventArgs e)
        {
            SSimPoint point = null;
            point = e.SimPoint;
            m_changedPointsFromSim.Add(point);
            UpdateOpenPointFiles();
            ProjectChanged = true;
        }

        /// <summary>
        /// Does nothing until Show has found the form. The caption gets " *" whenever either dirty
        /// flag is set, and Save and Restore are only changed while the simulator form is the
        /// active MDI child so another window's commands are not overwritten.
        /// </summary>
        private void UpdateGUI()
        {
            String caption = null;
            if (m_theForm != null)
            {
                caption = CCaptions.GetCaption(3500);
                if (m_projectChanged || m_objectsChanged)
                {
                    caption = caption + " *";
                }

                // Caption
                m_theForm.Text = caption;

                // Buttons
                if (AppMain.MainForm.ActiveMdiChild == m_theForm)
                {
                    AppMain.EnableGUICommand("FileSave", m_projectChanged || m_objectsChanged ? true : false);
                    AppMain.EnableGUICommand("FileRestore", m_projectChanged || m_objectsChanged ? true : false);
                }
                AppMain.UpdateSaveAllButtons();
            }
        }

        /// <summary>
        /// Resends every queued offline point edit to the simulator, then disposes and clears the
        /// queue; with no open project the queue is kept for a later connect.
        /// </summary>
        private void UpdateOfflinePointChanges()
        {
            SSimPointData point = null;
            if (!m_enabled)
            {
                return;
            }
            if (!AppMain.Project.IsOpen)
            {
                return;
            }
            foreach (SSimPointData point_loopVariable in m_changedPointsFromRC)
            {
                point = point_loopVariable;
                m_simulator.PointChangedFromRC(point);
            }
            // Disposal runs only after all entries were sent, because the same objects are passed
            // to the simulator in the loop above.
            for (int i = 0; i < m_changedPointsFromRC.Count; i++)
            {
                point = m_changedPointsFromRC[i];
                (point as IDisposable)?.Dispose();
            }
            m_changedPointsFromRC.Clear();
        }
    }
}
