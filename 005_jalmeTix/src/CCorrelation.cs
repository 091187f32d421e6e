/*
 * Holds the settings of one correlation (model-matching) step in a vision sequence and keeps them
 * in step with a network camera. When a camera is attached, the property setters push each value
 * to the camera first, and local state only changes if the camera accepts it. ReadResultData
 * parses comma-separated result text into m_results, then Draw outlines each found match from that
 * array. Teach asks the camera to learn a model and flags it as changed. The next Save then
 * downloads the model file from the camera, or deletes the local copy if the model was removed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using PropGridLibSh;


namespace jalmeTix
{
    /// <summary>
    /// A sequence step whose limits come from the static fields and whose per-instance state mostly
    /// lives in fields of CVisionObject. It counts as runnable only when the camera reports a valid
    /// model.
    /// </summary>
    public class CCorrelation : CVisionObject
    {
        // Fields
        public static double CORR_MAX_ANGLEACCURACY;
        public static double CORR_MAX_ANGLEMAXINC;
        public static double CORR_MIN_ANGLEACCURACY;
        public static double CORR_MIN_ANGLEMAXINC;
        public static double CORR_MIN_ANGLERANGE;
        public static double CORR_MAX_ANGLERANGE;
        /// <summary>
        /// Default values for a new or unloaded step. The instance constructor and Load write the
        /// accept and confusion defaults as literals (700, 800), so changing these statics alone
        /// does not change those two defaults.
        /// </summary>
        private static int CORR_DEFAULT_ACCEPT;
        private static int CORR_DEFAULT_CONFUSION;
        private static double CORR_DEFAULT_ANGLEACCURACY;
        private static double CORR_DEFAULT_ANGLEMAXINC;
        private static bool CORR_DEFAULT_ANGLEENABLE;
        private static double CORR_DEFAULT_ANGLERANGE;
        /// <summary>
        /// Model-size bounds held as statics; the instance values are set separately in the
        /// constructor, and the MaxModel* overrides compute their own limits per camera.
        /// </summary>
        private static int CORR_MIN_MODEL_WIDTH;
        private static int CORR_MIN_MODEL_HEIGHT;
        private static int CORR_MAX_MODEL_WIDTH;
        private static int CORR_MAX_MODEL_HEIGHT;
        private static int CORR_MAX_NUMBERTOFIND;
        /// <summary>
        /// Backing fields for AngleAccuracy and AngleMaxIncrement. Load writes them directly,
        /// bypassing the camera push in the setters.
        /// </summary>
        private double m_angleAccuracy;
        private double m_angleMaxIncrement;

        /// <summary>
        /// Fresh steps use the default angle search (disabled, range 10, accuracy 1, increment 5)
        /// and a 50x50 model window at (25,25). They are marked as owning a model and being
        /// teachable.
        /// </summary>
        public CCorrelation()
        {
            m_objectType = EObjectTypes.V_CORR;
            m_accept = 700;
            m_angleAccuracy = CORR_DEFAULT_ANGLEACCURACY;
            m_angleEnable = false;
            m_angleMaxIncrement = CORR_DEFAULT_ANGLEMAXINC;
            m_angleRange = CORR_DEFAULT_ANGLERANGE;
            m_angleStart = 0.0;
            m_confusion = 800;
            m_hasModel = true;
            m_minModelHeight = 10;
            m_minModelWidth = 10;
            m_maxAngleRange = CORR_MAX_ANGLERANGE;
            m_maxModelHeight = 240;
            m_maxModelWidth = 256;
            m_maxNumberToFind = 100;
            m_minAngleRange = CORR_MIN_ANGLERANGE;
            m_modelWin = new CVisWindow(25, 0x19, 50, 50);
            m_showModelWin = new CVisWindow();
            m_teachable = true;
        }

        /// <summary>
        /// Runs once before any instance is created, so the instance constructor can already read
        /// CORR_DEFAULT_ANGLEACCURACY and the other defaults.
        /// </summary>
        static CCorrelation()
        {
            CORR_MAX_NUMBERTOFIND = 100;
            CORR_MAX_MODEL_HEIGHT = 240;
            CORR_MAX_MODEL_WIDTH = 256;
            CORR_MIN_MODEL_HEIGHT = 10;
            CORR_MIN_MODEL_WIDTH = 10;
            CORR_DEFAULT_ANGLEENABLE = false;
            CORR_DEFAULT_CONFUSION = 800;
            CORR_DEFAULT_ACCEPT = 700;
            CORR_MAX_ANGLEACCURACY = 10.0;
            CORR_MAX_ANGLEMAXINC = 10.0;
            CORR_MIN_ANGLEACCURACY = 0.1;
            CORR_MIN_ANGLEMAXINC = 1.0;
            CORR_MIN_ANGLERANGE = 1.0;
            CORR_MAX_ANGLERANGE = 45.0;
            CORR_DEFAULT_ANGLEACCURACY = 1.0;
            CORR_DEFAULT_ANGLEMAXINC = 5.0;
            CORR_DEFAULT_ANGLERANGE = 10.0;
        }

        // Properties
        public double AngleAccuracy
        {
            get
            {
                return m_angleAccuracy;
            }
            set
            {
                // With a camera present, the camera has to accept the value before it is stored. A
                // non-zero VSet result leaves m_angleAccuracy unchanged and does not mark the
                // sequence dirty.
                if (!NotInCamera)
                {
                    string gmlObjectName5 = m_name;
                    if (Sequence.VSet(gmlObjectName5, TeltaVikProps.VP_ANGLEACCURACY, value) != 0)
                    {
                        return;
                    }
                }
                m_angleAccuracy = value;
                // While loading or while changes are ignored, the value is stored but neither this
                // step nor the sequence is flagged as modified.
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }
        public double AngleMaxIncrement
        {
            get
            {
                return m_angleMaxIncrement;
            }
            set
            {
                // Same camera-first rule as AngleAccuracy: a rejected VSet returns before the
                // field is touched.
                if (!NotInCamera)
                {
                    string gmlObjectName5 = m_name;
                    if (Sequence.VSet(gmlObjectName5, TeltaVikProps.VP_ANGLEMAXINC, value) != 0)
                    {
                        return;
                    }
                }
                m_angleMaxIncrement = value;
                if (!m_loading && !m_ignoreChange)
                {
                    Sequence.Changed = true;
                    m_changed = true;
                }
            }
        }
        public override int MaxModelHeight
        {
            get
            {
                int num3;
                CNetworkCamera camera = Vision.NetworkCameras[Sequence.Camera];
                // A CompactVision camera allows model heights up to 2048; any other camera type,
                // or no camera at that index, gives 240. The m_maxModelHeight field set in the
                // constructor is not consulted here.
                if ((camera != null) && (camera.CameraType == CNetworkCamera.ECameraType.CompactVision))
                {
                    num3 = 0x800;
                }
                else
                {
                    num3 = 240;
                }
                return num3;
            }
        }
        public override int MaxModelWidth
        {
            get
            {
                int num3;
                var camera = Vision.NetworkCameras[Sequence.Camera];
                // The width limit rises to 2048 only when all three hold: the camera is
                // CompactVision, it is connected, and its firmware version compares equal to or
                // newer than the given string. Otherwise the limit is 256, so a disconnected
                // camera reports the smaller limit.
                if (((camera != null) && (camera.CameraType == CNetworkCamera.ECameraType.CompactVision)) && (camera.Connected && (beldaNor.Utils.CompareVersions(camera.FirmwareVersion, "2.1.0.0") >= 0)))
                {
                    num3 = 0x800;
                }
                else
                {
                    num3 = 0x100;
                }
                return num3;
            }
        }
        public override bool ModelOK
        {
            get
            {
                // Offline mode answers false without contacting a camera, which also makes Runable
                // false.
                if (Vision.OffLineMode)
                {
                    return false;
                }
                // Each read queries the camera and caches the answer in m_modelOK, so this getter
                // has a network side effect.
                Sequence.VGet(m_name, TeltaVikProps.VP_MODELOK, ref m_modelOK);
                return m_modelOK;
            }
        }
        /// <summary>
        /// A step can run only when it has a valid model; no other condition is checked here.
        /// </summary>
        public override bool Runable
        {
            get
            {
                return ModelOK;
            }
        }

        // Methods
        public override void Copy(CVisionObject srcObj)
        {
            // The cast throws if srcObj is not a CCorrelation, so callers must only copy between
            // steps of the same type.
            CCorrelation correlation = (CCorrelation)srcObj;
            base.Copy(srcObj);
            // The copy goes through the public setters rather than the fields, so every value is
            // pushed to the camera and marks the sequence changed, just like a user edit.
            Accept = correlation.m_accept;
            AngleAccuracy = correlation.m_angleAccuracy;
            AngleMaxIncrement = correlation.m_angleMaxIncrement;
            AngleEnable = correlation.m_angleEnable;
            AngleRange = correlation.m_angleRange;
            AngleStart = correlation.m_angleStart;
            CenterOffsetX = correlation.m_centerOffsetX;
            CenterOffsetY = correlation.m_centerOffsetY;
            string name2 = "";
            // Step index 0 means the screen itself; any other index is turned into that step's
            // name, looked up in the source's own sequence.
            int centerStep = correlation.m_centerStep;
            if (centerStep == 0)
            {
                string str2 = "Screen";
                name2 = str2;
            }
            else
            {
                string str2 = correlation.Sequence[centerStep].m_name;
                name2 = str2;
            }
            CenterPointObject = name2;
            CenterPntObjResult = correlation.m_centerPntObjResult;
            Confusion = correlation.m_confusion;
            string name = "";
            // For the model source, index 0 means this step supplies its own model ("Self");
            // otherwise the name of the step that owns the model is used.
            int modelStep = correlation.m_modelStep;
            if (modelStep == 0)
            {
                string str3 = "Self";
                name = str3;
            }
            else
            {
                string str3 = correlation.Sequence[modelStep].m_name;
                name = str3;
            }
            ModelObject = name;
            // The model window is copied into the existing m_modelWin instance rather than shared,
            // so later edits to either step stay independent.
            m_modelWin.Copy(correlation.m_modelWin);
            ModelOrgX = correlation.m_modelOrgX;
            ModelOrgY = correlation.m_modelOrgY;
            ModelOrgAutoCenter = correlation.m_modelOrgAutoCenter;
            NumberToFind = correlation.m_numberToFind;
            RejectOnEdge = correlation.m_rejectOnEdge;
            Sort = correlation.m_sort;
            // The model itself is copied last, after all settings, including ModelObject, are in
            // place.
            CopyModel(srcObj);
        }

        public override void Draw()
        {
            // A scratch window receives a copy of the model window, so drawing never changes the
            // real model window of this or another step.
            CVisWindow win = new CVisWindow();
            base.Draw();
            // Results are drawn only after a run and only when graphics are on for this step or
            // forced on globally.
            if (Mode == EMode.Run)
            {
                if ((m_graphics != EGraphics.None) || Vision.ForceGraphicsOn)
                {
                    double angle;
                    SResults[] results;
                    double pixelX;
                    double pixelY;
                    double left;
                    double top;
                    double right;
                    double bottom;
                    double width;
                    double height;
                    double modelOrgX;
                    double modelOrgY;
                    double scaled;
                    double rounded;
                    int crossWidth;
                    int crossHeight;
                    // When another step supplies the model, both its origin and its window size
                    // come from that step. The boxes then match the size of the model that was
                    // actually searched.
                    int index = m_modelStep;
                    if (index == 0)
                    {
                        modelOrgX = m_modelOrgX;
                        modelOrgY = m_modelOrgY;
                        win.Copy(m_modelWin);
                    }
                    else
                    {
                        modelOrgX = Sequence[index].m_modelOrgX;
                        modelOrgY = Sequence[m_modelStep].m_modelOrgY;
                        CVisionObject obj2 = Sequence[m_modelStep];
                        win.Copy(obj2.m_modelWin);
                    }
                    width = win.Width;
                    // The cross arm is a quarter of the model size, rounded half away from zero,
                    // with a minimum of 7. For example, width 50 gives 12.5 + 0.5 = 13, while
                    // width 20 gives 5.5, which truncates to 5 and is raised to 7.
                    scaled = width * 0.25;
                    if (scaled > 0.0)
                    {
                        rounded = scaled + 0.5;
                    }
                    else
                    {
                        rounded = scaled - 0.5;
                    }
                    crossWidth = (int)rounded;
                    if (crossWidth < 7)
                    {
                        crossWidth = 7;
                    }
                    height = win.Height;
                    scaled = height * 0.25;
                    if (scaled > 0.0)
                    {
                        rounded = scaled + 0.5;
                    }
                    else
                    {
                        rounded = scaled - 0.5;
                    }
                    crossHeight = (int)rounded;
                    if (crossHeight < 7)
                    {
                        crossHeight = 7;
                    }
                    // Only the first m_numberFound entries are visited. Entries in that range
                    // whose Found flag is false are skipped.
                    if (m_numberFound >= 1)
                    {
                        for (int num17 = 0; num17 < m_numberFound; num17++)
                        {
                            if (m_results[num17].Found)
                            {
                                // m_currentResult is 1-based while the loop index is 0-based,
                                // hence the +1. The selected result is light green only when
                                // FoundColor is LightGreen; every other found result is dark
                                // green.
                                if (((num17 + 1) == m_currentResult) && (m_foundColor == EFoundColor.LightGreen))
                                {
                                    Vision.GDI.ForeColor = Color.LightGreen;
                                }
                                else
                                {
                                    Vision.GDI.ForeColor = Color.DarkGreen;
                                }
                                results = m_results;
                                // The stored angle is multiplied by Module1.ew before drawing; a
                                // product of exactly zero selects the plain rectangle path.
                                angle = results[num17].Angle * Module1.ew;
                                pixelX = results[num17].PixelX;
                                pixelY = results[num17].PixelY;
                                // The box is placed so the model origin lands on the found pixel.
                                // With PixelX 120, modelOrgX 25 and width 50, the box spans x from
                                // 95 to 145.
                                left = pixelX - modelOrgX;
                                right = width + left;
                                top = pixelY - modelOrgY;
                                bottom = height + top;
                                if (angle == 0.0)
                                {
                                    Vision.GDI.DrawRectangle(left, top, right, bottom);
                                }
                                else
                                {
                                    // A rotated outline is drawn from the same corners plus the
                                    // model origin and the angle.
                                    Vision.GDI.DrawRotatedBox(modelOrgX, modelOrgY, left, top, right, bottom, angle);
                                }
                                // The cross is drawn at the match point and rotated by the same
                                // angle as the box.
                                Vision.GDI.DrawCross(pixelX, pixelY, angle, crossWidth, crossHeight);
                            }
                        }
                    }
                }
            }
        }
        public override void Initialize()
        {
        }

        public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
        {
            object currentValue;
            // The list is rebuilt from scratch on each call, so repeated calls never duplicate
            // entries.
            props.RemoveAll();
            props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            currentValue = m_accept;
            // For Accept and AngleMaxIncrement the current value is also passed as text, along
            // with the default (700 or CORR_DEFAULT_ANGLEMAXINC) and an edit style limiting input
            // to positive numbers of the given length.
            props.Create(TeltaVikProps.VP_ACCEPT, "Accept", TeltaVikHelpIDs.VPHID_ACCEPT, RuntimeHelpers.GetObjectValue(currentValue), currentValue.ToString(), 700, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_ANGLEACCURACY, "AngleAccuracy", TeltaVikHelpIDs.VPHID_ANGLEACCURACY, m_angleAccuracy, "", CORR_DEFAULT_ANGLEACCURACY, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
            props.Create(TeltaVikProps.VP_ANGLEENABLE, "AngleEnable", TeltaVikHelpIDs.VPHID_ANGLEENABLE, m_angleEnable, "", false, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            currentValue = m_angleMaxIncrement;
            props.Create(TeltaVikProps.VP_ANGLEMAXINC, "AngleMaxIncrement", TeltaVikHelpIDs.VPHID_ANGLEMAXINC, RuntimeHelpers.GetObjectValue(currentValue), currentValue.ToString(), CORR_DEFAULT_ANGLEMAXINC, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
            props.Create(TeltaVikProps.VP_ANGLERANGE, "AngleRange", TeltaVikHelpIDs.VPHID_ANGLERANGE, m_angleRange, "", CORR_DEFAULT_ANGLERANGE, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_ANGLESTART, "AngleStart", TeltaVikHelpIDs.VPHID_ANGLESTART, m_angleStart, "", 0.0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "", EBackColor.None, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, m_caption, m_caption, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0x10, " '_()*&^%$#@.:+=-\\/<>\"");
            props.Create(TeltaVikProps.VP_CENTERPNTOBJRESULT, "CenterPntObjResult", TeltaVikHelpIDs.VPHID_CENTERPNTOBJRESULT, m_centerPntObjResult, "", 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_CENTEROFFSETX, "CenterPntOffsetX", TeltaVikHelpIDs.VPHID_CENTEROFFSETX, m_centerOffsetX, "", 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            props.Create(TeltaVikProps.VP_CENTEROFFSETY, "CenterPntOffsetY", TeltaVikHelpIDs.VPHID_CENTEROFFSETY, m_centerOffsetY, "", 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            string str3 = "";
            int centerStep = m_centerStep;
            if (centerStep == 0)
            {
                string str4 = "Screen";
                str3 = str4;
            }
            else
            {
                string str4 = Sequence[centerStep].m_name;
                str3 = str4;
            }
            // The property value is the step index, while the displayed text is "Screen" for index
            // 0 or the referenced step's name. This is the same mapping Copy uses.
            props.Create(TeltaVikProps.VP_CENTERPOINT, "CenterPointObject", TeltaVikHelpIDs.VPHID_CENTERPOINT, centerStep, str3, 0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_CONFUSION, "Confusion", TeltaVikHelpIDs.VPHID_CONFUSION, m_confusion, "", 800, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            // CurrentResult is the only setting in this list created with the flag false instead
            // of true.
            props.Create(TeltaVikProps.VP_CURRESULT, "CurrentResult", TeltaVikHelpIDs.VPHID_CURRESULT, m_currentResult, "", 0, false, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, Frame, 0, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_MODELOBJECT, "ModelObject", TeltaVikHelpIDs.VPHID_MODELOBJECT, m_modelStep, ModelObject, 0, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_MODELORGAUTOCENTER, "ModelOrgAutoCenter", TeltaVikHelpIDs.VPHID_MODELORGAUTOCENTER, m_modelOrgAutoCenter, "", true, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_MODELORGX, "ModelOrgX", TeltaVikHelpIDs.VPHID_MODELORGX, m_modelOrgX, "", 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_MODELORGY, "ModelOrgY", TeltaVikHelpIDs.VPHID_MODELORGY, m_modelOrgY, "", 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            props.Create(TeltaVikProps.VP_MWHEIGHT, "ModelWinHeight", TeltaVikHelpIDs.VPHID_MWHEIGHT, m_modelWin.Height, "", 50, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_MWLEFT, "ModelWinLeft", TeltaVikHelpIDs.VPHID_MWLEFT, m_modelWin.Left, "", 0x19, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_MWTOP, "ModelWinTop", TeltaVikHelpIDs.VPHID_MWTOP, m_modelWin.Top, "", 0x19, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_MWWIDTH, "ModelWinWidth", TeltaVikHelpIDs.VPHID_MWWIDTH, m_modelWin.Width, "", 50, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, m_name, m_name, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0x10, "_");
            props.Create(TeltaVikProps.VP_NUMTOFIND, "NumberToFind", TeltaVikHelpIDs.VPHID_NUMTOFIND, m_numberToFind, "", 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_REJECTONEDGE, "RejectOnEdge", TeltaVikHelpIDs.VPHID_REJECTONEDGE, m_rejectOnEdge, "", false, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_SWHEIGHT, "SearchWinHeight", TeltaVikHelpIDs.VPHID_SWHEIGHT, m_searchWin.Height, "", 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_SWLEFT, "SearchWinLeft", TeltaVikHelpIDs.VPHID_SWLEFT, m_searchWin.Left, "", 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_SWTOP, "SearchWinTop", TeltaVikHelpIDs.VPHID_SWTOP, m_searchWin.Top, "", 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(TeltaVikProps.VP_SWWIDTH, "SearchWinWidth", TeltaVikHelpIDs.VPHID_SWWIDTH, m_searchWin.Width, "", 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
            string result = "Click to show";
            // ShowModel holds no data; the fixed text labels a button-style entry.
            props.Create(TeltaVikProps.VP_SHOWMODEL, "ShowModel", TeltaVikHelpIDs.VPHID_SHOWMODEL, result, result, RuntimeHelpers.GetObjectValue(result), false, CGUIProperty.EStyle.EllipsesButton);
            props.Create(TeltaVikProps.VP_SORT, "Sort", TeltaVikHelpIDs.VPHID_SORT, m_sort, "", ESort.None, true, CGUIProperty.EStyle.DropDown);
            // The frame vector entries are listed only when every property is requested.
            if (mode == EPropertyMode.All)
            {
                props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "", 0.0, true, CGUIProperty.EStyle.Edit);
                props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "", 0.0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            }
        }
        public override void GetGUIResults(CGUIResults results)
        {
            // The result grid has one read-only row per field of SResults plus NumberFound and
            // Time, and a ShowAllResults button entry.
            results.RemoveAll();
            results.Create(TeltaVikProps.VP_ANGLE, "Angle", TeltaVikHelpIDs.VPHID_ANGLE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAX, "CameraX", TeltaVikHelpIDs.VPHID_CAMERAX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAY, "CameraY", TeltaVikHelpIDs.VPHID_CAMERAY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUND, "Found", TeltaVikHelpIDs.VPHID_FOUND, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUNDONEDGE, "FoundOnEdge", TeltaVikHelpIDs.VPHID_FOUNDONEDGE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_NUMFOUND, "NumberFound", TeltaVikHelpIDs.VPHID_NUMFOUND, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELX, "PixelX", TeltaVikHelpIDs.VPHID_PIXELX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELY, "PixelY", TeltaVikHelpIDs.VPHID_PIXELY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTX, "RobotX", TeltaVikHelpIDs.VPHID_ROBOTX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTY, "RobotY", TeltaVikHelpIDs.VPHID_ROBOTY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTU, "RobotU", TeltaVikHelpIDs.VPHID_ROBOTU, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_SCORE, "Score", TeltaVikHelpIDs.VPHID_SCORE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_SHOWALLRESULTS, "ShowAllResults", TeltaVikHelpIDs.VPHID_SHOWALLRESULTS, CGUIProperty.EStyle.EllipsesButton);
            results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
        }
        public override bool Load(beldaNor.CWBCommon wb)
        {
            int stepNumber = m_stepNumber;
            // Keys are scoped per sequence and step, e.g. sequence 2 step 5 reads
            // "Sequence2/Step5/Accept".
            string prefix = "Sequence" + Conversions.ToString(Sequence.SequenceNumber) + "/Step" + Conversions.ToString(stepNumber) + "/";
            // m_loading stays set during base.Load so any setters it calls do not flag the
            // sequence as changed. Missing keys fall back to the defaults passed to EnvGetValue.
            m_loading = true;
            base.Load(wb);
            m_accept = wb.EnvGetValue(prefix + "Accept", 700);
            m_angleAccuracy = wb.EnvGetValue(prefix + "AngleAccuracy", CORR_DEFAULT_ANGLEACCURACY);
            m_angleMaxIncrement = wb.EnvGetValue(prefix + "AngleMaxIncrement", CORR_DEFAULT_ANGLEMAXINC);
            m_angleEnable = wb.EnvGetValue(prefix + "AngleEnable", false);
            m_angleRange = wb.EnvGetValue(prefix + "AngleRange", CORR_DEFAULT_ANGLERANGE);
            m_confusion = wb.EnvGetValue(prefix + "Confusion", 800);
            m_loading = false;
            return true;
        }
        public override int ReadResultData(ref int index, string[] dataLines)
        {
            double num;
            double num2;
            // The header line holds, in order: caption, search window left, top, width, height,
            // number to find, count of result lines, time, and optionally found colour and
            // graphics mode. Older lines without the last two leave those settings unchanged.
            string[] strArray2 = dataLines[index++].Split(new char[] { ',' });
            m_caption = strArray2[0];
            m_searchWin.Left = int.Parse(strArray2[1]);
            m_searchWin.Top = int.Parse(strArray2[2]);
            m_searchWin.Width = int.Parse(strArray2[3]);
            m_searchWin.Height = int.Parse(strArray2[4]);
            m_numberToFind = int.Parse(strArray2[5]);
            // This count decides how many result lines follow and how far index advances. Because
            // index is passed by reference, the caller continues from the line after this step's
            // data.
            int num4 = int.Parse(strArray2[6]);
            m_time = (uint)int.Parse(strArray2[7]);
            if (strArray2.Length > 8)
            {
                m_foundColor = (EFoundColor)int.Parse(strArray2[8]);
            }
            if (strArray2.Length > 9)
            {
                m_graphics = (EGraphics)int.Parse(strArray2[9]);
            }
            // A NumberToFind of 0 sizes the array from the number of result lines instead.
            int numToRead = m_numberToFind;
            if (numToRead == 0)
            {
                numToRead = num4;
            }
            // A fresh zeroed array replaces any earlier results, and m_numberFound is recounted
            // from the Found flags of the lines read.
            m_results = null;
            SResults[] results4 = new SResults[numToRead];
            m_results = results4;
            Array.Clear(m_results, 0, numToRead);
            m_numberFound = 0;
            int num7 = num4;
            for (int i = 0; i <= (num7 - 1); i++)
            {
                // Each result line has twelve comma-separated fields. The first is parsed but not
                // kept; a field of "0" means false for Found and FoundOnEdge.
                string[] strArray3 = dataLines[index++].Split(new char[] { ',' });
                int.Parse(strArray3[0]);
                m_results[i].Found = strArray3[1] != "0";
                if (m_results[i].Found)
                {
                    m_numberFound++;
                }
                m_results[i].FoundOnEdge = strArray3[2] != "0";
                m_results[i].Angle = double.Parse(strArray3[3]);
                m_results[i].CameraX = double.Parse(strArray3[4]);
                m_results[i].CameraY = double.Parse(strArray3[5]);
                m_results[i].PixelX = double.Parse(strArray3[6]);
                m_results[i].PixelY = double.Parse(strArray3[7]);
                m_results[i].RobotX = double.Parse(strArray3[8]);
                m_results[i].RobotY = double.Parse(strArray3[9]);
                m_results[i].RobotU = double.Parse(strArray3[10]);
                m_results[i].Score = int.Parse(strArray3[11]);
            }
            SResults[] resultsArray = m_results;
            // When the first result is a match, the model window moves so its origin sits on that
            // match's rounded pixel. For example, PixelX 120.6 rounds to 121, and with modelOrgX
            // 25, Left becomes 96.
            if ((resultsArray.Length > 0) && resultsArray[0].Found)
            {
                resultsArray = m_results;
                if (resultsArray[0].PixelX > 0.0)
                {
                    num2 = resultsArray[0].PixelX + 0.5;
                }
                else
                {
                    num2 = resultsArray[0].PixelX - 0.5;
                }
                m_modelWin.Left = ((int)num2) - m_modelOrgX;
                resultsArray = m_results;
                if (resultsArray[0].PixelY > 0.0)
                {
                    num = resultsArray[0].PixelY + 0.5;
                }
                else
                {
                    num = resultsArray[0].PixelY - 0.5;
                }
                m_modelWin.Top = ((int)num) - m_modelOrgY;
            }
            else
            {
                // Without a first match, the model window is centred in the search window. A
                // search-window CenterX of 160 and a model width of 50 give Left 135.
                m_modelWin.Left = m_searchWin.CenterX - (m_modelWin.Width / 2);
                m_modelWin.Top = m_searchWin.CenterY - (m_modelWin.Height / 2);
            }
            CVisionSequence sequence = Sequence;
            // A step after the sequence's abort step is shown as aborted rather than run, even
            // though its results were read.
            if ((sequence.AbortStep > 0) && (m_stepNumber > sequence.AbortStep))
            {
                Mode = EMode.Aborted;
            }
            else
            {
                Mode = EMode.Run;
            }
            m_hasResults = true;
            return 0;
        }
        public override bool Save(beldaNor.CWBCommon wb)
        {
            // The result is true only if the base save succeeds and, when a model transfer is
            // needed, the download also succeeds.
            bool flag = true;
            int camera = Sequence.Camera;
            bool flag2 = base.Save(wb);
            if (flag2 == flag)
            {
                // Model files are only touched after Teach or a delete since the last successful
                // save; otherwise only the base settings are written.
                if (m_modelChanged || m_modelDeleted)
                {
                    string gmlObjectName2 = m_name;
                    // The camera-side path is built from the camera's project number, the sequence
                    // name and this step's name, with an .mdl extension.
                    string source = string.Format("\\userdisk\\Project{0}\\{1}_{2}.mdl", Vision.NetworkCameras[camera].ProjectNumber, Sequence.Name, gmlObjectName2);
                    string destPath = GetModelFileName();
                    if (m_modelDeleted)
                    {
                        // The file is taken off Vision's list of model files to delete and then
                        // removed locally if it exists. This branch does not change flag2.
                        Vision.RemoveModelFileToDelete(destPath);
                        if (File.Exists(destPath))
                        {
                            File.Delete(destPath);
                        }
                    }
                    else
                    {
                        // The taught model is downloaded from the camera to the local model path;
                        // a non-zero GetFile result makes Save return false.
                        flag2 = Vision.NetworkCameras[camera].GetFile(source, destPath) == 0;
                    }
                    // Both flags are cleared only when the model was handled without error.
                    if (flag2)
                    {
                        m_modelChanged = false;
                        m_modelDeleted = false;
                    }
                }
            }
            return flag2;
        }
        public override int Teach()
        {
            // num stays 0 when the camera is not a network camera, so no teach request is sent and
            // the step is still treated as successfully taught.
            int num = 0;
            int camera = Sequence.Camera;
            if (Vision.get_Cameras(camera).IsNetworkCamera)
            {
                string gmlObjectName = m_name;
                num = Vision.NetworkCameras[camera].VTeach(Sequence.Name, gmlObjectName);
            }
            // Success marks the model as changed and cancels any pending delete. The next Save
            // will then download the model instead of removing it.
            if (num == 0)
            {
                m_modelChanged = true;
                m_modelDeleted = false;
            }
            // The sequence is marked changed even when teaching failed, unless loading or ignoring
            // changes. The caller sees the failure only through the returned code.
            if (!m_loading && !m_ignoreChange)
            {
                Sequence.Changed = true;
                m_changed = true;
            }
            return num;
        }
    }
}
