/*
 * Gathers operating system details lazily into static fields. getWindowsVersion reads the version
 * and service pack from Environment.OSVersion, and on Windows it uses the registry to mark
 * servers. Name turns the version and product type into a product name. Edition reads the
 * registry, while OSBits and ProcessorArchitechture come from the runtime. Each getter caches its
 * result, but an empty or null result is computed again on the next call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace SAP.Middleware.Connector
{
	internal partial class WindowsVersionInfo
	{
		private static uint majorVersion = 0u;

		private static uint minorVersion = 0u;

		private static ushort spMajor = 0;

		private static ushort spMinor = 0;

		private static ushort suiteMask = 0;

		/// <summary>
		/// Starts at 1, which Name treats as a workstation; getWindowsVersion can only change it to
		/// 3.
		/// </summary>
		private static byte productType = 1;

		private static string name;

		/// <summary>
		/// Zero means not yet known; Name may set it to 64 before OSBits asks the environment.
		/// </summary>
		private static int osBits;

		private static string processorArchitechture;

		private static string edition;

		private static string servicePack;

		internal static string Name
		{
			get
			{
				if (!string.IsNullOrEmpty(WindowsVersionInfo.name))
				{
					return WindowsVersionInfo.name;
				}
				// A zero major version means getWindowsVersion has not run yet.
				if (WindowsVersionInfo.majorVersion == 0u)
				{
					WindowsVersionInfo.getWindowsVersion();
				}
				// A version with no case here, such as major 11 or minor 4 under 6, leaves name
				// null, so every later call runs this switch again and returns null.
				switch (WindowsVersionInfo.majorVersion)
				{
				case 5u:
					switch (WindowsVersionInfo.minorVersion)
					{
					case 0u:
						WindowsVersionInfo.name = "Windows 2000";
						break;
					case 1u:
						WindowsVersionInfo.name = "Windows XP";
						break;
					// For 5.2 the name depends on product type: a workstation is named Windows XP
					// and osBits is forced to 64, replacing any value OSBits already computed.
					case 2u:
						if (WindowsVersionInfo.productType == 1)
						{
							WindowsVersionInfo.name = "Windows XP";
							WindowsVersionInfo.osBits = 64;
						}
						else
						{
							WindowsVersionInfo.name = "Windows Server 2003";
						}
						break;
					}
					break;
				case 6u:
					switch (WindowsVersionInfo.minorVersion)
					{
					case 0u:
						if (WindowsVersionInfo.productType == 1)
						{
							WindowsVersionInfo.name = "Windows Vista";
						}
						else
						{
							WindowsVersionInfo.name = "Windows Server 2008";
						}
						break;
					case 1u:
						if (WindowsVersionInfo.productType == 1)
						{
							WindowsVersionInfo.name = "Windows 7";
						}
						else
						{
							WindowsVersionInfo.name = "Windows Server 2008 R2";
						}
						break;
					case 2u:
						if (WindowsVersionInfo.productType == 1)
						{
							WindowsVersionInfo.name = "Windows 8";
						}
						else
						{
							WindowsVersionInfo.name = "Windows Server 2012";
						}
						break;
					case 3u:
						if (WindowsVersionInfo.productType == 1)
						{
							WindowsVersionInfo.name = "Windows 8.1";
						}
						else
						{
							WindowsVersionInfo.name = "Windows Server 2012 R2";
						}
						break;
					}
					break;
				// Major 10 is split only by product type; the minor version is not checked.
				case 10u:
					if (WindowsVersionInfo.productType == 1)
					{
						WindowsVersionInfo.name = "Windows 10";
					}
					else
					{
						WindowsVersionInfo.name = "Windows Server 2016";
					}
					break;
				}
				return WindowsVersionInfo.name;
			}
		}

		/// <summary>
		/// The edition from the registry's EditionID value on Windows; an empty string elsewhere.
		/// </summary>
		internal static string Edition
		{
			get
			{
				if (!string.IsNullOrEmpty(WindowsVersionInfo.edition))
				{
					return WindowsVersionInfo.edition;
				}
				// Set to empty first, so non-Windows systems and a missing or non-string registry
				// value all give an empty string, which is read again on every call.
				WindowsVersionInfo.edition = "";
				if (OperatingSystem.IsWindows())
				{
					WindowsVersionInfo.edition = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "EditionID", "") as string ?? "";
				}
				return WindowsVersionInfo.edition;
			}
		}

		/// <summary>
		/// 64 or 32, unless Name has already set osBits.
		/// </summary>
		internal static int OSBits
		{
			get
			{
				if (WindowsVersionInfo.osBits == 0)
				{
					// Runs only while osBits is still zero, so a 64 set earlier by Name is kept.
					WindowsVersionInfo.osBits = Environment.Is64BitOperatingSystem ? 64 : 32;
				}
				return WindowsVersionInfo.osBits;
			}
		}

		internal static string ProcessorArchitechture
		{
			get
			{
				if (string.IsNullOrEmpty(WindowsVersionInfo.processorArchitechture))
				{
					WindowsVersionInfo.processorArchitechture = RuntimeInformation.OSArchitecture.ToString();
				}
				return WindowsVersionInfo.processorArchitechture;
			}
		}

		/// <summary>
		/// Fills the version and service pack from the running system. Only Windows has a registry
		/// to tell a server from a workstation, which then sets productType to 3.
		/// </summary>
		private static void getWindowsVersion()
		{
			OperatingSystem osVersion = Environment.OSVersion;
			WindowsVersionInfo.majorVersion = (uint)osVersion.Version.Major;
			WindowsVersionInfo.minorVersion = (uint)osVersion.Version.Minor;
			WindowsVersionInfo.servicePack = osVersion.ServicePack;
			if (OperatingSystem.IsWindows())
			{
				// A missing value defaults to "WinNT". productType becomes 3 only for a string
				// other than "WinNT", so a non-string value keeps the workstation setting.
				string productOptions = Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\ProductOptions", "ProductType", "WinNT") as string;
				if (productOptions != null && productOptions != "WinNT")
				{
					WindowsVersionInfo.productType = 3;
				}
			}
		}

		internal static string ServicePack
		{
			get
			{
				if (!string.IsNullOrEmpty(WindowsVersionInfo.servicePack))
				{
					return WindowsVersionInfo.servicePack;
				}
				// Once the major version is known, an empty service pack does not rerun the query,
				// so it stays empty.
				if (WindowsVersionInfo.majorVersion == 0u)
				{
					WindowsVersionInfo.getWindowsVersion();
				}
				return WindowsVersionInfo.servicePack;
			}
		}
	}
}
