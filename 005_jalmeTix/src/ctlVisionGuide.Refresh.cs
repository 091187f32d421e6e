/*
 * Handles the vision guide control's editing actions: pasting a copied vision object, pushing
 * property values into the object and sequence grids, entering and leaving the model-view editor,
 * switching run mode, labelling jog buttons, mirroring robot status into buttons and checkboxes,
 * and turning the video display on or off. ShowModel(true) saves the edited object in
 * m_modelObject and, for non-polar objects, its model origin in m_modelOrgX/Y. ShowModel(false,
 * cancel) later uses those saved values to restore or commit the edit. m_showingModel and
 * Vision.ShowingModel are set together, and both Paste and SetRunMode check them. m_initializing
 * is held true while robot controls are being set from code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using PropGridLibSh;
using beldaNor;
using System.Runtime.InteropServices;


namespace jalmeTix
{

	public partial class ctlVisionGuide: UserControl
	{
		#region Methods

		/// <summary>
		/// Adds the object held in m_copyObject to the current sequence, then updates the object
		/// list, the histogram and statistics buttons, and the clipboard state. Nothing happens
		/// when no object has been copied. Any exception is shown in a message box and also logged.
		/// </summary>
		public void Paste()
		{
			// Vision.ShowingModel is true only between ShowModel(true) and ShowModel(false), so
			// pasting is blocked while a model is being edited.
			if (Vision.ShowingModel)
				return;

			try
			{
				CVisionObject newObject = m_copyObject;

				if (newObject != null)
				{
					// The object must be added first, because AppendObjectList reads the new
					// Objects.Count to build the list entry and select the last row.
					Vision.CurrentSequence.AddObject(newObject);

					AppendObjectList();
					UpdateHistoButton();
					UpdateStatsButton();

					// The second argument is true because a copied object exists; ShowModel passes
					// (false, false) on entry and (true, m_copyObject != null) on exit.
					ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(true, true));
				}
			}
			catch (Exception ex)
			{
				Utils.MsgBox(ex.Message);
				Vision.RCIF.LogError(ex);
			}
		}

		public void RefreshGUI()
		{
			// Only raises the m_refreshGUI flag; nothing is redrawn in this method.
			m_refreshGUI = true;
		}

		/// <summary>
		/// Refills m_objProps in GUI mode, then writes entry i's ValueText into grid row i, so list
		/// order and grid rows must match. Redraw is suspended during the writes and the selected
		/// row is put back afterwards.
		/// </summary>
		public void RefreshObjProps()
		{
			Vision.CurrentSequence.CurrentObject.GetGUIProps(m_objProps, CVisionObject.EPropertyMode.GUI);

			dgObjProps.AllowRedraw = false;
			int saveRow = dgObjProps.Row;

			for (int i = 0; i < m_objProps.Count; i++)
			{
				// & binds tighter than ||, so while the model is shown the VP_MWLEFT and VP_MWTOP
				// rows keep their displayed text; otherwise every row is rewritten.
				if (!m_showingModel || m_objProps[i].PropCode != TeltaVikProps.VP_MWLEFT &
					   m_objProps[i].PropCode != TeltaVikProps.VP_MWTOP)
					dgObjProps.set_Value(i, m_objProps[i].ValueText);
			}

			// Only a non-negative saved row is restored.
			if (saveRow >= 0)
				dgObjProps.Row = saveRow;

			dgObjProps.AllowRedraw = true;
		}

		/// <summary>
		/// Same refresh pattern as RefreshObjProps, applied to m_seqProps and dgSeqProps; it does
		/// nothing when there is no current sequence.
		/// </summary>
		public void RefreshSeqProps()
		{
			int i;

			CVision parent = Vision;
			if (parent.CurrentSequence != null)
			{
				parent.CurrentSequence.GetGUIProps(m_seqProps);

				dgSeqProps.AllowRedraw = false;
				int saveRow = dgSeqProps.Row;

				for (i = 0; i < m_seqProps.Count; i++)
					dgSeqProps.set_Value(i, m_seqProps[i].ValueText);

				if (saveRow >= 0)
					dgSeqProps.Row = saveRow;

				dgSeqProps.AllowRedraw = true;
			}
		}

		public void Reset()
		{
			Vision.Mouse.HideSizeHandles();
			// Clears the active object before the sequence and calibration lists are reloaded.
			Vision.Mouse.ActiveObject = 0;

			LoadSequenceList();
			LoadCalList();

			// Video is switched on only when at least one sequence exists and it is currently off.
			if (Vision.Sequences.Count > 0 & !VideoEnabled)
				VideoEnabled = true;
		}

		/// <summary>
		/// With show true, hides the run group box and disables tabs 0, 2, 3 and 4 plus the object
		/// combo. It greys the locked property rows, copies the model or search window into
		/// ShowModelWin, fills the zoom list and switches Vision into model display. With show
		/// false it returns at once unless model view is active. Otherwise it restores the grid and
		/// toolbars and, for non-polar objects, either restores the saved origin (cancel) or
		/// commits don't-care pixels.
		/// </summary>
		public void ShowModel(bool show, bool cancel)
		{
			int i;

			double[] scales;
			int winHeight;
			int winWidth;
			CVisionObject wizObject;
			bool editGray;
			CVisionObject objectRef;
			CVision parent;
			CVisionObject wizObjectRef;
			ValueList ddl;
			CVisionSequence ownerSeq;

			if (show)
			{
				gboxShowModel.Location = gboxRun.Location;
				gboxShowModel.SendToBack();
			}
			else
			{
				if (!m_showingModel)
					return;
			}

			gboxShowModel.Visible = show;
			gboxRun.Visible = !show;
			tabVision.Tabs[0].Enabled = !show;
			tabVision.Tabs[3].Enabled = !show;
			tabVision.Tabs[2].Enabled = !show;
			tabVision.Tabs[4].Enabled = !show;
			cmbObj.Enabled = !show;
			m_showingModel = show;

			parent = Vision;
			// m_modelObject is reassigned on both paths, so the exit path works on whichever
			// object is current at that moment.
			wizObject = parent.CurrentSequence.CurrentObject;
			m_modelObject = wizObject;
			// editGray is true only when the sequence's camera allows don't-care pixels and the
			// object is not V_POLAR. It decides whether the brush tools appear and whether
			// don't-care pixels are loaded and later saved.
			editGray = parent.NetworkCameras[wizObject.Sequence.Camera].DontCaresAllowed &&
			           m_modelObject.ObjectType != EObjectTypes.V_POLAR;

			if (show)
			{
				ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(false, false));
				Vision.Mouse.ActivateObject(m_modelObject.StepNumber);
				tbarMgrVision.Toolbars[1].Visible = false;
				tbarMgrVision.Toolbars[2].Visible = true;
				ShowBrushes(false);
				btnTeach.Enabled = false;
				btnRunObject.Enabled = false;

				for (i = 0; i < m_objProps.Count; i++)
				{
					// Precedence groups this as V_POLAR | (all three codes differ). A polar object
					// greys every row, while other objects leave VP_MODELORGAUTOCENTER,
					// VP_MODELORGX and VP_MODELORGY editable.
					if (m_modelObject.ObjectType == EObjectTypes.V_POLAR |
					    m_objProps[i].PropCode != TeltaVikProps.VP_MODELORGAUTOCENTER &
					    m_objProps[i].PropCode != TeltaVikProps.VP_MODELORGX &
					    m_objProps[i].PropCode != TeltaVikProps.VP_MODELORGY)
					{
						dgObjProps.set_ValueStyle(i, pgValueStyle.pgvsLabel);
						dgObjProps.set_NameForeColor(i, (uint) (ColorTranslator.ToOle(Color.DimGray)));
						dgObjProps.set_ValueForeColor(i, (uint) (ColorTranslator.ToOle(Color.DarkGray)));
					}
				}

				objectRef = m_modelObject;
				// Polar objects show their search window; other objects show their model window
				// and save the model origin so a cancel can restore it.
				if (objectRef.ObjectType == EObjectTypes.V_POLAR)
				{
					objectRef.ShowModelWin.Copy(objectRef.SearchWin);
					wizObjectRef = m_modelObject;
					winWidth = wizObjectRef.SearchWinWidth;
					winHeight = wizObjectRef.SearchWinHeight;
				}
				else
				{
					objectRef.ShowModelWin.Copy(objectRef.ModelWin);
					m_modelOrgX = m_modelObject.ModelOrgX;
					m_modelOrgY = m_modelObject.ModelOrgY;
					wizObjectRef = m_modelObject;
					winWidth = wizObjectRef.ModelWinWidth;
					winHeight = wizObjectRef.ModelWinHeight;

					if (editGray)
					{
						ownerSeq = wizObjectRef.Sequence;
						Vision.GetDontCarePixels(ownerSeq.Camera, ownerSeq.Name,
						                         wizObjectRef.Name);
						// For V_GEO objects the fetched don't-care pixels are then cleared and the
						// edge pixels recomputed.
						if (m_modelObject.ObjectType == EObjectTypes.V_GEO)
						{
							Vision.ClearDontCarePixels();
							((CGeometric) (m_modelObject)).GetEdgePixels();
						}
					}
				}

				tbarMgrVision.Tools["EraseAll"].SharedProps.Visible = editGray;
				tbarMgrVision.Tools["Erase"].SharedProps.Visible = editGray;
				tbarMgrVision.Tools["Brush"].SharedProps.Visible = editGray;
				tbarMgrVision.Tools["BrushSize"].SharedProps.Visible = editGray;
				tbarMgrVision.Tools["Pointer"].SharedProps.Visible = editGray;

				ShowBrushes(false);
				SetStateButton("Pointer", true);
				SetStateButton("Brush", false);
				SetStateButton("Erase", false);

				Vision.Mouse.ModelEditMode = CVGMouse.EModelEditMode.Position;

				ddl = ((ComboBoxTool) tbarMgrVision.Tools["ZoomModel"]).ValueList;
				ddl.ValueListItems.Clear();

				// A scale is offered only if the scaled window fits strictly inside the video. For
				// example, with winWidth 200 and VideoWidth 640, 3.0 gives 600 and is offered, but
				// 4.0 gives 800 and is dropped; the height is checked the same way. Item text is
				// like "150%", with data 150.
				scales = new double[]{1.0, 1.5, 2.0, 2.5, 3.0, 4.0, 8.0};
				for (i = 0; i < scales.Length; i++)
				{
					string sText = $"{(int)(scales[i] * 100.0)}%";

					parent = Vision;
					if (scales[i] * winWidth < parent.VideoWidth &
					    scales[i] * winHeight < parent.VideoHeight)
						ddl.ValueListItems.Add(CreateValueListItem(sText, (int) (scales[i] * 100.0)));
				}

				Vision.ShowLive = false;
				Vision.Mouse.HideSizeHandles();
				Vision.ShowingModel = true;
				Vision.Mouse.ShowModel = true;
				Vision.CurrentSequence.SetObjectMode(CVisionObject.EMode.NoPaint);
				Vision.CurrentSequence.CurrentObject.Mode = CVisionObject.EMode.ShowModel;

				// Zoom 100% 
				((ComboBoxTool) tbarMgrVision.Tools["ZoomModel"]).SelectedIndex =
					0;
				SetZoom(-1.0);
				// Mid-pixel display stays off during model view and is turned back on when
				// leaving.
				Vision.GDI.DisplayMidPixel = false;
				SetModelZoom(1.0);

				if (m_modelObject.ObjectType != EObjectTypes.V_POLAR)
					SetStateButton("Pointer", true);
			}
			else
			{
				for (i = 0; i < m_objProps.Count; i++)
				{
					// Each row gets back its own stored style and the normal black and dark-blue
					// colours.
					dgObjProps.set_ValueStyle(i, (PropGridLibSh.pgValueStyle)m_objProps[i].Style);

					dgObjProps.set_NameForeColor(i, (uint) ColorTranslator.ToOle(Color.Black));
					dgObjProps.set_ValueForeColor(i, (uint) (ColorTranslator.ToOle(Color.DarkBlue)));
				}

				tbarMgrVision.Toolbars[2].Visible = false;
				tbarMgrVision.Toolbars[1].Visible = true;

				objectRef = m_modelObject;
				// IgnoreChange stays true while the polar centre is set from the search window
				// centre, and is cleared afterwards.
				if (objectRef.ObjectType == EObjectTypes.V_POLAR)
				{
					objectRef.IgnoreChange = true;
					wizObjectRef = m_modelObject;
					((CPolar) (wizObjectRef)).CenterX = wizObjectRef.SearchWin.CenterX;
					objectRef = m_modelObject;
					((CPolar) (objectRef)).CenterY = objectRef.SearchWin.CenterY;
					m_modelObject.IgnoreChange = false;
				}
				else
				{
					// m_modelOrgX/Y are saved on entry only for non-polar objects, which matches
					// this branch.
					if (cancel)
					{
						objectRef.IgnoreChange = true;
						m_modelObject.ModelOrgX = m_modelOrgX;
						m_modelObject.ModelOrgY = m_modelOrgY;
						m_modelObject.IgnoreChange = false;
						if (m_modelObject.ObjectType == EObjectTypes.V_GEO)
						{
							Vision.RestoreDontCarePixels();
							((CGeometric) (m_modelObject)).GetEdgePixels();
						}
					}
					else if (editGray)
					{
						Vision.SetDontCarePixels();
						objectRef = m_modelObject;
						if (objectRef.ObjectType == EObjectTypes.V_GEO)
							((CGeometric) (objectRef)).GetEdgePixels();
					}
				}

				Vision.GDI.DisplayMidPixel = true;
				Vision.Mouse.ShowModel = false;
				Vision.ShowingModel = false;
				btnTeach.Enabled = true;
				btnRunObject.Enabled = true;

				ClipboardChanged?.Invoke(this,
				                 new ClipboardChangedEventArgs(true, m_copyObject != null));

				// Live view, design mode, zoom and the active object are restored only when the
				// display is this control's picture box. If Freeze is checked, a snapshot is taken
				// and flagged as new video.
				if (Vision.DisplayHwnd == picVision.hWnd)
				{
					Vision.ShowLive = !IsToolbarItemChecked("Freeze");
					Vision.CurrentSequence.SetObjectMode(CVisionObject.EMode.Design);
					SetZoom(m_zoom);
					parent = Vision;
					parent.Mouse.ActivateObject(parent.CurrentSequence.CurrentObject.StepNumber);
					parent = Vision;
					if (!parent.ShowLive)
					{
						parent.CurrentSequence.Snapshot();
						Vision.NewVideoReady = true;
					}
				}
			}
		}

		/// <summary>
		/// Entering run mode cancels any model edit through ShowModel(false, true), so model
		/// changes are discarded. It also hides calibration teach points and disables editing
		/// commands and tabs 3 and 4.
		/// </summary>
		public void SetRunMode(bool running)
		{
			CVision parent;

			m_runMode = running;

			if (running)
			{
				if (m_showingModel)
					ShowModel(false, true);

				if (Vision.TeachingCalPoints)
					ShowCalTeachPoints(false);

				Vision.Mouse.HideSizeHandles();
			}

			EnableVisButtons(!running && this.Vision.Sequences.Count > 0);

			EnableUserCmd("NewSequence", !running);
			EnableUserCmd("NewCal", !running);
			EnableUserCmd("DeleteCal", !running && Vision.Calibs.Count > 0);

			tabVision.Tabs[3].Enabled = !running;
			tabVision.Tabs[4].Enabled = !running;

			if (running)
			{
				btnTeachPoints.Enabled = false;
				btnCalibrate.Enabled = false;
			}
			else
			{
				parent = Vision;
				if (parent.CurrentSequence != null && parent.CurrentSequence.CurrentObject != null)
				{
					// Teach and Run Object additionally need the object to support the action and
					// the system not to be in offline mode.
					btnTeach.Enabled = parent.CurrentSequence.CurrentObject.Teachable &&
					                   !parent.OffLineMode;
					btnRunObject.Enabled = Vision.CurrentSequence.CurrentObject.Runable &&
					                       !Vision.OffLineMode;

					UpdateHistoButton();
					UpdateStatsButton();
				}

				parent = Vision;
				if (parent.CurrentCalib != null)
				{
					// If there is no current calibration, these two buttons keep whatever state
					// they had before.
					btnTeachPoints.Enabled = parent.Calibs.Count > 0;
					parent = Vision;
					btnCalibrate.Enabled = parent.CurrentCalib != null &&
					                       parent.CurrentCalib.PointsTaught &&
					                       !parent.OffLineMode;
				}
			}
		}

		public void ShowHelp()
		{
			Vision.ShowHelp((int) m_helpID);
		}

		public void UpdateJogPrefs()
		{
			// Labels are changed only when JogMode is not 1. Orientation values outside 0 to 3
			// leave the labels as they are.
			if (Vision.RCIF.JogMode != 1)
			{
				switch (Vision.RCIF.JogButtonOrientation)
				{
					case 0:
						btnJogUp.Text = "-Y";
						btnJogDown.Text = "+Y";
						btnJogLeft.Text = "+X";
						btnJogRight.Text = "-X";
						break;
					case 1:
						btnJogUp.Text = "-X";
						btnJogDown.Text = "+X";
						btnJogLeft.Text = "-Y";
						btnJogRight.Text = "+Y";
						break;
					case 2:
						btnJogUp.Text = "+Y";
						btnJogDown.Text = "-Y";
						btnJogLeft.Text = "-X";
						btnJogRight.Text = "+X";
						break;
					case 3:
						btnJogUp.Text = "+X";
						btnJogDown.Text = "-X";
						btnJogLeft.Text = "+Y";
						btnJogRight.Text = "-Y";
						break;
				}
			}
		}

		public void UpdateRobotControls()
		{
			// m_initializing stays true across InitRobotControls and the status update.
			m_initializing = true;
			InitRobotControls();
			UpdateRobotStatus();
			m_initializing = false;
		}

		public void UpdateRobotStatus()
		{
			bool motorStatus = false, powerStatus = false, mCalStatus = false, motorReady = false;
			int iMode = 0, iArm = 0, iTool = 0, iCoord = 0;
			bool[] freeJoints = null;
			int i;

			// Does nothing until the robot tab has been initialized.
			if (m_robotTabInitialized)
			{
				m_initializing = true;

				Vision.RCIF.GetRobotStatus(ref iMode, ref iArm, ref iTool, ref iCoord, ref motorReady,
				                           ref mCalStatus, ref motorStatus, ref powerStatus, ref freeJoints);

				// Each combo item is unboxed as int and compared with the reported value; if
				// nothing matches, the current selection is kept.
				for (i = 0; i < cmbArm.Items.Count; i++)
				{
					if ((int) (cmbArm.Items[i]) != iArm)
						continue;

					cmbArm.SelectedIndex = i;
					break;
				}

				for (i = 0; i < cmbTool.Items.Count; i++)
				{
					if ((int) (cmbTool.Items[i]) != iTool)
						continue;

					cmbTool.SelectedIndex = i;
					break;
				}

				for (i = 0; i < cmbLocal.Items.Count; i++)
				{
					if ((int) (cmbLocal.Items[i]) != iCoord)
						continue;

					cmbLocal.SelectedIndex = i;
					break;
				}

				btnMcal.Visible = mCalStatus;
				btnMotorOn.Enabled = motorReady;
				btnMotorOff.Enabled = motorStatus;

				// With the motor on, Motor On is yellow; with it off, Motor Off is light green.
				// The other button goes back to the system colour.
				if (motorStatus)
				{
					btnMotorOff.UseVisualStyleBackColor = true;
					btnMotorOff.BackColor = SystemColors.Control;
					btnMotorOn.BackColor = Color.Yellow;
				}
				else
				{
					btnMotorOn.UseVisualStyleBackColor = true;
					btnMotorOn.BackColor = SystemColors.Control;
					btnMotorOff.BackColor = Color.LightGreen;
				}

				// Power buttons are usable only while the motor is on, and only the one that would
				// change the current power state is enabled.
				if (motorStatus)
				{
					btnPowerHigh.Enabled = !powerStatus;
					btnPowerLow.Enabled = powerStatus;

					if (powerStatus)
					{
						btnPowerLow.UseVisualStyleBackColor = true;
						btnPowerLow.BackColor = SystemColors.Control;
						btnPowerHigh.BackColor = Color.Yellow;
					}
					else
					{
						btnPowerHigh.UseVisualStyleBackColor = true;
						btnPowerHigh.BackColor = SystemColors.Control;

						if (motorStatus)
						{
							btnPowerLow.BackColor = Color.LightGreen;
						}
						else
						{
							btnPowerLow.BackColor = SystemColors.Control;
							btnPowerLow.UseVisualStyleBackColor = true;
						}
					}
				}
				else
				{
					btnPowerHigh.Enabled = false;
					btnPowerLow.Enabled = false;
					btnPowerHigh.UseVisualStyleBackColor = true;
					btnPowerHigh.BackColor = SystemColors.Control;
					btnPowerLow.UseVisualStyleBackColor = true;
					btnPowerLow.BackColor = SystemColors.Control;
				}

				var anyFree = false;
				// GetRobotStatus must return a non-null freeJoints array, and m_chkFreeJoints
				// needs at least as many checkboxes as there are joints.
				for (i = 0; i < freeJoints.Length; i++)
				{
					m_chkFreeJoints[i].Enabled = motorStatus;
					m_chkFreeJoints[i].Checked = freeJoints[i];

					if (m_chkFreeJoints[i].Checked)
						anyFree = true;
				}

				btnFreeAll.Enabled = motorStatus && freeJoints.Length > 0;

				btnLockAll.Enabled = motorStatus && freeJoints.Length > 0;

				// Home and Mcal are disabled while any joint is free.
				btnHome.Enabled = motorStatus && !anyFree;

				btnMcal.Enabled = motorStatus && !anyFree;

				m_initializing = false;
			}
		}

		public void UpdateJogTab()
		{
			if (tabVision.SelectedTab.Index == 3)
				InitJogTab();
		}

		/// <summary>
		/// Enabling video is refused when no sequences exist, and the stored value is then forced
		/// to false. Disabling detaches the display only if it belongs to this picture box.
		/// MarshalAs U1 marshals the bool as one byte.
		/// </summary>
		public bool VideoEnabled
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CVision parent;

				if (value)
				{
					Vision.RuntimeGraphicsOnly = false;
					if (Vision.Sequences.Count > 0)
					{
						Vision.SetDisplay(picVision.hWnd, picVision.ClientWidth, picVision.ClientHeight);

						if (!m_showingModel)
							SetZoom(m_zoom);

						Vision.ShowLive = !m_showingModel && !IsToolbarItemChecked("Freeze");
					}
					else
					{
						value = false;
					}
				}
				else
				{
					parent = Vision;
					if (parent.DisplayHwnd == picVision.hWnd)
					{
						parent.DisplayHasScrollBars = false;
						Vision.DisplayHwnd = 0;
					}
				}

				m_videoEnabled = value;
				// The background is painted unless video is enabled and Vision's video is not
				// disabled.
				picVision.PaintBackground = !(value && !Vision.VideoDisabled);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_videoEnabled;
			}
		}

		private void AppendCalibList()
		{
			// The same value, Calibs.Count, is passed to get_Calibs and stored as the item's data.
			// The index returned by Add selects the new entry.
			int idx = Vision.Calibs.Count;
			cmbCal.SelectedIndex =
				cmbCal.Items.Add(new SListItem(Vision.get_Calibs(idx).Name, idx));
			tabVision.SelectedTab =
				tabVision.Tabs[2];

			tbarMgrVision.Tools["DeleteCal"].SharedProps.Enabled = true;

			btnTeachPoints.Enabled = !Vision.OffLineMode;
		}

		private void AppendObjectList()
		{
			// idx is the object count after the add, so idx - 1 selects the new last entry.
			int idx = Vision.CurrentSequence.Objects.Count;
			cmbObj.Items.Add(MakeObjectListItem(idx));
			cmbObj.SelectedIndex = idx - 1;
			tabVision.SelectedTab =
				tabVision.Tabs[1];
			LoadStepGrid();

			EnableVisButtons(true);
			// Change Order is enabled only when at least two objects exist.
			btnChangeOrder.Enabled = idx > 1;
		}

		/// <summary>
		/// name must be the key of a StateButtonTool; any other tool type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		private void CheckToolbarItem(string name, [MarshalAs(UnmanagedType.U1)] bool @checked)
		{
			((StateButtonTool) tbarMgrVision.Tools[name]).Checked = @checked;
		}

		/// <summary>
		/// Builds a list item that shows text and carries value as its data.
		/// </summary>
		private ValueListItem CreateValueListItem(string text, object value)
		{
			ValueListItem item;
			item = new ValueListItem();
			item.DataValue = value;
			item.DisplayText = text;
			return item;
		}

		#endregion
	}
}
