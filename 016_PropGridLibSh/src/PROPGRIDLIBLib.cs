/*
 * Declares the property grid's edit and value style enumerations and the event handler delegate
 * signatures, with interop attributes describing how their arguments are marshalled across COM.
 */
using System.Runtime.InteropServices;

namespace PropGridLibSh
{
	#region pgEditStyle
	/// <summary>
	/// pgEditCmbDropList is 5 here but 2 in pgValueStyle, so the enum type must be stated
	/// explicitly.
	/// </summary>
	public enum pgEditStyle
	{
		pgEditAlphaNumeric = 0,
		pgEditPosInteger = 1,
		pgEditPosNegInteger = 2,
		pgEditPosFloat = 3,
		pgEditPosNegFloat = 4,
		// The drop-down text is chosen from the list only, never typed.
		pgEditCmbDropList = 5,
	} 
	#endregion

	#region pgValueStyle
	public enum pgValueStyle
	{
		pgStyleReadOnly = 0,
		pgStyleEdit = 1,
		pgStyleDropDown = 2,
		pgStyleEllipsesButton = 3,
		pgStyleNumericUpDown = 4,
		// The program's names: a label is a read-only value, a combo drop list is the drop-down.
		pgvsLabel = pgStyleReadOnly,
		/// <summary>
		/// Values 0 and 2 each carry two names, so Enum.ToString on them may return either name.
		/// </summary>
		pgEditCmbDropList = pgStyleDropDown,
	} 
	#endregion

	#region EventHandlers
	/// <summary>
	/// ComVisible(false) keeps each delegate type out of COM type export.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DPropGridEvents_DblClickEventHandler();
	[ComVisible(false)]
	public delegate void _DPropGridEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_KeyPressEventHandler(ref short KeyAscii);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_LoadPropChoiceEventHandler(int PropNum, int ChoiceNum, [MarshalAs(UnmanagedType.BStr)] ref string Choice);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	[ComVisible(false)]
	public delegate void _DPropGridEvents_VerifyChoiceEventHandler(int PropNum, [MarshalAs(UnmanagedType.BStr)] string NewChoice, ref bool ChoiceOK); 
	#endregion
}
