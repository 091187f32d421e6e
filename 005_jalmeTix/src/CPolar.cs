/*
 * Models a circular vision step: a ring with an outer radius and a thickness, centered on a
 * double-precision point that is mirrored by an integer square search window of side 2 × radius.
 * Each property setter first pushes the new value to the camera when the step lives there. It
 * stores the value only if the camera accepts it, and then marks the step and its sequence as
 * changed. Load and ReadResultData fill fields directly from the project store or a result line
 * and rebuild the search window. Teach and UpdatePosition can recenter the circle on another
 * step's result. Teach and the Radius and Thickness setters set model flags, and Save uses them to
 * fetch or delete the local model file.
 */
using System;
using System.Drawing;

namespace jalmeTix
{
    #region CPolar class definition

    internal class CPolar : CVisionObject
    {
        static public int POLAR_MIN_RADIUS = 15;
        static public int POLAR_DEFAULT_THICKNESS = 5;
        static public int POLAR_DEFAULT_RADIUS = 50;
        static public int POLAR_DEFAULT_CONFUSION = 800;
        static public int POLAR_DEFAULT_ACCEPT = 700;

        private double m_angleOffset;
        private double m_angleResult;
        private double m_centerX;
        private double m_centerY;
        private bool m_modelNeedsReset;
        private string m_originalModelFileName;
        private int m_radius;
        private int m_thickness;

        public CPolar() : base()
        {
            // Starting values are accept 700, confusion 800, radius 50 and thickness 5;
            // GetGUIProps and Load use the same numbers as their defaults. The step is teachable
            // and owns a model, and m_showModelWin is the window whose center Draw uses while the
            // mouse is in show-model mode.
            m_objectType = EObjectTypes.V_POLAR;
            m_accept = 700;
            m_angleOffset = 0.0;
            m_confusion = 800;
            m_hasModel = true;
            m_radius = 50;
            m_showModelWin = new CVisWindow();
            m_teachable = true;
            m_thickness = 5;
        }

        #region Properties

        /// <summary>
        /// Every setter below follows one pattern: when NotInCamera is false, Sequence.VSet must
        /// return 0 or the setter returns with the field untouched. Change flags are raised only
        /// outside loading and when m_ignoreChange is off.
        /// </summary>
        public double AngleOffset
        {
            get { return m_angleOffset; }
            set
            {
                if (!NotInCamera)
                    if (Sequence.VSet(m_name, TeltaVikProps.VP_ANGLEOFFSET, value) != 0)
                        return;
                m_angleOffset = value;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }

        /// <summary>
        /// Besides storing the center, moves the search window's left edge so the window stays
        /// centered; the value is rounded half away from zero first, so 100.5 gives 101 and a
        /// radius of 50 puts Left at 51.
        /// </summary>
        public double CenterX
        {
            get { return m_centerX; }
            set
            {
                if (!NotInCamera)
                    if (Sequence.VSet(m_name, TeltaVikProps.VP_CENTERX, value) != 0)
                        return;
                m_centerX = value;
                // Adding or subtracting 0.5 before the int cast, which truncates toward zero,
                // rounds half away from zero: 12.5 becomes 13 and -12.5 becomes -13.
                double dbl1 = value > 0.0 ? value + 0.5 : value - 0.5;
                m_searchWin.Left = (int)dbl1 - m_radius;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }

        /// <summary>
        /// Mirrors CenterX for the vertical axis, moving the search window's top edge to the
        /// rounded center minus the radius.
        /// </summary>
        public double CenterY
        {
            get { return m_centerY; }
            set
            {
                if (!NotInCamera)
                    if (Sequence.VSet(m_name, TeltaVikProps.VP_CENTERY, value) != 0)
                        return;
                m_centerY = value;
                double dbl1 = value > 0.0 ? value + 0.5 : value - 0.5;
                m_searchWin.Top = (int)dbl1 - m_radius;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }

        /// <summary>
        /// In offline mode there is no camera to ask, so the model is reported as not OK. Otherwise
        /// the camera's answer is read into m_modelOK on every get.
        /// </summary>
        public override bool ModelOK
        {
            get
            {
                if (Vision.OffLineMode)
                    return false;
                Sequence.VGet(m_name, TeltaVikProps.VP_MODELOK, ref m_modelOK);
                return m_modelOK;
            }
        }

        /// <summary>
        /// The outer circle radius. Setting it resizes the search window to a 2r square kept around
        /// the window's current center, and a different value flags the model as deleted so the
        /// next Save removes the local model file.
        /// </summary>
        public int Radius
        {
            get { return m_radius; }
            set
            {
                // Compared before the camera call, so assigning the same radius again leaves the
                // model flag alone.
                bool update = m_radius != value;
                if (!NotInCamera)
                    if (Sequence.VSet(m_name, TeltaVikProps.VP_RADIUS, value) != 0)
                        return;
                m_radius = value;
                // Left and Top are taken from the window's center before Width and Height change,
                // so the square grows or shrinks about that center; for example center 200 and
                // radius 60 give Left 140 and Width 120.
                m_searchWin.Left = m_searchWin.CenterX - value;
                m_searchWin.Top = m_searchWin.CenterY - m_radius;
                m_searchWin.Width = m_radius * 2;
                m_searchWin.Height = m_radius * 2;
                if (update) m_modelDeleted = true;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }

        /// <summary>
        /// The step can run only when the camera reports a valid model.
        /// </summary>
        public override bool Runable
        {
            get { return ModelOK; }
        }

        /// <summary>
        /// The ring width. Draw shows the inner circle at radius minus thickness. As with Radius, a
        /// changed value marks the model deleted so Save drops the stored file.
        /// </summary>
        public int Thickness
        {
            get { return m_thickness; }
            set
            {
                bool update = m_thickness != value;
                if (!NotInCamera)
                    if (Sequence.VSet(m_name, TeltaVikProps.VP_THICKNESS, value) != 0)
                        return;
                m_thickness = value;
                if (update) m_modelDeleted = true;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies another circle step's settings through the public setters, so each value is
        /// pushed to the camera and raises the change flags. Radius is assigned before CenterX and
        /// CenterY because the center is then derived from the resized window's X1/Y1 corner plus
        /// the radius.
        /// </summary>
        public override void Copy(CVisionObject srcObj)
        {
            base.Copy(srcObj);
            CPolar slvObj = (CPolar)srcObj;
            Accept = slvObj.m_accept;
            AngleOffset = slvObj.m_angleOffset;
            int srcStep = slvObj.m_centerStep;
            // Step 0 means no source step and is shown as "Screen"; any other number is turned
            // into that step's name in the source sequence.
            CenterPointObject = srcStep == 0 ? "Screen" : slvObj.Sequence[srcStep].m_name;
            CenterPntObjResult = slvObj.m_centerPntObjResult;
            CenterOffsetX = slvObj.m_centerOffsetX;
            CenterOffsetY = slvObj.m_centerOffsetY;
            Confusion = slvObj.m_confusion;
            Radius = slvObj.m_radius;
            Thickness = slvObj.m_thickness;
            CenterX = m_searchWin.X1 + m_radius;
            CenterY = m_searchWin.Y1 + m_radius;
            srcStep = slvObj.m_modelStep;
            // For the model source, step 0 is named "Self", meaning the step uses its own model.
            ModelObject = srcStep == 0 ? "Self" : slvObj.Sequence[srcStep].m_name;
            CopyModel(srcObj);
        }

        /// <summary>
        /// Picks which parts to draw from Mode, then draws the outer circle, the optional inner
        /// teach circle, a line from the found point at the found angle, a center cross and the
        /// label. The step and aborted modes switch the pen to dotted at the start and restore
        /// solid at the end.
        /// </summary>
        public override void Draw()
        {
            bool drawLabel = true;
            bool drawCenter = false;
            bool drawFound = false;
            bool drawRegion = true;
            bool drawTeachWin = false;
            SetForeColor();
            int modRadius;
            int modThickness;
            // When the model comes from another step, that step's radius and thickness set the
            // drawn size, so the circles match the taught model and not this step's own settings.
            if (m_modelStep == 0)
            {
                modRadius = m_radius;
                modThickness = m_thickness;
            }
            else
            {
                CPolar modPolar = (CPolar)Sequence[m_modelStep];
                modRadius = modPolar.m_radius;
                modThickness = modPolar.m_thickness;
            }
            switch (Mode)
            {
                case EMode.Design:
                    drawCenter = false;
                    drawLabel = !Vision.ForceLabelsOff;
                    drawRegion = true;
                    break;
                case EMode.Run:
                    drawCenter = false;
                    // In run mode, labels appear only with All graphics or when forced on. The
                    // found line and region are hidden when graphics are None, unless forced.
                    EGraphics g = m_graphics;
                    if (g == EGraphics.All || Vision.ForceGraphicsOn)
                        drawLabel = !Vision.ForceLabelsOff;
                    else
                        drawLabel = false;
                    // m_currentResult is a 1-based index into m_results, so the current result
                    // sits at m_currentResult - 1.
                    drawFound = m_results[m_currentResult - 1].Found &&
                        (g != EGraphics.None || Vision.ForceGraphicsOn);
                    drawRegion = g != EGraphics.None || Vision.ForceGraphicsOn;
                    break;
                case EMode.Move:
                    drawCenter = true;
                    drawLabel = true;
                    drawRegion = true;
                    break;
                case EMode.ActiveDesign:
                    // The center cross is offered only when the step uses its own model, since
                    // then the center is the step's own to move.
                    drawCenter = m_modelStep == 0;
                    drawLabel = true;
                    drawRegion = true;
                    drawTeachWin = true;
                    break;
                case EMode.Step:
                case EMode.Aborted:
                    Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    drawCenter = false;
                    drawLabel = !Vision.ForceLabelsOff;
                    drawRegion = true;
                    break;
                case EMode.ShowModel:
                    drawCenter = false;
                    drawLabel = false;
                    drawRegion = true;
                    drawTeachWin = true;
                    break;
                default:
                    drawCenter = false;
                    drawLabel = true;
                    drawRegion = true;
                    break;
            }
            int centerX, centerY;
            // While the mouse is showing the model, the circle is drawn around the model window's
            // center and not the step's stored center.
            if (Vision.Mouse.ShowModel)
            {
                centerX = m_showModelWin.CenterX;
                centerY = m_showModelWin.CenterY;
            }
            else
            {
                centerX = m_centerX > 0.0 ? (int)(m_centerX + 0.5) : (int)(m_centerX - 0.5);
                centerY = m_centerY > 0.0 ? (int)(m_centerY + 0.5) : (int)(m_centerY - 0.5);
            }
            if (drawRegion)
                Vision.GDI.DrawCircle(centerX, centerY, modRadius);
            if(drawTeachWin)
                Vision.GDI.DrawCircle(centerX, centerY, modRadius - modThickness);
            int last = m_currentResult - 1;
            if (drawFound)
            {
                // The found line starts at the rounded result pixel and ends one model radius away
                // in the direction of the scaled result angle. For a scaled angle of 0 and radius
                // 50, a hit at (300, 200) draws to (350, 200).
                double rad = m_results[last].Angle * Module1.fm;
                double dt = modRadius;
                int colX1 = m_results[last].PixelX > 0.0 ? (int)(m_results[last].PixelX + 0.5) : 
                    (int)(m_results[last].PixelX - 0.5);
                int rowY1 = m_results[last].PixelY > 0.0 ? (int)(m_results[last].PixelY + 0.5) : 
                    (int)(m_results[last].PixelY - 0.5);
                int colX = Math.Cos(rad) * dt > 0.0 ? (int)(Math.Cos(rad) * dt + 0.5) : 
                    (int)(Math.Cos(rad) * dt - 0.5);
                int rowY = Math.Sin(rad) * dt > 0.0 ? (int)(Math.Sin(rad) * dt + 0.5) : 
                    (int)(Math.Sin(rad) * dt - 0.5);
                colX += colX1;
                // The sine term is subtracted because image rows grow downward, so a positive sine
                // moves the end point up the screen.
                rowY = rowY1 - rowY;
                Vision.GDI.DrawLine(colX1, rowY1, colX, rowY);
            }
            CVisionSequence seq = Sequence;
            if (drawCenter)
            {
                // The cross size is DrawIndicatorScale × 10 rounded half away from zero, so a
                // scale of 1.26 gives a 13-pixel cross.
                double rs = (seq.DrawIndicatorScale * 10.0) > 0.0 ?
                    (int)(seq.DrawIndicatorScale * 10.0 + 0.5) :
                    (int)(seq.DrawIndicatorScale * 10.0 - 0.5);
                Vision.GDI.DrawCross(centerX, centerY, (int)rs);
            }
            if (drawLabel)
            {
                Rectangle rect = GetLabelRect();
                Vision.GDI.DrawText(rect.Left, rect.Top, GetLabel(), m_backColor);
            }
            // Undoes the dotted pen set for step and aborted modes so later drawing uses a solid
            // pen again.
            switch (Mode)
            {
                case EMode.Step:
                case EMode.Aborted:
                    Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the property grid from scratch in a fixed order. Each numeric entry carries the
        /// current value, its text form and the same default the constructor uses. Step references
        /// are shown by name, with "Screen" or "None" standing for step 0.
        /// </summary>
        public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
        {
            props.RemoveAll();
            props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", 
                TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true,
                CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            double dbl1;
            int int1;
            int1 = m_accept;
            props.Create(TeltaVikProps.VP_ACCEPT, "Accept", TeltaVikHelpIDs.VPHID_ACCEPT, m_accept, int1.ToString(),
                700, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_ANGLEOFFSET, "AngleOffset", TeltaVikHelpIDs.VPHID_ANGLEOFFSET,
                m_angleOffset, "", 0.0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosNegFloat, 5, "");
            props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR,
                m_backColor, "", EBackColor.None, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION,
                m_caption, m_caption, "", true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.AlphaNumeric, 16, " '_()*&^%$#@.:+=-\\/<>\"");
            int1 = m_centerPntObjResult;
            props.Create(TeltaVikProps.VP_CENTERPNTOBJRESULT, "CenterPntObjResult", TeltaVikHelpIDs.VPHID_CENTERPNTOBJRESULT,
                m_centerPntObjResult, int1.ToString(), 1, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 3, "");
            int1 = m_centerOffsetX;
            props.Create(TeltaVikProps.VP_CENTEROFFSETX, "CenterPntOffsetX", TeltaVikHelpIDs.VPHID_CENTEROFFSETX,
                m_centerOffsetX, int1.ToString(), 0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            int1 = m_centerOffsetY;
            props.Create(TeltaVikProps.VP_CENTEROFFSETY, "CenterPntOffsetY", TeltaVikHelpIDs.VPHID_CENTEROFFSETY,
                m_centerOffsetY, int1.ToString(), 0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            int1 = m_centerStep;
            string s1 = int1 == 0 ? "Screen" : Sequence[int1].m_name;
            props.Create(TeltaVikProps.VP_CENTERPOINT, "CenterPointObject", TeltaVikHelpIDs.VPHID_CENTERPOINT,
                m_centerStep, s1, 0, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            dbl1 = m_centerX;
            props.Create(TeltaVikProps.VP_CENTERX, "CenterX", TeltaVikHelpIDs.VPHID_CENTERX,
                m_centerX, dbl1.ToString(), 0.0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 4, "");
            dbl1 = m_centerY;
            props.Create(TeltaVikProps.VP_CENTERY, "CenterY", TeltaVikHelpIDs.VPHID_CENTERY,
                m_centerY, dbl1.ToString(), 0.0, true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.PosInteger, 4, "");
            int1 = m_confusion;
            props.Create(TeltaVikProps.VP_CONFUSION, "Confusion", TeltaVikHelpIDs.VPHID_CONFUSION,
                m_confusion, int1.ToString(), 800, true,
                CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR,
                m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            int1 = m_frameStep;
            string s2 = int1 == 0 ? "None" : Sequence[int1].m_name;
            props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME,
                m_frameStep, s2, 0, true, CGUIProperty.EStyle.DropDown,
                CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS,
                m_graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_MODELOBJECT, "ModelObject", TeltaVikHelpIDs.VPHID_MODELOBJECT,
                m_modelStep, ModelObject, 0, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME,
                m_name, m_name, "", true, CGUIProperty.EStyle.Edit,
                CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            int1 = m_radius;
            props.Create(TeltaVikProps.VP_RADIUS, "Radius", TeltaVikHelpIDs.VPHID_RADIUS,
                m_radius, int1.ToString(), 50, true,
                CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            // ShowModel is a button-style entry whose text never changes; clicking it is handled
            // by the grid, not stored here.
            string s3 = "Click to show";
            props.Create(TeltaVikProps.VP_SHOWMODEL, "ShowModel", TeltaVikHelpIDs.VPHID_SHOWMODEL,
                s3, s3, s3, false, CGUIProperty.EStyle.EllipsesButton);
            int1 = m_thickness;
            props.Create(TeltaVikProps.VP_THICKNESS, "Thickness", TeltaVikHelpIDs.VPHID_THICKNESS,
                m_thickness, int1.ToString(), 5, true, 
                CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            // The frame vector entries are added only when the caller asks for every property.
            if (mode == EPropertyMode.All)
            {
                props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1",
                    TeltaVikHelpIDs.None, m_frameVectorLength1, "", 0.0, true, CGUIProperty.EStyle.Edit,
                    CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
                props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1",
                    TeltaVikHelpIDs.None, m_frameVectorAngle1, "", 0.0, true, CGUIProperty.EStyle.Edit);
            }
        }

        /// <summary>
        /// Lists the eleven read-only result fields shown for this step, replacing whatever the
        /// results list held.
        /// </summary>
        public override void GetGUIResults(CGUIResults results)
        {
            results.RemoveAll();
            results.Create(TeltaVikProps.VP_ANGLE, "Angle",TeltaVikHelpIDs.VPHID_ANGLE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAX, "CameraX", TeltaVikHelpIDs.VPHID_CAMERAX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAY, "CameraY", TeltaVikHelpIDs.VPHID_CAMERAY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUND, "Found", TeltaVikHelpIDs.VPHID_FOUND, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELX, "PixelX", TeltaVikHelpIDs.VPHID_PIXELX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELY, "PixelY", TeltaVikHelpIDs.VPHID_PIXELY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTX, "RobotX", TeltaVikHelpIDs.VPHID_ROBOTX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTY, "RobotY", TeltaVikHelpIDs.VPHID_ROBOTY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTU, "RobotU", TeltaVikHelpIDs.VPHID_ROBOTU, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_SCORE, "Score", TeltaVikHelpIDs.VPHID_SCORE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
        }

        /// <summary>
        /// Places the label centered horizontally over the circle, just above its top edge in
        /// screen scale. If that would push the label off the top, it goes just below the edge
        /// instead.
        /// </summary>
        public override System.Drawing.Rectangle GetLabelRect()
        {
            int cx;
            int labelX;
            int radius;
            Rectangle rect;
            rect = new Rectangle(0, 0, 0, 0);
            int modStep = m_modelStep;
            // Uses the model step's radius when the model is borrowed, matching what Draw shows.
            if (modStep == 0)
                radius = m_radius;
            else
                radius = ((CPolar)Sequence[modStep]).m_radius;
            CGDI gDI = Vision.GDI;
            double dbl1 = gDI.ToXScale(m_centerX);
            dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
            labelX = (int)dbl1;
            dbl1 = m_centerY;
            dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
            // Takes the rounded center row minus the radius, which is the circle's top, and
            // converts it to screen scale.
            cx = gDI.ToYScale((int)dbl1 - radius);
            rect.Width = Vision.GDI.TextWidth(GetLabel());
            rect.Height = Vision.GDI.TextHeight;
            rect.X = labelX - rect.Width / 2;
            // With a text height of 14, a top edge at 10 is too close to the edge (10 < 16), so
            // the label goes at 12. A top edge at 100 puts it at 82, four pixels above the circle.
            if (cx < rect.Height + 2)
                rect.Y = cx + 2;
            else
                rect.Y = cx - rect.Height - 4;
            return rect;
        }

        public override void Initialize()
        {

        }

        /// <summary>
        /// Reads this step's settings from keys under "Sequence{n}/Step{m}/", falling back to the
        /// constructor defaults. Fields are set directly, so nothing is sent to the camera and no
        /// change flags are raised. The search window is then rebuilt as a 2r square on the rounded
        /// center; for example center (100.4, 200.6) and radius 50 give Left 50, Top 151 and size
        /// 100.
        /// </summary>
        public override bool Load(beldaNor.CWBCommon wb)
        {
            bool result = base.Load(wb);
            int stepNum = m_stepNumber;
            string section = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, stepNum);
            m_accept = wb.EnvGetValue(section + "Accept", 700);
            m_angleOffset = wb.EnvGetValue(section + "AngleOffset", 0.0);
            m_centerX = wb.EnvGetValue(section + "CenterX", 0.0);
            m_centerY = wb.EnvGetValue(section + "CenterY", 0.0);
            m_confusion = wb.EnvGetValue(section + "Confusion", 800);
            m_radius = wb.EnvGetValue(section + "Radius", 50);
            m_thickness = wb.EnvGetValue(section + "Thickness", 5);
            double dbl1 = m_centerX;
            dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
            m_searchWin.Left = (int)dbl1 - m_radius;
            dbl1 = m_centerY;
            dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
            m_searchWin.Top = (int)dbl1 - m_radius;
            m_searchWin.Width = m_radius * 2;
            m_searchWin.Height = m_radius * 2;
            return result;
        }

        /// <summary>
        /// Parses the comma-separated result line at index and advances index past it. Only result
        /// slot 0 is filled, and 0 is always returned. The columns are: caption, found flag where
        /// "0" is false, center X/Y, pixel X/Y, angle, camera X/Y, robot X/Y/U, radius, angle
        /// offset, time and score. Found color and graphics follow only when the line has more than
        /// 16 or 17 fields.
        /// </summary>
        public override int ReadResultData(ref int index, string[] dataLines)
        {
            string[] parseStrings = dataLines[index++].Split(',');
            m_caption = parseStrings[0];
            m_results[0].Found = (parseStrings[1] != "0");
            m_centerX = double.Parse(parseStrings[2]);
            m_centerY = double.Parse(parseStrings[3]);
            m_results[0].PixelX = double.Parse(parseStrings[4]);
            m_results[0].PixelY = double.Parse(parseStrings[5]);
            m_results[0].Angle = double.Parse(parseStrings[6]);
            m_results[0].CameraX = double.Parse(parseStrings[7]);
            m_results[0].CameraY = double.Parse(parseStrings[8]);
            m_results[0].RobotX = double.Parse(parseStrings[9]);
            m_results[0].RobotY = double.Parse(parseStrings[10]);
            m_results[0].RobotU = double.Parse(parseStrings[11]);
            m_angleOffset = double.Parse(parseStrings[13]);
            m_time = (uint)int.Parse(parseStrings[14]);
            m_results[0].Score = int.Parse(parseStrings[15]);
            if (parseStrings.Length > 16)
                m_foundColor = (EFoundColor)int.Parse(parseStrings[16]);
            if (parseStrings.Length > 17)
                m_graphics = (EGraphics)int.Parse(parseStrings[17]);
            // The radius column and window rebuild apply only when the step uses its own model.
            // The window is centered on the found pixel when there was a hit, and on the stored
            // center otherwise.
            if (m_modelStep == 0)    // load found position 
            {
                int tmpInt = int.Parse(parseStrings[12]);
                m_radius = tmpInt;
                if (m_results[0].Found)
                {
                    double dbl1 = m_results[0].PixelX;
                    dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                    m_searchWin.Left = (int)dbl1 - tmpInt;
                    dbl1 = m_results[0].PixelY;
                    dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                    m_searchWin.Top = (int)dbl1 - m_radius;
                }
                else
                {
                    double dbl1 = m_centerX;
                    dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                    m_searchWin.Left = (int)dbl1 - tmpInt;
                    dbl1 = m_centerY;
                    dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                    m_searchWin.Top = (int)dbl1 - m_radius;
                }
                m_searchWin.Width = m_radius * 2;
                m_searchWin.Height = m_radius * 2;
            }
            CVisionSequence seq = Sequence;
            // Any step after the one at which the sequence aborted is shown as aborted rather than
            // run.
            if(seq.AbortStep > 0 && m_stepNumber > seq.AbortStep)
                Mode = EMode.Aborted;
            else
                Mode = EMode.Run;
            m_hasResults = true;
            return 0;
        }

        /// <summary>
        /// Saves the base settings first and touches the model file only when that succeeds and the
        /// model was taught or invalidated. The camera-side path and the local path are both built
        /// from the camera's project number or project directory, the sequence name and this step's
        /// name.
        /// </summary>
        public override bool Save(beldaNor.CWBCommon wb)
        {
            bool returnValue = true;
            string nvRamFile;
            int camNum = Sequence.Camera;
            returnValue = base.Save(wb);
            if (returnValue == true && (m_modelChanged || m_modelDeleted))
            {
                string s = m_name;
                string s2 = string.Format("\\userdisk\\Project{0}\\{1}_{2}.mdl", Vision.NetworkCameras[camNum].ProjectNumber, Sequence.Name, s);
                s = m_name;
                nvRamFile = string.Format("{0}{1}_{2}.mdl", Vision.ProjectDir, Sequence.Name, s);
                // An invalidated model has its local copy removed. Otherwise the freshly taught
                // model is copied from the camera into the project directory, and GetFile
                // returning 0 counts as success.
                if (m_modelDeleted)
                {
                    if (System.IO.File.Exists(nvRamFile))
                        System.IO.File.Delete(nvRamFile);
                }
                else
                    returnValue = Vision.NetworkCameras[camNum].GetFile(s2, nvRamFile) == 0 ? true : false;
                // Both flags are cleared only when the file transfer succeeded, so a failed fetch
                // is retried on the next Save.
                if (returnValue)
                {
                    m_modelChanged = false;
                    m_modelDeleted = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Teaches the model, first recentering the circle on another step's result if a center
        /// step is set. That step is run, and a nonzero run result is shown to the user and
        /// returned.
        /// </summary>
        public override int Teach()
        {
            int result = 0;
            CVisionSequence seq;
            int cam;
            int srcStep;
            CVisionObject srcObj;
            double rCX;
            double rCY;
            double radius;
            seq = Sequence;
            cam = seq.Camera;
            srcStep = m_centerStep;
            if (srcStep > 0)
            {
                srcObj = seq[srcStep];
                result = srcObj.Run(false, false);
                Vision.NewVideoReady = true;
                if (result != 0)
                {
                    beldaNor.Utils.MsgBox(Vision.RCIF.GetErrorMsg(result), System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Hand);
                    return result;
                }
                // m_centerPntObjResult is 1-based. The new center is that result's pixel plus the
                // configured offsets; for example PixelX 320 with offset 10 gives 330.
                int inIndex = m_centerPntObjResult - 1;
                SResults[] results = srcObj.m_results;
                if (results[inIndex].Found)
                {
                    rCX = results[inIndex].PixelX + m_centerOffsetX;
                    rCY = results[inIndex].PixelY + m_centerOffsetY;
                    radius = (double)m_radius;
                    // The whole circle must fit inside the video frame. With width 640, radius 50
                    // and center X 330 the span 280–380 fits, while center X 600 would reach 650
                    // and fail with 7509.
                    if (((rCX - radius) < 0.0) || ((radius + rCX) > (double)Vision.VideoWidth) ||
                        ((rCY - radius) < 0.0) || ((radius + rCY) > (double)Vision.VideoHeight))
                    {
                        beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(1233));
                        return 7509;
                    }
                    CenterX = rCX;
                    CenterY = rCY;
                }
                else
                    return 0;
            }
            // On a network camera the model flags change only when the camera reports a successful
            // teach. Other cameras mark the model as changed at once.
            if (Vision.get_Cameras(cam).IsNetworkCamera)
            {
                result = Vision.NetworkCameras[cam].VTeach(Sequence.Name, m_name);
                if (result == 0)
                {
                    m_modelChanged = true;
                    m_modelDeleted = false;
                }
            }
            else
            {
                m_modelChanged = true;
                m_modelDeleted = false;
            }
            if (!m_loading && !m_ignoreChange)
            {
                Sequence.Changed = true;
                m_changed = true;
            }
            return result;
        }

        /// <summary>
        /// Follows the center step when one is set. A copy of the search window is moved so its
        /// center lands on the source's current result or a fallback anchor, and it is committed
        /// only if it lies inside the video frame.
        /// </summary>
        public override void UpdatePosition()
        {
            CVisWindow tmpWin = new CVisWindow();
            CVisWindow srcWin;
            int srcStep = m_centerStep;
            if (srcStep > 0)
            {
                CVisionObject srcObj = Sequence[srcStep];
                // srcWin refers to this step's own search window, not the source's, so the final
                // Copy writes the moved window back into m_searchWin.
                srcWin = m_searchWin;
                tmpWin.Copy(srcWin);
                bool placed = false;
                if (srcObj.Mode == EMode.Run)
                {
                    int inIndex = m_centerPntObjResult - 1;
                    SResults[] srcResults = srcObj.m_results;
                    if (srcResults[inIndex].Found)
                    {
                        // Centers the window on the found pixel plus offset and rounds it. PixelX
                        // 200.3, width 100 and offset 5 give 155.3, so Left is 155.
                        double dbl1 = srcResults[inIndex].PixelX - (double)tmpWin.Width / 2.0 + m_centerOffsetX;
                        dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                        tmpWin.Left = (int)dbl1;
                        dbl1 = srcResults[inIndex].PixelY - (double)tmpWin.Height / 2.0 + m_centerOffsetY;
                        dbl1 = dbl1 > 0.0 ? dbl1 + 0.5 : dbl1 - 0.5;
                        tmpWin.Top = (int)dbl1;
                        placed = true;
                    }
                }
                if (!placed)
                {
                    CVisWindow cvisWindow;
                    // The fallback anchor depends on the source type: the model origin for points
                    // and correlations, the search window center for edges, polars and blobs,
                    // and the window corner for geometric objects. Other types leave the copied window
                    // where it was.
                    switch (srcObj.m_objectType)
                    {
                        case EObjectTypes.V_POINT:
                        case EObjectTypes.V_CORR:
                            cvisWindow = srcObj.m_modelWin;
                            tmpWin.Left = srcObj.m_modelOrgX - tmpWin.Width / 2 + cvisWindow.Left + m_centerOffsetX;
                            tmpWin.Top = srcObj.m_modelOrgY - tmpWin.Height / 2 + cvisWindow.Top + m_centerOffsetY;
                            break;
                        case EObjectTypes.V_EDGE:
                        case EObjectTypes.V_POLAR:
                        case EObjectTypes.V_BLOB:
                            cvisWindow = srcObj.m_searchWin;
                            tmpWin.Left = cvisWindow.CenterX - tmpWin.Width / 2 + m_centerOffsetX;
                            tmpWin.Top = cvisWindow.CenterY - tmpWin.Height / 2 + m_centerOffsetY;
                            break;
                        case EObjectTypes.V_GEO:
                            cvisWindow = srcObj.m_searchWin;
                            tmpWin.Left = cvisWindow.X1 - tmpWin.Width / 2 + m_centerOffsetX;
                            tmpWin.Top = cvisWindow.Y1 - tmpWin.Height / 2 + m_centerOffsetY;
                            break;
                    }
                }
                CVision vis = Vision;
                // An out-of-frame placement is dropped and the window keeps its old position.
                if (tmpWin.InBounds(0, 0, vis.VideoWidth, vis.VideoHeight))
                {
                    srcWin.Copy(tmpWin);
                    UpdateSearchWin(m_searchWin);
                    // Going through the CenterX and CenterY setters pushes the new center to the
                    // camera, raises the change flags and realigns the window edges to the rounded
                    // center minus the radius.
                    CenterX = m_searchWin.CenterX;
                    CenterY = m_searchWin.CenterY;
                }
            }
        }
        #endregion
    }
    #endregion
}
