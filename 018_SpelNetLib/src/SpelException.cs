using System;

namespace SpelNetLib
{
	/// <summary>
	/// Carries the controller's error number next to the message text. Callers can branch on
	/// ErrorNumber instead of parsing the message.
	/// </summary>
	public class SpelException : ApplicationException
	{
		/// <summary>
		///  spel error number
		/// </summary>
		private int m_errorNumber = 0;

		/// <summary>
		/// Spel error number
		/// </summary>
		public int ErrorNumber
		{
			// The setter is public, so a handler can change the number after the exception is
			// built.
			get
			{
				return m_errorNumber;
			}
			set
			{
				m_errorNumber = value;
			}

		}

		/// <summary>
		/// Contructor for a Spel error
		/// </summary>
		/// <param name="ErrorNumber">error number received from Spel daemon</param>
		/// <param name="Message">error strings which contains formation's request. The function will adds Spel daemon's strings</param>
		/// <param name="Inner">Inner error()</param>
		public SpelException(int ErrorNumber, string Message, Exception Inner) : base(Message, Inner)
		{
			m_errorNumber = ErrorNumber;
		}

		/// <summary>
		/// Contructor for a Spel error
		/// </summary>
		/// <param name="Message">error strings which contains formation's request. The function will adds Spel daemon's strings</param>
		/// <param name="Inner">Inner error()</param>
		public SpelException(string Message, Exception Inner) : base(Message, Inner)
		{
			// Zero marks an error that came with no controller error number.
			m_errorNumber = 0;
		}

		/// <summary>
		/// Contructor for a Spel error
		/// </summary>
		/// <param name="ErrorNumber">error number received from Spel daemon</param>
		/// <param name="Message">error strings which contains formation's request. The function will adds Spel daemon's strings</param>
		public SpelException(int ErrorNumber, string Message) : base(Message)
		{
			m_errorNumber = ErrorNumber;
		}

		/// <summary>
		/// Contructor for a Spel error
		/// </summary>
		/// <param name="Message">error strings which contains formation's request. The function will adds Spel daemon's strings</param>
		public SpelException(string Message) : base(Message)
		{
			// Zero here, as in the other constructors that take no number, means no controller
			// error number was given.
			m_errorNumber = 0;
		}

		/// <summary>
		/// Default Contructor, creates a Spel error
		/// </summary>

		public SpelException()
		{
			// Leaves the message and inner exception to the ApplicationException defaults.
			m_errorNumber = 0;
		}
	}

}
