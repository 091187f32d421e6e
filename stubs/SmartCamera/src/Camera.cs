// Stand-in for the network smart camera, a device that cannot be had here. It listens on loopback (command port
// 50001, video port 50002) and answers the vision guide's ASCII protocol: a request is "cmd,arg,...\n", a reply is
// one line (a status, or "status,data"), binary payloads are raw little-endian. It keeps what it is sent (project
// GUID, sequences, objects, calibrations and their data, properties by code, files, taught models, don't-care masks) and each
// sequence's and object's last results, and answers from that. Its picture is a uniform grey frame; runs measure that frame
// (Tools.cs). It identifies itself with the model, serial number, firmware and minimum host version it is given, and,
// when an SSDP port is given, answers SSDP searches on loopback so that the UPnP stand-in finds it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmartCamera
{
    public class Camera : IDisposable
    {
        // Commands of the protocol.
        const int VRun = 1, VGet = 2, VSet = 3, CreateCal = 4, CreateSeq = 5, SetCalData = 28, CreateObj = 6, Abort = 7, DeleteSeq = 8, GetMinGUIVer = 9,
            SetProject = 11, SendVideo = 12, Teach = 13, LoadProject = 14, SaveProject = 15, FilePut = 17, FileGet = 18, ClearProject = 19,
            GetProjectGUID = 20, RunObject = 21, RunSequence = 22, GetHistogram = 23, DeleteObj = 24, DeleteCal = 25, GetUpdateStatus = 26,
            ChangeOrder = 29, GetCameraInfo = 30, ShowModel = 31, ResetStats = 32, GetEdgePixels = 33, ClearImageFiles = 34, SaveImage = 35,
            Snapshot = 36, GetNetParms = 37, SetNetParms = 38, FileExists = 40, ArmStrobe = 41, SetTimeDate = 42, GetDontCarePixels = 44,
            GetDiags = 43, SetDontCarePixels = 45, SendVideo2 = 49, GetChannelParms = 51, GetFileTime = 54, SendVideo3 = 63;
        // Property codes it uses; every other code is kept and given back as it was sent.
        internal const int P_ANGLEOFFSET = 1500, P_CAMORIENTATION = 3400, P_ABORTONFAIL = 100, P_ACCEPT = 200, P_CAPTION = 5000, P_CALIBRATION = 2700, P_CENTERX = 5500, P_CENTERY = 5600, P_EDGETHRESHOLD = 6800,
            P_EDGETYPE = 6900, P_FOUNDCOLOR = 7800, P_GRAPHICS = 8100, P_MAXAREA = 9700, P_MINAREA = 10200, P_MODELOK = 10900,
            P_MODELORGX = 11100, P_MODELORGY = 11200, P_MWIN = 11300, P_MWHEIGHT = 11400, P_MWLEFT = 11500, P_MWTOP = 11600, P_MWWIDTH = 11700,
            P_NUMTOFIND = 12000, P_POLARITY = 15100, P_RADIUS = 15200, P_SWHEIGHT = 20200, P_SWLEFT = 20300, P_SWTOP = 20400, P_SWWIDTH = 20500,
            P_SIZETOFIND = 21700, P_THRESHOLDCOLOR = 23200, P_THRESHOLDHIGH = 23300, P_THRESHOLDLOW = 23400, P_SWIN = 30400, P_SETNAME = 30500,
            P_X1 = 24700, P_X2 = 24800, P_Y1 = 25400, P_Y2 = 25500;
        // Its own error codes: no such sequence/object, command not known, another project, no model.
        public const int ErrName = 20010, ErrCommand = 20011, ErrProject = 20002, ErrModel = 20012;
        // Names of the properties a project file (.vis) holds, for the codes above (a point's X and Y: its window's corner).
        static readonly Dictionary<string, int> VisNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase) {
            { "AbortSeqOnFail", P_ABORTONFAIL }, { "Accept", P_ACCEPT }, { "AngleOffset", P_ANGLEOFFSET }, { "Caption", P_CAPTION }, { "CenterX", P_CENTERX }, { "CenterY", P_CENTERY },
            { "EdgeThreshold", P_EDGETHRESHOLD }, { "EdgeType", P_EDGETYPE }, { "FoundColor", P_FOUNDCOLOR }, { "Graphics", P_GRAPHICS },
            { "MaxArea", P_MAXAREA }, { "MinArea", P_MINAREA }, { "ModelOrgX", P_MODELORGX }, { "ModelOrgY", P_MODELORGY },
            { "ModelWinHeight", P_MWHEIGHT }, { "ModelWinLeft", P_MWLEFT }, { "ModelWinTop", P_MWTOP }, { "ModelWinWidth", P_MWWIDTH },
            { "NumberToFind", P_NUMTOFIND }, { "Polarity", P_POLARITY }, { "Radius", P_RADIUS }, { "SearchWinHeight", P_SWHEIGHT },
            { "SearchWinLeft", P_SWLEFT }, { "SearchWinTop", P_SWTOP }, { "SearchWinWidth", P_SWWIDTH }, { "SizeToFind", P_SIZETOFIND },
            { "ThresholdColor", P_THRESHOLDCOLOR }, { "ThresholdHigh", P_THRESHOLDHIGH }, { "ThresholdLow", P_THRESHOLDLOW },
            { "X", P_SWLEFT }, { "Y", P_SWTOP } };

        internal class Item
        {
            public string Name;
            public int Type;
            public readonly Dictionary<int, string> Props = new Dictionary<int, string>();
            public readonly List<Item> Objects = new List<Item>();
            public byte[] Model;                // taught model pixels (model window size)
            public int ModelW, ModelH;
            public byte[] DontCare;             // one byte per model pixel, 1 = ignored
            public byte[] CalData;              // a calibration's data block as sent
            public int Cycles, Found;           // statistics: runs, and runs in which it was found
            public readonly Dictionary<int, List<double>> Stats = new Dictionary<int, List<double>>();    // first result's values by quantity
            public List<string> Results;        // the last run's result lines (a sequence's: its own line, then its objects')
        }

        public string Address = "127.0.0.1";
        public int CommandPort = 50001, VideoPort = 50002, SsdpPort;
        public string Model = "SC300", SerialNumber = "1001", Firmware = "1.5.0.0", FirmwareSuffix = "", MinGUIVersion = "1.0.0.0";
        public string IPMask = "255.255.255.0", Gateway = "0.0.0.0", MacAddress = "00-00-00-00-00-01";
        public int Width = 640, Height = 480;
        public byte Grey = 128;

        internal byte[] Image;
        internal double[] Pose = new double[6];     // the robot's x, y, z, u, j4, j6 sent with the last run
        string m_projectGUID = "", m_project = "1";
        readonly List<Item> m_sequences = new List<Item>(), m_calibs = new List<Item>();
        readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, DateTime> m_fileTimes = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
        TimeSpan m_clock;
        bool m_newVideo;
        int m_pendingSeq;
        List<string> m_pendingLines;
        Item m_showModel;
        double m_showZoom = 1;
        readonly object m_lock = new object();
        readonly List<TcpListener> m_listeners = new List<TcpListener>();
        readonly List<TcpClient> m_clients = new List<TcpClient>();
        UdpClient m_ssdp;

        /// <summary>Starts listening; the picture becomes the grey frame.</summary>
        public void Start()
        {
            Image = Enumerable.Repeat(Grey, Width * Height).ToArray();
            foreach (int port in new[] { CommandPort, VideoPort })
            {
                var listener = new TcpListener(IPAddress.Parse(Address), port);
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
                m_listeners.Add(listener);
                new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            }
            if (SsdpPort > 0)
            {
                m_ssdp = new UdpClient(new IPEndPoint(IPAddress.Parse(Address), SsdpPort));
                new Thread(AnswerSearches) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            foreach (var l in m_listeners) l.Stop();
            lock (m_clients) foreach (var c in m_clients) c.Close();
            m_ssdp?.Close();
        }

        void Accept(TcpListener listener)
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (m_clients) m_clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Answers an SSDP search with this camera's name "Smart Camera - serial (address)".</summary>
        void AnswerSearches()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = null;
                    string request = Encoding.ASCII.GetString(m_ssdp.Receive(ref from));
                    string st = request.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.StartsWith("ST:", StringComparison.OrdinalIgnoreCase))
                        .Select(l => l.Substring(3).Trim()).FirstOrDefault() ?? "";
                    if (!request.StartsWith("M-SEARCH") || !(st == "ssdp:all" || st.Contains("SmartCameraDevice")))
                        continue;
                    byte[] answer = Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 200 OK\r\nST: {0}\r\nUSN: uuid:camera-{1}::{0}\r\nFRIENDLYNAME: Smart Camera - {1} ({2})\r\n\r\n",
                        st, SerialNumber, Address));
                    m_ssdp.Send(answer, answer.Length, from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        // The connection: lines read byte by byte, so that binary data after a line is read exactly.
        class Link
        {
            readonly NetworkStream m_stream;
            public Link(NetworkStream stream) { m_stream = stream; }
            public string ReadLine()
            {
                var line = new List<byte>();
                int b;
                while ((b = m_stream.ReadByte()) >= 0 && b != '\n') line.Add((byte)b);
                return b < 0 && line.Count == 0 ? null : Encoding.ASCII.GetString(line.ToArray()).TrimEnd('\r');
            }
            public byte[] Read(int count)
            {
                byte[] data = new byte[count];
                for (int n = 0, got; n < count; n += got)
                    if ((got = m_stream.Read(data, n, count - n)) == 0) throw new IOException("closed");
                return data;
            }
            public void Write(string line) => Write(Encoding.ASCII.GetBytes(line + "\n"));
            public void Write(byte[] data) => m_stream.Write(data, 0, data.Length);
        }

        void Serve(TcpClient client)
        {
            var link = new Link(client.GetStream());
            try
            {
                string line;
                while ((line = link.ReadLine()) != null)
                    lock (m_lock) Handle(line.Split(','), link);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally { client.Close(); }
        }

        internal static string F(double d) => d.ToString("0.###", CultureInfo.InvariantCulture);
        internal static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        Item Seq(string name) => m_sequences.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        /// <summary>The calibration the object's sequence uses (its Calibration property), or null.</summary>
        internal Item Cal(Item o)
        {
            Item seq = m_sequences.Find(s => s.Objects.Contains(o));
            string cal = seq != null && seq.Props.TryGetValue(P_CALIBRATION, out string v) ? v : "";
            return (int.TryParse(cal, out int n) ? n > 0 && n <= m_calibs.Count ? m_calibs[n - 1] : null
                : m_calibs.Find(c => string.Equals(c.Name, cal, StringComparison.OrdinalIgnoreCase)));
        }
        static Item Obj(Item seq, string name) => seq?.Objects.Find(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));
        // A VSet/VGet target: a sequence by number or by name, or else a calibration by name, or one of the sequence's
        // objects ("0": the sequence or calibration).
        Item Target(string seqOrCal, string obj)
        {
            Item seq = int.TryParse(seqOrCal, out int n) && n > 0 && n <= m_sequences.Count ? m_sequences[n - 1]
                : Seq(seqOrCal) ?? m_calibs.Find(c => string.Equals(c.Name, seqOrCal, StringComparison.OrdinalIgnoreCase));
            return obj == "0" ? seq : Obj(seq, obj);
        }

        void Handle(string[] a, Link link)
        {
            int cmd = int.Parse(a[0]);
            Item seq, obj;
            switch (cmd)
            {
                case GetMinGUIVer: link.Write("0," + MinGUIVersion); break;
                case GetCameraInfo: link.Write(string.Join(",", 0, Model, SerialNumber, Firmware, FirmwareSuffix, Width, Height)); break;
                case GetChannelParms: link.Write("0,1"); link.Write(string.Join(",", SerialNumber, Model, Width, Height)); break;
                case GetDiags:
                    link.Write(string.Format("0,Model {0} serial {1} firmware {2}: {3} sequences, {4} calibrations, {5} files",
                        Model, SerialNumber, Firmware, m_sequences.Count, m_calibs.Count, m_files.Count));
                    break;
                case GetNetParms: link.Write(string.Join(",", 0, Address, IPMask, Gateway, MacAddress)); break;
                case SetNetParms: IPMask = a[2]; Gateway = a[3]; link.Write("0"); break;
                case SetTimeDate:
                    m_clock = new DateTime(int.Parse(a[1]), int.Parse(a[2]), int.Parse(a[3]), int.Parse(a[4]), int.Parse(a[5]), int.Parse(a[6])) - DateTime.UtcNow;
                    link.Write("0");
                    break;
                case SetProject:
                    if (m_projectGUID != "" && m_projectGUID != a[2]) { link.Write(ErrProject.ToString()); break; }
                    m_project = a[1];
                    m_projectGUID = a[2];
                    link.Write("0");
                    break;
                case GetProjectGUID: link.Write(m_projectGUID); break;
                case ClearProject:
                    m_projectGUID = "";
                    m_sequences.Clear();
                    m_calibs.Clear();
                    foreach (string file in m_files.Keys.Where(k => k.StartsWith(@"\userdisk\Project" + a[1] + @"\", StringComparison.OrdinalIgnoreCase)).ToList())
                        m_files.Remove(file);
                    link.Write("0");
                    break;
                case CreateSeq: CreateSequence(a[1]); link.Write("0"); break;
                case DeleteSeq: link.Write(m_sequences.Remove(Seq(a[1])) ? "0" : ErrName.ToString()); break;
                case CreateCal: m_calibs.Add(new Item { Name = a[1] }); link.Write("0"); break;
                case SetCalData:
                    // The block has a fixed size: errors and scales (6 doubles), the 3x3 link matrix, 11 robot points
                    // (6 doubles, 6 ints), the link angle, two 12x12 coefficient tables, two tilts, 20 spare bytes.
                    link.Write("0");
                    byte[] calData = link.Read(8 * (6 + 9 + 11 * 6 + 1 + 2 * 144 + 2) + 11 * 6 * 4 + 20);
                    obj = m_calibs.Find(c => c.Name == a[2]);
                    if (obj != null) obj.CalData = calData;
                    link.Write(obj == null ? ErrName.ToString() : "0");
                    break;
                case DeleteCal: link.Write(m_calibs.RemoveAll(c => c.Name == a[1]) > 0 ? "0" : ErrName.ToString()); break;
                case CreateObj:
                    seq = Seq(a[1]);
                    seq?.Objects.Add(new Item { Name = a[2], Type = int.Parse(a[3]) });
                    link.Write(seq == null ? ErrName.ToString() : "0");
                    break;
                case DeleteObj: seq = Seq(a[1]); link.Write(seq != null && seq.Objects.Remove(Obj(seq, a[2])) ? "0" : ErrName.ToString()); break;
                case ChangeOrder:
                    // The new step numbers come as an int array indexed by the old step (index 0 unused).
                    seq = Seq(a[1]);
                    link.Write(seq == null ? ErrName.ToString() : "0");
                    if (seq == null) break;
                    byte[] order = link.Read(4 * (seq.Objects.Count + 1));
                    Item[] moved = new Item[seq.Objects.Count];
                    for (int i = 1; i <= moved.Length; i++) moved[BitConverter.ToInt32(order, 4 * i) - 1] = seq.Objects[i - 1];
                    seq.Objects.Clear();
                    seq.Objects.AddRange(moved);
                    link.Write("0");
                    break;
                case VSet:
                    obj = Target(a[1], a[2]);
                    if (obj == null) { link.Write(ErrName.ToString()); break; }
                    Set(obj, int.Parse(a[3]), string.Join(",", a.Skip(4)));
                    link.Write("0");
                    break;
                case VGet:
                    obj = Target(a[1], a[2]);
                    int code = int.Parse(a[4]);
                    string stat = obj == null ? null : Tools.Stat(obj, code) ?? Tools.Result(obj, code, int.Parse(a[3]));
                    if (code == P_MODELOK && obj != null) link.Write("0," + (obj.Model != null ? 1 : 0));
                    else if (stat != null) link.Write("0," + stat);
                    else if (obj != null && obj.Props.TryGetValue(code, out string value)) link.Write("0," + value);
                    else link.Write(ErrName.ToString());
                    break;
                case Teach:
                    obj = Obj(Seq(a[1]), a[2]);
                    if (obj == null) { link.Write(ErrName.ToString()); break; }
                    Tools.TeachModel(this, obj);
                    m_newVideo = true;
                    link.Write("0");
                    break;
                case ShowModel:
                    obj = Obj(Seq(a[1]), a[2]);
                    m_showModel = obj?.Model != null ? obj : null;
                    m_showZoom = D(a[3]);
                    link.Write(m_showModel != null ? "0" : ErrModel.ToString());
                    break;
                case RunObject:
                case RunSequence:
                case VRun:
                    seq = Seq(a[1]);
                    obj = cmd == RunObject ? Obj(seq, a[2]) : null;
                    if (seq == null || (cmd == RunObject && obj == null)) { link.Write(ErrName.ToString()); break; }
                    m_showModel = null;
                    m_newVideo = true;
                    Pose = a.Skip(cmd == RunObject ? 3 : 2).Take(6).Select(D).ToArray();
                    List<string> lines = cmd == RunObject ? Tools.Run(this, obj, out bool found) : Tools.RunSequence(this, seq);
                    if (cmd == VRun) { m_pendingSeq = m_sequences.IndexOf(seq) + 1; m_pendingLines = lines; link.Write("0"); break; }
                    link.Write("0," + lines.Count);
                    lines.ForEach(link.Write);
                    break;
                case Snapshot: case ArmStrobe: m_showModel = null; m_newVideo = true; link.Write("0"); break;
                case ResetStats:
                    seq = Seq(a[1]);
                    foreach (Item o in seq?.Objects.Where(o => a[2] == "0" || string.Equals(o.Name, a[2], StringComparison.OrdinalIgnoreCase)) ?? new Item[0])
                    {
                        o.Cycles = o.Found = 0;
                        o.Stats.Clear();
                    }
                    link.Write(seq == null ? ErrName.ToString() : "0");
                    break;
                case Abort: case SaveProject: case ClearImageFiles: link.Write("0"); break;
                case SaveImage: m_files[a[2]] = (byte[])Image.Clone(); m_fileTimes[a[2]] = DateTime.UtcNow + m_clock; link.Write("0"); break;
                case GetUpdateStatus:
                    link.Write((m_newVideo ? "1," : "0,") + (m_pendingLines != null ? m_pendingSeq : 0));
                    m_newVideo = false;
                    if (m_pendingLines != null)
                    {
                        link.Write("0," + m_pendingLines.Count);
                        m_pendingLines.ForEach(link.Write);
                        m_pendingLines = null;
                    }
                    break;
                case SendVideo: case SendVideo2: case SendVideo3:
                    // The last five fields (six for SendVideo3) are width, height, x and y offset, zoom.
                    int f = cmd == SendVideo3 ? a.Length - 6 : a.Length - 5;
                    if (a[f - 1] == "1") { m_showModel = null; m_newVideo = true; }
                    link.Write(Tools.Frame(this, int.Parse(a[f]), int.Parse(a[f + 1]), int.Parse(a[f + 2]), int.Parse(a[f + 3]), D(a[f + 4]), m_showModel, m_showZoom));
                    break;
                case GetHistogram:
                    obj = Obj(Seq(a[1]), a[2]);
                    if (obj == null) { link.Write(ErrName.ToString()); break; }
                    link.Write("0");
                    link.Write(Tools.Histogram(this, obj));
                    break;
                case GetEdgePixels:
                    obj = Obj(Seq(a[1]), a[2]);
                    if (obj?.Model == null) { link.Write(ErrModel.ToString()); break; }
                    Tools.EdgePixels(obj, out byte[] chains, out byte[] xs, out byte[] ys);
                    link.Write("0," + chains.Length / 4);
                    link.ReadLine();
                    link.Write(chains); link.Write(xs); link.Write(ys);
                    break;
                case GetDontCarePixels:
                    obj = Obj(Seq(a[1]), a[2]);
                    if (obj?.Model == null) { link.Write(ErrModel.ToString()); break; }
                    link.Write(string.Join(",", 0, obj.ModelW, obj.ModelH));
                    link.ReadLine();
                    link.Write(obj.DontCare);
                    break;
                case SetDontCarePixels:
                    obj = Obj(Seq(a[1]), a[2]);
                    if (obj?.Model == null) { link.Write(ErrModel.ToString()); break; }
                    link.Write("0");
                    obj.DontCare = link.Read(obj.ModelW * obj.ModelH);
                    break;
                case FilePut:
                    link.Write("0");
                    m_files[a[1]] = link.Read(int.Parse(a[3]));
                    m_fileTimes[a[1]] = DateTime.UtcNow + m_clock;
                    link.Write("0");
                    break;
                case FileGet:
                    bool exists = m_files.TryGetValue(a[1], out byte[] content);
                    link.Write(exists ? content.Length.ToString() : "0");
                    if (exists) link.Write(content);
                    link.Write(exists ? "0" : ErrName.ToString());
                    break;
                case FileExists: link.Write(m_files.ContainsKey(a[1]) ? "1" : "0"); break;
                case GetFileTime:
                    link.Write(m_fileTimes.TryGetValue(a[1], out DateTime time) ? "0," + time.ToString("yyyy/M/d HH:mm:ss", CultureInfo.InvariantCulture) : ErrName.ToString());
                    break;
                case LoadProject: link.Write(LoadProjectFile(a[1], a[2] == "1" || a[2] == "True") ? "0" : ErrName.ToString()); break;
                default: link.Write(ErrCommand.ToString()); break;
            }
        }

        Item CreateSequence(string name)
        {
            var seq = new Item { Name = name, Type = 12 };
            m_sequences.Add(seq);
            return seq;
        }

        /// <summary>
        /// Keeps a property as sent; names rename the item, windows are split into their four values, and an edge's or line's
        /// corner X1, Y1, X2 or Y2 (inclusive) moves its search window, the other three corners kept.
        /// </summary>
        void Set(Item item, int code, string value)
        {
            if (code == P_SETNAME) { item.Name = value; return; }
            int corner = item.Type == Tools.EdgeType || item.Type == Tools.LineType ? Array.IndexOf(new[] { P_X1, P_Y1, P_X2, P_Y2 }, code) : -1;
            if (corner >= 0)
            {
                System.Drawing.Rectangle w = Tools.Win(item, false);
                int[] c = { w.Left, w.Top, w.Right - 1, w.Bottom - 1 };
                c[corner] = (int)D(value);
                Set(item, P_SWIN, string.Join(",", c[0], c[1], c[2] - c[0] + 1, c[3] - c[1] + 1));
            }
            int[] parts = code == P_SWIN ? new[] { P_SWLEFT, P_SWTOP, P_SWWIDTH, P_SWHEIGHT } : code == P_MWIN ? new[] { P_MWLEFT, P_MWTOP, P_MWWIDTH, P_MWHEIGHT } : null;
            if (parts == null) { item.Props[code] = value; return; }
            string[] v = value.Split(',');
            for (int i = 0; i < 4; i++) item.Props[parts[i]] = v[i];
        }

        /// <summary>
        /// Loads the project file put as \userdisk\ProjectN\*.vis ("key=value" lines; CalibN/Name, SequenceN/Name and Calibration,
        /// SequenceN/StepM/Name and ObjectType, the properties by name, an edge's or line's corners) and, unless told not to, the models put
        /// as {sequence}_{object}.mdl.
        /// </summary>
        bool LoadProjectFile(string project, bool noLoadModels)
        {
            string dir = @"\userdisk\Project" + project + @"\";
            string vis = m_files.Keys.FirstOrDefault(k => k.StartsWith(dir, StringComparison.OrdinalIgnoreCase) && k.EndsWith(".vis", StringComparison.OrdinalIgnoreCase));
            if (vis == null) return false;
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in Encoding.UTF8.GetString(m_files[vis]).Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1).TrimEnd('\r').Replace(@"\n", "\n").Replace(@"\\", @"\");
            }
            m_sequences.Clear();
            m_calibs.Clear();
            int Count(string key) => values.TryGetValue(key, out string v) ? int.Parse(v) : 0;
            for (int c = 1; c <= Count("CalibCount"); c++)
                m_calibs.Add(new Item { Name = values["Calib" + c + "/Name"] });
            for (int s = 1; s <= Count("SequenceCount"); s++)
            {
                string sect = "Sequence" + s + "/";
                Item seq = CreateSequence(values[sect + "Name"]);
                if (values.TryGetValue(sect + "Calibration", out string cal)) seq.Props[P_CALIBRATION] = cal;
                for (int m = 1; m <= Count(sect + "StepCount"); m++)
                {
                    string step = sect + "Step" + m + "/";
                    var obj = new Item { Name = values[step + "Name"], Type = int.Parse(values[step + "ObjectType"]) };
                    foreach (var kv in values.Where(kv => kv.Key.StartsWith(step, StringComparison.OrdinalIgnoreCase)))
                        if (VisNames.TryGetValue(kv.Key.Substring(step.Length), out int code))
                            obj.Props[code] = kv.Value == "True" ? "1" : kv.Value == "False" ? "0" : kv.Value;
                    // An edge's or line's window is kept as its corners X1, Y1 (1 when not saved) and X2, Y2 (inclusive, 100).
                    if (obj.Type == Tools.EdgeType || obj.Type == Tools.LineType)
                        foreach ((string name, int code, string unsaved) in new[] { ("X1", P_X1, "1"), ("Y1", P_Y1, "1"), ("X2", P_X2, "100"), ("Y2", P_Y2, "100") })
                            Set(obj, code, values.TryGetValue(step + name, out string v) ? v : unsaved);
                    if (!noLoadModels && m_files.TryGetValue(dir + seq.Name + "_" + obj.Name + ".mdl", out byte[] model))
                        Tools.ReadModel(obj, model);
                    seq.Objects.Add(obj);
                }
            }
            return true;
        }

        /// <summary>Keeps a taught model as the file \userdisk\ProjectN\{sequence}_{object}.mdl.</summary>
        internal void ModelFile(Item obj, byte[] data)
        {
            string name = @"\userdisk\Project" + m_project + @"\" + m_sequences.Find(s => s.Objects.Contains(obj)).Name + "_" + obj.Name + ".mdl";
            m_files[name] = data;
            m_fileTimes[name] = DateTime.UtcNow + m_clock;
        }
    }
}
