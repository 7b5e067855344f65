/*
 * Drives the CA public key screen and the TLV results grid. Each input box's Validated handler
 * parses its hex into a field and records a validity flag, and the option combo decides which
 * inputs are visible. The set button then reads those flags and fields. Depending on the payload
 * type, it sends a built CA public key command through ppscra, sends raw hex typed by the user, or
 * only displays the built payload. Separately, PopulateData turns a TLV list into a DataTable,
 * picks out signature-related tags, and binds the table to a grid through FillDataGrid, which
 * creates the grid's columns on first use.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using MTPPSCRANET;
using System.Drawing.Imaging;


namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        #region CAPublicKey Functions

        /// <summary>
        /// Runs the operation picked in cmbOptions: 0 reads one key, 1 adds, 2 erases by RID and
        /// index, 3 erases by RID, 4 erases all and 5 reads all. It relies on the flags and parsed
        /// fields left by the Validated handlers instead of re-parsing the boxes. For options 1 to
        /// 3, payload type 0 sends built data to the device, type 1 sends the raw hex box, and type
        /// 2 only prints the built payload as hex.
        /// </summary>
        private void btnSetCAPublicKey_Click(object sender, EventArgs e)
        {
            // The starting value is never sent: every path that sends data first sets this to that
            // data's length, and the erase-all and read-all commands pass null with 0.
            int remaining = 8;
            int ret = 0;
            int statusCode = 0;            
            // The previous output, and the grid used for TLV results, are cleared before any input
            // is checked, so a rejected request leaves the screen empty apart from error markers.
            EndSession();
            richtxtCAPublicKey.Clear();
            dataGridViewRID.Visible = false;

            if (ppscra == null)
                return;

            try
            {
                switch (cmbOptions.SelectedIndex)
                {
                    case 0: 
                        // Each false flag puts an error marker on its own box, so both problems
                        // show at once; no command is sent unless both flags are true.
                        if (!RidValid)
                        {
                            errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                        }
                        if (!RidIndexValid)
                        {
                            errorProvider1.SetError(txtRidIndex, "Incorrect data: please enter 1 byte RID Index value in Hex format.");
                        }
                        if (RidValid && RidIndexValid)
                        {
                            // The request body comes from the parsed 5-byte RID and 1-byte index,
                            // and its own length is passed as the byte count.
                            byte[] data = MACDataCAPublicKeyByRidRidIndex(Rid, RidIndex);
                            remaining = data.Length;
                            ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.ReadSinglePKey, data, remaining);
                            statusCode = ppscra.getStatusCode();
                            ShowError("ReadSinglePKey", ret, statusCode);
                        }

                        break;
                    case 1: // Add New Public Key
                        // Payload type 1 ignores every field flag and sends whatever the raw hex
                        // box parses to. Any exception thrown in this block is dropped by the
                        // empty catch, so the output stays blank.
                        if (cmbCAPKPayLoadType.SelectedIndex == 1)
                        {
                            try
                            {
                                byte[] data = HexToByteArray(txtRawCAPKData.Text);
                                remaining = data.Length;

                                ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.AddNew, data, remaining);
                                statusCode = ppscra.getStatusCode();
                                ShowError("setCAPublicKey", ret, statusCode);
                                // The success text appears only when both the call's return value
                                // and the device status code are zero; otherwise only ShowError's
                                // handling applies.
                                if (ret == 0 && statusCode == 0)
                                    richtxtCAPublicKey.Text = "Add Key Successfully." + Environment.NewLine;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Every invalid field gets its own error marker before the combined
                            // check, so the user sees all of the problems together instead of only
                            // the first.
                            if (!RidValid)
                            {
                                errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                            }
                            if (!RidIndexValid)
                            {
                                errorProvider1.SetError(txtRidIndex, "Incorrect data: please enter 1 byte RID Index value in Hex format.");
                            }
                            if (!HashAlgoValid)
                            {
                                errorProvider1.SetError(txtHashAlgo, "Incorrect data: please enter 1 byte Hash Algorithm Indicator in Hex format.");
                            }
                            if (!PKAlgoValid)
                            {
                                errorProvider1.SetError(txtPKAlgo, "Incorrect data: please enter 1 byte Public Key Algorithm Indicator in Hex format.");
                            }
                            if (!KeyModuludLenValid)
                            {
                                errorProvider1.SetError(txtKeyModulusLen, "Incorrect data: please enter 1 byte Modulus length in Hex format.");
                            }
                            if (!expLenValid)
                            {
                                errorProvider1.SetError(txtexpLen, "Incorrect data: please enter 1 byte Exponent Length in Hex format.");
                            }
                            if (!ExponentValid)
                            {
                                errorProvider1.SetError(txtExponent, "Incorrect data: please enter 1 byte Exponent in Hex format.");
                            }
                            if (!CheckSumValid)
                            {
                                errorProvider1.SetError(txtCheckSum, "Incorrect data: please enter 20 bytes CheckSum in Hex format.");
                            }
                            if (!ModulusValid)
                            {
                                errorProvider1.SetError(txtModulus, "Incorrect data: please enter CheckSum in Hex format.");
                            }

                            // All nine flags must be true. Type 0 hands the parsed values to
                            // AddNewCAPK, and type 2 shows the assembled payload in hex without
                            // contacting the device. If any flag is false, "Input invalid!" is
                            // appended to the output.
                            if (RidValid && RidIndexValid && HashAlgoValid && PKAlgoValid && KeyModuludLenValid && expLenValid && ExponentValid && CheckSumValid && ModulusValid)
                            {
                                if (cmbCAPKPayLoadType.SelectedIndex == 0)
                                {
                                    AddNewCAPK(Rid, RidIndex, HashAlgo, PKAlgo, KeyModuludLen, expLen, Exponent, CheckSum, Modulus);
                                }
                                else if (cmbCAPKPayLoadType.SelectedIndex == 2)
                                {
                                    byte[] data;
                                    data = PayloadAddCAPublicKey(Rid, RidIndex, HashAlgo, PKAlgo, KeyModuludLen, expLen, Exponent, CheckSum, Modulus);
                                    richtxtCAPublicKey.Text = MakeHex(data) + Environment.NewLine;
                                }
                            }
                            else
                                richtxtCAPublicKey.Text += "Input invalid!\n" + Environment.NewLine;
                        }
                        break;
                    // Erase by RID and index offers the same three payload modes as adding, but
                    // only the RID and index flags are checked.
                    case 2:  
                        if (cmbCAPKPayLoadType.SelectedIndex == 1)
                        {
                            try
                            {
                                byte[] data = HexToByteArray(txtRawCAPKData.Text);
                                remaining = data.Length;

                                // Same raw path as adding: no field flags are consulted, and
                                // exceptions are discarded by the empty catch.
                                ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.EraseAllForGivenRidAndRidKeyIndex, data, remaining);
                                statusCode = ppscra.getStatusCode();
                                ShowError("setCAPublicKey", ret, statusCode);
                                if (ret == 0 && statusCode == 0)
                                    richtxtCAPublicKey.Text = "Erase Key Successfully." + Environment.NewLine;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            if (!RidValid)
                            {
                                errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                            }
                            if (!RidIndexValid)
                            {
                                errorProvider1.SetError(txtRidIndex, "Incorrect data: please enter 1 byte RID Index value in Hex format.");
                            }
                            if (RidValid && RidIndexValid)
                            {
                                // Type 0 sends the built request to the device; any other payload
                                // type that reaches this branch only displays the payload as hex.
                                if (cmbCAPKPayLoadType.SelectedIndex == 0)
                                {
                                    byte[] data = MACDataCAPublicKeyByRidRidIndex(Rid, RidIndex);
                                    remaining = data.Length;
                                    ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.EraseAllForGivenRidAndRidKeyIndex, data, remaining);
                                    statusCode = ppscra.getStatusCode();
                                    ShowError("setCAPublicKey", ret, statusCode);
                                }
                                else
                                {
                                    byte[] data;
                                    data = PayloadEraseCAPublicKeyByRidIndex(Rid, RidIndex);
                                    richtxtCAPublicKey.Text = MakeHex(data) + Environment.NewLine;
                                }
                            }
                            else
                                richtxtCAPublicKey.Text += "Input invalid!\n" + Environment.NewLine;
                        }
                        break;
                    // Erase by RID checks only the RID flag, which matches the index box being
                    // hidden for this option.
                    case 3: 
                        if (cmbCAPKPayLoadType.SelectedIndex == 1)
                        {
                            try
                            {
                                byte[] data = HexToByteArray(txtRawCAPKData.Text);
                                remaining = data.Length;

                                ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.EraseAllForGivenRid, data, remaining);
                                statusCode = ppscra.getStatusCode();
                                ShowError("setCAPublicKey", ret, statusCode);
                                if (ret == 0 && statusCode == 0)
                                    richtxtCAPublicKey.Text = "Erase Key Successfully." + Environment.NewLine;
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            if (!RidValid)
                            {
                                errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                            }
                            if (RidValid)
                            {
                                if (cmbCAPKPayLoadType.SelectedIndex == 0)
                                {
                                    // The request body is built from the RID alone; its length
                                    // becomes the byte count passed to the device.
                                    byte[] data = MACDataCAPublicKeyByRid(Rid);
                                    remaining = data.Length;
                                    ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.EraseAllForGivenRid, data, remaining);
                                    statusCode = ppscra.getStatusCode();
                                    ShowError("setCAPublicKey", ret, statusCode);
                                }
                                else
                                {
                                    byte[] data;
                                    data = PayloadEraseCAPublicKeysByRid(Rid);
                                    richtxtCAPublicKey.Text = MakeHex(data) + Environment.NewLine;
                                }
                            }
                            else
                                richtxtCAPublicKey.Text += "Input invalid!\n" + Environment.NewLine;
                        }
                        break;
                    // Erase all and read all take no input, so no flags are checked and the
                    // command carries no data.
                    case 4: 
                        ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.EraseAll, null, 0);
                        statusCode = ppscra.getStatusCode();
                        ShowError("setCAPublicKey", ret, statusCode);
                        // The success line is appended, not assigned, and appears only when both
                        // the return value and the status code are zero.
                        if (statusCode == 0 && ret == 0)
                            richtxtCAPublicKey.Text += "Successfully erase all CA Public Keys!\n" + Environment.NewLine;

                        break;
                    case 5: 
                        ret = ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.ReadAll, null, 0);
                        statusCode = ppscra.getStatusCode();
                        ShowError("setCAPublicKey", ret, statusCode);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the non-raw paths and from EndSession end up here and are shown
                // in a message box.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Each Enable* helper toggles the visibility of one group of boxes and labels together;
        /// cmbOptions_SelectedIndexChanged chooses the combination for each operation.
        /// </summary>
        private void EnableRidIndButtons(bool flag)
        {
            txtRidIndex.Visible = flag;
            lblRidIndex.Visible = flag;
        }
        private void EnableRidButtons(bool flag)
        {
            txtRid.Visible = flag;
            lblRid.Visible = flag;
        }
        private void EnableAddNewPKeyButtons(bool flag)
        {
            lblHashAlgo.Visible = flag;
            txtHashAlgo.Visible = flag;

            lblPKAlgo.Visible = flag;
            txtPKAlgo.Visible = flag;

            lblKeyModLen.Visible = flag;
            txtKeyModulusLen.Visible = flag;

            lblExponent.Visible = flag;
            txtExponent.Visible = flag;

            lblExponentLen.Visible = flag;
            txtexpLen.Visible = flag;

            lblCheckSum.Visible = flag;
            txtCheckSum.Visible = flag;

            lblModulus.Visible = flag;
            txtModulus.Visible = flag;
        }

        /// <summary>
        /// Shows or hides the key description box, its label and txtName together; every branch of
        /// the option handler passes false.
        /// </summary>
        private void EnableReadSinglePKey(bool flag)
        {
            lblKeyDesc.Visible = flag;
            txtKeyDesc.Visible = flag;
            txtName.Visible = flag;
        }

        /// <summary>
        /// Keeps the visible inputs in step with the chosen operation and records its index in
        /// Operation.
        /// </summary>
        private void cmbOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridViewRID.Visible = false;
            Operation = cmbOptions.SelectedIndex;
            // The payload type choice applies only to add and to the two per-key erase options.
            if (cmbOptions.SelectedIndex == 1 || cmbOptions.SelectedIndex == 2 || cmbOptions.SelectedIndex == 3)
                cmbCAPKPayLoadType.Visible = true;
            else
                cmbCAPKPayLoadType.Visible = false;

            // The raw hex box is visible only when the payload combo is visible with type 1
            // selected, matching the branches of the set button handler that read it.
            if (cmbCAPKPayLoadType.Visible && cmbCAPKPayLoadType.SelectedIndex == 1)
                txtRawCAPKData.Visible = true;
            else
                txtRawCAPKData.Visible = false;

            // Visibility per option: 0 and 2 show RID and index, 1 also shows the key fields, 3
            // shows only RID, and 4 and 5 show none of these inputs.
            switch (cmbOptions.SelectedIndex)
            {
                case 0:
                    EnableRidButtons(true);
                    EnableRidIndButtons(true);
                    EnableAddNewPKeyButtons(false);
                    EnableReadSinglePKey(false);
                    break;
                case 1:
                    EnableRidButtons(true);
                    EnableRidIndButtons(true);
                    EnableAddNewPKeyButtons(true);
                    EnableReadSinglePKey(false);
                    break;
                case 2:
                    EnableRidButtons(true);
                    EnableRidIndButtons(true);
                    EnableAddNewPKeyButtons(false);
                    EnableReadSinglePKey(false);
                    break;
                case 3:
                    EnableRidButtons(true);
                    EnableRidIndButtons(false);
                    EnableAddNewPKeyButtons(false);
                    EnableReadSinglePKey(false);
                    break;
                case 4:
                    EnableRidButtons(false);
                    EnableRidIndButtons(false);
                    EnableAddNewPKeyButtons(false);
                    EnableReadSinglePKey(false);
                    break;
                case 5:
                    EnableRidButtons(false);
                    EnableRidIndButtons(false);
                    EnableAddNewPKeyButtons(false);
                    EnableReadSinglePKey(false);
                    break;
            }
        }

        /// <summary>
        /// Parses the trimmed RID box as hex. Only a 5-byte result is stored in Rid and clears the
        /// marker. An empty box or text that does not parse sets the error text and returns false.
        /// </summary>
        private bool IsRIDValid()
        {
            if (txtRid.Text == "")
            {
                errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtRid.Text.Trim());
                if (result != null)
                {
                    // For example, "0102030405" gives five bytes and is accepted, while "01020304"
                    // gives four and returns false, leaving Rid unchanged.
                    if (result.Length == 5)
                    {
                        Rid = result;
                        errorProvider1.SetError(txtRid, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtRid, "Incorrect data: please enter 5 bytes RID value in Hex format.");
                    return false;
                }
            }
        }
        /// <summary>
        /// Same scheme as IsRIDValid, except that a 1-byte result is stored in RidIndex; for
        /// example, "92" gives 0x92, while "0192" gives two bytes and is rejected.
        /// </summary>
        private bool IsRIDIndexValid()
        {
            if (txtRidIndex.Text == "")
            {
                errorProvider1.SetError(txtRidIndex, "Incorrect data: please enter 1 byte RID Index value in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtRidIndex.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 1)
                    {
                        RidIndex = result[0];
                        errorProvider1.SetError(txtRidIndex, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtRidIndex, "Incorrect data: please enter 1 byte RID Index value in Hex format.");
                    return false;
                }
            }
        }
        /// <summary>
        /// This check and the PK algorithm, modulus length and exponent length checks follow one
        /// rule: the trimmed hex must parse to exactly one byte, which is then stored in its field.
        /// </summary>
        private bool IsHashAlgoValid()
        {
            if (txtHashAlgo.Text == "")
            {
                errorProvider1.SetError(txtHashAlgo, "Incorrect data: please enter 1 byte Hash Algorithm Indicator in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtHashAlgo.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 1)
                    {
                        HashAlgo = result[0];

                        errorProvider1.SetError(txtHashAlgo, "");
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtHashAlgo, "Incorrect data: please enter 1 byte Hash Algorithm Indicator in Hex format.");
                    return false;
                }
            }
        }

        private bool IsPKAlgoValid()
        {
            if (txtPKAlgo.Text == "")
            {
                errorProvider1.SetError(txtPKAlgo, "Incorrect data: please enter 1 byte Public Key Algorithm Indicator in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtPKAlgo.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 1)
                    {
                        PKAlgo = result[0];
                        errorProvider1.SetError(txtPKAlgo, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtPKAlgo, "Incorrect data: please enter 1 byte Public Key Algorithm Indicator in Hex format.");
                    return false;
                }
            }
        }

        /// <summary>
        /// The stored length is a single byte, so IsModulusValid can accept a modulus of at most
        /// 255 bytes; for example, "80" allows a 128-byte modulus.
        /// </summary>
        private bool IsKeyModulusLenValid()
        {
            if (txtKeyModulusLen.Text == "")
            {
                errorProvider1.SetError(txtKeyModulusLen, "Incorrect data: please enter 1 byte Modulus length in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtKeyModulusLen.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 1)
                    {
                        KeyModuludLen = result[0];
                        errorProvider1.SetError(txtKeyModulusLen, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtKeyModulusLen, "Incorrect data: please enter 1 byte Modulus length in Hex format.");
                    return false;
                }
            }
        }
        /// <summary>
        /// Besides its own Validated handler, IsExponentValid also calls this, and that call
        /// refreshes expLen and its error marker as a side effect.
        /// </summary>
        private bool IsExponentLenValid()
        {
            if (txtexpLen.Text == "")
            {
                errorProvider1.SetError(txtexpLen, "Incorrect data: please enter 1 byte Exponent Length in Hex format.");

                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtexpLen.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 1)
                    {
                        expLen = result[0];
                        errorProvider1.SetError(txtexpLen, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtexpLen, "Incorrect data: please enter 1 byte Exponent Length in Hex format.");

                    return false;
                }
            }
        }

        /// <summary>
        /// Checks the exponent against the exponent-length box. It re-runs IsExponentLenValid and
        /// then compares that byte with the parsed exponent's length. Exponent is assigned before
        /// the comparison, so it holds the new bytes even when the method returns false.
        /// </summary>
        private bool IsExponentValid()
        {
            if (txtExponent.Text == "")
            {
                errorProvider1.SetError(txtExponent, "Incorrect data: please enter Exponent in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtExponent.Text.Trim());
                if (result != null)
                {
                    if (IsExponentLenValid())
                    {
                        Exponent = result;
                        // The length box parses to one byte here because IsExponentLenValid has
                        // just accepted it. For example, length "03" with exponent "010001" gives
                        // 3 == 3 and passes, while exponent "03" is one byte and fails.
                        byte[] expLenData = HexToByteArray(txtexpLen.Text.Trim());
                        if (expLenData[0] != Exponent.Length)
                        {
                            errorProvider1.SetError(txtExponent, "Incorrect data: please enter " + expLenData[0] + " bytes Modulus in Hex format.");
                            return false;
                        }
                        else
                        {
                            errorProvider1.SetError(txtExponent, "");
                            return true;
                        }
                    }
                    else
                    {
                        errorProvider1.SetError(txtExponent, "Incorrect data: please correct the Exponent Length first");
                        return false;
                    }
                }
                else
                {
                    errorProvider1.SetError(txtExponent, "Incorrect data: please enter Exponent in Hex format.");
                    return false;
                }
            }
        }

        /// <summary>
        /// The checksum must parse to exactly 20 bytes, which is 40 hex digits.
        /// </summary>
        private bool IsCheckSumValid()
        {
            if (txtCheckSum.Text == "")
            {
                errorProvider1.SetError(txtCheckSum, "Incorrect data: please enter 20 bytes CheckSum in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtCheckSum.Text.Trim());
                if (result != null)
                {
                    if (result.Length == 20)
                    {
                        CheckSum = result;
                        errorProvider1.SetError(txtCheckSum, "");

                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    errorProvider1.SetError(txtCheckSum, "Incorrect data: please enter 20 bytes CheckSum in Hex format.");
                    return false;
                }
            }
        }

        /// <summary>
        /// Mirrors IsExponentValid using the modulus-length box: the parsed modulus length must
        /// equal that byte. Modulus is stored even when the two differ.
        /// </summary>
        private bool IsModulusValid()
        {
            if (txtModulus.Text == "")
            {
                errorProvider1.SetError(txtModulus, "Incorrect data: please enter CheckSum in Hex format.");
                return false;
            }
            else
            {
                byte[] result;
                result = HexToByteArray(txtModulus.Text.Trim());
                if (result != null)
                {
                    if (IsKeyModulusLenValid())
                    {
                        Modulus = result;
                        byte[] KeyModuludLenData = HexToByteArray(txtKeyModulusLen.Text.Trim());
                        // For example, modulus length "80" (128) requires exactly 256 hex digits
                        // of modulus; with 254 digits the comparison is 128 != 127 and the method
                        // returns false.
                        if (KeyModuludLenData[0] != Modulus.Length)
                        {
                            errorProvider1.SetError(txtModulus, "Incorrect data: please enter " + KeyModuludLenData[0] + " bytes Modulus in Hex format.");
                            return false;
                        }
                        else
                        {
                            errorProvider1.SetError(txtModulus, "");
                            return true;
                        }
                    }
                    else
                    {
                        errorProvider1.SetError(txtModulus, "Incorrect data: please correct the Modulus Length first");
                        return false;
                    }
                }
                else
                {
                    errorProvider1.SetError(txtModulus, "Incorrect data: please enter CheckSum in Hex format.");
                    return false;
                }
            }
        }
        /// <summary>
        /// Unlike the key fields, this input is first stripped down to hex digits, so spaces and
        /// separators are allowed. Any non-empty result that parses is accepted into Input, with no
        /// length rule.
        /// </summary>
        private bool IsInputForEMVTagsValid()
        {
            string data;
            byte[] result;
            data = txtEMVTagInput.Text;
            KeepHexDigits(ref data);
            if (data == "")
            {
                errorProvider1.SetError(txtEMVTagInput, "Incorrect data: Input data can not be empty.");
                return false;
            }
            else
            {
                result = HexToByteArray(data);
                if (result != null)
                {
                    errorProvider1.SetError(txtEMVTagInput, "");
                    Input = result;
                    return true;
                }
                else
                {
                    errorProvider1.SetError(txtEMVTagInput, "Incorrect data: please enter Tag or (Tag,length,value) in Hex format.");
                    return false;
                }
            }
        }
        /// <summary>
        /// Rebuilds the string from only the characters that pass the hex test, uppercased; for
        /// example, "9f 02-06" becomes "9F0206". A string with no hex digits becomes empty.
        /// </summary>
        private void KeepHexDigits(ref string sInData)
        {
            int i;
            string sNowChar, sNowStr = "";

            for (i = 0; i < sInData.Length; i++)
            {
                // The pattern is applied to one character at a time, so in effect it tests whether
                // that character is a single hex digit.
                sNowChar = sInData.Substring(i, 1).ToUpper();
                if (System.Text.RegularExpressions.Regex.IsMatch(sNowChar, @"\A\b[0-9a-fA-F]+\b\Z"))
                {
                    // A valid hex character
                    sNowStr = sNowStr + sNowChar;
                }
            }
            sInData = sNowStr;
        }
        /// <summary>
        /// These handlers are the only code here that sets the flags the set button reads; each one
        /// runs after its box passes validation on losing focus.
        /// </summary>
        private void txtRid_Validated(object sender, EventArgs e)
        {
            RidValid = IsRIDValid();
        }
        private void txtRidIndex_Validated(object sender, EventArgs e)
        {
            RidIndexValid = IsRIDIndexValid();
        }
        private void txtHashAlgo_Validated(object sender, EventArgs e)
        {
            HashAlgoValid = IsHashAlgoValid();
        }
        private void txtPKAlgo_Validated(object sender, EventArgs e)
        {
            PKAlgoValid = IsPKAlgoValid();
        }
        private void txtKeyModuludLen_Validated(object sender, EventArgs e)
        {
            KeyModuludLenValid = IsKeyModulusLenValid();
        }
        private void txtexpLen_Validated(object sender, EventArgs e)
        {
            expLenValid = IsExponentLenValid();
        }
        /// <summary>
        /// ExponentValid and ModulusValid are recalculated only when their own value box is
        /// validated. Editing a length box afterward leaves them as they were until the value box
        /// is validated again.
        /// </summary>
        private void txtExponent_Validated(object sender, EventArgs e)
        {
            ExponentValid = IsExponentValid();
        }
        private void txtCheckSum_Validated(object sender, EventArgs e)
        {
            CheckSumValid = IsCheckSumValid();
        }
        private void txtModulus_Validated(object sender, EventArgs e)
        {
            ModulusValid = IsModulusValid();
        }
        private void txtEMVTagInput_Validated(object sender, EventArgs e)
        {
            bInputForEMVTagsValid = IsInputForEMVTagsValid();
        }
        #endregion

        #region TLV Display Functions

        /// <summary>
        /// On little-endian hosts the four bytes are reversed, so the value reads as big-endian;
        /// for example, 0x01020304 becomes 0x04030201. On big-endian hosts the value is returned
        /// unchanged.
        /// </summary>
        public static uint ntohll(uint iNumber)
        {
            uint result = iNumber;
            try
            {
                if (BitConverter.IsLittleEndian)
                {
                    byte[] bytes = BitConverter.GetBytes(result);
                    Array.Reverse(bytes);
                    result = BitConverter.ToUInt32(bytes, 0);
                }
            }
            catch (Exception e)
            {
                // Rethrows with only the message, so the original exception type and stack trace
                // are not carried along.
                throw new Exception(e.Message);
            }
            return result;
        }

        /// <summary>
        /// Reads only the first four bytes as a uint, reorders them through ntohll and widens the
        /// result to ulong. For example, bytes 00 00 01 00 give 256 on a little-endian host. A null
        /// array or one shorter than four bytes is logged to debug output and yields 0.
        /// </summary>
        public static ulong ConvertByteArrayToUInt64(byte[] b)
        {
            uint value = 0;
            try
            {
                value = BitConverter.ToUInt32(b, 0);
                value = ntohll(value);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Exception = {0}", ex.Message);
            }
            return value;
        }

        /// <summary>
        /// Creates the four columns only on the first call, when ColumnCount is 0; later calls just
        /// rebind. With AutoGenerateColumns off, only these columns appear, and each is filled from
        /// the table column named in its DataPropertyName.
        /// </summary>
        private void FillDataGrid(DataTable tlv, DataGridView dgrid)
        {
            dgrid.ReadOnly = true;
            if (dgrid.ColumnCount == 0)
            {
                dgrid.AutoGenerateColumns = false;

                DataGridViewTextBoxColumn tagColumn = new DataGridViewTextBoxColumn();
                tagColumn.DataPropertyName = "Tag";
                tagColumn.HeaderText = "Tag";
                tagColumn.Width = 60;

                DataGridViewTextBoxColumn lengthColumn = new DataGridViewTextBoxColumn();
                lengthColumn.DataPropertyName = "Length";
                lengthColumn.HeaderText = "Length";
                lengthColumn.Width = 60;

                DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
                valueColumn.DataPropertyName = "Value";
                valueColumn.HeaderText = "Value";
                valueColumn.Width = 480;

                DataGridViewTextBoxColumn descColumn = new DataGridViewTextBoxColumn();
                descColumn.DataPropertyName = "Description";
                descColumn.HeaderText = "Description";
                descColumn.Width = 300;

                dgrid.Columns.Add(tagColumn);
                dgrid.Columns.Add(lengthColumn);
                dgrid.Columns.Add(valueColumn);
                dgrid.Columns.Add(descColumn);

                // Tag and Length size to their contents, which overrides the fixed widths set
                // above; Value and Description keep their fixed widths.
                dgrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Replacing DataSource swaps every row at once for the new table.
            dgrid.DataSource = tlv;
        }

        /// <summary>
        /// Fills the grid with one row per TLV. A DFDF40 of 1 sets the signature-required label, which
        /// clearEMVData resets when a transaction starts.
        /// </summary>
        private void PopulateData(List<TLVClass> tlvlist, DataGridView dgrid, TagType type)
        {
            // These column names must match the DataPropertyName values in FillDataGrid, or those
            // grid cells stay empty.
            DataTable table = new DataTable();
            table.Columns.Add("Tag", typeof(string));
            table.Columns.Add("Length", typeof(string));
            table.Columns.Add("Value", typeof(string));
            table.Columns.Add("Description", typeof(string));

            // Stays null until a DFDF56 tag appears. After that, in list order, every later tag
            // starting with DF3 is labelled as encrypted data, while earlier ones keep their
            // looked-up description.
            byte[] encryptionData = null;

            for (int i = 0; i < tlvlist.Count; i++)
            {
                TLVClass tlv = tlvlist[i];
                // The whole value is shown as hex, so an empty value gives an empty cell.
                string value = MakeHex(tlv.Value, 0, tlv.Value.Length);
                string desc = GetTagDesc(tlvlist[i].Tag);

                if (tlvlist[i].Tag == "DFDF56")
                {
                    encryptionData = tlvlist[i].Value;
                }
                if (tlvlist[i].Tag.StartsWith("DF3") && encryptionData != null)
                {
                    desc = "Encrypted data";
                }

                // The length is shown as uppercase hex with at least two digits; for example, 10
                // becomes "0A", and lengths above 255 produce more digits.
                table.Rows.Add(new object[] { tlvlist[i].Tag, tlvlist[i].Length.ToString("X2"), value, desc });

                if (tlvlist[i].Tag == "DFDF40")
                {
                    // Only a first value byte of 1 changes the label; any other value leaves
                    // whatever it already showed.
                    if (tlv.Value[0] == 1)
                        lblSigReqd.Text = "Yes";
                }
                // A non-null DFDF3E value clears the current signature, marks the new one as
                // coming from EMV data through IsEMVSig, and draws it from the tag's bytes.
                if (tlvlist[i].Tag == "DFDF3E")
                {
                    if (tlv.Value != null)
                    {
                        ClearSig();
                        IsEMVSig = true;
                        DrawSig(tlv.Value);
                    }
                }
            }
            // The table is bound only after every tag has been processed, so the label and
            // signature updates above happen before the grid shows the rows.
            FillDataGrid(table, dgrid);
        }

        #endregion
    }
}
