/*
 * Declares the integer-backed enums that name SPEL dialogs, windows, robot arm configuration,
 * robot and position types, operation modes, task states and types, events, vision properties, IO
 * label kinds and axes. Most of these enums start explicitly at 1, so their default value of 0 is
 * not a named member. SpelTaskState, SpelBaseAlignment, SpelTaskType and SpelRobotPosType do have
 * a member at 0. Where members carry no initializer, each takes the previous member's value plus
 * one, so inserting or reordering members renumbers every later one.
 */
namespace SpelNetLib
{
	#region Enums

	/// <summary>
	/// SPEL dialogs that can be displayed
	/// </summary>
	public enum SpelDialogs
	{
		/// <summary>
		/// Starting at 1 means default(SpelDialogs), which is 0, matches no member; ControllerTools
		/// follows as 2.
		/// </summary>
		RobotManager = 1,
		ControllerTools
	}

	/// <summary>
	/// SPEL windows that can be displayed
	/// </summary>
	public enum SpelWindows
	{
		/// <summary>
		/// IOMonitor is 1, TaskManager 2 and Simulator 3, each counted on from the one before.
		/// </summary>
		IOMonitor = 1,
		TaskManager,
		Simulator
	}


	/// <summary>
	/// Robot handedness
	/// </summary>
	public enum SpelHand
	{
		/// <summary>
		/// Righty is 1 and Lefty 2; an uninitialized SpelHand field holds 0, which is neither.
		/// </summary>
		Righty = 1,
		Lefty
	}

	/// <summary>
	/// Robot elbow position
	/// </summary>
	public enum SpelElbow
	{
		/// <summary>
		/// Above is 1 and Below 2, with 0 left unnamed as in the other arm-configuration enums.
		/// </summary>
		Above = 1,
		Below
	}

	/// <summary>
	/// Robot wrist alignment
	/// </summary>
	public enum SpelWrist
	{
		NoFlip = 1,
		Flip
	}

	/// <summary>
	/// Specifies a robot type
	/// </summary>
	public enum SpelRobotType
	{
		/// <summary>
		/// Values run Joint 1, Cartesian 2, Scara 3, Cylindrical 4, SixAxis 5, RS 6; a member
		/// inserted in the middle would shift every later value by one.
		/// </summary>
		Joint = 1,
		Cartesian,
		Scara,
		Cylindrical,
		SixAxis,
		RS
	}

	/// <summary>
	/// Robot operation mode
	/// </summary>
	public enum SpelOperationMode
	{
		/// <summary>
		/// Auto is 1 and Program 2.
		/// </summary>
		Auto = 1,
		Program
	}

	/// <summary>
	/// Task State
	/// </summary>
	public enum SpelTaskState
	{
		/// <summary>
		/// Quit is set to 0, so unlike the 1-based enums here, default(SpelTaskState) is a named
		/// state, Quit.
		/// </summary>
		Quit = 0,
		Run,
		Aborted,
		Finished,
		Breakpoint,
		Halt,
		/// <summary>
		/// Run through Halt count 1 to 5, then Step jumps to 7, leaving 6 for Pause; Walk and Error
		/// follow as 8 and 9.
		/// </summary>
		Step = 7,
		Walk,
		Error,
		/// <summary>
		/// Pause is declared after Error but its explicit 6 fills the gap above Halt, so the states
		/// cover 0 to 10 with each value used once.
		/// </summary>
		Pause = 6,
		Waiting = 10
	}

	/// <summary>
	/// Alignment of robot base
	/// </summary>
	public enum SpelBaseAlignment
	{
		/// <summary>
		/// No initializers, so XAxis is 0 and YAxis 1, and a default-initialized value reads as
		/// XAxis.
		/// </summary>
		XAxis,
		YAxis
	}

	/// <summary>
	/// Task Types
	/// </summary>
	public enum SpelTaskType
	{
		/// <summary>
		/// Normal is 0, NoPause 1 and NoEmgAbort 2; the default is Normal.
		/// </summary>
		Normal,
		NoPause,
		NoEmgAbort
	}

	/// <summary>
	/// Events in enum
	/// </summary>
	public enum SpelEvents
	{
		/// <summary>
		/// Counting up from Pause = 1 gives Disconnected the value 18. This Pause is 1, while
		/// SpelTaskState.Pause is 6; the two enums are separate types and their values do not line
		/// up.
		/// </summary>
		Pause		= 1,
		SafeguardOpen,
		SafeguardClose,
		AllTasksStopped,
		Error,
		Print,
		EstopOn,
		EstopOff,
		Continue,
		MotorOn,
		MotorOff,
		PowerHigh,
		PowerLow,
		TeachMode,
		AutoMode,
		TaskStatus,
		ProjectBuildStatus,
		Disconnected
	};

	/// <summary>
	/// Position types
	/// </summary>
	public enum SpelRobotPosType
	{
		/// <summary>
		/// World is 0, Joint 1 and Pulse 2. This Joint is 0 and SpelRobotType.Joint is 1.
		/// </summary>
		World,
		Joint,
		Pulse
	};

	/// <summary>
	/// Vision Properties enum
	/// </summary>
	public enum SpelVisionProps
	{
		/// <summary>
		/// Every member has an explicit value, mostly in steps of 100 with some 25 or 50 steps
		/// between. A member added without an initializer would take the previous declared value
		/// plus one, for example 25301 if placed after Y.
		/// </summary>
		AbortSeqOnFail			= 100,
		Accept					= 200,
		AcceptChar				= 300,
		AcceptString			= 400,
		AcquireState			= 500,
		AllFound				= 600,
		Angle					= 700,
		AngleAccuracy			= 800,
		AngleEnabled			= 900,
		AngleMax				= 1000,
		AngleMaxIncrement		= 1100,
		AngleMean				= 1200,
		AngleMin				= 1300,
		AngleObject				= 1400,
		AngleOffset				= 1500,
		AngleRange				= 1600,
		AngleStart				= 1700,
		AngleStdDev				= 1800,
		Area					= 1900,
		AreaMax					= 2000,
		AreaMean				= 2100,
		AreaMin					= 2200,
		AreaStdDev				= 2300,
		AsyncMode				= 2350,
		BackColor				= 2400,
		CalComplete				= 2500,
		Calibration				= 2700,
		CalString				= 2800,
		Camera					= 2900,
		CameraBrightness		= 3000,
		CameraContrast			= 3100,
		CameraGain				= 3200,
		CameraHue				= 3250,
		CameraOffset			= 3300,
		CameraOrientation		= 3400,
		CameraSaturation		= 3450,
		CameraX					= 3500,
		CameraX1				= 3600,
		CameraX2				= 3700,
		CameraXMax				= 3800,
		CameraXMean				= 3900,
		CameraXMin				= 4000,
		CameraXStdDev			= 4100,
		CameraY					= 4300,
		CameraY1				= 4400,
		CameraY2				= 4500,
		CameraYMax				= 4600,
		CameraYMean				= 4700,
		CameraYMin				= 4800,
		CameraYStdDev			= 4900,
		Caption					= 5000,
		CenterOffsetX			= 5100,
		CenterOffsetY			= 5200,
		CenterPntObjResult		= 5400,
		CenterPntRotOffset		= 5450,
		/// <summary>
		/// CenterPoint is 5300 but is declared after 5400 and 5450; its explicit value, not its
		/// position, decides the number.
		/// </summary>
		CenterPoint				= 5300,
		CenterX					= 5500,
		CenterY					= 5600,
		CodeType				= 5700,
		ColorIndex				= 5725,
		ColorName				= 5750,
		ColorValue				= 5775,
		Compactness				= 5800,
		Confusion				= 5900,
		Constraints				= 6000,
		Contrast				= 6100,
		ContrastTarget			= 6200,
		ContrastVariation		= 6300,
		CurrentChar				= 6500,
		CurrentModel			= 6550,
		CurrentResult			= 6600,
		DetailLevel				= 6700,
		EdgeThreshold			= 6800,
		EdgeType				= 6900,
		EndPntObjResult			= 7000,
		/// <summary>
		/// ErrorCorrection 7300, EndPointType 7200 and EndPoint 7100 are declared in descending
		/// order. The explicit values keep them correct.
		/// </summary>
		ErrorCorrection			= 7300,
		EndPointType			= 7200,
		EndPoint				= 7100,
		ExposureDelay			= 7450,
		ExposureTime			= 7500,
		FoundColor				= 7800,
		FoundOnEdge				= 7900,
		Found					= 7700,
		Frame					= 8000,
		Graphics				= 8100,
		Holes					= 8200,
		ImageBuffer				= 8250,
		ImageColor				= 8270,
		ImageFile				= 8300,
		ImageSource				= 8400,
		InvalidChar				= 8600,
		Iterations				= 8700,
		Lamp					= 8800,
		LampDelay				= 8900,
		Length					= 9000,
		LengthMax				= 9100,
		LengthMean				= 9200,
		LengthMin				= 9300,
		LengthStdDev			= 9400,
		LineObject1				= 9500,
		LineObject2				= 9600,
		MaxArea					= 9700,
		MaxLength				= 9800,
		MaxPixelLength			= 9900,
		MaxX					= 10000,
		MaxY					= 10100,
		MinArea					= 10200,
		MinLength				= 10300,
		MinPixelLength			= 10500,
		MinX					= 10600,
		MinY					= 10700,
		ModelColor				= 10725,
		ModelColorTol			= 10750,
		ModelName				= 10775,
		ModelObject				= 10800,
		ModelOK					= 10900,
		ModelOrgAutoCenter		= 11000,
		ModelOrgX				= 11100,
		ModelOrgY				= 11200,
		ModelWinHeight			= 11400,
		ModelWinLeft			= 11500,
		ModelWinTop				= 11600,
		ModelWinWidth			= 11700,
		MotionDelay				= 11750,
		Name					= 11800,
		NumberFound				= 11900,
		NumberOfModels			= 11925,
		NumberOfResults			= 11950,
		NumberToFind			= 12000,
		Operation				= 12100,
		OriginAngleEnabled		= 12200,
		OriginPntObjResult		= 12300,
		OriginPoint				= 12400,
		Perimeter				= 12500,
		PixelLength				= 12600,
		PixelLengthMax			= 12700,
		PixelLengthMean			= 12800,
		PixelLengthMin			= 12900,
		PixelLengthStdDev		= 13000,
		PixelX					= 13400,
		PixelX1					= 13500,
		PixelX2					= 13600,
		PixelXMax				= 13700,
		PixelXMean				= 13800,
		PixelXMIN				= 13900,
		PixelXStdDev			= 14000,
		PixelY					= 14200,
		PixelY1					= 14300,
		PixelY2					= 14400,
		PixelYMax				= 14500,
		PixelYMean				= 14600,
		PixelYMin				= 14700,
		PixelYStdDev			= 14800,
		PointsTaught			= 14900,
		PointType				= 15000,
		Polarity				= 15100,
		Radius					= 15200,
		ReferenceType			= 15300,
		RejectOnEdge			= 15400,
		RobotAccel				= 15500,
		RobotArm				= 15600,
		RobotLimZ				= 15650,
		RobotLocal				= 15700,
		RobotNumber				= 15800,
		RobotPos				= 15850,
		RobotSpeed				= 15900,
		RobotTool				= 16000,
		RobotU					= 16100,
		RobotUMax				= 16200,
		RobotUMean				= 16300,
		RobotUMin				= 16400,
		RobotUStdDev			= 16500,
		RobotX					= 16600,
		RobotX1					= 16700,
		RobotX2					= 16800,
		RobotXMax				= 16900,
		RobotXMean				= 17000,
		RobotXMin				= 17100,
		RobotXStdDev			= 17200,
		RobotY					= 17400,
		RobotY1					= 17500,
		RobotY2					= 17600,
		RobotYMax				= 17700,
		RobotYMean				= 17800,
		RobotYMin				= 17900,
		RobotYStdDev			= 18000,
		Robustness				= 18100,
		RotationAngle			= 18200,
		Roughness				= 18300,
		RuntimeAcquire			= 18400,
		RuntimeFreeze			= 18500,
		Scale					= 18800,
		ScaleEnable				= 18900,
		ScaleFactorMax			= 19000,
		ScaleFactorMin			= 19100,
		ScaleTarget				= 19200,
		Score					= 19300,
		ScoreMax				= 19400,
		ScoreMean				= 19500,
		ScoreMin				= 19600,
		ScoreStdDev				= 19700,
		ScoreWeightContrast		= 19800,
		ScoreWeightStrength		= 19900,
		SearchWidth				= 20000,
		SearchWinHeight			= 20200,
		SearchWinLeft			= 20300,
		SearchWinTop			= 20400,
		SearchWinWidth			= 20500,
		SeparationAngle			= 20600,
		SeparationMinX			= 20700,
		SeparationMinY			= 20800,
		SeparationScale			= 20900,
		SharedEdges				= 21000,
		ShowExtensions			= 21300,
		ShowProcessing			= 21600,
		SizeToFind				= 21700,
		Smoothness				= 21800,
		Sort					= 21900,
		StartPntObjResult		= 22000,
		StartPoint				= 22100,
		StartPointType			= 22200,
		Strength				= 22300,
		StrengthTarget			= 22400,
		StrengthVariation		= 22500,
		StrobeDelay				= 22540,
		StrobeTime				= 22570,
		TargetCharHeight		= 22600,
		TargetCharSpacing		= 22700,
		TargetCharWidth			= 22800,
		TargetSequence			= 22900,
		Text					= 23000,
		Thickness				= 23100,
		ThresholdColor			= 23200,
		ThresholdHigh			= 23300,
		ThresholdLow			= 23400,
		Time					= 23500,
		TimeMax					= 23600,
		TimeMean				= 23700,
		TimeMin					= 23800,
		TimeStdDev				= 23900,
		Timeout					= 24000,
		TotalArea				= 24100,
		TriggerMode				= 24200,
		TwoRefPoints			= 24300,
		UpwardLamp				= 24400,
		UpwardSequence			= 24500,
		X1						= 24700,
		X2						= 24800,
		XAvgError				= 24900,
		XMaxError				= 25000,
		XmmPerPixel				= 25100,
		XTilt					= 25200,
		Y1						= 25400,
		Y2						= 25500,
		YAvgError				= 25600,
		YAxisPntObjResult		= 25700,
		YAxisPoint				= 25800,
		YMaxError				= 25900,
		YmmPerPixel				= 26000,
		YTilt					= 26100,
		/// <summary>
		/// X and Y are declared last, but their values place them between UpwardSequence 24500 and
		/// X1 24700, and between XTilt 25200 and Y1 25400.
		/// </summary>
		X						= 24600,
		Y						= 25300
	};
	
	/// <summary>
	/// IO Label types enum
	/// </summary>
	public enum SpelIOLabelTypes
	{
		/// <summary>
		/// The nine members count from 1 in groups of three, Bit, Byte and Word, for input, output
		/// and memory: InputBit 1 through MemoryWord 9.
		/// </summary>
		InputBit = 1,
		InputByte,
		InputWord,
		OutputBit,
		OutputByte,
		OutputWord,
		MemoryBit,
		MemoryByte,
		MemoryWord
	}

	/// <summary>
	/// Every axis has an explicit value, so the declaration order below does not affect any number.
	/// </summary>
	public enum SpelAxis
	{
		X	= 1,
		Y	= 2,
		Z	= 3,
		/// <summary>
		/// T is declared between Z and U but holds 9. X through S, in their own order, hold 1 to 8,
		/// and T comes after them.
		/// </summary>
		T	= 9,
		U	= 4,
		V	= 5,
		W	= 6,
		R	= 7,
		S	= 8
	}


	#endregion
}
