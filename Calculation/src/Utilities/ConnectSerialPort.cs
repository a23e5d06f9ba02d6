/*
 * Sends prepared data to the device over the serial port and reports success as a bool. Most
 * methods build packets with SendData and follow one pattern: send, and on failure run
 * CAutoSearch.Send and, if that succeeds, retry the same packet once. PriraViaNew and
 * ReadScanIsVcs instead call GaldefenControl directly. They first register the port named in
 * CSPAbstract.SpSetting and treat a return value of 1 as success.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Calculation.SerialPort;

namespace Calculation.Utilities
{
    /// <summary>
    /// 打开串口发送数据
    /// </summary>
    public class ConnectSerialPort
    {
        public bool Setting(DataRestory data)
        {
            SendData _SendData = new SendData();
            bool nTemp = false;
            CAutoSearch _auto = new CAutoSearch();
            //发送时间和开关
            nTemp = _SendData.send(_SendData.TimeSet(data));
            if (!nTemp)
            {
                if (_auto.Send())
                {
                    nTemp = _SendData.send(_SendData.TimeSet(data));
                }
            }
            if (!nTemp) return nTemp; 
            //发送key
            nTemp = _SendData.send(_SendData.KEYSet(data));
            //发送sn
            nTemp = _SendData.send(_SendData.SNSet(data));
            return nTemp;
            
        }

        public bool parameter(Testdata data)
        {
            SendData _SendData = new SendData();
            bool nTemp = false;
            CAutoSearch _auto = new CAutoSearch();
            //发送parameter
            nTemp = _SendData.send(_SendData.parameterSet(data));
            if (!nTemp)
            {
                if (_auto.Send())
                {
                    nTemp = _SendData.send(_SendData.parameterSet(data));
                }
            }
            return nTemp;
        }
        public bool parameter1(List<Testdata> data)
        {
            // An empty list returns false without sending anything.
            if (data.Count == 0) return false;
            SendData _SendData = new SendData();
            bool nTemp = false;
            CAutoSearch _auto = new CAutoSearch();
            List<byte[]> Pra = _SendData.parameterSet1(data);
            // Packets go out in list order, and the first one that still fails after one search
            // and retry ends the method with false. If parameterSet1 yields no packets, nTemp
            // stays false.
            for (int i = 0; i < Pra.Count; i++)
            {
                nTemp = _SendData.send(Pra[i]);
                if (!nTemp)
                {
                    if (_auto.Send())
                    {
                        nTemp = _SendData.send(Pra[i]);
                    }
                    if (!nTemp) return nTemp; 
                }
            }
            return nTemp;
        }
        /// <summary>
        /// 发送分配数据
        /// </summary>
        public bool DIS(Testdata data)
        {
            SendData _SendData = new SendData();
            bool nTemp = false;
            CAutoSearch _auto = new CAutoSearch();
            // The packet is built again by DISData for the retry rather than reused.
            nTemp = _SendData.send(_SendData.DISData(data));
            if (!nTemp)
            {
                if (_auto.Send())
                {
                    nTemp = _SendData.send(_SendData.DISData(data));
                }
            }
            return nTemp;
        }
        /// <param name="command">0：写入 1：保存</param>
        public bool PriraVia(Testdata data, int command)
        {
            SendData _SendData = new SendData();
            bool nTemp = false;
            CAutoSearch _auto = new CAutoSearch();
            List<byte[]> Pra;
            // 0 selects priraViaSet; any other value, not only 1, selects priraViaSave.
            if (command == 0)
                Pra = _SendData.priraViaSet(data);
            else
                Pra = _SendData.priraViaSave(data);
            for (int i = 0; i < Pra.Count; i++)
            {
                nTemp = _SendData.send(Pra[i]);
                if (!nTemp)
                {
                    if (_auto.Send())
                    {
                        nTemp = _SendData.send(Pra[i]);
                    }
                    if (!nTemp) return nTemp;
                }
            }
            return nTemp;
        }

        public bool PriraViaNew(Testdata data, int command)
        {
            bool nTemp = false;
            CSendDataNew _CsendData = new CSendDataNew();
            byte[] abyTmp = _CsendData.GetPriraViaData(data);
            UInt32 dwIdx;
            // Only command 1 selects the FLASH address and passes 1 as the flag argument below; 0
            // and every other value take the regular address and 0.
            if (command != 1)
                dwIdx = 0x00003000; //常规写入
            else
                dwIdx = 0x808A3000; //FLASH写入

            string spPortName = CSPAbstract.SpSetting.PortName;
            // GetNumber converts the configured port name, and SetSerialPorts receives it as a
            // one-element array.
            int[] ports = { GaldefenControl.GetNumber(spPortName) };
            GaldefenControl.SetSerialPorts(ports, ports.Length);//设置串口
            int nbts;
            if (command == 1)
                nbts = GaldefenControl.WriteScanMemorryEx(
                    data.Main_Port,//主串口号
                    (GaldefenControl.CommadType.CMD_Appoint),
                    0x0000,//地址扩展
                    data.Micro_PHY,//长度
                    (byte)MemoryArea.AreaMap,
                    0,
                    dwIdx,//地址保留
                    1,
                    abyTmp,//缓存
                    abyTmp.Length,//缓存大小
                    IntPtr.Zero
                    );
            else
                nbts = GaldefenControl.WriteScanMemorryEx(
                    data.Main_Port,   //主串口号
                    (GaldefenControl.CommadType.CMD_Appoint),
                    0x0000, //地址扩展
                    data.Micro_PHY, //长度
                    (byte)MemoryArea.AreaMap,
                    0,
                    dwIdx,  //地址保留
                    0,
                    abyTmp, //缓存
                    abyTmp.Length, //缓存大小
                    IntPtr.Zero
                    );

            // Success only when the library returns exactly 1; any other value leaves the result
            // false.
            if (nbts == 1)
                nTemp = true;
            return nTemp;
        }

        public bool ReadScanIsVcs(Testdata data)
        {
            bool nTemp = false;
            string spPortName = CSPAbstract.SpSetting.PortName;
            int[] ports = { GaldefenControl.GetNumber(spPortName) };
            GaldefenControl.SetSerialPorts(ports, ports.Length);//设置串口

            // A 256-byte buffer filled from the map area starting at offset 0.
            byte[] map = new byte[256];
            int retVal = GaldefenControl.ReadScanMemorryEx(
                data.Main_Port,
                data.Micro_PHY,
                (byte)MemoryArea.AreaMap, 0, 0x00,
                0,
                map, 256, IntPtr.Zero);
            // True only if the read reports 1 and at least one byte is non-zero; a successful read
            // of all zeros returns false.
            if (retVal == 1)
            {
                bool bIsAllZero = true;
                for (int i = 0; i < 256; i++)
                {
                    if (map[i] != 0)
                    {
                        bIsAllZero = false;
                        break;
                    }
                }
                if (!bIsAllZero)
                {
                    nTemp = true;
                }
            }
            return nTemp;
        }
    }
}
