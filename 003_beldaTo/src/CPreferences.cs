/*
 * Stores each area's user preferences in the registry through ecCore helpers, and each nested
 * class reads and writes its own registry section. The constructor creates every section and gives
 * CmdWindow, Editor, RunWindow and Printing a reference back to this object, because those
 * sections look up the Editor default font. Load runs Editor first, since Editor.Load fills
 * DefaultFont, which the later Command Window, Run Window and Printing loads copy when no font is
 * stored. Save writes only the Editor section, so the other sections must call their own Save.
 * Language is created here but is not loaded by Load.
 */
using System.Drawing;
using System.Linq;
using Microsoft.Win32;

namespace beldaTo
{
	public partial class CPreferences
	{
		/// <summary>Main application object</summary>
		public ecCore AppMain;
		/// <summary>Command Window preferences</summary>
		public CCmdWindowPrefs CmdWindow;
		/// <summary>Program Editor preferences</summary>
		public CEditorPrefs Editor;
		/// <summary>GUI Builder preferences</summary>
		public CGUIBuilderPrefs GUIBuilder;
		/// <summary>Run Window preferences</summary>
		public CRunWindowPrefs RunWindow;
		/// <summary>Workspace preferences</summary>
		public CWorkspacePrefs Workspace;
		/// <summary>Language preferences</summary>
		public CLanguagePrefs Language;
		/// <summary>Robot Manager preferences</summary>
		public CRobotMgrPrefs RobotMgr;
		/// <summary>Start Up properties</summary>
		public CStartupPrefs Startup;
		/// <summary>Printing properties</summary>
		public CPrintingPrefs Printing;

		/// <summary>
		/// Only the sections whose Load reads Editor.DefaultFont get the back reference.
		/// GUIBuilder, Workspace, Language, RobotMgr and Startup never read another section.
		/// </summary>
		public CPreferences()
		{
			// The back reference must be set before Load. Without it, CmdWindow.Load would
			// dereference a null Preferences when it falls back to the editor font.
			CmdWindow = new CCmdWindowPrefs();
			CmdWindow.Preferences = this;
			Editor = new CEditorPrefs();
			Editor.Preferences = this;
			GUIBuilder = new CGUIBuilderPrefs();
			RunWindow = new CRunWindowPrefs();
			RunWindow.Preferences = this;
			Workspace = new CWorkspacePrefs();
			Language = new CLanguagePrefs();
			RobotMgr = new CRobotMgrPrefs();
			Startup = new CStartupPrefs();
			Printing = new CPrintingPrefs();
			Printing.Preferences = this;
		}

		/// <summary>
		/// Editor.Load must stay first. RunWindow, CmdWindow and Printing copy Editor.DefaultFont,
		/// which holds only an empty CMyFont until Editor.Load has filled it.
		/// </summary>
		public void Load()
		{
			Editor.Load();
			RunWindow.Load();
			CmdWindow.Load();
			RobotMgr.Load();
			Workspace.Load();
			Startup.Load();
			Printing.Load();
            GUIBuilder.Load();
        }

		/// <summary>
		/// Saves the Editor properties when closing the application
		/// </summary>
		public void Save()
		{
			// The other sections are not written here, so a caller that changes them must call
			// their Save directly.
			Editor.Save();
		}

        /// <summary>
        /// Command Window settings, kept under the "CmdWindow" registry section.
        /// </summary>
        public class CCmdWindowPrefs
        {
            public CPreferences Preferences;

            //Resize Options
            public bool PreserveContents;
            public CMyFont Font;

            public CCmdWindowPrefs()
            {
                Font = new CMyFont();
                PreserveContents = true;
            }
            public void Load()
            {
                string newFontName = string.Empty;

                // Each read passes a default that is returned when the value is absent, so a first
                // run yields PreserveContents = true.
                PreserveContents = ecCore.GetUserRegistryValue("CmdWindow", "PreserveContents", true);

                newFontName = ecCore.GetUserRegistryValue("CmdWindow", "FontName", "");
                // An empty stored name means no font was ever saved. The editor default is copied
                // and written back at once, so the next Load takes the else branch and reads the
                // stored font.
                if (newFontName == "")
                {
                    this.Font.Copy(this.Preferences.Editor.DefaultFont);
                    this.Save();
                }
                else
                {
                    this.Font.Name = newFontName;
                    // Size and boldness are read only when a name exists. A missing size becomes
                    // 10 and a missing bold flag becomes false.
                    this.Font.Size = ecCore.GetUserRegistryValue("CmdWindow", "FontSize", 10f);
                    this.Font.Bold = ecCore.GetUserRegistryValue("CmdWindow", "FontBold", false);
                }
            }
            public void Save()
            {
                ecCore.SetUserRegistryValue("CmdWindow", "PreserveContents", (bool)PreserveContents);

                ecCore.SetUserRegistryValue("CmdWindow", "FontName", this.Font.Name);
                ecCore.SetUserRegistryValue("CmdWindow", "FontSize", this.Font.Size);
                ecCore.SetUserRegistryValue("CmdWindow", "FontBold", this.Font.Bold);
            }
        }

		/// <summary>
		/// Program Editor settings, kept under the "Editor" registry section. Its DefaultFont is
		/// the fallback font for the other font-bearing sections.
		/// </summary>
		public class CEditorPrefs
		{
			public CPreferences Preferences;
			
			/// <summary>Sets whether to invoke automatic indenting in the Editor window</summary>
			public bool AutoIndent;
            /// <summary>Sets whether to invoke automatic insertion of end constructs in the Editor window</summary>
            public bool AutoEndConstruct;
            /// <summary>The default editor font</summary>
            public CMyFont DefaultFont;
            /// <summary>Properties of the font used in the Editor window (name, size, boldness)</summary>
            public CMyFont Font;
            /// <summary>Sets whether to display margin indicators in Editor window</summary>
            public bool MarginIndicators;
            /// <summary>Sets whether to display separator lines between functions in Editor window</summary>
            public bool FunctionSeparators;
            /// <summary>Sets whether to display syntax help in Editor window</summary>
            public bool SyntaxHelp;
            /// <summary>Sets the number of characters in the tab stop in the Editor window</summary>
            public int TabStops;

            /// <summary>
            /// SyntaxHelp and TabStops keep their type defaults (false and 0) until Load reads
            /// them. Load supplies defaults of true and 4 when the registry has no value.
            /// </summary>
            public CEditorPrefs()
			{
				Font = new CMyFont();
				DefaultFont = new CMyFont();
				AutoIndent = true;
				AutoEndConstruct = true;
				MarginIndicators = true;
				FunctionSeparators = true;
			}

			/// <summary>
			/// Loads properties from the registry
			/// </summary>
			public void Load()
			{
				string newFontName = string.Empty;

				AutoIndent = ecCore.GetUserRegistryValue("Editor", "AutoIndent", true);
				AutoEndConstruct = ecCore.GetUserRegistryValue("Editor", "AutoEndConstruct", true);
				MarginIndicators = ecCore.GetUserRegistryValue("Editor", "MarginIndicators", true);
				FunctionSeparators = ecCore.GetUserRegistryValue("Editor", "FunctionSeparators", true);
				SyntaxHelp = ecCore.GetUserRegistryValue("Editor", "SyntaxHelp", true);
				TabStops = ecCore.GetUserRegistryValue("Editor", "TabStops", 4);

				// For English, the default font name and size come from caption entries 1646 and
				// 1647. float.Parse throws if the size caption is not a number in the current
				// culture's format.
				if (ecCore.LangID == ecCore.LangIDs.English)
				{
					DefaultFont.Name = beldaNor.CCaptions.GetCaption(1646);
                    DefaultFont.Size = float.Parse(beldaNor.CCaptions.GetCaption(1647));
					DefaultFont.Bold = false;
				}
				else
				{
					// Bold is not set in this branch, so it keeps its current value, which is
					// false on a new object.
					DefaultFont.Name = "Courier New";
					DefaultFont.Size = 10;
				}
				newFontName = ecCore.GetUserRegistryValue("Editor", "FontName", "");
				// Unlike the other sections, this fallback is not saved immediately. The font
				// reaches the registry when CPreferences.Save calls Editor.Save.
				if (newFontName == "")
				{
					this.Font.Copy(this.DefaultFont);
				}
				else
				{
					this.Font.Name = newFontName;
					this.Font.Size = ecCore.GetUserRegistryValue("Editor", "FontSize", 10f);
					this.Font.Bold = ecCore.GetUserRegistryValue("Editor", "FontBold", false);
				}
			}
			/// <summary>
			/// Saves these properties on exit
			/// </summary>
			public void Save()
			{
				ecCore.SetUserRegistryValue("Editor", "AutoIndent", AutoIndent);
				ecCore.SetUserRegistryValue("Editor", "AutoEndConstruct", AutoEndConstruct);
				ecCore.SetUserRegistryValue("Editor", "MarginIndicators", MarginIndicators);
				ecCore.SetUserRegistryValue("Editor", "FunctionSeparators", FunctionSeparators);
				ecCore.SetUserRegistryValue("Editor", "SyntaxHelp", SyntaxHelp);
				ecCore.SetUserRegistryValue("Editor", "TabStops", TabStops);

				ecCore.SetUserRegistryValue("Editor", "FontName", this.Font.Name);
				ecCore.SetUserRegistryValue("Editor", "FontSize", this.Font.Size);
				ecCore.SetUserRegistryValue("Editor", "FontBold", this.Font.Bold);
			}
		}

		public class CGUIBuilderPrefs
		{
			/// <summary>Sets whether to snap the GUI Builder designer to lines</summary>
			public bool SnapToLines;
			/// <summary>Gets the spacing between vertical grid lines</summary>
			public int GridHeight;
			/// <summary>Gets the spacing between horizontal grid lines</summary>
			public int GridWidth;

			/// <summary>
			/// The grid spacing defaults to 8 in both directions when no value is stored.
			/// </summary>
			public void Load()
			{
				SnapToLines = ecCore.GetUserRegistryValue("GUIBuilder", "SnapToLines", true);
				GridHeight = ecCore.GetUserRegistryValue("GUIBuilder", "GridHeight", 8);
				GridWidth = ecCore.GetUserRegistryValue("GUIBuilder", "GridWidth", 8);
			}
			public void Save()
			{
				ecCore.SetUserRegistryValue("GUIBuilder", "SnapToLines", SnapToLines);
				ecCore.SetUserRegistryValue("GUIBuilder", "GridHeight", GridHeight);
				ecCore.SetUserRegistryValue("GUIBuilder", "GridWidth", GridWidth);
			}
		}
		/// <summary>
		/// Preferences relating to multi-lingual support.
		/// </summary>
		public class CLanguagePrefs
        {
            /// <summary>Language ID in use</summary>
            public int LangID;
			/// <summary>Default Language ID</summary>
			public int DefaultLangID;

			/// <summary>
			/// The default language comes from the machine-wide registry, while the chosen language
			/// is per user.
			/// </summary>
			public void Load()
			{
				DefaultLangID = ecCore.GetMachineRegistryValue("Language", "DefaultLangID", 0);
				LangID = ecCore.GetUserRegistryValue("Language", "LangID", -1);
				// -1 marks a missing user value. The machine default is then used and saved, so
				// later loads read the user value directly.
				if (LangID == -1)
				{
					LangID = DefaultLangID;
					Save();
				}
			}
			public void Save()
			{
				ecCore.SetUserRegistryValue("Language", "LangID", LangID);
			}
		}

		public class CPrintingPrefs
		{
			public CPreferences Preferences;

			public CMyFont Font;

			public CPrintingPrefs()
			{
				Font = new CMyFont();
			}

			/// <summary>
			/// This follows the same fallback as the Command Window: with no stored name, it copies
			/// the editor default font and saves it so the registry holds a complete font entry.
			/// </summary>
			public void Load()
			{
				string newFontName = string.Empty;

				newFontName = ecCore.GetUserRegistryValue("Printing", "FontName", "");
				if (newFontName == "")
				{
					this.Font.Copy(this.Preferences.Editor.DefaultFont);
					this.Save();
				}
				else
				{
					this.Font.Name = newFontName;
					this.Font.Size = ecCore.GetUserRegistryValue("Printing", "FontSize", 10f);
					this.Font.Bold = ecCore.GetUserRegistryValue("Printing", "FontBold", false);
				}
			}
			public void Save()
			{
				ecCore.SetUserRegistryValue("Printing", "FontName", this.Font.Name);
				ecCore.SetUserRegistryValue("Printing", "FontSize", this.Font.Size);
				ecCore.SetUserRegistryValue("Printing", "FontBold", this.Font.Bold);
			}
		}

		public partial class CRobotMgrPrefs
		{
			public int DisplayMode;
			public bool DialogOnly;
			public int JogButtonOrientation;
			public bool ConfirmTeach;
            public bool EnableMotionCommands;
			public bool PromptNewPointInfo;

			/// <summary>
			/// Save and Load handle only DisplayMode, ConfirmTeach, EnableMotionCommands and
			/// JogButtonOrientation. The other fields keep whatever they were set to.
			/// </summary>
			public void Save()
			{
				ecCore.SetUserRegistryValue("RobotManager", "DisplayMode", DisplayMode);
				ecCore.SetUserRegistryValue("RobotManager", "ConfirmTeach", ConfirmTeach);
				ecCore.SetUserRegistryValue("RobotManager", "EnableMotionCommands", EnableMotionCommands);
				ecCore.SetUserRegistryValue("RobotManager", "JogButtonOrientation", JogButtonOrientation);
			}

			public void Load()
			{
				DisplayMode = ecCore.GetUserRegistryValue("RobotManager", "DisplayMode", 0);
				ConfirmTeach = ecCore.GetUserRegistryValue("RobotManager", "ConfirmTeach", true);
				EnableMotionCommands = ecCore.GetUserRegistryValue("RobotManager", "EnableMotionCommands", true);
				JogButtonOrientation = ecCore.GetUserRegistryValue("RobotManager", "JogButtonOrientation", 0);
			}
		}

		public class CRunWindowPrefs
		{
			public CPreferences Preferences;

			/// <summary>To implement allow multiple starts option</summary>
			public bool AllowMultipleStarts;
			/// <summary>Sets whether to prompt before starting a task</summary>
			public bool ConfirmStart;
			/// <summary>Sets whether to clear the window when starting a new task</summary>
			public bool ClearOnStart;
            public bool DisplayVision;

			/// <summary>Sets whether to display all windows of running tasks</summary>
			public bool ShowForms;
			/// <summary>Scaling factor (0-1) used for video from vision sequences</summary>
			public double VideoScale;

			/// <summary>Various properties that can be assigned to text in the run window</summary>
			public CMyFont Font;

			public CRunWindowPrefs()
			{
				Font = new CMyFont();
				AllowMultipleStarts = false;
				ConfirmStart = true;
				ClearOnStart = true;
				ShowForms = true;
                DisplayVision = false;
				VideoScale = 0.75;
			}
			/// <summary>
			/// AllowMultipleStarts and DisplayVision default to false when absent, and VideoScale
			/// defaults to 0.75. The font falls back to the editor default exactly as in the
			/// Command Window section.
			/// </summary>
			public void Load()
			{
				string newFontName = string.Empty;

				AllowMultipleStarts = ecCore.GetUserRegistryValue("RunWindow", "AllowMultipleStarts", false);
				ConfirmStart = ecCore.GetUserRegistryValue("RunWindow", "ConfirmStart", true);
				ClearOnStart = ecCore.GetUserRegistryValue("RunWindow", "ClearOnStart", true);
                DisplayVision = ecCore.GetUserRegistryValue("RunWindow", "DisplayVision", false);
				ShowForms = ecCore.GetUserRegistryValue("RunWindow", "ShowForms", true);
				VideoScale = ecCore.GetUserRegistryValue("RunWindow", "VideoScale", 0.75);

				newFontName = ecCore.GetUserRegistryValue("RunWindow", "FontName", "");
				if (newFontName == "")
				{
					this.Font.Copy(this.Preferences.Editor.DefaultFont);
					this.Save();
				}
				else
				{
					this.Font.Name = newFontName;
					this.Font.Size = ecCore.GetUserRegistryValue("RunWindow", "FontSize", 10f);
					this.Font.Bold = ecCore.GetUserRegistryValue("RunWindow", "FontBold", false);
				}
			}
			public void Save()
			{
				ecCore.SetUserRegistryValue("RunWindow", "AllowMultipleStarts", AllowMultipleStarts);
				ecCore.SetUserRegistryValue("RunWindow", "ConfirmStart", ConfirmStart);
				ecCore.SetUserRegistryValue("RunWindow", "ClearOnStart", ClearOnStart);
                ecCore.SetUserRegistryValue("RunWindow", "DisplayVision", DisplayVision);
				ecCore.SetUserRegistryValue("RunWindow", "ShowForms", ShowForms);
				// VideoScale is held as a double but stored as a float. A value such as 0.75
				// round-trips exactly, but others such as 0.1 keep only single precision.
				ecCore.SetUserRegistryValue("RunWindow", "VideoScale", (float)VideoScale);

				ecCore.SetUserRegistryValue("RunWindow", "FontName", this.Font.Name);
				ecCore.SetUserRegistryValue("RunWindow", "FontSize", this.Font.Size);
				ecCore.SetUserRegistryValue("RunWindow", "FontBold", this.Font.Bold);
			}
		}

		/// <summary>
		/// Startup settings are kept per user. The AutoStart and CommandLine settings are also
		/// mirrored into the machine's Run registry entry when Save is called.
		/// </summary>
		public class CStartupPrefs
		{
			public int StartMode;
			public string Password;

			/// <summary>
			/// These flags record whether a property changed since the last Load or successful
			/// Save. Save uses m_autoStartChanged to decide whether to rewrite the Run entry.
			/// </summary>
			private bool m_autoStart;
			private bool m_autoStartChanged;
			private string m_commandLine;

			private bool m_prevEnableLogin;
			private bool m_loginChanged;
			private bool m_enableWindowsLogin;
			private string m_winLoginName;
			private string m_winLoginPassword;
			private string m_winLoginDomain;

			/// <summary>
			/// This is the standard Windows Run key, opened under LocalMachine. Writing there can
			/// fail without sufficient rights, and Save reports that failure by returning false.
			/// </summary>
			private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
			private const string RunValueName = "EPSONRC50";

			public CStartupPrefs()
			{
				m_prevEnableLogin = false;
				m_autoStartChanged = false;
				m_loginChanged = false;
			}	

			/// <summary>
			/// The setter raises the change flag only when the value actually differs. Assigning
			/// the same value leaves the Run entry untouched on the next Save.
			/// </summary>
			public bool AutoStart
			{
				get
				{
					bool bRet = m_autoStart;
					return bRet;
				}
				set
				{
					if (m_autoStart != value)
					{
						m_autoStartChanged = true;
					}
					m_autoStart = value;
				}
			}

			/// <summary>
			/// A command-line change also raises the auto-start flag, because the command line is
			/// part of the string written to the Run entry.
			/// </summary>
			public string CommandLine
			{
				get
				{
					string sRet = m_commandLine;
					return sRet;
				}
				set
				{
					if (m_commandLine != value)
					{
						m_autoStartChanged = true;
					}
					m_commandLine = value;
				}
			}

			/// <summary>
			/// All four login properties share the m_loginChanged flag. Save clears it, but nothing
			/// in this class reads it.
			/// </summary>
			public bool EnableWindowsLogin
			{
				get
				{
					bool bRet = m_enableWindowsLogin;
					return bRet;
				}
				set
				{
					if (m_enableWindowsLogin != value)
					{
						m_loginChanged = true;
					}
					m_enableWindowsLogin = value;
				}
			}

			public string WinLoginName
			{
				get
				{
					string sRet = m_winLoginName;
					return sRet;
				}
				set
				{
					if (m_winLoginName != value)
					{
						m_loginChanged = true;
					}
					m_winLoginName = value;
				}
			}

			public string WinLoginPassword
			{
				get
				{
                    string sRet = m_winLoginPassword;
					return sRet;
				}
				set
				{
					if (m_winLoginPassword != value)
					{
						m_loginChanged = true;
					}
					m_winLoginPassword = value;
				}
			}

			public string WinLoginDomain
			{
				get
				{
					string sRet = m_winLoginDomain;
					return sRet;
				}
				set
				{
					if (m_winLoginDomain != value)
					{
						m_loginChanged = true;
					}
					m_winLoginDomain = value;
				}
			}

			/// <summary>
			/// Load assigns values through the property setters, which raise change flags. The
			/// flags are reset at the end so freshly loaded values count as unchanged.
			/// </summary>
			public void Load()
			{
				StartMode = ecCore.GetUserRegistryValue("Startup", "StartMode", 0);

				AutoStart = ecCore.GetUserRegistryValue("Startup", "AutoStart", false);
				// The per-user AutoStart flag is kept only if the machine Run value exists and is
				// non-empty. A missing or empty Run entry forces AutoStart to false.
				if (AutoStart)
				{
					string runString = (string)ecCore.GetRegistryValue(Registry.LocalMachine, RunKey, RunValueName, "");
					if (string.IsNullOrEmpty(runString))
					{
						AutoStart = false;
					}
				}
				CommandLine = ecCore.GetUserRegistryValue("Startup", "CommandLine", "");

				Password = ecCore.GetUserRegistryValue("Startup", "Password", "");

				// The stored login flag is kept separately from the property, and Save updates it
				// after a successful write.
				m_prevEnableLogin = ecCore.GetUserRegistryValue("Startup", "EnableWindowsLogin", false);
				EnableWindowsLogin = m_prevEnableLogin;

				WinLoginName = ecCore.GetUserRegistryValue("Startup", "WinLoginName", "");

				WinLoginPassword = ecCore.GetUserRegistryValue("Startup", "WinLoginPassword", "");

				WinLoginDomain = ecCore.GetUserRegistryValue("Startup", "WinLoginDomain", "");

				// Without this reset, the setter calls above would mark every load as a change,
				// and the next Save would rewrite the Run entry.
				m_autoStartChanged = false;
				m_loginChanged = false;
			}

			/// <summary>
			/// Auto start is the machine's Run entry: the program with CommandLine, or empty when
			/// off. Returns false when a value cannot be written.
			/// </summary>
			public bool Save()
			{
				// Any exception from any write returns false before the flags are cleared. The
				// change flags stay set, so a later Save tries the Run entry again.
				try
				{
					ecCore.SetUserRegistryValue("Startup", "StartMode", StartMode);
					ecCore.SetUserRegistryValue("Startup", "AutoStart", AutoStart);
					ecCore.SetUserRegistryValue("Startup", "CommandLine", CommandLine);
					ecCore.SetUserRegistryValue("Startup", "Password", Password);
					ecCore.SetUserRegistryValue("Startup", "EnableWindowsLogin", EnableWindowsLogin);
					ecCore.SetUserRegistryValue("Startup", "WinLoginName", WinLoginName);
					ecCore.SetUserRegistryValue("Startup", "WinLoginPassword", WinLoginPassword);
					ecCore.SetUserRegistryValue("Startup", "WinLoginDomain", WinLoginDomain);
					// With auto start on, the value is the quoted executable path, a space, then
					// CommandLine. For example, a path C:\app\x.exe and a command line /a give
					// "C:\app\x.exe" /a. With auto start off, it writes an empty string, which
					// Load reads as off.
					if (m_autoStartChanged)
						ecCore.SetRegistryValue(Registry.LocalMachine, RunKey, RunValueName,
							AutoStart ? "\"" + System.Windows.Forms.Application.ExecutablePath + "\" " + CommandLine : "");
				}
				catch (System.Exception)
				{
					return false;
				}
				// These run only after every write succeeded, so the recorded login state matches
				// what is now stored.
				m_autoStartChanged = false;
				m_loginChanged = false;
				m_prevEnableLogin = EnableWindowsLogin;
				return true;
			}
		}

		public class CWorkspacePrefs
		{
			public bool AutoFileSave;
			public bool ShowTipOfDay;
			public bool StopCompileAfterOneError;
			public int SessionStartMode;

			public void Load()
			{
				// SessionStartMode defaults to 2 and the three flags default to true when nothing
				// is stored.
				SessionStartMode = ecCore.GetUserRegistryValue("Workspace", "SessionStartMode", 2);
				AutoFileSave = ecCore.GetUserRegistryValue("Workspace", "AutoFileSave", true);
				ShowTipOfDay = ecCore.GetUserRegistryValue("Workspace", "ShowTipOfDay", true);
				StopCompileAfterOneError = ecCore.GetUserRegistryValue("Workspace", "StopCompileAfterOneError", true);
			}
			public void Save()
			{
				ecCore.SetUserRegistryValue("Workspace", "SessionStartMode", SessionStartMode);
				ecCore.SetUserRegistryValue("Workspace", "AutoFileSave", AutoFileSave);
				ecCore.SetUserRegistryValue("Workspace", "ShowTipOfDay", ShowTipOfDay);
				ecCore.SetUserRegistryValue("Workspace", "StopCompileAfterOneError", StopCompileAfterOneError);
			}
		}

		public class SOprProgram
		{
			public string Name;
			public bool Enabled;
			public SOprProgram() { }
		}
	}
}
