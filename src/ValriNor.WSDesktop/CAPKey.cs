/*
 * Holds key records read from XML and turns each one into a single concatenated hex string.
 * CAPKeys.FromReader deserializes a PKeys element of PKey items into CAPK objects. CAPK.ToString
 * then joins that record's fields in a fixed order, passing each through CheckValue first.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ValriNor.WSDesktop
{
    public class CAPK
    {
        public string RID = "00000000";
        public string Name = "";
        public string Description = "";
        public string RIDKeyIndex = "";
        public string HashAlgorithmIndicator;
        public string PublicKeyAlgorithmIndicator;
        public string ModulusLength;
        public string ExponentLength;
        public string Exponent;
        public string CheckSum;
        public string Modulus;

        /// <summary>
        /// Strips newlines, spaces and tabs, then left-pads an odd-length result with one zero so
        /// it holds whole byte pairs; for example "A BC" becomes "0ABC".
        /// </summary>
        private string CheckValue(string key)
        {
            key = key.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if (key.Length % 2 == 1)
                return "0" + key;
            return key;
        }

        public override string ToString()
        {
            // The field order here fixes the output layout. Every field must be non-null, since
            // CheckValue calls Replace on it.
            return
                CheckValue(RID) +
                CheckValue(RIDKeyIndex) +
                CheckValue(HashAlgorithmIndicator) +
                CheckValue(PublicKeyAlgorithmIndicator) +
                CheckValue(ModulusLength) +
                CheckValue(ExponentLength) +
                CheckValue(Exponent) +
                CheckValue(CheckSum) +
                CheckValue(Modulus);
        }
    }

    public class CAPKeys
    {
        [XmlArray("PKeys")]
        [XmlArrayItem("PKey", typeof(CAPK))]
        public CAPK[] PKey;

        public static CAPKeys FromReader(TextReader t)
        {
            // Any deserialization failure, including malformed XML, yields null rather than an
            // exception, so callers must check the result.
            try
            {
                return new XmlSerializer(typeof(CAPKeys)).Deserialize(t) as CAPKeys;
            }
            catch
            {
                return null;
            }
        }
    }
}
