/*
 * Handles the device callbacks that report EMV transaction results, cardholder states and
 * requested EMV tags, and shows their TLV contents in the form's text boxes and grids. It also
 * builds outgoing command frames. Every frame is a two-byte big-endian length, then an F9
 * container with fixed elements including pp.deviceSerial, then an FA element with the command
 * data. Frames are built as hex strings and converted at the end by HexToByteArray. MACed variants
 * zero-pad to a multiple of 8 bytes and append 4 MAC bytes from decryptService.GenerateMac, while
 * ICC APDUs go through EncData with the session keys. Callbacks are marshalled to the UI thread
 * before they touch controls, and the shared fields pp, SessionKey and bStopSend decide what runs.
 */
namespace UsbApp
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using MTPPSCRANET;
    using Newtonsoft.Json;
    using MTCrypto;

    public partial class PCIPED_HASim1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when the device finishes an EMV transaction. It checks the reply's MAC, splits the
        /// F9/FA container and fills the batch, merchant and reversal views. Only opStatus 0 is
        /// handled; any other status leaves the UI untouched and does not set
        /// bEMVReadCompleteEvent.
        /// </summary>
        public virtual void pp_onEmvTransactionComplete(byte opStatus, byte[] batchData)
        {

            // Device events can arrive on another thread. BeginInvoke queues this same method on
            // the UI thread without waiting, and the return stops the off-thread call from
            // touching controls.
            if (this.InvokeRequired)
            {
                BeginInvoke(new OnEMVCompleteDataCompleteEvent(pp_onEmvTransactionComplete), opStatus, batchData);
                return;
            }

            // While bStopSend is set, results are dropped entirely, so the send button and
            // completion flag are left as they were.
            if (bStopSend == true)
            {
                return;
            }
            // The PIN bypass button is enabled only by certain cardholder states in
            // pp_EMVCardholderStatCompleteEvent, and a finished transaction always disables it
            // again.
            btnBypassPin.Enabled = false;

            if (opStatus == 0 && batchData == null)
            {
                richtxtBatchData.Clear();
                richtxtBatchData.Text = "No Data found";
                richtxtBatchData.ForeColor = System.Drawing.Color.Red;
            }

            if (opStatus == 0 && batchData != null)
            {
                try
                {
                    byte[] CmdHeader = null;
                    byte[] Message = null;
                    byte[] MacValue = null;

                    richtxtBatchData.Clear();
                    richtxtBatchData.ForeColor = System.Drawing.Color.Black;

                    // The raw hex is shown before any parsing, so it stays visible even if parsing
                    // throws below.
                    richtxtBatchData.Text = MakeHex(batchData, 0, batchData.Length);
                    ParseInBuffer(batchData, out CmdHeader, out Message, out MacValue);

                    byte[] receivedMac = new byte[4];
                    // The received MAC is always the last four bytes of the reply. It is compared
                    // with the first four bytes of MacValue as returned by ParseInBuffer.
                    Buffer.BlockCopy(batchData, batchData.Length - 4, receivedMac, 0, 4);

                    byte[] ComputedMac = new byte[4];
                    Buffer.BlockCopy(MacValue, 0, ComputedMac, 0, 4);

                    // The first two bytes give the length of the message that follows them. If
                    // fewer than two bytes remain after it, there is no MAC to check and the reply
                    // is accepted. Example: header 00 1C (28) in a 30-byte reply gives 30-28=2, so
                    // the MAC check is skipped. In a 34-byte reply the difference is 6, so the
                    // MACs must match.
                    if (((batchData.Length - (batchData[0] * 256 + batchData[1])) < 4) || CompareArray(ComputedMac, receivedMac))
                    {
                        // Check MAC

                        byte[] TmpCmdHeader = new byte[2] { batchData[0], batchData[1] };
                        // Same big-endian value as batchData[0]*256+batchData[1]. If it exceeds
                        // the bytes actually present, BlockCopy throws and the catch below reports
                        // it.
                        int iMessageLen = int.Parse(MakeHex(TmpCmdHeader), System.Globalization.NumberStyles.AllowHexSpecifier);
                        byte[] TmpMessage = new byte[iMessageLen];
                        Buffer.BlockCopy(batchData, 2, TmpMessage, 0, iMessageLen);

                        // An empty TLV list makes rc[0] throw, which the catch below reports.
                        List<TLVClass> rc = ParseTLVData(TmpMessage);

                        if (rc[0].Tag == "F9")
                        {
                            // If no FA element exists, EMV is null and EMV.Value throws, which is
                            // reported by the outer catch.
                            TLVClass EMV = rc.Find(x => x.Tag == "FA");

                            PCIPED_HASim_Sample.EMVStatus EMVStatus = PCIPED_HASim_Sample.EMVStatus.UNKNOWN;
                            PCIPED_HASim_Sample.EMVAdditionalStatus AdditionalStatus = PCIPED_HASim_Sample.EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
                            byte[] Batch = null;
                            byte[] Merchant = null;
                            byte[] Reversal = null;
                            byte[] MSRData = null;
                            byte[] MSREncType = null;
                            byte[] MSRKSN = null;
                            byte[] MSRStatus = null;
                            byte[] EMVTags = null;
                            byte[] ExtraData = null;

                            // Splits the FA value into its parts. Each part that comes back null
                            // is handled below by clearing its view or by leaving a label
                            // unchanged.
                            ParseEMVData(EMV.Value, out EMVStatus, out AdditionalStatus,
                                out Batch, out Reversal, out Merchant,
                                out MSRData, out EMVTags, out MSRKSN, out MSREncType, out MSRStatus, out ExtraData);

                            richtxtBatchData.ForeColor = System.Drawing.Color.Black;

                            if (Batch != null)
                            {
                                List<TLVClass> rcBatch = ParseTLVData(Batch);
                                // The tag type comes from the operation currently selected on the
                                // form, so the same reply can be shown differently depending on
                                // that selection.
                                TagType batchTagType = GetTagTypePerOperationSelected();
                                PopulateData(rcBatch, GridViewBatchData, batchTagType);
                            }
                            else
                            {
                                GridViewBatchData.DataSource = "";
                            }

                            richTextMerchant.Clear();
                            richTextMerchant.ForeColor = System.Drawing.Color.Black;
                            if (Merchant != null)
                            {
                                richTextMerchant.Text = MakeHex(Merchant, 0, Merchant.Length);
                                List<TLVClass> rcMerchant = ParseTLVData(Merchant);
                                TagType merchantTagType = GetTagTypePerOperationSelected();
                                PopulateData(rcMerchant, GridViewMerchantData, merchantTagType);
                            }
                            else
                            {
                                GridViewMerchantData.DataSource = "";
                                richTextMerchant.Clear();
                            }

                            richTxtReversalData.Clear();
                            richTxtReversalData.ForeColor = System.Drawing.Color.Black;
                            if (Reversal != null)
                            {
                                richTxtReversalData.Text = MakeHex(Reversal, 0, Reversal.Length);
                                List<TLVClass> rcReversal = ParseTLVData(Reversal);
                                TagType reversalTagType = GetTagTypePerOperationSelected();
                                PopulateData(rcReversal, EMVReversalDataGridView, reversalTagType);
                            }
                            else
                            {
                                EMVReversalDataGridView.DataSource = "";
                                richTxtReversalData.Clear();
                            }

                            // The MSR labels are only written when data is present. Otherwise they
                            // keep the text from an earlier transaction.
                            if (MSRStatus != null)
                            {
                                lblCardStatus.Text = MakeHex(MSRStatus, 0, MSRStatus.Length);
                            }
                            if (MSREncType != null)
                            {
                                lblMSREncType.Text = MakeHex(MSREncType, 0, MSREncType.Length);
                            }
                            if (MSRKSN != null)
                            {
                                lblMSRKSN.Text = MakeHex(MSRKSN, 0, MSRKSN.Length);
                            }
                            if (EMVTags != null)
                            {
                                List<TLVClass> rcMSRData = ParseTLVData(EMVTags);
                            }

                            // In one-shot mode only labels are updated: the session is not ended
                            // and the iteration counter is not advanced.
                            if (chkOneShotCommand.Checked)
                            {
                                if (EMVStatus == PCIPED_HASim_Sample.EMVStatus.DECLINE)
                                {
                                    lblEMVStatus.Text = "Card Declined";
                                }
                                else if (EMVStatus == PCIPED_HASim_Sample.EMVStatus.APPROVE)
                                {
                                    lblEMVStatus.Text = "Card Approved";
                                }

                                // Any status other than approve or decline is reported with its
                                // additional status as two hex digits, e.g. value 0x1A shows as
                                // "1A".
                                if (EMVStatus != PCIPED_HASim_Sample.EMVStatus.DECLINE && EMVStatus != PCIPED_HASim_Sample.EMVStatus.APPROVE)
                                {
                                    lblEMVStatus.Text = "EMVStatus Error: " + EMVStatus;
                                    lblEMVAdditionalStatus.Text = string.Format("{0:X2}", (int)AdditionalStatus);
                                    richtxtAcqRequest.Text = "Command failed Operation Status = " + opStatus + "\nEMVstatus = " + EMVStatus + "\nAdditional Status = " + lblEMVAdditionalStatus.Text;
                                }
                            }
                            else
                            {
                                // In repeated mode, a status other than approve or decline ends
                                // the session before the failure is reported.
                                if (EMVStatus != PCIPED_HASim_Sample.EMVStatus.DECLINE && EMVStatus != PCIPED_HASim_Sample.EMVStatus.APPROVE)
                                {
                                    EndSession();
                                    lblEMVStatus.Text = "EMVStatus Error: " + EMVStatus;

                                    lblEMVAdditionalStatus.Text = string.Format("{0:X2}", (int)AdditionalStatus);

                                    richtxtAcqRequest.Text = "Command failed Operation Status = " + opStatus + "\nEMVstatus = " + EMVStatus + "\nAdditional Status = " + lblEMVAdditionalStatus.Text;
                                }
                                // Every completion counts as an iteration, errors included, except
                                // the two timeout statuses.
                                if (EMVStatus != PCIPED_HASim_Sample.EMVStatus.WAITING_FOR_CARD_TIMEOUT
                                    && EMVStatus != PCIPED_HASim_Sample.EMVStatus.CONFIRM_AMOUNT_TIMEOUT)
                                {
                                    EMVCnt++;
                                    lblItrations.Text = EMVCnt.ToString();
                                }
                            }
                        }
                        else if (rc[0].Tag == "FE")
                        {
                            // For an FE top-level reply, the whole parsed list goes to the batch
                            // grid without container splitting.
                            TagType tagtype = GetTagTypePerOperationSelected();
                            PopulateData(rc, GridViewBatchData, tagtype);
                        }
                    }
                    else
                    {
                        // After a mismatch, execution still reaches the lines below, so the
                        // completion flag is set and sending is re-enabled.
                        MessageBox.Show("MAC did not match...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnSend.Enabled = true;
                }
                // Runs after success, a MAC mismatch or an exception alike, so the send button is
                // always usable again once a status-0 reply arrives.
                bEMVReadCompleteEvent = true;
                btnSend.Enabled = true;
            }
        }

        
        public virtual void pp_EMVCardholderStatCompleteEvent(byte stateId)
        {
            // Invoke runs the delegate on the UI thread and blocks the device thread until the
            // labels are updated. From the UI thread itself, it runs directly.
            this.Invoke(new System.Windows.Forms.MethodInvoker(delegate
            {
                // States 11 and 13 enable the PIN bypass button. pp_onEmvTransactionComplete
                // disables it again.
                if (stateId == 11 || stateId == 13)
                {
                    btnBypassPin.Enabled = true;
                }
                // An undefined state value has no enum name, so ToString shows the number instead.
                lblEMVCardholderStatus.Text = ((EMVCardholderStatus)stateId).ToString();

            }));
        }

        /// <summary>
        /// Shows the FA content of a tag-request reply, as raw hex in a text box and tag by tag in
        /// tlvGridView.
        /// </summary>
        public virtual void pp_GetEMVTagsCompleteEvent(byte opStatus, byte[] Tags)
        {
            // Unlike the transaction callback, this waits synchronously for the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new GetEMVTagsCompleteEventHandler(pp_GetEMVTagsCompleteEvent), opStatus, Tags);
                return;
            }
            try
            {
                // The first two bytes are the big-endian length of the TLV data. Take stops early
                // if fewer bytes follow, so a short buffer is not an error here. A null or
                // one-byte array throws, and the empty catch at the end swallows that silently.
                int length = Tags[0] * 256 + Tags[1];

                byte[] concat = Tags.Skip(2).Take(length).ToArray();
                List<TelsaLio.TLV> result = TelsaLio.TLV.parseTLVData(concat);

                // A nonzero status or an empty parse leaves the previous display unchanged.
                if (opStatus == 0 && result.Count > 0)
                {
                    try
                    {
                        string EMV = TelsaLio.TLV.getTagValue(result, "FA");

                        richtxtEMVTags.Clear();
                        tlvGridView.DataSource = "";
                        richtxtEMVTags.ForeColor = System.Drawing.Color.Black;
                        richtxtEMVTags.Text = EMV;

                        // Values come back as hex strings, so the byte length is half the string
                        // length, e.g. "000000001000" is 6 bytes.
                        List<TLVClass> lst = TelsaLio.TLV.parseTLVData(EMV).Select(x =>  new TLVClass(x.Tag, x.Value.Length / 2, TelsaLio.utils.HexStringToByteArray(x.Value))).ToList();
                        PopulateData(lst, tlvGridView, TagType.ReaderTag);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
        }

        //Used to add String to UserString
        private void addUserString(MemoryStream m, byte x, byte y, byte p1, byte p2, string s)
        {
            try
            {
                // The leading byte counts itself, the four parameter bytes and the text, e.g.
                // "HELLO" gives 10. The byte cast keeps only the low 8 bits, so a 251-character
                // string writes 0.
                m.WriteByte((byte)(s.Length + 5)); //Length
                m.WriteByte(x);
                m.WriteByte(y);
                m.WriteByte(p1);
                m.WriteByte(p2);
                ASCIIEncoding encoding = new ASCIIEncoding();
                // ASCIIEncoding writes one byte per character, replacing non-ASCII characters with
                // '?', so s.Length bytes are always available to write. A null s throws at
                // s.Length and is rewrapped.
                m.Write(encoding.GetBytes(s), 0, s.Length);
            }
            catch (Exception ex)
            {
                throw new Exception("Error  while creating user string\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, so callers must check for that
        /// before using the result. The two dialog helpers below follow the same rule.
        /// </summary>
        public string GetFileName()
        {
            string str = "";
            try
            {               
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "Xml Files (*.xml*)|*.XML*|All files (*.*)|*.*";
                open.InitialDirectory = "C:\\PCIPED_HASim";
                open.Title = "Select txt file";

                if (open.ShowDialog() == DialogResult.OK)
                {
                    str = open.FileName;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while selecting file name\n" + ex.Message);
            }
            return str;
        }

        public string GetBmpFileName()
        {
            string str = "";
            try
            {               
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "bmp files (*.bmp*)|*.BMP*|All files (*.*)|*.*";
                open.InitialDirectory = "C:\\PCIPED_HASim";
                open.Title = "Select txt file";

                if (open.ShowDialog() == DialogResult.OK)
                {
                    str = open.FileName;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while selecting file name\n" + ex.Message);
            }
            return str;
        }

        public string GetIe2FileName()
        {
            string fileName = "";
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "ie2 files (*.ie2*)|*.ie2*|All files (*.*)|*.*";
                open.InitialDirectory = "C:\\PCIPED_HASim";
                open.Title = "Select ie2 file";

                if (open.ShowDialog() == DialogResult.OK)
                {
                    fileName = open.FileName;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while selecting file name\n" + ex.Message);
            }
            return fileName;
        }

        /// <summary>
        /// Produces raw pixel bytes for a device image. A .BIN file is passed through unchanged;
        /// any other image is scaled to the display size and read out in the target pixel format.
        /// </summary>
        private byte[] GetBitmapBytes(string fileName, PixelFormat format = PixelFormat.Format16bppRgb565)
        {
            try
            {
                if (fileName.EndsWith(".BIN", StringComparison.CurrentCultureIgnoreCase))
                    return File.ReadAllBytes(fileName);
                Bitmap bitmap = new Bitmap(fileName);
                PixelFormat _pixelFormat;
                // A 1bpp source stays 1bpp and targets 128x64. Everything else uses the requested
                // format, 16-bit RGB565 by default, and targets 320x240.
                if (bitmap.PixelFormat == PixelFormat.Format1bppIndexed)
                    _pixelFormat = PixelFormat.Format1bppIndexed;
                else
                    _pixelFormat = format;
                Rectangle imageRect = _pixelFormat == PixelFormat.Format1bppIndexed ? new Rectangle(0, 0, 128, 64) : new Rectangle(0, 0, 320, 240);

                // An image of the wrong size is drawn stretched onto a new bitmap of the target
                // size, which then replaces the original.
                if (bitmap.Width != imageRect.Width || bitmap.Height != imageRect.Height)
                {
                    Bitmap adjustedBitmap = new Bitmap(imageRect.Width, imageRect.Height);
                    using (Graphics g = Graphics.FromImage(adjustedBitmap))
                    {
                        g.DrawImage(bitmap, 0, 0, adjustedBitmap.Width, adjustedBitmap.Height);
                        bitmap = adjustedBitmap;
                    }
                }

                BitmapData bmData = bitmap.LockBits(imageRect, ImageLockMode.ReadWrite, _pixelFormat);
                IntPtr pNative = bmData.Scan0;

                // Stride is the row length in bytes padded to a multiple of 4. For 320x240 at 16
                // bpp that is 640*240 = 153600 bytes, and for 128x64 at 1 bpp it is 16*64 = 1024
                // bytes.
                int numBytes = bmData.Stride * bmData.Height;
                byte[] data = new byte[numBytes];

                System.Runtime.InteropServices.Marshal.Copy(pNative, data, 0, numBytes);

                bitmap.UnlockBits(bmData);
                return data;
                
            }
            catch
            {
                // The original exception text is discarded, so every failure, including a missing
                // file, produces this same message.
                throw new Exception("Error while converting input image to byte array\n");
            }
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            richTextMisc.Text = "";
        }

        //Converts Hext to Byte array. eg: FF will be converted to {0xFF}
        public static byte[] HexToByteConversion(string hex)
        {
            byte[] result;

            // Any character outside 0-9, a-f or A-F, including spaces, makes the method return
            // null rather than throw. An empty string passes and yields an empty array.
            for (int i = 0; i < hex.Length; i++)
            {
                char c = hex[i];

                if (Char.IsDigit(c) || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'))
                {
                    continue;
                }
                return null;
            }

            result = null;
            try
            {
                int length = (int)hex.Length;
                result = new byte[length / 2];
                // Reads two characters per byte, e.g. "0A1F" gives {0x0A, 0x1F}. With an odd
                // length such as "ABC", the last Substring(2, 2) throws and the exception is
                // rewrapped.
                for (int i = 0; i < length; i += 2)
                {
                    result[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while converting Hex string to byte array\n" + ex.Message);
            }

            return result;
        }

        public static byte[] HexToByteArray(string hexString)
        {
            try
            {
                // CR, LF and spaces are removed first, so hex pasted over several lines or with
                // spacing is accepted. A null from HexToByteConversion is returned as is for
                // callers to check.
                hexString = HexToString(hexString.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
                return HexToByteConversion(hexString);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while converting Hex string to byte array\n" + ex.Message);
            }
        }
        
        /// <summary>
        /// Sends the APDU typed in txtAPDU to the card. It requires a device and a session key, and
        /// the APDU is encrypted and MACed by EncData before sending.
        /// </summary>
        private void btnSendGetICCAPDU_Click(object sender, System.EventArgs e)
		{
            int iRet = 0;
			int iStatus = 0;

			if (pp == null)
				return;

            byte[] Input = null;

            try
            {
                if (SessionKey != null)
                {
                    if (txtAPDU.Text != "")
                    {
                        Input = HexToByteArray(txtAPDU.Text);

                        // Null here means the text held characters that are not hex.
                        if (Input != null)
                        {
                            byte[] EncInput = EncData(Input);
                            // The length passed is that of the encrypted output, not the typed
                            // APDU.
                            iRet = pp.requestICCAPDU(EncInput, EncInput.Length);

                            iStatus = pp.getStatusCode();
                            ShowError("requestICCAPDU", iRet, iStatus);
                        }
                        else
                        {
                            MessageBox.Show("APDU is not in correct hexadecimal format", "Incorrect Input", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Enter APDU in hexadecimal format", "No Input Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please Create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnPowerDown_Click(object sender, System.EventArgs e)
		{
            byte mode = 2;
            int iRet = 0;
            int iStatus = 0;

            if (pp == null)
				return;
            try
            {
                if (SessionKey != null)
                {
                    // Powering down uses the same device call as power up, with mode 2 and 30
                    // instead of mode 1 and 10. The power-state label is updated whatever iRet
                    // reports.
                    iRet = pp.requestPowerUpResetICC(30, mode);
                    iStatus = pp.getStatusCode();
                    ShowError("requestPowerDownICC", iRet, iStatus);
                    lblICCPowerState.Visible = true;
                    lblICCPState.Text = "Power Down";
                }
                else
                {
                    MessageBox.Show("Please Create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        private void btnPowerUp_Click(object sender, System.EventArgs e)
		{
			byte mode = 1;
			int iRet = 0;
			int iStatus = 0;

			if (pp == null)
				return;

            try
            {
                if (SessionKey != null)
                {
                    // The label is set to "Power Up" even when ShowError reports a failure.
                    iRet = pp.requestPowerUpResetICC(10, mode);
                    iStatus = pp.getStatusCode();
                    ShowError("requestPowerUpResetICC", iRet, iStatus);
                    lblICCPowerState.Visible = true;
                    lblICCPState.Text = "Power Up";
                }
                else
                {
                    MessageBox.Show("Please create Session before using this command", "Session Not Created", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Returns the data zero-padded to a multiple of 8 bytes with 4 MAC bytes appended. The MAC
        /// is requested from decryptService using test key derivation and no KSN.
        /// </summary>
        private byte[] CBCMAC_Data(byte[] data)
        {
            byte[] Mac = null;
            try
            {
                // Example: 21 bytes round up to 24, plus 4 gives 28. Bytes 21 to 23 stay zero.
                Mac = new byte[((data.Length + 7) / 8 * 8) + 4];
                var result = decryptService.GenerateMac(
                    new DecryptService.GenerateMacRequest()
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "<CUSTOMER_CODE>",
                            Password = "<PASSWORD>",
                            Username = "<USERNAME>"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyDerivationType = DecryptService.KeyDerivationEnum.FromTestDerivation,
                        KSN = "",
                        DataToMAC = MakeHex(data)
                    });
                // Only the first 8 hex digits, that is 4 bytes, of the returned MAC string are
                // used.
                byte[] m = HexToByteArray(result.MACedString.Substring(0, 8));
                Buffer.BlockCopy(data, 0, Mac, 0, data.Length);
                Buffer.BlockCopy(m, 0, Mac, Mac.Length - 4, 4);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while CBC MAC message\n" + ex.Message);
            }
            return Mac;
        }

        /// <summary>
        /// Same output layout as the overload above, but the MAC comes from production key
        /// derivation with the given KSN.
        /// </summary>
        private byte[] CBCMAC_Data(byte[] data, byte[] KSN)
        {
            byte[] Mac = null;
            try
            {
                var result = decryptService.GenerateMac(
                    new DecryptService.GenerateMacRequest()
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "<CUSTOMER_CODE>",
                            Password = "<PASSWORD>",
                            Username = "<USERNAME>"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyDerivationType = DecryptService.KeyDerivationEnum.UseProductionKeyDerivation,
                        KSN = MakeHex(KSN),
                        DataToMAC = MakeHex(data)
                    });
                // The whole MAC string is converted, but only its first 4 bytes are copied, so a
                // result shorter than 8 hex digits makes BlockCopy throw.
                byte[] m = HexToByteArray(result.MACedString);
                byte[] msg = new byte[((data.Length + 7) / 8 * 8)];
                Array.Copy(data, msg, data.Length);
                Mac = new byte[msg.Length + 4];
                Buffer.BlockCopy(msg, 0, Mac, 0, msg.Length);
                Buffer.BlockCopy(m, 0, Mac, msg.Length, 4);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while CBC MAC message\n" + ex.Message);
            }
            return Mac;
        }

        //Constructs the data for generating the Mac.
        private byte[] MACDataToAddCAPublicKey(byte[] Rid, byte RidIndex, byte HashAlgoIndicator, byte PKAlgoIndicator, byte KeyModuluslen, byte Explen, byte[] Exponent, byte[] CheckSum, byte[] Modulus)
        {
            byte[] Input = null;
            try
            {
                // Layout: Rid in bytes 0-4, then index, hash, PK algorithm, modulus length and
                // exponent length in bytes 5-9. The exponent starts at 10, a 20-byte checksum at
                // 10+Explen, and the modulus at 30+Explen. Example: Explen 1 and modulus length
                // 128 give 159 bytes, with the checksum in 11-30 and the modulus from 31. A
                // modulus longer than KeyModuluslen makes CopyTo throw.
                byte[] TlvData = new byte[30 + Explen + KeyModuluslen];
                Rid.CopyTo(TlvData, 0);
                TlvData[5] = RidIndex;
                TlvData[6] = HashAlgoIndicator;
                TlvData[7] = PKAlgoIndicator;
                TlvData[8] = KeyModuluslen;
                TlvData[9] = Explen;
                Exponent.CopyTo(TlvData, 10);
                CheckSum.CopyTo(TlvData, 10 + Explen);
                Modulus.CopyTo(TlvData, 30 + Explen);

                // The result is the framed message with padding and MAC, built for the MAC step
                // rather than for sending as is.
                Input = ConstructMACMsg(TlvData);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while MAC data to add CA Public Key\n" + ex.Message);
            }
            return Input;
        }

        /// <summary>
        /// Builds the same CA key block as MACDataToAddCAPublicKey but frames it without padding or
        /// MAC.
        /// </summary>
        private byte[] PayloadAddCAPublicKey(byte[] Rid, byte RidIndex, byte HashAlgoIndicator, byte PKAlgoIndicator, byte KeyModuluslen, byte Explen, byte[] Exponent, byte[] CheckSum, byte[] Modulus)
        {
            byte[] Input = null;
            try
            {
                byte[] TlvData = new byte[30 + Explen + KeyModuluslen];
                Rid.CopyTo(TlvData, 0);
                TlvData[5] = RidIndex;
                TlvData[6] = HashAlgoIndicator;
                TlvData[7] = PKAlgoIndicator;
                TlvData[8] = KeyModuluslen;
                TlvData[9] = Explen;
                Exponent.CopyTo(TlvData, 10);
                CheckSum.CopyTo(TlvData, 10 + Explen);
                Modulus.CopyTo(TlvData, 30 + Explen);

                // DFDF25 declares an 8-byte value, so pp.deviceSerial must be 16 hex digits for
                // the lengths below to stay correct.
                string APDU = "DFDF550102";
                string KSN = "DFDF2508" + pp.deviceSerial;
                // 82 marks a two-byte length, written as four hex digits of the byte count. For a
                // 159-byte key block, Data is 165 bytes, EMV is 169, payLoad is 5+12+169 = 186 and
                // wholePayLoad is 190.
                string Data = "DFDF3F82" + TlvData.Length.ToString("X4") + ByteArrayToString(TlvData);
                string EMV = "FA82" + (Data.Length / 2).ToString("X4") + Data;

                string payLoad = APDU + KSN + EMV;
                string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

                // The two-byte prefix counts the bytes after itself. For the 190-byte example that
                // is 00BE, and the array returned is 192 bytes long.
                Input = HexToByteArray(((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + ex.Message);
            }
            return Input;
        }

        //Constructs the data for generating the Mac.
        private byte[] MACDataCAPublicKeyByRid(byte[] Rid)
        {
            byte[] Input = null;
            try
            {
                // The 5-byte buffer zero-fills a shorter Rid. A longer one makes CopyTo throw, and
                // the error is rewrapped.
                byte[] MacData = new byte[5];
                Rid.CopyTo(MacData, 0);

                Input = ConstructMACMsg(MacData);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while MAC data for CA Public Key by Rid\n" + ex.Message);
            }
            return Input;
        }

        private byte[] PayloadEraseCAPublicKeyByRidIndex(byte[] Rid, byte RidIndex)
        {
            byte[] Input = null;
            try
            {
                // Rid in bytes 0-4 and the index in byte 5, framed the same way as
                // PayloadAddCAPublicKey without a MAC.
                byte[] MacData = new byte[6];
                Rid.CopyTo(MacData, 0);
                MacData[5] = RidIndex;

                string APDU = "DFDF550102";
                string KSN = "DFDF2508" + pp.deviceSerial;
                string Data = "DFDF3F82" + MacData.Length.ToString("X4") + ByteArrayToString(MacData);
                string EMV = "FA82" + (Data.Length / 2).ToString("X4") + Data;

                string payLoad = APDU + KSN + EMV;
                string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

                Input = HexToByteArray(((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + ex.Message);
            }
            return Input;
        }
        private byte[] PayloadEraseCAPublicKeysByRid(byte[] Rid)
        {
            byte[] Input = null;
            try
            {
                // The data is the Rid alone, so every key under that Rid is addressed rather than
                // a single index.
                byte[] MacData = new byte[5];
                Rid.CopyTo(MacData, 0);

                string APDU = "DFDF550102";
                string KSN = "DFDF2508" + pp.deviceSerial;
                string Data = "DFDF3F82" + MacData.Length.ToString("X4") + ByteArrayToString(MacData);
                string EMV = "FA82" + (Data.Length / 2).ToString("X4") + Data;

                string payLoad = APDU + KSN + EMV;
                string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

                Input = HexToByteArray(((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + ex.Message);
            }
            return Input;
        }
        private byte[] MACDataCAPublicKeyByRidRidIndex(byte[] Rid, byte RidIndex)
        {
            byte[] Input = null;
            try
            {
                byte[] MacData = new byte[6];
                Rid.CopyTo(MacData, 0);
                MacData[5] = RidIndex;

                Input = ConstructMACMsg(MacData);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while MAC data for CA Public Key by Rid and Rid Index\n" + ex.Message);
            }
            return Input;
        }
        /// <summary>
        /// Unlike ConstructMACMsg, the given bytes go directly into the FA element without an inner
        /// DFDF3F wrapper.
        /// </summary>
        private byte[] MACDataEMVTags(byte[] data)
        {
            byte[] Input = null;
            try
            {
                Input = ConstructEMVTagMACMsg(data);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while MAC data for EMV tags\n" + ex.Message);
            }
            return Input;
        }

        private byte[] EncData(byte[] data)
        {
            byte[] Input = null;
            try
            {
                // cmac.EncryptandCmac uses the session keys. The only caller shown checks
                // SessionKey for null first.
                Input = cmac.EncryptandCmac(SessionKey, SessionCMACKey, data);
            }
            catch (Exception ex)
            {
                throw new Exception("Error while CMAC data for APDU\n" + ex.Message);
            }
            return Input;
        }

        /// <summary>
        /// Frames data inside DFDF3F, FA and F9 with two-byte lengths, adds the outer length
        /// prefix, pads and then MACs it with the test-derivation overload.
        /// </summary>
        private byte[] ConstructMACMsg(byte[] data)
        {
            byte[] FinalPayload = null;
            try
            {
                string APDU = "DFDF550102";
                string KSN = "DFDF2508" + pp.deviceSerial;
                string Data = "DFDF3F82" + data.Length.ToString("X4") + ByteArrayToString(data);
                string EMV = "FA82" + (Data.Length / 2).ToString("X4") + Data;

                string payLoad = APDU + KSN + EMV;
                string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

                string Ouput = ((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad;
                // Pads the hex string with '0' to a multiple of 16 characters, i.e. 8 bytes. A
                // 21-byte frame (42 characters) becomes 48 characters, 24 bytes; CBCMAC_Data then
                // adds no more padding and appends 4 MAC bytes, for 28 in total.
                Ouput = Ouput.PadRight(((Ouput.Length + 15) / 16) * 16, '0');
                FinalPayload = CBCMAC_Data(HexToByteArray(Ouput));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while constructing message in TLV format\n" + ex.Message);
            }
            return FinalPayload;
        }

        /// <summary>
        /// There is no try/catch, so errors reach MACDataEMVTags, which rewraps them.
        /// </summary>
        private byte[] ConstructEMVTagMACMsg(byte[] data)
        {
            string APDU = "DFDF550102";
            string KSN = "DFDF2508" + pp.deviceSerial;
            string Data = "FA82" + data.Length.ToString("X4") + ByteArrayToString(data);

            string payLoad = APDU + KSN + Data;
            string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

            string Ouput = ((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad;
            Ouput = Ouput.PadRight(((Ouput.Length + 15) / 16) * 16, '0');

            byte[] FinalPayload = HexToByteArray(Ouput);

            return CBCMAC_Data(FinalPayload);
        }

        /// <summary>
        /// Same frame as ConstructEMVTagMACMsg, without padding or MAC.
        /// </summary>
        private byte[] ConstructEMVTagMsgOnly(byte[] data)
        {
            string APDU = "DFDF550102";
            string KSN = "DFDF2508" + pp.deviceSerial;
            string Data = "FA82" + data.Length.ToString("X4") + ByteArrayToString(data);

            string payLoad = APDU + KSN + Data;
            string wholePayLoad = "F982" + (payLoad.Length / 2).ToString("X4") + payLoad;

            return HexToByteArray(((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad);
        }

        private byte[] ConstructMACMsgToSetKSN(byte[] data, byte[] ksn)
        {
            // The length is written as two hex digits, so the DFDF44 element is well formed only
            // for data up to 255 bytes.
            string DownloadKSN = "DFDF44" + data.Length.ToString("X2") + ByteArrayToString(data);

            // The device serial, DFDF55 element and MAC are added by ConstructAcqMsg using the
            // given ksn.
            return ConstructAcqMsg(ksn, HexToByteArray(DownloadKSN));
        }

        //Constructs the message in TLV
        private byte[] ConstructBINtable(byte[] Slot1, byte[] Slot2, byte[] Slot3, byte[] Slot4, byte[] Slot5, byte[] Slot6)
        {
            byte[] Payload = null;
            try
            {
                string APDU = "DFDF550102";
                string KSN = "DFDF2508" + pp.deviceSerial;
                // Each slot element declares a 6-byte value, so each SlotN must be exactly 6 bytes
                // for the frame to parse.
                string Slot1String = "DFDF6106" + ByteArrayToString(Slot1);
                string Slot2String = "DFDF6206" + ByteArrayToString(Slot2);
                string Slot3String = "DFDF6306" + ByteArrayToString(Slot3);
                string Slot4String = "DFDF6406" + ByteArrayToString(Slot4);
                string Slot5String = "DFDF6506" + ByteArrayToString(Slot5);
                string Slot6String = "DFDF6606" + ByteArrayToString(Slot6);
                string Data = Slot1String + Slot2String + Slot3String + Slot4String + Slot5String + Slot6String;
                // Single-byte lengths are used here. Six 10-byte slot elements make Data 60 bytes
                // (3C), and payLoad is 5+12+62 = 79 bytes (4F), both under 128.
                string EMV = "FA" + (Data.Length / 2).ToString("X2") + Data;

                string payLoad = APDU + KSN + EMV;
                string wholePayLoad = "F9" + (payLoad.Length / 2).ToString("X2") + payLoad;

                string Ouput = ((wholePayLoad).Length / 2).ToString("X4") + wholePayLoad;
                // The 83-byte frame (166 hex characters) is padded to 176 characters, 88 bytes,
                // and the MAC brings it to 92 bytes.
                Ouput = Ouput.PadRight(((Ouput.Length + 15) / 16) * 16, '0');
                Payload = CBCMAC_Data(HexToByteArray(Ouput));
            }
            catch (Exception ex)
            {
                throw new Exception("Error while constructing message in TLV format\n" + ex.Message);
            }
            return Payload;
        }

        /// <summary>
        /// Encodes a TLV length. Up to 127 it is one byte, e.g. 100 gives "64". Above that it is 82
        /// plus two bytes, e.g. 200 gives "8200C8". The one-length-byte form 81 is never produced.
        /// </summary>
        private static string BerLength(int len)
        {
            return len > 127 ? "82" + len.ToString("X4") : len.ToString("X2");
        }

        //Construct acquire tlv message. Ksn can be null.
        private byte[] ConstructAcqMsg(byte[] ksn, byte[] data)
        {
            try
            {
                // A null ksn leaves out both the DFDF54 and DFDF55 elements and, below, the MAC.
                // DFDF54 declares 10 bytes, so a non-null ksn must be 10 bytes long.
                string KSN = ksn == null ? "" : "DFDF540A" + ByteArrayToString(ksn);
                string APDU = ksn == null ? "" : "DFDF550182";
                string Message = "DFDF2508" + pp.deviceSerial;
                string TLVMessage = "FA" + BerLength(data.Length) + ByteArrayToString(data);

                string Concat = KSN + APDU + Message + TLVMessage;

                // Without a ksn and with 4 data bytes: the serial element is 12 bytes, FA is 6,
                // Concat is 18 and payLoad is 20. The prefix is 0014, giving 22 bytes with no
                // padding.
                string payLoad = "F9" + BerLength(Concat.Length / 2) + Concat;
                string wholePayLoad = (payLoad.Length / 2).ToString("X4") + payLoad;
                if (ksn != null)
                {
                    // Padding is added to the message itself, so the zeros stay in the returned
                    // bytes ahead of the MAC. With a 10-byte ksn and 4 data bytes the frame is 41
                    // bytes and is padded to 48.
                    wholePayLoad = wholePayLoad.PadRight(((wholePayLoad.Length + 15) / 16) * 16, '0');
                    var result = decryptService.GenerateMac(
                        new DecryptService.GenerateMacRequest()
                        {
                            Authentication = new DecryptService.Authentication()
                            {
                                CustomerCode = "<CUSTOMER_CODE>",
                                Password = "<PASSWORD>",
                                Username = "<USERNAME>"
                            },
                            BillingLabel = "?",
                            CustomerTransactionID = "?",
                            KeyDerivationType = DecryptService.KeyDerivationEnum.UseProductionKeyDerivation,
                            KSN = MakeHex(ksn),
                            DataToMAC = wholePayLoad
                        });

                    // Appends the first 4 bytes of the MAC, so the 48-byte example returns 52
                    // bytes.
                    return HexToByteArray(wholePayLoad + result.MACedString.Substring(0, 8));
                }
                else
                {
                    return HexToByteArray((wholePayLoad));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while constructing message in TLV format\n" + ex.Message);
            }
        }
    }
}
