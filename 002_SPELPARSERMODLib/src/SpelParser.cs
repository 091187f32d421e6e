using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    /// <summary>
    /// Coclass interface of the parser: the default interface ISpelParser6 plus the event source.
    /// </summary>
    [ComImport, Guid("6881D804-23B7-4974-81A0-F0BFD8F86865")]
    public interface SpelParser : ISpelParser6, _ISpelParserEvents_Event
    {
    }

    /// <summary>
    /// Event source interface; the sink helper implements it and the provider finds its
    /// connection point by this Guid.
    /// </summary>
    [ComImport, Guid("AD8E49D7-30A7-49E0-A4E7-F15FEAEBD1CE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ISpelParserEvents
    {
        void CompilingEvent(string bstrInput, int Percent, int CurLine, int TotLines, ref object pbStop);
        void LinkingEvent(string bstrFileName, int Percent, int CurProc, int TotalProcs, ref object pbStop);
        void CompileDoneEvent(string bstrFullScript, int retval);
        void LinkDoneEvent(string bstrLinkName, int retval);
        void Watchdog();
    }

    /// <summary>
    /// Empty: the event provider implements add_/remove_ methods, not C# events.
    /// </summary>
    public interface _ISpelParserEvents_Event
    {
    }

    public delegate void _ISpelParserEvents_CompilingEventEventHandler(string bstrInput, int Percent, int CurLine, int TotLines, ref object pbStop);
    public delegate void _ISpelParserEvents_LinkingEventEventHandler(string bstrFileName, int Percent, int CurProc, int TotalProcs, ref object pbStop);
    public delegate void _ISpelParserEvents_CompileDoneEventEventHandler(string bstrFullScript, int retval);
    public delegate void _ISpelParserEvents_LinkDoneEventEventHandler(string bstrLinkName, int retval);
    public delegate void _ISpelParserEvents_WatchdogEventHandler();

    /// <summary>
    /// Variable scopes passed as the int scopeID of GetEnumVariableNames and GetVariableNameInfo.
    /// </summary>
    public static class EnumVarNamesConstants
    {
        public const int VAR_GLOBAL = 0;
        public const int VAR_GLOBALPRESERVED = 1;
        public const int VAR_LOCAL = 2;
        public const int VAR_MODULE = 3;
    }
}
