using System;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Exception class for communication error due to call to RfcCancel.</para>
	/// </summary>
	public class RfcCommunicationCanceledException : RfcBaseException
	{
		internal RfcCommunicationCanceledException(string message) : base(message)
		{
						// Always error code 12.
						this.errorCode = 12;
		}
	}
}
