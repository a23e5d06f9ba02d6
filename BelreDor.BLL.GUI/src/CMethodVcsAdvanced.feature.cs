/*
 * Writes an LED scan card's register block, gamma, gray, PWM, scan-point and mapping tables
 * through the static GaldefenControl API, and reads the saved set back into a file. The public
 * methods choose the link from CConstant.SPorNet, directly or through SendDebugPriraVia: zero uses
 * the serial port named in CSPAbstract.SpSetting, any other value uses the first IP from
 * NetDataLocal. The debug senders open a main connection and switch ports. They write 256-byte
 * pages from SplitArray at a fixed base address plus the page offset, then call CloseMainEX on
 * both success and failure. SendToScan, SaveToScan, SaveScanCardReg and ReadAdvanceDataFromVcs
 * register the serial port with SetSerialPorts and use WriteScanMemorryEx or ReadScanMemorryEx
 * instead. The save variants use addresses in the 0x808C0000 range with flag 1, and
 * ReadAdvanceDataFromVcs reads back from those same addresses.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using BelreDor.DAL.UI;

using SP.SerialPort;

using SP.InternetPort;

using SP.GaldefenControl;

using SP.Utilities;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Holds no fields, so calls share only the connection state kept inside the static
    /// GaldefenControl; a connect call must come before the writes in the same method.
    /// </summary>
    public class CMethodVcsAdvanced
    {
        /// <summary>
        /// 下发调试定标参数
        /// </summary>
        /// <param name="scanData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendDebugReg(CVcsAdvancedData scanData, byte[] data)
        {

            // Zero selects the serial path; any other value selects the network path.
            if (CConstant.SPorNet == 0)
            {

                // The configured port name is turned into a number; ConnectMainEX must return 1,
                // otherwise the method returns false before any port switching or write happens.
                int nPortNum = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nPortNum) != 1)
                {
                    return false;
                }


            }
            else    //端口为网口时发送
            {
                // Only the first stored IP entry is used, and only the first element it splits
                // into, trimmed; an empty list makes the List indexer throw
                // ArgumentOutOfRangeException.
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }


            // Port and distributor switching run after connecting and before any page write, with
            // the same fixed arguments in each debug sender.
            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



            // The register data is copied into a zero-filled 256-byte page, so shorter input is
            // padded with zeros; input longer than 256 bytes makes Array.Copy throw
            // ArgumentException.
            byte[] buffer = new byte[256];          //分批次下送卡参数数据
            Array.Copy(data, buffer, data.Length);

            // Success is a returned BaseCommu equal to its default value; any other value closes
            // the main connection and returns false. The page goes to address 0, the same address
            // SendToScan uses for registers.
            if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, 0, 0, buffer) != default(GaldefenControl.BaseCommu))
            {
                GaldefenControl.CloseMainEX();
                return false;
            }


            GaldefenControl.CloseMainEX();
            return true;

        }

        /// <summary>
        /// With isSave true the whole table goes out in one WriteScanMemorryEx call with flag 1;
        /// otherwise it is paged at 0x1000 like the other debug senders. The save path calls
        /// neither ConnectMainEX nor CloseMainEX.
        /// </summary>
        public bool SendDebugGamma(CVcsAdvancedData scanData, byte[] data, bool isSave)
        {
            // The port number is read before branching; the IP is read only when the network
            // link is in use.
            int nPortNum = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            string strIp = null;
            if (CConstant.SPorNet != 0)
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
            }

            if (isSave == true)
            {
                //功能 发送
                if (CConstant.SPorNet == 0)
                {
                    // The serial save path registers the single port with SetSerialPorts, the same
                    // setup SaveToScan uses, rather than opening a main connection.
                    int[] portals = new int[1];
                    portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                    GaldefenControl.SetSerialPorts(portals, portals.Length);
                }
                else    //端口为网口时发送
                {
                    GaldefenControl.ConnectMainNet(strIp);
                }


                // 2156662784 equals 0x808C1000, the gamma address SaveToScan writes; a result
                // other than 1 returns false.
                int nRet = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.CommadNone, 0, 0, 3, 0, 2156662784, 1, data, data.Length, IntPtr.Zero);
                if (nRet != 1)
                {
                    return false;
                }

            }
            else
            {

                if (CConstant.SPorNet == 0)
                {

                    if (GaldefenControl.ConnectMainEX(nPortNum) != 1)
                    {
                        return false;
                    }


                }
                else    //端口为网口时发送
                {
                    GaldefenControl.ConnectMainNet(strIp);
                }

                GaldefenControl.SwitchPortEX(1, 1, 1, 1);
                GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



                // Example: 600 bytes split into pages of 256, 256 and 88 bytes, written at 0x1000,
                // 0x1100 and 0x1200.
                List<byte[]> gammaDataArray = SplitArray<byte>(data, 256);
                for (int i = 0; i < gammaDataArray.Count; i++)
                {
                    // The page index times 256 is added to the table base, so consecutive pages
                    // land in consecutive 256-byte blocks.
                    uint startAddr = (uint)(0x1000 + i * 256);                      //写入地址
                    // The first failed page closes the connection and returns false; pages written
                    // before it stay on the card.
                    if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, startAddr, 0, gammaDataArray[i]) != default(GaldefenControl.BaseCommu))
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }

                }

                GaldefenControl.CloseMainEX();
            }

            return true;
        }

        /// <summary>
        /// 下发灰度表
        /// </summary>
        /// <param name="scanData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendDebugGray(CVcsAdvancedData scanData, byte[] data)
        {


            if (CConstant.SPorNet == 0)
            {

                int nPortNum2 = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nPortNum2) != 1)
                {
                    return false;
                }

            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



            // The gray table is paged from base 0x11000, the same base SendToScan uses; a
            // 1024-byte table takes four pages, 0x11000 to 0x11300.
            List<byte[]> grayDataArray = SplitArray<byte>(data, 256);
            for (int i = 0; i < grayDataArray.Count; i++)
            {
                uint startAddr = (uint)(0x11000 + i * 256);                      //写入地址
                if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, startAddr, 0, grayDataArray[i]) != default(GaldefenControl.BaseCommu))
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }

            }

            GaldefenControl.CloseMainEX();
            return true;

        }

        /// <summary>
        ///  下送PWM表
        /// </summary>
        /// <param name="scanData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendDebugPwm(CVcsAdvancedData scanData, byte[] data)
        {
            if (CConstant.SPorNet == 0)
            {

                int nPortNum2 = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nPortNum2) != 1)
                {
                    return false;
                }


            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



            List<byte[]> pwmDataArray = SplitArray<byte>(data, 256);
            for (int i = 0; i < pwmDataArray.Count; i++)
            {
                // 0x11400 is 0x11000 + 1024, so the PWM table starts right after a 1024-byte gray
                // table.
                uint startAddr = (uint)(0x11400 + i * 256);                      //写入地址
                if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, startAddr, 0, pwmDataArray[i]) != default(GaldefenControl.BaseCommu))
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }


            GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// 下发扫描点
        /// </summary>
        /// <param name="scanData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendDebugPriraVia(CVcsAdvancedData scanData, byte[] data)
        {
            if (CConstant.SPorNet == 0)
            {

                int nPortNum2 = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nPortNum2) != 1)
                {
                    return false;
                }


            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



            List<byte[]> priraViaDataArray = SplitArray<byte>(data, 256);
            for (int i = 0; i < priraViaDataArray.Count; i++)
            {
                // The scan-point base 0x2000 matches the address SendToScan writes scan points to.
                uint startAddr = (uint)(0x2000 + i * 256);                      //写入地址
                if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, startAddr, 0, priraViaDataArray[i]) != default(GaldefenControl.BaseCommu))
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            GaldefenControl.CloseMainEX();
            return true;

        }


        /// <summary>
        /// 下送接收卡和扫描卡映射表
        /// </summary>
        /// <param name="scanData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendNCPinTable(CVcsAdvancedData scanData, byte[] data)
        {
            if (CConstant.SPorNet == 0)
            {

                int nPortNum2 = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nPortNum2) != 1)
                {
                    return false;
                }


            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);



            List<byte[]> ncDataArray = SplitArray<byte>(data, 256);
            for (int i = 0; i < ncDataArray.Count; i++)
            {
                // The mapping table base sits 0x400 bytes above the PWM base 0x11400.
                uint startAddr = (uint)(0x11800 + i * 256);                      //写入地址
                if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.CommadNone, 0, 3, 0, startAddr, 0, ncDataArray[i]) != default(GaldefenControl.BaseCommu))
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            GaldefenControl.CloseMainEX();
            return true;

        }


        /// <summary>
        ///  Array Split
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private List<T[]> SplitArray<T>(T[] data, int size)
        {
            // Full chunks of size are copied first, then any remainder as one shorter, unpadded
            // chunk. Example: 600 elements with size 256 give 256, 256 and 88. Empty input gives
            // an empty list, so the senders write nothing and return true. A size of zero throws
            // DivideByZeroException.
            List<T[]> arrayLIST = new List<T[]>();
            for (int i = 0; i < data.Length / size; i++)
            {
                T[] designDatabuffer = new T[size];
                Array.Copy(data, i * size, designDatabuffer, 0, size);
                arrayLIST.Add(designDatabuffer);

            }
            if ((data.Length % size) != 0)
            {
                T[] designDatabuffer = new T[data.Length % size];
                // The remainder starts at Length minus Length % size; for 600 and 256 that is
                // offset 512.
                Array.Copy(data, data.Length - (data.Length % size), designDatabuffer, 0, (data.Length % size));
                arrayLIST.Add(designDatabuffer);

            }
            return arrayLIST;
        }

        /// <summary>
        /// 发送到一个扫描卡
        /// </summary>
        /// <param name="ScanData"></param>
        /// <param name="nMianPort"></param>
        /// <param name="nScanIndex"></param>
        /// <returns></returns>
        public bool SendToScan(CVcsAdvancedData ScanData, int nAllScan, int nMianPort, int nScanIndex)
        {


            // No ConnectMainEX, port switching or CloseMainEX is used here; the link comes only
            // from SetSerialPorts or ConnectMainNet.
            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            // The four tables go out in order: registers at 0, gray at 0x11000, gamma at 0x1000
            // and scan points at 0x2000, with nAllScan cast to CommadType. The first result other
            // than 1 returns false, and tables already sent stay written.
            byte[] data = ScanData.GenRegDataForSend(false);
            ///寄存器

            int    iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0, 0, data, data.Length, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }

            //灰度表
            data = ScanData.GetGrayTableForSend();
            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x11000, 0, data, data.Length, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }

            //伽玛表
            data = ScanData.GetGammaTableForSend();
            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x1000, 0, data, data.Length, IntPtr.Zero);

            if (iRet != 1)
            {
                return false;
            }

            //扫描点
            data = ScanData.GetPriraViaForSend();
            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x2000, 0, data, data.Length, IntPtr.Zero);


            if (iRet != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存扫描卡
        /// </summary>
        /// <param name="ScanData"></param>
        /// <param name="nMianPort"></param>
        /// <param name="nScanIndex"></param>
        /// <returns></returns>
        public bool SaveToScan(CVcsAdvancedData ScanData, int nAllScan, int nMianPort, int nScanIndex)
        {
            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            // This method mirrors SendToScan, but builds registers with GenRegDataForSend(true)
            // and writes with flag 1 to the 0x808C0000 addresses.
            byte[] data = ScanData.GenRegDataForSend(true);
            ///寄存器

            int   iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x808C0000, 1, data, data.Length, IntPtr.Zero);
            if (iRet != 1)

            {
                return false;
            }

            //灰度表
            data = ScanData.GetGrayTableForSend();
            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x808C5000, 1, data, data.Length, IntPtr.Zero);

            if (iRet != 1)
            {
                return false;
            }

            //伽玛表
            data = ScanData.GetGammaTableForSend();
            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x808C1000, 1, data, data.Length, IntPtr.Zero);

            if (iRet != 1)
            {
                return false;
            }

            //扫描点
            data = ScanData.GetPriraViaForSend();

            int nLen = data.Length; //扫描点超过8K时写入内存溢出
            // 0x808C3000 + 0x2000 is 0x808C5000, the gray table address, so the cap stops scan
            // points from running into it. Example: 10000 bytes of scan points are cut to the
            // first 8192.
            if (nLen > 0x2000)
            {
                nLen = 0x2000;
            }

            iRet = GaldefenControl.WriteScanMemorryEx(nMianPort, (GaldefenControl.CommadType)nAllScan, 0, nScanIndex, 3, 0, 0x808C3000, 1, data, nLen, IntPtr.Zero);


            if (iRet != 1)
            {
                return false;
            }

            return true;
        }

        //保存扫描卡寄存器
        public bool SaveScanCardReg(CVcsAdvancedData ScanData)
        {
            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            // This writes only the register part of SaveToScan, with main port 0, scan index 0 and
            // CommadNone fixed instead of taken from parameters.
            byte[] data = ScanData.GenRegDataForSend(true);
            ///寄存器

            int iRet = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.CommadNone, 0, 0, 3, 0, 0x808C0000, 1, data, data.Length, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送开始扫描的指令
        /// </summary>
        /// <param name="scanPar"></param>
        /// <returns></returns>
        public bool SendStartPriraVia(CVcsAdvancedData scanPar)
        {
        
            // Default scan points go through SendDebugPriraVia, so this call opens, pages at
            // 0x2000 and closes its own connection.
            byte[] data = scanPar.GetDefaultPriraVia();
            return SendDebugPriraVia(scanPar, data);
        
        }

        /// <summary>
        /// 新版本 读取高级数据
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool ReadAdvanceDataFromVcs(string strFileName, int nMianPort, int nScanIndex)
        {
            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            // The 4096-byte block at 0x808C0000 holds both the register form, in its first 256
            // bytes, and the soft data at offset 0x800.
            byte[] data = new byte[0x1000];

            int iRet = GaldefenControl.ReadScanMemorryEx(nMianPort, nScanIndex, 3, 0, 0x808C0000, 1, data, 4096, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }

            //灰度表
            byte[] gray = new byte[0x400];

            // Each read must return 1; any failure returns false before a CVcsAdvancedData is
            // built or a file is written.
            iRet = GaldefenControl.ReadScanMemorryEx(nMianPort, nScanIndex, 3, 0, 0x808C5000, 1, gray, 1024, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }

            //伽玛表
            byte[] gamma = new byte[0x400];
            // Only 512 bytes are requested into a 1024-byte buffer, so the last 512 bytes of the
            // stored gamma table stay zero.
            iRet = GaldefenControl.ReadScanMemorryEx(nMianPort, nScanIndex, 3, 0, 0x808C1000, 1, gamma, 512, IntPtr.Zero);
            if (iRet != 1)
            {
                return false;
            }
            //扫描点

            byte[] priraVia = new byte[0x2000];
            // 8192 bytes matches the cap SaveToScan puts on scan points.
            iRet = GaldefenControl.ReadScanMemorryEx(nMianPort, nScanIndex, 3, 0, 0x808C3000, 1, priraVia, 8192, IntPtr.Zero);

            if (iRet != 1)
            {
                return false;
            }

            CVcsAdvancedData ScanData = new CVcsAdvancedData();

            byte[] regFORM = new byte[256];
            Array.Copy(data, regFORM, regFORM.Length);
            ScanData.RegbyteToVariable(regFORM);

            byte[] softData = new byte[1024];
            // Soft data is bytes 0x800 to 0xBFF of the register block, which lies inside the 4096
            // bytes read.
            Array.Copy(data, 0x800, softData, 0, softData.Length);
            ScanData.RegbyteToSoftData(softData);
            //伽玛表
            ScanData.m_byGamaTable = gamma;
            //灰度表
            ScanData.m_byGrayTable = gray;

            //扫描点

            ScanData.GetPriraViaFormCardData(priraVia);

            //保存到文件
            ScanData.SaveFile(strFileName);
            return true;

        }

        /// <summary>
        /// 全屏面复位
        /// </summary>
        /// <returns></returns>
        public bool RestartScan( CVcsAdvancedData data  )
        {
            // bRet starts true and becomes false only when the single write does not return 1.
            bool bRet = true;

            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

   


            // A 256-byte zero buffer with only its first two bytes set is written to address 0 on
            // port 0 and index 0. InitionScan uses the same layout, differing only in the second
            // byte.
            byte[] reg = new byte[0x100];
            //0x23 0x20
            reg[0] = 0x23;
            reg[1] = 0x20;
            //发送整个扫描面复位
            if (1 != GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.CommadNone, 0, 0, 3, 0, 0, 0, reg, reg.Length, IntPtr.Zero))
            {
                bRet = false;
            }

            return bRet;
        }

            /// <summary>
            /// 初始化扫描卡
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
        public bool InitionScan(CVcsAdvancedData data)
        {
            // This sets up the link the same way as RestartScan, then writes the 256-byte command
            // buffer to address 0 and returns false if the result is not 1.
            if (CConstant.SPorNet == 0)
            {
                int[] portals = new int[1];
                portals[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.SetSerialPorts(portals, 1);
            }
            else    //端口为网口时发送
            {
                List<string> iPs = NetDataLocal.ReadIPs();
                string strIp = CDataChange.GetStringArray(iPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIp);
            }

            byte[] reg = new byte[0x100];
           
            //0x23 0x01
            reg[0] = 0x23;
            reg[1] = 0x1;
            //发送扫描卡初始化
            if(1!=GaldefenControl.WriteScanMemorryEx(0,GaldefenControl.CommadType.CommadNone,0,0,3,0,0,0,reg,reg.Length,IntPtr.Zero))
            {
                return false;
            }
            return true;
        }

    }
}
