/*
 * Holds one block of low-level screen parameters as bytes and small values. Most settings are a
 * public byte field paired with a read-only property and are changed through Set methods. Some
 * setters check a range and report a rejection by returning false, while others store any value.
 * m_parameterMode and m_correction are bit fields that more than one method changes, so each holds
 * the combined result of every call made on it so far. The lists of product names, port modes and
 * light modes start empty, with flags marking them as still default.
 */
using System;
using System.Collections.Generic;
using BelreDor.DAL.UI;

namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CParaLow_Data
    {
        /// <summary>
        /// Sets the non-zero defaults: light and the red, green and blue temperature coefficients
        /// at 0xff, physical address at 0x7F, split mode at 0x01 and 8 distributor ports. Every
        /// other byte field starts at 0.
        /// </summary>
        public CParaLow_Data()
        {
            m_light = 0xff;
            m_phyAddress = 0x7F;
            m_temperatureRed = 0xff;
            m_temperatureGrn = 0xff;
            m_temperatureBlu = 0xff;
            m_splitMode = 0x01;
            m_nDisPortNum = 8;

            // The lists are created empty so callers can Add without a null check. The two
            // IsDefault flags start true, marking that no product names or port modes have been
            // loaded yet.
            productName = new List<string>();
            m_bProductNameIsDefault = true;
            portMode = new List<UIClassData.CDistrobutorPortMode>();
            m_bDistrobutorPortModeIsDefault = true;
            lightmode = new List<CLightMode[]>();
        }

        public int videoInputWidth
        {
            get;
            set;
        }

        public int videoInputHeight
        {
            get;
            set;
        }

        #region 通载

        public int Transmit
        {
            get;
            set;
        }

        #endregion

        #region 模组系列是否锁定
        public bool ScreenConnectLock
        {
            get;
            set;
        }
        #endregion

        #region 单路开关机状态
        /// <summary>
        /// Written by SetTurnOnOff_Single with the same inverted encoding as m_turnOnOff: 0 when
        /// on, 1 when off.
        /// </summary>
        public byte m_turnOnOff_Single
        {
            get;
            set;
        }
        #endregion

        #region 模组系列的ProductName值
        public List<string> productName
        {
            get;
            set;
        }
        #endregion

        #region 模组系列的ProductName值是否为默认
        public bool m_bProductNameIsDefault
        {
            get;
            set;
        }
        #endregion 

        #region 选择的索引
        public int SelectIndex
        {
            get;
            set;
        } 
        #endregion

        #region 模式列表
        public List<UIClassData.CDistrobutorPortMode> portMode
        {
            get;
            set;
        }
        #endregion

        #region 分配器端口模式行表是否为默认
        public bool m_bDistrobutorPortModeIsDefault
        {
            get;
            set;
        }
        #endregion

        #region 是否支持单路通讯
        public int SPorNET
        {
            get;
            set;
        }
        #endregion

        #region 视景亮度表
        public List<CLightMode[]> lightmode
        {
            get;
            set;
        }
        #endregion

        #region 分配器端口数
        /// <summary>
        /// Starts at 8 from the constructor.
        /// </summary>
        public int m_nDisPortNum
        {
            get;
            set;
        }
        #endregion

        #region Joyway系列特殊处理
        public bool Zallara
        {
            get;
            set;
        }
        #endregion

        #region 亮度
        /// <summary>
        /// Like the other byte settings below, the field is public and the property only reads it.
        /// SetLight writes it with no range check.
        /// </summary>
        public byte m_light;
        /// <summary>
        /// 亮度
        /// </summary>
        public byte Light
        {
            get { return m_light; }
        }
        #endregion

        #region 开关机
        /// <summary>
        /// Holds 0 for on and 1 for off, as written by SetTurnOnOff. It starts at 0.
        /// </summary>
        public byte m_turnOnOff;
        /// <summary>
        /// 开关机
        /// </summary>
        public byte TurnOnOff
        {
            get { return m_turnOnOff; }
        }
        #endregion

        #region 锁
        /// <summary>
        /// 0 means unlocked and 1 means locked, as written by SetLock.
        /// </summary>
        public byte m_lock;

        public byte Lock
        {
            get { return m_lock; }
        }
        #endregion

        #region 复位
        /// <summary>
        /// Only 0 or 1 when written through SetRest.
        /// </summary>
        public byte m_reset;

        public byte Reset
        {
            get { return m_reset; }
        }
        #endregion

        #region 屏体工作模式
        /// <summary>
        /// Stays within 0 to 10 when set through SetScreenMode.
        /// </summary>
        public byte m_screenMode;

        public byte ScreenMode
        {
            get { return m_screenMode; }
        }
        #endregion

        #region 拨码编址
        public byte m_dswtPhyAddr;
        #endregion

        #region 拨码编址值
        public byte DswtPhyAddr
        {
            get { return m_dswtPhyAddr; }
        }
        #endregion

        #region 异型屏拓扑选择
        /// <summary>
        /// Stays within 0 to 3 when set through SetStructure.
        /// </summary>
        public byte m_structure;

        public byte Structure
        {
            get { return m_structure; }
        }
        #endregion

        #region 
        /// <summary>
        /// Bit field: bit 0 comes from SetCorrectionSwitch, and bits 1 and 2 come from
        /// SetCorrectionMode.
        /// </summary>
        public byte m_correction;

        public byte Correction
        {
            get { return m_correction; }
        }
        #endregion

        #region DVI时钟相位
        public byte m_dviClockPhase;
        #endregion

        #region DVI时钟相位值
        public byte DviClockPhase
        {
            get { return m_dviClockPhase; }
        }
        #endregion

        #region 单线模式频率

        /// <summary>
        /// Two-byte value filled by SetSingleLineP. The property returns this same array, not a
        /// copy, so callers who write into it change the stored value.
        /// </summary>
        public byte[] m_singleLineP = new byte[2];

        public byte[] SingleLineP
        {
            get { return m_singleLineP; }
        }

        #endregion

        #region AL配置
        public byte m_alConfig;

        public byte AlConfig
        {
            get { return m_alConfig; }
        }
        #endregion

        #region 色准功能使能开关
        public byte m_colorAuto;

        public byte ColorAuto
        {
            get { return m_colorAuto; }
        }
        #endregion

        #region 点顺序
        public byte m_dotOrder;

        public byte DotOrder
        {
            get { return m_dotOrder; }
        }
        #endregion

        #region 行顺序
        public byte m_lineOrder;

        public byte LineOrder
        {
            get { return m_lineOrder; }
        }
        #endregion

        #region 温度系数-红
        public byte m_temperatureRed;

        public byte TemperatureRed
        {
            get { return m_temperatureRed; }
        }
        #endregion

        #region 温度系数-绿
        public byte m_temperatureGrn;

        public byte TemperatrueGrn
        {
            get { return m_temperatureGrn; }
        }
        #endregion

        #region 温度系数-蓝
        public byte m_temperatureBlu;

        public byte TemperatrueBlu
        {
            get { return m_temperatureBlu; }
        }
        #endregion

        #region 起始点X
        /// <summary>
        /// StartX, StartY and StartZ each hold two bytes. Like SingleLineP, their properties hand
        /// out the stored array itself.
        /// </summary>
        public byte[] m_startX = new byte[2];

        public byte[] StartX
        {
            get { return m_startX; }
        }
        #endregion

        #region 起始点Y
        public byte[] m_startY = new byte[2];

        public byte[] StartY
        {
            get { return m_startY; }
        }
        #endregion

        #region 起始点Z
        public byte[] m_startZ = new byte[2];

        public byte[] StartZ
        {
            get { return m_startZ; }
        }
        #endregion

        /// <summary>
        /// 校正一补偿值
        /// </summary>
        public byte m_compensate1;

        public byte Compensate1
        {
            get { return m_compensate1; }
        }
        #region 校正二补偿值
        public byte m_compensate2;

        public byte Compensate2
        {
            get { return m_compensate2; }
        }
        #endregion

        #region 单拷贝
        public byte m_copy1;

        public byte Copy1
        {
            get { return m_copy1; }
        }
        #endregion

        #region 模式设置
        public byte m_rev2;

        public byte Rev2
        {
            get { return m_rev2; }
        }
        #endregion

        #region 参数设置
        /// <summary>
        /// Bit field: bit 0 comes from SetParameterMode, and bits 1 and 2 come from SetBackMode.
        /// </summary>
        public byte m_parameterMode;

        public byte ParameterMode
        {
            get { return m_parameterMode; }
        }
        #endregion

        #region 帧频
        /// <summary>
        /// 0x01 after SetFrame(true), 0x00 after SetFrame(false).
        /// </summary>
        public byte m_frame;

        public byte Frame
        {
            get { return m_frame; }
        }
        #endregion

        #region 物理编码
        /// <summary>
        /// Starts at 0x7F from the constructor.
        /// </summary>
        public byte m_phyAddress;

        public byte PhyAddress
        {
            get { return m_phyAddress; }
        }
        #endregion

        #region 分割模式
        /// <summary>
        /// Holds the 0 to 3 code chosen by SetSplitMode. The constructor's default is 0x01.
        /// </summary>
        public byte m_splitMode;

        public byte SplitMode
        {
            get { return m_splitMode; }
        }
        #endregion

        #region 上电模式
        /// <summary>
        /// Holds the six packed bits from SetPowerOnOff.
        /// </summary>
        public byte m_powerOnOff;

        public byte PowerOnOff
        {
            get { return m_powerOnOff; }
        }
        #endregion

        #region 输入源选择
        public byte m_videoInput;

        public byte VideoInput
        {
            get { return m_videoInput; }
        }
        #endregion

        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetLight(byte value)
        {
            // Every byte is accepted, so this always returns true.
            m_light = value;
            return true;
        }
        /// <summary>
        /// 设置输入源
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetVideoInput(byte value)
        {
            // No check: every byte is stored and true is returned.
            m_videoInput = value;
            return true;
        }
        /// <summary>
        /// 设置屏体工作模式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetScreenMode(byte value)
        {
            // Accepts 0 to 10. A larger value leaves m_screenMode unchanged and returns false.
            if (value <= 10)
            {
                m_screenMode = value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置物理地址
        /// </summary>
        /// <param name="value"></param>
        public void SetDswtPhyAddr(byte value)
        {
           m_dswtPhyAddr = value;
        }
        /// <summary>
        /// 设置AL配置
        /// </summary>
        /// <param name="value"></param>
        public void SetAlConfig(byte value)
        {
            m_alConfig = value;
        }
        /// <summary>
        /// 设置色准功能使能开关
        /// </summary>
        /// <param name="value"></param>
        public void SetColorAuto(byte value)
        {
            m_colorAuto = value;
        }
        /// <summary>
        /// 设置点顺序
        /// </summary>
        /// <param name="value"></param>
        public void SetDotOrder(byte value)
        {
            m_dotOrder = value;
        }
        /// <summary>
        /// 设置行顺序
        /// </summary>
        /// <param name="value"></param>
        public void SetLineOrder(byte value)
        {
            m_lineOrder = value;
        }
        /// <summary>
        /// 设置拓扑
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetStructure(byte value)
        {
            // Accepts 0 to 3. For example, 3 is stored, while 4 is rejected with false and nothing
            // changes.
            if (value <= 3)
            {
                m_structure = value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置DVI时钟
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetDviClockPhase(byte value)
        {
            // Same 0 to 3 rule as SetStructure.
            if (value <= 3)
            {
                m_dviClockPhase = value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置温度系数-红
        /// </summary>
        /// <param name="value"></param>
        public void SetTemperatureRed(byte value)
        {
            m_temperatureRed = value;
        }
        /// <summary>
        /// 设置温度系数-绿
        /// </summary>
        /// <param name="value"></param>
        public void SetTemperatrueGrn(byte value)
        {
            m_temperatureGrn = value;
        }
        /// <summary>
        /// 设置温度系数-蓝
        /// </summary>
        /// <param name="value"></param>
        public void SetTemperatrueBlu(byte value)
        {
            m_temperatureBlu = value;
        }
        /// <summary>
        /// 设置单拷贝
        /// </summary>
        /// <param name="value"></param>
        public void SetCopy1(byte value)
        {
            m_copy1 = value;
        }
        /// <summary>
        /// 电源上下电值
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        /// <param name="value4"></param>
        /// <param name="value5"></param>
        /// <param name="value6"></param>
        public void SetPowerOnOff(byte value1, byte value2, byte value3, byte value4,
            byte value5, byte value6)
        {
            // Packs the six values into bits 0 to 5, with value1 lowest. For example, value1 = 1
            // and value3 = 1 with the rest 0 give 1 + 4 = 5. Each input is expected to be 0 or 1,
            // because larger ones overlap other bits, and a sum above 255 makes Convert.ToByte
            // throw OverflowException.
            m_powerOnOff = Convert.ToByte((value6 << 5) + (value5 << 4) + (value4 << 3) + (value3 << 2) + (value2 << 1) + value1);
        }
        /// <summary>
        /// 亮度温度补偿系数1
        /// </summary>
        /// <param name="value"></param>
        public void SetCompensate1(byte value)
        {
            m_compensate1 = value;
        }
        /// <summary>
        /// 亮度温度补偿系数2
        /// </summary>
        /// <param name="value"></param>
        public void SetCompensate2(byte value)
        {
            m_compensate2 = value;
        }
        /// <summary>
        /// 设置开关机
        /// </summary>
        /// <param name="isOn"></param>
        public void SetTurnOnOff(bool isOn)
        {
            // The encoding is inverted: switching on stores 0 and switching off stores 1.
            if (isOn)
            {
                m_turnOnOff = 0;
            }
            else
            {
                m_turnOnOff = 1;
            }
        }

        #region 单路开关机
        public void SetTurnOnOff_Single(bool isOn)
        {
            // Same inverted encoding as SetTurnOnOff, but written into m_turnOnOff_Single.
            if (isOn)
            {
                m_turnOnOff_Single = 0;
            }
            else
            {
                m_turnOnOff_Single = 1;
            }
        }
        #endregion
        /// <summary>
        /// 设置Lock
        /// </summary>
        /// <param name="isUnlock"></param>
        public void SetLock(bool isUnlock)
        {
            // Unlocking stores 0 and locking stores 1.
            if (isUnlock)
            {
                m_lock = 0;
            }
            else
            {
                m_lock = 1;
            }
        }
        /// <summary>
        /// 设置参数模式
        /// </summary>
        /// <param name="isControler"></param>
        public void SetParameterMode(bool isControler)
        {
            // Only bit 0 of m_parameterMode is touched. True clears it (0x05 becomes 0x04) and
            // false sets it, so the bits written by SetBackMode stay intact.
            if (isControler)
            {
                m_parameterMode &= 0xFE;
            }
            else
            {
                m_parameterMode |= 0x01;
            }
        }
        /// <summary>
        /// 设置小模组工作模式
        /// </summary>
        /// <param name="isNormal"></param>
        public void SetBackMode(bool isNormal)
        {
            // Sets bit 2 when true and bit 1 when false. Neither branch clears a bit, so calling
            // with true and then false leaves both set (0x06 plus whatever bit 0 holds).
            if (isNormal)
            {
                m_parameterMode |= 0x04;
            }
            else
            {
                m_parameterMode |= 0x02;
            }
        }
        /// <summary>
        /// 设置帧频
        /// </summary>
        /// <param name="is50Hz"></param>
        public void SetFrame(bool is50Hz)
        {
            // 50 Hz is stored as 0x01, and anything else as 0x00.
            if (is50Hz)
            {
                m_frame = 0x01;
            }
            else
            {
                m_frame = 0x00;
            }
        }
        /// <summary>
        /// 设置分割模式
        /// </summary>
        /// <param name="isHorizontal"></param>
        /// <param name="product"></param>
        public void SetSplitMode(int isHorizontal, int product)
        {
            // Chooses the code from the two inputs. isHorizontal 0 gives 2 when product is 7 and 0
            // otherwise. isHorizontal 2 gives 3. Any other value, such as 1, gives 1.
            if (isHorizontal == 0x00)
            {
                if (product == 0x07)
                {
                    m_splitMode = 0x02;
                }
                else
                {
                    m_splitMode = 0x00;
                }

            }
            else if (isHorizontal == 0x02)
            {
                m_splitMode = 0x03;
            }
            else
            {
                m_splitMode = 0x01;
            }
        }
        /// <summary>
        /// 是否校正
        /// </summary>
        /// <param name="isOff"></param>
        public void SetCorrectionSwitch(bool isOff)
        {
            // Works on bit 0 of m_correction only: isOff clears it, and otherwise it is set. Bits
            // 1 and 2 from SetCorrectionMode are left untouched.
            if (isOff)
            {
                m_correction &= 0xFE;
            }
            else
            {
                m_correction |= 0x01;
            }
        }
        public void SetCorrectionMode(bool isNormal)
        {
            // Sets bit 2 for normal mode or bit 1 otherwise, without clearing the other bit, the
            // same way SetBackMode treats m_parameterMode.
            if (isNormal)
            {
                m_correction |= 0x04;
            }
            else
            {
                m_correction |= 0x02;
            }
        }
        /// <summary>
        /// 设置起始点X
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetStartX(byte[] value)
        {
            // BitConverter.ToInt32 reads the first four bytes in the machine's byte order, so
            // value must hold at least four bytes or the call throws. On a little-endian machine,
            // {0x10, 0x00, 0x00, 0x00} gives 16, which passes, and the first two bytes 0x10 and
            // 0x00 are stored. When bytes 2 and 3 push the number above 65535, nothing is stored
            // and false is returned.
            int num = BitConverter.ToInt32(value, 0);
            if (num <= 65535)
            {
                for (int i = 0; i < 2; i++)
                {
                    m_startX[i] = value[i];
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置起始点Y
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetStartY(byte[] value)
        {
            // Same check and two-byte copy as SetStartX, applied to m_startY.
            int num = BitConverter.ToInt32(value, 0);
            if (num <= 65535)
            {
                for (int i = 0; i < 2; i++)
                {
                    m_startY[i] = value[i];
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置开始点Z
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetStartZ(byte[] value)
        {
            // Same check and two-byte copy as SetStartX, applied to m_startZ.
            int num = BitConverter.ToInt32(value, 0);
            if (num <= 65535)
            {
                for (int i = 0; i < 2; i++)
                {
                    m_startZ[i] = value[i];
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置单线模式的频率
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetSingleLineP(byte[] value)
        {
            // Copies the first two bytes with no range check, so value needs at least two
            // elements. It returns true whenever it completes.
            for (int i = 0; i < 2; i++)
            {
                m_singleLineP[i] = value[i];
            }
            return true;
        }

        /// <summary>
        /// 设置物理地址
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetPhyAddress(byte value)
        {
            // A byte can never exceed 255, so this branch is always taken and the method always
            // returns true.
            if (value <= 255)
            {
                m_phyAddress = value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置复位
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetRest(byte value)
        {
            // Only 0 and 1 are stored. Any other value returns false and keeps the previous
            // m_reset.
            if (value <= 1)
            {
                m_reset = value;
                return true;
            }
            return false;
        }


        public CMainPortData[] ScreenPara { get; set; }
    }
}
