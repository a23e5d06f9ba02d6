/*
 * Splits an EDID file into 8-byte blocks and wraps each one in a frame: 55 C1, block order, the
 * eight bytes and a check byte. The file-level GetSendData feeds each block through the
 * CData_DviEdid overload. The block order is the block index and must fit in a byte, so files of
 * 2048 bytes or more (Length/8 above 255) produce an empty list. A 2047-byte file gives 256
 * blocks, the last with order 255.
 */
using System.Collections.Generic;
using System.Linq;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.Utilities;

namespace SP.Protocol
{
    public static class CEdid_Protocol
    {
        public static List<byte[]> GetSendData(byte[] fileData)
        {
            List<byte[]> datas = new List<byte[]>();
            if (fileData.Length / 8 > 255) return datas;

            CData_DviEdid tempData;
            byte[] data = new byte[8];
            for (int i = 0; i < fileData.Length; i += 8)
            {
                tempData = new CData_DviEdid();
                tempData.SetOrder((byte)(i / 8));

                data.Initialize();
                for (int j = 0; j < 8; j++)
                {
                    // The last block is padded with 0xFF: a 10-byte file gives two frames, the
                    // second holding bytes 8 and 9 and then six 0xFF. Every element is assigned on
                    // each pass, so no value carries over from the previous block.
                    if (i + j < fileData.Length)
                        data[j] = fileData[i + j];
                    else
                        data[j] = 0xFF;
                }

                tempData.SetData(data);
                byte[] sendData = GetSendData(tempData);
                datas.Add(sendData);
            }

            return datas;
        }

        /// <summary>
        /// 获取发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] GetSendData(CData_DviEdid data)
        {
            List<byte> datas = new List<byte>();

            // A null input yields an empty array instead of throwing.
            if (data == null) return datas.ToArray();

            datas.Add(0x55);
            datas.Add(0xC1);
            datas.Add(data.Order);

            foreach (byte item in data.Data)
            {
                datas.Add(item);
            }

            // Only the data bytes are given to the SumCheckout instance, one call per byte; the
            // order byte and the header are left out. The parameterless SumCheck call afterwards
            // supplies the appended check byte.
            SumCheckout check = new SumCheckout();
            foreach (byte item in data.Data)
            {
                check.SumCheck(item);
            }
            byte check2 = check.SumCheck();

            datas.Add(check2);

            return datas.ToArray();
        }
    }
}
