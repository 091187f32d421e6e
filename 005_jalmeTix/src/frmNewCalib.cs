/*
 * A modal dialog that asks for a name for a new calibration. txtName_KeyPress filters typed
 * characters. btnOK_Click sets DialogResult to OK only when the name is non-empty, does not start
 * with a digit, and matches no existing calibration or sequence name in m_vision, ignoring case.
 * On load the form applies captions and scaling and centers itself on its parent. Both help paths
 * open the same help topic through m_vision.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using beldaNor;

namespace jalmeTix
{
    // Token: 0x02000019 RID: 25
    public class frmNewCalib : Form
    {
        // Token: 0x0400009A RID: 154
        private ecButton btnCancel;

        // Token: 0x0400009B RID: 155
        private ecButton btnOK;

        // Token: 0x0400009C RID: 156
        private ecGroupBox gboxNewSequence;

        // Token: 0x0400009D RID: 157
        public landaRen txtName;

        // Token: 0x0400009E RID: 158
        private ecLabel lblName;

        // Token: 0x0400009F RID: 159
        private Container components;

        /// <summary>
        /// Supplies the language ID, the help display and the calibration and sequence lists used
        /// for the duplicate check.
        /// </summary>
        private CVision m_vision;

        // Token: 0x0600012D RID: 301
        public frmNewCalib(CVision vision)
        {
            // flag stays false if InitializeComponent throws, so the finally block disposes the
            // partly built form before the exception propagates.
            bool flag = false;
            try
            {
                this.m_vision = vision;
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

        // Token: 0x0600012E RID: 302
        private void DisposeComponents()
        {
            // The field is read into a local once, so the null check and the Dispose call act on
            // the same container.
            Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        // Token: 0x0600012F RID: 303
        private void InitializeComponent()
        {
            this.btnCancel = new ecButton();
            this.btnOK = new ecButton();
            this.gboxNewSequence = new ecGroupBox();
            this.txtName = new landaRen();
            this.lblName = new ecLabel();
            this.gboxNewSequence.SuspendLayout();
            base.SuspendLayout();
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new Point(0xec, 0x2c);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new Point(0xec, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x18);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.gboxNewSequence.Controls.Add(this.txtName);
            this.gboxNewSequence.Controls.Add(this.lblName);
            this.gboxNewSequence.Location = new Point(4, 0);
            this.gboxNewSequence.Name = "gboxNewSequence";
            this.gboxNewSequence.Size = new Size(0xe0, 100);
            this.gboxNewSequence.TabIndex = 3;
            this.gboxNewSequence.TabStop = false;
            this.txtName.Location = new Point(20, 0x34);
            this.txtName.MaxLength = 0x10;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0xac, 20);
            this.txtName.TabIndex = 1;
            this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
            this.lblName.CaptionID = 0x4c2;
            this.lblName.Location = new Point(0x10, 0x24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0xb0, 0x10);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Enter &name for new calibration:";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(0x144, 0x69);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.gboxNewSequence);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.HelpButton = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmNewCalib";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "New Calibration";
            base.HelpButtonClicked += new CancelEventHandler(this.frmNewCalib_HelpButtonClicked);
            base.HelpRequested += new HelpEventHandler(this.frmNewCalib_HelpRequested);
            base.Load += new EventHandler(this.frmNewCalib_Load);
            this.gboxNewSequence.ResumeLayout(false);
            this.gboxNewSequence.PerformLayout();
            base.ResumeLayout(false);
        }

        // Token: 0x06000130 RID: 304
        private void frmNewCalib_Load(object sender, EventArgs e)
        {
            // Captions are loaded before the title is read from caption 0x4c1, so the title comes
            // from the caption table and not from the designer text.
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(0x4c1);
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            Utils.MyPerformScaling(this);
            base.CenterToParent();
            // For LangID 2 or 3 the label is doubled in height and moved up by its old height, so
            // its bottom edge stays above the evmetec.
            if (this.m_vision.LangID >= 2 && this.m_vision.LangID <= 3)
            {
                this.lblName.Top -= this.lblName.Height;
                this.lblName.Height *= 2;
            }
            // Disabling the IME keeps composed input from bypassing the per-key filter in
            // txtName_KeyPress.
            this.txtName.ImeMode = ImeMode.Disable;
        }

        // Token: 0x06000131 RID: 305
        private void btnOK_Click(object sender, EventArgs e)
        {
            // For example, "2ndCal" or an empty box shows message 0x768, and the dialog stays
            // open.
            if (!string.IsNullOrEmpty(this.txtName.Text) && !char.IsDigit(this.txtName.Text[0]))
            {
                // Both collections are indexed from 1. A match in either one, such as "calib1"
                // when "CALIB1" exists, shows the duplicate message and returns without closing.
                for (int i = 1; i <= this.m_vision.Calibs.Count; i++)
                {
                    if (string.Compare(this.txtName.Text, this.m_vision.get_Calibs(i).Name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Utils.MsgBox(string.Format(CCaptions.GetCaption(0x4e3), this.txtName.Text));
                        return;
                    }
                }
                for (int j = 1; j <= this.m_vision.Sequences.Count; j++)
                {
                    if (string.Compare(this.txtName.Text, this.m_vision[j].Name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        Utils.MsgBox(string.Format(CCaptions.GetCaption(0x4e3), this.txtName.Text));
                        return;
                    }
                }
                // Setting DialogResult closes the dialog when it is shown modally.
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                Utils.MsgBox(CCaptions.GetCaption(0x768));
            }
        }

        // Token: 0x06000132 RID: 306
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        // Token: 0x06000133 RID: 307
        private void frmNewCalib_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event stops the default question-mark help mode, and help topic 0x43
            // opens directly instead.
            e.Cancel = true;
            this.m_vision.ShowHelp(0x43);
        }

        // Token: 0x06000134 RID: 308
        private void frmNewCalib_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.m_vision.ShowHelp(0x43);
        }

        // Token: 0x06000135 RID: 309
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl+C, Backspace, Ctrl+V and Ctrl+X pass unchanged, so editing and clipboard keys
            // keep working.
            switch (e.KeyChar)
            {
                case '\u0003':
                case '\b':
                case '\u0016':
                case '\u0018':
                    return;
            }
            // Only letters, digits and underscore are kept. Any other typed character is replaced
            // by '\0', which discards the key.
            if (!char.IsLetterOrDigit(e.KeyChar) && !(e.KeyChar.ToString() == "_"))
            {
                e.KeyChar = '\0';
            }
        }

        // Token: 0x06000136 RID: 310
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose is reached in both branches, and in the disposing branch the finally
            // block reaches it even if disposing the components throws.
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
    }
}
