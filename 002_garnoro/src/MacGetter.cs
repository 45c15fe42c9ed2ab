/*
 * Produces one MAC address string for this Windows machine and caches it in a static field once a
 * non-empty result is found. GetMacAddress asks several sources in turn, collecting their distinct
 * non-empty answers in this order: the adapter list from GetAdaptersAddresses, NetBIOS adapter
 * status, SendARP on the host's first IP address, ipconfig /all output and WMI. FormatMacAddress
 * then picks the first collected address not beginning with "00:", falling back to the first
 * overall. Each source catches its own failures and returns an empty string, so a failing source
 * only drops its entry.
 */
using CommonUtil;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace garnoro
{
	public class MacGetter
	{
		/// <summary>
		/// Empty means not yet computed; because only emptiness is checked, a run that finds no
		/// address is repeated on the next call.
		/// </summary>
		private static string _cachedMac = string.Empty;

		// P/Invoke
		[DllImport("Iphlpapi.dll")]
		private static extern int SendARP(int dest, int host, ref long mac, ref int length);

		// 通过Iphlpapi.dll获取PhysicalAddress
		[DllImport("Iphlpapi.dll")]
		public static extern uint GetAdaptersAddresses(uint Family, uint flags, IntPtr Reserved, IntPtr PAdaptersAddresses, ref uint pOutBufLen);

		/// <summary>
		/// 防止返回机器无网卡的WAN网卡地址
		/// </summary>
		/// <param name="macAddressList"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string FormatMacAddress(List<string> macAddressList)
		{
			// Null or empty input yields an empty string, which also leaves the cache unset.
			if (macAddressList == null || macAddressList.Count <= 0)
			{
				return string.Empty;
			}
			// 默认取第一个
			string result = macAddressList[0];

			// 去掉以00:开通的mac地址，一般为EDGE连接
			IList<string> macAddressList2 = new List<string>();
			string macTemp = string.Empty;
			for (int i = 0; i < macAddressList.Count; i++)
			{
				macTemp = macAddressList[i];
				// Example: ["00:11:22:33:44:55", "AA:BB:CC:DD:EE:FF"] returns "AA:BB:CC:DD:EE:FF",
				// while a list whose entries all start with "00:" returns its first entry.
				if (!string.IsNullOrEmpty(macTemp) && !macTemp.StartsWith("00:"))
				{
					macAddressList2.Add(macTemp);
				}
			}

			if (macAddressList2.Count > 0)
			{
				result = macAddressList2[0];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMacAddress()
		{
			if (!string.IsNullOrEmpty(_cachedMac))
			{
				return _cachedMac;
			}
			List<string> macAddressList = new List<string>();
			string macTemp = string.Empty;
			try
			{
				macTemp = GetMacByApiUseGetAdaptersAddresses();
				// The call order sets priority, because FormatMacAddress picks from earlier
				// entries first; this constant is rejected for the first four sources but not for
				// the WMI one.
				if (!string.IsNullOrEmpty(macTemp) && !macTemp.Equals("00:53:45:00:00:00", StringComparison.OrdinalIgnoreCase) && !macAddressList.Contains(macTemp))
				{
					macAddressList.Add(macTemp);
				}
				macTemp = GetMacByApiUseNetBIOS();
				if (!string.IsNullOrEmpty(macTemp) && !macTemp.Equals("00:53:45:00:00:00", StringComparison.OrdinalIgnoreCase) && !macAddressList.Contains(macTemp))
				{
					macAddressList.Add(macTemp);
				}
				macTemp = GetMacByApiUseNBTStat();
				if (!string.IsNullOrEmpty(macTemp) && !macTemp.Equals("00:53:45:00:00:00", StringComparison.OrdinalIgnoreCase) && !macAddressList.Contains(macTemp))
				{
					macAddressList.Add(macTemp);
				}
				macTemp = GetMacAddressByIpConfig();
				if (!string.IsNullOrEmpty(macTemp) && !macTemp.Equals("00:53:45:00:00:00", StringComparison.OrdinalIgnoreCase) && !macAddressList.Contains(macTemp))
				{
					macAddressList.Add(macTemp);
				}
				macTemp = GetMacAddressBySystemPara();
				if (!string.IsNullOrEmpty(macTemp) && !macAddressList.Contains(macTemp))
				{
					macAddressList.Add(macTemp);
				}
				// Assigned only when nothing threw past the sources' own catches; otherwise the
				// exception is logged and the cache keeps its empty value.
				_cachedMac = FormatMacAddress(macAddressList);
			}
			
			catch (Exception ex)
			{
				Log.WriteLog(ex);
			}
			return _cachedMac;
		}

		#region 获取MAC地址的方法

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacAddressBySystemPara()
		{
			string macAddress = "";

			try
			{
				ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
				foreach (ManagementObject mo in mos.Get())
				{
					// Takes the first adapter whose IPEnabled reads true; a missing property value
					// throws inside the try and yields whatever was found before, normally an
					// empty string.
					if (mo["IPEnabled"].ToString().ToLower() == "true")
					{
						macAddress = mo["MacAddress"].ToString();
						break;
					}
				}
			}
			catch { }

			return macAddress;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacByApiUseGetAdaptersAddresses()
		{
			string keyPath = "SYSTEM\\CurrentControlSet\\Services\\Tcpip\\Parameters\\Interfaces";
			string adapterName = string.Empty;
			string macAddress = string.Empty;
			string adapterFriendlyName = string.Empty;
			IntPtr nextAdapter = IntPtr.Zero;
			IList<string> macAddressList = new List<string>();
			IP_Adapter_Addresses adapter = new IP_Adapter_Addresses();
			try
			{
				IntPtr buffer;
				// 获取缓冲区大小
				uint outBufLen = 100;
				// Starts with a 100-byte buffer and relies on the retry below to learn the real
				// size when that is too small.
				buffer = Marshal.AllocHGlobal(100);

				// 如果缓冲区大小不够，返回111，重新分配缓冲区后再获取
				if (GetAdaptersAddresses(0, 0, IntPtr.Zero, buffer, ref outBufLen) == 111)
				{
					Marshal.FreeHGlobal(buffer);
					buffer = Marshal.AllocHGlobal((Int32)outBufLen);
					GetAdaptersAddresses(0, 0, IntPtr.Zero, buffer, ref outBufLen);
				}

				// 结构解析
				nextAdapter = buffer;
				while (nextAdapter != IntPtr.Zero)
				{
					// Each pass copies the next native entry into the same adapter object;
					// adapter.Next is zero after the last entry and ends the loop.
					Marshal.PtrToStructure(nextAdapter, adapter);
					adapterName = Marshal.PtrToStringAnsi(adapter.AdapterName);
					adapterFriendlyName = Marshal.PtrToStringAuto(adapter.FriendlyName);
					string description = Marshal.PtrToStringAuto(adapter.Description);

					macAddress = string.Empty;
					for (int i = 0; i < 6; i++)
					{
						// Formats the first six bytes as upper-case hex pairs, e.g. bytes 0A 1B 2C
						// 3D 4E 5F become "0A:1B:2C:3D:4E:5F".
						macAddress += string.Format("{0:X2}", adapter.PhysicalAddress[i]);
						if (i < 5)
							macAddress += ":";
					}

					// Only adapters whose name has a subkey under the Tcpip Interfaces key are
					// kept.
					RegistryKey regKey = Registry.LocalMachine.OpenSubKey(keyPath);

					// 是否存在本地连接
					if (regKey.OpenSubKey(adapterName) != null)
					{
						// 如果是本地连接或者虚拟PCI网卡，插入到第一个，优先使用
						if (!string.IsNullOrEmpty(adapterFriendlyName) && adapterFriendlyName.IndexOf("本地") >= 0 || !string.IsNullOrEmpty(description) && description.IndexOf("PCI") >= 0)
						{
							// A friendly name containing 本地 or a description containing PCI moves
							// the address to the front, so a later such match goes ahead of an
							// earlier one.
							macAddressList.Insert(0, macAddress);
						}
						else
						{
							macAddressList.Add(macAddress);
						}
					}
					nextAdapter = adapter.Next;
				}
			}
			catch { }

			// 只返回第一个
			if (macAddressList.Count > 0)
				return macAddressList[0];

			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacByApiUseNBTStat()
		{
			try
			{
				// Uses the first address of the host's own name, passed as a 32-bit int; the
				// resolved MAC comes back in macinfo.
				int dest = (int)(Dns.GetHostByName(Dns.GetHostName()).AddressList[0].Address);
				long macinfo = 0;
				int len = 6;
				SendARP(dest, 0, ref macinfo, ref len);

				string macinfo16 = (Convert.ToString(macinfo, 16)).PadLeft(12, '0').ToUpper();
				StringBuilder sb = new StringBuilder();

				// The hex digits are read in pairs from the end, so the lowest byte comes first:
				// macinfo 0x5F4E3D2C1B0A gives "5F4E3D2C1B0A" and then "0A:1B:2C:3D:4E:5F".
				int k = 12;
				for (int m = 0; m < 6; m++)
				{
					if (m == 5)
					{
						sb.Append(macinfo16.Substring(k - 2, 2));
						break;
					}
					sb.Append(macinfo16.Substring(k - 2, 2) + ":");
					k -= 2;
				}
				return sb.ToString();
			}
			catch
			{
				return "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacByApiUseNetBIOS()
		{
			string macAddress = "";
			string tmpMacAddress = "";
			int cb;
			ASTAT adapter;

			try
			{
				tmpMacAddress = "";
				NCB Ncb;
				Ncb = new NCB();
				// The first Netbios call fills a LANA_ENUM that lists the adapter numbers; its
				// buffer is freed right after the structure is copied out.
				Ncb.ncb_command = 0x0037;
				cb = Marshal.SizeOf(typeof(LANA_ENUM));
				Ncb.ncb_buffer = Marshal.AllocHGlobal(cb);
				Ncb.ncb_length = (ushort)cb;
				char pRetCode = Win32API.Netbios(ref Ncb);
				LANA_ENUM lenum = (LANA_ENUM)Marshal.PtrToStructure(Ncb.ncb_buffer, typeof(LANA_ENUM));
				Marshal.FreeHGlobal(Ncb.ncb_buffer);
				if (pRetCode != 0)
				{
					return "";
				}
				for (int i = 0; i < lenum.length; i++)
				{
					// For each adapter number, this call must succeed before the status query; any
					// failure returns an empty string, dropping addresses found for earlier
					// adapters.
					Ncb.ncb_command = 0x0032;
					Ncb.ncb_lana_num = lenum.lana[i];
					if (Win32API.Netbios(ref Ncb) != 0)
					{
						return "";
					}
					Ncb.ncb_command = 0x0033;
					Ncb.ncb_lana_num = lenum.lana[i];
					Ncb.ncb_callname[0] = 0x2A;
					// The buffer holds one ADAPTER_STATUS plus room for 30 NAME_BUFFER entries.
					cb = Marshal.SizeOf(typeof(ADAPTER_STATUS)) + Marshal.SizeOf(typeof(NAME_BUFFER)) * 30;
					Ncb.ncb_buffer = Marshal.AllocHGlobal(cb);
					Ncb.ncb_length = (ushort)cb;
					char retCode = Win32API.Netbios(ref Ncb);
					adapter.adapt = (ADAPTER_STATUS)Marshal.PtrToStructure(Ncb.ncb_buffer, typeof(ADAPTER_STATUS));
					Marshal.FreeHGlobal(Ncb.ncb_buffer);
					if (retCode == 0)
					{
						if (i > 0)
						{
							macAddress = macAddress + ":";
						}
						// Each successful adapter overwrites macAddress, so the last one wins;
						// {0,2:X} pads a single digit with a space, e.g. 0x0A gives " A", which
						// the Replace below turns into "0A".
						macAddress = string.Format("{0,2:X}:{1,2:X}:{2,2:X}:{3,2:X}:{4,2:X}:{5,2:X}", adapter.adapt.adapter_address[0], adapter.adapt.adapter_address[1], adapter.adapt.adapter_address[2], adapter.adapt.adapter_address[3], adapter.adapt.adapter_address[4], adapter.adapt.adapter_address[5]); ;
					}
				}
				tmpMacAddress = macAddress.Replace(' ', '0');
			}
			catch { }
			return tmpMacAddress;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacAddressByIpConfig()
		{
			string macAddress = "";
			Process pc = null;
			StreamReader reader = null;
			try
			{
				ProcessStartInfo start = new ProcessStartInfo("cmd.exe");
				start.FileName = "ipconfig";
				start.Arguments = "/all";
				start.CreateNoWindow = true;
				start.RedirectStandardOutput = true;
				start.RedirectStandardInput = true;
				start.UseShellExecute = false;

				// Runs ipconfig /all with its output redirected and no window; only standard
				// output is read.
				pc = Process.Start(start);
				reader = pc.StandardOutput;

				string line = reader.ReadLine();
				while (!reader.EndOfStream)
				{
					// IndexOf must be greater than 0, so a label starting at the first character
					// of a line is not matched; both English and Chinese labels are accepted.
					if (line.ToLower().IndexOf("physical address") > 0 || line.ToLower().IndexOf("物理地址") > 0)
					{
						// The value starts two characters after the first colon, and dashes become
						// colons: "Physical Address. . . : 00-1A-2B-3C-4D-5E" gives
						// "00:1A:2B:3C:4D:5E".
						int index = line.IndexOf(":");
						index += 2;
						macAddress = line.Substring(index);
						macAddress = macAddress.Replace('-', ':');
						break;
					}

					line = reader.ReadLine();
				}
			}
			catch { }
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}

				if (pc != null)
				{
					// Waits for ipconfig to exit before its process handle is released.
					pc.WaitForExit();
					pc.Close();
					pc.Dispose();
				}
			}
			return macAddress;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMacAddressByNetworkInformation()
		{
			String macAddress = "";
			try
			{
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
				{
					if (!adapter.GetPhysicalAddress().ToString().Equals(""))
					{
						macAddress = adapter.GetPhysicalAddress().ToString();
						for (int i = 1; i < 6; i++)
						{
							// PhysicalAddress.ToString gives 12 hex digits without separators;
							// inserting at positions 2, 5, 8, 11 and 14 turns "001A2B3C4D5E" into
							// "00:1A:2B:3C:4D:5E".
							macAddress = macAddress.Insert(3 * i - 1, ":");
						}
						break;
					}
				}
			}
			catch { }
			return macAddress;
		}

		#endregion
	}
}
