namespace beldaTo
{
	// Language IDs as ecCore.LangID holds them: 0-5 follow the caption files and code pages
	// (English, Japanese, German, French, Chinese traditional, Chinese simplified); the other
	// languages get distinct IDs past those.
	internal enum ELanguage { English = 0, Japanese = 1, German = 2, French = 3, Traditional = 4, SimpChinese = 5, Italian = 6 }
	internal enum eLanguages { DEFAULT = -1, ENGLISH = 0, GERMAN = 2, FRENCH = 3, ITALIAN = 6, RUSSIAN = 9 }
	internal enum ELanguageID { Japanese = 1, French = 3, Chinese = 5, Russian = 9, Czech = 10 }
	internal static class ALanguages { public const int LANG_GERMAN = 2, LANG_FRENCH = 3, LANG_ITALIAN = 6, LANG_SPANISH = 7, LANG_DUTCH = 11; }
	internal enum Langs { LANG_GERMAN = 2, LANG_FRENCH = 3, LANG_ITALIAN = 6, LANG_SPANISH = 7 }
	internal enum LangCode { English = 0, French = 3, Italian = 6 }
	internal enum ELang { English = 0, German = 2, French = 3 }

	public partial class ecCore
	{
		// Start modes as StartMode holds them; the saved preference (Startup\StartMode) is 1 for
		// Auto and 0 for Program. Normal and VRC are the trial check's names for 1 and 2.
		public static class EStartMode
		{
			public const int Program = 0, Edit = 0, ecSTARTMODE_PROGRAM = 0;
			public const int Auto = 1, Run = 1, Normal = 1, ecSTARTMODE_AUTO = 1;
			public const int Simulate = 2, ecSTARTMODE_SPELCOM = 2;
			public const int Execute = 3, Monitor = 4, CaoSvr = 5, Local = 6;
		}

		public static class LangIDs { public const int English = 0, German = 2, French = 3, Italian = 6; }
		public enum ELanguages { Japanese = 1, German = 2, French = 3, TraditionalChinese = 4, Spanish = 7, Korean = 8 }
		public static class ELanguageSupport { public const int JAPANESE = 1, EUROPEAN = 2, OTHER_LANGS = 4; }
	}

	public partial class CController
	{
		public enum EConnectMode { Cancel = 0, Local = 1, Download = 2, Remote = 3 }
		public static class EMTLanguages { public const int LANG_JAPANESE = 1; }
		public static class ERobotManagerMode { public const int Operator = (int)CRobot.EArmMgrModeSettings.LoadMode; }
		public static class ECtlrError { public const int oNone = 0; }
		public enum ControllerResultCode { CR_SUCCESS = 0 }
	}

	public partial class CRobot
	{
		// Tab indexes of the robot manager (0 panel, 1 jog, 2 points, 3 arch, 4 locals, 5 tools,
		// 6 arms, 7 ECP, 8 boxes, 9 planes, 10 weight, 11 inertia, 12 XYZ limits, 13 range, 14 home).
		public enum TArmMgrTabs { Settings = 0, Logging = 1, Points = 2, Inclusions = 2, Exclusions = 3, Locals = 4, Tools = 5, Arms = 6, ECPs = 7, Boxes = 8, Planes = 9, ECPsR = 10, ErrorMapping = 11, DevicesNet = 12, Specifications = 13 }
		// frmRobotManager.Mode: 0 the full manager, 1 the operator's manager, 2 and up the point pickers.
		public enum EArmMgrModeSettings { Normal = 0, LoadMode = 1, RobotPoint = 2, ToolPoint = 3 }
		public enum EJogDistSelection { Continuous = 0, Long = 1, Medium = 2, Short = 3 }
	}


	// Values of IProjectDoc.DocType.
	public enum EDocument { eSource = 0, eProgram = 1, eInclude = 2, eUserErrors = 3, eIOLabels = 4 }

	internal enum ETpaRobotType { Undefined = 0, SCARA = 1, XYCart = 2, ZRCart = 3, QZCart = 4, HS4C = 5 }
	internal enum EEncoder { Pulse = 0 }
	internal enum COL { COL_BARUTILIZATION = 1 }
	internal static class RCSLib { public const int MAX_ROBOTS = 16; }
	internal enum GetWindowLongData { GWL_HWNDPARENT = -8 }
	internal static class ecSharedMemLib { public enum MotionError { InvalidCoord = 597, JointMotionWarning = 599 } }
	internal static class ecError { public const int ERR_NOERROR = 0; }
	internal enum ErrorCodes { ERR_NONE = 0 }
	internal enum ERobotErrors { Success = 0 }
	public static class ecUtility { public enum EProgFileTypes { UNKNOWN = 0, PROGRAM = 1, INCLUDE = 2, POINT = 3 } }
	internal static class ecInfobox { public static class Details { public static class EditType { public const int EDIT_FIND = 0, EDIT_REPLACE = 1; } } }
	// Scope IDs of ISpelParser.GetEnumVariableNames.
	internal static class EnumVarNamesConstants { public const int VAR_GLOBAL = 0, VAR_GLOBALPRESERVED = 1, VAR_MODULE = 2, VAR_LOCAL = 3; }

	// Caption numbers. Where a name carries no number the number is unknown: these get distinct
	// numbers from 3921 on, past the last caption the code uses (3920), and the caption file has no text for them.
	internal static class CAPTIONS
	{
		public const int CAPTION_543 = 543, CAPTION_2949 = 2949, CAPTION_2950 = 2950, CAPTION_2958 = 2958, CAPTION_2959 = 2959, CAPTION_2960 = 2960,
			CAPTION_2985 = 2985, CAPTION_2986 = 2986, CAPTION_2987 = 2987, CAPTION_2988 = 2988, CAPTION_2989 = 2989, CAPTION_2990 = 2990,
			CAPTION_2991 = 2991, CAPTION_2992 = 2992, CAPTION_2993 = 2993, CAPTION_2994 = 2994, CAPTION_2995 = 2995, CAPTION_3008 = 3008,
			CAPTION_3009 = 3009, CAPTION_3010 = 3010, CAPTION_3016 = 3016, CAPTION_3019 = 3019, CAPTION_3020 = 3020, CAPTION_3021 = 3021,
			CAPTION_3022 = 3022, CAPTION_3023 = 3023, CAPTION_3024 = 3024, CAPTION_3025 = 3025, CAPTION_3026 = 3026, CAPTION_3027 = 3027, CAPTION_3028 = 3028;
	}
	internal enum CCaptionID
	{
		AlarmsBallSpline = 3921, AlarmsBattery, AlarmsBelt, AlarmsClear, AlarmsComponent, AlarmsConsumption, AlarmsController, AlarmsGear, AlarmsGrease,
		AlarmsLastMaintenace, AlarmsMonthsRemaining, AlarmsMotor, AlarmsPartDescription, AlarmsRobot, AlarmsRobotJoint, AlarmsStatus, ToolsControllerMaintenance
	}
	internal enum eTexts
	{
		SystemHistory_00 = 3938, SystemHistory_DisplayOption_AllData, SystemHistory_DisplayOption_ErrorsOnly, SystemHistory_DisplayOption_FatalErrorsOnly,
		SystemHistory_DisplayOption_WarningsOnly, SystemHistory_Header_Axis, SystemHistory_Header_Code1, SystemHistory_Header_Code2, SystemHistory_Header_Date,
		SystemHistory_Header_Function, SystemHistory_Header_Line, SystemHistory_Header_Message, SystemHistory_Header_Number, SystemHistory_Header_Robot,
		SystemHistory_Header_Task, SystemHistory_Header_Time, SystemHistory_Header_Type, SystemHistory_Item_Error, SystemHistory_Item_Warning, JobAbort
	}
	internal enum ECaptions { capExpProgramFilesNode = 3958, capExpIncludeFilesNode, capExpRobotPointsNode, capExpFunctionsNode, capExpLabelsNode, capExpIoLabels, capExpUserErrors }
	internal enum Captions { mcaOpenProject = 3965, mcaRenameProject, mcaProjectNameSpecify, fgaProjectAlreadyExists }
	internal enum Cap { Cap_SaveAs = 3969, Cap_Rename, Cap_NewName, Cap_CurrentName, Cap_ExistingINCFiles }
	internal static class MsgID
	{
		public const int RobotJointLimitHit = 3974, ExceededPresetRobotLimit = 3975, AskMotorsUnLocked = 3976, AppMustHaveMotorsOn = 3977,
			AppFailuretoExecute = 3978, AppErrorOccurred = 3979;
	}
	internal enum ERC5
	{
		Key_SETUP_CON_fast_speed_67_1_63_test_34 = 3980, Key_SETUP_CON_normal_speed_31_USB_11_32, Key_PARAM__67_11_CAP_none_14, Key_Joystick,
		Key_gamepad__47_less_48_tight_53_1_50_32LJM, Key_eHosei, Key_USB_32game_32Pad_49, Key_Reset_outputs_off, Key_E_stop_outputs_off,
		Key_Motion_with_32S_45_free, Key_Supports_32motion_32stop_32on_32IO_32change, Key_Run_32without_32Motor_32ON_32_40dry_32run_41,
		Key_Virtual_32IO_32states, Key_Stop_32and_32Error_32Scripts, Key_Stop_32on_32SG_32open, Key_PDP_COMMA_32P_COM_32to_32P_32control,
		Key_MAIN_34ERC5_Prefs_46Auto_32LJM_34, Key_MAIN_34ERC5_Prefs_46Disable_32Teaching_32When_32LJM_34, Key_FLAGS,
		Key_Turn_32off_32teach_32servo_32when_32mode_32switch_32is_32disabled, Key_SETUP_CON_enable_32perform_32robot_32maintenance_32data,
		Key_SETUP_CON_in_32case_32of_32forced_32power_32low_32reversed, Key_SETUP_CON_in_32case_32of_32forced_32power_32low_32pause,
		Key_CONFIG_38_106_CAP_none_14, Key_IO_40_57_CAP_Virtual
	}
	internal static class EText { public const int RobotLength = 4005, Length = 4006, Load = 4007, Save = 4008, FileTypeMpd = 4009, EnterCodeForOption = 4010; }
	internal static class EMsgId { public const int Warning_G6 = 4011, OptionEnabled = 4012, OptionEnableCodeWrong = 4013, Calibrate_WarningDestructive = 4014; }
	internal enum ecCaption { CAP_VISION_RESTORE_QUESTION = 4015, CAP_SAVE_CHANGED_DATA }
	internal static class EWin { public const int SetupController = 4017; }
}
