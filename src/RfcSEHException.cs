namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Structured exception that indicates an error at hardware level</para>
	/// </summary>
	public class RfcSEHException : RfcBaseException
	{
		/// <summary>
		/// Takes no arguments. The message is fixed, and no error code is assigned here.
		/// </summary>
		internal RfcSEHException() : base("error on hardware level -- most likely a memory access violation")
		{
		}
	}
}
