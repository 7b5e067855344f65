/*
 * Gives the simulator form its device command handlers. It decodes status codes, updates firmware,
 * resets the device, runs a display countdown, restores EMV tag defaults and lists and reads CA
 * public keys. It also connects the device, reads kernel, boot and configuration data, manages the
 * BIN table, asks for clear-text entry, ends sessions on image slots, sends raw commands, rotates
 * banners on a background worker, sets the Bluetooth name and formats amount input. Nearly every
 * handler calls the shared ppscra instance and reports results through ShowError or one of three
 * rich text boxes. For replies that come back asynchronously, a handler assigns dispCompleted,
 * clearTextCompleted or bleNameCompleted a fresh TaskCompletionSource before it sends the command
 * and then awaits it, so the reply must arrive by completing that field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using MTPPSCRANET;

using PCIPED_HASim;
using PCIPED_HASim.Properties;
using ValriNor.WSDesktop;

namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : Form{
        #region Return Status Code
        /// <summary>
        /// Turns a numeric status into "(decimal, 0xHEX) Name" text for display. Zero gives an
        /// empty string. Codes 1–10 and 128–146 have names, and codes 11–127 and everything else
        /// fall to the default branch.
        /// </summary>
        private string sDecodeStatusCode(int iCode)
        {
            var sDecodedValue ="";

            switch (iCode)
            {
                case 0:
                    break;

                case 1:
                    sDecodedValue = "(1, 0x01) UserCancel";
                    break;

                case 2:
                    sDecodedValue = "(2, 0x02) Timeout";
                    break;

                case 3:
                    sDecodedValue = "(3, 0x03) HostCancel";
                    break;

                case 4:
                    sDecodedValue = "(4, 0x04) VerifyFail";
                    break;

                case 5:
                    sDecodedValue = "(5, 0x05) KBSecurity";
                    break;

                case 6:
                    sDecodedValue = "(6, 0x06) Calibration_Done";
                    break;

                case 7:
                    sDecodedValue = "(7, 0x07) Write_with_duplicate_RID_and_index";
                    break;
                case 8:
                    sDecodedValue = "(8, 0x08) Write_with_corrupted_Key";
                    break;
                case 9:
                    sDecodedValue = "(9, 0x09) CA_Public_Key_reached_maximum_capacity";
                    break;

                case 10:
                    sDecodedValue = "(10, 0x0A) CA_Public_Key_read_with_invalid_RID_or_Index";
                    break;

                case 128:
                    sDecodedValue = "(128, 0x80) Err_Security";
                    break;

                case 129:
                    sDecodedValue = "(129, 0x81) Err_NotIdle";
                    break;

                case 130:
                    sDecodedValue = "(130, 0x82) Err_Data";
                    break;

                case 131:
                    sDecodedValue = "(131, 0x83) Err_Length";
                    break;

                case 132:
                    sDecodedValue = "(132, 0x84) Err_PANExists";
                    break;

                case 133:
                    sDecodedValue = "(133, 0x85) No_Key_Incorrect_Key";
                    break;

                case 134:
                    sDecodedValue = "(134, 0x86) System_busy";
                    break;

                case 135:
                    sDecodedValue = "(135, 0x87) System_Locked";
                    break;

                case 136:
                    sDecodedValue = "(136, 0x88) Auth_required";
                    break;

                case 137:
                    sDecodedValue = "(137, 0x89) Bad_Auth";
                    break;

                case 138:
                    sDecodedValue = "(138, 0x8A) System_not_Available";
                    break;

                case 139:
                    sDecodedValue = "(139, 0x8B) Amount_Needed";
                    break;

                case 140:
                    sDecodedValue = "(140, 0x8C) Cert_nonexist";
                    break;

                case 141:
                    sDecodedValue = "(141, 0x8D) Expired_Cert_CRL";
                    break;

                case 142:
                    sDecodedValue = "(142, 0x8E) Invalid_Cert_CRL_Message";
                    break;

                case 143:
                    sDecodedValue = "(143, 0x8F) Revoked_Cert_CRL";
                    break;

                case 144:
                    sDecodedValue = "(144, 0x90) CRL_nonexist";
                    break;

                case 145:
                    sDecodedValue = "(145, 0x91) Cert_exists";
                    break;

                case 146:
                    sDecodedValue = "(146, 0x92) Duplicate_KSN_Key";
                    break;

                default:
                    // The default keeps the same format, so 200 becomes "(200, 0xC8) Unknown
                    // Error" and -1 becomes "(-1, 0xFFFFFFFF) Unknown Error", because hex
                    // formatting of a negative int shows its two's-complement bits.
                    sDecodedValue = "(" + iCode.ToString() + ", 0x" + iCode.ToString("X") + ") Unknown Error";
                    break;
            }

            return sDecodedValue;
        }
		#endregion

        #region Update Device
        /// <summary>
        /// Ends any open session and disables the misc buttons, then asks for a firmware file
        /// through GetIe2FileName. It reads the whole file into memory and passes the bytes to
        /// updateFirmware, and ShowError reports the result and the status filled in by ref.
        /// </summary>
        private void btnUpdateDevice_Click(object sender, EventArgs e)
        {
            EndSession();
            DisableMiscButtons();
            string fileName = "";
            int iStatusCode = 0;
            int iResult = 0;
            byte[] bIE2data = new byte[0];

            fileName = GetIe2FileName();

            // An empty name from the file prompt skips the update and only restores the buttons.
            if (fileName != string.Empty)
            {
                try
                {
                    // A read failure shows a warning and returns early, after re-enabling the
                    // buttons itself because the final EnableMiscButtons call is not reached on
                    // that path.
                    bIE2data = System.IO.File.ReadAllBytes(fileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("No file selected" + ex.Message.ToString(), "Warning! ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EnableMiscButtons();
                    return;
                }

                // A zero-length file is rejected before anything is sent to the device.
                if (bIE2data.Length != 0)
                {
                    try
                    {
                        iResult = ppscra.updateFirmware(bIE2data, ref iStatusCode);
                        ShowError("updateFirmware", iResult, iStatusCode);
                    }
                    catch
                    {
                        // Inside the catch, iResult and iStatusCode still hold whatever they had
                        // before the throw, which is 0 if updateFirmware itself threw.
                        ShowError("updateFirmware", iResult, iStatusCode);
                        EnableMiscButtons();
                    }
                }
                else
                {
                    MessageBox.Show("Incorrect file selected ");
                    EnableMiscButtons();
                }
            }
            else
            {
                EnableMiscButtons();
            }
            // Every path that does not return early ends here, so the buttons come back on after
            // success as well as after failure.
            EnableMiscButtons();
        }
        #endregion

        #region Device Reset
        /// <summary>
        /// Asks the device to reset. With no instance it does nothing, and any exception is shown
        /// in a message box.
        /// </summary>
        private void btnDeviceReset_Click(object sender, EventArgs e)
        {
            if (ppscra == null)
                return;

            try
            {
                ppscra.deviceReset();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
        }
        #endregion

        #region Display
        /// <summary>
        /// Shows "Count Down 10" down to "Count Down 1" on the device, one step per loop pass. Each
        /// step first uploads the text as block type 7 and then shows it with setDisplayMessage.
        /// Buttons stay disabled for the whole run and are re-enabled in the finally block, even
        /// after an exception.
        /// </summary>
        private async void btnDisplay_Click(object sender, EventArgs e)
        {
            int iStatusCode = 0;
            int iResult = 0;

            if (ppscra == null)
                return;

            DisableButtons();

            try
            {
                // The countdown runs only in SmartCard or Idle state. In any other state nothing
                // is sent.
                if (CurrentDeviceState == DeviceState.SmartCard || CurrentDeviceState == DeviceState.Idle)
                {
                    for (var x = 10; x > 0; x--)
                    {
                        MemoryStream ms = new MemoryStream();
                        // The message body starts with a single byte of 1, and addUserString
                        // appends the positioned text after it.
                        ms.WriteByte(1);
                        addUserString(ms, 64, 30, 21, (byte)0, "Count Down " + x.ToString());

                        byte[] msg = ms.ToArray();
                        iResult = ppscra.sendBigBlockData(7, msg, ref iStatusCode);
                        ShowError("sendBigBlockData", iResult, iStatusCode);

                        if (iResult == 0 && iStatusCode == 0)
                        {
                            // A new completion source is made for every step and assigned before
                            // setDisplayMessage is sent, so a completion that arrives for this
                            // step cannot land on the previous step's source.
                            dispCompleted = new TaskCompletionSource<byte>();
                            iResult = ppscra.setDisplayMessage(1, 255, ref iStatusCode);
                            if (iResult == 0 && iStatusCode == 0)
                                await dispCompleted.Task;

                            // The status is read again after the wait, because the value returned
                            // by ref only covers the moment the display request was accepted.
                            iStatusCode = this.ppscra.getStatusCode();
                            ShowError("setDisplayMessage", iResult, iStatusCode);
                        }

                        // The first nonzero result or status stops the countdown. If step 7 fails,
                        // for example, the texts 6 through 1 are never sent.
                        if (iResult != 0 || iStatusCode != 0)
                        {
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EnableButtons();
            }
        }

        #endregion

        #region CAPublicKey
        /// <summary>
        /// After the user confirms, asks the device to restore every EMV tag in the database chosen
        /// in cmbDatabase to factory defaults. It sends write type 255 with no tag data and length
        /// 0, plus a flag of 1 or 0 taken from bCapDR.
        /// </summary>
        private void btnSetEMVTagsFactoryDef_Click(object sender, EventArgs e)
        {
            const int iWriteType = 255;
            // bytDatBas is a field and is updated from the combo box before the null check, so it
            // changes even when no device instance exists.
            bytDatBas = (byte)cmbDatabase.SelectedIndex;
            byte bytCap = (byte)((bCapDR) ? 1 : 0);
            byte[] theDol = null;

            if (ppscra == null)
                return;

            int iResult = 0;
            int iStatusCode = 0;

            DialogResult dialogResult = MessageBox.Show("Restore Factory Defaults?", "Confirm Restore", MessageBoxButtons.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    iResult = ppscra.requestSetEMVTags(0, iWriteType, null, 0, bytDatBas, bytCap, theDol);
                    iStatusCode = this.ppscra.getStatusCode();
                    
                    ShowError("requestSetEMVTags", iResult, iStatusCode);

                    // The status code is fetched again here rather than reusing iStatusCode, and
                    // the success box appears only when both the result and this second read are
                    // zero.
                    if (iResult == 0 && this.ppscra.getStatusCode() == 0)
                    {
                        MessageBox.Show("All Tags in database " + bytDatBas + " Set To Factory Defaults", "Success");
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Appends text to the configuration box and scrolls it to the caret. A null argument is
        /// ignored.
        /// </summary>
        private void updateDisplayConfig(string appendText)
        {
            if (appendText != null)
            {
                richtxtConfig.AppendText(appendText);
                richtxtConfig.ScrollToCaret();
            }
        }
        /// <summary>
        /// Does the same as updateDisplayConfig, but for the CA public key status box.
        /// </summary>
        private void updateDisplayCaKeyStatus(string appendText)
        {
            if (appendText != null)
            {
                richtxtCAPublicKey.AppendText(appendText);
                richtxtCAPublicKey.ScrollToCaret();
            }
        }
        /// <summary>
        /// Does the same as updateDisplayConfig, but for the misc output box.
        /// </summary>
        private void updateDisplayMisc(string appendText)
        {
            if (appendText != null)
            {
                richTextMisc.AppendText(appendText);
                richTextMisc.ScrollToCaret();
            }
        }

        /// <summary>
        /// Reads a reply listing CA public keys as back-to-back 6-byte entries, a 5-byte RID
        /// followed by a 1-byte index. The entries are then shown in the grid.
        /// </summary>
        private void GetPKeys(byte[] msg)
        {
            // Anything shorter than one 6-byte entry replaces the status text with an error and
            // builds no grid.
            if (msg.Length < 6)
            {
                richtxtCAPublicKey.Text = "Wrong CA Public key data received";
                return;
            }
            string hexData = MakeHex(msg, 0, msg.Length);
            // Each entry takes 12 hex characters, and a trailing partial entry is dropped. For
            // example, 13 bytes become 26 characters, 26 / 12 = 2 keys, and the last byte is
            // ignored.
            int iPKeys = hexData.Length / 12;
            CAPK[] CAPK = new CAPK[iPKeys];

            for (int i = 0, idx = 0; i < iPKeys; i++, idx += 12)
            {
                CAPK newCAPK = new CAPK();
                string rid = hexData.Substring(idx, 10);
                newCAPK.RID = rid;
                newCAPK.RIDKeyIndex = hexData.Substring(idx + 10, 2);
                newCAPK.Name = RIDName.NameFromRID(rid);
                string keyName = newCAPK.Name;
                newCAPK.Description = string.Format("{0} CA Public Key", keyName);
                CAPK[i] = newCAPK;
            }

            DisplayPKdataGridView(CAPK);
        }

        /// <summary>
        /// Copies one key's fields into the detail text boxes. Name and RID are read through
        /// ToString, so those two must not be null.
        /// </summary>
        private void DisplayPkData(CAPK Pk)
        {
            txtName.Text = Pk.Name.ToString();
            txtRid.Text = Pk.RID.ToString();
            txtRidIndex.Text = Pk.RIDKeyIndex;
            txtHashAlgo.Text = Pk.HashAlgorithmIndicator;
            txtPKAlgo.Text = Pk.PublicKeyAlgorithmIndicator;
            txtKeyModulusLen.Text = Pk.ModulusLength;
            txtExponent.Text = Pk.Exponent;
            txtexpLen.Text = Pk.ExponentLength;
            txtCheckSum.Text = Pk.CheckSum;
            txtModulus.Text = Pk.Modulus;
            txtKeyDesc.Text = Pk.Description;
        }

        /// <summary>
        /// Rebuilds the RID grid from the key array, one row per key, with columns RID, index, name
        /// and description. Cells 0 and 1 are later read back by dataGridViewRID_SelectionChanged.
        /// </summary>
        private void DisplayPKdataGridView(CAPK[] Pk)
        {
            // Filling and showing the grid selects its first row under Mono; that is not the
            // user's choice of a key, so the selection handler is detached meanwhile.
            dataGridViewRID.SelectionChanged -= new System.EventHandler(this.dataGridViewRID_SelectionChanged);
            dataGridViewRID.Rows.Clear();
            for (int val = 0; val < Pk.Length; val++)
            {
                this.dataGridViewRID.Rows.Add(new object[]{
				  Pk[val].RID,Pk[val].RIDKeyIndex,
				  Pk[val].Name, Pk[val].Description});
            }
            dataGridViewRID.Visible = true;
            // No row is the user's choice yet, so that a click on any row, the first too, picks it.
            dataGridViewRID.ClearSelection();
            dataGridViewRID.SelectionChanged += new System.EventHandler(this.dataGridViewRID_SelectionChanged);
        }

        /// <summary>
        /// Parses a single CA public key reply. Bytes 0–4 hold the RID, byte 5 the index, byte 6
        /// the hash algorithm and byte 7 the key algorithm. Byte 8 holds the modulus length and
        /// byte 9 the exponent length, and these are followed by the exponent, a 20-byte checksum
        /// and the modulus. The RID and index are also copied into the Rid and RidIndex fields, so
        /// later key operations target this key.
        /// </summary>
        private void GetPKeyData(byte[] msg)
        {
            EnableAddNewPKeyButtons(true);
            EnableReadSinglePKey(true);
            string hexData = MakeHex(msg, 0, msg.Length);

            // RID RID-Index
            CAPK pKey = new CAPK();
            string sRID = hexData.Substring(0, 10);   // 5-byte RID: 
            // Rid must already be an array of at least 5 bytes, or BlockCopy throws.
            System.Buffer.BlockCopy(msg, 0, Rid, 0, 5);
            RidIndex = msg[5];

            pKey.RID = sRID;
            pKey.RIDKeyIndex = hexData.Substring(10, 2);
            pKey.Name = RIDName.NameFromRID(sRID);
            string keyName = pKey.Name;

            // Algo Info
            pKey.HashAlgorithmIndicator = hexData.Substring(12, 2);
            pKey.PublicKeyAlgorithmIndicator = hexData.Substring(14, 2);

            pKey.ModulusLength = hexData.Substring(16, 2);
            // The modulus length is a single byte, so a modulus can be at most 255 bytes long.
            int iModuLength = msg[8];

            pKey.ExponentLength = hexData.Substring(18, 2);
            int iExpLength = msg[9];

            pKey.Exponent = MakeHex(msg, 10, iExpLength);
            // The offsets follow from the exponent length. With a 3-byte exponent, the exponent
            // spans bytes 10–12, the checksum bytes 13–32 and the modulus starts at byte 33.
            pKey.CheckSum = MakeHex(msg, 10 + iExpLength, 20);

            pKey.Modulus = MakeHex(msg, 10 + iExpLength + 20, iModuLength);

            // The description is looked up from the modulus length as a two-character hex string,
            // not from the integer value.
            string keyModulusLength = RIDKeyDesc.GetDesc(pKey.ModulusLength);
            pKey.Description = string.Format("{0} {1} CA Public Key", keyModulusLength, keyName);

            DisplayPkData(pKey);

            ValidateTextData();

        }
        /// <summary>
        /// Refreshes every validity flag field from its Is*Valid check, so the flags match the text
        /// boxes just filled in.
        /// </summary>
        private void ValidateTextData()
        {
            RidValid = IsRIDValid();
            RidIndexValid = IsRIDIndexValid();
            HashAlgoValid = IsHashAlgoValid();
            PKAlgoValid = IsPKAlgoValid();
            KeyModuludLenValid = IsKeyModulusLenValid();
            expLenValid = IsExponentLenValid();
            ExponentValid = IsExponentValid();
            CheckSumValid = IsCheckSumValid();
            ModulusValid = IsModulusValid();
        }


        /// <summary>
        /// When exactly one row is selected, reads that key's RID and index from the current row
        /// and stores them in Rid and RidIndex. It then asks the device to read that single key,
        /// and resets cmbOptions to its first entry.
        /// </summary>
        private void dataGridViewRID_SelectionChanged(object sender, EventArgs e)
        {
            // if only ONE row is completely selected
            if (dataGridViewRID.SelectedRows.Count == 1)
            {
                string rid = dataGridViewRID.CurrentRow.Cells[0].Value.ToString();
                string ridIdx = dataGridViewRID.CurrentRow.Cells[1].Value.ToString();
                Rid = HexToByteArray(rid);
                // The index cell holds hex text, so "EF" becomes 239.
                RidIndex = Convert.ToByte(ridIdx, 16);
                byte[] caPublicKeyData = MACDataCAPublicKeyByRidRidIndex(Rid, RidIndex);
                this.ppscra.setCAPublicKey((int)UsbApp.CAPublicKeyOperation.ReadSinglePKey, caPublicKeyData, caPublicKeyData.Length);
                cmbOptions.SelectedIndex = 0;
            }
        }

        #endregion

        #region Connect
        /// <summary>
        /// Ends any open session and ignores any exception from that, so a failed end does not
        /// block the new connection. It then opens the device using the address text.
        /// </summary>
        private async void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                EndSession();
            }
            catch
            {
            }

            await openDevice(cmbTcpIpAddr.Text);
        }

        /// <summary>
        /// Chooses the connection by cmbConnectType index. Indexes 0 and 2 open through
        /// CreateOpenIPAD with devName, and index 1 calls ConnectTCP directly. Indexes 3 and 4
        /// create a new instance and load the PKCS12 client certificate from settings before
        /// calling ConnectTCP. Any other index does nothing.
        /// </summary>
        private async Task openDevice(string devName)
        {
            try
            {
                if (cmbConnectType.SelectedIndex == 0 || cmbConnectType.SelectedIndex == 2)
                {
                    await CreateOpenIPAD(devName);
                }
                else if (cmbConnectType.SelectedIndex == 1)
                {
                    await ConnectTCP("IP://");
                }
                else if (cmbConnectType.SelectedIndex == 3)
                {
                    // The new instance must exist before loadClientCertificate is called, and the
                    // certificate must be loaded before ConnectTCP. A missing certificate file
                    // throws here and is shown by the catch below.
                    byte[] certData = System.IO.File.ReadAllBytes(Settings.Default.TLS12ClientCertFile);
                    CreateNewPPSCRAInstance();
                    ppscra.loadClientCertificate("PKCS12", certData, Settings.Default.TLS12ClientCertPassword);

                    await ConnectTCP("IP://");
                }
                else if (cmbConnectType.SelectedIndex == 4)
                {

                    byte[] certData = System.IO.File.ReadAllBytes(Settings.Default.TLS12ClientCertFile);
                    CreateNewPPSCRAInstance();
                    ppscra.loadClientCertificate("PKCS12", certData, Settings.Default.TLS12ClientCertPassword);

                    await ConnectTCP("IP://");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Get EMV TAgs
        /// <summary>
        /// Searches TagDescData linearly and returns the description of the first tag whose ID
        /// matches exactly, with case counting. It returns "unknown" when nothing matches.
        /// </summary>
        private string GetTagDesc(string s_hexTag)
        {
            string sData = "";
            for(int iRow = 0; iRow < this.TagDescData.Length;  iRow++)
            {
                if(this.TagDescData[iRow].TagID == s_hexTag)
                {
                    sData = this.TagDescData[iRow].TagDesc;
                    return sData;
                }
            }
            return "unknown";

        }
        /// <summary>
        /// Loads tag descriptions from TagDesc.xml, a path relative to the working directory. On
        /// any read or parse error it shows the message and returns null.
        /// </summary>
        private TAG[] ReadTAGDesc()
        {
            string filename = "TagDesc.xml";
            TAGsDesc TagDesc;
            try
            {
                using (TextReader reader = new StreamReader(filename))
                {
                    TagDesc = new TAGsDesc(reader);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }

            return TagDesc.TAGData.TAGs;
        }

        private enum TagType
        {
            ReaderTag = 0,
            ApplicationTag
        }

        /// <summary>
        /// Treats combo entries 0, 1 and 4 as reader tag operations and every other index as
        /// application tag operations.
        /// </summary>
        private TagType GetTagTypePerOperationSelected()
        {
            TagType dataTagType;

            if (cmbSetGetEMVTags.SelectedIndex == 0 || cmbSetGetEMVTags.SelectedIndex == 1 || cmbSetGetEMVTags.SelectedIndex == 4)
            {
                dataTagType = TagType.ReaderTag;
            }
            else
            {
                dataTagType = TagType.ApplicationTag;
            }

            return dataTagType;
        }

        #endregion

        #region Kernel Info

        /// <summary>
        /// Prints kernel information for indexes 0–8 as text and for 16–20 and 31–36 as hex. The
        /// headers are padded to one width so their colons line up. An exception from any index
        /// stops the remaining ones and logs one failure line.
        /// </summary>
        private void btnGetKernelInfo_Click(object sender, EventArgs e)
        {
            try
            {
                //Client App Version Information
                DisplayKernelInfo(0, "                    L1 Kernel Version", true);
                DisplayKernelInfo(1, "                L2 Kernel LIB Version", true);
                DisplayKernelInfo(2, "                   CL1 Kernel Version", true);
                DisplayKernelInfo(3, "                       L2 HAL Version", true);
                DisplayKernelInfo(4, "                      S/W Lib Version", true);

                //OS Kernel Version Information
                DisplayKernelInfo(5, "                      CL2 HAL Version", true);
                DisplayKernelInfo(6, "              CL2 Entry Point Version", true);
                DisplayKernelInfo(7, "           CL2 PayPass Kernel Version", true);
                DisplayKernelInfo(8, "           CL2 PayWave Kernel Version", true);

                //Client App Signature Information
                DisplayKernelInfo(16, "         L1 Kernel Checksum/Signature", false);
                DisplayKernelInfo(17, "     L2 Kernel Lib Checksum/Signature", false);
                DisplayKernelInfo(18, "     L2 Kernel Cfg Checksum/Signature", false);
                DisplayKernelInfo(19, "            L2 HAL Checksum/Signature", false);
                DisplayKernelInfo(20, "           S/W Lib Checksum/Signature", false);

                //OS Info
                DisplayKernelInfo(31, "         L2 Kernel Checksum/Signature", false);
                DisplayKernelInfo(32, "        CL1 Kernel Checksum/Signature", false);
                DisplayKernelInfo(33, "           CL2 HAL Checksum/Signature", false);
                DisplayKernelInfo(34, "   CL2 Entry Point Checksum/Signature", false);
                DisplayKernelInfo(35, " CL2 PayPass KernelChecksum/Signature", false);
                DisplayKernelInfo(36, "CL2 PayWave Kernel Checksum/Signature", false);

            }
            catch (System.Exception ex)
            {
                string DispStr = string.Format("Kernel Info is not Available - {0}\n", ex.Message);
                updateDisplayConfig(DispStr);
            }

        }
        /// <summary>
        /// Fills a 64-byte buffer from requestKernelInformation and converts it to hex without
        /// dashes. It reads the payload length from byte 2 and prints the payload that starts at
        /// byte 3, as trimmed ASCII or as hex. If the length is 4 or less, nothing is printed for
        /// that index.
        /// </summary>
        private void DisplayKernelInfo(int iIndex, string sHeader, bool bDispAsASCII)
        {
            byte[] KernelInfo = new byte[64];
            int iResult;
            string sDispStr;
            int iHexDataLen = 0;
            KernelInfo.Initialize();
            iResult = this.ppscra.requestKernelInformation(iIndex, KernelInfo);

            if (KernelInfo != null)
            {
                var HexData = BitConverter.ToString(KernelInfo);
                HexData = HexData.Replace("-", "");
                while (HexData.Length < 6)
                    HexData += "0";

                // Byte 2 is the hex pair at characters 4–5. A value of 0x0A means 10 bytes, so 20
                // characters starting at character 6 are kept. The 128-character string allows at
                // most 61 bytes, and a larger value makes Substring throw into the caller's catch.
                iHexDataLen = HexToByte(HexData.Substring(4, 2));

                if (iHexDataLen > 4)
                {
                    HexData = HexData.Substring(6, iHexDataLen * 2);


                    sHeader = sHeader + " (0x" + iIndex.ToString("X2") + ")";


                    if (bDispAsASCII)
                        sDispStr = string.Format("{0}:\t{1}\n", sHeader, HexToAscii(HexData).TrimEnd('\0'));
                    else
                        sDispStr = string.Format("{0}:\t{1}\n", sHeader, HexData);


                    updateDisplayConfig(sDispStr);
                }
            }
            else
            {
                sDispStr = string.Format("{0}:\tNot available on this device\n", sHeader);
                updateDisplayConfig(sDispStr);

            }
        }
        /// <summary>
        /// HexToAscii
        /// </summary>
        public static string HexToAscii(string hexString)
        {
            try
            {
                string ascii = string.Empty;
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = string.Empty;

                    hs = hexString.Substring(i, 2);
                    uint decval = System.Convert.ToUInt32(hs, 16);
                    char character = System.Convert.ToChar(decval);
                    ascii += character;
                }
                return ascii;
            }

            catch (Exception ex) { Debug.WriteLine(ex.Message); }

            return string.Empty;
        }



        #endregion

        #region BYPASS_PIN
        /// <summary>
        /// Disables its own button before sending the bypass request, and it is not re-enabled in
        /// this handler, even on error.
        /// </summary>
        private void btnBypassPin_Click(object sender, EventArgs e)
		{
            btnBypassPin.Enabled = false;

            try
            {
                ppscra.requestBypassPINCommand();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

#endregion

        #region BIN Management
        /// <summary>
        /// Converts the six slot text boxes to bytes, builds a BIN table image from them and writes
        /// it with fill byte 0. ShowError then reports the result and status.
        /// </summary>
        private void btnSetBIN_Click(object sender, EventArgs e)
		{
			int iStatus = 0;
			int iBINTblResult = 0;
            byte bFillcol = 0;

            // These conversions run before the try block, so an exception from HexToByteArray is
            // not handled by the catch below.
            byte[] Hotcard1_12 = HexToByteArray(textSlot1.Text);
            byte[] Hotcard2_12 = HexToByteArray(textSlot2.Text);
            byte[] Hotcard3_12 = HexToByteArray(textSlot3.Text);
            byte[] HotCard4_12 = HexToByteArray(textSlot4.Text);
            byte[] Hotcard5_12 = HexToByteArray(textSlot5.Text);
            byte[] Hotcard6_12 = HexToByteArray(textSlot6.Text);

            try
            {
                byte[] BINTableImage = ConstructBINtable(Hotcard1_12, Hotcard2_12, Hotcard3_12, HotCard4_12, Hotcard5_12, Hotcard6_12);
                iBINTblResult = this.ppscra.setBINTableData(BINTableImage, bFillcol, ref iStatus);
                ShowError("setBINTableData", iBINTblResult, iStatus);

            }
            catch (System.Exception ex)
            {
                string sMessage = string.Format("Set BINtable command failed - {0}\n", ex.Message);
                updateDisplayConfig(sMessage);
            }

        }

        /// <summary>
        /// Reads the BIN table and shows it in the slot boxes. It reports the status from
        /// getStatusCode and always passes 0 as the result.
        /// </summary>
        private void btnGetBINtable_Click(object sender, EventArgs e)
        {
            byte[] resGetBINtable;
            int iStatus = 0;

            try
            {
                resGetBINtable = this.ppscra.getBINTableData();
                iStatus = this.ppscra.getStatusCode();
                ShowError("getBINTableData", 0, iStatus);
                DisplayBINdata(resGetBINtable);

            }
            catch (System.Exception ex)
            {
                string sMessage = string.Format("GET BINtable command failed - {0}\n", ex.Message);
                updateDisplayConfig(sMessage);
            }
        }

        /// <summary>
        /// Fills the six slot boxes from a BIN table reply. Slot 1 is hex characters 4–15, and
        /// slots 2–6 follow in 12-character steps from character 16. A later slot is filled only
        /// when the hex is long enough for it, and otherwise it keeps its previous text.
        /// </summary>
        private void DisplayBINdata(byte[] binslot)
        {
            string HexData = MakeHex(binslot);

            // Slot 1 needs at least 16 hex characters (8 bytes), or Substring throws into the
            // caller's catch.
            textSlot1.Text = HexData.Substring(4, 12);

            if (HexData.Length >= (16 + 12))
                textSlot2.Text = HexData.Substring(16, 12);

            if (HexData.Length >= (16 + 12 * 2))
                textSlot3.Text = HexData.Substring(16 + 12, 12);

            if (HexData.Length >= (16 + 12 * 3))
                textSlot4.Text = HexData.Substring(16 + 12 * 2, 12);

            if (HexData.Length >= (16 + 12 * 4))
                textSlot5.Text = HexData.Substring(16 + 12 * 3, 12);

            if (HexData.Length >= (16 + 12 * 5))
                textSlot6.Text = HexData.Substring(16 + 12 * 4, 12);

            int i = 0;

            // Spaces go in at positions 10, 8, 6, 4 and 2, working backwards so that earlier
            // positions do not shift. "112233445566" becomes "11 22 33 44 55 66". Empty boxes are
            // skipped.
            for (i = 10; i > 1; i = i - 2)
            {
                if (textSlot1.Text.Length > 0)
                    textSlot1.Text = textSlot1.Text.Insert(i, " ");
                if (textSlot2.Text.Length > 0)
                    textSlot2.Text = textSlot2.Text.Insert(i, " ");
                if (textSlot3.Text.Length > 0)
                    textSlot3.Text = textSlot3.Text.Insert(i, " ");
                if (textSlot4.Text.Length > 0)
                    textSlot4.Text = textSlot4.Text.Insert(i, " ");
                if (textSlot5.Text.Length > 0)
                    textSlot5.Text = textSlot5.Text.Insert(i, " ");
                if (textSlot6.Text.Length > 0)
                    textSlot6.Text = textSlot6.Text.Insert(i, " ");
            }
        }
        #endregion

        #region Misc
        /// <summary>
        /// Sets bStopSend and clears EMVCnt before cancelling, so any code checking these fields
        /// sees the stop. It then re-enables the buttons, including Send.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            bStopSend = true;
            EMVCnt = 0;
            this.ppscra.cancelOperation();
            EnableButtons();
            btnSend.Enabled = true;
        }

        private void EMVSigPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            // Draws the stored signature image at the panel's top-left corner.
            graph.DrawImage(EMVsigarea, 0, 0);
            graph.Dispose();
        }

        /// <summary>
        /// Prints device information items 10 and 11 as the two boot lines. The second call
        /// overwrites the status, and neither status is checked.
        /// </summary>
        private void btnGetBootInfo_Click(object sender, EventArgs e)
        {
            int status = 0;

            try
            {
                updateDisplayConfig("\rBoot1: " + this.ppscra.requestDeviceInformation(10, ref status));
                updateDisplayConfig("\rBoot2: " + this.ppscra.requestDeviceInformation(11, ref status) + "\n\n");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ClearText Data Entry
        /// <summary>
        /// Starts a clear-text user entry request and waits for its data, then passes that data to
        /// pp_ClearTextDataRequestCompleteEvent. If the request or its status fails, the empty
        /// default object is passed instead.
        /// </summary>
        private async void btncleartextdata_Click(object sender, EventArgs e)
        {
            int iResponse = 0;
            int iStatus = 0;

            try
            {
                CLEAR_TEXT_USER_ENTRY_DATA clearData = new CLEAR_TEXT_USER_ENTRY_DATA();

                // The completion source is assigned before the request is sent, so a reply that
                // arrives quickly still finds it.
                clearTextCompleted = new TaskCompletionSource<CLEAR_TEXT_USER_ENTRY_DATA>();
                iResponse = this.ppscra.requestClearTextUserDataEntry(0x19, 0, 1);

                if (iResponse == 0 && this.ppscra.getStatusCode() == 0)
                {
                    await clearTextCompleted.Task;
                    // The task has already finished after the await, so reading Result does not
                    // block.
                    clearData = clearTextCompleted.Task.Result;
                }

                ShowError("requestClearTextUserDataEntry", iResponse, iStatus);

                pp_ClearTextDataRequestCompleteEvent(clearData);

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Set Slot
        /// <summary>
        /// Calls endSession with the slot chosen in num_imgslot.
        /// </summary>
        private void btnSetSlot_Click(object sender, EventArgs e)
        {
            this.ppscra.endSession((byte)num_imgslot.Value);
        }
        /// <summary>
        /// Ends the session on the selected image slot, or on slot 0 when the control reads 0. It
        /// does nothing without a connected instance. The decimal-to-byte cast throws
        /// OverflowException for values outside 0–255.
        /// </summary>
        private void EndSession()
        {
            if (this.ppscra == null || !ppscra.isDeviceConnected)
                return;

            if (num_imgslot.Value == 0)
                this.ppscra.endSession(0);
            else
                this.ppscra.endSession((byte)num_imgslot.Value);
        }

        private void num_imgslot_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region End Session
        /// <summary>
        /// Ends the session on slot 0. The status code is read and discarded.
        /// </summary>
        private void btnEndSession_Click(object sender, EventArgs e)
        {
            ppscra.endSession(0);
            this.ppscra.getStatusCode();
        }
        #endregion

        #region GET_CONFIGURATION
        /// <summary>
        /// Reads the device configuration and appends it as hex to the misc box. The status is
        /// returned by ref but is not checked.
        /// </summary>
        private void btnGetConfig_Click(object sender, EventArgs e)
		{
            int iStatus=0;

			byte[]inData = ppscra.requestDeviceConfiguration (ref iStatus); // Get device configurations....

			string strData = MakeHex (inData);
            richTextMisc.AppendText("\n" + strData +"\n");
            richTextMisc.ScrollToCaret();
        }
#endregion

        #region Send Raw Command
        /// <summary>
        /// Removes spaces from the raw command text, so "C0 01" is sent as "C001". When the
        /// checkbox is ticked, it waits for the response and shows it as hex. Otherwise it sends
        /// the command without reading a reply.
        /// </summary>
        private void btnSendRawCmd_Click(object sender, EventArgs e)
		{
            string sCmdString = txtRawCmd.Text.Replace(" ", "");
            if (chkGetRespData.Checked == true)
            {
                updateDisplayMisc(MakeHex(this.ppscra.getSpecialCommand(sCmdString)) + "\n");
            }
            else
            {
                ppscra.sendSpecialCommand(sCmdString);
            }
		}
		#endregion

        #region Rotate Banner
        /// <summary>
        /// The same button starts and stops the banner demo, and the current label decides which.
        /// The label is compared without regard to case. Both text boxes are disabled at once, and
        /// only the stop branch enables them again. Each start creates a new BackgroundWorker.
        /// </summary>
        private void btnRotateBanner_Click(object sender, EventArgs e)
        {
            string stopDemoTxt = "Stop Banner Demo";
            this.txtDisplayInterval.Enabled = false;
            this.txtBannerSequence.Enabled = false;

            if (string.Compare(this.btnRotateBanner.Text, stopDemoTxt, true) == 0)
            {
                this.btnRotateBanner.Text = "Rotate Banner";
                this.Update();

               this.ppscra.endSession(0);
                this.txtDisplayInterval.Enabled = true;
                this.txtBannerSequence.Enabled = true;
                // Setting the event makes the worker's WaitOne return true, which ends its loop
                // before the current interval is over.
                m_evStopBannerDemo.Set();
                this.Update();
            }
            else
            {
                this.bgWorker = new System.ComponentModel.BackgroundWorker();
                this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
                this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
                this.bgWorker.RunWorkerAsync();

            }
        }
        /// <summary>
        /// Reads the slot sequence and interval through Invoke, then keeps cycling through the
        /// slots until the stop event is set. For "1;2;3" with 3000 it shows slots 1, 2 and 3 for 3
        /// seconds each and repeats. An entry that is not a number, or an invalid interval, throws
        /// into the catch, which only writes to the debug output.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // Only the controls are read and set on the UI thread through Invoke. The demo loop
                // runs on this worker, so the form and its stop button answer while it waits.
                string[] bannerSequence = null;
                byte imagesloft = 0;
                bool bExitThread = false;
                int iDisplayInterval = 3000;
                this.Invoke(new MethodInvoker(() =>
                {
                    string stopDemoTxt = "Stop Banner Demo";
                    btnRotateBanner.Text = stopDemoTxt;
                    this.Update();

                    // Set the DisplayInterval to show the display message for diffrent time
                    bannerSequence = txtBannerSequence.Text.Split(';');

                    //Fill the text box with sample Design Display Interval along with its format if it is empty for when the user does not enter or selects the wrong interval
                    if (string.IsNullOrEmpty(txtDisplayInterval.Text))
                    {
                        // An empty interval box is filled with 3000 so that the conversion below
                        // has a value.
                        txtDisplayInterval.Text = "3000";
                    }

                    iDisplayInterval = Convert.ToInt32(txtDisplayInterval.Text);
                }));

                do
                {
                    for (int i = 0; i < bannerSequence.Length; i++)
                    {
                        imagesloft = Convert.ToByte(bannerSequence[i]);
                        this.ppscra.endSession(imagesloft);
                        // WaitOne returns true when the event is signalled within the interval and
                        // false when the interval runs out, in which case the next slot is shown.
                        if (m_evStopBannerDemo.WaitOne(iDisplayInterval))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                txtDisplayInterval.Enabled = true;
                                txtBannerSequence.Enabled = true;
                            }));
                            bExitThread = true;
                            break;
                        }
                    }
                }
                while (!bExitThread);
                // After the loop, the label is restored and slot 0 is shown.
                this.Invoke(new MethodInvoker(() => btnRotateBanner.Text = "Rotate Banner"));
                ppscra.endSession(0);
            }

            catch (Exception ex) { Debug.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Maps the connection type index to a name stored in the selected field. An index not
        /// listed, such as 4, leaves selected unchanged and returns its previous value.
        /// </summary>
        private string setDeviceInterfaceType()
        {
            if (cmbConnectType.SelectedIndex == 0)
            selected = "USB";
            else if (cmbConnectType.SelectedIndex == 2)
            selected = "BLEEMV";
            else if (cmbConnectType.SelectedIndex == 1)
            selected = "IP";
            else if (cmbConnectType.SelectedIndex == 3)
            selected = "TLS12";

            return selected;
        }

        /// <summary>
        /// Logs a worker error if there was one. Because DoWork catches its own exceptions,
        /// failures inside its try block never reach e.Error. On success, it writes "Done" only
        /// when InvokeRequired is true.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // First, handle the case where an exception was thrown.
                if (e.Error != null)
                {
                    Debug.WriteLine(e.Error.Message);
                }
                else
                {
                    // Finally, handle the case where the operation 
                    // succeeded.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            Debug.WriteLine("Done");
                        }));
                        return;
                    }
                }
            }

            catch (Exception ex) { Debug.WriteLine(ex.Message); }
        }
		#endregion
		#endregion

		#region Form Load / UnLoad

		/// <summary>
		/// Closes the device if an instance exists, then exits the application.
		/// </summary>
		private void PCIPED_HASim_Sample_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ppscra != null)
                this.ppscra.closeDevice();

			Application.Exit();
		}

#endregion

		#region AMK Info

		private void btnGetAMKInfo_Click(object sender, EventArgs e)
		{
			// The info object is appended through string concatenation, so its ToString text is
			// what appears.
			AMKInfo amkInfo = ppscra.getAMKInfo();
            richtxtConfig.Text += amkInfo;
		}

		#endregion

        #region DynaProMini Bluetooth name

        /// <summary>
        /// Passes the text box contents to SetDynaProMiniBthName and awaits it.
        /// </summary>
        private async void btnSetDynaProMiniBthName_Click(object sender, EventArgs e)
        {
            string name = txtDynaProMiniBthName.Text;
            await SetDynaProMiniBthName(name);
        }

        /// <summary>
        /// Returns at once unless iProdType matches. The command is "1D", then the name length plus
        /// 3 as two hex digits, then "000102" and the name bytes. "ABC" gives "1D06000102414243".
        /// Characters outside ASCII are encoded as '?'. Lengths up to 252 bytes fit in two hex
        /// digits.
        /// </summary>
        private async Task SetDynaProMiniBthName(string Name)
        {           

            if (iProdType != (int)MTProdType.Dyna_Pro_Mini)
            {
                return;
            }
            
            try
            {

                byte[] hexName = System.Text.Encoding.ASCII.GetBytes(Name);
                string cmd = "1D" + (hexName.Length + 3).ToString("X2") + "000102" + MakeHex(hexName);
                this.ppscra.sendSpecialCommand(cmd);

                // Waits half a second before reading the name back.
                await Task.Delay(500);                

                string returnedName = await GetDynaProMiniBthName();

                // The name is accepted with a second command only when the read-back matches
                // exactly. "Success!" is printed whether or not it matched, and only an exception
                // prints "Failed!".
                if (Name == returnedName)
                {
                    //accept the new name
                    cmd = "1D020003";
                    this.ppscra.sendSpecialCommand(cmd);
                }

                richtxtDynaProMini.Text += "Success!" + Environment.NewLine;

            }
            catch
            {
                richtxtDynaProMini.Text += "Failed!" + Environment.NewLine;
            }

        }

        /// <summary>
        /// Returns "" unless iProdType matches. It assigns bleNameCompleted before sending the read
        /// command, then returns whatever string completes it.
        /// </summary>
        private async Task<string> GetDynaProMiniBthName()
        {
            if (iProdType != (int)MTProdType.Dyna_Pro_Mini)
            {
                return "";
            }
            bleNameCompleted = new TaskCompletionSource<string>();
            string cmd = "1d03000002";
            this.ppscra.sendSpecialCommand(cmd);
            await bleNameCompleted.Task;
            if (bleNameCompleted.Task.IsCompleted)
                return bleNameCompleted.Task.Result;
            return "";
        }


        #endregion

        #region Misc Controls
        /// <summary>
        /// Closes the device if it is connected and then clears the form, which is cleared even
        /// when no device was open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.ppscra != null && ppscra.isDeviceConnected)
                ppscra.closeDevice();

            ClearForm();
        }


        /// <summary>
        /// Builds the amount mask for a given digit count. A count of 3 or less gives "$9.99". A
        /// larger count gives "$" plus count − 2 nines plus ".99", so 5 becomes "$999.99".
        /// </summary>
        private string MakeMask(int Length)
        {
            const string mask = ".99";
            if (Length <= 3)		//$0.00
                return "$9" + mask;
            Length -= 2;			//take out ".99"
            string sResult;
            sResult = "$" + new string('9', Length);

            sResult = sResult + mask;
            return sResult;
        }

        /// <summary>
        /// Sets an amount box's mask and puts its digits back in it. Mono's MaskedTextBox drops
        /// the text and the designer's TextMaskFormat (IncludePrompt) whenever the mask is set.
        /// </summary>
        private void SetAmountMask(MaskedTextBox box, string mask, string digits)
        {
            // The mask is set first, then the format, then the text, because setting the mask
            // clears the other two.
            box.Mask = mask;
            box.TextMaskFormat = MaskFormat.IncludePrompt;
            box.Text = digits;
        }

        /// <summary>
        /// Works like an adding-machine entry for the amount box. Digits from the top row (key
        /// codes 48–57) and the keypad (96–105) are counted, and other keys pass through untouched.
        /// The handler does not suppress the key, so the box still receives the typed digit after
        /// this runs.
        /// </summary>
        private void mskAmt_KeyDown(object sender, KeyEventArgs e)
        {
            var IsNum = ((int)e.KeyCode <= 57 && (int)e.KeyCode >= 48) || ((int)e.KeyCode <= 105 && (int)e.KeyCode >= 96); //48-57 , 96-105
            // Removes spaces, commas, dots and the current region's currency symbol so that only
            // the typed digits remain.
            string val = mskAmt.Text.Replace(" ", "").Replace(",", "").Replace(".", "").Replace(System.Globalization.RegionInfo.CurrentRegion.CurrencySymbol, ""); //to prevent somebody copy-pasting large variables.
            // At 12 digits the handler stops adjusting the text.
            if (val.Length >= 12) return;	//max
            var mask = mskAmt.Mask;
            var loc = mskAmt.SelectionStart;
            if (IsNum)
            {
                // With fewer than 3 significant digits, the value is padded to 3 and its first
                // character dropped. "012" becomes "12", and the caret moves back by one.
                if (val.TrimStart('0').Length < 3)
                {
                    mskAmt.Text = val.PadLeft(3, '0').Remove(0, 1);
                    if (loc > 0)
                        mskAmt.SelectionStart = loc - 1;
                }
                else
                {
                    // Otherwise the mask grows by one digit before the key is processed. Four
                    // digits give MakeMask(5), "$999.99", and the digits and caret position are
                    // put back.
                    mask = MakeMask(val.Length + 1);
                    SetAmountMask(mskAmt, mask, val);
                    mskAmt.SelectionStart = loc;
                }
            }
        }



        #endregion

    }
}
