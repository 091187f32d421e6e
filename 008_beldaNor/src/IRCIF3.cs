/*
 * Declares the operations callers use for robot selection and jog settings, controller commands
 * and status, point and program files, global variables, vision and video display, GUI tasks and
 * dialogs, and a handle-based socket layer. The interface holds only signatures. Many results come
 * back through ref parameters, such as reply text, status flags, socket handles and byte counts,
 * rather than as return values. Every bool that crosses the interface is marshaled as a one-byte
 * value, so unmanaged callers must use a single-byte boolean and not a four-byte one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Sockets;

namespace beldaNor
{
    /// <summary>
    /// Event signature for undo notifications, carrying an UndoEventArgs payload to each
    /// subscriber.
    /// </summary>
    public delegate void UndoEventHandler(object sender, UndoEventArgs e);

    public interface IRCIF3
    {
        /// <summary>
        /// IndexerName exposes this read-only indexer as EnabledJoints (get_EnabledJoints) to
        /// languages and interop callers that have no C# indexer syntax.
        /// </summary>
        [IndexerName("EnabledJoints")]
        bool this[int index] { [return: MarshalAs(UnmanagedType.U1)] get; }
        string HelpFile { get; }
        bool IsFirstSession { [return: MarshalAs(UnmanagedType.U1)] get; }
        int JogButtonOrientation { get; }
        int JogDistSelection { get; set; }
        int JogMode { get; set; }
        bool JogMouseUp { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        int JogSpeed { get; set; }
        int MaxArms { get; }
        int MaxTools { get; }
        int NumberOfRobots { get; }
        ERobotType RobotType { get; }
        bool VisionEnabled { [return: MarshalAs(UnmanagedType.U1)] get; }

        void AbortControllerCommand([MarshalAs(UnmanagedType.U1)] bool noError);
        void AddPointFile(int robotNumber, string fileName);
        void AllFormsClosed();
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckAxesLocked();
        [return: MarshalAs(UnmanagedType.U1)]
        bool ConnectToController();
        void EnableVideo([MarshalAs(UnmanagedType.U1)] bool enable);
        /// <summary>
        /// This overload hands the controller's reply text back through the ref reply parameter.
        /// The overload below takes the same flags and timeout but gives no reply text.
        /// </summary>
        int ExecRobotCmd(string cmd, ref string reply, [MarshalAs(UnmanagedType.U1)] bool useCursor,
            [MarshalAs(UnmanagedType.U1)] bool showError, int timeout);
        int ExecRobotCmd(string cmd, [MarshalAs(UnmanagedType.U1)] bool useCursor,
            [MarshalAs(UnmanagedType.U1)] bool showError, int timeout);
        int ExecRobotMotionCmd(string caption, string cmd);
        /// <summary>
        /// The params array is passed as a whole. The processWindowsEvents flag is one byte, like
        /// every other bool here.
        /// </summary>
        int ExecGUITaskAndWait(int guiTaskID, string function, SFuncParamInfo[] @params,
            int taskType, [MarshalAs(UnmanagedType.U1)] bool processWindowsEvents);
        void FillArmCombo(ComboBox cmb);
        void FillJogModeCombo(ComboBox cmb);
        void FillLocalCombo(ComboBox cmb);
        void FillRobotCombo(ComboBox cmb);
        void FillToolCombo(ComboBox cmb);
        void ForceRecompile();
        int GetCurrPos(int robotNumber, int arm, int tool, int local, CRobotPoint point);
        string GetErrorMsg(int errCode);
        /// <summary>
        /// The ref overload can also hand back a full SFuncInfo array alongside the returned names.
        /// The overload below returns the names only.
        /// </summary>
        string[] GetFunctionNames(SFuncParamInfo[] requiredParams, ref SFuncInfo[] allFuncsAndParams);
        string[] GetFunctionNames(SFuncParamInfo[] requiredParams);
        int GetIOStatus(int ioType, int bit, ref bool status);
        int GetJogDistValues(float[] values);
        int[] GetJoints(int robotNumber);
        string[] GetGlobalVarNames();
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPassword(string dialogTitle, string message, ref string password);
        /// <summary>
        /// The current robot, arm, tool and local, plus the motor, power and calibration flags, all
        /// come back through ref parameters. Because jointsFree is passed by ref, the
        /// implementation may replace the caller's array rather than fill it.
        /// </summary>
        int GetRobotStatus(ref int currRobotNum, ref int currArm, ref int currTool,
            ref int currLocal, ref bool motorOnEnabled, ref bool mcalRequired,
            ref bool motorsOn, ref bool powerHigh, ref bool[] jointsFree);
        int GetVarValue(string varName, ref string value);
        int InitRobotStatus();
        int Jog(Button jogButton);
        void LogError(Exception e);
        [return: MarshalAs(UnmanagedType.U1)]
        bool PrepareRobotForCal(int robotNumber);
        void ReleaseVideoDisplay(int hwnd);
        void ReloadVisionGUI();
        void SaveProjectFile();
        int SendFileFromController(string fileName, [MarshalAs(UnmanagedType.U1)] bool onlyIfNewer);
        void SendFileToController(string fileName);
        int SetCurrentCamera(int camera);
        void SetCurrentLocal(int local);
        void SetFormClosed(int task, string formName, int result, int errCode);
        void SetInputBoxComplete(int task, string inputText, int errCode);
        int SetJogDistValues(float[] values);
        void SetMsgBoxComplete(int task, int result, int errCode);
        int SetVarValue(string varName, string value);
        void SetVideoDisplay(int hwnd,
            int displayWidth, int displayHeight, double zoom);
        void SetVisionGraphicsEnabled([MarshalAs(UnmanagedType.U1)] bool enabled);
        void ShowGUIFunction(string fileName, string funcName, string @params);
        void StatusBarMsg(int captionID);
        [return: MarshalAs(UnmanagedType.U1)]
        bool TaskRunning(string taskName);

        /// <summary>
        /// The socket members below identify a socket by the int that SocketCreate writes to its
        /// ref handle. A socket must be created first, and every later call passes that same
        /// handle.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanUseSpelSockets();
        int SocketCreate(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType, ref int handle);
        int SocketConnect(int handle, string ipAddress, int port);
        int SocketClose(int handle);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SocketIsConnected(int handle);
        int SocketSetSendTimeout(int handle, int timeOut);
        int SocketSetRecvTimeout(int handle, int timeOut);
        int SocketSetSendBufferSize(int handle, int size);
        int SocketSetRecvBufferSize(int handle, int size);
        int SocketSend(int handle, int flags, int count, byte[] data);
        /// <summary>
        /// The byte count comes back through the ref bytesReceived parameter, separately from the
        /// int return. Offset and bufSize describe where in data the bytes go.
        /// </summary>
        int SocketRecv(int handle, int flags, int bufSize, int offset, byte[] data, ref int bytesReceived);

        //Properties
        string Version { get; }
        /// <summary>
        /// This flag is read-only and marshaled as one byte, like the other bools in the interface.
        /// </summary>
        bool RunMode { [return: MarshalAs(UnmanagedType.U1)] get; }
    }
}
