/*
 * Parses a comma-separated correction file into one D_C_ExternalData per line, each carrying a
 * pixel position and nine coefficients RR through BB. Any exception ends the read, and the entries
 * parsed before it are still returned.
 */
using System.Collections.Generic;
using System.IO;

namespace BelreDor.DAL.UI.CorrectionData
{
    class B_RedicantImageingTxt : ExternalDataFileTemplate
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
                        // Each line needs at least 11 fields: row, column, then the nine
                        // coefficients in RR, RG, RB, GR, GG, GB, BR, BG, BB order. Fewer fields
                        // throw and end the read.
                        string[] str = strTemp.Split(',');
                        //原始数据从1开始
                        data.PixelCol = System.Convert.ToInt16(str[1].Trim()) - 1;//列和行要颠倒
                        // For a line starting "3,5,", field 0 gives PixelRow 2 here, and field 1
                        // gave PixelCol 4 above.
                        data.PixelRow = System.Convert.ToInt16(str[0].Trim()) - 1;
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
            catch
            {
                //捕捉异常
            }
            // Reached both on success and after a swallowed exception, so callers get a possibly
            // partial list, never null.
            return dataList;
        }
    }
}
