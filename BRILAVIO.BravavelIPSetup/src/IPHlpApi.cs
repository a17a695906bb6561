using IpHelper;

namespace BRILAVIO.BravavelIPSetup
{
    /// <summary>
    /// The form's wrapper of the IP helper library: the ARP table calls (SendARP, CreateIpNetEntry,
    /// DeleteIpNetEntry) come from IpNetTable.
    /// </summary>
    public class IPHlpApi : IpNetTable
    {
        /// <summary>
        /// Reverses the byte order of an IPv4 address: network order (IPAddress.Address) to a host-order
        /// number that can be masked and counted, and back.
        /// </summary>
        public static uint SwapAddress(uint address)
        {
            return (address >> 24) | ((address >> 8) & 0xFF00) | ((address << 8) & 0xFF0000) | (address << 24);
        }
    }
}
