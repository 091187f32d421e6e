/*
 * Implements a geometric-model vision tool that keeps its search settings in sync with a network
 * camera and draws what the camera found. Each settings property first sends its value to the
 * camera through Sequence.VSet and keeps it only if the camera accepts it. Load restores the same
 * fields from the workbench store without contacting the camera. Teach asks the camera to learn
 * the model and then pulls the model's edge chains, and the next Save copies the model file from
 * the camera into the project directory. ReadResultData parses the camera's result lines into
 * m_results and m_geoResults, and Draw uses those results with the edge chains to draw boxes,
 * crosses and outlines.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using beldaNor;

namespace jalmeTix {
	/// <summary>
	/// Extends CVisionObject with scale search, separation limits, detail level, smoothness, shared
	/// edges and timeout, plus the model's edge chains used for drawing.
	/// </summary>
	public class CGeometric:CVisionObject {
		/// <summary>
		/// Edge chains as three parallel arrays, filled together by GetEdgePixels; consecutive
		/// entries with the same m_chainIndices value belong to one chain. All stay null until a
		/// model's edges are fetched, and DrawEdges draws nothing while m_chainIndices is null.
		/// </summary>
		private int[] m_chainIndices;
		private double[] m_chainX;
		private double[] m_chainY;
		/// <summary>
		/// Per-result scale values, index-aligned with m_results; ReadResultData reallocates it to
		/// the same length as m_results.
		/// </summary>
		private SGeoResults[] m_geoResults;
		private EDetailLevel m_detailLevel;
		private bool m_scaleEnable;
		private double m_scaleFactorMax;
		private double m_scaleFactorMin;
		private double m_scaleTarget;
		private double m_separationAngle;
		private double m_separationMinX;
		private double m_separationMinY;
		private double m_separationScale;
		private bool m_sharedEdges;
		private double m_smoothness;
		private int m_timeout;

		/// <summary>
		/// These constants are the defaults shown in GetGUIProps, and most are also the fallback
		/// values Load uses when a key is missing.
		/// </summary>
		private static int GEO_DEFAULT_ACCEPT = 700;
		private static int GEO_DEFAULT_CONFUSION = 800;
		private static bool GEO_DEFAULT_ANGLEENABLE = true;
		private static double GEO_DEFAULT_ANGLERANGE = 180;
		private static double GEO_MAX_ANGLERANGE = 180;
		private static double GEO_MIN_ANGLERANGE = 1;
		private const EDetailLevel GEO_DEFAULT_DETAIL_LEVEL = EDetailLevel.Medium;
		private static int GEO_MIN_MODEL_WIDTH = 16;
		private static int GEO_MIN_MODEL_HEIGHT = 16;
		private static int GEO_MAX_MODEL_WIDTH = 1024;
		private static int GEO_MAX_MODEL_HEIGHT = 1024;
		private static int GEO_MAX_NUMBERTOFIND = 100;
		private static bool GEO_DEFAULT_SCALEENABLE = false;
		private static double GEO_DEFAULT_SCALEFACTOR_MAX = 2;
		private static double GEO_DEFAULT_SCALEFACTOR_MIN = 0.5;
		private static double GEO_DEFAULT_SCALETARGET = 1;
		private static double GEO_DEFAULT_SEPARATION_ANGLE = 10;
		private static double GEO_DEFAULT_SEPARATION_MINX = 10;
		private static double GEO_DEFAULT_SEPARATION_MINY = 10;
		private static double GEO_DEFAULT_SEPARATION_SCALE = 1.1;
		private static double GEO_DEFAULT_SMOOTHNESS = 50;
		private static int GEO_DEFAULT_TIMEOUT = 2000;

		/// <summary>
		/// Stored and sent to the camera as its integer value; Load reads 1 as its fallback, which
		/// is Medium.
		/// </summary>
		public enum EDetailLevel {
			VeryHigh = 3,
			High = 2,
			Medium = 1,
		}

		/// <summary>
		/// Sets every field to its default without going through the property setters, so nothing
		/// is sent to the camera and no change flag is raised.
		/// </summary>
		public CGeometric() {
			m_objectType = EObjectTypes.V_GEO;
			m_accept = 700;
			m_angleEnable = true;
			m_angleRange = GEO_DEFAULT_ANGLERANGE;
			m_angleStart = 0;
			m_chainIndices = null;
			m_chainX = null;
			m_chainY = null;
			m_confusion = 800;
			m_detailLevel = EDetailLevel.Medium;
			m_geoResults = new SGeoResults[1];
			m_hasModel = true;
			m_maxAngleRange = GEO_MAX_ANGLERANGE;
			m_maxModelHeight = 1024;
			m_maxModelWidth = 1024;
			m_maxNumberToFind = 100;
			m_minAngleRange = GEO_MIN_ANGLERANGE;
			m_minModelHeight = 16;
			m_minModelWidth = 16;
			// Default model window at left 25, top 25, 50 by 50; these match the defaults
			// GetGUIProps shows for ModelWin*.
			m_modelWin = new CVisWindow(25, 25, 50, 50);
			m_scaleEnable = false;
			m_scaleFactorMax = GEO_DEFAULT_SCALEFACTOR_MAX;
			m_scaleFactorMin = GEO_DEFAULT_SCALEFACTOR_MIN;
			m_scaleTarget = GEO_DEFAULT_SCALETARGET;
			m_separationAngle = GEO_DEFAULT_SEPARATION_ANGLE;
			m_separationMinX = GEO_DEFAULT_SEPARATION_MINX;
			m_separationMinY = GEO_DEFAULT_SEPARATION_MINY;
			m_separationScale = GEO_DEFAULT_SEPARATION_SCALE;
			m_sharedEdges = false;
			m_showModelWin = new CVisWindow();
			m_smoothness = GEO_DEFAULT_SMOOTHNESS;
			m_teachable = true;
			m_timeout = 2000;
		}

		public EDetailLevel DetailLevel {
			get { return m_detailLevel; }
			// Same pattern as every setter below: when the tool exists in the camera and VSet
			// returns nonzero, the value is rejected and the field keeps its old value. Change
			// flags are raised only outside loading and while changes are not being ignored.
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_DETAIL_LEVEL, (int)value) != 0))
					return;
				m_detailLevel = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		/// <summary>
		/// Returns 1024 unless a network camera is registered for this sequence's camera and
		/// reports CompactVision, in which case it returns 2048. With no camera found, the result
		/// stays 1024.
		/// </summary>
		public override int MaxModelHeight {
			get {
				const int NSIByteMax = 1024;
				const int CVNSIByteMax = 2048;
				int maxi = NSIByteMax;
				CNetworkCamera cam = Vision.NetworkCameras[Sequence.Camera];
				if (cam != null)
					if (cam.CameraType == CNetworkCamera.ECameraType.CompactVision)
						maxi = CVNSIByteMax;
				return maxi;
			}
		}

		public override int MaxModelWidth {
			get {
				const int NSIByteMax = 1024;
				const int CVNSIByteMax = 2048;
				int maxi = NSIByteMax;
				CNetworkCamera cam = Vision.NetworkCameras[Sequence.Camera];
				if (cam != null)
					if (cam.CameraType == CNetworkCamera.ECameraType.CompactVision)
						maxi = CVNSIByteMax;
				return maxi;
			}
		}

		/// <summary>
		/// Returns false in offline mode without asking the camera. Otherwise it refreshes
		/// m_modelOK from the camera.
		/// </summary>
		public override bool ModelOK {
			get {
				if (Vision.OffLineMode)
					return false;
				Sequence.VGet(m_name, TeltaVikProps.VP_MODELOK, ref m_modelOK);
				// Lazily loads edge chains the first time a model is reported, but only when this
				// tool holds its own model (m_modelStep 0), since the chains are read under this
				// tool's name.
				if (m_modelOK && m_modelStep == 0 && m_chainIndices == null) {
					GetEdgePixels();
				}
				return m_modelOK;
			}
		}

		/// <summary>
		/// A geometric tool can run exactly when ModelOK reports a model, so this also triggers the
		/// lazy edge fetch.
		/// </summary>
		public override bool Runable {
			get {
				return ModelOK;
			}
		}

		/// <summary>
		/// Exposed as "Scale" rather than the default indexer name. The result number is 1-based:
		/// result 1 reads m_geoResults[0]. Numbers outside 1 to the array length throw
		/// IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Scale")]
		public double this[int result] {
			get { return m_geoResults[result - 1].Scale; }
		}

		public bool ScaleEnable {
			get { return m_scaleEnable; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SCALEENABLE, value) != 0))
					return;
				m_scaleEnable = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double ScaleFactorMax {
			get { return m_scaleFactorMax; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SCALEFACTOR_MAX, value) != 0))
					return;
				m_scaleFactorMax = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double ScaleFactorMin {
			get { return m_scaleFactorMin; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SCALEFACTOR_MIN, value) != 0))
					return;
				m_scaleFactorMin = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double ScaleTarget {
			get { return m_scaleTarget; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SCALETARGET, value) != 0))
					return;
				m_scaleTarget = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double SeparationAngle {
			get { return m_separationAngle; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SEPARATION_ANGLE, value) != 0))
					return;
				m_separationAngle = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double SeparationMinX {
			get { return m_separationMinX; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SEPARATION_MINX, value) != 0))
					return;
				m_separationMinX = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double SeparationMinY {
			get { return m_separationMinY; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SEPARATION_MINY, value) != 0))
					return;
				m_separationMinY = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double SeparationScale {
			get { return m_separationScale; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SEPARATION_SCALE, value) != 0))
					return;
				m_separationScale = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public bool SharedEdges {
			get { return m_sharedEdges; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SHARED_EDGES, value) != 0))
					return;
				m_sharedEdges = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public double Smoothness {
			get { return m_smoothness; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_SMOOTHNESS, value) != 0))
					return;
				m_smoothness = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		public int Timeout {
			get { return m_timeout; }
			set {
				if (!NotInCamera &&
					(Sequence.VSet(m_name, TeltaVikProps.VP_TIMEOUT, value) != 0))
					return;
				m_timeout = value;
				if (!m_loading && !m_ignoreChange) {
					Sequence.Changed = true;
					m_changed = true;
				}
			}
		}

		/// <summary>
		/// Copies the base state first, then assigns each setting through its property setter. Each
		/// value is therefore also sent to the camera and can be rejected there, and the change
		/// flags are raised. CopyModel runs last, after the model object and window are in place.
		/// </summary>
		public override void Copy(CVisionObject srcObj) {
			string modelStepName;
			int tmpStep;
			string centerStepName;
			int centerTmpStep;
			base.Copy(srcObj);
			CGeometric geo = (CGeometric)srcObj;
			Accept = geo.m_accept;
			AngleEnable = geo.m_angleEnable;
			AngleRange = geo.m_angleRange;
			AngleStart = geo.m_angleStart;
			CenterPntObjResult = geo.m_centerPntObjResult;
			CenterOffsetX = geo.m_centerOffsetX;
			CenterOffsetY = geo.m_centerOffsetY;
			centerTmpStep = geo.m_centerStep;
			// Step references are stored as step numbers and set by name; step 0 maps to "Screen"
			// for the center point and to "Self" for the model.
			if (centerTmpStep == 0)
				centerStepName = "Screen";
			else
				centerStepName = geo.Sequence[centerTmpStep].m_name;
			CenterPointObject = centerStepName;
			Confusion = geo.m_confusion;
			DetailLevel = geo.m_detailLevel;
			tmpStep = geo.m_modelStep;
			if (tmpStep == 0)
				modelStepName = "Self";
			else
				modelStepName = geo.Sequence[tmpStep].m_name;
			ModelObject = modelStepName;
			m_modelWin.Copy(geo.m_modelWin);
			ModelOrgX = geo.m_modelOrgX;
			ModelOrgY = geo.m_modelOrgY;
			ModelOrgAutoCenter = geo.m_modelOrgAutoCenter;
			NumberToFind = geo.m_numberToFind;
			RejectOnEdge = geo.m_rejectOnEdge;
			ScaleEnable = geo.m_scaleEnable;
			ScaleFactorMax = geo.m_scaleFactorMax;
			ScaleFactorMin = geo.m_scaleFactorMin;
			ScaleTarget = geo.m_scaleTarget;
			SeparationAngle = geo.m_separationAngle;
			SeparationMinX = geo.m_separationMinX;
			SeparationMinY = geo.m_separationMinY;
			SeparationScale = geo.m_separationScale;
			SharedEdges = geo.m_sharedEdges;
			Smoothness = geo.m_smoothness;
			Sort = geo.m_sort;
			Timeout = geo.m_timeout;

			CopyModel(srcObj);
		}

		/// <summary>
		/// Draws results only in Run mode and only when graphics are enabled or forced on globally.
		/// </summary>
		public override void Draw() {
			base.Draw();
			if (Mode != EMode.Run)
				return;
			if ((m_graphics == EGraphics.None) && !Vision.ForceGraphicsOn)
				return;
			double angle;
			double scale;
			double modelOrgX;
			double modelOrgY;
			CVisWindow modelWin = new CVisWindow();
			int modelStep = m_modelStep;

			// A tool that uses another step's model takes its origin and window from that step, so
			// boxes match the model that was actually searched for.
			if (modelStep == 0) {
				modelOrgX = m_modelOrgX;
				modelOrgY = m_modelOrgY;
				modelWin.Copy(m_modelWin);
			}
			else {
				modelOrgX = Sequence[modelStep].m_modelOrgX;
				modelOrgY = Sequence[m_modelStep].m_modelOrgY;
				modelWin.Copy(Sequence[m_modelStep].m_modelWin);
			}
			// Cross arm sizes are a quarter of the model window, rounded half away from zero, with
			// a floor of 7. For example, width 50 gives 12.5, which rounds to 13, while width 20
			// gives 5, which is raised to 7.
			double wid = modelWin.Width;
			double wid025 = wid * 0.25;
			int xwid = (int)(wid025 + (wid025 > 0 ? 0.5 : -0.5));
			if (xwid < 7)
				xwid = 7;
			double hgt = modelWin.Height;
			double hgt025 = hgt * 0.25;
			int xhgt = (int)(hgt025 + (hgt025 > 0 ? 0.5 : -0.5));
			if (xhgt < 7)
				xhgt = 7;
			// Loops over the first m_numberFound entries and draws only those flagged Found.
			if (1 <= m_numberFound)
				for (int i = 0; i < m_numberFound; i++) {
					double TempResultAngle;
					if (m_results[i].Found) {
						// m_currentResult is 1-based, hence i + 1; the current result is light
						// green only when FoundColor is LightGreen, and every other found result
						// is dark green.
						if ((i + 1 == m_currentResult) && (m_foundColor == EFoundColor.LightGreen)) {
							Vision.GDI.ForeColor = Color.LightGreen;
						} else {
							Vision.GDI.ForeColor = Color.DarkGreen;
						}
						SResults[] xresults1 = m_results;
						// The stored angle is scaled by Module1.fi before drawing; the same value
						// is passed on to DrawEdges.
						angle = xresults1[i].Angle*Module1.fi;
						TempResultAngle = angle;
						scale = m_geoResults[i].Scale;
						double x = xresults1[i].PixelX;
						double y = xresults1[i].PixelY;
						// The box starts where the model window's top-left corner lands when the
						// origin sits on the found pixel. For example, x 100, orgX 25, scale 1 and
						// width 50 give dx 75 and wid_dx 125.
						double left = scale * modelOrgX;
						double dx = x - left;
						double wid_dx = wid * scale + dx;
						double top = scale * modelOrgY;
						double dy = y - top;
						double hgt_dy = hgt * scale + dy;
						// An angle of exactly 0 takes the axis-aligned rectangle call; any other
						// angle uses the rotated box, which also receives the scaled origin
						// offsets.
						if (angle == 0)
							Vision.GDI.DrawRectangle(dx, dy, wid_dx, hgt_dy);
						else
							Vision.GDI.DrawRotatedBox(left, top, dx, dy, wid_dx, hgt_dy, angle);
						// Cross arms grow with the found scale and are rounded again; scale 1.5
						// turns 13 into 19.5, which rounds to 20.
						double dhgt = xhgt * scale;
						int xhgt_scale = (int)(dhgt + (dhgt > 0 ? 0.5 : -0.5));
						double dwid = xwid * scale;
						int xwid_scale = (int)(dwid + (dwid > 0 ? 0.5 : -0.5));
						Vision.GDI.DrawCross(x, y, angle, xwid_scale, xhgt_scale);
						DrawEdges(x, y, modelOrgX, modelOrgY, TempResultAngle, scale);
					}
				}
		}

		/// <summary>
		/// Draws the model outline unrotated at scale 1, with the origin placed at the model
		/// window's corner plus the origin offset. Uses the show-model window while the model is
		/// being shown, otherwise the model window.
		/// </summary>
		public void DrawEdges() {
			CVisWindow win;
			if (Vision.ShowingModel)
				win = m_showModelWin;
			else 
				win = m_modelWin;
			int x = m_modelOrgX;
			int y = m_modelOrgY;
			DrawEdges(win.Left + x, win.Top + y, x, y, 0, 1);
		}

		// Draws the model's edge chains with the model origin (orgX, orgY) placed at (x, y), turned by
		// angle (radians) and scaled; consecutive pixels of one chain are joined by lines.
		public void DrawEdges(double x, double y, double orgX, double orgY, double angle, double scale) {
			// Nothing is drawn until GetEdgePixels has filled the chains.
			if (m_chainIndices == null)
				return;
			// Rotation and scale are combined once per call. A pixel offset (dx, dy) from the
			// origin lands at x + c·dx + s·dy, y − s·dx + c·dy. At angle 0 and scale 2, a pixel 5
			// to the right of the origin is drawn at x + 10.
			double c = Math.Cos(angle) * scale, s = Math.Sin(angle) * scale;
			for (int i = 1; i < m_chainIndices.Length; i++) {
				// Skips the pair that spans two chains, so no line joins the end of one chain to
				// the start of the next.
				if (m_chainIndices[i] != m_chainIndices[i - 1])
					continue;
				double dx1 = m_chainX[i - 1] - orgX, dy1 = m_chainY[i - 1] - orgY;
				double dx2 = m_chainX[i] - orgX, dy2 = m_chainY[i] - orgY;
				Vision.GDI.DrawLine(x + c * dx1 + s * dy1, y - s * dx1 + c * dy1, x + c * dx2 + s * dy2, y - s * dx2 + c * dy2);
			}
		}

		/// <summary>
		/// Asks this sequence's network camera for this tool's edge chains and replaces all three
		/// arrays through ref. Called after a successful Teach and lazily from ModelOK.
		/// </summary>
		public void GetEdgePixels() {
			CVisionSequence seq = Sequence;
			string tool = m_name;
			CNetworkCamera cam = Vision.NetworkCameras[seq.Camera];

			cam.GetEdgePixels(seq.Name, tool, ref m_chainIndices, ref m_chainX, ref m_chainY);
		}

		/// <summary>
		/// Rebuilds the property grid list from scratch. Each entry carries the property id,
		/// display name, help id, current value, display text and the default value, followed by
		/// editability and edit style.
		/// </summary>
		public override void GetGUIProps(CGUIProperties props, EPropertyMode mode) {
			double dblFrameAngle = 0;
			double dblFrameLength = 0;
			string caption;
			int candidateStep;
			string centerPtStepName;

			props.RemoveAll();
			props.Create(TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail, "", false, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_ACCEPT, "Accept", TeltaVikHelpIDs.VPHID_ACCEPT, m_accept, m_accept.ToString(), GEO_DEFAULT_ACCEPT, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_ANGLEENABLE, "AngleEnable", TeltaVikHelpIDs.VPHID_ANGLEENABLE, m_angleEnable, "", GEO_DEFAULT_ANGLEENABLE, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_ANGLERANGE, "AngleRange", TeltaVikHelpIDs.VPHID_ANGLERANGE, m_angleRange, "", GEO_DEFAULT_ANGLERANGE, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_ANGLESTART, "AngleStart", TeltaVikHelpIDs.VPHID_ANGLESTART, m_angleStart, "", 0.0, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor, "", EBackColor.None, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			caption = m_caption;
			props.Create(TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, caption, caption, "", true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, " '_()*&^%$#@.:+=-\\/<>\"");
			// Result numbers are 1-based, so the default shown for the center point's result is 1.
			candidateStep = m_centerPntObjResult;
			props.Create(TeltaVikProps.VP_CENTERPNTOBJRESULT, "CenterPntObjResult", TeltaVikHelpIDs.VPHID_CENTERPNTOBJRESULT,
				m_centerPntObjResult, candidateStep.ToString(), 1, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_CENTEROFFSETX, "CenterPntOffsetX", TeltaVikHelpIDs.VPHID_CENTEROFFSETX, m_centerOffsetX, "", 0, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
			props.Create(TeltaVikProps.VP_CENTEROFFSETY, "CenterPntOffsetY", TeltaVikHelpIDs.VPHID_CENTEROFFSETY, m_centerOffsetY, "", 0, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosNegInteger, 3, "");
			// As in Copy, step 0 is shown as "Screen", and any other step by its name.
			candidateStep = m_centerStep;
			if (candidateStep == 0)
				centerPtStepName = "Screen";
			else
				centerPtStepName = Sequence[candidateStep].m_name;
			props.Create(TeltaVikProps.VP_CENTERPOINT, "CenterPointObject", TeltaVikHelpIDs.VPHID_CENTERPOINT, m_centerStep, centerPtStepName, 0, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_CONFUSION, "Confusion", TeltaVikHelpIDs.VPHID_CONFUSION, m_confusion, "", GEO_DEFAULT_CONFUSION, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			// CurrentResult and ShowModel are created with the editable flag false, unlike the
			// tunable settings.
			props.Create(TeltaVikProps.VP_CURRESULT, "CurrentResult", TeltaVikHelpIDs.VPHID_CURRESULT, m_currentResult, "", 0, false,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_DETAIL_LEVEL, "DetailLevel", TeltaVikHelpIDs.VPHID_DETAIL_LEVEL, m_detailLevel, "", EDetailLevel.Medium, true,
				CGUIProperty.EStyle.DropDown, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			props.Create(TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor, "", EFoundColor.LightGreen, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_FRAME, "Frame", TeltaVikHelpIDs.VPHID_FRAME, m_frameStep, Frame, 0, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics, "", EGraphics.All, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_MODELOBJECT, "ModelObject", TeltaVikHelpIDs.VPHID_MODELOBJECT, m_modelStep, ModelObject, 0, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_MODELORGAUTOCENTER, "ModelOrgAutoCenter", TeltaVikHelpIDs.VPHID_MODELORGAUTOCENTER,
				m_modelOrgAutoCenter, "", true, true, CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_MODELORGX, "ModelOrgX", TeltaVikHelpIDs.VPHID_MODELORGX, m_modelOrgX, "", 0, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_MODELORGY, "ModelOrgY", TeltaVikHelpIDs.VPHID_MODELORGY, m_modelOrgY, "", 0, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 3, "");
			props.Create(TeltaVikProps.VP_MWHEIGHT, "ModelWinHeight", TeltaVikHelpIDs.VPHID_MWHEIGHT, m_modelWin.Height, "", 50, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_MWLEFT, "ModelWinLeft", TeltaVikHelpIDs.VPHID_MWLEFT, m_modelWin.Left, "", 25, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_MWTOP, "ModelWinTop", TeltaVikHelpIDs.VPHID_MWTOP, m_modelWin.Top, "", 25, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_MWWIDTH, "ModelWinWidth", TeltaVikHelpIDs.VPHID_MWWIDTH, m_modelWin.Width, "", 50, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			caption = m_name;
			props.Create(TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, caption, caption, "", true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
			props.Create(TeltaVikProps.VP_NUMTOFIND, "NumberToFind", TeltaVikHelpIDs.VPHID_NUMTOFIND, m_numberToFind, "", 1, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_REJECTONEDGE, "RejectOnEdge", TeltaVikHelpIDs.VPHID_REJECTONEDGE, m_rejectOnEdge, "", false, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_SCALEENABLE, "ScaleEnable", TeltaVikHelpIDs.VPHID_SCALEENABLE, m_scaleEnable, "", false, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_SCALEFACTOR_MAX, "ScaleFactorMax", TeltaVikHelpIDs.VPHID_SCALEFACTOR_MAX, m_scaleFactorMax, "",
				GEO_DEFAULT_SCALEFACTOR_MAX, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
			props.Create(TeltaVikProps.VP_SCALEFACTOR_MIN, "ScaleFactorMin", TeltaVikHelpIDs.VPHID_SCALEFACTOR_MIN, m_scaleFactorMin, "",
				GEO_DEFAULT_SCALEFACTOR_MIN, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
			props.Create(TeltaVikProps.VP_SCALETARGET, "ScaleTarget", TeltaVikHelpIDs.VPHID_SCALETARGET, m_scaleTarget, "", GEO_DEFAULT_SCALETARGET,
				true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
			props.Create(TeltaVikProps.VP_SEPARATION_ANGLE, "SeparationAngle", TeltaVikHelpIDs.VPHID_SEPARATION_ANGLE,
				m_separationAngle, "", GEO_DEFAULT_SEPARATION_ANGLE, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 5, "");
			props.Create(TeltaVikProps.VP_SEPARATION_MINX, "SeparationMinX", TeltaVikHelpIDs.VPHID_SEPARATION_MINX,
				m_separationMinX, "", GEO_DEFAULT_SEPARATION_MINX, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 5, "");
			props.Create(TeltaVikProps.VP_SEPARATION_MINY, "SeparationMinY", TeltaVikHelpIDs.VPHID_SEPARATION_MINY,
				m_separationMinY, "", GEO_DEFAULT_SEPARATION_MINY, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 5, "");
			props.Create(TeltaVikProps.VP_SEPARATION_SCALE, "SeparationScale", TeltaVikHelpIDs.VPHID_SEPARATION_SCALE, m_separationScale, "",
				GEO_DEFAULT_SEPARATION_SCALE, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
			props.Create(TeltaVikProps.VP_SWHEIGHT, "SearchWinHeight", TeltaVikHelpIDs.VPHID_SWHEIGHT, m_searchWin.Height, "", 100, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_SWLEFT, "SearchWinLeft", TeltaVikHelpIDs.VPHID_SWLEFT, m_searchWin.Left, "", 1, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_SWTOP, "SearchWinTop", TeltaVikHelpIDs.VPHID_SWTOP, m_searchWin.Top, "", 1, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_SWWIDTH, "SearchWinWidth", TeltaVikHelpIDs.VPHID_SWWIDTH, m_searchWin.Width, "", 100, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 4, "");
			props.Create(TeltaVikProps.VP_SHARED_EDGES, "SharedEdges", TeltaVikHelpIDs.VPHID_SHARED_EDGES, m_sharedEdges, "", false, true,
				CGUIProperty.EStyle.DropDown);
			caption = "Click to show";
			props.Create(TeltaVikProps.VP_SHOWMODEL, "ShowModel", TeltaVikHelpIDs.VPHID_SHOWMODEL, caption, caption, caption, false,
				CGUIProperty.EStyle.EllipsesButton);
			props.Create(TeltaVikProps.VP_SMOOTHNESS, "Smoothness", TeltaVikHelpIDs.VPHID_SMOOTHNESS, m_smoothness, "", GEO_DEFAULT_SMOOTHNESS, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosFloat, 4, "");
			props.Create(TeltaVikProps.VP_SORT, "Sort", TeltaVikHelpIDs.VPHID_SORT, m_sort, "", ESort.None, true,
				CGUIProperty.EStyle.DropDown);
			props.Create(TeltaVikProps.VP_TIMEOUT, "Timeout", TeltaVikHelpIDs.VPHID_TIMEOUT, m_timeout, "", 2000, true,
				CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.PosInteger, 6, "");
			// The frame vector entries are added only in All mode, with defaults of 0 taken from
			// the locals above.
			if (mode == EPropertyMode.All) {
				props.Create(TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "", dblFrameLength, true, CGUIProperty.EStyle.Edit);
				props.Create(TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "", dblFrameAngle, true, CGUIProperty.EStyle.Edit, CGUIProperty.EEditStyle.AlphaNumeric, 0, "");
			}
		}

		/// <summary>
		/// Lists the read-only result columns, including this tool's Scale, plus a ShowAllResults
		/// button; values are filled elsewhere.
		/// </summary>
		public override void GetGUIResults(CGUIResults results) {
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
			results.Create(TeltaVikProps.VP_SCALE, "Scale", TeltaVikHelpIDs.VPHID_SCALE, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_SCORE, "Score", TeltaVikHelpIDs.VPHID_SCORE, CGUIProperty.EStyle.ReadOnly);
			results.Create(TeltaVikProps.VP_SHOWALLRESULTS, "ShowAllResults", TeltaVikHelpIDs.VPHID_SHOWALLRESULTS, CGUIProperty.EStyle.EllipsesButton);
			results.Create(TeltaVikProps.VP_TIME, "Time", TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
		}

		/// <summary>
		/// A geometric tool needs no extra initialization, so this override does nothing.
		/// </summary>
		public override void Initialize() {
			return;
		}

		/// <summary>
		/// Reads keys of the form "Sequence{n}/Step{m}/Name", so sequence 1, step 3 reads
		/// "Sequence1/Step3/Accept". Fields are written directly, bypassing the setters, so nothing
		/// is sent to the camera and no change flag is raised. Always returns true.
		/// </summary>
		public override bool Load(CWBCommon wb) {
			string bs;

			int stepNumb = m_stepNumber;
			bs = string.Format("Sequence{0}/Step{1}/", Sequence.SequenceNumber, stepNumb);
			base.Load(wb);
			m_accept = wb.EnvGetValue(bs + "Accept", 700);
			m_angleEnable = wb.EnvGetValue(bs + "AngleEnable", true);
			m_angleRange = wb.EnvGetValue(bs + "AngleRange", GEO_DEFAULT_ANGLERANGE);
			m_confusion = wb.EnvGetValue(bs + "Confusion", 800);
			m_detailLevel = (EDetailLevel)wb.EnvGetValue(bs + "DetailLevel", 1);
			m_scaleEnable = wb.EnvGetValue(bs + "ScaleEnable", false);
			m_scaleFactorMax = wb.EnvGetValue(bs + "ScaleFactorMax", GEO_DEFAULT_SCALEFACTOR_MAX);
			m_scaleFactorMin = wb.EnvGetValue(bs + "ScaleFactorMin", GEO_DEFAULT_SCALEFACTOR_MIN);
			m_scaleTarget = wb.EnvGetValue(bs + "ScaleTarget", GEO_DEFAULT_SCALETARGET);
			m_separationAngle = wb.EnvGetValue(bs + "SeparationAngle", GEO_DEFAULT_SEPARATION_ANGLE);
			m_separationMinX = wb.EnvGetValue(bs + "SeparationMinX", GEO_DEFAULT_SEPARATION_MINX);
			m_separationMinY = wb.EnvGetValue(bs + "SeparationMinY", GEO_DEFAULT_SEPARATION_MINY);
			m_separationScale = wb.EnvGetValue(bs + "SeparationScale", GEO_DEFAULT_SEPARATION_SCALE);
			m_sharedEdges = wb.EnvGetValue(bs + "SharedEdges", false);
			m_smoothness = wb.EnvGetValue(bs + "Smoothness", GEO_DEFAULT_SMOOTHNESS);
			m_timeout = wb.EnvGetValue(bs + "Timeout", 2000);

			return true;
		}

		/// <summary>
		/// Consumes one header line plus one line per result from dataLines, starting at index, and
		/// leaves index just past the last line read. Returns 0 on success. Parse errors surface as
		/// exceptions from int.Parse or double.Parse.
		/// </summary>
		public override int ReadResultData(ref int index, string[] dataLines) {
			int len;
			int vTmp;
			CVisionSequence seq;
			string[] Dummy;
			CVisWindow winClone = new CVisWindow();
			CVisWindow swin = m_searchWin;
			CVisWindow mwin = m_modelWin;

			int ind = index;
			// The header holds, comma-separated: caption, search window left, top, width and
			// height, number to find, number of result lines, and time. Found color and graphics
			// follow only when present.
			string vTmp1 = dataLines[ind];
			index = ind + 1;
			char[] xchar2 = new char[]{','};
			Dummy = vTmp1.Split(xchar2);
			m_caption = Dummy[0];
			m_searchWin.Left = int.Parse(Dummy[1]);
			m_searchWin.Top = int.Parse(Dummy[2]);
			m_searchWin.Width = int.Parse(Dummy[3]);
			m_searchWin.Height = int.Parse(Dummy[4]);
			m_numberToFind = int.Parse(Dummy[5]);
			int numFound = int.Parse(Dummy[6]);
			m_time = (uint)int.Parse(Dummy[7]);
			if (Dummy.Length > 8)
				m_foundColor = (EFoundColor)int.Parse(Dummy[8]);
			if (Dummy.Length > 9)
				m_graphics = (EGraphics)int.Parse(Dummy[9]);

			// Rejects a negative count or one larger than the lines left after the header, before
			// any result arrays are replaced.
			if (numFound < 0 || numFound > dataLines.Length - index)
				throw new FormatException("Result count does not match the result data.");

			// Both arrays are sized to the larger of NumberToFind and the result-line count, so a
			// 1-based result number up to NumberToFind still indexes within range. Array.Clear
			// leaves unread slots with Found false.
			len = m_numberToFind;
			if (len < numFound)
				len = numFound;
			m_results = null;
			m_results = new SResults[len];
			Array.Clear(m_results, 0, len);
			if (m_geoResults != null)
				m_geoResults = null;
			m_geoResults = new SGeoResults[len];
			Array.Clear(m_geoResults, 0, len);

			// m_numberFound counts only lines whose Found field is not "0", so it can be smaller
			// than numFound.
			m_numberFound = 0;
			for (int i = 0; i < numFound; i += 1) {
				char[] xchar3 = new char[] { ',' };
				ind = index;
				string vTmp2 = dataLines[ind];
				index = ind + 1;
				Dummy = vTmp2.Split(xchar3);
				// Each result line has 13 fields: a leading index that is parsed but not used,
				// found, on-edge flag, angle, camera XY, pixel XY, robot XYU, scale and score.
				// Flags are true for any text other than "0".
				vTmp = int.Parse(Dummy[0]);
				m_results[i].Found = Dummy[1] != "0";
				if (m_results[i].Found) {
					m_numberFound += 1;
				}
				m_results[i].FoundOnEdge = Dummy[2] != "0";
				m_results[i].Angle = double.Parse(Dummy[3]);
				m_results[i].CameraX = double.Parse(Dummy[4]);
				m_results[i].CameraY = double.Parse(Dummy[5]);
				m_results[i].PixelX = double.Parse(Dummy[6]);
				m_results[i].PixelY = double.Parse(Dummy[7]);
				m_results[i].RobotX = double.Parse(Dummy[8]);
				m_results[i].RobotY = double.Parse(Dummy[9]);
				m_results[i].RobotU = double.Parse(Dummy[10]);
				m_geoResults[i].Scale = double.Parse(Dummy[11]);
				m_results[i].Score = int.Parse(Dummy[12]);
			}
			// mwin refers to m_modelWin itself, so it is changed only through the final Copy, and
			// only when the candidate placement fits.
			winClone.Copy(mwin);
			SResults[] xresults2 = m_results;
			// When the first result was found, the model window is placed so its origin sits on
			// the rounded found pixel. For example, PixelX 120.4 with origin 25 gives left 95.
			// Otherwise it is centered in the search window; center 100 and width 50 give left 75.
			if (xresults2.Length > 0 && xresults2[0].Found) {
				winClone.Left = (int)(xresults2[0].PixelX + (xresults2[0].PixelX > 0 ? 0.5 : -0.5)) - m_modelOrgX;
				winClone.Top = (int)(xresults2[0].PixelY + (xresults2[0].PixelY > 0 ? 0.5 : -0.5)) - m_modelOrgY;
			} else {
				winClone.Left = swin.CenterX - (mwin.Width / 2);
				winClone.Top = swin.CenterY - (mwin.Height / 2);
			}
			// Move the model window to the tool result if it fits in the search window.
			if (winClone.InBounds(swin.Left, swin.Top, swin.Width, swin.Height))
				mwin.Copy(winClone);
			seq = Sequence;
			// A step after the sequence's abort step is marked Aborted instead of Run.
			if (seq.AbortStep > 0 && m_stepNumber > seq.AbortStep)
				Mode = EMode.Aborted;
			else
				Mode = EMode.Run;
			m_hasResults = true;
			return 0;
		}

		/// <summary>
		/// Saves the base state first; the model file is handled only if that succeeded, and the
		/// combined status is returned.
		/// </summary>
		public override bool Save(CWBCommon wb) {
			bool result = true;
			int camera = Sequence.Camera;
			CNetworkCamera cncam;

			result = base.Save(wb);
			if (result == true) {
				// The model file is synced only after a teach or a delete. Both flags are cleared
				// only when GetFile succeeds, and its status becomes the return value.
				if (m_modelChanged || m_modelDeleted) {
					string pn;
					string destFN;
					string lnm;

					pn = Vision.NetworkCameras[camera].ProjectNumber.ToString();
					lnm = m_name;
					destFN = string.Format(@"\userdisk\Project{0}\{1}_{2}.mdl", pn, Sequence.Name, lnm);
					string caption = m_name;
					string srcFN = string.Format(@"{0}{1}_{2}.mdl", Vision.ProjectDir, Sequence.Name, caption);
					cncam = Vision.NetworkCameras[camera];
					// A deleted model leaves result true, so the flags are cleared even when no
					// local file existed.
					if (m_modelDeleted) {
						// Remove it from the local Project directory if we deleted it.
						if (File.Exists(srcFN))
							File.Delete(srcFN);
					} else {
						// Get a copy from the camera.
						result = ((cncam.GetFile(destFN, srcFN) == 0) ? true : false);
					}
					if (result) {
						m_modelChanged = false;
						m_modelDeleted = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Only a network camera is asked to teach; for any other camera rtrn stays 0 and the steps
		/// after it still run.
		/// </summary>
		public override int Teach() {
			int rtrn = 0;//VERRC_NO_ERROR
			int cp = Sequence.Camera;

			if (Vision.get_Cameras(cp).IsNetworkCamera) {
				string lnm = m_name;
				rtrn = Vision.NetworkCameras[cp].VTeach(Sequence.Name, lnm);
			}
			// A zero status marks the model for copying on the next Save, clears any pending
			// delete and refreshes the edge chains.
			if (rtrn == 0) {
				m_modelChanged = true;
				m_modelDeleted = false;
				GetEdgePixels();
			}
			// The change flags are raised whether or not the teach succeeded, and the camera's
			// status is returned unchanged.
			if (!m_loading && !m_ignoreChange) {
				Sequence.Changed = true;
				m_changed = true;
			}
			return rtrn;
		}


		/// <summary>
		/// Holds the result data that only the geometric tool returns, kept beside the shared
		/// SResults at the same index.
		/// </summary>
		public struct SGeoResults {
			public double Scale;
		}
	}
}
