/*
 * Keeps the settings of one image-processing step in a vision sequence: the operation, iteration
 * count, polarity, rotation angle, the step whose angle it follows, and thresholds. The public
 * setters first push each value to the camera through Sequence.VSet when the object is in the
 * camera, and keep the local value only if that call returns zero. Load fills the fields from the
 * stored sequence settings, GetGUIProps turns them into property-grid rows, and Copy replays
 * another step's values through the same setters. After a run, ReadResultData parses one
 * comma-separated result line and decides whether the step counts as aborted.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using Microsoft.Win32;


using PropGridLibSh;
using AxPropGridLibSh;

using DorteZo;
using AxDorteZo;

using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;

namespace jalmeTix
{
    #region CImageOp CLASS

    public class CImageOp : CVisionObject
    {
        /// <summary>
        /// Load casts stored integers to this type and the setter sends (int)value to the camera,
        /// so changing these numbers changes the meaning of saved and sent values.
        /// </summary>
        public enum EOperation
        {
            Open = 1,
            Close = 2,
            Erode = 3,
            Dilate = 4,
            Smooth = 5,
            Sharpen1 = 6,
            Sharpen2 = 7,
            HorizontalEdge = 8,
            VerticalEdge = 9,
            EdgeDetect1 = 10,
            EdgeDetect2 = 11,
            LaPlace1 = 12,
            LaPlace2 = 13,
            Thin = 14,
            Thicken = 15,
            Binarize = 16,
            Rotate = 17,
            FlipHorizontal = 18,
            FlipVertical = 19,
            FlipBoth = 20,
        };

        /// <summary>
        /// Init uses these defaults; Load and GetGUIProps repeat 100 and 10 as literals, so they
        /// must be changed together.
        /// </summary>
        const EThresholdColor IMAGEOP_DEFAULT_THRESHOLDCOLOR = EThresholdColor.Black;
        static int IMAGEOP_DEFAULT_THRESHOLDLOW = 10;
        static int IMAGEOP_DEFAULT_THRESHOLDHIGH = 100;
        
        /// <summary>
        /// Zero means the angle is taken from the screen rather than from another step; any other
        /// value is a step number in Sequence.
        /// </summary>
        int     m_angleStep;        // property (event)
        int     m_iterations;       // property (event)
        EOperation m_operation;     // property (event)
        EPolarityBlob m_polarity;   // property (event)
        double  m_rotationAngle;    // property (event)

        //-------------------------------
        // Internal Functions
        //-------------------------------

        public CImageOp()
            : base() { Init(); }

        /// <summary>
        /// Sets the defaults for a new step; Load later overwrites them when stored data exists.
        /// </summary>
        void Init()
        {
            m_objectType = EObjectTypes.V_IMAGEOP;
            m_angleStep = 0;
            m_iterations = 1;
            m_operation = EOperation.Open;
            m_polarity = EPolarityBlob.DarkOnLight;
            m_rotationAngle = 0;
            // Marks this kind of step as runnable; the other fields in this method not declared
            // here are inherited from CVisionObject.
            m_runable = true;

            m_thresholdColor = IMAGEOP_DEFAULT_THRESHOLDCOLOR;
            m_thresholdHigh = IMAGEOP_DEFAULT_THRESHOLDHIGH;
            m_thresholdLow = IMAGEOP_DEFAULT_THRESHOLDLOW;
        }

        //-------------------------------
        // Public Property Functions
        //-------------------------------

        public String AngleObject
        {
            // Turns the stored step number back into a name, so the grid shows "Screen" for 0 and
            // otherwise that step's m_name.
            get
            {
                int step = m_angleStep;
                if (step == 0) return ("Screen");
                return (Sequence[step].m_name);
            }
            set 
            {
                // "Screen" is matched ignoring case, so "screen" or "SCREEN" also selects step 0.
                if (String.Compare(value, "Screen", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    m_angleStep = 0;
                }
                else
                {
                    // Any other text is looked up by name in Sequence, and the step number of the
                    // match is kept. Unlike the other setters, this one does not call VSet and
                    // does not set the change flags.
                    CVisionObject v = Sequence[value];
                    m_angleStep = v.m_stepNumber;
                }
            }
        }

        /// <summary>
        /// Writes the raw step number directly, with no camera update and no change tracking.
        /// </summary>
        public int AngleStep { get { return (m_angleStep); } set { m_angleStep = value; } }

        public int Iterations
        {
            get { return (m_iterations); }
            // When the object is in the camera, a nonzero VSet result leaves the field unchanged.
            // During loading or when changes are ignored, the value is stored but neither the
            // sequence nor the step is marked changed.
            set {   if ((NotInCamera == false) && (Sequence.VSet(m_name, TeltaVikProps.VP_ITERATIONS, value) != 0)) return;
                    m_iterations=value; 
                    if(!m_loading && !m_ignoreChange) {Sequence.Changed=true; m_changed=true;}}
        }

        public EOperation Operation
        {
            get { return (m_operation); }
            // Follows the same order as Iterations: the camera is told first, and the local field
            // changes only if VSet succeeds.
            set {   if ((NotInCamera == false) && (Sequence.VSet(m_name, TeltaVikProps.VP_OPERATION, (int)value) != 0)) return;
                    m_operation=value; 
                    if(!m_loading && !m_ignoreChange) {Sequence.Changed=true; m_changed=true;}}
        }

        public EPolarityBlob Polarity
        {
            get { return (m_polarity); }
            // Follows the same order as Iterations: the camera is told first, and the local field
            // changes only if VSet succeeds.
            set {   if ((NotInCamera == false) && (Sequence.VSet(m_name, TeltaVikProps.VP_POLARITY, (int)value) != 0)) return;
                    m_polarity=value; 
                    if(!m_loading && !m_ignoreChange) {Sequence.Changed=true; m_changed=true;}}
        }

        public double RotationAngle
        {
            get { return (m_rotationAngle); }
            // Follows the same order as Iterations: the camera is told first, and the local field
            // changes only if VSet succeeds.
            set {   if ((NotInCamera == false) && (Sequence.VSet(m_name, TeltaVikProps.VP_ROTATIONANGLE, value) != 0)) return;
                    m_rotationAngle=value; 
                    if(!m_loading && !m_ignoreChange) {Sequence.Changed=true; m_changed=true;}}
        }

        //-------------------------------
        // Public Functions
        //-------------------------------

        public override void Copy(CVisionObject srcObj)
        {
            base.Copy(srcObj);
            // The cast throws InvalidCastException if srcObj is not a CImageOp.
            CImageOp s = (CImageOp)srcObj;
            
            // The source's angle step is turned into a name through the source's own sequence.
            // Going through the AngleObject setter then finds the step with that name in this
            // object's sequence.
            String angleObjectName;
            int aStep = s.m_angleStep;
            if (aStep == 0) angleObjectName = "Screen";
            else angleObjectName = s.Sequence[aStep].m_name;

            AngleObject = angleObjectName;
            // Assigning through the properties rather than the fields sends each value to the
            // camera and sets the change flags, as a user edit would.
            Iterations = s.m_iterations;
            Operation = s.m_operation;
            Polarity = s.m_polarity;
            RotationAngle = s.m_rotationAngle;
            ThresholdColor = s.m_thresholdColor; 
            ThresholdHigh = s.m_thresholdHigh; 
            ThresholdLow = s.m_thresholdLow; 
        }

        public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
        {
            // The list is cleared first so that repeated calls do not build up duplicate rows.
            props.RemoveAll();

            props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            String angleObjectName;
            int aStep = m_angleStep;
            // Step 0 is shown as "Screen" to match what the AngleObject setter accepts.
            if (aStep == 0) angleObjectName = "Screen";
            else angleObjectName = Sequence[aStep].m_name;
            props.Create(TeltaVikProps.VP_ANGLEOBJECT, "AngleObject", TeltaVikHelpIDs.VPHID_ANGLEOBJECT, m_angleStep, angleObjectName, 0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "", EBackColor.None, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            String caption = m_caption;
            props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, caption, caption, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, " '_()*&^%$#@.:+=-\\/<>\"");
            props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            int fStep = m_frameStep;
            String frameObjectName;
            // For the frame reference, step 0 is shown as "None" instead of "Screen".
            if (fStep == 0) frameObjectName = "None";
            else frameObjectName = Sequence[fStep].m_name;
            props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, frameObjectName, 0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown);
            String iterations = "";
            props.Create(TeltaVikProps.VP_ITERATIONS, "Iterations", TeltaVikHelpIDs.VPHID_ITERATIONS, m_iterations, iterations, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 2, iterations);
            String name = m_name;
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, name, name, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            props.Create(TeltaVikProps.VP_OPERATION, "Operation", TeltaVikHelpIDs.VPHID_OPERATION, m_operation, "", EOperation.Open, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_POLARITY, "Polarity", TeltaVikHelpIDs.VPHID_POLARITY, m_polarity, "", EPolarityBlob.DarkOnLight, true, CGUIProperty.EStyle.DropDown);
            String rotationAngle = "";
            props.Create(TeltaVikProps.VP_ROTATIONANGLE, "RotationAngle", TeltaVikHelpIDs.VPHID_ROTATIONANGLE, m_rotationAngle, rotationAngle, 0.0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegFloat, 5, rotationAngle);
            String swheight = "";
            props.Create(TeltaVikProps.VP_SWHEIGHT, "SearchWinHeight", TeltaVikHelpIDs.VPHID_SWHEIGHT, m_searchWin.Height, swheight, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, swheight);
            String swleft = "";
            props.Create(TeltaVikProps.VP_SWLEFT, "SearchWinLeft", TeltaVikHelpIDs.VPHID_SWLEFT, m_searchWin.Left, swleft, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, swleft);
            String swtop = "";
            props.Create(TeltaVikProps.VP_SWTOP, "SearchWinTop", TeltaVikHelpIDs.VPHID_SWTOP, m_searchWin.Top, swtop, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, swtop);
            String swwidth = "";
            props.Create(TeltaVikProps.VP_SWWIDTH, "SearchWinWidth", TeltaVikHelpIDs.VPHID_SWWIDTH, m_searchWin.Width, swwidth, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, swwidth);
            props.Create(TeltaVikProps.VP_THRESHOLD_COLOR, "ThresholdColor", TeltaVikHelpIDs.VPHID_THRESHOLD_COLOR, m_thresholdColor, "", EThresholdColor.Black, true, CGUIProperty.EStyle.DropDown);
            String thresholdHigh = "";
            props.Create(TeltaVikProps.VP_THRESHOLD_HIGH, "ThresholdHigh", TeltaVikHelpIDs.VPHID_THRESHOLD_HIGH, m_thresholdHigh, thresholdHigh, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, thresholdHigh);
            String thresholdLow = "";
            props.Create(TeltaVikProps.VP_THRESHOLD_LOW, "ThresholdLow", TeltaVikHelpIDs.VPHID_THRESHOLD_LOW, m_thresholdLow, thresholdLow, 10, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, thresholdLow);

            // The frame vector length and angle rows are added only in EPropertyMode.All, and they
            // have no help IDs.
            if (mode == EPropertyMode.All)
            {
                props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "", 0.0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
                props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "", 0.0, true, CGUIProperty.EStyle.Edit);
            }
        }

        public override void GetGUIResults(CGUIResults results)
        {
            // Only the Time result is exposed for this step type.
            results.RemoveAll();

            results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
        }

        /// <summary>
        /// This override does nothing beyond what the constructor and Load already set.
        /// </summary>
        public override void Initialize()
        {
        }

        public override bool Load(beldaNor.CWBCommon wb)
        {
            // Load Step Properties
            String section;
            bool dataAvailable = base.Load(wb);
            int stepNumber = m_stepNumber;
            // Builds the key prefix from the sequence and step numbers; for sequence 2, step 5,
            // Iterations is read from "Sequence2/Step5/Iterations".
            section = String.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, stepNumber);

            // The values go straight into the fields, so nothing is sent to the camera and nothing
            // is marked changed while loading. Missing keys fall back to the given defaults:
            // AngleObject 0 means Screen, and Operation 1 means Open.
            m_angleStep = wb.EnvGetValue(section + "AngleObject", 0);
            m_iterations = wb.EnvGetValue(section + "Iterations", 1);
            m_operation = (EOperation)wb.EnvGetValue(section + "Operation", 1);
            m_polarity = (EPolarityBlob)wb.EnvGetValue(section + "Polarity", 1);
            m_rotationAngle = wb.EnvGetValue(section + "RotationAngle", 0.0);
            m_thresholdColor = (EThresholdColor)wb.EnvGetValue(section + "ThresholdColor", 1);
            m_thresholdHigh = wb.EnvGetValue(section + "ThresholdHigh", 100);
            m_thresholdLow = wb.EnvGetValue(section + "ThresholdLow", 10);
            // The result reflects only whether the base class found data; the values read here do
            // not affect it.
            return(dataAvailable);
        }

        public override int ReadResultData(ref int index, string[] dataLines)
        {
            // Retrive Step Results from CallBack Data
            m_results[0].Found = true;

            // Reads the line at index and moves index on by one, so the caller can pass the next
            // line to the next step.
            string[] resultsLine = dataLines[index++].Split(new char[] { ',' });
            m_caption = resultsLine[0];
            // The first six fields are required. A shorter line makes the indexing throw, and text
            // that is not a number makes int.Parse throw.
            m_searchWin.Left = int.Parse(resultsLine[1]);
            m_searchWin.Top = int.Parse(resultsLine[2]);
            m_searchWin.Width = int.Parse(resultsLine[3]);
            m_searchWin.Height = int.Parse(resultsLine[4]);
            // The time is parsed as int and then cast to uint.
            m_time = (uint)int.Parse(resultsLine[5]);
            // The colour and graphics fields are optional. For a line such as
            // "Op,10,20,300,200,15" there are only six fields, so both keep their current values.
            if (resultsLine.Length > 6)
                m_foundColor = (EFoundColor)int.Parse(resultsLine[6]);
            if (resultsLine.Length > 7)
                m_graphics = (EGraphics)int.Parse(resultsLine[7]);

            // Check for Aborted ?
            CVisionSequence s = Sequence;
            // With AbortStep 3, step 5 becomes Aborted while step 3 stays Run. An AbortStep of 0
            // means no abort, so every step is set to Run.
            if ((s.AbortStep > 0) && (m_stepNumber > s.AbortStep))
                Mode = EMode.Aborted;
            else
                Mode = EMode.Run;

            m_hasResults = true;
            // Always returns 0, because parse failures surface as exceptions instead.
            return (0);
        }
    }
    #endregion
}
