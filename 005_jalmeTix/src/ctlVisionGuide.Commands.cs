/*
 * Public entry points of the vision guide control, all working through the shared Vision object
 * and a few fields of this partial class. Initialize lays out and captions the controls, fills the
 * zoom lists and subscribes three Vision events. CleanUpForClosing removes those same three
 * handlers and releases the copied object. Activate re-syncs Vision's current sequence, object,
 * calibration and camera with the combo selections, and Deactivate only hides size handles. Copy
 * and Cut fill m_copyObject, which GetClipboardStatus reads to decide whether paste is possible.
 * OKToSave reports whether the editable property grids accept their pending edits.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace jalmeTix
{
	public partial class ctlVisionGuide : UserControl
	{
		/// <summary>
		/// Raised by Copy and Cut. In Cut the first flag is the same ActiveObject &gt; 0 test that
		/// GetClipboardStatus uses for canCopyCut, and the second flag is true because a copy has
		/// just been stored.
		/// </summary>
		public event ClipboardChangedEventHandler ClipboardChanged;
        /// <summary>
        /// Re-syncs Vision with the combos. The reload block runs only while m_refreshGUI is set;
        /// the sequence, camera, graphics and video steps run on every call.
        /// </summary>
        public void Activate()
		{
			if (m_refreshGUI)
			{
				//load up again in case other tasks changed VisionGuide stuff
				Vision.Load();
                //set back to selected onse
                CVision v = Vision;
                if (cmbSeq.SelectedIndex >= 0)
                {
                    // The sequence is assigned before the object because the object lookup on the
                    // next line indexes into this newly set CurrentSequence.
                    Vision.CurrentSequence = this.GetSelectedSequence();
                    // Combo indexes are offset by one from sequence indexes, so cmbObj index 0
                    // selects CurrentSequence[1] and index 2 selects CurrentSequence[3].
                    if (cmbObj.SelectedIndex >= 0)
                        Vision.CurrentSequence.CurrentObject = Vision.CurrentSequence[cmbObj.SelectedIndex + 1];
                }
                // The object property grids refresh only when both a sequence and an object are
                // current; with no object selected they are left unchanged.
                if (v.CurrentSequence != null)
                {
                    if ((v.CurrentSequence.CurrentObject != null))
                        RefreshObjProps();
                }
                // The calibration is looked up by the combo's text, not by its index.
                if (cmbCal.SelectedIndex >= 0)
                    Vision.CurrentCalib = Vision.get_Calibs(cmbCal.Text);
				// Cleared so later activations skip the reload until the flag is set again.
				m_refreshGUI = false;
			}

			if (cmbSeq.Items.Count > 0)
			{
				Vision.CurrentSequence = GetSelectedSequence();
				Vision.CurrentCamera = Vision.CurrentSequence.Camera;
			}
			// do not turn on graphics while teaching calibration points
			Vision.GraphicsEnabled = !(Vision.TeachingCalPoints);

			// UpdateVideo(true) runs only when video goes from off to on; CleanUpForClosing sets
			// VideoEnabled back to false.
			if (!VideoEnabled)
			{
				VideoEnabled = true;
				Vision.UpdateVideo(true);
			}
			// show stats and hist immediately instead of having to run sequence
			CVision set = Vision;
			// The object is activated only when Vision is idle: a sequence exists, all tasks are
			// stopped, the model is not shown and calibration points are not being taught.
			if (set.CurrentSequence!=null && set.AllTasksStopped && (!m_showingModel && !set.TeachingCalPoints))
			{
				if (cmbObj.Items.Count > 0)
				{
					// The same +1 offset as above maps the combo index to the object number.
					Vision.Mouse.ActivateObject(cmbObj.SelectedIndex + 1);
				}

			}
		}

		/// <summary>
		/// Reverses Initialize: the three handlers added there are removed here, so Vision no
		/// longer calls into this control.
		/// </summary>
		public void CleanUpForClosing()
		{
			Vision.Mouse.PropsChanged -= PropsChangedByMouse;
			Vision.VideoSizeChanged -= VideoSizeChanged;
			Vision.NewResults -= NewResults;

			if (m_copyObject != null)
			{
                // The cast through object lets the IDisposable check compile for any field type;
                // the object is disposed only if it implements the interface. Clearing the field
                // makes GetClipboardStatus report that nothing can be pasted.
                IDisposable disposable = (object)m_copyObject as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
                m_copyObject = null;
			}
            // Model display and calibration teaching are switched off only if they are active.
            if (m_showingModel) ShowModel(false, true);
			if (Vision.TeachingCalPoints) ShowCalTeachPoints(false);
			Vision.Mouse.HideSizeHandles();
			VideoEnabled = false;
		}

		/// <summary>
		/// Ignored while the model is shown or when there is no current object. CreateCopyObject
		/// writes into m_copyObject by reference.
		/// </summary>
		public void Copy()
		{
			
			CVision v = Vision;
			if (!v.ShowingModel)
			{
			
				if ((v.CurrentSequence != null) && (v.CurrentSequence.CurrentObject != null))
				{
					v.CurrentSequence.CreateCopyObject(ref m_copyObject);
					if (ClipboardChanged != null)
					{
						ClipboardChanged(this, new ClipboardChangedEventArgs(true, true));
					}
				}
			}
		  
		}

		/// <summary>
		/// Same guards as Copy, followed by deleting the object.
		/// </summary>
		public void Cut()
		{
			CVision v = Vision;
			if (!v.ShowingModel)
			{
			
				if ((v.CurrentSequence != null) && (v.CurrentSequence.CurrentObject != null))
				{
					// The copy is taken before DeleteObject so that it captures the object being
					// removed.
					v.CurrentSequence.CreateCopyObject(ref m_copyObject);
					DeleteObject(false);
					if (ClipboardChanged!= null)
					{
					// Read after the delete, so it reports whether another object is still active.
					bool enabled=Vision.Mouse.ActiveObject > 0 ? true : false;
						ClipboardChanged(this, new ClipboardChangedEventArgs(enabled, true));
					}
				}
			}
		   
		}

		/// <summary>
		/// Only the size handles are hidden; video and event subscriptions stay as they are.
		/// </summary>
		public void Deactivate()
		{
			Vision.Mouse.HideSizeHandles();
		}

        /// <summary>
        /// Both results are returned through ref parameters. An ActiveObject of 0 means no object,
        /// which matches the +1 offset used for the combo. Paste needs both a current sequence and
        /// a stored copy.
        /// </summary>
        public void GetClipboardStatus(ref bool canCopyCut,ref bool canPaste)
		{
			
            canCopyCut = Vision.Mouse.ActiveObject > 0? true : false;
            canPaste = (Vision.CurrentSequence !=null && m_copyObject != null) ? true : false;
		   
		}

		/// <summary>
		/// m_initializing stays true for the whole body, including the Reset call at the end.
		/// </summary>
		public void Initialize()
		{
			// Adjust for Style based on XP theme
			if (!Utils.IsThemeActive())
				tbarMgrVision.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
			m_initializing = true;
			if (MdiMode)
			{
				tbarMgrVision.Toolbars[0].IsMainMenuBar = false;
				tbarMgrVision.Toolbars[0].Visible = false;
				// In MdiMode the hidden toolbar row frees 20 pixels, so the picture, tabs and run
				// group move up by 20 and the control shrinks by the same amount.
				picVision.Top -= 20;
				tabVision.Top -= 20;
                gboxRun.Top -= 20;
				Height -= 20;
			}
			else
			{
				tbarMgrVision.Toolbars[0].Visible = true;
			}
			m_helpID = TeltaVikHelpIDs.None;
			CCaptions.LoadCaptions(Controls);

			// LangID is compared with the Lang values as it is, here and in the French zoom width
			// check further down.
			switch (Vision.LangID)
			{
				// USA sets the fullest layout. The other languages adjust only some controls and
				// keep the designer values for the rest, and any language not listed keeps the
				// designer layout entirely.
				case Lang.USA:
					btnChangeOrder.Width = 124;
					btnRunObject.Left = 8;
					btnRunObject.Width = 110;
					btnTeach.Left = 140;
					btnTeach.Width = 100;
					btnStep.Left = 290;
					btnStep.Width = 90;
					btnAbort.Left = 396;
					txtCycles.Left = 216;
					tbarMgrVision.Tools["Zoom"].SharedProps.Width = Utils.ScaleX(165);
					lblMode.Left = 8;
					cmbJogMode.Left = 58;
					cmbJogMode.Width = 56;
					lblSpeed.Left = 128;
					cmbSpeed.Left = 174;
					cmbSpeed.Width = 52;
					tabVision.Tabs[0].FixedWidth = Utils.ScaleX(30);
					tabVision.Tabs[1].FixedWidth = Utils.ScaleX(30);
					btnTeachPoints.Width = 110;
					btnCalibrate.Width = 120;
					btnCalibrate.Left = 120;
					break;
				case Lang.French:
					btnChangeOrder.Width = 140;
					btnRunObject.Width = 100;
					tbarMgrVision.Tools["Zoom"].SharedProps.Width = Utils.ScaleX(170);
					cmbJogMode.Left = 54;
					lblSpeed.Left = 124;
					cmbSpeed.Left = 172;
					btnTeachPoints.Width = 110;
					break;
				case Lang.German:
					btnChangeOrder.Width = 120;
					btnRunObject.Width = 100;
					btnTeachPoints.Width = 120;
					tbarMgrVision.Tools["Zoom"].SharedProps.Width = Utils.ScaleX(165);
					lblCycles.Left = 140;
					cmbJogMode.Left = 52;
					lblSpeed.Left = 120;
					break;
				case Lang.Italian:
					cmbJogMode.Left = 66;
					cmbJogMode.Width = 46;
					cmbSpeed.Left = 180;
					cmbSpeed.Width = 46;
					tbarMgrVision.Tools["Zoom"].SharedProps.Width = Utils.ScaleX(100);
					btnRunSequence.Width = 100;
					lblCycles.Left = 130;
					break;
			}

			Vision.ForceGraphicsOn = false;
			Vision.ForceLabelsOff = false;

			// An empty strip replaces the text box's default edit menu, so right-clicking the
			// cycles box shows nothing.
			txtCycles.ContextMenuStrip = new ContextMenuStrip();

			// The second argument is true for the three results grids and false for the three
			// property grids.
			InitPropGrid(dgSeqProps, false);
			InitPropGrid(dgSeqResults, true);
			InitPropGrid(dgObjProps, false);
			InitPropGrid(dgObjResults, true);
			InitPropGrid(dgCalProps, false);
			InitPropGrid(dgCalResults, true);

			// Five tab captions are set, so tabVision needs at least five tabs.
			tabVision.Tabs[0].Text = CCaptions.GetCaption(1381);
			tabVision.Tabs[1].Text = CCaptions.GetCaption(1382);
			tabVision.Tabs[2].Text = CCaptions.GetCaption(2600);
			tabVision.Tabs[3].Text = CCaptions.GetCaption(1383);
			tabVision.Tabs[4].Text = CCaptions.GetCaption(2592);

			InitMenuItem(tbarMgrVision.Tools["NewSequence"], 0, 1264);
			InitMenuItem(tbarMgrVision.Tools["DeleteSequence"], 0, 1265);
			InitMenuItem(tbarMgrVision.Tools["NewBlob"], 0, 1267);
			InitMenuItem(tbarMgrVision.Tools["NewCorrelation"], 0, 1266);
			InitMenuItem(tbarMgrVision.Tools["NewGeometric"], 0, 2282);
			InitMenuItem(tbarMgrVision.Tools["NewEdge"], 0, 1268);
			InitMenuItem(tbarMgrVision.Tools["NewImageOp"], 0, 1913);
			InitMenuItem(tbarMgrVision.Tools["NewPolar"], 0, 1269);
			InitMenuItem(tbarMgrVision.Tools["NewPoint"], 0, 1271);
			InitMenuItem(tbarMgrVision.Tools["NewLine"], 0, 1272);
			InitMenuItem(tbarMgrVision.Tools["NewFrame"], 0, 1273);
			InitMenuItem(tbarMgrVision.Tools["NewCal"], 0, 1280);
			InitMenuItem(tbarMgrVision.Tools["DeleteCal"], 0, 1281);
			InitMenuItem(tbarMgrVision.Tools["ForceLabelsOff"], 0, 1275);
			InitMenuItem(tbarMgrVision.Tools["ForceGraphicsOn"], 0, 1276);
			InitMenuItem(tbarMgrVision.Tools["DeleteObject"], 0, 1274);
			InitMenuItem(tbarMgrVision.Tools["Histogram"], 0, 1278);
			InitMenuItem(tbarMgrVision.Tools["Statistics"], 0, 1279);
			InitMenuItem(tbarMgrVision.Tools["Freeze"], 0, 1915);
			// Zoom and lblZoomModel pass their caption number in the second argument instead of
			// the third, unlike the menu items above.
			InitMenuItem(tbarMgrVision.Tools["Zoom"], 3158, 0);
			InitMenuItem(tbarMgrVision.Tools["lblZoomModel"], 3158, 0);

			InitMenuItem(tbarMgrVision.Tools["Brush"], 0, 3154);
			InitMenuItem(tbarMgrVision.Tools["Erase"], 0, 3155);
			InitMenuItem(tbarMgrVision.Tools["EraseAll"], 0, 3156);
			InitMenuItem(tbarMgrVision.Tools["Pointer"], 0, 3157);

			Infragistics.Win.ValueList VLZoom = new Infragistics.Win.ValueList();

			m_preserveListSelections = false;

			m_robotTabInitialized = false;
			m_refreshGUI = false;

			// -1 matches the data of the first zoom item, which SelectedIndex = 0 selects below.
			m_zoom = -1;
			VLZoom.ValueListItems.Add(CreateValueListItem(CCaptions.GetCaption(3152), -1));
			VLZoom.ValueListItems.Add(CreateValueListItem("50%", 50));
			VLZoom.ValueListItems.Add(CreateValueListItem("75%", 75));
			VLZoom.ValueListItems.Add(CreateValueListItem("100%", 100));
			VLZoom.ValueListItems.Add(CreateValueListItem("150%", 150));
			VLZoom.ValueListItems.Add(CreateValueListItem("200%", 200));
			VLZoom.ValueListItems.Add(CreateValueListItem("250%", 250));
			VLZoom.ValueListItems.Add(CreateValueListItem("300%", 300));
			VLZoom.ValueListItems.Add(CreateValueListItem("400%", 400));
			VLZoom.ValueListItems.Add(CreateValueListItem("800%", 800));
			Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbZoom = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)tbarMgrVision.Tools["Zoom"];
			cmbZoom.ValueList = VLZoom;
			cmbZoom.SelectedIndex = 0;
			// For French this replaces the scaled width of 170 set in the switch with an unscaled
			// 200.
			if (Vision.LangID == Lang.French)
			{
				cmbZoom.SharedProps.Width = 200;
			}

			Infragistics.Win.ValueList VLZoomModel = new Infragistics.Win.ValueList();
			m_modelZoom = 1;
			VLZoomModel.ValueListItems.Add(CreateValueListItem("100%", 100));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("150%", 150));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("200%", 200));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("250%", 250));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("300%", 300));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("400%", 400));
			VLZoomModel.ValueListItems.Add(CreateValueListItem("800%", 800));
			Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbZoomModel = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)tbarMgrVision.Tools["ZoomModel"];
			cmbZoomModel.ValueList = VLZoomModel;
			cmbZoomModel.SelectedIndex = 0;

			tbarMgrVision.Tools["DeleteCal"].SharedProps.Enabled = false;
			tbarMgrVision.Tools["NewOCR"].SharedProps.Visible = false;
			tbarMgrVision.Tools["NewCodeReader"].SharedProps.Visible = false;
			tbarMgrVision.Tools["Histogram"].SharedProps.Enabled = false;
			tbarMgrVision.Tools["Statistics"].SharedProps.Enabled = false;
			// A picture box is hosted in the BrushSize toolbar tool. The field is read back from
			// the tool before Paint and MouseDown are wired, so the handlers attach to the hosted
			// control.
			Infragistics.Win.UltraWinToolbars.ControlContainerTool BrushSizeTool = (Infragistics.Win.UltraWinToolbars.ControlContainerTool)tbarMgrVision.Tools["BrushSize"];
			m_picBrush = new PictureBox();
			System.Drawing.Size _picBrushSize;
            _picBrushSize = Utils.ScaleSize(74, 20);

			m_picBrush.Size = _picBrushSize;
			m_picBrush.BorderStyle = System.Windows.Forms.BorderStyle.None;
			m_picBrush.Visible = false;
			BrushSizeTool.Control = m_picBrush;
			m_picBrush = (PictureBox)BrushSizeTool.Control;
			m_picBrush.Paint += picBrush_Paint;
			m_picBrush.MouseDown += new MouseEventHandler(picBrush_MouseDown);

			// 19 flags, all false at the start, recording which calibration teach steps are done.
			m_calTeachStepsTaught = new bool[19];
			m_jogDistChanged = false;

			btnAbort.Enabled = false;
			m_aborted = false;

			m_copyObject = null;
			m_modelObject = null;
			m_showingModel = false;
			Vision.Mouse.ShowModel = false; //true init or chamging cams maeks wierd'screenpool
			m_firstStepExecuted = false;
			m_nextStep = 0;
			m_runMode = false;
			m_stepInCycle = false;
			m_seqInCycle = false;
			txtCycles.Text = "1";
			Vision.TeachingCalPoints = false;
			Vision.Mouse.DisplayControl = picVision;
			// These subscriptions pair with the removals in CleanUpForClosing. Calling Initialize
			// twice without that cleanup would attach every handler twice.
			Vision.Mouse.PropsChanged += PropsChangedByMouse;
			Vision.VideoSizeChanged += VideoSizeChanged;
			Vision.NewResults += NewResults;

			// This runs before the grid and picture positions below are scaled.
			Utils.MyPerformScaling(this); //called here because init was failing with low res
			picVision.Top = Utils.ScaleY(picVision.Top);
			picVision.Left = Utils.ScaleX(picVision.Left);
			cmbSeq.Sorted = true;
			
			double floaty;
			floaty = dgSeqProps.TitleFontSize / Utils.ScaleFactorY;
			// Each grid font size is divided by ScaleFactorY and rounded half away from zero. For
			// example, 10 / 1.25 = 8.0, +0.5 gives 8; 11 / 1.25 = 8.8, +0.5 = 9.3, which gives 9.
			dgSeqProps.TitleFontSize = (floaty > 0) ? (int)(dgSeqProps.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)(dgSeqProps.TitleFontSize / Utils.ScaleFactorY - 0.5);
			dgSeqProps.FontSize = ((dgSeqProps.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgSeqProps.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgSeqProps.FontSize / Utils.ScaleFactorY - 0.5);
			dgSeqResults.TitleFontSize = ((dgSeqResults.TitleFontSize / Utils.ScaleFactorY) > 0) ? (int)(dgSeqResults.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)(dgSeqResults.TitleFontSize / Utils.ScaleFactorY - 0.5);
			dgSeqResults.FontSize = ((dgSeqResults.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgSeqResults.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgSeqResults.FontSize / Utils.ScaleFactorY - 0.5);
			dgObjProps.TitleFontSize = ((dgObjProps.TitleFontSize / Utils.ScaleFactorY) > 0) ? (int)(dgObjProps.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)(dgObjProps.TitleFontSize / Utils.ScaleFactorY - 0.5);
			dgObjProps.FontSize = ((dgObjProps.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgObjProps.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgObjProps.FontSize / Utils.ScaleFactorY - 0.5);
			dgObjResults.TitleFontSize = ((dgObjResults.TitleFontSize / Utils.ScaleFactorY) > 0) ? (int)(dgObjResults.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)(dgObjResults.TitleFontSize / Utils.ScaleFactorY - 0.5);
			dgObjResults.FontSize = ((dgObjResults.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgObjResults.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgObjResults.FontSize / Utils.ScaleFactorY - 0.5);
			dgCalProps.TitleFontSize = ((dgCalProps.TitleFontSize / Utils.ScaleFactorY) > 0) ? (int)(dgCalProps.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)(dgCalProps.TitleFontSize / Utils.ScaleFactorY - 0.5);
			dgCalProps.FontSize = ((dgCalProps.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgCalProps.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgCalProps.FontSize / Utils.ScaleFactorY - 0.5);
			dgCalResults.TitleFontSize = ((dgCalResults.TitleFontSize / Utils.ScaleFactorY) > 0) ? (int)(dgCalResults.TitleFontSize / Utils.ScaleFactorY + 0.5) : (int)((dgCalResults.TitleFontSize / Utils.ScaleFactorY) - 0.5);
			dgCalResults.FontSize = ((dgCalResults.FontSize / Utils.ScaleFactorY) > 0) ? (int)(dgCalResults.FontSize / Utils.ScaleFactorY + 0.5) : (int)(dgCalResults.FontSize / Utils.ScaleFactorY - 0.5);
			dgSeqProps.Left = Utils.ScaleX(dgSeqProps.Left);
			dgSeqProps.Top = Utils.ScaleY(dgSeqProps.Top);
			dgSeqProps.VisibleRows = 7;
			dgSeqResults.Left = Utils.ScaleX(dgSeqResults.Left);
			dgSeqResults.Top = Utils.ScaleY(dgSeqResults.Top);
			dgSeqResults.VisibleRows = 2;
			dgObjProps.Left = Utils.ScaleX(dgObjProps.Left);
			dgObjProps.Top = Utils.ScaleY(dgObjProps.Top);
			dgObjProps.VisibleRows = 9;
			dgObjResults.Left = Utils.ScaleX(dgObjResults.Left);
			dgObjResults.Top = Utils.ScaleY(dgObjResults.Top);
			dgObjResults.VisibleRows = 9;
			dgCalProps.Left = Utils.ScaleX(dgCalProps.Left);
			dgCalProps.Top = Utils.ScaleY(dgCalProps.Top);
			dgCalProps.VisibleRows = 9;
			dgCalResults.Left = Utils.ScaleX(dgCalResults.Left);
			dgCalResults.Top = Utils.ScaleY(dgCalResults.Top);
			dgCalResults.VisibleRows = 9;

			// scale sizes only on 96 DPI screens to avoid oversized controls with large fonts
			if (this.CreateGraphics().DpiX == 96) {
			picVision.Width = Utils.ScaleX(picVision.Width);
			picVision.Height = Utils.ScaleY(picVision.Height);
			dgSeqProps.Width = Utils.ScaleX(dgSeqProps.Width);
			dgSeqResults.Width = Utils.ScaleX(dgSeqResults.Width);
			dgObjProps.Width = Utils.ScaleX(dgObjProps.Width);
			dgObjResults.Width = Utils.ScaleX(dgObjResults.Width);
			dgCalProps.Width = Utils.ScaleX(dgCalProps.Width);
			dgCalResults.Width = Utils.ScaleX(dgCalResults.Width);
			}

			//round up for long w since the pixle adj tool doesn't like 655 but it like 656
			picVision.Width = (int)((picVision.Width + 3) & ~3);

			//scroll bar for zoom > 100
            hsVideo.Left = picVision.ClientLeft;
            // The horizontal bar sits along the bottom of the client area and the vertical bar
            // along the right, each shortened by the other's thickness. For example, with
            // ClientTop 0, ClientHeight 480 and a bar height of 17, the horizontal bar's top is
            // 463.
            int i_top = picVision.ClientTop - hsVideo.Height;
            hsVideo.Top = picVision.ClientHeight + i_top;
            hsVideo.Width = picVision.ClientWidth - vsVideo.Width;
            int i_left = picVision.ClientLeft - vsVideo.Width; 
			vsVideo.Left = picVision.ClientWidth + i_left;
			vsVideo.Top =  picVision.ClientTop;
			vsVideo.Height = picVision.ClientHeight - hsVideo.Height;
			//Gets rid of ugly pan scroll return to origin box
			panScroll.Left = hsVideo.Left + hsVideo.Width;
			panScroll.Top = vsVideo.Top + vsVideo.Height;
			Size tempVar3 = new Size(vsVideo.Width, hsVideo.Height);
			panScroll.Size = tempVar3;
			panScroll.Visible = false;

			// Reset runs while m_initializing is still true; the flag is cleared only after it
			// returns.
			Reset();
			m_initializing = false;
		   
		}

		/// <summary>
		/// Checks pending edits in the sequence, object and calibration property grids and stops at
		/// the first failure; the results grids are not checked.
		/// </summary>
		public bool OKToSave()
		{
			if (!dgObjProps.ValidateEdit())
				return false;
			if (!dgSeqProps.ValidateEdit())
				return false;
			if (!dgCalProps.ValidateEdit())
				return false;
			return true;
		}
	}
}
