using System;
using System.Windows.Forms;

namespace jalmeTix
{
	public partial class CVGMouse
	{
		// Screen distance to whole image pixels, rounded half away from zero.
		private static int ToImage(double d, double scale)
		{
			double val = d / scale;
			return (int)(val > 0 ? val + 0.5 : val - 0.5);
		}

		private void EndEdit(CVisionObject obj, EMoveTypes moveType)
		{
			m_movingObject = false;
			m_sizingWindow = false;
			m_activeStepNumber = obj.StepNumber;
			if (m_showModel == false)
			{
				obj.Mode = CVisionObject.EMode.ActiveDesign;
				m_moveType = moveType;
			}
			m_vision.PaintImage();
			ActivateWindow(obj.StepNumber, moveType);
			PropsChanged?.Invoke(this, new PropsChangedEventArgs(obj));
		}

		/// <summary>
		/// Drags the search window (and a model window inside it) by whole image pixels while it
		/// stays inside the video.
		/// </summary>
		private void SearchWin_MouseMove(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_movingObject && (m_showModel == false) && (button == MouseButtons.Left))
			{
				CVisionObject obj = m_vision.CurrentSequence?[stepNumber];
				if (obj == null)
					return;
				int dx = ToImage(x - m_oldX, m_vision.GDI.XScale);
				int dy = ToImage(y - m_oldY, m_vision.GDI.YScale);
				int left = Math.Min(m_tempWindow.X1, m_tempWindow.X2) + dx, right = Math.Max(m_tempWindow.X1, m_tempWindow.X2) + dx;
				int top = Math.Min(m_tempWindow.Y1, m_tempWindow.Y2) + dy, bottom = Math.Max(m_tempWindow.Y1, m_tempWindow.Y2) + dy;
				if (left < 0 || top < 0 || right >= m_vision.VideoWidth || bottom >= m_vision.VideoHeight)
					return;
				m_tempWindow.Left += dx;
				m_tempWindow.Top += dy;
				if (obj.ModelWin != null && (obj.ObjectType == EObjectTypes.V_CORR || obj.ObjectType == EObjectTypes.V_GEO))
				{
					obj.ModelWin.Left += dx;
					obj.ModelWin.Top += dy;
				}
				obj.SearchWin.Copy(m_tempWindow);
				m_oldX += dx * m_vision.GDI.XScale;
				m_oldY += dy * m_vision.GDI.YScale;
				m_vision.PaintImage();
			}
		}

		private void SearchWin_MouseUp(MouseButtons button, double x, double y, int stepNumber)
		{
			m_mouseUp = true;
			if (m_movingObject && (button == MouseButtons.Left))
			{
				CVisionObject obj = m_vision.CurrentSequence[stepNumber];
				obj.UpdateSearchWin();
				if (obj.ObjectType == EObjectTypes.V_CORR || obj.ObjectType == EObjectTypes.V_GEO)
					obj.UpdateModelWin();
				else if (obj.ObjectType == EObjectTypes.V_POLAR)
				{
					((CPolar)obj).CenterX = obj.SearchWin.CenterX;
					((CPolar)obj).CenterY = obj.SearchWin.CenterY;
				}
				EndEdit(obj, EMoveTypes.SearchWin);
			}
		}

		private void ModelWin_MouseUp(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_movingObject && (button == MouseButtons.Left))
			{
				CVisionObject obj = m_vision.CurrentSequence[stepNumber];
				obj.UpdateModelWin();
				obj.UpdateModelOrg();
				EndEdit(obj, EMoveTypes.ModelWin);
			}
		}

		/// <summary>
		/// Drags the model origin (held as an image point in m_tempWindow.X1/Y1) inside the model
		/// window, or the shown model window in model view.
		/// </summary>
		private void MovePoint_MouseMove(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_movingObject && (button == MouseButtons.Left))
			{
				CVisionObject obj = m_vision.CurrentSequence?[stepNumber];
				if (obj == null)
					return;
				CVisWindow win = m_showModel ? obj.ShowModelWin : obj.ModelWin;
				int newX = m_tempWindow.X1 + ToImage(x - m_oldX, m_vision.GDI.XScale);
				int newY = m_tempWindow.Y1 + ToImage(y - m_oldY, m_vision.GDI.YScale);
				if (newX < win.X1 || newX > win.X2 || newY < win.Y1 || newY > win.Y2)
					return;
				m_oldX += (newX - m_tempWindow.X1) * m_vision.GDI.XScale;
				m_oldY += (newY - m_tempWindow.Y1) * m_vision.GDI.YScale;
				m_tempWindow.Left = newX;
				m_tempWindow.Top = newY;
				obj.m_modelOrgX = newX - win.X1;
				obj.m_modelOrgY = newY - win.Y1;
				m_vision.PaintImage();
			}
		}

		private void MovePoint_MouseUp(MouseButtons button, double x, double y, int stepNumber)
		{
			if (m_movingObject && (button == MouseButtons.Left))
			{
				CVisionObject obj = m_vision.CurrentSequence[stepNumber];
				int orgX = obj.m_modelOrgX, orgY = obj.m_modelOrgY;
				obj.ModelOrgX = orgX;
				obj.ModelOrgY = orgY;
				EndEdit(obj, m_showModel ? EMoveTypes.ModelOrg : EMoveTypes.ModelWin);
			}
		}

		/// <summary>
		/// In model view paints (Draw) or clears (Erase) don't-care pixels under the brush while the
		/// left button is down, and keeps the brush outline at the pointer.
		/// </summary>
		private void ModelPaint_MouseMove(MouseButtons button, double x, double y, int stepNumber)
		{
			CVisionObject obj = m_vision.CurrentSequence?[stepNumber];
			if (!m_showModel || obj == null || m_vision.ModelDontCareMask == null || m_vision.DontCareBitmap == null)
				return;
			EraseCursor(m_cursorX, m_cursorY);
			if (button == MouseButtons.Left && m_modelEditMode != EModelEditMode.Position)
			{
				CGDI gdi = m_vision.GDI;
				int half = m_brushWidth / 2;
				int maskX = ToImage(gdi.XOffset + x, gdi.XScale) - obj.ShowModelWin.X1 - half;
				int maskY = ToImage(gdi.YOffset + y, gdi.YScale) - obj.ShowModelWin.Y1 - half;
				if (m_modelEditMode == EModelEditMode.Draw)
				{
					SetDontCareMask(maskX, maskY, 1);
				}
				else
				{
					SetDontCareMask(maskX, maskY, 0);
					EraseDontCareMaskPoint(maskX, maskY);
				}
				DrawDontCareMaskPoint(maskX, maskY);
				obj.Changed = true;
				obj.ModelChanged = true;
			}
			m_cursorX = x - m_vision.GDI.ToWScale(m_brushWidth) / 2;
			m_cursorY = y - m_vision.GDI.ToHScale(m_brushWidth) / 2;
			DrawCursor();
		}

		/// <summary>
		/// Resizes the window of the active object from the dragged handle (Tag 0..7), keeping a
		/// minimum size; polar windows stay square about their centre, edge and line ends move freely.
		/// </summary>
		private void SizeWin_MouseMove(object sender, MouseEventArgs e)
		{
			if (!m_sizingWindow || e.Button != MouseButtons.Left)
				return;
			CVisionObject obj = m_vision.CurrentSequence[m_activeStepNumber];
			CVisWindow win = m_moveType == EMoveTypes.SearchWin ? obj.SearchWin : obj.ModelWin;
			int dx = ToImage(e.X - m_oldX, m_vision.GDI.XScale);
			int dy = ToImage(e.Y - m_oldY, m_vision.GDI.YScale);
			int x1 = m_orgWindow.X1, y1 = m_orgWindow.Y1, x2 = m_orgWindow.X2, y2 = m_orgWindow.Y2;
			m_tempWindow.Copy(m_orgWindow);
			if (obj.ObjectType == EObjectTypes.V_EDGE || obj.ObjectType == EObjectTypes.V_LINE)
			{
				if (m_sizingIndex == 0) { m_tempWindow.Left = x1 + dx; m_tempWindow.Top = y1 + dy; m_tempWindow.X2 = x2; m_tempWindow.Y2 = y2; }
				else { m_tempWindow.X2 = x2 + dx; m_tempWindow.Y2 = y2 + dy; }
			}
			else if (obj.ObjectType == EObjectTypes.V_POLAR)
			{
				int grow = m_sizingIndex == 1 ? -dy : m_sizingIndex == 6 ? dy : m_sizingIndex == 3 ? -dx : dx;
				int r = Math.Max(MIN_POLAR_RAD, m_orgWindow.Width / 2 + grow);
				m_tempWindow = new CVisWindow(m_orgWindow.CenterX - r, m_orgWindow.CenterY - r, 2 * r, 2 * r);
			}
			else
			{
				if (m_sizingIndex == 0 || m_sizingIndex == 3 || m_sizingIndex == 5) x1 = Math.Min(x1 + dx, x2 - MIN_WIN_WIDTH);
				if (m_sizingIndex == 2 || m_sizingIndex == 4 || m_sizingIndex == 7) x2 = Math.Max(x2 + dx, x1 + MIN_WIN_WIDTH);
				if (m_sizingIndex <= 2) y1 = Math.Min(y1 + dy, y2 - MIN_WIN_WIDTH);
				if (m_sizingIndex >= 5) y2 = Math.Max(y2 + dy, y1 + MIN_WIN_WIDTH);
				m_tempWindow.Left = x1;
				m_tempWindow.Top = y1;
				m_tempWindow.X2 = x2;
				m_tempWindow.Y2 = y2;
			}
			if (m_moveType == EMoveTypes.ModelWin && !m_tempWindow.InBounds(obj.SearchWin))
				return;
			if (Math.Min(m_tempWindow.X1, m_tempWindow.X2) < 0 || Math.Min(m_tempWindow.Y1, m_tempWindow.Y2) < 0
				|| Math.Max(m_tempWindow.X1, m_tempWindow.X2) >= m_vision.VideoWidth || Math.Max(m_tempWindow.Y1, m_tempWindow.Y2) >= m_vision.VideoHeight)
				return;
			win.Copy(m_tempWindow);
			m_vision.PaintImage();
		}

		private void SizeWin_MouseUp(object sender, MouseEventArgs e)
		{
			if (!m_sizingWindow)
				return;
			CVisionObject obj = m_vision.CurrentSequence[m_activeStepNumber];
			if (m_moveType == EMoveTypes.SearchWin)
			{
				obj.UpdateSearchWin();
				if (obj.ObjectType == EObjectTypes.V_POLAR)
				{
					((CPolar)obj).Radius = obj.SearchWin.Width / 2;
					((CPolar)obj).CenterX = obj.SearchWin.CenterX;
					((CPolar)obj).CenterY = obj.SearchWin.CenterY;
				}
			}
			else
			{
				obj.UpdateModelWin();
				obj.UpdateModelOrg();
			}
			EndEdit(obj, m_moveType);
		}
	}
}
