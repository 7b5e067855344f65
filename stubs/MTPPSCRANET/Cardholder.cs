// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// what the cardholder does (card, PIN, keys, display, signature, data entry, menu, tip).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MTPPSCRANET
{
    public partial class MTPPSCRA
    {
        #region Card

        /// <summary>Raises onCardRequestComplete with the card's key=value fields joined by the delimiter.</summary>
        public int requestCard(int time, int mode, int returnMode, string delimiter)
        {
            Task<byte> asked = Ask("card", time, 2);
            return Then(asked, st =>
            {
                CARD_DATA c = ReadCard(st, false);
                onCardRequestComplete?.Invoke(CardString(c, delimiter ?? ","));
            });
        }

        public int requestCardSync(int time, int mode, int returnMode, out CARD_DATA data, out int opStatus)
        {
            CARD_DATA c = new CARD_DATA();
            opStatus = 0;
            int ret = Wait(Ask("card", time, 2), ref opStatus, st => c = ReadCard(st, false));
            data = c;
            return ret;
        }

        public int requestManualCardData(int time, int tone, int option, ref int opStatus)
        {
            Task<byte> asked = Keyed(Ask("manual", time, 7), option);
            opStatus = status;
            return Then(asked, st =>
            {
                CARD_DATA c = ReadCard(st, true);
                onCardRequestComplete?.Invoke(CardString(c, ","));
            });
        }

        public int requestManualCardDataSync(int time, int tone, int option, out CARD_DATA data, out int opStatus)
        {
            CARD_DATA c = new CARD_DATA();
            opStatus = 0;
            int ret = Wait(Keyed(Ask("manual", time, 7), option), ref opStatus, st => c = ReadCard(st, true));
            data = c;
            return ret;
        }

        /// <summary>
        /// The status of a manual entry: a keyed PAN (manual.pan) outside the lengths that option
        /// allows (bit 4 set: 14 to 21 digits, else 9 to 19) ends it with 0x83.
        /// </summary>
        private Task<byte> Keyed(Task<byte> asked, int option)
        {
            return asked?.ContinueWith(t =>
            {
                int n = file.Get("manual.pan").Length;
                bool fits = (option & 0x10) != 0 ? n >= 14 && n <= 21 : n >= 9 && n <= 19;
                return t.Result == OK && !fits ? ErrLength : t.Result;
            });
        }

        /// <summary>
        /// The card the cardholder swiped (card.track1..3) or keyed (manual.pan, manual.expiry):
        /// masked tracks come from the clear ones, encrypted fields from TripleDES under the KSN's
        /// data key.
        /// </summary>
        private CARD_DATA ReadCard(byte st, bool manual)
        {
            CARD_DATA c = new CARD_DATA { CardOperationStatus = st, SerialNumber = serial };
            if (st == OK)
            {
                string t1 = manual ? "" : file.Get("card.track1");
                string t2 = manual ? ";" + file.Get("manual.pan") + "=" + file.Get("manual.expiry") + "?" : file.Get("card.track2");
                string t3 = manual ? "" : file.Get("card.track3");
                byte[] k = NextKsn();
                byte[] key = Crypto.DataKey(TestKey, k);
                string p = PanOf(t1, t2);
                c.CardStatus = (byte)(t1.Length + t2.Length + t3.Length > 0 ? 0 : 1);
                c.CardType = (byte)(p.Length > 0 && (t1.StartsWith("%B") || t2.StartsWith(";")) ? 1 : 0);
                c.Track1Status = (byte)file.Int("card.track1_status", t1.Length > 0 ? 0 : 1);
                c.Track2Status = (byte)file.Int("card.track2_status", t2.Length > 0 ? 0 : 1);
                c.Track3Status = (byte)file.Int("card.track3_status", t3.Length > 0 ? 0 : 1);
                c.Track1 = Mask(t1);
                c.Track2 = Mask(t2);
                c.Track3 = Mask(t3);
                c.EncTrack1 = Bytes.Hex(Encrypt(key, Crypto.Ascii(t1)));
                c.EncTrack2 = Bytes.Hex(Encrypt(key, Crypto.Ascii(t2)));
                c.EncTrack3 = Bytes.Hex(Encrypt(key, Crypto.Ascii(t3)));
                byte[] mp = manual ? new byte[0] : file.Has("card.magneprint") ? file.Hex("card.magneprint") : Crypto.Sha1(Crypto.Ascii(t1 + t2 + t3));
                c.EncMP = Bytes.Hex(Encrypt(key, mp));
                c.MPSTS = manual ? "" : file.Get("card.magneprint_status", "00000000");
                c.KSN = Bytes.Hex(k);
                c.PANInfo = Bytes.Hex(Encrypt(key, Crypto.Ascii(p)));
                c.CBCMAC = Bytes.Hex(Crypto.Mac(key, Bytes.FromHex(c.EncTrack1 + c.EncTrack2 + c.EncTrack3)));
                c.PAN = MaskPan(p);
                string[] t1f = t1.Split('^');
                string exp = t2.Contains("=") ? t2.Substring(t2.IndexOf('=') + 1) : t1f.Length > 2 ? t1f[2] : "";
                c.ExpDate = exp.Length >= 4 ? exp.Substring(0, 4) : "";
                if (t1f.Length > 1)
                {
                    string[] name = t1f[1].Split('/');
                    c.LastName = name[0].Trim();
                    string[] rest = name.Length > 1 ? name[1].Trim().Split(' ') : new string[0];
                    c.FirstName = rest.Length > 0 ? rest[0] : "";
                    c.MiddleName = rest.Length > 1 ? rest[1] : "";
                }
                c.EncodeType = c.CardType == 1 ? 0 : 4;
                c.TLVPayload = Bytes.Hex(Bytes.Cat(Bytes.Tlv("DFDF25", serial), Bytes.Tlv("DFDF50", k),
                    Bytes.Tlv("DFDF37", c.EncTrack1), Bytes.Tlv("DFDF39", c.EncTrack2), Bytes.Tlv("DFDF3B", c.EncTrack3),
                    Bytes.Tlv("DFDF3C", c.EncMP), Bytes.Tlv("DFDF4D", Crypto.Ascii(c.Track2))));
                lock (sync)
                {
                    if (p.Length > 0)
                    {
                        pan = p;
                        sessionState |= 0x04;
                    }
                    sessionState |= 0x08;
                }
            }
            lastCard = c;
            status = st;
            return c;
        }

        /// <summary>key=value fields; OperationStatus in decimal, the other status bytes in hex.</summary>
        private static string CardString(CARD_DATA c, string d)
        {
            return string.Join(d, new[] { "OperationStatus=" + c.CardOperationStatus, "CardStatus=" + c.CardStatus.ToString("X2"), "CardType=" + c.CardType.ToString("X2"),
                "Track1Status=" + c.Track1Status.ToString("X2"), "Track2Status=" + c.Track2Status.ToString("X2"), "Track3Status=" + c.Track3Status.ToString("X2"),
                "Track1=" + c.Track1, "Track2=" + c.Track2, "Track3=" + c.Track3, "EncTrack1=" + c.EncTrack1, "EncTrack2=" + c.EncTrack2, "EncTrack3=" + c.EncTrack3,
                "EncMP=" + c.EncMP, "MPSTS=" + c.MPSTS, "KSN=" + c.KSN, "SerialNumber=" + c.SerialNumber, "PANInfo=" + c.PANInfo, "CBCMAC=" + c.CBCMAC });
        }

        internal static string PanOf(string t1, string t2)
        {
            if (t2.StartsWith(";") && t2.Contains("="))
                return t2.Substring(1, t2.IndexOf('=') - 1);
            if (t1.StartsWith("%B") && t1.Contains("^"))
                return t1.Substring(2, t1.IndexOf('^') - 2);
            return "";
        }

        internal static string MaskPan(string p)
        {
            return p.Length < 11 ? p : p.Substring(0, 6) + new string('0', p.Length - 10) + p.Substring(p.Length - 4);
        }

        /// <summary>The PAN keeps its first 6 and last 4 digits, the name and expiry stay, the rest becomes 0.</summary>
        private static string Mask(string t)
        {
            if (t.Length == 0)
                return "";
            StringBuilder sb = new StringBuilder(t);
            int panStart = t.StartsWith("%B") ? 2 : 1;
            int panEnd = t.IndexOfAny(new[] { '^', '=' });
            if (panEnd < 0)
                return new string('0', t.Length);
            for (int i = panStart + 6; i < panEnd - 4; i++)
                sb[i] = '0';
            int exp = t.StartsWith("%B") ? t.IndexOf('^', panEnd + 1) + 1 : panEnd + 1;
            for (int i = exp + 4; i > 4 && i < t.Length - 1; i++)
                sb[i] = '0';
            return sb.ToString();
        }

        public CARD_DATA_INFO getCardDataInfo()
        {
            return new CARD_DATA_INFO { KSN = lastCard.KSN, SerialNumber = lastCard.SerialNumber };
        }

        public int getEncodeType() { return lastCard.EncodeType; }
        public int getTrack1DecodeStatus() { return lastCard.Track1Status; }
        public int getTrack2DecodeStatus() { return lastCard.Track2Status; }
        public int getTrack3DecodeStatus() { return lastCard.Track3Status; }
        public string getTrack1() { return lastCard.EncTrack1; }
        public string getTrack2() { return lastCard.EncTrack2; }
        public string getTrack3() { return lastCard.EncTrack3; }
        public string getTrack1Masked() { return lastCard.Track1; }
        public string getTrack2Masked() { return lastCard.Track2; }
        public string getTrack3Masked() { return lastCard.Track3; }
        public string getMaskedTracks() { return lastCard.Track1 + lastCard.Track2 + lastCard.Track3; }
        public string getPAN() { return lastCard.PAN; }
        public string getMagnePrint() { return lastCard.EncMP; }
        public string getMagnePrintStatus() { return lastCard.MPSTS; }
        public string getExpDate() { return lastCard.ExpDate; }
        public string getFirstName() { return lastCard.FirstName; }
        public string getMiddleName() { return lastCard.MiddleName; }
        public string getLastName() { return lastCard.LastName; }
        public string getTLVPayload() { return lastCard.TLVPayload; }

        #endregion

        #region Amount and PIN

        /// <summary>A PAN of 8 to 19 digits; refused with 0x84 when the card's own PAN is known.</summary>
        public int setPAN(string p)
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            if (p == null || p.Length < 8 || p.Length > 19 || !p.All(char.IsDigit))
                return Fail(RetRefused, ErrData);
            lock (sync)
            {
                if ((sessionState & 0x04) != 0)
                    return Fail(RetRefused, ErrPANExists);
                pan = p;
                sessionState |= 0x02;
            }
            status = OK;
            return RetOK;
        }

        /// <summary>An amount such as "1,234.56"; the type byte is kept by the caller's protocol only.</summary>
        public int setAmount(int type, string amountText, ref int opStatus)
        {
            decimal value;
            if (!opened)
            {
                opStatus = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            if (!decimal.TryParse(amountText, NumberStyles.Number, CultureInfo.InvariantCulture, out value) || value < 0)
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            lock (sync)
            {
                amount = value.ToString("0.00", CultureInfo.InvariantCulture);
                sessionState |= 0x01;
            }
            opStatus = status = OK;
            return RetOK;
        }

        public int requestPIN(int time, byte mode, byte minLen, byte maxLen, int tone, byte option, string delimiter)
        {
            if (opened && (minLen < 4 || maxLen > 12 || minLen > maxLen))
                return Fail(RetRefused, ErrData);
            return Then(Ask("pin", time, 3), st =>
            {
                PIN_DATA p = EnterPin(st, pan);
                onPinRequestComplete?.Invoke(p);
            });
        }

        public int requestPINSync(int time, int mode, int minLen, int maxLen, int tone, int option, ref PIN_DATA data, ref int opStatus)
        {
            if (opened && (minLen < 4 || maxLen > 12 || minLen > maxLen))
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            PIN_DATA p = data;
            int ret = Wait(Ask("pin", time, 3), ref opStatus, st => p = EnterPin(st, pan));
            data = p;
            return ret;
        }

        /// <summary>As requestPIN, with the PAN (12 digits) given with the request.</summary>
        public int requestPINExt(int time, int mode, int minLen, int maxLen, int tone, int option, string panDigits, string delimiter)
        {
            if (opened && (minLen < 4 || maxLen > 12 || minLen > maxLen || panDigits == null || !panDigits.All(char.IsDigit)))
                return Fail(RetRefused, ErrData);
            return Then(Ask("pin", time, 3), st =>
            {
                PIN_DATA p = EnterPin(st, panDigits + "0");
                onPinRequestComplete?.Invoke(p);
            });
        }

        /// <summary>The PIN typed (pin.digits) as an ISO format 0 block, TripleDES under the KSN's data key.</summary>
        private PIN_DATA EnterPin(byte st, string forPan)
        {
            PIN_DATA p = new PIN_DATA { OpStatus = st };
            if (st == OK)
            {
                byte[] k = NextKsn();
                p.KSN = Bytes.Hex(k);
                p.EPB = Bytes.Hex(Crypto.Tdes(Crypto.DataKey(TestKey, k), Crypto.PinBlock(file.Get("pin.digits", "1234"), forPan), true, false));
            }
            lastPin = p;
            status = st;
            return p;
        }

        public PIN_DATA getPINData() { return lastPin; }
        public string getPINKSN() { return lastPin.KSN; }
        public string getEPB() { return lastPin.EPB; }

        #endregion

        #region Keys and display

        public int confirmAmount(int time, int pinmode)
        {
            if (opened && amount.Length == 0)
                return Fail(RetRefused, ErrData);
            return Then(Ask("confirm_amount", time, 4), st => onKeyInput?.Invoke(st, Key(st, "key.confirm_amount", 0x72)));
        }

        public int confirmAmountSync(int time, int pinmode, ref byte key, ref int opStatus)
        {
            if (opened && amount.Length == 0)
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            byte k = 0;
            int ret = Wait(Ask("confirm_amount", time, 4), ref opStatus, st => k = Key(st, "key.confirm_amount", 0x72));
            key = k;
            return ret;
        }

        public int selectCreditDebit(int time, int pinmode)
        {
            return Then(Ask("credit_debit", time, 4), st => onKeyInput?.Invoke(st, Key(st, "key.credit_debit", 0x71)));
        }

        public int selectCreditDebitSync(int time, int pinmode, ref byte key, ref int opStatus)
        {
            byte k = 0;
            int ret = Wait(Ask("credit_debit", time, 4), ref opStatus, st => k = Key(st, "key.credit_debit", 0x71));
            key = k;
            return ret;
        }

        /// <summary>Message 255 shows the user-defined block sent with sendBigBlockData(6, ...).</summary>
        public int requestResponse(int time, int message, int keyMask, int tone)
        {
            if (opened && message == 0xFF && !bigBlocks.ContainsKey(6))
                return Fail(RetRefused, ErrData);
            return Then(Ask("response", time, 4), st => onKeyInput?.Invoke(st, Key(st, "key.response", 0x78)));
        }

        public int requestResponseSync(int time, int message, int keyMask, int tone, ref byte key, ref int opStatus)
        {
            if (opened && message == 0xFF && !bigBlocks.ContainsKey(6))
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            byte k = 0;
            int ret = Wait(Ask("response", time, 4), ref opStatus, st => k = Key(st, "key.response", 0x78));
            key = k;
            return ret;
        }

        private byte Key(byte st, string key, byte def)
        {
            status = st;
            return st == OK ? file.Key(key, def) : (byte)0;
        }

        /// <summary>Type 6 holds user response messages, type 7 user display messages: [count][records].</summary>
        public int sendBigBlockData(int type, byte[] data, ref int opStatus)
        {
            if (!opened)
            {
                opStatus = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            if ((type != 6 && type != 7) || data == null || data.Length < 2 || data[0] == 0)
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            bigBlocks[type] = data;
            opStatus = status = OK;
            return RetOK;
        }

        /// <summary>Shows a message for time seconds, then raises onDisplayRequestComplete.</summary>
        public int setDisplayMessage(int time, int message, ref int opStatus)
        {
            Task<byte> shown = Show(time, message);
            opStatus = status;
            return Then(shown, st => onDisplayRequestComplete?.Invoke(st));
        }

        public int setDisplayMessageSync(int time, int message, ref int opStatus)
        {
            return Wait(Show(time, message), ref opStatus, st => { });
        }

        private Task<byte> Show(int time, int message)
        {
            if (opened && message == 0xFF && !bigBlocks.ContainsKey(7))
            {
                status = ErrData;
                return null;
            }
            if (!opened)
            {
                status = NoDevice;
                return null;
            }
            CancellationTokenSource cts = Claim(true);
            if (cts == null)
                return null;
            SetState(5);
            return Task.Run(async () =>
            {
                byte st = OK;
                try
                {
                    await Task.Delay(Math.Max(Ms(time), 10), cts.Token);
                }
                catch (OperationCanceledException)
                {
                    st = superseded.Contains(cts) ? OK : HostCancel;
                }
                lock (sync)
                {
                    if (pending == cts)
                        pending = null;
                }
                if (st == HostCancel || deviceState == 5)
                    SetState(0);
                return st;
            });
        }

        #endregion

        #region Signature, data entry, menu, tip

        public int requestSignature(int time, int tone, int option)
        {
            return Then(Ask("signature", time, 8), st => onSignatureArrived?.Invoke(st, st == OK ? Signature() : null));
        }

        public int requestSignatureSync(int time, int tone, int option, ref SIG_DATA data, ref int opStatus)
        {
            SIG_DATA s = new SIG_DATA();
            int ret = Wait(Ask("signature", time, 8), ref opStatus, st =>
            {
                s.OpStatus = st;
                s.Data = st == OK ? Signature() : new byte[0];
                s.Sig_Length = s.Data.Length;
            });
            data = s;
            return ret;
        }

        /// <summary>
        /// signature.strokes: strokes separated by ';', points by spaces, "x,y" each. Sent as
        /// x,y byte pairs; a pair with y = 0xFF lifts the pen.
        /// </summary>
        internal byte[] Signature()
        {
            var bytes = new System.Collections.Generic.List<byte>();
            foreach (string stroke in file.Get("signature.strokes").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (string point in stroke.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] xy = point.Split(',');
                    byte x, y;
                    if (xy.Length == 2 && byte.TryParse(xy[0], out x) && byte.TryParse(xy[1], out y) && y != 0xFF)
                    {
                        bytes.Add(x);
                        bytes.Add(y);
                    }
                }
                bytes.Add(0);
                bytes.Add(0xFF);
            }
            return bytes.ToArray();
        }

        public int requestUserDataEntry(int time, int mode, int tone, ref int opStatus)
        {
            Task<byte> asked = Ask("user_data", time, 9);
            opStatus = status;
            return Then(asked, st => onUserDataEntry?.Invoke(UserData(st, mode)));
        }

        public int requestUserDataEntrySync(int time, int mode, int tone, ref USER_ENTRY_DATA data, ref int opStatus)
        {
            USER_ENTRY_DATA u = data;
            int ret = Wait(Ask("user_data", time, 9), ref opStatus, st => u = UserData(st, mode));
            data = u;
            return ret;
        }

        /// <summary>The digits typed (user_data.&lt;mode&gt; or user_data.value), TripleDES under the KSN's data key.</summary>
        private USER_ENTRY_DATA UserData(byte st, int mode)
        {
            USER_ENTRY_DATA u = new USER_ENTRY_DATA { OpStatus = st };
            if (st == OK)
            {
                byte[] k = NextKsn();
                u.MSRKsn = Bytes.Hex(k);
                u.EDB = Bytes.Hex(Encrypt(Crypto.DataKey(TestKey, k), Crypto.Ascii(file.Get("user_data." + mode, file.Get("user_data.value")))));
            }
            status = st;
            return u;
        }

        public int requestClearTextUserDataEntry(int time, int mode, int tone)
        {
            return Then(Ask("clear_text", time, 9), st => onClearTextUserDataEntry?.Invoke(ClearText(st, mode)));
        }

        public int requestClearTextUserDataEntrySync(int time, int mode, int tone, ref CLEAR_TEXT_USER_ENTRY_DATA data, ref int opStatus)
        {
            CLEAR_TEXT_USER_ENTRY_DATA c = data;
            int ret = Wait(Ask("clear_text", time, 9), ref opStatus, st => c = ClearText(st, mode));
            data = c;
            return ret;
        }

        private CLEAR_TEXT_USER_ENTRY_DATA ClearText(byte st, int mode)
        {
            status = st;
            return new CLEAR_TEXT_USER_ENTRY_DATA
            {
                OpStatus = st,
                UserDataMode = (byte)mode,
                Data = st == OK ? file.Get("clear_text." + mode, file.Get("clear_text.value")) : ""
            };
        }

        /// <summary>
        /// items: the menu entries as ASCII, separated by NUL, '|' or ','. The cardholder picks
        /// menu.item (1-based); onMenuItemSelected carries that number.
        /// </summary>
        public int getSelectedMenuItem(int time, int mode, int tone, byte[] items)
        {
            if (opened && (items == null || items.Length == 0))
                return Fail(RetRefused, ErrData);
            int count = opened ? Encoding.ASCII.GetString(items).Split(new[] { '\0', '|', ',' }, StringSplitOptions.RemoveEmptyEntries).Length : 0;
            return Then(Ask("menu", time, 4), st =>
            {
                int item = file.Int("menu.item", 1);
                if (st == OK && (item < 1 || item > count))
                    st = Timeout;
                status = st;
                onMenuItemSelected?.Invoke(st, (byte)(st == OK ? item : 0));
            });
        }

        /// <summary>
        /// mode 0 tip, 1 cashback. The cardholder accepts the offered amount, or enters tip.amount
        /// (cents). onTipOrCashbackComplete carries [mode][amount n12][tip or cashback n12][total n12].
        /// </summary>
        public int requestTipOrCashback(int time, int mode, int tone, byte[] amountN12, byte[] tipOrCashback, byte[] taxRate, int option, int percent1, int percent2, int percent3, byte[] reserved)
        {
            if (opened && (amountN12 == null || amountN12.Length != 6 || tipOrCashback == null || tipOrCashback.Length != 6 || Bytes.FromN12(amountN12) < 0))
                return Fail(RetRefused, ErrData);
            return Then(Ask("tip", time, 4), st =>
            {
                byte[] data = null;
                if (st == OK)
                {
                    long a = Bytes.FromN12(amountN12);
                    long t = file.Has("tip.amount") ? file.Int("tip.amount", 0) : Math.Max(0, Bytes.FromN12(tipOrCashback));
                    data = Bytes.Cat(new[] { (byte)mode }, Bytes.N12(a), Bytes.N12(t), Bytes.N12(a + t));
                }
                status = st;
                onTipOrCashbackComplete?.Invoke(st, data);
            });
        }

        #endregion
    }
}
