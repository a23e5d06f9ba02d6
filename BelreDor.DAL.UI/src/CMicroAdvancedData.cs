/*
 * Holds scan-chip settings for a controller card: clock and register values, gray, PWM and gamma
 * tables, a dot-order table and an NC pin table. The constructor fills the dot order, NC table and
 * gamma table with defaults. Settings round-trip through an XML file with XmlSerializer and
 * through the card's byte layout. GenRegs packs fields into a 256-byte register image indexed by
 * register number, RegbyteToVariable unpacks it, and SoftData writes or reads the remaining
 * settings as 4-byte ints in one fixed order. CalConfigCoefficient derives frame rate, minimum OE
 * and light efficiency, and GenTables calls it before building the gray and PWM tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// MICRO高级设置：扫描芯片寄存器、灰度/PWM/Gamma/点序/NC表，保存为.ycfg(XML)
    /// </summary>
    public class CMicroAdvancedData
    {
        public enum LOADFILE
        {
            enumLOADFILE_SUCCESS = 0,
            enumLOADFILE_FLASE
        }
        /// <summary>
        /// 芯片类型，与界面芯片名称表顺序一致
        /// </summary>
        public enum e_MicroType
        {
            GeneralType = 0,
            MY9868,
            ICN2038,
            ICN2038S
        }

        #region 芯片与时钟
        /// <summary>
        /// 微处理芯片ID，按界面芯片下拉框的顺序
        /// </summary>
        public readonly byte[] m_byMicroType = new byte[] { 0x02, 0x04, 0x06, 0x08, 0x0A, 0x0C, 0x0E };
        /// <summary>
        /// Index into m_byMicroType; m_TotalDot reads that entry, so a value outside 0..6 makes
        /// m_TotalDot and every method that sizes the dot order throw IndexOutOfRangeException.
        /// </summary>
        public int m_nMicroTypeIndex;
        public int m_nChipType;
        /// <summary>
        /// Base clock that CalClockArray and CalConfigCoefficient divide by the selected divisor;
        /// the default 125000000 with divisor 4 gives 31250000.
        /// </summary>
        public int m_nSystemClock = 125000000;
        public int m_nFrameNum = 60;
        /// <summary>
        /// 移位时钟分频表，m_nClock为其下标(智能设置取下标10，12分频)
        /// </summary>
        public byte[] m_byCountCycleArray = new byte[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 20, 24, 32 };
        /// <summary>
        /// An index into m_byCountCycleArray, not a divisor: the default 2 selects divisor 4.
        /// </summary>
        public int m_nClock = 2;
        /// <summary>
        /// 占空比，从1开始
        /// </summary>
        public int m_nDutyRate = 1;
        public int m_nClockExtend;
        public bool m_bClockExtendEn;
        public int m_nClockSkew;
        public int m_nExtend_Style;
        public int m_nExtraSDCK_Num;
        #endregion

        #region 寄存器
        public int m_nRgbOrder;
        public int m_nBrightnessCoefficient = 255;
        public int m_nRedCoefficient = 255;
        public int m_nGreenCoefficient = 255;
        public int m_nBlueCoefficient = 255;
        public int m_nNopAnum;
        public int m_nNopBnum = 3;
        public int m_nCofigAnum;
        public int m_nConfigBnum;
        public int m_nGrayPulseNum;
        public int m_nOeFrequencyDivision = 8;
        public int m_nRefreshMuti;
        public bool m_bConfigAen;
        public bool m_bConfigBen;
        public int m_nOEPolarity;
        public int m_nDataLineType;
        public int m_nRDAddrNum;
        public int m_nT10Mode;
        public bool m_bCurrentGain;
        public int m_nCurrentGain;
        public int m_nScanNumMultiplier;
        public int m_nScanNumExtend;
        public int m_nPIN_Nc_en;
        public int m_nPicFold;
        public int m_nFramesRefreshNum;
        public int m_nHDeadZone;
        public int m_nInlinePeriod = 5;
        public int m_nBreakUpMuti = 1;
        public int m_nLoadX = 64;
        public int m_nLoadY = 32;
        public bool m_bFreeFill;
        public int m_nICStyle;
        public int m_nOECompensate;
        public bool m_bCorrection;
        public int m_nCorectionPrecise;
        public int m_nCorectionMode;
        public int m_nDataGroup = 1;
        public int m_nMY9868_PWM_Num;
        public int m_byRegARed;
        public int m_byRegAGreen;
        public int m_byRegABlue;
        #endregion

        #region 显示与灰度
        /// <summary>
        /// Count of gray levels; its base-2 log is the bit depth, so 65536 gives 16 bits before
        /// m_nLowAsh is subtracted.
        /// </summary>
        public int m_nGrayLevel = 65536;
        public int m_nLowAsh;
        public int m_nBlankLevel;
        public int m_nImageDisplay;
        public int m_nNoSign;
        public bool m_bMaualTable;
        public int m_nGrayAdapter;
        public int m_nCutMode;
        /// <summary>
        /// Gamma times ten: GenDefaultGamma uses m_nGammaValue / 10.0 as the exponent, so 22 means
        /// 2.2.
        /// </summary>
        public int m_nGammaValue = 22;
        public int m_nGammaLevel;
        public int m_nGammaStart;
        /// <summary>
        /// Top of the gamma curve; GenDefaultGamma scales to it, and 65535 keeps every entry within
        /// 16 bits.
        /// </summary>
        public int m_nGammaEnd = 65535;
        public int m_nGammaLiner;
        /// <summary>
        /// 由CalConfigCoefficient计算
        /// </summary>
        public int m_nFramesRate;
        public int m_nMinOE;
        public double m_dbLightEffect;
        #endregion

        #region 智能设置(点序)
        public int m_nDotX = 16;
        public int m_nDotY = 16;
        public int m_nEmptyDotX;
        public int m_nChipChannel = 16;
        public int m_nICNum = 1;
        public int m_nPriraViaType;
        public int m_nScanDirection;
        public bool m_nIsReverse;
        #endregion

        #region 表
        /// <summary>
        /// The ...ForSend getters return these arrays themselves, so a caller that edits a returned
        /// array edits this object's table.
        /// </summary>
        public byte[] m_byGrayTable = new byte[0x400];
        public byte[] m_byPWMTable = new byte[0x400];
        public byte[] m_byGamaTable = new byte[0x400];
        public byte[] m_byPinNCArray = new byte[0x200];
        /// <summary>
        /// Two bytes per dot; each method that rebuilds it sizes it to m_TotalDot * 2 bytes.
        /// </summary>
        public byte[] m_byPriraViaData;
        #endregion

        /// <summary>
        /// 点序表可容纳的点数：0x06/0x08芯片0x3000字节，其余0x2000字节
        /// </summary>
        [XmlIgnore]
        public int m_TotalDot
        {
            get
            {
                byte by = m_byMicroType[m_nMicroTypeIndex];
                // Bytes are halved because every dot takes a 16-bit entry: index 2 or 3 (IDs 0x06,
                // 0x08) gives 6144 dots, any other index 4096.
                return (by == 0x06 || by == 0x08) ? 0x3000 / 2 : 0x2000 / 2;
            }
        }

        /// <summary>
        /// Field initializers have already run, so the default dot order uses index 0 (4096
        /// entries) and the gamma curve uses 2.2 and 65535.
        /// </summary>
        public CMicroAdvancedData()
        {
            m_byPriraViaData = GetDefaultPriraVia();
            InitPinNc();
            GenDefaultGamma();
        }

        #region 文件
        public LOADFILE LoadFile(string strFile)
        {
            try
            {
                CMicroAdvancedData data;
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    // Reads into a separate instance, so an exception while reading leaves this
                    // object untouched; any exception, including a missing file, returns
                    // enumLOADFILE_FLASE.
                    data = (CMicroAdvancedData)new XmlSerializer(GetType()).Deserialize(fs);
                }
                // Copies each public field that is not readonly, so m_byMicroType keeps its
                // built-in IDs whatever the file holds; arrays are taken by reference from the
                // loaded instance.
                foreach (System.Reflection.FieldInfo fi in GetType().GetFields())
                {
                    if (!fi.IsInitOnly)
                    {
                        fi.SetValue(this, fi.GetValue(data));
                    }
                }
                return LOADFILE.enumLOADFILE_SUCCESS;
            }
            catch (Exception)
            {
                return LOADFILE.enumLOADFILE_FLASE;
            }
        }

        public void SaveFile(string strFile)
        {
            // The folder is created first because FileMode.Create fails when the directory is
            // absent; an existing file is overwritten.
            string strDir = Path.GetDirectoryName(Path.GetFullPath(strFile));
            Directory.CreateDirectory(strDir);
            using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(GetType()).Serialize(fs, this);
            }
        }

        /// <summary>
        /// 复制智能设置相关参数
        /// </summary>
        public void CopyAptitude(CMicroAdvancedData data)
        {
            // Only layout, dot-order and pin settings are copied; m_nClock, the gray and gamma
            // fields and the gray, PWM and gamma tables stay as they are.
            m_nMicroTypeIndex = data.m_nMicroTypeIndex;
            m_nChipType = data.m_nChipType;
            m_nDotX = data.m_nDotX;
            m_nDotY = data.m_nDotY;
            m_nEmptyDotX = data.m_nEmptyDotX;
            m_nDataGroup = data.m_nDataGroup;
            m_nChipChannel = data.m_nChipChannel;
            m_nICNum = data.m_nICNum;
            m_nICStyle = data.m_nICStyle;
            m_nPriraViaType = data.m_nPriraViaType;
            m_nScanDirection = data.m_nScanDirection;
            m_nIsReverse = data.m_nIsReverse;
            m_nScanNumMultiplier = data.m_nScanNumMultiplier;
            m_nScanNumExtend = data.m_nScanNumExtend;
            m_nDataLineType = data.m_nDataLineType;
            m_nClockSkew = data.m_nClockSkew;
            m_nClockExtend = data.m_nClockExtend;
            m_bClockExtendEn = data.m_bClockExtendEn;
            m_nLoadX = data.m_nLoadX;
            m_nLoadY = data.m_nLoadY;
            m_nOEPolarity = data.m_nOEPolarity;
            m_nRgbOrder = data.m_nRgbOrder;
            m_nPIN_Nc_en = data.m_nPIN_Nc_en;
            // Cloned so later edits to either object's dot order or NC table do not reach the
            // other.
            m_byPriraViaData = (byte[])data.m_byPriraViaData.Clone();
            m_byPinNCArray = (byte[])data.m_byPinNCArray.Clone();
        }
        #endregion

        #region 时钟与刷新
        public List<double> CalClockArray()
        {
            List<double> list = new List<double>();
            // One frequency per divisor in table order, so a list position matches m_nClock: index
            // 0 gives 125000000 / 2 = 62500000.
            foreach (byte by in m_byCountCycleArray)
            {
                list.Add((double)m_nSystemClock / by);
            }
            return list;
        }

        /// <summary>
        /// 当前分频下可选的占空比 1/N..(N-1)/N
        /// </summary>
        public List<string> GetDutyList()
        {
            List<string> list = new List<string>();
            // Divisor 4 (m_nClock 2) gives "1/4", "2/4", "3/4".
            int nDiv = m_byCountCycleArray[m_nClock];
            for (int i = 1; i < nDiv; i++)
            {
                list.Add(i.ToString() + "/" + nDiv.ToString());
            }
            return list;
        }

        /// <summary>
        /// 由时钟、占空比、灰度、打散倍率算出帧率、最小OE与亮度效率
        /// </summary>
        public bool CalConfigCoefficient()
        {
            int nDiv = m_byCountCycleArray[m_nClock];
            double dbClock = (double)m_nSystemClock / nDiv;
            // Displayed bit depth is log2 of the level count, rounded, minus the low-gray bits:
            // 65536 levels with m_nLowAsh 2 gives 14.
            int nBits = Convert.ToInt32(Math.Log(m_nGrayLevel, 2)) - m_nLowAsh;
            // Max(1, ...) stops a zero break-up multiple from dividing by zero; 16 bits split by
            // multiple 4 leaves 16384 pulses per part.
            m_nGrayPulseNum = (1 << nBits) / Math.Max(1, m_nBreakUpMuti);
            // Clocks per line: each break-up part carries its pulses plus m_nBlankLevel blank
            // clocks, and the multiple sums the parts.
            int nLineCycles = m_nBreakUpMuti * (m_nGrayPulseNum + m_nBlankLevel);
            // A stored multiplier of 0 counts as one scan.
            int nScan = m_nScanNumMultiplier + 1;
            // With all defaults: 31250000 / (65536 * 1) truncates to 476.
            m_nFramesRate = (int)(dbClock / ((double)nLineCycles * nScan));
            // 1e9 / dbClock is 32 at 31250000; times duty 1 and divided by divisor 4 gives 8.
            m_nMinOE = (int)(1e9 / dbClock * m_nDutyRate / nDiv);
            // Share of the line spent on gray pulses: 1.0 with no blank clocks, 0.8 for 16384
            // pulses and 4096 blank.
            m_dbLightEffect = (double)m_nGrayPulseNum / (m_nGrayPulseNum + m_nBlankLevel);
            // False when the int cast truncates the frame rate to 0 or less, so callers can reject
            // the clock settings.
            return m_nFramesRate > 0;
        }

        public void SetCutMode(int nMode)
        {
            m_nCutMode = nMode;
        }
        #endregion

        #region Gamma、灰度、PWM
        /// <summary>
        /// 256级输入的Gamma表(0x200字节，即卡中回读的长度)，同CLookupTable_Protocol.GetGamma
        /// </summary>
        public void GenDefaultGamma()
        {
            // Entry i is (i/255)^(gamma/10) * m_nGammaEnd; at 2.2 and 65535, i = 128 gives about
            // 14386, i = 0 gives 0 and i = 255 gives 65535.
            double[] values = new double[256];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Math.Pow((double)i / (values.Length - 1), m_nGammaValue / 10.0) * m_nGammaEnd;
            }
            // 256 two-byte values fill the first 0x200 bytes; the rest of the 0x400-byte table
            // keeps its old contents.
            GenGammaOldVersion(values);
        }

        /// <summary>
        /// Gamma值按16位低字节在前写入表
        /// </summary>
        public void GenGammaOldVersion(double[] values)
        {
            // Stops at the shorter of input and table, so at most 512 values are written; a value
            // above 65535 keeps only its low 16 bits.
            for (int i = 0; i < values.Length && i * 2 + 1 < m_byGamaTable.Length; i++)
            {
                // Math.Round rounds halves to even, so 2.5 becomes 2.
                int n = (int)Math.Round(values[i]);
                m_byGamaTable[i * 2] = (byte)n;
                m_byGamaTable[i * 2 + 1] = (byte)(n >> 8);
            }
        }

        /// <summary>
        /// .ycfg取其Gamma表，文本取其中的数值
        /// </summary>
        public void LoadGammaFile(string strFile)
        {
            // Extension is compared in lower case, so ".YCFG" also loads as XML.
            if (Path.GetExtension(strFile).ToLower() == ".ycfg")
            {
                CMicroAdvancedData data = new CMicroAdvancedData();
                if (data.LoadFile(strFile) == LOADFILE.enumLOADFILE_SUCCESS)
                {
                    // Takes the loaded instance's array itself; if loading fails the current table
                    // is kept.
                    m_byGamaTable = data.m_byGamaTable;
                }
                return;
            }
            // Any other file is text where every run of digits is one value, so signs and
            // separators vanish: "-5" reads as 5 and "1.5" as 1 and 5.
            List<int> list = ReadNumbers(File.ReadAllText(strFile));
            double[] values = new double[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                values[i] = list[i];
            }
            GenGammaOldVersion(values);
        }

        /// <summary>
        /// coe文件：每个值一字节，写入灰度表
        /// </summary>
        public bool LoadManualGrayTable(string strFile)
        {
            try
            {
                // Parsing finishes before any write, so a read or format error, or a file with no
                // values, returns false with the table unchanged.
                List<int> list = ReadCoe(strFile);
                if (list.Count == 0)
                {
                    return false;
                }
                // Values past 0x400 are dropped, entries beyond the file's count keep their old
                // contents, and each value keeps only its low byte.
                for (int i = 0; i < list.Count && i < m_byGrayTable.Length; i++)
                {
                    m_byGrayTable[i] = (byte)list[i];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// MY9868系数coe文件：每个值两字节，写入PWM表
        /// </summary>
        public void InitMy9868ConfigCoefficient(string strFile)
        {
            // A missing file returns silently; errors from ReadCoe are not caught here and reach
            // the caller.
            if (!File.Exists(strFile))
            {
                return;
            }
            List<int> list = ReadCoe(strFile);
            // At most 512 values fit, written low byte first.
            for (int i = 0; i < list.Count && i * 2 + 1 < m_byPWMTable.Length; i++)
            {
                m_byPWMTable[i * 2] = (byte)list[i];
                m_byPWMTable[i * 2 + 1] = (byte)(list[i] >> 8);
            }
            // Records how many values were read, including any beyond the 512 that fit; GenRegs
            // sends this at register 0x4B.
            m_nMY9868_PWM_Num = list.Count;
        }

        private static List<int> ReadCoe(string strFile)
        {
            string str = File.ReadAllText(strFile);
            // Radix stays 10 when the text has no "radix=" setting; "radix=16" switches to
            // hexadecimal.
            int nRadix = 10;
            Match m = Regex.Match(str, @"radix\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                nRadix = int.Parse(m.Groups[1].Value);
            }
            // Values are taken after the first '=' following "vector", which skips the radix
            // header; without "vector", or with no '=' after it, the whole text is scanned.
            int nStart = str.IndexOf("vector", StringComparison.OrdinalIgnoreCase);
            if (nStart >= 0)
            {
                str = str.Substring(str.IndexOf('=', nStart) + 1);
            }
            List<int> list = new List<int>();
            // Runs of hex digits are matched whatever the radix, so under radix 10 a token like
            // "A1" makes Convert.ToInt32 throw FormatException, and a radix other than 2, 8, 10 or
            // 16 throws ArgumentException.
            foreach (Match v in Regex.Matches(str, @"[0-9A-Fa-f]+"))
            {
                list.Add(Convert.ToInt32(v.Value, nRadix));
            }
            return list;
        }

        private static List<int> ReadNumbers(string str)
        {
            List<int> list = new List<int>();
            foreach (Match v in Regex.Matches(str, @"\d+"))
            {
                // A digit run above int.MaxValue makes int.Parse throw OverflowException.
                list.Add(int.Parse(v.Value));
            }
            return list;
        }

        /// <summary>
        /// 按灰度等级、低灰和打散倍数生成灰度位表与PWM表(调试窗口的"计算")：
        /// 灰度位表第i个时隙显示的位为 nBits-1-(i+1的末尾0个数)，高位占一半时隙，依次减半；
        /// PWM表为256级输入对应的脉冲数(16位低字节在前)，从0线性到每场脉冲数m_nGrayPulseNum
        /// </summary>
        public void GenTables()
        {
            // Refreshes m_nGrayPulseNum first, since the PWM table scales to it.
            CalConfigCoefficient();
            // Unlike CalConfigCoefficient, the bit depth is held to at least 1 here.
            int nBits = Math.Max(1, Convert.ToInt32(Math.Log(m_nGrayLevel, 2)) - m_nLowAsh);
            for (int i = 0; i < m_byGrayTable.Length; i++)
            {
                int nZero = 0;
                // Counts trailing zero bits of i+1: i=0 gives 0, i=1 gives 1, i=3 gives 2, i=7
                // gives 3.
                for (int n = i + 1; (n & 1) == 0; n >>= 1)
                {
                    nZero++;
                }
                // With 16 bits, slots run 15, 14, 15, 13, 15, 14, 15, 12...; a negative result is
                // stored as 0.
                m_byGrayTable[i] = (byte)Math.Max(0, nBits - 1 - nZero);
            }
            for (int i = 0; i < 256; i++)
            {
                // Capped at 65535 so every entry fits two bytes; with 16384 pulses, input 128
                // gives round(128 * 16384 / 255) = 8224.
                int n = (int)Math.Round((double)i * Math.Min(m_nGrayPulseNum, 65535) / 255);
                m_byPWMTable[i * 2] = (byte)n;
                m_byPWMTable[i * 2 + 1] = (byte)(n >> 8);
            }
        }

        public byte[] GetGrayTableForSend()
        {
            return m_byGrayTable;
        }

        public byte[] GetPwmTableForSend()
        {
            return m_byPWMTable;
        }

        public byte[] GetGammaTableForSend()
        {
            return m_byGamaTable;
        }
        #endregion

        #region 点序与NC管脚
        /// <summary>
        /// 默认点序：第i点为i，16位低字节在前
        /// </summary>
        public byte[] GetDefaultPriraVia()
        {
            // Dot 300 (0x12C) is stored as 0x2C, 0x01.
            byte[] data = new byte[m_TotalDot * 2];
            for (int i = 0; i < m_TotalDot; i++)
            {
                data[i * 2] = (byte)i;
                data[i * 2 + 1] = (byte)(i >> 8);
            }
            return data;
        }

        public void LoadAptitudePriraVia(int[] nPriraVia)
        {
            // Starts from a zeroed table, so dots past the end of nPriraVia read 0 instead of the
            // default order; input beyond m_TotalDot is ignored.
            m_byPriraViaData = new byte[m_TotalDot * 2];
            for (int i = 0; i < nPriraVia.Length && i < m_TotalDot; i++)
            {
                m_byPriraViaData[i * 2] = (byte)nPriraVia[i];
                m_byPriraViaData[i * 2 + 1] = (byte)(nPriraVia[i] >> 8);
            }
        }

        public byte[] GetPriraViaForSend()
        {
            return m_byPriraViaData;
        }

        public void GetPriraViaFormCardData(byte[] data)
        {
            m_byPriraViaData = new byte[m_TotalDot * 2];
            // Copies as much card data as fits: a short read leaves the tail zero and a long one
            // is cut at m_TotalDot * 2 bytes.
            Array.Copy(data, m_byPriraViaData, Math.Min(data.Length, m_byPriraViaData.Length));
        }

        public void InitPinNc()
        {
            // Replaces the table with a new zeroed 0x200-byte array, so arrays handed out earlier
            // keep their old contents.
            m_byPinNCArray = new byte[0x200];
        }

        public void SetNcDot(int nIndex, int nNo)
        {
            // nIndex must lie in 0..0x1FF; nNo keeps only its low byte.
            m_byPinNCArray[nIndex] = (byte)nNo;
        }

        public byte[] GetNcTableFortSend()
        {
            return m_byPinNCArray;
        }
        #endregion

        #region 寄存器数据
        /// <summary>
        /// 时钟命令页：(寄存器号,值)对
        /// </summary>
        public byte[] GenClockSet()
        {
            // Builds a full register image but sends only 0x30, 0x31 (divisor and half divisor),
            // 0x41 (clock extend and style) and 0x42/0x43 (extra clock count).
            return GenPage(GenRegs(), 0x30, 0x31, 0x41, 0x42, 0x43);
        }

        public byte[] GenOePolarity()
        {
            return GenPage(GenRegs(), 0x34);
        }

        private static byte[] GenPage(byte[] reg, params int[] nos)
        {
            // Pairs sit at the start of a zeroed 256-byte page; with divisor 4 the clock page
            // begins 0x30, 4, 0x31, 2.
            byte[] page = new byte[256];
            for (int i = 0; i < nos.Length; i++)
            {
                page[i * 2] = (byte)nos[i];
                page[i * 2 + 1] = reg[nos[i]];
            }
            return page;
        }

        /// <summary>
        /// bFlash为false时只有256字节寄存器；为true时再在256*8处附上0x400字节软件参数
        /// </summary>
        public byte[] GenRegDataForSend(bool bFlash)
        {
            byte[] reg = GenRegs();
            if (!bFlash)
            {
                return reg;
            }
            // Flash layout: register image at 0, bytes 256..2047 zero, software block at 2048,
            // 3072 bytes in all.
            byte[] data = new byte[256 * 8 + 0x400];
            Array.Copy(reg, data, reg.Length);
            byte[] soft = new byte[0x400];
            SoftData(soft, false);
            Array.Copy(soft, 0, data, 256 * 8, soft.Length);
            return data;
        }

        /// <summary>
        /// 寄存器号即下标，布局同调试界面
        /// </summary>
        private byte[] GenRegs()
        {
            // Registers not assigned below stay 0, and 0x23 is always 0x40.
            byte[] r = new byte[256];
            r[0x07] = (byte)m_nRgbOrder;
            r[0x08] = (byte)m_nBrightnessCoefficient;
            r[0x10] = (byte)m_nRedCoefficient;
            r[0x11] = (byte)m_nGreenCoefficient;
            r[0x12] = (byte)m_nBlueCoefficient;
            r[0x23] = 0x40;
            r[0x26] = (byte)m_nNopAnum;
            r[0x27] = (byte)m_nNopBnum;
            Put16(r, 0x28, m_nCofigAnum);
            Put16(r, 0x2A, m_nConfigBnum);
            Put16(r, 0x2C, m_nGrayPulseNum);
            r[0x2E] = (byte)m_nOeFrequencyDivision;
            // Half the OE divisor by integer division: 8 gives 4, 5 gives 2.
            r[0x2F] = (byte)(m_nOeFrequencyDivision / 2);
            r[0x30] = m_byCountCycleArray[m_nClock];
            r[0x31] = (byte)(m_byCountCycleArray[m_nClock] / 2);
            Put16(r, 0x32, m_nRefreshMuti);
            // Bit 7 config A, bit 6 config B, bit 5 OE polarity 1, bits 0..4 data line type: A on,
            // polarity 1, type 3 gives 0xA3.
            r[0x34] = (byte)((m_bConfigAen ? 0x80 : 0) | (m_bConfigBen ? 0x40 : 0) | (m_nOEPolarity == 1 ? 0x20 : 0) | (m_nDataLineType & 0x1F));
            Put16(r, 0x35, m_nRDAddrNum);
            r[0x37] = (byte)m_nT10Mode;
            r[0x38] = (byte)((m_bCurrentGain ? 0x80 : 0) | (m_nCurrentGain & 0x3F));
            // Top three bits hold the extend value and low five the multiplier: extend 1 with
            // multiplier 15 gives 0x2F.
            r[0x39] = (byte)((m_nScanNumExtend << 5) | (m_nScanNumMultiplier & 0x1F));
            r[0x3A] = (byte)m_nPIN_Nc_en;
            r[0x3B] = (byte)m_nPicFold;
            r[0x3C] = (byte)m_nFramesRefreshNum;
            Put16(r, 0x3D, m_nHDeadZone);
            r[0x3F] = (byte)m_nInlinePeriod;
            r[0x40] = (byte)m_nBreakUpMuti;
            r[0x41] = (byte)((m_nClockExtend & 0x07) | ((m_nExtend_Style & 0x03) << 3));
            Put16(r, 0x42, m_nExtraSDCK_Num);
            r[0x44] = (byte)m_nLoadX;
            r[0x45] = (byte)m_nLoadY;
            // Each ninth bit goes to bit 0 (LoadX) or bit 1 (LoadY) of 0x46, so LoadX 320 (0x140)
            // stores 0x40 in 0x44 and sets bit 0.
            r[0x46] = (byte)(((m_nLoadX >> 8) & 0x01) | (((m_nLoadY >> 8) & 0x01) << 1) | (m_bFreeFill ? 0x80 : 0));
            r[0x47] = (byte)m_nICStyle;
            r[0x48] = (byte)m_nOECompensate;
            // Precision 0 sets bit 1, precision 1 sets bit 2, and any other value sets neither.
            r[0x49] = (byte)((m_bCorrection ? 0x01 : 0) | (m_nCorectionPrecise == 0 ? 0x02 : m_nCorectionPrecise == 1 ? 0x04 : 0) | (m_nCorectionMode == 1 ? 0x08 : 0));
            // Stored minus one, so the default single group is sent as 0.
            r[0x4A] = (byte)(m_nDataGroup - 1);
            Put16(r, 0x4B, m_nMY9868_PWM_Num);
            // Shifting left by 7 keeps only the low 9 bits after the 16-bit write: 3 becomes
            // 0x0180.
            Put16(r, 0x4D, m_byRegARed << 7);
            Put16(r, 0x4F, m_byRegAGreen << 7);
            Put16(r, 0x51, m_byRegABlue << 7);
            return r;
        }

        private static void Put16(byte[] r, int nNo, int nValue)
        {
            r[nNo] = (byte)(nValue >> 8);
            r[nNo + 1] = (byte)nValue;
        }

        private static int Get16(byte[] r, int nNo)
        {
            return r[nNo] * 256 + r[nNo + 1];
        }

        /// <summary>
        /// 由卡中读出的256字节寄存器还原参数
        /// </summary>
        public void RegbyteToVariable(byte[] r)
        {
            // Mirrors GenRegs, except registers derived from others (0x23, 0x2F, 0x31) are not
            // read back.
            m_nRgbOrder = r[0x07];
            m_nBrightnessCoefficient = r[0x08];
            m_nRedCoefficient = r[0x10];
            m_nGreenCoefficient = r[0x11];
            m_nBlueCoefficient = r[0x12];
            m_nNopAnum = r[0x26];
            m_nNopBnum = r[0x27];
            m_nCofigAnum = Get16(r, 0x28);
            m_nConfigBnum = Get16(r, 0x2A);
            m_nGrayPulseNum = Get16(r, 0x2C);
            m_nOeFrequencyDivision = r[0x2E];
            // Register 0x30 holds the divisor itself, so it is looked up to recover the index; a
            // divisor not in the table leaves m_nClock unchanged.
            int nClock = Array.IndexOf(m_byCountCycleArray, r[0x30]);
            if (nClock >= 0)
            {
                m_nClock = nClock;
            }
            m_nRefreshMuti = Get16(r, 0x32);
            m_bConfigAen = (r[0x34] & 0x80) != 0;
            m_bConfigBen = (r[0x34] & 0x40) != 0;
            m_nOEPolarity = (r[0x34] & 0x20) != 0 ? 1 : 0;
            m_nDataLineType = r[0x34] & 0x1F;
            m_nRDAddrNum = Get16(r, 0x35);
            m_nT10Mode = r[0x37];
            m_bCurrentGain = (r[0x38] & 0x80) != 0;
            m_nCurrentGain = r[0x38] & 0x3F;
            m_nScanNumMultiplier = r[0x39] & 0x1F;
            m_nScanNumExtend = r[0x39] >> 5;
            m_nPIN_Nc_en = r[0x3A];
            m_nPicFold = r[0x3B];
            m_nFramesRefreshNum = r[0x3C];
            m_nHDeadZone = Get16(r, 0x3D);
            m_nInlinePeriod = r[0x3F];
            m_nBreakUpMuti = r[0x40];
            m_nClockExtend = r[0x41] & 0x07;
            m_nExtend_Style = (r[0x41] >> 3) & 0x03;
            m_nExtraSDCK_Num = Get16(r, 0x42);
            m_nLoadX = r[0x44] + (r[0x46] & 0x01) * 256;
            m_nLoadY = r[0x45] + ((r[0x46] >> 1) & 0x01) * 256;
            m_bFreeFill = (r[0x46] & 0x80) != 0;
            m_nICStyle = r[0x47];
            m_nOECompensate = r[0x48];
            m_bCorrection = (r[0x49] & 0x01) != 0;
            // When neither precision bit is set, the previous m_nCorectionPrecise is kept.
            if ((r[0x49] & 0x06) == 0x02)
            {
                m_nCorectionPrecise = 0;
            }
            else if ((r[0x49] & 0x06) == 0x04)
            {
                m_nCorectionPrecise = 1;
            }
            m_nCorectionMode = (r[0x49] & 0x08) != 0 ? 1 : 0;
            // Raw 0 becomes 1 group, undoing the minus one in GenRegs.
            m_nDataGroup = r[0x4A] + 1;
            m_nMY9868_PWM_Num = Get16(r, 0x4B);
            // Shifting right by 7 undoes the left shift in GenRegs.
            m_byRegARed = Get16(r, 0x4D) >> 7;
            m_byRegAGreen = Get16(r, 0x4F) >> 7;
            m_byRegABlue = Get16(r, 0x51) >> 7;
        }

        /// <summary>
        /// 由卡中读出的0x400字节软件参数还原参数
        /// </summary>
        public void RegbyteToSoftData(byte[] soft)
        {
            // soft must hold at least 112 bytes, or BitConverter.ToInt32 throws.
            SoftData(soft, true);
        }

        /// <summary>
        /// 软件参数：不在寄存器中的设置，每项4字节低字节在前，读写同一顺序
        /// </summary>
        private void SoftData(byte[] soft, bool bRead)
        {
            // Each call of s takes the next 4-byte slot, so the order of the lines below is the
            // format: adding, removing or reordering one shifts every later slot and misreads data
            // saved earlier.
            int n = 0;
            Func<int, int> s = v =>
            {
                // The 28 slots use 112 bytes of the 0x400 buffer; the rest is left as it was.
                int nPos = (n++) * 4;
                if (bRead)
                {
                    // In read mode v is ignored and the stored int replaces the field; in write
                    // mode the field is stored and returned unchanged.
                    return BitConverter.ToInt32(soft, nPos);
                }
                Array.Copy(BitConverter.GetBytes(v), 0, soft, nPos, 4);
                return v;
            };
            m_nMicroTypeIndex = s(m_nMicroTypeIndex);
            m_nChipType = s(m_nChipType);
            m_nSystemClock = s(m_nSystemClock);
            m_nFrameNum = s(m_nFrameNum);
            m_nDutyRate = s(m_nDutyRate);
            // Booleans travel as 1 or 0; any nonzero value reads back as true.
            m_bClockExtendEn = s(m_bClockExtendEn ? 1 : 0) != 0;
            m_nClockSkew = s(m_nClockSkew);
            m_nGrayLevel = s(m_nGrayLevel);
            m_nLowAsh = s(m_nLowAsh);
            m_nBlankLevel = s(m_nBlankLevel);
            m_nImageDisplay = s(m_nImageDisplay);
            m_nNoSign = s(m_nNoSign);
            m_bMaualTable = s(m_bMaualTable ? 1 : 0) != 0;
            m_nGrayAdapter = s(m_nGrayAdapter);
            m_nCutMode = s(m_nCutMode);
            m_nGammaValue = s(m_nGammaValue);
            m_nGammaLevel = s(m_nGammaLevel);
            m_nGammaStart = s(m_nGammaStart);
            m_nGammaEnd = s(m_nGammaEnd);
            m_nGammaLiner = s(m_nGammaLiner);
            m_nDotX = s(m_nDotX);
            m_nDotY = s(m_nDotY);
            m_nEmptyDotX = s(m_nEmptyDotX);
            m_nChipChannel = s(m_nChipChannel);
            m_nICNum = s(m_nICNum);
            m_nPriraViaType = s(m_nPriraViaType);
            m_nScanDirection = s(m_nScanDirection);
            m_nIsReverse = s(m_nIsReverse ? 1 : 0) != 0;
        }
        #endregion
    }
}
