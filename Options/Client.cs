/*
 * Describes one networked client: its name, address and port come from the constructor or from
 * JSON, and SetValue fills the remaining network details from a CNM_Config. Only Name, IP and Port
 * are serialized, because the other properties carry JsonIgnore and are set internally by
 * SetValue. Every property is hidden from property grids and editor browsing.
 */
using MagiColor.Network;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.ComponentModel;

namespace MPlayer.Options
{
    public class Client
    {
        /// <summary>
        /// The address the add-client dialog starts with.
        /// </summary>
        public const string DEFAULT_IPADDR = "127.0.0.1";

        /// <summary>
        /// Holds the last config that SetValue accepted; nothing changes it when a config is
        /// rejected.
        /// </summary>
        private CNM_Config _config;

        /// <summary>
        /// Becomes true only when SetValue accepts a config, and it is not persisted.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsSearch { get; internal set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Name { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Version { get; internal set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string MACAddress { get; internal set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool DHCP { get; internal set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string IP { get; set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Subnet { get; internal set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Gateway { get; internal set; }

        [JsonIgnore]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string DNS { get; internal set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Port { get; set; }

        public Client()
        {
            // A new client counts as unfilled until SetValue accepts a config.
            IsSearch = false;
        }

        public Client(string name, string ip, int port)
            : this()
        {
            this.Name = name;
            // Parsing and reformatting stores the address in IPAddress's own text form, and text
            // that is not an address throws before the client is filled.
            this.IP = IPAddress.Parse(ip).ToString();
            this.Port = port;
        }

        public bool SetValue(CNM_Config config)
        {
            // A packet_size of zero or less rejects the config; the client keeps its values and
            // false is returned.
            if(config.packet_size > 0)
            {
                this._config = config;
                this.IsSearch = true;

                // Each element of fw_version is joined with dots, so {1, 2, 3} gives "1.2.3".
                this.Version = string.Join(".", this._config.fw_version);
                this.DHCP = (this._config.Options.Dhcp_use != 0);
                // BitConverter gives hyphenated hex such as "00-1A-2B-3C-4D-5E", which becomes
                // "00:1A:2B:3C:4D:5E".
                this.MACAddress = BitConverter.ToString(this._config.NetCommon.MacAddress).Replace('-', ':');
                // This overwrites any IP and Port given to the constructor with the values from
                // the config.
                this.IP = new IPAddress(this._config.NetCommon.LocalIP).ToString();
                this.Subnet = new IPAddress(this._config.NetCommon.Subnet).ToString();
                this.Gateway = new IPAddress(this._config.NetCommon.Gateway).ToString();
                this.DNS = new IPAddress(this._config.Options.Dns_Server_IP).ToString();
                this.Port = this._config.NetInfo.LocalPort;

                return true;
            }

            return false;
        }

        public override string ToString()
        {
            return string.Format("[{0}] {1}:{2} v{3}", this.MACAddress,
                this.IP, this.Port, this.Version);
        }

        private void reset()
        {
            this.IsSearch = false;
            this.Name = string.Empty;
            this.Version = "0.0.0";
            this.DHCP = true;
            this.MACAddress = "FF:FF:FF:FF:FF:FF";
            this.IP = IPAddress.Broadcast.ToString();
            this.Subnet = IPAddress.Broadcast.ToString();
            this.Gateway = IPAddress.Broadcast.ToString();
            this.DNS = IPAddress.Broadcast.ToString();
        }
    }
}
