using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using MTLib;
using mtlib.EMV.Transaction;
using mtlib.EMV.application.reader;
using mtlib.EMV.helper;
using mtlib.EMV.application.emvdata;
using mtlib.EMV.application.tag;
using MTPPSCRANET;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace UsbApp
{
    public partial class PCIPED_HASim1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates every control and suspends layout first; setup then continues in
        /// InitializeComponentPart2 through Part5, called at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_usbinfo = new System.Windows.Forms.GroupBox();
            this.lblEthernetFirmVer = new System.Windows.Forms.Label();
            this.lblEthernetFirmVerData = new System.Windows.Forms.Label();
            this.lblMAC = new System.Windows.Forms.Label();
            this.lblMACData = new System.Windows.Forms.Label();
            this.lblProDetail = new System.Windows.Forms.Label();
            this.lblCapabilities = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_build = new System.Windows.Forms.Label();
            this.lbl_fwversion = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_serial = new System.Windows.Forms.Label();
            this.lbl_prod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_mfg = new System.Windows.Forms.Label();
            this.gb_devinfo = new System.Windows.Forms.GroupBox();
            this.lblTLSDisabled = new System.Windows.Forms.Label();
            this.lblCAPKCorrupted = new System.Windows.Forms.Label();
            this.lblReaderAppDataCorrupted = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.lblItrations = new System.Windows.Forms.Label();
            this.chkOneShotCommand = new System.Windows.Forms.CheckBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.txtBoxDelay = new System.Windows.Forms.TextBox();
            this.lblcardpresent = new System.Windows.Forms.Label();
            this.lblissigreqd = new System.Windows.Forms.Label();
            this.lblNoAqMasterKey = new System.Windows.Forms.Label();
            this.lblNoAqSess = new System.Windows.Forms.Label();
            this.ls_notauth = new System.Windows.Forms.Label();
            this.lbl_sessionState = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_error = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_nomsrkey = new System.Windows.Forms.Label();
            this.lbl_devstate = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTcpPort = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSetBINtable = new System.Windows.Forms.Button();
            this.btnGetBINtable = new System.Windows.Forms.Button();
            this.btnGetKSN = new System.Windows.Forms.Button();
            this.btnSetEncPAN = new System.Windows.Forms.Button();
            this.btnEMVTagsClear = new System.Windows.Forms.Button();
            this.btnSetEMVTagsFactoryDef = new System.Windows.Forms.Button();
            this.btnSetTagsFromXML = new System.Windows.Forms.Button();
            this.btnSetCAPublicKey = new System.Windows.Forms.Button();
            this.btnCAPKeysClear = new System.Windows.Forms.Button();
            this.btnUpdateCAPKFromFile = new System.Windows.Forms.Button();
            this.lblMSRKSN = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblsigreq = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnEMVDecData = new System.Windows.Forms.Button();
            this.lblAmt = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnClearEMV = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnBypassPin = new System.Windows.Forms.Button();
            this.lblWait1 = new System.Windows.Forms.Label();
            this.lblwait2 = new System.Windows.Forms.Label();
            this.radioGoods = new System.Windows.Forms.RadioButton();
            this.radioServices = new System.Windows.Forms.RadioButton();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblTestConnect = new System.Windows.Forms.Label();
            this.radioLocal = new System.Windows.Forms.RadioButton();
            this.radioAcquirer = new System.Windows.Forms.RadioButton();
            this.lblIPAddr = new System.Windows.Forms.Label();
            this.radioApprove = new System.Windows.Forms.RadioButton();
            this.radioDecline = new System.Windows.Forms.RadioButton();
            this.btnSendGetICCAPDU = new System.Windows.Forms.Button();
            this.btnPowerDown = new System.Windows.Forms.Button();
            this.lblICCPowerState = new System.Windows.Forms.Label();
            this.btnPowerUp = new System.Windows.Forms.Button();
            this.btnICCDataClear = new System.Windows.Forms.Button();
            this.tabTransCardData = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.grpSendMsgBitMap = new System.Windows.Forms.GroupBox();
            this.rBtn14_21 = new System.Windows.Forms.RadioButton();
            this.rBtn9_19 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.btnPinEntry = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.btnManual = new System.Windows.Forms.Button();
            this.btn_SendMsg = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rad_Bank = new System.Windows.Forms.RadioButton();
            this.rad_Retail = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rad_Declined = new System.Windows.Forms.RadioButton();
            this.rad_Invalid = new System.Windows.Forms.RadioButton();
            this.rad_Normal = new System.Windows.Forms.RadioButton();
            this.rad_Retry = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.b_stop = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCBCMAC = new System.Windows.Forms.TextBox();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.txtEncPan = new System.Windows.Forms.TextBox();
            this.txtmp1 = new System.Windows.Forms.TextBox();
            this.txtmsrksn = new System.Windows.Forms.TextBox();
            this.txtetrk3 = new System.Windows.Forms.TextBox();
            this.txtetrk2 = new System.Windows.Forms.TextBox();
            this.txtetrk1 = new System.Windows.Forms.TextBox();
            this.txttrk3 = new System.Windows.Forms.TextBox();
            this.txttrk2 = new System.Windows.Forms.TextBox();
            this.txttrk1 = new System.Windows.Forms.TextBox();
            this.txtCardType = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mp_box = new System.Windows.Forms.GroupBox();
            this.txtepb = new System.Windows.Forms.TextBox();
            this.txtksn = new System.Windows.Forms.TextBox();
            this.btnDecryptData = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnclesrtextdata = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.lblEMVAdditionalStatus = new System.Windows.Forms.Label();
            this.lblSigReqd = new System.Windows.Forms.Label();
            this.lblEMVCardholderStatus = new System.Windows.Forms.Label();
            this.lblCardStatus = new System.Windows.Forms.Label();
            this.lblEMVStatus = new System.Windows.Forms.Label();
            this.lblMSREncType = new System.Windows.Forms.Label();
            this.BtnGetAMKInfo = new System.Windows.Forms.Button();
            this.lblTransType = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btRefesh = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.grpTCPIP = new System.Windows.Forms.GroupBox();
            this.cmbTcpIpAddr = new System.Windows.Forms.ComboBox();
            this.mskTcpPort = new System.Windows.Forms.MaskedTextBox();
            this.grp_DevConnection = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.rad_BLE = new System.Windows.Forms.RadioButton();
            this.labUSB = new System.Windows.Forms.Label();
            this.labelTCPIP = new System.Windows.Forms.Label();
            this.rad_TCPIP = new System.Windows.Forms.RadioButton();
            this.rad_USB = new System.Windows.Forms.RadioButton();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.tabDeviceConfig = new System.Windows.Forms.TabPage();
            this.richtxtConfig = new System.Windows.Forms.RichTextBox();
            this.groupBoxTokenReversal = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBoxDisplayTime = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtPAN = new System.Windows.Forms.TextBox();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textSlot6 = new System.Windows.Forms.TextBox();
            this.textSlot3 = new System.Windows.Forms.TextBox();
            this.textSlot5 = new System.Windows.Forms.TextBox();
            this.textSlot4 = new System.Windows.Forms.TextBox();
            this.textSlot2 = new System.Windows.Forms.TextBox();
            this.textSlot1 = new System.Windows.Forms.TextBox();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtFixedKey = new System.Windows.Forms.TextBox();
            this.txtBDK = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtAqMasterKey = new System.Windows.Forms.TextBox();
            this.lblAqMasterKey = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.btnGetBootInfo = new System.Windows.Forms.Button();
            this.btnDeviceReset = new System.Windows.Forms.Button();
            this.btnGetKernelInfo = new System.Windows.Forms.Button();
            this.btnUpdateDevice = new System.Windows.Forms.Button();
            this.groupBoxConfigBitmap = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtDisplayInterval = new System.Windows.Forms.TextBox();
            this.txtBannerSequence = new System.Windows.Forms.TextBox();
            this.btnRotateBanner = new System.Windows.Forms.Button();
            this.btnSetSlot = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.num_imgslot = new System.Windows.Forms.NumericUpDown();
            this.btn_SendBitmap = new System.Windows.Forms.Button();
            this.grpSigCap = new System.Windows.Forms.GroupBox();
            this.btnSignatureCapture = new System.Windows.Forms.Button();
            this.sigpanel = new System.Windows.Forms.Panel();
            this.tabEMVTags = new System.Windows.Forms.TabPage();
            this.grpEMVTagsText = new System.Windows.Forms.GroupBox();
            this.richtxtEMVTags = new System.Windows.Forms.RichTextBox();
            this.grpEMVTagsGrid = new System.Windows.Forms.GroupBox();
            this.tlvGridView = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboInputType = new System.Windows.Forms.ComboBox();
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.cmbSlot = new System.Windows.Forms.ComboBox();
            this.cmbSetGetEMVTags = new System.Windows.Forms.ComboBox();
            this.lblAppSlot = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtEMVTagInput = new System.Windows.Forms.TextBox();
            this.btnEMVTags = new System.Windows.Forms.Button();
            this.tabCAPublicKey = new System.Windows.Forms.TabPage();
            this.grpCAPublicKeysStatus = new System.Windows.Forms.GroupBox();
            this.dataGridViewRID = new System.Windows.Forms.DataGridView();
            this.gRID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gRIDKeyIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richtxtCAPublicKey = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtRawCAPKData = new System.Windows.Forms.RichTextBox();
            this.cmbCAPKPayLoadType = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtKeyDesc = new System.Windows.Forms.TextBox();
            this.lblKeyDesc = new System.Windows.Forms.Label();
            this.txtexpLen = new System.Windows.Forms.TextBox();
            this.lblExponentLen = new System.Windows.Forms.Label();
            this.txtModulus = new System.Windows.Forms.TextBox();
            this.lblModulus = new System.Windows.Forms.Label();
            this.txtCheckSum = new System.Windows.Forms.TextBox();
            this.lblCheckSum = new System.Windows.Forms.Label();
            this.txtExponent = new System.Windows.Forms.TextBox();
            this.lblExponent = new System.Windows.Forms.Label();
            this.lblKeyModLen = new System.Windows.Forms.Label();
            this.txtKeyModulusLen = new System.Windows.Forms.TextBox();
            this.lblPKAlgo = new System.Windows.Forms.Label();
            this.txtPKAlgo = new System.Windows.Forms.TextBox();
            this.lblHashAlgo = new System.Windows.Forms.Label();
            this.txtHashAlgo = new System.Windows.Forms.TextBox();
            this.lblRid = new System.Windows.Forms.Label();
            this.txtRidIndex = new System.Windows.Forms.TextBox();
            this.lblRidIndex = new System.Windows.Forms.Label();
            this.txtRid = new System.Windows.Forms.TextBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.cmbOptions = new System.Windows.Forms.ComboBox();
            this.tabEMV = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.cmbTranType = new System.Windows.Forms.ComboBox();
            this.grpAcqConfig = new System.Windows.Forms.GroupBox();
            this.grpLocalOptions = new System.Windows.Forms.GroupBox();
            this.chkCBCMAC = new System.Windows.Forms.CheckBox();
            this.txtIPAddr = new System.Windows.Forms.TextBox();
            this.mskPort = new System.Windows.Forms.MaskedTextBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.grpOverrideopt = new System.Windows.Forms.GroupBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkBypassPin = new System.Windows.Forms.CheckBox();
            this.chkForcedOnline = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.mskWait2 = new System.Windows.Forms.MaskedTextBox();
            this.mskWait1 = new System.Windows.Forms.MaskedTextBox();
            this.grpCardType = new System.Windows.Forms.GroupBox();
            this.chkContactless = new System.Windows.Forms.CheckBox();
            this.chkSmartCard = new System.Windows.Forms.CheckBox();
            this.chkMSR = new System.Windows.Forms.CheckBox();
            this.grpAmtSend = new System.Windows.Forms.GroupBox();
            this.mskCashback = new System.Windows.Forms.MaskedTextBox();
            this.mskAmt = new System.Windows.Forms.MaskedTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAcqc = new System.Windows.Forms.TabPage();
            this.grpAcqResponse = new System.Windows.Forms.GroupBox();
            this.richtxtAcqResponse = new System.Windows.Forms.RichTextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.EMVAcqRequestGridView = new System.Windows.Forms.DataGridView();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.richtxtAcqRequest = new System.Windows.Forms.RichTextBox();
            this.tabBatchData = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.richtxtBatchData = new System.Windows.Forms.RichTextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.GridViewBatchData = new System.Windows.Forms.DataGridView();
            this.tabMerchantData = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.richTextMerchant = new System.Windows.Forms.RichTextBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.GridViewMerchantData = new System.Windows.Forms.DataGridView();
            this.tabReversalData = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.richTxtReversalData = new System.Windows.Forms.RichTextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.EMVReversalDataGridView = new System.Windows.Forms.DataGridView();
            this.tabMsrData = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.richTextMSR = new System.Windows.Forms.RichTextBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.GridViewMSRData = new System.Windows.Forms.DataGridView();
            this.tabPinData = new System.Windows.Forms.TabPage();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.richTxtPinData = new System.Windows.Forms.RichTextBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.GridViewPinData = new System.Windows.Forms.DataGridView();
            this.tabDecrypt = new System.Windows.Forms.TabPage();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.lblPin = new System.Windows.Forms.Label();
            this.lblTrk1 = new System.Windows.Forms.Label();
            this.lblTrk3 = new System.Windows.Forms.Label();
            this.lbltrk3data = new System.Windows.Forms.Label();
            this.lblPindata = new System.Windows.Forms.Label();
            this.lbltrk1data = new System.Windows.Forms.Label();
            this.lbltrk2data = new System.Windows.Forms.Label();
            this.lblTrk2 = new System.Windows.Forms.Label();
            this.tabOtherData = new System.Windows.Forms.TabPage();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.EMVSigPanel = new System.Windows.Forms.Panel();
            this.tabAPDU = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.richtxtAPDU = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtATRData = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnEndL1Sess = new System.Windows.Forms.Button();
            this.btn_CreateSession = new System.Windows.Forms.Button();
            this.lblICCPState = new System.Windows.Forms.Label();
            this.lblHEXapdu = new System.Windows.Forms.Label();
            this.txtAPDU = new System.Windows.Forms.TextBox();
            this.tabCtlIpad = new System.Windows.Forms.TabControl();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.chkGetRespData = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtRawCmd = new System.Windows.Forms.TextBox();
            this.btnSendRawCmd = new System.Windows.Forms.Button();
            this.btnGetConfig = new System.Windows.Forms.Button();
            this.richTextMisc = new System.Windows.Forms.RichTextBox();
            this.grpClearTextEntry = new System.Windows.Forms.GroupBox();
            this.tabDynaProMini = new System.Windows.Forms.TabPage();
            this.richtxtDynaProMini = new System.Windows.Forms.RichTextBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.labelDynaProMiniBthName = new System.Windows.Forms.Label();
            this.btnSetDynaProMiniBthName = new System.Windows.Forms.Button();
            this.txtDynaProMiniBthName = new System.Windows.Forms.TextBox();
            this.tabAP = new System.Windows.Forms.TabPage();
            this.chkTLS12 = new System.Windows.Forms.CheckBox();
            this.btnEnableWifiConfigure = new System.Windows.Forms.Button();
            this.btnWifiClearLog = new System.Windows.Forms.Button();
            this.grpHost = new System.Windows.Forms.GroupBox();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.btnLoadWifiCert = new System.Windows.Forms.Button();
            this.dpDeviceStaticIP = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.cboWifiDevice = new System.Windows.Forms.ComboBox();
            this.btnSetSlaveDeviceConfig = new System.Windows.Forms.Button();
            this.btnGetSlaveDeviceConfig = new System.Windows.Forms.Button();
            this.txtDevicePort = new System.Windows.Forms.TextBox();
            this.textDeviceAddress = new System.Windows.Forms.TextBox();
            this.lblDevicePort = new System.Windows.Forms.Label();
            this.grpHostType = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboWifiHost = new System.Windows.Forms.ComboBox();
            this.txtHostPort = new System.Windows.Forms.TextBox();
            this.btnSetSlaveHostConfig = new System.Windows.Forms.Button();
            this.lblHostPort = new System.Windows.Forms.Label();
            this.btnGetSlaveHostConfig = new System.Windows.Forms.Button();
            this.txtHostID = new System.Windows.Forms.TextBox();
            this.wifiLog = new System.Windows.Forms.RichTextBox();
            this.grpWifi = new System.Windows.Forms.GroupBox();
            this.grpEAP = new System.Windows.Forms.GroupBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.cmbEAPMethod = new System.Windows.Forms.ComboBox();
            this.lblEAPMethod = new System.Windows.Forms.Label();
            this.btnSetWifi = new System.Windows.Forms.Button();
            this.btnGetWifiSetting = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.lblSSID = new System.Windows.Forms.Label();
            this.grpPersonal = new System.Windows.Forms.GroupBox();
            this.radioWPA2 = new System.Windows.Forms.RadioButton();
            this.radioWEP = new System.Windows.Forms.RadioButton();
            this.radioOpen = new System.Windows.Forms.RadioButton();
            this.grpConnectionType = new System.Windows.Forms.GroupBox();
            this.radioEnterprise = new System.Windows.Forms.RadioButton();
            this.radioPersonal = new System.Windows.Forms.RadioButton();
            this.btnEndSession = new System.Windows.Forms.Button();
            this.gb_usbinfo.SuspendLayout();
            this.gb_devinfo.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.tabTransCardData.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.grpSendMsgBitMap.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.mp_box.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grpTCPIP.SuspendLayout();
            this.grp_DevConnection.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox21.SuspendLayout();
            this.tabDeviceConfig.SuspendLayout();
            this.groupBoxTokenReversal.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBoxConfigBitmap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_imgslot)).BeginInit();
            this.grpSigCap.SuspendLayout();
            this.tabEMVTags.SuspendLayout();
            this.grpEMVTagsText.SuspendLayout();
            this.grpEMVTagsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvGridView)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.tabCAPublicKey.SuspendLayout();
            this.grpCAPublicKeysStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRID)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabEMV.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.grpAcqConfig.SuspendLayout();
            this.grpLocalOptions.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.grpOverrideopt.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.grpCardType.SuspendLayout();
            this.grpAmtSend.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabAcqc.SuspendLayout();
            this.grpAcqResponse.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMVAcqRequestGridView)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tabBatchData.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewBatchData)).BeginInit();
            this.tabMerchantData.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMerchantData)).BeginInit();
            this.tabReversalData.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMVReversalDataGridView)).BeginInit();
            this.tabMsrData.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMSRData)).BeginInit();
            this.tabPinData.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPinData)).BeginInit();
            this.tabDecrypt.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.tabOtherData.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.tabAPDU.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabCtlIpad.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.grpClearTextEntry.SuspendLayout();
            this.tabDynaProMini.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.tabAP.SuspendLayout();
            this.grpHost.SuspendLayout();
            this.grpDevice.SuspendLayout();
            this.grpHostType.SuspendLayout();
            this.grpWifi.SuspendLayout();
            this.grpEAP.SuspendLayout();
            this.grpPersonal.SuspendLayout();
            this.grpConnectionType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_usbinfo
            // 
            this.gb_usbinfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.gb_usbinfo.Controls.Add(this.lblEthernetFirmVer);
            this.gb_usbinfo.Controls.Add(this.lblEthernetFirmVerData);
            this.gb_usbinfo.Controls.Add(this.lblMAC);
            this.gb_usbinfo.Controls.Add(this.lblMACData);
            this.gb_usbinfo.Controls.Add(this.lblProDetail);
            this.gb_usbinfo.Controls.Add(this.lblCapabilities);
            this.gb_usbinfo.Controls.Add(this.label19);
            this.gb_usbinfo.Controls.Add(this.lbl_build);
            this.gb_usbinfo.Controls.Add(this.lbl_fwversion);
            this.gb_usbinfo.Controls.Add(this.label27);
            this.gb_usbinfo.Controls.Add(this.lbl_serial);
            this.gb_usbinfo.Controls.Add(this.lbl_prod);
            this.gb_usbinfo.Controls.Add(this.label3);
            this.gb_usbinfo.Controls.Add(this.label2);
            this.gb_usbinfo.Controls.Add(this.label1);
            this.gb_usbinfo.Controls.Add(this.lbl_mfg);
            this.gb_usbinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_usbinfo.ForeColor = System.Drawing.Color.White;
            this.gb_usbinfo.Location = new System.Drawing.Point(1, 43);
            this.gb_usbinfo.Name = "gb_usbinfo";
            this.gb_usbinfo.Size = new System.Drawing.Size(414, 116);
            this.gb_usbinfo.TabIndex = 5;
            this.gb_usbinfo.TabStop = false;
            this.gb_usbinfo.Text = "Device Info";
            this.toolTip1.SetToolTip(this.gb_usbinfo, "Product info from USB descriptors");
            // 
            // lblEthernetFirmVer
            // 
            this.lblEthernetFirmVer.AutoSize = true;
            this.lblEthernetFirmVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetFirmVer.Location = new System.Drawing.Point(3, 77);
            this.lblEthernetFirmVer.Margin = new System.Windows.Forms.Padding(3);
            this.lblEthernetFirmVer.Name = "lblEthernetFirmVer";
            this.lblEthernetFirmVer.Size = new System.Drawing.Size(59, 13);
            this.lblEthernetFirmVer.TabIndex = 23;
            this.lblEthernetFirmVer.Text = "Ethernet:";
            this.lblEthernetFirmVer.Visible = false;
            // 
            // lblEthernetFirmVerData
            // 
            this.lblEthernetFirmVerData.AutoSize = true;
            this.lblEthernetFirmVerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetFirmVerData.ForeColor = System.Drawing.Color.White;
            this.lblEthernetFirmVerData.Location = new System.Drawing.Point(64, 77);
            this.lblEthernetFirmVerData.Margin = new System.Windows.Forms.Padding(3);
            this.lblEthernetFirmVerData.Name = "lblEthernetFirmVerData";
            this.lblEthernetFirmVerData.Size = new System.Drawing.Size(27, 13);
            this.lblEthernetFirmVerData.TabIndex = 22;
            this.lblEthernetFirmVerData.Text = "-----";
            this.lblEthernetFirmVerData.Visible = false;
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMAC.Location = new System.Drawing.Point(184, 55);
            this.lblMAC.Margin = new System.Windows.Forms.Padding(3);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(67, 13);
            this.lblMAC.TabIndex = 21;
            this.lblMAC.Text = "MAC Addr:";
            this.lblMAC.Visible = false;
            // 
            // lblMACData
            // 
            this.lblMACData.AutoSize = true;
            this.lblMACData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMACData.ForeColor = System.Drawing.Color.White;
            this.lblMACData.Location = new System.Drawing.Point(248, 55);
            this.lblMACData.Margin = new System.Windows.Forms.Padding(3);
            this.lblMACData.Name = "lblMACData";
            this.lblMACData.Size = new System.Drawing.Size(27, 13);
            this.lblMACData.TabIndex = 20;
            this.lblMACData.Text = "-----";
            this.lblMACData.Visible = false;
            // 
            // lblProDetail
            // 
            this.lblProDetail.AutoSize = true;
            this.lblProDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProDetail.Location = new System.Drawing.Point(3, 96);
            this.lblProDetail.Margin = new System.Windows.Forms.Padding(3);
            this.lblProDetail.Name = "lblProDetail";
            this.lblProDetail.Size = new System.Drawing.Size(46, 13);
            this.lblProDetail.TabIndex = 19;
            this.lblProDetail.Text = "capab:";
            // 
            // lblCapabilities
            // 
            this.lblCapabilities.AutoSize = true;
            this.lblCapabilities.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapabilities.ForeColor = System.Drawing.Color.White;
            this.lblCapabilities.Location = new System.Drawing.Point(47, 96);
            this.lblCapabilities.Margin = new System.Windows.Forms.Padding(3);
            this.lblCapabilities.Name = "lblCapabilities";
            this.lblCapabilities.Size = new System.Drawing.Size(27, 13);
            this.lblCapabilities.TabIndex = 18;
            this.lblCapabilities.Text = "-----";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(187, 36);
            this.label19.Margin = new System.Windows.Forms.Padding(3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(36, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Built:";
            // 
            // lbl_build
            // 
            this.lbl_build.AutoSize = true;
            this.lbl_build.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_build.ForeColor = System.Drawing.Color.White;
            this.lbl_build.Location = new System.Drawing.Point(248, 36);
            this.lbl_build.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_build.Name = "lbl_build";
            this.lbl_build.Size = new System.Drawing.Size(27, 13);
            this.lbl_build.TabIndex = 16;
            this.lbl_build.Text = "-----";
            // 
            // lbl_fwversion
            // 
            this.lbl_fwversion.AutoSize = true;
            this.lbl_fwversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fwversion.ForeColor = System.Drawing.Color.White;
            this.lbl_fwversion.Location = new System.Drawing.Point(248, 16);
            this.lbl_fwversion.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_fwversion.Name = "lbl_fwversion";
            this.lbl_fwversion.Size = new System.Drawing.Size(27, 13);
            this.lbl_fwversion.TabIndex = 15;
            this.lbl_fwversion.Text = "-----";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(187, 15);
            this.label27.Margin = new System.Windows.Forms.Padding(3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(61, 13);
            this.label27.TabIndex = 14;
            this.label27.Text = "Firmware:";
            // 
            // lbl_serial
            // 
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_serial.ForeColor = System.Drawing.Color.White;
            this.lbl_serial.Location = new System.Drawing.Point(47, 57);
            this.lbl_serial.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Size = new System.Drawing.Size(27, 13);
            this.lbl_serial.TabIndex = 13;
            this.lbl_serial.Text = "-----";
            this.toolTip1.SetToolTip(this.lbl_serial, "Unique serial number per device");
            // 
            // lbl_prod
            // 
            this.lbl_prod.AutoSize = true;
            this.lbl_prod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prod.ForeColor = System.Drawing.Color.White;
            this.lbl_prod.Location = new System.Drawing.Point(46, 38);
            this.lbl_prod.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_prod.Name = "lbl_prod";
            this.lbl_prod.Size = new System.Drawing.Size(27, 13);
            this.lbl_prod.TabIndex = 12;
            this.lbl_prod.Text = "-----";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 55);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Serial:";
            this.toolTip1.SetToolTip(this.label3, "Unique serial number per device");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Prod:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Mfg:";
            // 
            // lbl_mfg
            // 
            this.lbl_mfg.AutoSize = true;
            this.lbl_mfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mfg.ForeColor = System.Drawing.Color.White;
            this.lbl_mfg.Location = new System.Drawing.Point(46, 19);
            this.lbl_mfg.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_mfg.Name = "lbl_mfg";
            this.lbl_mfg.Size = new System.Drawing.Size(27, 13);
            this.lbl_mfg.TabIndex = 8;
            this.lbl_mfg.Text = "-----";
            // 
            // gb_devinfo
            // 
            this.gb_devinfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.gb_devinfo.Controls.Add(this.lblTLSDisabled);
            this.gb_devinfo.Controls.Add(this.lblCAPKCorrupted);
            this.gb_devinfo.Controls.Add(this.lblReaderAppDataCorrupted);
            this.gb_devinfo.Controls.Add(this.groupBox28);
            this.gb_devinfo.Controls.Add(this.lblcardpresent);
            this.gb_devinfo.Controls.Add(this.lblissigreqd);
            this.gb_devinfo.Controls.Add(this.lblNoAqMasterKey);
            this.gb_devinfo.Controls.Add(this.lblNoAqSess);
            this.gb_devinfo.Controls.Add(this.ls_notauth);
            this.gb_devinfo.Controls.Add(this.lbl_sessionState);
            this.gb_devinfo.Controls.Add(this.label7);
            this.gb_devinfo.Controls.Add(this.lbl_error);
            this.gb_devinfo.Controls.Add(this.label8);
            this.gb_devinfo.Controls.Add(this.lbl_nomsrkey);
            this.gb_devinfo.Controls.Add(this.lbl_devstate);
            this.gb_devinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_devinfo.ForeColor = System.Drawing.Color.White;
            this.gb_devinfo.Location = new System.Drawing.Point(415, 43);
            this.gb_devinfo.Name = "gb_devinfo";
            this.gb_devinfo.Size = new System.Drawing.Size(302, 116);
            this.gb_devinfo.TabIndex = 13;
            this.gb_devinfo.TabStop = false;
            this.gb_devinfo.Text = "Device State";
            // 
            // lblTLSDisabled
            // 
            this.lblTLSDisabled.AutoSize = true;
            this.lblTLSDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.lblTLSDisabled.ForeColor = System.Drawing.Color.Red;
            this.lblTLSDisabled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTLSDisabled.Location = new System.Drawing.Point(191, 11);
            this.lblTLSDisabled.Margin = new System.Windows.Forms.Padding(3);
            this.lblTLSDisabled.Name = "lblTLSDisabled";
            this.lblTLSDisabled.Size = new System.Drawing.Size(105, 17);
            this.lblTLSDisabled.TabIndex = 87;
            this.lblTLSDisabled.Text = "TLS Disabled";
            this.lblTLSDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTLSDisabled.Visible = false;
            // 
            // lblCAPKCorrupted
            // 
            this.lblCAPKCorrupted.AutoSize = true;
            this.lblCAPKCorrupted.ForeColor = System.Drawing.Color.Red;
            this.lblCAPKCorrupted.Location = new System.Drawing.Point(140, 28);
            this.lblCAPKCorrupted.Margin = new System.Windows.Forms.Padding(3);
            this.lblCAPKCorrupted.Name = "lblCAPKCorrupted";
            this.lblCAPKCorrupted.Size = new System.Drawing.Size(156, 13);
            this.lblCAPKCorrupted.TabIndex = 40;
            this.lblCAPKCorrupted.Text = "CAPK EMV database corrupted";
            this.lblCAPKCorrupted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCAPKCorrupted.Visible = false;
            // 
            // lblReaderAppDataCorrupted
            // 
            this.lblReaderAppDataCorrupted.AutoSize = true;
            this.lblReaderAppDataCorrupted.ForeColor = System.Drawing.Color.Red;
            this.lblReaderAppDataCorrupted.Location = new System.Drawing.Point(99, 44);
            this.lblReaderAppDataCorrupted.Margin = new System.Windows.Forms.Padding(3);
            this.lblReaderAppDataCorrupted.Name = "lblReaderAppDataCorrupted";
            this.lblReaderAppDataCorrupted.Size = new System.Drawing.Size(197, 13);
            this.lblReaderAppDataCorrupted.TabIndex = 41;
            this.lblReaderAppDataCorrupted.Text = "Reader/Application EMV data corrupted";
            this.lblReaderAppDataCorrupted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReaderAppDataCorrupted.Visible = false;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.label47);
            this.groupBox28.Controls.Add(this.lblItrations);
            this.groupBox28.Controls.Add(this.chkOneShotCommand);
            this.groupBox28.Controls.Add(this.lblDelay);
            this.groupBox28.Controls.Add(this.txtBoxDelay);
            this.groupBox28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox28.Location = new System.Drawing.Point(4, 63);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(296, 50);
            this.groupBox28.TabIndex = 86;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "DTE Repeat Transaction";
            this.groupBox28.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(186, 24);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(64, 13);
            this.label47.TabIndex = 31;
            this.label47.Text = "Iterations:";
            // 
            // lblItrations
            // 
            this.lblItrations.AutoSize = true;
            this.lblItrations.ForeColor = System.Drawing.Color.Black;
            this.lblItrations.Location = new System.Drawing.Point(247, 24);
            this.lblItrations.Name = "lblItrations";
            this.lblItrations.Size = new System.Drawing.Size(31, 13);
            this.lblItrations.TabIndex = 30;
            this.lblItrations.Text = "  --- ";
            // 
            // chkOneShotCommand
            // 
            this.chkOneShotCommand.Checked = true;
            this.chkOneShotCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOneShotCommand.Location = new System.Drawing.Point(0, 20);
            this.chkOneShotCommand.Name = "chkOneShotCommand";
            this.chkOneShotCommand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkOneShotCommand.Size = new System.Drawing.Size(92, 23);
            this.chkOneShotCommand.TabIndex = 29;
            this.chkOneShotCommand.Text = "Single Shot";
            this.chkOneShotCommand.UseVisualStyleBackColor = true;
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(93, 24);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(57, 13);
            this.lblDelay.TabIndex = 28;
            this.lblDelay.Text = "Delay (s)";
            // 
            // txtBoxDelay
            // 
            this.txtBoxDelay.Location = new System.Drawing.Point(149, 20);
            this.txtBoxDelay.Name = "txtBoxDelay";
            this.txtBoxDelay.Size = new System.Drawing.Size(25, 20);
            this.txtBoxDelay.TabIndex = 27;
            this.txtBoxDelay.Text = "5";
            // 
            // lblcardpresent
            // 
            this.lblcardpresent.AutoSize = true;
            this.lblcardpresent.ForeColor = System.Drawing.Color.Red;
            this.lblcardpresent.Location = new System.Drawing.Point(9, 89);
            this.lblcardpresent.Margin = new System.Windows.Forms.Padding(3);
            this.lblcardpresent.Name = "lblcardpresent";
            this.lblcardpresent.Size = new System.Drawing.Size(181, 13);
            this.lblcardpresent.TabIndex = 40;
            this.lblcardpresent.Text = "Card Present in Smartcard connector";
            this.lblcardpresent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblcardpresent.Visible = false;
            // 
            // lblissigreqd
            // 
            this.lblissigreqd.AutoSize = true;
            this.lblissigreqd.ForeColor = System.Drawing.Color.Red;
            this.lblissigreqd.Location = new System.Drawing.Point(186, 77);
            this.lblissigreqd.Margin = new System.Windows.Forms.Padding(3);
            this.lblissigreqd.Name = "lblissigreqd";
            this.lblissigreqd.Size = new System.Drawing.Size(63, 13);
            this.lblissigreqd.TabIndex = 32;
            this.lblissigreqd.Text = "No PIin Key";
            this.lblissigreqd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoAqMasterKey
            // 
            this.lblNoAqMasterKey.AutoSize = true;
            this.lblNoAqMasterKey.ForeColor = System.Drawing.Color.Red;
            this.lblNoAqMasterKey.Location = new System.Drawing.Point(9, 63);
            this.lblNoAqMasterKey.Margin = new System.Windows.Forms.Padding(3);
            this.lblNoAqMasterKey.Name = "lblNoAqMasterKey";
            this.lblNoAqMasterKey.Size = new System.Drawing.Size(119, 13);
            this.lblNoAqMasterKey.TabIndex = 39;
            this.lblNoAqMasterKey.Text = "No Acquirer Master Key";
            this.lblNoAqMasterKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNoAqMasterKey.Visible = false;
            // 
            // lblNoAqSess
            // 
            this.lblNoAqSess.AutoSize = true;
            this.lblNoAqSess.ForeColor = System.Drawing.Color.Red;
            this.lblNoAqSess.Location = new System.Drawing.Point(9, 77);
            this.lblNoAqSess.Margin = new System.Windows.Forms.Padding(3);
            this.lblNoAqSess.Name = "lblNoAqSess";
            this.lblNoAqSess.Size = new System.Drawing.Size(97, 13);
            this.lblNoAqSess.TabIndex = 38;
            this.lblNoAqSess.Text = "No Aquirer Session";
            this.lblNoAqSess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNoAqSess.Visible = false;
            // 
            // ls_notauth
            // 
            this.ls_notauth.AutoSize = true;
            this.ls_notauth.Location = new System.Drawing.Point(8, 44);
            this.ls_notauth.Name = "ls_notauth";
            this.ls_notauth.Size = new System.Drawing.Size(46, 13);
            this.ls_notauth.TabIndex = 37;
            this.ls_notauth.Text = "NotAuth";
            // 
            // lbl_sessionState
            // 
            this.lbl_sessionState.AutoSize = true;
            this.lbl_sessionState.Location = new System.Drawing.Point(51, 28);
            this.lbl_sessionState.Name = "lbl_sessionState";
            this.lbl_sessionState.Size = new System.Drawing.Size(19, 13);
            this.lbl_sessionState.TabIndex = 36;
            this.lbl_sessionState.Text = "----";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 35;
            this.label7.Text = "Session:";
            // 
            // lbl_error
            // 
            this.lbl_error.AutoSize = true;
            this.lbl_error.ForeColor = System.Drawing.Color.Red;
            this.lbl_error.Location = new System.Drawing.Point(186, 63);
            this.lbl_error.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(66, 13);
            this.lbl_error.TabIndex = 34;
            this.lbl_error.Text = "Device Error";
            this.lbl_error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "State:";
            this.toolTip1.SetToolTip(this.label8, "Current state of device");
            // 
            // lbl_nomsrkey
            // 
            this.lbl_nomsrkey.AutoSize = true;
            this.lbl_nomsrkey.ForeColor = System.Drawing.Color.Red;
            this.lbl_nomsrkey.Location = new System.Drawing.Point(186, 89);
            this.lbl_nomsrkey.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_nomsrkey.Name = "lbl_nomsrkey";
            this.lbl_nomsrkey.Size = new System.Drawing.Size(69, 13);
            this.lbl_nomsrkey.TabIndex = 31;
            this.lbl_nomsrkey.Text = "No MSR Key";
            this.lbl_nomsrkey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_devstate
            // 
            this.lbl_devstate.AutoSize = true;
            this.lbl_devstate.ForeColor = System.Drawing.Color.White;
            this.lbl_devstate.Location = new System.Drawing.Point(50, 15);
            this.lbl_devstate.Margin = new System.Windows.Forms.Padding(3);
            this.lbl_devstate.Name = "lbl_devstate";
            this.lbl_devstate.Size = new System.Drawing.Size(22, 13);
            this.lbl_devstate.TabIndex = 8;
            this.lbl_devstate.Text = "-----";
            this.toolTip1.SetToolTip(this.lbl_devstate, "Current state of device");
            // 
            // lblTcpPort
            // 
            this.lblTcpPort.AutoSize = true;
            this.lblTcpPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTcpPort.Location = new System.Drawing.Point(205, 19);
            this.lblTcpPort.Margin = new System.Windows.Forms.Padding(3);
            this.lblTcpPort.Name = "lblTcpPort";
            this.lblTcpPort.Size = new System.Drawing.Size(11, 13);
            this.lblTcpPort.TabIndex = 90;
            this.lblTcpPort.Text = ":";
            this.lblTcpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblTcpPort, "Encrypted PIN Block");
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Silver;
            this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Location = new System.Drawing.Point(169, 15);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(88, 23);
            this.btnConnect.TabIndex = 86;
            this.btnConnect.Text = "Open Device";
            this.toolTip1.SetToolTip(this.btnConnect, "Send");
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSetBINtable
            // 
            this.btnSetBINtable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetBINtable.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetBINtable.FlatAppearance.BorderSize = 0;
            this.btnSetBINtable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetBINtable.ForeColor = System.Drawing.Color.White;
            this.btnSetBINtable.Location = new System.Drawing.Point(41, 100);
            this.btnSetBINtable.Name = "btnSetBINtable";
            this.btnSetBINtable.Size = new System.Drawing.Size(119, 26);
            this.btnSetBINtable.TabIndex = 84;
            this.btnSetBINtable.Text = "Set BIN Table";
            this.toolTip1.SetToolTip(this.btnSetBINtable, "Get/Set BIN Table");
            this.btnSetBINtable.UseVisualStyleBackColor = false;
            this.btnSetBINtable.Click += new System.EventHandler(this.btnSetBIN_Click);
            // 
            // btnGetBINtable
            // 
            this.btnGetBINtable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetBINtable.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGetBINtable.FlatAppearance.BorderSize = 0;
            this.btnGetBINtable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetBINtable.ForeColor = System.Drawing.Color.White;
            this.btnGetBINtable.Location = new System.Drawing.Point(190, 101);
            this.btnGetBINtable.Name = "btnGetBINtable";
            this.btnGetBINtable.Size = new System.Drawing.Size(107, 26);
            this.btnGetBINtable.TabIndex = 85;
            this.btnGetBINtable.Text = "Get BIN Table";
            this.toolTip1.SetToolTip(this.btnGetBINtable, "Get BIN Table");
            this.btnGetBINtable.UseVisualStyleBackColor = false;
            this.btnGetBINtable.Click += new System.EventHandler(this.btnGetBINtable_Click);
            // 
            // btnGetKSN
            // 
            this.btnGetKSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetKSN.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGetKSN.FlatAppearance.BorderSize = 0;
            this.btnGetKSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetKSN.ForeColor = System.Drawing.Color.White;
            this.btnGetKSN.Location = new System.Drawing.Point(138, 17);
            this.btnGetKSN.Name = "btnGetKSN";
            this.btnGetKSN.Size = new System.Drawing.Size(117, 24);
            this.btnGetKSN.TabIndex = 83;
            this.btnGetKSN.Text = "GetKSN";
            this.toolTip1.SetToolTip(this.btnGetKSN, "Get KSN");
            this.btnGetKSN.UseVisualStyleBackColor = false;
            this.btnGetKSN.Click += new System.EventHandler(this.btnGetKSN_Click);
            // 
            // btnSetEncPAN
            // 
            this.btnSetEncPAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetEncPAN.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetEncPAN.FlatAppearance.BorderSize = 0;
            this.btnSetEncPAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetEncPAN.ForeColor = System.Drawing.Color.White;
            this.btnSetEncPAN.Location = new System.Drawing.Point(137, 40);
            this.btnSetEncPAN.Name = "btnSetEncPAN";
            this.btnSetEncPAN.Size = new System.Drawing.Size(117, 25);
            this.btnSetEncPAN.TabIndex = 89;
            this.btnSetEncPAN.Text = "SetEncoded PAN";
            this.toolTip1.SetToolTip(this.btnSetEncPAN, "Get KSN");
            this.btnSetEncPAN.UseVisualStyleBackColor = false;
            this.btnSetEncPAN.Click += new System.EventHandler(this.btnSetEncPAN_Click);
            // 
            // btnEMVTagsClear
            // 
            this.btnEMVTagsClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEMVTagsClear.ForeColor = System.Drawing.Color.White;
            this.btnEMVTagsClear.Location = new System.Drawing.Point(605, 10);
            this.btnEMVTagsClear.Name = "btnEMVTagsClear";
            this.btnEMVTagsClear.Size = new System.Drawing.Size(91, 29);
            this.btnEMVTagsClear.TabIndex = 86;
            this.btnEMVTagsClear.Text = "Clear Result";
            this.toolTip1.SetToolTip(this.btnEMVTagsClear, "Start EMV");
            this.btnEMVTagsClear.UseVisualStyleBackColor = false;
            this.btnEMVTagsClear.Click += new System.EventHandler(this.btnEMVTagsClear_Click);
            // 
            // btnSetEMVTagsFactoryDef
            // 
            this.btnSetEMVTagsFactoryDef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSetEMVTagsFactoryDef.ForeColor = System.Drawing.Color.White;
            this.btnSetEMVTagsFactoryDef.Location = new System.Drawing.Point(540, 99);
            this.btnSetEMVTagsFactoryDef.Name = "btnSetEMVTagsFactoryDef";
            this.btnSetEMVTagsFactoryDef.Size = new System.Drawing.Size(156, 27);
            this.btnSetEMVTagsFactoryDef.TabIndex = 87;
            this.btnSetEMVTagsFactoryDef.Text = "Restore Factory Default";
            this.toolTip1.SetToolTip(this.btnSetEMVTagsFactoryDef, "Start EMV");
            this.btnSetEMVTagsFactoryDef.UseVisualStyleBackColor = false;
            this.btnSetEMVTagsFactoryDef.Click += new System.EventHandler(this.btnSetEMVTagsFactoryDef_Click);
            // 
            // btnSetTagsFromXML
            // 
            this.btnSetTagsFromXML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetTagsFromXML.ForeColor = System.Drawing.Color.White;
            this.btnSetTagsFromXML.Location = new System.Drawing.Point(540, 42);
            this.btnSetTagsFromXML.Name = "btnSetTagsFromXML";
            this.btnSetTagsFromXML.Size = new System.Drawing.Size(156, 51);
            this.btnSetTagsFromXML.TabIndex = 88;
            this.btnSetTagsFromXML.Text = "Add EMV Tags from  XML file";
            this.toolTip1.SetToolTip(this.btnSetTagsFromXML, "Start EMV");
            this.btnSetTagsFromXML.UseVisualStyleBackColor = false;
            this.btnSetTagsFromXML.Click += new System.EventHandler(this.btnSetTagsFromXML_Click);
            // 
            // btnSetCAPublicKey
            // 
            this.btnSetCAPublicKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetCAPublicKey.ForeColor = System.Drawing.Color.White;
            this.btnSetCAPublicKey.Location = new System.Drawing.Point(510, 11);
            this.btnSetCAPublicKey.Name = "btnSetCAPublicKey";
            this.btnSetCAPublicKey.Size = new System.Drawing.Size(87, 31);
            this.btnSetCAPublicKey.TabIndex = 53;
            this.btnSetCAPublicKey.Text = "Send";
            this.toolTip1.SetToolTip(this.btnSetCAPublicKey, "Start EMV");
            this.btnSetCAPublicKey.UseVisualStyleBackColor = false;
            this.btnSetCAPublicKey.Click += new System.EventHandler(this.btnSetCAPublicKey_Click);
            // 
            // btnCAPKeysClear
            // 
            this.btnCAPKeysClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnCAPKeysClear.ForeColor = System.Drawing.Color.White;
            this.btnCAPKeysClear.Location = new System.Drawing.Point(603, 11);
            this.btnCAPKeysClear.Name = "btnCAPKeysClear";
            this.btnCAPKeysClear.Size = new System.Drawing.Size(99, 31);
            this.btnCAPKeysClear.TabIndex = 72;
            this.btnCAPKeysClear.Text = "Clear Result";
            this.toolTip1.SetToolTip(this.btnCAPKeysClear, "Start EMV");
            this.btnCAPKeysClear.UseVisualStyleBackColor = false;
            this.btnCAPKeysClear.Click += new System.EventHandler(this.btnCAPKeysClear_Click);
            // 
            // btnUpdateCAPKFromFile
            // 
            this.btnUpdateCAPKFromFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnUpdateCAPKFromFile.ForeColor = System.Drawing.Color.White;
            this.btnUpdateCAPKFromFile.Location = new System.Drawing.Point(605, 78);
            this.btnUpdateCAPKFromFile.Name = "btnUpdateCAPKFromFile";
            this.btnUpdateCAPKFromFile.Size = new System.Drawing.Size(99, 66);
            this.btnUpdateCAPKFromFile.TabIndex = 54;
            this.btnUpdateCAPKFromFile.Text = "Add CA public keys from  XML file";
            this.toolTip1.SetToolTip(this.btnUpdateCAPKFromFile, "Start EMV");
            this.btnUpdateCAPKFromFile.UseVisualStyleBackColor = false;
            this.btnUpdateCAPKFromFile.Click += new System.EventHandler(this.btnUpdateCAPKFromFile_Click);
            // 
            // lblMSRKSN
            // 
            this.lblMSRKSN.AutoSize = true;
            this.lblMSRKSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMSRKSN.ForeColor = System.Drawing.Color.Black;
            this.lblMSRKSN.Location = new System.Drawing.Point(108, 19);
            this.lblMSRKSN.Margin = new System.Windows.Forms.Padding(3);
            this.lblMSRKSN.Name = "lblMSRKSN";
            this.lblMSRKSN.Size = new System.Drawing.Size(0, 13);
            this.lblMSRKSN.TabIndex = 15;
            this.lblMSRKSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblMSRKSN, "Encryption Key Serial Number for PIN");
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(7, 95);
            this.label40.Margin = new System.Windows.Forms.Padding(3);
            this.label40.Name = "label40";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
