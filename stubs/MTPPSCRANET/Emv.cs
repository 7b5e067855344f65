// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// the EMV transaction, EMV tags, CA public keys and the BIN table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MTPPSCRANET
{
    public partial class MTPPSCRA
    {
        // EMV transaction status (DFDF1A), as the host application reads it.
        private const byte EmvAccept = 0x00, EmvDecline = 0x01, EmvError = 0x02, EmvCancelledByHost = 0x10, EmvAmountNo = 0x11,
            EmvConfirmTimeout = 0x12, EmvConfirmCancel = 0x13, EmvPinTimeout = 0x1C, EmvPinCancel = 0x1D,
            EmvCardTimeout = 0x22, EmvCardCancel = 0x23;

        private class Transaction
        {
            public bool Sync;
            public int CardTypes, ConfirmTime, PinTime, Option, Type;
            public byte[] Amount, CashBack;
            public CancellationTokenSource Cancel = new CancellationTokenSource();
            public TaskCompletionSource<byte[]> Arqc = new TaskCompletionSource<byte[]>();
            public TaskCompletionSource<byte[]> Done = new TaskCompletionSource<byte[]>();
            public TaskCompletionSource<byte[]> Reply;
            public TaskCompletionSource<bool> Bypass = new TaskCompletionSource<bool>();
            public bool WaitingForPin;
        }

        private Transaction txn;
        private readonly Dictionary<string, Dictionary<string, byte[]>> emvTags = new Dictionary<string, Dictionary<string, byte[]>>();
        private readonly List<byte[]> caKeys = new List<byte[]>();
        private byte[] binTable = new byte[36];
        private byte binFill;
        private int atc;

        #region Smart card transaction

        /// <summary>
        /// Starts an EMV transaction. cardTypes: 1 MSR, 2 chip, 4 contactless. option: bit 0
        /// bypass PIN, bit 1 force online, bit 2 auto approve. reserved[29..34]: a tip (n12), added
        /// to the amount authorised. The cardholder events follow
        /// (onEMVCardholderStateChanged); an online transaction raises onEMVDataComplete with the
        /// ARQC, and after sendAcquirerResponse (or at once, offline) onEMVTransactionComplete
        /// with the batch data.
        /// </summary>
        public int requestSmartCard(int cardTypes, int confirmTime, int pinTime, int tone, int option, byte[] amountN12, int transactionType, byte[] cashBack, byte[] reserved)
        {
            return StartTransaction(false, cardTypes, confirmTime, pinTime, option, amountN12, transactionType, cashBack, reserved);
        }

        public int requestSmartCardSync(int cardTypes, int confirmTime, int pinTime, int tone, int option, byte[] amountN12, int transactionType, byte[] cashBack, byte[] reserved, ref ACQUIRER_DATA data, ref int opStatus)
        {
            int ret = StartTransaction(true, cardTypes, confirmTime, pinTime, option, amountN12, transactionType, cashBack, reserved);
            if (ret != RetOK)
            {
                opStatus = status;
                return ret;
            }
            Transaction t = txn;
            Task<byte[]> first = Task.WhenAny(t.Arqc.Task, t.Done.Task).GetAwaiter().GetResult();
            byte[] msg = first.GetAwaiter().GetResult();
            data = new ACQUIRER_DATA { OpStatus = OK, Value = msg, Length = msg.Length };
            opStatus = status = OK;
            return RetOK;
        }

        private int StartTransaction(bool isSync, int cardTypes, int confirmTime, int pinTime, int option, byte[] amountN12, int transactionType, byte[] cashBack, byte[] reserved)
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            if (cardTypes < 1 || cardTypes > 7 || amountN12 == null || amountN12.Length != 6 || cashBack == null || cashBack.Length != 6
                || Bytes.FromN12(amountN12) < 0 || Bytes.FromN12(cashBack) < 0)
                return Fail(RetRefused, ErrData);
            long tip = reserved != null && reserved.Length >= 35 ? Bytes.FromN12(Bytes.Sub(reserved, 29, 6)) : 0;
            if (tip > 0)
                amountN12 = Bytes.N12(Bytes.FromN12(amountN12) + tip);
            Transaction t = new Transaction { Sync = isSync, CardTypes = cardTypes, ConfirmTime = confirmTime, PinTime = pinTime, Option = option, Type = transactionType & 0xFF, Amount = amountN12, CashBack = cashBack };
            if (txn != null && !txn.Done.Task.IsCompleted)
                return Fail(RetRefused, ErrNotIdle);
            if (Claim(false, t.Cancel) == null)
                return RetRefused;
            txn = t;
            SetState(12);
            Task.Run(() => RunTransaction(t));
            return RetOK;
        }

        private async Task RunTransaction(Transaction t)
        {
            byte result;
            try
            {
                result = await Transact(t);
            }
            catch (OperationCanceledException)
            {
                result = EmvCancelledByHost;
            }
            lock (sync)
            {
                if (pending == t.Cancel)
                    pending = null;
            }
            if (result != 0xFF)
                Finish(t, result, null, null);
        }

        /// <summary>One step of the cardholder: returns OK, UserCancel or Timeout from "kind.result".</summary>
        private async Task<byte> Step(Transaction t, string kind, int seconds)
        {
            // Each cardholder step in this stub only waits a fixed delay, or the step's timeout
            // when the "kind.result" setting says timeout. The outcome (ok, cancel, timeout or no)
            // comes from that setting. The PIN pad instead waits for what the cardholder actually
            // does at the device.
            string r = file.Get(kind + ".result", "ok").ToLowerInvariant();
            await Task.Delay(r == "timeout" ? Ms(Math.Max(seconds, 1)) : Delay, t.Cancel.Token);
            return r == "cancel" ? UserCancel : r == "timeout" ? Timeout : r == "no" ? (byte)0x10 : OK;
        }

        /// <summary>Raises onEMVCardholderStateChanged, in turn with the device's other events.</summary>
        private void Cardholder(byte state)
        {
            Later(0, () => onEMVCardholderStateChanged?.Invoke(state));
        }

        /// <summary>Returns the final status, or 0xFF when the batch has already been sent.</summary>
        private async Task<byte> Transact(Transaction t)
        {
            // Which card is presented (magnetic stripe, contactless or chip) comes from the
            // "smartcard.card" setting in this stub, unlike the PIN pad, which reads whatever card
            // the cardholder inserts, swipes or taps. The same holds for the card data, the CVM
            // and the decision read below, which also come from settings.
            string kind = file.Get("smartcard.card", "chip").ToLowerInvariant();
            int presented = kind == "msr" ? 1 : kind == "contactless" ? 4 : 2;
            byte st = await Step(t, "smartcard", 30);
            if ((t.CardTypes & presented) == 0 && st == OK)
            {
                await Task.Delay(Ms(30), t.Cancel.Token);
                st = Timeout;
            }
            if (st != OK)
                return st == UserCancel ? EmvCardCancel : EmvCardTimeout;

            if (t.ConfirmTime > 0)
            {
                Cardholder((byte)EMVCardholderState.WAITING_FOR_AMOUNT_CONFIRMATION);
                st = await Step(t, "confirm_amount", t.ConfirmTime);
                if (st != OK)
                    return st == UserCancel ? EmvConfirmCancel : st == Timeout ? EmvConfirmTimeout : EmvAmountNo;
                Cardholder((byte)EMVCardholderState.AMOUNT_CONFIRMED);
            }

            string track2 = presented == 1 ? file.Get("card.track2") : "";
            string cardPan = presented == 1 ? PanOf(file.Get("card.track1"), track2) : file.Get("icc.pan");
            string cvm = presented == 1 ? file.Get("card.cvm", "signature") : file.Get("icc.cvm", "pin");
            byte[] pinData = null;
            if (cvm == "pin" && (t.Option & (int)UserInterface.ePINEntryControl.ePINEntryControl_Bypass) == 0)
            {
                Cardholder((byte)(presented == 1 ? EMVCardholderState.WAITING_FOR_PIN_MSR : EMVCardholderState.WAITING_FOR_PIN));
                t.WaitingForPin = true;
                Task<byte> typed = Step(t, "pin", t.PinTime);
                Task first = await Task.WhenAny(typed, t.Bypass.Task);
                t.WaitingForPin = false;
                if (first == typed)
                {
                    st = await typed;
                    if (st != OK)
                        return st == UserCancel ? EmvPinCancel : EmvPinTimeout;
                    PIN_DATA p = EnterPin(OK, cardPan);
                    pinData = Bytes.Cat(Bytes.Tlv("DFDF41", p.KSN), Bytes.Tlv("99", p.EPB));
                }
                Cardholder((byte)(presented == 1 ? EMVCardholderState.PIN_ENTERED_MSR : EMVCardholderState.PIN_ENTERED));
            }

            byte[] k = NextKsn();
            byte[] key = Crypto.DataKey(TestKey, k);
            byte[] cardTags = CardTags(t, presented, cardPan, track2, key, k);
            string decision = file.Get("icc.decision", "online").ToLowerInvariant();
            bool online = (t.Option & (int)UserInterface.ePINEntryControl.ePINEntryControl_ONLINE) != 0 || presented == 1 || (decision == "online" && (t.Option & (int)UserInterface.ePINEntryControl.ePINEntryControl_AUTOAPPROVE) == 0);
            if (!online)
            {
                bool approve = decision == "approve" || (t.Option & (int)UserInterface.ePINEntryControl.ePINEntryControl_AUTOAPPROVE) != 0;
                await Signature(t, approve, cvm);
                Finish(t, approve ? EmvAccept : EmvDecline, Bytes.Cat(cardTags, Bytes.Tlv("8A", Crypto.Ascii(approve ? "Y1" : "Z1"))), cvm);
                return 0xFF;
            }

            byte[] tvr = Bytes.FromHex(file.Get("icc.tvr", "0000008000"));
            byte[] cryptogram = Crypto.Mac(key, Bytes.Cat(t.Amount, t.CashBack, tvr, Bytes.FromHex(Atc())));
            byte[] arqc70 = Bytes.Tlv("70", Bytes.Cat(cardTags, Bytes.Tlv("9F26", cryptogram), Bytes.Tlv("9F27", "80"),
                pinData == null ? null : Bytes.Tlv("F5", pinData),
                Bytes.Tlv("F1", Bytes.Cat(Bytes.Tlv("DFDF1A", "00"), Bytes.Tlv("DFDF1B", "00")))));
            t.Reply = new TaskCompletionSource<byte[]>();
            byte[] arqc = Frame(k, arqc70, true);
            t.Arqc.TrySetResult(arqc);
            SetState(12);
            if (!t.Sync)
                Later(0, () => onEMVDataComplete?.Invoke(OK, arqc));

            Task timeout = Task.Delay(Ms(file.Int("host_timeout", 60)), t.Cancel.Token);
            if (await Task.WhenAny(t.Reply.Task, timeout) != t.Reply.Task)
            {
                await timeout;
                Finish(t, EmvError, Bytes.Cat(cardTags, Bytes.Tlv("9F27", "00")), cvm);
                return 0xFF;
            }
            bool hasMac;
            byte[] reply = t.Reply.Task.Result;
            byte[] f9 = Bytes.Unframe(reply, reply.Length, out hasMac);
            byte[] code = f9 == null ? null : Bytes.Find(f9, "8A");
            byte[] replySerial = f9 == null ? null : Bytes.Find(f9, "DFDF25");
            if (code == null || (replySerial != null && Bytes.Hex(replySerial) != serial) || (!hasMac && file.Int("require_arpc_mac", 0) == 1))
            {
                Finish(t, EmvError, Bytes.Cat(cardTags, Bytes.Tlv("9F27", "00")), cvm, hasMac);
                return 0xFF;
            }
            bool approved = Bytes.Hex(code) == "3030";
            await Signature(t, approved, cvm);
            byte[] tc = Crypto.Mac(key, Bytes.Cat(cryptogram, code));
            Finish(t, approved ? EmvAccept : EmvDecline, Bytes.Cat(cardTags, Bytes.Tlv("8A", code), Bytes.Tlv("9F26", tc), Bytes.Tlv("9F27", approved ? "40" : "00")), cvm, hasMac);
            return 0xFF;
        }

        private async Task Signature(Transaction t, bool approved, string cvm)
        {
            if (!approved || cvm != "signature")
                return;
            Cardholder((byte)EMVCardholderState.WAITING_FOR_SIGNATURE);
            await Step(t, "signature", 30);
            Cardholder((byte)EMVCardholderState.SIGNATURE_CAPTURED);
        }

        private string Atc()
        {
            return (atc & 0xFFFF).ToString("X4");
        }

        /// <summary>The clear EMV tags of the presented card and of this transaction.</summary>
        private byte[] CardTags(Transaction t, int presented, string cardPan, string track2, byte[] key, byte[] k)
        {
            atc = (atc == 0 ? file.Int("icc.atc", 1) : atc + 1);
            string expiry = presented == 1 ? (track2.Contains("=") ? track2.Substring(track2.IndexOf('=') + 1, 4) + "31" : "") : file.Get("icc.expiry", "251231");
            DateTime now = DateTime.Now;
            string t2eq = file.Get("icc.track2", cardPan + "D" + (expiry.Length >= 4 ? expiry.Substring(0, 4) : "0000") + "201");
            byte[] msr = presented != 1 ? null : Bytes.Tlv("F4", Bytes.Cat(Bytes.Tlv("DFDF50", k), Bytes.Tlv("DFDF51", "01"),
                Bytes.Tlv("DFDF37", Encrypt(key, Crypto.Ascii(file.Get("card.track1")))), Bytes.Tlv("DFDF39", Encrypt(key, Crypto.Ascii(track2)))));
            return Bytes.Cat(
                Bytes.Tlv("5A", Bytes.FromHex(cardPan.Length % 2 == 0 ? cardPan : cardPan + "F")),
                Bytes.Tlv("5F24", expiry),
                presented == 1 ? null : Bytes.Tlv("57", Bytes.FromHex(t2eq.Length % 2 == 0 ? t2eq : t2eq + "F")),
                presented == 1 ? null : Bytes.Tlv("5F34", file.Get("icc.pan_sequence", "01")),
                presented == 1 ? null : Bytes.Tlv("84", file.Get("icc.aid", "A0000000031010")),
                presented == 1 ? null : Bytes.Tlv("50", Crypto.Ascii(file.Get("icc.label", "CREDIT"))),
                presented == 1 ? null : Bytes.Tlv("82", file.Get("icc.aip", "1800")),
                Bytes.Tlv("9F02", t.Amount), Bytes.Tlv("9F03", t.CashBack), Bytes.Tlv("9C", new[] { (byte)t.Type }),
                Bytes.Tlv("9A", now.ToString("yyMMdd")), Bytes.Tlv("9F21", now.ToString("HHmmss")),
                Bytes.Tlv("5F2A", file.Get("currency_code", "0840")), Bytes.Tlv("9F1A", file.Get("country_code", "0840")),
                Bytes.Tlv("95", file.Get("icc.tvr", "0000008000")), Bytes.Tlv("9F36", Atc()),
                Bytes.Tlv("9F37", Bytes.Sub(Crypto.Sha1(k), 0, 4)),
                msr,
                Bytes.Tlv("DFDF52", new[] { (byte)presented }));
        }

        /// <summary>
        /// The frame the device sends: 2-byte length, F9 { KSN, output path, serial, FA { content } },
        /// then (with a MAC) zero padding to 8 bytes and the first 4 bytes of the TripleDES MAC.
        /// </summary>
        private byte[] Frame(byte[] k, byte[] content, bool mac)
        {
            byte[] f9 = Bytes.Tlv("F9", Bytes.Cat(k == null ? null : Bytes.Tlv("DFDF54", k), Bytes.Tlv("DFDF55", "82"),
                Bytes.Tlv("DFDF25", serial), content == null ? null : Bytes.Tlv("FA", content)));
            byte[] framed = Bytes.Cat(new[] { (byte)(f9.Length >> 8), (byte)f9.Length }, f9);
            if (!mac)
                return framed;
            byte[] padded = Crypto.Pad(framed);
            return Bytes.Cat(padded, Bytes.Sub(Crypto.Mac(Crypto.DataKey(TestKey, k ?? ksn), padded), 0, 4));
        }

        /// <summary>
        /// Ends the transaction with FA { F0 { F1 { DFDF1A status, DFDF1B 00 }, F2 { batch tags },
        /// F7 { merchant tags }, DFDF52 card type } }, and raises onEMVTransactionComplete. An error
        /// after the ARQC went out (no or a bad acquirer reply) sends the tags as reversal data, F3.
        /// </summary>
        private void Finish(Transaction t, byte result, byte[] batchTags, string cvm, bool mac = true)
        {
            byte[] k = (byte[])ksn.Clone();
            List<KeyValuePair<string, byte[]>> tags = batchTags == null ? null : Bytes.ParseTlv(batchTags);
            Func<string, byte[]> tag = name => tags?.Where(x => x.Key == name).Select(x => Bytes.Tlv(x.Key, x.Value)).FirstOrDefault();
            byte[] sig = result == EmvAccept && cvm == "signature" ? Bytes.Cat(Bytes.Tlv("DFDF40", "01"), Bytes.Tlv("DFDF3E", Signature())) : null;
            byte[] f0 = Bytes.Tlv("F0", Bytes.Cat(
                Bytes.Tlv("F1", Bytes.Cat(Bytes.Tlv("DFDF1A", new[] { result }), Bytes.Tlv("DFDF1B", "00"))),
                batchTags == null ? null : Bytes.Tlv(result == EmvError ? "F3" : "F2", Bytes.Cat(batchTags, sig)),
                batchTags == null ? null : Bytes.Tlv("F7", Bytes.Cat(tag("9F02"), tag("9F03"), tag("5F2A"), tag("9A"), tag("9F21"), tag("9C"))),
                tag("DFDF52")));
            byte[] batch = Frame(k, f0, mac);
            lock (sync)
            {
                amount = pan = "";
                sessionState = 0;
            }
            SetState(0);
            t.Arqc.TrySetResult(batch);
            t.Done.TrySetResult(batch);
            if (!t.Sync)
                Later(0, () => onEMVTransactionComplete?.Invoke(OK, batch));
        }

        /// <summary>
        /// The host's answer to the ARQC: the frame F9 { [DFDF54 KSN] [DFDF55] DFDF25 serial, FA { 70 { 8A code } } },
        /// with or without the padded MAC tail. 8A = 3030 approves, any other code declines.
        /// </summary>
        public int sendAcquirerResponse(byte[] data, int length)
        {
            Transaction t = AcceptReply(data, length);
            return t == null ? (status == NoDevice ? RetNoDevice : RetRefused) : RetOK;
        }

        public int sendAcquirerResponseSync(byte[] data, int length, ref EMV_DATA result, ref int opStatus)
        {
            Transaction t = AcceptReply(data, length);
            if (t == null)
            {
                opStatus = status;
                return status == NoDevice ? RetNoDevice : RetRefused;
            }
            byte[] batch = t.Done.Task.GetAwaiter().GetResult();
            result = new EMV_DATA { OpStatus = OK, Data = batch, Length = batch.Length };
            opStatus = status = OK;
            return RetOK;
        }

        private Transaction AcceptReply(byte[] data, int length)
        {
            if (!opened)
            {
                status = NoDevice;
                return null;
            }
            Transaction t = txn;
            bool hasMac;
            if (t == null || t.Reply == null || t.Reply.Task.IsCompleted)
            {
                status = ErrNotIdle;
                return null;
            }
            if (Bytes.Unframe(data, length, out hasMac) == null)
            {
                status = ErrData;
                return null;
            }
            status = OK;
            t.Reply.TrySetResult(Bytes.Sub(data, 0, length));
            return t;
        }

        /// <summary>Skips the PIN while the transaction waits for it.</summary>
        public int requestBypassPINCommand()
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            Transaction t = txn;
            if (t == null || !t.WaitingForPin)
                return Fail(RetRefused, ErrNotIdle);
            t.Bypass.TrySetResult(true);
            status = OK;
            return RetOK;
        }

        #endregion

        #region EMV tags

        /// <summary>
        /// tagType: 0 reader, 0x80 + n application slot n, 0xC0 + n dynamic reader limits slot n.
        /// operation: 0, 2, 6 read the given tags; 1, 3, 8 read all. data is the framed message
        /// (or the bare tags). Raises onEMVTagsComplete with the framed reply, or (0, null) when
        /// none of the tags is there.
        /// </summary>
        public int requestGetEMVTags(int tagType, int operation, byte[] data, int length, byte database, byte option, byte[] dol)
        {
            byte[] reply;
            int ret = Tags(false, tagType, operation, data, length, database, out reply);
            if (ret == RetOK)
                Later(Delay, () => onEMVTagsComplete?.Invoke(OK, reply));
            return ret;
        }

        /// <summary>operation 4, 5, 7 write the given TLVs; 0xFF restores the database's factory tags.</summary>
        public int requestSetEMVTags(int tagType, int operation, byte[] data, int length, byte database, byte option, byte[] dol)
        {
            byte[] reply;
            int ret = Tags(true, tagType, operation, data, length, database, out reply);
            if (ret == RetOK && operation != 0xFF)
                Later(Delay, () => onEMVTagsComplete?.Invoke(OK, reply));
            return ret;
        }

        public int requestGetEMVTagsSync(int tagType, int operation, byte[] data, int length, byte database, byte option, byte[] dol, ref EMV_DATA result, ref int opStatus)
        {
            byte[] reply;
            int ret = Tags(false, tagType, operation, data, length, database, out reply);
            result = new EMV_DATA { OpStatus = status == OK ? OK : (byte)status, Data = reply ?? new byte[0], Length = reply == null ? 0 : reply.Length };
            opStatus = status;
            return ret;
        }

        public int requestSetEMVTagsSync(int tagType, int operation, byte[] data, int length, byte database, byte option, byte[] dol, ref EMV_DATA result, ref int opStatus)
        {
            byte[] reply;
            int ret = Tags(true, tagType, operation, data, length, database, out reply);
            result = new EMV_DATA { OpStatus = (byte)status, Data = reply ?? new byte[0], Length = reply == null ? 0 : reply.Length };
            opStatus = status;
            return ret;
        }

        private Dictionary<string, byte[]> Store(int database, int tagType)
        {
            string name = database + "." + tagType;
            Dictionary<string, byte[]> s;
            if (!emvTags.TryGetValue(name, out s))
            {
                s = new Dictionary<string, byte[]>();
                string key = tagType < 0x80 ? "emv_reader_tags." + database : (tagType < 0xC0 ? "emv_app_tags." : "emv_drl_tags.") + database + "." + (tagType & 0x3F);
                foreach (var t in Bytes.ParseTlv(file.Hex(key)) ?? new List<KeyValuePair<string, byte[]>>())
                    s[t.Key] = t.Value;
                emvTags[name] = s;
            }
            return s;
        }

        private int Tags(bool set, int tagType, int operation, byte[] data, int length, byte database, out byte[] reply)
        {
            reply = null;
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            if (database > 4 || tagType < 0 || tagType > 0xFF || length < 0 || length > (data == null ? 0 : data.Length))
                return Fail(RetRefused, ErrLength);
            bool[] isSet = { false, false, false, false, true, true, false, true, false };
            if (set && operation == 0xFF)
            {
                foreach (string k in emvTags.Keys.Where(k => k.StartsWith(database + ".")).ToList())
                    emvTags.Remove(k);
                status = OK;
                return RetOK;
            }
            if (operation < 0 || operation > 8 || isSet[operation] != set)
                return Fail(RetRefused, ErrData);
            bool all = operation == 1 || operation == 3 || operation == 8;
            byte[] content = null;
            if (!all)
            {
                bool hasMac;
                byte[] f9 = data != null && length > 2 && data[2] == 0xF9 ? Bytes.Unframe(data, length, out hasMac) : null;
                if (f9 != null)
                {
                    byte[] s = Bytes.Find(f9, "DFDF25");
                    if (s != null && Bytes.Hex(s) != serial)
                        return Fail(RetRefused, ErrSecurity);
                    content = Bytes.Find(f9, "FA");
                }
                else if (data != null)
                    content = Bytes.Sub(data, 0, length);
                if (content == null || content.Length == 0)
                    return Fail(RetRefused, ErrData);
            }
            Dictionary<string, byte[]> store = Store(database, tagType);
            List<KeyValuePair<string, byte[]>> tlvs = content == null ? null : Bytes.ParseTlv(content);
            byte[] found;
            lock (sync)
            {
                if (set)
                {
                    if (tlvs == null || tlvs.Count == 0)
                        return Fail(RetRefused, ErrData);
                    foreach (var t in tlvs)
                        store[t.Key] = t.Value;
                    found = Bytes.Cat(tlvs.Select(t => Bytes.Tlv(t.Key, t.Value)).ToArray());
                }
                else
                {
                    IEnumerable<string> wanted = all ? store.Keys.ToList() : tlvs != null ? tlvs.Select(t => t.Key) : Bytes.ParseTags(content);
                    found = Bytes.Cat(wanted.Where(store.ContainsKey).Select(w => Bytes.Tlv(w, store[w])).ToArray());
                }
            }
            status = OK;
            reply = found.Length == 0 ? null : Frame(null, found, true);
            return RetOK;
        }

        #endregion

        #region CA public keys

        /// <summary>
        /// operation: 0 erase all, 1 erase a RID's keys, 2 erase one key, 3 add a key, 4 read one
        /// key, 0x0F read all (RID + index of each). data is the framed message whose FA holds
        /// DFDF3F (RID, RID + index, or the key record: RID, index, hash and key algorithm,
        /// modulus and exponent lengths, exponent, SHA-1 checksum, modulus). Reads raise
        /// onGetCAPublicKey with the framed reply, or (0, null) when the one key asked for is not
        /// there; with no keys, read all lists none.
        /// </summary>
        public int setCAPublicKey(int operation, byte[] data, int length)
        {
            byte[] reply;
            int ret = CAKey(operation, data, length, out reply);
            if (ret == RetOK && (operation == 4 || operation == 0x0F))
                Later(Delay, () => onGetCAPublicKey?.Invoke(OK, reply));
            return ret;
        }

        public int setCAPublicKeySync(int operation, byte[] data, int length, byte[] output, ref int outputLength, ref int opStatus)
        {
            byte[] reply;
            int ret = CAKey(operation, data, length, out reply);
            int n = reply == null || output == null ? 0 : Math.Min(reply.Length, Math.Min(output.Length, outputLength));
            if (n > 0)
                Buffer.BlockCopy(reply, 0, output, 0, n);
            outputLength = n;
            opStatus = status;
            return ret;
        }

        private int CAKey(int operation, byte[] data, int length, out byte[] reply)
        {
            reply = null;
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            byte[] key = null;
            if (operation >= 1 && operation <= 4)
            {
                bool hasMac;
                byte[] f9 = Bytes.Unframe(data, length, out hasMac);
                if (f9 == null)
                    return Fail(RetRefused, ErrLength);
                byte[] s = Bytes.Find(f9, "DFDF25");
                if (s != null && Bytes.Hex(s) != serial)
                    return Fail(RetRefused, ErrSecurity);
                key = Bytes.Find(f9, "DFDF3F");
                if (key == null || key.Length < (operation == 1 ? 5 : 6))
                    return Fail(RetRefused, ErrData);
            }
            else if (operation != 0 && operation != 0x0F)
                return Fail(RetRefused, ErrData);
            lock (sync)
            {
                switch (operation)
                {
                    case 0:
                        caKeys.Clear();
                        break;
                    case 1:
                        caKeys.RemoveAll(k => k.Take(5).SequenceEqual(key.Take(5)));
                        break;
                    case 2:
                        if (caKeys.RemoveAll(k => k.Take(6).SequenceEqual(key.Take(6))) == 0)
                            return Fail(RetRefused, ErrData);
                        break;
                    case 3:
                        if (key.Length < 30 || key.Length != 30 + key[9] + key[8])
                            return Fail(RetRefused, ErrLength);
                        byte[] check = Crypto.Sha1(Bytes.Cat(Bytes.Sub(key, 0, 6), Bytes.Sub(key, 30 + key[9], key[8]), Bytes.Sub(key, 10, key[9])));
                        if (file.Int("verify_ca_key_checksum", 1) == 1 && !check.SequenceEqual(Bytes.Sub(key, 10 + key[9], 20)))
                            return Fail(RetRefused, ErrData);
                        caKeys.RemoveAll(k => k.Take(6).SequenceEqual(key.Take(6)));
                        caKeys.Add(key);
                        break;
                    case 4:
                        byte[] one = caKeys.FirstOrDefault(k => k.Take(6).SequenceEqual(key.Take(6)));
                        reply = one == null ? null : Frame(null, Bytes.Tlv("DFDF3F", one), true);
                        break;
                    default:
                        reply = Frame(null, Bytes.Tlv("DFDF3F", Bytes.Cat(caKeys.Select(k => Bytes.Sub(k, 0, 6)).ToArray())), true);
                        break;
                }
            }
            status = OK;
            return RetOK;
        }

        #endregion

        #region BIN table

        /// <summary>[0][fill][six 6-byte slots].</summary>
        public byte[] getBINTableData()
        {
            if (!opened)
            {
                status = NoDevice;
                return null;
            }
            status = OK;
            return Bytes.Cat(new byte[] { 0, binFill }, binTable);
        }

        /// <summary>data: the framed message whose FA holds DFDF61 to DFDF66, 6 bytes each.</summary>
        public int setBINTableData(byte[] data, byte fill, ref int opStatus)
        {
            bool hasMac;
            byte[] f9 = opened ? Bytes.Unframe(data, data == null ? 0 : data.Length, out hasMac) : null;
            byte[] s = f9 == null ? null : Bytes.Find(f9, "DFDF25");
            byte[] table = new byte[36];
            int slots = 0;
            for (int i = 0; f9 != null && i < 6; i++)
            {
                byte[] slot = Bytes.Find(f9, "DFDF6" + (i + 1));
                if (slot != null && slot.Length == 6)
                {
                    Buffer.BlockCopy(slot, 0, table, i * 6, 6);
                    slots++;
                }
            }
            int ret = !opened ? Fail(RetNoDevice, NoDevice) : slots == 0 ? Fail(RetRefused, ErrData)
                : s != null && Bytes.Hex(s) != serial ? Fail(RetRefused, ErrSecurity) : RetOK;
            if (ret == RetOK)
            {
                binTable = table;
                binFill = fill;
                status = OK;
            }
            opStatus = status;
            return ret;
        }

        #endregion
    }
}
