/*
 * Demo page that drives a card-reader SDK object (m_IPAD) through the card-swipe flow and writes
 * every result to the main page's log. Page_Loaded subscribes onCardRequestComplete to the SDK and
 * Page_Unloaded removes it. The button handlers fetch and cache the device configuration in
 * config, then start a swipe or manual-entry request. When the SDK reports completion, the
 * callback dumps the parsed card fields and shows DecryptPanel. Decrypt_Click then sends the
 * encrypted track data held by m_IPAD to the DecryptClient web service, and btEndSession_Click
 * hides the panel and closes the session.
 */
using MTPPSCRANET;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using System;
using System.Text;
using Windows.UI.Core;
using Windows.UI.Input;

using ValriNor.WSDesktop.DecryptService;


namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestCard : Page, IDemoMTPinPad
    {
        /// <summary>
        /// The page passed to the constructor; sendToDisplay casts it to MainPage, so it must be
        /// one.
        /// </summary>
        private Page m_MainPage;
        /// <summary>
        /// The SDK device object used by every handler; it is assigned only through the IPAD
        /// setter, and most handlers dereference it without a null check.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA m_IPAD;

        /// <summary>
        /// Backing field for CryptoService; it stays null until first use.
        /// </summary>
        DecryptClient cryptoService = null;
        /// <summary>
        /// Creates the service client lazily on first access. If the constructor throws, the
        /// exception is swallowed and null is returned, so the next access tries again. A null
        /// result makes Decrypt_Click fail with an exception that its own catch reports.
        /// </summary>
        DecryptClient CryptoService
        {
            get
            {
                if (cryptoService == null)
                {
                    try
                    {
                        cryptoService = new DecryptClient();
                    }
                    catch{}
                }
                return cryptoService;
            }
        }
        const string BaseDeriveKey = "0123456789ABCDEFFEDCBA9876543210";
        
        /// <summary>
        /// Device configuration bytes, fetched once by either request button and reused by all
        /// later requests and by Decrypt_Click; it is never reset on this page.
        /// </summary>
        byte[] config;
        /// <summary>
        /// Copies length elements starting at index, or everything from index to the end when
        /// length is -1; for example a 10-element array with index 3 gives elements 3..9. It
        /// returns null when Source is null or index is at or past the end.
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null && Source.Length > index)
            {
                if(length==-1)
                    length = Source.Length - index;
                T[] ret = new T[length];
                Array.Copy(Source, index, ret, 0, length);
                return ret;
            }
            else
                return null;
        }

        public Page MainUIPage { get { return m_MainPage; } }


        /// <summary>
        /// Write-only; this is the only place m_IPAD receives its device object.
        /// </summary>
        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set { m_IPAD = value; }
        }

        #region Byte Manipulation
        /// <summary>
        /// Turns hex text into bytes two digits at a time, after stripping newlines, spaces and
        /// tabs.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] ret = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            // Odd-length input is padded with a leading zero, so "ABC" becomes "0ABC" and yields
            // 0x0A, 0xBC.
            if (hex.Length % 2 == 1)
                hex = "0" + hex;
            // An empty string leaves ret null; the loop does not run, so null is returned.
            if (hex.Length > 0)
                ret = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length; i += 2)
            {
                string x = hex.Substring(i, 2);
                try
                {
                    ret[i / 2] = byte.Parse(x, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    // A pair that is not valid hex, such as "ZZ", becomes 0 instead of aborting
                    // the conversion.
                    ret[i / 2] = 0;
                }
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// The ipad argument is not stored here; m_IPAD is set through the IPAD property.
        /// </summary>
        public DemoRequestCard(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }

        /// <summary>
        /// Runs when the page enters the visual tree, so completion callbacks only arrive while the
        /// page is shown.
        /// </summary>
        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Register the event handler
            setupDelagate(true, m_IPAD);
        }

        void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // De-register the event handler
            setupDelagate(false, m_IPAD);
        }

        /// <summary>
        /// CallerMemberName fills caller with the calling method's name unless one is passed, so a
        /// log line reads like "DemoRequestCard Page_Loaded =&gt; text".
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            // Sends a message to the MainPage listbox
            ((MainPage)this.MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", GetType().Name, caller, message));
        }

        /// <summary>
        /// Does nothing when ipad is null. Unsubscribing with a new delegate instance still removes
        /// the handler, because delegates compare equal when they have the same target and method.
        /// </summary>
        private void setupDelagate(bool addCallback, MTPPSCRA ipad)
        {
            if (ipad == null)
                return;
            if (addCallback)
            {
                ipad.onCardRequestComplete += new OnCardRequestCompleteEvent(onCardRequestComplete);
            }
            else
            {
                ipad.onCardRequestComplete -= new OnCardRequestCompleteEvent(onCardRequestComplete);
            }
        }

        /// <summary>
        /// SDK callback for a finished swipe or manual entry. lpData is a comma-separated list of
        /// key=value pairs, and only OperationStatus is read from it.
        /// </summary>
        public void onCardRequestComplete(string lpData)
        {
            int nOpStatus = 0;
            try
            {
                // For example "OperationStatus=0,..." gives nOpStatus 0. If no OperationStatus
                // pair is present, nOpStatus stays 0 and the call is treated as a success.
                string[] data = lpData.Split(new char[] { ',' });
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].StartsWith("OperationStatus="))
                    {
                        int pos = data[i].IndexOf("=");
                        if (pos > 0)
                        {
                            // A non-numeric value, or a null lpData, throws here and falls through
                            // to the catch, which asks the SDK for the status code instead.
                            nOpStatus = System.Convert.ToInt32(data[i].Substring(pos + 1));
                            break;
                        }

                    }
                }
            }
            catch
            {
                // error can come from sdk such as sdk receive packet error.
                // the AP can get status code directly using getStatusCode() method
                nOpStatus = m_IPAD.getStatusCode();
            }
            // Only status 0 reads the card fields; any other status just logs the code.
            if (nOpStatus == 0)
            {
                string sdkVersion = m_IPAD.getSDKVersion();
                string encodeTypeData = String.Format("{0}", m_IPAD.getEncodeType());
                string dcdErrTrack1 = String.Format("{0}", m_IPAD.getTrack1DecodeStatus());
                string dcdErrTrack2 = String.Format("{0}", m_IPAD.getTrack2DecodeStatus());
                string dcdErrTrack3 = String.Format("{0}", m_IPAD.getTrack3DecodeStatus());

                string clrTrack1 = String.Format("{0}", m_IPAD.getTrack1());
                string clrTrack2 = String.Format("{0}", m_IPAD.getTrack2());
                string clrTrack3 = String.Format("{0}", m_IPAD.getTrack3());

                string maskedTrack1 = String.Format("{0}", m_IPAD.getTrack1Masked());
                string maskedTrack2 = String.Format("{0}", m_IPAD.getTrack2Masked());
                string maskedTrack3 = String.Format("{0}", m_IPAD.getTrack3Masked());
                string maskedTracks = m_IPAD.getMaskedTracks();
                string maskedPAN = String.Format("{0}", m_IPAD.getPAN());

                string mpData = String.Format("{0}", m_IPAD.getMagnePrint());
                string mpStatus = String.Format("{0}", m_IPAD.getMagnePrintStatus());
                // getCardDataInfo is called once for each field here, so KSN and SerialNumber come
                // from two separate calls.
                string ksn = m_IPAD.getCardDataInfo().KSN;
                string devSN = m_IPAD.getCardDataInfo().SerialNumber;

                string cardPAN = String.Format("{0}", m_IPAD.getPAN());
                string cardExpDate = String.Format("{0}", m_IPAD.getExpDate());
                string cardLastName = String.Format("{0}", m_IPAD.getLastName());
                string cardMiddleName = String.Format("{0}", m_IPAD.getMiddleName());
                string cardFirstName = String.Format("{0}", m_IPAD.getFirstName());


                // The x2 format prints the status as two lowercase hex digits, so 5 becomes "05"
                // and 255 becomes "ff".
                StringBuilder sbdata = new StringBuilder(String.Format("{0} => opStatus={1:x2}\n", "onCardRequestComplete", nOpStatus));
                sbdata.Append("#####  Data parsed from card  #####\r\n");
                sbdata.Append("  sdk version   = [" + sdkVersion + "]\r\n");
                sbdata.Append("  encode type    = [" + encodeTypeData + "]\r\n");
                sbdata.Append("  track1 dcd sts    = [" + dcdErrTrack1 + "]\r\n");
                sbdata.Append("  track2 dcd sts    = [" + dcdErrTrack2 + "]\r\n");
                sbdata.Append("  track3 dcd sts    = [" + dcdErrTrack3 + "]\r\n");
                sbdata.Append("  track1 data    = [" + clrTrack1 + "]\r\n");
                sbdata.Append("  track2 data    = [" + clrTrack2 + "]\r\n");
                sbdata.Append("  track3 data    = [" + clrTrack3 + "]\r\n");
                sbdata.Append("  masked track1 data    = [" + maskedTrack1 + "]\r\n");
                sbdata.Append("  masked track2 data    = [" + maskedTrack2 + "]\r\n");
                sbdata.Append("  masked track3 data    = [" + maskedTrack3 + "]\r\n");
                sbdata.Append("  masked track data    = [" + maskedTracks + "]\r\n");
                sbdata.Append("  masked pan    = [" + maskedPAN + "]\r\n");
                sbdata.Append("  mp data    = [" + mpData + "]\r\n");
                sbdata.Append("  mp status    = [" + mpStatus + "]\r\n");
                sbdata.Append("  ksn    = [" + ksn + "]\r\n");
                sbdata.Append("  device serial    = [" + devSN + "]\r\n");
                sbdata.Append("  pan   = [" + cardPAN + "]\r\n");
                sbdata.Append("  exp date   = [" + cardExpDate + "]\r\n");
                sbdata.Append("  last name   = [" + cardLastName + "]\r\n");
                sbdata.Append("  middle name   = [" + cardMiddleName + "]\r\n");
                sbdata.Append("  first name   = [" + cardFirstName + "]\r\n");

                sendToDisplay(sbdata.ToString());

                // If the recevied TLV structure is the EMV tag. This method is only need to called once for each transaction
                string emvTags = m_IPAD.getTLVPayload();
                sendToDisplay(emvTags, "getTLVPayload");

                // DecryptPanel is a UI element, so it is shown through the page's Dispatcher
                // rather than being set directly from the callback. The returned operation is not
                // awaited, so the callback returns before the panel becomes visible.
                this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.DecryptPanel.Visibility = Visibility.Visible;
                });

            }
            else
            {
                StringBuilder sbdata = new StringBuilder(String.Format("{0} => opStatus={1:x2}\n", "onCardRequestComplete", nOpStatus));

                sendToDisplay(sbdata.ToString());
            }
        }


        /// <summary>
        /// Hides the decrypt panel that a successful callback showed, then ends the session using
        /// the message ID typed in txtMessageID.
        /// </summary>
        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            DecryptPanel.Visibility = Visibility.Collapsed;

            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text; the catch below logs the
                // message instead of ending the session.
                int nRet = m_IPAD.endSession(System.Convert.ToInt32(txtMessageID.Text));

                sendToDisplay("endSession return :" + nRet + "  status :" + m_IPAD.getStatusCode());
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        /// <summary>
        /// Starts a card swipe request. The device configuration is fetched only on the first click
        /// and reused after that.
        /// </summary>
        private void btRequestCard_Click(object sender, RoutedEventArgs e)
        {
            int nRet = 0;
            try
            {
                if (config == null)
                {
                    // get Device Configuration for information
                    config = m_IPAD.requestDeviceConfigurationForInformation(ref nRet);
                }
                // The request is refused when no configuration exists, when it is shorter than 9
                // bytes, or when this click's fetch returned a nonzero code. After a cached fetch
                // nRet stays 0, so only the length and null checks apply.
                if (config == null || config.Length < 9 || nRet != 0)
                {
                    sendToDisplay(String.Format("Failed!"),"requestDeviceConfigurationForInformation");
                    return;
                }

                int waitTime = System.Convert.ToInt32(txtWaitTime.Text);
                int msgID = System.Convert.ToInt32(txtMessageID.Text);
                int tone = System.Convert.ToInt32(txtTone.Text);

                // The last argument is a comma, the same separator onCardRequestComplete splits
                // lpData on. The card data itself arrives later through that callback; this call
                // only reports whether the request was started.
                int retCode = m_IPAD.requestCard(waitTime, msgID, tone, ",");
                // nRet is reused here to hold the SDK status code, which is logged in uppercase
                // hex, for example 10 as "0A".
                nRet = m_IPAD.getStatusCode();
                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, nRet), "requestCard");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestCard_Click");
            }
        }

        /// <summary>
        /// Does the same thing as btRequestCard_Click for manual card entry, and first hides any
        /// decrypt panel left from an earlier swipe.
        /// </summary>
        private void btRequestManualCard_Click(object sender, RoutedEventArgs e)
        {
            DecryptPanel.Visibility = Visibility.Collapsed;

            try
            {
                int nRet = 0;
                if (config == null)
                {
                    // get Device Configuration for information
                    config = m_IPAD.requestDeviceConfigurationForInformation(ref nRet);
                }
                if (config == null || config.Length < 9 || nRet != 0)
                {
                    sendToDisplay(String.Format("Failed!"), "requestDeviceConfigurationForInformation");
                    return;
                }
                int waitTime = System.Convert.ToInt32(txtWaitTime.Text);
                int option = System.Convert.ToInt32(txtOption.Text);
                int tone = System.Convert.ToInt32(txtTone.Text);

                // Here the operation status comes back through the ref argument rather than from
                // getStatusCode.
                int retCode = m_IPAD.requestManualCardData(waitTime, tone, option, ref nRet);
                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, nRet), "requestManualCardData");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestManualCard_Click");
            }
        }

        /// <summary>
        /// Sends the encrypted swipe data held by m_IPAD to the remote decrypt service and logs
        /// whichever decrypted tracks come back.
        /// </summary>
        async private void Decrypt_Click(object sender, RoutedEventArgs e)
        {
            sendToDisplay("\nDecrypt source code demostrates how to decrypt MSR data!" +
                          "\n  1. Derive PIN key from AMK (BDK) " +
                          "\n  2. Use TDES_NCBC to decrypt track data", "Decrypt_Click");

            try
            {
                // Requires the configuration cached by a request button; without an earlier
                // request this returns right away.
                if (config == null || config.Length < 9)
                {
                    sendToDisplay(String.Format("Failed!"), "requestDeviceConfigurationForInformation");
                    return;
                }

                // Masks everything but bit 1 of the second configuration byte, so deviceType is
                // either 0x00 or 0x02; for example 0x03 gives 0x02. Both values reach the same
                // block through default and case 0x00.
                byte deviceType = (byte)(config[1] & 0x02);
                switch (deviceType)
                {
                    default://UIMP
                    case 0x00://IDTech
                        {
                            // The awaited call runs inside the try, so a service or network
                            // failure, or a null CryptoService, ends in the catch below.
                            var decryptResult = await CryptoService.DecryptCardSwipeAsync(new DecryptCardSwipeRequest
                            {
                                Authentication = new Authentication
                                {
                                    CustomerCode = "<customer-code>",
                                    Password = "<password>",
                                    Username = "<username>"
                                },
                                EncryptedCardSwipe = new EncryptedCardSwipe
                                {
                                    DeviceSN = m_IPAD.deviceSerial,//device Serial number
                                    KSN = m_IPAD.card.KSN, //card.ksn
                                    Track1 = m_IPAD.card.EncTrack1,
                                    Track2 = m_IPAD.card.EncTrack2,
                                    Track3 = m_IPAD.card.EncTrack3,
                                    MagnePrint = m_IPAD.card.EncMP,
                                    MagnePrintStatus = m_IPAD.card.MPSTS
                                },
                                BillingLabel = "?",
                                CustomerTransactionID = "?"
                            });

                            // Empty or missing tracks are not logged, so a card with only track 2
                            // produces a single line.
                            if (!String.IsNullOrEmpty(decryptResult.DecryptedCardSwipe.Track1))
                                sendToDisplay("Track 1 : " + decryptResult.DecryptedCardSwipe.Track1, "Decrypt_Click");
                            if (!String.IsNullOrEmpty(decryptResult.DecryptedCardSwipe.Track2))
                                sendToDisplay("Track 2 : " + decryptResult.DecryptedCardSwipe.Track2, "Decrypt_Click");
                            if (!String.IsNullOrEmpty(decryptResult.DecryptedCardSwipe.Track3))
                                sendToDisplay("Track 3 : " + decryptResult.DecryptedCardSwipe.Track3, "Decrypt_Click");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "Decrypt_Click");
            }
        }

        /// <summary>
        /// Reads the same fields as the success path of onCardRequestComplete, but on demand and
        /// without checking any status. It then clears the SDK's card buffer.
        /// </summary>
        private void GetCardData_Click(object sender, RoutedEventArgs e)
        {
            string sdkVersion = m_IPAD.getSDKVersion();
            string encodeTypeData = String.Format("{0}", m_IPAD.getEncodeType());
            string dcdErrTrack1 = String.Format("{0}", m_IPAD.getTrack1DecodeStatus());
            string dcdErrTrack2 = String.Format("{0}", m_IPAD.getTrack2DecodeStatus());
            string dcdErrTrack3 = String.Format("{0}", m_IPAD.getTrack3DecodeStatus());

            string clrTrack1 = String.Format("{0}", m_IPAD.getTrack1());
            string clrTrack2 = String.Format("{0}", m_IPAD.getTrack2());
            string clrTrack3 = String.Format("{0}", m_IPAD.getTrack3());

            string maskedTrack1 = String.Format("{0}", m_IPAD.getTrack1Masked());
            string maskedTrack2 = String.Format("{0}", m_IPAD.getTrack2Masked());
            string maskedTrack3 = String.Format("{0}", m_IPAD.getTrack3Masked());
            string maskedTracks = m_IPAD.getMaskedTracks();
            string maskedPAN = String.Format("{0}", m_IPAD.getPAN());

            string mpData = String.Format("{0}", m_IPAD.getMagnePrint());
            string mpStatus = String.Format("{0}", m_IPAD.getMagnePrintStatus());
            string ksn = m_IPAD.getCardDataInfo().KSN;
            string devSN = m_IPAD.getCardDataInfo().SerialNumber;

            string cardPAN = String.Format("{0}", m_IPAD.getPAN());
            string cardExpDate = String.Format("{0}", m_IPAD.getExpDate());
            string cardLastName = String.Format("{0}", m_IPAD.getLastName());
            string cardMiddleName = String.Format("{0}", m_IPAD.getMiddleName());
            string cardFirstName = String.Format("{0}", m_IPAD.getFirstName());


            StringBuilder sbdata = new StringBuilder();
            sbdata.Append("#####  Data parsed from card  #####\r\n");
            sbdata.Append("  sdk version   = [" + sdkVersion + "]\r\n");
            sbdata.Append("  encode type    = [" + encodeTypeData + "]\r\n");
            sbdata.Append("  track1 dcd sts    = [" + dcdErrTrack1 + "]\r\n");
            sbdata.Append("  track2 dcd sts    = [" + dcdErrTrack2 + "]\r\n");
            sbdata.Append("  track3 dcd sts    = [" + dcdErrTrack3 + "]\r\n");
            sbdata.Append("  track1 data    = [" + clrTrack1 + "]\r\n");
            sbdata.Append("  track2 data    = [" + clrTrack2 + "]\r\n");
            sbdata.Append("  track3 data    = [" + clrTrack3 + "]\r\n");
            sbdata.Append("  masked track1 data    = [" + maskedTrack1 + "]\r\n");
            sbdata.Append("  masked track2 data    = [" + maskedTrack2 + "]\r\n");
            sbdata.Append("  masked track3 data    = [" + maskedTrack3 + "]\r\n");
            sbdata.Append("  masked track data    = [" + maskedTracks + "]\r\n");
            sbdata.Append("  masked pan    = [" + maskedPAN + "]\r\n");
            sbdata.Append("  mp data    = [" + mpData + "]\r\n");
            sbdata.Append("  mp status    = [" + mpStatus + "]\r\n");
            sbdata.Append("  ksn    = [" + ksn + "]\r\n");
            sbdata.Append("  device serial    = [" + devSN + "]\r\n");
            sbdata.Append("  pan   = [" + cardPAN + "]\r\n");
            sbdata.Append("  exp date   = [" + cardExpDate + "]\r\n");
            sbdata.Append("  last name   = [" + cardLastName + "]\r\n");
            // This label reads "suffix name" but shows the value of getMiddleName.
            sbdata.Append("  suffix name   = [" + cardMiddleName + "]\r\n");
            sbdata.Append("  first name   = [" + cardFirstName + "]\r\n");

            sendToDisplay(sbdata.ToString());

            // If the recevied TLV structure is the EMV tag. This method is only need to called once for each transaction
            string emvTags = m_IPAD.getTLVPayload();
            sendToDisplay(emvTags, "getTLVPayload");

            // Call clearBuffer() method to clean the card data buffer in the SDK
            sendToDisplay(" \nNow Clear Card Data Buffer \n", "GetCardData_Click");
            // Clearing is done last so that every read above sees the buffered card data.
            m_IPAD.clearBuffer();
        }

    }
}
