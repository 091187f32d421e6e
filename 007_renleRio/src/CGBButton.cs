using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBButton : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBButton()
        {
            //
            // Constructor for the CGBButton class.
            //
            m_controlType = EGBObjectTypes.G_BUTTON;
            // Defaults are set before m_height and m_width so the starting size always equals the
            // default size, 60 wide by 30 high.
            m_defaultHeight = 30;
            m_defaultWidth = 60;
            m_height = m_defaultHeight;
            m_text = "";
            m_textAlign = ContentAlignment.MiddleCenter;
            m_defaultTextAlign = ContentAlignment.MiddleCenter;
            m_width = m_defaultWidth;
            // Click is the only event a button offers, so it is also the default event.
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBButton()
        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Button button = null;

            // The base class copies the common properties first; the cast then throws
            // InvalidCastException if the component is not a Button.
            base.InitFromComponent(component);
            button = (Button)component;
        } // InitFromComponent()
        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            Button button = null;

            //
            // Call the base class to set the common properties
            //
            base.InitRuntime();
            // The cast relies on the base class having created a Button as the runtime control.
            button = (Button)m_runtimeControl;  //cast to the type for this class
            //
            // Set the specific properties
            //
            if (m_backColorMode == EBackColorMode.VisualStyle)
            {
                // With the standard colour mode the button keeps the visual style back colour;
                // otherwise m_backColor from the base class must show through, which needs this
                // flag off.
                button.UseVisualStyleBackColor = true;
            }
            else
            {
                button.UseVisualStyleBackColor = false;
            }
        } // InitRuntime()
        #endregion Public methods
    } // CGBButton
} // renleRio
