/*
 * A user control that shows video in a docked PictureBox and keeps a 4:3 shape. Height drives
 * width: height is capped at 480, and width is the height times 4/3, rounded up to a multiple of 4
 * and capped at 640 on resize. Hwnd exposes the picture box's handle as an int. Clearing
 * VideoEnabled blanks the picture to black. Clicks on the picture are raised as the control's own
 * events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace beldaNor
{
	/// <summary>
	/// Summary description for VideoBox.
	/// </summary>
	public class VideoBox : System.Windows.Forms.UserControl
	{
		private double m_aspect;
		private int m_camera;
		private int m_height;
		private int m_maxHeight;
		private int m_maxWidth;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.PictureBox picVision;
		private System.ComponentModel.Container components;
		private bool m_graphicsEnabled;
		private bool m_resizing;
		private ToolTip m_toolTip;
		private string m_toolTipText;
		private bool m_videoEnabled;
		private int m_width;

		public VideoBox()
		{
			try {
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Width-to-height ratio used by every size calculation.
				m_aspect = (double) 4 / (double) 3;
				m_camera = 0;
				m_maxWidth = 640;
				m_maxHeight = 480;
				m_graphicsEnabled = false;
				m_height = 0;
				m_resizing = false;
				m_toolTip = null;
				m_toolTipText = "";
				m_videoEnabled = false;
				m_width = 0;

				picVision.BackColor = Color.Black;
			}
			catch {
				// Any exception during setup disposes the control and is not rethrown, so the
				// caller receives a disposed instance.
				Dispose ();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				try {
					if( components != null )
						components.Dispose();
				}
				finally {
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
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
			this.picVision.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picVision.Location = new System.Drawing.Point(0, 0);
			this.picVision.Name = "picVision";
			this.picVision.Size = new System.Drawing.Size(100, 75);
			this.picVision.TabIndex = 1;
			this.picVision.TabStop = false;
			this.picVision.DoubleClick += new System.EventHandler(this.picVision_DoubleClick);
			this.picVision.Click += new System.EventHandler(this.picVision_Click);
			// 
			// VideoBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.picVision);
			this.Name = "VideoBox";
			this.Size = new System.Drawing.Size(100, 75);
			this.Load += new System.EventHandler(this.VideoBox_Load);
			this.Resize += new System.EventHandler(this.VideoBox_Resize);
			((System.ComponentModel.ISupportInitialize)(this.picVision)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public int Camera {
			get {
				return m_camera;
			}
			set {
				m_camera = value;
			}
		}

		public System.Boolean GraphicsEnabled {
			get {
				return m_graphicsEnabled;
			}
			set {
				m_graphicsEnabled = value;
			}
		}

		/// <summary>
		/// Hides the inherited Height; setting base.Height and Width can raise Resize, which calls
		/// back into this setter.
		/// </summary>
		public new int Height {
			get {
				return base.Height;
			}
			set {
				if (value > m_maxHeight) {
					value = m_maxHeight;
				}
				base.Height = value;

				// Example: 300 gives 400; 100 gives 133, which is rounded up to 136.
				int w = (int) ((double) value * m_aspect);
				if (w % 4 != 0) {
					w = w + (4 - w % 4);
				}
				Width = w;

				m_height = Height;
			}
		}

		/// <summary>
		/// Returns the picture box's handle, not the user control's own.
		/// </summary>
		public int Hwnd {
			get {
				return (int) picVision.Handle;
			}
		}

		/// <summary>
		/// The width passed in is ignored; for example, Size(500, 300) becomes Size(400, 300).
		/// </summary>
		public new Size Size {
			get {
				return base.Size;
			}
			set {
				int h = value.Height;
				if (h > m_maxHeight) {
					h = m_maxHeight;
				}
				int w = (int) ((double) h * m_aspect);
				if (w % 4 != 0) {
					w = w + (4 - w % 4);
				}
				value.Width = w;
				base.Size = value;

				m_height = Height;
				m_width = this.Width;
			}
		}

		public string ToolTipText {
			get {
				return m_toolTipText;
			}
			set {
				m_toolTipText = value;
				// The ToolTip is created once and reused on later sets.
				if (m_toolTip == null) {
					m_toolTip = new System.Windows.Forms.ToolTip ();
				}
				m_toolTip.SetToolTip (picVision, m_toolTipText);
			}
		}

		public System.Boolean VideoEnabled {
			get {
				return m_videoEnabled;
			}
			set {
				m_videoEnabled = value;
				// Only disabling repaints; enabling changes no colour.
				if (! m_videoEnabled) {
					picVision.BackColor = Color.Black;
					picVision.Invalidate ();
				}
			}
		}
		
		private void VideoBox_Load(object sender, System.EventArgs e)
		{
		}

		private void VideoBox_Resize(object sender, System.EventArgs e)
		{

			m_resizing = true;
			try {
				picVision.Location = new Point (0, 0);
				int w;
				// If only the height changed, width follows height; otherwise height follows
				// width. Example: width 301 rounds up to 304, giving height 228.
				if ((m_width == this.Width) && (m_height > 0) && (m_height != Height)) {
					w = (int) ((double) Height * m_aspect);
				}
				else {
					w = this.Width;
				}

				if (w > m_maxWidth) {
					w = m_maxWidth;
				}

				if (w % 4 != 0) {
					w = w + (4 - w % 4);
				}          

				m_height = (int) ((double) w / m_aspect);
				m_width = w;
				Height = m_height;
				this.Width = m_width;

				picVision.Size = new Size (this.Width, Height);
			}
			finally {
				m_resizing = false;
			}
			return;
		}

		private void picVision_Click(object sender, System.EventArgs e)
		{
			// The docked picture box covers the whole control, so its clicks are raised again as
			// the control's own.
			OnClick (e);
			return;
		}

		private void picVision_DoubleClick(object sender, System.EventArgs e)
		{
			OnDoubleClick (e);
			return;
		}
	}
}
