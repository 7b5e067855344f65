// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// the data types, enums and delegates that the callers name.
using System;
using System.Text;

namespace MTPPSCRANET
{
    public class BaseDevice
    {
        public const int OP_STATUS_SUCCESS = 0;
    }

    public static class StructConstants
    {
        /// <summary>True when the device sends its output data encrypted and MAC'ed under DUKPT.</summary>
        public static bool EncryptOutDataViaDUKPT = false;
    }

    public enum MTProdType
    {
        IPAD_600 = 1,
        IPAD_500 = 2,
        IPAD_350 = 3,
        DynaPro_Mini_Shield = 4,
        SCRKeypad = 5,
        SCRKeypadShield = 6,
        K25_K80 = 7,
        K25_K80Shield = 8,
        Dyna_Pro_Mini = 9,
        BluFi_LE = 10
    }

    public enum MTConnectionState
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3
    }

    public enum PPScrBlockType
    {
        Key_Press = 0,
        Signature_Capture = 1,
        Card_Next = 2,
        Send_Block = 3
    }

    public enum PPScrDisplayType
    {
        DisplayPIN = 0
    }

    public enum PPScrDisplayMessage
    {
        DisplayApproved = 4,
        DisplayError = 5
    }

    public enum PPScrEntryStyle
    {
        EntryStyleTimed = 0
    }

    public enum PPScrReadCardState
    {
        ReadCardStateInReadCardErrorState = 2
    }

    /// <summary>
    /// What the cardholder is asked for during an EMV transaction: odd values wait, the next even
    /// value reports the step done.
    /// </summary>
    public enum EMVCardholderState : byte
    {
        WAITING_FOR_AMOUNT_CONFIRMATION = 0x01,
        AMOUNT_CONFIRMED = 0x02,
        WAITING_FOR_SIGNATURE = 0x05,
        SIGNATURE_CAPTURED = 0x06,
        WAITING_FOR_PIN = 0x0B,
        PIN_ENTERED = 0x0C,
        WAITING_FOR_PIN_MSR = 0x0D,
        PIN_ENTERED_MSR = 0x0E,
        WAITING_FOR_PIN_TIMEOUT = 0x0F
    }

    [Flags]
    public enum CardReaderType
    {
        CardReaderTypeMagstripe = 0x01,
        CardReaderTypeICC = 0x02,
        CardReaderTypeCLess = 0x04
    }

    public enum ePerformTransactionType
    {
        ePerformTransactionType_CashBack = 0x02,
        ePerformTransactionType_Goods = 0x04,
        ePerformTransactionType_Service = 0x08,
        ePerformTransactionType_Refund = 0x20
    }

    public class UserInterface
    {
        [Flags]
        public enum ePINEntryControl
        {
            ePINEntryControl_Bypass = 0x01,
            ePINEntryControl_ONLINE = 0x02,
            ePINEntryControl_AUTOAPPROVE = 0x04
        }
    }

    public class CARD_DATA
    {
        public byte CardOperationStatus = 0xFF;
        public byte CardStatus;
        public byte CardType;
        public byte Track1Status, Track2Status, Track3Status;
        public string Track1 = "", Track2 = "", Track3 = "";
        public string EncTrack1 = "", EncTrack2 = "", EncTrack3 = "";
        public string EncMP = "", MPSTS = "", KSN = "", PANInfo = "", CBCMAC = "", SerialNumber = "";
        public string PAN = "", ExpDate = "", FirstName = "", MiddleName = "", LastName = "";
        public int EncodeType;
        public string TLVPayload = "";

        public void clear()
        {
            CardOperationStatus = 0xFF;
            CardStatus = CardType = Track1Status = Track2Status = Track3Status = 0;
            Track1 = Track2 = Track3 = EncTrack1 = EncTrack2 = EncTrack3 = "";
            EncMP = MPSTS = KSN = PANInfo = CBCMAC = SerialNumber = "";
            PAN = ExpDate = FirstName = MiddleName = LastName = TLVPayload = "";
            EncodeType = 0;
        }

        public override string ToString()
        {
            return string.Format("OpStatus={0:X2}, CardStatus={1:X2}, Type={2}, T1={3}, T2={4}, T3={5}, KSN={6}",
                CardOperationStatus, CardStatus, CardType, Track1, Track2, Track3, KSN);
        }
    }

    public class CARD_DATA_INFO
    {
        public string KSN = "";
        public string SerialNumber = "";
    }

    public class PIN_DATA
    {
        public byte OpStatus = 0xFF;
        public string KSN = "";
        public string EPB = "";

        public override string ToString()
        {
            return string.Format("OpStatus={0:X2}, KSN={1}, EPB={2}", OpStatus, KSN, EPB);
        }
    }

    public class SIG_DATA
    {
        public byte OpStatus = 0xFF;
        public int Sig_Length;
        internal byte[] Data = new byte[0];

        public byte[] getData()
        {
            return Data;
        }
    }

    public class EMV_DATA
    {
        public byte OpStatus = 0xFF;
        public int Length;
        internal byte[] Data = new byte[0];

        public byte[] getData()
        {
            return Data;
        }
    }

    public class ACQUIRER_DATA
    {
        public byte OpStatus = 0xFF;
        public int Length;
        public byte[] Value = new byte[0];

        public byte[] getData()
        {
            return Value;
        }
    }

    public class USER_ENTRY_DATA
    {
        public byte OpStatus = 0xFF;
        public string MSRKsn = "";
        public string EDB = "";

        public override string ToString()
        {
            return string.Format("OpStatus={0:X2}, KSN={1}, EDB={2}", OpStatus, MSRKsn, EDB);
        }
    }

    public class CLEAR_TEXT_USER_ENTRY_DATA
    {
        public byte OpStatus = 0xFF;
        public byte UserDataMode;
        public string Data = "";

        public override string ToString()
        {
            return string.Format("OpStatus={0:X2}, Mode={1}, Data={2}", OpStatus, UserDataMode, Data);
        }
    }

    public class DEV_STATE_STAT
    {
        public byte nDeviceState;
        public byte nSessionState;
        public byte nDeviceStatus;
        public byte nDevCertStatus;
        public byte nHWStatus;
        public byte nICCMasterSessKeyStatus;

        public override string ToString()
        {
            return string.Format("State={0:X2}, Session={1:X2}, Status={2:X2}, Cert={3:X2}, HW={4:X2}, ICCKey={5:X2}",
                nDeviceState, nSessionState, nDeviceStatus, nDevCertStatus, nHWStatus, nICCMasterSessKeyStatus);
        }
    }

    public class IPADDevInfo
    {
        public string Model = "";
        public string Serial = "";
        public string FWVersion = "";
        public string Version = "";
        public int PID;
        public int VID;
        public int ProductType;
    }

    public class AMKInfo
    {
        public string KCV = "";
        public string KeyLabel = "";

        public override string ToString()
        {
            return string.Format("KCV={0}, KeyLabel={1}", KCV, KeyLabel);
        }
    }

    public delegate void OnDeviceConnectionStateChangedEvent(MTConnectionState state);
    public delegate void OnDeviceStateCompleteEvent(DEV_STATE_STAT state);
    public delegate void OnCardRequestCompleteEvent(string cardData);
    public delegate void OnPINRequestCompleteEvent(PIN_DATA pinData);
    public delegate void OnKeyInputCompleteEvent(byte opStatus, byte key);
    public delegate void OnDisplayRequestCompleteEvent(byte opStatus);
    public delegate void OnSignatureArrivedEvent(byte opStatus, byte[] data);
    public delegate void OnUserDataEntryCompleteEvent(USER_ENTRY_DATA data);
    public delegate void OnClearTextUserDataEntryCompleteEvent(CLEAR_TEXT_USER_ENTRY_DATA data);
    public delegate void OnDataReadyCompleteEvent(byte[] data);
    public delegate void OnProgressUpdateEvent(byte opStatus, int updateItem, double progress);
    public delegate void OnEMVTagsCompleteEvent(byte opStatus, byte[] tags);
    public delegate void OnGetCAPublicKeyCompleteEvent(byte opStatus, byte[] data);
    public delegate void OnPowerUpICCCompleteEvent(byte opStatus, byte[] atr);
    public delegate void OnAPDUArrivedCompleteEvent(byte opStatus, byte[] apdu);
    public delegate void OnEMVCompleteDataCompleteEvent(byte opStatus, byte[] data);
    public delegate void OnEMVCardholderStateCompleteEvent(byte stateId);
    public delegate void OnMenuItemSelectedCompleteEvent(byte opStatus, byte item);
    public delegate void OnTipOrCashbackCompleteEvent(byte opStatus, byte[] data);

    /// <summary>
    /// Lets callers that want the configuration with an out argument use the same call as the
    /// instance method that takes ref.
    /// </summary>
    public static class MTPPSCRAExtensions
    {
        public static byte[] requestDeviceConfigurationForInformation(this MTPPSCRA device, out int status)
        {
            status = 0;
            return device.requestDeviceConfigurationForInformation(ref status);
        }

        public static int sendBitmap(this MTPPSCRA device, int slot, int blockType, byte[] data, out int status)
        {
            status = 0;
            return device.sendBitmap(slot, blockType, data, ref status);
        }
    }
}
