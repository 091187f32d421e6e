/*
 * Shows a fixed dialog of nine check boxes for the simulator's render flags. On load it asks the
 * parent form for a pointer to the canvas render-info struct and sets each box from one int flag.
 * After that, each click sends a toggle request to the parent instead of reading the box back. The
 * help button and F1 both open the manager's settings help context. A user close of a non-modal
 * instance only hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeTo
{
	public partial class RenderOptionsForm : System.Windows.Forms.Form
	{
		private beldaNor.ecGroupBox ecGroup_RenderOptions; 
		private beldaNor.ecCheckBox ecCheckBox_RenderWireframe;
		private beldaNor.ecCheckBox ecCheckBox_RenderJoints;
		private beldaNor.ecCheckBox ecCheckBox_RenderLabels;
		private beldaNor.ecCheckBox ecCheckBox_RenderBoundingBox;
		private beldaNor.ecCheckBox ecCheckBox_RenderEndEffectorPath;
		private beldaNor.ecCheckBox ecCheckBox_RenderDuctCollisionArea;
		private beldaNor.ecCheckBox ecCheckBox_RenderEndEffectorView;
		private beldaNor.ecCheckBox ecCheckBox_RenderWorldMonitor;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Used for reading render info, sending toggles and getting the manager; the constructor
		/// dereferences it, so it must not be null.
		/// </summary>
		private RobotSimulatorForm m_pParentForm;
		private beldaNor.ecCheckBox ecCheckBox_RenderGrid;
        private RobotSimulatorMgr m_pRobotSimulatorMgr;


		public RenderOptionsForm(RobotSimulatorForm pParentForm)
		{
            m_pParentForm = pParentForm;
            // Stays false if InitializeComponent or GetRobotSimulatorMgr throws, so the finally
            // disposes the half-built form before the exception leaves the constructor.
            bool resourcesInitialized = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                m_pRobotSimulatorMgr = m_pParentForm.GetRobotSimulatorMgr();
                resourcesInitialized = true;
            }
            finally
            {
                if (!resourcesInitialized)
                {
                    //
                    // Dispose any managed resources.
                    //
                    base.Dispose(true);
                }
            }
		}

		/// <summary>
		/// A null pointer leaves every box as it was. Any nonzero flag checks its box, for example
		/// 2 gives checked and 0 gives unchecked. The Payload path and view flags drive the
		/// End-Effector boxes.
		/// </summary>
		public unsafe void  SetRenderOptions(GLCANVAS_RENDER_INFO* pGLCanvasRenderInfo)
		{
			if (pGLCanvasRenderInfo != null)
			{
				ecCheckBox_RenderWireframe.Checked 		= (0 != pGLCanvasRenderInfo->bRenderWireframe);
				ecCheckBox_RenderJoints.Checked 		= (0 != pGLCanvasRenderInfo->bRenderJoints);
				ecCheckBox_RenderLabels.Checked 		= (0 != pGLCanvasRenderInfo->bRenderLabels);
				ecCheckBox_RenderBoundingBox.Checked 	= (0 != pGLCanvasRenderInfo->bRenderBoundingBox);
				ecCheckBox_RenderEndEffectorPath.Checked= (0 != pGLCanvasRenderInfo->bRenderPayloadPath);
				ecCheckBox_RenderDuctCollisionArea.Checked=(0 != pGLCanvasRenderInfo->bRenderDuctCollisionArea);
				ecCheckBox_RenderEndEffectorView.Checked= (0 != pGLCanvasRenderInfo->bRenderPayloadView);
				ecCheckBox_RenderWorldMonitor.Checked 	= (0 != pGLCanvasRenderInfo->bRenderWorldMonitor);
				ecCheckBox_RenderGrid.Checked 	        = (0 != pGLCanvasRenderInfo->bRenderGrid);
			}
		}

		private unsafe void RenderOptionsForm_Load(object sender, System.EventArgs e)
		{
			// Starts null and is filled in by the parent; if it is still null, SetRenderOptions
			// changes nothing.
			GLCANVAS_RENDER_INFO* pGLCanvasRenderInfo = null;
			m_pParentForm.OpenGLCanvasGetRenderInfo(&pGLCanvasRenderInfo);
			// Load runs before the form is first shown, so the boxes start out matching the
			// canvas.
			SetRenderOptions(pGLCanvasRenderInfo);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents() 
		{
			if( components != null )
				components.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposal of the components runs inside try so that base.Dispose(true) still runs if
			// it throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path, only the base class cleans up.
				base.Dispose(false);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ecGroup_RenderOptions = new beldaNor.ecGroupBox();
			this.ecCheckBox_RenderGrid = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderWorldMonitor = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderEndEffectorView = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderDuctCollisionArea = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderEndEffectorPath = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderBoundingBox = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderLabels = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderJoints = new beldaNor.ecCheckBox();
			this.ecCheckBox_RenderWireframe = new beldaNor.ecCheckBox();
			this.ecGroup_RenderOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// ecGroup_RenderOptions
			// 
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderGrid);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderWorldMonitor);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderEndEffectorView);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderDuctCollisionArea);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderEndEffectorPath);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderBoundingBox);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderLabels);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderJoints);
			this.ecGroup_RenderOptions.Controls.Add(this.ecCheckBox_RenderWireframe);
			this.ecGroup_RenderOptions.Location = new System.Drawing.Point(12, 6);
			this.ecGroup_RenderOptions.Name = "ecGroup_RenderOptions";
			this.ecGroup_RenderOptions.Size = new System.Drawing.Size(226, 290);
			this.ecGroup_RenderOptions.TabIndex = 0;
			this.ecGroup_RenderOptions.TabStop = false;
			this.ecGroup_RenderOptions.Text = "Render options";
			// 
			// ecCheckBox_RenderGrid
			// 
			this.ecCheckBox_RenderGrid.AutoSize = true;
			this.ecCheckBox_RenderGrid.IgnoreChange = false;
			this.ecCheckBox_RenderGrid.Location = new System.Drawing.Point(16, 258);
			this.ecCheckBox_RenderGrid.Name = "ecCheckBox_RenderGrid";
			this.ecCheckBox_RenderGrid.Size = new System.Drawing.Size(85, 16);
			this.ecCheckBox_RenderGrid.TabIndex = 8;
			this.ecCheckBox_RenderGrid.Text = "Render Grid";
			this.ecCheckBox_RenderGrid.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderGrid.Click += new System.EventHandler(this.ecCheckBox_RenderGrid_OnClick);
			// 
			// ecCheckBox_RenderWorldMonitor
			// 
			this.ecCheckBox_RenderWorldMonitor.AutoSize = true;
			this.ecCheckBox_RenderWorldMonitor.IgnoreChange = false;
			this.ecCheckBox_RenderWorldMonitor.Location = new System.Drawing.Point(16, 229);
			this.ecCheckBox_RenderWorldMonitor.Name = "ecCheckBox_RenderWorldMonitor";
			this.ecCheckBox_RenderWorldMonitor.Size = new System.Drawing.Size(134, 16);
			this.ecCheckBox_RenderWorldMonitor.TabIndex = 7;
			this.ecCheckBox_RenderWorldMonitor.Text = "Render World Monitor";
			this.ecCheckBox_RenderWorldMonitor.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderWorldMonitor.Click += new System.EventHandler(this.ecCheckBox_RenderWorldMonitor_OnClick);
			// 
			// ecCheckBox_RenderEndEffectorView
			// 
			this.ecCheckBox_RenderEndEffectorView.AutoSize = true;
			this.ecCheckBox_RenderEndEffectorView.IgnoreChange = false;
			this.ecCheckBox_RenderEndEffectorView.Location = new System.Drawing.Point(16, 200);
			this.ecCheckBox_RenderEndEffectorView.Name = "ecCheckBox_RenderEndEffectorView";
			this.ecCheckBox_RenderEndEffectorView.Size = new System.Drawing.Size(159, 16);
			this.ecCheckBox_RenderEndEffectorView.TabIndex = 6;
			this.ecCheckBox_RenderEndEffectorView.Text = "Render End-Effector View";
			this.ecCheckBox_RenderEndEffectorView.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderEndEffectorView.Click += new System.EventHandler(this.ecCheckBox_RenderEndEffectorView_OnClick);
			// 
			// ecCheckBox_RenderDuctCollisionArea
			// 
			this.ecCheckBox_RenderDuctCollisionArea.AutoSize = true;
			this.ecCheckBox_RenderDuctCollisionArea.IgnoreChange = false;
			this.ecCheckBox_RenderDuctCollisionArea.Location = new System.Drawing.Point(16, 171);
			this.ecCheckBox_RenderDuctCollisionArea.Name = "ecCheckBox_RenderDuctCollisionArea";
			this.ecCheckBox_RenderDuctCollisionArea.Size = new System.Drawing.Size(164, 16);
			this.ecCheckBox_RenderDuctCollisionArea.TabIndex = 5;
			this.ecCheckBox_RenderDuctCollisionArea.Text = "Render Duct Collision Area";
			this.ecCheckBox_RenderDuctCollisionArea.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderDuctCollisionArea.Click += new System.EventHandler(this.ecCheckBox_RenderDuctCollisionArea_OnClick);
			// 
			// ecCheckBox_RenderEndEffectorPath
			// 
			this.ecCheckBox_RenderEndEffectorPath.AutoSize = true;
			this.ecCheckBox_RenderEndEffectorPath.IgnoreChange = false;
			this.ecCheckBox_RenderEndEffectorPath.Location = new System.Drawing.Point(16, 142);
			this.ecCheckBox_RenderEndEffectorPath.Name = "ecCheckBox_RenderEndEffectorPath";
			this.ecCheckBox_RenderEndEffectorPath.Size = new System.Drawing.Size(157, 16);
			this.ecCheckBox_RenderEndEffectorPath.TabIndex = 4;
			this.ecCheckBox_RenderEndEffectorPath.Text = "Render End-Effector Path";
			this.ecCheckBox_RenderEndEffectorPath.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderEndEffectorPath.Click += new System.EventHandler(this.ecCheckBox_RenderEndEffectorPath_OnClick);
			// 
			// ecCheckBox_RenderBoundingBox
			// 
			this.ecCheckBox_RenderBoundingBox.AutoSize = true;
			this.ecCheckBox_RenderBoundingBox.IgnoreChange = false;
			this.ecCheckBox_RenderBoundingBox.Location = new System.Drawing.Point(16, 113);
			this.ecCheckBox_RenderBoundingBox.Name = "ecCheckBox_RenderBoundingBox";
			this.ecCheckBox_RenderBoundingBox.Size = new System.Drawing.Size(135, 16);
			this.ecCheckBox_RenderBoundingBox.TabIndex = 3;
			this.ecCheckBox_RenderBoundingBox.Text = "Render Bounding Box";
			this.ecCheckBox_RenderBoundingBox.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderBoundingBox.Click += new System.EventHandler(this.ecCheckBox_RenderBoundingBox_OnClick);
			// 
			// ecCheckBox_RenderLabels
			// 
			this.ecCheckBox_RenderLabels.AutoSize = true;
			this.ecCheckBox_RenderLabels.IgnoreChange = false;
			this.ecCheckBox_RenderLabels.Location = new System.Drawing.Point(16, 84);
			this.ecCheckBox_RenderLabels.Name = "ecCheckBox_RenderLabels";
			this.ecCheckBox_RenderLabels.Size = new System.Drawing.Size(97, 16);
			this.ecCheckBox_RenderLabels.TabIndex = 2;
			this.ecCheckBox_RenderLabels.Text = "Render Labels";
			this.ecCheckBox_RenderLabels.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderLabels.Click += new System.EventHandler(this.ecCheckBox_RenderLabels_OnClick);
			// 
			// ecCheckBox_RenderJoints
			// 
			this.ecCheckBox_RenderJoints.AutoSize = true;
			this.ecCheckBox_RenderJoints.IgnoreChange = false;
			this.ecCheckBox_RenderJoints.Location = new System.Drawing.Point(16, 55);
			this.ecCheckBox_RenderJoints.Name = "ecCheckBox_RenderJoints";
			this.ecCheckBox_RenderJoints.Size = new System.Drawing.Size(96, 16);
			this.ecCheckBox_RenderJoints.TabIndex = 1;
			this.ecCheckBox_RenderJoints.Text = "Render Joints";
			this.ecCheckBox_RenderJoints.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderJoints.Click += new System.EventHandler(this.ecCheckBox_RenderJoints_OnClick);
			// 
			// ecCheckBox_RenderWireframe
			// 
			this.ecCheckBox_RenderWireframe.AutoSize = true;
			this.ecCheckBox_RenderWireframe.IgnoreChange = false;
			this.ecCheckBox_RenderWireframe.Location = new System.Drawing.Point(16, 26);
			this.ecCheckBox_RenderWireframe.Name = "ecCheckBox_RenderWireframe";
			this.ecCheckBox_RenderWireframe.Size = new System.Drawing.Size(115, 16);
			this.ecCheckBox_RenderWireframe.TabIndex = 0;
			this.ecCheckBox_RenderWireframe.Text = "Render Wireframe";
			this.ecCheckBox_RenderWireframe.UseVisualStyleBackColor = true;
			this.ecCheckBox_RenderWireframe.Click += new System.EventHandler(this.ecCheckBox_RenderWireframe_OnClick);
			// 
			// RenderOptionsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(250, 313);
			this.Controls.Add(this.ecGroup_RenderOptions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RenderOptionsForm";
			this.Text = "Simulator Settings";
			this.Load += new System.EventHandler(this.RenderOptionsForm_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RenderOptionsForm_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnRenderOptionsFormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RenderOptionsForm_HelpRequested);
			this.ecGroup_RenderOptions.ResumeLayout(false);
			this.ecGroup_RenderOptions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void OnRenderOptionsFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a close started by the user is turned into a hide, so the same instance and its
			// check box state can be shown again; shutdown and owner closes still dispose it. Shown
			// modally, the close itself only hides it (cancelling it would leave its owner disabled).
			if (e.CloseReason == CloseReason.UserClosing && !Modal)
			{
				e.Cancel = true;
				Hide();
			}
		}

		/// <summary>
		/// Each handler sends a toggle, not the box's Checked value, so the box and the canvas flag
		/// match only while they already matched before the click.
		/// </summary>
		private void ecCheckBox_RenderWireframe_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderWireframe);
		}

		private void ecCheckBox_RenderJoints_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderJoints);
		}

		private void ecCheckBox_RenderLabels_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderLabels);
		}

		private void ecCheckBox_RenderBoundingBox_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderBoundingBox);
		}

		private void ecCheckBox_RenderEndEffectorPath_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderEndEffectorPath);
		}

		private void ecCheckBox_RenderDuctCollisionArea_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderDuctCollisionArea);
		}

		private void ecCheckBox_RenderEndEffectorView_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderEndEffectorView);
		}

		private void ecCheckBox_RenderWorldMonitor_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderWorldMonitor);
		}

		private void ecCheckBox_RenderGrid_OnClick(object sender, System.EventArgs e)
		{
			m_pParentForm.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderGrid);		
		}

		private void RenderOptionsForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor mode, so the click opens help at once.
			e.Cancel = true;
            m_pRobotSimulatorMgr.ShowHelp(RobotSimulatorMgr.ERSimulatorHelp.Context_Dialog_Settings);
		}

		private void RenderOptionsForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
            // F1 opens the same help context as the title-bar help button.
            m_pRobotSimulatorMgr.ShowHelp(RobotSimulatorMgr.ERSimulatorHelp.Context_Dialog_Settings);
		}
	}
}
