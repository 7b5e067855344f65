/*
 * A page that asks the PIN pad to collect a PIN asynchronously and then has the remote decrypt
 * service recover it. btRequestPIN_Click sends the request and returns at once; the device later
 * raises onPinRequestComplete, which shows DecryptPanel only when the entry succeeded.
 * Decrypt_Click sends the device's encrypted PIN block and KSN through DecryptClient. For ISO
 * formats 0 and 3 it then XORs the result with a PAN block built from the same txtPAN box that
 * btSetPAN_Click sends. Every outcome, exceptions included, goes to MainPage's display.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using MTPPSCRANET;
using ValriNor.WSDesktop.DecryptService;

namespace ValriNor.WSDesktop
{
    /// <summary>
    /// The async twin of DemoRequestPINSync: requestPIN returns at once and the PIN arrives on
    /// onPinRequestComplete.
    /// </summary>
    public sealed partial class DemoRequestPIN : Page, IDemoMTPinPad
    {
        Page m_MainPage = null;
        public Page MainUIPage
        {
            get { return m_MainPage; }
        }

        MTPPSCRANET.MTPPSCRA m_IPAD = null;
        public MTPPSCRANET.MTPPSCRA IPAD { set { m_IPAD = value; } }

        private DecryptClient cryptoService;

        private DecryptClient CryptoService
        {
            get
            {
                // If constructing the client throws, the exception is swallowed and null is
                // returned. The await in Decrypt_Click then throws a NullReferenceException, which
                // its catch reports, and the next access tries to construct the client again.
                if (this.cryptoService == null)
                {
                    try
                    {
                        this.cryptoService = new DecryptClient();
                    }
                    catch
                    {
                    }
                }
                return this.cryptoService;
            }
        }

        public DemoRequestPIN(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }

        /// <summary>
        /// The message is shown as "caller =&gt; message". MainUIPage must be a MainPage, or the
        /// cast throws.
        /// </summary>
        void sendToDisplay(string message, [CallerMemberName] String caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} => {1}", caller, message));
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.DecryptPanel.Visibility = Visibility.Collapsed;
            // The handler is attached only if a device was set through IPAD before the page
            // loaded. Page_Unloaded removes it, so a page that is loaded again does not handle
            // each completion twice.
            if (m_IPAD != null)
                m_IPAD.onPinRequestComplete += onPinRequestComplete;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (m_IPAD != null)
                m_IPAD.onPinRequestComplete -= onPinRequestComplete;
        }

        /// <summary>
        /// Raised by the device off the UI thread once the PIN is entered, cancelled or timed out.
        /// </summary>
        private void onPinRequestComplete(PIN_DATA pinData)
        {
            sendToDisplay(string.Format("opStatus={0:X2}, pin={1}", pinData.OpStatus, pinData), "onPinRequestComplete");
            // XAML elements may only be touched on the UI thread, so the panel change is queued on
            // the Dispatcher. OpStatus 0x00 is the only status that offers Decrypt; any other
            // status hides it.
            var task = Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.DecryptPanel.Visibility = (pinData.OpStatus == 0x00) ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        private void btRequestPIN_Click(object sender, RoutedEventArgs e)
        {
            // Hiding the panel first means Decrypt is offered only for a request that completes
            // after this click.
            this.DecryptPanel.Visibility = Visibility.Collapsed;
            try
            {
                int waitTime = Convert.ToInt32(this.txtWaitTime.Text);
                byte messageID = Convert.ToByte(this.txtMessageID.Text);
                int tone = Convert.ToInt32(this.txtTone.Text);
                byte option = Convert.ToByte(this.txtOption.Text);

                // Returns as soon as the request is sent; the PIN arrives on onPinRequestComplete.
                int retCode = m_IPAD.requestPIN(waitTime, messageID, 4, 8, tone, option, ",");
                int opStatus = m_IPAD.getStatusCode();

                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus), "requestPIN");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestPIN_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            this.DecryptPanel.Visibility = Visibility.Collapsed;
            try
            {
                int retCode = m_IPAD.endSession(Convert.ToInt32(this.txtMessageID.Text));
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, m_IPAD.getStatusCode()), "endSession");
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
                int retCode = m_IPAD.setPAN(txtPAN.Text);
                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, m_IPAD.getStatusCode()), "setPAN");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSetPAN_Click");
            }
        }

        private void btSetAmount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int opStatus = 0;
                int retCode = m_IPAD.setAmount(0x00, txtAmount.Text, ref opStatus);
                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, m_IPAD.getStatusCode()), "setAmount");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSetAmount_Click");
            }
        }

        /// <summary>
        /// The same decryption as DemoRequestPINSync: the service decrypts the PIN block, and ISO
        /// formats 0 and 3 are then XORed with the PAN block.
        /// </summary>
        private async void Decrypt_Click(object sender, RoutedEventArgs e)
        {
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
                                   KSN = m_IPAD.getPINKSN(),
                                   BillingLabel = "?",
                                   CustomerTransactionID = "?",
                                   KeyType = KeyVariantEnum.Pin,
                                   EncryptedData = m_IPAD.getEPB()
                               });

                String decryptedData = response.DecryptedData;
                // The first two hex digits are the ISO format and the PIN length. A non-decimal
                // digit in either place throws, and the catch reports it.
                int PINFormat = int.Parse(decryptedData.Substring(0, 1));
                int PINLength = int.Parse(decryptedData.Substring(1, 1));
                string strPIN = "";
                if (PINFormat == 0 || PINFormat == 3)
                {
                    string strPAN = "";
                    // The PAN block takes the 12 rightmost digits, excluding the last digit. For
                    // example, 4111111111111111 loses its final 1, keeps 111111111111 and becomes
                    // 0000111111111111. A shorter PAN is right-padded with zeros, and a box
                    // holding 0 or 1 characters gives twelve zeros.
                    if (txtPAN.Text.Length > 1)
                        strPAN = txtPAN.Text.Remove(txtPAN.Text.Length - 1);
                    if (strPAN.Length > 12)
                        strPAN = strPAN.Substring(strPAN.Length - 12);
                    else
                        strPAN = strPAN.PadRight(12, '0');
                    strPAN = "0000" + strPAN;
                    ulong panBlock = ulong.Parse(strPAN, System.Globalization.NumberStyles.HexNumber);
                    // Worked example: PIN 1234 in format 0 is 041234FFFFFFFFFF. With the PAN block
                    // above, the service returns 041225EEEEEEEEEE, and the XOR restores
                    // 041234FFFFFFFFFF. The leading 0000 of the PAN block leaves the format and
                    // length digits unchanged.
                    ulong pinBlock = ulong.Parse(decryptedData, System.Globalization.NumberStyles.HexNumber);
                    byte[] clearBlock = BitConverter.GetBytes(panBlock ^ pinBlock);
                    // GetBytes yields the host's byte order, so on little-endian hosts the bytes
                    // are reversed to big-endian. The hex string then reads in the same digit
                    // order as the parsed block, and Substring(2, 4) gives 1234.
                    if (BitConverter.IsLittleEndian)
                        clearBlock = clearBlock.Reverse().ToArray();
                    strPIN = BitConverter.ToString(clearBlock).Replace("-", "").Substring(2, PINLength);
                }
                else
                    strPIN = decryptedData.Substring(2, PINLength);

                // Only formats 0 to 3 are shown as a PIN, and anything else is shown raw. A PIN
                // length longer than the data would already have thrown above.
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
    }
}
