/*
 * Event handlers for the ctlVisionGuide control, plus two small modal dialogs, one for naming a
 * new sequence and one for picking a calibration to delete. The toolbar and combo handlers return
 * without acting while m_initializing is set, so values loaded into controls by code do not reach
 * the vision object or the robot. Robot buttons and combos build command strings and send them
 * through Vision.RCIF. The brush picker's paint and mouse-down handlers repeat the same square
 * layout, so each click maps to the square that was drawn. Both dialogs only validate input and
 * set DialogResult.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using beldaNor;
using DorteZo;
using PropGridLibSh;
using UPNPLib;

namespace jalmeTix
{
	/// <summary>
	/// A Windows control that performs the following VisionGuide central functions:
	/// vision sequence building, testing, configuration 
	/// </summary>
	public partial class ctlVisionGuide : System.Windows.Forms.UserControl
	{
        private void tbarMgrVision_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            if (m_initializing)
            {
                return;
            }

            // The combo value is a whole percentage, so 150 gives a factor of 1.5. Only the image
            // zoom is kept in m_zoom; the model zoom below is applied but not stored.
            if (e.Tool.Key == "Zoom")
            {
                double zoom = (int)((Infragistics.Win.UltraWinToolbars.ComboBoxTool)e.Tool).Value / 100.0;
                m_zoom = zoom;
                SetZoom(zoom);
            }
            else if (e.Tool.Key == "ZoomModel")
            {
                double zoom = (int)((Infragistics.Win.UltraWinToolbars.ComboBoxTool)e.Tool).Value;
                SetModelZoom(zoom / 100.0);
            }
        }

        private void dgSeqProps_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
			// The grid row is used directly as an index into m_seqProps, so the grid and the list
			// must stay in the same order. A negative Row is skipped. The next four handlers
			// follow the same rule for their own grid and list.
			if(dgSeqProps.Row >= 0)
				m_helpID = m_seqProps[dgSeqProps.Row].HelpID;
        }

        private void dgSeqResults_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
			if(dgSeqResults.Row >= 0)
				m_helpID = m_seqResults[dgSeqResults.Row].HelpID;
        }

        private void dgObjResults_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
			if(dgObjResults.Row >= 0 )
				m_helpID = m_objResults[dgObjResults.Row].HelpID;
        }

        private void dgCalProps_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
			if(dgCalProps.Row >= 0)
				m_helpID = m_calProps[dgCalProps.Row].HelpID;
        }

        private void dgCalResults_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
        {
			if(dgCalResults.Row >= 0)
				m_helpID = m_calResults[dgCalResults.Row].HelpID;
        }

        private void picBrush_Paint(object sender, PaintEventArgs e)
        {
            Pen blackPen;
            SolidBrush activeBrush;
            
            // Every time the brush image is painted, fill the selected brush
            // red when drawing or white when erasing.
            
            blackPen = new Pen(Color.Black);
            activeBrush = new SolidBrush(Color.Red);
            
            Rectangle r = new Rectangle();
            CVision vision = Vision;

            // Squares are drawn only in Draw or Erase mode; in any other mode the picker stays
            // blank.
            if ((vision.Mouse.ModelEditMode == CVGMouse.EModelEditMode.Draw ||
                    vision.Mouse.ModelEditMode == CVGMouse.EModelEditMode.Erase))
            {
                if (vision.Mouse.ModelEditMode == CVGMouse.EModelEditMode.Draw)
                {
                    activeBrush.Color = Color.Red;
                }
                else
                {
                    activeBrush.Color = Color.White;
                }

                // xo - 2 is the square index (0 to 4). The loop produces unscaled squares at x =
                // 4, 14, 26, 40, 56 and y = 6, 5, 4, 3, 2, with sides 4, 6, 8, 10, 12, leaving a
                // 6-unit gap between squares. Every value passes through ScalePoint/ScaleSize
                // before drawing.
                int xo = 2;                
                int widthSum = 6;
                int side = 4;
                int height = 6;
                
                do
                {
                    Point location = beldaNor.Utils.ScalePoint(widthSum - xo, height);
                    r.Location = location;
                    Size size = beldaNor.Utils.ScaleSize(side, side);
                    r.Size = size;

                    e.Graphics.DrawRectangle(blackPen, r);

                    // Only the square whose index equals Mouse.BrushIndex is filled, which marks
                    // the current brush.
                    if (xo - 2 == Vision.Mouse.BrushIndex)
                    {
                        e.Graphics.FillRectangle(activeBrush, r);
                    }
                    // These two updates on widthSum add the old xo and then the new xo plus 6. For
                    // example, after the first square widthSum goes 6 → 8 → 17, so the next x is
                    // 17 − 3 = 14.
                    widthSum = xo + widthSum;
                    xo++;
                    height--;
                    side += 2;
                    widthSum = xo + widthSum + 6;
                }
                while (xo - 2 < 5);
            }
        }

        private void picBrush_MouseDown(object sender, MouseEventArgs e)
        {
            // Determine which brush has been pressed and update the brush indicator
            Rectangle r = new Rectangle();
            // This layout must match picBrush_Paint step for step, or clicks would select a
            // different square from the one drawn under the cursor.
            int xo = 2;            
            int widthSum = 6;
            int index = 0;
            int xx = e.X;
            int yy = e.Y;
            int side = 4;
            int height = 6;
            
            do
            {
                Point location = beldaNor.Utils.ScalePoint(widthSum - xo, height);
                r.Location = location;
                Size size = beldaNor.Utils.ScaleSize(side, side);
                r.Size = size;
                
                // The test includes the Right and Bottom edges, matching the outline DrawRectangle
                // paints one pixel past the rectangle size. The first square that contains the
                // point wins.
                if (xx >= r.Left && xx <= r.Right && yy >= r.Top && yy <= r.Bottom)
                {
                    Vision.Mouse.BrushIndex = index;                    
                    // Invalidate repaints the picker so the fill moves to the newly chosen brush.
                    // A click outside all five squares changes nothing.
                    m_picBrush.Invalidate();
                    return;
                }
                widthSum = xo + widthSum;
                xo++;
                height--;
                side += 2;
                widthSum = xo + widthSum + 6;
                index++;                
            }
            while (index < 5);
        }
        
        private void picVision_Paint(object sender, EventArgs e)
        {
            CVision vision = Vision;
            
            // NoPaint is cleared only around PaintImage and then set back to its earlier value, so
            // the model view repaints without changing the flag for other code.
            if (vision.ShowingModel){
                bool nopaint = vision.NoPaint;
                vision.NoPaint = false;
                Vision.PaintImage();
                Vision.NoPaint = nopaint;
            }
        }
        
        private void cmbLocal_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_initializing)
            {
                // int.Parse throws if the combo text is not an integer. The same applies to the
                // Tool and Arm combos below.
                Vision.RCIF.SetCurrentLocal(int.Parse(cmbLocal.Text));
            }            
        }

        private void cmbTool_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_initializing)
            {
				string cmd = String.Format("Tool {0}", int.Parse(cmbTool.Text));
                Vision.RCIF.ExecRobotCmd(cmd, true, true, 5000);
            }
        }

        private void cmbArm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_initializing)
            {
                string cmd = String.Format("Arm {0}", int.Parse(cmbArm.Text));
                Vision.RCIF.ExecRobotCmd(cmd, true, true, 5000);
            }
        }

        private void btnMotorOff_Click(object sender, System.EventArgs e)
        {
            btnMotorOff.Enabled = false;  // can't wait for verify
            // The button stays disabled after a zero return. A nonzero return is treated as
            // failure and enables it again.
            if (Vision.RCIF.ExecRobotCmd("MOTOR OFF", true, true, 5000) != 0)
            {
                btnMotorOff.Enabled = true;  // allow for retry
            }
            
        }

        private void btnMotorOn_Click(object sender, System.EventArgs e)
        {
            // Only an explicit No cancels. Any other answer goes on to send MOTOR ON.
            if ((Utils.AskYesNo(CCaptions.GetCaption(539)) == DialogResult.No))
            {
                btnMotorOn.Enabled = true;                
                return;
            }
            
            btnMotorOn.Enabled = false;  // can't wait for verify
            if (Vision.RCIF.ExecRobotCmd("MOTOR ON", true, true, 5000) != 0)
            {
                btnMotorOn.Enabled = true;  // allow for retry
            }
        }

        private void btnPowerLow_Click(object sender, System.EventArgs e)
        {
            Vision.RCIF.ExecRobotCmd("POWER LOW", true, true, 5000);
        }

        private void btnPowerHigh_Click(object sender, System.EventArgs e)
        {
            Vision.RCIF.ExecRobotCmd("POWER HIGH", true, true, 5000);
        }

        private void btnFreeAll_Click(object sender, System.EventArgs e)
        {
            Vision.RCIF.ExecRobotCmd("SFREE", true, true, 5000);
        }

        private void btnLockAll_Click(object sender, System.EventArgs e)
        {
            Vision.RCIF.ExecRobotCmd("SLOCK", true, true, 5000);
        }

        private void btnHome_Click(object sender, System.EventArgs e)
        {
            // HOME and MCAL run only after an explicit Yes. They go through ExecRobotMotionCmd
            // with the same string passed as both arguments.
            if (Utils.AskYesNo(CCaptions.GetCaption(405)) != DialogResult.Yes) return;
            
			string cmd = "HOME";
			Vision.RCIF.ExecRobotMotionCmd(cmd, cmd);
		}

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Vision.RCIF.ExecRobotCmd("RESET", true, true, 5000);
        }

        private void btnMcal_Click(object sender, System.EventArgs e)
        {
            if (Utils.AskYesNo(CCaptions.GetCaption(3376)) != DialogResult.Yes) return;
            
			string cmd = "MCAL";
			Vision.RCIF.ExecRobotMotionCmd(cmd, cmd);
		}

        private void chkJointFree_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!m_initializing)
            {
                ecCheckBox cb = (ecCheckBox)sender;
                string cmd;
				// The joint number is the last character of the checkbox text, so only
				// single-digit joints work. For example, "J3" checked sends "SFREE 3" and
				// unchecked sends "SLOCK 3". The handler reads sender, so it serves any checkbox
				// wired to it.
				int iJoint = int.Parse(cb.Text.Substring(cb.Text.Length - 1, 1));
				
                if ((cb.Checked))
                {
                    cmd = string.Format("SFREE {0}", iJoint);
                }
                else
                {
                    cmd = string.Format("SLOCK {0}", iJoint);
                }
                
                Vision.RCIF.ExecRobotCmd(cmd, true, true, 5000);
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e) {
            // base.Dispose(true) sits in finally, so it still runs if DisposeManaged throws.
            if (e) {                
                try {
                    DisposeManaged();
                }
                finally {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

	}

	/// <summary>
	/// Dialog that asks for a new sequence name and an optional sequence to copy from. It closes
	/// with OK only when the name is non-empty, does not start with a digit, and matches no
	/// existing sequence or calibration name.
	/// </summary>
	public class frmNewSequence : System.Windows.Forms.Form
	{
        private beldaNor.ecGroupBox gboxNewSequence;
        public beldaNor.landaRen txtName;
        private beldaNor.ecLabel lblName;
        private beldaNor.ecButton btnOK;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecLabel lblCopyFromExisting;
        public beldaNor.ecComboBox cmbCopySeq;
		private System.ComponentModel.Container components;
        private CVision m_vision;
		public frmNewSequence(CVision vision)
		{
			// If InitializeComponent throws, completed stays false and the half-built form is
			// disposed before the exception propagates.
			bool completed = false;
			try
			{
                m_vision = vision;

			    InitializeComponent();
				completed = true;
			}
			finally	
			{
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }
        
        private void InitializeComponent()
        {
            this.gboxNewSequence = new beldaNor.ecGroupBox();
            this.cmbCopySeq = new beldaNor.ecComboBox();
            this.lblCopyFromExisting = new beldaNor.ecLabel();
            this.txtName = new beldaNor.landaRen();
            this.lblName = new beldaNor.ecLabel();
            this.btnOK = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.gboxNewSequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxNewSequence
            // 
            this.gboxNewSequence.Controls.Add(this.cmbCopySeq);
            this.gboxNewSequence.Controls.Add(this.lblCopyFromExisting);
            this.gboxNewSequence.Controls.Add(this.txtName);
            this.gboxNewSequence.Controls.Add(this.lblName);
            this.gboxNewSequence.Location = new System.Drawing.Point(4, 0);
            this.gboxNewSequence.Name = "gboxNewSequence";
            this.gboxNewSequence.Size = new System.Drawing.Size(228, 180);
            this.gboxNewSequence.TabIndex = 0;
            this.gboxNewSequence.TabStop = false;
            // 
            // cmbCopySeq
            // 
            this.cmbCopySeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopySeq.FormattingEnabled = true;
            this.cmbCopySeq.IgnoreSelectionChange = false;
            this.cmbCopySeq.Location = new System.Drawing.Point(20, 116);
            this.cmbCopySeq.Name = "cmbCopySeq";
            this.cmbCopySeq.Size = new System.Drawing.Size(176, 21);
            this.cmbCopySeq.TabIndex = 3;
            // 
            // lblCopyFromExisting
            // 
            this.lblCopyFromExisting.AutoSize = true;
            this.lblCopyFromExisting.CaptionID = 2698;
            this.lblCopyFromExisting.Location = new System.Drawing.Point(20, 100);
            this.lblCopyFromExisting.Name = "lblCopyFromExisting";
            this.lblCopyFromExisting.Size = new System.Drawing.Size(145, 13);
            this.lblCopyFromExisting.TabIndex = 2;
            this.lblCopyFromExisting.Text = "&Copy from existing sequence:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(20, 52);
            this.txtName.MaxLength = 16;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(172, 20);
            this.txtName.TabIndex = 1;
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.CaptionID = 1219;
            this.lblName.Location = new System.Drawing.Point(16, 36);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(152, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Enter &name for new sequence:";
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(244, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(244, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewSequence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(333, 189);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxNewSequence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewSequence";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "New Sequence";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmNewSequence_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmNewSequence_HelpRequested);
            this.Load += new System.EventHandler(this.frmNewSequence_Load);
            this.gboxNewSequence.ResumeLayout(false);
            this.gboxNewSequence.PerformLayout();
            this.ResumeLayout(false);

        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The name cannot be empty or start with a digit. Letters, digits and underscore are
            // already enforced by txtName_KeyPress as keys are typed.
            if (!string.IsNullOrEmpty(txtName.Text) && (!char.IsDigit(txtName.Text[0])))
            {
                int ic;
                int n;
                
                // Sequences are indexed from 1 through m_vision[n]. Names are compared ignoring
                // case, so "Seq1" is rejected when "SEQ1" exists.
                for (n = 1; n <= m_vision.Sequences.Count; n++)
                {
                    if (string.Compare(txtName.Text, m_vision[n].Name, System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Utils.MsgBox(String.Format(CCaptions.GetCaption(1246), txtName.Text));
                        return;
                    }
                }
                
                // Calibration names share the same namespace, so a clash with a calibration gets
                // the same message as a clash with a sequence.
                for (ic = 1; ic <= m_vision.Calibs.Count; ic++)
                {
                    if (string.Compare(txtName.Text, m_vision.get_Calibs(ic).Name, System.StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Utils.MsgBox(String.Format(CCaptions.GetCaption(1246), txtName.Text));
                        return;
                    }
                }
                
                // DialogResult is set only after both checks pass. On any message above the dialog
                // stays open for another try.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Utils.MsgBox(CCaptions.GetCaption(1314));
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmNewSequence_Load(object sender, System.EventArgs e)
        {
            // Captions are loaded first; the dialog title then replaces the designer text.
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(1220);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            Utils.MyPerformScaling(this);
            this.CenterToParent();
            // Sorted is set before filling, so sequence names are listed alphabetically rather
            // than in collection order.
            cmbCopySeq.Sorted = true;
            int n;
            for (n = 1; n <= m_vision.Sequences.Count; n++)
            {
                cmbCopySeq.Items.Add(m_vision[n].Name);
            }
            txtName.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }

        private void frmNewSequence_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel stops the form from entering the context-help cursor mode and opens help
            // topic 100 directly.
            e.Cancel = true;
            m_vision.ShowHelp(100);
        }

        private void frmNewSequence_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            m_vision.ShowHelp(100);
        }

        private void txtName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                    // don't filter backspace and clipboard keys
                case '\u0003':
                case '\b':
                case '\u0016':
                case '\u0018':
                    return;
            }
            
            string s = e.KeyChar.ToString();
            
            if (!char.IsLetterOrDigit(e.KeyChar) && s != "_")
            {
                // Replacing the character with '\0' drops the keystroke. For example, a typed
                // space or '-' never reaches the text box.
                e.KeyChar = '\0';
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e) {
            if (e) {                
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }

	/// <summary>
	/// Dialog listing calibration names alphabetically. The Delete button stays disabled until an
	/// item is selected, and the dialog closes with OK after the user confirms. lstCals is public,
	/// so its selection can be read once the dialog has closed.
	/// </summary>
	public class frmDeleteCalib : System.Windows.Forms.Form
	{
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnDelete;
        private beldaNor.ecGroupBox gboxDeleteSequence;
        public System.Windows.Forms.ListBox lstCals;
        private beldaNor.ecLabel lblSelectSequence;
		private System.ComponentModel.Container components;
        private CVision m_vision;
		public frmDeleteCalib(CVision vision)
		{
			bool completed = false;
			try
			{
                m_vision = vision;

				InitializeComponent();
				completed = true;
			}
			finally	
			{
				if (!completed)
				{
					base.Dispose(true);
				}
			}
		}

        private void DisposeComponents()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.btnCancel = new beldaNor.ecButton();
            this.btnDelete = new beldaNor.ecButton();
            this.gboxDeleteSequence = new beldaNor.ecGroupBox();
            this.lstCals = new System.Windows.Forms.ListBox();
            this.lblSelectSequence = new beldaNor.ecLabel();
            this.gboxDeleteSequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(232, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.CaptionID = 5;
            this.btnDelete.Location = new System.Drawing.Point(232, 13);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gboxDeleteSequence
            // 
            this.gboxDeleteSequence.Controls.Add(this.lstCals);
            this.gboxDeleteSequence.Controls.Add(this.lblSelectSequence);
            this.gboxDeleteSequence.Location = new System.Drawing.Point(4, 0);
            this.gboxDeleteSequence.Name = "gboxDeleteSequence";
            this.gboxDeleteSequence.Size = new System.Drawing.Size(216, 196);
            this.gboxDeleteSequence.TabIndex = 3;
            this.gboxDeleteSequence.TabStop = false;
            // 
            // lstCals
            // 
            this.lstCals.FormattingEnabled = true;
            this.lstCals.Location = new System.Drawing.Point(16, 36);
            this.lstCals.Name = "lstCals";
            this.lstCals.Size = new System.Drawing.Size(184, 147);
            this.lstCals.TabIndex = 1;
            this.lstCals.SelectedIndexChanged += new System.EventHandler(this.lstCals_SelectedIndexChanged);
            // 
            // lblSelectSequence
            // 
            this.lblSelectSequence.AutoSize = true;
            this.lblSelectSequence.CaptionID = 3162;
            this.lblSelectSequence.Location = new System.Drawing.Point(12, 20);
            this.lblSelectSequence.Name = "lblSelectSequence";
            this.lblSelectSequence.Size = new System.Drawing.Size(135, 13);
            this.lblSelectSequence.TabIndex = 0;
            this.lblSelectSequence.Text = "&Select calibration to delete:";
            // 
            // frmDeleteCalib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(325, 202);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.gboxDeleteSequence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteCalib";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Delete Calibration";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmDeleteCalib_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmDeleteCalib_HelpRequested);
            this.Load += new System.EventHandler(this.frmDeleteCalib_Load);
            this.gboxDeleteSequence.ResumeLayout(false);
            this.gboxDeleteSequence.PerformLayout();
            this.ResumeLayout(false);

        }

        private void lstCals_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Delete is enabled on the first selection change and is not disabled again while the
            // dialog is open.
            btnDelete.Enabled = true;
        }

        private void frmDeleteCalib_Load(object sender, System.EventArgs e)
        {
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(2618);
            this.AcceptButton = this.btnDelete;
            this.CancelButton = this.btnCancel;
            Utils.MyPerformScaling(this);
            // Delete starts disabled, so lstCals.SelectedItem is set by the time btnDelete_Click
            // can run from the button.
            btnDelete.Enabled = false;
            lstCals.Sorted = true;
            int n;
            for (n = 1; n <= m_vision.Calibs.Count; n++)
            {
                // Calibrations are indexed from 1 through get_Calibs, as in frmNewSequence.
                lstCals.Items.Add(m_vision.get_Calibs(n).Name);
            }
            Utils.CenterOnScreen(this);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // The confirmation text is formatted with the selected name. Only No cancels; any
            // other answer closes the dialog with OK.
            if (Utils.AskYesNo(System.String.Format(CCaptions.GetCaption(1106), lstCals.SelectedItem)) == DialogResult.No)
            {
                return;
            }
            
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmDeleteCalib_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // As in frmNewSequence, Cancel skips context-help mode and opens topic 68 directly.
            e.Cancel = true;
            m_vision.ShowHelp(68);
        }

        private void frmDeleteCalib_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            m_vision.ShowHelp(68);
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e) {
            if (e) {                
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }
    }
}
