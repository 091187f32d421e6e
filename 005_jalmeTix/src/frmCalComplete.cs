/*
 * Shows a calibration result as two columns of read-only labels, "Previous Values" above "New
 * Values", each filled from one CCalib object held by the form. The caller builds the form with
 * that object, then calls LoadOldValues and LoadNewValues before showing it. Both loaders read the
 * same live object, so the previous column shows earlier numbers only if LoadOldValues runs before
 * the calibration is updated. On Load, captions, default buttons, scaling and centring are
 * applied. OK and Cancel only set the DialogResult the caller reads.
 */
namespace jalmeTix
{
    using beldaNor;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmCalComplete : Form
    {
        private ecButton btnCancel;
        private ecButton btnOK;
        private Container components = null;
        /// <summary>
        /// The calibration both loaders read; it is set once in the constructor and never replaced.
        /// </summary>
        private CCalib m_calib;
        private ecGroupBox gboxNewValues;
        private ecGroupBox gboxPrevValues;
        private ecLabel lblNewFOV;
        private ecLabel lblNewFOVLabel;
        private ecLabel lblNewXAvgError;
        private ecLabel lblNewXAvgErrorLabel;
        private ecLabel lblNewXMaxError;
        private ecLabel lblNewXMaxErrorLabel;
        private ecLabel lblNewXMMPerPixel;
        private ecLabel lblNewXMMPerPixelLabel;
        private ecLabel lblNewXTilt;
        private ecLabel lblNewXTiltLabel;
        private ecLabel lblNewYAvgError;
        private ecLabel lblNewYAvgErrorLabel;
        private ecLabel lblNewYMaxError;
        private ecLabel lblNewYMaxErrorLabel;
        private ecLabel lblNewYMMPerPixel;
        private ecLabel lblNewYMMPerPixelLabel;
        private ecLabel lblNewYTilt;
        private ecLabel lblNewYTiltLabel;
        private ecLabel lblOldFOV;
        private ecLabel lblOldFOVLabel;
        private ecLabel lblOldXAvgError;
        private ecLabel lblOldXAvgErrorLabel;
        private ecLabel lblOldXMaxError;
        private ecLabel lblOldXMaxErrorLabel;
        private ecLabel lblOldXMMPerPixel;
        private ecLabel lblOldXMMPerPixelLabel;
        private ecLabel lblOldXTilt;
        private ecLabel lblOldXTiltLabel;
        private ecLabel lblOldYAvgError;
        private ecLabel lblOldYAvgErrorLabel;
        private ecLabel lblOldYMaxError;
        private ecLabel lblOldYMaxErrorLabel;
        private ecLabel lblOldYMMPerPixel;
        private ecLabel lblOldYMMPerPixelLabel;
        private ecLabel lblOldYTilt;
        private ecLabel lblOldYTiltLabel;

        /// <summary>
        /// If InitializeComponent throws, initialized stays false and the finally block disposes
        /// the half-built form before the exception leaves the constructor.
        /// </summary>
        public frmCalComplete(CCalib calib)
        {
            bool initialized = false;
            try
            {
                this.m_calib = calib;
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents() {
            if (this.components != null) this.components.Dispose();
        }

        /// <summary>
        /// Builds two group boxes of eighteen labels each, nine value labels with nine caption
        /// labels. Previous values use the system control colour and new values use white, so the
        /// two sets differ at a glance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitializeComponent()
        {
            this.gboxPrevValues = new ecGroupBox();
            this.lblOldYTilt = new ecLabel();
            this.lblOldYTiltLabel = new ecLabel();
            this.lblOldYAvgError = new ecLabel();
            this.lblOldYAvgErrorLabel = new ecLabel();
            this.lblOldYMaxError = new ecLabel();
            this.lblOldYMaxErrorLabel = new ecLabel();
            this.lblOldYMMPerPixel = new ecLabel();
            this.lblOldYMMPerPixelLabel = new ecLabel();
            this.lblOldFOV = new ecLabel();
            this.lblOldFOVLabel = new ecLabel();
            this.lblOldXTilt = new ecLabel();
            this.lblOldXTiltLabel = new ecLabel();
            this.lblOldXAvgError = new ecLabel();
            this.lblOldXAvgErrorLabel = new ecLabel();
            this.lblOldXMaxError = new ecLabel();
            this.lblOldXMaxErrorLabel = new ecLabel();
            this.lblOldXMMPerPixel = new ecLabel();
            this.lblOldXMMPerPixelLabel = new ecLabel();
            this.gboxNewValues = new ecGroupBox();
            this.lblNewYTilt = new ecLabel();
            this.lblNewYTiltLabel = new ecLabel();
            this.lblNewYAvgError = new ecLabel();
            this.lblNewYAvgErrorLabel = new ecLabel();
            this.lblNewYMaxError = new ecLabel();
            this.lblNewYMaxErrorLabel = new ecLabel();
            this.lblNewYMMPerPixel = new ecLabel();
            this.lblNewYMMPerPixelLabel = new ecLabel();
            this.lblNewFOV = new ecLabel();
            this.lblNewFOVLabel = new ecLabel();
            this.lblNewXTilt = new ecLabel();
            this.lblNewXTiltLabel = new ecLabel();
            this.lblNewXAvgError = new ecLabel();
            this.lblNewXAvgErrorLabel = new ecLabel();
            this.lblNewXMaxError = new ecLabel();
            this.lblNewXMaxErrorLabel = new ecLabel();
            this.lblNewXMMPerPixel = new ecLabel();
            this.lblNewXMMPerPixelLabel = new ecLabel();
            this.btnCancel = new ecButton();
            this.btnOK = new ecButton();
            this.gboxPrevValues.SuspendLayout();
            this.gboxNewValues.SuspendLayout();
            base.SuspendLayout();
            this.gboxPrevValues.CaptionID = 0x4ec;
            this.gboxPrevValues.Controls.Add(this.lblOldYTilt);
            this.gboxPrevValues.Controls.Add(this.lblOldYTiltLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldYAvgError);
            this.gboxPrevValues.Controls.Add(this.lblOldYAvgErrorLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldYMaxError);
            this.gboxPrevValues.Controls.Add(this.lblOldYMaxErrorLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldYMMPerPixel);
            this.gboxPrevValues.Controls.Add(this.lblOldYMMPerPixelLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldFOV);
            this.gboxPrevValues.Controls.Add(this.lblOldFOVLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldXTilt);
            this.gboxPrevValues.Controls.Add(this.lblOldXTiltLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldXAvgError);
            this.gboxPrevValues.Controls.Add(this.lblOldXAvgErrorLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldXMaxError);
            this.gboxPrevValues.Controls.Add(this.lblOldXMaxErrorLabel);
            this.gboxPrevValues.Controls.Add(this.lblOldXMMPerPixel);
            this.gboxPrevValues.Controls.Add(this.lblOldXMMPerPixelLabel);
            this.gboxPrevValues.Location = new Point(4, 4);
            this.gboxPrevValues.Name = "gboxPrevValues";
            this.gboxPrevValues.Size = new Size(0x1e8, 0xbc);
            this.gboxPrevValues.TabIndex = 0;
            this.gboxPrevValues.TabStop = false;
            this.gboxPrevValues.Text = "Previous Values";
            this.lblOldYTilt.BackColor = SystemColors.Control;
            this.lblOldYTilt.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldYTilt.Location = new Point(0x164, 0x7c);
            this.lblOldYTilt.Name = "lblOldYTilt";
            this.lblOldYTilt.Size = new Size(100, 20);
            this.lblOldYTilt.TabIndex = 0x11;
            this.lblOldYTilt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldYTiltLabel.CaptionID = 0x4b2;
            this.lblOldYTiltLabel.Location = new Point(0xf4, 0x80);
            this.lblOldYTiltLabel.Name = "lblOldYTiltLabel";
            this.lblOldYTiltLabel.Size = new Size(0x6a, 12);
            this.lblOldYTiltLabel.TabIndex = 0x10;
            this.lblOldYTiltLabel.Text = "Y tilt:";
            this.lblOldYTiltLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldYAvgError.BackColor = SystemColors.Control;
            this.lblOldYAvgError.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldYAvgError.Location = new Point(0x164, 0x5c);
            this.lblOldYAvgError.Name = "lblOldYAvgError";
            this.lblOldYAvgError.Size = new Size(100, 20);
            this.lblOldYAvgError.TabIndex = 15;
            this.lblOldYAvgError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldYAvgErrorLabel.CaptionID = 0x4eb;
            this.lblOldYAvgErrorLabel.Location = new Point(0xf4, 0x60);
            this.lblOldYAvgErrorLabel.Name = "lblOldYAvgErrorLabel";
            this.lblOldYAvgErrorLabel.Size = new Size(0x6b, 0x10);
            this.lblOldYAvgErrorLabel.TabIndex = 14;
            this.lblOldYAvgErrorLabel.Text = "Avg Y error:";
            this.lblOldYAvgErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldYMaxError.BackColor = SystemColors.Control;
            this.lblOldYMaxError.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldYMaxError.Location = new Point(0x164, 60);
            this.lblOldYMaxError.Name = "lblOldYMaxError";
            this.lblOldYMaxError.Size = new Size(100, 20);
            this.lblOldYMaxError.TabIndex = 13;
            this.lblOldYMaxError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldYMaxErrorLabel.CaptionID = 0x4e9;
            this.lblOldYMaxErrorLabel.Location = new Point(0xf8, 0x40);
            this.lblOldYMaxErrorLabel.Name = "lblOldYMaxErrorLabel";
            this.lblOldYMaxErrorLabel.Size = new Size(0x68, 12);
            this.lblOldYMaxErrorLabel.TabIndex = 12;
            this.lblOldYMaxErrorLabel.Text = "Max Y error:";
            this.lblOldYMaxErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldYMMPerPixel.BackColor = SystemColors.Control;
            this.lblOldYMMPerPixel.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldYMMPerPixel.Location = new Point(0x164, 0x1c);
            this.lblOldYMMPerPixel.Name = "lblOldYMMPerPixel";
            this.lblOldYMMPerPixel.Size = new Size(100, 20);
            this.lblOldYMMPerPixel.TabIndex = 11;
            this.lblOldYMMPerPixel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldYMMPerPixelLabel.CaptionID = 0x4e7;
            this.lblOldYMMPerPixelLabel.Location = new Point(0xe8, 0x20);
            this.lblOldYMMPerPixelLabel.Name = "lblOldYMMPerPixelLabel";
            this.lblOldYMMPerPixelLabel.Size = new Size(0x7a, 0x10);
            this.lblOldYMMPerPixelLabel.TabIndex = 10;
            this.lblOldYMMPerPixelLabel.Text = "Y mm per pixel:";
            this.lblOldYMMPerPixelLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldFOV.BackColor = SystemColors.Control;
            this.lblOldFOV.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldFOV.Location = new Point(0xa8, 0x9c);
            this.lblOldFOV.Name = "lblOldFOV";
            this.lblOldFOV.Size = new Size(0xa8, 20);
            this.lblOldFOV.TabIndex = 9;
            this.lblOldFOV.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldFOVLabel.CaptionID = 0x4ad;
            this.lblOldFOVLabel.Location = new Point(0x48, 160);
            this.lblOldFOVLabel.Name = "lblOldFOVLabel";
            this.lblOldFOVLabel.Size = new Size(0x5b, 12);
            this.lblOldFOVLabel.TabIndex = 8;
            this.lblOldFOVLabel.Text = "FOV:";
            this.lblOldFOVLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldXTilt.BackColor = SystemColors.Control;
            this.lblOldXTilt.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldXTilt.Location = new Point(0x68, 0x7c);
            this.lblOldXTilt.Name = "lblOldXTilt";
            this.lblOldXTilt.Size = new Size(100, 20);
            this.lblOldXTilt.TabIndex = 7;
            this.lblOldXTilt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldXTiltLabel.CaptionID = 0x4b1;
            this.lblOldXTiltLabel.Location = new Point(12, 0x80);
            this.lblOldXTiltLabel.Name = "lblOldXTiltLabel";
            this.lblOldXTiltLabel.Size = new Size(0x56, 12);
            this.lblOldXTiltLabel.TabIndex = 6;
            this.lblOldXTiltLabel.Text = "X tilt:";
            this.lblOldXTiltLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldXAvgError.BackColor = SystemColors.Control;
            this.lblOldXAvgError.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldXAvgError.Location = new Point(0x68, 0x5c);
            this.lblOldXAvgError.Name = "lblOldXAvgError";
            this.lblOldXAvgError.Size = new Size(100, 20);
            this.lblOldXAvgError.TabIndex = 5;
            this.lblOldXAvgError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldXAvgErrorLabel.CaptionID = 0x4ea;
            this.lblOldXAvgErrorLabel.Location = new Point(8, 0x60);
            this.lblOldXAvgErrorLabel.Name = "lblOldXAvgErrorLabel";
            this.lblOldXAvgErrorLabel.Size = new Size(0x5b, 0x10);
            this.lblOldXAvgErrorLabel.TabIndex = 4;
            this.lblOldXAvgErrorLabel.Text = "Avg X error:";
            this.lblOldXAvgErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldXMaxError.BackColor = SystemColors.Control;
            this.lblOldXMaxError.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldXMaxError.Location = new Point(0x68, 60);
            this.lblOldXMaxError.Name = "lblOldXMaxError";
            this.lblOldXMaxError.Size = new Size(100, 20);
            this.lblOldXMaxError.TabIndex = 3;
            this.lblOldXMaxError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldXMaxErrorLabel.CaptionID = 0x4e8;
            this.lblOldXMaxErrorLabel.Location = new Point(8, 0x40);
            this.lblOldXMaxErrorLabel.Name = "lblOldXMaxErrorLabel";
            this.lblOldXMaxErrorLabel.Size = new Size(0x5c, 12);
            this.lblOldXMaxErrorLabel.TabIndex = 2;
            this.lblOldXMaxErrorLabel.Text = "Max X error:";
            this.lblOldXMaxErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblOldXMMPerPixel.BackColor = SystemColors.Control;
            this.lblOldXMMPerPixel.BorderStyle = BorderStyle.Fixed3D;
            this.lblOldXMMPerPixel.Location = new Point(0x68, 0x1c);
            this.lblOldXMMPerPixel.Name = "lblOldXMMPerPixel";
            this.lblOldXMMPerPixel.Size = new Size(100, 20);
            this.lblOldXMMPerPixel.TabIndex = 1;
            this.lblOldXMMPerPixel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOldXMMPerPixelLabel.CaptionID = 0x4e6;
            this.lblOldXMMPerPixelLabel.Location = new Point(4, 0x20);
            this.lblOldXMMPerPixelLabel.Name = "lblOldXMMPerPixelLabel";
            this.lblOldXMMPerPixelLabel.Size = new Size(0x62, 0x10);
            this.lblOldXMMPerPixelLabel.TabIndex = 0;
            this.lblOldXMMPerPixelLabel.Text = "X mm per pixel:";
            this.lblOldXMMPerPixelLabel.TextAlign = ContentAlignment.TopRight;
            this.gboxNewValues.CaptionID = 0x4ed;
            this.gboxNewValues.Controls.Add(this.lblNewYTilt);
            this.gboxNewValues.Controls.Add(this.lblNewYTiltLabel);
            this.gboxNewValues.Controls.Add(this.lblNewYAvgError);
            this.gboxNewValues.Controls.Add(this.lblNewYAvgErrorLabel);
            this.gboxNewValues.Controls.Add(this.lblNewYMaxError);
            this.gboxNewValues.Controls.Add(this.lblNewYMaxErrorLabel);
            this.gboxNewValues.Controls.Add(this.lblNewYMMPerPixel);
            this.gboxNewValues.Controls.Add(this.lblNewYMMPerPixelLabel);
            this.gboxNewValues.Controls.Add(this.lblNewFOV);
            this.gboxNewValues.Controls.Add(this.lblNewFOVLabel);
            this.gboxNewValues.Controls.Add(this.lblNewXTilt);
            this.gboxNewValues.Controls.Add(this.lblNewXTiltLabel);
            this.gboxNewValues.Controls.Add(this.lblNewXAvgError);
            this.gboxNewValues.Controls.Add(this.lblNewXAvgErrorLabel);
            this.gboxNewValues.Controls.Add(this.lblNewXMaxError);
            this.gboxNewValues.Controls.Add(this.lblNewXMaxErrorLabel);
            this.gboxNewValues.Controls.Add(this.lblNewXMMPerPixel);
            this.gboxNewValues.Controls.Add(this.lblNewXMMPerPixelLabel);
            this.gboxNewValues.Location = new Point(4, 200);
            this.gboxNewValues.Name = "gboxNewValues";
            this.gboxNewValues.Size = new Size(0x1e8, 0xc0);
            this.gboxNewValues.TabIndex = 1;
            this.gboxNewValues.TabStop = false;
            this.gboxNewValues.Text = "New Values";
            this.lblNewYTilt.BackColor = Color.White;
            this.lblNewYTilt.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewYTilt.Location = new Point(0x164, 0x80);
            this.lblNewYTilt.Name = "lblNewYTilt";
            this.lblNewYTilt.Size = new Size(100, 20);
            this.lblNewYTilt.TabIndex = 0x23;
            this.lblNewYTilt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewYTiltLabel.CaptionID = 0x4b2;
            this.lblNewYTiltLabel.Location = new Point(0xe8, 0x84);
            this.lblNewYTiltLabel.Name = "lblNewYTiltLabel";
            this.lblNewYTiltLabel.Size = new Size(0x76, 0x10);
            this.lblNewYTiltLabel.TabIndex = 0x22;
            this.lblNewYTiltLabel.Text = "Y tilt:";
            this.lblNewYTiltLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewYAvgError.BackColor = Color.White;
            this.lblNewYAvgError.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewYAvgError.Location = new Point(0x164, 0x60);
            this.lblNewYAvgError.Name = "lblNewYAvgError";
            this.lblNewYAvgError.Size = new Size(100, 20);
            this.lblNewYAvgError.TabIndex = 0x21;
            this.lblNewYAvgError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewYAvgErrorLabel.CaptionID = 0x4eb;
            this.lblNewYAvgErrorLabel.Location = new Point(0xe4, 100);
            this.lblNewYAvgErrorLabel.Name = "lblNewYAvgErrorLabel";
            this.lblNewYAvgErrorLabel.Size = new Size(0x7b, 0x10);
            this.lblNewYAvgErrorLabel.TabIndex = 0x20;
            this.lblNewYAvgErrorLabel.Text = "Avg Y error:";
            this.lblNewYAvgErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewYMaxError.BackColor = Color.White;
            this.lblNewYMaxError.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewYMaxError.Location = new Point(0x164, 0x40);
            this.lblNewYMaxError.Name = "lblNewYMaxError";
            this.lblNewYMaxError.Size = new Size(100, 20);
            this.lblNewYMaxError.TabIndex = 0x1f;
            this.lblNewYMaxError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewYMaxErrorLabel.CaptionID = 0x4e9;
            this.lblNewYMaxErrorLabel.Location = new Point(0xe8, 0x44);
            this.lblNewYMaxErrorLabel.Name = "lblNewYMaxErrorLabel";
            this.lblNewYMaxErrorLabel.Size = new Size(120, 12);
            this.lblNewYMaxErrorLabel.TabIndex = 30;
            this.lblNewYMaxErrorLabel.Text = "Max Y error:";
            this.lblNewYMaxErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewYMMPerPixel.BackColor = Color.White;
            this.lblNewYMMPerPixel.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewYMMPerPixel.Location = new Point(0x164, 0x20);
            this.lblNewYMMPerPixel.Name = "lblNewYMMPerPixel";
            this.lblNewYMMPerPixel.Size = new Size(100, 20);
            this.lblNewYMMPerPixel.TabIndex = 0x1d;
            this.lblNewYMMPerPixel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewYMMPerPixelLabel.CaptionID = 0x4e7;
            this.lblNewYMMPerPixelLabel.Location = new Point(0xe8, 0x24);
            this.lblNewYMMPerPixelLabel.Name = "lblNewYMMPerPixelLabel";
            this.lblNewYMMPerPixelLabel.Size = new Size(0x7a, 0x10);
            this.lblNewYMMPerPixelLabel.TabIndex = 0x1c;
            this.lblNewYMMPerPixelLabel.Text = "Y mm per pixel:";
            this.lblNewYMMPerPixelLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewFOV.BackColor = Color.White;
            this.lblNewFOV.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewFOV.Location = new Point(0xac, 160);
            this.lblNewFOV.Name = "lblNewFOV";
            this.lblNewFOV.Size = new Size(0xa8, 20);
            this.lblNewFOV.TabIndex = 0x1b;
            this.lblNewFOV.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewFOVLabel.CaptionID = 0x4ad;
            this.lblNewFOVLabel.Location = new Point(0x4c, 0xa4);
            this.lblNewFOVLabel.Name = "lblNewFOVLabel";
            this.lblNewFOVLabel.Size = new Size(0x5b, 0x10);
            this.lblNewFOVLabel.TabIndex = 0x1a;
            this.lblNewFOVLabel.Text = "FOV:";
            this.lblNewFOVLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewXTilt.BackColor = Color.White;
            this.lblNewXTilt.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewXTilt.Location = new Point(0x68, 0x80);
            this.lblNewXTilt.Name = "lblNewXTilt";
            this.lblNewXTilt.Size = new Size(100, 20);
            this.lblNewXTilt.TabIndex = 0x19;
            this.lblNewXTilt.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewXTiltLabel.CaptionID = 0x4b1;
            this.lblNewXTiltLabel.Location = new Point(12, 0x84);
            this.lblNewXTiltLabel.Name = "lblNewXTiltLabel";
            this.lblNewXTiltLabel.Size = new Size(0x56, 12);
            this.lblNewXTiltLabel.TabIndex = 0x18;
            this.lblNewXTiltLabel.Text = "X tilt:";
            this.lblNewXTiltLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewXAvgError.BackColor = Color.White;
            this.lblNewXAvgError.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewXAvgError.Location = new Point(0x68, 0x60);
            this.lblNewXAvgError.Name = "lblNewXAvgError";
            this.lblNewXAvgError.Size = new Size(100, 20);
            this.lblNewXAvgError.TabIndex = 0x17;
            this.lblNewXAvgError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewXAvgErrorLabel.CaptionID = 0x4ea;
            this.lblNewXAvgErrorLabel.Location = new Point(4, 100);
            this.lblNewXAvgErrorLabel.Name = "lblNewXAvgErrorLabel";
            this.lblNewXAvgErrorLabel.Size = new Size(0x5f, 0x10);
            this.lblNewXAvgErrorLabel.TabIndex = 0x16;
            this.lblNewXAvgErrorLabel.Text = "Avg X error:";
            this.lblNewXAvgErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewXMaxError.BackColor = Color.White;
            this.lblNewXMaxError.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewXMaxError.Location = new Point(0x68, 0x40);
            this.lblNewXMaxError.Name = "lblNewXMaxError";
            this.lblNewXMaxError.Size = new Size(100, 20);
            this.lblNewXMaxError.TabIndex = 0x15;
            this.lblNewXMaxError.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewXMaxErrorLabel.CaptionID = 0x4e8;
            this.lblNewXMaxErrorLabel.Location = new Point(8, 0x44);
            this.lblNewXMaxErrorLabel.Name = "lblNewXMaxErrorLabel";
            this.lblNewXMaxErrorLabel.Size = new Size(0x5c, 12);
            this.lblNewXMaxErrorLabel.TabIndex = 20;
            this.lblNewXMaxErrorLabel.Text = "Max X error:";
            this.lblNewXMaxErrorLabel.TextAlign = ContentAlignment.TopRight;
            this.lblNewXMMPerPixel.BackColor = Color.White;
            this.lblNewXMMPerPixel.BorderStyle = BorderStyle.Fixed3D;
            this.lblNewXMMPerPixel.Location = new Point(0x68, 0x20);
            this.lblNewXMMPerPixel.Name = "lblNewXMMPerPixel";
            this.lblNewXMMPerPixel.Size = new Size(100, 20);
            this.lblNewXMMPerPixel.TabIndex = 0x13;
            this.lblNewXMMPerPixel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNewXMMPerPixelLabel.CaptionID = 0x4e6;
            this.lblNewXMMPerPixelLabel.Location = new Point(4, 0x24);
            this.lblNewXMMPerPixelLabel.Name = "lblNewXMMPerPixelLabel";
            this.lblNewXMMPerPixelLabel.Size = new Size(0x62, 0x10);
            this.lblNewXMMPerPixelLabel.TabIndex = 0x12;
            this.lblNewXMMPerPixelLabel.Text = "X mm per pixel:";
            this.lblNewXMMPerPixelLabel.TextAlign = ContentAlignment.TopRight;
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new Point(0x100, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new Point(160, 400);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x18);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(0x1f2, 0x1ad);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxNewValues);
            this.Controls.Add(this.gboxPrevValues);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalComplete";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Calibration Complete";
            this.HelpButtonClicked += new CancelEventHandler(this.frmCalComplete_HelpButtonClicked);
            this.HelpRequested += new HelpEventHandler(this.frmCalComplete_HelpRequested);
            this.Load += new EventHandler(this.frmCalComplete_Load);
            this.gboxPrevValues.ResumeLayout(false);
            this.gboxNewValues.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the new-values column. Error and mm-per-pixel values use four decimals; field of
        /// view and tilt use two. FOV is computed here rather than read: a width of 640 with
        /// XmmPerPixel 0.05 gives 32.00 mm, and a height of 480 with YmmPerPixel 0.05 gives 24.00
        /// mm, shown as "32.00 mm X 24.00 mm".
        /// </summary>
        public void LoadNewValues()
        {
            string format = "0.0000";
            string str2 = "0.00";
            // When LangID is 1, every X value box in both columns moves 20 pixels right and its
            // caption widens by 20, giving the caption text more room. Each call moves them again,
            // so calling this twice shifts them twice.
            if (this.m_calib.Vision.LangID == 1)
            {
                this.lblNewXMaxError.Left += 20;
                this.lblNewXMaxErrorLabel.Width += 20;
                this.lblNewXAvgError.Left += 20;
                this.lblNewXAvgErrorLabel.Width += 20;
                this.lblNewXMMPerPixel.Left += 20;
                this.lblNewXMMPerPixelLabel.Width += 20;
                this.lblNewXTilt.Left += 20;
                this.lblNewXTiltLabel.Width += 20;
                this.lblOldXMaxError.Left += 20;
                this.lblOldXMaxErrorLabel.Width += 20;
                this.lblOldXAvgError.Left += 20;
                this.lblOldXAvgErrorLabel.Width += 20;
                this.lblOldXMMPerPixel.Left += 20;
                this.lblOldXMMPerPixelLabel.Width += 20;
                this.lblOldXTilt.Left += 20;
                this.lblOldXTiltLabel.Width += 20;
            }
            double xmaxError = this.m_calib.XMaxError;
            this.lblNewXMaxError.Text = xmaxError.ToString(format);
            xmaxError = this.m_calib.XAvgError;
            this.lblNewXAvgError.Text = xmaxError.ToString(format);
            xmaxError = this.m_calib.XmmPerPixel;
            this.lblNewXMMPerPixel.Text = xmaxError.ToString(format);
            xmaxError = this.m_calib.YMaxError;
            this.lblNewYMaxError.Text = xmaxError.ToString(format);
            xmaxError = this.m_calib.YAvgError;
            this.lblNewYAvgError.Text = xmaxError.ToString(format);
            xmaxError = this.m_calib.YmmPerPixel;
            this.lblNewYMMPerPixel.Text = xmaxError.ToString(format);
            // This FOV uses CalVideoHeight and CalVideoWidth as they are, with no fallback when
            // they are zero.
            double num2 = this.m_calib.CalVideoHeight * this.m_calib.YmmPerPixel;
            double num3 = this.m_calib.CalVideoWidth * this.m_calib.XmmPerPixel;
            object[] args = { num3.ToString(str2), num2.ToString(str2) };
            this.lblNewFOV.Text = string.Format("{0} mm X {1} mm", args);
            xmaxError = this.m_calib.XTilt;
            this.lblNewXTilt.Text = xmaxError.ToString(str2);
            xmaxError = this.m_calib.YTilt;
            this.lblNewYTilt.Text = xmaxError.ToString(str2);
        }

        /// <summary>
        /// Fills the previous-values column with the same formats as LoadNewValues. It does nothing
        /// when CalComplete is false, so those labels stay empty.
        /// </summary>
        public void LoadOldValues()
        {
            string format = "0.0000";
            string str2 = "0.00";
            CCalib calib = this.m_calib;
            if (calib.CalComplete)
            {
                int calVideoWidth;
                int calVideoHeight;
                // When either stored calibration dimension is zero or negative, the FOV uses the
                // current video size from Vision instead, so it is not shown as 0.00.
                if ((calib.CalVideoHeight > 0) && (calib.CalVideoWidth > 0))
                {
                    calVideoWidth = calib.CalVideoWidth;
                    calVideoHeight = calib.CalVideoHeight;
                }
                else
                {
                    CVision vision = calib.Vision;
                    calVideoWidth = vision.VideoWidth;
                    calVideoHeight = vision.VideoHeight;
                }
                double xmaxError = calib.XMaxError;
                this.lblOldXMaxError.Text = xmaxError.ToString(format);
                xmaxError = this.m_calib.XAvgError;
                this.lblOldXAvgError.Text = xmaxError.ToString(format);
                xmaxError = this.m_calib.XmmPerPixel;
                this.lblOldXMMPerPixel.Text = xmaxError.ToString(format);
                xmaxError = this.m_calib.YMaxError;
                this.lblOldYMaxError.Text = xmaxError.ToString(format);
                xmaxError = this.m_calib.YAvgError;
                this.lblOldYAvgError.Text = xmaxError.ToString(format);
                xmaxError = this.m_calib.YmmPerPixel;
                this.lblOldYMMPerPixel.Text = xmaxError.ToString(format);
                calib = this.m_calib;
                double num2 = calib.YmmPerPixel * calVideoHeight;
                double num3 = calib.XmmPerPixel * calVideoWidth;
                object[] args = { num3.ToString(str2), num2.ToString(str2) };
                this.lblOldFOV.Text = string.Format("{0} mm X {1} mm", args);
                xmaxError = this.m_calib.XTilt;
                this.lblOldXTilt.Text = xmaxError.ToString(str2);
                xmaxError = this.m_calib.YTilt;
                this.lblOldYTilt.Text = xmaxError.ToString(str2);
            }
        }

        private void frmCalComplete_HelpButtonClicked(object sender, CancelEventArgs e)
        {
        }

        private void frmCalComplete_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        /// <summary>
        /// The control tree goes through CCaptions first, and then the title is set from caption
        /// 0x4b8, so the designer strings act only as defaults. Enter and Esc are mapped to OK and
        /// Cancel.
        /// </summary>
        private void frmCalComplete_Load(object sender, EventArgs e)
        {
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(0x4b8);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            // Scaling comes before centring, so CenterToParent places the form at its final size.
            // This matters because StartPosition is Manual.
            Utils.MyPerformScaling(this);
            base.CenterToParent();
        }

        /// <summary>
        /// The base Dispose runs in a finally block, so it still runs when disposing the components
        /// container throws.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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

        /// <summary>
        /// Setting DialogResult on a modal form closes it and hands this value back to ShowDialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

    }
}
