using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MTPPSCRANET;

namespace PCIPED_HASim_Sample
{
    /// <summary>
    /// Operation values of cmbOptions that the CA public key reply is checked against.
    /// </summary>
    static class Operationtype
    {
        // cmbOptions index 5: setCAPublicKey 0x0F, which returns every RID and index on the device.
        public const int AllKeys = 5;
    }

    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        private static string ETHERNET_DEFAULT = PCIPED_HASim.Properties.Settings.Default.IP_Address;

        // Display message numbers of the device, as PPScrDisplayMessage and Cancelled use them: 1 at
        // the end of a retail sale, 2 declined, 3 cancelled, 4 approved, 5 error.
        const int msgBankEmpty = (int)PPScrDisplayMessage.DisplayError, msgBankChkPassed = (int)PPScrDisplayMessage.DisplayApproved, msgBankDeclined = 2, msgBankEnterAmount = 1;

        // What the device reports of itself; set by OnDeviceInfo.
        int iProdType, iCapCE, iCapCLE, iCapUDE, iWF, AppsCount, EMVCnt;
        bool bCapSC, bCapDR, bStopSend, IsGetAppCount, refresh_in_progress;
        byte CurrentSessionStatus, emv_OperationMode, bytDatBas;
        DeviceState CurrentDeviceState;

        string strPAN, SimulatorPAN, selected = "USB", deviceStaticIP, deviceGateway, deviceSubnetMask;
        string selectTableList, selectBillList;
        byte[] PINKSN, PINEPB, EMVPan, L1SessionKey, emv_Tax, emv_TaxRate, emv_Tip;
        Bitmap sigarea, EMVsigarea;
        AMKInfo amk;
        SimState sState;
        CARD_DATA cd;
        TAG[] TagDescData;
        TcpListener hostListener;
        AutoResetEvent m_evStopBannerDemo = new AutoResetEvent(false);
        List<TLVClass> tlvmsrdata, tlvpindata;
        IEnumerable<EMVTransactionTypeClass> MSRTransType, ICCTransType, ContactlessTransType;

        // Each request creates its source before it is sent; the SDK events below complete it.
        TaskCompletionSource<byte> dispCompleted;
        TaskCompletionSource<KeyResult> keyCompleted;
        TaskCompletionSource<PIN_DATA> pinCompleted;
        TaskCompletionSource<CARD_DATA> cardCompleted;
        TaskCompletionSource<CLEAR_TEXT_USER_ENTRY_DATA> clearTextCompleted;
        TaskCompletionSource<string> bleNameCompleted;

        public PCIPED_HASim_Form()
        {
            InitializeComponent();

            TagDescData = ReadTAGDesc() ?? new TAG[0];
            cd = new CARD_DATA();
            strPAN = "";
            SimulatorPAN = "";
            emv_Tax = new byte[6];
            emv_TaxRate = new byte[3];
            emv_Tip = new byte[6];
            sigarea = new Bitmap(sigpanel.Width, sigpanel.Height);
            EMVsigarea = new Bitmap(EMVSigPanel.Width, EMVSigPanel.Height);
            // Menus for getSelectedMenuItem, items separated by '|'.
            selectTableList = "Table 1|Table 2|Table 3|Table 4";
            selectBillList = "Split Bill|Pay Whole Bill|Pay My Share";

            var goods = EMVTransactionTypeClass.Goods;
            MSRTransType = new[] { EMVTransactionTypeClass.Purchase, EMVTransactionTypeClass.CashAdvance, EMVTransactionTypeClass.CashBackContact, goods, EMVTransactionTypeClass.Services, EMVTransactionTypeClass.Refund };
            ICCTransType = new[] { EMVTransactionTypeClass.Purchase, EMVTransactionTypeClass.CashAdvance, EMVTransactionTypeClass.CashBackContact, goods, EMVTransactionTypeClass.Services, EMVTransactionTypeClass.CashManuel, EMVTransactionTypeClass.Refund, EMVTransactionTypeClass.New21, EMVTransactionTypeClass.Payment };
            ContactlessTransType = new[] { EMVTransactionTypeClass.Purchase, EMVTransactionTypeClass.CashAdvance, EMVTransactionTypeClass.CashBackContactless, goods, EMVTransactionTypeClass.Services, EMVTransactionTypeClass.Refund, EMVTransactionTypeClass.Payment };

            // The indexes are the operations that btnEMVTagsSendCommand_Click and btnSetCAPublicKey_Click switch on.
            cmbSetGetEMVTags.Items.AddRange(new object[] {
                "0 - Get EMV Tags by Tag",
                "1 - Get All EMV Tags",
                "2 - Get EMV Tags by Application Slot",
                "3 - Get Certification Reference Tags of a Slot",
                "4 - Set EMV Tags by Tag",
                "5 - Set EMV Tags by Application Slot",
                "6 - Get DRL Tags by Slot",
                "7 - Set DRL Tags by Slot",
                "8 - Get Certification Reference Tags of a DRL Slot"});
            cmbOptions.Items.AddRange(new object[] {
                "Read Single CA Public Key",
                "Add New CA Public Key",
                "Erase CA Public Key by RID and Index",
                "Erase CA Public Keys by RID",
                "Erase All CA Public Keys",
                "Read All CA Public Keys"});

            cmbDatabase.SelectedIndex = 0;
            cmbCAPKPayLoadType.SelectedIndex = 0;
            cmbSetGetEMVTags.SelectedIndex = 0;
            cmbOptions.SelectedIndex = 0;
            cmbEMVOperationMode.SelectedIndex = 0;
            cmbReqPINDGP_Format.SelectedIndex = 0;
            cmbReqPINDGP_Mode.SelectedIndex = 0;
            cmbReqPINDPG_Beep.SelectedIndex = 0;
            CardTypeChecked(null, null);
        }

        private void PCIPED_HASim_Sample_Load(object sender, EventArgs e)
        {
            // No device yet: no device tabs until one connects and UpdateScreen runs.
            ClearForm();
            cmbConnectType.SelectedIndex = 0;
            scanTimer.Start();
        }

        #region Connect

        private void CreateNewPPSCRAInstance()
        {
            if (ppscra != null && ppscra.isDeviceConnected)
                ppscra.closeDevice();

            MTPPSCRA device = ppscra = new MTPPSCRA();
            ppscra.onDeviceConnectionStateChanged += pp_OnDeviceConnectionStateChanged;
            ppscra.onDeviceStateChanged += ShowDeviceState;
            ppscra.onDisplayRequestComplete += s => dispCompleted?.TrySetResult(s);
            ppscra.onKeyInput += (s, k) => keyCompleted?.TrySetResult(new KeyResult { opStatus = s, key = k });
            ppscra.onPinRequestComplete += p => pinCompleted?.TrySetResult(p);
            ppscra.onCardRequestComplete += c => cardCompleted?.TrySetResult(device.card);
            ppscra.onClearTextUserDataEntry += d => clearTextCompleted?.TrySetResult(d);
            ppscra.onDataReady += pp_OnDataReady;
            ppscra.onProgressUpdated += pp_OnProgressUpdated;
            ppscra.onEMVTagsComplete += pp_GetEMVTagsCompleteEvent;
            ppscra.onGetCAPublicKey += pp_GetCAPublicKeyCompleteEvent;
            ppscra.onEMVCardholderStateChanged += pp_EMVCardholderStateCompleteEvent;
            ppscra.onEMVTransactionComplete += pp_onEmvTransactionComplete;
            ppscra.onEMVDataComplete += pp_OnARQC;
            ppscra.onSignatureArrived += pp_OnSignatureArrived;
            ppscra.onTipOrCashbackComplete += pp_OnTipOrCashback;
            ppscra.onMenuItemSelected += pp_OnMenuItemSelected;
            ppscra.onPowerUpICC += pp_PowerUpICCCompleteEvent;
        }

        private async Task CreateOpenIPAD(string devName)
        {
            CreateNewPPSCRAInstance();
            await OpenDevice(devName);
        }

        /// <summary>
        /// Opens the address in cmbTcpIpAddr; an address without a scheme gets the prefix. The TLS
        /// options make the instance (with its client certificate) before they call this.
        /// </summary>
        private async Task ConnectTCP(string prefix)
        {
            string address = cmbTcpIpAddr.Text.Trim();
            if (!address.Contains("://"))
                address = prefix + address;
            if (ppscra == null)
                CreateNewPPSCRAInstance();
            await OpenDevice(address);
        }

        private async Task OpenDevice(string address)
        {
            this.Cursor = Cursors.WaitCursor;
            MTPPSCRA device = ppscra;
            int result = await Task.Run(() => device.openDevice(address));
            this.Cursor = Cursors.Default;
            if (result != 0)
                MessageBox.Show("openDevice(" + address + ") failed with " + result, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void pp_OnDeviceConnectionStateChanged(MTConnectionState state)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new OnDeviceConnectionStateChangedEvent(pp_OnDeviceConnectionStateChanged), state);
                return;
            }
            // Close (disabled by the designer) is usable while a device is connected.
            if (state == MTConnectionState.Connected)
            {
                btnClose.Enabled = true;
                OnDeviceInfo();
            }
            else if (state == MTConnectionState.Disconnected)
            {
                btnClose.Enabled = false;
                ClearForm();
                lbl_devstate.Text = "Disconnected";
            }
        }

        /// <summary>
        /// Reads what the device is (manufacturer, model, serial, firmware, capabilities) and shows
        /// it, then shows the tabs that fit it.
        /// </summary>
        private async void OnDeviceInfo()
        {
            int status = 0;
            IPADDevInfo info = ppscra.getIPADInfoData();
            iProdType = info.ProductType;
            lbl_mfg.Text = ppscra.requestDeviceInformation(0, ref status);
            lbl_prod.Text = info.Model;
            lbl_serial.Text = info.Serial;
            lbl_fwversion.Text = info.FWVersion;
            lbl_build.Text = info.Version;

            // Capabilities: "CE=2 CLE=2 UDE=2 WF=0 SC=1 DR=1" (contact EMV, contactless EMV, user
            // data entry, Wi-Fi, signature capture, reader database); a missing one is 0.
            string caps = ppscra.requestDeviceInformation(5, ref status);
            var cap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string item in caps.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = item.Split('=');
                int v;
                if (kv.Length == 2 && int.TryParse(kv[1], out v))
                    cap[kv[0]] = v;
            }
            cap.TryGetValue("CE", out iCapCE);
            cap.TryGetValue("CLE", out iCapCLE);
            cap.TryGetValue("UDE", out iCapUDE);
            cap.TryGetValue("WF", out iWF);
            int sc, dr;
            bCapSC = cap.TryGetValue("SC", out sc) && sc != 0;
            bCapDR = cap.TryGetValue("DR", out dr) && dr != 0;
            lblCapabilities.Text = caps;

            ShowDeviceState(ppscra.requestDeviceStatus(ref status));
            await UpdateScreen();
        }

        /// <summary>
        /// Shows the device state, the session state and the status bits (0 everywhere: all well).
        /// nDeviceStatus: 0x40 not authenticated, 0x03 no PIN key, 0x0C no MSR key. nHWStatus: 0x01
        /// card present, 0x02 CA key database corrupted, 0x04 reader/application data corrupted,
        /// 0x08 no acquirer master key. nICCMasterSessKeyStatus 0x01: acquirer session open.
        /// </summary>
        private void ShowDeviceState(DEV_STATE_STAT state)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new OnDeviceStateCompleteEvent(ShowDeviceState), state);
                return;
            }
            CurrentDeviceState = (DeviceState)state.nDeviceState;
            CurrentSessionStatus = state.nSessionState;
            lbl_devstate.Text = CurrentDeviceState.ToString();
            lbl_sessionState.Text = ((SessionState)state.nSessionState).ToString();
            ls_notauth.Visible = (state.nDeviceStatus & (int)UsbApp.DeviceStatus.NotAuth) != 0;
            lblissigreqd.Text = (state.nDeviceStatus & (int)UsbApp.DeviceStatus.PINKey) != 0 ? "No PIN Key" : "";
            lbl_nomsrkey.Text = (state.nDeviceStatus & (int)UsbApp.DeviceStatus.MSRKey) != 0 ? "No MSR Key" : "";
            lblcardpresent.Visible = (state.nHWStatus & 0x01) != 0;
            lblCAPKCorrupted.Visible = (state.nHWStatus & 0x02) != 0;
            lblReaderAppDataCorrupted.Visible = (state.nHWStatus & 0x04) != 0;
            lblNoAqMasterKey.Visible = (state.nHWStatus & 0x08) != 0;
            lblNoAqSess.Visible = (state.nICCMasterSessKeyStatus & 0x01) == 0;
        }

        #endregion

        #region SDK events

        /// <summary>
        /// The device's ARQC goes to ProcessARQC; its acquirer reply goes back to the device.
        /// </summary>
        private void pp_OnARQC(byte opStatus, byte[] arqc)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new OnEMVCompleteDataCompleteEvent(pp_OnARQC), opStatus, arqc);
                return;
            }
            byte[] response = ProcessARQC(opStatus, arqc);
            if (response != null)
                ppscra.sendAcquirerResponse(response, response.Length);
        }

        /// <summary>
        /// Replies to special commands. The reply to "1d03000002" (1D, length, 00 00 02, name)
        /// carries the Bluetooth name.
        /// </summary>
        private void pp_OnDataReady(byte[] data)
        {
            if (data != null && data.Length >= 5 && data[0] == 0x1D && data[4] == 0x02)
                bleNameCompleted?.TrySetResult(Encoding.ASCII.GetString(data, 5, data.Length - 5).TrimEnd('\0'));
        }

        /// <summary>
        /// Firmware and bitmap transfer progress: up to 1 while the data goes to the device, 2 once
        /// the firmware is installed. Item 0 is the firmware (Config Device tab); an image reports
        /// its slot, 1 to 4 (Misc tab).
        /// </summary>
        private void pp_OnProgressUpdated(byte opStatus, int item, double progress)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new OnProgressUpdateEvent(pp_OnProgressUpdated), opStatus, item, progress);
                return;
            }
            string text = progress > 1 ? "Firmware installed\n" : String.Format("Progress: {0:0}% (status {1:X2})\n", progress * 100, opStatus);
            if (item == 0)
                updateDisplayConfig(text);
            else
                updateDisplayMisc(text);
        }

        private void pp_OnSignatureArrived(byte opStatus, byte[] data)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new OnSignatureArrivedEvent(pp_OnSignatureArrived), opStatus, data);
                return;
            }
            updateDisplayMisc(String.Format("Signature: Operation Status = {0:X2}\n", opStatus));
            if (opStatus == 0 && data != null)
            {
                IsEMVSig = false;
                ClearSig();
                DrawSig(data);
            }
            EnableMiscButtons();
        }

        /// <summary>The entry of the Select Table or Select Bill menu that the cardholder picked (1-based).</summary>
        private void pp_OnMenuItemSelected(byte opStatus, byte item)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new OnMenuItemSelectedCompleteEvent(pp_OnMenuItemSelected), opStatus, item);
                return;
            }
            updateDisplayMisc(String.Format("Menu Item Selected: Operation Status = {0:X2}, Item = {1}\n", opStatus, item));
        }

        /// <summary>
        /// data: [mode][amount n12][tip or cashback n12][total n12]. The tip (mode 0) goes with the
        /// next EMV transaction (emv_Tip); the cashback (mode 1) becomes its cashback amount.
        /// </summary>
        private void pp_OnTipOrCashback(byte opStatus, byte[] data)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new OnTipOrCashbackCompleteEvent(pp_OnTipOrCashback), opStatus, data);
                return;
            }
            if (opStatus != 0 || data == null || data.Length < 13)
                lblEMVStatus.Text = String.Format("Tip/Cashback: Operation Status = {0:X2}", opStatus);
            else if (data[0] == 0)
                Buffer.BlockCopy(data, 7, emv_Tip, 0, 6);
            else
            {
                string cashback = MakeHex(data, 7, 6).TrimStart('0').PadLeft(3, '0');
                SetAmountMask(mskCashback, MakeMask(cashback.Length), cashback);
            }
        }

        private void pp_ClearTextDataRequestCompleteEvent(CLEAR_TEXT_USER_ENTRY_DATA data)
        {
            updateDisplayMisc("Clear Text Data: " + data + "\n");
        }

        #endregion

        #region Card data and signature

        private void DisplayCardData(CARD_DATA card)
        {
            txtCardType.Text = card.CardType.ToString();
            txttrk1.Text = card.Track1;
            txttrk2.Text = card.Track2;
            txttrk3.Text = card.Track3;
            txtetrk1.Text = card.EncTrack1;
            txtetrk2.Text = card.EncTrack2;
            txtetrk3.Text = card.EncTrack3;
            txtmsrksn.Text = card.KSN;
            txtmp1.Text = card.EncMP;
            txtCBCMAC.Text = card.CBCMAC;
            txtEncPan.Text = card.PANInfo;
            txtSerialNo.Text = card.SerialNumber;
            // The card's TLV payload, shown as the EMV tab shows its data: the hex and one row per tag.
            byte[] payload = HexToByteArray(card.TLVPayload);
            richTextBox3.Text = MakeHex(payload, 0, payload.Length);
            PopulateData(ParseTLVData(payload), dataGridView1, TagType.ReaderTag);
            // The PAN read from the card is the one the simulator sends with the PIN request.
            strPAN = SimulatorPAN = card.PAN;
        }

        private void SetCardDataTextColor(Color color)
        {
            foreach (Control c in new Control[] { txtCardType, txttrk1, txttrk2, txttrk3, txtetrk1, txtetrk2, txtetrk3,
                txtmsrksn, txtmp1, txtCBCMAC, txtEncPan, txtSerialNo, txtksn, txtepb })
                c.ForeColor = color;
        }

        /// <summary>
        /// Signature data: x,y byte pairs; a pair with y = FF lifts the pen. The strokes are
        /// scaled from 0-254 to the panel that shows them.
        /// </summary>
        private void DrawSig(byte[] sig)
        {
            Bitmap area = IsEMVSig ? EMVsigarea : sigarea;
            float sx = (area.Width - 1) / 254f, sy = (area.Height - 1) / 254f;
            using (Graphics g = Graphics.FromImage(area))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                PointF? last = null;
                for (int i = 0; i + 1 < sig.Length; i += 2)
                {
                    if (sig[i + 1] == 0xFF)
                    {
                        last = null;
                        continue;
                    }
                    PointF p = new PointF(sig[i] * sx, sig[i + 1] * sy);
                    if (last.HasValue)
                        g.DrawLine(pen, last.Value, p);
                    last = p;
                }
            }
            if (IsEMVSig)
                EMVSigPanel.Invalidate();
            else
                sigpanel.Invalidate();
        }

        private void sigpanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(sigarea, 0, 0);
        }

        #endregion

        /// <summary>
        /// One entry per application slot the device reported (AppsCount); the entry's index is
        /// the slot number.
        /// </summary>
        private void PopulateAppSlots()
        {
            cmbSlot.Items.Clear();
            for (int i = 0; i < AppsCount; i++)
                cmbSlot.Items.Add(i.ToString());
            if (AppsCount > 0)
                cmbSlot.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks the device for its reader tag DFDF21, the application count; the reply fills the
        /// slots (pp_GetEMVTagsCompleteEvent).
        /// </summary>
        private void RequestAppCount()
        {
            byte[] emvtags = MACDataEMVTags(HexToByteArray("DFDF21"));
            IsGetAppCount = ppscra.requestGetEMVTags(0, 0x00, emvtags, emvtags.Length, (byte)cmbDatabase.SelectedIndex, 0x01, null) == 0;
        }
    }
}
