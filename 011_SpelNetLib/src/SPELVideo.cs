using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using beldaTo;
using SPELPARSERMODLib;
using System.Runtime.InteropServices;

namespace SpelNetLib {
  /// <summary>
  /// User control that hands its picture box window to a controller so the controller draws video
  /// into it, either in-process through SpelCom or through the Server connection. Width is kept
  /// near a 4:3 shape and capped by the video size the connection reports.
  /// </summary>
  [ToolboxBitmap(typeof(Bitmap))] // Define bitmap used in control palette
  public class SPELVideo : System.Windows.Forms.UserControl {
    private System.Windows.Forms.PictureBox picVision;
    private System.ComponentModel.Container components = null;
    private double m_aspect;
    private int m_camera;
    private bool m_inProcess;
    private int m_maxHeight;
    private int m_maxWidth;
    private RCConnClient m_server;
    private bool m_graphicsEnabled;
    private bool m_videoEnabled;
    private beldaTo.ecSpelCom m_spelCom;

    // Constructor called when control is first opened
    public SPELVideo() {
      // Stays false if InitializeComponent or a later step throws, so the finally block can
      // release the base control before the exception leaves the constructor.
      bool initialized = false;
      // Default the form width to the max video resolution
      try {
        InitializeComponent();
        // Ratio of width to height, used to derive one side from the other; for example a height
        // of 480 gives 639.84, which becomes 639 and is then rounded to 640.
        m_aspect = 1.333;
        m_camera = 0;
        m_inProcess = true;
        // Assumed limits until SpelCom or Server is set and reports the real video size.
        m_maxWidth = 640;
        m_maxHeight = 480;
        m_graphicsEnabled = false;
        m_videoEnabled = false;
        m_server = null;
        picVision.BackColor = Color.Black;
        m_spelCom = null;
        initialized = true;
      } finally {
        if (!initialized) {
          base.Dispose(true);
        }
      }
    }

    [DefaultValue(typeof(int), "0")] // Default value
    [Browsable(true)] // Visible in propert browser
    [Description("Sets/returns camera number")]
    public int Camera {
      get {
        return m_camera;
      }
      set {
        // Stays 0 in design mode or when no connection is set, so the camera number is still
        // stored and no error is raised.
        int ret = 0;
        if (m_inProcess) {
          // In-process video
          if (!this.DesignMode && (Object)m_spelCom != null) {
            // Set camera on in-process server
            ret = m_spelCom.SetCamera(value);
          }
        } else if (!this.DesignMode && m_server != null) {
          // Out-of-process video
          // Set camera on out-of-process server
          ret = m_server.SetCamera(value);
        }
        // Keeps the stored camera unchanged when the controller rejects the number, so it goes on
        // matching the controller.
        if (ret == 0) {
          // Update camera number if no errors
          m_camera = value;
        }
        // Throws SpelException for a nonzero code, after the stored value has already been
        // decided.
        CheckError(ret);
      }
    }

    [DefaultValue(typeof(Boolean), "False")] // Default value
    [Browsable(true)] // Visible in propert browser
    [Description("Show or hide graphics")]
    public Boolean GraphicsEnabled {
      get {
        return m_graphicsEnabled;
      }
      set {
        // Stored even with no connection so that setting SpelCom or Server later applies it.
        m_graphicsEnabled = value;
        if (!this.DesignMode && m_inProcess && (Object)m_spelCom != null) {
          // Set graphics enable on in-process server
          m_spelCom.GraphicsEnabled = value;
        } else if (!this.DesignMode && !m_inProcess && m_server != null) {
          // SEt graphics enable on out-of-process server
          m_server.SetGraphicsEnabled(value);
        }
      }
    }

    // Override form's height property
    public new int Height {
      get {
        return base.Height;
      }
      set {
        // Height is capped at the video height, and width then follows from it.
        if (value > m_maxHeight) {
          value = m_maxHeight;
        }
        // Update height
        base.Height = value;
        // Update width based on height and aspect ratio using 4-pixel boundaries
        int w = (int)(value * m_aspect);
        // Rounding is always upward, so the width can go a few pixels past height times the
        // aspect; 300 * 1.333 = 399.9, truncated to 399, becomes 400.
        if ((w % 4) != 0) {
          // Round up to next multiple of 4
          w = w + (4 - (w % 4));
        }
        Width = w;
      }
    }

    [Browsable(false)] // Not visible in property browser
    [EditorBrowsable(EditorBrowsableState.Never)] // Not visible in intellisense window
    public Boolean InProcess {
      get {
        return m_inProcess;
      }
      set {
        // Only changes which path later calls use; nothing is sent to the controller here.
        m_inProcess = value;
      }
    }

    // Override form's size property
    public new Size Size {
      get {
        return base.Size;
      }
      set {
        // Only the requested height is used; the requested width is replaced by the value derived
        // from the capped height.
        int maxH = value.Height;
        if (maxH > m_maxHeight) {
          maxH = m_maxHeight;
        }
        // Update width based on height and aspect ratio using 4-pixel boundaries
        int w = (int)(maxH * m_aspect);
        if ((w % 4) != 0) {
          // Round up to next multiple of 4
          w = w + (4 - (w % 4));
        }
        // The width is written back to the copy held in value, and base.Size gets that updated
        // copy.
        value.Width = w;
        // Update size
        base.Size = value;
      }
    }

    [Browsable(false)] // Not visible in property browser
    [EditorBrowsable(EditorBrowsableState.Never)] // Not visible in intellisense window
    [DefaultValue(typeof(beldaTo.ecSpelCom), "Nothing")] // Default value
    public beldaTo.ecSpelCom SpelCom {
      get {
        return m_spelCom;
      }
      set {
        // Setting null blanks the picture box but leaves the maximum size taken from the earlier
        // connection.
        m_spelCom = value;
        if ((Object)m_spelCom != null) {
          // Setup in-proces video
          m_maxWidth = m_spelCom.VideoWidth;
          m_maxHeight = m_spelCom.VideoHeight;
          if (Width > m_maxWidth) {
            Width = m_maxWidth;
          }
          // Pushes the stored camera, video and graphics settings to the new connection so they
          // match what was set before it existed.
          m_spelCom.SetCamera(m_camera);
          if (m_videoEnabled) {
            m_spelCom.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
            // Monitor form changes as in-proc paints over out-of-process server when not being used
            this.ParentForm.Activated += new System.EventHandler(this.SPELVideo_Activated);
            this.ParentForm.Deactivate += new System.EventHandler(this.SPELVideo_Deactivate);
          }
          m_spelCom.GraphicsEnabled = m_graphicsEnabled;
        } else {
          picVision.BackColor = Color.Black;
          picVision.Invalidate();
        }
      }
    }

    [EditorBrowsable(EditorBrowsableState.Never)] // Not visible in intellisense window
    [Browsable(false)] // Not visible in property browser
    [DefaultValue(typeof(RCConnClient), "Nothing")] // Default value
    public Object Server {
      get {
        return m_server;
      }
      set {
        // Throws InvalidCastException if the value is not null and not an RCConnClient.
        m_server = (RCConnClient)value;
        if (m_server != null) {
          // Setup out-of-process video
          m_maxWidth = m_server.GetVideoWidth();
          m_maxHeight = m_server.GetVideoHeight();
          if (Width > m_maxWidth) {
            Width = m_maxWidth;
          }
          m_server.SetCamera(m_camera);
          if (m_videoEnabled) {
            // Unlike the in-process path, no form activation handlers are attached here.
            m_server.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
          }
          m_server.SetGraphicsEnabled(m_graphicsEnabled);
        } else {
          picVision.BackColor = Color.Black;
          picVision.Invalidate();
        }
      }
    }

    [Description("Show or hide video")]
    [Browsable(true)] // Visible in property browser
    [DefaultValue(typeof(Boolean), "False")] // Default value
    public Boolean VideoEnabled {
      get {
        return m_videoEnabled;
      }
      set {
        m_videoEnabled = value;
        // In design mode only the flag is stored; no window handle is given to any connection.
        if (!this.DesignMode) {
          if (m_videoEnabled) {
            if (m_inProcess && (Object)m_spelCom != null) {
              // Enable in-process video
              m_spelCom.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
              // Monitor form changes as in-proc paints over out-of-process server when not being used
              this.ParentForm.Activated += new System.EventHandler(this.SPELVideo_Activated);
              this.ParentForm.Deactivate += new System.EventHandler(this.SPELVideo_Deactivate);
            } else if (!m_inProcess && m_server != null) {
              // Enable out-of-process video
              m_server.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
            }
          } else {
            if (m_inProcess && (Object)m_spelCom != null) {
              // Disable in-process video
              this.ParentForm.Activated -= new System.EventHandler(this.SPELVideo_Activated);
              this.ParentForm.Deactivate -= new System.EventHandler(this.SPELVideo_Deactivate);
              // A handle of 0 stops drawing into the picture box.
              m_spelCom.SetVideoDisplay(0, picVision.Width, picVision.Height);
            } else if (!m_inProcess && m_server != null) {
              // Disable out-of-process video
              m_server.SetVideoDisplay(0, picVision.Width, picVision.Height);
            }
            picVision.BackColor = Color.Black;
            picVision.Invalidate();
          }
        }
      }
    }

    // Clean up any resources being used.
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          if (components != null) {
            components.Dispose();
          }
        } finally {
          // Runs even if disposing the components throws.
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    #region Component Designer generated code
    // Required method for Designer support - do not modify 
    // the contents of this method with the code editor.
    private void InitializeComponent() {
      this.picVision = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picVision)).BeginInit();
      this.SuspendLayout();
      // 
      // picVision
      // 
      this.picVision.Location = new System.Drawing.Point(32, 31);
      this.picVision.Name = "picVision";
      this.picVision.Size = new System.Drawing.Size(477, 312);
      this.picVision.TabIndex = 0;
      this.picVision.TabStop = false;
      // 
      // SPELVideo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.picVision);
      this.Name = "SPELVideo";
      this.Size = new System.Drawing.Size(571, 411);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.SPELVideo_Paint);
      this.Resize += new System.EventHandler(this.SPELVideo_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.picVision)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Does nothing for 0. Otherwise it builds the message from whichever connection matches the
    /// current mode, or uses a generic message if there is none.
    /// </summary>
    private void CheckError(int errCode) {
      // Process error messages
      if (errCode != 0) {
        if (m_inProcess && (Object)m_spelCom != null) {
          throw new SpelException(errCode, m_spelCom.MakeErrorMsg(errCode));
        } else if (!m_inProcess && (Object)m_server != null) {
          throw new SpelException(errCode, m_server.MakeErrorMsg(errCode));
        } else {
          throw new SpelException(errCode, "SPEL Video error");
        }
      }
    }

    /// <summary>
    /// Gives the window handle to the controller again when the form regains focus, because
    /// deactivation may have stopped the drawing.
    /// </summary>
    private void SPELVideo_Activated(object sender, EventArgs e) {
      // Update in-process video
      if (m_videoEnabled) {
        if (m_inProcess && (Object)m_spelCom != null) {
          m_spelCom.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
        } else if (!m_inProcess && m_server != null) {
          m_server.SetVideoDisplay(picVision.Handle.ToInt32(), picVision.Width, picVision.Height);
        }
      }
    }

    private void SPELVideo_Deactivate(object sender, EventArgs e) {
      int mode = 0;
      // With no connection for the current mode there is nothing to query or stop.
      if ((m_inProcess && (Object)m_spelCom == null) || (!m_inProcess && m_server == null)) {
        return;
      }
      // Get controller mode
      if (m_inProcess) {
        m_spelCom.GetOperationMode(ref mode);
      } else {
        m_server.GetOperationMode(ref mode);
      }
      // Video is stopped on deactivation only in Program mode; in other modes drawing continues
      // while the form is inactive.
      if (m_videoEnabled && (SpelOperationMode)mode == SpelOperationMode.Program) {
        // If program mode, then stop video
        if (m_inProcess) {
          m_spelCom.SetVideoDisplay(0, picVision.Width, picVision.Height);
        } else {
          m_server.SetVideoDisplay(0, picVision.Width, picVision.Height);
        }
        // Clear display out when program mode
        picVision.BackColor = Color.Black;
        picVision.Invalidate();
      }
    }

    /// <summary>
    /// Changing Height and Width here raises Resize again; the repeated call settles once the width
    /// is a multiple of 4 and within the limit.
    /// </summary>
    private void SPELVideo_Resize(object sender, EventArgs e) {
      // Display at top left of form
      picVision.Location = new Point(0, 0);
      // Limit size to max video size
      int w = Width;
      if (w > m_maxWidth) {
        w = m_maxWidth;
      }
      // Round up to next multiple of 4
      if ((w % 4) != 0) {
        w = w + (4 - (w % 4));
      }
      // Update Height based on width
      Height = (int)(this.Width / m_aspect);
      // Update Width and picVision size
      Width = w;
      picVision.Size = new Size(this.Width, this.Height);
    }

    private void SPELVideo_Paint(object sender, PaintEventArgs e) {
    }
  }
}
