/*
 * Finds network controllers in the background and keeps a table of them keyed by MAC address. Run
 * starts a loop that, every SearchInterval milliseconds, runs a UDP discovery and passes each
 * found module to updateClient. updateClient asks each new controller for its config and then,
 * over TCP, for its name before adding it. Stop cancels the loop. Entries are only ever added
 * here, and Clients reads them as a snapshot under the same lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MPlayer.Common;
using MPlayer.Net;
using MagiColor.Network;

namespace MPlayer.Options
{
    public class ClientManager
    {
        public ClientManager()
        {
            _udpSearch = new UdpSearch
            {
                Timeout = 1000,
                Encrypt = true
            };
        }

        public void Run()
        {
            if (IsRunning)
                return;

            IsRunning = true;
            _taskCancelToken = new CancellationTokenSource();
            _taskSearch = Task.Run(async () =>
            {
                // MinValue makes the first discovery run at once. After that the loop wakes every
                // 100 ms and searches only once SearchInterval has passed since the last attempt.
                _taskTimer = DateTime.MinValue;

                while (!_taskCancelToken.IsCancellationRequested)
                {
                    if ((DateTime.Now - _taskTimer).TotalMilliseconds >= SearchInterval)
                    {
                        try
                        {
                            await _udpSearch.RunDiscovery(240);

                            foreach (var module in _udpSearch.ModuleList)
                            {
                                await updateClient(module);
                            }
                        }
                        catch (Exception ex)
                        {
                            Exceptions.ExceptionInfo(ex);
                        }
                        finally
                        {
                            // The timer is reset even after a failure, so a failed search waits a
                            // full interval before the next try.
                            _taskTimer = DateTime.Now;
                        }
                    }

                    await Task.Delay(100);
                }
            });

            Tcp.GetNetworkInfos();
        }

        public void Stop()
        {
            _taskCancelToken.Cancel();
            _udpSearch.StopDiscovery();

            // Waits at most 100 ms for the loop to end, and IsRunning is cleared either way, so a
            // later Run starts a new loop.
            _taskSearch.Wait(100);
            IsRunning = false;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsRunning { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Client[] Clients
        {
            get
            {
                lock (_clientLock)
                {
                    return _clients.Values.ToArray();
                }
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int SearchInterval { get; set; } = 5000;

        private async Task updateClient(UdpSearch.ModuleInfo info)
        {
            // BitConverter joins the hex bytes with hyphens, and these become colons, as in
            // 00:1A:2B:3C:4D:5E. This string is the table key.
            var macAddr = BitConverter.ToString(info.MacAddress).Replace('-', ':');

            // Known MAC addresses are skipped, so each controller is queried once. A controller
            // that fails is not stored and is queried again on the next round.
            if (!_clients.ContainsKey(macAddr))
            {
                var config = await _udpSearch.GetConfig(info.MacAddress);
                Tcp socket = null;
                try
                {
                    var client = new Client();
                    if (client.SetValue(config))
                    {
                        var ipaddr = client.IP.ToString();
                        socket = new Tcp(ipaddr, NET_SERVER_PORT, 1000);
                        var pkt = socket.CreateNetData();

                        socket.Connect(3000);
                        socket.SendPacket(Command.CMD_REQ_NAME);
                        socket.RecvPacket(ref pkt);
                        // The client is stored only when the reply repeats the name request. An
                        // empty or all-NUL name falls back to the IP address.
                        if (pkt.cmd == (ushort)Command.CMD_REQ_NAME)
                        {
                            var name = (pkt.data?.Length > 0 ? System.Text.Encoding.Default.GetString(pkt.data) : string.Empty).Trim('\0');
                            if (string.IsNullOrEmpty(name))
                                name = ipaddr;

                            client.Name = name;
                            lock (_clientLock)
                            {
                                _clients[macAddr] = client;
                            }
                        }

                        socket.Close();
                    }
                }
                catch (Exception ex)
                {
                    Exceptions.ExceptionInfo(ex);
                }
                finally
                {
                    // A controller that fails the exchange still has its socket released.
                    socket?.Close();
                }
            }
        }

        private Task _taskSearch;
        private CancellationTokenSource _taskCancelToken;

        private object _clientLock = new object();
        private Dictionary<string, Client> _clients = new Dictionary<string, Client>();

        private UdpSearch _udpSearch;
        private DateTime _taskTimer;

        /// <summary>
        /// The TCP port used for the name request.
        /// </summary>
        private const int NET_SERVER_PORT = 7530;
    }
}
