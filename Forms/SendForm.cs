using System;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using MPlayer.Properties;

namespace MPlayer.Forms
{
    /// <summary>
    /// ClientList the view mode of Combobox
    /// </summary>
    internal class ViewModeComboBoxItem : ComboBoxItem
    {
        private ClientViewMode _viewMode = ClientViewMode.All;
        public ClientViewMode Value { get { return _viewMode; } }

        /// <summary>
        /// The display name of the view mode.
        /// </summary>
        public string GroupName { get { return this.ToString(); } }

        private string _groupName = string.Empty;

        /// <summary>
        /// Text is computed once here from ToString, and neither field has a setter, so the item's
        /// label never changes after construction.
        /// </summary>
        public ViewModeComboBoxItem(ClientViewMode mode, string groupName = "")
        {
            _viewMode = mode;
            _groupName = groupName;
            this.Text = GroupName;
        }

        /// <summary>
        /// All, AutoSearch and unknown modes fall back to a fixed label when no group name is
        /// given. UserGroup has no fallback, so an empty name gives an empty label.
        /// </summary>
        public override string ToString()
        {
            switch (_viewMode)
            {
                case ClientViewMode.All:
                    return string.IsNullOrEmpty(_groupName) ? "All" : _groupName;
                case ClientViewMode.AutoSearch:
                    return string.IsNullOrEmpty(_groupName) ? "Auto Search" : _groupName;
                case ClientViewMode.UserGroup:
                    return _groupName;
                default:
                    return string.IsNullOrEmpty(_groupName) ? "All" : _groupName;
            }
        }
    }

    /// <summary>
    /// Data Source for Client viewer, Merge the class Options.Client and property of Send informations
    /// </summary>
    public class ClientDataItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether the client is editable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this client is editable; otherwise, <c>false</c>.
        /// </value>
        public bool IsEditable { get; internal set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ClientDataItem"/> is checked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if checked; otherwise, <c>false</c>.
        /// </value>
        public bool Checked { get; set; }
        /// <summary>
        /// Gets the name of the group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        public string GroupName { get; set; }
        /// <summary>
        /// Gets the name of the client.
        /// </summary>
        /// <value>
        /// The name of the client.
        /// </value>
        public string Name { get; set; }
        /// <summary>
        /// The address mode, "DHCP" or "Static".
        /// </summary>
        public string DHCP { get; internal set; }
        /// <summary>
        /// Gets the IP.
        /// </summary>
        /// <value>
        /// The IP.
        /// </value>
        public string IP { get; set; }

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>
        /// The port.
        /// </value>
        public int Port { get; set;}
        /// <summary>
        /// The mac address
        /// </summary>
        public string MACAddress { get; internal set; }

        private Options.Client _client;
        /// <summary>
        /// ClientDataItem 
        /// </summary>
        /// <param name="client"></param>
        public ClientDataItem(Options.Client client)
        {
            // A null client leaves every property at its default and Value null. GroupName stays
            // null too, since the Auto Search default is only set inside this branch.
            if (client != null)
            {
                _client = client;
                // Clients found by search cannot be edited.
                this.IsEditable = !_client.IsSearch;

                this.GroupName = "Auto Search";
                this.Name = _client.Name;
                this.DHCP = _client.DHCP ? "DHCP" : "Static";
                this.IP = _client.IP.ToString();
                this.Port = _client.Port;
                this.MACAddress = _client.MACAddress;
            }
        }

        /// <summary>
        /// The other constructor runs first, so this group replaces the Auto Search default, even
        /// when client is null.
        /// </summary>
        public ClientDataItem(string group, Options.Client client): this(client)
        {
            GroupName = group;
        }

        private int _progress;
        /// <summary>
        /// Gets the send progress.
        /// </summary>
        /// <value>
        /// The progress. [0..100]
        /// </value>
        public int Progress
        {
            get { return _progress; }
            set
            {
                // The value is not clamped to 0..100, and ProgressChanged fires on every set, even
                // when the value is unchanged.
                _progress = value;
                ProgressChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        private SendStatus _status;
        public SendStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                // Begin resets Progress to 0, Success and Error set it to 100, and other statuses
                // leave it alone. Because Progress is set first, ProgressChanged fires before
                // StatusChanged.
                switch(_status)
                {
                    case SendStatus.Begin:
                        Progress = 0; break;
                    case SendStatus.Success:
                    case SendStatus.Error:
                        Progress = 100; break;
                }
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Occurs when [progress changed].
        /// </summary>
        public event EventHandler ProgressChanged;
        public event EventHandler StatusChanged;

        /// <summary>
        /// The client value.
        /// </summary>
        public Options.Client Value { get { return _client; } }
    }

    public class SendInfo
    {
        public string Dir { get; set; }
        public string Source { get; set; }
        public int FileSize { get; set; }
        public string Target { get; set; }

        public bool IsTempFile { get; set; }

        /// <summary>
        /// Dir must be set before this or GetFileInfo is used, because Path.Combine throws on null.
        /// </summary>
        public string FilePath { get { return Path.Combine(Dir, Source); } }

        public SendInfo()
        {
            // Each instance gets a new GUID-based name ending in .tmp, so two SendInfo objects in
            // the same Dir do not share a file name.
            Source = string.Format("{0}.tmp", Guid.NewGuid());
        }

        public FileInfo GetFileInfo()
        {
            // FileInfo does not require the file to exist, so check Exists before reading Length.
            return new FileInfo(FilePath);
        }
    }
}
