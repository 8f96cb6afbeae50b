/*
 * Implements a TCP transport for the packet protocol and static helpers that look for servers on
 * the local IPv4 network. A Tcp instance keeps the host, port and I/O timeout; Connect opens the
 * client, and SendPacket and RecvPacket frame each message as a 12-byte header plus payload in the
 * inherited m_socketBuffer. Both packet methods return false while no client is held, which is
 * before a successful Connect and after Close. FindServer pings every host address that shares the
 * first three octets of a given IP, reads the ARP table through ArpHelper, and keeps the entries
 * that accept a TCP connection on the given port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using MPlayer.Common;

namespace MPlayer.Net
{
    public class Tcp : INetwork, IDisposable
    {
        public override int MAX_DATA_LENGTH => 32768;
        /// <summary>
        /// The 12 header bytes are checksum, command, two reserved bytes, a 4-byte index and a
        /// 4-byte length, so a full frame is 12 + 32768 = 32780 bytes.
        /// </summary>
        public override int MAX_BUFFER_LENGTH => 12 + MAX_DATA_LENGTH;
        private TcpClient tcpClient = null;
        private string tcpHost;
        private int tcpPort;
        /// <summary>
        /// Applied as the receive and send timeout after a connect succeeds; this is separate from
        /// the wait passed to Connect.
        /// </summary>
        private int tcpTimeout = 3000;

        #region Server
        /// <summary>
        /// 服务器搜索
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static List<string> FindServer(string ip, int port)
        {
            List<string> results = new List<string>();
            try {
                IPAddress addr = IPAddress.Parse(ip);
                byte[] addrBytes = addr.GetAddressBytes();
                for (byte i = 1; i <= 254; i++) {
                    results.Add(string.Format("{0}.{1}.{2}.{3}", addrBytes[0], addrBytes[1], addrBytes[2], i));
                }
                // The ping replies are discarded, and each ping waits at most 10 ms; the sweep
                // only precedes the ARP lookup.
                System.Threading.Tasks.Parallel.ForEach(results, (host) => IsHostAccessible(host, 10) );
                List<ArpEntity> arpInfos = ArpHelper.GetArpResult(addr);
                results.Clear();
                System.Threading.Tasks.Parallel.ForEach(arpInfos, (arp) => {
                    if (ScanPort(IPAddress.Parse(arp.Ip), port)) {
                        // The lock is needed because the parallel loop bodies add to the same
                        // list.
                        lock (results)
                            results.Add(arp.Ip);
                    }
                });
            } catch {
                // An exception from any step, including one raised inside a parallel loop, yields
                // an empty list rather than a partial one.
                results.Clear();
            }
            return results;
        }

        /// <summary>
        /// 扫描端口
        /// </summary>
        /// <param name="ipaddr"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool ScanPort(IPAddress ipaddr, int port)
        {
            bool ok = true;
            TcpClient tcpClient = null;
            try {
                // This constructor connects synchronously, so any refused or unreachable
                // connection lands in the catch and returns false.
                tcpClient = new TcpClient(ipaddr.ToString(), port);
            } catch {
                ok = false;
            } finally {
                try {
                    tcpClient?.Close();
                } catch(Exception excp) {
                    // An error while closing is only logged and does not change the result.
                    Exceptions.ExceptionInfo(excp);
                }
            }
            return ok;
        }

        /// <summary>
        /// 获取搜索网段下的网卡信息
        /// </summary>
        /// <returns></returns>
        public static NetworkInfo[] GetNetworkInfos()
        {
            List<NetworkInfo> infos = new List<NetworkInfo>();
            try {
                IPAddress[] ips = GetLocalIPAddr();
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces()) {
                    // Skips adapters that are not up or that are receive-only; IPv4 loopback
                    // addresses are skipped further down.
                    if (adapter.OperationalStatus != OperationalStatus.Up || adapter.IsReceiveOnly)
                        continue;
                    foreach (UnicastIPAddressInformation ipInfo in adapter.GetIPProperties().UnicastAddresses) {
                        if (ipInfo.Address.AddressFamily != AddressFamily.InterNetwork)
                            continue;
                        if (IPAddress.IsLoopback(ipInfo.Address))
                            continue;
                        infos.Add(new NetworkInfo { IP = ipInfo.Address, Subnet = ipInfo.IPv4Mask });
                    }
                }
            } catch { }
            return infos.ToArray();
        }

        /// <summary>
        /// 获取本地同网段的IP地址信息
        /// </summary>
        /// <returns></returns>
        public static IPAddress[] GetLocalIPAddr()
        {
            return Dns.GetHostEntry(Dns.GetHostName()).
                   AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();
        }

        /// <summary>
        /// ping地址
        /// </summary>
        /// <param name="hostNameOrAddress"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool IsHostAccessible(string hostNameOrAddress, int timeout = 1000)
        {
            Ping ping = new Ping();
            PingReply pingReply = ping.Send(hostNameOrAddress, timeout);
            // Only a Success status counts; a timeout or any other status returns false.
            return pingReply != null && pingReply.Status == IPStatus.Success;
        }
        #endregion Server

        public Tcp(string host, int port, int timeout = 3000)
        {
            tcpHost = host;
            tcpPort = port;
            tcpTimeout = timeout;
            TotalBytes = 0;
            SendBytes = 0;
        }

        ~Tcp()
        {
            Dispose();
        }
        
        public void Dispose()
        {
        }

        #region Establish COMM
        /// <summary>
        /// The timeout parameter bounds only the connect wait. On success the new client replaces
        /// tcpClient. On timeout or failure the attempt is closed, tcpClient keeps its previous
        /// value, and any exception is logged instead of thrown, so the caller learns the outcome
        /// only through later send and receive results.
        /// </summary>
        public override void Connect(int timeout = 3000)
        {
            try {
                TcpClient client = new TcpClient();
                IAsyncResult result = client.BeginConnect(tcpHost, tcpPort, null, null);
                System.Threading.WaitHandle wait = result.AsyncWaitHandle;
                try {
                    if (wait.WaitOne(timeout, true)) {
                        client.EndConnect(result);
                        tcpClient = client;
                        tcpClient.ReceiveTimeout = tcpTimeout;
                        tcpClient.SendTimeout = tcpTimeout;
                        SendBytes = 0;
                    }
                    else client.Close();
                } catch {
                    client.Close();
                }
            } catch(Exception excp) {
                Exceptions.ExceptionInfo(excp);
            }
        }

        public override void Close()
        {
            try {
                tcpClient?.Close();
                // Clearing the field makes SendPacket and RecvPacket return false until the next
                // successful Connect.
                tcpClient = null;
            } catch(Exception excp) {
                Exceptions.ExceptionInfo(excp);
            }
        }
        #endregion

        #region Data packets Exchange
        /// <summary>
        /// Builds the frame in m_socketBuffer and writes it in one call. The index and length bytes
        /// are copied in the machine's memory order, which matches BitConverter on the receiving
        /// side when both ends have the same byte order. A length larger than data or than the
        /// buffer throws, and the exception is logged and turns into false.
        /// </summary>
        public override bool SendPacket(Command cmd, int idx, byte[] data, int length)
        {
            try {
                if (tcpClient == null)
                    return false;
                int i = 0, pos = 0;
                unsafe {
                    // Byte 0 starts at zero so the summing loop below can accumulate the checksum
                    // into it.
                    m_socketBuffer[pos++] = 0;
                    m_socketBuffer[pos++] = (byte)cmd;
                    m_socketBuffer[pos++] = 0;
                    m_socketBuffer[pos++] = 0;
                    byte* pbyte = (byte*)&idx;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    pbyte = (byte*)&length;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    m_socketBuffer[pos++] = *pbyte++;
                    for (i = 0; i < length; i++)
                        m_socketBuffer[pos++] = data[i];
                    // The checksum is the byte sum of everything after byte 0, wrapping modulo
                    // 256; for cmd 2, idx 1 and no payload it is 2 + 1 = 3.
                    for (i = 1; i < pos; i++)
                        m_socketBuffer[0] += m_socketBuffer[i];
                }
                NetworkStream ns = tcpClient.GetStream();
                ns.Write(m_socketBuffer, 0, pos);
                ns.Flush();
                return true;
            } catch (Exception excp) {
                Exceptions.ExceptionInfo(excp);
                return false;
            }
        }

        /// <summary>
        /// On false, netData may already hold some fields of the failed packet. A read that exceeds
        /// the receive timeout throws, and it is logged as a failure.
        /// </summary>
        public override bool RecvPacket(ref NET_DATA netData)
        {
            try {
                if (tcpClient == null)
                    return false;
                unsafe {
                    int i = 0, pos = 0, bytes = 0;
                    NetworkStream stream = tcpClient.GetStream();
                    // Reads until the buffer holds count bytes, so a packet split across reads is
                    // joined and the bytes of a following packet stay in the stream. Zero bytes
                    // means the peer closed the connection.
                    bool Fill(int count)
                    {
                        for (int n; bytes < count; bytes += n)
                            if ((n = stream.Read(m_socketBuffer, bytes, count - bytes)) == 0) return false;
                        return true;
                    }
                    if (!Fill(12))
                        return false;
                    netData.crc = m_socketBuffer[pos++];
                    netData.cmd = m_socketBuffer[pos++];
                    netData.rsv0 = m_socketBuffer[pos++];
                    netData.rsv1 = m_socketBuffer[pos++];
                    // BitConverter reads in machine byte order, mirroring the pointer copy in
                    // SendPacket.
                    netData.idx = BitConverter.ToInt32(m_socketBuffer, pos);
                    pos += sizeof(int);
                    netData.len = BitConverter.ToInt32(m_socketBuffer, pos);
                    pos += sizeof(int);
                    if (netData.len > 0) {
                        // Reject a payload longer than the limit or one the peer does not send in
                        // full. A negative length skips the payload entirely.
                        if (netData.len > MAX_DATA_LENGTH || !Fill(pos + netData.len))
                            return false;
                        // The array is reused only when its length equals len exactly, so the
                        // MAX_DATA_LENGTH array from CreateNetData is replaced by the first
                        // shorter packet.
                        if (netData.data?.Length != netData.len)
                            netData.data = new byte[netData.len];
                        for (i = 0; i < netData.len; i++)
                            netData.data[i] = m_socketBuffer[pos++];
                    }
                    // When len is zero or negative, netData.data keeps its earlier contents and
                    // only the header is checked.
                    byte crc = 0;
                    // The receive checksum covers the header after byte 0 and the payload.
                    for (i = 1; i < bytes; i++)
                        crc += m_socketBuffer[i];
                    // For example, a header with cmd 2 and idx 1, carrying crc 3, passes.
                    return crc == netData.crc;
                }
            } catch(Exception excp) {
                Exceptions.ExceptionInfo(excp);
                return false;
            }
        }

        /// <summary>
        /// Pre-sizes data to the largest payload; RecvPacket resizes it to each packet's exact
        /// length.
        /// </summary>
        public override NET_DATA CreateNetData()
        {
            return new NET_DATA {
                crc = 0,
                cmd = 0,
                rsv0 = 0,
                rsv1 = 0,
                len = 0,
                idx = 0,
                data = new byte[MAX_DATA_LENGTH]
            };
        }
        #endregion
    }
}
