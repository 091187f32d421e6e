/*
 * Describes a group box, 60 by 60 by default, with Click as its default event. InitFromComponent
 * does not call the base; it copies the designer GroupBox's position and size itself, takes the
 * text from the component's Name rather than its Text, and uses the form's back color.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBGroupBox : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBGroupBox()
        {
            //
            // Constructor for the CGBGroupBox class
            //
            m_controlType = EGBObjectTypes.G_GROUPBOX;
            m_defaultHeight = 60;
            m_defaultWidth = 60;
            m_height = m_defaultHeight;
            m_text = "";
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        }  // CGBGroupBox()
        #endregion Constructors
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Color color;
            GroupBox groupBox;

            // The cast throws if the component is not a GroupBox.
            groupBox = (GroupBox)component;
            color = GBForm.BackColor;
            m_backColor = color;
            m_height = groupBox.Height;
            m_left = groupBox.Left;
            m_text = groupBox.Name;
            m_top = groupBox.Top;
            m_width = groupBox.Width;
        }  //  InitFromComponent()
        #endregion Public methods
    }  //  CGBGroupBox
} // renleRio
