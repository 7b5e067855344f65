/*
 * Drives a PIN pad through an MTPPSCRA instance from button handlers that set a PAN and an amount,
 * request a PIN synchronously and end a session, and each handler reports its return code and
 * status through the main page's display. A successful PIN request reveals the decrypt panel. The
 * decrypt handler sends the device's PIN KSN and encrypted PIN block to a decrypt service client,
 * then recovers the clear PIN from the returned ISO PIN block. The handlers share m_IPAD, the
 * lazily built service client and the DecryptPanel visibility, which Page_Loaded, the PIN request
 * handler and the end-session handler collapse first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using MTPPSCRANET;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Serialization;
using Windows.Storage.Pickers;
using Windows.Storage;
using System.Text;
using ValriNor.WSDesktop.DecryptService;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestPINSync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Main page given to the constructor; sendToDisplay casts it to MainPage, so passing any
        /// other Page type makes every report fail with an InvalidCastException.
        /// </summary>
        Page m_MainPage = null;
        public Page MainUIPage
        {
            get { return m_MainPage; }
        }

        /// <summary>
        /// Device object used by every button handler; it is assigned only through the IPAD setter,
        /// so that setter must run before any handler, or the device calls throw a
        /// NullReferenceException that the handler's catch reports.
        /// </summary>
        MTPPSCRANET.MTPPSCRA m_IPAD = null;
        public MTPPSCRANET.MTPPSCRA IPAD { set { m_IPAD = value; } }
        private static string LINE = "\r\n----------------------------------------\r\n";
        
        private DecryptClient cryptoService;

        /// <summary>
        /// Cryptographic service client which consumes the decrypt WCF service.
        /// </summary>
        private DecryptClient CryptoService
        {
            // Built on first use; if construction throws, the exception is swallowed and null is
            // returned, so Decrypt_Click then fails with a NullReferenceException caught by its
            // own handler, and the next access tries construction again.
            get
            {
                // Check whether the service client has been already initialized
                if (this.cryptoService == null)
                {
                    try
                    {
                        // Init the service client with the endpoint address stored in service reference configuration
                        this.cryptoService = new DecryptClient();
                    }
                    catch
                    {
                    }
                }

                // Return the service client instance.
                return this.cryptoService;
            }
        }
        private const string BaseDeriveKey = "0123456789ABCDEFFEDCBA9876543210";

        public DemoRequestPINSync(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        public DemoRequestPINSync(Page main)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        /// <summary>
        /// When length is -1, copies from index to the end, e.g. a 5-element array with index 2
        /// yields its last 3 elements; returns null when Source is null or index is not below its
        /// length.
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null && Source.Length > index)
            {
                if (length == -1) { length = Source.Length - index; }
                T[] desArray = new T[length];
                Array.Copy(Source, index, desArray, 0, length);
                return desArray;
            }

            return null;
        }

        /// <summary>
        /// Strips newlines, spaces and tabs, and left-pads odd-length input, so "ABC" becomes
        /// "0ABC" and yields {0x0A, 0xBC}; a pair that fails hex parsing becomes 0x00, and empty
        /// input returns null.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] retval = null;

            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if (hex.Length % 2 == 1) { hex = "0" + hex; }  // pad zero to the left if odd length
            if (hex.Length > 0) { retval = new byte[hex.Length / 2]; }

            for (int i = 0; i < hex.Length; i += 2)  // loop per 2 characters
            {
                string x = hex.Substring(i, 2);
                try { retval[i / 2] = byte.Parse(x, System.Globalization.NumberStyles.HexNumber); }
                catch { retval[i / 2] = 0x00; }
            }

            return retval;
        }

        /// <summary>
        /// CallerMemberName fills caller with the calling method's name when it is omitted; the
        /// callers here pass an explicit label instead.
        /// </summary>
        void sendToDisplay(string message, [CallerMemberName] String caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} => {1}", caller, message));
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Decrypt stays hidden until a PIN request succeeds.
            this.DecryptPanel.Visibility = Visibility.Collapsed;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btRequestPIN_Click(object sender, RoutedEventArgs e)
        {
            this.DecryptPanel.Visibility = Visibility.Collapsed;
            int retCode = 0;
            try
            {
                // Convert.ToInt32 throws on non-numeric text; the catch then reports it and the
                // device is never called.
                int waitTime = Convert.ToInt32(this.txtWaitTime.Text);
                int messageID = Convert.ToInt32(this.txtMessageID.Text);
                // PIN length bounds are fixed here rather than read from the form.
                int minLength = 4;
                int maxLength = 8;
                int tone = Convert.ToInt32(this.txtTone.Text);
                int option = Convert.ToInt32(this.txtOption.Text);

                PIN_DATA pinRaw = new PIN_DATA();

                int opStatus = 0;

                // pinRaw and opStatus are filled by reference; pinRaw is shown through its
                // ToString in the report below.
                retCode = m_IPAD.requestPINSync(waitTime, messageID, minLength, maxLength, tone, option, ref pinRaw, ref opStatus);

                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2} , pin={2}", retCode, opStatus, pinRaw), "btRequestPIN_Click");

                // Enable decrypt button only when retCode is 0
                this.DecryptPanel.Visibility = ((retCode == 0) && (opStatus == 0x00)) ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestPIN_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            this.DecryptPanel.Visibility = Visibility.Collapsed;
            int[] opStatus = new int[1];
            try
            {
                // endSession takes its argument from the same message ID box that the PIN request
                // uses.
                int retCode = m_IPAD.endSession(Convert.ToInt32(this.txtMessageID.Text));
                // endSession returns only a code, so the status is read afterwards from
                // getStatusCode.
                opStatus[0] = m_IPAD.getStatusCode();

                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus[0]), "endSession");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }

        private void btSetPAN_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int opStatus = 0;

                // Decrypt_Click later reads txtPAN again to build the PAN block, so the box must
                // still hold the PAN set here.
                int retCode = m_IPAD.setPAN(txtPAN.Text);

                opStatus = m_IPAD.getStatusCode();

                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus), "setPAN");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSetPAN_Click");
            }
        }
        private async void Decrypt_Click(object sender, RoutedEventArgs e)
        {
            sendToDisplay("\nDecrypt source code demostrates how to decrypt MSR data!" +
                                      "\n  1. Derive PIN key from AMK (BDK) " +
                                      "\n  2. Use TDES_NCBC to decrypt pin block data" +
                                      "\n  3. Decrypt ISO PIN Block", "Decrypt_Click");

            try
            {
                 var response = await CryptoService.DecryptDataAsync(
                                new DecryptRequest()
                                {
                                    Authentication = new Authentication()
                                    {
                                        CustomerCode = "<CUSTOMER_CODE>",
                                        Password = "<PASSWORD>",
                                        Username = "sample-decrypt-user"
                                    },


                                    // which encryption is used for deriving DUKPT key.
                                    KSN = m_IPAD.getPINKSN(),

                                    // information about the customer request which may be used for debugging purposes.
                                    BillingLabel = "?",

                                    // information about the customer transaction which may be used for debugging purposes.
                                    CustomerTransactionID = "?",

                                    // the key type of the encrypted data (PIN).
                                    KeyType = KeyVariantEnum.Pin,

                                    // the encrypted PIN block to be decrypted.
                                    EncryptedData = m_IPAD.getEPB()
                                });

                String decryptedData = response.DecryptedData;
                // The first two digits of the decrypted block give the ISO format and the PIN
                // length. For formats 0 and 3 they can be read before the PAN XOR is undone,
                // because the PAN block's leading four digits are zero. A non-decimal digit makes
                // int.Parse throw, and the catch reports it.
                int PINFormat = int.Parse(decryptedData.Substring(0, 1));
                int PINLength = int.Parse(decryptedData.Substring(1, 1));
                string strPIN = "";
                if (PINFormat == 0 || PINFormat == 3)
                {
                    // ISO formats 0 and 3 combine the PIN field with the PAN field
                    string strPAN = "";
                    // Builds the 16-digit PAN block by dropping the last PAN digit, keeping the
                    // rightmost 12 digits or right-padding with zeros, then prefixing four zeros;
                    // e.g. 4111111111111111 becomes 0000111111111111, and a PAN of one digit or
                    // none becomes all zeros.
                    if (txtPAN.Text.Length > 1)
                        strPAN = txtPAN.Text.Remove(txtPAN.Text.Length - 1);
                    if (strPAN.Length > 12)
                        strPAN = strPAN.Substring(strPAN.Length - 12);
                    else
                        strPAN = strPAN.PadRight(12, '0');
                    strPAN = "0000" + strPAN;
                    ulong panBlock = ulong.Parse(strPAN, System.Globalization.NumberStyles.HexNumber);
                    // A decrypted block longer than 16 hex digits or holding non-hex characters
                    // makes ulong.Parse throw, and the catch reports it.
                    ulong pinBlock = ulong.Parse(decryptedData, System.Globalization.NumberStyles.HexNumber);
                    // Example: 041225EEEEEEEEEE XOR 0000111111111111 gives 041234FFFFFFFFFF;
                    // skipping the format and length digits and taking 4 digits gives the PIN
                    // 1234.
                    byte[] clearBlock = BitConverter.GetBytes(panBlock ^ pinBlock);
                    // GetBytes follows machine byte order; reversing on little-endian hardware
                    // puts the most significant byte first, so the hex string matches the block's
                    // digit order.
                    if (BitConverter.IsLittleEndian)
                        clearBlock = clearBlock.Reverse().ToArray();
                    strPIN = BitConverter.ToString(clearBlock).Replace("-", "").Substring(2, PINLength);
                }
                else
                    strPIN = decryptedData.Substring(2, PINLength);

                // Only formats 0 to 3 are shown as a PIN; any other format prints the raw
                // decrypted data instead.
                if (PINFormat >= 0 && PINFormat <= 3)
                {
                    sendToDisplay("ISO Format " + PINFormat.ToString(), "Decrypt_Click");
                    sendToDisplay("PIN Length : " + PINLength.ToString(), "Decrypt_Click");
                    sendToDisplay("PIN : " + strPIN, "Decrypt_Click");
                }
                else
                {
                    sendToDisplay("Wrong PIN Data :", "Decrypt_Click");
                    sendToDisplay(decryptedData, "Decrypt_Click");
                }
            }
            catch (Exception err)
            {
                sendToDisplay("Error : " + err.Message, "Decrypt_Click");
            }
        }

        private void btSetAmount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int opStatus = 0;
                int retCode = 0;
                // The opStatus filled by reference is then overwritten by getStatusCode, so the
                // displayed status comes from the status query.
                retCode = m_IPAD.setAmount(0x00, txtAmount.Text, ref opStatus);
                opStatus = m_IPAD.getStatusCode();
                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus), "setAmount");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSetAmount_Click");
            }
        }
    }
}
