/*
 * A Windows Forms user control that shows a controller's video in an inner picture box and keeps
 * its own size tied to a fixed width-to-height ratio. Camera, graphics and video settings are
 * first stored in fields. They are forwarded to the RCConnClient only when one is attached and the
 * control is not in design mode, so settings made before Server is assigned are replayed by the
 * Server setter. Height, Size and the Resize handler derive width from height, round it up to a
 * multiple of 4 and cap size at limits read from the server. CheckError turns non-zero result
 * codes from the server into SpelException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SpelNetLib
{
	/// <summary>
	/// Summary description for SPELVideo.
	/// </summary>
	[ToolboxBitmap(typeof(System.Drawing.Bitmap))]
	public class SPELVideo : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox picVision;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Width-to-height ratio used to derive width from height; 1.333 matches the default 640 by
        /// 480 limits.
        /// </summary>
        private double m_aspect;
        private int m_camera;
        /// <summary>
        /// Size limits; the 640 and 480 defaults are replaced by the server's video width and
        /// height when Server is assigned.
        /// </summary>
        private int m_maxHeight;
        private int m_maxWidth;
        /// <summary>
        /// Connection that receives camera, graphics and display settings; it stays null until
        /// Server is set, and every forwarding call checks it first.
        /// </summary>
        private RCConnClient m_server;

        private bool m_graphicsEnabled;
        private bool m_videoEnabled;

        public SPELVideo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// user initialization
			m_aspect = 1.333;
			m_camera = 0;
			m_maxWidth = 640;
			m_maxHeight = 480;
			m_graphicsEnabled = false;
			m_videoEnabled = false;
			m_server = null;
			// Same background that is restored whenever video is turned off or the server is
			// removed.
			picVision.BackColor = Color.Black;
		}

		/// <summary>
		/// The Dispose method frees resources.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
	            if( components != null )
	            {
		            components.Dispose();
	            }
            }
            base.Dispose( disposing );
        }

        [Browsable(true)]
        [Description("Sets/returns camera number")]
        [DefaultValue(typeof(Int32), "0")]
        public int Camera
        {
            get
            {
                int camera = m_camera;
                return camera;
            }
            set
            {
                // ret stays 0 in design mode or without a server, so the value is just stored and
                // CheckError does nothing.
                int ret = 0;
                if(!DesignMode && m_server != null)
                {
                    ret = m_server.SetCamera(value);
                }
                // A non-zero code keeps the previous camera and CheckError then throws
                // SpelException.
                if (ret == 0)
                {
                    m_camera = value;
                }
                CheckError(ret);
            }
        }

        [Browsable(true)]
        [Description("Show or hide graphics")]
        [DefaultValue(typeof(Boolean), "False")]
        public bool GraphicsEnabled
        {
            get
            {
                bool graphicsEnabled = m_graphicsEnabled;
                return graphicsEnabled;
            }
            set
            {
                // Stored even when not forwarded, so the Server setter can push it later.
                m_graphicsEnabled = value;
                if (!DesignMode && m_server != null)
                {
                    m_server.SetGraphicsEnabled(value);
                }
            }
        }

        /// <summary>
        /// Hides the base Height so that setting it also sets a matching width.
        /// </summary>
        public new int Height
        {
            get { return base.Height; }
            set
            {
                if (value > m_maxHeight)
                {
                    value = m_maxHeight;
                } // if
                base.Height = value;

                // calculate new value for width
                int width = (int) (value * m_aspect);

                // Make sure that width is multiple of 4 (RC API requirement)
                if ((width % 4) != 0)
                {
                    width = width + (4 - width % 4);
                } // if

                // Assigning Width raises Resize when the width changes, so SPELVideo_Resize then
                // refits the picture box.
                this.Width = width;
            } // set
        } // Height

        /// <summary>
        /// Hides base Size; the width passed in value is replaced by one derived from the height.
        /// </summary>
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                int height = value.Height;
                if (height > m_maxHeight)
                {
                    height = m_maxHeight;
                } // if

                // calculate new value for width
                int width = (int) (height * m_aspect);

                // Make sure that width is multiple of 4 (RC API requirement)
                if ((width % 4) != 0)
                {
                    width = width + (4 - width % 4);
                } // if

                // Size is a struct, so value is a local copy that can be changed before it is
                // handed to base.Size.
                value.Width = width;
                base.Size = value;
            } // set
        } // Size

        /// <summary>
        /// Typed as Object and hidden from the designer and editor; the setter casts to
        /// RCConnClient, so null is accepted while any other type throws InvalidCastException.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(typeof(RCConnClient), "Nothing")]
        public Object Server
        {
            get
            {
                Object server = m_server;
                return server;
            }
            set
            {
                m_server = (RCConnClient) value;
                // Limits are read first so Width can be clamped; then the camera, video window and
                // graphics settings stored while no server was attached are pushed to the new one.
                if (m_server != null)
                {
                    m_maxWidth = m_server.GetVideoWidth();
                    m_maxHeight = m_server.GetVideoHeight();

                    if (Width > m_maxWidth)
                    {
                        Width = m_maxWidth;
                    }

                    m_server.SetCamera(m_camera);
                    if (m_videoEnabled)
                    {
                        // Passes the picture box's window handle as an int along with its current
                        // size.
                        m_server.SetVideoDisplay((int) picVision.Handle, picVision.Width, picVision.Height);
                    }

                    m_server.SetGraphicsEnabled(m_graphicsEnabled);
                }
                else
                {
                    // Removing the server blanks the picture box and forces a repaint.
                    picVision.BackColor = Color.Black;
                    picVision.Invalidate();
                }
            }
        }

        [Browsable(true)]
        [Description("Show or hide video")]
        [DefaultValue(typeof(Boolean), "False")]
        public bool VideoEnabled
        {
            get
            {
                bool videoEnabled = m_videoEnabled;
                return videoEnabled;
            }
            set
            {
                m_videoEnabled = value;
                // In design mode only the flag is stored.
                if (!DesignMode)
                {
                    if (m_videoEnabled)
                    {
                        if (m_server != null)
                        {
                            m_server.SetVideoDisplay((int) picVision.Handle, picVision.Width, picVision.Height);
                        }
                    }
                    else
                    {
                        if (m_server != null)
                        {
                            // Passes 0 in place of the picture box handle; the box is blanked
                            // below even when no server is attached.
                            m_server.SetVideoDisplay(0, picVision.Width, picVision.Height);
                        }
                        picVision.BackColor = Color.Black;
                        picVision.Invalidate();
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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

        #region My 'private' Members
        /// <summary>
        /// Converts a result code: 0 returns quietly, and other codes throw SpelException with the
        /// server's text from MakeErrorMsg, or a generic message when no server is attached.
        /// </summary>
        private void CheckError(int errCode)
        {
            if (errCode != 0)
            {
                if (m_server != null)
                {
                    throw new SpelException(errCode, m_server.MakeErrorMsg(errCode));
                }
                else
                {
                    throw new SpelException(errCode, "SPEL Video error");
                }
            } // if
        } // CheckError

        /// <summary>
        /// Reattaches the video to the picture box when video is enabled and a server exists.
        /// </summary>
        private void SPELVideo_Activated(object sender, System.EventArgs e)
        {
            if (m_videoEnabled && m_server != null)
            {
                m_server.SetVideoDisplay((int) picVision.Handle, picVision.Width, picVision.Height);
            }
        }

        /// <summary>
        /// Reads the controller's operation mode through a ref int; video is detached and the box
        /// blanked only when video is enabled and the mode is Program, and other modes leave the
        /// display as it is.
        /// </summary>
        private void SPELVideo_Deactivate(object sender, System.EventArgs e)
        {
            if (m_server == null)
            {
                return;
            }

            int modeInt = 0;
            m_server.GetOperationMode(ref modeInt);
            SpelOperationMode mode = (SpelOperationMode) modeInt; 
            if (m_videoEnabled && (mode == SpelOperationMode.Program))
            {
                m_server.SetVideoDisplay(0, picVision.Width, picVision.Height);
                picVision.BackColor = Color.Black;
                picVision.Invalidate();
            }
        }

        private void SPELVideo_Resize(object sender, System.EventArgs e)
        {
            // Keeps the picture box at the top-left corner so it can be sized to fill the control.
            this.picVision.Location = new System.Drawing.Point(0, 0);

            // A width above the server limit is cut back first.
            if (Width > m_maxWidth)
            {
                Width = m_maxWidth;
            }
            // Example: a width of 571 rounds up to 572.
            int desiredWidth = Width;

            // Make sure that width is multiple of 4 (RC API requirement)
            if ((desiredWidth % 4) != 0)
            {
                desiredWidth = desiredWidth + (4 - desiredWidth % 4);
            }
            // Height goes through this class's Height setter, which clamps it and assigns a width
            // derived from it; the rounded desiredWidth is then applied over that.
            Height = (int)(Width / m_aspect);
            Width = desiredWidth;

            // The picture box gets the final control size, so the video area covers the whole
            // control.
            Size size = new Size(Width, Height);
            picVision.Size = size;
        }
        private void SPELVideo_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion
    }



}
