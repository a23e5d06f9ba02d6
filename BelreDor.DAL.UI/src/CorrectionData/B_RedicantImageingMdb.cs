/*
 * Reads colour-correction coefficients from an Access database through the Jet OLE DB provider. It
 * first queries the maximum module and pixel indices into the inherited maxima fields, then reads
 * every row into a record holding pixel coordinates and nine coefficients. Any failure is
 * swallowed, and the caller gets the records read before the error.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// »ñÈ¡RedicantµÄÑÕÉ«ÕýÍÓÐ£Õý×ÊÁÏ
    /// </summary>
    class B_RedicantImageingMdb : ExternalDataFileTemplate
    {
        /// <summary>
        /// »ñÈ¡RedicantµÄÑÕÉ«ÕýÍÓÐ£Õý×ÊÁÏ
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public override List<D_C_ExternalData> GetData(string filePath)
        {
            List<D_C_ExternalData> restDate = new List<D_C_ExternalData>();
            // The file path is appended directly to this prefix to form the connection string.
            string con = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
            // The maxima are reset first, so a file that fails to open leaves them at zero rather
            // than at values from an earlier call.
            ModuleColMax = 0;
            ModuleRowMax = 0;
            PixelColMax = 0;
            PixelRowMax = 0;
            try
            {
                OleDbConnection cn = new OleDbConnection(con + filePath);
                cn.Open();
                OleDbCommand mdbCommand = new OleDbCommand("Select  max(ModuleRow) as ModuleRow, max(ModuleCol) as ModuleCol, max(PixelRow) as PixelRow,max(PixelCol) as PixelCol From CurrentCoefficients", cn);
                OleDbDataReader mdbDR = mdbCommand.ExecuteReader();
                mdbDR.Read();
                // Adding one turns the highest index into a count, treating indices as zero-based;
                // a highest ModuleCol of 9 gives 10 columns. An empty table makes MAX return NULL,
                // the conversion throws, and the catch returns an empty list.
                ModuleColMax = Convert.ToInt16(mdbDR["ModuleCol"]) + 1;
                ModuleRowMax = Convert.ToInt16(mdbDR["ModuleRow"]) + 1;
                PixelColMax = Convert.ToInt16(mdbDR["PixelCol"]) + 1;
                PixelRowMax = Convert.ToInt16(mdbDR["PixelRow"]) +1;
                mdbDR.Close();
                mdbDR.Dispose();
                // The second query reads all rows. The nine coefficients form a three-by-three
                // set, one per pairing of a colour channel (red, green, blue) with an LED colour.
                mdbCommand = new OleDbCommand("Select * From CurrentCoefficients", cn);
                mdbDR = mdbCommand.ExecuteReader();
                while (mdbDR.Read())
                {
                    D_C_ExternalData dc = new D_C_ExternalData();
                    dc.PixelCol = Convert.ToUInt16(mdbDR["PixelCol"]);
                    dc.PixelRow = Convert.ToUInt16(mdbDR["PixelRow"]);
                    dc.RR = Convert.ToSingle(mdbDR["CoeffColorRedLedRed"]);
                    dc.RG = Convert.ToSingle(mdbDR["CoeffColorRedLedGrn"]);
                    dc.RB = Convert.ToSingle(mdbDR["CoeffColorRedLedBlu"]);
                    dc.GR = Convert.ToSingle(mdbDR["CoeffColorGrnLedRed"]);
                    dc.GG = Convert.ToSingle(mdbDR["CoeffColorGrnLedGrn"]);
                    dc.GB = Convert.ToSingle(mdbDR["CoeffColorGrnLedBlu"]);
                    dc.BR = Convert.ToSingle(mdbDR["CoeffColorBluLedRed"]);
                    dc.BG = Convert.ToSingle(mdbDR["CoeffColorBluLedGrn"]);
                    dc.BB = Convert.ToSingle(mdbDR["CoeffColorBluLedBlu"]);
                    restDate.Add(dc);
                }
                mdbDR.Close();
                mdbDR.Dispose();
                cn.Close();
                cn.Dispose();
            }
            catch
            {
            }
            return restDate;
        }
    }
}
