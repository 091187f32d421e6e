/*
 * Holds an ordered list of result descriptors, each registered by Create with its code, name, help
 * ID, editor style and list position. Values arrive later as text in each entry's ValueText. Clear
 * blanks that text but keeps the entries, while RemoveAll drops the entries entirely. Entries are
 * found by name or by position, and Contains checks by code whether one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace jalmeTix
{
    public class CGUIResult
    {

        public TeltaVikHelpIDs HelpID;
        public TeltaVikProps ResultCode;
        public string ResultName;
        public string ValueText;
        public int Index;
        public CGUIProperty.EStyle Style;
 
    }


    public class CGUIResults
    {

        private List<CGUIResult> m_results;

        public CGUIResults()
        {
            m_results = new List<CGUIResult>();
        }


        /// <summary>
        /// Same lookup rules as the property collection: ordinal, case-sensitive, the first
        /// duplicate wins, and a missing name gives null.
        /// </summary>
        public CGUIResult this[string resultName]
        {
            get
            {
                for (int i = 0; i < m_results.Count; ++i)
                {
                    if (resultName == m_results[i].ResultName)
                    {
                        return m_results[i];
                    }
                }
                return null;
            }
        }

        public CGUIResult this[int index]
        {
            get
            {
                return m_results[index];
            }
        }

        public int Count
        {
            get
            {
                return m_results.Count;
            }
        }


        /// <summary>
        /// Only ValueText is reset, to an empty string. Names, codes and Index values stay, so both
        /// indexers keep finding the same entries.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < m_results.Count; ++i)
            {
                string text = "";
                m_results[i].ValueText = text;
            }
        }



        /// <summary>
        /// Marshaled as a one-byte value for interop callers. The scan stops at the first entry
        /// with this code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(TeltaVikProps resultCode)
        {
            for (int i = 0; i < m_results.Count; ++i)
            {
                if (m_results[i].ResultCode == resultCode)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// ValueText is not set here, so it stays null until it is assigned or until Clear sets it
        /// to an empty string.
        /// </summary>
        public void Create(TeltaVikProps resultCode, string resultName, TeltaVikHelpIDs helpID, CGUIProperty.EStyle style)
        {
            // Create the new result object
            CGUIResult result = new CGUIResult();

            // Save the result descriptors
            result.ResultCode = resultCode;
            result.ResultName = resultName;
            result.HelpID = helpID;
            result.Style = style;

            // Record the sequential position/index
            result.Index = m_results.Count;

            // Save the result
            m_results.Add(result);
        }

        /// <summary>
        /// Defaults the style to ReadOnly.
        /// </summary>
        public void Create(TeltaVikProps resultCode, string resultName, TeltaVikHelpIDs helpID)
        {
            // Create the new result object
            Create(resultCode, resultName, helpID, CGUIProperty.EStyle.ReadOnly);
        }


        public void RemoveAll()
        {
            m_results.RemoveRange(0, m_results.Count);
        }


    }


}
