/*
 * Handles the form's EMV, PIN, manual-entry, signature and bitmap buttons. It turns the operator's
 * choices into calls on the ppscra device object, builds the amount and option bytes those calls
 * need, and shows results or errors on the form. Replies the device sends later are awaited
 * through the TaskCompletionSource fields keyCompleted, cardCompleted, pinCompleted and
 * dispCompleted. Each one gets a fresh instance just before its request is sent and is awaited
 * only when that request returned 0. ProcessARQC unpacks an authorization request from the device
 * into grids and text boxes and returns the acquirer reply bytes, or null when the data goes to
 * batch handling. ShowError is the shared reporting step: callers treat a false result as success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Windows.Forms;
using MTPPSCRANET;
using System.IO;

namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : Form
    {
        #region EMV Tag Event Handlers

        /// <summary>
        /// Runs the operation chosen in cmbSetGetEMVTags against the chosen database. The index
        /// argument is 0x00 for operations without a slot, 0x80 plus the slot's position for
        /// application-slot operations, and 0xC0 plus the position for the DRL operations. For
        /// example, the third slot (SelectedIndex 2) gives 0x82 or 0xC2. Typed tags are hex-decoded
        /// and, except in raw input mode, wrapped by MACDataEMVTags before sending. Any exception
        /// ends the command with a message box.
        /// </summary>
        private void btnEMVTagsSendCommand_Click(object sender, EventArgs e)
        {
            byte includeMac = 0x01; //0x00 ignore mac bytes 0x01 include mac bytes
            // The database is sent as its position in cmbDatabase, and every operation below
            // passes this same byte.
            byte db = (byte)cmbDatabase.SelectedIndex;
            // clear all errors at the start of this function
            EndSession();

            // Output from the previous command is cleared before the null check, so the box is
            // emptied even when no device object exists.
            richtxtEMVTags.Clear();

            if (ppscra == null)
                return;
            try
            {
                // The case numbers match the combo positions that
                // cmbSetGetEMVTags_SelectedIndexChanged uses to show or hide the matching inputs.
                switch (cmbSetGetEMVTags.SelectedIndex)
                {
                    case 0: // GetEMVTags using Tag
                        // Validation updates the shared bInputForEMVTagsValid flag. Invalid input
                        // only puts an error marker on the text box and sends nothing.
                        bInputForEMVTagsValid = IsInputForEMVTagsValid();

                        if (!bInputForEMVTagsValid)
                        {
                            errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                        }

                        if (bInputForEMVTagsValid)
                        {
                            // The wrapped buffer's length, not the number of typed characters, is
                            // what goes out as datalen.
                            byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            int datalen = emvtags.Length;
                            int emvOperation = 0x00; // Get 
                            int index = 0; // emvOperation state 0
                            int retcode = ppscra.requestGetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);
                            // The status is read straight after the request, so ShowError reports
                            // the status of this call and not an earlier one.
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        break;

                    case 1: // GetEMVTags , action code 1
                        // no options
                        {
                            int emvOperation = 0x01; // Get Tags
                            int retcode = ppscra.requestGetEMVTags(0, emvOperation, null, 0, db, includeMac, null); // emvOperation get  state 0 and no tags sent, null, length 0
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        break;

                    case 2: // GetEMVTags using Label + AID and return actual tag data for the Label
                        bInputForEMVTagsValid = IsInputForEMVTagsValid();

                        // An empty slot list ends the handler here, before any error is placed on
                        // the input box, even though the input was already validated.
                        if (cmbSlot.Items.Count == 0)
                        {
                            errorProvider1.SetError(cmbSlot, "No Application Slots Available");
                            return;
                        }


                        if (!bInputForEMVTagsValid)
                        {
                            errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                        }

                        if ((cmbSlot.Items.Count > 0) && (bInputForEMVTagsValid))
                        {
                            byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            int datalen = emvtags.Length;
                            int emvOperation = 0x02; // Get 
                            int index = 0x80; // emvOperation state 0
                            // The slot position is added to the 0x80 base: slot 0 gives 0x80 and
                            // slot 5 gives 0x85.
                            index += (byte)cmbSlot.SelectedIndex;
                            int retcode = ppscra.requestGetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        break;

                    case 3: // Get EMV Tag information of Certification Reference Tags available for a certain Application Slot
                        // This operation needs no tag input: only the slot index is sent, with
                        // null data and length 0.
                        if (cmbSlot.Items.Count > 0)
                        {
                            int emvOperation = 0x03; // Get Tags
                            int index = 0x80; // AppLot State 1
                            index += (byte)cmbSlot.SelectedIndex;
                            int retcode = ppscra.requestGetEMVTags(index, emvOperation, null, 0, db, includeMac, null);
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        else
                        {
                            MessageBox.Show("Incorrect data: No Application Slots Found");
                        }
                        break;

                    case 4: // SetEMVTags using Tag, with length and value
                        // comboInputType chooses the path. Mode 1 sends the typed hex bytes as
                        // they are. Mode 0 validates and wraps them with MACDataEMVTags before
                        // sending. Mode 2 only builds the message with ConstructEMVTagMsgOnly and
                        // shows its hex, without contacting the device.
                        if (comboInputType.SelectedIndex != 1)
                        {
                            bInputForEMVTagsValid = IsInputForEMVTagsValid();

                            if (!bInputForEMVTagsValid)
                            {
                                errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                            }

                            if (bInputForEMVTagsValid)
                            {
                                if (comboInputType.SelectedIndex == 0)
                                {
                                    byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    int datalen = emvtags.Length;
                                    int emvOperation = 0x04; // Set Tags
                                    int index = 0x00; // Action State State desired action
                                    int retcode = ppscra.requestSetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);

                                    int opStatus = ppscra.getStatusCode();
                                    // ShowError returns false only when both the result and the
                                    // status are zero, and that is the only case that reports
                                    // Success.
                                    if (!ShowError("requestSetEMVTags", retcode, opStatus))
                                    {
                                        richtxtEMVTags.ForeColor = Color.Black;
                                        richtxtEMVTags.Text = "Success";
                                    }
                                }
                                else if (comboInputType.SelectedIndex == 2)
                                {
                                    // In preview mode the constructed bytes are shown as hex and
                                    // no request is made.
                                    byte[] Message = ConstructEMVTagMsgOnly(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                    richtxtEMVTags.ForeColor = Color.Black;
                                    richtxtEMVTags.Text = MakeHex(Message);
                                }
                            }
                        }
                        else //(comboInputType.SelectedIndex==1)  
                        {
                            // Raw mode skips IsInputForEMVTagsValid and MACDataEMVTags, so the
                            // typed bytes reach the device exactly as entered.
                            byte[] emvtags = HexToByteArray(txtEMVTagInput.Text.Trim());
                            int datalen = emvtags.Length;
                            int emvOperation = 0x04; // Set Tags
                            int index = 0x00; // Action State State desired action
                            int retcode = ppscra.requestSetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);

                            int opStatus = ppscra.getStatusCode();
                            if (!ShowError("requestSetEMVTags", retcode, opStatus))
                            {
                                richtxtEMVTags.ForeColor = Color.Black;
                                richtxtEMVTags.Text = "Success";
                            }
                        }
                        break;

                    case 5: // SetEMVTags using Application ID and Tag, with length and value
                        {
                            // Uses the same three input modes as case 4, but the operation byte is
                            // 0x05 and the index carries the application slot (0x80 plus its
                            // position).
                            if (comboInputType.SelectedIndex != 1)
                            {
                                bInputForEMVTagsValid = IsInputForEMVTagsValid();

                                if (!bInputForEMVTagsValid)
                                {
                                    errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                                }

                                if (bInputForEMVTagsValid)
                                {
                                    if (comboInputType.SelectedIndex == 0)
                                    {
                                        byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                        int datalen = emvtags.Length;
                                        int emvOperation = 0x05; // Set Tags
                                        int index = 0x80; //Set State for Application Slot X
                                        index += (byte)cmbSlot.SelectedIndex;
                                        int retcode = ppscra.requestSetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);

                                        int opStatus = ppscra.getStatusCode();
                                        if (!ShowError("requestSetEMVTags", retcode, opStatus))
                                        {
                                            richtxtEMVTags.ForeColor = Color.Black;
                                            richtxtEMVTags.Text = "Success";
                                        }
                                    }
                                    else if (comboInputType.SelectedIndex == 2)
                                    {
                                        byte[] Message = ConstructEMVTagMsgOnly(HexToByteArray(txtEMVTagInput.Text.Trim()));
                                        richtxtEMVTags.ForeColor = Color.Black;
                                        richtxtEMVTags.Text = MakeHex(Message);
                                    }
                                }
                            }
                            else
                            {
                                byte[] emvtags = HexToByteArray(txtEMVTagInput.Text.Trim());
                                int datalen = emvtags.Length;
                                int emvOperation = 0x05; // Set Tags
                                int index = 0x80; //Set State for Application Slot X
                                index += (byte)cmbSlot.SelectedIndex;
                                int retcode = ppscra.requestSetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);

                                int opStatus = ppscra.getStatusCode();
                                if (!ShowError("requestSetEMVTags", retcode, opStatus))
                                {
                                    richtxtEMVTags.ForeColor = Color.Black;
                                    richtxtEMVTags.Text = "Success";
                                }
                            }
                        }
                        break;

                    case 6: // GetEMVTags using Label and DRL Tag using AID and return actual tag data for the DRL tag
                        // The DRL operations use the 0xC0 base and need at least one entry in
                        // cmbSlot; otherwise only a message box is shown.
                        if (cmbSlot.Items.Count > 0)
                        {
                            byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            int datalen = emvtags.Length;
                            int emvOperation = 0x06; // Get 
                            int index = 0xc0; // emvOperation state 1
                            // With the 0xC0 base, slot position 1 gives index 0xC1.
                            index += (byte)cmbSlot.SelectedIndex;
                            int retcode = ppscra.requestGetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        else
                        {
                            MessageBox.Show("Incorrect data: No DRL Slots Found");
                        }
                        break;

                    case 7: // SetEMVTags using Application ID, within Action State, using Tag, with length and value					
                        if (cmbSlot.Items.Count > 0)
                        {
                            // The tags are wrapped by MACDataEMVTags just as in the Get
                            // operations, and the result is sent with requestSetEMVTags under
                            // operation 0x07.
                            byte[] emvtags = MACDataEMVTags(HexToByteArray(txtEMVTagInput.Text.Trim()));
                            int datalen = emvtags.Length;
                            int emvOperation = 0x07; // Set Tags
                            int index = 0xc0; //Set State for Application Slot X for AppLot, DRL state 1
                            index += (byte)cmbSlot.SelectedIndex;

                            int retcode = ppscra.requestSetEMVTags(index, emvOperation, emvtags, datalen, db, includeMac, null);
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        else
                        {
                            MessageBox.Show("Incorrect data: No DRL Slots Found");
                        }
                        break;

                    case 8: // Get EMV Tag information of Certification Reference Tags available for a certain Application Slot (DRL_State7)
                        // Works like case 3, but with the 0xC0 base and operation 0x08. No tag
                        // data is sent.
                        if (cmbSlot.Items.Count > 0)
                        {
                            int emvOperation = 0x08; // Get Tags
                            int index = 0xc0; // DRL State-7
                            index += (byte)cmbSlot.SelectedIndex;
                            int retcode = ppscra.requestGetEMVTags(index, emvOperation, null, 0, db, includeMac, null);
                            int opStatus = ppscra.getStatusCode();
                            ShowError("requestGetEMVTags", retcode, opStatus);
                        }
                        else
                        {
                            MessageBox.Show("Incorrect data: No DRL Slots Found");
                        }
                        break;

                }//end switch
            }
            catch (System.Exception ex)
            {
                // Exceptions from hex parsing or from the device calls end the command here, after
                // whatever output was already written.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The slot label and its combo are always shown or hidden together.
        /// </summary>
        private void ShowAppSlot(bool flag)
        {
            lblAppSlot.Visible = flag;
            cmbSlot.Visible = flag;
        }

        /// <summary>
        /// The tag input box and its label are toggled together. EnableInputCombo may later hide
        /// the label again.
        /// </summary>
        private void ShowEMVTagInputTextbox(bool flag)
        {
            txtEMVTagInput.Visible = flag;
            lblInput.Visible = flag;
        }

        /// <summary>
        /// Shows comboInputType only for the set operations, and hides lblInput in its place when
        /// the combo is shown. A missing selection is set to 0 even while the combo is being
        /// hidden, so the send handler sees mode 0 until another mode is chosen.
        /// </summary>
        private void EnableInputCombo(bool flag)
        {
            if (flag) lblInput.Visible = false;
            comboInputType.Visible = flag;
            if (comboInputType.SelectedIndex < 0) comboInputType.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the visible inputs in step with the chosen operation, using the same case numbers
        /// as btnEMVTagsSendCommand_Click. Slot controls appear for cases 2, 3 and 5 to 8, and the
        /// input box for every case except 1, 3 and 8. lblInput's text is set only for cases 0 and
        /// 4 to 7, so case 2 keeps whatever text was set last.
        /// </summary>
        private void cmbSetGetEMVTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cmbSetGetEMVTags.SelectedIndex)
                {
                    case 0:
                        ShowAppSlot(false);
                        ShowEMVTagInputTextbox(true);
                        lblInput.Text = "Enter a Tag";
                        break;
                    case 1:
                        ShowAppSlot(false);
                        ShowEMVTagInputTextbox(false);
                        break;
                    case 2:
                        ShowAppSlot(true);
                        ShowEMVTagInputTextbox(true);
                        break;
                    case 3:
                        ShowAppSlot(true);
                        ShowEMVTagInputTextbox(false);
                        break;
                    case 4:
                        ShowAppSlot(false);
                        ShowEMVTagInputTextbox(true);
                        lblInput.Text = "Enter Tag(s) in TLV Format:";
                        break;
                    case 5:
                        ShowAppSlot(true);
                        ShowEMVTagInputTextbox(true);
                        lblInput.Text = "Enter Tag(s) in TLV Format:";
                        break;
                    case 6:
                    case 7:
                        ShowAppSlot(true);
                        ShowEMVTagInputTextbox(true);
                        lblInput.Text = "Enter Tag(s) in TLV Format:";
                        break;
                    case 8:
                        ShowAppSlot(true);
                        ShowEMVTagInputTextbox(false);
                        break;
                }
                // This runs after the switch so that, for cases 4 and 5, it hides the label the
                // switch has just made visible.
                EnableInputCombo(cmbSetGetEMVTags.SelectedIndex == 5 || cmbSetGetEMVTags.SelectedIndex == 4);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Puts a prompt with two answer labels on the device and waits for one key press. If the
        /// key is one of the two accepted codes and the status is zero, it shows Approved and waits
        /// for that display to finish; otherwise it runs Cancelled. Buttons stay disabled through
        /// the awaits, and sState records that a message is being sent.
        /// </summary>
        private async void btnSendUserDefinedMessage_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0;

            if (ppscra == null)
                return;
            try
            {
                sState = SimState.SendMsgToDynaPro;
                DisableButtons();
                // The block starts with the byte 3, followed by the three strings that
                // addUserString writes.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                ms.WriteByte((byte)3);
                addUserString(ms, 0x13, 56, 37, 0, "Yes");
                addUserString(ms, 0x70, 56, 37, 0, "No");
                addUserString(ms, 0x40, 30, 21, 0, "Accept Debit $555.00?");

                // Any open session is ended before the custom screen block is sent as big block
                // type 6.
                ppscra.endSession(0);
                ppscra.sendBigBlockData(6, ms.ToArray(), ref iStatusCode);

                byte key = 0;

                // A fresh completion source replaces the previous one before the request. If the
                // old one were reused and already completed, the await below would return at once
                // with an earlier key press.
                keyCompleted = new TaskCompletionSource<KeyResult>();
                int retCode = ppscra.requestResponse((byte)PPScrBlockType.Key_Press, 0xff, (int)PPScrEntryStyle.EntryStyleTimed, (int)PPScrReadCardState.ReadCardStateInReadCardErrorState);
                if (retCode == 0)
                {
                    await keyCompleted.Task;
                    key = keyCompleted.Task.Result.key;
                    iStatusCode = keyCompleted.Task.Result.opStatus;
                }
                // Success needs an accepted request, a zero status and one of the two key codes. A
                // refused request leaves key at 0, so it goes to Cancelled.
                if (retCode == 0 && iStatusCode == 0 && (key == 0x71/*Q*/ || key == 0x32/*2*/))
                {
                    // dispCompleted is replaced before setDisplayMessage for the same reason
                    // keyCompleted was.
                    dispCompleted = new TaskCompletionSource<byte>();

                    retCode = ppscra.setDisplayMessage((int)PPScrDisplayType.DisplayPIN, (int)PPScrDisplayMessage.DisplayApproved, ref iStatusCode);
                    if (retCode == 0)
                        await dispCompleted.Task;
                }
                else
                    await Cancelled();

                EnableButtons();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbSlot_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the slot error marker in step with the list: an error when the list is empty,
            // otherwise the empty string, which ErrorProvider treats as no error.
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
        /// Empties the CA public key grid and every key field, then turns off the add-new-key and
        /// read-single-key buttons.
        /// </summary>
        private void btnCAPKeysClear_Click(object sender, EventArgs e)
        {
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

        private void btnEMVTagsClear_Click(object sender, EventArgs e)
        {
            // Assigning null as DataSource is how the grids are cleared throughout this
            // form.
            tlvGridView.DataSource = null;
            richtxtEMVTags.Text = "";
        }


        #endregion

        #region MISCELLANEOUS Event Handlers
        /// <summary>
        /// Requests a signature capture with an attempt count of 0. IsEMVSig is set to false and
        /// the old signature is cleared before the request. The misc buttons are disabled, and this
        /// method re-enables them only when the request throws an IPADException.
        /// </summary>
        private void btnSignatureCapture_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0;

            if (ppscra == null)
                return;
            try
            {
                IsEMVSig = false;

                ClearSig();
                DisableMiscButtons();
                int iAttempts = 0;
                int retCode = ppscra.requestSignature((int)PPScrBlockType.Signature_Capture, 1, iAttempts);
                iStatusCode = ppscra.getStatusCode();
                // The return code is written as two hex digits, so 0 prints as 00.
                updateDisplayMisc(String.Format("requestSignature Return={0:X2}  \n", retCode));
            }
            catch (IPADException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableMiscButtons();
            }
        }

        #endregion

        /// <summary>
        /// Runs manual card entry followed by PIN entry. The PAN length option from CheckPANLen is
        /// sent with the request. When the card data completes with CardOperationStatus 0, the card
        /// is kept in cd and displayed, a PIN is requested, and Approved is shown if the PIN status
        /// is 0. A refused request or a non-zero card status goes to Cancelled.
        /// </summary>
        private async void btnManual_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0;

            if (ppscra == null)
                return;

            byte option_PANlen = CheckPANLen();
            DisableButtons();

            SetCardDataTextColor(Color.Black);
            cardCompleted = new TaskCompletionSource<CARD_DATA>();
            int retCode = ppscra.requestManualCardData((int)PPScrBlockType.Card_Next, 1, option_PANlen, ref iStatusCode);
            if (retCode == 0)
                await cardCompleted.Task;

            // When the request was refused, the await was skipped and the completion source never
            // finished. A new CARD_DATA is used instead of reading Result, which would block.
            CARD_DATA card = retCode == 0 ? cardCompleted.Task.Result : new CARD_DATA();

            if (retCode == 0 && card.CardOperationStatus == 0) // 0 - good card read
            {
                cd = card;
                DisplayCardData(card);

                // PIN entry and the Approved display are awaited in turn, so buttons stay disabled
                // until both finish.
                PIN_DATA pin = await GetPINSync(PinMsg.EnterPin);
                if (pin.OpStatus == 0)
                {
                    await DisplayMessageSync((int)PPScrDisplayType.DisplayPIN, 
                                             (int)PPScrDisplayMessage.DisplayApproved);
                }
            }
            else
            { // Canceled
                await Cancelled();
            }
            EnableButtons();
        }

        /// <summary>
        /// Maps the PAN length radio buttons to the option byte that btnManual_Click sends: 8 when
        /// rBtn9_19 is checked, 24 for any other choice.
        /// </summary>
        private byte CheckPANLen()
        {
            byte temp;
            if (rBtn9_19.Checked)
            {
                temp = 8;
            }
            else
            {
                temp = 24;
            }
            return temp;
        }

        /// <summary>
        /// Requests a PIN entry and copies the resulting KSN and encrypted PIN block into the form
        /// fields and into the PINKSN and PINEPB byte arrays. It then shows Approved or Error on
        /// the device and waits for that display before re-enabling the buttons.
        /// </summary>
        private async void btnVerifyPinEntry_Click(object sender, EventArgs e)
        {
            try
            {
                if (ppscra == null)
                    return;

                PIN_DATA pin = new PIN_DATA();
                SetCardDataTextColor(Color.Black);
                ClearDataBlock();
                DisableButtons();

                int iStatusCode = 0;

                // The completion source is replaced before requestPIN. When requestPIN returns
                // non-zero, the source stays incomplete, the IsCompleted test below fails and the
                // Error display is chosen.
                pinCompleted = new TaskCompletionSource<PIN_DATA>();

                int retCode = ppscra.requestPIN(30, 0, 4, 12, 1, 2, "|");
                if (retCode == 0)
                {
                    await pinCompleted.Task;
                    pin = pinCompleted.Task.Result;
                }

                // dispCompleted is created before either setDisplayMessage call, so both branches
                // await the same fresh source.
                dispCompleted = new TaskCompletionSource<byte>();

                if (pinCompleted.Task.IsCompleted && pin.OpStatus == 0)
                {
                    // The KSN and PIN block hex strings from the result are kept both as bytes and
                    // as text.
                    PINKSN = HexToByteArray(pin.KSN);
                    PINEPB = HexToByteArray(pin.EPB);
                    txtksn.Text = pin.KSN;
                    txtepb.Text = pin.EPB;

                    retCode = ppscra.setDisplayMessage((int)PPScrDisplayType.DisplayPIN, 
                                             (int)PPScrDisplayMessage.DisplayApproved, ref iStatusCode);
                }
                else
                {
                    retCode = ppscra.setDisplayMessage((int)PPScrDisplayType.DisplayPIN, (int)PPScrDisplayMessage.DisplayError, ref iStatusCode);
                }
                // Waits only when setDisplayMessage was accepted: a refused one sends no callback.
                if (retCode == 0)
                    await dispCompleted.Task;

                EnableButtons();
            }
            catch (IPADException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #region Helper Functions
        /// <summary>
        /// Parses one byte from one or two hex digits. An odd-length input gets a leading zero, so
        /// "A" becomes "0A" and yields 0x0A. Any input that is not two digits after padding, such
        /// as the empty string or "ABC" (padded to "0ABC"), returns 0. Non-hex characters make
        /// Convert.ToByte throw a FormatException.
        /// </summary>
        public static byte HexToByte(string hexString)
        {
            byte b = 0;
            if (hexString.Length % 2 == 1)
                hexString = "0" + hexString; // Up to you whether to pad the first or last byte
            if (hexString.Length == 2)
                b = System.Convert.ToByte(hexString, 16);
            return b;
        }

        /// <summary>
        /// Only left-pads an odd-length string with "0", so "123" becomes "0123". No conversion
        /// takes place.
        /// </summary>
        public static string HexToString(string hexString)
        {
            if (hexString.Length % 2 == 1)
                hexString = "0" + hexString; // Up to you whether to pad the first or last byte

            return hexString;
        }
        
        /// <summary>
        /// Writes an amount string right-aligned into six bytes of cmdBuffer, starting at argIndex,
        /// reading each pair of characters as a hex byte. For "12345", padding gives "012345"
        /// (three pairs). Positions 0 to 2 are set to 0 because 6 - iPos &gt; 3, and positions 3 to
        /// 5 get 0x01, 0x23 and 0x45, giving 00 00 00 01 23 45. An empty string gives six zeros.
        /// Input longer than twelve characters keeps only its first six pairs. cmdBuffer needs at
        /// least argIndex + 6 bytes.
        /// </summary>
        public static void CalculateAmount(int argIndex, string argAmount, ref byte[] cmdBuffer)
        { // argIndex is location in output byte array - cmdBuffer
            int iMaxLen = 6; // number of hex pairs
            int iStringPosition = 0;
            string sHexString = string.Empty;
            sHexString = HexToString(argAmount);
            for (int iPos = 0; iPos < 6; iPos++)
            {
                // Leading positions are filled with zero until the positions left equal the number
                // of character pairs.
                if (iMaxLen - iPos > sHexString.Length / 2)
                    cmdBuffer[argIndex] = 0; // on Bank Verification Amount is sent as 4 byte string. Pad with zeroes
                else
                {
                    if (iStringPosition < sHexString.Length) // do not need to check for odd length since sHexString passed through HexToString
                        cmdBuffer[argIndex] = HexToByte(sHexString[iStringPosition].ToString() + sHexString[iStringPosition + 1].ToString());
                    iStringPosition = iStringPosition + 2;
                }
                // argIndex advances on every pass, so exactly six bytes are written whether or not
                // a pair was available.
                argIndex = argIndex + 1;
            }
        }
        #endregion

        #region EMV Event Handlers
        /// <summary>
        /// Starts an EMV transaction. It checks both wait times, builds the reader-type and
        /// PIN-entry option values from the check boxes, and encodes amount and cash back as six
        /// bytes each with CalculateAmount. These go to requestSmartCard together with a 45-byte
        /// block of extra settings. Only a refused request or a non-zero status is reported here.
        /// </summary>
        private void btnStartEMVTransaction_Click(object sender, EventArgs e)
        {
            clearEMVData();

            bStopSend = false;
            // The session is ended before the wait times are parsed, so it is ended even when they
            // are rejected.
            ppscra.endSession(0);
            int waitTime1, waitTime2;
            if (!int.TryParse(mskWait1.Text, out waitTime1) || !int.TryParse(mskWait2.Text, out waitTime2))
            {
                MessageBox.Show("Please enter both wait times in seconds", "No Input Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int beep = chkBeep.Checked ? 1 : 0;
            // The chosen reader types are added together; with none checked, cardTypes is 0.
            int cardTypes = 0;
            if (chkMSR.Checked)
                cardTypes = cardTypes + (int)CardReaderType.CardReaderTypeMagstripe;
            if (chkSmartCard.Checked)
                cardTypes = cardTypes + (int)CardReaderType.CardReaderTypeICC;
            if (chkContactless.Checked)
                cardTypes = cardTypes + (int)CardReaderType.CardReaderTypeCLess;

            int option = 0;
            // PIN options are added the same way; with neither box checked, option stays 0.
            if (chkForcedOnline.Checked)
                option = option + (int)UserInterface.ePINEntryControl.ePINEntryControl_ONLINE;
            if (chkBypassPin.Checked)
                option = option + (int)UserInterface.ePINEntryControl.ePINEntryControl_Bypass;

            byte emvTransType = 0;
            byte[] amount = new byte[6];
            CalculateAmount(0, mskAmt.Text, ref amount);
            byte[] cashBack = new byte[6];
            CalculateAmount(0, mskCashback.Text, ref cashBack);
            // Any non-zero cash back byte selects transaction type 0x02. A chosen cmbTranType item
            // then overrides this, so the cash back rule only takes effect when the selected item
            // is not an EMVTransactionTypeClass.
            foreach (byte b in cashBack)
            {
                if (b != 0)
                    emvTransType = 0x02;
            }
            EMVTransactionTypeClass trans = cmbTranType.SelectedItem as EMVTransactionTypeClass;
            if (trans != null)
                emvTransType = trans.Type;
            Debug.WriteLine("Transaction Type : " + emvTransType.ToString("X2"));
            emv_OperationMode = (byte)cmbEMVOperationMode.SelectedIndex;
            // Only byte 15 (quick chip flag), byte 16 (operation mode), bytes 17 to 22 (tax), 23
            // to 25 (tax rate) and 29 to 34 (tip) are set; all other bytes stay 0. emv_Tax and
            // emv_Tip need at least 6 bytes and emv_TaxRate at least 3, or Array.Copy throws.
            byte[] tags1 = new byte[45];
            tags1[15] = (byte)((chkQuickChip.Checked) ? 01 : 00);
            tags1[16] = emv_OperationMode;
            System.Array.Copy(emv_Tax, 0, tags1, 17, 6);
            System.Array.Copy(emv_TaxRate, 0, tags1, 23, 3);
            System.Array.Copy(emv_Tip, 0, tags1, 29, 6);
            // The tip is reset to six zero bytes once copied, so it is sent with this one
            // transaction only.
            emv_Tip = new byte[6];
            btnSend.Enabled = false;
            int retCode = ppscra.requestSmartCard(cardTypes, waitTime1, waitTime2, beep, option, amount, emvTransType, cashBack, tags1);
            // The status is read again for the message, which shows the status code when the
            // return was 0 and the return code otherwise.
            if (retCode != 0 || ppscra.getStatusCode() != 0)
            {
                string sMsg = (retCode == 0) ? "requestSmartCard: Operation Status = " + ppscra.getStatusCode() : "requestSmartCard: return " + retCode;
                MessageBox.Show(sMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Passes batch-type data from ProcessARQC, with its operation status, to
        /// pp_onEmvTransactionComplete.
        /// </summary>
        private void ProcessBatch(byte opStatus, byte[] batch)
        {
            pp_onEmvTransactionComplete(opStatus, batch);
        }

        /// <summary>
        /// Turns an authorization request from the device into form display and an acquirer reply.
        /// The buffer starts with a two-byte big-endian length followed by that many bytes of TLV
        /// data, and the first tag chooses the path. FD shows the FA contents in the request grid.
        /// FE, and F9 without tag 70, go to ProcessBatch and return null. F9 with tag 70 is
        /// unpacked in full. Outside the batch paths, a reply is built and returned. Null is
        /// returned when data is missing, when the status is non-zero, or when an exception is
        /// caught before the reply is built.
        /// </summary>
        private byte[] ProcessARQC(byte opStatus, byte[] arqc)
        {
            byte[] sendData = null;
            if (opStatus == 00 && arqc == null)
            {
                richtxtAcqRequest.Text = "No Data found";
                richtxtAcqRequest.ForeColor = Color.Red;
            }

            if (opStatus == 0 && arqc != null) // 0 - good card read
            {
                try
                {
                    byte[] KSN = null;
                    byte[] data = null;
                    byte[] mac = null;

                    richtxtAcqRequest.ForeColor = Color.Black;
                    richtxtAcqRequest.Text = MakeHex(arqc, 0, arqc.Length);

                    // ParseInBuffer supplies the KSN that goes into the reply, along with the data
                    // and MAC parts of the buffer.
                    ParseInBuffer(arqc, out KSN, out data, out mac);

                    byte[] arqcMac = new byte[4];
                    System.Buffer.BlockCopy(arqc, arqc.Length - 4, arqcMac, 0, 4);
                    bool bRequestMAC = false;
                    byte[] dmac = new byte[4];
                    System.Buffer.BlockCopy(mac, 0, dmac, 0, 4);
                    if (bRequestMAC == false || CompareArray(dmac, arqcMac))
                    {
                        // Example: arqc[0] = 0x01 and arqc[1] = 0x2C give len = 300, so bytes 2 to
                        // 301 are copied out as TLV data.
                        int len = arqc[0] * 256 + arqc[1];
                        byte[] arqcData = new byte[len];
                        System.Buffer.BlockCopy(arqc, 2, arqcData, 0, len);
                        List<TLVClass> tlv = ParseTLVData(arqcData);
                        // Only the first top-level tag is checked to choose the path.
                        if (tlv[0].Tag == "FD")
                        {
                            TLVClass arqcTag = FindTag(tlv, "FA");

                            TagType tagType = GetTagTypePerOperationSelected();

                            List<TLVClass> newtlv = ParseTLVData(arqcTag.Value);
                            PopulateData(newtlv, EMVAcqRequestGridView,tagType);
                        }
                        else if (tlv[0].Tag == "FE")
                        { // Batch ARQC
                            ProcessBatch(opStatus, arqc);
                            return null;
                        }
                        else if (tlv[0].Tag == "F9")
                        { // ARQC
                            TLVClass transResult = FindTag(tlv, "70"); // Anyway needs to be parsed in FA
                            if (transResult == null)
                            { // No TLV exists for transaction result
                                ProcessBatch(opStatus, arqc);
                                return null;
                            }
                            TLVClass arqcTag = FindTag(tlv, "FA");

                            EMVStatus emvStatus = EMVStatus.UNKNOWN;
                            EMVAdditionalStatus emvAddStatus = EMVAdditionalStatus.NO_ADDITIONAL_INFORMATION;
                            byte[] emvBatchData = null;
                            byte[] emvReversalData = null;
                            byte[] emvMerchantData = null;
                            byte[] msrTLVData = null;
                            byte[] pinTLVData = null;
                            byte[] emvMsrKsn = null;
                            byte[] emvMsrEncType = null;
                            byte[] cardStatus = null;
                            byte[] emvArqcData = null;

                            // ParseEMVData splits the FA value into its parts. Parts that come
                            // back null have their grids and text cleared below, so no data from
                            // an earlier transaction remains.
                            ParseEMVData(arqcTag.Value, out emvStatus, out emvAddStatus, out emvBatchData, out emvReversalData, out emvMerchantData, out msrTLVData, out pinTLVData, out emvMsrKsn, out emvMsrEncType, out cardStatus, out emvArqcData);

                            if (emvArqcData != null)
                            {
                                data = emvArqcData; // the ARQC data, for display only
                            }
                            else
                            { // For display only
                                data = arqcTag.Value;
                            }

                            richTextMSR.Clear();
                            richTextMSR.ForeColor = Color.Black;
                            if (msrTLVData != null)
                            {
                                richTextMSR.Text = MakeHex(msrTLVData, 0, msrTLVData.Length);
                                tlvmsrdata = ParseTLVData(msrTLVData);
                                TagType msrTagType = GetTagTypePerOperationSelected();
                                PopulateData(tlvmsrdata, GridViewMSRData, msrTagType);
                            }
                            else
                            {
                                tlvmsrdata = null;
                                GridViewMSRData.DataSource = null;
                                richTextMSR.Clear();
                            }

                            // The card status label is left as it was when no card status is
                            // returned.
                            if (cardStatus != null)
                            {
                                lblCardStatus.Text = MakeHex(cardStatus, 0, cardStatus.Length);
                            }

                            richTxtPinData.Clear();
                            richTxtPinData.ForeColor = Color.Black;
                            if (pinTLVData != null)
                            {
                                richTxtPinData.Text = MakeHex(pinTLVData, 0, pinTLVData.Length);
                                tlvpindata = ParseTLVData(pinTLVData);
                                TagType pinTagType = GetTagTypePerOperationSelected();
                                PopulateData(tlvpindata, GridViewPinData, pinTagType);
                            }
                            else
                            {
                                tlvpindata = null;
                                GridViewPinData.DataSource = null;
                                richTxtPinData.Clear();
                            }

                            // The PAN (tag 5A) is looked up in the ARQC data when that was
                            // returned, and in the whole FA value otherwise.
                            List<TLVClass> dataTlv = ParseTLVData(data);
                            if (dataTlv.Count > 0)
                            {
                                TLVClass panTag = FindTag(dataTlv, "5A");
                                if (panTag != null)
                                {
                                    string pan = MakeHex(panTag.Value);
                                    // For a PAN of 15 or more hex characters, characters 3 to 14
                                    // are kept: twelve hex digits, which HexToByteArray turns into
                                    // six bytes for EMVPan. A shorter PAN is kept whole.
                                    string panPart = pan.Length >= 15 ? pan.Substring(3, 12) : pan;
                                    EMVPan = HexToByteArray(panPart);
                                }
                            }
                            TagType tagType = GetTagTypePerOperationSelected();
                            PopulateData(dataTlv, EMVAcqRequestGridView, tagType);
                        }


                        // The reply is one of two fixed TLV hex strings, chosen by radioApprove.
                        // It is built on every non-batch path, FD included.
                        string acqResponse = radioApprove.Checked ? "70048A023030" : "70048A023035";
                        TLVClass issuerTermRef = FindTag(tlv, "DFDF25");
                        // The terminal reference comes from tag DFDF25 among the top-level tags.
                        // When that tag is absent, the device serial number is used.
                        string terminalRef = (issuerTermRef == null) ? ppscra.deviceSerial : MakeHex(issuerTermRef.Value);
                        sendData = ConstructAcqMsg(KSN, HexToByteArray(acqResponse), terminalRef);
                        richtxtAcqResponse.ForeColor = Color.Black;
                        richtxtAcqResponse.Text = acqResponse;
                    }
                    else
                    {
                        richtxtAcqRequest.Text = "Command failed:MAC did not match";
                        richtxtAcqRequest.ForeColor = Color.Red;
                    }
                }
                catch (System.Exception ex)
                {
                    // Exceptions from parsing are shown in the response box, and sendData stays
                    // null.
                    richtxtAcqResponse.ForeColor = Color.Red;
                    richtxtAcqResponse.Text = ex.Message;
                } //end try/catch
            }
            // A non-zero status replaces the request text with the failure message. The branches
            // above run only for status 0.
            if (opStatus != 0) // 0 - failure
            {
                richtxtAcqRequest.Text = "Command failed with Operation Status = " + opStatus;
                richtxtAcqRequest.ForeColor = Color.Red;
            }

            return sendData;
        }

        private void btnClearEMV_Click(object sender, EventArgs e)
        {
            clearEMVData();
        }

        /// <summary>
        /// Empties every EMV grid, text box and status label, along with the parsed MSR list and
        /// the signature, so the next transaction starts from a blank display.
        /// </summary>
        private void clearEMVData()
        {
            EMVAcqRequestGridView.DataSource = null;
            GridViewBatchData.DataSource = null;
            EMVReversalDataGridView.DataSource = null;
            richTxtReversalData.Text = "";
            richtxtAcqRequest.Text = "";
            richtxtBatchData.Text = "";
            richtxtAcqResponse.Text = "";
            GridViewMerchantData.DataSource = null;
             
            richTextMerchant.Text = "";
            lblEMVStatus.Text = "";
            lblEMVAdditionalStatus.Text = "";
            lblMSRKSN.Text = "";
            lblMSREncType.Text = "";
            lblCardStatus.Text = "";
            lblEMVCardholderStatus.Text = "";
            lblSigReqd.Text = "";
            GridViewMSRData.DataSource = null;
            GridViewPinData.DataSource = null;
            richTxtPinData.Text = "";
            richTextMSR.Text = "";
            tlvmsrdata = null;
            ClearSig();
        }


        #endregion

        #region Logo

        /// <summary>
        /// Sends a bitmap file to the image slot set in num_imgslot, where slot 0 is refused.
        /// IPAD_600 and IPAD_500 get 1-bit indexed pixels and other products 16-bit RGB565, and
        /// GetBitmapBytes converts the file to that format. When no file name is returned, nothing
        /// is sent. After sending, endSession is called with the slot number.
        /// </summary>
        private void btn_SendBitmap_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0; // must be set to 0 before executing command since this is an output
            int retcode = 0;

            if(num_imgslot.Value ==0)
            {
                MessageBox.Show("Slot 0 not valid for setting image");
                return;
            }
            if (ppscra == null)
                return;
            EndSession();
            try
            {
                PixelFormat pixelFormat = PixelFormat.Format16bppRgb565;
                // The pixel format is chosen before the file is read, so GetBitmapBytes converts
                // straight to what the product takes.
                if (iProdType == (int)MTProdType.IPAD_600 || iProdType == (int)MTProdType.IPAD_500)
                    pixelFormat = PixelFormat.Format1bppIndexed;
                string fileName = GetBmpFileName();
                DisableMiscButtons();
                if (!string.IsNullOrEmpty(fileName))
                {
                    byte[] logo;
                    logo = GetBitmapBytes(fileName, pixelFormat);
                    retcode = ppscra.sendBitmap((byte)num_imgslot.Value, (int)PPScrBlockType.Send_Block, logo, ref iStatusCode);
                    ShowError("sendBitmap", retcode, iStatusCode);
                    // The session is ended with the slot number right after the send, whether or
                    // not ShowError reported a failure.
                    ppscra.endSession((byte)num_imgslot.Value);
                }
                EnableMiscButtons();
            }
            catch (IPADException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EnableMiscButtons();


        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// For Error Display
        /// </summary> 
        protected Boolean ShowError(string sFuncName, int iResult, int iStatusCode)
        {
            // The status code is checked first. A non-zero status is decoded by sDecodeStatusCode
            // and shown even when the result was 0; only when the status is 0 is a non-zero result
            // shown. The method returns true whenever it showed a message, and false when both
            // values are 0.
            string sStatCode = "";
            if (iStatusCode != 0)
            {
                sStatCode = sDecodeStatusCode(iStatusCode);
                MessageBox.Show("Result Code = 0" +
                                "\n\rStatus Code = " + sStatCode, ", method = " + sFuncName + "()");
                return true;
            }
            else
            if (iResult != 0)
            {
                MessageBox.Show(sFuncName + " Command failed with Result code of " + iResult);
                return true;
            }
            return false;
        }
        #endregion
    }
}
