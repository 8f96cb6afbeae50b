using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace MagiColor.Network
{
    /// <summary>
    /// A controller's network settings, as it answers a config request.
    /// </summary>
    public class CNM_Config
    {
        public class OptionsInfo
        {
            public byte Dhcp_use;
            public byte[] Dns_Server_IP = new byte[4];
        }

        public class NetCommonInfo
        {
            public byte[] MacAddress = new byte[6];
            public byte[] LocalIP = new byte[4];
            public byte[] Subnet = new byte[4];
            public byte[] Gateway = new byte[4];
        }

        public class NetInfoInfo
        {
            public int LocalPort;
        }

        /// <summary>Zero when no controller answered.</summary>
        public int packet_size;
        public byte[] fw_version = new byte[3];
        public OptionsInfo Options = new OptionsInfo();
        public NetCommonInfo NetCommon = new NetCommonInfo();
        public NetInfoInfo NetInfo = new NetInfoInfo();

        /// <summary>Length of the serialized form: MAC, four addresses, DHCP, port, packet size, version.</summary>
        public const int Length = 6 + 4 * 4 + 1 + 2 + 4 + 3;

        public byte[] ToBytes()
        {
            var data = new List<byte>();
            data.AddRange(NetCommon.MacAddress);
            data.AddRange(NetCommon.LocalIP);
            data.AddRange(NetCommon.Subnet);
            data.AddRange(NetCommon.Gateway);
            data.AddRange(Options.Dns_Server_IP);
            data.Add(Options.Dhcp_use);
            data.AddRange(BitConverter.GetBytes((ushort)NetInfo.LocalPort));
            data.AddRange(BitConverter.GetBytes(packet_size));
            data.AddRange(fw_version);
            return data.ToArray();
        }

        public static CNM_Config FromBytes(byte[] data, int offset)
        {
            byte[] take(int count) { var part = new byte[count]; Array.Copy(data, offset, part, 0, count); offset += count; return part; }
            var config = new CNM_Config();
            config.NetCommon.MacAddress = take(6);
            config.NetCommon.LocalIP = take(4);
            config.NetCommon.Subnet = take(4);
            config.NetCommon.Gateway = take(4);
            config.Options.Dns_Server_IP = take(4);
            config.Options.Dhcp_use = take(1)[0];
            config.NetInfo.LocalPort = BitConverter.ToUInt16(take(2), 0);
            config.packet_size = BitConverter.ToInt32(take(4), 0);
            config.fw_version = take(3);
            return config;
        }
    }

    /// <summary>
    /// Finds signboard controllers over UDP. A datagram is an opcode byte and its payload:
    /// DISCOVER (no payload) is answered by each controller with DISCOVER_REPLY and its 6-byte MAC;
    /// GET_CONFIG with a MAC is answered by that controller with CONFIG_REPLY and its CNM_Config.
    /// With Encrypt the whole datagram is XORed with a rolling key both ways. The address and port
    /// come from the appSettings UdpSearchAddress and UdpSearchPort.
    /// </summary>
    public class UdpSearch
    {
        public const byte DISCOVER = 0x01, GET_CONFIG = 0x02, DISCOVER_REPLY = 0x81, CONFIG_REPLY = 0x82;

        public class ModuleInfo
        {
            public byte[] MacAddress { get; internal set; }
        }

        private volatile bool _stop;

        public int Timeout { get; set; } = 1000;
        public bool Encrypt { get; set; }
        public List<ModuleInfo> ModuleList { get; } = new List<ModuleInfo>();

        private static IPEndPoint Target => new IPEndPoint(
            IPAddress.Parse(ConfigurationManager.AppSettings["UdpSearchAddress"] ?? IPAddress.Loopback.ToString()),
            int.Parse(ConfigurationManager.AppSettings["UdpSearchPort"] ?? "7531"));

        /// <summary>The reversible transform Encrypt applies: XOR with a key that rolls with the position.</summary>
        public static byte[] Transform(byte[] data)
        {
            return data.Select((b, i) => (byte)(b ^ (0xA5 + i * 7))).ToArray();
        }

        /// <summary>
        /// Asks every controller for its MAC and fills ModuleList with the ones that answer within
        /// Timeout, at most maxModules of them.
        /// </summary>
        public async Task RunDiscovery(int maxModules)
        {
            _stop = false;
            ModuleList.Clear();
            foreach (var reply in await Exchange(new[] { DISCOVER }, DISCOVER_REPLY, maxModules))
            {
                if (reply.Length >= 7 && !ModuleList.Any(m => m.MacAddress.SequenceEqual(reply.Skip(1).Take(6))))
                    ModuleList.Add(new ModuleInfo { MacAddress = reply.Skip(1).Take(6).ToArray() });
            }
        }

        public void StopDiscovery()
        {
            _stop = true;
        }

        /// <summary>
        /// Asks the controller with this MAC for its config; with no answer within Timeout the
        /// config has packet_size 0.
        /// </summary>
        public async Task<CNM_Config> GetConfig(byte[] mac)
        {
            _stop = false;
            var replies = await Exchange(new[] { GET_CONFIG }.Concat(mac).ToArray(), CONFIG_REPLY, 1,
                reply => reply.Length >= 1 + CNM_Config.Length && reply.Skip(1).Take(6).SequenceEqual(mac));
            return replies.Count > 0 ? CNM_Config.FromBytes(replies[0], 1) : new CNM_Config();
        }

        /// <summary>Sends one request and gathers the replies with the given opcode until Timeout.</summary>
        private async Task<List<byte[]>> Exchange(byte[] request, byte replyCode, int maxReplies, Func<byte[], bool> accept = null)
        {
            var replies = new List<byte[]>();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
            {
                await udp.SendAsync(Encrypt ? Transform(request) : request, request.Length, Target);
                var deadline = DateTime.Now.AddMilliseconds(Timeout);
                while (!_stop && replies.Count < maxReplies)
                {
                    var left = deadline - DateTime.Now;
                    if (left <= TimeSpan.Zero) break;
                    var receive = udp.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(left)) != receive) break;
                    var reply = Encrypt ? Transform(receive.Result.Buffer) : receive.Result.Buffer;
                    if (reply.Length > 0 && reply[0] == replyCode && (accept == null || accept(reply)))
                        replies.Add(reply);
                }
            }
            return replies;
        }
    }
}
