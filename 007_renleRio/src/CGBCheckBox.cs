/*
 * Describes a check box for the form builder. The constructor sets its size, a left-middle text
 * alignment and a Click event that is also the default. InitFromComponent reads the checked state
 * back from the designer's CheckBox, and InitRuntime copies it onto the live control. The checked
 * flag lives in the inherited m_checked field, which the Checked property reads and writes
 * directly.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBCheckBox : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBCheckBox()
        {
            //
            // Constructor for the CBCheckBox Class.
            //
            m_checked = false;
            // Defaults are 80 by 20 with text aligned middle-left; m_defaultTextAlign is copied
            // from m_textAlign so the two start out equal.
            m_controlType = EGBObjectTypes.G_CHECKBOX;
            m_defaultHeight = 20;
            m_textAlign = ContentAlignment.MiddleLeft;
            m_defaultWidth = 80;
            m_height = m_defaultHeight;
            m_text = "";
            m_defaultTextAlign = m_textAlign;
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBCheckBox()
        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        public bool Checked
        {
            // The MarshalAs attributes only matter for interop, where the bool crosses as a single
            // byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool checkBoxIsChecked = false;
                //
                checkBoxIsChecked = m_checked;
                //
                return checkBoxIsChecked;
            } // get: Checked
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_checked = value;
            } // set: Checked
        } // Checked
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Color color;
            CheckBox checkBox;

            // The base call runs first so the common properties are filled before the checked
            // state and back color are taken; the form's back color then replaces any back color
            // the base assigned.
            base.InitFromComponent(component);
            checkBox = (CheckBox)component;
            m_checked = checkBox.Checked;
            color = GBForm.BackColor;
            m_backColor = color;
        } // InitFromComponent()
        /// <summary>
        /// Initializes runtime-specific aspects of this control
        /// </summary>
        public override void InitRuntime()
        {
            base.InitRuntime();
            ((CheckBox)m_runtimeControl).Checked = m_checked;
        } // InitRuntime()
        /// <summary>
        /// 
        /// </summary>
        /// <param name="wb"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            bool result;

            result = base.Load(wb);
            
            return result;
        } // Load()
        #endregion Public methods
    } // CGBCheckBox
} // renleRio
