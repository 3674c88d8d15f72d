/*
 * Exception for failed type conversions, built with or without a cause; both constructors set
 * errorCode to 10.
 */
using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Type conversion exception.</para>
	/// </summary>
	public class RfcTypeConversionException : RfcBaseException
	{
		internal RfcTypeConversionException(string message, Exception cause) : base(message, cause)
		{
						this.errorCode = 10;
		}

		internal RfcTypeConversionException(string message) : base(message)
		{
						this.errorCode = 10;
		}
	}
}
