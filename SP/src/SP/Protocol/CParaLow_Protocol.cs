/*
 * Encodes low-level display parameters into controller frames. GetSendData sends the full set: 55
 * CA A1, a 32-byte payload from To32ByteData, and a check byte from SumCheckout.SumCheckData over
 * the payload only. The Single* methods each build a short frame for one setting: 55 CA, a command
 * byte and the value written twice. SingleColor is the exception, sending three values and the low
 * byte of their sum, and none of these short frames uses SumCheckout. A Light of 0 forces zero
 * colour temperatures and a turn-on/off byte of 0x01, both in the full payload and in
 * SingleTurnOff_light.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SP.Utilities;
using BelreDor.DAL.UI.ProtocolPatameter;


namespace SP.Protocol
{
    public class CParaLow_Protocol
    {
        public static byte[] GetSendData(CParaLow_Data data)
        {

            List<byte> testData = new List<byte>();

            //如果数据错误，返回空
            if (data == null)
                return testData.ToArray();

            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA1);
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


        private static byte[] To32ByteData(CParaLow_Data data)
        {
            List<byte> datas = new List<byte>();


            // Payload order: nine single-byte fields, then StartZ, StartY and StartX, each as [1]
            // then [0]. Next come three colour temperature bytes, four order/config bytes and
            // SingleLineP, followed by three more single bytes. The mapped DswtPhyAddr,
            // ScreenMode, the lock/reset byte, the turn-on/off byte and Light end it, 32 bytes in
            // all. An exception while reading fields is swallowed and returns what was collected,
            // giving a shorter frame.
            try
            {

                datas.Add(data.SplitMode);
                datas.Add(data.PhyAddress);
                datas.Add(data.VideoInput);
                datas.Add(data.Frame);
                datas.Add(data.ParameterMode);
                datas.Add(data.PowerOnOff);
                datas.Add(data.Copy1);
                datas.Add(data.m_compensate2);//正负补偿--09-26
                datas.Add(data.m_compensate1);///---09-26
                datas.Add(data.StartZ[1]);
                datas.Add(data.StartZ[0]);
                datas.Add(data.StartY[1]);
                datas.Add(data.StartY[0]);
                datas.Add(data.StartX[1]);
                datas.Add(data.StartX[0]);

                // With Light at 0 the three temperature bytes are sent as zero; otherwise they go
                // in blue, green, red order.
                if (data.Light == 0)
                {
                    datas.Add(0x00);
                    datas.Add(0x00);
                    datas.Add(0x00);
                }
                else
                {
                    datas.Add(data.TemperatrueBlu);
                    datas.Add(data.TemperatrueGrn);
                    datas.Add(data.TemperatureRed);
                }


                datas.Add(data.LineOrder);
                datas.Add(data.DotOrder);
                datas.Add(data.ColorAuto);
                datas.Add(data.AlConfig);
                datas.Add(data.SingleLineP[1]);
                datas.Add(data.SingleLineP[0]);
                datas.Add(data.DviClockPhase);
                datas.Add(data.Correction);
                datas.Add(data.Structure);

                //10终端去掉平移智能配置，与V9混控对终端接收协议与配置发送协议一致
                datas.Add(getT10Mode(data.DswtPhyAddr));
                datas.Add(data.ScreenMode);//10系列 V9之间 屏倍乘

                // Lock lands in bit 2 and Reset in bit 3, so Lock = 1 and Reset = 1 give 0x0C. The
                // cast keeps only the low eight bits.
                datas.Add((byte)((data.Lock << 2) | (data.Reset << 3)));

                // A Light of 0 sends 0x01 here whatever TurnOnOff holds, the same rule
                // SingleTurnOff_light applies.
                if (data.Light == 0)
                    datas.Add(0x01);
                else
                    datas.Add(data.TurnOnOff);


                //一个字节，相当亮度值
                datas.Add(data.Light);

            }
            catch (Exception)
            {


            }
            return datas.ToArray();
        }

        /// <summary>
        /// 10终端去掉平移智能配置，与V9混控对终端接收协议与配置发送协议一致
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte getT10Mode(byte data)
        {
            // Swaps 0 and 1 and passes every other value through unchanged: 0 gives 0x01, 1 gives
            // 0x00, and 5 stays 5.
            byte bdata = 0;
            if (data == 0)
            {
                bdata = 0x01;//平移智能配置
            }
            else if (data == 1)
            {
                bdata = 0x00;
            }
            else
            {
                bdata = data;
            }
            return bdata;
        }

        /// <summary>
        /// 获取亮度
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] SingleLight(CParaLow_Data data)
        {
            List<byte> testData = new List<byte>();
            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA5);

            // The light value is sent twice with no check byte; a null data throws
            // NullReferenceException.
            testData.Add(data.Light);
            testData.Add(data.Light);

            return testData.ToArray();
        }

        /// <summary>
        /// 获取开关机
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] SingleTurnOff_light(CParaLow_Data data)
        {
            List<byte> testData = new List<byte>();
            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA6);
            if (data.Light == 0)
            {
                testData.Add(0x01);
                testData.Add(0x01);
            }
            else
            {
                testData.Add(data.TurnOnOff);
                testData.Add(data.TurnOnOff);
            }
            return testData.ToArray();
        }

        /// <summary>
        /// 获取开关机
        /// </summary>
        /// <param name="bTurnOff"></param>
        /// <returns></returns>
        public static byte[] SingleTurnOff(bool bTurnOff)
        {
            // true sends 01 01 and false sends 00 00 after the 55 CA A6 header, the same command
            // byte SingleTurnOff_light uses.
            List<byte> testData = new List<byte>();
            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA6);
            if (bTurnOff)
            {
                testData.Add(0x01);
                testData.Add(0x01);
            }
            else
            {
                testData.Add(0x00);
                testData.Add(0x00);
            }
            return testData.ToArray();
        }

        /// <summary>
        /// 获取色温
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] SingleColor(CParaLow_Data data)
        {
            List<byte> testData = new List<byte>();
            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA7);
            testData.Add(data.m_temperatureRed);
            testData.Add(data.m_temperatureGrn);
            testData.Add(data.m_temperatureBlu);

            // The last byte is the low byte of the int sum of the three values: 200, 100 and 50
            // sum to 350, sent as 0x5E.
            int test = data.m_temperatureRed + data.m_temperatureGrn + data.m_temperatureBlu;
            byte[] t = BitConverter.GetBytes(test);
            testData.Add(t[0]);

            return testData.ToArray();
        }

        /// <summary>
        /// 信号源
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] SingleVideoSource(CParaLow_Data data)
        {
            List<byte> testData = new List<byte>();
            testData.Add(0x55);
            testData.Add(0xCA);
            testData.Add(0xA8);
            // The video input is written twice, the same repeated-value pattern as SingleLight.
            testData.Add(data.VideoInput);
            testData.Add(data.VideoInput);

            return testData.ToArray();
        }
    }

}
