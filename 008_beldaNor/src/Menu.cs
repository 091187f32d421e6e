using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace beldaNor
{
#region MenuBehavior
	/// <summary>
	/// MenuBehavior
	/// Handles the default mouse behavior for an object
	/// containing a MenuGlyph
	/// </summary>
internal class MenuBehavior: Behavior
	{
		private IDesigner m_designer;
		private Control m_control;
        private System.Windows.Forms.TextBox m_textBox;

		/// <summary>
		/// Creates a new MenuBehavior Object
		/// </summary>
		public MenuBehavior(IDesigner designer): base()  
		{
            // Store a reference to the designer, so that we can access the
            // designer's services later.
            //
			m_designer = designer;

			// Store a reference to the control itself...we could just as easily
			//   have obtained this from the designer itself.
			m_control = (Control) designer.Component;
		}

        /// <summary>
        /// OnMouseDown
        /// Passes the arguments to the default behavior.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="button"></param>
        /// <param name="mouseLoc"></param>
        /// <returns></returns>
        public override bool OnMouseDown(Glyph g, System.Windows.Forms.MouseButtons button, Point mouseLoc)
        {
            bool retVal;

            // We simply pass the arguments to the default behavior.
            retVal = base.OnMouseDown(g, button, mouseLoc);
            return retVal;
        }
        /// <summary>
        /// OnMouseUp
        /// Passes the arguments to the default behavior.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="button"></param>
        /// <returns></returns>
        public override bool OnMouseUp(Glyph g, System.Windows.Forms.MouseButtons button)
		{
			bool retVal;        
			
			// We simply pass the arguments to the default behavior.
			retVal = base.OnMouseUp (g, button);
			return retVal;
		}
	}
#endregion
#region MenuGlyph
	/// <summary>
	/// Custom Glyph
	/// Provides functionality for Menu here
	/// </summary>
internal class MenuGlyph: Glyph
	{
		private BehaviorService m_behaviorService;
		private Control m_control;

		/// <summary>
		/// The glyph builds its own MenuBehavior, so mouse handling comes from that behavior and
		/// not from the designer.
		/// </summary>
		public MenuGlyph(BehaviorService behaviorService, IDesigner designer, Control control): base(new MenuBehavior(designer))
		{
			m_behaviorService = behaviorService;
			m_control = control;
		}

		public override Rectangle Bounds
		{
			get
			{
				// The glyph covers exactly the control's rectangle in adorner-window coordinates,
				// so it follows the control as it moves or resizes.
				Rectangle bounds = m_behaviorService.ControlRectInAdornerWindow(m_control);
				return bounds;
			}
		}

        /// <summary>
        /// GetHitTest
        /// Returns the default cursor when the point lies inside the glyph bounds.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override Cursor GetHitTest(Point p)
        {
            Cursor retVal;
            Rectangle bounds = this.Bounds;

            // Returning a cursor claims the point for this glyph; null lets the hit test fall
            // through to other glyphs and the normal selection.
            if (bounds.Contains(p))
                retVal = Cursors.Default;
            else
                retVal = null;

            return retVal;
        }
        /// <summary>
        /// Paint
        /// Draws the menu caption
        /// </summary>
        /// <param name="pe"></param>
        public override void Paint(PaintEventArgs pe)
		{
			Rectangle graphicsBounds = this.Bounds;
			Rectangle controlBounds = m_behaviorService.ControlRectInAdornerWindow (m_control);
			// The caption is a fixed preview string drawn 4 pixels in from the left and 2 pixels
			// down from the top of the control, in the control's own font.
			pe.Graphics.DrawString ("File", m_control.Font, Brushes.Black, controlBounds.Left + 4, graphicsBounds.Top + 2);
		}

	}
#endregion

	/// <summary>
	/// MenuDesigner
	/// 
	/// This class is the main punch line of the whole concept.  It's a deriviative
	/// of ControlDesigner, and provides for customized behavior at design time.
	/// </summary>	
public class MenuDesigner: ControlDesigner
	{
		private Adorner m_menuAdorner;
        private IComponentChangeService m_componentChangeService;
        private ISelectionService m_selectionChangeService;
        private BehaviorService m_behaviorService;
		
		/// <summary>
		/// Construction
		/// </summary>
		public MenuDesigner()
		{
		}
        /// <summary>
        /// Verbs
        /// Returns an empty verb collection.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // A new empty collection is built on every get, so no design-time verbs are
                // offered.
                DesignerVerbCollection verbs = null;
                verbs = new DesignerVerbCollection();
                DesignerVerbCollection assignValue = verbs;

                return assignValue;
            }

        }
        protected override bool GetHitTest(Point point)
        {
            bool retVal;

            retVal = base.GetHitTest (point);
            return retVal;
        }
        public override void Initialize(IComponent component)
        {
                // The base must initialize first, because GetService and Control depend on the
                // component it sets up.
                base.Initialize (component);
                InitializeServices();
        }

		/// <summary>
		/// Gets the designer services and attaches the glyph that draws the menu preview.
		/// </summary>
		private void InitializeServices()
		{
            // Get an instance of the component change service
            m_componentChangeService = (IComponentChangeService) GetService(typeof(IComponentChangeService));

            // Get an instance of the selection change service
            m_selectionChangeService = (ISelectionService) GetService(typeof(ISelectionService));

            // Used at once below; if the host gives no BehaviorService this cast yields null and
            // the next line throws.
            m_behaviorService = (BehaviorService) GetService(typeof(BehaviorService));

            // A private adorner keeps this glyph apart from the designer's default adorners.
            m_menuAdorner = new Adorner();
            m_behaviorService.Adorners.Add(m_menuAdorner);
            m_menuAdorner.Glyphs.Add(new MenuGlyph(m_behaviorService, this, this.Control as Control));
		}
	}
#region Menu Control

	/// <summary>
	/// Menu Object
	/// MenuDesigner class provides us with some Glyph and Behavior support
	/// to allow us to do our own Paint and Selection.
	/// </summary>
	[Designer(typeof(MenuDesigner))]
public class Menu: System.Windows.Forms.MenuStrip
	{
		public Menu()
		{
		}
	}
#endregion
#region MyProperty, MyProperties
public class CMyProperty
{
    public int PropCode;
    public string PropName;
    public object PropValue;
    public string PropUnits;
    public object DefaultValue;
    public Boolean Persistent;
    public int HelpID;
    public int Index;
    public EPropValueStyle ValueStyle;

    public EPropEditStyle EditStyle;
    public int MaxChars;
    public string SpecialChars;

    /// <summary>
    /// Parallel lists: a name and its value share the same index, and AddChoice is the only method
    /// that adds to them.
    /// </summary>
    private List<string>m_choiceNames;
    private List<object>m_choiceValues;

    public CMyProperty()
    {
        m_choiceNames = new List<string>();
        m_choiceValues = new List<object>();
    }
    /// <summary>
    /// ValueText - return the value of the property
    /// Used to assign the string to be edited in the datagrid
    /// </summary>
    public string ValueText
    {
	    // Shows the choice name when choices exist, otherwise the number as text; any other value
	    // type gives "Unknown".
	    get
	    {
            string retVal;
            if (m_choiceValues.Count > 0)
            {
                // A value that matches no choice also shows as "Unknown".
                retVal = GetChoiceName(PropValue);
            }
            else if (PropValue.GetType() == typeof(int))
            {
                int i = (int)PropValue;
                retVal = i.ToString();
            }
            else if (PropValue.GetType() == typeof(double))
            {
                double d = (double) PropValue;
                retVal = d.ToString();
            }
            else
            {
                retVal = "Unknown";
            }
		    return retVal;
	    }
    }
    /// <summary>
    /// Duplicates are not checked; lookups return the first match.
    /// </summary>
    public void AddChoice(string name, object value)
    {
        m_choiceNames.Add(name);
        m_choiceValues.Add(value);
    }
    public int GetChoiceCount()
    {
        int getChoiceCountRet = m_choiceNames.Count;
        return getChoiceCountRet;
    }
    public string GetChoiceName(object value)
    {
        int getChoiceNameRet = 0;

        for (; getChoiceNameRet < m_choiceValues.Count; getChoiceNameRet++)
        {
            // Uses Equals, so a boxed int 3 does not match a boxed double 3.0; a null value
            // throws.
            if (value.Equals(m_choiceValues[getChoiceNameRet]))
            {
                return m_choiceNames[getChoiceNameRet];
            }
        }
        return "Unknown";
    }
    public string GetChoiceNameByIndex(int index)
    {
        // Throws ArgumentOutOfRangeException when index is outside 0..GetChoiceCount()-1.
        string getChoiceNameByIndexRet = m_choiceNames[index];
        return getChoiceNameByIndexRet;
    }
    public object GetChoiceValue(string name)
    {
        int getChoiceValueRet = 0;
        for (; getChoiceValueRet < m_choiceNames.Count; getChoiceValueRet++)
        {
            // Ordinal, case-sensitive compare; gives null when no name matches.
            if (name == m_choiceNames[getChoiceValueRet])
            {
                return m_choiceValues[getChoiceValueRet];
            }
        }
        return null;
    }
}
public class CMyProperties
{
    // My Events
    //
    public class PropertyAddedEventArgs : EventArgs
    {
        public CMyProperty NewProperty;

        public PropertyAddedEventArgs(CMyProperty newProperty)
        {
            NewProperty = newProperty;
        }
    }
    public delegate void PropertyAddedEventHandler(object sender, PropertyAddedEventArgs e);
    public event PropertyAddedEventHandler PropertyAdded;

    private List<CMyProperty> m_props;
    public CMyProperties()
    {
        m_props = new List<CMyProperty>();
    }

    /// <summary>
    /// Linear search by exact, case-sensitive name; the first match wins, and null means not found.
    /// </summary>
    public CMyProperty this[string propName]
    {
        get
        {
            for(int i=0; i<m_props.Count; i++)
            {
                if(propName == m_props[i].PropName)
                {
                    return m_props[i];
                }
            }
            return null;
        }
    }
    public CMyProperty this[int index]
    {
        get
        {
            CMyProperty itemRet = m_props[index];
            return itemRet;
        }
    }
    public int Count
    {
        get
        {
            int countRet = m_props.Count;
            return countRet;
        }
    }
    public CMyProperty Create(int propCode, string propName, int helpID, object propValue, string propUnits,
        object defaultValue, bool persistent, EPropValueStyle valueStyle, EPropEditStyle editStyle, int maxChars,
        string specialChars)
    {
        CMyProperty createRet = null;
        PropertyAddedEventArgs e = null;

        createRet = new CMyProperty();
        createRet.PropCode = propCode;
        createRet.PropName = propName;
        createRet.PropValue = propValue;
        createRet.PropUnits = propUnits;
        createRet.HelpID = helpID;
        createRet.DefaultValue = defaultValue;
        createRet.Persistent = persistent;
        createRet.ValueStyle = valueStyle;
        createRet.EditStyle = editStyle;
        createRet.MaxChars = maxChars;
        createRet.SpecialChars = specialChars;

        // Index is the position the new item will take; for example, with 3 properties already
        // held it becomes 3.
        createRet.Index = m_props.Count;

        // Handlers run before the property is added, so inside the handler Count and this[...] do
        // not include it yet.
        e = new PropertyAddedEventArgs(createRet);
        PropertyAddedEventHandler handler = PropertyAdded;
        if (handler != null)
            handler(this,e);

        m_props.Add(createRet);
        CMyProperty assignValue = createRet;
        return assignValue;
    }
    public CMyProperty Create(int propCode, string propName, int helpID, object propValue, string propUnits, object
        defaultValue, bool persistent, EPropValueStyle valueStyle)
    {
        CMyProperty createRet = null;
        // The short overload defaults to alphanumeric editing, MaxChars 0 and no special
        // characters.
        createRet = Create(propCode, propName, helpID, propValue, propUnits, defaultValue, persistent, valueStyle,
            EPropEditStyle.AlphaNumeric, 0, "");
        return createRet;
    }
    public void RemoveAll()
    {
        // Index values of the removed items are not reset.
        m_props.RemoveRange(0, m_props.Count);
    }
    public void Sort()
    {
        //
        // Sort
        //
        m_props.Sort(delegate(CMyProperty x, CMyProperty y)
        {
            return CompareByPropName(x,y);
        });
        //
        // Reindex
        //
        for (int i=0; i<m_props.Count; i++)
        {
            m_props[i].Index = i;
        }
    }

    /// <summary>
    /// CompareByPropName
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private static int CompareByPropName(CMyProperty x, CMyProperty y)
    {
        int compareByNameRet;

        if (x == null)
        {
            if (y == null)
            {
                // Both x and y are null.
                compareByNameRet = 0;
            }
            else
            {
                compareByNameRet = -1;
            }
        }
        else
        {
            // If x is not null...
            //
            if (y == null)
                // ...and y is null, x is greater.
                compareByNameRet = 1;
            else
            {
                // Culture-sensitive compare; a null PropName on x throws.
                compareByNameRet = x.PropName.CompareTo(y.PropName);
            }
        }

        return compareByNameRet;
    }
}
#endregion

}
