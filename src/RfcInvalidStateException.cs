using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Exception class for attempts to perform a disallowed action. This exception
	/// 	is thrown if a user tries to send or receive data or metadata in a wrong sequence.
	/// 	For example, the client calls a server side function module or tries to send the
	/// 	response to the server before it has even finished sending the request.</para>
	/// </summary>
	public class RfcInvalidStateException : RfcBaseException
	{
		/// <summary>
		/// 	<para>Constructor with an inner exception.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		/// <param name="innerExc">Inner exception</param>
		public RfcInvalidStateException(string message, Exception innerExc) : base(message, innerExc)
		{
						// Both constructors set error code 8, which RfcInvalidParameterException
						// also uses, so the code alone cannot tell these two exceptions apart.
						this.errorCode = 8;
		}

		/// <summary>
		/// 	<para>Constructor.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		public RfcInvalidStateException(string message) : base(message)
		{
						this.errorCode = 8;
		}
	}
}
