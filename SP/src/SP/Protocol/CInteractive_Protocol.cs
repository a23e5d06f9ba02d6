/*
 * Builds the frames for an interactive display main board: the configuration read, work mode, fan
 * control, sensor chip configuration for each channel, and firmware upgrade packets.
 * CInteractiveProtocol holds static builders, and all of them pass their payload through GenFrame.
 * SensorConfiguration keeps one board's interface data and upgrade file and forwards each request
 * to those builders. Nothing here sends or pads the frames.
 */
using System;
using System.Collections.Generic;
using BelreDor.DAL.UI;
using SP.Utilities;

namespace SP.Protocol
{
    /// <summary>
    /// 互动显示主板(传感器板)协议。每帧: 0x55 0xC6 命令 长度 数据... 校验(命令到数据末尾的和),
    /// 由调用者补零成256字节的页写到0x400。
    /// </summary>
    public class CInteractiveProtocol
    {
        private const byte CMD_READ = 0x01;        //读取配置,回复在0x500: [2]风扇温度 [3]风扇模式 [10]工作模式 [11]传感器个数
        private const byte CMD_WORKMODE = 0x02;    //工作模式 + 传感器个数
        private const byte CMD_AUTOFAN = 0x03;     //风扇温度 + 风扇模式
        private const byte CMD_SENSORCFG = 0x04;   //JP口 通道 + CY8CMBR3102 128字节配置
        private const byte CMD_UPGRADE = 0x05;     //在线升级包

        /// <summary>升级包每帧携带的文件字节数</summary>
        public const int UPGRADE_PACKET_SIZE = 128;

        /// <summary>
        /// The length byte counts only the data and is cast to one byte. A frame is 4 header bytes,
        /// then the data, then one checksum byte, so the 130-byte sensor payload gives a 135-byte
        /// frame.
        /// </summary>
        private static byte[] GenFrame(byte byCmd, byte[] data)
        {
            List<byte> trueData = new List<byte>();
            trueData.Add(0x55);
            trueData.Add(0xC6);
            trueData.Add(byCmd);
            trueData.Add((byte)data.Length);
            trueData.AddRange(data);
            // 校验覆盖命令、长度和数据,不含0x55 0xC6帧头
            trueData.Add(new SumCheckout().SumCheckData(trueData.GetRange(2, trueData.Count - 2).ToArray()));
            return trueData.ToArray();
        }

        /// <summary>读取传感器配置命令</summary>
        public static byte[] GenReadProtocol()
        {
            // The read request carries no data, so its length byte is 0.
            return GenFrame(CMD_READ, new byte[0]);
        }

        /// <summary>工作模式: 0定时模式(被动) 1状态变化模式(主动); 传感器个数 64→0, 16→3, 4→1(与读取回复的第11字节相同)</summary>
        public static byte[] GetWorkModeProtocol(CMainInteractiveSet set)
        {
            // Any count other than 64 or 16, including 4, is sent as 0x01.
            byte bySensorNum = 0x01;
            if (set.m_nSensorNum == 64)
            {
                bySensorNum = 0x00;
            }
            else if (set.m_nSensorNum == 16)
            {
                bySensorNum = 0x03;
            }
            return GenFrame(CMD_WORKMODE, new byte[] { (byte)set.m_nWorkMode, bySensorNum });
        }

        /// <summary>风扇: 温度(最大100), 模式 0自动 1常开(与读取回复的第2、3字节相同)</summary>
        public static byte[] GetAutoFanProtocol(CMainInteractiveSet set)
        {
            // Temperatures above 100 are clamped to 100 before the byte cast.
            byte byTem = (byte)Math.Min(set.m_nFanTem, 100);
            return GenFrame(CMD_AUTOFAN, new byte[] { byTem, (byte)(set.m_bAutoFan ? 0x00 : 0x01) });
        }

        /// <summary>
        /// 加载的.h/.hex传感器配置(128字节)发往每个选中的通道(SetJPportandChannel): 每通道一帧,
        /// 数据为 JP口(通道表的行) 通道(列) 配置; 未加载时为null
        /// </summary>
        public static List<byte[]> GetSensorConfigurationData(CMutiMainInteractiveData data)
        {
            if (data == null || data.m_bySensorConfigurationData == null)
            {
                return null;
            }
            List<byte[]> listData = new List<byte[]>();
            // JP ports and channels are paired by index, and entries beyond the end of the shorter
            // list are ignored. Empty lists give an empty list rather than null.
            for (int i = 0; i < data.m_listSelectjpPort.Count && i < data.m_listSelectchannel.Count; i++)
            {
                List<byte> cfg = new List<byte>();
                cfg.Add((byte)data.m_listSelectjpPort[i]);
                cfg.Add((byte)data.m_listSelectchannel[i]);
                // Every frame repeats the whole configuration block after its own port and channel
                // bytes.
                cfg.AddRange(data.m_bySensorConfigurationData);
                listData.Add(GenFrame(CMD_SENSORCFG, cfg.ToArray()));
            }
            return listData;
        }

        /// <summary>
        /// 升级文件分包: 每包 包序号(2字节,高位在前) 总包数(2字节) 文件数据(最多128字节)。
        /// 无文件时为null。
        /// </summary>
        public static List<byte[]> GenUpgrade(byte[] byFileData)
        {
            if (byFileData == null)
            {
                return null;
            }
            // The division rounds up, so a 300-byte file gives 3 packets of 128, 128 and 44 bytes.
            // An empty array gives an empty list, not null.
            int nCount = (byFileData.Length + UPGRADE_PACKET_SIZE - 1) / UPGRADE_PACKET_SIZE;
            List<byte[]> listData = new List<byte[]>();
            for (int i = 0; i < nCount; i++)
            {
                int nLen = Math.Min(UPGRADE_PACKET_SIZE, byFileData.Length - i * UPGRADE_PACKET_SIZE);
                byte[] packet = new byte[4 + nLen];
                // The packet index and the packet count are each written high byte first, so the
                // second of three packets starts 00 01 00 03.
                packet[0] = (byte)(i >> 8);
                packet[1] = (byte)i;
                packet[2] = (byte)(nCount >> 8);
                packet[3] = (byte)nCount;
                Array.Copy(byFileData, i * UPGRADE_PACKET_SIZE, packet, 4, nLen);
                listData.Add(GenFrame(CMD_UPGRADE, packet));
            }
            return listData;
        }
    }

    /// <summary>
    /// 一块互动显示主板的传感器配置: 持有界面数据与升级文件,帧由CInteractiveProtocol生成。
    /// </summary>
    public class SensorConfiguration
    {
        private CMutiMainInteractiveData m_cData;
        private byte[] m_byUpgradeData;

        /// <summary>
        /// Both arguments are kept as given. GetWorkModeData and GetAutoFanData dereference m_cData
        /// directly, while GetConfigurationData and GenUpgrade return null when their data is
        /// missing.
        /// </summary>
        public SensorConfiguration(CMutiMainInteractiveData data, byte[] byUpgradeData)
        {
            m_cData = data;
            m_byUpgradeData = byUpgradeData;
        }

        public byte[] GetWorkModeData()
        {
            return CInteractiveProtocol.GetWorkModeProtocol(m_cData.m_cCurInteractSet);
        }

        public byte[] GetAutoFanData()
        {
            return CInteractiveProtocol.GetAutoFanProtocol(m_cData.m_cCurInteractSet);
        }

        public byte[] GenReadConfiguration()
        {
            return CInteractiveProtocol.GenReadProtocol();
        }

        public List<byte[]> GetConfigurationData()
        {
            return CInteractiveProtocol.GetSensorConfigurationData(m_cData);
        }

        public List<byte[]> GenUpgrade()
        {
            return CInteractiveProtocol.GenUpgrade(m_byUpgradeData);
        }
    }
}
