/*
 * Runs a card-reading demo page against an MTPPSCRA device and writes each result to the main
 * page's display. Both request buttons first fetch and cache the device configuration. They then
 * read a card synchronously, print the parsed data through displayCardInfo, and reveal the decrypt
 * panel only when both the return code and the operation status are zero. Decrypt_Click sends the
 * encrypted tracks, KSN and MagnePrint fields held by the device's card object to a DecryptService
 * web service and prints any decrypted tracks. Each handler catches its exceptions and writes them
 * to the display.
 */
using System;
using System.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using MTPPSCRANET;
using Windows.Storage;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestCardSync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Cast to MainPage in sendToDisplay, so the page passed in must be a MainPage instance or
        /// every message throws.
        /// </summary>
        private Page m_MainPage;
        /// <summary>
        /// Assigned only through the IPAD setter, which must run before any handler, since every
        /// handler reads card and status data from this object.
        /// </summary>
        private MTPPSCRA m_IPAD;
        /// <summary>
        /// Backing field for CryptoService, created lazily on first use.
        /// </summary>
        private DecryptService.DecryptClient cryptoService;

        // Magstripe Key Derivation Demo
        const string BaseDeriveKey = "0123456789ABCDEFFEDCBA9876543210";

        // get device status from config
        private byte[] config;

        /// <summary>
        /// Stores the main page used for all display output; the device object is supplied
        /// separately through IPAD.
        /// </summary>
        public DemoRequestCardSync(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }

        //Web Service Client
        private DecryptService.DecryptClient CryptoService
        {
            // Builds the client on first access. If construction throws, the error is swallowed
            // and null is returned, so the next access tries again. A caller such as Decrypt_Click
            // then gets a NullReferenceException, which its own catch reports.
            get
            {
                if (cryptoService == null)
                    try { cryptoService = new DecryptService.DecryptClient(); }
                    catch { }

                return cryptoService;
            }
        }

        // Copies a range of elements from an Array starting at the specified source index and pastes them to another Array starting at the specified destination index. The length and the indexes are specified as 32-bit integers.
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            // A null source, or a start index at or past the end, returns null instead of
            // throwing. A negative index or a length running past the end still makes Array.Copy
            // throw.
            if (Source == null || Source.Length <= index)
                return null;

            // The value -1 means copy the rest of the array; for example, a 10-element source with
            // index 4 yields 6 elements.
            if (length == -1)
                length = Source.Length - index;

            T[] ret = new T[length];
            Array.Copy(Source, index, ret, 0, length);

            return ret;
        }

        // convert HexString to Byte Array
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] bytes = null;

            // Whitespace is stripped and an odd-length string gets a leading zero, the same
            // normalization as CAPK.CheckValue, so "ABC" parses as 0x0A, 0xBC.
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            // For an empty string, bytes stays null and the loop never runs, so the method returns
            // null.
            if (hex.Length > 0)
                bytes = new byte[hex.Length / 2];

            for (int i = 0; i < hex.Length; i += 2)
            {
                string temp = hex.Substring(i, 2);
                // A pair that is not valid hex becomes 0 rather than failing the whole conversion;
                // for example, "ZZ01" gives 0x00, 0x01.
                try
                {
                    bytes[i / 2] = byte.Parse(temp, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    bytes[i / 2] = 0;
                }
            }
            return bytes;
        }

        #region UI related
        public Page MainUIPage { get { return m_MainPage; } }

        public MTPPSCRA IPAD { set { m_IPAD = value; } }

        /// <summary>
        /// The decrypt panel starts hidden and is shown only after a successful card read.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DecryptPanel.Visibility = Visibility.Collapsed;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// CallerMemberName fills caller with the calling method's name unless one is passed, so
        /// messages read like "DemoRequestCardSync btRequestCard_Click =&gt; ...". The request
        /// handlers pass the device call's name instead.
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        #endregion

        #region MTPinPad Demo
        /// <summary>
        /// Every value is read from m_IPAD's getters, not from cardData, so the device object must
        /// already hold the latest read.
        /// </summary>
        public void displayCardInfo(CARD_DATA cardData)
        {
            // A non-zero status means the read failed, so only the status is shown, as two hex
            // digits (5 prints as 05).
            byte opStatus = m_IPAD.card.CardOperationStatus;
            if (opStatus == 0)
            {
                string sSDKVersionInfo = m_IPAD.getSDKVersion();
                string sEncodeType = string.Format("{0}", m_IPAD.getEncodeType());
                string sTrack1DecodeStatus = string.Format("{0}", m_IPAD.getTrack1DecodeStatus());
                string sTrack2DecodeStatus = string.Format("{0}", m_IPAD.getTrack2DecodeStatus());
                string sTrack3DecodeStatus = string.Format("{0}", m_IPAD.getTrack3DecodeStatus());
                string sTrack1Data = string.Format("{0}", m_IPAD.getTrack1());
                string sTrack2Data = string.Format("{0}", m_IPAD.getTrack2());
                string sTrack3Data = string.Format("{0}", m_IPAD.getTrack3());
                string sMaskedTrack1Data = string.Format("{0}", m_IPAD.getTrack1Masked());
                string sMaskedTrack2Data = string.Format("{0}", m_IPAD.getTrack2Masked());
                string sMaskedTrack3Data = string.Format("{0}", m_IPAD.getTrack3Masked());
                string sMaskedTrackData = m_IPAD.getMaskedTracks();
                string sPAN = string.Format("{0}", m_IPAD.getPAN());
                string sMagnePrintData = string.Format("{0}", m_IPAD.getMagnePrint());
                string sMagnePrintStatus = string.Format("{0}", m_IPAD.getMagnePrintStatus());

                string sKSNInfo = m_IPAD.getCardDataInfo().KSN;
                string sSNInfo = m_IPAD.getCardDataInfo().SerialNumber;
                string sPAN2 = string.Format("{0}", m_IPAD.getPAN());
                string sExpDate = string.Format("{0}", m_IPAD.getExpDate());
                string sLastName = string.Format("{0}", m_IPAD.getLastName());
                string sMiddleName = string.Format("{0}", m_IPAD.getMiddleName());
                string sFirstName = string.Format("{0}", m_IPAD.getFirstName());

                StringBuilder sb = new StringBuilder(string.Format("{0} => opStatus={1:x2}\n", "displayCardInfo", opStatus));
                sb.Append("#####  Data parsed from card  #####" + "\r\n");
                sb.Append("  sdk version   = [" + sSDKVersionInfo + "]" + "\r\n");
                sb.Append("  encode type    = [" + sEncodeType + "]" + "\r\n");
                sb.Append("  track1 dcd sts    = [" + sTrack1DecodeStatus + "]" + "\r\n");
                sb.Append("  track2 dcd sts    = [" + sTrack2DecodeStatus + "]" + "\r\n");
                sb.Append("  track3 dcd sts    = [" + sTrack3DecodeStatus + "]" + "\r\n");
                sb.Append("  track1 data    = [" + sTrack1Data + "]" + "\r\n");
                sb.Append("  track2 data    = [" + sTrack2Data + "]" + "\r\n");
                sb.Append("  track3 data    = [" + sTrack3Data + "]" + "\r\n");
                sb.Append("  masked track1 data    = [" + sMaskedTrack1Data + "]" + "\r\n");
                sb.Append("  masked track2 data    = [" + sMaskedTrack2Data + "]" + "\r\n");
                sb.Append("  masked track3 data    = [" + sMaskedTrack3Data + "]" + "\r\n");
                sb.Append("  masked track data    = [" + sMaskedTrackData + "]" + "\r\n");
                sb.Append("  masked pan    = [" + sPAN + "]" + "\r\n");
                sb.Append("  mp data    = [" + sMagnePrintData + "]" + "\r\n");
                sb.Append("  mp status    = [" + sMagnePrintStatus + "]" + "\r\n");
                sb.Append("  ksn    = [" + sKSNInfo + "]" + "\r\n");
                sb.Append("  device serial    = [" + sSNInfo + "]" + "\r\n");
                sb.Append("  pan   = [" + sPAN2 + "]" + "\r\n");
                sb.Append("  exp date   = [" + sExpDate + "]" + "\r\n");
                sb.Append("  last name   = [" + sLastName + "]" + "\r\n");
                sb.Append("  middle name   = [" + sMiddleName + "]" + "\r\n");
                sb.Append("  first name   = [" + sFirstName + "]" + "\r\n");
                sendToDisplay(sb.ToString());
            }
            else
            {
                StringBuilder sb = new StringBuilder(string.Format("{0} => opStatus={1:x2}\n", "displayCardInfo", opStatus));
                sendToDisplay(sb.ToString());
            }
        }

        /// <summary>
        /// Convert.ToInt32 throws on non-numeric message ID text, and the catch below reports that
        /// error.
        /// </summary>
        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            DecryptPanel.Visibility = Visibility.Collapsed;
            try
            {
                int retCode = m_IPAD.endSession(Convert.ToInt32(txtMessageID.Text));
                sendToDisplay("endSession return :" + retCode + "  status :" + m_IPAD.getStatusCode());
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        private void btRequestCard_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing the panel first means a failed or thrown read never leaves it offering to
            // decrypt an earlier card.
            DecryptPanel.Visibility = Visibility.Collapsed;
            int opStatus = 0;
            try
            {
                // The configuration is fetched once and cached for the page's lifetime. When it is
                // already set, the call is skipped and opStatus stays 0, so the check below
                // passes.
                if (config == null)
                    config = m_IPAD.requestDeviceConfigurationForInformation(out opStatus);
                // At least 9 bytes are required; a null or short result, or a non-zero status,
                // aborts before any card request.
                if (config == null || config.Length < 9 || opStatus != 0)
                {
                    sendToDisplay(string.Format("Failed!"), "requestDeviceConfigurationForInformation");
                    return;
                }
                // setup parameter
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int msgId = Convert.ToInt32(txtMessageID.Text);
                int tone = Convert.ToInt32(txtTone.Text);
                CARD_DATA outputCardData;
                // The synchronous call returns the card data and the operation status through out
                // parameters. The return code and the status are reported separately, the status
                // in hex.
                int retCode = m_IPAD.requestCardSync(waitTime, msgId, tone, out outputCardData, out opStatus);
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2} ", retCode, opStatus), "requestCardSync");

                // display data
                displayCardInfo(outputCardData);
                // Decrypt is offered only when both retCode and opStatus are zero.
                DecryptPanel.Visibility = (retCode == 0 && opStatus == 0) ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        private void btRequestManualCard_Click(object sender, RoutedEventArgs e)
        {
            DecryptPanel.Visibility = Visibility.Collapsed;
            try
            {
                // setup parameter
                int opStatus = 0;

                // Shares the cached config with the swipe request, so whichever button runs first
                // performs the fetch.
                if (config == null)
                    config = m_IPAD.requestDeviceConfigurationForInformation(out opStatus);
                if (config == null || config.Length < 9 || opStatus != 0)
                {
                    sendToDisplay(string.Format("Failed!"), "requestDeviceConfigurationForInformation");
                    return;
                }
                int timeout = Convert.ToInt32(txtWaitTime.Text);
                int option = Convert.ToInt32(txtOption.Text);
                int tone = Convert.ToInt32(txtTone.Text);

                CARD_DATA outputCardData;
                // The device call takes tone before option, the reverse of the order the text
                // boxes are read above.
                int retCode = m_IPAD.requestManualCardDataSync(timeout, tone, option, out outputCardData, out opStatus);
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2} ", retCode, opStatus), "requestManualCardDataSync");

                // display data
                displayCardInfo(outputCardData);
                DecryptPanel.Visibility = (retCode == 0 && opStatus == 0) ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        /// <summary>
        /// Because the handler is async void, exceptions from the awaited web call land in the
        /// catch below instead of escaping to the caller.
        /// </summary>
        private async void Decrypt_Click(object sender, RoutedEventArgs e)
        {
            sendToDisplay("\nDecrypt source code demostrates how to decrypt MSR data!\n" +
                            "  1. Derive PIN key from AMK (BDK) \n" +
                            "  2. Use TDES_NCBC to decrypt track data");
            try
            {
                // Needs a configuration already cached by a request button, since this handler
                // never fetches one itself. The request body is built from m_IPAD.card at click
                // time.
                if (config == null || config.Length < 9)
                {
                    sendToDisplay(string.Format("Failed!"), "requestDeviceConfigurationForInformation");
                    return;
                }

                // Use web service to decrypt data
                var result = await CryptoService.DecryptCardSwipeAsync(new DecryptService.DecryptCardSwipeRequest()
                {
                    Authentication = new DecryptService.Authentication()
                    {
                        CustomerCode = "YOUR_CUSTOMER_CODE",
                        Username = "YOUR_USERNAME",
                        Password = "YOUR_PASSWORD"
                    },
                    EncryptedCardSwipe = new DecryptService.EncryptedCardSwipe()
                    {
                        DeviceSN = m_IPAD.deviceSerial,
                        KSN = m_IPAD.card.KSN,
                        Track1 = m_IPAD.card.EncTrack1,
                        Track2 = m_IPAD.card.EncTrack2,
                        Track3 = m_IPAD.card.EncTrack3,
                        MagnePrint = m_IPAD.card.EncMP,
                        MagnePrintStatus = m_IPAD.card.MPSTS,
                    },
                    BillingLabel = "?",
                    CustomerTransactionID = "?"
                });

                // Only non-empty decrypted tracks are printed. If the response carries no
                // DecryptedCardSwipe, the resulting NullReferenceException is reported by the
                // catch.
                if (!string.IsNullOrEmpty(result.DecryptedCardSwipe.Track1))
                    sendToDisplay("Track 1 : " + result.DecryptedCardSwipe.Track1);
                if (!string.IsNullOrEmpty(result.DecryptedCardSwipe.Track2))
                    sendToDisplay("Track 2 : " + result.DecryptedCardSwipe.Track2);
                if (!string.IsNullOrEmpty(result.DecryptedCardSwipe.Track3))
                    sendToDisplay("Track 3 : " + result.DecryptedCardSwipe.Track3);
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }
        #endregion
    }
}
