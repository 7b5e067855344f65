/*
 * Drives the EMV side of the device-simulator form: reading and writing EMV tags, running EMV
 * transactions, PIN, manual card entry, signature capture and a two-button prompt, all through the
 * shared device object pp. Blocking device calls run on worker threads, either raw threads or
 * ThreadExecute (pre-action, worker, completion on the UI context), and hand results back to the
 * UI through Invoke or BeginInvoke. A transaction flows from btnSend_Click's worker through
 * requestSmartCardSync, then ProcessARQC on the UI thread, which parses the TLV reply, fills grids
 * via PopulateData and builds the acquirer reply. The worker then calls sendAcquirerResponseSync,
 * and the batch goes to ProcessBatch. Results are kept in form fields such as cd, tlvmsrdata,
 * tlvpindata, EMVPan, PINKSN and PINEPB for use elsewhere.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO; 
using System.IO.Ports;
using System.Threading;
using MTPPSCRANET;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;
using MTLibrary;
using MTCryptoLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using DecryptService;
namespace UsbApp
{
    public partial class PCIPED_HASim1 : Form
    {
        /// <summary>
        /// Turns a parsed TLV list into a four-column table and binds it to dgrid through
        /// FillDataGrid; along the way it sets the signature-required label, draws an embedded
        /// signature and asks the decrypt service to fill the description of encrypted tags.
        /// </summary>
        void PopulateData(List<TLVClass> tlvlist, DataGridView dgrid, TagType type)
        {
            // Every column is a string, so Length and Value are shown as hex text rather than
            // numbers.
            DataTable grdViewTag = new DataTable();
            grdViewTag.Columns.Add("Tag", typeof(string));
            grdViewTag.Columns.Add("Length", typeof(string));
            grdViewTag.Columns.Add("Value", typeof(string));
            grdViewTag.Columns.Add("Description", typeof(string));
            // Reset on every call so the label reflects only the list being shown now; it flips to
            // "Yes" only if a DFDF40 tag in this list says so.
            lblSigReqd.Text = "No";
            // The KSN is picked up from the list itself, so decryption only works for DF3-prefixed
            // tags that come after DFDF56 in list order; earlier ones keep their normal
            // description.
            byte[] ksn = null;
            for (int iTLVCntr = 0; iTLVCntr < tlvlist.Count; iTLVCntr++)
            {
                TLVClass tlv = tlvlist[iTLVCntr];
                // The Value column always shows the raw hex, even for tags whose description is
                // later replaced by decrypted text.
                string sTLVValue = MakeHex(tlv.Value, 0, tlv.Value.Length);   
                string sTLVDesc = GetTagDesc(tlvlist[iTLVCntr].Tag);   
                
                if(tlvlist[iTLVCntr].Tag == "DFDF56")
                {
                    ksn = tlvlist[iTLVCntr].Value;
                }

                // For example, a list ordered DFDF56, DF30, DF31 decrypts both DF30 and DF31,
                // while DF30, DFDF56 decrypts nothing because ksn is still null when DF30 is
                // reached.
                if (tlvlist[iTLVCntr].Tag.StartsWith("DF3") && ksn != null) 
                {
                    DecryptService.DecryptClient client = decryptService;
                    // KSN and ciphertext travel as hex strings with the DUKPT key type; the
                    // authentication and billing fields are fixed values, not taken from any
                    // control.
                    var request = new DecryptRequest
                    {
                        Authentication = new Authentication
                        {
                            CustomerCode = "DemoUserCode",
                            Password = "Password",
                            Username = "DemoUser"
                        },

                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = KeyVariantEnum.DUKPT,
                        KSN = MakeHex(ksn),
                        EncryptedData =  MakeHex(tlvlist[iTLVCntr].Value)
                    };
                    // One synchronous service call per matching tag; its decrypted text replaces
                    // the description, and any exception from the call leaves this method and
                    // reaches the caller's handler.
                    sTLVDesc = client.DecryptData(request).DecryptedData;
                }

                // Length is shown as at least two hex digits: 20 becomes "14", 255 becomes "FF",
                // and 256 would become "100".
                grdViewTag.Rows.Add(new object[] { tlvlist[iTLVCntr].Tag, tlvlist[iTLVCntr].Length.ToString("X2"), sTLVValue, sTLVDesc });

                // Value[0] is only read when the tag is DFDF40, so an empty value on that tag
                // would throw IndexOutOfRangeException.
                if (tlvlist[iTLVCntr].Tag == "DFDF40" && tlv.Value[0] == (byte)1)
                { lblSigReqd.Text = "Yes"; }
                // The previous signature is cleared first, and IsEMVSig is set so the drawn image
                // counts as one carried in EMV data rather than a direct capture.
                if (tlvlist[iTLVCntr].Tag == "DFDF3E" && tlv.Value != null)
                {
                    ClearSig();
                    IsEMVSig = true;
                    DrawSig(tlv.Value);
                }
            }
            // The grid is bound once, after all rows exist.
            FillDataGrid(grdViewTag, dgrid);
        }

        /// <summary>
        /// Sends one get or set EMV-tags request chosen by cmbSetGetEMVTags; the index order is 0
        /// get one tag, 1 get all, 2 get tags per slot, 3 get all per slot, 4 set tags, 5 set tags
        /// per slot.
        /// </summary>
        private void btnGetEMVAppTags_Click(object sender, System.EventArgs e)
        {
            // bOptions is the same for every request, and the storage location is the database
            // combo's index cast straight to a byte.
            byte bOptions = 1;
            byte bStorageLocation = (byte)cmbDatabase.SelectedIndex;
            byte[] byTagListData;
            byte[] data = null;
            int iSize;
            int iRequestType = 0;
            int iStatusCode = 0;
            int iErrorCode = 0;
            // Any open session is ended and the output box cleared before the null check, so this
            // happens even when no device is connected.
            EndSession();
            richtxtEMVTags.Clear();
            if (null == pp)
            {
                return;
            }
            try
            {
                switch (cmbSetGetEMVTags.SelectedIndex)
                {
                    case 0: //Get 1 tag 
                        // Invalid input only shows an error icon and skips the request; the icon
                        // is not cleared here when the input later becomes valid.
                        bInputForEMVTagsValid = IsInputForEMVTagsValid();
                        if (!bInputForEMVTagsValid)
                        {
                            errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                        }
                        if (bInputForEMVTagsValid == true)
                        {
                            // The hex input is turned into bytes and wrapped by MACDataEMVTags,
                            // and iSize is taken from the wrapped buffer, not the raw input.
                            byTagListData = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            iSize = byTagListData.Length;
                            iRequestType = 0;
                            int iAppSlot = 0;
                            // Requests that are not tied to a slot use slot 0.
                            iErrorCode = pp.requestGetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                         bStorageLocation, bOptions, data);
                            iStatusCode = pp.getStatusCode();
                            ShowError("requestGetEMVTags", iErrorCode, iStatusCode);
                        }
                        break;
                     case 2: //Get tag per app slot
                        bInputForEMVTagsValid = IsInputForEMVTagsValid();
                        // Input validity is computed before the slot check, but an empty slot list
                        // returns early without sending anything.
                        if (cmbSlot.Items.Count == 0)
                        {
                            errorProvider1.SetError(cmbSlot, "No Application Slots Available");
                            return;
                        }                        
                        if (!bInputForEMVTagsValid)
                        {
                            errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                        }
                        if (cmbSlot.Items.Count > 0 && bInputForEMVTagsValid == true)
                        {
                            byTagListData = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            iSize = byTagListData.Length;
                            iRequestType = 2;
                            int iAppSlot;
                            // Slot numbers are 0x80 plus the combo index, so the third slot (index
                            // 2) is sent as 0x82.
                            iAppSlot = 0x80;
                            iAppSlot += (byte)(cmbSlot.SelectedIndex);
                            iErrorCode = pp.requestGetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                         bStorageLocation, bOptions, data);
                            iStatusCode = pp.getStatusCode();
                            ShowError("requestGetEMVTags", iErrorCode, iStatusCode);
                        }
                        break;
                    //Get all tags
                    case 1:
                        iRequestType = 1;
                        int iAppSlot1 = 0;
                        // Getting all tags needs no tag list, so null and a size of 0 are passed.
                        iErrorCode = pp.requestGetEMVTags(iAppSlot1, iRequestType, null, 0, bStorageLocation, bOptions, data);
                        iStatusCode = pp.getStatusCode();
                        ShowError("requestGetEMVTags", iErrorCode, iStatusCode);
                        break;
                    //Get all tags per Slot
                    case 3:
                        // Without slots only a message box is shown; nothing is sent.
                        if (cmbSlot.Items.Count > 0)
                        {
                            byTagListData = null;
                            iSize = 0;
                            iRequestType = 3;
                            int iAppSlot;
                            iAppSlot = 0x80;
                            iAppSlot += (byte)(cmbSlot.SelectedIndex);
                            iErrorCode = pp.requestGetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                         bStorageLocation, bOptions, data);
                            iStatusCode = pp.getStatusCode();
                            ShowError("requestGetEMVTags", iErrorCode, iStatusCode);
                        }
                        else
                        {
                            MessageBox.Show("Incorrect data: No Application Slots Found");
                        }
                        break;
                    //Set 1 Tag
                    case 4:
                        // comboInputType picks the set mode: 1 sends the text as raw bytes, 0
                        // validates it and wraps it with MACDataEMVTags before sending, and 2 only
                        // builds and displays the message.
                        if (comboInputType.SelectedIndex != 1)
                        {
                            bInputForEMVTagsValid = IsInputForEMVTagsValid();
                            if (!bInputForEMVTagsValid)
                            {
                                errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                            }

                            if (bInputForEMVTagsValid == true)
                            {
                                if (comboInputType.SelectedIndex == 0)
                                {
                                    byTagListData = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    iSize = byTagListData.Length;
                                    iRequestType = 4;
                                    int iAppSlot = 0;
                                    iErrorCode = pp.requestSetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                                 bStorageLocation, bOptions, data);
                                    iStatusCode = pp.getStatusCode();
                                    // ShowError returns false when both codes report success, and
                                    // only then is "Success" shown.
                                    if (!ShowError("requestSetEMVTags", iErrorCode, iStatusCode))
                                    {
                                        richtxtEMVTags.ForeColor = Color.Black; richtxtEMVTags.Text = "Success";
                                    }
                                }
                                else if (comboInputType.SelectedIndex == 2)
                                {
                                    // Build-only mode shows the constructed message as hex and
                                    // sends nothing to the device.
                                    byte[] ret = ConstructEMVTagMsgOnly(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    richtxtEMVTags.ForeColor = Color.Black;
                                    richtxtEMVTags.Text = MakeHex(ret, 0, ret.Length);
                                }
                            }
                        }
                        else
                        {
                            // Raw mode skips IsInputForEMVTagsValid and MACDataEMVTags; the bytes
                            // go to the device exactly as typed, and bad hex is handled by the
                            // catch below.
                            byTagListData = HexToByteArray(txtEMVTagInput.Text.Trim());
                            iSize = byTagListData.Length;
                            iRequestType = 4;
                            int iAppSlot = 0;
                            iErrorCode = pp.requestSetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                         bStorageLocation, bOptions, data);
                            iStatusCode = pp.getStatusCode();
                            if (!ShowError("requestSetEMVTags", iErrorCode, iStatusCode))
                            {
                                richtxtEMVTags.ForeColor = Color.Black; richtxtEMVTags.Text = "Success";
                            }
                        }
                    break;    
                    //Set tags per Slot
                    case 5:
                        // Same three modes as case 4, with the request type 5 and the 0x80-based
                        // slot number.
                        if (comboInputType.SelectedIndex != 1)
                        {
                            bInputForEMVTagsValid = IsInputForEMVTagsValid();
                            if (!bInputForEMVTagsValid)
                            {
                                errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                            }
                            if (bInputForEMVTagsValid == true)
                            {
                                if (comboInputType.SelectedIndex == 0)
                                {
                                    byTagListData = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    iSize = byTagListData.Length;
                                    iRequestType = 5;
                                    int iAppSlot;
                                    iAppSlot = 0x80;
                                    iAppSlot += (byte)(cmbSlot.SelectedIndex);
                                    iErrorCode = pp.requestSetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                                 bStorageLocation, bOptions, data);
                                    iStatusCode = pp.getStatusCode();
                                    if (!ShowError("requestSetEMVTags", iErrorCode, iStatusCode))
                                    {
                                        richtxtEMVTags.ForeColor = Color.Black; richtxtEMVTags.Text = "Success";
                                    }
                                }
                                else if (comboInputType.SelectedIndex == 2)
                                {
                                    byte[] ret = ConstructEMVTagMsgOnly(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    richtxtEMVTags.ForeColor = Color.Black;
                                    richtxtEMVTags.Text = MakeHex(ret, 0, ret.Length);
                                }
                            }
                        }
                        else
                        {
                            byTagListData = HexToByteArray(txtEMVTagInput.Text.Trim());
                            iSize = byTagListData.Length;
                            iRequestType = 5;
                            int iAppSlot;
                            iAppSlot = 0x80;
                            iAppSlot += (byte)(cmbSlot.SelectedIndex);
                            iErrorCode = pp.requestSetEMVTags(iAppSlot, iRequestType, byTagListData, iSize,
                                                                         bStorageLocation, bOptions, data);
                            iStatusCode = pp.getStatusCode();
                            if (!ShowError("requestSetEMVTags", iErrorCode, iStatusCode))
                            {
                                richtxtEMVTags.ForeColor = Color.Black; richtxtEMVTags.Text = "Success";
                            }
                        }
                        break; 
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                // Hex conversion failures and device exceptions from every branch end up in this
                // one message box.
                System.Windows.Forms.MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows or hides the slot label and combo together.
        /// </summary>
        private void EnableAppSlot(bool flag)
        {
            lblAppSlot.Visible = flag;
            cmbSlot.Visible = flag;            
        }
        /// <summary>
        /// Shows or hides the tag input box and its label together.
        /// </summary>
        private void EnableInputtxtbox(bool flag)
        {
            txtEMVTagInput.Visible = flag;  
            lblInput.Visible = flag;          
        }
        /// <summary>
        /// Shows or hides the input-mode combo for the set operations.
        /// </summary>
        private void EnableInputCombo(bool flag)
        {
            if (flag == true)
            {
                // When the combo is shown, the input label is hidden, even if EnableInputtxtbox
                // just made it visible.
                lblInput.Visible = false;
            }
            comboInputType.Visible = flag;
            // Makes sure a mode is always selected, so the set branches in btnGetEMVAppTags_Click
            // fall into mode 0 by default.
            if (comboInputType.SelectedIndex < 0)
            {
                comboInputType.SelectedIndex = 0;   
            }
        }
        /// <summary>
        /// Adjusts which inputs are visible to match the chosen get or set operation; the case
        /// numbers match those in btnGetEMVAppTags_Click.
        /// </summary>
        private void cmbSetGetEMVTags_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                switch (cmbSetGetEMVTags.SelectedIndex)
                {
                    //Get 1 Tag
                    case 0:
                        EnableAppSlot(false);
                        EnableInputtxtbox(true);
                        lblInput.Text = "Enter a Tag";
                        break;
                    //Get all tags
                    case 1:
                        EnableAppSlot(false);
                        EnableInputtxtbox(false);
                        break;
                    //Get tags per Slot
                    case 2:
                        // The label text is not set here, so it keeps whatever the previous
                        // selection wrote.
                        EnableAppSlot(true);
                        EnableInputtxtbox(true);
                        break;
                    //Get all tags per Slot
                    case 3:
                        EnableAppSlot(true);
                        EnableInputtxtbox(false);
                        break;
                    //Set 1 Tag
                    case 4:
                        EnableAppSlot(false);
                        EnableInputtxtbox(true);
                        lblInput.Text = "Enter Tag(s) in TLV Format:";
                        break;
                    //Set tags per Slot
                    case 5:
                        EnableAppSlot(true);
                        EnableInputtxtbox(true);
                        lblInput.Text = "Enter Tag(s) in TLV Format:";
                        break;
                    default:
                        break;
                }
                // Runs after the switch so the combo's visibility, and its hiding of lblInput,
                // wins over the per-case settings; only the two set operations show it.
                EnableInputCombo((cmbSetGetEMVTags.SelectedIndex == 5 || cmbSetGetEMVTags.SelectedIndex == 4));
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows a prompt with two touch options on the device and waits for the cardholder's
        /// choice on a worker thread.
        /// </summary>
        private void btn_SendMsg_Click(object sender, System.EventArgs e)
        {
            int iStatusCode = 0;
            if (pp == null)
                return;
            try
            {
                // The state and disabled buttons stay in place until the completion callback runs
                // EnableButtons.
                sState = SimState.SendMsgToDynaPro;
                DisableButtons();
                MemoryStream ms = new MemoryStream();
                // The block starts with a single byte of 3, followed by the three strings appended
                // by addUserString; the stream is built on the UI thread and then used by the
                // worker.
                ms.WriteByte((byte)3);
                this.addUserString(ms, 0x13, 0x38, 0x25, 0, "Yes");
                this.addUserString(ms, 0x70, 0x38, 0x25, 0, "No");
                this.addUserString(ms, 0x40, 0x1E, 0x15, 0, "Accept Debit $555.00?");

                ThreadExecute
                (
                    null,
                    //execute this code in a worker thread
                    () =>
                    {
                        // Any open session is ended on the worker before the block is sent.
                        pp.endSession(0);

                        // The whole payload is sent as big-block data of type 6.
                        pp.sendBigBlockData(6, ms.ToArray(), ref iStatusCode);
                        byte bAction = 0;
                        // The success path needs a zero return, a zero status and an action of 113
                        // or the character '2' (value 50); only then is display message 5,4 shown.
                        if (pp.requestResponseSync(10, 255, 5, 1,
                                              ref bAction, ref iStatusCode) == 0 && iStatusCode == 0)
                        {
                            if (bAction == 113 || bAction == '2')
                            {
                                pp.setDisplayMessageSync(5, 4, ref iStatusCode);
                                return;
                            }
                        }
                        // Every other outcome, including timeouts and failed calls, goes through
                        // Cancelled.
                        this.Cancelled();
                    },
                    //execute this code after the thread is complete, in the language synch. context
                    () =>
                    {
                        // Buttons are re-enabled on the UI context whatever the worker's outcome.
                        this.EnableButtons();
                    }
                ); //end of ThreadExecute(...)
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// An empty string clears the ErrorProvider icon, so the error stays only while the slot
        /// list is empty.
        /// </summary>
        private void cmbSlot_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbSlot.Items.Count == 0)
            {
                errorProvider1.SetError(cmbSlot, "Incorrect data: No Application Slots Found");
            }
            else
            {
                errorProvider1.SetError(cmbSlot, "");
            }
        }

        /// <summary>
        /// Clears only the ATR and APDU text; no device call is made.
        /// </summary>
        private void btnICCDataClear_Click(object sender, System.EventArgs e)
        {
            txtATRData.Text = "";
            richtxtAPDU.Text = "";
        }

        /// <summary>
        /// Clears every CA public key field and the RID grid, then disables the add and single-read
        /// buttons, since no key is loaded.
        /// </summary>
        private void btnCAPKeysClear_Click(object sender, EventArgs e)
        {
            richtxtCAPublicKey.Text = "";
            dataGridViewRID.Rows.Clear();
            txtName.Text = "";
            txtRid.Text = "";
            txtRidIndex.Text = "";
            txtHashAlgo.Text = "";
            txtPKAlgo.Text = "";
            txtKeyModulusLen.Text = "";
            txtExponent.Text = "";
            txtexpLen.Text = "";
            txtCheckSum.Text = "";
            txtModulus.Text = "";
            txtKeyDesc.Text = "";
            EnableAddNewPKeyButtons(false);
            EnableReadSinglePKey(false);
        }

        /// <summary>
        /// Clears the tag grid and text output shown by btnGetEMVAppTags_Click.
        /// </summary>
        private void btnEMVTagsClear_Click(object sender, System.EventArgs e)
        {
            tlvGridView.DataSource = "";
            richtxtEMVTags.Text = "";
        }

        /// <summary>
        /// Asks the device for a signature on a raw thread, then passes the result to
        /// pp_SignatureCaptureCompleteEvent on the UI thread.
        /// </summary>
        private void btnSignatureCapture_Click(object sender, System.EventArgs e)
        {
            int iOption = 0;

            if (pp == null)
                return;
            try
            {
                // Cleared so the signature drawn later counts as a direct capture, not one carried
                // in EMV tag DFDF3E.
                IsEMVSig = false;
                ClearSig();
                DisableMiscButtons();

                // The buttons disabled above are re-enabled from the BeginInvoke callback, not
                // from a ThreadExecute completion.
                new Thread(new ThreadStart(delegate()
                {
                    SIG_DATA theSignature = new SIG_DATA();
                    Int32 opStatus = 0;
                    int retCode =
                      pp.requestSignatureSync(20, 1,
                                                 iOption,
                                                 ref theSignature,
                                                 ref opStatus);
                    // BeginInvoke queues the UI work and lets the worker thread end without
                    // waiting for it.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        if (retCode != 0 || opStatus != 0)
                        {
                            // Return and status codes are written as two-digit hex, for example 5
                            // becomes "05".
                            updateDisplayMisc(String.Format("requestSignatureSync Return={0:X2} " +
                                       "OpStatus={1:X2} \n", retCode, opStatus));
                        }
                        EnableMiscButtons();
                        // The completion handler runs even after a failed call, with whatever the
                        // SIG_DATA holds.
                        pp_SignatureCaptureCompleteEvent((byte)opStatus, theSignature.getData());
                    }));
                })).Start();
            }
            catch (IPADException err)
            {
                // This catch only covers work done before the thread starts; exceptions inside the
                // thread are not caught here.
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableMiscButtons();
            }
        }
        /// <summary>
        /// Reads card data typed on the device, shows it, then asks for a PIN, all in one worker.
        /// </summary>
        private void btnManual_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0;
            if (pp == null)
                return;

            // The radio button is read on the UI thread before the worker starts, because the
            // worker must not touch controls.
            int option_PANlen = CheckPANLen();
            ThreadExecute
            (
                () =>
                {
                    // The pre-action runs before the worker, so buttons are disabled while the
                    // device waits.
                    DisableButtons();
                    SetColor(Color.Black);

                },
                //execute this code in a worker thread
                 () =>
                {
                CARD_DATA theManEntry = new CARD_DATA();
                    // Success needs a zero return and a zero status; anything else goes to
                    // Cancelled.
                    if (pp.requestManualCardDataSync(30,
                                                     1,
                                                     option_PANlen, ref theManEntry, ref iStatusCode) == 0 && iStatusCode == 0)
                                                     {
                        // The card data is kept in cd for later operations on the form.
                        cd = theManEntry;
                        // Invoke blocks the worker until the card data has been drawn.
                        Invoke(new Action(() =>
                        {
                         DisplayCardData(theManEntry);
                        }));
                        // The PIN prompt only follows a successful card entry, and the display
                        // message only follows a PIN with OpStatus 0.
                        if (GetPINSync(PCIPED_HASim_Sample.PinMsg.EnterPin).OpStatus == 0)
                        {
                            pp.setDisplayMessageSync(5, 4, ref iStatusCode);
                        }
                    }                            
                    else
                    {
                        this.Cancelled();
                    }
                },
                //execute this code after the thread is complete, in the language synch. context
                () => 
                {
                    EnableButtons();
                }
            );
        }

        /// <summary>
        /// Returns 0x08 when rBtn9_19 is checked and 0x18 otherwise.
        /// </summary>
        private byte CheckPANLen()
        {
            byte option_PANlen;
            if (rBtn9_19.Checked == true)
            {
                option_PANlen = 0x08;
            }
            else
            {
                option_PANlen = 0x18;
            }

            return option_PANlen;
        }

        /// <summary>
        /// Requests a PIN on the device, then stores and shows the resulting KSN and encrypted PIN
        /// block.
        /// </summary>
        private void btnPinEntry_Click(object sender, EventArgs e)
        {
            try
            {
                if (pp == null)
                    return;
                // Created on the UI thread, filled by ref in the worker and read in the
                // completion, which runs only after the worker finishes.
                PIN_DATA myPinData = new PIN_DATA();
                ThreadExecute
                (
                    () =>
                    {
                        DisableButtons();
                    },
                    //execute this code in a worker thread
                     () =>
                     {
                         
                         int iStatusCode=0;
                         // The return value is ignored; the outcome is judged only by
                         // myPinData.OpStatus, which picks display message 5,4 or 5,5.
                         pp.requestPINSync(30,
                                              0,  
                                              4,
                                              12,
                                              1,
                                                  2,
                                                  ref myPinData,
                                                  ref iStatusCode);
                         if (myPinData.OpStatus == 0)
                         {
                             pp.setDisplayMessageSync(5, 4, ref iStatusCode);
                         }
                         else
                         {
                             pp.setDisplayMessageSync(5, 5, ref iStatusCode);
                         }
                     },
                    //execute this code after the thread is complete, in the language synch. context
                    () =>
                    {
                        this.EnableButtons();
                        // Both hex strings become byte arrays for later use and are also shown as
                        // text.
                        PINKSN = HexToByteArray(myPinData.KSN);
                        PINEPB = HexToByteArray(myPinData.EPB);
                        txtksn.Text = myPinData.KSN;
                        txtepb.Text = myPinData.EPB;                        
                    }
                ); //end of ThreadExecute(...)
            }
            catch (IPADException err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pads odd-length input with a leading zero and converts only two-character results: "A"
        /// becomes "0A", which gives 0x0A.
        /// </summary>
        public static byte HexToByte(string hexString)
        {
            byte returnBytes = (byte)00;

            if ((hexString.Length % 2) == 1)
            {
                hexString = "0" + hexString;
            }

            // Anything longer, such as "123" (padded to "0123"), returns 0 without converting.
            if (hexString.Length == 2)
            {
                returnBytes = Convert.ToByte(hexString, 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// Only adds a leading zero to odd-length text, for example "123" becomes "0123"; the
        /// characters are not checked.
        /// </summary>
        public static string HexToString(string hexString)
        {
            if ((hexString.Length % 2) == 1)
            {
                hexString = "0" + hexString;
            }

            return hexString;
        }
        /// <summary>
        /// Writes the amount's digits as hex pairs into six bytes at argIndex, right-aligned and
        /// zero-padded on the left; cmdBuffer must have room for argIndex plus six bytes.
        /// </summary>
        public static void CalculateAmount(int argIndex, string argAmount, ref byte[] cmdBuffer)
        {
            int cntr;
            int index = 0;
            int len = 6;
            string amt = string.Empty;
            amt = HexToString(argAmount);
            for (cntr = 0; cntr < len; cntr++)
            {
                // For "1234" the padded text has 2 pairs, so the first four bytes stay 0 and the
                // result is 00 00 00 00 12 34; "123" becomes 00 00 00 00 01 23.
                if ((len - cntr) > (amt.Length / 2))
                {
                    cmdBuffer[argIndex] = 0;
                }
                else
                {
                    // With more than 12 digits the padding test never passes, so the first 12
                    // digits fill the six bytes and the rest are dropped.
                    if (index < amt.Length)
                    {
                        // Each pair is read as hex, so "12" is stored as 0x12, and a non-hex
                        // character makes Convert.ToByte throw FormatException.
                        cmdBuffer[argIndex] = HexToByte(amt[index].ToString() + amt[index + 1].ToString());
                    }
                    index = index + 2;
                }
                argIndex = argIndex + 1;
            }
        }
        /// <summary>
        /// Starts an EMV transaction, then runs the request, the acquirer reply and the batch on
        /// one worker thread.
        /// </summary>
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            if (pp == null)
                return;
            clearEMVData();
            // These flags and the session end happen before the wait times are checked, so they
            // also apply when input is rejected.
            InTransactionThread = true;
            bStopSend = false;
            pp.endSession(0);
            int Wait1, Wait2;
            if (!int.TryParse(mskWait1.Text, out Wait1) || !int.TryParse(mskWait2.Text, out Wait2))
            {
                MessageBox.Show("Please enter both wait times in seconds", "No Input Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int Tone = 0;
            if (chkBeep.Checked)
                Tone = 1;

            // Card types add up as bits: MSR 1, smart card 2, contactless 4, so MSR with
            // contactless gives 5.
            int cardType = ((chkMSR.Checked ? 1 : 0) +
                (chkSmartCard.Checked ? 2 : 0) + (chkContactless.Checked ? 4 : 0));

            // Forced online adds 2 and bypass PIN adds 1, so both together give 3.
            int option = ((chkForcedOnline.Checked ? 2 : 0) + (chkBypassPin.Checked ? 1 : 0));
               

            // Goods gives 4; any other choice gives 8.
            int TransType = (radioGoods.Checked ? 4 : 8);

            byte[] Amount = new byte[6];

            CalculateAmount(0, mskAmt.Text, ref Amount);

            byte[] Cashback = new byte[6];

            CalculateAmount(0, mskCashback.Text, ref Cashback);

            // Any non-zero cashback byte switches the type to 2.
            foreach (byte t in Cashback)
                if (t != 0)
                    TransType = 2;
            // An EMVTransactionTypeClass selected in the combo overrides both the goods/services
            // choice and the cashback rule.
            EMVTransactionTypeClass t2 = cmbTranType.SelectedItem as EMVTransactionTypeClass;
            if (t2 != null)
                TransType = t2.Type;

            // Twenty-nine zero bytes are passed in the reserved parameter.
            byte[] reserved = new byte[29];

            btnSend.Enabled = false;

            new Thread(new ThreadStart(delegate()
            {
                ACQUIRER_DATA arqc = new ACQUIRER_DATA();
                Int32 opStatus = 0;
            // Blocks until the device returns the ARQC data or fails; a non-zero return skips the
            // reply and goes straight to endSession.
            if (pp.requestSmartCardSync(cardType, Wait1, Wait2, Tone, option, Amount, TransType, Cashback, reserved,
                                 ref arqc, ref opStatus) == 0)
            {
                // ProcessARQC updates controls, so it runs on the UI thread through Invoke; a null
                // reply means nothing is sent back to the device.
                byte[] resp = this.Invoke(new Func<byte[]>(() =>
                {
                    return ProcessARQC((byte)opStatus, arqc.getData());
                })) as byte[];
                if (resp != null)
                {
                    EMV_DATA batch = new EMV_DATA();
                    // The same opStatus variable is reused for the batch result.
                    if (pp.sendAcquirerResponseSync(resp, resp.Length, ref batch, ref opStatus) == 0)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ProcessBatch((byte)opStatus, batch.getData());
                        }));
                    }
                }
            }
            //called when send completes
            pp.endSession(0);
            })).Start();
        }

        /// <summary>
        /// Passes batch data to the same completion handler as other transaction results, so
        /// ProcessARQC can end a transaction early through it.
        /// </summary>
        void ProcessBatch(byte opStatus, byte[] batch)
        {
            this.pp_onEmvTransactionComplete(opStatus, batch);
        }

        /// <summary>
        /// Checks and shows the device's ARQC data, fills the grids, and returns the acquirer reply
        /// to send back, or null when there is nothing to send.
        /// </summary>
        byte[] ProcessARQC(byte opStatus, byte[] arqc)
        {
            byte[] acqMsgReq = null;
            //get arqc data;
            if ((opStatus == 0) && (arqc == null))
            {
                // A success status with no data shows a red message and returns null.
                richtxtAcqRequest.Text = "No Data found";
                richtxtAcqRequest.ForeColor = Color.Red;
            }
            if ((arqc != null) && (opStatus == 0))
            {
                try
                {
                    byte[] byResponse;
                    byte[] byData;
                    byte[] byMAC;
                    // Parse output from input buffer to get EMV data and MAC
                    richtxtAcqRequest.ForeColor = Color.Black;
                    richtxtAcqRequest.Text = MakeHex(arqc, 0, arqc.Length);
                    // Splits the buffer into response, data and MAC parts; byResponse is used
                    // later to frame the reply.
                    ParseInBuffer(arqc, out byResponse, out byData, out byMAC);

                    //get the EMV Data
                    byte[] dataCheckSum = new byte[4];
                    // The last four bytes of the buffer are the checksum that the MAC is compared
                    // against.
                    System.Buffer.BlockCopy(arqc, arqc.Length - 4, dataCheckSum, 0, 4);

                    // The first two bytes are a big-endian length; with a header of 0x0010 (16)
                    // and a 22-byte buffer, 22 - 16 = 6 is at least 4, so the MAC is checked.
                    bool bNoMAC = ((arqc.Length - ((arqc[0] << 8) + arqc[1])) >= 4);
                    //compare mac
                    byte[] byteArrayMAC = new byte[4];
                    System.Buffer.BlockCopy(byMAC, 0, byteArrayMAC, 0, 4);
                    // When fewer than four bytes lie beyond the stated length, the MAC comparison
                    // is skipped and parsing goes on.
                    if (!bNoMAC || CompareArray(byteArrayMAC, dataCheckSum))
                    {
                        //get EMV image data
                        int iLen = (arqc[0] << 8) + arqc[1];
                        // The command body is the iLen bytes right after the two-byte length.
                        byte[] byteResponseCmd = new byte[iLen];
                        System.Buffer.BlockCopy(arqc, 2, byteResponseCmd, 0, iLen);
                        List<TLVClass> taglist = ParseTLVData(byteResponseCmd);
                        string sReply = string.Empty;
                        // The first top-level tag picks the path: FD shows the FA contents, FE is
                        // handed on as a batch, and F9 is parsed as full transaction data.
                        if (taglist[0].Tag == "FD")
                        {
                            //get the arcq data
                            TLVClass emvarqc = taglist.Find(x => x.Tag == "FA");
                            // If no FA tag is present, emvarqc is null and the exception goes to
                            // the catch below.
                            TagType type = GetTagTypePerOperationSelected();
                            List<TLVClass> tlvlist = ParseTLVData(emvarqc.Value);
                            PopulateData(tlvlist, EMVAcqRequestGridView, type);                            
                               
                        }
                        else if (taglist[0].Tag == "FE")
                        {
                            // FE data goes straight to the batch handler, and null stops the
                            // caller from sending an acquirer reply.
                            this.ProcessBatch(opStatus, arqc);
                            return null;
                        }
                        else if (taglist[0].Tag == "F9")
                        {
                            // An F9 response without a top-level 70 tag is also treated as a
                            // batch.
                            if (taglist.Find(x => x.Tag == "70") == null)
                            {
                                ProcessBatch(opStatus, arqc);
                                return null;
                            }
                            TLVClass emvtag = taglist.Find(x => x.Tag == "FA");
                            PCIPED_HASim_Sample.EMVStatus status = PCIPED_HASim_Sample.EMVStatus.UNKNOWN;
                            PCIPED_HASim_Sample.EMVAdditionalStatus addStatus = PCIPED_HASim_Sample.EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
                            byte[] field1Data = null;
                            byte[] field2Data = null;
                            byte[] field3Data = null;
                            byte[] msrData = null;
                            byte[] pinData = null;
                            byte[] field6Data = null;
                            byte[] field7Data = null;
                            byte[] field8Data = null;
                            byte[] everifyReq = null;                            
                            // Splits the FA value into the status values and the separate MSR, PIN
                            // and everifyReq fields used below.
                            ParseEMVData(emvtag.Value, out status, out addStatus,
                                out field1Data, out field2Data, out field3Data,
                                out msrData, out pinData,
                                out field6Data, out field7Data, out field8Data,
                                out everifyReq);

                            //send emv data
                            if (everifyReq != null)
                            {
                                // When everifyReq is present it is shown instead of the whole FA
                                // value.
                                byData = everifyReq;
                            }
                            else
                            {
                                byData = new byte[emvtag.Value.Length];
                                byData = emvtag.Value;
                            }
                            //get all card data
                            richTextMSR.Clear();
                            richTextMSR.ForeColor = Color.Black;
                            // The parsed MSR list is kept in tlvmsrdata; when there is no MSR data
                            // the field is set to null so stale data does not remain.
                            if (msrData != null)
                            {
                                richTextMSR.Text = MakeHex(msrData, 0, msrData.Length);
                                tlvmsrdata = ParseTLVData(msrData);
                                TagType type = GetTagTypePerOperationSelected();
                                PopulateData(tlvmsrdata, GridViewMSRData, type);
                            }
                            else
                            {
                                tlvmsrdata = null;
                                GridViewMSRData.DataSource = "";
                                richTextMSR.Clear();
                            }
                            richTxtPinData.Clear();
                            richTxtPinData.ForeColor = Color.Black;
                            if (pinData != null)
                            {
                                richTxtPinData.Text = MakeHex(pinData, 0, pinData.Length);
                                // The parsed PIN list is kept in tlvpindata, cleared the same way
                                // as the MSR list when absent.
                                tlvpindata = ParseTLVData(pinData);
                                TagType type = GetTagTypePerOperationSelected();
                                PopulateData(tlvpindata, GridViewPinData, type);
                            }
                            else
                            {
                                tlvpindata = null;
                                GridViewPinData.DataSource = "";
                                richTxtPinData.Clear();
                            }
                            List<TLVClass> lstemvTLVByte = ParseTLVData(byData);
                            if (lstemvTLVByte.Count > 0)
                            {
                                TLVClass emv5ATag = lstemvTLVByte.Find(x => x.Tag == "5A");
                                if (emv5ATag != null)
                                {
                                    string PanString = ByteArrayToString(emv5ATag.Value);
                                    // A PAN string of 15 or more characters keeps only characters
                                    // 3 through 14 (12 characters), which HexToByteArray turns
                                    // into 6 bytes for EMVPan.
                                    string PanMaskString = (PanString.Length >= 15) ? PanString.Substring(3, 12) : PanString;
                                    EMVPan = HexToByteArray(PanMaskString);
                                }
                            }
                            TagType t = GetTagTypePerOperationSelected();
                            PopulateData(lstemvTLVByte, EMVAcqRequestGridView, t);
                        }
                        // The reply is one of two fixed hex strings chosen by the Approve radio
                        // button; it is also reached on the FD path.
                        if (radioApprove.Checked == true)
                        {
                            sReply = "70048A023030";
                        }
                        else
                        {
                            sReply = "70048A023035";
                        }
                        // The chosen reply is framed with the response header from ParseInBuffer.
                        acqMsgReq = ConstructAcqMsg(byResponse, HexToByteArray(sReply));
                        richtxtAcqResponse.ForeColor = Color.Black;
                        richtxtAcqResponse.Text = sReply;
                    }
                    else
                    {
                        // On a MAC mismatch acqMsgReq stays null, so no reply is sent.
                        richtxtAcqRequest.Text = "Command failed:MAC did not match";
                        richtxtAcqRequest.ForeColor = Color.Red;
                    }
                }
                catch (Exception err)
                {
                    // Parse errors show up in the response box, and null is returned.
                    richtxtAcqResponse.ForeColor = Color.Red;
                    richtxtAcqResponse.Text = err.Message;                  
                }
            }
            //show error if no data and opStatus not success
            if (opStatus != 0)
            {
                // A non-zero status overwrites whatever the request box showed above.
                richtxtAcqRequest.Text = "Command failed with Operation Status = " + opStatus;
                richtxtAcqRequest.ForeColor = Color.Red;
            }
            return acqMsgReq;
        }

        /// <summary>
        /// Older loop-based transaction sender that runs on the UI thread, with a one-shot mode and
        /// a repeat mode.
        /// </summary>
        private void btnSend_Click_Old(object sender, System.EventArgs e)
        {
            clearEMVData();
            int iStatusCode = 0;
            byte[] amt = new byte[29];
            bStopSend = false;
            byte[] byRawDeviceData;

            btnSend.Enabled = false;

            if (null != pp)
            {
                pp.endSession(0);
                    // The device configuration is read first; a null result stops here, leaving
                    // btnSend disabled.
                    byRawDeviceData = pp.requestDeviceConfiguration(ref iStatusCode);
                    if (byRawDeviceData == null)
                    {
                        MessageBox.Show("Unable to get device configuration");
                        return;
                    }
            }            

            if (null == pp)
                return;
            EndSession();
            try
            {
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, which the
                // IPADException catch does not handle.
                int Wait1 = System.Convert.ToInt32(mskWait1.Text);
                int Wait2 = System.Convert.ToInt32(mskWait2.Text);

                int Tone = 0;
                if (chkBeep.Checked == true)
                    Tone = 1;

                int cardType = 0x00;
                if (chkMSR.Checked == true)
                    cardType = cardType + 0x01;
                if (chkSmartCard.Checked == true)
                    cardType = cardType + 0x02;
                if (chkContactless.Checked == true)
                    cardType = cardType + 0x04;

                // The if-chain gives the same values as the sum in btnSend_Click: 3, 2, 1 or 0.
                byte option = 0x00;
                if ((chkForcedOnline.Checked == true) && (chkBypassPin.Checked == true))
                    option = 0x03;
                else
                {
                    if ((chkForcedOnline.Checked == true) && (chkBypassPin.Checked == false))
                        option = 0x02;
                    else if ((chkForcedOnline.Checked == false) && (chkBypassPin.Checked == true))
                        option = 0x01;
                }

                byte SimpleTransType = 0x00;
                if (radioGoods.Checked == true)
                    SimpleTransType = 0x04;
                else if (radioServices.Checked == true)
                    SimpleTransType = 0x08;

                byte[] Amount = new byte[6];
                CalculateAmount(0, mskAmt.Text, ref Amount);

                byte[] Cashback = new byte[6];
                CalculateAmount(0, mskCashback.Text, ref Cashback);

                // Any non-zero cashback byte forces type 0x02, as in btnSend_Click.
                if ((Cashback[0] != 0) || (Cashback[1] != 0) || (Cashback[2] != 0) || (Cashback[3] != 0) || (Cashback[4] != 0) || (Cashback[5] != 0))
                    SimpleTransType = 0x02;

                // bytTranType is a form field used only by the repeat loop below; the one-shot
                // call uses SimpleTransType.
                switch (cmbTranType.SelectedIndex)
                {
                    case 0:
                        bytTranType = 2;
                        break;
                    case 1:
                        bytTranType = 4;
                        break;
                    case 2:
                        bytTranType = 8;
                        break;
                    default:
                        break;
                }//end of switch

                // For contactless, the combo index replaces SimpleTransType; index 0 keeps the
                // goods or services value only when the smart card is also selected.
                if (chkContactless.Checked == true)
                {
                    switch (cmbTranType.SelectedIndex)
                    {
                        case 0:
                            SimpleTransType = 0x00;
                            if (chkSmartCard.Checked == true)
                            {
                                if (radioGoods.Checked == true)
                                    SimpleTransType = 0x04;
                                else if (radioServices.Checked == true)
                                    SimpleTransType = 0x08;
                            }
                            break;
                        case 1:
                            SimpleTransType = 0x01;
                            break;
                        case 2:
                            SimpleTransType = 0x02;
                            break;
                        case 3:
                            SimpleTransType = 0x20;
                            break;
                        default:
                            break;
                    }//end of switch
                }//end of if

                EndSession();

                // The one-shot request is asynchronous; its result arrives through device events,
                // not here.
                if (chkOneShotCommand.Checked == true)
                {
                    pp.requestSmartCard(cardType, Wait1, Wait2, Tone, (int)option, Amount, SimpleTransType, Cashback, amt);
                }

                EMVCnt = 0;
                if (chkOneShotCommand.Checked == false)
                {
                    bStopSend = false;
                    bEMVReadCompleteEvent = false;
                    // txtBoxDelay is in seconds, so 3 becomes a 3000 ms pause between
                    // transactions.
                    int Delay = System.Convert.ToInt32(txtBoxDelay.Text) * 1000;   

                    // Repeats until one-shot is checked or bStopSend is set, both of which can
                    // change through DoEvents.
                    while (!chkOneShotCommand.Checked && !bStopSend)
                    {
                        // wait while False
                        while (!bEMVReadCompleteEvent)
                        {
                            // bEMVReadCompleteEvent and bStopSend are set elsewhere; DoEvents
                            // keeps the UI processing messages while this loop waits.
                            if (bStopSend == true)
                                break;
                            Application.DoEvents();
                        }
                        if (bStopSend != true)
                        {
                            // Thread.Sleep runs on the UI thread, so the form does not respond
                            // during the delay.
                            System.Threading.Thread.Sleep(Delay);
                        }

                        // The flag is reset before the next request so the next wait needs a new
                        // completion.
                        bEMVReadCompleteEvent = false;
                        if (pp != null)
                        {
                            EndSession();
                        }

                        if ((bStopSend != true) && (null != pp))
                        {
                            // Repeat requests use bytTranType from the combo, not SimpleTransType.
                            pp.requestSmartCard(cardType, Wait1, Wait2, Tone, option, Amount, bytTranType, Cashback, amt);
                        }
                    }//while
                }
            }
            catch (IPADException err)
            {
                // The error is only shown in one-shot mode; in repeat mode an IPADException ends
                // the loop without a message.
                if (chkOneShotCommand.Checked == true)
                {
                    btnBypassPin.Enabled = false;
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Clears the EMV display through the same clearEMVData used at the start of each
        /// transaction.
        /// </summary>
        private void btnClearEMV_Click(object sender, System.EventArgs e)
        {
            clearEMVData();
        }
    }
}
