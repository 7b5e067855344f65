/*
 * Drives the form's connection-type controls and a one-shot TCP receiver that lets a device
 * announce its own address. Choosing a type stops any listener, then does one of three things: it
 * lists USB or BLE devices, it prefills a prefixed address, or it starts listening on the
 * configured port. The listener takes one client, reads its announcement, replies, and passes the
 * result to UpdateConnectionInfo on the UI thread. The Wi-Fi handlers let one text box edit three
 * stored device settings.
 */
#region using directives

using MTPPSCRANET;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

#endregion

namespace PCIPED_HASim_Sample
{
    /// <summary>
    /// SampleUI.
    /// </summary>
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        //---------------------------------------------
        #region Utility routine
        //---------------------------------------------

        private void radioPersonal_CheckedChanged(object sender, EventArgs e)
        {
            this.grpPersonal.Visible = true;
            this.grpEAP.Visible = false;
        }

        private void radioEnterprise_CheckedChanged(object sender, EventArgs e)
        {
            this.grpPersonal.Visible = false;
            this.grpEAP.Visible = true;
        }

        /* ---------------------------------------------
         *  Receiver routine for connection string
         * --------------------------------------------- */
        private void StartHostListening()
        {
            // Stopping first means a repeated start never leaves an earlier listener holding the
            // port.
            StopHostListening();
            var port = PCIPED_HASim.Properties.Settings.Default.ListeningPort;
            hostListener = TcpListener.Create(port);
            hostListener.Start();
            // HostListeningTask is async void, and this thread has no UI context. The code after
            // its await therefore runs on a pool thread, which is why results reach the controls
            // through BeginInvoke.
            Thread thread = new Thread(HostListeningTask);
            thread.Start();
            lbl_devstate.Text = "Listening";
        }

        private void StopHostListening()
        {
            // A null hostListener means nothing is listening, so repeated stops and
            // HostListeningTask's own check do nothing.
            if (hostListener != null)
            {
                hostListener.Stop();
                hostListener = null;
            }
        }

        private async void HostListeningTask()
        {
            try
            {
                if (hostListener != null)
                {
                    // Only one client is accepted. Stopping the listener while this waits makes
                    // the await throw, and the catch ends the task quietly.
                    var client = await hostListener.AcceptTcpClientAsync();
                    var address = ((IPEndPoint)client.Client.RemoteEndPoint).Address.MapToIPv4().ToString();
                    byte[] data = new byte[1024];
                    var dataLength = client.Client.Receive(data);
                    if (dataLength > 0)
                    {
                        // A fixed reply is sent before the client is closed.
                        byte[] resp = { 0xC0, 0x02, 0x01, 0x00, 0x2F, 0xC0 };
                        client.Client.Send(resp);
                        client.Close();

                        var port = data[3] * 256 + data[4];
                        var isTLS = data[5] == 0x01;
                        var cn = Encoding.ASCII.GetString(data, 7, data[6]);
                        // Indexes 3 and 1 are the TLS12 and IP entries, matching the prefixes
                        // chosen in cmbConnectType_SelectedIndexChanged.
                        var connectTypeIndex = isTLS ? 3 : 1;
                        var netAddress = (isTLS ? "TLS12://" : "IP://") + cn + ":" + port + "/";
                        BeginInvoke(new Action<int, string>(UpdateConnectionInfo), connectTypeIndex, netAddress);
                    }
                    // This runs whether or not data arrived, so each listen serves exactly one
                    // connection.
                    StopHostListening();
                }
            }
            catch
            {
                // ignored
            }
        }

        private void UpdateConnectionInfo(int connectTypeIndex, string connectionString)
        {
            // The index is set first because it fires cmbConnectType_SelectedIndexChanged, which
            // clears the list and writes a default address. The announced address is written
            // afterwards so it survives.
            cmbConnectType.SelectedIndex = connectTypeIndex;
            cmbTcpIpAddr.Text = connectionString;
            // Connects at once, passing null sender and arguments, as if Connect were pressed.
            btnConnect_Click(null, null);
        }

        private void cmbConnectType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbTcpIpAddr.Items.Clear();
            // Any type change closes a pending listener; only index 5 starts a new one.
            StopHostListening();
            setDeviceInterfaceType();

            if ((cmbConnectType.SelectedIndex == 0) || (cmbConnectType.SelectedIndex == 2))
            {
                cmbTcpIpAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                btnRefresh.Visible = true;

                //Determine de device interface type
                var deviceInterfaceType = "";
                if (cmbConnectType.SelectedIndex == 0) //USB Connection
                    deviceInterfaceType = "USB";
                else if (cmbConnectType.SelectedIndex == 2) //BLE Connection
                    deviceInterfaceType = "BLEEMV";

                // A failure while listing devices is swallowed, leaving the cleared list empty.
                try
                {
                    updateDeviceList(ppscra, deviceInterfaceType);
                }
                catch
                {
                    // ignored
                }

            }
            else
            {
                // The Simple style turns the box into a free-text address field instead of a fixed
                // list.
                cmbTcpIpAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                cmbTcpIpAddr.Text = ETHERNET_DEFAULT;
                btnRefresh.Visible = false;
                String prefix = "";
                if (cmbConnectType.SelectedIndex == 1)
                {
                    prefix = "IP://";
                    cmbTcpIpAddr.Text = prefix + ETHERNET_DEFAULT;
                }
                else if (cmbConnectType.SelectedIndex == 3)
                {
                    prefix = "TLS12://";
                    cmbTcpIpAddr.Text = prefix + ETHERNET_DEFAULT;
                }
                else if (cmbConnectType.SelectedIndex == 4)
                {
                    prefix = "TLS12TRUST://";
                    cmbTcpIpAddr.Text = prefix + ETHERNET_DEFAULT;
                }
                else if (cmbConnectType.SelectedIndex == 5)
                {
                    // In listening mode the box shows the port rather than an address.
                    cmbTcpIpAddr.Text = PCIPED_HASim.Properties.Settings.Default.ListeningPort.ToString();
                    StartHostListening();
                }
            }
        }

        private void btnEnableWifiConfigure_Click(object sender, EventArgs e)
        {
            ppscra.sendSpecialCommand("E1");
        }

        private void cboWifiDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the static IP, 1 the gateway and 2 the subnet mask.
            if (cboWifiDevice.SelectedIndex == 0)
                txtDeviceAddress.Text = deviceStaticIP;
            if (cboWifiDevice.SelectedIndex == 1)
                txtDeviceAddress.Text = deviceGateway;
            if (cboWifiDevice.SelectedIndex == 2)
                txtDeviceAddress.Text = deviceSubnetMask;
        }

        private void dpDeviceStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            txtDeviceAddress.Enabled = dpDeviceStaticIP.Checked;
        }

        private void txtDeviceAddress_TextChanged(object sender, EventArgs e)
        {
            // Edits are written back to the field that cboWifiDevice selects. The Text set in
            // cboWifiDevice_SelectedIndexChanged also passes through here and stores the same
            // value again.
            if (cboWifiDevice.SelectedIndex == 0)
                deviceStaticIP = txtDeviceAddress.Text;
            if (cboWifiDevice.SelectedIndex == 1)
                deviceGateway = txtDeviceAddress.Text;
            if (cboWifiDevice.SelectedIndex == 2)
                deviceSubnetMask = txtDeviceAddress.Text;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the managed disposal path releases the designer's components container.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }			
		#endregion
    }
}
