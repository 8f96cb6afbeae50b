/*
 * A dialog that collects a name and an IPv4 address and turns them into one or more Client
 * entries, which it exposes through Clients after OK. The constructor builds the controls, wires
 * their events and applies localized captions. OnLoad clears the inputs each time the form is
 * shown, and BtnOK_Clicked checks them and builds the result. With Multiple checked, the last
 * octet of the address and the end value bound an inclusive range, and each address in it gets one
 * Client.
 */
using System;
using System.Collections.Generic;
using System.Net;
using DevComponents.DotNetBar;
using MPlayer.Options;
using MPlayer.Properties;

namespace MPlayer.Forms
{
    public partial class AddClientForm : OfficeForm
    {
        public Client[] Clients { get; internal set; }

        public ushort Port => (ushort)txtPort.Value;

        public AddClientForm()
        {
            InitializeComponent();
            InitializeControl();
            // Called after InitializeControl, so its captions replace the ones set there for the
            // labels and buttons.
            InitializeLocale();
        }

        private void InitializeControl()
        {
            lblIPAddress.Text = Resources.IPAddress;
            lblClientName.Text = Resources.NetClientName;
            btnOK.Text = Resources.OK;
            btnOK.Click += (s, e) => { BtnOK_Clicked(); };
            btnCancel.Text = Resources.Cancel;
            btnCancel.Click += (s, e) => { Close(); };
            // The end-octet box can be used only while Multiple is checked, and OnLoad disables it
            // again.
            ckbMultiIP.CheckedChanged += (s, e) => { txtIPAddrEnd.Enabled = ckbMultiIP.Checked; };
            superTooltip.SetSuperTooltip(ckbMultiIP, new SuperTooltipInfo { BodyText = Resources.DLG_AddClient_ToolTip_Multiple });
        }

        private void InitializeLocale()
        {
            Text = Resources.DLG_AddClient_Title;
            lblClientName.Text = Resources.DLG_AddClient_Name;
            lblIPAddress.Text = Resources.DLG_AddClient_IPAddress;
            ckbMultiIP.Text = Resources.DLG_AddClient_Multiple;
            lblPort.Text = Resources.DLG_AddClient_Port;
            btnOK.Text = Resources.BTN_OK;
            btnCancel.Text = Resources.BTN_Cancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            txtClientName.Text = string.Empty;
            txtIPAddr.Value = Client.DEFAULT_IPADDR;
            ckbMultiIP.Checked = false;
            txtIPAddrEnd.Enabled = false;
        }

        private void BtnOK_Clicked()
        {
            // An empty name, an empty address, or Multiple checked with no end value shows a
            // message and keeps the dialog open.
            if (txtClientName.Text.Length <= 0 || string.IsNullOrEmpty(txtIPAddr.Value) || (ckbMultiIP.Checked && string.IsNullOrEmpty(txtIPAddrEnd.Text)))
            {
                MessageBoxEx.Show(this, Resources.DLG_AddClient_MSG_IPEmpty);
                return;
            }
            
            var clients = new List<Client>();
            if (ckbMultiIP.Checked)
            {
                var ipaddr = IPAddress.Parse(txtIPAddr.Value).GetAddressBytes();
                byte min = (byte)Math.Min(ipaddr[3], txtIPAddrEnd.Value);
                byte max = (byte)Math.Max(ipaddr[3], txtIPAddrEnd.Value);

                // The counter is an int so that a max of 255 still ends the loop. Each name gets
                // its octet as a suffix, so "Room" with octet 5 becomes "Room 5".
                for (int i = min; i <= max; i++)
                {
                    ipaddr[3] = (byte)i;
                    clients.Add(new Client
                    {
                        Name = $"{txtClientName.Text} {i}",
                        IP = new IPAddress(ipaddr).ToString(),
                        Port = txtPort.Value
                    });
                }
            }
            else
            {
                // The port comes from txtPort, which the designer hides, disables and presets to
                // 7531.
                clients.Add(new Client
                {
                    Name = txtClientName.Text,
                    IP = txtIPAddr.Value,
                    Port = txtPort.Value
                });
            }

            Clients = clients.ToArray();
            // Only a checked entry closes the dialog with OK; the OK button itself has no DialogResult.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
