/*
 * Drives an EMV level-1 exchange with a chip card through the PIN pad, with the DUKPT crypto
 * service doing all key work. Start_Click builds an authenticated secure session and then powers
 * the card up. Send_Click encrypts and MACs each C-APDU under the session key, and ExtractData
 * checks and unwraps each reply. Stop_Click powers the card down and ends the session.
 * L1SessionKey, set by CreateL1Session, is the shared state that Send_Click and ExtractData depend
 * on, so both are meaningful only after a successful Start.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using MTPPSCRANET;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ValriNor.WSDesktop
{
    using ValriNor.WSDesktop.JalleTro;

    /// <summary>
    /// The sync twin of EMVL1: the R-APDU comes back from requestICCAPDUSync instead of the
    /// onAPDUArrived event. The ATR of a power-up comes, as in EMVL1, through onPowerUpICC.
    /// </summary>
    public sealed partial class EMVL1Sync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// These key strings are used only in CreateL1Session. dynapro_amkskey decrypts the session
        /// key block and encrypts the confirmation, and dynapro_amkcmackey computes the CMACs of
        /// both.
        /// </summary>
        const string dynapro_amkskey = "YOUR_AMK_SESSION_KEY";
        const string dynapro_amkcmackey = "YOUR_AMK_CMAC_KEY";
        const uint MagicNumber = 0x55555555;

        private MTPPSCRANET.MTPPSCRA ipad;

        private Page m_MainPage;

        /// <summary>
        /// CreateL1Session sets this to three 16-hex-digit key parts joined by '|'. Until then it
        /// is empty, yet every session encryption and MAC in Send_Click and ExtractData uses it.
        /// </summary>
        string L1SessionKey = "";

        private DUKPTClient cryptoService;

        private DUKPTClient CryptoService
        {
            get
            {
                if (cryptoService == null)
                {
                    try
                    {
                        cryptoService = new DUKPTClient(DUKPTClient.EndpointConfiguration.BasicHttpBinding_IDUKPT);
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

        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        public EMVL1Sync(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
            this.IPAD = ipad;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The ATR produced by Start_Click's power-up arrives only through this handler, so the
            // page must be loaded before Start is pressed.
            if (this.ipad != null)
                ipad.onPowerUpICC += ipad_onPowerUpICC;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.ipad != null)
                ipad.onPowerUpICC -= ipad_onPowerUpICC;
        }

        /// <summary>
        /// As EMVL1.ExtractData: the data less its 8-byte MAC, once the MAC is verified under the
        /// key that Send_Click MACs with, decrypted under the session key, is [length][..][data].
        /// </summary>
        private async Task<byte[]> ExtractData(byte[] data)
        {
            if (data.Length > 8)
            {
                string cipher = BitConverter.ToString(SubArray(data, 0, data.Length - 8)).Replace("-", "");
                // Only the first 8 bytes of the service's CMAC are compared, against the 8 bytes
                // that end the data.
                if (!HexStringToByteArray(await CryptoService.CMAC_GenerateAsync(L1SessionKey, cipher)).Take(8).SequenceEqual(SubArray(data, data.Length - 8, 8)))
                    throw new Exception("MAC verification failed!");
                byte[] bytes = await CryptoService.TDES_NCBCAsync(L1SessionKey, SubArray(data, 0, data.Length - 8));
                // bytes[0] is the payload length and byte 1 is skipped. For example, a decrypted
                // block of 05 00 3B 02 14 50 11 00 yields 3B 02 14 50 11.
                return SubArray(bytes, 2, bytes[0]);
            }
            // Data of 8 bytes or fewer returns null. Passing that null to BitConverter.ToString
            // throws, and the caller's catch logs it.
            return null;
        }

        private void ipad_onPowerUpICC(byte opStatus, byte[] ATR)
        {
            // The work is queued on the UI dispatcher and not awaited. Any exception, including a
            // failed MAC check, must therefore be caught inside the lambda.
            var task = base.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                async () =>
                {
                    try
                    {
                        if ((ATR == null) || (ATR.Length <= 2))
                        {
                            AddLog(string.Format("Status : {0}", opStatus));
                            AddLog("Data is invalid!");
                            return;
                        }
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

        static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            // Returns null for a null source or for an index at or past the end. A length of -1
            // means through the last element, so SubArray(data, 0, data.Length - 8) drops an
            // 8-byte MAC.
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
            // Whitespace is removed, and an odd length gets a leading zero, so ABC becomes 0ABC
            // and then the bytes 0A BC. Any other non-hex character makes Convert.ToByte throw.
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if ((hex.Length % 2) == 1)
                hex = "0" + hex;
            byte[] arr = new byte[hex.Length / 2];
            for (int i = 0; i < arr.Length; i++)
                arr[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return arr;
        }

        /// <summary>
        /// The same secure session as EMVL1.CreateL1Session.
        /// </summary>
        async Task<bool> CreateL1Session()
        {
            byte[] encryptedSessionKey = ipad.requestChallengeAndSessionKey();

            // The reply must be exactly 46 bytes. Bytes 2 to 33 hold the encrypted 32-byte key
            // block and bytes 38 to 45 its 8-byte MAC, which covers bytes 2 to 37.
            if ((encryptedSessionKey != null) && (encryptedSessionKey.Length == 46))
            {
                byte[] encryptedKSUser = SubArray(encryptedSessionKey, 2, 32);
                byte[] KSUserMAC = SubArray(encryptedSessionKey, 38, 8);

                byte[] KSUser = await CryptoService.TDES_NCBCAsync(dynapro_amkskey, encryptedKSUser);

                // On a MAC mismatch the method returns before L1SessionKey is set.
                byte[] computedMAC = HexStringToByteArray(await CryptoService.CMAC_GenerateAsync(dynapro_amkcmackey, BitConverter.ToString(SubArray(encryptedSessionKey, 2, 36)).Replace("-", "")));
                if ((computedMAC.Length < KSUserMAC.Length) || !SubArray(computedMAC, 0, KSUserMAC.Length).SequenceEqual(KSUserMAC))
                {
                    AddLog("Session Key MAC verification failed!");
                    return false;
                }

                // The 64 hex digits of KSUser split into 8 for SN, 8 for the random value and
                // three 16-digit key parts, which L1SessionKey joins with '|'.
                string KSUserStr = BitConverter.ToString(KSUser).Replace("-", "");
                string SN = KSUserStr.Substring(0, 8);
                string randRemark = KSUserStr.Substring(8, 8);
                this.L1SessionKey = KSUserStr.Substring(16, 16) + "|" + KSUserStr.Substring(32, 16) + "|" + KSUserStr.Substring(48, 16);

                // The random value is read as a UInt32 in host byte order, increased by
                // MagicNumber and written back the same way. On a little-endian host, 01000000
                // reads as 1, becomes 0x55555556 and is written as 56555555. SN then follows,
                // giving 16 hex digits.
                string SNString = (BitConverter.ToString(BitConverter.GetBytes(BitConverter.ToUInt32(HexStringToByteArray(randRemark), 0) + MagicNumber)).Replace("-", "") + SN);
                string outputPlainText = await CryptoService.TDES_CBC_SAsync(dynapro_amkskey, SNString);
                string outputCMAC = await CryptoService.CMAC_GenerateAsync(dynapro_amkcmackey, outputPlainText);

                int reason = 0;
                // The first 8 and the next 8 hex digits of the encrypted confirmation go as two
                // 4-byte arrays, together with their CMAC. Only a reason of 0 counts as a
                // confirmed session.
                ipad.requestConfirmSession(1
                                                , HexStringToByteArray(outputPlainText.Substring(0, 8))
                                                , HexStringToByteArray(outputPlainText.Substring(8, 8))
                                                , HexStringToByteArray(outputCMAC)
                                                , ref reason);

                return reason == 0;
            }
            AddLog("Failed to get Challenge and Session Key!");
            return false;
        }

        /// <summary>
        /// Creates the L1 secure session, then powers the card up.
        /// </summary>
        private async void Start_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            try
            {
                if (!await CreateL1Session())
                {
                    AddLog("Failed to create L1 secure session!");
                    return;
                }
                int txStatus = ipad.requestPowerUpResetICC(0x0A, 0x01);
                AddLog(string.Format("requestPowerUpResetICC : Return Code = {0:X2},  Status = {1:X2}", txStatus, ipad.getStatusCode()));
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Exception : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Powers the card down and ends the L1 session.
        /// </summary>
        private void Stop_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            int txStatus = ipad.requestPowerUpResetICC(0x0A, 0x02);
            AddLog(string.Format("requestPowerUpResetICC : Return Code = {0:X2},  Status = {1:X2}", txStatus, ipad.getStatusCode()));
            int reason = 0;
            int status = ipad.endL1Session(ref reason);
            AddLog(string.Format("endL1Session : Return Code = {0:X2},  Result = {1:X2}", status, reason));
        }

        /// <summary>
        /// Sends the C-APDU typed in CAPDU and shows the R-APDU that the card answers. Both go as
        /// the session frames its data, the ATR too: [length][00][APDU], padded, under the session
        /// key, then its CMAC.
        /// </summary>
        private async void Send_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            try
            {
                byte[] apdu = HexStringToByteArray(CAPDU.Text);
                // Example: the C-APDU 00A40400 (4 bytes) frames as 040000A40400, 12 hex digits.
                // PadRight extends it to 16 digits, 040000A404000000, which is one 8-byte TDES
                // block; the formula rounds any length up to a multiple of 16 digits.
                string framed = BitConverter.ToString(new byte[] { (byte)apdu.Length, 0 }.Concat(apdu).ToArray()).Replace("-", "");
                string cipher = await CryptoService.TDES_CBC_SAsync(L1SessionKey, framed.PadRight((framed.Length + 15) / 16 * 16, '0'));
                byte[] secured = HexStringToByteArray(cipher + await CryptoService.CMAC_GenerateAsync(L1SessionKey, cipher));
                // responseLength goes in as the buffer size, 256, and comes back as the length the
                // device wrote, which bounds the data passed to ExtractData.
                byte[] response = new byte[256];
                int responseLength = response.Length;
                int opStatus = 0;
                int result = ipad.requestICCAPDUSync(secured, secured.Length, response, ref responseLength, ref opStatus);
                AddLog(string.Format("requestICCAPDUSync : Return Code = {0:X2},  Status = {1:X2}", result, opStatus));
                if (result == 0 && opStatus == 0)
                    AddLog(string.Format("RAPDU : {0}", BitConverter.ToString(await ExtractData(SubArray(response, 0, responseLength)))));
            }
            catch (Exception ex)
            {
                AddLog(string.Format("Exception : {0}", ex.Message));
            }
        }
    }
}
