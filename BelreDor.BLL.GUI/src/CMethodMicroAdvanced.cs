using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using SP.SerialPort;
using SP.Utilities;
using SP.InternetPort;
using SP.GaldefenControl;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// The class keeps no state of its own. Every method builds its own payload and opens its own
    /// link, except SendAdjustToScan, which sets up no link.
    /// </summary>
    public class CMethodMicroAdvanced
    {
        #region 设置和发送相关参数
        /// <summary>
        /// Connects, writes the clock page built by data.GenClockSet to address 0 of the chip type
        /// selected in data, and closes. It returns false if the serial connect does not return 1
        /// or the page write does not return State_OK.
        /// </summary>
        public bool SendClock(CMicroAdvancedData data)
        {
            // The page comes from data, so the clock settings must be filled in before this call.
            byte[] bySetClock = data.GenClockSet();
            int nMianPort;
            // Serial mode is taken only when SPorNet is exactly 0. Any other value falls through
            // to the network branch.
            if (CConstant.SPorNet == 0)
            {
                // GetNumber turns the configured port name into the number that ConnectMainEX
                // expects.
                nMianPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                // Only a result of 1 counts as connected. On any other result the method returns
                // before switching ports or writing anything, and there is nothing to close.
                if (SP.GaldefenControl.GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {   
                    return false;
                }
            }
            else
            {
                // The network branch needs at least one stored entry, because strIPs[0] throws on
                // an empty list.
                List<string> strIPs = NetDataLocal.ReadIPs();
                // Takes the first field of the first stored entry as the address and trims it.
                // Other fields and entries are ignored.
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            // Switches all four main-port outputs on so the broadcast reaches every output.
            // SendDisMdix switches them one at a time instead.
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, 
                0, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON, 
                CConstant.STATE_ON);
            //和PCIE相关的设置
            byte byChipType = data.m_byMicroType[data.m_nMicroTypeIndex];
            // Writes one page at address 0 with the fixed routing arguments shown. The chip type
            // comes from m_byMicroType indexed by m_nMicroTypeIndex, so that index must be in
            // range or an IndexOutOfRangeException is thrown before the write.
            if (GaldefenControl.WriteScanPageMemWithDisEX(
                GaldefenControl.CommadType.Absolute,//读写操作方式
                0,//读写操作的模块
                byChipType,//存储芯片ID，芯片选择为微处理芯片
                CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                0,//读写操作的地址
                CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                bySetClock
                ) != GaldefenControl.BaseCommu.State_OK)
            {
                // Closes the link on the failure path too, so a failed write does not leave the
                // main port open for the next call.
                GaldefenControl.CloseMainEX();
                return false;
            }
            // The success path closes in the same way, and only then returns true.
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Follows the same sequence as SendClock; only the page differs, here built by
        /// data.GenOePolarity.
        /// </summary>
        public bool SendOePolarity(CMicroAdvancedData data)
        {
            // As with the clock page, the polarity settings in data must be set before calling.
            byte[] bySetOePolarity = data.GenOePolarity();
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {   
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0,
                0,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //和PCIE相关的设置
            byte byChipType = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (GaldefenControl.WriteScanPageMemWithDisEX(
                GaldefenControl.CommadType.Absolute,//读写操作方式
                0,//读写操作的模块
                byChipType,//存储芯片ID，芯片选择为微处理芯片
                CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                0,//读写操作的地址
                CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                bySetOePolarity
                ) != GaldefenControl.BaseCommu.State_OK)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Sends a fixed 256-byte page to address 0 through the same connect, switch, write and
        /// close sequence. The data argument only supplies the chip type.
        /// </summary>
        public bool ResetRGBOrder(CMicroAdvancedData data)
        {
            // The page is always 256 bytes. Only the first two bytes are set and the other 254
            // stay zero.
            byte[] byRGB = new byte[256];
            byRGB[0] = 7;
            byRGB[1] = 0x0;
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {   
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0,
                0,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //和PCIE相关的设置
            byte byChipType = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (GaldefenControl.WriteScanPageMemWithDisEX(
                GaldefenControl.CommadType.Absolute,//读写操作方式
                0,//读写操作的模块
                byChipType,//存储芯片ID，芯片选择为微处理芯片
                CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                0,//读写操作的地址
                CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                byRGB
                ) != GaldefenControl.BaseCommu.State_OK)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Writes a caller-supplied register page of up to 256 bytes to address 0, zero-padding it
        /// to a full page.
        /// </summary>
        public bool SendDebugReg(CMicroAdvancedData scanData, byte[] data)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {   
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            byte[] byWriteData = new byte[256];
            // Precondition: data.Length must be at most 256, because a longer array makes
            // Array.Copy throw ArgumentException. For example, a 10-byte input is sent as those 10
            // bytes followed by 246 zeros.
            Array.Copy(data, byWriteData, data.Length);
            // Only scanData's chip-type selection is used here; none of its register contents are
            // sent.
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            if (GaldefenControl.WriteScanPageMemWithDisEX(
                GaldefenControl.CommadType.Absolute,//读写操作方式
                0x00,//读写操作的模块
                byChipType,//存储芯片ID，芯片选择为微处理芯片
                CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                0,//读写操作的地址
                CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                byWriteData
                ) != GaldefenControl.BaseCommu.State_OK)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Builds a one-page command whose second byte is a bit mask taken from the correction
        /// settings in scanData, and writes it to module 0x1F.
        /// </summary>
        public bool SendAdjustEn(CMicroAdvancedData scanData)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {   
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            byte[] byWriteData = new byte[256];
            // The first byte is a fixed leading value, and the second byte starts at zero because
            // the array is freshly allocated.
            byWriteData[0] = 0x49;
            // Bit 0 is set when correction is enabled.
            if (scanData.m_bCorrection == true)
            {
                byWriteData[1] |= 0x01;
            }
            else
            {
                byWriteData[1] = 0x00;
            }
            // The precision setting picks bit 1 for 0 or bit 2 for 1. Any other value leaves both
            // bits clear.
            if (scanData.m_nCorectionPrecise == 0)
            {
                byWriteData[1] |= 0x02;
            }
            else if(scanData.m_nCorectionPrecise == 1)
            {
                byWriteData[1] |= 0x04;
            }
            // Bit 3 is set only when the mode equals 1. Example: correction on, precision 0 and
            // mode 1 give 0x01|0x02|0x08 = 0x0B in byte 1.
            if (scanData.m_nCorectionMode == 1)
            {
                byWriteData[1] |= 0x08;
            }
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            // This is the only page write in the class that targets module 0x1F; the others use
            // module 0.
            if (GaldefenControl.WriteScanPageMemWithDisEX(
                GaldefenControl.CommadType.Absolute,//读写操作方式
                0x1F,//读写操作的模块
                byChipType,//存储芯片ID，芯片选择为微处理芯片
                CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                0,//读写操作的地址
                CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                byWriteData
                ) != GaldefenControl.BaseCommu.State_OK)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Sends a gamma table either straight to the address used by SaveToScan for its persistent
        /// gamma table (isSave true) or in 256-byte pages to RAM addresses starting at 4096 (isSave
        /// false). It returns false on the first failure.
        /// </summary>
        public bool SendDebugGamma(CMicroAdvancedData scanData, byte[] data,bool isSave)
        {
            // The port number and the IP list are read before the mode is chosen. The first
            // address is taken from the list only in network mode.
            int nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
            List<string> strIPs = NetDataLocal.ReadIPs();
            // In serial mode strIP stays null; it is only read by the two network branches.
            string strIP = CConstant.SPorNet == 0 ? null : CDataChange.GetStringArray(strIPs[0])[0].Trim();
            // The save path registers the serial port through SetSerialPorts instead of
            // ConnectMainEX, and it neither switches ports nor calls CloseMainEX.
            if (isSave == true)//固化到FLASH上
            {
                if (CConstant.SPorNet == 0)
                {
                    // This builds a one-element array, so SetSerialPorts is given a count of 1.
                    int[] arrPortNumbers = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                    GaldefenControl.SetSerialPorts(arrPortNumbers, arrPortNumbers.Length);
                }
                else
                {
                    GaldefenControl.ConnectMainNet(strIP);
                }
                byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
                // Writes the whole table in one call to 0x808C1000 with flag 1, the same address
                // and flag that SaveToScan uses for its gamma table. The routing arguments are all
                // zero, and the length comes from data.Length.
                int nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                    0,//单网口传0 多网口需要切换
                    GaldefenControl.CommadType.Absolute,
                    0,//读写操作的模块
                    0,
                    0,
                    0,
                    byChipType,
                    0,
                    0x808C1000,
                    1,
                    data,
                    data.Length,
                    IntPtr.Zero);
                // This library call signals success with 1, not with State_OK as the page writes
                // do.
                if (nValue != 1)
                {
                    return false;
                }
            }
            else
            {
                //临时操作
                if (CConstant.SPorNet == 0)
                {
                    // The temporary path uses the same connect check as the other page methods,
                    // and returns before any write if the connect result is not 1.
                    if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                    {   return false;}
                }
                else
                {
                    GaldefenControl.ConnectMainNet(strIP);
                }
                GaldefenControl.SwitchPortEX(
                    CConstant.STATE_ON,
                    CConstant.STATE_ON,
                    CConstant.STATE_ON,
                    CConstant.STATE_ON);
                GaldefenControl.SwitchDistributorPortEX(
                    0, //SET为0，广播给配网线
                    0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                    CConstant.STATE_ON,//配网线输出端口1的设置
                    CConstant.STATE_ON,//配网线输出端口2的设置
                    CConstant.STATE_ON,//配网线输出端口3的设置
                    CConstant.STATE_ON,//配网线输出端口4的设置
                    CConstant.STATE_ON,//配网线输出端口5的设置
                    CConstant.STATE_ON,//配网线输出端口6的设置
                    CConstant.STATE_ON,//配网线输出端口7的设置
                    CConstant.STATE_ON);//配网线输出端口8的设置
                // Splits the table into 256-byte pages with a shorter final page. For example, 600
                // bytes give pages of 256, 256 and 88 bytes.
                List<byte[]> bytes = SplitArray<byte>(data, 256);
                byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
                for (int i = 0; i < bytes.Count; i++)
                {
                    // Page i goes to 4096 + i*256, so the 600-byte example lands at 4096, 4352 and
                    // 4608. This range starts at the same 0x1000 that SendToScan uses for gamma.
                    UInt32 nStartAddr = Convert.ToUInt32((4096+i*256));
                    if (GaldefenControl.WriteScanPageMemWithDisEX(
                        GaldefenControl.CommadType.Absolute,//读写操作方式
                        0x00,//读写操作的模块
                        byChipType,//存储芯片ID，芯片选择为微处理芯片
                        CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                        nStartAddr,//读写操作的地址
                        CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                        bytes[i]
                        ) != GaldefenControl.BaseCommu.State_OK)
                    {
                        // Pages already written stay in place when a later page fails; the method
                        // only closes the link and reports false.
                        GaldefenControl.CloseMainEX();
                        return false;
                    }
                }
                // If data is empty, SplitArray returns no pages, so the method connects, switches,
                // closes and still returns true.
                GaldefenControl.CloseMainEX();
            }
            return true;
        }
        /// <summary>
        /// Writes a gray table in 256-byte pages starting at 69632 (0x11000), the same address
        /// SendToScan uses for the gray table.
        /// </summary>
        public bool SendDebugGray(CMicroAdvancedData scanData, byte[] data)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            List<byte[]> bytes = SplitArray<byte>(data, 256);
            // The chip type is read once and reused for every page.
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            for (int i = 0; i < bytes.Count; i++)
            {
                // Page i lands at 69632 + i*256. For example, the third page (i = 2) starts at
                // 70144.
                UInt32 nStartAddr = Convert.ToUInt32((69632 + i * 256));
                if (GaldefenControl.WriteScanPageMemWithDisEX(
                    GaldefenControl.CommadType.Absolute,//读写操作方式
                    0x00,//读写操作的模块
                    byChipType,//存储芯片ID，芯片选择为微处理芯片
                    CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                    nStartAddr,//读写操作的地址
                    CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                    bytes[i]
                    ) != GaldefenControl.BaseCommu.State_OK)
                {
                    // A failing page stops the loop, and the earlier pages stay written.
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }
            // The link is closed once, after all pages have succeeded.
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Writes a PWM table in 256-byte pages starting at 70656 (0x11400), the address SendToScan
        /// uses for that table.
        /// </summary>
        public bool SendDebugPwm(CMicroAdvancedData scanData, byte[] data)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            List<byte[]> bytes = SplitArray<byte>(data, 256);
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            for (int i = 0; i < bytes.Count; i++)
            {
                // Page i lands at 70656 + i*256. A table longer than 1024 bytes therefore reaches
                // 71680, where SendNCPinTable starts writing.
                UInt32 nStartAddr = Convert.ToUInt32((70656 + i * 256));
                if (GaldefenControl.WriteScanPageMemWithDisEX(
                    GaldefenControl.CommadType.Absolute,//读写操作方式
                    0x00,//读写操作的模块
                    byChipType,//存储芯片ID，芯片选择为微处理芯片
                    CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                    nStartAddr,//读写操作的地址
                    CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                    bytes[i]
                    ) != GaldefenControl.BaseCommu.State_OK)
                {
                    // The failure path closes the link just as the success path does.
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Writes the priravia table in 256-byte pages starting at 8192 (0x2000), matching the
        /// address SendToScan uses for that table.
        /// </summary>
        public bool SendDebugPriraVia(CMicroAdvancedData scanData, byte[] data)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            List<byte[]> bytes = SplitArray<byte>(data, 256);
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            for (int i = 0; i < bytes.Count; i++)
            {
                // Page i lands at 8192 + i*256. For example, a 0x2000-byte table fills 32 full
                // pages ending just below 16384.
                UInt32 nStartAddr = Convert.ToUInt32((8192 + i * 256));
                if (GaldefenControl.WriteScanPageMemWithDisEX(
                    GaldefenControl.CommadType.Absolute,//读写操作方式
                    0x00,//读写操作的模块
                    byChipType,//存储芯片ID，芯片选择为微处理芯片
                    CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                    nStartAddr,//读写操作的地址
                    CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                    bytes[i]
                    ) != GaldefenControl.BaseCommu.State_OK)
                {
                    // Earlier pages remain written after a failure.
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Writes the NC pin table in 256-byte pages starting at 71680 (0x11800), matching the
        /// SendToScan address for that table.
        /// </summary>
        public bool SendNCPinTable(CMicroAdvancedData scanData, byte[] data)
        {
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nMianPort) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            GaldefenControl.SwitchPortEX(
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON,
                CConstant.STATE_ON);
            //1-32从机，0-32从机数量
            //配网线相关的设置
            GaldefenControl.SwitchDistributorPortEX(
                0, //SET为0，广播给配网线
                0,//0，选择微处理芯片为存取SRAM的芯。1，选择wishbone FLASH芯片（或W25Q16IS）为存取SRAM的芯片
                CConstant.STATE_ON,//配网线输出端口1的设置
                CConstant.STATE_ON,//配网线输出端口2的设置
                CConstant.STATE_ON,//配网线输出端口3的设置
                CConstant.STATE_ON,//配网线输出端口4的设置
                CConstant.STATE_ON,//配网线输出端口5的设置
                CConstant.STATE_ON,//配网线输出端口6的设置
                CConstant.STATE_ON,//配网线输出端口7的设置
                CConstant.STATE_ON);//配网线输出端口8的设置
            //和PCIE相关的设置
            List<byte[]> bytes = SplitArray<byte>(data, 256);
            byte byChipType = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            for (int i = 0; i < bytes.Count; i++)
            {
                // Page i lands at 71680 + i*256.
                UInt32 nStartAddr = Convert.ToUInt32((71680 + i * 256));
                if (GaldefenControl.WriteScanPageMemWithDisEX(
                    GaldefenControl.CommadType.Absolute,//读写操作方式
                    0x00,//读写操作的模块
                    byChipType,//存储芯片ID，芯片选择为微处理芯片
                    CConstant.STATE_OFF,//“0，SPI微处理芯片，1，SPI FLASH芯片”
                    nStartAddr,//读写操作的地址
                    CConstant.STATE_OFF,//“0，字节操作；1，半字操作，2，字操作”
                    bytes[i]
                    ) != GaldefenControl.BaseCommu.State_OK)
                {
                    // As in the other paged writers, the link is closed before returning false.
                    GaldefenControl.CloseMainEX();
                    return false;
                }
            }
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// Cuts data into consecutive pieces of the given size, in order. The full pieces come
        /// first, then any remainder as one shorter piece. size must be greater than zero, since
        /// zero makes the division throw DivideByZeroException. An empty array gives an empty list.
        /// </summary>
        List<T[]> SplitArray<T>(T[] data, int size)
        {
            List<T[]> listData = new List<T[]>();
            // Integer division counts the full pieces. For example, 600 / 256 = 2.
            for (int i = 0; i < data.Length / size; i++)
            {
                // Each piece is a new array, so changing a piece does not change the source.
                T[] byData = new T[size];
                Array.Copy(data, i*size, byData, 0, size);
                listData.Add(byData);
            }
            //剩余部分重构一个数组
            if (data.Length % size != 0)
            {
                // The remainder piece has exactly data.Length % size elements, for example 600 %
                // 256 = 88.
                T[] byData = new T[data.Length % size];
                // The remainder starts at data.Length minus the remainder, here 600 - 88 = 512.
                // This is where the last full piece ends.
                Array.Copy(data, data.Length - data.Length % size, byData, 0, data.Length % size);
                listData.Add(byData);
            }
            return listData;
        }
        //使用卡来保存所有数据
        public bool SendToScan(CMicroAdvancedData ScanData, int nAllMicro, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            // Writes six blocks in turn (registers, gray, PWM, gamma, priravia and NC) to the chip
            // chosen by the routing arguments, and stops at the first result other than 1. It
            // registers the link but never calls CloseMainEX, and blocks written before a failure
            // are kept.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                // In serial mode only the port is registered here. The actual addressing is
                // carried by the nMianPort and routing arguments of every write.
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            int nValue;
            
            byte byChipType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            // The register block is generated with false here, while SaveToScan and
            // SaveScanCardReg pass true.
            byte[] byScanControlPar = ScanData.GenRegDataForSend(false);
            // nAllMicro is passed both as the command type, through a cast, and as a routing
            // argument. Flag 0 is used for every block of this method, whereas the save methods
            // use 1.
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x00000000,
                0,
                byScanControlPar,
                byScanControlPar.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // Gray goes to 0x00011000, the same 69632 that SendDebugGray starts from.
            byte[] byGrayTable = ScanData.GetGrayTableForSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
               nMianPort,
               (GaldefenControl.CommadType)nAllMicro,
               0x00,//读写操作的模块
               nAllMicro,
               nDisIndex,
               nDisPort,
               byChipType,
               nMicroIndex,
               0x00011000,
               0,
               byGrayTable,
               byGrayTable.Length,
               IntPtr.Zero
               );
            if (nValue != 1)
            {
                return false;
            }
            // PWM goes to 0x00011400 (70656), matching SendDebugPwm.
            byte[] byPwmTable = ScanData.GetPwmTableForSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x00011400,
                0,
                byPwmTable,
                byPwmTable.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // Gamma goes to 0x00001000 (4096), matching the temporary path of SendDebugGamma.
            byte[] byGammaTable = ScanData.GetGammaTableForSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x00001000,
                0,
                byGammaTable,
                byGammaTable.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // Priravia is written in full to 0x00002000 (8192) with no length cap, unlike
            // SaveToScan.
            byte[] byDotForSend = ScanData.GetPriraViaForSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x00002000,
                0,
                byDotForSend,
                byDotForSend.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // NC goes to 0x00011800 (71680), matching SendNCPinTable.
            byte[] byNcTable = ScanData.GetNcTableFortSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x00011800,
                0,
                byNcTable,
                byNcTable.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            return true;
        }
        //使用卡来保存所有数据
        public bool SaveToScan(CMicroAdvancedData ScanData, int nAllMicro, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            // Follows the same six-block order as SendToScan, but writes to the 0x808C.... address
            // range with flag 1. ReadAdvanceDataFromMicro reads this range back from the same
            // addresses.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            int nValue;
            byte byChipType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            // Passing true to GenRegDataForSend produces the register block variant used for
            // saving.
            byte[] byScanControlPar = ScanData.GenRegDataForSend(true);
            // The register block goes to 0x808C0000. SaveScanCardReg writes the same address, and
            // the reader loads 256*16 bytes from it.
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x808C0000,
                1,
                byScanControlPar,
                byScanControlPar.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            byte[] byGrayTable = ScanData.GetGrayTableForSend();
            // Gray is stored at 0x808C5000, which the reader loads as 0x400 bytes.
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
               nMianPort,
               (GaldefenControl.CommadType)nAllMicro,
               0x00,//读写操作的模块
               nAllMicro,
               nDisIndex,
               nDisPort,
               byChipType,
               nMicroIndex,
               0x808C5000,
               1,
               byGrayTable,
               byGrayTable.Length,
               IntPtr.Zero
               );
            if (nValue != 1)
            {
                return false;
            }
            byte[] byPwmTable = ScanData.GetPwmTableForSend();
            // PWM is stored at 0x808C6000, also read back as 0x400 bytes.
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x808C6000,
                1,
                byPwmTable,
                byPwmTable.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            byte[] byGammaTable = ScanData.GetGammaTableForSend();
            // Gamma is stored at 0x808C1000, the same address as the save path of SendDebugGamma.
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x808C1000,
                1,
                byGammaTable,
                byGammaTable.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // The priravia destination and length depend on the chip type.
            byte[] byDotForSend = ScanData.GetPriraViaForSend();
            // For chip types 0x06 and 0x08 the whole array goes to 0x808C8000, which the reader
            // loads as 0x3000 bytes.
            if (byChipType == 0x06 || byChipType == 0x08)
            {
                nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                    nMianPort,
                    (GaldefenControl.CommadType)nAllMicro,
                    0x00,//读写操作的模块
                    nAllMicro,
                    nDisIndex,
                    nDisPort,
                    byChipType,
                    nMicroIndex,
                    0x808C8000,
                    1,
                    byDotForSend,
                    byDotForSend.Length,
                    IntPtr.Zero
                    );
            }
            else
            {
                // For every other chip type at most 0x2000 bytes are sent to 0x808C3000. For
                // example, a 0x3000-byte table sends only its first 0x2000 bytes, and a
                // 0x1000-byte table is sent whole.
                int nBack = byDotForSend.Length;
                if (nBack > 0x2000)
                {
                    nBack = 0x2000;
                }
                nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                    nMianPort,
                    (GaldefenControl.CommadType)nAllMicro,
                    0x00,//读写操作的模块
                    nAllMicro,
                    nDisIndex,
                    nDisPort,
                    byChipType,
                    nMicroIndex,
                    0x808C3000,
                    1,
                    byDotForSend,
                    nBack,
                    IntPtr.Zero
                    );
            }
            if (nValue != 1)
            {
                return false;
            }
            // The NC table is stored at 0x808C7000, which the reader loads as 0x200 bytes.
            byte[] byNcTable = ScanData.GetNcTableFortSend();
            nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                nMianPort,
                (GaldefenControl.CommadType)nAllMicro,
                0x00,//读写操作的模块
                nAllMicro,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                0x808C7000,
                1,
                byNcTable,
                byNcTable.Length,
                IntPtr.Zero
                );
            // Reaching this point means all six writes returned 1.
            if (nValue != 1)
            {
                return false;
            }
            return true;
        }
        //将校正信息发送或者保存到卡
        public bool SendAdjustToScan(CMicroAdvancedData ScanData, byte[] byAdjustData, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex,bool isSave)
        {
            // Writes correction data either to the RAM offset 0x00020000 or, when isSave is true,
            // to 0x808D0000, using the WirteScanMemorryWithDisEXNew call. It opens no port or
            // network link itself, so it runs on whatever link state already exists.
            byte byChipType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            int nValue;
            // The default offset is used when isSave is false, and the save branch below replaces
            // it.
            UInt32 nStartOfset = 0x00020000;
            //这是存在卡上的值
            if (isSave == true)
            {
                nStartOfset = 0x808D0000;
            }
            // The command type is fixed to Absolute and the fourth argument to 1, so only
            // nMianPort, nDisIndex, nDisPort and nMicroIndex vary the target. The full
            // byAdjustData length is sent in one call.
            nValue = GaldefenControl.WirteScanMemorryWithDisEXNew(
                nMianPort,
                GaldefenControl.CommadType.Absolute,
                0x00,//读写操作的模块
                1,
                nDisIndex,
                nDisPort,
                byChipType,
                nMicroIndex,
                nStartOfset,
                1,
                byAdjustData,
                byAdjustData.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            return true;
        }
        //保存扫描卡寄存器参数
        public bool SaveScanCardReg(CMicroAdvancedData ScanData)
        {
            // Writes only the saved register block (GenRegDataForSend(true)) to 0x808C0000, with
            // every routing argument zero. This is the first step of SaveToScan with fixed
            // routing.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            // Only the chip-type selection and register contents of ScanData are used.
            byte byChipType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            byte[] byScanControlPar = ScanData.GenRegDataForSend(true);
            int nValue = GaldefenControl.WirteScanMemorryWithDisEX(
                0,
                GaldefenControl.CommadType.Absolute,
                0x00,//读写操作的模块
                0,
                0,
                0,
                byChipType,
                0,
                0x808C0000,
                1,
                byScanControlPar,
                byScanControlPar.Length,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            return true;
        }
        //发送原整体校正参数
        public bool SendOrigin()
        {
            // Writes two zero-filled buffers to distributor memory: 256 bytes at 0xC5000, then
            // 0x2000 bytes at 0xC2000. Both writes are attempted even if the first fails.
            bool bSuccess = true;
            byte[] byValue = new byte[256];
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            //------------------------------------------------------此处用于发送网线的数据
            if (0 == GaldefenControl.WirteDistributorMemorryEx(
                0,//配网线设置的值
                GaldefenControl.CommadType.Absolute,
                0,//读写操作的模块
                0,
                0xC5000,
                0,
                byValue,
                byValue.Length,
                IntPtr.Zero))
            {
                bSuccess = false;
            }
            //------------------------------------------------------------
            //扫描程序校正参数
            byValue = new byte[0x2000];
            if (0 == GaldefenControl.WirteDistributorMemorryEx(
                0,
                GaldefenControl.CommadType.Absolute,
                0,//读写操作的模块
                0,
                0xC2000,
                0,
                byValue,
                byValue.Length,
                IntPtr.Zero))
            {
                bSuccess = false;
            }
            // Returns true only if neither write returned 0.
            return bSuccess;
        }
        /// <summary>
        /// Returns whatever SendDebugPriraVia returns, so it also connects, pages, writes and
        /// closes. The size of the default table decides how many 256-byte pages are written.
        /// </summary>
        public bool SendStartPriraVia(CMicroAdvancedData scanPar)
        {
            // This sends the default priravia table through the temporary RAM path, 8192 onward.
            byte[] byDefalutData = scanPar.GetDefaultPriraVia();
            return SendDebugPriraVia(scanPar, byDefalutData);
        }
        //发送要减去的扫描框
        public bool SendDisMdix(List<int>[] nReduDisIndex)
        {
            // nReduDisIndex holds one list of distributor indexes per main-port output, 0 to 3. It
            // needs at least four elements and none may be null. Each listed distributor gets a
            // page whose first two bytes are 0x25, 0x01; ResetDisMdix sends 0x25, 0x00.
            byte[] byDisMdix = new byte[256];
            byDisMdix[0] = 0x25;
            byDisMdix[1] = 0x01;
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                // Here the ConnectMainEX result is not compared with 1; the method continues to
                // the writes either way.
                GaldefenControl.ConnectMainEX(nMianPort);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            // bSuccess starts false and only a successful write sets it true. If all four lists
            // are empty, no write happens and the method returns false.
            bool bSuccess = false;
            for (int i = 0; i < 4; i++)
            {
                // Outputs with empty lists are skipped without touching the port switches.
                if (nReduDisIndex[i].Count != 0)
                {
                    // Each case turns on exactly one main-port output, so the writes that follow
                    // reach only distributors on that output.
                    switch (i)
                    {
                        case 0:
                            GaldefenControl.SwitchPortEX(CConstant.STATE_ON, CConstant.STATE_OFF, CConstant.STATE_OFF, CConstant.STATE_OFF);
                            break;
                        case 1:
                            GaldefenControl.SwitchPortEX(CConstant.STATE_OFF, CConstant.STATE_ON, CConstant.STATE_OFF, CConstant.STATE_OFF);
                            break;
                        case 2:
                            GaldefenControl.SwitchPortEX(CConstant.STATE_OFF, CConstant.STATE_OFF, CConstant.STATE_ON, CConstant.STATE_OFF);
                            break;
                        case 3:
                            GaldefenControl.SwitchPortEX(CConstant.STATE_OFF, CConstant.STATE_OFF, CConstant.STATE_OFF, CConstant.STATE_ON);
                            break;
                    }
                    // Example: lists {2,5}, {}, {1}, {} write distributors 2 and 5 with output 1
                    // on, skip output 2, then write distributor 1 with output 3 on.
                    for (int j = 0; j < nReduDisIndex[i].Count; j++)
                    {
                        if (GaldefenControl.WriteDistributorPageMemEX(
                            GaldefenControl.CommadType.Absolute,
                            nReduDisIndex[i][j],
                            0,
                            0,
                            byDisMdix
                            ) != GaldefenControl.BaseCommu.State_OK)
                        {
                            // The first failed page ends the inner loop, and the check below then
                            // ends the outer loop, so no later outputs are tried.
                            bSuccess = false;
                            break;
                        }
                        else
                        {
                            bSuccess = true;
                        }
                    }
                    if (bSuccess == false)
                    {
                        break;
                    }
                }
            }
            // The link is closed on both outcomes before the pause.
            GaldefenControl.CloseMainEX();
            // Blocks the calling thread for 5000 ms after every call, successful or not, before
            // the result is returned.
            Thread.Sleep(5000);
            return bSuccess;
        }
        //复位扫描框减去
        public bool ResetDisMdix()
        {
            // Sends a single page with 0x25, 0x00 to distributor index 0 without selecting any
            // main-port output. The connect and write results are not checked, so the method
            // returns true in every case where nothing throws.
            byte[] byDisMdix = new byte[256];
            byDisMdix[0] = 0x25;
            byDisMdix[1] = 0x00;
            int nMianPort;
            if (CConstant.SPorNet == 0)
            {
                nMianPort = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                GaldefenControl.ConnectMainEX(nMianPort);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            // The distributor index is fixed at 0, unlike SendDisMdix, which addresses each listed
            // index.
            GaldefenControl.WriteDistributorPageMemEX(
                GaldefenControl.CommadType.Absolute,
                0,
                0,
                0,
                byDisMdix
                );
            GaldefenControl.CloseMainEX();
            return true;
        }
        /// <summary>
        /// 从微处理芯片中读取数据并保存为文件,使用广播指令，全部配网线由一个网口出
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="byMicroType"></param>
        /// <param name="nMianPort"></param>
        /// <param name="nDisIndex"></param>
        /// <param name="nDisPort"></param>
        /// <param name="nMicroIndex"></param>
        /// <returns></returns>
        public bool ReadAdvanceDataFromMicro(String strFileName, byte byMicroType, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            // Reads back the six blocks stored by SaveToScan, using the same addresses and the
            // same chip-type split. It then rebuilds a CMicroAdvancedData from them and saves it
            // to strFileName. A read result other than 1 returns false at once, and nothing is
            // written to the file.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            
            //读取参数配置
            byte[] byRegData = new byte[256 * 16];
            int nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort,
                nDisPort,
                nDisIndex,
                byMicroType,
                nMicroIndex,
                0x808C0000,
                1,
                byRegData,
                256 * 16,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            // The 0x400-byte buffer is filled completely by this read.
            byte[] byGrapTable = new byte[0x400];
            nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort,
                nDisPort,
                nDisIndex,
                byMicroType,
                nMicroIndex,
                0x808C5000,
                1,

                byGrapTable,
                0x400,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            byte[] byPwmTable = new byte[0x400];
            nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort,
                nDisPort,
                nDisIndex,
                byMicroType,
                nMicroIndex,
                0x808C6000,
                1,
                byPwmTable,
                0x400,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            //读取Gamma表
            byte[] byGammaTable = new byte[0x400];
            nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort,
                nDisPort,
                nDisIndex,
                byMicroType,
                nMicroIndex,
                0x808C1000,
                1,
                byGammaTable,
                0x200,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            //读取点校正
            byte[] byDotCorrection = new byte[0x3000];
            if (byMicroType == 0x06 || byMicroType == 0x08)
            {
                nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                    nMianPort,
                    nDisPort,
                    nDisIndex,
                    byMicroType,
                    nMicroIndex,
                    0x808C8000,
                    1,
                    byDotCorrection,
                    0x3000,
                    IntPtr.Zero
                    );
            }
            else
            {
                // For this branch only the first 0x2000 bytes of the 0x3000 buffer are filled, and
                // the rest stays zero when passed to GetPriraViaFormCardData.
                nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                    nMianPort,
                    nDisPort,
                    nDisIndex,
                    byMicroType,
                    nMicroIndex,
                    0x808C3000,
                    1,
                    byDotCorrection,
                    0x2000,
                    IntPtr.Zero
                    );
            }
            if (nValue != 1)
            {
                return false;
            }
            //读取NC管脚与dot数目
            byte[] byNcTable = new byte[0x200];
            nValue = GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort,
                nDisPort,
                nDisIndex,
                byMicroType,
                nMicroIndex,
                0x808C7000,
                1,
                byNcTable,
                0x200,
                IntPtr.Zero
                );
            if (nValue != 1)
            {
                return false;
            }
            //文件名接受
            try
            {
                //填充更新各种参数
                CMicroAdvancedData data = new CMicroAdvancedData();
                // The first 0x100 bytes of the register area go to RegbyteToVariable.
                byte[] byTemp = new byte[0x100];
                Array.Copy(byRegData, byTemp, byTemp.Length);
                data.RegbyteToVariable(byTemp);
                byte[] byTempSoft = new byte[0x400];
                // Bytes 2048 to 3071 (offset 256*8, length 0x400) go to RegbyteToSoftData. Bytes
                // 256 to 2047 and 3072 to 4095 are read but not parsed.
                Array.Copy(byRegData, 256 * 8, byTempSoft, 0, byTempSoft.Length);
                data.RegbyteToSoftData(byTempSoft);
                // The read buffers are assigned directly as the data object's tables, with no
                // copy.
                data.m_byGamaTable = byGammaTable;
                data.m_byGrayTable = byGrapTable;
                data.m_byPWMTable = byPwmTable;
                data.GetPriraViaFormCardData(byDotCorrection);
                data.m_byPinNCArray = byNcTable;
                // The save happens inside the try, so a file error is reported as false rather
                // than thrown to the caller.
                data.SaveFile(strFileName);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or saving are written to the console only. Exceptions
                // thrown by the earlier read calls lie outside this try and reach the caller.
                Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace.ToString());
                return false;
            }
        }
        //重启扫描程序
        public bool RestartScan(CMicroAdvancedData data)
        {
            // Registers the link and writes one 256-byte command page beginning 0x23, 0x20 to
            // address 0 with flag 0 and zero routing. The result is true only when the write
            // returns 1.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            // The remaining 254 bytes of the command page are zero.
            byte[] byRestart = new byte[256];
            byRestart[0] = 0x23;
            byRestart[1] = 0x20;

            // The chip type is the only value taken from data.
            byte byChipType = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (1 != GaldefenControl.WirteScanMemorryWithDisEX(
                0,
                GaldefenControl.CommadType.Absolute,
                0x00,//读写操作的模块
                0,
                0,
                0,
                byChipType,
                0,
                0x00,
                0,
                byRestart,
                byRestart.Length,
                IntPtr.Zero
                ))
            {
                return false;
            }
            return true;
        }
        //初始化扫描程序
        public bool InitionScan(CMicroAdvancedData data)
        {
            // Matches RestartScan in link setup, routing, address and flag; only the second
            // command byte differs, 0x01 instead of 0x20.
            int[] arrPortNumbers;
            if (CConstant.SPorNet == 0)
            {
                arrPortNumbers = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(arrPortNumbers, 1);
            }
            else
            {
                List<string> strIPs = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strIPs[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
            // The page keeps the name byRestart, but its second byte here is 0x01.
            byte[] byRestart = new byte[256];
            byRestart[0] = 0x23;
            byRestart[1] = 0x01;
            byte byChipType = data.m_byMicroType[data.m_nMicroTypeIndex];
            // Success again means a return value of exactly 1.
            if (1 != GaldefenControl.WirteScanMemorryWithDisEX(
                0,
                GaldefenControl.CommadType.Absolute,
                0x00,//读写操作的模块
                0,
                0,
                0,
                byChipType,
                0,
                0x00,
                0,
                byRestart,
                byRestart.Length,
                IntPtr.Zero
                ))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
