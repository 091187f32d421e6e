/*
 * Describes a designer menu control and pushes its settings onto a live control. The constructor
 * sets default values, which start at 80 by 20, with middle-left text and empty text, and it makes
 * Click the default event. GetGUIProps builds the property list that the designer shows.
 * InitRuntime copies the stored values onto the runtime control and routes its Click to UserClick.
 * Load adds nothing to the base class.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using beldaNor;
using renleRio;

using winforms = System.Windows.Forms;

namespace renleRio
{
	internal class CGBMenu : CGBControl
	{
		// Constructors
		public CGBMenu()
		{
			m_checked = false;
			m_controlType = EGBObjectTypes.G_MENU;
 			m_defaultHeight = 20;
			m_defaultTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			m_defaultWidth = 80;
			m_height = m_defaultHeight;
			m_text = "";
			m_textAlign = m_defaultTextAlign;
			m_width = m_defaultWidth;
			
			// define events
			m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
			m_events.DefaultEvent = EGBEvents.GP_CLICK;
		}
	
		// CoClassBase methods
		public override void GetGUIProps(CGBGUIProperties props, EPropertyMode mode)
		{
			// The list is cleared first so that repeated calls rebuild it instead of adding to it,
			// and Sort runs only after all seven entries are added.
			props.RemoveAll();
			props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, m_backColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
			props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, m_enabled, "", true, true, CGBGUIProperty.EStyle.DropDown);
			// Name and Text are both alphanumeric edit fields. Name passes 16 and only the
			// underscore as further arguments, while Text passes 255 and a wider punctuation set.
			props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, m_name, m_name, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
			props.Create(EGBProps.GP_FONT, "Font", EGBHelpIDs.GPHID_FONT, m_font, "", "", true, CGBGUIProperty.EStyle.EllipsesButton);
			props.Create(EGBProps.GP_FORECOLOR, "ForeColor", EGBHelpIDs.GPHID_FORECOLOR, m_foreColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
			props.Create(EGBProps.GP_TEXT, "Text", EGBHelpIDs.GPHID_TEXT, m_text, m_text, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 255, " '_()*&^%$#@.:+=-\\/<>\"?!,");
			props.Create(EGBProps.GP_VISIBLE, "Visible", EGBHelpIDs.GPHID_VISIBLE, m_visible, "", true, true, CGBGUIProperty.EStyle.DropDown);
			props.Sort();
		}
		public override void InitFromComponent(IComponent component)
		{
			// Runtime inits
			beldaNor.Menu bc = (beldaNor.Menu)component;
		}
		public override void InitRuntime()
		{
			m_runtimeControl.BackColor = m_backColor;
			m_runtimeControl.Enabled = m_enabled;
			if (m_runtimeControl.ForeColor != m_foreColor)
				m_runtimeControl.ForeColor = m_foreColor;
			m_runtimeControl.Visible = m_visible;
			m_runtimeControl.Text = m_text;
			// Each call adds one more subscription, so InitRuntime is meant to run once for each
			// runtime control; a second call would make UserClick run twice per click.
			m_runtimeControl.Click += new System.EventHandler(UserClick);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Load(CWBCommon wb)
		{
			bool bOk = base.Load(wb);
			return bOk;
		}
	}
}
