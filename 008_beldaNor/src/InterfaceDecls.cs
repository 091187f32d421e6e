/*
 * Declares two interfaces for running robot commands and GUI tasks, reading status, positions, I/O
 * and variables, jogging, video and vision display, and filling WinForms combo boxes. IRCIF2
 * repeats every IRCIF member with the same signature and adds socket calls. It does not derive
 * from IRCIF, so a reference of one type converts to the other only when the implementing class
 * declares both. Results come back as int returns, ref parameters, or objects and arrays the
 * caller supplies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Net.Sockets;

namespace beldaNor
{
	/// <summary>
	/// The WinForms types in its signatures (ComboBox, Button) tie every implementer and caller to
	/// System.Windows.Forms.
	/// </summary>
	public interface IRCIF
	{
		void AbortControllerCommand (bool noError);
		void AddPointFile (int robotNumber, string fileName);
		void AllFormsClosed ();
		bool CheckAxesLocked();
		bool ConnectToController ();
		void EnableVideo (bool enable);
		/// <summary>
		/// Differs from the next overload only by the ref reply; as a ref argument, reply must be
		/// assigned before the call.
		/// </summary>
		int ExecRobotCmd (string cmd, ref string reply, bool useCursor, bool showError, int timeout);
		int ExecRobotCmd (string cmd, bool useCursor, bool showError, int timeout);
        int ExecRobotMotionCmd (string caption, string cmd);
		/// <summary>
		/// The @ prefix lets the C# keyword params serve as a parameter name.
		/// </summary>
		int ExecGUITaskAndWait(int guiTaskID, string function, SFuncParamInfo[] @params, int taskType, bool processWindowsEvents);
		void FillArmCombo (ComboBox cmb);
		void FillJogModeCombo (ComboBox cmb);
		void FillLocalCombo (ComboBox cmb);
		void FillRobotCombo (ComboBox cmb);
		void FillToolCombo (ComboBox cmb);
		void ForceRecompile ();
		/// <summary>
		/// Writes into the CRobotPoint the caller passes instead of returning a new one.
		/// </summary>
		int GetCurrPos (int robotNumber, int arm, int tool, int local, CRobotPoint point);
		string GetErrorMsg (int errCode);
		string[] GetFunctionNames (SFuncParamInfo[] requiredParams, ref SFuncInfo[] allFuncsAndParams);
		string[] GetFunctionNames (SFuncParamInfo[] requiredParams);
		int GetIOStatus (int ioType, int bit, ref bool status);
		/// <summary>
		/// The array is not ref, so values can reach the caller only through elements of the array
		/// it supplied.
		/// </summary>
		int GetJogDistValues (float[] values);
		int[] GetJoints (int robotNumber);
		string[] GetGlobalVarNames ();
		bool GetPassword (string dialogTitle, string message, ref string password);
		/// <summary>
		/// All nine outputs come back through ref; jointsFree is ref, so the implementer may
		/// replace the array itself.
		/// </summary>
		int GetRobotStatus (ref int currRobotNum, ref int currArm, ref int currTool, ref int currLocal, ref bool motorOnEnabled, ref bool mcalRequired, ref bool motorsOn, ref bool powerHigh, ref bool[] jointsFree);
		int GetVarValue (string varName, ref string value);
		int InitRobotStatus ();
		int Jog (Button jogButton);
		void LogError (Exception e);
		bool PrepareRobotForCal (int robotNumber);
		/// <summary>
		/// Window handles here are int, matching VideoBox.Hwnd.
		/// </summary>
		void ReleaseVideoDisplay (int hwnd);
		void ReloadVisionGUI ();
		void SaveProjectFile ();
		int SendFileFromController (string fileName, bool onlyIfNewer);
		void SendFileToController (string fileName);
		int SetCurrentCamera (int camera);
		void SetCurrentLocal (int local);
		void SetFormClosed (int task, string formName, int result, int errCode);
		void SetInputBoxComplete (int task, string inputText, int errCode);
		int SetJogDistValues (float[] values);
		void SetMsgBoxComplete (int task, int result, int errCode);
		int SetVarValue (string varName, string value);
		void SetVideoDisplay (int hwnd, int displayWidth, int displayHeight, double zoom);
		void SetVisionGraphicsEnabled (bool enabled);
        void ShowGUIFunction(string fileName, string funcName, string @params);
		void StatusBarMsg (int captionID);
		bool TaskRunning(string taskName);
		string HelpFile { get; }
		/// <summary>
		/// IndexerName makes the indexer appear to other .NET languages as EnabledJoints instead of
		/// the default Item.
		/// </summary>
		[IndexerName("EnabledJoints")]
		bool this[int index] { get; }
		bool IsFirstSession { get; }
		int JogButtonOrientation { get;  }
		int JogDistSelection {get; set; }
		int JogMode { get; set; }
		bool JogMouseUp { get; set; }
		int JogSpeed {get; set; }
		int MaxArms { get; }
		int MaxTools { get; }
		int NumberOfRobots { get; }
		ERobotType RobotType { get; }
		bool VisionEnabled { get; }
	}
	/// <summary>
	/// Stands alone rather than extending IRCIF.
	/// </summary>
	public interface IRCIF2
    {
		void AbortControllerCommand (bool noError);
		void AddPointFile (int robotNumber, string fileName);
		void AllFormsClosed ();
		bool CheckAxesLocked();
		bool ConnectToController ();
		void EnableVideo (bool enable);
		int ExecRobotCmd (string cmd, ref string reply, bool useCursor, bool showError, int timeout);
		int ExecRobotCmd (string cmd, bool useCursor, bool showError, int timeout);
        int ExecRobotMotionCmd (string caption, string cmd);
		int ExecGUITaskAndWait(int guiTaskID, string function, SFuncParamInfo[] @params, int taskType, bool processWindowsEvents);
		void FillArmCombo (ComboBox cmb);
		void FillJogModeCombo (ComboBox cmb);
		void FillLocalCombo (ComboBox cmb);
		void FillRobotCombo (ComboBox cmb);
		void FillToolCombo (ComboBox cmb);
		void ForceRecompile ();
		int GetCurrPos (int robotNumber, int arm, int tool, int local, CRobotPoint point);
		string GetErrorMsg (int errCode);
		string[] GetFunctionNames (SFuncParamInfo[] requiredParams, ref SFuncInfo[] allFuncsAndParams);
		string[] GetFunctionNames (SFuncParamInfo[] requiredParams);
		int GetIOStatus (int ioType, int bit, ref bool status);
		int GetJogDistValues (float[] values);
		int[] GetJoints (int robotNumber);
		string[] GetGlobalVarNames ();
		bool GetPassword (string dialogTitle, string message, ref string password);
		int GetRobotStatus (ref int currRobotNum, ref int currArm, ref int currTool, ref int currLocal, ref bool motorOnEnabled, ref bool mcalRequired, ref bool motorsOn, ref bool powerHigh, ref bool[] jointsFree);
		int GetVarValue (string varName, ref string value);
		int InitRobotStatus ();
		int Jog (Button jogButton);
		void LogError (Exception e);
		bool PrepareRobotForCal (int robotNumber);
		void ReleaseVideoDisplay (int hwnd);
		void ReloadVisionGUI ();
		void SaveProjectFile ();
		int SendFileFromController (string fileName, bool onlyIfNewer);
		void SendFileToController (string fileName);
		int SetCurrentCamera (int camera);
		void SetCurrentLocal (int local);
		void SetFormClosed (int task, string formName, int result, int errCode);
		void SetInputBoxComplete (int task, string inputText, int errCode);
		int SetJogDistValues (float[] values);
		void SetMsgBoxComplete (int task, int result, int errCode);
		int SetVarValue (string varName, string value);
		void SetVideoDisplay (int hwnd, int displayWidth, int displayHeight, double zoom);
		void SetVisionGraphicsEnabled (bool enabled);
        void ShowGUIFunction(string fileName, string funcName, string @params);
		void StatusBarMsg (int captionID);
		bool TaskRunning(string taskName);
		string HelpFile { get; }
		[IndexerName("EnabledJoints")]
		bool this[int index] { get; }
		bool IsFirstSession { get; }
		int JogButtonOrientation { get;  }
		int JogDistSelection {get; set; }
		int JogMode { get; set; }
		bool JogMouseUp { get; set; }
		int JogSpeed {get; set; }
		int MaxArms { get; }
		int MaxTools { get; }
		int NumberOfRobots { get; }
		ERobotType RobotType { get; }
		bool VisionEnabled { get; }
        bool CanUseSpelSockets();
        /// <summary>
        /// The int handle returned through ref identifies the socket in every other Socket member.
        /// </summary>
        int SocketCreate(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType, ref int handle);
        int SocketConnect(int handle, string ipAddress, int port);
        int SocketClose(int handle);
        bool SocketIsConnected(int handle);
        int SocketSetSendTimeout(int handle, int timeOut);
        int SocketSetRecvTimeout(int handle, int timeOut);
        int SocketSetSendBufferSize(int handle, int size);
        int SocketSetRecvBufferSize(int handle, int size);
        int SocketSend(int handle, int flags, int count, byte[] data);
        /// <summary>
        /// The byte count read comes back through bytesReceived, separate from the int result.
        /// </summary>
        int SocketRecv(int handle, int flags, int bufSize, int offset, byte[] data, ref int bytesReceived);
    }
}
