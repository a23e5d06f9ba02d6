/*
 * Computes one-byte additive checksums and a bit transform for protocol data. The array and
 * single-byte SumCheck overloads add into the shared _sum field, so a running checksum builds up
 * across calls, and SumCheck() reads it back without adding anything.
 */
using System;
using System.Text;

namespace SP.Utilities
{
    /// <summary>
    /// 求和校验
    /// </summary>
    public class SumCheckout
    {
        private int _sum=0;

        /// <summary>
        /// Sums into a UInt16 that wraps at 65536 and returns the low byte on little-endian
        /// machines; for example, {0x1FF, 0x02} sums to 0x201 and gives 0x01.
        /// </summary>
        public byte SumCheck(ushort [] Data)
        {
            
            UInt16 intsum=0;
            for (int i = 0; i < Data.Length; i++)
            {
                intsum+=Data[i];                
            }            
            byte[] sum=BitConverter.GetBytes(intsum);           
            return sum[0];
        }
        public byte SumCheckData(byte [] Data)
        {
            
            // The byte sum wraps modulo 256, so the result is already the checksum.
            byte intsum = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                intsum += Data[i];
            }
            byte[] sum = BitConverter.GetBytes((Int16)intsum);
            return sum[0];
        }
        public byte SumCheck(byte[] sumData)
        {
            // _sum is never reset, so a second call on the same instance also includes every byte
            // from earlier calls.
            foreach (byte i in sumData)
            _sum += i;
            byte[] sum = BitConverter.GetBytes(_sum);
            return sum[0];
        }
        public byte SumCheck(byte sumData)
        {
            _sum += sumData;
            byte[] sum = BitConverter.GetBytes(_sum);
            return sum[0];
        }
        public byte SumCheck()
        {
        
            byte[] sum = BitConverter.GetBytes(_sum);
            return sum[0];
        }
        /// <summary>
        /// 数据取反,数据移一位
        /// </summary>
        /// <param name="data">原始数据</param>
        /// <returns>取反+移位数据</returns>
        public byte NegationAndRotate(byte data)
        {
            // 取反
            byte tempData = Convert.ToByte(data ^ 0xff);
            byte[] arrayData = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                arrayData[i] = Convert.ToByte(tempData % 2);
                tempData /= 2;
            }

            // 移一位
            byte tempValue = 0;
            // The inverted bits are written back in reverse order, with bit i moving to bit 7-i;
            // for example, 0x01 inverts to 0xFE and reverses to 0x7F.
            for (int j = 0; j < 8; j++)
            {
                tempValue += Convert.ToByte(arrayData[j] << (7 - j));
            }
            return tempValue;
        }
      
    }
}
