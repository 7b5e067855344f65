/*
 * Holds plain data types with no behavior beyond construction and text output: a fixed table of
 * EMV transaction-type codes with labels, the form's simulator states, an exception whose
 * factories prefix "Msg:", a tag/length/value holder, and enums of device, EMV and cardholder
 * statuses. The only shared state is the static transaction-type instances, and nothing here needs
 * its calls in any order.
 */
using System;

namespace PCIPED_HASim_Sample
{
    // Types of the form that the SDK does not define.
    public partial class PCIPED_HASim_Form
    {
        /// <summary>
        /// Each static field is one shared instance pairing a transaction-type byte with a label.
        /// </summary>
        internal class EMVTransactionTypeClass
        {
            public byte Type = 0x00;
            public string Desc;
            /// <summary>
            /// Codes are not contiguous (0x00, 0x01, 0x02, 0x04, 0x08, 0x09, 0x12, 0x20, 0x21,
            /// 0x50, then 0x88 for Invalid). The class does not override Equals, so two instances
            /// with the same code are not equal; compare Type instead.
            /// </summary>
            public static EMVTransactionTypeClass Purchase     = new EMVTransactionTypeClass(0x00, "Purchase");
            public static EMVTransactionTypeClass CashAdvance  = new EMVTransactionTypeClass(0x01, "Cash Advance");
            public static EMVTransactionTypeClass CashBackContact  = new EMVTransactionTypeClass(0x02, "Cashback, contact");
            public static EMVTransactionTypeClass Goods = new EMVTransactionTypeClass(0x04, "Goods");
            public static EMVTransactionTypeClass Services = new EMVTransactionTypeClass(0x08, "Services");
            public static EMVTransactionTypeClass CashBackContactless = new EMVTransactionTypeClass(0x09, "Cashback, contactless");
            public static EMVTransactionTypeClass CashManuel = new EMVTransactionTypeClass(0x12, "Cash-Manuel");
            public static EMVTransactionTypeClass Refund = new EMVTransactionTypeClass(0x20, "Refund");
            public static EMVTransactionTypeClass New21 = new EMVTransactionTypeClass(0x21, "New");
            public static EMVTransactionTypeClass Payment = new EMVTransactionTypeClass(0x50, "Payment");
            public static EMVTransactionTypeClass Invalid = new EMVTransactionTypeClass(0x88, "Invalid");

            public override string ToString()
            {
                // X2 gives two upper-case hex digits, so CashManuel prints as "12 - Cash-Manuel"
                // and Purchase as "00 - Purchase".
                string sOut = string.Format("{0:X2} - {1}", Type, Desc);

                return sOut;
            }

            public EMVTransactionTypeClass(byte t, string d)
            {
                Type = t;
                Desc = d;
            }
        }

        /// <summary>
        /// The values start at 0 and rise by one in declaration order. Inserting a member in the
        /// middle changes the number of every member after it.
        /// </summary>
        private enum SimState : int
        {
            SelectCreditDebit = 0,
            ConfirmAmount,
            DisplayTransResult,
            DisplayThankYou,
            DisplayHandsOff,
            ManualEntry,
            SimComplete,
            SendMsgToDynaPro,
            MSRReadComplete,
            GettingPIN,
            PINComplete
        }
    }

    /// <summary>
    /// Both factory methods build the same message, the given text after "Msg:", so "timeout"
    /// becomes "Msg:timeout". The public constructor uses the text unchanged.
    /// </summary>
    public class IPADException : ApplicationException
    {
        public IPADException(string strMessage) : base(strMessage)
        {
        }
        
        public static IPADException GenerateWithWinError(string strMessage)
        {
            return new IPADException(string.Format("Msg:{0}", strMessage));            
        }

        public static IPADException GenerateError(string strMessage)
        {
            return new IPADException(string.Format("Msg:{0}", strMessage));            
        }
    }

    /// <summary>
    /// Length is stored as passed in and is never compared with Value.Length, so the two may
    /// disagree.
    /// </summary>
    class TLVClass
    {
        public string Tag;
        public int Length;
        public byte[] Value;

        public TLVClass(string tag, int length, byte[] value)
        {
            this.Tag    = tag;
            this.Length = length;
            this.Value  = value;
        }
    }

    /// <summary>
    /// Byte-backed with explicit values 0 to 13, so a status byte in that range casts directly to a
    /// member. Any other byte also casts without error, to an unnamed value.
    /// </summary>
    public enum DeviceState : byte
    {
        Idle = 0,
        Session = 1,
        WaitForCard = 2,
        WaitForPIN = 3,
        WaitForSelection = 4,
        DisplayingMsg = 5,
        TestMode = 6,
        ManualEntry = 7,
        SigCapture = 8,
        WaitUserEntry = 9,
        SmartCard = 10,
        ICC_Kernel_Test = 11,
        EMV_Transaction = 12,
        Displaying_PAN = 13,
    }

    /// <summary>
    /// Apart from 0, the codes run without gaps from 49 to 60 in decimal.
    /// </summary>
    public enum EMVAdditionalStatus : int
    {
        NO_ADDITIONAL_INFORMATION = 0x0000,
        APPLICATION_NOT_SELECTED = 49,
        ERROR_TRANSACTION_IN_PROGRESS = 50,
        ERROR_INVALID_PSE_FORMAT = 51,
        TERMINAL_APPL_LIST_EMPTY = 52,
        CANDIDATE_LIST_EMPTY = 53,
        NO_TRANSACTION = 54,
        NO_COMMON_APPLICATIONS = 55,
        TRANSACTION_CANCELED = 56,
        AID_PARSE_ERROR = 57,
        CODE_TABLE_INDEX_NOT_FOUND = 58,
        ERROR_NO_MORE_RECORD = 59,
        EMV_E_OVERFLOW = 60
    }

    /// <summary>
    /// Each odd code is a wait state and the next even code is its completion, for example 0x0B
    /// waiting for the ICC PIN and 0x0C PIN entered. No member has the value 0.
    /// </summary>
    public enum EMVCardholderStatus : byte
    {
        Waiting_for_amount_confirmation_selection   = 0x01,
        Amount_confirmation_selected                = 0x02,
        Waiting_for_multipayment_application_selection = 0x03,
        Application_selected            = 0x04,
        Waiting_for_signature_capture   = 0x05,
        Signature_captured              = 0x06,
        Waiting_for_language_selection  = 0x07,
        Language_selected               = 0x08,
        Waiting_for_creditdebit_selection = 0x09,
        CreditDebit_selected            = 0x0A,
        Waiting_for_Pin_Entry_for_ICC   = 0x0B,
        Pin_entered_for_ICC             = 0x0C,         
        Waiting_for_Pin_Entry_for_MSR   = 0x0D,
        Pin_entered_for_MSR             = 0x0E,
    }
}
