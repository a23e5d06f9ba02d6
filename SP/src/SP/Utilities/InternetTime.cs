/*
 * Fetches the current time from the network in two independent ways, each returning a DateTime
 * instead of throwing on network failure. GetBeijingTime1 downloads a web page over HTTP and
 * rebuilds a date from its semicolon-separated key=value fields. DataStandardTime tries a fixed
 * list of time servers over raw TCP until one answers, then converts its text reply. The two
 * methods share no state and can be called in any order.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;

namespace SP.Utilities
{
    /// <summary>
    /// 网络时间 封装类
    /// </summary>
    public class InternetTime
    {
        /// <summary>
        /// 北京时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetBeijingTime1()
        {
            DateTime dt;
            WebRequest wrt = null;
            WebResponse wrp = null;
            try
            {
                ///此网站，随时可能因为修改发生变更，如果链接不上，在网上寻找其他计时器的地址  
                wrt = WebRequest.Create("http://www.beijing-time.org/time.asp");
                //网络请求的等待时间为5秒  
                wrt.Timeout = 5000;
                //请求一个html应答  
                wrp = wrt.GetResponse();
                //HTML流  
                string html = string.Empty;
                using (Stream stream = wrp.GetResponseStream())
                {
                    using (StreamReader sReader = new StreamReader(stream, Encoding.UTF8))
                    {
                        html = sReader.ReadToEnd();
                    }
                }
                //获取服务器上的时间  
                string[] tempArray = html.Split(';');
                // Line breaks are removed from each segment so that a value taken after '='
                // carries no trailing newline into the parse.
                for (int i = 0; i < tempArray.Length; i++)
                    tempArray[i] = tempArray[i].Replace("\r\n", "");
                //年月日  
                string yearr = tempArray[1].Split('=')[1];
                string monthr = tempArray[2].Split('=')[1];
                string dayr = tempArray[3].Split('=')[1];
                //时分秒  
                string hourr = tempArray[5].Split('=')[1];
                string minuter = tempArray[6].Split('=')[1];
                string scondr = tempArray[7].Split('=')[1];

                string timestr1 = yearr + "-" + monthr + "-" + dayr + " " + hourr + ":" + minuter + ":" + scondr;

                dt = DateTime.Parse(timestr1); 
            }
            catch (WebException)
            {
                // Any failure, whether network or parsing, returns the same fixed fallback value
                // instead of throwing, so callers cannot use an exception to tell a failed lookup
                // from a real result.
                dt= DateTime.Parse("2011-1-1");
            }
            catch (Exception)
            {
                dt = DateTime.Parse("2011-1-1"); 
            }
            finally
            {
                if (wrp != null)
                    wrp.Close();
                if (wrt != null)
                    wrt.Abort();
            }
            return dt;
        }
        /// <summary>
        /// 调用国际标准时间响应处理 
        /// </summary>
        /// <returns>北京时间（格林尼治时间+8）</returns>
        public static DateTime DataStandardTime()
        {
            //NIST时间服务器： 
            string[,] TimeServer=new string[14, 2];
            // TimeMod sets the order in which server rows are tried: pass n uses row TimeMod[n],
            // so the first attempt uses row 3 and the second uses row 2, for at most 13 attempts.
            int[] TimeMod = new int[13] { 3, 2, 4, 8, 9, 6, 11, 5, 10, 0, 1, 7, 12 };

            TimeServer[0, 0] = "time-a.nist.gov";
            TimeServer[0, 1] = "129.6.15.28";

            TimeServer[1, 0] = "time-b.nist.gov";
            TimeServer[1, 1] = "129.6.15.29";

            TimeServer[2, 0] = "time-a.timefreq.bldrdoc.gov";
            TimeServer[2, 1] = "132.163.4.101";

            TimeServer[3, 0] = "time-b.timefreq.bldrdoc.gov";
            TimeServer[3, 1] = "132.163.4.102";

            TimeServer[4, 0] = "time-c.timefreq.bldrdoc.gov";
            TimeServer[4, 1] = "132.163.4.103";

            TimeServer[5, 0] = "utcnist.colorado.edu";
            TimeServer[5, 1] = "128.138.140.44";

            TimeServer[6, 0] = "time.nist.gov";
            TimeServer[6, 1] = "192.43.244.18";

            TimeServer[7, 0] = "time-nw.nist.gov";
            TimeServer[7, 1] = "131.107.1.10";

            TimeServer[8, 0] = "nist1.symmetricom.com";
            TimeServer[8, 1] = "69.25.96.13";

            TimeServer[9, 0] = "nist1-dc.glassey.com";
            TimeServer[9, 1] = "216.200.93.8";

            TimeServer[10, 0] = "nist1-ny.glassey.com";
            TimeServer[10, 1] = "208.184.49.9";

            TimeServer[11, 0] = "nist1-sj.glassey.com";
            TimeServer[11, 1] = "207.126.98.204";

            TimeServer[12, 0] = "nist1.aol-ca.truetime.com";
            TimeServer[12, 1] = "207.200.81.113";

            TimeServer[13, 0] = "nist1.aol-va.truetime.com";
            TimeServer[13, 1] = "64.236.96.53";

            // Each server is asked on port 13, and the first text it sends is read in one call of
            // up to 60 bytes.
            int _Port = 13;

            string serverip;
            Byte[] recData = new Byte[60];
            int recBytes = 0;
            int socketnumber = 0;
            TcpClient tcpc;
            NetworkStream nts;
            while (socketnumber < 13)
            {
                tcpc = new TcpClient();
                serverip = TimeServer[TimeMod[socketnumber], 1];

                try
                {
                    tcpc.Connect(serverip, _Port);
                    //检查接收数据         
                    nts = tcpc.GetStream();

                    // A single Read is taken as the whole reply. If a server sends nothing,
                    // recBytes is 0 and the loop moves on to the next server.
                    recBytes = nts.Read(recData, 0, recData.Length);
                   
                    tcpc.Close();

                    if (recBytes != 0)
                    {                       
                        break;
                    }
                }
                catch(Exception)
                {
                    //出现错误后尝试下一个服务器
                    tcpc.Close();
                    // Resetting recBytes means that if the last attempt fails, the reply is empty
                    // and the method returns DateTime.MinValue.
                    recBytes = 0;
                }
                socketnumber++;
            }   
            //字符分割指示：用空格分离    
            char[] delimiter = new char[] { ' ' };
            DateTime dt;
            dt = new DateTime();
            string T_Data = System.Text.Encoding.ASCII.GetString(recData, 0, recBytes);

            //返回时间数据     
            if (T_Data == "")
            {
                return DateTime.MinValue;
            }
            else
            {
                //分离字符串
                string[] strArray = T_Data.Split(delimiter);
                // The reply is split on spaces, fields 1 and 2 are parsed as date and time, and
                // the result is shifted by eight hours; for example, a time field of 04:00:00
                // becomes 12:00:00. A parse failure here is not caught and reaches the caller.
                dt = DateTime.Parse(strArray[1] + " " + strArray[2]);
                dt = dt.AddHours(8);

                return dt;
            }
        }
    }
}
