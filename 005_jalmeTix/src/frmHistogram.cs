/*
 * A dialog that shows a 256-bin gray-level histogram for one vision object, read from the camera
 * that runs the object's sequence. For blob and image-op objects it also shows two draggable bars
 * that set a low and a high threshold. Load builds a one-row, 256-column table bound to the chart,
 * places the bars from the object's current thresholds, and calls UpdateVideo to fetch the
 * histogram and re-run the object. Dragging a bar changes only the pending thresholds and labels;
 * releasing the mouse writes them to the object and refreshes. Closing with Cancel while online
 * restores the thresholds captured at load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using beldaNor;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace jalmeTix
{
    public class frmHistogram : Form
    {
        private Container components = null;
        /// <summary>
        /// Left and right pixel limits of bar travel, at design scale; Load converts them with
        /// ScaleX into m_picMinLeft and m_picMaxRight, which every position-to-threshold mapping
        /// uses.
        /// </summary>
        private static int THRESH_PIC_MAX_RIGHT = 440;
        private static int THRESH_PIC_MIN_LEFT = 96;
        private UltraChart chartHisto;
        private ecButton btnCancel;
        private ecButton btnOK;
        /// <summary>
        /// A single row of 256 float columns named "0" to "255", one per gray level, bound to the
        /// chart as its data source.
        /// </summary>
        private DataTable m_dataTable;
        /// <summary>
        /// The thresholds read at load, which Cancel restores and OK compares against.
        /// </summary>
        private int m_oldThresholdHigh;
        private int m_oldThresholdLow;
        private int m_picMinLeft;
        private int m_picMaxRight;
        private PictureBox picThreshLow;
        private PictureBox picThreshHigh;
        private ecLabel lblThreshLow;
        private ecLabel lblThreshHigh;
        private ecButton btnUpdate;
        /// <summary>
        /// The pending thresholds set by dragging; MouseMove keeps low at least one below high.
        /// </summary>
        private int m_thresholdHigh;
        private int m_thresholdLow;
        private CVision m_vision;
        private CVisionObject m_visionObject;

        public frmHistogram(CVisionObject obj)
        {
            // If InitializeComponent throws, flag stays false and the form is disposed before the
            // exception propagates.
            bool flag = false;
            try
            {
                this.m_visionObject = obj;
                this.m_vision = obj.Vision;
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            Infragistics.UltraChart.Resources.Appearance.PaintElement element2;
            this.chartHisto = new Infragistics.Win.UltraWinChart.UltraChart();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.picThreshLow = new PictureBox();
            this.picThreshHigh = new PictureBox();
            this.lblThreshLow = new beldaNor.ecLabel();
            this.lblThreshHigh = new beldaNor.ecLabel();
            this.btnUpdate = new beldaNor.ecButton();
            ((System.ComponentModel.ISupportInitialize)(this.chartHisto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreshLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreshHigh)).BeginInit();
            base.SuspendLayout();
            this.chartHisto.AcceptsFocus = false;
            element2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            this.chartHisto.Axis.BackColor = System.Drawing.Color.FromArgb(0xff, 0xf8, 220);
            element2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            element2.Fill = System.Drawing.Color.FromArgb(0xff, 0xf8, 220);
            this.chartHisto.Axis.PE = element2;
            this.chartHisto.Axis.X.Extent = 34;
            this.chartHisto.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartHisto.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartHisto.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartHisto.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartHisto.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.X.LineThickness = 1;
            this.chartHisto.Axis.X.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.X.MajorGridLines.Visible = true;
            this.chartHisto.Axis.X.Margin.Far.MarginType = Infragistics.UltraChart.Shared.Styles.LocationType.PercentageOfAxis;
            this.chartHisto.Axis.X.Margin.Far.Value = 30.0;
            this.chartHisto.Axis.X.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.X.MinorGridLines.Visible = false;
            this.chartHisto.Axis.X.RangeMax = 255.0;
            this.chartHisto.Axis.X.TickmarkInterval = 16.0;
            this.chartHisto.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartHisto.Axis.X.Visible = true;
            this.chartHisto.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartHisto.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.chartHisto.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartHisto.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartHisto.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartHisto.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartHisto.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.X2.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.X2.MajorGridLines.Visible = true;
            this.chartHisto.Axis.X2.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.X2.MinorGridLines.Visible = false;
            this.chartHisto.Axis.X2.Visible = false;
            this.chartHisto.Axis.Y.Extent = 60;
            this.chartHisto.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartHisto.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
            this.chartHisto.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartHisto.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartHisto.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Y.LineThickness = 1;
            this.chartHisto.Axis.Y.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Y.MajorGridLines.Visible = true;
            this.chartHisto.Axis.Y.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Y.MinorGridLines.Visible = false;
            this.chartHisto.Axis.Y.Visible = true;
            this.chartHisto.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chartHisto.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartHisto.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Y2.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Y2.MajorGridLines.Visible = true;
            this.chartHisto.Axis.Y2.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Y2.MinorGridLines.Visible = false;
            this.chartHisto.Axis.Y2.Visible = false;
            this.chartHisto.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Z.Labels.ItemFormatString = "";
            this.chartHisto.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Z.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Z.MajorGridLines.Visible = true;
            this.chartHisto.Axis.Z.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Z.MinorGridLines.Visible = false;
            this.chartHisto.Axis.Z.Visible = false;
            this.chartHisto.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Z2.Labels.ItemFormatString = "";
            this.chartHisto.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartHisto.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Vertical;
            this.chartHisto.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.Axis.Z2.MajorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartHisto.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Z2.MajorGridLines.Visible = true;
            this.chartHisto.Axis.Z2.MinorGridLines.AlphaLevel = 0xff;
            this.chartHisto.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartHisto.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartHisto.Axis.Z2.MinorGridLines.Visible = false;
            this.chartHisto.Axis.Z2.Visible = false;
            this.chartHisto.Border.Thickness = 0;
            this.chartHisto.BorderStyle = BorderStyle.Fixed3D;
            this.chartHisto.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
            this.chartHisto.ColorModel.AlphaLevel = 150;
            this.chartHisto.ColorModel.ColorBegin = System.Drawing.Color.Blue;
            this.chartHisto.ColorModel.ColorEnd = System.Drawing.Color.Blue;
            this.chartHisto.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
            this.chartHisto.Data.EmptyStyle.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chartHisto.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chartHisto.Location = new System.Drawing.Point(8, 8);
            this.chartHisto.Name = "chartHisto";
            this.chartHisto.Size = new System.Drawing.Size(0x1d8, 0x114);
            this.chartHisto.TabIndex = 0;
            this.chartHisto.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.TitleBottom.Text = "Gray Scale";
            this.chartHisto.TitleLeft.ClipText = false;
            this.chartHisto.TitleLeft.Extent = 20;
            this.chartHisto.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartHisto.TitleLeft.Text = "Pixel Count";
            this.chartHisto.TitleLeft.Visible = true;
            this.chartHisto.Tooltips.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.chartHisto.Tooltips.FormatString = "<ITEM_LABEL>: <DATA_VALUE:0>";
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(0xfc, 0x124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 0x18);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(0x9c, 0x124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 0x18);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.picThreshLow.BackColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.picThreshLow.Cursor = Cursors.VSplit;
            this.picThreshLow.Location = new System.Drawing.Point(0x90, 0x18);
            this.picThreshLow.Name = "picThreshLow";
            this.picThreshLow.Size = new System.Drawing.Size(4, 0xe4);
            this.picThreshLow.TabIndex = 10;
            this.picThreshLow.TabStop = false;
            this.picThreshLow.MouseMove += new MouseEventHandler(this.picThresh_MouseMove);
            this.picThreshLow.MouseUp += new MouseEventHandler(this.picThresh_MouseUp);
            this.picThreshLow.MouseDown += new MouseEventHandler(this.picThresh_MouseDown);
            this.picThreshHigh.BackColor = System.Drawing.Color.Red;
            this.picThreshHigh.Cursor = Cursors.VSplit;
            this.picThreshHigh.Location = new System.Drawing.Point(200, 0x18);
            this.picThreshHigh.Name = "picThreshHigh";
            this.picThreshHigh.Size = new System.Drawing.Size(4, 0xd4);
            this.picThreshHigh.TabIndex = 11;
            this.picThreshHigh.TabStop = false;
            this.picThreshHigh.MouseMove += new MouseEventHandler(this.picThresh_MouseMove);
            this.picThreshHigh.MouseUp += new MouseEventHandler(this.picThresh_MouseUp);
            this.picThreshHigh.MouseDown += new MouseEventHandler(this.picThresh_MouseDown);
            this.lblThreshLow.AutoSize = true;
            this.lblThreshLow.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0x80);
            this.lblThreshLow.BorderStyle = BorderStyle.FixedSingle;
            this.lblThreshLow.Location = new System.Drawing.Point(100, 0xfc);
            this.lblThreshLow.Name = "lblThreshLow";
            this.lblThreshLow.Size = new System.Drawing.Size(0x5e, 15);
            this.lblThreshLow.TabIndex = 0;
            this.lblThreshLow.Text = "ThresholdLow = 1";
            this.lblThreshLow.TextAlign = ContentAlignment.MiddleLeft;
            this.lblThreshHigh.AutoSize = true;
            this.lblThreshHigh.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0x80);
            this.lblThreshHigh.BorderStyle = BorderStyle.FixedSingle;
            this.lblThreshHigh.Location = new System.Drawing.Point(0xc4, 0xe8);
            this.lblThreshHigh.Name = "lblThreshHigh";
            this.lblThreshHigh.Size = new System.Drawing.Size(0x6c, 15);
            this.lblThreshHigh.TabIndex = 1;
            this.lblThreshHigh.Text = "ThresholdHigh = 100";
            this.lblThreshHigh.TextAlign = ContentAlignment.MiddleLeft;
            this.btnUpdate.CaptionID = 0x720;
            this.btnUpdate.Location = new System.Drawing.Point(8, 0x124);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 0x18);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(0x1e9, 0x143);
            base.Controls.Add(this.btnUpdate);
            base.Controls.Add(this.lblThreshHigh);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblThreshLow);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.picThreshHigh);
            base.Controls.Add(this.picThreshLow);
            base.Controls.Add(this.chartHisto);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.HelpButton = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmHistogram";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Histogram";
            base.HelpButtonClicked += new CancelEventHandler(this.frmHistogram_HelpButtonClicked);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHistogram_FormClosing);
            base.HelpRequested += new HelpEventHandler(this.frmHistogram_HelpRequested);
            base.Load += new EventHandler(this.frmHistogram_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartHisto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreshLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThreshHigh)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Asks the camera for this object's histogram, by sequence name and object name, and
        /// copies it into the chart row. On a nonzero return the row keeps its previous values.
        /// Counts of zero or less are stored as 1, so every bin stays plottable on the logarithmic
        /// Y axis set in Load. Assumes Load has already created m_dataTable and that the returned
        /// array holds at least 256 entries.
        /// </summary>
        private void UpdateData()
        {
            CVisionObject obj2 = this.m_visionObject;
            string name = obj2.Name;
            CVisionSequence sequence = obj2.Sequence;
            string str2 = sequence.Name;
            int camera = sequence.Camera;
            int[] histogramData = null;
            if (obj2.Vision.NetworkCameras[camera].GetHistogram(str2, name, ref histogramData) == 0)
            {
                DataRow row = this.m_dataTable.Rows[0];
                int index = 0;
                do
                {
                    int num3 = histogramData[index];
                    if (num3 > 0)
                    {
                        row[index] = num3;
                    }
                    else
                    {
                        row[index] = 1;
                    }
                    index++;
                }
                while (index < 0x100);
            }
        }

        /// <summary>
        /// Does nothing in offline mode. When CompareVersions returns zero or less for the camera
        /// firmware, it fetches the histogram and then re-runs the object through the vision
        /// system. Otherwise it takes a snapshot and runs image operations from step 1 to this
        /// object's step before fetching. If that run fails, the histogram is left unchanged but
        /// the video is still refreshed.
        /// </summary>
        private void UpdateVideo()
        {
            CVisionObject obj2;
            CVision vision = this.m_vision;
            if (!vision.OffLineMode)
            {
                CVisionSequence sequence = this.m_visionObject.Sequence;
                if (beldaNor.Utils.CompareVersions(vision.NetworkCameras[sequence.Camera].FirmwareVersion, "2.1.0.6") <= 0)
                {
                    this.UpdateData();
                    obj2 = this.m_visionObject;
                    // A failed run of a blob or image-op object returns early, so the video
                    // refresh below is skipped.
                    if (((obj2.ObjectType == EObjectTypes.V_BLOB) || (obj2.ObjectType == EObjectTypes.V_IMAGEOP)) && (this.m_vision.RunObject(sequence.Camera, sequence.Name, sequence.CurrentObject.Name, false, true) != 0))
                    {
                        return;
                    }
                }
                else
                {
                    sequence.Snapshot();
                    if (sequence.RunImageOps(1, this.m_visionObject.StepNumber) == 0)
                    {
                        this.UpdateData();
                        obj2 = this.m_visionObject;
                        if (((obj2.ObjectType == EObjectTypes.V_BLOB) || (obj2.ObjectType == EObjectTypes.V_IMAGEOP)) && (obj2.Run(false, true) != 0))
                        {
                            return;
                        }
                    }
                }
                this.m_vision.NewVideoReady = true;
                this.m_vision.UpdateVideo(false);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// For blob and image-op objects, clears the IgnoreChange flag that Load set. Pending
        /// thresholds are written only when the object's values differ from those captured at load.
        /// Because MouseUp writes nothing in offline mode, offline OK writes nothing here, and the
        /// result becomes Cancel.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CVisionObject obj2 = this.m_visionObject;
            if ((obj2.ObjectType == EObjectTypes.V_BLOB) || (obj2.ObjectType == EObjectTypes.V_IMAGEOP))
            {
                obj2.IgnoreChange = false;
                obj2 = this.m_visionObject;
                if ((obj2.ThresholdLow != this.m_oldThresholdLow) || (obj2.ThresholdHigh != this.m_oldThresholdHigh))
                {
                    // The object is first widened to 0..255 and only then given the new pair. With
                    // a new low of 254 or less, no intermediate state has low above high. For
                    // example, 0/255 then 40/255 then 40/200.
                    obj2.ThresholdLow = 0;
                    this.m_visionObject.ThresholdHigh = 0xff;
                    this.m_visionObject.ThresholdLow = this.m_thresholdLow;
                    this.m_visionObject.ThresholdHigh = this.m_thresholdHigh;
                }
            }
            if (this.m_vision.OffLineMode)
            {
                base.DialogResult = DialogResult.Cancel;
            }
            else
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateVideo();
        }

        /// <summary>
        /// A Cancel result while online puts the load-time thresholds back, using the same
        /// widen-then-assign order as OK. It then clears IgnoreChange and refreshes, so the video
        /// reflects the restored values.
        /// </summary>
        private void frmHistogram_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_vision.OffLineMode && (base.DialogResult == DialogResult.Cancel))
            {
                CVisionObject obj2 = this.m_visionObject;
                if ((obj2.ObjectType == EObjectTypes.V_BLOB) || (obj2.ObjectType == EObjectTypes.V_IMAGEOP))
                {
                    obj2.ThresholdLow = 0;
                    this.m_visionObject.ThresholdHigh = 0xff;
                    this.m_visionObject.ThresholdLow = this.m_oldThresholdLow;
                    this.m_visionObject.ThresholdHigh = this.m_oldThresholdHigh;
                    this.m_visionObject.IgnoreChange = false;
                    this.UpdateVideo();
                }
            }
        }

        private void frmHistogram_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event suppresses the form's default help mode and shows the help
            // topic directly, the same topic that HelpRequested opens.
            e.Cancel = true;
            this.m_vision.ShowHelp(0x9d4);
        }

        private void frmHistogram_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.m_vision.ShowHelp(0x9d4);
        }

        private void frmHistogram_Load(object sender, EventArgs e)
        {
            beldaNor.CCaptions.LoadCaptions(base.Controls);
            this.Text = string.Format("{0} - [{1}]", beldaNor.CCaptions.GetCaption(0x4fe), this.m_visionObject.Name);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            this.m_dataTable = new DataTable();
            for (int i = 0; i < 0x100; i++)
            {
                this.m_dataTable.Columns.Add(new DataColumn(i.ToString(), typeof(float)));
            }
            DataRow row = this.m_dataTable.NewRow();
            for (int j = 0; j < 0x100; j++)
            {
                // Every bin starts at 1, not 0, so the logarithmic Y axis can draw the empty
                // histogram before the first fetch.
                row[j] = 1;
            }
            this.m_dataTable.Rows.Add(row);
            this.chartHisto.DataSource = this.m_dataTable;
            this.chartHisto.TitleBottom.Text = beldaNor.CCaptions.GetCaption(0x63f);
            this.chartHisto.TitleBottom.HorizontalAlign = StringAlignment.Center;
            this.chartHisto.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.chartHisto.TitleLeft.Text = beldaNor.CCaptions.GetCaption(0x63e);
            // X labels use the column names, so the axis shows gray levels 0 to 255.
            this.chartHisto.Axis.X.Labels.ItemFormatString = "<DATA_COLUMN>";
            this.chartHisto.Axis.X.Labels.Orientation = TextOrientation.Vertical;
            this.chartHisto.Axis.X.TickmarkInterval = 16.0;
            this.chartHisto.Axis.X.RangeMin = 0.0;
            this.chartHisto.Axis.X.RangeMax = 255.0;
            this.chartHisto.Axis.Y.NumericAxisType = NumericAxisType.Logarithmic;
            beldaNor.Utils.MyPerformScaling(this);
            // Both plot edges are scaled for display.
            this.m_picMaxRight = beldaNor.Utils.ScaleX(THRESH_PIC_MAX_RIGHT);
            // Both limits are scaled after MyPerformScaling, so the bar math matches the scaled
            // layout.
            this.m_picMinLeft = beldaNor.Utils.ScaleX(THRESH_PIC_MIN_LEFT);
            this.chartHisto.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
            CVisionObject obj2 = this.m_visionObject;
            switch (obj2.ObjectType)
            {
                case EObjectTypes.V_BLOB:
                case EObjectTypes.V_IMAGEOP:
                {
                    int num3;
                    int num4;
                    double num5;
                    double num6;
                    int num7;
                    int num8;
                    // IgnoreChange stays true while the dialog is open; OK, or closing with Cancel
                    // while online, sets it back to false.
                    obj2.IgnoreChange = true;
                    obj2 = this.m_visionObject;
                    num8 = obj2.ThresholdLow;
                    this.m_thresholdLow = this.m_oldThresholdLow = num8;
                    num7 = obj2.ThresholdHigh;
                    this.m_thresholdHigh = this.m_oldThresholdHigh = num7;
                    num4 = obj2.ThresholdLow;
                    num3 = this.m_picMinLeft;
                    // Here 0.00390625 is 1/256, mapping a threshold to a pixel. With unscaled
                    // limits 96 and 440, threshold 128 gives 344 × 0.5 + 96 = 268. The next step
                    // rounds half away from zero before truncating.
                    num5 = (this.m_picMaxRight - num3) * 0.00390625 * num4 + num3;
                    if (num5 > 0.0)
                    {
                        num6 = num5 + 0.5;
                    }
                    else
                    {
                        num6 = num5 - 0.5;
                    }
                    this.picThreshLow.Left = (int)num6;
                    num4 = this.m_visionObject.ThresholdHigh;
                    num3 = this.m_picMinLeft;
                    num5 = (this.m_picMaxRight - num3) * 0.00390625 * num4 + num3;
                    if (num5 > 0.0)
                    {
                        num6 = num5 + 0.5;
                    }
                    else
                    {
                        num6 = num5 - 0.5;
                    }
                    this.picThreshHigh.Left = (int)num6;
                    // Synthetic left-button moves with X = 0 run the drag logic on each bar in
                    // place, so each label shows the current value and sits under its bar. A bar
                    // at 268 maps back to 128. If the project is read-only, the labels keep their
                    // designer text.
                    this.picThresh_MouseMove(this.picThreshLow, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    this.picThresh_MouseMove(this.picThreshHigh, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    break;
                }
                default:
                    // Other object types have no thresholds, so both bars and labels are hidden
                    // and only the histogram is shown.
                    this.picThreshLow.Visible = false;
                    this.lblThreshLow.Visible = false;
                    this.picThreshHigh.Visible = false;
                    this.lblThreshHigh.Visible = false;
                    break;
            }
            this.m_vision.ShowLive = false;
            this.UpdateVideo();
            beldaNor.Utils.SetCursor(Cursors.Default);
        }

        private void picThresh_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_vision.CheckReadOnly();
        }

        /// <summary>
        /// e.X is relative to the bar, so Left + e.X gives the pointer position in the form. That
        /// position is clamped to the scaled limits and mapped onto 0..256. For example, with
        /// limits 96 and 440, pixel 440 yields 256 and is capped to 255.
        /// </summary>
        private void picThresh_MouseMove(object sender, MouseEventArgs e)
        {
            Label lblThreshLow;
            PictureBox picture = (PictureBox)sender;
            if (!this.m_vision.ProjectReadOnly && (e.Button == MouseButtons.Left))
            {
                bool flag;
                int pixel;
                int m_picMinLeft;
                int m_picMaxRight;
                int x;
                double num6;
                Point point;
                if (picture.Name == "picThreshLow")
                {
                    lblThreshLow = this.lblThreshLow;
                    flag = true;
                }
                else
                {
                    lblThreshLow = this.lblThreshHigh;
                    flag = false;
                }
                pixel = picture.Left + e.X;
                m_picMinLeft = this.m_picMinLeft;
                if (pixel < m_picMinLeft)
                {
                    pixel = m_picMinLeft;
                }
                m_picMaxRight = this.m_picMaxRight;
                if (pixel > m_picMaxRight)
                {
                    pixel = m_picMaxRight;
                }
                double num4 = (pixel - m_picMinLeft) / ((double)(m_picMaxRight - m_picMinLeft)) * 256.0;
                if (num4 > 0.0)
                {
                    num6 = num4 + 0.5;
                }
                else
                {
                    num6 = num4 - 0.5;
                }
                if ((x = (int)num6) > 0xff)
                {
                    x = 0xff;
                }
                else if (x < 0)
                {
                    x = 0;
                }
                if (flag)
                {
                    // A move that would bring low up to or past high is ignored entirely, so
                    // neither the bar nor the label moves. The high bar has the mirror rule at the
                    // check below.
                    if (x > (this.m_thresholdHigh - 1))
                    {
                        return;
                    }
                    lblThreshLow.Text = "ThresholdLow = " + x;
                    this.m_thresholdLow = x;
                }
                else
                {
                    if (x < (this.m_thresholdLow + 1))
                    {
                        return;
                    }
                    lblThreshLow.Text = "ThresholdHigh = " + x;
                    this.m_thresholdHigh = x;
                }
                // The bar follows the clamped pointer position, and its top is reset to the scaled
                // 24.
                point = new Point(pixel, beldaNor.Utils.ScaleX(0x18));
                picture.Location = point;
                // The label's top goes one pixel above the bar's bottom edge.
                int num7 = picture.Top - 1;
                int num8 = picture.Height + num7;
                int num9 = lblThreshLow.Width / 2;
                // The label is centred on the bar, then shifted left if it would extend past the
                // chart's right edge.
                pixel = ((picture.Width / 2) - num9) + pixel;
                if ((lblThreshLow.Width + pixel) > this.chartHisto.Width)
                {
                    pixel = this.chartHisto.Width - lblThreshLow.Width;
                }
                Point point2 = new Point(pixel, num8);
                lblThreshLow.Location = point2;
            }
        }

        /// <summary>
        /// While online and writable, a bar release writes any changed pending thresholds to the
        /// object with the widen-then-assign order. It then refreshes, which also happens when
        /// nothing changed.
        /// </summary>
        private void picThresh_MouseUp(object sender, MouseEventArgs e)
        {
            CVisionObject obj2;
            CVision vision = this.m_vision;
            if (!vision.OffLineMode && !vision.ProjectReadOnly)
            {
                obj2 = this.m_visionObject;
                if ((obj2.ObjectType == EObjectTypes.V_BLOB) || (obj2.ObjectType == EObjectTypes.V_IMAGEOP))
                {
                    if ((obj2.ThresholdLow != this.m_thresholdLow) || (obj2.ThresholdHigh != this.m_thresholdHigh))
                    {
                        obj2.ThresholdLow = 0;
                        this.m_visionObject.ThresholdHigh = 0xff;
                        this.m_visionObject.ThresholdLow = this.m_thresholdLow;
                        this.m_visionObject.ThresholdHigh = this.m_thresholdHigh;
                    }
                }
                this.UpdateVideo();
            }
        }

        /// <summary>
        /// Disposes the designer container, then the base form; the finally block ensures the base
        /// runs even if the container's disposal throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }
}
