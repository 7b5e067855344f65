/*
 * Decrypts and displays card and PIN data for a payment-device simulator form, and keeps the
 * form's tabs and buttons in step with the connected device type. Encrypted tracks, PAN data and
 * PIN blocks come from a swipe result (CARD_DATA), from the shared PINKSN/PINEPB fields or from
 * EMV TLV lists. Each is sent to the DecryptService client one field at a time. The returned hex
 * is turned back into text, or into PIN digits by FindPIN. The MSR-complete handlers move the
 * simulation through sState, issuing the next device request or ending with SimDone or Cancelled.
 * UpdateScreen, EnableMiscButtons and the enable, disable and clear helpers rebuild the UI from
 * iProdType, the capability fields and lblCapabilities.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data;
using System.Xml.Serialization;
using System.Reflection;
using MTLib;
using MTLib.Bitmap;
using System.Threading;

namespace UsbApp
{
	public partial class PCIPED_HASim1 : Form
	{
        /// <summary>
        /// Gives the fields filled by decryption one text colour; DecryptCardData sets them blue
        /// before writing the clear track, PAN and PIN values.
        /// </summary>
        private void SetColor(Color color)
        {
            txtetrk1.ForeColor = color;
            txtetrk2.ForeColor = color;
            txtetrk3.ForeColor = color;
            txtEncPan.ForeColor = color;
            txtepb.ForeColor = color;
        }
        /// <summary>
        /// Decrypts the PIN block held in PINKSN/PINEPB, which GetPINSync stores, and writes the
        /// clear PIN into txtepb. The card number passed to FindPIN is a new six-byte array, so its
        /// bytes are zero and the XOR step leaves the block's digits as decrypted. Any exception,
        /// from the service call or from parsing, is swallowed and txtepb keeps its previous text.
        /// </summary>
        private void extractPIN()
        {
            try
            {
                // Both values are needed; if either is null no request is sent. Both are
                // hex-encoded with MakeHex because the request carries them as strings.
                if (PINKSN != null && PINEPB != null)
                {
                    // Step 2: Send the encrypted PIN block to the Decryption Web Service
                    DecryptService.DecryptClient client = decryptService;

                    // The PIN block always uses the BDK0 variant, unlike the card tracks in
                    // DecryptCardData, which may switch to BDK1 from the device configuration.
                    DecryptService.DecryptRequest request = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = DecryptService.KeyVariantEnum.BDK0_Variant0,
                        KSN = MakeHex(PINKSN),
                        EncryptedData = MakeHex(PINEPB)
                    };

                    // DecryptedData comes back as a hex string; HexToByteArray turns it into the
                    // clear block whose first byte FindPIN reads as format and length.
                    byte[] Clear_PIN_block = HexToByteArray(client.DecryptData(request).DecryptedData);
                    byte[] bCardNumber = new byte[6];
                    txtepb.Text = FindPIN(bCardNumber, Clear_PIN_block);
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Performs the same decryption for a PIN_DATA result, but takes the KSN and EPB from the
        /// structure as hex strings and builds the PAN from SimulatorPAN. Returns the clear PIN
        /// digits. Returns an empty string when OpStatus is not 0, which includes the 255 that
        /// GetPINSync sets when the request itself fails, or when any step throws.
        /// </summary>
        private string extractPIN(MTPPSCRANET.PIN_DATA pin)
        {
            string pinOut = "";
            try
            {
                if (pin.OpStatus == 0)
                {
                    // Step 2: Send the encrypted PIN block to the Decryption Web Service
                    DecryptService.DecryptClient client = decryptService;

                    DecryptService.DecryptRequest request = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = DecryptService.KeyVariantEnum.BDK0_Variant0,
                        KSN = pin.KSN,
                        EncryptedData = pin.EPB
                    };

                    byte[] Clear_PIN_block = HexToByteArray(client.DecryptData(request).DecryptedData);

                    // The 12 PAN digits used in the XOR are built from SimulatorPAN. Its last
                    // character is dropped, then the rightmost 12 are kept, or a shorter result is
                    // padded on the right with '0'. For example, 4111111111111111 becomes
                    // 411111111111111 and then 111111111111.
                    string strPAN = "";
                    if (SimulatorPAN.Length > 1)
                    {
                        // This runs only with at least two characters; a one-character or empty
                        // SimulatorPAN leaves strPAN empty, and the padding below turns that into
                        // twelve '0' characters.
                        strPAN = SimulatorPAN.Remove(SimulatorPAN.Length - 1);
                    }
                    if (strPAN.Length > 12)
                    {
                        strPAN = strPAN.Substring(strPAN.Length - 12);
                    }
                    else
                    {
                        strPAN = strPAN.PadRight(12, '0');
                    }
                    // Twelve hex digits give six bytes; Resize guarantees exactly six so that the
                    // six-byte BlockCopy in FindPIN always has enough input.
                    byte[] bCardNumber = HexToByteArray(strPAN);
                    System.Array.Resize(ref bCardNumber, 6);
                    pinOut = FindPIN(bCardNumber, Clear_PIN_block);
                }
            }
            catch (Exception )
            {
            }
            return pinOut;
        }
        /// <summary>
        /// Decrypts a swipe result field by field through DecryptService and fills the clear-text
        /// boxes: tracks 1 to 3, the PAN info when present, and last the PIN when one was captured.
        /// A CardType of 0 skips all of that and only decrypts the stored PIN. Exceptions from the
        /// service calls are not caught here, except around the final PAN conversion, and reach the
        /// caller.
        /// </summary>
        private void DecryptCardData(MTPPSCRANET.CARD_DATA c)
        {
            int iStatusCode = 0;
            int AccAssocKey = 0; 
            DecryptService.KeyVariantEnum iKeyType ;
            if (pp != null) 
            {
                // Bit 1 of byte 1 of the device configuration picks the key. For example, 0x02
                // gives AccAssocKey 1 and the BDK1 variant, while 0x00 keeps BDK0. With pp null,
                // BDK0 is used.
                byte[] bDevConfig = pp.requestDeviceConfiguration(ref iStatusCode);
                AccAssocKey = (byte)((bDevConfig[1] & 0x02) >> 1);
            }
            // Card type 0 has no track data to decrypt here, so only the PIN path runs.
            if (c.CardType == 0)
            {
                extractPIN();
                return;
            }
            SetColor(Color.Blue);

            iKeyType = DecryptService.KeyVariantEnum.BDK0_Variant0;

            if (AccAssocKey == 1)
            {
                iKeyType = DecryptService.KeyVariantEnum.BDK1_Variant0;
            }

            // Step 2: Send the encrypted card swipe to the Decryption Web Service
            DecryptService.DecryptClient client = decryptService;

            DecryptService.DecryptCardSwipeRequest request = new DecryptService.DecryptCardSwipeRequest
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "DEMO_CUSTOMER_CODE",
                    Password = "DEMO_PASSWORD",
                    Username = "DEMO_USERNAME"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                EncryptedCardSwipe = new DecryptService.EncryptedCardSwipe
                {
                    DeviceSN = c.SerialNumber,
                    KSN = c.KSN,
                    MagnePrint = c.EncMP,
                    MagnePrintStatus = c.MPSTS,
                    Track1 = c.EncTrack1,
                    Track2 = c.EncTrack2,
                    Track3 = c.EncTrack3
                }
            };

            client.DecryptCardSwipe(request);

            // Every track below uses its own DecryptData call with the same KSN and key variant.
            // Each box is emptied before its call, so a call that throws leaves that box blank
            // rather than showing an earlier card's data.
            txtetrk1.Text = "";
            DecryptService.DecryptRequest req1 = new DecryptService.DecryptRequest
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "DEMO_CUSTOMER_CODE",
                    Password = "DEMO_PASSWORD",
                    Username = "DEMO_USERNAME"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                KeyType = iKeyType,
                KSN = c.KSN,
                EncryptedData = c.EncTrack1
            };
            DecryptService.DecryptResponse resp1 = decryptService.DecryptData(req1);
            // The decrypted hex is converted to bytes and read as ASCII to give the track as text.
            txtetrk1.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(resp1.DecryptedData));

            txtetrk2.Text = "";
            DecryptService.DecryptRequest req2 = new DecryptService.DecryptRequest
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "DEMO_CUSTOMER_CODE",
                    Password = "DEMO_PASSWORD",
                    Username = "DEMO_USERNAME"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                KeyType = iKeyType,
                KSN = c.KSN,
                EncryptedData = c.EncTrack2
            };
            DecryptService.DecryptResponse resp2 = decryptService.DecryptData(req2);
            txtetrk2.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(resp2.DecryptedData));

            txtetrk3.Text = "";
            DecryptService.DecryptRequest req3 = new DecryptService.DecryptRequest
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "DEMO_CUSTOMER_CODE",
                    Password = "DEMO_PASSWORD",
                    Username = "DEMO_USERNAME"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                KeyType = iKeyType,
                KSN = c.KSN,
                EncryptedData = c.EncTrack3
            };
            DecryptService.DecryptResponse resp3 = decryptService.DecryptData(req3);
            txtetrk3.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(resp3.DecryptedData));

            // If the pan parsing is enabled - Get the Encrypted PAN portion of the data, and parse out the PAN
            txtEncPan.Text = "";
            // PANInfo is optional; when it is null, empty or whitespace, no request is sent and
            // the PAN box stays empty.
            if (!string.IsNullOrWhiteSpace(c.PANInfo))
            {
                DecryptService.DecryptRequest req4 = new DecryptService.DecryptRequest
                {
                    Authentication = new DecryptService.Authentication()
                    {
                        CustomerCode = "DEMO_CUSTOMER_CODE",
                        Password = "DEMO_PASSWORD",
                        Username = "DEMO_USERNAME"
                    },
                    BillingLabel = "?",
                    CustomerTransactionID = "?",
                    KeyType = iKeyType,
                    KSN = c.KSN,
                    EncryptedData = c.PANInfo
                };
                DecryptService.DecryptResponse resp4 = decryptService.DecryptData(req4);
                txtEncPan.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(resp4.DecryptedData));
            }

            // If the optional Encrypted PIN Block was sent in a subsequent request, decrypt it to view clear data
            if (PINKSN != null && PINEPB != null)
            {
                // As in extractPIN(), the PIN uses BDK0 regardless of the card's key variant.
                DecryptService.DecryptRequest req5 = new DecryptService.DecryptRequest
                {
                    Authentication = new DecryptService.Authentication()
                    {
                        CustomerCode = "DEMO_CUSTOMER_CODE",
                        Password = "DEMO_PASSWORD",
                        Username = "DEMO_USERNAME"
                    },
                    BillingLabel = "?",
                    CustomerTransactionID = "?",
                    KeyType = DecryptService.KeyVariantEnum.BDK0_Variant0,
                    KSN = MakeHex(PINKSN),
                    EncryptedData = MakeHex(PINEPB)
                };
                DecryptService.DecryptResponse resp5 = decryptService.DecryptData(req5);
                byte[] Clear_PIN_block = HexToByteArray(resp5.DecryptedData);
                // The PIN XOR needs 12 PAN digits taken from track 2. The position of '=' is found
                // in txttrk2, but the digits are read from the decrypted txtetrk2, so both strings
                // must share the same layout.
                if (txttrk2.Text != "")
                {
                    String strTPAN = "000000000000";
                    String strPAN = "";
                    int iPAN = 0;
                    int iPANEnd = txttrk2.Text.IndexOf("=");
                    // With '=' at index 13 or later, the code takes the 12 digits just before the
                    // last PAN digit. Example: ';4111111111111111=' has '=' at 17, so iPAN is 4
                    // and indices 4 to 15 are read, leaving out the digit at 16.
                    if (iPANEnd >= 13)
                    {
                        iPAN = iPANEnd - 13;
                        strPAN = txtetrk2.Text.Substring(iPAN, 12);
                    }
                    else
                    {
                        // For a shorter PAN, characters from index 1 up to the one before the last
                        // PAN digit are taken and left-padded with '0' to 12. Example: '=' at 10
                        // gives Substring(1, 8), which is eight digits with four zeros put in
                        // front.
                        String strPANInput = txtetrk2.Text.Substring(1, iPANEnd - 2);
                        strPAN = strTPAN.Substring(0, 12 - strPANInput.Length) + strPANInput;
                    }

                    // If the selected digits fail to convert, a message box is shown instead of
                    // the error propagating.
                    try
                    {
                        byte[] bCardNumber = HexToByteArray(strPAN);
                        txtepb.Text = FindPIN(bCardNumber, Clear_PIN_block);
                    }
                    catch
                    {
                        MessageBox.Show("DecryptCardData failed for not having correct PAN info");
                    }
                }
                else
                {
                    // Without track 2 text no PAN is applied. The low nibble of the first byte is
                    // the PIN length, and the digits are read straight after that byte's two hex
                    // characters, as FindPIN does for formats it does not XOR.
                    String strTemp = MakeHex(Clear_PIN_block);
                    int iPINLength = (int)Clear_PIN_block[0] & 0x0F;
                    txtepb.Text = strTemp.Substring(2, iPINLength);
                }
            }
            return;
        }

        /// <summary>
        /// Decrypts the MSR tracks carried in an EMV TLV list and writes them to the track labels.
        /// The first pass finds the KSN in tag DFDF50 and picks BDK0 or BDK1 from the device
        /// configuration. The second pass can then decrypt tags DFDF37, DFDF39 and DFDF3B as tracks
        /// 1, 2 and 3 with that key, whatever order the tags arrive in. A tag that is absent leaves
        /// its label unchanged.
        /// </summary>
        private void DecryptEMVMSRData(List<TLVClass> lst)
        {
            int iStatusCode = 0;
            byte[] KSN = null;
            byte[] encTrack1Data = null;
            byte[] encTrack2Data = null;
            byte[] encTrack3Data = null;
            DecryptService.KeyVariantEnum iKeyType = DecryptService.KeyVariantEnum.BDK0_Variant0;

            for (int i = 0; i < lst.Count; i++)
            {
                // If DFDF50 appears more than once, the last occurrence sets both the KSN and the
                // key variant.
                if (lst[i].Tag == "DFDF50")
                {
                    int AccAssocKey = 0;
                    if (pp != null)
                    {
                        byte[] bDevConfig = pp.requestDeviceConfiguration(ref iStatusCode);
                        AccAssocKey = (byte)((bDevConfig[1] & 0x02) >> 1);
                    }
                    KSN = lst[i].Value;
                    if (AccAssocKey == 1)
                    {
                        iKeyType = DecryptService.KeyVariantEnum.BDK1_Variant0;
                    }
                    else
                    {
                        iKeyType = DecryptService.KeyVariantEnum.BDK0_Variant0;
                    }
                }
            }

            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Tag == "DFDF37")
                {
                    encTrack1Data = lst[i].Value;

                    DecryptService.DecryptClient decClient_1 = decryptService;

                    DecryptService.DecryptRequest decReq_1 = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = iKeyType,
                        KSN = MakeHex(KSN),
                        EncryptedData = MakeHex(encTrack1Data)
                    };

                    DecryptService.DecryptResponse decResp_1 = decClient_1.DecryptData(decReq_1);

                    lbltrk1data.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(decResp_1.DecryptedData));
                }
                if (lst[i].Tag == "DFDF39")
                {
                    encTrack2Data = lst[i].Value;
                    // The hex of the encrypted track 2 is kept in EMVEncTrk2; DecryptEMVPINData
                    // checks it to decide whether lbltrk2data can supply the PAN.
                    EMVEncTrk2 = MakeHex(lst[i].Value);

                    DecryptService.DecryptClient decClient_2 = decryptService;

                    DecryptService.DecryptRequest decReq_2 = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = iKeyType,
                        KSN = MakeHex(KSN),
                        EncryptedData = MakeHex(encTrack2Data)
                    };

                    DecryptService.DecryptResponse decResp_2 = decClient_2.DecryptData(decReq_2);

                    lbltrk2data.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(decResp_2.DecryptedData));

                }
                if (lst[i].Tag == "DFDF3B")
                {
                    encTrack3Data = lst[i].Value;

                    DecryptService.DecryptClient decClient_3 = decryptService;

                    DecryptService.DecryptRequest decReq_3 = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = iKeyType,
                        KSN = MakeHex(KSN),
                        EncryptedData = MakeHex(encTrack3Data)
                    };

                    DecryptService.DecryptResponse decResp_3 = decClient_3.DecryptData(decReq_3);

                    lbltrk3data.Text = System.Text.Encoding.ASCII.GetString(HexToByteArray(decResp_3.DecryptedData));
                }
            }
        }
        /// <summary>
        /// Decrypts the PIN block from tag 99 of an EMV TLV list and shows the clear PIN in
        /// lblPindata. The value of tag DFDF41 is sent as the KSN, so it has its own pass and is
        /// found before any tag 99 is handled. For the PAN the method prefers EMVPan, then the
        /// decrypted track 2 that DecryptEMVMSRData left in lbltrk2data. DecryptEMVMSRData must
        /// therefore run first for that route.
        /// </summary>
        private void DecryptEMVPINData(List<TLVClass> lst)
        {
            byte[] Clear_PIN_block = null;
            byte[] encPANData = null;
            byte[] encPINData = null;

            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Tag == "DFDF41")
                {
                    encPANData = lst[i].Value;
                }
            }
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Tag == "99")
                {
                    encPINData = lst[i].Value;

                    DecryptService.DecryptClient decClient_4 = decryptService;

                    DecryptService.DecryptRequest decReq_4 = new DecryptService.DecryptRequest
                    {
                        Authentication = new DecryptService.Authentication()
                        {
                            CustomerCode = "DEMO_CUSTOMER_CODE",
                            Password = "DEMO_PASSWORD",
                            Username = "DEMO_USERNAME"
                        },
                        BillingLabel = "?",
                        CustomerTransactionID = "?",
                        KeyType = DecryptService.KeyVariantEnum.BDK0_Variant0,
                        KSN = MakeHex(encPANData),
                        EncryptedData = MakeHex(encPINData)
                    };

                    DecryptService.DecryptResponse decResp_4 = decClient_4.DecryptData(decReq_4);

                    Clear_PIN_block = HexToByteArray(decResp_4.DecryptedData);

                    if (EMVPan != null)
                    {
                        lblPindata.Text = FindPIN(EMVPan, Clear_PIN_block);
                    }
                    else if (EMVEncTrk2 != "")
                    {

                        // Counting back from '=' as in DecryptCardData, the code takes twelve
                        // digits ending one before the last PAN digit: '=' at 17 gives start index
                        // 4.
                        int iPINEnd = lbltrk2data.Text.IndexOf("=") - 13;
                        byte[] bCardNumber = HexToByteArray(lbltrk2data.Text.Substring(iPINEnd, 12));
                        lblPindata.Text = FindPIN(bCardNumber, Clear_PIN_block);
                    }
                    else
                    {
                        // With neither PAN source, the digits are read directly after the first
                        // byte, whose low nibble gives their count. For example, a block starting
                        // 0x05 yields five characters from index 2.
                        String strTemp = MakeHex(Clear_PIN_block);
                        int iPINLength = (int)Clear_PIN_block[0] & 0x0F;
                        lblPindata.Text = strTemp.Substring(2, iPINLength);
                    }
                }
            }
        }
        /// <summary>
        /// Recovers the PIN digits from a clear PIN block. The high nibble of byte 0 is the format
        /// and the low nibble is the PIN length. For formats 0x00 and 0x30, the block is XORed with
        /// the six PAN bytes placed in bytes 2 to 7 of an eight-byte buffer; other formats are used
        /// as they are. The result is hex-encoded, and the PIN is the iPinLength characters after
        /// the first two. Any exception yields an empty string.
        /// </summary>
        private string FindPIN(byte[] PAN, byte[] decryptedPINBlock)
        {
            try
            {
                int iPinBlockFormat = (int)decryptedPINBlock[0] & 0xF0;
                int iPinLength = (int)decryptedPINBlock[0] & 0x0F;

                byte[] bPANToBCD = new byte[8];
                // Because the two leading bytes stay zero, the 12 PAN digits align with the right
                // end of the 16-digit block. PAN needs at least six bytes, or BlockCopy throws and
                // the method returns empty.
                System.Buffer.BlockCopy(PAN, 0, bPANToBCD, 2, 6);
                byte[] bMagensaClearPINBlock = new byte[8];
                if (iPinBlockFormat == 0x00 || iPinBlockFormat == 0x30)
                {
                    // Bytes 0 and 1 are XORed with zero, so the format and length nibbles survive.
                    // A result of 04 12 34 FF FF FF FF FF gives hex 041234FFFFFFFFFF and PIN 1234.
                    Xor_64(bPANToBCD, decryptedPINBlock, bMagensaClearPINBlock);
                }
                else
                {
                    System.Buffer.BlockCopy(decryptedPINBlock, 0, bMagensaClearPINBlock, 0, 8);
                }
                string strTemp = MakeHex(bMagensaClearPINBlock);
                string strPINOut = string.Empty;
                // The hex string has 16 characters, so a length nibble of 15 gives an empty result
                // instead of an out-of-range exception.
                if (strTemp.Length >= iPinLength + 2)
                {
                    strPINOut = strTemp.Substring(2, iPinLength);
                }
                return strPINOut;
            }
            catch (Exception )
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Asks DecryptService for a MAC over dbuffer, using the IPEK_BDK0_0 derivation with ksn;
        /// both are sent as hex. Only the first eight hex characters of MACedString are kept, so
        /// the caller receives four bytes. Service errors, and a reply shorter than eight
        /// characters, throw to the caller.
        /// </summary>
        public byte[] CalculateCBCMAC(byte[] ksn, byte[] dbuffer)
        {
            DecryptService.DecryptClient CBCMAC_Client = decryptService;

            DecryptService.GenerateMacRequest macRequest = new DecryptService.GenerateMacRequest
            {
                Authentication = new DecryptService.Authentication()
                {
                    CustomerCode = "TEST_CUSTOMER_CODE",
                    Password = "TEST_PASSWORD",
                    Username = "TEST_USERNAME"
                },
                BillingLabel = "?",
                CustomerTransactionID = "?",
                KeyDerivationType = DecryptService.KeyDerivationEnum.IPEK_BDK0_0,
                DataToMAC = MakeHex(dbuffer),
                KSN = MakeHex(ksn)
            };

            DecryptService.GenerateMacResponse MacResponse = CBCMAC_Client.GenerateMac(macRequest);

            return HexToByteArray(MacResponse.MACedString.Substring(0, 8));
        }
        /// <summary>
        /// Rebuilds the tab set of tabCtlIpad for the product type in iProdType. Then the contact
        /// and contactless capabilities (iCapCE, iCapCLE) override the EMV tags and APDU tabs, and
        /// the misc buttons are refreshed. Removing a page and adding it again moves it to the end,
        /// so the order of the Add calls sets the tab order. Besides dropping the DynaProMini and
        /// AP tabs, a type outside 1 to 9 changes only the capability-driven tabs.
        /// </summary>
        public void UpdateScreen()
        {
            // lblCapabilities holds comma-separated items. The BT check below compares whole
            // items, so 'BT=1' must appear with no surrounding spaces.
            String[] strCapabilities = lblCapabilities.Text.Split(',');

            // These two tabs are dropped on every call, and only type 9 can add tabDynaProMini
            // back.
            if (tabCtlIpad.TabPages.Contains(tabDynaProMini))
            {
                tabCtlIpad.TabPages.Remove(tabDynaProMini);
            }

            if (tabCtlIpad.TabPages.Contains(tabAP))
            {
                tabCtlIpad.TabPages.Remove(tabAP);
            }

            // Types 1 to 4 get only the card data and misc tabs; within this block signature
            // capture is enabled for types 2 and 4.
            if (iProdType == 1 || iProdType == 2 || iProdType == 3 || iProdType == 4)
            {
                if (iProdType == 2 || iProdType == 4)
                {
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }
                tabCtlIpad.TabPages.Remove(tabAPDU);
                tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                tabCtlIpad.TabPages.Remove(tabEMVTags);
                tabCtlIpad.TabPages.Remove(tabEMV);
                tabCtlIpad.TabPages.Remove(tabDeviceConfig);

                if (!tabCtlIpad.TabPages.Contains(tabTransCardData))
                {
                    tabCtlIpad.TabPages.Add(tabTransCardData);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
            }
            else if (iProdType == 5 || iProdType == 6)
            {
                // Types 5 and 6 add the APDU and device configuration tabs but no EMV tabs;
                // signature capture is enabled for type 6.
                if (iProdType == 6)
                {
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }
                tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                tabCtlIpad.TabPages.Remove(tabEMVTags);
                tabCtlIpad.TabPages.Remove(tabEMV);
                if (!tabCtlIpad.TabPages.Contains(tabTransCardData))
                {
                    tabCtlIpad.TabPages.Add(tabTransCardData);
                }
                if (!tabCtlIpad.TabPages.Contains(tabAPDU))
                {
                    tabCtlIpad.TabPages.Add(tabAPDU);
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
            }
            else if (iProdType == 7 || iProdType == 8)
            {
                // Types 7 and 8 get the EMV set. tabCAPublicKey and tabTransCardData are removed
                // and re-added so they follow tabEMV. PopulateAppSlots runs only when tabEMVTags
                // is newly added, so a repeat call with that tab present does not reload the
                // slots.
                if (iProdType == 8)
                {
                    btnSignatureCapture.Enabled = true;
                }
                else
                {
                    btnSignatureCapture.Enabled = false;
                }
                tabCtlIpad.TabPages.Remove(tabCAPublicKey);
                tabCtlIpad.TabPages.Remove(tabTransCardData);
                tabCtlIpad.TabPages.Remove(tabAPDU);
                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabTransCardData))
                {
                    tabCtlIpad.TabPages.Add(tabTransCardData);
                }
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                    PopulateAppSlots();
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }
            }
            else if (iProdType == 9)
            {
                // tabTransCardData is removed and re-added so that it moves after the tabs already
                // present; this branch does not set the signature button.
                tabCtlIpad.TabPages.Remove(tabTransCardData);
                tabCtlIpad.TabPages.Remove(tabAPDU);

                if (!tabCtlIpad.TabPages.Contains(tabTransCardData))
                {
                    tabCtlIpad.TabPages.Add(tabTransCardData);
                }
                if (!tabCtlIpad.TabPages.Contains(tabCAPublicKey))
                {
                    tabCtlIpad.TabPages.Add(tabCAPublicKey);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                }
                if (!tabCtlIpad.TabPages.Contains(tabEMV))
                {
                    tabCtlIpad.TabPages.Add(tabEMV);
                }
                if (!tabCtlIpad.TabPages.Contains(tabDeviceConfig))
                {
                    tabCtlIpad.TabPages.Add(tabDeviceConfig);
                }
                if (!tabCtlIpad.TabPages.Contains(tabMisc))
                {
                    tabCtlIpad.TabPages.Add(tabMisc);
                }

                // Check for BT support
                if (!tabCtlIpad.TabPages.Contains(tabDynaProMini) && strCapabilities.Contains("BT=1"))
                {
                    // The name lookup runs on a new thread after a one-second wait so the UI
                    // thread is not blocked. The result comes back through BeginInvoke because
                    // txtDynaProMiniBthName may only be changed on the UI thread.
                    tabCtlIpad.TabPages.Add(tabDynaProMini);
                    Thread th = new Thread(() =>
                    {
                        Thread.Sleep(1000);
                        string devname = GetDynaProMiniBthName();

                        this.BeginInvoke(new DeferCall(() =>
                        {
                            txtDynaProMiniBthName.Text = devname;
                        }));
                    });
                    th.Start();
                }
            }


            // Contact or contactless support keeps tabEMVTags; with neither, the tab is removed
            // even if a product branch above added it.
            if ((iCapCE == (int)(PCIPED_HASim_Sample.CAPABILITY.SUPPORTED))
                || (iCapCLE == (int)(PCIPED_HASim_Sample.CAPABILITY.SUPPORTED)))
            {
                if (!(tabCtlIpad.TabPages.Contains(tabEMVTags)))
                {
                    tabCtlIpad.TabPages.Add(tabEMVTags);
                }
            }
            else
            {
                if (tabCtlIpad.TabPages.Contains(tabEMVTags))
                {
                    tabCtlIpad.TabPages.Remove(tabEMVTags);
                }
            }

            // The APDU tab is shown only when contact EMV is not supported, which can undo what
            // the product branches did above.
            if (iCapCE == (int)(PCIPED_HASim_Sample.CAPABILITY.NOTSUPPORTED))
            {
                if (!(tabCtlIpad.TabPages.Contains(tabAPDU)))
                {
                    tabCtlIpad.TabPages.Add(tabAPDU);
                }
            }
            else
            {
                if (tabCtlIpad.TabPages.Contains(tabAPDU))
                {
                    tabCtlIpad.TabPages.Remove(tabAPDU);
                }
            }
            // EnableMiscButtons sets btnSignatureCapture.Enabled to true at its end, so the
            // per-type values set above do not last past this call.
            EnableMiscButtons();
        }

        /// <summary>
        /// Puts the transaction buttons in the idle state, with start and the request buttons on
        /// and stop off; DisableButtons sets the opposite state while a simulation runs.
        /// </summary>
        private void EnableButtons()
        {            
            b_stop.Enabled = false;
            btnStart.Enabled = true;
            btnManual.Enabled = true;
            btn_SendMsg.Enabled = true;
            btnDisplay.Enabled = true;
            btnPinEntry.Enabled = true;
            btnDecryptData.Enabled = true;
        }
        /// <summary>
        /// Sets the device-level controls from iProdType and the capability flags, and restores the
        /// default cursor. For types 1 and 2 the update, reset, kernel and boot buttons keep
        /// whatever state they had, because only the other types set them here.
        /// </summary>
        private void EnableMiscButtons()
        {
            if (iProdType == 1 || iProdType == 2)
            {
                rBtn14_21.Visible = false;
            }
            else
            {
                rBtn14_21.Visible = true;
            }
            if (iProdType != 1 && iProdType != 2)
            {
                btnUpdateDevice.Enabled = true;
                btnDeviceReset.Enabled = true;
                btnGetKernelInfo.Enabled = true;
                btnGetBootInfo.Enabled = true;
            }
            btn_SendBitmap.Enabled = true;
            groupBoxConfigBitmap.Enabled = !(iProdType == 9);
            this.Cursor = Cursors.Default;

            groupBoxTokenReversal.Enabled = bCapTR;
            // grpClearTextEntry is shown for any iCapUDE greater than the NOTSUPPORTED value, so
            // every support level above it counts.
            grpClearTextEntry.Visible = (iCapUDE > (int)PCIPED_HASim_Sample.CAPABILITY.NOTSUPPORTED) ? true : false;
            grpSigCap.Visible = (bCapSC);
            btnSignatureCapture.Enabled = true;

        }

        /// <summary>
        /// Puts the transaction buttons in the running state, with stop on and start and the
        /// request buttons off.
        /// </summary>
        private void DisableButtons()
        {
            btnStart.Enabled = false;
            b_stop.Enabled = true;
            btnManual.Enabled = false;
            btn_SendMsg.Enabled = false;
            btnDisplay.Enabled = false;
            btnPinEntry.Enabled = false;
            btnDecryptData.Enabled = false;
        }
        /// <summary>
        /// Turns off the device-level actions. The kernel and boot info buttons and rBtn14_21 are
        /// not changed here.
        /// </summary>
        private void DisableMiscButtons()
        {
            btn_SendBitmap.Enabled = false;
            btnUpdateDevice.Enabled = false;
            btnDeviceReset.Enabled = false;
            btnSignatureCapture.Enabled = false;
        }
        /// <summary>
        /// Handles the end of a card read, working from the card data in pp.card taken when the
        /// event arrives. Off the UI thread, that snapshot goes to the private overload through
        /// BeginInvoke, so a later change to pp.card cannot alter what is handled. On the UI thread
        /// the same steps run inline.
        /// </summary>
        virtual public void pp_GetMSRCompleteEvent(string cardData)
        {
            int r = 0;
            MTPPSCRANET.CARD_DATA cachedCD = pp.card;

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => pp_GetMSRCompleteEvent(cachedCD)));
                return;
            }

            PCIPED_HASim_Sample.IPADStatus iPADStatus = (PCIPED_HASim_Sample.IPADStatus)cachedCD.CardOperationStatus;
            PCIPED_HASim_Sample.CardStatus iCardStatus = (PCIPED_HASim_Sample.CardStatus)cachedCD.CardStatus;

            // On success with a MAGEMV card status, the card is saved in cd and shown. A bank card
            // stops at MSRReadComplete. Other cards go to SelectCreditDebit after an amount is set
            // and a response request is sent. Any other card status asks the device for a card
            // again.
            if (iPADStatus == PCIPED_HASim_Sample.IPADStatus.Success)
            {
                if (iCardStatus == PCIPED_HASim_Sample.CardStatus.MAGEMV)
                {
                    cd = cachedCD;
                    DisplayCardData(cachedCD);
                    // In manual entry the simulation is finished here, but execution still
                    // continues to the bank-card check below.
                    if (sState == SimState.ManualEntry)
                    {
                        SimDone();
                        DisableButtons();
                    }

                    if (rad_Bank.Checked) // bank card
                    {
                        sState = SimState.MSRReadComplete;
                        return;
                    }

                    pp.setAmount(0, "1,234.89", ref r);
                    sState = SimState.SelectCreditDebit;
                    pp.requestResponse(25, 0, 5, 1);
                }
                else
                {
                    pp.requestCard(25, 3, 2, ",");
                }
            }
            else if (iPADStatus == PCIPED_HASim_Sample.IPADStatus.UserCancel)
            {
                Cancelled();
            }
            else
            {
                SimDone();
            }

        }

        /// <summary>
        /// Runs the same steps as the public handler on the UI thread for a CARD_DATA snapshot; the
        /// two copies must be changed together.
        /// </summary>
        private void pp_GetMSRCompleteEvent(MTPPSCRANET.CARD_DATA cachedCD)
        {
            int r = 0;
            PCIPED_HASim_Sample.IPADStatus iPADStatus = (PCIPED_HASim_Sample.IPADStatus)cachedCD.CardOperationStatus;
            PCIPED_HASim_Sample.CardStatus iCardStatus = (PCIPED_HASim_Sample.CardStatus)cachedCD.CardStatus;
            if (iPADStatus == PCIPED_HASim_Sample.IPADStatus.Success)
            {
                if (iCardStatus == PCIPED_HASim_Sample.CardStatus.MAGEMV)
                {
                    cd = cachedCD;
                    DisplayCardData(cachedCD);
                    if (sState == SimState.ManualEntry)
                    {
                        SimDone();
                        DisableButtons();
                    }

                    if (rad_Bank.Checked) // bank card
                    {
                        sState = SimState.MSRReadComplete;
                        return;
                    }
                    pp.setAmount(0, "1,234.89", ref r);
                    sState = SimState.SelectCreditDebit;
                    pp.requestResponse(25, 0, 5, 1);

                }
                else
                {
                    pp.requestCard(25, 3, 2, ",");
                }
            }
            else if (iPADStatus == PCIPED_HASim_Sample.IPADStatus.UserCancel)
            {
                Cancelled();
            }
            else
            {
                SimDone();
            }
        }
        /// <summary>
        /// Ends the simulation after a user cancel or timeout. The state becomes SimComplete, a
        /// message is shown on the device synchronously, and the result and status code are
        /// reported through ShowError on the UI thread. When called from a worker thread, Invoke
        /// waits until ShowError has run.
        /// </summary>
        private void Cancelled()
        {

            int iStatusCode = 0;
            int iResult = 0;

            sState = SimState.SimComplete;
            iResult = pp.setDisplayMessageSync(5, 3, ref iStatusCode);
            this.Invoke(new Action(() => ShowError("setDisplayMessage", iResult, iStatusCode)));

        }

        /// <summary>
        /// Starts an asynchronous PIN request. If CurrentSessionStatus shows the device already has
        /// a PAN, parsed from the card or sent earlier, the request goes out directly. Otherwise
        /// strPAN is sent first, but only when it is 8 to 19 characters long and does not start
        /// with '&gt;'. Both routes issue the same requestPIN call, and errors appear in a message
        /// box.
        /// </summary>
        private void GetPIN()
        {
            try
            {
                // Each flag is tested by masking, so the test is true when that flag's bit is set,
                // whatever the other bits hold.
                if ((CurrentSessionStatus & Convert.ToByte(PCIPED_HASim_Sample.SessionState.PANParsedFromCard)) ==
                        Convert.ToByte(PCIPED_HASim_Sample.SessionState.PANParsedFromCard) ||
                        (CurrentSessionStatus & Convert.ToByte(PCIPED_HASim_Sample.SessionState.ExtPANSent)) ==
                        Convert.ToByte(PCIPED_HASim_Sample.SessionState.ExtPANSent))
                {
                    byte PIN_TYPE = 0x04;
                    pp.requestPIN(60, 0x00, 4, 12, 1, PIN_TYPE, ",");
                }
                else
                {
                    if (strPAN.Length > 7 && strPAN.Length < 20 && strPAN.Substring(0, 1) != ">")
                    {
                        pp.setPAN(strPAN);
                    }
                    byte PIN_TYPE = 0x04;
                    pp.requestPIN(60, 0x00, 4, 12, 1, PIN_TYPE, ",");
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

        }
        /// <summary>
        /// Requests a PIN synchronously with SimulatorPAN as the PAN. A non-zero return from
        /// requestPINSync becomes OpStatus 255, which extractPIN(PIN_DATA) treats as a failure. On
        /// cancel or timeout the simulation is ended. Otherwise the KSN and EPB are stored as bytes
        /// in PINKSN and PINEPB for extractPIN() and DecryptCardData, and shown in the form through
        /// BeginInvoke on the UI thread.
        /// </summary>
        private MTPPSCRANET.PIN_DATA GetPINSync(PCIPED_HASim_Sample.PinMsg option)
        {
            MTPPSCRANET.PIN_DATA pin = new MTPPSCRANET.PIN_DATA();
            int r = 0;
            pp.setPAN(SimulatorPAN);
            if (pp.requestPINSync(60, (byte)option, 4, 12, 1, 4, ref pin, ref r) != 0)
            {
                pin.OpStatus = 255;
                return pin;
            }

            if (pin.OpStatus == (int)PCIPED_HASim_Sample.IPADStatus.UserCancel || pin.OpStatus == (int)PCIPED_HASim_Sample.IPADStatus.UserTimedOut)
            {
                Cancelled();
            }
            else
            {
                PINKSN = HexToByteArray(pin.KSN);
                PINEPB = HexToByteArray(pin.EPB);
                this.BeginInvoke(new Action(() => { txtksn.Text = pin.KSN; txtepb.Text = pin.EPB; }));
            }
            return pin;
        }

        /// <summary>
        /// Returns the form to idle after a simulation. While the APDU tab is selected it does
        /// nothing, leaving sState and the buttons unchanged. For types 1 to 4 it also ends the
        /// device session. Errors are shown in a message box, not thrown.
        /// </summary>
        private void SimDone()
        {
            try
            {
                if (tabCtlIpad.SelectedTab != null && tabCtlIpad.SelectedTab.Name.Equals("tabAPDU"))
                    return;

                sState = SimState.SimComplete;
                if (iProdType == 1 || iProdType == 2 || iProdType == 3 || iProdType == 4)
                {
                    EndSession();
                }
                b_stop.Enabled = false;
                btnStart.Enabled = true;
                EnableButtons();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

        }
        /// <summary>
        /// Encodes bytes as uppercase hex, two characters per byte, so {0x0A, 0xFF} gives 0AFF;
        /// null gives an empty string. The DecryptService requests carry KSNs and data in this
        /// form.
        /// </summary>
        private string MakeHex(byte[] b)
        {
            int length = 0;
            StringBuilder builder = null;
            try
            {

                if (b == null)
                {
                    return "";
                }
                length = b.Length;
                builder = new StringBuilder(length * 2);
                for (int i = 0; i < length; i++)
                {
                    builder.Append(b[i].ToString("X2"));
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error while converting byte array to Hex string\n" + exc.Message);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Uses the same encoding for len bytes starting at start. A range past the end of b
        /// throws, and the error is rethrown with the original message appended.
        /// </summary>
        private string MakeHex(byte[] b, int start, int len)
        {
            StringBuilder builder = null;
            try
            {
                if (b == null)
                {
                    return string.Empty;
                }
                builder = new StringBuilder(len * 2);
                for (int i = 0; i < len; i++)
                {
                    builder.Append(b[i + start].ToString("X2"));
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error  while converting byte array to Hex string\n" + exc.Message);
            }
            return builder.ToString();
        }
        /// <summary>
        /// Clears per-transaction data: the text boxes, strPAN, the device buffer and the stored
        /// PIN KSN/EPB. After this, extractPIN() and DecryptCardData see no PIN until a new one is
        /// captured. cd.clear() runs last. If any step throws, the error is rethrown as a general
        /// exception with its message appended.
        /// </summary>
        private void ClearDataBlock()
        {
            try
            {
                lbl_error.Text = "";
                txtCardType.Text = "";
                txttrk1.Text = "";
                txttrk2.Text = "";
                txttrk3.Text = "";
                txtepb.Text = "";
                txtksn.Text = "";

                txtetrk1.Text = "";
                txtetrk2.Text = "";
                txtetrk3.Text = "";

                txtmsrksn.Text = "";
                txtmp1.Text = "";
                txtCBCMAC.Text = "";
                txtEncPan.Text = "";
                txtSerialNo.Text = "";

                txtAPDU.Text = "";
                txtATRData.Text = "";

                richtxtAPDU.Text = "";

                richtxtCAPublicKey.Text = "";

                strPAN = "";

                if (pp != null)
                {
                    pp.clearBuffer();
                }
                PINKSN = null; PINEPB = null;
                
                cd.clear();
            }
            catch (Exception exc)
            {
                throw new Exception("Error while clearing Screen\n" + exc.Message);
            }
        }
        /// <summary>
        /// Clears transaction data through ClearDataBlock, then the device identity labels, and
        /// removes every tab, so UpdateScreen must run afterwards before any tab is shown again.
        /// </summary>
        private void ClearForm()
        {
            try
            {
                ClearDataBlock();

                lbl_mfg.Text = "";
                lbl_prod.Text = "";
                lbl_serial.Text = "";
                lbl_fwversion.Text = "";
                lbl_devstate.Text = "";
                lblCapabilities.Text = "";
                lblissigreqd.Text = "";
                lbl_nomsrkey.Text = "";
                lbl_error.Text = "";
                lbl_build.Text = "";

                strPAN = "";
                lblEthernetFirmVer.Visible = false;
                lblEthernetFirmVerData.Visible = false;
                lblMAC.Visible = false;
                lblMACData.Visible = false;
                tabCtlIpad.TabPages.Clear();
                dataGridViewRID.Rows.Clear();
            }
            catch (Exception exc)
            {
                throw new Exception("Error while clearing Screen\n" + exc.Message);
            }
        }
	}
}
