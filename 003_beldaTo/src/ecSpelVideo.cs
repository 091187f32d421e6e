/*
 * Holds two independent on/off switches, one for graphics and one for video, which other code sets
 * and reads through properties.
 */
namespace beldaTo
{
	public class ecSpelVideo
	{
		private ecCore m_appMain;
		/// <summary>
		/// Both flags start false because the constructor assigns neither.
		/// </summary>
		private bool m_graphicsEnabled;
		private bool m_videoEnabled;
		public ecSpelVideo()
		{
		}
		public bool GraphicsEnabled
		{
			get
			{
				bool e = m_graphicsEnabled;
				return e;
			}
			set
			{
				m_graphicsEnabled = value;
			}
		}
		public bool VideoEnabled
		{
			get
			{
				bool e = m_videoEnabled;
				return e;
			}
			set
			{
				m_videoEnabled = value;
			}
		}
		public void SetDisplay(int hwnd, int displayWidth, int displayHeight)
		{
		}
	}
}
