/*
 * Lets the user pick a CA public key operation, sends it to the card reader through
 * setCAPublicKey, and reads back what the reader returns in its onGetCAPublicKey event. Send_Click
 * stores the chosen operation in latestOperation before calling the device, and
 * ipad_onGetCAPublicKey later reads that field to decide how to parse the returned bytes. The
 * event handler is attached when the page loads and detached when it unloads, so the reader must
 * be set through the constructor or IPAD before the page loads. BuildCAPackage shows how an update
 * message can be wrapped in TLV tags and given a MAC by the remote decrypt service.
 */
using TelsaLio;
using ValriNor.WSDesktop.DecryptService;
using MTPPSCRANET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.Storage;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoCAPublicKey : Page, IDemoMTPinPad
    {
        MTPPSCRA ipad = null;
        Page m_MainPage = null;
        private DecryptService.DecryptClient cryptoService = null;
        /// <summary>
        /// Creates the service client on first use. If the constructor throws, the exception is
        /// swallowed and null is returned, so the next access tries again and callers must check
        /// for null.
        /// </summary>
        private DecryptService.DecryptClient CryptoService
        {
            get
            {
                if (this.cryptoService == null)
                {
                    try
                    {
                        this.cryptoService = new DecryptService.DecryptClient();
                    }
                    catch { }
                }
                return cryptoService;
            }
        }
        /// <summary>
        /// Casts m_MainPage to MainPage, so it only works when the page was built with the
        /// two-argument constructor.
        /// </summary>
        private void AddLog(String log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        private const String AcquirerMasterKeyMAC = "<ACQUIRER_MASTER_KEY_MAC>";
        /// <summary>
        /// A length of -1 means "to the end", so a 10-element source with index 3 gives 7 elements.
        /// It returns null when Source is null or index is at or past the end, and Array.Copy
        /// throws if an explicit length runs past the end.
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null && Source.Length > index)
            {
                if (length == -1)
                    length = Source.Length - index;

                T[] temp = new T[length];
                Array.Copy(Source, index, temp, 0, length);
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Tabs, spaces and newlines are removed and an odd-length string gets a leading "0", so
        /// "ABC" becomes {0x0A, 0xBC}. An empty string returns null, and any pair that does not
        /// parse becomes 0x00 instead of throwing.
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
                bytes = new byte[hex.Length / 2];
            }
            for (int i = 0; i < hex.Length; i += 2)
            {
                string pair = hex.Substring(i, 2);
                try
                {
                    bytes[i / 2] = byte.Parse(pair, System.Globalization.NumberStyles.HexNumber);
                }
                catch { bytes[i / 2] = 0x00; }
            }
            return bytes;  // returns the BCD binary value
        }
        /// <summary>
        /// The numeric values are passed to setCAPublicKey as the operation code, so they must
        /// match what the reader expects.
        /// </summary>
        private enum CAPublicKeyOperationValue {
            EraseAllKeys = 0,
            EraseAllKeysForRID = 1,
            EraseSingleKey = 2,
            AddSingleKey = 3,
            ReadSingleKey = 4,
            ReadAllKeys = 15 
        }

        /// <summary>
        /// Written by Send_Click just before the device call and read by the event handler to
        /// choose the parser.
        /// </summary>
        private CAPublicKeyOperationValue latestOperation = CAPublicKeyOperationValue.ReadAllKeys;

        public DemoCAPublicKey(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            this.m_MainPage = main;
            this.IPAD = ipad;
        }
        public DemoCAPublicKey()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Setter only; changing it after the page has loaded does not move the event subscription
        /// to the new reader.
        /// </summary>
        public MTPPSCRA IPAD
        {
            set { this.ipad = value; }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Operation.Items.Clear();
            // Enum.GetValues lists the members in value order (0, 1, 2, 3, 4, 15), so index 5
            // below selects ReadAllKeys.
            foreach (CAPublicKeyOperationValue value in Enum.GetValues(typeof(CAPublicKeyOperationValue)))
            {
                Operation.Items.Add(value);
            }
            Operation.SelectedIndex = 5;

            if (this.ipad != null)
            {
                ipad.onGetCAPublicKey += new OnGetCAPublicKeyCompleteEvent(ipad_onGetCAPublicKey);
            }
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.ipad != null)
            {
                // A new delegate built from the same instance method compares equal to the one
                // added in Page_Loaded, so this removes that subscription.
                ipad.onGetCAPublicKey -= new OnGetCAPublicKeyCompleteEvent(ipad_onGetCAPublicKey);
            }
        }
        private void ipad_onGetCAPublicKey(byte opStatus, byte[] securedKey)
        {
            // The update is posted to the UI dispatcher, and the returned operation is not
            // awaited. Operations other than the two reads produce no log output here.
            this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                if (this.latestOperation.Equals(CAPublicKeyOperationValue.ReadAllKeys))
                {
                    List<KeyValuePair<String, Byte>> cakeys = await GetAllRIDAndKeyIndex(securedKey);
                    foreach (KeyValuePair<String, Byte> singleKey in cakeys)
                    {
                        AddLog("RID:" + singleKey.Key + "   KeyIndex:" + singleKey.Value.ToString("X2"));
                    }
                }
                else if (this.latestOperation.Equals(CAPublicKeyOperationValue.ReadSingleKey))
                {
                    Dictionary<String, String> key = await GetSingleKey(securedKey);
                    foreach (KeyValuePair<String, String> TlvInfo in key)
                    {
                        AddLog(TlvInfo.Key + " : " + TlvInfo.Value);
                    }
                }
            });
        }

        private async void Send_Click(object sender, RoutedEventArgs e)
        {
            if (this.ipad != null)
            {
                byte[] data = null;
                int length_bytes = 0;
                // These two operations carry no key data, so a null buffer with length 0 is sent.
                if (Operation.SelectedItem.Equals(CAPublicKeyOperationValue.EraseAllKeys) ||
                     Operation.SelectedItem.Equals(CAPublicKeyOperationValue.ReadAllKeys))
                {
                    data = null;
                    length_bytes = 0;
                }
                else
                {
                    // For the remaining operations this branch logs two messages and returns, so
                    // setCAPublicKey is not called for them.
                    try
                    {
                        AddLog(" Build CA Message Package Then use AMK MAC Key to apply CBCMAC. ");
                        AddLog(" Now we send empty data will cause failure. ");
                        data = new byte[20];
                        return;
                    }
                    catch (Exception ex)
                    {
                        AddLog("Exception in BuildCAPackage : " + ex.Message);
                        AddLog("Please check the CA Public Key Data ");
                        return;
                    } 
                }
                // Set before the call so that a response event arriving during or after the call
                // is parsed for this operation.
                latestOperation = (CAPublicKeyOperationValue)Operation.SelectedItem;
                int ret = ipad.setCAPublicKey((int)Operation.SelectedItem,
                    data, length_bytes);

                // Logs both the call's return value and the reader's status code as two-digit hex.
                AddLog(String.Format("setCAPublicKey : return {0:X2} , status {1:X2}", ret, ipad.getStatusCode()));
                data = null;
            }
            return;
        }

        /// <summary>
        /// This is the sample code to build message for update CAPublicKey.
        /// Need to add 4 bytes for MAC.
        /// 
        /// This version will call a cryptoservice to generate the MAC for you to use.
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private async Task<byte[]> BuildCAPackage(Byte[] data)
        {
            try
            {
                // 1 Build plain string
                String lengthTag1word = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 33)).Reverse().ToArray()).Replace("-", "");
                String lengthTag2word = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 27)).Reverse().ToArray()).Replace("-", "");
                String lengthTag3word = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length + 6)).Reverse().ToArray()).Replace("-", "");
                String lengthTag4word = BitConverter.ToString(BitConverter.GetBytes((short)(data.Length)).Reverse().ToArray()).Replace("-", "");

                String plaindata = lengthTag1word + "F982"
                   + lengthTag2word + "DFDF550102DFDF2508"
                   + this.ipad.getDeviceSerial() + "FA82"
                   + lengthTag3word + "DFDF3F82" + lengthTag4word
                   + BitConverter.ToString(data).Replace("-", "");

                // 2 For send apply CBCMAC, the plain data should be zero padded to the multiple to 8bytes.
                int padddatalength = (plaindata.Length + 15) / 16 * 16;
                plaindata = plaindata.PadRight(padddatalength, '0');

                // 3 compute MAC with CBC3-Pad8000
                if (this.CryptoService != null)
                {
                    try
                    {
                        GenerateMACResponse response = await this.CryptoService.GenerateMacAsync(new GenerateMacRequest() { 
                            Authentication = new DecryptService.Authentication(){ 
                                CustomerCode = "<CUSTOMER_CODE>", 
                                Password="<PASSWORD>", 
                                Username="<USERNAME>"}, 
                            KSN = this.ipad.getKSN(), 
                            BillingLabel = "?", 
                            CustomerTransactionID = "?", 
                            KeyDerivationType = DecryptService.KeyDerivationEnum.Fixed, 
                            DataToMAC = plaindata });
                        // Keeps the first 8 hex characters of the returned MAC, that is 4 bytes,
                        // and appends them to the padded data before converting it to bytes.
                        return HexStringToByteArray(plaindata + response.MACedString.Substring(0, 8));
                    }
                    catch
                    {
                        // Any service failure is replaced by this message, so the original error
                        // detail is lost.
                        throw new Exception("Need Cryptograph Service to Apply CBCMAC.");
                    }
                }
                // Reached only when CryptoService is null, in which case the method returns null.
                plaindata = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }

        private async Task<List<KeyValuePair<String, Byte>>> GetAllRIDAndKeyIndex(Byte[] data)
        {
            try
            {
                // Drops the first 2 and the last 4 bytes of the response, then takes the hex value
                // of tag DFDF3F from the remaining TLV data.
                String caPackage =  TLV.getTagValue(TLV.parseTLVData(data.Take(data.Length - 4).Skip(2).ToArray()), "DFDF3F");

                // Each entry is 12 hex characters: a 5-byte RID (10 characters) and a 1-byte key
                // index. For example, 24 characters give 2 entries, and a trailing partial entry
                // is ignored.
                Int32 numberOfKeys = caPackage.Length / 12;

                List<KeyValuePair<String, Byte>> result = new List<KeyValuePair<String, Byte>>();

                for (int i = 0; i < numberOfKeys; i++)
                {
                    // RID   5 byte;
                    String RID = caPackage.Substring(i * 12, 10);
                    String keyIndex = caPackage.Substring(i * 12 + 10, 2);
                    result.Add(new KeyValuePair<string, byte>(RID, Byte.Parse(keyIndex, System.Globalization.NumberStyles.HexNumber)));
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private async Task<Dictionary<String, String>> GetSingleKey(Byte[] data)
        {
            try
            {
                Dictionary<String, String> result = new Dictionary<string, string>();
                
                // Trims the response the same way as GetAllRIDAndKeyIndex, but passes the TLV
                // parser a hex string rather than bytes.
                Byte[] rawdata = data.Take(data.Length - 4).Skip(2).ToArray();
                String parsingtlv = BitConverter.ToString(rawdata).Replace("-","");

                try
                {
                    String caPackage = TLV.getTagValue(TLV.parseTLVData(parsingtlv), "DFDF3F");
                    String RID = caPackage.Substring(0, 10);
                    String keyIndex = caPackage.Substring(10, 2);

                    String HashIndicator = caPackage.Substring(12, 2);
                    String AlgorithmIndicator = caPackage.Substring(14, 2);
                    String keylength = caPackage.Substring(16, 2);
                    String exponentlength = caPackage.Substring(18, 2);
                    // The exponent length is read as a decimal number, so "03" selects 6 hex
                    // characters. With that value the 40-character checksum starts at offset 26,
                    // and the modulus runs from offset 66 to the end.
                    String exponent = caPackage.Substring(20, Int32.Parse(exponentlength) * 2);
                    String checksum = caPackage.Substring(20 + exponent.Length, 40);
                    String modulus = caPackage.Substring(20 + exponent.Length + 40);

                    // All substrings are taken before anything is added, so a parse failure above
                    // leaves the dictionary empty rather than partly filled.
                    result.Add("RID", RID);
                    result.Add("RIDIndex", keyIndex);
                    result.Add("HashIndicator", HashIndicator);
                    result.Add("AlgorithmIndicator", AlgorithmIndicator);
                    result.Add("KeyLength", keylength);
                    result.Add("ExponentLength", exponentlength);
                    result.Add("Exponent", exponent);
                    result.Add("Checksum", checksum);
                    result.Add("Modulus", modulus);
                }
                catch
                {

                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only writes a log line; no XML is read and no keys are written.
        /// </summary>
        private async void UpdateKeyFromXML_Click(object sender, RoutedEventArgs e)
        {
            AddLog(" UpdateKeyFromXML_Click source code demostrate how to parse an XML file and write CA Public keys.");
            return;
       }
    }
}
