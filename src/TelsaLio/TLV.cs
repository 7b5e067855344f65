using System;
using System.Collections.Generic;
using System.Text;

namespace TelsaLio
{
    /// <summary>
    /// One BER-TLV data object. Tag and Value are upper-case hex text.
    /// A constructed object stays in a parsed list with its whole value, and the objects inside
    /// it follow it in the same list. '00' bytes before, between and after objects are padding
    /// and are skipped.
    /// </summary>
    public class TLV
    {
        public string Tag;
        public string Value;

        public TLV(string tag, string value)
        {
            Tag = tag;
            Value = value;
        }

        public string getFormattedTagString()
        {
            return string.Format("{0} [{1:X2}] {2}", Tag, Value.Length / 2, Value);
        }

        public static List<TLV> parseTLVData(string hex)
        {
            return parseTLVData(utils.HexStringToByteArray(hex));
        }

        public static List<TLV> parseTLVData(byte[] data)
        {
            List<TLV> list = new List<TLV>();
            parse(data, 0, data.Length, list);
            return list;
        }

        /// <summary>
        /// Returns the value of the first object with the tag, or an empty string when none has it.
        /// </summary>
        public static string getTagValue(List<TLV> list, string tag)
        {
            foreach (TLV tlv in list)
            {
                if (string.Equals(tlv.Tag, tag, StringComparison.OrdinalIgnoreCase))
                    return tlv.Value;
            }
            return string.Empty;
        }

        private static void parse(byte[] data, int pos, int end, List<TLV> list)
        {
            while (pos < end)
            {
                if (data[pos] == 0x00)
                {
                    pos++;
                    continue;
                }
                int tagStart = pos;
                bool constructed = (data[pos] & 0x20) != 0;
                if ((data[pos++] & 0x1F) == 0x1F)
                {
                    do
                    {
                        need(pos, 1, end);
                    } while ((data[pos++] & 0x80) != 0);
                }
                string tag = BitConverter.ToString(data, tagStart, pos - tagStart).Replace("-", "");

                need(pos, 1, end);
                int length = data[pos++];
                if (length > 0x80)
                {
                    int count = length & 0x7F;
                    need(pos, count, end);
                    length = 0;
                    for (int i = 0; i < count; i++)
                        length = (length << 8) | data[pos++];
                }
                else if (length == 0x80)
                {
                    throw new FormatException("Indefinite TLV length at " + tagStart);
                }
                need(pos, length, end);

                list.Add(new TLV(tag, length == 0 ? string.Empty : BitConverter.ToString(data, pos, length).Replace("-", "")));
                if (constructed)
                    parse(data, pos, pos + length, list);
                pos += length;
            }
        }

        private static void need(int pos, int count, int end)
        {
            if (count < 0 || pos + count > end)
                throw new FormatException("TLV data is cut short at " + pos);
        }
    }
}
