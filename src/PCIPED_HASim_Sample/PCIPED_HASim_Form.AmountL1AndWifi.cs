/*
 * Event handlers for a Windows Forms payment-device test form, all driving the shared ppscra
 * device object. The amount and cashback boxes are reformatted on each key so their masks grow or
 * shrink with the digit count. Wi-Fi, host and device network settings are read by sending an
 * "E5xx" special command and then reading the "E5" reply, and written by sending a hex-encoded
 * 64-byte buffer that begins with 0xE4. The ICC buttons check L1SessionKey, which CreateL1Session
 * sets only after the device confirms a session and the end-session button clears. Session tokens
 * and per-command encryption go through virtual hooks that a subclass can override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using MTPPSCRANET;

namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : Form  
    {
        /// <summary>
        /// Keeps the amount mask in step with the number of digits after each key is released.
        /// </summary>
        private void mskAmt_KeyUp(object sender, KeyEventArgs e)
        {

            // Strips spaces, group and decimal separators, and the current region's currency
            // symbol, leaving only the digit string (for example "$12.34" gives "1234").
            string amt = mskAmt.Text.Replace(" ", "").Replace(",", "").Replace(".", "").Replace(System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol, "");
            string strMask = mskAmt.Mask;
            int index = mskAmt.SelectionStart;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                if (amt.Length >= 3) // $9.99
                {
                    // After a deletion the mask is rebuilt for the digits that remain, so one
                    // digit position is dropped; the cursor is then put back where it was.
                    strMask = MakeMask(amt.Length);
                    SetAmountMask(mskAmt, strMask, amt);
                    mskAmt.SelectionStart = index;
                }
                else
                {
                    // Fewer than three digits fall back to the smallest mask, which still shows
                    // two decimal places.
                    if (strMask != "$9.99")
                        SetAmountMask(mskAmt, "$9.99", amt);
                    // Left-pads so the value still fills the mask, e.g. "5" becomes "005" and
                    // shows as 0.05; the cursor moves one place right to make up for the added
                    // zero.
                    mskAmt.Text = amt.PadLeft(3, '0');
                    if (amt.Length < 3)
                        mskAmt.SelectionStart = index + 1;
                    else
                        mskAmt.SelectionStart = index;
                }
            }
            else
            {

                // For other keys, short input is padded to the same three-digit minimum.
                if (amt.Length < 3)
                {
                    SetAmountMask(mskAmt, "$9.99", amt);
                    mskAmt.Text = amt.PadLeft(3, '0');
                }

            }

        }
        /// <summary>
        /// Runs before a key is applied to the cashback box, so that a typed digit shifts into the
        /// value from the right.
        /// </summary>
        private void mskCashback_KeyDown(object sender, KeyEventArgs e)
        {

            // Key codes 48–57 are the top-row digit keys and 96–105 are the numeric keypad digits;
            // any other key skips the reformatting.
            bool b_numeric = (((int)e.KeyCode <= 57 && (int)e.KeyCode >= 48) || ((int)e.KeyCode <= 105 && (int)e.KeyCode >= 96));
            string amt = mskCashback.Text.Replace(" ", "").Replace(",", "").Replace(".", "").Replace(System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol, "");
            // Caps the field at twelve digits; once reached, a key press does not widen the mask.
            if (amt.Length >= 12) return;
            string strMask = mskCashback.Mask;
            int index = mskCashback.SelectionStart;
            if (b_numeric)
            {
                // With fewer than three significant digits the mask is kept, and one leading zero
                // is removed so the new digit fits: "005" becomes "05", and the pressed digit then
                // fills the freed position.
                if (amt.TrimStart('0').Length < 3)
                {
                    mskCashback.Text = amt.PadLeft(3, '0').Remove(0, 1);
                    // Moves the cursor back by one to account for the removed character; at
                    // position 0 it is left where it is.
                    if (index > 0)
                        mskCashback.SelectionStart = index - 1;
                }
                else
                {
                    // With three or more significant digits, the mask is widened by one position
                    // before the new digit arrives.
                    strMask = MakeMask(amt.Length + 1);
                    SetAmountMask(mskCashback, strMask, amt);
                    mskCashback.SelectionStart = index;
                }
            }


        }
        /// <summary>
        /// Same shrink-and-pad handling as mskAmt_KeyUp, applied to the cashback box.
        /// </summary>
        private void mskCashback_KeyUp(object sender, KeyEventArgs e)
        {
            string amt = mskCashback.Text.Replace(" ", "").Replace(",", "").Replace(".", "").Replace(System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol, "");
            string strMask = mskCashback.Mask;
            int index = mskCashback.SelectionStart;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                if (amt.Length >= 3) // $9.99
                {
                    strMask = MakeMask(amt.Length);
                    SetAmountMask(mskCashback, strMask, amt);
                    mskCashback.SelectionStart = index;
                }
                else
                {
                    if (strMask != "$9.99")
                        SetAmountMask(mskCashback, "$9.99", amt);
                    mskCashback.Text = amt.PadLeft(3, '0');
                    if (amt.Length < 3)
                        mskCashback.SelectionStart = index + 1;
                    else
                        mskCashback.SelectionStart = index;
                }
            }
            else
            {

                if (amt.Length < 3)
                {
                    SetAmountMask(mskCashback, "$9.99", amt);
                    mskCashback.Text = amt.PadLeft(3, '0');
                }

            }
        }
        /// <summary>
        /// Fills the connection combo with the devices whose names begin with the filter prefix. A
        /// null array resets the combo instead.
        /// </summary>
        void updateDeviceListUI(string filter, string [] array)
        {
            // No list: clears the combo, makes it a pick-only list and shows the refresh button so
            // the user can scan again.
            if (array == null)
            {
                cmbTcpIpAddr.Text = "";
                cmbTcpIpAddr.Items.Clear();
                cmbTcpIpAddr.DropDownStyle = ComboBoxStyle.DropDownList;
                btnRefresh.Visible = true;
            }
            else
            {
                // Keeps the current text so the same device can be reselected once the list has
                // been rebuilt.
                string curText = cmbTcpIpAddr.Text;
                cmbTcpIpAddr.Items.Clear();
                for (int i = 0; i < array.Length; i++)
                {
                    if (array[i].StartsWith(filter))
                    {
                        cmbTcpIpAddr.Items.Add(array[i]);

                        // Only matching entries are considered. An empty current text takes the
                        // first match, and a case-insensitive match keeps its existing selection.
                        // Text that matches no entry is left as it is.
                        if (string.IsNullOrWhiteSpace(curText)) //if we don't have a current connection string, just take the first available device.
                            cmbTcpIpAddr.Text = array[i];
                        else if(string.Compare(curText, array[i], true) == 0) //if we have a current string, and it is found in the device list, then set it as the text.
                            cmbTcpIpAddr.Text = array[i];
                    }
                }
            }
        }
        /// <summary>
        /// Queries the device list and passes it on to updateDeviceListUI. The returned array holds
        /// every entry, not just the ones that match the filter.
        /// </summary>
        string[] updateDeviceList(MTPPSCRA ipad, string filter)
        {
            // While a device is connected, no scan is made and an empty array is returned.
            if (ipad != null && ipad.isDeviceConnected) return new string[] { };
            if(ipad == null)
                ipad = new MTPPSCRA(); //if we have no object, create a temporary one. otherwise, use the one passed in.
            // The list arrives as one comma-separated string; an empty or blank result yields an
            // empty array and leaves the combo untouched.
            string sDevList = ipad.getDeviceList();
            if (!string.IsNullOrWhiteSpace(sDevList))
            {
                string[] array = sDevList.Split(new char[] { ',' });
                updateDeviceListUI(filter, array);
                return array;
            }
            else return new string[] { };
        }


        /// <summary>
        /// Rescans for devices whose connection strings start with the selected scheme followed by
        /// "://".
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // The flag stops a second refresh, such as one started by the scan timer, from running
            // while one is already in progress.
            if (!refresh_in_progress)
            {
                refresh_in_progress = true;
                updateDeviceList(ppscra, selected + "://");
                refresh_in_progress = false;
            }
        }

        /// <summary>
        /// The raw CAPK text box is shown only when the second payload type (index 1) is selected.
        /// </summary>
        private void cmbCAPKPayLoadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCAPKPayLoadType.SelectedIndex == 1)
                txtRawCAPKData.Visible = true;
            else
                txtRawCAPKData.Visible = false;

        }

        /// <summary>
        /// Rebuilds the transaction-type list from the checked card interfaces (MSR, contact chip,
        /// contactless).
        /// </summary>
        private void CardTypeChecked(object sender, EventArgs e)
        {
            try
            {
                // Union drops duplicate types that appear in more than one interface list.
                List<EMVTransactionTypeClass> newList = new List<EMVTransactionTypeClass>();
                if(chkMSR.Checked)
                    newList = newList.Union(MSRTransType).ToList();
                if(chkSmartCard.Checked)
                    newList = newList.Union(ICCTransType).ToList();
                if(chkContactless.Checked)
                    newList = newList.Union(ContactlessTransType).ToList();
                //we want to show the user the same item they had selected. if that item is not in the new source list, then select the first item.
                object sel = cmbTranType.SelectedItem;
                // A fresh binding context stops the combo from carrying over its position from the
                // previous data source.
                cmbTranType.BindingContext = new BindingContext();
                cmbTranType.DataSource = newList;
                // The previous selection is restored when the new list still contains it;
                // otherwise the first item is picked, or the text is cleared when the list is
                // empty.
                if (sel != null && newList.Contains((EMVTransactionTypeClass)sel))
                    cmbTranType.SelectedItem = sel;
                else if (newList.Count > 0)
                    cmbTranType.SelectedIndex = 0;
                else
                    cmbTranType.Text = "";
                // Without contactless, the selection is forced to Goods. If Goods is not in the
                // list, IndexOf returns -1 and the selection is cleared.
                if (!chkContactless.Checked)
                {
                    //always default to contact transaction
                    cmbTranType.SelectedIndex = newList.IndexOf(EMVTransactionTypeClass.Goods);
                }
            }
            catch(Exception ex) { Debug.Write(ex); }
        }

        /// <summary>
        /// Reads the host configuration from the device and shows its port and address.
        /// </summary>
        private void btnGetSlaveHostConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // A host type has to be chosen first, because the chosen index decides how the
                // address bytes are read.
                if (cboWifiHost.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a host type.", "Host Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Logs and sends query E504, then reads the "E5" reply.
                wifiLog.Text += "E504" + Environment.NewLine;
                ppscra.sendSpecialCommand("E504");
                byte[] response = ppscra.getSpecialCommand("E5");
                // Byte 2 of the reply is replaced with the chosen host type (0, 1 or 2), so the
                // parsing below follows the combo choice.
                if (cboWifiHost.SelectedIndex == 0)
                    response[2] = 0;
                if (cboWifiHost.SelectedIndex == 1)
                    response[2] = 1;
                if (cboWifiHost.SelectedIndex == 2)
                    response[2] = 2;

                // The port is big-endian in bytes 3–4; for example 0x1F, 0x90 gives 31·256 + 144 =
                // 8080.
                int value = response[3] * 256 + response[4];
                txtHostPort.Text = value.ToString();
                // Type 0 reads a dotted IPv4 address from bytes 6–9. Other types read an ASCII
                // host name whose length is in byte 5, starting at byte 6.
                if (response[2] == 0)
                {
                    string address = string.Format("{0}.{1}.{2}.{3}", response[6], response[7], response[8], response[9]);
                    txtHostID.Text = address;
                }
                else
                    txtHostID.Text = Encoding.ASCII.GetString(response, 6, response[5]);

                wifiLog.Text += MakeHex(response) + Environment.NewLine;
                Debug.WriteLine(BitConverter.ToString(response));
            }
            catch (Exception ex)
            {
                // Any failure, such as a reply too short for the indexes read, is appended to the
                // Wi-Fi log instead of being raised.
                wifiLog.Text += ex.Message + "\n";
            }
        }



        /// <summary>
        /// Sends a cashback request. The entered amount and a computed second amount are both
        /// converted to 6-byte amount fields by CalculateAmount.
        /// </summary>
        private void btnCashback_Click(object sender, EventArgs e)
        {
            byte[] pAmt = new byte[6];
            CalculateAmount(0,mskAmt.Text, ref pAmt);
            // Prefixing "0" lets an all-zero entry parse: "000" trims to "", and "0" + "" gives 0.
            int nAmt = int.Parse("0" + mskAmt.Text.TrimStart(new char[] { '0' }));
            // The second amount is 9.75% of the first, rounded by Convert.ToInt32 to the nearest
            // integer, with ties going to even: 1000 gives 97.5, which becomes 98.
            int nTip = Convert.ToInt32(nAmt * 0.0975);
            byte[] pTip = new byte[6];
            CalculateAmount(0, nTip.ToString(), ref pTip);
            // This call differs from btnTip_Click only in its second argument (0x01 here) and in
            // the three trailing numbers, which are 0 here.
            ppscra.requestTipOrCashback(0x30, 0x01, 0x01, pAmt, pTip, new byte[3] { 0x09, 0x75, 0x00 }, 0x00, 0, 0, 0, new byte[25]); 
        }

        /// <summary>
        /// Same calculation as btnCashback_Click, but the request is sent with second argument 0x00
        /// and the trailing values 21, 24 and 32.
        /// </summary>
        private void btnTip_Click(object sender, EventArgs e)
        {
            byte[] pAmt = new byte[6];
            CalculateAmount(0, mskAmt.Text, ref pAmt);
            int nAmt = int.Parse("0" + mskAmt.Text.TrimStart(new char[] { '0' }));
            int nTip = Convert.ToInt32(nAmt * 0.0975);
            byte[] pTip = new byte[6];
            CalculateAmount(0, nTip.ToString(), ref pTip);
            ppscra.requestTipOrCashback(0x30, 0x00, 0x01, pAmt, pTip, new byte[3] { 0x09, 0x75, 0x00 }, 0x00, 21, 24, 32, new byte[25]); 
        }

        /// <summary>
        /// Sends the table list as ASCII bytes to the device's menu selection; the bill button
        /// differs only in its second argument (0x01).
        /// </summary>
        private void btnSelectTable_Click(object sender, EventArgs e)
        {
            var menuItems = Encoding.ASCII.GetBytes(selectTableList);
            ppscra.getSelectedMenuItem(0x1E, 0x00, 0x01, menuItems);
        }

        private void btnSelectBill_Click(object sender, EventArgs e)
        {
            var menuItems = Encoding.ASCII.GetBytes(selectBillList);
            ppscra.getSelectedMenuItem(0x1E, 0x01, 0x01, menuItems);

        }

        /// <summary>
        /// Periodic rescan. It runs only while the refresh button is usable and no device is
        /// connected.
        /// </summary>
        private void ScanTimerTicked(object sender, EventArgs e)
        {
            if (btnRefresh.Enabled && btnRefresh.Visible)
            {
                if (ppscra != null && ppscra.isDeviceConnected)
                {
                }
                else
                {
                    btnRefresh_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Writes the host configuration as a 64-byte command: E4 04, socket type, big-endian port,
        /// address length, then the address bytes.
        /// </summary>
        private void btnSetSlaveHostConfig_Click(object sender, EventArgs e)
        {
            if (cboWifiHost.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a host type.", "Host Configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Combo index 0, 1 and 2 map directly to socket types 0 (TCP), 1 and 2 (TLS variants).
            byte socketType = 0;
            if (cboWifiHost.SelectedIndex == 0)
                socketType = 0; //TCP
            if (cboWifiHost.SelectedIndex == 1)
                socketType = 1; //TLS1.0
            if (cboWifiHost.SelectedIndex == 2) //TLS1.2
                socketType = 2;
            byte[] pBuffer = new byte[64];
            pBuffer[0] = 0xE4;
            pBuffer[1] = 0x04;
            pBuffer[2] = socketType;
            try
            {
                // Only the low 16 bits of the port are stored; for example 8443 (0x20FB) becomes
                // bytes 0x20, 0xFB.
                uint port = uint.Parse(txtHostPort.Text);
                pBuffer[3] = (byte)(port >> 8);
                pBuffer[4] = (byte)(port & 0xFF);

                byte[] address;
                byte szAddr;

                // TCP needs a dotted IPv4 address of four parts. With fewer parts, or a part above
                // 255, parsing throws and the error is logged.
                if (socketType == 0)
                {
                    address = new byte[4];
                    var sz = txtHostID.Text.Split(new char[] { '.' });
                    for (int i = 0; i < 4; i++)
                    {
                        address[i] = byte.Parse(sz[i]);
                    }
                }
                else
                {
                    // TLS types send the host name as ASCII bytes.
                    address = Encoding.ASCII.GetBytes(txtHostID.Text);
                }
                szAddr = (byte)address.Length;
                pBuffer[5] = szAddr;
                // The address starts at byte 6, so at most 58 bytes fit; a longer name makes
                // Array.Copy throw, and the error is logged.
                Array.Copy(address, 0, pBuffer, 6, szAddr);

                Debug.WriteLine(BitConverter.ToString(pBuffer));
                // The log shows only the header and the address, but the whole 64-byte buffer,
                // zero-filled, is sent as hex.
                byte[] temp2 = new byte[6 + address.Length];
                Array.Copy(pBuffer, temp2, 6 + address.Length);
                wifiLog.Text = MakeHex(temp2) + Environment.NewLine;
                ppscra.sendSpecialCommand(MakeHex(pBuffer));
            }
            catch (Exception ex)
            {
                wifiLog.Text += ex.Message + "\n";
            }

        }

        /// <summary>
        /// Sets the device's TLS mode from the checkbox and then shows the state the device reports
        /// back.
        /// </summary>
        private void chkTLS12_MouseUp(object sender, MouseEventArgs e)
        {
            // A checked box sends "E300"; an unchecked one sends "E301".
            string command = "E3" + (chkTLS12.Checked ? "00" : "01");
            ppscra.sendSpecialCommand(command);
            wifiLog.Text += "->" + command + Environment.NewLine;
            byte[] res = ppscra.getSpecialCommand("E3");
            if (res != null)
            {
                // The device's reply decides the final state: byte 1 equal to 0 means TLS 1.2 is
                // on. The checkbox and the disabled label follow that value, whatever was clicked.
                bool tls = (res[1] == 0);
                chkTLS12.Checked = tls;
                lblTLSDisabled.Visible = !(tls);
            }
        }
        #region L1 W-A-541: Device Auth (KPK)
        /// <summary>
        /// Supplies the encrypted random, encrypted serial number and CMAC
        /// used to confirm an L1 session. The base implementation supplies
        /// no token and returns false.
        /// </summary>
        protected virtual bool GetL1TokenAndCMAC(byte[] Challenge, out byte[] EncRnd, out byte[] EncSrn, out byte[] CMAC)
        {
            byte[] SN = new byte[24]
            {
        //Serial number of device under test
                0x01,0x23,0x45,0x67,0x89,0xAB,0xCD,0xEF,0xFE,0xDC,
                0xBA,0x98,0x76,0x54,0x32,0x10,0x01,0x23,0x45,0x67,
                0x89,0xAB,0xCD,0xEF
            };
            byte[] IK = new byte[24]
            {
        //Identity Key
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00
            };
            byte[] KPK = new byte[24]
            {
        //KPK Key
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00
            };
            byte[] Keyx = new byte[24]
            {
        //Decryption Key
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,
                0x00,0x00,0x00,0x00
            };

            // The out arrays have to be assigned before returning; they are sized 4, 4 and 8
            // bytes. Returning false makes CreateL1Session stop before it asks for confirmation.
            EncSrn = new byte[4];
            EncRnd = new byte[4];
            CMAC = new byte[8];
            return false;
        }

        /// <summary>
        /// Prepares data sent in the L1 session. The base implementation returns the data unchanged.
        /// </summary>
        protected virtual byte[] L1EncryptDataAndCMAC(byte[] data)
        {
            return data;
        }

        /// <summary>
        /// Processes data received in the L1 session. The base implementation returns the data unchanged.
        /// </summary>
        protected virtual byte[] L1DecryptDataAndVerifyCMAC(byte[] data)
        {
            return data;
        }

        /// <summary>
        /// This function create encrypted session
        /// </summary>
        /// <returns>Returns true if the session was confirmed</returns>
        protected virtual bool CreateL1Session()
        {
            // Asks the device for a challenge, has the token hook answer it, and confirms the
            // session only when the hook returns true.
            int result = 0;
            bool retStatus = false;
            try
            {
                byte[] Challenge = ppscra.requestChallengeAndSessionKey();
                byte[] EncRandom;
                byte[] EncSN;
                byte[] CMAC;
                if (GetL1TokenAndCMAC(Challenge, out EncRandom, out EncSN, out CMAC))
                {
                    // The device reports through result; 0 means the session was confirmed.
                    ppscra.requestConfirmSession(0x01, EncRandom, EncSN, CMAC, ref result);
                    retStatus = (result == 0);
                    // A confirmed session keeps the challenge and its session key block in
                    // L1SessionKey, the field that the ICC handlers check.
                    L1SessionKey = retStatus ? Challenge : null;
                }
                else
                {
                    // When the hook supplies no token, no confirmation is sent and L1SessionKey is
                    // left unchanged.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any device error is rethrown with a fixed prefix followed by the original
                // message.
                throw new Exception("Error while creating L1 Session\n" + ex.Message);
            }
            return retStatus;
        }

        #endregion

        #region L1 : W-A-541 : API to create Session
        /// <summary>
        /// Use this API to Create L1 session between host and a device,
        /// Session should be created before performing 
        /// any ICC - APDU operations.
        /// User should call EncryptData function for Input Data 
        /// and call DecryptData function for encrypted resposne-data for each cmd.
        /// </summary>
        private void btnCreateL1Session_Click(object sender, EventArgs e)
        {
            // Does nothing without a connected device; success, refusal and errors are each
            // reported in a message box.
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            try
            {
                if (CreateL1Session())
                {
                    MessageBox.Show("Session created successfully!", "Session", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Session created failed!", "Session", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create L1 Session", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region L1 : W-A-543 : API to End Session
        /// <summary>
        /// This function allows to end L1 session.
        /// </summary>
        private void btnEndL1Sess_Click(object sender, EventArgs e)
        {
            // Ends the session on the device and clears L1SessionKey, so the ICC buttons refuse to
            // run until a new session is created.
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            try
            {
                int opStatus = 0;
                // The call's return code and the operation status are both passed to ShowError.
                int retCode = ppscra.endL1Session(ref opStatus);
                L1SessionKey = null;
                ShowError("endL1Session", retCode, opStatus);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region L1 : W=A - 511 & 512 : ICC/APDU
        /// <summary>
        /// Use this API to send APDU commands to ICC card.
        /// It returns the APDU response from the card.
        /// User should be aware of APDU commands the card to use this command.
        /// </summary>
        private void btnSendGetICCAPDU_Click(object sender, EventArgs e)
        {
            // Sends one APDU through the session hooks: the hex input is passed through the
            // encrypt hook, sent to the card, and the reply is passed through the decrypt hook.
            int result = 0;
            int opStatus = 0;
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            byte[] InpCommand = null;
            try
            {
                // A non-null L1SessionKey is the only check that a session exists.
                if (L1SessionKey != null)
                {
                    if (txtAPDU.Text != "")
                    {
                        // HexToByteArray returns null for text that is not valid hex, and that
                        // case gets its own message.
                        InpCommand = HexToByteArray(txtAPDU.Text);
                        if (InpCommand != null)
                        {
                            byte[] EncAPDU = L1EncryptDataAndCMAC(InpCommand);

                            // 256 is the reply buffer's capacity going in; the call overwrites it
                            // with the number of bytes actually returned.
                            int szAPDUResposne = 256;
                            byte[] EncAPDUResposne = new byte[256];
                            result = ppscra.requestICCAPDUSync(EncAPDU, EncAPDU.Length, EncAPDUResposne, ref szAPDUResposne, ref opStatus);
                            // The status from getStatusCode replaces the one returned through the
                            // ref parameter, and that is the value used below.
                            opStatus = ppscra.getStatusCode();
                            ShowError("requestICCAPDU", result, opStatus);

                            if (result == 0 && opStatus == 0)
                            {
                                // The buffer is cut to the reported length so the decrypt hook
                                // never sees the unused trailing zeros.
                                Array.Resize(ref EncAPDUResposne, szAPDUResposne);
                                byte[] DecAPDUResposne = L1DecryptDataAndVerifyCMAC(EncAPDUResposne);
                                richtxtAPDU.Clear();
                                richtxtAPDU.ForeColor = Color.Black;
                                richtxtAPDU.Text = MakeHex(DecAPDUResposne);
                            }
                            else
                            {
                                richtxtAPDU.Clear();
                                richtxtAPDU.Text = "Command failed with Operation Status = " + opStatus;
                                richtxtAPDU.ForeColor = Color.Red;
                            }

                        }
                        else
                        {
                            MessageBox.Show("APDU is not in correct hexadecimal format", "Incorrect Input", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Enter APDU in hexadecimal format", "No Input Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please Create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This function allows to power ON the contact chip
        /// </summary>
        private void btnPowerUp_Click(object sender, EventArgs e)
        {
            // Power-up and power-down send the same request, 0x0A; only the interface index
            // differs (1 here, 2 for power-down).
            byte IFDIndex = (byte)0x01;
            int opStatus = 0;
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            try
            {
                if (L1SessionKey != null)
                {
                    int txStatus = ppscra.requestPowerUpResetICC((byte)0x0A, IFDIndex);
                    opStatus = ppscra.getStatusCode();
                    ShowError("requestPowerUpResetICC", txStatus, opStatus);
                    // The power label is updated whatever status the device returned; the ATR
                    // comes later through pp_PowerUpICCCompleteEvent.
                    lblICCPowerState.Visible = true;
                    lblICCPState.Text = "Power Up";
                }
                else
                {
                    MessageBox.Show("Please create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This function allows to power down contact chip
        /// </summary>
        private void btnPowerDown_Click(object sender, EventArgs e)
        {
            // Interface index 2 with the same 0x0A request marks this as the power-down variant.
            byte IFDIndex = (byte)0x02;
            int opStatus = 0;
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            try
            {
                if (L1SessionKey != null)
                {
                    int txStatus = ppscra.requestPowerUpResetICC((byte)0x0A, IFDIndex);
                    opStatus = ppscra.getStatusCode();
                    ShowError("requestPowerUpResetICC", txStatus, opStatus);
                    lblICCPowerState.Visible = true;
                    lblICCPState.Text = "Power Down";
                }
                else
                {
                    MessageBox.Show("Please create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the ATR that power-up brings, through the L1 session's decrypt hook. Power-down
        /// brings none, and nothing goes through the hook.
        /// </summary>
        public virtual void pp_PowerUpICCCompleteEvent(byte opStatus, byte[] ATR)
        {
            // Device events can arrive on a worker thread, so the call is repeated on the UI
            // thread with the same arguments before any control is touched.
            if (InvokeRequired)
            {
                this.Invoke(new PowerUpICCCompleteEventHandler(pp_PowerUpICCCompleteEvent), new object[] { opStatus, ATR });
                return;
            }
            if (opStatus == 0)
            {
                txtATRData.ForeColor = Color.Black;
                // A null or empty ATR shows as blank, and the decrypt hook is not called.
                txtATRData.Text = ATR == null || ATR.Length == 0 ? "" : MakeHex(L1DecryptDataAndVerifyCMAC(ATR));
            }
            else
            {
                txtATRData.Text = "Command failed with Operation Status = " + opStatus;
                txtATRData.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// This function clears ICC 
        /// related information from the Screen
        /// </summary>
        private void btnICCDataClear_Click(object sender, EventArgs e)
        {
            // Clears only the ATR and APDU displays; the session and the card power state are left
            // unchanged.
            txtATRData.Text = "";
            richtxtAPDU.Text = "";
        }
        #endregion

        /// <summary>
        /// Requests PIN entry and waits for the completion event, or for a timeout, without
        /// blocking the UI.
        /// </summary>
        private async void btnRequestPIN_DPG_Click(object sender, EventArgs e)
        {
            if (ppscra == null || !ppscra.isDeviceConnected) return;
            // The event handler completes this task with the PIN data; TrySetResult lets a
            // repeated event pass without error.
            var pinArrived = new TaskCompletionSource<PIN_DATA>();
            OnPINRequestCompleteEvent cb = (x) =>
            {
                pinArrived?.TrySetResult(ppscra.getPINData());
            };
            try
            {
                // The handler is attached before anything can throw, so the finally block always
                // has a subscription to remove.
                ppscra.onPinRequestComplete += cb;
                byte reqTime = byte.Parse(txtReqPINDPG_Time.Text);
                byte reqPinMax = byte.Parse(txtReqPINDPG_MAX.Text);
                byte reqPinMin = byte.Parse(txtReqPINDPG_MIN.Text);
                int reqPinBeep = cmbReqPINDPG_Beep.SelectedIndex;//0- No Beep, 1- 1Beep, 2- Repeat Last Digit
                // Maps combo positions to device mode codes: 0→0x00, 1→0x03, 2→0x04. No selection
                // (-1) throws KeyNotFoundException, which is logged.
                Dictionary<int, int> modeMap = new Dictionary<int, int> { { 0, 0x00 }, { 1, 0x03 }, { 2, 0x04 } };
                int reqPinModeIndex = cmbReqPINDGP_Mode.SelectedIndex;//use dictionary to map to actual mode
                int reqPinMode = modeMap[reqPinModeIndex];
                int reqPinFormat = cmbReqPINDGP_Format.SelectedIndex;//0- ISO_0, 1- ISO_3, 2- Visa
                bool reqUsePan = chkReqPINDPG_UsePAN.Checked;//T- with PAN, F- without any PAN data
                bool reqVerifyPin = chkReqPINDPG_VerifyPIn.Checked;//T- Verify PIN From ICC
                string PAN = reqUsePan ? txtReqPINDGP_PAN.Text : "";
                // The PAN is padded with zeros to at least 12 characters; without the PAN option
                // it is twelve zeros.
                string reqPan = PAN.PadRight(12, '0');
                // Builds the option as a bit field: the format index plus 2 to verify the PIN with
                // the card, plus 4 to use the PAN. For example, ISO 3 (1) with the PAN and no
                // verify gives 5.
                int option = reqPinFormat + (reqVerifyPin ? 0x02 : 0) + (reqUsePan ? 0x04 : 0);
                int result = ppscra.requestPINExt(reqTime, reqPinMode, reqPinMin, reqPinMax, reqPinBeep, option, reqPan, ",");
                richtxtDynaProMini.Text += string.Format("RequestPINExt -> {0:X2}\n", result);
                if (result == 0)
                {
                    // Waits up to 1.3 times the device timeout; for example a 30-second request
                    // waits 39000 ms before reporting a timeout.
                    await Task.WhenAny(pinArrived.Task, Task.Delay(reqTime * 1300));
                    if (pinArrived.Task.IsCompleted)
                    {
                        richtxtDynaProMini.Text += "PIN Data -> " + pinArrived.Task.Result.ToString() + "\n";
                    }
                    else
                    {
                        richtxtDynaProMini.Text += "Timeout in RequestPINExt\n";
                    }
                }
            }
            catch (Exception ex)
            {
                richtxtDynaProMini.Text += "Exception : " + ex.Message + "\n";
            }
            finally
            {
                // Detaching the handler here stops a late PIN event from touching this task after
                // the method has returned.
                ppscra.onPinRequestComplete -= cb;
            }
        }

        /// <summary>
        /// Reads the device's own network configuration with query E503.
        /// </summary>
        private void btnGetSlaveDeviceConfig_Click(object sender, EventArgs e)
        {
            try
            {
                wifiLog.Text += "E503" + Environment.NewLine;
                ppscra.sendSpecialCommand("E503");
                byte[] response = ppscra.getSpecialCommand("E5");
                wifiLog.Text += MakeHex(response) + Environment.NewLine;
                // Byte 4 set to 1 means a static IP. The address, gateway and mask are then read
                // from bytes 5–8, 9–12 and 13–16 as dotted strings.
                if (response[4] == 1)
                {
                    byte[] address = new byte[4];
                    Array.Copy(response, 5, address, 0, 4);
                    deviceStaticIP = String.Join(".", address.Select(add => add.ToString()));
                    Array.Copy(response, 9, address, 0, 4);
                    deviceGateway = String.Join(".", address.Select(add => add.ToString()));
                    Array.Copy(response, 13, address, 0, 4);
                    deviceSubnetMask = String.Join(".", address.Select(add => add.ToString()));
                    // Resetting the selection to -1 first makes setting it back to 0 raise the
                    // change event even when index 0 was already selected, so the shown fields
                    // pick up the new values.
                    cboWifiDevice.SelectedIndex = -1;
                    cboWifiDevice.SelectedIndex = 0;
                }
                dpDeviceStaticIP.Checked = (response[4] != 0);
                // The device port is big-endian in bytes 2–3, one byte earlier than in the host
                // reply.
                int value = response[3] + response[2] * 256;
                txtDevicePort.Text = value.ToString();

                wifiLog.Text += MakeHex(response) + Environment.NewLine;
                Debug.WriteLine(BitConverter.ToString(response));
            }
            catch (Exception ex)
            {
                wifiLog.Text += ex.Message + "\n";
            }

        }

        /// <summary>
        /// Writes the device configuration in the same layout it is read back in: E4 03, the port
        /// in bytes 2–3, the static flag in byte 4, and the addresses from byte 5 on.
        /// </summary>
        private void btnSetSlaveDeviceConfig_Click(object sender, EventArgs e)
        {
            byte[] dataBuffer = new byte[64];
            dataBuffer[0] = 0xE4;
            dataBuffer[1] = 0x03;
            try
            {
                uint port = uint.Parse(txtDevicePort.Text);
                dataBuffer[4] = (byte)(dpDeviceStaticIP.Checked ? 0x01 : 0);
                dataBuffer[2] = (byte)(port >> 8);
                dataBuffer[3] = (byte)(port & 0xFF);
                // The address fields stay zero unless a static IP is chosen. Each address is
                // parsed from the stored strings; a null or invalid string throws, and the error
                // is logged.
                if (dpDeviceStaticIP.Checked)
                {
                    byte[] sz = IPAddress.Parse(deviceStaticIP).GetAddressBytes();
                    Array.Copy(sz, 0, dataBuffer, 5, 4);
                    sz = IPAddress.Parse(deviceGateway).GetAddressBytes();
                    Array.Copy(sz, 0, dataBuffer, 9, 4);
                    sz = IPAddress.Parse(deviceSubnetMask).GetAddressBytes();
                    Array.Copy(sz, 0, dataBuffer, 13, 4);
                }

                Debug.WriteLine(BitConverter.ToString(dataBuffer));
                wifiLog.Text += MakeHex(dataBuffer) + Environment.NewLine;
                ppscra.sendSpecialCommand(MakeHex(dataBuffer));
            }
            catch (Exception ex)
            {
                wifiLog.Text += ex.Message + "\n";
            }

        }
        /// <summary>
        /// Reads the access-point settings with query E500. Reply byte 2 gives the mode (0
        /// personal, 1 enterprise), byte 3 the security type (0 open, 1 WEP, 2 WPA2), and byte 4
        /// the SSID length, with the SSID starting at byte 5.
        /// </summary>
        private void btnGetWifiSetting_Click(object sender, EventArgs e)
        {
            try
            {
                wifiLog.Text += "E500" + Environment.NewLine;
                ppscra.sendSpecialCommand("E500");
                byte[] response = ppscra.getSpecialCommand("E5");
                if (response[2] == 0)
                {
                    radioPersonal.Checked = true;
                    radioEnterprise.Checked = false;
                    grpPersonal.Visible = true;
                    grpEAP.Visible = false;
                }
                else
                if (response[2] == 1)
                {
                    radioPersonal.Checked = false;
                    radioEnterprise.Checked = true;
                    grpPersonal.Visible = false;
                    grpEAP.Visible = true;
                }
                // Errors while setting the security radios are ignored, so the SSID and the log
                // are still updated.
                try
                {
                    radioOpen.Checked = (response[3] == 0);
                    radioWEP.Checked = (response[3] == 1);
                    radioWPA2.Checked = (response[3] == 2);
                }catch { }
                wifiLog.Text += MakeHex(response) + Environment.NewLine;
                txtSSID.Text = Encoding.ASCII.GetString(response, 5, response[4]);
                Debug.WriteLine(BitConverter.ToString(response));
            }
            catch (Exception ex)
            {
                wifiLog.Text += ex.Message + "\n";
            }
        }

        /// <summary>
        /// Sends the access point in one command and, unless security is open, the password in a
        /// second command.
        /// </summary>
        private void btnSetWifiAccessPoint_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] dataBuffer = new byte[64];
                dataBuffer[0] = 0xE4;
                dataBuffer[1] = 0x00;
                // Byte 2 is the mode and byte 3 the security type, using the same codes that
                // btnGetWifiSetting_Click reads back.
                dataBuffer[2] = (byte)(radioPersonal.Checked ? 0 : radioEnterprise.Checked ? 1 : 0);
                dataBuffer[3] = (byte)(radioOpen.Checked ? 0 : radioWEP.Checked ? 1 : radioWPA2.Checked ? 2 : 0);
                byte[] ASCII = Encoding.ASCII.GetBytes(txtSSID.Text);
                dataBuffer[4] = (byte)ASCII.Length;
                // The length byte is written before this check, but an SSID over 32 bytes returns
                // before anything is sent.
                if (ASCII.Length > 32)
                {
                    wifiLog.Text += "Exceed SSID Length limitation - 32 characters. \n";
                    return;
                }
                Array.Copy(ASCII, 0, dataBuffer, 5, ASCII.Length);
                ppscra.sendSpecialCommand(MakeHex(dataBuffer));
                byte[] temp1 = new byte[ASCII.Length + 5];
                Array.Copy(dataBuffer, temp1, ASCII.Length + 5);
                wifiLog.Text += MakeHex(temp1) + Environment.NewLine;
                if (radioOpen.Checked)
                    return;//if open security, no need to enter password

                // A password containing "**" is treated as the masked placeholder rather than a
                // real entry, so nothing more is sent.
                if (txtPassword.Text.Contains("**"))
                {
                    MessageBox.Show("Please enter the password.", "Password/Key", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                dataBuffer = new byte[64];
                dataBuffer[0] = 0xE4;
                // The password command is E4 02, then the length, then the ASCII bytes from byte
                // 3; 61 is the most that fits in the 64-byte buffer.
                dataBuffer[1] = 0x02;
                ASCII = Encoding.ASCII.GetBytes(txtPassword.Text);
                if (ASCII != null && ASCII.Length != 0)
                {
                    dataBuffer[2] = (byte)ASCII.Length;
                    if (ASCII.Length > 61)
                    {
                        wifiLog.Text += "Exceed password Length limitation - 61 characters. \n";
                        return;
                    }
                    Array.Copy(ASCII, 0, dataBuffer, 3, ASCII.Length);
                    ppscra.sendSpecialCommand(MakeHex(dataBuffer));
                    // Only the 3-byte header goes into the log, followed by "****", so the
                    // password text itself never appears there.
                    temp1 = new byte[3];
                    Array.Copy(dataBuffer, temp1, 3);
                    wifiLog.Text += MakeHex(temp1) + "****" + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                wifiLog.Text += ex.Message + "\n";
            }
        }
        private void btnWifiClearLog_Click(object sender, EventArgs e)
        {
            wifiLog.Clear();
        }

    }
}
