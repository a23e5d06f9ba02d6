/*
 * Picks a reader for a correction file by its extension and returns that reader's list of
 * D_C_ExternalData coefficient records. ImportFile lowercases the extension and maps it to an
 * E_FileType. GetCorrectionData then creates the matching reader and calls its GetData with the
 * same path. The factory keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BelreDor.DAL.UI.CorrectionData
{
    public class ExternalDataFileFactory
    {
        /// <summary>
        /// The description and the patterns are separated by a pipe, the layout file-dialog filters
        /// use; the extensions listed here go with the cases handled in ImportFile.
        /// </summary>
        public const string Filter = "Correction File (*.mdb; *.txt; *.vmod; *.xml; *vu3)|*.mdb; *.txt; *.vmod; *.xml; *vu3";

        /// <summary>
        /// 导入校正文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>校正数据</returns>
        public List<D_C_ExternalData> ImportFile(string filePath)
        {
            List<D_C_ExternalData> ExData = null;
            // Matching ignores case, so "A.MDB" takes the same path as "a.mdb". Both .xml and
            // .vmod go to one reader, and any other extension leaves ExData null, which is what
            // the caller gets back.
            switch (Path.GetExtension(filePath).ToLower())
            {
                case ".mdb":
                    ExData = GetCorrectionData(E_FileType.RedicantImageing_Mdb, filePath);
                    break;
                case ".txt":
                    ExData = GetCorrectionData(E_FileType.RedicantImageing_TxT, filePath);
                    break;
                case ".xml":
                case ".vmod":
                    ExData = GetCorrectionData(E_FileType.RedicantImageing_Xml, filePath);
                    break;
                case ".vu3":
                    ExData = GetCorrectionData(E_FileType.Vuiv_VU3, filePath);
                    break;
            }

            return ExData;
        }

        private List<D_C_ExternalData> GetCorrectionData(E_FileType type, string filePath)
        {
            // This empty list is returned only for a type with no case below; every listed case
            // replaces it with the reader's result.
            List<D_C_ExternalData> ExData = new List<D_C_ExternalData>();
            switch (type)
            {
                case E_FileType.RedicantImageing_Mdb:
                    B_RedicantImageingMdb br = new B_RedicantImageingMdb();
                    ExData = br.GetData(filePath);
                    break;
                case E_FileType.RedicantImageing_TxT:
                    B_RedicantImageingTxt btxt = new B_RedicantImageingTxt();
                    ExData = btxt.GetData(filePath);
                    break;
                case E_FileType.RedicantImageing_Xml:
                    B_RedicantImageingXml bxml = new B_RedicantImageingXml();
                    ExData = bxml.GetData(filePath);
                    break;
                case E_FileType.Vuiv_VU3:
                    B_VUIV_VU3 bvu3 = new B_VUIV_VU3();
                    ExData = bvu3.GetData(filePath);
                    break;
            }
            return ExData;
        }
    }
}
