/*
 * Wraps a menu strip for the form builder. MyMenuStrip overrides OnMouseDown with an empty body,
 * so neither the MenuStrip's own mouse-down handling nor the MouseDown event runs. CGBMenuStrip
 * offers a fixed set of seven GUI properties, copies colors and text from the design control, and
 * at run time sets its properties directly on the runtime control and routes its Click to
 * UserClick.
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
    /// Derived to intercept Mouse events
    /// </summary>
    internal class MyMenuStrip : System.Windows.Forms.MenuStrip
    {
        public MyMenuStrip()
        {
        }
        protected override void OnMouseDown(MouseEventArgs mea)
        {
        }
    } // MyMenuStrip

    /// <summary>
    /// 
    /// </summary>
    internal class CGBMenuStrip : CGBControl
    {
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBMenuStrip()
        {
            //
            // Constructor for the CGBMenuStrip( Class.
            //
            m_checked = false;
            // Defaults to 80 by 20 with text middle-left and unchecked; Click is the only event
            // and the default.
            m_controlType = EGBObjectTypes.G_MENUSTRIP;
            m_defaultHeight = 20;
            m_textAlign = ContentAlignment.MiddleLeft;
            m_defaultWidth = 80;
            m_height = m_defaultHeight;
            m_text = "";
            m_defaultTextAlign = m_textAlign;
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBMenuStrip()
        #endregion Constructors
        #region Public methods
        public override void GetGUIProps(renleRio.CGBGUIProperties props, CGBControl.EPropertyMode mode)
        {
            // The list is emptied first, so after this call it holds only the seven entries below,
            // sorted; the mode argument is not read.
            props.RemoveAll();
            props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, m_backColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, m_enabled, "", true, true, CGBGUIProperty.EStyle.DropDown);
            // Name and Text are edit fields with the AlphaNumeric style; Name gets 16 and an
            // underscore as its extra arguments, while Text gets 255 and a longer set of
            // punctuation.
            props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, m_name, m_name, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            props.Create(EGBProps.GP_FONT, "Font", EGBHelpIDs.GPHID_FONT, m_font, "", "", true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_FORECOLOR, "ForeColor", EGBHelpIDs.GPHID_FORECOLOR, m_foreColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_TEXT, "Text", EGBHelpIDs.GPHID_TEXT, m_text, m_text, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 255, @" '_()*&^%$#@.:+=-\/<>""?!,");
            props.Create(EGBProps.GP_VISIBLE, "Visible", EGBHelpIDs.GPHID_VISIBLE, m_visible, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Sort();
        } // GetGUIProps()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Color bColor;
            Color fColor;
            Control c = null;
            MyMenuStrip ms = null;

            // Does not call the base. Back color, fore color and text are read from the component
            // as a Control; the second cast requires it to be a MyMenuStrip, which is then
            // enabled.
            c = (Control)component;
            bColor = c.BackColor;
            m_backColor = bColor;
            fColor = c.ForeColor;
            m_foreColor = fColor;
            m_text = c.Text;
            ms = (MyMenuStrip)component;
            ms.Enabled = true;
        } // InitFromComponent()

        public override void InitRuntime()
        {
            // The base InitRuntime is not called, so only the properties set below reach the
            // runtime control.
            m_runtimeControl.BackColor = m_backColor;
            m_runtimeControl.Font = m_font;
            m_runtimeControl.Enabled = m_enabled;
            // ForeColor is assigned only when it differs; in Windows Forms an unassigned ForeColor
            // keeps following the parent, so equal values leave that link in place.
            if (m_runtimeControl.ForeColor != m_foreColor)
            {
                m_runtimeControl.ForeColor = m_foreColor;
            }
            m_runtimeControl.Visible = m_visible;
            //
            m_runtimeControl.Text = m_text;
            // Clicks on the strip are forwarded to the inherited UserClick handler.
            m_runtimeControl.Click += new System.EventHandler(this.UserClick);
        } // InitRuntime()
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            bool result;
            //
            result = base.Load(wb);
            //
            return result;
        } // Load()
        #endregion Public methods
    } // CGBMenuStrip
} // renleRio
