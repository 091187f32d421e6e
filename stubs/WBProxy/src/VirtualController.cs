// Stand-in for the virtual robot controller behind the controller proxy (WBPROXYLib): one controller, shared by every
// WBPControllerClass connected to it, keeping its state in memory (I/O, memory I/O, robot, points, variables, tasks,
// settings) and its files in a folder (WBPControllerClass.DataFolder; "\Mounted Volume\X" maps to DataFolder\X), where its
// configuration (settings, manipulators and their settings) is also written when it changes and read when it starts.
// It runs a small command subset (Print, Motor/Power, Go/Move/Jump, Home, On/Off/Out, MemOn/MemOff, SetSw, Speed/Accel,
// assignment, Wait, Call, Xqt, Reset, Do ... Loop, Error n (a user error's message from the project's UserErrors.dat), the
// robot settings and point commands of the robot manager, the port settings of the controller setup; statements joined by
// ";") from the command interface and, line by line, in the functions of the imported program (.obj, else .prg),
// where the GUI builder statements also run (GShow/GShowDialog/GClose form,
// GSet form[.control].property[(index)], value, GGet ..., var, MsgBox prompt[, flags[, title[, var]]], InputBox prompt, title,
// default, var). A GUI builder event task gets its arguments as the function's parameters. The robot has six axes that move
// as they are commanded (joint n = coordinate n, a pulse is one unit); its settings are kept per robot (Robot n selects one).
// Events go out on a thread of their own, in order; a task's error also as a system event (3, "True,error,robot,axis").
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WBPROXYLib
{
    internal sealed class SpelError : Exception
    {
        internal readonly int Code;
        internal SpelError(int code) { Code = code; }
    }

    internal sealed class Var
    {
        internal static readonly string[] Types = { "Boolean", "Byte", "Double", "Integer", "Long", "Real", "Short", "String", "Int8", "Int16", "Int32", "Int64", "UByte", "UShort", "UInt32", "UInt64" };
        internal string Name, Prog = "";
        internal int Type, Scope, Id, Dims;
        internal int[] UB = new int[3];
        internal readonly Dictionary<string, string> Val = new Dictionary<string, string>();
        internal string TypeName => Types[Type - 1];
        internal string Get(string k) => Val.TryGetValue(k, out var v) ? v : TypeName == "String" ? "" : TypeName == "Boolean" ? "False" : "0";
        internal void Set(string k, object v)
        {
            string t = TypeName;
            Val[k] = t == "String" ? VController.Str(v) : t == "Boolean" ? (VController.Num(v) != 0 ? "True" : "False")
                : t == "Real" || t == "Double" ? VController.Str(VController.Num(v)) : VController.Str(Math.Round(VController.Num(v), MidpointRounding.AwayFromZero));
        }
        internal string Key(int[] idx)
        {
            idx = idx ?? new int[0];
            if (idx.Length != Dims || idx.Where((x, i) => x < 0 || x > UB[i]).Any()) throw new SpelError(VController.ErrArg);
            return string.Join(",", idx);
        }
    }

    internal sealed class Func { internal string Name, Prog; internal int Id, Start, End; internal string[] Lines; }
    internal sealed class Frame { internal Func F; internal int Line; internal readonly List<Var> Locals = new List<Var>(); }

    internal sealed class VTask
    {
        internal int Id, State = 1, StepDepth;
        internal string Name;
        internal DateTime Start;
        internal volatile bool Abort;
        internal readonly ManualResetEvent Gate = new ManualResetEvent(true);
        internal Ctx C;
        internal string Where() { var f = C.F; return f == null ? Name : $"{Name},{f.F.Name},{f.F.Prog},{f.Line}"; }
    }

    // The context a statement runs in: a task, or a command from one proxy (prints collected for its reply).
    internal sealed class Ctx
    {
        internal VTask T;
        internal WBPControllerClass Client;
        internal bool PrintEvents;
        internal volatile bool Abort;
        internal readonly List<string> Out = new List<string>();
        internal readonly List<Frame> Frames = new List<Frame>();
        internal Frame F { get { lock (Frames) return Frames.LastOrDefault(); } }
    }

    internal sealed class VController
    {
        internal const int ErrSyntax = 2001, ErrNoFunc = 2002, ErrNoPoint = 2003, ErrMotorOff = 2004, ErrFile = 2005, ErrTask = 2006,
            ErrArg = 2007, ErrBusy = 2008, ErrNotSet = 2009, ErrNoModel = 2010, ErrAbort = 2011, ErrNoController = 2012,
            ErrNotSupported = 2013, ErrNoRobot = 2014, ErrPassword = 2015, ErrNoVar = 2016, ErrVirtualIO = 2017, ErrCollision = 2019, ErrNoProject = 1104, ErrNotConnected = 1502;
        internal static readonly Dictionary<int, string> Messages = new Dictionary<int, string> {
            { ErrSyntax, "Syntax error or unknown command." }, { ErrNoFunc, "Function is not defined." }, { ErrNoPoint, "Point is not defined." },
            { ErrMotorOff, "Motors are off." }, { ErrFile, "File not found or cannot be written." }, { ErrTask, "No such task, or the task is not in that state." },
            { ErrArg, "Argument out of range." }, { ErrBusy, "A command is already executing." }, { ErrNotSet, "This setting has not been stored on the controller." },
            { ErrNoModel, "No model data for this manipulator." }, { ErrAbort, "Command aborted." }, { ErrNoController, "Controller not found." },
            { ErrNotSupported, "Not supported by the virtual controller." }, { ErrNoRobot, "No manipulator is defined." }, { ErrPassword, "Wrong password." },
            { ErrNoVar, "Variable is not defined." }, { ErrVirtualIO, "Inputs can only be set with virtual I/O enabled." }, { ErrCollision, "Collision detected." }, { 2018, "Socket error." },
            { ErrNoProject, "No project on the controller." }, { ErrNotConnected, "Not connected to the controller." } };

        internal static readonly VController It = new VController();
        internal readonly object Sync = new object();
        internal readonly List<WBPControllerClass> Clients = new List<WBPControllerClass>();
        readonly BlockingCollection<Action> events = new BlockingCollection<Action>();

        // Controller state
        internal uint[] In, OutBits, Mem;
        internal double[] Pos;
        internal bool Motor, PowerHigh, ProjectOpen;
        internal int Mode, ErrCode, ErrJoint, Speed, SpeedLevel, JogGroup;
        internal int[] Accel;
        internal Dictionary<string, object[]> Settings;
        internal Dictionary<int, object[]> Mnp;
        internal Dictionary<int, double[]> Points;
        internal Dictionary<int, string> Labels;
        internal Dictionary<string, double[]> RobotSet;
        internal int Robot;
        internal List<Var> Globals, Preserved;
        internal Dictionary<string, Func> Funcs;
        internal VTask[] Tasks;
        internal HashSet<long> BPs;
        internal List<string> ErrHist;
        internal TimeSpan Clock;
        internal DateTime Now => DateTime.Now + Clock;
        int jogAxis = -1, jogDir; DateTime jogT;

        VController()
        {
            Reset();
            new Thread(() => { foreach (var a in events.GetConsumingEnumerable()) { try { a(); } catch (Exception) { } } }) { IsBackground = true, Name = "Controller events" }.Start();
        }

        // A start or restart reads the configuration the data folder holds (else it has the defaults); a restart keeps the preserved variables.
        internal void Reset(bool restart = false)
        {
            lock (Sync)
            {
                if (Tasks != null) foreach (var t in Tasks.Where(t => t != null)) { t.Abort = true; t.Gate.Set(); }
                In = new uint[24]; OutBits = new uint[24]; Mem = new uint[8]; Pos = new double[6];
                Motor = PowerHigh = ProjectOpen = false; Mode = 1; ErrCode = ErrJoint = 0; Speed = 5; SpeedLevel = 0; JogGroup = 0; Accel = new[] { 10, 10 };
                Settings = new Dictionary<string, object[]>(); Mnp = new Dictionary<int, object[]>(); RobotSet = new Dictionary<string, double[]>();
                if (!restart) Preserved = new List<Var>();
                Points = new Dictionary<int, double[]>(); Labels = new Dictionary<int, string>(); Robot = 1;
                Settings["setcom1"] = new object[] { "9600,8,1,N,CRLF,NONE,NONE,0" };
                // Step jog distances of jog groups 0 (short), 1 (medium) and 2 (long), one per joint; group 3 jogs continuously.
                for (int g = 0; g < 3; g++) Settings["JogRate" + g] = new object[] { Enumerable.Repeat(new[] { 0.1, 1, 10 }[g], 6).ToArray() };
                if (File.Exists(ConfigFile(Folder))) Use(ReadConfig(Folder));
                Globals = new List<Var>(); Funcs = null; Tasks = new VTask[33]; BPs = new HashSet<long>(); ErrHist = new List<string>();
                jogAxis = -1;
            }
        }

        // Events: queued and raised on the event thread, to every connected proxy or to one.
        internal void Raise(Action<WBPControllerClass> a, WBPControllerClass only = null) =>
            events.Add(() => { WBPControllerClass[] cs; lock (Sync) cs = only != null ? new[] { only } : Clients.ToArray(); foreach (var c in cs) a(c); });
        void TaskEvent(int code, int task, string msg) => Raise(c => c.OnTask(code, task, msg));

        // ---- files ----
        internal static string Folder => WBPControllerClass.DataFolder;
        internal static string Map(string p)
        {
            p = (p ?? "").Replace('/', '\\');
            if (p.StartsWith("\\Mounted Volume", StringComparison.OrdinalIgnoreCase)) p = p.Substring(15);
            return Path.Combine(Folder, p.Trim('\\').Replace('\\', Path.DirectorySeparatorChar));
        }
        internal static string ProjectDir => Map("Project");
        // The configuration file of a data folder (or of a backup of it): settings, manipulators and robot settings.
        static string ConfigFile(string dir) => Path.Combine(dir, "Config.dat");
        internal static object[] ReadConfig(string dir) { using (var f = File.OpenRead(ConfigFile(dir))) return (object[])new BinaryFormatter().Deserialize(f); }
        internal void Use(object[] cfg) { Settings = (Dictionary<string, object[]>)cfg[0]; Mnp = (Dictionary<int, object[]>)cfg[1]; RobotSet = (Dictionary<string, double[]>)cfg[2]; }
        internal void Save() { lock (Sync) using (var f = File.Create(ConfigFile(Directory.CreateDirectory(Folder).FullName))) new BinaryFormatter().Serialize(f, new object[] { Settings, Mnp, RobotSet }); }
        internal static void CopyDir(string from, string to)
        {
            if (!Directory.Exists(from)) throw new SpelError(ErrFile);
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var d = Path.Combine(to, f.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(d));
                File.Copy(f, d, true);
            }
        }

        // ---- program: the functions and declarations of the project's .obj (else .prg) files, in file-name order ----
        // A function's ID is its 1-based position over all functions in that order. Preserved variables the program
        // no longer declares are kept until the project is cleared without keeping them.
        internal void Load()
        {
            var funcs = new Dictionary<string, Func>(StringComparer.OrdinalIgnoreCase);
            var globals = new List<Var>(); var preserved = new List<Var>();
            var files = Directory.Exists(ProjectDir) ? Directory.GetFiles(ProjectDir) : new string[0];
            var progs = files.Where(f => f.EndsWith(".obj", StringComparison.OrdinalIgnoreCase)).ToList();
            progs.AddRange(files.Where(f => f.EndsWith(".prg", StringComparison.OrdinalIgnoreCase) && !progs.Contains(Path.ChangeExtension(f, ".obj"), StringComparer.OrdinalIgnoreCase)));
            foreach (var file in progs.OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase))
            {
                var lines = File.ReadAllLines(file); string prog = Path.GetFileNameWithoutExtension(file) + ".prg"; Func f = null;
                for (int i = 0; i < lines.Length; i++)
                {
                    var s = StripComment(lines[i]); Match m;
                    if (f == null && (m = Regex.Match(s, @"^\s*Function\s+(\w+)", RegexOptions.IgnoreCase)).Success)
                        f = new Func { Name = m.Groups[1].Value, Prog = prog, Id = funcs.Count + 1, Start = i, Lines = lines };
                    else if (f != null && Regex.IsMatch(s, @"^\s*Fend\b", RegexOptions.IgnoreCase)) { f.End = i; funcs[f.Name] = f; f = null; }
                    else if (f == null && s.Trim().Length > 0)
                    {
                        m = Regex.Match(s, @"^\s*(Global\s+)?(Preserve\s+)?(.*)$", RegexOptions.IgnoreCase);
                        Declare(m.Groups[3].Value, m.Groups[2].Success ? preserved : globals, m.Groups[2].Success ? 1 : m.Groups[1].Success ? 0 : 2, prog);
                    }
                }
            }
            lock (Sync)
            {
                foreach (var v in globals.Concat(preserved)) { var o = Find(v.Scope == 1 ? Preserved : Globals, v.Name); if (o != null && o.Type == v.Type) foreach (var kv in o.Val) v.Val[kv.Key] = kv.Value; }
                preserved.AddRange(Preserved.Where(o => Find(preserved, o.Name) == null));
                for (int i = 0; i < preserved.Count; i++) preserved[i].Id = i + 1;
                Funcs = funcs; Globals = globals; Preserved = preserved;
            }
        }
        internal Dictionary<string, Func> Program { get { if (Funcs == null) Load(); return Funcs; } }

        // "Integer a, b(10)" adds the variables to the list; anything else is not a declaration.
        static bool Declare(string s, List<Var> into, int scope, string prog)
        {
            var m = Regex.Match(s, @"^\s*(\w+)\s+(.+)$");
            int type = m.Success ? Array.FindIndex(Var.Types, t => t.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) + 1 : 0;
            if (type == 0) return false;
            foreach (var d in SplitTop(m.Groups[2].Value, ","))
            {
                var n = Regex.Match(d.Item1, @"^\s*(\w+\$?)\s*(?:\(([\d\s,]*)\))?\s*$");
                if (!n.Success) throw new SpelError(ErrSyntax);
                var v = new Var { Name = n.Groups[1].Value, Type = type, Scope = scope, Prog = prog, Id = into.Count + 1 };
                if (n.Groups[2].Success) { var ub = n.Groups[2].Value.Split(',').Select(x => int.Parse(x.Trim())).ToArray(); v.Dims = ub.Length; ub.CopyTo(v.UB, 0); }
                into.Add(v);
            }
            return true;
        }

        internal static Var Find(List<Var> l, string name) => l.FirstOrDefault(v => v.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        internal Var FindVar(Ctx c, string name) => (c?.F == null ? null : Find(c.F.Locals, name)) ?? Find(Globals, name) ?? Find(Preserved, name);

        // Variable records as the controller reports them: 108 bytes each.
        internal static byte[] VarInfo(IEnumerable<Var> vars, int task, int stack)
        {
            var ms = new MemoryStream(); var w = new BinaryWriter(ms);
            foreach (var v in vars)
            {
                w.Write(Fixed(v.Name, 33)); w.Write((byte)0); w.Write((ushort)v.Type); w.Write((short)v.Scope); w.Write((short)0);
                foreach (var x in new[] { v.Id, v.Dims, v.UB[0], v.UB[1], v.UB[2], task, stack }) w.Write(x);
                w.Write(0); w.Write(Fixed(v.Prog, 33)); w.Write(new byte[3]);
            }
            return ms.ToArray();
        }
        internal static byte[] Fixed(string s, int n) { var b = new byte[n]; Encoding.ASCII.GetBytes(s ?? "", 0, Math.Min((s ?? "").Length, n - 1), b, 0); return b; }

        // ---- I/O ----
        internal static int Bit(uint[] a, int bit) => bit < 0 || bit >= a.Length * 32 ? throw new SpelError(ErrArg) : (int)(a[bit / 32] >> (bit % 32)) & 1;
        internal static void SetBit(uint[] a, int bit, int v) { Bit(a, bit); if (v != 0) a[bit / 32] |= 1u << (bit % 32); else a[bit / 32] &= ~(1u << (bit % 32)); }
        internal static int Bits(uint[] a, int first, int n) { int r = 0; for (int i = 0; i < n; i++) r |= Bit(a, first + i) << i; return r; }
        internal static void SetBits(uint[] a, int first, int n, int v) { for (int i = 0; i < n; i++) SetBit(a, first + i, (v >> i) & 1); }

        // ---- values ----
        internal static string Str(object v) => v is double d ? d.ToString("0.######", CultureInfo.InvariantCulture) : (string)v;
        internal static double Num(object v)
        {
            if (v is double d) return d;
            var s = ((string)v).Trim();
            return s.Equals("True", StringComparison.OrdinalIgnoreCase) ? -1 : s.Equals("False", StringComparison.OrdinalIgnoreCase) ? 0
                : double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : throw new SpelError(ErrSyntax);
        }
        static string StripComment(string s) { bool q = false; for (int i = 0; i < s.Length; i++) { if (s[i] == '"') q = !q; else if (s[i] == '\'' && !q) return s.Substring(0, i); } return s; }

        // Splits at the separators that stand outside quotes and parentheses; each item comes with the separator after it.
        internal static List<Tuple<string, char>> SplitTop(string s, string seps)
        {
            var r = new List<Tuple<string, char>>(); int depth = 0, start = 0; bool q = false;
            for (int i = 0; i <= s.Length; i++)
            {
                char ch = i < s.Length ? s[i] : '\0';
                if (ch == '"') q = !q;
                else if (!q && ch == '(') depth++;
                else if (!q && ch == ')') depth--;
                else if (ch == '\0' || !q && depth == 0 && seps.IndexOf(ch) >= 0) { r.Add(Tuple.Create(s.Substring(start, i - start).Trim(), ch)); start = i + 1; }
            }
            return r;
        }

        // ---- expressions: numbers, "strings", variables and array elements, I/O labels (their port), Sw/Oport/MemSw/Abs/Int, SFree(axis), HomeDef, XYLimDef,
        // Arm/Tool/Ecp, TargetOK(point), + - * / Mod, comparisons, And/Or/Not ----
        sealed class Expr
        {
            readonly List<string> t; int i; readonly VController vc; readonly Ctx c;
            internal Expr(VController vc, Ctx c, string s)
            {
                this.vc = vc; this.c = c;
                t = Regex.Matches(s, @"""[^""]*""|\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+|[A-Za-z_]\w*\$?|<>|<=|>=|\S").Cast<Match>().Select(m => m.Value).ToList();
            }
            string Peek => i < t.Count ? t[i] : "";
            bool Eat(string s) { if (!Peek.Equals(s, StringComparison.OrdinalIgnoreCase)) return false; i++; return true; }
            internal object All() { var v = Or(); if (i < t.Count) throw new SpelError(ErrSyntax); return v; }
            object Or() { var v = And(); while (Eat("Or")) { var r = And(); v = (double)((long)Num(v) | (long)Num(r)); } return v; }
            object And() { var v = Cmp(); while (Eat("And")) { var r = Cmp(); v = (double)((long)Num(v) & (long)Num(r)); } return v; }
            object Cmp()
            {
                var v = Add(); string op = Peek;
                if (!new[] { "=", "<>", "<", ">", "<=", ">=" }.Contains(op)) return v;
                i++; var r = Add();
                int k = v is string || r is string ? string.CompareOrdinal(Str(v), Str(r)) : Num(v).CompareTo(Num(r));
                bool b = op == "=" ? k == 0 : op == "<>" ? k != 0 : op == "<" ? k < 0 : op == ">" ? k > 0 : op == "<=" ? k <= 0 : k >= 0;
                return b ? -1.0 : 0.0;
            }
            object Add()
            {
                var v = Mul();
                while (Peek == "+" || Peek == "-")
                {
                    bool plus = t[i++] == "+"; var r = Mul();
                    v = plus && (v is string || r is string) ? Str(v) + Str(r) : (object)(Num(v) + (plus ? 1 : -1) * Num(r));
                }
                return v;
            }
            object Mul()
            {
                var v = Unary();
                while (Peek == "*" || Peek == "/" || Peek.Equals("Mod", StringComparison.OrdinalIgnoreCase))
                {
                    string op = t[i++]; double a = Num(v), b = Num(Unary());
                    v = op == "*" ? a * b : op == "/" ? a / b : (double)((long)a % (long)b);
                }
                return v;
            }
            object Unary() => Eat("-") ? -Num(Unary()) : Eat("Not") ? (double)~(long)Num(Unary()) : Primary();
            object Primary()
            {
                string s = Peek; i++;
                if (s == "(") { var v = Or(); if (!Eat(")")) throw new SpelError(ErrSyntax); return v; }
                if (Regex.IsMatch(s, "^(TargetOK|C[XYZU])$", RegexOptions.IgnoreCase) && Eat("("))
                {
                    int from = i;
                    for (int depth = 1; depth > 0; i++) depth += i == t.Count ? throw new SpelError(ErrSyntax) : t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0;
                    var pt = vc.Point(string.Concat(t.GetRange(from, i - 1 - from)), c);
                    return s.Length == 2 ? pt["XYZU".IndexOf(char.ToUpperInvariant(s[1]))] : vc.Reachable(pt) ? -1.0 : 0.0;
                }
                if (s.StartsWith("\"")) return s.Trim('"');
                if (s.Length > 0 && (char.IsDigit(s[0]) || s[0] == '.')) return Num(s);
                if (s.Length == 0 || !(char.IsLetter(s[0]) || s[0] == '_')) throw new SpelError(ErrSyntax);
                var args = new List<object>();
                if (Eat("(")) { if (!Eat(")")) { do args.Add(Or()); while (Eat(",")); if (!Eat(")")) throw new SpelError(ErrSyntax); } }
                switch (s.ToLowerInvariant())
                {
                    case "sw": return (double)Bit(vc.In, (int)Num(args.Single()));
                    case "oport": return (double)Bit(vc.OutBits, (int)Num(args.Single()));
                    case "memsw": return (double)Bit(vc.Mem, (int)Num(args.Single()));
                    case "abs": return Math.Abs(Num(args.Single()));
                    case "int": return Math.Floor(Num(args.Single()));
                    case "sfree": int j = (int)Num(args.Single()); return vc.RobotSet.TryGetValue(vc.Robot + "/sfree", out var f) && j >= 1 && j <= 6 ? f[j - 1] : 0.0;
                    case "homedef": return vc.RobotSet.ContainsKey(vc.Robot + "/homeset") ? -1.0 : 0.0;
                    case "xylimdef": return vc.Defined("xylim", out _) ? -1.0 : 0.0;
                    case "arm": case "tool": case "ecp": return (double)vc.Current(s.ToLowerInvariant());
                    case "power": return vc.PowerHigh ? 1.0 : 0.0;
                    case "agl": return vc.Position(6)[(int)Num(args.Single()) - 1];
                }
                if (vc.FindVar(c, s) == null && args.Count == 0 && IOLabel(s) is int port) return (double)port;
                var var = vc.FindVar(c, s) ?? throw new SpelError(ErrNoVar);
                var val = var.Get(var.Key(args.Select(a => (int)Num(a)).ToArray()));
                return var.TypeName == "String" ? (object)val : Num(val);
            }
        }
        internal object Eval(string s, Ctx c) => new Expr(this, c, s).All();

        // The project's env files on the controller: key=value lines. An I/O label (IOLabels.dat "<Group>Labels/<Type>n/Label")
        // stands for its port; a user error (UserErrors.dat "Labeln/Error") has its message.
        static Dictionary<string, string> Env(string file)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); var path = Path.Combine(ProjectDir, file);
            if (File.Exists(path)) foreach (var l in File.ReadAllLines(path)) { int i = l.IndexOf('='); if (i > 0) d[l.Substring(0, i).Trim()] = l.Substring(i + 1); }
            return d;
        }
        static int? IOLabel(string name)
        {
            var d = Env("IOLabels.dat"); var k = d.FirstOrDefault(x => x.Key.EndsWith("/Label", StringComparison.OrdinalIgnoreCase) && x.Value.Trim().Equals(name, StringComparison.OrdinalIgnoreCase)).Key;
            return k != null && d.TryGetValue(k.Substring(0, k.Length - 5) + "Index", out var v) ? int.Parse(v) : (int?)null;
        }
        internal static string UserError(int code)
        {
            var d = Env("UserErrors.dat"); var k = d.FirstOrDefault(x => x.Key.EndsWith("/Error", StringComparison.OrdinalIgnoreCase) && x.Value.Trim() == code.ToString()).Key;
            return k != null && d.TryGetValue(k.Substring(0, k.Length - 5) + "Message", out var m) ? m : null;
        }
        int Int(string s, Ctx c) => (int)Num(Eval(s, c));

        // XY(...) with a local attribute ("/1") gives its coordinates in that local.
        internal double[] Point(string s, Ctx c)
        {
            var local = Regex.Match(s, @"/\s*(\d+)\s*(?=/|$)");
            s = Regex.Replace(Regex.Replace(s, @"\s*@\s*\d+", ""), @"(\s*/\s*\w+(\([^()]*\))?)+\s*$", "").Trim(); Match m;
            if ((m = Regex.Match(s, @"^(.+?)\s*([-+])\s*([XYZUVW])\s*\(([^()]*)\)$", RegexOptions.IgnoreCase)).Success)
            {
                var b = Point(m.Groups[1].Value, c);
                b["XYZUVW".IndexOf(char.ToUpperInvariant(m.Groups[3].Value[0]))] += (m.Groups[2].Value == "-" ? -1 : 1) * Num(Eval(m.Groups[4].Value, c));
                return b;
            }
            if (s == "P*" || s.Equals("Here", StringComparison.OrdinalIgnoreCase)) return (double[])Pos.Clone();
            if ((m = Regex.Match(s, @"^P(\d+)$", RegexOptions.IgnoreCase)).Success) return Points.TryGetValue(int.Parse(m.Groups[1].Value), out var p) ? (double[])p.Clone() : throw new SpelError(ErrNoPoint);
            if ((m = Regex.Match(s, @"^XY\s*\((.*)\)$", RegexOptions.IgnoreCase)).Success)
            {
                var a = SplitTop(m.Groups[1].Value, ",").Select(x => Num(Eval(x.Item1, c))).ToArray();
                if (a.Length < 4 || a.Length > 6) throw new SpelError(ErrSyntax);
                var r = new double[6]; a.CopyTo(r, 0); return local.Success ? ToWorld(r, int.Parse(local.Groups[1].Value)) : r;
            }
            throw new SpelError(ErrSyntax);
        }

        void SetMotor(bool on) { Motor = on; Raise(c => c.OnRobot(1, on ? "True" : "False")); if (!on && PowerHigh) SetPower(false); }
        void SetPower(bool high) { PowerHigh = high; Raise(c => c.OnRobot(2, high ? "True" : "False")); }

        void Print(Ctx c, string text)
        {
            if (c.T != null) { int id = c.T.Id; Raise(x => x.OnDisplay(1, id, text + "\r\n")); return; }
            c.Out.Add(text);
            if (c.PrintEvents) Raise(x => x.OnDisplay(1, 129, text + "\r\n"));
        }

        // Waits the given time, or until the condition holds; a task also stops here while it is halted or paused.
        void Wait(Ctx c, Func<bool> done)
        {
            while (true)
            {
                if (c.Abort || c.T != null && c.T.Abort) throw new SpelError(ErrAbort);
                if (done()) return;
                c.T?.Gate.WaitOne();
                Thread.Sleep(10);
            }
        }

        // Runs one statement; returns 0 or an error number.
        internal int Exec(string s, Ctx c)
        {
            try { Line(StripComment(s), c); return 0; }
            catch (SpelError e) { return e.Code; }
            catch (Exception e) when (e is FormatException || e is InvalidOperationException || e is InvalidCastException || e is OverflowException) { return ErrSyntax; }
        }

        // Statements joined by ";" run one after another; in a Print, ";" belongs to the Print.
        void Line(string s, Ctx c)
        {
            var parts = Regex.IsMatch(s, @"^\s*print\b", RegexOptions.IgnoreCase) ? null : SplitTop(s, ";");
            if (parts == null || parts.Count < 2) { Run(s.Trim(), c); return; }
            Run(parts[0].Item1, c);
            Line(string.Join(";", parts.Skip(1).Select(p => p.Item1)), c);
        }

        void Run(string s, Ctx c)
        {
            if (s.Length == 0) return;
            var m = Regex.Match(s, @"^([A-Za-z_]\w*\$?)\s*(.*)$");
            if (!m.Success) throw new SpelError(ErrSyntax);
            // The program sends TLSET and ARMSET as _TLSETEX and _ARMSETEX.
            string kw = Regex.Replace(m.Groups[1].Value.ToLowerInvariant(), "^_(tlset|armset)ex$", "$1"), rest = m.Groups[2].Value.Trim();
            var args = rest.Length == 0 ? new List<Tuple<string, char>>() : SplitTop(rest, ",");
            if (RobotSetting(kw, args, c) || PortSetting(kw, rest, c)) { Save(); return; }
            switch (kw)
            {
                case "print":
                    var sb = new StringBuilder();
                    if (rest.Length > 0) foreach (var item in SplitTop(rest, ",;")) sb.Append(item.Item1.Length == 0 ? "" : Str(Eval(item.Item1, c))).Append(item.Item2 == ',' ? " " : "");
                    Print(c, sb.ToString());
                    return;
                case "motor":
                    if (Mnp.Count == 0) throw new SpelError(ErrNoRobot);
                    SetMotor(OnOff(rest)); return;
                case "power":
                    if (Mnp.Count == 0) throw new SpelError(ErrNoRobot);
                    SetPower(rest.Equals("High", StringComparison.OrdinalIgnoreCase) || OnOff(rest)); return;
                case "go": case "move": case "jump":
                    if (Mnp.Count == 0) throw new SpelError(ErrNoRobot);
                    var p = Point(Regex.Replace(rest, @"\s+LimZ\s+.*$", "", RegexOptions.IgnoreCase), c);
                    if (!Motor) throw new SpelError(ErrMotorOff);
                    lock (Sync) Pos = p;
                    return;
                case "speed": case "accel":
                    if (args.Count == 0) { Print(c, kw == "speed" ? Speed.ToString() : $"{Accel[0]} {Accel[1]}"); return; }
                    var n = args.Select(a => Int(a.Item1, c)).ToArray();
                    if (kw == "speed") Speed = n[0]; else Accel = new[] { n[0], n.Length > 1 ? n[1] : n[0] };
                    return;
                case "on": case "off": case "memon": case "memoff":
                    lock (Sync) SetBit(kw.StartsWith("mem") ? Mem : OutBits, Int(args[0].Item1, c), kw.EndsWith("on") ? 1 : 0);
                    return;
                case "out":
                    lock (Sync) SetBits(OutBits, Int(args[0].Item1, c) * 8, 8, Int(args[1].Item1, c));
                    return;
                case "setsw":
                    if (!(Settings.TryGetValue("Controller6", out var c6) && ((int[])c6[0]).Length > 6 && ((int[])c6[0])[6] == 1)) throw new SpelError(ErrVirtualIO);
                    lock (Sync) SetBit(In, Int(args[0].Item1, c), Int(args[1].Item1, c));
                    return;
                case "wait":
                    if (Regex.IsMatch(rest, @"[=<>]|^\s*(sw|oport|memsw)\b", RegexOptions.IgnoreCase)) Wait(c, () => Num(Eval(args[0].Item1, c)) != 0);
                    else { var end = DateTime.Now.AddSeconds(Num(Eval(rest, c))); Wait(c, () => DateTime.Now >= end); }
                    return;
                case "call":
                    Call(rest, c); return;
                case "xqt":
                    int e = StartTask(rest.Trim('"', ' ')); if (e != 0) throw new SpelError(e);
                    return;
                case "error":
                    throw new SpelError(Int(rest, c));
                case "reset":
                    lock (Sync) { ErrCode = ErrJoint = 0; }
                    return;
                case "gshow": case "gshowdialog": case "gclose":
                    GUIB(c, kw == "gshow" ? 3 : kw == "gclose" ? 5 : 4, args[0].Item1, kw != "gclose");
                    return;
                case "gset": case "gget":
                    var gp = Regex.Match(args[0].Item1, @"^(\w+)\.(?:(\w+)\.)?(\w+)\s*(?:\((.*)\))?$");
                    if (!gp.Success || args.Count != 2) throw new SpelError(ErrSyntax);
                    string ga = $"{gp.Groups[1]},{gp.Groups[2]},{gp.Groups[3]},{(gp.Groups[4].Success ? Int(gp.Groups[4].Value, c) : 0)}";
                    if (kw == "gset") GUIB(c, 2, ga + "," + Str(Eval(args[1].Item1, c)));
                    else Assign(args[1].Item1, GUIB(c, 1, ga), c);
                    return;
                case "msgbox":
                    string ma = GUIB(c, 7, $"{(args.Count > 2 ? Str(Eval(args[2].Item1, c)) : "")},{(args.Count > 1 ? Int(args[1].Item1, c) : 0)},{Str(Eval(args[0].Item1, c))}");
                    if (args.Count > 3) Assign(args[3].Item1, ma, c);
                    return;
                case "inputbox":
                    if (args.Count != 4) throw new SpelError(ErrSyntax);
                    Assign(args[3].Item1, GUIB(c, 8, $"{Str(Eval(args[1].Item1, c))},{Str(Eval(args[2].Item1, c))},{Str(Eval(args[0].Item1, c))}"), c);
                    return;
                case "robot":
                    if (args.Count == 0) { Print(c, Robot.ToString()); return; }
                    int rb = Int(args[0].Item1, c);
                    lock (Sync) Robot = Mnp.ContainsKey(rb) ? rb : throw new SpelError(ErrNoRobot);
                    return;
                case "home": case "mcal":
                    if (!Mnp.ContainsKey(Robot)) throw new SpelError(ErrNoRobot);
                    var home = kw == "mcal" ? null : RobotSet.TryGetValue(Robot + "/homeset", out var h) ? h : throw new SpelError(ErrNotSet);
                    if (!Motor) throw new SpelError(ErrMotorOff);
                    if (home != null) lock (Sync) Array.Copy(home, Pos, home.Length);
                    return;
                case "pdel":
                    int p1 = Int(args[0].Item1, c), p2 = args.Count > 1 ? Int(args[1].Item1, c) : p1;
                    lock (Sync) for (int i = p1; i <= p2; i++) { Points.Remove(i); Labels.Remove(i); }
                    return;
                case "clearpoints":
                    lock (Sync) { Points.Clear(); Labels.Clear(); }
                    return;
                case "plabel":
                    int pl = Int(args[0].Item1, c);
                    if (!Points.ContainsKey(pl)) throw new SpelError(ErrNoPoint);
                    lock (Sync) Labels[pl] = Str(Eval(args[1].Item1, c));
                    return;
                case "loadpoints": case "savepoints":
                    var file = Path.Combine(ProjectDir, Str(Eval(args[0].Item1, c)));
                    try { if (kw == "loadpoints") LoadPoints(file); else SavePoints(file); }
                    catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is FormatException) { throw new SpelError(ErrFile); }
                    return;
            }
            if (c.F != null && Declare(s, c.F.Locals, 3, c.F.F.Prog)) return;
            if ((m = Regex.Match(s, @"^P(\d+)\s*=\s*(.+)$", RegexOptions.IgnoreCase)).Success) { var pt = Point(m.Groups[2].Value, c); lock (Sync) Points[int.Parse(m.Groups[1].Value)] = pt; return; }
            if ((m = Regex.Match(s, @"^(\w+\$?\s*(?:\(.*?\))?)\s*=\s*(.+)$")).Success) { Assign(m.Groups[1].Value.Trim(), Eval(m.Groups[2].Value, c), c); return; }
            if (rest.Length == 0 && Program.ContainsKey(s)) { Call(s, c); return; }
            throw new SpelError(ErrSyntax);
        }

        // "a" or "a(i, j)" gets the value.
        void Assign(string target, object val, Ctx c)
        {
            var m = Regex.Match(target, @"^(\w+\$?)\s*(?:\((.*?)\))?$");
            var v = m.Success ? FindVar(c, m.Groups[1].Value) ?? throw new SpelError(ErrNoVar) : throw new SpelError(ErrSyntax);
            var idx = m.Groups[2].Success ? SplitTop(m.Groups[2].Value, ",").Select(x => Int(x.Item1, c)).ToArray() : null;
            lock (Sync) v.Set(v.Key(idx), val);
        }

        // A task's GUI builder statement goes to the program as a GUI builder event ("code,task,..."); the task waits for the
        // reply (the program sends none for GClose) and fails with the error it carries, else gets the reply's first value.
        string GUIB(Ctx c, int code, string prm, bool reply = true)
        {
            if (c.T == null) throw new SpelError(ErrNotSupported);
            int t = c.T.Id; object[] r = null;
            lock (Sync) Settings.Remove("GUIB" + t);
            Raise(x => x.OnGUIB($"{code},{t},{prm}"));
            if (!reply) return null;
            Wait(c, () => { lock (Sync) return Settings.TryGetValue("GUIB" + t, out r); });
            int e = Convert.ToInt32(r[r.Length - 1]);
            return e != 0 ? throw new SpelError(e) : Convert.ToString(r[0], CultureInfo.InvariantCulture);
        }

        // ---- robot settings, kept per robot ----
        // Numbered definitions: set "TLSET n,XY(x,y,z,u,v,w)" (LOCAL, ECPSET, PLANE alike; also "LOCAL n,origin,x point,y point,X|Y",
        // the origin turned in U so that its X or Y axis runs to the X or Y point), "BOX n,minX,maxX,minY,maxY,minZ,maxZ[,On|Off]",
        // "ARMSET n,a,b,c,d,e", "ARCH n,depart,approach"; clear "TLCLR n" (LOCALCLR, ECPCLR, PLANECLR, BOXCLR, ARMCLR). The bare
        // command lists one line per defined entry, written as it is set ("TLSET 1,XY(10,0,0,0,0,0)"); "TLSET n" answers entry n.
        static readonly Tuple<string, string, int, int, int[]>[] Defs = {
            Tuple.Create("tlset", "tlclr", 1, 15, new int[0]), Tuple.Create("local", "localclr", 1, 15, new int[0]),
            Tuple.Create("ecpset", "ecpclr", 1, 15, new int[0]), Tuple.Create("plane", "planeclr", 1, 15, new int[0]),
            Tuple.Create("box", "boxclr", 1, 15, new[] { 6, 7 }), Tuple.Create("armset", "armclr", 1, 15, new[] { 5 }),
            Tuple.Create("arch", (string)null, 0, 6, new[] { 2 }) };
        // Single settings and the value counts they take: set "RANGE a,b,..." and the bare command answers "a,b,..."; HOMECLR clears HOMESET.
        static readonly Dictionary<string, int[]> Singles = new Dictionary<string, int[]> {
            { "range", new[] { 12 } }, { "xylim", new[] { 6 } }, { "homeset", new[] { 4, 6 } }, { "hordr", new[] { 4, 6 } }, { "weight", new[] { 2 } }, { "inertia", new[] { 2 } } };
        // TOOL/ARM/ECP n select entry n (0, or a defined one), the bare command answers it; SFREE/SLOCK [axis, ...] free or lock axes (all without one).
        static readonly Dictionary<string, string> Selects = new Dictionary<string, string> { { "tool", "tlset" }, { "arm", "armset" }, { "ecp", "ecpset" } };

        bool RobotSetting(string kw, List<Tuple<string, char>> args, Ctx c)
        {
            var d = Defs.FirstOrDefault(x => x.Item1 == kw || x.Item2 == kw);
            if (d == null && !Singles.ContainsKey(kw) && !Selects.ContainsKey(kw) && kw != "homeclr" && kw != "sfree" && kw != "slock") return false;
            if (!Mnp.ContainsKey(Robot)) throw new SpelError(ErrNoRobot);
            string r = Robot + "/";
            double[] v;
            if (d != null)
            {
                string list = r + d.Item1 + "/";
                if (args.Count == 0 && kw == d.Item1)
                {
                    foreach (var e in RobotSet.Where(x => x.Key.StartsWith(list)).Select(x => Tuple.Create(int.Parse(x.Key.Substring(list.Length)), x.Value)).OrderBy(x => x.Item1).ToList())
                        Print(c, Definition(d, e.Item1, e.Item2));
                    return true;
                }
                int n = Int(args[0].Item1, c);
                if (n < d.Item3 || n > d.Item4) throw new SpelError(ErrArg);
                if (kw == d.Item2) lock (Sync) RobotSet.Remove(args.Count == 1 ? list + n : throw new SpelError(ErrSyntax));
                else if (args.Count == 1) Print(c, RobotSet.TryGetValue(list + n, out v) ? Definition(d, n, v) : throw new SpelError(ErrNotSet));
                else
                {
                    v = d.Item5.Length == 0 ? (args.Count == 2 ? Point(args[1].Item1, c) : kw == "local" && args.Count == 5 ? Local3(args, c) : throw new SpelError(ErrSyntax)) : Values(args.Skip(1), d.Item5, c);
                    lock (Sync) RobotSet[list + n] = v;
                }
                // A definition set or cleared is a robot parameter change (robot event 3) to the connected programs.
                if (kw == d.Item2 || args.Count > 1) Raise(x => x.OnRobot(3, d.Item1.ToUpperInvariant()));
                return true;
            }
            if (Singles.TryGetValue(kw, out var counts))
            {
                if (args.Count == 0) Print(c, RobotSet.TryGetValue(r + kw, out v) ? string.Join(",", v.Select(x => Str(x))) : throw new SpelError(ErrNotSet));
                else { v = Values(args, counts, c); lock (Sync) RobotSet[r + kw] = v; }
            }
            else if (kw == "homeclr") lock (Sync) RobotSet.Remove(r + "homeset");
            else if (Selects.TryGetValue(kw, out var of))
            {
                if (args.Count == 0) { Print(c, Current(kw).ToString()); return true; }
                int n = Int(args[0].Item1, c);
                if (n != 0 && !RobotSet.ContainsKey($"{r}{of}/{n}")) throw new SpelError(ErrNotSet);
                lock (Sync) RobotSet[r + kw] = new double[] { n };
            }
            else
                lock (Sync)
                {
                    v = RobotSet.TryGetValue(r + "sfree", out var f) ? f : RobotSet[r + "sfree"] = new double[6];
                    foreach (int j in args.Count == 0 ? Enumerable.Range(1, 6) : args.Select(a => Int(a.Item1, c)).ToList())
                        v[j >= 1 && j <= 6 ? j - 1 : throw new SpelError(ErrArg)] = kw == "sfree" ? 1 : 0;
                }
            return true;
        }
        double[] Local3(List<Tuple<string, char>> args, Ctx c)
        {
            int axis = Array.FindIndex(new[] { "X", "Y" }, x => x.Equals(args[4].Item1, StringComparison.OrdinalIgnoreCase));
            if (axis < 0) throw new SpelError(ErrSyntax);
            double[] o = Point(args[1].Item1, c), p = Point(args[2 + axis].Item1, c);
            return new[] { o[0], o[1], o[2], Math.Atan2(p[1] - o[1], p[0] - o[0]) * 180 / Math.PI - 90 * axis, 0, 0 };
        }
        static string Definition(Tuple<string, string, int, int, int[]> d, int n, double[] v) =>
            $"{d.Item1.ToUpperInvariant()} {n}," + (d.Item5.Length == 0 ? $"XY({string.Join(",", v.Select(x => Str(x)))})"
            : string.Join(",", v.Select((x, i) => i < d.Item5[0] ? Str(x) : x != 0 ? "On" : "Off")));
        double[] Values(IEnumerable<Tuple<string, char>> args, int[] counts, Ctx c)
        {
            var v = args.Select(a => Regex.IsMatch(a.Item1, "^(On|Off)$", RegexOptions.IgnoreCase) ? (OnOff(a.Item1) ? 1 : 0) : Num(Eval(a.Item1, c))).ToArray();
            return counts.Contains(v.Length) ? v : throw new SpelError(ErrSyntax);
        }
        internal int Current(string kw, int robot = 0) => RobotSet.TryGetValue($"{(robot == 0 ? Robot : robot)}/{kw}", out var v) ? (int)v[0] : 0;
        bool Defined(string kw, out double[] v) => RobotSet.TryGetValue($"{Robot}/{kw}", out v) && v.Any(x => x != 0);
        // A target is reachable inside the XYLIM limits; an axis whose limits are both 0 has none.
        bool Reachable(double[] p) => !Defined("xylim", out var l) || Enumerable.Range(0, 3).All(i => l[2 * i] == 0 && l[2 * i + 1] == 0 || p[i] >= l[2 * i] && p[i] <= l[2 * i + 1]);

        // ---- port settings: "SETCOM #1, 9600, 8, 1, N, CRLF, NONE, NONE, 0" (RS-232C port 1, the one fitted; it starts with
        // these settings), "SETNET #201, "host", 2001, CRLF, NONE, 0" (ports 201-208), "SETREMOTEETHERNET port,term,timeout,"pw"[,monitor]",
        // "SETREMOTECOM port,"pw"[,monitor]". Without settings the command answers the stored ones, comma-separated ("9600,8,1,N,CRLF,NONE,NONE,0"). ----
        static readonly Dictionary<string, int[]> Ports = new Dictionary<string, int[]> {
            { "setcom", new[] { 8 } }, { "setnet", new[] { 5 } }, { "setremoteethernet", new[] { 4, 5 } }, { "setremotecom", new[] { 2, 3 } } };
        bool PortSetting(string kw, string rest, Ctx c)
        {
            if (!Ports.TryGetValue(kw, out var counts)) return false;
            var m = Regex.Match(rest, @"^(?:#\s*(\d+)\s*(?:,|$))?(.*)$");
            int port = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0;
            if (m.Groups[1].Success != (kw == "setcom" || kw == "setnet")) throw new SpelError(ErrSyntax);
            if (kw == "setcom" && port != 1 || kw == "setnet" && (port < 201 || port > 208)) throw new SpelError(ErrNotSupported);
            var vals = m.Groups[2].Value.Trim().Length == 0 ? null : SplitTop(m.Groups[2].Value, ",").Select(x => x.Item1).ToArray();
            lock (Sync)
                if (vals == null) Print(c, Settings.TryGetValue(kw + port, out var s) ? (string)s[0] : throw new SpelError(ErrNotSet));
                else Settings[kw + port] = counts.Contains(vals.Length) ? new object[] { string.Join(",", vals) } : throw new SpelError(ErrSyntax);
            return true;
        }

        // ---- point files: env files ("key=value" lines) with NumberOfPoints and Point{i}/Number, Label, X .. W ----
        internal static string Esc(string s) => (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
        void LoadPoints(string file)
        {
            var kv = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var l in File.ReadAllLines(file)) { int e = l.IndexOf('='); if (e > 0) kv[l.Substring(0, e)] = Regex.Replace(l.Substring(e + 1), @"\\(.)", x => x.Value == "\\n" ? "\n" : x.Value == "\\r" ? "\r" : x.Groups[1].Value); }
            string Get(string k, string def) => kv.TryGetValue(k, out var x) ? x : def;
            lock (Sync)
            {
                Points.Clear(); Labels.Clear();
                for (int i = 1; i <= int.Parse(Get("NumberOfPoints", "0")); i++)
                {
                    string p = $"Point{i}/"; int n = int.Parse(Get(p + "Number", "-1"));
                    if (n < 0) continue;
                    Points[n] = ToWorld("XYZUVW".Select(a => double.Parse(Get(p + a, "0"), CultureInfo.InvariantCulture)).ToArray(), int.Parse(Get(p + "Local", "0")));
                    Labels[n] = Get(p + "Label", "");
                }
            }
        }
        void SavePoints(string file)
        {
            var l = new List<string>();
            lock (Sync)
            {
                l.Add("NumberOfPoints=" + Points.Count);
                int i = 0;
                foreach (var p in Points.OrderBy(x => x.Key))
                {
                    string k = $"Point{++i}/";
                    l.Add($"{k}Number={p.Key}"); l.Add($"{k}Label={Esc(Labels.TryGetValue(p.Key, out var s) ? s : "")}");
                    l.AddRange(p.Value.Select((x, j) => $"{k}{"XYZUVW"[j]}={Str(x)}"));
                }
            }
            File.WriteAllLines(file, l);
        }

        static bool OnOff(string s) => s.Equals("On", StringComparison.OrdinalIgnoreCase) || (s.Equals("Off", StringComparison.OrdinalIgnoreCase) || s.Equals("Low", StringComparison.OrdinalIgnoreCase) ? false : throw new SpelError(ErrSyntax));

        // Runs a function line by line; a task stops before a line with a breakpoint and while halted or paused.
        void Call(string name, Ctx c, string prm = null)
        {
            if (!Program.TryGetValue(Regex.Replace(name, @"\(\s*\)\s*$", "").Trim(), out var f)) throw new SpelError(ErrNoFunc);
            if (c.Frames.Count >= 32) throw new SpelError(ErrArg);
            var fr = new Frame { F = f };
            // Arguments ("\"Button1\"") are the values of the parameters ("Function f(Sender$ As String)").
            var ps = prm == null ? new List<Tuple<string, char>>() : SplitTop(Regex.Match(StripComment(f.Lines[f.Start]), @"\((.*)\)").Groups[1].Value, ",").Where(x => x.Item1.Length > 0).ToList();
            var vs = prm == null ? null : SplitTop(prm, ",");
            for (int i = 0; i < ps.Count && i < vs.Count; i++)
            {
                var pm = Regex.Match(ps[i].Item1, @"^(?:ByRef\s+)?(\w+\$?)\s+As\s+(\w+)$", RegexOptions.IgnoreCase);
                if (!pm.Success || !Declare(pm.Groups[2].Value + " " + pm.Groups[1].Value, fr.Locals, 3, f.Prog)) throw new SpelError(ErrSyntax);
                fr.Locals[i].Set("", Eval(Regex.Replace(vs[i].Item1, @"^ByRef\s+", "", RegexOptions.IgnoreCase), c));
            }
            lock (c.Frames) c.Frames.Add(fr);
            var loops = new Stack<int>();
            for (int i = f.Start + 1; i < f.End; i++)
            {
                fr.Line = i + 1;
                if (c.T != null)
                {
                    bool bp; lock (Sync) bp = BPs.Contains(BPKey(f.Id, fr.Line));
                    if (bp && StateIf(c.T, 4)) TaskEvent(4, c.T.Id, c.T.Where());
                    else if (StepDone(c.T)) TaskEvent(5, c.T.Id, c.T.Where());
                    c.T.Gate.WaitOne();
                }
                if (c.Abort || c.T != null && c.T.Abort) throw new SpelError(ErrAbort);
                // Do ... Loop repeats the lines between them until the task is stopped.
                string ln = StripComment(f.Lines[i]).Trim();
                if (ln.Equals("Do", StringComparison.OrdinalIgnoreCase)) loops.Push(i);
                else if (ln.Equals("Loop", StringComparison.OrdinalIgnoreCase) && loops.Count > 0) i = loops.Peek();
                else Line(ln, c);
            }
            lock (c.Frames) c.Frames.Remove(fr);
        }
        internal static long BPKey(int func, int line) => ((long)func << 32) | (uint)line;

        // ---- tasks: ID 1-32; TaskEvent codes and texts as the program reads them (running, aborted, finished, breakpoint, halt, pause,
        // stepping, walking, error) ----
        // A GUI builder event task (gui, its GUI task ID, not 0) tells its start and end also by GUIBTaskEvent: code 1 started,
        // 3 finished, 2 aborted (by an error or by Abort); detail the GUI task ID; "task,error".
        internal int StartTask(string name, int gui = 0, string prm = null)
        {
            // A function started with its arguments: "name(arg, ...)".
            var call = Regex.Match(name, @"^\s*(\w+)\s*\((.*)\)\s*$");
            if (call.Success) { name = call.Groups[1].Value; prm = call.Groups[2].Value; }
            Func f;
            try { if (!Program.TryGetValue(name, out f)) return ErrNoFunc; } catch (SpelError e) { return e.Code; }
            VTask t; var c = new Ctx();
            lock (Sync)
            {
                int id = Array.FindIndex(Tasks, 1, x => x == null);
                if (id < 0) return ErrTask;
                Tasks[id] = t = c.T = new VTask { Id = id, Name = f.Name, C = c, Start = Now };
            }
            TaskEvent(1, t.Id, $"{t.Name},{t.Start:HH:mm:ss},NORMAL");
            if (gui != 0) Raise(x => x.OnGUIBTask(1, gui, $"{t.Id},0"));
            new Thread(() =>
            {
                int err = 0; string where = ""; Frame at = null;
                try { Call(f.Name, c, prm); } catch (SpelError e) { err = e.Code; where = t.Where(); at = c.F; }
                if (gui != 0) Raise(x => x.OnGUIBTask(err == 0 ? 3 : 2, gui, $"{t.Id},{(err == ErrAbort ? 0 : err)}"));
                lock (Sync) { Tasks[t.Id] = null; if (err != 0 && err != ErrAbort) { ErrCode = err; ErrHist.Add($"{Now:yyyy/MM/dd HH:mm:ss},{err},{at?.F.Name},{at?.Line ?? 0},{t.Id}"); } }
                if (err == ErrAbort) TaskEvent(2, t.Id, t.Name);
                else if (err != 0) { Raise(x => x.OnSystem(3, $"True,{err},{Robot},0")); TaskEvent(9, t.Id, $"{where},{err},0,0"); }
                else TaskEvent(3, t.Id, t.Name);
            }) { IsBackground = true, Name = "Task " + t.Id }.Start();
            return 0;
        }

        // Moves a task to the state and closes its gate, if it is running (or stepping, or walking).
        bool StateIf(VTask t, int state)
        {
            lock (Sync) { if (t.State != 1 && t.State != 7 && t.State != 8 || t.Abort) return false; t.State = state; t.Gate.Reset(); return true; }
        }
        // A stepping or walking task halts before the first line it reaches at a call depth of StepDepth or less.
        bool StepDone(VTask t)
        {
            lock (Sync) { if (t.State != 7 && t.State != 8 || t.Abort || t.C.Frames.Count > t.StepDepth) return false; t.State = 5; t.Gate.Reset(); return true; }
        }
        // Lets a task halted at a breakpoint or by Halt run on, as state 7 (stepping) or 8 (walking), until it halts again before a
        // line: into a call (any depth) or over it (the depth it is at, or the caller's once its function returns).
        internal int Step(int id, int state, bool into)
        {
            var t = Task(id);
            lock (Sync)
            {
                if (t == null || t.State != 4 && t.State != 5) return ErrTask;
                t.State = state;
                lock (t.C.Frames) t.StepDepth = into ? int.MaxValue : t.C.Frames.Count;
                TaskEvent(state, id, t.Name);
                t.Gate.Set();
            }
            return 0;
        }
        internal int Halt(int id, int state = 5)
        {
            var t = Task(id);
            if (t == null || !StateIf(t, state)) return ErrTask;
            TaskEvent(state, id, state == 5 ? t.Where() : t.Name);
            return 0;
        }
        internal int Resume(int id)
        {
            var t = Task(id);
            lock (Sync) { if (t == null || t.State == 1) return ErrTask; t.State = 1; t.Gate.Set(); }
            TaskEvent(1, id, $"{t.Name},{t.Start:HH:mm:ss},NORMAL");
            return 0;
        }
        internal int Abort(int id)
        {
            var t = Task(id);
            if (t == null) return ErrTask;
            t.Abort = true; t.Gate.Set();
            return 0;
        }
        internal VTask Task(int id) { lock (Sync) return id > 0 && id < Tasks.Length ? Tasks[id] : null; }
        internal int[] TaskIds() { lock (Sync) return Tasks.Where(t => t != null).Select(t => t.Id).ToArray(); }

        // ---- jog: axis n of "0".."11" is n / 2, plus for even; continuous jog runs until aborted ----
        internal int Jog(int cmd, string prm, WBPControllerClass client)
        {
            if (Mnp.Count == 0) return ErrNoRobot;
            if (!Motor) return ErrMotorOff;
            if (!int.TryParse(prm, out int code) || code < 0 || code > 11) return ErrArg;
            lock (Sync)
            {
                if (cmd == 1) { jogAxis = code / 2; jogDir = code % 2 == 0 ? 1 : -1; jogT = DateTime.Now; return 0; }
                Settings.TryGetValue("JogRate" + JogGroup, out var rate);
                Move(code / 2, (code % 2 == 0 ? 1 : -1) * (rate == null ? 0 : ((double[])rate[0])[code / 2]));
            }
            Raise(x => x.OnEndAsyncMotCmd($"0,0,{code / 2 + 1}"), client);
            return 0;
        }
        // Continuous jog speed of this robot: 10 units/s per jog speed level above 0.
        internal void Advance()
        {
            lock (Sync)
            {
                if (jogAxis < 0) return;
                var now = DateTime.Now;
                Move(jogAxis, jogDir * 10 * (SpeedLevel + 1) * (now - jogT).TotalSeconds);
                jogT = now;
            }
        }
        // In jog mode 3 (local) X and Y go along the jog local's axes, turned by its U about Z.
        void Move(int axis, double d)
        {
            var mode = Settings.TryGetValue("JogMode", out var m) ? m : new object[] { 0, 0 };
            if (axis > 1 || (int)mode[0] != 3 || !RobotSet.TryGetValue($"{Robot}/local/{mode[1]}", out var l)) { Pos[axis] += d; return; }
            double a = l[3] * Math.PI / 180;
            Pos[0] += d * (axis == 0 ? Math.Cos(a) : -Math.Sin(a));
            Pos[1] += d * (axis == 0 ? Math.Sin(a) : Math.Cos(a));
        }
        // A world position in local n's coordinates (none for local 0 or an undefined one).
        internal double[] InLocal(double[] p, int n)
        {
            double[] l;
            lock (Sync) if (!RobotSet.TryGetValue($"{Robot}/local/{n}", out l)) return p;
            double a = -l[3] * Math.PI / 180, x = p[0] - l[0], y = p[1] - l[1];
            p[0] = x * Math.Cos(a) - y * Math.Sin(a); p[1] = x * Math.Sin(a) + y * Math.Cos(a); p[2] -= l[2]; p[3] -= l[3];
            return p;
        }
        // A position in local n's coordinates in world coordinates (as it is for local 0 or an undefined one).
        internal double[] ToWorld(double[] p, int n)
        {
            double[] l;
            lock (Sync) if (!RobotSet.TryGetValue($"{Robot}/local/{n}", out l)) return p;
            double a = l[3] * Math.PI / 180, x = p[0], y = p[1];
            p[0] = l[0] + x * Math.Cos(a) - y * Math.Sin(a); p[1] = l[1] + x * Math.Sin(a) + y * Math.Cos(a); p[2] += l[2]; p[3] += l[3];
            return p;
        }
        internal bool StopJog() { Advance(); lock (Sync) { bool was = jogAxis >= 0; jogAxis = -1; return was; } }

        // Motion log: while recording, every RecordPeriod ms a line "<time ms> <six joints>" goes to "<file>_<robot>.jpos".
        const int RecordPeriod = 50;
        Timer recorder;
        internal void Record(string file)
        {
            lock (Sync) { recorder?.Dispose(); recorder = null; }
            if (file == null) return;
            string path = file + "_" + Robot + ".jpos";
            File.WriteAllText(path, "");
            int n = 0;
            lock (Sync) recorder = new Timer(_ => { lock (Sync) File.AppendAllText(path, string.Join(" ", new[] { (double)n++ * RecordPeriod }.Concat(Position(6)).Select(v => v.ToString(CultureInfo.InvariantCulture))) + Environment.NewLine); }, null, 0, RecordPeriod);
        }

        internal double[] Position(int n)
        {
            Advance();
            var r = new double[n];
            lock (Sync) Array.Copy(Pos, r, 6);
            return r;
        }
    }
}
