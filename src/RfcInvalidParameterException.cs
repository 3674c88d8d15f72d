using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Exception class for attempts to assign invalid values to parameters. This
	/// 	exception can be thrown in all cases where a parameter value does not correspond
	/// 	to the internal ABAP data type of the underlying function parameter or ABAP table
	/// 	field. Unfortunately if a structure with a nonmatching layout is submitted to the
	/// 	ABAP system no exception will be thrown, but some field in the MESSAGES table will
	/// 	be set to an explaining error message.</para>
	/// </summary>
	public class RfcInvalidParameterException : RfcBaseException
	{
		/// <summary>
		/// 	<para>Constructor with an inner exception.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		/// <param name="innerExc">Inner exception</param>
		public RfcInvalidParameterException(string message, Exception innerExc) : base(message, innerExc)
		{
						// Both constructors set error code 8, which RfcInvalidStateException also
						// uses. Callers that must separate a bad value from a wrong sequence need
						// the exception type, not the code.
						this.errorCode = 8;
		}

		/// <summary>
		/// 	<para>Constructor.</para>
		/// </summary>
		/// <param name="message">Exception text.</param>
		public RfcInvalidParameterException(string message) : base(message)
		{
						this.errorCode = 8;
		}
	}
}
