// Stand-in for a signboard controller, a device that is not here. It listens on TCP port 7530
// of 127.0.0.1, checks each packet's checksum and answers every command as a controller does,
// one write per reply: Ping, BeginTransfer and EndTransfer are echoed; BeginFileSend, FileData
// and EndFileSend write the file under the folder given; CMD_REQ_NAME answers with its name. On
// the UdpSearch port (7531) it answers discovery with its MAC and a config request with a config
// whose LocalIP is 127.0.0.1. Every command is logged to standard output.
//
//   mono Controller.exe <folder> [name] [tcp port] [udp port]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MagiColor.Network;
using MPlayer.Net;

namespace Controller
{
    public class Controller : IDisposable
    {
        public static readonly byte[] Mac = { 0x02, 0x00, 0x4D, 0x50, 0x00, 0x01 };
        const int BlockSize = 32768;

        readonly string _folder;
        readonly string _name;
        readonly TcpListener _tcp;
        readonly UdpClient _udp;
        volatile bool _stopped;

        public Controller(string folder, string name, int tcpPort = 7530, int udpPort = 7531)
        {
            _folder = folder;
            _name = name;
            Directory.CreateDirectory(folder);
            _tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
        }

        public void Start()
        {
            _tcp.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            new Thread(UdpLoop) { IsBackground = true }.Start();
            Log($"listening on 127.0.0.1:{((IPEndPoint)_tcp.LocalEndpoint).Port}, discovery on {((IPEndPoint)_udp.Client.LocalEndPoint).Port}");
        }

        public void Dispose()
        {
            _stopped = true;
            _tcp.Stop();
            _udp.Close();
        }

        static void Log(string text) { Console.WriteLine(text); }

        void AcceptLoop()
        {
            while (!_stopped)
            {
                try
                {
                    var client = _tcp.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
                catch (Exception) when (_stopped) { }
                catch (Exception ex) { Log("accept: " + ex.Message); }
            }
        }

        static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buffer, got, count - got)) == 0) return false;
            return true;
        }

        static byte[] Packet(byte cmd, int idx, byte[] payload)
        {
            var packet = new byte[12 + payload.Length];
            packet[1] = cmd;
            BitConverter.GetBytes(idx).CopyTo(packet, 4);
            BitConverter.GetBytes(payload.Length).CopyTo(packet, 8);
            payload.CopyTo(packet, 12);
            for (int i = 1; i < packet.Length; i++) packet[0] += packet[i];
            return packet;
        }

        void Serve(TcpClient client)
        {
            FileStream file = null;
            using (client)
            {
                var stream = client.GetStream();
                var header = new byte[12];
                try
                {
                    while (ReadFull(stream, header, 12))
                    {
                        int idx = BitConverter.ToInt32(header, 4), len = BitConverter.ToInt32(header, 8);
                        if (len < 0 || len > BlockSize) { Log("bad length " + len); return; }
                        var payload = new byte[len];
                        if (!ReadFull(stream, payload, len)) return;
                        byte sum = (byte)(header.Skip(1).Sum(b => b) + payload.Sum(b => b));
                        var cmd = (Command)header[1];
                        Log($"{cmd} idx {idx} len {len}{(sum == header[0] ? "" : " bad checksum")}");
                        if (sum != header[0]) { stream.Write(Packet(0, idx, new byte[0]), 0, 12); continue; }

                        byte[] reply = new byte[0];
                        switch (cmd)
                        {
                            case Command.BeginFileSend:
                                string name = Path.GetFileName(Encoding.UTF8.GetString(payload, 8, len - 8));
                                file?.Dispose();
                                file = File.Create(Path.Combine(_folder, name));
                                break;
                            case Command.FileData:
                                file.Seek((long)idx * BlockSize, SeekOrigin.Begin);
                                file.Write(payload, 0, len);
                                break;
                            case Command.EndFileSend:
                                file?.Dispose();
                                file = null;
                                break;
                            case Command.CMD_REQ_NAME:
                                reply = Encoding.UTF8.GetBytes(_name);
                                break;
                        }
                        var packet = Packet((byte)cmd, idx, reply);
                        stream.Write(packet, 0, packet.Length);
                    }
                }
                catch (Exception ex) { Log("connection: " + ex.Message); }
                finally { file?.Dispose(); }
            }
        }

        void UdpLoop()
        {
            while (!_stopped)
            {
                try
                {
                    IPEndPoint from = null;
                    var data = _udp.Receive(ref from);
                    // An encrypted request is told by its opcode, which only the transform turns into a known one.
                    bool encrypted = data.Length > 0 && data[0] != UdpSearch.DISCOVER && data[0] != UdpSearch.GET_CONFIG;
                    if (encrypted) data = UdpSearch.Transform(data);
                    byte[] reply = null;
                    if (data.Length >= 1 && data[0] == UdpSearch.DISCOVER)
                        reply = new[] { UdpSearch.DISCOVER_REPLY }.Concat(Mac).ToArray();
                    else if (data.Length >= 7 && data[0] == UdpSearch.GET_CONFIG && data.Skip(1).Take(6).SequenceEqual(Mac))
                        reply = new[] { UdpSearch.CONFIG_REPLY }.Concat(Config().ToBytes()).ToArray();
                    Log($"udp request 0x{(data.Length > 0 ? data[0] : 0):X2}{(encrypted ? " encrypted" : "")}");
                    if (reply == null) continue;
                    if (encrypted) reply = UdpSearch.Transform(reply);
                    _udp.Send(reply, reply.Length, from);
                }
                catch (Exception) when (_stopped) { }
                catch (Exception ex) { Log("udp: " + ex.Message); }
            }
        }

        static CNM_Config Config()
        {
            var config = new CNM_Config { packet_size = BlockSize, fw_version = new byte[] { 1, 0, 0 } };
            config.NetCommon.MacAddress = Mac;
            config.NetCommon.LocalIP = IPAddress.Loopback.GetAddressBytes();
            config.NetCommon.Subnet = new byte[] { 255, 0, 0, 0 };
            config.NetCommon.Gateway = IPAddress.Loopback.GetAddressBytes();
            config.Options.Dns_Server_IP = IPAddress.Loopback.GetAddressBytes();
            config.NetInfo.LocalPort = 7530;
            return config;
        }

        static void Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: Controller.exe <folder> [name] [tcp port] [udp port]"); return; }
            using (var controller = new Controller(args[0], args.Length > 1 ? args[1] : "Controller",
                args.Length > 2 ? int.Parse(args[2]) : 7530, args.Length > 3 ? int.Parse(args[3]) : 7531))
            {
                controller.Start();
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
