// Stand-in for the PIN-pad SDK and its device (written from the callers in this repository):
// the tester's device file (key=value lines) and the byte helpers the device uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MTPPSCRANET
{
    /// <summary>
    /// The device and its cardholder as the tester describes them: MTPPSCRA.device beside this
    /// dll, or the file named by the environment variable MTPPSCRA_DEVICE.
    /// </summary>
    internal class DeviceFile
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static string PathOf()
        {
            string path = Environment.GetEnvironmentVariable("MTPPSCRA_DEVICE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(DeviceFile).Assembly.Location) ?? ".", "MTPPSCRA.device");
            return path;
        }

        /// <summary>Null when the file is missing: then there is no device to open.</summary>
        public static DeviceFile Load()
        {
            string path = PathOf();
            if (!File.Exists(path))
                return null;
            DeviceFile file = new DeviceFile();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line.StartsWith("#") || eq <= 0)
                    continue;
                file.values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return file;
        }

        public bool Has(string key)
        {
            return values.ContainsKey(key) && values[key].Length > 0;
        }

        public string Get(string key, string def = "")
        {
            string v;
            return values.TryGetValue(key, out v) && v.Length > 0 ? v : def;
        }

        public int Int(string key, int def)
        {
            string v = Get(key);
            int n;
            if (v.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.TryParse(v.Substring(2), NumberStyles.HexNumber, null, out n) ? n : def;
            return int.TryParse(v, out n) ? n : def;
        }

        public byte[] Hex(string key)
        {
            return Bytes.FromHex(Get(key));
        }

        /// <summary>A key is one character (its code is sent) or 0xNN.</summary>
        public byte Key(string key, byte def)
        {
            string v = Get(key);
            if (v.Length == 1)
                return (byte)v[0];
            return (byte)Int(key, def);
        }

        public IEnumerable<string> KeysStartingWith(string prefix)
        {
            return values.Keys.Where(k => k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).ToList();
        }
    }

    internal static class Bytes
    {
        public static byte[] FromHex(string hex)
        {
            hex = new string((hex ?? "").Where(Uri.IsHexDigit).ToArray());
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            return b;
        }

        public static string Hex(byte[] b)
        {
            return b == null ? "" : BitConverter.ToString(b).Replace("-", "");
        }

        public static byte[] Cat(params byte[][] parts)
        {
            return parts.Where(p => p != null).SelectMany(p => p).ToArray();
        }

        public static byte[] Sub(byte[] b, int start, int len)
        {
            byte[] r = new byte[len];
            Buffer.BlockCopy(b, start, r, 0, len);
            return r;
        }

        /// <summary>An amount string such as "1,234.56" as 6-byte BCD n12 (cents).</summary>
        public static byte[] N12(long cents)
        {
            return FromHex(cents.ToString("D12"));
        }

        public static long FromN12(byte[] n12)
        {
            long v;
            return n12 != null && long.TryParse(Hex(n12), out v) ? v : -1;
        }

        /// <summary>BER-TLV with proper short or long lengths.</summary>
        public static byte[] Tlv(string tag, byte[] value)
        {
            value = value ?? new byte[0];
            int n = value.Length;
            byte[] len = n < 0x80 ? new[] { (byte)n } : n < 0x100 ? new byte[] { 0x81, (byte)n } : new byte[] { 0x82, (byte)(n >> 8), (byte)n };
            return Cat(FromHex(tag), len, value);
        }

        public static byte[] Tlv(string tag, string hex)
        {
            return Tlv(tag, FromHex(hex));
        }

        /// <summary>
        /// Top-level TLVs of a block, in order. Returns null when the block is not well formed.
        /// </summary>
        public static List<KeyValuePair<string, byte[]>> ParseTlv(byte[] d)
        {
            var list = new List<KeyValuePair<string, byte[]>>();
            int i = 0;
            try
            {
                while (i < d.Length)
                {
                    int start = i;
                    if ((d[i++] & 0x1F) == 0x1F)
                        while ((d[i++] & 0x80) == 0x80) { }
                    string tag = Hex(Sub(d, start, i - start));
                    int len = d[i++];
                    if (len > 0x80)
                    {
                        int count = len & 0x7F;
                        len = 0;
                        for (int j = 0; j < count; j++)
                            len = len * 256 + d[i++];
                    }
                    else if (len == 0x80)
                        return null;
                    if (i + len > d.Length)
                        return null;
                    list.Add(new KeyValuePair<string, byte[]>(tag, Sub(d, i, len)));
                    i += len;
                }
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            return list;
        }

        /// <summary>Tags of a tag list such as 9F1A9F35 (no lengths).</summary>
        public static List<string> ParseTags(byte[] d)
        {
            var tags = new List<string>();
            int i = 0;
            while (i < d.Length)
            {
                int start = i;
                if ((d[i++] & 0x1F) == 0x1F)
                    while (i < d.Length && (d[i++] & 0x80) == 0x80) { }
                tags.Add(Hex(Sub(d, start, i - start)));
            }
            return tags;
        }

        /// <summary>Depth-first search for a tag; constructed tags (bit 6 of the first byte) are searched inside.</summary>
        public static byte[] Find(byte[] d, string tag)
        {
            var list = ParseTlv(d);
            if (list == null)
                return null;
            foreach (var t in list)
            {
                if (t.Key == tag)
                    return t.Value;
                if ((FromHex(t.Key)[0] & 0x20) == 0x20)
                {
                    byte[] inner = Find(t.Value, tag);
                    if (inner != null)
                        return inner;
                }
            }
            return null;
        }

        /// <summary>
        /// The frame both sides use: a 2-byte big-endian length, the F9 message, then (when a MAC
        /// is present) zero padding to 8 bytes and a 4-byte MAC. Returns the F9 message, or null.
        /// </summary>
        public static byte[] Unframe(byte[] data, int length, out bool hasMac)
        {
            hasMac = false;
            if (data == null || length < 2 || length > data.Length)
                return null;
            int len = data[0] * 256 + data[1];
            if (len == 0 || 2 + len > length)
                return null;
            hasMac = length >= 2 + len + 4;
            return Sub(data, 2, len);
        }
    }

    /// <summary>TripleDES with the device's test key and a KSN that counts up per transaction.</summary>
    internal static class Crypto
    {
        public static byte[] Tdes(byte[] key, byte[] data, bool encrypt, bool cbc = true)
        {
            using (TripleDES des = TripleDES.Create())
            {
                if (TripleDES.IsWeakKey(key))
                {
                    key = (byte[])key.Clone();
                    key[key.Length - 1] ^= 0x10;
                }
                des.Key = key;
                des.Mode = cbc ? CipherMode.CBC : CipherMode.ECB;
                des.IV = new byte[8];
                des.Padding = PaddingMode.None;
                byte[] input = Pad(data);
                using (ICryptoTransform t = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                    return t.TransformFinalBlock(input, 0, input.Length);
            }
        }

        public static byte[] Pad(byte[] data)
        {
            byte[] r = new byte[(data.Length + 7) / 8 * 8];
            Buffer.BlockCopy(data, 0, r, 0, data.Length);
            return r;
        }

        /// <summary>The data key for one KSN: the test key encrypts the KSN's right half twice.</summary>
        public static byte[] DataKey(byte[] testKey, byte[] ksn)
        {
            byte[] right = Bytes.Sub(ksn, ksn.Length - 8, 8);
            byte[] left = Tdes(testKey, right, true, false);
            for (int i = 0; i < 8; i++)
                right[i] ^= 0xFF;
            return Bytes.Cat(left, Tdes(testKey, right, true, false));
        }

        /// <summary>Last block of a CBC encryption.</summary>
        public static byte[] Mac(byte[] key, byte[] data)
        {
            byte[] enc = Tdes(key, data.Length == 0 ? new byte[8] : data, true);
            return Bytes.Sub(enc, enc.Length - 8, 8);
        }

        /// <summary>CMAC (SP 800-38B) over TripleDES.</summary>
        public static byte[] Cmac(byte[] key, byte[] data)
        {
            byte[] l = Tdes(key, new byte[8], true, false);
            byte[] k1 = Shift(l), k2 = Shift(k1);
            int n = Math.Max(1, (data.Length + 7) / 8);
            bool full = data.Length > 0 && data.Length % 8 == 0;
            byte[] m = new byte[n * 8];
            Buffer.BlockCopy(data, 0, m, 0, data.Length);
            if (!full)
                m[data.Length] = 0x80;
            byte[] k = full ? k1 : k2;
            for (int i = 0; i < 8; i++)
                m[(n - 1) * 8 + i] ^= k[i];
            byte[] enc = Tdes(key, m, true);
            return Bytes.Sub(enc, enc.Length - 8, 8);
        }

        private static byte[] Shift(byte[] b)
        {
            byte[] r = new byte[8];
            for (int i = 0; i < 8; i++)
                r[i] = (byte)((b[i] << 1) | (i < 7 ? b[i + 1] >> 7 : 0));
            if ((b[0] & 0x80) != 0)
                r[7] ^= 0x1B;
            return r;
        }

        /// <summary>ISO 9564 format 0 PIN block.</summary>
        public static byte[] PinBlock(string pin, string pan)
        {
            byte[] p = Bytes.FromHex(("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F'));
            string digits = new string((pan ?? "").Where(char.IsDigit).ToArray());
            string pan12 = digits.Length > 12 ? digits.Substring(digits.Length - 13, 12) : digits.PadLeft(12, '0');
            byte[] a = Bytes.FromHex("0000" + pan12);
            for (int i = 0; i < 8; i++)
                p[i] ^= a[i];
            return p;
        }

        public static byte[] Sha1(byte[] data)
        {
            using (SHA1 sha = SHA1.Create())
                return sha.ComputeHash(data);
        }

        public static byte[] Ascii(string s)
        {
            return Encoding.ASCII.GetBytes(s ?? "");
        }
    }
}
