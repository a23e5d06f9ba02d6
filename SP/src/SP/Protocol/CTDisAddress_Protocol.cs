/*
 * Encodes per-distribution start coordinates for eight X ports and eight Y ports. GetSendData
 * calls DISData once per entry, and each call wraps the sixteen 16-bit values with port,
 * distribution number and command into a 39-byte framed command. DISData_New instead looks up one
 * entry by main port and distribution number and writes only the 32 coordinate bytes into a
 * caller's buffer. Both use the same layout: X port 7 down to port 0, then Y port 7 down to port
 * 0, each value high byte first.
 */
using System;
using BelreDor.DAL.UI.ProtocolPatameter;
using System.Collections.Generic;
using System.Text;
using SP.Utilities;

namespace SP.Protocol
{
    public class CTDisAddress_Protocol
    {
        #region 获取命令获取数据
        /// <summary>
        /// 获取命令获取数据
        /// </summary>
        /// <returns></returns>
        public static IList<byte[]> GetSendData(CTDisAddress_Data[] datas)
        {
            IList<byte[]> trueDatas = new List<byte[]>();
            byte[] data;

            // Frames keep the array order, and an empty array gives an empty list.
            foreach (CTDisAddress_Data oneData in datas)
            {
                data = DISData(oneData);
                trueDatas.Add(data);
            }

            return trueDatas;
        }
        #endregion
        #region 大显示数据地址
        /// <summary>
        /// 大显示地址参数
        /// </summary>
        /// <returns></returns>
        public static byte[] DISData(CTDisAddress_Data data)
        {
            // This SumCheckout takes the whole check array at once, and its result becomes the
            // last byte of the frame.
            SumCheckout sumCheck = new SumCheckout();
            List<byte> trueData = new List<byte>();

            // Layout: 3 fixed bytes, Main_Port, Dist_PHY, 16 X bytes, 16 Y bytes, Command and a
            // check byte, 39 bytes in all.
            trueData.Add(0x55);
            trueData.Add(0xCA);
            trueData.Add(0xA4);
            trueData.Add(data.Main_Port);
            trueData.Add(data.Dist_PHY);               

            // Only bytes 0 and 1 of each BitConverter result are used, so only the low 16 bits of
            // each start value are sent. On a little-endian host index 1 is the high byte, so
            // 0x0140 goes out as 0x01, 0x40.
            byte[] Y0 = BitConverter.GetBytes(data.Start_Y_Port0);
            byte[] Y1 = BitConverter.GetBytes(data.Start_Y_Port1);
            byte[] Y2 = BitConverter.GetBytes(data.Start_Y_Port2);
            byte[] Y3 = BitConverter.GetBytes(data.Start_Y_Port3);
            byte[] Y4 = BitConverter.GetBytes(data.Start_Y_Port4);
            byte[] Y5 = BitConverter.GetBytes(data.Start_Y_Port5);
            byte[] Y6 = BitConverter.GetBytes(data.Start_Y_Port6);
            byte[] Y7 = BitConverter.GetBytes(data.Start_Y_Port7);

            byte[] X0 = BitConverter.GetBytes(data.Start_X_Port0);
            byte[] X1 = BitConverter.GetBytes(data.Start_X_Port1);
            byte[] X2 = BitConverter.GetBytes(data.Start_X_Port2);
            byte[] X3 = BitConverter.GetBytes(data.Start_X_Port3);
            byte[] X4 = BitConverter.GetBytes(data.Start_X_Port4);
            byte[] X5 = BitConverter.GetBytes(data.Start_X_Port5);
            byte[] X6 = BitConverter.GetBytes(data.Start_X_Port6);
            byte[] X7 = BitConverter.GetBytes(data.Start_X_Port7);



            // X values go from port 7 down to port 0, which is not the port order of the check
            // array below.
            trueData.Add(X7[1]);
            trueData.Add(X7[0]);
             trueData.Add(X6[1]);
            trueData.Add(X6[0]);
            trueData.Add(X5[1]);
            trueData.Add(X5[0]);
            trueData.Add(X4[1]);
            trueData.Add(X4[0]);
             trueData.Add(X3[1]);
            trueData.Add(X3[0]);
            trueData.Add(X2[1]);
            trueData.Add(X2[0]);
            trueData.Add(X1[1]);
            trueData.Add(X1[0]);
            trueData.Add(X0[1]);
            trueData.Add(X0[0]);


            trueData.Add(Y7[1]);
            trueData.Add(Y7[0]);
            trueData.Add(Y6[1]);
            trueData.Add(Y6[0]);
            trueData.Add(Y5[1]);
            trueData.Add(Y5[0]);
            trueData.Add(Y4[1]);
            trueData.Add(Y4[0]);
            trueData.Add(Y3[1]);
            trueData.Add(Y3[0]);
            trueData.Add(Y2[1]);
            trueData.Add(Y2[0]);
            trueData.Add(Y1[1]);
            trueData.Add(Y1[0]);
            trueData.Add(Y0[1]);
            trueData.Add(Y0[0]);
            trueData.Add(data.Command);
            // Holds the same 35 bytes that follow the fixed header, but with Y before X and port 0
            // first. The three fixed leading bytes are left out.
            byte[] sumCheckData = new byte[] {  data.Main_Port, data.Dist_PHY, Y0[1], Y0[0],
                                                Y1[1], Y1[0], Y2[1],Y2[0],
                                                Y3[1],Y3[0],Y4[1],Y4[0],
                                                Y5[1],Y5[0],Y6[1],Y6[0],
                                                Y7[1],Y7[0],X0[1], X0[0],
                                                X1[1], X1[0], X2[1],X2[0],
                                                X3[1],X3[0],X4[1],X4[0],
                                                X5[1],X5[0],X6[1],X6[0],
                                                X7[1],X7[0], data.Command
                                            };
            trueData.Add(sumCheck.SumCheck(sumCheckData));

            return trueData.ToArray();
        }

        /// <summary>
        /// Only the first entry matching both Dist_PHY and Main_Port is used, so later entries with
        /// the same pair are ignored.
        /// </summary>
        public static bool DISData_New(CTDisAddress_Data[] data, int nMianPort, int nDisIndex, ref byte[] buff)
        {
            int iIndex = 0;
            for (iIndex = 0; iIndex < data.Length; iIndex++)
            {
                if (data[iIndex].Dist_PHY == nDisIndex && data[iIndex].Main_Port == nMianPort)
                    break;
            }
            // No match, including an empty array, returns false and leaves buff untouched.
            if (iIndex >= data.Length)
                return false;

            byte[] Y0 = BitConverter.GetBytes(data[iIndex].Start_Y_Port0);
            byte[] Y1 = BitConverter.GetBytes(data[iIndex].Start_Y_Port1);
            byte[] Y2 = BitConverter.GetBytes(data[iIndex].Start_Y_Port2);
            byte[] Y3 = BitConverter.GetBytes(data[iIndex].Start_Y_Port3);
            byte[] Y4 = BitConverter.GetBytes(data[iIndex].Start_Y_Port4);
            byte[] Y5 = BitConverter.GetBytes(data[iIndex].Start_Y_Port5);
            byte[] Y6 = BitConverter.GetBytes(data[iIndex].Start_Y_Port6);
            byte[] Y7 = BitConverter.GetBytes(data[iIndex].Start_Y_Port7);

            byte[] X0 = BitConverter.GetBytes(data[iIndex].Start_X_Port0);
            byte[] X1 = BitConverter.GetBytes(data[iIndex].Start_X_Port1);
            byte[] X2 = BitConverter.GetBytes(data[iIndex].Start_X_Port2);
            byte[] X3 = BitConverter.GetBytes(data[iIndex].Start_X_Port3);
            byte[] X4 = BitConverter.GetBytes(data[iIndex].Start_X_Port4);
            byte[] X5 = BitConverter.GetBytes(data[iIndex].Start_X_Port5);
            byte[] X6 = BitConverter.GetBytes(data[iIndex].Start_X_Port6);
            byte[] X7 = BitConverter.GetBytes(data[iIndex].Start_X_Port7);

            // Writes 32 bytes from index 0 in the same order as the coordinate part of DISData,
            // with no header, port, command or check byte. buff must hold at least 32 bytes, or an
            // IndexOutOfRangeException is thrown.
            int iPos = 0;
            buff[iPos++] = (X7[1]);
            buff[iPos++] = (X7[0]);
            buff[iPos++] = (X6[1]);
            buff[iPos++] = (X6[0]);
            buff[iPos++] = (X5[1]);
            buff[iPos++] = (X5[0]);
            buff[iPos++] = (X4[1]);
            buff[iPos++] = (X4[0]);
            buff[iPos++] = (X3[1]);
            buff[iPos++] = (X3[0]);
            buff[iPos++] = (X2[1]);
            buff[iPos++] = (X2[0]);
            buff[iPos++] = (X1[1]);
            buff[iPos++] = (X1[0]);
            buff[iPos++] = (X0[1]);
            buff[iPos++] = (X0[0]);

            buff[iPos++] = (Y7[1]);
            buff[iPos++] = (Y7[0]);
            buff[iPos++] = (Y6[1]);
            buff[iPos++] = (Y6[0]);
            buff[iPos++] = (Y5[1]);
            buff[iPos++] = (Y5[0]);
            buff[iPos++] = (Y4[1]);
            buff[iPos++] = (Y4[0]);
            buff[iPos++] = (Y3[1]);
            buff[iPos++] = (Y3[0]);
            buff[iPos++] = (Y2[1]);
            buff[iPos++] = (Y2[0]);
            buff[iPos++] = (Y1[1]);
            buff[iPos++] = (Y1[0]);
            buff[iPos++] = (Y0[1]);
            buff[iPos++] = (Y0[0]);

            return true;
        }
        #endregion

    }
}
