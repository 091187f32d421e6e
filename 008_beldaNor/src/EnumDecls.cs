using System;
using beldaNor;

namespace beldaNor
{
	/// <summary>
	/// Type codes with fixed numeric values, presumably matched against values exchanged elsewhere,
	/// so they must not be renumbered.
	/// </summary>
	public enum EDataType
	{
		Boolean = 0xFFBF,
		Byte = 0xFF81,
		Double = 0xFF84,
		Integer = 0xFF82,
		Long = 0xFFC2,
		Real = 0xFF83,
		Short = 0xFFC1,
		String = 0xFF86
	}

	public enum EPropEditStyle
	{
		AlphaNumeric,
		PosInteger,
		PosNegInteger,
		PosFloat,
		PosNegFloat
	}

	public enum EPropValueStyle
	{
		ReadOnly,
		Edit,
		DropDown,
		EllipsesButton
	}

	/// <summary>
	/// Robot kinematic types; None is 0 and serves as the default.
	/// </summary>
	public enum ERobotType
	{
		None,
		Joint,
        Cartesian,
        Scara,
        Cylindrical,
        SixAxis,
        RS,
        SevenAxis,
		// Names the other parts use. Where the callers show one of the kinds above, the name is that
		// kind; the others name single models, which no controller reports as a kind.
		NullRobot = None, RobotTypeNone = None,
		ScaraS = Scara, EROBOT_RT_SERIAL_4_AXIS_SCARA = Scara,
		erSixJoints = SixAxis, erSixJointsN = SixAxis, RobotTypeSingleArm = SixAxis, EROBOT_RT_SERIAL_3_WRIST_ROLL = SixAxis,
		erSCARA = 100, erEC15, erEC20, erClean, RobotTypeSCARA, XConfigurable, RT_ER5I, CR, CT, CP, Scorbot, SR2iA, SR3iA,
		S420iA, ecRobotXY, ecRobotVGX, ROBOGUIDE, LARGE, SPLIT, RT, PRT_iX4, Linear, G6, DualArmLinear, DualArm, Adept,
		ecDensoDNB, EROBOT_RT_SERIAL_6_AXIS, EROBOT_RT_SERIAL_5_AXIS, EROBOT_RT_PARALLEL_2_AXIS, EROBOT_RT_CLOSED_CHAIN_LINK
	}

	/// <summary>
	/// Caption languages (CCaptions.LangID), numbered as 003's ecCore.LangID where the two meet:
	/// 1 Japanese, 2 German, 4 and 5 Chinese; 0 there is English, which also has its own number here.
	/// </summary>
	public enum ELangID
	{
		ELangID_Japanese = 1,
		ELangID_European = 2,
		ELangID_Chinese_Taiwan = 4,
		ELangID_Chinese_Shanghai = 5,
		ELangID_English = 6
	}
}
