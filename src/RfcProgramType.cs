/*
 * Six program kinds numbered zero to five, with RfcCpicClient as the default value.
 */
namespace SAP.Middleware.Connector
{
	public enum RfcProgramType
	{
		RfcCpicClient,
		RfcStartedServer,
		RfcRegServer,
		RfcTcpDriver,
		RfcWebsocketDriver,
		RfcProxyWebsocketDriver
	}
}
