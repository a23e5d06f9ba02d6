/*
 * Adds or removes a program's entry under the machine-wide Run key in the Windows registry; the
 * key is created first if it is missing.
 */
using System;
using Microsoft.Win32;
using System.IO;
using SP.Protocol;

namespace BelreDor.BLL.GUI
{
    public class CAutoStart
    {

        #region 开机自动启动

        /// <summary>
        /// 开机自动启动
        /// </summary>
        /// <param name="fileName">启动程序的完整路径</param>
        /// <param name="isAutoRun">false：取消开机自动启动，ture：设置开机自动启动</param>
        /// <returns></returns>
        public static string SetAutoRun(string fileName, bool isAutoRun)
        {
            string result = string.Empty;
            RegistryKey reg = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    result = "该文件不存在!";
                }

                // The value name is the text after the last backslash, or the whole string if
                // there is none.
                string name = fileName.Substring(fileName.LastIndexOf(@"\") + 1);

                // Writing under HKEY_LOCAL_MACHINE usually needs administrator rights; a denial
                // ends up in the catch below.
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\", true);
                if (reg == null)
                {
                    reg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\");
                }
                
                if (isAutoRun)
                {
                    // The stored command quotes the path and appends the argument " Auto".
                    reg.SetValue(name, "\"" + fileName + "\" Auto");
                    // The result is "1" after adding, empty after removing, and the exception
                    // message on failure.
                    result = "1";
                }
                else
                {
                    // Passing false means a missing value is not an error.
                    reg.DeleteValue(name, false);
                }
            }
            catch (Exception ex)
            {
                CLogHelper.WriteLog(typeof(C_InteractiveDisplaysInterface), "自动启动: " + ex.ToString());
                result = ex.Message;
            }
            finally
            {
                if (reg != null)
                    reg.Close();
            }

            return result;
        }


        #endregion
    }

}
