#region Using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

#endregion

namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Finishes layout for every container; keep the ResumeLayout and EndInit calls last.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PCIPED_HASim_Form));
            this.groupBox15.Size = new System.Drawing.Size(556, 286);
            this.groupBox15.TabIndex = 79;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Grid View Reversal Data";

            // EMVReversalDataGridView
            this.EMVReversalDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.EMVReversalDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EMVReversalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EMVReversalDataGridView.GridColor = System.Drawing.Color.WhiteSmoke;
            this.EMVReversalDataGridView.Location = new System.Drawing.Point(5, 22);
            this.EMVReversalDataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.EMVReversalDataGridView.Name = "EMVReversalDataGridView";
            this.EMVReversalDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EMVReversalDataGridView.Size = new System.Drawing.Size(536, 250);
            this.EMVReversalDataGridView.TabIndex = 46;

            // tabMsrData
            this.tabMsrData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabMsrData.Controls.Add(this.groupBox23);
            this.tabMsrData.Controls.Add(this.groupBox22);
            this.tabMsrData.Location = new System.Drawing.Point(4, 27);
            this.tabMsrData.Margin = new System.Windows.Forms.Padding(4);
            this.tabMsrData.Name = "tabMsrData";
            this.tabMsrData.Size = new System.Drawing.Size(931, 295);
            this.tabMsrData.TabIndex = 4;
            this.tabMsrData.Text = "MSR Data";

            //-----------------------------------------------
            // groupBox MSR Text
            //-----------------------------------------------

            // groupBox23
            this.groupBox23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox23.Controls.Add(this.richTextMSR);
            this.groupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox23.ForeColor = System.Drawing.Color.Black;
            this.groupBox23.Location = new System.Drawing.Point(568, 8);
            this.groupBox23.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox23.Size = new System.Drawing.Size(352, 284);
            this.groupBox23.TabIndex = 79;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Text View MSR Data";

            // richTextMSR
            this.richTextMSR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richTextMSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextMSR.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextMSR.Location = new System.Drawing.Point(8, 20);
            this.richTextMSR.Margin = new System.Windows.Forms.Padding(4);
            this.richTextMSR.Name = "richTextMSR";
            this.richTextMSR.ReadOnly = true;
            this.richTextMSR.Size = new System.Drawing.Size(335, 262);
            this.richTextMSR.TabIndex = 23;
            this.richTextMSR.Text = "";

            //-----------------------------------------------
            // groupBox MSR grid
            //-----------------------------------------------

            // groupBox22
            this.groupBox22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox22.Controls.Add(this.GridViewMSRData);
            this.groupBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox22.ForeColor = System.Drawing.Color.Black;
            this.groupBox22.Location = new System.Drawing.Point(0, 8);
            this.groupBox22.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox22.Size = new System.Drawing.Size(562, 282);
            this.groupBox22.TabIndex = 78;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Grid View MSR Data";

            // GridViewMSRData
            this.GridViewMSRData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewMSRData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewMSRData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewMSRData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewMSRData.Location = new System.Drawing.Point(8, 20);
            this.GridViewMSRData.Margin = new System.Windows.Forms.Padding(4);
            this.GridViewMSRData.Name = "GridViewMSRData";
            this.GridViewMSRData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewMSRData.Size = new System.Drawing.Size(548, 215);
            this.GridViewMSRData.TabIndex = 45;

            // tabPinData
            this.tabPinData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabPinData.Controls.Add(this.groupBox26);
            this.tabPinData.Controls.Add(this.groupBox27);
            this.tabPinData.Location = new System.Drawing.Point(4, 27);
            this.tabPinData.Margin = new System.Windows.Forms.Padding(4);
            this.tabPinData.Name = "tabPinData";
            this.tabPinData.Size = new System.Drawing.Size(931, 295);
            this.tabPinData.TabIndex = 7;
            this.tabPinData.Text = "PIN Data";

            //-----------------------------------------------
            // groupBox PIN Text
            //-----------------------------------------------

            // groupBox26
            this.groupBox26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox26.Controls.Add(this.richTxtPinData);
            this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox26.ForeColor = System.Drawing.Color.Black;
            this.groupBox26.Location = new System.Drawing.Point(558, 1);
            this.groupBox26.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox26.Size = new System.Drawing.Size(372, 290);
            this.groupBox26.TabIndex = 83;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Text View PIN Data";

            // richTxtPinData

            this.richTxtPinData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richTxtPinData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTxtPinData.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTxtPinData.Location = new System.Drawing.Point(12, 22);
            this.richTxtPinData.Margin = new System.Windows.Forms.Padding(4);
            this.richTxtPinData.Name = "richTxtPinData";
            this.richTxtPinData.ReadOnly = true;
            this.richTxtPinData.Size = new System.Drawing.Size(360, 264);
            this.richTxtPinData.TabIndex = 24;
            this.richTxtPinData.Text = "";
            //-----------------------------------------------
            // groupBox PIN grid
            //-----------------------------------------------

            // groupBox27
            this.groupBox27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox27.Controls.Add(this.GridViewPinData);
            this.groupBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox27.ForeColor = System.Drawing.Color.Black;
            this.groupBox27.Location = new System.Drawing.Point(-1, 4);
            this.groupBox27.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox27.Size = new System.Drawing.Size(556, 288);
            this.groupBox27.TabIndex = 82;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Grid View PIN Data";

            // GridViewPinData
            this.GridViewPinData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.GridViewPinData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewPinData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewPinData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.GridViewPinData.Location = new System.Drawing.Point(9, 22);
            this.GridViewPinData.Margin = new System.Windows.Forms.Padding(4);
            this.GridViewPinData.Name = "GridViewPinData";
            this.GridViewPinData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewPinData.Size = new System.Drawing.Size(532, 261);
            this.GridViewPinData.TabIndex = 46;

            // tabOtherData
            this.tabOtherData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabOtherData.Controls.Add(this.groupBox36);
            this.tabOtherData.Controls.Add(this.groupBox35);
            this.tabOtherData.Location = new System.Drawing.Point(4, 27);
            this.tabOtherData.Margin = new System.Windows.Forms.Padding(4);
            this.tabOtherData.Name = "tabOtherData";
            this.tabOtherData.Size = new System.Drawing.Size(931, 295);
            this.tabOtherData.TabIndex = 5;
            this.tabOtherData.Text = "Other";

            //-----------------------------------------------
            // groupBox Other Status
            //-----------------------------------------------

            // groupBox36
            this.groupBox36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox36.Controls.Add(this.lblMSREncType);
            this.groupBox36.Controls.Add(this.lblEMVStatus);
            this.groupBox36.Controls.Add(this.lblCardStatus);
            this.groupBox36.Controls.Add(this.lblEMVCardholderStatus);
            this.groupBox36.Controls.Add(this.lblSigReqd);
            this.groupBox36.Controls.Add(this.label63);
            this.groupBox36.Controls.Add(this.lblEMVAdditionalStatus);
            this.groupBox36.Controls.Add(this.label20);
            this.groupBox36.Controls.Add(this.label28);
            this.groupBox36.Controls.Add(this.label25);
            this.groupBox36.Controls.Add(this.lblsigreq);
            this.groupBox36.Controls.Add(this.label18);
            this.groupBox36.Controls.Add(this.label40);
            this.groupBox36.Controls.Add(this.lblMSRKSN);
            this.groupBox36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox36.ForeColor = System.Drawing.Color.Black;
            this.groupBox36.Location = new System.Drawing.Point(8, 8);
            this.groupBox36.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox36.Size = new System.Drawing.Size(536, 286);
            this.groupBox36.TabIndex = 88;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Status Info";
           
            //-----------------------------------------------
            // groupBox EMV Signature
            //-----------------------------------------------

            // groupBox35
            this.groupBox35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox35.Controls.Add(this.EMVSigPanel);
            this.groupBox35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox35.ForeColor = System.Drawing.Color.Black;
            this.groupBox35.Location = new System.Drawing.Point(541, 4);
            this.groupBox35.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox35.Size = new System.Drawing.Size(382, 288);
            this.groupBox35.TabIndex = 82;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Signature";

            //  EMVSigPanel
            this.EMVSigPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.EMVSigPanel.ForeColor = System.Drawing.Color.Black;
            this.EMVSigPanel.Location = new System.Drawing.Point(11, 20);
            this.EMVSigPanel.Margin = new System.Windows.Forms.Padding(4);
            this.EMVSigPanel.Name = "EMVSigPanel";
            this.EMVSigPanel.Size = new System.Drawing.Size(358, 265);
            this.EMVSigPanel.TabIndex = 1;
            this.EMVSigPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.EMVSigPanel_Paint);

            // tabCtlIpad
            this.tabCtlIpad.Controls.Add(this.tabTransCardData);
            this.tabCtlIpad.Controls.Add(this.tabEMV);
            this.tabCtlIpad.Controls.Add(this.tabCAPublicKey);
            this.tabCtlIpad.Controls.Add(this.tabEMVTags);
            this.tabCtlIpad.Controls.Add(this.tabAPDU);
            this.tabCtlIpad.Controls.Add(this.tabDeviceConfig);
            this.tabCtlIpad.Controls.Add(this.tabMisc);
            this.tabCtlIpad.Controls.Add(this.tabDynaProMini);
            this.tabCtlIpad.Controls.Add(this.tabAP);
            this.tabCtlIpad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCtlIpad.Location = new System.Drawing.Point(1, 202);
            this.tabCtlIpad.Margin = new System.Windows.Forms.Padding(4);
            this.tabCtlIpad.Name = "tabCtlIpad";
            this.tabCtlIpad.Padding = new System.Drawing.Point(16, 8);
            this.tabCtlIpad.SelectedIndex = 0;
            this.tabCtlIpad.Size = new System.Drawing.Size(956, 551);
            this.tabCtlIpad.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabCtlIpad.TabIndex = 70;



            // tabAPDU
            this.tabAPDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabAPDU.Controls.Add(this.groupBox8);
            this.tabAPDU.Controls.Add(this.groupBox5);
            this.tabAPDU.Controls.Add(this.groupBox4);
            this.tabAPDU.ForeColor = System.Drawing.Color.Maroon;
            this.tabAPDU.Location = new System.Drawing.Point(4, 37);
            this.tabAPDU.Margin = new System.Windows.Forms.Padding(0);
            this.tabAPDU.Name = "tabAPDU";
            this.tabAPDU.Size = new System.Drawing.Size(948, 510);
            this.tabAPDU.TabIndex = 14;
            this.tabAPDU.Text = "IPAD + L1  ";

            //-----------------------------------------------
            // groupBox 8
            //-----------------------------------------------

            // groupBox8
            this.groupBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox8.Controls.Add(this.richtxtAPDU);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold);
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Location = new System.Drawing.Point(4, 260);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox8.Size = new System.Drawing.Size(942, 238);
            this.groupBox8.TabIndex = 59;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "APDU Data";

            // richtxtAPDU
            this.richtxtAPDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.richtxtAPDU.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtxtAPDU.ForeColor = System.Drawing.Color.Black;
            this.richtxtAPDU.Location = new System.Drawing.Point(9, 25);
            this.richtxtAPDU.Margin = new System.Windows.Forms.Padding(4);
            this.richtxtAPDU.Name = "richtxtAPDU";
            this.richtxtAPDU.ReadOnly = true;
            this.richtxtAPDU.Size = new System.Drawing.Size(921, 249);
            this.richtxtAPDU.TabIndex = 19;
            this.richtxtAPDU.Text = "";
            //-----------------------------------------------
            // groupBox 5
            //-----------------------------------------------
            // groupBox5
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupBox5.Controls.Add(this.txtATRData);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Bold);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Location = new System.Drawing.Point(8, 144);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(940, 119);
            this.groupBox5.TabIndex = 58;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ATR Data";

            // txtATRData
            this.txtATRData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtATRData.ForeColor = System.Drawing.Color.Black;
            this.txtATRData.Location = new System.Drawing.Point(8, 25);
            this.txtATRData.Margin = new System.Windows.Forms.Padding(4);
            this.txtATRData.Multiline = true;
            this.txtATRData.Name = "txtATRData";
            this.txtATRData.ReadOnly = true;
            this.txtATRData.Size = new System.Drawing.Size(920, 76);
            this.txtATRData.TabIndex = 18;
            //-----------------------------------------------
            // groupBox 4
            //-----------------------------------------------
            // groupBox4
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.groupBox4.Controls.Add(this.btnEndL1Sess);
            this.groupBox4.Controls.Add(this.btnCreateL1Session);
            this.groupBox4.Controls.Add(this.btnICCDataClear);
            this.groupBox4.Controls.Add(this.lblICCPState);
            this.groupBox4.Controls.Add(this.btnPowerUp);
            this.groupBox4.Controls.Add(this.lblICCPowerState);
            this.groupBox4.Controls.Add(this.btnPowerDown);
            this.groupBox4.Controls.Add(this.lblHEXapdu);
            this.groupBox4.Controls.Add(this.txtAPDU);
            this.groupBox4.Controls.Add(this.btnSendGetICCAPDU);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Location = new System.Drawing.Point(2, 4);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(944, 142);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ICC Commands";
            // btnEndL1Sess
            this.btnEndL1Sess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnEndL1Sess.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold);
            this.btnEndL1Sess.ForeColor = System.Drawing.Color.White;
            this.btnEndL1Sess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEndL1Sess.Location = new System.Drawing.Point(756, 11);
            this.btnEndL1Sess.Margin = new System.Windows.Forms.Padding(4);
            this.btnEndL1Sess.Name = "btnEndL1Sess";
            this.btnEndL1Sess.Size = new System.Drawing.Size(176, 32);
            this.btnEndL1Sess.TabIndex = 76;
            this.btnEndL1Sess.Text = "End L1 Session";
            this.btnEndL1Sess.UseVisualStyleBackColor = false;
            this.btnEndL1Sess.Click += new System.EventHandler(this.btnEndL1Sess_Click);
            // btnCreateL1Session
            this.btnCreateL1Session.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnCreateL1Session.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Bold);
            this.btnCreateL1Session.ForeColor = System.Drawing.Color.White;
            this.btnCreateL1Session.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCreateL1Session.Location = new System.Drawing.Point(569, 11);
            this.btnCreateL1Session.Margin = new System.Windows.Forms.Padding(4);
            this.btnCreateL1Session.Name = "btnCreateL1Session";
            this.btnCreateL1Session.Size = new System.Drawing.Size(179, 32);
            this.btnCreateL1Session.TabIndex = 72;
            this.btnCreateL1Session.Text = "Create L1 Session";
            this.btnCreateL1Session.UseVisualStyleBackColor = false;
            this.btnCreateL1Session.Click += new System.EventHandler(this.btnCreateL1Session_Click);
            // btnICCDataClear
            this.btnICCDataClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnICCDataClear.ForeColor = System.Drawing.Color.White;
            this.btnICCDataClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnICCDataClear.Location = new System.Drawing.Point(756, 100);
            this.btnICCDataClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnICCDataClear.Name = "btnICCDataClear";
            this.btnICCDataClear.Size = new System.Drawing.Size(176, 32);
            this.btnICCDataClear.TabIndex = 43;
            this.btnICCDataClear.Text = "Clear Result";
            this.btnICCDataClear.UseVisualStyleBackColor = false;
            this.btnICCDataClear.Click += new System.EventHandler(this.btnICCDataClear_Click);
            // lblICCPState
            this.lblICCPState.AutoSize = true;
            this.lblICCPState.ForeColor = System.Drawing.Color.Black;
            this.lblICCPState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblICCPState.Location = new System.Drawing.Point(244, 108);
            this.lblICCPState.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblICCPState.Name = "lblICCPState";
            this.lblICCPState.Size = new System.Drawing.Size(41, 17);
            this.lblICCPState.TabIndex = 19;
            this.lblICCPState.Text = "  --- ";
            // btnPowerUp
            this.btnPowerUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnPowerUp.ForeColor = System.Drawing.Color.White;
            this.btnPowerUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPowerUp.Location = new System.Drawing.Point(378, 100);
            this.btnPowerUp.Margin = new System.Windows.Forms.Padding(4);
            this.btnPowerUp.Name = "btnPowerUp";
            this.btnPowerUp.Size = new System.Drawing.Size(184, 32);
            this.btnPowerUp.TabIndex = 39;
            this.btnPowerUp.Text = "Power Up";
            this.btnPowerUp.UseVisualStyleBackColor = false;
            this.btnPowerUp.Click += new System.EventHandler(this.btnPowerUp_Click);
            // lblICCPowerState
            this.lblICCPowerState.AutoSize = true;
            this.lblICCPowerState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblICCPowerState.ForeColor = System.Drawing.Color.Black;
            this.lblICCPowerState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblICCPowerState.Location = new System.Drawing.Point(100, 108);
            this.lblICCPowerState.Margin = new System.Windows.Forms.Padding(4);
            this.lblICCPowerState.Name = "lblICCPowerState";
            this.lblICCPowerState.Size = new System.Drawing.Size(134, 17);
            this.lblICCPowerState.TabIndex = 18;
            this.lblICCPowerState.Text = "ICC Power State: ";
            this.lblICCPowerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblICCPowerState.Visible = false;
            // btnPowerDown
            this.btnPowerDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnPowerDown.ForeColor = System.Drawing.Color.White;
            this.btnPowerDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPowerDown.Location = new System.Drawing.Point(569, 100);
            this.btnPowerDown.Margin = new System.Windows.Forms.Padding(4);
            this.btnPowerDown.Name = "btnPowerDown";
            this.btnPowerDown.Size = new System.Drawing.Size(179, 32);
            this.btnPowerDown.TabIndex = 40;
            this.btnPowerDown.Text = "Power Down";
            this.btnPowerDown.UseVisualStyleBackColor = false;
            this.btnPowerDown.Click += new System.EventHandler(this.btnPowerDown_Click);
            // lblHEXapdu
            this.lblHEXapdu.AutoSize = true;
            this.lblHEXapdu.ForeColor = System.Drawing.Color.Black;
            this.lblHEXapdu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHEXapdu.Location = new System.Drawing.Point(11, 66);
            this.lblHEXapdu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHEXapdu.Name = "lblHEXapdu";
            this.lblHEXapdu.Size = new System.Drawing.Size(218, 17);
            this.lblHEXapdu.TabIndex = 42;
            this.lblHEXapdu.Text = "APDU in hexadecimal format:";
            // txtAPDU
            this.txtAPDU.BackColor = System.Drawing.SystemColors.Window;
            this.txtAPDU.Location = new System.Drawing.Point(248, 62);
            this.txtAPDU.Margin = new System.Windows.Forms.Padding(4);
            this.txtAPDU.Name = "txtAPDU";
            this.txtAPDU.Size = new System.Drawing.Size(499, 23);
            this.txtAPDU.TabIndex = 41;
            // btnSendGetICCAPDU
            this.btnSendGetICCAPDU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.btnSendGetICCAPDU.ForeColor = System.Drawing.Color.White;
            this.btnSendGetICCAPDU.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSendGetICCAPDU.Location = new System.Drawing.Point(756, 58);
            this.btnSendGetICCAPDU.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendGetICCAPDU.Name = "btnSendGetICCAPDU";
            this.btnSendGetICCAPDU.Size = new System.Drawing.Size(176, 32);
            this.btnSendGetICCAPDU.TabIndex = 42;
            this.btnSendGetICCAPDU.Text = "SendGetICCAPDU";
            this.btnSendGetICCAPDU.UseVisualStyleBackColor = false;
            this.btnSendGetICCAPDU.Click += new System.EventHandler(this.btnSendGetICCAPDU_Click);





            // PCIPED_HASim_Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ClientSize = new System.Drawing.Size(962, 766);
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
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(978, 801);
            this.Name = "PCIPED_HASim_Form";
            this.Text = "TelsaLio PCI PED Host App Simulator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PCIPED_HASim_Sample_FormClosed);
            this.Load += new System.EventHandler(this.PCIPED_HASim_Sample_Load);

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
            this.grp_DevConnection.ResumeLayout(false);

            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox21.ResumeLayout(false);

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

            this.tabDynaProMini.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();

            this.tabMisc.ResumeLayout(false);
            this.tabMisc.PerformLayout();
            this.grpClearTextEntry.ResumeLayout(false);

            this.groupBoxConfigBitmap.ResumeLayout(false);
            this.groupBoxConfigBitmap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_imgslot)).EndInit();
            this.grpSigCap.ResumeLayout(false);

            this.tabDeviceConfig.ResumeLayout(false);

            this.groupBoxTokenReversal.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox18.ResumeLayout(false);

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
            this.grpLocalOptions.ResumeLayout(false);
            this.grpLocalOptions.PerformLayout();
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


            this.tabOtherData.ResumeLayout(false);
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox35.ResumeLayout(false);

            this.tabCtlIpad.ResumeLayout(false);

            this.tabAPDU.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);

            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();


            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
