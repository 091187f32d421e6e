/*
 * Describes a designer menu item and rebuilds the parent link of its runtime ToolStripItem. Save
 * stores the name of the design item's Owner strip, its OwnerItem parent, or both, under the form
 * and control key prefix. Load reads those names back. InitRuntime then looks the name up in
 * GBForm and adds the runtime item to that MyMenuStrip's Items or to the parent menu item's
 * DropDownItems. The parent's runtime object must already exist when a child's InitRuntime runs.
 * InitFromComponent copies the colours and text of an existing item into the stored fields.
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
	internal class CGBMenuItem : CGBControl
	{
		// Constructors
		public CGBMenuItem()
		{
			m_checked = false;
			m_controlType = EGBObjectTypes.G_MENUITEM;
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
		public override void CreateRuntime()
		{
		}
		public override void GetGUIProps(CGBGUIProperties props, EPropertyMode mode)
		{
			props.RemoveAll();
			props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, m_backColor, "", true, true, CGBGUIProperty.EStyle.EllipsesButton);
			props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, m_enabled, "", true, true, CGBGUIProperty.EStyle.DropDown);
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
			ToolStripItem bc = (ToolStripItem)component;
			// The later cast to ToolStripMenuItem throws InvalidCastException when the component
			// is another kind of ToolStripItem.
			System.Drawing.Color clr = bc.BackColor;
			m_backColor = clr;
			winforms.ToolStripMenuItem mi;
			clr = bc.ForeColor;
			m_foreColor = clr;
			m_text = bc.Text;
			mi = (winforms.ToolStripMenuItem)component;
		}
		public override void InitRuntime()
		{
            // Owner takes precedence, so an item with both names set goes only onto the strip.
            // With neither name set, the item is attached nowhere but still gets its properties.
            if (!string.IsNullOrEmpty(m_owner))
            {
                ((MyMenuStrip)GBForm[m_owner].RuntimeControl).Items.Add(m_runtimeToolStripItem);
            }
            else if (!string.IsNullOrEmpty(m_ownerItem))
            {
                ((winforms.ToolStripMenuItem)GBForm[m_ownerItem].RuntimeToolStripItem).DropDownItems.Add(m_runtimeToolStripItem);
            }
                        
			m_runtimeToolStripItem.BackColor = m_backColor;
			m_runtimeToolStripItem.Enabled = m_enabled;
			m_runtimeToolStripItem.Font = m_font;
			if (m_runtimeToolStripItem.ForeColor != m_foreColor)
				m_runtimeToolStripItem.ForeColor = m_foreColor;
			m_runtimeToolStripItem.Visible = m_visible;
			m_runtimeToolStripItem.Text = m_text;
			m_runtimeToolStripItem.Click += new System.EventHandler(UserClick);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Load(CWBCommon wb)
		{
			string entry;
			// For form 2, control 5 the prefix is "Form2/Control5/", so the keys become
			// "Form2/Control5/Owner" and "Form2/Control5/OwnerItem".
			entry = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
			
			bool bOk = base.Load(wb);
			if (bOk)
			{
                // These are read only after the base load succeeds, and "" is passed as the
                // default, which leads InitRuntime into its other branch.
                wb.EnvGetValue(entry + "Owner", "", ref m_owner);
                wb.EnvGetValue(entry + "OwnerItem", "", ref m_ownerItem);
			}
			return bOk;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Save(CWBCommon wb)
		{
			string entry;
			entry = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
			
			bool bOk = base.Save(wb);
			if (bOk)
			{
				// Each key is written only when the design item has that parent; otherwise the
				// field keeps its earlier value and nothing is written for it.
				if (m_designToolStripItem.Owner != null)
				{
					m_owner = m_designToolStripItem.Owner.Name;
					wb.EnvSetValue(entry + "Owner", m_owner);
				}
				if (m_designToolStripItem.OwnerItem != null)
				{
					m_ownerItem = m_designToolStripItem.OwnerItem.Name;
					wb.EnvSetValue(entry + "OwnerItem", m_ownerItem);
				}
			}
			return bOk;
		}
	}
}
