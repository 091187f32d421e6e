using System;

namespace SpelNetLib
{
	/// <summary>
	/// Exception raised by SPEL operations, carrying an error number
	/// </summary>
	public class SpelException : ApplicationException
	{
		/// <summary>
		/// Stays 0 when a constructor without an error number is used.
		/// </summary>
		private int m_errorNumber;

		/// <summary>
		/// Error number associated with the exception
		/// </summary>
		public int ErrorNumber
		{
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
		/// This overload and the int-only one are the only constructors that set a non-zero error
		/// number.
		/// </summary>
		public SpelException(int ErrorNumber, string Message, Exception Inner) : base(Message, Inner)
		{
			m_errorNumber = ErrorNumber;
		}

		/// <summary>
		/// Without an error number, ErrorNumber reads 0.
		/// </summary>
		public SpelException(string Message, Exception Inner) : base(Message, Inner)
		{
			m_errorNumber = 0;
		}

		public SpelException(int ErrorNumber, string Message) : base(Message)
		{
			m_errorNumber = ErrorNumber;
		}

		public SpelException(string Message) : base(Message)
		{
			m_errorNumber = 0;
		}

		/// <summary>
		/// Message and inner exception come from the base class defaults.
		/// </summary>
		public SpelException()
		{
			m_errorNumber = 0;
		}
	}
}
