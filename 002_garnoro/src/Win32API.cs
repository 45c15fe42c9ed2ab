using System;
using System.Runtime.InteropServices;

namespace garnoro
{
    /// <summary>
    /// NetBIOS 调用（netapi32.dll）
    /// </summary>
    public static class Win32API
    {
        [DllImport("netapi32.dll", CharSet = CharSet.Ansi)]
        public static extern char Netbios(ref NCB ncb);
    }

    /// <summary>
    /// NetBIOS 控制块
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NCB
    {
        public byte ncb_command;
        public byte ncb_retcode;
        public byte ncb_lsn;
        public byte ncb_num;
        public IntPtr ncb_buffer;
        public ushort ncb_length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ncb_callname;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ncb_name;
        public byte ncb_rto;
        public byte ncb_sto;
        public IntPtr ncb_post;
        public byte ncb_lana_num;
        public byte ncb_cmd_cplt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] ncb_reserve;
        public IntPtr ncb_event;

        public NCB()
        {
            ncb_command = 0;
            ncb_retcode = 0;
            ncb_lsn = 0;
            ncb_num = 0;
            ncb_buffer = IntPtr.Zero;
            ncb_length = 0;
            ncb_callname = new byte[16];
            ncb_name = new byte[16];
            ncb_rto = 0;
            ncb_sto = 0;
            ncb_post = IntPtr.Zero;
            ncb_lana_num = 0;
            ncb_cmd_cplt = 0;
            ncb_reserve = new byte[18];
            ncb_event = IntPtr.Zero;
        }
    }

    /// <summary>
    /// 网卡编号列表
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LANA_ENUM
    {
        public byte length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] lana;
    }

    /// <summary>
    /// 网卡状态
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ADAPTER_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] adapter_address;
        public byte rev_major;
        public byte reserved0;
        public byte adapter_type;
        public byte rev_minor;
        public ushort duration;
        public ushort frmr_recv;
        public ushort frmr_xmit;
        public ushort iframe_recv_err;
        public ushort xmit_aborts;
        public uint xmit_success;
        public uint recv_success;
        public ushort iframe_xmit_err;
        public ushort recv_buff_unavail;
        public ushort t1_timeouts;
        public ushort ti_timeouts;
        public uint reserved1;
        public ushort free_ncbs;
        public ushort max_cfg_ncbs;
        public ushort max_ncbs;
        public ushort xmit_buf_unavail;
        public ushort max_dgram_size;
        public ushort pending_sess;
        public ushort max_cfg_sess;
        public ushort max_sess;
        public ushort max_sess_pkt_size;
        public ushort name_count;
    }

    /// <summary>
    /// NetBIOS 名称
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NAME_BUFFER
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] name;
        public byte name_num;
        public byte name_flags;
    }

    /// <summary>
    /// 网卡状态及其名称表
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ASTAT
    {
        public ADAPTER_STATUS adapt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public NAME_BUFFER[] NameBuff;
    }

    /// <summary>
    /// IP_ADAPTER_ADDRESSES（iphlpapi.dll）的前部字段
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class IP_Adapter_Addresses
    {
        public uint Length;
        public uint IfIndex;
        public IntPtr Next;
        public IntPtr AdapterName;
        public IntPtr FirstUnicastAddress;
        public IntPtr FirstAnycastAddress;
        public IntPtr FirstMulticastAddress;
        public IntPtr FirstDnsServerAddress;
        public IntPtr DnsSuffix;
        public IntPtr Description;
        public IntPtr FriendlyName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] PhysicalAddress;
        public uint PhysicalAddressLength;
        public uint Flags;
        public uint Mtu;
        public uint IfType;
    }
}
