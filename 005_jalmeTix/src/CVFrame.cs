//
// CVFrame.cs
//
// Vision (non-extensibility) Object class
//
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using beldaNor;

namespace jalmeTix
{
    /// <summary>
    /// This Vision object represents an orthogonal coordinate system.
    /// </summary>
    public class CVFrame : CVisionObject
    {
        /// <summary>Determines if angle at origin is to be calculated.</summary>
        bool
            m_originAngleEnabled;
        /// <summary>Result of origin point object, 0 or 1.</summary>
        int
            m_originPntObjResult;
        /// <summary>The step number of the origin's point object.</summary>
        int
            m_originStep;
        /// <summary>The y-axis' point object result, 0 or 1</summary>
        int
            m_yAxisPntObjResult;
        /// <summary>The step number of the Y axis' point object.</summary>
        int
            m_yAxisStep;

        /// <summary>Public constructor for the CVFrame Class.</summary>
        public CVFrame()
            : base()
        {
            // initialize the members
            m_objectType = EObjectTypes.V_FRAME;
            // Defines a frame step: an orthogonal coordinate system built from two point
            // references, an origin and a y-axis point. Each reference is stored as a step number,
            // where 0 means "Screen" and any other number names another object in the sequence.
            // Setters apply a value locally only when the object is not in a camera or
            // Sequence.VSet accepts it by returning 0, and then mark the object and sequence as
            // changed unless loading or ignoring changes. ReadResultData stores the origin in the
            // search window's first corner (X1,Y1) and the y-axis point in its second corner
            // (X2,Y2); VectorAngle, Draw and label placement read those corners. Load restores the
            // settings from environment keys, and GetGUIProps and GetGUIResults describe the
            // editable properties and result fields for the GUI.
            m_originAngleEnabled = false;
            m_originPntObjResult = 1;
            m_originStep = 0;
            m_runable = true;
            m_yAxisStep = 0;
            m_yAxisPntObjResult = 1;
        }//CVFrame

        /// <summary>Determines if angle at origin is to be calculated.</summary>
        public bool
        OriginAngleEnabled
        {
            // Marshals the bool as a single byte for unmanaged callers; the setter parameter below
            // is marshaled the same way.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_originAngleEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The field changes only when the object is not in a camera or the camera accepts
                // the value (VSet returns 0); a rejected value leaves the old setting in place.
                if (NotInCamera || (Sequence.VSet(m_name, TeltaVikProps.VP_ORGINANGLEENABLED, value) == 0))
                {
                    this.m_originAngleEnabled = value;
                    // Changes made while loading, or while m_ignoreChange is set, do not mark this
                    // object or the sequence as modified.
                    if (!m_loading && !m_ignoreChange)
                    {
                        Sequence.Changed = true;
                        this.m_changed = true;
                    }
                }
            }//set
        }//OriginAngleEnabled



        /// <summary>Returns result of origin point object, 0 or 1.</summary>
        public int
        OriginPntObjResult
        {
            get { return m_originPntObjResult; }
            set
            {
                // Same accept-then-store pattern as OriginAngleEnabled; no range check is done
                // here, so a value other than 0 or 1 is sent and stored as given.
                if (NotInCamera || (Sequence.VSet(m_name, TeltaVikProps.VP_ORIGINPNTOBJRESULT, value) == 0))
                {
                    this.m_originPntObjResult = value;
                    if (!m_loading && !m_ignoreChange)
                    {
                        Sequence.Changed = true;
                        this.m_changed = true;
                    }
                }
            }//set
        }//OriginPntObjResult



        /// <summary>The step number of the origin's point object.</summary>
        public string
        OriginPointObject
        {
            get
            {
                // Step 0 stands for the screen itself; any other step number is looked up in the
                // sequence to return that step's name.
                return ((m_originStep == 0) ? "Screen" : Sequence[m_originStep].m_name);
            }
            set
            {
                // The camera receives the name, not the step number.
                if (NotInCamera || (Sequence.VSet(m_name, TeltaVikProps.VP_ORIGINPOINT, value) == 0))
                {
                    // The comparison ignores case, so "screen" also selects step 0, and choosing
                    // the screen resets the origin point result to 1.
                    if (string.Compare(value, "Screen", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        m_originStep = 0;
                        m_originPntObjResult = 1;
                    }
                    else
                    {
                        // Any other name is resolved through the sequence's name indexer, and that
                        // object's step number is stored.
                        CVisionObject obj = Sequence[value];
                        m_originStep = obj.m_stepNumber;
                    }
                }
                // else the value was not changed
            }//set
        }//OriginPointObject



        /// <summary>The step number of the origin's point object.</summary>
        public int
        OriginStep
        {
            get
            {
                return m_originStep;
            }
            set
            {
                string name;
                // Converts the step number to the name OriginPointObject expects, so both setters
                // share one path through VSet; for example, 3 becomes the name of step 3.
                if (value == 0)
                    name = "Screen";
                else
                    name = Sequence[value].m_name;
                this.OriginPointObject = name;
            }//set
        }//OriginStep



        /// <summary>Determines x-coordinate location of the origin.</summary>
        public int
        OriginX
        {
            // The origin is the first corner of the search window, which ReadResultData fills from
            // result data.
            get { return this.m_searchWin.X1; }
        }



        /// <summary>Determines y-coordinate location of the origin.</summary>
        public int
        OriginY
        {
            get { return this.m_searchWin.Y1; }
        }



        /// <summary>Determines angle between the origin and y-axis locations:</summary>
        public double
        VectorAngle
        {
            get
            {
                CVisWindow wnd = m_searchWin;
                // Atan2(dy, dx) gives radians in the range -π..π; for example, origin (100,100)
                // and y-axis point (100,200) give Atan2(100, 0) = π/2.
                return Math.Atan2(wnd.Y2 - wnd.Y1, wnd.X2 - wnd.X1);
            }
        }



        /// <summary>The y-axis' point object result, 0 or 1</summary>
        public int
        YAxisPntObjResult
        {
            get { return m_yAxisPntObjResult; }
            set
            {
                // Same accept-then-store pattern as OriginPntObjResult, applied to the y-axis
                // reference.
                if (NotInCamera || (Sequence.VSet(m_name, TeltaVikProps.VP_YAXISPNTOBJRESULT, value) == 0))
                {
                    this.m_yAxisPntObjResult = value;
                    if (!m_loading && !m_ignoreChange)
                    {
                        Sequence.Changed = true;
                        this.m_changed = true;
                    }
                }
            }//set
        }//YAxisPntObjResult



        /// <summary>The step number of the Y axis' point object.</summary>
        public string
        YAxisPointObject
        {
            get
            {
                // Mirrors OriginPointObject: step 0 reads as "Screen" and any other step as that
                // step's name.
                return ((m_yAxisStep == 0) ? "Screen" : Sequence[m_yAxisStep].m_name);
            }
            set
            {
                if (NotInCamera || (Sequence.VSet(m_name, TeltaVikProps.VP_YAXISPOINT, value) == 0))
                {
                    // As with the origin, choosing the screen (in any case) sets step 0 and resets
                    // the y-axis point result to 1.
                    if (string.Compare(value, "Screen", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        m_yAxisStep = 0;
                        m_yAxisPntObjResult = 1;
                    }
                    else
                    {
                        CVisionObject obj = Sequence[value];
                        m_yAxisStep = obj.m_stepNumber;
                    }
                }
                // else the value was not changed
            }//set
        }//YAxisPointObject



        /// <summary>The step number of the Y axis' point object.</summary>
        public int
        YAxisStep
        {
            get
            {
                return m_yAxisStep;
            }
            set
            {
                string name;
                // Mirrors OriginStep: the step number is converted to a name and sent through
                // YAxisPointObject.
                if (value == 0)
                    name = "Screen";
                else
                    name = Sequence[value].m_name;
                this.YAxisPointObject = name;
            }//set
        }//YAxisStep



        /// <summary>Determines x-coordinate location of the y-axis point.</summary>
        public int
        YAxisX
        {
            // The y-axis point is the second corner of the search window.
            get { return this.m_searchWin.X2; }
        }



        /// <summary>Determines y-coordinate location of the y-axis point.</summary>
        public int
        YAxisY
        {
            get { return this.m_searchWin.Y2; }
        }



        /// <summary>Copies the parameters of the specified object to this one.</summary>
        public override void
        Copy(CVisionObject srcObj)
        {
            // The base copy runs first so shared fields are in place before the frame-specific
            // ones.
            base.Copy(srcObj);
            // The cast throws InvalidCastException when srcObj is not a CVFrame.
            CVFrame srcFrame = (CVFrame)srcObj;
            // Assigning through the properties instead of the fields sends each value through VSet
            // and the change flags.
            OriginAngleEnabled = srcFrame.m_originAngleEnabled;
            OriginPntObjResult = srcFrame.m_originPntObjResult;
            // The source step is turned into a name using the source's own sequence, and that name
            // is then resolved in this object's sequence, so the reference is matched by name.
            this.OriginPointObject = ((srcFrame.m_originStep == 0) ? "Screen" : srcFrame.Sequence[srcFrame.m_originStep].m_name);
            YAxisPntObjResult = srcFrame.m_yAxisPntObjResult;
            this.YAxisPointObject = ((srcFrame.m_yAxisStep == 0) ? "Screen" : srcFrame.Sequence[srcFrame.m_yAxisStep].m_name);
        }//Copy



        /// <summary>Draws the object on the current graphics device.</summary>
        public override void
        Draw()
        {
            // The foreground color is set before any line or label is drawn.
            SetForeColor();
            double
                dbTheta,
                dbLength;
            CVisWindow
                wnd;

            bool
                bDrawLabels = true,
                bDrawGraphics = true;
            // Mode decides the line style and whether labels and lines are drawn; Step and Design
            // switch to dotted lines, and ForceLabelsOff suppresses labels in most modes.
            switch (Mode)
            {
                case EMode.Step:
                case EMode.Design:
                    Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    bDrawLabels = (!Vision.ForceLabelsOff);
                    break;
                case EMode.Run:
                    bDrawLabels = (!Vision.ForceLabelsOff);
                    break;
                case EMode.Aborted:
                    // In Aborted mode, labels need Graphics set to All or forced graphics, and the
                    // lines are hidden only when Graphics is None and graphics are not forced.
                    bDrawLabels = ((m_graphics == EGraphics.All) || Vision.ForceGraphicsOn) && (!Vision.ForceLabelsOff);
                    bDrawGraphics = (m_graphics != EGraphics.None) || Vision.ForceGraphicsOn;
                    break;
                case EMode.ActiveDesign:
                case EMode.Move:
                    bDrawLabels = true;
                    break;
                // NoPaint returns before anything is drawn or the dash style is touched.
                case EMode.NoPaint:
                    // nothing is drawn
                    return;
                default:
                    break;
            }//switch

            if (bDrawGraphics)
            {
                wnd = m_searchWin;
                // Theta is the direction of the search window's diagonal, taken from its Width and
                // Height, and dbLength is the diagonal's length.
                dbTheta = Math.Atan2(wnd.Height, wnd.Width);
                dbLength = Math.Pow(Math.Pow(m_searchWin.Width, 2) + Math.Pow(m_searchWin.Height, 2), 0.5);
                wnd = m_searchWin;
                // First axis: from 15 units beyond the origin, on the side away from the second
                // corner, to the y-axis point; for example, Width 0 and Height 100 give theta π/2,
                // so the line runs from (X1, Y1-15) to (X2, Y2).
                Vision.GDI.DrawLine((int)(m_searchWin.X1 - Math.Cos(dbTheta) * 15), (int)(m_searchWin.Y1 -
                    Math.Sin(dbTheta) * 15), wnd.X2, wnd.Y2);
                // Adding 90 degrees turns theta into the direction of the perpendicular axis.
                dbTheta += (Math.PI / 2);
                // Second axis: from 15 units on one side of the origin to dbLength on the other
                // side, with each coordinate rounded half away from zero; continuing the example,
                // theta π gives a start of (X1-15, Y1) and an end of (X1+100, Y1).
                Vision.GDI.DrawLine((int)(((m_searchWin.X1 + Math.Cos(dbTheta) * 15) > 0) ? (m_searchWin.X1 +
                    Math.Cos(dbTheta) * 15 + .5) : (m_searchWin.X1 + Math.Cos(dbTheta) * 15 - .5)),
                    (int)(((m_searchWin.Y1 + Math.Sin(dbTheta) * 15) > 0) ? (m_searchWin.Y1 + Math.Sin(dbTheta) * 15 +
                    .5) : (m_searchWin.Y1 + Math.Sin(dbTheta) * 15 - .5)), (int)(((m_searchWin.X1 - Math.Cos(dbTheta) * dbLength) > 0) ?
                    (m_searchWin.X1 - Math.Cos(dbTheta) * dbLength + .5) : (m_searchWin.X1 - Math.Cos(dbTheta) * dbLength - .5)),
                    (int)(((m_searchWin.Y1 - Math.Sin(dbTheta) * dbLength) > 0) ? (m_searchWin.Y1 - Math.Sin(dbTheta) * dbLength + .5) :
                    (m_searchWin.Y1 - Math.Sin(dbTheta) * dbLength - .5)));
            }//if
            // The label is placed in the rectangle from GetLabelRect and drawn with this object's
            // back color.
            if (bDrawLabels)
            {
                System.Drawing.Rectangle
                    rect = GetLabelRect();
                Vision.GDI.DrawText(rect.Left, rect.Top, GetLabel(), this.m_backColor);
            }//if
            // In Step and Aborted modes the dash style is set back to solid after drawing.
            if ((Mode == EMode.Step) || (Mode == EMode.Aborted))
                Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }//Draw



        /// <summary>Retrieves the GUI properties from this object.</summary>
        public override void
        GetGUIProps(CGUIProperties props, EPropertyMode mode)
        {
            // The list is cleared first, so each call rebuilds it from the current values.
            props.RemoveAll();

            props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail,
                "", (bool)false, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

            props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor,
                "", EBackColor.None, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric,
                0, "");

            string strCaption = m_caption;
            // Caption and Name are free-text edits; the trailing string lists the non-alphanumeric
            // characters each one accepts.
            props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, strCaption,
                strCaption, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16,
                " '_()*&^%$#@.:+=-\\/<>\"");

            props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR,
                m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

            props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS,
                m_graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric,
                0, "");

            string strName = m_name;
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, strName,
                strName, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");

            object defaultValue = false;
            // The display text comes from CVision.GetBooleanName, and the default value is false.
            props.Create(TeltaVikProps.VP_ORGINANGLEENABLED, "OriginAngleEnabled", TeltaVikHelpIDs.VPHID_ORGINANGLEENABLED,
                m_originAngleEnabled, CVision.GetBooleanName(m_originAngleEnabled), defaultValue, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

            // Point result fields are shown as text, edited as positive integers, and default to
            // 1.
            props.Create(TeltaVikProps.VP_ORIGINPNTOBJRESULT, "OriginPntObjResult", TeltaVikHelpIDs.VPHID_ORIGINPNTOBJRESULT,
                m_originPntObjResult, "" + m_originPntObjResult, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger,
                3, "");

            // The origin point is listed by its step number and displayed by name ("Screen" for
            // step 0), with a default of 0.
            props.Create(TeltaVikProps.VP_ORIGINPOINT, "OriginPoint", TeltaVikHelpIDs.VPHID_ORIGINPOINT,
                m_originStep, (m_originStep == 0) ? "Screen" : Sequence[m_originStep].m_name, 0,
                true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");

            props.Create(TeltaVikProps.VP_YAXISPNTOBJRESULT, "YAxisPntObjResult", TeltaVikHelpIDs.VPHID_YAXISPNTOBJRESULT,
                m_yAxisPntObjResult, "" + m_yAxisPntObjResult, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger,
                3, "");

            // This call uses a shorter overload that ends at the style, with the display name
            // taken from YAxisPointObject.
            props.Create(TeltaVikProps.VP_YAXISPOINT, "YAxisPoint", TeltaVikHelpIDs.VPHID_YAXISPOINT,
                m_yAxisStep, YAxisPointObject, 0, true, CGUIProperty.EStyle.DropDown);

            // Search-window geometry is offered only when mode is All; the four fields use no unit
            // text.
            if (mode == EPropertyMode.All)
            {
                string strUnits = "";
                props.Create(TeltaVikProps.VP_SWHEIGHT, "SearchWinHeight", TeltaVikHelpIDs.VPHID_SWHEIGHT,
                    m_searchWin.Height, strUnits, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, strUnits);

                strUnits = "";
                props.Create(TeltaVikProps.VP_SWLEFT, "SearchWinLeft", TeltaVikHelpIDs.VPHID_SWLEFT, m_searchWin.Left,
                    strUnits, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, strUnits);

                strUnits = "";
                props.Create(TeltaVikProps.VP_SWTOP, "SearchWinTop", TeltaVikHelpIDs.VPHID_SWTOP, m_searchWin.Top,
                    strUnits, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, strUnits);

                strUnits = "";
                props.Create(TeltaVikProps.VP_SWWIDTH, "SearchWinWidth", TeltaVikHelpIDs.VPHID_SWWIDTH,
                    m_searchWin.Width, strUnits, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, strUnits);
            }//if
        }//GetGUIProps



        /// <summary>Transfers the results of this vision object to the specified GUI properties list object.</summary>
        public override void
        GetGUIResults(CGUIResults results)
        {
            // Only the Angle and Found entries are declared here, as read-only; no values are
            // passed to them.
            results.RemoveAll();
            results.Create(TeltaVikProps.VP_ANGLE, "Angle", TeltaVikHelpIDs.VPHID_ANGLE,
                CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUND, "Found", TeltaVikHelpIDs.VPHID_FOUND,
                CGUIProperty.EStyle.ReadOnly);
        }//GetGUIResults



        /// <summary>Provides the rectangle in which the label should be drawn.</summary>
        public override Rectangle
        GetLabelRect()
        {
            Rectangle rect = new Rectangle();
            // The label rectangle's size comes from the measured label text.
            rect.Width = Vision.GDI.TextWidth(GetLabel());
            rect.Height = Vision.GDI.TextHeight;
            // The rectangle is centred on the search window's centre after scaling to screen
            // coordinates; for example, a scaled centre x of 100 with a text width of 40 gives X =
            // 80.
            rect.X = Vision.GDI.ToXScale(m_searchWin.CenterX) - (rect.Width / 2);
            rect.Y = Vision.GDI.ToYScale(m_searchWin.CenterY) - (rect.Height / 2);
            return rect;
        }//GetLabelRect



        /// <summary>Initializes this object.</summary>
        public override void
        Initialize()
        {
        }//Initialize



        /// <summary>Loads the settings of this object from the environment data.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool
        Load(CWBCommon wb)
        {
            // The base load runs first, and its return value is passed back unchanged; the frame
            // fields are read whatever it returned.
            bool
                retVal = base.Load(wb);
            int
                steps = m_stepNumber;
            string
                command;

            // Keys are built from the sequence number and this object's step number, for example
            // "Sequence1/Step4/OriginPoint".
            command = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, steps);
            // The fields are assigned directly, bypassing VSet and the change flags; missing keys
            // fall back to the constructor defaults (false, 1, 0, 1, 0).
            m_originAngleEnabled = wb.EnvGetValue(command + "OriginAngleEnabled", false);
            m_originPntObjResult = wb.EnvGetValue(command + "OriginPntObjResult", 1);
            m_originStep = wb.EnvGetValue(command + "OriginPoint", 0);
            m_yAxisPntObjResult = wb.EnvGetValue(command + "YAxisPntObjResult", 1);
            m_yAxisStep = wb.EnvGetValue(command + "YAxisPoint", 0);
            return retVal;
        }//Load



        /// <summary>Reads vision result data from a PC26 and updates this object.</summary>
        public override int
        ReadResultData(ref int index, string[] dataLines)
        {
            // Exactly one line of dataLines is used, and index is moved past it before any
            // parsing.
            char[] delimiters = { ',' };
            int i = index;
            // A line with fewer than seven fields, or a field that does not parse, throws at the
            // matching step.
            string[] data = dataLines[i++].Split(delimiters);
            index = i;
            // Field order: caption, found flag, angle, origin X and Y, y-axis point X and Y, and
            // optionally the found color and the graphics setting.
            m_caption = data[0];
            // Any found flag other than the exact text "0" counts as found.
            m_results[0].Found = (data[1] != "0");
            m_results[0].Angle = double.Parse(data[2]);
            m_searchWin.X1 = Int32.Parse(data[3]);
            m_searchWin.Y1 = Int32.Parse(data[4]);
            m_searchWin.X2 = Int32.Parse(data[5]);
            m_searchWin.Y2 = Int32.Parse(data[6]);
            // With only seven fields, the found color and graphics setting keep their previous
            // values.
            if (data.Length > 7)
                m_foundColor = (EFoundColor)Int32.Parse(data[7]);
            if (data.Length > 8)
                m_graphics = (EGraphics)Int32.Parse(data[8]);
            CVisionSequence i_seq = Sequence;
            // A step after a positive abort step is marked Aborted; for example, AbortStep 3 makes
            // step 5 Aborted while step 3 runs, and AbortStep 0 leaves every step in Run.
            if ((i_seq.AbortStep > 0) && (m_stepNumber > i_seq.AbortStep))
                Mode = EMode.Aborted;
            else
                Mode = EMode.Run;
            // Marks the object as having results; the method returns 0 on every path that does not
            // throw.
            m_hasResults = true;

            return 0;
        }//ReadResultData



        /// <summary>Sets the frame vector on X-axis of this Frame.</summary>
        public override void
        SetFrameVector()
        {
        }//SetFrameVector
    }//CVFrame
}//jalmeTix
