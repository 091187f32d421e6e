/*
 * A user control that shows an image beside a text label as an indicator light, switched between
 * an on bitmap and an off bitmap by TurnOn. The ImageOn and ImageOff setters turn a file name into
 * either a built-in image-list entry or a bitmap loaded from disk, then reapply the current state
 * so the label picks up the change. Mouse and double-click events on the inner label are raised
 * again as the control's own events. IOBit, IOType, AllowStateChange and ToggleStatePending are
 * plain values kept for callers. LedDesigner gives the control a design-time SendToBack verb.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace beldaNor {
	/// <summary>
	/// Designer used for Led in the forms designer; apart from the verb it defers to
	/// ControlDesigner.
	/// </summary>
	public class LedDesigner : ControlDesigner{
		public LedDesigner() {
		}

		public void Handler(object sender, System.EventArgs e) {
		}

		public override DesignerVerbCollection Verbs {
			get {
				DesignerVerb verb;
				DesignerVerbCollection verbs = null;

				verb = null;

				verbs = new DesignerVerbCollection();
				// Each read of Verbs builds a new collection holding a single enabled, visible
				// SendToBack verb wired to Handler.
				verb = new DesignerVerb("SendToBack", new System.EventHandler(Handler));
				verb.Enabled = true;
				verb.Visible = true;
				verbs.Add(verb);
				DesignerVerbCollection ret = verbs;
				return ret;
			}
		}

		protected override bool GetHitTest(System.Drawing.Point point) {
			bool retval;

			retval = base.GetHitTest(point);
			return retval;
		}

		public override void Initialize(System.ComponentModel.IComponent component) {
			base.Initialize (component);
		}
	}


	[Designer(typeof(beldaNor.LedDesigner))]
	public class Led : System.Windows.Forms.UserControl {
		private System.Windows.Forms.Label lblLed;
		private System.Windows.Forms.ImageList imgList;
		private System.ComponentModel.IContainer components;
		private bool m_allowStateChange;
		private string m_imageFileOn;
		private string m_imageFileOff;
		/// <summary>
		/// Bitmaps owned by the control, each a new Bitmap made from an image-list entry or a file;
		/// the ImageOn/ImageOff setters dispose the current one before replacing it.
		/// </summary>
		private System.Drawing.Bitmap m_imageOn;
		private System.Drawing.Bitmap m_imageOff;
		private int m_ioBit;
		private int m_ioType;
		private bool m_on;
		private bool m_toggleStatePending;
		private System.Windows.Forms.ToolTip m_toolTip;
		private string m_toolTipText;
		public Led() {
			InitializeComponent();

			lblLed.ImageAlign = ContentAlignment.MiddleLeft;
			lblLed.TextAlign = ContentAlignment.MiddleRight;
			m_imageFileOff = "LedOff.ico";
			m_imageFileOn = "LedRed.ico";
			// Image-list index 0 serves as the off image and index 1 as the on image; copying them
			// into new Bitmaps lets the setters dispose them without touching the list.
			m_imageOff = new System.Drawing.Bitmap(this.imgList.Images[0]);
			m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[1]);
			lblLed.Image = m_imageOn;
			m_ioBit = 0;
			m_ioType = 0;
			// The control starts in the on state, matching the on image given to the label above.
			m_on = true;
			m_toggleStatePending = false;
			m_toolTip = null;
			m_toolTipText = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(Led));
			this.lblLed = new System.Windows.Forms.Label();
			imgList = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			// lblLed
			//
			this.lblLed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLed.ImageIndex = 1;
			this.lblLed.Location = new System.Drawing.Point(0, 0);
			this.lblLed.Name = "lblLed";
			this.lblLed.Size = new System.Drawing.Size(218, 22);
			this.lblLed.TabIndex = 0;
			this.lblLed.Text = "IOLabel";
			this.lblLed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblLed.DoubleClick += new System.EventHandler(this.lblLed_DoubleClick);
			this.lblLed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLed_MouseDown);
			this.lblLed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblLed_MouseUp);
			this.lblLed.MouseHover += new System.EventHandler(this.lblLed_MouseHover);
			this.lblLed.MouseLeave += new System.EventHandler(this.lblLed_MouseLeave);
			// imgList
			//
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "LedNone.ico");
			this.imgList.Images.SetKeyName(1, "LedRed.ico");
			this.imgList.Images.SetKeyName(2, "LedBlue.ico");
			this.imgList.Images.SetKeyName(3, "LedGreen.ico");
			this.imgList.Images.SetKeyName(4, "LedYellow.ico");
			// Led
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblLed);
			this.Name = "Led";
			this.Size = new System.Drawing.Size(218, 22);
			this.Load += new System.EventHandler(this.Led_Load);
			this.Resize += new System.EventHandler(this.Led_Resize);
			this.ResumeLayout(false);
		}
		#endregion
		// ********************
		// PROPERTIES
		// ********************
		public bool AllowStateChange {
			get {
				bool ret;

				ret = m_allowStateChange;
				return ret;
			}set {
				m_allowStateChange = value;
			}
		}

		public System.Windows.Forms.BorderStyle BorderStyle {
			get {
				System.Windows.Forms.BorderStyle ret;

				ret = lblLed.BorderStyle;
				return ret;
			}set {
				lblLed.BorderStyle = value;
			}
		}
		public ContentAlignment ImageAlign {
			get {
				ContentAlignment ret;

				ret = lblLed.ImageAlign;
				return ret;
			}set {
				lblLed.ImageAlign = value;
			}
		}
		public string ImageOff {
			get {
				string ret;

				ret = m_imageFileOff;
				return ret;
			}set {
				string fullPath;
				string driveName;
				string fileName;
				// The raw value is stored first and a null or empty value is then replaced by the
				// default name, so after a set the getter never returns null or empty.
				m_imageFileOff = value;
				if (!(m_imageOff is Image)) {
				} else {
					m_imageOff.Dispose();
				}
				if (string.IsNullOrEmpty(value)) {
					m_imageFileOff = "LedOff.ico";
				}
				driveName = null;
				fullPath = null;
				fileName = null;
				Utils.SplitPath(m_imageFileOff, ref driveName, ref fullPath, ref fileName);
				// The built-in name is matched, ignoring case, against the fileName part returned
				// by Utils.SplitPath.
				if ((string.Compare(fileName, "LedOff.ico", StringComparison.OrdinalIgnoreCase) == 0)) {
					m_imageOff = new System.Drawing.Bitmap(this.imgList.Images[0]);
				} else {
					// A path that does not exist falls back to image 0 without an error, while
					// ImageOff still returns the path as given.
					if ((System.IO.File.Exists(m_imageFileOff) == false)) {
						m_imageOff = new System.Drawing.Bitmap(this.imgList.Images[0]);
					} else {
						// A file that exists but cannot be read as an image makes this Bitmap
						// constructor throw.
						m_imageOff = new System.Drawing.Bitmap(m_imageFileOff);
					}
				}
				// Reapplies the current state: if the replaced image is the one being shown, the
				// new bitmap differs by reference and TurnOn assigns it; otherwise the label keeps
				// its image.
				TurnOn(m_on);
			}
		}
		public string ImageOn {
			get {
				string ret;

				ret = m_imageFileOn;
				return ret;
			}set {
				string fullPath;
				string driveName;
				string fileName;
				m_imageFileOn = value;
				if (!(m_imageOn is Image)) {
				} else {
					m_imageOn.Dispose();
				}
				if (string.IsNullOrEmpty(value)) {
					m_imageFileOn = "LedRed.ico";
				}
				driveName = null;
				fullPath = null;
				fileName = null;
				Utils.SplitPath(m_imageFileOn, ref driveName, ref fullPath, ref fileName);
				// The built-in names map to image-list indices 1 to 4; any other name is loaded
				// from disk when the file exists, else index 1 is used.
				if ((string.Compare(fileName, "LedRed.ico", StringComparison.OrdinalIgnoreCase) == 0)) {
					m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[1]);
				} else {
					if ((string.Compare(fileName, "LedBlue.ico", StringComparison.OrdinalIgnoreCase) == 0)) {
						m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[2]);
					} else {
						if ((string.Compare(fileName, "LedGreen.ico", StringComparison.OrdinalIgnoreCase) == 0)) {
							m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[3]);
						} else {
							if ((string.Compare(fileName, "LedYellow.ico", StringComparison.OrdinalIgnoreCase) == 0)) {
								m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[4]);
							} else {
								if ((System.IO.File.Exists(m_imageFileOn) == false)) {
									m_imageOn = new System.Drawing.Bitmap(this.imgList.Images[1]);
								} else {
									m_imageOn = new System.Drawing.Bitmap(m_imageFileOn);
								}
							}
						}
					}
				}
				TurnOn(m_on);
			}
		}
		public int IOBit {
			get {
				int ret;

				ret = m_ioBit;
				return ret;
			}set {
				m_ioBit = value;
			}
		}
		public int IOType {
			get {
				int ret;

				ret = m_ioType;
				return ret;
			}set {
				m_ioType = value;
			}
		}
		/// <summary>
		/// Read-only; the state changes only through TurnOn, which the image setters also call with
		/// the current state.
		/// </summary>
		public bool IsOn {
			get {
				bool ret;

				ret = m_on;
				return ret;
			}
		}
		/// <summary>
		/// The text is kept on the inner label, not on the UserControl itself.
		/// </summary>
		public override string Text {
			get {
				string ret;

				ret = lblLed.Text;
				return ret;
			}set {
				lblLed.Text = value;
			}
		}
		public ContentAlignment TextAlign {
			get {
				ContentAlignment ret;

				ret = lblLed.TextAlign;
				return ret;
			}set {
				lblLed.TextAlign = value;
			}
		}
		public bool ToggleStatePending {
			get {
				bool ret;

				ret = m_toggleStatePending;
				return ret;
			}set {
				m_toggleStatePending = value;
			}
		}
		public string ToolTipText {
			get {
				string ret;

				ret = m_toolTipText;
				return ret;
			}set {
				m_toolTipText = value;
				// One ToolTip is created on first use and reused; each set rebinds the label's tip
				// text.
				if ((m_toolTip == null)) {
					m_toolTip = new System.Windows.Forms.ToolTip();
				}
				m_toolTip.SetToolTip(lblLed, m_toolTipText);
			}
		}
		// ********************
		// METHODS
		// ********************
		public void TurnOn(bool on) {
			// The label image is assigned only when its reference differs, and m_on is recorded
			// either way.
			if ((on == true)) {
				if ((lblLed.Image != m_imageOn)) {
					lblLed.Image = m_imageOn;
				}
			} else {
				if ((lblLed.Image != m_imageOff)) {
					lblLed.Image = m_imageOff;
				}
			}
			m_on = on;
		}

		private void Led_Resize(object sender, System.EventArgs e) {
		}
		/// <summary>
		/// The label fills the control, so its events are raised again on the Led for handlers
		/// attached to the control.
		/// </summary>
		private void lblLed_DoubleClick(object sender, System.EventArgs e) {
			this.OnDoubleClick(e);
		}

		private void Led_Load(object sender, System.EventArgs e) {
		}

		private void lblLed_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.OnMouseUp(e);
		}

		private void lblLed_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.OnMouseDown(e);
		}
		private void lblLed_MouseHover(object sender, System.EventArgs e) {
			this.OnMouseHover(e);
		}

		private void lblLed_MouseLeave(object sender, System.EventArgs e) {
			this.OnMouseLeave(e);
		}
	}
}
