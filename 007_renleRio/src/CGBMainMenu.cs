/*
 * Describes a main-menu element for the GUI builder. The constructor sets defaults and registers
 * Click as the default event, and GetGUIProps rebuilds the list of editable properties.
 * InitFromComponent and InitRuntime each attach a menu holding a "File" item, one to the design
 * form and the other to the runtime form.
 */
namespace renleRio
{
    using beldaNor;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class CGBMainMenu : CGBControl
    {
        /// <summary>
        /// The default size is 80 by 20, with empty, middle-left aligned text; the current size and
        /// alignment start from those defaults.
        /// </summary>
        public CGBMainMenu()
        {
            this.m_checked = false;
            this.m_controlType = EGBObjectTypes.G_MAINMENU;
            this.m_defaultHeight = 20;
            this.m_defaultTextAlign = ContentAlignment.MiddleLeft;
            this.m_defaultWidth = 80;
            this.m_height = this.m_defaultHeight;
            this.m_text = "";
            this.m_textAlign = this.m_defaultTextAlign;
            this.m_width = this.m_defaultWidth;
            this.m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            this.m_events.DefaultEvent = EGBEvents.GP_CLICK;
        }

        public override void GetGUIProps(CGBGUIProperties props, CGBControl.EPropertyMode mode)
        {
            // The list is cleared first, so calling this again never duplicates entries; Sort
            // orders the list once all seven properties are added.
            props.RemoveAll();
            props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, this.m_backColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, this.m_enabled, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, this.m_name, this.m_name, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 0x10, "_");
            props.Create(EGBProps.GP_FONT, "Font", EGBHelpIDs.GPHID_FONT, this.m_font, "", "", true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_FORECOLOR, "ForeColor", EGBHelpIDs.GPHID_FORECOLOR, this.m_foreColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
            props.Create(EGBProps.GP_TEXT, "Text", EGBHelpIDs.GPHID_TEXT, this.m_text, this.m_text, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 0xff, " '_()*&^%$#@.:+=-\\/<>\"?!,");
            props.Create(EGBProps.GP_VISIBLE, "Visible", EGBHelpIDs.GPHID_VISIBLE, this.m_visible, "", true, true, CGBGUIProperty.EStyle.DropDown);
            props.Sort();
        }

        public override void InitFromComponent(System.ComponentModel.IComponent component)
        {
            MainMenu menu = null;
            // The cast throws InvalidCastException for any component that is not a MainMenu, and
            // each call appends another "File" item to that same menu.
            menu = (MainMenu) component;
            menu.MenuItems.Add("File");
            this.GBForm.DesignForm.Menu = menu;
        }
        
        public override void InitRuntime()
        {
            MainMenu menu = null;
            // A new menu is built on every call, so the runtime form never shares the design-time
            // menu instance.
            menu = new MainMenu();
            menu.MenuItems.Add("File");
            this.GBForm.RuntimeForm.Menu = menu;
        }

        /// <summary>
        /// Marshals the result as a one-byte boolean; the value is exactly what the base Load
        /// returns.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Load(CWBCommon wb)
        {
            bool flag;
            bool flag2 = base.Load(wb);
            flag = flag2;
            return flag;
        }
    }
}
