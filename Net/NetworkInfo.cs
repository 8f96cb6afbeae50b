/*
 * Pairs an IP address with its subnet mask.
 */
using System.Net;

namespace MPlayer.Net
{
    /// <summary>
    /// NetWorkInfo
    /// </summary>
    public class NetworkInfo
    {
        public IPAddress IP { get; set; }
        public IPAddress Subnet { get; set; }

    }
}
