using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBListBox : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBListBox()
        {
            //
            // Constructor for the CGBListBox class.
            //
            m_controlType = EGBObjectTypes.G_LISTBOX;
            // A list box uses the window colour and a sunken border, like other edit fields.
            m_defaultBackColor = SystemColors.Window;
            m_backColor = m_defaultBackColor;
            m_defaultBorderStyle = BorderStyle.Fixed3D;
            m_borderStyle = m_defaultBorderStyle;
            // Starts 30 wide by 60 high.
            m_defaultHeight = 60;
            m_defaultWidth = 30;
            m_height = m_defaultHeight;
            m_text = "";
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.Create(EGBEvents.GP_DBLCLICK, "DblClick", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBListBox()
        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            ListBox listBox = null;

            // Only the common properties are copied; nothing specific to a list box is read from
            // the component.
            base.InitFromComponent(component);
            listBox = (ListBox)component;
        } // InitFromComponent()

        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            ListBox listBox = null;
            //
            // Call the base class to set the common properties
            //
            base.InitRuntime();
            listBox = (ListBox)m_runtimeControl;  //cast to the type for this class
            //
            // Set the specific properties
            //
            listBox.Sorted = m_sorted;
        } // InitRuntime()
        #endregion Public methods
    } // CGBListBox
} // renleRio
