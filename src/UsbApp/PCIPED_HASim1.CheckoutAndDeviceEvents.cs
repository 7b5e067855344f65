/*
 * Drives a sample checkout on the pp device and handles the device's completion callbacks for the
 * form. The Start button runs SwipeCard, then optionally PaymentSelect and ConfirmAmount, then one
 * of several PIN scenarios chosen by radio buttons, and ends with a display message. SwipeCard
 * stores the card in the shared cd field and sends encrypted PAN data to decryptService. The event
 * handlers first move onto the UI thread, then decode device buffers with ParseTLVData, which
 * every parser here depends on. The EMV handler checks a 4-byte MAC through ParseInBuffer, unpacks
 * nested containers with ParseEMVData and, in local mode, answers with a fixed acquirer response.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using MTPPSCRANET;
using System.IO;
using System.Drawing;
using UsbApp;
using System.Security;
using Newtonsoft.Json;

namespace UsbApp
{
    public partial class PCIPED_HASim1 : Form
    {
        /// <summary>
        /// Blocks on requestCardSync and returns the card data. CardOperationStatus is 0 on
        /// success, 1 or 3 after a cancellation (which calls Cancelled), and 0xFF when the device
        /// call itself returned nonzero, so callers only need to test for 0. On success with PAN
        /// data, the PAN is decrypted through decryptService, cut to the part before '=' with
        /// leading ';' removed, and stored in SimulatorPAN.
        /// </summary>
        private CARD_DATA SwipeCard(int option) // 1 = Magstripe, 2 = EMV contact, 4 = EMV contactless
        {
            CARD_DATA cd = new CARD_DATA();
            int iStatus = 0;
            // The call fills the reference arguments: cd with the read and iStatus with a status.
            // ret is the call's own result.
            int ret = pp.requestCardSync(25, option, 1, ref cd, ref iStatus);
            // Repeats the request while the call succeeded and the operation finished but the read
            // was unclean, meaning a nonzero CardStatus or a track status above 1. A failed call
            // or a cancelled operation ends the loop. The retry passes 3 instead of the original
            // option.
            while (ret == 0 && cd.CardOperationStatus == 0 && (cd.CardStatus != 0 || cd.Track1Status > 1 || cd.Track2Status > 1))
            {
                // The card was not read cleanly; ask for it again.
                ret = pp.requestCardSync(25, 3, 1, ref cd, ref iStatus);
            }

            if (ret != 0)
            {
                // 0xFF marks a failed device call, so the caller's CardOperationStatus == 0 test
                // treats it like any other failure.
                cd.CardOperationStatus = 0xFF;
            }
            else if (cd.CardOperationStatus == 1 ||
                     cd.CardOperationStatus == 3)
            {
                // Statuses 1 and 3 are both handled as a cancellation. Any other nonzero status
                // falls through and is returned unchanged.
                this.Cancelled();
            }
            else if (cd.CardOperationStatus == 0)
            {
                // Without PAN data the decrypt step is skipped, but the card is still stored and
                // displayed.
                if (!string.IsNullOrEmpty(cd.PANInfo))
                {
                    int iStatusCode = 0;
                    // The device configuration decides which key type the decrypt service must
                    // use.
                    byte[] devconfig = this.pp.requestDeviceConfiguration(ref iStatusCode);
                    // Bit 1 of configuration byte 1 picks the key type. For 0x06, (0x06 & 0x02) >>
                    // 1 is 1, which gives Variant; for 0x04 it is 0, which gives AES.
                    byte BDKKeyVarient = (byte)((devconfig[1] & 0x02) >> 1);

                    // Decrypt the output of a "Pass-through" swipe.
                    DecryptService.DecryptRequest req = new UsbApp.DecryptService.DecryptRequest()
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DemoUserCode",
                            Password = "Password",
                            Username = "DemoUser"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = BDKKeyVarient == 1 ? DecryptService.KeyVariantEnum.Variant : DecryptService.KeyVariantEnum.AES,
                        KSN = cd.KSN,
                        EncryptedData = cd.PANInfo
                    };

                    // Blocking call to the decryption service. An exception here propagates out of
                    // SwipeCard.
                    DecryptService.DecryptResponse resp = this.decryptService.DecryptData(req);
                    // The service returns hex text, which is turned back into bytes and read as
                    // ASCII track text.
                    byte[] data = HexToByteArray(resp.DecryptedData);
                    string parsedStr = Encoding.ASCII.GetString(data);
                    // Keeps only the text before the first '=', so ";ABC=XYZ" becomes ";ABC" here
                    // and "ABC" after the trim below. Without '=' the whole string is kept.
                    if (parsedStr.Contains("="))
                    {
                        string[] strarr = parsedStr.Split('=');
                        parsedStr = strarr[0];
                    }

                    // TrimStart removes every leading ';', not just one.
                    SimulatorPAN = parsedStr.TrimStart(';');
                }
                // Stores the card in the shared field that b_clear later clears.
                this.cd = cd;

                // BeginInvoke queues the display on the form's UI thread and returns at once. The
                // lambda captures the local cd, which is the same object just stored in the field.
                this.BeginInvoke(new Action(() => { this.DisplayCardData(cd); }));
            }

            return cd;
        }

        /// <summary>
        /// Shows a fixed amount on the device and waits for the cardholder's answer. Returns true
        /// only for one of the two accepted response bytes.
        /// </summary>
        private bool ConfirmAmount()
        {
            int iStatus = 0;
            byte cresp = 0;
            // 0x67 and the amount text are passed as they are. The iStatus from this call is
            // overwritten by the next call, so only the confirmation status is checked.
            this.pp.setAmount(0x67, "1,234.56", ref iStatus);
            this.pp.confirmAmountSync(25, 1, ref cresp, ref iStatus);
            // Statuses 1 and 3 count as cancellation. Any other nonzero status returns false
            // without calling Cancelled.
            if (iStatus == 1 ||
                iStatus == 3)
            {
                this.Cancelled();
            }
            else if (iStatus == 0)
            {
                if (cresp == 0x72 ||
                    cresp == 0x32)   // 'r' or '2' (Yes or Yes)
                {
                    return true;
                }

                // Any answer other than the two accepted bytes is treated as a refusal and cancels
                // the session.
                this.Cancelled();
            }

            return false;
        }

        /// <summary>
        /// Asks the cardholder to choose credit or debit and returns "Credit", "Debit", or "" when
        /// the choice failed or was cancelled. Cancelled is called on every path that yields no
        /// choice, including an unexpected status.
        /// </summary>
        private string PaymentSelect()
        {
            int iStatus = 0;
            byte response = 0;
            // The chosen key comes back in response, and iStatus reports whether the selection
            // finished.
            this.pp.selectCreditDebitSync(25, 1, ref response, ref iStatus);
            if (iStatus == 1 ||
                iStatus == 3)
            {
                this.Cancelled();
            }
            else if (iStatus == 0)
            {
                if (response == 0x71 || 
                    response == 0x31)   // 'q' or '1' (Credit or Credit)
                {
                    return "Credit";
                }
                if (response == 0x74 || 
                    response == 0x33)   // 't' or '3' (Debit or Debit)
                {
                    return "Debit";
                }

                // An unrecognised key cancels, just like a device error.
                this.Cancelled();
            }
            else
            {
                this.Cancelled();
            }

            // The empty string is the failure value. btnStart_Click treats anything other than
            // "Credit" or "Debit" as a failed step.
            return "";
        }

        /// <summary>
        /// Runs the whole sample transaction through ThreadExecute with three actions: a reset
        /// step, the main flow and a step that re-enables the buttons. Nothing happens when no
        /// device object exists.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)  // Start Button
        {
            int iStatusCode = 0;

            if (this.pp == null) {
                return;
            }

            // The radio buttons are read here, on the click, and captured by the lambdas below, so
            // the flow uses the choices made when Start was pressed. With rad_Bank checked,
            // payment selection and amount confirmation are skipped and a PIN is always asked for.
            bool needSelectPayment = !this.rad_Bank.Checked;
            bool invalidPin = rad_Invalid.Checked;
            bool retryPin = rad_Retry.Checked;
            bool decline = rad_Declined.Checked;
            // Cleared only when the cardholder picks credit. Debit and the rad_Bank path keep the
            // PIN step.
            bool needPin = true;

            this.ThreadExecute(new Action(() =>     // Reset everything
                {
                    this.SetColor(Color.Black);
                    this.ClearDataBlock();
                    // Ends any earlier session before the new one starts.
                    EndSession();   // End any currently running transaction.
                    DisableButtons();
                }),
                new Action(() =>   // Main Flow
                {
                    bool result = true;
                    // Option 1 requests a magstripe swipe. Any nonzero CardOperationStatus,
                    // including the 0xFF device-failure marker, stops every later step.
                    result = (this.SwipeCard(1).CardOperationStatus == 0);

                    if (result && needSelectPayment)
                    {
                        string paymentSelection = this.PaymentSelect();

                        // Credit and debit both confirm the amount and differ only in whether the
                        // PIN step follows. A failed or cancelled selection returns "" and ends
                        // the flow.
                        if (paymentSelection == "Credit") // Credit Selected
                        {
                            result = this.ConfirmAmount();
                            needPin = false; // No PIN needed for Credit 
                        }
                        else if (paymentSelection == "Debit") // Debit Selected
                        {
                            result = this.ConfirmAmount();
                        }
                        else
                        {
                            result = false;
                        }
                    }

                    // The four PIN scenarios are exclusive and are checked in order: invalid,
                    // retry, declined, then the normal single entry. When no PIN is needed, the
                    // last else-if shows the closing message directly.
                    if (result && needPin)
                    {
                        // This is a Sample anyhow :)
                        // Assume Invalid pin if invalidPin Radio Button is selected
                        if (invalidPin)
                        {
                            // extractPIN reads each prompt's PIN, but the value is discarded. Only
                            // OpStatus decides whether prompting continues.
                            PIN_DATA pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.EnterPin);
                            extractPIN(pd); // Assume Invalid pin if invalidPin Radio Button is selected

                            // The post-decrement test passes for 3, 2 and 1, so at most three
                            // re-entry prompts follow the first, four in all. A nonzero OpStatus,
                            // such as a cancel, ends the loop sooner.
                            int emtpyEntrys = 3;    // Allow up to 3 re-entries, just the invalid PIN portion. 
                            while (pd.OpStatus == 0 && emtpyEntrys-- > 0)
                            {
                                pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.ReenterPIN);
                                extractPIN(pd);
                            }

                            // The message is shown only when the last prompt finished normally.
                            // result stays true on this path.
                            if (pd.OpStatus == 0)
                            {
                                // Tell the user.
                                pp.setDisplayMessageSync(
                                    5,
                                    5,
                                    ref iStatusCode);
                            }
                        }

                        // check if we need to retry for valid PIN
                        else if (retryPin)
                        {
                            // Two entries are collected. The second prompt is skipped if the first
                            // did not finish with OpStatus 0, which leaves sSecondPIN empty.
                            PIN_DATA pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.EnterPin);
                            string sFirstPIN = extractPIN(pd);
                            string sSecondPIN = "";

                            if (pd.OpStatus == 0)
                            {
                                pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.ReenterPIN);
                                sSecondPIN = extractPIN(pd);
                            }

                            if (pd.OpStatus == 0)
                            {
                                // The comparison picks which of the two display messages is shown
                                // and also becomes the flow's result.
                                result = (sFirstPIN != sSecondPIN);

                                if (result)
                                {
                                    // The message id depends on whether payment selection was
                                    // used, the same choice the normal branch makes.
                                    pp.setDisplayMessageSync(
                                        5,
                                        needSelectPayment ? 1 : 4,
                                        ref iStatusCode);
                                }
                                else
                                {
                                    pp.setDisplayMessageSync(
                                        5,
                                        5,
                                        ref iStatusCode);
                                }
                            }
                        }

                        // check if we need to decline PIN
                        else if (decline)
                        {
                            // This is a Sample anyhow :)
                            // Just execute one loop and terminate it with a decline
                            PIN_DATA pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.EnterPin);

                            // This scenario always ends in failure, whatever was entered, and
                            // shows message 2 like the declined no-PIN path.
                            result = false;

                            // Tell the user.
                            pp.setDisplayMessageSync(
                                5,
                                2,
                                ref iStatusCode);
                        }
                        else
                        {
                            // This is a Sample anyhow :)
                            // Just execute one loop and terminate it, so the caller gets the input
                            PIN_DATA pd = this.GetPINSync(PCIPED_HASim_Sample.PinMsg.EnterPin);
                            // Here the result is simply whether the single entry finished
                            // normally. The closing message is shown either way.
                            extractPIN(pd);
                            result = (pd.OpStatus == 0);

                            // Just one PIN entry, then complete the transaction.
                            pp.setDisplayMessageSync(
                                5,
                                needSelectPayment ? 1 : 4,
                                ref iStatusCode);
                        }
                    }
                    else if (result) //no pin
                    {
                        // Tell the user.
                        if (decline)
                        {
                            // Reached only for credit, which skips the PIN. The declined radio
                            // button still selects the decline message.
                            pp.setDisplayMessageSync(
                                5,
                                2,
                                ref iStatusCode);
                        }
                        else
                        {
                            pp.setDisplayMessageSync(
                                5,
                                1,
                                ref iStatusCode);
                        }
                    }
                }),
                new Action(() => { this.EnableButtons(); })
            );
        }

        /// <summary>
        /// Cancels whatever the device is doing and clears the data view. Only an IPADException is
        /// caught and shown; other exceptions propagate to the caller.
        /// </summary>
        private void b_stop_Click(object sender, EventArgs e)
        {
            try
            {
                pp.cancelOperation();
                this.ClearDataBlock();
                // Re-enables Start here as well as in the flow's final step.
                btnStart.Enabled = true;
            }
            catch (IPADException ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Clears both the displayed data and the card object stored by SwipeCard.
        /// </summary>
        private void b_clear(object sender, EventArgs e)
        {
            this.ClearDataBlock();
            this.cd.clear();
        }

        /// <summary>
        /// Fills the active signature bitmap with grey and invalidates its panel so it repaints.
        /// The check passes when either bitmap exists, so IsEMVSig must point to one that is not
        /// null.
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

                // RGB 150,150,150 is the blank signature background.
                g.Clear(Color.FromArgb(150, 150, 150));

                // The Graphics object holds a native handle, so it is released as soon as drawing
                // is done.
                g.Dispose();

                if (IsEMVSig)
                {
                    EMVSigPanel.Invalidate();
                }
                else
                {
                    sigpanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Writes signature points as byte pairs to temp.cap in the current directory, overwriting
        /// the file. The first pair is written alone. Each later line holds the point and its
        /// difference from the previous point: 10,20 then 7,25 gives "7, 25  ---  -3, 5", since
        /// byte subtraction yields an int. The array needs an even length of at least 2; an odd
        /// length throws before the writer is closed.
        /// </summary>
        private void WriteSigBlock(byte[] b)
        {
            TextWriter tw = new StreamWriter(@".\temp.cap");
            byte x = b[0], y = b[1], x1, y1;
            tw.WriteLine(x + ", " + y);
            for (int i = 2; i < b.Length; i += 2)
            {
                x1 = b[i]; y1 = b[i + 1];
                tw.WriteLine("{0}, {1}  ---  {2}, {3}", new object[] { x1, y1, x1 - x, y1 - y });
                x = x1;
                y = y1;
            }
            tw.Close();
        }

        #region IPAD Events

        /// <summary>
        /// Splits a device response into the parts needed for MAC checking. The first two bytes
        /// give the TLV payload length, and a DFDF54 element supplies ksn. outbuffer receives
        /// everything except the trailing 4 MAC bytes, zero-padded to a multiple of 8, and mac
        /// receives 4 bytes computed by decryptService. Any failure is rethrown as a plain
        /// Exception whose message includes the original one.
        /// </summary>
        private void ParseInBuffer(byte[] data, out byte[] ksn, out byte[] outbuffer, out byte[] mac)
        {
            ksn = null;
            outbuffer = null;
            // Sized 8 for the case where the service call is never reached. A successful call
            // replaces it with the 4 bytes decoded below.
            mac = new byte[8];

            try
            {
                byte[] len = { data[0], data[1] };
                // The two header bytes are read as one big-endian hex number: 0x01 0x2C gives
                // "012C", which is 300.
                int length = Int32.Parse(MakeHex(len), System.Globalization.NumberStyles.AllowHexSpecifier);
                byte[] lb = new byte[length];
                // Copies only the declared payload after the header. A length larger than the
                // buffer makes BlockCopy throw.
                Buffer.BlockCopy(data, 2, lb, 0, length);
                List<TLVClass> tlv = ParseTLVData(lb);

                bool KSNExists = false;
                for (int i = 0; i < tlv.Count; i++)
                {
                    // Each DFDF54 element replaces ksn, so the last one wins.
                    if (tlv[i].Tag == "DFDF54")
                    {
                        ksn = new byte[tlv[i].Value.Length];
                        ksn = tlv[i].Value;
                        KSNExists = true;
                    }
                }

                string KSNstr = "";
                DecryptService.KeyDerivationEnum buffertype = DecryptService.KeyDerivationEnum.KeyDerivationBulk;
                // With a KSN, the service is asked for future-key derivation using that KSN.
                // Without one it uses bulk derivation with an empty KSN string.
                if (KSNExists)
                {
                    buffertype = DecryptService.KeyDerivationEnum.KeyDerivationFutureKey;
                    KSNstr = MakeHex(ksn);
                }

                // Everything before the 4-byte MAC, header included, is what gets MACed. A buffer
                // shorter than 4 bytes gives a negative size and throws.
                byte[] sibuffer = new byte[data.Length - 4];    // drop the 4-byte MAC
                Buffer.BlockCopy(data, 0, sibuffer, 0, sibuffer.Length);

                int padlen = 0;
                if (sibuffer.Length != 0 &&
                    sibuffer.Length % 8 > 0)
                {
                    // Rounds up to the next multiple of 8: 21 bytes gives padlen 3 and a 24-byte
                    // buffer. Exact multiples and empty buffers get no padding.
                    padlen = 8 - (sibuffer.Length % 8);
                }

                byte[] forCMAC = new byte[sibuffer.Length + padlen];
                Array.Copy(sibuffer, forCMAC, sibuffer.Length);

                // The padded copy goes out to the caller, while the service below receives the
                // unpadded bytes.
                outbuffer = forCMAC;

                DecryptService.GenerateMACResponse resp = this.decryptService.GenerateMac(new DecryptService.GenerateMacRequest()
                {
                    Authentication = new DecryptService.Authentication()
                    {
                        CustomerCode = "YOUR_CUSTOMER_CODE",
                        Password = "Password",
                        Username = "YOUR_USERNAME"
                    },
                    BillingLabel = "?",
                    CustomerTransactionID = "?",
                    KSN = KSNstr,
                    KeyDerivationType = buffertype,
                    DataToMAC = MakeHex(sibuffer)
                });
                // The first 8 hex characters of the returned MAC become 4 bytes, matching the 4
                // MAC bytes at the end of the device buffer.
                mac = HexToByteArray(resp.MACedString.Substring(0, 8));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while parsing buffer to evaluate KSN and MAC" + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Receives the result of powering up the chip card. Off the UI thread it re-enters itself
        /// through the synchronous Invoke, so the calling thread waits until the text box is
        /// updated.
        /// </summary>
        public virtual void pp_PowerUpICCCompleteEvent(byte opStatus, byte[] ATR)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PowerUpICCCompleteEventHandler(this.pp_PowerUpICCCompleteEvent), (object) opStatus, (object) ATR);
                return;
            }
            if (opStatus == 0)
            {
                txtATRData.ForeColor = Color.Black;

                // Note that the ATR returned from the device is ENCRYPTED, and must be decrypted.
                byte[] data = cmac.DecryptData(SessionKey, SessionCMACKey, ATR);
                // The decrypted ATR is shown as hex. Exceptions from the decryption are not caught
                // here.
                txtATRData.Text = MakeHex(data, 0, data.Length);
            }
            else
            {
                txtATRData.Text = "Command failed with Operation Status = " + opStatus.ToString() + " and Card Status = ?)";
                txtATRData.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Follows the same pattern as the power-up handler, for the response to an APDU. It
        /// marshals with Invoke, decrypts with the session keys on success, and otherwise shows the
        /// failing status in red.
        /// </summary>
        public virtual void pp_SetGetICCAPDUCompleteEvent(byte opStatus, byte[] securedAPDU)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SendGetICCAPDUCompleteEventHandler(this.pp_SetGetICCAPDUCompleteEvent), (object) opStatus, (object) securedAPDU);
                return;
            }
            if (opStatus == 0)
            {
                // Note that the securedAPDU returned from the device is ENCRYPTED, and must be decrypted.
                byte[] data = cmac.DecryptData(SessionKey, SessionCMACKey, securedAPDU);

                this.richtxtAPDU.Clear();
                this.richtxtAPDU.ForeColor = Color.Black;
                this.richtxtAPDU.Text = MakeHex(data, 0, data.Length);
            }
            else
            {
                this.richtxtAPDU.Clear();
                this.richtxtAPDU.Text = "Command failed with Operation Status = " + opStatus.ToString();
                this.richtxtAPDU.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Receives a CA public key for a requested RID, using BeginInvoke so the calling thread
        /// does not wait. The three status checks are independent: status 0 with no data reports an
        /// unknown RID, status 0 with data extracts the DFDF3F key, and any other status shows the
        /// failure.
        /// </summary>
        public virtual void pp_GetCAPublicKeyCompleteEvent(byte opStatus, byte[] securedKey)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GetCAPublicKeyCompleteEventHandler(this.pp_GetCAPublicKeyCompleteEvent), (object) opStatus, (object) securedKey);
                return;
            }
            if (opStatus == 0 && securedKey == null)
            {
                this.richtxtCAPublicKey.Clear();
                this.richtxtCAPublicKey.Text = "This RID doesnt exist. Please try another RID";
                this.richtxtCAPublicKey.ForeColor = Color.Red;
            }
            if (opStatus == 0 && securedKey != null)
            {
                try
                {
                    byte[] key = null;
                    byte[] header = { securedKey[0], securedKey[1] };
                    // The first two bytes give the TLV payload length as a big-endian hex number,
                    // as in ParseInBuffer.
                    int payloadlen = Int32.Parse(MakeHex(header), System.Globalization.NumberStyles.AllowHexSpecifier);

                    byte[] payload = new byte[payloadlen];
                    Buffer.BlockCopy(securedKey, 2, payload, 0, payloadlen);

                    List<TLVClass> tlv = ParseTLVData(payload);

                    for (int i = 0; i < tlv.Count; i++)
                    {
                        // Each DFDF3F element replaces the previous one, so the last wins. If
                        // there is none, key stays null.
                        if (tlv[i].Tag == "DFDF3F")
                        {
                            key = new byte[tlv[i].Value.Length];
                            key = tlv[i].Value;
                        }
                    }

                    this.richtxtCAPublicKey.Clear();
                    this.richtxtCAPublicKey.ForeColor = Color.Black;

                    // Operation 5 passes the key to GetPKeys without showing it. Any other
                    // operation shows it as hex and hands it to GetPKeyData; there a null key
                    // makes key.Length throw, and the message box below reports it.
                    if (this.Operation == 5)
                    {
                        this.GetPKeys(key);
                    }
                    else
                    {
                        this.richtxtCAPublicKey.Text = MakeHex(key, 0, key.Length);
                        this.GetPKeyData(key);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (opStatus != 0)
            {
                this.richtxtCAPublicKey.Clear();
                this.richtxtCAPublicKey.Text = "Command failed with Operation Status = " + opStatus;
                this.richtxtCAPublicKey.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Returns true when every byte of first equals the byte at the same position in second, so
        /// first may be a prefix of second. A longer first returns false. Two empty arrays match,
        /// and a null argument throws, which is rethrown with a general message.
        /// </summary>
        private bool CompareArray(byte[] first, byte[] second)
        {
            bool flag = false;
            try
            {
                if (first.Length <= second.Length)
                {
                    for (int i = 0; i < first.Length; i++)
                    {
                        if (first[i] != second[i])
                        {
                            return false;
                        }
                    }
                    flag = true;
                    return flag;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error  while converting byte array to Hex string" + "\n" + ex.Message);
            }
            return flag;
        }

        /// <summary>
        /// Accepts only digits and lowercase a to f. Uppercase hex letters and spaces return false,
        /// and an empty string returns true. char.IsDigit also accepts non-ASCII decimal digits.
        /// </summary>
        private bool OnlyHexInString(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (!char.IsDigit(ch) &&
                    ((ch < 'a') || (ch > 'f')))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Handles the device's EMV request data. After marshalling with BeginInvoke it does
        /// nothing when bStopSend is set. On success it shows the raw buffer, checks its MAC, and
        /// unpacks the FA container for MSR, PIN and transaction data. It then fills the grids,
        /// keeps the card PAN in EMVPan and, with radioLocal checked, sends a fixed approve or
        /// decline response. Errors inside the success path are shown in the response box.
        /// </summary>
        public virtual void pp_onEMVDataComplete(byte opStatus, byte[] arqc)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new OnEMVCompleteDataCompleteEvent(this.pp_onEMVDataComplete), (object) opStatus, (object) arqc);
                return;
            }
            if (this.bStopSend)
            {
                return;
            }
            if (opStatus == 0 && arqc == null)
            {
                this.richtxtAcqRequest.Clear();
                this.richtxtAcqRequest.Text = "No Data found";
                this.richtxtAcqRequest.ForeColor = Color.Red;
            }
            if (opStatus == 0 && arqc != null)
            {
                try
                {
                    byte[] ksn = null;
                    byte[] batchdata = null;
                    byte[] mac = null;

                    this.richtxtAcqRequest.Clear();
                    this.richtxtAcqRequest.ForeColor = Color.Black;
                    this.richtxtAcqRequest.Text = MakeHex(arqc, 0, arqc.Length);

                    // ksn stays null when the buffer has no DFDF54 element and is passed to
                    // ConstructAcqMsg below either way. batchdata starts as the padded buffer and
                    // is replaced when an FA element is found.
                    ParseInBuffer(arqc, out ksn, out batchdata, out mac);

                    byte[] recievedmac = new byte[4];
                    // The device's MAC is the buffer's last 4 bytes, and only the first 4 computed
                    // bytes are compared. Everything below runs only when they match.
                    Buffer.BlockCopy(arqc, arqc.Length - 4, recievedmac, 0, 4);
                    byte[] evaluatedmac = new byte[4];
                    Buffer.BlockCopy(mac, 0, evaluatedmac, 0, 4);
                    if (CompareArray(evaluatedmac, recievedmac))
                    {
                        byte[] header = { arqc[0], arqc[1] };
                        int payloadlen = Int32.Parse(MakeHex(header), System.Globalization.NumberStyles.AllowHexSpecifier);

                        byte[] payload = new byte[payloadlen];
                        Buffer.BlockCopy(arqc, 2, payload, 0, payloadlen);

                        List<TLVClass> tlv = ParseTLVData(payload);

                        for (int i = 0; i < tlv.Count; i++)
                        {
                            // FA is constructed, so ParseTLVData lists it next to its own
                            // children. Its whole value is passed to ParseEMVData.
                            if (tlv[i].Tag == "FA")
                            {
                                PCIPED_HASim_Sample.EMVStatus emvstat = PCIPED_HASim_Sample.EMVStatus.UNKNOWN;
                                PCIPED_HASim_Sample.EMVAdditionalStatus emvastat = PCIPED_HASim_Sample.EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
                                byte[] batchdata2 = null;
                                byte[] reversaldata2 = null;
                                byte[] merchantData2 = null;
                                byte[] msrData2 = null;
                                byte[] pinData2 = null;
                                byte[] msrKSN = null;
                                byte[] msrEncType = null;
                                byte[] cardStatus = null;
                                byte[] transData = null;

                                ParseEMVData(tlv[i].Value, out emvstat, out emvastat, out batchdata2, out reversaldata2, out merchantData2, out msrData2, out pinData2, out msrKSN, out msrEncType, out cardStatus, out transData);

                                // Decrypted transaction data from ParseEMVData wins. Otherwise the
                                // raw FA value is parsed as the EMV data below.
                                if (transData != null)
                                    batchdata = transData;
                                else
                                {
                                    batchdata = new byte[tlv[i].Value.Length];
                                    batchdata = tlv[i].Value;
                                }

                                this.richTextMSR.Clear();
                                this.richTextMSR.ForeColor = Color.Black;
                                if (msrData2 != null)
                                {
                                    this.richTextMSR.Text = MakeHex(msrData2, 0, msrData2.Length);
                                    this.tlvmsrdata = this.ParseTLVData(msrData2);
                                    var tag = GetTagTypePerOperationSelected();
                                    this.PopulateData(this.tlvmsrdata, this.GridViewMSRData, tag);
                                }
                                else
                                {
                                    this.tlvmsrdata = null;
                                    this.GridViewMSRData.DataSource = "";
                                    this.richTextMSR.Clear();
                                }

                                this.richTxtPinData.Clear();
                                this.richTxtPinData.ForeColor = Color.Black;
                                if (pinData2 != null)
                                {
                                    this.richTxtPinData.Text = MakeHex(pinData2, 0, pinData2.Length);
                                    this.tlvpindata = this.ParseTLVData(pinData2);
                                    var tag = GetTagTypePerOperationSelected();
                                    this.PopulateData(this.tlvpindata, this.GridViewPinData, tag);
                                }
                                else
                                {
                                    this.tlvpindata = null;
                                    this.GridViewPinData.DataSource = "";
                                    this.richTxtPinData.Clear();
                                }
                            }
                        }

                        string resp = string.Empty;
                        // Parsed once for both the PAN search and the grid. If batchdata is still
                        // the padded buffer, it is parsed as TLV as it stands.
                        List<TLVClass> tlvEMVData = this.ParseTLVData(batchdata);

                        if (tlvEMVData.Count > 0)
                        {
                            for (int k = 0; k < tlvEMVData.Count; k++)
                            {
                                string tag = tlvEMVData[k].Tag;
                                if (tag == "5A")
                                {
                                    byte[] panBuffer = tlvEMVData[k].Value;

                                    // Takes 12 characters starting at offset 3 of the string form
                                    // of the 5A value and converts them back to bytes. A shorter
                                    // value makes Substring throw, which lands in the catch below.
                                    // Each 5A element overwrites EMVPan.
                                    string pan = ByteArrayToString(panBuffer).Substring(3, 12);

                                    this.EMVPan = HexToByteArray(pan);
                                }
                            }
                        }

                        var Tag = GetTagTypePerOperationSelected();
                        this.PopulateData(tlvEMVData, this.EMVAcqRequestGridView, Tag);

                        if (this.radioLocal.Checked)
                        {
                            if (this.radioApprove.Checked)
                            {
                                // Each response is a 70 template of length 4 holding one 8A
                                // element of two bytes. The approve and decline forms differ only
                                // in the last byte.
                                resp = "70 04 8A 02 30 30";     //Approve
                            }
                            else
                            {
                                resp = "70 04 8A 02 30 35";         //Decline
                            }

                            this.richtxtAcqResponse.ForeColor = Color.Black;
                            
                            // ConstructAcqMsg wraps the response together with the KSN from the
                            // request before it is sent.
                            byte[] intermediateResp = ConstructAcqMsg(ksn, HexToByteArray(resp));

                            // bStopSend is checked again here, so no response is sent once it is
                            // set, though the text box is still filled.
                            if (!this.bStopSend)
                            {
                                pp.sendAcquirerResponse(intermediateResp, intermediateResp.Length);
                            }
                            
                            this.richtxtAcqResponse.Text = resp;
                        }
                    }
                    else
                    {
                        this.richtxtAcqRequest.Clear();
                        this.richtxtAcqRequest.Text = "Command failed:MAC did not match";
                        this.richtxtAcqRequest.ForeColor = Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    this.richtxtAcqResponse.ForeColor = Color.Red;
                    this.richtxtAcqResponse.Text = ex.Message;
                }
            }
            // A nonzero status replaces the request box with the status; the success branch above
            // is not entered.
            if (opStatus != 0)
            {
                this.richtxtAcqRequest.Clear();
                this.richtxtAcqRequest.Text = "Command failed with Operation Status = " + opStatus;
                this.richtxtAcqRequest.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Unpacks an EMV container into its parts. The top-level tags F9, F0 and 70 each select a
        /// list of inner elements. F1 gives the status values, F8 the encrypted-block fields, and
        /// F2, F3, F4, F5, F7 and DFDF50 to DFDF52 are stored directly. When DFDF59 was found, the
        /// encrypted block is decrypted, and its F4 and F5, plus F2 to F5 inside FC, override the
        /// plain values. Outputs not found stay null, and the statuses default to ACCEPT and
        /// NO_ADDITIONAL_INFORMATION.
        /// </summary>
        private void ParseEMVData(byte[] data, 
            out PCIPED_HASim_Sample.EMVStatus emvstatus, 
            out PCIPED_HASim_Sample.EMVAdditionalStatus emvAdditionalStatus, 
            out byte[] batchdata, 
            out byte[] reversaldata, 
            out byte[] merchantdata, 
            out byte[] msrdata, 
            out byte[] pindata, 
            out byte[] msrksndata, 
            out byte[] msrenctype, 
            out byte[] cardstatus, 
            out byte[] arqcdata)
        {
            List<TLVClass> tlv = ParseTLVData(data);
            List<TLVClass> Final = null;
            List<TLVClass> otherdata = null;
            List<TLVClass> ARQCData = null;

            emvstatus = PCIPED_HASim_Sample.EMVStatus.ACCEPT;
            emvAdditionalStatus = PCIPED_HASim_Sample.EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
            batchdata = null;
            reversaldata = null;
            merchantdata = null;
            msrdata = null;
            pindata = null;
            msrksndata = null;
            msrenctype = null;
            cardstatus = null;
            arqcdata = null;

            bool ARQC = false;
            byte[] capan = null;
            byte[] IV = null;
            int lastblockZeroPadLen = 0;
            byte[] EncMsg = null;

            try
            {
                if (tlv.Count > 0)
                {
                    for (int i = 0; i < tlv.Count; i++)
                    {
                        if (tlv[i].Tag == "F9")
                        {
                            otherdata = ParseTLVData(tlv[i].Value);
                        }
                        
                        if (tlv[i].Tag == "F0")
                        {
                            otherdata = ParseTLVData(tlv[i].Value);
                        }
                        else if (tlv[i].Tag == "70")
                        {
                            otherdata = ParseTLVData(tlv[i].Value);
                            // ARQC records that the container was a 70 template, which later sets
                            // the first byte of the decrypted data.
                            ARQC = true;
                        }

                        // otherdata keeps the list from the most recent F9, F0 or 70 element, and
                        // any other top-level tag rescans that list. Before the first of them
                        // otherdata is null, so this check throws, and the catch below rethrows it
                        // with a general message.
                        if (otherdata.Count > 0)
                        {
                            for (int j = 0; j < otherdata.Count; j++)
                            {
                                switch (otherdata[j].Tag)
                                {
                                    case "F1":
                                        // The value holds DFDF1A with the one-byte status and
                                        // DFDF1B with the additional status.
                                        byte[] tagvalue = otherdata[j].Value;                       // 06 76 01 DFDF1A 01 FF DFDF1B 02 00 02
                                        List<TLVClass> otherinnerdata = ParseTLVData(tagvalue);     // DFDF1A 01 FF
                                        if (otherinnerdata.Count > 0)
                                        {
                                            for (int k = 0; k < otherinnerdata.Count; k++)
                                            {
                                                switch (otherinnerdata[k].Tag)
                                                {
                                                    case "DFDF1A":
                                                        // The first byte of DFDF1A is cast straight to
                                                        // EMVStatus.
                                                        emvstatus = (PCIPED_HASim_Sample.EMVStatus)otherinnerdata[k].Value[0];
                                                        break;
                                                    case "DFDF1B":
                                                        // ConvertByteArrayToUInt64 combines the bytes of
                                                        // DFDF1B, and the result is cast through int to the
                                                        // enum.
                                                        emvAdditionalStatus = (PCIPED_HASim_Sample.EMVAdditionalStatus)(int)ConvertByteArrayToUInt64(otherinnerdata[k].Value);
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    case "F7":
                                        merchantdata = otherdata[j].Value;
                                        break;
                                    case "F8":
                                        byte[] tagvalue1 = otherdata[j].Value;
                                        List<TLVClass> otherinnerdata1 = ParseTLVData(tagvalue1);
                                        if (otherinnerdata1.Count > 0)
                                        {
                                            for (int k = 0; k < otherinnerdata1.Count; k++)
                                            {
                                                switch (otherinnerdata1[k].Tag)
                                                {
                                                    case "DFDF59":
                                                        capan = otherinnerdata1[k].Value;
                                                        break;

                                                    case "DFDF56":
                                                        IV = otherinnerdata1[k].Value;
                                                        break;

                                                    case "DFDF57":
                                                        EncMsg = otherinnerdata1[k].Value;
                                                        break;

                                                    case "DFDF58":
                                                        // Only the first byte is used: the count of pad
                                                        // bytes to strip from the end of the decrypted
                                                        // block.
                                                        lastblockZeroPadLen = Convert.ToInt32(otherinnerdata1[k].Value[0]);
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    case "F2":
                                        batchdata = otherdata[j].Value;
                                        break;
                                    case "F4":
                                        msrdata = otherdata[j].Value;
                                        break;
                                    case "F5":
                                        pindata = otherdata[j].Value;
                                        break;
                                    case "F3":
                                        reversaldata = otherdata[j].Value;
                                        break;
                                    case "DFDF50":
                                        msrksndata = otherdata[j].Value;
                                        break;
                                    case "DFDF51":
                                        msrenctype = otherdata[j].Value;
                                        break;
                                    case "DFDF52":
                                        cardstatus = otherdata[j].Value;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error  while parsing EMV Data buffer" + "\n" + ex.Message);
            }
            // Decryption runs only when F8 held DFDF59. It sits outside the try, so its exceptions
            // are not wrapped.
            if (capan != null)
            {
                byte[] EncTrans = null;
                byte[] Payload = DecryptData(capan, IV, EncMsg);
                // Drops the trailing pad: a 48-byte payload with lastblockZeroPadLen 5 leaves 43
                // bytes. A pad larger than the payload gives a negative size and throws.
                byte[] Trans = new byte[Payload.Length - lastblockZeroPadLen];
                Buffer.BlockCopy(Payload, 0, Trans, 0, Trans.Length);  

                if (ARQC == true)
                {
                    arqcdata = Trans;
                    // arqcdata and Trans are the same array, so setting the first byte to 0x70
                    // also changes what ParseTLVData reads just below.
                    arqcdata[0] = 0x70;
                }
                else
                {
                    arqcdata = Trans;
                }

                // Elements found in the decrypted block overwrite msrdata and pindata from the
                // plain containers.
                ARQCData = ParseTLVData(Trans);

                if (ARQCData.Count > 0)
                {
                    for (int j = 0; j < ARQCData.Count; j++)
                    {
                        switch (ARQCData[j].Tag)
                        {
                            case "FC":
                                EncTrans = ARQCData[j].Value;
                                break;

                            case "F4":
                                msrdata = ARQCData[j].Value;
                                break;

                            case "F5":
                                pindata = ARQCData[j].Value;
                                break;
                        }
                    }
                }

                if (EncTrans != null)
                {
                    // FC holds the innermost elements, and its F2 to F5 values override every
                    // earlier source.
                    Final = ParseTLVData(EncTrans);
                    if (Final.Count > 0)
                    {
                        for (int j = 0; j < Final.Count; j++)
                        {
                            switch (Final[j].Tag)
                            {
                                case "F2":
                                    batchdata = Final[j].Value;
                                    break;

                                case "F3":
                                    reversaldata = Final[j].Value;
                                    break;

                                case "F4":
                                    msrdata = Final[j].Value;
                                    break;

                                case "F5":
                                    pindata = Final[j].Value;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Sends the data and KSN as hex to decryptService with the Variant key type and returns
        /// the decrypted bytes. Service errors propagate to the caller.
        /// </summary>
        private byte[] DecryptData(byte[] EncData, byte[] EncTransdataKSN, byte[] EncTransdataEncType)
        {
            DecryptService.DecryptRequest req = new UsbApp.DecryptService.DecryptRequest()
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "DemoUserCode",
                    Password = "Password",
                    Username = "DemoUser"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                KeyType = DecryptService.KeyVariantEnum.Variant,
                KSN = MakeHex(EncTransdataKSN),
                EncryptedData = MakeHex(EncData)
            };

            DecryptService.DecryptResponse resp = this.decryptService.DecryptData(req);
            byte[] data = HexToByteArray(resp.DecryptedData);

            return data;
        }

        /// <summary>
        /// Derives a DUKPT key from the KSN and the BDK typed in txtBDK, then triple-encrypts Data
        /// in CBC mode with a zero IV. The result is sized to Data rounded up to a multiple of 8:
        /// 13 bytes give 16, and 16 stay 16.
        /// </summary>
        private byte[] EncryptData(byte[] Data, byte[] TransdataKSN, byte[] TransdataEncType)
        {
            int plen = 0;
            byte[] newKey = new byte[8];
            byte[] newKsn = new byte[8];
            string zLog = string.Empty;

            byte[] ivec = new byte[8];
            byte[] inBDK = HexToByteArray(this.txtBDK.Text.Trim());
            // Fills newKey and newKsn, 8 bytes each, and zLog receives the library's log text.
            MTCrypto.MTCryptoLib.DUKPT_DeriveCurrentDataRequesteKey(TransdataKSN, inBDK, newKey, newKsn, ref zLog);

            // The 16-byte key is newKey followed by newKsn.
            byte[] key = new byte[newKey.Length + newKsn.Length];
            Buffer.BlockCopy(newKey, 0, key, 0, newKey.Length);
            Buffer.BlockCopy(newKsn, 0, key, newKey.Length, newKsn.Length);

            int padlen = 0;
            if (Data.Length != 0 &&
                Data.Length % 8 > 0)
            {
                padlen = 8 - (Data.Length % 8);
            }

            byte[] outbuffer = new byte[Data.Length + padlen];
            MTCrypto.MTCryptoLib.TripleEncryptDataCBC(key, ivec, Data, Data.Length, outbuffer, ref plen);
            return outbuffer;
        }

        #region General

        #region Parsing Methods

        /// <summary>
        /// Parses BER-style TLV bytes into a flat list of TLVClass entries, with the tag as
        /// uppercase hex text. A constructed tag does not skip its value, so its children follow it
        /// in the same list while the container entry also holds the whole value. Any error is
        /// rethrown as a plain Exception with each level's message appended.
        /// </summary>
        private List<TLVClass> ParseTLVData(byte[] d)
        {
            List<TLVClass> tlv = new List<TLVClass>();
            try
            {
                string tag = null;
                int vlen = 0;
                string lenv = null;
                byte[] value = null;
                int len = d.Length;
                int index = 0;
                int tempIndex = 0;
            
                // Stops before the last byte, so a lone trailing byte is ignored and arrays of 0
                // or 1 bytes give an empty list.
                while (index < d.Length - 1)
                {
                    tag = null;
                    tempIndex = ((int)d[index]) & 0x1f;
                    try
                    {
                        // Low five bits all set mean a multi-byte tag. The following bytes with
                        // bit 7 set continue it, and the first byte without it ends it, so DF DF
                        // 54 gives "DFDF54".
                        if (tempIndex == 0x1F)
                        {
                            tag += d[index].ToString("X2");
                            index++;
                            tempIndex = ((int)d[index]) & 0x80;
                            while (tempIndex == 0x80)
                            {
                                tag += d[index].ToString("X2");
                                index++;
                                tempIndex = ((int)d[index]) & 0x80;
                            }
                        }
                        tag += d[index].ToString("X2");
                        // This parse only checks that the tag text fits an Int32 hex number, and
                        // the value is discarded. Tags longer than four bytes throw.
                        Int32.Parse(tag, System.Globalization.NumberStyles.HexNumber);
                        index++;
                    }
                    catch (Exception ex)
                    {
                        throw new IPADException("IPAD lib Error while parsing the TAG field from TLV data format" + "\n" + ex.Message);
                    }
                    tempIndex = ((int)d[index]) & 0x80;
                    try
                    {
                        // Long form: the low 7 bits count the following length bytes, so 81 B4
                        // gives 180 and 82 01 00 gives 256. Short form: the byte itself is the
                        // length, 0 to 127.
                        if (tempIndex == 0x80)
                        {
                            vlen = ((int)d[index]) & 0x7F;
                            index++;
                            lenv = null;
                            for (int k = 0; k < vlen; k++)
                            {
                                lenv += d[index].ToString("X2");
                                index++;
                            }
                            // A long form with zero length bytes leaves lenv null, and Int32.Parse
                            // throws.
                            len = Int32.Parse(lenv, System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            len = ((int)d[index]) & 0x7F;
                            index++;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new IPADException("IPAD lib Error while parsing the Length field from TLV data format" + "\n" + ex.Message);
                    }

                    try
                    {
                        if (len > 0)
                        {
                            value = new byte[len];
                            // A length beyond the remaining data makes BlockCopy throw.
                            Buffer.BlockCopy(d, index, value, 0, len);
                            byte[] tagT = HexToByteArray(tag);
                            // Bit 0x20 of the first tag byte marks a constructed tag: 70 and FA
                            // have it, 5A does not. For constructed tags, index stays at the start
                            // of the value so the next iterations parse the children.
                            if ((0x20 & tagT[0]) != 0x20) // skip the value unless the tag is constructed
                            {
                                index += len;
                            }
                        }
                        else
                        {
                            // Zero-length elements get an empty value and consume no bytes.
                            value = new byte[0];
                        }
                        tlv.Add(new TLVClass(tag, len, value));
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("IPAD lib Error while parsing the VALUE field from TLV data format" + "\n" + ex.Message);
                    }

                }
            }
            catch(Exception ex)
            {
                throw new Exception("Error while parsing TLV data" + "\n" + ex.Message);
            }
            return tlv;
        }

        #endregion

        #endregion
    }
}
