/*
 * Holds one row of arp output: the IP address, the MAC address and the entry type.
 */
namespace MPlayer.Net
{
    public class ArpEntity
    {
        public string Ip { get; set; }
        public string MacAddress { get; set; }
        public string Type { get; set; }
    }
}
