/*
 * Runs one asynchronous EMV transaction on a PIN pad and writes every step to the main page's log.
 * Start_Click turns the page's controls into a reader mask, packed BCD amounts, a transaction type
 * and PIN-entry flags, then sends them with requestSmartCard. The device answers later through two
 * events: onEMVDataComplete carries the ARQC and gets a fixed approval reply, and
 * onEMVTransactionComplete carries the final data, which is only logged. Handlers are attached on
 * Page_Loaded and detached on Page_Unloaded, so the events are handled only while the page is
 * loaded and the device was set in the constructor.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using MTPPSCRANET;
using TransactionTypeCode = ValriNor.WSDesktop.EMVL2Sync.TransactionTypeCode;

namespace ValriNor.WSDesktop
{
    /// <summary>
    /// The async twin of EMVL2Sync: requestSmartCard returns at once, the ARQC arrives on
    /// onEMVDataComplete and is answered with sendAcquirerResponse, and the batch data arrives on
    /// onEMVTransactionComplete.
    /// </summary>
    public sealed partial class EMVL2 : Page, IDemoMTPinPad
    {
        /// <summary>
        /// The device this page drives, set through the write-only IPAD property. Handlers are
        /// attached only if it is non-null when the page loads.
        /// </summary>
        MTPPSCRA ipad;
        /// <summary>
        /// AddLog casts this to MainPage, so it must really be a MainPage; any other Page makes
        /// every log call throw InvalidCastException.
        /// </summary>
        Page m_MainPage;
        /// <summary>
        /// Bit mask of CardReaderType flags, rebuilt from the checkboxes on every Start_Click; with
        /// no box checked it stays 0.
        /// </summary>
        int TransactionCardType;
        public MTPPSCRA IPAD
        {
            set { ipad = value; }
        }

        /// <summary>
        /// Hex text that ipad_onEMVDataComplete places after the 8A tag and its length 02, so the
        /// response code is the two bytes 0x30 0x30.
        /// </summary>
        private const string ApproveCode = "3030";

        /// <summary>
        /// InitializeComponent runs first so the XAML controls exist. The device is stored before
        /// Loaded can fire, so Page_Loaded can attach the handlers.
        /// </summary>
        public EMVL2(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            this.m_MainPage = main;
            IPAD = ipad;
        }

        /// <summary>
        /// Converts a decimal amount string into a 6-byte packed BCD value, as EMVL2Sync does.
        /// </summary>
        private byte[] StringToN12(string input)
        {
            // Commas are dropped and the text is split only at the first '.'. Example: "1,234.5"
            // gives before "0000001234" (last 10 digits) and after "50", so the result is 00 00 00
            // 12 34 50. Integer digits beyond 10 and decimals beyond 2 are cut off, not rounded.
            // Empty text gives all zeros, and any non-digit left in a pair makes int.Parse throw
            // FormatException.
            string[] numbers = input.Replace(",", "").Split(new char[] { '.' }, 2);
            string before = "0000000000" + numbers[0];
            string after = (numbers.Length > 1 ? numbers[1] : "") + "00";
            before = before.Substring(before.Length - 10);
            after = after.Substring(0, 2);

            byte[] result = new byte[6];
            for (int i = 0; i < 5; i++)
            {
                int tmp = int.Parse(before.Substring(i * 2, 2));
                // Packs two decimal digits into one byte, units in the low nibble. Example: 34
                // gives 4 + 3*16 = 0x34.
                result[i] = (byte)((tmp % 10) + (tmp / 10 * 16));
            }
            int n = int.Parse(after);
            result[5] = (byte)((n % 10) + (n / 10 * 16));
            return result;
        }

        /// <summary>
        /// True when every byte is 0. An empty array also counts as zero.
        /// </summary>
        private bool N12IsZero(byte[] n12)
        {
            return Array.TrueForAll(n12, b => b == 0);
        }

        /// <summary>
        /// Reads two hex characters per byte. An odd trailing character is ignored, and a non-hex
        /// pair makes Convert.ToByte throw FormatException.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] res = new byte[hex.Length / 2];
            for (int i = 0; i < res.Length; i++)
                res[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return res;
        }

        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + System.Environment.NewLine);
        }

        /// <summary>
        /// Pairs with Page_Unloaded, which removes the same two handlers. After an unload the page
        /// no longer reacts to the device.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                ipad.onEMVDataComplete += ipad_onEMVDataComplete;
                ipad.onEMVTransactionComplete += ipad_onEMVTransactionComplete;
            }
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                ipad.onEMVDataComplete -= ipad_onEMVDataComplete;
                ipad.onEMVTransactionComplete -= ipad_onEMVTransactionComplete;
            }
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            // Calls endSession(0) before the new request is built. Its return value is not
            // checked.
            ipad.endSession(0);

            TransactionCardType = 0;
            if (Magnetic.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeMagstripe;
            if (Chip.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeICC;
            if (NFC.IsChecked == true)
                TransactionCardType |= (int)CardReaderType.CardReaderTypeCLess;

            // Both fields go through StringToN12, so text that is not a number throws here, after
            // endSession but before requestSmartCard.
            byte[] Ammount = StringToN12(Amount.Text);
            byte[] CashBackAMT = StringToN12(Cashback.Text);

            // Index 0 or anything unlisted means goods, 1 service, 2 refund. Index 2 exists only
            // while NFC is checked. A non-zero cashback overrides the selection.
            TransactionTypeCode nTranType = TransactionTypeCode.TransactionTypeGood;
            if (TransactionType.SelectedIndex == 1)
                nTranType = TransactionTypeCode.TransactionTypeService;
            else if (TransactionType.SelectedIndex == 2)
                nTranType = TransactionTypeCode.TransactionTypeRefund;
            if (!N12IsZero(CashBackAMT))
                nTranType = TransactionTypeCode.TransactionTypeCashback;

            // Contactless uses its own type codes, as in EMVL2Sync.
            if ((TransactionCardType & (int)CardReaderType.CardReaderTypeCLess) != 0)
            {
                // Goods or service become Purchase only when contactless is the only reader
                // checked; for example, Chip plus NFC keeps goods. Cashback becomes CashAdvance
                // when the purchase amount is zero, else CashBackContactless. Refund is left
                // unchanged.
                if ((nTranType == TransactionTypeCode.TransactionTypeGood || nTranType == TransactionTypeCode.TransactionTypeService)
                    && TransactionCardType == (int)CardReaderType.CardReaderTypeCLess)
                    nTranType = TransactionTypeCode.TransactionTypePurchase;
                else if (nTranType == TransactionTypeCode.TransactionTypeCashback)
                    nTranType = N12IsZero(Ammount) ? TransactionTypeCode.TransactionTypeCashAdvance : TransactionTypeCode.TransactionTypeCashBackContactless;
            }

            // Flags from the three checkboxes are ORed into one value; with none checked it stays
            // 0.
            int btPINEntryControl = 0;
            if (BypassPIN.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_Bypass;
            if (ForceOnline.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_ONLINE;
            if (Auto_Approval.IsChecked == true)
                btPINEntryControl |= (int)UserInterface.ePINEntryControl.ePINEntryControl_AUTOAPPROVE;

            // Returns as soon as the request is sent; the ARQC arrives on onEMVDataComplete.
            int rtResult = ipad.requestSmartCard(TransactionCardType,
                                                 (int)(AmountConfirmTimeOut.Value),
                                                 (int)(PINEntryTimeOut.Value),
                                                 Beep.SelectedIndex,
                                                 btPINEntryControl,
                                                 Ammount,
                                                 (int)nTranType,
                                                 CashBackAMT,
                                                 new byte[29]);

            // Logs only whether the request was accepted, in two-digit hex. The card outcome
            // arrives later on the two event handlers.
            AddLog(string.Format("requestSmartCard : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, ipad.getStatusCode()));
        }

        /// <summary>
        /// The ARQC: approved with a response package that carries the device serial as the
        /// terminal reference (tag DFDF25) and the 8A response code.
        /// </summary>
        private void ipad_onEMVDataComplete(byte opStatus, byte[] data)
        {
            // Logs the status and the ARQC as hex without dashes; null data is logged as empty.
            AddLog(string.Format("ARQC : Status = {0:X2}, Data : {1}", opStatus, data == null ? "" : BitConverter.ToString(data).Replace("-", "")));
            // A non-zero status or null data sends no acquirer response.
            if (opStatus != 0 || data == null)
                return;

            // The encoded lengths are fixed: 0016 (22 bytes) covers f9 14 plus its 20 bytes. Those
            // 20 are dfdf25 08 plus 8 serial bytes (12), fa 06 (2), 70 04 (2), 8a 02 (2) and the 2
            // code bytes. They hold only when deviceSerial is exactly 16 hex characters, and a
            // non-hex serial throws in HexStringToByteArray.
            byte[] arc = HexStringToByteArray("0016f914dfdf2508" + ipad.deviceSerial + "fa0670048a02" + ApproveCode);
            // Sends the whole package with its byte length. The outcome is logged, not checked.
            int rtResult = ipad.sendAcquirerResponse(arc, arc.Length);
            AddLog(string.Format("sendAcquirerResponse : Return Code = {0:X2},  Status = {1:X2}  ", rtResult, ipad.getStatusCode()));
        }

        private void ipad_onEMVTransactionComplete(byte opStatus, byte[] data)
        {
            // Logs the final transaction data; nothing else is done with it.
            AddLog(string.Format("Transaction Complete : Status = {0:X2}, Transaction Data : {1}", opStatus, data == null ? "" : BitConverter.ToString(data).Replace("-", "")));
        }

        /// <summary>
        /// Adds "Refund" as the third item only when exactly two items are present, so checking
        /// again adds no duplicate.
        /// </summary>
        private void NFC_Checked(object sender, RoutedEventArgs e)
        {
            if (TransactionType.Items.Count == 2)
                TransactionType.Items.Add("Refund");
        }

        /// <summary>
        /// Removes "Refund" only when it is present. If it was selected and removing it leaves no
        /// selection, the selection falls back to index 0, goods.
        /// </summary>
        private void NFC_Unchecked(object sender, RoutedEventArgs e)
        {
            if (TransactionType.Items.Count == 3)
            {
                TransactionType.Items.RemoveAt(2);
                if (TransactionType.SelectedIndex == -1)
                    TransactionType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// A failure from the device call is caught and logged instead of leaving the click
        /// handler.
        /// </summary>
        private void EndSession_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int ret = ipad.endSession(0);
                AddLog("endSession return :" + ret + "  status :" + ipad.getStatusCode());
            }
            catch (Exception ex)
            {
                AddLog("Error : " + ex.Message);
            }
        }
    }
}
