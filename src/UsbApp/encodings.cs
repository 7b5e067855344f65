using System;

namespace UsbApp
{
    /// <summary>
    /// Byte-backed codes for a chip transaction's outcome. UNKNOWN is 255 so it cannot collide with
    /// the assigned codes, which run 0x00 to 0x02 and 0x10 to 0x23.
    /// </summary>
    public enum EMVStatus : byte
    {
        UNKNOWN = 255,
        ACCEPT = 0x00,
        DECLINE = 0x01,
        ERROR = 0x02,
        CANCELED_BY_HOST = 0x10,
        AMOUNT_NO = 0x11,
        CONFIRM_AMOUNT_TIMEOUT = 0x12,
        /// <summary>
        /// Customer canceled the transaction from the iPad
        /// </summary>
        CONFIRM_AMOUNT_CANCEL = 0x13,
        /// <summary>
        /// iPad instruct the customer to select credit/debit
        /// </summary>
        MSR_SELECT_CREDIT = 0x14,
        /// <summary>
        /// iPad instruct the customer to select credit/debit
        /// </summary>
        MSR_SELECT_DEBIT = 0x15,
        /// <summary>
        /// Credit/Debit selection page timeout
        /// </summary>
        MSR_CREDIT_DEBIT_TIMEOUT = 0x16,
        /// <summary>
        /// Customer canceled the transaction from the iPad
        /// </summary>
        MSR_CREDIT_DEBIT_CANCEL = 0x17,
        /// <summary>
        /// Signature capture page canceled by the host
        /// </summary>
        SIG_CAPTURE_CANCELLED_BY_HOST = 0x18,
        /// <summary>
        /// Signature page timeout
        /// </summary>
        SIG_CAPTURE_TIMEOUT = 0x19,
        /// <summary>
        /// Signature page canceled by customer
        /// </summary>
        SIG_CAPTURE_CANCELLED_BY_USER = 0x1a,
        /// <summary>
        /// Pin page canceled by the host
        /// </summary>
        PIN_CANCELLED_BY_HOST = 0x1B,
        /// <summary>
        /// Pin page time out
        /// </summary>
        PIN_ENTRY_TIMEOUT = 0x1c,
        /// <summary>
        /// Customer hit cancel
        /// </summary>
        PIN_ENTRY_CANCELLED_BY_USER = 0x1d,
        /// <summary>
        /// Manual entry canceled by the host
        /// </summary>
        MANUAL_SEL_CANCELLED_BY_HOST = 0x1e,
        MANUAL_SEL_TIMEOUT = 0x1f,
        MANUAL_SEL_CANCELLED_BY_USER = 0x20,
        WAITING_FOR_CARD_CANCELLED_BY_HOST = 0x21,
        WAITING_FOR_CARD_TIMEOUT = 0x22,
        WAITING_FOR_CARD_CANCELLED_BY_USER = 0x23
    }
    /// <summary>
    /// Each value is a device key code, not a bit position. Use KeyMask to combine several keys.
    /// </summary>
    public enum FunctionKey : byte
    {
        Left = 0x71,
        Middle = 0x72,
        Right = 0x74,
        Enter = 0x78
    }
    /// <summary>
    /// Codes from 0x80 up report errors, and codes below 0x80 report how an operation ended.
    /// </summary>
    public enum IPADStatus : byte
    {
        OK = 0x00,
        UserCancel = 0x01,
        Timeout = 0x02,
        HostCancel = 0x03,
        VerifyFail = 0x04,
        KBSecurity = 0x05,
        Err_Security = 0x80,
        Err_NotIdle = 0x81,
        Err_Data = 0x82,
        Err_Length = 0x83,
        Err_PANExists = 0x84
    }
    /// <summary>
    /// Bit flags with one bit per key, so several keys can be OR'ed into one byte, for example Left
    /// | Enter = 0x09.
    /// </summary>
    [Flags]
    public enum KeyMask : byte
    {
        Left = 0x01,
        Middle = 0x02,
        Right = 0x04,
        Enter = 0x08
    }
    public enum PinMsg : byte
    {
        EnterPin = 0x00,
        EnterPinAmt = 0x01,
        ReenterPINAmt = 0x02,
        ReenterPIN = 0x03,
        VerifyPIN = 0x04
    }
    public enum ProductType : int
    {
        IPAD = 1,
        IPAD_SIG = 2,
        IPAD_PLUS = 3,
        IPAD_PLUS_SIG = 4,
        /// <summary>
        /// The IPAD_* names here are aliases, so each one compares equal to its DynaPro
        /// counterpart. Parsing an int returns one name for both, and ToString may print either.
        /// </summary>
        IPAD_PLUS_L1 = DynaPro_L1,
        DynaPro_L1 = 5,
        IPAD_PLUS_L1_SC = DynaPro_L1_SC,
        DynaPro_L1_SC = 6,
        IPAD_EMV = DynaPro,
        DynaPro = 7,
        IPAD_EMV_SC = DynaPro_SC,
        DynaPro_SC = 8,
        IDYNAMO_EMV = DynaPro_Mini,
        DynaPro_Mini = 9
    }
    public enum ResponseMsg : byte
    {
        TransactionType = 0x00,
        AmountOk = 0x01,
        TransactionTypeCOD = 0x02,
        TransactionTypeCED = 0x03,
        TransactionTypeCGD = 0x04,
        TransactionTypeEGO = 0x05,
        /// <summary>
        /// UserMsg uses 0xFF, away from the sequential transaction codes.
        /// </summary>
        UserMsg = 0xFF
    }
    /// <summary>
    /// More than one flag can be set at once. PwrChg takes the top bit, apart from the low four
    /// bits.
    /// </summary>
    [Flags]
    public enum SessionState : byte
    {
        AmountSent = 0x01,
        ExtPANSent = 0x02,
        PANParsedFromCard = 0x04,
        CardDataAvailable = 0x08,
        PwrChg = 0x80
    }
}
