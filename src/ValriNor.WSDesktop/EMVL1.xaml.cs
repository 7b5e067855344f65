/*
 * Runs a demo page that sets up an encrypted Level 1 session with a PIN pad device and decodes the
 * secured card data the device reports. Card power-up and APDU arrival events are hooked when the
 * page loads and unhooked when it unloads. Each handler moves to the page dispatcher, verifies and
 * decrypts its payload through ExtractData, and writes the result to the main page log. All
 * cryptography goes through a DUKPT service client created on first use. ExtractData depends on
 * the session encryption and CMAC keys that only CreateL1Session fills, so a session must be
 * confirmed before card data can be decoded.
 */
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;  
using ValriNor.WSDesktop;
using MTPPSCRANET;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.ApplicationModel;

namespace ValriNor.WSDesktop
{
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;
    using ValriNor.WSDesktop.JalleTro;

    public sealed partial class EMVL1 : Page, IDemoMTPinPad
    {
        const string amk = "YOUR_AMK_KEY";
        /// <summary>
        /// Passed to TDES_NCBCAsync to decrypt the device's session key block, and to
        /// TDES_CBC_SAsync to encrypt the confirmation reply in CreateL1Session.
        /// </summary>
        const string dynapro_amkskey = "YOUR_AMK_SESSION_KEY";
        /// <summary>
        /// Key for the CMAC check on the session key block and for the CMAC sent back with the
        /// session confirmation.
        /// </summary>
        const string dynapro_amkcmackey = "YOUR_AMK_CMAC_KEY";
        /// <summary>
        /// Added to the device's random value before it is echoed back in CreateL1Session; in the
        /// default unchecked context the uint sum wraps on overflow.
        /// </summary>
        const uint MagicNumber = 0x55555555;

        /// <summary>
        /// Set only through IPAD or the constructor; Page_Loaded attaches the device handlers only
        /// when this is non-null at load time.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA ipad;

        private Page m_MainPage;

        private DUKPTClient cryptoService;

        /// <summary>
        /// Creates the service client lazily on first access. If construction throws, the field
        /// stays null and the next access tries again, so callers can receive null.
        /// </summary>
        private DUKPTClient CryptoService
        {
            get
            {
                if (cryptoService == null)
                {
                    try
                    {
                        cryptoService = new DUKPTClient(DUKPTClient.EndpointConfiguration.BasicHttpBinding_IDUKPT, new System.ServiceModel.EndpointAddress("http://localhost/DUKPT/DUKPT.svc"));
                    }
                    catch
                    {
                    }
                }
                return cryptoService;
            }
        }

        public MTPPSCRA IPAD
        {
            set
            {
                ipad = value;
            }
        }

        /// <summary>
        /// Requires m_MainPage to be a MainPage; the cast throws for any other page or for null.
        /// </summary>
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        /// <summary>
        /// Session key stored as three 16-hex-digit parts joined by "|", and below it the CMAC key
        /// the service derives from that string. Both are reset at the start of CreateL1Session and
        /// filled only after its MAC check passes.
        /// </summary>
        string L1SessionKey = "";
        string L1SessionCMACKey = "";

        public EMVL1(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            // The main page must be stored before any handler runs, because every log line goes
            // through it.
            m_MainPage = main;
            this.IPAD = ipad;
        }

        /// <summary>
        /// Leaves ipad and m_MainPage unset, so Page_Loaded attaches no device handlers.
        /// </summary>
        public EMVL1()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ipad != null)
            {
                // Paired with the removals in Page_Unloaded so that a reloaded page does not
                // receive each event twice.
                ipad.onPowerUpICC += ipad_onPowerUpICC;
                ipad.onAPDUArrived += ipad_onAPDUArrived;
            }
        }

        /// <summary>
        /// Copies length items starting at index, or everything from index onward when length is
        /// -1. Returns null when Source is null or index is past the end. The caller must keep
        /// index+length within Source, or Array.Copy throws.
        /// </summary>
        static T[] SubArray<T>(T[] Source, int index, int length = -1) 
        {
            if (Source != null && Source.Length > index)
            {
                if (length == -1) length = Source.Length - index;
                T[] Result = new T[length];
                Array.Copy(Source, index, Result, 0, length);
                return Result;
            }
            return null;
        }

        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] arr = null;

            // Strips newlines, spaces and tabs so that formatted hex text parses. An odd count
            // gets a leading zero, for example "ABC" becomes "0ABC" and yields {0x0A, 0xBC}.
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");

            if (( hex.Length % 2) == 1)
            {
                hex = "0" + hex;
            }

            // An empty string leaves arr null, the loop never runs, and null is returned.
            if (hex.Length > 0)
                arr = new byte[hex.Length / 2];

            for (int i = 0; i < hex.Length; i += 2)
            {
                string headOfHex = hex.Substring(i, 2);
                try
                {
                    arr[i / 2] = byte.Parse(headOfHex, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                catch
                {
                    // A pair that is not valid hex becomes a zero byte instead of failing the
                    // whole conversion.
                    arr[i / 2] = 0;
                }
            }
            return arr;
        }

        /// <summary>
        /// Treats the last 8 bytes as a MAC over everything before them and checks it against the
        /// service CMAC under L1SessionCMACKey. It then decrypts the preceding bytes with
        /// L1SessionKey. Payloads of 8 bytes or fewer return null.
        /// </summary>
        private async Task<byte[]> ExtractData(byte[] data)
        {
            if (data.Length > 8)
            {
                byte[] receivedMAC = SubArray(data, data.Length - 8, 8);
                byte[] computedMAC = HexStringToByteArray(await CryptoService.CMAC_GenerateAsync(L1SessionCMACKey, BitConverter.ToString(SubArray(data, 0, data.Length - 8)).Replace("-", "")));
                // Only the first receivedMAC.Length bytes of the computed CMAC are compared; a
                // shorter or null result counts as a mismatch.
                if ((computedMAC == null) || (computedMAC.Length < receivedMAC.Length) || !SubArray(computedMAC, 0, receivedMAC.Length).SequenceEqual(receivedMAC))
                    throw new Exception("MAC verification failed!");
                byte[] bytes = await CryptoService.TDES_NCBCAsync(L1SessionKey, SubArray(data, 0, data.Length - 8));
                // The first plaintext byte gives the payload length, and the payload starts at
                // offset 2. For example, 24 bytes in gives 16 encrypted bytes; if bytes[0] is 5,
                // plaintext bytes 2 through 6 are returned.
                int len = bytes[0];
                return SubArray(bytes, 2, len);
            }
            else
                return null;
        }

        // event
        private void ipad_onAPDUArrived(byte opStatus, byte[] securedAPDU)
        {
            //此函式的工作為將Response string轉成Hex顯示在畫面上
            if ((securedAPDU != null) && (securedAPDU.Length > 2))
            {
                // Logging runs through the page dispatcher. A 3 to 8 byte payload makes
                // ExtractData return null, BitConverter.ToString then throws, and the catch logs
                // the status and the message.
                var task = base.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                    async () =>
                    {
                        try
                        {
                            byte[] data = await ExtractData(securedAPDU);
                            AddLog(string.Format("RAPDU : {0}", BitConverter.ToString(data)));
                        }
                        catch (Exception ex)
                        {
                            AddLog(string.Format("Status : {0}", opStatus));
                            AddLog(string.Format("Exception : {0}", ex.Message));
                        }
                    });
            }
            else
            {
                // when RAPDU is null that means communication failed...
                var task = base.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    AddLog(string.Format("Status : {0}", opStatus));
                    AddLog("RAPDU is invalid!");
                });
            }
        }

        /// <summary>
        /// Follows the same verify, decrypt and log path as ipad_onAPDUArrived, but for the ATR
        /// reported after card power-up.
        /// </summary>
        private void ipad_onPowerUpICC(byte opStatus, byte[] ATR)
        {
            if ((ATR != null) && (ATR.Length > 2))
            {
                var task = base.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                    async () =>
                    {
                        try
                        {
                            byte[] data = await ExtractData(ATR);
                            AddLog(string.Format("ATR : {0}", BitConverter.ToString(data)));
                        }
                        catch (Exception ex)
                        {
                            AddLog(string.Format("Status : {0}", opStatus));
                            AddLog(string.Format("Exception : {0}", ex.Message));
                        }
                    });
            }
            else
            {
                var task = base.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    AddLog(string.Format("Status : {0}", opStatus));
                    AddLog("Data is invalid!");
                });
            }
        }

        /// <summary>
        /// Detaches the same handlers that Page_Loaded attached, so the device no longer calls into
        /// this page once it is unloaded.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.ipad != null)
            {
                this.ipad.onPowerUpICC -= this.ipad_onPowerUpICC;
                this.ipad.onAPDUArrived -= ipad_onAPDUArrived;
            }
        }

        /// <summary>
        /// Returns true only when the device accepts the confirmation (reason 0). Returns false
        /// when the session block is missing or malformed or fails its MAC check. Awaited service
        /// calls run in order, because each step needs the previous result.
        /// </summary>
        async Task<bool> CreateL1Session()
        {
            AddLog("Prepare L1 secure Session");
            byte[] encryptedSessionKey = ipad.requestChallengeAndSessionKey();

            this.L1SessionKey = "";
            this.L1SessionCMACKey = "";

            // Expected layout: bytes 2–33 hold the encrypted key block and bytes 38–45 hold its
            // MAC. Bytes 0–1 are skipped.
            if ((encryptedSessionKey != null) && (encryptedSessionKey.Length == 46))
            {
                byte[] encryptedKSUser = new byte[32];
                byte[] KSUserMAC = new byte[8];

                Array.Copy(encryptedSessionKey, 2, encryptedKSUser, 0, 32);
                Array.Copy(encryptedSessionKey, 38, KSUserMAC, 0, 8);

                byte[] KSUser = await CryptoService.TDES_NCBCAsync(dynapro_amkskey, encryptedKSUser);

                byte[] macData = new byte[36];
                // The MAC covers bytes 2–37, which is 36 bytes, so bytes 34–37 are authenticated
                // even though they are not otherwise read.
                Array.Copy(encryptedSessionKey, 2, macData, 0, 36);
                byte[] computedMAC = HexStringToByteArray(await CryptoService.CMAC_GenerateAsync(dynapro_amkcmackey, BitConverter.ToString(macData).Replace("-", "")));
                if ((computedMAC == null) || (computedMAC.Length < KSUserMAC.Length) || !SubArray(computedMAC, 0, KSUserMAC.Length).SequenceEqual(KSUserMAC))
                {
                    AddLog("Session Key MAC verification failed!");
                    return false;
                }

                // The 32 decrypted bytes become 64 hex digits: digits 0–7 are SN, 8–15 are
                // randRemark, and the last 48 are split into three 16-digit parts.
                string KSUserStr = BitConverter.ToString(KSUser).Replace("-", "");
                string SN = KSUserStr.Substring(0, 8);
                string randRemark = KSUserStr.Substring(8, 8);
                string KSUserRemarkStr = KSUserStr.Substring(16, 16) + "|" + KSUserStr.Substring(32, 16) + "|" + KSUserStr.Substring(48, 16);

                this.L1SessionKey = KSUserRemarkStr;
                this.L1SessionCMACKey = await CryptoService.CMAC_DeriveMACKeyAsync(KSUserRemarkStr);

                // randRemark is read as a uint in host byte order, MagicNumber is added, and the
                // bytes are turned back into hex with SN appended. For example, on a little-endian
                // host "01000000" reads as 1, the sum gives bytes 56 55 55 55, and the text
                // becomes "56555555" plus SN.
                string SNString = (BitConverter.ToString(BitConverter.GetBytes(BitConverter.ToUInt32(HexStringToByteArray(randRemark), 0) + MagicNumber)).Replace("-", "") + SN);
                string outputEncryptedPlainText = await CryptoService.TDES_CBC_SAsync(dynapro_amkskey, SNString);

                // CMAC
                string outputCMAC = await CryptoService.CMAC_GenerateAsync(dynapro_amkcmackey, outputEncryptedPlainText);

                // The first 4 and the next 4 bytes of the encrypted reply are sent as separate
                // arguments alongside the full CMAC.
                byte[] b1 = HexStringToByteArray(outputEncryptedPlainText.Substring(0, 8));
                byte[] b2 = HexStringToByteArray(outputEncryptedPlainText.Substring(8, 8));
                byte[] cmac = HexStringToByteArray(outputCMAC);

                int reason = 0;
                // The device reports its verdict through reason; any nonzero value makes the
                // session fail.
                ipad.requestConfirmSession(1
                                                , b1
                                                , b2
                                                , cmac
                                                , ref reason);

                return reason == 0;

            }
            else
            {
                AddLog("Failed to get Challenge and Session Key!");
            }

            return false;
        }

        /// <summary>
        /// Only writes the fixed L1 procedure outline to the log; no device or service call is made
        /// here.
        /// </summary>
        private async void Start_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            AddLog("L1 operation need cryptography support for Create L1 Secure Session and exchange data from IC Card.");
            AddLog("  1. Create L1 Secure Session (function CreateL1Session) \n"
                        + "      1.1 Get challenge and key for secure session by requestChallengeAndSessionKey \n"
                        + "     1.2 Decrypt data by AMK session key and verify MAC by CMAC method \n"
                        + "     1.3 Get device serial number and random number \n"
                        + "     1.4 Convert device serial number and random number and encrypt them by AMK session key \n"
                        + "     1.5 Generate CMAC by AMK CMAC key \n"
                        + "     1.6 Confirm session by encrypted serial number, random number and CMAC \n"
                        + "     1.7 Store session key for ATR and APDU exchange \n"
                        + "  \n"
                        + "  2. Power up IC Card by requestPowerUpResetICC \n"
                        + "      2.1 Get encrypted ATR from onPowerUpICC \n"
                        + "     2.2 Dencrypt ATR by session key \n"
                        + "  3. Exchange APDU \n"
                        + "      3.1 Encrypt C-APDU by session key \n"
                        + "     3.2 Apply CMAC by session CMAC key \n"
                        + "     3.3 Send C-APDU and get R-APDU by onAPDUArrived \n"
                        + "     3.4 Dencrypt R-APDU by session key \n"
                        + "  4. Power down IC Card by requestPowerDownICC \n");
        }

        /// <summary>
        /// Writes the same procedure outline as Start_Click and performs no device action.
        /// </summary>
        private void Stop_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            AddLog("L1 operation need cryptography support for Create L1 Secure Session and exchange data from IC Card.");
            AddLog("  1. Create L1 Secure Session (function CreateL1Session) \n"
                        + "      1.1 Get challenge and key for secure session by requestChallengeAndSessionKey \n"
                        + "     1.2 Decrypt data by AMK session key and verify MAC by CMAC method \n"
                        + "     1.3 Get device serial number and random number \n"
                        + "     1.4 Convert device serial number and random number and encrypt them by AMK session key \n"
                        + "     1.5 Generate CMAC by AMK CMAC key \n"
                        + "     1.6 Confirm session by encrypted serial number, random number and CMAC \n"
                        + "     1.7 Store session key for ATR and APDU exchange \n"
                        + "  \n"
                        + "  2. Power up IC Card by requestPowerUpResetICC \n"
                        + "      2.1 Get encrypted ATR from onPowerUpICC \n"
                        + "     2.2 Dencrypt ATR by session key \n"
                        + "  3. Exchange APDU \n"
                        + "      3.1 Encrypt C-APDU by session key \n"
                        + "     3.2 Apply CMAC by session CMAC key \n"
                        + "     3.3 Send C-APDU and get R-APDU by onAPDUArrived \n"
                        + "     3.4 Dencrypt R-APDU by session key \n"
                        + "  4. Power down IC Card by requestPowerDownICC \n");
        }

        /// <summary>
        /// Writes the same procedure outline as Start_Click; no APDU is built or sent here.
        /// </summary>
        private async void Send_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            AddLog("L1 operation need cryptography support for Create L1 Secure Session and exchange data from IC Card.");
            AddLog("  1. Create L1 Secure Session (function CreateL1Session) \n"
                        + "      1.1 Get challenge and key for secure session by requestChallengeAndSessionKey \n"
                        + "     1.2 Decrypt data by AMK session key and verify MAC by CMAC method \n"
                        + "     1.3 Get device serial number and random number \n"
                        + "     1.4 Convert device serial number and random number and encrypt them by AMK session key \n"
                        + "     1.5 Generate CMAC by AMK CMAC key \n"
                        + "     1.6 Confirm session by encrypted serial number, random number and CMAC \n"
                        + "     1.7 Store session key for ATR and APDU exchange \n"
                        + "  \n"
                        + "  2. Power up IC Card by requestPowerUpResetICC \n"
                        + "      2.1 Get encrypted ATR from onPowerUpICC \n"
                        + "     2.2 Dencrypt ATR by session key \n"
                        + "  3. Exchange APDU \n"
                        + "      3.1 Encrypt C-APDU by session key \n"
                        + "     3.2 Apply CMAC by session CMAC key \n"
                        + "     3.3 Send C-APDU and get R-APDU by onAPDUArrived \n"
                        + "     3.4 Dencrypt R-APDU by session key \n"
                        + "  4. Power down IC Card by requestPowerDownICC \n");
        }
    }
}
