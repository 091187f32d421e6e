/*
 * Loads and saves controller option flags, robot information, the connection list and remote I/O
 * maps, and wraps single SpelIF calls for project, task, reset and file operations. Most methods
 * follow one pattern: take the SpelIF mutex with WaitSpelIFMutex, make one SpelIF call, log any
 * exception through AppMain.Debugger, release the mutex in finally, and return the SpelIF error
 * code, where 0 is treated as success. LoadControllerPrefs and SaveControllerPrefs work over the
 * same option array layout in opposite directions. SaveRemoteInputs and SaveRemoteOutputs turn the
 * signal lists into index-to-bit arrays. LoadSettings rebuilds Connections and CurrConnection from
 * the machine registry and calls SaveSettings when sample connections are added or removed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using WBPROXYLib;
using beldaNor;
using SPELPARSERMODLib;

namespace beldaTo {
  #region CController
  public partial class CController {

    #region LoadControllerPrefs
    //=========================
    // LoadControllerPrefs
    //=========================
    public int LoadControllerPrefs() {
      // Reads the controller option array under the SpelIF mutex and copies each element into a
      // bool field, with exactly 1 meaning true. If the simulator is supported, it then reads the
      // simulator state. When SpelGetController6 returns nonzero, no field is changed and that
      // code is returned.
      int err, temp;
      Array controllerOptions = null;
      bool disablePointFlagsCheck;
      bool autoLJM;
      bool disableTeachModeLJM;
      bool enableRobotMaintenanceData;
      bool forcePowerLowPause;
      bool forcePowerLowReversed;
      bool generateCollisionError;
      Exception ex = null;
      object controllerOptionsObject = null;

      err = 0;
      temp = 0;
      WaitSpelIFMutex();
      try {

        // The options come back as an object that is cast to int[]. A result of any other type
        // throws here, and the catch below logs it.
        err = SpelIF.SpelGetController6(ref controllerOptionsObject);
        if (err == 0) {
          controllerOptions = (int[])controllerOptionsObject;
          // Indices 0 to 6 are read without a length check, so the array must hold at least seven
          // elements. Only the value 1 gives true, so a value such as 2 reads as false.
          m_resetOutputsOff = (Convert.ToInt32(controllerOptions.GetValue(0)) == 1) ? true : false;
          m_estopOutputsOff = (Convert.ToInt32(controllerOptions.GetValue(1)) == 1) ? true : false;
          m_dryRun = (Convert.ToInt32(controllerOptions.GetValue(2)) == 1) ? true : false;
          m_ptpCP = (Convert.ToInt32(controllerOptions.GetValue(3)) == 1) ? true : false;
          m_walkStopsOnIO = (Convert.ToInt32(controllerOptions.GetValue(4)) == 1) ? true : false;
          m_motionWithSFree = (Convert.ToInt32(controllerOptions.GetValue(5)) == 1) ? true : false;
          m_virtualIO = (Convert.ToInt32(controllerOptions.GetValue(6)) == 1) ? true : false;
          // From index 7 on, an element is read only if the array is long enough, and a missing
          // element gives false. For example, with Length 12, indices 7, 10 and 11 are read, and
          // index 12 and later default to false. Indices 8 and 9 are not read at all.
          m_stopOnSGOpen = (controllerOptions.Length > 7) ? (Convert.ToInt32(controllerOptions.GetValue(7)) == 1) : false;
          m_acceptTeachMotorOff = (controllerOptions.Length > 10) ? (Convert.ToInt32(controllerOptions.GetValue(10)) == 1) : false;
          m_teachMotorOff = (controllerOptions.Length > 11) ? (Convert.ToInt32(controllerOptions.GetValue(11)) == 1) : false;
          generateCollisionError = (controllerOptions.Length > 12) ? (Convert.ToInt32(controllerOptions.GetValue(12)) == 1) : false;
          m_generateCollisionError = generateCollisionError;
          // For auto LJM and the point flags check, the array length also sets a Supported field.
          // That field records whether the controller reported the option at all, separately from
          // its value.
          if (controllerOptions.Length > 13) {
            m_autoLJMSupported = true;
            autoLJM = (Convert.ToInt32(controllerOptions.GetValue(13)) == 1);
            m_autoLJM = autoLJM;
          } else {
            m_autoLJMSupported = false;
            m_autoLJM = false;
          }
          if (controllerOptions.Length > 14) {
            m_disablePointFlagsCheckSupported = true;
            disablePointFlagsCheck = (Convert.ToInt32(controllerOptions.GetValue(14)) == 1);
            m_disablePointFlagsCheck = disablePointFlagsCheck;
          } else {
            m_disablePointFlagsCheckSupported = false;
            m_disablePointFlagsCheck = false;
          }
          disableTeachModeLJM = (controllerOptions.Length > 15) ? (Convert.ToInt32(controllerOptions.GetValue(15)) == 1) : false;
          m_disableTeachModeLJM = disableTeachModeLJM;
          enableRobotMaintenanceData = (controllerOptions.Length > 16) ? (Convert.ToInt32(controllerOptions.GetValue(16)) == 1) : false;
          m_enableRobotMaintenanceData = enableRobotMaintenanceData;
          forcePowerLowReversed = (controllerOptions.Length > 17) ? (Convert.ToInt32(controllerOptions.GetValue(17)) == 1) : false;
          m_forcePowerLowReversed = forcePowerLowReversed;
          forcePowerLowPause = (controllerOptions.Length > 18) ? (Convert.ToInt32(controllerOptions.GetValue(18)) == 1) : false;
          m_forcePowerLowPause = forcePowerLowPause;

          // Load simulator settings
          if (m_simulatorSupported) {
            if (beldaNor.Utils.CompareVersions(m_firmwareVersion, "1.9.0.4") >= 0) {
              err = SpelIF.SpelGetSimulator(ref temp);
            } else {
              temp = ecCore.GetMachineRegistryValue("Misc", "SimulatorIsEnabled", 1);
            }

            // On the registry path, err still holds the successful SpelGetController6 result, so
            // the registry value is applied. A failed SpelGetSimulator leaves m_simulatorEnabled
            // unchanged, and its code is returned.
            if (err == 0) {
              m_simulatorEnabled = (temp == 1) ? true : false;
            }
          }
        }

      }
      catch(Exception e) {
        // Exceptions are logged, not rethrown. The method then returns whatever err held at that
        // point, which is 0 if SpelGetController6 itself threw.
        ex = e;
        AppMain.Debugger.LogMsg("LoadControllerPrefs: " + ex.ToString());
      }
      finally {
        // Releasing in finally keeps a throw from leaving the SpelIF mutex held and blocking later
        // callers of WaitSpelIFMutex.
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region LoadCurrRobotInfo
    //=========================
    // Load Current Robot Info
    //=========================
    public int LoadCurrRobotInfo() {
      // Fills AppMain.Robot from the controller: whether a manipulator exists, its model and type,
      // which of six joints are enabled, and the joint count. Each step runs only if the one
      // before returned 0. The first nonzero code is returned, and the robot fields after that
      // step are left as they were.
      CRobot robot = null;
      int flags = 0;
      int err = 0;
      int mnp;
      string model = null;
      string serialNumber = null;
      string type = null;
      int noRobot;

      // Get the current robot
      robot = AppMain.Robot;

      //Check if robot exists
      err = SpelIF.SpelGetMnpNum(out mnp);
      if (err == 0) {

        // When the user registry value NoRobot is true, the robot is treated as absent whatever
        // manipulator count the controller reports. Otherwise it exists when the count is above
        // zero.
        noRobot = ecCore.GetUserRegistryValue("Misc", "NoRobot", false) ? 1 : 0;
        if (noRobot == 1) {
          robot.Exists = false;
        }
        else {
          robot.Exists = (mnp) > 0 ? true : false;
        }

        //Load robot info
        if (robot.Exists) {
          // Robot number 1 is queried. The type is written directly into robot.Type through ref,
          // while the model goes through a local first.
          err = GetRobotInfo(1, ref model, ref serialNumber, ref type, ref robot.Type);
          if (err == 0) {
            robot.Model = model;

            //Set the number of joints
            err = GetJointsEnabled(1, ref flags);
            if (err == 0) {
              // Bits 0 to 5 of flags map to joints 1 to 6. For example, flags 11 (binary 1011)
              // enables joints 1, 2 and 4 and disables the rest.
              robot.EnabledJoints[0] = ((flags & 1) == 1) ? true : false;
              robot.EnabledJoints[1] = ((flags & 2) == 2) ? true : false;
              robot.EnabledJoints[2] = ((flags & 4) == 4) ? true : false;
              robot.EnabledJoints[3] = ((flags & 8) == 8) ? true : false;
              robot.EnabledJoints[4] = ((flags & 16) == 16) ? true : false;
              robot.EnabledJoints[5] = ((flags & 32) == 32) ? true : false;
              //If six-axis (VS) or Single Arm, Num of Joints, 6 : 4
              if( robot.Type == beldaNor.ERobotType.SixAxis || robot.Type == beldaNor.ERobotType.RobotTypeSingleArm ) {
                robot.NumOfJoints = 6;
              }
              else {
                robot.NumOfJoints = 4;
              }
            }
          }
        }
        else {
          // With no robot, the model and type are cleared, but EnabledJoints and NumOfJoints keep
          // their previous values.
          robot.Model = "";
          robot.Type = beldaNor.ERobotType.RobotTypeNone;
        }
      }
      return err;
    }
    #endregion

    #region LoadMPDFile
    //================
    // Load MPD File
    //================
    public int LoadMPDFile(int robotNumber, string path) {
      // Passes path and robotNumber to SpelLoadMpd under the mutex and returns its code. If the
      // call throws, the exception is logged and 0 is returned.
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelLoadMpd(path, robotNumber);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelLoadMpd: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region LoadSettings

    /// <summary>
    /// Rebuilds the connection list from the machine registry in this order: USB (except in the
    /// trial version), then each ConnectionN section, then sample simulator connections.
    /// CurrConnection is treated as a 1-based index into Connections, with 0 for no connection.
    /// </summary>
    public void LoadSettings() {
      int item;
      SConnection connection;
      bool foundSample;
      string section = null;
      string type = null;
      bool added = false;
      bool removed;

      connection = null;
      removed = false;
      foundSample = false;

      //Get general values
      m_offline = ecCore.GetMachineRegistryValue("Controller", "Offline", false);
      m_autoConnect = ecCore.GetMachineRegistryValue("Controller", "AutoConnect", true);
      m_timeOut = ecCore.GetMachineRegistryValue("Controller", "ConnectionTimeout", 5000);
      int numConnections = ecCore.GetMachineRegistryValue("Controller", "NumConnections", 0);

      // Clear current list
      item = Connections.Count - 1;
      while (item >= 0) {
        Connections.RemoveAt(item);
        item = item - 1;
      }

      //load connections
      if(!ecCore.TrialVersion) {
        // USB is added with address N/A and port -1. Because the list was just cleared, USB sits
        // at position 1, ahead of every registry connection, and a stored CurrConnection counts
        // it.
        AddConnection("USB", EConnectType.ConnectTypeUSB, "N/A", -1);
      }

      if (numConnections > 0) {
        item = 1;
        while (item <= numConnections) {
          var theItem = item;
          // Sections are numbered from 1; for example, a count of 3 reads Controller\Connection1
          // to Controller\Connection3.
          section = "Controller\\Connection" + theItem;

          type = ecCore.GetMachineRegistryValue(section, "Type", "");
          // For trial version, only get virtual
          if ((ecCore.TrialVersion) && (type != "Virtual")) {
            item = item + 1;
            continue;
          }

          connection = new SConnection();
          connection.Name = ecCore.GetMachineRegistryValue(section, "Name", "");
          connection.IPAddress = ecCore.GetMachineRegistryValue(section, "IPAddress", "");
          connection.Port = ecCore.GetMachineRegistryValue(section, "Port", -1);
          // Type Virtual gives a virtual connection. Any other type except USB, including an empty
          // one, gives an Ethernet connection. A stored USB entry is skipped, since USB is added
          // separately above.
          if (type == "Virtual") {
            connection.Type = EConnectType.ConnectTypeVirtual;
            Connections.Add(connection);
          }
          else if (type != "USB") {
            connection.Type = EConnectType.ConnectTypeETH;
            Connections.Add(connection);
          }
          item = item + 1;
        }

        // Get current connection
        CurrConnection = ecCore.GetMachineRegistryValue("Controller", "CurrConnection", 0);
        // An empty list forces 0, and a stored index past the end falls back to 1, the first
        // entry. A stored 0 is kept.
        if (Connections.Count == 0) {
          CurrConnection = 0;
        }
        else if (CurrConnection > Connections.Count) {
          CurrConnection = 1;
        }

      }
      else{
        // USB is the only connection: set it as current
        var useUSBasCurrentConnection = ecCore.TrialVersion ? 0 : 1;
        CurrConnection = useUSBasCurrentConnection;
      }


      //Add default sample connections
      if (ecCore.TrialVersion || ecCore.GetMachineRegistryValue("Install", "SimSamples", false)) {
        // Samples are checked only while the registry flag SampleConnectionsAdded is false. The
        // flag is written true after the check even when neither sample directory exists, so later
        // loads skip this block.
        added = ecCore.GetMachineRegistryValue("Controller", "SampleConnectionsAdded", false);
        if (!added) {

          // C3 Sample
          foundSample = false;
          foreach (SConnection con in this.Connections) {
            // The name match ignores case, so a stored connection named c3 sample also counts as
            // present.
            if (string.Compare(con.Name, "C3 Sample", true) == 0) {
              foundSample = true;
              break;
            }
          }

          // A sample connection is added only when its simulator directory exists under the
          // application path.
          if (!foundSample && System.IO.Directory.Exists(ecCore.AppDriveAndPath + @"Simulator\C3 Sample")) {
            AddConnection("C3 Sample", EConnectType.ConnectTypeVirtual, "N/A", -1);
            added = true;
          }

          // G6 Sample
          foundSample = false;
          foreach (SConnection con in this.Connections) {
            if (string.Compare(con.Name, "G6 Sample", true) == 0) {
              foundSample = true;
              break;
            }
          }

          if (!foundSample && System.IO.Directory.Exists(ecCore.AppDriveAndPath + @"Simulator\G6 Sample")) {
            AddConnection("G6 Sample", EConnectType.ConnectTypeVirtual, "N/A", -1);
            added = true;
          }

          ecCore.SetMachineRegistryValue("Controller", "SampleConnectionsAdded", true);

          // If no connection was current, for example a trial run with no stored entries, the
          // first entry becomes current once a sample has been added.
          if (added && CurrConnection == 0) {
            CurrConnection = 1;
          }
        }
      }
      else {
        // Check if directory exist for sample connections and remove if it doesn't exists
        item = Connections.Count - 1;
        while (item >= 0) {
          connection = (SConnection)Connections[item];

          if (string.Compare(connection.Name, @"C3 Sample", true) == 0) {
            if(!System.IO.Directory.Exists(ecCore.AppDriveAndPath + @"Simulator\C3 Sample")) {
              Connections.RemoveAt(item);
              removed = true;
            }
          }
          else if (string.Compare(connection.Name, @"G6 Sample", true) == 0) {
            if(!System.IO.Directory.Exists(ecCore.AppDriveAndPath + @"Simulator\G6 Sample")) {
              Connections.RemoveAt(item);
              removed = true;
            }
          }

          item = item - 1;
        }

        // Removal can leave CurrConnection past the end of the list. It then moves to 1, or to 0
        // when the list is empty.
        if (CurrConnection > Connections.Count) {
          CurrConnection = (Connections.Count > 0) ? 1 : 0;
        }
      }


      // Save settings if Samples has been added/deleted
      if (added || removed) {
        SaveSettings();
      }
    }
    #endregion

    #region MakeErrMsg
    //================
    // Make Error Msg
    //================
    public string MakeErrMsg(int errCode, int axis) {
      // Axis 0 gives the plain message from the one-argument overload. Any other axis, including a
      // negative one, builds the same caption 19 text and then wraps it with caption 2913 and the
      // axis number.
      string errMsg;
      string tempMsg;
      string tempStr = null;

      errMsg = null;

      //Make Error String
      if (axis == 0) {
        tempStr = MakeErrMsg(errCode);
      }
      else {
        tempMsg = GetErrorMsg(errCode);
        tempStr = string.Format(CCaptions.GetCaption(19), errCode, tempMsg);

        errMsg = string.Format(CCaptions.GetCaption(2913), tempStr, axis);
        tempStr = errMsg;
      }
      return tempStr;
    }

    //================
    // Make Error Msg
    //================
    public string MakeErrMsg(int errCode) {
      // Looks up the text for errCode with GetErrorMsg and formats caption 19 with the code as the
      // first argument and the text as the second.
      string errMsg;
      string tempStr = null;

      errMsg = null;

      //Make Error String
      tempStr = GetErrorMsg(errCode);
  
      errMsg = string.Format(CCaptions.GetCaption(19), errCode, tempStr);

      string str = errMsg;
      return str;
    }
    #endregion
    #region MakeWarnMsg

    /// <summary>
    /// Builds the code and text with caption 2956 instead of 19. The axis wrap with caption 2913 is
    /// added only when axis is above 0, so 0 and negative axes give no axis part, unlike
    /// MakeErrMsg.
    /// </summary>
    public string MakeWarnMsg(int errCode, int axis) {
      string errMsg;
      string tempStr = null;

      errMsg = null;

      //Make Error String
      tempStr = GetErrorMsg(errCode);
      errMsg = string.Format(CCaptions.GetCaption(2956), errCode, tempStr);

      //Make string with axis
      if (axis > 0) {
        errMsg = string.Format(CCaptions.GetCaption(2913), errMsg, axis);
      }

      string str = errMsg;
      return str;
    }
    #endregion

    //==============
    // OKtoDisconnect
    //==============
    public bool OKtoDisconnect() {
      // Returns true at once when not connected. When connected, the robot manager can refuse
      // first. On USB, an open vision guide is closed and blocks disconnecting if it still reports
      // changes, and a displayed run-window video is closed. If tasks are running, the user's yes
      // or no answer decides the result.
      DialogResult response;
      bool result;

      if(IsConnected) {

        // NOTE: comment added 3/10/2010: this call needs to happen before other prompts (like the one asking whether tasks
        // should be aborted before the controller can be disconnected).
        if(!AppMain.RobotManager.OKToDisconnect()) {
          return false;
        }

        if (IsUSBConnection) {
          //Check if vision guide is open, and close it
          if (AppMain.VisionGuide.IsVisible()) {
            AppMain.VisionGuide.Close();
            // Changed is checked after Close, so changes still reported once the vision guide has
            // closed stop the disconnect.
            if (AppMain.VisionGuide.Changed) {
              return false;
            }
          }

          if (AppMain.RunWindow.IsVideoDisplayed) {
            AppMain.RunWindow.Close();
          }
        }

        //Check if running
        if(m_tasksRunning) {
          int msgID;
          // The prompt text depends on the mode: caption 2955 in Program mode and caption 2888
          // otherwise.
          if (OperationMode == EOperationMode.Program) {
            msgID = 2955;
          }
          else {
            msgID = 2888;
          }

          response = ecCore.AskYesNo(CCaptions.GetCaption(msgID));
          result = (response == DialogResult.Yes) ? true : false;
          return result;
        }
      }
      return true;
    }

    //===========
    // OpenProject
    //===========
    public int OpenProject() {
      // Calls SpelOpenProject under the mutex and logs the returned code on success as well as
      // failure.
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelOpenProject();
        AppMain.Debugger.LogMsg("SpelOpenProject, error = " + err);
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelOpenProject: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #region Pause

    /// <summary>
    /// Pauses all tasks through SpelPauseAll, not a single task, and logs the result code.
    /// </summary>
    public int Pause() {
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelPauseAll();
        AppMain.Debugger.LogMsg("SpelPauseAll, error = " + err);
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelPauseAll: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region Quit

    /// <summary>
    /// Passes taskID to SpelAbortTask under the mutex. The ID is not range-checked here.
    /// </summary>
    public int Quit(int taskID) {
      int err = 0;
      Exception ex = null;
 
      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelAbortTask(taskID);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelAbortTask: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region RemoveRobot
    //===============
    // Remove Robot
    //===============
    public int RemoveRobot() {
      // m_disconnectInCycle is set before the mutex is taken and stays set whether or not the
      // removal succeeds. Manipulator number 1 is the one removed.
      int err = 0;
      Exception ex = null;

      m_disconnectInCycle = true;
      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelRemManipulator(1);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelRemManipulator: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region ResetController
    //=================
    // Reset Controller
    //=================
    public int ResetController(bool coldBoot) {
      // Enables project build and sets m_disconnectInCycle, then resets under the mutex, asking
      // the simulator to save first in both cases. For a virtual controller, the simulator is
      // disconnected only if the reset returns 0. For a real controller, the simulator is
      // disconnected before the reset, and coldBoot is passed as 1 or 0.
      int err = 0;
      Exception ex = null;

      AppMain.EnableProjectBuild(true);
      m_disconnectInCycle = true;
      WaitSpelIFMutex();
      try {

        if(IsVirtualConnection) {
          AppMain.Simulator.AskAndSave();
          err = SpelIF.SpelResetVirtualController();
          if(err == 0) {
            AppMain.Simulator.Disconnect();
          }
        }
        else {
          AppMain.Simulator.AskAndSave();
          AppMain.Simulator.Disconnect();
          err = SpelIF.SpelResetController(coldBoot ? 1 : 0);
        }

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelResetController: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region ResetControllerHealthWarning

    /// <summary>
    /// The part type is passed as its int value, and both that value and the result code are
    /// logged.
    /// </summary>
    public int ResetControllerHealthWarning(EControllerPartType partType) {
      int err = 0;
      Exception ex;

      ex = null;
      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelResetHealthCtrlWarning((int)partType);
        AppMain.Debugger.LogMsg(string.Format("SpelResetHealthCtrlWarning: partType = {0}, error = {1}", (int)partType, err));
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelResetHealthCtrlWarning: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region ResetEncoder

    /// <summary>
    /// Resets the encoder of jointNumber on robot 1; this method takes no robot number.
    /// </summary>
    public int ResetEncoder(int jointNumber) {
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelResetEncoder(1, jointNumber);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelResetEncoder: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region ResetRobotHealthWarning

    /// <summary>
    /// SpelResetHealthRBWarning takes robot, part type, joint, which differs from this method's
    /// parameter order of robot, joint, part type. The log line uses the call's order.
    /// </summary>
    public int ResetRobotHealthWarning(int robotNumber, int jointNumber, ERobotPartType partType) {
      int err = 0;
      object[] param;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelResetHealthRBWarning(robotNumber, (int)partType, jointNumber);
        param = new object[4] { robotNumber, (int)partType, jointNumber, err };
        AppMain.Debugger.LogMsg(string.Format("SpelResetHealthRBWarning: robot = {0}, partType = {1}, joint = {2}, error = {3}", param));
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelResetHealthRBWarning: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region RestoreSystem
    //==============
    // RestoreSystem
    //==============
    public int RestoreSystem(string path, int flags) {
      // flags is logged in hexadecimal before the restore, so 255 appears as FF and the bit mask
      // can be read from the log.
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {
        AppMain.Debugger.LogMsg("SpelRestoreSystem: flags = " + flags.ToString("X"));
        err = SpelIF.SpelRestoreSystem(path,flags);
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelRestoreSystem: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }

    #endregion
    #region Resume

    /// <summary>
    /// Resumes the single task taskID through SpelResumeTask, whereas Pause acts on all tasks.
    /// </summary>
    public int Resume(int taskID) {
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelResumeTask(taskID);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelResumeTask: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region RunRemote
    //=============
    // RunRemote
    //=============
    public int RunRemote(int programNumber) {
      // Passes programNumber to SpelRunRemote under the mutex and returns its code.
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelRunRemote(programNumber);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelRunRemote: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region SaveControllerPrefs
    //================
    // Save Preferences
    //================
    public int SaveControllerPrefs() {
      // Packs the bool option fields into the 19-element layout that LoadControllerPrefs reads,
      // with 1 for true and 0 for false, and sends it with SpelSetController6. The simulator state
      // is saved only if that call returns 0.
      int err = 0, reset, estop, dryRun, ptpCP, walkStopsOnIO, virtualIO, enabled;
      int stopOnSGOpen;
      int motionWithSFree;
      int acceptTeachMotorOff;
      int teachMotorOff;
      int[] controllerOptions = null;
      int generateCollisionError;
      Exception ex = null;
      int autoLJM, disablePointFlagsCheck, disableTeachModeLJM, enableRobotMaintenanceData;
      int forcePowerLowReversed, forcePowerLowPause;

      err = 0;
      enabled = 0;
      // Indices 8 and 9 have no field and stay 0 in the array that is sent.
      controllerOptions = new int[19];
      WaitSpelIFMutex();
      try {

        System.Array.Clear(controllerOptions, 0, controllerOptions.Length);
        reset = (m_resetOutputsOff) ? 1 : 0;
        controllerOptions[0] = reset;

        estop = (m_estopOutputsOff) ? 1 : 0;
        controllerOptions[1] = estop;

        dryRun = (m_dryRun) ? 1 : 0;
        controllerOptions[2] = dryRun;

        ptpCP = (m_ptpCP) ? 1 : 0;
        controllerOptions[3] = ptpCP;

        walkStopsOnIO = (m_walkStopsOnIO) ? 1 : 0;
        controllerOptions[4] = walkStopsOnIO;

        motionWithSFree = (m_motionWithSFree) ? 1 : 0;
        controllerOptions[5] = motionWithSFree;

        virtualIO = (m_virtualIO) ? 1 : 0;
        controllerOptions[6] = virtualIO;

        stopOnSGOpen = (m_stopOnSGOpen) ? 1 : 0;
        controllerOptions[7] = stopOnSGOpen;

        acceptTeachMotorOff = (m_acceptTeachMotorOff) ? 1 : 0;
        controllerOptions[10] = acceptTeachMotorOff;

        teachMotorOff = (m_teachMotorOff) ? 1 : 0;
        controllerOptions[11] = teachMotorOff;

        generateCollisionError = (m_generateCollisionError) ? 1 : 0;
        controllerOptions[12] = generateCollisionError;

        autoLJM = (m_autoLJM) ? 1 : 0;
        controllerOptions[13] = autoLJM;

        disablePointFlagsCheck = (m_disablePointFlagsCheck) ? 1 : 0;
        controllerOptions[14] = disablePointFlagsCheck;

        disableTeachModeLJM = (m_disableTeachModeLJM) ? 1 : 0;
        controllerOptions[15] = disableTeachModeLJM;

        enableRobotMaintenanceData = (m_enableRobotMaintenanceData) ? 1 : 0;
        controllerOptions[16] = enableRobotMaintenanceData;

        forcePowerLowReversed = (m_forcePowerLowReversed) ? 1 : 0;
        controllerOptions[17] = forcePowerLowReversed;

        forcePowerLowPause = (m_forcePowerLowPause) ? 1 : 0;
        controllerOptions[18] = forcePowerLowPause;
        err = SpelIF.SpelSetController6(controllerOptions);
        if (err == 0) {

          // Set simulator enabled
          enabled = (m_simulatorEnabled) ? 1 : 0;
          if (beldaNor.Utils.CompareVersions(m_firmwareVersion, "1.9.0.4") >= 0) {
            SpelIF.SpelSetSimulator(enabled);
          }
          else {
            ecCore.SetMachineRegistryValue("Misc", "SimulatorIsEnabled", enabled);
          }
        }
      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelSetController: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region SaveCurrStatus

    public int SaveCurrStatus(string dir) {
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        // dir is passed to SpelSaveCurrStatus unchanged.
        err = SpelIF.SpelSaveCurrStatus(dir);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SaveCurrStatus: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region SaveMPDFile
    //================
    // Save MPD File
    //================
    public int SaveMPDFile(int robotNumber, string path) {
      int err = 0;
      Exception ex = null;

      WaitSpelIFMutex();
      try {

        // Takes the same path-then-robot argument order as LoadMPDFile, but calls SpelSaveMpd.
        err = SpelIF.SpelSaveMpd(path, robotNumber);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelSaveMpd: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion

    #region SaveRemoteInputs
    //=====================
    // Save Remote Inputs
    //=====================
    public int SaveRemoteInputs() {
      // Builds one slot per configured remote input, holding the bit mapped to that input or -1,
      // and sends the array with SpelSetRemoteIn. The array is built before the mutex is taken, so
      // only the SpelIF call runs under it.
      int item;
      int[] remoteIn = null;
      int err;
      Exception ex = null;

      err = 0;

      //Setup remote input array
      remoteIn = new int[m_numOfRemoteInputs];

      //Initialize array
      item = 0;
      // Every slot starts at -1, so inputs that no signal maps to are sent as -1.
      while (item < m_numOfRemoteInputs) {
        remoteIn[item] = -1;
        item = item + 1;
      }

      //Set values
      item = 0;
      // Only the first m_numOfRemoteInputs entries of RemoteInputs are used, and only those whose
      // ConfigIndex is from 0 to m_numOfRemoteInputs - 1. For example, with 10 inputs, ConfigIndex
      // 3 with Bit 512 sets slot 3 to 512, while ConfigIndex -1 or 10 is skipped. When two entries
      // share a ConfigIndex, the later one wins.
      while (item < RemoteInputs.Length) {
        if (item < m_numOfRemoteInputs) {
          if (((SRemoteSignal)RemoteInputs[item]).ConfigIndex > -1 && ((SRemoteSignal)RemoteInputs[item]).ConfigIndex < m_numOfRemoteInputs) {
            remoteIn[((SRemoteSignal)RemoteInputs[item]).ConfigIndex] = ((SRemoteSignal)RemoteInputs[item]).Bit;
          }
        }
        item = item + 1;
      }

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelSetRemoteIn(remoteIn);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelSetRemoteIn: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
    #region SaveRemoteOutputs

    //======================
    // Save Remote Outputs
    //======================
    public int SaveRemoteOutputs() {
      // Applies the same mapping to remote outputs and sends the array with SpelSetRemoteOut.
      // Unlike SaveRemoteInputs, it examines every entry of RemoteOutputs, not only the first
      // m_numOfRemoteOutputs. The ConfigIndex range check still keeps each write inside the array.
      int item;
      int[] remoteOut = null;
      int err;
      Exception ex = null;

      err = 0;
      //Setup remote output array
      remoteOut = new int[m_numOfRemoteOutputs];

      //Initialize array
      item = 0;
      while (item < m_numOfRemoteOutputs) {
        remoteOut[item] = -1;
        item = item + 1;
      }

      //Set the values
      item = 0;
      while (item < RemoteOutputs.Length) {
        if (((SRemoteSignal)RemoteOutputs[item]).ConfigIndex > -1 && ((SRemoteSignal)RemoteOutputs[item]).ConfigIndex < m_numOfRemoteOutputs) {
          remoteOut[((SRemoteSignal)RemoteOutputs[item]).ConfigIndex] = ((SRemoteSignal)RemoteOutputs[item]).Bit;
        }
        item = item + 1;
      }

      WaitSpelIFMutex();
      try {

        err = SpelIF.SpelSetRemoteOut(remoteOut);

      }
      catch(Exception e) {
        ex = e;
        AppMain.Debugger.LogMsg("SpelSetRemoteOut: " + ex.ToString());
      }
      finally {
        ReleaseSpelIFMutex();
      }

      return err;
    }
    #endregion
  }
  #endregion
}
