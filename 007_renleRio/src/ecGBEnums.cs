/*
 * Declares the numeric code sets of the namespace as int-backed enums. They cover commands, dialog
 * results, events, help IDs, IO kinds, object kinds, properties and task types. Every member has
 * an explicit value, so the numbers do not depend on member order. Some sets have gaps between
 * values, and some help IDs repeat.
 */
namespace renleRio
{
using System;

    /// <summary>
    /// This and EGBIOTypes have no access modifier, so they are internal. The other enums here are
    /// public.
    /// </summary>
    enum EGBCommands : int
    {
        CMD_GSHOWDIALOG = 1,
        CMD_GGET = 2,
        CMD_GSET = 3,
        CMD_GSHOW = 4,
        CMD_MSGBOX = 5,
        CMD_GCLOSE = 6,
    }

    /// <summary>
    /// None is 0, which is also the value of a default EGBDialogResults.
    /// </summary>
    public enum EGBDialogResults : int
    {
        G_DIALOGRESULT_NONE = 0,
        G_DIALOGRESULT_OK = 1,
        G_DIALOGRESULT_CANCEL = 2,
    }

    /// <summary>
    /// Values go up in steps of 50 or 100, leaving room between codes. A few names match EGBProps
    /// names, such as GP_CLICK-style names beside GP_ACCEPTBUTTON. They are separate types, so the
    /// same number can mean different members in each.
    /// </summary>
    public enum EGBEvents : int
    {
        None = 0,
        GP_CLICK = 100,
        GP_CLOSED = 150,
        GP_DBLCLICK = 200,
        GP_KEYPRESS = 300,
        GP_LOAD = 400,
        GP_MOUSEDOWN = 500,
        GP_MOUSEUP = 600,
        GP_RESIZE = 700,
        GP_TICK = 800,
    }

    /// <summary>
    /// Members are not ordered by value. GPHID_TEXT (14430) comes before GPHID_TEXTALIGN (14420).
    /// </summary>
    public enum EGBHelpIDs : int
    {
        GPHID_ACCEPTBUTTON = 14010,
        GPHID_APPENDTEXT = 14030,
        GPHID_ALLOWSTATECHANGE = 14025,
        GPHID_BACKCOLOR = 14050,
        GPHID_BACKCOLORMODE = 14040,
        GPHID_BORDERSTYLE = 14060,
        GPHID_CAMERA = 14065,
        GPHID_CANCELBUTTON = 14070,
        GPHID_CHECKED = 14080,
        GPHID_CLICK = 14090,
        GPHID_CLOSED = 14290,
        GPHID_CONTROLBOX = 14100,
        GPHID_COUNT = 14105,
        /// <summary>
        /// GPHID_DBLCLICK and GPHID_KEYPRESS both equal 1, and GPHID_CLOSED and GPHID_LOAD both
        /// equal 14290. So equal values compare equal, and turning such a value back into a name
        /// yields just one of the pair.
        /// </summary>
        GPHID_DBLCLICK = 1,
        GPHID_DIALOGRESULT = 14110,
        GPHID_DROPDOWNSTYLE = 14120,
        GPHID_ENABLED = 14130,
        GPHID_EVENTTASKTYPE = 14135,
        GPHID_FONT = 14180,
        GPHID_FORECOLOR = 14190,
        GPHID_FORMBORDERSTYLE = 14200,
        GPHID_GRAPHICSENABLED = 14205,
        GPHID_HEIGHT = 14210,
        GPHID_HELPBUTTON = 14220,
        GPHID_HELPID = 14230,
        GPHID_IMAGE = 14240,
        GPHID_IMAGEALIGN = 14241,
        GPHID_IMAGEOFF = 14242,
        GPHID_IMAGEON = 14244,
        GPHID_INTERVAL = 14250,
        GPHID_IOBIT = 14252,
        GPHID_IOTYPE = 14254,
        GPHID_KEYPRESS = 1,
        GPHID_LEFT = 14260,
        GPHID_LIST = 14280,
        GPHID_LISTCOUNT = 14270,
        GPHID_LOAD = 14290,
        GPHID_MAXIMIZEBOX = 14300,
        GPHID_MINIMIZEBOX = 14310,
        GPHID_MULTILINE = 14320,
        GPHID_NAME = 14600,
        GPHID_PASSWORDCHAR = 14330,
        GPHID_READONLY = 14340,
        GPHID_RESIZE = 14350,
        GPHID_SCROLLBARS = 14360,
        GPHID_SELECTEDINDEX = 14370,
        GPHID_SIZEMODE = 14380,
        GPHID_SORTED = 14390,
        GPHID_STARTPOSITION = 14400,
        GPHID_TABINDEX = 14410,
        GPHID_TEXT = 14430,
        GPHID_TEXTALIGN = 14420,
        GPHID_TICK = 14440,
        GPHID_TOOLTIPTEXT = 14450,
        GPHID_TOP = 14460,
        GPHID_UPDATE = 14462,
        GPHID_VARIABLE = 14464,
        GPHID_VIDEOENABLED = 14467,
        GPHID_VISIBLE = 14470,
        GPHID_WIDTH = 14480,
        GPHID_WINDOWSTATE = 14490,
        GPHID_WORDWRAP = 14500,
    }

    /// <summary>
    /// Starts at 0, so a default EGBIOTypes is Input.
    /// </summary>
    enum EGBIOTypes : int
    {
        Input = 0,
        Output = 1,
        Memory = 2,
    }

    /// <summary>
    /// The values run 1 to 15 and then jump to 100, 110 and 120. The last three sit apart from the
    /// first block.
    /// </summary>
    public enum EGBObjectTypes : int
    {
        None = 0,
        G_BUTTON = 1,
        G_LABEL = 2,
        G_TEXTBOX = 3,
        G_CHECKBOX = 4,
        G_LISTBOX = 5,
        G_RADIOBUTTON = 6,
        G_GROUPBOX = 7,
        G_PICTUREBOX = 8,
        G_COMBOBOX = 9,
        G_TIMER = 10,
        G_MENU = 11,
        G_MENUITEM = 12,
        G_LED = 13,
        G_VIDEOBOX = 14,
        G_CONTROLS = 15,
        G_MENUSTRIP = 100,
        G_TOOLSTRIPMENUITEM = 110,
        G_MAINMENU = 120,
    }

    /// <summary>
    /// Members are listed alphabetically and their values also rise in that order. Most are
    /// multiples of 100. A few, such as GP_CAMERA at 730 and GP_TYPE at 4930, fall between
    /// neighbors, so new members can be placed without renumbering.
    /// </summary>
    public enum EGBProps : int
    {
        GP_ACCEPTBUTTON = 100,
        GP_ADDITEM = 200,
        GP_ALLOWSTATECHANGE = 300,
        GP_APPENDTEXT = 400,
        GP_BACKCOLOR = 500,
        GP_BACKCOLORMODE = 600,
        GP_BORDERSTYLE = 700,
        GP_CAMERA = 730,
        GP_CANCELBUTTON = 800,
        GP_CHECKED = 900,
        GP_CONTROLBOX = 1000,
        GP_COUNT = 1030,
        GP_DIALOGRESULT = 1100,
        GP_DROPDOWNSTYLE = 1200,
        GP_ENABLED = 1300,
        GP_EVENTTASKTYPE = 1400,
        GP_FONT = 1500,
        GP_FONTBOLD = 1600,
        GP_FONTITALIC = 1700,
        GP_FONTNAME = 1800,
        GP_FONTSIZE = 1900,
        GP_FORECOLOR = 2000,
        GP_FORMBORDERSTYLE = 2100,
        GP_GRAPHICSENABLED = 2130,
        GP_HEIGHT = 2200,
        GP_HELPBUTTON = 2300,
        GP_HELPID = 2400,
        GP_IMAGE = 2500,
        GP_IMAGEALIGN = 2530,
        GP_IMAGEOFF = 2600,
        GP_IMAGEON = 2700,
        GP_INTERVAL = 2800,
        GP_IOBIT = 2900,
        GP_IOTYPE = 3000,
        GP_LEFT = 3100,
        GP_LIST = 3200,
        GP_LISTCOUNT = 3300,
        GP_MAXIMIZEBOX = 3400,
        GP_MINIMIZEBOX = 3500,
        GP_MULTILINE = 3600,
        GP_NAME = 3700,
        GP_PASSWORDCHAR = 3800,
        GP_READONLY = 3900,
        GP_SCROLLBARS = 4000,
        GP_SELECTEDINDEX = 4100,
        GP_SIZEMODE = 4200,
        GP_SORTED = 4300,
        GP_STARTPOSITION = 4400,
        GP_TABINDEX = 4500,
        GP_TEXT = 4600,
        GP_TEXTALIGN = 4700,
        GP_TOOLTIPTEXT = 4800,
        GP_TOP = 4900,
        GP_TYPE = 4930,
        GP_UPDATE = 5000,
        GP_VARIABLE = 5100,
        GP_VIDEOENABLED = 5130,
        GP_VISIBLE = 5200,
        GP_WIDTH = 5300,
        GP_WINDOWSTATE = 5400,
        GP_WORDWRAP = 5500,
    }

    /// <summary>
    /// Normal is 0 and is also the default value of EGBTaskTypes.
    /// </summary>
    public enum EGBTaskTypes : int
    {
        Normal = 0,
        NoPause = 1,
        NoEmgAbort = 2,
    }
}
