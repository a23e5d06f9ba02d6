/*
 * Parses a comma-separated detection or correction file line by line. Only lines of exactly 11
 * fields are kept: column, row, then nine coefficients RR through BB. Lines of any other length
 * are skipped silently. Any exception discards everything read so far and returns null instead of
 * a partial list.
 */
using System.Collections.Generic;
using System.IO;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 【VUIV】【VU3】检测/校正文件获取数据
    /// </summary>
    class B_VUIV_VU3 : ExternalDataFileTemplate
    {
        public override List<D_C_ExternalData> GetData(string filePath)
        {
            List<D_C_ExternalData> dataList = new List<D_C_ExternalData>();
            try
            {
                string strTemp = string.Empty;
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    StreamReader sr = new StreamReader(fs);
                    while ((strTemp = sr.ReadLine()) != null)
                    {
                        D_C_ExternalData data = new D_C_ExternalData();
                        string[] str = strTemp.Split(',');
                        // The match is exact, so a line with 12 fields, such as one with a
                        // trailing comma, is skipped as well.
                        if (str.Length == 11)//6为旧数据格式不要
                        {
                            // ToInt16 limits positions to the Int16 range; larger values throw.
                            data.PixelCol = System.Convert.ToInt16(str[0].Trim());
                            // Positions are taken column first, then row, with no shift from
                            // 1-based, unlike the RedicantImageing text reader, which subtracts 1.
                            data.PixelRow = System.Convert.ToInt16(str[1].Trim());
                            data.RR = System.Convert.ToSingle(str[2].Trim());
                            data.RG = System.Convert.ToSingle(str[3].Trim());
                            data.RB = System.Convert.ToSingle(str[4].Trim());
                            data.GR = System.Convert.ToSingle(str[5].Trim());
                            data.GG = System.Convert.ToSingle(str[6].Trim());
                            data.GB = System.Convert.ToSingle(str[7].Trim());
                            data.BR = System.Convert.ToSingle(str[8].Trim());
                            data.BG = System.Convert.ToSingle(str[9].Trim());
                            data.BB = System.Convert.ToSingle(str[10].Trim());
                            dataList.Add(data);
                        }
                    }
                }
            }
            catch
            {
                //捕捉异常
                // A file that cannot be read whole gives null, which callers take as no file.
                dataList = null;
            }
            // Null comes only from an exception. An empty file, or one with no 11-field lines,
            // gives an empty list.
            return dataList;
        }
    }
}
