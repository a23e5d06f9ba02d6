/*
 * Builds the 36-byte main-port frame: 55 CA A2, a 32-byte payload from To32ByteData, and a check
 * byte from SumCheckout.SumCheckData over the payload alone. The payload holds four windows, each
 * given as width, height, start X and start Y. Every field's two bytes are written index 1 before
 * index 0. A null argument gives an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SP.Utilities;
using BelreDor.DAL.UI.ProtocolPatameter;

namespace SP.Protocol
{
    public class CMainPort_Protocal
    {
        public static byte[] GetSendData(CMainPort_Data data)
        {
            List<byte> testData = new List<byte>();

            //如果数据错误，返回空
            if (data == null)
                return testData.ToArray();

            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA2);

            //获取置信数据
            byte[] datas = To32ByteData(data);

            for (int i = 0; i < datas.Length; i++)
            {
                testData.Add(datas[i]);
            }

            SumCheckout check = new SumCheckout();
            byte checkData = check.SumCheckData(datas);
            testData.Add(checkData);


            return testData.ToArray();
        }


        private static byte[] To32ByteData(CMainPort_Data data)
        {
            List<byte> datas = new List<byte>();


            // Any exception while reading the fields is swallowed, and the bytes collected so far
            // are returned. A null or one-byte field therefore ends the payload early, and the
            // frame comes out shorter than 36 bytes, with the check byte computed over the shorter
            // payload.
            try
            {

                datas.Add(data.Width1[1]);
                datas.Add(data.Width1[0]);
                datas.Add(data.Height1[1]);
                datas.Add(data.Height1[0]);
                datas.Add(data.StartX1[1]);
                datas.Add(data.StartX1[0]);
                datas.Add(data.StartY1[1]);
                datas.Add(data.StartY1[0]);

                datas.Add(data.Width2[1]);
                datas.Add(data.Width2[0]);
                datas.Add(data.Height2[1]);
                datas.Add(data.Height2[0]);
                datas.Add(data.StartX2[1]);
                datas.Add(data.StartX2[0]);
                datas.Add(data.StartY2[1]);
                datas.Add(data.StartY2[0]);

                datas.Add(data.Width3[1]);
                datas.Add(data.Width3[0]);
                datas.Add(data.Height3[1]);
                datas.Add(data.Height3[0]);
                datas.Add(data.StartX3[1]);
                datas.Add(data.StartX3[0]);
                datas.Add(data.StartY3[1]);
                datas.Add(data.StartY3[0]);

                datas.Add(data.Width4[1]);
                datas.Add(data.Width4[0]);
                datas.Add(data.Height4[1]);
                datas.Add(data.Height4[0]);
                datas.Add(data.StartX4[1]);
                datas.Add(data.StartX4[0]);
                datas.Add(data.StartY4[1]);
                datas.Add(data.StartY4[0]);



            }
            catch (Exception)
            {


            }
            return datas.ToArray();
        }
    }
}
