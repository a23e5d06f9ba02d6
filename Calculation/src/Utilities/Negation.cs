/*
 * Bit-level transforms on 16-bit and 8-bit values: inverting every bit, reversing bit order, or
 * both. SumCheckout and SendData use the combined form to encode checksums and time bytes.
 */
using System;

namespace Calculation.Utilities
{
    /// <summary>
    /// 取反（16字、8字）
    /// </summary>
    public class Negation
    {
        /// <summary>
        /// 按位取反(16字)
        /// </summary>
        /// <param name="data">要处理的数据</param>
        /// <returns>处理后字数据</returns>
        public ushort DataNegation(ushort data)
        {
            // XOR with all ones flips each of the 16 bits, and the int result always fits a
            // ushort; for example, 0x00FF gives 0xFF00.
            return Convert.ToUInt16(data ^ 0xffff);

        }
        /// <summary>
        /// 数据顺序翻转(16字)
        /// </summary>
        /// <param name="data">要处理的数据</param>
        /// <returns>处理后字数据</returns>
        public ushort DataRotate(ushort data)
        {
            // Bits are collected least significant first into the array, and bit n is then placed
            // at position 15 - n, mirroring the word: 0x0001 becomes 0x8000 and 0x00F0 becomes
            // 0x0F00.
            byte[] negRotData = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                negRotData[i] = Convert.ToByte(data % 2);
                data /= 2;
            }
            ushort negRotDataReturn = 0;
            for (int n = 0; n < 16; n++)
            {
                // Each bit lands on a distinct position, so the running sum never exceeds 0xFFFF
                // and the conversion cannot overflow.
                negRotDataReturn += Convert.ToUInt16(negRotData[n] << (15 - n));
            }
            return negRotDataReturn;
        }

        /// <summary>
        /// 按位取反,再顺序翻转((16字)
        /// </summary>
        /// <param name="data">要处理的数据</param>
        /// <returns>处理后字数据</returns>
        public ushort NegationAndRotate(ushort data)
        {
            // The value is inverted first and then mirrored: 0xFFFE inverts to 0x0001 and mirrors
            // to 0x8000.
            ushort negData = Convert.ToUInt16(data ^ 0xffff);
            byte[] negRotData = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                negRotData[i] = Convert.ToByte(negData % 2);
                negData /= 2;
            }
            ushort negRotDataReturn = 0;
            for (int n = 0; n < 16; n++)
            {
                negRotDataReturn += Convert.ToUInt16(negRotData[n] << (15 - n));
            }
            return negRotDataReturn;
        }
        /// <summary>
        /// 按位取反,再顺序翻转((8字)
        /// </summary>
        /// <param name="data">要处理的数据</param>
        /// <returns>处理后字数据</returns>
        public byte NegationAndRotate(byte data)
        {
            // This is the 8-bit form of the same steps: 0x01 inverts to 0xFE, whose bits 11111110
            // mirror to 01111111, giving 0x7F.
            byte negData = Convert.ToByte(data ^ 0xff);
            byte[] negRotData = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                negRotData[i] = Convert.ToByte(negData % 2);
                negData /= 2;
            }
            byte negRotDataReturn = 0;
            for (int n = 0; n < 8; n++)
            {
                negRotDataReturn += Convert.ToByte(negRotData[n] << (7 - n));
            }
            return negRotDataReturn;
        }
    }
}
