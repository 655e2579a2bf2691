using System;
using System.Text;

namespace AddInFramework.Utils
{
    /// <summary>
    /// Reversible encoding of the vendor messages: the UTF-8 bytes are XORed with a short fixed key
    /// and written as lower-case hex, so the result is plain ASCII.
    /// </summary>
    public static class SmallCipher
    {
        private static readonly byte[] Key = { 0x5A, 0x3C, 0x96, 0xE1 };

        public static string encode(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            var sb = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++)
                sb.Append((bytes[i] ^ Key[i % Key.Length]).ToString("x2"));
            return sb.ToString();
        }

        public static string decode(string text)
        {
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)(Convert.ToByte(text.Substring(i * 2, 2), 16) ^ Key[i % Key.Length]);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
