using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Deployment.Application;
using MTCryptoLib;
using MTLib;
using System.Net.Sockets;
using Newtonsoft.Json;
using MTPPSCRANET;

namespace UsbApp
{
    public partial class PCIPED_HASim1 : Form
    {
        /// <summary>
        /// Lays out the network settings controls, then resumes layout of every container and ends
        /// grid initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCIPED_HASim1));
            // 
            // cboWifiDevice
            // 
            this.cboWifiDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWifiDevice.Enabled = false;
            this.cboWifiDevice.FormattingEnabled = true;
            this.cboWifiDevice.Items.AddRange(new object[] {
            "Static IPv4",
            "Gateway",
            "Subnet Mask"});
            this.cboWifiDevice.Location = new System.Drawing.Point(216, 14);
            this.cboWifiDevice.Margin = new System.Windows.Forms.Padding(2);
            this.cboWifiDevice.Name = "cboWifiDevice";
            this.cboWifiDevice.Size = new System.Drawing.Size(102, 23);
            this.cboWifiDevice.TabIndex = 13;
            // 
            // btnSetSlaveDeviceConfig
            // 
            this.btnSetSlaveDeviceConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetSlaveDeviceConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetSlaveDeviceConfig.Location = new System.Drawing.Point(345, 42);
            this.btnSetSlaveDeviceConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetSlaveDeviceConfig.Name = "btnSetSlaveDeviceConfig";
            this.btnSetSlaveDeviceConfig.Size = new System.Drawing.Size(54, 28);
            this.btnSetSlaveDeviceConfig.TabIndex = 12;
            this.btnSetSlaveDeviceConfig.Text = "Set";
            this.btnSetSlaveDeviceConfig.UseVisualStyleBackColor = false;
            this.btnSetSlaveDeviceConfig.Click += new System.EventHandler(this.btnSetSlaveDeviceConfig_Click);
            // 
            // btnGetSlaveDeviceConfig
            // 
            this.btnGetSlaveDeviceConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetSlaveDeviceConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetSlaveDeviceConfig.Location = new System.Drawing.Point(346, 10);
            this.btnGetSlaveDeviceConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetSlaveDeviceConfig.Name = "btnGetSlaveDeviceConfig";
            this.btnGetSlaveDeviceConfig.Size = new System.Drawing.Size(54, 28);
            this.btnGetSlaveDeviceConfig.TabIndex = 11;
            this.btnGetSlaveDeviceConfig.Text = "Get";
            this.btnGetSlaveDeviceConfig.UseVisualStyleBackColor = false;
            this.btnGetSlaveDeviceConfig.Click += new System.EventHandler(this.btnGetSlaveDeviceConfig_Click);
            // 
            // txtDevicePort
            // 
            this.txtDevicePort.Location = new System.Drawing.Point(122, 15);
            this.txtDevicePort.Margin = new System.Windows.Forms.Padding(2);
            this.txtDevicePort.Name = "txtDevicePort";
            this.txtDevicePort.Size = new System.Drawing.Size(34, 21);
            this.txtDevicePort.TabIndex = 10;
            this.txtDevicePort.Text = "26";
            // 
            // textDeviceAddress
            // 
            this.textDeviceAddress.Enabled = false;
            this.textDeviceAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textDeviceAddress.Location = new System.Drawing.Point(10, 42);
            this.textDeviceAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textDeviceAddress.Name = "textDeviceAddress";
            this.textDeviceAddress.Size = new System.Drawing.Size(308, 22);
            this.textDeviceAddress.TabIndex = 6;
            // 
            // lblDevicePort
            // 
            this.lblDevicePort.AutoSize = true;
            this.lblDevicePort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDevicePort.Location = new System.Drawing.Point(89, 20);
            this.lblDevicePort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDevicePort.Name = "lblDevicePort";
            this.lblDevicePort.Size = new System.Drawing.Size(37, 15);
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
            this.grpHostType.Location = new System.Drawing.Point(14, 18);
            this.grpHostType.Margin = new System.Windows.Forms.Padding(2);
            this.grpHostType.Name = "grpHostType";
            this.grpHostType.Padding = new System.Windows.Forms.Padding(2);
            this.grpHostType.Size = new System.Drawing.Size(406, 77);
            this.grpHostType.TabIndex = 3;
            this.grpHostType.TabStop = false;
            this.grpHostType.Text = "Host Type";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label45.Location = new System.Drawing.Point(110, 23);
            this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 15);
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
            this.cboWifiHost.Location = new System.Drawing.Point(158, 18);
            this.cboWifiHost.Margin = new System.Windows.Forms.Padding(2);
            this.cboWifiHost.Name = "cboWifiHost";
            this.cboWifiHost.Size = new System.Drawing.Size(102, 23);
            this.cboWifiHost.TabIndex = 11;
            // 
            // txtHostPort
            // 
            this.txtHostPort.Location = new System.Drawing.Point(45, 20);
            this.txtHostPort.Margin = new System.Windows.Forms.Padding(2);
            this.txtHostPort.Name = "txtHostPort";
            this.txtHostPort.Size = new System.Drawing.Size(34, 21);
            this.txtHostPort.TabIndex = 8;
            this.txtHostPort.Text = "1122";
            // 
            // btnSetSlaveHostConfig
            // 
            this.btnSetSlaveHostConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetSlaveHostConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetSlaveHostConfig.Location = new System.Drawing.Point(341, 48);
            this.btnSetSlaveHostConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetSlaveHostConfig.Name = "btnSetSlaveHostConfig";
            this.btnSetSlaveHostConfig.Size = new System.Drawing.Size(56, 28);
            this.btnSetSlaveHostConfig.TabIndex = 10;
            this.btnSetSlaveHostConfig.Text = "Set";
            this.btnSetSlaveHostConfig.UseVisualStyleBackColor = false;
            this.btnSetSlaveHostConfig.Click += new System.EventHandler(this.btnSetSlaveHostConfig_Click);
            // 
            // lblHostPort
            // 
            this.lblHostPort.AutoSize = true;
            this.lblHostPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHostPort.Location = new System.Drawing.Point(7, 25);
            this.lblHostPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHostPort.Name = "lblHostPort";
            this.lblHostPort.Size = new System.Drawing.Size(37, 15);
            this.lblHostPort.TabIndex = 7;
            this.lblHostPort.Text = "Port:";
            // 
            // btnGetSlaveHostConfig
            // 
            this.btnGetSlaveHostConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetSlaveHostConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetSlaveHostConfig.Location = new System.Drawing.Point(339, 12);
            this.btnGetSlaveHostConfig.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetSlaveHostConfig.Name = "btnGetSlaveHostConfig";
            this.btnGetSlaveHostConfig.Size = new System.Drawing.Size(56, 28);
            this.btnGetSlaveHostConfig.TabIndex = 9;
            this.btnGetSlaveHostConfig.Text = "Get";
            this.btnGetSlaveHostConfig.UseVisualStyleBackColor = false;
            this.btnGetSlaveHostConfig.Click += new System.EventHandler(this.btnGetSlaveHostConfig_Click);
            // 
            // txtHostID
            // 
            this.txtHostID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtHostID.Location = new System.Drawing.Point(8, 53);
            this.txtHostID.Margin = new System.Windows.Forms.Padding(2);
            this.txtHostID.Name = "txtHostID";
            this.txtHostID.Size = new System.Drawing.Size(308, 22);
            this.txtHostID.TabIndex = 6;
            // 
            // wifiLog
            // 
            this.wifiLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wifiLog.Location = new System.Drawing.Point(2, 260);
            this.wifiLog.Margin = new System.Windows.Forms.Padding(2);
            this.wifiLog.Name = "wifiLog";
            this.wifiLog.Size = new System.Drawing.Size(705, 148);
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
            this.grpWifi.Location = new System.Drawing.Point(5, 5);
            this.grpWifi.Margin = new System.Windows.Forms.Padding(2);
            this.grpWifi.Name = "grpWifi";
            this.grpWifi.Padding = new System.Windows.Forms.Padding(2);
            this.grpWifi.Size = new System.Drawing.Size(273, 251);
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
            this.grpEAP.Location = new System.Drawing.Point(114, 14);
            this.grpEAP.Margin = new System.Windows.Forms.Padding(2);
            this.grpEAP.Name = "grpEAP";
            this.grpEAP.Padding = new System.Windows.Forms.Padding(2);
            this.grpEAP.Size = new System.Drawing.Size(155, 89);
            this.grpEAP.TabIndex = 3;
            this.grpEAP.TabStop = false;
            this.grpEAP.Text = "EAP Security:";
            this.grpEAP.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtUserName.Location = new System.Drawing.Point(5, 60);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(146, 22);
            this.txtUserName.TabIndex = 8;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUserName.Location = new System.Drawing.Point(12, 43);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(83, 15);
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
            this.cmbEAPMethod.Location = new System.Drawing.Point(50, 18);
            this.cmbEAPMethod.Margin = new System.Windows.Forms.Padding(2);
            this.cmbEAPMethod.Name = "cmbEAPMethod";
            this.cmbEAPMethod.Size = new System.Drawing.Size(102, 23);
            this.cmbEAPMethod.TabIndex = 6;
            // 
            // lblEAPMethod
            // 
            this.lblEAPMethod.AutoSize = true;
            this.lblEAPMethod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEAPMethod.Location = new System.Drawing.Point(12, 18);
            this.lblEAPMethod.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEAPMethod.Name = "lblEAPMethod";
            this.lblEAPMethod.Size = new System.Drawing.Size(37, 15);
            this.lblEAPMethod.TabIndex = 5;
            this.lblEAPMethod.Text = "EAP:";
            // 
            // btnSetWifi
            // 
            this.btnSetWifi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetWifi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetWifi.Location = new System.Drawing.Point(206, 205);
            this.btnSetWifi.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetWifi.Name = "btnSetWifi";
            this.btnSetWifi.Size = new System.Drawing.Size(58, 28);
            this.btnSetWifi.TabIndex = 8;
            this.btnSetWifi.Text = "Set";
            this.btnSetWifi.UseVisualStyleBackColor = false;
            this.btnSetWifi.Click += new System.EventHandler(this.btnSetWifi_Click);
            // 
            // btnGetWifiSetting
            // 
            this.btnGetWifiSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetWifiSetting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGetWifiSetting.Location = new System.Drawing.Point(8, 205);
            this.btnGetWifiSetting.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetWifiSetting.Name = "btnGetWifiSetting";
            this.btnGetWifiSetting.Size = new System.Drawing.Size(101, 28);
            this.btnGetWifiSetting.TabIndex = 7;
            this.btnGetWifiSetting.Text = "Get Settings";
            this.btnGetWifiSetting.UseVisualStyleBackColor = false;
            this.btnGetWifiSetting.Click += new System.EventHandler(this.btnGetWifiSetting_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtPassword.Location = new System.Drawing.Point(8, 167);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(258, 22);
            this.txtPassword.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(5, 143);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 15);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "Password/Key:";
            // 
            // txtSSID
            // 
            this.txtSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtSSID.Location = new System.Drawing.Point(46, 112);
            this.txtSSID.Margin = new System.Windows.Forms.Padding(2);
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(219, 22);
            this.txtSSID.TabIndex = 4;
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSSID.Location = new System.Drawing.Point(5, 112);
            this.lblSSID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Size = new System.Drawing.Size(43, 15);
            this.lblSSID.TabIndex = 3;
            this.lblSSID.Text = "SSID:";
            // 
            // grpPersonal
            // 
            this.grpPersonal.Controls.Add(this.radioWPA2);
            this.grpPersonal.Controls.Add(this.radioWEP);
            this.grpPersonal.Controls.Add(this.radioOpen);
            this.grpPersonal.Location = new System.Drawing.Point(113, 18);
            this.grpPersonal.Margin = new System.Windows.Forms.Padding(2);
            this.grpPersonal.Name = "grpPersonal";
            this.grpPersonal.Padding = new System.Windows.Forms.Padding(2);
            this.grpPersonal.Size = new System.Drawing.Size(155, 89);
            this.grpPersonal.TabIndex = 2;
            this.grpPersonal.TabStop = false;
            this.grpPersonal.Text = "Security:";
            // 
            // radioWPA2
            // 
            this.radioWPA2.AutoSize = true;
            this.radioWPA2.Checked = true;
            this.radioWPA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWPA2.Location = new System.Drawing.Point(5, 62);
            this.radioWPA2.Margin = new System.Windows.Forms.Padding(2);
            this.radioWPA2.Name = "radioWPA2";
            this.radioWPA2.Size = new System.Drawing.Size(62, 19);
            this.radioWPA2.TabIndex = 2;
            this.radioWPA2.TabStop = true;
            this.radioWPA2.Text = "WPA2";
            this.radioWPA2.UseVisualStyleBackColor = true;
            // 
            // radioWEP
            // 
            this.radioWEP.AutoSize = true;
            this.radioWEP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioWEP.Location = new System.Drawing.Point(5, 40);
            this.radioWEP.Margin = new System.Windows.Forms.Padding(2);
            this.radioWEP.Name = "radioWEP";
            this.radioWEP.Size = new System.Drawing.Size(55, 19);
            this.radioWEP.TabIndex = 1;
            this.radioWEP.Text = "WEP";
            this.radioWEP.UseVisualStyleBackColor = true;
            // 
            // radioOpen
            // 
            this.radioOpen.AutoSize = true;
            this.radioOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioOpen.Location = new System.Drawing.Point(5, 18);
            this.radioOpen.Margin = new System.Windows.Forms.Padding(2);
            this.radioOpen.Name = "radioOpen";
            this.radioOpen.Size = new System.Drawing.Size(59, 19);
            this.radioOpen.TabIndex = 0;
            this.radioOpen.Text = "Open";
            this.radioOpen.UseVisualStyleBackColor = true;
            // 
            // grpConnectionType
            // 
            this.grpConnectionType.Controls.Add(this.radioEnterprise);
            this.grpConnectionType.Controls.Add(this.radioPersonal);
            this.grpConnectionType.Location = new System.Drawing.Point(4, 17);
            this.grpConnectionType.Margin = new System.Windows.Forms.Padding(2);
            this.grpConnectionType.Name = "grpConnectionType";
            this.grpConnectionType.Padding = new System.Windows.Forms.Padding(2);
            this.grpConnectionType.Size = new System.Drawing.Size(104, 89);
            this.grpConnectionType.TabIndex = 1;
            this.grpConnectionType.TabStop = false;
            this.grpConnectionType.Text = "Type:";
            // 
            // radioEnterprise
            // 
            this.radioEnterprise.AutoSize = true;
            this.radioEnterprise.Enabled = false;
            this.radioEnterprise.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioEnterprise.Location = new System.Drawing.Point(5, 40);
            this.radioEnterprise.Margin = new System.Windows.Forms.Padding(2);
            this.radioEnterprise.Name = "radioEnterprise";
            this.radioEnterprise.Size = new System.Drawing.Size(91, 19);
            this.radioEnterprise.TabIndex = 1;
            this.radioEnterprise.Text = "Enterprise";
            this.radioEnterprise.UseVisualStyleBackColor = true;
            // 
            // radioPersonal
            // 
            this.radioPersonal.AutoSize = true;
            this.radioPersonal.Checked = true;
            this.radioPersonal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioPersonal.Location = new System.Drawing.Point(5, 18);
            this.radioPersonal.Margin = new System.Windows.Forms.Padding(2);
            this.radioPersonal.Name = "radioPersonal";
            this.radioPersonal.Size = new System.Drawing.Size(82, 19);
            this.radioPersonal.TabIndex = 0;
            this.radioPersonal.TabStop = true;
            this.radioPersonal.Text = "Personal";
            this.radioPersonal.UseVisualStyleBackColor = true;
            // 
            // btnEndSession
            // 
            this.btnEndSession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEndSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEndSession.ForeColor = System.Drawing.Color.White;
            this.btnEndSession.Location = new System.Drawing.Point(622, 6);
            this.btnEndSession.Name = "btnEndSession";
            this.btnEndSession.Size = new System.Drawing.Size(96, 37);
            this.btnEndSession.TabIndex = 93;
            this.btnEndSession.Text = "End Session";
            this.btnEndSession.UseVisualStyleBackColor = false;
            this.btnEndSession.Click += new System.EventHandler(this.btnEndSession_Click);
            // 
            // PCIPED_HASim1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(722, 622);
            this.Controls.Add(this.gb_usbinfo);
            this.Controls.Add(this.tabCtlIpad);
            this.Controls.Add(this.grpTCPIP);
            this.Controls.Add(this.grp_DevConnection);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnEndSession);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.gb_devinfo);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(738, 660);
            this.Name = "PCIPED_HASim1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PCIPED_HASim1_FormClosed);
            this.Load += new System.EventHandler(this.PCIPED_HASim1_Load);
            this.gb_usbinfo.ResumeLayout(false);
            this.gb_usbinfo.PerformLayout();
            this.gb_devinfo.ResumeLayout(false);
            this.gb_devinfo.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.tabTransCardData.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.grpSendMsgBitMap.ResumeLayout(false);
            this.grpSendMsgBitMap.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.mp_box.ResumeLayout(false);
            this.mp_box.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpTCPIP.ResumeLayout(false);
            this.grpTCPIP.PerformLayout();
            this.grp_DevConnection.ResumeLayout(false);
            this.grp_DevConnection.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox21.ResumeLayout(false);
            this.tabDeviceConfig.ResumeLayout(false);
            this.groupBoxTokenReversal.ResumeLayout(false);
            this.groupBoxTokenReversal.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBoxConfigBitmap.ResumeLayout(false);
            this.groupBoxConfigBitmap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_imgslot)).EndInit();
            this.grpSigCap.ResumeLayout(false);
            this.tabEMVTags.ResumeLayout(false);
            this.grpEMVTagsText.ResumeLayout(false);
            this.grpEMVTagsGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvGridView)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabCAPublicKey.ResumeLayout(false);
            this.grpCAPublicKeysStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRID)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabEMV.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.grpAcqConfig.ResumeLayout(false);
            this.grpAcqConfig.PerformLayout();
            this.grpLocalOptions.ResumeLayout(false);
            this.grpLocalOptions.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.grpOverrideopt.ResumeLayout(false);
            this.grpOverrideopt.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.grpCardType.ResumeLayout(false);
            this.grpCardType.PerformLayout();
            this.grpAmtSend.ResumeLayout(false);
            this.grpAmtSend.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabAcqc.ResumeLayout(false);
            this.grpAcqResponse.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EMVAcqRequestGridView)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.tabBatchData.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewBatchData)).EndInit();
            this.tabMerchantData.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMerchantData)).EndInit();
            this.tabReversalData.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EMVReversalDataGridView)).EndInit();
            this.tabMsrData.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewMSRData)).EndInit();
            this.tabPinData.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPinData)).EndInit();
            this.tabDecrypt.ResumeLayout(false);
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.tabOtherData.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.tabAPDU.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabCtlIpad.ResumeLayout(false);
            this.tabMisc.ResumeLayout(false);
            this.tabMisc.PerformLayout();
            this.grpClearTextEntry.ResumeLayout(false);
            this.tabDynaProMini.ResumeLayout(false);
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.tabAP.ResumeLayout(false);
            this.tabAP.PerformLayout();
            this.grpHost.ResumeLayout(false);
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.grpHostType.ResumeLayout(false);
            this.grpHostType.PerformLayout();
            this.grpWifi.ResumeLayout(false);
            this.grpWifi.PerformLayout();
            this.grpEAP.ResumeLayout(false);
            this.grpEAP.PerformLayout();
            this.grpPersonal.ResumeLayout(false);
            this.grpPersonal.PerformLayout();
            this.grpConnectionType.ResumeLayout(false);
            this.grpConnectionType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
