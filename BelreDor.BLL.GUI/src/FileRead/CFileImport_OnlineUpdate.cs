/*
 * Loads files into byte arrays for import, with no shared state: each call opens, reads and closes
 * its own file. ReadFile and ReadFileNew have identical bodies and copy a binary file into a
 * buffer padded to 256-byte blocks with 0xFF. ReadEdidFile copies it at exact length, and ReadTxt
 * parses comma-separated hex text through GetBytes. Only a missing file is caught, giving null;
 * other errors reach the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelreDor.BLL.GUI.FileRead
{
    public static class CFileImport_OnlineUpdate
    {
        /// <summary>
        /// 文件操作函数
        /// </summary>
        /// <param name="fileAddress"></param>
        public static byte[] ReadFile(string fileAddress)
        {
            byte[] temp = null;
            try
            {

                using (FileStream FileToTest = new FileStream(fileAddress, FileMode.Open, FileAccess.Read))
                {

                    int FileLen = (int)FileToTest.Length;
                    int m = 0;
                    // Rounds up to the next multiple of 256, always leaving room past the data:
                    // 300 bytes gives (1+1)*256 = 512, 512 bytes gives 768, and an empty file
                    // gives 256.
                    int j = (Convert.ToInt16(FileLen / 256) + 1) * 256;
                    temp = new byte[j];
                    // Padding starts at the last data byte, but the read below overwrites that
                    // slot, so only bytes past the data stay 0xFF; an empty file skips this and
                    // returns 256 zero bytes.
                    if (FileLen > 0)
                        for (int a1 = FileLen - 1; a1 < j; a1++)
                            temp[a1] = 0xFF;
                    ///Read the whole byte[] sequence of the file into the previously created
                    while (FileLen > 0)
                    {
                        // Read may return fewer bytes than asked, so m tracks the write offset and
                        // the loop repeats until every byte is in or the stream ends early.
                        int i = FileToTest.Read(temp, m, FileLen);
                        if (i == 0)
                            break;
                        m += i;
                        FileLen -= i;
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }

            return temp;
        }


        public static byte[] ReadFileNew(string fileAddress)
        {
            byte[] temp = null;
            try
            {

                using (FileStream FileToTest = new FileStream(fileAddress, FileMode.Open, FileAccess.Read))
                {
                    int FileLen = (int)FileToTest.Length;
                    int m = 0;
                    // Same 256-byte rounding and 0xFF padding as ReadFile.
                    int j = (Convert.ToInt16(FileLen / 256) + 1) * 256;
                    temp = new byte[j];
                    if (FileLen > 0)
                        for (int a1 = FileLen - 1; a1 < j; a1++)
                            temp[a1] = 0xFF;
                    ///Read the whole byte[] sequence of the file into the previously created
                    while (FileLen > 0)
                    {
                        int i = FileToTest.Read(temp, m, FileLen);
                        if (i == 0)
                            break;
                        m += i;
                        FileLen -= i;
                    }
                }
            }
            catch (FileNotFoundException ) 
            {

            }

            return temp;
        }

        public static byte[] ReadTxt(string fileaddress)
        {
            byte[] temp = null;
            FileStream stream = new FileStream(fileaddress, FileMode.Open, FileAccess.Read);
            StreamReader objReader = new StreamReader(stream);
            try
            {
                // Splitting on the separate CR and LF characters with empty entries removed yields
                // each nonblank line, whether lines end in CRLF or bare LF.
                string[] split = objReader.ReadToEnd().Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                temp = GetBytes(split);
            }
            finally
            {
                // Closing the reader also closes the file stream it wraps, even when parsing
                // throws.
                objReader.Close();
            }
            return temp;
        }

        private static byte[] GetBytes(string[] str)
        {
            List<byte> list = new List<byte>();
            // The first two lines are skipped; a later line such as "1A,FF" adds 0x1A then 0xFF,
            // and any token that is not hex makes Convert.ToByte throw.
            for (int i = 2; i < str.Length; i++)
            {
                string[] sTmp = str[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < sTmp.Length; j++)
                {
                    list.Add(Convert.ToByte(sTmp[j], 16));
                }

            }
            return list.ToArray();
        }

        public static byte[] ReadEdidFile(string fileAddress)
        {
            byte[] temp = null;
            try
            {
                using (FileStream FileToTest = new FileStream(fileAddress, FileMode.Open, FileAccess.Read))
                {
                    int FileLen = (int)FileToTest.Length;
                    int m = 0;
                    // Unlike ReadFile, the buffer is exactly the file length with no padding.
                    temp = new byte[FileLen];
                    while (FileLen > 0)
                    {
                        int i = FileToTest.Read(temp, m, FileLen);
                        if (i == 0)
                            break;
                        m += i;
                        FileLen -= i;
                    }
                }
            }
            catch (FileNotFoundException ef)
            {
                // A missing file is shown in an error dialog titled with the application's product
                // name, and null is returned.
                MessageBox.Show(ef.ToString(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return temp;
        }
    }
}
