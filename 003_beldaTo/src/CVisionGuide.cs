/*
 * Wraps a CVision instance for the main application. It reads vision settings and the smart-camera
 * list from the machine registry, routes vision events back into project and toolbar state, and
 * opens or reactivates one frmVision MDI window. Show creates that window and sets m_init, and
 * every window-facing member checks m_init first; SetVGWindowClosed clears it along with the
 * camera-connected flag. Camera connections are shared between the editing window and a runtime
 * display set by SetDisplay. Each side disconnects the cameras only when the other is not using
 * them, that is when DisplayHwnd is 0 or m_init is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using jalmeTix;
using beldaNor;
using System.Xml.Serialization;

namespace beldaTo
{
    public class CVisionGuide
    {
        public ecCore AppMain;			// Main application logic class
        public bool Enabled;                            // Enabled flag
        public bool Installed;                          // Installed flag

        public bool m_init;                             //Vision Guide window has been activated.
        /// <summary>
        /// Built in the constructor, given AppMain, and handed to the vision object as its RCIF.
        /// </summary>
        private CRCIF m_RCIF;
        /// <summary>
        /// Set by ReloadData while no window is open; Show then reloads the vision file once and
        /// clears it.
        /// </summary>
        private bool m_reloadData;
        private bool m_networkCamerasInit;              // Network cameras connected flag
        private CVision m_vision;
        /// <summary>
        /// Created anew by each Show that finds m_init false, and only dereferenced behind an
        /// m_init check, since it can be stale after the window closes.
        /// </summary>
        private frmVision m_theForm;

        /// <summary>
        /// Camera definitions and event handlers are set up before LoadSettings, which fills
        /// NetworkCameras from the registry with cameras bound to m_vision.
        /// </summary>
        public CVisionGuide(ecCore appMain)
        {
            AppMain = appMain;
            m_reloadData = false;
            m_networkCamerasInit = false;

            //Load Enable flag
            Installed = ecCore.GetMachineRegistryValue("Vision", "Installed", true);
            // Installed defaults to true and Enabled to false, and Enabled can only be true when
            // Installed is; with no registry values the guide is installed but disabled.
            Enabled = Installed && ecCore.GetMachineRegistryValue("Vision", "Enabled", false);

            //Set up jalmeTix
            m_vision = new CVision();
            m_vision.LangID = ecCore.LangID;
            m_vision.AppDriveAndPath = ecCore.AppDriveAndPath;
            m_vision.LoadCameraDefs();

            //Create event handlers
            m_vision.CriticalError += new jalmeTix.CVision.CriticalErrorEventHandler(m_vision_CriticalError);
            m_vision.DataChanged += new jalmeTix.CVision.DataChangedEventHandler(m_vision_DataChanged);
            m_vision.SequenceChanged += new jalmeTix.CVision.SequenceChangedEventHandler(m_vision_SequenceChanged);
            m_vision.VideoSizeChanged += new jalmeTix.CVision.VideoSizeChangedEventHandler(m_vision_VideoSizeChanged);

            //Set up RCIF
            m_RCIF = new CRCIF();
            m_RCIF.AppMain = AppMain;
            m_vision.RCIF = m_RCIF;

            //Load settings from registry
            LoadSettings();

            //Add output bits
            //Note: for V5.0 Mivolix model, we restrict the number of output bits to 0-767
            m_vision.OutputBits.Clear();
            // Builds the output-bit list as strings: first 0-15 (16 bits), then four back-to-back
            // 32-bit blocks starting at 64 (i=0 gives 64-95, i=3 gives 160-191, so 64-191 in all),
            // then 512-767, for 400 entries.
            for (int i = 0; i <= 15; i = i + 1)
            {
                m_vision.OutputBits.Add(i.ToString());
            }
            for (int i = 0; i < 4; i = i + 1)
            {
                int pos = i * 32 + 64;
                int end = pos + 32;
                for (int j = pos; j < end; j = j + 1)
                {
                    m_vision.OutputBits.Add(j.ToString());
                }
            }
            for (int i = 512; i <= 767; i = i + 1)
            {
                m_vision.OutputBits.Add(i.ToString());
            }
        }

        public bool Changed
        {
            get
            {
                bool chg = m_vision.Changed;
                return chg;
            }
        }

        public int CurrentCamera
        {
            get
            {
                int num = m_vision.CurrentCamera;
                return num;
            }
            // A value of 0 or less leaves the editing camera untouched and only sets
            // RuntimeCamera; for example, 0 reaches RuntimeCamera only, while 2 sets both.
            set
            {
                if (value > 0)
                {
                    //For offline mode, we want a value of 0, which means flush the glass
                    //buffer and clear the model list
                    m_vision.CurrentCamera = value;
                }

                //Now set the actual runtime camera
                m_vision.RuntimeCamera = value;
            }
        }

        public bool GraphicsEnabled
        {
            get
            {
                bool enabled = m_vision.GraphicsEnabled;
                return enabled;
            }
            set
            {
                m_vision.GraphicsEnabled = value;
            }
        }

        /// <summary>
        /// False whenever the window is not open, so m_theForm is only read while it is valid.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                bool activated;
                if (m_init)
                    activated = m_theForm.IsActivated;
                else
                    activated = false;
                return activated;
            }
        }

        public int MaxCameras
        {
            get
            {
                int max = m_vision.MaxCameras;
                return max;
            }
        }

        public bool OffLineMode
        {
            get
            {
                bool mode = m_vision.OffLineMode;
                return mode;
            }
        }

        public bool ShowLive
        {
            get
            {
                bool show = m_vision.ShowLive;
                return show;
            }
            set
            {
                m_vision.ShowLive = value;
            }
        }

        public CNetworkCameras NetworkCameras
        {
            get
            {
                CNetworkCameras cams = m_vision.NetworkCameras;
                return cams;
            }
        }

        public int VideoHeight
        {
            get
            {
                int height = m_vision.VideoHeight;
                return height;
            }
        }

        public int VideoWidth
        {
            get
            {
                int width = m_vision.VideoWidth;
                return width;
            }
        }

        public CVision Vision
        {
            get
            {
                CVision myVision = m_vision;
                return myVision;
            }
        }

        public void ActivateFromModal()
        {
            if (m_init)
            {
                m_theForm.ActivateFromModal();
            }
        }

        public void CancelShowModel()
        {
            //Cancel show model
            if (m_init)
            {
                m_theForm.ctlVG.ShowModel(false, true);
            }
        }

        /// <summary>
        /// Closes the form only when it exists and is showing, and always clears
        /// m_networkCamerasInit so the next Show repeats camera setup; m_init itself is reset by
        /// SetVGWindowClosed.
        /// </summary>
        public void Close()
        {
            if (m_init && m_theForm.Visible)
            {
                m_theForm.Close();
            }
            m_networkCamerasInit = false;
        }

        /// <summary>
        /// Cameras and sequences are both numbered from 1. A camera counts as in use when any
        /// sequence names it, and firstCam ends up as the lowest-numbered camera in use. The first
        /// failed Connect stops the loop and leaves OffLineMode as it was. Example: cameras 1-3,
        /// sequences on 2 and 3, camera 3 connected here: firstCam = 2 and needReset = true, so
        /// CurrentCamera becomes 2.
        /// </summary>
        public void ConnectNetworkCameras()
        {
            //Connect cameras in use
            int i;
            bool inUse;
            int firstOffline = 0;
            int firstCam = 0;
            bool needReset = false;

            if (!Enabled) return;

            for (i = 1; i <= m_vision.NetworkCameras.Count; i = i + 1)
            {
                inUse = false;
                for (int j = 1; j <= m_vision.Sequences.Count; j = j + 1)
                {
                    if (m_vision[j].Camera == i)
                    {
                        inUse = true;
                        if (firstCam == 0) firstCam = i;
                        break;
                    }
                }
                if (inUse)
                {
                    if (!m_vision.NetworkCameras[i].Connected)
                    {
                        if (m_vision.NetworkCameras[i].Connect(true, false) == false)
                        {
                            //We lost connection. Some cameras not connected.
                            firstOffline = i;
                            break;
                        }

                        needReset = true;
                    }
                }
            }

            if (firstOffline == 0)
            {
                //All cams connected
                if (m_vision.OffLineMode && m_init)
                {
                    //Close the window
                    this.Close();
                }
                m_vision.OffLineMode = false;

                // needReset is true only when at least one camera was connected by this call, not
                // when all were already connected.
                if (needReset)
                {
                    //Go to first camera
                    m_vision.CurrentCamera = firstCam;
                }
            }
        }

        public void EnableVideo(bool enable)
        {
            if (m_init)
            {
                m_theForm.ctlVG.VideoEnabled = enable;
            }
        }

        public void ImportMivolixRCVisionFile(string srcProjectPath, string srcProjectName, string destProjectPath, string destProjectName)
        {
            //Convert the currently loaded file
            m_vision.ImportMivolixRCVisionFile(srcProjectPath, srcProjectName, destProjectPath, destProjectName);
        }

        public bool IsVisible()
        {
            bool visible;

            if (m_init)
                visible = m_theForm.Visible;
            else
                visible = false;

            return visible;
        }

        /// <summary>
        /// Replaces the camera list with registry keys Vision\SmartCameras\Camera1..CameraN, where
        /// N is NumOfCameras; a missing or non-positive count leaves the list empty. Missing values
        /// default to an empty address and name, type 1 and channel 1. SaveSettings writes the same
        /// layout.
        /// </summary>
        public void LoadSettings()
        {
            CNetworkCamera cam;
            string regKey = null;
            cam = null;
            regKey = "Vision\\SmartCameras";

            //Remove all old cameras
            NetworkCameras.RemoveAll();

            //Load settings into each camera
            int i, num;
            num = ecCore.GetMachineRegistryValue(regKey, "NumOfCameras", 0);
            if (num > 0)
            {
                for (i = 1; i <= num; i = i + 1)
                {
                    regKey = string.Format("Vision\\SmartCameras\\Camera{0}", i);
                    cam = new CNetworkCamera(m_vision);
                    cam.IPAddress = ecCore.GetMachineRegistryValue(regKey, "IPAddress", "");
                    cam.Name = ecCore.GetMachineRegistryValue(regKey, "Name", "");
                    cam.CameraType = (CNetworkCamera.ECameraType)ecCore.GetMachineRegistryValue(regKey, "Type", 1);
                    cam.Channel = ecCore.GetMachineRegistryValue(regKey, "Channel", 1);
                    // Cameras get the project GUID only when a project is open at load time.
                    if (AppMain.Project.IsOpen)
                    {
                        cam.ProjectGUID = AppMain.Project.GUID;
                    }

                    NetworkCameras.Add(cam);
                }
            }
        }

        public void NewProject(string projectDir, string projectName, string projectGUID)
        {
            //Create a new Vision file and remove all sequences
            m_vision.CreateNewFile(projectDir, projectName, projectGUID);
        }

        /// <summary>
        /// Copies the open project's directory, name, read-only flag and GUID into the vision
        /// object before Load, which reads the file they identify.
        /// </summary>
        public void OpenProject()
        {
            if (!Enabled)
                return;

            //Open or Create and load the associated VG db file
            m_vision.ProjectDir = AppMain.Project.ProjectDir;
            m_vision.ProjectName = AppMain.Project.Name;
            m_vision.ProjectReadOnly = AppMain.Project.ReadOnly;
            m_vision.ProjectGUID = AppMain.Project.GUID;
            m_vision.Load();

            //Then Update Network Cameras(.cam) files
            if (m_init)
            {
                // With closeAfterUpdate true, the cameras are disconnected after a successful
                // update unless a runtime display still uses them.
                UpdateNetworkCameraFiles(true, false);

                //Reset the window
                m_theForm.Reset();
            }
        }

        /// <summary>
        /// With the window open, the GUI is refreshed now; otherwise the reload waits for the next
        /// Show.
        /// </summary>
        public void ReloadData()
        {
            if (m_init)
            {
                m_theForm.ctlVG.RefreshGUI();
            }
            else
            {
                m_reloadData = true;
            }
        }

        /// <summary>
        /// Returns false without saving only when the open window rejects the data. Once
        /// m_vision.Save has run, the parser files, form title and run-window cameras are updated
        /// whatever it returned, and its result is passed back.
        /// </summary>
        public bool SaveProject()
        {
            bool success;

            //Validate the data
            if (m_init && m_theForm.OKToSave() == false)
                return false;        //user cancelled or failed validation

            //Save the VG file
            success = m_vision.Save();

            //Save VG files (.js and .gui)
            AppMain.Project.UpdateParserVisionFiles();

            UpdateFormTitle();

            //Update run window cameras
            AppMain.RunWindow.UpdateCameras(true);

            return success;
        }

        /// <summary>
        /// Writes Enabled and the camera list in the layout LoadSettings reads; Installed is not
        /// written. Camera{i} keys above the current count stay in the registry, but LoadSettings
        /// reads only up to NumOfCameras.
        /// </summary>
        public void SaveSettings()
        {
            int i;
            string regKey = null;

            //Save settings to the registry

            ecCore.SetMachineRegistryValue("Vision", "Enabled", Enabled);

            ecCore.SetMachineRegistryValue("Vision\\SmartCameras", "NumOfCameras", NetworkCameras.Count);
            for (i = 1; i <= NetworkCameras.Count; i = i + 1)
            {
                regKey = string.Format("Vision\\SmartCameras\\Camera{0}", i);
                ecCore.SetMachineRegistryValue(regKey, "IPAddress", NetworkCameras[i].IPAddress);
                ecCore.SetMachineRegistryValue(regKey, "Name", NetworkCameras[i].Name);
                ecCore.SetMachineRegistryValue(regKey, "Type", (int)NetworkCameras[i].CameraType);
                ecCore.SetMachineRegistryValue(regKey, "Channel", NetworkCameras[i].Channel);
            }
        }

        /// <summary>
        /// Hands a runtime display window to the vision object. Video and model display in the
        /// editing window are stopped, in-use cameras are connected, and scaling is set.
        /// ReleaseDisplay with the same hwnd undoes it.
        /// </summary>
        public void SetDisplay(int hwnd, int displayWidth, int displayHeight, double zoom)
        {

            if (m_init)
            {
                m_theForm.ctlVG.VideoEnabled = false;

                //Cancel show model
                m_theForm.ctlVG.ShowModel(false, true);
            }

            //Connect cameras in use
            this.ConnectNetworkCameras();

            //Set video display
            m_vision.SetDisplay(hwnd, displayWidth, displayHeight);

            //Set zoom ratios for image display
            //The image is resized such that it will exactly fill the display,
            //so the ratios will not necessarily be the same due to the aspect ratio of
            //the camera being different than that of the display.

            double scaleX, scaleY;
            // A negative zoom means fit to the display, with each axis scaled on its own: a 640 x
            // 480 image on an 800 x 450 display gets XScale 1.25 and YScale 0.9375. Any zoom of 0
            // or more is applied to both axes.
            if (zoom < 0)
            {
                scaleX = (double)displayWidth / m_vision.VideoWidth;
                scaleY = (double)displayHeight / m_vision.VideoHeight;
            }
            else
            {
                scaleX = zoom;
                scaleY = zoom;
            }

            // The zoom is stored as passed, so a fit request stays negative here.
            m_vision.Zoom = zoom;
            m_vision.GDI.XOffset = 0;
            m_vision.GDI.YOffset = 0;
            m_vision.GDI.XScale = scaleX;
            m_vision.GDI.YScale = scaleY;

            // Reset to false by ReleaseDisplay.
            m_vision.RuntimeGraphicsOnly = true;
        }

        /// <summary>
        /// Undoes SetDisplay for the window hwnd. The cameras stay connected while the vision guide
        /// window is open.
        /// </summary>
        public void ReleaseDisplay(int hwnd)
        {
            // Ignores calls for a window other than the current display, so releasing an old
            // window cannot clear a newer one.
            if (m_vision.DisplayHwnd != hwnd)
                return;

            // Clears the display handle to 0, which SetVGWindowClosed and UpdateNetworkCameraFiles
            // read as no runtime display.
            m_vision.SetDisplay(0, 0, 0);
            m_vision.RuntimeGraphicsOnly = false;

            if (!m_init)
                m_vision.DisconnectNetworkCameras();
        }

        public void SetRunMode(bool running)
        {
            // AllTasksStopped is the inverse of running; Show calls this with the controller's
            // state right after creating the window.
            m_vision.AllTasksStopped = !running;

            if (m_init)
                m_theForm.ctlVG.SetRunMode(running);
        }

        /// <summary>
        /// Marks the window gone so every m_init-guarded member stops touching m_theForm, turns the
        /// run window's video back on, and disconnects the cameras only if no runtime display holds
        /// them.
        /// </summary>
        public void SetVGWindowClosed()
        {
            m_init = false;
            m_networkCamerasInit = false;

            AppMain.RunWindow.EnableVideo(true);

            if (m_vision.DisplayHwnd == 0)
                m_vision.DisconnectNetworkCameras();

            AppMain.UpdateSaveAllButtons();
        }

        /// <summary>
        /// Either builds the window (on first use or after it was closed) or restores and activates
        /// the existing one. Camera setup runs only while m_networkCamerasInit is false. That flag
        /// is set only when cameras connect without falling back to offline mode, so an offline
        /// session tries again on the next Show. Answering No to either offline prompt returns with
        /// no window created.
        /// </summary>
        public void Show(System.Windows.Forms.Form parent)
        {
            SWindow myVGWindow = null;
            if (AppMain.Project.IsOpen)
            {
                myVGWindow = AppMain.Project.VGWindow;
            }
            else
            {
                myVGWindow = null;
            }

            // Each early return below resets the cursor to Default before prompting.
            parent.Cursor = Cursors.WaitCursor;

            if (!m_init)
            {
                if (m_reloadData)
                {
                    m_vision.Load();
                    m_reloadData = false;
                }

                if (!m_networkCamerasInit)
                {
                    m_vision.OffLineMode = false;

                    //Check if there are any network cameras
                    if (m_vision.NetworkCameras.Count == 0)
                    {
                        parent.Cursor = Cursors.Default;
                        DialogResult result = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(3190));   //"No cameras exist. Use offline simulation mode?"
                        if (result == DialogResult.No)
                        {
                            return;
                        }

                        m_vision.OffLineMode = true;
                    }

                    //Then connect
                    if ((m_vision.OffLineMode == false &&
                        m_vision.ProjectCameraCount > m_vision.NetworkCameras.Count) ||
                        this.UpdateNetworkCameraFiles(false, false) != 0)
                    {	//can't connect to em'
                        parent.Cursor = Cursors.Default;
                        var result = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(3210));   //"Can't connect to cameras. Use offline simulation mode?"
                        if (result == DialogResult.No)
                        {
                            return;
                        }

                        m_vision.OffLineMode = true;
                    }
                    else
                    {
                        m_networkCamerasInit = true;
                    }
                }

                //Show the window
                m_theForm = new frmVision(m_vision);
                m_theForm.MdiParent = parent;
                m_theForm.AppMain = AppMain;

                // Reuses the saved position of the project's VG window only when it has a positive
                // size; otherwise the form starts at the top-left of the MDI area.
                if (myVGWindow != null && myVGWindow.Width > 0 && myVGWindow.Height > 0)
                {
                    Point pt = new Point(myVGWindow.Left, myVGWindow.Top);
                    m_theForm.Location = pt;
                }
                else
                {
                    Point pt = new Point(0, 0);
                    m_theForm.Location = pt;
                }

                // Set before UpdateFormTitle, which returns at once while m_init is false.
                m_init = true;

                UpdateFormTitle();

                m_theForm.Show();

                this.SetRunMode(AppMain.Controller.TasksRunning);
            }
            else
            {
                m_theForm.WindowState = AppMain.MdiRestoreState;
                AppMain.MainForm.MyActivateMdiChild(m_theForm);
            }

            parent.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns false without calling the vision object when vision is disabled or no project is
        /// open.
        /// </summary>
        public bool Update()
        {
            bool success;
            if (Enabled && AppMain.Project.IsOpen)
            {
                success = m_vision.Update();
            }
            else
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Builds titles such as "Vision Guide - {model} - 640 x 480 - [Seq1] *". The camera model
        /// is used only online with CurrentCamera in 1..NetworkCameras.Count, which keeps the
        /// 1-based index valid; otherwise the Offline form is used. Read-only takes the place of
        /// the unsaved-changes star, so the two never appear together.
        /// </summary>
        public void UpdateFormTitle()
        {
            string title = null;

            if (!m_init) return;

            if (m_vision.Sequences.Count == 0)
            {
                title = "Vision Guide";
            }
            else if (!m_vision.OffLineMode && (m_vision.CurrentCamera > 0) && (m_vision.CurrentCamera <= m_vision.NetworkCameras.Count))
            {
                title = string.Format("Vision Guide - {0} - {1} x {2}", m_vision.NetworkCameras[m_vision.CurrentCamera].Model,
                    m_vision.VideoWidth, m_vision.VideoHeight);
            }
            else
            {
                title = string.Format("Vision Guide - Offline - {0} x {1}",
                    m_vision.VideoWidth, m_vision.VideoHeight);
            }

            if (m_vision.CurrentSequence != null)
            {
                title = title + " - [" + m_vision.CurrentSequence.Name + "]";
            }

            if (AppMain.Project.ReadOnly)
            {
                title = title + " (Read Only)";
            }
            else if (m_vision.Changed)
            {
                title = title + " *";
            }

            m_theForm.Text = title;
        }

        public void UpdateJogPreferences()
        {
            //Update to ctlVG's jog preferences values
            if (m_init)
            {
                m_theForm.ctlVG.UpdateJogPrefs();
            }
        }

        public void UpdateJogTab()
        {
            //Update jog tab panel options
            if (m_init)
            {
                m_theForm.ctlVG.UpdateJogTab();
            }
        }

        public void UpdateRobotControls()
        {
            if (m_init && AppMain.Robot.Exists)
            {
                m_theForm.ctlVG.UpdateRobotControls();
            }
        }

        public void UpdateRobotStatus()
        {
            if (m_init && AppMain.Robot.Exists)
            {
                m_theForm.ctlVG.UpdateRobotStatus();
            }
        }

        /// <summary>
        /// Passes 0 and clearFirst through to the vision object; Show treats any nonzero result as
        /// a failure to connect. Disconnecting afterwards needs closeAfterUpdate, a zero result and
        /// no runtime display.
        /// </summary>
        public int UpdateNetworkCameraFiles(bool closeAfterUpdate, bool clearFirst)
        {
            //Update the .cam files from the next selected camera
            int rtn = m_vision.UpdateNetworkCameraFiles(0, clearFirst);

            if (closeAfterUpdate && rtn == 0 && m_vision.DisplayHwnd == 0)
                m_vision.DisconnectNetworkCameras();

            return rtn;
        }

        /// <summary>
        /// Closes the window on a critical vision error, which also clears m_networkCamerasInit.
        /// </summary>
        private void m_vision_CriticalError(object sender, jalmeTix.CVision.CriticalErrorEventArgs e)
        {
            //Close everything
            this.Close();

            return;
        }

        /// <summary>
        /// Any vision edit marks the whole project changed and, when cameras are defined, clears
        /// NetworkCamerasUpdated. Save and Restore are enabled only when the vision window is the
        /// active MDI child.
        /// </summary>
        private void m_vision_DataChanged(object sender, jalmeTix.CVision.DataChangedEventArgs e)
        {
            AppMain.Project.Changed = true;
            AppMain.UpdateSaveAllButtons();

            if (m_vision.NetworkCameras.Count > 0)
            {
                AppMain.Project.NetworkCamerasUpdated = false;
            }

            //Enable Restore and Save tools
            if (m_init && AppMain.CurrentChild == m_theForm)
            {
                AppMain.EnableGUICommand("FileRestore", true);
                AppMain.EnableGUICommand("FileSave", true);
                UpdateFormTitle();
            }
            return;
        }

        /// <summary>
        /// The title is refreshed only while the vision window is the active child;
        /// VideoSizeChanged uses the same guard.
        /// </summary>
        private void m_vision_SequenceChanged(object sender, jalmeTix.CVision.SequenceChangedEventArgs e)
        {
            if (m_init && AppMain.CurrentChild == m_theForm)
            {
                UpdateFormTitle();
            }

            return;
        }

        private void m_vision_VideoSizeChanged(object sender, jalmeTix.CVision.VideoSizeChangedEventArgs e)
        {
            if (m_init && AppMain.CurrentChild == m_theForm)
            {
                UpdateFormTitle();
            }

            return;
        }
    }
}
