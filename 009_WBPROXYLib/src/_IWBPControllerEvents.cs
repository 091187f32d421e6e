namespace WBPROXYLib
{
    // The controller's events interface and its delegates, as the sink helper and provider in
    // WBPROXYLib.cs use them (signatures taken from _IWBPControllerEvents_SinkHelper).
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWBPControllerEvents
    {
        void DisplayEvent(int code, int detail, string message);
        void TaskEvent(int code, int detail, string message);
        void SystemEvent(int code, string message);
        void RobotEvent(int code, string message);
        void SPELComEvent(int code, string message);
        void EndAsyncCmdEvent(string message);
        void EndAsyncMotCmdEvent(string message);
        void Watchdog();
        void WBEvent(int code, string message);
        void GUIBEvent(string message);
        void GUIBTaskEvent(int code, int detail, string message);
        void SimulatorEvent(int code, string message);
    }

    // Empty: the provider implements add_X/remove_X methods, not C# events.
    public interface _IWBPControllerEvents_Event
    {
    }

    public delegate void _IWBPControllerEvents_DisplayEventEventHandler(int code, int detail, string message);
    public delegate void _IWBPControllerEvents_TaskEventEventHandler(int code, int detail, string message);
    public delegate void _IWBPControllerEvents_SystemEventEventHandler(int code, string message);
    public delegate void _IWBPControllerEvents_RobotEventEventHandler(int code, string message);
    public delegate void _IWBPControllerEvents_SPELComEventEventHandler(int code, string message);
    public delegate void _IWBPControllerEvents_EndAsyncCmdEventEventHandler(string message);
    public delegate void _IWBPControllerEvents_EndAsyncMotCmdEventEventHandler(string message);
    public delegate void _IWBPControllerEvents_WatchdogEventHandler();
    public delegate void _IWBPControllerEvents_WBEventEventHandler(int code, string message);
    public delegate void _IWBPControllerEvents_GUIBEventEventHandler(string message);
    public delegate void _IWBPControllerEvents_GUIBTaskEventEventHandler(int code, int detail, string message);
    public delegate void _IWBPControllerEvents_SimulatorEventEventHandler(int code, string message);
}
