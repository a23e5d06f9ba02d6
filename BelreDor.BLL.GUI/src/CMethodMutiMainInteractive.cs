/*
 * Finds interactive-display mainboards on serial ports, loads sensor configuration files, and
 * sends configuration pages to cards through GaldefenControl. SearchInteractiveDevice tries every
 * serial port on the system and calls ReadSensorConfiguration on each. That method writes a read
 * request at 0x400, reads a 256-byte reply from 0x500, and the search decodes bytes 2, 3, 10 and
 * 11 into CMainInteractiveSet entries. LoadSensorConfigurationFile parses 128 configuration bytes
 * from a .h or .hex text file into CMutiMainInteractiveData. SendSensorDataToCard writes a list of
 * pages to 0x400 through the chosen port, then restores all ports; each method that connects
 * closes the connection before it returns.
 */
using System;
using System.ComponentModel;
using System.IO;
using SP.GaldefenControl;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using SP.SerialPort;
using SP.InternetPort;
using BelreDor.DAL.UI;
using SP.Utilities;
using SP.Protocol;

namespace BelreDor.BLL.GUI
{
    public class CMethodMutiMainInteractive
    {
        /// <summary>
        /// 搜索互动显示的主板
        /// </summary>
        /// <returns></returns>
        public List<CMainInteractiveSet> SearchInteractiveDevice()
        {
            // With no serial ports the result is null, not an empty list; ports whose read fails
            // are skipped, so the list may still come back empty.
            string[] strPortNames = System.IO.Ports.SerialPort.GetPortNames();
            if (strPortNames.Length == 0)
            {
                return null;
            }

            List<CMainInteractiveSet> tmpList = new List<CMainInteractiveSet>();
            byte[] bySensor;
            for (int index = 0; index < strPortNames.Length; index++)
            {
                // Each port gets a fresh zeroed buffer, so a failed read leaves no data from the
                // previous port.
                bySensor = new byte[256];
                if (ReadSensorConfiguration(strPortNames[index], ref bySensor))
                {
                    CMainInteractiveSet set = new CMainInteractiveSet();
                    // Byte 10 gives the work mode: 1 is active and 0 passive; any other value
                    // leaves m_nWorkMode at its default.
                    if (bySensor[10] == 0x01)
                    {
                        set.m_nWorkMode = 0x01;//主动模式
                    }
                    else if (bySensor[10] == 0x00)
                    {
                        set.m_nWorkMode = 0x00;//被动模式
                    }
                    // Byte 11 gives the sensor count: 0x00 means 64, 0x03 means 16, and any other
                    // value means 4.
                    if (bySensor[11] == 0x00)
                    {
                        set.m_nSensorNum = 64;
                    }
                    else if (bySensor[11] == 0x03)
                    {
                        set.m_nSensorNum = 16;
                    }
                    else
                    {
                        set.m_nSensorNum = 4;
                    }
                    //风扇
                    if (bySensor[3] == 0x00)
                    {
                        // A zero in byte 3 means automatic fan control; any other value means
                        // manual.
                        set.m_bAutoFan = true;
                    }
                    else
                    {
                        set.m_bAutoFan = false;
                    }
                    //风扇温度
                    if (bySensor[2] > 100)
                    {
                        // The fan temperature in byte 2 is capped at 100, so a reading of 120 is
                        // stored as 100.
                        set.m_nFanTem = 100;
                    }
                    else
                    {
                        set.m_nFanTem = bySensor[2];
                    }
                    // The port name is kept so later calls can reconnect to this board by name.
                    set.m_strSerial = strPortNames[index];
                    tmpList.Add(set);
                }
            }
            return tmpList;
        }

        /// <summary>
        /// 读取传感器配置
        /// </summary>
        /// <param name="strSerial"></param>
        /// <param name="bydata"></param>
        /// <returns></returns>
        public bool ReadSensorConfiguration(string strSerial, ref byte[] bydata)
        {
            // The read request is copied into a zeroed 256-byte page, so it must be no longer than
            // 256 bytes or Array.Copy throws.
            byte[] bycfg = CInteractiveProtocol.GenReadProtocol();
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(strSerial));
            bool bRes = false;
            byte[] bydataCol = new byte[256];
            Array.Copy(bycfg, bydataCol, bycfg.Length);
            //写入读取的命令
            if (0 != GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.Super_Command, 0, 0x00, 0x00, 0x00000400, 0, bydataCol))
            {
                // An early return here skips the log entry.
                GaldefenControl.CloseMainEX();
                return false;
            }
            //读取传感器参数
            byte[] byAns = new byte[256];
            // The reply is read with port 0 and card 0, and 0 means success; only then are 256
            // bytes copied out, so bydata must hold at least 256 bytes.
            bRes = (0 == GaldefenControl.ReadScanPageMemEX(0, 0, 0x00, 0x00, 0x00000500, 0, byAns));
            //转换回数据
            if (bRes)
            {
                Array.Copy(byAns, bydata, 256);
            }

            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "读取互动显示传感器配置参数:" + bRes.ToString(), CLogHelper.LogType.Info);
            return bRes;
        }

        /// <summary>
        /// 加载传感器配置文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="cInteractiveData"></param>
        /// <returns></returns>
        public bool LoadSensorConfigurationFile(string strFileName, CMutiMainInteractiveData cInteractiveData)
        {
            try
            {
                // The extension is lowercased, so .H and .HEX files take the same branches.
                string strExtension = Path.GetExtension(strFileName).ToLower();

                FileStream Config_Stream = File.Open(strFileName, FileMode.Open, FileAccess.Read);
                List<string> strCFGLineList = new List<string>();

                // All lines are read first; the using block closes the reader, and with it the
                // stream that is closed again below.
                using (StreamReader sWriter = new StreamReader(Config_Stream))
                {
                    while (!sWriter.EndOfStream)
                    {
                        strCFGLineList.Add(sWriter.ReadLine());
                    }
                }
                Config_Stream.Close();

                if (strExtension == ".h")
                {
                    List<byte> lstTmp = new List<byte>();

                    if (strCFGLineList.Count < 20)
                    {
                        return false;
                    }

                    //Project:  
                    cInteractiveData.m_strProject = strCFGLineList[0].Substring(3);
                    //Generated:
                    cInteractiveData.m_strGenerated = strCFGLineList[1].Substring(3, 37);
                    //const unsigned char CY8CMBR3102_configuration[128]={
                    if (strCFGLineList[2] != "const unsigned char CY8CMBR3102_configuration[128] = {")
                    {
                        return false;
                    }
                    //读取数据
                    for (int i = 3; i < 19; i++)
                    {
                        string strTmp = System.Text.RegularExpressions.Regex.Replace(strCFGLineList[i], @"\s", "");
                        string[] byTmp = strTmp.Split(new string[] { "u,", "u" }, StringSplitOptions.RemoveEmptyEntries);
                        if (byTmp.Length == 0)
                        {
                            return false;
                        }
                        for (int j = 0; j < byTmp.Length; j++)
                        {
                            byte byValue = Convert.ToByte(byTmp[j], 16);
                            lstTmp.Add(byValue);
                        }
                    }
                    // The 16 lines must yield exactly 128 values in total, or the file is rejected
                    // and the old data is kept.
                    if (lstTmp.Count != 128)//获取到128个参数
                    {
                        return false;
                    }
                    cInteractiveData.m_bySensorConfigurationData = lstTmp.ToArray();
                }
                else if (strExtension == ".hex")//读取hex文件
                {
                    List<byte> lstTmp = new List<byte>();
                    if (strCFGLineList.Count < 6)
                    {
                        return false;
                    }
                    // Only the first line is used, although 6 lines are required. In Intel HEX its
                    // first 9 characters are the start code, byte count, address and record type,
                    // so the next 256 hex digits give 128 bytes.
                    string strData = strCFGLineList[0].Substring(9, 256);
                    for (int i = 0; i < 128; i++)
                    {
                        string strTmp = strData.Substring(i * 2, 2);

                        byte byValue = Convert.ToByte(strTmp, 16);
                        lstTmp.Add(byValue);
                    }
                    cInteractiveData.m_bySensorConfigurationData = lstTmp.ToArray();
                }
                else
                {
                    // An unsupported extension clears any previously loaded configuration.
                    cInteractiveData.m_bySensorConfigurationData = null;
                    return false;
                }

                return true;
            }
            catch
            {
                // A bad substring or hex digit throws and also clears the loaded configuration.
                cInteractiveData.m_bySensorConfigurationData = null;
                return false;
            }
        }


        /// <summary>
        /// 发送传感器配置
        /// </summary>
        /// <param name="Serial"></param>
        /// <param name="data"></param>
        /// <param name="nSendMode"></param>
        /// <param name="nMainPort"></param>
        /// <param name="nCardIndex"></param>
        /// <param name="bw"></param>
        /// <returns></returns>
        public bool SendSensorDataToCard(string Serial, List<byte[]> data, int nSendMode, int nMainPort, int nCardIndex, BackgroundWorker bw)
        {

            // An empty list returns false before any connection is opened.
            if (data.Count == 0)
            {
                return false;
            }
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(Serial));


            //先切换到指定的串口
            if (nSendMode == 0)//主串口
            {
                // Mode 0 switches on all four ports; any other mode turns on only port nMainPort
                // from 0 to 3, and other port numbers leave the routing as it is.
                GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            }
            else
            {
                switch (nMainPort)
                {
                    case 0:
                        GaldefenControl.SwitchPortEX(1, 0, 0, 0);
                        break;
                    case 1:
                        GaldefenControl.SwitchPortEX(0, 1, 0, 0);
                        break;
                    case 2:
                        GaldefenControl.SwitchPortEX(0, 0, 1, 0);
                        break;
                    case 3:
                        GaldefenControl.SwitchPortEX(0, 0, 0, 1);
                        break;
                    default:
                        break;
                }
            }

            bool bRes = false;
            for (int i = 0; i < data.Count; i++)
            {
                byte[] bydataCol = new byte[256];
                // Each entry is zero-padded to a 256-byte page; an entry longer than 256 bytes
                // throws.
                Array.Copy(data[i], bydataCol, data[i].Length);
                //写入数据
                if (0 != GaldefenControl.WriteScanPageMemEX((GaldefenControl.CommadType)nSendMode, nCardIndex, 0x00, 0x00, 0x00000400, 0, bydataCol))
                {
                    // Sending stops at the first failed page, and the result stays false.
                    bRes = false;
                    break;
                }
                // Because the loop stops on failure, a true result means every page was written.
                bRes = true;
                if (bw != null)
                {
                    // Progress is the zero-based page index, not a percentage.
                    bw.ReportProgress(i);
                }
            }
            //改回通道
            if (nSendMode != 0)
            {
                // After a single-port send, all four ports are switched back on, the state mode 0
                // uses.
                GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            }
            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "发送互动显示传感器工作模式:" + bRes.ToString(), CLogHelper.LogType.Info);
            return bRes;
        }
    }
}
