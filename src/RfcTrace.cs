namespace SAP.Middleware.Connector
{
	/// <summary>
	/// Named by IRfcTracable.WriteTo; nothing in the build calls a member of it, so it has none.
	/// </summary>
	internal class RfcTrace
	{
	}
}
