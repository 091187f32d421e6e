/*
 * Runs a five-page wizard that defines a robot tool offset. The user picks a tool number, then
 * jogs the robot to one reference point in two or three poses through a robot manager dialog, and
 * the form computes the offset from the recorded positions. The Next, Back and Teach buttons
 * change the shared m_step counter; each change selects tab m_step - 1 and calls InitStepData,
 * which sets the button states. On the last page InitStepData also computes the offset and sends
 * it with a TLSET command. Only the ER5I robot type uses the third pose; other types skip page
 * four in both directions. If the form closes without Finish after the new definition was sent,
 * FormClosed writes back the previous definition or clears the tool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;
using TalbeTo;

namespace beldaTo
{
    internal class frmToolWizard : System.Windows.Forms.Form
    {
        public frmToolWizard()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();


            //Add any initialization after the InitializeComponent() call
        }

        //Form overrides dispose to clean up the component list.
        private void ht()
        {
            if ((components != null))
            {
                components.Dispose();
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.Container components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab1 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab2 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab3 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab4 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTab5 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab[] tempUltraTab;
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep1 = new beldaNor.ecGroupBox();
            this.cmbToolNumber = new beldaNor.ecComboBox();
            this.lblSelectToolNumber = new beldaNor.ecLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep2 = new beldaNor.ecGroupBox();
            this.lblStep2 = new beldaNor.ecLabel();
            this.picStep2 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep3 = new beldaNor.ecGroupBox();
            this.lblStep3 = new beldaNor.ecLabel();
            this.picStep3 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep4 = new beldaNor.ecGroupBox();
            this.lblStep4 = new beldaNor.ecLabel();
            this.picStep4 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxFinish = new beldaNor.ecGroupBox();
            this.lblToolFinish = new beldaNor.ecLabel();
            this.lblNewDef = new beldaNor.ecLabel();
            this.lblPrevDef = new beldaNor.ecLabel();
            this.lblNewDefLabel = new beldaNor.ecLabel();
            this.lblPrevDefLabel = new beldaNor.ecLabel();
            this.lblToolDefined = new beldaNor.ecLabel();
            this.btnTeach = new beldaNor.ecButton();
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnFinish = new beldaNor.ecButton();
            this.btnNext = new beldaNor.ecButton();
            this.btnPrevious = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            UltraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            UltraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            UltraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            UltraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxStep1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxStep4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep4)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.SuspendLayout();
            //
            //ultraTabPageControl1
            //
            this.ultraTabPageControl1.Controls.Add(this.gboxStep1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(512, 284);
            //
            //gboxStep1
            //
            this.gboxStep1.CaptionID = 2806;
            this.gboxStep1.Controls.Add(this.cmbToolNumber);
            this.gboxStep1.Controls.Add(this.lblSelectToolNumber);
            this.gboxStep1.Location = new System.Drawing.Point(0, 0);
            this.gboxStep1.Name = "gboxStep1";
            this.gboxStep1.Size = new System.Drawing.Size(508, 284);
            this.gboxStep1.TabIndex = 0;
            this.gboxStep1.TabStop = false;
            this.gboxStep1.Text = "Step 1: Select Tool Number";
            //
            //cmbToolNumber
            //
            this.cmbToolNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToolNumber.FormattingEnabled = true;
            this.cmbToolNumber.IgnoreSelectionChange = false;
            this.cmbToolNumber.Location = new System.Drawing.Point(292, 128);
            this.cmbToolNumber.Name = "cmbToolNumber";
            this.cmbToolNumber.Size = new System.Drawing.Size(44, 21);
            this.cmbToolNumber.TabIndex = 1;
            this.cmbToolNumber.SelectedIndexChanged += new System.EventHandler(this.cmbToolNumber_SelectedIndexChanged);
            //
            //lblSelectToolNumber
            //
            this.lblSelectToolNumber.AutoSize = true;
            this.lblSelectToolNumber.CaptionID = 2807;
            this.lblSelectToolNumber.Location = new System.Drawing.Point(140, 132);
            this.lblSelectToolNumber.Name = "lblSelectToolNumber";
            this.lblSelectToolNumber.Size = new System.Drawing.Size(142, 13);
            this.lblSelectToolNumber.TabIndex = 0;
            this.lblSelectToolNumber.Text = "&Select tool number to define:";
            //
            //ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.gboxStep2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(512, 284);
            //
            //gboxStep2
            //
            this.gboxStep2.CaptionID = 2808;
            this.gboxStep2.Controls.Add(this.lblStep2);
            this.gboxStep2.Controls.Add(this.picStep2);
            this.gboxStep2.Location = new System.Drawing.Point(0, 0);
            this.gboxStep2.Name = "gboxStep2";
            this.gboxStep2.Size = new System.Drawing.Size(508, 284);
            this.gboxStep2.TabIndex = 0;
            this.gboxStep2.TabStop = false;
            this.gboxStep2.Text = "Step 2: Teach first reference point";
            //
            //lblStep2
            //
            this.lblStep2.Location = new System.Drawing.Point(304, 40);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(184, 216);
            this.lblStep2.TabIndex = 1;
            this.lblStep2.Text = "Click the Teach button and align the tool with a reference point.";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //picStep2
            //
            this.picStep2.BackColor = System.Drawing.Color.White;
            this.picStep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep2.Location = new System.Drawing.Point(16, 40);
            this.picStep2.Name = "picStep2";
            this.picStep2.Size = new System.Drawing.Size(268, 216);
            this.picStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep2.TabIndex = 0;
            this.picStep2.TabStop = false;
            //
            //ultraTabPageControl3
            //
            this.ultraTabPageControl3.Controls.Add(this.gboxStep3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(512, 284);
            //
            //gboxStep3
            //
            this.gboxStep3.CaptionID = 2809;
            this.gboxStep3.Controls.Add(this.lblStep3);
            this.gboxStep3.Controls.Add(this.picStep3);
            this.gboxStep3.Location = new System.Drawing.Point(0, 0);
            this.gboxStep3.Name = "gboxStep3";
            this.gboxStep3.Size = new System.Drawing.Size(508, 284);
            this.gboxStep3.TabIndex = 1;
            this.gboxStep3.TabStop = false;
            this.gboxStep3.Text = "Step 3: Teach second reference point";
            //
            //lblStep3
            //
            this.lblStep3.Location = new System.Drawing.Point(304, 40);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(184, 216);
            this.lblStep3.TabIndex = 3;
            this.lblStep3.Text = "Click the Teach button and align the tool with the same reference point used in the previous step using a different tool U angle.\r\n";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //picStep3
            //
            this.picStep3.BackColor = System.Drawing.Color.White;
            this.picStep3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep3.Location = new System.Drawing.Point(16, 40);
            this.picStep3.Name = "picStep3";
            this.picStep3.Size = new System.Drawing.Size(268, 216);
            this.picStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep3.TabIndex = 2;
            this.picStep3.TabStop = false;
            //
            //ultraTabPageControl5
            //
            this.ultraTabPageControl5.Controls.Add(this.gboxStep4);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(512, 284);
            //
            //gboxStep4
            //
            this.gboxStep4.CaptionID = 3061;
            this.gboxStep4.Controls.Add(this.lblStep4);
            this.gboxStep4.Controls.Add(this.picStep4);
            this.gboxStep4.Location = new System.Drawing.Point(0, 0);
            this.gboxStep4.Name = "gboxStep4";
            this.gboxStep4.Size = new System.Drawing.Size(508, 284);
            this.gboxStep4.TabIndex = 2;
            this.gboxStep4.TabStop = false;
            this.gboxStep4.Text = "Step 4: Teach third reference point";
            //
            //lblStep4
            //
            this.lblStep4.Location = new System.Drawing.Point(304, 40);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(184, 216);
            this.lblStep4.TabIndex = 3;
            this.lblStep4.Text = "Click the Teach button and align the tool with the same reference point used in the previous step using a different tool W angle.";
            this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //picStep4
            //
            this.picStep4.BackColor = System.Drawing.Color.White;
            this.picStep4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep4.Location = new System.Drawing.Point(16, 40);
            this.picStep4.Name = "picStep4";
            this.picStep4.Size = new System.Drawing.Size(268, 216);
            this.picStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep4.TabIndex = 2;
            this.picStep4.TabStop = false;
            //
            //ultraTabPageControl4
            //
            this.ultraTabPageControl4.Controls.Add(this.gboxFinish);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(512, 284);
            //
            //gboxFinish
            //
            this.gboxFinish.CaptionID = 1892;
            this.gboxFinish.Controls.Add(this.lblToolFinish);
            this.gboxFinish.Controls.Add(this.lblNewDef);
            this.gboxFinish.Controls.Add(this.lblPrevDef);
            this.gboxFinish.Controls.Add(this.lblNewDefLabel);
            this.gboxFinish.Controls.Add(this.lblPrevDefLabel);
            this.gboxFinish.Controls.Add(this.lblToolDefined);
            this.gboxFinish.Location = new System.Drawing.Point(0, 0);
            this.gboxFinish.Name = "gboxFinish";
            this.gboxFinish.Size = new System.Drawing.Size(508, 284);
            this.gboxFinish.TabIndex = 0;
            this.gboxFinish.TabStop = false;
            this.gboxFinish.Text = "Finish";
            //
            //lblToolFinish
            //
            this.lblToolFinish.CaptionID = 1550;
            this.lblToolFinish.Location = new System.Drawing.Point(68, 228);
            this.lblToolFinish.Name = "lblToolFinish";
            this.lblToolFinish.Size = new System.Drawing.Size(368, 48);
            this.lblToolFinish.TabIndex = 5;
            this.lblToolFinish.Text = "Click Finish to save the new definition or click Cancel";
            this.lblToolFinish.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblNewDef
            //
            this.lblNewDef.AutoSize = true;
            this.lblNewDef.Location = new System.Drawing.Point(180, 152);
            this.lblNewDef.Name = "lblNewDef";
            this.lblNewDef.Size = new System.Drawing.Size(156, 13);
            this.lblNewDef.TabIndex = 4;
            this.lblNewDef.Text = "XY (5.000, 6.000, 7.000, 8.000)";
            //
            //lblPrevDef
            //
            this.lblPrevDef.AutoSize = true;
            this.lblPrevDef.Location = new System.Drawing.Point(180, 120);
            this.lblPrevDef.Name = "lblPrevDef";
            this.lblPrevDef.Size = new System.Drawing.Size(156, 13);
            this.lblPrevDef.TabIndex = 3;
            this.lblPrevDef.Text = "XY (1.000, 2.000, 3.000, 4.000)";
            //
            //lblNewDefLabel
            //
            this.lblNewDefLabel.AutoSize = true;
            this.lblNewDefLabel.CaptionID = 1549;
            this.lblNewDefLabel.Location = new System.Drawing.Point(68, 152);
            this.lblNewDefLabel.Name = "lblNewDefLabel";
            this.lblNewDefLabel.Size = new System.Drawing.Size(79, 13);
            this.lblNewDefLabel.TabIndex = 2;
            this.lblNewDefLabel.Text = "New Definition:";
            //
            //lblPrevDefLabel
            //
            this.lblPrevDefLabel.AutoSize = true;
            this.lblPrevDefLabel.CaptionID = 1548;
            this.lblPrevDefLabel.Location = new System.Drawing.Point(68, 120);
            this.lblPrevDefLabel.Name = "lblPrevDefLabel";
            this.lblPrevDefLabel.Size = new System.Drawing.Size(98, 13);
            this.lblPrevDefLabel.TabIndex = 1;
            this.lblPrevDefLabel.Text = "Previous Definition:";
            //
            //lblToolDefined
            //
            this.lblToolDefined.Location = new System.Drawing.Point(92, 68);
            this.lblToolDefined.Name = "lblToolDefined";
            this.lblToolDefined.Size = new System.Drawing.Size(316, 24);
            this.lblToolDefined.TabIndex = 0;
            this.lblToolDefined.Text = "Tool xx has been sucessfully defined";
            this.lblToolDefined.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btnTeach
            //
            this.btnTeach.CaptionID = 1645;
            this.btnTeach.Enabled = false;
            this.btnTeach.Location = new System.Drawing.Point(336, 296);
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(80, 24);
            this.btnTeach.TabIndex = 8;
            this.btnTeach.Text = "Teach...";
            this.btnTeach.UseVisualStyleBackColor = true;
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            //
            //tabWizard
            //
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl2);
            this.tabWizard.Controls.Add(this.ultraTabPageControl3);
            this.tabWizard.Controls.Add(this.ultraTabPageControl4);
            this.tabWizard.Controls.Add(this.ultraTabPageControl5);
            this.tabWizard.Location = new System.Drawing.Point(4, 4);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(512, 284);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabWizard.TabIndex = 0;
            UltraTab1.Key = "Step1";
            UltraTab1.TabPage = this.ultraTabPageControl1;
            UltraTab1.Text = "Step1";
            UltraTab2.Key = "Step2";
            UltraTab2.TabPage = this.ultraTabPageControl2;
            UltraTab2.Text = "Step2";
            UltraTab3.Key = "Step3";
            UltraTab3.TabPage = this.ultraTabPageControl3;
            UltraTab3.Text = "Step3";
            UltraTab4.Key = "Step4";
            UltraTab4.TabPage = this.ultraTabPageControl5;
            UltraTab4.Text = "Step4";
            UltraTab5.Key = "Finish";
            UltraTab5.TabPage = this.ultraTabPageControl4;
            UltraTab5.Text = "Finish";
            tempUltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab[5];
            tempUltraTab[0] = UltraTab1;
            tempUltraTab[1] = UltraTab2;
            tempUltraTab[2] = UltraTab3;
            tempUltraTab[3] = UltraTab4;
            tempUltraTab[4] = UltraTab5;
            this.tabWizard.Tabs.AddRange(tempUltraTab);
            this.tabWizard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabWizard_SelectedTabChanged);
            //
            //ultraTabSharedControlsPage1
            //
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(512, 284);
            //
            //btnFinish
            //
            this.btnFinish.CaptionID = 1207;
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(432, 296);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(80, 24);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            //
            //btnNext
            //
            this.btnNext.CaptionID = 854;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(240, 296);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            //
            //btnPrevious
            //
            this.btnPrevious.CaptionID = 853;
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Location = new System.Drawing.Point(144, 296);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 24);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "< Back";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            //
            //btnCancel
            //
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(28, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //frmToolWizard
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(517, 328);
            this.Controls.Add(this.btnTeach);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.tabWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolWizard";
            this.ShowInTaskbar = false;
            this.Text = "Tool Wizard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmToolWizard_FormClosed);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmToolWizard_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmToolWizard_HelpRequested);
            this.Load += new System.EventHandler(this.frmToolWizard_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxStep1.ResumeLayout(false);
            this.gboxStep1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxStep2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxStep3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxStep4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep4)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxFinish.ResumeLayout(false);
            this.gboxFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Must be assigned before the form loads, because Load and every handler read the robot,
        /// robot manager and controller from it.
        /// </summary>
        public ecCore AppMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private beldaNor.ecGroupBox gboxStep4;
        private beldaNor.ecLabel lblStep4;
        private System.Windows.Forms.PictureBox picStep4;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private beldaNor.ecButton btnFinish;
        private beldaNor.ecButton btnNext;
        private beldaNor.ecButton btnPrevious;
        private beldaNor.ecGroupBox gboxStep1;
        private beldaNor.ecComboBox cmbToolNumber;
        private beldaNor.ecLabel lblSelectToolNumber;
        private beldaNor.ecGroupBox gboxStep2;
        private beldaNor.ecGroupBox gboxStep3;
        private beldaNor.ecGroupBox gboxFinish;
        private beldaNor.ecLabel lblToolDefined;
        private beldaNor.ecLabel lblNewDef;
        private beldaNor.ecLabel lblPrevDef;
        private beldaNor.ecLabel lblNewDefLabel;
        private beldaNor.ecLabel lblPrevDefLabel;
        private beldaNor.ecLabel lblToolFinish;
        private System.Windows.Forms.PictureBox picStep2;
        private beldaNor.ecLabel lblStep2;
        private beldaNor.ecLabel lblStep3;
        private System.Windows.Forms.PictureBox picStep3;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnTeach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// FormClosed re-sends ARM, ECP and TOOL commands only for values above zero.
        /// </summary>
        private int m_currentArm;
        private int m_currentEcp;
        private int m_currentTool;
        /// <summary>
        /// Current page, 1 to 5; the matching tab index is m_step - 1.
        /// </summary>
        private int m_step;
        /// <summary>
        /// Indexed by step number, so entry 0 is not read. Entries 2 to 4 mark taught poses, and
        /// the last entry, 5, is set only by Finish, which tells FormClosed to keep the new
        /// definition.
        /// </summary>
        private bool[] m_stepsComplete;
        /// <summary>
        /// Poses recorded by Teach on steps 2, 3 and 4, in that order.
        /// </summary>
        private CRobotPoint[] m_points;       
        private frmRobotManager m_robotManager;
        /// <summary>
        /// Parsed from the combo box when leaving step 1; used by TLSET and by the rollback on
        /// close.
        /// </summary>
        private int m_toolNumber;
        private CRobotPoint m_newTool;
        /// <summary>
        /// Definition read when leaving step 1. It is shown on the finish page and written back if
        /// the wizard is abandoned.
        /// </summary>
        private CRobotPoint m_prevTool;
        /// <summary>
        /// Set once TLSET succeeds; if Finish was not pressed, it triggers the rollback on close.
        /// </summary>
        private bool m_toolChanged;

        /// <summary>
        /// Sets the button states for the page in m_step. Page 5 also computes the tool offset,
        /// sends it to the controller and fills the finish labels.
        /// </summary>
        private void InitStepData()
        {
            double x3d;
            double u3d;

            double x1t;
            double x2t;
            double y1t;
            double y2t;
            double z1t;
            double z2t;
            double ds;
            double dc;
            double sumsq;
            int result;
            double du;
            int index;
            string cmd = null;

            // Converts the stored U and W angles from degrees to radians.
            du = System.Math.PI / 180.0d;
            index = m_step;

            switch (index)
            {
                case 1:
                    btnPrevious.Enabled = false;
                    btnNext.Enabled = true;
                    btnTeach.Enabled = false;
                    btnFinish.Enabled = false;
                    break;
                case 2:
                case 3:
                case 4:
                    btnPrevious.Enabled = true;
                    // Next is enabled only if this step's pose has been taught, so going back to a
                    // taught step lets the user move forward without teaching again.
                    btnNext.Enabled = m_stepsComplete[m_step];
                    btnTeach.Enabled = true;
                    btnFinish.Enabled = false;
                    break;
                case 5:
                    // Cleared every time page five is entered, so the offset is recomputed and
                    // TLSET is sent again on each entry.
                    m_newTool.ClearData();
                    if (AppMain.Robot.Type == ERobotType.RT_ER5I)
                    {
                        x3d = m_points[0].U * du;
                        u3d = m_points[1].U * du;
                        x1t = m_points[0].X;
                        x2t = m_points[1].X;
                        y1t = m_points[0].Y;
                        y2t = m_points[1].Y;

                        // Solves the 2x2 system (R(u0) - R(u1))·t = p1 - p0 for the offset t,
                        // where R is rotation by the U angle. The matrix has entries dc and ds, so
                        // its inverse is that matrix transposed divided by sumsq.
                        x1t = x2t - x1t;
                        y1t = y2t - y1t;
                        ds = System.Math.Sin(x3d) - System.Math.Sin(u3d);
                        dc = System.Math.Cos(x3d) - System.Math.Cos(u3d);
                        sumsq = (dc * dc) + (ds * ds);
                        m_newTool.Y = ((ds * x1t) - (dc * y1t)) / sumsq;
                        m_newTool.X = ((dc * x1t) + (ds * y1t)) / sumsq;
                        // Z comes from poses 0 and 2, which differ in W. The same formula is
                        // applied in the Y-Z plane and the result is negated.
                        x3d = m_points[0].W * du;
                        u3d = m_points[2].W * du;
                        y1t = m_points[0].Y;
                        y2t = m_points[2].Y;
                        z1t = m_points[0].Z;
                        z2t = m_points[2].Z;

                        y1t = y2t - y1t;
                        z1t = z2t - z1t;
                        ds = System.Math.Sin(x3d) - System.Math.Sin(u3d);
                        dc = System.Math.Cos(x3d) - System.Math.Cos(u3d);
                        sumsq = (dc * dc) + (ds * ds);
                        m_newTool.Z = -(((ds * y1t) - (dc * z1t)) / sumsq);
                    }
                    else
                    {
                        // Other robot types compute only X and Y; Z keeps whatever ClearData left
                        // in it.
                        x3d = m_points[0].U * du;
                        u3d = m_points[1].U * du;
                        x1t = m_points[0].X;
                        x2t = m_points[1].X;
                        y1t = m_points[0].Y;
                        y2t = m_points[1].Y;

                        x1t = x2t - x1t;
                        y1t = y2t - y1t;
                        ds = System.Math.Sin(x3d) - System.Math.Sin(u3d);
                        dc = System.Math.Cos(x3d) - System.Math.Cos(u3d);
                        sumsq = (dc * dc) + (ds * ds);
                        // Y has the opposite sign to the ER5I branch. Example: U 0 and 90 degrees
                        // with dx 10 and dy 0 give ds = -1, dc = 1 and sumsq = 2, so X = 5 and Y =
                        // 5 here, while the ER5I branch gives Y = -5.
                        m_newTool.Y = -(((ds * x1t) - (dc * y1t)) / sumsq);
                        m_newTool.X = ((dc * x1t) + (ds * y1t)) / sumsq;
                    }

                    // If both poses used the same angle, ds and dc are 0 and sumsq is 0, so the
                    // divisions give NaN or infinity. These checks then set result to -1 without
                    // sending any command.
                    if (double.IsNaN(m_newTool.X) || (double.IsNaN(m_newTool.Y) || double.IsNaN(m_newTool.Z)))
                    {
                        result = -1;
                    }
                    else if (double.IsInfinity(m_newTool.X) || (double.IsInfinity(m_newTool.Y) || double.IsInfinity(m_newTool.Z)))
                    {
                        result = -1;
                    }
                    else
                    {
                        cmd = string.Format("TLSET {0}, {1}", m_toolNumber, m_newTool.GetXYString());
                        result = AppMain.Controller.ExecSPELCmd(cmd, true, false, 5000);
                    }

                    // Only a return value of 0 counts as success; any other value takes the
                    // failure branch.
                    if (result == 0)
                    {
                        m_toolChanged = true;
                        lblNewDef.Text = m_newTool.GetXYString();
                        lblToolDefined.Text = string.Format(CCaptions.GetCaption(2810), cmbToolNumber.Text);
                        lblToolFinish.Text = CCaptions.GetCaption(1550);
                    }
                    else
                    {
                        lblToolDefined.Text = string.Format(CCaptions.GetCaption(3117), cmbToolNumber.Text);
                        lblNewDef.Text = CCaptions.GetCaption(2856);
                        lblToolFinish.Text = CCaptions.GetCaption(2877);
                        ecCore.MsgBox(CCaptions.GetCaption(3118));
                    }

                    if (!m_prevTool.Defined)
                    {
                        lblPrevDef.Text = CCaptions.GetCaption(2856);
                    }
                    else
                    {
                        lblPrevDef.Text = m_prevTool.GetXYString();
                    }

                    btnTeach.Enabled = false;
                    btnPrevious.Enabled = true;
                    btnNext.Enabled = false;
                    // After a failure Finish stays disabled, but Back stays enabled so the poses
                    // can be taught again.
                    btnFinish.Enabled = result == 0;
                    break;
            }
        }

        private void frmToolWizard_Load(object sender, System.EventArgs e)
        {
            int i;
            System.Exception ex = null;

            // Load always resets the wizard to step 1 with no change sent.
            m_step = 1; //always start on step1
            m_toolChanged = false;
            // Captions are loaded before the language-specific positions below are applied.
            CCaptions.LoadCaptions(Controls);
            CancelButton = btnCancel;
            Text = CCaptions.GetCaption(1553);  // Tool Wizard 

            // Moves controls for language IDs 1 to 3; any other ID keeps the designer layout.
            switch (ecCore.LangID)
            {
                case 1:
                    lblSelectToolNumber.Left = 140;
                    cmbToolNumber.Left = 290;
                    lblPrevDefLabel.Left = 88;
                    lblNewDefLabel.Left = 88;
                    break;
                case 2:
                    lblSelectToolNumber.Left = 120;
                    cmbToolNumber.Left = 330;
                    lblToolFinish.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case 3:
                    lblSelectToolNumber.Left = 120;
                    cmbToolNumber.Left = 330;
                    break;
            }

            // A single robot manager dialog is created here and reused for every Teach. Finish and
            // Cancel close it through AppMain.RobotManager.
            m_robotManager = new frmRobotManager();
            m_robotManager.MinimizeBox = false;
            m_robotManager.MaximizeBox = false;
            m_robotManager.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            m_robotManager.Robot = AppMain.Robot;
            m_robotManager.RobotManager = AppMain.RobotManager;
            m_robotManager.AppMain = AppMain;
            m_robotManager.Mode = 2;
            m_robotManager.Text = CCaptions.GetCaption(1551);
            m_robotManager.TeachingTool = true;

            // Six entries, so step numbers 1 to 5 index the array directly.
            m_stepsComplete = new bool[6];
            //steps 2 through 5 must be completed before we can click Finish
            Array.Clear(m_stepsComplete, 0, 6);

            // If an image fails to load, the message is shown and the wizard goes on without that
            // picture.
            try
            {
                picStep2.Load(ecCore.AppImagePath + "tool1.jpg");
                picStep3.Load(ecCore.AppImagePath + "tool2.jpg");
                picStep4.Load(ecCore.AppImagePath + "tool3.jpg");
            }
            catch (Exception eX)
            {
                ex = eX;
                ecCore.MsgBox(ex.Message);
            }

            // Non-ER5I types set only the labels for pages two and three, because page four is
            // skipped for them.
            if(AppMain.Robot.Type == ERobotType.RT_ER5I)
            {
                lblStep2.Text = CCaptions.GetCaption(3062);
                lblStep3.Text = CCaptions.GetCaption(3063);
                lblStep4.Text = CCaptions.GetCaption(3064);
            }
            else
            {
                lblStep2.Text = CCaptions.GetCaption(1641);
                lblStep3.Text = CCaptions.GetCaption(1642);
            }
 
            //instantiate to capture the robot's current xyzuvw position
            m_newTool = new CRobotPoint();
            m_points = new CRobotPoint[3];

            for (i = 0; i < 3; i++)
            {
                m_points[i] = new CRobotPoint();
            }

            // Offers tools 1 to MaxTools - 1.
            for (i = 1; i < AppMain.Controller.MaxTools; i++)
            {
                cmbToolNumber.Items.Add(i);
            }

            // Selects the first tool and raises SelectedIndexChanged, which enables Next. This
            // needs at least one item, so MaxTools must be at least 2.
            cmbToolNumber.SelectedIndex = 0;
            beldaNor.Utils.MyPerformScaling(this);
            AppMain.CenterOnMainForm(this);
            // Sets up page 1.
            InitStepData();
        }

        private void frmToolWizard_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling the event suppresses the standard context-help mode so the help topic
            // opens directly.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.RobotMgrToolWizard);
        }

        private void frmToolWizard_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(EHelpID.RobotMgrToolWizard);
        }

        /// <summary>
        /// Marks completion before closing so that FormClosed keeps the definition sent at step 5.
        /// </summary>
        private void btnFinish_Click(object sender, System.EventArgs e)
        {
            m_stepsComplete[m_stepsComplete.Length - 1] = true;
            AppMain.RobotManager.Close(m_robotManager, true);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // On step 5 Next does nothing.
            if (m_step < 5)
            {
                if (m_step == 1)
                {
                    // Parsing succeeds because the combo box is a drop-down list holding only
                    // integers.
                    m_toolNumber = int.Parse(cmbToolNumber.Text);
                    m_prevTool = AppMain.Robot.Tool.GetPoint(m_toolNumber);
                }

                // Non-ER5I types jump from step 3 straight to step 5.
                if (AppMain.Robot.Type != ERobotType.RT_ER5I && m_step == 3)
                {
                    m_step = 5; //skip step4
                }
                else
                {
                    m_step += 1;
                }

                tabWizard.SelectedTab = tabWizard.Tabs[m_step - 1];
                InitStepData();
            }
        }

        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            if (m_step > 1)
            {
                // Mirrors the skip in btnNext_Click, going from step 5 back to step 3.
                if (AppMain.Robot.Type != ERobotType.RT_ER5I && m_step == 5)
                {
                    m_step = 3; //skip step4
                }
                else
                {
                    m_step -= 1;
                }

                tabWizard.SelectedTab = tabWizard.Tabs[m_step - 1];
                InitStepData();
            }
        }

        /// <summary>
        /// Shows the robot manager modally. On OK it records the current position for this step and
        /// advances automatically; on any other result the step stays untaught.
        /// </summary>
        private void btnTeach_Click(object sender, System.EventArgs e)
        {
            int cnt;
            System.Windows.Forms.DialogResult result;
            // The prompt numbers the points from 1, so step 2 shows 1, step 3 shows 2 and step 4
            // shows 3.
            cnt = m_step - 1;

            m_robotManager.lblPrompt.Text = string.Format(CCaptions.GetCaption(1562), cnt);

            result = m_robotManager.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Marked before the position is read, so returning to this page later enables
                // Next.
                m_stepsComplete[m_step] = true;

                switch (m_step)
                {
                    case 2:
                        // GetCurrPos fills the existing point object in place.
                        AppMain.Controller.GetCurrPos(0, m_points[0]);
                        break;
                    case 3:
                        AppMain.Controller.GetCurrPos(0, m_points[1]);
                        break;
                    case 4:
                        AppMain.Controller.GetCurrPos(0, m_points[2]);
                        break;
                }

                //goto the next step
                btnNext.Enabled = true;
                // Next is enabled first so this step's state is consistent, then btnNext_Click
                // advances the wizard.
                btnNext_Click(this, null);
            }
        }

        private void tabWizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
        }

        private void cmbToolNumber_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnNext.Enabled = true;
        }

        /// <summary>
        /// Closing the form runs FormClosed, which undoes any definition sent at step 5.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            AppMain.RobotManager.Close(m_robotManager, true);
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs on every close, including the title-bar close button. It rolls back an unfinished
        /// change, then re-sends the stored arm, ECP and tool settings.
        /// </summary>
        private void frmToolWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            string cmd = null;

            // The rollback runs only when the new definition was sent and Finish was not pressed.
            if (!m_stepsComplete[m_stepsComplete.Length - 1] && m_toolChanged)
            {
                int result;

                if (m_prevTool.Defined)
                {
                    cmd = string.Format("TLSET {0},{1}", m_toolNumber, m_prevTool.GetXYString());
                }
                else
                {
                    int toolNum = m_toolNumber;
                    // With no previous definition, the tool is cleared rather than restored.
                    cmd = "TlClr " + toolNum;
                }

                result = AppMain.Controller.ExecSPELCmd(cmd, true, true, 5000);
            }

            // Restore current robot args
            if (m_currentArm > 0)
            {
                AppMain.Controller.ExecSPELCmd(string.Format("ARM {0}", m_currentArm), false, false, false, 5000);
            }

            // ECP is re-sent only when the controller has the ECP option enabled.
            if (m_currentEcp > 0 && AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
            {
                AppMain.Controller.ExecSPELCmd(string.Format("ECP {0}", m_currentEcp), false, false, false, 5000);
            }

            if (m_currentTool > 0)
            {
                AppMain.Controller.ExecSPELCmd(string.Format("TOOL {0}", m_currentTool), false, false, false, 5000);
            }
        }
        /// <summary>
        /// Disposes the designer components, then calls the base Dispose; the finally block ensures
        /// the base call runs even if ht throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ht();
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
