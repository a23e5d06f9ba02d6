/*
 * Holds the interactive sensor layout and the infrared settings, and reads and writes them as a
 * fixed 256-byte .yids file. The constructor calls InitInteractivePar, which builds the 16-sensor
 * default layout and resets the SSC bytes, speed and detector flag. LoadConfig overwrites the
 * scalar settings and each sensor's index and area from a file. saveFile writes the same layout
 * back. The user SSC is kept as four big-endian bytes shared by LoadConfig, saveFile and the
 * SetUserSCC/GetUserSCC pair.
 */
using System;
using System.IO;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 互交屏设置界面数据类，其中布局方式暂时固定
    /// </summary>
    public class CInteractiveSetPar
    {
        /// <summary>
        /// These are the four SSC bytes, most significant first, in the order they take in the file
        /// at offsets 22–25.
        /// </summary>
        private byte[] bySSC;
        /// <summary>
        /// 保存设置配置文件的路径
        /// </summary>
        public string _strProfile { get; set; }
        /// <summary>
        /// 传感器设置
        /// </summary>
        public SensorSetPar[] _sensorPar { get; set; }
        /// <summary>
        /// 传感器块宽设置
        /// </summary>
        public int _nBoxWidth { get; set; }
        /// <summary>
        /// 传感器快高设置
        /// </summary>
        public int _nBoxHeigh { get; set; }
        /// <summary>
        /// 开启红外功能
        /// </summary>
        public bool bDetecter { get; set; }
        /// <summary>
        /// 发红外的速度
        /// </summary>
        public int nSpeed { get; set; }

        /// <summary>
        /// 互交传感器点的个数
        /// </summary>
        public int nSensorGroup { get; set; }
        /// <summary>
        /// 传感器参数计算
        /// </summary>
        public CInteractiveSetPar()
        {
            // The array must exist before InitInteractivePar runs, because that method writes into
            // it.
            bySSC = new byte[4];
            InitInteractivePar();
        }
        /// <summary>
        /// 初始化设置,重设传感器像素对应60480行数中的位置
        /// </summary>
        public void InitInteractivePar()
        {
            // Each call resets every setting to its defaults and builds a new sensor array,
            // discarding values from any earlier load.
            nSensorGroup = 16;
            _nBoxWidth = 80;
            _nBoxHeigh = 80;
            _sensorPar = new SensorSetPar[16];
            bySSC[0] = 0xca;
            bySSC[1] = 0xd3;
            bySSC[2] = 0xbe;
            bySSC[3] = 0xf4;
            nSpeed = 1;
            bDetecter = false;
            // This permutation sets each sensor's nIndex. The upper two rows use it directly and
            // the lower two reuse it from the start.
            int[] nArray = { 0, 3, 4, 7, 1, 2, 5, 6 };
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Each cell of the 4 × 4 grid is 80 / 4 = 20 pixels square. Example: sensor 1
                    // (row 0, column 1) starts at (20, 0) with nIndex 3 and area 0.
                    int nIndex = i * 4 + j;
                    _sensorPar[nIndex] = new SensorSetPar();
                    _sensorPar[nIndex].nStartX = _nBoxWidth / 4 * j;
                    _sensorPar[nIndex].nStartY = _nBoxHeigh / 4 * i;
                    _sensorPar[nIndex].nWidth = _nBoxHeigh / 4;
                    _sensorPar[nIndex].nHeigh = _nBoxHeigh / 4;
                    _sensorPar[nIndex].nIndex = nArray[nIndex];
                    _sensorPar[nIndex].nArea = 0;
                }
            }
            for (int i = 2; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    int nIndex = i * 4 + j;
                    _sensorPar[nIndex] = new SensorSetPar();
                    _sensorPar[nIndex].nStartX = _nBoxWidth / 4 * j;
                    _sensorPar[nIndex].nStartY = _nBoxHeigh / 4 * i;
                    _sensorPar[nIndex].nWidth = _nBoxHeigh / 4;
                    _sensorPar[nIndex].nHeigh = _nBoxHeigh / 4;
                    // Subtracting 8 restarts the permutation. Example: sensor 9 (row 2, column 1)
                    // starts at (20, 40) with nIndex 3 and area 1.
                    _sensorPar[nIndex].nIndex = nArray[nIndex - 8];
                    _sensorPar[nIndex].nArea = 1;
                }
            }
        }
        /// <summary>
        /// 设置用户SSC
        /// </summary>
        /// <param name="uSCC"></param>
        public void SetUserSCC(int uSCC)
        {
            // The int is stored big-endian. Example: 0x12345678 becomes bytes 0x12, 0x34, 0x56,
            // 0x78.
            bySSC[0] = (byte)(uSCC >> 24);
            bySSC[1] = (byte)(uSCC >> 16);
            bySSC[2] = (byte)(uSCC >> 8);
            bySSC[3] = (byte)(uSCC);
        }
        /// <summary>
        /// 获取用户SSC
        /// </summary>
        /// <returns></returns>
        public int GetUserSCC()
        {
            // This rebuilds the int from the four bytes. When bySSC[0] is 0x80 or more the result
            // is negative, and passing it back to SetUserSCC restores the same bytes.
            return bySSC[3] | (bySSC[2] << 8) | (bySSC[1] << 16) | (bySSC[0] << 24);
        }
        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool LoadConfig(string strFileName)
        {
            //检查合法性
            try
            {
                // The path is stored before any check, so it changes even when loading fails.
                _strProfile = strFileName;
                if (!File.Exists(strFileName))
                {
                    return false;
                }
                //检查后缀名
                string pRelayFix = Path.GetExtension(strFileName).ToLower();
                byte[] pBuff;//"galdefen" + gd(16bit) + speed(8bit) + box width(16bit) + box height(16bit) + user SSC(4*8bit) + reserve(11 * 32bit) + sensors config(16*16bit
                // A file shorter than 64 bytes throws
                // inside the sensor loop and returns false, but fields read before that point keep
                // their new values.
                pBuff = File.ReadAllBytes(strFileName);
                // The whole file is read before the extension is tested, so an unreadable file
                // returns false through the catch.
                if (pRelayFix != ".yids")
                {
                    //不是合法互交屏参数文件 跳出函数
                    return false;
                }
                // The first four bytes must match the signature that saveFile writes.
                if (Convert.ToInt32(pBuff[0]) != 0x59 || Convert.ToInt32(pBuff[1]) != 0x44 || Convert.ToInt32(pBuff[2]) != 0x45 || Convert.ToInt32(pBuff[3]) != 0x41)
                {
                    return false;
                }
                //读取开启红外标志
                if (pBuff[16] == 0)
                {
                    bDetecter = false;
                }
                else
                {
                    bDetecter = true;
                }
                //读取速度
                nSpeed = Convert.ToInt32(pBuff[17]);
                // Box width and height are big-endian 16-bit values, ranging from 0 to 65535.
                _nBoxWidth = Convert.ToInt32(pBuff[18]) * 256 + Convert.ToInt32(pBuff[19]);
                _nBoxHeigh = Convert.ToInt32(pBuff[20]) * 256 + Convert.ToInt32(pBuff[21]);
                bySSC[0] = Convert.ToByte(pBuff[22]);
                bySSC[1] = Convert.ToByte(pBuff[23]);
                bySSC[2] = Convert.ToByte(pBuff[24]);
                bySSC[3] = Convert.ToByte(pBuff[25]);
                // Only nIndex and nArea are loaded for each sensor. Positions and sizes keep the
                // values from InitInteractivePar and are not recomputed from the loaded box size.
                for (int i = 0; i < 16; i++)
                {
                    _sensorPar[i].nIndex = Convert.ToInt32(pBuff[32 + i * 2]);
                    _sensorPar[i].nArea = Convert.ToInt32(pBuff[33 + i * 2]);
                }
                return true;
            }
            catch (Exception)
            {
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
                // The new buffer is all zero, so bytes 4–15, 26–31 and 64–255 are written as zero.
                byte[] pBuff = new byte[256];//"galdefen"+gd(16bit)+speed(8bit)+box width(16bit)+box height(16bit)+user SSC(4*8bit)+reserve(11 * 32bit)+sensors config(16*16bit
                pBuff[0] = Convert.ToByte(0x59);
                pBuff[1] = Convert.ToByte(0x44);
                pBuff[2] = Convert.ToByte(0x45);
                pBuff[3] = Convert.ToByte(0x41);
                // When the detector is off, byte 16 stays 0, which LoadConfig reads back as false.
                if (bDetecter)
                {
                    pBuff[16] = Convert.ToByte(0x01);
                }
                // Convert.ToByte throws for values below 0 or above 255. The method then returns
                // false before any file is written.
                pBuff[17] = Convert.ToByte(nSpeed);
                // This splits the value into high and low bytes. Example: width 1000 is stored as
                // 3 and 232, and LoadConfig rebuilds 3 × 256 + 232 = 1000.
                pBuff[18] = Convert.ToByte(_nBoxWidth / 256);
                pBuff[19] = Convert.ToByte(_nBoxWidth % 256);
                pBuff[20] = Convert.ToByte(_nBoxHeigh / 256);
                pBuff[21] = Convert.ToByte(_nBoxHeigh % 256);
                pBuff[22] = Convert.ToByte(bySSC[0]);
                pBuff[23] = Convert.ToByte(bySSC[1]);
                pBuff[24] = Convert.ToByte(bySSC[2]);
                pBuff[25] = Convert.ToByte(bySSC[3]);
                for (int i = 0; i < 16; i++)
                {
                    pBuff[32 + i * 2] = Convert.ToByte(_sensorPar[i].nIndex);
                    pBuff[33 + i * 2] = Convert.ToByte(_sensorPar[i].nArea);
                }
                // The file is written only after every byte has been set, so a conversion failure
                // leaves any existing file untouched.
                File.WriteAllBytes(strFileName, pBuff);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 传感器参数
    /// </summary>
    public class SensorSetPar
    {
        /// <summary>
        /// 传感器块在Box中的位置X
        /// </summary>
        public int nStartX { get; set; }
        /// <summary>
        /// 传感器块在Box中的位置Y
        /// </summary>
        public int nStartY { get; set; }
        /// <summary>
        /// 传感器块的宽
        /// </summary>
        public int nWidth { get; set; }
        /// <summary>
        /// 传感器块的高
        /// </summary>
        public int nHeigh { get; set; }
        /// <summary>
        /// 在传感器块的位置
        /// </summary>
        public int nIndex { get; set; }
        /// <summary>
        /// 在传感器块的区域
        /// </summary>
        public int nArea { get; set; }
    }

    /// <summary>
    /// 设置传感器素材
    /// </summary>
    public class CInteractiveSensor
    {
        /// <summary>
        /// 网口
        /// </summary>
        public int nPort { get; set; }
        /// <summary>
        /// 每跳带载
        /// </summary>
        public int nDistPhy { get; set; }
        /// <summary>
        /// 每口级联数
        /// </summary>
        public int nDistPort { get; set; }

        /// <summary>
        /// 传感器点的起始X点
        /// </summary>
        public int nPortPosX { get; set; }
        /// <summary>
        /// 传感器点的起始Y点
        /// </summary>
        public int nPortPosY { get; set; }
        /// <summary>
        /// 传感器点的Width
        /// </summary>
        public int nSignWidth { get; set; }
        /// <summary>
        /// 传感器点的Height
        /// </summary>
        public int nSignHeight { get; set; }

        /// <summary>
        /// 传感器块相对与互交屏左上角的偏移量,只是X的偏移量，作为设置默认值使用
        /// </summary>
        public int nBoxPosX { get; set; }
        /// <summary>
        /// 传感器块相对与互交屏左上角的偏移量，只是Y的偏移量，作为设置默认值使用
        /// </summary>
        public int nBoxPosY { get; set; }

        /// <summary>
        /// 传感器点的自身索引
        /// </summary>
        public int nSensorIndex { get; set; }
        /// <summary>
        /// 传感器点的Area属性
        /// </summary>
        public int nSensorArea { get; set; }

        /// <summary>
        /// 拷贝内容
        /// </summary>
        /// <param name="buff"></param>
        public CInteractiveSensor(CInteractiveSensor buff)
        {
            // All 11 properties are copied one by one. A null argument throws
            // NullReferenceException.
            this.nPort = buff.nPort;
            this.nDistPhy = buff.nDistPhy;
            this.nDistPort = buff.nDistPort;
            this.nPortPosX = buff.nPortPosX;
            this.nPortPosY = buff.nPortPosY;
            this.nSignWidth = buff.nSignWidth;
            this.nSignHeight = buff.nSignHeight;
            this.nBoxPosX = buff.nBoxPosX;
            this.nBoxPosY = buff.nBoxPosY;
            this.nSensorIndex = buff.nSensorIndex;
            this.nSensorArea = buff.nSensorArea;
        }
        /// <summary>
        /// Every property starts at 0.
        /// </summary>
        public CInteractiveSensor()
        {

        }
    }
}
