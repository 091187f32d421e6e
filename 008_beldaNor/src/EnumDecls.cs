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
        SevenAxis
	}
}
