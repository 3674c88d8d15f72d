namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Special type of the <see cref="T:SAP.Middleware.Connector.RfcCommunicationException" />
	/// 	that is thrown when the partner closes the connection in an unexpected manner at
	/// 	a point in time when the client can no longer simply repeat a failed command, as may
	/// 	be the case with <see cref="T:SAP.Middleware.Connector.RfcCommunicationException" />,
	/// 	because some data of the conversation had already been exchanged.</para>
	/// </summary>
	public class RfcCommunicationClosedException : RfcCommunicationException
	{
		/// <summary>
		/// 	<para>Constructor.</para>
		/// </summary>
		/// <param name="message">Exception text</param>
		public RfcCommunicationClosedException(string message) : base(CPIC_CM.DEALLOCATED_NORMAL, message, 101)
		{
		}
	}
}
