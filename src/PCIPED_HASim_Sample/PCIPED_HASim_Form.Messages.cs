/*
 * Handles a card reader's EMV replies and builds the TLV frames the form sends back to it. Reply
 * callbacks move onto the UI thread with Invoke or BeginInvoke. They compare the frame's last four
 * bytes with the first four of the received MAC, strip a two-byte big-endian length and flatten
 * the BER-TLV body with ParseTLVData before filling grids and labels. Most outgoing builders wrap
 * their data the same way: a two-byte length, then an F9 container holding DFDF55 (output type),
 * DFDF25 (device serial) and an FA value. The MAC variants pad to eight bytes and append four zero
 * bytes through CBCMAC_Data. IsGetAppCount links a request to the reply that follows it, and a
 * helper converts images into the byte layouts the reader's display takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using MTPPSCRANET;


namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : Form
    {

        /// <summary>
        /// Walks the buffer as BER-TLV and returns every TLV in the order met, as one flat list. A
        /// constructed TLV is listed first and its children follow it, so callers can search nested
        /// tags with FindTag without recursing. Tags are kept as uppercase hex strings such as
        /// "DFDF21".
        /// </summary>
        private List<TLVClass> ParseTLVData(byte[] d)
        {
            List<TLVClass> TLVList = new List<TLVClass>();

            try
            {
                String sTag = null;
                int iLen = 0;
                String sLen = null;
                byte[] tempVal = null;
                int datalen = d.Length;
                int tagVal = 0;
                int i = 0;
                byte b = d[3];

                // The loop ends once fewer than two bytes remain, so one trailing byte is never
                // read as a tag.
                while (i < d.Length - 1)
                {


                    // PARSE TAG

                    sTag = null;
                    // A first tag byte whose low five bits are all set (0x1F) means more tag bytes
                    // follow.
                    tagVal = d[i] & 0x1f;
                    try
                    {
                        if (tagVal == 0x1F)     // for two or three byte tag
                        {
                            // Trace for DF DF 21: DF has 0x1F set, so "DF" is appended. The next
                            // DF has bit 0x80 set, so it is appended and the loop continues. 21
                            // clears 0x80 and ends the loop, and the line after the block appends
                            // it, which gives "DFDF21".
                            sTag += d[i].ToString("X2");
                            i++;
                            tagVal = d[i] & 0x80;
                            while (tagVal == 0x80)
                            {
                                sTag += d[i].ToString("X2");
                                i++;
                                tagVal = d[i] & 0x80;
                            }
                        }
                        sTag += d[i].ToString("X2");
                        // The parsed number is not used afterwards, but a tag longer than four
                        // bytes overflows here and is reported as a tag error.
                        int TAG = Int32.Parse(sTag, System.Globalization.NumberStyles.HexNumber);
                        i++;
                    }
                    catch (Exception e)
                    {
                        throw new IPADException("IPAD lib Error while parsing the TAG field from TLV data format\n" + e.Message);
                    }


                    // PARSE LENGTH

                    tagVal = d[i] & 0x80;
                    try
                    {
                        // Long-form length: the low seven bits count the length bytes that follow,
                        // and those bytes are read big-endian. For example, 82 01 2C reads two
                        // bytes, giving "012C" = 300.
                        if (tagVal == 0x80)
                        {
                            tagVal = d[i] & 0x7F;
                            i++;
                            sLen = null;
                            for (int j = 0; j < tagVal; j++)
                            {
                                sLen += d[i].ToString("X2");
                                i++;
                            }
                            datalen = int.Parse(sLen, System.Globalization.NumberStyles.HexNumber);
                        }
                        else                    // for one byte length
                        {
                            // Short form: one byte gives the length directly, for lengths 0
                            // through 127.
                            datalen = d[i] & 0x7F;
                            i++;
                        }
                    }
                    catch (Exception e)
                    {
                        throw new IPADException("IPAD lib Error while parsing the Length field from TLV data format\n" + e.Message);
                    }

                    // PARSE VALUE

                    try
                    {
                        if (datalen > 0)
                        {
                            tempVal = new byte[datalen];
                            // A length that runs past the end of the buffer makes BlockCopy throw,
                            // and this surfaces as the VALUE error.
                            Buffer.BlockCopy(d, i, tempVal, 0, datalen);
                            // if constructed, value field is itself TLV
                            byte[] tagValue = HexToByteArray(sTag);
                            // Bit 0x20 of the first tag byte marks a constructed tag. For those, i
                            // is not moved past the value, so the next pass parses the nested
                            // TLVs. For primitive tags i skips the whole value.
                            int val = 0x20 & tagValue[0];
                            if (val != 0x20)
                            {
                                i += datalen;
                            }
                        }
                        else
                        {
                            tempVal = new byte[0];
                        }

                        // A constructed TLV is still added with its full value bytes, so callers
                        // can either re-parse it or use the children that follow it in the list.
                        TLVList.Add(new TLVClass(sTag, datalen, tempVal));
                    }
                    catch (Exception e)
                    {
                        throw new Exception("IPAD lib Error while parsing the VALUE field from TLV data format\n" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure inside, including the IPADException ones, is rethrown here as a
                // plain Exception whose message chains the inner messages.
                throw new Exception("Error while parsing TLV data\n" + e.Message);
            }

            return TLVList;
        }

        /// <summary>
        /// Returns the first TLV whose tag string equals Tag exactly, or null when there is none.
        /// The comparison is case-sensitive, so lookups must use uppercase hex as ParseTLVData
        /// produces it.
        /// </summary>
        private TLVClass FindTag(List<TLVClass> tlvList, String Tag)
        {
            foreach (TLVClass TlvObj in tlvList)
            {
                if (Tag == TlvObj.Tag)
                    return TlvObj;
            }

            return null;
        }

        /// <summary>
        /// Handles the end of an EMV transaction. It shows the raw frame, checks the counter
        /// against the MAC, and unpacks the F9/FA reply into the batch, merchant and reversal views
        /// and the status labels.
        /// </summary>
        public virtual void pp_onEmvTransactionComplete(byte opStatus, byte[] batchData)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns without waiting, so the
                // reader's thread is not blocked.
                BeginInvoke(new OnEMVCompleteDataCompleteEvent(pp_onEmvTransactionComplete), new object[] { opStatus, batchData });
                return;
            }

            // While bStopSend is set, completions are dropped without touching the UI.
            if (bStopSend != false)
                return;

            btnBypassPin.Enabled = false;
            // A success status with no payload is shown as "No Data found". The block below runs
            // only when a payload is present.
            if ((opStatus == 0) && (batchData == null))
            {
                richtxtBatchData.Clear();
                richtxtBatchData.Text = "No Data found";
                richtxtBatchData.ForeColor = Color.Red;
            }

            if ((opStatus == 0) && (batchData != null))
            {
                try
                {
                    byte[] ksn = null;
                    byte[] data = null;
                    byte[] receivedMAC = null;


                    richtxtBatchData.Clear();
                    richtxtBatchData.ForeColor = Color.Black;
                    richtxtBatchData.Text = MakeHex(batchData, 0, batchData.Length);

                    // ParseInBuffer fills ksn, data and receivedMAC from the frame. Only
                    // receivedMAC is used below.
                    ParseInBuffer(batchData, out ksn, out data, out receivedMAC);

                    byte[] transCounter = new byte[4];
                    // The last four bytes of the frame are compared with the first four bytes of
                    // receivedMAC.
                    Buffer.BlockCopy(batchData, batchData.Length - 4, transCounter, 0, 4);

                    byte[] rSendMac = new byte[4];
                    Buffer.BlockCopy(receivedMAC, 0, rSendMac, 0, 4);
                    // With DUKPT output encryption off, the comparison is skipped and the frame is
                    // parsed as is.
                    if (StructConstants.EncryptOutDataViaDUKPT == false || CompareArray(rSendMac, transCounter))
                    {
                        byte[] nDataLength = new byte[2] { batchData[0], batchData[1] };

                        String stnData = MakeHex(nDataLength);
                        // The first two bytes are a big-endian body length. For example, 01 2C
                        // becomes "012C", which is 300 bytes copied from offset 2.
                        int intnData = Int32.Parse(stnData, System.Globalization.NumberStyles.AllowHexSpecifier);

                        byte[] message = new byte[intnData];
                        System.Buffer.BlockCopy(batchData, 2, message, 0, intnData);


                        List<TLVClass> tlvList = ParseTLVData(message);

                        // Because ParseTLVData flattens nested TLVs, tlvList[0] is the outermost
                        // container. An F9 container carries the transaction results inside FA.
                        if (tlvList[0].Tag == "F9")
                        {
                            // A reply without FA leaves TempTlv null, and the error ends in the
                            // catch below as a message box.
                            TLVClass TempTlv = FindTag(tlvList, "FA");

                            EMVStatus emvStatus = EMVStatus.UNKNOWN;
                            EMVAdditionalStatus emvAdditionalStatus = EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
                            byte[] tlv_batchData = null;
                            byte[] tlv_reversalData = null;
                            byte[] tlv_merchantData = null;
                            byte[] tlv_msrEncType = null;
                            byte[] tlv_cardStatus = null;
                            byte[] tlv_KSN = null;
                            byte[] tlv_msrData = null;
                            byte[] tlv_pinData = null;
                            byte[] tlv_arqcData = null;
                               
                            // ParseEMVData splits the FA value into the status pair and the
                            // optional blocks. Any block it does not set stays null and is skipped
                            // or cleared below.
                            ParseEMVData(TempTlv.Value,
                                out emvStatus,
                                out emvAdditionalStatus,
                                out tlv_batchData,
                                out tlv_reversalData,
                                out tlv_merchantData,
                                 out tlv_msrData,
                                 out tlv_pinData,
                                 out tlv_KSN,
                                 out tlv_msrEncType,
                                 out tlv_cardStatus,
                                 out tlv_arqcData);

                            richtxtBatchData.ForeColor = Color.Black;
                            if (tlv_batchData != null)
                            {
                                // Batch data, when present, fills the batch grid.
                                // Otherwise the grid shows the outer TLVs.
                                List<TLVClass> tlvList2 = ParseTLVData(tlv_batchData);
                                // The tag type chosen for the grid follows the operation currently
                                // selected in the UI.
                                TagType tagType = GetTagTypePerOperationSelected();
                                PopulateData(tlvList2, GridViewBatchData, tagType);
                            }
                            else
                            {
                                // With no batch block, the outer reply TLVs are shown tagged as
                                // reader tags.
                                PopulateData(tlvList, GridViewBatchData, TagType.ReaderTag);
                            }

                            richTextMerchant.Clear();
                            richTextMerchant.ForeColor = Color.Black;
                            if (tlv_merchantData != null)
                            {
                                richTextMerchant.Text = MakeHex(tlv_merchantData, 0, tlv_merchantData.Length);
                                List<TLVClass> tlvList2 = ParseTLVData(tlv_merchantData);
                                TagType tagType = GetTagTypePerOperationSelected();
                                PopulateData(tlvList2, GridViewMerchantData, tagType);
                            }
                            else
                            {

                                // The merchant grid and text are cleared so nothing from an
                                // earlier transaction remains on screen.
                                GridViewMerchantData.DataSource = null;
                                richTextMerchant.Clear();
                            }

                            richTxtReversalData.Clear();
                            richTxtReversalData.ForeColor = Color.Black;
                            if (tlv_reversalData != null)
                            {
                                richTxtReversalData.Text = MakeHex(tlv_reversalData, 0, tlv_reversalData.Length);
                                List<TLVClass> tlvList2 = ParseTLVData(tlv_reversalData);
                                TagType tagType = GetTagTypePerOperationSelected();
                                PopulateData(tlvList2, EMVReversalDataGridView, tagType);
                            }
                            else
                            {
                                EMVReversalDataGridView.DataSource = null;
                                richTxtReversalData.Clear();
                            }

                            if (tlv_cardStatus != null)
                            {
                                lblCardStatus.Text = MakeHex(tlv_cardStatus, 0, tlv_cardStatus.Length);
                            }

                            if (tlv_msrEncType != null)
                            {
                                lblMSREncType.Text = MakeHex(tlv_msrEncType, 0, tlv_msrEncType.Length);
                            }

                            if (tlv_KSN != null)
                            {
                                lblMSRKSN.Text = MakeHex(tlv_KSN, 0, tlv_KSN.Length);
                            }

                            if (tlv_msrData != null)
                            {
                                List<TLVClass> tlvList2 = ParseTLVData(tlv_msrData);

                            }


                            // In one-shot mode the outcome is only reported, and the session and
                            // iteration counter are left alone.
                            if (chkOneShotCommand.Checked == true)
                            {
                                if (emvStatus == EMVStatus.DECLINE)
                                {
                                    lblEMVStatus.Text = "Card Declined";
                                }
                                else if (emvStatus == EMVStatus.ACCEPT)
                                {
                                    lblEMVStatus.Text = "Card Approved";
                                }


                                if ((emvStatus != EMVStatus.DECLINE) && (emvStatus != EMVStatus.ACCEPT))
                                {
                                    lblEMVStatus.Text = "EMVStatus Error: " + emvStatus;
                                    // The additional status is shown as two hex digits, for
                                    // example 0x0B as "0B".
                                    lblEMVAdditionalStatus.Text = String.Format("{0:X2}", (int)emvAdditionalStatus);
                                    richtxtAcqRequest.Text = "Command failed Operation Status = " + opStatus + "\nEMVstatus = " + emvStatus + "\nAdditional Status = " + lblEMVAdditionalStatus.Text;
                                }
                            }
                            else
                            {
                                if ((emvStatus != EMVStatus.DECLINE) && (emvStatus != EMVStatus.ACCEPT))
                                {
                                    // In repeated mode, any status other than accept or decline
                                    // ends the session before the error is shown.
                                    EndSession();
                                    lblEMVStatus.Text = "EMVStatus Error: " + emvStatus;
                                    lblEMVAdditionalStatus.Text = String.Format("{0:X2}", (int)emvAdditionalStatus);
                                    richtxtAcqRequest.Text = "Command failed Operation Status = " + opStatus + "\nEMVstatus = " + emvStatus + "\nAdditional Status = " + lblEMVAdditionalStatus.Text;
                                }

                                // Timeouts waiting for a card or for amount confirmation are not
                                // counted as iterations. Every other status, including errors,
                                // increments EMVCnt.
                                if (emvStatus == EMVStatus.WAITING_FOR_CARD_TIMEOUT || emvStatus == EMVStatus.CONFIRM_AMOUNT_TIMEOUT)
                                {
                                    // DO NOTHING
                                }
                                else
                                {
                                    EMVCnt++;
                                    lblItrations.Text = EMVCnt.ToString();
                                }
                            }
                        }
                        else if (tlvList[0].Tag == "FE")
                        {
                            TagType tagType = GetTagTypePerOperationSelected();
                            PopulateData(tlvList, GridViewBatchData, tagType);
                        }
                    }
                    else
                    {
                        // A counter and MAC mismatch stops all parsing, and no view other than the
                        // raw hex is updated.
                        MessageBox.Show("MAC did not match...", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnSend.Enabled = true;
                }
                // Send is enabled again after both success and failure, so the next command can be
                // issued.
                btnSend.Enabled = true;
            }
        }

        /// <summary>
        /// Updates the cardholder-state label for each state change the reader reports.
        /// </summary>
        public virtual void pp_EMVCardholderStateCompleteEvent(byte stateId)
        {
            // Invoke runs the lambda on the UI thread and waits for it to finish.
            this.Invoke((MethodInvoker)(() =>
            {
                // PIN bypass is offered only while the reader waits for a PIN or has timed out
                // waiting for one. The transaction-complete handler turns it off again.
                if (stateId == (byte)EMVCardholderState.WAITING_FOR_PIN_TIMEOUT || stateId == (byte)EMVCardholderState.WAITING_FOR_PIN)
                {
                    btnBypassPin.Enabled = true;
                }

                // The byte is cast to EMVCardholderStatus for display. A value with no member
                // shows as its number.
                lblEMVCardholderStatus.Text = ((EMVCardholderStatus)stateId).ToString();
            }));
        }

        /// <summary>
        /// Handles the reply to a tag read. The same reply may instead carry an application count,
        /// and IsGetAppCount decides which kind of error message is shown.
        /// </summary>
        public virtual void pp_GetEMVTagsCompleteEvent(byte opStatus, byte[] Tags)
        {
            if (InvokeRequired)
            {
                // Invoke here waits for the UI thread, unlike the BeginInvoke in the transaction
                // handler.
                this.Invoke(new GetEMVTagsCompleteEventHandler(pp_GetEMVTagsCompleteEvent), new object[] { opStatus, Tags });
                return;
            }
            // Only the reply to RequestAppCount's request is the application count.
            bool isGetAppCount = IsGetAppCount;
            // The flag is cleared before any early return, so a later tag reply is never taken for
            // an application-count reply.
            IsGetAppCount = false;

            // A success status with no payload is treated as "not found" for a tag read, and as an
            // error for an application-count read.
            if ((opStatus == 0) && (Tags == null))
            {
                try
                {
                    if (isGetAppCount == true)
                    {
                        MessageBox.Show("Error while retrieving Application count from reader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        richtxtEMVTags.Clear();
                        richtxtEMVTags.Text = "This Tag doesnt exist. Please try another Tag";
                        richtxtEMVTags.ForeColor = Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            byte[] ksn = null;
            byte[] data = null;
            byte[] receivedMAC = null;

            // This runs for any opStatus when Tags is present. A null Tags skips parsing and goes
            // to the status check below.
            if (Tags != null)
            {
                // The counter and MAC are extracted here but not compared, and parsing below
                // depends only on data and opStatus.
                ParseInBuffer(Tags, out ksn, out data, out receivedMAC);

                byte[] transCounter = new byte[4];
                Buffer.BlockCopy(Tags, Tags.Length - 4, transCounter, 0, 4);

                byte[] rSendMac = new byte[4];
                Buffer.BlockCopy(receivedMAC, 0, rSendMac, 0, 4);
            }


            if ((opStatus == 0) && (data != null))
            {
                try
                {
                    byte[] tlv_EMVTags = null;
                    // Same framing as the transaction reply: a two-byte big-endian length,
                    // followed by the body from offset 2.
                    byte[] nDataLength = new byte[2] { Tags[0], Tags[1] };

                    String stnData = MakeHex(nDataLength);
                    int intnData = Int32.Parse(stnData, System.Globalization.NumberStyles.AllowHexSpecifier);

                    byte[] message = new byte[intnData];

                    System.Buffer.BlockCopy(Tags, 2, message, 0, intnData);

                    List<TLVClass> tlvList = ParseTLVData(message);

                    for (int i = 0; i < tlvList.Count; i++)
                    {
                        // FA holds the requested EMV tags. If FA appears more than once, the last
                        // one wins.
                        if (tlvList[i].Tag == "FA")
                        {
                            tlv_EMVTags = tlvList[i].Value;
                        }

                        if (tlvList[i].Tag == "DFDF21")
                        {
                            // DFDF21 carries the application count in the first value byte, and
                            // the slot list is rebuilt from it at once.
                            AppsCount = Convert.ToInt32(tlvList[i].Value[0]);

                            PopulateAppSlots();
                        }
                    }

                    // The grid is unbound before it is refilled, so old rows do not linger if
                    // parsing throws.
                    richtxtEMVTags.Clear();
                    tlvGridView.DataSource = null;
                    richtxtEMVTags.ForeColor = Color.Black;
                    richtxtEMVTags.Text = MakeHex(tlv_EMVTags, 0, tlv_EMVTags.Length);
                    List<TLVClass> tlvListEmvTags = ParseTLVData(tlv_EMVTags);
                    TagType tagType = GetTagTypePerOperationSelected();
                    PopulateData(tlvListEmvTags, tlvGridView, tagType);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // A non-zero status reports failure even when a payload was parsed above.
            if (opStatus != 0)
            {
                if (isGetAppCount == true)
                {
                    MessageBox.Show("Error while retrieving Application count from reader", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    richtxtEMVTags.Clear();
                    richtxtEMVTags.Text = "Command failed with Operation Status = " + opStatus;
                    richtxtEMVTags.ForeColor = Color.Red;
                }
            }
        }








        #region Misc.

        /// <summary>
        /// Appends one display-string record: a length byte equal to the string length plus 5, four
        /// parameter bytes, then the ASCII text. For "PIN" it writes 8 bytes in all, so the length
        /// byte counts itself. Strings over 250 characters overflow the byte cast.
        /// </summary>
        private void addUserString(MemoryStream m, byte x, byte y, byte p1, byte p2, string s)
        {
            try
            {
                m.WriteByte((byte)(s.Length + 5));
                m.WriteByte(x);
                m.WriteByte(y);
                m.WriteByte(p1);
                m.WriteByte(p2);

                ASCIIEncoding ascii = new ASCIIEncoding();
                // ASCIIEncoding turns any non-ASCII character into '?', so the byte count still
                // equals s.Length.
                m.Write(ascii.GetBytes(s), 0, s.Length);
            }
            catch (Exception e)
            {
                throw new Exception("Error  while creating user string\n" + e.Message);
            }
        }
 

        /// <summary>
        /// Shows a file picker and returns the chosen path, or an empty string if the user cancels.
        /// </summary>
        public string GetBmpFileName()
        {
            string fileName = "";
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "bmp files (*.bmp*)|*.BMP*|All files (*.*)|*.*";
                open.Title = "Select txt file";
                if ((DialogResult.OK == open.ShowDialog()))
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
        /// Same as GetBmpFileName but filtered to ie2 files. An empty string means no file was
        /// chosen.
        /// </summary>
        public string GetIe2FileName()
        {
            string fileName = "";
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "ie2 files (*.ie2*)|*.ie2*|All files (*.*)|*.*";
                open.Title = "Select ie2 file";
                if ((DialogResult.OK == open.ShowDialog()))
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
        /// Returns image bytes ready to send. A .BIN file is passed through unchanged. Any other
        /// image is fitted to the display size and returned as raw pixels in the target format.
        /// </summary>
        private byte[] GetBitmapBytes(String fileName, PixelFormat format =
  PixelFormat.Format16bppRgb565)
        {
            try
            {
                if (fileName.EndsWith(".BIN",
                StringComparison.CurrentCultureIgnoreCase))
                {
                    return File.ReadAllBytes(fileName);
                }
                Bitmap bmpIn = new Bitmap(fileName);
                PixelFormat pf;
                // A 1-bpp source keeps 1 bpp. Every other source uses the requested format, RGB565
                // by default.
                if (bmpIn.PixelFormat ==
                PixelFormat.Format1bppIndexed)
                    pf = PixelFormat.Format1bppIndexed;
                else
                    pf = format;
                // 1-bpp images are locked at 128x64, and every other format at 320x240. Other
                // sizes are scaled to fit first, and other formats are drawn in 32bpp ARGB, which
                // libgdiplus can lock, and packed into the format below.
                Rectangle bmpRec =
                pf == PixelFormat.Format1bppIndexed ? new Rectangle(0, 0,
                128, 64) : new Rectangle(0, 0, 320, 240);
                // The image is redrawn when its size or its pixel format differs from the target.
                // A 1-bpp image already at 128x64 is locked as it is.
                if (bmpIn.Width != bmpRec.Width ||
                    bmpIn.Height != bmpRec.Height || bmpIn.PixelFormat != pf)
                {
                    // The new Bitmap is 32bpp ARGB, and DrawImage stretches the source to fill it
                    // without keeping the aspect ratio.
                    Bitmap bmpResized = new Bitmap(bmpRec.Width,
                    bmpRec.Height);
                    using (Graphics grfx =
                 Graphics.FromImage(bmpResized))
                    {
                        grfx.DrawImage(bmpIn, 0, 0, bmpResized.Width,
                           bmpResized.Height);
                        bmpIn = bmpResized;
                    }
                }
                BitmapData bmpData =
                bmpIn.LockBits(bmpRec, ImageLockMode.ReadWrite, bmpIn.PixelFormat);
                IntPtr Scan0 = bmpData.Scan0;
                // The copy includes row padding. A 320x240 ARGB lock has a stride of 1280, which
                // gives 307200 bytes. A 128x64 1-bpp lock has a stride of 16, which gives 1024
                // bytes.
                int size = (bmpData.Stride) * bmpData.Height;
                byte[] bytes = new byte[size];
                Marshal.Copy(Scan0, bytes, 0, size);
                bmpIn.UnlockBits(bmpData);
                // Only redrawn ARGB images reach PackPixels. The 320x240 case shrinks to 640 x 240
                // = 153600 bytes of RGB565.
                if (bmpIn.PixelFormat != pf)
                    bytes = PackPixels(bytes, bmpRec.Width, bmpRec.Height, pf);
                return bytes;
            }
            catch
            {
                // Any failure, from a missing file to an unreadable image, becomes this one
                // message, and the original exception text is dropped.
                throw new IPADException("Error while converting input image to byte array\n");
            }
        }

        /// <summary>
        /// Packs 32bpp ARGB pixels (B, G, R, A in memory) into the format as LockBits gives it:
        /// RGB565 in little-endian 16-bit words, or 1 bit a pixel with the leftmost pixel in the
        /// high bit, set where the pixel is nearer white than black. Rows run top to bottom, each
        /// padded to a multiple of 4 bytes.
        /// </summary>
        private static byte[] PackPixels(byte[] argb, int width, int height, PixelFormat format)
        {
            int bits = format == PixelFormat.Format1bppIndexed ? 1 : 16;
            // Stride rounds each row up to whole 32-bit words. At width 320 and 16 bits this is
            // (5120 + 31) / 32 * 4 = 640. At width 128 and 1 bit it is 16.
            int stride = (width * bits + 31) / 32 * 4;
            byte[] bytes = new byte[stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The input is read as unpadded rows of width * 4 bytes, which matches a 32bpp
                    // lock.
                    int i = (y * width + x) * 4;
                    int b = argb[i], g = argb[i + 1], r = argb[i + 2];
                    if (bits == 1)
                    {
                        // 382 is about half of the 765 maximum. White (765) sets its bit and black
                        // (0) leaves it clear.
                        if (r + g + b > 382)
                            bytes[y * stride + x / 8] |= (byte)(0x80 >> (x % 8));
                    }
                    else
                    {
                        // Keeps the top 5, 6 and 5 bits of red, green and blue. Pure red gives
                        // 0xF800, stored low byte first as 00 F8.
                        int pixel = (r >> 3) << 11 | (g >> 2) << 5 | (b >> 3);
                        bytes[y * stride + x * 2] = (byte)pixel;
                        bytes[y * stride + x * 2 + 1] = (byte)(pixel >> 8);
                    }
                }
            }
            return bytes;
        }

        #endregion



       

        private void btnClearMiscText_Click(object sender, EventArgs e)
        {
            richTextMisc.Text = "";
        }


        #region public methods

        /// <summary>
        /// Returns null if any character is not an ASCII letter a–f or A–F or a digit, spaces
        /// included. Otherwise each pair of characters becomes one byte.
        /// </summary>
        public static byte[] HexToByteConversion(string hex)
        {
            foreach (char c in hex)
            {
                if (!char.IsDigit(c) && ((c < 'a') || (c > 'f')) && ((c < 'A') || (c > 'F')))
                {
                    return null;
                }
            }

            byte[] bytes = null;
            try
            {
                int NumberChars = hex.Length;
                // An empty string gives an empty array. An odd-length string makes Substring throw
                // on the last pair, which is rethrown below.
                bytes = new byte[NumberChars / 2];
                for (int i = 0; i < NumberChars; i += 2)
                {
                    bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error while converting Hex string to byte array\n" + ex.Message);
            }
            return bytes;
        }

        /// <summary>
        /// Removes CR, LF and spaces, passes the text through HexToString, and converts the result.
        /// A non-hex character left after that step makes it return null rather than throw.
        /// </summary>
        public static byte[] HexToByteArray(String hexString)
        {
            try
            {
                hexString = HexToString(hexString.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
                return HexToByteConversion(hexString);
            }
            catch (Exception e)
            {
                throw new Exception("Error while converting Hex string to byte array\n" + e.Message);
            }
        }

        #endregion


        #region AddCAPublicKey

        /// <summary>
        /// Lays out a CA public key record and frames it for MAC calculation. The RID takes bytes
        /// 0–4 and the index byte 5. The hash and key algorithm flags take bytes 6–7, the modulus
        /// and exponent lengths bytes 8–9. The exponent starts at 10, the 20-byte checksum follows
        /// it, and the modulus starts at 30 + Explen.
        /// </summary>
        private byte[] MACDataToAddCAPublicKey(byte[] Rid, byte RidIndex, byte HashAlgoIndicator, byte PKAlgoIndicator, byte KeyModuluslen, byte Explen, byte[] Exponent, byte[] CheckSum, byte[] Modulus)
        {
            byte[] message = null;
            try
            {
                // For example, a 3-byte exponent and a 248-byte modulus give 281 bytes: checksum
                // at 13–32 and modulus at 33–280.
                byte[] CAPublicKey = new byte[30 + Explen + KeyModuluslen];
                Rid.CopyTo(CAPublicKey, 0);
                CAPublicKey[5] = RidIndex;
                CAPublicKey[6] = HashAlgoIndicator;
                CAPublicKey[7] = PKAlgoIndicator;
                CAPublicKey[8] = KeyModuluslen;
                CAPublicKey[9] = Explen;
                Exponent.CopyTo(CAPublicKey, 10);
                CheckSum.CopyTo(CAPublicKey, 10 + Explen);
                Modulus.CopyTo(CAPublicKey, 30 + Explen);
                message = ConstructMACMsg(CAPublicKey);
            }
            catch (Exception e)
            {
                throw new Exception("Error while MAC data to add CA Public Key\n" + e.Message);
            }
            return message;
        }



        /// <summary>
        /// Builds the same key record as MACDataToAddCAPublicKey, but returns the plain framed
        /// payload with no padding or trailing bytes.
        /// </summary>
        private byte[] PayloadAddCAPublicKey(byte[] Rid, byte RidIndex, byte HashAlgoIndicator, byte PKAlgoIndicator,
       byte KeyModuluslen, byte Explen, byte[] Exponent, byte[] CheckSum,
       byte[] Modulus)
        {
            byte[] payload = null;
            try
            {
                byte[] CAPublicKey = new byte[30 + Explen + KeyModuluslen];
                Rid.CopyTo(CAPublicKey, 0);
                CAPublicKey[5] = RidIndex;
                CAPublicKey[6] = HashAlgoIndicator;
                CAPublicKey[7] = PKAlgoIndicator;
                CAPublicKey[8] = KeyModuluslen;
                CAPublicKey[9] = Explen;
                Exponent.CopyTo(CAPublicKey, 10);
                CheckSum.CopyTo(CAPublicKey, 10 + Explen);
                Modulus.CopyTo(CAPublicKey, 30 + Explen);

                // DFDF55 carries one byte, 02. DFDF25 declares eight bytes for the serial hex that
                // follows it.
                String OutType = "DFDF550102";
                String SerialNum = "DFDF2508" + ppscra.deviceSerial;
                // Each length field is the byte count, which is hex length / 2. The "82" long form
                // is used even for short values. A 281-byte record makes DFDF3F 287 bytes in all,
                // so FA gets length 011F.
                String EMV_CAPublicKey = "DFDF3F82" + (CAPublicKey.Length).ToString("X4") + MakeHex(CAPublicKey);

                String FA = "FA82" + (EMV_CAPublicKey.Length / 2).ToString("X4") + EMV_CAPublicKey;

                String TLVs = OutType + SerialNum + FA;

                string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;

                // The frame starts with the F9 TLV's total byte count as two big-endian bytes,
                // matching what the reply handlers strip.
                String tlv = (f9.Length / 2).ToString("X4") + f9;
                payload = HexToByteArray(tlv);
            }
            catch (Exception e)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + e.Message);
            }

            return payload;
        }

        #endregion

        #region EraseCAPublicKey

        /// <summary>
        /// Frames a bare 5-byte RID for MAC calculation, for erasing every key under that RID.
        /// </summary>
        private byte[] MACDataCAPublicKeyByRid(byte[] Rid)
        {
            byte[] message = null;
            try
            {
                byte[] CAPublicEraseKey = new byte[5];
                Rid.CopyTo(CAPublicEraseKey, 0);
                message = ConstructMACMsg(CAPublicEraseKey);
            }
            catch (Exception e)
            {
                throw new Exception("Error while MAC data for CA Public Key by Rid\n" + e.Message);
            }
            return message;
        }

        /// <summary>
        /// Plain payload for erasing one key: the 5-byte RID followed by its index byte.
        /// </summary>
        private byte[] PayloadEraseCAPublicKeyByRidIndex(byte[] Rid, byte RidIndex)
        {
            byte[] payload = null;
            try
            {
                byte[] CAPublicKey = new byte[6];
                Rid.CopyTo(CAPublicKey, 0);
                CAPublicKey[5] = RidIndex;

                String OutType = "DFDF550102";
                String SerialNum = "DFDF2508" + ppscra.deviceSerial;
                String EMV_CAPublicKey = "DFDF3F82" + (CAPublicKey.Length).ToString("X4") + MakeHex(CAPublicKey);

                String FA = "FA82" + (EMV_CAPublicKey.Length / 2).ToString("X4") + EMV_CAPublicKey;

                String TLVs = OutType + SerialNum + FA;

                string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;

                String tlv = (f9.Length / 2).ToString("X4") + f9;
                payload = HexToByteArray(tlv);
            }
            catch (Exception e)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + e.Message);
            }

            return payload;
        }

        /// <summary>
        /// Plain payload for erasing all keys under a RID, using the same DFDF3F and FA framing
        /// with a 5-byte body.
        /// </summary>
        private byte[] PayloadEraseCAPublicKeysByRid(byte[] Rid)
        {
            byte[] payload = null;
            try
            {
                byte[] CAPublicKey = new byte[5];
                Rid.CopyTo(CAPublicKey, 0);
                String OutType = "DFDF550102";
                String SerialNum = "DFDF2508" + ppscra.deviceSerial;
                String EMV_CAPublicKey = "DFDF3F82" + (CAPublicKey.Length).ToString("X4") + MakeHex(CAPublicKey);

                String FA = "FA82" + (EMV_CAPublicKey.Length / 2).ToString("X4") + EMV_CAPublicKey;

                String TLVs = OutType + SerialNum + FA;

                string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;

                String tlv = (f9.Length / 2).ToString("X4") + f9;
                payload = HexToByteArray(tlv);
            }
            catch (Exception e)
            {
                throw new Exception("Error while PayloadAddCAPublicKey\n" + e.Message);
            }

            return payload;
        }

        /// <summary>
        /// Frames the 6-byte RID-and-index value for MAC calculation, matching
        /// PayloadEraseCAPublicKeyByRidIndex.
        /// </summary>
        private byte[] MACDataCAPublicKeyByRidRidIndex(byte[] Rid, byte RidIndex)
        {
            byte[] message = null;
            try
            {
                byte[] CAPublicEraseKey = new byte[6];
                Rid.CopyTo(CAPublicEraseKey, 0);
                CAPublicEraseKey[5] = RidIndex;
                message = ConstructMACMsg(CAPublicEraseKey);
            }
            catch (Exception e)
            {
                throw new Exception("Error while MAC data for CA Public Key by Rid and Rid Index\n" + e.Message);
            }
            return message;
        }

        #endregion



        #region EMVTags

        /// <summary>
        /// Wraps ConstructEMVTagMACMsg so that its failures carry an EMV-tag message.
        /// </summary>
        private byte[] MACDataEMVTags(byte[] data)
        {
            byte[] message = null;
            try
            {
                message = ConstructEMVTagMACMsg(data);
            }
            catch (Exception e)
            {
                throw new Exception("Error while MAC data for EMV tags\n" + e.Message);
            }

            return message;
        }

        #endregion

        #region CBC MAC

        /// <summary>
        /// Zero-pads data to a multiple of 8 bytes and appends four more zero bytes. No MAC is
        /// computed here, and the last four bytes stay zero.
        /// </summary>
        public virtual byte[] CBCMAC_Data(byte[] data)
        {
            // For example, 13 bytes become 16 + 4 = 20. Callers that already padded to 8 bytes
            // only gain the four trailing bytes.
            byte[] paddeddata = new byte[((data.Length + 7) / 8) * 8 + 4];
            Buffer.BlockCopy(data, 0, paddeddata, 0, data.Length);

            return paddeddata;
        }
        #endregion

        #region Message Construction

        /// <summary>
        /// Frames data inside DFDF3F inside FA, exactly as the key payloads do, then pads and
        /// extends it through CBCMAC_Data.
        /// </summary>
        private byte[] ConstructMACMsg(byte[] data)
        {
            byte[] macMessage = null;
            try
            {
                String OutType = "DFDF550102";
                String SerialNum = "DFDF2508" + ppscra.deviceSerial;
                String EMV_CAPublicKey = "DFDF3F82" + (data.Length).ToString("X4") + MakeHex(data);

                String FA = "FA82" + (EMV_CAPublicKey.Length / 2).ToString("X4") + EMV_CAPublicKey;

            
                String TLVs = OutType + SerialNum + FA;

                string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;

                String tlv = (f9.Length / 2).ToString("X4") + f9;

                // Padding the hex to a multiple of 16 characters pads the bytes to a multiple of
                // 8. A 100-byte frame becomes 104 bytes.
                tlv = tlv.PadRight(((tlv.Length + 15) / 16) * 16, '0');

                macMessage = CBCMAC_Data(HexToByteArray(tlv));
            }
            catch (Exception e)
            {
                throw new Exception("Error while constructing message in TLV format\n" + e.Message);
            }

            return macMessage;
        }

        /// <summary>
        /// Like ConstructMACMsg, but the caller's data is the FA value itself with no DFDF3F
        /// wrapper, so it must already be TLV.
        /// </summary>
        public byte[] ConstructEMVTagMACMsg(byte[] data)
        {

            String OutType = "DFDF550102";
            String SerialNum = "DFDF2508" + ppscra.deviceSerial;

            String FA = "FA82" + (data.Length).ToString("X4") +  MakeHex(data);

            String TLVs = OutType + SerialNum + FA;

            string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;


            String tlv = (f9.Length / 2).ToString("X4") + f9;

            String b = tlv.PadRight(((tlv.Length + 15) / 16) * 16, '0');

            byte[] framedPayload = HexToByteArray(b);

            return CBCMAC_Data(framedPayload);
        }

        /// <summary>
        /// Same framing as ConstructEMVTagMACMsg, but without padding or trailing bytes, for
        /// sending as is.
        /// </summary>
        private byte[] ConstructEMVTagMsgOnly(byte[] data)
        {

            String OutType = "DFDF550102";
            String SerialNum = "DFDF2508" + ppscra.deviceSerial;

            String FA = "FA82" + (data.Length).ToString("X4") + MakeHex(data);

            String TLVs = OutType + SerialNum + FA;

            string f9 = "F982" + (TLVs.Length / 2).ToString("X4") + TLVs;


            String tlv = (f9.Length / 2).ToString("X4") + f9;

            return HexToByteArray(tlv);
        }


        /// <summary>
        /// Frames six BIN slots (tags DFDF61–DFDF66), each declared as 6 bytes, then pads and
        /// extends the frame for MAC calculation.
        /// </summary>
        private byte[] ConstructBINtable(byte[] Slot1, byte[] Slot2, byte[] Slot3, byte[] Slot4, byte[] Slot5, byte[] Slot6)
        {
            byte[] macMessage = null;
            try
            {
                String OutType = "DFDF550102";
                String SerialNum = "DFDF2508" + ppscra.deviceSerial;
                String binSlot1 = "DFDF6106" + MakeHex(Slot1);
                String binSlot2 = "DFDF6206" + MakeHex(Slot2);
                String binSlot3 = "DFDF6306" + MakeHex(Slot3);
                String binSlot4 = "DFDF6406" + MakeHex(Slot4);
                String binSlot5 = "DFDF6506" + MakeHex(Slot5);
                String binSlot6 = "DFDF6606" + MakeHex(Slot6);
                String EMVSlots = binSlot1 + binSlot2 + binSlot3 + binSlot4 + binSlot5 + binSlot6;
                // Unlike the other builders, FA and F9 use one-byte short-form lengths, which hold
                // only while each length stays under 128. With six 6-byte slots, FA holds 60 bytes
                // (3C).
                String FA = "FA" + (EMVSlots.Length / 2).ToString("X2") + EMVSlots;

                String TLVs = OutType + SerialNum + FA;

                string f9 = "F9" + (TLVs.Length / 2).ToString("X2") + TLVs;
                String tlv = (f9.Length / 2).ToString("X4") + f9;
                string paddedTLV = tlv.PadRight(((tlv.Length + 15) / 16) * 16, '0');

                byte[] paddedTLVByteArray = HexToByteArray(paddedTLV);

                macMessage = CBCMAC_Data(paddedTLVByteArray);
            }
            catch (Exception e)
            {
                throw new Exception("Error while constructing message in TLV format\n" + e.Message);
            }

            return macMessage;
        }

        /// <summary>
        /// Returns a BER length in hex: 100 gives "64" and 300 gives "82012C". Values up to 65535
        /// fit the long form used here.
        /// </summary>
        private static string BerLength(int len)
        {
            return len > 127 ? "82" + len.ToString("X4") : len.ToString("X2");
        }

        /// <summary>
        /// Frames acquirer response data for the reader. The KSN and output-path TLVs are included
        /// only when a KSN is given, and the MAC form is used only with a KSN and the MAC option
        /// checked.
        /// </summary>
        protected virtual byte[] ConstructAcqMsg(byte[] ksn, byte[] data, string serial)
        {
            try
            {
                // DFDF54 declares ten bytes for the KSN.
                var KSN = ksn == null ? "" : "DFDF540A" + MakeHex(ksn);
                var SetOutputPath = ksn == null ? "" : "DFDF550182";
                var deviceSerial = "DFDF2508" + serial;
                // Lengths up to 127 use the one-byte short form; longer ones use the 82 long
                // form with two length bytes.
                var batchData = "FA" + BerLength(data.Length) + MakeHex(data);
                string tlvdata = KSN + SetOutputPath + deviceSerial + batchData;
                // F9's length counts the KSN, output-path, serial and FA TLVs together. For
                // example, 300 bytes of content get "82012C".
                string f9 = "F9" + BerLength(tlvdata.Length / 2) + tlvdata;
                String tlv = (f9.Length / 2).ToString("X4") + f9;

                // The MAC form pads the frame to 8 bytes and appends four zero bytes. A 52-byte
                // frame becomes 56 + 4 = 60 bytes.
                if (ksn != null && chkMacARPC.Checked == true)
                {
                    var temptlv = tlv.PadRight(((tlv.Length + 15) / 16) * 16, '0');
                    var crc = "00000000";
                    String tlvMac = temptlv + crc;
                    return HexToByteArray(tlvMac);
                }
                else
                    return HexToByteArray(tlv);
            }
            catch (Exception e)
            {
                throw new Exception("Error while constructing message in TLV format\n" + e.Message);
            }
        }

        #endregion

        #region Public functions


        /// <summary>
        /// Sends a new CA public key to the reader as a MAC-framed record and reports the outcome.
        /// </summary>
        public void AddNewCAPK(byte[] Rid, byte RidIndex, byte HashAlgoIndicator, byte PKAlgoIndicator,
            byte KeyModuluslen, byte Explen, byte[] Exponent, byte[] CheckSum, byte[] Modulus)
        {
            // get the MAC data
            byte[] message = MACDataToAddCAPublicKey(Rid, RidIndex, HashAlgoIndicator, PKAlgoIndicator, KeyModuluslen, Explen, Exponent, CheckSum, Modulus);

            int length = message.Length;

            // The whole message, padding and trailing bytes included, is passed with its length as
            // the AddNew operation.
            int ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.AddNew, message, length);

            // The status code is read right after the call so that it belongs to this operation
            // when ShowError reports it.
            int status = ppscra.getStatusCode();
            ShowError("setCAPublicKey", ret, status);
        }
        #endregion
    }
}
