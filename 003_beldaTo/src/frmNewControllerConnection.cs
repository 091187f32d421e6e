/*
 * Modal dialog that asks whether to create a connection to a real controller over Ethernet or to a
 * new virtual controller, which can optionally copy an existing virtual one. On load it fills the
 * copy list with the names of the virtual entries in AppMain.Controller.Connections, after a blank
 * first item. On OK it writes the choice into the public ConnectType and VirtualToCopy fields and
 * closes with DialogResult.OK, and the caller reads those fields after the dialog returns. A
 * virtual choice is refused while AppMain.Simulator is disabled. The appMain passed to the
 * constructor must be non-null, since Load and OK both read it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace beldaTo
{
	internal class frmNewControllerConnection : System.Windows.Forms.Form
	{
        private beldaNor.ecGroupBox gboxNewConnection;
        private beldaNor.ecRadioButton optEthernet;
        private beldaNor.ecRadioButton optVirtual;
        private beldaNor.ecLabel lblCopyVirtual;
        private beldaNor.ecComboBox cmbVirtual;
        private beldaNor.ecButton btnOK;
        private beldaNor.ecLabel lblSelect;
        private beldaNor.ecButton btnCancel;
        private System.ComponentModel.Container components;

        #region Member Variables
        /// <summary>
        /// Supplies the connection list, the simulator state and the centring helper; set by the
        /// constructor and read in Load and OK.
        /// </summary>
        public ecCore AppMain = null;
        /// <summary>
        /// ConnectType and VirtualToCopy hold meaningful results only when the dialog ends with OK;
        /// VirtualToCopy is set only for a virtual choice and otherwise keeps its default null.
        /// </summary>
        public CController.EConnectType ConnectType;
        public string VirtualToCopy;
        #endregion

        #region Constructor
        public frmNewControllerConnection(ecCore appMain)
        {
            AppMain = appMain;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Designer components are released only on explicit disposal; the finally still runs base
        /// disposal if releasing them throws.
        /// </summary>
        protected override void Dispose(bool e)
        {
            if (e)
            {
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
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region Windows Form Designer Infrastructure
		private void DisposeComponents()
		{
			{
				if (components != null)
				{
					IDisposable e = components;
					if (e != null)
					{
						e.Dispose();
					}
				}
			}
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.gboxNewConnection = new beldaNor.ecGroupBox();
            this.lblSelect = new beldaNor.ecLabel();
            this.lblCopyVirtual = new beldaNor.ecLabel();
            this.cmbVirtual = new beldaNor.ecComboBox();
            this.optVirtual = new beldaNor.ecRadioButton();
            this.optEthernet = new beldaNor.ecRadioButton();
            this.btnOK = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.gboxNewConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxNewConnection
            // 
            this.gboxNewConnection.Controls.Add(this.lblSelect);
            this.gboxNewConnection.Controls.Add(this.lblCopyVirtual);
            this.gboxNewConnection.Controls.Add(this.cmbVirtual);
            this.gboxNewConnection.Controls.Add(this.optVirtual);
            this.gboxNewConnection.Controls.Add(this.optEthernet);
            this.gboxNewConnection.Location = new System.Drawing.Point(4, 0);
            this.gboxNewConnection.Name = "gboxNewConnection";
            this.gboxNewConnection.Size = new System.Drawing.Size(280, 164);
            this.gboxNewConnection.TabIndex = 0;
            this.gboxNewConnection.TabStop = false;
            // 
            // lblSelect
            // 
            this.lblSelect.CaptionID = 3316;
            this.lblSelect.Location = new System.Drawing.Point(24, 20);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(240, 23);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "Select connection type to create";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCopyVirtual
            // 
            this.lblCopyVirtual.AutoSize = true;
            this.lblCopyVirtual.CaptionID = 3315;
            this.lblCopyVirtual.Location = new System.Drawing.Point(48, 108);
            this.lblCopyVirtual.Name = "lblCopyVirtual";
            this.lblCopyVirtual.Size = new System.Drawing.Size(172, 13);
            this.lblCopyVirtual.TabIndex = 3;
            this.lblCopyVirtual.Text = "Copy from &existing virtual controller:";
            // 
            // cmbVirtual
            // 
            this.cmbVirtual.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVirtual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVirtual.FormattingEnabled = true;
            this.cmbVirtual.IgnoreSelectionChange = false;
            this.cmbVirtual.Location = new System.Drawing.Point(48, 124);
            this.cmbVirtual.Name = "cmbVirtual";
            this.cmbVirtual.Size = new System.Drawing.Size(196, 21);
            this.cmbVirtual.Sorted = true;
            this.cmbVirtual.TabIndex = 4;
            // 
            // optVirtual
            // 
            this.optVirtual.AutoSize = true;
            this.optVirtual.CaptionID = 3314;
            this.optVirtual.Location = new System.Drawing.Point(28, 84);
            this.optVirtual.Name = "optVirtual";
            this.optVirtual.Size = new System.Drawing.Size(191, 17);
            this.optVirtual.TabIndex = 2;
            this.optVirtual.TabStop = true;
            this.optVirtual.Text = "C&onnection to new virtual controller";
            this.optVirtual.UseVisualStyleBackColor = true;
            this.optVirtual.CheckedChanged += new System.EventHandler(this.optVirtual_CheckedChanged);
            // 
            // optEthernet
            // 
            this.optEthernet.AutoSize = true;
            this.optEthernet.CaptionID = 3313;
            this.optEthernet.Location = new System.Drawing.Point(28, 56);
            this.optEthernet.Name = "optEthernet";
            this.optEthernet.Size = new System.Drawing.Size(217, 17);
            this.optEthernet.TabIndex = 1;
            this.optEthernet.TabStop = true;
            this.optEthernet.Text = "&Connection to real controller via Ethernet";
            this.optEthernet.UseVisualStyleBackColor = true;
            this.optEthernet.CheckedChanged += new System.EventHandler(this.optEthernet_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(52, 172);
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
            this.btnCancel.Location = new System.Drawing.Point(156, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewControllerConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(289, 203);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxNewConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewControllerConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Controller Connection";
            this.Load += new System.EventHandler(this.frmNewControllerConnection_Load);
            this.gboxNewConnection.ResumeLayout(false);
            this.gboxNewConnection.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region btnCancel_Click
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        #endregion

        #region btnOK_Click
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            // Anything other than a checked Ethernet option counts as virtual, including the case
            // where neither option is checked.
            if (this.optEthernet.Checked)
            {
                ConnectType = CController.EConnectType.ConnectTypeETH;
            }
            else
            {
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // pick Ethernet or cancel instead.
                if (!AppMain.Simulator.Enabled)
                {
                    ecCore.MsgBox("You cannot create virtual controllers - the Simulator has been disabled");
                    return;
                }
                ConnectType = CController.EConnectType.ConnectTypeVirtual;
                // Reads the list's selected text; the leading blank item gives an empty string,
                // meaning nothing is copied.
                VirtualToCopy = this.cmbVirtual.Text;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #endregion

        #region optEthernet_CheckedChanged
        private void optEthernet_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
        #endregion

        #region optVirtual_CheckedChanged
        private void optVirtual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The copy list can be used only while the virtual option is checked.
            this.cmbVirtual.Enabled = this.optVirtual.Checked;
        }
        #endregion

        #region frmNewControllerConnection_Load
        private void frmNewControllerConnection_Load(object sender, System.EventArgs e)
        {
            int i;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;

            // Switches from the designer's CenterParent to Manual before the form is positioned
            // through AppMain.
            this.StartPosition=FormStartPosition.Manual;
            this.AppMain.CenterOnMainForm(this);

            beldaNor.CCaptions.LoadCaptions(this.Controls);
            this.Text = beldaNor.CCaptions.GetCaption(3312);

            beldaNor.Utils.MyPerformScaling(this);

            // Get list of all existing virtual controller connection names
            this.cmbVirtual.Items.Add("");
            // Only virtual-type connections are listed; the combo's Sorted setting orders them,
            // and the blank entry still sorts first.
            for (i = 0; i < this.AppMain.Controller.Connections.Count; i++)
            {
                CController.SConnection conn = this.AppMain.Controller.Connections[i];

                if (conn.Type == CController.EConnectType.ConnectTypeVirtual)
                {
                    this.cmbVirtual.Items.Add(conn.Name);
                }
            }
            // In a trial build Ethernet is disabled and virtual is preselected, which also enables
            // the copy list through optVirtual_CheckedChanged.
            if (ecCore.TrialVersion)
            {
                this.optEthernet.Enabled = false;
                this.optVirtual.Checked = true;
            }
        }
        #endregion
	}
}
