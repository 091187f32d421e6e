/*
 * Declares the named integer codes the library uses for axes, robot arm poses, controller events,
 * task states and types, I/O label kinds, windows, dialogs and vision properties. Each enum is
 * int-backed and gives its members fixed values, so a value casts to and from int directly. Most
 * enums start at 1 rather than 0, which leaves their default value unnamed; SpelBaseAlignment,
 * SpelTaskState and SpelTaskType start at 0 and default to their first member.
 */
namespace SpelNetLib
{
	/// <summary>
	/// Members run from 1 to 9 with no zero, so a default-initialized SpelAxis holds 0, which names
	/// no axis and fails an Enum.IsDefined check.
	/// </summary>
	public enum SpelAxis
	{
		X = 1,
		Y = 2,
		Z = 3,
		U = 4,
		V = 5,
		W = 6,
		R = 7,
		S = 8,
		T = 9
	}

	/// <summary>
	/// Starts at 0, so an unset SpelBaseAlignment reads as XAxis.
	/// </summary>
	public enum SpelBaseAlignment
	{
		XAxis = 0,
		YAxis = 1
	}

	public enum SpelDialogs
	{
		RobotManager = 1,
		ControllerTools = 2
	}

	/// <summary>
	/// Like SpelHand and SpelWrist, this has no zero member, so its default value 0 names neither
	/// choice.
	/// </summary>
	public enum SpelElbow
	{
		Above = 1,
		Below = 2
	}

	/// <summary>
	/// Values run from 1 to 17 without gaps, and several members come in adjacent pairs, e.g.
	/// EstopOn 7 and EstopOff 8 or MotorOn 10 and MotorOff 11.
	/// </summary>
	public enum SpelEvents
	{
		// Events from the controller
		Pause = 1,
		SafeguardOpen = 2,
		SafeguardClose = 3,
		AllTasksStopped = 4,
		Error = 5,
		Print = 6,

		EstopOn = 7,
		EstopOff = 8,

		Continue = 9,

		MotorOn = 10,
		MotorOff = 11,

		PowerHigh = 12,
		PowerLow = 13,

		TeachMode = 14,
		AutoMode = 15,

		TaskStatus = 16,
		ProjectBuildStatus = 17,
	};

	public enum SpelHand
	{
		Righty = 1,
		Lefty = 2
	}

	/// <summary>
	/// Codes 1 to 3 are input, 4 to 6 output and 7 to 9 memory, each ordered bit, byte, word. So
	/// (value - 1) / 3 gives the group and (value - 1) % 3 the size: OutputWord 6 gives group 1 and
	/// slot 2, the word.
	/// </summary>
	public enum SpelIOLabelTypes
	{
		InputBit = 1,
		InputByte = 2,
		InputWord = 3,
		OutputBit = 4,
		OutputByte = 5,
		OutputWord = 6,
		MemoryBit = 7,
		MemoryByte = 8,
		MemoryWord = 9
	}

	public enum SpelOperationMode
	{
		Auto = 1,
		Program = 2
	}

	public enum SpelRobotType
	{
		Joint = 1,
		Cartesian = 2,
		Scara = 3,
		Cylindrical = 4,
		SixAxis = 5,
		RS = 6
	}

	/// <summary>
	/// Quit is 0, so a default SpelTaskState reads as Quit; the values then run to Waiting 10
	/// without gaps.
	/// </summary>
	public enum SpelTaskState
	{
		Quit = 0,
		Run = 1,
		Aborted = 2,
		Finished = 3,
		Breakpoint = 4,
		Halt = 5,
		Pause = 6,
		Step = 7,
		Walk = 8,
		Error = 9,
		Waiting = 10
	}

	/// <summary>
	/// Normal is 0 and is therefore the default value of this type.
	/// </summary>
	public enum SpelTaskType
	{
		Normal = 0,
		NoPause = 1,
		NoEmgAbort = 2
	}

	/// <summary>
	/// Members are declared out of numeric order, mostly spaced 100 apart with some in between,
	/// such as RobotPos 15850 between RobotNumber 15800 and RobotSpeed 15900. Any int casts to this
	/// type without error, even one that falls in a gap, so use Enum.IsDefined where an unnamed
	/// value matters. Enum.GetValues returns the members sorted by value, not in this order.
	/// </summary>
	public enum SpelVisionProps
	{
		Sort = 21900,
		Time = 23500,
		Text = 23000,
		RobotNumber = 15800,
		Graphics = 8100,
		Caption = 5000,
		/// <summary>
		/// This Y (25300) and the X below it (24600) are unrelated to SpelAxis.Y and SpelAxis.X,
		/// which are 2 and 1; name the enum type to tell them apart.
		/// </summary>
		Y = 25300,
		X = 24600,
		Scale = 18800,
		Name = 11800,
		MinY = 10700,
		MinX = 10600,
		MaxY = 10100,
		MaxX = 10000,
		MaxLength = 9800,
		Length = 9000,
		Found = 7700,
		BackColor = 2400,
		Camera = 2900,
		YTilt = 26100,
		YmmPerPixel = 26000,
		YMaxError = 25900,
		YAxisPoint = 25800,
		YAxisPntObjResult = 25700,
		YAvgError = 25600,
		Y2 = 25500,
		Y1 = 25400,
		XTilt = 25200,
		XmmPerPixel = 25100,
		XMaxError = 25000,
		XAvgError = 24900,
		X2 = 24800,
		X1 = 24700,
		UpwardSequence = 24500,
		UpwardLamp = 24400,
		TwoRefPoints = 24300,
		TriggerMode = 24200,
		TotalArea = 24100,
		Timeout = 24000,
		TimeStdDev = 23900,
		TimeMin = 23800,
		TimeMean = 23700,
		TimeMax = 23600,
		ThresholdLow = 23400,
		ThresholdHigh = 23300,
		ThresholdColor = 23200,
		Thickness = 23100,
		TargetSequence = 22900,
		TargetCharWidth = 22800,
		TargetCharSpacing = 22700,
		TargetCharHeight = 22600,
		StrobeTime = 22570,
		StrobeDelay = 22540,
		StrengthVariation = 22500,
		StrengthTarget = 22400,
		Strength = 22300,
		StartPointType = 22200,
		StartPoint = 22100,
		StartPntObjResult = 22000,
		Smoothness = 21800,
		SizeToFind = 21700,
		ShowProcessing = 21600,
		ShowExtensions = 21300,
		SharedEdges = 21000,
		SeparationScale = 20900,
		SeparationMinY = 20800,
		SeparationMinX = 20700,
		SeparationAngle = 20600,
		SearchWinWidth = 20500,
		SearchWinTop = 20400,
		SearchWinLeft = 20300,
		SearchWinHeight = 20200,
		SearchWidth = 20000,
		ScoreWeightStrength = 19900,
		ScoreWeightContrast = 19800,
		ScoreStdDev = 19700,
		ScoreMin = 19600,
		ScoreMean = 19500,
		ScoreMax = 19400,
		Score = 19300,
		ScaleTarget = 19200,
		ScaleFactorMin = 19100,
		ScaleFactorMax = 19000,
		ScaleEnable = 18900,
		RuntimeFreeze = 18500,
		RuntimeAcquire = 18400,
		Roughness = 18300,
		RotationAngle = 18200,
		Robustness = 18100,
		RobotYStdDev = 18000,
		RobotYMin = 17900,
		RobotYMean = 17800,
		RobotYMax = 17700,
		RobotY2 = 17600,
		RobotY1 = 17500,
		RobotY = 17400,
		RobotXStdDev = 17200,
		RobotXMin = 17100,
		RobotXMean = 17000,
		RobotXMax = 16900,
		RobotX2 = 16800,
		RobotX1 = 16700,
		RobotX = 16600,
		RobotUStdDev = 16500,
		RobotUMin = 16400,
		RobotUMean = 16300,
		RobotUMax = 16200,
		RobotU = 16100,
		RobotTool = 16000,
		RobotSpeed = 15900,
		RobotPos = 15850,
		RobotLocal = 15700,
		RobotLimZ = 15650,
		RobotArm = 15600,
		RobotAccel = 15500,
		RejectOnEdge = 15400,
		ReferenceType = 15300,
		Radius = 15200,
		Polarity = 15100,
		PointType = 15000,
		PointsTaught = 14900,
		PixelYStdDev = 14800,
		PixelYMin = 14700,
		PixelYMean = 14600,
		PixelYMax = 14500,
		PixelY2 = 14400,
		PixelY1 = 14300,
		PixelY = 14200,
		PixelXStdDev = 14000,
		PixelXMIN = 13900,
		PixelXMean = 13800,
		PixelXMax = 13700,
		PixelX2 = 13600,
		PixelX1 = 13500,
		PixelX = 13400,
		PixelLengthStdDev = 13000,
		PixelLengthMin = 12900,
		PixelLengthMean = 12800,
		PixelLengthMax = 12700,
		PixelLength = 12600,
		Perimeter = 12500,
		OriginPoint = 12400,
		OriginPntObjResult = 12300,
		OriginAngleEnabled = 12200,
		Operation = 12100,
		NumberToFind = 12000,
		NumberOfResults = 11950,
		NumberOfModels = 11925,
		NumberFound = 11900,
		MotionDelay = 11750,
		ModelWinWidth = 11700,
		ModelWinTop = 11600,
		ModelWinLeft = 11500,
		ModelWinHeight = 11400,
		ModelOrgY = 11200,
		ModelOrgX = 11100,
		ModelOrgAutoCenter = 11000,
		ModelOK = 10900,
		ModelObject = 10800,
		ModelName = 10775,
		ModelColorTol = 10750,
		ModelColor = 10725,
		MinPixelLength = 10500,
		MinLength = 10300,
		MinArea = 10200,
		MaxPixelLength = 9900,
		MaxArea = 9700,
		LineObject2 = 9600,
		LineObject1 = 9500,
		LengthStdDev = 9400,
		LengthMin = 9300,
		LengthMean = 9200,
		LengthMax = 9100,
		LampDelay = 8900,
		Lamp = 8800,
		Iterations = 8700,
		InvalidChar = 8600,
		ImageSource = 8400,
		ImageFile = 8300,
		ImageColor = 8270,
		ImageBuffer = 8250,
		Holes = 8200,
		Frame = 8000,
		FoundOnEdge = 7900,
		FoundColor = 7800,
		ExposureTime = 7500,
		ExposureDelay = 7450,
		ErrorCorrection = 7300,
		EndPointType = 7200,
		EndPoint = 7100,
		EndPntObjResult = 7000,
		EdgeType = 6900,
		EdgeThreshold = 6800,
		DetailLevel = 6700,
		CurrentResult = 6600,
		CurrentModel = 6550,
		CurrentChar = 6500,
		ContrastVariation = 6300,
		ContrastTarget = 6200,
		Contrast = 6100,
		Constraints = 6000,
		Confusion = 5900,
		Compactness = 5800,
		ColorValue = 5775,
		ColorName = 5750,
		ColorIndex = 5725,
		CodeType = 5700,
		CenterY = 5600,
		CenterX = 5500,
		CenterPntRotOffset = 5450,
		CenterPntObjResult = 5400,
		CenterPoint = 5300,
		CenterOffsetY = 5200,
		CenterOffsetX = 5100,
		CameraYStdDev = 4900,
		CameraYMin = 4800,
		CameraYMean = 4700,
		CameraYMax = 4600,
		CameraY2 = 4500,
		CameraY1 = 4400,
		CameraY = 4300,
		CameraXStdDev = 4100,
		CameraXMin = 4000,
		CameraXMean = 3900,
		CameraXMax = 3800,
		CameraX2 = 3700,
		CameraX1 = 3600,
		CameraX = 3500,
		CameraSaturation = 3450,
		CameraOrientation = 3400,
		CameraOffset = 3300,
		CameraHue = 3250,
		CameraGain = 3200,
		CameraContrast = 3100,
		CameraBrightness = 3000,
		CalString = 2800,
		Calibration = 2700,
		CalComplete = 2500,
		AsyncMode = 2350,
		AreaStdDev = 2300,
		AreaMin = 2200,
		AreaMean = 2100,
		AreaMax = 2000,
		Area = 1900,
		AngleStdDev = 1800,
		AngleStart = 1700,
		AngleRange = 1600,
		AngleOffset = 1500,
		AngleObject = 1400,
		AngleMin = 1300,
		AngleMean = 1200,
		AngleMaxIncrement = 1100,
		AngleMax = 1000,
		AngleEnabled = 900,
		AngleAccuracy = 800,
		Angle = 700,
		AllFound = 600,
		AcquireState = 500,
		AcceptString = 400,
		AcceptChar = 300,
		Accept = 200,
		AbortSeqOnFail = 100	
	}

	public enum SpelWindows
	{
		IOMonitor = 1,
		TaskManager = 2,
		/// <summary>
		/// Has no explicit value, so the compiler gives it one more than TaskManager, which is 3;
		/// inserting a member above it would change that number.
		/// </summary>
		Simulator
	}

	/// <summary>
	/// NoFlip is 1, so a default SpelWrist is 0 and matches neither member.
	/// </summary>
	public enum SpelWrist
	{
		NoFlip = 1,
		Flip = 2
	}
}
