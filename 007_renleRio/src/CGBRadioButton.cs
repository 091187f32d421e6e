/*
 * Describes a radio button, 80 by 20 with text middle-left and Click as its default event.
 * InitFromComponent lets the base read the common properties and then takes the form's back color.
 * InitRuntime copies the inherited checked flag to the live RadioButton and makes it a tab stop.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBRadioButton : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBRadioButton()
        {
            //
            // Constructor for the CGBRadioButton class.
            //
            m_controlType = EGBObjectTypes.G_RADIOBUTTON;
            m_defaultHeight = 20;
            m_textAlign = ContentAlignment.MiddleLeft;
            m_defaultWidth = 80;
            m_height = m_defaultHeight;
            m_text = "";
            m_defaultTextAlign = m_textAlign;
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBRadioButton()

        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        public bool Checked
        {
            // Marshalled as a one-byte bool for interop callers; the value itself is the inherited
            // m_checked.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool radioButtonIsChecked = false;
                //
                radioButtonIsChecked = m_checked;
                //
                return radioButtonIsChecked;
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
            RadioButton radioButton;

            // The form's back color is set after the base call, so it wins over any back color the
            // base assigned.
            base.InitFromComponent(component);
            radioButton = (RadioButton)component;
            color = GBForm.BackColor;
            m_backColor = color;
        } // InitFromComponent()
        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            // TabStop is forced on at run time, after the common properties and before Checked is
            // applied.
            base.InitRuntime();
            ((RadioButton)m_runtimeControl).TabStop = true;
            ((RadioButton)m_runtimeControl).Checked = m_checked;
        } // InitRuntime()

        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            bool result;

            // Returns the base result unchanged; no radio-specific keys are read.
            result = base.Load(wb);
            
            return result;
        } // Load()
        #endregion Public methods
    } // CGBRadioButton
} // renleRio
