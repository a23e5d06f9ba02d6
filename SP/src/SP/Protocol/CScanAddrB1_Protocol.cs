/*
 * Builds the 11-byte B1 scan-address frame. After 55 CE B1 come the port, PhyAddress as [1] then
 * [0], and Rotation. Two bytes packing the row with the column's high byte follow, then the
 * column's low byte. A check byte from SumCheckout.SumCheckData over the seven payload bytes ends
 * the frame. The array overload maps each record to one frame in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.Utilities;

namespace SP.Protocol
{
    public class CScanAddrB1_Protocol
    {
        public static byte[] GetSendData(CScanAddressB1_Data data)
        {
            List<byte> sendData = new List<byte>();

            sendData.Add(0x55);
            sendData.Add(0xCE);
            sendData.Add(0xB1);

            byte[] PhyAddress = BitConverter.GetBytes(data.PhyAddress);
            
            byte[] tempData = BitConverter.GetBytes(data.ViewAddressCol);

            // The row is shifted left four bits and the column's high byte is added, and the
            // result is sent as [1] then [0]. With row 3 and column 0x0125 the value is 0x30 +
            // 0x01 = 0x31, sent as 00 31, followed by the column's low byte 25 on a little-endian
            // host.
            int nRow=data.ViewAddressRow << 4;

            int tempValue= nRow+tempData[1];
            
            
            byte[] tempData1 = BitConverter.GetBytes(tempValue);
            
            sendData.Add(data.port);
            sendData.Add(PhyAddress[1]);
            sendData.Add(PhyAddress[0]);
            sendData.Add(data.Rotation);
            sendData.Add(tempData1[1]);
            sendData.Add(tempData1[0]);
            sendData.Add(tempData[0]);
            
            

            SumCheckout check = new SumCheckout();
            byte checkData = check.SumCheckData(new byte[] { data.port, PhyAddress[1], PhyAddress[0], data.Rotation, tempData1[1], tempData1[0], tempData[0] });
            
          
            sendData.Add(checkData);

            return sendData.ToArray();
        }

        public static IList<byte[]> GetSendData(CScanAddressB1_Data[] datas)
        {
            List<byte[]> sendDatas = new List<byte[]>();

            foreach (CScanAddressB1_Data item in datas)
            {
                byte[] data = GetSendData(item);
                sendDatas.Add(data);
            }

            return sendDatas;
        }

    }
}
