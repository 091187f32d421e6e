/*
 * Shows a network camera's model, serial number, firmware and resolution in a fixed dialog, and
 * lets the user edit its IP address, mask and gateway. Load fills the labels from the camera and
 * caches the network settings read by GetNetParms. Editing any of the three boxes sets a dirty
 * flag and enables Apply and Restore. Apply checks the changed values, sends them to the camera
 * and updates the cache. Restore copies the cache back into the boxes. While the flag is set,
 * closing is refused with a message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;   // For Keys

using beldaNor;


namespace jalmeTix
{
  public class frmConfigSmartCamera : System.Windows.Forms.Form
  {
    private ecGroupBox gboxConfig;
    private ecLabel lblVersionLabel;
    private ecButton btnClose;
    private ecLabel lblVersion;
    private ecLabel lblModel;
    private ecLabel lblModelLabel;
    private ecLabel lblResolution;
    private ecLabel lblResolutionLabel;
    private ecLabel lblSerial;
    private ecLabel lblSerialLabel;
    private landaRen txtGateway;
    private ecLabel lblGateway;
    private landaRen txtIPMask;
    private ecLabel lblIPMask;
    private landaRen txtIPAddress;
    private ecLabel lblIPAddress;
    private ecButton btnRestore;
    private ecButton btnApply;
    private ecLabel lblMACAddress;
    private ecLabel lblMACAddressLabel;
    private System.ComponentModel.Container components;
    private CNetworkCamera m_networkCamera;
    /// <summary>
    /// Set by any text change in the three boxes; cleared by Load, by Restore and by an Apply that
    /// succeeds or finds nothing changed.
    /// </summary>
    private bool       m_dataChanged;
    /// <summary>
    /// Together with the next two fields, holds the last values read from or accepted by the
    /// camera, used as Apply's baseline and Restore's source.
    /// </summary>
    private string     m_ipAddress;
    private string     m_ipMask;
    private string     m_ipGateway;

    public frmConfigSmartCamera(CNetworkCamera networkCamera)
    {
      try
      {
        m_networkCamera = networkCamera;
        InitializeComponent();
      }
      catch
      {
        // If building the controls throws, the partly built form is disposed before the exception
        // is rethrown.
        base.Dispose(true);
        throw;
      }
    }

    private void InitializeComponent()
    {
      this.gboxConfig = new beldaNor.ecGroupBox();
      this.lblMACAddress = new beldaNor.ecLabel();
      this.lblMACAddressLabel = new beldaNor.ecLabel();
      this.txtGateway = new beldaNor.landaRen();
      this.lblGateway = new beldaNor.ecLabel();
      this.txtIPMask = new beldaNor.landaRen();
      this.lblIPMask = new beldaNor.ecLabel();
      this.txtIPAddress = new beldaNor.landaRen();
      this.lblIPAddress = new beldaNor.ecLabel();
      this.lblSerial = new beldaNor.ecLabel();
      this.lblSerialLabel = new beldaNor.ecLabel();
      this.lblResolution = new beldaNor.ecLabel();
      this.lblResolutionLabel = new beldaNor.ecLabel();
      this.lblVersion = new beldaNor.ecLabel();
      this.lblModel = new beldaNor.ecLabel();
      this.lblModelLabel = new beldaNor.ecLabel();
      this.lblVersionLabel = new beldaNor.ecLabel();
      this.btnClose = new beldaNor.ecButton();
      this.btnRestore = new beldaNor.ecButton();
      this.btnApply = new beldaNor.ecButton();
      this.gboxConfig.SuspendLayout();
      this.SuspendLayout();
      // 
      // gboxConfig
      // 
      this.gboxConfig.Controls.Add(this.lblMACAddress);
      this.gboxConfig.Controls.Add(this.lblMACAddressLabel);
      this.gboxConfig.Controls.Add(this.txtGateway);
      this.gboxConfig.Controls.Add(this.lblGateway);
      this.gboxConfig.Controls.Add(this.txtIPMask);
      this.gboxConfig.Controls.Add(this.lblIPMask);
      this.gboxConfig.Controls.Add(this.txtIPAddress);
      this.gboxConfig.Controls.Add(this.lblIPAddress);
      this.gboxConfig.Controls.Add(this.lblSerial);
      this.gboxConfig.Controls.Add(this.lblSerialLabel);
      this.gboxConfig.Controls.Add(this.lblResolution);
      this.gboxConfig.Controls.Add(this.lblResolutionLabel);
      this.gboxConfig.Controls.Add(this.lblVersion);
      this.gboxConfig.Controls.Add(this.lblModel);
      this.gboxConfig.Controls.Add(this.lblModelLabel);
      this.gboxConfig.Controls.Add(this.lblVersionLabel);
      this.gboxConfig.Location = new System.Drawing.Point(8, 4);
      this.gboxConfig.Name = "gboxConfig";
      this.gboxConfig.Size = new System.Drawing.Size(264, 260);
      this.gboxConfig.TabIndex = 0;
      this.gboxConfig.TabStop = false;
      // 
      // lblMACAddress
      // 
      this.lblMACAddress.AutoSize = true;
      this.lblMACAddress.Location = new System.Drawing.Point(132, 124);
      this.lblMACAddress.Name = "lblMACAddress";
      this.lblMACAddress.Size = new System.Drawing.Size(73, 13);
      this.lblMACAddress.TabIndex = 9;
      this.lblMACAddress.Text = "xxxx-yyyy-zzzz";
      // 
      // lblMACAddressLabel
      // 
      this.lblMACAddressLabel.AutoSize = true;
      this.lblMACAddressLabel.CaptionID = 3204;
      this.lblMACAddressLabel.Location = new System.Drawing.Point(20, 124);
      this.lblMACAddressLabel.Name = "lblMACAddressLabel";
      this.lblMACAddressLabel.Size = new System.Drawing.Size(74, 13);
      this.lblMACAddressLabel.TabIndex = 8;
      this.lblMACAddressLabel.Text = "MAC Address:";
      // 
      // txtGateway
      // 
      this.txtGateway.Location = new System.Drawing.Point(132, 224);
      this.txtGateway.Name = "txtGateway";
      this.txtGateway.Size = new System.Drawing.Size(108, 20);
      this.txtGateway.TabIndex = 15;
      this.txtGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
      this.txtGateway.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
      // 
      // lblGateway
      // 
      this.lblGateway.AutoSize = true;
      this.lblGateway.CaptionID = 3201;
      this.lblGateway.CausesValidation = false;
      this.lblGateway.Location = new System.Drawing.Point(20, 228);
      this.lblGateway.Name = "lblGateway";
      this.lblGateway.Size = new System.Drawing.Size(65, 13);
      this.lblGateway.TabIndex = 14;
      this.lblGateway.Text = "IP &Gateway:";
      // 
      // txtIPMask
      // 
      this.txtIPMask.Location = new System.Drawing.Point(132, 192);
      this.txtIPMask.Name = "txtIPMask";
      this.txtIPMask.Size = new System.Drawing.Size(108, 20);
      this.txtIPMask.TabIndex = 13;
      this.txtIPMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
      this.txtIPMask.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
      // 
      // lblIPMask
      // 
      this.lblIPMask.AutoSize = true;
      this.lblIPMask.CaptionID = 3200;
      this.lblIPMask.Location = new System.Drawing.Point(20, 196);
      this.lblIPMask.Name = "lblIPMask";
      this.lblIPMask.Size = new System.Drawing.Size(49, 13);
      this.lblIPMask.TabIndex = 12;
      this.lblIPMask.Text = "IP &Mask:";
      // 
      // txtIPAddress
      // 
      this.txtIPAddress.Location = new System.Drawing.Point(132, 160);
      this.txtIPAddress.Name = "txtIPAddress";
      this.txtIPAddress.Size = new System.Drawing.Size(108, 20);
      this.txtIPAddress.TabIndex = 11;
      this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
      this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
      // 
      // lblIPAddress
      // 
      this.lblIPAddress.AutoSize = true;
      this.lblIPAddress.CaptionID = 3199;
      this.lblIPAddress.Location = new System.Drawing.Point(20, 164);
      this.lblIPAddress.Name = "lblIPAddress";
      this.lblIPAddress.Size = new System.Drawing.Size(61, 13);
      this.lblIPAddress.TabIndex = 10;
      this.lblIPAddress.Text = "IP A&ddress:";
      // 
      // lblSerial
      // 
      this.lblSerial.AutoSize = true;
      this.lblSerial.Location = new System.Drawing.Point(132, 52);
      this.lblSerial.Name = "lblSerial";
      this.lblSerial.Size = new System.Drawing.Size(31, 13);
      this.lblSerial.TabIndex = 3;
      this.lblSerial.Text = "1234";
      // 
      // lblSerialLabel
      // 
      this.lblSerialLabel.AutoSize = true;
      this.lblSerialLabel.CaptionID = 3198;
      this.lblSerialLabel.Location = new System.Drawing.Point(20, 52);
      this.lblSerialLabel.Name = "lblSerialLabel";
      this.lblSerialLabel.Size = new System.Drawing.Size(46, 13);
      this.lblSerialLabel.TabIndex = 2;
      this.lblSerialLabel.Text = "Serial #:";
      // 
      // lblResolution
      // 
      this.lblResolution.AutoSize = true;
      this.lblResolution.CaptionID = 3178;
      this.lblResolution.Location = new System.Drawing.Point(132, 100);
      this.lblResolution.Name = "lblResolution";
      this.lblResolution.Size = new System.Drawing.Size(52, 13);
      this.lblResolution.TabIndex = 7;
      this.lblResolution.Text = "resolution";
      // 
      // lblResolutionLabel
      // 
      this.lblResolutionLabel.AutoSize = true;
      this.lblResolutionLabel.CaptionID = 3194;
      this.lblResolutionLabel.Location = new System.Drawing.Point(20, 100);
      this.lblResolutionLabel.Name = "lblResolutionLabel";
      this.lblResolutionLabel.Size = new System.Drawing.Size(60, 13);
      this.lblResolutionLabel.TabIndex = 6;
      this.lblResolutionLabel.Text = "Resolution:";
      // 
      // lblVersion
      // 
      this.lblVersion.AutoSize = true;
      this.lblVersion.CaptionID = 3178;
      this.lblVersion.Location = new System.Drawing.Point(132, 76);
      this.lblVersion.Name = "lblVersion";
      this.lblVersion.Size = new System.Drawing.Size(41, 13);
      this.lblVersion.TabIndex = 5;
      this.lblVersion.Text = "version";
      // 
      // lblModel
      // 
      this.lblModel.AutoSize = true;
      this.lblModel.CaptionID = 3178;
      this.lblModel.Location = new System.Drawing.Point(132, 28);
      this.lblModel.Name = "lblModel";
      this.lblModel.Size = new System.Drawing.Size(35, 13);
      this.lblModel.TabIndex = 1;
      this.lblModel.Text = "model";
      // 
      // lblModelLabel
      // 
      this.lblModelLabel.AutoSize = true;
      this.lblModelLabel.CaptionID = 3189;
      this.lblModelLabel.Location = new System.Drawing.Point(20, 28);
      this.lblModelLabel.Name = "lblModelLabel";
      this.lblModelLabel.Size = new System.Drawing.Size(39, 13);
      this.lblModelLabel.TabIndex = 0;
      this.lblModelLabel.Text = "Model:";
      // 
      // lblVersionLabel
      // 
      this.lblVersionLabel.AutoSize = true;
      this.lblVersionLabel.CaptionID = 3178;
      this.lblVersionLabel.Location = new System.Drawing.Point(20, 76);
      this.lblVersionLabel.Name = "lblVersionLabel";
      this.lblVersionLabel.Size = new System.Drawing.Size(90, 13);
      this.lblVersionLabel.TabIndex = 4;
      this.lblVersionLabel.Text = "Firmware Version:";
      // 
      // btnClose
      // 
      this.btnClose.CaptionID = 14;
      this.btnClose.Location = new System.Drawing.Point(284, 12);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(80, 24);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnRestore
      // 
      this.btnRestore.CaptionID = 497;
      this.btnRestore.Enabled = false;
      this.btnRestore.Location = new System.Drawing.Point(284, 92);
      this.btnRestore.Name = "btnRestore";
      this.btnRestore.Size = new System.Drawing.Size(80, 24);
      this.btnRestore.TabIndex = 3;
      this.btnRestore.Text = "&Restore";
      this.btnRestore.UseVisualStyleBackColor = true;
      this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
      // 
      // btnApply
      // 
      this.btnApply.CaptionID = 106;
      this.btnApply.Enabled = false;
      this.btnApply.Location = new System.Drawing.Point(284, 60);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(80, 24);
      this.btnApply.TabIndex = 2;
      this.btnApply.Text = "&Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // frmConfigSmartCamera
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(376, 275);
      this.Controls.Add(this.btnRestore);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.gboxConfig);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmConfigSmartCamera";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Configure Smart Camera";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigSmartCamera_FormClosing);
      this.Load += new System.EventHandler(this.frmConfigSmartCamera_Load);
      this.gboxConfig.ResumeLayout(false);
      this.gboxConfig.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Returns true and shows caption 320 when edits are pending, so callers keep the form open.
    /// </summary>
    private bool IsApplyRestoreNeeded()
    {
      if (m_dataChanged)
      {
        Utils.MsgBox(CCaptions.GetCaption(320));
        return (true);
      }
      return (false);
    }

    #region Event Handling
    private void btnClose_Click(object sender, System.EventArgs e)
    {
      if (!IsApplyRestoreNeeded())
        Close();
    }

    private void frmConfigSmartCamera_Load(object sender, System.EventArgs e)
    {
      CCaptions.LoadCaptions(Controls);
      Text = CCaptions.GetCaption(3179);  // Configure Smart Camera
      CancelButton = btnClose;
      // Language 1 moves captions to x 16 and values to x 136, and language 2 widens each button
      // and the form by 14 pixels. Any other id keeps the designer layout.
      switch(m_networkCamera.Vision.LangID)
      {
        case 1: // ENG
        {
          lblModelLabel.Left = 16;
          lblSerialLabel.Left = 16;
          lblVersionLabel.Left = 16;
          lblResolutionLabel.Left = 16;
          lblMACAddressLabel.Left = 16;
          lblIPAddress.Left = 16;
          lblIPMask.Left = 16;
          lblGateway.Left = 16;
          lblModel.Left = 136;
          lblSerial.Left = 136;
          lblVersion.Left = 136;
          lblResolution.Left = 136;
          lblMACAddress.Left = 136;
          txtIPAddress.Left = 136;
          txtIPMask.Left = 136;
          txtGateway.Left = 136;
          break;
        }
        case 2: // PT
        {
          btnClose.Width += 14;
          btnApply.Width += 14;
          btnRestore.Width += 14;
          Width += 14;
          break;
        }
      }
      lblModel.Text = m_networkCamera.Model;
      lblSerial.Text = m_networkCamera.SerialNumber;
      lblVersion.Text = m_networkCamera.FirmwareVersion;
      lblResolution.Text = string.Format("{0} x {1}", m_networkCamera.VideoWidth, m_networkCamera.VideoHeight);
      string macAddr = null;
      // Fills the three cached fields and the MAC address through ref parameters.
      m_networkCamera.GetNetParms(ref m_ipAddress, ref m_ipMask, ref m_ipGateway, ref macAddr);
      txtIPAddress.Text = m_ipAddress;
      txtIPMask.Text = m_ipMask;
      txtGateway.Text = m_ipGateway;
      lblMACAddress.Text = macAddr;
      // Setting the box texts above raises TextChanged, which marks the form dirty, so these
      // resets must come after those assignments.
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      m_dataChanged = false;
      Utils.MyPerformScaling(this);
      CenterToParent();
    }

    private void btnApply_Click(object sender, System.EventArgs e)
    {
      string ipAddress, ipMask, ipGateway;
      int errCode;
      bool doTocIsNeeded = false;

      ipAddress = txtIPAddress.Text;
      ipMask = txtIPMask.Text;
      ipGateway = txtGateway.Text;
      // If all three boxes match the cache, no camera call is made and only the flag and buttons
      // are cleared.
      if ((ipAddress != m_ipAddress) || (ipMask != m_ipMask) || (ipGateway != m_ipGateway))
      {
        // Zero means success at each stage. A nonzero code from either the check or the camera
        // shows its message and returns, leaving the edits and the dirty flag in place.
        errCode = Utils.VerifyIPSettings(ipAddress, ipMask, ipGateway);
        if (errCode == 0)
        {
          errCode = m_networkCamera.SetNetParms(ipAddress, ipMask, ipGateway);
          if (errCode == 0)
          {
            m_ipAddress = ipAddress;
            m_ipMask = ipMask;
            m_ipGateway = ipGateway;
            if (Utils.CompareVersions(m_networkCamera.FirmwareVersion, "2.0.0.0") < 0)
              doTocIsNeeded = true;
          }
        }
        if (errCode != 0)
        {
          Utils.MsgBox(m_networkCamera.Vision.RCIF.GetErrorMsg(errCode), MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

      }
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      m_dataChanged = false;
      if (doTocIsNeeded)
        m_networkCamera.Reboot(ipAddress);
      // Uses the cache, so it also runs when nothing changed or the values were rejected earlier.
      m_networkCamera.IPAddress = m_ipAddress;
    }

    private void btnRestore_Click(object sender, System.EventArgs e)
    {
      txtIPAddress.Text = m_ipAddress;
      txtIPMask.Text = m_ipMask;
      txtGateway.Text = m_ipGateway;
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      m_dataChanged = false;
    }

    private void txtIPAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Backspace, digits and '.' pass through, and any other key becomes '\0' and is not
      // inserted. Dot placement is not checked here.
      if (e.KeyChar != (char)Keys.Back)
      {
        if (!char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != ".")
          e.KeyChar = '\0'; // Eat the invalid char
      }
    }

    /// <summary>
    /// Shared by all three boxes.
    /// </summary>
    private void txtIPAddress_TextChanged(object sender, System.EventArgs e)
    {
      btnApply.Enabled = true;
      btnRestore.Enabled = true;
      m_dataChanged = true;
    }

    /// <summary>
    /// Reached from the Close button and from the window's own close, so both are blocked while
    /// edits are pending.
    /// </summary>
    private void frmConfigSmartCamera_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (IsApplyRestoreNeeded())
        e.Cancel = true;     
    }
    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Container components are disposed only on explicit disposal, and the base dispose still
      // runs if that throws.
      if (disposing)
      {
        try
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
        base.Dispose(false);
    }

  }
}
