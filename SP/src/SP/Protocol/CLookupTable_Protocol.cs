/*
 * Computes 256-entry gamma lookup tables and packages them for sending. GetGamma builds a curve
 * scaled to 2^level − 1 and can pass it through Liner so the low end rises strictly.
 * GetSingleColorData turns a 256-value table into 32 frames of 16 data bytes, two bytes per value,
 * each frame tagged with its byte offset. GetAllColorData concatenates those frames for colours 0,
 * 1 and 2, while GetAllColorDataNew returns the raw bytes of three tables without framing. The two
 * GetSpecilaParData methods place RGB order, chip type and scan model in a 256-byte buffer, one as
 * tag/value pairs and one at fixed offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SP.Utilities;

namespace SP.Protocol
{
    public class CLookupTable_Protocol
    {
        /// <summary>
        /// Values are bit depths. GetGamma(Level, ...) uses the numeric value as the exponent, so
        /// bit_10 gives a maximum of 1023 and bit_16 gives 65535.
        /// </summary>
        public enum Level
        {
            bit_8 = 8,
            bit_9 = 9,
            bit_10 = 10,
            bit_11 = 11,
            bit_12 = 12,
            bit_13 = 13,
            bit_14 = 14,
            bit_15 = 15,
            bit_16 = 16,
        }

        /// <summary>
        /// GetGamma reads Check and Liner reads Start. A Check of 1 turns on the Liner pass, and
        /// Start becomes entry 1 of the table.
        /// </summary>
        public struct SData
        {
            /// <summary>
            /// /起始灭灰
            /// </summary>
            public int Start;

            public int End;
            public int Check;//1-休正曲线

            /// <summary>
            /// 系列
            /// </summary>
            public int level;
        }

        public double[] GetGamma(int max, float gamma, SData data, int gammaLevel)
        {
            double[] colorData = new double[256];
            // Output scale factor: gammaLevel 2 gives a quarter, 1 gives three quarters, and 0 or
            // any other value keeps full scale.
            double likePreviou = 1;
            switch (gammaLevel)
            {
                case 2:
                    likePreviou = 1d / 4d;
                    break;

                case 1:
                    likePreviou = 3d / 4d;
                    break;

                case 0:
                    likePreviou = 1d;
                    break;
            }
            //伽玛 flGammaTable[]

            for (int i = 0; i < 256; i++)
            {
                // Each entry is max × (i/255)^gamma × scale. Fractional results are rounded up,
                // except at i = 1 and i = 255, which are truncated. With max 1023, gamma 1 and
                // full scale, i = 128 gives 513.5… and stores 514, i = 1 gives 4.01… and stores 4,
                // and i = 255 gives exactly 1023.
                double data1 = max * Math.Pow(i / 255d, gamma) * likePreviou;

                int intValue = (int)data1;
                if (data1 % 1 != 0 && i != 255 && i != 1)
                {
                    intValue++;
                }

                colorData[i] = intValue;
            }

          
            if (data.Check == 1)//如果修正改变输入数据
            {
                colorData = Liner(data, colorData);
            }

            return colorData;
        }

        //调整起始范围
        private double[] Liner(SData sdata, double[] data)
        {
            // Works in place on the array it receives and returns that array. Entry 0 is left
            // alone and entry 1 is overwritten by Start. From entry 2 on, any entry not above its
            // predecessor becomes predecessor + 1, so the start of the table rises strictly.
            // Scanning goes on through index 10 regardless, then stops at the first entry that
            // already rises. With Start 1 and entries 1 to 4 at 1, 1, 1, 2, they become 1, 2, 3,
            // 4.
            data[1] = sdata.Start;

            for (int i = 2; i < data.Length; i++)
            {
                if (data[i - 1] >= data[i])
                {
                    data[i] = data[i - 1] + 1;
                }
                else
                {
                    if (i > 10)
                        break;
                }
            }

            return data;
        }

        public double[] GetGamma(Level level, float gamma, SData data, int gammaLevel)
        {
            int max = GetMax((int)level);
            return GetGamma(max, gamma, data, gammaLevel);
        }

        public int GetMax(int level)
        {
            // Returns 2^level − 1 computed as a double and cast, for example level 8 gives 255 and
            // level 12 gives 4095.
            return (int)(Math.Pow(2, level) - 1);
        }

        /// <summary>
        /// Lut设置
        /// </summary>
        /// <param name="color">颜色</param>
        /// <param name="address">地址</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        private byte[] GetData(byte color, byte[] address, byte[] data)
        {
            // Returns null unless the address is exactly two bytes and the data exactly sixteen. A
            // valid frame is 55 CB, colour, 2 address bytes, 16 data bytes and a check byte, 22
            // bytes in all.
            if (address.Length != 2) return null;
            if (data.Length != 16) return null;

            List<byte> sendData = new List<byte>();

            sendData.Add(0x55);
            sendData.Add(0xCB);
            sendData.Add(color);

            foreach (byte item in address)
            {
                sendData.Add(item);
            }

            foreach (byte item in data)
            {
                sendData.Add(item);
            }

            // The same SumCheckout instance is given the colour, then the address, then the data.
            // The return values of the first two calls are discarded, and only the value returned
            // by the data call is appended.
            SumCheckout sumCheck = new SumCheckout();
            sumCheck.SumCheck(color);
            sumCheck.SumCheck(address);
            sendData.Add(sumCheck.SumCheck(data));

            return sendData.ToArray();
        }

        /// <summary>
        /// 获取地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private byte[] GetAddress(int address)
        {
            byte[] data = new byte[2];
            // Encodes address × 16 in two bytes, high byte first on little-endian hosts; bits
            // above 16 are dropped. Block 3 gives 48, sent as 00 30, and block 31 gives 496, sent
            // as 01 F0.
            byte[] tempData = BitConverter.GetBytes(address * 16);
            for (int i = 0; i < 2; i++)
            {
                data[1 - i] = tempData[i];                
            }

            return data;
        }

        private byte[] HeightToLow(int intValue)
        {
                byte[] data = new byte[2];
                // Same two-byte, high-byte-first encoding as GetAddress, applied to the value
                // itself: 1023 becomes 03 FF.
                byte[] tempData = BitConverter.GetBytes(intValue);
                for (int i = 0; i < 2; i++)
                {
                    data[1 - i] = tempData[i];
                }
                return data;
            
        }

        /// <summary>
        /// 获取单色的数据
        /// </summary>
        /// <param name="color"></param>
        /// <param name="colorData"></param>
        /// <returns></returns>
        private IList<byte[]> GetSingleColorData(byte color, double[] colorData)
        {
            IList<byte[]> datas = new List<byte[]>();
            byte[] tempData = new byte[512];
            int index = 0;
            // Declaring the loop variable as int converts each double explicitly, so fractions are
            // truncated. 256 values fill the 512-byte buffer exactly; fewer values leave zeros at
            // the end, and more overrun it and throw IndexOutOfRangeException.
            foreach (int intValue in colorData)
            {                
            
                    byte[] intValueByteData = HeightToLow(intValue);

                    foreach (byte item in intValueByteData)
                    {
                        tempData[index++] = item;
                    }


            }

            // Cuts the 512 bytes into 32 frames of 16 bytes. Since GetAddress multiplies the block
            // number by 16, each frame's address equals its byte offset in the buffer: 0, 16, and
            // so on up to 496.
            for (int i = 0; i < tempData.Length; i += 16)
            {
                byte[] protData = new byte[16];
                for (int j = 0; j < 16; j++)
                {
                    protData[j] = tempData[i + j];
                }
                byte[] address = GetAddress(i / 16);
                byte[] data = GetData(color, address, protData);
                datas.Add(data);
            }

            return datas;
        }

        /// <summary>
        /// 实
        /// </summary>
        /// <param name="level"></param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public IList<byte[]> GetAllColorData(int level, float gamma, int gammaLevel)
        {
            IList<byte[]> datas = new List<byte[]>();
            SData data = new SData();
            // Check = 1 with Start = 1 routes the table through Liner, so entry 1 is forced to 1
            // and the low end rises strictly.
            data.Check = 1;
            data.Start = 1;
            data.End = 65535;
            data.level = 0;

            double[] colorData = GetGamma((CLookupTable_Protocol.Level)level, gamma, data, gammaLevel);

            // The same table is sent for colours 0, 1 and 2, giving 96 frames: all of colour 0
            // first, then colour 1, then colour 2.
            foreach (byte[] item in GetSingleColorData(0, colorData))
            {
                datas.Add(item);
            }

            foreach (byte[] item in GetSingleColorData(1, colorData))
            {
                datas.Add(item);
            }

            foreach (byte[] item in GetSingleColorData(2, colorData))
            {
                datas.Add(item);
            }

            return datas;
        }

        public IList<byte[]> GetAllColorData(double[] red, double[] green, double[] blue)
        {
            IList<byte[]> datas = new List<byte[]>();          
            
            // Same framing as the gamma overload but with a separate table per colour. Each array
            // is expected to hold 256 values, giving 32 frames per colour.
            foreach (byte[] red1 in GetSingleColorData(0, red))
            {
                datas.Add(red1);
            }

            foreach (byte[] green1 in GetSingleColorData(1, green))
            {
                datas.Add(green1);
            }

            foreach (byte[] blue1 in GetSingleColorData(2, blue))
            {
                datas.Add(blue1);
            }

            return datas;
        }

        /// <summary>
        /// 获取Gamma值
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns></returns>
        public byte[] GetAllColorDataNew(double[] red, double[] green, double[] blue)
        {
            List<byte> datas = new List<byte>();

            //红色
            for (int i = 0; i < red.Length; i++)
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even, unlike the
                // truncation in GetSingleColorData: 2.5 becomes 2 and 3.5 becomes 4. Each value
                // then adds two bytes, high byte first on little-endian hosts.
                int intValue = Convert.ToInt32(red[i]);

                byte[] temporary = BitConverter.GetBytes(intValue);
                byte[] sData = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    sData[1 - j] = temporary[j];
                }

                datas.Add(sData[0]);
                datas.Add(sData[1]);
            }

            //绿色
            for (int i = 0; i < green.Length; i++)
            {
                int intValue = Convert.ToInt32(green[i]);

                byte[] temporary = BitConverter.GetBytes(intValue);
                byte[] sData = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    sData[1 - j] = temporary[j];
                }

                datas.Add(sData[0]);
                datas.Add(sData[1]);
            }

            //蓝色
            for (int i = 0; i < blue.Length; i++)
            {
                int intValue = Convert.ToInt32(blue[i]);

                byte[] temporary = BitConverter.GetBytes(intValue);
                byte[] sData = new byte[2];
                for (int j = 0; j < 2; j++)
                {
                    sData[1 - j] = temporary[j];
                }

                datas.Add(sData[0]);
                datas.Add(sData[1]);
            }

            // Three 256-entry tables give 1536 bytes, all red then green then blue, with no header
            // or check byte.
            return datas.ToArray();
        }

        /// <summary>
        /// 伪彩
        /// </summary>
        /// <param name="nRGBorder"></param>
        /// <param name="nScanModel"></param>
        /// <param name="byChipType"></param>
        /// <returns></returns>
        public byte[] GetSpecilaParData(int nRGBorder, int nScanModel, int byChipType)
        {
            // Bytes 0 and 1 stay zero. From index 2 the buffer holds three tag/value pairs, ending
            // at index 7: 0x4F with RGB order, 0x5B with chip type, 0x5C with scan model. The rest
            // is zero.
            byte[] sendData = new byte[256];

            // Only the first byte of each int's GetBytes is kept, the low byte on little-endian
            // hosts, so 300 would be sent as 0x2C.
            byte[] tempData = BitConverter.GetBytes(nRGBorder);

            int ntemp = 2;
            sendData[ntemp++] = 0x4f;
            sendData[ntemp++] = tempData[0];

            tempData = BitConverter.GetBytes(byChipType);

            sendData[ntemp++] = 0x5b;
            sendData[ntemp++] = tempData[0];

            tempData = BitConverter.GetBytes(nScanModel);
            sendData[ntemp++] = 0x5c;
            sendData[ntemp++] = tempData[0];

            return sendData;
        }

        /// <summary>
        /// 伪彩数据保存
        /// </summary>
        /// <param name="nRGBorder"></param>
        /// <param name="nScanModel"></param>
        /// <param name="byChipType"></param>
        /// <returns></returns>
        public byte[] GetSpecilaParDataSave(int nRGBorder, int nScanModel, int byChipType)
        {
            // Here the same three tag values are used as offsets: RGB order lands at index 0x4F,
            // chip type at 0x5B and scan model at 0x5C. Every other byte is zero.
            byte[] sendData = new byte[256];

            byte[] tempData = BitConverter.GetBytes(nRGBorder);

            sendData[0x4f] = tempData[0];

            tempData = BitConverter.GetBytes(byChipType);
            sendData[0x5b] = tempData[0];

            tempData = BitConverter.GetBytes(nScanModel);
            sendData[0x5c] = tempData[0];
        
            return sendData;
        }
    }
}
