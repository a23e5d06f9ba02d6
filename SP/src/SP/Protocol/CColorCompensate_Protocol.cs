/*
 * Builds color-compensation command frames for a range of scan indexes. GetSendData calls
 * To16ByteData once for each index. Every frame carries the same port byte and nine coefficient
 * bytes from the CColorCompensate object. Frames differ only in the two index bytes and in the
 * check byte.
 */
using System;
using SP.Utilities;
using System.Collections.Generic;
using System.Text;
using BelreDor.DAL.UI.CorrectionData;


namespace SP.Protocol
{
    public class CColorCompensate_Protocol
    {
        #region 获取命令获取数据
        /// <summary>
        /// 获取命令获取数据
        /// </summary>
        /// <returns></returns>
        public List<byte[]> GetSendData(CColorCompensate data)
        {
            List<byte[]> trueDatas = new List<byte[]>();
            if (data == null)
                return trueDatas;
            // The bounds are inclusive, and a ScanStart greater than ScanEnd gives an empty list.
            // For example, ScanStart 2 and ScanEnd 4 give three frames.
            for (int i = data.ScanStart; i <= data.ScanEnd; i++)
            {
                byte[] trueData = To16ByteData(data, i);
                trueDatas.Add(trueData);
            }
            return trueDatas;
        }
        #endregion
        #region 16位命令数据
        /// <summary>
        /// 16位命令数据
        /// </summary>
        /// <returns></returns>
        private byte[] To16ByteData(CColorCompensate data,int i)
        {
            List<byte> trueData = new List<byte>();
            try
            {
                trueData.Add(0x55);
                trueData.Add(0xB7);
                trueData.Add(0xA3);
                // A frame is 3 fixed bytes, this 19-byte payload and one check byte, 23 bytes in
                // all. Payload bytes 12 to 18 stay zero.
                byte[] temp = new byte[19];
                temp[0] = data.MainPort;
                byte[] scanid = System.BitConverter.GetBytes(i);
                // The index goes out high byte first, taken from the low two bytes BitConverter
                // gives on a little-endian host. Index 300 (0x012C) is sent as 0x01, then 0x2C.
                // Bits above the lowest 16 are not sent.
                temp[1] = scanid[1];
                temp[2] = scanid[0];
                temp[3] = data.Rr;
                temp[4] = data.Rg;
                temp[5] = data.Rb;
                temp[6] = data.Gr;
                temp[7] = data.Gg;
                temp[8] = data.Gb;
                temp[9] = data.Br;
                temp[10] = data.Bg;
                temp[11] = data.Bb;

                trueData.AddRange(temp);

                // The check byte covers only the 19-byte payload, not the three leading fixed
                // bytes.
                byte datalow = new SumCheckout().SumCheckData(temp);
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
