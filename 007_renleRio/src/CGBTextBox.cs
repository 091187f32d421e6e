/*
 * Describes a text box with its own settings for multiline, masking character, read-only, scroll
 * bars, word wrap, horizontal text alignment, an update flag and a bound variable name. Each
 * setting has a plain property over a field. Load and Save keep them all under a per-control key,
 * and InitRuntime applies the multiline, mask, read-only, scroll bar and word wrap settings to the
 * live TextBox and copies the design variable into the runtime variable. The base class handles
 * the common properties and is called first in every stage.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBTextBox : CGBControl
    {
        /// <summary>
        /// These HorizontalAlignment fields hide the inherited text alignment fields of the same
        /// names, so inside this class m_textAlign and m_defaultTextAlign mean these fields while
        /// base code keeps using its own.
        /// </summary>
        private HorizontalAlignment m_defaultTextAlign;
        /// <summary>
        /// (char)0 means no masking character.
        /// </summary>
        private char m_passwordChar;
        private bool m_readOnly;
        /// <summary>
        /// Starts as (None) and is overwritten from m_variable each time InitRuntime runs.
        /// </summary>
        private string m_runtimeVariable;
        private ScrollBars m_scrollBars;
        private HorizontalAlignment m_textAlign;
        /// <summary>
        /// Starts as true and is kept across Load and Save under the Update key.
        /// </summary>
        private bool m_update;
        private string m_variable;
        private bool m_wordWrap;
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBTextBox()
        {
            //
            // Constructor for the CGBTextBox class.
            //
            m_defaultHeight = 20;
            // Defaults: 60 by 20, a Fixed3D border, left alignment, single line, no mask,
            // editable, no scroll bars, word wrap and update on, and no variable. KeyPress is the
            // default event, and Click is also registered.
            m_defaultBorderStyle = BorderStyle.Fixed3D;
            m_borderStyle = m_defaultBorderStyle;
            m_defaultTextAlign = HorizontalAlignment.Left;
            m_defaultWidth = 60;
            m_controlType = EGBObjectTypes.G_TEXTBOX;
            m_height = m_defaultHeight;
            m_multiline = false;
            m_passwordChar = (char)0;
            m_readOnly = false;
            m_runtimeVariable = "(None)";
            m_scrollBars = ScrollBars.None;
            m_text = "";
            m_textAlign = m_defaultTextAlign;
            m_update = true;
            m_variable = "(None)";
            m_width = m_defaultWidth;
            m_wordWrap = true;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.Create(EGBEvents.GP_KEYPRESS, "KeyPress", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_KEYPRESS;
        } // CGBTextBox()
        #endregion Constructors
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        public bool Multiline
        {
            // The value is the inherited m_multiline; the attributes only shape how the bool
            // crosses into unmanaged code, as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool multiline = false;
                //
                multiline = m_multiline;
                //
                return multiline;
            } // get: Multiline
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_multiline = value;
            } // set: Multiline
        } // Multiline
        /// <summary>
        /// 
        /// </summary>
        public char PasswordChar
        {
            // Marshalled as an unsigned 16-bit value for interop callers.
            [return: MarshalAs(UnmanagedType.U2)]
            get
            {
                char passwordChar = (char)0;
                //
                passwordChar = m_passwordChar;
                //
                return passwordChar;
            } // get: PasswordChar
            [param: MarshalAs(UnmanagedType.U2)]
            set
            {
                m_passwordChar = value;
            } // set: PasswordChar
        } // PasswordChar
        /// <summary>
        /// 
        /// </summary>
        public ScrollBars ScrollBars
        {
            get
            {
                ScrollBars scrollBars = ScrollBars.None;
                //
                scrollBars = m_scrollBars;
                //
                return scrollBars;
            } // get: ScrollBars
            set
            {
                m_scrollBars = value;
            } // set: ScrollBars
        } // ScrollBars
        /// <summary>
        /// 
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                HorizontalAlignment textAlign = HorizontalAlignment.Left;
                //
                textAlign = m_textAlign;
                //
                return textAlign;
            } // get: TextAlign
            set
            {
                m_textAlign = value;
            } // set: TextAlign
        } // TextAlign
        /// <summary>
        /// 
        /// </summary>
        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool readOnly = false;
                //
                readOnly = m_readOnly;
                //
                return readOnly;
            } // get: ReadOnly
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_readOnly = value;
            } //set: ReadOnly
        } // ReadOnly
        /// <summary>
        /// 
        /// </summary>
        public string RuntimeVariable
        {
            get
            {
                string runtimeVariable;
                //
                runtimeVariable = m_runtimeVariable;
                //
                return runtimeVariable;
            } // get: RuntimeVariable
            set
            {
                // Can be set freely, but InitRuntime replaces it with Variable.
                m_runtimeVariable = value;
            } // set: RuntimeVariable
        } // RuntimeVariable
        /// <summary>
        /// 
        /// </summary>
        public bool Update
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool update = false;
                //
                update = m_update;
                //
                return update;
            } // get: Update
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_update = value;
            } // set: Update
        } // Update
        /// <summary>
        /// 
        /// </summary>
        public string Variable
        {
            get
            {
                return m_variable;
            } // get: Variable
            set
            {
                m_variable = value;
            } // set: Variable
        } // Variable
        /// <summary>
        /// 
        /// </summary>
        public bool WordWrap
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool wordWrap;
                //
                wordWrap = m_wordWrap;
                //
                return wordWrap;
            } // get: WordWrap
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_wordWrap = value;
            } // set: WordWrap
        } // WordWrap
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            TextBox textBox = null;

            base.InitFromComponent(component);
            // The cast requires the component to be a TextBox; no text-box-specific values are
            // read from it.
            textBox = (TextBox)component;
        } // InitFromComponent()
        /// <summary>
        /// Initialize the Text Box runtime properties
        /// </summary>
        public override void InitRuntime()
        {
            TextBox textBox = null;

            //
            // Call the base class to set the common properties
            //
            base.InitRuntime();
            // The runtime variable is reset from the design variable before the control settings
            // are applied, so any value set through RuntimeVariable before this call is replaced.
            this.m_runtimeVariable = m_variable;

            // The cast requires the runtime control to be a TextBox.
            textBox = (TextBox)m_runtimeControl; //cast to the type for this class
            //
            // Set the specific properties
            //
            
            textBox.Multiline = m_multiline;
            textBox.PasswordChar = m_passwordChar;
            textBox.ReadOnly = m_readOnly;
            textBox.ScrollBars = m_scrollBars;
            textBox.WordWrap = m_wordWrap;
        } // InitRuntime()
        /// <summary>
        /// 
        /// </summary>
        /// <param name="wb"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            string portPrefix;
            string tempString = null;
            //
            base.Load(wb);
            // Keys take the form Form{form}/Control{control}/Name; for example, form 1, control 7
            // reads Form1/Control7/ReadOnly.
            portPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            wb.EnvGetValue(portPrefix + "PasswordChar", "", ref tempString);
            // The masking character is stored as a string. An empty value leaves m_passwordChar
            // unchanged, which is (char)0 after construction; otherwise only the first character
            // is used, so a stored * gives '*'.
            if (tempString.Length > 0)
            {
                m_passwordChar = tempString[0];
            }
            m_multiline = wb.EnvGetValue(portPrefix + "Multiline", false);
            m_readOnly = wb.EnvGetValue(portPrefix + "ReadOnly", false);
            // ScrollBars is stored as its integer enum value; the fallback 0 is ScrollBars.None.
            m_scrollBars = (ScrollBars)wb.EnvGetValue(portPrefix + "ScrollBars", 0);
            // Alignment falls back to this class's default, Left, passed as an integer.
            m_textAlign = (HorizontalAlignment)wb.EnvGetValue(portPrefix + "TextAlign", (int)m_defaultTextAlign);
            m_update = wb.EnvGetValue(portPrefix + "Update", true);
            // The variable name falls back to (None), the same marker the constructor uses.
            wb.EnvGetValue(portPrefix + "Variable", "(None)", ref m_variable);
            m_wordWrap = wb.EnvGetValue(portPrefix + "WordWrap", true);
            // Returns true whatever base.Load returned.
            return true;
        } // Load()
        /// <summary>
        /// No mask character is written as an empty value.
        /// </summary>
        public override Boolean Save(CWBCommon wb)
        {
            string portPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            base.Save(wb);
            // Writes the mask as a one-character string so that Load can take its first character
            // back; for example, '#' is written as #.
            wb.EnvSetValue(portPrefix + "PasswordChar", m_passwordChar == (char)0 ? "" : m_passwordChar.ToString());
            // Every key written here matches one that Load reads, so renaming a key on one side
            // means changing the other too.
            wb.EnvSetValue(portPrefix + "Multiline", m_multiline);
            wb.EnvSetValue(portPrefix + "ReadOnly", m_readOnly);
            wb.EnvSetValue(portPrefix + "ScrollBars", (int)m_scrollBars);
            wb.EnvSetValue(portPrefix + "TextAlign", (int)m_textAlign);
            wb.EnvSetValue(portPrefix + "Update", m_update);
            wb.EnvSetValue(portPrefix + "Variable", m_variable);
            wb.EnvSetValue(portPrefix + "WordWrap", m_wordWrap);
            // Returns true whatever base.Save returned.
            return true;
        } // Save()
        #endregion Public methods
    } // CGBTextBox
} // renleRio
