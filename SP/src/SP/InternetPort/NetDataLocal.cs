/*
 * Reads and writes the device list and port kept in the TcpSetting.Default application settings.
 * WriteData replaces the whole list, sets the port and saves both.
 */
using System.Collections.Generic;

namespace SP.InternetPort
{
    public class NetDataLocal
    {
        public static List<string> ReadIPs()
        {
            List<string> IPs= new List<string>();
            for (int i = 0; i < TcpSetting.Default.NetPorts.Count; i++)
            {
                IPs.Add(TcpSetting.Default.NetPorts[i]);
            }
            return IPs;
        }
        public static int ReadPort()
        {
            return TcpSetting.Default.PortNumber;
        }
        public static void WriteData(List<string> IPs,int Port)
        {
            // Clearing first makes the stored list match IPs exactly instead of growing.
            TcpSetting.Default.NetPorts.Clear();
            for (int i = 0; i < IPs.Count; i++)
            {
                TcpSetting.Default.NetPorts.Add(IPs[i]);
            }
            TcpSetting.Default.PortNumber = Port;
            TcpSetting.Default.Save();
        }
    }
}
