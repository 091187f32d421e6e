/*
 * Modal dialog for text input. The caller sets Title, Prompt and InputText before showing it, and
 * the Load handler copies them into the form. OK copies the typed text back into InputText, and
 * Cancel replaces InputText with "@". Either button sets DialogResult, which ends the modal loop.
 */
namespace renleRio 
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using beldaNor;

    /// <summary>
    /// frmInputBox Class
    /// </summary>
    public class frmInputBox : Form 
    {
        private ecButton btnCancel;
        private ecButton btnOK;
        private ecLabel lblPrompt;
        private landaRen txtInput;

        private Container components;
        
        /// <summary>
        /// Default InputText property
        /// </summary>
        /// 
        public string InputText;
        
        /// <summary>
        /// Prompt property
        /// </summary>
        /// 
        public string Prompt;
        
        /// <summary>
        /// Title property
        /// </summary>
        /// 
        public string Title;

        /// <summary>
        /// Constructor for frmInputBox
        /// </summary>
        public frmInputBox() 
        {
            // If InitializeComponent throws, the finally block disposes the form through the base
            // class before the exception propagates.
            bool flag = false;
            try 
            {
                InitializeComponent();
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

        /// <summary>
        /// Called only from Dispose(true), to dispose the designer container when one exists.
        /// </summary>
        private void _Finalize() 
        {
            if (components != null) 
            {
                IDisposable disposable = components;
                if (disposable != null) 
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Initializes all of the stuff on the Form
        /// </summary>
        /// 
        private void InitializeComponent() 
        {
            btnCancel  = new ecButton();
            btnOK  = new ecButton();
            lblPrompt  = new ecLabel();
            txtInput  = new landaRen();
            this.SuspendLayout();

            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new Point(0xbc, 0x2c);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x50, 0x18);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new Point(0xbc, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x50, 0x18);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(btnOK_Click);
            
            this.lblPrompt.CaptionID = 15;
            this.lblPrompt.Location = new Point(8, 8);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(0xac, 120);
            this.lblPrompt.TabIndex = 0;
            
            this.txtInput.Location = new Point(4, 0x84);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(0x108, 20);
            this.txtInput.TabIndex = 1;
            
            SizeF scale = new SizeF(6f, 13f);
            this.AutoScaleDimensions = scale;
            this.AutoScaleMode = AutoScaleMode.Font;

            Size size = new Size(0x113, 159);
            this.ClientSize = size;

            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.Text = "InputBox";
            this.Load += new EventHandler(frmInputBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmInputBox_Load(object sender, EventArgs e) 
        {
            beldaNor.CCaptions.LoadCaptions(this.Controls);
            // Title, Prompt and InputText are copied in at load time, after LoadCaptions, so
            // values set before ShowDialog appear in the form and replace any text the caption
            // pass gave those controls.
            this.Text = this.Title;
            beldaNor.Utils.MyPerformScaling(this);
            this.CenterToParent();
            // Enter then clicks OK and Escape clicks Cancel.
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            this.lblPrompt.Text = this.Prompt;
            this.txtInput.Text = this.InputText;
        }

        private void btnOK_Click(object sender, EventArgs e) 
        {
            this.InputText = this.txtInput.Text;
            // Setting DialogResult closes the modal dialog and becomes the value that ShowDialog
            // returns.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) 
        {
            // Cancel overwrites InputText with "@" in place of the typed text or the default.
            this.InputText = "@";
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The form dispose override
        /// </summary>
        /// 
        protected override void Dispose(bool disposing) 
        {
            if (disposing) 
            {
                try 
                {
                    this._Finalize();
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
