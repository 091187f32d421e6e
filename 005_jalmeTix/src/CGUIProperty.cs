/*
 * Describes one editable property as plain public fields, which the collection's Create fills in,
 * plus an optional list of labeled choices. Labels and values sit in two parallel lists kept at
 * matching positions, and the lookup methods translate between a value and its label in either
 * direction.
 */
using System;
using System.Collections.Generic;

namespace jalmeTix
{
    public class CGUIProperty
    {

        /// <summary>
        /// Control type for spin or text edit control.
        /// </summary>
        public enum EEditStyle
        {
            AlphaNumeric,
            PosInteger,
            PosNegInteger,
            PosFloat,
            PosNegFloat,
        }


        /// <summary>
        /// Control type for editor name and value.
        /// </summary>
        public enum EStyle
        {
            ReadOnly,
            Edit,
            DropDown,
            EllipsesButton,
        }

        public TeltaVikProps PropCode;
        public string PropName;
        public object PropValue;
        public string ValueText;
        public object DefaultValue;
        public bool Persistent;
        public TeltaVikHelpIDs HelpID;
        public int Index;
        public EStyle Style;	// editor
        public EEditStyle EditStyle;
        public int MaxChars;
        public string SpecialChars;
        private List<string> m_choiceNames;
        private List<object> m_choiceValues;

        public CGUIProperty()
        {
            m_choiceNames = new List<string>();
            m_choiceValues = new List<object>();
        }

        /// <summary>
        /// Appends to both lists together, which keeps position i in one matching position i in the
        /// other. Duplicates are not checked, so a repeated value or label resolves to its first
        /// entry.
        /// </summary>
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
            for (int i = 0; i < m_choiceValues.Count; ++i)
            {
                // Equals on boxed values needs the same runtime type, so an enum value never
                // matches an int or another enum that has the same number. value must not be null.
                if (value.Equals(m_choiceValues[i]))
                {
                    return m_choiceNames[i];
                }
            }
            return "Unknown";
        }

        public string GetChoiceNameByIndex(int index)
        {
            return m_choiceNames[index];
        }

        /// <summary>
        /// Exact, case-sensitive label match. An unknown label gives null, the same result as a
        /// choice whose stored value is null.
        /// </summary>
        public object GetChoiceValue(string name)
        {
            for (int i = 0; i < m_choiceNames.Count; ++i)
            {
                if (name == m_choiceNames[i])
                {
                    return m_choiceValues[i];
                }
            }
            return null;
        }

    }

}
