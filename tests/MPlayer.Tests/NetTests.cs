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
        // as a controller does, and keeps the file data it was sent.
        static async Task<byte[]> Acknowledge(TcpListener listener)
        {
            var file = new MemoryStream();
            using (var client = await listener.AcceptTcpClientAsync())
            {
                var stream = client.GetStream();
                var header = new byte[12];
                while (ReadFull(stream, header, 12))
                {
                    int len = BitConverter.ToInt32(header, 8);
                    var payload = new byte[len];
                    ReadFull(stream, payload, len);
                    if (header[1] == 0xB2) file.Write(payload, 0, len);
                    var reply = new byte[12];
                    reply[1] = header[1];
                    Array.Copy(header, 4, reply, 4, 4);
                    for (int i = 1; i < 12; i++) reply[0] += reply[i];
                    stream.Write(reply, 0, 12);
                    if (header[1] == 0xBF) break;
                }
            }
            return file.ToArray();
        }

        static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buffer, got, count - got)) == 0) return false;
            return true;
        }

        [Fact]
        public void SendFile_DeliversEveryBlockToTheController()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var peer = Acknowledge(listener);
                var data = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
                string path = Path.GetTempFileName();
                File.WriteAllBytes(path, data);

                var tcp = new Tcp("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                tcp.Connect(3000);
                var sent = Task.Run(() => tcp.SendFile(path, "IMG_0001.prirorio"));
                Assert.True(sent.Wait(10000) && sent.Result);
                tcp.Close();

                Assert.True(peer.Wait(10000));
                Assert.Equal(data, peer.Result);
                Assert.Equal(data.Length, tcp.SendBytes);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
