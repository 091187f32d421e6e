namespace beldaNor {
	public class CErrorMessages
{
		private static string[] m_errorMessages;
		private static bool m_init = false;
		public CErrorMessages() {
		}

		/// <summary>
		/// A negative code throws. This also throws if the message table was never assigned,
		/// because m_errorMessages stays null. A code past the end of the table returns an empty
		/// string.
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
