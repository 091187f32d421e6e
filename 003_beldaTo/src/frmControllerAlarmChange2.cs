/*
 * A modal dialog shows a component and part name supplied by the caller, lets the user pick an
 * installation date, and hands that date back through InstallationDate with DialogResult OK. The
 * caller sets ComponentName and PartName before showing the form, because the Load handler copies
 * them into the labels. A grid draw filter in the same file draws a horizontal separator across
 * the top of every eighth row's cell area. Each separator is black on multiples of 16 and dark
 * gray otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace beldaTo
{
    /// -----------------------------------------------------------------------------
    /// <summary>
    ///     This form change maintenance part and the install date.
    /// </summary>
    /// -----------------------------------------------------------------------------
    public class frmControllerAlarmChange2 : System.Windows.Forms.Form
    {
        #region DESIGN
        private beldaNor.ecGroupBox gboxChangePart;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnOK;
        private beldaNor.ecLabel lblComponent;
        private beldaNor.ecLabel lblComponentLabel;
        private beldaNor.ecLabel lblMsg;
        private beldaNor.ecLabel lblInstallDate;
        private System.Windows.Forms.DateTimePicker dateInstall;
        private beldaNor.ecLabel lblPart;
        private beldaNor.ecLabel lblPartLabel;
        #endregion

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Read only in the Load handler, so a value set after the form has loaded is never shown.
        /// </summary>
        public string ComponentName;
        public string PartName;
        /// <summary>
        /// Assigned only when OK is clicked; after Cancel it keeps whatever value it had before,
        /// default(DateTime) unless the caller set one.
        /// </summary>
        public DateTime InstallationDate;
        public frmControllerAlarmChange2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region DESIGNER
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gboxChangePart = new beldaNor.ecGroupBox();
            this.lblPart = new beldaNor.ecLabel();
            this.lblPartLabel = new beldaNor.ecLabel();
            this.lblMsg = new beldaNor.ecLabel();
            this.lblInstallDate = new beldaNor.ecLabel();
            this.dateInstall = new System.Windows.Forms.DateTimePicker();
            this.lblComponent = new beldaNor.ecLabel();
            this.lblComponentLabel = new beldaNor.ecLabel();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.gboxChangePart.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxChangePart
            // 
            this.gboxChangePart.Controls.Add(this.lblPart);
            this.gboxChangePart.Controls.Add(this.lblPartLabel);
            this.gboxChangePart.Controls.Add(this.lblMsg);
            this.gboxChangePart.Controls.Add(this.lblInstallDate);
            this.gboxChangePart.Controls.Add(this.dateInstall);
            this.gboxChangePart.Controls.Add(this.lblComponent);
            this.gboxChangePart.Controls.Add(this.lblComponentLabel);
            this.gboxChangePart.Location = new System.Drawing.Point(8, 0);
            this.gboxChangePart.Name = "gboxChangePart";
            this.gboxChangePart.Size = new System.Drawing.Size(236, 160);
            this.gboxChangePart.TabIndex = 0;
            this.gboxChangePart.TabStop = false;
            // 
            // lblPart
            // 
            this.lblPart.AutoSize = true;
            this.lblPart.Location = new System.Drawing.Point(88, 44);
            this.lblPart.Name = "lblPart";
            this.lblPart.Size = new System.Drawing.Size(40, 13);
            this.lblPart.TabIndex = 25;
            this.lblPart.Text = "Battery";
            // 
            // lblPartLabel
            // 
            this.lblPartLabel.AutoSize = true;
            this.lblPartLabel.Location = new System.Drawing.Point(12, 44);
            this.lblPartLabel.Name = "lblPartLabel";
            this.lblPartLabel.Size = new System.Drawing.Size(29, 13);
            this.lblPartLabel.TabIndex = 24;
            this.lblPartLabel.Text = "Part:";
            // 
            // lblMsg
            // 
            this.lblMsg.CaptionID = 3472;
            this.lblMsg.Location = new System.Drawing.Point(12, 80);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(212, 36);
            this.lblMsg.TabIndex = 21;
            this.lblMsg.Text = "Enter the date when the new part was installed:";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstallDate
            // 
            this.lblInstallDate.AutoSize = true;
            this.lblInstallDate.CaptionID = 3444;
            this.lblInstallDate.Location = new System.Drawing.Point(12, 124);
            this.lblInstallDate.Name = "lblInstallDate";
            this.lblInstallDate.Size = new System.Drawing.Size(86, 13);
            this.lblInstallDate.TabIndex = 20;
            this.lblInstallDate.Text = "Installation Date:";
            // 
            // dateInstall
            // 
            this.dateInstall.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInstall.Location = new System.Drawing.Point(104, 120);
            this.dateInstall.Name = "dateInstall";
            this.dateInstall.Size = new System.Drawing.Size(112, 20);
            this.dateInstall.TabIndex = 19;
            // 
            // lblComponent
            // 
            this.lblComponent.AutoSize = true;
            this.lblComponent.Location = new System.Drawing.Point(88, 20);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(51, 13);
            this.lblComponent.TabIndex = 18;
            this.lblComponent.Text = "Controller";
            // 
            // lblComponentLabel
            // 
            this.lblComponentLabel.AutoSize = true;
            this.lblComponentLabel.CaptionID = 3443;
            this.lblComponentLabel.Location = new System.Drawing.Point(12, 20);
            this.lblComponentLabel.Name = "lblComponentLabel";
            this.lblComponentLabel.Size = new System.Drawing.Size(64, 13);
            this.lblComponentLabel.TabIndex = 17;
            this.lblComponentLabel.Text = "Component:";
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(136, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(36, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmControllerAlarmChange2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 199);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxChangePart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmControllerAlarmChange2";
            this.Text = "Change Maintenance Part";
            this.Load += new System.EventHandler(this.frmControllerAlarmChange2_Load);
            this.gboxChangePart.ResumeLayout(false);
            this.gboxChangePart.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            DateTime dt;

            // Value carries a time of day as well as the date; the Short format changes only what
            // is displayed.
            dt = dateInstall.Value;
            InstallationDate = dt;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void frmControllerAlarmChange2_Load(System.Object sender, System.EventArgs e)
        {
            // Lets the Escape key trigger btnCancel, so closing by keyboard also yields
            // DialogResult.Cancel.
            this.CancelButton = this.btnCancel;
            beldaNor.CCaptions.LoadCaptions(this.Controls);
            this.Text = beldaNor.CCaptions.GetCaption(3442);

            // Assigned after LoadCaptions, so these caller-supplied names are the final label text
            // whatever caption loading did to the controls.
            this.lblComponent.Text = ComponentName;
            this.lblPart.Text = PartName;
            // Scaling runs before centering so the centered position uses the form's final scaled
            // size.
            beldaNor.Utils.MyPerformScaling(this);
            beldaNor.Utils.CenterOnScreen(this);
        }
    }

    /// -----------------------------------------------------------------------------
    /// <summary> Interface that makes it possible to draw lines between cells. </summary>
    /// -----------------------------------------------------------------------------
    class MyGridDrawFilter : Infragistics.Win.IUIElementDrawFilter
    {
        private System.Drawing.Pen m_borderPen;
        private Infragistics.Win.DrawPhase m_drawPhase;
        private System.Type m_elementType;

        public MyGridDrawFilter()
        {
            Color borderPenColor = Color.Black;
            
            // A single pen is reused for every call, and its color is reset before each line is
            // drawn.
            m_borderPen = new Pen(borderPenColor, 1);
            m_drawPhase = (Infragistics.Win.DrawPhase)256;
            m_elementType = typeof(Infragistics.Win.UltraWinGrid.RowCellAreaUIElement);
        }//MyGridDrawFilter

        public Type ElementType
        {
            get { return m_elementType; }
            set { m_elementType = value; }
        }//ElementType
        public Infragistics.Win.DrawPhase FilterDrawPhase
        {
            set { m_drawPhase = value; }
        }//FilterDrawPhase

        public virtual bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            int rowNumber;
            Infragistics.Win.UltraWinGrid.UltraGridRow ultraRow = null;


            // Requires the element's context to be an UltraGridRow, which the row cell area
            // element type is expected to give.
            ultraRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)drawParams.Element.GetContext();

            // The first cell must hold a boxed int; any other value type makes this cast throw.
            rowNumber = (int)ultraRow.Cells[0].Value;

            // Row 0 is skipped. For example, 8 and 24 get a dark gray line, 16 and 32 get a black
            // one, and 12 gets none.
            if (rowNumber != 0 && rowNumber % 8 == 0)
            {
                if (rowNumber % 16 == 0)
                {
                    m_borderPen.Color = Color.Black;
                }
                else
                {
                    m_borderPen.Color = Color.DarkGray;
                }
                Rectangle rect = drawParams.Element.Rect;


                // The line spans the rectangle's top edge, left to right, so the separator sits
                // above the marked row.
                Point corner = new Point(rect.Left,rect.Top);
                Point target = new Point(rect.Right, rect.Top);

                //draw line across the top of the rect.
                drawParams.Graphics.DrawLine(m_borderPen, corner, target);

                // True reports that the filter drew for this phase; false leaves the element to
                // its default drawing.
                return true;
            }
            else
            {
                return false;
            }
        }//DrawElement
    }
}
