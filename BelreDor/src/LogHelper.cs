/*
 * Writes log4net entries at a chosen level, from either an exception or a message, and deletes
 * month-named log folders under an application path. Each write fetches its logger per call; the
 * methods share no state.
 */
using System;
using log4net;
using System.IO;

namespace BelreDor
{
    public class LogHelper
    {
        /// <summary>
        /// 日志的级别
        /// </summary>
        public enum LogType { INFO, WARN, ERROR }
        /// <summary>
        /// 将异常,按日期,记录日志 用log4net 存储日志
        /// </summary>
        /// <param name="ex">异常</param>
        public static void WriteLog(Type t, Exception ex, LogType type) 
        {
            // The logger is looked up by the caller's type on every call, so entries carry that
            // type's name.
            ILog log = LogManager.GetLogger(t);
            switch (type) {
                case LogType.INFO:
                    log.Error("Info", ex);
                    break;
                case LogType.WARN:
                    log.Error("Warn", ex);
                    break;
                case LogType.ERROR:
                    log.Error("Error", ex);
                    break;
                    
            }
        }
        public static void WriteLog(Type t, String msg, LogType type)
        {
            ILog log = LogManager.GetLogger(t);
            switch (type)
            {
                case LogType.INFO:
                    log.Info(msg);
                    break;
                case LogType.WARN:
                    log.Warn(msg);
                    break;
                case LogType.ERROR:
                    log.Error(msg);
                    break;

            }
        }

        /// <summary>
        /// 删除之前的日志
        /// </summary>
        /// <param name="AppPath"></param>
        public static void DeleteOverdueLog(string AppPath)
        {
            //一年日志 年月目录

            for (int i = -12; i <= -2; i++)
            {
                // Offsets -12 through -2 cover the months from twelve to two months back, so the
                // current and previous months are kept.
                DateTime dt = DateTime.Now.AddMonths(i);

                // The path is AppPath\log\year\yearmonth, and {1:00} pads month 5 to 05.
                string dir2 = AppPath + string.Format("\\log\\{0}", dt.Year) + string.Format("\\{0}{1:00}", dt.Year, dt.Month);



                if (Directory.Exists(dir2))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(dir2);


                    // The recursive delete removes the month folder and everything in it, but
                    // leaves the year folder.
                    directoryInfo.Delete(true);

                }

            }


        }
    }
}
