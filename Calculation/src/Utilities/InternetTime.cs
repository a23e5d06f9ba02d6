/*
 * Requests a time page over HTTP, reads the body as UTF-8 text and parses it as
 * semicolon-separated name=value entries, picking six of them by position into integers. Any
 * failure ends in the one-element result, including a malformed reply as well as an unreachable
 * server.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Calculation.Utilities
{
    /// <summary>
    /// 时间相关的工具类
    /// 说明：如果不能确定服务器时间，使用InternetTime.GetBeijingTime()获取
    /// </summary>
    public class InternetTime
    {
        /// <summary>
        /// 获取北京时间，比世界标准时间（格林尼治时间）早8小时
        /// 如果连不上授时服务器，返回长度为1的数组
        /// </summary>
        /// <returns>时间数组：年(对20取余)、月、日、时、分、秒</returns>
        public static int[] GetBeijingTime()
        {
            int[] systemTime;
            WebRequest wrt = null;
            WebResponse wrp = null;

            try
            {
                wrt = WebRequest.Create("http://www.beijing-time.org/time.asp");
                wrp = wrt.GetResponse();

                string html = string.Empty;

                using (Stream stream = wrp.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8))
                    {
                        html = sr.ReadToEnd();
                    }
                }
                // CR LF pairs are stripped from every entry so the values can later be parsed as
                // plain integers.
                string[] timeinfo = html.Split(';');
                for (int i = 0; i < timeinfo.Length; i++)
                {
                    timeinfo[i] = timeinfo[i].Replace("\r\n", "");
                }
                // Fields are taken by fixed index, with 1 to 3 for the date and 5 to 7 for the
                // time, and index 4 is skipped; the text after '=' is kept. A shorter reply throws
                // IndexOutOfRangeException, which the general catch turns into the failure result.
                string year = timeinfo[1].Split('=')[1];
                string month = timeinfo[2].Split('=')[1];
                string day = timeinfo[3].Split('=')[1];
                string hour = timeinfo[5].Split('=')[1];
                string minute = timeinfo[6].Split('=')[1];
                string second = timeinfo[7].Split('=')[1];

                string time = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;

                // DateTime.Parse rejects an impossible date or time, so such a reply also ends in
                // the failure result instead of six values.
                DateTime dt = DateTime.Parse(time);
                string date = dt.ToString();
                // Example: a year of 2024 is stored as 4.
                systemTime = new int[6] { int.Parse(year) % 20, int.Parse(month), int.Parse(day), int.Parse(hour), int.Parse(minute), int.Parse(second) };
            }
            catch (WebException)
            {
                // Failure is signalled by length rather than by an exception: the only element of
                // new int[1] is 0, so callers must check Length before reading six fields.
                return systemTime = new int[1];
            }
            catch (Exception)
            {
                return systemTime = new int[1];
            }
            finally
            {
                // The response and request are released on every path, including the returns from
                // the catch blocks.
                if (wrp != null)
                    wrp.Close();
                if (wrt != null)
                    wrt.Abort();
            }
            return systemTime;
        }
    }


}
