/*
 * Loads a per-point correction file (.txt, .vu3 or .yadj) into a grid of nine 0–1 values per
 * point. It then remaps that grid onto the load area given by m_cMicroPostion, filling missing
 * points with defaults. The parsers record the file grid's extent in m_ptStart/m_ptEnd and fill
 * m_dbAdjustFileArray. FileDataToStandard turns that into m_dbAdjustDataArray, which later calls
 * quantize into bytes for sending. LoadAdjustFile must succeed before StandardToparticular,
 * particularToStandard or the GetDataForSend overloads are called, since they all index
 * m_dbAdjustDataArray.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 数据范围是0~1
    /// </summary>
    public class CBoxAdjustData
    {
        /// <summary>
        /// One 9-value row per file grid point, row-major with a stride of m_ptEnd.X + 1. Each
        /// successful loader replaces it.
        /// </summary>
        private double[][] m_dbAdjustFileArray { get; set; }
        /// <summary>
        /// m_szLoad on this object sets the width and height of the grid that FileDataToStandard
        /// produces.
        /// </summary>
        public CMicroPosition m_cMicroPostion { get; set; }
        private Point m_ptStart { get; set; }
        /// <summary>
        /// m_ptEnd.X + 1 and m_ptEnd.Y + 1 are the width and height of the file grid; every loader
        /// sets this before sizing m_dbAdjustFileArray.
        /// </summary>
        private Point m_ptEnd { get; set; }
        /// <summary>
        /// The constructor sets this to false, and no method of this class changes it.
        /// </summary>
        public bool isValid { get; set; }
        /// <summary>
        /// 数据范围是0~1
        /// </summary>
        public double[] m_dbAdjustDataArray { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="micro"></param>
        public CBoxAdjustData(CMicroPosition micro)
        {
            // No file data exists yet; m_dbAdjustDataArray stays null until LoadAdjustFile
            // succeeds.
            m_cMicroPostion = micro;
            isValid = false;
        }
        /// <summary>
        /// 加载修正文件
        /// </summary>
        /// <param name="strFileName"></param>
        public bool LoadAdjustFile(string strFileName)
        {
            bool bReturn = false;
            // The extension is compared in lower case, so ".TXT" and ".txt" select the same
            // parser. Any other extension returns false before existing data is touched.
            string pRealyFix = Path.GetExtension(strFileName).ToLower();
            if (pRealyFix == ".txt")
            {
                bReturn = LoadTxtFile(strFileName);
            }
            else if (pRealyFix == ".vu3")
            {
                bReturn = LoadVU3File(strFileName);
            }
            else if (pRealyFix == ".yadj")
            {
                bReturn = LoadYadjFile(strFileName);
            }
            else
            {
                return false;
            }
            // A parser failure returns here, so m_dbAdjustDataArray keeps whatever it held before.
            if (!bReturn)
            {
                return false;
            }
            // The result is laid out as load width × load height × 9 values, row by row. If
            // conversion throws, this becomes null and the method returns false.
            m_dbAdjustDataArray = FileDataToStandard();
            if (m_dbAdjustDataArray == null)
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// 讲行阵修正数据量化为标准位数的数据
        /// </summary>
        /// <param name="nBaseBit"></param>
        /// <returns></returns>
        public int[] StandardToparticular(int nBaseBit)
        {
            // The scaling maps 0–1 onto 0..2^nBaseBit − 1. Example: nBaseBit 8 gives 255, and 0.5
            // becomes (int)127.5 = 127, because the cast truncates.
            int nMaxValue = (int)Math.Pow(2, nBaseBit) - 1;
            List<int> pArray = new List<int>();
            for (int i = 0; i < m_dbAdjustDataArray.Length; i++)
            {
                int pTemp = (int)(m_dbAdjustDataArray[i] * nMaxValue);
                pArray.Add(pTemp);
            }
            return pArray.ToArray();
        }
        /// <summary>
        /// 将标准位数量化为0~1数据
        /// </summary>
        /// <param name="nAddr"></param>
        /// <param name="nValue"></param>
        /// <param name="nBaseBit"></param>
        public void particularToStandard(int nAddr, int nValue, int nBaseBit)
        {
            double nMaxValue = Math.Pow(2, nBaseBit) - 1;
            // This is the inverse of StandardToparticular for one element. Example: 127 with 8
            // bits gives 127 / 255 ≈ 0.498, so a round trip can differ slightly from the starting
            // value.
            m_dbAdjustDataArray[nAddr] = nValue / nMaxValue;
        }

        /// <summary>
        /// MICRO部分
        /// </summary>
        /// <param name="nAdjustBit"></param>
        /// <returns></returns>
        public byte[] GetDataForSend(CMicroAdvancedData m_cScanAdvancedData, int nAdjustBit)
        {
            byte[] pArray = null;
            // Any mode other than 1 produces the packed 12-bit brightness data. Mode 1 produces
            // 8-bit data only when nAdjustBit is 8; otherwise the method returns null.
            if (m_cScanAdvancedData.m_nCorectionMode != 1)
            {
                pArray = GenBrightessAdjust(m_cScanAdvancedData.m_nMicroTypeIndex);
            }
            else
            {
                if (nAdjustBit == 8)
                {
                    return GenCorAdjust_8bit();
                }
            }
            return pArray;
        }
        /// <summary>
        /// GIGA部分
        /// </summary>
        /// <param name="m_cScanAdvancedData"></param>
        /// <param name="nAdjustBit"></param>     
        public byte[] GetDataForSend(CGigaAdvancedData m_cScanAdvancedData, int nAdjustBit)
        {
            byte[] pArray = null;
            // The result is null unless the mode is 1 and nAdjustBit is 8. The Giga constructor
            // sets mode 1.
            if (m_cScanAdvancedData.m_nCorectionMode == 1)//增强模式
            {
                if (nAdjustBit == 8)
                {
                    return GenCorAdjust_8bit();
                }
            }
            return pArray;
        }

        /// <summary>
        /// 将文本数据获取数据起点/终点 宽度/高度信息
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private Boolean GetTxtInfo(String strFileName)
        {
            Boolean bReturn = false;
            StreamReader reader = new StreamReader(strFileName);
            try
            {
                // Splitting on both '\r' and '\n' with RemoveEmptyEntries accepts CRLF or LF
                // endings and skips blank lines.
                string[] pLines = reader.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Minimums start high and maximums at 0, so a file with no lines leaves min > max
                // and is rejected below.
                int nMinX = ushort.MaxValue, nMinY = ushort.MaxValue, nMaxX = 0, nMaxY = 0;
                for (int m = 0; m < pLines.Length; m++)
                {
                    string[] pDatas = pLines[m].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // In .txt files the first column is the row (Y) and the second is the column
                    // (X), both 1-based.
                    int nIndex_Y = Convert.ToInt32(pDatas[0]), nIndex_X = Convert.ToInt32(pDatas[1]);
                    if (nMinY > nIndex_Y) nMinY = nIndex_Y;
                    if (nMinX > nIndex_X) nMinX = nIndex_X;
                    if (nMaxY < nIndex_Y) nMaxY = nIndex_Y;
                    if (nMaxX < nIndex_X) nMaxX = nIndex_X;

                }
                if (nMinX > nMaxX || nMinY > nMaxY)
                {
                    bReturn = false;
                }
                else
                {
                    // This converts to zero-based coordinates. Example: rows 1..3 and columns 1..5
                    // give m_ptEnd = (4, 2), a 5 × 3 grid.
                    m_ptStart = new Point(nMinX - 1, nMinY - 1);
                    m_ptEnd = new Point(nMaxX - 1, nMaxY - 1);
                    bReturn = true;
                }
            }
            catch
            {
                // A non-numeric field or a line with fewer than two fields lands here. The reader
                // is still closed by finally.
                Console.WriteLine("文件加载异常");
                bReturn = false;
            }
            finally
            {
                reader.Close();
            }
            return bReturn;

        }
        /// <summary>
        /// 加载txt 数据
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private Boolean LoadTxtFile(String strFileName)
        {
            Boolean bReturn = true;
            if (!GetTxtInfo(strFileName))
            {
                return false;
            }

            // Sizing uses only m_ptEnd, so the grid always starts at (0, 0). Example: m_ptEnd (4,
            // 2) gives 5 × 3 = 15 points.
            int nSize = (m_ptEnd.X + 1) * (m_ptEnd.Y + 1);
            StreamReader reader = new StreamReader(strFileName);
            try
            {
                string[] pLines = reader.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                m_dbAdjustFileArray = new double[nSize][];
                for (int i = 0; i < nSize; i++)
                {
                    // Points absent from the file keep 1 at indices 0, 4 and 8 and 0 elsewhere,
                    // laid out like a row-major 3×3 identity.
                    m_dbAdjustFileArray[i] = new double[9];
                    m_dbAdjustFileArray[i][0] = 1;
                    m_dbAdjustFileArray[i][4] = 1;
                    m_dbAdjustFileArray[i][8] = 1;
                }
                for (int i = 0; i < pLines.Length; i++)
                {
                    int nIndex = 0;
                    string[] pDatas = pLines[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Example: the line "3,5,…" gives row 2 and column 4, so index 2 × 5 + 4 = 14
                    // in a 5-wide grid.
                    int nIndex_Y = Convert.ToInt32(pDatas[nIndex++]) - 1;
                    int nIndex_X = Convert.ToInt32(pDatas[nIndex++]) - 1;
                    int nIndex_U = nIndex_Y * (m_ptEnd.X + 1) + nIndex_X;
                    for (int j = 0; j < 9; j++)
                    {
                        // Each line needs 2 + 9 = 11 fields. A shorter line throws, and the method
                        // returns false.
                        m_dbAdjustFileArray[nIndex_U][j] = Convert.ToDouble(pDatas[nIndex++]);
                    }
                }
            }
            catch
            {
                Console.WriteLine("文件加载异常");
                bReturn = false;
            }
            finally
            {
                reader.Close();
            }
            return bReturn;

        }

        /// <summary>
        /// 查找文件数据中的有效点范围
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private Boolean GetVU3Info(String strFileName)
        {
            Boolean bReturn = false;
            StreamReader reader = new StreamReader(strFileName);
            try
            {
                string[] pLines = reader.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int nMinX = ushort.MaxValue, nMinY = ushort.MaxValue, nMaxX = 0, nMaxY = 0;
                // A .vu3 file must start with this exact header line. Returning here still runs
                // finally, and an empty file throws at pLines[0] and returns false.
                if (pLines[0] != "[VU30]")
                {
                    return false;
                }
                for (int i = 1; i < pLines.Length; i++)
                {
                    string[] pDatas = pLines[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // In .vu3 files X comes first and coordinates are already zero-based, so
                    // nothing is subtracted.
                    int nIndex_X = Convert.ToInt32(pDatas[0]), nIndex_Y = Convert.ToInt32(pDatas[1]);
                    if (nMinY > nIndex_Y) nMinY = nIndex_Y;
                    if (nMinX > nIndex_X) nMinX = nIndex_X;
                    if (nMaxY < nIndex_Y) nMaxY = nIndex_Y;
                    if (nMaxX < nIndex_X) nMaxX = nIndex_X;
                }
                if (nMinX > nMaxX || nMinY > nMaxY)
                {
                    bReturn = false;
                }
                else
                {
                    m_ptStart = new Point(nMinX, nMinY);
                    m_ptEnd = new Point(nMaxX, nMaxY);
                    bReturn = true;
                }
            }
            catch
            {
                Console.WriteLine("文件加载异常");
                bReturn = false;
            }
            finally
            {
                reader.Close();
            }
            return bReturn;
        }
        /// <summary>
        /// 加载并解析VU3文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private Boolean LoadVU3File(String strFileName)
        {
            Boolean bReturn = true;
            if (!GetVU3Info(strFileName))
            {
                return false;
            }

            int nSize = (m_ptEnd.X + 1) * (m_ptEnd.Y + 1);
            StreamReader reader = new StreamReader(strFileName);
            try
            {
                string[] pLines = reader.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                m_dbAdjustFileArray = new double[nSize][];
                for (int i = 0; i < nSize; i++)
                {
                    m_dbAdjustFileArray[i] = new double[9];
                    m_dbAdjustFileArray[i][0] = 1;
                    m_dbAdjustFileArray[i][4] = 1;
                    m_dbAdjustFileArray[i][8] = 1;
                }
                // The loop starts at 1 to skip the header line that GetVU3Info checked.
                for (int i = 1; i < pLines.Length; i++)
                {
                    int nIndex = 0;
                    string[] pDatas = pLines[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    int nIndex_X = Convert.ToInt32(pDatas[nIndex++]);
                    int nIndex_Y = Convert.ToInt32(pDatas[nIndex++]);
                    // Example: m_ptEnd.X = 9 and a line "3,2,…" gives index 2 × 10 + 3 = 23.
                    int nIndex_U = nIndex_Y * (m_ptEnd.X + 1) + nIndex_X;
                    for (int j = 0; j < 9; j++)
                    {
                        m_dbAdjustFileArray[nIndex_U][j] = Convert.ToDouble(pDatas[nIndex++]);
                    }
                }
            }
            catch
            {
                Console.WriteLine("文件加载异常");
                bReturn = false;
            }
            finally
            {
                reader.Close();
            }
            return bReturn;
        }

        /// <summary>
        /// 加载并解析Yadj文件
        /// </summary>
        /// <param name="strFileName"></param>
        private Boolean LoadYadjFile(String strFileName)
        {
            Boolean bReturn = false;
            try
            {
                // The whole file is read at once. A file too short for any of the reads below
                // throws and returns false.
                byte[] fileByte = File.ReadAllBytes(strFileName);
                byte[] headerBuff = new byte[10];
                Array.Copy(fileByte, headerBuff, 10);
                // The first 10 bytes are decoded with Encoding.Default and lower-cased, so the
                // header match ignores case.
                string head = System.Text.Encoding.Default.GetString(headerBuff).ToLower();//校验文件头
                if (head != "ydeaadjust")
                {
                    return false;
                }
                //数据范围
                m_ptStart = new Point(0, 0);
                // Width and height are stored big-endian at bytes 16–17 and 18–19. Example: bytes
                // 0x01, 0x00 give 256, so m_ptEnd.X = 255.
                m_ptEnd = new Point(fileByte[16] * 256 + fileByte[17] - 1, fileByte[18] * 256 + fileByte[19] - 1);
                int nSize = (m_ptEnd.X + 1) * (m_ptEnd.Y + 1);//宽度*高度
                byte[] temp = new byte[nSize * 9];
                // Point data starts at offset 0x100 with 9 bytes per point, row-major. A file with
                // fewer bytes makes Array.Copy throw.
                Array.Copy(fileByte, 0x100, temp, 0, nSize * 9);
                m_dbAdjustFileArray = new double[nSize][];
                for (int i = 0; i < nSize; i++)
                {
                    m_dbAdjustFileArray[i] = new double[9];
                    m_dbAdjustFileArray[i][0] = 1;
                    m_dbAdjustFileArray[i][4] = 1;
                    m_dbAdjustFileArray[i][8] = 1;
                }
                for (int index = 0; index < nSize; index++)
                {
                    for (int bit = 0; bit < 9; bit++)
                    {
                        // Bytes map linearly onto 0–1: 255 gives 1.0 and 128 gives about 0.502.
                        m_dbAdjustFileArray[index][bit] = temp[index * 9 + bit] / 255.0;
                    }
                }
                bReturn = true;
            }
            catch
            {
                Console.WriteLine("文件加载异常");
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// 将文件数据转换为按带载区域排列的0~1数据，超出文件范围的点填充默认值
        /// </summary>
        /// <returns></returns>
        private double[] FileDataToStandard()
        {
            double[] pDbArray;
            try
            {
                List<double> pList = new List<double>();

                // Output follows the load size, not the file size, so the file grid is cropped or
                // padded to fit.
                for (int i = 0; i < m_cMicroPostion.m_szLoad.Height; i++)
                {
                    for (int j = 0; j < m_cMicroPostion.m_szLoad.Width; j++)
                    {
                        double[] pArray = new double[9];
                        // The index uses the file grid's stride. It is only used when the point
                        // lies inside the file grid, which the next test checks.
                        int pIndex = i * (m_ptEnd.X + 1) + j;
                        // Example: a 4 × 2 load area with a 3 × 2 file grid takes file data for
                        // columns 0–2 and defaults for column 3.
                        if (i <= m_ptEnd.Y && j <= m_ptEnd.X)
                        {
                            for (int m = 0; m < 9; m++)
                            {
                                pArray[m] = m_dbAdjustFileArray[pIndex][m];
                            }
                        }
                        else
                        {
                            pArray[0] = 1;
                            pArray[4] = 1;
                            pArray[8] = 1;
                        }
                        pList.AddRange(pArray);
                    }
                }
                pDbArray = pList.ToArray();

            }
            catch
            {
                // Any exception, such as a missing m_cMicroPostion, gives null, which
                // LoadAdjustFile reports as failure.
                Console.WriteLine("生成数据出错");
                pDbArray = null;
            }
            return pDbArray;
        }

        /// <summary>
        /// 产生修正数据
        /// </summary>
        /// <returns></returns>
        private byte[] GenCorAdjust_8bit()
        {
            // All nine values of every point are scaled by 255, truncated, and reduced to their
            // low byte. Example: 1.0 gives 255 and 0.5 gives 127. The output is one byte per input
            // value.
            int m_nAdjustValue = 255;
            List<byte> pArray = new List<byte>();
            for (int i = 0; i < m_dbAdjustDataArray.Length; i++)
            {
                int pTemp = (int)(m_dbAdjustDataArray[i] * m_nAdjustValue);
                byte[] pByte = BitConverter.GetBytes(pTemp);
                pArray.Add(pByte[0]);
            }
            return pArray.ToArray();
        }
        /// <summary>
        /// 产生亮色度数据
        /// </summary>
        /// <param name="m_index"></param>
        /// <returns></returns>
        private byte[] GenBrightessAdjust(int m_index)
        {
            int m_nAdjustValue = 2048;
            int nBit = 12;
            // Type index 3 or 6 pairs points 4096 apart; every other index pairs them 2048 apart.
            if (m_index == 3 || m_index == 6)
            {
                m_nAdjustValue = 4096;
            }
            int nMaxValue = (int)(Math.Pow(2, nBit) - 1);
            // pLen is the number of points. Only the first min(pLen, m_nAdjustValue) points drive
            // the loop, and only values 0, 4 and 8 of each point are read.
            int pLen = m_dbAdjustDataArray.Length / (9);
            int pTempLen = pLen;
            if (pLen > m_nAdjustValue)
            {
                pTempLen = m_nAdjustValue;
            }
            List<byte> pArray = new List<byte>();
            for (int i = 0; i < pTempLen; i++)
            {
                int m_nB1 = (int)(m_dbAdjustDataArray[i * 9 + 0] * nMaxValue);
                int m_nB2 = (int)(m_dbAdjustDataArray[i * 9 + 4] * nMaxValue);
                int m_nB3 = (int)(m_dbAdjustDataArray[i * 9 + 8] * nMaxValue);
                // Point i supplies the m_nB values and point m_nAdjustValue + i supplies the m_nG
                // values. Example: 3000 points with a spacing of 2048 pair i with 2048 + i for i <
                // 952.
                int m_nIndex = m_nAdjustValue + i;
                // When no partner point exists, the m_nG values stay at the 12-bit maximum 4095.
                int m_nG1 = nMaxValue;
                int m_nG2 = nMaxValue;
                int m_nG3 = nMaxValue;
                if (m_nIndex < pLen)
                {
                    m_nG1 = (int)(m_dbAdjustDataArray[m_nIndex * 9 + 0] * nMaxValue);
                    m_nG2 = (int)(m_dbAdjustDataArray[m_nIndex * 9 + 4] * nMaxValue);
                    m_nG3 = (int)(m_dbAdjustDataArray[m_nIndex * 9 + 8] * nMaxValue);
                }

                byte[] pByteArray = new byte[9];

                // Six 12-bit values are packed into 9 bytes, high bits first, and each byte cast
                // keeps the low 8 bits. Example: m_nB1 0xFFF and m_nB2 0x7FF give bytes 0xFF,
                // 0xF7, 0xFF.
                pByteArray[0] = (byte)(m_nB1 >> 4);
                pByteArray[1] = (byte)((m_nB1 << 4) | (m_nB2 >> 8));
                pByteArray[2] = (byte)(m_nB2);
                pByteArray[3] = (byte)(m_nB3 >> 4);
                pByteArray[4] = (byte)((m_nB3 << 4) | (m_nG1 >> 8));
                pByteArray[5] = (byte)(m_nG1);
                pByteArray[6] = (byte)(m_nG2 >> 4);
                pByteArray[7] = (byte)((m_nG2 << 4) | (m_nG3 >> 8));
                pByteArray[8] = (byte)(m_nG3);

                // Each loop pass adds 9 bytes, so the result holds pTempLen × 9 bytes.
                pArray.AddRange(pByteArray);
            }
            return pArray.ToArray();
        }

    }

}
