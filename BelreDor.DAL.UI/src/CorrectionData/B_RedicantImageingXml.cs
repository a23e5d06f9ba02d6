/*
 * Reads an XML correction file forward with XmlReader, first to the VisionModule element and then
 * to Coefficients. Every element after that becomes one D_C_ExternalData: the element's name
 * carries the pixel position and its text carries the nine coefficients. Exceptions are swallowed,
 * and the entries gathered up to that point are returned.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 【ICC色度仪】获取校正文件数据
    /// </summary>
    class B_RedicantImageingXml : ExternalDataFileTemplate
    {
        public override List<D_C_ExternalData> GetData(string filePath)
        {
            List<D_C_ExternalData> dataList = new List<D_C_ExternalData>();
            try
            {
                string strTemp = string.Empty;
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings()))
                    {
                        while (reader.Read())
                        {
                            StreamReader readStream = new StreamReader(fs);

                            if (reader.Name == "VisionModule")
                            {
                                // From here the inner loops drive the same reader to the end of
                                // the input, so the outer loop only serves to find VisionModule.
                                while (reader.Read())
                                {
                                    if (reader.Name == "Coefficients")
                                    {
                                        while (reader.Read())
                                        {
                                            D_C_ExternalData data = new D_C_ExternalData();
                                            if (reader.IsStartElement())
                                            {
                                                // Element names are split on underscores. The second
                                                // part is the column and the third is the row, used
                                                // as is with no shift from 1-based. For example, a
                                                // name like P_12_7 gives PixelCol 12 and PixelRow 7.
                                                var str = reader.Name.Split('_');
                                                data.PixelCol = int.Parse(str[1].Trim());
                                                data.PixelRow = int.Parse(str[2].Trim());
                                            }
                                            // ReadString returns the element's text. That text
                                            // must hold at least nine comma-separated numbers in
                                            // RR, RG, RB, GR, GG, GB, BR, BG, BB order, and fewer
                                            // throw and end the read.
                                            string strXML = reader.ReadString();
                                            var str2 = strXML.Split(',');
                                            data.RR = System.Convert.ToSingle(str2[0].Trim());
                                            data.RG = System.Convert.ToSingle(str2[1].Trim());
                                            data.RB = System.Convert.ToSingle(str2[2].Trim());
                                            data.GR = System.Convert.ToSingle(str2[3].Trim());
                                            data.GG = System.Convert.ToSingle(str2[4].Trim());
                                            data.GB = System.Convert.ToSingle(str2[5].Trim());
                                            data.BR = System.Convert.ToSingle(str2[6].Trim());
                                            data.BG = System.Convert.ToSingle(str2[7].Trim());
                                            data.BB = System.Convert.ToSingle(str2[8].Trim());
                                            dataList.Add(data);
                                        }
                                    }
                                }
                                // The nested loops stop only at the end of input, so this break
                                // ends the outer loop right after the coefficients are consumed.
                                break;
                            }
                        }
                    }
                }
                // Both exits return the same list, so a failure partway through yields a partial
                // list rather than null, unlike the VUIV/VU3 reader, which returns null on
                // failure.
                return dataList;
            }
            catch
            {
                //捕捉异常
            }
            return dataList;
        }
    }
}
