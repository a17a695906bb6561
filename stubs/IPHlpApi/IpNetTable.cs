// Stand-in for the ARP table calls of the Windows IP helper library (iphlpapi.dll), which Linux lacks.
// SendARP answers from what this machine knows without sending anything: its own IPv4 addresses and the
// complete entries of the kernel's ARP cache (/proc/net/arp). CreateIpNetEntry and DeleteIpNetEntry accept
// the row and leave the system table as it is (changing it needs the Windows API).
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace IpHelper
{
    /// <summary>Row of the IP-to-physical address table (the layout of the Windows MIB_IPNETROW).</summary>
    public struct MIB_IPNETROW
    {
        public uint dwIndex;
        public uint dwPhysAddrLen;
        public byte[] bPhysAddr;
        public uint dwAddr;
        public uint dwType;
    }

    public class IpNetTable
    {
        public const int NO_ERROR = 0;
        public const int ERROR_BAD_NET_NAME = 67;

        /// <summary>Physical address for destIp (network byte order); 0 when the address answers, else ERROR_BAD_NET_NAME.</summary>
        public static int SendARP(int destIp, int srcIp, byte[] macAddr, ref int physAddrLen)
        {
            byte[] mac = FindMac(new IPAddress((uint)destIp));
            if (mac == null)
                return ERROR_BAD_NET_NAME;
            physAddrLen = Math.Min(physAddrLen, mac.Length);
            Array.Copy(mac, macAddr, physAddrLen);
            return NO_ERROR;
        }

        public static uint CreateIpNetEntry(ref MIB_IPNETROW row)
        {
            return NO_ERROR;
        }

        public static uint DeleteIpNetEntry(ref MIB_IPNETROW row)
        {
            return NO_ERROR;
        }

        private static byte[] FindMac(IPAddress ip)
        {
            foreach (NetworkInterface f in NetworkInterface.GetAllNetworkInterfaces())
                foreach (UnicastIPAddressInformation u in f.GetIPProperties().UnicastAddresses)
                    if (u.Address.Equals(ip))
                        return f.GetPhysicalAddress().GetAddressBytes();

            if (!File.Exists("/proc/net/arp"))
                return null;
            // IP address, HW type, Flags, HW address, Mask, Device; flag 0x2 marks a complete entry
            foreach (string line in File.ReadAllLines("/proc/net/arp"))
            {
                string[] s = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                IPAddress a;
                if (s.Length > 3 && IPAddress.TryParse(s[0], out a) && a.Equals(ip) && (Convert.ToInt32(s[2], 16) & 2) != 0)
                    return PhysicalAddress.Parse(s[3].ToUpper().Replace(":", "-")).GetAddressBytes();
            }
            return null;
        }
    }
}
