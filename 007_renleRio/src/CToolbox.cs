using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// Toolbox service registered once by CHostSurfaceManager and shared by every surface. It holds
    /// a fixed list of placeable types and a single armed selection kept as an index.
    /// </summary>
    internal class CToolbox : IToolboxService
    {
        #region Private Fields
        /// <summary>
        /// The designer host for this toolbox
        /// </summary>
        private IDesignerHost m_designerHost;
        /// <summary>
        /// The list box containing the defined tools.
        /// </summary>
        private ListBox m_toolsListBox;
        /// <summary>
        /// A simple index into the selected tool in the tools list box.
        /// </summary>
        private int m_selectedIndex;
        #endregion
        #region Constructor
        /// <summary>
        /// Default constructor initializes the tools list box.  
        /// </summary>
        public CToolbox()
        {
            // The list box serves only as an ordered store of items here; nothing in this class
            // places it on screen.
            m_toolsListBox = new ListBox();
            // -1 means no tool is armed. Any other value is an index into m_toolsListBox.Items.
            m_selectedIndex = -1;

            // Items are only ever added, here in the constructor, so an index held in
            // m_selectedIndex stays valid for the toolbox's lifetime.
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(Button)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(CheckBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(TextBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(GroupBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(Label)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(RadioButton)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(ListBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(PictureBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(ComboBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(MyMenuStrip)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(Timer)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(ContextMenu)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(Led)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(VideoBox)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(MainMenu)));
            m_toolsListBox.Items.Add(new ToolboxItem(typeof(beldaNor.Menu)));
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Retrieves the category names for this toolbox.
        /// </summary>
        public virtual CategoryNameCollection CategoryNames
        {
            get{
                CategoryNameCollection categoryNames = null;

                return categoryNames;
            }
        }
		/// <summary>
		/// Sets or retrieves the current DesignerHost in this toolbox.
		/// </summary>
		public virtual IDesignerHost DesignerHost
		{
			get {
				return m_designerHost;
			}
			set{
				m_designerHost = value;
			}
		}
        /// <summary>
        /// Sets or retrieves the current selected category in this toolbox.
        /// </summary>
        public virtual string SelectedCategory
        {
            get { 
                string category = null;

                return category;
            }
            set { }
        }
		#endregion
        #region Public Methods
        /// <summary>
        /// Retrieves the currently selected toolbox item.
        /// </summary>
        /// <returns>The currently selected toolbox item, or a null reference.</returns>
        public virtual ToolboxItem GetSelectedToolboxItem()
        {
            // Forwards with a null host; the overload does not consult the host.
            ToolboxItem selectedItem = GetSelectedToolboxItem(null);

            return selectedItem;
        }
        /// <summary>
        /// Retrieves the currently selected toolbox item for the specified designer host.
        /// </summary>
        /// <param name="host">The designer host which owns the toolbox.</param>
        /// <returns>The currently selected toolbox item, or a null reference.</returns>
        public virtual ToolboxItem GetSelectedToolboxItem(IDesignerHost host)
        {
            ToolboxItem selectedItem = null;

            // The selection is a single value for the whole toolbox, whatever host is passed. A
            // tool armed from one surface is armed for all surfaces sharing this service.
            if (m_selectedIndex == -1)
                return null;

            selectedItem = (ToolboxItem)m_toolsListBox.Items[m_selectedIndex];

            return selectedItem;
        }
        /// <summary>
        /// Adds the specified toolbox item to the toolbox.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to add.</param>
        public virtual void AddToolboxItem(ToolboxItem toolboxItem)
        {
        }
        /// <summary>
        /// Adds the specified toolbox item to the toolbox.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to add.</param>
        /// <param name="category">The category in the toolbox to which the item should be added.</param>
        public virtual void AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
        }
        /// <summary>
        /// Determines if the specified serialized object represents a toolbox item.
        /// </summary>
        /// <param name="serializedObject">The serialized toolbox item object.</param>
        /// <returns>true if the item represents a toolbox item, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsToolboxItem(object serializedObject)
        {
            bool isItem = false;

            return isItem;
        }
        /// <summary>
        /// Determines if the specified serialized object represents a toolbox item for the specified designer host.
        /// </summary>
        /// <param name="serializedObject">The serialized toolbox item object.</param>
        /// <param name="host">The designer host that the serialized item should be checked against.</param>
        /// <returns>true if the item represents a ToolboxItem, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsToolboxItem(object serializedObject, IDesignerHost host)
        {
            bool isItem = false;

            return isItem;
        }
        /// <summary>
        /// Sets the currently selected toolbox item using the specified ToolboxItem.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to select.</param>
        public virtual void SetSelectedToolboxItem(ToolboxItem toolboxItem)
        {
            // Matches on TypeName and the first match wins. A type not in the list leaves the
            // previous selection unchanged, and a null toolboxItem throws NullReferenceException.
            for (int i = 0; i < m_toolsListBox.Items.Count; ++i)
            {
                if (((ToolboxItem)(m_toolsListBox.Items[i])).TypeName == toolboxItem.TypeName)
                {
                    m_selectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Informs the toolbox service that the currently selected toolbox item has been selected by the user for use.
        /// </summary>
        public virtual void SelectedToolboxItemUsed()
        {
            // Called once the armed tool has been placed. Disarming means the next click selects
            // instead of creating another control.
            m_selectedIndex = -1;
        }
        /// <summary>
        /// Updates the contents of the toolbox.
        /// </summary>
		public virtual void Refresh()
		{
		}
        /// <summary>
        /// Adds a linked toolbox item that is available only within the context of the specified designer host.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to add.</param>
        /// <param name="host">The designer host in whose context the toolbox item should apply.</param>
        public virtual void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host)
		{
		}
        /// <summary>
        /// Adds a linked toolbox item that is available only within the context of the specified designer host and belongs to the specified category.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to add.</param>
        /// <param name="category">The category to which to add the item to.</param>
        /// <param name="host">The designer host in whose context the toolbox item should apply.</param>
        public virtual void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host)
		{
		}
        /// <summary>
        /// Determines if the specified serialized object is supported by the specified target designer host.
        /// </summary>
        /// <param name="serializedObject">The serialized object to test.</param>
        /// <param name="host">The designer host against which to check.</param>
        /// <returns>true the specified serialized object represents a format the host can support, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupported(object serializedObject, IDesignerHost host)
		{
            bool isSupported = false;
            return isSupported;
		}
        /// <summary>
        /// Determines if the specified serialized object is supported by the specified target designer host.
        /// </summary>
        /// <param name="serializedObject">The serialized object to test.</param>
        /// <param name="filterAttributes">The custom attributes of which to filter.</param>
        /// <returns>true if the specified serialized object represents a format the host can support, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsSupported(object serializedObject, ICollection filterAttributes)
        {
            bool isSupported = false;
            return isSupported;
		}
        /// <summary>
        /// Deserializes a toolbox item from the specified object.
        /// </summary>
        /// <param name="serializedObject">The serialized object.</param>
        /// <returns>A toolbox item or null if the object does not represent a toolbox item.</returns>
        public virtual ToolboxItem DeserializeToolboxItem(object serializedObject)
		{
			// Passes the DesignerHost property, which stays null until assigned. The two-argument
			// overload does not use the host.
			ToolboxItem item = DeserializeToolboxItem(serializedObject, DesignerHost);
			return item;
		}
        /// <summary>
        /// Deserializes a toolbox item from the specified object.
        /// </summary>
        /// <param name="serializedObject">The serialized object.</param>
        /// <param name="host">The target designer host for the toolbox item.</param>
        /// <returns>A toolbox item or null if the object does not represent a toolbox item.</returns>
        public virtual ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host)
		{
			// Expects the DataObject built by SerializeToolboxItem; any other object throws
			// InvalidCastException. A DataObject holding no ToolboxItem yields null.
			ToolboxItem item = (ToolboxItem)((System.Windows.Forms.DataObject)serializedObject).GetData(typeof(ToolboxItem));
			return item;
		}
        /// <summary>
        /// Retrieves a collection of toolbox items that are available to the current designer.
        /// </summary>
        /// <returns>A ToolboxItemCollection containing the toolbox items in the toolbox.</returns>
        public virtual ToolboxItemCollection GetToolboxItems()
        {
            ToolboxItemCollection items = null;

            return items;
		}
        /// <summary>
        /// Retrieves a collection of toolbox items that are available within the context of the specified toolbox item host.
        /// </summary>
        /// <param name="host">The designer host to use as the context for selecting items.</param>
        /// <returns>A ToolboxItemCollection containing the toolbox items in the toolbox for the given designer host.</returns>
        public virtual ToolboxItemCollection GetToolboxItems(IDesignerHost host)
        {
            ToolboxItemCollection items = null;

            return items;
		}
        /// <summary>
        /// Retrieves a collection of toolbox items that are available to the current designer and belong to the specified category.
        /// </summary>
        /// <param name="category">The category for which to retrieve the toolbox items.</param>
        /// <returns>ToolboxItemCollection containing the toolbox items in the specified category.</returns>
        public virtual ToolboxItemCollection GetToolboxItems(string category)
        {
            ToolboxItemCollection items = null;

            return items;
		}
        /// <summary>
        /// Retrieves a collection of toolbox items (within the context of the specified designer host) that belong to the specified category.
        /// </summary>
        /// <param name="category">The category for which to retrieve the toolbox items.</param>
        /// <param name="host">The designer host to use as the context for selecting items.</param>
        /// <returns>ToolboxItemCollection containing the toolbox items in the specified category.</returns>
        public virtual ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host)
        {
            ToolboxItemCollection items = null;

            return items;
		}
        /// <summary>
        /// Adds a creator to the toolbox and associates it with the specified format.
        /// </summary>
        /// <param name="creator">The delegate to call that can create the toolbox item.</param>
        /// <param name="format">The DataFormat to use to associate the creator.</param>
        public virtual void AddCreator(ToolboxItemCreatorCallback creator, string format)
		{
		}
        /// <summary>
        /// Add a creator to the toolbox and associates it with the specified data and context targeted for the specified designer host.
        /// </summary>
        /// <param name="creator">The delegate to call that can create the toolbox item.</param>
        /// <param name="format">The DataFormat to use to associate the creator.</param>
        /// <param name="host">The designer host that the creator should be targeted towards.</param>
        public virtual void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host)
        {
        }
        /// <summary>
        /// Sets the cursor based on the currently selected toolbox item.
        /// </summary>
        /// <returns>true if a toolbox item is selected, otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetCursor()
        {
            bool itemSelected;

            // The cross cursor signals an armed tool. Returning false leaves the cursor to the
            // designer.
            if (m_selectedIndex >= 0)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Cross;
                itemSelected = true;
            }
            else
                itemSelected = false;

            return itemSelected;
		}
        /// <summary>
        /// Removes a toolbox item from the toolbox.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to remove.</param>
        public virtual void RemoveToolboxItem(ToolboxItem toolboxItem)
		{
		}
        /// <summary>
        /// Removes a toolbox item from the toolbox in the specified category.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to remove.</param>
        /// <param name="category">The category to remove the toolbox item from.</param>
        public virtual void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
        {
        }
        /// <summary>
        /// Serializes the specified toolbox item and stores it in a serialized object.
        /// </summary>
        /// <param name="toolboxItem">The toolbox item to serialize.</param>
        /// <returns>The serialized toolbox item.</returns>
        public virtual object SerializeToolboxItem(ToolboxItem toolboxItem)
		{
			object serializedObject;
			// The item is wrapped in a DataObject keyed by its type, which DeserializeToolboxItem
			// reads back.
			serializedObject = new System.Windows.Forms.DataObject(toolboxItem);
			return serializedObject;
		}
        /// <summary>
        /// Removes a creator from the toolbox that is associated with the specified format.
        /// </summary>
        /// <param name="format">The format to remove the creator for.</param>
        public virtual void RemoveCreator(string format)
		{
		}
        /// <summary>
        /// Removes a creator from the toolbox that is associated with the specified format and designer host.
        /// </summary>
        /// <param name="format">The format to remove the creator for.</param>
        /// <param name="host">The designer host that the format was targeted toward -- this is the designer host with which it was registered in the AddCreator method.</param>
		public virtual void RemoveCreator(string format, IDesignerHost host)
		{
		}
        #endregion
    }
}
