using System;
using System.Collections.Generic;
using System.Drawing;

namespace renleRio
{
    /// <summary>
    /// One row of the designer's property grid, in the shape of beldaNor's CMyProperty: the
    /// model value, the text the grid shows, and for a boolean or enum value the drop-down
    /// choices "n - Name" (n the value's number).
    /// </summary>
    public class CGBGUIProperty
    {
        /// <summary>
        /// Numbered as the grid's value and edit styles (PropGridLibSh.pgValueStyle,
        /// pgEditStyle), so a cast passes them on.
        /// </summary>
        public enum EStyle { ReadOnly, Edit, DropDown, EllipsesButton }
        public enum EEditStyle { AlphaNumeric, PosInteger, PosNegInteger, PosFloat, PosNegFloat }

        public EGBProps PropCode;
        public string PropName;
        public object PropValue;
        public object DefaultValue;
        public bool Persistent;
        public EGBHelpIDs HelpID;
        public int Index;
        public EStyle ValueStyle;
        public EEditStyle EditStyle;
        public int MaxChars;
        public string SpecialChars;

        private string m_valueText;
        private List<string> m_choiceNames = new List<string>();
        private List<object> m_choiceValues = new List<object>();

        public CGBGUIProperty(object propValue)
        {
            PropValue = propValue;
            if (propValue is bool)
            {
                AddChoice("0 - False", false);
                AddChoice("1 - True", true);
            }
            else if (propValue is Enum)
            {
                foreach (object value in Enum.GetValues(propValue.GetType()))
                    AddChoice(string.Format("{0} - {1}", Convert.ToInt32(value), value), value);
            }
        }

        /// <summary>
        /// The text given when the row was made (or set later), else the value as text: its choice,
        /// a font as "Name, 9pt", a colour by name.
        /// </summary>
        public string ValueText
        {
            get
            {
                if (!string.IsNullOrEmpty(m_valueText))
                    return m_valueText;
                if (m_choiceValues.Count > 0)
                    return GetChoiceName(PropValue);
                if (PropValue is Font)
                    return string.Format("{0}, {1}pt", ((Font)PropValue).Name, ((Font)PropValue).Size);
                if (PropValue is Color)
                    return ((Color)PropValue).Name;
                if (PropValue is char)
                    return (char)PropValue == (char)0 ? "" : PropValue.ToString();
                return PropValue == null ? "" : PropValue.ToString();
            }
            set { m_valueText = value; }
        }

        public void AddChoice(string name, object value)
        {
            m_choiceNames.Add(name);
            m_choiceValues.Add(value);
        }

        public int GetChoiceCount()
        {
            return m_choiceNames.Count;
        }

        public string GetChoiceName(object value)
        {
            int i = m_choiceValues.IndexOf(value);
            return i < 0 ? "Unknown" : m_choiceNames[i];
        }

        public string GetChoiceNameByIndex(int index)
        {
            return m_choiceNames[index];
        }

        /// <summary>
        /// The value of the named choice, or null when no choice has that name.
        /// </summary>
        public object GetChoiceValue(string name)
        {
            int i = m_choiceNames.IndexOf(name);
            return i < 0 ? null : m_choiceValues[i];
        }
    }

    public class CGBGUIProperties
    {
        private List<CGBGUIProperty> m_props = new List<CGBGUIProperty>();

        /// <summary>
        /// By exact name; null when there is none.
        /// </summary>
        public CGBGUIProperty this[string propName] { get { return m_props.Find(p => p.PropName == propName); } }
        public CGBGUIProperty this[int index] { get { return m_props[index]; } }
        public int Count { get { return m_props.Count; } }

        public CGBGUIProperty Create(EGBProps propCode, string propName, EGBHelpIDs helpID, object propValue, string valueText,
            object defaultValue, bool persistent, CGBGUIProperty.EStyle valueStyle, CGBGUIProperty.EEditStyle editStyle, int maxChars,
            string specialChars)
        {
            CGBGUIProperty prop = new CGBGUIProperty(propValue);

            prop.PropCode = propCode;
            prop.PropName = propName;
            prop.HelpID = helpID;
            prop.ValueText = valueText;
            prop.DefaultValue = defaultValue;
            prop.Persistent = persistent;
            prop.ValueStyle = valueStyle;
            prop.EditStyle = editStyle;
            prop.MaxChars = maxChars;
            prop.SpecialChars = specialChars;
            prop.Index = m_props.Count;
            m_props.Add(prop);
            return prop;
        }

        public CGBGUIProperty Create(EGBProps propCode, string propName, EGBHelpIDs helpID, object propValue, string valueText,
            object defaultValue, bool persistent, CGBGUIProperty.EStyle valueStyle)
        {
            return Create(propCode, propName, helpID, propValue, valueText, defaultValue, persistent, valueStyle,
                CGBGUIProperty.EEditStyle.AlphaNumeric, 0, "");
        }

        public void RemoveAll()
        {
            m_props.Clear();
        }

        /// <summary>
        /// Orders the rows by name and renumbers their Index to the new row positions.
        /// </summary>
        public void Sort()
        {
            m_props.Sort((x, y) => string.CompareOrdinal(x.PropName, y.PropName));
            for (int i = 0; i < m_props.Count; i++)
                m_props[i].Index = i;
        }
    }

    /// <summary>
    /// One user event of a form or control and the program function it calls, "(None)" for none
    /// (as Load reads a missing one). Params is the parameter list such a function is declared with.
    /// </summary>
    public class CGBGUIEvent
    {
        public EGBEvents EventCode;
        public string EventName;
        public EGBHelpIDs HelpID;
        public int Index;
        public string Function;

        public string Params
        {
            get { return EventCode == EGBEvents.GP_KEYPRESS ? "Sender$ As String, ByRef Key$ As String" : "Sender$ As String"; }
        }
    }

    public class CGBGUIEvents
    {
        private List<CGBGUIEvent> m_events = new List<CGBGUIEvent>();

        public EGBEvents DefaultEvent = EGBEvents.None;

        /// <summary>
        /// The indexers give null for an event the list does not hold.
        /// </summary>
        public CGBGUIEvent this[int index] { get { return m_events[index]; } }
        public CGBGUIEvent this[string eventName] { get { return m_events.Find(ev => ev.EventName == eventName); } }
        public CGBGUIEvent this[EGBEvents eventCode] { get { return m_events.Find(ev => ev.EventCode == eventCode); } }
        public int Count { get { return m_events.Count; } }

        public CGBGUIEvent Create(EGBEvents eventCode, string eventName, EGBHelpIDs helpID, string function)
        {
            CGBGUIEvent ev = new CGBGUIEvent();

            ev.EventCode = eventCode;
            ev.EventName = eventName;
            ev.HelpID = helpID;
            ev.Function = string.IsNullOrEmpty(function) ? "(None)" : function;
            ev.Index = m_events.Count;
            m_events.Add(ev);
            return ev;
        }

        public bool Contains(EGBEvents eventCode)
        {
            return this[eventCode] != null;
        }

        public void RemoveAll()
        {
            m_events.Clear();
        }
    }

    /// <summary>
    /// Result codes of the runtime calls; the others are the numbers themselves (7650 to 7656, 7714,
    /// 10800).
    /// </summary>
    public static class ErrorCodes
    {
        public const int NONE = 0;
        public const int ERR_NONE = NONE;
    }
}
