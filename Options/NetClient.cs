/*
 * Holds an ID and an IP address string, both set by the constructor.
 */
namespace MPlayer.Options
{
    public class NetClient
    {
        public NetClient(string id, string ip)
        {
            ID = id;
            IP = ip;
        }

        public string ID { get; internal set; }
        public string IP { get; internal set; }
    }
}
