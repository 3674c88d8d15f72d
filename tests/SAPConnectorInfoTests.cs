/*
 * Checks the static connector info: fixed name and version, the bitness in the operating system
 * text, and IP strings matched against this machine's own addresses.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SAP.Middleware.Connector;
using Xunit;

namespace Program.Tests
{
	public class SAPConnectorInfoTests
	{
		[Fact]
		public void ReportsConnectorAndMachine()
		{
			Assert.Equal("Program", SAPConnectorInfo.ConnectorName);
			Assert.Equal("1.0.0.0", SAPConnectorInfo.Version);
			Assert.Contains((Environment.Is64BitOperatingSystem ? 64 : 32) + "-bit", SAPConnectorInfo.OperatingSystem);

			// Collects the unicast addresses of interfaces that are up and not loopback, the set
			// the reported addresses must come from.
			IPAddress[] own = NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.SelectMany(n => n.GetIPProperties().UnicastAddresses.Select(a => a.Address)).ToArray();
			foreach ((string ip, AddressFamily family) in new[] { (SAPConnectorInfo.IpV4, AddressFamily.InterNetwork), (SAPConnectorInfo.IpV6, AddressFamily.InterNetworkV6) })
			{
				IPAddress[] ofFamily = own.Where(a => a.AddressFamily == family).ToArray();
				// Empty only when this machine has no such address.
				Assert.Equal(ofFamily.Length == 0, ip == "");
				if (ip != "")
				{
					// Parse turns the text into an IPAddress, so Contains compares address values
					// rather than text forms.
					Assert.Contains(IPAddress.Parse(ip), ofFamily);
				}
			}
		}
	}
}
