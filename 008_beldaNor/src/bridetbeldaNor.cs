/*
 * Small data holders with public fields and no validation. One pairs display text with an integer
 * value and an optional tag for list entries. Two are event arguments reporting whether copy or
 * cut, paste and undo are currently possible. The last two describe a function by its name and its
 * typed parameters.
 */
using System;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Resources;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace beldaNor
{
    /// <summary>
    /// SListItem object
    /// </summary>
    public class SListItem
    {
        public string Text;
        public int Value;
        public object Tag;

        public SListItem(string text, int value)
        {
            Text = text;
            Value = value;
            Tag = null;
        }

        public SListItem(string text, int value, object tag)
        {
            Text = text;
            Value = value;
            Tag = tag;
        }

        /// <summary>
        /// Returning Text lets list and combo boxes that show ToString display the item's text
        /// directly.
        /// </summary>
        public override string ToString()
        {
            string toStringRet = Text;

            return toStringRet;
        }

        /// <summary>
        /// Comparison for sorting by text. Null items sort before non-null ones, and two nulls
        /// compare equal. Otherwise the texts are compared with string.CompareTo, which is
        /// culture-sensitive. For example, "Beta" against null gives 1.
        /// </summary>
        public static int CompareByText(SListItem x, SListItem y)
        {
            int compareByTextRet;

            if (x == null)
            {
                if (y == null)
                {
                    // Both x and y are null.
                    compareByTextRet = 0;
                }
                else
                {
                    compareByTextRet = -1;
                }
            }
            else
            {
                // If x is not null...
                //
                if (y == null)
                    // ...and y is null, x is greater.
                    compareByTextRet = 1;
                else
                {
                    // x.Text must not be null here, since CompareTo is called on it.
                    compareByTextRet = x.Text.CompareTo(y.Text);
                }
            }

            return compareByTextRet;
        }
    }
    /// <summary>
    /// Clipboard change event object
    /// </summary>
    public class ClipboardChangedEventArgs : EventArgs
    {
        public bool CanCopyCut;
        public bool CanPaste;

        public ClipboardChangedEventArgs(bool canCopyCut,bool canPaste)
        {
            CanCopyCut = canCopyCut;
            CanPaste = canPaste;
        }
    }
    /// <summary>
    /// Undo event object
    /// </summary>
    public class UndoEventArgs : EventArgs
    {
        public bool CanUndo;

        public UndoEventArgs(bool canUndo)
        {
            CanUndo = canUndo;
        }
    }
    /// <summary>
    /// SFuncParamInfo object
    /// </summary>
    public class SFuncParamInfo
    {
        public string Name;
        public string Value;
        public EDataType Type;
        public bool IsArray;
        public bool IsByRef;
        public bool IsVar;

        public SFuncParamInfo(string name, EDataType type, bool isArray, bool isVar, bool isByRef)
        {
            Name = name;
            Type = type;
            // Value starts as an empty string, not null, until a caller fills it.
            Value = "";
            IsArray = isArray;
            IsVar = isVar;
            IsByRef = isByRef;
        }
    }
    /// <summary>
    /// SFuncInfo object
    /// </summary>
    public class SFuncInfo
    {
        public string Name;
        /// <summary>
        /// The constructor leaves Params null; callers must assign the array before reading it.
        /// </summary>
        public SFuncParamInfo[] Params;

        public SFuncInfo()
        {
        }
    }
}
