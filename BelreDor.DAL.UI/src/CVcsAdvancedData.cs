/*
 * Holds the advanced settings of a cascaded-driver scan card together with its gray, gamma and
 * point-order tables, saves and loads them as XML, and converts them to and from the card's byte
 * images. LoadFile deserializes into a separate instance and copies every public field across,
 * while SaveFile serializes this object as it is. GenRegDataForSend packs fields into a 256-byte
 * register image and, for flash, appends a software block at 0x800 that SoftData lays out.
 * RegbyteToVariable and RegbyteToSoftData read the same two parts back. The table getters hand out
 * the stored arrays themselves, so callers share them with this object.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// VCS高级设置：级联驱动芯片的扫描卡寄存器、灰度/Gamma/点序表，保存为.ycfg(XML)
    /// </summary>
    public class CVcsAdvancedData
    {
        /// <summary>
        /// Result of LoadFile. LOADFILE_SUCCESS is another name for SUCCESS (0), and FALSE takes
        /// the next value, 1.
        /// </summary>
        public enum LOADFILE
        {
            SUCCESS = 0,
            LOADFILE_SUCCESS = SUCCESS,
            FALSE
        }

        /// <summary>
        /// 芯片类型，下标对应界面芯片名称表
        /// </summary>
        public int m_nChipType;
        /// <summary>
        /// 各芯片刷新率(kHz)，按芯片类型下标
        /// </summary>
        public double[] m_nRefreshArray = new double[] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        /// <summary>
        /// CalConfigCoefficient divides this by m_nFrameNum. With the default 100000000 and 60
        /// frames, a frame has 1666666 clocks.
        /// </summary>
        public int m_nSystemClock = 100000000;
        public int m_nFrameNum = 60;
        public int m_nDrivingMode;
        /// <summary>
        /// Register 0x2D carries this instead of m_nSendGrayNum when m_nChipType is above 0x1d. The
        /// software block also stores it.
        /// </summary>
        public int m_nGrayBit = 16;
        public int m_nRgbOrder;
        public int m_nImageDisplay;
        public int m_nNoSign;
        public int m_nSendGrayNum;
        public int m_nOeDivNum0;
        public int m_nOeDivNum1;
        /// <summary>
        /// Written big-endian into registers 0x30–0x31, and multiplied into the per-frame clock
        /// need in CalConfigCoefficient.
        /// </summary>
        public int m_nDclkDivNum = 125;
        public int m_nGrayCntNum;
        public bool m_bSupportCurrentGain;
        public byte m_byRegARed = 255;
        public byte m_byRegAGreen = 255;
        public byte m_byRegABlue = 255;
        /// <summary>
        /// m_nLoadX and m_nLoadY go to registers 0x44/0x45, with their ninth bits in 0x46, so only
        /// 0 to 511 survive a write and read-back.
        /// </summary>
        public int m_nLoadX = 32;
        public int m_nLoadY = 16;
        public int m_nDotX = 16;
        public int m_nDotY = 16;
        public int m_nEmptyDotX;
        public int m_nDataGroup = 1;
        public int m_nDataDirection;
        public int m_nPriraViaType;
        /// <summary>
        /// When true, the group count written to register 0x4A is doubled. The software block also
        /// stores it, as 1 or 0.
        /// </summary>
        public bool m_nIsReverse;
        public int m_nGammaValue = 22;

        /// <summary>
        /// Both tables are 0x400 bytes, but GenDefaultGamma fills only the first 0x200 of the gamma
        /// table.
        /// </summary>
        public byte[] m_byGrayTable = new byte[0x400];
        public byte[] m_byGamaTable = new byte[0x400];
        /// <summary>
        /// Point-order table, 2 bytes per entry, low byte first. The loaders below replace it with
        /// a new array rather than writing in place.
        /// </summary>
        public byte[] m_byPriraViaData;

        /// <summary>
        /// 点序表容量：卡中0x2000字节
        /// </summary>
        [XmlIgnore]
        public int m_TotalDot
        {
            // 4096 entries, so the point-order arrays built here are 0x2000 bytes.
            get { return 0x2000 / 2; }
        }

        public CVcsAdvancedData()
        {
            // Starts with the identity point order. XmlSerializer also runs this constructor
            // before it fills fields from the file.
            m_byPriraViaData = GetDefaultPriraVia();
        }

        public LOADFILE LoadFile(string strFile)
        {
            try
            {
                CVcsAdvancedData data;
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    // Deserializing into a temporary instance first means a missing file or
                    // malformed XML ends in the catch with this object unchanged.
                    data = (CVcsAdvancedData)new XmlSerializer(typeof(CVcsAdvancedData)).Deserialize(fs);
                }
                // GetFields returns the public fields, so every setting and table is taken over.
                // m_TotalDot is a property and is not touched.
                foreach (System.Reflection.FieldInfo fi in typeof(CVcsAdvancedData).GetFields())
                {
                    fi.SetValue(this, fi.GetValue(data));
                }
                return LOADFILE.SUCCESS;
            }
            catch (Exception)
            {
                // Any exception, including one from opening the file, is reported only as FALSE.
                return LOADFILE.FALSE;
            }
        }

        public void SaveFile(string strFile)
        {
            // GetFullPath makes a bare file name resolve against the working directory, so
            // GetDirectoryName is not empty. Missing folders are created.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(strFile)));
            // FileMode.Create overwrites an existing file. Exceptions here reach the caller.
            using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(CVcsAdvancedData)).Serialize(fs, this);
            }
        }

        /// <summary>
        /// 复制智能设置相关参数
        /// </summary>
        public void CopyAptitude(CVcsAdvancedData data)
        {
            // Only the panel-layout fields and the point order are copied. Clock, divider, colour
            // and gray/gamma settings stay as they are.
            m_nChipType = data.m_nChipType;
            m_nDotX = data.m_nDotX;
            m_nDotY = data.m_nDotY;
            m_nEmptyDotX = data.m_nEmptyDotX;
            m_nDataGroup = data.m_nDataGroup;
            m_nDataDirection = data.m_nDataDirection;
            m_nPriraViaType = data.m_nPriraViaType;
            m_nIsReverse = data.m_nIsReverse;
            m_nLoadX = data.m_nLoadX;
            m_nLoadY = data.m_nLoadY;
            m_nRgbOrder = data.m_nRgbOrder;
            // Cloned so that later edits on either object do not reach the other.
            m_byPriraViaData = (byte[])data.m_byPriraViaData.Clone();
        }

        /// <summary>
        /// 一帧内按数据时钟分频送完每路m_nLoadX*m_nLoadY点(每点24位)时返回true
        /// </summary>
        public bool CalConfigCoefficient()
        {
            // Math.Max keeps a zero or negative frame count from dividing by zero. The long
            // arithmetic keeps the product below from overflowing int.
            long lFrameClocks = (long)m_nSystemClock / Math.Max(1, m_nFrameNum);
            // With the defaults, 32*16*24*125 = 1536000 clocks are needed against 1666666
            // available, so the check passes.
            long lNeed = (long)m_nLoadX * m_nLoadY * 24 * m_nDclkDivNum;
            return lNeed <= lFrameClocks;
        }

        /// <summary>
        /// 256个16位值(0x200字节，低字节在前)，与CLookupTable_Protocol.GetGamma及回读的长度相同
        /// </summary>
        public void GenDefaultGamma()
        {
            // Only 256 two-byte entries are written, bytes 0 to 0x1FF. The rest of m_byGamaTable
            // keeps its previous contents.
            int nCount = 256;
            for (int i = 0; i < nCount; i++)
            {
                // m_nGammaValue is ten times the exponent, so 22 gives 2.2. i = 255 yields 65535
                // (bytes FF FF) and i = 0 yields 0.
                int n = (int)Math.Round(Math.Pow((double)i / (nCount - 1), m_nGammaValue / 10.0) * 65535);
                m_byGamaTable[i * 2] = (byte)n;
                m_byGamaTable[i * 2 + 1] = (byte)(n >> 8);
            }
        }

        public byte[] GetDefaultPriraVia()
        {
            // 4096 entries, each holding its own index: entry 0x0123 is stored as 0x23, 0x01.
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
            // Builds a fresh zeroed table. Entries past the end of nPriraVia stay 0, values after
            // entry 4095 are dropped, and each value keeps only its low 16 bits.
            m_byPriraViaData = new byte[m_TotalDot * 2];
            for (int i = 0; i < nPriraVia.Length && i < m_TotalDot; i++)
            {
                m_byPriraViaData[i * 2] = (byte)nPriraVia[i];
                m_byPriraViaData[i * 2 + 1] = (byte)(nPriraVia[i] >> 8);
            }
        }

        public void GetPriraViaFormCardData(byte[] data)
        {
            // The result is 0x2000 bytes whatever the card returned. Shorter data leaves zeros at
            // the end, and longer data is cut off.
            m_byPriraViaData = new byte[m_TotalDot * 2];
            Array.Copy(data, m_byPriraViaData, Math.Min(data.Length, m_byPriraViaData.Length));
        }

        /// <summary>
        /// All three getters return the stored arrays themselves, not copies.
        /// </summary>
        public byte[] GetPriraViaForSend()
        {
            return m_byPriraViaData;
        }

        public byte[] GetGrayTableForSend()
        {
            return m_byGrayTable;
        }

        public byte[] GetGammaTableForSend()
        {
            return m_byGamaTable;
        }

        /// <summary>
        /// bFlash为false时只有256字节寄存器；为true时再在0x800处附上0x400字节软件参数
        /// </summary>
        public byte[] GenRegDataForSend(bool bFlash)
        {
            // Register bytes not set below stay 0.
            byte[] r = new byte[256];
            r[0x07] = (byte)m_nRgbOrder;
            // Chip types above 0x1d send m_nGrayBit here, and others send m_nSendGrayNum.
            // RegbyteToVariable reads this byte back only into m_nSendGrayNum.
            r[0x2D] = (byte)(m_nChipType > 0x1d ? m_nGrayBit : m_nSendGrayNum);
            r[0x2E] = (byte)m_nOeDivNum1;
            r[0x2F] = (byte)m_nOeDivNum0;
            // Big-endian: the default 125 gives 0x00, 0x7D.
            r[0x30] = (byte)(m_nDclkDivNum >> 8);
            r[0x31] = (byte)m_nDclkDivNum;
            r[0x32] = (byte)(m_nGrayCntNum >> 8);
            r[0x33] = (byte)m_nGrayCntNum;
            r[0x34] = (byte)(m_bSupportCurrentGain ? 0x80 : 0);
            r[0x44] = (byte)m_nLoadX;
            r[0x45] = (byte)m_nLoadY;
            // Ninth bits of the load size. For m_nLoadX 320 (0x140), register 0x44 is 0x40 and bit
            // 0 here is 1.
            r[0x46] = (byte)(((m_nLoadX >> 8) & 0x01) | (((m_nLoadY >> 8) & 0x01) << 1));
            // Stored as count minus one: 1 group gives 0, or 1 when m_nIsReverse doubles it.
            r[0x4A] = (byte)((m_nIsReverse ? 2 * m_nDataGroup : m_nDataGroup) - 1);
            r[0x4E] = m_byRegARed;
            r[0x50] = m_byRegAGreen;
            r[0x52] = m_byRegABlue;
            if (!bFlash)
            {
                return r;
            }
            // The flash image is 0xC00 bytes: registers at 0, zeros up to 0x7FF, then the software
            // block from 0x800.
            byte[] data = new byte[0x800 + 0x400];
            Array.Copy(r, data, r.Length);
            byte[] soft = new byte[0x400];
            // false selects writing, so SoftData fills soft from the fields.
            SoftData(soft, false);
            Array.Copy(soft, 0, data, 0x800, soft.Length);
            return data;
        }

        public void RegbyteToVariable(byte[] r)
        {
            // Expects the 256-byte register layout that GenRegDataForSend writes. m_nGrayBit and
            // m_nIsReverse come only from the software block.
            m_nRgbOrder = r[0x07];
            m_nSendGrayNum = r[0x2D];
            m_nOeDivNum1 = r[0x2E];
            m_nOeDivNum0 = r[0x2F];
            // Reassembles the big-endian pairs written by GenRegDataForSend.
            m_nDclkDivNum = r[0x30] * 256 + r[0x31];
            m_nGrayCntNum = r[0x32] * 256 + r[0x33];
            m_bSupportCurrentGain = (r[0x34] & 0x80) != 0;
            m_nLoadX = r[0x44] + (r[0x46] & 0x01) * 256;
            m_nLoadY = r[0x45] + ((r[0x46] >> 1) & 0x01) * 256;
            // Takes the count as written, so a reversed layout reads back as twice the group.
            // Calling RegbyteToSoftData afterwards replaces it with the stored m_nDataGroup.
            m_nDataGroup = r[0x4A] + 1;
            m_byRegARed = r[0x4E];
            m_byRegAGreen = r[0x50];
            m_byRegABlue = r[0x52];
        }

        public void RegbyteToSoftData(byte[] soft)
        {
            // soft must start with the block written at 0x800: at least 60 bytes, in SoftData
            // order.
            SoftData(soft, true);
        }

        /// <summary>
        /// 软件参数：不在寄存器中的设置，每项4字节低字节在前，读写同一顺序
        /// </summary>
        private void SoftData(byte[] soft, bool bRead)
        {
            // Running index of the 4-byte slot. Each call of s advances it, so the call order
            // below is the layout.
            int n = 0;
            Func<int, int> s = v =>
            {
                int nPos = (n++) * 4;
                // When reading, the stored value replaces the field. When writing, v is copied out
                // and returned unchanged, so the assignments leave the fields as they were.
                if (bRead)
                {
                    return BitConverter.ToInt32(soft, nPos);
                }
                Array.Copy(BitConverter.GetBytes(v), 0, soft, nPos, 4);
                return v;
            };
            // Fifteen slots, 60 bytes: m_nChipType at offset 0, m_nSystemClock at 4, through
            // m_nGammaValue at 56. Adding or reordering a line shifts every later slot and no
            // longer matches blocks already on the card.
            m_nChipType = s(m_nChipType);
            m_nSystemClock = s(m_nSystemClock);
            m_nFrameNum = s(m_nFrameNum);
            m_nDrivingMode = s(m_nDrivingMode);
            m_nGrayBit = s(m_nGrayBit);
            m_nImageDisplay = s(m_nImageDisplay);
            m_nNoSign = s(m_nNoSign);
            m_nDotX = s(m_nDotX);
            m_nDotY = s(m_nDotY);
            m_nEmptyDotX = s(m_nEmptyDotX);
            m_nDataDirection = s(m_nDataDirection);
            m_nPriraViaType = s(m_nPriraViaType);
            // Stored as 1 or 0; any nonzero value reads back as true.
            m_nIsReverse = s(m_nIsReverse ? 1 : 0) != 0;
            m_nDataGroup = s(m_nDataGroup);
            m_nGammaValue = s(m_nGammaValue);
        }
    }
}
