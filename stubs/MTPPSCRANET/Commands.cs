// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// raw special commands, firmware, bitmaps and the L1 (ICC) session.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace MTPPSCRANET
{
    public partial class MTPPSCRA
    {
        private readonly Dictionary<byte, byte[]> hostSettings = new Dictionary<byte, byte[]>();
        private readonly Dictionary<byte, byte[]> lastReplies = new Dictionary<byte, byte[]>();
        private byte tlsDisabled;
        private string bluetoothName = "", pendingBluetoothName;
        private byte[] l1Key, l1Challenge;
        private bool iccPowered;

        /// <summary>The state the device file starts the device in (read at openDevice).</summary>
        private void LoadSettings()
        {
            emvTags.Clear();
            caKeys.Clear();
            foreach (string record in file.Get("ca_keys").Split(';').Where(r => r.Trim().Length > 0))
                caKeys.Add(Bytes.FromHex(record));
            binTable = file.Has("bin_table") ? Bytes.Sub(Crypto.Pad(file.Hex("bin_table")).Concat(new byte[36]).ToArray(), 0, 36) : new byte[36];
            binFill = 0;
            atc = 0;
            txn = null;
            l1Key = null;
            iccPowered = false;
            bigBlocks.Clear();
            bitmaps.Clear();
            tlsDisabled = (byte)file.Int("tls12_disabled", 0);
            bluetoothName = file.Get("bluetooth_name");
            pendingBluetoothName = null;
            hostSettings.Clear();
            lastReplies.Clear();
            byte[] ssid = Crypto.Ascii(file.Get("wifi_ssid"));
            hostSettings[0x00] = Bytes.Cat(new[] { (byte)file.Int("wifi_mode", 0), (byte)file.Int("wifi_security", 0), (byte)ssid.Length }, ssid);
            int devicePort = file.Int("slave_device_port", 0);
            hostSettings[0x03] = Bytes.Cat(new[] { (byte)(devicePort >> 8), (byte)devicePort, (byte)file.Int("slave_device_static_ip", 0) },
                Address(file.Get("slave_device_ip")), Address(file.Get("slave_device_gateway")), Address(file.Get("slave_device_mask")));
            int hostType = file.Int("slave_host_type", 0), hostPort = file.Int("slave_host_port", 0);
            byte[] host = hostType == 0 ? Address(file.Get("slave_host_address")) : Crypto.Ascii(file.Get("slave_host_address"));
            hostSettings[0x04] = Bytes.Cat(new[] { (byte)hostType, (byte)(hostPort >> 8), (byte)hostPort, (byte)host.Length }, host);
        }

        private static byte[] Address(string text)
        {
            IPAddress a;
            return IPAddress.TryParse(text, out a) ? a.GetAddressBytes() : new byte[4];
        }

        #region Special commands

        /// <summary>Sends a raw command; its reply arrives with onDataReady.</summary>
        public int sendSpecialCommand(string command)
        {
            byte[] reply = Special(command);
            if (reply == null)
                return status == NoDevice ? RetNoDevice : RetRefused;
            Later(Delay, () => onDataReady?.Invoke(reply));
            return RetOK;
        }

        /// <summary>
        /// Sends a raw command and returns its reply. A command byte alone (e.g. "E5") returns
        /// the last reply to that command. Null when the command is not hex (spaces aside) or the
        /// device cannot serve it.
        /// </summary>
        public byte[] getSpecialCommand(string command)
        {
            return Special(command);
        }

        /// <summary>
        /// E1: Wi-Fi configuration mode. E3 [flag]: TLS 1.2 disabled flag (reply E3 flag).
        /// E4 n data: stores host setting n (00 access point, 02 password, 03 slave device,
        /// 04 slave host). E5 n: reply E5 n and the stored setting (the password only by length).
        /// 1D: Bluetooth name (1D LL 00 01 02 name sets, 1D 03 00 00 02 reads, 1D 02 00 03 commits;
        /// read reply 1D LL 00 00 02 name). Other commands are answered from special.&lt;HEX&gt;.
        /// </summary>
        private byte[] Special(string command)
        {
            if (!opened)
            {
                status = NoDevice;
                return null;
            }
            byte[] c = Bytes.FromHex(command ?? "");
            if (c.Length == 0 || (command ?? "").Replace(" ", "").Length != c.Length * 2)
            {
                status = ErrData;
                return null;
            }
            byte[] reply = null;
            lock (sync)
            {
                switch (c[0])
                {
                    case 0xE1:
                        reply = new byte[] { 0xE1, OK };
                        break;
                    case 0xE3:
                        if (c.Length > 1)
                            tlsDisabled = c[1];
                        reply = new byte[] { 0xE3, tlsDisabled };
                        break;
                    case 0xE4:
                        if (c.Length > 2 && (c[1] == 0 || c[1] == 2 || c[1] == 3 || c[1] == 4))
                        {
                            hostSettings[c[1]] = Bytes.Sub(c, 2, c.Length - 2);
                            reply = new byte[] { 0xE4, c[1], OK };
                        }
                        break;
                    case 0xE5:
                        byte[] stored;
                        if (c.Length == 1)
                            lastReplies.TryGetValue(0xE5, out reply);
                        else if (hostSettings.TryGetValue(c[1], out stored))
                            reply = Bytes.Cat(new byte[] { 0xE5, c[1] }, c[1] == 2 ? new[] { stored[0] } : stored);
                        break;
                    case 0x1D:
                        string hex = Bytes.Hex(c);
                        if (hex.StartsWith("1D") && c.Length > 5 && c[1] == c.Length - 2 && hex.Substring(4, 6) == "000102")
                        {
                            pendingBluetoothName = Encoding.ASCII.GetString(c, 5, c.Length - 5);
                            reply = new byte[] { 0x1D, OK };
                        }
                        else if (hex == "1D03000002")
                        {
                            byte[] name = Crypto.Ascii(pendingBluetoothName ?? bluetoothName);
                            reply = Bytes.Cat(new byte[] { 0x1D, (byte)(name.Length + 3), 0x00, 0x00, 0x02 }, name);
                        }
                        else if (hex == "1D020003" && pendingBluetoothName != null)
                        {
                            bluetoothName = pendingBluetoothName;
                            pendingBluetoothName = null;
                            reply = new byte[] { 0x1D, OK };
                        }
                        break;
                    default:
                        if (file.Has("special." + Bytes.Hex(c)))
                            reply = file.Hex("special." + Bytes.Hex(c));
                        else if (c.Length == 1)
                            lastReplies.TryGetValue(c[0], out reply);
                        break;
                }
                if (reply != null)
                    lastReplies[c[0]] = reply;
            }
            status = reply == null ? ErrData : OK;
            return reply;
        }

        #endregion

        #region Firmware and bitmaps

        /// <summary>
        /// Takes the image, then reports onProgressUpdated(status, 0, p): p runs up to 1 while
        /// the image is sent, then 2 when the device has installed it.
        /// </summary>
        public int updateFirmware(byte[] image, ref int opStatus)
        {
            if (!opened)
            {
                opStatus = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            if (image == null || image.Length == 0)
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            firmwareImage = (byte[])image.Clone();
            opStatus = status = OK;
            Progress(0, firmwareImage.Length, true);
            return RetOK;
        }

        private void Progress(int item, int size, bool install)
        {
            int chunks = Math.Max(1, Math.Min(10, size / 512));
            Later(Delay, () =>
            {
                for (int i = 1; i <= chunks; i++)
                    onProgressUpdated?.Invoke(OK, item, (double)i / chunks);
                if (install)
                    onProgressUpdated?.Invoke(OK, item, 2.0);
            });
        }

        /// <summary>
        /// Slot 1 to 4; null data clears the slot. The image is the screen's size: 128x64 at 1 bit
        /// for product types 1 and 2, else 320x240 RGB565 (0x83 otherwise). Progress as for
        /// updateFirmware, up to 1, with the slot as its item.
        /// </summary>
        public int sendBitmap(int slot, int blockType, byte[] data, ref int opStatus)
        {
            if (!opened)
            {
                opStatus = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            if (slot < 1 || slot > 4)
            {
                opStatus = ErrData;
                return Fail(RetRefused, ErrData);
            }
            int type = file.Int("product_type", 0);
            if (data != null && data.Length != (type == 1 || type == 2 ? 128 * 64 / 8 : 320 * 240 * 2))
            {
                opStatus = ErrLength;
                return Fail(RetRefused, ErrLength);
            }
            if (data == null)
                bitmaps.Remove(slot);
            else
            {
                bitmaps[slot] = (byte[])data.Clone();
                Progress(slot, data.Length, false);
            }
            opStatus = status = OK;
            return RetOK;
        }

        #endregion

        #region L1 session

        /// <summary>
        /// 46 bytes: [00 2C][session key block, 32 bytes, TripleDES CBC under l1_amk_key][challenge,
        /// 4 bytes][CMAC of the 36 bytes before it under l1_amk_mac_key, 8 bytes]. The key block
        /// is [serial number, 4][random, 4][session key, 24].
        /// </summary>
        public byte[] requestChallengeAndSessionKey()
        {
            if (!opened || !file.Has("l1_amk_key") || !file.Has("l1_amk_mac_key"))
            {
                status = opened ? ErrData : NoDevice;
                return null;
            }
            byte[] random = new byte[32];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
                rng.GetBytes(random);
            byte[] block = Bytes.Cat(Bytes.Sub(Bytes.FromHex(serial.PadLeft(8, '0')), 0, 4), Bytes.Sub(random, 0, 28));
            byte[] body = Bytes.Cat(Crypto.Tdes(file.Hex("l1_amk_key"), block, true), Bytes.Sub(random, 28, 4));
            lock (sync)
            {
                l1Challenge = block;
                l1Key = null;
            }
            status = OK;
            return Bytes.Cat(new byte[] { 0x00, 0x2C }, body, Crypto.Cmac(file.Hex("l1_amk_mac_key"), body));
        }

        /// <summary>
        /// encRandom + encSerial: TripleDES CBC (l1_amk_key) of [random + l1_magic, little-endian
        /// 4 bytes][serial number, 4]; cmac: the first bytes of their CMAC (l1_amk_mac_key).
        /// result 0 opens the session.
        /// </summary>
        public int requestConfirmSession(int mode, byte[] encRandom, byte[] encSerial, byte[] cmac, ref int result)
        {
            result = 1;
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            byte[] challenge = l1Challenge;
            if (challenge == null || encRandom == null || encSerial == null || cmac == null || encRandom.Length + encSerial.Length != 8 || cmac.Length == 0 || cmac.Length > 8)
                return Fail(RetRefused, ErrData);
            byte[] cipher = Bytes.Cat(encRandom, encSerial);
            byte[] clear = Crypto.Tdes(file.Hex("l1_amk_key"), cipher, false);
            uint expect = (uint)(BitConverter.ToUInt32(Bytes.Sub(challenge, 4, 4), 0) + (uint)file.Int("l1_magic", 0x55555555));
            bool ok = Crypto.Cmac(file.Hex("l1_amk_mac_key"), cipher).Take(cmac.Length).SequenceEqual(cmac)
                && BitConverter.ToUInt32(clear, 0) == expect && Bytes.Sub(clear, 4, 4).SequenceEqual(Bytes.Sub(challenge, 0, 4));
            if (!ok)
            {
                status = ErrSecurity;
                result = ErrSecurity;
                return RetOK;
            }
            lock (sync)
                l1Key = Bytes.Sub(challenge, 8, 24);
            status = OK;
            result = 0;
            return RetOK;
        }

        public int endL1Session(ref int result)
        {
            if (!opened)
            {
                result = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            if (l1Key == null)
            {
                result = ErrNotIdle;
                return Fail(RetRefused, ErrNotIdle);
            }
            l1Key = null;
            iccPowered = false;
            result = status = OK;
            return RetOK;
        }

        /// <summary>
        /// The session's data, both ways: [length][00][data], TripleDES CBC under the session key,
        /// then the CMAC of that cipher text (8 bytes) under the same key.
        /// </summary>
        private static byte[] Seal(byte[] key, byte[] data)
        {
            byte[] cipher = Crypto.Tdes(key, Bytes.Cat(new byte[] { (byte)data.Length, 0 }, data), true);
            return Bytes.Cat(cipher, Crypto.Cmac(key, cipher));
        }

        /// <summary>The data that Seal framed, or null when the framing or the CMAC does not hold.</summary>
        private static byte[] Unseal(byte[] key, byte[] framed)
        {
            int n = framed.Length - 8;
            if (n % 8 != 0 || !Crypto.Cmac(key, Bytes.Sub(framed, 0, n)).SequenceEqual(Bytes.Sub(framed, n, 8)))
                return null;
            byte[] clear = Crypto.Tdes(key, Bytes.Sub(framed, 0, n), false);
            return clear[1] != 0 || clear[0] + 2 > n ? null : Bytes.Sub(clear, 2, clear[0]);
        }

        /// <summary>
        /// operation 1 powers the chip card up (onPowerUpICC carries the ATR, icc.atr, as Seal
        /// frames it), 2 powers it down (no data). Needs an L1 session.
        /// </summary>
        public int requestPowerUpResetICC(int wait, int operation)
        {
            if (!opened)
                return Fail(RetNoDevice, NoDevice);
            byte[] key = l1Key;
            if (key == null)
                return Fail(RetRefused, ErrSecurity);
            if (operation != 1 && operation != 2)
                return Fail(RetRefused, ErrData);
            bool present = file.Get("smartcard.card", "chip") == "chip" && file.Has("icc.atr");
            byte st = operation == 2 || present ? OK : Timeout;
            iccPowered = operation == 1 && present;
            byte[] atr = iccPowered ? Seal(key, file.Hex("icc.atr")) : null;
            status = OK;
            Later(Delay, () => onPowerUpICC?.Invoke(st, atr));
            return RetOK;
        }

        /// <summary>
        /// The APDU and the card's answer, icc.apdu.&lt;APDU hex&gt; (6D00 when not listed), go as
        /// Seal frames them; an APDU whose framing or CMAC does not hold is refused (0x80).
        /// </summary>
        public int requestICCAPDUSync(byte[] apdu, int length, byte[] response, ref int responseLength, ref int opStatus)
        {
            if (!opened)
            {
                opStatus = NoDevice;
                return Fail(RetNoDevice, NoDevice);
            }
            byte[] key = l1Key;
            byte[] clear = key == null || apdu == null || length < 16 || length > apdu.Length ? null : Unseal(key, Bytes.Sub(apdu, 0, length));
            if (clear == null || !iccPowered || clear.Length < 4 || response == null)
            {
                opStatus = clear == null ? ErrSecurity : ErrData;
                return Fail(RetRefused, (byte)opStatus);
            }
            byte[] answer = Seal(key, Bytes.FromHex(file.Get("icc.apdu." + Bytes.Hex(clear), "6D00")));
            if (answer.Length > Math.Min(responseLength, response.Length))
            {
                opStatus = ErrLength;
                return Fail(RetRefused, ErrLength);
            }
            Buffer.BlockCopy(answer, 0, response, 0, answer.Length);
            responseLength = answer.Length;
            opStatus = status = OK;
            return RetOK;
        }

        #endregion
    }
}
