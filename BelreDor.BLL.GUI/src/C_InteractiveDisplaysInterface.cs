/*
 * Pushes sensor configuration, work mode and upgrade data to a device through GaldefenControl, and
 * reads configuration back. Each public transfer connects using the number taken from the shared
 * serial port name. It then writes each payload zero-padded into a 256-byte buffer, closes the
 * connection and logs the outcome. The configuration and work mode sends also narrow output to one
 * port when needed. SetSendMode stores the mode, port and scan card index those two sends read, so
 * it must run before them to take effect. A separate helper wraps payloads in two nested,
 * checksummed byte frames.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SP.GaldefenControl;
using System.Threading;
using BelreDor.DAL.UI;
using SP.Protocol;
using System.Runtime.Serialization.Formatters.Binary;
using SP.SerialPort;
using System.ComponentModel;

namespace BelreDor.BLL.GUI
{
    /// <summary> 
    /// 通讯模块。 
    /// </summary> 
    public class C_InteractiveDisplaysInterface
    {
        /// <summary>
        /// Zero switches all four ports on; the value is also cast to CommadType for each
        /// configuration and work mode write. Any other value sends through the single port in
        /// m_nPort.
        /// </summary>
        private int m_nSendMode = 0;
        /// <summary>
        /// Index 0 to 3 of the port enabled in non-zero send mode; other values leave port
        /// switching as it was.
        /// </summary>
        private int m_nPort = 0;
        /// <summary>
        /// Scan card index passed to the configuration and work mode writes; defaults to 0.
        /// </summary>
        private int m_nScanCardIndex = 0;

        /// <summary>
        /// Simulates a long task: reports progress 0 through 99 with a 100 ms pause each, about ten
        /// seconds in all, and always returns true.
        /// </summary>
        public bool Test(BackgroundWorker bw)
        {
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                bw.ReportProgress(i);
            }

            return true;
        }

        /// <summary>发送传感器配置信息</summary>
        public bool SendSensorConfigurationData(SensorConfiguration sensor,ref IntPtr hDevice, BackgroundWorker bw)
        {
            // A null list aborts before any connection is opened.
            List<byte[]> sendBuffList=GenSendConfigurationData(sensor);
            if (sendBuffList == null)
            {
                return false;
            }

            string strPort = SP.SerialPort.CSPAbstract.SpSetting.PortName;
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(strPort));

            // Mode 0 enables all four ports; otherwise only the port chosen by m_nPort, e.g. port
            // 2 gives SwitchPortEX(0, 0, 1, 0).
            if (m_nSendMode == 0)
            {
                GaldefenControl.SwitchPortEX(1, 1, 1,1);
            }
            else
            {
                switch (m_nPort)
                {
                    case 0:
                        {
                            GaldefenControl.SwitchPortEX(1, 0, 0, 0);
                        }
                        break;
                    case 1:
                        {
                            GaldefenControl.SwitchPortEX(0, 1, 0, 0);
                        }
                        break;
                    case 2:
                        {
                            GaldefenControl.SwitchPortEX(0, 0, 1, 0);
                        }
                        break;
                    case 3:
                        {
                            GaldefenControl.SwitchPortEX(0, 0, 0, 1);
                        }
                        break;
                    default:
                   {
                   }
                   break;
                }
            }

            bool bRetVal = false; ;
            for (int i = 0; i < sendBuffList.Count; i++)
            {
                // Each chunk is zero-padded into a fresh 256-byte buffer, and a chunk longer than
                // 256 bytes makes Array.Copy throw. The first failed write stops the loop and
                // leaves the result false; an empty list also yields false.
                byte[] byWriteConfigurationPara = new byte[256];
                Array.Copy(sendBuffList[i], byWriteConfigurationPara, sendBuffList[i].Length);
                if ((GaldefenControl.WriteScanPageMemEX((GaldefenControl.CommadType)m_nSendMode, m_nScanCardIndex, 0, 0, 1024, 0, byWriteConfigurationPara)) != GaldefenControl.BaseCommu.STATUS_DRV_OK)
                {
                     bRetVal = false;
                    break;
                }
                else
                {
                    bRetVal = true;
                }

                // Percent of chunks done: with 3 chunks, 1/3*100 = 33.3 rounds to 33, then 67,
                // then 100. The 500 ms pause follows each successful write.
                int nPrecent = Convert.ToInt32((Convert.ToDouble(i+1) / sendBuffList.Count) * 100);
                bw.ReportProgress(nPrecent);
                Thread.Sleep(500);
            }

            // In single-port mode all four ports are switched back on before closing.
            if (m_nSendMode != 0)
            {
                GaldefenControl.SwitchPortEX(1, 1, 1,1);
            }

            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "发送互动显示传感器配置参数:" + bRetVal.ToString(), CLogHelper.LogType.UILog);
            return bRetVal;
        }

        /// <summary>
        /// nType 0 sends GetWorkModeData's bytes and 1 sends GetAutoFanData's. Any other value, or
        /// a null or empty buffer, returns false without connecting.
        /// </summary>
        public bool SendSensorWorkMode(SensorConfiguration sensor, int nType)
        {
            byte[] rateBuff = null;
            if (nType==0)
            {
                rateBuff = sensor.GetWorkModeData();
            }
            if (nType == 1)
            {
                rateBuff = sensor.GetAutoFanData();
            }

            if ((rateBuff == null) || (rateBuff.Length==0))
            {
                return false;
            }

            string strPort = SP.SerialPort.CSPAbstract.SpSetting.PortName;
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(strPort));
            if (m_nSendMode == 0)
            {
                GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            }
            else
            {
                switch (m_nPort)
                {
                    case 0:
                        {
                            GaldefenControl.SwitchPortEX(1, 0, 0, 0);
                        }
                        break;
                    case 1:
                        {
                            GaldefenControl.SwitchPortEX(0, 1, 0, 0);
                        }
                        break;
                    case 2:
                        {
                            GaldefenControl.SwitchPortEX(0, 0, 1, 0);
                        }
                        break;
                    case 3:
                        {
                            GaldefenControl.SwitchPortEX(0, 0, 0, 1);
                        }
                        break;
                    default:
                   {
                   }
                   break;
                }
            }

            bool bRetVal = false;
            // A single zero-padded 256-byte write; unlike the configuration send there is no
            // progress report or delay.
            byte[] ratePara = new byte[256];
            Array.Copy(rateBuff, ratePara, rateBuff.Length);
            if ((GaldefenControl.WriteScanPageMemEX((GaldefenControl.CommadType)m_nSendMode, m_nScanCardIndex, 0, 0, 1024, 0, ratePara)) != GaldefenControl.BaseCommu.STATUS_DRV_OK)
            {
                bRetVal = false;
            }
            else
            {
                bRetVal = true;
            }

            if (m_nSendMode != 0)
            {
                GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            }

            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "发送互动显示传感器工作模式:" + bRetVal.ToString(), CLogHelper.LogType.UILog);
            return bRetVal;
        }

        //读取传感器配置
        public bool ReadSensorConfiguration(ref byte[] bydata, SensorConfiguration sensor)
        {
            // The request is written as Super_Command to card index 0 regardless of SetSendMode,
            // and no port switching is done.
            byte[] getConfigurationData = sensor.GenReadConfiguration();
            
            string strPort = SP.SerialPort.CSPAbstract.SpSetting.PortName;
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(strPort));
            bool bRetVal = false;

            
            byte[] byWriteConfigurationPara = new byte[256];
            Array.Copy(getConfigurationData, byWriteConfigurationPara, getConfigurationData.Length);

            if ((GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.Super_Command, 0, 0, 0, 1024, 0, byWriteConfigurationPara)) != GaldefenControl.BaseCommu.STATUS_DRV_OK)
            {
                bRetVal = false;
            }
            else
            {
                bRetVal = true;
            }

            // The reply is read even if the request write failed; the result is true only when
            // both calls return STATUS_DRV_OK.
            byte[] receBuff = new byte[256];
            if ((GaldefenControl.ReadScanPageMemEX(0, 0, 0, 0, 1280, 0, receBuff)) != GaldefenControl.BaseCommu.STATUS_DRV_OK)
            {
                bRetVal = false;
            }
            else
            {
                bRetVal = bRetVal;
            }

            if (bRetVal)
            {
                // bydata is filled only on success and must hold at least 256 bytes.
                Array.Copy(receBuff, bydata, 256);
            }

            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "读取互动显示传感器配置参数:" + bRetVal.ToString(), CLogHelper.LogType.UILog);
            return bRetVal;
        }


        //传感器配置
        private List<byte[]> GenSendConfigurationData(SensorConfiguration sensor)
        {
            // Passes the sensor's list through unchanged, including null.
            List<byte[]> data = sensor.GetConfigurationData();
            if (data == null)
            {
                return null;
            }

            return data;
        }


        /// <summary>
        /// Stores the values read by later configuration and work mode sends; no range check is
        /// made.
        /// </summary>
        public void SetSendMode(int nMode, int port, int index)
        {
            m_nSendMode = nMode;
            m_nPort = port;
            m_nScanCardIndex = index;
        }

        /// <summary>
        /// Each input array becomes one frame: GenScanInteractiveData builds a 269-byte inner
        /// frame, which GenMainData wraps into 269 + 11 = 280 bytes.
        /// </summary>
        public List<byte[]> GenConfigurationDataToSerial(List<byte[]> data)
        {
            List<byte[]> sendData = new List<byte[]>();
            for (int i = 0; i < data.Count; i++)
            {
                List<byte> mainData = GenScanInteractiveData(data[i]);
                sendData.Add(mainData.ToArray());
            }

            return sendData;
        }

        /// <summary>
        /// Builds an outer frame of payload length plus 11 bytes. It sets fixed header bytes at 0,
        /// 1 and 3 through 9 and leaves byte 2 zero. The payload starts at index 10, and the final
        /// byte holds the sum of bytes 2 up to the last payload byte.
        /// </summary>
        private List<byte> GenMainData(List<byte> buff)
        {
            byte[] veryForeData = new byte[buff.Count + 11];
            veryForeData[0] = 0x55;
            veryForeData[1] = 0xC0;
            veryForeData[3] = 0x01;
            veryForeData[4] = 0x0D;
            veryForeData[5] = 0x00;
            veryForeData[6] = 0x00;
            veryForeData[7] = 0x00;

            veryForeData[8] = 0x20;
            veryForeData[9] = 0xFF;

            for (int i = 0; i < buff.Count; i++)
            {
                veryForeData[(10 + i)] = buff[i];
            }

            // The byte addition wraps modulo 256 in the default unchecked context; for a 269-byte
            // payload this sums indices 2 to 278 into index 279.
            for (int i = 2; i < (buff.Count + 10); i++)
            {
                veryForeData[(buff.Count + 10)] += veryForeData[i];
            }
            
            return new List<byte>(veryForeData);
        }

        /// <summary>
        /// Builds a fixed 269-byte inner frame: header bytes 0 to 11 with byte 4 left zero, payload
        /// copied from index 12, and index 268 as checksum.
        /// </summary>
        private List<byte> GenScanInteractiveData(byte[] buff)
        {
            byte[] veryForeData = new byte[269];

            veryForeData[0] = 0x55;
            veryForeData[1] = 0x55;
            veryForeData[2] = 0xFA;
            veryForeData[3] = 0xC0;
            veryForeData[5] = 0x01;
            veryForeData[6] = 0xFF;
            veryForeData[7] = 0x80;
            veryForeData[8] = 0x00;
            veryForeData[9] = 0x00;
            veryForeData[10] = 0x04;
            veryForeData[11] = 0xFF;
           
            // Payloads shorter than 256 bytes leave the rest zero; one longer than 257 bytes runs
            // past the array and throws.
            for (int i = 0; i < (buff.Length); i++)
            {
                veryForeData[i+12] =buff[i];
            }

            // Sums bytes 3 through 267 into index 268, wrapping modulo 256, so header bytes 0 to 2
            // are not covered.
            for (int i = 3; i < (268); i++)
            {
                veryForeData[268] += veryForeData[i];
            }

            return GenMainData(new List<byte>(veryForeData));
        }

        /// <summary> 
        /// 在线升级
        /// </summary>
        public bool SendUpgrade(SensorConfiguration sensor, BackgroundWorker bw)
        {
            // Upgrade chunks are written with command type 0, card index 0 and no port switching,
            // regardless of SetSendMode.
            List<byte[]> dataList = sensor.GenUpgrade();
            if (dataList == null)
            {
                return false;
            }
            bool bRetVal = false;

            string strPort = SP.SerialPort.CSPAbstract.SpSetting.PortName;
            GaldefenControl.ConnectMainEX(GaldefenControl.GetNumber(strPort));
            for (int i = 0; i < dataList.Count; i++)
            {
                byte[] sendBuff = new byte[256];
                Array.Copy(dataList[i], sendBuff, dataList[i].Length);
                if ((GaldefenControl.WriteScanPageMemEX((GaldefenControl.CommadType)0, 0, 0, 0, 1024, 0, sendBuff)) != GaldefenControl.BaseCommu.STATUS_DRV_OK)
                {
                    bRetVal = false;
                    break;
                }
                else
                {
                    bRetVal = true;
                }

                // Reports the chunk index, 0 to Count-1, rather than a percentage, with no delay
                // between writes; GetSendNum gives the count of a fresh GenUpgrade list.
                bw.ReportProgress(i);
            }

            // Closes whether or not a write failed, and the log records the final result.
            GaldefenControl.CloseMainEX();
            CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "在线升级互动显示传感器:" + bRetVal.ToString(), CLogHelper.LogType.UILog);
            return bRetVal;
        }

        /// <summary>
        /// Returns 0 for a null sensor or a null upgrade list, otherwise the number of upgrade
        /// chunks.
        /// </summary>
        public int GetSendNum(SensorConfiguration sensor)
        {
            if (sensor == null)
            {
                return 0;
            }

            List<byte[]> dataList = sensor.GenUpgrade();
            if (dataList == null)
            {
                return 0;
            }

            return dataList.Count;
        }
    }



}
