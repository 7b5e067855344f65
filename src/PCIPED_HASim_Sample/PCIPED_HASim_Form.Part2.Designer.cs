namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out and wires the controls no other part configures: the connection bar, the card
        /// data tab, the wireless tab, the EMV status labels and buttons, and the CA key buttons.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // btnSetCAPublicKey (laid out in InitializeComponent)
            this.btnSetCAPublicKey.Click += new System.EventHandler(this.btnSetCAPublicKey_Click);
            // btnCAPKeysClear
            this.btnCAPKeysClear.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnCAPKeysClear.ForeColor = System.Drawing.Color.White;
            this.btnCAPKeysClear.Location = new System.Drawing.Point(804, 14);
            this.btnCAPKeysClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnCAPKeysClear.Name = "btnCAPKeysClear";
            this.btnCAPKeysClear.Size = new System.Drawing.Size(132, 38);
            this.btnCAPKeysClear.TabIndex = 54;
            this.btnCAPKeysClear.Text = "Clear Result";
            this.btnCAPKeysClear.UseVisualStyleBackColor = false;
            this.btnCAPKeysClear.Click += new System.EventHandler(this.btnCAPKeysClear_Click);

            //-----------------------------------------------
            // EMV tab: status labels of groupBox36
            //-----------------------------------------------
            this.SetStatusRow(this.label40, "label40", "MSR KSN:", this.lblMSRKSN, "lblMSRKSN", 0);
            this.SetStatusRow(this.label18, "label18", "MSR Encryption Type:", this.lblMSREncType, "lblMSREncType", 1);
            this.SetStatusRow(this.label25, "label25", "Card Status:", this.lblCardStatus, "lblCardStatus", 2);
            this.SetStatusRow(this.label28, "label28", "EMV Status:", this.lblEMVStatus, "lblEMVStatus", 3);
            this.SetStatusRow(this.label20, "label20", "EMV Additional Status:", this.lblEMVAdditionalStatus, "lblEMVAdditionalStatus", 4);
            this.SetStatusRow(this.label63, "label63", "Cardholder Status:", this.lblEMVCardholderStatus, "lblEMVCardholderStatus", 5);
            this.SetStatusRow(this.lblsigreq, "lblsigreq", "Signature Required:", this.lblSigReqd, "lblSigReqd", 6);

            //-----------------------------------------------
            // EMV tab: groupBox17 controls
            //-----------------------------------------------
            this.SetButton(this.btnTip, "btnTip", "Tip", 16, 24, 100, 36, 95);
            this.btnTip.Click += new System.EventHandler(this.btnTip_Click);
            this.SetButton(this.btnCashback, "btnCashback", "Cashback", 124, 24, 108, 36, 96);
            this.btnCashback.Click += new System.EventHandler(this.btnCashback_Click);
            this.SetLabel(this.lblTransType, "lblTransType", "Trans Type:", 400, 23, 88);
            this.SetLabel(this.lblOperationMode, "lblOperationMode", "Op. Mode:", 400, 53, 93);
            this.SetLabel(this.lblWait1, "lblWait1", "Wait 1:", 8, 15, 32);
            this.SetLabel(this.lblwait2, "lblwait2", "Wait 2:", 8, 41, 33);
            // radioApprove / radioDecline (grpLocalOptions): the acquirer's reply to the ARQC
            this.radioApprove.AutoSize = true;
            this.radioApprove.Checked = true;
            this.radioApprove.Location = new System.Drawing.Point(12, 26);
            this.radioApprove.Name = "radioApprove";
            this.radioApprove.Size = new System.Drawing.Size(86, 21);
            this.radioApprove.TabIndex = 0;
            this.radioApprove.TabStop = true;
            this.radioApprove.Text = "Approve";
            this.radioApprove.UseVisualStyleBackColor = true;
            this.radioDecline.AutoSize = true;
            this.radioDecline.Location = new System.Drawing.Point(12, 54);
            this.radioDecline.Name = "radioDecline";
            this.radioDecline.Size = new System.Drawing.Size(82, 21);
            this.radioDecline.TabIndex = 1;
            this.radioDecline.Text = "Decline";
            this.radioDecline.UseVisualStyleBackColor = true;
            // grpAmtSend
            this.SetLabel(this.lblAmt, "lblAmt", "Amt:", 4, 23, 44);
            this.SetLabel(this.label21, "label21", "Cashback:", 180, 22, 48);
            this.SetButton(this.btnSend, "btnSend", "Start EMV", 4, 52, 92, 32, 49);
            this.btnSend.Click += new System.EventHandler(this.btnStartEMVTransaction_Click);
            this.SetButton(this.btnStop, "btnStop", "Stop", 100, 52, 92, 32, 50);
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.SetButton(this.btnClearEMV, "btnClearEMV", "Clear", 196, 52, 92, 32, 51);
            this.btnClearEMV.Click += new System.EventHandler(this.btnClearEMV_Click);
            this.SetButton(this.btnBypassPin, "btnBypassPin", "Bypass PIN", 292, 52, 96, 32, 52);
            this.btnBypassPin.Click += new System.EventHandler(this.btnBypassPin_Click);

            //-----------------------------------------------
            // tabTransCardData
            //-----------------------------------------------
            this.tabTransCardData.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabTransCardData.Controls.Add(this.groupBox19);
            this.tabTransCardData.Controls.Add(this.groupBox2);
            this.tabTransCardData.Controls.Add(this.mp_box);
            this.tabTransCardData.Controls.Add(this.groupBox20);
            this.tabTransCardData.Controls.Add(this.groupBox21);
            this.tabTransCardData.Location = new System.Drawing.Point(4, 37);
            this.tabTransCardData.Margin = new System.Windows.Forms.Padding(4);
            this.tabTransCardData.Name = "tabTransCardData";
            this.tabTransCardData.Size = new System.Drawing.Size(948, 510);
            this.tabTransCardData.TabIndex = 0;
            this.tabTransCardData.Text = "Card Data";
            // groupBox19
            this.SetGroup(this.groupBox19, "groupBox19", "Bank Simulation", 4, 4, 940, 150, 0);
            this.groupBox19.Controls.Add(this.groupBox3);
            this.groupBox19.Controls.Add(this.groupBox9);
            this.groupBox19.Controls.Add(this.btnStart);
            this.groupBox19.Controls.Add(this.b_stop);
            this.groupBox19.Controls.Add(this.button1);
            this.groupBox19.Controls.Add(this.grpSendMsgBitMap);
            // groupBox3
            this.SetGroup(this.groupBox3, "groupBox3", "Transaction", 8, 20, 150, 90, 0);
            this.groupBox3.Controls.Add(this.rad_Bank);
            this.groupBox3.Controls.Add(this.rad_Retail);
            this.SetRadio(this.rad_Bank, "rad_Bank", "Bank", 10, 26, 0, true);
            this.SetRadio(this.rad_Retail, "rad_Retail", "Retail", 10, 54, 1, false);
            // groupBox9
            this.SetGroup(this.groupBox9, "groupBox9", "PIN Entry", 166, 20, 260, 90, 1);
            this.groupBox9.Controls.Add(this.rad_Normal);
            this.groupBox9.Controls.Add(this.rad_Invalid);
            this.groupBox9.Controls.Add(this.rad_Retry);
            this.groupBox9.Controls.Add(this.rad_Declined);
            this.SetRadio(this.rad_Normal, "rad_Normal", "Normal", 10, 26, 0, true);
            this.SetRadio(this.rad_Invalid, "rad_Invalid", "Invalid PIN", 10, 54, 1, false);
            this.SetRadio(this.rad_Retry, "rad_Retry", "Retry", 136, 26, 2, false);
            this.SetRadio(this.rad_Declined, "rad_Declined", "Declined", 136, 54, 3, false);
            // btnStart / b_stop / button1
            this.SetButton(this.btnStart, "btnStart", "Start", 434, 24, 140, 32, 2);
            this.btnStart.Click += new System.EventHandler(this.btnStartBankSimulation_Click);
            this.SetButton(this.b_stop, "b_stop", "Stop", 434, 62, 140, 32, 3);
            this.b_stop.Enabled = false;
            this.b_stop.Click += new System.EventHandler(this.btnStopBankSimulation_Click);
            this.SetButton(this.button1, "button1", "Clear", 434, 100, 140, 32, 4);
            this.button1.Click += new System.EventHandler(this.b_clear);
            // grpSendMsgBitMap
            this.SetGroup(this.grpSendMsgBitMap, "grpSendMsgBitMap", "Commands", 582, 20, 350, 122, 5);
            this.grpSendMsgBitMap.Controls.Add(this.btnPinEntry);
            this.grpSendMsgBitMap.Controls.Add(this.btnDisplay);
            this.grpSendMsgBitMap.Controls.Add(this.btnManual);
            this.grpSendMsgBitMap.Controls.Add(this.btn_SendMsg);
            this.grpSendMsgBitMap.Controls.Add(this.label22);
            this.grpSendMsgBitMap.Controls.Add(this.rBtn9_19);
            this.grpSendMsgBitMap.Controls.Add(this.rBtn14_21);
            this.SetButton(this.btnPinEntry, "btnPinEntry", "Verify PIN Entry", 8, 22, 165, 32, 0);
            this.btnPinEntry.Click += new System.EventHandler(this.btnVerifyPinEntry_Click);
            this.SetButton(this.btnDisplay, "btnDisplay", "Display", 177, 22, 165, 32, 1);
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            this.SetButton(this.btnManual, "btnManual", "Manual Entry", 8, 58, 165, 32, 2);
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            this.SetButton(this.btn_SendMsg, "btn_SendMsg", "Send Message", 177, 58, 165, 32, 3);
            this.btn_SendMsg.Click += new System.EventHandler(this.btnSendUserDefinedMessage_Click);
            this.SetLabel(this.label22, "label22", "Manual PAN:", 8, 97, 4);
            this.SetRadio(this.rBtn9_19, "rBtn9_19", "PAN 9-19", 118, 95, 5, true);
            this.SetRadio(this.rBtn14_21, "rBtn14_21", "PAN 14-21", 226, 95, 6, false);
            // groupBox2: the card data of the last swipe or manual entry
            this.SetGroup(this.groupBox2, "groupBox2", "Card Data", 4, 158, 620, 348, 1);
            this.SetCardRow(this.label32, "label32", "Card Type:", this.txtCardType, "txtCardType", 0);
            this.SetCardRow(this.label30, "label30", "Track 1:", this.txttrk1, "txttrk1", 1);
            this.SetCardRow(this.label26, "label26", "Track 2:", this.txttrk2, "txttrk2", 2);
            this.SetCardRow(this.label15, "label15", "Track 3:", this.txttrk3, "txttrk3", 3);
            this.SetCardRow(this.label14, "label14", "Enc Track 1:", this.txtetrk1, "txtetrk1", 4);
            this.SetCardRow(this.label6, "label6", "Enc Track 2:", this.txtetrk2, "txtetrk2", 5);
            this.SetCardRow(this.label5, "label5", "Enc Track 3:", this.txtetrk3, "txtetrk3", 6);
            this.SetCardRow(this.label4, "label4", "KSN:", this.txtmsrksn, "txtmsrksn", 7);
            this.SetCardRow(this.label16, "label16", "MagnePrint:", this.txtmp1, "txtmp1", 8);
            this.SetCardRow(this.label9, "label9", "CBC-MAC:", this.txtCBCMAC, "txtCBCMAC", 9);
            this.SetCardRow(this.label10, "label10", "Enc PAN:", this.txtEncPan, "txtEncPan", 10);
            this.SetCardRow(this.label11, "label11", "Serial No:", this.txtSerialNo, "txtSerialNo", 11);
            // mp_box: the PIN block of the last PIN entry
            this.SetGroup(this.mp_box, "mp_box", "PIN Data", 628, 158, 316, 96, 2);
            this.mp_box.Controls.Add(this.label13);
            this.mp_box.Controls.Add(this.txtksn);
            this.mp_box.Controls.Add(this.label12);
            this.mp_box.Controls.Add(this.txtepb);
            this.mp_box.Controls.Add(this.decryptMSRPanel);
            this.SetLabel(this.label13, "label13", "KSN:", 8, 26, 0);
            this.SetTextBox(this.txtksn, "txtksn", 60, 22, 248, 1);
            this.SetLabel(this.label12, "label12", "EPB:", 8, 56, 2);
            this.SetTextBox(this.txtepb, "txtepb", 60, 52, 248, 3);
            this.decryptMSRPanel.Location = new System.Drawing.Point(8, 80);
            this.decryptMSRPanel.Name = "decryptMSRPanel";
            this.decryptMSRPanel.Size = new System.Drawing.Size(300, 10);
            this.decryptMSRPanel.TabIndex = 4;
            // groupBox20 / dataGridView1
            this.SetGroup(this.groupBox20, "groupBox20", "Grid View", 628, 258, 316, 122, 3);
            this.groupBox20.Controls.Add(this.dataGridView1);
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(8, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(300, 94);
            this.dataGridView1.TabIndex = 0;
            // groupBox21 / richTextBox3
            this.SetGroup(this.groupBox21, "groupBox21", "Text View", 628, 384, 316, 122, 4);
            this.groupBox21.Controls.Add(this.richTextBox3);
            this.richTextBox3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.richTextBox3.Location = new System.Drawing.Point(8, 20);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.Size = new System.Drawing.Size(300, 94);
            this.richTextBox3.TabIndex = 0;
            this.richTextBox3.Text = "";

            //-----------------------------------------------
            // tabAP
            //-----------------------------------------------
            this.tabAP.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabAP.Controls.Add(this.chkTLS12);
            this.tabAP.Controls.Add(this.btnEnableWifiConfigure);
            this.tabAP.Controls.Add(this.btnWifiClearLog);
            this.tabAP.Controls.Add(this.grpHost);
            this.tabAP.Controls.Add(this.wifiLog);
            this.tabAP.Controls.Add(this.grpWifi);
            this.tabAP.ForeColor = System.Drawing.Color.Black;
            this.tabAP.Location = new System.Drawing.Point(4, 37);
            this.tabAP.Margin = new System.Windows.Forms.Padding(2);
            this.tabAP.Name = "tabAP";
            this.tabAP.Padding = new System.Windows.Forms.Padding(2);
            this.tabAP.Size = new System.Drawing.Size(948, 510);
            this.tabAP.TabIndex = 10;
            this.tabAP.Text = "Wireless";
            // chkTLS12: checked means the device accepts TLS 1.2 (command E3)
            this.chkTLS12.AutoSize = true;
            this.chkTLS12.Location = new System.Drawing.Point(384, 250);
            this.chkTLS12.Margin = new System.Windows.Forms.Padding(2);
            this.chkTLS12.Name = "chkTLS12";
            this.chkTLS12.Size = new System.Drawing.Size(130, 21);
            this.chkTLS12.TabIndex = 13;
            this.chkTLS12.Text = "Enable TLS 1.2";
            this.chkTLS12.UseVisualStyleBackColor = true;
            this.chkTLS12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkTLS12_MouseUp);
            // btnEnableWifiConfigure / btnWifiClearLog (laid out in Part3): dark buttons with white text
            this.btnEnableWifiConfigure.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnEnableWifiConfigure.ForeColor = System.Drawing.Color.White;
            this.btnWifiClearLog.ForeColor = System.Drawing.Color.White;

            //-----------------------------------------------
            // Connection bar
            //-----------------------------------------------
            // grp_DevConnection
            this.grp_DevConnection.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.grp_DevConnection.Controls.Add(this.cmbConnectType);
            this.grp_DevConnection.Controls.Add(this.btnConnect);
            this.grp_DevConnection.Controls.Add(this.btnClose);
            this.grp_DevConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_DevConnection.ForeColor = System.Drawing.Color.White;
            this.grp_DevConnection.Location = new System.Drawing.Point(1, 0);
            this.grp_DevConnection.Margin = new System.Windows.Forms.Padding(4);
            this.grp_DevConnection.Name = "grp_DevConnection";
            this.grp_DevConnection.Padding = new System.Windows.Forms.Padding(4);
            this.grp_DevConnection.Size = new System.Drawing.Size(486, 52);
            this.grp_DevConnection.TabIndex = 1;
            this.grp_DevConnection.TabStop = false;
            this.grp_DevConnection.Text = "Connection";
            // grpTCPIP: the device list or address, with the refresh button beside it
            this.grpTCPIP.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.grpTCPIP.Controls.Add(this.cmbTcpIpAddr);
            this.grpTCPIP.Controls.Add(this.btnRefresh);
            this.grpTCPIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTCPIP.ForeColor = System.Drawing.Color.White;
            this.grpTCPIP.Location = new System.Drawing.Point(489, 0);
            this.grpTCPIP.Margin = new System.Windows.Forms.Padding(4);
            this.grpTCPIP.Name = "grpTCPIP";
            this.grpTCPIP.Padding = new System.Windows.Forms.Padding(4);
            this.grpTCPIP.Size = new System.Drawing.Size(324, 52);
            this.grpTCPIP.TabIndex = 2;
            this.grpTCPIP.TabStop = false;
            this.grpTCPIP.Text = "Device";
            // cmbTcpIpAddr
            this.cmbTcpIpAddr.FormattingEnabled = true;
            this.cmbTcpIpAddr.Location = new System.Drawing.Point(6, 18);
            this.cmbTcpIpAddr.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTcpIpAddr.Name = "cmbTcpIpAddr";
            this.cmbTcpIpAddr.Size = new System.Drawing.Size(277, 25);
            this.cmbTcpIpAddr.TabIndex = 0;
            // btnEndSession
            this.btnEndSession.BackColor = System.Drawing.Color.Silver;
            this.btnEndSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEndSession.ForeColor = System.Drawing.Color.Black;
            this.btnEndSession.Location = new System.Drawing.Point(817, 4);
            this.btnEndSession.Margin = new System.Windows.Forms.Padding(4);
            this.btnEndSession.Name = "btnEndSession";
            this.btnEndSession.Size = new System.Drawing.Size(140, 24);
            this.btnEndSession.TabIndex = 3;
            this.btnEndSession.Text = "End Session";
            this.toolTip1.SetToolTip(this.btnEndSession, "End the device session");
            this.btnEndSession.UseVisualStyleBackColor = false;
            this.btnEndSession.Click += new System.EventHandler(this.btnEndSession_Click);
            // label17 / panel2 / richTextBox1: a free note beside the connection bar
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(815, 33);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 15);
            this.label17.TabIndex = 4;
            this.label17.Text = "Note:";
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Location = new System.Drawing.Point(862, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(95, 20);
            this.panel2.TabIndex = 6;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";

            // errorProvider1 / scanTimer
            this.errorProvider1.ContainerControl = this;
            this.scanTimer.Interval = 2000;
            this.scanTimer.Tick += new System.EventHandler(this.ScanTimerTicked);
        }

        private void SetGroup(System.Windows.Forms.GroupBox box, string name, string text, int x, int y, int width, int height, int tabIndex)
        {
            box.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            box.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            box.ForeColor = System.Drawing.Color.Black;
            box.Location = new System.Drawing.Point(x, y);
            box.Margin = new System.Windows.Forms.Padding(4);
            box.Name = name;
            box.Padding = new System.Windows.Forms.Padding(4);
            box.Size = new System.Drawing.Size(width, height);
            box.TabIndex = tabIndex;
            box.TabStop = false;
            box.Text = text;
        }

        private void SetButton(System.Windows.Forms.Button button, string name, string text, int x, int y, int width, int height, int tabIndex)
        {
            button.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            button.ForeColor = System.Drawing.Color.White;
            button.Location = new System.Drawing.Point(x, y);
            button.Margin = new System.Windows.Forms.Padding(4);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, height);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
        }

        private void SetLabel(System.Windows.Forms.Label label, string name, string text, int x, int y, int tabIndex)
        {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y);
            label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label.Name = name;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        private void SetRadio(System.Windows.Forms.RadioButton radio, string name, string text, int x, int y, int tabIndex, bool isChecked)
        {
            radio.AutoSize = true;
            radio.Checked = isChecked;
            radio.Location = new System.Drawing.Point(x, y);
            radio.Margin = new System.Windows.Forms.Padding(4);
            radio.Name = name;
            radio.TabIndex = tabIndex;
            radio.TabStop = isChecked;
            radio.Text = text;
            radio.UseVisualStyleBackColor = true;
        }

        private void SetTextBox(System.Windows.Forms.TextBox box, string name, int x, int y, int width, int tabIndex)
        {
            box.BackColor = System.Drawing.SystemColors.Window;
            box.Location = new System.Drawing.Point(x, y);
            box.Margin = new System.Windows.Forms.Padding(4);
            box.Name = name;
            box.ReadOnly = true;
            box.Size = new System.Drawing.Size(width, 23);
            box.TabIndex = tabIndex;
        }

        /// <summary>Adds one caption and its read-only field to groupBox2, row by row.</summary>
        private void SetCardRow(System.Windows.Forms.Label label, string labelName, string text, System.Windows.Forms.TextBox box, string boxName, int row)
        {
            this.groupBox2.Controls.Add(label);
            this.groupBox2.Controls.Add(box);
            this.SetLabel(label, labelName, text, 8, 28 + row * 26, row * 2);
            this.SetTextBox(box, boxName, 112, 24 + row * 26, 500, row * 2 + 1);
        }

        /// <summary>
        /// Lays out one caption in groupBox36 and, under it, its value label, as wide as its text:
        /// beside the caption the group has no room for the longest status names.
        /// </summary>
        private void SetStatusRow(System.Windows.Forms.Label caption, string captionName, string text, System.Windows.Forms.Label value, string valueName, int row)
        {
            this.SetLabel(caption, captionName, text, 12, 28 + row * 36, row * 2);
            value.AutoSize = true;
            value.Location = new System.Drawing.Point(24, 45 + row * 36);
            value.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            value.Name = valueName;
            value.TabIndex = row * 2 + 1;
            // Under Mono the default text rendering cuts off the underscores of the status names.
            value.UseCompatibleTextRendering = true;
            value.Text = "-----";
        }
    }
}
