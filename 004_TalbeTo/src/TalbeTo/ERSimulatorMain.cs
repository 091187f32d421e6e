using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.IO;

namespace TalbeTo
{
//------------------------------------------------------------
// ERSimulator Main class
//------------------------------------------------------------
    public class ERSimulatorMain : IDisposable
    {
        /// <summary>
        /// Name of the simulator object data file; public and static, so every instance and outside
        /// code read the same value.
        /// </summary>
        public static string SIMOBJECT_FILE = "SimObjects.dat";
        private EInitRCType m_initRCType;
        /// <summary>
        /// Static, so the title from the latest Initialize is shared by every instance and by the
        /// static MsgBox helpers. The constructor and Terminate reset it to null for all of them.
        /// </summary>
        private static string m_strAppTitle = null;
        private RobotSimulatorMgr m_SimulatorMgr;
        /// <summary>
        /// The event backing fields are static. Subscribers are shared across instances and stay
        /// referenced until they unsubscribe.
        /// </summary>
        private static SimPointChangedEventHandler SimPointChangedEvent;
        private static PlaybackEventHandler PlaybackStatusChangedEvent;
        private static beldaNor.ClipboardChangedEventHandler SimClipboardChangedEvent;
        private static SimChangedEventHandler SimChangedEvent;
        private string m_strRCDir = null;
        private int m_LanguageID;
        /// <summary>
        /// Virtual controllers are always reached through the loopback address with port -1.
        /// Physical controllers use the address and port the caller passes.
        /// </summary>
        private static string LOCALHOST = "127.0.0.1";
        private static int LOCALPORT = -1;
        //--- Create an instance of the object
        public ERSimulatorMain()
        {
            // The type stays RCPLUS_UnKnown until Initialize runs. While it does, the guarded
            // methods return 7750 or do nothing.
            m_initRCType = EInitRCType.RCPLUS_UnKnown;
            m_strRCDir = null;
            m_strAppTitle = null;
            m_SimulatorMgr = null;
        }

        ///<summary>
        ///Release all resources used in this application
        ///</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); //Because this object doesn't need to be terminated, tell this to GC
        }
        /// <summary>
        /// There is no finalizer, so only the explicit Dispose path does any work; Dispose(false)
        /// does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Terminate();
            }
        }

//------------------------------------------------------------
// Function name	: InitSimulator
// Argument1		: engineType : ERobotType
//					  strAppTitle : string
// Return type		: void
// Description		: initialize simulatorMgr
//------------------------------------------------------------
        public void Initialize(EInitRCType initType, string strAppTitle)
        {
            // Reads the install folder and language ID for the chosen RC version and hands them to
            // the manager. A type other than the two handled ones reads nothing from the registry,
            // and with RCPLUS_UnKnown the guarded methods keep refusing.
            RegistryKey regkey = null;
            RegistryKey regkey_Ixvomex = null;
            m_initRCType = initType;
            m_strAppTitle = strAppTitle;
            float[] tCollisionMarginColor = null;
            byte[] regValue = null;
            
            // The manager is created once and reused by repeated Initialize calls until Terminate
            // drops it.
            if(m_SimulatorMgr == null)
            {
                m_SimulatorMgr = new RobotSimulatorMgr();
            }
            switch (m_initRCType)
            {
                case EInitRCType.RCPLUS_50:
                    #region "Toggle RC 5.0"
                    // The install folder comes from the machine hive and the language from the
                    // user hive. Both keys and both values must be present.
                    regkey_Ixvomex = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Install");
                    m_strRCDir = regkey_Ixvomex.GetValue("MIVOLIX RC+ 5.0").ToString();
                    regkey_Ixvomex.Close();
                    regkey_Ixvomex = Registry.CurrentUser.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Language");
                    m_LanguageID = 0;
                    // TryParse leaves m_LanguageID at 0 when LangID is not a number.
                    int.TryParse(regkey_Ixvomex.GetValue("LangID").ToString(), out m_LanguageID);
                    regkey_Ixvomex.Close();
                    // The Simulator key is optional. When it or its MarginColor value is absent,
                    // SetCollisionMarginColor is not called.
                    regkey_Ixvomex = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator");
                    if (regkey_Ixvomex != null)
                    {
                        // MarginColor must be stored as binary for this cast. The first three
                        // bytes each become one channel scaled to 0..1; further bytes are ignored
                        // and missing channels become 0. Example: {255, 128} gives {1.0, 0.502,
                        // 0.0}.
                        regValue = (byte[])regkey_Ixvomex.GetValue("MarginColor");
                        if (regValue != null && regValue.Length > 0)
                        {
                            tCollisionMarginColor = new float[3];
                            int index;
                            for (index = 0; (index < 3) && (index < regValue.Length); index++)
                            {
                                tCollisionMarginColor[index] = (float)regValue[index] / 255;
                            }
                            for (; index < 3; index++)
                            {
                                tCollisionMarginColor[index] = (float)0.0;
                            }
                            m_SimulatorMgr.SetCollisionMarginColor(tCollisionMarginColor);
                            tCollisionMarginColor = null;
                        }
                        regkey_Ixvomex.Close();
                    }
                    // RCMode is a static setting of the control library, so the last Initialize
                    // decides it for the whole process.
                    beldaNor.Utils.RCMode = beldaNor.Utils.ERCMode.RCMODE_50;
                    break;
                    #endregion
                // The 6.0 branch reads no margin colour.
                case EInitRCType.RCPLUS_60:
                    #region "Toggle RC 6.0"
                    regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 6.0\\Install");
                    m_strRCDir = regkey.GetValue("MIVOLIX RC+ 6.0").ToString();
                    regkey.Close();
                    regkey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 6.0\\Language");
                    m_LanguageID = 0;
                    int.TryParse(regkey.GetValue("LangID").ToString(), out m_LanguageID);
                    regkey.Close();
                    beldaNor.Utils.RCMode = beldaNor.Utils.ERCMode.RCMODE_60;
                    break;
                    #endregion
            }
            
            // These run for every type, so after an unhandled type the manager gets whatever
            // directory and language ID this instance already held.
            m_SimulatorMgr.SetRCDirectory(m_strRCDir); // Start-up position and initial setting file path
            m_SimulatorMgr.SetLanguage(m_LanguageID); // for language
            m_SimulatorMgr.SetRCType(initType); // for C-Series supporting
            m_SimulatorMgr.SetWindowStyle(); // Set a common display dialog (Color)
        }


        //------------------------------------------------------------
        // Function name	: Terminate
        // Argument1		:
        // Return type		: void
        // Description		: terminate simulatorMgr
        //------------------------------------------------------------
        public void Terminate()
        {
            // A second call finds no manager and only resets the fields. Afterwards the guarded
            // methods return 7750 again, and Initialize creates a fresh manager.
            if (m_SimulatorMgr != null)
            {
                // Set before Dispose and never cleared, because the manager is dropped right
                // after.
                m_SimulatorMgr.SimNoObjectChanged = true;
                m_SimulatorMgr.Dispose();
                m_SimulatorMgr = null;
            }
            m_initRCType = EInitRCType.RCPLUS_UnKnown;
            m_strRCDir = null;
            m_strAppTitle = null;
            m_SimulatorMgr = null;
        }
        //------------------------------------------------------------
        // Function name	: IsUpdateSimulatorObjects
        // Argument1		: void
        // Return type		: -
        // Description		: Determine whether the simulator object needs updating (Saving to controller) or not
        //------------------------------------------------------------
        public bool IsUpdateSimulatorObjects()
        {
            bool ret;
            // Before Initialize there is nothing to save, so no update is reported.
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                ret = false;
            }           
            else
            {
                ret = m_SimulatorMgr.IsUpdateSimulatorObjects();
            }
            return ret;
        }
        //------------------------------------------------------------
        // Function name	: SaveSimulatorObjects
        // Argument1		: char* strConnectName
        // Return type		: int
        // Description		: The simulator object is saved as a file
        //------------------------------------------------------------
        public int SaveSimulatorObjects(string strConnectName)
        {
            int ret;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                // 7750 is the code every guarded method returns while the RC type is unknown.
                ret = 7750;
            }
            else
            {
                ret = m_SimulatorMgr.SaveSimulatorObjects(strConnectName);
            }
            return ret;
        }

        //------------------------------------------------------------
        // Function name	: SimulatorDisconnect
        // Argument1		: void
        // Return type		: void
        // Description		: Disconnect
        //------------------------------------------------------------
        public void SimulatorDisconnect()
        {
	        // Does nothing without a manager. Between the two flag writes the connection closes,
	        // and the robot list, real-controller and dry-run settings return to their
	        // disconnected values. The flag ends false whatever its value on entry.
	        if (m_SimulatorMgr != null)
	        {
		        m_SimulatorMgr.SimNoObjectChanged = true;
		        m_SimulatorMgr.SimulatorDisconnect();
		        m_SimulatorMgr.ResetSetableRobotList();
		        m_SimulatorMgr.ConnectedRealController = false;
		        m_SimulatorMgr.DryrunMode = false;
		        m_SimulatorMgr.SimNoObjectChanged = false;
	        }
        }
        //------------------------------------------------------------
        // Function name	: AbnormalDisconnect
        // Argument1		: -
        // Return type		: void
        // Description		: The controller check
        //------------------------------------------------------------
        public void AbnormalDisconnect()
        {
            // Same cleanup as a normal disconnect.
            SimulatorDisconnect();
        }
        //------------------------------------------------------------
        // Function name	: ConnectVirtual
        // Argument1		: char* strVirtualName
        // Return type		: int
        // Description		: Connect to virtual RC
        //------------------------------------------------------------
        public int ConnectVirtual(string strVirtualName)
        {
	        // Steps run in this order and stop at the first non-zero code, which is returned: mark
	        // as virtual, connect, clear dry-run, fetch the replaceable robots, load objects,
	        // check collisions.
	        int ret = 0;
	        if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
	        {
		        return 7750;
	        }
	        // Set before the connect call and not restored if that call fails.
	        m_SimulatorMgr.ConnectedRealController = false; // Virtual
	        m_SimulatorMgr.SimNoObjectChanged = true;

	        ret = m_SimulatorMgr.ConnectController(strVirtualName, (int)m_initRCType, LOCALHOST, LOCALPORT);
	        if (ret != 0)
	        {
		        m_SimulatorMgr.SimNoObjectChanged = false;
		        return ret;
	        }
	        m_SimulatorMgr.DryrunMode = false; // If not using a collision checker
	        m_SimulatorMgr.GetSetableRobotList(); // Acquisition for robot to be replaced
	        // A load failure disconnects again, so the caller is never left connected without the
	        // simulator objects.
	        ret = m_SimulatorMgr.LoadSimulatorObjects();
	        if (ret != 0)
	        {
                    SimulatorDisconnect();
		        m_SimulatorMgr.SimNoObjectChanged = false;
		        return ret;
	        }
	        // Cleared before CheckCollision, so the check runs with the flag false.
	        m_SimulatorMgr.SimNoObjectChanged = false;
	        m_SimulatorMgr.CheckCollision(); // Motion range check
	        return ret;
        }
        //------------------------------------------------------------
        // Function name	: ConnectController
        // Argument1		: char* strConnectName
        // Argument2		: char* strIPAddress
        // Argument3		: int iPort
        // Return type		: int
        // Description		: Connecting to physical RC
        //------------------------------------------------------------
        public int ConnectController(string strConnectName, string strIPAddress, int iPort)
        {
	        // Counterpart of ConnectVirtual for a physical controller. Dry-run mode is set rather
	        // than cleared, robot type names are read instead of the replaceable list, and
	        // SetAllDifferentAsPrev replaces the collision check. It returns 0 or the first
	        // failing code.
	        int ret = 0;
	        if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
	        {
		        return 7750;
	        }
	        m_SimulatorMgr.ConnectedRealController = true; // Physical
	        m_SimulatorMgr.SimNoObjectChanged = true;

	        ret = m_SimulatorMgr.ConnectController(strConnectName, (int)m_initRCType, strIPAddress, iPort);
	        if (ret != 0)
	        {
		        m_SimulatorMgr.SimNoObjectChanged = false;
		        return ret;
	        }
	        m_SimulatorMgr.SetDryrunMode(); // Collision checker
	        m_SimulatorMgr.GetRobotTypeName();
	        // A load failure disconnects again and returns the load code.
	        ret = m_SimulatorMgr.LoadSimulatorObjects();
	        if (ret != 0)
	        {
                    SimulatorDisconnect();
		        m_SimulatorMgr.SimNoObjectChanged = false;
		        return ret;
	        }
	        m_SimulatorMgr.SimNoObjectChanged = false;
	        // Reached only after a successful connect and load.
	        m_SimulatorMgr.SetAllDifferentAsPrev(); // Set all model names different
	        return ret;
        }
        //------------------------------------------------------------
        // Function name	: NewVirtualController
        // Argument1		: char* strVirtualName
        // Return type		: int
        // Description		: Create a new virtual RC
        //------------------------------------------------------------
        public int NewVirtualController(string strVirtualName)
        {
            // The folder is <RC dir>\Simulator\<name>; for example "C:\RC" and "V1" give
            // "C:\RC\Simulator\V1".
            int ret = 0;
            string strNewDirPath = null;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                ret = 7750;
            }
            else
            {
                strNewDirPath = m_strRCDir + "\\Simulator\\";
                strNewDirPath = strNewDirPath + strVirtualName;

                // An existing folder returns 7754 before anything is created or registered. A
                // creation error returns 7755 without calling the manager.
                if (Directory.Exists(strNewDirPath))
                {
                    ret = 7754;
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(strNewDirPath);
                    }
                    catch (Exception)
                    {
                        ret = 7755;
                        return ret;
                    }
                    // Registration happens only once the folder exists.
                    ret = m_SimulatorMgr.MakeObjectInfo(strVirtualName, (int)m_initRCType);
                }
            }
            return ret;
        }
        //------------------------------------------------------------
        // Function name	: CopyNewVirtualController
        // Argument1		: char* strVirtualName
        // Return type		: int
        // Description		: Duplicate a new virtual RC
        //------------------------------------------------------------
        public int CopyNewVirtualController(string strVirtualName, string strCopyBaseVirtualName)
        {
            // The source folder must exist (7756) and the target must not (7757). Object info is
            // registered before the copy, and a failed copy returns 7758.
            int iErr;
            string strCopyBaseDirPath, strNewDestDirPath;
            strCopyBaseDirPath = strNewDestDirPath = null;
            iErr = 0;

            strCopyBaseDirPath = m_strRCDir + "\\Simulator\\";
            strCopyBaseDirPath = strCopyBaseDirPath + strCopyBaseVirtualName;
            strNewDestDirPath = m_strRCDir + "\\Simulator\\";
            strNewDestDirPath = strNewDestDirPath + strVirtualName;

            if (!Directory.Exists(strCopyBaseDirPath))
            {
                return 7756;
            }
            if (Directory.Exists(strNewDestDirPath))
            {
                return 7757;
            }

            iErr = m_SimulatorMgr.MakeObjectInfo(strVirtualName, (int)m_initRCType);
            if (iErr != 0)
                return iErr;

            bool tFlag = XCopy(strCopyBaseDirPath, strNewDestDirPath);
            if (tFlag != true)
                return 7758; //Copy operation did not finish successfully.

            return iErr;
        }
        //------------------------------------------------------------
        // Function name	: RemoveVirtualConnection
        // Argument1		: char* strVirtualName
        // Return type		: int
        // Description		: Delete the virtual RC
        //------------------------------------------------------------
        public int RemoveVirtualConnection(string strVirtualName)
        {
            // The manager entry is removed first, and the folder is deleted only when that returns
            // 0. A missing folder is not an error. A delete error returns 7759 after the entry is
            // already removed.
            int ret = 0, iErr;
            string strDirPath = null;
            ret = 0;
            strDirPath = m_strRCDir + "\\Simulator\\";
            strDirPath = strDirPath + strVirtualName;
            ret = m_SimulatorMgr.RemoveController(strVirtualName, (int)m_initRCType);
            if (ret != 0)
            {
                return ret;
            }
            if (Directory.Exists(strDirPath))
            {
                try
                {
                    Directory.Delete(strDirPath,true);
                }
                catch (Exception)
                {
                    iErr = 7759;
                    return iErr;
                }
            }
            return ret;
        }
        //------------------------------------------------------------
        // Function name	: RemoveControllerConnection
        // Argument1		: char* strConnectionName
        // Return type		: int
        // Description		: Delete the physical RC
        //------------------------------------------------------------
        public int RemoveControllerConnection(string strConnectionName)
        {
            // Unlike the virtual case, the folder name comes from the manager rather than the
            // connection name, and it is read before the entry is removed. A delete error returns
            // 7760 after the entry is removed; a missing folder is not an error.
            int ret = 0, iErr;
            string strFolder = null, strPath = null;
            ret = 0;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                return 7750;
            }
            strFolder = string.Empty;
            ret = m_SimulatorMgr.GetRegInfo(strConnectionName, ref strFolder, (int)m_initRCType);
            if (ret != 0)
            {
                return ret;
            }
            strPath = m_strRCDir + "\\Simulator\\";
            strPath = strPath + strFolder;
            ret = m_SimulatorMgr.RemoveController(strConnectionName, (int)m_initRCType);
            if (ret != 0)
            {
                return ret;
            }
            if (Directory.Exists(strPath))
            {
                try
                {
                    Directory.Delete(strPath,true);
                }
                catch (Exception)
                {
                    iErr = 7760;
                    return iErr;
                }
            }

            return ret;
        }
        //------------------------------------------------------------
        // Function name	: RenameControllerConnection
        // Argument1		: char* strOldConnectionName
        // Argument2		: char* strNewConnectionName
        // Return type		: int
        // Description		: rename the RC
        //------------------------------------------------------------
        public int RenameControllerConnection(string strOldConnectionName, string strNewConnectionName)
        {
            int ret = 0;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                return 7750;
            }
            // Only the manager entry is renamed; no folder under Simulator is touched here.
            ret = m_SimulatorMgr.RenameControllerConnection(strOldConnectionName, strNewConnectionName, (int)m_initRCType);
            return ret;
        }
        //------------------------------------------------------------
        // Function name	: SimulatorFormShow
        // Argument1		: EFormExecType  execType
        //					: Form parent
        //					: bool asMdiChild
        // Return type		: void
        // Description		: Dsiplay the formView
        //------------------------------------------------------------
        public int RenameVirtualConnection(string strOldVirtualName, string strNewVirtualName)
        {
            string strOldDirPath, strNewDirPath;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                return 7750;
            }
            strOldDirPath = m_strRCDir + "\\Simulator\\" + strOldVirtualName;
            strNewDirPath = m_strRCDir + "\\Simulator\\" + strNewVirtualName;
            if (!Directory.Exists(strOldDirPath))
            {
                return 7756;
            }
            if (Directory.Exists(strNewDirPath))
            {
                return 7757;
            }
            try
            {
                Directory.Move(strOldDirPath, strNewDirPath); // The virtual controller's folder carries its name
            }
            catch (Exception)
            {
                return 7758;
            }
            return m_SimulatorMgr.RenameControllerConnection(strOldVirtualName, strNewVirtualName, (int)m_initRCType);
        }
        public void SimulatorFormShow(EFormExecType execType, Form parent, bool asMdiChild)
        {
            // Does nothing before Initialize.
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
            }
            else
            {
                m_SimulatorMgr.SimulatorFormShow(execType, parent, asMdiChild);

            }
        }
        //------------------------------------------------------------
        // Function name	: SimulatorFormClose
        // Argument1		: void
        // Return type		: void
        // Description		: Close the form view
        //------------------------------------------------------------
        public void SimulatorFormClose()
        {
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
            }
            else
            {
                m_SimulatorMgr.SimulatorFormClose();
            }
        }
        //------------------------------------------------------------
        // Function name	: SimulatorFormActivate
        // Argument1		: void
        // Return type		: void
        // Description		: Activate the form view
        //------------------------------------------------------------
        public void SimulatorFormActivate()
        {
            // Calls the manager directly, so Initialize must have run and Terminate must not have.
            // The same holds for copy, cut and paste, HelpFile, ShowHelp, the project, point-file
            // and point-change calls, and the step-jog calls.
            m_SimulatorMgr.SimulatorFormActivate();
        }
        //---------------------------------------------------------
        // Function name	: SetManipulator
        // Argument1		: int iMnpNo
        // Argument2		: char* strModelName
        // Return type		: int
        // Description		: Replace the robot
        //---------------------------------------------------------
        public int SetManipulator(int iMnpNo, string strModelName)
        {
            int ret;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                return 0;
            }
            else
            {
                // The flag is true only for the duration of the manager call.
                m_SimulatorMgr.SimNoObjectChanged = true;
                ret = m_SimulatorMgr.SetManipulator(iMnpNo, strModelName);
                m_SimulatorMgr.SimNoObjectChanged = false;
            }
            return ret;
        }
        //---------------------------------------------------------
        // Function name	: RemoveManipulator
        // Argument1		: int iMnpNo
        // Return type		: int
        // Description		: Delete the motion object
        //---------------------------------------------------------
        public int RemoveManipulator(int iMnpNo)
        {
            int ret;
            if (m_initRCType == EInitRCType.RCPLUS_UnKnown)
            {
                return 0;
            }
            else
            {
                // The flag is true only for the duration of the manager call.
                m_SimulatorMgr.SimNoObjectChanged = true;
                ret = m_SimulatorMgr.RemoveRobot(iMnpNo, true);
                m_SimulatorMgr.SimNoObjectChanged = false;
            }
            return 0;
        }
        //------------------------------------------------------------
        // Function name	:	SimulatorObjectCopy
        // Argument1		:   void
        // Return type		:   int
        // Description		:   copy the selecting object
        //------------------------------------------------------------
        public int SimulatorObjectCopy()
        {
            int ret = m_SimulatorMgr.CopyObject();
            return ret;
        }
        //------------------------------------------------------------
        // Function name	:	SimulatorObjectCut
        // Argument1		:   void
        // Return type		:   int
        // Description		:   cut the selecting object
        //------------------------------------------------------------
        public int SimulatorObjectCut()
        {
            int ret = m_SimulatorMgr.CutObject();
            return ret;
        }
        //------------------------------------------------------------
        // Function name	:	SimulatorObjectPase
        // Argument1		:   void
        // Return type		:   int
        // Description		:   paste the object
        //------------------------------------------------------------
        public int SimulatorObjectPaste()
        {
            int ret = m_SimulatorMgr.PasteObject();
            return ret;
        }
        //------------------------------------------------------------
        // Function name	:  HelpFile
        // Argument1		:   void
        // Return type		:   string
        // Description		: Get the help file information
        //------------------------------------------------------------
        public String HelpFile
        {
            get
            {
                return m_SimulatorMgr.HelpFile;
            }
            set
            {
                m_SimulatorMgr.HelpFile = value;
            }
        }
        //------------------------------------------------------------
        // Function name	:  ShowHelp
        // Argument1		:   void
        // Return type		:   void
        // Description		: Display the help
        //------------------------------------------------------------
        public void ShowHelp()
        {
            m_SimulatorMgr.ShowHelp();
        }

        #region SimPointChanged:Handler/Event/Method
        //------------------------------------------------------------
        // For event transmission settings: switch operations via SimPointChanged delegate event
        public static event SimPointChangedEventHandler SimPointChanged
        {
            // Static event: a handler added through any instance or the type receives
            // notifications raised for all of them.
            add { SimPointChangedEvent += value; }
            remove { SimPointChangedEvent -= value; }
        }
        protected static void raise_SimPointChanged(SimPointChangedEventArgs value0)
        {
            SimPointChangedEventHandler handler = null;
            // Copying to a local first means a handler removed on another thread between the null
            // test and the call cannot cause a null reference.
            handler = SimPointChangedEvent;
            if (handler != null)
                handler(value0);
        }
        /// <summary>
        /// Static entry point for the simulator side. It needs no instance and reaches every
        /// subscriber of SimPointChanged.
        /// </summary>
        public static void PointChangedFromSim(SSimPoint simPoint)
        {
            // Following processes are executed on Toggle Menu Application Thread (called from the separate thread DLL).
            SimPointChangedEventArgs e = null;
            e = new SimPointChangedEventArgs(simPoint);
            raise_SimPointChanged(e); // Delegate event process of Toggle Menu side
        }
        #endregion // end SimPointChanged : Handler/Event/Method

        #region PlaybackStatusChanged:Handler/Event/Method
        //---------------------------------------------------------
        // For event transmission settings: switch operations via PlaybackEventArgs delegate event
        public static event PlaybackEventHandler PlaybackStatusChanged
        {
            add { PlaybackStatusChangedEvent += value; }
            remove { PlaybackStatusChangedEvent -= value; }
        }
        protected static void raise_PlaybackStatusChanged(PlaybackEventArgs value0)
        {
            PlaybackEventHandler handler = null;
            handler = PlaybackStatusChangedEvent;
            if (handler != null)
                handler(value0);
        }
        /// <summary>
        /// Static entry point; running is wrapped into PlaybackEventArgs and sent to every
        /// subscriber.
        /// </summary>
        public static void PlaybackStatusChangedFromSim(bool running)
        {
            // Following processes are executed on Toggle Menu Application Thread(called from the separate thread DLL).
            PlaybackEventArgs e = null;
            e = new PlaybackEventArgs(running);
            raise_PlaybackStatusChanged(e); // Delegate event process of Toggle Menu side
        }
        #endregion // end PlaybackStatusChanged : Handler/Event/Method

        #region SimClipboardChanged:Handler/Event/Method
        //------------------------------------------------------------
        // For event transmission settings: switch operations via ClipboardChangedEventHandler delegate event
        public static event beldaNor.ClipboardChangedEventHandler SimClipboardChanged
        {
            add { SimClipboardChangedEvent += value; }
            remove { SimClipboardChangedEvent -= value; }
        }
        protected static void raise_SimClipboardChanged(object value0, beldaNor.ClipboardChangedEventArgs value1)
        {
            beldaNor.ClipboardChangedEventHandler handler = null;
            handler = SimClipboardChangedEvent;
            if (handler != null)
                handler(value0, value1);
        }
        /// <summary>
        /// Forwards sender and arguments unchanged to every subscriber.
        /// </summary>
        public static void ClipboardChangedFromSim(object sender, beldaNor.ClipboardChangedEventArgs e)
        {
            // Following processes are executed on Toggle Menu Application Thread(called from the separate thread DLL).
            raise_SimClipboardChanged(sender, e); // Delegate event process of Toggle Menu side
        }
        #endregion // end SimClipboardChanged : Handler/Event/Method

        #region SimChanged:Handler/Event/Method
        //------------------------------------------------------------
        // For event transmission settings: switch operations via SimChangedEventHandler delegate event
        public static event SimChangedEventHandler SimChanged
        {
            add { SimChangedEvent += value; }
            remove { SimChangedEvent -= value; }
        }
        protected static void raise_SimChanged(object value0, SimChangedEventArgs value1)
        {
            SimChangedEventHandler handler = null;
            handler = SimChangedEvent;
            if (handler != null)
                handler(value0, value1);
        }
        /// <summary>
        /// Forwards sender and arguments unchanged to every subscriber.
        /// </summary>
        public static void ObjectChangedFromSim(object sender, SimChangedEventArgs e)
        {
            // Following processes are executed on Toggle Menu Application Thread(called from the separate thread DLL).
            raise_SimChanged(sender, e); // Delegate event process of Toggle Menu side
        }
        #endregion // end SimChanged : Handler/Event/Method

        //////////////////////////////////////////////////////////////////////////////////
        // Files, project related operation sections
        //------------------------------------------------------------
        // Function name	: ProjectOpen
        // Argument1		: char* strProjectPath
        // Argument2		: SSimPointFile[]
        // Return type		: void
        // Description		: The project is open
        //------------------------------------------------------------
        public void ProjectOpen(string strProjectPath, SSimPointFile[] simPointFiles)
        {
            // The flag is held true only while the manager opens the project.
            m_SimulatorMgr.SimNoObjectChanged = true;
            m_SimulatorMgr.ProjectOpen(strProjectPath, simPointFiles);
            m_SimulatorMgr.SimNoObjectChanged = false;
        }
        //------------------------------------------------------------
        // Function name	: ProjectClose
        // Argument1		: void
        // Return type		: void
        // Description		: The project is close
        //------------------------------------------------------------
        public void ProjectClose()
        {
            // The flag is held true only while the manager closes the project.
            m_SimulatorMgr.SimNoObjectChanged = true;
            m_SimulatorMgr.ProjectClose();
            m_SimulatorMgr.SimNoObjectChanged = false;
        }
        //------------------------------------------------------------
        // Function name	: RemovePointFile
        // Argument1		: int	  RobotNumber
        // Argument2		: char*   strPointFile
        // Return type		: void
        // Description		: Delete a single data file
        //------------------------------------------------------------
        public void RemovePointFile(int RobotNumber, string strPointFile)
        {
            m_SimulatorMgr.RemovePointFile(RobotNumber, strPointFile);
        }
        //------------------------------------------------------------
        // Function name	: NewPointFile
        // Argument1		: UINT 	  RobotNumber
        // Argument2		: char*   strPointFile
        // Return type		: void
        // Description		: Create a single data file
        //------------------------------------------------------------
        public void NewPointFile(int RobotNumber, string strPointFile)
        {
            m_SimulatorMgr.NewPointFile(RobotNumber, strPointFile);
        }
        //------------------------------------------------------------
        // Function name	: ReLoadPointFile
        // Argument1		: int RobotNumber
        // Argument2		: char* strPointFile
        // Return type		: void
        // Description		: The point file is read again
        //------------------------------------------------------------
        public void ReLoadPointFile(int RobotNumber, string strPointFile)
        {
            m_SimulatorMgr.ReLoadPointFile(RobotNumber, strPointFile);
        }
        //------------------------------------------------------------
        // Function name	: RenamePointFile
        // Argument1		: int RobotNumber
        // Argument2		: char* strSrcPointFile
        // Argument3		: char* strDstPointFile
        // Return type		: void
        // Description		: Change file name
        //------------------------------------------------------------
        public void RenamePointFile(int RobotNumber, string strSrcPointFile, string strDstPointFile)
        {
            m_SimulatorMgr.RenamePointFile(RobotNumber, strSrcPointFile, strDstPointFile);
        }
        //------------------------------------------------------------
        // Function name	: AppendPointFile
        // Argument1		: UINT 	  RobotNumber
        // Argument2		: char*   strPointFile
        // Return type		: void
        // Description		: Append a single data file
        //------------------------------------------------------------
        public void AppendPointFile(int RobotNumber, string strPointFile)
        {
            m_SimulatorMgr.AppendPointFile(RobotNumber, strPointFile);
        }

        //////////////////////////////////////////////////////////////////////////////////
        // Control section from RC to the simulation
        //------------------------------------------------------------
        // Function name	: PointChangedFromRC
        // Argument1		: SSimPointData
        // Return type		: void
        // Description		: Update the point data from RC to simulation
        //------------------------------------------------------------
        public void PointChangedFromRC(SSimPointData simPointData)
        {
            m_SimulatorMgr.PointChangedFromRC(simPointData);
        }
        //------------------------------------------------------------
        // Function name	: PointAllDeletedFromRC
        // Argument1		: int RobotNumber
        // Argument2		: char* strPointFile
        // Return type		: void
        // Description		: Notify all deletions from RC to simulation
        //------------------------------------------------------------
        public void PointAllDeletedFromRC(int RobotNumber, string strPointFile)
        {
            m_SimulatorMgr.PointAllDeletedFromRC(RobotNumber, strPointFile);
        }
        //------------------------------------------------------------
        // Function name	: StartStepJog
        // Argument1		: void
        // Return type		: void
        // Description		: The StepJogEvent Transfer Function
        //------------------------------------------------------------
        public void StartStepJog()
        {
            // The flag is updated before the event, here and in StopStepJog.
            m_SimulatorMgr.ExecutingStepJog = true;
            m_SimulatorMgr.StepJogEvent(true);
        }
        //------------------------------------------------------------
        // Function name	: StopStepJog
        // Argument1		: void
        // Return type		: void
        // Description		: The StepJogEvent Transfer Function
        //------------------------------------------------------------
        public void StopStepJog()
        {
            m_SimulatorMgr.ExecutingStepJog = false;
            m_SimulatorMgr.StepJogEvent(false);
        }
        //------------------------------------------------------------
        // Function name	: MsgBox
        // Argument1		: int msgID
        // Return type		: void
        //------------------------------------------------------------
        public static void MsgBox(int msgID)
        {
            // Message to RC+ users
            String strMessage = null;
            // Get the error message
            strMessage = beldaNor.CCaptions.GetCaption(msgID);
            // The caption is the static title, which is null before Initialize and after
            // Terminate.
            MessageBox.Show(strMessage, m_strAppTitle);
        }
        //------------------------------------------------------------
        // Function name	: MsgBox2
        // Argument1		: int msgID
        // Argument2		: char* strError
        // Return type		: void
        //------------------------------------------------------------
        public static void MsgBox2(int msgID, string strError)
        {
            string strReal = null;
            String strMsg = null;
            // Get the error message
            strMsg = beldaNor.CCaptions.GetCaption(msgID);
            // The caller's error text comes first, then the caption text on the next line.
            strReal = strError + "\n" + strMsg;
            MessageBox.Show(strReal, m_strAppTitle);
        }
        //------------------------------------------------------------
        // Function name	:  XCopy
        // Argument1		: char* source
        // Argument2		: char* destination
        // Return type		:  bool
        // Description		: Function for duplicating a folder
        //------------------------------------------------------------
        private Boolean XCopy(string source, string destination)
        {
            // Recursive copy in which existing target files are overwritten. Any exception stops
            // the copy and returns false, leaving whatever was already copied.
            string strPath = null;
            string[] strFiles = null;
            try
            {
                // CreateDirectory does nothing when the folder already exists, so recursion into
                // existing subfolders works.
                Directory.CreateDirectory(destination); //If destination directory doesn't exist, create it
                strFiles = Directory.GetFileSystemEntries(source);
                for (int i = 0; i < strFiles.Length; i++)
                {
                    strPath = strFiles[i];
                    if (Directory.Exists(strPath))
                    {
                        // GetFileSystemEntries returns full paths and GetFileName keeps only the
                        // last segment, for folders too. So "...\A\sub\x.dat" lands in
                        // "...\B\sub\x.dat".
                        if (!XCopy(strPath, Path.Combine(destination, Path.GetFileName(strPath))))
                            return false;
                    }
                    else
                    {
                        File.Copy(strPath, Path.Combine(destination, Path.GetFileName(strPath)), true);//2nd argument should be set to true (overwrite if the same file name arises).
                    }                    
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
