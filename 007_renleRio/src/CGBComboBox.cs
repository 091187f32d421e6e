/*
 * Describes a combo box whose one extra setting, the drop-down style, passes through every stage.
 * InitFromComponent reads it from the designer's ComboBox, Load and Save keep it in the workbench
 * environment under a per-control key, and InitRuntime applies it to the live control together
 * with the inherited sorted flag. The base class handles the common properties in each stage and
 * is called first.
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
    internal class CGBComboBox : CGBControl
    {
        private ComboBoxStyle m_dropDownStyle;
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBComboBox()
        {
            //
            // Constructor for the CGBComboBox class.
            //
            m_controlType = EGBObjectTypes.G_COMBOBOX;
            // Unlike most controls here, the back color defaults to the system window color, and
            // the style defaults to DropDown, which is also the fallback Load passes.
            m_defaultBackColor = SystemColors.Window;
            m_backColor = m_defaultBackColor;
            m_defaultHeight = 20;
            m_defaultWidth = 60;
            m_dropDownStyle = ComboBoxStyle.DropDown;
            m_height = m_defaultHeight;
            m_text = "";
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBComboBox()
        #endregion Constructors
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                ComboBoxStyle dropDownStyle;
                //
                dropDownStyle = m_dropDownStyle;
                //
                return dropDownStyle;
            } // get: DropDownStyle
            set
            {
                m_dropDownStyle = value;
            } // set: DropDownStyle
        } // DropDownStyle
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            ComboBox comboBox = null;
            //
            base.InitFromComponent(component);
            comboBox = (ComboBox)component;
            m_dropDownStyle = comboBox.DropDownStyle;
        } // InitFromComponent()
        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            ComboBox comboBox = null;
            //
            // Call the base class to set the common properties
            //
            base.InitRuntime();
            comboBox = (ComboBox)m_runtimeControl;  //cast to the type for this class
            //
            // Set the specific properties
            //
            comboBox.DropDownStyle = m_dropDownStyle;
            // m_sorted is inherited; no member of this class changes it.
            comboBox.Sorted = m_sorted;
        } // InitRuntime()

        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            string sPrefix;
            //
            base.Load(wb);
            // Keys are scoped by form and control number; for example, form 2, control 5 reads
            // Form2/Control5/DropDownStyle. The style is stored as its integer enum value and cast
            // back.
            sPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            m_dropDownStyle = (ComboBoxStyle)wb.EnvGetValue(sPrefix + "DropDownStyle", (int)ComboBoxStyle.DropDown);
            // Returns true whatever base.Load returned.
            return true;
        } // Load()
        public override Boolean Save(CWBCommon wb)
        {
            base.Save(wb);
            // Writes under the same key that Load reads, after the base has saved the common
            // properties, so the two methods must stay in step.
            wb.EnvSetValue(string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber) + "DropDownStyle", (int)m_dropDownStyle);
            return true;
        } // Save()
        #endregion Public methods
    } // CGBComboBox
} // renleRio
