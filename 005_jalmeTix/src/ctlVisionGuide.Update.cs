/*
 * Keeps the vision guide's display, teach prompts, results grids and toolbar state in step with
 * the current Vision sequence, object and calibration. SetZoom sizes picVision and then calls
 * UpdateScrollBars. UpdateScrollBars sets m_maxHorizScroll, m_maxVertScroll and each bar's
 * LargeChange. UpdateHorizScroll and UpdateVertScroll use those values to turn a 0–100 bar
 * position into a pixel display offset. Jog distances move between the m_txtJogDist boxes,
 * m_jogDists and Vision.RCIF: UpdateJogDistances fills the boxes, and SetJogDist checks them and
 * writes them back. Each results grid is filled by having the sequence, object or calibration
 * populate a result list, then copying each entry's text and colour into the grid row of the same
 * index.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using beldaNor;
namespace jalmeTix
{
public partial class ctlVisionGuide : System.Windows.Forms.UserControl
{
/// <summary>
/// Sets the control's and toolbar's cursor from the embedded resource stream named cursorFile, then
/// passes picVision an index chosen from the same name. A null or empty name restores the default
/// cursor.
/// </summary>
private void SetCursor(string cursorFile)
{
	if (string.IsNullOrEmpty(cursorFile))
	{
		Cursor = Cursors.Default;
	}
	else
	{
		Cursor = new Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(cursorFile));
	}
	tbarMgrVision.Cursor = Cursor;

	// A null name restores the default cursor but matches none of these branches, so picVision
	// gets no index. An unrecognised name also sends none.
	if (cursorFile == "")
	{
		picVision.SetCursor(0);
	}
	else if (cursorFile == "blob.cur")
	{
		picVision.SetCursor(1);
	}
	else if (cursorFile == "corr.cur")
	{
		picVision.SetCursor(2);
	}
	else if (cursorFile == "geo.cur")
	{
		picVision.SetCursor(3);
	}
	else if (cursorFile == "imageop.cur")
	{
		// The indices do not follow branch order: imageop.cur maps to 6 and edge.cur maps to 4.
		picVision.SetCursor(6);
	}
	else if (cursorFile == "edge.cur")
	{
		picVision.SetCursor(4);
	}
	else if (cursorFile == "polar.cur")
	{
		picVision.SetCursor(5);
	}
	else if (cursorFile == "line.cur")
	{
		picVision.SetCursor(7);
	}
	else if (cursorFile == "point.cur")
	{
		picVision.SetCursor(8);
	}
	else if (cursorFile == "frame.cur")
	{
		picVision.SetCursor(9);
	}
}

/// <summary>
/// Checks every enabled jog distance box and sends m_jogDists to Vision.RCIF. Returns true only
/// when each enabled box parses to a nonzero value within the limit for the current
/// JogDistSelection and SetJogDistValues returns 0. A validation failure shows one message box and
/// returns false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
private bool SetJogDist()
{
	string captionMsg = null;
	bool retVal = true;
	float[] jd = new float[6];
	// This first pass only looks for blank enabled boxes, so a blank box produces the generic
	// message before any parsing happens.
	for (int i = 0; i < 6; i++)
	{
		if (m_txtJogDist[i].Enabled)
		{
			if (string.IsNullOrEmpty(m_txtJogDist[i].Text))
			{
				retVal = false;
			}
		}
	}
	if (!retVal)
	{
		captionMsg = beldaNor.CCaptions.GetCaption(377);
	}
	else
	{
		for (int i = 0; i < 6; i++)
		{
			if (m_txtJogDist[i].Enabled)
			{
				// float.TryParse without a culture argument uses the current culture's number
				// format.
				retVal = float.TryParse(m_txtJogDist[i].Text, out jd[i]);
				if (!retVal || jd[i] == 0.0f)
				{
					captionMsg = beldaNor.CCaptions.GetCaption(377);
					retVal = false;
					break;
				}
				// Selections 1, 2 and 3 are checked against Module1.fc, fa and ey respectively,
				// and selection 0 has no upper limit. For example, with selection 2 and fa = 10,
				// an entry of 12 shows the formatted message quoting 10 and stops the loop.
				if (Vision.RCIF.JogDistSelection == 1)
				{
					if (jd[i] > Module1.fc)
					{
						captionMsg = string.Format(beldaNor.CCaptions.GetCaption(470), beldaNor.CCaptions.GetCaption(493), Module1.fc);
						retVal = false;
						break;
					}
				}
				else if (Vision.RCIF.JogDistSelection == 2)
				{
					if (jd[i] > Module1.fa)
					{
						captionMsg = string.Format(beldaNor.CCaptions.GetCaption(470), beldaNor.CCaptions.GetCaption(492), Module1.fa);
						retVal = false;
						break;
					}
				}
				else if (Vision.RCIF.JogDistSelection == 3)
				{
					if (jd[i] > Module1.ey)
					{
						captionMsg = string.Format(beldaNor.CCaptions.GetCaption(470), beldaNor.CCaptions.GetCaption(491), Module1.ey);
						retVal = false;
						break;
					}
				}
				// Each value is stored as soon as it passes. A later failing box therefore leaves
				// the earlier entries of m_jogDists already changed, even though nothing is sent.
				m_jogDists[i] = jd[i];
			}
		}
	}
	if (!retVal)
	{
		Utils.MsgBox(captionMsg);
		return false;
	}
	else
	{
		// m_jogDistChanged is cleared only when the controller call returns 0; any other result
		// returns false without a message.
		if (Vision.RCIF.SetJogDistValues(m_jogDists) == 0)
		{
			m_jogDistChanged = false;
			return true;
		}
		else
		{
			return false;
		}
	}
}

/// <summary>
/// Stores the new model zoom, moves the current object's ShowModelWin so the model sits centred in
/// the video frame divided by the zoom, then asks the sequence's network camera to render the model
/// and repaints.
/// </summary>
private void SetModelZoom(double newValue)
{
	double centerX = 0;
	double centerY = 0;

	CVisionObject obj = Vision.CurrentSequence.CurrentObject;
	// These display-to-video ratios are multiplied by the zoom to give the drawing scale set at
	// the end.
	double ratioX = (double)picVision.ClientWidth / (double)Vision.VideoWidth;
	double ratioY = (double)picVision.ClientHeight / (double)Vision.VideoHeight;
	m_modelZoom = newValue;
	obj.IgnoreChange = true;
	if (obj.ObjectType == EObjectTypes.V_POLAR)
	{
		// Polar objects are centred by their radius. For VideoWidth 640 and zoom 2: 320 / 2 = 160,
		// plus 0.5 gives 160.5, truncated to 160; with Radius 50, Left becomes 110.
		centerX = Vision.VideoWidth / m_modelZoom * 0.5;
		if (centerX > 0)
		{
			centerX = centerX + 0.5;
		}
		else
		{
			centerX = centerX - 0.5;
		}
		centerY = Vision.VideoHeight / m_modelZoom * 0.5;
		if (centerY > 0)
		{
			centerY = centerY + 0.5;
		}
		else
		{
			centerY = centerY - 0.5;
		}
		obj.ShowModelWin.Left = (int)centerX - ((CPolar)obj).Radius;
		obj.ShowModelWin.Top = (int)centerY - ((CPolar)obj).Radius;
	}
	else
	{
		// Other objects are centred by half their model window. For VideoWidth 640, zoom 2 and
		// ModelWinWidth 100: 160 − 50 = 110, plus 0.5 gives 110.5, so Left becomes 110.
		centerX = Vision.VideoWidth / m_modelZoom * 0.5;
		if (centerX - (obj.ModelWinWidth * 0.5) > 0)
		{
			centerX = (centerX - (obj.ModelWinWidth * 0.5) + 0.5);
		}
		else
		{
			centerX = (centerX - (obj.ModelWinWidth * 0.5) - 0.5);
		}
		centerY = Vision.VideoHeight / m_modelZoom * 0.5;
		if (centerY - (obj.ModelWinHeight * 0.5) > 0)
		{
			centerY = (centerY - (obj.ModelWinHeight * 0.5) + 0.5);
		}
		else
		{
			centerY = (centerY - (obj.ModelWinHeight * 0.5) - 0.5);
		}
		obj.ShowModelWin.Left = (int)centerX;
		obj.ShowModelWin.Top = (int)centerY;
	}
	obj.IgnoreChange = false;
	Vision.Mouse.ModelZoom = m_modelZoom;
	double zoom = m_modelZoom;
	CVision tv2 = Vision;
	string curObjName = tv2.CurrentSequence.CurrentObject.Name;
	string curSeqName = tv2.CurrentSequence.Name;
	int curCamIndex = tv2.CurrentSequence.Camera;
	// The camera index stored on the sequence selects which NetworkCameras entry renders the
	// model.
	tv2.NetworkCameras[curCamIndex].ShowModel(curSeqName, curObjName, zoom);
	Vision.GDI.XScale = m_modelZoom * ratioX;
	Vision.GDI.YScale = m_modelZoom * ratioY;

	Vision.NewVideoReady = true;
	CVision tv = Vision;
	// NoPaint is cleared only around UpdateVideo so this repaint happens, then the caller's
	// setting is restored.
	var oldNoPaint = tv.NoPaint;
	tv.NoPaint = false;
	Vision.UpdateVideo(false);
	Vision.NoPaint = oldNoPaint;
}

/// <summary>
/// The cast throws InvalidCastException if the named tool is not a state button.
/// </summary>
private void SetStateButton(string guiCmd, [MarshalAs(UnmanagedType.U1)] bool @checked)
{
	((Infragistics.Win.UltraWinToolbars.StateButtonTool)tbarMgrVision.Tools[guiCmd]).Checked = @checked;
}

/// <summary>
/// Acts only while Vision is drawing into picVision. A negative zoom means fit: the width becomes
/// the space left of tabVision. A positive zoom uses the rounded video width times zoom, capped at
/// that same space.
/// </summary>
private void SetZoom(double zoom)
{
	int newWidth = 0;
	double newH = 0;
	int exactWidth = 0;
	CVision tv = Vision;
	if (tv.DisplayHwnd == picVision.hWnd)
	{
		int vw = tv.VideoWidth;
		int vh = tv.VideoHeight;
		if (zoom < 0)
		{
			exactWidth = vw;
		}
		else
		{
			newH = vw * zoom;
			if (newH > 0)
			{
				newH = newH + 0.5;
			}
			else
			{
				newH = newH - 0.5;
			}
			exactWidth = (int)newH;
		}
		// When zoom is negative this test always fails, so the fit width tabVision.Left − 2 is
		// used whatever exactWidth holds.
		if (exactWidth <= tabVision.Left - 2 && !(zoom < 0))
		{
			newWidth = exactWidth;
		}
		else
		{
			newWidth = tabVision.Left - 2;
		}
		// Rounds the width up to a multiple of 4: 641 becomes 644, while 640 stays 640.
		picVision.Width = (newWidth + 3) & (~03);
		// Derives a 4:3 height from newWidth. Subtraction binds tighter than &, so this is (3 −
		// truncated) & ~3. For 638: 638 / −1.333… ≈ −478.5, truncated to −478; 3 + 478 = 481,
		// masked to 480.
		picVision.Height = (int)(3 - ((int)(newWidth / -1.3333333333333333)) & (~03));
		double newZoomX = 0;
		double newZoomY = 0;
		// In fit mode the scale comes from the actual client size on each axis; otherwise both
		// axes use the requested zoom.
		if (zoom < 0)
		{
			newZoomX = (double)(picVision.ClientWidth / (double)vw);
			newZoomY = (double)(picVision.ClientHeight / (double)vh);
		}
		else
		{
			newZoomX = zoom;
			newZoomY = zoom;
		}
		Vision.Zoom = zoom;
		// UpdateScrollBars must run first, because it sets the maximum offsets and LargeChange
		// values that the two offset updates read. Those updates snap offsets using m_zoom, which
		// this method does not set.
		UpdateScrollBars(zoom);
		UpdateHorizScroll();
		UpdateVertScroll();
		Vision.GDI.XScale = newZoomX;
		Vision.GDI.YScale = newZoomY;
		Vision.Mouse.UpdateSizeHandles();
	}
}

private void ShowBrushes([MarshalAs(UnmanagedType.U1)] bool show)
{
	tbarMgrVision.Tools["BrushSize"].SharedProps.Visible = show;
	m_picBrush.Invalidate();
}

/// <summary>
/// Showing connects to the controller, saves the arm and tool, sends the TOOL/ARM command, then
/// switches to live video of the calibration camera with the teach panel. A failed connection or
/// command returns before any panel or tab changes. Hiding restores the arm and tool and returns to
/// the sequence's camera.
/// </summary>
private void ShowCalTeachPoints([MarshalAs(UnmanagedType.U1)] bool show)
{
	CCalib cal = Vision.CurrentCalib;
	if (show)
	{
		beldaNor.Utils.SetCursor(Cursors.WaitCursor);
		if (!Vision.RCIF.ConnectToController())
		{
			beldaNor.Utils.SetCursor(Cursors.Default);
			return;
		}
		beldaNor.Utils.SetCursor(Cursors.Default);
		// Pairs with RestoreArmTool in the hide branch. A failed command below still leaves the
		// arm and tool saved.
		cal.SaveArmTool();
		var cmd = string.Format("TOOL {0}; ARM {1}", cal.RobotTool, cal.RobotArm);
		if (Vision.RCIF.ExecRobotCmd(cmd, false, true, 3000) != 0)
		{
			return;
		}
		Vision.CurrentCamera = cal.Camera;
		Vision.ShowLive = true;
		Vision.TeachingCalPoints = true;

		btnNext.Enabled = false;
		btnBack.Enabled = false;
		btnTeachPoint.Enabled = true;
		btnFinish.Enabled = false;
		tabVision.SelectedTab = tabVision.Tabs[3];

		// The teach group box takes the run group box's position; the two swap visibility further
		// down.
		System.Drawing.Point location = gboxRun.Location;
		gboxTeachPoints.Location = location;
		gboxTeachPoints.SendToBack();
	}
	else
	{
		cal.RestoreArmTool();
		tabVision.SelectedTab = tabVision.Tabs[2];
		// The sequence is reselected by name only when the combo has entries.
		if (cmbSeq.Items.Count > 0)
		{
			Vision.CurrentSequence = Vision[cmbSeq.Text];
		}
		CVision tv = Vision;
		if (tv.CurrentSequence != null)
		{
			tv.CurrentCamera = tv.CurrentSequence.Camera;
		}
		Vision.TeachingCalPoints = false;
	}
	gboxTeachPoints.Visible = show;
	gboxRun.Visible = !show;
	ShowPrompt(show);
	// Tabs 0–2 are disabled while teaching; tab 3, selected above, stays usable.
	tabVision.Tabs[0].Enabled = !show;
	tabVision.Tabs[1].Enabled = !show;
	tabVision.Tabs[2].Enabled = !show;
	Vision.GraphicsEnabled = !show;
}

/// <summary>
/// The prompt label covers the area of toolbar 1, which is hidden while the label shows. Its top is
/// 2 in MdiMode and 22 otherwise. Its height is the toolbar's height minus 2, read after the
/// toolbar is hidden.
/// </summary>
private void ShowPrompt([MarshalAs(UnmanagedType.U1)] bool show)
{
	if (show)
	{
		tbarMgrVision.Toolbars[1].Visible = false;
		if (MdiMode)
		{
			lblPrompt.Location = new System.Drawing.Point(0, 2);
		}
		else
		{
			lblPrompt.Location = new System.Drawing.Point(0, 22);
		}
		lblPrompt.Size = new System.Drawing.Size(picVision.ClientWidth, tbarMgrVision.Toolbars[1].Height - 2);
		lblPrompt.Visible = true;
	}
	else
	{
		lblPrompt.Visible = false;
		tbarMgrVision.Toolbars[1].Visible = true;
	}
}

/// <summary>
/// Toggles placement mode. While a new object is pending, any call cancels it and restores the
/// default cursor, whatever type is passed. Otherwise the call arms the given type and cursor.
/// </summary>
private void StartNewObject(EObjectTypes newObjectType, string cursorFile)
{
	if (m_newObjectType != EObjectTypes.None)
	{
		SetCursor("");
		m_newObjectType = EObjectTypes.None;
	}
	else
	{
		SetCursor(cursorFile);
		m_newObjectType = newObjectType;
	}
}

/// <summary>
/// Rows are addressed by list index, so the grid's rows must line up with the order
/// UpdateGUIResults gives m_calResults.
/// </summary>
private void UpdateCalResults()
{
	Vision.CurrentCalib.UpdateGUIResults(m_calResults);

	dgCalResults.AllowRedraw = false;
	for (int i = 0; i < m_calResults.Count; i++)
	{
		dgCalResults.set_Value(i, m_calResults[i].ValueText);
		var resultColor = System.Drawing.Color.DarkBlue;
		dgCalResults.set_ValueForeColor(i, (uint)ColorTranslator.ToOle(resultColor));
	}
	dgCalResults.AllowRedraw = true;
}

/// <summary>
/// Maps the 1-based m_calTeachCurrStep to a prompt caption and m_calTeachPointIndex, with one table
/// for fixed downward cameras and another for all other orientations.
/// </summary>
private void UpdateCalTeachPrompt()
{
	int caption = 0;
	CCalib cal = Vision.CurrentCalib;
	if (cal.CameraOrientation != CCalib.ECameraOrientation.FixedDownward)
	{
		// On step 1, a fixed upward camera, or a mobile camera whose reference is not a taught
		// point, jumps m_calTeachCurrStep to 3 with point index 1, skipping step 2's index 0. A
		// mobile camera with a taught point stays on step 1 with index 0.
		switch (m_calTeachCurrStep - 1)
		{
			case 0:
				switch (cal.CameraOrientation)
				{
					case CCalib.ECameraOrientation.FixedUpward:
						m_calTeachPointIndex = 1;
						m_calTeachCurrStep = 3;
						caption = 1110;
						break;
					case CCalib.ECameraOrientation.MobileJ2:
					case CCalib.ECameraOrientation.MobileJ4:
					case CCalib.ECameraOrientation.MobileJ5:
					case CCalib.ECameraOrientation.MobileJ6:
						if (cal.ReferenceType == CCalib.EReferenceType.TaughtPoint)
						{
							m_calTeachPointIndex = 0;
							caption = 1108;
						}
						else
						{
							m_calTeachPointIndex = 1;
							m_calTeachCurrStep = 3;
							caption = 1109;
						}
						break;
				}
				break;
			case 1:
				m_calTeachPointIndex = 0;
				caption = 1312;
				break;
			case 2:
				m_calTeachPointIndex = 1;
				caption = 1113;
				break;
			case 3:
				m_calTeachPointIndex = 2;
				caption = 1114;
				break;
			case 4:
				m_calTeachPointIndex = 3;
				caption = 1115;
				break;
			case 5:
				m_calTeachPointIndex = 4;
				caption = 1116;
				break;
			case 6:
				m_calTeachPointIndex = 5;
				caption = 1117;
				break;
			case 7:
				m_calTeachPointIndex = 6;
				caption = 1118;
				break;
			case 8:
				m_calTeachPointIndex = 7;
				caption = 1119;
				break;
			case 9:
				m_calTeachPointIndex = 8;
				caption = 1120;
				break;
			case 10:
				m_calTeachPointIndex = 9;
				caption = 1121;
				break;
			// The last step only changes the prompt; m_calTeachPointIndex keeps its previous
			// value.
			case 11:
				caption = 1107;
				break;
		}
	}
	else
	{
		// Teaching a fixed downward camera
		switch (m_calTeachCurrStep - 1)
		{
			// Every other step sets a new point index (steps 1, 3, …, 17 set 1 to 9); the steps
			// between keep the index from the step before. For example, step 3 sets index 2 and
			// step 4 keeps 2.
			case 0:
				m_calTeachPointIndex = 1;
				caption = 1111;
				break;
			case 1:
				caption = 1122;
				break;
			case 2:
				m_calTeachPointIndex = 2;
				caption = 1123;
				break;
			case 3:
				caption = 1124;
				break;
			case 4:
				m_calTeachPointIndex = 3;
				caption = 1125;
				break;
			case 5:
				caption = 1126;
				break;
			case 6:
				m_calTeachPointIndex = 4;
				caption = 1127;
				break;
			case 7:
				caption = 1128;
				break;
			case 8:
				m_calTeachPointIndex = 5;
				caption = 1129;
				break;
			case 9:
				caption = 1130;
				break;
			case 10:
				m_calTeachPointIndex = 6;
				caption = 1131;
				break;
			case 11:
				caption = 1132;
				break;
			case 12:
				m_calTeachPointIndex = 7;
				caption = 1133;
				break;
			case 13:
				caption = 1134;
				break;
			case 14:
				m_calTeachPointIndex = 8;
				caption = 1135;
				break;
			case 15:
				caption = 1136;
				break;
			case 16:
				m_calTeachPointIndex = 9;
				caption = 1137;
				break;
			case 17:
				caption = 1138;
				break;
			case 18:
				caption = 1107;
				break;
		}
	}
	// A step matching no case leaves caption at 0, which is passed to GetCaption unchanged.
	lblPrompt.Text = beldaNor.CCaptions.GetCaption(caption);
}

private void UpdateHistoButton()
{
	bool enabled = false;
	CVision tv = Vision;
	if (tv.CurrentSequence != null && tv.CurrentSequence.CurrentObject != null)
	{
		EObjectTypes objType = tv.CurrentSequence.CurrentObject.ObjectType;
		// Relies on enum order: any type except edge qualifies if it sorts at or below V_POLAR or
		// above V_FRAME. Even then the button is enabled only online with all tasks stopped; with
		// no sequence or object it stays disabled.
		if (objType != EObjectTypes.V_EDGE && (objType <= EObjectTypes.V_POLAR || objType > EObjectTypes.V_FRAME))
		{
			enabled = !tv.OffLineMode && tv.AllTasksStopped;
		}
		else
		{
			enabled = false;
		}
	}
	tbarMgrVision.Tools["Histogram"].SharedProps.Enabled = enabled;
}

/// <summary>
/// Maps hsVideo.Value over 0..(100 − LargeChange) linearly onto 0..m_maxHorizScroll. With
/// LargeChange 40, Value 30 and a maximum of 500: 30 / 60 × 500 = 250, plus 0.5 gives 250.5,
/// truncated to 250.
/// </summary>
private void UpdateHorizScroll()
{
	int newXOffset = 0;
	double temp = 0;
	int maxOffset = 0;
	int lookPos = 0;
	lookPos = hsVideo.Value;
	int tMax = 100 - hsVideo.LargeChange;
	if (lookPos > tMax)
	{
		lookPos = tMax;
	}
	maxOffset = m_maxHorizScroll;
	temp = ((double)lookPos / tMax) * maxOffset;
	if (temp > 0)
	{
		temp = temp + 0.5;
	}
	else
	{
		temp = temp - 0.5;
	}
	newXOffset = (int)(temp);
	// Rounds the offset up to a multiple of the zoom, or of twice a fractional zoom, then caps it.
	// With m_zoom 1.5, spaces is 3, and 250 % 3 = 1, so the offset becomes 252.
	if (m_zoom > 0)
	{
		int spaces = (int)m_zoom;
		if (spaces - m_zoom != 0)
		{
			spaces = (int)(m_zoom * 2);
		}
		int over = newXOffset % spaces;
		if (over > 0)
		{
			newXOffset = spaces - over + newXOffset;
		}
	}
	if (newXOffset > maxOffset)
	{
		newXOffset = maxOffset;
	}
	Vision.DisplayXOffset = newXOffset;
	Vision.NewVideoReady = true;
}

/// <summary>
/// Maps the option buttons to selections 0–3, stores the selection on Vision.RCIF and reads
/// m_jogDists back from it. Selection 0 (continuous) clears and disables all six boxes.
/// </summary>
private void UpdateJogDistances()
{
	int jogDist = 0;
	if (optJogDistContinuous.Checked)
	{
		jogDist = 0;
	}
	else if (optJogDistLong.Checked)
	{
		jogDist = 1;
	}
	else if (optJogDistMedium.Checked)
	{
		jogDist = 2;
	}
	else
	{
		jogDist = 3;
	}
	Vision.RCIF.JogDistSelection = jogDist;
	Vision.RCIF.GetJogDistValues(m_jogDists);
	if (jogDist != 0)
	{
		for (int i = 0; i < 6; i++)
		{
			// Boxes 0–3 are always filled. Boxes 4 and 5 are filled only for the two listed robot
			// types and otherwise are left as they were.
			if (i < 4 || Vision.RCIF.RobotType == ERobotType.Adept || Vision.RCIF.RobotType == ERobotType.ecDensoDNB)
			{
				float f = m_jogDists[i];
				m_txtJogDist[i].Text = f.ToString("0.000");
				m_txtJogDist[i].Enabled = true;
			}
		}
	}
	else
	{
		for (int i = 0; i < 6; i++)
		{
			m_txtJogDist[i].Text = "";
			m_txtJogDist[i].Enabled = false;
		}
	}
	m_jogDistChanged = false;
}

private void UpdateObjectResults()
{
	Color resultColor = default(Color);
	CVision tv = Vision;
	if (tv.CurrentSequence.CurrentObject != null)
	{
		CVisionObject obj = tv.CurrentSequence.CurrentObject;
		// The grid is only refreshed when the object has results; otherwise it keeps its previous
		// contents.
		if (obj.HasResults)
		{
			obj.UpdateGUIResults(m_objResults);
			UpdateObjResultsTitle(obj.StepNumber);
			dgObjResults.AllowRedraw = false;
			bool found = obj.get_Found(obj.CurrentResult);
			for (int i = 0; i < m_objResults.Count; i++)
			{
				switch (m_objResults[i].ResultCode)
				{
					case TeltaVikProps.VP_NUMFOUND:
					case TeltaVikProps.VP_FOUNDONEDGE:
					case TeltaVikProps.VP_AREA:
					case TeltaVikProps.VP_FOUND:
					case TeltaVikProps.VP_LENGTH:
					case TeltaVikProps.VP_PIXELLENGTH:
					case TeltaVikProps.VP_SCORE:
						// These result codes turn red when the current result was not found.
						if (found)
						{
							resultColor = System.Drawing.Color.DarkBlue;
						}
						else
						{
							resultColor = System.Drawing.Color.Red;
						}
						dgObjResults.set_Value(i, m_objResults[i].ValueText);
						break;
					case TeltaVikProps.VP_SHOWCHARRES:
					case TeltaVikProps.VP_SHOWALLRESULTS:
						resultColor = System.Drawing.Color.DarkBlue;
						dgObjResults.set_Value(i, "Click to show");
						break;
					default:
						resultColor = System.Drawing.Color.DarkBlue;
						dgObjResults.set_Value(i, m_objResults[i].ValueText);
						break;
				}
				dgObjResults.set_ValueForeColor(i, (uint)ColorTranslator.ToOle(resultColor));
			}
			dgObjResults.AllowRedraw = true;
		}
	}
}

/// <summary>
/// For correlation, blob, edge and geometric objects, the title shows the current result and a
/// count. The count is NumberToFind, or NumberFound when NumberToFind is 0, or 1 when both are 0.
/// For example, 0 to find, 3 found and CurrentResult 2 give the arguments (2, 3).
/// </summary>
private void UpdateObjResultsTitle(int stepNumber)
{
	CVisionObject obj = Vision.CurrentSequence[stepNumber];
	string resultFormat = null;
	switch (obj.ObjectType)
	{
		case EObjectTypes.V_CORR:
		case EObjectTypes.V_BLOB:
		case EObjectTypes.V_EDGE:
		case EObjectTypes.V_GEO:
			int temp = obj.NumberToFind;
			if (temp == 0)
			{
				if (obj.NumberFound == 0)
				{
					temp = 1;
				}
				else
				{
					temp = obj.NumberFound;
				}
			}
			resultFormat = string.Format(beldaNor.CCaptions.GetCaption(1424), obj.CurrentResult, temp);
			break;
		default:
			resultFormat = beldaNor.CCaptions.GetCaption(1420);
			break;
	}
	dgObjResults.NameTitle = resultFormat;
}

/// <summary>
/// Scroll bars appear only for a non-negative zoom whose scaled width reaches DisplayWidth. The
/// maximum offsets are in pixels, and LargeChange is the visible share of a 0–100 range. Example:
/// width 640 at zoom 2 gives 1280; client width 660 minus a 17-pixel bar leaves 643; the maximum
/// offset is 637 and LargeChange is 50.
/// </summary>
private void UpdateScrollBars(double zoom)
{
	double tempReal = 0;
	int exactWidth = 0;
	int exactHeight = 0;
	int picWidth = 0;
	int picHeight = 0;
	CVision tv = Vision;
	if (zoom < 0)
	{
		picWidth = tv.VideoWidth;
	}
	else
	{
		tempReal = tv.VideoWidth * zoom;
		if (tempReal > 0)
		{
			tempReal = tempReal + 0.5;
		}
		else
		{
			tempReal = tempReal - 0.5;
		}
		picWidth = (int)(tempReal);
	}
	if (zoom >= 0 && picWidth >= tv.DisplayWidth)
	{
		panScroll.Visible = true;
		tempReal = tv.VideoHeight * zoom;
		if (tempReal > 0)
		{
			tempReal = tempReal + 0.5;
		}
		else
		{
			tempReal = tempReal - 0.5;
		}
		exactHeight = (int)(tempReal);
		tempReal = tv.VideoWidth * zoom;
		if (tempReal > 0)
		{
			tempReal = tempReal + 0.5;
		}
		else
		{
			tempReal = tempReal - 0.5;
		}
		exactWidth = (int)(tempReal);
		picWidth = picVision.ClientWidth - vsVideo.Width;
		picHeight = picVision.ClientHeight - hsVideo.Height;
		vsVideo.Minimum = 0;
		m_maxVertScroll = exactHeight - picHeight;
		hsVideo.Minimum = 0;
		m_maxHorizScroll = exactWidth - picWidth;
		tempReal = ((double)picHeight / exactHeight) * 100;
		if (tempReal > 0)
		{
			tempReal = tempReal + 0.5;
		}
		else
		{
			tempReal = tempReal - 0.5;
		}
		picHeight = (int)(tempReal);
		// Each bar is shown only if there is something to scroll and its visible share rounds
		// below 100. So in this branch the vertical bar can stay hidden while the horizontal one
		// shows.
		if (m_maxVertScroll > 0 && picHeight < 100)
		{
			vsVideo.LargeChange = picHeight;
			vsVideo.Maximum = 100;
			vsVideo.Visible = true;
		}
		else
		{
			vsVideo.Visible = false;
		}
		tempReal = ((double)picWidth / exactWidth) * 100;
		if (tempReal > 0)
		{
			tempReal = tempReal + 0.5;
		}
		else
		{
			tempReal = tempReal - 0.5;
		}
		picWidth = (int)(tempReal);
		if (m_maxHorizScroll > 0 && picWidth < 100)
		{
			hsVideo.LargeChange = picWidth;
			hsVideo.Maximum = 100;
			hsVideo.Visible = true;
		}
		else
		{
			hsVideo.Visible = false;
		}
	}
	else
	{
		// Fit mode, or video narrower than the display, hides every bar and resets both positions
		// to 0.
		hsVideo.Visible = false;
		vsVideo.Visible = false;
		panScroll.Visible = false;
		vsVideo.Value = 0;
		hsVideo.Value = 0;
	}
	// Only the vertical bar's visibility is reported to Vision.
	Vision.DisplayHasScrollBars = vsVideo.Visible;
}

private void UpdateSeqResults()
{
	Color resultColor = default(Color);
	Vision.CurrentSequence.UpdateGUIResults(m_seqResults);

	dgSeqResults.AllowRedraw = false;
	for (int i = 0; i < m_seqResults.Count; i++)
	{
		// Only the all-found row is coloured by the outcome, red when the sequence did not find
		// everything; every other row is dark blue.
		if (m_seqResults[i].ResultCode == TeltaVikProps.VP_ALLFOUND)
		{
			if (Vision.CurrentSequence.AllFound)
			{
				resultColor = System.Drawing.Color.DarkBlue;
			}
			else
			{
				resultColor = System.Drawing.Color.Red;
			}
		}
		else
		{
			resultColor = System.Drawing.Color.DarkBlue;
		}
		dgSeqResults.set_Value(i, m_seqResults[i].ValueText);
		dgSeqResults.set_ValueForeColor(i, (uint)ColorTranslator.ToOle(resultColor));
	}
	dgSeqResults.AllowRedraw = true;
}

private void UpdateShowObjectBtns()
{
	// When not all tasks are stopped, nothing here changes and the buttons keep their current
	// state.
	CVision tv = Vision;

	// All tasks are stopped
	if (tv.AllTasksStopped)
	{
		// only enable them if they are on a valid sequence
		if (tv.CurrentSequence != null &&
			tv.CurrentSequence.Objects.Count > 0)
		{
			tbarMgrVision.Tools["ForceLabelsOff"].SharedProps.Enabled = true;
			tbarMgrVision.Tools["ForceGraphicsOn"].SharedProps.Enabled = true;
			tbarMgrVision.Tools["DeleteObject"].SharedProps.Enabled = true;
		}
		else
		{
			// disable them and turn off the checked
			// status as well
			CheckToolbarItem("ForceLabelsOff", false);
			CheckToolbarItem("ForceGraphicsOn", false);
			// Vision's flags are cleared as well, so they match the unchecked toolbar items.
			tv.ForceLabelsOff = false;
			tv.ForceGraphicsOn = false;
			tbarMgrVision.Tools["ForceLabelsOff"].SharedProps.Enabled = false;
			tbarMgrVision.Tools["ForceGraphicsOn"].SharedProps.Enabled = false;
			tbarMgrVision.Tools["DeleteObject"].SharedProps.Enabled = false;
		}
	}
}

private void UpdateStatsButton()
{
	bool enabled = false;
	CVision tv = Vision;
	if (tv.CurrentSequence != null && tv.CurrentSequence.CurrentObject != null)
	{
		EObjectTypes objType = tv.CurrentSequence.CurrentObject.ObjectType;
		// Statistics are unavailable for frame and image-op objects. Every other type is enabled
		// only online with all tasks stopped, and with no sequence or object the button stays
		// disabled.
		if (objType == EObjectTypes.V_FRAME || objType == EObjectTypes.V_IMAGEOP)
		{
			enabled = false;
		}
		else
		{
			enabled = !tv.OffLineMode && tv.AllTasksStopped;
		}
	}
	tbarMgrVision.Tools["Statistics"].SharedProps.Enabled = enabled;
}

/// <summary>
/// The vertical counterpart of UpdateHorizScroll, applying the same linear mapping, zoom snapping
/// and cap to m_maxVertScroll and DisplayYOffset.
/// </summary>
private void UpdateVertScroll()
{
	int newYOffset = 0;
	double temp = 0;
	int maxOffset = 0;
	int lookPos = 0;
	lookPos = vsVideo.Value;
	int tMax = 100 - vsVideo.LargeChange;
	if (lookPos > tMax)
	{
		lookPos = tMax;
	}
	maxOffset = m_maxVertScroll;
	temp = ((double)lookPos / tMax) * maxOffset;
	if (temp > 0)
	{
		temp = temp + 0.5;
	}
	else
	{
		temp = temp - 0.5;
	}
	newYOffset = (int)(temp);
	if (m_zoom > 0)
	{
		int spaces = (int)m_zoom;
		if (spaces - m_zoom != 0)
		{
			spaces = (int)(m_zoom * 2);
		}
		int over = newYOffset % spaces;
		if (over > 0)
		{
			newYOffset = spaces - over + newYOffset;
		}
	}
	if (newYOffset > maxOffset)
	{
		newYOffset = maxOffset;
	}
	Vision.DisplayYOffset = newYOffset;
	Vision.NewVideoReady = true;
}

private void VideoSizeChanged(object sender, CVision.VideoSizeChangedEventArgs e)
{
	// Re-applies the current m_zoom only while picVision is Vision's display and the control is
	// not disposing.
	if (!Disposing && picVision.hWnd == Vision.DisplayHwnd)
	{
		SetZoom(m_zoom);
	}
}
}
}
