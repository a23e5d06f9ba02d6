/*
 * Thin wrapper over log4net: each call fetches the logger named for the given Type and writes one
 * entry. The exception overload always writes at Error level, with the word Info, Warn or Error as
 * the message and the exception attached. The string overload maps the LogType to the matching
 * Info, Warn or Error call, and the two-argument form defaults to INFO.
 */
using System;
using log4net;

namespace SP.Protocol
{
    public class CLogHelper
    {
        /// <summary>
        /// 将错误记录到日志中
        /// </summary>
        /// <param name="t"></param>
        /// <param name="ex"></param>
        /// <param name="type"></param>
        public static void WriteLog(Type t, Exception ex, LogType type)
        {
            ILog logger = LogManager.GetLogger(t);
            // A LogType value outside 0 to 2, such as a cast integer, matches no case, and nothing
            // is logged.
            switch (type)
            {
                case LogType.INFO:
                    logger.Error(string.Format("Info"), ex);
                    break;
                case LogType.WARN:
                    logger.Error(string.Format("Warn"), ex);
                    break;
                case LogType.ERROR:
                    logger.Error(string.Format("Error"), ex);
                    break;
            }
        }

        /// <summary>
        /// 将错误记录到日志中
        /// </summary>
        /// <param name="t"></param>
        /// <param name="msg"></param>
        /// <param name="type"></param>
        public static void WriteLog(Type t, string msg, LogType type)
        {
            ILog logger = LogManager.GetLogger(t);
            switch (type)
            {
                case LogType.INFO:
                    logger.Info(msg);
                    break;
                case LogType.WARN:
                    logger.Warn(msg);
                    break;
                case LogType.ERROR:
                    logger.Error(msg);
                    break;
            }
        }

        /// <summary>
        /// 将信息记录到日志中（INFO级别）
        /// </summary>
        public static void WriteLog(Type t, string msg)
        {
            WriteLog(t, msg, LogType.INFO);
        }

        /// <summary>
        /// Info and UILog share the value 0 with INFO, so the INFO case in both switches handles
        /// all three names.
        /// </summary>
        public enum LogType
        {
            INFO = 0,
            WARN = 1,
            ERROR = 2,
            // Other names callers use for the INFO level.
            Info = INFO,
            UILog = INFO,
        }
    }
}
