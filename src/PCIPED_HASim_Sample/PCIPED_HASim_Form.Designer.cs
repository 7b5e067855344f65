namespace PCIPED_HASim_Sample
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;


    using System.Windows.Forms;
    using System.Net.Sockets;
    using System.Threading;
    using System.Security.Cryptography;
    using System.Net.NetworkInformation;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;


    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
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
            this.cmbConnectType = new System.Windows.Forms.ComboBox();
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
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnclesrtextdata = new System.Windows.Forms.Button();
            this.btnSelectTable = new System.Windows.Forms.Button();
            this.btnSelectBill = new System.Windows.Forms.Button();
            this.btnSetBINtable = new System.Windows.Forms.Button();
            this.btnGetBINtable = new System.Windows.Forms.Button();
            this.BtnGetAMKInfo = new System.Windows.Forms.Button();
            this.btnEMVTagsClear = new System.Windows.Forms.Button();
            this.btnSetEMVTagsFactoryDef = new System.Windows.Forms.Button();
            this.btnSetCAPublicKey = new System.Windows.Forms.Button();
            this.btnCAPKeysClear = new System.Windows.Forms.Button();
            this.lblMSRKSN = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblsigreq = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblEMVAdditionalStatus = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lblSigReqd = new System.Windows.Forms.Label();
            this.lblEMVCardholderStatus = new System.Windows.Forms.Label();
            this.lblCardStatus = new System.Windows.Forms.Label();
            this.lblEMVStatus = new System.Windows.Forms.Label();
            this.lblMSREncType = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnClearEMV = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnBypassPin = new System.Windows.Forms.Button();
            this.lblWait1 = new System.Windows.Forms.Label();
            this.lblwait2 = new System.Windows.Forms.Label();
            this.lblTransType = new System.Windows.Forms.Label();
            this.radioApprove = new System.Windows.Forms.RadioButton();
            this.radioDecline = new System.Windows.Forms.RadioButton();
            this.btnTip = new System.Windows.Forms.Button();
            this.btnCashback = new System.Windows.Forms.Button();
            this.lblOperationMode = new System.Windows.Forms.Label();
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
            this.decryptMSRPanel = new System.Windows.Forms.Panel();
            this.txtepb = new System.Windows.Forms.TextBox();
            this.txtksn = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.grpTCPIP = new System.Windows.Forms.GroupBox();
            this.cmbTcpIpAddr = new System.Windows.Forms.ComboBox();
            this.grp_DevConnection = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.btnEndSession = new System.Windows.Forms.Button();
            this.scanTimer = new System.Windows.Forms.Timer(this.components);
            this.tabAP = new System.Windows.Forms.TabPage();
            this.chkTLS12 = new System.Windows.Forms.CheckBox();
            this.btnEnableWifiConfigure = new System.Windows.Forms.Button();
            this.btnWifiClearLog = new System.Windows.Forms.Button();
            this.grpHost = new System.Windows.Forms.GroupBox();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.dpDeviceStaticIP = new System.Windows.Forms.CheckBox();
            this.label68 = new System.Windows.Forms.Label();
            this.cboWifiDevice = new System.Windows.Forms.ComboBox();
            this.btnSetSlaveDeviceConfig = new System.Windows.Forms.Button();
            this.btnGetSlaveDeviceConfig = new System.Windows.Forms.Button();
            this.txtDevicePort = new System.Windows.Forms.TextBox();
            this.txtDeviceAddress = new System.Windows.Forms.TextBox();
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
            this.tabDynaProMini = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtReqPINDGP_PAN = new System.Windows.Forms.TextBox();
            this.cmbReqPINDGP_Format = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.chkReqPINDPG_UsePAN = new System.Windows.Forms.CheckBox();
            this.chkReqPINDPG_VerifyPIn = new System.Windows.Forms.CheckBox();
            this.cmbReqPINDGP_Mode = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbReqPINDPG_Beep = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtReqPINDPG_MIN = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtReqPINDPG_MAX = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtReqPINDPG_Time = new System.Windows.Forms.TextBox();
            this.lblReqPinTime = new System.Windows.Forms.Label();
            this.btnRequestPIN_DPG = new System.Windows.Forms.Button();
            this.richtxtDynaProMini = new System.Windows.Forms.RichTextBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.labelDynaProMiniBthName = new System.Windows.Forms.Label();
            this.btnSetDynaProMiniBthName = new System.Windows.Forms.Button();
            this.txtDynaProMiniBthName = new System.Windows.Forms.TextBox();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.chkGetRespData = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtRawCmd = new System.Windows.Forms.TextBox();
            this.richTextMisc = new System.Windows.Forms.RichTextBox();
            this.btnSendRawCmd = new System.Windows.Forms.Button();
            this.btnGetConfig = new System.Windows.Forms.Button();
            this.grpClearTextEntry = new System.Windows.Forms.GroupBox();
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
            this.tabDeviceConfig = new System.Windows.Forms.TabPage();
            this.richtxtConfig = new System.Windows.Forms.RichTextBox();
            this.groupBoxTokenReversal = new System.Windows.Forms.GroupBox();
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
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.btnGetBootInfo = new System.Windows.Forms.Button();
            this.btnDeviceReset = new System.Windows.Forms.Button();
            this.btnGetKernelInfo = new System.Windows.Forms.Button();
            this.btnUpdateDevice = new System.Windows.Forms.Button();
            this.tabEMVTags = new System.Windows.Forms.TabPage();
            this.grpEMVTagsText = new System.Windows.Forms.GroupBox();
            this.richtxtEMVTags = new System.Windows.Forms.RichTextBox();
            this.grpEMVTagsGrid = new System.Windows.Forms.GroupBox();
            this.tlvGridView = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.loadEMVTagFilePanel = new System.Windows.Forms.Panel();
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
            this.loadCAPKFilePanel = new System.Windows.Forms.Panel();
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
            this.cmbEMVOperationMode = new System.Windows.Forms.ComboBox();
            this.grpLocalOptions = new System.Windows.Forms.GroupBox();
            this.chkMacARPC = new System.Windows.Forms.CheckBox();
            this.chkQuickChip = new System.Windows.Forms.CheckBox();
            this.cmbTranType = new System.Windows.Forms.ComboBox();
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
            this.tabOtherData = new System.Windows.Forms.TabPage();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.EMVSigPanel = new System.Windows.Forms.Panel();
            this.tabCtlIpad = new System.Windows.Forms.TabControl();
            this.tabAPDU = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.richtxtAPDU = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtATRData = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnEndL1Sess = new System.Windows.Forms.Button();
            this.btnCreateL1Session = new System.Windows.Forms.Button();
            this.btnICCDataClear = new System.Windows.Forms.Button();
            this.lblICCPState = new System.Windows.Forms.Label();
            this.btnPowerUp = new System.Windows.Forms.Button();
            this.lblICCPowerState = new System.Windows.Forms.Label();
            this.btnPowerDown = new System.Windows.Forms.Button();
            this.lblHEXapdu = new System.Windows.Forms.Label();
            this.txtAPDU = new System.Windows.Forms.TextBox();
            this.btnSendGetICCAPDU = new System.Windows.Forms.Button();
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
            this.tabAP.SuspendLayout();
            this.grpHost.SuspendLayout();
            this.grpDevice.SuspendLayout();
            this.grpHostType.SuspendLayout();
            this.grpWifi.SuspendLayout();
            this.grpEAP.SuspendLayout();
            this.grpPersonal.SuspendLayout();
            this.grpConnectionType.SuspendLayout();
            this.tabDynaProMini.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.grpClearTextEntry.SuspendLayout();
            this.groupBoxConfigBitmap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_imgslot)).BeginInit();
            this.grpSigCap.SuspendLayout();
            this.tabDeviceConfig.SuspendLayout();
            this.groupBoxTokenReversal.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox18.SuspendLayout();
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
            this.grpLocalOptions.SuspendLayout();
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
            this.tabOtherData.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.tabCtlIpad.SuspendLayout();
            this.tabAPDU.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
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
            this.gb_usbinfo.Location = new System.Drawing.Point(1, 52);
            this.gb_usbinfo.Margin = new System.Windows.Forms.Padding(4);
            this.gb_usbinfo.Name = "gb_usbinfo";
            this.gb_usbinfo.Padding = new System.Windows.Forms.Padding(4);
            this.gb_usbinfo.Size = new System.Drawing.Size(552, 142);
            this.gb_usbinfo.TabIndex = 5;
            this.gb_usbinfo.TabStop = false;
            this.gb_usbinfo.Text = "Device Info";
            this.toolTip1.SetToolTip(this.gb_usbinfo, "Product info from USB descriptors");
            // 
            // lblEthernetFirmVer
            // 
            this.lblEthernetFirmVer.AutoSize = true;
            this.lblEthernetFirmVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetFirmVer.Location = new System.Drawing.Point(4, 95);
            this.lblEthernetFirmVer.Margin = new System.Windows.Forms.Padding(4);
            this.lblEthernetFirmVer.Name = "lblEthernetFirmVer";
            this.lblEthernetFirmVer.Size = new System.Drawing.Size(75, 17);
            this.lblEthernetFirmVer.TabIndex = 23;
            this.lblEthernetFirmVer.Text = "Ethernet:";
            this.lblEthernetFirmVer.Visible = false;
            // 
            // lblEthernetFirmVerData
            // 
            this.lblEthernetFirmVerData.AutoSize = true;
            this.lblEthernetFirmVerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetFirmVerData.ForeColor = System.Drawing.Color.White;
            this.lblEthernetFirmVerData.Location = new System.Drawing.Point(85, 95);
            this.lblEthernetFirmVerData.Margin = new System.Windows.Forms.Padding(4);
            this.lblEthernetFirmVerData.Name = "lblEthernetFirmVerData";
            this.lblEthernetFirmVerData.Size = new System.Drawing.Size(38, 17);
            this.lblEthernetFirmVerData.TabIndex = 22;
            this.lblEthernetFirmVerData.Text = "-----";
            this.lblEthernetFirmVerData.Visible = false;
            // 
            // lblMAC
            // 
            this.lblMAC.AutoSize = true;
            this.lblMAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMAC.Location = new System.Drawing.Point(245, 68);
            this.lblMAC.Margin = new System.Windows.Forms.Padding(4);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(84, 17);
            this.lblMAC.TabIndex = 21;
            this.lblMAC.Text = "MAC Addr:";
            this.lblMAC.Visible = false;
            // 
            // lblMACData
            // 
            this.lblMACData.AutoSize = true;
            this.lblMACData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMACData.ForeColor = System.Drawing.Color.White;
            this.lblMACData.Location = new System.Drawing.Point(331, 68);
            this.lblMACData.Margin = new System.Windows.Forms.Padding(4);
            this.lblMACData.Name = "lblMACData";
            this.lblMACData.Size = new System.Drawing.Size(38, 17);
            this.lblMACData.TabIndex = 20;
            this.lblMACData.Text = "-----";
            this.lblMACData.Visible = false;
            // 
            // lblProDetail
            // 
            this.lblProDetail.AutoSize = true;
            this.lblProDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProDetail.Location = new System.Drawing.Point(4, 118);
            this.lblProDetail.Margin = new System.Windows.Forms.Padding(4);
            this.lblProDetail.Name = "lblProDetail";
            this.lblProDetail.Size = new System.Drawing.Size(41, 17);
            this.lblProDetail.TabIndex = 19;
            this.lblProDetail.Text = "Cap:";
            // 
            // lblCapabilities
            // 
            this.lblCapabilities.AutoSize = true;
            this.lblCapabilities.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblCapabilities.ForeColor = System.Drawing.Color.White;
            this.lblCapabilities.Location = new System.Drawing.Point(52, 118);
            this.lblCapabilities.Margin = new System.Windows.Forms.Padding(4);
            this.lblCapabilities.Name = "lblCapabilities";
            this.lblCapabilities.Size = new System.Drawing.Size(33, 17);
            this.lblCapabilities.TabIndex = 18;
            this.lblCapabilities.Text = "-----";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(249, 44);
            this.label19.Margin = new System.Windows.Forms.Padding(4);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(45, 17);
            this.label19.TabIndex = 17;
            this.label19.Text = "Built:";
            // 
            // lbl_build
            // 
            this.lbl_build.AutoSize = true;
            this.lbl_build.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_build.ForeColor = System.Drawing.Color.White;
            this.lbl_build.Location = new System.Drawing.Point(331, 44);
            this.lbl_build.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_build.Name = "lbl_build";
            this.lbl_build.Size = new System.Drawing.Size(38, 17);
            this.lbl_build.TabIndex = 16;
            this.lbl_build.Text = "-----";
            // 
            // lbl_fwversion
            // 
            this.lbl_fwversion.AutoSize = true;
            this.lbl_fwversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fwversion.ForeColor = System.Drawing.Color.White;
            this.lbl_fwversion.Location = new System.Drawing.Point(331, 20);
            this.lbl_fwversion.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_fwversion.Name = "lbl_fwversion";
            this.lbl_fwversion.Size = new System.Drawing.Size(38, 17);
            this.lbl_fwversion.TabIndex = 15;
            this.lbl_fwversion.Text = "-----";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(249, 18);
            this.label27.Margin = new System.Windows.Forms.Padding(4);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(78, 17);
            this.label27.TabIndex = 14;
            this.label27.Text = "Firmware:";
            // 
            // lbl_serial
            // 
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_serial.ForeColor = System.Drawing.Color.White;
            this.lbl_serial.Location = new System.Drawing.Point(62, 70);
            this.lbl_serial.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Size = new System.Drawing.Size(38, 17);
            this.lbl_serial.TabIndex = 13;
            this.lbl_serial.Text = "-----";
            this.toolTip1.SetToolTip(this.lbl_serial, "Unique serial number per device");
            // 
            // lbl_prod
            // 
            this.lbl_prod.AutoSize = true;
            this.lbl_prod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prod.ForeColor = System.Drawing.Color.White;
            this.lbl_prod.Location = new System.Drawing.Point(61, 48);
            this.lbl_prod.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_prod.Name = "lbl_prod";
            this.lbl_prod.Size = new System.Drawing.Size(38, 17);
            this.lbl_prod.TabIndex = 12;
            this.lbl_prod.Text = "-----";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 68);
            this.label3.Margin = new System.Windows.Forms.Padding(4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Serial:";
            this.toolTip1.SetToolTip(this.label3, "Unique serial number per device");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 42);
            this.label2.Margin = new System.Windows.Forms.Padding(4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 17);
            this.label2.TabIndex = 10;
            this.label2.Text = "Prod:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Mfg:";
            // 
            // lbl_mfg
            // 
            this.lbl_mfg.AutoSize = true;
            this.lbl_mfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_mfg.ForeColor = System.Drawing.Color.White;
            this.lbl_mfg.Location = new System.Drawing.Point(61, 22);
            this.lbl_mfg.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_mfg.Name = "lbl_mfg";
            this.lbl_mfg.Size = new System.Drawing.Size(38, 17);
            this.lbl_mfg.TabIndex = 8;
            this.lbl_mfg.Text = "-----";
            // 
            // cmbConnectType
            // 
            this.cmbConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectType.FormattingEnabled = true;
            this.cmbConnectType.Items.AddRange(new object[] {
            "USB",
            "TCP/IP",
            "BluetoothLE",
            "TLS12",
            "TLS12Trust",
            "Listening"});
            this.cmbConnectType.Location = new System.Drawing.Point(21, 18);
            this.cmbConnectType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbConnectType.Name = "cmbConnectType";
            this.cmbConnectType.Size = new System.Drawing.Size(183, 25);
            this.cmbConnectType.TabIndex = 92;
            this.cmbConnectType.SelectedIndexChanged += new System.EventHandler(this.cmbConnectType_SelectedIndexChanged);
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
            this.gb_devinfo.Location = new System.Drawing.Point(552, 52);
            this.gb_devinfo.Margin = new System.Windows.Forms.Padding(4);
            this.gb_devinfo.Name = "gb_devinfo";
            this.gb_devinfo.Padding = new System.Windows.Forms.Padding(4);
            this.gb_devinfo.Size = new System.Drawing.Size(402, 142);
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
            this.lblTLSDisabled.Location = new System.Drawing.Point(269, 15);
            this.lblTLSDisabled.Margin = new System.Windows.Forms.Padding(4);
            this.lblTLSDisabled.Name = "lblTLSDisabled";
            this.lblTLSDisabled.Size = new System.Drawing.Size(123, 20);
            this.lblTLSDisabled.TabIndex = 87;
            this.lblTLSDisabled.Text = "TLS Disabled";
            this.lblTLSDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTLSDisabled.Visible = false;
            // 
            // lblCAPKCorrupted
            // 
            this.lblCAPKCorrupted.AutoSize = true;
            this.lblCAPKCorrupted.ForeColor = System.Drawing.Color.Red;
            this.lblCAPKCorrupted.Location = new System.Drawing.Point(188, 34);
            this.lblCAPKCorrupted.Margin = new System.Windows.Forms.Padding(4);
            this.lblCAPKCorrupted.Name = "lblCAPKCorrupted";
            this.lblCAPKCorrupted.Size = new System.Drawing.Size(205, 17);
            this.lblCAPKCorrupted.TabIndex = 40;
            this.lblCAPKCorrupted.Text = "CAPK EMV database corrupted";
            this.lblCAPKCorrupted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCAPKCorrupted.Visible = false;
            // 
            // lblReaderAppDataCorrupted
            // 
            this.lblReaderAppDataCorrupted.AutoSize = true;
            this.lblReaderAppDataCorrupted.ForeColor = System.Drawing.Color.Red;
            this.lblReaderAppDataCorrupted.Location = new System.Drawing.Point(134, 54);
            this.lblReaderAppDataCorrupted.Margin = new System.Windows.Forms.Padding(4);
            this.lblReaderAppDataCorrupted.Name = "lblReaderAppDataCorrupted";
            this.lblReaderAppDataCorrupted.Size = new System.Drawing.Size(258, 17);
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
            this.groupBox28.Location = new System.Drawing.Point(5, 78);
            this.groupBox28.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox28.Size = new System.Drawing.Size(395, 62);
            this.groupBox28.TabIndex = 86;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "DTE Repeat Transaction";
            this.groupBox28.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(248, 30);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(81, 17);
            this.label47.TabIndex = 31;
            this.label47.Text = "Iterations:";
            // 
            // lblItrations
            // 
            this.lblItrations.AutoSize = true;
            this.lblItrations.ForeColor = System.Drawing.Color.Black;
            this.lblItrations.Location = new System.Drawing.Point(329, 30);
            this.lblItrations.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItrations.Name = "lblItrations";
            this.lblItrations.Size = new System.Drawing.Size(41, 17);
            this.lblItrations.TabIndex = 30;
            this.lblItrations.Text = "  --- ";
            // 
            // chkOneShotCommand
            // 
            this.chkOneShotCommand.Checked = true;
            this.chkOneShotCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOneShotCommand.Location = new System.Drawing.Point(0, 25);
            this.chkOneShotCommand.Margin = new System.Windows.Forms.Padding(4);
            this.chkOneShotCommand.Name = "chkOneShotCommand";
            this.chkOneShotCommand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkOneShotCommand.Size = new System.Drawing.Size(122, 28);
            this.chkOneShotCommand.TabIndex = 29;
            this.chkOneShotCommand.Text = "Single Shot";
            this.chkOneShotCommand.UseVisualStyleBackColor = true;
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(124, 30);
            this.lblDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(74, 17);
            this.lblDelay.TabIndex = 28;
            this.lblDelay.Text = "Delay (s)";
            // 
            // txtBoxDelay
            // 
            this.txtBoxDelay.Location = new System.Drawing.Point(199, 25);
            this.txtBoxDelay.Margin = new System.Windows.Forms.Padding(4);
            this.txtBoxDelay.Name = "txtBoxDelay";
            this.txtBoxDelay.Size = new System.Drawing.Size(32, 23);
            this.txtBoxDelay.TabIndex = 27;
            this.txtBoxDelay.Text = "5";
            // 
            // lblcardpresent
            // 
            this.lblcardpresent.AutoSize = true;
            this.lblcardpresent.ForeColor = System.Drawing.Color.Red;
            this.lblcardpresent.Location = new System.Drawing.Point(12, 110);
            this.lblcardpresent.Margin = new System.Windows.Forms.Padding(4);
            this.lblcardpresent.Name = "lblcardpresent";
            this.lblcardpresent.Size = new System.Drawing.Size(242, 17);
            this.lblcardpresent.TabIndex = 40;
            this.lblcardpresent.Text = "Card Present in Smartcard connector";
            this.lblcardpresent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblcardpresent.Visible = false;
            // 
            // lblissigreqd
            // 
            this.lblissigreqd.AutoSize = true;
            this.lblissigreqd.ForeColor = System.Drawing.Color.Red;
            this.lblissigreqd.Location = new System.Drawing.Point(248, 95);
            this.lblissigreqd.Margin = new System.Windows.Forms.Padding(4);
            this.lblissigreqd.Name = "lblissigreqd";
            this.lblissigreqd.Size = new System.Drawing.Size(81, 17);
            this.lblissigreqd.TabIndex = 32;
            this.lblissigreqd.Text = "No PIin Key";
            this.lblissigreqd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoAqMasterKey
            // 
            this.lblNoAqMasterKey.AutoSize = true;
            this.lblNoAqMasterKey.ForeColor = System.Drawing.Color.Red;
            this.lblNoAqMasterKey.Location = new System.Drawing.Point(12, 78);
            this.lblNoAqMasterKey.Margin = new System.Windows.Forms.Padding(4);
            this.lblNoAqMasterKey.Name = "lblNoAqMasterKey";
            this.lblNoAqMasterKey.Size = new System.Drawing.Size(158, 17);
            this.lblNoAqMasterKey.TabIndex = 39;
            this.lblNoAqMasterKey.Text = "No Acquirer Master Key";
            this.lblNoAqMasterKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNoAqMasterKey.Visible = false;
            // 
            // lblNoAqSess
            // 
            this.lblNoAqSess.AutoSize = true;
            this.lblNoAqSess.ForeColor = System.Drawing.Color.Red;
            this.lblNoAqSess.Location = new System.Drawing.Point(12, 95);
            this.lblNoAqSess.Margin = new System.Windows.Forms.Padding(4);
            this.lblNoAqSess.Name = "lblNoAqSess";
            this.lblNoAqSess.Size = new System.Drawing.Size(130, 17);
            this.lblNoAqSess.TabIndex = 38;
            this.lblNoAqSess.Text = "No Aquirer Session";
            this.lblNoAqSess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNoAqSess.Visible = false;
            // 
            // ls_notauth
            // 
            this.ls_notauth.AutoSize = true;
            this.ls_notauth.Location = new System.Drawing.Point(11, 54);
            this.ls_notauth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ls_notauth.Name = "ls_notauth";
            this.ls_notauth.Size = new System.Drawing.Size(59, 17);
            this.ls_notauth.TabIndex = 37;
            this.ls_notauth.Text = "NotAuth";
            // 
            // lbl_sessionState
            // 
            this.lbl_sessionState.AutoSize = true;
            this.lbl_sessionState.Location = new System.Drawing.Point(68, 34);
            this.lbl_sessionState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_sessionState.Name = "lbl_sessionState";
            this.lbl_sessionState.Size = new System.Drawing.Size(28, 17);
            this.lbl_sessionState.TabIndex = 36;
            this.lbl_sessionState.Text = "----";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 34);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 17);
            this.label7.TabIndex = 35;
            this.label7.Text = "Session:";
            // 
            // lbl_error
            // 
            this.lbl_error.AutoSize = true;
            this.lbl_error.ForeColor = System.Drawing.Color.Red;
            this.lbl_error.Location = new System.Drawing.Point(248, 78);
            this.lbl_error.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(87, 17);
            this.lbl_error.TabIndex = 34;
            this.lbl_error.Text = "Device Error";
            this.lbl_error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 18);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 17);
            this.label8.TabIndex = 9;
            this.label8.Text = "State:";
            this.toolTip1.SetToolTip(this.label8, "Current state of device");
            // 
            // lbl_nomsrkey
            // 
            this.lbl_nomsrkey.AutoSize = true;
            this.lbl_nomsrkey.ForeColor = System.Drawing.Color.Red;
            this.lbl_nomsrkey.Location = new System.Drawing.Point(248, 110);
            this.lbl_nomsrkey.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nomsrkey.Name = "lbl_nomsrkey";
            this.lbl_nomsrkey.Size = new System.Drawing.Size(88, 17);
            this.lbl_nomsrkey.TabIndex = 31;
            this.lbl_nomsrkey.Text = "No MSR Key";
            this.lbl_nomsrkey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_devstate
            // 
            this.lbl_devstate.AutoSize = true;
            this.lbl_devstate.ForeColor = System.Drawing.Color.White;
            this.lbl_devstate.Location = new System.Drawing.Point(68, 18);
            this.lbl_devstate.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_devstate.Name = "lbl_devstate";
            this.lbl_devstate.Size = new System.Drawing.Size(33, 17);
            this.lbl_devstate.TabIndex = 8;
            this.lbl_devstate.Text = "-----";
            this.toolTip1.SetToolTip(this.lbl_devstate, "Current state of device");
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = System.Drawing.Color.Silver;
            this.btnConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = System.Drawing.Color.Black;
            this.btnConnect.Location = new System.Drawing.Point(225, 18);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(118, 28);
            this.btnConnect.TabIndex = 86;
            this.btnConnect.Text = "Open Device";
            this.toolTip1.SetToolTip(this.btnConnect, "Send");
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Silver;
            this.btnClose.Enabled = false;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(348, 18);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(131, 28);
            this.btnClose.TabIndex = 87;
            this.btnClose.Text = "Close Device";
            this.toolTip1.SetToolTip(this.btnClose, "Send");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Silver;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Image = global::PCIPED_HASim.Properties.Resources.refresh;
            this.btnRefresh.Location = new System.Drawing.Point(289, 18);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 28);
            this.btnRefresh.TabIndex = 93;
            this.toolTip1.SetToolTip(this.btnRefresh, "Update Device List");
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnclesrtextdata
            // 
            this.btnclesrtextdata.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnclesrtextdata.ForeColor = System.Drawing.Color.White;
            this.btnclesrtextdata.Location = new System.Drawing.Point(4, 22);
            this.btnclesrtextdata.Margin = new System.Windows.Forms.Padding(4);
            this.btnclesrtextdata.Name = "btnclesrtextdata";
            this.btnclesrtextdata.Size = new System.Drawing.Size(212, 32);
            this.btnclesrtextdata.TabIndex = 87;
            this.btnclesrtextdata.Text = "Request Clear text data";
            this.toolTip1.SetToolTip(this.btnclesrtextdata, "Start EMV");
            this.btnclesrtextdata.UseVisualStyleBackColor = false;
            this.btnclesrtextdata.Click += new System.EventHandler(this.btncleartextdata_Click);
            // 
            // btnSelectTable
            // 
            this.btnSelectTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSelectTable.ForeColor = System.Drawing.Color.White;
            this.btnSelectTable.Location = new System.Drawing.Point(629, 131);
            this.btnSelectTable.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectTable.Name = "btnSelectTable";
            this.btnSelectTable.Size = new System.Drawing.Size(138, 32);
            this.btnSelectTable.TabIndex = 93;
            this.btnSelectTable.Text = "Select Table";
            this.toolTip1.SetToolTip(this.btnSelectTable, "Send");
            this.btnSelectTable.UseVisualStyleBackColor = false;
            this.btnSelectTable.Click += new System.EventHandler(this.btnSelectTable_Click);
            // 
            // btnSelectBill
            // 
            this.btnSelectBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSelectBill.ForeColor = System.Drawing.Color.White;
            this.btnSelectBill.Location = new System.Drawing.Point(629, 176);
            this.btnSelectBill.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectBill.Name = "btnSelectBill";
            this.btnSelectBill.Size = new System.Drawing.Size(138, 32);
            this.btnSelectBill.TabIndex = 94;
            this.btnSelectBill.Text = "Select Bill";
            this.toolTip1.SetToolTip(this.btnSelectBill, "Send");
            this.btnSelectBill.UseVisualStyleBackColor = false;
            this.btnSelectBill.Click += new System.EventHandler(this.btnSelectBill_Click);
            // 
            // btnSetBINtable
            // 
            this.btnSetBINtable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetBINtable.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetBINtable.FlatAppearance.BorderSize = 0;
            this.btnSetBINtable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetBINtable.ForeColor = System.Drawing.Color.White;
            this.btnSetBINtable.Location = new System.Drawing.Point(55, 122);
            this.btnSetBINtable.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetBINtable.Name = "btnSetBINtable";
            this.btnSetBINtable.Size = new System.Drawing.Size(159, 32);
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
            this.btnGetBINtable.Location = new System.Drawing.Point(252, 124);
            this.btnGetBINtable.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetBINtable.Name = "btnGetBINtable";
            this.btnGetBINtable.Size = new System.Drawing.Size(142, 32);
            this.btnGetBINtable.TabIndex = 85;
            this.btnGetBINtable.Text = "Get BIN Table";
            this.toolTip1.SetToolTip(this.btnGetBINtable, "Get BIN Table");
            this.btnGetBINtable.UseVisualStyleBackColor = false;
            this.btnGetBINtable.Click += new System.EventHandler(this.btnGetBINtable_Click);
            // 
            // BtnGetAMKInfo
            // 
            this.BtnGetAMKInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.BtnGetAMKInfo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnGetAMKInfo.FlatAppearance.BorderSize = 0;
            this.BtnGetAMKInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGetAMKInfo.ForeColor = System.Drawing.Color.White;
            this.BtnGetAMKInfo.Location = new System.Drawing.Point(182, 12);
            this.BtnGetAMKInfo.Margin = new System.Windows.Forms.Padding(4);
            this.BtnGetAMKInfo.Name = "BtnGetAMKInfo";
            this.BtnGetAMKInfo.Size = new System.Drawing.Size(156, 30);
            this.BtnGetAMKInfo.TabIndex = 90;
            this.BtnGetAMKInfo.Text = "GetAMKInfo";
            this.toolTip1.SetToolTip(this.BtnGetAMKInfo, "Get KSN");
            this.BtnGetAMKInfo.UseVisualStyleBackColor = false;
            this.BtnGetAMKInfo.Click += new System.EventHandler(this.btnGetAMKInfo_Click);
            // 
            // btnEMVTagsClear
            // 
            this.btnEMVTagsClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEMVTagsClear.ForeColor = System.Drawing.Color.White;
            this.btnEMVTagsClear.Location = new System.Drawing.Point(808, 12);
            this.btnEMVTagsClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnEMVTagsClear.Name = "btnEMVTagsClear";
            this.btnEMVTagsClear.Size = new System.Drawing.Size(121, 36);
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
            this.btnSetEMVTagsFactoryDef.Location = new System.Drawing.Point(720, 122);
            this.btnSetEMVTagsFactoryDef.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetEMVTagsFactoryDef.Name = "btnSetEMVTagsFactoryDef";
            this.btnSetEMVTagsFactoryDef.Size = new System.Drawing.Size(208, 32);
            this.btnSetEMVTagsFactoryDef.TabIndex = 87;
            this.btnSetEMVTagsFactoryDef.Text = "Restore Factory Default";
            this.toolTip1.SetToolTip(this.btnSetEMVTagsFactoryDef, "Start EMV");
            this.btnSetEMVTagsFactoryDef.UseVisualStyleBackColor = false;
            this.btnSetEMVTagsFactoryDef.Click += new System.EventHandler(this.btnSetEMVTagsFactoryDef_Click);
            // 
            // btnSetCAPublicKey
            // 
            this.btnSetCAPublicKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetCAPublicKey.ForeColor = System.Drawing.Color.White;
            this.btnSetCAPublicKey.Location = new System.Drawing.Point(680, 14);
            this.btnSetCAPublicKey.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetCAPublicKey.Name = "btnSetCAPublicKey";
            this.btnSetCAPublicKey.Size = new System.Drawing.Size(116, 38);
            this.btnSetCAPublicKey.TabIndex = 53;
            this.btnSetCAPublicKey.Text = "Send";
            this.toolTip1.SetToolTip(this.btnSetCAPublicKey, "Start EMV");
            this.btnSetCAPublicKey.UseVisualStyleBackColor = false;

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
