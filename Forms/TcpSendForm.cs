/*
 * A dialog that sends the current document to a server found on the local network, and that can
 * switch a local network adapter between DHCP and a fixed address. The constructor fills the
 * adapter grid and wires each button to an async or plain handler. A search puts each server that
 * answers a ping into the combo box and, at the same position, into m_servers, so the send step
 * can use the combo's SelectedIndex to look up the server's address. A send exports the document
 * to a temp folder and adds up all file sizes. It then runs a handshake, sends the files and runs
 * a closing handshake on the thread pool, while progress goes back to the bar through
 * UpdateProgress. EnableControl disables the controls before each long operation and enables them
 * again when it ends.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;

using MagiColor.Controls;

using MPlayer.Documents;
using MPlayer.Data;
using MPlayer.Options;

using MPlayer.Common;
using MPlayer.Net;
using MPlayer.Typeref;
using MPlayer.Properties;

using Command = MPlayer.Net.Command;


namespace MPlayer.Forms {
    public class TcpSendForm : OfficeForm {
        /// <summary>
        /// Source of the board config, advert items and resource files that SendFileProc exports
        /// and sends. Set once in the constructor.
        /// </summary>
        private PRIRORIODocument m_doc;
        /// <summary>
        /// The servers the last search found, in the order of the server list.
        /// </summary>
        private List<Client> m_servers = new List<Client>();
        /// <summary>
        /// The same port serves discovery pings and file transfer.
        /// </summary>
        private const int NET_SERVER_PORT = 7530;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnSend;
        private ComboBoxEx cmbServerList;
        private LabelX lblSignboard;
        private ButtonX btnSearch;
        private ProgressBarX m_progress;
        private DataGridView dgvAdapter;
        private DataGridViewLabelXColumn colName;
        private DataGridViewLabelXColumn colIPAddress;
        private DataGridViewLabelXColumn colUseDhcp;
        private DevComponents.DotNetBar.ButtonX btnStatic;
        private DevComponents.DotNetBar.ButtonX btnDhcp;
        private Label lblNetAdapterHelp;
        private Label label1;
        private LabelX lblNetAdapter;
        private Label label2;
        private ButtonX btnAddIP;
        private ButtonX btnReset;

        /// <summary>
        /// InitializeComponent must run first because the locale and grid steps read controls it
        /// creates. RefreshNetAdapter does not use m_doc, so assigning the document after it is
        /// harmless.
        /// </summary>
        public TcpSendForm( PRIRORIODocument doc ) {
            InitializeComponent();
            this.InitializeLocale();
            this.RefreshNetAdapter();
            this.m_doc = doc;
            // Each click handler only forwards to a method. SearchServer, SendFileProc and
            // SetAdapter are async void, so the click returns at their first await.
            btnReset.Click   += (s, e) => { this.ResetServer(); };
            btnAddIP.Click   += (s, e) => { this.AddServer(); };
            btnSearch.Click  += (s, e) => { this.SearchServer(); };
            btnSend.Click    += (s, e) => { this.SendFileProc(); };
            btnDhcp.Click    += (s, e) => { this.SetAdapter( true ); };
            btnStatic.Click  += (s, e) => { this.SetAdapter( false ); };
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings. Columns are matched by Name,
        /// so a column with any other name keeps its designer header.
        /// </summary>
        private void InitializeLocale() {
            this.lblSignboard.Text = Resources.Signboard;
            this.btnReset.Text     = Resources.Reset;
            this.btnAddIP.Text     = Resources.AddNetworkIP;
            this.btnSearch.Text    = Resources.Search;
            this.btnSend.Text      = Resources.Send;

            foreach ( DataGridViewColumn col in this.dgvAdapter.Columns ) {
                switch ( col.Name ) {
                case "colName" :    col.HeaderText = Resources.DG_AdapterName; break;
                case "colIPAddress" :   col.HeaderText = Resources.DG_AdapterIP; break;
                case "colUseDhcp" :   col.HeaderText = Resources.DG_AdapterDHCP; break;
                }
            }
            this.lblNetAdapter.Text = Resources.NetworkAdapter;
            this.lblNetAdapterHelp.Text = Resources.NetworkAdapterHelp;

            this.btnDhcp.Text   = Resources.AdapterDHCP;
            this.btnDhcp.Tooltip = Resources.AdapterDHCPTooltip;
            this.btnStatic.Text = Resources.AdapterStatic;
            this.btnStatic.Tooltip = Resources.AdapterStaticTooltip;

        }
        
        /// <summary>
        /// Column positions are looked up by Name rather than assumed, so reordering columns in the
        /// designer does not shift the cell values.
        /// </summary>
        private void RefreshNetAdapter() {
            int nameIndex   = this.dgvAdapter.Columns["colName"].Index;
            int ipIndex     = this.dgvAdapter.Columns["colIPAddress"].Index;
            int dhcpIndex   = this.dgvAdapter.Columns["colUseDhcp"].Index;

            Adapter.GetNetworkAdapter( out List<AdapterInfo> adapter );
            this.dgvAdapter.Rows.Clear();

            // With an empty adapter list, the loop adds nothing and the grid keeps only the
            // new-row placeholder.
            foreach ( AdapterInfo info in adapter ) {
                // AllowUserToAddRows keeps its default, so after Clear the new-row placeholder is
                // still at index 0 and serves as the template for each cloned row. Without that
                // row this index throws.
                DataGridViewRow newRow = this.dgvAdapter.Rows[ 0 ].Clone() as DataGridViewRow;
                if ( newRow != null ) {
                    // SetAdapter reads this Tag back. The placeholder row has no Tag, so selecting
                    // it makes SetAdapter do nothing.
                    newRow.Tag = info;                                              // save Adaptor Information to Tag
                    newRow.Cells[ nameIndex ].Value = info.Name;
                    newRow.Cells[ ipIndex ].Value   = info.IP;
                    // The mode column reuses the DHCP and Static button captions, so the grid and
                    // the buttons show the same words.
                    newRow.Cells[ dhcpIndex ].Value = info.IsDhcpEnable ? Resources.AdapterDHCP : Resources.AdapterStatic;
                    this.dgvAdapter.Rows.Add( newRow );
                }
            }
        }

        /// <summary>
        /// Nothing happens when no row is selected or when the selected row carries no AdapterInfo.
        /// </summary>
        private async void SetAdapter( bool dhcp ) {
            // Needs a selected row. MultiSelect is off, so index 0 is the only selection.
            DataGridViewRow row = dgvAdapter.SelectedRows.Count > 0 ? dgvAdapter.SelectedRows[ 0 ] : null;

            if ( row != null ) {
                AdapterInfo info = row.Tag as AdapterInfo;

                if ( info != null ) {
                    var config = new AdapterConfig {
                        Name    = info.Name,
                        IP      = IPAddress.Parse( "192.168.5.10" ),
                        Subnet  = IPAddress.Parse( "255.255.255.0" ),
                        Gateway = IPAddress.Parse( "192.168.5.1" )
                    };
                    // Both modes get the same config object. The fixed address, subnet and gateway
                    // above are the static settings.
                    string args = dhcp ? Adapter.GetDynamicArgs( config ) : Adapter.GetStaticArgs( config );

                    // Controls stay disabled while the adapter changes, so a second change cannot
                    // start on top of it.
                    this.EnableControl ( false );
                    // SetIP runs off the UI thread so the form keeps painting. The await resumes
                    // on the UI thread, where the grid and buttons may be touched.
                    await Task.Run( () => Adapter.SetIP( args ) );

                    // A fixed 3000 ms pause. The adapter list is read only after it, so a slower
                    // adapter may still show its old values.
                    await Task.Delay( 3000 );                                                   // wait until Adaptor be enabled
                    // Reading the adapters again lets the grid show the new IP and mode.
                    this.RefreshNetAdapter();
                    // The default arguments also put the progress bar back into standard mode.
                    this.EnableControl();                        
                }
            }
            
        }
        /// <summary>
        /// Marquee mode is for waits with no known total, such as the search. Standard mode shows
        /// byte counts.
        /// </summary>
        private void EnableControl( bool bEnable = true, bool marquee = false ) {
            this.cmbServerList.Enabled = bEnable;
            this.btnSearch.Enabled  = bEnable;
            this.btnSend.Enabled    = bEnable;
            this.btnDhcp.Enabled    = bEnable;
            this.btnStatic.Enabled  = bEnable;
            this.dgvAdapter.Enabled = bEnable;
            if ( marquee ) {
                this.m_progress.TextVisible = false;
                this.m_progress.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            }
            else {
                this.m_progress.TextVisible = true;
                this.m_progress.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
            }
            

        }
        /// <summary>
        /// The value is in the range 0 to 100 only while sendBytes does not exceed totalBytes.
        /// </summary>
        private void UpdateProgress( int sendBytes, int totalBytes ) {
            // Called from the worker thread through OnSendPacket, so the update is queued to the
            // UI thread with BeginInvoke and the sender does not wait for it.
            if ( this.InvokeRequired == true ) {
                this.m_progress.BeginInvoke( ( MethodInvoker )( () => {
                    // Percentage of bytes sent so far, e.g. 512 of 2048 bytes gives 25. totalBytes
                    // must be nonzero.
                    int progress = ( int )( ( (float)sendBytes / totalBytes ) * 100.0f );
                    this.m_progress.Value = progress;
                    // A shift by 10 divides by 1024, e.g. 5,242,880 bytes shows as 5120KB.
                    this.m_progress.Text = $"{sendBytes >> 10}KB / {totalBytes >> 10}KB";
                } ) );
            }
            else {
                // This branch runs when the call already comes from the UI thread, so the bar is
                // set directly.
                int progress = ( int )( ( (float)sendBytes / totalBytes ) * 100.0f );
                this.m_progress.Value = progress;
                // A shift by 20 divides by 1,048,576, e.g. 5,242,880 bytes shows as 5MB.
                this.m_progress.Text = $"{sendBytes >> 20}MB / {totalBytes >> 20}MB";
            }
        }

        /// <summary>
        /// The whole scan runs on the thread pool, and only the address list comes back to the
        /// caller. With no matching local address, the result is an empty list.
        /// </summary>
        private async Task<List<string>> TcpSearch() {
            return await Task.Run( () => {
                List<string> address = new List<string>();
                foreach ( IPAddress ipaddr in Tcp.GetLocalIPAddr() ) {
                    // Only IPv4 local addresses whose first octet is 192 are searched. Adapters on
                    // any other range are skipped.
                    if ( ipaddr.AddressFamily == AddressFamily.InterNetwork && ipaddr.GetAddressBytes()[ 0 ] == 192 ) {
                        // Addresses found on several local adapters are appended in adapter order,
                        // and FindServer's own order is kept within each adapter.
                        address.AddRange( Tcp.FindServer( ipaddr.ToString(), NET_SERVER_PORT ) );
                    }
                }
                return address;
            } );
        }
        /// <summary>
        /// Preference is a shared singleton, so the cleared client list is visible to every other
        /// user of it, not only this form.
        /// </summary>
        private void ResetServer() {
            // Clears the stored clients in preferences as well as the combo list.
            Singleton<Preference>.Instance.Clients.Clear();
            this.cmbServerList.Items.Clear();
        }

        /// <summary>
        /// The dialog is modal. The combo box is not refilled afterwards, so a new entry shows only
        /// after a later change to the list.
        /// </summary>
        private void AddServer() {
            AddClientForm dlg = new AddClientForm();
            dlg.ShowDialog();
        }

        /// <summary>
        /// The marquee bar suits the search because the number of replies is not known in advance.
        /// </summary>
        private async void SearchServer() {
            this.EnableControl( false, true );

            // The old names are removed at once, but m_servers is replaced only at the end of the
            // search.
            this.cmbServerList.Items.Clear();
            
            List<string> addrList = await this.TcpSearch();
            List<Client> conn = new List<Client>();
            // A null or empty address list skips the loop and leaves conn empty, so m_servers ends
            // up empty too.
            if ( addrList?.Count > 0 ) {
                foreach ( string addr in addrList ) {
                    // Each found address is pinged in turn on the UI thread with a 3 s timeout, so
                    // a search takes longer with every reply.
                    INetwork tcp = new Tcp( addr, NET_SERVER_PORT, 3000 );  // host, port, msTimeOut
                    NET_DATA recvData = tcp.CreateNetData();

                    // Connect, SendPacket and RecvPacket block the UI thread for each address. An
                    // address whose reply is not a Ping is closed and left out.
                    tcp.Connect( 3000 );                                    // msTimeOut
                    tcp.SendPacket( Command.Ping );
                    tcp.RecvPacket( ref recvData );
                    if ( recvData.cmd == ( int )Command.Ping ) {
                        // Encoding.Default is the system ANSI code page, so the reply name must
                        // use it. An empty or missing payload falls back to the address.
                        string name = ( recvData.data?.Length > 0 ? Encoding.Default.GetString( recvData.data ) : addr ).Trim( new[] { ( char )0 } );                    // ping reply carries the computer name, trim '\0'
                        if ( string.IsNullOrEmpty( name ) ) {
                            name = addr;
                        }
                        // The client and its name are added together, so an index into the combo
                        // box is also an index into conn.
                        conn.Add( new Client( name, addr, NET_SERVER_PORT ) );
                        this.cmbServerList.Items.Add( name );
                    }
                    tcp.Close();
                }

                // Preselecting the first server gives SendFileProc a valid index without the user
                // choosing one.
                if ( this.cmbServerList.Items.Count > 0 ) {
                    this.cmbServerList.SelectedIndex = 0;
                }
            }
            // The list is replaced as a whole, so a send never sees a half-filled server list.
            this.m_servers = conn;

            this.EnableControl();
        }

        /// <summary>
        /// The export and transfer run inside Task.Run. After the await, the message box and
        /// EnableControl run back on the UI thread.
        /// </summary>
        private async void SendFileProc() {
            // Controls are disabled first, so every early return below must enable them again.
            this.EnableControl( false );

            if ( this.cmbServerList.Items.Count <= 0 ) {
                this.EnableControl();
                return;
            }

            // Sending goes on only when the found server list has an entry at the selected index.
            if ( this.m_servers.Count <= this.cmbServerList.SelectedIndex ) {
                this.EnableControl();
                return;
            }

            // The address is read on the UI thread, before the worker starts, because the worker
            // must not read cmbServerList.
            IPAddress host = IPAddress.Parse( this.m_servers[ this.cmbServerList.SelectedIndex ].IP );

            // Export and transfer run on the thread pool. The returned bool picks the success or
            // failure message.
            MessageBoxEx.Show( await Task.Run( () => {
                bool result = true;
                // The address is turned back into a string because Tcp takes the host as text.
                INetwork tcp = new Tcp( host.ToString(), NET_SERVER_PORT, 3000 );
                // A random folder name keeps exports of separate sends apart. The folder is
                // deleted after the transfer ends or fails.
                string tmpDir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
                // The lambda below captures idx, so each Export call sees the value left by the
                // one before it.
                int idx = 0;
                NET_DATA recvData = tcp.CreateNetData();
                try {
                    List<String> fileList = new List<string>();
                    Directory.CreateDirectory( tmpDir );

                    // 1. Export xml file
                    this.m_doc.BoardConfig.Export( tmpDir, false ); 
                    // idx++ numbers the advert items 0, 1, 2… in list order as they are exported.
                    this.m_doc.AdvertItems?.ForEach( a => a.Export( tmpDir, idx++, false ) );

                    // TotalBytes is summed over every file before any is sent, so progress has its
                    // full total from the first packet. Only top-level files in the export folder
                    // are counted.
                    foreach ( string filePath in Directory.GetFiles( tmpDir ) ) {
                        fileList.Add( filePath );

                        FileInfo fi = new FileInfo( filePath );
                        // Sizes are added as int. For example, an exported config of 1,000 bytes
                        // and two items of 2,048 bytes each give TotalBytes 5,096.
                        tcp.TotalBytes += ( int )fi.Length;
                    }

                    // 2. Export Resource files
                    foreach ( ResourceItem item in this.m_doc.Resources ) {
                        // Resource files are sent from their own paths and are not copied, so
                        // deleting the temp folder leaves them alone.
                        string   filePath   = this.m_doc.GetItemPath( item );
                        fileList.Add( filePath );

                        var fi = new FileInfo( filePath );
                        tcp.TotalBytes += ( int )fi.Length;
                    }

                    // 3. Send files
                    tcp.Connect( 3000 );
                    // The handler is attached before any packet is sent, so the first packet
                    // already moves the bar.
                    tcp.OnSendPacket += ( s, e ) => { this.UpdateProgress( e.SendBytes, e.TotalBytes ); };

                    // Send Packet PING#1
                    tcp.SendPacket( Command.Ping );
                    tcp.RecvPacket( ref recvData );
                    // Each handshake step expects the server to echo the same command. A mismatch
                    // throws and ends in the catch, which reports failure.
                    if ( recvData.cmd != ( int )Command.Ping ) {
                        throw new Exception( "Received PING Message Fail" );
                    }

                    // Send Packet TRANSFER_BEGIN
                    tcp.SendPacket( Command.TransferBegin );
                    tcp.RecvPacket( ref recvData );
                    if ( recvData.cmd != ( int )Command.TransferBegin ) {
                        throw new Exception( "Received Begin Transfer Message Fail" );
                    }
                    
                    // Send Packet Every file
                    foreach ( string path in fileList ) {
                        // Each file goes out whole before the next starts. The 100 ms pause adds
                        // up, for example 20 files add 2 s.
                        tcp.SendFile( path, "" );
                        Thread.Sleep( 100 );
                    }

                    // last sent file
                    if ( tcp.SendBytes == tcp.TotalBytes ) {
                        // Send Packet TRANSFER_END
                        tcp.SendPacket( Command.TransferEnd );
                        tcp.RecvPacket( ref recvData );
                        // TransferEnd is sent only when every counted byte went out.
                        if ( recvData.cmd != ( int )Command.TransferEnd ) {
                            throw new Exception( "Received End Transfer Message Fail" );
                        }
                    }
                    else {
                        throw new Exception( "Transfer Incomplete" );
                    }
                }
                catch ( Exception msg ) {
                    // Any exception in export or transfer is logged here, and the dialog shows the
                    // failure message.
                    Exceptions.ExceptionInfo( msg );
                    // A false result selects Resources.NetSendFail for the message box below.
                    result = false;
                }
                // Runs after both success and a caught failure.
                Directory.Delete( tmpDir, true );
                // The connection is closed after both success and failure, because every exception
                // was caught above.
                tcp.Close();
                return result;
            } ) ? Resources.NetSendSuccess : Resources.NetSendFail);

            this.EnableControl();
        }

        /// <summary>
        /// Standard WinForms disposal. The components container is released only on an explicit
        /// dispose, and the base form is always disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built by the designer. Its Text values are later replaced by InitializeLocale.
        /// The column Names are the keys that RefreshNetAdapter and InitializeLocale look up, so
        /// renaming a column breaks both. MultiSelect off with FullRowSelect makes SelectedRows
        /// hold just the clicked row, which SetAdapter relies on.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSend = new DevComponents.DotNetBar.ButtonX();
            this.cmbServerList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSignboard = new DevComponents.DotNetBar.LabelX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.m_progress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnStatic = new DevComponents.DotNetBar.ButtonX();
            this.btnDhcp = new DevComponents.DotNetBar.ButtonX();
            this.dgvAdapter = new System.Windows.Forms.DataGridView();
            this.colName = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colIPAddress = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.colUseDhcp = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.lblNetAdapterHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNetAdapter = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddIP = new DevComponents.DotNetBar.ButtonX();
            this.btnReset = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdapter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSend.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSend.Location = new System.Drawing.Point(257, 68);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "Send";
            // 
            // cmbServerList
            // 
            this.cmbServerList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbServerList.DisplayMember = "Text";
            this.cmbServerList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServerList.ForeColor = System.Drawing.Color.Black;
            this.cmbServerList.FormattingEnabled = true;
            this.cmbServerList.ItemHeight = 15;
            this.cmbServerList.Location = new System.Drawing.Point(124, 12);
            this.cmbServerList.Name = "cmbServerList";
            this.cmbServerList.Size = new System.Drawing.Size(127, 21);
            this.cmbServerList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbServerList.TabIndex = 1;
            // 
            // lblSignboard
            // 
            this.lblSignboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSignboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.lblSignboard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSignboard.ForeColor = System.Drawing.Color.Black;
            this.lblSignboard.Location = new System.Drawing.Point(12, 12);
            this.lblSignboard.Name = "lblSignboard";
            this.lblSignboard.Size = new System.Drawing.Size(106, 21);
            this.lblSignboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblSignboard.TabIndex = 0;
            this.lblSignboard.Text = "Signboard:";
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnSearch.Location = new System.Drawing.Point(257, 39);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            // 
            // m_progress
            // 
            // 
            // 
            // 
            this.m_progress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_progress.Location = new System.Drawing.Point(12, 67);
            this.m_progress.Name = "m_progress";
            this.m_progress.Size = new System.Drawing.Size(239, 23);
            this.m_progress.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.m_progress.TabIndex = 3;
            this.m_progress.TextVisible = true;
            // 
            // btnStatic
            // 
            this.btnStatic.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStatic.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnStatic.Location = new System.Drawing.Point(257, 102);
            this.btnStatic.Name = "btnStatic";
            this.btnStatic.Size = new System.Drawing.Size(75, 23);
            this.btnStatic.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnStatic.TabIndex = 8;
            this.btnStatic.Text = "Static";
            // 
            // btnDhcp
            // 
            this.btnDhcp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDhcp.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnDhcp.Location = new System.Drawing.Point(176, 102);
            this.btnDhcp.Name = "btnDhcp";
            this.btnDhcp.Size = new System.Drawing.Size(75, 23);
            this.btnDhcp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDhcp.TabIndex = 7;
            this.btnDhcp.Text = "DHCP";
            // 
            // dgvAdapter
            // 
            this.dgvAdapter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAdapter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAdapter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAdapter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colIPAddress,
            this.colUseDhcp});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAdapter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAdapter.Location = new System.Drawing.Point(12, 131);
            this.dgvAdapter.MultiSelect = false;
            this.dgvAdapter.Name = "dgvAdapter";
            this.dgvAdapter.RowHeadersVisible = false;
            this.dgvAdapter.RowTemplate.Height = 23;
            this.dgvAdapter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdapter.Size = new System.Drawing.Size(320, 100);
            this.dgvAdapter.TabIndex = 9;
            // 
            // colName
            // 
            this.colName.FillWeight = 30F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // colIPAddress
            // 
            this.colIPAddress.FillWeight = 35F;
            this.colIPAddress.HeaderText = "IP Address";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.ReadOnly = true;
            this.colIPAddress.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // colUseDhcp
            // 
            this.colUseDhcp.FillWeight = 25F;
            this.colUseDhcp.HeaderText = "DHCP";
            this.colUseDhcp.Name = "colUseDhcp";
            this.colUseDhcp.ReadOnly = true;
            this.colUseDhcp.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblNetAdapterHelp
            // 
            this.lblNetAdapterHelp.Location = new System.Drawing.Point(12, 239);
            this.lblNetAdapterHelp.Name = "lblNetAdapterHelp";
            this.lblNetAdapterHelp.Size = new System.Drawing.Size(320, 71);
            this.lblNetAdapterHelp.TabIndex = 11;
            this.lblNetAdapterHelp.Text = "Adapter Help";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 2);
            this.label1.TabIndex = 5;
            // 
            // lblNetAdapter
            // 
            this.lblNetAdapter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // 
            // 
            this.lblNetAdapter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNetAdapter.ForeColor = System.Drawing.Color.Black;
            this.lblNetAdapter.Location = new System.Drawing.Point(12, 102);
            this.lblNetAdapter.Name = "lblNetAdapter";
            this.lblNetAdapter.Size = new System.Drawing.Size(158, 23);
            this.lblNetAdapter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblNetAdapter.TabIndex = 6;
            this.lblNetAdapter.Text = "Network Adapter";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(12, 234);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(320, 2);
            this.label2.TabIndex = 10;
            // 
            // btnAddIP
            // 
            this.btnAddIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddIP.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnAddIP.Location = new System.Drawing.Point(176, 38);
            this.btnAddIP.Name = "btnAddIP";
            this.btnAddIP.Size = new System.Drawing.Size(75, 23);
            this.btnAddIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddIP.TabIndex = 12;
            this.btnAddIP.Text = "Add IP";
            // 
            // btnReset
            // 
            this.btnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnReset.Location = new System.Drawing.Point(257, 10);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            // 
            // TcpSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 319);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnAddIP);
            this.Controls.Add(this.lblNetAdapterHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvAdapter);
            this.Controls.Add(this.lblNetAdapter);
            this.Controls.Add(this.btnStatic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDhcp);
            this.Controls.Add(this.m_progress);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblSignboard);
            this.Controls.Add(this.cmbServerList);
            this.Controls.Add(this.btnSend);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 320);
            this.Name = "TcpSendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Network ";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAdapter)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
