/*
 * Represents a vision-sequence step for a single point whose location is either set directly on
 * screen, taken from the center of one line step's window, or computed as the intersection of two
 * line steps. The position lives in the inherited search window, and the setters keep X1 equal to
 * X2 and Y1 equal to Y2. Each property setter first pushes the value to the camera through
 * Sequence.VSet, unless NotInCamera is true. Local state changes only when that call returns 0,
 * and the sequence is then flagged as changed unless it is loading or ignoring changes. Load
 * restores settings from a path-keyed store, UpdatePosition re-derives the location from
 * referenced lines, ReadResultData parses one comma-separated result line, and Draw renders by
 * mode.
 */
using System;
using System.Drawing;
using jalmeTix;
using beldaNor;

namespace jalmeTix
{

	public class CVPoint : CVisionObject
	{
		/// <summary>
		/// Holds the point-specific result; ColorValue is filled only by ReadResultData.
		/// </summary>
		public struct SPointResults
		{
			public int ColorValue;
		};

		private CVPoint.SPointResults m_pointResults = new CVPoint.SPointResults();

		/// <summary>
		/// Returns the last parsed color value, which is 0 when the result line had ten or fewer
		/// fields.
		/// </summary>
		public int ColorValue
		{
			get
			{
				return m_pointResults.ColorValue;
			}
		}

		// The step number of the Line used to make a midpoint
		// or 1 of the 2 used to make an intersection
		private int m_lineStep1;

		/// <summary>
		/// Exposes the first referenced line by name, while the field stores its step number; step
		/// 0 means no line and reads back as "None".
		/// </summary>
		public string LineObject1
		{
			get
			{
				if( m_lineStep1 == 0 )
				{
					return "None";
				}
				else
				{
					return Sequence[m_lineStep1].m_name;
				}
			}
			set
			{   
				// The camera receives the name string, and the local step changes only if the
				// camera accepts it (returns 0) or there is no camera. "None" is matched
				// case-insensitively and maps to step 0; any other name is resolved through
				// Sequence to that object's step number.
				if( NotInCamera || Sequence.VSet( m_name,TeltaVikProps.VP_LINEOBJ1,value) == 0 )
				{
					if( string.Compare(value,"None",StringComparison.OrdinalIgnoreCase) == 0 )
					{
						m_lineStep1 = 0;
					}
					else
					{
						CVisionObject obj = Sequence[value];
						m_lineStep1 = obj.m_stepNumber;
					}
            
					// Edits made while loading or under m_ignoreChange do not mark the sequence or
					// this step as modified.
					if( !m_loading && !m_ignoreChange )
					{
						Sequence.Changed = true;
						m_changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Converts a step number to a name and routes it through LineObject1, so camera sync and
		/// change tracking apply. For example, value 3 becomes Sequence[3].m_name, and the
		/// LineObject1 setter then stores that object's m_stepNumber.
		/// </summary>
		public int LineStep1
		{
			get
			{
				return m_lineStep1;
			}
			set
			{
				string objName;
				if( value == 0 )
				{
					objName = "None";
				}
				else
				{
					objName = Sequence[value].m_name;
				}
				LineObject1 = objName;
			}
		}


		// The second line if this point is an itersection
		private int m_lineStep2;

		/// <summary>
		/// Works the same way as LineObject1 for the second line, which UpdatePosition reads only
		/// for intersections.
		/// </summary>
		public string LineObject2
		{
			get
			{
				if( m_lineStep2 == 0 )
				{
					return "None";
				}
				else
				{
					return Sequence[m_lineStep2].m_name;
				}
			}
			set
			{   
				if( NotInCamera || Sequence.VSet( m_name,TeltaVikProps.VP_LINEOBJ2,value) == 0 )
				{
					if( string.Compare(value,"None",StringComparison.OrdinalIgnoreCase) == 0 )
					{
						m_lineStep2 = 0;
					}
					else
					{
						CVisionObject obj = Sequence[value];
						m_lineStep2 = obj.m_stepNumber;
					}
            
					if( !m_loading && !m_ignoreChange )
					{
						Sequence.Changed = true;
						m_changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Routes step numbers through the LineObject2 setter by name, as LineStep1 does.
		/// </summary>
		public int LineStep2
		{
			get
			{
				return m_lineStep2;
			}
			set
			{
				string objName;
				if( value == 0 )
				{
					objName = "None";
				}
				else
				{
					objName = Sequence[value].m_name;
				}
				LineObject2 = objName;
			}
		}


		/// <summary>
		/// The type of point screen, intersection, or midpoint
		/// </summary>
		public enum EPointType 
		{
			/// <summary>
			/// The position is whatever X and Y were set to; UpdatePosition leaves it unchanged.
			/// </summary>
			Screen,
			/// <summary>
			/// The position follows the center of the LineObject1 step's search window.
			/// </summary>
			Midpoint,
			/// <summary>
			/// The position is solved from the two referenced lines in MakeIntersection.
			/// </summary>
			Intersection
		};

		// The type of point PointT, Interection, Midpoint
		private CVPoint.EPointType m_pointType;

		/// <summary>
		/// The enum is sent to the camera as its integer value, which is also how Load reads it
		/// back.
		/// </summary>
		public CVPoint.EPointType PointType
		{
			get
			{
				return m_pointType;
			}
			set
			{
				if( NotInCamera || Sequence.VSet(m_name,TeltaVikProps.VP_POINTTYPE, (int) value) == 0 )
				{
					m_pointType = value;
            
					if( !m_loading && !m_ignoreChange )
					{
						Sequence.Changed = true;
						m_changed = true;
					}
				}
			}
		}

		/// <summary>
		/// The setter writes both window corners so the window collapses to a single pixel.
		/// </summary>
		public int X
		{
			get
			{
				return m_searchWin.X1;
			}
			set
			{
				if( NotInCamera || Sequence.VSet(m_name,TeltaVikProps.VP_X, value) == 0 )
				{
					m_searchWin.X1 = value;
					m_searchWin.X2 = value;
            
					if( !m_loading && !m_ignoreChange )
					{
						Sequence.Changed = true;
						m_changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Works like X: both vertical corners are set to the same value.
		/// </summary>
		public int Y
		{
			get
			{
				return m_searchWin.Y1;
			}
			set
			{
				if( NotInCamera || Sequence.VSet(m_name,TeltaVikProps.VP_Y, value ) == 0 )
				{
					m_searchWin.Y1 = value;
					m_searchWin.Y2 = value;
            
					if( !m_loading && !m_ignoreChange )
					{
						Sequence.Changed = true;
						m_changed = true;
					}
				}
			}
		}

		/// <summary>
		/// Defaults to a screen point with no line references, and marks the step as runnable.
		/// </summary>
		public CVPoint()
		{
			m_objectType = EObjectTypes.V_POINT;
			m_lineStep1  = 0;
			m_lineStep2  = 0;
			m_pointType  = EPointType.Screen;

			m_runable    = true;
		}

		/// <summary>
		/// Line references are resolved to names in the source's sequence and then applied through
		/// the setters. Each value therefore goes through VSet and change tracking rather than a
		/// raw field copy.
		/// </summary>
		public override void Copy( CVisionObject srcObj )
		{
			base.Copy( srcObj );
			CVPoint src = (CVPoint) ( srcObj );
      
			LineObject1 = src.m_lineStep1 == 0 ? "None" : src.Sequence[src.m_lineStep1].m_name;
			LineObject2 = src.m_lineStep2 == 0 ? "None" : src.Sequence[src.m_lineStep2].m_name;
			PointType   = src.m_pointType;
      
		}

		/// <summary>
		/// Chooses the coordinates, dash style and label/symbol visibility from Mode. It then draws
		/// a square and a cross at the point and optionally the label.
		/// </summary>
		public override void Draw()
		{
			bool drawLabel   = true;
			bool drawSymbols = true;
			const double TICK_SIZE = 5.0;

			SetForeColor();
			double X  = m_searchWin.X1;
			double Y  = m_searchWin.Y1;

			// Only Run mode switches to the found pixel location; the other modes draw at the
			// stored window corner.
			switch( Mode )
			{
				case CVisionObject.EMode.ActiveDesign:
				case CVisionObject.EMode.Move:
					Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					drawLabel = !Vision.ForceLabelsOff;
					drawSymbols = true;
					break;

				case CVisionObject.EMode.Design:
					drawLabel = !Vision.ForceLabelsOff;
					drawSymbols = true;
					break;

				case CVisionObject.EMode.Run:
					if( m_results[0].Found )
					{
						X = m_results[0].PixelX;
						Y = m_results[0].PixelY;
					}

					// Symbols are hidden only when the step's graphics setting is None and
					// graphics are not forced on globally.
					if( (m_graphics == EGraphics.None) && (Vision.ForceGraphicsOn == false) )
						drawSymbols = false;
					else
						drawSymbols = true;

					// See if we are supposed to show these labels at all
					if( ((m_graphics == EGraphics.All) || Vision.ForceGraphicsOn) && (Vision.ForceLabelsOff == false) )
						drawLabel = !Vision.ForceLabelsOff;
					else
						drawLabel = false;
					break;

				case CVisionObject.EMode.Step:
					drawLabel = true;
					drawSymbols = true;
					break;

				case CVisionObject.EMode.Aborted:
					drawLabel = true;
					drawSymbols = true;
					break;

				case CVisionObject.EMode.NoPaint:
					return;
			}

			// Offset the drawing objects if we are scaled
			int scale = (int) Sequence.DrawIndicatorScale;

			// The scale is truncated to an int before use, so a scale of 1.5 acts as 1. At scale
			// 2, the square size is 10 and the cross size is 20.
			int tmp = (int) Math.Round( (TICK_SIZE) * scale );
			if( drawSymbols )
			{
				// Draw A Box Around The Origin Of This Point
				Vision.GDI.DrawSquare( X , Y , tmp );
				Vision.GDI.DrawCross(  X , Y , scale * 10);
			}

			if( drawLabel )
			{
				System.Drawing.Rectangle labelRect = GetLabelRect();
				// The label is placed by GetLabelRect and drawn with the step's back color.
				Vision.GDI.DrawText( labelRect.Left, labelRect.Top, GetLabel() , m_backColor );
			}

			// Return back to the normal solid line
			if( (Mode == EMode.Step) || (Mode == EMode.Aborted) )
				Vision.GDI.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
      
      
		}

		/// <summary>
		/// Rebuilds the editable property list from scratch. Line and frame references pass their
		/// step number as the value and their name as the display text.
		/// </summary>
		public override void GetGUIProps( CGUIProperties props, EPropertyMode mode )
		{
			props.RemoveAll();

			// View Order
			props.Create( TeltaVikProps.VP_ABORTSEQONFAIL, "AbortSeqOnFail", TeltaVikHelpIDs.VPHID_ABORTSEQONFAIL, m_abortSeqOnFail,
				"",false,true,CGUIProperty.EStyle.DropDown);
            
			props.Create( TeltaVikProps.VP_BACKCOLOR, "BackColor", TeltaVikHelpIDs.VPHID_BACKCOLOR, m_backColor,
				"",CVisionObject.EBackColor.None,true,CGUIProperty.EStyle.DropDown);

			// Caption of the label
			props.Create( TeltaVikProps.VP_CAPTION, "Caption", TeltaVikHelpIDs.VPHID_CAPTION, m_caption,
				m_caption,"",true,CGUIProperty.EStyle.Edit,CGUIProperty.EEditStyle.AlphaNumeric,16," '_()*&^%$#@.:+=-\\/<>\"");
			props.Create( TeltaVikProps.VP_FOUNDCOLOR, "FoundColor", TeltaVikHelpIDs.VPHID_FOUNDCOLOR, m_foundColor,
				"",CVisionObject.EFoundColor.LightGreen,true,CGUIProperty.EStyle.DropDown);

			// draw the new list of frames
			int frameStep = m_frameStep;
			string frameObj;
			// Frame step 0 is shown as "None", which matches the convention for line references.
			if( frameStep == 0 )
			{
				frameObj = "None";
			}
			else
			{
				frameObj = Sequence[frameStep].m_name;
			}
			props.Create(   TeltaVikProps.VP_FRAME,    "Frame", TeltaVikHelpIDs.VPHID_FRAME,    m_frameStep, frameObj,
				0,true,CGUIProperty.EStyle.DropDown);

      
			props.Create( TeltaVikProps.VP_GRAPHICS, "Graphics", TeltaVikHelpIDs.VPHID_GRAPHICS, m_graphics,
				"",EGraphics.All,true,CGUIProperty.EStyle.DropDown);

			string obj1 = LineObject1;
			props.Create( TeltaVikProps.VP_LINEOBJ1, "LineObject1", TeltaVikHelpIDs.VPHID_LINEOBJ1, m_lineStep1, obj1,
				0,true,CGUIProperty.EStyle.DropDown);

			props.Create( TeltaVikProps.VP_LINEOBJ2, "LineObject2", TeltaVikHelpIDs.VPHID_LINEOBJ2, m_lineStep2, LineObject2,
				0,true,CGUIProperty.EStyle.DropDown);

			string name = m_name;
			props.Create( TeltaVikProps.VP_NAME, "Name", TeltaVikHelpIDs.VPHID_NAME, name,
				name,"",true,CGUIProperty.EStyle.Edit,CGUIProperty.EEditStyle.AlphaNumeric,16,"_");

			props.Create( TeltaVikProps.VP_POINTTYPE, "PointType", TeltaVikHelpIDs.VPHID_POINTTYPE, m_pointType,
				"",EPointType.Screen,true,CGUIProperty.EStyle.DropDown);

			// The Location Of This Tool
			string xString = "";
			// X and Y are positive-integer edit fields limited to 4 characters, seeded from the
			// window's first corner.
			props.Create( TeltaVikProps.VP_X, "X", TeltaVikHelpIDs.VPHID_X, m_searchWin.X1, xString,
				0,true,CGUIProperty.EStyle.Edit,CGUIProperty.EEditStyle.PosInteger,4,xString);

			string yString = "";
			props.Create( TeltaVikProps.VP_Y, "Y", TeltaVikHelpIDs.VPHID_Y, m_searchWin.Y1, yString,
				0,true,CGUIProperty.EStyle.Edit,CGUIProperty.EEditStyle.PosInteger,4,yString);

			// See if we are supposed to add some development properties
			if( mode == EPropertyMode.All )
			{
				// The frame vector length and angle appear only in EPropertyMode.All and carry no
				// help ID.
				props.Create( TeltaVikProps.VP_FRAMEVECTORLENGTH1, "FrameVectorLength1", TeltaVikHelpIDs.None, m_frameVectorLength1, "",
					0.0,true,CGUIProperty.EStyle.Edit);
        
				props.Create( TeltaVikProps.VP_FRAMEVECTORANGLE1, "FrameVectorAngle1", TeltaVikHelpIDs.None, m_frameVectorAngle1, "",
					0.0,true,CGUIProperty.EStyle.Edit);
			}
		}

		/// <summary>
		/// Lists the read-only result fields. ColorValue is offered only when offline or when the
		/// sequence's camera is a CompactVision camera.
		/// </summary>
		public override void GetGUIResults( CGUIResults results )
		{
			// The camera is looked up by the sequence's camera index before the list is built,
			// because its type decides whether ColorValue is shown.
			CNetworkCamera camera = Vision.NetworkCameras[Sequence.Camera];
			results.RemoveAll();

			results.Create( TeltaVikProps.VP_CAMERAX,      "CameraX",      TeltaVikHelpIDs.VPHID_CAMERAX,      CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_CAMERAY,      "CameraY",      TeltaVikHelpIDs.VPHID_CAMERAY,      CGUIProperty.EStyle.ReadOnly );
			if( Vision.OffLineMode || (camera.CameraType == CNetworkCamera.ECameraType.CompactVision) )
				results.Create( TeltaVikProps.VP_COLORVALUE,   "ColorValue",   TeltaVikHelpIDs.VPHID_COLORVALUE,   CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_FOUND,        "Found",        TeltaVikHelpIDs.VPHID_FOUND,        
				CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_PIXELX,       "PixelX",       TeltaVikHelpIDs.VPHID_PIXELX,       CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_PIXELY,       "PixelY",       TeltaVikHelpIDs.VPHID_PIXELY,       CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_ROBOTX,       "RobotX",       TeltaVikHelpIDs.VPHID_ROBOTX,       CGUIProperty.EStyle.ReadOnly );
			results.Create( TeltaVikProps.VP_ROBOTY,       "RobotY",       TeltaVikHelpIDs.VPHID_ROBOTY,       CGUIProperty.EStyle.ReadOnly );
		}


		/// <summary>
		/// Centers the label horizontally on the scaled point and places it 20 pixels above. If
		/// that would put its top at 1 or less, it goes 20 below instead. For example, with y=30
		/// and height 15, 30-15-20=-5, so the label top becomes 50.
		/// </summary>
		public override Rectangle GetLabelRect()
		{
			Rectangle labelRect = new Rectangle();

			CVisWindow searchWin = m_searchWin;
			CGDI gdi = Vision.GDI;
			int x = gdi.ToXScale( searchWin.X1 );
			int y = gdi.ToYScale( searchWin.Y1 );

			labelRect.Width = Vision.GDI.TextWidth( GetLabel() );
			labelRect.Height = Vision.GDI.TextHeight;
			labelRect.X = x - ( labelRect.Width/2 );
			if( (y - labelRect.Height - 20) > 1 )
				labelRect.Y = y - labelRect.Height - 20;
			else
				labelRect.Y = y + 20;
			return labelRect;
		}

		public override void Initialize()
		{
		}

		/// <summary>
		/// The base data is loaded first, then this step's keys under "Sequence{n}/Step{m}/".
		/// Values go straight into the fields, bypassing the setters, so nothing is sent to the
		/// camera or marked changed.
		/// </summary>
		public override bool Load(CWBCommon wb)
		{
			// Read In The Information For This Step
			bool retValue = base.Load( wb );
			int stepNo = m_stepNumber;
      string path = string.Format("Sequence{0}/Step{1}/",Sequence.SequenceNumber,stepNo);

			// Line references are stored as step numbers and default to 0 (no line).
			m_lineStep1 = wb.EnvGetValue( path + "LineObject1", 0 );
			m_lineStep2 = wb.EnvGetValue( path + "LineObject2", 0 );
			m_pointType = (CVPoint.EPointType) wb.EnvGetValue( path + "PointType" , 0 );
			// The same X and Y keys fill both corners, so the window stays a single point; each
			// defaults to 100.
			m_searchWin.X1    = wb.EnvGetValue( path + "X", 100 );
			m_searchWin.X2    = wb.EnvGetValue( path + "X", 100 );
			m_searchWin.Y1    = wb.EnvGetValue( path + "Y", 100 );
			m_searchWin.Y2    = wb.EnvGetValue( path + "Y", 100 );
      
			return retValue;
		}

		public override void UpdateGUIResults(CGUIResults results)
		{
			base.UpdateGUIResults( results );
		}


		/// <summary>
		/// Re-derives the position from the referenced lines. If a source line is not in Run mode,
		/// a running point is dropped back to Design so it does not report a stale result.
		/// </summary>
		public override void UpdatePosition()
		{
			switch( m_pointType )
			{
				case EPointType.Screen:
					break;
				case EPointType.Midpoint:
					int lineStep = m_lineStep1;
					if( lineStep > 0 )
					{
						CVLine line = (CVLine) Sequence[lineStep];
						// Only the first corner is moved here, so X2/Y2 keep their previous
						// values.
						m_searchWin.X1 = line.m_searchWin.CenterX;
						m_searchWin.Y1 = line.m_searchWin.CenterY;
						if( line.Mode != EMode.Run && Mode == CVisionObject.EMode.Run)
							Mode = CVisionObject.EMode.Design;
					}
					break;
				case EPointType.Intersection:
					int lineStep1 = m_lineStep1;
					int lineStep2 = m_lineStep2;
					if( lineStep1 > 0 && lineStep2 > 0 )
					{
						// See if we are running those 2 lines or not and change the run mode accordingly
						CVLine line1  = (CVLine) Sequence[lineStep1];
						CVLine line2  = (CVLine) Sequence[lineStep2];
						MakeIntersection();
						// If either line is not running, a point in Run mode switches to Design.
						if( (( line1.Mode != CVisionObject.EMode.Run) || ( line2.Mode != EMode.Run )) &&
							( Mode == CVisionObject.EMode.Run) )
							this.Mode = CVisionObject.EMode.Design;
					}
					break;
			}
		}


		/// <summary>
		/// Create an Intersection the 2 lines this point is attached to
		/// </summary>
		private void MakeIntersection()
		{
			double X;
			double Y;
			// Y values are flipped to a y-up system so the line equations use ordinary
			// orientation; the solution is flipped back below.
			double VideoHeight = Vision.VideoHeight;
			double[,] matrix = new double[2,2];
			double[] results = new double[2];
			double[] solutions = new double[2];
			double tmpX = 0.0;
			double tmpY = 0.0;

			// The Definition for the 1st line we are interested in
			CVLine line1  = (CVLine) Sequence[m_lineStep1];
			double line1X1 = line1.m_searchWin.X1;
			double line1Y1 = VideoHeight - line1.m_searchWin.Y1;
			double line1X2 = line1.m_searchWin.X2;
			double line1Y2 = VideoHeight - line1.m_searchWin.Y2;

			// The Definition for the 2nd line we are interested in
			CVLine line2  = (CVLine) Sequence[m_lineStep2];
			double line2X1 = line2.m_searchWin.X1;
			double line2Y1 = VideoHeight - line2.m_searchWin.Y1;
			double line2X2 = line2.m_searchWin.X2;
			double line2Y2 = VideoHeight - line2.m_searchWin.Y2;
      
			// Each line is written as dy*x - dx*y = dy*x1 - dx*y1. For the line (0,100)-(10,100),
			// dy=0 and dx=10, giving -10y = -1000, so y=100.
			double deltaX13 = line1Y2-line1Y1;
			double deltaX23 = line1X2-line1X1;
			double deltaX4 = line2Y2-line2Y1;
			double deltaX5 = line2X2 - line2X1;

			matrix[0,0] = deltaX13;
			matrix[0,1]   = deltaX23 * -1;
			matrix[1,0] = deltaX4;
			matrix[1,1]   = deltaX5 * -1;

			results[0] = (deltaX23 * line1Y1 - deltaX13 * line1X1 ) * -1;
			results[1] = (deltaX5 * line2Y1  - deltaX4  * line2X1 ) * -1;
            
			// solutions[0] receives x and solutions[1] receives y in the flipped system.
			CMath.SolveLinearEquations(2, matrix, results, solutions);
            
			// Very distant intersections are pinned to ±32760 according to the sign of the solved
			// x.
			if( Math.Abs( solutions[0] ) > 32760 )
			{
				int tempint0;
				if(solutions[0] > 0)
					tempint0 = 32760;
				else
					tempint0 = -32760;
				X = (int)(tempint0);
			}
			else
				X = solutions[0];

			// When the converted y exceeds 32760 in magnitude, Y is set to ±32760, with the sign
			// taken from the solved y.
			if( Math.Abs( VideoHeight -solutions[1] ) > 32760 )
			{
				int tempint1;
				if(solutions[1] > 0)
					tempint1 = 32760;
				else
					tempint1 = -32760;
				Y = (int)(tempint1);
			}
			else
				Y = VideoHeight -solutions[1];

			// The stored position changes only when the intersection lies strictly inside the
			// video frame; otherwise the previous location is kept.
			if( X > 1 && X < Vision.VideoWidth && Y > 1 && Y < VideoHeight)
			{
				// Adding 0.5 and truncating rounds to the nearest pixel, so 12.6 becomes 13 and
				// 12.4 becomes 12.
				if (X >0)
					tmpX = X + .5;
				else
					tmpX = X - .5;

				m_searchWin.X1 = (int)tmpX;
				
				if (Y>0)
					tmpY = Y + .5;
				else
					tmpY = Y - .5;

				m_searchWin.Y1 = (int) tmpY;
			}
		}

		/// <summary>
		/// Consumes the line at index and advances index by one. The field order is caption, found
		/// flag ("0" means not found), pixel X/Y, camera X/Y and robot X/Y. Found color, graphics
		/// and color value follow as optional fields.
		/// </summary>
		public override int ReadResultData(ref int index, string[] dataLines)
		{
			// Get the Results data
			string[] split = dataLines[index++].Split(',');
			m_caption   = split[0];
			m_results[0].Found      = ( split[1] != "0" );
			
			m_results[0].PixelX     = double.Parse(split[2]);
			m_results[0].PixelY     = double.Parse(split[3]);
			m_results[0].CameraX    = double.Parse(split[4]);
			m_results[0].CameraY    = double.Parse(split[5]);
			m_results[0].RobotX     = double.Parse(split[6]);
			m_results[0].RobotY     = double.Parse(split[7]);

			// Rounds half away from zero: 2.5 becomes 3 and -3.5 becomes -4. The window then
			// collapses onto that pixel.
			m_searchWin.X1 = (int) (m_results[0].PixelX > 0 ? m_results[0].PixelX + 0.5 : m_results[0].PixelX - 0.5);
			m_searchWin.Y1 = (int) (m_results[0].PixelY > 0 ? m_results[0].PixelY + 0.5 : m_results[0].PixelY - 0.5);
			m_searchWin.X2 = m_searchWin.X1;
			m_searchWin.Y2 = m_searchWin.Y1;

			// Lines with only eight fields leave the current found color and graphics settings
			// unchanged.
			if (split.Length>8)
				m_foundColor = (EFoundColor) int.Parse( split[8]);

			if (split.Length>9)
				m_graphics   = (EGraphics) int.Parse(split[9]);
			
			int ColorValue;
			if (split.Length>10)
				ColorValue = int.Parse(split[10]);
			else
				ColorValue = 0;

			m_pointResults.ColorValue = ColorValue;
			
			// An abort step of 0 means no abort. Otherwise, steps after it are marked Aborted; for
			// example, with abort step 4, step 6 is Aborted and step 3 is Run.
			int abortStep = Sequence.AbortStep;
			if( abortStep > 0 && m_stepNumber > abortStep )
				Mode = CVisionObject.EMode.Aborted;
			else
				Mode    = CVisionObject.EMode.Run;

			m_hasResults = true;

			return 0;
		}
	}
}
