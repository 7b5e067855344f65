using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MTPPSCRANET;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Formatters.Binary;

using System.Net.NetworkInformation;
using System.Xml.XPath;


namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {

        /// <summary>
        /// Lays out the EMV tag, CA key and EMV tabs; their controls must already exist.
        /// </summary>
        private void InitializeComponentPart4() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabEMVTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.tabEMVTags.ForeColor = System.Drawing.Color.Black;
            this.tabEMVTags.Location = new System.Drawing.Point(4, 37);
            this.tabEMVTags.Margin = new System.Windows.Forms.Padding(4);
            this.tabEMVTags.Name = "tabEMVTags";
            this.tabEMVTags.Padding = new System.Windows.Forms.Padding(4);
            this.tabEMVTags.Size = new System.Drawing.Size(948, 510);
            this.tabEMVTags.TabIndex = 5;
            this.tabEMVTags.Text = "Config EMV Tags";
            this.tabEMVTags.UseVisualStyleBackColor = true;
            // 
            // grpEMVTagsText
            // 
            this.grpEMVTagsText.Controls.Add(this.richtxtEMVTags);
            this.grpEMVTagsText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpEMVTagsText.ForeColor = System.Drawing.Color.Black;
            this.grpEMVTagsText.Location = new System.Drawing.Point(2, 378);
            this.grpEMVTagsText.Margin = new System.Windows.Forms.Padding(4);
            this.grpEMVTagsText.Name = "grpEMVTagsText";
            this.grpEMVTagsText.Padding = new System.Windows.Forms.Padding(4);
            this.grpEMVTagsText.Size = new System.Drawing.Size(944, 128);
            this.grpEMVTagsText.TabIndex = 76;
            this.grpEMVTagsText.TabStop = false;
            this.grpEMVTagsText.Text = "Text View EMV tags";
            // 
            // richtxtEMVTags
            // 
            this.richtxtEMVTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtEMVTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richtxtEMVTags.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richtxtEMVTags.Location = new System.Drawing.Point(8, 22);
            this.richtxtEMVTags.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtEMVTags.Name = "richtxtEMVTags";
            this.richtxtEMVTags.ReadOnly = true;
            this.richtxtEMVTags.Size = new System.Drawing.Size(928, 99);
            this.richtxtEMVTags.TabIndex = 23;
            this.richtxtEMVTags.Text = "";
            // 
            // grpEMVTagsGrid
            // 
            this.grpEMVTagsGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpEMVTagsGrid.Controls.Add(this.tlvGridView);
            this.grpEMVTagsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpEMVTagsGrid.ForeColor = System.Drawing.Color.Black;
            this.grpEMVTagsGrid.Location = new System.Drawing.Point(2, 170);
            this.grpEMVTagsGrid.Margin = new System.Windows.Forms.Padding(4);
            this.grpEMVTagsGrid.Name = "grpEMVTagsGrid";
            this.grpEMVTagsGrid.Padding = new System.Windows.Forms.Padding(4);
            this.grpEMVTagsGrid.Size = new System.Drawing.Size(940, 201);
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
            this.tlvGridView.Location = new System.Drawing.Point(12, 22);
            this.tlvGridView.Margin = new System.Windows.Forms.Padding(4);
            this.tlvGridView.Name = "tlvGridView";
            this.tlvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tlvGridView.Size = new System.Drawing.Size(924, 170);
            this.tlvGridView.TabIndex = 43;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox6.Controls.Add(this.loadEMVTagFilePanel);
            this.groupBox6.Controls.Add(this.comboInputType);
            this.groupBox6.Controls.Add(this.cmbDatabase);
            this.groupBox6.Controls.Add(this.btnSetEMVTagsFactoryDef);
            this.groupBox6.Controls.Add(this.btnEMVTagsClear);
            this.groupBox6.Controls.Add(this.cmbSlot);
            this.groupBox6.Controls.Add(this.cmbSetGetEMVTags);
            this.groupBox6.Controls.Add(this.lblAppSlot);
            this.groupBox6.Controls.Add(this.lblInput);
            this.groupBox6.Controls.Add(this.txtEMVTagInput);
            this.groupBox6.Controls.Add(this.btnEMVTags);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Location = new System.Drawing.Point(2, 8);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox6.Size = new System.Drawing.Size(941, 162);
            this.groupBox6.TabIndex = 74;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Set/Get EMV tags";
            // 
            // loadEMVTagFilePanel
            // 
            this.loadEMVTagFilePanel.Location = new System.Drawing.Point(720, 82);
            this.loadEMVTagFilePanel.Margin = new System.Windows.Forms.Padding(2);
            this.loadEMVTagFilePanel.Name = "loadEMVTagFilePanel";
            this.loadEMVTagFilePanel.Size = new System.Drawing.Size(208, 32);
            this.loadEMVTagFilePanel.TabIndex = 92;
            // 
            // comboInputType
            // 
            this.comboInputType.FormattingEnabled = true;
            this.comboInputType.Items.AddRange(new object[] {
            "TLV(Tag, Length, Value)",
            "Raw Data with CBCMAC",
            "Construct EMV Payload"});
            this.comboInputType.Location = new System.Drawing.Point(6, 65);
            this.comboInputType.Margin = new System.Windows.Forms.Padding(2);
            this.comboInputType.Name = "comboInputType";
            this.comboInputType.Size = new System.Drawing.Size(206, 25);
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
            this.cmbDatabase.Location = new System.Drawing.Point(8, 114);
            this.cmbDatabase.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(206, 25);
            this.cmbDatabase.TabIndex = 90;
            // 
            // cmbSlot
            // 
            this.cmbSlot.FormattingEnabled = true;
            this.cmbSlot.Location = new System.Drawing.Point(201, 18);
            this.cmbSlot.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSlot.Name = "cmbSlot";
            this.cmbSlot.Size = new System.Drawing.Size(96, 25);
            this.cmbSlot.TabIndex = 85;
            this.cmbSlot.SelectedIndexChanged += new System.EventHandler(this.cmbSlot_SelectedIndexChanged);
            // 
            // cmbSetGetEMVTags
            // 
            this.cmbSetGetEMVTags.FormattingEnabled = true;
            this.cmbSetGetEMVTags.Location = new System.Drawing.Point(328, 18);
            this.cmbSetGetEMVTags.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSetGetEMVTags.Name = "cmbSetGetEMVTags";
            this.cmbSetGetEMVTags.Size = new System.Drawing.Size(372, 25);
            this.cmbSetGetEMVTags.TabIndex = 84;
            this.cmbSetGetEMVTags.SelectedIndexChanged += new System.EventHandler(this.cmbSetGetEMVTags_SelectedIndexChanged);
            // 
            // lblAppSlot
            // 
            this.lblAppSlot.AutoSize = true;
            this.lblAppSlot.Location = new System.Drawing.Point(60, 22);
            this.lblAppSlot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAppSlot.Name = "lblAppSlot";
            this.lblAppSlot.Size = new System.Drawing.Size(126, 17);
            this.lblAppSlot.TabIndex = 81;
            this.lblAppSlot.Text = "Application Slot:";
            this.lblAppSlot.Visible = false;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(8, 65);
            this.lblInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(180, 17);
            this.lblInput.TabIndex = 78;
            this.lblInput.Text = "Tag/Tag, Length,Value:";
            // 
            // txtEMVTagInput
            // 
            this.txtEMVTagInput.BackColor = System.Drawing.SystemColors.Window;
            this.txtEMVTagInput.Location = new System.Drawing.Point(220, 62);
            this.txtEMVTagInput.Margin = new System.Windows.Forms.Padding(4);
            this.txtEMVTagInput.Multiline = true;
            this.txtEMVTagInput.Name = "txtEMVTagInput";
            this.txtEMVTagInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEMVTagInput.Size = new System.Drawing.Size(476, 76);
            this.txtEMVTagInput.TabIndex = 74;
            this.txtEMVTagInput.TextChanged += new System.EventHandler(this.txtEMVTagInput_Validated);
            // 
            // btnEMVTags
            // 
            this.btnEMVTags.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEMVTags.ForeColor = System.Drawing.Color.White;
            this.btnEMVTags.Location = new System.Drawing.Point(720, 11);
            this.btnEMVTags.Margin = new System.Windows.Forms.Padding(4);
            this.btnEMVTags.Name = "btnEMVTags";
            this.btnEMVTags.Size = new System.Drawing.Size(89, 38);
            this.btnEMVTags.TabIndex = 73;
            this.btnEMVTags.Text = "Send";
            this.btnEMVTags.UseVisualStyleBackColor = false;
            this.btnEMVTags.Click += new System.EventHandler(this.btnEMVTagsSendCommand_Click);
            // 
            // tabCAPublicKey
            // 
            this.tabCAPublicKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabCAPublicKey.Controls.Add(this.grpCAPublicKeysStatus);
            this.tabCAPublicKey.Controls.Add(this.groupBox7);
            this.tabCAPublicKey.ForeColor = System.Drawing.Color.Black;
            this.tabCAPublicKey.Location = new System.Drawing.Point(4, 37);
            this.tabCAPublicKey.Margin = new System.Windows.Forms.Padding(4);
            this.tabCAPublicKey.Name = "tabCAPublicKey";
            this.tabCAPublicKey.Padding = new System.Windows.Forms.Padding(4);
            this.tabCAPublicKey.Size = new System.Drawing.Size(948, 510);
            this.tabCAPublicKey.TabIndex = 4;
            this.tabCAPublicKey.Text = "Config CA PKeys";
            this.tabCAPublicKey.UseVisualStyleBackColor = true;
            // 
            // grpCAPublicKeysStatus
            // 
            this.grpCAPublicKeysStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpCAPublicKeysStatus.Controls.Add(this.dataGridViewRID);
            this.grpCAPublicKeysStatus.Controls.Add(this.richtxtCAPublicKey);
            this.grpCAPublicKeysStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpCAPublicKeysStatus.ForeColor = System.Drawing.Color.Black;
            this.grpCAPublicKeysStatus.Location = new System.Drawing.Point(2, 192);
            this.grpCAPublicKeysStatus.Margin = new System.Windows.Forms.Padding(4);
            this.grpCAPublicKeysStatus.Name = "grpCAPublicKeysStatus";
            this.grpCAPublicKeysStatus.Padding = new System.Windows.Forms.Padding(4);
            this.grpCAPublicKeysStatus.Size = new System.Drawing.Size(938, 308);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gRID,
            this.gRIDKeyIndex,
            this.gName,
            this.gDesc});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRID.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRID.Location = new System.Drawing.Point(4, 21);
            this.dataGridViewRID.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewRID.Name = "dataGridViewRID";
            this.dataGridViewRID.ReadOnly = true;
            this.dataGridViewRID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRID.Size = new System.Drawing.Size(930, 283);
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
            this.gRIDKeyIndex.Width = 132;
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
            this.richtxtCAPublicKey.Location = new System.Drawing.Point(4, 21);
            this.richtxtCAPublicKey.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtCAPublicKey.Name = "richtxtCAPublicKey";
            this.richtxtCAPublicKey.ReadOnly = true;
            this.richtxtCAPublicKey.Size = new System.Drawing.Size(930, 283);
            this.richtxtCAPublicKey.TabIndex = 21;
            this.richtxtCAPublicKey.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox7.Controls.Add(this.loadCAPKFilePanel);
            this.groupBox7.Controls.Add(this.txtRawCAPKData);
            this.groupBox7.Controls.Add(this.cmbCAPKPayLoadType);
            this.groupBox7.Controls.Add(this.txtName);
            this.groupBox7.Controls.Add(this.txtKeyDesc);
            this.groupBox7.Controls.Add(this.lblKeyDesc);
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
            this.groupBox7.Location = new System.Drawing.Point(1, 4);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox7.Size = new System.Drawing.Size(942, 190);
            this.groupBox7.TabIndex = 46;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Read/Add/Erase CAPublicKeys";
            // 
            // loadCAPKFilePanel
            // 
            this.loadCAPKFilePanel.Location = new System.Drawing.Point(804, 140);
            this.loadCAPKFilePanel.Margin = new System.Windows.Forms.Padding(2);
            this.loadCAPKFilePanel.Name = "loadCAPKFilePanel";
            this.loadCAPKFilePanel.Size = new System.Drawing.Size(132, 38);
            this.loadCAPKFilePanel.TabIndex = 79;
            // 
            // txtRawCAPKData
            // 
            this.txtRawCAPKData.Location = new System.Drawing.Point(2, 59);
            this.txtRawCAPKData.Margin = new System.Windows.Forms.Padding(2);
            this.txtRawCAPKData.Name = "txtRawCAPKData";
            this.txtRawCAPKData.Size = new System.Drawing.Size(794, 119);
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
            this.cmbCAPKPayLoadType.Location = new System.Drawing.Point(575, 26);
            this.cmbCAPKPayLoadType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCAPKPayLoadType.Name = "cmbCAPKPayLoadType";
            this.cmbCAPKPayLoadType.Size = new System.Drawing.Size(89, 27);
            this.cmbCAPKPayLoadType.TabIndex = 77;
            this.cmbCAPKPayLoadType.SelectedIndexChanged += new System.EventHandler(this.cmbCAPKPayLoadType_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Location = new System.Drawing.Point(11, 59);
            this.txtName.Margin = new System.Windows.Forms.Padding(4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(133, 23);
            this.txtName.TabIndex = 76;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKeyDesc
            // 
            this.txtKeyDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtKeyDesc.Location = new System.Drawing.Point(558, 59);
            this.txtKeyDesc.Margin = new System.Windows.Forms.Padding(4);
            this.txtKeyDesc.Name = "txtKeyDesc";
            this.txtKeyDesc.Size = new System.Drawing.Size(228, 23);
            this.txtKeyDesc.TabIndex = 74;
            // 
            // lblKeyDesc
            // 
            this.lblKeyDesc.AutoSize = true;
            this.lblKeyDesc.Location = new System.Drawing.Point(498, 62);
            this.lblKeyDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeyDesc.Name = "lblKeyDesc";
            this.lblKeyDesc.Size = new System.Drawing.Size(49, 17);
            this.lblKeyDesc.TabIndex = 73;
            this.lblKeyDesc.Text = "Desc:";
            // 
            // txtexpLen
            // 
            this.txtexpLen.BackColor = System.Drawing.SystemColors.Window;
            this.txtexpLen.Location = new System.Drawing.Point(202, 124);
            this.txtexpLen.Margin = new System.Windows.Forms.Padding(4);
            this.txtexpLen.Name = "txtexpLen";
            this.txtexpLen.Size = new System.Drawing.Size(48, 23);
            this.txtexpLen.TabIndex = 50;
            this.txtexpLen.Validated += new System.EventHandler(this.txtexpLen_Validated);
            // 
            // lblExponentLen
            // 
            this.lblExponentLen.AutoSize = true;
            this.lblExponentLen.Location = new System.Drawing.Point(52, 124);
            this.lblExponentLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExponentLen.Name = "lblExponentLen";
            this.lblExponentLen.Size = new System.Drawing.Size(135, 17);
            this.lblExponentLen.TabIndex = 71;
            this.lblExponentLen.Text = "Exponent Length:";
            // 
            // txtModulus
            // 
            this.txtModulus.BackColor = System.Drawing.SystemColors.Window;
            this.txtModulus.Location = new System.Drawing.Point(202, 156);
            this.txtModulus.Margin = new System.Windows.Forms.Padding(4);
            this.txtModulus.Name = "txtModulus";
            this.txtModulus.Size = new System.Drawing.Size(583, 23);
            this.txtModulus.TabIndex = 52;
            this.txtModulus.Validated += new System.EventHandler(this.txtModulus_Validated);
            // 
            // lblModulus
            // 
            this.lblModulus.AutoSize = true;
            this.lblModulus.Location = new System.Drawing.Point(118, 160);
            this.lblModulus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModulus.Name = "lblModulus";
            this.lblModulus.Size = new System.Drawing.Size(73, 17);
            this.lblModulus.TabIndex = 68;
            this.lblModulus.Text = "Modulus:";
            // 
            // txtCheckSum
            // 
            this.txtCheckSum.BackColor = System.Drawing.SystemColors.Window;
            this.txtCheckSum.Location = new System.Drawing.Point(508, 124);
            this.txtCheckSum.Margin = new System.Windows.Forms.Padding(4);
            this.txtCheckSum.Name = "txtCheckSum";
            this.txtCheckSum.Size = new System.Drawing.Size(279, 23);
            this.txtCheckSum.TabIndex = 51;
            this.txtCheckSum.Validated += new System.EventHandler(this.txtCheckSum_Validated);
            // 
            // lblCheckSum
            // 
            this.lblCheckSum.AutoSize = true;
            this.lblCheckSum.Location = new System.Drawing.Point(408, 128);
            this.lblCheckSum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCheckSum.Name = "lblCheckSum";
            this.lblCheckSum.Size = new System.Drawing.Size(88, 17);
            this.lblCheckSum.TabIndex = 66;
            this.lblCheckSum.Text = "CheckSum:";
            // 
            // txtExponent
            // 
            this.txtExponent.BackColor = System.Drawing.SystemColors.Window;
            this.txtExponent.Location = new System.Drawing.Point(311, 124);
            this.txtExponent.Margin = new System.Windows.Forms.Padding(4);
            this.txtExponent.Name = "txtExponent";
            this.txtExponent.Size = new System.Drawing.Size(88, 23);
            this.txtExponent.TabIndex = 49;
            this.txtExponent.Validated += new System.EventHandler(this.txtExponent_Validated);
            // 
            // lblExponent
            // 
            this.lblExponent.AutoSize = true;
            this.lblExponent.Location = new System.Drawing.Point(260, 128);
            this.lblExponent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExponent.Name = "lblExponent";
            this.lblExponent.Size = new System.Drawing.Size(39, 17);
            this.lblExponent.TabIndex = 64;
            this.lblExponent.Text = "Exp:";
            // 
            // lblKeyModLen
            // 
            this.lblKeyModLen.AutoSize = true;
            this.lblKeyModLen.Location = new System.Drawing.Point(559, 96);
            this.lblKeyModLen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeyModLen.Name = "lblKeyModLen";
            this.lblKeyModLen.Size = new System.Drawing.Size(155, 17);
            this.lblKeyModLen.TabIndex = 63;
            this.lblKeyModLen.Text = "Key/Modulus Lengh:";
            // 
            // txtKeyModulusLen
            // 
            this.txtKeyModulusLen.BackColor = System.Drawing.SystemColors.Window;
            this.txtKeyModulusLen.Location = new System.Drawing.Point(738, 91);
            this.txtKeyModulusLen.Margin = new System.Windows.Forms.Padding(4);
            this.txtKeyModulusLen.Name = "txtKeyModulusLen";
            this.txtKeyModulusLen.Size = new System.Drawing.Size(48, 23);
            this.txtKeyModulusLen.TabIndex = 48;
            this.txtKeyModulusLen.Validated += new System.EventHandler(this.txtKeyModuludLen_Validated);
            // 
            // lblPKAlgo
            // 
            this.lblPKAlgo.AutoSize = true;
            this.lblPKAlgo.Location = new System.Drawing.Point(260, 92);
            this.lblPKAlgo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPKAlgo.Name = "lblPKAlgo";
            this.lblPKAlgo.Size = new System.Drawing.Size(230, 17);
            this.lblPKAlgo.TabIndex = 61;
            this.lblPKAlgo.Text = "Public Key Algorithm Indicator:";
            // 
            // txtPKAlgo
            // 
            this.txtPKAlgo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPKAlgo.Location = new System.Drawing.Point(509, 88);
            this.txtPKAlgo.Margin = new System.Windows.Forms.Padding(4);
            this.txtPKAlgo.Name = "txtPKAlgo";
            this.txtPKAlgo.Size = new System.Drawing.Size(48, 23);
            this.txtPKAlgo.TabIndex = 47;
            this.txtPKAlgo.Validated += new System.EventHandler(this.txtPKAlgo_Validated);
            // 
            // lblHashAlgo
            // 
            this.lblHashAlgo.AutoSize = true;
            this.lblHashAlgo.Location = new System.Drawing.Point(-1, 92);
            this.lblHashAlgo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHashAlgo.Name = "lblHashAlgo";
            this.lblHashAlgo.Size = new System.Drawing.Size(191, 17);
            this.lblHashAlgo.TabIndex = 59;
            this.lblHashAlgo.Text = "Hash Algorithm Indicator:";
            // 
            // txtHashAlgo
            // 
            this.txtHashAlgo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHashAlgo.Location = new System.Drawing.Point(202, 89);
            this.txtHashAlgo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHashAlgo.Name = "txtHashAlgo";
            this.txtHashAlgo.Size = new System.Drawing.Size(48, 23);
            this.txtHashAlgo.TabIndex = 46;
            this.txtHashAlgo.Validated += new System.EventHandler(this.txtHashAlgo_Validated);
            // 
            // lblRid
            // 
            this.lblRid.AutoSize = true;
            this.lblRid.Location = new System.Drawing.Point(152, 62);
            this.lblRid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRid.Name = "lblRid";
            this.lblRid.Size = new System.Drawing.Size(39, 17);
            this.lblRid.TabIndex = 56;
            this.lblRid.Text = "RID:";
            // 
            // txtRidIndex
            // 
            this.txtRidIndex.BackColor = System.Drawing.SystemColors.Window;
            this.txtRidIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.txtRidIndex.Location = new System.Drawing.Point(428, 60);
            this.txtRidIndex.Margin = new System.Windows.Forms.Padding(4);
            this.txtRidIndex.Name = "txtRidIndex";
            this.txtRidIndex.Size = new System.Drawing.Size(49, 23);
            this.txtRidIndex.TabIndex = 45;
            this.txtRidIndex.Validated += new System.EventHandler(this.txtRidIndex_Validated);
            // 
            // lblRidIndex
            // 
            this.lblRidIndex.AutoSize = true;
            this.lblRidIndex.Location = new System.Drawing.Point(328, 62);
            this.lblRidIndex.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRidIndex.Name = "lblRidIndex";
            this.lblRidIndex.Size = new System.Drawing.Size(82, 17);
            this.lblRidIndex.TabIndex = 52;
            this.lblRidIndex.Text = "RID Index:";
            // 
            // txtRid
            // 
            this.txtRid.BackColor = System.Drawing.SystemColors.Window;
            this.txtRid.Location = new System.Drawing.Point(202, 59);
            this.txtRid.Margin = new System.Windows.Forms.Padding(4);
            this.txtRid.Name = "txtRid";
            this.txtRid.Size = new System.Drawing.Size(116, 23);
            this.txtRid.TabIndex = 44;
            this.txtRid.Validated += new System.EventHandler(this.txtRid_Validated);
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(72, 28);
            this.lblOptions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(119, 17);
            this.lblOptions.TabIndex = 54;
            this.lblOptions.Text = "Select Options:";
            // 
            // cmbOptions
            // 
            this.cmbOptions.FormattingEnabled = true;
            this.cmbOptions.Location = new System.Drawing.Point(202, 26);
            this.cmbOptions.Margin = new System.Windows.Forms.Padding(4);
            this.cmbOptions.Name = "cmbOptions";
            this.cmbOptions.Size = new System.Drawing.Size(343, 27);
            this.cmbOptions.TabIndex = 43;
            this.cmbOptions.SelectedIndexChanged += new System.EventHandler(this.cmbOptions_SelectedIndexChanged);
            // 
            // tabEMV
            // 
            this.tabEMV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabEMV.Controls.Add(this.groupBox17);
            this.tabEMV.Controls.Add(this.tabControl1);
            this.tabEMV.ForeColor = System.Drawing.Color.Black;
            this.tabEMV.Location = new System.Drawing.Point(4, 37);
            this.tabEMV.Margin = new System.Windows.Forms.Padding(4);
            this.tabEMV.Name = "tabEMV";
            this.tabEMV.Padding = new System.Windows.Forms.Padding(4);
            this.tabEMV.Size = new System.Drawing.Size(948, 510);
            this.tabEMV.TabIndex = 6;
            this.tabEMV.Text = "EMV";
            this.tabEMV.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox17.Controls.Add(this.cmbEMVOperationMode);
            this.groupBox17.Controls.Add(this.lblOperationMode);
            this.groupBox17.Controls.Add(this.btnCashback);
            this.groupBox17.Controls.Add(this.btnTip);
            this.groupBox17.Controls.Add(this.grpLocalOptions);
            this.groupBox17.Controls.Add(this.chkMacARPC);
            this.groupBox17.Controls.Add(this.chkQuickChip);
            this.groupBox17.Controls.Add(this.cmbTranType);
            this.groupBox17.Controls.Add(this.lblTransType);
            this.groupBox17.Controls.Add(this.grpOverrideopt);
            this.groupBox17.Controls.Add(this.groupBox12);
            this.groupBox17.Controls.Add(this.grpCardType);
            this.groupBox17.Controls.Add(this.grpAmtSend);
            this.groupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox17.ForeColor = System.Drawing.Color.Black;
            this.groupBox17.Location = new System.Drawing.Point(4, 8);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox17.Size = new System.Drawing.Size(942, 176);
            this.groupBox17.TabIndex = 40;
            this.groupBox17.TabStop = false;
            // 
            // cmbEMVOperationMode
            // 
            this.cmbEMVOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEMVOperationMode.FormattingEnabled = true;
            this.cmbEMVOperationMode.Items.AddRange(new object[] {
            "Legacy",
            "Restaurant",
            "Retail",
            "PIN Verify",
            "PIN Set",
            "PIN Verify Without \"Remove Card\""});
            this.cmbEMVOperationMode.Location = new System.Drawing.Point(514, 49);
            this.cmbEMVOperationMode.Margin = new System.Windows.Forms.Padding(2);
            this.cmbEMVOperationMode.Name = "cmbEMVOperationMode";
            this.cmbEMVOperationMode.Size = new System.Drawing.Size(210, 26);
            this.cmbEMVOperationMode.TabIndex = 94;
            // 
            // grpLocalOptions
            // 
            this.grpLocalOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpLocalOptions.Controls.Add(this.radioDecline);
            this.grpLocalOptions.Controls.Add(this.radioApprove);
            this.grpLocalOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpLocalOptions.ForeColor = System.Drawing.Color.Black;
            this.grpLocalOptions.Location = new System.Drawing.Point(16, 76);
            this.grpLocalOptions.Margin = new System.Windows.Forms.Padding(4);
            this.grpLocalOptions.Name = "grpLocalOptions";
            this.grpLocalOptions.Padding = new System.Windows.Forms.Padding(4);
            this.grpLocalOptions.Size = new System.Drawing.Size(180, 88);
            this.grpLocalOptions.TabIndex = 79;
            this.grpLocalOptions.TabStop = false;
            this.grpLocalOptions.Text = "Acquirer Decision";
            // 
            // chkMacARPC
            // 
            this.chkMacARPC.AutoSize = true;
            this.chkMacARPC.Checked = true;
            this.chkMacARPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMacARPC.Location = new System.Drawing.Point(822, 31);
            this.chkMacARPC.Margin = new System.Windows.Forms.Padding(2);
            this.chkMacARPC.Name = "chkMacARPC";
            this.chkMacARPC.Size = new System.Drawing.Size(116, 22);
            this.chkMacARPC.TabIndex = 91;
            this.chkMacARPC.Text = "MAC ARPC";
            this.chkMacARPC.UseVisualStyleBackColor = true;
            // 
            // chkQuickChip
            // 
            this.chkQuickChip.AutoSize = true;
            this.chkQuickChip.Location = new System.Drawing.Point(822, 12);
            this.chkQuickChip.Margin = new System.Windows.Forms.Padding(2);
            this.chkQuickChip.Name = "chkQuickChip";
            this.chkQuickChip.Size = new System.Drawing.Size(108, 22);
            this.chkQuickChip.TabIndex = 90;
            this.chkQuickChip.Text = "QuickChip";
            this.chkQuickChip.UseVisualStyleBackColor = true;
            // 
            // cmbTranType
            // 
            this.cmbTranType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranType.FormattingEnabled = true;
            this.cmbTranType.Location = new System.Drawing.Point(514, 19);
            this.cmbTranType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTranType.Name = "cmbTranType";
            this.cmbTranType.Size = new System.Drawing.Size(210, 26);
            this.cmbTranType.TabIndex = 89;
            // 
            // grpOverrideopt
            // 
            this.grpOverrideopt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpOverrideopt.Controls.Add(this.chkBeep);
            this.grpOverrideopt.Controls.Add(this.chkBypassPin);
            this.grpOverrideopt.Controls.Add(this.chkForcedOnline);
            this.grpOverrideopt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpOverrideopt.ForeColor = System.Drawing.Color.Black;
            this.grpOverrideopt.Location = new System.Drawing.Point(380, 76);
            this.grpOverrideopt.Margin = new System.Windows.Forms.Padding(4);
            this.grpOverrideopt.Name = "grpOverrideopt";
            this.grpOverrideopt.Padding = new System.Windows.Forms.Padding(4);
            this.grpOverrideopt.Size = new System.Drawing.Size(152, 92);
            this.grpOverrideopt.TabIndex = 79;
            this.grpOverrideopt.TabStop = false;
            this.grpOverrideopt.Text = "options";
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(8, 66);
            this.chkBeep.Margin = new System.Windows.Forms.Padding(4);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(93, 21);
            this.chkBeep.TabIndex = 2;
            this.chkBeep.Text = "Beep On";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkBypassPin
            // 
            this.chkBypassPin.AutoSize = true;
            this.chkBypassPin.Location = new System.Drawing.Point(8, 44);
            this.chkBypassPin.Margin = new System.Windows.Forms.Padding(4);
            this.chkBypassPin.Name = "chkBypassPin";
            this.chkBypassPin.Size = new System.Drawing.Size(112, 21);
            this.chkBypassPin.TabIndex = 1;
            this.chkBypassPin.Text = "Bypass PIN";
            this.chkBypassPin.UseVisualStyleBackColor = true;
            // 
            // chkForcedOnline
            // 
            this.chkForcedOnline.AutoSize = true;
            this.chkForcedOnline.Location = new System.Drawing.Point(8, 21);
            this.chkForcedOnline.Margin = new System.Windows.Forms.Padding(4);
            this.chkForcedOnline.Name = "chkForcedOnline";
            this.chkForcedOnline.Size = new System.Drawing.Size(132, 21);
            this.chkForcedOnline.TabIndex = 0;
            this.chkForcedOnline.Text = "Forced Online";
            this.chkForcedOnline.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox12.Controls.Add(this.mskWait2);
            this.groupBox12.Controls.Add(this.mskWait1);
            this.groupBox12.Controls.Add(this.lblwait2);
            this.groupBox12.Controls.Add(this.lblWait1);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox12.ForeColor = System.Drawing.Color.Black;
            this.groupBox12.Location = new System.Drawing.Point(239, 10);
            this.groupBox12.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox12.Size = new System.Drawing.Size(155, 62);
            this.groupBox12.TabIndex = 83;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Wait(Sec)";
            // 
            // mskWait2
            // 
            this.mskWait2.Location = new System.Drawing.Point(120, 38);
            this.mskWait2.Margin = new System.Windows.Forms.Padding(4);
            this.mskWait2.Mask = "00";
            this.mskWait2.Name = "mskWait2";
            this.mskWait2.Size = new System.Drawing.Size(25, 23);
            this.mskWait2.TabIndex = 35;
            this.mskWait2.Text = "25";
            this.mskWait2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskWait2.ValidatingType = typeof(int);
            // 
            // mskWait1
            // 
            this.mskWait1.Location = new System.Drawing.Point(120, 12);
            this.mskWait1.Margin = new System.Windows.Forms.Padding(4);
            this.mskWait1.Mask = "00";
            this.mskWait1.Name = "mskWait1";
            this.mskWait1.Size = new System.Drawing.Size(25, 23);
            this.mskWait1.TabIndex = 34;
            this.mskWait1.Text = "25";
            this.mskWait1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskWait1.ValidatingType = typeof(int);
            // 
            // grpCardType
            // 
            this.grpCardType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpCardType.Controls.Add(this.chkContactless);
            this.grpCardType.Controls.Add(this.chkSmartCard);
            this.grpCardType.Controls.Add(this.chkMSR);
            this.grpCardType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpCardType.ForeColor = System.Drawing.Color.Black;
            this.grpCardType.Location = new System.Drawing.Point(239, 74);
            this.grpCardType.Margin = new System.Windows.Forms.Padding(4);
            this.grpCardType.Name = "grpCardType";
            this.grpCardType.Padding = new System.Windows.Forms.Padding(4);
            this.grpCardType.Size = new System.Drawing.Size(132, 95);
            this.grpCardType.TabIndex = 78;
            this.grpCardType.TabStop = false;
            this.grpCardType.Text = "Card Type";
            // 
            // chkContactless
            // 
            this.chkContactless.AutoSize = true;
            this.chkContactless.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkContactless.Location = new System.Drawing.Point(8, 69);
            this.chkContactless.Margin = new System.Windows.Forms.Padding(4);
            this.chkContactless.Name = "chkContactless";
            this.chkContactless.Size = new System.Drawing.Size(114, 21);
            this.chkContactless.TabIndex = 4;
            this.chkContactless.Text = "Contactless";
            this.chkContactless.UseVisualStyleBackColor = true;
            this.chkContactless.CheckedChanged += new System.EventHandler(this.CardTypeChecked);
            // 
            // chkSmartCard
            // 
            this.chkSmartCard.AutoSize = true;
            this.chkSmartCard.Checked = true;
            this.chkSmartCard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSmartCard.Location = new System.Drawing.Point(8, 46);
            this.chkSmartCard.Margin = new System.Windows.Forms.Padding(4);
            this.chkSmartCard.Name = "chkSmartCard";
            this.chkSmartCard.Size = new System.Drawing.Size(101, 21);
            this.chkSmartCard.TabIndex = 2;
            this.chkSmartCard.Text = "Chip Card";
            this.chkSmartCard.UseVisualStyleBackColor = true;
            this.chkSmartCard.CheckedChanged += new System.EventHandler(this.CardTypeChecked);
            // 
            // chkMSR
            // 
            this.chkMSR.AutoSize = true;
            this.chkMSR.Location = new System.Drawing.Point(8, 22);
            this.chkMSR.Margin = new System.Windows.Forms.Padding(4);
            this.chkMSR.Name = "chkMSR";
            this.chkMSR.Size = new System.Drawing.Size(63, 21);
            this.chkMSR.TabIndex = 1;
            this.chkMSR.Text = "MSR";
            this.chkMSR.UseVisualStyleBackColor = true;
            this.chkMSR.CheckedChanged += new System.EventHandler(this.CardTypeChecked);
            // 
            // grpAmtSend
            // 
            this.grpAmtSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.grpAmtSend.Controls.Add(this.btnBypassPin);
            this.grpAmtSend.Controls.Add(this.btnStop);
            this.grpAmtSend.Controls.Add(this.mskCashback);
            this.grpAmtSend.Controls.Add(this.btnClearEMV);
            this.grpAmtSend.Controls.Add(this.label21);
            this.grpAmtSend.Controls.Add(this.mskAmt);
            this.grpAmtSend.Controls.Add(this.btnSend);
            this.grpAmtSend.Controls.Add(this.lblAmt);
            this.grpAmtSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpAmtSend.ForeColor = System.Drawing.Color.Black;
            this.grpAmtSend.Location = new System.Drawing.Point(540, 76);
            this.grpAmtSend.Margin = new System.Windows.Forms.Padding(4);
            this.grpAmtSend.Name = "grpAmtSend";
            this.grpAmtSend.Padding = new System.Windows.Forms.Padding(4);
            this.grpAmtSend.Size = new System.Drawing.Size(395, 92);
            this.grpAmtSend.TabIndex = 82;
            this.grpAmtSend.TabStop = false;
            this.grpAmtSend.Text = "Send Amount";
            // 
            // mskCashback
            // 
            this.mskCashback.Location = new System.Drawing.Point(271, 18);
            this.mskCashback.Margin = new System.Windows.Forms.Padding(4);
            this.mskCashback.Mask = "$9.99";
            this.mskCashback.Name = "mskCashback";
            this.mskCashback.PromptChar = ' ';
            this.mskCashback.Size = new System.Drawing.Size(116, 23);
            this.mskCashback.TabIndex = 47;
            this.mskCashback.Text = "000";
            this.mskCashback.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskCashback.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePrompt;
            this.mskCashback.ValidatingType = typeof(int);
            this.mskCashback.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mskCashback_KeyDown);
            this.mskCashback.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mskCashback_KeyUp);
            // 
            // mskAmt
            // 
            this.mskAmt.Location = new System.Drawing.Point(41, 20);
            this.mskAmt.Margin = new System.Windows.Forms.Padding(4);
            this.mskAmt.Mask = "$9.99";
            this.mskAmt.Name = "mskAmt";
            this.mskAmt.PromptChar = ' ';
            this.mskAmt.Size = new System.Drawing.Size(132, 23);
            this.mskAmt.TabIndex = 46;
            this.mskAmt.Text = "999";
            this.mskAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mskAmt.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePrompt;
            this.mskAmt.ValidatingType = typeof(int);
            this.mskAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mskAmt_KeyDown);
            this.mskAmt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mskAmt_KeyUp);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAcqc);
            this.tabControl1.Controls.Add(this.tabBatchData);
            this.tabControl1.Controls.Add(this.tabMerchantData);
            this.tabControl1.Controls.Add(this.tabReversalData);
            this.tabControl1.Controls.Add(this.tabMsrData);
            this.tabControl1.Controls.Add(this.tabPinData);
            this.tabControl1.Controls.Add(this.tabOtherData);
            this.tabControl1.Location = new System.Drawing.Point(0, 178);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(939, 326);
            this.tabControl1.TabIndex = 84;
            // 
            // tabAcqc
            // 
            this.tabAcqc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabAcqc.Controls.Add(this.grpAcqResponse);
            this.tabAcqc.Controls.Add(this.groupBox10);
            this.tabAcqc.Controls.Add(this.groupBox11);
            this.tabAcqc.Location = new System.Drawing.Point(4, 27);
            this.tabAcqc.Margin = new System.Windows.Forms.Padding(4);
            this.tabAcqc.Name = "tabAcqc";
            this.tabAcqc.Padding = new System.Windows.Forms.Padding(4);
            this.tabAcqc.Size = new System.Drawing.Size(931, 295);
            this.tabAcqc.TabIndex = 0;
            this.tabAcqc.Text = "ARQC";
            // 
            // grpAcqResponse
            // 
            this.grpAcqResponse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grpAcqResponse.Controls.Add(this.richtxtAcqResponse);
            this.grpAcqResponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.grpAcqResponse.ForeColor = System.Drawing.Color.Black;
            this.grpAcqResponse.Location = new System.Drawing.Point(548, 122);
            this.grpAcqResponse.Margin = new System.Windows.Forms.Padding(4);
            this.grpAcqResponse.Name = "grpAcqResponse";
            this.grpAcqResponse.Padding = new System.Windows.Forms.Padding(4);
            this.grpAcqResponse.Size = new System.Drawing.Size(376, 162);
            this.grpAcqResponse.TabIndex = 78;
            this.grpAcqResponse.TabStop = false;
            this.grpAcqResponse.Text = "Text View Acquirer Response";
            // 
            // richtxtAcqResponse
            // 
            this.richtxtAcqResponse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtAcqResponse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richtxtAcqResponse.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richtxtAcqResponse.Location = new System.Drawing.Point(8, 28);
            this.richtxtAcqResponse.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtAcqResponse.Name = "richtxtAcqResponse";
            this.richtxtAcqResponse.ReadOnly = true;
            this.richtxtAcqResponse.Size = new System.Drawing.Size(355, 126);
            this.richtxtAcqResponse.TabIndex = 24;
            this.richtxtAcqResponse.Text = "";
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox10.Controls.Add(this.EMVAcqRequestGridView);
            this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox10.ForeColor = System.Drawing.Color.Black;
            this.groupBox10.Location = new System.Drawing.Point(8, 8);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox10.Size = new System.Drawing.Size(536, 278);
            this.groupBox10.TabIndex = 76;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Grid View Acquirer Request";
            // 
            // EMVAcqRequestGridView
            // 
            this.EMVAcqRequestGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.EMVAcqRequestGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EMVAcqRequestGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EMVAcqRequestGridView.GridColor = System.Drawing.Color.WhiteSmoke;
            this.EMVAcqRequestGridView.Location = new System.Drawing.Point(8, 30);
            this.EMVAcqRequestGridView.Margin = new System.Windows.Forms.Padding(4);
            this.EMVAcqRequestGridView.Name = "EMVAcqRequestGridView";
            this.EMVAcqRequestGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EMVAcqRequestGridView.Size = new System.Drawing.Size(515, 240);
            this.EMVAcqRequestGridView.TabIndex = 46;
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox11.Controls.Add(this.richtxtAcqRequest);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox11.ForeColor = System.Drawing.Color.Black;
            this.groupBox11.Location = new System.Drawing.Point(548, 0);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox11.Size = new System.Drawing.Size(380, 118);
            this.groupBox11.TabIndex = 77;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Text View Acquirer Request Raw data";
            // 
            // richtxtAcqRequest
            // 
            this.richtxtAcqRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtAcqRequest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richtxtAcqRequest.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richtxtAcqRequest.Location = new System.Drawing.Point(4, 22);
            this.richtxtAcqRequest.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtAcqRequest.Name = "richtxtAcqRequest";
            this.richtxtAcqRequest.ReadOnly = true;
            this.richtxtAcqRequest.Size = new System.Drawing.Size(359, 83);
            this.richtxtAcqRequest.TabIndex = 24;
            this.richtxtAcqRequest.Text = "";
            // 
            // tabBatchData
            // 
            this.tabBatchData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabBatchData.Controls.Add(this.groupBox14);
            this.tabBatchData.Controls.Add(this.groupBox13);
            this.tabBatchData.Location = new System.Drawing.Point(4, 27);
            this.tabBatchData.Margin = new System.Windows.Forms.Padding(4);
            this.tabBatchData.Name = "tabBatchData";
            this.tabBatchData.Padding = new System.Windows.Forms.Padding(4);
            this.tabBatchData.Size = new System.Drawing.Size(931, 295);
            this.tabBatchData.TabIndex = 1;
            this.tabBatchData.Text = "Batch Data";
            // 
            // groupBox14
            // 
            this.groupBox14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox14.Controls.Add(this.richtxtBatchData);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox14.ForeColor = System.Drawing.Color.Black;
            this.groupBox14.Location = new System.Drawing.Point(568, 0);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox14.Size = new System.Drawing.Size(360, 288);
            this.groupBox14.TabIndex = 78;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Text View Raw Batch data";
            // 
            // richtxtBatchData
            // 
            this.richtxtBatchData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtBatchData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richtxtBatchData.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richtxtBatchData.Location = new System.Drawing.Point(8, 20);
            this.richtxtBatchData.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtBatchData.Name = "richtxtBatchData";
            this.richtxtBatchData.ReadOnly = true;
            this.richtxtBatchData.Size = new System.Drawing.Size(332, 256);
            this.richtxtBatchData.TabIndex = 23;
            this.richtxtBatchData.Text = "";
            // 
            // groupBox13
            // 
            this.groupBox13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox13.Controls.Add(this.GridViewBatchData);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox13.ForeColor = System.Drawing.Color.Black;
            this.groupBox13.Location = new System.Drawing.Point(4, 8);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox13.Size = new System.Drawing.Size(562, 272);
            this.groupBox13.TabIndex = 77;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Grid View Batch  Data";
            // 
            // GridViewBatchData
            // 
            this.GridViewBatchData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewBatchData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewBatchData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewBatchData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewBatchData.Location = new System.Drawing.Point(8, 20);
            this.GridViewBatchData.Margin = new System.Windows.Forms.Padding(4);
            this.GridViewBatchData.Name = "GridViewBatchData";
            this.GridViewBatchData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewBatchData.Size = new System.Drawing.Size(548, 261);
            this.GridViewBatchData.TabIndex = 45;
            // 
            // tabMerchantData
            // 
            this.tabMerchantData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabMerchantData.Controls.Add(this.groupBox25);
            this.tabMerchantData.Controls.Add(this.groupBox24);
            this.tabMerchantData.Location = new System.Drawing.Point(4, 27);
            this.tabMerchantData.Margin = new System.Windows.Forms.Padding(4);
            this.tabMerchantData.Name = "tabMerchantData";
            this.tabMerchantData.Size = new System.Drawing.Size(931, 295);
            this.tabMerchantData.TabIndex = 6;
            this.tabMerchantData.Text = "Merchant Data";
            // 
            // groupBox25
            // 
            this.groupBox25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox25.Controls.Add(this.richTextMerchant);
            this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox25.ForeColor = System.Drawing.Color.Black;
            this.groupBox25.Location = new System.Drawing.Point(572, 8);
            this.groupBox25.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox25.Size = new System.Drawing.Size(352, 278);
            this.groupBox25.TabIndex = 80;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Text View Merchant Data";
            // 
            // richTextMerchant
            // 
            this.richTextMerchant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richTextMerchant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextMerchant.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richTextMerchant.Location = new System.Drawing.Point(8, 20);
            this.richTextMerchant.Margin = new System.Windows.Forms.Padding(4);
            this.richTextMerchant.Name = "richTextMerchant";
            this.richTextMerchant.ReadOnly = true;
            this.richTextMerchant.Size = new System.Drawing.Size(335, 262);
            this.richTextMerchant.TabIndex = 23;
            this.richTextMerchant.Text = "";
            // 
            // groupBox24
            // 
            this.groupBox24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox24.Controls.Add(this.GridViewMerchantData);
            this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox24.ForeColor = System.Drawing.Color.Black;
            this.groupBox24.Location = new System.Drawing.Point(4, 8);
            this.groupBox24.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox24.Size = new System.Drawing.Size(562, 278);
            this.groupBox24.TabIndex = 79;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Grid View Merchant Data";
            // 
            // GridViewMerchantData
            // 
            this.GridViewMerchantData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewMerchantData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewMerchantData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewMerchantData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewMerchantData.Location = new System.Drawing.Point(8, 20);
            this.GridViewMerchantData.Margin = new System.Windows.Forms.Padding(4);
            this.GridViewMerchantData.Name = "GridViewMerchantData";
            this.GridViewMerchantData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewMerchantData.Size = new System.Drawing.Size(548, 258);
            this.GridViewMerchantData.TabIndex = 45;
            // 
            // tabReversalData
            // 
            this.tabReversalData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabReversalData.Controls.Add(this.groupBox16);
            this.tabReversalData.Controls.Add(this.groupBox15);
            this.tabReversalData.Location = new System.Drawing.Point(4, 27);
            this.tabReversalData.Margin = new System.Windows.Forms.Padding(4);
            this.tabReversalData.Name = "tabReversalData";
            this.tabReversalData.Size = new System.Drawing.Size(931, 295);
            this.tabReversalData.TabIndex = 2;
            this.tabReversalData.Text = "Reversal Data";
            // 
            // groupBox16
            // 
            this.groupBox16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox16.Controls.Add(this.richTxtReversalData);
            this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox16.ForeColor = System.Drawing.Color.Black;
            this.groupBox16.Location = new System.Drawing.Point(560, 1);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox16.Size = new System.Drawing.Size(372, 282);
            this.groupBox16.TabIndex = 81;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Text View Batch data";
            // 
            // richTxtReversalData
            // 
            this.richTxtReversalData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richTxtReversalData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTxtReversalData.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.richTxtReversalData.Location = new System.Drawing.Point(12, 22);
            this.richTxtReversalData.Margin = new System.Windows.Forms.Padding(4);
            this.richTxtReversalData.Name = "richTxtReversalData";
            this.richTxtReversalData.ReadOnly = true;
            this.richTxtReversalData.Size = new System.Drawing.Size(360, 252);
            this.richTxtReversalData.TabIndex = 24;
            this.richTxtReversalData.Text = "";
            // 
            // groupBox15
            // 
            this.groupBox15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox15.Controls.Add(this.EMVReversalDataGridView);
            this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.groupBox15.ForeColor = System.Drawing.Color.Black;
            this.groupBox15.Location = new System.Drawing.Point(1, 4);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding(4);
        }
    }
}
