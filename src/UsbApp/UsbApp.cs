/*
 * Defines byte- and int-backed codes for a card reader: status bit masks, card and message kinds,
 * buzzer modes, CA public key operations and DUKPT key variants.
 */
namespace UsbApp
{
    /// <summary>
    /// Each value is a single bit, so several can be set at once, but without [Flags] a combined
    /// value such as 0x03 prints as 3.
    /// </summary>
    public enum AcquirerSession : byte
    {
        NoAcquirerMasterKey = 0x01,
        NoAcquirerSession = 0x02,
        CAPK_EMVDatabaseCorrupted = 0x04,
        ReaderApplication_EMVDatabaseCorrupted = 0x08,
        Card_Present_in_Smartcard_Connector = 0x10,
    }
    public enum AmountType : byte
    {
        Credit = 0x00,
        Debit = 0x01,
    }
    public enum Buzzer : byte
    {
        None = 0x00,
        SingleBeep = 0x01,
        DoubleBeep = 0x02,
        /// <summary>
        /// Each value is its base mode plus 0x64, so SingleBeep 0x01 becomes 0x65.
        /// </summary>
        NoneWithNoTimeoutBeep = 0x64,
        SingleBeepWithNoTimeoutBeep = 0x65,
        DoubleBeepWithNoTimeoutBeep = 0x66,
    }
    public enum CAPublicKeyOperation : byte
    {
        EraseAll = 0x00,
        EraseAllForGivenRid = 0x01,
        EraseAllForGivenRidAndRidKeyIndex = 0x02,
        AddNew = 0x03,
        ReadSinglePKey = 0x04,
        ReadAll = 0x0F,
    }
    public enum CardMsg : byte
    {
        SwipeCardIdle = 0x00,
        SwipeCard = 0x01,
        PleaseSwipeCard = 0x02,
        PleaseSwipeAgain = 0x03,
    }
    public enum CardStatus : byte
    {
        OK = 0x00,
        Err_Trk1 = 0x02,
        Err_Trk2 = 0x04,
        Err_Trk3 = 0x08,
        Err_ICC = 0x10,
    }
    public enum CardType : byte
    {
        Other = 0x00,
        Financial = 0x01,
        AAMVA = 0x02,
        Manual = 0x03,
        Unknown = 0x04,
        ICC = 0x05,
        ContactlessICC = 0x06,
        FinancialICC = 0x07,
        /// <summary>
        /// Equals the count of the eight types above it, 0x00 to 0x07.
        /// </summary>
        MAX_CARD_TYPE = 0x08,
    }
    [System.Flags]
    public enum DeviceStatus : byte
    {
        SysErr = 0x80,
        NotAuth = 0x40,
        Tamper = 0x10,
        /// <summary>
        /// PINKey and MSRKey are two-bit fields, not flags: for status 0x46, status &amp; MSRKey is
        /// 0x04 and status &amp; PINKey is 0x02, with NotAuth set.
        /// </summary>
        PINKey = 0x03,
        MSRKey = 0x0C,
    }
    public enum DUKPT_KeyVariantType : int
    {
        PIN_ENCRYPTION = 0,
        MAC_REQUEST_OR_BOTHWAYS = 1,
        MAC_RESPONSE = 2,
        DATA_ENCRYPTION_REQUEST_OR_BOTHWAYS = 3,
        DATA_ENCRYPTION_RESPONSE = 4
    }
    public enum DisplayMsg : int
    {
        Blank = 0,
        Approved = 0x01,
        Declined = 0x02,
        Cancelled = 0x03,
        ThankYou = 0x04,
        PINInvalid = 0x05,
        Processing = 0x06,
        PleaseWait = 0x07,
        HandsOff = 0x08,
        PINPadNotAvailable = 0x09,
        User = 0xFF,
        Bitmap1 = 0x80,
        Bitmap2 = 0x81,
        Bitmap3 = 0x82,
        Bitmap4 = 0x83,
    }
}
