/*
 * A modal dialog that lets the user reorder the steps of the vision context's current sequence
 * and, on OK, applies the new order to the sequence objects. On load, m_stepData is filled from
 * the sequence with 1-based indexes, leaving slot 0 unused. DrawGrid shows m_stepData as rows
 * whose first cell holds the 1-based step number. Move Up and Move Down swap neighbouring entries
 * and redraw, and RowEnter enables the buttons for the row entered. btnOK_Click matches objects to
 * their new slots by Name, notifies a network camera when online, then stores the objects in the
 * new order and remaps each step reference through TranStep.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using beldaNor;

namespace jalmeTix
{
	public class frmChangeOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Name is the key btnOK_Click uses to find where each object moved, so the order of
		/// m_stepData is the order being edited.
		/// </summary>
		private struct SStepData
		{
			//A structure to hold some information about each step
			public string Name;
			public string Type;
		}

		private beldaNor.ecGroupBox gboxChangeOrder;
		private beldaNor.ecButton btnMoveUp;
		private beldaNor.ecButton btnMoveDown;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnOK;
		private System.Windows.Forms.Panel panSteps;
		private System.Windows.Forms.DataGridView dgSteps;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgStepsStep;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgStepsObject;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgStepsType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// This variable gets set on entry to this form so we know which step to start with
		public int CurrentStep;

		// A boolean to indicate that DrawGrid is running
		private bool m_drawingGrid;

		//A structure to hold some information about each step
		private SStepData[] m_stepData;

		private CVision m_vision;

		public frmChangeOrder(CVision vision)
		{
			
			//Vision Context
			m_vision = vision;

			//
			// Required for Windows Form Designer support
			//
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

		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewColumn[] dgColumns = new System.Windows.Forms.DataGridViewColumn[3];
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeOrder));
            this.gboxChangeOrder = new beldaNor.ecGroupBox();
            this.panSteps = new System.Windows.Forms.Panel();
            this.dgSteps = new System.Windows.Forms.DataGridView();
            this.dgStepsStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStepsObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStepsType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMoveDown = new beldaNor.ecButton();
            this.btnMoveUp = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.gboxChangeOrder.SuspendLayout();
            this.panSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxChangeOrder
            // 
            this.gboxChangeOrder.Controls.Add(this.panSteps);
            this.gboxChangeOrder.Controls.Add(this.btnMoveDown);
            this.gboxChangeOrder.Controls.Add(this.btnMoveUp);
            this.gboxChangeOrder.Location = new System.Drawing.Point(8, 4);
            this.gboxChangeOrder.Name = "gboxChangeOrder";
            this.gboxChangeOrder.Size = new System.Drawing.Size(356, 252);
            this.gboxChangeOrder.TabIndex = 0;
            this.gboxChangeOrder.TabStop = false;
            // 
            // panSteps
            // 
            this.panSteps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panSteps.Controls.Add(this.dgSteps);
            this.panSteps.Location = new System.Drawing.Point(16, 24);
            this.panSteps.Name = "panSteps";
            this.panSteps.Size = new System.Drawing.Size(228, 208);
            this.panSteps.TabIndex = 15;
            // 
            // dgSteps
            // 
            this.dgSteps.AllowUserToAddRows = false;
            this.dgSteps.AllowUserToDeleteRows = false;
            this.dgSteps.AllowUserToResizeColumns = false;
            this.dgSteps.AllowUserToResizeRows = false;
            this.dgSteps.BackgroundColor = System.Drawing.Color.White;
            this.dgSteps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSteps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSteps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgColumns[0] = this.dgStepsStep;
            dgColumns[1] = this.dgStepsObject;
            dgColumns[2] = this.dgStepsType;
            this.dgSteps.Columns.AddRange(dgColumns);
            this.dgSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSteps.Location = new System.Drawing.Point(0, 0);
            this.dgSteps.MultiSelect = false;
            this.dgSteps.Name = "dgSteps";
            this.dgSteps.ReadOnly = true;
            this.dgSteps.RowHeadersVisible = false;
            this.dgSteps.RowTemplate.Height = 17;
            this.dgSteps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSteps.ShowCellToolTips = false;
            this.dgSteps.ShowEditingIcon = false;
            this.dgSteps.Size = new System.Drawing.Size(224, 204);
            this.dgSteps.TabIndex = 0;
            this.dgSteps.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSteps_RowEnter);
            // 
            // dgStepsStep
            // 
            this.dgStepsStep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgStepsStep.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgStepsStep.HeaderText = "Step";
            this.dgStepsStep.Name = "dgStepsStep";
            this.dgStepsStep.ReadOnly = true;
            this.dgStepsStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgStepsStep.Width = 50;
            // 
            // dgStepsObject
            // 
            this.dgStepsObject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgStepsObject.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgStepsObject.HeaderText = "Object";
            this.dgStepsObject.Name = "dgStepsObject";
            this.dgStepsObject.ReadOnly = true;
            this.dgStepsObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgStepsObject.Width = 90;
            // 
            // dgStepsType
            // 
            this.dgStepsType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgStepsType.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgStepsType.HeaderText = "Type";
            this.dgStepsType.Name = "dgStepsType";
            this.dgStepsType.ReadOnly = true;
            this.dgStepsType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.CaptionID = 2688;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMoveDown.Location = new System.Drawing.Point(256, 84);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(88, 48);
            this.btnMoveDown.TabIndex = 1;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.CaptionID = 2687;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnMoveUp.Location = new System.Drawing.Point(256, 24);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(88, 48);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(196, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(96, 264);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmChangeOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(374, 294);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxChangeOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Change Step Order";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmChangeOrder_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmChangeOrder_HelpRequested);
            this.Load += new System.EventHandler(this.frmChangeOrder_Load);
            this.gboxChangeOrder.ResumeLayout(false);
            this.panSteps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSteps)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Rebuilds every row from m_stepData entries 1..Count, so grid row r shows step r+1.
		/// m_drawingGrid stays true meanwhile so that RowEnter events raised by Clear and Add leave
		/// the button states alone.
		/// </summary>
		private void DrawGrid()
		{
			// Creates all the steps, type, object in the grid from the sequence.

			int numSteps;
 			object[] values;
			
			m_drawingGrid = true;
			dgSteps.SuspendLayout();
			dgSteps.Rows.Clear();
			numSteps = m_vision.CurrentSequence.Objects.Count;
			values = new object[3];

			for (int i = 1; i <= numSteps; i++)
			{
                values[0] = i;
                values[1] = m_stepData[i].Name;
                values[2] = m_stepData[i].Type; 
                dgSteps.Rows.Add(values);
			}
			
            dgSteps.ResumeLayout();
            m_drawingGrid = false;
		}
		
		/// <summary>
		/// Keeps a remapped reference only if it does not point past its owner. With the owner at
		/// new step 3, a reference that became 5 returns 0, one that became 2 returns 2, and one
		/// equal to 3 is kept.
		/// </summary>
		private int TranStep(int stepNum, int tranStepNum)
		{
			int rStep;

			if (stepNum < tranStepNum)
			{
				rStep = 0;
			}
			else
			{
				rStep = tranStepNum;
			}
			
			return rStep;

		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			CVisionObject obj;
			CVPoint pnt;
			CVFrame frame;
			CImageOp img;

			int i;
			int j;
			int[] newStepNums;
			CVisionObject[] objList;
			int endObj;
			int startObj;
			int lObj2;
			int rObj;
            int aObj;
            
            
            CVisionSequence seq = m_vision.CurrentSequence;
			int numSeqObjs = seq.Objects.Count;
            int tempIndex = numSeqObjs + 1;

			// Sized Count+1 for 1-based indexes; newStepNums[0] stays 0, so a reference of 0 still
			// maps to 0.
			newStepNums = new int[tempIndex];
			objList = new CVisionObject[tempIndex];

			// For each old position i2, finds the row j holding the same name and takes the first
			// match. For example, an object that was step 2 and now sits at row 4 gives
			// newStepNums[2]=4, objList[4] is that object, and its StepNumber becomes 4.
			for (int i2 = 1; i2 <= numSeqObjs; i2++)
			{
				for (j = 1; j <= numSeqObjs; j++)
				{
					if (seq[i2].Name == m_stepData[j].Name)
					{
						newStepNums[i2] = j;  			//the i2-th object is now the j-th object
						objList[j] = seq[i2];
						objList[j].StepNumber = j; 		//this object is the j-th object
						break;

					}
				}
			}

			//tell the cameras about the change
			if (!m_vision.OffLineMode && (m_vision.get_Cameras(seq.Camera).IsNetworkCamera))
			{
                // Sends the old-to-new mapping, indexed by old step number, to the camera of a
                // network sequence when not offline.
                m_vision.NetworkCameras[seq.Camera].ChangeOrder(seq.Name, newStepNums);
			}


			for (i = 1; i <= numSeqObjs; i++)
			{
				// Copy new Step
				obj = objList[i];
				// Positions 1..i now hold reordered objects, but their reference fields still
				// carry old numbers until they are translated through newStepNums below.
				seq[i] = obj;

				if (obj.ObjectType != EObjectTypes.V_FRAME)
				{
					obj.FrameStep = TranStep(i, newStepNums[obj.FrameStep]);
					//All objects have a frame

				}

				switch (obj.ObjectType)
				{
					case EObjectTypes.V_BLOB:
						{
							//CCenterObject
							startObj = TranStep(i, newStepNums[obj.CenterPointStep]);
							// A translated 0 means no earlier step, so the name falls back to
							// "Screen". Otherwise TranStep guarantees startObj <= i, so
							// Sequence[startObj] has already been reassigned in this loop.
							if (startObj == 0)
							{
								obj.CenterPointObject = "Screen";
							}
							else
							{
								obj.CenterPointObject = obj.Sequence[startObj].Name;
							}

							break;
						}
					case EObjectTypes.V_EDGE:
						{
							//CLineObject
							obj.StartStep = TranStep(i, newStepNums[obj.StartStep]);
							endObj = TranStep(i, newStepNums[obj.EndStep]);
							if (endObj == 0)
							{
								obj.EndPointObject = "Screen";
							}
							else
							{
								obj.EndPointObject = obj.Sequence[endObj].Name;
							}
							break;
						}
					case EObjectTypes.V_POINT:
						{
							pnt = (CVPoint) obj;
							//CPointObject
							pnt.LineStep1 = TranStep(i, newStepNums[pnt.LineStep1]);
							lObj2 = TranStep(i, newStepNums[pnt.LineStep2]);
							if (lObj2 == 0)
							{
								// For a point's second line the fallback name is "None" rather
								// than "Screen".
								pnt.LineObject2 = "None";
							}
							else
							{
								pnt.LineObject2 = pnt.Sequence[lObj2].Name;
							}

							break;
						}
					case EObjectTypes.V_FRAME:


						{
							//CFrame
							frame = (CVFrame) obj;
							frame.OriginStep = TranStep(i, newStepNums[frame.OriginStep]);
							rObj = TranStep(i, newStepNums[frame.YAxisStep]);
							if (rObj == 0)
							{
								frame.YAxisPointObject = "Screen";
							}
							else
							{
								frame.YAxisPointObject = frame.Sequence[rObj].Name;
							}
							break;
						}
					case EObjectTypes.V_IMAGEOP:
						{
							//CImageOp
							img = (CImageOp) obj;
							img.AngleStep = TranStep(i, newStepNums[img.AngleStep]);
							break;
						}
					case EObjectTypes.V_GEO:
					case EObjectTypes.V_CORR:
					case EObjectTypes.V_POLAR:
						{
							//CImageOp
							obj.ModelStep = TranStep(i, newStepNums[obj.ModelStep]);
							startObj = TranStep(i, newStepNums[obj.CenterPointStep]);
							if (startObj == 0)
							{
								obj.CenterPointObject = "Screen";
							}
							else
							{
								obj.CenterPointObject = obj.Sequence[startObj].Name;
							}


							break;
						}
					case EObjectTypes.V_LINE:

						{
							//CDisplayCoordinateObject||CLinearScaleObject||CPointToLineObject
							obj.StartStep = TranStep(i, newStepNums[obj.StartStep]);
							aObj = TranStep(i, newStepNums[obj.EndStep]);
							if (aObj == 0)
							{
								obj.EndPointObject = "Screen";
							}
							else
							{
								obj.EndPointObject = obj.Sequence[aObj].Name;
							}
							break;
						}
				}
			}
			// Marks the vision context as changed; setting DialogResult closes the modal dialog
			// with OK.
			m_vision.Changed = true;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			int selectedRow, newRow; 
			SStepData tmpStepData;

            // Cell 0 holds the 1-based step number. For selectedRow 2, steps 2 and 3 are swapped
            // and grid row index 2 becomes current. Move Down stays enabled only if 3 is below the
            // row count.
            selectedRow = (int)(dgSteps.CurrentRow.Cells[0].Value);
			newRow = selectedRow + 1;
			
			tmpStepData = m_stepData[newRow];
			m_stepData[newRow] = m_stepData[selectedRow];
			m_stepData[selectedRow] = tmpStepData;

			DrawGrid();
			dgSteps.CurrentCell= dgSteps.Rows[newRow - 1].Cells[0];
			btnMoveDown.Enabled = (newRow < dgSteps.Rows.Count) ? true : false;
			btnMoveUp.Enabled = true;
		}

		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			int selectedRow, newRow;  
			SStepData tmpStepData;

			// Mirror of Move Down. For selectedRow 3, steps 3 and 2 are swapped and row index 1
			// becomes current. Move Up stays enabled while the new step is above 1.
			selectedRow = (int)(dgSteps.CurrentRow.Cells[0].Value);
			newRow = selectedRow - 1;
			
			tmpStepData = m_stepData[newRow];
			m_stepData[newRow] = m_stepData[selectedRow];
			m_stepData[selectedRow] = tmpStepData;

			DrawGrid();
			dgSteps.CurrentCell= dgSteps.Rows[newRow - 1].Cells[0];
			btnMoveUp.Enabled = (newRow > 1) ? true : false;
			btnMoveDown.Enabled = true;
		}

		private void frmChangeOrder_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event stops the default help-cursor mode. Both help routes open the
			// same topic through m_vision.
			e.Cancel = true;
			m_vision.ShowHelp(65);
		}

		private void frmChangeOrder_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			m_vision.ShowHelp(65);
		}

		private void frmChangeOrder_Load(object sender, System.EventArgs e)
		{

			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(2685);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;

			dgSteps.Columns[0].HeaderText = CCaptions.GetCaption(1421);
			dgSteps.Columns[1].HeaderText = CCaptions.GetCaption(1422);
			dgSteps.Columns[2].HeaderText = CCaptions.GetCaption(1423);

			

			// Built once per load, so the grid and the moves work on this copy until OK rebuilds
			// the sequence from it.
			m_stepData = new SStepData[m_vision.CurrentSequence.Objects.Count + 1];
			for (int i = 1; i <= m_vision.CurrentSequence.Objects.Count; i++)
			{
				m_stepData[i].Name = m_vision.CurrentSequence[i].Name;
				m_stepData[i].Type = m_vision.CurrentSequence[i].GetObjectTypeName();
			}

			// Both buttons stay disabled until a row is entered, which RowEnter handles.
			btnMoveUp.Enabled = false;
			btnMoveDown.Enabled = false;

			Utils.MyPerformScaling(this);
			CenterToParent();
			DrawGrid();
			// Select the current step on entry
			if (CurrentStep > 0)
			{
				// CurrentStep is 1-based. This assignment runs after DrawGrid has cleared
				// m_drawingGrid, so the RowEnter it raises sets the buttons for that row.
				dgSteps.CurrentCell= dgSteps.Rows[CurrentStep -1].Cells[0];
			}

           
		}

		private void dgSteps_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			//Dis/Enable the Move Down/ Move Up btn
			if (!m_drawingGrid)
			{
				// RowIndex starts at 0 and step numbers at 1. Up is disabled on the first step and
				// Down on the last.
				int newRow = e.RowIndex + 1;
				btnMoveUp.Enabled = (newRow > 1) ? true : false;
				btnMoveDown.Enabled = (newRow < dgSteps.Rows.Count) ? true : false;  
     		}
		}

	}
}
