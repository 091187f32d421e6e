/*
 * Blob-analysis step of a vision sequence: it holds the settings that limit which blobs are
 * reported (area range, polarity, size preference, thresholds) and the per-blob measurements read
 * back after a run. Each blob setting's setter first pushes the value to the camera through
 * Sequence.VSet and keeps it only when that call returns 0 or the object is not in the camera. It
 * then marks the object and sequence changed unless a load is in progress. Load and Initialize
 * derive the default maximum area from the video width before any area is read or reset.
 * ReadResultData parses comma-separated text lines into the parallel m_results and m_blobResults
 * arrays, which the 1-based result accessors, Draw and TotalArea read.
 */
using System;
using beldaNor;

namespace jalmeTix
{
    /// <summary>
    /// Search window, generic results array, thresholds, center-point and change-tracking fields
    /// are inherited from CVisionObject; this class adds only the blob-specific settings and
    /// measurements.
    /// </summary>
    public class CBlob : CVisionObject
    {
        /// <summary>
        /// Values are explicit because the setting is stored and sent as an int: Load falls back to
        /// (int)Largest, which is 1, and SizeToFind casts to int for VSet.
        /// </summary>
        public enum ESizeToFind
        {
            Smallest = 2,
            Largest = 1,
            Any = 0
        }
        private const CVisionObject.EThresholdColor BLOB_DEFAULT_THRESHOLDCOLOR = CVisionObject.EThresholdColor.Black;
        /// <summary>
        /// Copied into m_maxNumberToFind by the constructor.
        /// </summary>
        private static int BLOB_MAX_NUMBERTOFIND = 100;
        private static int BLOB_DEFAULT_THRESHOLDLOW = 10;
        private static int BLOB_DEFAULT_THRESHOLDHIGH = 100;
        /// <summary>
        /// Baseline maximum area; Initialize and Load scale it up when the video is wider than 500
        /// pixels.
        /// </summary>
        private static double BLOB_DEFAULT_MAXAREA = 100000;
        /// <summary>
        /// Serves both as the Load fallback and as the GUI default for MinArea.
        /// </summary>
        private static double BLOB_DEFAULT_MINAREA = 25;
        /// <summary>
        /// Scaled default maximum area, recomputed by Initialize and Load and offered as the GUI
        /// default for MaxArea.
        /// </summary>
        private double m_defaultMaxArea;
        /// <summary>
        /// Blob-only measurements for one result; position, angle and found flags for the same
        /// result sit at the same index of the inherited m_results array.
        /// </summary>
        public struct SBlobResults
        {
           public double Area;
           public double Compactness;
           public int Holes;
           public double MaxX;
           public double MaxY;
           public double MinX;
           public double MinY;
           public double Perimeter;
           public double Roughness;
        };
        /// <summary>
        /// Indexed 0-based, parallel to m_results; ReadResultData replaces the whole array each
        /// time results are read.
        /// </summary>
        private SBlobResults[] m_blobResults;
        private double m_maxArea;
        private double m_minArea;
        private int m_numOfResults;
        private EPolarityBlob m_polarity;
        private bool m_showBinary;
        private ESizeToFind m_sizeToFind;
        /// <summary>
        /// Sum of Area over every parsed result line, including lines whose Found field is "0".
        /// </summary>
        private double m_totalArea;
        private int m_totalNumberFound;

        /// <summary>
        /// Fields are assigned directly rather than through the properties, so constructing a blob
        /// sends nothing to the camera and raises no change flag. The results array starts with one
        /// zeroed element so that the accessors for result 1 return zeros before any results have
        /// been read.
        /// </summary>
        public CBlob()
        {
            m_objectType = EObjectTypes.V_BLOB;
            m_maxNumberToFind = BLOB_MAX_NUMBERTOFIND;
            m_blobResults = new SBlobResults[1];
            m_defaultMaxArea = BLOB_DEFAULT_MAXAREA;
            m_maxArea = BLOB_DEFAULT_MAXAREA;
            m_minArea = BLOB_DEFAULT_MINAREA;
            m_polarity = EPolarityBlob.DarkOnLight;
            m_runable = true;
            m_sizeToFind = ESizeToFind.Largest;
            m_sort = ESort.None;
            m_teachable = false;
            m_thresholdColor = BLOB_DEFAULT_THRESHOLDCOLOR;
            m_thresholdHigh = BLOB_DEFAULT_THRESHOLDHIGH;
            m_thresholdLow = BLOB_DEFAULT_THRESHOLDLOW;
        }

        /// <summary>
        /// Result numbers are 1-based: get_Area(1) reads element 0. Passing 0, or a number past the
        /// current array length, throws IndexOutOfRangeException. The other get_ accessors below
        /// follow the same rule.
        /// </summary>
        public double get_Area(int result)
        {
            return (m_blobResults[result - 1].Area);
        }

        public double get_Compactness(int result)
        {
            return (m_blobResults[result - 1].Compactness);
        }

        public int get_Holes(int result)
        {
            return (m_blobResults[result - 1].Holes);
        }

        public double MaxArea
        {
            get
            {
                return (m_maxArea);
            }
            set
            {
                // NotInCamera short-circuits the check, so VSet is called only for an object in
                // the camera. A nonzero return from VSet leaves m_maxArea unchanged and raises no
                // error.
                if ((NotInCamera) || (Sequence.VSet(m_name, TeltaVikProps.VP_MAXAREA, value) == 0))
                {
                    m_maxArea = value;
                    // Values applied while m_loading or m_ignoreChange is set do not mark the
                    // object or the sequence as changed.
                    if ((!m_loading) && (!m_ignoreChange))
                    {
                        Sequence.Changed = true;
                        m_changed = true;
                    }
                }
            }
        }

        public double get_MaxX(int result)
        {
            return (m_blobResults[result - 1].MaxX);
        }

        public double get_MaxY(int result)
        {
            return (m_blobResults[result - 1].MaxY);
        }

        public double MinArea
        {
            get
            {
                return (m_minArea);
            }
            set
            {
                // Same accept-then-store rule as MaxArea: the field changes only when the camera
                // accepts the value or the object is not in the camera.
                if ((NotInCamera) || (Sequence.VSet(m_name, TeltaVikProps.VP_MINAREA, value) == 0))
                {
                    m_minArea = value;
                    if ((!m_loading) && (!m_ignoreChange))
                    {
                        Sequence.Changed = true;
                        m_changed = true;
                    }
                }
            }
        }

        public double get_MinX(int result)
        {
            return (m_blobResults[result - 1].MinX);
        }

        public double get_MinY(int result)
        {
            return (m_blobResults[result - 1].MinY);
        }

        public double get_Perimeter(int result)
        {
            return (m_blobResults[result - 1].Perimeter);
        }

        public EPolarityBlob Polarity
        {
            get
            {
                return (m_polarity);
            }
            set
            {
                // The enum is sent to the camera as its int value.
                if ((NotInCamera) || (Sequence.VSet(m_name, TeltaVikProps.VP_POLARITY, (int)value) == 0))
                {
                    m_polarity = value;
                    if ((!m_loading) && (!m_ignoreChange))
                    {
                        Sequence.Changed = true;
                        m_changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// IndexerName changes only the name the indexer gets for other .NET languages; from C# the
        /// roughness of result n is read as blob[n], with n 1-based like the get_ accessors.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Roughness")]
        public double this[int result]
        {
            get
            {
                return (m_blobResults[result - 1].Roughness);
            }
        }

        public ESizeToFind SizeToFind
        {
            get
            {
                return (m_sizeToFind);
            }
            set
            {
                // The enum is sent to the camera as its int value; a rejected value leaves
                // m_sizeToFind unchanged.
                if ((NotInCamera) || (Sequence.VSet(m_name, TeltaVikProps.VP_SIZETOFIND, (int)value) == 0))
                {
                    m_sizeToFind = value;
                    if ((!m_loading) && (!m_ignoreChange))
                    {
                        Sequence.Changed = true;
                        m_changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set only by ReadResultData; it holds 0 until results have been read.
        /// </summary>
        public double TotalArea
        {
            get
            {
                return (m_totalArea);
            }
        }

        /// <summary>
        /// Everything after base.Copy is assigned through the public properties rather than the
        /// fields. Each value therefore goes through the same camera push and change flag as a user
        /// edit, and a value the camera rejects leaves this object's old value in place.
        /// </summary>
        public override void Copy(CVisionObject srcObj)
        {
            CBlob blob;
            int centerStep;
            string centerPointObject;

            base.Copy(srcObj);
            // The cast throws InvalidCastException when srcObj is not a CBlob.
            blob = (CBlob)srcObj;
            CenterOffsetX = blob.m_centerOffsetX;
            CenterOffsetY = blob.m_centerOffsetY;
            centerStep = blob.m_centerStep;
            // Step 0 stands for the screen, so it is passed as the name "Screen"; any other step
            // number is turned into that step's name in the source's sequence, which is the form
            // the CenterPointObject property takes.
            if (centerStep == 0)
            {
                centerPointObject = "Screen";
            }
            else
            {
                centerPointObject = blob.Sequence[centerStep].m_name;
            }
            CenterPointObject = centerPointObject;
            CenterPntObjResult = blob.m_centerPntObjResult;
            MaxArea = blob.m_maxArea;
            MinArea = blob.m_minArea;
            SizeToFind = blob.m_sizeToFind;
            NumberToFind = blob.m_numberToFind;
            Polarity = blob.m_polarity;
            RejectOnEdge = blob.m_rejectOnEdge;
            ThresholdColor = blob.m_thresholdColor;
            ThresholdHigh = blob.m_thresholdHigh;
            ThresholdLow = blob.m_thresholdLow;
        }

        /// <summary>
        /// Graphics are drawn only in Run mode, and only when this object's graphics are not None
        /// or the vision system forces graphics on. Each found result gets its bounding rectangle
        /// and a cross at its pixel position, rotated by the result angle.
        /// </summary>
        public override void Draw()
        {
            int xStep, yStep;
            int i;
            // Multiplies the result angle before it is passed to DrawCross.
            double MULT = Module1.es;

            base.Draw();
            if (Mode == EMode.Run)
            {
                if ((m_graphics != EGraphics.None) || (Vision.ForceGraphicsOn))
                {
                    if (m_numberFound >= 1)
                    {
                        // Draws the first m_numberFound entries of the result arrays.
                        for (i = 0; i < m_numberFound; i++)
                        {
                            double ww, hh, xd, yd;
                            ww = m_blobResults[i].MaxX - m_blobResults[i].MinX;
                            hh = m_blobResults[i].MaxY - m_blobResults[i].MinY;
                            // Cross arm sizes come from the longer side of the bounding box. For a
                            // 100 by 30 box, xStep = round(25) = 25 and yStep = round(12.5) = 13.
                            // For a 40 by 20 box, xStep is 10 and yStep is 5, which the minimum
                            // below raises to 7.
                            if (ww > hh)
                            {
                                xd = ww * 0.25;
                                // Casting to int truncates toward zero, so adding or subtracting
                                // 0.5 by sign rounds half away from zero: 12.5 becomes 13 and -2.5
                                // becomes -3.
                                if (xd > 0.0) xStep = (int)(xd + 0.5);
                                else xStep = (int)(xd - 0.5);
                                yd = xStep * 0.5;
                                if (yd > 0.0) yStep = (int)(yd + 0.5);
                                else yStep = (int)(yd - 0.5);
                                // When yStep exceeds the search window height, it is cut to two
                                // less than that height. The else branch compares against the
                                // width instead.
                                if (yStep > m_searchWin.Height)
                                    yStep = m_searchWin.Height - 2;
                            }
                            else
                            {
                                xd = hh * 0.25;
                                if (xd > 0.0) xStep = (int)(xd + 0.5);
                                else xStep = (int)(xd - 0.5);
                                yd = xStep * 0.5;
                                if (yd > 0.0) yStep = (int)(yd + 0.5);
                                else yStep = (int)(yd - 0.5);
                                if (yStep > m_searchWin.Width)
                                    yStep = m_searchWin.Width - 2;
                            }
                            // Both arms are at least 7 pixels, whatever the box size or clamp
                            // gave.
                            if (xStep < 7)
                                xStep = 7 ;
                            if (yStep < 7)
                                yStep = 7 ;
                            // m_currentResult is 1-based, hence i + 1. Only the current result can
                            // be drawn light green, and only when FoundColor is LightGreen; all
                            // other results are dark green.
                            if (i + 1 == m_currentResult)
                            {
                                if (m_foundColor == EFoundColor.LightGreen)
                                {
                                    Vision.GDI.ForeColor = System.Drawing.Color.LightGreen;
                                }
                                else
                                {
                                    Vision.GDI.ForeColor = System.Drawing.Color.DarkGreen;
                                }
                            }
                            else
                            {
                                Vision.GDI.ForeColor = System.Drawing.Color.DarkGreen;
                            }
                            // The variables are reused here: yd, xd, ww and hh now hold MaxY,
                            // MaxX, MinY and MinX, each rounded half away from zero by the same
                            // sign test before the int casts below.
                            if (m_blobResults[i].MaxY > 0) yd = m_blobResults[i].MaxY + 0.5;
                            else yd = m_blobResults[i].MaxY - 0.5;
                            if (m_blobResults[i].MaxX > 0) xd = get_MaxX(i + 1) + 0.5;
                            else xd = get_MaxX(i + 1) - 0.5;
                            if (get_MinY(i + 1) > 0) ww = get_MinY(i + 1) + 0.5;
                            else ww = get_MinY(i + 1) - 0.5;
                            if (get_MinX(i + 1) > 0) hh = get_MinX(i + 1) + 0.5;
                            else hh = get_MinX(i + 1) - 0.5;
                            // Arguments are passed in the order MinX, MinY, MaxX, MaxY.
                            Vision.GDI.DrawRectangle((int)hh, (int)ww, (int)xd, (int)yd);
                            Vision.GDI.DrawCross(get_PixelX(i + 1), get_PixelY(i + 1), get_Angle(i + 1) * MULT, xStep, yStep);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the property list from scratch on every call and fills it from the current
        /// field values. Center point, frame and current result are shown as text built from their
        /// numeric values.
        /// </summary>
        public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
        {
            props.RemoveAll();
            props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "", EBackColor.None, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            string str = m_caption;
            props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, str, str, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, " '_()*&^%$#@.:+=-\\/<>\"");
            int i = m_centerPntObjResult;
            props.Create(TeltaVikProps.VP_CENTERPNTOBJRESULT, "CenterPntObjResult", TeltaVikHelpIDs.VPHID_CENTERPNTOBJRESULT, m_centerPntObjResult, i.ToString(), (int)1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
            i = m_centerOffsetX;
            props.Create(TeltaVikProps.VP_CENTEROFFSETX, "CenterPntOffsetX", TeltaVikHelpIDs.VPHID_CENTEROFFSETX, m_centerOffsetX, i.ToString(), (int)0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            i = m_centerOffsetY;
            props.Create(TeltaVikProps.VP_CENTEROFFSETY, "CenterPntOffsetY", TeltaVikHelpIDs.VPHID_CENTEROFFSETY, m_centerOffsetY, i.ToString(), (int)0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
            int index = m_centerStep;
            // Same mapping as in Copy: step 0 is displayed as "Screen", any other step as that
            // step's name.
            string str2 = (index == 0) ? "Screen" : Sequence[index].m_name;
            props.Create(TeltaVikProps.VP_CENTERPOINT, "CenterPointObject", TeltaVikHelpIDs.VPHID_CENTERPOINT, m_centerStep, str2, (int)0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            i = m_currentResult;
            props.Create(TeltaVikProps.VP_CURRESULT, "CurrentResult", TeltaVikHelpIDs.VPHID_CURRESULT, m_currentResult, i.ToString(), (int)0, false, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            object min = 0;
            string max = Frame;
            props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, max, min, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown);
            string str4 = "";
            // The default offered for MaxArea is the width-scaled m_defaultMaxArea, while MinArea
            // falls back to the fixed constant.
            props.Create(TeltaVikProps.VP_MAXAREA, "MaxArea", TeltaVikHelpIDs.VPHID_MAXAREA, m_maxArea, str4, m_defaultMaxArea, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 8, str4);
            props.Create(TeltaVikProps.VP_MINAREA, "MinArea", TeltaVikHelpIDs.VPHID_MINAREA, m_minArea, "", BLOB_DEFAULT_MINAREA, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 8, "");
            string name = m_name;
            props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, name, name, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0x10, "_");
            string str5 = "";
            props.Create(TeltaVikProps.VP_NUMTOFIND, "NumberToFind", TeltaVikHelpIDs.VPHID_NUMTOFIND, m_numberToFind, str5, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, str5);
            props.Create(TeltaVikProps.VP_POLARITY, "Polarity", TeltaVikHelpIDs.VPHID_POLARITY, m_polarity, "", EPolarityBlob.DarkOnLight, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_REJECTONEDGE, "RejectOnEdge", TeltaVikHelpIDs.VPHID_REJECTONEDGE, m_rejectOnEdge, "", false, true, CGUIProperty.EStyle.DropDown);
            string str6 = "";
            props.Create(TeltaVikProps.VP_SWHEIGHT, "SearchWinHeight", TeltaVikHelpIDs.VPHID_SWHEIGHT, m_searchWin.Height, str6, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, str6);
            string str7 = "";
            props.Create(TeltaVikProps.VP_SWLEFT, "SearchWinLeft", TeltaVikHelpIDs.VPHID_SWLEFT, m_searchWin.Left, str7, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, str7);
            string str8 = "";
            props.Create(TeltaVikProps.VP_SWTOP, "SearchWinTop", TeltaVikHelpIDs.VPHID_SWTOP, m_searchWin.Top, str8, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, str8);
            string str9 = "";
            props.Create(TeltaVikProps.VP_SWWIDTH, "SearchWinWidth", TeltaVikHelpIDs.VPHID_SWWIDTH, m_searchWin.Width, str9, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, str9);
            props.Create(TeltaVikProps.VP_SIZETOFIND, "SizeToFind", TeltaVikHelpIDs.VPHID_SIZETOFIND, m_sizeToFind, "", CBlob.ESizeToFind.Largest, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_SORT, "Sort", TeltaVikHelpIDs.VPHID_SORT, m_sort, "", ESort.None, true, CGUIProperty.EStyle.DropDown);
            props.Create(TeltaVikProps.VP_THRESHOLD_COLOR, "ThresholdColor", TeltaVikHelpIDs.VPHID_THRESHOLD_COLOR, m_thresholdColor, "", BLOB_DEFAULT_THRESHOLDCOLOR, true, CGUIProperty.EStyle.DropDown);
            string str10 = "";
            props.Create(TeltaVikProps.VP_THRESHOLD_HIGH, "ThresholdHigh", TeltaVikHelpIDs.VPHID_THRESHOLD_HIGH, m_thresholdHigh, str10, BLOB_DEFAULT_THRESHOLDHIGH, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, str10);
            string str11 = "";
            props.Create(TeltaVikProps.VP_THRESHOLD_LOW, "ThresholdLow", TeltaVikHelpIDs.VPHID_THRESHOLD_LOW, m_thresholdLow, str11, BLOB_DEFAULT_THRESHOLDLOW, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, str11);

            // The frame vector entries are listed only when every property is requested.
            if (mode == EPropertyMode.All)
            {
                props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "", (double)0, true, CGUIProperty.EStyle.Edit);
                props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "", (double)0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
            }
        }

        /// <summary>
        /// Rebuilds the result list in the same alphabetical order every time. Every entry except
        /// ShowAllResults and TotalArea is read-only. ShowAllResults uses an ellipsis-button style.
        /// </summary>
        public override void GetGUIResults(CGUIResults results)
        {
            results.RemoveAll();

            results.Create(TeltaVikProps.VP_ANGLE, "Angle", TeltaVikHelpIDs.VPHID_ANGLE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_AREA, "Area", TeltaVikHelpIDs.VPHID_AREA, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAX, "CameraX", TeltaVikHelpIDs.VPHID_CAMERAX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_CAMERAY, "CameraY", TeltaVikHelpIDs.VPHID_CAMERAY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_COMPACTNESS, "Compactness", TeltaVikHelpIDs.VPHID_COMPACTNESS, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUND, "Found", TeltaVikHelpIDs.VPHID_FOUND, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_FOUNDONEDGE, "FoundOnEdge", TeltaVikHelpIDs.VPHID_FOUNDONEDGE, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_HOLES, "Holes", TeltaVikHelpIDs.VPHID_HOLES, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_MAXX, "MaxX", TeltaVikHelpIDs.VPHID_MAXX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_MAXY, "MaxY", TeltaVikHelpIDs.VPHID_MAXY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_MINX, "MinX", TeltaVikHelpIDs.VPHID_MINX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_MINY, "MinY", TeltaVikHelpIDs.VPHID_MINY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_NUMFOUND, "NumberFound", TeltaVikHelpIDs.VPHID_NUMFOUND, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PERIMETER, "Perimeter", TeltaVikHelpIDs.VPHID_PERIMETER, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELX, "PixelX", TeltaVikHelpIDs.VPHID_PIXELX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_PIXELY, "PixelY", TeltaVikHelpIDs.VPHID_PIXELY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTX, "RobotX", TeltaVikHelpIDs.VPHID_ROBOTX, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTY, "RobotY", TeltaVikHelpIDs.VPHID_ROBOTY, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROBOTU, "RobotU", TeltaVikHelpIDs.VPHID_ROBOTU, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_ROUGHNESS, "Roughness", TeltaVikHelpIDs.VPHID_ROUGHNESS, CGUIProperty.EStyle.ReadOnly);
            results.Create(TeltaVikProps.VP_SHOWALLRESULTS, "ShowAllResults", TeltaVikHelpIDs.VPHID_SHOWALLRESULTS, CGUIProperty.EStyle.EllipsesButton);
            results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
            // This is the only entry created without a style argument.
            results.Create(TeltaVikProps.VP_TOTALAREA, "TotalArea", TeltaVikHelpIDs.VPHID_TOTALAREA);
        }

        /// <summary>
        /// Example: with a video width of 1000, xs is 2 and the default maximum area becomes
        /// 200000. m_maxArea is reset to that default directly, so the camera is not told and no
        /// change flag is raised.
        /// </summary>
        public override void Initialize()
        {
            double xs;
            
            if (Sequence.VideoWidth > 500)
            {
                xs = Sequence.VideoWidth / 500;
                m_defaultMaxArea = BLOB_DEFAULT_MAXAREA * xs;
            }
            else
            {
                m_defaultMaxArea = BLOB_DEFAULT_MAXAREA;
            }
            m_maxArea = m_defaultMaxArea;
        }

        /// <summary>
        /// Settings are read under a per-step key prefix; for sequence 1, step 3, the maximum area
        /// key is "Sequence1/Step3/MaxArea". m_loading stays set while base.Load and the reads run,
        /// and is cleared before returning the base result.
        /// </summary>
        public override bool Load(CWBCommon wb)
        {
            double xs;
            bool blnLoaded;
            string seqInfo;
            int stepNum;

            stepNum = m_stepNumber;
            seqInfo = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, stepNum);
            m_loading = true;
            blnLoaded = base.Load(wb);
            // The scaled default must be computed before MaxArea is read, because it is the
            // fallback when the key is absent.
            if (Sequence.VideoWidth > 500)
            {
                    xs = Sequence.VideoWidth / 500;
                    m_defaultMaxArea = BLOB_DEFAULT_MAXAREA * xs;
            }
            else
            {
                m_defaultMaxArea = BLOB_DEFAULT_MAXAREA;
            }
            m_maxArea = wb.EnvGetValue(seqInfo + "MaxArea", m_defaultMaxArea);
            m_minArea = wb.EnvGetValue(seqInfo + "MinArea", BLOB_DEFAULT_MINAREA);
            // Polarity and ThresholdColor fall back to the int 1, cast to their enums, rather than
            // to the constructor's named defaults.
            m_polarity = (EPolarityBlob)wb.EnvGetValue(seqInfo + "Polarity", 1);
            m_sizeToFind = (ESizeToFind)wb.EnvGetValue(seqInfo + "SizeToFind", (int)ESizeToFind.Largest);
            m_thresholdColor = (EThresholdColor)wb.EnvGetValue(seqInfo + "ThresholdColor", 1);
            m_thresholdHigh = wb.EnvGetValue(seqInfo + "ThresholdHigh", BLOB_DEFAULT_THRESHOLDHIGH);
            m_thresholdLow = wb.EnvGetValue(seqInfo + "ThresholdLow", BLOB_DEFAULT_THRESHOLDLOW);
            m_loading = false;
            return blnLoaded;
        }

        /// <summary>
        /// Reads one header line and then one line per result from dataLines, starting at index.
        /// index is passed by ref and left just past the last line consumed, so the caller can
        /// continue with the next object's lines. Always returns 0; a malformed number throws
        /// FormatException from int.Parse or double.Parse.
        /// </summary>
        public override int ReadResultData(ref int index, string[] dataLines)
        {
            string[] strs;
            int i, resultCount, newdatalines;
            CVisionSequence sequence;
            SBlobResults []blobs;
           
            // Header fields in order: caption, search window left, top, width and height, number
            // to find, count of result lines, time, and optionally found color and graphics mode.
            // Splitting on commas means the caption itself cannot contain one.
            strs = dataLines[index++].Split(new char[] { ',' });
            m_caption = strs[0];
            m_searchWin.Left = int.Parse(strs[1]);
            m_searchWin.Top = int.Parse(strs[2]);
            m_searchWin.Width = int.Parse(strs[3]);
            m_searchWin.Height = int.Parse(strs[4]);
            m_numberToFind = int.Parse(strs[5]);
            newdatalines = int.Parse(strs[6]);
            m_time = (UInt32)int.Parse(strs[7]);
            // Shorter headers leave found color and graphics at their current values.
            if (strs.Length > 8)
            {
                m_foundColor = (EFoundColor)int.Parse(strs[8]);
            }
            if (strs.Length > 9)
            {
                m_graphics = (EGraphics)int.Parse(strs[9]);
            }
            // The arrays are sized by the number to find; when that is 0, the count of result
            // lines is used instead.
            resultCount = m_numberToFind;
            if (resultCount == 0)
            {
                resultCount = newdatalines;
            }
            // Both result arrays are replaced together so their indexes stay parallel, and the
            // totals are reset before counting.
            m_results = null;
            m_results = new SResults[resultCount];
            System.Array.Clear(m_results, 0, resultCount);
            m_blobResults = null;
            m_blobResults = new SBlobResults[resultCount];
            System.Array.Clear(m_blobResults, 0, resultCount);
            m_numberFound = 0;
            m_totalArea = 0;
            i = 0;
            // The if guard makes the do-while behave as a plain while loop: with zero result
            // lines, nothing more is read.
            if (i < newdatalines)
            {
                do
                {
                    // Result line fields: 0 is parsed, 1 found, 2 found on edge, 3 angle, 4 area,
                    // 5 to 6 camera X and Y, 7 compactness, 8 holes, 9 to 12 MaxX, MaxY, MinX and
                    // MinY, 13 perimeter, 14 to 15 pixel X and Y, 16 to 18 robot X, Y and U, 19
                    // roughness.
                    strs = dataLines[index++].Split(new char[] { ',' });
                    // The first field's value is discarded, but a non-integer there still throws.
                    int.Parse(strs[0]);
                    // Any value other than the exact text "0" counts as found, and only found
                    // lines raise m_numberFound.
                    m_results[i].Found = strs[1] != "0";
                    if (m_results[i].Found)
                    {
                        m_numberFound++;
                    }
                    m_results[i].FoundOnEdge = strs[2] != "0";
                    m_results[i].Angle = double.Parse(strs[3]);
                    blobs = m_blobResults;
                    blobs[i].Area = double.Parse(strs[4]);
                    // Area is added to the total whether or not the line is marked found.
                    m_totalArea = blobs[i].Area + m_totalArea;
                    m_results[i].CameraX = double.Parse(strs[5]);
                    m_results[i].CameraY = double.Parse(strs[6]);
                    m_blobResults[i].Compactness = double.Parse(strs[7]);
                    m_blobResults[i].Holes = int.Parse(strs[8]);
                    m_blobResults[i].MaxX = double.Parse(strs[9]);
                    m_blobResults[i].MaxY = double.Parse(strs[10]);
                    m_blobResults[i].MinX = double.Parse(strs[11]);
                    m_blobResults[i].MinY = double.Parse(strs[12]);
                    m_blobResults[i].Perimeter = double.Parse(strs[13]);
                    m_results[i].PixelX = double.Parse(strs[14]);
                    m_results[i].PixelY = double.Parse(strs[15]);
                    m_results[i].RobotX = double.Parse(strs[16]);
                    m_results[i].RobotY = double.Parse(strs[17]);
                    m_results[i].RobotU = double.Parse(strs[18]);
                    m_blobResults[i].Roughness = double.Parse(strs[19]);
                    i++;
                } while (i < newdatalines);
            }
            // The step is shown as aborted only when the sequence has an abort step and this step
            // comes after it; otherwise the results are treated as a normal run.
            sequence = Sequence;
            if ((sequence.AbortStep > 0) && (m_stepNumber > sequence.AbortStep))
            {
                Mode = EMode.Aborted;
            }
            else
            {
                Mode = EMode.Run;
            }
            // Marks that results are now available.
            m_hasResults = true;
            return 0;
        }
    }
}
