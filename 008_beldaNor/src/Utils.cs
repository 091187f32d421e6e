using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;

namespace beldaNor
{
	/// <summary>
	/// Helpers shared by every part: screen scaling, grids, message boxes, version and address
	/// checks, paths, registry, help, and the few window calls the forms make.
	/// </summary>
	public static class Utils
	{
		private const string RegistryRootKey = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0";

		public enum ERCMode
		{
			RCPLUS_50,
			RCPLUS_60,
			RCPLUS_70,
			RCMODE_50 = RCPLUS_50,
			RCMODE_60 = RCPLUS_60
		}

		[Flags]
		public enum EExecutionState : uint
		{
			ES_SYSTEM_REQUIRED = 0x00000001,
			ES_DISPLAY_REQUIRED = 0x00000002,
			ES_AWAYMODE_REQUIRED = 0x00000040,
			ES_CONTINUOUS = 0x80000000
		}

		/// <summary>
		/// Language numbers as CVision.LangID holds them (003's ecCore.LangID).
		/// </summary>
		public static class Languages
		{
			public const int English = 0;
			public const int Japanese = 1;
			public const int German = 2;
			public const int French = 3;
			public const int Chinese = 4;
		}

		/// <summary>
		/// Returned by the address checks for an address, mask or gateway that is not valid.
		/// </summary>
		public const int ERR_IPADDRESS = 10017;

		public static string AppTitle;
		public static ERCMode RCMode = ERCMode.RCPLUS_50;
		public static CultureInfo RCCulture = CultureInfo.InvariantCulture;
		public static int[] CustomColors = new int[16];

		private static EExecutionState m_executionState = EExecutionState.ES_CONTINUOUS;
		private static float m_scaleFactorX;
		private static float m_scaleFactorY;

		/// <summary>
		/// Screen DPI over the 96 DPI the forms were laid out for, read once.
		/// </summary>
		public static float ScaleFactorX
		{
			get
			{
				ReadScaleFactors();
				return m_scaleFactorX;
			}
		}

		public static float ScaleFactorY
		{
			get
			{
				ReadScaleFactors();
				return m_scaleFactorY;
			}
		}

		private static void ReadScaleFactors()
		{
			if (m_scaleFactorX != 0f)
				return;
			try
			{
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
				{
					m_scaleFactorY = g.DpiY / 96f;
					m_scaleFactorX = g.DpiX / 96f;
				}
			}
			catch (Exception)
			{
				m_scaleFactorY = 1f;
				m_scaleFactorX = 1f;
			}
		}

		public static int ScaleX(int x)
		{
			return (int)Math.Round(x * ScaleFactorX);
		}

		public static int ScaleY(int y)
		{
			return (int)Math.Round(y * ScaleFactorY);
		}

		public static Size ScaleSize(int width, int height)
		{
			return new Size(ScaleX(width), ScaleY(height));
		}

		public static Point ScalePoint(int x, int y)
		{
			return new Point(ScaleX(x), ScaleY(y));
		}

		public static Size ReverseScaleSize(int width, int height)
		{
			return new Size((int)Math.Round(width / ScaleFactorX), (int)Math.Round(height / ScaleFactorY));
		}

		/// <summary>
		/// Scales a control laid out at 96 DPI, with its children, to the screen; the forms that call
		/// this do no scaling of their own (AutoScaleMode.None).
		/// </summary>
		public static void MyPerformScaling(Control control)
		{
			if (ScaleFactorX != 1f || ScaleFactorY != 1f)
				control.Scale(new SizeF(ScaleFactorX, ScaleFactorY));
		}

		/// <summary>
		/// The look the program's list grids share: no caption, no group-by box, centred headers.
		/// </summary>
		public static void InitGridAppearance(UltraGrid grid)
		{
			grid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			grid.DisplayLayout.GroupByBox.Hidden = true;
			grid.DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center;
		}

		/// <summary>
		/// Gives the column named key a drop-down list of texts, standing for the values (the texts
		/// themselves when no values are given).
		/// </summary>
		public static void AddGridValueList(UltraGrid grid, string key, string[] texts)
		{
			AddGridValueList(grid, key, texts, texts);
		}

		public static void AddGridValueList(UltraGrid grid, string key, string[] texts, object[] values)
		{
			ValueList list = grid.DisplayLayout.ValueLists.Add(key);

			for (int i = 0; i < texts.Length; i++)
				list.ValueListItems.Add(values[i], texts[i]);
			grid.DisplayLayout.Bands[0].Columns[key].ValueList = list;
		}

		/// <summary>
		/// The height that shows the headers and every row without scrolling. While a form is
		/// loading, its scaling is still to come, so the height is given unscaled.
		/// </summary>
		public static int CalcGridHeight(UltraGrid grid)
		{
			return CalcGridHeight(grid, false);
		}

		public static int CalcGridHeight(UltraGrid grid, bool loading)
		{
			DataGridView view = grid;
			int height = (view.ColumnHeadersVisible ? view.ColumnHeadersHeight : 0) + 2;

			foreach (DataGridViewRow row in view.Rows)
			{
				if (row.Visible)
					height += row.Height;
			}
			return loading ? (int)Math.Round(height / ScaleFactorY) : height;
		}

		public static void CenterOnScreen(Form form)
		{
			Rectangle area = Screen.FromControl(form).WorkingArea;
			form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
		}

		public static void SetCursor(Cursor cursor)
		{
			Cursor.Current = cursor;
		}

		/// <summary>
		/// Waits the given milliseconds; a thread that runs a message loop keeps handling its messages.
		/// </summary>
		public static void Delay(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();

			while (watch.ElapsedMilliseconds < milliseconds)
			{
				if (Application.MessageLoop)
					Application.DoEvents();
				Thread.Sleep(1);
			}
		}

		public static void MsgBox(string msg)
		{
			MessageBox.Show(msg, AppTitle);
		}

		public static DialogResult MsgBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(msg, AppTitle, buttons, icon);
		}

		public static DialogResult AskYesNo(string msg)
		{
			return MsgBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult AskYesNoCancel(string msg)
		{
			return MsgBox(msg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Compares dotted versions part by part as numbers ("1.10" is after "1.9"); a missing or
		/// non-numeric part counts as 0. Returns -1, 0 or 1.
		/// </summary>
		public static int CompareVersions(string version1, string version2)
		{
			string[] parts1 = (version1 ?? "").Split('.');
			string[] parts2 = (version2 ?? "").Split('.');
			int n1, n2;

			for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
			{
				if (i >= parts1.Length || !int.TryParse(parts1[i], out n1))
					n1 = 0;
				if (i >= parts2.Length || !int.TryParse(parts2[i], out n2))
					n2 = 0;
				if (n1 != n2)
					return n1 < n2 ? -1 : 1;
			}
			return 0;
		}

		public static bool IsAlpha(char c)
		{
			return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
		}

		public static bool IsAlphaNumeric(char c)
		{
			return IsAlpha(c) || (c >= '0' && c <= '9');
		}

		/// <summary>
		/// Four dotted numbers 0-255; the octets of the address follow.
		/// </summary>
		private static byte[] ParseIPAddress(string address)
		{
			string[] parts = (address ?? "").Trim().Split('.');
			byte[] octets = new byte[4];
			int value;

			if (parts.Length != 4)
				return null;
			for (int i = 0; i < 4; i++)
			{
				if (parts[i].Length == 0 || parts[i].Length > 3 || !int.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out value) || value > 255)
					return null;
				octets[i] = (byte)value;
			}
			return octets;
		}

		/// <summary>
		/// A host address: 0 if valid, else ERR_IPADDRESS. Zero in the first octet, multicast and
		/// broadcast addresses are not host addresses.
		/// </summary>
		public static int CheckIPAddress(string address)
		{
			byte[] ip = ParseIPAddress(address);

			if (ip == null || ip[0] == 0 || ip[0] >= 224)
				return ERR_IPADDRESS;
			return 0;
		}

		/// <summary>
		/// True for an entry left empty or 0.0.0.0 (no server, no gateway).
		/// </summary>
		private static bool IsEmptyIPAddress(string address)
		{
			return (address ?? "").Trim().Length == 0 || string.Join(",", ParseIPAddress(address) ?? new byte[0]) == "0,0,0,0";
		}

		public static int CheckIPDNS(string address)
		{
			return IsEmptyIPAddress(address) ? 0 : CheckIPAddress(address);
		}

		/// <summary>
		/// The address must be a host address; the mask leading ones then zeros, not all zeros; the
		/// gateway empty, 0.0.0.0, or a host address in the address's subnet.
		/// </summary>
		public static int VerifyIPSettings(string address, string mask, string gateway)
		{
			byte[] ip = ParseIPAddress(address);
			byte[] ipMask = ParseIPAddress(mask);
			byte[] ipGateway = ParseIPAddress(gateway);
			uint hostBits;

			if (CheckIPAddress(address) != 0 || ipMask == null)
				return ERR_IPADDRESS;
			hostBits = ~(uint)(ipMask[0] << 24 | ipMask[1] << 16 | ipMask[2] << 8 | ipMask[3]);
			if (hostBits == uint.MaxValue || (hostBits & (hostBits + 1)) != 0)
				return ERR_IPADDRESS;
			if (IsEmptyIPAddress(gateway))
				return 0;
			if (CheckIPAddress(gateway) != 0)
				return ERR_IPADDRESS;
			for (int i = 0; i < 4; i++)
			{
				if ((ip[i] & ipMask[i]) != (ipGateway[i] & ipMask[i]))
					return ERR_IPADDRESS;
			}
			return 0;
		}

		/// <summary>
		/// Splits "C:\dir\sub\name.ext" into "C:", "\dir\sub\" and "name.ext"; '/' also separates.
		/// </summary>
		public static void SplitPath(string path, ref string drive, ref string dir, ref string file)
		{
			int pos;

			path = path ?? "";
			drive = (path.Length >= 2 && path[1] == ':') ? path.Substring(0, 2) : "";
			path = path.Substring(drive.Length);
			pos = path.LastIndexOfAny(new char[] { '\\', '/' });
			dir = path.Substring(0, pos + 1);
			file = path.Substring(pos + 1);
		}

		public static string ExtractFileName(string path)
		{
			string drive = null, dir = null, file = null;

			SplitPath(path, ref drive, ref dir, ref file);
			return file;
		}

		/// <summary>
		/// False when the root of the path (its drive) is missing or not ready.
		/// </summary>
		public static bool IsDriveReady(string path)
		{
			string root;

			try
			{
				root = Path.GetPathRoot(path);
				return string.IsNullOrEmpty(root) || new DriveInfo(root).IsReady;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool IsThemeActive()
		{
			return Application.RenderWithVisualStyles;
		}

		/// <summary>
		/// Reads the file in the code page of the caption language (as 003's ecCore does).
		/// </summary>
		public static StreamReader GetNewEncStreamReader(string path)
		{
			int encCode;

			switch (CCaptions.LangID)
			{
				case (int)ELangID.ELangID_Japanese:
					encCode = 932;
					break;
				case (int)ELangID.ELangID_Chinese_Taiwan:
					encCode = 950;
					break;
				case (int)ELangID.ELangID_Chinese_Shanghai:
					encCode = 936;
					break;
				default:
					encCode = 1252;
					break;
			}
			return new StreamReader(path, Encoding.GetEncoding(encCode));
		}

		public static string GetMachineRegistryValue(string key, string valueName, string defValue)
		{
			string value = null;

			using (RegistryKey keyNode = Registry.LocalMachine.OpenSubKey(RegistryRootKey + @"\" + key))
			{
				if (keyNode != null)
					value = keyNode.GetValue(valueName) as string;
			}
			return value ?? defValue;
		}

		public static bool GetMachineRegistryValue(string key, string valueName, bool defValue)
		{
			return string.Compare(GetMachineRegistryValue(key, valueName, defValue ? "True" : "False"), "True", true) == 0;
		}

		public static int GetMachineRegistryValue(string key, string valueName, int defValue)
		{
			return int.Parse(GetMachineRegistryValue(key, valueName, defValue.ToString()));
		}

		/// <summary>
		/// The help calls open the help file through the platform's viewer; where there is none,
		/// nothing is shown.
		/// </summary>
		public static void HtmlHelpDisplayContext(string helpFile, int contextID)
		{
			ShowHelp(helpFile, HelpNavigator.TopicId, contextID.ToString());
		}

		public static void HtmlHelpDisplayContents(string helpFile)
		{
			ShowHelp(helpFile, HelpNavigator.TableOfContents, null);
		}

		public static void HtmlHelpDisplayIndex(string helpFile)
		{
			ShowHelp(helpFile, HelpNavigator.Index, null);
		}

		private static void ShowHelp(string helpFile, HelpNavigator navigator, object param)
		{
			try
			{
				Help.ShowHelp(null, helpFile, navigator, param);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Keeps the system awake while a program runs; no platform call for it is made here, and the
		/// flags given last are returned next time.
		/// </summary>
		public static EExecutionState SetThreadExecutionState(EExecutionState state)
		{
			EExecutionState previous = m_executionState;

			m_executionState = state;
			return previous;
		}

		public static int GetCurrentThreadId()
		{
			return Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>
		/// The window calls work on the program's own forms, found by handle or by title.
		/// SetWindowLong handles only GWL_HWNDPARENT (-8): the form gets the given owner.
		/// </summary>
		public static int SetWindowLong(int hWnd, int index, int newLong)
		{
			Form form = Control.FromHandle((IntPtr)hWnd) as Form;

			if (index == -8 && form != null)
				form.Owner = Control.FromHandle((IntPtr)newLong) as Form;
			return 0;
		}

		public static int FindWindow(string className, string windowName)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Text == windowName)
					return (int)form.Handle;
			}
			return 0;
		}

		/// <summary>
		/// Only WM_CLOSE (0x10) is handled: the form is closed on its own thread.
		/// </summary>
		public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
		{
			Form form = Control.FromHandle((IntPtr)hWnd) as Form;

			if (msg == 0x10 && form != null)
				form.BeginInvoke(new MethodInvoker(form.Close));
			return 0;
		}

		public static bool SetForegroundWindow(int hWnd)
		{
			Form form = Control.FromHandle((IntPtr)hWnd) as Form;

			if (form != null)
				form.Activate();
			return form != null;
		}

		public static bool ShowWindow(int hWnd, int cmdShow)
		{
			Control control = Control.FromHandle((IntPtr)hWnd);

			if (control != null)
				control.Visible = cmdShow != 0;
			return control != null;
		}
	}
}
