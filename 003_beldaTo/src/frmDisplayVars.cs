using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Run > Display Variables: the global, module and preserved variables of the project in the
	/// controller, and the local ones of the call the task of the active debug view is halted in
	/// (call stack entry 0), with their values, one row for each element of an array. Values
	/// follow the controller while chkEdit is off; with chkEdit on they can be edited, btnWrite
	/// writes the changed ones to the controller and btnRead reads them all again.
	/// </summary>
	internal class frmDisplayVars : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		public CDisplayVars DisplayVars;
		public beldaNor.ecCheckBox chkEdit;
		public beldaNor.ecButton btnRead;
		public beldaNor.ecButton btnWrite;
		private System.Windows.Forms.DataGridView dgVars;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;

		/// <summary>What a row stands for, and the value last read from the controller.</summary>
		private class SVarRow
		{
			public CController.SVarInfo Info;
			public int[] Dims;
			public bool Preserved;
			/// <summary>The halted task of a local variable, 0 for a global or preserved one.</summary>
			public int TaskID;
			public string Value;
		}

		public frmDisplayVars()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.dgVars = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chkEdit = new beldaNor.ecCheckBox();
			this.btnRead = new beldaNor.ecButton();
			this.btnWrite = new beldaNor.ecButton();
			((System.ComponentModel.ISupportInitialize)(this.dgVars)).BeginInit();
			this.SuspendLayout();
			// 
			// dgVars
			// 
			this.dgVars.AllowUserToAddRows = false;
			this.dgVars.AllowUserToDeleteRows = false;
			this.dgVars.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dgVars.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colValue });
			this.dgVars.Location = new System.Drawing.Point(8, 8);
			this.dgVars.Name = "dgVars";
			this.dgVars.RowHeadersVisible = false;
			this.dgVars.Size = new System.Drawing.Size(344, 248);
			this.dgVars.TabIndex = 0;
			this.colName.ReadOnly = true;
			this.colName.Width = 160;
			this.colValue.ReadOnly = true;
			this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// chkEdit
			// 
			this.chkEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.chkEdit.Location = new System.Drawing.Point(8, 266);
			this.chkEdit.Name = "chkEdit";
			this.chkEdit.Size = new System.Drawing.Size(120, 20);
			this.chkEdit.TabIndex = 1;
			this.chkEdit.Text = "Edit";
			this.chkEdit.CheckedChanged += new System.EventHandler(this.chkEdit_CheckedChanged);
			// 
			// btnRead
			// 
			this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnRead.CaptionID = 998;
			this.btnRead.Location = new System.Drawing.Point(184, 264);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(80, 24);
			this.btnRead.TabIndex = 2;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// btnWrite
			// 
			this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnWrite.Location = new System.Drawing.Point(272, 264);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(80, 24);
			this.btnWrite.TabIndex = 3;
			this.btnWrite.Text = "Write";
			this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
			// 
			// frmDisplayVars
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(360, 296);
			this.Controls.Add(this.dgVars);
			this.Controls.Add(this.chkEdit);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.btnWrite);
			this.Name = "frmDisplayVars";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmDisplayVars_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDisplayVars_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgVars)).EndInit();
			this.ResumeLayout(false);
		}

		private void frmDisplayVars_Load(object sender, System.EventArgs e)
		{
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(1685);
			colName.HeaderText = CCaptions.GetCaption(3004);
			colValue.HeaderText = CCaptions.GetCaption(3005);
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
			RefreshData();
		}

		private void frmDisplayVars_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DisplayVars.SetClosed();
		}

		/// <summary>Lists the variables the controller has now, with their values.</summary>
		public void RefreshData()
		{
			DisplayVars.UpdateGlobalVarInfo();
			DisplayVars.UpdateGlobalPreserveVarInfo();
			dgVars.Rows.Clear();
			AddVars(DisplayVars.GlobalVarInfo, false);
			AddVars(DisplayVars.GlobalPreserveVarInfo, true);
			frmEditor view = AppMain.CurrentChild as frmEditor;
			if (view != null && view.TaskID > 0)
				AddVars(AppMain.Controller.GetLocalVarInfo(view.TaskID, 0), false, view.TaskID);
			ReadValues();
		}

		/// <summary>Called on every update cycle: the values follow the controller unless edited.</summary>
		public void UpdateVars()
		{
			if (Visible && !chkEdit.Checked)
				ReadValues();
		}

		private void AddVars(CController.SVarInfo[] vars, bool preserved, int taskID = 0)
		{
			if (vars == null)
				return;
			foreach (CController.SVarInfo info in vars)
			{
				int[] ub = { info.UBound1, info.UBound2, info.UBound3 };
				int[] dims = new int[info.NumOfDims];
				// Element indexes count up like an odometer, last dimension first.
				do
				{
					string name = dims.Length == 0 ? info.VarName : info.VarName + "(" + string.Join(",", dims) + ")";
					int row = dgVars.Rows.Add(name, "");
					dgVars.Rows[row].Tag = new SVarRow { Info = info, Dims = dims.Length == 0 ? null : (int[])dims.Clone(), Preserved = preserved, TaskID = taskID };
				}
				while (NextElement(dims, ub));
			}
		}

		private static bool NextElement(int[] dims, int[] ub)
		{
			for (int i = dims.Length - 1; i >= 0; i--)
			{
				if (dims[i] < ub[i])
				{
					dims[i]++;
					return true;
				}
				dims[i] = 0;
			}
			return false;
		}

		private void ReadValues()
		{
			foreach (DataGridViewRow row in dgVars.Rows)
			{
				SVarRow v = (SVarRow)row.Tag;
				string value = "";
				int err = v.TaskID > 0 ? AppMain.Controller.GetLocalVarValue(v.TaskID, 0, v.Info.VarID, v.Info.VarName, v.Dims, ref value)
					: v.Preserved
					? AppMain.Controller.GetPreservedVarValue(v.Info.VarID, v.Info.VarName, v.Dims, ref value)
					: AppMain.Controller.GetGlobalVarValue(v.Info.VarID, v.Info.VarName, v.Dims, ref value);
				v.Value = err == 0 ? value : AppMain.Controller.GetErrorMsg(err);
				row.Cells[1].Value = v.Value;
			}
		}

		private void chkEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			colValue.ReadOnly = !chkEdit.Checked;
			btnRead.Enabled = chkEdit.Checked;
			btnWrite.Enabled = chkEdit.Checked;
			if (!chkEdit.Checked)
				ReadValues();
		}

		private void btnRead_Click(object sender, System.EventArgs e)
		{
			ReadValues();
		}

		/// <summary>
		/// Writes the values changed since the last read, in row order; the first one the
		/// controller refuses stops the writing with its message. Then all are read again.
		/// </summary>
		private void btnWrite_Click(object sender, System.EventArgs e)
		{
			dgVars.EndEdit();
			foreach (DataGridViewRow row in dgVars.Rows)
			{
				SVarRow v = (SVarRow)row.Tag;
				string value = Convert.ToString(row.Cells[1].Value);
				if (value == v.Value)
					continue;
				int err = v.TaskID > 0 ? AppMain.Controller.SetLocalVarValue(v.TaskID, 0, v.Info.VarID, v.Info.VarName, v.Dims, value)
					: v.Preserved
					? AppMain.Controller.SetPreservedVarValue(v.Info.VarID, v.Info.VarName, v.Dims, value)
					: AppMain.Controller.SetGlobalVarValue(v.Info.VarID, v.Info.VarName, v.Dims, value);
				if (err != 0)
				{
					ecCore.MsgBox(AppMain.Controller.GetErrorMsg(err));
					break;
				}
			}
			ReadValues();
		}
	}
}
