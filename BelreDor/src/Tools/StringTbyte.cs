/*
 * Converts between hex text and byte arrays; the parser drops every non-hex character before
 * pairing digits, and the formatter writes one line per call.
 */
using System.Collections.Generic;
using System.Text;

namespace BelreDor.Tools
{
    /// <summary>
    /// 十六进制文本和字节数组互转（协议测试的输入框和显示框）。
    /// </summary>
    public class StringTbyte
    {
        /// <summary>
        /// "55 d1 D2" 或 "55D1D2" 都得到 55 D1 D2；非十六进制字符被跳过，落单的最后一位按一个字节。
        /// </summary>
        public byte[] String2ByteArray(string text)
        {
            StringBuilder hex = new StringBuilder();
            foreach (char c in text)
            {
                if (System.Uri.IsHexDigit(c))
                    hex.Append(c);
            }
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < hex.Length; i += 2)
            {
                // Digits pair across separators: "5 5" gives one byte 0x55, and "55 d1 D" gives 55
                // D1 0D; empty text gives an empty array.
                bytes.Add(System.Convert.ToByte(hex.ToString(i, System.Math.Min(2, hex.Length - i)), 16));
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// 每字节两位大写十六进制，空格分隔，末尾换行（显示框逐行追加）。
        /// </summary>
        public string ByteArray2String(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
            {
                text.Append(b.ToString("X2")).Append(' ');
            }
            // TrimEnd drops the last separator; an empty array gives just "\r\n".
            return text.ToString().TrimEnd() + "\r\n";
        }
    }
}
