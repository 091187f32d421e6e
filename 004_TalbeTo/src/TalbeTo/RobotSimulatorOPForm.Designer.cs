namespace TalbeTo {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
      using System.Windows.Forms;
    using beldaNor;
    using System.Runtime.CompilerServices;

    public partial class RobotSimulatorOPForm : System.Windows.Forms.Form
    {
        private ToolStrip ToolStrip_Form;
        private ToolStripButton ToolButton_Reset;
        private ToolStripTextBox ToolTextBox_TaktTime;
        private ToolStripButton ToolButton_ClearTaktTime;
        private ecPanel MainViewPanel;
        private IContainer components;
        private ContextMenuStrip ContextMenuStrip_MainViewPanel;
        private ToolStripMenuItem ToolStripMenuItem_ChangeZoomLarge;
        private ToolStripMenuItem ToolStripMenuItem_ChangeZoomSmall;
        private ImageList ToolIconList;
        private ToolStripMenuItem ToolStripMenuItem_ResetViewpoint;
        private ToolStripButton ToolButton_ClearTrack;


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RobotSimulatorOPForm));
            this.ToolStrip_Form = new ToolStrip();
            this.ToolButton_Reset = new ToolStripButton();
            this.ToolTextBox_TaktTime = new ToolStripTextBox();
            this.ToolButton_ClearTaktTime = new ToolStripButton();
            this.ToolButton_ClearTrack = new ToolStripButton();
            this.MainViewPanel = new ecPanel();
            this.ToolIconList = new ImageList(this.components);
            this.ContextMenuStrip_MainViewPanel = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ChangeZoomLarge = new ToolStripMenuItem();
            this.ToolStripMenuItem_ChangeZoomSmall = new ToolStripMenuItem();
            this.ToolStripMenuItem_ResetViewpoint = new ToolStripMenuItem();
            this.ToolStrip_Form.SuspendLayout();
            this.ContextMenuStrip_MainViewPanel.SuspendLayout();
            base.SuspendLayout();
             this.ToolStrip_Form.GripStyle = ToolStripGripStyle.Hidden;
             ToolStripItem[] Items = new ToolStripItem[] { this.ToolButton_Reset, this.ToolTextBox_TaktTime, this.ToolButton_ClearTaktTime, this.ToolButton_ClearTrack };
             this.ToolStrip_Form.Items.AddRange(Items);
             this.ToolStrip_Form.Location = new Point(0, 0);
             this.ToolStrip_Form.Name = "ToolStrip_Form";
             this.ToolStrip_Form.Size = new Size(0x1ce, 0x19);
             this.ToolStrip_Form.TabIndex = 0x11;
             this.ToolStrip_Form.Text = "ToolStrip";
            this.ToolButton_Reset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ToolButton_Reset.Enabled = false;
             this.ToolButton_Reset.ImageTransparentColor = Color.White;
             this.ToolButton_Reset.Name = "ToolButton_Reset";
             this.ToolButton_Reset.Size = new Size(0x17, 0x16);
             this.ToolButton_Reset.Text = "Reset Collision";
             this.ToolButton_Reset.Click += new System.EventHandler(this.ToolButton_Reset_Click);
             this.ToolTextBox_TaktTime.Name = "ToolTextBox_TaktTime";
             this.ToolTextBox_TaktTime.ReadOnly = true;
             this.ToolTextBox_TaktTime.Size = new Size(100, 0x19);
             this.ToolTextBox_TaktTime.TextBoxTextAlign = HorizontalAlignment.Right;
             this.ToolTextBox_TaktTime.ToolTipText = "Takt Time";
            this.ToolButton_ClearTaktTime.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.ToolButton_ClearTaktTime.ImageTransparentColor = Color.Magenta;
             this.ToolButton_ClearTaktTime.Name = "ToolButton_ClearTaktTime";
             this.ToolButton_ClearTaktTime.Size = new Size(0x17, 0x16);
             this.ToolButton_ClearTaktTime.Text = "Clear Takt Time";
             this.ToolButton_ClearTaktTime.Click += new System.EventHandler(this.ToolButton_ClearTaktTime_Click);
            this.ToolButton_ClearTrack.DisplayStyle = ToolStripItemDisplayStyle.Image;
             this.ToolButton_ClearTrack.ImageTransparentColor = Color.Magenta;
             this.ToolButton_ClearTrack.Name = "ToolButton_ClearTrack";
             this.ToolButton_ClearTrack.Size = new Size(0x17, 0x16);
             this.ToolButton_ClearTrack.Text = "Clear EndEffector tracks";
             this.ToolButton_ClearTrack.Click += new System.EventHandler(this.ToolButton_ClearTrack_OnClick);
             this.MainViewPanel.Dock = DockStyle.Fill;
             this.MainViewPanel.Location = new Point(0, 0x19);
             this.MainViewPanel.Name = "MainViewPanel";
             this.MainViewPanel.Size = new Size(0x1ce, 0x196);
             this.MainViewPanel.TabIndex = 0x12;
             this.MainViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MainViewPanel_Paint);
             this.MainViewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseMove);
             this.MainViewPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseClick);
             this.MainViewPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseDown);
             this.MainViewPanel.Resize += new System.EventHandler(this.MainViewPanel_Resize);
             this.MainViewPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainViewPanel_OnMouseUp);
             this.ToolIconList.ImageStream = (ImageListStreamer)resources.GetObject("ToolIconList.ImageStream");
             this.ToolIconList.TransparentColor = Color.Transparent;
             this.ToolIconList.Images.SetKeyName(0, "ResetCollision.ico");
             this.ToolIconList.Images.SetKeyName(1, "RenderOptions.ico");
             this.ToolIconList.Images.SetKeyName(2, "Screenshot.ico");
             this.ToolIconList.Images.SetKeyName(3, "ClearTime.ico");
             this.ToolIconList.Images.SetKeyName(4, "Movie.ico");
             this.ToolIconList.Images.SetKeyName(5, "ClearEEPath.ico");
             ToolStripItem[] itemArray2 = new ToolStripItem[] { this.ToolStripMenuItem_ChangeZoomLarge, this.ToolStripMenuItem_ChangeZoomSmall, this.ToolStripMenuItem_ResetViewpoint };
             this.ContextMenuStrip_MainViewPanel.Items.AddRange(itemArray2);
             this.ContextMenuStrip_MainViewPanel.Name = "ContextMenuStrip_MainViewPanel";
             this.ContextMenuStrip_MainViewPanel.Size = new Size(0x42, 70);
             this.ToolStripMenuItem_ChangeZoomLarge.Name = "ToolStripMenuItem_ChangeZoomLarge";
             this.ToolStripMenuItem_ChangeZoomLarge.Size = new Size(0x41, 0x16);
             this.ToolStripMenuItem_ChangeZoomLarge.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeZoomLarge_OnClick);
             this.ToolStripMenuItem_ChangeZoomSmall.Name = "ToolStripMenuItem_ChangeZoomSmall";
             this.ToolStripMenuItem_ChangeZoomSmall.Size = new Size(0x41, 0x16);
             this.ToolStripMenuItem_ChangeZoomSmall.Click += new System.EventHandler(this.ToolStripMenuItem_ChangeZoomSmall_OnClick);
             this.ToolStripMenuItem_ResetViewpoint.Name = "ToolStripMenuItem_ResetViewpoint";
             this.ToolStripMenuItem_ResetViewpoint.Size = new Size(0x41, 0x16);
             this.ToolStripMenuItem_ResetViewpoint.Click += new System.EventHandler(this.ToolStripMenuItem_ResetViewpoint_OnClick);
             this.AutoScaleMode = AutoScaleMode.None;
             this.ClientSize = new Size(0x1ce, 0x1af);
             this.Controls.Add(this.MainViewPanel);
             this.Controls.Add(this.ToolStrip_Form);
             this.Icon = (Icon)resources.GetObject("$this.Icon");
             this.Name = "RobotSimulatorOPForm";
             this.Text = "RobotSimulator";
             this.Load += new System.EventHandler(this.RobotSimulatorOPForm_Load);
             this.Activated += new System.EventHandler(this.RobotSimulatorOPForm_Activated);
             this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RobotSimulatorOPForm_FormClosed);
             this.ToolStrip_Form.ResumeLayout(false);
             this.ToolStrip_Form.PerformLayout();
             this.ContextMenuStrip_MainViewPanel.ResumeLayout(false);
             base.ResumeLayout(false);
             base.PerformLayout();
           
        }
        // Event handlers
        private void RobotSimulatorOPForm_Load(object sender, System.EventArgs e)
        {
            IntPtr handle = this.MainViewPanel.Handle;
            m_pOpenGLCanvas.ResetGL(handle);
            m_pOpenGLCanvas.Resize(this.MainViewPanel.Width, this.MainViewPanel.Height);
            this.Text = CCaptions.GetCaption(3500);
            this.ToolButton_Reset.ToolTipText = CCaptions.GetCaption(3514);
            this.ToolTextBox_TaktTime.ToolTipText = CCaptions.GetCaption(3517);
            this.ToolButton_ClearTaktTime.ToolTipText = CCaptions.GetCaption(3518);
            this.ToolButton_ClearTrack.ToolTipText = CCaptions.GetCaption(3563);
            this.ToolButton_Reset.Image = this.ToolIconList.Images[0];
            this.ToolButton_ClearTaktTime.Image = this.ToolIconList.Images[3];            
            this.ToolButton_ClearTrack.Image = this.ToolIconList.Images[5];

            this.ToolStripMenuItem_ChangeZoomLarge.Text = CCaptions.GetCaption(3543);
            this.ToolStripMenuItem_ChangeZoomSmall.Text = CCaptions.GetCaption(3544);
            this.ToolStripMenuItem_ResetViewpoint.Text = CCaptions.GetCaption(3542);

        }
        private void RobotSimulatorOPForm_Activated(object sender, System.EventArgs e)
        {
            SimulatorOPFormActivate();
        }

        private void RobotSimulatorOPForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            m_pRobotSimulatorMgr.ClosedRobotSimulatorOPForm();
        }

        private void RobotSimulatorOPForm_OnMouseWheel(object sender, MouseEventArgs e)
        {
            m_pOpenGLCanvas.OnMouseWheel(e);
        }

        private unsafe void RobotSimulatorOPForm_OnKeyDown(object sender, KeyEventArgs e)
        {
            unsafe
            {
                m_pKeyDownInfo->m_bControlDown = e.Control;
                m_pKeyDownInfo->m_bAltDown[0] = e.Alt;
                m_pKeyDownInfo->m_bShiftDown[0] = e.Shift;
            }
            if (m_pOpenGLCanvas != null)
            {
                m_pOpenGLCanvas.OnKeyDown(m_pKeyDownInfo, e.KeyCode);
            }
        }

        private unsafe void RobotSimulatorOPForm_OnKeyUp(object sender, KeyEventArgs e)
        {
            unsafe
            {
                m_pKeyDownInfo->m_bControlDown = e.Control;
                m_pKeyDownInfo->m_bAltDown[0] = e.Alt;
                m_pKeyDownInfo->m_bShiftDown[0] = e.Shift;
            }
            if (m_pOpenGLCanvas != null)
            {
                m_pOpenGLCanvas.OnKeyUp(m_pKeyDownInfo, e.KeyCode);
            }
        }
        private void ToolButton_Reset_Click(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ResetCollision();
        }

        private void ToolButton_ClearTaktTime_Click(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ResetTaktTime();
        }

        private void ToolButton_ClearTrack_OnClick(object sender, EventArgs e)
        {
            m_pRobotSimulatorMgr.ClearEndEffectorTracks();
        }

        private void MainViewPanel_Resize(object sender, EventArgs e)
        {
            m_pOpenGLCanvas.Resize(this.MainViewPanel.Width, this.MainViewPanel.Height);
        }

        private void MainViewPanel_Paint(object sender, PaintEventArgs e)
        {
            m_pOpenGLCanvas.OnPaint();
        }

        private void MainViewPanel_OnMouseDown(object sender, MouseEventArgs e)
        {
            m_pOpenGLCanvas.OnMouseDown(e);
        }

        private void MainViewPanel_OnMouseMove(object sender, MouseEventArgs e)
        {
            m_pOpenGLCanvas.OnMouseMove(e);
        }

        private void MainViewPanel_OnMouseUp(object sender, MouseEventArgs e)
        {
            m_pOpenGLCanvas.OnMouseUp(e);
        }

        private void MainViewPanel_OnMouseClick(object sender, MouseEventArgs e)
        {
            m_pOpenGLCanvas.OnMouseClick(e);
        }
        private void ToolStripMenuItem_ChangeZoomLarge_OnClick(object sender, EventArgs e)
        {
            m_pOpenGLCanvas.OnContextMenuItemChangeZoomLarge();
        }
        private void ToolStripMenuItem_ChangeZoomSmall_OnClick(object sender, EventArgs e)
        {
            m_pOpenGLCanvas.OnContextMenuItemChangeZoomSmall();
        }
        private void ToolStripMenuItem_ResetViewpoint_OnClick(object sender, EventArgs e)
        {
            m_pOpenGLCanvas.OnContextMenuItemResetViewpoint();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.CleanupResources();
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
