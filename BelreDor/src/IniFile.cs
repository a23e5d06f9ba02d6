using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Newtonsoft.Json.Linq;
namespace BelreDor
{
    /// <summary>
    /// INI配置文件读写类
    /// </summary>
    class IniFile
    {
        #region 公共
        /// <summary>
        /// Shared path of the INI file that every Write and Read call passes to kernel32, so it
        /// must be set before either is used.
        /// </summary>
        public static string iniFilePath { get; set; }
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,   //节名
         string key,     //健名
         string val,     //要写入的值
         string filePath); //INI文件名
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section,
         string key, string def, System.Text.StringBuilder retVal,
         int size, string filePath);
        #endregion
        #region 公共方法
        /// <summary>
        /// 写ini文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool Write(string section, string key, string val)
        {
            // The Win32 call returns nonzero on success, so Write yields true only when the value
            // was stored.
            if (WritePrivateProfileString(section, key, val, iniFilePath) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 读ini文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string Read(string section, string key , System.Type type)
        {
            // The buffer holds 1024 characters, matching the size passed to
            // GetPrivateProfileString below; longer values come back cut short.
            System.Text.StringBuilder val = new System.Text.StringBuilder(1024);
            // The default returned for a missing key depends on the requested type: "0" for int,
            // "True" for bool, and "" for string or any other type.
            string df = "";
            if(type==typeof(string))
            {
                df = "";
            }
            if (type == typeof(int))
            {
                df = "0";
            }
            if(type==typeof(bool))
            {
                df = "True";
            }
            // The result is the count of characters copied, defaults included, so a missing int
            // key gives "0" (count 1).
            if ((uint)GetPrivateProfileString(section, key, df, val, 1024, iniFilePath) > 0)
            {
                return val.ToString();
            }
            else
            {
                // Reached when nothing was copied, such as a missing string key.
                return "";
            }
        }
        #endregion
    }
}
