/*
 * Four byte-sized checksums over arrays. Each adds the elements with wraparound, and three of them
 * pass the sum, or its low byte, through Negation's invert-and-mirror before returning one byte.
 * SendData uses SumCheck1 for AA BB CC frames and SumCheckData for 55 frames.
 */
using System;
using System.Text;

namespace Calculation.Utilities
{
    /// <summary>
    /// 校验和
    /// </summary>
    public class SumCheckout
    {
        /// <summary>
        /// 获取校验和
        /// </summary>
        /// <param name="Data">需要计算的数据</param>
        /// <returns>计算的校验和</returns>
        public byte SumCheck(ushort[] Data)
        {
            Negation neg = new Negation();
            ushort sumData = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                // The ushort sum wraps past 0xFFFF.
                sumData += Data[i];
            }
            // After all 16 bits are inverted and mirrored, the returned low byte is the mirrored
            // high byte of the inverted sum.
            ushort result = neg.NegationAndRotate(sumData);
            byte[] sResult = BitConverter.GetBytes(result);
            return sResult[0];

        }
        /// <summary>
        /// 获取校验和
        /// </summary>
        /// <param name="Data">需要计算的数据</param>
        /// <returns>计算的校验和</returns>
        public byte SumCheck(byte[] Data)
        {
            Negation neg = new Negation();
            byte sumData = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                // Byte addition wraps modulo 256; for example, 0x80 + 0x90 gives 0x10.
                sumData += Data[i];
            }
            byte result = neg.NegationAndRotate(sumData);
            byte[] sResult = BitConverter.GetBytes((short)result);
            return sResult[0];

        }

        /// <summary>
        /// 获取校验和
        /// </summary>
        /// <param name="Data">需要计算的数据</param>
        /// <returns>计算的校验和</returns>
        public byte SumCheck1(ushort[] Data)
        {
            Negation neg = new Negation();
            ushort sumData = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                sumData += Data[i];
            }
            byte[] sumHLData = BitConverter.GetBytes(sumData);
            // Only the low byte of the 16-bit sum is inverted and mirrored. For example, a sum of
            // 0x0123 keeps 0x23, which inverts to 0xDC and mirrors to 0x3B.
            return neg.NegationAndRotate(sumHLData[0]);

        }
        /// <summary>
        /// 数据帧校验用
        /// </summary>
        /// <param name="Data">需要计算的数据</param>
        /// <returns>计算的校验和</returns>
        public byte SumCheckData(byte[] Data)
        {
            byte sumData = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                // No inversion or mirroring is applied here: the result is the plain sum modulo
                // 256, and an empty array gives 0.
                sumData += Data[i];
            }
            byte[] sResult = BitConverter.GetBytes((short)sumData);
            return sResult[0];

        }
    }
}
