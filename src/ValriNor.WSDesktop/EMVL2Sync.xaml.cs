/*
 * Runs a card-payment demo page against a PIN pad reached through an MTPPSCRA object. Start_Click
 * builds a transaction request from the page's checkboxes and text fields and sends it with
 * requestSmartCardSync. On success, ProcessARQC answers the device with sendAcquirerResponseSync
 * and passes the reply to ProcessTransactionData. Approve_Click and Decline_Click send the same
 * kind of answer, either as a raw hex package or, when a KSN is held, as a CBC-MAC computed by a
 * DUKPTClient service. AddLog only buffers text, and it reaches the main page when FreshLog runs,
 * so the transaction handlers end with a flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using MTPPSCRANET;
using Windows.Storage.Pickers;
using ValriNor.WSDesktop.JalleTro;

namespace ValriNor.WSDesktop
{
    public sealed partial class EMVL2Sync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Device handle used by every device call on this page; it is set through IPAD by the
        /// two-argument constructor, and the parameterless constructor leaves it unset.
        /// </summary>
        MTPPSCRA ipad;
        Page m_MainPage;
        /// <summary>
        /// Bit mask of enabled card readers. It lives across clicks, and Start_Click sets or clears
        /// each reader bit from its checkbox every time.
        /// </summary>
        int TransactionCardType;
        DUKPTClient cryptoService = null;
        public MTPPSCRA IPAD
        {
            set { ipad = value; }
        }

        /// <summary>
        /// When this is blank, Approve_Click and Decline_Click send the unsigned package; otherwise
        /// they MAC it through CryptoService.
        /// </summary>
        string TransactionKSN = null;
        string TransactionIFD = null;

        private const string ApproveCode = "3030";
        private const string DeclineCode = "3035";
        private const string BaseDeriveKey = "BASE_DERIVATION_KEY_PLACEHOLDER";

        /// <summary>
        /// Creates the service client lazily on first access. If construction throws, the exception
        /// is swallowed and null is returned, and the next access tries again.
        /// </summary>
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
                    catch {}

                }
                return cryptoService;
            }
        }
        /// <summary>
        /// Text for card-holder state codes, indexed by the code itself, from 0 to 14.
        /// </summary>
        private string[] CardHolderStates = new String[]
        { 
          "INVALID STATE",                //  0 
          "Waiting for amount confirmation selection", //  1
          "Amount Confirmed selected",                 //  2
          "Wait For multi-payment application selection", //  3
          "Application selected",         //  4
          "Wait for signature capture",   //  5
          "Signature captured",           //  6
          "Waiting for language selection", // 7
          "Language selected",            // 8
          "Wait For credit/debit selection", //9
          "Credit/Debit selected",        //10
          "Wait for PIN entry for ICC",   //11
          "PIN entered for ICC",          //12
          "Waiting for PIN entry for MSR",    //13
          "PIN entered for MSR"           //14
        };

        /// <summary>
        /// Packs a decimal amount string into 6 bytes of BCD: 10 integer digits and 2 fraction
        /// digits. Commas are dropped, and only the first '.' splits the string. For example,
        /// "1,234.5" becomes "0000001234" and "50", giving bytes 00 00 00 12 34 50. Extra fraction
        /// digits are cut after two, and integer digits past ten are lost from the left. Any
        /// non-digit left in the string makes int.Parse throw.
        /// </summary>
        private byte[] StringToN12(string input)
        {
            string[] numbers = input.Replace(",", "").Split(new char[] { '.' }, 2);

            string before = "0000000000";
            string after = "00";

            if (null != numbers && numbers.Length > 0)
                before += numbers[0];

            if (null != numbers && numbers.Length > 1)
                after = numbers[1] + after;

            // Left-pads to exactly 10 integer digits by keeping the rightmost ten characters of
            // the zero-prefixed string.
            before = before.Substring(before.Length-10); 
            after = after.Substring(0,2);

            byte[] result = new byte[6];

            for (int i=0; i < 5; i++)
            {
                int tmp = int.Parse(before.Substring(i*2,2));
                // Turns a two-digit decimal into one BCD byte: for example, 12 gives 2 + 1*16 =
                // 0x12.
                result[i] = (byte)((tmp%10) + (tmp/10*16));
            }
            int n = int.Parse(after);
            result[5] = (byte)((n % 10) + (n / 10 * 16));

            return result;
        }

        /// <summary>
        /// True only for a 6-byte array with every byte zero. Start_Click uses it to detect an
        /// empty cashback or amount field.
        /// </summary>
        private bool N12IsZero(byte[] n12)
        {
            if (n12.Length == 6 && n12[0] == 0 && n12[1] == 0 && n12[2] == 0 && n12[3] == 0 && n12[4] == 0 && n12[5] == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Returns null when Source is null or index is past the end. A length of -1 means "to the
        /// end of the array".
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null && Source.Length > index)
            {
                if (length == -1)
                    length = Source.Length - index;

                T[] subarr = new T[length];
                Array.Copy(Source, index, subarr, 0, length);
                return subarr;
            }
            return null;
        }


        /// <summary>
        /// Strips newlines, spaces and tabs, then left-pads an odd-length string with '0'. For
        /// example, "ABC" becomes "0ABC", giving {0x0A, 0xBC}. A pair that is not valid hex becomes
        /// 0 instead of throwing. Empty input returns null.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] res = null;

            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t","");

            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            if (hex.Length > 0)
                res = new byte[hex.Length >> 1];

            for (int i = 0; i < hex.Length; i += 2)
            {
                string tmp = hex.Substring(i, 2);
                try
                {
                    res[i >> 1] = byte.Parse(tmp, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    res[i >> 1] = 0;
                }

            }
            return res;

        }
        private string HexToASCII(string Hex)
        {
            byte[] dataArray = HexStringToByteArray(Hex);

            // Decodes the bytes as UTF-8 and trims trailing NUL padding.
            return System.Text.Encoding.UTF8.GetString(dataArray, 0, dataArray.Length).TrimEnd('\0');
        }

        private string logQueue = "";
        /// <summary>
        /// Only appends to the buffer; nothing is shown until FreshLog runs.
        /// </summary>
        private void AddLog(string log)
        {
            logQueue = logQueue + log + System.Environment.NewLine;
        }

        /// <summary>
        /// Sends the buffered log to the main page and clears it. This needs m_MainPage to be a
        /// MainPage, which only the two-argument constructor sets.
        /// </summary>
        private void FreshLog()
        {
            ((MainPage)m_MainPage).sendToDisplay(logQueue + System.Environment.NewLine);
            logQueue = "";
        }

        public EMVL2Sync(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();

            this.m_MainPage = main;
            IPAD = ipad;

            Approve.Visibility = Visibility.Collapsed;
            Decline.Visibility = Visibility.Collapsed;
        }

        public EMVL2Sync()
        {
            this.InitializeComponent();
            Approve.Visibility = Visibility.Collapsed;
            Decline.Visibility = Visibility.Collapsed;
        }


        private void Back_Click(object sender, RoutedEventArgs e)
        {
            this.Frame.GoBack();
        }

        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Approve.Visibility = Visibility.Collapsed;
            Decline.Visibility = Visibility.Collapsed;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private async void Start_Click(object sender, RoutedEventArgs e)
        {
            SignaturePanel.Visibility = Visibility.Collapsed;
            // Ends any open device session before a new transaction starts.
            ipad.endSession(0);

            if (Magnetic.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeMagstripe;
            else
                TransactionCardType &= ~(int)CardReaderType.CardReaderTypeMagstripe;

            if (Chip.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeICC;
            else
                TransactionCardType &= ~(int)CardReaderType.CardReaderTypeICC;
            if (NFC.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeCLess;
            else
                TransactionCardType &= ~(int)CardReaderType.CardReaderTypeCLess;



            // Both fields go through StringToN12, so an empty field becomes all-zero BCD, and a
            // non-numeric field throws before any device call.
            byte[] Ammount = StringToN12(Amount.Text);
            byte[] CashBackAMT = StringToN12(Cashback.Text);
            // Passed to the device as 29 zero bytes.
            byte[] IasData = new byte[29];

            int nStatus = 0;

            EMVL2Sync.TransactionTypeCode nTranType = TransactionTypeCode.TransactionTypeGood;
            if (TransactionType.SelectedIndex == 0)
                nTranType = TransactionTypeCode.TransactionTypeGood;
            else if (TransactionType.SelectedIndex == 1)
                nTranType = TransactionTypeCode.TransactionTypeService;
            else if (TransactionType.SelectedIndex == 2)
                nTranType = TransactionTypeCode.TransactionTypeRefund;
            // A nonzero cashback overrides the list choice, including Refund.
            if (!N12IsZero(CashBackAMT))
                nTranType = TransactionTypeCode.TransactionTypeCashback;

            // Contactless needs its own codes. With only the contactless bit set, Goods or Service
            // becomes Purchase (0). With other readers also enabled, they stay unchanged. Cashback
            // becomes Cash Advance when the purchase amount is zero, and Cashback Contactless
            // otherwise. Refund is left as is. For example, NFC only, Goods and amount 1.00 with
            // no cashback gives Purchase.
            if ((TransactionCardType & (int)(CardReaderType.CardReaderTypeCLess)) == (int)(CardReaderType.CardReaderTypeCLess))
            {
                switch (nTranType)
                {
                    case TransactionTypeCode.TransactionTypeGood:
                    case TransactionTypeCode.TransactionTypeService:
                        if (TransactionCardType == (int)(CardReaderType.CardReaderTypeCLess))
                        {
                            nTranType = TransactionTypeCode.TransactionTypePurchase;
                        }
                        break;
                    case TransactionTypeCode.TransactionTypeCashback:
                        nTranType = (N12IsZero(Ammount) ? TransactionTypeCode.TransactionTypeCashAdvance : TransactionTypeCode.TransactionTypeCashBackContactless);
                        break;
                }
            }

            // Combines the checked options into the PIN entry control bit flags passed to the
            // device.
            int btPINEntryControl = 0;
            
            if (BypassPIN.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_Bypass;
            if (ForceOnline.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_ONLINE;
            if (Auto_Approval.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_AUTOAPPROVE;
            
            ACQUIRER_DATA dataOut = new ACQUIRER_DATA();

            // Runs the whole card request synchronously on the device. Timeouts come from the two
            // sliders, and the tone comes from the Beep list index.
            int rtResult = ipad.requestSmartCardSync(TransactionCardType,
                                                    (int)(AmountConfirmTimeOut.Value),             //amount confirmation timeout, Input
                                                    (int)(PINEntryTimeOut.Value),                  //pin entry timeout, Input
                                                    Beep.SelectedIndex,                            //audible tone, Input
                                                    btPINEntryControl,							   //pin entry control, Input
                                                    Ammount,                                       //amount, Input  "1.08"
                                                    (int)nTranType,                                 //Transaction Type
                                                    CashBackAMT,                                   //cashback Amount from "0.00"
                                                    IasData,                                       //ICCdata 
                                                    ref dataOut,                                   //Data Out
                                                    ref nStatus);                                 //return Status

            AddLog(string.Format("requestSmartCardSync : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, nStatus));

            // Acquirer processing runs only when both the return code and the status are zero;
            // otherwise only the codes are logged.
            if (rtResult == 0 && nStatus == 0)
            {
                AddLog("Transaction Data : " + BitConverter.ToString(dataOut.getData()).Replace("-", ""));
                await ProcessARQC(dataOut.getData());
            }

            // Runs on every path, so a failed request's codes still reach the display.
            FreshLog();
        }

        /// <summary>
        /// Maps each parsed tag to its value string. When a tag repeats, the last occurrence wins.
        /// </summary>
        private Dictionary<string, string> ExtractTLV(byte[] tlv)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            var list = TelsaLio.TLV.parseTLVData(tlv);
            
            foreach (var item in list) 
            {
                dic[item.Tag] = item.Value;
            }

            return dic;
        }

        /// <summary>
        /// Same as the byte-array overload, but parses hex text.
        /// </summary>
        private Dictionary<string, string> ExtractTLV(string tlv)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            var list = TelsaLio.TLV.parseTLVData(tlv);

            foreach (var item in list)
            {
                dic[item.Tag] = item.Value;
            }

            return dic;
        }

        /// <summary>
        /// Only logs the intended steps. It then answers the device with a fixed six-byte response,
        /// not one derived from ArqcData.
        /// </summary>
        private async Task ProcessARQC(byte[] ArqcData)
        {
            byte[] arc;

            AddLog("ProcessARQC demostates how to extra ARQC and process it.");
            AddLog("  1. extract TLV from the data. \n" +
                "  2. Generate CBCMAC by BDK and KSN \n" +
                "  3. Verify CBCMAC\n" +
                "  4. MSR transaction need PIN key to decrypt tag DFDF59\n" +
                "  5. Send out decision by sendAcquirerResponse\n"
                );

            // Send Out the decision
            EMV_DATA dataOut = new EMV_DATA();

            int nStatus = 0;
            arc = new byte[] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 };

            // Passes the fixed bytes and their length; the device reply fills dataOut and nStatus.
            int rtResult = ipad.sendAcquirerResponseSync(arc, arc.Length, ref dataOut, ref nStatus);

            AddLog(string.Format("sendAcquirerResponseSync : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, nStatus));

            if (rtResult == 0 && nStatus == 0)
            {
                AddLog("Transaction Data : " + BitConverter.ToString(dataOut.getData()).Replace("-", "")); 
                await ProcessTransactionData(dataOut.getData());
            }
        }

        /// <summary>
        /// Only writes the step list to the log. It contains no await, so it completes
        /// synchronously.
        /// </summary>
        private async Task ProcessTransactionData(byte[] TransactionData)
        {
            AddLog("ProcessTransactionData demostates how to extra transaction batch data.");
            AddLog("  1. extract TLV from the data. \n" +
                    "  2. Generate CBCMAC by BDK and KSN \n" +
                    "  3. Verify CBCMAC\n" +
                    "  4. Save data for this transation\n" +
                    "  5. Print signature\n");
        }

        private async void Approve_Click(object sender, RoutedEventArgs e)
        {
            byte[] arc;
            // The package is built first because the unsigned branch sends it directly, and the
            // signed branch sends only the CBC-MAC result computed over it.
            string data = BuildResponsePackage(ApproveCode, TransactionKSN, TransactionIFD);

            if (string.IsNullOrWhiteSpace(TransactionKSN))
            {
                arc = HexStringToByteArray(data);
            }
            else
            { 
                // Derives a request MAC key from the base key and the KSN through the remote
                // service, then MACs the package hex with it. A failed service call or a null
                // CryptoService throws here, before anything reaches the device.
                string key = await CryptoService.DeriveMACRequestKeyAsync(BaseDeriveKey, TransactionKSN);
                string cbcmac = await CryptoService.CBCMAC_SAsync(key, data);
                arc = HexStringToByteArray(cbcmac);
            }
            // Send Out the decision
            EMV_DATA dataOut = new EMV_DATA();

            int nStatus = 0;
            int rtResult = ipad.sendAcquirerResponseSync(arc, arc.Length, ref dataOut, ref nStatus);

            AddLog(string.Format("sendAcquirerResponseSync : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, nStatus));

            if (rtResult == 0 && nStatus == 0)
            { 
                AddLog("Transaction Data : " + BitConverter.ToString(dataOut.getData()).Replace("-", ""));
                await ProcessTransactionData(dataOut.getData());
            }
            // The buttons are hidden whether or not the device accepted the response.
            Approve.Visibility = Visibility.Collapsed;
            Decline.Visibility = Visibility.Collapsed;
            FreshLog();
        }

        /// <summary>
        /// Mirrors Approve_Click, differing only in using DeclineCode.
        /// </summary>
        private async void Decline_Click(object sender, RoutedEventArgs e)
        {
            byte[] arc;
            string data = BuildResponsePackage(DeclineCode, TransactionKSN, TransactionIFD);

            if (string.IsNullOrWhiteSpace(TransactionKSN))
            {
                arc = HexStringToByteArray(data);
            }
            else
            {
                string key = await CryptoService.DeriveMACRequestKeyAsync(BaseDeriveKey, TransactionKSN);
                string cbcmac = await CryptoService.CBCMAC_SAsync(key, data);
                arc = HexStringToByteArray(cbcmac);
            }


            // Send Out the decision
            EMV_DATA dataOut = new EMV_DATA();

            int nStatus = 0;
            int rtResult = ipad.sendAcquirerResponseSync(arc, arc.Length, ref dataOut, ref nStatus);

            AddLog(string.Format("sendAcquirerResponseSync : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, nStatus));

            if (rtResult == 0 && nStatus == 0)
            {
                AddLog("Transaction Data : " + BitConverter.ToString(dataOut.getData()).Replace("-", ""));
                await ProcessTransactionData(dataOut.getData());
            }
            Approve.Visibility = Visibility.Collapsed;
            Decline.Visibility = Visibility.Collapsed;
            FreshLog();

        }
        /// <summary>
        /// Refund exists as the third list entry only while NFC is checked. It is added only when
        /// the list has exactly two items, so repeated checks don't duplicate it.
        /// </summary>
        private void NFC_Checked(object sender, RoutedEventArgs e)
        {
            if (TransactionType.Items.Count == 2)
            {
                TransactionType.Items.Add("Refund");
            }
            return;
        }

        private void NFC_Unchecked(object sender, RoutedEventArgs e)
        {
            
            if (TransactionType.Items.Count == 3)
            {
                // If Refund was selected, removing it leaves SelectedIndex at -1, so the next line
                // falls back to the first entry.
                TransactionType.Items.RemoveAt(2);
                if (TransactionType.SelectedIndex == -1)
                    TransactionType.SelectedIndex = 0;
            }

            return;
        }

        /// <summary>
        /// Draws a signature from byte pairs (x, y), each coordinate 0 to 255. A pair whose second
        /// byte is 0xFF ends the current stroke. A trailing odd byte is ignored.
        /// </summary>
        private void PresentSignature(byte[] signature)
        {
            SignatureCanvas.Children.Clear();

            Polyline pl = new Polyline();
            pl.Stroke = new SolidColorBrush(Colors.Black);
            
            for (int i = 0; i < signature.Length-1; i+=2)
            {
                if (signature[i + 1] == 0xFF)
                {
                    if (pl.Points.Count > 1)
                    {
                        SignatureCanvas.Children.Add(pl);
                        pl = new Polyline();
                        pl.Stroke = new SolidColorBrush(Colors.Black);
                    }
                    else if (pl.Points.Count == 1)
                    {
                        // A one-point stroke is given a copy of its point, so the Polyline still
                        // has two points to draw.
                        pl.Points.Add(pl.Points.First());
                        SignatureCanvas.Children.Add(pl);
                        pl = new Polyline();
                        pl.Stroke = new SolidColorBrush(Colors.Black);
                    }
                    continue;
                }
                pl.Points.Add(new Point(signature[i], signature[i + 1]));
            }
            // A final stroke with a single point is not drawn.
            if (pl.Points.Count > 1)
            {
                SignatureCanvas.Children.Add(pl);
            }
        }

        /// <summary>
        /// Builds the response package as hex text, inserting IFD, KSN and Response verbatim.
        /// Callers must pass hex text, since the result goes through HexStringToByteArray or the
        /// MAC service. The KSN form uses a different fixed template and ends with "00".
        /// </summary>
        private string BuildResponsePackage(string Response, string KSN, string IFD)
        {
            if (string.IsNullOrWhiteSpace(KSN))
            {
                return "0016f914dfdf2508" + IFD + "fa0670048a02" + Response;
            }
            else
            {
                return "002df9820029dfdf540a" + KSN + "dfdf550182dfdf2508" + IFD + "fa82000670048a02" + Response + "00";
            }
        }
        private void EndSession_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The result goes only to the log buffer. With no FreshLog here, it shows on the
                // next transaction's flush.
                int ret = ipad.endSession(0);
                AddLog("endSession return :" + ret + "  status :" + ipad.getStatusCode());
            }
            catch (Exception ex) 
            { 
                AddLog("Error : " + ex.Message);
            }
        }

        /// <summary>
        /// The first four members take their values from the library's transaction-type enum. The
        /// last three are the fixed codes Start_Click uses only for contactless transactions. Each
        /// member is cast to int for requestSmartCardSync.
        /// </summary>
        public enum TransactionTypeCode
        {
            TransactionTypeGood = (int)(ePerformTransactionType.ePerformTransactionType_Goods),
            TransactionTypeService = (int)(ePerformTransactionType.ePerformTransactionType_Service),
            TransactionTypeCashback = (int)(ePerformTransactionType.ePerformTransactionType_CashBack),
            TransactionTypeRefund = (int)(ePerformTransactionType.ePerformTransactionType_Refund),
            TransactionTypePurchase = 0,              //“00”  (Purchase)
            TransactionTypeCashAdvance = 1,            //“01” (Cash Advance)
            TransactionTypeCashBackContactless = 2    //“02” (Cashback Contactless)
        }
    }
}
