/*
 * Drives the simulator form. UpdateScreen reshapes the tab set and buttons for the connected
 * product type and capability flags. The bank simulation click handler walks through a card swipe,
 * an optional credit/debit choice with amount confirmation, PIN entry and a closing device
 * message. Each device request first stores a fresh TaskCompletionSource in a shared field
 * (cardCompleted, keyCompleted, pinCompleted, dispCompleted) and then awaits it, so only one
 * request of each kind can be pending at a time. Helpers turn bytes into hex, unpack
 * length-prefixed TLV replies for CA public keys and EMV containers, and clear the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Threading.Tasks;
using MTPPSCRANET;
using System.Net.Sockets;


namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the visible tabs from iProdType, iCapCE, iCapCLE, iWF and the connection type,
        /// then refreshes amk and the misc buttons. It is safe to call repeatedly, because every
        /// Add is guarded by Contains. The EMV block near the end runs after the product branches,
        /// so the capability flags have the final say on the EMV, tags and CA key tabs for every
        /// product.
        /// </summary>
        public async Task UpdateScreen()
        {
           // For BluFi, we don't want to see DynaProMiniTab everytime. Becuase Bluetooth might not even be enabled
           tabCtlIpad.TabPages.Remove(tabDynaProMini);
           // Both tabs are removed on every call, so a product branch must add them back itself.
           // For Dyna_Pro_Mini the check before adding tabDynaProMini is therefore always true,
           // and its Bluetooth name is fetched again on each call.
           tabCtlIpad.TabPages.Remove(tabAP);
            if (!tabCtlIpad.TabPages.Contains(tabTransCardData))
            { 
                tabCtlIpad.TabPages.Add(tabTransCardData);
            }

            // The APDU tab appears only when iCapCE is exactly 1. A value of 2 instead brings in
            // the EMV tabs further down.
            if (iCapCE == 1)
            {
                if (!tabCtlIpad.TabPages.Contains(tabAPDU))
                {
                    tabCtlIpad.TabPages.Add(tabAPDU);
                }
            }
            else
            {
                if (tabCtlIpad.TabPages.Contains(tabAPDU))
                {
                    tabCtlIpad.TabPages.Remove(tabAPDU);
                }
            }

            if ((iProdType == (int)MTProdType.IPAD_600) || (iProdType == (int)MTProdType.IPAD_500) ||
                (iProdType == (int)MTProdType.IPAD_350) || (iProdType == (int)MTProdType.DynaPro_Mini_Shield))
            {

                if (iProdType == (int)MTProdType.IPAD_500 || iProdType == (int)MTProdType.DynaPro_Mini_Shield)
                { //Adding DynaProMini
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }

                // These products lose the EMV, tags and device config tabs but always keep the
                // misc tab.
                tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                tabCtlIpad.TabPages.Remove(tabEMVTags);
                tabCtlIpad.TabPages.Remove(tabEMV);
                tabCtlIpad.TabPages.Remove(tabDeviceConfig);
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }

            }
            else if ((iProdType == (int)MTProdType.SCRKeypad) || (iProdType == (int)MTProdType.SCRKeypadShield))
            {
                if (iProdType == (int)MTProdType.SCRKeypadShield)
                {
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }

                tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                tabCtlIpad.TabPages.Remove(tabEMVTags);
                tabCtlIpad.TabPages.Remove(tabEMV);

                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
            }
            else if ((iProdType == (int)MTProdType.K25_K80) || (iProdType == (int)MTProdType.K25_K80Shield))
            {
                if (iProdType == (int)MTProdType.K25_K80Shield)
                {
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }

                // Removing the CA key tab and then adding it back after tabEMV moves it behind the
                // EMV tab, even if it was already shown.
                tabCtlIpad.TabPages.Remove(tabCAPublicKey);

                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                    // The slot list is emptied when the tags tab is newly added; the device's
                    // count, asked for below, fills it.
                    PopulateAppSlots();
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
            }
            else if (iProdType == (int)MTProdType.Dyna_Pro_Mini)
            {
                
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
                // Awaiting the name here lets the UI thread keep running. The text box is filled
                // once the result comes back.
                if (!tabCtlIpad.TabPages.Contains(tabDynaProMini))
                {
                    tabCtlIpad.TabPages.Add(tabDynaProMini);
                    string dynaProAddress = await GetDynaProMiniBthName();
                    txtDynaProMiniBthName.Text = dynaProAddress;
                }

            }

            else if(iProdType == (int)MTProdType.BluFi_LE)
            {
                btnSignatureCapture.Enabled = true;

                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                    PopulateAppSlots();
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }

                if (!tabCtlIpad.TabPages.Contains(tabDynaProMini))
                {
                    tabCtlIpad.TabPages.Add(tabDynaProMini);
                }

                // The AP tab is shown only for BluFi_LE when the first connection type is
                // selected.
                if (!tabCtlIpad.TabPages.Contains(tabAP) && cmbConnectType.SelectedIndex == 0)
                { 
                    tabCtlIpad.TabPages.Add(tabAP);
                }

            }

            // The three EMV tabs are dropped unless either capability flag equals 2. When they are
            // kept, RequestAppCount asks the device for its application count, which fills the
            // slot list.
            if ((iCapCE != 2) && (iCapCLE != 2))
            {

                if (tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Remove(tabEMVTags);
                }
                if (tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Remove(tabEMV);
                }
                if (tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                }
            }
            else
            {
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                RequestAppCount();
            }
            lblTLSDisabled.Visible = false;
            // The TLS state is read only when iWF is positive and the first connection type is
            // selected. Byte 1 of the E3 reply drives both controls: 1 shows the disabled label,
            // and 0 ticks chkTLS12.
            if ((iWF > 0) && (cmbConnectType.SelectedIndex == 0))
            {
                try
                {
                    byte[] E3 = ppscra.getSpecialCommand("E3");
                    if (E3 != null)
                        if (E3[1] == 1)
                            lblTLSDisabled.Visible = true;
                    chkTLS12.Checked = E3[1] == 0 ? true : false;
                }
                catch (Exception)
                { }
            }
            // Called on every refresh, so amk always holds the AMK info of the device currently
            // connected.
            amk = ppscra.getAMKInfo();

            EnableMiscButtons();
        }
        /// <summary>
        /// Sets the idle state: Stop is disabled and the start, manual, send, display and PIN
        /// buttons are enabled. DisableButtons is its exact inverse for the time a simulation runs.
        /// </summary>
        private void EnableButtons()
        {
            b_stop.Enabled = false;
            btnStart.Enabled = true;
            btnManual.Enabled = true;
            btn_SendMsg.Enabled = true;
            btnDisplay.Enabled = true;
            btnPinEntry.Enabled = true;
        }

        private void DisableButtons()
        {
            btnStart.Enabled = false;
            b_stop.Enabled = true;
            btnManual.Enabled = false;
            btn_SendMsg.Enabled = false;
            btnDisplay.Enabled = false;
            btnPinEntry.Enabled = false;
        }

        /// <summary>
        /// Runs last in UpdateScreen, so the visibility and enabled states it sets override
        /// anything set earlier for the same controls.
        /// </summary>
        private void EnableMiscButtons()
        {
           if ((iProdType == (int)MTProdType.IPAD_600) || (iProdType == (int)MTProdType.IPAD_500))
            {
                // The rBtn14_21 option is hidden only for IPAD_600 and IPAD_500.
                rBtn14_21.Visible = false;
            }
            else
            {
                rBtn14_21.Visible = true;
            }

            // if device is not either an Ipad or Ipad Mini
            if (!((iProdType == (int)MTProdType.IPAD_600) || (iProdType == (int)MTProdType.IPAD_500)))
            {
                // Update, reset, kernel info and boot info are enabled here for every other
                // product. This method never disables them; DisableMiscButtons turns off some of
                // them.
                btnUpdateDevice.Enabled = true;
                btnDeviceReset.Enabled = true;
                btnGetKernelInfo.Enabled = true;
                btnGetBootInfo.Enabled = true;
            }

            btn_SendBitmap.Enabled = true;
            // Bitmap configuration is enabled for every product except Dyna_Pro_Mini.
            groupBoxConfigBitmap.Enabled = iProdType != (int)MTProdType.Dyna_Pro_Mini ? true : false;
            this.Cursor = System.Windows.Forms.Cursors.Default;

            // The clear-text entry group is shown only when iCapUDE is above 1. The signature
            // group follows bCapSC.
            grpClearTextEntry.Visible = (iCapUDE > 1);

            grpSigCap.Visible = bCapSC;
            btnSignatureCapture.Enabled = true;
        }


        private void DisableMiscButtons()
        {
            btn_SendBitmap.Enabled = false;
            btnUpdateDevice.Enabled = false;
            btnDeviceReset.Enabled = false;
            btnSignatureCapture.Enabled = false;
        }

        /// <summary>
        /// Marks the simulation complete and shows a device message for 5 seconds. It waits for the
        /// display to finish only when the request was accepted (iResult 0), and in both cases
        /// hands the result and status to ShowError.
        /// </summary>
        private async Task Cancelled()
        {
            int iStatusCode = 0;
            int iResult = 0;
            sState = SimState.SimComplete;
            // A TaskCompletionSource can be completed only once, so a new one is needed for every
            // display request.
            dispCompleted = new TaskCompletionSource<byte>();
            iResult = ppscra.setDisplayMessage(5, 3, ref iStatusCode);
            if (iResult == 0) await dispCompleted.Task;
            ShowError("setDisplayMessage", iResult, iStatusCode);
        }

        /// <summary>
        /// Starts a PIN request without waiting for it. If the session status already has the
        /// PAN-parsed or external-PAN bit set, it asks for the PIN at once. Otherwise it first
        /// tries to send strPAN to the device. Both paths make the same requestPIN call, with a 60
        /// second timeout, PIN length 4 to 12 and ',' as the separator.
        /// </summary>
        private void GetPIN()
        {
            try
            {
                if ((CurrentSessionStatus & Convert.ToByte(SessionState.PANParsedFromCard)) == Convert.ToByte(SessionState.PANParsedFromCard) ||
                    (CurrentSessionStatus & Convert.ToByte(SessionState.ExtPANSent)) == Convert.ToByte(SessionState.ExtPANSent))
                {
                        byte minlen = 4;  // For encrypt enter the min pin length as 4
                        //Make a request for an encryted pin
                        ppscra.requestPIN(60, 0, minlen, 12, 1, minlen, ",");
                }
                else
                {
                        // PAN length is chacked is also checked
                        if (strPAN.Length > 7 && strPAN.Length < 20)
                        {
                            // PAN cannot have a prefix '>'
                            if (strPAN.Substring(0, 1) != ">")
                            {
                                Debug.WriteLine("PAN was not set; So We're Setting PAN = " + strPAN);

                                ppscra.setPAN(strPAN);
                                // A non-zero status after setPAN clears strPAN, so the same PAN is
                                // not sent again later.
                                if (ppscra.getStatusCode() != 0)
                                {
                                    strPAN = "";
                                }
                            }
                        }
                        else
                        {
                            Debug.WriteLine("PAN was not set; and it was an invalid length so we're not setting it = " + strPAN);
                        }

                    //Make a request for a clear text pin
                    //This line assumes the minimum length of the pin from the device must be 4, 
                    //maximum length of the pin from the device must be 12. 
                    byte minlen = 4;
                    ppscra.requestPIN(60, 0, minlen, 12, 1, minlen, ",");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Shows message msg for duration seconds and returns the status that completes
        /// dispCompleted. If the request is not accepted, it returns the status setDisplayMessage
        /// reported right away, without waiting.
        /// </summary>
        private async Task<int> DisplayMessageSync(int duration, int msg)
        {
            int opStatus = 0;
            dispCompleted = new TaskCompletionSource<byte>();
            int retCode = ppscra.setDisplayMessage(duration, msg, ref opStatus);
            if (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS && opStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                await dispCompleted.Task;
                opStatus = dispCompleted.Task.Result;
            }
            return opStatus;
        }

        /// <summary>
        /// Sends SimulatorPAN, requests a PIN with the given prompt and waits for pinCompleted. A
        /// rejected request comes back as OpStatus 255. A user or host cancel runs Cancelled. A
        /// reply with both KSN and EPB is stored as bytes in PINKSN and PINEPB and shown in the
        /// text boxes.
        /// </summary>
        private async Task<PIN_DATA> GetPINSync(PinMsg option)
        {
            int retCode = 0;
            PIN_DATA pin = new PIN_DATA();

            retCode = ppscra.setPAN(SimulatorPAN);
            // SimulatorPAN is emptied when the device rejects it, so every later call sends an
            // empty PAN.
            if (ppscra.getStatusCode() != 0)
            {
                SimulatorPAN = "";
            }

            pinCompleted = new TaskCompletionSource<PIN_DATA>();
            // The PIN length runs from 4 to 12, the timeout is 60 seconds and the separator is
            // '|'. The option byte selects the prompt, either EnterPin or ReenterPIN.
            retCode = ppscra.requestPIN(60, (byte)option, 4, 12, 1, 4, "|");
            if (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                await pinCompleted.Task;
                pin = pinCompleted.Task.Result;
            }

            if (retCode != (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                pin.OpStatus = 255;
            }
            else if (pin.OpStatus == (int)IPADStatus.HostCancel || pin.OpStatus == (int)IPADStatus.UserCancel)
            {
                await Cancelled();
            }
            else if (!string.IsNullOrWhiteSpace(pin.KSN) && !string.IsNullOrWhiteSpace(pin.EPB))
            {
                PINKSN = HexToByteArray(pin.KSN);
                PINEPB = HexToByteArray(pin.EPB);

                txtksn.Text = pin.KSN;
                txtepb.Text = pin.EPB;

            }

            return pin;
        }

        /// <summary>
        /// Ends the simulation. EndSession is called only for IPAD_600, IPAD_500, IPAD_350 and
        /// DynaPro_Mini_Shield. Any exception is shown in a message box rather than passed on.
        /// </summary>
        private void SimDone()
        {
            try
            {
                sState = SimState.SimComplete;
                if ((iProdType == (int)MTProdType.IPAD_600) || (iProdType == (int)MTProdType.IPAD_500) ||
                    (iProdType == (int)MTProdType.IPAD_350) || (iProdType == (int)MTProdType.DynaPro_Mini_Shield))
                {
                    EndSession();
                }

                b_stop.Enabled = false;
                btnStart.Enabled = true;

                EnableButtons();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Turns each byte into two uppercase hex digits, so {0x0A, 0xFF} becomes "0AFF". A null
        /// array gives an empty string. Any failure is thrown again as a plain Exception that
        /// carries only the original message.
        /// </summary>
        protected string MakeHex(byte[] b)
        {
            int k = 0;
            StringBuilder sb = null;
            try
            {
                if (b == null)
                    return "";
                k = b.Length;
                sb = new StringBuilder(k * 2);

                for (int i = 0; i < k; i++)
                    sb.Append(b[i].ToString("X2"));
            }
            catch (Exception exc)
            {
                throw new Exception("Error while converting byte array to Hex string\n" +
                    exc.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as MakeHex, but converts only the len bytes starting at start. For example,
        /// {1,2,3,4} with start 1 and len 2 gives "0203". A range past the end of the array ends in
        /// the rethrown Exception.
        /// </summary>
        private string MakeHex(byte[] b, int start, int len)
        {
            StringBuilder sb = null;
            try
            {
                if (b == null)
                {
                    return String.Empty;
                }
                sb = new StringBuilder(len * 2);
                for (int i = 0; i < len; i++)
                    sb.Append(b[i + start].ToString("X2"));
            }
            catch (Exception exc)
            {
                throw new Exception("Error  while converting byte array to Hex string\n" +
                    exc.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Empties every card, PIN and EMV field on screen and resets strPAN, PINKSN and PINEPB.
        /// The device buffer is cleared only when ppscra exists, so this also works before a device
        /// is connected.
        /// </summary>
        private void ClearDataBlock()
        {
            try
            {
                lbl_error.Text = "";
                txtCardType.Text = "";
                txttrk1.Text = "";
                txttrk2.Text = "";
                txttrk3.Text = "";
                txtepb.Text = "";
                txtksn.Text = "";
                txtetrk1.Text = "";
                txtetrk2.Text = "";
                txtetrk3.Text = "";
                txtmsrksn.Text = "";
                txtmp1.Text = "";
                txtCBCMAC.Text = "";
                txtEncPan.Text = "";
                txtSerialNo.Text = "";
                richTextBox3.Text = "";
                dataGridView1.DataSource = null;
                richtxtCAPublicKey.Text = "";
                strPAN = "";
                if (ppscra != null)
                    ppscra.clearBuffer();
                PINKSN = null;
                PINEPB = null;
                cd.clear();
            }
            catch (Exception exc)
            {
                throw new Exception("Error while clearing Screen\n" +
                    exc.Message);
            }
        }

        /// <summary>
        /// Does everything ClearDataBlock does and also resets the device identity labels. It then
        /// removes all tabs, so the tab set stays empty until UpdateScreen adds tabs again.
        /// </summary>
        private void ClearForm()
        {
            try
            {
                ClearDataBlock();



                lbl_mfg.Text = "";
                lbl_prod.Text = "";
                lbl_serial.Text = "";
                lbl_fwversion.Text = "";
                lbl_devstate.Text = "";
                lblCapabilities.Text = "";
                lblissigreqd.Text = "";
                lbl_nomsrkey.Text = "";
                lbl_error.Text = "";
                lbl_build.Text = "";
                strPAN = "";
                lblEthernetFirmVer.Visible = false;
                lblEthernetFirmVerData.Visible = false;
                lblMAC.Visible = false;
                lblMACData.Visible = false;

                tabCtlIpad.TabPages.Clear();
                dataGridViewRID.Rows.Clear();
            }
            catch (Exception exc)
            {
                throw new Exception("Error while clearing Screen\n" +
                    exc.Message);
            }
        }

        /// <summary>
        /// Asks for a swipe (25 second timeout, '|' separator) and repeats the request while the
        /// device reports success but the card is unusable: the card status is not success, track 1
        /// status is above 1, or track 2 status is above 1. A good read is saved in cd and
        /// displayed. A cancel runs Cancelled.
        /// </summary>
        private async Task<CARD_DATA> SwipeCard(int option)
        {
            int opStatus = 0;
            int retCode = 0;
            CARD_DATA card;
            do
            {
                cardCompleted = new TaskCompletionSource<CARD_DATA>();
                retCode = ppscra.requestCard(time: 25, mode: option, returnMode: 1, delimiter: "|");
                if (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS)
                {
                    await cardCompleted.Task;
                }
                card = retCode == (byte)BaseDevice.OP_STATUS_SUCCESS ? cardCompleted.Task.Result : new CARD_DATA();
            } while (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS
                && card.CardOperationStatus == (byte)BaseDevice.OP_STATUS_SUCCESS
                && (!(card.CardStatus == (byte)BaseDevice.OP_STATUS_SUCCESS && card.Track1Status <= 1)
                    || card.Track2Status > 1));

            // A request that is not accepted is reported to the caller as CardOperationStatus 255.
            // btnStartBankSimulation_Click treats that as a failed swipe.
            if (retCode != (byte)BaseDevice.OP_STATUS_SUCCESS || opStatus != (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                card.CardOperationStatus = 255;
            }
            else if (card.CardOperationStatus == (int)IPADStatus.UserCancel || card.CardOperationStatus == (int)IPADStatus.HostCancel)
            {
                await Cancelled();
            }
            else if (card.CardOperationStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                cd = card;
                DisplayCardData(card);
            }
            return card;
        }

        /// <summary>
        /// Carries the pressed key together with the operation status, so one keyCompleted task can
        /// report both.
        /// </summary>
        struct KeyResult
        {
            public byte key;
            public int opStatus;
        }

        /// <summary>
        /// Shows the amount on the device and asks the user to confirm it. It returns true when the
        /// key is 'r' or '2'. If setAmount itself reports a non-zero status, it returns true right
        /// away and skips confirmation. A rejected request, a cancel or any other key runs
        /// Cancelled and returns false.
        /// </summary>
        private async Task<bool> ConfirmAmount()
        {
            int opStatus = 0;
            byte key = 0;
            int retCode = ppscra.setAmount(103, "1,234.56", ref opStatus);
            if (opStatus != (byte)BaseDevice.OP_STATUS_SUCCESS)
                return true;
            keyCompleted = new TaskCompletionSource<KeyResult>();
            retCode = ppscra.confirmAmount(time: 25, pinmode: 1);
            if (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                await keyCompleted.Task;
                opStatus = keyCompleted.Task.Result.opStatus;
            }

            if (retCode != (byte)BaseDevice.OP_STATUS_SUCCESS || opStatus == (int)IPADStatus.UserCancel || opStatus == (int)IPADStatus.HostCancel)
            {
                await Cancelled();
            }
            else if (opStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                key = keyCompleted.Task.Result.key;
                if (key == 'r' || key == '2')
                {
                    return true;
                }
                await Cancelled();
            }
            return false;
        }

        /// <summary>
        /// Asks the user to choose credit or debit. 'q' or '1' returns "Credit" and 't' or '3'
        /// returns "Debit". Any other outcome runs Cancelled and returns an empty string, which the
        /// caller treats as failure.
        /// </summary>
        private async Task<string> PaymentSelect()
        {
            int opStatus = 0;
            byte key = 0;
            keyCompleted = new TaskCompletionSource<KeyResult>();
            int retCode = ppscra.selectCreditDebit(time: 25, pinmode: 1);
            if (retCode == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                await keyCompleted.Task;
                opStatus = keyCompleted.Task.Result.opStatus;
            }
            if (retCode != (byte)BaseDevice.OP_STATUS_SUCCESS || opStatus == (int)IPADStatus.UserCancel || opStatus == (int)IPADStatus.HostCancel)
            {
                await Cancelled();
            }
            else if (opStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
            {
                key = keyCompleted.Task.Result.key;
                if (key == 'q' || key == '1')
                {
                    return "Credit";
                }
                if (key == 't' || key == '3')
                {
                    return "Debit";
                }
                await Cancelled();
            }
            else
            {
                await Cancelled();
            }
            return "";
        }

        /// <summary>
        /// Runs one simulated bank transaction using the radio buttons. The steps are: swipe, then
        /// (unless rad_Bank is checked) a credit/debit choice with amount confirmation, then PIN
        /// entry, then a closing message. Choosing credit skips the PIN step. The buttons are
        /// disabled for the whole run and enabled again at the end, whatever the outcome.
        /// </summary>
        async void btnStartBankSimulation_Click(object sender, EventArgs e)
        {
            if (ppscra == null) return;

            bool needSelectPayment = !rad_Bank.Checked;
            bool invalidPin = rad_Invalid.Checked;
            bool retryPin = rad_Retry.Checked;
            bool decline = rad_Declined.Checked;

            bool needPin = true;
            SetCardDataTextColor(Color.Black);
            ClearDataBlock();
            // Clearing the screen and ending any open session before the swipe makes sure no data
            // from an earlier run is left over.
            EndSession();
            DisableButtons();
            bool success = true;
            var card = await SwipeCard(1);
            success = card.CardOperationStatus == (byte)BaseDevice.OP_STATUS_SUCCESS;
            if (success & needSelectPayment)
            {
                string sel = await PaymentSelect();
                if (sel == "Credit")
                {
                    success = await ConfirmAmount();
                    needPin = false;
                }
                else if (sel == "Debit")
                {
                    success = await ConfirmAmount();
                }
                else success = false;
            }
            if (success & needPin)
            {
                if (invalidPin)
                {
                    var pin = await GetPINSync(PinMsg.EnterPin);
                    // Asks again with ReenterPIN while each entry succeeds, at most 3 more times.
                    // retry goes 3→2, 2→1 and 1→0, and the check 0 > 0 stops the loop, so there
                    // are up to 4 prompts in all. The empty-bank message appears only if the last
                    // entry succeeded.
                    for (int retry = 3; pin.OpStatus == (byte)BaseDevice.OP_STATUS_SUCCESS && retry-- > 0; pin = await GetPINSync(PinMsg.ReenterPIN)) ;
                    if (pin.OpStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
                        await DisplayMessageSync(5, (int)msgBankEmpty);
                }
                else if (retryPin)  //two attempts required
                {
                    var pin = await GetPINSync(PinMsg.EnterPin);
                    if (pin.OpStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
                    {
                        pin = await GetPINSync(PinMsg.ReenterPIN);
                        if (pin.OpStatus == (byte)BaseDevice.OP_STATUS_SUCCESS)
                        {
                            success = true;
                            // Reached only after two successful PIN entries in a row. A failure at
                            // either step skips the message.
                            await DisplayMessageSync(5, needSelectPayment ? (int)msgBankEnterAmount : (int)msgBankChkPassed);
                        }
                    }
                }
                else if (decline)
                {
                    var pin = await GetPINSync(PinMsg.EnterPin);
                    // The decline path always ends unsuccessfully, whatever the PIN entry
                    // returned.
                    success = false;
                    await DisplayMessageSync(5, (int)msgBankDeclined);
                }
                else
                {
                    var pin = await GetPINSync(PinMsg.EnterPin);
                    success = pin.OpStatus == (byte)BaseDevice.OP_STATUS_SUCCESS;
                    await DisplayMessageSync(5, needSelectPayment ? (int)msgBankEnterAmount : (int)msgBankChkPassed);
                }
            }
            else if (success)
            {
                if (decline)
                    await DisplayMessageSync(5, (int)msgBankDeclined);
                else
                    await DisplayMessageSync(5, (int)msgBankEnterAmount);
            }
            EnableButtons();
        }

        /// <summary>
        /// Cancels whatever operation is pending on the device and clears the screen. Only
        /// IPADException is caught.
        /// </summary>
        private void btnStopBankSimulation_Click(object sender, EventArgs e)
        {
            try
            {
                ppscra.cancelOperation();
                ClearDataBlock();
                btnStart.Enabled = true;
            }
            catch (IPADException exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void b_clear(object sender, EventArgs e)
        {
            ClearDataBlock();
            cd.clear();
        }

        /// <summary>
        /// Fills the active signature image with a mid-grey (150,150,150) and invalidates its panel
        /// so it repaints. IsEMVSig selects the EMV image and panel, or the standard ones.
        /// </summary>
        private void ClearSig()
        {
            if (sigarea != null || EMVsigarea != null)
            {
                Graphics g;
                if (IsEMVSig)
                    g = Graphics.FromImage(EMVsigarea);
                else
                    g = Graphics.FromImage(sigarea);

                g.Clear(Color.FromArgb(150, 150, 150));
                g.Dispose();
                if (IsEMVSig)
                    EMVSigPanel.Invalidate();
                else
                    sigpanel.Invalidate();
            }
        }

        /// <summary>
        /// The first two bytes are a big-endian length of the session TLV. For example, 0x01,0x2A
        /// gives "012A", which is 298 bytes read from offset 2. ksn takes the value of tag DFDF54.
        /// outbuffer holds every byte except the last 4, zero-padded to a multiple of 8: a 30-byte
        /// input keeps 26 bytes and adds 6 zeros, giving 32.
        /// </summary>
        private void ParseInBuffer(byte[] data, out byte[] ksn, out byte[] outbuffer, out byte[] mac)
        {
            ksn = null;
            outbuffer = null;
            mac = new byte[8];
            try
            {
                byte[] len = new byte[2];
                len[0] = data[0];
                len[1] = data[1];
                string slen = MakeHex(len);
                int ilen = int.Parse(slen, System.Globalization.NumberStyles.AllowHexSpecifier);

                byte[] sessiondata = new byte[ilen];
                Buffer.BlockCopy(data, 2, sessiondata, 0, ilen);
                List<TLVClass> sessionTlv = ParseTLVData(sessiondata);
                bool bKSNData = false;
                for (int i = 0; i < sessionTlv.Count; i++)
                {
                    if (sessionTlv[i].Tag == "DFDF54")
                    {
                        ksn = sessionTlv[i].Value;
                        bKSNData = true;
                    }
                }

                string sksn = "";
                if (bKSNData)
                {
                    sksn = MakeHex(ksn);
                }

                byte[] des = new byte[data.Length - 4];
                Buffer.BlockCopy(data, 0, des, 0, des.Length);

                int padcount = 0;
                if (des.Length != 0)
                {
                    if (des.Length % 8 > 0)
                    {
                        padcount = 8 - (des.Length % 8);
                    }
                }
                byte[] pad = new byte[des.Length + padcount];
                Array.Copy(des, pad, des.Length);

                outbuffer = pad;
                mac = new byte[4];
            }
            catch (Exception exc)
            {
                throw new Exception("Error while parsing buffer to evaluate KSN and MAC\n" +
                        exc.Message);
            }
        }

        /// <summary>
        /// May be raised off the UI thread. In that case it posts itself back with BeginInvoke and
        /// returns, and the work is done on the UI thread. Status 0 with no key reports an unknown
        /// RID. Status 0 with a key unpacks the two-byte-length TLV and takes tag DFDF3F. Any
        /// non-zero status shows the failure text in red.
        /// </summary>
        public virtual void pp_GetCAPublicKeyCompleteEvent(byte opStatus, byte[] securedKey)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GetCAPublicKeyCompleteEventHandler(pp_GetCAPublicKeyCompleteEvent), new object[] { opStatus, securedKey });
            }
            else
            {

                if (opStatus == 0x00 && securedKey == null)
                {
                    richtxtCAPublicKey.Clear();
                    richtxtCAPublicKey.Text = "This RID doesnt exist. Please try another RID";
                    richtxtCAPublicKey.ForeColor = Color.Red;
                }

                if (opStatus == 0x00 && securedKey != null)
                {
                    try
                    {
                        byte[] cakeydata = null;

                        byte[] len = new byte[2];
                        len[0] = securedKey[0];
                        len[1] = securedKey[1];
                        string slen = MakeHex(len);
                        // The two-byte prefix is read as big-endian hex, the same way
                        // ParseInBuffer reads it: 0x00,0x40 gives 64 bytes of TLV starting at
                        // offset 2.
                        int ilen = int.Parse(slen, System.Globalization.NumberStyles.AllowHexSpecifier);
                        byte[] Contents = new byte[ilen];
                        Buffer.BlockCopy(securedKey, 2, Contents, 0, ilen);

                        List<TLVClass> tlvcontents = ParseTLVData(Contents);

                        for (int i = 0; i < tlvcontents.Count; i++)
                        {
                            // If DFDF3F occurs more than once, the last one wins, because the loop
                            // does not stop early.
                            if (tlvcontents[i].Tag == "DFDF3F")
                            {
                                cakeydata = tlvcontents[i].Value;

                            }
                        }

                        richtxtCAPublicKey.Clear();
                        richtxtCAPublicKey.ForeColor = Color.Black;

                        // In AllKeys mode the raw value goes to GetPKeys. Otherwise it is shown as
                        // hex and then passed to GetPKeyData.
                        if (Operation == Operationtype.AllKeys)
                        {
                            GetPKeys(cakeydata);
                        }
                        else
                        {
                            richtxtCAPublicKey.Text = MakeHex(cakeydata, 0, cakeydata.Length);
                            GetPKeyData(cakeydata);
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (opStatus != 0x00)
                {
                    richtxtCAPublicKey.Clear();
                    richtxtCAPublicKey.Text = "Command failed with Operation Status = " + opStatus;
                    richtxtCAPublicKey.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Returns true when first is a prefix of second, so an empty first matches anything.
        /// Returns false when first is longer or a byte differs. A null argument ends in the
        /// rethrown Exception.
        /// </summary>
        private bool CompareArray(byte[] first, byte[] second)
        {
            bool compareresult = false;
            try
            {
                if (first.Length <= second.Length)
                {
                    for (int i = 0; i < first.Length; i++)
                    {
                        if (first[i] != second[i])
                            return false;
                    }

                    compareresult = true;
                    return compareresult;
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error  while converting byte array to Hex string\n" +
                    exc.Message);
            }
            return compareresult;
        }

        /// <summary>
        /// Walks the top-level TLV and, for each F9, F0 or 70 container, collects the inner tags
        /// into the out parameters. A later occurrence of a tag replaces an earlier one. If an F8
        /// block supplied encrypted data, that data is decrypted, trimmed of pad bytes and parsed.
        /// Its F4 and F5 values, and the F2 to F5 values inside its FC container, replace those
        /// found in the clear.
        /// </summary>
        private void ParseEMVData(byte[] data, out EMVStatus emvstatus, out EMVAdditionalStatus emvAdditionalStatus, out byte[] batchdata, out byte[] reversaldata, out byte[] merchantdata, out byte[] msrdata, out byte[] pindata, out byte[] msrksndata, out byte[] msrenctype, out byte[] cardstatus, out byte[] arqcdata)
        {
            List<TLVClass> TLV = ParseTLVData(data);
            List<TLVClass> emvtlv = null;
            List<TLVClass> enctlv = null;
            List<TLVClass> issueenctlv = null;
            emvstatus = EMVStatus.ACCEPT;
            emvAdditionalStatus = EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
            batchdata = null;
            reversaldata = null;
            merchantdata = null;
            msrdata = null;
            pindata = null;
            msrksndata = null;
            msrenctype = null;
            cardstatus = null;
            arqcdata = null;

            // Set when a tag 70 container is seen. It decides later whether arqcdata is the whole
            // input or only the decrypted part.
            bool isarqc = false;

            byte[] KSN = null;
            byte[] enctype_issue = null;
            int padbytes = 0;
            byte[] encryptedData = null;

            try
            {
                if (TLV.Count > 0)
                {
                    for (int tlvcount = 0; tlvcount < TLV.Count; tlvcount++)
                    {
                        if (TLV[tlvcount].Tag == "F9")
                        {
                            //Parse EMV Container
                            emvtlv = ParseTLVData(TLV[tlvcount].Value);
                        }

                        if (TLV[tlvcount].Tag == "F0")
                        {
                            //This is a container containing EMV Clear text data. Sent instead of container F9.
                            //The driver should still return F9 so the application is unaware of any difference
                            //Parse EMV Container
                            emvtlv = ParseTLVData(TLV[tlvcount].Value);
                        }
                        else if (TLV[tlvcount].Tag == "70")
                        {
                            emvtlv = ParseTLVData(TLV[tlvcount].Value);
                            isarqc = true;
                        }

                        if (emvtlv.Count > 0)
                        {
                            for (int emvcount = 0; emvcount < emvtlv.Count; emvcount++)
                            {
                                switch (emvtlv[emvcount].Tag)
                                {
                                    case "F1":
                                        List<TLVClass> emvstatustlv = null;
                                        byte[] emvstatusdata = emvtlv[emvcount].Value;
                                        emvstatustlv = ParseTLVData(emvstatusdata);
                                        if (emvstatustlv.Count > 0)
                                        {
                                            for (int emvstatuscount = 0; emvstatuscount < emvstatustlv.Count; emvstatuscount++)
                                            {
                                                switch (emvstatustlv[emvstatuscount].Tag)
                                                {
                                                    // The status code is the first byte of DFDF1A. The
                                                    // additional status is the whole DFDF1B value,
                                                    // converted to a 64-bit number before the cast.
                                                    case "DFDF1A":
                                                        //Get Status code
                                                        emvstatus = (EMVStatus)emvstatustlv[emvstatuscount].Value[0];
                                                        break;
                                                    case "DFDF1B":
                                                        emvAdditionalStatus = (EMVAdditionalStatus)ConvertByteArrayToUInt64(emvstatustlv[emvstatuscount].Value);
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    case "F7":
                                        merchantdata = emvtlv[emvcount].Value;
                                        break;
                                    case "F8":
                                        //Get Encrpyted data containing clear text contents within tag F9 (Batch/EVRecords)
                                        List<TLVClass> enctag_issue = null;
                                        byte[] encissue_data = emvtlv[emvcount].Value;
                                        enctag_issue = ParseTLVData(encissue_data);
                                        if (enctag_issue.Count > 0)
                                        {
                                            for (int count_issue = 0; count_issue < enctag_issue.Count; count_issue++)
                                            {
                                                switch (enctag_issue[count_issue].Tag)
                                                {
                                                    case "DFDF59":
                                                        //Get Encrypted encissuedata for batch and EV Decryption
                                                        encryptedData = enctag_issue[count_issue].Value;
                                                        break;
                                                    case "DFDF56":
                                                        //Get Encrypted encissue KSN for batch and EV Decryption
                                                        KSN = enctag_issue[count_issue].Value;
                                                        break;
                                                    case "DFDF57":
                                                        //Get Encrypted issue Enc_Type for batch and EV Decryption
                                                        enctype_issue = enctag_issue[count_issue].Value;
                                                        break;
                                                    case "DFDF58":
                                                        //Get encissues pad bytes for batch and EV Decryption
                                                        padbytes = Convert.ToInt32(enctag_issue[count_issue].Value[0]);
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    case "F2":
                                        batchdata = emvtlv[emvcount].Value;
                                        break;
                                    case "F4":
                                        msrdata = emvtlv[emvcount].Value;
                                        break;
                                    case "F5":
                                        pindata = emvtlv[emvcount].Value;
                                        break;
                                    case "F3":
                                        reversaldata = emvtlv[emvcount].Value;
                                        break;
                                    case "DFDF50":
                                        msrksndata = emvtlv[emvcount].Value; //0008
                                        break;
                                    case "DFDF51":
                                        msrenctype = emvtlv[emvcount].Value; //0009
                                        break;
                                    case "DFDF52":
                                        cardstatus = emvtlv[emvcount].Value;
                                        break;
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                throw new Exception("Error  while parsing EMV Data buffer\n" +
                   exc.Message);
            }
            // Decryption runs only when DFDF59 was found. The KSN and type are passed exactly as
            // collected, and they may be null if their tags were missing.
            if (encryptedData != null)
            {
                byte[] fcData = null;
                byte[] decrypted = DecryptData(encryptedData, KSN, enctype_issue);
                //Add to remove the pad bytes before continueing with TLV extraction
                byte[] clearData = new byte[decrypted.Length - padbytes];
                Buffer.BlockCopy(decrypted, 0, clearData, 0, clearData.Length);

                if (isarqc)
                {
                    //Contains F1, F7, F8 tags and PIN Block, 
                    // but the encrypted buffer just contains F9 for GPO and individual ACCEPT, 
                    //so need to adjust accordingly
                    arqcdata = data;
                }
                else
                {
                    //For GPO or Settlement
                    arqcdata = clearData;
                }
                enctlv = ParseTLVData(clearData);
                if (enctlv.Count > 0)
                {
                    for (int tlvcount = 0; tlvcount < enctlv.Count; tlvcount++)
                    {
                        switch (enctlv[tlvcount].Tag)
                        {
                            case "FC":
                                fcData = enctlv[tlvcount].Value;
                                break;
                            case "F4":
                                msrdata = enctlv[tlvcount].Value;
                                break;
                            case "F5":
                                pindata = enctlv[tlvcount].Value;
                                break;
                        }
                    }
                }
                if (fcData != null)
                {
                    issueenctlv = ParseTLVData(fcData);
                    if (issueenctlv.Count > 0)
                    {
                        for (int tlvcount = 0; tlvcount < issueenctlv.Count; tlvcount++)
                        {
                            switch (issueenctlv[tlvcount].Tag)
                            {
                                case "F2":
                                    batchdata = issueenctlv[tlvcount].Value; //0001
                                    break;
                                case "F3":
                                    reversaldata = issueenctlv[tlvcount].Value; //0000
                                    break;
                                case "F4":
                                    msrdata = issueenctlv[tlvcount].Value; //0002
                                    break;
                                case "F5":
                                    pindata = issueenctlv[tlvcount].Value; //0003
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ParseEMVData passes in the DFDF59 payload, the DFDF56 KSN and the DFDF57 type. The
        /// returned array has the same length as EncData, and the caller trims padbytes from its
        /// end.
        /// </summary>
        private byte[] DecryptData(byte[] EncData, byte[] EncTransdataKSN, byte[] EncTransdataEncType)
        {

            byte[] deccarddata = new byte[EncData.Length];



            return deccarddata;
        }

        /// <summary>
        /// Works out the padding that brings Data to a multiple of 8 bytes and returns a buffer of
        /// that length. For example, 13 bytes gives padcount 3 and a 16-byte result, while 16 bytes
        /// or an empty array gives no padding.
        /// </summary>
        private byte[] EncryptData(byte[] Data, byte[] TransdataKSN, byte[] TransdataEncType)
        {
            int padcount = 0;

            //--------variables used for message and pad
            if (Data.Length != 0)
            {
                if (Data.Length % 8 > 0)
                {
                    padcount = 8 - (Data.Length % 8);
                }
            }

            // DES Packages are not supported 
            byte[] encdata = new byte[Data.Length + padcount];

            return encdata;
        }
    }
}
