/*
 * Builds the 36-byte display-mode command for one main port. GetSendData frames the 32-byte
 * payload from To32ByteData with three fixed bytes and a check byte. To32ByteData gets the base
 * column from GetSingleCol and the load column from GetLoadCol, and writes each 16-bit field high
 * byte first.
 */
using System;
using BelreDor.DAL.UI.ProtocolPatameter;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using SP.Utilities;
using log4net;

namespace SP.Protocol
{
    public class CTDisMode_Protocol
    {
        public static byte[] GetSendData(CParaLow_Data data,System.Drawing.Size Mainmode)
        {
            List<byte> trueData = new List<byte>();
            // Null data gives an empty array, not a frame.
            if (data == null) return trueData.ToArray();

            trueData.Add(0x55);
            trueData.Add(0xCA);
            trueData.Add(0xAF);

            byte[] sendData = To32ByteData(data, Mainmode);
            for (int index = 0; index < sendData.Length; index++)
            {
                trueData.Add(sendData[index]);
            }

            // The check covers the 32 payload bytes only, not the three fixed bytes.
            byte datalow = new SumCheckout().SumCheckData(sendData);
            trueData.Add(datalow);

            return trueData.ToArray();
        }
        #region 大显示命令数据转换
        private static byte[] To32ByteData(CParaLow_Data data,System.Drawing.Size mainload)
        {
            List<byte> trueData = new List<byte>();
            try
            {
                //第一点为Main Port ID号,0xFF表示respond all single ports
                trueData.Add(0x00);

                //第二点到第三点表示 Main Port Single Column ID
                byte[] SingleCol = GetSingleCol(data);

                //第四到第五点表示Main Port Load Column ID
                byte[] LoadCol = GetLoadCol(data,mainload);

                //第六到七点表示Main Port Width
                byte[] width = BitConverter.GetBytes(mainload.Width);
                //第八到第九点表示Main Port Heigth
                byte[] mainheight = BitConverter.GetBytes(mainload.Height);


                // Payload: port byte, then base column, load column, width and height (two bytes
                // each), then 23 zero bytes, 32 in all. Only the low 16 bits of each int are sent.
                trueData.Add(SingleCol[1]);
                trueData.Add(SingleCol[0]);

                trueData.Add(LoadCol[1]);
                trueData.Add(LoadCol[0]);

                trueData.Add(width[1]);
                trueData.Add(width[0]);

                trueData.Add(mainheight[1]);
                trueData.Add(mainheight[0]);

                //第10到最后一点都为自定义长度的用户保留参数，给0x00
                for (int i = 0; i < 23; i++)
                {
                    trueData.Add(0x00);
                }
            }
            catch (Exception ex)
            {

            }

            return trueData.ToArray();
        }
        #region 获取显示大单元基础列
        private static byte[] GetSingleCol(CParaLow_Data data)
        {
            // The base column is 2 to the power m_dswtPhyAddr + 5; m_dswtPhyAddr 2 gives 128, sent
            // as 0x00, 0x80. From 11 up the value reaches 65536, so both sent bytes are zero.
            return BitConverter.GetBytes((int)(Math.Pow(2, (data.m_dswtPhyAddr + 5))));
        }
        #endregion
        #region 获取显示大单元负载列
        private static byte[] GetLoadCol(CParaLow_Data data,System.Drawing.Size mainload)
        {
            // Returns the main-port width, so the load-column bytes repeat the width field.
            return BitConverter.GetBytes(mainload.Width);

        }
        #endregion
        #endregion
    }
}
