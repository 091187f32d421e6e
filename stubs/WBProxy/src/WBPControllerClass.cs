// Stand-in for WBPROXYLib.WBPControllerClass, the COM controller proxy (outside code, not available here). It reaches
// one device: the virtual controller (VirtualController.cs), at address 127.0.0.1, port -1, with no network connection.
// Members are the ones the program calls, declared as the program calls them (ref where a caller passes ref for an
// interface's out). Settings members store what they are given and return it; a setting never given answers
// error 2009. The option list reports only the options it was given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WBPROXYLib
{
    public class WBPControllerClass : IDisposable
    {
        /// <summary>Where the virtual controller keeps its files ("\Mounted Volume\Project\x" is DataFolder/Project/x).</summary>
        public static string DataFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WBProxy", "VirtualController");
        /// <summary>Reported firmware version: the lowest that the program's version checks accept for all its features.</summary>
        public static string FirmwareVersion { get; set; } = "3.4.1.90";
        public static string MinimumGuiVersion { get; set; } = "1.0.0.0";

        const int ErrSocket = 2018, PreserveCapacity = 1 << 20;
        static readonly Dictionary<int, Socket> sockets = new Dictionary<int, Socket>();
        static int lastSocket;
        static VController V => VController.It;
        bool connected;
        Ctx command;

        public event _IWBPControllerEvents_DisplayEventEventHandler DisplayEvent;
        public event _IWBPControllerEvents_TaskEventEventHandler TaskEvent;
        public event _IWBPControllerEvents_SystemEventEventHandler SystemEvent;
        public event _IWBPControllerEvents_RobotEventEventHandler RobotEvent;
        public event _IWBPControllerEvents_SPELComEventEventHandler SPELComEvent;
        public event _IWBPControllerEvents_EndAsyncCmdEventEventHandler EndAsyncCmdEvent;
        public event _IWBPControllerEvents_EndAsyncMotCmdEventEventHandler EndAsyncMotCmdEvent;
        public event _IWBPControllerEvents_WatchdogEventHandler Watchdog;
        public event _IWBPControllerEvents_WBEventEventHandler WBEvent;
        public event _IWBPControllerEvents_GUIBEventEventHandler GUIBEvent;
        public event _IWBPControllerEvents_GUIBTaskEventEventHandler GUIBTaskEvent;
        public event _IWBPControllerEvents_SimulatorEventEventHandler SimulatorEvent;
        internal void OnDisplay(int code, int detail, string msg) => DisplayEvent?.Invoke(code, detail, msg);
        internal void OnTask(int code, int detail, string msg) => TaskEvent?.Invoke(code, detail, msg);
        internal void OnRobot(int code, string msg) => RobotEvent?.Invoke(code, msg);
        internal void OnSystem(int code, string msg) => SystemEvent?.Invoke(code, msg);
        internal void OnEndAsyncCmd(string msg) => EndAsyncCmdEvent?.Invoke(msg);
        internal void OnEndAsyncMotCmd(string msg) => EndAsyncMotCmdEvent?.Invoke(msg);
        internal void OnGUIB(string msg) => GUIBEvent?.Invoke(msg);
        internal void OnGUIBTask(int code, int detail, string msg) => GUIBTaskEvent?.Invoke(code, detail, msg);

        // ---- stored settings ----
        static int Put(string key, params object[] v) { lock (V.Sync) { V.Settings[key] = v.Select(x => x is Array a ? a.Clone() : x).ToArray(); V.Save(); } return 0; }
        static object[] Got(string key) { lock (V.Sync) return V.Settings.TryGetValue(key, out var v) ? v : null; }
        static T Val<T>(string key, int i, T def) { var v = Got(key); return v == null ? def : (T)v[i]; }
        static int GetObj(string key, out object o, object def = null)
        {
            var v = Got(key);
            o = v == null ? def : v[0] is Array a ? a.Clone() : v[0];
            return o == null ? VController.ErrNotSet : 0;
        }
        static int Do(Action a) { try { lock (V.Sync) a(); return 0; } catch (SpelError e) { return e.Code; } }
        static int Io(Action a) { try { a(); return 0; } catch (SpelError e) { return e.Code; } catch (IOException) { return VController.ErrFile; } catch (UnauthorizedAccessException) { return VController.ErrFile; } catch (SerializationException) { return VController.ErrFile; } catch (InvalidCastException) { return VController.ErrFile; } }
        static int[] Idx(object dims) => dims is Array a && a.Length > 0 ? a.Cast<object>().Select(Convert.ToInt32).ToArray() : null;

        // ---- session ----
        public int IsConnected => connected ? 1 : 0;
        public int SpelConnectUSB2(int TimeOut, int ShareMode, int EventFlgs, ref string ControllerName, ref string MacAddress) => VController.ErrNoController;
        public int SpelConnectETH2(string Address, int TimeOut, int ShareMode, int EventFlgs, int PortNo, ref string ControllerName, ref string MacAddress)
        {
            if (Address != "127.0.0.1" || PortNo != -1) return VController.ErrNoController;
            lock (V.Sync) if (!V.Clients.Contains(this)) V.Clients.Add(this);
            connected = true;
            ControllerName = Val("Name", 0, "");
            MacAddress = "";
            return 0;
        }
        public void SpelDisconnect2() { lock (V.Sync) V.Clients.Remove(this); connected = false; }
        public void Dispose() => SpelDisconnect2();
        public int SpelGetControllerVer(out string Version) { Version = FirmwareVersion; return 0; }
        public int SpelGetMinimumGuiVer(out string Version) { Version = MinimumGuiVersion; return 0; }
        public int SpelGetSerialNo(out string SerialNo) { SerialNo = ""; return 0; }
        public int SpelGetController6(ref object Flags) => GetObj("Controller6", out Flags, new int[19]);
        public int SpelSetController6(object Flags) => Put("Controller6", Flags);
        public int SpelSetControllerName(string ControllerName) => Put("Name", ControllerName);
        // State record: u32, u16, u16 status flags, u16 mode (1 Auto, 3 Program, 5 Teach), u16, u16 motor, u16 power,
        // u16, u16, u16 error, u16 warning, u8 error joint, u8 warning joint.
        public int SpelGetControllerState(out object ControllerStatus)
        {
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            w.Write(0u);
            lock (V.Sync)
                foreach (var x in new[] { 0, 0, V.Mode, 0, V.Motor ? 1 : 0, V.PowerHigh ? 1 : 0, 0, 0, V.ErrCode, 0 }) w.Write((ushort)x);
            w.Write((byte)V.ErrJoint); w.Write((byte)0);
            ControllerStatus = ms.ToArray();
            return 0;
        }
        public int SpelResetController(int resetMethod)
        {
            foreach (var id in V.TaskIds()) V.Abort(id);
            lock (V.Sync) V.ErrCode = V.ErrJoint = 0;
            return 0;
        }
        public int SpelGetSWOptions(out int OptionNum, out object SwInfo) { SwInfo = Val<object>("SWOptions", 1, new int[0]); OptionNum = Val("SWOptions", 0, 0); return 0; }
        public int SpelSetSWOptions(int OptionNum, object SwInfo) => Put("SWOptions", OptionNum, SwInfo);
        public int SpelGetLanguage(out int LangID) { LangID = Val("Language", 0, 0); return 0; }
        public int SpelSetLanguage(int LangID) => Put("Language", LangID);
        /// <summary>The controller clock: an 8-byte UTC FILETIME; setting it keeps its offset from this machine's clock.</summary>
        public int SpelGetDate(out object strDateTime) { strDateTime = BitConverter.GetBytes(V.Now.ToFileTimeUtc()); return 0; }
        public int SpelSetDate(object strDateTime)
        {
            if (!(strDateTime is byte[] b) || b.Length != 8 || BitConverter.ToInt64(b, 0) < 0) return VController.ErrArg;
            lock (V.Sync) V.Clock = DateTime.FromFileTimeUtc(BitConverter.ToInt64(b, 0)).ToLocalTime() - DateTime.Now;
            return 0;
        }
        public int SpelGetErrMsg(int ErrCode, int LangID, out string ErrMsg) => VController.Messages.TryGetValue(ErrCode, out ErrMsg) || (ErrMsg = VController.UserError(ErrCode)) != null ? 0 : VController.ErrArg;
        public int SpelGetUsbSpeed(out int UsbSpeed) { UsbSpeed = Val("UsbSpeed", 0, 0); return 0; }
        public int SpelSetUsbSpeed(int UsbSpeed) => Put("UsbSpeed", UsbSpeed);

        // ---- project and files ----
        public int SpelClearProject() => SpelClearProject2(0);
        /// <summary>Deletes the project's files and its variables; Clearflg 1 keeps the preserved ones.</summary>
        public int SpelClearProject2(int Clearflg) => Io(() =>
        {
            if (Directory.Exists(VController.ProjectDir)) Directory.Delete(VController.ProjectDir, true);
            lock (V.Sync) { V.Funcs = null; V.Globals = new List<Var>(); if (Clearflg == 0) V.Preserved = new List<Var>(); V.ProjectOpen = false; }
        });
        public int SpelOpenProject() => Io(() => { V.Load(); V.ProjectOpen = true; });
        public int SpelCloseProject() { V.ProjectOpen = false; return 0; }
        public int SpelIsProjectOpened(out bool Opend) { Opend = V.ProjectOpen; return 0; }
        /// <summary>The name of the project file (*.sprj) in the project folder, and the GUID written in it.</summary>
        public int SpelGetProjectName(out string ProjectName, out string GUID)
        {
            var f = Directory.Exists(VController.ProjectDir) ? Directory.GetFiles(VController.ProjectDir, "*.sprj").FirstOrDefault() : null;
            ProjectName = f == null ? "" : Path.GetFileNameWithoutExtension(f);
            GUID = f == null ? "" : Regex.Match(File.ReadAllText(f), @"GUID\W*([0-9A-Fa-f]{8}(?:-[0-9A-Fa-f]{4}){3}-[0-9A-Fa-f]{12})", RegexOptions.IgnoreCase).Groups[1].Value;
            return f == null ? VController.ErrNoProject : 0;
        }
        public int SpelImportFile(string FromPathName, string ToPathName, out bool MustRestart)
        {
            MustRestart = false;
            return Io(() =>
            {
                var to = VController.Map(ToPathName);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(FromPathName, to, true);
                if (Regex.IsMatch(to, @"\.(obj|prg)$", RegexOptions.IgnoreCase)) V.Funcs = null;
            });
        }
        /// <summary>UInt32 attributes and size, UInt16 checksum (the sum of the file's bytes), then the UTC FILETIMEs of creation,
        /// last access and last write.</summary>
        public int SpelGetFileInfomation(string FileName, out object stFileInfo)
        {
            object r = null;
            int e = Io(() =>
            {
                var f = new FileInfo(VController.Map(FileName));
                if (!f.Exists) throw new SpelError(VController.ErrFile);
                var ms = new MemoryStream(); var w = new BinaryWriter(ms);
                w.Write((uint)f.Attributes); w.Write((uint)f.Length); w.Write((ushort)File.ReadAllBytes(f.FullName).Sum(x => (long)x));
                foreach (var t in new[] { f.CreationTimeUtc, f.LastAccessTimeUtc, f.LastWriteTimeUtc }) w.Write(t.ToFileTimeUtc());
                r = ms.ToArray();
            });
            stFileInfo = r;
            return e;
        }
        public int SpelExportFile(string FromPathName, string ToPathName) => Io(() => File.Copy(VController.Map(FromPathName), ToPathName, true));
        public int SpelDeleteFile(string PathName) => Io(() => { var f = VController.Map(PathName); if (!File.Exists(f)) throw new SpelError(VController.ErrFile); File.Delete(f); V.Funcs = null; });
        public int SpelEnumFiles(string Folder, string Filter, out int Num, out object Names)
        {
            var d = VController.Map(Folder);
            var names = Directory.Exists(d) ? Directory.GetFiles(d, string.IsNullOrEmpty(Filter) ? "*" : Filter).Select(Path.GetFileName).OrderBy(x => x).ToArray() : new string[0];
            Num = names.Length; Names = names;
            return 0;
        }
        /// <summary>Manipulator data file: model, name and serial number, one a line.</summary>
        public int SpelLoadMpd(string FromPathName, int MnpNo) => Io(() => { var l = File.ReadAllLines(FromPathName); int e = SpelSetManipulator(MnpNo, l[0], l[1], l[2], 0); if (e != 0) throw new SpelError(e); });
        public int SpelSaveMpd(string ToPathName, int MnpNo)
        {
            int e = SpelGetManipulator(MnpNo, out var model, out var name, out var serial, out _);
            return e != 0 ? e : Io(() => File.WriteAllLines(ToPathName, new[] { model, name, serial }));
        }
        public int SpelBackupSystem(string ToPathName) => Io(() => { V.Save(); VController.CopyDir(VController.Folder, ToPathName); });
        /// <summary>A backup holds the data folder's files and configuration. Its controller settings are restored, and as CheckFlg
        /// names them its robots (1), project (2) and robot maintenance dates (4); a folder with no configuration is no backup.</summary>
        public int SpelRestoreSystem(string FromPathName, int CheckFlg) => Io(() =>
        {
            var b = VController.ReadConfig(FromPathName);
            bool robot = (CheckFlg & 1) != 0, maint = (CheckFlg & 4) != 0;
            lock (V.Sync)
            {
                var s = ((Dictionary<string, object[]>)b[0]).Where(x => maint || !x.Key.StartsWith("HealthRB")).Concat(V.Settings.Where(x => !maint && x.Key.StartsWith("HealthRB")));
                V.Use(new[] { s.ToDictionary(x => x.Key, x => x.Value), robot ? b[1] : V.Mnp, robot ? b[2] : V.RobotSet });
                V.Save();
            }
            if ((CheckFlg & 2) != 0 && Directory.Exists(Path.Combine(FromPathName, "Project"))) VController.CopyDir(Path.Combine(FromPathName, "Project"), VController.ProjectDir);
            V.Funcs = null;
        });
        /// <summary>The status the status viewer reads: the project's files; CurrentStatus.txt, an env file ("key=value" lines) of the
        /// project name, motor and power, robot 1's model, name, serial number, arm, tool, position, joints (joint n = coordinate n) and
        /// HOFS pulses; ErrorHist.csv, the error history.</summary>
        public int SpelSaveCurrStatus(string ToPathName) => Io(() =>
        {
            Directory.CreateDirectory(ToPathName);
            if (Directory.Exists(VController.ProjectDir)) VController.CopyDir(VController.ProjectDir, ToPathName);
            SpelGetProjectName(out var project, out _);
            var l = new List<string> { "System/CurStatus/Project/Name=" + VController.Esc(project) };
            string[] hist;
            lock (V.Sync)
            {
                l.Add($"System/CurStatus/MotorStatus={(V.Motor ? 1 : 0)}"); l.Add($"System/CurStatus/PowerStatus={(V.PowerHigh ? 1 : 0)}");
                if (V.Mnp.TryGetValue(1, out var m)) l.AddRange(new[] { "Model", "Name", "Serial" }.Select((k, i) => $"ROBOT01/{k}={VController.Esc((string)m[i])}"));
                l.Add($"ROBOT01/Arm={V.Current("arm", 1)}"); l.Add($"ROBOT01/Tool={V.Current("tool", 1)}");
                var pos = V.Position(6);
                l.AddRange(pos.Select((x, i) => $"ROBOT01/{"XYZUVW"[i]}={VController.Str(x)}"));
                l.AddRange(pos.Select((x, i) => $"ROBOT01/J{i + 1}={VController.Str(x)}"));
                if (V.Settings.TryGetValue("HOFS1", out var hofs)) l.AddRange(((Array)hofs[0]).Cast<object>().Select((x, i) => $"SRAM/HOFS_Pulse_{i + 1}={Convert.ToInt32(x)}"));
                hist = V.ErrHist.ToArray();
            }
            File.WriteAllLines(Path.Combine(ToPathName, "CurrentStatus.txt"), l);
            File.WriteAllLines(Path.Combine(ToPathName, "ErrorHist.csv"), hist);
        });
        public int SpelExportOS(string ToPathName) => VController.ErrNotSupported;
        public int SpelImportOS(string FromPathName) => VController.ErrNotSupported;
        public int SpelExportErrHistFile(string ToPathName) { string[] l; lock (V.Sync) l = V.ErrHist.ToArray(); return Io(() => File.WriteAllLines(ToPathName, l)); }

        // ---- execution ----
        public int SpelStartTask(string Funcname) => connected ? V.StartTask(Funcname) : VController.ErrNotConnected;
        public int SpelStartGUITask(int GUIFuncID, string Funcname, string Params, int TaskType) => connected ? V.StartTask(Funcname, GUIFuncID, Params) : VController.ErrNotConnected;
        /// <summary>Remote start of main program n: the function main (n = 0) or main1 .. main63.</summary>
        public int SpelRunRemote(int RemoteNo) => SpelStartTask(RemoteNo == 0 ? "main" : "main" + RemoteNo);
        public int SpelPauseAll() { foreach (var id in V.TaskIds()) V.Halt(id, 6); return 0; }
        public int SpelContinue() { foreach (var id in V.TaskIds()) V.Resume(id); return 0; }
        public int SpelAbortAll() { foreach (var id in V.TaskIds()) V.Abort(id); return 0; }
        public int SpelAbortTask(int TaskNo) => V.Abort(TaskNo);
        public int SpelHaltTask(int TaskNo) => V.Halt(TaskNo);
        public int SpelResumeTask(int TaskNo) => V.Resume(TaskNo);
        public int SpelAsyncCmd(string Command) => SpelAsyncCmd3(Command, 1);
        /// <summary>Runs the command on a thread of its own; prints go out as DisplayEvent(1, 129, text) when PrintEvent
        /// is 1, and the end comes as EndAsyncCmdEvent("reply\r,error,0,axis,0,0").</summary>
        public int SpelAsyncCmd3(string Command, int PrintEvent)
        {
            if (!connected) return VController.ErrNotConnected;
            Ctx c;
            lock (this) { if (command != null) return VController.ErrBusy; command = c = new Ctx { Client = this, PrintEvents = PrintEvent != 0 }; }
            new Thread(() =>
            {
                int err = V.Exec(Command ?? "", c);
                lock (this) command = null;
                V.Raise(x => x.OnEndAsyncCmd($"{(err == 0 ? string.Join("\r\n", c.Out) : "")}\r,{err},0,0,0,0"), this);
            }) { IsBackground = true, Name = "Controller command" }.Start();
            return 0;
        }
        public int SpelAbortAsycCmd() { lock (this) if (command != null) command.Abort = true; return 0; }
        public int SpelAsyncMotion(int CmdNo, string Prm) => connected ? V.Jog(CmdNo, Prm, this) : VController.ErrNotConnected;
        public int SpelAbortAsyncMotion() { if (V.StopJog()) V.Raise(x => x.OnEndAsyncMotCmd("0,0,0"), this); return 0; }
        public int SpelStepintoTask(int TaskNo) => V.Step(TaskNo, 7, true);
        public int SpelStepoverTask(int TaskNo) => V.Step(TaskNo, 7, false);
        public int SpelWalkTask(int TaskNo) => V.Step(TaskNo, 8, false);
        /// <summary>The state of tasks 1 to 32, one Int32 each (0: no task).</summary>
        public int SpelGetAllTaskStates(out object TaskStatus) { lock (V.Sync) TaskStatus = V.Tasks.Skip(1).Select(t => t?.State ?? 0).ToArray(); return 0; }
        /// <summary>Int32 state, type (0), function ID and line it is at, Int64 UTC FILETIME start, then the name.</summary>
        public int SpelGetTaskState(int TaskNo, out object TaskStatus)
        {
            TaskStatus = null;
            if (TaskNo < 1 || TaskNo > 32) return VController.ErrArg;
            var t = V.Task(TaskNo); var f = t?.C.F;
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            foreach (var x in new[] { t?.State ?? 0, 0, f?.F.Id ?? 0, f?.Line ?? 0 }) w.Write(x);
            w.Write(t == null ? 0L : t.Start.ToFileTimeUtc()); w.Write(Encoding.GetEncoding(1252).GetBytes(t?.Name ?? ""));
            TaskStatus = ms.ToArray();
            return 0;
        }
        public int SpelSwitchBP(int FuncID, int Line, int Switch) => Do(() => { if (Switch != 0) V.BPs.Add(VController.BPKey(FuncID, Line)); else V.BPs.Remove(VController.BPKey(FuncID, Line)); });
        public int SpelResetBP() => Do(() => V.BPs.Clear());
        /// <summary>The task's calls, innermost first: (function ID, line) as two Int32 each.</summary>
        public int SpelGetCallstack(int TaskNo, out object CallInfo)
        {
            var t = V.Task(TaskNo);
            CallInfo = null;
            if (t == null) return VController.ErrTask;
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            lock (t.C.Frames) foreach (var f in Enumerable.Reverse(t.C.Frames)) { w.Write(f.F.Id); w.Write(f.Line); }
            CallInfo = ms.ToArray();
            return 0;
        }
        /// <summary>No statement of the command subset reads input, so no task is ever waiting for it.</summary>
        public int SpelSetInputBuff(int TaskNo, string InText) => VController.ErrTask;

        // ---- variables ----
        static Var Lookup(List<Var> l, int id, string name) => (string.IsNullOrEmpty(name) ? l.FirstOrDefault(v => v.Id == id) : VController.Find(l, name)) ?? throw new SpelError(VController.ErrNoVar);
        static List<Var> Locals(int task, int stack)
        {
            var t = V.Task(task) ?? throw new SpelError(VController.ErrTask);
            lock (t.C.Frames) { int i = t.C.Frames.Count - 1 - stack; return i >= 0 && i < t.C.Frames.Count ? t.C.Frames[i].Locals : throw new SpelError(VController.ErrArg); }
        }
        static int GetVar(Func<List<Var>> l, int id, string name, object dim, out string value) { string r = null; int e = Do(() => { var v = Lookup(l(), id, name); r = v.Get(v.Key(Idx(dim))); }); value = r; return e; }
        static int SetVar(Func<List<Var>> l, int id, string name, object dim, string value) => Do(() => { var v = Lookup(l(), id, name); v.Set(v.Key(Idx(dim)), value); });
        static int Info(Func<List<Var>> l, int task, int stack, out int count, out object info)
        {
            try { var _ = V.Program; } catch (SpelError) { }
            List<Var> vars = null; int e = Do(() => vars = l().ToList());
            count = vars?.Count ?? 0; info = vars == null ? null : VController.VarInfo(vars, task, stack);
            return e;
        }
        public int SpelGetGlbmodVar(int VarID, string Name, object Dim, out string Value) => GetVar(() => V.Globals, VarID, Name, Dim, out Value);
        public int SpelSetGlbmodVar(int VarID, string Name, object Dim, string Value) => SetVar(() => V.Globals, VarID, Name, Dim, Value);
        public int SpelGetGlbmodVarInfo(out int Count, out object varInfoArray) => Info(() => V.Globals, 0, 0, out Count, out varInfoArray);
        public int SpelGetPreserveVar(int VarID, string Name, object Dim, out string Value) => GetVar(() => V.Preserved, VarID, Name, Dim, out Value);
        public int SpelSetPreserveVar(int VarID, string Name, object Dim, string Value) => SetVar(() => V.Preserved, VarID, Name, Dim, Value);
        public int SpelGetPreserveVarInfo(out int Count, out object varInfoArray) => Info(() => V.Preserved, 0, 0, out Count, out varInfoArray);
        public int SpelGetLocalVar(int TaskNo, int CallStackID, int VarID, string Name, object Dim, out string Value) => GetVar(() => Locals(TaskNo, CallStackID), VarID, Name, Dim, out Value);
        public int SpelSetLocalVar(int TaskNo, int CallStackID, int VarID, string Name, object Dim, string Value) => SetVar(() => Locals(TaskNo, CallStackID), VarID, Name, Dim, Value);
        public int SpelGetLocalVarInfo(int TaskNo, int CallStackID, out int Count, out object varInfoArray) => Info(() => Locals(TaskNo, CallStackID), TaskNo, CallStackID, out Count, out varInfoArray);
        /// <summary>Preserved values are kept up to PreserveCapacity bytes of text.</summary>
        public int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize)
        {
            lock (V.Sync) pUsedSize = V.Preserved.Sum(v => v.Val.Values.Sum(x => x.Length));
            pMaxSize = PreserveCapacity;
            return 0;
        }

        // ---- robot: position, jog, speed ----
        public int SpelGetCurrPos(int DispMode, int LocalNo, out object PositionInfo) { PositionInfo = DispMode == 0 ? V.InLocal(V.Position(11), LocalNo) : V.Position(11); return 0; }
        public int SpelGetCurrPos2(int DispMode, int LocalNo, ref object PositionInfo) { PositionInfo = DispMode == 0 ? V.InLocal(V.Position(19), LocalNo) : V.Position(19); return 0; }
        public int SpelGetRealPos(int DispMode, int LocalNo, ref object PositionInfo) => SpelGetCurrPos2(DispMode, LocalNo, ref PositionInfo);
        /// <summary>The virtual robot carries no load, so its torque is 0.</summary>
        public int SpelGetRealTorque(int JointNo, ref double Torque) { Torque = 0; return 0; }
        /// <summary>The virtual drive unit has no amplifiers: a code that names none (-1) for each of its six joints.</summary>
        public int SpelGetMotorAmp(int DUNo, out object AmpID) { AmpID = Enumerable.Repeat(-1, 6).ToArray(); return 0; }
        public int SpelContJog(int DispMode, int LocalNo, out object PositionInfo) => SpelGetCurrPos(DispMode, LocalNo, out PositionInfo);
        public int SpelContJog2(int DispMode, int LocalNo, ref object PositionInfo) => SpelGetCurrPos2(DispMode, LocalNo, ref PositionInfo);
        public int SpelGetJogMode(out int JogMode, out int LocalNo) { JogMode = Val("JogMode", 0, 0); LocalNo = Val("JogMode", 1, 0); return 0; }
        public int SpelSetJogMode(int JogMode, int LocalNo) => Put("JogMode", JogMode, LocalNo);
        public int SpelGetJogRate(out object JogRate) => GetObj("JogRate" + V.JogGroup, out JogRate);
        public int SpelSetJogRate(object JogRate) => Put("JogRate" + V.JogGroup, JogRate);
        public int SpelGetJogRateGrp(out int JogGroup) { JogGroup = V.JogGroup; return 0; }
        public int SpelSetJogRateGrp(int JogGroup) { V.JogGroup = JogGroup; return 0; }
        public int SpelGetSpeedFactor(out int SpeedFactor) { SpeedFactor = Val("SpeedFactor", 0, 100); return 0; }
        public int SpelSetSpeedFactor(int SpeedFactor) => Put("SpeedFactor", SpeedFactor);
        public int SpelGetSpeedLevel(out int SpeedLevel) { SpeedLevel = V.SpeedLevel; return 0; }
        public int SpelSetSpeedLevel(int SpeedLevel) { V.SpeedLevel = SpeedLevel; return 0; }
        public int SpelGetForcedLowPower(out bool ForceLow) { ForceLow = Val("ForcedLowPower", 0, false); return 0; }
        public int SpelSetForcedLowPower(bool ForceLow) => Put("ForcedLowPower", ForceLow);
        static int Robot(int MnpNo) { lock (V.Sync) return V.Mnp.ContainsKey(MnpNo) ? 0 : VController.ErrNoRobot; }
        public int SpelDoCalib(int MnpNo, int JointFlg) => Robot(MnpNo);
        public int SpelResetEncoder(int MnpNo, int JointFlg) => Robot(MnpNo);
        public int SpelGetCalpls(int MnpNo, out object JointPls) => GetObj("Calpls" + MnpNo, out JointPls);
        public int SpelSetCalpls(int MnpNo, object JointPls) => Put("Calpls" + MnpNo, JointPls);
        public int SpelGetHOFS(int MnpNo, out object JointPls) => GetObj("HOFS" + MnpNo, out JointPls);
        public int SpelSetHOFS(int MnpNo, object JointPls) => Put("HOFS" + MnpNo, JointPls);

        // ---- robot configuration: any model name is taken; the robot moves as the one type it reports, Cartesian (2), of four joints.
        // A new robot's inertia, range and home order are zero. ----
        public int SpelSetManipulator(int MnpNo, string MnpModelName, string MnpName, string MnpSirialNo, int IgnoreAmp) => MnpNo < 1 || MnpNo > 16 ? VController.ErrArg : Do(() =>
        {
            V.Mnp[MnpNo] = new object[] { MnpModelName, MnpName, MnpSirialNo, 2 };
            foreach (var (k, n) in new[] { ("inertia", 2), ("range", 12), ("hordr", 4) }) if (!V.RobotSet.ContainsKey($"{MnpNo}/{k}")) V.RobotSet[$"{MnpNo}/{k}"] = new double[n];
            V.Save();
        });
        public int SpelGetManipulator(int MnpNo, out string MnpModelName, out string MnpName, out string MnpSirialNo, out int Type)
        {
            object[] m; lock (V.Sync) V.Mnp.TryGetValue(MnpNo, out m);
            MnpModelName = (string)m?[0]; MnpName = (string)m?[1]; MnpSirialNo = (string)m?[2]; Type = m == null ? 0 : (int)m[3];
            return m == null ? VController.ErrNoRobot : 0;
        }
        public int SpelRemManipulator(int MnpNo) => Do(() => { V.Mnp.Remove(MnpNo); foreach (var k in V.RobotSet.Keys.Where(k => k.StartsWith(MnpNo + "/")).ToList()) V.RobotSet.Remove(k); V.Save(); });
        public int SpelGetMnpNum(out int MnpNum) { lock (V.Sync) MnpNum = V.Mnp.Count; return 0; }
        /// <summary>Records of 42 bytes: name (16), type (Int16), x, y, z length (doubles).</summary>
        public int SpelEnumRobotTypes(int DUNo, bool IgnoreAmp, out object MnpInfo)
        {
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            w.Write(VController.Fixed("Cartesian", 16)); w.Write((short)2); w.Write(0.0); w.Write(0.0); w.Write(0.0);
            MnpInfo = ms.ToArray();
            return 0;
        }
        public int SpelGetJointExist(int MnpNo, out int JointFlg) { JointFlg = Val("Joints" + MnpNo, 0, 0x0F); return Robot(MnpNo); }
        public int SpelSetJointExist(int MnpNo, int JointFlg) => Put("Joints" + MnpNo, JointFlg);
        public int SpelGetDefaultArch(int MnpNo, out object Flg) { Flg = null; return VController.ErrNoModel; }
        public int SpelGetDefaultHORDR(int MnpNo, out object Step) { Step = null; return VController.ErrNoModel; }
        public int SpelGetDefaultInertia(int MnpNo, out double Inertia, out double Eccentric) { Inertia = Eccentric = 0; return VController.ErrNoModel; }
        public int SpelGetDefaultRange(int MnpNo, out object Range) { Range = null; return VController.ErrNoModel; }
        public int SpelGetDefaultWeigth(int MnpNo, out double Weight, out double Length) { Weight = Length = 0; return VController.ErrNoModel; }
        public int SpelGetDefaultXYLim(int MnpNo, out object Axis) { Axis = null; return VController.ErrNoModel; }

        // ---- I/O: 768 input bits, 768 output bits, 256 memory bits ----
        public int SpelGetAllIo(out object InAllData, out object OutAllData) { lock (V.Sync) { InAllData = V.In.Clone(); OutAllData = V.OutBits.Clone(); } return 0; }
        public int SpelGetAllMemio(out object MemIoAllData) { lock (V.Sync) MemIoAllData = V.Mem.Clone(); return 0; }
        static int GetBits(uint[] a, int first, int n, out int value) { int r = 0, e = Do(() => r = VController.Bits(a, first, n)); value = r; return e; }
        static int GetArray<T>(uint[] a, int first, int n, int count, Func<int, T> conv, out object value)
        {
            var r = new T[Math.Max(count, 0)];
            int e = Do(() => { for (int i = 0; i < r.Length; i++) r[i] = conv(VController.Bits(a, first + i * n, n)); });
            value = r;
            return e;
        }
        public int SpelGetIoBit(int BitNo, out int BitData) => GetBits(V.In, BitNo, 1, out BitData);
        public int SpelGetIoOPort(int BitNo, out int BitData) => GetBits(V.OutBits, BitNo, 1, out BitData);
        public int SpelSetIoBit(int BitNo, int BitData) => Do(() => VController.SetBit(V.OutBits, BitNo, BitData));
        public int SpelGetIoIN(int ByteNo, int Count, out object Value) => GetArray(V.In, ByteNo * 8, 8, Count, x => (byte)x, out Value);
        public int SpelGetIoOUT(int ByteNo, int Count, out object Value) => GetArray(V.OutBits, ByteNo * 8, 8, Count, x => (byte)x, out Value);
        public int SpelSetIoOUT(int ByteNo, int ByteData) => Do(() => VController.SetBits(V.OutBits, ByteNo * 8, 8, ByteData));
        public int SpelGetIoINW(int WordNo, int Count, out object Value) => GetArray(V.In, WordNo * 16, 16, Count, x => (ushort)x, out Value);
        public int SpelGetIoOUTW(int WordNo, int Count, out object Value) => GetArray(V.OutBits, WordNo * 16, 16, Count, x => (ushort)x, out Value);
        public int SpelSetIoOUTW(int WordNo, int WordData) => Do(() => VController.SetBits(V.OutBits, WordNo * 16, 16, WordData));
        public int SpelGetMemioBit(int BitNo, out int BitData) => GetBits(V.Mem, BitNo, 1, out BitData);
        public int SpelSetMemioBit(int BitNo, int BitData) => Do(() => VController.SetBit(V.Mem, BitNo, BitData));
        public int SpelGetMemioByte(int ByteNo, int Count, out object Value) => GetArray(V.Mem, ByteNo * 8, 8, Count, x => (byte)x, out Value);
        public int SpelSetMemioByte(int ByteNo, int ByteData) => Do(() => VController.SetBits(V.Mem, ByteNo * 8, 8, ByteData));
        public int SpelGetMemioWord(int WordNo, int Count, out object Value) => GetArray(V.Mem, WordNo * 16, 16, Count, x => (ushort)x, out Value);
        public int SpelSetMemioWord(int WordNo, int WordData) => Do(() => VController.SetBits(V.Mem, WordNo * 16, 16, WordData));
        /// <summary>The standard I/O (option 0, board 0): first bit, number of bits, type; no option boards or fieldbus are fitted.</summary>
        public int SpelGetIoConfigration(int HWOptionID, int BoardNo, int IoInfoType, out object IoInfo)
        {
            IoInfo = HWOptionID == 0 && BoardNo == 0 ? new[] { 0, V.In.Length * 32, 0 }.SelectMany(BitConverter.GetBytes).ToArray() : null;
            return IoInfo == null ? VController.ErrNotSet : 0;
        }
        public int SpelGetFieldbusInfo(int BoardNo, out object FbusInfo) { FbusInfo = null; return VController.ErrNotSet; }
        public int SpelGetRemoteInDef(int RemoteDefID, out object In_No) => GetObj("RemoteIn", out In_No, new int[0]);
        public int SpelGetRemoteOutDef(int RemoteDefID, out object Out_No) => GetObj("RemoteOut", out Out_No, new int[0]);
        public int SpelGetRemoteIn(out object In_No) => GetObj("RemoteIn", out In_No, new int[0]);
        public int SpelGetRemoteOut(out object Out_No) => GetObj("RemoteOut", out Out_No, new int[0]);
        public int SpelSetRemoteIn(object In_No) => Put("RemoteIn", In_No);
        public int SpelSetRemoteOut(object Out_No) => Put("RemoteOut", Out_No);
        public int SpelEnableRemoteIO() => Put("RemoteIO", true);
        public int SpelDisableRemoteIO() => Put("RemoteIO", false);
        public int SpelGetProfiNetS(int BoardNo, ref object Setting) => GetObj("ProfiNetS" + BoardNo, out Setting);
        public int SpelSetProfiNetS(int BoardNo, object Setting) => Put("ProfiNetS" + BoardNo, Setting);
        public int SpelGetEtherNetIP(out object Setting) => GetObj("EtherNetIP", out Setting);
        public int SpelSetEtherNetIP(object Setting) => Put("EtherNetIP", Setting);

        // ---- network, consoles, operation mode, passwords ----
        public int SpelGetIPAddress(out string IPAddress, out string NetMask, out int Port) { IPAddress = Val("IP", 0, ""); NetMask = Val("IP", 1, ""); Port = Val("IP", 2, 0); return 0; }
        public int SpelSetIPAddress(string IPAddress, string NetMask, int Port) => Put("IP", IPAddress, NetMask, Port);
        public int SpelGetGatewayAddress(out string IPAddress) { IPAddress = Val("Gateway", 0, ""); return 0; }
        public int SpelSetGatewayAddress(string IPAddress) => Put("Gateway", IPAddress);
        public int SpelGetConsoleDev(out int Console) { Console = Val("ConsoleDev", 0, 0); return 0; }
        public int SpelSetConsoleDev(int Console) => Put("ConsoleDev", Console);
        public int SpelEnableComConsole() => Put("ComConsole", true);
        public int SpelDisableComConsole() => Put("ComConsole", false);
        public int SpelEnableEtherConsole() => Put("EtherConsole", true);
        public int SpelDisableEtherConsole() => Put("EtherConsole", false);
        public int SpelEnableOP() => Put("OP", true);
        public int SpelDisableOP() => Put("OP", false);
        /// <summary>Mode 0 Auto, 1 Teach, 2 Program (the status reports 1, 5 and 3); the password must be the stored one.</summary>
        public int SpelSetOprMode(int Mode, string PassWord)
        {
            if (Mode < 0 || Mode > 2) return VController.ErrArg;
            if ((PassWord ?? "") != Val("PassWord0", 0, "")) return VController.ErrPassword;
            V.Mode = new[] { 1, 5, 3 }[Mode];
            return 0;
        }
        public int SpelGetPassWord(int PassID, out string PassWord) { PassWord = Val("PassWord" + PassID, 0, ""); return 0; }
        public int SpelSetPassWord(int PassID, string PassWord) => Put("PassWord" + PassID, PassWord ?? "");
        public int SpelGetSCSmode(out int saveMode) { saveMode = Val("SCSmode", 0, 0); return 0; }
        public int SpelSetSCSmode(int saveMode) => Put("SCSmode", saveMode);

        // ---- maintenance data ----
        /// <summary>Records as SpelGetHealthCtrlInfoAll's, for robot part types 1 to 6, each for joints 1 to 7 (the robot's battery is joint 1's);
        /// enabled are the parts of the robot's four joints, its battery once.</summary>
        public int SpelGetHealthRBInfoAll(int MnpNo, ref object Setting)
        {
            int axes = Robot(MnpNo) == 0 ? 4 : 0;
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            for (int i = 0; i < 42; i++)
            {
                var d = Got($"HealthRB{MnpNo},{i / 7 + 1},{i % 7 + 1}")?[0] as byte[];
                int set = d != null && d.Length >= 8 ? 1 : 0;
                w.Write(i % 7 < axes && (i == 0 || i >= 7) ? 1 : 0); w.Write(set); w.Write(0); w.Write(set == 1 ? BitConverter.ToInt64(d, 0) : 0L); w.Write(0f); w.Write(0f);
            }
            Setting = ms.ToArray();
            return 0;
        }
        public int SpelSetHealthRBInfo(int MnpNo, int RobotPartType, int AxisNo, object InstallationDate) => Put($"HealthRB{MnpNo},{RobotPartType},{AxisNo}", InstallationDate);
        /// <summary>A record for each controller part type, 1 to the highest given a date: Int32 enabled and status (1 when it has an
        /// installation date, else 0), warning state 0, Int64 installation date (UTC FILETIME), single consumption rate and months
        /// remaining, both 0: the virtual controller keeps no part lifetimes, so no part wears or warns.</summary>
        public int SpelGetHealthCtrlInfoAll(out object Setting)
        {
            int last; lock (V.Sync) last = V.Settings.Keys.Where(k => k.StartsWith("HealthCtrl")).Select(k => int.Parse(k.Substring(10))).DefaultIfEmpty(1).Max();
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            for (int i = 1; i <= last; i++)
            {
                var d = Got("HealthCtrl" + i)?[0] as byte[];
                int set = d != null && d.Length >= 8 ? 1 : 0;
                w.Write(set); w.Write(set); w.Write(0); w.Write(set == 1 ? BitConverter.ToInt64(d, 0) : 0L); w.Write(0f); w.Write(0f);
            }
            Setting = ms.ToArray();
            return 0;
        }
        public int SpelSetHealthCtrlInfo(int ControllerPartType, object InstallationDate) => Put("HealthCtrl" + ControllerPartType, InstallationDate);
        public int SpelResetHealthCtrlWarning(int ControllerPartType) => 0;
        public int SpelResetHealthRBWarning(int MnpNo, int RobotPartType, int AxisNo) => 0;

        // ---- simulator and virtual controller ----
        public int SpelGetSimulator(ref int UseFlag) { UseFlag = Val("Simulator", 0, 1); return 0; }
        public int SpelSetSimulator(int UseFlag) => Put("Simulator", UseFlag);
        public int SpelGetVirtualController(ref object Setting) => GetObj("VirtualController", out Setting, new[] { 8, 16 }); // performance, interval: the setup's defaults
        public int SpelSetVirtualController(object Setting) => Put("VirtualController", Setting);
        /// <summary>Restarts the controller: tasks, I/O, motors, position and variables are cleared; its settings, manipulators and files stay.</summary>
        public int SpelResetVirtualController() { V.Reset(true); return 0; }

        // ---- simulator side (015): the virtual controller's own configuration is the one in memory, whatever folder is named ----
        public int SpelGetMinimumSimulatorVer(out string Version) => SpelGetMinimumGuiVer(out Version);
        public int SpelSimGetController(string CffolderPath, out object Flags) { object f = null; int e = SpelGetController6(ref f); Flags = f; return e; }
        public int SpelSimGetMnpNum(string CffolderPath, out int MnpNum) => SpelGetMnpNum(out MnpNum);
        public int SpelSimEnumRobotTypes(string RomFolderPath, int DUNo, bool IgnoreAmp, out object MnpInfo) => SpelEnumRobotTypes(DUNo, IgnoreAmp, out MnpInfo);
        /// <summary>Model, name, serial number, type, ST fitted (false), mounting (0).</summary>
        public int SpelGetManipulator2(int MnpNo, out object MnpData)
        {
            int e = SpelGetManipulator(MnpNo, out var model, out var name, out var serial, out var type);
            MnpData = e == 0 ? new object[] { model, name, serial, type, false, 0 } : null;
            return e;
        }
        public int SpelSimGetManipulator(string SystemFolderPath, int MnpNo, out object MnpData) => SpelGetManipulator2(MnpNo, out MnpData);
        static int Rename(int MnpNo, int field, string value) => Do(() => { if (!V.Mnp.TryGetValue(MnpNo, out var m)) throw new SpelError(VController.ErrNoRobot); m[field] = value; V.Save(); });
        public int SpelUpdateUserManipulatorName(int MnpNo, string MnpName) => Rename(MnpNo, 1, MnpName);
        public int SpelUpdateManipulatorSirialNo(int MnpNo, string MnpSirialNo) => Rename(MnpNo, 2, MnpSirialNo);
        static readonly Dictionary<int, byte[]> memsync = new Dictionary<int, byte[]>();
        public int MemsyncStart(string Name, int Size, out int MemID, out string MemName) { lock (memsync) memsync[MemID = memsync.Count + 1] = new byte[Math.Max(Size, 0)]; MemName = Name; return 0; }
        public int MemsyncExec(int MemID, int Direction) { lock (memsync) return memsync.ContainsKey(MemID) ? 0 : VController.ErrArg; }
        public int MemsyncStop(int MemID) { lock (memsync) return memsync.Remove(MemID) ? 0 : VController.ErrArg; }
        public int SpelSimResetTaktTime() => 0;
        /// <summary>The object's backup file (a file, not a folder): the header it is given, then the project's and PC system's file names.</summary>
        public int SpelSimCreateBackupFile(string filePath, object BuckupInfo, object PrjFile, object PcFile) => Io(() => { using (var w = new BinaryWriter(File.Create(filePath)))
            { w.Write((byte[])BuckupInfo); foreach (var name in ((string[])PrjFile ?? new string[0]).Concat((string[])PcFile ?? new string[0])) w.Write(name); } });
        /// <summary>The robot's definitions (TLSET, LOCAL, BOX, PLANE): an Int32 defined flag and six floats each (a box: min X, Y, Z,
        /// max X, Y, Z); number 65535 gives entries 0 to 15.</summary>
        static int SimValues(int MnpNo, string kind, int no, out object value)
        {
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            lock (V.Sync)
                foreach (int n in no == 65535 ? Enumerable.Range(0, 16) : new[] { no })
                {
                    bool ok = V.RobotSet.TryGetValue($"{MnpNo}/{kind}/{n}", out var v);
                    w.Write(ok ? 1 : 0);
                    foreach (int i in kind == "box" ? new[] { 0, 2, 4, 1, 3, 5 } : new[] { 0, 1, 2, 3, 4, 5 }) w.Write(ok ? (float)v[i] : 0f);
                }
            value = ms.ToArray();
            return Robot(MnpNo);
        }
        public int SpelSimGetToolValue(int MnpNo, int ToolNo, out object ToolValue) => SimValues(MnpNo, "tlset", ToolNo, out ToolValue);
        public int SpelSimGetLocalValue(int MnpNo, int LocalNo, out object LocalValue) => SimValues(MnpNo, "local", LocalNo, out LocalValue);
        public int SpelSimGetBoxValue(int MnpNo, int BoxNo, out object BoxValue) => SimValues(MnpNo, "box", BoxNo, out BoxValue);
        public int SpelSimGetPlaneValue(int MnpNo, int PlaneNo, out object PlaneValue) => SimValues(MnpNo, "plane", PlaneNo, out PlaneValue);
        /// <summary>The controller keeps no pallet definitions: none are reported.</summary>
        public int SpelSimGetPalletValue(int MnpNo, int PalletNo, out object PalletValue) { PalletValue = new byte[0]; return 0; }
        public int SpelSimGetPalletPoint(int MnpNo, int PalletNo, int StartX, int StartY, int PoseNum, out object PoseData) { PoseData = null; return VController.ErrNotSet; }
        public int SpelSimSetPalletValue(int MnpNo, int PalletNo, int PalletVisible) => Put($"PalletVisible{MnpNo},{PalletNo}", PalletVisible);
        public int SpelSimGetCurrentTool(int MnpNo, out int ToolNo) { ToolNo = V.Current("tool", MnpNo); return Robot(MnpNo); }
        public int SpelSimGetCurrentLocal(int MnpNo, out int LocalNo) { LocalNo = 0; return Robot(MnpNo); }
        /// <summary>The simulator moves the robot: joint n becomes axis n.</summary>
        public int SpelSimSetJointValue(int MnpNo, object JntValue) => Robot(MnpNo) != 0 ? Robot(MnpNo) : Do(() => { var j = ((Array)JntValue).Cast<object>().Select(Convert.ToDouble).ToArray(); Array.Copy(j, V.Pos, Math.Min(6, j.Length)); });
        /// <summary>A collision the simulator detected puts the controller in error at that joint.</summary>
        public int SpelSimSetCollisionDetection(int MnpNo, int JointNo) => Do(() => { V.ErrCode = VController.ErrCollision; V.ErrJoint = JointNo; });
        public int SpelSimSetPlaybackFile(string FileName) => Put("PlaybackFile", FileName);
        public int SpelSimResetPlaybackFile() { lock (V.Sync) V.Settings.Remove("PlaybackFile"); return 0; }
        public int SpelSimSetPlaybackRecord(int RecordMode) { Put("PlaybackRecord", RecordMode); V.Record(RecordMode != 0 ? Val<string>("PlaybackFile", 0, null) : null); return 0; }
        public int SpelSimGetPlaybackRecord(out int RecordMode) { RecordMode = Val("PlaybackRecord", 0, 0); return 0; }

        // ---- replies to a task's GUI requests: kept per task ----
        public int SpelFormClosed(int TaskNo, string FormName, int Result, int ErrCode) => Put("GUIB" + TaskNo, FormName, Result, ErrCode);
        public int SpelGGetComplete(int TaskNo, string Data, int ErrCode) => Put("GUIB" + TaskNo, Data, ErrCode);
        public int SpelGSetComplete(int TaskNo, int ErrCode) => Put("GUIB" + TaskNo, ErrCode);
        public int SpelGShowComplete(int TaskNo, string FormName, int ErrCode) => Put("GUIB" + TaskNo, FormName, ErrCode);
        public int SpelInputBoxComplete(int TaskNo, string Data, int ErrCode) => Put("GUIB" + TaskNo, Data, ErrCode);
        public int SpelMsgBoxComplete(int TaskNo, int Result, int ErrCode) => Put("GUIB" + TaskNo, Result, ErrCode);

        // ---- controller-side sockets: sockets of this machine (type 2 datagram, protocol 17 UDP, else stream TCP) ----
        static int Sock(int h, Action<Socket> a)
        {
            Socket s; lock (sockets) sockets.TryGetValue(h, out s);
            if (s == null) return VController.ErrArg;
            try { a(s); return 0; } catch (SocketException) { return ErrSocket; } catch (ObjectDisposedException) { return ErrSocket; }
        }
        public int SpelSCSocket(int scAddrFamily, int scType, int scProtocol, ref int scHandle)
        {
            var s = new Socket(AddressFamily.InterNetwork, scType == 2 ? SocketType.Dgram : SocketType.Stream, scProtocol == 17 ? ProtocolType.Udp : ProtocolType.Tcp);
            lock (sockets) sockets[scHandle = ++lastSocket] = s;
            return 0;
        }
        public int SpelSCConnect(int scHandle, string scAddress, int scPortNo) => Sock(scHandle, s => s.Connect(scAddress, scPortNo));
        public int SpelSCClose(int scHandle) { int e = Sock(scHandle, s => s.Close()); lock (sockets) sockets.Remove(scHandle); return e; }
        public int SpelSCIsConnected(int scHandle, ref bool scConnected) { bool c = false; int e = Sock(scHandle, s => c = s.Connected); scConnected = c; return e; }
        public int SpelSCSetSendTimeout(int scHandle, int scTimeOut) => Sock(scHandle, s => s.SendTimeout = scTimeOut);
        public int SpelSCSetRecvTimeout(int scHandle, int scTimeOut) => Sock(scHandle, s => s.ReceiveTimeout = scTimeOut);
        public int SpelSCSetSendBufferSize(int scHandle, int scSize) => Sock(scHandle, s => s.SendBufferSize = scSize);
        public int SpelSCSetRecvBufferSize(int scHandle, int scSize) => Sock(scHandle, s => s.ReceiveBufferSize = scSize);
        public int SpelSCSend(int scHandle, int scFlags, int scSize, object scData) => Sock(scHandle, s => s.Send((byte[])scData, scSize, SocketFlags.None));
        public int SpelSCReceive(int scHandle, int scFlags, int scSize, int scOffset, ref object scData, ref int scBytesRecvd)
        {
            var buf = new byte[scOffset + scSize]; int n = 0;
            int e = Sock(scHandle, s => n = s.Receive(buf, scOffset, scSize, SocketFlags.None));
            scData = buf; scBytesRecvd = n;
            return e;
        }
    }
}
