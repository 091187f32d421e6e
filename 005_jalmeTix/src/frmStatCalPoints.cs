#region File Description
/************************************************************
 *	frmStatCalPoints												*
 *											*
 *File description:											*
 *	this form is used to collect calibration points from the two dimensional 		*
 *calibration grid. It collects calibration points from 9 different places on the 	*
 *grid.											*
 ***********************************************************/
#endregion File Description

#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using beldaNor;

#endregion

namespace jalmeTix
{
	/// <summary>
	/// Summary description for frmStatCalPoints.
	/// </summary>
	public partial class frmStatCalPoints : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows a dialog for the nine fixed-camera calibration points. A 3x3 grid of target marks
		/// is drawn on a picture box, and each mark has its own X and Y text boxes. The grid rows
		/// map to m_calib indices 1 to 9 in reading order: 1 is upper-left, 2 upper-center, up to 9
		/// lower-right. On load, the boxes are filled from m_calib, and some of them are filled
		/// only when points have been taught. Keystrokes in every coordinate box go through one
		/// shared filter. Help requests from the form go to m_calib.Vision.
		/// </summary>
		private System.Windows.Forms.PictureBox picPoints;
		private beldaNor.ecLabel lblXUpperLeft;
		private beldaNor.landaRen txtXUpperLeft;
		private beldaNor.landaRen txtYUpperLeft;
		private beldaNor.ecLabel lblYUpperLeft;
		private beldaNor.landaRen txtYUpperCenter;
		private beldaNor.ecLabel lblYUpperCenter;
		private beldaNor.landaRen txtXUpperCenter;
		private beldaNor.ecLabel lblXUpperCenter;
		private beldaNor.landaRen txtYUpperRight;
		private beldaNor.ecLabel lblYUpperRight;
		private beldaNor.landaRen txtXUpperRight;
		private beldaNor.ecLabel lblXUpperRight;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnOK;
		private beldaNor.landaRen txtYMiddleRight;
		private beldaNor.ecLabel lblYMiddleRight;
		private beldaNor.landaRen txtXMiddleRight;
		private beldaNor.ecLabel lblXMiddleRight;
		private beldaNor.landaRen txtYMiddleCenter;
		private beldaNor.ecLabel lblYMiddleCenter;
		private beldaNor.landaRen txtXMiddleCenter;
		private beldaNor.ecLabel lblXMiddleCenter;
		private beldaNor.landaRen txtYMiddleLeft;
		private beldaNor.ecLabel lblYMiddleLeft;
		private beldaNor.landaRen txtXMiddleLeft;
		private beldaNor.ecLabel lblXMiddleLeft;
		private beldaNor.landaRen txtYLowerRight;
		private beldaNor.ecLabel lblYLowerRight;
		private beldaNor.landaRen txtXLowerRight;
		private beldaNor.ecLabel lblXLowerRight;
		private beldaNor.landaRen txtYLowerCenter;
		private beldaNor.ecLabel lblYLowerCenter;
		private beldaNor.landaRen txtXLowerCenter;
		private beldaNor.ecLabel lblXLowerCenter;
		private beldaNor.landaRen txtYLowerLeft;
		private beldaNor.ecLabel lblYLowerLeft;
		private beldaNor.landaRen txtXLowerLeft;
		private beldaNor.ecLabel lblXLowerLeft;
		private beldaNor.ecLabel lblYAxis;
		private beldaNor.ecLabel lblXAxis;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Calibration object passed in by the caller. It is indexed 1 to 9 for the grid points and
		/// also supplies Vision for help. Load and both help handlers dereference it, so it must
		/// not be null.
		/// </summary>
		private jalmeTix.CCalib m_calib;
		public frmStatCalPoints(jalmeTix.CCalib calib) 
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				// The field is stored before the controls are built. If InitializeComponent
				// throws, the half-built form disposes itself and the exception is rethrown to the
				// caller.
				m_calib = calib;
				InitializeComponent();
			}
			catch { Dispose(); throw; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }

                }
            }
            finally
            {
                // Runs in finally so the base form is released even if disposing the component
                // container throws.
                base.Dispose(disposing);
            }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.picPoints = new System.Windows.Forms.PictureBox();
            this.lblXUpperLeft = new beldaNor.ecLabel();
            this.txtXUpperLeft = new beldaNor.landaRen();
            this.txtYUpperLeft = new beldaNor.landaRen();
            this.lblYUpperLeft = new beldaNor.ecLabel();
            this.txtYUpperCenter = new beldaNor.landaRen();
            this.lblYUpperCenter = new beldaNor.ecLabel();
            this.txtXUpperCenter = new beldaNor.landaRen();
            this.lblXUpperCenter = new beldaNor.ecLabel();
            this.txtYUpperRight = new beldaNor.landaRen();
            this.lblYUpperRight = new beldaNor.ecLabel();
            this.txtXUpperRight = new beldaNor.landaRen();
            this.lblXUpperRight = new beldaNor.ecLabel();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.txtYMiddleRight = new beldaNor.landaRen();
            this.lblYMiddleRight = new beldaNor.ecLabel();
            this.txtXMiddleRight = new beldaNor.landaRen();
            this.lblXMiddleRight = new beldaNor.ecLabel();
            this.txtYMiddleCenter = new beldaNor.landaRen();
            this.lblYMiddleCenter = new beldaNor.ecLabel();
            this.txtXMiddleCenter = new beldaNor.landaRen();
            this.lblXMiddleCenter = new beldaNor.ecLabel();
            this.txtYMiddleLeft = new beldaNor.landaRen();
            this.lblYMiddleLeft = new beldaNor.ecLabel();
            this.txtXMiddleLeft = new beldaNor.landaRen();
            this.lblXMiddleLeft = new beldaNor.ecLabel();
            this.txtYLowerRight = new beldaNor.landaRen();
            this.lblYLowerRight = new beldaNor.ecLabel();
            this.txtXLowerRight = new beldaNor.landaRen();
            this.lblXLowerRight = new beldaNor.ecLabel();
            this.txtYLowerCenter = new beldaNor.landaRen();
            this.lblYLowerCenter = new beldaNor.ecLabel();
            this.txtXLowerCenter = new beldaNor.landaRen();
            this.lblXLowerCenter = new beldaNor.ecLabel();
            this.txtYLowerLeft = new beldaNor.landaRen();
            this.lblYLowerLeft = new beldaNor.ecLabel();
            this.txtXLowerLeft = new beldaNor.landaRen();
            this.lblXLowerLeft = new beldaNor.ecLabel();
            this.lblYAxis = new beldaNor.ecLabel();
            this.lblXAxis = new beldaNor.ecLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // picPoints
            // 
            this.picPoints.BackColor = System.Drawing.Color.White;
            this.picPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPoints.Location = new System.Drawing.Point(4, 4);
            this.picPoints.Name = "picPoints";
            this.picPoints.Size = new System.Drawing.Size(448, 352);
            this.picPoints.TabIndex = 0;
            this.picPoints.TabStop = false;
            this.picPoints.Paint += new System.Windows.Forms.PaintEventHandler(this.picPoints_Paint);
            // 
            // lblXUpperLeft
            // 
            this.lblXUpperLeft.AutoSize = true;
            this.lblXUpperLeft.Location = new System.Drawing.Point(32, 68);
            this.lblXUpperLeft.Name = "lblXUpperLeft";
            this.lblXUpperLeft.Size = new System.Drawing.Size(17, 13);
            this.lblXUpperLeft.TabIndex = 1;
            this.lblXUpperLeft.Text = "X:";
            // 
            // txtXUpperLeft
            // 
            this.txtXUpperLeft.Location = new System.Drawing.Point(52, 64);
            this.txtXUpperLeft.Name = "txtXUpperLeft";
            this.txtXUpperLeft.Size = new System.Drawing.Size(68, 20);
            this.txtXUpperLeft.TabIndex = 2;
            this.txtXUpperLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // txtYUpperLeft
            // 
            this.txtYUpperLeft.Location = new System.Drawing.Point(52, 92);
            this.txtYUpperLeft.Name = "txtYUpperLeft";
            this.txtYUpperLeft.Size = new System.Drawing.Size(68, 20);
            this.txtYUpperLeft.TabIndex = 4;
            this.txtYUpperLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYUpperLeft
            // 
            this.lblYUpperLeft.AutoSize = true;
            this.lblYUpperLeft.Location = new System.Drawing.Point(32, 96);
            this.lblYUpperLeft.Name = "lblYUpperLeft";
            this.lblYUpperLeft.Size = new System.Drawing.Size(17, 13);
            this.lblYUpperLeft.TabIndex = 3;
            this.lblYUpperLeft.Text = "Y:";
            // 
            // txtYUpperCenter
            // 
            this.txtYUpperCenter.Location = new System.Drawing.Point(204, 92);
            this.txtYUpperCenter.Name = "txtYUpperCenter";
            this.txtYUpperCenter.Size = new System.Drawing.Size(68, 20);
            this.txtYUpperCenter.TabIndex = 8;
            this.txtYUpperCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYUpperCenter
            // 
            this.lblYUpperCenter.AutoSize = true;
            this.lblYUpperCenter.Location = new System.Drawing.Point(184, 96);
            this.lblYUpperCenter.Name = "lblYUpperCenter";
            this.lblYUpperCenter.Size = new System.Drawing.Size(17, 13);
            this.lblYUpperCenter.TabIndex = 7;
            this.lblYUpperCenter.Text = "Y:";
            // 
            // txtXUpperCenter
            // 
            this.txtXUpperCenter.Location = new System.Drawing.Point(204, 64);
            this.txtXUpperCenter.Name = "txtXUpperCenter";
            this.txtXUpperCenter.Size = new System.Drawing.Size(68, 20);
            this.txtXUpperCenter.TabIndex = 6;
            this.txtXUpperCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXUpperCenter
            // 
            this.lblXUpperCenter.AutoSize = true;
            this.lblXUpperCenter.Location = new System.Drawing.Point(184, 68);
            this.lblXUpperCenter.Name = "lblXUpperCenter";
            this.lblXUpperCenter.Size = new System.Drawing.Size(17, 13);
            this.lblXUpperCenter.TabIndex = 5;
            this.lblXUpperCenter.Text = "X:";
            // 
            // txtYUpperRight
            // 
            this.txtYUpperRight.Location = new System.Drawing.Point(352, 92);
            this.txtYUpperRight.Name = "txtYUpperRight";
            this.txtYUpperRight.Size = new System.Drawing.Size(68, 20);
            this.txtYUpperRight.TabIndex = 12;
            this.txtYUpperRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYUpperRight
            // 
            this.lblYUpperRight.AutoSize = true;
            this.lblYUpperRight.Location = new System.Drawing.Point(332, 96);
            this.lblYUpperRight.Name = "lblYUpperRight";
            this.lblYUpperRight.Size = new System.Drawing.Size(17, 13);
            this.lblYUpperRight.TabIndex = 11;
            this.lblYUpperRight.Text = "Y:";
            // 
            // txtXUpperRight
            // 
            this.txtXUpperRight.Location = new System.Drawing.Point(352, 64);
            this.txtXUpperRight.Name = "txtXUpperRight";
            this.txtXUpperRight.Size = new System.Drawing.Size(68, 20);
            this.txtXUpperRight.TabIndex = 10;
            this.txtXUpperRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXUpperRight
            // 
            this.lblXUpperRight.AutoSize = true;
            this.lblXUpperRight.Location = new System.Drawing.Point(332, 68);
            this.lblXUpperRight.Name = "lblXUpperRight";
            this.lblXUpperRight.Size = new System.Drawing.Size(17, 13);
            this.lblXUpperRight.TabIndex = 9;
            this.lblXUpperRight.Text = "X:";
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(236, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(140, 360);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtYMiddleRight
            // 
            this.txtYMiddleRight.Location = new System.Drawing.Point(354, 198);
            this.txtYMiddleRight.Name = "txtYMiddleRight";
            this.txtYMiddleRight.Size = new System.Drawing.Size(68, 20);
            this.txtYMiddleRight.TabIndex = 26;
            this.txtYMiddleRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYMiddleRight
            // 
            this.lblYMiddleRight.AutoSize = true;
            this.lblYMiddleRight.Location = new System.Drawing.Point(334, 202);
            this.lblYMiddleRight.Name = "lblYMiddleRight";
            this.lblYMiddleRight.Size = new System.Drawing.Size(17, 13);
            this.lblYMiddleRight.TabIndex = 25;
            this.lblYMiddleRight.Text = "Y:";
            // 
            // txtXMiddleRight
            // 
            this.txtXMiddleRight.Location = new System.Drawing.Point(354, 170);
            this.txtXMiddleRight.Name = "txtXMiddleRight";
            this.txtXMiddleRight.Size = new System.Drawing.Size(68, 20);
            this.txtXMiddleRight.TabIndex = 24;
            this.txtXMiddleRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXMiddleRight
            // 
            this.lblXMiddleRight.AutoSize = true;
            this.lblXMiddleRight.Location = new System.Drawing.Point(334, 174);
            this.lblXMiddleRight.Name = "lblXMiddleRight";
            this.lblXMiddleRight.Size = new System.Drawing.Size(17, 13);
            this.lblXMiddleRight.TabIndex = 23;
            this.lblXMiddleRight.Text = "X:";
            // 
            // txtYMiddleCenter
            // 
            this.txtYMiddleCenter.Location = new System.Drawing.Point(204, 198);
            this.txtYMiddleCenter.Name = "txtYMiddleCenter";
            this.txtYMiddleCenter.Size = new System.Drawing.Size(68, 20);
            this.txtYMiddleCenter.TabIndex = 22;
            this.txtYMiddleCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYMiddleCenter
            // 
            this.lblYMiddleCenter.AutoSize = true;
            this.lblYMiddleCenter.Location = new System.Drawing.Point(184, 202);
            this.lblYMiddleCenter.Name = "lblYMiddleCenter";
            this.lblYMiddleCenter.Size = new System.Drawing.Size(17, 13);
            this.lblYMiddleCenter.TabIndex = 21;
            this.lblYMiddleCenter.Text = "Y:";
            // 
            // txtXMiddleCenter
            // 
            this.txtXMiddleCenter.Location = new System.Drawing.Point(204, 170);
            this.txtXMiddleCenter.Name = "txtXMiddleCenter";
            this.txtXMiddleCenter.Size = new System.Drawing.Size(68, 20);
            this.txtXMiddleCenter.TabIndex = 20;
            this.txtXMiddleCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXMiddleCenter
            // 
            this.lblXMiddleCenter.AutoSize = true;
            this.lblXMiddleCenter.Location = new System.Drawing.Point(184, 174);
            this.lblXMiddleCenter.Name = "lblXMiddleCenter";
            this.lblXMiddleCenter.Size = new System.Drawing.Size(17, 13);
            this.lblXMiddleCenter.TabIndex = 19;
            this.lblXMiddleCenter.Text = "X:";
            // 
            // txtYMiddleLeft
            // 
            this.txtYMiddleLeft.Location = new System.Drawing.Point(54, 198);
            this.txtYMiddleLeft.Name = "txtYMiddleLeft";
            this.txtYMiddleLeft.Size = new System.Drawing.Size(68, 20);
            this.txtYMiddleLeft.TabIndex = 18;
            this.txtYMiddleLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYMiddleLeft
            // 
            this.lblYMiddleLeft.AutoSize = true;
            this.lblYMiddleLeft.Location = new System.Drawing.Point(34, 202);
            this.lblYMiddleLeft.Name = "lblYMiddleLeft";
            this.lblYMiddleLeft.Size = new System.Drawing.Size(17, 13);
            this.lblYMiddleLeft.TabIndex = 17;
            this.lblYMiddleLeft.Text = "Y:";
            // 
            // txtXMiddleLeft
            // 
            this.txtXMiddleLeft.Location = new System.Drawing.Point(54, 170);
            this.txtXMiddleLeft.Name = "txtXMiddleLeft";
            this.txtXMiddleLeft.Size = new System.Drawing.Size(68, 20);
            this.txtXMiddleLeft.TabIndex = 16;
            this.txtXMiddleLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXMiddleLeft
            // 
            this.lblXMiddleLeft.AutoSize = true;
            this.lblXMiddleLeft.Location = new System.Drawing.Point(34, 174);
            this.lblXMiddleLeft.Name = "lblXMiddleLeft";
            this.lblXMiddleLeft.Size = new System.Drawing.Size(17, 13);
            this.lblXMiddleLeft.TabIndex = 15;
            this.lblXMiddleLeft.Text = "X:";
            // 
            // txtYLowerRight
            // 
            this.txtYLowerRight.Location = new System.Drawing.Point(356, 304);
            this.txtYLowerRight.Name = "txtYLowerRight";
            this.txtYLowerRight.Size = new System.Drawing.Size(68, 20);
            this.txtYLowerRight.TabIndex = 38;
            this.txtYLowerRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYLowerRight
            // 
            this.lblYLowerRight.AutoSize = true;
            this.lblYLowerRight.Location = new System.Drawing.Point(336, 308);
            this.lblYLowerRight.Name = "lblYLowerRight";
            this.lblYLowerRight.Size = new System.Drawing.Size(17, 13);
            this.lblYLowerRight.TabIndex = 37;
            this.lblYLowerRight.Text = "Y:";
            // 
            // txtXLowerRight
            // 
            this.txtXLowerRight.Location = new System.Drawing.Point(356, 276);
            this.txtXLowerRight.Name = "txtXLowerRight";
            this.txtXLowerRight.Size = new System.Drawing.Size(68, 20);
            this.txtXLowerRight.TabIndex = 36;
            this.txtXLowerRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXLowerRight
            // 
            this.lblXLowerRight.AutoSize = true;
            this.lblXLowerRight.Location = new System.Drawing.Point(336, 280);
            this.lblXLowerRight.Name = "lblXLowerRight";
            this.lblXLowerRight.Size = new System.Drawing.Size(17, 13);
            this.lblXLowerRight.TabIndex = 35;
            this.lblXLowerRight.Text = "X:";
            // 
            // txtYLowerCenter
            // 
            this.txtYLowerCenter.Location = new System.Drawing.Point(204, 304);
            this.txtYLowerCenter.Name = "txtYLowerCenter";
            this.txtYLowerCenter.Size = new System.Drawing.Size(68, 20);
            this.txtYLowerCenter.TabIndex = 34;
            this.txtYLowerCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYLowerCenter
            // 
            this.lblYLowerCenter.AutoSize = true;
            this.lblYLowerCenter.Location = new System.Drawing.Point(184, 308);
            this.lblYLowerCenter.Name = "lblYLowerCenter";
            this.lblYLowerCenter.Size = new System.Drawing.Size(17, 13);
            this.lblYLowerCenter.TabIndex = 33;
            this.lblYLowerCenter.Text = "Y:";
            // 
            // txtXLowerCenter
            // 
            this.txtXLowerCenter.Location = new System.Drawing.Point(204, 276);
            this.txtXLowerCenter.Name = "txtXLowerCenter";
            this.txtXLowerCenter.Size = new System.Drawing.Size(68, 20);
            this.txtXLowerCenter.TabIndex = 32;
            this.txtXLowerCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXLowerCenter
            // 
            this.lblXLowerCenter.AutoSize = true;
            this.lblXLowerCenter.Location = new System.Drawing.Point(184, 280);
            this.lblXLowerCenter.Name = "lblXLowerCenter";
            this.lblXLowerCenter.Size = new System.Drawing.Size(17, 13);
            this.lblXLowerCenter.TabIndex = 31;
            this.lblXLowerCenter.Text = "X:";
            // 
            // txtYLowerLeft
            // 
            this.txtYLowerLeft.Location = new System.Drawing.Point(56, 304);
            this.txtYLowerLeft.Name = "txtYLowerLeft";
            this.txtYLowerLeft.Size = new System.Drawing.Size(68, 20);
            this.txtYLowerLeft.TabIndex = 30;
            this.txtYLowerLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblYLowerLeft
            // 
            this.lblYLowerLeft.AutoSize = true;
            this.lblYLowerLeft.Location = new System.Drawing.Point(36, 308);
            this.lblYLowerLeft.Name = "lblYLowerLeft";
            this.lblYLowerLeft.Size = new System.Drawing.Size(17, 13);
            this.lblYLowerLeft.TabIndex = 29;
            this.lblYLowerLeft.Text = "Y:";
            // 
            // txtXLowerLeft
            // 
            this.txtXLowerLeft.Location = new System.Drawing.Point(56, 276);
            this.txtXLowerLeft.Name = "txtXLowerLeft";
            this.txtXLowerLeft.Size = new System.Drawing.Size(68, 20);
            this.txtXLowerLeft.TabIndex = 28;
            this.txtXLowerLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoord_KeyPress);
            // 
            // lblXLowerLeft
            // 
            this.lblXLowerLeft.AutoSize = true;
            this.lblXLowerLeft.Location = new System.Drawing.Point(36, 280);
            this.lblXLowerLeft.Name = "lblXLowerLeft";
            this.lblXLowerLeft.Size = new System.Drawing.Size(17, 13);
            this.lblXLowerLeft.TabIndex = 27;
            this.lblXLowerLeft.Text = "X:";
            // 
            // lblYAxis
            // 
            this.lblYAxis.AutoSize = true;
            this.lblYAxis.BackColor = System.Drawing.SystemColors.Control;
            this.lblYAxis.Location = new System.Drawing.Point(16, 12);
            this.lblYAxis.Name = "lblYAxis";
            this.lblYAxis.Size = new System.Drawing.Size(20, 13);
            this.lblYAxis.TabIndex = 39;
            this.lblYAxis.Text = "+Y";
            // 
            // lblXAxis
            // 
            this.lblXAxis.AutoSize = true;
            this.lblXAxis.BackColor = System.Drawing.SystemColors.Control;
            this.lblXAxis.Location = new System.Drawing.Point(428, 332);
            this.lblXAxis.Name = "lblXAxis";
            this.lblXAxis.Size = new System.Drawing.Size(20, 13);
            this.lblXAxis.TabIndex = 40;
            this.lblXAxis.Text = "+X";
            // 
            // frmStatCalPoints
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(457, 388);
            this.Controls.Add(this.lblXAxis);
            this.Controls.Add(this.lblYAxis);
            this.Controls.Add(this.txtYLowerRight);
            this.Controls.Add(this.lblYLowerRight);
            this.Controls.Add(this.txtXLowerRight);
            this.Controls.Add(this.lblXLowerRight);
            this.Controls.Add(this.txtYLowerCenter);
            this.Controls.Add(this.lblYLowerCenter);
            this.Controls.Add(this.txtXLowerCenter);
            this.Controls.Add(this.lblXLowerCenter);
            this.Controls.Add(this.txtYLowerLeft);
            this.Controls.Add(this.lblYLowerLeft);
            this.Controls.Add(this.txtXLowerLeft);
            this.Controls.Add(this.lblXLowerLeft);
            this.Controls.Add(this.txtYMiddleRight);
            this.Controls.Add(this.lblYMiddleRight);
            this.Controls.Add(this.txtXMiddleRight);
            this.Controls.Add(this.lblXMiddleRight);
            this.Controls.Add(this.txtYMiddleCenter);
            this.Controls.Add(this.lblYMiddleCenter);
            this.Controls.Add(this.txtXMiddleCenter);
            this.Controls.Add(this.lblXMiddleCenter);
            this.Controls.Add(this.txtYMiddleLeft);
            this.Controls.Add(this.lblYMiddleLeft);
            this.Controls.Add(this.txtXMiddleLeft);
            this.Controls.Add(this.lblXMiddleLeft);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtYUpperRight);
            this.Controls.Add(this.lblYUpperRight);
            this.Controls.Add(this.txtXUpperRight);
            this.Controls.Add(this.lblXUpperRight);
            this.Controls.Add(this.txtYUpperCenter);
            this.Controls.Add(this.lblYUpperCenter);
            this.Controls.Add(this.txtXUpperCenter);
            this.Controls.Add(this.lblXUpperCenter);
            this.Controls.Add(this.txtYUpperLeft);
            this.Controls.Add(this.lblYUpperLeft);
            this.Controls.Add(this.txtXUpperLeft);
            this.Controls.Add(this.lblXUpperLeft);
            this.Controls.Add(this.picPoints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStatCalPoints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Teach Fixed Camera Calibration Points";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmStatCalPoints_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmStatCalPoints_HelpRequested);
            this.Load += new System.EventHandler(this.frmStatCalPoints_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void frmStatCalPoints_Load(object sender, System.EventArgs e)
		{
			// Captions are applied to the child controls first. The title is then replaced with
			// caption 1209, overriding the designer text.
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(1209);
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
            // Each ecLabel sitting directly on the form is moved onto the picture box with a
            // transparent background, so the drawn grid shows behind it. Its position is shifted
            // by the picture box offset (4,4) so it stays in place on screen. For example, a label
            // at (32,68) on the form becomes (28,64) inside the picture box.
            foreach (Control ctl in this.Controls)
            {
                if (ctl.GetType() == typeof(ecLabel))
                {
                    ctl.BackColor = System.Drawing.Color.Transparent;
                    ctl.Parent = this.picPoints;
                    ctl.Left = ctl.Left - this.picPoints.Left;
                    ctl.Top = ctl.Top - this.picPoints.Top;
                }
            }
            this.lblYAxis.BackColor = System.Drawing.Color.Transparent;
            this.lblYAxis.Parent = this.picPoints;
            this.lblYAxis.Left = this.lblYAxis.Left - this.picPoints.Left;
            this.lblYAxis.Top = this.lblYAxis.Top - this.picPoints.Top;
			// The left-column X values and bottom-row Y values are always shown, even before
			// points are taught. Values use three decimals, so 12.5 is shown as "12.500".
			this.txtXUpperLeft.Text = m_calib[1].X.ToString("0.000");
			this.txtXMiddleLeft.Text = m_calib[4].X.ToString("0.000");
			this.txtXLowerLeft.Text = m_calib[7].X.ToString("0.000");
			this.txtYLowerLeft.Text = m_calib[7].Y.ToString("0.000");
			this.txtYLowerCenter.Text = m_calib[8].Y.ToString("0.000");
			this.txtYLowerRight.Text = m_calib[9].Y.ToString("0.000");

			// The other twelve boxes are filled only when the calibration reports taught points;
			// otherwise they keep their designer text.
			if (m_calib.PointsTaught == true)
			{
				this.txtYUpperLeft.Text = m_calib[1].Y.ToString("0.000");
				this.txtYMiddleLeft.Text = m_calib[4].Y.ToString("0.000");
				this.txtXUpperCenter.Text = m_calib[2].X.ToString("0.000");
				this.txtYUpperCenter.Text = m_calib[2].Y.ToString("0.000");
				this.txtXUpperRight.Text = m_calib[3].X.ToString("0.000");
				this.txtYUpperRight.Text = m_calib[3].Y.ToString("0.000");
				this.txtXMiddleCenter.Text = m_calib[5].X.ToString("0.000");
				this.txtYMiddleCenter.Text = m_calib[5].Y.ToString("0.000");
				this.txtXMiddleRight.Text = m_calib[6].X.ToString("0.000");
				this.txtYMiddleRight.Text = m_calib[6].Y.ToString("0.000");
				this.txtXLowerCenter.Text = m_calib[8].X.ToString("0.000");
				this.txtXLowerRight.Text = m_calib[9].X.ToString("0.000");
			}
			// Scaling runs after the labels are reparented and the values are filled, and the
			// dialog is centered only after that.
			Utils.MyPerformScaling(this);
			CenterToParent();

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Draws nine targets, each a circle of radius 20 with a crosshair of half-length 10, in
		/// unscaled units. Their centers sit at x = 80, 230 and 380 and y = 32, 138 and 244,
		/// matching the text box layout. It then draws an X axis with an arrowhead at the right and
		/// a Y axis with an arrowhead at the top, 20 units in from the left and bottom edges.
		/// </summary>
		private void picPoints_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Pen pen = new Pen(System.Drawing.Color.Black);
			int xPos;
			int yPos = Utils.ScaleY(32);
			for (uint j = 0; j < 3; j++)
			{
				xPos = Utils.ScaleX(80);
				for (uint k = 0; k < 3; k++)
				{
					e.Graphics.DrawEllipse(pen, (xPos - Utils.ScaleX(20)), (yPos - Utils.ScaleY(20)), Utils.ScaleX(40), Utils.ScaleX(40));
					e.Graphics.DrawLine(pen, (xPos - Utils.ScaleX(10)), yPos, (Utils.ScaleX(10) + xPos), yPos);
					e.Graphics.DrawLine(pen, xPos, (yPos - Utils.ScaleY(10)), xPos, (Utils.ScaleY(10) + yPos));
					xPos = Utils.ScaleX(150) + xPos;
				}
				yPos = Utils.ScaleY(106) + yPos;
			}

			int startX = Utils.ScaleX(20);
			// This is measured from the current picture box height, so the X axis follows the box
			// after scaling; for the designer height of 352 it lies at 352 minus ScaleY(20).
			int startY = this.picPoints.Height - Utils.ScaleY(20);
			e.Graphics.DrawLine(pen, startX, startY, (this.picPoints.Width - Utils.ScaleX(24)), startY);
			int arrowX = this.picPoints.Width - Utils.ScaleX(24);
			e.Graphics.DrawLine(pen, (arrowX - Utils.ScaleX(4)), (startY - Utils.ScaleY(2)), arrowX, startY);
			e.Graphics.DrawLine(pen, (arrowX - Utils.ScaleX(4)), (Utils.ScaleY(2) + startY), arrowX, startY);
			startX = Utils.ScaleX(20);
			startY = Utils.ScaleY(20);
			e.Graphics.DrawLine(pen, startX, startY, startX, (this.picPoints.Height - Utils.ScaleY(20)));
			e.Graphics.DrawLine(pen, startX - Utils.ScaleX(2), Utils.ScaleY(4) + startY, startX, startY);
			e.Graphics.DrawLine(pen, Utils.ScaleX(2) + startX, Utils.ScaleY(4) + startY, startX, startY);
		}

		private void frmStatCalPoints_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling the event stops the default context-help cursor mode, and help topic 2580
			// opens instead.
			e.Cancel = true;
			m_calib.Vision.ShowHelp(2580);
		}

		private void frmStatCalPoints_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			m_calib.Vision.ShowHelp(2580);		
		}

		private void txtCoord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Ctrl+C (3), Backspace (8), Ctrl+V (22) and Ctrl+X (24) pass through unchanged so
			// copying, pasting and deleting still work.
			switch ((int)e.KeyChar)
			{
				case 3:
				case 8:
				case 22:
				case 24:
				{
					break;
				}
				default:
				{
					// If the character is not a digit, get rid of it.
					string strChr = e.KeyChar.ToString();
					// Each typed character is checked on its own, so digits, '.' and '-' are
					// accepted at any position and any number of times.
					if (!Char.IsDigit(e.KeyChar) && !(strChr == ".") && !(strChr == "-"))
					{
						// Replacing the character with '\0' makes the evmetec drop the keystroke.
						e.KeyChar = '\0';
					}
					break;
				}
			}
		}
	}
}
