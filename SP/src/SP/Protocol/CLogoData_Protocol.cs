/*
 * Splits a logo byte array into numbered 16-byte blocks and wraps each block as a 20-byte frame.
 * GetSendData fills one reused 17-byte scratch buffer with 16 data bytes followed by the block
 * number. To16ByteData then puts the number first on the wire, followed by the data and a check
 * byte.
 */
using System;
using BelreDor.DAL.UI.ProtocolPatameter;
using System.Collections.Generic;
using SP.Utilities;

namespace SP.Protocol
{
    public class CLogoData_Protocol
    {
        #region 获取命令获取数据
        /// <summary>
        /// 获取命令获取数据
        /// </summary>
        /// <returns></returns>
        public List<byte[]> GetSendData(byte[] data)
        {
            List<byte[]> trueDatas = new List<byte[]>();
            if (data==null)
                return trueDatas;

            byte[] conentData = new byte[17];
            // The loop steps 16 bytes at a time, and an empty array gives no frames. For example,
            // 40 bytes give blocks at 0, 16 and 32; the last block holds 8 data bytes and 8 bytes
            // of 0xFF.
            for (int index = 0; index < data.Length; index += conentData.Length - 1)
            {
                for (int j = 0; j < conentData.Length - 1; j++)
                {
                    if ((index + j) < data.Length)
                        conentData[j] = data[index + j];
                    else
                        conentData[j] = 0xFF;
                }
                // The block number is index/16 cast to byte, so it wraps back to 0 at the 257th
                // block.
                conentData[16] = (byte)(index / 16);
                // Reusing the scratch buffer works because To16ByteData copies its bytes into a
                // new list.
                byte[] trueData = To16ByteData(conentData);
                trueDatas.Add(trueData);
            }
           
            return trueDatas;
        }
        #endregion
        #region 大显示命令数据转换
        /// <summary>
        /// 16位命令数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte[] To16ByteData(byte[] data)
        {
            List<byte> trueData = new List<byte>();
            try
            {
                trueData.Add(0x55);
                trueData.Add(0xC2);

                // The last input byte, which is the block number, goes out right after the two
                // fixed bytes and before the 16 data bytes.
                trueData.Add(data[data.Length - 1]);

                for (int i = 0; i < data.Length-1 ; i++)
                {
                    trueData.Add(data[i]); 
                }

                // The check covers all 17 input bytes, including the block number, but not the two
                // fixed bytes.
                byte datalow = new SumCheckout().SumCheckData(data);
                trueData.Add(datalow);
            }
            catch (Exception ex)
            {
 
            }

            return trueData.ToArray();
        }
        #endregion
    }
}
