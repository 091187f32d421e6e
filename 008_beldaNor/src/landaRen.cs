/*
 * A TextBox that also stores an integer caption ID, shown in the designer under Appearance with a
 * default of 0; the class itself never reads the value.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace beldaNor {
	/// <summary>
	/// Summary description for landaRen.
	/// </summary>

	public class landaRen : System.Windows.Forms.TextBox {
		private int m_captionID;
		private System.ComponentModel.Container components = null;
		public landaRen() {
			InitializeComponent();

			m_captionID = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {

		}

		[Browsable(true),
		Category("Appearance"),
		Description("Sets caption ID"),
		DefaultValue(0)]
		public int CaptionID {
			get {
				int ret;

				ret = m_captionID;
				return ret;
			}set {
				m_captionID = value;
			}
		}
	}
}
