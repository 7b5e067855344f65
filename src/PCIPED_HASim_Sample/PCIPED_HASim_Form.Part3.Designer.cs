namespace PCIPED_HASim_Sample
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class PCIPED_HASim_Form : Form
    {
        /// <summary>
        /// Sets layout and event wiring for the wireless, Mini/Go, Misc and device-config tabs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // btnEnableWifiConfigure
            // 
            this.btnEnableWifiConfigure.Location = new System.Drawing.Point(679, 245);
            this.btnEnableWifiConfigure.Margin = new System.Windows.Forms.Padding(2);
            this.btnEnableWifiConfigure.Name = "btnEnableWifiConfigure";
            this.btnEnableWifiConfigure.Size = new System.Drawing.Size(264, 34);
            this.btnEnableWifiConfigure.TabIndex = 14;
            this.btnEnableWifiConfigure.Text = "Enable Wireless Configure";
            this.btnEnableWifiConfigure.UseVisualStyleBackColor = false;
            this.btnEnableWifiConfigure.Click += new System.EventHandler(this.btnEnableWifiConfigure_Click);
            // 
            // btnWifiClearLog
            // 
            this.btnWifiClearLog.BackColor = Color.FromArgb(77, 77, 77);
            this.btnWifiClearLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnWifiClearLog.Location = new System.Drawing.Point(541, 281);
            this.btnWifiClearLog.Margin = new System.Windows.Forms.Padding(2);
            this.btnWifiClearLog.Name = "btnWifiClearLog";
            this.btnWifiClearLog.Size = new System.Drawing.Size(122, 34);
            this.btnWifiClearLog.TabIndex = 12;
            this.btnWifiClearLog.Text = "Clear Log";
            this.btnWifiClearLog.UseVisualStyleBackColor = false;
            this.btnWifiClearLog.Click += new System.EventHandler(this.btnWifiClearLog_Click);
            // 
            // grpHost
            // 
            this.grpHost.Controls.Add(this.grpDevice);
            this.grpHost.Controls.Add(this.grpHostType);
            this.grpHost.Location = new System.Drawing.Point(378, 6);
            this.grpHost.Margin = new System.Windows.Forms.Padding(2);
            this.grpHost.Name = "grpHost";
            this.grpHost.Padding = new System.Windows.Forms.Padding(2);
            this.grpHost.Size = new System.Drawing.Size(565, 232);
            this.grpHost.TabIndex = 10;
            this.grpHost.TabStop = false;
            this.grpHost.Text = "Wireless Host Configuration";
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.dpDeviceStaticIP);
            this.grpDevice.Controls.Add(this.label68);
            this.grpDevice.Controls.Add(this.cboWifiDevice);
            this.grpDevice.Controls.Add(this.btnSetSlaveDeviceConfig);
            this.grpDevice.Controls.Add(this.btnGetSlaveDeviceConfig);
            this.grpDevice.Controls.Add(this.txtDevicePort);
            this.grpDevice.Controls.Add(this.txtDeviceAddress);
            this.grpDevice.Controls.Add(this.lblDevicePort);
            this.grpDevice.Location = new System.Drawing.Point(16, 112);
            this.grpDevice.Margin = new System.Windows.Forms.Padding(2);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Padding = new System.Windows.Forms.Padding(2);
            this.grpDevice.Size = new System.Drawing.Size(548, 112);
            this.grpDevice.TabIndex = 7;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "Device";
            // 
            // dpDeviceStaticIP
            // 
            this.dpDeviceStaticIP.AutoSize = true;
            this.dpDeviceStaticIP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dpDeviceStaticIP.Location = new System.Drawing.Point(12, 22);
            this.dpDeviceStaticIP.Margin = new System.Windows.Forms.Padding(2);
            this.dpDeviceStaticIP.Name = "dpDeviceStaticIP";
            this.dpDeviceStaticIP.Size = new System.Drawing.Size(93, 22);
            this.dpDeviceStaticIP.TabIndex = 16;
            this.dpDeviceStaticIP.Text = "Static IP";
            this.dpDeviceStaticIP.UseVisualStyleBackColor = true;
            this.dpDeviceStaticIP.CheckedChanged += new System.EventHandler(this.dpDeviceStaticIP_CheckedChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label68.Location = new System.Drawing.Point(238, 21);
            this.label68.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(65, 18);
            this.label68.TabIndex = 14;
            this.label68.Text = "Setting:";
            // 
            // cboWifiDevice
            // 
            this.cboWifiDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWifiDevice.FormattingEnabled = true;
            this.cboWifiDevice.Items.AddRange(new object[] {
            "Static IPv4",
            "Gateway",
            "Subnet Mask"});
            this.cboWifiDevice.Location = new System.Drawing.Point(309, 15);
            this.cboWifiDevice.Margin = new System.Windows.Forms.Padding(2);
            this.cboWifiDevice.Name = "cboWifiDevice";
            this.cboWifiDevice.Size = new System.Drawing.Size(113, 26);
            this.cboWifiDevice.TabIndex = 13;
            this.cboWifiDevice.SelectedIndexChanged += new System.EventHandler(this.cboWifiDevice_SelectedIndexChanged);
            // 
            // btnSetSlaveDeviceConfig
            // 
            this.btnSetSlaveDeviceConfig.BackColor = Color.FromArgb(77, 77, 77);
            this.btnSetSlaveDeviceConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetSlaveDeviceConfig.Location = new System.Drawing.Point(460, 52);
            this.btnSetSlaveDeviceConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetSlaveDeviceConfig.Name = "btnSetSlaveDeviceConfig";
            this.btnSetSlaveDeviceConfig.Size = new System.Drawing.Size(72, 34);
            this.btnSetSlaveDeviceConfig.TabIndex = 12;
            this.btnSetSlaveDeviceConfig.Text = "Set";
            this.btnSetSlaveDeviceConfig.UseVisualStyleBackColor = false;
            this.btnSetSlaveDeviceConfig.Click += new System.EventHandler(this.btnSetSlaveDeviceConfig_Click);
            // 
            // btnGetSlaveDeviceConfig
            // 
            this.btnGetSlaveDeviceConfig.BackColor = Color.FromArgb(77, 77, 77);
            this.btnGetSlaveDeviceConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetSlaveDeviceConfig.Location = new System.Drawing.Point(461, 12);
            this.btnGetSlaveDeviceConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetSlaveDeviceConfig.Name = "btnGetSlaveDeviceConfig";
            this.btnGetSlaveDeviceConfig.Size = new System.Drawing.Size(72, 34);
            this.btnGetSlaveDeviceConfig.TabIndex = 11;
            this.btnGetSlaveDeviceConfig.Text = "Get";
            this.btnGetSlaveDeviceConfig.UseVisualStyleBackColor = false;
            this.btnGetSlaveDeviceConfig.Click += new System.EventHandler(this.btnGetSlaveDeviceConfig_Click);
            // 
            // txtDevicePort
            // 
            this.txtDevicePort.Location = new System.Drawing.Point(168, 18);
            this.txtDevicePort.Margin = new System.Windows.Forms.Padding(2);
            this.txtDevicePort.Name = "txtDevicePort";
            this.txtDevicePort.Size = new System.Drawing.Size(43, 24);
            this.txtDevicePort.TabIndex = 10;
            this.txtDevicePort.Text = "26";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Enabled = false;
            this.txtDeviceAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtDeviceAddress.Location = new System.Drawing.Point(12, 52);
            this.txtDeviceAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(409, 26);
            this.txtDeviceAddress.TabIndex = 6;
            this.txtDeviceAddress.TextChanged += new System.EventHandler(this.txtDeviceAddress_TextChanged);
            // 
            // lblDevicePort
            // 
            this.lblDevicePort.AutoSize = true;
            this.lblDevicePort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDevicePort.Location = new System.Drawing.Point(122, 22);
            this.lblDevicePort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDevicePort.Name = "lblDevicePort";
            this.lblDevicePort.Size = new System.Drawing.Size(45, 18);
            this.lblDevicePort.TabIndex = 9;
            this.lblDevicePort.Text = "Port:";
            // 
            // grpHostType
            // 
            this.grpHostType.Controls.Add(this.label45);
            this.grpHostType.Controls.Add(this.cboWifiHost);
            this.grpHostType.Controls.Add(this.txtHostPort);
            this.grpHostType.Controls.Add(this.btnSetSlaveHostConfig);
            this.grpHostType.Controls.Add(this.lblHostPort);
            this.grpHostType.Controls.Add(this.btnGetSlaveHostConfig);
            this.grpHostType.Controls.Add(this.txtHostID);
            this.grpHostType.Location = new System.Drawing.Point(19, 22);
            this.grpHostType.Margin = new System.Windows.Forms.Padding(2);
            this.grpHostType.Name = "grpHostType";
            this.grpHostType.Padding = new System.Windows.Forms.Padding(2);
            this.grpHostType.Size = new System.Drawing.Size(541, 88);
            this.grpHostType.TabIndex = 3;
            this.grpHostType.TabStop = false;
            this.grpHostType.Text = "Host Type";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(148, 28);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(49, 18);
            this.label45.TabIndex = 12;
            this.label45.Text = "Host:";
            // 
            // cboWifiHost
            // 
            this.cboWifiHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWifiHost.FormattingEnabled = true;
            this.cboWifiHost.Items.AddRange(new object[] {
            "Host IP",
            "Host Name",
            "Host Service"});
            this.cboWifiHost.Location = new System.Drawing.Point(211, 22);
            this.cboWifiHost.Margin = new System.Windows.Forms.Padding(2);
            this.cboWifiHost.Name = "cboWifiHost";
            this.cboWifiHost.Size = new System.Drawing.Size(135, 26);
            this.cboWifiHost.TabIndex = 11;
            // 
            // txtHostPort
            // 
            this.txtHostPort.Location = new System.Drawing.Point(60, 25);
            this.txtHostPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtHostPort.Name = "txtHostPort";
            this.txtHostPort.Size = new System.Drawing.Size(66, 24);
            this.txtHostPort.TabIndex = 8;
            this.txtHostPort.Text = "1122";
            // 
            // btnSetSlaveHostConfig
            // 
            this.btnSetSlaveHostConfig.BackColor = Color.FromArgb(77, 77, 77);
            this.btnSetSlaveHostConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetSlaveHostConfig.Location = new System.Drawing.Point(452, 46);
            this.btnSetSlaveHostConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetSlaveHostConfig.Name = "btnSetSlaveHostConfig";
            this.btnSetSlaveHostConfig.Size = new System.Drawing.Size(75, 34);
            this.btnSetSlaveHostConfig.TabIndex = 10;
            this.btnSetSlaveHostConfig.Text = "Set";
            this.btnSetSlaveHostConfig.UseVisualStyleBackColor = false;
            this.btnSetSlaveHostConfig.Click += new System.EventHandler(this.btnSetSlaveHostConfig_Click);
            // 
            // lblHostPort
            // 
            this.lblHostPort.AutoSize = true;
            this.lblHostPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHostPort.Location = new System.Drawing.Point(9, 31);
            this.lblHostPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHostPort.Name = "lblHostPort";
            this.lblHostPort.Size = new System.Drawing.Size(45, 18);
            this.lblHostPort.TabIndex = 7;
            this.lblHostPort.Text = "Port:";
            // 
            // btnGetSlaveHostConfig
            // 
            this.btnGetSlaveHostConfig.BackColor = Color.FromArgb(77, 77, 77);
            this.btnGetSlaveHostConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetSlaveHostConfig.Location = new System.Drawing.Point(452, 11);
            this.btnGetSlaveHostConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetSlaveHostConfig.Name = "btnGetSlaveHostConfig";
            this.btnGetSlaveHostConfig.Size = new System.Drawing.Size(75, 34);
            this.btnGetSlaveHostConfig.TabIndex = 9;
            this.btnGetSlaveHostConfig.Text = "Get";
            this.btnGetSlaveHostConfig.UseVisualStyleBackColor = false;
            this.btnGetSlaveHostConfig.Click += new System.EventHandler(this.btnGetSlaveHostConfig_Click);
            // 
            // txtHostID
            // 
            this.txtHostID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtHostID.Location = new System.Drawing.Point(10, 54);
            this.txtHostID.Margin = new System.Windows.Forms.Padding(2);
            this.txtHostID.Name = "txtHostID";
            this.txtHostID.Size = new System.Drawing.Size(409, 26);
            this.txtHostID.TabIndex = 6;
            // 
            // wifiLog
            // 
            this.wifiLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wifiLog.Location = new System.Drawing.Point(2, 319);
            this.wifiLog.Margin = new System.Windows.Forms.Padding(2);
            this.wifiLog.Name = "wifiLog";
            this.wifiLog.Size = new System.Drawing.Size(944, 189);
            this.wifiLog.TabIndex = 1;
            this.wifiLog.Text = "";
            // 
            // grpWifi
            // 
            this.grpWifi.Controls.Add(this.grpEAP);
            this.grpWifi.Controls.Add(this.btnSetWifi);
            this.grpWifi.Controls.Add(this.btnGetWifiSetting);
            this.grpWifi.Controls.Add(this.txtPassword);
            this.grpWifi.Controls.Add(this.lblPassword);
            this.grpWifi.Controls.Add(this.txtSSID);
            this.grpWifi.Controls.Add(this.lblSSID);
            this.grpWifi.Controls.Add(this.grpPersonal);
            this.grpWifi.Controls.Add(this.grpConnectionType);
            this.grpWifi.Location = new System.Drawing.Point(8, 6);
            this.grpWifi.Margin = new System.Windows.Forms.Padding(2);
            this.grpWifi.Name = "grpWifi";
            this.grpWifi.Padding = new System.Windows.Forms.Padding(2);
            this.grpWifi.Size = new System.Drawing.Size(364, 309);
            this.grpWifi.TabIndex = 0;
            this.grpWifi.TabStop = false;
            this.grpWifi.Text = "Access Point:";
            // 
            // grpEAP
            // 
            this.grpEAP.Controls.Add(this.txtUserName);
            this.grpEAP.Controls.Add(this.lblUserName);
            this.grpEAP.Controls.Add(this.cmbEAPMethod);
            this.grpEAP.Controls.Add(this.lblEAPMethod);
            this.grpEAP.Location = new System.Drawing.Point(152, 18);
            this.grpEAP.Margin = new System.Windows.Forms.Padding(2);
            this.grpEAP.Name = "grpEAP";
            this.grpEAP.Padding = new System.Windows.Forms.Padding(2);
            this.grpEAP.Size = new System.Drawing.Size(208, 110);
            this.grpEAP.TabIndex = 3;
            this.grpEAP.TabStop = false;
            this.grpEAP.Text = "EAP Security:";
            this.grpEAP.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtUserName.Location = new System.Drawing.Point(8, 74);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(193, 26);
            this.txtUserName.TabIndex = 8;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserName.Location = new System.Drawing.Point(16, 52);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(98, 18);
            this.lblUserName.TabIndex = 7;
            this.lblUserName.Text = "User Name:";
            // 
            // cmbEAPMethod
            // 
            this.cmbEAPMethod.FormattingEnabled = true;
            this.cmbEAPMethod.Items.AddRange(new object[] {
            "EAP-TLS",
            "EAP-TTLS",
            "EAP-TTLS-MSCHAPv2",
            "EAP-TTLS-PSK",
            "PEAP1-TLS",
            "PEAP1-MSCHAPv2",
            "PEAP1-PSK",
            "EAP-FAST"});
            this.cmbEAPMethod.Location = new System.Drawing.Point(68, 22);
            this.cmbEAPMethod.Margin = new System.Windows.Forms.Padding(2);
            this.cmbEAPMethod.Name = "cmbEAPMethod";
            this.cmbEAPMethod.Size = new System.Drawing.Size(135, 26);
            this.cmbEAPMethod.TabIndex = 6;
            // 
            // lblEAPMethod
            // 
            this.lblEAPMethod.AutoSize = true;
            this.lblEAPMethod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEAPMethod.Location = new System.Drawing.Point(16, 22);
            this.lblEAPMethod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEAPMethod.Name = "lblEAPMethod";
            this.lblEAPMethod.Size = new System.Drawing.Size(45, 18);
            this.lblEAPMethod.TabIndex = 5;
            this.lblEAPMethod.Text = "EAP:";
            // 
            // btnSetWifi
            // 
            this.btnSetWifi.BackColor = Color.FromArgb(77, 77, 77);
            this.btnSetWifi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetWifi.Location = new System.Drawing.Point(275, 252);
            this.btnSetWifi.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetWifi.Name = "btnSetWifi";
            this.btnSetWifi.Size = new System.Drawing.Size(78, 34);
            this.btnSetWifi.TabIndex = 8;
            this.btnSetWifi.Text = "Set";
            this.btnSetWifi.UseVisualStyleBackColor = false;
            this.btnSetWifi.Click += new System.EventHandler(this.btnSetWifiAccessPoint_Click);
            // 
            // btnGetWifiSetting
            // 
            this.btnGetWifiSetting.BackColor = Color.FromArgb(77, 77, 77);
            this.btnGetWifiSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetWifiSetting.Location = new System.Drawing.Point(11, 252);
            this.btnGetWifiSetting.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetWifiSetting.Name = "btnGetWifiSetting";
            this.btnGetWifiSetting.Size = new System.Drawing.Size(135, 34);
            this.btnGetWifiSetting.TabIndex = 7;
            this.btnGetWifiSetting.Text = "Get Settings";
            this.btnGetWifiSetting.UseVisualStyleBackColor = false;
            this.btnGetWifiSetting.Click += new System.EventHandler(this.btnGetWifiSetting_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPassword.Location = new System.Drawing.Point(11, 206);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(343, 26);
            this.txtPassword.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(8, 176);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(121, 18);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password/Key:";
            // 
            // txtSSID
            // 
            this.txtSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtSSID.Location = new System.Drawing.Point(61, 138);
            this.txtSSID.Margin = new System.Windows.Forms.Padding(2);
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(292, 26);
            this.txtSSID.TabIndex = 4;
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSSID.Location = new System.Drawing.Point(8, 138);
            this.lblSSID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(51, 18);
            this.lblSSID.TabIndex = 3;
            this.lblSSID.Text = "SSID:";
            // 
            // grpPersonal
            // 
            this.grpPersonal.Controls.Add(this.radioWPA2);
            this.grpPersonal.Controls.Add(this.radioWEP);
            this.grpPersonal.Controls.Add(this.radioOpen);
            this.grpPersonal.Location = new System.Drawing.Point(151, 22);
            this.grpPersonal.Margin = new System.Windows.Forms.Padding(2);
            this.grpPersonal.Name = "grpPersonal";
            this.grpPersonal.Padding = new System.Windows.Forms.Padding(2);
            this.grpPersonal.Size = new System.Drawing.Size(208, 110);
            this.grpPersonal.TabIndex = 2;
            this.grpPersonal.TabStop = false;
            this.grpPersonal.Text = "Security:";
            // 
            // radioWPA2
            // 
            this.radioWPA2.AutoSize = true;
            this.radioWPA2.Checked = true;
            this.radioWPA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWPA2.Location = new System.Drawing.Point(8, 76);
            this.radioWPA2.Margin = new System.Windows.Forms.Padding(2);
            this.radioWPA2.Name = "radioWPA2";
            this.radioWPA2.Size = new System.Drawing.Size(75, 22);
            this.radioWPA2.TabIndex = 2;
            this.radioWPA2.TabStop = true;
            this.radioWPA2.Text = "WPA2";
            this.radioWPA2.UseVisualStyleBackColor = true;
            // 
            // radioWEP
            // 
            this.radioWEP.AutoSize = true;
            this.radioWEP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWEP.Location = new System.Drawing.Point(8, 49);
            this.radioWEP.Margin = new System.Windows.Forms.Padding(2);
            this.radioWEP.Name = "radioWEP";
            this.radioWEP.Size = new System.Drawing.Size(67, 22);
            this.radioWEP.TabIndex = 1;
            this.radioWEP.Text = "WEP";
            this.radioWEP.UseVisualStyleBackColor = true;
            // 
            // radioOpen
            // 
            this.radioOpen.AutoSize = true;
            this.radioOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioOpen.Location = new System.Drawing.Point(8, 22);
            this.radioOpen.Margin = new System.Windows.Forms.Padding(2);
            this.radioOpen.Name = "radioOpen";
            this.radioOpen.Size = new System.Drawing.Size(69, 22);
            this.radioOpen.TabIndex = 0;
            this.radioOpen.Text = "Open";
            this.radioOpen.UseVisualStyleBackColor = true;
            // 
            // grpConnectionType
            // 
            this.grpConnectionType.Controls.Add(this.radioEnterprise);
            this.grpConnectionType.Controls.Add(this.radioPersonal);
            this.grpConnectionType.Location = new System.Drawing.Point(5, 21);
            this.grpConnectionType.Margin = new System.Windows.Forms.Padding(2);
            this.grpConnectionType.Name = "grpConnectionType";
            this.grpConnectionType.Padding = new System.Windows.Forms.Padding(2);
            this.grpConnectionType.Size = new System.Drawing.Size(139, 110);
            this.grpConnectionType.TabIndex = 1;
            this.grpConnectionType.TabStop = false;
            this.grpConnectionType.Text = "Type:";
            // 
            // radioEnterprise
            // 
            this.radioEnterprise.AutoSize = true;
            this.radioEnterprise.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioEnterprise.Location = new System.Drawing.Point(8, 49);
            this.radioEnterprise.Margin = new System.Windows.Forms.Padding(2);
            this.radioEnterprise.Name = "radioEnterprise";
            this.radioEnterprise.Size = new System.Drawing.Size(106, 22);
            this.radioEnterprise.TabIndex = 1;
            this.radioEnterprise.Text = "Enterprise";
            this.radioEnterprise.UseVisualStyleBackColor = true;
            this.radioEnterprise.CheckedChanged += new System.EventHandler(this.radioEnterprise_CheckedChanged);
            // 
            // radioPersonal
            // 
            this.radioPersonal.AutoSize = true;
            this.radioPersonal.Checked = true;
            this.radioPersonal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioPersonal.Location = new System.Drawing.Point(8, 22);
            this.radioPersonal.Margin = new System.Windows.Forms.Padding(2);
            this.radioPersonal.Name = "radioPersonal";
            this.radioPersonal.Size = new System.Drawing.Size(96, 22);
            this.radioPersonal.TabIndex = 0;
            this.radioPersonal.TabStop = true;
            this.radioPersonal.Text = "Personal";
            this.radioPersonal.UseVisualStyleBackColor = true;
            this.radioPersonal.CheckedChanged += new System.EventHandler(this.radioPersonal_CheckedChanged);
            // 
            // tabDynaProMini
            // 
            this.tabDynaProMini.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabDynaProMini.Controls.Add(this.groupBox1);
            this.tabDynaProMini.Controls.Add(this.richtxtDynaProMini);
            this.tabDynaProMini.Controls.Add(this.groupBox30);
            this.tabDynaProMini.Location = new System.Drawing.Point(4, 37);
            this.tabDynaProMini.Margin = new System.Windows.Forms.Padding(2);
            this.tabDynaProMini.Name = "tabDynaProMini";
            this.tabDynaProMini.Padding = new System.Windows.Forms.Padding(2);
            this.tabDynaProMini.Size = new System.Drawing.Size(948, 510);
            this.tabDynaProMini.TabIndex = 9;
            this.tabDynaProMini.Text = "DynaPro Mini/Go";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtReqPINDGP_PAN);
            this.groupBox1.Controls.Add(this.cmbReqPINDGP_Format);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.chkReqPINDPG_UsePAN);
            this.groupBox1.Controls.Add(this.chkReqPINDPG_VerifyPIn);
            this.groupBox1.Controls.Add(this.cmbReqPINDGP_Mode);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.cmbReqPINDPG_Beep);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.txtReqPINDPG_MIN);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.txtReqPINDPG_MAX);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.txtReqPINDPG_Time);
            this.groupBox1.Controls.Add(this.lblReqPinTime);
            this.groupBox1.Controls.Add(this.btnRequestPIN_DPG);
            this.groupBox1.Location = new System.Drawing.Point(344, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 80);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Request PIN (DPG)";
            // 
            // txtReqPINDGP_PAN
            // 
            this.txtReqPINDGP_PAN.Location = new System.Drawing.Point(443, 52);
            this.txtReqPINDGP_PAN.Margin = new System.Windows.Forms.Padding(4);
            this.txtReqPINDGP_PAN.MaxLength = 12;
            this.txtReqPINDGP_PAN.Name = "txtReqPINDGP_PAN";
            this.txtReqPINDGP_PAN.Size = new System.Drawing.Size(137, 24);
            this.txtReqPINDGP_PAN.TabIndex = 100;
            this.txtReqPINDGP_PAN.Text = "1234567890";
            // 
            // cmbReqPINDGP_Format
            // 
            this.cmbReqPINDGP_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReqPINDGP_Format.FormattingEnabled = true;
            this.cmbReqPINDGP_Format.Items.AddRange(new object[] {
            "ISO 0",
            "ISO 3"});
            this.cmbReqPINDGP_Format.Location = new System.Drawing.Point(339, 15);
            this.cmbReqPINDGP_Format.Name = "cmbReqPINDGP_Format";
            this.cmbReqPINDGP_Format.Size = new System.Drawing.Size(75, 26);
            this.cmbReqPINDGP_Format.TabIndex = 113;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(275, 18);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 18);
            this.label24.TabIndex = 112;
            this.label24.Text = "Format";
            // 
            // chkReqPINDPG_UsePAN
            // 
            this.chkReqPINDPG_UsePAN.AutoSize = true;
            this.chkReqPINDPG_UsePAN.ForeColor = System.Drawing.Color.Black;
            this.chkReqPINDPG_UsePAN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReqPINDPG_UsePAN.Location = new System.Drawing.Point(382, 53);
            this.chkReqPINDPG_UsePAN.Name = "chkReqPINDPG_UsePAN";
            this.chkReqPINDPG_UsePAN.Size = new System.Drawing.Size(63, 22);
            this.chkReqPINDPG_UsePAN.TabIndex = 111;
            this.chkReqPINDPG_UsePAN.Text = "PAN";
            this.chkReqPINDPG_UsePAN.UseVisualStyleBackColor = true;
            // 
            // chkReqPINDPG_VerifyPIn
            // 
            this.chkReqPINDPG_VerifyPIn.AutoSize = true;
            this.chkReqPINDPG_VerifyPIn.ForeColor = System.Drawing.Color.Black;
            this.chkReqPINDPG_VerifyPIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkReqPINDPG_VerifyPIn.Location = new System.Drawing.Point(279, 54);
            this.chkReqPINDPG_VerifyPIn.Name = "chkReqPINDPG_VerifyPIn";
            this.chkReqPINDPG_VerifyPIn.Size = new System.Drawing.Size(99, 22);
            this.chkReqPINDPG_VerifyPIn.TabIndex = 110;
            this.chkReqPINDPG_VerifyPIn.Text = "VerifyPIN";
            this.chkReqPINDPG_VerifyPIn.UseVisualStyleBackColor = true;
            // 
            // cmbReqPINDGP_Mode
            // 
            this.cmbReqPINDGP_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReqPINDGP_Mode.FormattingEnabled = true;
            this.cmbReqPINDGP_Mode.Items.AddRange(new object[] {
            "Enter PIN",
            "Reenter PIN",
            "Verify PIN"});
            this.cmbReqPINDGP_Mode.Location = new System.Drawing.Point(476, 15);
            this.cmbReqPINDGP_Mode.Name = "cmbReqPINDGP_Mode";
            this.cmbReqPINDGP_Mode.Size = new System.Drawing.Size(104, 26);
            this.cmbReqPINDGP_Mode.TabIndex = 109;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(423, 18);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 18);
            this.label37.TabIndex = 108;
            this.label37.Text = "Mode:";
            // 
            // cmbReqPINDPG_Beep
            // 
            this.cmbReqPINDPG_Beep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReqPINDPG_Beep.FormattingEnabled = true;
            this.cmbReqPINDPG_Beep.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.cmbReqPINDPG_Beep.Location = new System.Drawing.Point(155, 51);
            this.cmbReqPINDPG_Beep.Name = "cmbReqPINDPG_Beep";
            this.cmbReqPINDPG_Beep.Size = new System.Drawing.Size(39, 26);
            this.cmbReqPINDPG_Beep.TabIndex = 107;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(103, 54);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(51, 18);
            this.label38.TabIndex = 106;
            this.label38.Text = "Beep:";
            // 
            // txtReqPINDPG_MIN
            // 
            this.txtReqPINDPG_MIN.Location = new System.Drawing.Point(249, 52);
            this.txtReqPINDPG_MIN.Margin = new System.Windows.Forms.Padding(4);
            this.txtReqPINDPG_MIN.Name = "txtReqPINDPG_MIN";
            this.txtReqPINDPG_MIN.Size = new System.Drawing.Size(23, 24);
            this.txtReqPINDPG_MIN.TabIndex = 104;
            this.txtReqPINDPG_MIN.Text = "4";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label39.Location = new System.Drawing.Point(197, 55);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(40, 18);
            this.label39.TabIndex = 105;
            this.label39.Text = "Min:";
            // 
            // txtReqPINDPG_MAX
            // 
            this.txtReqPINDPG_MAX.Location = new System.Drawing.Point(249, 15);
            this.txtReqPINDPG_MAX.Margin = new System.Windows.Forms.Padding(4);
            this.txtReqPINDPG_MAX.Name = "txtReqPINDPG_MAX";
            this.txtReqPINDPG_MAX.Size = new System.Drawing.Size(23, 24);
            this.txtReqPINDPG_MAX.TabIndex = 102;
            this.txtReqPINDPG_MAX.Text = "8";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label43.Location = new System.Drawing.Point(197, 20);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(44, 18);
            this.label43.TabIndex = 103;
            this.label43.Text = "Max:";
            // 
            // txtReqPINDPG_Time
            // 
            this.txtReqPINDPG_Time.Location = new System.Drawing.Point(155, 15);
            this.txtReqPINDPG_Time.Margin = new System.Windows.Forms.Padding(4);
            this.txtReqPINDPG_Time.Name = "txtReqPINDPG_Time";
            this.txtReqPINDPG_Time.Size = new System.Drawing.Size(29, 24);
            this.txtReqPINDPG_Time.TabIndex = 100;
            this.txtReqPINDPG_Time.Text = "20";
            // 
            // lblReqPinTime
            // 
            this.lblReqPinTime.AutoSize = true;
            this.lblReqPinTime.ForeColor = System.Drawing.Color.Black;
            this.lblReqPinTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblReqPinTime.Location = new System.Drawing.Point(103, 18);
            this.lblReqPinTime.Name = "lblReqPinTime";
            this.lblReqPinTime.Size = new System.Drawing.Size(50, 18);
            this.lblReqPinTime.TabIndex = 101;
            this.lblReqPinTime.Text = "Time:";
            // 
            // btnRequestPIN_DPG
            // 
            this.btnRequestPIN_DPG.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnRequestPIN_DPG.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRequestPIN_DPG.FlatAppearance.BorderSize = 0;
            this.btnRequestPIN_DPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnRequestPIN_DPG.ForeColor = System.Drawing.Color.White;
            this.btnRequestPIN_DPG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRequestPIN_DPG.Location = new System.Drawing.Point(7, 34);
            this.btnRequestPIN_DPG.Margin = new System.Windows.Forms.Padding(4);
            this.btnRequestPIN_DPG.Name = "btnRequestPIN_DPG";
            this.btnRequestPIN_DPG.Size = new System.Drawing.Size(89, 33);
            this.btnRequestPIN_DPG.TabIndex = 100;
            this.btnRequestPIN_DPG.Text = "Req PIN";
            this.btnRequestPIN_DPG.UseVisualStyleBackColor = false;
            this.btnRequestPIN_DPG.Click += new System.EventHandler(this.btnRequestPIN_DPG_Click);
            // 
            // richtxtDynaProMini
            // 
            this.richtxtDynaProMini.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.richtxtDynaProMini.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richtxtDynaProMini.Location = new System.Drawing.Point(2, 289);
            this.richtxtDynaProMini.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtDynaProMini.Name = "richtxtDynaProMini";
            this.richtxtDynaProMini.Size = new System.Drawing.Size(944, 219);
            this.richtxtDynaProMini.TabIndex = 95;
            this.richtxtDynaProMini.Text = "";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.labelDynaProMiniBthName);
            this.groupBox30.Controls.Add(this.btnSetDynaProMiniBthName);
            this.groupBox30.Controls.Add(this.txtDynaProMiniBthName);
            this.groupBox30.Location = new System.Drawing.Point(2, 16);
            this.groupBox30.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox30.Size = new System.Drawing.Size(301, 101);
            this.groupBox30.TabIndex = 93;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Name";
            // 
            // labelDynaProMiniBthName
            // 
            this.labelDynaProMiniBthName.AutoSize = true;
            this.labelDynaProMiniBthName.Location = new System.Drawing.Point(22, 20);
            this.labelDynaProMiniBthName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDynaProMiniBthName.Name = "labelDynaProMiniBthName";
            this.labelDynaProMiniBthName.Size = new System.Drawing.Size(190, 18);
            this.labelDynaProMiniBthName.TabIndex = 92;
            this.labelDynaProMiniBthName.Text = "Bluetooth Device Name:";
            // 
            // btnSetDynaProMiniBthName
            // 
            this.btnSetDynaProMiniBthName.BackColor = Color.FromArgb(77, 77, 77);
            this.btnSetDynaProMiniBthName.ForeColor = System.Drawing.Color.White;
            this.btnSetDynaProMiniBthName.Location = new System.Drawing.Point(24, 62);
            this.btnSetDynaProMiniBthName.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetDynaProMiniBthName.Name = "btnSetDynaProMiniBthName";
            this.btnSetDynaProMiniBthName.Size = new System.Drawing.Size(121, 30);
            this.btnSetDynaProMiniBthName.TabIndex = 90;
            this.btnSetDynaProMiniBthName.Text = "Set Name";
            this.btnSetDynaProMiniBthName.UseVisualStyleBackColor = false;
            this.btnSetDynaProMiniBthName.Click += new System.EventHandler(this.btnSetDynaProMiniBthName_Click);
            // 
            // txtDynaProMiniBthName
            // 
            this.txtDynaProMiniBthName.Location = new System.Drawing.Point(25, 39);
            this.txtDynaProMiniBthName.Margin = new System.Windows.Forms.Padding(2);
            this.txtDynaProMiniBthName.Name = "txtDynaProMiniBthName";
            this.txtDynaProMiniBthName.Size = new System.Drawing.Size(244, 24);
            this.txtDynaProMiniBthName.TabIndex = 91;
            // 
            // tabMisc
            // 
            this.tabMisc.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabMisc.Controls.Add(this.btnSelectBill);
            this.tabMisc.Controls.Add(this.chkGetRespData);
            this.tabMisc.Controls.Add(this.btnSelectTable);
            this.tabMisc.Controls.Add(this.btnClear);
            this.tabMisc.Controls.Add(this.txtRawCmd);
            this.tabMisc.Controls.Add(this.richTextMisc);
            this.tabMisc.Controls.Add(this.btnSendRawCmd);
            this.tabMisc.Controls.Add(this.btnGetConfig);
            this.tabMisc.Controls.Add(this.grpClearTextEntry);
            this.tabMisc.Controls.Add(this.groupBoxConfigBitmap);
            this.tabMisc.Controls.Add(this.grpSigCap);
            this.tabMisc.Location = new System.Drawing.Point(4, 37);
            this.tabMisc.Margin = new System.Windows.Forms.Padding(4);
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Size = new System.Drawing.Size(948, 510);
            this.tabMisc.TabIndex = 8;
            this.tabMisc.Text = "Misc";
            // 
            // chkGetRespData
            // 
            this.chkGetRespData.AutoSize = true;
            this.chkGetRespData.Location = new System.Drawing.Point(718, 215);
            this.chkGetRespData.Margin = new System.Windows.Forms.Padding(2);
            this.chkGetRespData.Name = "chkGetRespData";
            this.chkGetRespData.Size = new System.Drawing.Size(131, 22);
            this.chkGetRespData.TabIndex = 98;
            this.chkGetRespData.Text = "GetRespData";
            this.chkGetRespData.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(876, 242);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 32);
            this.btnClear.TabIndex = 97;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClearMiscText_Click);
            // 
            // txtRawCmd
            // 
            this.txtRawCmd.BackColor = System.Drawing.SystemColors.Window;
            this.txtRawCmd.Location = new System.Drawing.Point(5, 248);
            this.txtRawCmd.Margin = new System.Windows.Forms.Padding(4);
            this.txtRawCmd.Name = "txtRawCmd";
            this.txtRawCmd.Size = new System.Drawing.Size(696, 24);
            this.txtRawCmd.TabIndex = 96;
            // 
            // richTextMisc
            // 
            this.richTextMisc.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.richTextMisc.Location = new System.Drawing.Point(-1, 281);
            this.richTextMisc.Margin = new System.Windows.Forms.Padding(4);
            this.richTextMisc.Name = "richTextMisc";
            this.richTextMisc.Size = new System.Drawing.Size(936, 219);
            this.richTextMisc.TabIndex = 92;
            this.richTextMisc.Text = "";
            // 
            // btnSendRawCmd
            // 
            this.btnSendRawCmd.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnSendRawCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendRawCmd.ForeColor = System.Drawing.Color.White;
            this.btnSendRawCmd.Location = new System.Drawing.Point(711, 242);
            this.btnSendRawCmd.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendRawCmd.Name = "btnSendRawCmd";
            this.btnSendRawCmd.Size = new System.Drawing.Size(165, 32);
            this.btnSendRawCmd.TabIndex = 95;
            this.btnSendRawCmd.Text = "Send Raw Command";
            this.btnSendRawCmd.UseVisualStyleBackColor = false;
            this.btnSendRawCmd.Click += new System.EventHandler(this.btnSendRawCmd_Click);
            // 
            // btnGetConfig
            // 
            this.btnGetConfig.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnGetConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetConfig.ForeColor = System.Drawing.Color.White;
            this.btnGetConfig.Location = new System.Drawing.Point(769, 12);
            this.btnGetConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetConfig.Name = "btnGetConfig";
            this.btnGetConfig.Size = new System.Drawing.Size(169, 48);
            this.btnGetConfig.TabIndex = 94;
            this.btnGetConfig.Text = "Get Device Configuration";
            this.btnGetConfig.UseVisualStyleBackColor = false;
            this.btnGetConfig.Click += new System.EventHandler(this.btnGetConfig_Click);
            // 
            // grpClearTextEntry
            // 
            this.grpClearTextEntry.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.grpClearTextEntry.Controls.Add(this.btnclesrtextdata);
            this.grpClearTextEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClearTextEntry.ForeColor = System.Drawing.Color.Black;
            this.grpClearTextEntry.Location = new System.Drawing.Point(384, 130);
            this.grpClearTextEntry.Margin = new System.Windows.Forms.Padding(4);
            this.grpClearTextEntry.Name = "grpClearTextEntry";
            this.grpClearTextEntry.Padding = new System.Windows.Forms.Padding(4);
            this.grpClearTextEntry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpClearTextEntry.Size = new System.Drawing.Size(224, 65);
            this.grpClearTextEntry.TabIndex = 91;
            this.grpClearTextEntry.TabStop = false;
            this.grpClearTextEntry.Text = "Display Clear Text Data";
            // 
            // groupBoxConfigBitmap
            // 
            this.groupBoxConfigBitmap.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.groupBoxConfigBitmap.Controls.Add(this.label42);
            this.groupBoxConfigBitmap.Controls.Add(this.label41);
            this.groupBoxConfigBitmap.Controls.Add(this.txtDisplayInterval);
            this.groupBoxConfigBitmap.Controls.Add(this.txtBannerSequence);
            this.groupBoxConfigBitmap.Controls.Add(this.btnRotateBanner);
            this.groupBoxConfigBitmap.Controls.Add(this.btnSetSlot);
            this.groupBoxConfigBitmap.Controls.Add(this.label46);
            this.groupBoxConfigBitmap.Controls.Add(this.num_imgslot);
            this.groupBoxConfigBitmap.Controls.Add(this.btn_SendBitmap);
            this.groupBoxConfigBitmap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConfigBitmap.ForeColor = System.Drawing.Color.Black;
            this.groupBoxConfigBitmap.Location = new System.Drawing.Point(384, 4);
            this.groupBoxConfigBitmap.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxConfigBitmap.Name = "groupBoxConfigBitmap";
            this.groupBoxConfigBitmap.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxConfigBitmap.Size = new System.Drawing.Size(319, 119);
            this.groupBoxConfigBitmap.TabIndex = 90;
            this.groupBoxConfigBitmap.TabStop = false;
            this.groupBoxConfigBitmap.Text = "Bitmap Config";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(242, 38);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(62, 17);
            this.label42.TabIndex = 90;
            this.label42.Text = "Interval";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(161, 38);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 17);
            this.label41.TabIndex = 89;
            this.label41.Text = "Sequence";
            // 
            // txtDisplayInterval
            // 
            this.txtDisplayInterval.Location = new System.Drawing.Point(245, 58);
            this.txtDisplayInterval.Margin = new System.Windows.Forms.Padding(2);
            this.txtDisplayInterval.Name = "txtDisplayInterval";
            this.txtDisplayInterval.Size = new System.Drawing.Size(56, 23);
            this.txtDisplayInterval.TabIndex = 88;
            this.txtDisplayInterval.Text = "2000";
            // 
            // txtBannerSequence
            // 
            this.txtBannerSequence.Location = new System.Drawing.Point(162, 58);
            this.txtBannerSequence.Margin = new System.Windows.Forms.Padding(2);
            this.txtBannerSequence.Name = "txtBannerSequence";
            this.txtBannerSequence.Size = new System.Drawing.Size(79, 23);
            this.txtBannerSequence.TabIndex = 87;
            this.txtBannerSequence.Text = "1;2";
            // 
            // btnRotateBanner
            // 
            this.btnRotateBanner.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnRotateBanner.ForeColor = System.Drawing.Color.White;
            this.btnRotateBanner.Location = new System.Drawing.Point(162, 80);
            this.btnRotateBanner.Margin = new System.Windows.Forms.Padding(2);
            this.btnRotateBanner.Name = "btnRotateBanner";
            this.btnRotateBanner.Size = new System.Drawing.Size(144, 30);
            this.btnRotateBanner.TabIndex = 86;
            this.btnRotateBanner.Text = "RotateBanner";
            this.btnRotateBanner.UseVisualStyleBackColor = false;
            this.btnRotateBanner.Click += new System.EventHandler(this.btnRotateBanner_Click);
            // 
            // btnSetSlot
            // 
            this.btnSetSlot.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnSetSlot.ForeColor = System.Drawing.Color.White;
            this.btnSetSlot.Location = new System.Drawing.Point(18, 80);
            this.btnSetSlot.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetSlot.Name = "btnSetSlot";
            this.btnSetSlot.Size = new System.Drawing.Size(129, 31);
            this.btnSetSlot.TabIndex = 85;
            this.btnSetSlot.Text = "Set Slot";
            this.btnSetSlot.UseVisualStyleBackColor = false;
            this.btnSetSlot.Click += new System.EventHandler(this.btnSetSlot_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(25, 25);
            this.label46.Margin = new System.Windows.Forms.Padding(4);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(36, 17);
            this.label46.TabIndex = 84;
            this.label46.Text = "Slot";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_imgslot
            // 
            this.num_imgslot.Location = new System.Drawing.Point(79, 22);
            this.num_imgslot.Margin = new System.Windows.Forms.Padding(4);
            this.num_imgslot.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.num_imgslot.Name = "num_imgslot";
            this.num_imgslot.Size = new System.Drawing.Size(42, 23);
            this.num_imgslot.TabIndex = 83;
            this.num_imgslot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_imgslot.ValueChanged += new System.EventHandler(this.num_imgslot_ValueChanged);
            // 
            // btn_SendBitmap
            // 
            this.btn_SendBitmap.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btn_SendBitmap.ForeColor = System.Drawing.Color.White;
            this.btn_SendBitmap.Location = new System.Drawing.Point(18, 48);
            this.btn_SendBitmap.Margin = new System.Windows.Forms.Padding(4);
            this.btn_SendBitmap.Name = "btn_SendBitmap";
            this.btn_SendBitmap.Size = new System.Drawing.Size(129, 31);
            this.btn_SendBitmap.TabIndex = 82;
            this.btn_SendBitmap.Text = "Send Image";
            this.btn_SendBitmap.UseVisualStyleBackColor = false;
            this.btn_SendBitmap.Click += new System.EventHandler(this.btn_SendBitmap_Click);
            // 
            // grpSigCap
            // 
            this.grpSigCap.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.grpSigCap.Controls.Add(this.btnSignatureCapture);
            this.grpSigCap.Controls.Add(this.sigpanel);
            this.grpSigCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSigCap.ForeColor = System.Drawing.Color.Black;
            this.grpSigCap.Location = new System.Drawing.Point(5, 4);
            this.grpSigCap.Margin = new System.Windows.Forms.Padding(4);
            this.grpSigCap.Name = "grpSigCap";
            this.grpSigCap.Padding = new System.Windows.Forms.Padding(4);
            this.grpSigCap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSigCap.Size = new System.Drawing.Size(368, 236);
            this.grpSigCap.TabIndex = 81;
            this.grpSigCap.TabStop = false;
            this.grpSigCap.Text = "Signature";
            // 
            // btnSignatureCapture
            // 
            this.btnSignatureCapture.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnSignatureCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignatureCapture.ForeColor = System.Drawing.Color.White;
            this.btnSignatureCapture.Location = new System.Drawing.Point(238, 196);
            this.btnSignatureCapture.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignatureCapture.Name = "btnSignatureCapture";
            this.btnSignatureCapture.Size = new System.Drawing.Size(108, 32);
            this.btnSignatureCapture.TabIndex = 0;
            this.btnSignatureCapture.Text = "Capture";
            this.btnSignatureCapture.UseVisualStyleBackColor = false;
            this.btnSignatureCapture.Click += new System.EventHandler(this.btnSignatureCapture_Click);
            // 
            // sigpanel
            // 
            this.sigpanel.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.sigpanel.ForeColor = System.Drawing.Color.Black;
            this.sigpanel.Location = new System.Drawing.Point(11, 20);
            this.sigpanel.Margin = new System.Windows.Forms.Padding(4);
            this.sigpanel.Name = "sigpanel";
            this.sigpanel.Size = new System.Drawing.Size(332, 172);
            this.sigpanel.TabIndex = 1;
            this.sigpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.sigpanel_Paint);
            // 
            // tabDeviceConfig
            // 
            this.tabDeviceConfig.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.tabDeviceConfig.Controls.Add(this.richtxtConfig);
            this.tabDeviceConfig.Controls.Add(this.groupBoxTokenReversal);
            this.tabDeviceConfig.Controls.Add(this.groupBox32);
            this.tabDeviceConfig.Controls.Add(this.groupBox18);
            this.tabDeviceConfig.Location = new System.Drawing.Point(4, 37);
            this.tabDeviceConfig.Margin = new System.Windows.Forms.Padding(4);
            this.tabDeviceConfig.Name = "tabDeviceConfig";
            this.tabDeviceConfig.Size = new System.Drawing.Size(948, 510);
            this.tabDeviceConfig.TabIndex = 7;
            this.tabDeviceConfig.Text = "Config Device";
            // 
            // richtxtConfig
            // 
            this.richtxtConfig.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.richtxtConfig.Location = new System.Drawing.Point(2, 171);
            this.richtxtConfig.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtConfig.Name = "richtxtConfig";
            this.richtxtConfig.Size = new System.Drawing.Size(936, 329);
            this.richtxtConfig.TabIndex = 85;
            this.richtxtConfig.Text = "";
            // 
            // groupBoxTokenReversal
            // 
            this.groupBoxTokenReversal.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.groupBoxTokenReversal.Controls.Add(this.BtnGetAMKInfo);
            this.groupBoxTokenReversal.ForeColor = System.Drawing.Color.Black;
            this.groupBoxTokenReversal.Location = new System.Drawing.Point(600, 14);
            this.groupBoxTokenReversal.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxTokenReversal.Name = "groupBoxTokenReversal";
            this.groupBoxTokenReversal.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxTokenReversal.Size = new System.Drawing.Size(341, 149);
            this.groupBoxTokenReversal.TabIndex = 88;
            this.groupBoxTokenReversal.TabStop = false;
            this.groupBoxTokenReversal.Text = "Key Info";
            // 
            // groupBox32
            // 
            this.groupBox32.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.groupBox32.Controls.Add(this.label36);
            this.groupBox32.Controls.Add(this.label35);
            this.groupBox32.Controls.Add(this.label34);
            this.groupBox32.Controls.Add(this.label33);
            this.groupBox32.Controls.Add(this.label31);
            this.groupBox32.Controls.Add(this.label29);
            this.groupBox32.Controls.Add(this.label23);
            this.groupBox32.Controls.Add(this.textSlot6);
            this.groupBox32.Controls.Add(this.btnGetBINtable);
            this.groupBox32.Controls.Add(this.textSlot3);
            this.groupBox32.Controls.Add(this.btnSetBINtable);
            this.groupBox32.Controls.Add(this.textSlot5);
            this.groupBox32.Controls.Add(this.textSlot4);
            this.groupBox32.Controls.Add(this.textSlot2);
            this.groupBox32.Controls.Add(this.textSlot1);
            this.groupBox32.ForeColor = System.Drawing.Color.Black;
            this.groupBox32.Location = new System.Drawing.Point(2, 0);
            this.groupBox32.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox32.Size = new System.Drawing.Size(404, 162);
            this.groupBox32.TabIndex = 87;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Get/ Set BIN table";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(216, 95);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(36, 18);
            this.label36.TabIndex = 98;
            this.label36.Text = " # 6";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(216, 66);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 18);
            this.label35.TabIndex = 97;
            this.label35.Text = " # 5";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(215, 41);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(36, 18);
            this.label34.TabIndex = 96;
            this.label34.Text = " # 4";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(2, 95);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(36, 18);
            this.label33.TabIndex = 95;
            this.label33.Text = " # 3";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(2, 66);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 18);
            this.label31.TabIndex = 94;
            this.label31.Text = " # 2";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(2, 42);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(36, 18);
            this.label29.TabIndex = 93;
            this.label29.Text = " # 1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 16);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 18);
            this.label23.TabIndex = 92;
            this.label23.Text = "Slot Number:";
            // 
            // textSlot6
            // 
            this.textSlot6.Location = new System.Drawing.Point(256, 91);
            this.textSlot6.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot6.Name = "textSlot6";
            this.textSlot6.Size = new System.Drawing.Size(142, 24);
            this.textSlot6.TabIndex = 91;
            this.textSlot6.Text = "00 00 00 00 00 00";
            // 
            // textSlot3
            // 
            this.textSlot3.Location = new System.Drawing.Point(44, 91);
            this.textSlot3.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot3.Name = "textSlot3";
            this.textSlot3.Size = new System.Drawing.Size(168, 24);
            this.textSlot3.TabIndex = 90;
            this.textSlot3.Text = "00 00 00 00 00 00";
            // 
            // textSlot5
            // 
            this.textSlot5.Location = new System.Drawing.Point(256, 62);
            this.textSlot5.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot5.Name = "textSlot5";
            this.textSlot5.Size = new System.Drawing.Size(142, 24);
            this.textSlot5.TabIndex = 89;
            this.textSlot5.Text = "00 00 00 00 00 00";
            // 
            // textSlot4
            // 
            this.textSlot4.Location = new System.Drawing.Point(252, 32);
            this.textSlot4.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot4.Name = "textSlot4";
            this.textSlot4.Size = new System.Drawing.Size(142, 24);
            this.textSlot4.TabIndex = 88;
            this.textSlot4.Text = "00 00 00 00 00 00";
            // 
            // textSlot2
            // 
            this.textSlot2.Location = new System.Drawing.Point(44, 62);
            this.textSlot2.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot2.Name = "textSlot2";
            this.textSlot2.Size = new System.Drawing.Size(168, 24);
            this.textSlot2.TabIndex = 87;
            this.textSlot2.Text = "36 30 33 36 32 38";
            // 
            // textSlot1
            // 
            this.textSlot1.Location = new System.Drawing.Point(44, 38);
            this.textSlot1.Margin = new System.Windows.Forms.Padding(4);
            this.textSlot1.Name = "textSlot1";
            this.textSlot1.Size = new System.Drawing.Size(168, 24);
            this.textSlot1.TabIndex = 86;
            this.textSlot1.Text = "33 30 38 36 31 36 ";
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.groupBox18.Controls.Add(this.btnGetBootInfo);
            this.groupBox18.Controls.Add(this.btnDeviceReset);
            this.groupBox18.Controls.Add(this.btnGetKernelInfo);
            this.groupBox18.Controls.Add(this.btnUpdateDevice);
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox18.ForeColor = System.Drawing.Color.Black;
            this.groupBox18.Location = new System.Drawing.Point(416, 4);
            this.groupBox18.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox18.Size = new System.Drawing.Size(181, 159);
            this.groupBox18.TabIndex = 83;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Misce Commands ";
            // 
            // btnGetBootInfo
            // 
            this.btnGetBootInfo.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnGetBootInfo.Enabled = false;
            this.btnGetBootInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetBootInfo.ForeColor = System.Drawing.Color.White;
            this.btnGetBootInfo.Location = new System.Drawing.Point(11, 126);
            this.btnGetBootInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetBootInfo.Name = "btnGetBootInfo";
            this.btnGetBootInfo.Size = new System.Drawing.Size(159, 32);
            this.btnGetBootInfo.TabIndex = 77;
            this.btnGetBootInfo.Text = "Get Boot Info";
            this.btnGetBootInfo.UseVisualStyleBackColor = false;
            this.btnGetBootInfo.Click += new System.EventHandler(this.btnGetBootInfo_Click);
            // 
            // btnDeviceReset
            // 
            this.btnDeviceReset.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnDeviceReset.Enabled = false;
            this.btnDeviceReset.ForeColor = System.Drawing.Color.White;
            this.btnDeviceReset.Location = new System.Drawing.Point(8, 58);
            this.btnDeviceReset.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeviceReset.Name = "btnDeviceReset";
            this.btnDeviceReset.Size = new System.Drawing.Size(161, 32);
            this.btnDeviceReset.TabIndex = 82;
            this.btnDeviceReset.Text = "Reset Device";
            this.btnDeviceReset.UseVisualStyleBackColor = false;
            this.btnDeviceReset.Click += new System.EventHandler(this.btnDeviceReset_Click);
            // 
            // btnGetKernelInfo
            // 
            this.btnGetKernelInfo.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnGetKernelInfo.Enabled = false;
            this.btnGetKernelInfo.ForeColor = System.Drawing.Color.White;
            this.btnGetKernelInfo.Location = new System.Drawing.Point(9, 91);
            this.btnGetKernelInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btnGetKernelInfo.Name = "btnGetKernelInfo";
            this.btnGetKernelInfo.Size = new System.Drawing.Size(160, 32);
            this.btnGetKernelInfo.TabIndex = 88;
            this.btnGetKernelInfo.Text = "Get Kernel Info";
            this.btnGetKernelInfo.UseVisualStyleBackColor = false;
            this.btnGetKernelInfo.Click += new System.EventHandler(this.btnGetKernelInfo_Click);
            // 
            // btnUpdateDevice
            // 
            this.btnUpdateDevice.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.btnUpdateDevice.Enabled = false;
            this.btnUpdateDevice.ForeColor = System.Drawing.Color.White;
            this.btnUpdateDevice.Location = new System.Drawing.Point(8, 22);
            this.btnUpdateDevice.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdateDevice.Name = "btnUpdateDevice";
            this.btnUpdateDevice.Size = new System.Drawing.Size(161, 32);
            this.btnUpdateDevice.TabIndex = 82;
            this.btnUpdateDevice.Text = "Update Device";
            this.btnUpdateDevice.UseVisualStyleBackColor = false;
            this.btnUpdateDevice.Click += new System.EventHandler(this.btnUpdateDevice_Click);
            // 
            // tabEMVTags
            // 
            this.tabEMVTags.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabEMVTags.Controls.Add(this.grpEMVTagsText);
            this.tabEMVTags.Controls.Add(this.grpEMVTagsGrid);
            this.tabEMVTags.Controls.Add(this.groupBox6);
        }
    }
}
