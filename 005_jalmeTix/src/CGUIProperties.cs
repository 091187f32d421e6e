/*
 * Keeps an ordered list of editable property descriptors and builds each one through Create.
 * Create copies the caller's settings into a new CGUIProperty and stamps it with its list
 * position. When the value's runtime type is bool or one of the recognized enums, it also fills in
 * a fixed set of labeled choices. When no display text is supplied, Create derives it from the
 * matching choice label or from the value's ToString. Callers then find entries by name or by
 * position, and RemoveAll empties the list so the next Create starts numbering at zero again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace jalmeTix
{
    public class CGUIProperties
    {
        /// <summary>
        /// Only Create adds entries and only RemoveAll removes them, all at once, so each entry's
        /// Index always equals its position in this list.
        /// </summary>
        private List<CGUIProperty> m_props;

        public CGUIProperties()
        {
            m_props = new List<CGUIProperty>();
        }

        /// <summary>
        /// Linear scan using ordinal, case-sensitive string equality. If two entries share a name,
        /// the earlier one wins. A name that is not found gives null rather than an exception, so
        /// callers must check the result.
        /// </summary>
        public CGUIProperty this[string propName]
        {
            get
            {
                for (int i = 0; i < m_props.Count; ++i)
                {
                    if (propName == m_props[i].PropName)
                    {
                        return m_props[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Direct list access: an index outside 0..Count-1 throws ArgumentOutOfRangeException
        /// instead of returning null, unlike the name lookup.
        /// </summary>
        public CGUIProperty this[int index]
        {
            get
            {
                return m_props[index];
            }
        }

        public int Count
        {
            get
            {
                return m_props.Count;
            }
        }

        /// <summary>
        /// Full form that both shorter overloads delegate to. The new property only becomes
        /// reachable through the indexers at the final Add, so an exception partway through leaves
        /// the collection unchanged.
        /// </summary>
        public CGUIProperty Create(TeltaVikProps propCode, string propName, TeltaVikHelpIDs helpID, object propValue,
            string valueText, object defaultValue, [MarshalAs(UnmanagedType.U1)] bool persistent,
            CGUIProperty.EStyle style, CGUIProperty.EEditStyle editStyle, int maxChars, string specialChars)
        {
            CGUIProperty prop = new CGUIProperty();
            prop.PropCode = propCode;
            prop.PropName = propName;
            prop.PropValue = propValue;
            prop.HelpID = helpID;
            prop.ValueText = valueText;
            prop.DefaultValue = defaultValue;
            prop.Persistent = persistent;
            prop.Style = style;
            prop.EditStyle = editStyle;
            prop.MaxChars = maxChars;
            prop.SpecialChars = specialChars;

            // Read before the Add, so the first property gets 0, the second 1, and so on, matching
            // its later list position.
            prop.Index = m_props.Count;

            // propValue must not be null, because GetType is called on it and throws
            // NullReferenceException here before anything is stored. This is the runtime type of
            // the boxed value, so an enum member passed as object matches its own enum type below.
            Type t = prop.PropValue.GetType();

            // Exact type comparison, so only the types listed here get choices. Any other type,
            // such as int or string, falls through with an empty choice list, which later makes
            // the display text come from ToString. Labels are stored exactly as written, and
            // GetChoiceValue matches them character for character, so editing a label changes
            // which text it accepts.
            if (t == typeof(bool))
            {
                // Stored boxed as bool so that the Equals call in GetChoiceName matches a boxed
                // bool property value.
                prop.AddChoice("0 - False", (bool)false);
                prop.AddChoice("1 - True", (bool)true);
            }
            else if (t == typeof(CVisionObject.EBackColor))
            {
                prop.AddChoice("0 - None", CVisionObject.EBackColor.None);
                prop.AddChoice("1 - Black", CVisionObject.EBackColor.Black);
                prop.AddChoice("2 - White", CVisionObject.EBackColor.White);
            }
            else if (t == typeof(CCalib.ECameraOrientation))
            {
                // The leading number is only part of the label text. The stored value is the enum
                // member itself, so no lookup ever parses that number.
                prop.AddChoice("1 - Standalone", CCalib.ECameraOrientation.Standalone);
                prop.AddChoice("2 - Fixed downward", CCalib.ECameraOrientation.FixedDownward);
                prop.AddChoice("3 - Fixed upward", CCalib.ECameraOrientation.FixedUpward);
                prop.AddChoice("4 - Mobile J2", CCalib.ECameraOrientation.MobileJ2);
                prop.AddChoice("5 - Mobile J4", CCalib.ECameraOrientation.MobileJ4);
                prop.AddChoice("6 - Mobile J5", CCalib.ECameraOrientation.MobileJ5);
                prop.AddChoice("7 - Mobile J6", CCalib.ECameraOrientation.MobileJ6);
            }
            else if (t == typeof(CGeometric.EDetailLevel))
            {
                prop.AddChoice("1 - Medium", CGeometric.EDetailLevel.Medium);
                prop.AddChoice("2 - High", CGeometric.EDetailLevel.High);
                prop.AddChoice("3 - Very High", CGeometric.EDetailLevel.VeryHigh);
            }
            else if (t == typeof(CEdge.EEdgeType))
            {
                prop.AddChoice("1 - Single", CEdge.EEdgeType.Single);
                prop.AddChoice("2 - Pair", CEdge.EEdgeType.Pair);
            }
            else if (t == typeof(CVisionObject.EFoundColor))
            {
                prop.AddChoice("1 - Light Green", CVisionObject.EFoundColor.LightGreen);
                prop.AddChoice("2 - Dark Green", CVisionObject.EFoundColor.DarkGreen);
            }
            else if (t == typeof(CVisionObject.EGraphics))
            {
                prop.AddChoice("1 - All", CVisionObject.EGraphics.All);
                prop.AddChoice("2 - Position Only", CVisionObject.EGraphics.Position);
                prop.AddChoice("3 - None", CVisionObject.EGraphics.None);
            }
            else if (t == typeof(CVisionSequence.EImageSource))
            {
                prop.AddChoice("1 - Camera", CVisionSequence.EImageSource.Camera);
                prop.AddChoice("2 - File", CVisionSequence.EImageSource.File);
            }
            else if (t == typeof(CVisionObject.ELinePointType))
            {
                // Choices keep insertion order, so for this type GetChoiceNameByIndex(0) returns
                // "0 - Point".
                prop.AddChoice("0 - Point", CVisionObject.ELinePointType.Point);
                prop.AddChoice("1 - EndPoint", CVisionObject.ELinePointType.EndPoint);
                prop.AddChoice("2 - MidPoint", CVisionObject.ELinePointType.MidPoint);
                prop.AddChoice("3 - PerpToLine", CVisionObject.ELinePointType.PerpToLine);
                prop.AddChoice("4 - StartPoint", CVisionObject.ELinePointType.StartPoint);
                prop.AddChoice("5 - PerpToStartPoint", CVisionObject.ELinePointType.PerpToStart);
                prop.AddChoice("6 - PerpToMidPoint", CVisionObject.ELinePointType.PerpToMid);
                prop.AddChoice("7 - PerpToEndPoint", CVisionObject.ELinePointType.PerpToEnd);
            }
            else if (t == typeof(CImageOp.EOperation))
            {
                prop.AddChoice("1 - Open", CImageOp.EOperation.Open);
                prop.AddChoice("2 - Close", CImageOp.EOperation.Close);
                prop.AddChoice("3 - Erode", CImageOp.EOperation.Erode);
                prop.AddChoice("4 - Dilate", CImageOp.EOperation.Dilate);
                prop.AddChoice("5 - Smooth", CImageOp.EOperation.Smooth);
                prop.AddChoice("6 - Sharpen1", CImageOp.EOperation.Sharpen1);
                prop.AddChoice("7 - Sharpen2", CImageOp.EOperation.Sharpen2);
                prop.AddChoice("8 - HorizEdge", CImageOp.EOperation.HorizontalEdge);
                prop.AddChoice("9 - VertEdge", CImageOp.EOperation.VerticalEdge);
                prop.AddChoice("10 - EdgeDetect1", CImageOp.EOperation.EdgeDetect1);
                prop.AddChoice("11 - EdgeDetect2", CImageOp.EOperation.EdgeDetect2);
                prop.AddChoice("12 - LaPlaceEdge1", CImageOp.EOperation.LaPlace1);
                prop.AddChoice("13 - LaPlaceEdge2", CImageOp.EOperation.LaPlace2);
                prop.AddChoice("14 - Thin", CImageOp.EOperation.Thin);
                prop.AddChoice("15 - Thicken", CImageOp.EOperation.Thicken);
                prop.AddChoice("16 - Binarize", CImageOp.EOperation.Binarize);
                prop.AddChoice("17 - Rotate", CImageOp.EOperation.Rotate);
                prop.AddChoice("18 - FlipHoriz", CImageOp.EOperation.FlipHorizontal);
                prop.AddChoice("19 - FlipVert", CImageOp.EOperation.FlipVertical);
                prop.AddChoice("20 - FlipBoth", CImageOp.EOperation.FlipBoth);
            }
            else if (t == typeof(CVPoint.EPointType))
            {
                prop.AddChoice("0 - Screen", CVPoint.EPointType.Screen);
                prop.AddChoice("1 - Midpoint", CVPoint.EPointType.Midpoint);
                prop.AddChoice("2 - Intersection", CVPoint.EPointType.Intersection);
            }
            else if (t == typeof(CVisionObject.EPolarityBlob))
            {
                prop.AddChoice("1 - DarkOnLight", CVisionObject.EPolarityBlob.DarkOnLight);
                prop.AddChoice("2 - LightOnDark", CVisionObject.EPolarityBlob.LightOnDark);
            }
            else if (t == typeof(CVisionObject.EPolarityEdge))
            {
                prop.AddChoice("1 - LightToDark", CVisionObject.EPolarityEdge.LightToDark);
                prop.AddChoice("2 - DarkToLight", CVisionObject.EPolarityEdge.DarkToLight);
            }
            else if (t == typeof(CCalib.EReferenceType))
            {
                prop.AddChoice("1 - Taught Points", CCalib.EReferenceType.TaughtPoint);
                prop.AddChoice("2 - Upward Camera", CCalib.EReferenceType.UpwardCamera);
            }
            else if (t == typeof(CVisionSequence.ERuntimeAcquire))
            {
                prop.AddChoice("0 - None", CVisionSequence.ERuntimeAcquire.None);
                prop.AddChoice("1 - Stationary", CVisionSequence.ERuntimeAcquire.Stationary);
                prop.AddChoice("2 - Strobed", CVisionSequence.ERuntimeAcquire.Strobed);
            }
            else if (t == typeof(CBlob.ESizeToFind))
            {
                prop.AddChoice("0 - Any", CBlob.ESizeToFind.Any);
                prop.AddChoice("1 - Largest", CBlob.ESizeToFind.Largest);
                prop.AddChoice("2 - Smallest", CBlob.ESizeToFind.Smallest);
            }
            else if (t == typeof(CVisionObject.ESort))
            {
                prop.AddChoice("0 - None", CVisionObject.ESort.None);
                prop.AddChoice("1 - PixelX", CVisionObject.ESort.PixelX);
                prop.AddChoice("2 - PixelY", CVisionObject.ESort.PixelY);
                prop.AddChoice("3 - PixelXY", CVisionObject.ESort.PixelXY);
                prop.AddChoice("4 - CameraX", CVisionObject.ESort.CameraX);
                prop.AddChoice("5 - CameraY", CVisionObject.ESort.CameraY);
                prop.AddChoice("6 - CameraXY", CVisionObject.ESort.CameraXY);
                prop.AddChoice("7 - RobotX", CVisionObject.ESort.RobotX);
                prop.AddChoice("8 - RobotY", CVisionObject.ESort.RobotY);
                prop.AddChoice("9 - RobotXY", CVisionObject.ESort.RobotXY);
            }
            else if (t == typeof(CVisionObject.EThresholdColor))
            {
                prop.AddChoice("1 - Black", CVisionObject.EThresholdColor.Black);
                prop.AddChoice("2 - White", CVisionObject.EThresholdColor.White);
            }
            else if (t == typeof(CVisionSequence.ETriggerMode))
            {
                prop.AddChoice("1 - Leading", CVisionSequence.ETriggerMode.Leading);
                prop.AddChoice("2 - Trailing", CVisionSequence.ETriggerMode.Trailing);
            }


            // Surmise the enum text for the parameter's value.
            // If there are choices, the value should
            // correspond to a choice entry.  Note that the text-value need not
            // correspond exactly to the actual value of the parameter.
            if (string.IsNullOrEmpty(valueText))
            {
                // Example: propValue true with an empty valueText matches the second bool choice
                // and gets "1 - True". A listed enum type whose value is missing from its choices
                // gets "Unknown", the fallback of GetChoiceName.
                if (prop.GetChoiceCount() > 0)
                {
                    prop.ValueText = prop.GetChoiceName(propValue);
                }
                else
                {
                    // No choices: an int 5 becomes "5". A non-empty valueText skips this whole
                    // block and is kept exactly as given, even if it matches no choice.
                    prop.ValueText = propValue.ToString();
                }
            }

            m_props.Add(prop);
            return prop;

        }


        /// <summary>
        /// Shorthand with editStyle AlphaNumeric, maxChars 0 and an empty specialChars string.
        /// </summary>
        public CGUIProperty Create(TeltaVikProps propCode, string propName, TeltaVikHelpIDs helpID, object propValue,
            string valueText, object defaultValue, [MarshalAs(UnmanagedType.U1)] bool persistent,
            CGUIProperty.EStyle style)
        {
            return Create(propCode, propName, helpID, propValue, valueText, defaultValue,
                persistent, style, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
        }

        /// <summary>
        /// Keeps the caller's editStyle but passes the same maxChars and specialChars defaults as
        /// the shorter overload.
        /// </summary>
        public CGUIProperty Create(TeltaVikProps propCode, string propName, TeltaVikHelpIDs helpID, object propValue,
            string valueText, object defaultValue, [MarshalAs(UnmanagedType.U1)] bool persistent,
            CGUIProperty.EStyle style, CGUIProperty.EEditStyle editStyle)
        {
            return Create(propCode, propName, helpID, propValue, valueText, defaultValue,
                persistent, style, editStyle, 0, "");
        }


        /// <summary>
        /// Drops every entry. CGUIProperty objects returned earlier still hold their old Index
        /// values but are no longer reachable through the indexers, and the next Create numbers
        /// from 0 again.
        /// </summary>
        public void RemoveAll()
        {
            m_props.RemoveRange(0, m_props.Count);
        }
    }

}
