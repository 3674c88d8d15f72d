using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Base class of the connector's exceptions. Each subclass sets its own error code.</para>
	/// </summary>
	public class RfcBaseException : Exception
	{
		protected int errorCode;

		/// <summary>
		/// 	<para>Constructor.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		public RfcBaseException(string message) : base(message)
		{
		}

		/// <summary>
		/// 	<para>Constructor with an inner exception.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		/// <param name="innerExc">Inner exception</param>
		public RfcBaseException(string message, Exception innerExc) : base(message, innerExc)
		{
		}

		/// <summary>
		/// 	<para>The error code that the subclass set, which tells the kind of error.</para>
		/// </summary>
		public int ErrorCode
		{
			get
			{
				return this.errorCode;
			}
		}
	}
}
