/*
 * Status codes from a download operation, the card-type values used in EMV requests, and the
 * delegate shapes for card-read, clear-text entry and display completion notifications.
 */
namespace UsbApp
{
    /// <summary>
    /// Byte codes read as a status, where 0x00 means success and 0x01 through 0x19 each name a
    /// distinct failure.
    /// </summary>
    public enum DLDStatus : byte
    {
        DLD_SUCCESS = 0x00,
        DLD_UNDEFINED_ERROR = 0x01,
        DLD_INVALID_FILEID = 0x02,
        DLD_INVALID_HEADER_TYPE = 0x03,
        DLD_INVALID_MODULE_TYPE = 0x04,
        DLD_INVALID_PACKING_TYPE = 0x05,
        DLD_INVALID_ENCRYPTION_TYPE = 0x06,
        DLD_INVALID_SIGNATURE_LENGTH = 0x07,
        DLD_INVALID_SIGNATURE_METHOD = 0x08,
        DLD_INVALID_SIGNATURE_KEY = 0x09,
        DLD_FAILED_WRITING_FLASH = 0x0A,
        DLD_FAILED_ERASING_FLASH = 0x0B,
        DLD_FAILED_GETTING_FLASH_INFO = 0x0C,
        DLD_NOT_ENOUGH_FLASH = 0x0D,
        DLD_EXTERNAL_MEMORY_NOT_INIT = 0x0E,
        DLD_INVALID_SIGNATURE = 0x0F,
        DLD_FAILED_UNPACKING = 0x10,
        DLD_FAILED_SIGNING = 0x11,
        DLD_INVALID_OPERATION_TYPE = 0x12,
        DLD_INVALID_CUSTOMER_ID = 0x13,
        DLD_INVALID_SIGNING_SEQ = 0x14,
        DLD_TOO_MANY_MODULES = 0x15,
        DLD_INVALID_MODULES_CRC = 0x16,
        DLD_INVALID_PACKAGE_LENGTH = 0x17,
        DLD_INVALID_UPGRADABILITY = 0x18,
        DLD_INVALID_CLEARKEYS = 0x19,
    }


    /// <summary>
    /// Each value is a single bit (1, 2, 4), so the three types never overlap.
    /// </summary>
    public enum EMVCardType: byte
    {
        MagneticStripe = 0x01,
        ContactSmartcard = 0x02,
        ContactlessSmartcard = 0x04,
    }

    public delegate void CardRequestCompleteEventHandler(string CardData);
    /// <summary>
    /// Delivers the user-entry result as the CLEAR_TEXT_USER_ENTRY_DATA type nested in MTPPSCRANET.
    /// </summary>
    public delegate void ClearTextDataRequestCompleteEventHandler(MTPPSCRANET.CLEAR_TEXT_USER_ENTRY_DATA pClearTextUserEntryData);
    /// <summary>
    /// The single byte passes through the display status unchanged.
    /// </summary>
    public delegate void DisplayCompleteEventHandler(byte status);
    

}
