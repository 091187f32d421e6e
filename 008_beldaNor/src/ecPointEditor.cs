/*
 * A grid editor for a table of robot points, where each DataTable row holds one point, its
 * coordinates are kept as formatted strings, and a Defined flag marks the rows in use. InitGrid
 * builds the table's 24 columns once and binds them to the UltraGrid. LoadGrid fills the table
 * with NumberOfPoints undefined rows numbered from FirstPointNumber, and UpdateDisplay hides
 * columns to suit DisplayMode and Utils.RCMode. The Points indexer converts between a row and a
 * CRobotPoint; LoadFile, SaveFile, Copy, Cut, Paste and the Delete key all go through it. Grid
 * event handlers filter keystrokes, validate and format cells, fill defaults while a cell is
 * edited, and pass changes on as DataChanged, PointChanged, SelectionChanged and ReadOnlyEdit
 * events, while m_changed tracks unsaved edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Runtime.CompilerServices;

namespace beldaNor
{
	public partial class ecPointEditor : UserControl
	{
		/// <summary>
		/// Carried by every DataChanged event. LabelChanged is set to true only by the grid's
		/// CellChange handler, when the edited cell is in the Name column (index 1); it stays false
		/// for indexer writes, Cut, Paste and Delete.
		/// </summary>
		public class DataChangedEventArgs : EventArgs
		{
			public bool LabelChanged;

			public DataChangedEventArgs()
			{
				LabelChanged = false;
			}
		}

		/// <summary>
		/// Built by AfterSelectChange and by the edit box's mouse-up and key-up handlers. Both
		/// flags default to false, and each handler sets them from the grid's row selection and the
		/// active cell's selected text.
		/// </summary>
		public class SelectionChangedEventArgs : EventArgs
		{
			public bool TextSelected;  // Text within a single cell.
			public bool RowsSelected;

			public SelectionChangedEventArgs()
			{
			}
		}

		/// <summary>
		/// Passed to ValidationError before ValidateActiveCell shows its message box. A handler
		/// that sets CancelErrorMessage to true suppresses the box, but the cell is still rejected.
		/// </summary>
		public class ValidationErrorEventArgs : EventArgs
		{
			public bool CancelErrorMessage;

			public ValidationErrorEventArgs()
			{
			}
		}

		/// <summary>
		/// Raised once for each point changed by Cut, Paste or the Delete key, after the row has
		/// been written, and carries the CRobotPoint that was stored.
		/// </summary>
		public class PointChangedEventArgs : EventArgs
		{
			public int				PointNumber;
			public CRobotPoint		Point;

			public PointChangedEventArgs(int pointNumber, CRobotPoint point)
			{
				PointNumber = pointNumber;
				Point = point;
			}
		}

		/// <summary>
		/// These values are written to the point file as integers under "DisplayMode" when
		/// SaveDisplayMode is set, and LoadFile casts them back, so changing a number changes how
		/// existing files open. UpdateDisplay compares the current mode against these members to
		/// choose which columns are visible.
		/// </summary>
		public enum EDisplayModes
		{
			Cartesian	= 8,
			SevenAxis	= 7,
			SixAxis		= 4,
			Joint		= 3,
			Scara		= 2,
			None		= 0,
			All			= 1,
			Tool		= 6,
			DHS			= 5,
			// Names 003 uses: the point-file window (Pts) opens in the editor's own default mode,
			// the designer's setting (Crd) is the Cartesian one.
			Pts			= SixAxis,
			Crd			= Cartesian,
		}

		/// <summary>
		/// Values for ScrollBars (an int): only None (0) is applied to the grid.
		/// </summary>
		public static class ScrollBarsType
		{
			public const int None = (int)System.Windows.Forms.ScrollBars.None;
			public const int WithPlus = (int)System.Windows.Forms.ScrollBars.Both;
		}
	
		/// <summary>
		/// This is the default row count for NumberOfPoints and the starting value of Copy's search
		/// for the lowest point number. Because it is a mutable static, changing it affects the
		/// defaults of instances created afterwards and every later Copy.
		/// </summary>
		public static int MAX_POINTS = 1000;

		/// <summary>
		/// Handler signatures for the control's events; the handlers typed with EventArgs carry no
		/// data.
		/// </summary>
		public delegate void DataChangedEventHandler(object sender, DataChangedEventArgs e);
		public delegate void RowActivatedEventHandler(object sender, EventArgs e);
		public delegate void AfterCellUpdateEventHandler(object sender, EventArgs e);
		public delegate void ReadOnlyEditEventHandler(object sender, EventArgs e);
		public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
		public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);
		public delegate void PointChangedEventHandler(object sender, PointChangedEventArgs e);

		public event AfterCellUpdateEventHandler AfterCellUpdate;
		public event RowActivatedEventHandler RowActivated;
		public event DataChangedEventHandler DataChanged;
		public event ReadOnlyEditEventHandler ReadOnlyEdit;
		public event SelectionChangedEventHandler SelectionChanged;
		public event ValidationErrorEventHandler ValidationError;
		public event PointChangedEventHandler PointChanged;

		/// <summary>
		/// When true, LoadGrid resizes the control to Utils.CalcGridHeight after it refills the
		/// rows.
		/// </summary>
		private bool				m_adjustHeight;
		/// <summary>
		/// Backing store bound to dgPoints and created once by InitGrid; it is null before then.
		/// Column indexes are used directly throughout: 0 Number, 1 Name, 2–10 X Y Z U V W R S T
		/// (strings), 11 Local, 12 Hand, 13 Elbow, 14 Wrist, 15–18 J1/J2/J4/J6 flags, 19–20 J1/J4
		/// angles (strings), 21 Description, 22 Defined, 23 SimVisible.
		/// </summary>
		private DataTable			m_dataTable;
		/// <summary>
		/// Flag for unsaved edits. CellChange, Cut, Paste and Delete set it; LoadFile and a
		/// successful SaveFile clear it. The BeforeCellUpdate and BeforeExitEditMode handlers
		/// validate only while it is true.
		/// </summary>
		private bool				m_changed;
		private EDisplayModes		m_displayMode;
		/// <summary>
		/// Point number of row 0. Wherever a point number is mapped to a row, the row index is the
		/// number minus this value; for example, with 100, point 105 is row 5.
		/// </summary>
		private int					m_firstPointNumber;
		/// <summary>
		/// Becomes true once InitGrid has built the table and columns. Properties that touch
		/// columns or rows check it and, until then, do nothing or return -1 or null.
		/// </summary>
		private bool				m_gridInit;
		/// <summary>
		/// When true, ValidateActiveCell accepts any cell without checking it.
		/// </summary>
		private bool				m_noValidationError;
		private string				m_numberCaption;
		/// <summary>
		/// Used by UpdateDisplay in Joint mode: more than 4 joints shows V, and more than 5 also
		/// shows W. It is saved and loaded only in the RCPLUS_60 and RCPLUS_70 modes.
		/// </summary>
		private int 				m_numberOfJoints;
		private int 				m_numberOfRowScrollRegions;
		private int 				m_numberOfPoints;
		private bool				m_readOnly;
		/// <summary>
		/// When true, SaveFile writes m_displayMode and LoadFile reads it back; when false, the
		/// mode is neither saved nor restored.
		/// </summary>
		private bool				m_saveDisplayMode;
		private int 				m_scrollBars;
		/// <summary>
		/// Hides Name, Description, Local, Hand, Elbow, Wrist, the four flags and the J1 angle, so
		/// that only coordinate columns and Number remain.
		/// </summary>
		private bool 				m_showCoordsOnly;
		private bool 				m_showDefinedOnly;
		private bool 				m_showRowSelectors;
		/// <summary>
		/// Besides showing R, m_showR makes CellChange and BeforeRowUpdate fill an empty R with
		/// "0.000"; m_showS and m_showT do the same for S and T in CellChange. All three are stored
		/// in the file only in the RCPLUS_60 and RCPLUS_70 modes.
		/// </summary>
		private	bool				m_showR;
		private	bool				m_showS;
		private	bool				m_showT;

		private Infragistics.Win.UltraWinGrid.UltraGrid dgPoints;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent creates dgPoints but not its table. The grid is built later, either
		/// by the Load handler or by LoadFile.
		/// </summary>
		public ecPointEditor()
		{
			try
			{
				m_gridInit = false;

				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Default property values.
				m_displayMode = EDisplayModes.SixAxis;
				m_showCoordsOnly = false;
				m_showDefinedOnly = false;
				m_numberOfPoints = MAX_POINTS;
				m_numberOfRowScrollRegions = 2;
				m_showRowSelectors = true;
				m_firstPointNumber = 0;
				m_numberCaption = "Number";
				m_adjustHeight = false;
				m_scrollBars = (int)System.Windows.Forms.ScrollBars.Both;
				m_noValidationError = false;
				// With the default of 4 joints, Joint mode hides both V and W until NumberOfJoints
				// is raised.
				m_numberOfJoints = 4;
				m_saveDisplayMode = false;
				m_showR = false;
				m_showS = false;
				m_showT = false;
			}
			catch (System.Exception)
			{
				// Releases what InitializeComponent created before the exception is passed on.
				Dispose();
				throw;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is released only on the Dispose() path, not when called
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//////////////////////////////////////////////////////////////////////
		// Event raisers
		//////////////////////////////////////////////////////////////////////

		private void RaiseAfterCellUpdate(object sender, EventArgs e)
		{
			// Each raiser invokes its event only when a handler is attached, so raising with no
			// subscribers does nothing.
			if (AfterCellUpdate != null)
			{
				AfterCellUpdate(sender, e);
			}
		}

		private void RaiseRowActivated(object sender, EventArgs e)
		{
			if (RowActivated != null)
			{
				RowActivated(sender, e);
			}
		}

		/// <summary>
		/// LoadFile depends on this null check: it sets DataChanged to null while it writes rows,
		/// which silences the indexer's calls here.
		/// </summary>
		private void RaiseDataChanged(object sender, DataChangedEventArgs e)
		{
			if (DataChanged != null)
			{
				DataChanged(sender, e);
			}
		}

		private void RaiseReadOnlyEdit(object sender, EventArgs e)
		{
			if (ReadOnlyEdit != null)
			{
				ReadOnlyEdit(sender, e);
			}
		}

		private void RaiseSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (SelectionChanged != null)
			{
				SelectionChanged(sender, e);
			}
		}

		private void RaiseValidationError(object sender, ValidationErrorEventArgs e)
		{
			if (ValidationError != null)
			{
				ValidationError(sender, e);
			}
		}

		private void RaisePointChanged(object sender, PointChangedEventArgs e)
		{
			if (PointChanged != null)
			{
				PointChanged(sender, e);
			}
		}

		//////////////////////////////////////////////////////////////////////
		// Properties
		//////////////////////////////////////////////////////////////////////

		public int ActiveRowIndex
		{
			// Returns -1 before the grid exists. LoadFile reads this value first, so on a first
			// load there is no row to restore.
			get
			{
                if (m_gridInit)
                {
                    return dgPoints.ActiveRow.Index;
                }
                else
                {
                    return -1;
                }
			}
			// Clears the row selection first so that the new active row is not merged into an
			// existing multi-row selection. value is used directly as a grid row index, and
			// nothing happens before InitGrid.
			set
			{
				if (m_gridInit)
				{
                    dgPoints.Selected.Rows.Clear();
                    dgPoints.ActiveRow = dgPoints.Rows[value];
				}
			}
		}

		/// <summary>
		/// Read only by LoadGrid, after it refills the rows.
		/// </summary>
		public bool AdjustHeight
		{
			get
			{
				return m_adjustHeight;
			}
			set
			{
				m_adjustHeight = value;
			}
		}

		/// <summary>
		/// DataChanged fires only on the change from false to true. Setting true when it is already
		/// true, or setting false, raises nothing.
		/// </summary>
		public bool Changed
		{
			get
			{
				return m_changed;
			}
			set
			{
				if (value == true && m_changed == false)
				{
					RaiseDataChanged(this, new DataChangedEventArgs());
				}
				m_changed = value;
			}
		}

		/// <summary>
		/// True when the clipboard holds data under the custom format that Copy writes. Paste uses
		/// it to choose between pasting points and pasting plain text into a cell.
		/// </summary>
		public static bool ClipboardHasPoints
		{
			get
			{
				return Clipboard.ContainsData("SPELPOINTS2");
			}
		}

		// Column captions by index.
		public string get_ColCaptions(int index)
		{
			// Uses the m_dataTable column indexes to address band 0's columns, and returns null
			// before the grid is built.
			if (m_gridInit)
			{
				return dgPoints.DisplayLayout.Bands[0].Columns[index].Header.Caption;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// A caption set before InitGrid is lost, because InitGrid assigns its own captions. Only
		/// column 0's caption, through NumberCaption, is remembered across initialization.
		/// </summary>
		public void set_ColCaptions(int index, string newValue)
		{
			if (m_gridInit)
			{
				dgPoints.DisplayLayout.Bands[0].Columns[index].Header.Caption = newValue;
			}
		}

		/// <summary>
		/// Setting the mode does not refresh the grid; the columns change at the next
		/// UpdateDisplay, which LoadFile calls at its end.
		/// </summary>
		public EDisplayModes  DisplayMode
		{
			get
			{
				return m_displayMode;
			}
			set
			{
				m_displayMode = value;
			}
		}

		/// <summary>
		/// Stored so that InitGrid can apply it later, and applied to column 0 at once if the grid
		/// already exists.
		/// </summary>
		public string NumberCaption
		{
			get
			{
				return m_numberCaption;
			}
			set
			{
				m_numberCaption = value;
				if (m_gridInit)
				{
                    dgPoints.DisplayLayout.Bands[0].Columns[0].Header.Caption = m_numberCaption;
				}
			}
		}

		/// <summary>
		/// Once the grid exists, setting this rebuilds every row through LoadGrid, which discards
		/// all points and activates row 0. m_changed is not touched.
		/// </summary>
		public int NumberOfPoints
		{
			get
			{
				return m_numberOfPoints;
			}
			set
			{
				m_numberOfPoints = value;
				if (m_gridInit)
				{
					LoadGrid(true);
				}
			}
		}

		/// <summary>
		/// Indexed by row, not by point number: row = point number − FirstPointNumber. The getter
		/// builds a CRobotPoint from the row, and the setter writes a point into the row and raises
		/// DataChanged. Both need InitGrid to have run, because m_dataTable is null until then.
		/// </summary>
		[IndexerName("Points")]
		public CRobotPoint this[int index]
		{
			get
			{
				CRobotPoint point = null;
				DataRow row = null;

				// A new point is built on each call, so callers can modify it without touching the
				// table until they assign it back.
				point = new CRobotPoint();
				point.ClearData();

				row = m_dataTable.Rows[index];

				point.Number = (int)row[0];
				// The Defined cell must not be null here; LoadGrid writes it for every row.
				point.Defined = (bool)row[22];

				point.UndefinedData.Clear();

				// An undefined row yields only Number and Defined, and none of its other cells are
				// read.
				if (point.Defined)
				{
					// A null Name is written back into the row as an empty string, so reading a
					// point can modify the table.
					if (Convert.IsDBNull(row[1]))
					{
						row[1] = "";
					}
					point.Name = (string)row[1];
					if (!Convert.IsDBNull(row[21]))
					{
						point.Description = (string)row[21];
					}
					// Each coordinate cell that is null or empty sets the matching UndefinedData
					// flag and leaves the coordinate at 0.0.
					GetCoord(row, 2, ref point.X, ref point.UndefinedData.X);
					GetCoord(row, 3, ref point.Y, ref point.UndefinedData.Y);
					GetCoord(row, 4, ref point.Z, ref point.UndefinedData.Z);
					GetCoord(row, 5, ref point.U, ref point.UndefinedData.U);
					GetCoord(row, 6, ref point.V, ref point.UndefinedData.V);
					GetCoord(row, 7, ref point.W, ref point.UndefinedData.W);
					GetCoord(row, 8, ref point.R, ref point.UndefinedData.R);
					GetCoord(row, 9, ref point.S, ref point.UndefinedData.S);
					GetCoord(row, 10, ref point.T, ref point.UndefinedData.T);
					// Local has no undefined flag; a null cell leaves whatever ClearData set.
					if (!Convert.IsDBNull(row[11]))
					{
						point.Local = (int)row[11];
					}
					// Hand, Elbow and Wrist are stored as display strings. Only "Lefty", "Below"
					// and "Flip" set their flag to true, any other text leaves the flag as
					// ClearData set it, and a null cell marks the field undefined.
					if (!Convert.IsDBNull(row[12]))
					{
						if ((string)row[12] == "Lefty")
						{
							point.Lefty = true;
						}
					}
					else
					{
						point.UndefinedData.Hand = true;
					}
					if (!Convert.IsDBNull(row[13]))
					{
						if ((string)row[13] == "Below")
						{
							point.Below = true;
						}
					}
					else
					{
						point.UndefinedData.Elbow = true;
					}
					if (!Convert.IsDBNull(row[14]))
					{
						if ((string)row[14] == "Flip")
						{
							point.Flip = true;
						}
					}
					else
					{
						point.UndefinedData.Wrist = true;
					}
					// The flag columns are Int32, and a null cell marks the flag undefined instead
					// of being read.
					if (!Convert.IsDBNull(row[15]))
					{
						point.J1Flag = (int)row[15];
                    }
                    else
                    {
						point.UndefinedData.J1Flag = true;
					}
					if (!Convert.IsDBNull(row[16]))
					{
						point.J2Flag = (int)row[16];
                    }
                    else
                    {
						point.UndefinedData.J2Flag = true;
					}
					if (!Convert.IsDBNull(row[17]))
					{
						point.J4Flag = (int)row[17];
                    }
                    else
                    {
						point.UndefinedData.J4Flag = true;
					}
					if (!Convert.IsDBNull(row[18]))
					{
						point.J6Flag = (int)row[18];
                    }
                    else
                    {
						point.UndefinedData.J6Flag = true;
					}
					GetCoord(row, 19, ref point.J1Angle, ref point.UndefinedData.J1Angle);
					GetCoord(row, 20, ref point.J4Angle, ref point.UndefinedData.J4Angle);
					// SimVisible is read only when the cell is present; LoadGrid writes it for
					// every new row.
					if (!Convert.IsDBNull(row[23]))
					{
                        point.SimVisible = (bool)row[23];
                    }
                }

                return point;
			}
			// Writes value into row index. row[0] takes value.Number, so the point must already
			// carry that row's number: LoadFile maps rows by Number, and Paste sets Number from
			// the target row.
			set
			{
				DataRow row = null;
				DataChangedEventArgs dceArgs = null;

				row = null;
				dceArgs = new DataChangedEventArgs();

				row = m_dataTable.Rows[index];
				// Fields whose UndefinedData flag is set are skipped, so those cells keep whatever
				// they held before.
				if (value.Defined == true)
				{
					row[0] = value.Number;
					row[22] = true;
					row[1] = value.Name;
					row[21] = value.Description;
					if (value.UndefinedData.X == false)
					{
						double x = value.X;
						// Each coordinate goes through ToString("0.000") and then FormatCoord. For
						// example, X = 12.3456 becomes "12.346"; its decimal point is at position
						// 2, so FormatCoord re-renders the parsed float as "12.346".
						row[2] = FormatCoord(x.ToString("0.000"));
					}

					if (value.UndefinedData.Y == false)
					{
						double y = value.Y;
						row[3] = FormatCoord(y.ToString("0.000"));
					}

					if (value.UndefinedData.Z == false)
					{
						double z = value.Z;
						row[4] = FormatCoord(z.ToString("0.000"));
					}

					if (value.UndefinedData.U == false)
					{
						double u = value.U;
						row[5] = FormatCoord(u.ToString("0.000"));
					}

					if (value.UndefinedData.V == false)
					{
						double v = value.V;
						row[6] = FormatCoord(v.ToString("0.000"));
					}

					if (value.UndefinedData.W == false)
					{
						double w = value.W;
						row[7] = FormatCoord(w.ToString("0.000"));
					}
					
					if (value.UndefinedData.R == false)
					{
						double r = value.R;
						row[8] = FormatCoord(r.ToString("0.000"));
					}

					if (value.UndefinedData.S == false)
					{
						double s = value.S;
						row[9] = FormatCoord(s.ToString("0.000"));
					}

					if (value.UndefinedData.T == false)
					{
						double t = value.T;
						row[10] = FormatCoord(t.ToString("0.000"));
					}

					// Local is written for every defined point, since it has no undefined flag.
					row[11] = value.Local;

					// Hand, Elbow and Wrist are written as the same strings that InitGrid's
					// drop-down value lists offer and that the getter compares.
					if (value.UndefinedData.Hand == false)
					{
						if (value.Lefty)
						{
							row[12] = "Lefty";
						}
						else
						{
							row[12] = "Righty";
						}
					}

					if (value.UndefinedData.Elbow == false)
					{
						if (value.Below)
						{
							row[13] = "Below";
						}
						else
						{
							row[13] = "Above";
						}
					}

					if (value.UndefinedData.Wrist == false)
					{
						if (value.Flip)
						{
							row[14] = "Flip";
						}
						else
						{
							row[14] = "NoFlip";
						}
					}

					if (value.UndefinedData.J1Flag == false)
					{
						row[15] = value.J1Flag;
					}

					if (value.UndefinedData.J2Flag == false)
					{
						row[16] = value.J2Flag;
					}

					if (value.UndefinedData.J4Flag == false)
					{
						row[17] = value.J4Flag;
					}

					if (value.UndefinedData.J6Flag == false)
					{
						row[18] = value.J6Flag;
					}

					if (value.UndefinedData.J1Angle == false)
					{
						double j1 = value.J1Angle;
						row[19] = FormatCoord(j1.ToString("0.000"));
					}

					if (value.UndefinedData.J4Angle == false)
					{
						double j4 = value.J4Angle;
						row[20] = FormatCoord(j4.ToString("0.000"));
					}
					row[23] = value.SimVisible;
				}
				else
				{
					// Clears every field except Number. Defined and SimVisible receive the text
					// "False", which the bool columns convert on assignment, so the row reads back
					// as undefined.
					bool bFalse = false;
					bool bTrue = false;

					row[22] = bFalse.ToString();
					row[1] = "";
					row[2] = DBNull.Value;
					row[3] = DBNull.Value;
					row[4] = DBNull.Value;
					row[5] = DBNull.Value;
					row[6] = DBNull.Value;
					row[7] = DBNull.Value;
					row[8] = DBNull.Value;
					row[9] = DBNull.Value;
					row[10] = DBNull.Value;
					row[11] = DBNull.Value;
					row[12] = DBNull.Value;
					row[13] = DBNull.Value;
					row[14] = DBNull.Value;
					row[15] = DBNull.Value;
                    row[16] = DBNull.Value;
					row[17] = DBNull.Value;
					row[18] = DBNull.Value;
					row[19] = DBNull.Value;
					row[20] = DBNull.Value;
					row[21] = DBNull.Value;
					row[23] = bTrue.ToString();
				}

				// DataChanged fires on every write, whether the point is defined or not. m_changed
				// is left alone, so callers that count as user edits set it themselves.
				RaiseDataChanged(this, dceArgs);
			}
		}

		/// <summary>
		/// Like NumberOfPoints, setting this after InitGrid rebuilds and empties every row. For
		/// example, with 1000 points and a value of 1, the rows hold points 1 to 1000.
		/// </summary>
		public int FirstPointNumber
		{
			get
			{
				return m_firstPointNumber;
			}
			set
			{
                m_firstPointNumber = value;
				if (m_gridInit)
				{
					LoadGrid(true);
				}
			}
		}

		public bool NoValidationError
		{
			get
			{
				return m_noValidationError;
			}
			set
			{
				m_noValidationError = value;
			}
		}

		/// <summary>
		/// Does not refresh the grid; the new count takes effect at the next UpdateDisplay.
		/// </summary>
		public int NumberOfJoints
		{
			get
			{
				return m_numberOfJoints;
			}
			set
			{
				m_numberOfJoints = value;
			}
		}

		/// <summary>
		/// Scans the rows and stops at the first one whose Defined cell is true. Returns false for
		/// an empty table, and requires InitGrid to have run.
		/// </summary>
		public bool PointsDefined
		{
			get
			{
				int i;
				DataRow row = null;

				for (i = 0; i < m_dataTable.Rows.Count; i++)
				{
					row = m_dataTable.Rows[i];
					if ((bool)row[22] == true)
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Only the grid's own input handlers check this flag (KeyDown, KeyPress, drop-down opening
		/// and the edit box's mouse-down), refusing the edit and raising ReadOnlyEdit.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return m_readOnly;
			}
			set
			{
				m_readOnly = value;
			}
		}

		/// <summary>
		/// Applied to the grid at once if it exists; otherwise InitGrid applies it.
		/// </summary>
		public int RowScrollRegions
		{
			get
			{
				return m_numberOfRowScrollRegions;
			}
			set
			{
				m_numberOfRowScrollRegions = value;
				if (m_gridInit)
				{
                    dgPoints.DisplayLayout.MaxRowScrollRegions = m_numberOfRowScrollRegions;
				}
			}
		}

		/// <summary>
		/// Counts whole rows selected through the row selectors, not text selected inside a cell.
		/// </summary>
		public bool RowsSelected
		{
			get
			{
                return dgPoints.Selected.Rows.Count > 0;
            }
        }

        public bool SaveDisplayMode
		{
			get
			{
				return m_saveDisplayMode;
			}
			set
			{
				m_saveDisplayMode = value;
			}
		}

		/// <summary>
		/// Only 0 changes the grid, removing its scrollbars. Any other value is stored and returned
		/// by the getter but never applied by this setter.
		/// </summary>
		public int ScrollBars
		{
			get
			{
				return m_scrollBars;
			}
			set
			{
				m_scrollBars = value;
				if (value == 0)
				{
					dgPoints.DisplayLayout.Scrollbars = Scrollbars.None;
				}
			}
		}

		/// <summary>
		/// Unlike the other display settings, this one refreshes the grid immediately.
		/// UpdateDisplay returns at once before InitGrid, and InitGrid applies the flag itself.
		/// </summary>
		public bool ShowCoordsOnly
		{
			get
			{
				return m_showCoordsOnly;
			}
			set
			{
				m_showCoordsOnly = value;
				UpdateDisplay();
			}
		}

		public bool ShowDefinedOnly
		{
			get
			{
				return m_showDefinedOnly;
			}
			set
			{
				m_showDefinedOnly = value;
			}
		}

		/// <summary>
		/// Applied at once when the grid exists; InitGrid applies the stored value otherwise.
		/// </summary>
		public bool ShowRowSelectors
		{
			get
			{
				return m_showRowSelectors;
			}
			set
			{
				m_showRowSelectors = value;
				if (m_gridInit)
				{
					if (m_showRowSelectors)
					{
                        dgPoints.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                    }
                    else
                    {
                        dgPoints.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                    }
                }
			}
		}

		/// <summary>
		/// ShowR, ShowS and ShowT do not refresh the grid, and take effect at the next
		/// UpdateDisplay.
		/// </summary>
		public bool ShowR
		{
			get
			{
				return m_showR;
			}
			set
			{
				m_showR = value;
			}
		}

		public bool ShowS
		{
			get
			{
				return m_showS;
			}
			set
			{
				m_showS = value;
			}
		}

		public bool ShowT
		{
			get
			{
				return m_showT;
			}
			set
			{
				m_showT = value;
			}
		}

		/// <summary>
		/// True only while a cell is in edit mode, the cell is in the Name or a coordinate column
		/// (1–10), and some of its text is selected. Selected text in Description (21) counts as
		/// false here.
		/// </summary>
		public bool TextSelected
		{
			get
			{
				if ((dgPoints.CurrentState & UltraGridState.InEdit) != UltraGridState.InEdit)
				{
					return false;
				}
				if (dgPoints.ActiveCell.Column.Index >= 1 &&
                    dgPoints.ActiveCell.Column.Index <= 10)
				{
                    return (dgPoints.ActiveCell != null && dgPoints.ActiveCell.SelText != "");
                }
                return false;
			}
		}

		//////////////////////////////////////////////////////////////////////
		// Methods
		//////////////////////////////////////////////////////////////////////

		public void ClearAll()
		{
			// Rebuilds all rows as undefined and activates row 0. No DataChanged event is raised,
			// and m_changed keeps its value.
			LoadGrid(true);
		}

		/// <summary>
		/// With whole rows selected, writes each selected point in the custom clipboard format: a
		/// first line with the lowest selected point number, then one line per point with 25
		/// form-feed-separated fields in the order Paste reads them. With no rows selected, copies
		/// the selected text of the cell being edited as plain text.
		/// </summary>
		public void Copy()
		{
			CRobotPoint point = null;
			object[] fields = null;
			string clipboardString = null;
			// Starts at MAX_POINTS and drops to any smaller selected point number.
			int ptStart = MAX_POINTS;
			int i;
			UltraGridRow gridRow = null;

			if (dgPoints.Selected.Rows.Count == 0)
			{
				// Nothing to do if not in edit mode.
				if (dgPoints.ActiveCell == null || !dgPoints.ActiveCell.IsInEditMode)
				{
					return;
				}
				// Only the Name, coordinate and Description cells yield text; other columns copy
				// nothing.
				int col = dgPoints.ActiveCell.Column.Index;
				if (!(col >= 1 && col <= 10 || col == 21))
				{
					return;
				}
				System.Windows.Forms.Clipboard.SetData(DataFormats.Text, dgPoints.ActiveCell.SelText);
				return;
			}

			point = null;
			clipboardString = "";
            for (i = 0; i < dgPoints.Selected.Rows.Count; i++)
			{
				gridRow = dgPoints.Selected.Rows[i];
				// The Number cell text, less FirstPointNumber, gives the row index.
				point = this[int.Parse(gridRow.Cells[0].Text) - m_firstPointNumber];
				if (clipboardString != "")
				{
					clipboardString += "\n";
				}
				fields = new object[25];
				fields[0] = point.Number;
				fields[1] = point.Defined;
				// The UndefinedData flags travel as the single value that GetValue returns, which
				// Paste parses as an int and restores with SetValue.
				fields[2] = point.UndefinedData.GetValue();
				fields[3] = point.Name;
				// Undefined coordinates are copied as the 0.0 that GetCoord left; field 2 records
				// which coordinates carry real values.
				fields[4] = point.X;
				fields[5] = point.Y;
				fields[6] = point.Z;
				fields[7] = point.U;
				fields[8] = point.V;
				fields[9] = point.W;
				fields[10] = point.R;
				fields[11] = point.S;
				fields[12] = point.T;
				fields[13] = point.Local;
				fields[14] = point.Lefty;
				fields[15] = point.Below;
				fields[16] = point.Flip;
				fields[17] = point.J1Flag;
				fields[18] = point.J2Flag;
				fields[19] = point.J4Flag;
				fields[20] = point.J6Flag;
				fields[21] = point.J1Angle;
				fields[22] = point.J4Angle;
				fields[23] = point.Description;
                fields[24] = point.SimVisible;
				// Numbers are formatted here with the current culture and parsed back in Paste
				// with the current culture.
				clipboardString += string.Format("{0}\f{1}\f{2}\f{3}\f{4}\f{5}\f{6}\f{7}\f{8}\f{9}\f{10}\f{11}\f{12}\f{13}\f{14}\f{15}\f{16}\f{17}\f{18}\f{19}\f{20}\f{21}\f{22}\f{23}\f{24}", fields);

                if (point.Number < ptStart)
				{
					ptStart = point.Number;
				}
			}

			// For example, selecting points 5 and 7 gives "5", then a line starting "5\f" and a
			// line starting "7\f". Paste uses the 5 to place each line relative to its active row.
			clipboardString = ptStart + "\n" + clipboardString;  // Points always start at line 1.
			Clipboard.SetData("SPELPOINTS2", clipboardString);
		}

		/// <summary>
		/// Copy runs first, so the clipboard holds the rows or the selected text before they are
		/// cleared.
		/// </summary>
		public void Cut()
		{
			int i;
			CRobotPoint point = null;
			int row;
			UltraGridRow gridRow = null;
			DataChangedEventArgs dceArgs = null;

			gridRow = null;
			point = null;
			dceArgs = new DataChangedEventArgs();
		
			Copy();
		
			if (dgPoints.Selected.Rows.Count == 0)
			{
				if (dgPoints.ActiveCell == null)
				{
					return;
				}
				int col = dgPoints.ActiveCell.Column.Index;
				if (!(col >= 1 && col <= 10 || col == 21))
				{
					return;
				}
				// Replaces the active cell's selected text with nothing.
				dgPoints.ActiveCell.SelText = "";
			}
            else
            {
                // Each selected row is read, marked undefined and written back through the
                // indexer, which empties its cells. The row comes from the text of the Number
                // cell.
                for (i = 0; i < dgPoints.Selected.Rows.Count; i++)
                {
                    gridRow = dgPoints.Selected.Rows[i];
                    row = int.Parse(gridRow.Cells[0].Text) - m_firstPointNumber;

                    // Clear point in row.
                    point = this[row];
                    point.Defined = false;
                    this[row] = point;
                    // The point number passed on is the row index plus FirstPointNumber.
                    RaisePointChanged(this, new PointChangedEventArgs(row + m_firstPointNumber, point));
                }
            }

			// Sets m_changed directly and raises one more DataChanged on top of the indexer's
			// per-row events.
			m_changed = true;
			RaiseDataChanged(this, dceArgs);
		}

		public void ExitEditMode()
		{
			// Ends editing of the active cell through the grid's own action, with no Shift or Ctrl
			// state.
			dgPoints.PerformAction(UltraGridAction.ExitEditMode, false, false);
		}

		/// <summary>
		/// Empty or null labels are allowed. Rejected labels are "P" in any case, P or p followed
		/// only by digits (such as "P12"), a label starting with a digit, and any label containing
		/// a character other than a letter, digit or underscore. "P12a" and "_x" pass.
		/// </summary>
		public static bool IsValidPointLabel(string pointLabel)
		{
			int			i;
			char[]		charArray = null;
			bool		result = true;
			char		nextChar;

			if (string.IsNullOrEmpty(pointLabel))
			{
				return true;
			}

			charArray = pointLabel.ToCharArray();

			// Make sure it is not "P".
			if (string.Compare(pointLabel, "P", true) == 0)
			{
				result = false;
			}
			// If first char is P followed by a number, and followed by
			// only all numbers, that is no good.
			else if (charArray.Length > 1)
			{
                // For example, "p3" fails here. "P3x" has result reset to true at the x and then
                // goes through the character check below.
                if (charArray[0] == 'P' || charArray[0] == 'p')
				{
					if (char.IsDigit(charArray[1]))
					{
						result = false;
						for (i = 2; i < charArray.Length; i++)
						{
							nextChar = charArray[i];
							if (!(char.IsDigit(nextChar)))
							{
								result = true;
								break;
							}
						}
					}
				}
			}

			if (result)
			{
				for (i = 0; i < charArray.Length; i++)
				{
					nextChar = charArray[i];
					// char.IsLetterOrDigit also accepts non-ASCII letters and digits, and a
					// non-ASCII digit in first place is rejected too.
					if ((i == 0 && char.IsDigit(nextChar)) || !(char.IsLetterOrDigit(nextChar) || nextChar == '_'))
					{
						result = false;
						break;
					}
				}
			}

			return result;
		}

		public int LoadFile(string path)
		{
			return LoadFile(path, false);
		}

		/// <summary>
		/// Reads a file that SaveFile wrote: each point goes to the row of its Number, the other rows
		/// stay undefined. A reload (keepActiveRow) keeps the active row; a first load activates row
		/// 0. Returns 0, or 10010 when the file cannot be opened.
		/// </summary>
		public int LoadFile(string path, bool keepActiveRow)
		{
			CWBCommon	env = null;
			CRobotPoint	point = null;
			int			activeRow;
			int			row;
			int			count;

			env = new CWBCommon();
			// Nothing in the grid changes when the file is missing or cannot be opened.
			if (!System.IO.File.Exists(path) || !env.EnvOpenFile(path))
			{
				return 10010;
			}

			// The settings are read before the grid is rebuilt so that the UpdateDisplay call
			// below applies them. A missing key keeps the current value, which is passed as the
			// default.
			if (m_saveDisplayMode == true)
			{
				m_displayMode = (EDisplayModes)env.EnvGetValue("DisplayMode", (int)m_displayMode);
			}
			// R, S and T visibility and the joint count are read only in the RCPLUS_60 and
			// RCPLUS_70 modes, matching what SaveFile writes.
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				m_showR = env.EnvGetValue("DisplayR", m_showR);
				m_showS = env.EnvGetValue("DisplayS", m_showS);
				m_showT = env.EnvGetValue("DisplayT", m_showT);
				m_numberOfJoints = env.EnvGetValue("NumberOfJoints", m_numberOfJoints);
			}

			// Captured before LoadGrid resets the active row. It is -1 on a first load, when the
			// grid does not exist yet, so nothing is restored.
			activeRow = ActiveRowIndex;
			// InitGrid returns at once if the grid was already built. LoadGrid then empties every
			// row, so points missing from the file end up undefined.
			InitGrid();
			LoadGrid(!keepActiveRow);

			// The points read are no change: the indexer's DataChanged is held back while they are put in.
			DataChangedEventHandler dataChanged = DataChanged;
			DataChanged = null;
			point = new CRobotPoint();
			count = env.EnvGetValue("NumberOfPoints", 0);
			// Entries are keyed 1 to NumberOfPoints, as SaveFile wrote them. Points whose Number
			// falls outside the current rows are dropped; for example, with FirstPointNumber 0 and
			// 1000 rows, point 1200 maps to row 1200 and is skipped.
			for (int i = 1; i <= count; i++)
			{
				// One CRobotPoint instance is reused for every read, and the indexer copies its
				// fields into the row.
				point.Read(env, i);
				row = point.Number - m_firstPointNumber;
				if (row >= 0 && row < m_dataTable.Rows.Count)
				{
					this[row] = point;
				}
			}
			// The saved handlers are put back before UpdateDisplay and before the active row is
			// restored.
			DataChanged = dataChanged;
			env.EnvCloseFile();

			UpdateDisplay();
			if (keepActiveRow && activeRow >= 0 && activeRow < m_dataTable.Rows.Count)
			{
				dgPoints.ActiveRow = dgPoints.Rows[activeRow];
			}
			// A freshly loaded file counts as unchanged.
			m_changed = false;
			return 0;
		}

		/// <summary>
		/// Reverse of Copy: pasted points go to the rows from the active row on, each as far from it
		/// as it was from the first copied point; plain text goes into the cell being edited.
		/// </summary>
		public void Paste()
		{
			// Paste reads what Copy wrote; point data goes into rows, and plain text goes into the
			// cell being edited.
			string[]	lines = null;
			string[]	fields = null;
			CRobotPoint	point = null;
			int			ptStart;
			int			row;

			if (!ClipboardHasPoints)
			{
				// Without point data, clipboard text replaces the selection in the cell being
				// edited. Nothing happens when no cell is in edit mode.
				if (Clipboard.ContainsText() && dgPoints.ActiveCell != null && dgPoints.ActiveCell.IsInEditMode)
				{
					dgPoints.ActiveCell.SelText = Clipboard.GetText();
				}
				return;
			}

			lines = ((string)Clipboard.GetData("SPELPOINTS2")).Split('\n');
			// For example, with a header of 5, lines for points 5 and 7, and an active row of 10,
			// the points go to rows 10 and 12.
			ptStart = int.Parse(lines[0]);
			for (int i = 1; i < lines.Length; i++)
			{
				fields = lines[i].Split('\f');
				row = ActiveRowIndex + int.Parse(fields[0]) - ptStart;
				// A line that would land past the last row ends the paste, and the lines already
				// pasted stay.
				if (row >= m_dataTable.Rows.Count)
				{
					break;
				}
				point = new CRobotPoint();
				// The point takes the Number of its destination row, so the indexer keeps the row
				// numbering intact.
				point.Number = (int)m_dataTable.Rows[row][0];
				// A copied undefined point pastes as undefined and clears the destination row.
				point.Defined = bool.Parse(fields[1]);
				point.UndefinedData.SetValue(int.Parse(fields[2]));
				point.Name = fields[3];
				point.X = double.Parse(fields[4]);
				point.Y = double.Parse(fields[5]);
				point.Z = double.Parse(fields[6]);
				point.U = double.Parse(fields[7]);
				point.V = double.Parse(fields[8]);
				point.W = double.Parse(fields[9]);
				point.R = double.Parse(fields[10]);
				point.S = double.Parse(fields[11]);
				point.T = double.Parse(fields[12]);
				point.Local = int.Parse(fields[13]);
				point.Lefty = bool.Parse(fields[14]);
				point.Below = bool.Parse(fields[15]);
				point.Flip = bool.Parse(fields[16]);
				point.J1Flag = int.Parse(fields[17]);
				point.J2Flag = int.Parse(fields[18]);
				point.J4Flag = int.Parse(fields[19]);
				point.J6Flag = int.Parse(fields[20]);
				point.J1Angle = double.Parse(fields[21]);
				point.J4Angle = double.Parse(fields[22]);
				point.Description = fields[23];
				point.SimVisible = bool.Parse(fields[24]);
				this[row] = point;
				// The row index is what this call passes as PointNumber.
				RaisePointChanged(this, new PointChangedEventArgs(row, point));
			}

			m_changed = true;
			RaiseDataChanged(this, new DataChangedEventArgs());
		}

		/// <summary>
		/// Adds every grid row to the row selection, which Copy, Cut and Delete then act on.
		/// </summary>
		public void SelectAll()
		{
			dgPoints.Selected.Rows.AddRange((UltraGridRow[])(dgPoints.Rows.All), false, true);
		}

		/// <summary>
		/// Returns 0 on success, 10002 when the active cell fails validation, 10016 when
		/// Utils.IsDriveReady is false, 7021 on a duplicate label, and 10010 when the file cannot
		/// be opened or flushed.
		/// </summary>
		public int SaveFile(string path)
		{
			CWBCommon	env = null;
			DataRow		row = null;
			int 		row2;
			int			count;
			int			pointNum;
			object[]	fielditems = null;
			CRobotPoint	point = null;
			string		pointLabel = null;
			bool		flushed;

			row = null;
			env = null;
			pointLabel = null;

			if (!ValidateActiveCell())
			{
				return 10002;
			}

            // Commits any pending cell edit into m_dataTable so that the checks and writes below
            // see it.
            dgPoints.UpdateData();
            System.IO.FileInfo fileObj = new System.IO.FileInfo(path);
			if (!Utils.IsDriveReady(path))
			{
				return 10016;
			}

			// Check for 2 identical, non-blank labels.
			for (row2 = 0; row2 < m_dataTable.Rows.Count; row2++)
			{
				row = m_dataTable.Rows[row2];
				// Only defined rows with a non-empty label are checked, and each is compared
				// case-insensitively with every other defined row, so "Home" and "HOME" clash. The
				// first clash stops the save before the file is touched, and the message receives
				// the label, both row indexes and the file name.
				if ((bool)row[22] && !Convert.IsDBNull(row[1]))
				{
					pointLabel = (string)row[1];
					if (pointLabel.Length > 0)
					{
						// Check all above and below for a match.
						for (count = 0; count < m_dataTable.Rows.Count; count++)
						{
							if (count == row2)
							{
								continue;
							}
							row = m_dataTable.Rows[count];
							if ((bool)row[22] &&
								!Convert.IsDBNull(row[1]) && string.Compare((string)row[1], pointLabel, true) == 0)
							{
								fielditems = new object[4] {pointLabel, row2, count, fileObj.Name};
								Utils.MsgBox(string.Format(CCaptions.GetCaption(1083), fielditems));
								return 7021;
							}
						}
					}
				}
			}
			
			// The previous file is deleted before the new one is opened, so its contents are gone
			// even if the write below fails.
			if (fileObj.Exists)
			{
				fileObj.Delete();
			}

			env = new CWBCommon();
			if (!env.EnvOpenFile(path))
			{
				return 10010;
			}

			// "2.0.0" is written only in the RCPLUS_60 and RCPLUS_70 modes, alongside the extra
			// display keys written below.
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				env.EnvSetValue("Version", "2.0.0");
            }
            else
            {
                env.EnvSetValue("Version", "1.0.0");
            }
			if (m_saveDisplayMode == true)
			{
				env.EnvSetValue("DisplayMode", (int)m_displayMode);
			}
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				env.EnvSetValue("DisplayR", m_showR);
				env.EnvSetValue("DisplayS", m_showS);
				env.EnvSetValue("DisplayT", m_showT);
				env.EnvSetValue("NumberOfJoints", m_numberOfJoints);
			}
			// Written as 0 first and overwritten after the loop with the real count.
			env.EnvSetValue("NumberOfPoints", 0);

			pointNum = 0;
			// Only defined rows are written, under consecutive keys 1 to n regardless of their
			// point numbers. Each entry keeps the point's Number, which LoadFile uses to find the
			// row.
			for (row2 = 0; row2 < m_dataTable.Rows.Count; row2++)
			{
				row = m_dataTable.Rows[row2];
				if ((bool)row[22] == true)
				{
					pointNum += 1;
					point = this[row2];
					point.Write(env, pointNum);
				}
			}
			env.EnvSetValue("NumberOfPoints", pointNum);

			// m_changed is cleared only when the flush succeeds; a failed flush returns 10010 and
			// leaves the edits marked unsaved.
			flushed = env.EnvFlushFile();
			env.EnvCloseFile();
			if (flushed == true)
			{
				m_changed = false;
				return 0;
			}

			return 10010;
		}

		/// <summary>
		/// Sets each optional column's Hidden flag from DisplayMode, ShowCoordsOnly, ShowR/S/T,
		/// NumberOfJoints and Utils.RCMode, and does nothing before InitGrid. BeginUpdate and
		/// EndUpdate hold off painting until all columns are set.
		/// </summary>
		public void UpdateDisplay()
		{
			UltraGridColumn col = null;
			UltraGridBand band = null;

			col = null;
			if (!m_gridInit)
			{
				return;
			}

            dgPoints.BeginUpdate();

            band = dgPoints.DisplayLayout.Bands[0];

			// Description and Name hide in coordinates-only mode.
			col = band.Columns[21];
			col.Hidden = m_showCoordsOnly;

			// Name
			col = band.Columns[1];
            col.Hidden = m_showCoordsOnly;

            // V
            bool vHidden = m_displayMode != EDisplayModes.SixAxis &&
                           m_displayMode != EDisplayModes.Tool &&
                           !(m_displayMode == EDisplayModes.Joint && m_numberOfJoints > 4) &&
                           m_displayMode != EDisplayModes.All;
            // V shows in SixAxis, Tool and All modes, and in Joint mode only with more than 4
            // joints: Joint with 4 joints hides V, while Joint with 5 shows it.
            col = band.Columns[6];
            col.Hidden = vHidden;

            // W
            bool wHidden = m_displayMode != EDisplayModes.SixAxis &&
                                m_displayMode != EDisplayModes.Tool &&
                                !(m_displayMode == EDisplayModes.Joint && m_numberOfJoints > 5) &&
                                m_displayMode != EDisplayModes.All;
            // W follows the same rule as V, but in Joint mode it needs more than 5 joints.
            col = band.Columns[7];
            col.Hidden = wHidden;

            // R
            col = band.Columns[8];
            // R shows when ShowR is set or the mode is SevenAxis or All, and is always hidden in
            // RCPLUS_50 mode. S and T below follow their own flag or All, under the same RCPLUS_50
            // rule.
            col.Hidden = !(m_showR || m_displayMode == EDisplayModes.SevenAxis || m_displayMode == EDisplayModes.All) ||
                            Utils.RCMode == Utils.ERCMode.RCPLUS_50;

            // S
            col = band.Columns[9];
            col.Hidden = !(m_showS || m_displayMode == EDisplayModes.All) ||
                            Utils.RCMode == Utils.ERCMode.RCPLUS_50;

            // T
            col = band.Columns[10];
            col.Hidden = !(m_showT || m_displayMode == EDisplayModes.All) ||
                            Utils.RCMode == Utils.ERCMode.RCPLUS_50;

            // Local
            col = band.Columns[11];
            // Local is hidden in Joint mode and in coordinates-only mode.
            col.Hidden = m_showCoordsOnly || m_displayMode == EDisplayModes.Joint;

            // Hand
            col = band.Columns[12];
            // Hand is also hidden in Cartesian mode.
            col.Hidden = m_showCoordsOnly ||
                            m_displayMode == EDisplayModes.Joint ||
                            m_displayMode == EDisplayModes.Cartesian;

            // Elbow
            col = band.Columns[13];
            // Elbow, Wrist, J4Flag and J6Flag show only in SixAxis or All mode.
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.SixAxis || m_displayMode == EDisplayModes.All);

            // Wrist
            col = band.Columns[14];
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.SixAxis || m_displayMode == EDisplayModes.All);

            // J1Flag
            col = band.Columns[15];
            // J1Flag and J2Flag show only in DHS or All mode.
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.DHS || m_displayMode == EDisplayModes.All);

            // J2Flag
            col = band.Columns[16];
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.DHS || m_displayMode == EDisplayModes.All);

            // J4Flag
            col = band.Columns[17];
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.SixAxis || m_displayMode == EDisplayModes.All);

            // J6Flag
            col = band.Columns[18];
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.SixAxis || m_displayMode == EDisplayModes.All);

            // J1
            col = band.Columns[19];
            // The J1 angle shows in DHS or All mode, outside RCPLUS_50.
            col.Hidden = m_showCoordsOnly ||
                            !(m_displayMode == EDisplayModes.DHS || m_displayMode == EDisplayModes.All) ||
                            Utils.RCMode == Utils.ERCMode.RCPLUS_50;

            // J4
            col = band.Columns[20];
            // The J4 angle column is hidden in every mode.
            col.Hidden = true;

            dgPoints.EndUpdate();
        }

		//////////////////////////////////////////////////////////////////////
		// Private functions
		//////////////////////////////////////////////////////////////////////

		private string FormatCoord(string txt)
		{
			// Normalizes a coordinate string to three decimals when it parses as a float and its
			// integer part is short: "12.5" becomes "12.500" and "42" becomes "42.000". Text whose
			// decimal point sits at index 6 or later, text with no point and 6 or more characters
			// ("123456"), and text that does not parse are all returned unchanged.
			string	result = null;
			int		pos;
			float	val;

			if (float.TryParse(txt, out val))
			{
				pos = txt.IndexOf(".", StringComparison.CurrentCulture);
				if (pos >= 0)
				{
					if (pos < 6)
					{
						// Re-rendering goes through float, so the result carries float precision.
						// Parsing and rendering use the current culture, while the search above
						// looks for ".".
						result = val.ToString("0.000");
					}
					else
					{
						result = txt;
					}
				}
				else
				{
					if (txt.Length < 6)
					{
						result = val.ToString("0.000");
					}
					else
					{
						result = txt;
					}
				}
			}
			else
			{
				result = txt;
			}

			return result;
		}

		/// <summary>
		/// Reads a string coordinate cell into coord. A null or empty cell sets undefined and coord
		/// to 0.0. Non-empty text that fails to parse leaves coord at 0 but still counts as
		/// defined.
		/// </summary>
		private void GetCoord(DataRow row, int colIndex, ref double coord, ref bool undefined)
		{
			if (Convert.IsDBNull(row[colIndex]) || string.IsNullOrEmpty((string)row[colIndex]))
			{
				undefined = true;
				coord = 0.0;
			}
			else
			{
				double.TryParse((string)row[colIndex], out coord);
				undefined = false;
			}
		}
		
		/// <summary>
		/// Runs once. It builds m_dataTable in the fixed column order that the rest of the class
		/// indexes, binds the table to dgPoints, and then sets widths, appearances, captions and
		/// drop-down value lists. m_gridInit is set just before UpdateDisplay, because
		/// UpdateDisplay returns early while it is false.
		/// </summary>
		private void InitGrid()
		{
			Infragistics.Win.Appearance blackCell = null;
			Infragistics.Win.Appearance greyEditCell = null;
			UltraGridColumn col = null;
			DataColumn dataCol = null;
			int i;
			string[] valueListStrArray = null;
			UltraGridBand band = null;
			Infragistics.Win.Appearance appearance1 = null;
            object[] valueListObjArray = null;

			appearance1 = null;
			dataCol = null;
			band = null;
			col = null;
			valueListStrArray = null;
            valueListObjArray = null;

            if (m_gridInit)
			{
				return;
			}

            blackCell = new Infragistics.Win.Appearance();
			greyEditCell = new Infragistics.Win.Appearance();
			appearance1 = new Infragistics.Win.Appearance();
			
			Utils.InitGridAppearance(dgPoints);

            dgPoints.SuspendLayout();

			// The column order here defines every numeric index used elsewhere, so inserting or
			// moving a column shifts all of them.
			m_dataTable = new DataTable("TablePoints");

			// Number
			dataCol = new DataColumn("Number", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// Name
			dataCol = new DataColumn("Name", typeof(string));
			// This limit matches the grid column's FieldLen of 16 set below.
			dataCol.MaxLength = 16;
			m_dataTable.Columns.Add(dataCol);

			// X
			dataCol = new DataColumn("X", typeof(string));
			dataCol.AllowDBNull = true;
			m_dataTable.Columns.Add(dataCol);

			// Y
			dataCol = new DataColumn("Y", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// Z
			dataCol = new DataColumn("Z", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// U
			dataCol = new DataColumn("U", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// V
			dataCol = new DataColumn("V", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// W
			dataCol = new DataColumn("W", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// R
			dataCol = new DataColumn("R", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// S
			dataCol = new DataColumn("S", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// T
			dataCol = new DataColumn("T", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// Local
			dataCol = new DataColumn("Local", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// Hand
			dataCol = new DataColumn("Hand", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// Elbow
			dataCol = new DataColumn("Elbow", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// Wrist
			dataCol = new DataColumn("Wrist", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// J1Flag
			dataCol = new DataColumn("J1Flag", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// J2Flag
			dataCol = new DataColumn("J2Flag", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// J4Flag
			dataCol = new DataColumn("J4Flag", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// J6Flag
			dataCol = new DataColumn("J6Flag", typeof(Int32));
			m_dataTable.Columns.Add(dataCol);

			// J1Angle
			dataCol = new DataColumn("J1Angle", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// J4Angle
			dataCol = new DataColumn("J4Angle", typeof(string));
			m_dataTable.Columns.Add(dataCol);

			// Description
			dataCol = new DataColumn("Description", typeof(string));
			dataCol.MaxLength = 256;
			m_dataTable.Columns.Add(dataCol);

			// Point Defined
			dataCol = new DataColumn("Defined", typeof(bool));
			m_dataTable.Columns.Add(dataCol);

			// SimVisible
			dataCol = new DataColumn("SimVisible", typeof(bool));
			m_dataTable.Columns.Add(dataCol);

			// Binding creates the grid's band 0 columns from the table, so all the column setup
			// below must come after it.
			dgPoints.DataSource = m_dataTable;

            // Make grid visual changes

            band = dgPoints.DisplayLayout.Bands[0];

			// Number
			col = band.Columns[0];
			blackCell.TextHAlign = HAlign.Center;
			blackCell.TextVAlign = VAlign.Middle;

			col.CellAppearance = blackCell;
			// Number cells cannot be activated or edited; Copy, Cut and Delete read their text to
			// find the row.
			col.CellActivation = Activation.Disabled;
			col.Width = Utils.ScaleX(50);
			col.Header.Caption = m_numberCaption;
			col.LockedWidth = true;
			dgPoints.DisplayLayout.Override.HeaderAppearance = blackCell;

			// Name
			col = band.Columns[1];
			col.Hidden = m_showCoordsOnly;
			col.CellAppearance = appearance1;
			col.FieldLen = 16;
			// Captions come from CCaptions only when it is initialized; otherwise the table column
			// names are shown.
			if (CCaptions.Initialized)
			{
				col.Header.Caption = CCaptions.GetCaption(544);
			}

            // Other fields
            greyEditCell.TextHAlign = HAlign.Right;
			greyEditCell.TextVAlign = VAlign.Middle;
			appearance1.TextHAlign = HAlign.Left;
			appearance1.TextVAlign = VAlign.Middle;

			// X,Y,Z,U,V,W,R,S,T
			for (i = 2; i <= 10; i++)
			{
				// X to T all get the same right-aligned appearance, a fixed width and a
				// 9-character limit.
				col = band.Columns[i];
				col.CellAppearance = greyEditCell;
				col.Width = Utils.ScaleX(60);
				col.MaxLength = 9;
				col.LockedWidth = true;
			}

			// Local
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
                valueListStrArray = new string[32];
				valueListObjArray = new object[32];
			}
			else
			{
				valueListStrArray = new string[16];
				valueListObjArray = new object[32];
			}
			// Entries 0 to 15 show and store the local number itself. In the RCPLUS_60 and
			// RCPLUS_70 modes, sixteen more entries show "CNV(1)" to "CNV(16)" and store 256 to
			// 271; for example, CNV(3) stores 258.
			for (i = 0; i < 16; i++)
			{
				valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "{0}", i);
				valueListObjArray[i] = i;
            }

			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
                int localval = 256;
				for (i = 16; i < 32; i++)
				{
                    valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "CNV({0})", i - 16 + 1);
					valueListObjArray[i] = localval;
                    localval++;
				}
			}

			Utils.AddGridValueList(dgPoints, "Local", valueListStrArray, valueListObjArray);

			col = band.Columns[11];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["Local"];
			col.Width = Utils.ScaleX(68);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// Hand
			Array.Resize<string>(ref valueListStrArray, 2);
            // The Hand, Elbow and Wrist lists hold exactly the strings that the indexer writes and
            // compares.
            valueListStrArray[0] = "Lefty";
			valueListStrArray[1] = "Righty";
			Utils.AddGridValueList(dgPoints, "Hand", valueListStrArray);

			col = band.Columns[12];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["Hand"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// Elbow
            Array.Resize<string>(ref valueListStrArray, 2);
            valueListStrArray[0] = "Above";
			valueListStrArray[1] = "Below";
			Utils.AddGridValueList(dgPoints, "Elbow", valueListStrArray);

			col = band.Columns[13];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["Elbow"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// Wrist
			Array.Resize<string>(ref valueListStrArray, 2);
            valueListStrArray[0] = "Flip";
			valueListStrArray[1] = "NoFlip";
			Utils.AddGridValueList(dgPoints, "Wrist", valueListStrArray);

			col = band.Columns[14];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["Wrist"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// J4Flag
			Array.Resize<string>(ref valueListStrArray, 2);
            // The J4Flag, J1Flag and J2Flag lists offer 0 and 1; they are given display strings
            // only, although the cells are Int32 columns.
            for (i = 0; i < 2; i++)
			{
                valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "{0}", i);
			}
			Utils.AddGridValueList(dgPoints, "J4Flag", valueListStrArray);

			col = band.Columns[17];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["J4Flag"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// J1Flag
			Array.Resize<string>(ref valueListStrArray, 2);
			for (i = 0; i < 2; i++)
			{
                valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "{0}", i);
            }
			Utils.AddGridValueList(dgPoints, "J1Flag", valueListStrArray);

			col = band.Columns[15];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["J1Flag"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// J2Flag
			Array.Resize<string>(ref valueListStrArray, 2);
            for (i = 0; i < 2; i++)
			{
                valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "{0}", i);
			}
			Utils.AddGridValueList(dgPoints, "J2Flag", valueListStrArray);

			col = band.Columns[16];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["J2Flag"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// J6Flag
            Array.Resize<string>(ref valueListStrArray, 128);
            // The J6Flag list offers 0 to 127.
            for (i = 0; i < 128; i++)
			{
                valueListStrArray[i] = string.Format(CultureInfo.InvariantCulture, "{0}", i);
			}
			Utils.AddGridValueList(dgPoints, "J6Flag", valueListStrArray);

			col = band.Columns[18];
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			col.ValueList = dgPoints.DisplayLayout.ValueLists["J6Flag"];
			col.Width = Utils.ScaleX(60);
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// J1 and J4
			col = band.Columns[19];
			col.Width = Utils.ScaleX(60);
			col.MaxLength = 9;
			col.CellAppearance = appearance1;
			col.LockedWidth = true;
			col = band.Columns[20];
			col.Width = Utils.ScaleX(60);
			col.MaxLength = 9;
			col.CellAppearance = appearance1;
			col.LockedWidth = true;

			// Description (Comment)
            col = band.Columns[21];
            col.Width = Utils.ScaleX(200);
            col.Hidden = m_showCoordsOnly;
			col.CellAppearance = appearance1;
			col.FieldLen = 256;
			if (CCaptions.Initialized)
			{
				col.Header.Caption = CCaptions.GetCaption(912);
			}
			// Hide these columns.
			col = band.Columns[22];
			// Defined and SimVisible are hidden, and are changed only by code.
			col.Hidden = true;
			col = band.Columns[23];
			col.Hidden = true;

			// The last visible column is widened to fill the remaining width.
			dgPoints.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

			// The grid cannot delete rows. The Delete key instead undefines them in KeyDown, so
			// the row count stays at NumberOfPoints.
			dgPoints.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			dgPoints.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			dgPoints.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
			dgPoints.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
			dgPoints.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			// Extended row selection feeds Copy, Cut and Delete; cell and column selection are
			// turned off.
			dgPoints.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			dgPoints.DisplayLayout.Override.SelectTypeCell = SelectType.None;

			dgPoints.DisplayLayout.MaxRowScrollRegions = m_numberOfRowScrollRegions;
			dgPoints.DisplayLayout.MaxColScrollRegions = 2;

			if (m_showRowSelectors)
			{
                dgPoints.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            }
            else
            {
                dgPoints.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            }
            dgPoints.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
			dgPoints.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

			// Set before UpdateDisplay, which would otherwise return without doing anything.
			m_gridInit = true;

			UpdateDisplay();

            dgPoints.ResumeLayout();
            // Processes pending window messages so that the new layout is painted before the
            // caller goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Replaces all rows with NumberOfPoints undefined ones numbered from FirstPointNumber; for
        /// example, 1000 points from 1 gives numbers 1 to 1000. Because it reads Rows[0], at least
        /// one point is expected. RowActivated is raised only when activateRow0 is true.
        /// </summary>
        private void LoadGrid(bool activateRow0)
		{
			DataRow row = null;

            // Row synchronization with the grid is suspended while the whole table is cleared and
            // refilled.
            dgPoints.SuspendRowSynchronization();

            m_dataTable.Clear();

			for (int i = 0; i < m_numberOfPoints; i++)
			{
				row = m_dataTable.NewRow();

                // New rows are nonexistent.
				bool bFalse = false;
                bool bTrue = false;

                // New rows get Defined and SimVisible as the text "False", Name and Description as
                // empty strings, and null coordinates and flags, which read back as undefined.
                row[22] = (bFalse.ToString());
				row[0] = i + m_firstPointNumber;
				row[1] = "";
				row[21] = "";
				row[23] = bTrue.ToString();
                m_dataTable.Rows.Add(row);
			}

			if (m_adjustHeight)
			{
                Height = Utils.CalcGridHeight(dgPoints);
			}

            // Row 0 becomes active before synchronization resumes, and again below when
            // activateRow0 asks for the event.
            dgPoints.ActiveRow = dgPoints.Rows[0];
            dgPoints.ResumeRowSynchronization();

            if (activateRow0)
			{
                dgPoints.ActiveRow = dgPoints.Rows[0];
                RaiseRowActivated(dgPoints, new EventArgs());
			}
		}

		/// <summary>
		/// Checks the active cell's text before it is committed, returning true when there is no
		/// active cell or NoValidationError is set. Coordinate columns (2–10, 19, 20) allow
		/// letters, digits, '.' and '-', and must parse as a float unless empty; Name must pass
		/// IsValidPointLabel. On failure, ValidationError is raised and a message box is shown
		/// unless a handler cancels it; the result is false either way.
		/// </summary>
		private bool ValidateActiveCell()
		{
			ValidationErrorEventArgs args = null;
			int col;
			string txt;
			int i;
			char tChar;
			string tString = null;
			txt = null;

			args = new ValidationErrorEventArgs();
			args.CancelErrorMessage = false;

			if (dgPoints.ActiveCell == null || m_noValidationError)
			{
				return true;
			}

			col = dgPoints.ActiveCell.Column.Index;
			if ((col >= 2 && col <= 10) || col == 19 || col == 20)
			{
				tString = dgPoints.ActiveCell.Text;

				// Check for special characters.
				for (i = 0; i < tString.Length; i++)
				{
					tChar = tString[i];
					// Letters pass this check, so text such as "1e3" reaches float.TryParse, which
					// accepts exponents, while "abc" fails there. "1,5" fails here on the comma.
					if (!(char.IsLetterOrDigit(tChar) || tChar == '.' || tChar == '-'))
					{
                        RaiseValidationError(this, args);
						if (!(args.CancelErrorMessage))
						{
							Utils.MsgBox(CCaptions.GetCaption(3083), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						return false;
					}
				}

				txt = dgPoints.ActiveCell.Text;
				if (string.IsNullOrEmpty(txt))
				{
					return true;
				}

				// Check for any illegal characters such as strings.
				float val;
				if (!float.TryParse(txt, out val))
				{
                    RaiseValidationError(this, args);
					if (!(args.CancelErrorMessage))
					{
						Utils.MsgBox(CCaptions.GetCaption(3083), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					return false;
				}
			}
			else if (col == 1)
			{
				txt = dgPoints.ActiveCell.Text;
				if (!IsValidPointLabel(txt))
				{
                    RaiseValidationError(this, args);
					if (!(args.CancelErrorMessage))
					{
                        int msgid;

						// The message caption chosen depends on the controller mode.
						if (Utils.RCMode == Utils.ERCMode.RCPLUS_50)
						{
							msgid = 3338;
                        }
                        else
                        {
                            msgid = 3681;
                        }
						Utils.MsgBox(CCaptions.GetCaption(msgid), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					return false;
				}
			}

			return true;
		}

		//////////////////////////////////////////////////////////////////////
		// Windows Form Designer generated code
		//////////////////////////////////////////////////////////////////////

		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.dgPoints = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dgPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPoints
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgPoints.DisplayLayout.Appearance = appearance1;
            this.dgPoints.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgPoints.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dgPoints.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgPoints.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dgPoints.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgPoints.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgPoints.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgPoints.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgPoints.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dgPoints.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgPoints.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dgPoints.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgPoints.DisplayLayout.Override.CellAppearance = appearance8;
            this.dgPoints.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dgPoints.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dgPoints.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dgPoints.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dgPoints.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgPoints.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dgPoints.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.dgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgPoints.Location = new System.Drawing.Point(0, 0);
            this.dgPoints.Name = "dgPoints";
            this.dgPoints.Size = new System.Drawing.Size(150, 150);
            this.dgPoints.TabIndex = 0;
            this.dgPoints.Text = "dgPoints";
            this.dgPoints.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgPoints_BeforeCellUpdate);
            this.dgPoints.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.dgPoints_BeforeRowUpdate);
            this.dgPoints.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgPoints_BeforeCellListDropDown);
            this.dgPoints.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgPoints_MouseDown);
            this.dgPoints.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgPoints_AfterSelectChange);
            this.dgPoints.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.dgPoints_BeforeExitEditMode);
            this.dgPoints.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgPoints_AfterCellListCloseUp);
            this.dgPoints.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgPoints_AfterCellUpdate);
            this.dgPoints.AfterRowActivate += new System.EventHandler(this.dgPoints_AfterRowActivate);
            this.dgPoints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgPoints_KeyPress);
            this.dgPoints.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dgPoints_ControlRemoved);
            this.dgPoints.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgPoints_CellChange);
            this.dgPoints.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgPoints_KeyDown);
            this.dgPoints.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgPoints_BeforeCellActivate);
            this.dgPoints.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.dgPoints_ControlAdded);
            // 
            // ecPointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgPoints);
            this.Name = "ecPointEditor";
            this.Load += new System.EventHandler(this.ecPointEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgPoints)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the grid on first display, unless LoadFile has already built it.
        /// </summary>
        private void ecPointEditor_Load(object sender, EventArgs e)
		{
            if (!m_gridInit)
			{
				InitGrid();
				LoadGrid(true);
			}
		}

        /// <summary>
        /// Fires while a cell is being edited. It marks the row defined, sets m_changed without the
        /// Changed setter's event, fills empty fields with defaults, and raises DataChanged with
        /// LabelChanged set for Name edits.
        /// </summary>
        private void dgPoints_CellChange(object sender, CellEventArgs e)
        {
            DataRow row = null;
            int colnum;
            int Zero = 0;
            DataChangedEventArgs dceArgs = null;

            row = null;
			Zero = 0;
			dceArgs = new DataChangedEventArgs();

			// Adding data to a new row makes it not new.
			m_changed = true;
            // The active grid row's index is used as the m_dataTable row index.
            row = m_dataTable.Rows[dgPoints.ActiveRow.Index];
            colnum = dgPoints.ActiveCell.Column.Index;

			dceArgs.LabelChanged = (e.Cell.Column.Index == 1) ? true : false;

			// Fill in default values for the other fields of the point.
			if (colnum >= 2 && colnum <= 8 || colnum >= 12 && colnum <= 18)
			{
				// Editing X to R (2–8) or Hand to J6Flag (12–18) fills every null X to W with
				// "0.000", and R only when shown or in SixAxis or Joint mode. Hand, Elbow and
				// Wrist get Righty, Above and NoFlip, the four flags get 0, and both angles get
				// "0.000". Only null cells are filled, so existing values stay.
				if (Convert.IsDBNull(row[2]))
				{
					row[2] = "0.000";
				}

				if (Convert.IsDBNull(row[3]))
				{
					row[3] = "0.000";
				}

				if (Convert.IsDBNull(row[4]))
				{
					row[4] = "0.000";
				}

				if (Convert.IsDBNull(row[5]))
				{
					row[5] = "0.000";
				}

				if (Convert.IsDBNull(row[6]))
				{
					row[6] = "0.000";
				}

				if (Convert.IsDBNull(row[7]))
				{
					row[7] = "0.000";
				}

				if (m_showR || m_displayMode == EDisplayModes.SixAxis || m_displayMode == EDisplayModes.Joint)
				{
					if (Convert.IsDBNull(row[8]))
					{
						row[8] = "0.000";
					}
				}

                if (Convert.IsDBNull(row[12]))
                {
                    row[12] = "Righty";
                }
                if (Convert.IsDBNull(row[13]))
                {
                    row[13] = "Above";
                }
                if (Convert.IsDBNull(row[14]))
                {
                    row[14] = "NoFlip";
                }

                if (Convert.IsDBNull(row[15]))
                {
                    row[15] = Zero;
                }
                if (Convert.IsDBNull(row[16]))
                {
                    row[16] = Zero;
                }
                if (Convert.IsDBNull(row[17]))
                {
                    row[17] = Zero;
                }
                if (Convert.IsDBNull(row[18]))
                {
                    row[18] = Zero;
                }

                if (Convert.IsDBNull(row[19]))
                {
                    row[19] = "0.000";
                }
                if (Convert.IsDBNull(row[20]))
                {
                    row[20] = "0.000";
                }
            }
			// S or T
			else if (colnum == 9 || colnum == 10)
			{
				// Editing S or T fills S and T only when their Show flags are set.
				if (m_showS && Convert.IsDBNull(row[9]))
				{
					row[9] = "0.000";
				}

				if (m_showT && Convert.IsDBNull(row[10]))
				{
					row[10] = "0.000";
				}
			}

            // Local gets 0 whichever column was edited; editing Name, an angle or Description
            // fills only Local.
            if (Convert.IsDBNull(row[11]))
            {
                row[11] = Zero;
            }

			// Even a Name-only edit therefore makes the row a defined point whose coordinates stay
			// undefined.
			row[22] = true;
			RaiseDataChanged(this, dceArgs);
		}

		/// <summary>
		/// Handles key-down events, with separate behaviour inside and outside edit mode.
		/// </summary>
		private void dgPoints_KeyDown(object sender, KeyEventArgs e)
		{
			int i;
			CRobotPoint point = null;
			int row;
			UltraGridRow gridRow = null;

            point = null;
			
			// Outside edit mode, Delete undefines every selected row the way Cut does, without
			// touching the clipboard. ReadOnly refuses it and raises ReadOnlyEdit.
			if ((dgPoints.CurrentState & UltraGridState.InEdit) != UltraGridState.InEdit)
			{
				switch (e.KeyCode)
				{
					// We need to clear all the selected rows.
					case Keys.Delete:
						if (m_readOnly)
						{
							RaiseReadOnlyEdit(this, new EventArgs());
							return;
						}
						if (dgPoints.Selected.Rows.Count > 0)
						{
							for (i = 0; i < dgPoints.Selected.Rows.Count; i++)
							{
								gridRow = dgPoints.Selected.Rows[i];
								row = int.Parse(gridRow.Cells[0].Text) - m_firstPointNumber;

								// Clear point in row.
								point = this[row];
								point.Defined = false;
								this[row] = point;
								RaisePointChanged(this, new PointChangedEventArgs(row + m_firstPointNumber, point));
							}
						}
						// m_changed and DataChanged are set even when no rows were selected.
						m_changed = true;
						RaiseDataChanged(this, new DataChangedEventArgs());
						return;

					default:
						break;
				}
			}
			// Grid is in edit mode
			else
			{
				// In edit mode, Page Up and Page Down move to the previous and next cell, and the
				// arrow keys to the cell above and below. Each leaves and re-enters edit mode so
				// typing continues in the new cell, and Handled stops the grid's own handling of
				// the key.
				switch (e.KeyCode)
				{
					// Page Up
					case Keys.PageUp:
						e.Handled = true;
						dgPoints.PerformAction(UltraGridAction.ExitEditMode, false, false);
						dgPoints.PerformAction(UltraGridAction.PrevCell, false, false);
						dgPoints.PerformAction(UltraGridAction.EnterEditMode, false, false);
						break;

					// Page Down
					case Keys.PageDown:
						e.Handled = true;
						dgPoints.PerformAction(UltraGridAction.ExitEditMode, false, false);
						dgPoints.PerformAction(UltraGridAction.NextCell, false, false);
						dgPoints.PerformAction(UltraGridAction.EnterEditMode, false, false);
						break;

					// Up Arrow
					case Keys.Up:
						e.Handled = true;
						dgPoints.PerformAction(UltraGridAction.ExitEditMode, false, false);
						dgPoints.PerformAction(UltraGridAction.AboveCell, false, false);
						dgPoints.PerformAction(UltraGridAction.EnterEditMode, false, false);
						break;

					// Down Arrow
					case Keys.Down:
						e.Handled = true;
						dgPoints.PerformAction(UltraGridAction.ExitEditMode, false, false);
						dgPoints.PerformAction(UltraGridAction.BelowCell, false, false);
						dgPoints.PerformAction(UltraGridAction.EnterEditMode, false, false);
						break;

					default:
						break;
				}
			}
		}

		private void dgPoints_AfterRowActivate(object sender, EventArgs e)
		{
            RaiseRowActivated(sender, e);
		}

        private void dgPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txt = null;
            int col;
            string txt2 = null;
            txt = null;
            txt2 = null;

            // Ctrl+C arrives as character 3 and passes through even in read-only mode.
            if (e.KeyChar == 3)  // Ctrl + C - Copy
            {
                return;
            }

            // In read-only mode, every other key is swallowed by clearing KeyChar.
            if (m_readOnly)
            {
                RaiseReadOnlyEdit(this, new EventArgs());
                e.KeyChar = '\0';
                return;
            }

            // Ctrl+V (22) and Ctrl+X (24) pass through unchanged once the read-only check is past.
            if (e.KeyChar == 22 /* Ctrl + V - Paste */ || e.KeyChar == 24 /* Ctrl + X - Cut */)
            {
                return;
            }

            // Enter
            if (e.KeyChar == '\r')
            {
                // Enter moves to the Name cell of the next row and starts editing it; on the last
                // row it does nothing.
                if (dgPoints.ActiveRow.Index < (dgPoints.Rows.Count - 1))
                {
                    dgPoints.ActiveRow = dgPoints.Rows[dgPoints.ActiveRow.Index + 1];
                    dgPoints.ActiveCell = dgPoints.ActiveRow.Cells["Name"];
                    dgPoints.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
            else
            {
                // The filters below apply only in edit mode, and Backspace (8) is always let
                // through.
                if ((dgPoints.CurrentState & UltraGridState.InEdit) == UltraGridState.InEdit)
                {
                    // Backspace
                    if (e.KeyChar != 8)
                    {
                        col = dgPoints.ActiveCell.Column.Index;
                        txt = e.KeyChar.ToString();

                        // Coordinate and angle cells accept digits, '-' and '.'. A second '-' or
                        // '.' is dropped unless some text is selected, since typing would then
                        // replace that text; for example, '.' typed into "1.5" with nothing
                        // selected is dropped.
                        if (col >= 2 && col <= 10 || col == 19 || col == 20)
                        {
                            if (!char.IsDigit(e.KeyChar) && txt != "-" && txt != ".")
                            {
                                e.KeyChar = '\0';
                            }

                            txt2 = dgPoints.ActiveCell.Text;
                            if (txt == "-" && txt2.IndexOf("-") >= 0 && dgPoints.ActiveCell.SelLength == 0
                            )
                            {
                                e.KeyChar = '\0';
                            }
                            if (txt == "." && txt2.IndexOf(".") >= 0 && dgPoints.ActiveCell.SelLength == 0
                            )
                            {
                                e.KeyChar = '\0';
                            }
                        }
                        else if (col == 1)
                        {
                            // For Name, the first character must be a letter and later ones a
                            // letter, digit or '_'. The check uses the caret position, so a
                            // character typed in front of existing text must also be a letter.
                            if (dgPoints.ActiveCell.SelStart == 0)
                            {
                                if (!char.IsLetter(e.KeyChar))
                                {
                                    e.KeyChar = '\0';
                                }
                            }
                            else if (!char.IsLetterOrDigit(e.KeyChar) && txt != "_")
                            {
                                e.KeyChar = '\0';
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before a row's edits are committed. For a defined row, any filled X to W (or R when
        /// ShowR is set) makes every empty one of them "0.000", and a filled S or T makes the other
        /// "0.000". For example, X = "10.000" alone gives Y, Z, U, V and W "0.000".
        /// </summary>
        private void dgPoints_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            DataRow row = null;
            bool bThreePoints = false;
            bool bProdPoints = false;

            row = m_dataTable.Rows[e.Row.Index];
            if ((bool)row[22] == true)
            {
                // If any coordinate is set, fill the blank coordinates with zero.
                if (!Convert.IsDBNull(row[2]) && !string.IsNullOrEmpty((string)row[2])) bThreePoints = true;
                if (!Convert.IsDBNull(row[3]) && !string.IsNullOrEmpty((string)row[3])) bThreePoints = true;
                if (!Convert.IsDBNull(row[4]) && !string.IsNullOrEmpty((string)row[4])) bThreePoints = true;
                if (!Convert.IsDBNull(row[5]) && !string.IsNullOrEmpty((string)row[5])) bThreePoints = true;
                if (!Convert.IsDBNull(row[6]) && !string.IsNullOrEmpty((string)row[6])) bThreePoints = true;
                if (!Convert.IsDBNull(row[7]) && !string.IsNullOrEmpty((string)row[7])) bThreePoints = true;
                if (m_showR && !Convert.IsDBNull(row[8]) && !string.IsNullOrEmpty((string)row[8])) bThreePoints = true;
                if (bThreePoints == true)
                {
                    if (Convert.IsDBNull(row[2]) || string.IsNullOrEmpty((string)row[2]))
                    {
                        row[2] = "0.000";
                    }
                    if (Convert.IsDBNull(row[3]) || string.IsNullOrEmpty((string)row[3]))
                    {
                        row[3] = "0.000";
                    }
                    if (Convert.IsDBNull(row[4]) || string.IsNullOrEmpty((string)row[4]))
                    {
                        row[4] = "0.000";
                    }
                    if (Convert.IsDBNull(row[5]) || string.IsNullOrEmpty((string)row[5]))
                    {
                        row[5] = "0.000";
                    }
                    if (Convert.IsDBNull(row[6]) || string.IsNullOrEmpty((string)row[6]))
                    {
                        row[6] = "0.000";
                    }
                    if (Convert.IsDBNull(row[7]) || string.IsNullOrEmpty((string)row[7]))
                    {
                        row[7] = "0.000";
                    }
                    if (m_showR)
                    {
                        if (Convert.IsDBNull(row[8]) || string.IsNullOrEmpty((string)row[8]))
                        {
                            row[8] = "0.000";
                        }
                    }
                }

                // Handle S and T values
                if (!Convert.IsDBNull(row[9]) && !string.IsNullOrEmpty((string)row[9])) bProdPoints = true;
                if (!Convert.IsDBNull(row[10]) && !string.IsNullOrEmpty((string)row[10])) bProdPoints = true;
                if (bProdPoints == true)
                {
                    if (Convert.IsDBNull(row[9]) || string.IsNullOrEmpty((string)row[9]))
                    {
                        row[9] = "0.000";
                    }
                    if (Convert.IsDBNull(row[10]) || string.IsNullOrEmpty((string)row[10]))
                    {
                        row[10] = "0.000";
                    }
                }
            }
        }

        /// <summary>
        /// RowsSelected reflects whole-row selection. TextSelected is set only when no rows are
        /// selected and a cell is being edited with some text selected.
        /// </summary>
        private void dgPoints_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            SelectionChangedEventArgs scArgs = null;
            scArgs = new SelectionChangedEventArgs();

            // Set true if rows are selected.
            scArgs.RowsSelected = dgPoints.Selected.Rows.Count > 0;

            // This event handler run when the selection changes so set TextSelected to False
            // if the grid is in Editing mode with some text selected.
            if (!scArgs.RowsSelected)
            {
                if ((dgPoints.CurrentState & UltraGridState.InEdit) != UltraGridState.InEdit)
                {
                    scArgs.TextSelected = false;
                }
                else
                {
                    scArgs.TextSelected = dgPoints.ActiveCell.SelText != "";
                }
            }

            RaiseSelectionChanged(this, scArgs);
        }

        /// <summary>
        /// In read-only mode, the edit box's context menu is replaced with a new empty
        /// ContextMenuStrip on every mouse-down.
        /// </summary>
        private void dgPoints_EditMouseDown(object sender, MouseEventArgs e)
		{
			EmbeddableTextBox textBox = null;
			if (m_readOnly)
			{
                // Don't let editable menu show up.
                textBox = (EmbeddableTextBox)sender;
                textBox.ContextMenuStrip = new ContextMenuStrip();
            }
        }

        /// <summary>
        /// TextSelected is true only when no rows are selected and the cell being edited has
        /// selected text.
        /// </summary>
        private void dgPoints_EditMouseUp(object sender, MouseEventArgs e)
        {
            SelectionChangedEventArgs scArgs = null;
            scArgs = new SelectionChangedEventArgs();

            // Edit text box is in edit mode.
            scArgs.RowsSelected = dgPoints.Selected.Rows.Count > 0;

            // If we are not in edit mode then text can't be selected.
            if ((dgPoints.CurrentState & UltraGridState.InEdit) != UltraGridState.InEdit)
            {
                scArgs.TextSelected = false;
            }
            else
            {
                scArgs.TextSelected = (!scArgs.RowsSelected && dgPoints.ActiveCell.SelText != "");
            }
            RaiseSelectionChanged(this, scArgs);
        }

        /// <summary>
        /// Hooks the mouse and key events of each child control the grid adds, and ControlRemoved
        /// unhooks them. Removing with a new delegate works because delegates compare equal by
        /// target and method.
        /// </summary>
        private void dgPoints_ControlAdded(object sender, ControlEventArgs e)
        {
            // This only applies to edit boxes that are open when hit.
            e.Control.MouseDown += new MouseEventHandler(dgPoints_EditMouseDown);
            e.Control.MouseUp += new MouseEventHandler(dgPoints_EditMouseUp);
            e.Control.KeyUp += new KeyEventHandler(dgPoints_EditKeyUp);
        }

        private void dgPoints_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.MouseDown -= new MouseEventHandler(dgPoints_EditMouseDown);
            e.Control.MouseUp -= new MouseEventHandler(dgPoints_EditMouseUp);
            e.Control.KeyUp -= new KeyEventHandler(dgPoints_EditKeyUp);
        }

        /// <summary>
        /// Reports after each key in the edit box whether any text in the active cell is selected,
        /// with RowsSelected false.
        /// </summary>
        private void dgPoints_EditKeyUp(object sender, KeyEventArgs e)
        {
            SelectionChangedEventArgs scArgs = null;
            scArgs = new SelectionChangedEventArgs();

            // Edit text box is in edit mode.
            scArgs.TextSelected = dgPoints.ActiveCell.SelText != "";
            scArgs.RowsSelected = false;
            RaiseSelectionChanged(this, scArgs);
        }

        /// <summary>
        /// Passed on as AfterCellUpdate with empty EventArgs.
        /// </summary>
        private void dgPoints_AfterCellUpdate(object sender, CellEventArgs e)
		{
			RaiseAfterCellUpdate(sender, new EventArgs());
		}

		/// <summary>
		/// Validation runs only while m_changed is true. Because m_changed stays set until a load
		/// or a successful save, every update after the first edit is checked.
		/// </summary>
		private void dgPoints_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{
            // If nothing was changed, there is nothing to validate.
            if (!m_changed)
                return;

            if (!ValidateActiveCell())
            {
				// Cancelling keeps the invalid text from being written to the table.
				e.Cancel = true;
            }
		}

		/// <summary>
		/// Validates the cell and, for a non-empty coordinate or angle, writes the FormatCoord
		/// result back; for example, "7" becomes "7.000". An invalid value cancels the exit and
		/// keeps the cell in edit mode.
		/// </summary>
		private void dgPoints_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			int col;
			string txt = null;

            // If nothing was changed, there is nothing to validate.
            if (!m_changed)
                return;

            if (!ValidateActiveCell())
            {
				e.Cancel = true;
            }
			else
			{
				col = dgPoints.ActiveCell.Column.Index;
				if ((col >= 2 && col <= 10) || col == 19 || col == 20)
				{
					txt = dgPoints.ActiveCell.Text;
					if (string.IsNullOrEmpty(txt))
					{
						return;
					}

					dgPoints.Rows[dgPoints.ActiveRow.Index].Cells[col].Value = FormatCoord(txt);
				}
			}
		}

		/// <summary>
		/// Closing a drop-down list also raises AfterCellUpdate, so listeners hear about choices
		/// made from drop-downs.
		/// </summary>
		private void dgPoints_AfterCellListCloseUp(object sender, CellEventArgs e)
		{
			RaiseAfterCellUpdate(sender, new EventArgs());
        }

        /// <summary>
        /// In read-only mode, drop-down lists cannot open and ReadOnlyEdit is raised instead.
        /// </summary>
        private void dgPoints_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            if (m_readOnly)
            {
                RaiseReadOnlyEdit(this, new EventArgs());
                e.Cancel = true;
            }
        }

		/// <summary>
		/// IME input is allowed only in the Name and Description columns, and only in the RCPLUS_60
		/// and RCPLUS_70 modes; everywhere else it is disabled.
		/// </summary>
		private void dgPoints_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				if (e.Cell.Column.Index == 1 || e.Cell.Column.Index == 21)
				{
                    dgPoints.ImeMode = ImeMode.Inherit;
				}
				else
				{
                    dgPoints.ImeMode = ImeMode.Disable;
				}
			}
			else
			{
                dgPoints.ImeMode = ImeMode.Disable;
			}
		}

        /// <summary>
        /// Handlers attached to this control's MouseDown therefore also see clicks on the grid.
        /// </summary>
        private void dgPoints_MouseDown(object sender, MouseEventArgs e)
        {
            // Pass the grid's mouse down on to this control.
            OnMouseDown(e);
        }
    }
}
