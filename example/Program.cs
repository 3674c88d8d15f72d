using System;
using SAP.Middleware.Connector;

namespace Example
{
	/// <summary>
	/// Shows what a caller logs: the connector and the machine it runs on, then a caught error.
	/// </summary>
	internal class Program
	{
		private static void Main()
		{
			Console.WriteLine("ConnectorName: " + SAPConnectorInfo.ConnectorName);
			Console.WriteLine("Version: " + SAPConnectorInfo.Version);
			Console.WriteLine("OperatingSystem: [" + SAPConnectorInfo.OperatingSystem + "]");
			Console.WriteLine("CLRVersion: " + SAPConnectorInfo.CLRVersion);
			Console.WriteLine("IpV4: " + SAPConnectorInfo.IpV4);
			Console.WriteLine("IpV6: " + SAPConnectorInfo.IpV6);
			try
			{
				throw new RfcCommunicationClosedException("partner closed the connection");
			}
			catch (RfcBaseException e)
			{
				Console.WriteLine(e.GetType().Name + " " + e.ErrorCode + ": " + e.Message);
			}
		}
	}
}
