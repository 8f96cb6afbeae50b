/*
 * Tests the program's Tcp client against a peer on a loopback listener. Connected starts the peer
 * before connecting and, after the test, closes the client so the peer sees the stream end, then
 * waits for it. Packets have a 12-byte header: byte 0 is a checksum, byte 1 the command, and bytes
 * 8 to 11 the payload length.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MPlayer.Net;
using Xunit;

namespace MPlayer.Tests
{
    public class NetTests
    {
        // A peer on loopback that acknowledges each packet with the same command and index,
        // as a controller does, and keeps the file data it was sent; or refuses every data block.
        static async Task<byte[]> Acknowledge(TcpListener listener, bool refuseBlocks = false)
        {
            var file = new MemoryStream();
            using (var client = await listener.AcceptTcpClientAsync())
            {
                var stream = client.GetStream();
                var header = new byte[12];
                // ReadFull returns false once the client closes, which ends the loop.
                while (ReadFull(stream, header, 12))
                {
                    int len = BitConverter.ToInt32(header, 8);
                    var payload = new byte[len];
                    ReadFull(stream, payload, len);
                    if (header[1] == 0xB2) file.Write(payload, 0, len);
                    var reply = new byte[12];
                    // Refusing means answering a 0xB2 packet with command 0 instead of echoing it.
                    reply[1] = refuseBlocks && header[1] == 0xB2 ? (byte)0 : header[1];
                    Array.Copy(header, 4, reply, 4, 4);
                    // Byte 0 is the sum of bytes 1 to 11, wrapping at 256; an echo of command 0x02
                    // with all else zero gets checksum 2.
                    for (int i = 1; i < 12; i++) reply[0] += reply[i];
                    stream.Write(reply, 0, 12);
                    // The peer stops reading once it has acknowledged an 0xBF packet.
                    if (header[1] == 0xBF) break;
                }
            }
            return file.ToArray();
        }

        static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            // Read can return fewer bytes than asked, so it loops; a return of 0 means the stream
            // has ended.
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buffer, got, count - got)) == 0) return false;
            return true;
        }

        // Runs the test with the program's Tcp connected to the peer on a free loopback port.
        static void Connected(Func<TcpListener, Task> peer, Action<Tcp> test)
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var running = peer(listener);
                var tcp = new Tcp("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                tcp.Connect(3000);
                test(tcp);
                tcp.Close();
                // Closing the client ends the peer's read loop, so the peer's task should finish;
                // 10 seconds bounds the wait.
                Assert.True(running.Wait(10000));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void SendFile_DeliversEveryBlockToTheController()
        {
            // A repeating pattern rather than zeros, so lost or reordered bytes change what the
            // peer collects.
            var data = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, data);
            Task<byte[]> peer = null;
            Connected(listener => peer = Acknowledge(listener), tcp =>
            {
                // Run on another thread so that a hang fails the wait instead of blocking the
                // test.
                var sent = Task.Run(() => tcp.SendFile(path, "IMG_0001.prirorio"));
                Assert.True(sent.Wait(10000) && sent.Result);
                Assert.Equal(data.Length, tcp.SendBytes);
            });
            Assert.Equal(data, peer.Result);
        }

        [Fact]
        public void SendFile_FailsWhenTheControllerKeepsRefusingABlock()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[100]);
            Connected(listener => Acknowledge(listener, refuseBlocks: true), tcp => Assert.False(tcp.SendFile(path, "IMG_0002.prirorio")));
        }

        [Fact]
        public void RecvPacket_JoinsASplitPacket_AndKeepsTheOneAfterIt()
        {
            byte[] Packet(byte cmd, params byte[] payload)
            {
                var packet = new byte[12 + payload.Length];
                packet[1] = cmd;
                BitConverter.GetBytes(payload.Length).CopyTo(packet, 8);
                payload.CopyTo(packet, 12);
                for (int i = 1; i < packet.Length; i++) packet[0] += packet[i];
                return packet;
            }
            Connected(listener => Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var first = Packet(0x01, 1, 2, 3);
                    // The first write is only the 12-byte header; after a pause the 3-byte payload
                    // arrives together with a second, empty packet, so RecvPacket must wait for
                    // the rest and keep the bytes that follow.
                    var rest = first.Skip(12).Concat(Packet(0x02)).ToArray();
                    client.GetStream().Write(first, 0, 12);
                    System.Threading.Thread.Sleep(200);
                    client.GetStream().Write(rest, 0, rest.Length);
                }
            }), tcp =>
            {
                var data = tcp.CreateNetData();
                Assert.True(tcp.RecvPacket(ref data));
                Assert.Equal(new byte[] { 1, 2, 3 }, data.data);
                Assert.True(tcp.RecvPacket(ref data));
                Assert.Equal(0x02, data.cmd);
            });
        }
    }
}
