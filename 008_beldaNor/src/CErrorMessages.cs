namespace beldaNor {
	public class CErrorMessages
{
		private static string[] m_errorMessages = new string[0];
		private static bool m_init = false;
		public CErrorMessages() {
		}

		/// <summary>
		/// A negative code throws. A code past the end of the table, or any code while the table
		/// is empty, returns an empty string.
		/// </summary>
		public static string GetErrorMessage(int errCode) {
			string ret;

			if ((errCode < m_errorMessages.Length)) {
				ret = m_errorMessages[errCode];
			} else {
				ret = "";
			}
			return ret;
		}

		public static bool Initialized {
			get {
				bool ret;

				ret = m_init;
				return ret;
			}
		}
	}
}
