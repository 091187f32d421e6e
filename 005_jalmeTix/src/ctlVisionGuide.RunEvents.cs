/*
 * Handles the vision-guide control's toolbar clicks, its load event, the sequence and object combo
 * boxes, and the run, teach, step and abort buttons, all acting on the shared Vision object and
 * its current sequence and object. Choosing a sequence in cmbSeq makes it Vision.CurrentSequence
 * and rebuilds its property and result grids. Choosing an entry in cmbObj makes it the current
 * object, which the run and teach buttons then act on. The handlers coordinate through fields:
 * m_seqInCycle, m_aborted, m_stepInCycle, m_firstStepExecuted, m_nextStep and m_copyObject.
 * Sequence runs and step cycles span several events, so btnAbort_Click sets flags that the polling
 * loop and the step state read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using beldaNor;

namespace jalmeTix
{
    public partial class ctlVisionGuide : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Tool keys are compared as exact strings. Freeze, the force-display toggles, Histogram,
        /// Statistics and the Brush/Erase/Pointer mode tools run at any time. Every later key
        /// changes vision data, so it runs only when Vision.CheckReadOnly() returns false.
        /// </summary>
        private void tbarMgrVision_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // While a new-object placement is pending, any tool click only cancels it by resetting
            // the cursor and clearing m_newObjectType. The clicked tool's own action is not
            // carried out.
            if (m_newObjectType != EObjectTypes.None)
            {
                SetCursor("");
                m_newObjectType = EObjectTypes.None;
            }
            else if (e.Tool.Key == "Freeze")
            {
                StateButtonTool toolButton = (StateButtonTool)e.Tool;
                // When Freeze is unchecked, live display resumes only if the current sequence
                // exists and takes its images from a camera; file-sourced sequences stay frozen.
                // When Freeze is checked, live display is always turned off.
                if (!toolButton.Checked)
                {
                    if (Vision.CurrentSequence != null && Vision.CurrentSequence.ImageSource == CVisionSequence.EImageSource.Camera)
                        Vision.ShowLive = !toolButton.Checked;
                }
                else
                    Vision.ShowLive = false;
            }
            else if(e.Tool.Key == "ForceLabelsOff")
            {
                StateButtonTool toolButton = (StateButtonTool)e.Tool;
                // The flag mirrors the button's checked state, and the image is repainted so the
                // change shows at once without waiting for new video.
                Vision.ForceLabelsOff = toolButton.Checked;
                Vision.PaintImage();
            }
            else if (e.Tool.Key == "ForceGraphicsOn")
            {
                StateButtonTool toolButton = (StateButtonTool)e.Tool;
                Vision.ForceGraphicsOn = toolButton.Checked;
                Vision.PaintImage();
            }
            else if (e.Tool.Key == "Histogram")
            {
                // Opens the histogram dialog for the current object. It is placed so its
                // bottom-right corner meets the Parent's bottom-right corner in screen
                // coordinates. Example: Parent at screen (100,50), sized 800x600, dialog 300x200,
                // gives a location of (800-300+100, 600-200+50) = (600,450).
                Utils.SetCursor(Cursors.WaitCursor);
                frmHistogram frm = new frmHistogram(Vision.CurrentSequence.CurrentObject);
                Point p = new Point(0, 0);
                Point p1 = Parent.PointToScreen(p);
                Point p2 = new Point(Parent.Width - frm.Width + p1.X, Parent.Height - frm.Height + p1.Y);
                frm.Location = p2;
                // Size handles and the active mouse object are cleared before the modal dialog
                // opens. Object properties are refreshed only when the dialog returns OK.
                Vision.Mouse.HideSizeHandles();
                Vision.Mouse.ActiveObject = 0;
                if (frm.ShowDialog() == DialogResult.OK)
                    RefreshObjProps();
            }
            else if (e.Tool.Key == "Statistics")
            {
                frmStats frm = new frmStats(Vision);
                frm.ShowDialog();
            }
            else if (e.Tool.Key == "Brush")
            {
                // Brush, Erase and Pointer behave as one exclusive group that is kept in step by
                // hand. Work is done only when the clicked button ends up checked; clicking an
                // already active one to uncheck it changes nothing here.
                if (IsToolbarItemChecked("Brush"))
                {
                    // In read-only mode, drawing is refused by unchecking Brush and Erase and
                    // forcing Pointer back on.
                    if (Vision.CheckReadOnly())
                    {
                        SetStateButton("Brush", false);
                        SetStateButton("Erase", false);
                        SetStateButton("Pointer", true);
                    }
                    else
                    {
                        // The brush panel is shown and the other two mode buttons are cleared.
                        // Later mouse strokes then paint in Draw mode.
                        ShowBrushes(true);
                        SetStateButton("Erase", false);
                        SetStateButton("Pointer", false);
                        Vision.Mouse.ModelEditMode = CVGMouse.EModelEditMode.Draw;
                    }
                }
            }
            else if (e.Tool.Key == "Erase")
            {
                if (IsToolbarItemChecked("Erase"))
                {
                    // Same read-only fallback as Brush: Pointer is forced back on and both
                    // painting tools are cleared.
                    if (Vision.CheckReadOnly())
                    {
                        SetStateButton("Brush", false);
                        SetStateButton("Erase", false);
                        SetStateButton("Pointer", true);
                    }
                    else
                    {
                        ShowBrushes(true);
                        SetStateButton("Brush", false);
                        SetStateButton("Pointer", false);
                        // Erase shares the brush panel with Brush but switches the mouse to its
                        // Erase editing mode.
                        Vision.Mouse.ModelEditMode = CVGMouse.EModelEditMode.Erase;
                    }
                }
            }
            else if (e.Tool.Key == "Pointer")
            {
                if (IsToolbarItemChecked("Pointer"))
                {
                    // Returning to Pointer hides the brush panel and puts the mouse back in
                    // Position mode, where objects are moved and sized.
                    ShowBrushes(false);
                    SetStateButton("Brush", false);
                    SetStateButton("Erase", false);
                    Vision.Mouse.ModelEditMode = CVGMouse.EModelEditMode.Position;
                }
            }
            else if (!Vision.CheckReadOnly())
            {
                if (e.Tool.Key == "mnuFileExit")
                {
                }
                else if (e.Tool.Key == "mnuFileSave")
                    Vision.Save();
                else if (e.Tool.Key == "NewCal")
                {
                    // The calibration is created with the name typed in the dialog, then appended
                    // to the calibration list. Cancelling the dialog creates nothing.
                    frmNewCalib frm = new frmNewCalib(Vision);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Vision.CreateCalib(frm.txtName.Text);
                        AppendCalibList();
                    }
                }
                else if (e.Tool.Key == "NewBlob")
                {
                    // Each New* key passes an object type and the file name of the matching
                    // placement cursor to StartNewObject.
                    StartNewObject(EObjectTypes.V_BLOB, "blob.cur");
                }
                else if (e.Tool.Key == "NewCorrelation")
                {
                    StartNewObject(EObjectTypes.V_CORR, "corr.cur");
                }
                else if (e.Tool.Key == "NewEdge")
                {
                    StartNewObject(EObjectTypes.V_EDGE, "edge.cur");
                }
                else if (e.Tool.Key == "NewGeometric")
                {
                    StartNewObject(EObjectTypes.V_GEO, "geo.cur");
                }
                else if (e.Tool.Key == "NewPolar")
                {
                    StartNewObject(EObjectTypes.V_POLAR, "polar.cur");
                }
                else if (e.Tool.Key == "NewImageOp")
                {
                    StartNewObject(EObjectTypes.V_IMAGEOP, "imageop.cur");
                }
                else if (e.Tool.Key == "NewPoint")
                {
                    StartNewObject(EObjectTypes.V_POINT, "point.cur");
                }
                else if (e.Tool.Key == "NewLine")
                {
                    StartNewObject(EObjectTypes.V_LINE, "line.cur");
                }
                else if (e.Tool.Key == "NewFrame")
                {
                    StartNewObject(EObjectTypes.V_FRAME, "frame.cur");
                }
                else if (e.Tool.Key == "NewSequence")
                {
                    frmNewSequence frm = new frmNewSequence(Vision);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The new sequence may copy an existing one named in the dialog's combo.
                        // Video is enabled as soon as at least one sequence exists.
                        Vision.CreateSequence(frm.txtName.Text, frm.cmbCopySeq.Text);
                        AppendSequenceList();
                        if (!VideoEnabled)
                            VideoEnabled = true;
                    }
                }
                else if (e.Tool.Key == "DeleteSequence")
                {
                    frmDeleteSequence frm = new frmDeleteSequence(Vision);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The active mouse object is deactivated before the sequence is deleted,
                        // and the sequence list is reloaded afterwards.
                        Vision.Mouse.DeactivateObject();
                        Vision.DeleteSequence(frm.lstSeqs.SelectedItem.ToString());
                        LoadSequenceList();
                        // Video is disabled when the last sequence is gone. If any calibrations
                        // remain, the calibration selection handler is re-run with null event args
                        // so the current calibration is applied again.
                        if (Vision.Sequences.Count == 0)
                            VideoEnabled = false;
                        if (cmbCal.Items.Count > 0)
                            cmbCal_SelectedIndexChanged(this, null);
                        byte b;
                        if (Vision.CurrentSequence == null || m_copyObject == null)
                            b = 0;
                        else
                            b = 1;
                        raise_ClipboardChanged(this, new ClipboardChangedEventArgs(false, b != 0));
                    }
                }
                else if (e.Tool.Key == "DeleteObject")
                    DeleteObject(true);
                else if (e.Tool.Key == "DeleteCal")
                {
                    frmDeleteCalib frm = new frmDeleteCalib(Vision);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // After the calibration is deleted, the list is reloaded and the sequence
                        // properties are refreshed, since those properties are rebuilt from the
                        // current sequence.
                        Vision.DeleteCalib(frm.lstCals.SelectedItem.ToString());
                        LoadCalList();
                        RefreshSeqProps();
                    }
                }
                else if (e.Tool.Key == "EraseAll")
                {
                    // Every don't-care region is erased only after the user answers Yes to a
                    // prompt whose text comes from the caption table.
                    if (Utils.AskYesNo(CCaptions.GetCaption(3153)) == DialogResult.Yes)
                        Vision.Mouse.EraseAllDontCares();
                }
            }
        }

        private void ctlVisionGuide_Load(object sender, EventArgs e)
        {
            // Load clears any pending new-object type and records the scaled top-left positions of
            // the four jog buttons.
            InitStepsGrid();
            m_newObjectType = EObjectTypes.None;
            m_jogUpLocation = Utils.ScalePoint(btnJogUp.Left, btnJogUp.Top);
            m_jogDownLocation = Utils.ScalePoint(btnJogDown.Left, btnJogDown.Top);
            m_jogLeftLocation = Utils.ScalePoint(btnJogLeft.Left, btnJogLeft.Top);
            m_jogRightLocation = Utils.ScalePoint(btnJogRight.Left, btnJogRight.Top);

            // The six jog distance text boxes are gathered into an array. m_jogDists holds one
            // float per box at the same index, starting at zero.
            m_txtJogDist = new TextBox[6];
            m_txtJogDist[0] = txtJogDist1;
            m_txtJogDist[1] = txtJogDist2;
            m_txtJogDist[2] = txtJogDist3;
            m_txtJogDist[3] = txtJogDist4;
            m_txtJogDist[4] = txtJogDist5;
            m_txtJogDist[5] = txtJogDist6;
            m_jogDists = new float[6];
            Array.Clear(m_jogDists, 0, 6);
        }

        private void cmbSeq_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // cmbSeq.Tag works as a suppression flag: when it is true, programmatic changes to the
            // selection skip all of this work. Tag must hold a bool, because the cast would fail
            // on null.
            if (((bool)cmbSeq.Tag != true))
            {
                Vision.Mouse.ActiveObject = 0;
                Vision.Mouse.HideSizeHandles();
                int i;
                CVisionSequence seq;
                int nObj;
                int nUi;
                CVision s = Vision;
                // The outgoing sequence's graphics are erased and repainted before the switch, so
                // its overlays do not stay on the image.
                if (s.CurrentSequence != null)
                {
                    s.CurrentSequence.Erase();
                    Vision.PaintImage();
                }
                seq = GetSelectedSequence();
                // The camera is switched before the sequence is made current. After the sequence's
                // GUI properties are loaded into m_seqProps, the video is resized and the zoom is
                // applied again.
                Vision.CurrentCamera = seq.Camera;
                Vision.CurrentSequence = seq;
                seq.GetGUIProps(m_seqProps);
                Vision.UpdateVideoSize();
                SetZoom(m_zoom);
                dgSeqProps.RemoveAllProps();
                // Each property row is rebuilt from m_seqProps at the same index, so grid row i
                // matches m_seqProps[i]. Colors go to the grid as OLE color values cast to uint.
                for (i = 0; (i < m_seqProps.Count); i++)
                {
                    dgSeqProps.AddProperty(m_seqProps[i].PropName, m_seqProps[i].ValueText, (PropGridLibSh.pgValueStyle)m_seqProps[i].Style);
                    dgSeqProps.set_ValueEditStyle(i, (PropGridLibSh.pgEditStyle)m_seqProps[i].EditStyle);
                    dgSeqProps.set_ValueMaxChars(i, m_seqProps[i].MaxChars);
                    dgSeqProps.set_ValueSpecialChars(i, m_seqProps[i].SpecialChars);
                    Color c = Color.DarkBlue;
                    dgSeqProps.set_ValueForeColor(i, (uint)(ColorTranslator.ToOle(c)));
                }
                CGUIResults gr1 = m_seqResults;
                CVisionSequence vs1 = Vision.CurrentSequence;
                // The sequence results grid always gets exactly two read-only rows, AllFound and
                // Time, in that order. Their values start empty and are filled by UpdateSeqResults
                // after a run.
                gr1.RemoveAll();
                string s1 = "AllFound";
                gr1.Create(TeltaVikProps.VP_ALLFOUND, s1, TeltaVikHelpIDs.VPHID_ALLFOUND, CGUIProperty.EStyle.ReadOnly);
                string s2 = "Time";
                gr1.Create(TeltaVikProps.VP_TIME, s2, TeltaVikHelpIDs.VPHID_TIME, CGUIProperty.EStyle.ReadOnly);
                dgSeqResults.RemoveAllProps();
                for (nUi = 0; (nUi < m_seqResults.Count); nUi++)
                {
                    dgSeqResults.AddProperty(m_seqResults[nUi].ResultName, "", (PropGridLibSh.pgValueStyle)m_seqResults[nUi].Style);
                    Color c = Color.DarkBlue;
                    dgSeqResults.set_ValueForeColor(nUi, (uint)(ColorTranslator.ToOle(c)));
                }
                // When no tasks are running and the sequence reads its image from a file, the
                // image is reloaded. A failure is shown in a message box instead of stopping the
                // handler, so the step grid and object list still load.
                try
                {
                    CVision s1_1 = Vision;
                    if (s1_1.AllTasksStopped)
                    {
                        if (seq.ImageSource == CVisionSequence.EImageSource.File)
                            s1_1.CurrentSequence.UpdateImageFile(false, false);
                    }
                }
                catch (Exception ex)
                {
                    Utils.MsgBox(ex.Message);
                }
                LoadStepGrid();
                LoadObjectList(-1);
                EnableVisButtons(true);
                UpdateHistoButton();
                UpdateStatsButton();
                if (Vision.AllTasksStopped)
                {
                    // Objects are numbered from 1, and the do-while runs only when the sequence
                    // has at least one object. Objects left in NoPaint, for example by
                    // btnRunObject_Click, go back to Design mode so they draw again.
                    nObj = 1;
                    if (1 <= seq.Objects.Count)
                        do
                        {
                            if (seq[nObj].Mode == CVisionObject.EMode.NoPaint)
                                seq[nObj].Mode = CVisionObject.EMode.Design;
                            nObj++;
                        } while (nObj <= seq.Objects.Count);
                    // A fresh snapshot is taken and flagged as new video, but only when all tasks
                    // are stopped.
                    seq.Snapshot();
                    Vision.NewVideoReady = true;
                }
            }
        }

        private void cmbObj_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo's index starts at 0 while sequence objects start at 1, hence the +1. When
            // nothing is selected, SelectedIndex is -1, objIdx becomes 0, and the handler does
            // nothing. cmbObj.Tag suppresses handling in the same way as cmbSeq.Tag.
            int objIdx = cmbObj.SelectedIndex + 1;
            if ((objIdx >= 1) && ((bool)cmbObj.Tag != true))
            {
                Vision.CurrentSequence.CurrentObject = Vision.CurrentSequence[objIdx];
                InitObjProps(objIdx);
                CVision s = Vision;
                // Run and Teach are enabled only when the object supports the action, the system
                // is not offline, and all tasks are stopped.
                btnRunObject.Enabled = s.CurrentSequence.CurrentObject.Runable && !s.OffLineMode && s.AllTasksStopped;
                btnTeach.Enabled = s.CurrentSequence.CurrentObject.Teachable && !s.OffLineMode && s.AllTasksStopped;
                UpdateObjResultsTitle(objIdx);
                UpdateObjectResults();
                // The mouse does not activate the object during initialization, while tasks run,
                // or inside a step cycle. It also skips activation when Shift alone is held and
                // the object is in Run mode.
                if (!m_initializing && Vision.AllTasksStopped && !m_stepInCycle)
                {
                    if (ModifierKeys != Keys.Shift || Vision.CurrentSequence.CurrentObject.Mode != CVisionObject.EMode.Run)
                        Vision.Mouse.ActivateObject(objIdx);
                }
                UpdateHistoButton();
                UpdateStatsButton();
            }
        }

        private void btnRunObject_Click(object sender, EventArgs e)
        {
            CVisionObject p;
            CVisionSequence seq;
            int nRet;
            bool copyImageResult;
            CVision s;
            copyImageResult = false;
            s = Vision; p = s.CurrentSequence.CurrentObject; seq = s.CurrentSequence;
            // CheckSequence is given this object's step number. If the check fails, the handler
            // returns before the cursor or buttons are touched.
            if (!seq.CheckSequence(p.StepNumber))
                return;
            try
            {
                Utils.SetCursor(Cursors.WaitCursor);
                btnRunObject.Enabled = false;
                btnTeach.Enabled = false;
                Vision.RCIF.StatusBarMsg(1349);
                // Blob and image-op objects ask Run to copy their result image. Live display is
                // turned off so that image is not overwritten.
                if (p.ObjectType == EObjectTypes.V_BLOB || p.ObjectType == EObjectTypes.V_IMAGEOP)
                {
                    copyImageResult = true;
                    Vision.ShowLive = false;
                }
                Vision.Mouse.HideSizeHandles();
                Vision.Mouse.ActiveObject = 0;
                // The object is set to NoPaint and the image repainted before running, so its
                // design graphics are cleared from the display.
                p.Mode = CVisionObject.EMode.NoPaint;
                Vision.PaintImage();
                // A Stationary sequence takes a new snapshot. Any other acquire mode restores the
                // current camera's last snapshot instead, so the object runs on the stored image.
                if (seq.RuntimeAcquire == CVisionSequence.ERuntimeAcquire.Stationary)
                    seq.Snapshot();
                else
                {
                    s = Vision;
                    s.RestoreSnapshot(s.CurrentCamera);
                }
                // Image operations from step 1 up to this object's step run first. The object
                // itself runs only when they return 0, and any nonzero code is turned into a
                // message through RCIF.GetErrorMsg.
                nRet = seq.RunImageOps(1, p.StepNumber);
                if (nRet == 0)
                    nRet = p.Run(true, copyImageResult);
                Vision.NewVideoReady = true;
                if (nRet != 0)
                {
                    Utils.MsgBox(Vision.RCIF.GetErrorMsg(nRet), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Vision.Mouse.ActivateObject(p.StepNumber);
                }
                else
                    UpdateObjectResults();
                Vision.PaintImage();
            }
            finally
            {
                // The finally block always clears the status bar and enables Run. Teach depends on
                // Teachable and not being offline, without checking AllTasksStopped as
                // cmbObj_SelectedIndexChanged does.
                Vision.RCIF.StatusBarMsg(0);
                btnRunObject.Enabled = true;
                btnTeach.Enabled = seq.CurrentObject.Teachable && (Vision.OffLineMode == false);
                btnRunObject.Focus();
                Utils.SetCursor(Cursors.Default);
            }
        }

        private void btnTeach_Click(object sender, System.EventArgs e)
        {
            // Teaching changes the object, so it is refused in read-only mode before any button is
            // disabled.
            if (Vision.CheckReadOnly())
                return;
            CVisionObject p = Vision.CurrentSequence.CurrentObject;
            Utils.SetCursor(Cursors.WaitCursor);
            btnRunObject.Enabled = false;
            btnRunSequence.Enabled = false;
            btnStep.Enabled = false;
            try
            {
                Vision.Mouse.HideSizeHandles();
                int nRet;
                CVision s = Vision;
                // Unlike run, only a Stationary sequence takes a snapshot here; other modes keep
                // whatever image is current.
                if (s.CurrentSequence.RuntimeAcquire == CVisionSequence.ERuntimeAcquire.Stationary)
                    s.CurrentSequence.Snapshot();
                // The object is taught only after image operations up to its step succeed. Either
                // way it is made the active mouse object again afterwards.
                nRet = Vision.CurrentSequence.RunImageOps(1, p.StepNumber);
                if (nRet == 0)
                    p.Teach();
                else
                    Utils.MsgBox(Vision.RCIF.GetErrorMsg(nRet), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnRunObject.Enabled = p.Runable && (Vision.OffLineMode == false);
                Vision.Mouse.ActivateObject(p.StepNumber);
            }
            finally
            {
                // The finally block re-enables the run, sequence and step buttons and restores the
                // default cursor.
                btnRunObject.Enabled = true;
                btnRunSequence.Enabled = true;
                btnStep.Enabled = true;
                Utils.SetCursor(Cursors.Default);
            }
        }

        private void btnRunSequence_Click(object sender, System.EventArgs e)
        {
            CVisionSequence seq;
            int nRet;
            CVision s;
            bool copyImageResult = false;
            // m_seqInCycle blocks re-entry, because the loop below pumps messages with
            // Application.DoEvents. The flag is cleared by hand when the sequence check fails,
            // since that return comes before the try/finally.
            if (m_seqInCycle)
                return;
            m_seqInCycle = true;
            if (!Vision.CurrentSequence.CheckSequence(0))
            {
                m_seqInCycle = false;
                return;
            }
            // Running is set before the try so the finally block always clears it again.
            Vision.CurrentSequence.Running = true;
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                Utils.SetCursor(Cursors.WaitCursor);
                // Copy and paste are both reported unavailable for the whole run. The finally
                // block restores paste from m_copyObject.
                raise_ClipboardChanged(this, new ClipboardChangedEventArgs(false, false));
                Vision.RCIF.StatusBarMsg(1350);
                btnRunSequence.Enabled = false;
                btnStep.Enabled = false;
                btnRunObject.Enabled = false;
                btnTeach.Enabled = false;
                btnAbort.Enabled = true;
                m_aborted = false;
                m_firstStepExecuted = false;
                m_stepInCycle = false;
                s = Vision;
                seq = s.CurrentSequence;
                s.Mouse.HideSizeHandles();
                Vision.Mouse.ActiveObject = 0;
                int nCycles;
                // Text that is not an integer counts as one cycle. The loop counts down and shows
                // the remaining count after each cycle, then the original value is restored.
                // Example: "3" shows 3, 2, 1, then "3". Zero or a negative value runs no cycles.
                if (!int.TryParse(txtCycles.Text, out nCycles))
                    nCycles = 1;
                for (int nUi = nCycles; nUi >= 1; nUi = nUi - 1)
                {
                    Vision.CurrentSequence.Erase();
                    Vision.PaintImage();
                    // In Strobed mode the camera is armed and the loop polls every 10 ms, pumping
                    // messages, until AcquireState reaches 3 or an abort is seen. After 2000 ms
                    // the status bar message is shown once.
                    if (seq.RuntimeAcquire == CVisionSequence.ERuntimeAcquire.Strobed)
                    {
                        Vision.NetworkCameras[seq.Camera].ArmStrobe(seq.Name);
                        Vision.NewVideoReady = true;
                        Vision.ShowLive = false;
                        Vision.UpdateVideo(false);
                        stopWatch.Start();
                        bool timeoutMsg = false;
                        do
                        {
                            System.Threading.Thread.Sleep(10);
                            Application.DoEvents();
                            if (!timeoutMsg && stopWatch.ElapsedMilliseconds > 2000)
                            {
                                Vision.RCIF.StatusBarMsg(1639);
                                timeoutMsg = true;
                            }
                        } while ((!m_aborted) && (seq.AcquireState != 3));
                        // On abort the camera acquisition is cancelled, design graphics are
                        // redrawn, live display resumes, and the cycle loop ends.
                        if (m_aborted)
                        {
                            Vision.NetworkCameras[seq.Camera].Abort();
                            Vision.CurrentSequence.DrawDesign();
                            Vision.RCIF.StatusBarMsg(0);
                            Vision.ShowLive = true;
                            break;
                        }
                        else
                            copyImageResult = true;
                    }
                    nRet = Vision.RunSequence(seq.Camera, seq.Name);
                    // Return code 7519 leaves the handler at once. The finally block still runs,
                    // but the cycle count, button states and live display after the loop are not
                    // restored.
                    if (nRet == 7519)
                        return;
                    else if (nRet != 0)
                    {
                        Utils.MsgBox(Vision.RCIF.GetErrorMsg(nRet), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Vision.CurrentSequence.DrawDesign();
                        break;
                    }
                    Vision.NewVideoReady = true;
                    UpdateSeqResults();
                    UpdateObjectResults();
                    Vision.PaintImage();
                    txtCycles.Text = (nUi).ToString();
                    // DoEvents lets a click on Abort run between cycles. btnAbort_Click sets
                    // m_aborted, which is checked right after.
                    System.Windows.Forms.Application.DoEvents();
                    if (m_aborted)
                        break;
                }
                txtCycles.Text = (nCycles).ToString();
                s = Vision;
                // Object buttons are updated only when a current object exists; otherwise they
                // stay disabled as set at the start of the run.
                if (s.CurrentSequence.CurrentObject != null)
                {
                    btnRunObject.Enabled = s.CurrentSequence.CurrentObject.Runable && (Vision.OffLineMode == false);
                    s = Vision;
                    btnTeach.Enabled = s.CurrentSequence.CurrentObject.Teachable && (s.OffLineMode == false);
                }
                // Live display resumes only when Freeze is off, no strobed image was captured, and
                // the sequence is camera-sourced.
                if (!IsToolbarItemChecked("Freeze") && !copyImageResult)
                {
                    s = Vision;
                    if (s.CurrentSequence != null && s.CurrentSequence.ImageSource == CVisionSequence.EImageSource.Camera)
                        s.ShowLive = true;
                }
            }
            finally
            {
                Vision.CurrentSequence.Running = false;
                btnRunSequence.Enabled = true;
                // Step is re-enabled only when the sequence has objects. The finally block also
                // clears m_seqInCycle so the next run can start.
                btnStep.Enabled = Vision.CurrentSequence.Objects.Count > 0;
                btnAbort.Enabled = false;
                btnRunSequence.Focus();
                m_seqInCycle = false;
                byte b1;
                if (m_copyObject == null)
                    b1 = 0;
                else
                    b1 = 1;
                raise_ClipboardChanged(this, new ClipboardChangedEventArgs(false, b1 != 0));
                Vision.RCIF.StatusBarMsg(0);
                Utils.SetCursor(Cursors.Default);
            }
        }

        private void btnStep_Click(object sender, System.EventArgs e)
        {
            int i;
            int nRet;
            CVisionSequence seq;
            // A wait cursor is treated as busy, so clicks that arrive while one is showing are
            // ignored.
            if (!(Cursor.Current == Cursors.WaitCursor))
            {
                Utils.SetCursor(Cursors.WaitCursor);
                seq = Vision.CurrentSequence;
                if (seq.CheckSequence(0))
                {
                    if (seq.Objects.Count > 0)
                        Vision.Mouse.DeactivateObject();
                    // The first click only arms the step cycle: it snapshots, puts every object in
                    // Step mode, selects the first object and grid row, and enables Abort. It
                    // returns without running anything. Each later click runs object m_nextStep,
                    // so three objects take four clicks in all.
                    if (!m_firstStepExecuted)
                    {
                        m_nextStep = 1;
                        m_stepInCycle = true;
                        seq.Snapshot();
                        if (seq.Objects.Count > 0)
                        {
                            // Setting SelectedIndex raises cmbObj_SelectedIndexChanged. With
                            // m_stepInCycle set, that handler skips mouse activation.
                            cmbObj.SelectedIndex = 0;
                            tabVision.SelectedTab = tabVision.Tabs[1];
                            for (i = 1; i <= seq.Objects.Count; i = i + 1)
                                seq[i].Mode = CVisionObject.EMode.Step;
                            dgSteps.CurrentCell = dgSteps.Rows[0].Cells[0];
                        }
                        Vision.PaintImage();
                        m_firstStepExecuted = true;
                        btnAbort.Enabled= true;
                        return;
                    }
                    else
                    {
                        if (seq.Objects.Count > 0)
                        {
                            // The combo index and grid row are m_nextStep-1, because objects are
                            // numbered from 1. The object is run by name through Vision.RunObject
                            // using the sequence's ShowProcessing setting, and results are shown
                            // even when an error code comes back.
                            cmbObj.SelectedIndex = m_nextStep - 1;
                            dgSteps.CurrentCell = dgSteps.Rows[m_nextStep - 1].Cells[0];
                            CVisionObject obj = Vision.CurrentSequence[m_nextStep];
                            nRet = Vision.RunObject(seq.Camera, seq.Name, obj.Name,true,seq.ShowProcessing);
                            UpdateObjectResults();
                            Vision.PaintImage();
                            if (nRet != 0)
                                Utils.MsgBox(Vision.RCIF.GetErrorMsg(nRet), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        m_nextStep = m_nextStep + 1;
                        // After the last object runs, the cycle ends: the next click arms a new
                        // one, and Abort is disabled. With no objects, the second click ends the
                        // cycle at once.
                        if (m_nextStep > seq.Objects.Count)
                        {
                            m_firstStepExecuted = false;
                            btnAbort.Enabled = false;
                            m_stepInCycle = false;
                        }
                    }
                }
                Utils.SetCursor(Cursors.Default);
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            int i;
            CVision s;
            CVisionSequence seq;
            s = Vision; seq = s.CurrentSequence;
            // m_aborted is polled by the sequence run loop and its strobe wait. The current
            // calibration, if any, is also flagged as aborted.
            m_aborted = true;
            if (s.CurrentCalib != null)
                s.CurrentCalib.CalAborted = true;
            // Only a step cycle is undone here: the cycle flags are cleared and every object goes
            // back to Design mode.
            if (m_stepInCycle)
            {
                m_stepInCycle = false;
                m_firstStepExecuted = false;
                if (seq.Objects.Count > 0)
                {
                    Vision.Mouse.DeactivateObject();
                    for (i = 1; i <= seq.Objects.Count; i = i + 1)
                        seq[i].Mode = CVisionObject.EMode.Design;
                    // The index is set to -1 and then to 0 so the change event fires even when 0
                    // was already selected. Because m_stepInCycle is now false, that handler can
                    // activate the first object again.
                    cmbObj.SelectedIndex = -1;
                    cmbObj.SelectedIndex = 0;
                }
                Vision.PaintImage();
                btnAbort.Enabled = false;
            }
        }
    }
}
