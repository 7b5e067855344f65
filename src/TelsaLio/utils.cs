using System;

namespace TelsaLio
{
    public static class utils
    {
        /// <summary>
        /// Converts hex text, such as "9F02" or "9F 02", to bytes. Spaces and dashes are skipped.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            hex = hex.Replace(" ", "").Replace("-", "");
            if (hex.Length % 2 != 0)
                throw new FormatException("Hex text has an odd number of digits");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
