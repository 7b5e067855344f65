// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// connection, state, events and the cardholder requests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MTPPSCRANET
{
    /// <summary>
    /// A simulated PIN pad. Requests are answered from the device's state in memory and from the
    /// tester's device file; results arrive as events from a background thread after the request
    /// has returned, or directly from the Sync variants. Return values: 0 accepted, 1 no device,
    /// 2 refused (see getStatusCode). Operation status: 0 OK, 1 cancelled by the cardholder,
    /// 2 timeout, 3 cancelled by the host, 0x80 security, 0x81 busy, 0x82 bad data, 0x83 bad length,
    /// 0x84 PAN already known.
    /// </summary>
    public partial class MTPPSCRA
    {
        internal const byte OK = 0, UserCancel = 1, Timeout = 2, HostCancel = 3;
        internal const byte ErrSecurity = 0x80, ErrNotIdle = 0x81, ErrData = 0x82, ErrLength = 0x83, ErrPANExists = 0x84, NoDevice = 0xFF;
        private const int RetOK = 0, RetNoDevice = 1, RetRefused = 2;

        public event OnDeviceConnectionStateChangedEvent onDeviceConnectionStateChanged;
        public event OnDeviceStateCompleteEvent onDeviceStateChanged;
        public event OnCardRequestCompleteEvent onCardRequestComplete;
        public event OnPINRequestCompleteEvent onPinRequestComplete;
        public event OnKeyInputCompleteEvent onKeyInput;
        public event OnDisplayRequestCompleteEvent onDisplayRequestComplete;
        public event OnSignatureArrivedEvent onSignatureArrived;
        public event OnUserDataEntryCompleteEvent onUserDataEntry;
        public event OnClearTextUserDataEntryCompleteEvent onClearTextUserDataEntry;
        public event OnDataReadyCompleteEvent onDataReady;
        public event OnProgressUpdateEvent onProgressUpdated;
        public event OnEMVTagsCompleteEvent onEMVTagsComplete;
        public event OnGetCAPublicKeyCompleteEvent onGetCAPublicKey;
        public event OnPowerUpICCCompleteEvent onPowerUpICC;
#pragma warning disable 67 // APDUs are only exchanged through requestICCAPDUSync
        public event OnAPDUArrivedCompleteEvent onAPDUArrived;
#pragma warning restore 67
        public event OnEMVCompleteDataCompleteEvent onEMVDataComplete;
        public event OnEMVCompleteDataCompleteEvent onEMVTransactionComplete;
        public event OnEMVCardholderStateCompleteEvent onEMVCardholderStateChanged;
        public event OnMenuItemSelectedCompleteEvent onMenuItemSelected;
        public event OnTipOrCashbackCompleteEvent onTipOrCashbackComplete;

        private readonly object sync = new object();
        private DeviceFile file;
        private bool opened;
        private int status;
        private CancellationTokenSource pending;
        private bool pendingIsDisplay;
        private byte deviceState, sessionState;
        private string serial = "";
        private byte[] ksn = new byte[10];
        private string amount = "", pan = "";
        private CARD_DATA lastCard = new CARD_DATA();
        private PIN_DATA lastPin = new PIN_DATA();
        private readonly Dictionary<int, byte[]> bigBlocks = new Dictionary<int, byte[]>();
        private readonly Dictionary<int, byte[]> bitmaps = new Dictionary<int, byte[]>();
        private byte[] firmwareImage, clientCertificate;

        public MTPPSCRA()
        {
        }

        public string deviceSerial { get { return serial; } }
        public bool isDeviceConnected { get { return opened; } }
        public CARD_DATA card { get { return lastCard; } }

        #region Connection

        public string getSDKVersion()
        {
            return "1.0.0 (stand-in)";
        }

        public string getDeviceList()
        {
            DeviceFile f = DeviceFile.Load();
            return f == null ? "" : string.Join(",", List(f));
        }

        private static string[] List(DeviceFile f)
        {
            return f.Get("device_list").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        /// <summary>
        /// Opens one of the listed devices; a network address (IP://, TLS12://, TLS12TRUST://) is
        /// accepted when its host is the host of a listed IP:// device.
        /// </summary>
        public int openDevice(string device)
        {
            DeviceFile f = DeviceFile.Load();
            if (f == null || string.IsNullOrEmpty(device))
                return Fail(RetNoDevice, NoDevice);
            string[] list = List(f);
            bool found = list.Any(d => string.Equals(d, device, StringComparison.OrdinalIgnoreCase));
            if (!found && device.Contains("://"))
            {
                // The host alone counts: a port or path after it (IP://host:port/) is the device's own.
                Func<string, string> host = a => a.Substring(a.IndexOf("://") + 3).Split(':', '/')[0];
                found = (device.StartsWith("IP://") || device.StartsWith("TLS12://") || device.StartsWith("TLS12TRUST://"))
                    && list.Any(d => d.StartsWith("IP://", StringComparison.OrdinalIgnoreCase) && string.Equals(host(d), host(device), StringComparison.OrdinalIgnoreCase));
            }
            if (!found)
                return Fail(RetNoDevice, NoDevice);
            // A TLS connection needs the client certificate, loaded before openDevice.
            if (device.StartsWith("TLS12") && clientCertificate == null)
                return Fail(RetRefused, ErrSecurity);
            lock (sync)
            {
                file = f;
                opened = true;
                serial = f.Get("serial", "0000000000000000");
                ksn = f.Has("ksn") ? f.Hex("ksn") : Bytes.FromHex("FFFF0000000000E00000");
                LoadSettings();
                deviceState = (byte)f.Int("device_state", 0);
                sessionState = 0;
                status = OK;
            }
            Later(0, () =>
            {
                onDeviceConnectionStateChanged?.Invoke(MTConnectionState.Connecting);
                onDeviceConnectionStateChanged?.Invoke(MTConnectionState.Connected);
                onDeviceStateChanged?.Invoke(State());
            });
            return RetOK;
        }

        public int closeDevice()
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            CancelPending();
            opened = false;
            status = OK;
            Later(0, () =>
            {
                onDeviceConnectionStateChanged?.Invoke(MTConnectionState.Disconnecting);
                onDeviceConnectionStateChanged?.Invoke(MTConnectionState.Disconnected);
            });
            return RetOK;
        }

        public bool isDeviceOpened()
        {
            return opened;
        }

        /// <summary>Cancels the pending cardholder request; its result then carries status 3.</summary>
        public int cancelOperation()
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            status = OK;
            CancelPending();
            return RetOK;
        }

        public int getStatusCode()
        {
            return status;
        }

        public string getDeviceSerial()
        {
            return serial;
        }

        public string getKSN()
        {
            return Bytes.Hex(ksn);
        }

        /// <summary>Ends the session: amount, PAN and card data are forgotten, the slot's image is shown.</summary>
        public int endSession(int message)
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            if (message < 0 || message > 4 && message != 0xFF)
                return Fail(RetRefused, ErrData);
            CancelPending();
            lock (sync)
            {
                amount = pan = "";
                sessionState = 0;
            }
            SetState(0, true);
            status = OK;
            return RetOK;
        }

        public void clearBuffer()
        {
            lastCard = new CARD_DATA();
            lastPin = new PIN_DATA();
        }

        public int deviceReset()
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            CancelPending();
            lock (sync)
            {
                amount = pan = "";
                sessionState = 0;
                l1Key = null;
            }
            SetState(0);
            status = OK;
            return RetOK;
        }

        /// <summary>The PKCS12 client certificate for a TLS12:// or TLS12TRUST:// connection, loaded before it.</summary>
        public int loadClientCertificate(string type, byte[] data, string password)
        {
            clientCertificate = null;
            if (type != "PKCS12" || data == null || data.Length == 0)
                return Fail(RetRefused, ErrData);
            try
            {
                new System.Security.Cryptography.X509Certificates.X509Certificate2(data, password).Dispose();
            }
            catch (Exception)
            {
                return Fail(RetRefused, ErrSecurity);
            }
            clientCertificate = data;
            status = OK;
            return RetOK;
        }

        #endregion

        #region Plumbing

        private int Fail(int ret, byte opStatus)
        {
            status = opStatus;
            return ret;
        }

        // One queue for every instance, so that a closed instance's events come before those of the
        // instance opened after it.
        private static Task events = Task.CompletedTask;
        private static readonly object queue = new object();

        /// <summary>
        /// Raises an event ms from now: the device's events are raised on a background thread after
        /// the caller has returned, one after another in the order they happen.
        /// </summary>
        private void Later(int ms, Action action)
        {
            if (ms > 0)
            {
                Task.Delay(ms).ContinueWith(_ => Later(0, action));
                return;
            }
            lock (queue)
                events = events.ContinueWith(async _ =>
                {
                    await Task.Delay(10);
                    action();
                }, TaskScheduler.Default).Unwrap();
        }

        private int Ms(int seconds)
        {
            return seconds * file.Int("second_ms", 1000);
        }

        private int Delay
        {
            get { return file.Int("cardholder_delay_ms", 100); }
        }

        /// <summary>
        /// Makes cts the pending request. A message on display gives way to the new request (it
        /// completes as shown); any other pending request makes the device busy (0x81).
        /// </summary>
        private CancellationTokenSource Claim(bool display, CancellationTokenSource cts = null)
        {
            cts = cts ?? new CancellationTokenSource();
            CancellationTokenSource shown = null;
            lock (sync)
            {
                if (pending != null && !pendingIsDisplay)
                {
                    status = ErrNotIdle;
                    return null;
                }
                if (pending != null)
                    shown = pending;
                pending = cts;
                pendingIsDisplay = display;
            }
            if (shown != null)
                superseded.Add(shown);
            shown?.Cancel();
            status = OK;
            return cts;
        }

        private readonly System.Collections.Concurrent.ConcurrentBag<CancellationTokenSource> superseded = new System.Collections.Concurrent.ConcurrentBag<CancellationTokenSource>();

        private void CancelPending()
        {
            CancellationTokenSource p;
            lock (sync)
            {
                p = pending;
                pending = null;
            }
            p?.Cancel();
        }

        private DEV_STATE_STAT State()
        {
            return new DEV_STATE_STAT
            {
                nDeviceState = deviceState,
                nSessionState = sessionState,
                nDeviceStatus = (byte)file.Int("device_status", 0),
                nDevCertStatus = (byte)file.Int("certificate_status", 0),
                nHWStatus = (byte)file.Int("hardware_status", 0),
                nICCMasterSessKeyStatus = (byte)(l1Key != null ? 1 : 0)
            };
        }

        /// <summary>Reports the device state when it changes, or always when the session has changed.</summary>
        private void SetState(byte state, bool sessionChanged = false)
        {
            if (deviceState == state && !sessionChanged)
                return;
            deviceState = state;
            DEV_STATE_STAT s = State();
            Later(0, () => onDeviceStateChanged?.Invoke(s));
        }

        /// <summary>
        /// Starts one cardholder request. The device file's "kind.result" (ok, cancel, timeout)
        /// says what the cardholder does; cancelOperation ends it with HostCancel. Returns the
        /// task of the final status, or null (with the status set) when the request is refused.
        /// </summary>
        private Task<byte> Ask(string kind, int seconds, byte state)
        {
            if (!opened)
            {
                status = NoDevice;
                return null;
            }
            CancellationTokenSource cts = Claim(false);
            if (cts == null)
                return null;
            SetState(state);
            string result = file.Get(kind + ".result", "ok").ToLowerInvariant();
            int wait = result == "timeout" ? Ms(seconds > 0 ? seconds : 1) : Delay;
            return Task.Run(async () =>
            {
                byte st;
                try
                {
                    await Task.Delay(wait, cts.Token);
                    st = result == "cancel" ? UserCancel : result == "timeout" ? Timeout : OK;
                }
                catch (OperationCanceledException)
                {
                    st = HostCancel;
                }
                lock (sync)
                {
                    if (pending == cts)
                        pending = null;
                }
                SetState(1);
                return st;
            });
        }

        /// <summary>Raises the event of an asked request once its status is known.</summary>
        private int Then(Task<byte> asked, Action<byte> raise)
        {
            if (asked == null)
                return status == NoDevice ? RetNoDevice : RetRefused;
            asked.ContinueWith(t => Later(0, () => raise(t.Result)));
            return RetOK;
        }

        /// <summary>The Sync variant: waits for the status, then hands back the result.</summary>
        private int Wait(Task<byte> asked, ref int opStatus, Action<byte> result)
        {
            if (asked == null)
            {
                opStatus = status;
                return status == NoDevice ? RetNoDevice : RetRefused;
            }
            byte st = asked.GetAwaiter().GetResult();
            result(st);
            opStatus = st;
            status = st;
            return RetOK;
        }

        /// <summary>Moves the KSN counter (its low 21 bits) on by one.</summary>
        private byte[] NextKsn()
        {
            lock (sync)
            {
                for (int i = ksn.Length - 1; i >= 0; i--)
                    if (++ksn[i] != 0)
                        break;
                return (byte[])ksn.Clone();
            }
        }

        private byte[] TestKey
        {
            get { return file.Has("test_key") ? file.Hex("test_key") : Bytes.FromHex("0123456789ABCDEFFEDCBA9876543210"); }
        }

        private byte[] Encrypt(byte[] key, byte[] clear)
        {
            return clear == null || clear.Length == 0 ? new byte[0] : Crypto.Tdes(key, clear, true);
        }

        #endregion

        #region Device information

        public byte[] requestDeviceConfigurationForInformation(ref int opStatus)
        {
            return requestDeviceConfiguration(ref opStatus);
        }

        public byte[] requestDeviceConfiguration(ref int opStatus)
        {
            if (!opened || !file.Has("configuration"))
            {
                opStatus = status = opened ? ErrData : NoDevice;
                return null;
            }
            opStatus = status = OK;
            return file.Hex("configuration");
        }

        /// <summary>
        /// 0 manufacturer, 1 model, 2 serial, 3 firmware, 4 build, 5 capabilities, 6 product type,
        /// 7 PID, 8 VID, 9 SDK, 10 boot 1, 11 boot 2.
        /// </summary>
        public string requestDeviceInformation(int mode, ref int opStatus)
        {
            string[] keys = { "manufacturer", "model", "serial", "firmware", "build", "capabilities", "product_type", "pid", "vid", "", "boot1", "boot2" };
            if (!opened || mode < 0 || mode >= keys.Length || (mode != 9 && !file.Has(keys[mode])))
            {
                opStatus = status = opened ? ErrData : NoDevice;
                return "";
            }
            opStatus = status = OK;
            return mode == 9 ? getSDKVersion() : file.Get(keys[mode]);
        }

        public DEV_STATE_STAT requestDeviceStatus(ref int opStatus)
        {
            if (!opened)
            {
                opStatus = status = NoDevice;
                return new DEV_STATE_STAT();
            }
            opStatus = status = OK;
            return State();
        }

        /// <summary>Fills info with [id][status][length][ASCII text] from kernel.&lt;id&gt;.</summary>
        public int requestKernelInformation(int id, byte[] info)
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            string text = file.Get("kernel." + id);
            if (text.Length == 0 || info == null || info.Length < 3)
                return Fail(RetRefused, ErrData);
            byte[] ascii = Crypto.Ascii(text);
            int n = Math.Min(ascii.Length, Math.Min(255, info.Length - 3));
            info[0] = (byte)id;
            info[1] = OK;
            info[2] = (byte)n;
            Buffer.BlockCopy(ascii, 0, info, 3, n);
            status = OK;
            return RetOK;
        }

        public string getKeyInfo(int id)
        {
            if (!opened || !file.Has("key_info." + id))
            {
                status = opened ? ErrData : NoDevice;
                return "";
            }
            status = OK;
            return file.Get("key_info." + id);
        }

        /// <summary>The KCV is the test key's encryption of a zero block (first 3 bytes).</summary>
        public AMKInfo getAMKInfo()
        {
            if (!opened)
            {
                status = NoDevice;
                return new AMKInfo();
            }
            status = OK;
            return new AMKInfo { KCV = Bytes.Hex(Bytes.Sub(Crypto.Tdes(TestKey, new byte[8], true, false), 0, 3)), KeyLabel = file.Get("amk_label") };
        }

        public IPADDevInfo getIPADInfoData()
        {
            if (!opened)
            {
                status = NoDevice;
                return new IPADDevInfo();
            }
            status = OK;
            return new IPADDevInfo
            {
                Model = file.Get("model"),
                Serial = serial,
                FWVersion = file.Get("firmware"),
                Version = file.Get("build"),
                PID = file.Int("pid", 0),
                VID = file.Int("vid", 0),
                ProductType = file.Int("product_type", 0)
            };
        }

        #endregion
    }
}
