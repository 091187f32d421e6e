/*
 * Turns mouse input on a vision display into edits of the current sequence's vision objects:
 * mouse-down hit-tests search windows, model windows and model origins, mouse-move drags the
 * chosen shape, and mouse-up either finishes the drag or creates a new object at the click.
 * Mouse-down records the kind of drag in m_moveType and the step in m_movingStep, and the move and
 * up handlers dispatch on that pair, so the three calls must arrive in order. m_tempWindow and
 * m_orgWindow are shared scratch copies of the window being edited. Eight Label size handles sit
 * on DisplayControl, and a brush paints or erases a don't-care mask through a bitmap. Screen and
 * image coordinates convert through m_vision.GDI's scale and offset, mostly rounded half away from
 * zero by adding or subtracting 0.5 before an int cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using jalmeTix;
using beldaNor;
using UPNPLib;

namespace jalmeTix
{
	public partial class CVGMouse : System.IDisposable
	{
		/// <summary>
		/// Chooses what a left drag does while the model is shown: Position drags the model origin,
		/// while Draw and Erase paint the don't-care mask. The ModelEditMode setter maps each value
		/// to an EMoveTypes value.
		/// </summary>
		public enum EModelEditMode
		{
			Position = 1,
			Draw = 2,
			Erase = 3
		}

		/// <summary>
		/// Kind of drag in progress. PicturteltaVik_MouseMove and PicturteltaVik_MouseUp ignore
		/// None.
		/// </summary>
		public enum EMoveTypes
		{
			None = 0,
			SearchWin,
			ModelWin,
			ModelOrg,
			ModelPaint
		}

		public class PropsChangedEventArgs : EventArgs
		{
			public CVisionObject VisionObject;

			public PropsChangedEventArgs(CVisionObject obj)
			{
				VisionObject = obj;
			}
		}

		public delegate void PropsChangedEventHandler(object sender, PropsChangedEventArgs e);

		public event PropsChangedEventHandler PropsChanged;

		/// <summary>
		/// Owner of the sequence, display and GDI scaling. Nearly every method dereferences it, so
		/// it must be set through Vision before any mouse call.
		/// </summary>
		private CVision m_vision;
		/// <summary>
		/// 1-based step number of the active object in m_vision.CurrentSequence, or 0 for none.
		/// Callers test for a value above 0 before indexing with it.
		/// </summary>
		private int m_activeStepNumber;
		/// <summary>
		/// Column 0 to 4 in the brush-size tables of m_brushWidth. Below a shown-model size of 200,
		/// any other value throws on the array index.
		/// </summary>
		private int m_brushIndex;
		private bool m_cursorHidden;
		/// <summary>
		/// Screen position of the drawn brush outline. A negative m_cursorX means no outline is on
		/// screen, and DrawCursor and EraseCursor then do nothing.
		/// </summary>
		private double m_cursorX;
		private double m_cursorY;
		private System.Windows.Forms.Control m_displayControl;
		private bool m_ignoreMouseDown;
		private EModelEditMode m_modelEditMode;
		private double m_modelZoom;
		private bool m_mouseUp;
		private EMoveTypes m_moveType;
		/// <summary>
		/// True from a drag's mouse-down onward. PicturteltaVik_MouseUp finishes a drag only when
		/// it is set, and MovePoint_MouseDown refuses to start a drag while it is set.
		/// </summary>
		private bool m_movingObject;
		private int m_movingStep;
		/// <summary>
		/// Last mouse position in screen pixels. Moves take their deltas from it.
		/// </summary>
		private double m_oldX;
		private double m_oldY;
		/// <summary>
		/// Snapshot of the window as it was when a drag or sizing began.
		/// </summary>
		private CVisWindow m_orgWindow;
		private bool m_showModel;
		/// <summary>
		/// Eight handles indexed by position, as ActivateWindow places them: 0 to 2 are top-left,
		/// top-centre and top-right, 3 and 4 are left- and right-middle, and 5 to 7 are
		/// bottom-left, bottom-centre and bottom-right.
		/// </summary>
		private Label[] m_sizeHandles;
		private int m_sizingIndex;
		private bool m_sizingWindow;
		/// <summary>
		/// Working copy that the drag moves; it is copied back into the object's window.
		/// </summary>
		private CVisWindow m_tempWindow;
		private bool m_trainActive;
		private static int MIN_POLAR_RAD;
		private static int MIN_WIN_WIDTH;

		public int ActiveObject
		{
			get
			{
				return m_activeStepNumber;
			}
			set
			{
				m_activeStepNumber = value;
			}
		}

		public int BrushIndex
		{
			get
			{
				return m_brushIndex;
			}
			set
			{
				m_brushIndex = value;
			}
		}

		public System.Windows.Forms.Control DisplayControl
		{
			get
			{
				return m_displayControl;
			}
			// Replaces all eight handles, disposing the old ones, and parents them to the new
			// control. Until this runs the handles are null, and HideSizeHandles then returns
			// without doing anything.
			set
			{
				m_displayControl = value;
				InitSizeHandles();
				for (int i = 0; i <= 7; i++)
				{
					m_sizeHandles[i].Parent = m_displayControl;
				}
			}
		}

		public EModelEditMode ModelEditMode
		{
			get
			{
				return m_modelEditMode;
			}
			set
			{
				// The setter does nothing unless a current object exists and it is not V_POLAR.
				// Position turns painting back on and makes drags move the origin. Draw and Erase
				// set NoPaint and route left-button input to ModelPaint_MouseMove.
				CVision vision = m_vision;

				if ((vision.CurrentSequence != null)
					&& (vision.CurrentSequence.CurrentObject != null)
					&& (vision.CurrentSequence.CurrentObject.ObjectType != EObjectTypes.V_POLAR))
				{
					m_modelEditMode = value;
					switch (value)
					{
						case EModelEditMode.Position:
							vision.NoPaint = false;
							m_moveType = EMoveTypes.ModelOrg;
							break;
						case EModelEditMode.Draw:
						case EModelEditMode.Erase:
							vision.NoPaint = true;
							m_moveType = EMoveTypes.ModelPaint;
							break;
						default:
							break;
					}
				}
			}
		}

		public double ModelZoom
		{
			get
			{
				return m_modelZoom;
			}
			set
			{
				m_modelZoom = value;
			}
		}

		public bool ShowModel
		{
			get
			{
				return m_showModel;
			}
			set
			{
				m_showModel = value;
			}
		}

		public CVision Vision
		{
			get
			{
				return m_vision;
			}
			set
			{
				m_vision = value;
			}
		}

		public CVGMouse()
		{
			// Brush index 2 selects the middle column of the size tables. A cursor position of -1
			// marks that no brush outline is drawn yet.
			m_activeStepNumber = 0;
			m_brushIndex = 2;
			m_cursorY = -1;
			m_cursorX = -1;
			m_ignoreMouseDown = false;
			m_mouseUp = false;
			m_moveType = EMoveTypes.None;
			m_movingObject = false;
			m_movingStep = 0;
			m_orgWindow = new CVisWindow();
			m_showModel = false;
			m_sizingIndex = 0;
			m_sizingWindow = false;
			m_tempWindow = new CVisWindow();
			m_trainActive = false;

			m_sizeHandles = new Label[8];
			Array.Clear(m_sizeHandles, 0, 8);
		}

		/// <summary>
		/// Ignored while the model is shown. The previous active object drops back to Design, and
		/// the new one becomes the sequence's current object in ActiveDesign mode. Its
		/// search-window handles are then shown: HideSizeHandles clears stale handles before
		/// ActivateWindow places new ones, and the image is repainted.
		/// </summary>
		public void ActivateObject(int stepNumber)
		{
			if (m_showModel == false)
			{
				int oldStep = m_activeStepNumber;
				if (oldStep > 0)
				{
					m_vision.CurrentSequence[oldStep].Mode = CVisionObject.EMode.Design;
				}
				m_vision.CurrentSequence.CurrentObject = m_vision.CurrentSequence[stepNumber];
				m_vision.CurrentSequence.CurrentObject.Mode = CVisionObject.EMode.ActiveDesign;
				m_activeStepNumber = stepNumber;
				m_moveType = EMoveTypes.SearchWin;
				HideSizeHandles();
				ActivateWindow(stepNumber, EMoveTypes.SearchWin);
				m_vision.PaintImage();
			}
		}

		/// <summary>
		/// Resets the active step to 0 without changing the sequence's CurrentObject. It repaints
		/// only through HideSizeHandles.
		/// </summary>
		public void DeactivateObject()
		{
			int stepNumber = m_activeStepNumber;
			if (stepNumber > 0)
			{
				m_vision.CurrentSequence[stepNumber].Mode = CVisionObject.EMode.Design;
			}
			m_activeStepNumber = 0;
			HideSizeHandles();
		}

		/// <summary>
		/// Draws the brush outline straight onto the display window: red while drawing, blue while
		/// erasing, nothing in Position mode. It is skipped while m_cursorX is negative; the test
		/// reads the field, not the x argument. The size is the brush width scaled to screen
		/// pixels, and the corner is snapped by AdjustToPixelBoundary, then rounded.
		/// </summary>
		private void DrawCursor(double x, double y)
		{
			System.Drawing.Graphics devDC = System.Drawing.Graphics.FromHwnd((System.IntPtr)m_vision.DisplayHwnd);

			if (m_cursorX >= 0)
			{
				double val;
				int width, height;
				if ((m_vision.GDI.ToWScale(m_brushWidth) > 0))
				{
					val = m_vision.GDI.ToWScale(m_brushWidth) + 0.5;
				}
				else
				{
					val = m_vision.GDI.ToWScale(m_brushWidth) - 0.5;
				}
				width = (int)val;
				if ((m_vision.GDI.ToHScale(m_brushWidth) > 0))
				{
					val = m_vision.GDI.ToHScale(m_brushWidth) + 0.5;
				}
				else
				{
					val = m_vision.GDI.ToHScale(m_brushWidth) - 0.5;
				}
				height = (int)val;
				AdjustToPixelBoundary(ref x, ref y);
				if ((x > 0))
				{
					val = x + 0.5;
				}
				else
				{
					val = x - 0.5;
				}
				int px = (int)val;
				if ((y > 0))
				{
					val = y + 0.5;
				}
				else
				{
					val = y - 0.5;
				}
				int py = (int)val;

				switch (m_modelEditMode)
				{
					case EModelEditMode.Draw:
						System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Red);
						devDC.DrawRectangle(
							p,
							px,
							py,
							width,
							height);
						break;
					case EModelEditMode.Erase:
						System.Drawing.Pen p2 = new System.Drawing.Pen(System.Drawing.Color.Blue);
						devDC.DrawRectangle(
							p2,
							px,
							py,
							width,
							height);
						break;
				}
			}
		}

		public void DrawCursor()
		{
			DrawCursor(m_cursorX, m_cursorY);
		}

		/// <summary>
		/// Repaints the whole don't-care mask into DontCareBitmap. Each mask cell equal to 1 fills
		/// an XScale by YScale block of bitmap pixels. The cell's image position is its mask index
		/// plus ShowModelWin's top-left, minus 1. The object outline is then drawn on top.
		/// </summary>
		public void DrawDontCareMask()
		{
			int x, y;
			CGDI GDI;
			int rWidth, rHeight, penWidth;
			int graphicsY;
			int offsetX, offsetY;
			System.Drawing.Bitmap bmp = m_vision.DontCareBitmap;
			CVisionObject obj = m_vision.CurrentSequence[m_activeStepNumber];

			if (obj != null)
			{
				offsetX = obj.ShowModelWin.X1;
				offsetY = obj.ShowModelWin.Y1;
				byte[,] mask = m_vision.ModelDontCareMask;
				penWidth = m_brushWidth;
				rWidth = mask.GetLength(0);
				rHeight = mask.GetLength(1);
				m_vision.GDI.DisplayMidPixel = true;
				System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, m_vision.DisplayWidth, m_vision.DisplayHeight);
				// The lock covers the full display size, so the bitmap must be at least that
				// large. At 24 bits per pixel each pixel takes three bytes, which is why the
				// column byte offset starts at gx1 * 3 and steps by 3.
				System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
					r,
					System.Drawing.Imaging.ImageLockMode.WriteOnly,
					System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				for (x = 0; x < rWidth; x++)
				{
					for (y = 0; y < rHeight; y++)
					{
						if (mask[x, y] == 1)
						{
							GDI = m_vision.GDI;
							int offsetX2 = offsetX + x - 1;
							int gx1 = GDI.ToXScale(offsetX2);
							int gy1 = GDI.ToYScale(offsetY + y - 1);
							int gx2 = gx1;
							int cOffset = gx1 * 3;
							while (gx2 < gx1 + GDI.XScale)
							{
								graphicsY = gy1;
								while (graphicsY < gy1 + GDI.YScale)
								{
									int offset = (int)bmpData.Stride * graphicsY + cOffset;
									System.Drawing.Color drawColor = System.Drawing.Color.DarkRed;
									int colorValue = (drawColor.ToArgb());
									byte val;
									if ((colorValue == 0))
									{
										val = 0;
									}
									else
									{
										val = 1;
									}
									System.Runtime.InteropServices.Marshal.WriteByte(bmpData.Scan0, offset, val);
									System.Runtime.InteropServices.Marshal.WriteByte(bmpData.Scan0, offset + 1, (byte)(colorValue >> 8));
									System.Runtime.InteropServices.Marshal.WriteByte(bmpData.Scan0, offset + 2, (byte)(colorValue >> 16));

									graphicsY++;
								}

								gx2++;
								cOffset += 3;
								GDI = m_vision.GDI;
							}
						}
					}
				}
				// The bitmap has to be unlocked before Graphics.FromImage draws on it. GDI's
				// target is swapped to the bitmap only for obj.Draw and then restored, so later
				// painting reaches the screen again.
				bmp.UnlockBits(bmpData);
				m_vision.GDI.DisplayMidPixel = false;

				System.Drawing.Graphics devDC = m_vision.GDI.GetGraphics;
				m_vision.GDI.SetGraphics(System.Drawing.Graphics.FromImage(bmp));
				obj.Draw();
				m_vision.GDI.SetGraphics(devDC);
			}
		}

		/// <summary>
		/// Resets the bitmap by copying the erase bitmap over it, then pushes the result to the
		/// screen. Array.Clear on the two-dimensional mask uses its total element count, so every
		/// cell becomes 0. The active step must be a valid index, because that object is flagged
		/// Changed and ModelChanged.
		/// </summary>
		public void EraseAllDontCares()
		{
			System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, m_vision.DisplayWidth, m_vision.DisplayHeight);
			System.Drawing.Graphics.FromImage(m_vision.DontCareBitmap).DrawImage(
				m_vision.DontCareEraseBitmap, r, r, System.Drawing.GraphicsUnit.Pixel);
			System.Drawing.Graphics.FromHwnd((System.IntPtr)m_vision.DisplayHwnd).DrawImage(
				m_vision.DontCareBitmap, r, r, System.Drawing.GraphicsUnit.Pixel);
			Array.Clear(m_vision.ModelDontCareMask, 0, m_vision.ModelDontCareMask.GetLength(1) * m_vision.ModelDontCareMask.GetLength(0));
			m_vision.CurrentSequence[m_activeStepNumber].Changed = true;
			m_vision.CurrentSequence[m_activeStepNumber].ModelChanged = true;
		}

		public void HideSizeHandles()
		{
			// The first handle stands for all eight, since InitSizeHandles creates them together.
			// NoPaint is raised around the loop and lowered before one PaintImage call.
			if (m_sizeHandles[0] != null)
			{
				m_vision.NoPaint = true;
				for (int i = 0; i <= 7; i++)
				{
					m_sizeHandles[i].Visible = false;
				}
				m_vision.NoPaint = false;
				m_vision.PaintImage();
			}
		}

		public void PicturteltaVik_MouseDown(MouseButtons button, double x, double y, int stepNumber)
		{
			// Hit-test tolerance in screen pixels. When zoomed beyond 1 it becomes XScale * 3
			// rounded: XScale 2.5 gives 7.5 + 0.5 = 8.
			int rad = 3;
			int i;
			int lastStep;
			int idx, top, left, right, bot;

			CVision vision = m_vision;
			if (vision.CurrentSequence != null)
			{
				if (button == MouseButtons.Left)
				{
					// In Draw or Erase mode a left press paints at once instead of hit-testing.
					if (m_moveType == EMoveTypes.ModelPaint)
					{
						ModelPaint_MouseMove(MouseButtons.Left, x, y, m_activeStepNumber);
						return;
					}
					CGDI gdi = vision.GDI;
					if (gdi.XScale > 1)
					{
						double val;
						if ((gdi.XScale * 3 > 0))
						{
							val = gdi.XScale * 3 + 0.5;
						}
						else
						{
							val = gdi.XScale * 3 - 0.5;
						}
						rad = (int)val;
					}
					// Step 0 tests every object from 1 to Objects.Count in order; any other step
					// tests only that object. The first hit wins.
					if (stepNumber == 0)
					{
						i = 1;
						lastStep = vision.CurrentSequence.Objects.Count;
					}
					else
					{
						lastStep = stepNumber;
						i = stepNumber;
					}
					idx = i;
					while (idx <= lastStep)
					{
						CVisionObject obj = m_vision.CurrentSequence[idx];
						if (m_showModel == false)
						{
							double val;
							int tempVal;
							if ((y > 0))
							{
								val = y + 0.5;
							}
							else
							{
								val = y - 0.5;
							}
							tempVal = (int)val;
							if ((x > 0))
							{
								val = x + 0.5;
							}
							else
							{
								val = x - 0.5;
							}
							// A hit on an object's label starts a search-window drag. This break
							// leaves the while loop, so no further objects are tested.
							if (obj.LabelHitTest((int)val, tempVal))
							{
								m_movingStep = idx;
								m_moveType = EMoveTypes.SearchWin;
								SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
								break;
							}
						}
						gdi = m_vision.GDI;
						left = gdi.ToXScale(obj.SearchWin.X1);
						top = gdi.ToYScale(obj.SearchWin.Y1);
						right = gdi.ToXScale(obj.SearchWin.X2);
						bot = gdi.ToYScale(obj.SearchWin.Y2);
						switch (obj.ObjectType)
						{
							case EObjectTypes.V_CORR:
							case EObjectTypes.V_BLOB:
							case EObjectTypes.V_IMAGEOP:
							case EObjectTypes.V_CODE:
							case EObjectTypes.V_OCR:
							case EObjectTypes.V_GEO:
								// With the model shown, the search-window border test is skipped
								// and only the model origin test further down can act, using
								// ShowModelWin.
								bool simpleHitTest = m_showModel;
								if (simpleHitTest || (x >= left - rad && x <= right + rad && y >= top - rad && y <= bot + rad))
								{
									// The point starts as a hit and stays one if it lies in any of
									// the four border bands, each 2 * rad wide. With left 100,
									// right 200, top 50, bot 150 and rad 3, the point (101, 100)
									// is a hit on the left band, while (150, 100) fails all four
									// tests and is not a hit.
									bool hitRegion = true;
									if (x > left + rad || y < top - rad || y > bot + rad)
									{
										if (x < right - rad || y < top - rad || y > bot + rad)
										{
											if (y > top + rad || x < left - rad || x > right + rad)
											{
												if (y < bot - rad || x < left - rad || x > right + rad)
												{
													hitRegion = false;
												}
											}
										}
									}

									if (simpleHitTest == false)
									{
										if (hitRegion)
										{
											m_movingStep = idx;
											m_moveType = EMoveTypes.SearchWin;
											SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
											return;
										}
										else if ((obj.Mode != CVisionObject.EMode.Design) && ((obj.Mode != CVisionObject.EMode.ActiveDesign)))
										{
											break;
										}
									}

									if (obj.ObjectType == EObjectTypes.V_CORR
										|| obj.ObjectType == EObjectTypes.V_OCR
										|| obj.ObjectType == EObjectTypes.V_GEO)
									{
										// Model-window and origin tests apply only to the active
										// step.
										if (m_activeStepNumber == idx)
										{
											CVisWindow win;

											if (simpleHitTest)
											{
												win = obj.ShowModelWin;
											}
											else
											{
												win = obj.ModelWin;
											}
											left = gdi.ToXScale(win.X1);
											top = gdi.ToYScale(win.Y1);
											right = gdi.ToXScale(win.X2);
											bot = gdi.ToYScale(win.Y2);
											if (x >= left - rad && x <= right + rad && y >= top - rad && y <= bot + rad)
											{
												hitRegion = true;
												// Only the border band of the model window counts;
												// the inside is excluded, so clicks inside can reach
												// the origin test.
												if (x > left + rad && x < right - rad && y > top + rad && y < bot - rad)
												{
													hitRegion = false;
												}

												if ((simpleHitTest == false) && hitRegion)
												{
													m_movingStep = idx;
													m_moveType = EMoveTypes.ModelWin;
													ModelWin_MouseDown(MouseButtons.Left, x, y, idx);
													return;
												}
											}

											// ModelOrgX and ModelOrgY are offsets from the model
											// window's corner. They are scaled to screen pixels
											// and added to its scaled left and top, and the point
											// must lie strictly within rad of that spot.
											int orgX, orgY;

											double dVal;
											if ((obj.ModelOrgX * gdi.XScale > 0))
											{
												dVal = obj.ModelOrgX * gdi.XScale + 0.5;
											}
											else
											{
												dVal = obj.ModelOrgX * gdi.XScale - 0.5;
											}
											orgX = (int)dVal;
											if ((Vision.GDI.YScale * obj.ModelOrgY > 0))
											{
												dVal = Vision.GDI.YScale * obj.ModelOrgY + 0.5;
											}
											else
											{
												dVal = Vision.GDI.YScale * obj.ModelOrgY - 0.5;
											}
											orgY = (int)dVal;
											if (obj.ObjectType == EObjectTypes.V_CORR || obj.ObjectType == EObjectTypes.V_GEO)
											{
												if (x > orgX - rad + left && x < orgX + left + rad && y > orgY - rad + top && y < orgY + top + rad)
												{
													m_movingStep = idx;
													m_moveType = EMoveTypes.ModelOrg;
													MovePoint_MouseDown(MouseButtons.Left, x, y, idx);
													return;
												}
											}
										}
									}
								}
								break;
							case EObjectTypes.V_EDGE:
								double ang;
								// Half the edge's search width, in integer division (15 gives 7).
								// It is used unscaled as a screen distance.
								int searchWidth = ((CEdge)(obj)).SearchWidth / 2;
								double x1 = left;
								double y1 = top;
								double x2 = right;
								double y2 = bot;
								double r = searchWidth;

								// Screen y grows downward, so y1 - y2 is used to get a
								// conventional angle. Each endpoint is shifted perpendicular by r
								// to both sides, making a rectangle, and the point is tested
								// against the centre line and all four sides.
								ang = Math.Atan2(y1 - y2, x2 - x1); //Angle the width lines make with the X axis
								double newX1 = x1 - (Math.Sin(ang) * r);
								double newY1 = y1 - (Math.Cos(ang) * r);
								double newX2 = x2 - (Math.Sin(ang) * r);
								double newY2 = y2 - (Math.Cos(ang) * r);
								double newX3 = (Math.Sin(ang) * r) + x1;
								double newY3 = (Math.Cos(ang) * r) + y1;
								double newX4 = (Math.Sin(ang) * r) + x2;
								double newY4 = (Math.Cos(ang) * r) + y2;

								if (IsMouseHitOnLine(x1, y1, x2, y2, x, y)
									|| IsMouseHitOnLine(newX3, newY3, newX1, newY1, x, y)
									|| IsMouseHitOnLine(newX1, newY1, newX2, newY2, x, y)
									|| IsMouseHitOnLine(newX2, newY2, newX4, newY4, x, y)
									|| IsMouseHitOnLine(newX4, newY4, newX3, newY3, x, y))
								{
									m_movingStep = idx;
									m_moveType = EMoveTypes.SearchWin;
									SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
									return;
								}
								break;
							case EObjectTypes.V_POLAR:
								int tx, ty;
								double val;

								if ((Vision.GDI.ToXScale(((CPolar)(obj)).CenterX) > 0))
								{
									val = Vision.GDI.ToXScale(((CPolar)(obj)).CenterX) + 0.5;
								}
								else
								{
									val = Vision.GDI.ToXScale(((CPolar)(obj)).CenterX) - 0.5;
								}
								tx = (int)val;
								if ((Vision.GDI.ToYScale(((CPolar)(obj)).CenterY) > 0))
								{
									val = Vision.GDI.ToYScale(((CPolar)(obj)).CenterY) + 0.5;
								}
								else
								{
									val = Vision.GDI.ToYScale(((CPolar)(obj)).CenterY) - 0.5;
								}
								ty = (int)val;

								// Distance from the rounded screen centre. Only a ring around the
								// circle counts: with a screen radius of 50 and rad 3, hits are
								// distances strictly between 47 and 53.
								double dist = Math.Pow(Math.Pow(y - ty, 2) + Math.Pow(x - tx, 2), 0.5);
								double polarRadius = m_vision.GDI.ToWScale(((CPolar)(obj)).Radius);

								if (dist > (polarRadius - rad) && dist < (polarRadius + rad))
								{
									m_movingStep = idx;
									m_moveType = EMoveTypes.SearchWin;
									SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
									return;
								}
								break;
							case EObjectTypes.V_LINE:
								if (IsMouseHitOnLine(left, top, right, bot, x, y))
								{
									m_movingStep = idx;
									m_moveType = EMoveTypes.SearchWin;
									SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
									return;
								}
								break;
							case EObjectTypes.V_POINT:
								// A point is hit within a fixed 10 screen pixels of its top-left
								// corner, whatever the zoom.
								if (x >= left - 10 && x <= left + 10 && y >= top - 10 && y <= top + 10)
								{
									m_movingStep = idx;
									SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
									return;
								}
								break;
							case EObjectTypes.V_FRAME:
								// A frame is hit-tested as two arms from its top-left corner,
								// each as long as its screen height.
								int dx = bot - top;
								double radius = dx;
								// A newly created frame has X1 equal to X2, so right - left is 0
								// and the angle is a right angle. One arm then runs right from the
								// corner and the other runs down, each bot - top long.
								ang = Math.Atan2(dx, right - left);
								x1 = left;
								y1 = top;
								r = radius;
								newX3 = (Math.Sin(ang) * r) + x1;
								newY3 = (Math.Cos(ang) * r) + y1;
								newX1 = (Math.Cos(ang) * r) + x1;
								newY1 = (Math.Sin(ang) * r) + y1;

								if (IsMouseHitOnLine(x1, y1, newX3, newY3, x, y)
									|| IsMouseHitOnLine(x1, y1, newX1, newY1, x, y))
								{
									m_movingStep = idx;
									m_moveType = EMoveTypes.SearchWin;
									SearchWin_MouseDown(MouseButtons.Left, x, y, idx);
									return;
								}
								break;
						}
						idx++;
					}
				}
			}
		}

		public void PicturteltaVik_MouseMove(MouseButtons button, double x, double y)
		{
			// Moves outside the display, edges included, are dropped, and the drag state stays as
			// it was.
			if ((x >= 0) && (x <= m_vision.DisplayWidth) && (y >= 0) && (y <= m_vision.DisplayHeight))
			{
				switch (m_moveType)
				{
					case EMoveTypes.SearchWin:
						SearchWin_MouseMove(button, x, y, m_movingStep);
						break;
					case EMoveTypes.ModelWin:
						ModelWin_MouseMove(button, x, y, m_movingStep);
						break;
					case EMoveTypes.ModelOrg:
						MovePoint_MouseMove(button, x, y, m_movingStep);
						break;
					// Painting targets the active step, not m_movingStep.
					case EMoveTypes.ModelPaint:
						ModelPaint_MouseMove(button, x, y, m_activeStepNumber);
						break;
				}
			}
		}

		public void PicturteltaVik_MouseUp(MouseButtons button, double x, double y, EObjectTypes newObjectType)
		{
			if (button == MouseButtons.Left)
			{
				if (m_movingObject)
				{
					switch (m_moveType)
					{
						case EMoveTypes.SearchWin:
							SearchWin_MouseUp(MouseButtons.Left, x, y, m_movingStep);
							break;
						case EMoveTypes.ModelWin:
							ModelWin_MouseUp(MouseButtons.Left, x, y, m_movingStep);
							break;
						case EMoveTypes.ModelOrg:
							MovePoint_MouseUp(MouseButtons.Left, x, y, m_movingStep);
							break;
					}
					// Clearing the moving step ends the drag as far as this class tracks it.
					// m_movingObject is not cleared here.
					m_movingStep = 0;
				}
				else if (newObjectType != EObjectTypes.None)
				{
					CVision vision = m_vision;

					CGDI gdi = vision.GDI;

					double val;
					int realX, realY;
					// Screen to image coordinates: add the GDI offset, divide by the scale and
					// round. With XOffset 0, XScale 2 and x 101, realX = 50.5 + 0.5 = 51.
					if ((gdi.XOffset + x) / gdi.XScale > 0)
					{
						val = (gdi.XOffset + x) / gdi.XScale + 0.5;
					}
					else
					{
						val = (gdi.XOffset + x) / gdi.XScale - 0.5;
					}
					realX = (int)val;
					if ((gdi.YOffset + y) / gdi.YScale > 0)
					{
						val = (gdi.YOffset + y) / gdi.YScale + 0.5;
					}
					else
					{
						val = (gdi.YOffset + y) / gdi.YScale - 0.5;
					}
					realY = (int)val;
					int zVal;
					int multiplier;
					// Default sizes grow with the sequence's video width in whole multiples of
					// 500. A width of 1280 gives multiplier 2, so halfWidth = 100 and the new
					// window is 200 pixels wide.
					if (vision.CurrentSequence.VideoWidth > 500)
					{
						multiplier = m_vision.CurrentSequence.VideoWidth / 500;
					}
					else
					{
						multiplier = 1;
					}

					int halfWidth = multiplier * 50;
					switch (newObjectType)
					{
						case EObjectTypes.V_EDGE:
							// An edge starts with no height: Y1 = realY and Y2 = realY - 1.
							zVal = 0;
							break;
						case EObjectTypes.V_POLAR:
							zVal = multiplier * 50;
							break;
						case EObjectTypes.V_LINE:
							zVal = multiplier * 50;
							break;
						default:
							zVal = multiplier * 50;
							break;
					}
					m_tempWindow.X1 = realX - halfWidth;
					m_tempWindow.Y1 = realY - zVal;
					m_tempWindow.X2 = (realX + halfWidth) - 1;
					m_tempWindow.Y2 = (realY + zVal) - 1;
					CVisWindow tempWindow2 = m_tempWindow;
					// Clamping pins the left and top at 0. If the right or bottom passes
					// m_vision's video size, the window is shifted back by setting Left or Top to
					// the video size minus the window size. The resize uses the sequence's video
					// width, but the clamp uses m_vision's size.
					if (tempWindow2.Left < 0)
					{
						tempWindow2.Left = 0;
					}
					CVisWindow tempWindow3 = m_tempWindow;
					if (tempWindow3.Top < 0)
					{
						tempWindow3.Top = 0;
					}
					CVisWindow tempWindow4 = m_tempWindow;
					int videoWidth = m_vision.VideoWidth;
					if (tempWindow4.X2 > videoWidth)
					{
						tempWindow4.Left = videoWidth - tempWindow4.Width;
					}
					CVisWindow tempWindow5 = m_tempWindow;
					int videoHeight = m_vision.VideoHeight;
					if (tempWindow5.Y2 > videoHeight)
					{
						tempWindow5.Top = videoHeight - tempWindow5.Height;
					}
					m_vision.CurrentSequence.CreateObject(newObjectType);
					// The new object is read at index Objects.Count, the last 1-based step, which
					// assumes that CreateObject appends it.
					CVisionObject obj = vision.CurrentSequence[vision.CurrentSequence.Objects.Count];
					obj.SearchWin.Copy(m_tempWindow);

					switch (newObjectType)
					{
						case EObjectTypes.V_CORR:
						case EObjectTypes.V_GEO:
							CVisWindow modelWin = m_tempWindow;
							// The model window is inset by a quarter of the search window's width
							// and height on every side. The origin is a quarter of the search size
							// from the model window's corner, which puts it at the model window's
							// centre. For a 200 by 200 window, the model is inset 50 on each side
							// and the origin sits at (50, 50) inside it.
							obj.ModelWin.X1 = (modelWin.Width / 4) + modelWin.X1;
							CVisWindow tempWindow6 = m_tempWindow;
							obj.ModelWin.X2 = tempWindow6.X2 - (tempWindow6.Width / 4);
							CVisWindow tempWindow7 = m_tempWindow;
							obj.ModelWin.Y1 = (tempWindow7.Height / 4) + tempWindow7.Y1;
							CVisWindow tempWindow8 = m_tempWindow;
							obj.ModelWin.Y2 = tempWindow8.Y2 - (tempWindow8.Height / 4);
							obj.ModelOrgX = m_tempWindow.Width / 4;
							obj.ModelOrgY = m_tempWindow.Height / 4;
							obj.ModelOrgAutoCenter = true;
							obj.UpdateSearchWin(obj.SearchWin);
							obj.UpdateModelWin();
							obj.UpdateModelOrg();
							break;
						case EObjectTypes.V_EDGE:
							obj.UpdateSearchWin(obj.SearchWin);
							break;
						case EObjectTypes.V_POLAR:
							obj.UpdateSearchWin(obj.SearchWin);
							((CPolar)(obj)).Radius = obj.SearchWin.Width / 2;
							((CPolar)(obj)).CenterX = obj.SearchWin.X1 + ((CPolar)(obj)).Radius;
							((CPolar)(obj)).CenterY = obj.SearchWin.Y1 + ((CPolar)(obj)).Radius;
							((CPolar)(obj)).Thickness = multiplier * 5;
							break;
						case EObjectTypes.V_POINT:
							// Points and frames collapse the window onto its centre: a point
							// becomes one corner at the centre, and a frame becomes a vertical
							// line.
							obj.SearchWin.X1 = obj.SearchWin.CenterX;
							obj.SearchWin.Y1 = obj.SearchWin.CenterY;
							obj.UpdateSearchWin(obj.SearchWin);
							break;
						case EObjectTypes.V_FRAME:
							obj.SearchWin.X1 = obj.SearchWin.CenterX;
							obj.SearchWin.X2 = obj.SearchWin.X1;
							obj.UpdateSearchWin(obj.SearchWin);
							break;
						default:
							obj.UpdateSearchWin(obj.SearchWin);
							break;
					}
				}
			}
		}

		public void UpdateSizeHandles()
		{
			// Re-places handles for the active object using the current move type, but only while
			// every task is stopped.
			int stepNumber = m_activeStepNumber;
			if ((stepNumber != 0) && m_vision.AllTasksStopped)
			{
				ActivateWindow(stepNumber, m_moveType);
			}
		}

		private void ActivateWindow(int stepNumber, EMoveTypes moveType)
		{
			// Nothing is shown while the model is displayed or calibration points are being
			// taught. moveType picks the search or the model window.
			if ((m_showModel == false) && (m_vision.TeachingCalPoints == false))
			{
				CVisWindow win;
				CVisionObject obj = m_vision.CurrentSequence[stepNumber];
				if (moveType == EMoveTypes.SearchWin)
				{
					win = obj.SearchWin;
				}
				else
				{
					win = obj.ModelWin;
				}

				switch (obj.ObjectType)
				{
					case EObjectTypes.V_EDGE:
					case EObjectTypes.V_LINE:
						// Edge and line endpoints get handles 0 and 7, each only when that end is
						// not tied to another step.
						if (obj.StartStep == 0)
						{
							SetSizeHandle(0, Cursors.Default, win.X1, win.Y1, 4);
						}
						if (obj.EndStep == 0)
						{
							SetSizeHandle(7, Cursors.Default, win.X2, win.Y2, 4);
						}
						break;
					case EObjectTypes.V_POLAR:
						// A polar circle gets the four mid-edge handles, and only when its
						// ModelStep is 0.
						if (obj.ModelStep == 0)
						{
							SetSizeHandle(1, Cursors.SizeNS, win.CenterX, win.Y1, 4);
							SetSizeHandle(3, Cursors.SizeWE, win.X1, win.CenterY, 4);
							SetSizeHandle(4, Cursors.SizeWE, win.X2, win.CenterY, 4);
							SetSizeHandle(6, Cursors.SizeNS, win.CenterX, win.Y2, 4);
						}
						break;
					case EObjectTypes.V_POINT:
						break;
					case EObjectTypes.V_FRAME:
						break;
					default:
						// Rectangles always get the four corner handles. The middle handles on an
						// axis appear only when the window is more than 30 pixels along it.
						SetSizeHandle(0, Cursors.SizeNWSE, win.X1, win.Y1, 4);
						SetSizeHandle(2, Cursors.SizeNESW, win.X2, win.Y1, 4);
						SetSizeHandle(5, Cursors.SizeNESW, win.X1, win.Y2, 4);
						SetSizeHandle(7, Cursors.SizeNWSE, win.X2, win.Y2, 4);
						if ((m_moveType == EMoveTypes.SearchWin && obj.SearchWin.Width > 30)
							|| (m_moveType == EMoveTypes.ModelWin && obj.ModelWin.Width > 30))
						{
							SetSizeHandle(1, Cursors.SizeNS, win.CenterX, win.Y1, 4);
							SetSizeHandle(6, Cursors.SizeNS, win.CenterX, win.Y2, 4);
						}
						if ((m_moveType == EMoveTypes.SearchWin && obj.SearchWin.Height > 30)
							|| (m_moveType == EMoveTypes.ModelWin && obj.ModelWin.Height > 30))
						{
							SetSizeHandle(3, Cursors.SizeWE, win.X1, win.CenterY, 4);
							SetSizeHandle(4, Cursors.SizeWE, win.X2, win.CenterY, 4);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Snaps a screen coordinate when zoomed beyond 1; at XScale 1 or below both values are
		/// left alone. With XScale 4: x = 10 rounds to cell 3 (x1 = 12), and since 10 != 12 it
		/// becomes 4 * 4 - 2 = 14. x = 12 matches exactly and becomes 12 - 2 = 10. y is handled the
		/// same way with YScale.
		/// </summary>
		private void AdjustToPixelBoundary(ref double x, ref double y)
		{
			double xNew, yNew, x1, y1, x2, y2;
			int val;
			double dVal;
			CGDI gdi = m_vision.GDI;

			if (!(gdi.XScale <= 1))
			{
				xNew = gdi.XScale;
				yNew = gdi.YScale;
				x2 = x / xNew;
				if ((x2 > 0))
				{
					dVal = x2 + 0.5;
				}
				else
				{
					dVal = x2 - 0.5;
				}
				val = (int)dVal;
				x1 = val * xNew;
				x2 = xNew * 0.5;
				if (x - x1 > x2)
				{
					x = x1;
				}
				else if (x != x1)
				{
					x = (val + 1) * xNew;
				}
				x = x - x2;

				y2 = y / yNew;
				if ((y2 > 0))
				{
					dVal = y2 + 0.5;
				}
				else
				{
					dVal = y2 - 0.5;
				}
				val = (int)dVal;
				y1 = val * yNew;
				y2 = yNew * 0.5;
				if (y - y1 > y2)
				{
					y = y1;
				}
				else if (y != y1)
				{
					y = (val + 1) * yNew;
				}
				y = y - y2;
			}
		}

		/// <summary>
		/// Paints one brush stamp. Over a (rad + 1) by (rad + 1) block of mask cells starting at
		/// (x, y), each cell set to 1 is filled DarkRed in DontCareBitmap, one XScale by YScale
		/// pixel block at a time. Cells outside the mask are skipped. After the object outline is
		/// redrawn onto the bitmap, only the stamp's screen rectangle is copied to the display,
		/// which keeps each stroke step cheap.
		/// </summary>
		private void DrawDontCareMaskPoint(int x, int y)
		{
			int maxX, maxY;
			int xx, yy;
			System.Drawing.Graphics devDC = System.Drawing.Graphics.FromHwnd((System.IntPtr)m_vision.DisplayHwnd);
			System.Drawing.Bitmap bmp = m_vision.DontCareBitmap;
			int rad = m_brushWidth;
			byte[,] mask = m_vision.ModelDontCareMask;
			CVisionObject obj = m_vision.CurrentSequence[m_activeStepNumber];
			m_vision.GDI.DisplayMidPixel = true;
			int maskWidth, maskHeight;
			int offsetX;
			int offsetY;
			maskWidth = mask.GetLength(0);
			maskHeight = mask.GetLength(1);
			offsetX = obj.ShowModelWin.X1;
			offsetY = obj.ShowModelWin.Y1;
			xx = x;
			maxX = x + rad + 1;
			while (xx < maxX)
			{
				maxY = y + rad + 1;
				int baseX = offsetX - 1;
				for (yy = y; yy < maxY; yy++)
				{
					if ((xx >= 0) && (yy >= 0) && (xx < maskWidth) && (yy < maskHeight))
					{
						if (mask[xx, yy] == 1)
						{
							CGDI GDI = m_vision.GDI;
							int left = GDI.ToXScale(baseX + xx);
							int top = GDI.ToYScale(offsetY + yy - 1);
							int pixelX = left;
							while (pixelX < left + GDI.XScale)
							{
								int pixelY = top;
								while (pixelY < top + GDI.YScale)
								{
									System.Drawing.Color drawColor = System.Drawing.Color.DarkRed;
									bmp.SetPixel(pixelX, pixelY, drawColor);
									pixelY = pixelY + 1;
								}
								pixelX = pixelX + 1;
								GDI = m_vision.GDI;
							}
						}
					}
				}
				xx = xx + 1;
			}
			m_vision.GDI.DisplayMidPixel = false;

			System.Drawing.Graphics savedDC = m_vision.GDI.GetGraphics;
			m_vision.GDI.SetGraphics(System.Drawing.Graphics.FromImage(bmp));
			obj.Draw();
			m_vision.GDI.SetGraphics(savedDC);

			m_vision.GDI.DisplayMidPixel = true;

			CGDI gdi = m_vision.GDI;
			int rectX = gdi.ToXScale(x + offsetX - 1);
			int rectY = gdi.ToYScale(y + offsetY - 1);
			int rectWidth = gdi.ToWScale(rad + 1);
			int rectHeight = gdi.ToHScale(rad + 1);
			System.Drawing.Rectangle r = new System.Drawing.Rectangle(rectX, rectY, rectWidth, rectHeight);

			devDC.DrawImage(
				bmp, r, r, System.Drawing.GraphicsUnit.Pixel);

			m_vision.GDI.DisplayMidPixel = false;
		}

		/// <summary>
		/// Removes the brush outline by copying the same rectangle back from DontCareBitmap. It is
		/// one pixel larger each way because DrawRectangle covers width + 1 by height + 1 pixels.
		/// m_cursorX is then set to -1, so repeated erases do nothing.
		/// </summary>
		private void EraseCursor(double x, double y)
		{
			System.Drawing.Graphics devDC = System.Drawing.Graphics.FromHwnd((System.IntPtr)m_vision.DisplayHwnd);
			if (m_cursorX >= 0)
			{
				double val;
				int width, height;
				if ((m_vision.GDI.ToWScale(m_brushWidth) > 0))
				{
					val = m_vision.GDI.ToWScale(m_brushWidth) + 0.5;
				}
				else
				{
					val = m_vision.GDI.ToWScale(m_brushWidth) - 0.5;
				}
				width = (int)val;
				if ((m_vision.GDI.ToHScale(m_brushWidth) > 0))
				{
					val = m_vision.GDI.ToHScale(m_brushWidth) + 0.5;
				}
				else
				{
					val = m_vision.GDI.ToHScale(m_brushWidth) - 0.5;
				}
				height = (int)val;
				AdjustToPixelBoundary(ref x, ref y);
				if ((x > 0))
				{
					val = x + 0.5;
				}
				else
				{
					val = x - 0.5;
				}
				int px = (int)val;
				if ((y > 0))
				{
					val = y + 0.5;
				}
				else
				{
					val = y - 0.5;
				}
				int py = (int)val;
				System.Drawing.Bitmap bmp = m_vision.DontCareBitmap;
				System.Drawing.Rectangle r = new System.Drawing.Rectangle(px, py, width + 1, height + 1);

				devDC.DrawImage(
					bmp, r, r, System.Drawing.GraphicsUnit.Pixel);

				m_cursorX = -1;
			}
		}

		/// <summary>
		/// Restores a square of brush width + 1 screen pixels in DontCareBitmap from the erase
		/// bitmap. Neither the mask nor the screen is changed here.
		/// </summary>
		private void EraseDontCareMaskPoint(int x, int y)
		{
			double val;
			int width;
			CGDI GDI;
			CVisionObject obj;

			CVision vision = m_vision;

			System.Drawing.Bitmap bmp = vision.DontCareEraseBitmap;
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(vision.DontCareBitmap);

			obj = m_vision.CurrentSequence[m_activeStepNumber];
			m_vision.GDI.DisplayMidPixel = true;
			GDI = m_vision.GDI;
			int left = GDI.ToXScale(obj.ShowModelWin.X1 + x);
			int top = GDI.ToYScale(obj.ShowModelWin.Y1 + y);
			if ((m_vision.GDI.ToWScale(m_brushWidth) > 0))
			{
				val = m_vision.GDI.ToWScale(m_brushWidth) + 0.5;
			}
			else
			{
				val = m_vision.GDI.ToWScale(m_brushWidth) - 0.5;
			}
			width = (int)val + 1;
			System.Drawing.Rectangle r = new System.Drawing.Rectangle(left, top, width, width);

			g.DrawImage(bmp, r, r, System.Drawing.GraphicsUnit.Pixel);
			m_vision.GDI.DisplayMidPixel = false;
		}

		private void InitSizeHandles()
		{
			for (int i = 0; i <= 7; i++)
			{
				Label lbl;
				IDisposable oldHandle = m_sizeHandles[i];
				if (oldHandle != null)
				{
					oldHandle.Dispose();
				}
				lbl = new Label();

				// Every handle shares the same handlers; Tag holds the handle's index, which
				// SizeWin_MouseDown reads back to know which handle was grabbed.
				lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(SizeWin_MouseDown);
				lbl.MouseMove += new MouseEventHandler(SizeWin_MouseMove);
				lbl.MouseUp += new MouseEventHandler(SizeWin_MouseUp);
				lbl.CursorChanged += new System.EventHandler(SizeWin_CursorChanged);

				lbl.BackColor = System.Drawing.Color.Magenta;
				lbl.Tag = i;
				lbl.Visible = false;

				m_sizeHandles[i] = lbl;
			}
		}

		/// <summary>
		/// Tests whether a point lies along a segment: its angle seen from one end must be within 3
		/// units, scaled by Module1.rad, of the segment's own angle, and its distance from that end
		/// must be less than the segment's length. If the first end fails, the test is repeated
		/// from the other end in the reverse direction. The GDI offset is taken from every
		/// coordinate first.
		/// </summary>
		private bool IsMouseHitOnLine(double x1, double y1, double x2, double y2, double x, double y)
		{
			double ang, l, dist, xx, yy;
			long ox, oy;
			CGDI gdi = m_vision.GDI;
			ox = gdi.XOffset;
			oy = gdi.YOffset;
			x1 = x1 - ox;
			y1 = y1 - oy;
			x2 = x2 - ox;
			y2 = y2 - oy;
			x = x - ox;
			y = y - oy;
			xx = x2 - x1;

			ang = Math.Atan2(y1 - y2, xx) * Module1.rad;
			yy = x - x1;
			l = Math.Atan2(y1 - y, yy) * Module1.rad;
			if (Math.Abs(l - ang) < 3)
			{
				dist = Math.Pow(Math.Pow(y - y1, 2) + Math.Pow(yy, 2), 0.5);
			}
			else
			{
				ang = Math.Atan2(y2 - y1, x1 - x2) * Module1.rad;
				yy = x - x2;
				l = Math.Atan2(y2 - y, yy) * Module1.rad;

				if (Math.Abs(l - ang) < 3)
				{
					dist = Math.Pow(Math.Pow(y - y2, 2) + Math.Pow(yy, 2), 0.5);
				}
				else
				{
					return false;
				}
			}
			if (dist < Math.Pow(Math.Pow(y2 - y1, 2) + Math.Pow(xx, 2), 0.5))
			{
				return true;
			}
			return false;
		}

		private void ModelPaint_MouseDown(MouseButtons button, double x, double y, int stepNumber)
		{
			ModelPaint_MouseMove(button, x, y, stepNumber);
		}

		private void ModelSetMask(double x, double y, int value)
		{
		}

		/// <summary>
		/// Begins a model-window drag. Handles are hidden, the model window is snapshotted into
		/// both scratch windows, and the press position is recorded.
		/// </summary>
		private void ModelWin_MouseDown(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_showModel == false)
			{
				if (button == MouseButtons.Left)
				{
					CVision vision = m_vision;
					if ((vision.CurrentSequence != null) && (vision.CurrentSequence[stepNumber] != null))
					{
						m_movingObject = true;
						HideSizeHandles();
						CVisionObject obj = m_vision.CurrentSequence[stepNumber];
						m_tempWindow.Copy(obj.ModelWin);
						m_orgWindow.Copy(obj.ModelWin);
						m_oldX = x;
						m_oldY = y;
						m_vision.PaintImage();
					}
				}
			}
		}

		private void ModelWin_MouseMove(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_movingObject && (m_showModel == false))
			{
				if (button == MouseButtons.Left)
				{
					CVision vision = m_vision;

					if ((vision.CurrentSequence != null) && (vision.CurrentSequence[stepNumber] != null))
					{
						double val;
						int tempDX, tempDY;
						// Screen delta to image pixels, rounded: with XScale 2, a 5-pixel move
						// gives 2.5 + 0.5 = 3.
						double d = x - m_oldX;
						CGDI gdi = m_vision.GDI;
						if ((d / gdi.XScale > 0))
						{
							val = d / gdi.XScale + 0.5;
						}
						else
						{
							val = d / gdi.XScale - 0.5;
						}
						tempDX = (int)val;
						d = y - m_oldY;
						if ((d / gdi.YScale > 0))
						{
							val = d / gdi.YScale + 0.5;
						}
						else
						{
							val = d / gdi.YScale - 0.5;
						}
						tempDY = (int)val;
						CVisionObject obj = m_vision.CurrentSequence[stepNumber];

						CVisWindow tempWindow = m_tempWindow;
						int newX1 = tempWindow.X1 + tempDX;
						int newX2 = tempWindow.X2 + tempDX;
						int newY1 = tempWindow.Y1 + tempDY;
						int newY2 = tempWindow.Y2 + tempDY;

						// The move is applied only when the whole model window stays inside the
						// search window; otherwise the window stays put. The last position is
						// updated either way, so a refused move is dropped, not saved for later.
						if (newX1 >= obj.SearchWin.X1 && newX2 <= obj.SearchWin.X2 && newY1 >= obj.SearchWin.Y1
							&& newY2 <= obj.SearchWin.Y2)
						{
							tempWindow.X1 = newX1;
							m_tempWindow.X2 = newX2;
							m_tempWindow.Y1 = newY1;
							m_tempWindow.Y2 = newY2;
						}

						obj.ModelWin.Copy(m_tempWindow);
						m_oldX = x;
						m_oldY = y;
						m_vision.PaintImage();
					}
				}
			}
		}

		private void MovePoint_MouseDown(MouseButtons button, double x, double y, int stepNumber)
		{
			if ((m_movingObject == false) && (button == MouseButtons.Left))
			{
				CVision vision = m_vision;
				if ((vision.CurrentSequence != null) && (vision.CurrentSequence[stepNumber] != null))
				{
					CVisionObject obj = m_vision.CurrentSequence[stepNumber];
					CVisWindow win;
					if (m_showModel)
					{
						win = obj.ShowModelWin;
					}
					else
					{
						win = obj.ModelWin;
					}

					HideSizeHandles();
					switch (obj.ObjectType)
					{
						case EObjectTypes.V_CORR:
						case EObjectTypes.V_GEO:
							// For an auto-centred origin of a correlation or geometric object, no
							// drag starts in design view or in Position mode. A message is shown
							// instead, with the system cursor restored first so it is visible, and
							// in design view the model-window handles are shown.
							if (obj.ModelOrgAutoCenter
								&& ((m_showModel == false) || (m_modelEditMode == EModelEditMode.Position)))
							{
								if (m_cursorHidden)
								{
									m_cursorHidden = false;
									System.Windows.Forms.Cursor.Show();
								}
								beldaNor.Utils.MsgBox(String.Format(beldaNor.CCaptions.GetCaption(1248), "ModelOrgAutoCenter"));
								if (m_showModel == false)
								{
									ActivateWindow(stepNumber, EMoveTypes.ModelWin);
									m_moveType = EMoveTypes.ModelWin;
								}
								m_vision.PaintImage();
								return;
							}
							break;
						default:
							break;
					}
					m_activeStepNumber = stepNumber;
					// m_tempWindow's top-left holds the origin's absolute image position: the
					// window corner plus the origin offset. m_orgWindow keeps the start point.
					m_tempWindow.X1 = win.X1 + obj.ModelOrgX;
					m_tempWindow.Y1 = win.Y1 + obj.ModelOrgY;
					m_orgWindow.Copy(m_tempWindow);
					m_oldX = x;
					m_oldY = y;
					if (m_showModel == false)
					{
						obj.Mode = CVisionObject.EMode.ActiveDesign;
					}
					m_movingObject = true;
				}
			}
		}

		private void SearchWin_MouseDown(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_showModel == false)
			{
				if (button == MouseButtons.Left)
				{
					CVision vision = m_vision;
					if ((vision.CurrentSequence != null) && (vision.CurrentSequence[stepNumber] != null))
					{
						// Begins a search-window drag. The previously active object drops back to
						// Design unless it is the same step, and the grabbed object enters Move
						// mode with both scratch windows set from its search window.
						m_mouseUp = false;
						m_movingObject = true;
						HideSizeHandles();
						CVisionObject obj = m_vision.CurrentSequence[stepNumber];
						int lastStep = m_activeStepNumber;
						if (lastStep > 0)
						{
							if (lastStep != stepNumber)
							{
								m_vision.CurrentSequence[lastStep].Mode = CVisionObject.EMode.Design;
							}
						}
						obj.Mode = CVisionObject.EMode.Move;
						m_orgWindow.Copy(obj.SearchWin);
						m_tempWindow.Copy(obj.SearchWin);
						m_oldX = x;
						m_oldY = y;
						m_movingStep = stepNumber;
						m_moveType = EMoveTypes.SearchWin;

						if (m_mouseUp)
						{
							SearchWin_MouseUp(MouseButtons.Left, x, y, stepNumber);
						}
						m_vision.PaintImage();
					}
				}
			}
		}

		/// <summary>
		/// Writes value into a rad by rad block of mask cells starting at (x + 1, y + 1), clipped
		/// to the mask's bounds. With rad 4 and (0, 0), cells 1 to 4 on each axis are set.
		/// </summary>
		private void SetDontCareMask(int x, int y, int value)
		{
			int offsetX;
			byte[,] mask = m_vision.ModelDontCareMask;
			int maxX, maxY;
			int rad = m_brushWidth;
			x = x + 1;
			y = y + 1;
			int rWidth, rHeight;
			rWidth = mask.GetLength(0);
			rHeight = mask.GetLength(1);
			offsetX = x;
			maxX = rad + x;
			while (offsetX < maxX)
			{
				maxY = rad + y;
				int offsetY2 = y;
				while (offsetY2 < maxY)
				{
					if ((offsetX >= 0) && (offsetY2 >= 0) && (offsetX < rWidth) && (offsetY2 < rHeight))
					{
						mask[offsetX, offsetY2] = (byte)value;
					}
					offsetY2++;
				}
				offsetX++;
			}
		}

		private void SetSizeHandle(int index, Cursor cursor, int x, int y, int radius)
		{
			Label lbl = m_sizeHandles[index];
			CGDI gdi = m_vision.GDI;
			// Handles are 2 * radius screen pixels square, centred on the scaled point. Once
			// XScale exceeds radius / 2 the half-size becomes 2 * XScale rounded, so XScale 3
			// gives a 12-pixel handle.
			if (gdi.XScale > radius * 0.5)
			{
				double val;
				if ((gdi.XScale * 2 > 0))
				{
					val = gdi.XScale * 2 + 0.5;
				}
				else
				{
					val = gdi.XScale * 2 - 0.5;
				}
				radius = (int)val;
			}
			lbl.Left = gdi.ToXScale(x) - radius;
			lbl.Top = m_vision.GDI.ToYScale(y) - radius;
			lbl.Cursor = cursor;
			int val2 = radius * 2;
			lbl.Width = val2;
			lbl.Height = val2;
			lbl.Visible = true;
		}

		/// <summary>
		/// The flag makes Cursor.Hide and Cursor.Show run once per change of state, since Windows
		/// counts these calls and unbalanced ones would leave the cursor stuck hidden or shown.
		/// </summary>
		private void ShowSystemCursor(bool show)
		{
			if (show)
			{
				if (m_cursorHidden)
				{
					m_cursorHidden = false;
					System.Windows.Forms.Cursor.Show();
				}
			}
			else
			{
				if (m_cursorHidden == false)
				{
					m_cursorHidden = true;
					System.Windows.Forms.Cursor.Hide();
				}
			}
		}

		/// <summary>
		/// Brush size in image pixels, taken from the smaller side of the current object's
		/// ShowModelWin, rounded. Below 200, the size band picks a table and m_brushIndex picks its
		/// entry: a size of 40 with index 2 gives 6. From 200 up, a base of 20% of the size is
		/// scaled by index: index 0 gives 4, indexes 1 to 3 give a quarter, half or three-quarters
		/// of the base, index 4 gives the base itself, and any other index gives 10.
		/// </summary>
		private int m_brushWidth
		{
			get
			{
				int val;
				double dVal;
				CVisionObject obj;
				obj = m_vision.CurrentSequence.CurrentObject;
				double size;
				if (obj.ShowModelWin.Width > 0)
				{
					dVal = obj.ShowModelWin.Width + 0.5;
				}
				else
				{
					dVal = obj.ShowModelWin.Width - 0.5;
				}
				int width = (int)dVal;
				if (obj.ShowModelWin.Height > 0)
				{
					dVal = obj.ShowModelWin.Height + 0.5;
				}
				else
				{
					dVal = obj.ShowModelWin.Height - 0.5;
				}
				int height = (int)dVal;
				if (width < height)
				{
					size = width;
				}
				else
				{
					size = height;
				}
				if (size < 200)
				{
					if (size < 10)
					{
						int[] tempVar = new int[5];
						tempVar[0] = 2;
						tempVar[1] = 3;
						tempVar[2] = 4;
						tempVar[3] = 5;
						tempVar[4] = 6;
						val = tempVar[m_brushIndex];
					}
					else if (size <= 50)
					{
						int[] tempVar2 = new int[5];
						tempVar2[0] = 2;
						tempVar2[1] = 4;
						tempVar2[2] = 6;
						tempVar2[3] = 8;
						tempVar2[4] = 10;
						val = tempVar2[m_brushIndex];
					}
					else if (size <= 80)
					{
						int[] tempVar3 = new int[5];
						tempVar3[0] = 4;
						tempVar3[1] = 8;
						tempVar3[2] = 10;
						tempVar3[3] = 12;
						tempVar3[4] = 14;
						val = tempVar3[m_brushIndex];
					}
					else if (size <= 100)
					{
						int[] tempVar4 = new int[5];
						tempVar4[0] = 4;
						tempVar4[1] = 8;
						tempVar4[2] = 12;
						tempVar4[3] = 16;
						tempVar4[4] = 18;
						val = tempVar4[m_brushIndex];
					}
					else if (size <= 140)
					{
						int[] tempVar5 = new int[5];
						tempVar5[0] = 4;
						tempVar5[1] = 8;
						tempVar5[2] = 12;
						tempVar5[3] = 16;
						tempVar5[4] = 20;
						val = tempVar5[m_brushIndex];
					}
					else
					{
						int[] tempVar6 = new int[5];
						tempVar6[0] = 4;
						tempVar6[1] = 10;
						tempVar6[2] = 16;
						tempVar6[3] = 22;
						tempVar6[4] = 30;
						val = tempVar6[m_brushIndex];
					}
				}
				else
				{
					double width2 = size * 0.2;
					if (width2 > 0)
					{
						dVal = width2 + 0.5;
					}
					else
					{
						dVal = width2 - 0.5;
					}
					width = (int)dVal;
					switch (m_brushIndex)
					{
						case 0:
							val = 4;
							break;
						case 1:
							width2 = width * 0.25;
							if (width2 > 0)
							{
								dVal = width2 + 0.5;
							}
							else
							{
								dVal = width2 - 0.5;
							}
							val = (int)dVal;
							break;
						case 2:
							width2 = width * 0.5;
							if (width2 > 0)
							{
								dVal = width2 + 0.5;
							}
							else
							{
								dVal = width2 - 0.5;
							}
							val = (int)dVal;
							break;
						case 3:
							width2 = width * 0.75;
							if (width2 > 0)
							{
								dVal = width2 + 0.5;
							}
							else
							{
								dVal = width2 - 0.5;
							}
							val = (int)dVal;
							break;
						case 4:
							val = width;
							break;
						default:
							val = 10;
							break;
					}
				}

				// Odd sizes are raised to the next even number: a size of 300 with index 1 gives a
				// base of 60, then 15, then 16.
				return val % 2 + val;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void SizeWin_MouseDown(System.Object Sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Sizing is refused in read-only mode. The handle's Tag selects which edge or corner
			// moves, and m_moveType chooses the search or the model window. e.X and e.Y are
			// relative to the handle label, not to the display.
			if (m_vision.CheckReadOnly() != true)
			{
				m_sizingWindow = true;
				HideSizeHandles();
				CVisWindow win;
				CVisionObject obj = m_vision.CurrentSequence[m_activeStepNumber];
				if (m_moveType == EMoveTypes.SearchWin)
				{
					win = obj.SearchWin;
				}
				else
				{
					win = obj.ModelWin;
				}
				m_orgWindow.Copy(win);
				m_tempWindow.Copy(win);
				m_oldX = e.X;
				m_oldY = e.Y;
				m_sizingIndex = (int)((Label)Sender).Tag;
				m_vision.PaintImage();
			}
		}

		private void SizeWin_CursorChanged(Object sender, System.EventArgs e)
		{
		}

		static CVGMouse()
		{
			MIN_WIN_WIDTH = 10;
			MIN_POLAR_RAD = 15;
		}
	}
}
