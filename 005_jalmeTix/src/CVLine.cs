/*
 * Models one vision-sequence step as a line segment between two image pixel points, stored as the
 * search window's (X1,Y1) start and (X2,Y2) end. Each end is either placed by hand or tied to
 * another sequence step; when tied, UpdatePosition calls GetObjResults to pull that step's result
 * or window position. The length limits go to the camera through Sequence.VSet and mark the
 * sequence as changed. Load reads settings from the workbook, ReadResultData parses one
 * comma-separated result line into the results, and Draw paints either the window or those
 * results. When ShowExtensions is set, DrawLineExts uses CalcIntersect to carry the line out to
 * the video frame edges.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using static System.Math;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
namespace jalmeTix
{
	/// <summary>
	/// The inherited search window is used as the segment itself, with (X1,Y1) as the start and
	/// (X2,Y2) as the end, not as a rectangle to search in.
	/// </summary>
	public class CVLine : CVisionObject
	{
		/// <summary>
		/// These defaults are used in three places: the constructor, the fallbacks in Load, and the
		/// defaults shown by GetGUIProps.
		/// </summary>
		private static double LINE_DEFAULT_MAXLENGTH = 1000.0;
		private static double LINE_DEFAULT_MAXPIXELLENGTH = 1000.0;
		private static double LINE_DEFAULT_MINLENGTH = 0.0;
		private static double LINE_DEFAULT_MINPIXELLENGTH = 0.0;
		
		/// <summary>
		/// Filled only by ReadResultData and read only through the get-only properties below; the
		/// pixel endpoints are copied from the parsed coordinates, and all the other fields are
		/// parsed directly.
		/// </summary>
		public struct SLineResults
		{
			public double CameraX1;
			public double CameraY1;
			public double CameraX2;
			public double CameraY2;
			public double Length;
			public double PixelLength;
			public double PixelX1;
			public double PixelY1;
			public double PixelX2;
			public double PixelY2;
			public double RobotX1;
			public double RobotY1;
			public double RobotX2;
			public double RobotY2;
		}

		private SLineResults m_lineResults;
		private double m_maxLength;
		private double m_maxPixelLength;
		private double m_minLength;
		private double m_minPixelLength;
		/// <summary>
		/// When true, Draw also calls DrawLineExts after the segment itself.
		/// </summary>
		private bool m_showExtensions;

		/// <summary>
		/// The default window (1,1)-(100,100) matches the fallbacks in Load and the X1/Y1 = 1 and
		/// X2/Y2 = 100 defaults in GetGUIProps.
		/// </summary>
		public CVLine()
		{
			m_objectType = EObjectTypes.V_LINE;
			m_maxLength = LINE_DEFAULT_MAXLENGTH;
			m_maxPixelLength = LINE_DEFAULT_MAXPIXELLENGTH;
			m_minLength = LINE_DEFAULT_MINLENGTH;
			m_minPixelLength = LINE_DEFAULT_MINPIXELLENGTH;
			m_runable = true;
			m_searchWin.X1 = 1;
			m_searchWin.Y1 = 1;
			m_searchWin.X2 = 100;
			m_searchWin.Y2 = 100;
			m_showExtensions = false;
		}

// --------------- Public properties ---------------

		public double CameraX1
		{
			get
			{
				return m_lineResults.CameraX1;
			}
		}

		public double CameraY1
		{
			get
			{
				return m_lineResults.CameraY1;
			}
		}

		public double CameraX2
		{
			get
			{
				return m_lineResults.CameraX2;
			}
		}

		public double CameraY2
		{
			get
			{
				return m_lineResults.CameraY2;
			}
		}

		public double Length
		{
			get
			{
				return m_lineResults.Length;
			}
		}

		public double MaxLength
		{
			get
			{
				return m_maxLength;
			}
			set
			{
				// When NotInCamera is false, the value is first sent to Sequence.VSet, and a
				// nonzero return leaves the field unchanged. MaxPixelLength, MinLength and
				// MinPixelLength follow the same pattern. Change flags are raised only outside
				// loading and only when changes are not being ignored.
				if ((!NotInCamera) &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_MAXLENGTH, value) != 0))
					return;

				m_maxLength = value;
				if (!m_loading && !m_ignoreChange)
				{
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double MaxPixelLength
		{
			get
			{
				return m_maxPixelLength;
			}
			set
			{
				if ((!NotInCamera) &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_MAXPIXELLENGTH, value) != 0))
					return;

				m_maxPixelLength = value;
				if (!m_loading && !m_ignoreChange)
				{
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double MinLength
		{
			get
			{
				return m_minLength;
			}
			set
			{
				if ((!NotInCamera) &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_MINLENGTH, value) != 0))
					return;

				m_minLength = value;
				if (!m_loading && !m_ignoreChange)
				{
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double MinPixelLength
		{
			get
			{
				return m_minPixelLength;
			}
			set
			{
				if ((!NotInCamera) &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_MINPIXELLENGTH, value) != 0))
					return;

				m_minPixelLength = value;
				if (!m_loading && !m_ignoreChange)
				{
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double PixelLength
		{
			get
			{
				return m_lineResults.PixelLength;
			}
		}

		public double RobotX1
		{
			get
			{
				return m_lineResults.RobotX1;
			}
		}

		public double RobotY1
		{
			get
			{
				return m_lineResults.RobotY1;
			}
		}

		public double RobotX2
		{
			get
			{
				return m_lineResults.RobotX2;
			}
		}

		public double RobotY2
		{
			get
			{
				return m_lineResults.RobotY2;
			}
		}

		public bool ShowExtensions
		{
			get
			{
				return m_showExtensions;
			}
			set
			{
				// Unlike the length limits, this is never sent through Sequence.VSet; it only
				// updates the local flag and the change markers.
				m_showExtensions = value;
				if (!m_loading && !m_ignoreChange)
				{
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double PixelX1
		{
			get
			{
				return m_lineResults.PixelX1;
			}
		}

		public double PixelX2
		{
			get
			{
				return m_lineResults.PixelX2;
			}
		}

		public double PixelY1
		{
			get
			{
				return m_lineResults.PixelY1;
			}
		}

		public double PixelY2
		{
			get
			{
				return m_lineResults.PixelY2;
			}
		}


// --------------- Public methods ---------------

		public override void Copy(CVisionObject srcObj)
		{
			string objName;
			int stepNum;
			
			// The base copy runs first. The cast then requires the source to be a CVLine, and any
			// other type throws InvalidCastException.
			base.Copy(srcObj);
			CVLine line = (CVLine)srcObj;
			EndPntObjResult = line.m_endPntObjResult;
			stepNum = line.m_endStep;
			// Step 0 stands for the screen, so the name "Screen" is passed on; any other step
			// number is turned into that step's name, taken from the source line's sequence.
			if (stepNum == 0)
				objName = "Screen";
			else
				objName = line.Sequence[stepNum].m_name;

			EndPointObject = objName;
			EndPointType = line.m_endPointType;
			// Values are assigned through the public setters and not the fields, so each one goes
			// through Sequence.VSet and the change flags.
			MaxLength = line.m_maxLength;
			MaxPixelLength = line.m_maxPixelLength;
			MinLength = line.m_minLength;
			MinPixelLength = line.m_minPixelLength;
			ShowExtensions = line.m_showExtensions;
			StartPntObjResult = line.m_startPntObjResult;
			stepNum = line.m_startStep;
			if (stepNum == 0)
				objName = "Screen";
			else
				objName = line.Sequence[stepNum].m_name;

			StartPointObject = objName;
			StartPointType = line.m_startPointType;
		}

		public override void Draw()
		{
			bool drawLabels = true;
			bool graphicsOn = true;
			CVision vision;
			double x1, y1, x2, y2;

			// Every mode starts from the search window endpoints; only Run mode replaces them with
			// the pixel results stored by ReadResultData.
			SetForeColor();
			x1 = m_searchWin.X1;
			y1 = m_searchWin.Y1;
			x2 = m_searchWin.X2;
			y2 = m_searchWin.Y2;
			switch (Mode)
			{
				case EMode.Design:
					drawLabels = !Vision.ForceLabelsOff;
					break;

				case EMode.Run:
					x1 = m_lineResults.PixelX1;
					y1 = m_lineResults.PixelY1;
					x2 = m_lineResults.PixelX2;
					y2 = m_lineResults.PixelY2;
					vision = Vision;
					// Labels appear only when Graphics is All or graphics are forced on, and never
					// when labels are forced off. The line itself is hidden only when Graphics is
					// None and graphics are not forced on.
					drawLabels = ((m_graphics == EGraphics.All) || vision.ForceGraphicsOn) &&
						!vision.ForceLabelsOff;
					graphicsOn = (m_graphics != EGraphics.None) || vision.ForceGraphicsOn;
					break;

				case EMode.ActiveDesign:
				case EMode.Move:
					drawLabels = true;
					break;

				case EMode.NoPaint:
					// Returns before anything is drawn, so the dash style is left untouched.
					return;

				case EMode.Step:
				case EMode.Aborted:
					// Step and Aborted lines are drawn dotted; the second switch at the end resets
					// the style to Solid.
					Vision.GDI.DashStyle = DashStyle.Dot;
					drawLabels = !Vision.ForceLabelsOff;
					break;
			}

			if (graphicsOn)
			{
				Vision.GDI.DrawLine(x1, y1, x2, y2);
				// Extensions are computed from m_searchWin, not from the Run-mode pixel results
				// used for the main line.
				if (m_showExtensions)
					DrawLineExts();
			}

			if (drawLabels)
			{
				Rectangle r = GetLabelRect();
				Vision.GDI.DrawText(r.Left, r.Top, GetLabel(), m_backColor);
			}
			switch (Mode)
			{
				case EMode.Step:
				case EMode.Aborted:
					Vision.GDI.DashStyle = DashStyle.Solid;
					break;
			}
		}

		public override void GetGUIProps(CGUIProperties props, EPropertyMode mode)
		{
			string strVal;
			int stepNum;
			string objName;
			int intVal;

			// Rebuilds the whole list. Each entry is given its property ID, name, help ID, current
			// value, default, style and, for edit fields, an edit style, a maximum length and
			// extra allowed characters.
			props.RemoveAll();
			props.Create(TeltaVikProps.VP_ABORTSEQONFAIL,
				"AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL,
				m_abortSeqOnFail, "", false, true, CGUIProperty.EStyle.DropDown,
				CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_BACKCOLOR,
				"BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "",
				EBackColor.None, true, CGUIProperty.EStyle.DropDown,
				CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			strVal = m_caption;
			props.Create(TeltaVikProps.VP_CAPTION, "Caption",
				TeltaVikHelpIDs.VPHID_CAPTION, strVal, strVal, "", true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16,
				" '_()*&^%$#@.:+=-\\/<>\"");
			intVal = 1;
			props.Create(TeltaVikProps.VP_ENDPNTOBJRESULT, "EndPntObjResult",
				TeltaVikHelpIDs.VPHID_ENDPNTOBJRESULT, m_endPntObjResult,
				"", intVal, true, CGUIProperty.EStyle.Edit,
				CGUIProperty.EEditStyle.PosInteger, 3, "");
			// The end step is shown by name, with step 0 shown as "Screen", the same mapping Copy
			// uses.
			stepNum = m_endStep;
			if (stepNum == 0)
				objName = "Screen";
			else
				objName = Sequence[stepNum].m_name;

			props.Create(TeltaVikProps.VP_ENDPOINT, "EndPointObject",
				TeltaVikHelpIDs.VPHID_ENDPOINT, m_endStep, objName, 0, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_ENDPOINTTYPE,
				"EndPointType", TeltaVikHelpIDs.VPHID_ENDPOINTTYPE, m_endPointType, "", 0, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor",
				TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_FRAME, "Frame",
				TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, Frame, 0, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics",
				TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics, "", EGraphics.All, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_MAXLENGTH, "MaxLength",
				TeltaVikHelpIDs.VPHID_MAXLENGTH, m_maxLength, "", 
				LINE_DEFAULT_MAXLENGTH, true, CGUIProperty.EStyle.Edit,
				CGUIProperty.EEditStyle.PosFloat, 7, "");
			props.Create(TeltaVikProps.VP_MAXPIXELLENGTH, "MaxPixelLength",
				TeltaVikHelpIDs.VPHID_MAXPIXELLENGTH, m_maxPixelLength, "",
				LINE_DEFAULT_MAXPIXELLENGTH, true, CGUIProperty.EStyle.Edit,
				CGUIProperty.EEditStyle.PosFloat, 7, "");
			props.Create(TeltaVikProps.VP_MINLENGTH, "MinLength",
				TeltaVikHelpIDs.VPHID_MINLENGTH, m_minLength, "",
				LINE_DEFAULT_MINLENGTH, true, CGUIProperty.EStyle.Edit,
				CGUIProperty.EEditStyle.PosFloat, 7, "");
			props.Create(TeltaVikProps.VP_MINPIXELLENGTH, "MinPixelLength",
				TeltaVikHelpIDs.VPHID_MINPIXELLENGTH, m_minPixelLength, "",
				LINE_DEFAULT_MINPIXELLENGTH, true, CGUIProperty.EStyle.Edit,
				CGUIProperty.EEditStyle.PosFloat, 7, "");
			strVal = m_name;
			props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME,
					strVal, strVal, "", true, CGUIProperty.EStyle.Edit,
					CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
			props.Create(TeltaVikProps.VP_SHOWEXTS, "ShowExtensions",
				TeltaVikHelpIDs.VPHID_SHOWEXTS, m_showExtensions, "", false, true,
				CGUIProperty.EStyle.DropDown);
			intVal = 1;
			props.Create(TeltaVikProps.VP_STARTPNTOBJRESULT, "StartPntObjResult",
				TeltaVikHelpIDs.VPHID_STARTPNTOBJRESULT, m_startPntObjResult,
				"", intVal, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			// The start point takes its display text from the StartPointObject property, unlike
			// the end point above, whose name is worked out here.
			props.Create(TeltaVikProps.VP_STARTPOINT, "StartPointObject",
				TeltaVikHelpIDs.VPHID_STARTPOINT, m_startStep, StartPointObject, 0, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_STARTPOINTTYPE,
				"StartPointType", TeltaVikHelpIDs.VPHID_STARTPOINTTYPE, m_startPointType, "", 0, true,
				CGUIProperty.EStyle.DropDown);
			intVal = 1;
			// The window defaults of 1 for X1/Y1 and 100 for X2/Y2 match the constructor.
			props.Create(TeltaVikProps.VP_X1, "X1",
				TeltaVikHelpIDs.VPHID_X1, m_searchWin.X1, "", intVal, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_Y1, "Y1",
				TeltaVikHelpIDs.VPHID_Y1, m_searchWin.Y1, "", intVal, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			intVal = 100;
			props.Create(TeltaVikProps.VP_X2, "X2",
				TeltaVikHelpIDs.VPHID_X2, m_searchWin.X2, "", intVal, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_Y2, "Y2",
				TeltaVikHelpIDs.VPHID_Y2, m_searchWin.Y2, "", intVal, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			
			// Frame vector values are listed only in the All property mode.
			if (mode == EPropertyMode.All)
			{
				props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1,
					"FrameVectorLength1", TeltaVikHelpIDs.None,
					m_frameVectorLength1, "", 0.0, true, CGUIProperty.EStyle.Edit);
				props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1,
					"FrameVectorAngle1", TeltaVikHelpIDs.None,
					m_frameVectorAngle1, "", 0.0, true, CGUIProperty.EStyle.Edit);
				props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH2,
					"FrameVectorLength2", TeltaVikHelpIDs.None,
					m_frameVectorLength2, "", 0.0, true, CGUIProperty.EStyle.Edit);
				props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE2,
					"FrameVectorAngle2", TeltaVikHelpIDs.None,
					m_frameVectorAngle2, "", 0.0, true, CGUIProperty.EStyle.Edit,
					CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			}
		}

		public override void GetGUIResults(CGUIResults results)
		{
			// Only registers the read-only result entries; their values are not filled in here.
			results.RemoveAll();
			results.Create(TeltaVikProps.VP_ANGLE, "Angle",
				TeltaVikHelpIDs.VPHID_ANGLE, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_CAMERAX1, "CameraX1",
				TeltaVikHelpIDs.VPHID_CAMERAX1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_CAMERAY1, "CameraY1",
				TeltaVikHelpIDs.VPHID_CAMERAY1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_CAMERAX2, "CameraX2",
				TeltaVikHelpIDs.VPHID_CAMERAX2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_CAMERAY2, "CameraY2",
				TeltaVikHelpIDs.VPHID_CAMERAY2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_FOUND, "Found",
				TeltaVikHelpIDs.VPHID_FOUND, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_LENGTH, "Length",
				TeltaVikHelpIDs.VPHID_PIXELLENGTH, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_PIXELLENGTH, "PixelLength",
				TeltaVikHelpIDs.VPHID_PIXELLENGTH, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_PIXELX1, "PixelX1",
				TeltaVikHelpIDs.VPHID_PIXELX1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_PIXELY1, "PixelY1",
				TeltaVikHelpIDs.VPHID_PIXELY1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_PIXELX2, "PixelX2",
				TeltaVikHelpIDs.VPHID_PIXELX2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_PIXELY2, "PixelY2",
				TeltaVikHelpIDs.VPHID_PIXELY2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_ROBOTX1, "RobotX1",
				TeltaVikHelpIDs.VPHID_ROBOTX1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_ROBOTY1, "RobotY1",
				TeltaVikHelpIDs.VPHID_ROBOTY1, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_ROBOTX2, "RobotX2",
				TeltaVikHelpIDs.VPHID_ROBOTX2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_ROBOTY2, "RobotY2",
				TeltaVikHelpIDs.VPHID_ROBOTY2, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_ROBOTU, "RobotU",
				TeltaVikHelpIDs.VPHID_ROBOTU, CGUIProperty.EStyle.ReadOnly);
		}

		public override Rectangle GetLabelRect()
		{
			double angle;

			Rectangle lr = new Rectangle();
			{
				CVisWindow withBlock = m_searchWin;
				CGDI gdi = Vision.GDI;
				// The label is anchored at the start point, converted to display scale by the GDI
				// helper.
				int x = gdi.ToXScale(withBlock.X1);
				int y = gdi.ToYScale(withBlock.Y1);
				lr.Width = Vision.GDI.TextWidth(GetLabel());
				lr.Height = Vision.GDI.TextHeight;
				{
					CVisWindow withBlock1 = m_searchWin;
					// The Y difference is reversed (Y1 - Y2) because image Y grows downward. The
					// result is scaled by Module1.fk and then compared with the bounds 90, 180,
					// 270 and 360.
					angle = Atan2(withBlock1.Y1 - withBlock1.Y2,
						withBlock1.X2 - withBlock1.X1) * Module1.fk;
				}
				if (angle < 0)
					angle = angle + 360;
				// Each range places the label on the side away from the line, 4 pixels clear of
				// the start point. Up to 90 it sits right and below, up to 180 left and below, up
				// to 270 left and above, and otherwise right and above. For example, 330 falls in
				// the last branch, so the label's top is Height + 4 above the start.
				if ((angle > 0) && (angle <= 90))
				{
					lr.X = x;
					lr.Y = y + 4;
				}
				else if ((angle > 90) && (angle <= 180))
				{
					lr.X = x - lr.Width;
					lr.Y = y + 4;
				}
				else if ((angle >= 180) && (angle <= 270))
				{
					lr.X = x - lr.Width;
					lr.Y = y - lr.Height - 4;
				}
				else if (((angle >= 270) && (angle <= 360)) || (angle == 0))
				{
					lr.X = x;
					lr.Y = y - lr.Height - 4;
				}

				return lr;
			}
		}

		public override void Initialize()
		{
		}

		public override bool Load(beldaNor.CWBCommon wb)
		{
			// The base state is loaded first. Each key sits under "Sequence{n}/Step{m}/", for
			// example "Sequence2/Step5/MaxLength", and missing keys fall back to the defaults.
			bool bOk = base.Load(wb);
			int stepNum = m_stepNumber;
			string path = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, stepNum);
			// Fields are written directly, so loading never calls Sequence.VSet or raises change
			// flags.
			m_maxLength = wb.EnvGetValue(path + "MaxLength", LINE_DEFAULT_MAXLENGTH);
			m_minLength = wb.EnvGetValue(path + "MinLength", LINE_DEFAULT_MINLENGTH);
			m_maxPixelLength = wb.EnvGetValue(path + "MaxPixelLength", LINE_DEFAULT_MAXPIXELLENGTH);
			m_minPixelLength = wb.EnvGetValue(path + "MinPixelLength", LINE_DEFAULT_MINPIXELLENGTH);
			m_searchWin.X1 = wb.EnvGetValue(path + "X1", 1);
			m_searchWin.X2 = wb.EnvGetValue(path + "X2", 100);
			m_searchWin.Y1 = wb.EnvGetValue(path + "Y1", 1);
			m_searchWin.Y2 = wb.EnvGetValue(path + "Y2", 100);
			m_showExtensions = wb.EnvGetValue(path + "ShowExtensions", false);
			return bOk;
		}

		public override int ReadResultData(ref int index, string[] dataLines)
		{
			string[] lineParts;
			int i;
			double x1, y1, x2, y2;
			double width, height;

			// Consumes exactly one line and advances the caller's index by one. The fields are: 0
			// caption; 1-4 pixel X1, Y1, X2, Y2; 5 found flag ("0" means false); 6 angle; 7
			// length; 8 pixel length; 9-12 camera coordinates; 13-16 robot coordinates; 17 robot
			// U; 18 found color and 19 graphics only when present. A line with fewer than 18
			// fields throws.
			i = index;
			index += 1;
			lineParts = dataLines[i].Split(',');
			m_caption = lineParts[0];
			x1 = double.Parse(lineParts[1]);
			y1 = double.Parse(lineParts[2]);
			x2 = double.Parse(lineParts[3]);
			y2 = double.Parse(lineParts[4]);
			// Rounds half away from zero, because the int cast truncates toward zero: 12.5 becomes
			// 13 and -12.5 becomes -13.
			if (x1 > 0.0)
				m_searchWin.Left = (int)(x1 + 0.5);
			else
				m_searchWin.Left = (int)(x1 - 0.5);
			if (y1 > 0.0)
				m_searchWin.Top = (int)(y1 + 0.5);
			else
				m_searchWin.Top = (int)(y1 - 0.5);
			// Width and height are rounded from the differences. For example, x1 = 10.4 and x2 =
			// 50.2 give Left 10 and Width 40.
			width = x2 - x1;
			if (width > 0.0)
				m_searchWin.Width = (int)(width + 0.5);
			else
				m_searchWin.Width = (int)(width - 0.5);
			height = y2 - y1;
			if (height > 0.0)
				m_searchWin.Height = (int)(height + 0.5);
			else
				m_searchWin.Height = (int)(height - 0.5);
			m_results[0].Found = lineParts[5] != "0";
			m_results[0].Angle = double.Parse(lineParts[6]);
			m_lineResults.Length = double.Parse(lineParts[7]);
			m_lineResults.PixelLength = double.Parse(lineParts[8]);
			m_lineResults.PixelX1 = x1;
			m_lineResults.PixelY1 = y1;
			m_lineResults.PixelX2 = x2;
			m_lineResults.PixelY2 = y2;
			m_lineResults.CameraX1 = double.Parse(lineParts[9]);
			m_lineResults.CameraY1 = double.Parse(lineParts[10]);
			m_lineResults.CameraX2 = double.Parse(lineParts[11]);
			m_lineResults.CameraY2 = double.Parse(lineParts[12]);
			m_lineResults.RobotX1 = double.Parse(lineParts[13]);
			m_lineResults.RobotY1 = double.Parse(lineParts[14]);
			m_lineResults.RobotX2 = double.Parse(lineParts[15]);
			m_lineResults.RobotY2 = double.Parse(lineParts[16]);
			m_results[0].RobotU = double.Parse(lineParts[17]);
			if (lineParts.Length > 18)
				m_foundColor = (EFoundColor)int.Parse(lineParts[18]);
			if (lineParts.Length > 19)
				m_graphics = (EGraphics)int.Parse(lineParts[19]);
			var withBlock = Sequence;
			// The step is shown as Aborted when an abort step is set and this step comes after it;
			// otherwise it is shown as Run.
			if ((withBlock.AbortStep > 0) && (m_stepNumber > withBlock.AbortStep))
				Mode = EMode.Aborted;
			else
				Mode = EMode.Run;
			m_hasResults = true;
			return 0;
		}

		public override void SetFrameVector()
		{
			CVFrame frame;
			double myX, myY;
			CVisWindow m;
			CVisWindow f;
			int frmStep = m_frameStep;
			// With no frame (step 0), all four vector values are zeroed.
			if (frmStep == 0)
			{
				m_frameVectorLength1 = 0.0;
				m_frameVectorAngle1 = 0.0;
				m_frameVectorLength2 = 0.0;
				m_frameVectorAngle2 = 0.0;
			}
			else
			{
				frame = (CVFrame)Sequence[frmStep];
				int x2;
				int x1;
				int y1;
				int y2;
				// Only an end not tied to another step (step 0) is stored relative to the frame,
				// because tied ends get their position from that step. The distance is Euclidean
				// from the frame window's (X1,Y1): an end at (13,14) with the frame at (10,10)
				// gives 5. The angle is Math.Atan2 in radians, using image Y unreversed, minus
				// frame.VectorAngle.
				if (m_startStep == 0)
				{
					m = m_searchWin;
					myX = m.X1;
					myY = m.Y1;
					f = frame.m_searchWin;
					x2 = f.X1;
					y2 = f.Y1;
					m_frameVectorLength1 = Pow(Pow(myY - y2, 2) + Pow(myX - x2, 2), 0.5);
					f = frame.m_searchWin;
					x1 = f.X1;
					y1 = f.Y1;
					m_frameVectorAngle1 = Atan2(myY - y1, myX - x1) - frame.VectorAngle;
				}
				else
				{
					m_frameVectorLength1 = 0.0;
					m_frameVectorAngle1 = 0.0;
				}
				if (m_endStep == 0)
				{
					m = m_searchWin;
					myX = m.X2;
					myY = m.Y2;
					f = frame.m_searchWin;
					x2 = f.X1;
					y2 = f.Y1;
					m_frameVectorLength2 = Pow(Pow(myY - y2, 2) + Pow(myX - x2, 2), 0.5);
					f = frame.m_searchWin;
					x1 = f.X1;
					y1 = f.Y1;
					m_frameVectorAngle2 = Atan2(myY - y1, myX - x1) - frame.VectorAngle;
				}
				else
				{
					m_frameVectorLength2 = 0.0;
					m_frameVectorAngle2 = 0.0;
				}
			}
		}

		public override void UpdatePosition()
		{
			int x2 = 0, y2 = 0;
			int i;

			// Ends whose step is 0 keep their current window coordinates. x2 and y2 only carry the
			// output of GetObjResults for each end in turn.
			i = m_startStep;
			if (i > 0)
			{
				GetObjResults(i, ELineEndType.Start, m_startPointType, ref x2, ref y2);
				m_searchWin.X1 = x2;
				m_searchWin.Y1 = y2;
			}

			i = m_endStep;
			if (i > 0)
			{
				GetObjResults(i, ELineEndType.End, m_endPointType, ref x2, ref y2);
				m_searchWin.X2 = x2;
				m_searchWin.Y2 = y2;
			}
		}

// --------------- Private methods ---------------

		private void CalcIntersect(CVisWindow line1, CVisWindow line2, ref int x, ref int y)
		{
			double[,] a = new double[2, 2];
			double x1, y1, x2, y3, x3, x4, y4, y2;
			double[] b = new double[2];
			double slope1, slope2;
			double[] r = new double[2];
			int videoH;

			// Both segments are moved into Y-up coordinates by subtracting Y from the video
			// height; the result is converted back at the end.
			videoH = Vision.VideoHeight;
			x3 = line2.X1;
			y3 = videoH - line2.Y1;
			x4 = line2.X2;
			y4 = videoH - line2.Y2;
			x1 = line1.X1;
			y1 = videoH - line1.Y1;
			x2 = line1.X2;
			y2 = videoH - line1.Y2;

			// A vertical segment is given slope 0, the same as a horizontal one. When the two
			// slopes are equal, x and y are left as they were passed in.
			if (x2 == x1)
				slope1 = 0.0;
			else
				slope1 = (y2 - y1) / (x2 - x1);
			if (x4 == x3)
				slope2 = 0.0;
			else
				slope2 = (y4 - y3) / (x4 - x3);
			if (slope1 != slope2)
			{
				// Each line is written as (y2-y1)·x - (x2-x1)·y = (y2-y1)·x1 - (x2-x1)·y1, and the
				// 2x2 system is solved into r. For example, with a video height of 100, the
				// segment (10,20)-(30,60) against the top edge gives the image point (0,0).
				double i1 = y2 - y1;
				double i2 = x2 - x1;
				double i7 = y4 - y3;
				double i8 = x4 - x3;
				a[0, 0] = i1;
				a[0, 1] = -i2;
				a[1, 0] = i7;
				a[1, 1] = -i8;
				b[0] = -(i2 * y1 - i1 * x1);
				b[1] = -(i8 * y3 - i7 * x3);
				beldaNor.CMath.SolveLinearEquations(2, a, b, r);

				// Results beyond 32767 in magnitude are clamped to ±32767; all other values are
				// rounded half away from zero.
				if (Abs(r[0]) > 32767)
				{
					if (Sign(r[0]) * 32767 > 0.0)
						x = (int)(Sign(r[0]) * 32767 + 0.5);
					else
						x = (int)(Sign(r[0]) * 32767 - 0.5);
				}
				else if (r[0] > 0.0)
					x = (int)(r[0] + 0.5);
				else
					x = (int)(r[0] - 0.5);
				y1 = videoH;
				if (Abs(y1 - r[1]) > 32767)
				{
					if (Sign(r[1]) * 32767 > 0.0)
						y = (int)(Sign(r[1]) * 32767 + 0.5);
					else
						y = (int)(Sign(r[1]) * 32767 - 0.5);
				}
				else
				{
					// Converts the solved Y back to image coordinates; for example, a height of
					// 480 and r[1] = 100 give 380.
					r[1] = y1 - r[1];
					if (r[1] > 0.0)
						y = (int)(r[1] + 0.5);
					else
						y = (int)(r[1] - 0.5);
				}
			}
		}

		private void DrawLineExts()
		{
			// Record original line pattern and set up line pattern for exts
			DashStyle origLP = Vision.GDI.DashStyle;
			Vision.GDI.DashStyle = DashStyle.Dot;

			// Make copy of searchWin and stash line endpoints
			CVisWindow tmpLine = new CVisWindow();
			CVisWindow edge = new CVisWindow();
			{
				CVisWindow withBlock = m_searchWin;
				tmpLine.X1 = withBlock.X1;
				tmpLine.Y1 = withBlock.Y1;
				tmpLine.X2 = withBlock.X2;
				tmpLine.Y2 = withBlock.Y2;
			}

			// What will end up getting drawn are "lines" going from either end
			// through somewhere and off one of the frame edges
			int x1, y1, x2, y2;
			int x = 0, y = 0;
			x2 = tmpLine.X2;
			x1 = tmpLine.X1;
			y2 = tmpLine.Y2;
			y1 = tmpLine.Y1;
			if (x2 == x1)  // Vertical line step
			{
				// This first extension runs away from the end point: if the end is lower on screen
				// (larger Y), it goes up to Y = 0.
				if (y1 < y2)
					y = 0;
				else
					y = Vision.VideoHeight;
				x = x1;
			}
			else
			{
				if (y2 == y1)  // Horizontal line step
				{
					if (x1 < x2)
						x = 0;
					else
						x = Vision.VideoWidth;
					y = y1;
				}
				else  // Non-aligned line, must calculate intersection
				{
					// An end above the start (smaller Y) means the start's extension heads down to
					// the bottom edge at VideoHeight; otherwise it heads to the top edge at 0.
					if (y2 < y1)
					{
						var withBlock = Vision;
						edge.X1 = 0;
						edge.Y1 = withBlock.VideoHeight;
						edge.X2 = withBlock.VideoWidth;
						edge.Y2 = edge.Y1;
					}
					else
					{
						edge.X1 = 0;
						edge.Y1 = 0;
						edge.X2 = Vision.VideoWidth;
						edge.Y2 = 0;
					}
					// Only reached when the segment is neither vertical nor horizontal; the edge
					// is always horizontal, so the two slopes differ and an intersection is
					// produced.
					CalcIntersect(tmpLine, edge, ref x, ref y);
				}
			}
			// The start extension is drawn from the start point to the edge point, which may lie
			// off screen horizontally, within ±32767.
			Vision.GDI.DrawLine(x1, y1, x, y);

			// Now extend from the other end point
			if (x2 == x1)  // Vertical line step
			{
				if (y1 < y2)
					y = Vision.VideoHeight;
				else
					y = 0;
				x = x1;
			}
			else if (y2 == y1)  // Horizontal line step
			{
				if (x1 < x2)
					x = Vision.VideoWidth;
				else
					x = 0;
				y = y1;
			}
			else  // Non-aligned line
			{
				// If the end is lower on screen, its extension meets the bottom edge; otherwise it
				// meets the top edge.
				if (y2 > y1)
				{
					var withBlock = Vision;
					edge.X1 = 0;
					edge.Y1 = withBlock.VideoHeight;
					edge.X2 = withBlock.VideoWidth;
					edge.Y2 = edge.Y1;
				}
				else
				{
					edge.X1 = 0;
					edge.Y1 = 0;
					edge.X2 = Vision.VideoWidth;
					edge.Y2 = 0;
				}
				CalcIntersect(tmpLine, edge, ref x, ref y);
			}
			Vision.GDI.DrawLine(x2, y2, x, y);

			// Reinstate original line pattern
			Vision.GDI.DashStyle = origLP;
		}

		private void GetObjResults(int stepNum, ELineEndType srcType, ELinePointType pointType,
				ref int pixelXOut, ref int pixelYOut)
		{
			CVLine theLine;
			CVisionObject srcStep = Sequence[stepNum];
			int sampleNum;
			int offsetX = 0;
			int offsetY = 0;

			// Result sample numbers are 1-based; sample n is read from m_results[n - 1].
			if (srcType == ELineEndType.Start)
				sampleNum = m_startPntObjResult;
			else
			{
				sampleNum = m_endPntObjResult;
				// When both ends refer to the same step, the end's fallback position is shifted by
				// 50,50; otherwise both ends would get the same fallback point. The shift applies
				// only in the model-window and search-window fallbacks.
				if (m_startStep == m_endStep)
				{
					offsetX = 50;
					offsetY = 50;
				}
			}

			switch (srcStep.m_objectType)
			{
				case EObjectTypes.V_CORR:
				case EObjectTypes.V_GEO:
					// A found result in Run mode gives the rounded pixel position; otherwise the
					// position is the model window corner plus the model origin.
					if ((srcStep.Mode == EMode.Run) && srcStep.m_results[sampleNum - 1].Found)
					{
						if (srcStep.m_results[sampleNum - 1].PixelX > 0)
							pixelXOut = (int)(srcStep.m_results[sampleNum - 1].PixelX + 0.5);
						else
							pixelXOut = (int)(srcStep.m_results[sampleNum - 1].PixelX - 0.5);
						if (srcStep.m_results[sampleNum - 1].PixelY > 0)
							pixelYOut = (int)(srcStep.get_PixelY(sampleNum) + 0.5);
						else
							pixelYOut = (int)(srcStep.get_PixelY(sampleNum) - 0.5);
					}
					else
					{
						pixelXOut = srcStep.m_modelWin.X1 + srcStep.m_modelOrgX + offsetX;
						pixelYOut = srcStep.m_modelWin.Y1 + srcStep.m_modelOrgY + offsetY;
					}
					break;

				// For another line step, the chosen point is taken from that line's own window
				// endpoints.
				case EObjectTypes.V_LINE:
				{
					theLine = (CVLine)srcStep;
					switch (pointType)
					{
						case ELinePointType.EndPoint:
							pixelXOut = theLine.m_searchWin.X2;
							pixelYOut = theLine.m_searchWin.Y2;
							break;
						case ELinePointType.StartPoint:
							pixelXOut = theLine.m_searchWin.X1;
							pixelYOut = theLine.m_searchWin.Y1;
							break;
						case ELinePointType.MidPoint:
						{
							int x1, x2, y1, y2;
							{
								CVisWindow withBlock = theLine.m_searchWin;
								x2 = withBlock.X2;
								x1 = withBlock.X1;
								y2 = withBlock.Y2;
								y1 = withBlock.Y1;
							}

							// Integer division truncates, so x1 = 10 and x2 = 15 give 2 + 10 = 12.
							pixelXOut = (x2 - x1) / 2 + x1;
							pixelYOut = (y2 - y1) / 2 + y1;
							break;
						}
						case ELinePointType.PerpToLine:
						case ELinePointType.PerpToEnd:
						case ELinePointType.PerpToMid:
						case ELinePointType.PerpToStart:
							// The perpendicular types change this line's own window through
							// MakePerpendicular, then read back whichever endpoint is being
							// resolved.
							MakePerpendicular(m_searchWin, srcStep.m_searchWin, srcType, pointType);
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
					}
					break;
				}

				case EObjectTypes.V_POINT:
					// A point step supplies its window's X1,Y1 directly, whatever its mode or
					// found state.
					pixelXOut = ((CVPoint)srcStep).m_searchWin.X1;
					pixelYOut = ((CVPoint)srcStep).m_searchWin.Y1;
					break;

				default:
					// Other step types go through the get_Found and get_PixelX/get_PixelY
					// accessors. Their fallback is the centre of the search window plus any
					// offset; for example, X1 20 and Width 41 give 40.
					if ((srcStep.Mode == EMode.Run) && srcStep.get_Found(sampleNum))
					{
						if (srcStep.get_PixelX(sampleNum) > 0.0)
							pixelXOut = (int)(srcStep.get_PixelX(sampleNum) + 0.5);
						else
							pixelXOut = (int)(srcStep.get_PixelX(sampleNum) - 0.5);
						if (srcStep.get_PixelY(sampleNum) > 0.0)
							pixelYOut = (int)(srcStep.get_PixelY(sampleNum) + 0.5);
						else
							pixelYOut = (int)(srcStep.get_PixelY(sampleNum) - 0.5);
					}
					else
					{
						pixelXOut = srcStep.m_searchWin.X1 + offsetX + srcStep.m_searchWin.Width / 2;
						pixelYOut = srcStep.m_searchWin.Y1 + offsetY + srcStep.SearchWin.Height / 2;
					}
					break;
			}
		}
	}
}
