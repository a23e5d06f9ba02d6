/*
 * Holds infrared interaction settings for a box split into a 4 by 4 grid of sensor cells and four
 * areas, and moves them to and from a fixed 256-byte .yids file. In CInteractiveSetParNew, the
 * constructor builds the default geometry. LoadConfig then overwrites fields from fixed byte
 * offsets and calls SetSensorGroup last, which recomputes every cell rectangle from the loaded box
 * size; saveFile writes the same offsets back. CMainInteractiveSet repeats the same defaults, user
 * code packing and layouts for one device entry. CMutiMainInteractiveData keeps a list of those
 * entries with a current one and the selected ports and channels, and CInteractiveRespondeData
 * pairs response bytes with one set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 红外互动参数实体
    /// </summary>
    public class CInteractiveSetParNew
    {
        /// <summary>
        /// 配置的路径
        /// </summary>
        public string _strProfile { get; set; }
        /// <summary>
        /// 传感器信息
        /// </summary>
        public SensorSetParNew[] _sensorPar { get; set; }
        /// <summary>
        /// 红外传感器区域信息
        /// </summary>
        public SensorAreaPar[] _sensorAreaPar { get; set; }
        /// <summary>
        /// 宽
        /// </summary>
        public int _nBoxWidth { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public int _nBoxHeigh { get; set; }
        /// <summary>
        /// 用户码
        /// </summary>
        private byte[] bySSC { get; set; }
        /// <summary>
        /// 显示坐标
        /// </summary>
        public bool bDetecter { get; set; }
        /// <summary>
        /// 显示速度
        /// </summary>
        public int nSpeed { get; set; }
        /// <summary>
        /// 传感器个数
        /// </summary>
        public int nSensorGroup { get; set; }
        /// <summary>
        /// 显示的X坐标
        /// </summary>
        public int m_nStartX { get; set; }
        /// <summary>
        /// 显示的Y坐标
        /// </summary>
        public int m_nStartY { get; set; }
        /// <summary>
        /// 反馈模式 0：自定义，1：一体机，2：点阵屏模式
        /// </summary>
        public int m_nRespondMode { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CInteractiveSetParNew()
        {
            // The array must exist before InitInteractivePar runs, because that method fills its
            // four slots without allocating it.
            bySSC = new byte[4];
            InitInteractivePar();
        }
        /// <summary>
        /// 实体初始化
        /// </summary>
        /// <returns></returns>
        public void InitInteractivePar()
        {
            // Resets to an 80 by 80 box, group 0 and speed 1, and replaces both arrays with new
            // objects, so references to the old arrays no longer see changes; m_nStartX, m_nStartY
            // and m_nRespondMode are not reset here.
            nSensorGroup = 0;
            _nBoxWidth = 80;
            _nBoxHeigh = 80;

            _sensorPar = new SensorSetParNew[16];
            _sensorAreaPar = new SensorAreaPar[4];

            // The default user code bytes are stored most significant first, the order GetUserSCC
            // reads them in.
            bySSC[0] = 0xCA;
            bySSC[1] = 0xD3;
            bySSC[2] = 0xBE;
            bySSC[3] = 0xF4;

            nSpeed = 1;
            bDetecter = false;
            // Grid slot row*4+col gets its order from this table, which is the transpose of the
            // grid. For example, slot 1 (first row, second column) has index 4, and slot 4 has
            // index 1.
            int[] sensorIndex = { 0, 4, 8, 12, 1, 5, 9, 13, 2, 6, 10, 14, 3, 7, 11, 15 };
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    // Slots run row by row. With the 80 default each cell is 20 units, so slot 6
                    // (row 1, col 2) starts at (40, 20). Both nWidth and nHeigh come from
                    // _nBoxHeigh here, so they agree only while the box is square.
                    int sensorGridindex = row * 4 + col;
                    _sensorPar[sensorGridindex] = new SensorSetParNew();
                    _sensorPar[sensorGridindex].nStartX = _nBoxWidth / 4 * col;
                    _sensorPar[sensorGridindex].nStartY = _nBoxHeigh / 4 * row;
                    _sensorPar[sensorGridindex].nWidth = _nBoxHeigh / 4;
                    _sensorPar[sensorGridindex].nHeigh = _nBoxHeigh / 4;
                    _sensorPar[sensorGridindex].nIndex = sensorIndex[sensorGridindex];
                }
            }

            int[] sensorAreaIndex = { 0, 1, 2, 3 };
            // Areas get nArea 0 to 3 and start at the origin; SetSensorGroup moves them only for
            // group values other than 0 and 2.
            for (int col = 0; col < 4; col++)
            {
                _sensorAreaPar[col] = new SensorAreaPar();
                _sensorAreaPar[col].nArea = sensorAreaIndex[col]; ;
                _sensorAreaPar[col].nStartX = 0;
                _sensorAreaPar[col].nStartY = 0;
            }
        }
        /// <summary>
        /// 设置用户码
        /// </summary>
        /// <param name="uSCC"></param>
        public void SetUserSCC(int uSCC)
        {
            // Splits the int most significant byte first, so 0x01020304 gives bySSC = {0x01, 0x02,
            // 0x03, 0x04}. The byte cast keeps only the low eight bits of each shifted value.
            bySSC[3] = (byte)uSCC;
            bySSC[2] = (byte)(uSCC >> 8);
            bySSC[1] = (byte)(uSCC >> 16);
            bySSC[0] = (byte)(uSCC >> 24);
        }
        /// <summary>
        /// 获取用户码
        /// </summary>
        public int GetUserSCC()
        {
            // Rebuilds the int in the same big-endian order, returning what SetUserSCC stored. If
            // bySSC[0] is 0x80 or more, the shift into bit 31 makes the result negative.
            return bySSC[3] | bySSC[2] << 8 | bySSC[1] << 16 | bySSC[0] << 24;
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool LoadConfig(string strFileName)
        {
            try
            {
                // The path is recorded before any check, so it changes even when loading fails.
                this._strProfile = strFileName;
                if (!File.Exists(strFileName))
                {
                    return false;
                }
                // The extension test is case-insensitive through ToLower. The whole file has
                // already been read by the time this test runs.
                string extend = Path.GetExtension(strFileName).ToLower();
                byte[] byFileData;
                byFileData = File.ReadAllBytes(strFileName);
                if (extend != ".yids")
                {
                    return false;
                }
                // The file must start with the ASCII bytes Y, D, E, A, the same four that saveFile
                // writes.
                if (Convert.ToInt32(byFileData[0]) == 'Y' && Convert.ToInt32(byFileData[1]) == 'D' && Convert.ToInt32(byFileData[2]) == 'E' && Convert.ToInt32(byFileData[3]) == 'A')
                {
                    // Any nonzero byte turns bDetecter on, while saveFile itself writes only 1 or
                    // 0.
                    if (byFileData[16] == 0)
                        bDetecter = false;
                    else
                        bDetecter = true;
                    // Box width and height that follow are two-byte big-endian values at offsets
                    // 18-19 and 20-21: bytes 0x01, 0x2C give 1*256+44 = 300.
                    nSpeed = Convert.ToInt32(byFileData[17]);
                    //X轴坐标
                    _nBoxWidth = Convert.ToInt32(byFileData[18]) * 256 + Convert.ToInt32(byFileData[19]);
                    //y轴坐标
                    _nBoxHeigh = Convert.ToInt32(byFileData[20]) * 256 + Convert.ToInt32(byFileData[21]);
                    bySSC[0] = Convert.ToByte(byFileData[22]);
                    bySSC[1] = Convert.ToByte(byFileData[23]);
                    bySSC[2] = Convert.ToByte(byFileData[24]);
                    bySSC[3] = Convert.ToByte(byFileData[25]);
                    // The group read here is passed to SetSensorGroup at the end to lay out the
                    // grid.
                    nSensorGroup = Convert.ToInt32(byFileData[26]);
                    //传感器排序
                    for (int i = 0; i < 16; i++)
                    {
                        // Only each sensor's order index is stored, at even offsets 32 to 62.
                        // Positions and sizes are recomputed by SetSensorGroup. This relies on
                        // _sensorPar already holding 16 objects, as the constructor ensures.
                        _sensorPar[i].nIndex = Convert.ToInt32(byFileData[32 + i * 2]);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        // Area numbers come from bytes 64 to 67; area start points are recomputed
                        // rather than read.
                        _sensorAreaPar[i].nArea = Convert.ToInt32(byFileData[64 + i]);
                    }
                    // Start X and Y are four bytes each at offsets 80 and 84. BitConverter decodes
                    // them in the platform byte order, the same order BitConverter.GetBytes uses
                    // in saveFile.
                    byte[] byArry = new byte[4];
                    Array.Copy(byFileData, 80, byArry, 0, 4);
                    m_nStartX = BitConverter.ToInt32(byArry, 0);
                    Array.Copy(byFileData, 84, byArry, 0, 4);
                    m_nStartY = BitConverter.ToInt32(byArry, 0);
                    // A single byte, so only modes 0 to 255 survive a save and load.
                    m_nRespondMode = byFileData[88];
                    // Runs last because it needs the loaded width, height and group. It overwrites
                    // every sensor's position and size but keeps the nIndex values just read.
                    SetSensorGroup(nSensorGroup);
                    return true;
                }

                // A .yids file with a different header is rejected with no field changed except
                // _strProfile.
                return false;
            }
            catch (Exception ex)
            {

                // Any exception, such as an unreadable file or one shorter than 89 bytes, becomes
                // false. Fields assigned before the failing read keep their new values.
                return false;
            }
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool saveFile(string strFileName)
        {
            try
            {
                // The buffer starts zeroed, so every offset not written below is saved as 0,
                // including the odd bytes between sensor indexes.
                byte[] byData = new byte[256];
                byData[0] = Convert.ToByte('Y');
                byData[1] = Convert.ToByte('D');
                byData[2] = Convert.ToByte('E');
                byData[3] = Convert.ToByte('A');
                // Byte 16 stays 0 when bDetecter is false.
                if (this.bDetecter)
                    byData[16] = Convert.ToByte(1);
                // Convert.ToByte throws OverflowException outside 0 to 255, and the catch turns
                // that into false. So nSpeed, nSensorGroup, each nIndex and each nArea must stay
                // in that range.
                byData[17] = Convert.ToByte(this.nSpeed);
                //宽
                byData[18] = Convert.ToByte(this._nBoxWidth / 256);
                // Width and height are split big-endian: 300 becomes 300/256 = 1 and 300%256 = 44.
                // A size above 65535 or below 0 makes a byte conversion throw, ending in false.
                byData[19] = Convert.ToByte(this._nBoxWidth % 256);
                //高
                byData[20] = Convert.ToByte(this._nBoxHeigh / 256);
                byData[21] = Convert.ToByte(this._nBoxHeigh % 256);

                // The user code bytes go out in stored order, at the offsets LoadConfig reads.
                byData[22] = Convert.ToByte(this.bySSC[0]);
                byData[23] = Convert.ToByte(this.bySSC[1]);
                byData[24] = Convert.ToByte(this.bySSC[2]);
                byData[25] = Convert.ToByte(this.bySSC[3]);
                byData[26] = Convert.ToByte(this.nSensorGroup);

                for (int i = 0; i < 16; i++)
                {
                    // Only nIndex is written per sensor, at even offsets; LoadConfig rebuilds the
                    // geometry from the box size instead.
                    byData[32 + i * 2] = Convert.ToByte(this._sensorPar[i].nIndex);
                }
                for (int i = 0; i < 4; i++)
                {
                    byData[64 + i] = Convert.ToByte(this._sensorAreaPar[i].nArea);
                }
                // GetBytes uses the platform byte order, matching BitConverter.ToInt32 in
                // LoadConfig.
                byte[] byArry = BitConverter.GetBytes(m_nStartX);
                byData[80] = byArry[0];
                byData[81] = byArry[1];
                byData[82] = byArry[2];
                byData[83] = byArry[3];

                byArry = BitConverter.GetBytes(m_nStartY);
                byData[84] = byArry[0];
                byData[85] = byArry[1];
                byData[86] = byArry[2];
                byData[87] = byArry[3];

                // This plain cast keeps the low eight bits without throwing: a mode of 257 is
                // saved as 1.
                byData[88] = (byte)m_nRespondMode;
                //创建文件
                File.WriteAllBytes(strFileName, byData);
                // File.WriteAllBytes creates or replaces the target in one call. Every conversion
                // runs before it, so a conversion failure leaves an existing file as it was.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 红外个数改变时，更改每个传感器位置和区域
        /// </summary>
        public bool SetSensorGroup(int nGroup)
        {
            // Modes 0 and 2 resize only the 16 sensor cells. Every other value, 1 included, also
            // moves the four areas. No mode changes nIndex, and the result is always true.
            if (nGroup == 0)
            {
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        // Mode 0 gives quarter cells: an 80 box yields 20 by 20 cells at 0, 20,
                        // 40, 60. Division is integer, so a width of 90 gives 22-wide cells,
                        // leaving the last 2 units uncovered.
                        _sensorPar[sensorIndex].nStartX = _nBoxWidth / 4 * n;
                        _sensorPar[sensorIndex].nStartY = _nBoxHeigh / 4 * m;
                        _sensorPar[sensorIndex].nWidth = _nBoxWidth / 4;
                        _sensorPar[sensorIndex].nHeigh = _nBoxHeigh / 4;
                    }
                }
            }
            else if (nGroup == 2)
            {
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        // Half-size cells over the same four rows and columns: with an 80 box,
                        // columns start at 0, 40, 80 and 120, each 40 wide.
                        _sensorPar[sensorIndex].nStartX = _nBoxWidth / 2 * n;
                        _sensorPar[sensorIndex].nStartY = _nBoxHeigh / 2 * m;
                        _sensorPar[sensorIndex].nWidth = _nBoxWidth / 2;
                        _sensorPar[sensorIndex].nHeigh = _nBoxHeigh / 2;
                    }
                }
            }
            else
            {
                //分辨率专用
                for (int m = 0; m < 2; m++)
                {
                    for (int n = 0; n < 2; n++)
                    {
                        int sensorIndex = m * 2 + n;
                        // Areas become quadrants: with an 80 box, area 0 is at (0,0), 1 at (40,0),
                        // 2 at (0,40) and 3 at (40,40).
                        _sensorAreaPar[sensorIndex].nStartX = _nBoxWidth / 2 * n;
                        _sensorAreaPar[sensorIndex].nStartY = _nBoxHeigh / 2 * m;
                    }
                }
                //专用红外尺寸信息
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        // Cells are an eighth of the box: with 80 they are 10 by 10 and start at
                        // 0, 10, 20 and 30, so the grid fills one quadrant.
                        _sensorPar[sensorIndex].nStartX = _nBoxWidth / 8 * n;
                        _sensorPar[sensorIndex].nStartY = _nBoxHeigh / 8 * m;
                        _sensorPar[sensorIndex].nWidth = _nBoxWidth / 8;
                        _sensorPar[sensorIndex].nHeigh = _nBoxHeigh / 8;
                    }
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 传感器位置、宽高大小实体
    /// </summary>
    public class SensorSetParNew
    {
        /// <summary>
        /// 开始X坐标
        /// </summary>
        public int nStartX { get; set; }
        /// <summary>
        /// 开始Y坐标
        /// </summary>
        public int nStartY { get; set; }
        /// <summary>
        /// 宽
        /// </summary>
        public int nWidth { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public int nHeigh { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int nIndex { get; set; }
    }

    /// <summary>
    /// 传感器区域
    /// </summary>
    public class SensorAreaPar
    {
        /// <summary>
        /// X坐标
        /// </summary>
        public int nStartX { get; set; }
        /// <summary>
        /// Y坐标
        /// </summary>
        public int nStartY { get; set; }
        /// <summary>
        /// 传感器顺序
        /// </summary>
        public int nArea { get; set; }
    }
    /// <summary>
    /// 互动设置参数实体，选择字牌选择互动帧数据时使用
    /// </summary>
    public class CMutiMainInteractiveData
    {
        /// <summary>
        /// 工程名字
        /// </summary>
        public string m_strProject;
        /// <summary>
        /// 最终互动帧名称
        /// </summary>
        public string m_strGenerated;


        /// <summary>
        /// 互动帧集合
        /// </summary>
        public List<CMainInteractiveSet> m_listMutiMainInteractiveSet { get; set; }
        /// <summary>
        /// 当前选中的互动帧数据
        /// </summary>
        public CMainInteractiveSet m_cCurInteractSet { get; set; }
        /// <summary>
        /// 传感器信息
        /// </summary>
        public byte[] m_bySensorConfigurationData { get; set; }

        /// <summary>
        /// 红外响应模式
        /// </summary>
        public int m_nRespondMode { get; set; }

        /// <summary>
        /// 选中的节点ID
        /// </summary>
        public List<int> m_listSelectjpPort { get; set; }
        /// <summary>
        /// 单选集合
        /// </summary>
        public List<int> m_listSelectchannel { get; set; }

        public CMutiMainInteractiveData()
        {

            // The lists and the current set start empty or default, while
            // m_bySensorConfigurationData, m_strProject and m_strGenerated stay null.
            m_listMutiMainInteractiveSet = new List<CMainInteractiveSet>();
            m_cCurInteractSet = new CMainInteractiveSet();
            m_listSelectjpPort = new List<int>();
            m_listSelectchannel = new List<int>();
        }
        /// <summary>
        /// 设置选中的节点
        /// </summary>
        /// <param name="JPport"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public bool SetJPportandChannel(List<int> JPport, List<int> channel)
        {
            // The old lists are emptied before the references are swapped, so anyone still holding
            // them sees them cleared. The caller's lists are then stored without copying, so later
            // changes by the caller show here. A null argument is stored as null, and the next
            // call then throws at Clear.
            m_listSelectjpPort.Clear();
            m_listSelectchannel.Clear();
            m_listSelectjpPort = JPport;
            m_listSelectchannel = channel;
            return true;
        }
    }
    /// <summary>
    /// 互动页互动是实体
    /// </summary>
    public class CMainInteractiveSet
    {
        /// <summary>
        /// 传感器信息数组
        /// </summary>
        public SensorSetParNew[] m_sensorPar { get; set; }
        /// <summary>
        /// 传感器区域数组
        /// </summary>
        public SensorAreaPar[] m_sensorAreaPar { get; set; }

        /// <summary>
        /// 红外框宽
        /// </summary>
        public int m_nBoxWidth { get; set; }
        /// <summary>
        /// 红外框高
        /// </summary>
        public int m_nBoxHeight { get; set; }
        /// <summary>
        /// 用户码
        /// </summary>
        public byte[] m_bySSC { get; set; }
        /// <summary>
        /// ip
        /// </summary>
        public string m_strIP { get; set; }
        /// <summary>
        /// 机器位置
        /// </summary>
        public string m_strSerial { get; set; }
        /// <summary>
        /// X轴偏移
        /// </summary>
        public int m_nSkewX { get; set; }
        /// <summary>
        /// Y轴偏移
        /// </summary>
        public int m_nSkewY { get; set; }
        /// <summary>
        /// 传感器个数
        /// </summary>
        public int m_nSensorNum { get; set; }
        /// <summary>
        /// 工作模式
        /// </summary>
        public int m_nWorkMode { get; set; }
        /// <summary>
        /// 风扇温度
        /// </summary>
        public int m_nFanTem { get; set; }
        /// <summary>
        /// 是否自动风扇
        /// </summary>
        public bool m_bAutoFan { get; set; }
        /// <summary>
        /// 传感器个数
        /// </summary>
        public int nSensorGroup { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public CMainInteractiveSet()
        {
            // Allocated before InitInteractivePar fills it. m_bySSC is publicly settable, and
            // SetUserSCC and GetUserSCC need it to keep at least four elements.
            m_bySSC = new byte[4];
            InitInteractivePar();
        }
        /// <summary>
        /// 初始化实体
        /// </summary>
        /// <returns></returns>
        public void InitInteractivePar()
        {
            // Same defaults and grid as in CInteractiveSetParNew, plus a default IP string. The
            // skew, work mode, fan, serial, sensor count and nSensorGroup properties keep their
            // type defaults.
            m_nBoxWidth = 80;
            m_nBoxHeight = 80;
            m_sensorPar = new SensorSetParNew[16];
            m_sensorAreaPar = new SensorAreaPar[4];
            m_bySSC[0] = 0xCA;
            m_bySSC[1] = 0xD3;
            m_bySSC[2] = 0xBE;
            m_bySSC[3] = 0xF4;
            m_strIP = "192.168.0.100";

            // Same transposed ordering as CInteractiveSetParNew. Slot row*4+col gets the index
            // col*4+row.
            int[] sensorIndex = { 0, 4, 8, 12, 1, 5, 9, 13, 2, 6, 10, 14, 3, 7, 11, 15 };
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    // With the 80 default, slot 9 (row 2, col 1) starts at (20, 40) and is 20 by
                    // 20. Both sizes come from m_nBoxHeight.
                    int sensorGridindex = row * 4 + col;
                    m_sensorPar[sensorGridindex] = new SensorSetParNew();
                    m_sensorPar[sensorGridindex].nStartX = m_nBoxWidth / 4 * col;
                    m_sensorPar[sensorGridindex].nStartY = m_nBoxHeight / 4 * row;
                    m_sensorPar[sensorGridindex].nWidth = m_nBoxHeight / 4;
                    m_sensorPar[sensorGridindex].nHeigh = m_nBoxHeight / 4;
                    m_sensorPar[sensorGridindex].nIndex = sensorIndex[sensorGridindex];
                }
            }

            int[] sensorAreaIndex = { 0, 1, 2, 3 };
            for (int col = 0; col < 4; col++)
            {
                m_sensorAreaPar[col] = new SensorAreaPar();
                m_sensorAreaPar[col].nArea = sensorAreaIndex[col]; ;
                m_sensorAreaPar[col].nStartX = 0;
                m_sensorAreaPar[col].nStartY = 0;
            }
        }
        /// <summary>
        /// 设置用户码
        /// </summary>
        /// <param name="uSCC"></param>
        public void SetUserSCC(int uSCC)
        {
            // Same most-significant-first layout as CInteractiveSetParNew.SetUserSCC: 0x0A0B0C0D
            // gives {0x0A, 0x0B, 0x0C, 0x0D}.
            m_bySSC[0] = (byte)(uSCC >> 24);
            m_bySSC[1] = (byte)(uSCC >> 16);
            m_bySSC[2] = (byte)(uSCC >> 8);
            m_bySSC[3] = (byte)uSCC;
        }
        /// <summary>
        /// 获取用户码
        /// </summary>
        public int GetUserSCC()
        {
            // The inverse of SetUserSCC; a first byte of 0x80 or more yields a negative int.
            return m_bySSC[3] | m_bySSC[2] << 8 | m_bySSC[1] << 16 | m_bySSC[0] << 24;
        }

        /// <summary>
        /// 红外个数改变时，更改每个传感器位置和区域
        /// </summary>
        public bool SetSensorGroup(int nGroup)
        {
            // Same three layouts as CInteractiveSetParNew.SetSensorGroup, driven by m_nBoxWidth
            // and m_nBoxHeight. The mode comes only from the argument; nSensorGroup is neither
            // read nor set.
            if (nGroup == 0)
            {
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        m_sensorPar[sensorIndex].nStartX = m_nBoxWidth / 4 * n;
                        m_sensorPar[sensorIndex].nStartY = m_nBoxHeight / 4 * m;
                        m_sensorPar[sensorIndex].nWidth = m_nBoxWidth / 4;
                        m_sensorPar[sensorIndex].nHeigh = m_nBoxHeight / 4;
                    }
                }
            }
            else if (nGroup == 2)
            {
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        // With a 100 by 60 box, mode 2 cells are 50 by 30, starting at x 0, 50,
                        // 100, 150 and y 0, 30, 60, 90.
                        m_sensorPar[sensorIndex].nStartX = m_nBoxWidth / 2 * n;
                        m_sensorPar[sensorIndex].nStartY = m_nBoxHeight / 2 * m;
                        m_sensorPar[sensorIndex].nWidth = m_nBoxWidth / 2;
                        m_sensorPar[sensorIndex].nHeigh = m_nBoxHeight / 2;
                    }
                }
            }
            else
            {
                //分辨率专用
                for (int m = 0; m < 2; m++)
                {
                    for (int n = 0; n < 2; n++)
                    {
                        int sensorIndex = m * 2 + n;
                        // With a 100 by 60 box, the areas start at (0,0), (50,0), (0,30) and
                        // (50,30).
                        m_sensorAreaPar[sensorIndex].nStartX = m_nBoxWidth / 2 * n;
                        m_sensorAreaPar[sensorIndex].nStartY = m_nBoxHeight / 2 * m;
                    }
                }
                //专用红外尺寸信息
                for (int m = 0; m < 4; m++)
                {
                    for (int n = 0; n < 4; n++)
                    {
                        int sensorIndex = m * 4 + n;
                        // With a 100 by 60 box, 100/8 = 12 and 60/8 = 7, so cells are 12 by 7.
                        m_sensorPar[sensorIndex].nStartX = m_nBoxWidth / 8 * n;
                        m_sensorPar[sensorIndex].nStartY = m_nBoxHeight / 8 * m;
                        m_sensorPar[sensorIndex].nWidth = m_nBoxWidth / 8;
                        m_sensorPar[sensorIndex].nHeigh = m_nBoxHeight / 8;
                    }
                }
            }
            return true;
        }
    }
    /// <summary>
    /// 互动反馈数组
    /// </summary>
    public class CInteractiveRespondeData
    {
        /// <summary>
        /// 互动反馈数据
        /// </summary>
        public byte[] m_byRespondeData { get; set; }
        /// <summary>
        /// 互动帧集合
        /// </summary>
        public CMainInteractiveSet m_cMainInteractiveSet { get; set; }

        /// <summary>
        /// Both properties stay null until the caller assigns them.
        /// </summary>
        public CInteractiveRespondeData()
        {
        }
    }
}
