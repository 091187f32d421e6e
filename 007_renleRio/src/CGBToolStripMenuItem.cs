/*
 * Describes a menu item control. The constructor sets size and text defaults and registers a Click
 * event. GetGUIProps lists the editable properties, and InitFromComponent copies colors and text
 * from an existing designer item. At run time CreateRuntime builds a detached ToolStripMenuItem.
 * InitRuntime then attaches it either to a top-level menu strip or to a parent item's drop-down,
 * applies the stored appearance and hooks Click. Save takes the owner names from the design-time
 * item, and Load reads them back after the base keys load.
 */
namespace renleRio 
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using beldaNor;
    using System.ComponentModel;

    /// <summary>
    /// CGBToolStripMenuItem Class
    /// </summary>
    internal class CGBToolStripMenuItem : CGBControl 
    {
        /// <summary>
        /// Constructor for CGBToolStripMenuItem
        /// </summary>
        public CGBToolStripMenuItem() 
            : base()
        {
            // The item defaults to 80 by 20 with middle-left text, and its height and width start
            // at those defaults.
            m_checked = false;
            m_controlType = EGBObjectTypes.G_TOOLSTRIPMENUITEM;
            m_defaultHeight = 20;
            m_defaultTextAlign = ContentAlignment.MiddleLeft;
            m_defaultWidth = 80;
            m_height = m_defaultHeight;
            m_text = "";
            m_textAlign = m_defaultTextAlign;
            m_width = m_defaultWidth;

            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        }

        /// <summary>
        /// Creates a new RuntimeControl for this GP object
        /// </summary>
        /// 
        public override void CreateRuntime() 
        {
            // Creates the runtime item detached; InitRuntime later inserts it into its owner, so
            // the owner's runtime object must exist by then.
            m_runtimeToolStripItem = new ToolStripMenuItem();
        }

        /// <summary>
        /// Initializes the GUIProps for this object
        /// </summary>
        /// <param name="props">the property list to fill</param>
        /// <param name="mode">the Property Mode to refresh</param>
        /// 
        public override void GetGUIProps(CGBGUIProperties props, CGBControl.EPropertyMode mode) 
        {
            // Rebuilt from scratch on each call, then the seven properties are sorted for display.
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

        /// <summary>
        /// Initializes the contents of this object based on an existing Component
        /// </summary>
        /// <param name="component">the component to copy from</param>
        /// 
        public override void InitFromComponent(IComponent component) 
        {
            // Copies the background color, foreground color and text from an existing designer
            // item.
            ToolStripItem ctrl = (ToolStripItem)component;
            Color color = ctrl.BackColor;
            m_backColor = color;
            color = ctrl.ForeColor;
            m_foreColor = color;
            m_text = ctrl.Text;
            // The discarded cast throws InvalidCastException when the component is a ToolStripItem
            // of another kind, so only menu items are accepted.
            ToolStripMenuItem _ = (ToolStripMenuItem)component;
        }

        /// <summary>
        /// Initializes this RuntimeControl at before Runtime
        /// </summary>
        /// 
        public override void InitRuntime() 
        {
            // An item with an Owner name goes onto that menu strip's top level; otherwise an item
            // with an OwnerItem name goes into that parent item's drop-down. With both set, Owner
            // wins, and with neither the item is attached nowhere. Both are looked up by name on
            // GBForm, and the owner's runtime object must already exist.
            if (!string.IsNullOrEmpty(m_owner)) 
            {
                ((MyMenuStrip)(GBForm[m_owner].RuntimeControl)).Items.Add(m_runtimeToolStripItem);
            }
            else if (!string.IsNullOrEmpty(m_ownerItem)) 
            {
                ((ToolStripMenuItem)(GBForm[m_ownerItem].RuntimeToolStripItem)).DropDownItems.Add(m_runtimeToolStripItem);
            }
            m_runtimeToolStripItem.BackColor = m_backColor;
            m_runtimeToolStripItem.Enabled = m_enabled;
            m_runtimeToolStripItem.Font = m_font;
            if (m_runtimeToolStripItem.ForeColor != m_foreColor) 
            {
                m_runtimeToolStripItem.ForeColor = m_foreColor;
            }
            m_runtimeToolStripItem.Visible = m_visible;
            m_runtimeToolStripItem.Text = m_text;
            m_runtimeToolStripItem.Click += new EventHandler(UserClick);
        }

        /// <summary>
        /// Loads this object from a previously saved ENV
        /// </summary>
        /// <param name="wb">the workbench holding the ENV</param>
        /// 
        public override bool Load(CWBCommon wb) 
        {
            string prefix;

            prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);
            // Owner keys are read only after base.Load succeeds; on failure the owner fields keep
            // their previous values and false is returned. Missing keys give empty strings, which
            // InitRuntime treats as unowned.
            bool result = base.Load(wb);
            if (result) 
            {
                wb.EnvGetValue(prefix + "Owner", "", ref m_owner);
                wb.EnvGetValue(prefix + "OwnerItem", "", ref m_ownerItem);
            }
            return result;
        }

        /// <summary>
        /// Saves this object to the ENV
        /// </summary>
        /// <param name="wb">the workbench holding the ENV</param>
        ///
        public override bool Save(CWBCommon wb) 
        {
            string prefix;

            prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);
            bool result = base.Save(wb);
            if (result) 
            {
                // Owner names come from the live design-time item at save time; when that item or
                // its owner is absent, neither the field nor the key is written, so m_owner keeps
                // its previous value.
                if ((m_designToolStripItem != null) && (m_designToolStripItem.Owner != null)) 
                {
                    m_owner = m_designToolStripItem.Owner.Name;
                    wb.EnvSetValue(prefix + "Owner", m_owner);
                }
                if ((m_designToolStripItem != null) && (m_designToolStripItem.OwnerItem != null)) 
                {
                    // OwnerItem is the parent menu item of a drop-down entry; both keys are
                    // written when the design item has both an owner and an owner item.
                    m_ownerItem = m_designToolStripItem.OwnerItem.Name;
                    wb.EnvSetValue(prefix + "OwnerItem", m_ownerItem);
                }
            }
            return result;
        }
    }
}
