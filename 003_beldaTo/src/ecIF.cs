/*
 * Reads switches from the uppercased command line to pick a start mode (SPELCOM server, auto,
 * program, or the saved preference), optionally shows a splash, and creates the main form. In auto
 * mode it retries the controller connection until it succeeds or the user cancels, then may change
 * mode or quit. The final mode decides the help file and which message loop runs. Each early exit
 * calls EndApplication, then Application.Exit, before returning, and nothing runs if
 * InitApplication fails.
 */
using System;
using System.Windows.Forms;


namespace beldaTo {
	public class ecIF
	{
		/// <summary>
		///   Run application
		/// </summary>
		public static void RunGUI(string commandLine)
		{
			DialogResult ret;
			ecCore AppMain = null;
			frmAutoStart frmAutoS;
			frmChangeStartMode frmCS = null;

			frmAutoS = null;

			// convert to uppercase
			commandLine = commandLine.ToUpper();
			// Uppercasing makes switch matching case-insensitive, and IndexOf finds a switch
			// anywhere in the string.
			ecCore.SimpleMode = (commandLine.IndexOf("/SIMPLE")>=0);
			// /HIDE also suppresses the splash, not just /NOSPLASH.
			bool bShowSplash = ((commandLine.IndexOf("/NOSPLASH")<0) && (commandLine.IndexOf("/HIDE")<0));
			AppMain = new ecCore();
			ecCore.SetCursor(Cursors.WaitCursor);
			if (AppMain.InitApplication(commandLine)) {
				bool autoStart = true;
				int i = commandLine.IndexOf("/SPELCOM");
				if (i>=0) {
					AppMain.StartMode = (int)ecCore.EStartMode.ecSTARTMODE_SPELCOM;
					AppMain.SpelCom = new ecSpelCom();
					AppMain.SpelCom.AppMain = AppMain;
					AppMain.SpelCom.InProcess = false;
					// The port is the two characters right after the eight-character "/SPELCOM";
					// for example, "/SPELCOM05" gives port 5. If fewer than two characters follow,
					// or they are not digits, this throws.
					int portNo = Int32.Parse(commandLine.Substring(i+8, 2));
					AppMain.SpelCom.StartServer(portNo);
				}
				// Once StartMode is SPELCOM, /AUTO and /PROG are not checked.
				if (AppMain.StartMode != (int)ecCore.EStartMode.ecSTARTMODE_SPELCOM) {
					if (commandLine.IndexOf("/AUTO") >= 0) {
						AppMain.StartMode = (int)ecCore.EStartMode.ecSTARTMODE_AUTO;
						// Auto mode chosen by /AUTO skips the frmAutoStart dialog, while auto mode
						// taken from preferences still shows it.
						autoStart = false;
					}
					else if (commandLine.IndexOf("/PROG") >= 0) {
						AppMain.StartMode = (int)ecCore.EStartMode.ecSTARTMODE_PROGRAM;
					}
					else {
						AppMain.StartMode = AppMain.Preferences.Startup.StartMode;
					}
				}

				if (bShowSplash) {
					frmAbout.ShowAsSplash = true;
					frmAbout.OpenWindow();
					ecCore.MyDoEvents();
				}

				// Create main form
				AppMain.MainForm = new frmMain();
                AppMain.MainForm.AppMain = AppMain;
				if (commandLine.IndexOf("/HIDE")>=0) {
					AppMain.MainForm.Visible = false;
				}

				if (AppMain.StartMode == (int)ecCore.EStartMode.ecSTARTMODE_AUTO) {
					// The connection list is refreshed before every attempt, and the loop ends
					// only when Connect returns 0 or the user picks Cancel.
					for (;;) {
						AppMain.MainForm.UpdateConnectionList();
						if (AppMain.Controller.Connect(false, false, false) != 0) {
							ret = ecCore.AskRetryCancel(beldaNor.CCaptions.GetCaption(2912));
							if (ret == DialogResult.Cancel) {
								break;
							}
						}
						else {
							break;
						}
					}
					// If the user answers Yes but the dialog does not return OK, StartMode stays
					// auto and falls through to the operator branch below.
					if (!AppMain.Controller.IsConnected) {
						Application.UseWaitCursor = false;
						frmAbout.CloseWindow();
						ret = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(437));
						if (ret == DialogResult.Yes) {
							frmCS = new frmChangeStartMode();
							frmCS.AppMain = AppMain;
							ret = frmCS.ShowDialog();
							if (ret == DialogResult.OK) {
								AppMain.StartMode = (int)ecCore.EStartMode.ecSTARTMODE_PROGRAM;
							}
						}
						else {
							AppMain.EndApplication();
							Application.Exit();
							return;
						}
					}
					else if (autoStart) {
						Application.UseWaitCursor = false;
						frmAbout.CloseWindow();
						frmAutoS = new frmAutoStart();
						frmAutoS.AppMain = AppMain;
						frmAutoS.ShowDialog();
						if (AppMain.EndingApplication) {
							AppMain.EndApplication();
							Application.Exit();
							return;
						}
						// If the auto-start dialog switched to program mode, the connection made
						// above is dropped.
						if (AppMain.StartMode==(int)ecCore.EStartMode.ecSTARTMODE_PROGRAM) {
							AppMain.Controller.Disconnect();
						}
					}
				}

				if (AppMain.StartMode == (int)ecCore.EStartMode.ecSTARTMODE_PROGRAM) {
					if (!AppMain.FirstSession) {
						ret = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(425));
						if (ret == DialogResult.No) {
							AppMain.EndApplication();
							Application.Exit();
							return;
						}
					}
					if (ecCore.SimpleMode) {
						// A non-empty registry value overrides the default help file, which is
						// built under the help folder next to the startup path.
						ecCore.AppHelpFile = ecCore.GetUserRegistryValue("Misc", "AppHelpFileSimple", "");
						if (ecCore.AppHelpFile == "") {
							ecCore.AppHelpFile = Application.StartupPath + @"\..\help\" + beldaNor.CCaptions.GetCaption(2874);
						}
					}
					else {
						ecCore.AppHelpFile = ecCore.GetUserRegistryValue("Misc", "AppHelpFile", "");
						if (ecCore.AppHelpFile == "") {
							ecCore.AppHelpFile = Application.StartupPath + @"\..\help\" +beldaNor.CCaptions.GetCaption(2484);
						}
					}
					AppMain.Simulator.HelpFile = ecCore.AppHelpFile;

					if (AppMain.Controller.IsConnected) {
						var result = AppMain.Controller.SetOperationMode(CController.EOperationMode.Program);
					}
					ecCore.MyDoEvents();
					Application.Run(AppMain.MainForm);
				}
				else {
					// Any mode other than program uses the operator help file and runs a message
					// loop with no main form, so closing a window does not end the loop.
					ecCore.AppHelpFile = ecCore.GetUserRegistryValue("Misc", "AppHelpFileOperator", "");
					if (ecCore.AppHelpFile == "") {
						ecCore.AppHelpFile = Application.StartupPath + @"\..\help\" +beldaNor.CCaptions.GetCaption(2875);
					}
					AppMain.Simulator.HelpFile = ecCore.AppHelpFile;
					AppMain.MainForm.tmrOpenProject.Enabled = true;
					Application.Run();
				}
			}
		}
	}
}
