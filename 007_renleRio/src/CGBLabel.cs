/*
 * Describes a label, 80 by 20 by default, with Click and DblClick events and Click as the default.
 * InitFromComponent lets the base read the common properties and then replaces the back color with
 * the form's.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBLabel : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBLabel()
        {
            //
            // Constructor for the CGBLabel class.
            //
            m_controlType = EGBObjectTypes.G_LABEL;
            m_defaultHeight = 20;
            m_defaultWidth = 80;
            m_height = m_defaultHeight;
            m_text = "";
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            // A second event is registered here; the DefaultEvent line below still picks Click.
            m_events.Create(EGBEvents.GP_DBLCLICK, "DblClick", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBLabel()
        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Color color;
            Label label;

            // Order matters: the form's back color is assigned after the base call, so it is the
            // value kept.
            base.InitFromComponent(component);
            label = (Label)component;
            color = GBForm.BackColor;
            m_backColor = color;
        } // InitFromComponent()
        #endregion Public methods
    } // CGBLabel
} // renleRio
