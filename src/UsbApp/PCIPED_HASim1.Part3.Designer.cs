using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace UsbApp
{
    public partial class PCIPED_HASim1 : Form
    {

        /// <summary>
        /// Only sets properties and handlers, so every control it touches must already exist.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grp_DevConnection.Size = new System.Drawing.Size(363, 43);
            this.grp_DevConnection.TabIndex = 81;
            this.grp_DevConnection.TabStop = false;
            this.grp_DevConnection.Text = "Device Connection method";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(136, 21);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(30, 13);
            this.label43.TabIndex = 91;
            this.label43.Text = "BLE";
            // 
            // rad_BLE
            // 
            this.rad_BLE.AutoSize = true;
            this.rad_BLE.BackColor = System.Drawing.Color.Transparent;
            this.rad_BLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad_BLE.ForeColor = System.Drawing.Color.White;
            this.rad_BLE.Location = new System.Drawing.Point(121, 21);
            this.rad_BLE.Name = "rad_BLE";
            this.rad_BLE.Size = new System.Drawing.Size(14, 13);
            this.rad_BLE.TabIndex = 90;
            this.rad_BLE.UseVisualStyleBackColor = false;
            this.rad_BLE.CheckedChanged += new System.EventHandler(this.rad_BLE_CheckedChanged);
            this.rad_BLE.Click += new System.EventHandler(this.rad_BLE_Click);
            // 
            // labUSB
            // 
            this.labUSB.AutoSize = true;
            this.labUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labUSB.Location = new System.Drawing.Point(20, 20);
            this.labUSB.Name = "labUSB";
            this.labUSB.Size = new System.Drawing.Size(32, 13);
            this.labUSB.TabIndex = 89;
            this.labUSB.Text = "USB";
            this.labUSB.Click += new System.EventHandler(this.radUSB_Click);
            // 
            // labelTCPIP
            // 
            this.labelTCPIP.AutoSize = true;
            this.labelTCPIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTCPIP.Location = new System.Drawing.Point(68, 20);
            this.labelTCPIP.Name = "labelTCPIP";
            this.labelTCPIP.Size = new System.Drawing.Size(49, 13);
            this.labelTCPIP.TabIndex = 88;
            this.labelTCPIP.Text = "TCP/IP";
            // 
            // rad_TCPIP
            // 
            this.rad_TCPIP.AutoSize = true;
            this.rad_TCPIP.BackColor = System.Drawing.Color.Transparent;
            this.rad_TCPIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad_TCPIP.ForeColor = System.Drawing.Color.White;
            this.rad_TCPIP.Location = new System.Drawing.Point(55, 20);
            this.rad_TCPIP.Name = "rad_TCPIP";
            this.rad_TCPIP.Size = new System.Drawing.Size(14, 13);
            this.rad_TCPIP.TabIndex = 28;
            this.rad_TCPIP.UseVisualStyleBackColor = false;
            this.rad_TCPIP.CheckedChanged += new System.EventHandler(this.rad_TCPIP_CheckedChanged);
            // 
            // rad_USB
            // 
            this.rad_USB.AutoSize = true;
            this.rad_USB.Checked = true;
            this.rad_USB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad_USB.ForeColor = System.Drawing.Color.White;
            this.rad_USB.Location = new System.Drawing.Point(5, 20);
            this.rad_USB.Name = "rad_USB";
            this.rad_USB.Size = new System.Drawing.Size(14, 13);
            this.rad_USB.TabIndex = 27;
            this.rad_USB.TabStop = true;
            this.rad_USB.UseVisualStyleBackColor = true;
            this.rad_USB.CheckedChanged += new System.EventHandler(this.rad_USB_CheckedChanged);
            this.rad_USB.Click += new System.EventHandler(this.radUSB_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox20.Controls.Add(this.dataGridView1);
            this.groupBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox20.ForeColor = System.Drawing.Color.Black;
            this.groupBox20.Location = new System.Drawing.Point(3, 6);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(422, 143);
            this.groupBox20.TabIndex = 77;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Grid View Batch Data";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.Location = new System.Drawing.Point(6, 16);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(410, 121);
            this.dataGridView1.TabIndex = 45;
            // 
            // groupBox21
            // 
            this.groupBox21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox21.Controls.Add(this.richTextBox3);
            this.groupBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox21.ForeColor = System.Drawing.Color.Black;
            this.groupBox21.Location = new System.Drawing.Point(431, 0);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(264, 149);
            this.groupBox21.TabIndex = 78;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Text View Batch data";
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox3.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox3.Location = new System.Drawing.Point(6, 16);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.Size = new System.Drawing.Size(249, 127);
            this.richTextBox3.TabIndex = 23;
            this.richTextBox3.Text = "";
            // 
            // tabDeviceConfig
            // 
            this.tabDeviceConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.tabDeviceConfig.Controls.Add(this.BtnGetAMKInfo);
            this.tabDeviceConfig.Controls.Add(this.richtxtConfig);
            this.tabDeviceConfig.Controls.Add(this.groupBoxTokenReversal);
            this.tabDeviceConfig.Controls.Add(this.groupBox32);
            this.tabDeviceConfig.Controls.Add(this.groupBox31);
            this.tabDeviceConfig.Controls.Add(this.groupBox18);
            this.tabDeviceConfig.Location = new System.Drawing.Point(4, 34);
            this.tabDeviceConfig.Name = "tabDeviceConfig";
            this.tabDeviceConfig.Size = new System.Drawing.Size(709, 410);
            this.tabDeviceConfig.TabIndex = 7;
            this.tabDeviceConfig.Text = "Config Device";
            // 
            // richtxtConfig
            // 
            this.richtxtConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtConfig.Location = new System.Drawing.Point(2, 237);
            this.richtxtConfig.Name = "richtxtConfig";
            this.richtxtConfig.Size = new System.Drawing.Size(704, 170);
            this.richtxtConfig.TabIndex = 85;
            this.richtxtConfig.Text = "";
            // 
            // groupBoxTokenReversal
            // 
            this.groupBoxTokenReversal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBoxTokenReversal.Controls.Add(this.btnSetEncPAN);
            this.groupBoxTokenReversal.Controls.Add(this.label39);
            this.groupBoxTokenReversal.Controls.Add(this.label38);
            this.groupBoxTokenReversal.Controls.Add(this.txtBoxDisplayTime);
            this.groupBoxTokenReversal.Controls.Add(this.label37);
            this.groupBoxTokenReversal.Controls.Add(this.txtPAN);
            this.groupBoxTokenReversal.Controls.Add(this.btnGetKSN);
            this.groupBoxTokenReversal.ForeColor = System.Drawing.Color.Black;
            this.groupBoxTokenReversal.Location = new System.Drawing.Point(450, 11);
            this.groupBoxTokenReversal.Name = "groupBoxTokenReversal";
            this.groupBoxTokenReversal.Size = new System.Drawing.Size(256, 93);
            this.groupBoxTokenReversal.TabIndex = 88;
            this.groupBoxTokenReversal.TabStop = false;
            this.groupBoxTokenReversal.Text = "Token Reversal";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Bold);
            this.label39.Location = new System.Drawing.Point(102, 42);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(27, 13);
            this.label39.TabIndex = 88;
            this.label39.Text = "sec";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Bold);
            this.label38.Location = new System.Drawing.Point(4, 44);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 13);
            this.label38.TabIndex = 87;
            this.label38.Text = "Time (s) :";
            // 
            // txtBoxDisplayTime
            // 
            this.txtBoxDisplayTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Bold);
            this.txtBoxDisplayTime.Location = new System.Drawing.Point(66, 39);
            this.txtBoxDisplayTime.Name = "txtBoxDisplayTime";
            this.txtBoxDisplayTime.Size = new System.Drawing.Size(35, 19);
            this.txtBoxDisplayTime.TabIndex = 86;
            this.txtBoxDisplayTime.Text = "5";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(6, 22);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(39, 13);
            this.label37.TabIndex = 85;
            this.label37.Text = "PAN :";
            // 
            // txtPAN
            // 
            this.txtPAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F, System.Drawing.FontStyle.Bold);
            this.txtPAN.Location = new System.Drawing.Point(66, 18);
            this.txtPAN.Name = "txtPAN";
            this.txtPAN.Size = new System.Drawing.Size(71, 19);
            this.txtPAN.TabIndex = 84;
            this.txtPAN.Text = "12345678";
            // 
            // groupBox32
            // 
            this.groupBox32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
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
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(303, 132);
            this.groupBox32.TabIndex = 87;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Get/ Set BIN table";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(162, 77);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(31, 15);
            this.label36.TabIndex = 98;
            this.label36.Text = " # 6";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(162, 54);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(31, 15);
            this.label35.TabIndex = 97;
            this.label35.Text = " # 5";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(161, 33);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(31, 15);
            this.label34.TabIndex = 96;
            this.label34.Text = " # 4";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(2, 77);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(31, 15);
            this.label33.TabIndex = 95;
            this.label33.Text = " # 3";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(2, 54);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(31, 15);
            this.label31.TabIndex = 94;
            this.label31.Text = " # 2";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(2, 34);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 15);
            this.label29.TabIndex = 93;
            this.label29.Text = " # 1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(91, 15);
            this.label23.TabIndex = 92;
            this.label23.Text = "Slot Number:";
            // 
            // textSlot6
            // 
            this.textSlot6.Location = new System.Drawing.Point(192, 74);
            this.textSlot6.Name = "textSlot6";
            this.textSlot6.Size = new System.Drawing.Size(107, 21);
            this.textSlot6.TabIndex = 91;
            this.textSlot6.Text = "00 00 00 00 00 00";
            // 
            // textSlot3
            // 
            this.textSlot3.Location = new System.Drawing.Point(33, 74);
            this.textSlot3.Name = "textSlot3";
            this.textSlot3.Size = new System.Drawing.Size(127, 21);
            this.textSlot3.TabIndex = 90;
            this.textSlot3.Text = "00 00 00 00 00 00";
            // 
            // textSlot5
            // 
            this.textSlot5.Location = new System.Drawing.Point(192, 51);
            this.textSlot5.Name = "textSlot5";
            this.textSlot5.Size = new System.Drawing.Size(107, 21);
            this.textSlot5.TabIndex = 89;
            this.textSlot5.Text = "00 00 00 00 00 00";
            // 
            // textSlot4
            // 
            this.textSlot4.Location = new System.Drawing.Point(190, 27);
            this.textSlot4.Name = "textSlot4";
            this.textSlot4.Size = new System.Drawing.Size(107, 21);
            this.textSlot4.TabIndex = 88;
            this.textSlot4.Text = "00 00 00 00 00 00";
            // 
            // textSlot2
            // 
            this.textSlot2.Location = new System.Drawing.Point(33, 51);
            this.textSlot2.Name = "textSlot2";
            this.textSlot2.Size = new System.Drawing.Size(127, 21);
            this.textSlot2.TabIndex = 87;
            this.textSlot2.Text = "36 30 33 36 32 38";
            // 
            // textSlot1
            // 
            this.textSlot1.Location = new System.Drawing.Point(33, 30);
            this.textSlot1.Name = "textSlot1";
            this.textSlot1.Size = new System.Drawing.Size(127, 21);
            this.textSlot1.TabIndex = 86;
            this.textSlot1.Text = "33 30 38 36 31 36 ";
            // 
            // groupBox31
            // 
            this.groupBox31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox31.Controls.Add(this.label44);
            this.groupBox31.Controls.Add(this.txtFixedKey);
            this.groupBox31.Controls.Add(this.txtBDK);
            this.groupBox31.Controls.Add(this.label24);
            this.groupBox31.Controls.Add(this.txtAqMasterKey);
            this.groupBox31.Controls.Add(this.lblAqMasterKey);
            this.groupBox31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox31.ForeColor = System.Drawing.Color.Black;
            this.groupBox31.Location = new System.Drawing.Point(0, 138);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox31.Size = new System.Drawing.Size(703, 93);
            this.groupBox31.TabIndex = 84;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Keys";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(64, 73);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(66, 13);
            this.label44.TabIndex = 78;
            this.label44.Text = "Fixed Key:";
            // 
            // txtFixedKey
            // 
            this.txtFixedKey.BackColor = System.Drawing.SystemColors.Window;
            this.txtFixedKey.Enabled = false;
            this.txtFixedKey.Location = new System.Drawing.Point(135, 70);
            this.txtFixedKey.Name = "txtFixedKey";
            this.txtFixedKey.Size = new System.Drawing.Size(562, 20);
            this.txtFixedKey.TabIndex = 77;
            this.txtFixedKey.Text = "0123456789ABCDEFFEDCBA9876543210";
            // 
            // txtBDK
            // 
            this.txtBDK.BackColor = System.Drawing.SystemColors.Window;
            this.txtBDK.Enabled = false;
            this.txtBDK.Location = new System.Drawing.Point(136, 44);
            this.txtBDK.Name = "txtBDK";
            this.txtBDK.Size = new System.Drawing.Size(561, 20);
            this.txtBDK.TabIndex = 75;
            this.txtBDK.Text = "0123456789ABCDEFFEDCBA9876543210";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(94, 47);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 13);
            this.label24.TabIndex = 76;
            this.label24.Text = "BDK:";
            // 
            // txtAqMasterKey
            // 
            this.txtAqMasterKey.BackColor = System.Drawing.SystemColors.Window;
            this.txtAqMasterKey.Enabled = false;
            this.txtAqMasterKey.Location = new System.Drawing.Point(136, 18);
            this.txtAqMasterKey.Name = "txtAqMasterKey";
            this.txtAqMasterKey.Size = new System.Drawing.Size(561, 20);
            this.txtAqMasterKey.TabIndex = 73;
            this.txtAqMasterKey.Text = "0123456789ABCDEFFEDCBA9876543210";
            this.txtAqMasterKey.TextChanged += new System.EventHandler(this.txtAqMasterKey_TextChanged);
            // 
            // lblAqMasterKey
            // 
            this.lblAqMasterKey.AutoSize = true;
            this.lblAqMasterKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAqMasterKey.ForeColor = System.Drawing.Color.Black;
            this.lblAqMasterKey.Location = new System.Drawing.Point(6, 21);
            this.lblAqMasterKey.Name = "lblAqMasterKey";
            this.lblAqMasterKey.Size = new System.Drawing.Size(124, 13);
            this.lblAqMasterKey.TabIndex = 74;
            this.lblAqMasterKey.Text = "Acquirer Master Key:";
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox18.Controls.Add(this.btnGetBootInfo);
            this.groupBox18.Controls.Add(this.btnDeviceReset);
            this.groupBox18.Controls.Add(this.btnGetKernelInfo);
            this.groupBox18.Controls.Add(this.btnUpdateDevice);
            this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox18.ForeColor = System.Drawing.Color.Black;
            this.groupBox18.Location = new System.Drawing.Point(312, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox18.Size = new System.Drawing.Size(136, 129);
            this.groupBox18.TabIndex = 83;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Misce Commands ";
            // 
            // btnGetBootInfo
            // 
            this.btnGetBootInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetBootInfo.Enabled = false;
            this.btnGetBootInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetBootInfo.ForeColor = System.Drawing.Color.White;
            this.btnGetBootInfo.Location = new System.Drawing.Point(8, 102);
            this.btnGetBootInfo.Name = "btnGetBootInfo";
            this.btnGetBootInfo.Size = new System.Drawing.Size(119, 27);
            this.btnGetBootInfo.TabIndex = 77;
            this.btnGetBootInfo.Text = "Get Boot Info";
            this.btnGetBootInfo.UseVisualStyleBackColor = false;
            this.btnGetBootInfo.Click += new System.EventHandler(this.btnGetBootInfo_Click);
            // 
            // btnDeviceReset
            // 
            this.btnDeviceReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnDeviceReset.Enabled = false;
            this.btnDeviceReset.ForeColor = System.Drawing.Color.White;
            this.btnDeviceReset.Location = new System.Drawing.Point(6, 46);
            this.btnDeviceReset.Name = "btnDeviceReset";
            this.btnDeviceReset.Size = new System.Drawing.Size(121, 27);
            this.btnDeviceReset.TabIndex = 82;
            this.btnDeviceReset.Text = "Reset Device";
            this.btnDeviceReset.UseVisualStyleBackColor = false;
            this.btnDeviceReset.Click += new System.EventHandler(this.btnDeviceReset_Click);
            // 
            // btnGetKernelInfo
            // 
            this.btnGetKernelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnGetKernelInfo.Enabled = false;
            this.btnGetKernelInfo.ForeColor = System.Drawing.Color.White;
            this.btnGetKernelInfo.Location = new System.Drawing.Point(7, 74);
            this.btnGetKernelInfo.Name = "btnGetKernelInfo";
            this.btnGetKernelInfo.Size = new System.Drawing.Size(120, 27);
            this.btnGetKernelInfo.TabIndex = 88;
            this.btnGetKernelInfo.Text = "Get Kernel Info";
            this.btnGetKernelInfo.UseVisualStyleBackColor = false;
            this.btnGetKernelInfo.Click += new System.EventHandler(this.btnGetKernelInfo_Click);
            // 
            // btnUpdateDevice
            // 
            this.btnUpdateDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnUpdateDevice.Enabled = false;
            this.btnUpdateDevice.ForeColor = System.Drawing.Color.White;
            this.btnUpdateDevice.Location = new System.Drawing.Point(6, 18);
            this.btnUpdateDevice.Name = "btnUpdateDevice";
            this.btnUpdateDevice.Size = new System.Drawing.Size(121, 27);
            this.btnUpdateDevice.TabIndex = 82;
            this.btnUpdateDevice.Text = "Update Device";
            this.btnUpdateDevice.UseVisualStyleBackColor = false;
            this.btnUpdateDevice.Click += new System.EventHandler(this.btnUpdateDevice_Click);
            // 
            // groupBoxConfigBitmap
            // 
            this.groupBoxConfigBitmap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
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
            this.groupBoxConfigBitmap.Location = new System.Drawing.Point(288, 3);
            this.groupBoxConfigBitmap.Name = "groupBoxConfigBitmap";
            this.groupBoxConfigBitmap.Size = new System.Drawing.Size(239, 97);
            this.groupBoxConfigBitmap.TabIndex = 90;
            this.groupBoxConfigBitmap.TabStop = false;
            this.groupBoxConfigBitmap.Text = "Bitmap Config";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(182, 31);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(50, 13);
            this.label42.TabIndex = 90;
            this.label42.Text = "Interval";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(121, 30);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 13);
            this.label41.TabIndex = 89;
            this.label41.Text = "Sequence";
            // 
            // txtDisplayInterval
            // 
            this.txtDisplayInterval.Location = new System.Drawing.Point(184, 46);
            this.txtDisplayInterval.Margin = new System.Windows.Forms.Padding(2);
            this.txtDisplayInterval.Name = "txtDisplayInterval";
            this.txtDisplayInterval.Size = new System.Drawing.Size(44, 20);
            this.txtDisplayInterval.TabIndex = 88;
            this.txtDisplayInterval.Text = "2000";
            // 
            // txtBannerSequence
            // 
            this.txtBannerSequence.Location = new System.Drawing.Point(122, 46);
            this.txtBannerSequence.Margin = new System.Windows.Forms.Padding(2);
            this.txtBannerSequence.Name = "txtBannerSequence";
            this.txtBannerSequence.Size = new System.Drawing.Size(60, 20);
            this.txtBannerSequence.TabIndex = 87;
            this.txtBannerSequence.Text = "1;2";
            // 
            // btnRotateBanner
            // 
            this.btnRotateBanner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnRotateBanner.ForeColor = System.Drawing.Color.White;
            this.btnRotateBanner.Location = new System.Drawing.Point(122, 65);
            this.btnRotateBanner.Margin = new System.Windows.Forms.Padding(2);
            this.btnRotateBanner.Name = "btnRotateBanner";
            this.btnRotateBanner.Size = new System.Drawing.Size(108, 24);
            this.btnRotateBanner.TabIndex = 86;
            this.btnRotateBanner.Text = "RotateBanner";
            this.btnRotateBanner.UseVisualStyleBackColor = false;
            this.btnRotateBanner.Click += new System.EventHandler(this.btnRotateBanner_Click);
            // 
            // btnSetSlot
            // 
            this.btnSetSlot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSetSlot.ForeColor = System.Drawing.Color.White;
            this.btnSetSlot.Location = new System.Drawing.Point(13, 65);
            this.btnSetSlot.Name = "btnSetSlot";
            this.btnSetSlot.Size = new System.Drawing.Size(97, 25);
            this.btnSetSlot.TabIndex = 85;
            this.btnSetSlot.Text = "Set Slot";
            this.btnSetSlot.UseVisualStyleBackColor = false;
            this.btnSetSlot.Click += new System.EventHandler(this.btnSetSlot_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(19, 20);
            this.label46.Margin = new System.Windows.Forms.Padding(3);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(29, 13);
            this.label46.TabIndex = 84;
            this.label46.Text = "Slot";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // num_imgslot
            // 
            this.num_imgslot.Location = new System.Drawing.Point(59, 18);
            this.num_imgslot.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.num_imgslot.Name = "num_imgslot";
            this.num_imgslot.Size = new System.Drawing.Size(32, 20);
            this.num_imgslot.TabIndex = 83;
            this.num_imgslot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_imgslot.ValueChanged += new System.EventHandler(this.num_imgslot_ValueChanged);
            // 
            // btn_SendBitmap
            // 
            this.btn_SendBitmap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btn_SendBitmap.ForeColor = System.Drawing.Color.White;
            this.btn_SendBitmap.Location = new System.Drawing.Point(13, 39);
            this.btn_SendBitmap.Name = "btn_SendBitmap";
            this.btn_SendBitmap.Size = new System.Drawing.Size(97, 25);
            this.btn_SendBitmap.TabIndex = 82;
            this.btn_SendBitmap.Text = "Send Image";
            this.btn_SendBitmap.UseVisualStyleBackColor = false;
            this.btn_SendBitmap.Click += new System.EventHandler(this.btn_SendBitmap_Click);
            // 
            // grpSigCap
            // 
            this.grpSigCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpSigCap.Controls.Add(this.btnSignatureCapture);
            this.grpSigCap.Controls.Add(this.sigpanel);
            this.grpSigCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSigCap.ForeColor = System.Drawing.Color.Black;
            this.grpSigCap.Location = new System.Drawing.Point(4, 3);
            this.grpSigCap.Name = "grpSigCap";
            this.grpSigCap.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSigCap.Size = new System.Drawing.Size(275, 192);
            this.grpSigCap.TabIndex = 81;
            this.grpSigCap.TabStop = false;
            this.grpSigCap.Text = "Signature";
            // 
            // btnSignatureCapture
            // 
            this.btnSignatureCapture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSignatureCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignatureCapture.ForeColor = System.Drawing.Color.White;
            this.btnSignatureCapture.Location = new System.Drawing.Point(178, 159);
            this.btnSignatureCapture.Name = "btnSignatureCapture";
            this.btnSignatureCapture.Size = new System.Drawing.Size(80, 27);
            this.btnSignatureCapture.TabIndex = 0;
            this.btnSignatureCapture.Text = "Capture";
            this.btnSignatureCapture.UseVisualStyleBackColor = false;
            this.btnSignatureCapture.Click += new System.EventHandler(this.btnSignatureCapture_Click);
            // 
            // sigpanel
            // 
            this.sigpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.sigpanel.ForeColor = System.Drawing.Color.Black;
            this.sigpanel.Location = new System.Drawing.Point(8, 16);
            this.sigpanel.Name = "sigpanel";
            this.sigpanel.Size = new System.Drawing.Size(250, 140);
            this.sigpanel.TabIndex = 1;
            this.sigpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.sigpanel_Paint);
            // 
            // tabEMVTags
            // 
            this.tabEMVTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabEMVTags.Controls.Add(this.grpEMVTagsText);
            this.tabEMVTags.Controls.Add(this.grpEMVTagsGrid);
            this.tabEMVTags.Controls.Add(this.groupBox6);
            this.tabEMVTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabEMVTags.ForeColor = System.Drawing.Color.Black;
            this.tabEMVTags.Location = new System.Drawing.Point(4, 34);
            this.tabEMVTags.Name = "tabEMVTags";
            this.tabEMVTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabEMVTags.Size = new System.Drawing.Size(709, 410);
            this.tabEMVTags.TabIndex = 5;
            this.tabEMVTags.Text = "Config EMV Tags";
            this.tabEMVTags.UseVisualStyleBackColor = true;
            // 
            // grpEMVTagsText
            // 
            this.grpEMVTagsText.Controls.Add(this.richtxtEMVTags);
            this.grpEMVTagsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEMVTagsText.ForeColor = System.Drawing.Color.Black;
            this.grpEMVTagsText.Location = new System.Drawing.Point(2, 307);
            this.grpEMVTagsText.Name = "grpEMVTagsText";
            this.grpEMVTagsText.Size = new System.Drawing.Size(708, 103);
            this.grpEMVTagsText.TabIndex = 76;
            this.grpEMVTagsText.TabStop = false;
            this.grpEMVTagsText.Text = "Text View EMV tags";
            // 
            // richtxtEMVTags
            // 
            this.richtxtEMVTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtEMVTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richtxtEMVTags.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richtxtEMVTags.Location = new System.Drawing.Point(6, 19);
            this.richtxtEMVTags.Name = "richtxtEMVTags";
            this.richtxtEMVTags.ReadOnly = true;
            this.richtxtEMVTags.Size = new System.Drawing.Size(697, 81);
            this.richtxtEMVTags.TabIndex = 23;
            this.richtxtEMVTags.Text = "";
            // 
            // grpEMVTagsGrid
            // 
            this.grpEMVTagsGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpEMVTagsGrid.Controls.Add(this.tlvGridView);
            this.grpEMVTagsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEMVTagsGrid.ForeColor = System.Drawing.Color.Black;
            this.grpEMVTagsGrid.Location = new System.Drawing.Point(2, 138);
            this.grpEMVTagsGrid.Name = "grpEMVTagsGrid";
            this.grpEMVTagsGrid.Size = new System.Drawing.Size(705, 163);
            this.grpEMVTagsGrid.TabIndex = 75;
            this.grpEMVTagsGrid.TabStop = false;
            this.grpEMVTagsGrid.Text = "Grid View EMV tags";
            // 
            // tlvGridView
            // 
            this.tlvGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tlvGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlvGridView.GridColor = System.Drawing.Color.WhiteSmoke;
            this.tlvGridView.Location = new System.Drawing.Point(9, 19);
            this.tlvGridView.Name = "tlvGridView";
            this.tlvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tlvGridView.Size = new System.Drawing.Size(693, 138);
            this.tlvGridView.TabIndex = 43;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox6.Controls.Add(this.comboInputType);
            this.groupBox6.Controls.Add(this.cmbDatabase);
            this.groupBox6.Controls.Add(this.btnSetTagsFromXML);
            this.groupBox6.Controls.Add(this.btnSetEMVTagsFactoryDef);
            this.groupBox6.Controls.Add(this.btnEMVTagsClear);
            this.groupBox6.Controls.Add(this.cmbSlot);
            this.groupBox6.Controls.Add(this.cmbSetGetEMVTags);
            this.groupBox6.Controls.Add(this.lblAppSlot);
            this.groupBox6.Controls.Add(this.lblInput);
            this.groupBox6.Controls.Add(this.txtEMVTagInput);
            this.groupBox6.Controls.Add(this.btnEMVTags);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Location = new System.Drawing.Point(2, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(706, 132);
            this.groupBox6.TabIndex = 74;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Set/Get EMV tags";
            // 
            // comboInputType
            // 
            this.comboInputType.FormattingEnabled = true;
            this.comboInputType.Items.AddRange(new object[] {
            "TLV(Tag, Length, Value)",
            "Raw Data with CBCMAC",
            "Construct EMV Payload"});
            this.comboInputType.Location = new System.Drawing.Point(4, 53);
            this.comboInputType.Margin = new System.Windows.Forms.Padding(2);
            this.comboInputType.Name = "comboInputType";
            this.comboInputType.Size = new System.Drawing.Size(156, 21);
            this.comboInputType.TabIndex = 91;
            this.comboInputType.Visible = false;
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.Items.AddRange(new object[] {
            "0-Contact L2 EMV",
            "1-PayPass - MasterCard",
            "2-PayWave - VISA",
            "3-ExpressPay - AMEX",
            "4-Discover"});
            this.cmbDatabase.Location = new System.Drawing.Point(6, 93);
            this.cmbDatabase.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(156, 21);
            this.cmbDatabase.TabIndex = 90;
            // 
            // cmbSlot
            // 
            this.cmbSlot.FormattingEnabled = true;
            this.cmbSlot.Location = new System.Drawing.Point(151, 15);
            this.cmbSlot.Name = "cmbSlot";
            this.cmbSlot.Size = new System.Drawing.Size(74, 21);
            this.cmbSlot.TabIndex = 85;
            this.cmbSlot.SelectedIndexChanged += new System.EventHandler(this.cmbSlot_SelectedIndexChanged);
            // 
            // cmbSetGetEMVTags
            // 
            this.cmbSetGetEMVTags.FormattingEnabled = true;
            this.cmbSetGetEMVTags.Location = new System.Drawing.Point(245, 15);
            this.cmbSetGetEMVTags.Name = "cmbSetGetEMVTags";
            this.cmbSetGetEMVTags.Size = new System.Drawing.Size(279, 21);
            this.cmbSetGetEMVTags.TabIndex = 84;
            this.cmbSetGetEMVTags.SelectedIndexChanged += new System.EventHandler(this.cmbSetGetEMVTags_SelectedIndexChanged);
            // 
            // lblAppSlot
            // 
            this.lblAppSlot.AutoSize = true;
            this.lblAppSlot.Location = new System.Drawing.Point(45, 18);
            this.lblAppSlot.Name = "lblAppSlot";
            this.lblAppSlot.Size = new System.Drawing.Size(100, 13);
            this.lblAppSlot.TabIndex = 81;
            this.lblAppSlot.Text = "Application Slot:";
            this.lblAppSlot.Visible = false;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(6, 53);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(144, 13);
            this.lblInput.TabIndex = 78;
            this.lblInput.Text = "Tag/Tag, Length,Value:";
            // 
            // txtEMVTagInput
            // 
            this.txtEMVTagInput.BackColor = System.Drawing.SystemColors.Window;
            this.txtEMVTagInput.Location = new System.Drawing.Point(165, 50);
            this.txtEMVTagInput.Multiline = true;
            this.txtEMVTagInput.Name = "txtEMVTagInput";
            this.txtEMVTagInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEMVTagInput.Size = new System.Drawing.Size(359, 63);
            this.txtEMVTagInput.TabIndex = 74;
            this.txtEMVTagInput.TextChanged += new System.EventHandler(this.txtEMVTagInput_Validated);
            // 
            // btnEMVTags
            // 
            this.btnEMVTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEMVTags.ForeColor = System.Drawing.Color.White;
            this.btnEMVTags.Location = new System.Drawing.Point(540, 9);
            this.btnEMVTags.Name = "btnEMVTags";
            this.btnEMVTags.Size = new System.Drawing.Size(67, 30);
            this.btnEMVTags.TabIndex = 73;
            this.btnEMVTags.Text = "Send";
            this.btnEMVTags.UseVisualStyleBackColor = false;
            this.btnEMVTags.Click += new System.EventHandler(this.btnGetEMVAppTags_Click);
            // 
            // tabCAPublicKey
            // 
            this.tabCAPublicKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabCAPublicKey.Controls.Add(this.grpCAPublicKeysStatus);
            this.tabCAPublicKey.Controls.Add(this.groupBox7);
            this.tabCAPublicKey.ForeColor = System.Drawing.Color.Black;
            this.tabCAPublicKey.Location = new System.Drawing.Point(4, 34);
            this.tabCAPublicKey.Name = "tabCAPublicKey";
            this.tabCAPublicKey.Padding = new System.Windows.Forms.Padding(3);
            this.tabCAPublicKey.Size = new System.Drawing.Size(709, 410);
            this.tabCAPublicKey.TabIndex = 4;
            this.tabCAPublicKey.Text = "Config CA PKeys";
            this.tabCAPublicKey.UseVisualStyleBackColor = true;
            // 
            // grpCAPublicKeysStatus
            // 
            this.grpCAPublicKeysStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpCAPublicKeysStatus.Controls.Add(this.dataGridViewRID);
            this.grpCAPublicKeysStatus.Controls.Add(this.richtxtCAPublicKey);
            this.grpCAPublicKeysStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCAPublicKeysStatus.ForeColor = System.Drawing.Color.Black;
            this.grpCAPublicKeysStatus.Location = new System.Drawing.Point(2, 157);
            this.grpCAPublicKeysStatus.Name = "grpCAPublicKeysStatus";
            this.grpCAPublicKeysStatus.Size = new System.Drawing.Size(703, 250);
            this.grpCAPublicKeysStatus.TabIndex = 56;
            this.grpCAPublicKeysStatus.TabStop = false;
            this.grpCAPublicKeysStatus.Text = "CA Public Keys data";
            // 
            // dataGridViewRID
            // 
            this.dataGridViewRID.AllowUserToAddRows = false;
            this.dataGridViewRID.AllowUserToDeleteRows = false;
            this.dataGridViewRID.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewRID.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewRID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gRID,
            this.gRIDKeyIndex,
            this.gName,
            this.gDesc});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRID.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewRID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRID.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewRID.Name = "dataGridViewRID";
            this.dataGridViewRID.ReadOnly = true;
            this.dataGridViewRID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRID.Size = new System.Drawing.Size(697, 230);
            this.dataGridViewRID.TabIndex = 22;
            this.dataGridViewRID.Visible = false;
            this.dataGridViewRID.SelectionChanged += new System.EventHandler(this.dataGridViewRID_SelectionChanged);
            // 
            // gRID
            // 
            this.gRID.DataPropertyName = "mRID";
            this.gRID.HeaderText = "RID";
            this.gRID.Name = "gRID";
            this.gRID.ReadOnly = true;
            this.gRID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // gRIDKeyIndex
            // 
            this.gRIDKeyIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.gRIDKeyIndex.DataPropertyName = "mRIDKeyIndex";
            this.gRIDKeyIndex.HeaderText = "RIDKeyIndex";
            this.gRIDKeyIndex.Name = "gRIDKeyIndex";
            this.gRIDKeyIndex.ReadOnly = true;
            this.gRIDKeyIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gRIDKeyIndex.Width = 114;
            // 
            // gName
            // 
            this.gName.HeaderText = "Key Name";
            this.gName.Name = "gName";
            this.gName.ReadOnly = true;
            this.gName.Width = 150;
            // 
            // gDesc
            // 
            this.gDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.gDesc.DataPropertyName = "mDesc";
            this.gDesc.DividerWidth = 3;
            this.gDesc.HeaderText = "              Description";
            this.gDesc.Name = "gDesc";
            this.gDesc.ReadOnly = true;
            this.gDesc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gDesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gDesc.Width = 300;
            // 
            // richtxtCAPublicKey
            // 
            this.richtxtCAPublicKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtCAPublicKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtxtCAPublicKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richtxtCAPublicKey.ForeColor = System.Drawing.Color.Black;
            this.richtxtCAPublicKey.Location = new System.Drawing.Point(3, 17);
            this.richtxtCAPublicKey.Name = "richtxtCAPublicKey";
            this.richtxtCAPublicKey.ReadOnly = true;
            this.richtxtCAPublicKey.Size = new System.Drawing.Size(697, 230);
            this.richtxtCAPublicKey.TabIndex = 21;
            this.richtxtCAPublicKey.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox7.Controls.Add(this.txtRawCAPKData);
            this.groupBox7.Controls.Add(this.cmbCAPKPayLoadType);
            this.groupBox7.Controls.Add(this.txtName);
            this.groupBox7.Controls.Add(this.txtKeyDesc);
            this.groupBox7.Controls.Add(this.lblKeyDesc);
            this.groupBox7.Controls.Add(this.btnUpdateCAPKFromFile);
            this.groupBox7.Controls.Add(this.btnCAPKeysClear);
            this.groupBox7.Controls.Add(this.txtexpLen);
            this.groupBox7.Controls.Add(this.lblExponentLen);
            this.groupBox7.Controls.Add(this.txtModulus);
            this.groupBox7.Controls.Add(this.lblModulus);
            this.groupBox7.Controls.Add(this.txtCheckSum);
            this.groupBox7.Controls.Add(this.lblCheckSum);
            this.groupBox7.Controls.Add(this.txtExponent);
            this.groupBox7.Controls.Add(this.lblExponent);
            this.groupBox7.Controls.Add(this.lblKeyModLen);
            this.groupBox7.Controls.Add(this.txtKeyModulusLen);
            this.groupBox7.Controls.Add(this.lblPKAlgo);
            this.groupBox7.Controls.Add(this.txtPKAlgo);
            this.groupBox7.Controls.Add(this.lblHashAlgo);
            this.groupBox7.Controls.Add(this.txtHashAlgo);
            this.groupBox7.Controls.Add(this.lblRid);
            this.groupBox7.Controls.Add(this.txtRidIndex);
            this.groupBox7.Controls.Add(this.lblRidIndex);
            this.groupBox7.Controls.Add(this.txtRid);
            this.groupBox7.Controls.Add(this.lblOptions);
            this.groupBox7.Controls.Add(this.cmbOptions);
            this.groupBox7.Controls.Add(this.btnSetCAPublicKey);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.groupBox7.ForeColor = System.Drawing.Color.Black;
            this.groupBox7.Location = new System.Drawing.Point(1, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(707, 154);
            this.groupBox7.TabIndex = 46;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Read/Add/Erase CAPublicKeys";
            // 
            // txtRawCAPKData
            // 
            this.txtRawCAPKData.Location = new System.Drawing.Point(2, 48);
            this.txtRawCAPKData.Margin = new System.Windows.Forms.Padding(2);
            this.txtRawCAPKData.Name = "txtRawCAPKData";
            this.txtRawCAPKData.Size = new System.Drawing.Size(596, 97);
            this.txtRawCAPKData.TabIndex = 78;
            this.txtRawCAPKData.Text = "";
            this.txtRawCAPKData.Visible = false;
            // 
            // cmbCAPKPayLoadType
            // 
            this.cmbCAPKPayLoadType.FormattingEnabled = true;
            this.cmbCAPKPayLoadType.Items.AddRange(new object[] {
            "CAPK",
            "Raw Data",
            "Payload"});
            this.cmbCAPKPayLoadType.Location = new System.Drawing.Point(431, 21);
            this.cmbCAPKPayLoadType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCAPKPayLoadType.Name = "cmbCAPKPayLoadType";
            this.cmbCAPKPayLoadType.Size = new System.Drawing.Size(68, 21);
            this.cmbCAPKPayLoadType.TabIndex = 77;
            this.cmbCAPKPayLoadType.SelectedIndexChanged += new System.EventHandler(this.cmbCAPKPayLoadType_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Location = new System.Drawing.Point(8, 48);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(101, 20);
            this.txtName.TabIndex = 76;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKeyDesc
            // 
            this.txtKeyDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtKeyDesc.Location = new System.Drawing.Point(418, 48);
            this.txtKeyDesc.Name = "txtKeyDesc";
            this.txtKeyDesc.Size = new System.Drawing.Size(172, 20);
            this.txtKeyDesc.TabIndex = 74;
            // 
            // lblKeyDesc
            // 
            this.lblKeyDesc.AutoSize = true;
            this.lblKeyDesc.Location = new System.Drawing.Point(373, 51);
            this.lblKeyDesc.Name = "lblKeyDesc";
            this.lblKeyDesc.Size = new System.Drawing.Size(40, 13);
            this.lblKeyDesc.TabIndex = 73;
            this.lblKeyDesc.Text = "Desc:";
            // 
            // txtexpLen
            // 
            this.txtexpLen.BackColor = System.Drawing.SystemColors.Window;
            this.txtexpLen.Location = new System.Drawing.Point(152, 101);
            this.txtexpLen.Name = "txtexpLen";
            this.txtexpLen.Size = new System.Drawing.Size(37, 20);
            this.txtexpLen.TabIndex = 50;
            this.txtexpLen.Validated += new System.EventHandler(this.txtexpLen_Validated);
            // 
            // lblExponentLen
            // 
            this.lblExponentLen.AutoSize = true;
            this.lblExponentLen.Location = new System.Drawing.Point(40, 101);
            this.lblExponentLen.Name = "lblExponentLen";
            this.lblExponentLen.Size = new System.Drawing.Size(107, 13);
            this.lblExponentLen.TabIndex = 71;
            this.lblExponentLen.Text = "Exponent Length:";
            // 
            // txtModulus
            // 
            this.txtModulus.BackColor = System.Drawing.SystemColors.Window;
            this.txtModulus.Location = new System.Drawing.Point(152, 127);
            this.txtModulus.Name = "txtModulus";
            this.txtModulus.Size = new System.Drawing.Size(438, 20);
            this.txtModulus.TabIndex = 52;
            this.txtModulus.Validated += new System.EventHandler(this.txtModulus_Validated);
            // 
            // lblModulus
            // 
            this.lblModulus.AutoSize = true;
            this.lblModulus.Location = new System.Drawing.Point(88, 130);
            this.lblModulus.Name = "lblModulus";
            this.lblModulus.Size = new System.Drawing.Size(58, 13);
            this.lblModulus.TabIndex = 68;
            this.lblModulus.Text = "Modulus:";
            // 
            // txtCheckSum
            // 
            this.txtCheckSum.BackColor = System.Drawing.SystemColors.Window;
            this.txtCheckSum.Location = new System.Drawing.Point(380, 101);
            this.txtCheckSum.Name = "txtCheckSum";
            this.txtCheckSum.Size = new System.Drawing.Size(210, 20);
            this.txtCheckSum.TabIndex = 51;
            this.txtCheckSum.Validated += new System.EventHandler(this.txtCheckSum_Validated);
            // 
            // lblCheckSum
            // 
            this.lblCheckSum.AutoSize = true;
            this.lblCheckSum.Location = new System.Drawing.Point(306, 104);
            this.lblCheckSum.Name = "lblCheckSum";
            this.lblCheckSum.Size = new System.Drawing.Size(71, 13);
            this.lblCheckSum.TabIndex = 66;
            this.lblCheckSum.Text = "CheckSum:";
            // 
            // txtExponent
            // 
            this.txtExponent.BackColor = System.Drawing.SystemColors.Window;
            this.txtExponent.Location = new System.Drawing.Point(233, 101);
            this.txtExponent.Name = "txtExponent";
            this.txtExponent.Size = new System.Drawing.Size(67, 20);
            this.txtExponent.TabIndex = 49;
            this.txtExponent.Validated += new System.EventHandler(this.txtExponent_Validated);
            // 
            // lblExponent
            // 
            this.lblExponent.AutoSize = true;
            this.lblExponent.Location = new System.Drawing.Point(195, 104);
            this.lblExponent.Name = "lblExponent";
            this.lblExponent.Size = new System.Drawing.Size(32, 13);
            this.lblExponent.TabIndex = 64;
            this.lblExponent.Text = "Exp:";
            // 
            // lblKeyModLen
            // 
            this.lblKeyModLen.AutoSize = true;
            this.lblKeyModLen.Location = new System.Drawing.Point(419, 78);
            this.lblKeyModLen.Name = "lblKeyModLen";
            this.lblKeyModLen.Size = new System.Drawing.Size(124, 13);
            this.lblKeyModLen.TabIndex = 63;
            this.lblKeyModLen.Text = "Key/Modulus Lengh:";
            // 
            // txtKeyModulusLen
            // 
            this.txtKeyModulusLen.BackColor = System.Drawing.SystemColors.Window;
            this.txtKeyModulusLen.Location = new System.Drawing.Point(553, 74);
            this.txtKeyModulusLen.Name = "txtKeyModulusLen";
            this.txtKeyModulusLen.Size = new System.Drawing.Size(37, 20);
            this.txtKeyModulusLen.TabIndex = 48;
            this.txtKeyModulusLen.Validated += new System.EventHandler(this.txtKeyModuludLen_Validated);
            // 
            // lblPKAlgo
            // 
            this.lblPKAlgo.AutoSize = true;
            this.lblPKAlgo.Location = new System.Drawing.Point(195, 75);
            this.lblPKAlgo.Name = "lblPKAlgo";
            this.lblPKAlgo.Size = new System.Drawing.Size(181, 13);
            this.lblPKAlgo.TabIndex = 61;
            this.lblPKAlgo.Text = "Public Key Algorithm Indicator:";
            // 
            // txtPKAlgo
            // 
            this.txtPKAlgo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPKAlgo.Location = new System.Drawing.Point(382, 71);
            this.txtPKAlgo.Name = "txtPKAlgo";
            this.txtPKAlgo.Size = new System.Drawing.Size(37, 20);
            this.txtPKAlgo.TabIndex = 47;
            this.txtPKAlgo.Validated += new System.EventHandler(this.txtPKAlgo_Validated);
            // 
            // lblHashAlgo
            // 
            this.lblHashAlgo.AutoSize = true;
            this.lblHashAlgo.Location = new System.Drawing.Point(-1, 75);
            this.lblHashAlgo.Name = "lblHashAlgo";
            this.lblHashAlgo.Size = new System.Drawing.Size(150, 13);
            this.lblHashAlgo.TabIndex = 59;
            this.lblHashAlgo.Text = "Hash Algorithm Indicator:";
            // 
            // txtHashAlgo
            // 
            this.txtHashAlgo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHashAlgo.Location = new System.Drawing.Point(152, 72);
            this.txtHashAlgo.Name = "txtHashAlgo";
            this.txtHashAlgo.Size = new System.Drawing.Size(37, 20);
            this.txtHashAlgo.TabIndex = 46;
            this.txtHashAlgo.Validated += new System.EventHandler(this.txtHashAlgo_Validated);
            // 
            // lblRid
            // 
            this.lblRid.AutoSize = true;
            this.lblRid.Location = new System.Drawing.Point(115, 51);
            this.lblRid.Name = "lblRid";
            this.lblRid.Size = new System.Drawing.Size(33, 13);
            this.lblRid.TabIndex = 56;
            this.lblRid.Text = "RID:";
            // 
            // txtRidIndex
            // 
            this.txtRidIndex.BackColor = System.Drawing.SystemColors.Window;
            this.txtRidIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.txtRidIndex.Location = new System.Drawing.Point(320, 49);
            this.txtRidIndex.Name = "txtRidIndex";
            this.txtRidIndex.Size = new System.Drawing.Size(38, 20);
            this.txtRidIndex.TabIndex = 45;
            this.txtRidIndex.Validated += new System.EventHandler(this.txtRidIndex_Validated);
            // 
            // lblRidIndex
            // 
            this.lblRidIndex.AutoSize = true;
            this.lblRidIndex.Location = new System.Drawing.Point(246, 51);
            this.lblRidIndex.Name = "lblRidIndex";
            this.lblRidIndex.Size = new System.Drawing.Size(68, 13);
            this.lblRidIndex.TabIndex = 52;
            this.lblRidIndex.Text = "RID Index:";
            // 
            // txtRid
            // 
            this.txtRid.BackColor = System.Drawing.SystemColors.Window;
            this.txtRid.Location = new System.Drawing.Point(152, 48);
            this.txtRid.Name = "txtRid";
            this.txtRid.Size = new System.Drawing.Size(89, 20);
            this.txtRid.TabIndex = 44;
            this.txtRid.Validated += new System.EventHandler(this.txtRid_Validated);
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(55, 23);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(94, 13);
            this.lblOptions.TabIndex = 54;
            this.lblOptions.Text = "Select Options:";
            // 
            // cmbOptions
            // 
            this.cmbOptions.FormattingEnabled = true;
            this.cmbOptions.Location = new System.Drawing.Point(152, 21);
            this.cmbOptions.Name = "cmbOptions";
            this.cmbOptions.Size = new System.Drawing.Size(258, 21);
            this.cmbOptions.TabIndex = 43;
            this.cmbOptions.SelectedIndexChanged += new System.EventHandler(this.cmbOptions_SelectedIndexChanged);
            // 
            // tabEMV
            // 
            this.tabEMV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabEMV.Controls.Add(this.groupBox17);
            this.tabEMV.Controls.Add(this.tabControl1);
            this.tabEMV.ForeColor = System.Drawing.Color.Black;
            this.tabEMV.Location = new System.Drawing.Point(4, 34);
            this.tabEMV.Name = "tabEMV";
            this.tabEMV.Padding = new System.Windows.Forms.Padding(3);
            this.tabEMV.Size = new System.Drawing.Size(709, 410);
            this.tabEMV.TabIndex = 6;
            this.tabEMV.Text = "EMV";
            this.tabEMV.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox17.Controls.Add(this.cmbTranType);
            this.groupBox17.Controls.Add(this.lblTransType);
            this.groupBox17.Controls.Add(this.grpAcqConfig);
            this.groupBox17.Controls.Add(this.groupBox33);
            this.groupBox17.Controls.Add(this.grpOverrideopt);
            this.groupBox17.Controls.Add(this.groupBox12);
            this.groupBox17.Controls.Add(this.grpCardType);
            this.groupBox17.Controls.Add(this.grpAmtSend);
            this.groupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox17.ForeColor = System.Drawing.Color.Black;
            this.groupBox17.Location = new System.Drawing.Point(3, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(707, 143);
            this.groupBox17.TabIndex = 40;
            this.groupBox17.TabStop = false;
            // 
            // cmbTranType
            // 
            this.cmbTranType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranType.FormattingEnabled = true;
            this.cmbTranType.Location = new System.Drawing.Point(416, 32);
            this.cmbTranType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTranType.Name = "cmbTranType";
            this.cmbTranType.Size = new System.Drawing.Size(240, 23);
            this.cmbTranType.TabIndex = 89;
            // 
            // grpAcqConfig
            // 
            this.grpAcqConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpAcqConfig.Controls.Add(this.grpLocalOptions);
            this.grpAcqConfig.Controls.Add(this.lblIPAddr);
            this.grpAcqConfig.Controls.Add(this.radioAcquirer);
            this.grpAcqConfig.Controls.Add(this.chkCBCMAC);
            this.grpAcqConfig.Controls.Add(this.radioLocal);
            this.grpAcqConfig.Controls.Add(this.txtIPAddr);
            this.grpAcqConfig.Controls.Add(this.lblTestConnect);
            this.grpAcqConfig.Controls.Add(this.lblPort);
            this.grpAcqConfig.Controls.Add(this.mskPort);
            this.grpAcqConfig.Controls.Add(this.btnTestConnection);
            this.grpAcqConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAcqConfig.ForeColor = System.Drawing.Color.Black;
            this.grpAcqConfig.Location = new System.Drawing.Point(8, 8);
            this.grpAcqConfig.Name = "grpAcqConfig";
            this.grpAcqConfig.Size = new System.Drawing.Size(168, 129);
            this.grpAcqConfig.TabIndex = 81;
            this.grpAcqConfig.TabStop = false;
            this.grpAcqConfig.Text = "Local/Acquirer Simulation";
            // 
            // grpLocalOptions
            // 
            this.grpLocalOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpLocalOptions.Controls.Add(this.radioDecline);
            this.grpLocalOptions.Controls.Add(this.radioApprove);
            this.grpLocalOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLocalOptions.ForeColor = System.Drawing.Color.Black;
            this.grpLocalOptions.Location = new System.Drawing.Point(24, 34);
            this.grpLocalOptions.Name = "grpLocalOptions";
            this.grpLocalOptions.Size = new System.Drawing.Size(126, 83);
            this.grpLocalOptions.TabIndex = 79;
            this.grpLocalOptions.TabStop = false;
            this.grpLocalOptions.Visible = false;
            // 
            // chkCBCMAC
            // 
            this.chkCBCMAC.AutoSize = true;
            this.chkCBCMAC.Location = new System.Drawing.Point(3, 104);
            this.chkCBCMAC.Name = "chkCBCMAC";
            this.chkCBCMAC.Size = new System.Drawing.Size(80, 17);
            this.chkCBCMAC.TabIndex = 52;
            this.chkCBCMAC.Text = "CBC MAC";
            this.chkCBCMAC.UseVisualStyleBackColor = true;
            // 
            // txtIPAddr
            // 
            this.txtIPAddr.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddr.Location = new System.Drawing.Point(87, 34);
            this.txtIPAddr.Name = "txtIPAddr";
            this.txtIPAddr.Size = new System.Drawing.Size(75, 20);
            this.txtIPAddr.TabIndex = 51;
        }
    }
}
