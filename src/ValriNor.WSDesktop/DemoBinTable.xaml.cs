/*
 * Reads the reader's BIN table into six text boxes and writes an edited table back. Reading takes
 * a 38-byte block from the device and splits it into six 6-byte slots. Writing turns each box into
 * 6 bytes and puts them, with the device serial, between fixed hex segments. It pads the hex to a
 * multiple of 16 characters, asks the remote decrypt service for a MAC over it keyed by the device
 * KSN, and appends the MAC's first 4 bytes before sending it to the device. Both paths need ipad
 * set, and logging needs m_MainPage to be a MainPage.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using MTPPSCRANET;

namespace ValriNor.WSDesktop
{
    /// <summary>
    /// Page that reads and sets the reader's BIN table.
    /// </summary>
    public sealed partial class DemoBinTable : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Device handle used for both reading and writing the table; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        MTPPSCRA ipad;
        /// <summary>
        /// Held as a Page but cast to MainPage by AddLog on every log call.
        /// </summary>
        Page m_MainPage;

        private DecryptService.DecryptClient cryptoService;
        /// <summary>
        /// Creates the client on first access; if construction throws, the exception is swallowed
        /// and null is returned, so a later access tries again.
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
                    catch { }
                }
                return cryptoService;
            }
        }


        /// <summary>
        /// Write-only; the constructor with arguments sets the device through it.
        /// </summary>
        public MTPPSCRA IPAD { set { ipad = value; } }

        #region Helper functions
        /// <summary>
        /// Show log on textbox
        /// </summary>
        /// <param name="log"></param>
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        // Helper functions to get sub-array
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            // Returns null when Source is null or index is at or past the end; a length larger
            // than what remains after index makes Array.Copy throw.
            if (Source != null && Source.Length > index)
            {
                // A length of -1 means take everything from index to the end.
                if (length == -1) length = Source.Length - index;
                T[] result = new T[length];
                Array.Copy(Source, index, result, 0, length);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Helper function to convert hex string to byte array
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte[] HexStringToByteArray(String hex)
        {
            byte[] bytes = null;
            // Newlines, spaces and tabs are stripped first, so "41 11" and "4111" give the same
            // bytes.
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            // An odd count gets a leading zero, e.g. "ABC" becomes "0ABC" and yields 0x0A, 0xBC.
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            // An empty string leaves bytes null and skips the loop, so null is returned.
            if (hex.Length > 0)
                bytes = new byte[hex.Length >> 1];
            for (int i = 0; i < hex.Length; i += 2)
            {
                String byteValue = hex.Substring(i, 2);

                try
                {
                    bytes[i >> 1] = byte.Parse(byteValue, System.Globalization.NumberStyles.HexNumber | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite);
                }
                catch
                {
                    // A pair that is not valid hex becomes 0x00 instead of failing the whole
                    // conversion.
                    bytes[i >> 1] = 0x00;
                }
            }

            return bytes;
        }
        #endregion

        /// <summary>
        /// DemoBinTable constructor
        /// </summary>

        public DemoBinTable(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();

            m_MainPage = main;

            IPAD = ipad;
        }

        /// <summary>
        /// Leaves ipad and m_MainPage null, so GetBINTable_Click does nothing until IPAD is set.
        /// </summary>
        public DemoBinTable()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Build Bin Message Package sent to Tranaction Server for Token Generation
        /// </summary>
        private async Task<byte[]> BuildBINTablePackage()
        {
            string clearPackage = null;
            byte[] finalData = null;
            // Without a client no package is built and null is returned.
            if (CryptoService != null)
            {
                byte[] slot1 = TextToBinSlot(Slot1.Text);
                byte[] slot2 = TextToBinSlot(Slot2.Text);
                byte[] slot3 = TextToBinSlot(Slot3.Text);
                byte[] slot4 = TextToBinSlot(Slot4.Text);
                byte[] slot5 = TextToBinSlot(Slot5.Text);
                byte[] slot6 = TextToBinSlot(Slot6.Text);

                // The serial string is inserted into the hex package as returned by the device.
                string serial = ipad.getDeviceSerial();

                // Each slot contributes 12 hex characters after its fixed segment.
                clearPackage = "0055F9820051DFDF550102DFDF2508" + serial + "FA82003CDFDF6106" +
                               BitConverter.ToString(slot1).Replace("-", "") +
                               "DFDF6206" + BitConverter.ToString(slot2).Replace("-", "") +
                               "DFDF6306" + BitConverter.ToString(slot3).Replace("-", "") +
                               "DFDF6406" + BitConverter.ToString(slot4).Replace("-", "") +
                               "DFDF6506" + BitConverter.ToString(slot5).Replace("-", "") +
                               "DFDF6606" + BitConverter.ToString(slot6).Replace("-", "");

                try
                {
                    // Make Data to be 16 bytes aligned
                    clearPackage = clearPackage.PadRight((clearPackage.Length + 15) / 16 * 16, '0');
                    // The service computes the MAC from the device's current KSN with fixed key
                    // derivation over the padded hex text.
                    DecryptService.GenerateMACResponse cbcMAC = await CryptoService.GenerateMacAsync(new DecryptService.GenerateMacRequest()
                        {
                            Authentication = new DecryptService.Authentication() { CustomerCode = "<CUSTOMER_CODE>", Password="<PASSWORD>", Username="<USERNAME>"},
                            KSN = ipad.getKSN(),
                            BillingLabel = "?",
                            CustomerTransactionID = "?",
                            KeyDerivationType = DecryptService.KeyDerivationEnum.Fixed,
                            DataToMAC = clearPackage
                        });

                    // Get the first 4 BYTEs for 3DES ECB MAC, We use CBC MAC here.
                    finalData = HexStringToByteArray(clearPackage + cbcMAC.MACedString.Substring(0, 8));
                }
                catch (System.Exception ex)
                {
                    // On any failure finalData stays null, so SetBINTable_Click sends nothing.
                    AddLog(String.Format("Error to get CBCMAC data!"));
                    AddLog("Exception : " + ex.Message);
                }
            }
            return finalData;
        }

        /// <summary>
        /// Converts a string with a binslot payload into 6 bytes.
        /// Will pad with zeros if missing or cut if larger than needed.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        private byte[] TextToBinSlot(string Text)
        {
            // Array.Resize on the null result of empty text creates a new zeroed array, so a blank
            // box becomes six zero bytes.
            byte[] slot = HexStringToByteArray(Text.Replace(" ", "").ToString());
            // Shorter input is padded with zeros and longer input is cut, e.g. "4111" gives 41 11
            // 00 00 00 00.
            Array.Resize(ref slot, 6);
            return slot;
        }

        /// <summary>
        /// Converts the content of a binslot into a hex array string.
        /// </summary>
        /// <param name="slotData"></param>
        /// <returns></returns>
        private string BinSlotToText(byte[] slotData)
        {
            // Works on a copy so the caller's array is not touched.
            byte[] tmp = slotData.Clone() as byte[];
            Array.Resize(ref tmp, 6);
            // Produces space-separated pairs such as "41 11 00 00 00 00", which TextToBinSlot
            // accepts back because it strips spaces.
            return BitConverter.ToString(tmp).Replace("-", " ");
        }

        #region UI Events
        /// <summary>
        /// Demostrates how to read BIN Table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GetBINTable_Click(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
              // The read is synchronous even though the handler is async.
              byte[] binTableData = ipad.getBINTableData();

                // Each slot is 6 bytes, there are 6 slots.
                // The first 2 bytes are commands, 6*6+2 = 38.
                if (binTableData != null && binTableData.Length == 38)
                {
                    // Slot n starts at 2 + 6 × (n − 1), so the offsets are 2, 8, 14, 20, 26 and
                    // 32.
                    Slot1.Text = BinSlotToText(SubArray<byte>(binTableData, 2, 6));
                    Slot2.Text = BinSlotToText(SubArray<byte>(binTableData, 8, 6));
                    Slot3.Text = BinSlotToText(SubArray<byte>(binTableData, 14, 6));
                    Slot4.Text = BinSlotToText(SubArray<byte>(binTableData, 20, 6));
                    Slot5.Text = BinSlotToText(SubArray<byte>(binTableData, 26, 6));
                    Slot6.Text = BinSlotToText(SubArray<byte>(binTableData, 32, 6));
                }
                else
                {
                    AddLog(String.Format("Wrong BIN Table size!"));
                }
            }
        }

        /// <summary>
        /// Demostrates how to set custom BIN table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>      
        private async void SetBINTable_Click(object sender, RoutedEventArgs e)
        {
            AddLog("SetBINTable_Click demostates how to set custom BIN table");
            AddLog("  1. Build bin message package \n  2. Generate CBCMAC by AMK MAC key\n  3. Set BIN Table by setBINTableData ");
            // A null or empty package means building or MACing failed and was already logged, so
            // the device is not called.
            byte[] package = await BuildBINTablePackage();
            if (package != null && package.Length > 0)
            {
                int status = 0;
                byte telnum = 0;
                // status is filled in by the device through ref; success needs both the return
                // value and status to be zero.
                int ret = ipad.setBINTableData(package, telnum, ref status);
                if (ret == 0 && status == 0)
                {
                    AddLog("Set BIN Table Success!");
                }
                else
                {
                    AddLog("Set BIN Table Failed with return :" + ret + "  Status:" + status + "!");
                }
            }
        }
        #endregion
    }
}
