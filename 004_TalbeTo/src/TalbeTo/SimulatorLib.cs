using System.Windows.Forms;

namespace TalbeTo
{
    /// <summary>
    /// RCPLUS_UnKnown is 0, so it is the value of an unset field.
    /// </summary>
    public enum EInitRCType
    {
        RCPLUS_UnKnown,
        RCPLUS_50,
        RCPLUS_60,
        // The name the main program (003) gives the 5.0 controller type.
        ERSIM_INITRC_TYPE_PROSPECT = RCPLUS_50
    };

    // フォームから呼び出される処理の種類
    public enum EFormExecType
    {
        AllFunction = 1, // 全機能が動作する
        SimulationOnly = 2, // シミュレーションのみ
        // The main program's (003) names: its MDI child has every function, its stand-alone
        // window (monitor mode) only the simulation.
        ERSIM_FORM_MDI_CHILD = AllFunction,
        ERSIM_FORM_STANDALONE = SimulationOnly,
    };

    // 再生操作
    public enum PlaybackType
    {
        Play,
        Stop,
        Rewind,
        StepBackward,
        StepForward
    };

    /// <summary>
    /// Used to raise change notifications from the simulation.
    /// </summary>
    public delegate void SimChangedEventHandler(object sender, SimChangedEventArgs e);

    // 選軸可能軸(マトリックス版)
    enum SelectedAxis
    {
        /// <summary>
        /// NONE is 0, so it is the default of an unset field.
        /// </summary>
        SELECTED_AXIS_NONE = 0,
        SELECTED_AXIS_X,
        SELECTED_AXIS_Y,
        SELECTED_AXIS_Z
    };

    // 選軸モード
    public enum SelectedMode
    {
        /// <summary>
        /// MODE_NONE is 0, so it is the default of an unset field.
        /// </summary>
        MODE_NONE = 0,
        MODE_ROTATION,
        MODE_TRANSLATION
    };

    // 再生イベント
    public delegate void PlaybackEventHandler(PlaybackEventArgs e);

    // SimPoint変化イベント
    public delegate void SimPointChangedEventHandler(SimPointChangedEventArgs e);

    /// <summary>
    /// Reads a named property from a control.
    /// </summary>
    internal delegate object GetControlValueCallback(Control pControl, string pPropName);
    /// <summary>
    /// Writes a value to a named property of a control.
    /// </summary>
    internal delegate void SetControlValueCallback(Control pControl, string pPropName, object pPropValue);

    public enum JointDragMode
    {
        JOINT_DRAG_MODE_NONE = 0,
        JOINT_DRAG_MODE_2D, /* 2d平面モード */
        JOINT_DRAG_MODE_3D, /* 3dモード */
        JOINT_DRAG_MODE_MOVE_HORIZONTAL, /* 横方向移動モード */
        JOINT_DRAG_MODE_MOVE_VERTICAL, /* 縦方向移動モード */
        /// <summary>
        /// Counts the modes above; it must stay last.
        /// </summary>
        NUM_JOINT_DRAG_MODES
    };

    // シミュレータモード
    public enum SimulatorMode
    {
        /// <summary>
        /// Offline is 0, so new fields start in this mode.
        /// </summary>
        Offline=0,//デフォルト値を持つ
        Sync = 1,
        Operation = 2,
        Playback = 3,
    }
}
