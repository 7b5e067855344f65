/*
 * Declares the byte-sized enums and callback delegate types the sample shares: key identifiers,
 * product models, session flags, prompts and status codes. No logic runs here, so correctness
 * rests on the numeric values, which must stay aligned with the byte codes exchanged with the
 * device library.
 */
using System;
using MTPPSCRANET;
using System.Threading;
// ReSharper disable All
namespace PCIPED_HASim_Sample
{
    #region KeyEntry Enums
   /// <summary>
   /// Each key is a single bit, so keys combine with bitwise OR; for example, Left | Enter gives
   /// 0x09.
   /// </summary>
   [FlagsAttribute]
   public enum KeyMask : byte
   {
       Left = 0x01,
       Middle = 0x02,
       Right = 0x04,
       Enter = 0x08
   };

   public enum FunctionKey : byte
   {
        /// <summary>
        /// Each code is 0x70 OR'd with the matching KeyMask bit; for example, Right is 0x70 | 0x04
        /// = 0x74.
        /// </summary>
        Left = 0x71,
        Middle = 0x72,
        Right = 0x74,
        Enter = 0x78
   };
	#endregion
   #region EMV Enums
    /// <summary>
    /// The values are explicit and skip 2 and 3, so they must not be renumbered.
    /// </summary>
    public enum EMVReaderTagsOperation : byte
    {
        GetEMVReaderTags = 0,
        GetAllEMVReaderTags = 1,
        SetEMVReaderTags = 4
    }
    #endregion
    public enum ProductType
    {
        IPAD = 1,
        IPAD_SIG = 2,        
        IPAD_PLUS = 3,
        IPAD_PLUS_SIG = 4,        
        /// <summary>
        /// Paired names share a value, so both names compare equal, and converting a value such as
        /// 5 to a string may give either name.
        /// </summary>
        IPAD_PLUS_L1 = 5,
        DynaPro_L1 = 5,
        IPAD_PLUS_L1_SC = 6,
        DynaPro_L1_SC = 6,
        IPAD_EMV = 7,
        DynaPro = 7,
        IPAD_EMV_SC = 8,
        DynaPro_SC = 8,
        IDYNAMO_EMV = 9,
        DynaPro_Mini = 9,
        DynaPro_Go = 10,
    };

    /// <summary>
    /// Only bits 0x01 to 0x08 and 0x80 are named; 0x10 to 0x40 have no member.
    /// </summary>
    [FlagsAttribute]
    public enum SessionState : byte
    {       
        AmountSent = 0x01,
        ExtPANSent = 0x02,
        PANParsedFromCard = 0x04,
        CardDataAvailable = 0x08,

        PwrChg = 0x80
    };
    #region "Delegates"
    public enum UserDataMode : byte
    {
        SSN = 0,
        ZipCode,
        BirthDateEightDigits,
        BirthDateSixDigits
    }

    public enum PinMsg : byte
    {
        EnterPin = 0,
        EnterPinAmt,
        ReenterPINAmt,
        ReenterPIN,
        VerifyPIN
    }

    public enum EMVStatus : byte
    {
        UNKNOWN	= 0xFF ,
        ACCEPT	= 0x00 ,
        DECLINE = 0x01 ,
		ERROR   = 0x02 ,
        /// <summary>
        /// Members after this one are numbered implicitly from 0x10, so AMOUNT_NO is 0x11 and the
        /// last member is 0x23. Inserting a member here shifts every later value.
        /// </summary>
        CANCELED_BY_HOST  = 0x10 ,
        AMOUNT_NO	          ,
		CONFIRM_AMOUNT_TIMEOUT ,
		CONFIRM_AMOUNT_CANCEL,
		MSR_SELECT_CREDIT	  ,
		MSR_SELECT_DEBIT	  ,
		MSR_CREDIT_DEBIT_TIMEOUT,
		MSR_CREDIT_DEBIT_CANCEL	,
		SIG_CAPTURE_CANCELLED_BY_HOST,
		SIG_CAPTURE_TIMEOUT	        ,
		SIG_CAPTURE_CANCELLED_BY_USER ,
		PIN_CANCELLED_BY_HOST	,
		PIN_ENTRY_TIMEOUT	    ,
		PIN_ENTRY_CANCELLED_BY_USER,
		MANUAL_SEL_CANCELLED_BY_HOST,
		MANUAL_SEL_TIMEOUT	        ,
		MANUAL_SEL_CANCELLED_BY_USER,
		WAITING_FOR_CARD_CANCELLED_BY_HOST,
		WAITING_FOR_CARD_TIMEOUT	,
		WAITING_FOR_CARD_CANCELLED_BY_USER
    }

    public delegate void OnDeviceStateChangedEventHandler(MTPPSCRANET.DEV_STATE_STAT status);
    public delegate void GetKeyCompleteEventHandler(byte status, byte key);

    public enum ResponseMsg : byte
    {
        TransactionType = 0,
        AmountOk,
        TransactionTypeCOD,        /* (Purchase) Credit/debit              */
        TransactionTypeCED,        /* (Purchase) EBT                       */
        TransactionTypeCGD,        /* EMV CGD (Refund, Returns)            */
        TransactionTypeEGO,        /* EBT Get Cashback Only (Balance Inq.) */
        /// <summary>
        /// UserMsg is pinned to 0xFF, which leaves 6 through 0xFE unnamed.
        /// </summary>
        UserMsg = 0xFF                     
    }
    public delegate void PINRequestCompleteEventHandler(string pinData);
    public delegate void SignatureCaptureEventHandler(byte opStatus, byte[] sigData);
    public enum IPADStatus : byte
    {
        OK = 0x00,
           UserCancel,
           Timeout,
           HostCancel,
           VerifyFail,
           KBSecurity,
           /// <summary>
           /// Err_Security restarts numbering, so the error group runs from 0x80 to 0x84 while the
           /// first group runs from 0 to 5.
           /// </summary>
           Err_Security = 0x80,
           Err_NotIdle,
           Err_Data,
           Err_Length,
           Err_PANExists
    };

    /// <summary>
    /// These callbacks take the status as a raw byte rather than an enum, so comparing it with the
    /// enums above needs an explicit cast.
    /// </summary>
    public delegate void PowerUpICCCompleteEventHandler(byte opStatus, byte[] ATR);
    public delegate void GetEMVTagsCompleteEventHandler(byte opStatus, byte[] Tags);
    public delegate void SendGetICCAPDUCompleteEventHandler(byte opStatus, byte[] securedAPDU);    
    public delegate void GetCAPublicKeyCompleteEventHandler(byte opStatus, byte[] secKey);
	#endregion
}
