using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    /// <summary>
    /// The editor control's dispatch interface: PROGEDITLib's methods, with the properties and
    /// the four methods this build of the control adds.
    /// </summary>
    public interface _DProgedit : PROGEDITLib._DProgedit
    {
        [DispId(1)] short IndentLeft { get; set; }
        [DispId(2)] int SelStart { get; set; }
        [DispId(3)] short InsertMode { get; set; }
        [DispId(4)] bool MarginIndicator { get; set; }
        [DispId(5)] short TabSize { get; set; }
        [DispId(6)] short IndentTop { get; set; }
        [DispId(-517)] string Text { get; set; }
        [DispId(7)] short MousePointer { get; set; }
        [DispId(-504)] short BorderStyle { get; set; }
        [DispId(8)] bool FunctionSeparators { get; set; }
        [DispId(9)] bool ReadOnly { get; set; }
        [DispId(-514)] bool Enabled { get; set; }
        [DispId(10)] bool AutoIndent { get; set; }
        [DispId(11)] bool DoubleClickSelects { get; set; }
        [DispId(12)] string FontName { get; set; }
        [DispId(13)] int FontSize { get; set; }
        [DispId(14)] bool FontBold { get; set; }
        [DispId(15)] bool FontItalic { get; set; }
        [DispId(16)] int MaxLineCount { get; set; }
        [DispId(17)] short FontCharSet { get; set; }
        [DispId(18)] string SelText { get; set; }
        [DispId(70)] string SyntaxHelpFontName { get; set; }
        [DispId(72)] bool UndoEnabled { get; set; }
        void AppendLine([MarshalAs(UnmanagedType.BStr)] string TextToAppend);
        bool CanRedo();
        int EncryptLoad([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Password);
        int EncryptSave([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Password);
    }

    /// <summary>
    /// The editor control's event interface, as PROGEDITLib declares it.
    /// </summary>
    public interface _DProgeditEvents : PROGEDITLib._DProgeditEvents
    {
    }

    /// <summary>
    /// Text colours of the editor's `cfN markup (PROGEDITLib.Colors under the program's name),
    /// with the two the program adds.
    /// </summary>
    public enum Colors
    {
        Black = 0,
        Blue = 1,
        Green = 2,
        Cyan = 3,
        Red = 4,
        Magenta = 5,
        Yellow = 6,
        LightGray = 7,
        Gray = 8,
        LightBlue = 9,
        LightGreen = 10,
        LightCyan = 11,
        Light_Red = 12,
        LightMagenta = 13,
        LightYellow = 14,
        White = 15,
        Orange = 16,
        ecColorRed = Red,
    }
}
