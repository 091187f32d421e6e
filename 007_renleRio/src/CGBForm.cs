/*
 * Models one form of a GUI builder: its window settings, an ordered list of wrapped controls, and
 * named event functions, plus the live WinForms window built from them at run time. A form is
 * filled either from stored settings under keys such as "Form2/Height" by Load, or from designer
 * components through CreateControl and Copy. Show and ShowDialog build the runtime window,
 * register it in a static modeless list or a static dialog stack shared by every form, and start
 * it on its own thread. The runtime handlers at the end of the class run the user's Load, Resize
 * and Closed functions through GUIBuilder.RCIF. They also unregister the window, and
 * AllFormsClosed is called once both collections are empty. CreateControl, Copy and DeleteControl
 * keep each control's ControlNumber equal to its 1-based position in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using beldaNor;

namespace renleRio
{
    public partial class CGBForm
    {
        /// <summary>
        /// Sets the design-time defaults: a 300 by 300 fixed dialog centred on screen with no
        /// accept or cancel button. It registers the three form events whose function names Load
        /// reads back and whose handlers run at run time.
        /// </summary>
        public CGBForm()
        {
            CurrentControl = null;
            // "(None)" is the marker that GetButtonNames and GetGUIProps also use for "no button
            // selected".
            m_acceptButtonName = "(None)";


            m_backColor = SystemColors.Control;

            m_cancelButtonName = "(None)";
            m_changed = false;
            m_closed = false;
            m_controlBox = true;
            m_controls = new List<CGBControl>();
            m_designForm = null;
            m_events = new CGBGUIEvents();
            m_eventTaskType = EGBTaskTypes.Normal;
            m_formBorderStyle = FormBorderStyle.FixedDialog;
            m_hasTimers = false;
            m_height = 300;
            m_helpButton = false;
            m_helpID = 0;
            m_left = 0;
            m_minimizeBox = false;
            m_maximizeBox = false;
            m_runtimeForm = null;
            // The mutex is used only by LockRuntime and UnlockRuntime.
            m_runtimeMutex = new Mutex();
            m_shown = false;
            m_startPosition = FormStartPosition.CenterScreen;
            m_task = 0;
            m_text = "";
            m_toolTip = null;
            m_top = 0;
            m_width = 300;

            m_windowState = FormWindowState.Normal;


            // Each event starts with an empty function name, so the runtime handlers skip it until
            // Load or the designer assigns one.
            m_events.Create(EGBEvents.GP_CLOSED, "Closed", EGBHelpIDs.GPHID_LOAD, "");
            m_events.Create(EGBEvents.GP_LOAD, "Load", EGBHelpIDs.GPHID_LOAD, "");
            m_events.Create(EGBEvents.GP_RESIZE, "Resize", EGBHelpIDs.GPHID_RESIZE, "");

            // Load is the event picked when no other event is named.
            m_events.DefaultEvent = EGBEvents.GP_LOAD;


        }

        #region Properties

        public string AcceptButtonName { get { return m_acceptButtonName; } set { m_acceptButtonName = value; } }
        public Color BackColor { get { return m_backColor; } set { m_backColor = value; } }
        public string CancelButtonName { get { return m_cancelButtonName; } set { m_cancelButtonName = value; } }
        /// <summary>
        /// The setter also copies the flag to the owning builder, so GUIBuilder must be set before
        /// Name, Text, Copy or CreateControl are used.
        /// </summary>
        public bool Changed { [return: MarshalAs(UnmanagedType.U1)]get { return m_changed; } [param: MarshalAs(UnmanagedType.U1)]set { m_changed = value; GUIBuilder.Changed = value; } }
        public bool ControlBox { [return: MarshalAs(UnmanagedType.U1)]get { return m_controlBox; } [param: MarshalAs(UnmanagedType.U1)]set { m_controlBox = value; } }
        /// <summary>
        /// Looks up a control by number or by name. A string that parses as an integer is taken as
        /// a 1-based number, so "3" returns m_controls[2], and "0" or a number past the end returns
        /// null. Because of this, a control whose name is all digits cannot be found through this
        /// indexer.
        /// </summary>
        public CGBControl this[string name]
        {
            get
            {
                CGBControl control;
                int index;

                if (int.TryParse(name, out index))
                    control = this[index - 1];
                else
                {
                    for (int i = 0; i < m_controls.Count; i++)
                    {
                        // Names are compared case-insensitively, and the first match in list order
                        // wins.
                        if (string.Compare(name, m_controls[i].Name, true) == 0)
                        {
                            control = m_controls[i];
                            return control;
                        }
                    }
                    control = null;
                }

                return control;
            }
        }
        /// <summary>
        /// Takes a 0-based index and returns null rather than throwing when the index is out of
        /// range.
        /// </summary>
        public CGBControl this[int index] { get { if ((index >= 0) && (index < m_controls.Count)) return m_controls[index]; else return null; } }
        public List<CGBControl> Controls { get { return m_controls; } }
        public Form DesignForm { get { return m_designForm; } set { m_designForm = value; } }
        public EGBDialogResults DialogResult { get { return m_dialogResult; } set { m_dialogResult = value; } }
        public CGBGUIEvents Events { get { return m_events; } }
        public EGBTaskTypes EventTaskType { get { return m_eventTaskType; } set { m_eventTaskType = value; } }
        public FormBorderStyle FormBorderStyle { get { return m_formBorderStyle; } set { m_formBorderStyle = value; } }
        public bool FormClosedInCycle { [return: MarshalAs(UnmanagedType.U1)]get { return m_formClosedInCycle; } }
        public bool HasTimers { [return: MarshalAs(UnmanagedType.U1)]get { return m_hasTimers; } }
        public int Height { get { return m_height; } set { m_height = value; } }
        public bool HelpButton { [return: MarshalAs(UnmanagedType.U1)]get { return m_helpButton; } [param: MarshalAs(UnmanagedType.U1)]set { m_helpButton = value; } }
        public int HelpID { get { return m_helpID; } set { m_helpID = value; } }
        public bool IsClosed { [return: MarshalAs(UnmanagedType.U1)]get { return m_closed; } }
        public bool IsShown { [return: MarshalAs(UnmanagedType.U1)]get { return m_shown; } }
        /// <summary>
        /// The startup form number is static and shared by all forms. Setting true makes this form
        /// the startup form. Setting false resets the number to 0 only if this form currently holds
        /// it, so clearing one form never unsets another.
        /// </summary>
        public bool IsStartupForm { [return: MarshalAs(UnmanagedType.U1)]get { return FormNumber == m_startupForm; } [param: MarshalAs(UnmanagedType.U1)]set { if (value) m_startupForm = (int)FormNumber; else if (FormNumber == m_startupForm) m_startupForm = 0; } }
        public int Left { get { return m_left; } set { m_left = value; } }
        public bool MaximizeBox { [return: MarshalAs(UnmanagedType.U1)]get { return m_maximizeBox; } [param: MarshalAs(UnmanagedType.U1)]set { m_maximizeBox = value; } }
        public bool MinimizeBox { [return: MarshalAs(UnmanagedType.U1)]get { return m_minimizeBox; } [param: MarshalAs(UnmanagedType.U1)]set { m_minimizeBox = value; } }
        /// <summary>
        /// Renaming a form marks it as changed, which also marks the builder as changed.
        /// </summary>
        public string Name { get { return m_name; } set { m_name = value; this.Changed = true; } }
        public Form RuntimeForm { get { return m_runtimeForm; } set { m_runtimeForm = value; } }
        /// <summary>
        /// True only while this model is not closed and still holds an undisposed runtime Form.
        /// </summary>
        public bool RuntimeFormAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((!m_closed) && (m_runtimeForm != null) && (!m_runtimeForm.IsDisposed));
            }
        }
        public FormStartPosition StartPosition { get { return m_startPosition; } set { m_startPosition = value; } }
        public int RuntimeHelpID { get { return m_runtimeHelpID; } set { m_runtimeHelpID = value; } }
        /// <summary>
        /// Same static value that IsStartupForm compares against FormNumber.
        /// </summary>
        public static int StartupForm { get { return m_startupForm; } set { m_startupForm = value; } }
        public int Task { get { return m_task; } set { m_task = value; } }
        public string Text { get { return m_text; } set { m_text = value; Changed = true; } }
        public ToolTip ToolTip { get { return m_toolTip; } }
        public int Top { get { return m_top; } set { m_top = value; } }
        public int Width { get { return m_width; } set { m_width = value; } }
        public FormWindowState WindowState { get { return m_windowState; } set { m_windowState = value; } }
    
        /// <summary>
        /// Dialogs are pushed as they are shown, so the most recently shown dialog is at the top.
        /// ShowDialog uses that top entry as the fallback owner, and FormClosed pops it.
        /// </summary>
        public static Stack<Form> OpenDialogs {get{return m_openDialogs;}}
        public static List<Form> OpenModeless {get{return m_openModeless;}}

        #endregion


        #region GUI
        public void Close()
        {
           
        }

        /// <summary>
        /// Releases this form's runtime resources. Video boxes that have a runtime control get
        /// their own CloseRuntime, and timers are disabled rather than disposed. Finally the static
        /// CurrentForm is cleared if it points at this form's runtime window.
        /// </summary>
        public void CloseRuntime()
        {
            CGBControl control = null;
            CGBTimer timer = null;

            for (int i = 0; i < m_controls.Count; i++)
            {
                control = m_controls[i];

                if (control.RuntimeControl != null)
                {
                    switch (control.ControlType)
                    {
                        case EGBObjectTypes.G_VIDEOBOX:
                            ((CGBVideoBox)control).CloseRuntime();
                            break;
                    }
                }
            }

            for (int i = 0; i < m_controls.Count; i++)
            {
                if (m_controls[i].ControlType == EGBObjectTypes.G_TIMER)
                {
                    timer = (CGBTimer)m_controls[i];

                    if (timer.RuntimeTimer != null)
                        timer.RuntimeTimer.Enabled = false;

                }
            }

            // CurrentForm is shared by all forms, so it is cleared only when it still refers to
            // this form's window.
            if (CurrentForm == m_runtimeForm)
                CurrentForm = null;

        }

        /// <summary>
        /// Makes this form a copy of srcForm: it copies window settings, then replaces every
        /// control with a new control of the same type. The Text setter marks the form changed.
        /// </summary>
        public void Copy(CGBForm srcForm)
        {
            CGBControl control = null;

            Height = srcForm.Height;
            Left = srcForm.Left;
            MaximizeBox = srcForm.MaximizeBox;
            MinimizeBox = srcForm.MinimizeBox;
            StartPosition = srcForm.StartPosition;
            Text = srcForm.Text;
            Top = srcForm.Top;
            Width = srcForm.Width;
            WindowState = srcForm.WindowState;

            // The list is walked backwards so that RemoveAt(i) never shifts an element that has
            // not been visited yet. Each control that implements IDisposable is disposed before
            // removal.
            for (int i = m_controls.Count - 1; i >= 0; )
            {
                IDisposable d = (m_controls[i] as IDisposable);

                if (d != null)
                {
                    d.Dispose();
                }
                
                m_controls.RemoveAt(i);
                i--;
            }

            // Each source control is re-created by type, given its name, filled by the control's
            // own Copy, and numbered by position. For example, the third source control becomes
            // ControlNumber 3.
            for (int i = 0; i < srcForm.Controls.Count; i++)
            {
                switch (srcForm[i].ControlType)
                {
                    case EGBObjectTypes.G_BUTTON:
                        control = new CGBButton();
                        break;
                    case EGBObjectTypes.G_LABEL:
                        control = new CGBLabel();
                        break;
                    case EGBObjectTypes.G_TEXTBOX:
                        control = new CGBTextBox();
                        break;
                    case EGBObjectTypes.G_CHECKBOX:
                        control = new CGBCheckBox();
                        break;
                    case EGBObjectTypes.G_LISTBOX:
                        control = new CGBListBox();
                        break;
                    case EGBObjectTypes.G_RADIOBUTTON:
                        control = new CGBRadioButton();
                        break;
                    case EGBObjectTypes.G_GROUPBOX:
                        control = new CGBGroupBox();
                        break;
                    case EGBObjectTypes.G_PICTUREBOX:
                        control = new CGBPictureBox();
                        break;
                    case EGBObjectTypes.G_COMBOBOX:
                        control = new CGBComboBox();
                        break;
                    case EGBObjectTypes.G_TIMER:
                        control = new CGBTimer();
                        break;
                    case EGBObjectTypes.G_MENU:
                        control = new CGBMenu();
                        break;
                    case EGBObjectTypes.G_LED:
                        control = new CGBLed();
                        break;
                    case EGBObjectTypes.G_VIDEOBOX:
                        control = new CGBVideoBox();
                        break;
                    case EGBObjectTypes.G_MENUSTRIP:
                        control = new CGBMenuStrip();
                        break;
                    case EGBObjectTypes.G_TOOLSTRIPMENUITEM:
                        control = new CGBToolStripMenuItem();
                        break;
                    case EGBObjectTypes.G_MAINMENU:
                        control = new CGBMainMenu();
                        break;
                }

                // control still holds the previous iteration's object, or null on the first, if
                // the source type matches none of the cases above.
                control.Name = srcForm[i].Name;
                control.Copy(srcForm[i]);
                control.ControlNumber = i + 1;

                m_controls.Add(control);
                // The back-reference to the owning form is set after the control has been added to
                // the list.
                control.GBForm = this;
            }
        }

        /// <summary>
        /// Wraps a component dropped onto the design surface in the matching CGB control, appends
        /// it, and makes it the current control. The type test uses exact type equality, so a
        /// subclass of Button, for example, does not match the Button branch.
        /// </summary>
        public CGBControl CreateControl(IComponent newComponent)
        {
            CGBControl control = null;
            Type type = null;

            control = null;
            type = newComponent.GetType();

            if (type == typeof(Button))
                control = new CGBButton();
            else if (type == typeof(Label))
                control = new CGBLabel();
            else if (type == typeof(TextBox))
                control = new CGBTextBox();
            else if (type == typeof(CheckBox))
                control = new CGBCheckBox();
            else if (type == typeof(RadioButton))
                control = new CGBRadioButton();
            else if (type == typeof(GroupBox))
                control = new CGBGroupBox();
            else if (type == typeof(PictureBox))
                control = new CGBPictureBox();
            else if (type == typeof(System.Windows.Forms.ListBox))
                control = new CGBListBox();
            else if (type == typeof(ComboBox))
                control = new CGBComboBox();
            else if (type == typeof(MyMenuStrip))
                control = new CGBMenuStrip();
            else if (type == typeof(ToolStripMenuItem))
                control = new CGBToolStripMenuItem();
            else if (type == typeof(System.Windows.Forms.Timer))
                control = new CGBTimer();
            else if (type == typeof(MainMenu))
                control = new CGBMainMenu();
            else if (type == typeof(beldaNor.Menu))
                control = new CGBMenu();
            else if (type == typeof(beldaNor.Led))
                control = new CGBLed();
            else if (type == typeof(beldaNor.VideoBox))
                control = new CGBVideoBox();

            // The control is added before its design object is attached, so ControlNumber below
            // equals its 1-based position at the end of the list.
            m_controls.Add(control);
            control.GBForm = this;

            // How the name is read depends on the kind of component. Timers and other controls
            // take their designer site name, while menu items, tool strip items and main menus use
            // their own Name property.
            switch (control.ControlType)
            {
                case EGBObjectTypes.G_TIMER:
                    {
                        control.DesignTimer = (System.Windows.Forms.Timer)newComponent;
                        control.Name = ((System.Windows.Forms.Timer)newComponent).Site.Name;
                    }
                    break;

                case EGBObjectTypes.G_MENUITEM:
                    {
                        control.DesignMenuItem = (MenuItem)newComponent;
                        control.Name = ((MenuItem)newComponent).Name;
                    }
                    break;

                case EGBObjectTypes.G_TOOLSTRIPMENUITEM:
                    {

                        control.DesignToolStripItem = (ToolStripItem)newComponent;
                        control.Name = ((ToolStripItem)newComponent).Name;
                    }
                    break;

                case EGBObjectTypes.G_MAINMENU:
                    {
                        control.DesignMainMenu = (MainMenu)newComponent;
                        control.Name = ((MainMenu)newComponent).Name;
                    }
                    break;

                default:
                    {
                        control.DesignControl = (Control)newComponent;
                        control.Name = ((Control)newComponent).Site.Name;
                    }
                    break;

            }

            // With two existing controls, the new one becomes number 3.
            control.ControlNumber = m_controls.Count;
            // InitFromComponent runs after DesignControl or the matching design field has been set
            // and after the name has been assigned.
            control.InitFromComponent(newComponent);
            CurrentControl = control;
            Changed = true;

            return control;
        }

        /// <summary>
        /// Removes the first control whose name matches exactly and case-sensitively. It then
        /// renumbers the rest so numbers stay 1-based and gapless: deleting control 2 of 3 turns
        /// the old number 3 into 2.
        /// </summary>
        public void DeleteControl(string name)
        {
            // If the deleted control was the accept or cancel button, that setting is cleared to
            // an empty string.
            if (m_acceptButtonName == name)
                m_acceptButtonName = "";

            if (m_cancelButtonName == name)
                m_cancelButtonName = "";

            for (int i = 0; i < m_controls.Count; i++)
            {
                if (m_controls[i].Name == name)
                {
                    m_controls.RemoveAt(i);
                    break;
                }
            }

            for (int i = 0; i < m_controls.Count; i++)
            {
                m_controls[i].ControlNumber = i + 1;
            }
        }

        public void Delete()
        {

        }

        /// <summary>
        /// Attaches or detaches the runtime help handlers and requires m_runtimeForm to exist.
        /// Detaching with a new delegate works because delegates to the same method on the same
        /// target compare equal.
        /// </summary>
        public void EnableRuntimeHelp(bool enabled)
        {
            if (enabled)
            {
                m_runtimeForm.HelpButtonClicked += new CancelEventHandler(HelpButtonClicked);
                m_runtimeForm.HelpRequested += new HelpEventHandler(HelpRequested);
            }
            else
            {
                m_runtimeForm.HelpButtonClicked -= new CancelEventHandler(HelpButtonClicked);
                m_runtimeForm.HelpRequested -= new HelpEventHandler(HelpRequested);
            }

        }

        /// <summary>
        /// Builds the choice list for the AcceptButton and CancelButton properties. "(None)" always
        /// comes first, followed by the names of button controls in list order.
        /// </summary>
        public List<string> GetButtonNames()
        {
            List<string> strings = null;
            CGBControl control = null;

            strings = new List<string>();
            strings.Add("(None)");

            foreach (CGBControl c in Controls)
            {
                control = c;

                if (control.ControlType == EGBObjectTypes.G_BUTTON)
                {
                    strings.Add(control.Name);
                }
            }

            return strings;
        }

        /// <summary>
        /// Rebuilds the property-grid list for this form from the current field values. The list is
        /// cleared first so that entries are not duplicated, and it is sorted after all entries are
        /// added.
        /// </summary>
        public void GetGUIProps(CGBGUIProperties props)
        {
            props.RemoveAll();

            props.Create(EGBProps.GP_ACCEPTBUTTON, "AcceptButton", EGBHelpIDs.GPHID_ACCEPTBUTTON, m_acceptButtonName, "", "(None)", true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, m_backColor, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_CANCELBUTTON, "CancelButton", EGBHelpIDs.GPHID_CANCELBUTTON, m_cancelButtonName, "", "(None)", true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_CONTROLBOX, "ControlBox", EGBHelpIDs.GPHID_CONTROLBOX, m_controlBox, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_EVENTTASKTYPE, "EventTaskType", EGBHelpIDs.GPHID_EVENTTASKTYPE, m_eventTaskType, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_FORMBORDERSTYLE, "FormBorderStyle", EGBHelpIDs.GPHID_FORMBORDERSTYLE, m_formBorderStyle, "", "", true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_HEIGHT, "Height", EGBHelpIDs.GPHID_HEIGHT, m_height, "", 300, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(EGBProps.GP_HELPBUTTON, "HelpButton", EGBHelpIDs.GPHID_HELPBUTTON, m_helpButton, "", false, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_HELPID, "HelpID", EGBHelpIDs.GPHID_HELPID, m_helpID, "", 0, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 6, "");
            props.Create(EGBProps.GP_LEFT, "Left", EGBHelpIDs.GPHID_LEFT, m_left, "", 0, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(EGBProps.GP_MAXIMIZEBOX, "MaximizeBox", EGBHelpIDs.GPHID_MAXIMIZEBOX, m_maximizeBox, "", false, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_MINIMIZEBOX, "MinimizeBox", EGBHelpIDs.GPHID_MINIMIZEBOX, m_minimizeBox, "", false, true, CGBGUIProperty.EStyle.DropDown);
            // Name is limited to 16 characters: letters, digits and underscore.
            props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, m_name, m_name, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            props.Create(EGBProps.GP_STARTPOSITION, "StartPosition", EGBHelpIDs.GPHID_STARTPOSITION, m_startPosition, "", "", true, CGBGUIProperty.EStyle.DropDown);
            // Text allows up to 255 characters, including the listed punctuation in addition to
            // letters and digits.
            props.Create(EGBProps.GP_TEXT, "Text", EGBHelpIDs.GPHID_TEXT, m_text, m_text, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 255, " '_()*&^%$#@.:+=-\\/<>\"?!,");
            props.Create(EGBProps.GP_TOP, "Top", EGBHelpIDs.GPHID_TOP, m_top, "", 0, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(EGBProps.GP_WIDTH, "Width", EGBHelpIDs.GPHID_WIDTH, m_width, "", 300, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(EGBProps.GP_WINDOWSTATE, "WindowState", EGBHelpIDs.GPHID_WINDOWSTATE, m_windowState, "", "", true, CGBGUIProperty.EStyle.DropDown);

            props.Sort();
        }

        /// <summary>
        /// Reads this form from the settings store. Keys are prefixed with the form number, so
        /// FormNumber 2 reads "Form2/Height" and "Form2/Control1/ControlType". Missing keys fall
        /// back to the constructor defaults. The method returns true on every path shown.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Load(CWBCommon wb)
        {
            string context = null;
            CGBControl control = null;
            int count;
            string s = null;
            control = null;

            context = string.Format("Form{0}/", FormNumber);

            wb.EnvGetValue(context + "AcceptButton", "(None)", ref m_acceptButtonName);

            // BackColor is stored either as hex ARGB or as a color name. "FF0000FF" parses to an
            // opaque blue, while a name such as "Control" fails the hex parse and goes through
            // Color.FromName.
            wb.EnvGetValue(context + "BackColor", SystemColors.Control.Name, ref s);
            int value;

            if (int.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out value))
            {
                Color memberValue = Color.FromArgb(value);
                m_backColor = memberValue;
            }
            else
            {
                Color memberValue = Color.FromName(s);
                m_backColor = memberValue;
            }

            wb.EnvGetValue(context + "CancelButton", "(None)", ref m_cancelButtonName);

            m_controlBox = wb.EnvGetValue(context + "ControlBox", true);
            m_eventTaskType = (EGBTaskTypes)wb.EnvGetValue(context + "EventTaskType", 0);
            m_left = wb.EnvGetValue(context + "Left", 0);
            m_formBorderStyle = (FormBorderStyle)wb.EnvGetValue(context + "FormBorderStyle", 3);
            m_height = wb.EnvGetValue(context + "Height", 300);
            m_helpButton = wb.EnvGetValue(context + "HelpButton", false);
            m_helpID = wb.EnvGetValue(context + "HelpID", 0);
            m_maximizeBox = wb.EnvGetValue(context + "MaximizeBox", false);
            m_minimizeBox = wb.EnvGetValue(context + "MinimizeBox", false);
            m_top = wb.EnvGetValue(context + "Top", 0);
            m_width = wb.EnvGetValue(context + "Width", 300);

            m_startPosition = (FormStartPosition)wb.EnvGetValue(context + "StartPosition", 1);

            m_windowState = (FormWindowState)wb.EnvGetValue(context + "WindowState", 0);

            // A missing caption falls back to the form's name, so m_name must already be set
            // before Load runs.
            wb.EnvGetValue(context + "Text", m_name, ref m_text);

            for (int i = 0; i < m_events.Count; i++)
            {
                // Each registered event gets its function name from a key named after the event,
                // for example "Form2/Load". A missing key gives "(None)".
                wb.EnvGetValue(context + m_events[i].EventName, "(None)", ref m_events[i].Function);
            }

            // Controls are stored as Control1 through ControlCount and are appended to whatever
            // m_controls already holds.
            count = wb.EnvGetValue(context + "ControlCount", 0);

            for (int i = 1; i <= count; i++)
            {
                context = string.Format("Form{0}/Control{1}/", FormNumber, i);

                EGBObjectTypes type = (EGBObjectTypes)wb.EnvGetValue(context + "ControlType", 0);

                switch (type)
                {
                    case EGBObjectTypes.G_BUTTON:
                        control = new CGBButton();
                        break;
                    case EGBObjectTypes.G_LABEL:
                        control = new CGBLabel();
                        break;
                    case EGBObjectTypes.G_TEXTBOX:
                        control = new CGBTextBox();
                        break;
                    case EGBObjectTypes.G_CHECKBOX:
                        control = new CGBCheckBox();
                        break;
                    case EGBObjectTypes.G_LISTBOX:
                        control = new CGBListBox();
                        break;
                    case EGBObjectTypes.G_RADIOBUTTON:
                        control = new CGBRadioButton();
                        break;
                    case EGBObjectTypes.G_GROUPBOX:
                        control = new CGBGroupBox();
                        break;
                    case EGBObjectTypes.G_PICTUREBOX:
                        control = new CGBPictureBox();
                        break;
                    case EGBObjectTypes.G_COMBOBOX:
                        control = new CGBComboBox();
                        break;
                    case EGBObjectTypes.G_TIMER:
                        control = new CGBTimer();
                        break;
                    case EGBObjectTypes.G_MENU:
                        control = new CGBMenu();
                        break;
                    case EGBObjectTypes.G_LED:
                        control = new CGBLed();
                        break;
                    case EGBObjectTypes.G_VIDEOBOX:
                        control = new CGBVideoBox();
                        break;
                    case EGBObjectTypes.G_MENUSTRIP:
                        control = new CGBMenuStrip();
                        break;
                    case EGBObjectTypes.G_TOOLSTRIPMENUITEM:
                        control = new CGBToolStripMenuItem();
                        break;
                    case EGBObjectTypes.G_MAINMENU:
                        control = new CGBMainMenu();
                        break;
                    default:
                        control = null;
                        break;

                }

                // Unknown control types are skipped. Later controls still keep their stored number
                // i, so numbers can then have gaps.
                if (control == null)
                    continue;

                // GBForm and ControlNumber are set before control.Load, which can rely on them to
                // build its own keys.
                control.GBForm = this;
                control.ControlNumber = i;
                control.Load(wb);
                m_controls.Add(control);
            }

            // The field is set directly, bypassing the Changed setter, so loading neither marks
            // the form dirty nor touches the builder's flag.
            m_changed = false;

            return true;
        }

        /// <summary>
        /// Blocks until this form's runtime mutex is free. Because a Mutex is owned by the thread
        /// that acquired it, UnlockRuntime must be called on the same thread.
        /// </summary>
        public void LockRuntime() 
        { 
            m_runtimeMutex.WaitOne(); 
        }

        /// <summary>
        /// The ToolTip is created lazily on first use and then shared by every control on this
        /// form.
        /// </summary>
        public void SetToolTip(Control control, string caption)
        {
            if (m_toolTip == null)
                m_toolTip = new ToolTip();

            m_toolTip.SetToolTip(control, caption);
        }

        /// <summary>
        /// Shows the form modeless. If the live window is already an open dialog, it returns 7653
        /// and nothing is shown. If it is already open modeless, it is brought to the front and
        /// activated instead of being created again.
        /// </summary>
        public int Show()
        {
            Form openForm = null;
            int retCode = ErrorCodes.NONE;
            CShowThread showThread = null;

            Control.CheckForIllegalCrossThreadCalls = false;

            if (m_runtimeForm != null && !m_runtimeForm.IsDisposed)
            {
                //make sure form is not in the list of dialogs
                foreach (Form f in m_openDialogs)
                {
                    openForm = f;

                    if (openForm == m_runtimeForm)
                        return 7653;
                }

                for (int i = 0; i < m_openModeless.Count; i++)
                {
                    openForm = m_openModeless[i];

                    if (openForm == m_runtimeForm)
                    {
                        openForm.Show();
                        openForm.Activate();
                        return ErrorCodes.NONE;
                    }
                }
            }

            // A new or disposed window is rebuilt before display.
            InitRuntime(true);

            showThread = new CShowThread(m_runtimeForm, null);
            // The window is registered before the thread starts, so FormClosed can find and remove
            // it even if it closes right away.
            m_openModeless.Add(m_runtimeForm);
            showThread.Start();

            return retCode;
        }

        /// <summary>
        /// Shows the form as a modal dialog on its own thread and returns at once. The dialog
        /// result is reported later through SetFormClosed from FormClosed.
        /// </summary>
        public int ShowDialog()
        {
            Form openForm = null;
            Form owner = null;
            int retCode = ErrorCodes.NONE;
            CDialogThread dialogThread = null;

            Control.CheckForIllegalCrossThreadCalls = false;

            // Preset to Cancel so that a dialog closed without setting a result reports Cancel.
            m_dialogResult = EGBDialogResults.G_DIALOGRESULT_CANCEL;

            if (m_runtimeForm != null && !m_runtimeForm.IsDisposed)
            {
                foreach (Form f in m_openDialogs)
                {
                    openForm = f;

                    if (openForm == m_runtimeForm)
                    {
                        // When a task is waiting on this form, it is told straight away that the
                        // show failed, with the same 7653 code that is returned, so it does not
                        // wait for a close that will not come.
                        if (m_task > 0 && !GUIBuilder.AllTasksStopped)
                            GUIBuilder.RCIF.SetFormClosed(m_task, m_name, (int)m_dialogResult, 7653);

                        return 7653;
                    }
                }

                foreach (Form f in m_openModeless)
                {
                    openForm = f;

                    if (openForm == m_runtimeForm)
                    {
                        if (m_task > 0 && !GUIBuilder.AllTasksStopped)
                            GUIBuilder.RCIF.SetFormClosed(m_task, m_name, (int)m_dialogResult, 7653);

                        return 7653;
                    }
                }
            }

            InitRuntime(true);

            owner = null;

            // The owner is CurrentForm if that is one of the open dialogs or modeless windows.
            // Otherwise it is the most recently shown dialog. With nothing open, the dialog has no
            // owner.
            if (CurrentForm != null)
            {
                foreach (Form f in m_openDialogs)
                {
                    openForm = f;

                    if (openForm == CurrentForm)
                    {
                        owner = openForm;
                        break;
                    }
                }

                if (owner == null)
                {
                    for (int i = 0; i < m_openModeless.Count; i++)
                    {
                        openForm = m_openModeless[i];

                        if (openForm == CurrentForm)
                        {
                            owner = openForm;
                            break;
                        }
                    }
                }
            }

            if (owner == null)
            {
                if (m_openDialogs.Count > 0)
                    owner = m_openDialogs.Peek();
            }

            dialogThread = new CDialogThread(m_runtimeForm, owner);
            // The dialog is pushed before its thread starts, so it becomes the top of the stack
            // that FormClosed pops.
            m_openDialogs.Push(m_runtimeForm);
            dialogThread.Start();

            return retCode;
        }

        /// <summary>
        /// Releases the mutex taken by LockRuntime; it must be called on the same thread, once per
        /// LockRuntime call.
        /// </summary>
        public void UnlockRuntime() 
        { 
            m_runtimeMutex.ReleaseMutex(); 
        }
        #endregion

        #region Run-time
        /// <summary>
        /// Runs when the runtime window has closed. It first runs the user's Closed function and
        /// waits for it, then removes the window from the open-dialog stack or modeless list and
        /// tells the waiting task the dialog result.
        /// </summary>
        void FormClosed(object sender, FormClosedEventArgs e)
        {
            SFuncParamInfo[] p = null;
            string functionName = null;
            p = null;

            m_shown = false;

            functionName = m_events["Closed"].Function;

            // An empty name or "(None)" means no Closed function is assigned.
            if (!String.IsNullOrEmpty(functionName) && functionName != "(None)")
            {
                // FormClosedInCycle reads true only while the Closed function is running.
                m_formClosedInCycle = true;
                p = GUIBuilder.GetFunctionParams(EGBEvents.GP_CLOSED);
                // The first parameter is the form name in double quotes, so a form named Main
                // passes "Main" with its quotes.
                p[0].Value = string.Format("\"{0}\"", m_name);
                Int32 taskID = GUIBuilder.MakeEventTaskID(FormNumber, 0, EGBEvents.GP_CLOSED);
                int taskType = GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
                GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Closed"].Function, p, taskType, true);
                m_formClosedInCycle = false;
            }
            m_closed = true;

            // For a modal window, the top of the dialog stack is popped. If the stack is already
            // empty, the method returns here and skips the video re-enable and the
            // all-forms-closed check below.
            if (m_runtimeForm.Modal)
            {
                if (m_openDialogs.Count == 0)
                {
                    return;
                }

                m_openDialogs.Pop();

                // The dialog result set while the form was open is handed to the task that called
                // ShowDialog.
                if (m_task > 0 && !GUIBuilder.AllTasksStopped)
                    GUIBuilder.RCIF.SetFormClosed(m_task, m_name, (int)m_dialogResult, ErrorCodes.NONE);
            }
            else
            {
                for (int i = 0; i < m_openModeless.Count; i++)
                {
                    if (m_openModeless[i] == m_runtimeForm)
                    {
                        m_openModeless.RemoveAt(i);
                        break;
                    }
                }
            }

            GUIBuilder.RCIF.EnableVideo(true);

            // Once neither a dialog nor a modeless window remains open, I/O updates stop and the
            // runtime is told that every form has closed.
            if (m_openDialogs.Count == 0 && m_openModeless.Count == 0)
            {
                GUIBuilder.NeedsIOUpdate = false;
                GUIBuilder.RCIF.AllFormsClosed();
            }
        }

        /// <summary>
        /// Shuts down runtime video in every video box before the window goes away, while its
        /// controls still exist.
        /// </summary>
        void FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < m_controls.Count; i++)
            {
                if (m_controls[i].ControlType == EGBObjectTypes.G_VIDEOBOX)
                {
                    CGBVideoBox video = (CGBVideoBox)m_controls[i];

                    if (video.RuntimeControl != null)
                        video.CloseRuntime();
                }
            }
        }

        /// <summary>
        /// Creates and initialises runtime timers when the window loads, then runs the user's Load
        /// function, if one is named, and waits for it to finish.
        /// </summary>
        void FormLoad(object sender, EventArgs e)
        {
            CGBControl control = null;
            SFuncParamInfo[] p = null;
            string functionName = null;
            p = null;

            foreach (CGBControl c in Controls)
            {
                control = c;
                if (control.ControlType == EGBObjectTypes.G_TIMER)
                {
                    control.CreateRuntime();
                    control.InitRuntime();
                }
            }


            functionName = m_events["Load"].Function;

            if (!String.IsNullOrEmpty(functionName) && functionName != "(None)")
            {
                p = GUIBuilder.GetFunctionParams(EGBEvents.GP_LOAD);
                p[0].Value = string.Format("\"{0}\"", m_name);
                Int32 taskID = GUIBuilder.MakeEventTaskID(FormNumber, 0, EGBEvents.GP_LOAD);
                int taskType = GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
                GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Load"].Function, p, taskType, true);
            }
        }

        /// <summary>
        /// Runs each time the window is shown. When this is the only open dialog, it forces the
        /// window to the foreground. Setting TopMost on and then off raises it above other windows
        /// without leaving it pinned on top.
        /// </summary>
        void FormShown(object sender, EventArgs e)
        {
            string functionName = null;

            if (m_openDialogs.Count == 1)
            {
                Utils.SetForegroundWindow((int)m_runtimeForm.Handle);
                Utils.ShowWindow((int)m_runtimeForm.Handle, 5);
                m_runtimeForm.TopMost = true;
                m_runtimeForm.TopMost = false;
            }

            // The resize handler is attached only on the first show while m_shown is false, and
            // only when a Resize function is named. This avoids subscribing twice and creating a
            // task for every resize when nothing would run.
            if (!m_shown)
            {
                functionName = m_events["Resize"].Function;

                if (!String.IsNullOrEmpty(functionName) && functionName != "(None)")
                    m_runtimeForm.Resize += new EventHandler(UserResize);
            }

            m_shown = true;
        }

        /// <summary>
        /// Cancelling stops the default WinForms handling of the title-bar help button and shows
        /// this form's help topic instead.
        /// </summary>
        void HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            HelpRequested(sender, null);
        }

        /// <summary>
        /// Opens the compiled help file at the topic given by RuntimeHelpID. The event arguments
        /// are not used, which is why HelpButtonClicked can pass null.
        /// </summary>
        void HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Utils.HtmlHelpDisplayContext(GUIBuilder.HelpFile, m_runtimeHelpID);
        }

        /// <summary>
        /// Runs the user's Resize function on every resize of the runtime window, passing the
        /// quoted form name, and waits for it to finish.
        /// </summary>
        void UserResize(object sender, EventArgs e)
        {
            SFuncParamInfo[] p = null;
            p = GUIBuilder.GetFunctionParams(EGBEvents.GP_RESIZE);
            p[0].Value = string.Format("\"{0}\"", m_name);
            Int32 taskID = GUIBuilder.MakeEventTaskID(FormNumber, 0, EGBEvents.GP_RESIZE);
            int taskType = GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
            GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Resize"].Function, p, taskType, true);
        }
        #endregion

        /// <summary>
        /// Owning builder; Changed, the runtime handlers and ShowDialog all go through it, so it
        /// must be set before they are used.
        /// </summary>
        public CGUIBuilder GUIBuilder;
        public CGBControl CurrentControl;
        /// <summary>
        /// Static and shared by all forms. ShowDialog uses it to pick an owner, and CloseRuntime
        /// clears it when it points at that form's window.
        /// </summary>
        public static Form CurrentForm;
        /// <summary>
        /// Used in the storage keys of Load and in the event task IDs, and compared with the static
        /// startup form number.
        /// </summary>
        public Int32 FormNumber;


        static int FORM_DEFAULT_WIDTH = 300;
        static int FORM_DEFAULT_HEIGHT = 300;

        /// <summary>
        /// 0 after IsStartupForm clears it; otherwise it holds the FormNumber of the startup form.
        /// </summary>
        static int m_startupForm = 0;

        string m_acceptButtonName;
        Color m_backColor;
        string m_cancelButtonName;
        bool m_changed;
        bool m_closed;
        bool m_controlBox;
        List<CGBControl> m_controls;
        static Stack<Form> m_openDialogs = new Stack<Form>();
        EGBDialogResults m_dialogResult;
        Form m_designForm;
        CGBGUIEvents m_events;
        EGBTaskTypes m_eventTaskType;
        FormBorderStyle m_formBorderStyle;
        /// <summary>
        /// Set only for the duration of the Closed function in FormClosed.
        /// </summary>
        bool m_formClosedInCycle;
        bool m_hasTimers;
        int m_height;
        bool m_helpButton;
        int m_helpID;
        int m_left;
        /// <summary>
        /// Modeless windows currently open across all forms, in the order they were shown;
        /// FormClosed removes entries by identity.
        /// </summary>
        static List<Form> m_openModeless = new List<Form>();
        bool m_maximizeBox;
        bool m_minimizeBox;
        string m_name;
        Form m_runtimeForm;
        int m_runtimeHelpID;
        Mutex m_runtimeMutex;
        /// <summary>
        /// True from the first FormShown until FormClosed; it prevents the resize handler from
        /// being attached twice.
        /// </summary>
        bool m_shown;
        FormStartPosition m_startPosition;
        /// <summary>
        /// Task waiting on this form. Only values above 0 get SetFormClosed notifications.
        /// </summary>
        int m_task;
        string m_text;
        ToolTip m_toolTip;
        int m_top;
        int m_width;
        FormWindowState m_windowState;
    }
}
