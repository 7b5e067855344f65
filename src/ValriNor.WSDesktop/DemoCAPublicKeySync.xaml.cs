/*
 * Lets the user pick a CA public key operation, sends it to a PIN pad through setCAPublicKeySync,
 * and writes the result to the main page's display. Send_Click drives the flow. It calls the
 * device with a 2048-byte output buffer, trims that buffer to the length the device reports, and
 * for the two read operations passes it to GetAllRIDAndKeyIndex or GetSingleKey, which unpack the
 * DFDF3F tag value. BuildCAPackage wraps a key payload in length-prefixed TLV with the device
 * serial and gets a MAC for it from the remote decrypt service. The device object and the main
 * page come from the two-argument constructor, and AddLog and Send_Click depend on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage.Pickers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using TelsaLio;
using ValriNor;


namespace ValriNor.WSDesktop
{
    public sealed partial class DemoCAPublicKeySync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// The numeric values are the operation codes sent to the device. ReadAllKeys is 0x0F, so
        /// an item's position in the list is not its code.
        /// </summary>
        private enum CAPublicKeyOperationValue
        {
            EraseAllKeys = 0,
            EraseAllKeysForRID = 1,
            EraseSingleKey = 2,
            AddSingleKey = 3,
            ReadSingleKey = 4,
            ReadAllKeys = 0x0F,
        }

        #region Private Data

        private MTPPSCRANET.MTPPSCRA ipad;
        private Page m_MainPage;
        private const string AcquirerMasterKeyMAC = "<ACQUIRER_MASTER_KEY_MAC>";

        DecryptService.DecryptClient cryptoService;
        /// <summary>
        /// Creates the client on first access. If the constructor throws, the field stays null and
        /// the getter returns null, so callers must check for null. A later access tries to create
        /// the client again.
        /// </summary>
        private DecryptService.DecryptClient CryptoService
        {
            get
            {
                if (cryptoService == null)
                {
                    try
                    {
                        cryptoService = new DecryptService.DecryptClient();
                    }
                    catch
                    {
                    }
                }

                return cryptoService;
            }
        }

        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set { ipad = value; }
        }
        #endregion

        /// <summary>
        /// Casts m_MainPage to MainPage, so it works only after the two-argument constructor has
        /// stored a MainPage.
        /// </summary>
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        /// <summary>
        /// Copies from index to the end when length is -1. For example, a 10-element source with
        /// index 3 gives 7 elements. It returns null when Source is null or index is not below
        /// Source.Length.
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null)
            {
                if (Source.Length > index)
                {
                    if (length == -1)
                    {
                        length = Source.Length - index;
                    }
                    T[] array = new T[length];
                    Array.Copy(Source, index, array, 0, length);

                    return array;
                }
            }

            return null;
        }

        /// <summary>
        /// Removes newlines, spaces and tabs first. An odd-length string gets a leading zero, so
        /// "ABC" becomes "0ABC" and then {0x0A, 0xBC}. An empty string returns null.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] bytes = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if ((hex.Length % 2) == 1)
            {
                hex = "0" + hex;
            }

            if (hex.Length > 0)
            {
                bytes = new byte[(hex.Length) / 2];
            }

            // Each pair of characters becomes one byte. A pair that is not valid hex is stored as
            // 0 rather than throwing.
            for (int index = 0; index < hex.Length; index += 2)
            {
                string HexVal = hex.Substring(index, 2);
                try { bytes[(index / 2)] = byte.Parse(HexVal, System.Globalization.NumberStyles.HexNumber); }
                catch { bytes[(index / 2)] = 0; }
            }

            return bytes;
        }

        public DemoCAPublicKeySync(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
            this.IPAD = ipad;
        }

        public DemoCAPublicKeySync()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Operation.Items.Clear();
            // Enum.GetValues returns the members sorted by value: 0, 1, 2, 3, 4, 0x0F. The list
            // therefore holds six items in that order.
            foreach (CAPublicKeyOperationValue enumValue in Enum.GetValues(typeof(CAPublicKeyOperationValue)))
            {
                Operation.Items.Add(enumValue);
            }

            // Index 5 is the sixth item, ReadAllKeys, which makes a full key listing the default
            // operation.
            Operation.SelectedIndex = 5;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }
#pragma warning disable 1998
        private async void Send_Click(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                byte[] Data = null;
                int DataLength = 0;
                byte[] OutputData;
                // Erasing all keys and reading all keys need no payload, so both send null data
                // with length 0.
                if (Operation.SelectedItem.Equals(CAPublicKeyOperationValue.EraseAllKeys) || Operation.SelectedItem.Equals(CAPublicKeyOperationValue.ReadAllKeys))
                {
                    Data = null;
                    DataLength = 0;
                }
                else
                {
                    try
                    {
                        AddLog(" Build CA Message Package Then use AMK MAC Key to apply CBCMAC. ");
                        AddLog(" Now we send empty data will cause failure. ");
                        Data = new byte[20];
                        return;
                    }
                    catch (Exception ex)
                    {
                        AddLog("Exception in BuildCAPackage : " + ex.Message);
                        AddLog("Please check the CA Public Key Data ");
                        return;
                    }
                }

                // The device writes up to OutputLength bytes and returns the actual count through
                // the same ref parameter.
                OutputData = new byte[2048];
                int OutputLength = 2048;
                int Status = 0;
                // The selected item is a boxed enum, and it unboxes to its integer code. For
                // example, ReadAllKeys is sent as 0x0F.
                int iRetVal = ipad.setCAPublicKeySync((int)Operation.SelectedItem, Data, DataLength, OutputData, ref OutputLength, ref Status);
                AddLog(string.Format("setCAPublicKey : return {0:X2} , status {1:X2}", iRetVal, ipad.getStatusCode()));

                // Shrinks the buffer to the reported length so the parsers below see only real
                // response bytes.
                if (OutputLength > 0 && OutputData != null)
                {
                    if (OutputData.Length > OutputLength)
                    {
                        Array.Resize<byte>(ref OutputData, OutputLength);
                    }

                    if (Operation.SelectedItem.Equals(CAPublicKeyOperationValue.ReadAllKeys))
                    {
                        var Keys = await GetAllRIDAndKeyIndex(OutputData);
                        foreach (var item in Keys)
                        {
                            AddLog("RID:" + item.Key + "   KeyIndex:" + item.Value.ToString("X2"));
                        }
                    }
                    else if (Operation.SelectedItem.Equals(CAPublicKeyOperationValue.ReadSingleKey))
                    {
                        var Keys = await GetSingleKey(OutputData);
                        foreach (var item in Keys)
                        {
                            AddLog(item.Key + " : " + item.Value);
                        }
                    }
                }
                Data = null;
                OutputData = null;
            }
        }
#pragma warning restore 1998
        /// <summary>
        /// Lengths are written as two-byte hex fields. The offsets 33, 27 and 6 add the fixed
        /// header bytes that follow each length to the payload size. If CryptoService is null, the
        /// method returns null instead of a package.
        /// </summary>
        private async Task<byte[]> BuildCAPackage(byte[] data)
        {
            try
            {
                // On a little-endian machine, reversing the GetBytes output gives big-endian
                // order. For example, a 100-byte payload gives 133 = 0x0085, written as "0085".
                string CADataLength = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 33)).Reverse().ToArray()).Replace("-", "");
                string innerMessageLength = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 27)).Reverse().ToArray()).Replace("-", "");
                string faLength = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 6)).Reverse().ToArray()).Replace("-", "");
                string DescriptorLength = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length)).Reverse().ToArray()).Replace("-", "");


                // The device serial is placed inside the package, so the MAC is tied to this
                // device.
                string package = CADataLength + "F982" + innerMessageLength + "DFDF550102DFDF2508" + ipad.getDeviceSerial() + "FA82" + faLength + "DFDF3F82" + DescriptorLength + BitConverter.ToString(data).Replace("-", "");

                // Rounds the hex length up to a multiple of 16 characters, which is 8 bytes,
                // padding with '0'. For example, 70 characters become 80.
                int pad = ((package.Length + 15) / 16) * 16;
                package = package.PadRight(pad, '0');

                if (CryptoService != null)
                {
                    try
                    {
                        DecryptService.GenerateMACResponse rsp = await CryptoService.GenerateMacAsync(new DecryptService.GenerateMacRequest() {
                            DataToMAC = package,
                            BillingLabel = "?",
                            CustomerTransactionID = "?",
                            KSN = ipad.getKSN(),
                            KeyDerivationType = DecryptService.KeyDerivationEnum.Fixed,
                            Authentication = new DecryptService.Authentication {
                                CustomerCode = "<CUSTOMER_CODE>",
                                Password = "<PASSWORD>",
                                Username = "<USERNAME>"
                            },
                        });

                        // Appends the first 8 hex characters (4 bytes) of the service's MAC to the
                        // padded package, then converts the whole string to bytes.
                        return HexStringToByteArray(package + rsp.MACedString.Substring(0, 8));
                    }
                    catch
                    {
                        throw new Exception("Need Cryptograph Service to Apply CBCMAC.");
                    }
                }
            }
            catch( Exception ex)
            {
                throw ex;
            }

            // Reached only when CryptoService is null, because the other paths either return or
            // throw.
            return null;
        }

        private async Task<List<KeyValuePair<string, byte>>> GetAllRIDAndKeyIndex(byte[] data)
        {
            // Drops the first 2 and last 4 bytes of the response before TLV parsing, then takes
            // the DFDF3F value as a hex string.
            string ridEntries = TelsaLio.TLV.getTagValue(TelsaLio.TLV.parseTLVData(data.Take(data.Length - 4).Skip(2).ToArray()), "DFDF3F");

            // Each entry is 12 hex characters: a 5-byte RID followed by a 1-byte key index. For
            // example, 24 characters give 2 entries. Integer division ignores any trailing partial
            // entry.
            int entryCount = ridEntries.Length / 12;

            List<KeyValuePair<string, byte>> Keys = new List<KeyValuePair<string, byte>>();
            for (int i = 0; i < entryCount; i++)
            {
                string RID = ridEntries.Substring(i * 12, 10);
                string Index = ridEntries.Substring(i * 12 + 10, 2);
                Keys.Add(new KeyValuePair<string, byte>(RID, byte.Parse(Index, System.Globalization.NumberStyles.HexNumber)));
            }

            return Keys;
        }

        private async Task<Dictionary<string, string>> GetSingleKey(byte[] data)
        {
            Dictionary<string, string> Dic = new Dictionary<string, string>();

            // Drops the same leading 2 and trailing 4 bytes as GetAllRIDAndKeyIndex, but passes
            // the remainder to the parser as a hex string.
            string responseHex = BitConverter.ToString(data.Take(data.Length - 4).Skip(2).ToArray()).Replace("-", "");
            try
            {
                string keyval = TelsaLio.TLV.getTagValue(TelsaLio.TLV.parseTLVData(responseHex), "DFDF3F");
                string RID = keyval.Substring(0, 10);
                string Index = keyval.Substring(10, 2);
                string HashIndicator = keyval.Substring(12, 2);
                string EncryptIndicator = keyval.Substring(14, 2);
                string ModulusLength = keyval.Substring(16, 2);
                string ExponentLength = keyval.Substring(18, 2);
                // The exponent length field counts bytes, so "03" selects 6 hex characters.
                string Exponent = keyval.Substring(20, (int.Parse(ExponentLength) * 2));
                // The checksum is a fixed 40 hex characters (20 bytes). All characters after it
                // are taken as the modulus.
                string Checksum = keyval.Substring(20 + Exponent.Length,40);
                string Modulus = keyval.Substring(20 + Exponent.Length + 40);

                Dic.Add("RID", RID);
                Dic.Add("RIDIndex", Index);
                Dic.Add("HashIndicator", HashIndicator);
                Dic.Add("AlgorithmIndicator", EncryptIndicator);
                Dic.Add("KeyLength", ModulusLength);
                Dic.Add("ExponentLength", ExponentLength);
                Dic.Add("Exponent", Exponent);
                Dic.Add("Checksum", Checksum);
                Dic.Add("Modulus", Modulus);
            }
            catch
            {
            }

            // Every Add comes after all the substring calls succeed, so any parse failure leaves
            // the dictionary empty instead of partly filled.
            return Dic;
        }

#pragma warning disable 1998
        /// <summary>
        /// Only logs a message; it parses no XML and writes no keys.
        /// </summary>
        private async void UpdateKeyFromXML_Click(object sender, RoutedEventArgs e)
        {
            AddLog(" UpdateKeyFromXML_Click source code demostrate how to parse an XML file and write CA Public keys.");
        }
#pragma warning restore 1998
    }
}
