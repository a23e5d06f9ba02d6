/*
 * Writes calibration data to a scan card, reads it back page by page into a file, and sets the
 * card's correction-mode and initialization commands, all through GaldefenControl calls. Each
 * method picks the card's network type byte by indexing m_byGigaType with m_nScanTypeIndex.
 * SendAdjustEn opens a main connection, serial or network as CConstant.SPorNet selects, and writes
 * a command page. It then closes that connection and calls SaveScanCardReg, which selects the
 * serial port and writes the same flags into offset 0x49 of a block at 0x80800000. Success codes
 * differ: WriteScanMemorryEx succeeds on 1, while the page read and write calls succeed on 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using SP.GaldefenControl;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using SP.SerialPort;
using SP.InternetPort;
using BelreDor.DAL.UI;
using SP.Utilities;
using SP.Protocol;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Sends and reads scan-card calibration data and sets the card's correction-mode register,
    /// going through GaldefenControl.
    /// </summary>
    public class CMethodGigaAdvanced
    {
        /// <summary>
        /// 发送旋转镜点阵\平场矫正数据
        /// </summary>
        /// <param name="ScanData">类型全局</param>
        /// <param name="byAdjustData">校正文件的完整数据</param>
        /// <param name="nMianPort">主串口</param>
        /// <param name="nScanIndex">扫描卡的序号，从零开始</param>
        /// <param name="isSave">是否掉电保存</param>
        /// <returns></returns>
        public bool SendAdjustToScan(CGigaAdvancedData ScanData, byte[] byAdjustData, int nMianPort, int nScanIndex, bool isSave)
        {
            // The network type byte tells each GaldefenControl call which card variant it
            // addresses; an m_nScanTypeIndex outside m_byGigaType throws here.
            byte byNetType = ScanData.m_byGigaType[ScanData.m_nScanTypeIndex];
            int result;

            // By default the data goes to 0x00020000 with isEeprom 0; with isSave both change to
            // 0x80a00000 and 1, the same base that ReadAdjustFromScan reads pages from.
            uint startAddr = 0x00020000;
            int isEeprom = 0;
            if (isSave)
            {
                startAddr = 0x80a00000;
                isEeprom = 1;
            }

            // The whole buffer goes out in one call with its full length; only a return of 1
            // counts as success.
            result = GaldefenControl.WriteScanMemorryEx(nMianPort, GaldefenControl.CommadType.Super_Command, 0, nScanIndex, 0x00, byNetType, startAddr, isEeprom, byAdjustData, byAdjustData.Length, IntPtr.Zero);
            if (1 != result)
            {
                return false;
            }            

            return true;
        }

        /// <summary>
        /// 从扫描卡读取点阵\平场数据
        /// </summary>
        /// <param name="ScanData">类型全局</param>
        /// <param name="strFileName">文件路径名称</param>
        /// <param name="nMianPort">主串口</param>
        /// <param name="nScanIndex">扫描序号</param>
        /// <param name="scanInfo">扫描卡工装数据</param>
        /// <returns></returns>
        public bool ReadAdjustFromScan(CGigaAdvancedData ScanData, string strFileName, int nMianPort, int nScanIndex, CMicroPosition scanInfo)
        {
            try
            {
                byte byNetType = ScanData.m_byGigaType[ScanData.m_nScanTypeIndex];
                //参数区定义，256字节
                byte[] bydataCol = new byte[256];
                // The 14 marker characters fill the start of the header; byte 14 stays zero as a
                // terminator, and the rest of the header stays zero apart from the size bytes.
                byte[] bydataZiken = Encoding.Default.GetBytes("galdefenAdjust");

                //标志位"galdefenAdjust/0"
                Array.Copy(bydataZiken, bydataCol, bydataZiken.Length);
                //校正图像大小
                bydataCol[16] = (byte)(scanInfo.m_szLoad.Width / 256);
                // Width and height are stored high byte first in bytes 16 to 19, so a width of 300
                // becomes 1 and 44; the byte casts keep only sizes up to 65535 intact.
                bydataCol[17] = (byte)(scanInfo.m_szLoad.Width % 256);
                bydataCol[18] = (byte)(scanInfo.m_szLoad.Height / 256);
                bydataCol[19] = (byte)(scanInfo.m_szLoad.Height % 256);

                //一个点的校正数据需要9位，校正图像数据
                int nRealLen = scanInfo.m_szLoad.Width * scanInfo.m_szLoad.Height * 9;
                // The page count rounds up: a 10×10 image is 900 bytes, 900 / 256 is 3 with 132
                // left over, so 4 pages are read.
                int nRealPages = nRealLen / 256;
                if (nRealLen % 256 != 0)
                {
                    nRealPages++;
                }

                List<byte[]> dataList = new List<byte[]>();

                // The header goes first, so the file is 256 header bytes followed by nRealPages ×
                // 256 bytes read from the card.
                dataList.Add(bydataCol);

                int iPageIndex = 0;
                for (iPageIndex = 0; iPageIndex < nRealPages; iPageIndex++)
                {
                    // Pages are read one at a time at consecutive 256-byte steps from 0x80a00000,
                    // so page 2 is at 0x80a00200.
                    uint startAddr = (uint)(0x80a00000 + iPageIndex * 256);

                    //调光区数据
                    byte[] tmpData = new byte[256];
                    // A return of 0 means the page was read; any other value abandons the read and
                    // no file is written.
                    if (0 == GaldefenControl.ReadScanPageMemEX(nMianPort, nScanIndex, 0, byNetType, startAddr, 1, tmpData))
                    {
                        dataList.Add(tmpData);
                    }
                    else
                    {
                        return false;
                    }
                }

                //保存到文件
                File.WriteAllBytes(strFileName, JoinArray<byte>(dataList));

                return true;
            }
            catch
            {
                // Any exception, including a failure in the file write, is printed to the console
                // and reported as false.
                System.Console.WriteLine("ReadAdjustFromScan-->Exception!");
                return false;
            }
        }

        /// <summary>
        /// 发送数据到扫描卡
        /// </summary>
        /// <param name="scanData">工装数据</param>
        /// <returns></returns>
        public bool SendAdjustEn(CGigaAdvancedData scanData)
        {
            //默认连接主串口
            if (CConstant.SPorNet == 0)
            {
                int[] nport = new int[1];
                // The configured port name is turned into a port number for the serial connection.
                nport[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.ConnectMainEX(nport[0]);
            }
            else
            {
                // In network mode the first stored IP entry is split and its first field trimmed;
                // an empty list throws here, since this method has no catch.
                List<string> ips = NetDataLocal.ReadIPs();
                string ip = CDataChange.GetStringArray(ips[0])[0].Trim();
                GaldefenControl.ConnectMainNet(ip);
            }
            // All four ports are switched on before the command page is sent.
            GaldefenControl.SwitchPortEX(1, 1, 1, 1);

            byte[] byData = new byte[256];
            // Byte 0 holds command 0x49 and byte 1 the flags: bit 0 correction on, bit 1 precision
            // 0, bit 2 precision 1, bit 3 mode 1. Correction on, precision 1 and mode 1 give 0x0D.
            byData[0] = 0x49;
            if (scanData.m_bCorrection)
            {
                byData[1] = 0x01;
            }
            else
            {
                byData[1] = 0x00;
            }
            if (scanData.m_nCorectionPrecise == 0)
            {
                byData[1] = (byte)(byData[1] | 0x02);
            }
            else if (scanData.m_nCorectionPrecise == 1)
            {
                byData[1] = (byte)(byData[1] | 0x04);
            }
            if (scanData.m_nCorectionMode == 1)
            {
                byData[1] = (byte)(byData[1] | 0x08);
            }

            byte byNetType = scanData.m_byGigaType[scanData.m_nScanTypeIndex];

            // The command page goes to address 0 as a normal command; a non-zero return closes the
            // connection and returns false.
            if (0 != GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.Normal_Command, 0, 0x00, byNetType, 0x00, 0, byData))
            {
                GaldefenControl.CloseMainEX();
                return false;
            }

            // The connection is closed before SaveScanCardReg runs, since that method selects the
            // port through SetSerialPorts on its own.
            GaldefenControl.CloseMainEX();

            return SaveScanCardReg(scanData);
        }

        public bool SaveScanCardReg(CGigaAdvancedData ScanData)
        {
            int[] nport = new int[1];
            //默认连接主串口
            nport[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
            // Only the configured serial port is selected here, whatever CConstant.SPorNet says.
            GaldefenControl.SetSerialPorts(nport, nport.Length);

            byte byNetType = ScanData.m_byGigaType[ScanData.m_nScanTypeIndex];

            byte[] byData = new byte[256];
            // The flag bits match those in SendAdjustEn, but they sit at offset 0x49 of the block
            // instead of in byte 1.
            if (ScanData.m_bCorrection)
            {
                byData[0x49] = 0x01;
            }
            else
            {
                byData[0x49] = 0x00;
            }
            if (ScanData.m_nCorectionPrecise == 0)
            {
                byData[0x49] = (byte)(byData[0x49] | 0x02);
            }
            else if (ScanData.m_nCorectionPrecise == 1)
            {
                byData[0x49] = (byte)(byData[0x49] | 0x04);
            }
            if (ScanData.m_nCorectionMode == 1)
            {
                byData[0x49] = (byte)(byData[0x49] | 0x08);
            }

            // The block goes to 0x80800000 with isEeprom 1, using port 0 and card 0.
            int nResult = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.Normal_Command, 0, 0, 0x0, byNetType, 0x80800000, 1, byData, byData.Length, IntPtr.Zero);
            if (1 != nResult)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 平场初始化
        /// </summary>
        /// <param name="data">类型全局</param>
        /// <param name="bSave">是否掉电保存</param>
        /// <returns></returns>
        public bool InitionScan(CGigaAdvancedData data, bool bSave)
        {
            int[] nport = new int[1];
            //默认连接主串口
            nport[0] = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
            GaldefenControl.SetSerialPorts(nport, nport.Length);

            byte[] byData = new byte[256];
            // Command 0x23 carries 0x05 when saving and 0x04 otherwise, so the two differ only in
            // bit 0.
            byData[0] = 0x23;
            if (bSave)
            {
                byData[1] = 0x05;
            }
            else
            {
                byData[1] = 0x04;
            }

            byte byNetType = data.m_byGigaType[data.m_nScanTypeIndex];

            // The page is written at address 0 with isEeprom 0, like the command page in
            // SendAdjustEn.
            int nResult = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.Normal_Command, 0, 0, 0x0, byNetType, 0x00, 0, byData, byData.Length, IntPtr.Zero);
            if (1 != nResult)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Concatenates the arrays in list order into one new array.
        /// </summary>
        private static T[] JoinArray<T>(List<T[]> arraies)
        {
            List<T> list = new List<T>();
            foreach (T[] arr in arraies)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    list.Add(arr[i]);
                }
            }
            return list.ToArray();
        }
    }
}
