using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;

namespace SAP.Middleware.Connector
{
	/// <summary>
	/// 	<para>Returns connector specific information that is logged by RfcMonitorService
	/// 	during a new client connection establishment.</para>
	/// </summary>
	public partial class SAPConnectorInfo
	{
		private static string ipv4;

		private static string ipv6;

		private static string programName;

		private static string os;

		private static string version;

		private static string connectorName;

		/// <summary>
		///     <para>The version of SAP.NCo.</para>
		/// </summary>
		public static string Version
		{
			get
			{
				if (!string.IsNullOrEmpty(SAPConnectorInfo.version))
				{
					return SAPConnectorInfo.version;
				}
				// The file version comes from the assembly's file resource, not from its assembly
				// version.
				SAPConnectorInfo.version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
				SAPConnectorInfo.version = SAPConnectorInfo.version.Replace(", ", ".");
				return SAPConnectorInfo.version;
			}
		}

		/// <summary>
		///     <para>The name to connector, i.e. "SAP.NCo".</para>
		/// </summary>
		public static string ConnectorName
		{
			get
			{
				if (!string.IsNullOrEmpty(SAPConnectorInfo.connectorName))
				{
					return SAPConnectorInfo.connectorName;
				}
				SAPConnectorInfo.connectorName = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductName;
				return SAPConnectorInfo.connectorName;
			}
		}

		/// <summary>
		///     <para>The version of the operating system.</para>
		/// </summary>
		public static string OperatingSystem
		{
			get
			{
				if (!string.IsNullOrEmpty(SAPConnectorInfo.os))
				{
					return SAPConnectorInfo.os;
				}
				// Joins name, edition, bit width and service pack with single spaces, adding
				// "-bit" after the width. Any empty part still leaves its surrounding spaces.
				SAPConnectorInfo.os = string.Format("{0} {1} {2}-bit {3}", WindowsVersionInfo.Name, WindowsVersionInfo.Edition, WindowsVersionInfo.OSBits, WindowsVersionInfo.ServicePack);
				return SAPConnectorInfo.os;
			}
		}

		/// <summary>
		///     <para>The version of the .NET Common Language Runtime.</para>
		/// </summary>
		public static string CLRVersion
		{
			get
			{
				return Environment.Version.ToString();
			}
		}

		/// <summary>
		///     <para>The IPv4 address of the network interface that is actually in use to
		///     communication with the ABAP system.</para> 
		/// </summary>
		public static string IpV4
		{
			get
			{
				// Only null triggers the lookup. An empty address string is cached and never
				// looked up again.
				if (SAPConnectorInfo.ipv4 == null)
				{
					SAPConnectorInfo.getOwnIPAddress();
				}
				return SAPConnectorInfo.ipv4;
			}
		}

		/// <summary>
		///     <para>The IPv6 address of the network interface that is actually in use to
		///     communication with the ABAP system.</para> 
		/// </summary>
		public static string IpV6
		{
			get
			{
				if (SAPConnectorInfo.ipv6 == null)
				{
					SAPConnectorInfo.getOwnIPAddress();
				}
				return SAPConnectorInfo.ipv6;
			}
		}

		/// <summary>
		/// Sets ipv4 and ipv6 to the first address of each family on an interface that is up and
		/// is not the loopback. A family with no such address gets an empty string.
		/// </summary>
		private static void getOwnIPAddress()
		{
			string v4 = "";
			string v6 = "";
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus != OperationalStatus.Up || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
				{
					continue;
				}
				foreach (UnicastIPAddressInformation addressInfo in networkInterface.GetIPProperties().UnicastAddresses)
				{
					IPAddress address = addressInfo.Address;
					if (v4.Length == 0 && address.AddressFamily == AddressFamily.InterNetwork)
					{
						v4 = address.ToString();
					}
					else if (v6.Length == 0 && address.AddressFamily == AddressFamily.InterNetworkV6)
					{
						v6 = address.ToString();
					}
				}
			}
			SAPConnectorInfo.ipv4 = v4;
			SAPConnectorInfo.ipv6 = v6;
		}

		internal static string ProcessorType
		{
			get
			{
				return WindowsVersionInfo.ProcessorArchitechture;
			}
		}

		/// <summary>
		/// Fixed at 1 on every platform. No runtime check is made.
		/// </summary>
		internal static byte IntegerFormat
		{
			get
			{
				return 1;
			}
		}

		internal static byte FloatFormat
		{
			get
			{
				return 1;
			}
		}
	}
}
