/*
 * An edge-measuring vision step whose region is the directed line from (X1,Y1) to (X2,Y2) of the
 * inherited search window. Each setting goes to Sequence.VSet first and is stored only when that
 * call returns zero, after which the sequence is marked changed. Load restores settings from
 * per-step environment keys. ReadResultData parses comma-separated result lines into the shared
 * m_results array and the edge-only m_edgeResults array, then sets the Mode that Draw uses.
 * UpdatePosition moves the line's endpoints onto points taken from other steps through
 * GetObjResults, and SetFrameVector stores each endpoint as a distance and angle from a frame
 * step's origin.
 */
using System;
using System.Drawing;
using System.Linq;
namespace jalmeTix;
using System.Drawing.Drawing2D;
using static jalmeTix.Module1;
using static jalmeTix.CVisionObject;

/// <summary>
/// Draw, GetLabelRect, DrawArrow and SetFrameVector all read m_searchWin as a direction from
/// (X1,Y1) toward (X2,Y2), so swapping the two endpoints reverses arrows and moves the label.
/// </summary>
internal class CEdge : CVisionObject
{
  /// <summary>
  /// Stored as an integer: Load falls back to 1 (Single), and ReadResultData casts the header's
  /// ninth field to it. Draw marks each result with an arrow for Single and with a cross for any
  /// other value.
  /// </summary>
  public enum EEdgeType
  {
    Single = 1,
    Pair = 2
  };

  /// <summary>
  /// One entry per result, filled by ReadResultData at the same index as the matching m_results
  /// entry, and read back through get_Contrast and the Strength indexer.
  /// </summary>
  public struct SEdgeResults
  {
    public int Contrast;
    public int Strength;
  };

  const EEdgeType EDGE_DEFAULT_EDGETYPE = EEdgeType.Single;
  /// <summary>
  /// The constructor uses EDGE_MAX_NUMBERTOFIND and EDGE_DEFAULT_SEARCH_WIDTH, while Load and
  /// GetGUIProps spell out the same defaults (3, 2, 100, 50) as literals, so changing a default
  /// means changing each place.
  /// </summary>
  static int EDGE_SEARCH_WIDTH_MAX = 99;
  static int EDGE_SEARCH_WIDTH_MIN = 2;
  static int EDGE_MAX_NUMBERTOFIND = 100;
  static int EDGE_DEFAULT_SEARCH_WIDTH = 3;
  static int EDGE_DEFAULT_EDGETHRESHOLD = 2;
  static int EDGE_DEFAULT_ACCEPT = 100;
  int m_contrastTarget;
  int m_contrastVariation;
  /// <summary>
  /// Holds a single element until ReadResultData reallocates it to the result count.
  /// </summary>
  SEdgeResults[] m_edgeResults;
  int m_edgeThreshold;
  EEdgeType m_edgeType;
  CVisionObject.EPolarityEdge m_polarity;
  /// <summary>
  /// The two weight setters keep the contrast and strength weights summing to 100.
  /// </summary>
  int m_scoreWeightContrast;
  int m_scoreWeightStrength;
  int m_searchWidth;
  int m_strengthTarget;
  int m_strengthVariation;

  /// <summary>
  /// Fields are written directly here, so neither VSet nor the change flags run. The strength
  /// target and variation are left at the C# default of 0, which matches Load's fallbacks.
  /// </summary>
  public CEdge()
  {
    m_objectType = EObjectTypes.V_EDGE;
    m_accept = 100;
    m_contrastTarget = 0;
    m_contrastVariation = 0;
    m_edgeResults = new SEdgeResults[1];
    m_edgeThreshold = 2;
    m_edgeType = EEdgeType.Single;
    m_maxNumberToFind = EDGE_MAX_NUMBERTOFIND;
    m_polarity = EPolarityEdge.LightToDark;
    m_runable = true;
    m_scoreWeightContrast = 50;
    m_scoreWeightStrength = 50;
    m_searchWidth = EDGE_DEFAULT_SEARCH_WIDTH;  
  }

  /// <summary>
  /// The result number is 1-based: 1 reads m_edgeResults[0]. Passing 0, or a number above the array
  /// length, throws IndexOutOfRangeException.
  /// </summary>
  public int get_Contrast(int result)
  {
    return m_edgeResults[result - 1].Contrast;
  }

  /// <summary>
  /// Each setter in this class follows the same pattern. When a camera is attached, VSet is tried
  /// first. A nonzero return leaves the field and the change flags untouched.
  /// </summary>
  public int ContrastTarget
  {
    set
    {
      // VSet is skipped when NotInCamera is set, and the value is then stored locally only.
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_CONTRAST_TARGET, value) != 0)
          return;
      m_contrastTarget = value;
      // No change is flagged while m_loading or m_ignoreChange is set, so restoring values does
      // not mark the sequence as edited.
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_contrastTarget;
    }
  }

  public int ContrastVariation
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_CONTRAST_VARIATION, value) != 0)
          return;
      m_contrastVariation = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_contrastVariation;
    }
  }

  /// <summary>
  /// The enum is sent to VSet as its integer value.
  /// </summary>
  public EEdgeType EdgeType
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_EDGE_TYPE, (int)value) != 0)
          return;
      m_edgeType = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_edgeType;
    }
  }

  public int EdgeThreshold
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_EDGE_THRESHOLD, value) != 0)
          return;
      m_edgeThreshold = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_edgeThreshold;
    }
  }

  public CVisionObject.EPolarityEdge Polarity
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_POLARITY, (int)value) != 0)
          return;
      m_polarity = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_polarity;
    }
  }

  /// <summary>
  /// The strength weight is derived locally as 100 minus the new value; for example, 30 gives a
  /// strength weight of 70.
  /// </summary>
  public int ScoreWeightContrast
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_SCORE_WEIGHT_CONTRAST, value) != 0)
          return;
      m_scoreWeightContrast = value;
      m_scoreWeightStrength = 100 - value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_scoreWeightContrast;
    }
  }

  /// <summary>
  /// This is the mirror of ScoreWeightContrast: setting 70 leaves the contrast weight at 30.
  /// </summary>
  public int ScoreWeightStrength
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_SCORE_WEIGHT_STRENGTH, value) != 0)
          return;
      m_scoreWeightStrength = value;
      m_scoreWeightContrast = 100 - value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_scoreWeightStrength;
    }
  }

  public int SearchWidth
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_SEARCHWIDTH, value) != 0)
          return;
      m_searchWidth = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_searchWidth;
    }
  }

  /// <summary>
  /// IndexerName exposes this indexer to other .NET languages under the name Strength. The index is
  /// 1-based, as in get_Contrast.
  /// </summary>
  [System.Runtime.CompilerServices.IndexerName("Strength")]
  public int this[int result]
  {
    get
    {
      return m_edgeResults[result - 1].Strength;
    }
  }

  public int StrengthTarget
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_STRENGTH_TARGET, value) != 0)
          return;
      m_strengthTarget = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_strengthTarget;
    }
  }

  public int StrengthVariation
  {
    set
    {
      if (!NotInCamera)
        if (Sequence.VSet(m_name, TeltaVikProps.VP_STRENGTH_VARIATION, value) != 0)
          return;
      m_strengthVariation = value;
      if (!m_loading && !m_ignoreChange)
      {
        Sequence.Changed = true;
        m_changed = true;
      }
    }

    get
    {
      return m_strengthVariation;
    }
  }

  /// <summary>
  /// Values are assigned through the public setters, so each one passes through VSet and the change
  /// flags. The cast throws InvalidCastException when srcObj is not a CEdge.
  /// </summary>
  public override void Copy(CVisionObject srcObj)
  {
    int startStep;
    string startObject;
    int endStep;
    string endObject;
    base.Copy(srcObj);
    var edgeLoc = (CEdge)srcObj;
    Accept = edgeLoc.m_accept;
    ContrastTarget = edgeLoc.m_contrastTarget;
    ContrastVariation = edgeLoc.m_contrastVariation;
    EdgeThreshold = edgeLoc.m_edgeThreshold;
    EdgeType = edgeLoc.m_edgeType;
    EndPntObjResult = edgeLoc.m_endPntObjResult;
    endStep = edgeLoc.m_endStep;
    // End step 0 maps to the name "Screen". Any other step number is turned into that step's name
    // in the source's sequence, because EndPointObject takes a name.
    endObject = (endStep == 0) ? "Screen" : edgeLoc.Sequence[endStep].m_name;
    EndPointObject = endObject;
    EndPointType = edgeLoc.m_endPointType;
    NumberToFind = edgeLoc.m_numberToFind;
    Polarity = edgeLoc.m_polarity;
    // Setting contrast and then strength rewrites both weights twice. A source pair that sums to
    // 100, such as 30/70, ends up unchanged.
    ScoreWeightContrast = edgeLoc.m_scoreWeightContrast;
    ScoreWeightStrength = edgeLoc.m_scoreWeightStrength;
    SearchWidth = edgeLoc.m_searchWidth;
    StartPntObjResult = edgeLoc.m_startPntObjResult;
    startStep = edgeLoc.m_startStep;
    startObject = (startStep == 0) ? "Screen" : edgeLoc.Sequence[startStep].m_name;
    StartPointObject = startObject;
    StartPointType = edgeLoc.m_startPointType;
  }

  /// <summary>
  /// The mode decides whether the label, the line graphics and the run arrow are drawn. Found
  /// results are drawn afterwards, only in Run mode.
  /// </summary>
  public override void Draw()
  {
    bool doDrawLabel = true;
    bool doDrawArrows = false;
    int i;
    bool doGraphics = true;
    SetForeColor();
    double scale = Sequence.DrawIndicatorScale;
    switch (this.Mode)
    {
      // In Design mode the label is shown unless it is forced off.
      case EMode.Design:
        doDrawLabel = !Vision.ForceLabelsOff;
        break;

      // In ActiveDesign mode the label needs m_graphics set to All, or graphics forced on, and
      // labels not forced off. Any m_graphics value other than None shows the line.
      case EMode.ActiveDesign:

        var vobs = m_graphics;

        var gra = Vision;
        doDrawLabel = (vobs == EGraphics.All || gra.ForceGraphicsOn) && !gra.ForceLabelsOff;
        doGraphics = vobs != EGraphics.None || gra.ForceGraphicsOn;
        break;

      // In Step and Aborted modes the line is dotted. The switch at the end of Draw puts the pen
      // back to solid.
      case EMode.Step:
      case EMode.Aborted:
        Vision.GDI.DashStyle = DashStyle.Dot;
        doDrawLabel = !Vision.ForceLabelsOff;
        break;

      case EMode.Run:
        doDrawArrows = true;
        break;

      // NoPaint returns before anything is drawn, which also skips the dash-style reset.
      case EMode.NoPaint:
        return;
    }

    if (doGraphics)
    {

      var visWin = default(CVisWindow);
      var sw = m_searchWin;
      double y = sw.Y1;
      double x = sw.X1;
      double x2 = sw.X2;
      double y2 = sw.Y2;
      Vision.GDI.DrawLine(x, y, x2, y2);
      // The search band is outlined only when the width is 10 or more; narrower widths show just
      // the line.
      if (m_searchWidth >= 10)
      {
        // Using Y1 - Y2 measures the angle with y increasing upward on screen, matching DrawArrow
        // and GetLabelRect.
        double angle = Math.Atan2(y - y2, x2 - x);
        // This is the line's length, taken from the window's width and height; for example, 30 by
        // 40 gives 50. It is split around CenterX, and the band spans the search width around
        // CenterY: a width of 12 gives y1 = CenterY - 6 and y2a = y1 + 12.
        double height = Math.Sqrt(Math.Pow(m_searchWin.Width, 2) + Math.Pow(m_searchWin.Height, 2));
        visWin = m_searchWin;
        double width = height / 2d;
        double width1 = visWin.CenterX - width;
        int width2 = m_searchWidth;
        int num = width2 / 2;
        double y1 = visWin.CenterY - num;
        double y2a = y1 + width2;

        Vision.GDI.DrawRotatedBox(width, num, width1, y1, height + width1, y2a, angle);
      }

      // In Run mode an arrow is also drawn at the search line's midpoint to show its direction.
      if (doDrawArrows)
      {
        visWin = m_searchWin;
        DrawArrow(visWin.CenterX, visWin.CenterY);
      }
    }

    if (doDrawLabel)
    {
      var label = this.GetLabelRect();
      Vision.GDI.DrawText(label.Left, label.Top, GetLabel(), m_backColor);
    }

    // Marks entries 0 through m_numberFound - 1 of m_results. The entry whose 1-based number
    // equals m_currentResult is drawn light green when FoundColor is LightGreen; every other entry
    // is dark green.
    if (Mode == EMode.Run && (m_graphics != EGraphics.None || Vision.ForceGraphicsOn))
    {
        if (m_numberFound >= 1)
        {
          i = 0;
          do
          {
            int num2 = i + 1;
            if (num2 == m_currentResult && m_foundColor == EFoundColor.LightGreen)
            {
              System.Drawing.Color lightGreen = System.Drawing.Color.LightGreen;
              Vision.GDI.ForeColor = lightGreen;
            }
            else
            {
              System.Drawing.Color darkGreen = System.Drawing.Color.DarkGreen;
              Vision.GDI.ForeColor = darkGreen;
            }

            if (m_edgeType == EEdgeType.Single)
            {
              var results = m_results;
              DrawArrow(results[i].PixelX, results[i].PixelY);
            }
            else
            {
              var results = m_results;
              // Cross size is the draw scale times 5, rounded away from zero; for example, a scale
              // of 1.5 gives 7.5, rounded to 8.
              double width = scale * 5.0;
              Vision.GDI.DrawCross(results[i].PixelX,
                                   results[i].PixelY, (int)Math.Round(width, MidpointRounding.AwayFromZero));
            }
            i = num2;
          }
          while (i + 1 <= m_numberFound);
        }
    }

    // Restores the solid pen that Step and Aborted modes replaced with dots.
    switch (Mode)
    {
      case EMode.Step:
      case EMode.Aborted:
        Vision.GDI.DashStyle = DashStyle.Solid;
        break;
    }
  }

  /// <summary>
  /// Clears the list and recreates an entry for every editable setting from the current field
  /// values. The four frame-vector entries are added only when mode is EPropertyMode.All.
  /// </summary>
  public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
  {
    props.RemoveAll();
    props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    string text = m_accept.ToString();
    props.Create(TeltaVikProps.VP_ACCEPT, "Accept", TeltaVikHelpIDs.VPHID_ACCEPT, m_accept, text, 100, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
    props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "", EBackColor.None, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    string AString = m_caption;
    props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, AString, AString, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, " '_()*&^%$#@.:+=-\\/<>\"");
    string cstr = "";
    props.Create(TeltaVikProps.VP_CONTRAST_TARGET, "ContrastTarget", TeltaVikHelpIDs.VPHID_CONTRAST_TARGET, m_contrastTarget, cstr, 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr);
    string cstr2 = "";
    props.Create(TeltaVikProps.VP_CONTRAST_VARIATION, "ContrastVariation", TeltaVikHelpIDs.VPHID_CONTRAST_VARIATION, m_contrastVariation, cstr2, 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr2);
    int currentResult = m_currentResult;
    object value = 0;
    string value2 = currentResult.ToString();
    props.Create(TeltaVikProps.VP_CURRESULT, "CurrentResult", TeltaVikHelpIDs.VPHID_CURRESULT, m_currentResult, value2, value, false, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    string text2 = "";
    props.Create(TeltaVikProps.VP_EDGE_THRESHOLD, "EdgeThreshold", TeltaVikHelpIDs.VPHID_EDGE_THRESHOLD, m_edgeThreshold, text2, 2, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, text2);
    props.Create(TeltaVikProps.VP_EDGE_TYPE, "EdgeType", TeltaVikHelpIDs.VPHID_EDGE_TYPE, m_edgeType, "", EEdgeType.Single, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    string text3 = "";
    props.Create(TeltaVikProps.VP_ENDPNTOBJRESULT, "EndPntObjResult", TeltaVikHelpIDs.VPHID_ENDPNTOBJRESULT, m_endPntObjResult, text3, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, text3);
    int endStep = m_endStep;
    // As in Copy, end step 0 is shown as "Screen" and any other step by its name.
    string cstr3 = (endStep == 0) ? "Screen" : Sequence[endStep].m_name;
    props.Create(TeltaVikProps.VP_ENDPOINT, "EndPointObject", TeltaVikHelpIDs.VPHID_ENDPOINT, m_endStep, cstr3, 0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    props.Create(TeltaVikProps.VP_ENDPOINTTYPE, "EndPointType", TeltaVikHelpIDs.VPHID_ENDPOINTTYPE, m_endPointType, "", 0, true, CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true, CGUIProperty.EStyle.DropDown);
    props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, Frame, 0, true, CGUIProperty.EStyle.DropDown);
    CGUIProperties cGUIProperties = props;
    TeltaVikProps cstr4 = TeltaVikProps.VP_GRAPHICS;
    TeltaVikHelpIDs cstr5 = TeltaVikHelpIDs.VPHID_GRAPHICS;
    EGraphics graphics = m_graphics;
    cGUIProperties.Create(cstr4, "Graphics", cstr5, graphics, "", EGraphics.All, true, CGUIProperty.EStyle.DropDown);
    string text4 = m_name;
    props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, text4, text4, "", true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
    string cstr6 = "";
    props.Create(TeltaVikProps.VP_NUMTOFIND, "NumberToFind", TeltaVikHelpIDs.VPHID_NUMTOFIND, m_numberToFind, cstr6, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, cstr6);
    props.Create(TeltaVikProps.VP_POLARITY, "Polarity", TeltaVikHelpIDs.VPHID_POLARITY, m_polarity, "", EPolarityEdge.LightToDark, true, CGUIProperty.EStyle.DropDown);
    string text5 = "";
    props.Create(TeltaVikProps.VP_SCORE_WEIGHT_CONTRAST, "ScoreWeightContrast", TeltaVikHelpIDs.VPHID_SCORE_WEIGHT_CONTRAST, m_scoreWeightContrast, text5, 50, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, text5);
    string cstr7 = "";
    props.Create(TeltaVikProps.VP_SCORE_WEIGHT_STRENGTH, "ScoreWeightStrength", TeltaVikHelpIDs.VPHID_SCORE_WEIGHT_STRENGTH, m_scoreWeightStrength, cstr7, 50, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr7);
    int searchWidth = m_searchWidth;
    string texta = searchWidth.ToString();
    props.Create(TeltaVikProps.VP_SEARCHWIDTH, "SearchWidth", TeltaVikHelpIDs.VPHID_SEARCHWIDTH, m_searchWidth, texta, 3, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 2, "");
    string cstr8 = "";
    props.Create(TeltaVikProps.VP_STARTPNTOBJRESULT, "StartPntObjResult", TeltaVikHelpIDs.VPHID_STARTPNTOBJRESULT, m_startPntObjResult, cstr8, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr8);
    string cstr9 = StartPointObject;
    props.Create(TeltaVikProps.VP_STARTPOINT, "StartPointObject", TeltaVikHelpIDs.VPHID_STARTPOINT, m_startStep, cstr9, 0, true, CGUIProperty.EStyle.DropDown);
    props.Create(TeltaVikProps.VP_STARTPOINTTYPE, "StartPointType", TeltaVikHelpIDs.VPHID_STARTPOINTTYPE, m_startPointType, "", 0, true, CGUIProperty.EStyle.DropDown);
    string cstr10 = "";
    props.Create(TeltaVikProps.VP_STRENGTH_TARGET, "StrengthTarget", TeltaVikHelpIDs.VPHID_STRENGTH_TARGET, m_strengthTarget, cstr10, 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr10);
    string cstr11 = "";
    props.Create(TeltaVikProps.VP_STRENGTH_VARIATION, "StrengthVariation", TeltaVikHelpIDs.VPHID_STRENGTH_VARIATION, m_strengthVariation, cstr11, 0, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, cstr11);
    string cstr12 = "";
    props.Create(TeltaVikProps.VP_X1, "X1", TeltaVikHelpIDs.VPHID_X1, m_searchWin.X1, cstr12, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, cstr12);
    string cstr13 = "";
    props.Create(TeltaVikProps.VP_Y1, "Y1", TeltaVikHelpIDs.VPHID_Y1, m_searchWin.Y1, cstr13, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, cstr13);
    string cstr14 = "";
    props.Create(TeltaVikProps.VP_X2, "X2", TeltaVikHelpIDs.VPHID_X2, m_searchWin.X2, cstr14, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, cstr14);
    string cstr15 = "";
    props.Create(TeltaVikProps.VP_Y2, "Y2", TeltaVikHelpIDs.VPHID_Y2, m_searchWin.Y2, cstr15, 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, cstr15);

    // These frame-vector values are produced by SetFrameVector rather than typed in, and carry no
    // help IDs.
    if (mode == EPropertyMode.All)
    {
      // Properties not seen by user.
      props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "", 0d, true, CGUIProperty.EStyle.Edit);
      props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "", 0d, true, CGUIProperty.EStyle.Edit);
      props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH2, "FrameVectorLength2", TeltaVikHelpIDs.None, m_frameVectorLength2, "", 0d, true, CGUIProperty.EStyle.Edit);
      props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE2, "FrameVectorAngle2", TeltaVikHelpIDs.None, m_frameVectorAngle2, "", 0d, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
    }
  }

  /// <summary>
  /// Builds only the fixed list of result fields, which are read-only apart from the ShowAllResults
  /// button. No values are filled in here.
  /// </summary>
  public override void GetGUIResults(CGUIResults results)
  {
    results.RemoveAll();
    results.Create(TeltaVikProps.VP_CAMERAX, "CameraX", TeltaVikHelpIDs.VPHID_CAMERAX, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_CAMERAY, "CameraY", TeltaVikHelpIDs.VPHID_CAMERAY, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_CONTRAST, "Contrast", TeltaVikHelpIDs.VPHID_CONTRAST, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_FOUND, "Found", TeltaVikHelpIDs.VPHID_FOUND, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_NUMFOUND, "NumberFound", TeltaVikHelpIDs.VPHID_NUMFOUND, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_PIXELX, "PixelX", TeltaVikHelpIDs.VPHID_PIXELX, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_PIXELY, "PixelY", TeltaVikHelpIDs.VPHID_PIXELY, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_ROBOTX, "RobotX", TeltaVikHelpIDs.VPHID_ROBOTX, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_ROBOTY, "RobotY", TeltaVikHelpIDs.VPHID_ROBOTY, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_SCORE, "Score", TeltaVikHelpIDs.VPHID_SCORE, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_STRENGTH, "Strength", TeltaVikHelpIDs.VPHID_STRENGTH, CGUIProperty.EStyle.ReadOnly);
    results.Create(TeltaVikProps.VP_SHOWALLRESULTS, "ShowAllResults", TeltaVikHelpIDs.VPHID_SHOWALLRESULTS, CGUIProperty.EStyle.EllipsesButton);
    results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
  }

  /// <summary>
  /// Places the label at the line's start point in screen coordinates and chooses a side from the
  /// line's direction. For example, a line running straight right (Y1 equals Y2, X2 greater than
  /// X1) gives an angle of 0, so the text sits right of the start and 4 units above it.
  /// </summary>
  public override System.Drawing.Rectangle GetLabelRect()
  {
    var rect = default(System.Drawing.Rectangle);
    CVisWindow visWin = m_searchWin;
    var CGDI = Vision.GDI;
    int x = CGDI.ToXScale(visWin.X1);
    int y1 = CGDI.ToYScale(visWin.Y1);
    rect.Width = Vision.GDI.TextWidth(GetLabel());
    rect.Height = Vision.GDI.TextHeight;
    var vWin = m_searchWin;
    double angle = Math.Atan2(vWin.Y1 - vWin.Y2, vWin.X2 - vWin.X1) * fe;
    // Negative atan2 results are moved into the 0 to 360 range before the range checks.
    if (angle < 0.0)
      angle += 360.0;
    // For angles above 0 and up to 90, the label goes right of the start point and below it.
    if (angle > 0.0 && angle <= 90.0)
    {
      rect.X = x;
      rect.Y = y1 + 4;
    }
    else if (angle > 90.0 && angle <= 180.0)
    {
      rect.X = x - rect.Width;
      rect.Y = y1 + 4;
    }
    else if (angle >= 180.0 && angle <= 270.0)
    {
      rect.X = x - rect.Width;
      rect.Y = y1 - rect.Height - 4;
    }
    else if ((angle >= 270.0 && angle <= 360.0) || angle == 0.0)
    {
      rect.X = x;
      rect.Y = y1 - rect.Height - 4;
    }
    return rect;
  }

  /// <summary>
  /// This step needs no extra setup, so the override does nothing.
  /// </summary>
  public override void Initialize()
  {
  }

  /// <summary>
  /// Reads keys of the form Sequence{n}/Step{m}/Name. The fallbacks match the constructor, with a
  /// default search line from (1,1) to (100,100). Fields are written directly, so VSet and the
  /// change flags are not used. The result of base.Load is returned unchanged.
  /// </summary>
  public override bool Load(beldaNor.CWBCommon wb)
  {
    string entryPath = $"Sequence{Sequence.SequenceNumber}/Step{m_stepNumber}/";
    // m_loading stays set while base.Load runs, so any setter it calls does not mark the sequence
    // changed.
    m_loading = true;
    bool result = base.Load(wb);
    m_accept = wb.EnvGetValue(entryPath + "Accept", 100);
    m_contrastTarget = wb.EnvGetValue(entryPath + "ContrastTarget", 0);
    m_contrastVariation = wb.EnvGetValue(entryPath + "ContrastVariation", 0);
    m_edgeType = (EEdgeType)wb.EnvGetValue(entryPath + "EdgeType", 1);
    m_edgeThreshold = wb.EnvGetValue(entryPath + "EdgeThreshold", 2);
    m_polarity = (EPolarityEdge)wb.EnvGetValue(entryPath + "Polarity", 1);
    m_scoreWeightContrast = wb.EnvGetValue(entryPath + "ScoreWeightContrast", 50);
    m_scoreWeightStrength = wb.EnvGetValue(entryPath + "ScoreWeightStrength", 50);
    m_searchWidth = wb.EnvGetValue(entryPath + "SearchWidth", 3);
    m_strengthTarget = wb.EnvGetValue(entryPath + "StrengthTarget", 0);
    m_strengthVariation = wb.EnvGetValue(entryPath + "StrengthVariation", 0);
    m_searchWin.X1 = wb.EnvGetValue(entryPath + "X1", 1);
    m_searchWin.X2 = wb.EnvGetValue(entryPath + "X2", 100);
    m_searchWin.Y1 = wb.EnvGetValue(entryPath + "Y1", 1);
    m_searchWin.Y2 = wb.EnvGetValue(entryPath + "Y2", 100);
    m_loading = false;
    return result;
  }

  /// <summary>
  /// Consumes a header line and then numRes result lines from dataLines, starting at index. On
  /// return, index points past the last line read so the caller can continue with the next step.
  /// The method always returns 0.
  /// </summary>
  public override int ReadResultData(ref int index, string[] dataLines)
  {
    char[] Chars = { ',' };
    string[] strs;
    int dataLength;
    int numRes;

    // Reads the header line and advances the shared index by one.
    dataLength = index;
    string str = dataLines[dataLength];
    index = dataLength + 1;
    strs = str.Split(Chars);
    // Header fields, in order: caption, left, top, width, height, number to find, result count,
    // time, edge type, then optional found color and graphics.
    m_caption = strs[0];
    m_searchWin.Left = Convert.ToInt32(strs[1]);
    m_searchWin.Top = Convert.ToInt32(strs[2]);
    m_searchWin.Width = Convert.ToInt32(strs[3]);
    m_searchWin.Height = Convert.ToInt32(strs[4]);
    m_numberToFind = Convert.ToInt32(strs[5]);
    numRes = Convert.ToInt32(strs[6]);

    m_time = (uint)Convert.ToInt32(strs[7]);
    m_edgeType = (EEdgeType)Convert.ToInt32(strs[8]);
    // Headers with only nine fields are accepted, and the current found color and graphics are
    // kept.
    if (strs.Length > 9)
    {
      m_foundColor = (EFoundColor)Convert.ToInt32(strs[9]);
    }

    if (strs.Length > 10)
    {
      m_graphics = (EGraphics)Convert.ToInt32(strs[10]);
    }

    // Both arrays are sized to NumberToFind, or to the result count when NumberToFind is 0; for
    // example, 0 and 3 results give 3 slots. A result count above a nonzero NumberToFind overruns
    // the arrays and throws.
    int setSize;
    setSize = m_numberToFind;
    if (setSize == 0)
    {
      setSize = numRes;
    }

    m_results = null;
    m_results = new SResults[setSize];
    Array.Clear(m_results, 0, setSize);

    m_edgeResults = null;
    m_edgeResults = new SEdgeResults[setSize];
    Array.Clear(m_edgeResults, 0, setSize);

    m_numberFound = 0;
    int i = 0;
    // A result count of 0 reads no lines, leaving both arrays cleared and m_numberFound at 0.
    if (i < numRes)
    {
      char[] delimiterChars = { ',' };
      string[] strArray;
      int num4;

      do
      {
        num4 = index;
        string str2 = dataLines[num4];
        index = num4 + 1;
        strArray = str2.Split(delimiterChars);
        // The first field must parse as an integer but its value is not kept; results are stored
        // in the order the lines arrive.
        int.Parse(strArray[0]);
        // Any text other than "0" counts as found, and m_numberFound counts only those entries.
        m_results[i].Found = strArray[1] != "0";
        if (m_results[i].Found)
          m_numberFound = m_numberFound + 1;
        m_results[i].CameraX = double.Parse(strArray[2]);
        m_results[i].CameraY = double.Parse(strArray[3]);
        m_edgeResults[i].Contrast = int.Parse(strArray[4]);
        m_results[i].PixelX = double.Parse(strArray[5]);
        m_results[i].PixelY = double.Parse(strArray[6]);
        m_results[i].RobotX = double.Parse(strArray[7]);
        m_results[i].RobotY = double.Parse(strArray[8]);
        m_results[i].RobotU = double.Parse(strArray[9]);
        m_edgeResults[i].Strength = int.Parse(strArray[10]);
        m_results[i].Score = int.Parse(strArray[11]);
        i += 1;
      }
      while (i < numRes);
    }

    var sequence = Sequence;
    // Steps after a nonzero AbortStep show as Aborted, which Draw renders dotted; AbortStep 0
    // leaves every step in Run mode.
    if (sequence.AbortStep > 0 && m_stepNumber > sequence.AbortStep)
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

  /// <summary>
  /// Stores each endpoint of the search line as a distance and angle from the frame step's window
  /// start. The angle is taken relative to the frame's VectorAngle. Frame step 0 clears all four
  /// values.
  /// </summary>
  public override void SetFrameVector()
  {
    double pdX;
    double pdY;

    if (m_frameStep == 0)
    {
      m_frameVectorLength1 = 0;
      m_frameVectorAngle1 = 0;
      m_frameVectorLength2 = 0;
      m_frameVectorAngle2 = 0;
      return;
    }

    // The cast throws if the frame step is not a CVFrame.
    var VF = (CVFrame)Sequence[m_frameStep];

    var visWin = m_searchWin;
    pdX = visWin.X1;
    pdY = visWin.Y1;

    visWin = VF.m_searchWin;
    // Raising to the power 0.5 is a square root. For example, a start at (110,50) with the frame
    // origin at (100,50) gives length 10, and with VectorAngle 0 an angle of 0.
    m_frameVectorLength1 = Math.Pow((pdY - visWin.Y1) * (pdY - visWin.Y1) + (pdX - visWin.X1) * (pdX - visWin.X1), 0.5);

    visWin = VF.m_searchWin;
    // Unlike Draw, this angle uses the raw y difference with no flip.
    m_frameVectorAngle1 = Math.Atan2(pdY - visWin.Y1, pdX - visWin.X1) - VF.VectorAngle;
    visWin = m_searchWin;
    pdX = visWin.X2;
    pdY = visWin.Y2;

    visWin = VF.m_searchWin;
    m_frameVectorLength2 = Math.Pow((pdY - visWin.Y1) * (pdY - visWin.Y1) + (pdX - visWin.X1) * (pdX - visWin.X1), 0.5);

    visWin = VF.m_searchWin;
    m_frameVectorAngle2 = Math.Atan2(pdY - visWin.Y1, pdX - visWin.X1) - VF.VectorAngle;

  }

  /// <summary>
  /// A step number of 0 leaves that endpoint where it is. The start is resolved before the end, so
  /// a perpendicular end computed by GetObjResults already sees the new start.
  /// </summary>
  public override void UpdatePosition()
  {
    int pdX = 0;
    int pdY = 0;
    int startStep = m_startStep;
    if (startStep > 0)
    {
      GetObjResults(startStep, CVisionObject.ELineEndType.Start, m_startPointType, ref pdX, ref pdY);
      m_searchWin.X1 = pdX;
      m_searchWin.Y1 = pdY;
    }
    int endStep = m_endStep;
    if (endStep > 0)
    {
      GetObjResults(endStep, CVisionObject.ELineEndType.End, m_endPointType, ref pdX, ref pdY);
      m_searchWin.X2 = pdX;
      m_searchWin.Y2 = pdY;
    }
  }

  /// <summary>
  /// Draws two strokes that meet at (x,y), coming from directions offset by plus and minus fg * 150
  /// from the line's angle. Stroke length is the draw scale times 10, truncated: a scale of 1.25
  /// gives 12.
  /// </summary>
  private void DrawArrow(double x, double y)
  {
    double angle;
    int arrowSize = (int)(Sequence.DrawIndicatorScale * 10);

    var visWin = m_searchWin;

    angle = Math.Atan2(visWin.Y1 - visWin.Y2, visWin.X2 - visWin.X1);
    angle += fg * 150.0;
    double xcoor = Math.Cos(angle) * arrowSize + x;
    // Y is subtracted because the angle was measured with the y axis flipped.
    double ycoor = y - Math.Sin(angle) * arrowSize;
    Vision.GDI.DrawLine(xcoor, ycoor, x, y);

    visWin = m_searchWin;
    angle = Math.Atan2(visWin.Y1 - visWin.Y2, visWin.X2 - visWin.X1) - fg * 150.0;
    xcoor = Math.Cos(angle) * arrowSize + x;
    ycoor = y - Math.Sin(angle) * arrowSize;
    Vision.GDI.DrawLine(xcoor, ycoor, x, y);
  }

  /// <summary>
  /// Resolves the pixel point that another step supplies for this line's start or end. resNum is
  /// 1-based and comes from the matching PntObjResult setting.
  /// </summary>
  private void GetObjResults(int stepNum, CVisionObject.ELineEndType srcType, CVisionObject.ELinePointType pointType, ref int pixelXOut, ref int pixelYOut)
  {
    var VO = Sequence[stepNum];
    int resNum;
    int tweakX = 0;
    int tweakY = 0;

    if (srcType == ELineEndType.Start)
    {
      resNum = m_startPntObjResult;
    }
    else
    {
      resNum = m_endPntObjResult;
      // When both ends use the same step, the end's fallback point is shifted by 50 in x and y so
      // the two ends do not land on the same point. Only the blob/corr and default fallbacks add
      // this offset.
      if (m_startStep == m_endStep)
      {
        tweakX = 50;
        tweakY = 50;
      }
    }

    switch (VO.m_objectType)
    {
      // A found result of a running step gives rounded pixel coordinates, and the break leaves the
      // switch. Otherwise the point is the model window start plus the model origin plus any
      // offset.
      case EObjectTypes.V_BLOB:
      case EObjectTypes.V_CORR:
        if (VO.Mode == CVisionObject.EMode.Run)
        {
          var results = VO.m_results;
          if (results[resNum - 1].Found)
          {
            pixelXOut = (int)Math.Round(results[resNum - 1].PixelX, MidpointRounding.AwayFromZero);
            pixelYOut = (int)Math.Round(VO.get_PixelY(resNum), MidpointRounding.AwayFromZero);
            break;
          }
        }
        pixelXOut = VO.m_modelWin.X1 + VO.m_modelOrgX + tweakX;
        pixelYOut = VO.m_modelWin.Y1 + VO.m_modelOrgY + tweakY;
        break;

      case EObjectTypes.V_LINE:
        {
          var VL = (CVLine)VO;
          switch (pointType)
          {
            case ELinePointType.EndPoint:
              pixelXOut = VL.m_searchWin.X2;
              pixelYOut = VL.m_searchWin.Y2;
              break;

            // Integer division truncates toward zero; for example, X1 = 10 and X2 = 15 give 2 + 10
            // = 12.
            case ELinePointType.MidPoint:
              CVisWindow visWin = VL.m_searchWin;
              pixelXOut = ((visWin.X2 - visWin.X1) / 2) + visWin.X1;
              var VW = VL.m_searchWin;
              pixelYOut = ((VW.Y2 - VW.Y1) / 2) + VW.Y1;
              break;

            // These perpendicular types pass this step's own window and the line's window to
            // MakePerpendicular, then read the chosen endpoint back from this step's window.
            case ELinePointType.PerpToLine:
            case ELinePointType.PerpToMid:
            case ELinePointType.PerpToStart:
            case ELinePointType.PerpToEnd:
              // get the intersection point
              MakePerpendicular(m_searchWin, VO.m_searchWin, srcType, pointType);
              if (srcType == ELineEndType.End)
              {
                pixelXOut = m_searchWin.X2;
                pixelYOut = m_searchWin.Y2;
              }
              else
              {
                pixelXOut = m_searchWin.X1;
                pixelYOut = m_searchWin.Y1;
              }
              break;

            case ELinePointType.StartPoint:
              pixelXOut = VL.m_searchWin.X1;
              pixelYOut = VL.m_searchWin.Y1;

              break;
          }
        }
        break;

      // A point step supplies the start of its search window.
      case EObjectTypes.V_POINT:
        var VPO = (CVPoint)VO;
        pixelXOut = VPO.m_searchWin.X1;
        var VPOa = (CVPoint)VO;
        pixelYOut = VPOa.m_searchWin.Y1;
        break;

      // A found result is rounded away from zero. Otherwise x is X1 plus half the window width,
      // plus any offset; for example, X1 = 40 and width 21 give 50, or 100 when both ends share
      // the step.
      default:
        if (VO.Mode == CVisionObject.EMode.Run && VO.get_Found(resNum))
        {
          pixelXOut = (int)Math.Round(VO.get_PixelX(resNum), MidpointRounding.AwayFromZero);
          pixelYOut = (int)Math.Round(VO.get_PixelY(resNum), MidpointRounding.AwayFromZero);
        }
        else
        {
          CVisWindow VW = VO.m_searchWin;
          pixelXOut = VW.X1 + (tweakX + (VW.Width / 2));
          pixelYOut = VO.m_searchWin.Y1 + (tweakY + (VO.SearchWin.Height / 2));
        }
        break;
    }
  }
}
