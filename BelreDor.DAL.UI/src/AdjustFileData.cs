/*
 * Loads per-pixel adjustment data from a text file into a grid of nine-value entries, then cuts
 * rectangular boxes out of that grid for sending. LoadAdjustFile picks a loader by file extension.
 * Each loader makes two passes over the file: a first pass finds the coordinate bounds and stores
 * them in m_ptStart and m_ptEnd, and a second pass sizes m_dbAdjustArray from m_ptEnd and
 * m_ptOffset, fills it with defaults and then overwrites it with the file's rows. The three
 * getters read that shared state, indexing rows in the same row-major way, so a file must be
 * loaded before any of them is called. CPriraViaData and CMicroPosition only hold values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// CPriraViaData类是用以记录和存储扫描板点的配置文件状态
    /// </summary>
    public class CPriraViaData
    {
        /// <summary>
        /// 初始化 CPriraViaData 类的新实例
        /// </summary>
        public CPriraViaData()
        {
        }

        /// <summary>
        /// Main_Port
        /// </summary>
		public byte Main_Port { get; set;}
		/// <summary>
		/// Dist_PHY
        /// </summary>
        public byte Dist_PHY {get;set;}
		/// <summary>
        /// Dist_Port
		/// </summary>
		public byte Dist_Port {get;set;}
		/// <summary>
        /// Micro_PHY
		/// </summary>
		public int Micro_PHY { get; set;}
		/// <summary>
		/// Micro_sp_para
		/// </summary>
		public byte Micro_sp_para {get;set;}
		/// <summary>
		/// Micro_Dot
		/// </summary>
		public int Micro_Dot {get;set;}
		/// <summary>
		/// Micro_Addr_Y
		/// </summary>
		public int Micro_Addr_Y {get;set;}
		/// <summary>
		/// Micro_Addr_X
		/// </summary>
		public int Micro_Addr_X {get;set;}
		/// <summary>
		/// Command
		/// </summary>
		public byte Command {get;set;}
		/// <summary>
		/// 列数
		/// </summary>
		public int Col {get;set;}
		/// <summary>
		/// 行数
		/// </summary>
		public int Row {get;set;}
		/// <summary>
		/// DisplayAddr[Col][Row]
		/// </summary>
		public Point[] DisplayAddr {get;set;}
		/// <summary>
		/// Dist_Mode
		/// </summary>
        public byte Dist_Mode { get; set; }
		/// <summary>
        /// Start_Y
		/// </summary>
		public int Start_Y {get;set;}
		/// <summary>
		/// Start_X_Port0
		/// </summary>
		public int Start_X_Port0 {get;set;}
		/// <summary>
		/// Start_X_Port1
		/// </summary>
		public int Start_X_Port1 {get;set;}
		/// <summary>
		/// Start_X_Port2
		/// </summary>
		public int Start_X_Port2 {get;set;}
		/// <summary>
		/// Start_X_Port3
		/// </summary>
		public int Start_X_Port3 {get;set;}
		/// <summary>
		/// Start_X_Port4
		/// </summary>
		public int Start_X_Port4 {get;set;}
		/// <summary>
		/// Start_X_Port5
		/// </summary>
		public int Start_X_Port5 {get;set;}
		/// <summary>
		/// Start_X_Port6
		/// </summary>
		public int Start_X_Port6 {get;set;}
		/// <summary>
		/// Start_X_Port7
		/// </summary>
        public int Start_X_Port7 { get; set; }
    }

    /// <summary>
    /// CAdjustFileData类用以记录配置文件状态
    /// </summary>
    public class CAdjustFileData
    {
        /// <summary>
        /// 初始化 CAdjustFileData 类的新实例
        /// </summary>
        public CAdjustFileData()
        {
            // m_ptOffset starts at (0,0), so it adds nothing to the loaders' sizing and indexing
            // until a caller changes it; a change only affects the array if it is made before
            // LoadAdjustFile, because the size is computed during loading.
            m_ptOffset = new Point(0, 0);
        }

        /// <summary>
        /// 获取或设置文件宽度和左上点
        /// </summary>
        public Point m_ptStart { get; set; }
        
        /// <summary>
        /// 获取或设置文件高度和右下点
        /// </summary>
        public Point m_ptEnd { get; set; }

        /// <summary>
        /// 获取或设置偏移量
        /// </summary>
        public Point m_ptOffset { get; set; }

        /// <summary>
        /// 获取或设置调节文件信息
        /// </summary>
        public double[][] m_dbAdjustArray { get; set; }


        /// <summary>
        /// 获取或设置扫描板处理的箱体数量
        /// </summary>
        public int ScanCardEffectCount { get; set; }

        /// <summary>
        /// 加载调节文件
        /// </summary>
        /// <param name="strFileName">调节文件路径</param>
        /// <returns></returns>
        public bool LoadAdjustFile(string strFileName)
        {
            // Any extension other than .txt or .vu3 falls through, returns false and leaves the
            // stored bounds and array as they were.
            bool bRet = false;

            // ToLower makes ".TXT" or ".Vu3" match as well; for "a.b.VU3" GetExtension gives
            // ".VU3", which becomes ".vu3".
            string strExt = System.IO.Path.GetExtension(strFileName).ToLower();
            if (strExt == ".txt")
            {
                bRet = LoadTxtFile(strFileName);
            }
            else if (strExt == ".vu3")
            {
                bRet = LoadVU3File(strFileName);
            }
            return bRet;
        }

        /// <summary>
        /// First pass over a .txt file: takes the minimum and maximum of the first column (Y) and
        /// the second column (X) over all lines, makes them zero-based by subtracting 1, and stores
        /// them in m_ptStart and m_ptEnd.
        /// </summary>
        private bool GetTxtInfo(string strFileName)
        {

            bool bRet = false;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(strFileName))
            {
                try
                {
                    // Splitting on both '\r' and '\n' with RemoveEmptyEntries treats CRLF endings,
                    // LF endings and blank lines alike, so each remaining entry is one pixel
                    // record.
                    string[] sLine = sr.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // The minimums start at 65535 and the maximums at 0 so the first record
                    // replaces them.
                    int nMinWidth = ushort.MaxValue,nMinHeight = ushort.MaxValue;
                    int nMaxWidth = 0, nMaxHeight = 0;
                    for (int i = 0; i < sLine.Length; i++)
                    {
                        string[] strLine = sLine[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // In .txt rows the first column is Y and the second is X, both one-based.
                        int nY = Convert.ToInt32(strLine[0]);
                        int nX = Convert.ToInt32(strLine[1]);
                        if (nMinHeight > nY)
                        {
                            nMinHeight = nY;
                        }
                        if (nMinWidth > nX)
                        {
                            nMinWidth = nX;
                        }
                        if (nMaxHeight < nY)
                        {
                            nMaxHeight = nY;
                        }
                        if (nMaxWidth < nX)
                        {
                            nMaxWidth = nX;
                        }
                    }
                    // The minimum stays above the maximum only when the file had no non-empty
                    // lines, since any record pulls the minimum down to at most its value and the
                    // maximum up to at least its value.
                    if (nMinWidth > nMaxWidth || nMinHeight > nMaxHeight)
                    {
                        bRet = false;
                    }
                    else
                    {
                        // Example: rows with X from 1 to 64 and Y from 1 to 32 give m_ptStart
                        // (0,0) and m_ptEnd (63,31).
                        m_ptStart = new Point(nMinWidth - 1, nMinHeight - 1);
                        m_ptEnd = new Point(nMaxWidth - 1, nMaxHeight - 1);
                        bRet = true;

                    }
                }
                catch
                {
                    // A line with fewer than two fields or a non-numeric field throws and lands
                    // here, and m_ptStart and m_ptEnd keep their earlier values.
                    Console.WriteLine("文件加载异常");
                    bRet = false;
                }
            }


            return bRet;
        }

        /// <summary>
        /// Second pass for .txt: it runs only after GetTxtInfo has set the bounds, then rereads the
        /// file to fill m_dbAdjustArray.
        /// </summary>
        private bool LoadTxtFile(string strFileName)
        {
            bool bRet = false;
            if (!GetTxtInfo(strFileName))
            {
                return false;
            }
            // One entry for each pixel from (0,0) to m_ptEnd, enlarged by m_ptOffset; with m_ptEnd
            // (63,31) and offset (0,0) this is 64 * 32 = 2048 entries.
            int size = (m_ptEnd.X + 1 + m_ptOffset.X) * (m_ptEnd.Y + 1 + m_ptOffset.Y);
            // Reset here so that GetBoxStandardAdjustData counts boxes against the data just
            // loaded.
            ScanCardEffectCount = 0;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(strFileName))
            {
                try
                {
                    string[] sLine = sr.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Replaces any earlier array; every entry is created before the file rows are
                    // applied, so pixels missing from the file keep the default.
                    m_dbAdjustArray = new double[size][];
                    for (int i = 0; i < size; i++)
                    {
                        m_dbAdjustArray[i] = new double[9];
                        // The default entry is 1 at positions 0, 4 and 8 and 0 elsewhere, which is
                        // the diagonal if the nine values are read as a 3×3 row-major matrix.
                        m_dbAdjustArray[i][0] = 1;
                        m_dbAdjustArray[i][4] = 1;
                        m_dbAdjustArray[i][8] = 1;
                    }
                    for (int i = 0; i < sLine.Length; i++)
                    {
                        int nbase_address = 0;
                        string[] strLine = sLine[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // Turns the one-based file coordinates into zero-based ones and shifts
                        // them by the offset.
                        int nY = Convert.ToInt32(strLine[nbase_address++]) - 1 + m_ptOffset.Y;
                        int nX = Convert.ToInt32(strLine[nbase_address++]) - 1 + m_ptOffset.X;
                        // Row-major index with a stride of m_ptEnd.X + 1, the same formula the
                        // getters use; X=3, Y=2 and m_ptEnd.X=63 give 2 * 64 + 3 = 131.
                        int nOffset = nY * (m_ptEnd.X + 1) + nX;
                        // Fields three to eleven of the line are the nine values; a short line
                        // throws into the catch, and rows already written stay in the array.
                        for (int nj = 0; nj < 9; nj++)
                        {
                            m_dbAdjustArray[nOffset][nj] = Convert.ToDouble(strLine[nbase_address++]);
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("文件加载异常");
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Same bounds pass as GetTxtInfo for .vu3 files, except that the first line must be
        /// exactly "[VU30]", data starts on the second line, and coordinates are used as they stand
        /// without subtracting 1.
        /// </summary>
        private bool GetVU3Info(string strFileName)
        {
            bool bRet = false;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(strFileName))
            {
                try
                {
                    string[] sLine = sr.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    int nMinWidth = ushort.MaxValue, nMinHeight = ushort.MaxValue;
                    int nMaxWidth = 0, nMaxHeight = 0;
                    
                    // The comparison is exact and case-sensitive; an empty file has no sLine[0],
                    // so it throws into the catch instead.
                    if (sLine[0] != "[VU30]")
                    {
                        // Returning inside the using block still disposes the reader.
                        return false;
                    }
                    for (int i = 1; i < sLine.Length; i++)
                    {
                        string[] strLine = sLine[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // In .vu3 rows the first column is X and the second Y.
                        int nX = Convert.ToInt32(strLine[0]);
                        int nY = Convert.ToInt32(strLine[1]);
                        if (nMinHeight > nY)
                        {
                            nMinHeight = nY;
                        }
                        if (nMinWidth > nX)
                        {
                            nMinWidth = nX;
                        }
                        if (nMaxHeight < nY)
                        {
                            nMaxHeight = nY;
                        }
                        if (nMaxWidth < nX)
                        {
                            nMaxWidth = nX;
                        }
                    }
                    if (nMinWidth > nMaxWidth || nMinHeight > nMaxHeight)
                    {
                        bRet = false;
                    }
                    else
                    {
                        // No -1 here because .vu3 coordinates are already zero-based.
                        m_ptStart = new Point(nMinWidth, nMinHeight);
                        m_ptEnd = new Point(nMaxWidth, nMaxHeight);
                        bRet = true;

                    }
                }
                catch
                {
                    Console.WriteLine("文件加载异常");
                    bRet = false;
                }
            }
            return bRet;
        }

        private bool LoadVU3File(string strFileName)
        {
            bool bRet = false;
            if (!GetVU3Info(strFileName))
            {
                return false;
            }
            // Sized the same way as the text loader, but from .vu3 bounds that were not shifted
            // down by 1.
            int size = (m_ptEnd.X + 1 + m_ptOffset.X) * (m_ptEnd.Y + 1 + m_ptOffset.Y);
            ScanCardEffectCount = 0;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(strFileName))
            {
                try
                {
                    string[] sLine = sr.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    m_dbAdjustArray = new double[size][];
                    for (int i = 0; i < size; i++)
                    {
                        m_dbAdjustArray[i] = new double[9];
                        m_dbAdjustArray[i][0] = 1;
                        m_dbAdjustArray[i][4] = 1;
                        m_dbAdjustArray[i][8] = 1;
                    }
                    // Starts at 1 to skip the "[VU30]" header that GetVU3Info already checked.
                    for (int i = 1; i < sLine.Length; i++)
                    {
                        int nbase_address = 0;
                        string[] strLine = sLine[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        int nX = Convert.ToInt32(strLine[nbase_address++]) + m_ptOffset.X;
                        int nY = Convert.ToInt32(strLine[nbase_address++]) + m_ptOffset.Y;
                        // Same row-major index as the text loader, with a stride of m_ptEnd.X + 1.
                        int nOffset = nY * (m_ptEnd.X + 1) + nX;
                        for (int nj = 0; nj < 9; nj++)
                        {
                            m_dbAdjustArray[nOffset][nj] = Convert.ToDouble(strLine[nbase_address++]);
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("文件加载异常");
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 获取箱体的调节数据信息
        /// </summary>
        /// <param name="pt">箱体左上角起始点位置</param>
        /// <param name="sz">箱体宽高</param>
        /// <returns></returns>
        public byte[] GetAdjustDataToSend(Point pt, Size sz)
        {
            Byte[] bRet;
            try
            {
                // Output is nine bytes per pixel, row by row through the box, so a 16×8 box gives
                // 16 * 8 * 9 = 1152 bytes.
                List<byte> listData = new List<byte>();

                for (int i = 0; i < sz.Height; i++)
                {
                    for (int j = 0; j < sz.Width; j++)
                    {
                        byte[] adj = new byte[9];
                        // The index is computed from the pixel's absolute position, pt plus (j,
                        // i), in the loaded grid.
                        int nOffset = (pt.Y + i) * (m_ptEnd.X + 1) + pt.X + j;
                        // Only the upper bounds are checked here; pixels right of or below m_ptEnd
                        // take the defaults.
                        if ((pt.Y + i) <= m_ptEnd.Y && ((pt.X + j) <= m_ptEnd.X))
                        {
                            for (int nk = 0; nk < 9; nk++)
                            {
                                // The value is scaled by 255 and truncated by the cast, and only
                                // the lowest byte is kept: 0.5 gives 127, 1.0 gives 255, and 1.2
                                // gives 306, whose low byte is 50.
                                byte[] bytes = BitConverter.GetBytes((int)(m_dbAdjustArray[nOffset][nk] * 255));
                                adj[nk] = bytes[0];
                            }
                        }
                        else
                        {
                            // Pixels outside the range get a diagonal of 255, the identity at full scale.
                            adj[0] = 255;
                            adj[4] = 255;
                            adj[8] = 255;
                        }
                        listData.AddRange(adj);
                    }
                }
                bRet = listData.ToArray();
            }
            catch
            {
                Console.WriteLine("生成数据出错");
                // Any exception, for example m_dbAdjustArray still being null before a load, gives
                // null instead of a partial array.
                bRet = null;
            }
            return bRet;
        }

        /// <summary>
        /// 获取箱体的调节数据信息
        /// </summary>
        /// <param name="pt">箱体左上角起始点位置</param>
        /// <param name="sz">箱体宽高</param>
        /// <param name="nBit">箱体位数</param>
        /// <returns></returns>
        public int[] GetBoxAdjustData(Point pt, Size sz, int nBit)
        {
            Int32[] bRet;
            try
            {
                // Full scale is 255 for every nBit except exactly 10, which uses 1024.
                int nMax = 255;
                if (nBit == 10)
                {
                    nMax = 1024;
                }
                List<Int32> listData = new List<Int32>();
                for (int i = 0; i < sz.Height; i++)
                {
                    for (int j = 0; j < sz.Width; j++)
                    {
                        int[] adj = new int[9];
                        int nOffset = (pt.Y + i) * (m_ptEnd.X + 1) + pt.X + j;
                        if ((pt.Y + i) <= m_ptEnd.Y && ((pt.X + j) <= m_ptEnd.X))
                        {
                            for (int nk = 0; nk < 9; nk++)
                            {
                                // Convert.ToInt32 rounds to the nearest integer with ties to even,
                                // unlike the truncating cast in GetAdjustDataToSend; 0.5 * 255 =
                                // 127.5 becomes 128.
                                adj[nk] = Convert.ToInt32(m_dbAdjustArray[nOffset][nk] * nMax);
                            }
                        }
                        else
                        {
                            // Out-of-range pixels get full scale on the diagonal, so the default
                            // matches the chosen bit depth.
                            adj[0] = nMax;
                            adj[4] = nMax;
                            adj[8] = nMax;
                        }
                        listData.AddRange(adj);
                    }
                }
                bRet = listData.ToArray();
            }
            catch
            {
                Console.WriteLine("生成数据出错");
                bRet = null;
            }
            return bRet;
        }

        /// <summary>
        /// 获取箱体的调节数据信息(更新为标准调整数据)
        /// </summary>
        /// <param name="boxdata"></param>
        /// <returns></returns>
        public double[] GetBoxStandardAdjustData(CBoxAdjustData boxdata)
        {
            Double[] bRet;
            try
            {
                // isValid is cleared first and set once any pixel of the box falls inside the
                // loaded range, so callers can read it after the call.
                boxdata.isValid = false;
                // The box position and size come from boxdata.m_cMicroPostion, not from
                // parameters.
                Point pt = boxdata.m_cMicroPostion.m_ptStart;
                Size sz = boxdata.m_cMicroPostion.m_szLoad;
                List<Double> listData = new List<double>();

                for (int i = 0; i < sz.Height; i++)
                {
                    for (int j = 0; j < sz.Width; j++)
                    {
                        double[] adj = new double[9];
                        int nOffset = (pt.Y + i) * (m_ptEnd.X + 1) + pt.X + j;
                        // Unlike the other two getters, this checks lower and upper bounds, each
                        // shifted by m_ptOffset; with start (0,0), end (63,31) and offset (2,0), X
                        // is accepted from 2 to 65.
                        if ((pt.Y + i) <= (m_ptEnd.Y + m_ptOffset.Y) && ((pt.X + j) <= (m_ptEnd.X + m_ptOffset.X))
                            && (pt.X + j) >= (m_ptStart.X + m_ptOffset.X) && (pt.Y + i) >= (m_ptStart.Y + m_ptOffset.Y))
                        {
                            for (int nk = 0; nk < 9; nk++)
                            {
                                // The values are copied as stored doubles, with no scaling.
                                adj[nk] = m_dbAdjustArray[nOffset][nk];
                            }
                            boxdata.isValid = true;
                        }
                        else
                        {
                            // The float literal 1.0f becomes exactly 1.0 as a double, matching the
                            // loaders' default.
                            adj[0] = 1.0f;
                            adj[4] = 1.0f;
                            adj[8] = 1.0f;
                        }
                        listData.AddRange(adj);
                    }
                }
                // The count grows once per call whose box touched loaded data; only the loaders
                // reset it, so calling again for the same box counts it again.
                if (boxdata.isValid)
                { ++ScanCardEffectCount; }
                bRet = listData.ToArray();
            }
            catch
            {
                Console.WriteLine("生成数据出错");
                // On an exception the result is null, while boxdata.isValid may already have been
                // set true.
                bRet = null;
            }
            return bRet;
        }
    }

    /// <summary>
    /// Holds one box's port, group and index numbers together with its top-left point and size;
    /// GetBoxStandardAdjustData reads m_ptStart and m_szLoad from it.
    /// </summary>
    public class CMicroPosition
    {

        #region 数据成员
        /// <summary>
        /// 获取或设置主端口号
        /// </summary>
        public int m_nMainPort { get; set; }

        /// <summary>
        /// 获取或设置分箱体的组号
        /// </summary>
        public int m_nDisIndex { get; set; }

        /// <summary>
        /// 获取或设置分箱体的端口号
        /// </summary>
        public int m_nDisPort { get; set; }

        /// <summary>
        /// 获取或设置箱体在该组中的编号
        /// </summary>
        public int m_nMicroIndex { get; set; }

        /// <summary>
        /// 获取或设置箱体的开始点坐标
        /// </summary>
        public Point m_ptStart { get; set; }

        /// <summary>
        /// 获取或设置箱体载入的宽高
        /// </summary>
        public Size m_szLoad { get; set; }

        #endregion

        #region 构造、析构函数
        /// <summary>
        /// All members stay at their defaults: zero ints, an empty Point and an empty Size.
        /// </summary>
        public CMicroPosition()
        { }
        #endregion

    }

}
