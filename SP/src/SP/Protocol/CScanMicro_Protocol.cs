/*
 * Encodes MCU scan parameters in two forms. parameterSet builds one 14-byte frame per record: 55
 * CE A3, ten payload bytes, and a check byte from SumCheckout.SumCheck over those ten. GetSendData
 * maps an array of records through parameterSet in order. parameterSetNew instead writes four
 * bytes per matching record into a buffer the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.Utilities;

namespace SP.Protocol
{
    public class CScanMicro_Protocol
    {
        public static IList<byte[]> GetSendData(CScanMicro_Data[] datas)
        {
            List<byte[]> sendData = new List<byte[]>();

            foreach (CScanMicro_Data item in datas)
            {
                byte[] data = parameterSet(item);
                sendData.Add(data);
            }

            return sendData;
        }

        /// <summary>
        /// mcu扫描参数设置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] parameterSet(CScanMicro_Data data)
        {
           SumCheckout check=new SumCheckout();
           List<byte> sendData = new List<byte>();

            sendData.Add(0x55);
            sendData.Add(0xCE);
            sendData.Add(0xA3);

            sendData.Add(data.Main_Port);
            sendData.Add(data.Dist_PHY);
            sendData.Add(data.Dist_Port);
            byte[] phy = BitConverter.GetBytes(data.Micro_PHY);
        
            sendData.Add(phy[1]);
            sendData.Add(phy[0]);

            sendData.Add(data.Micro_sp_para);

            byte[] addrX = BitConverter.GetBytes(data.Micro_Addr_X);
            // Same packing as the B1 scan address: Micro_Addr_Y is shifted left four bits and the
            // high byte of Micro_Addr_X is added. The result is sent as [1] then [0], followed by
            // the low byte of X.
            int Address=data.Micro_Addr_Y << 4;
            int temp = Address + addrX[1];

            byte[] tempData1 = BitConverter.GetBytes(temp);
            sendData.Add(tempData1[1]);
            sendData.Add(tempData1[0]);
            sendData.Add(addrX[0]);

            sendData.Add(data.Command);

            byte[] checkArray = {data.Main_Port,data.Dist_PHY,data.Dist_Port,phy[1], phy[0],data.Micro_sp_para,tempData1[1], tempData1[0], addrX[0],data.Command};
            byte checkData = check.SumCheck(checkArray);
            sendData.Add(checkData);
            return sendData.ToArray();
        }

        public static bool parameterSetNew(int nMainPort,int nDisIndex, CScanMicro_Data[] datas,ref byte[] protool)
        {
            bool bFlag = false;
           for(int i=0;i<datas.Length;i++)
           {
               // Only records whose main port and distributor PHY equal the arguments are written.
               // The result is true if at least one record matched.
               if (nMainPort == datas[i].Main_Port && nDisIndex == datas[i].Dist_PHY)
               {
                   bFlag = true;
                   byte[] addrX = BitConverter.GetBytes(datas[i].Micro_Addr_X);
                   int Address = datas[i].Micro_Addr_Y << 4;
                   int temp = Address + addrX[1];

                   byte[] tempData1 = BitConverter.GetBytes(temp);

                   // Each record occupies four bytes at Micro_PHY × 4 + 1024 × Dist_Port, holding
                   // sp para, the two packed address bytes, then the low byte of X. Micro_PHY 2 on
                   // Dist_Port 1 writes indices 1032 to 1035. The buffer must reach the highest
                   // index written, or IndexOutOfRangeException is thrown. Records that map to the
                   // same slot overwrite earlier ones.
                   protool[datas[i].Micro_PHY*4 + 1024*datas[i].Dist_Port] = datas[i].Micro_sp_para;
                   protool[datas[i].Micro_PHY * 4 + 1   + 1024 * datas[i].Dist_Port] = tempData1[1];
                   protool[datas[i].Micro_PHY * 4 + 1+1 + 1024 * datas[i].Dist_Port] = tempData1[0];
                   protool[datas[i].Micro_PHY * 4 + 1 + 1 + 1 + 1024 * datas[i].Dist_Port] = addrX[0];
               }
           }


           return bFlag;

        }

    }
}
