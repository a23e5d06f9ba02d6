/*
 * Loads and saves the serial port configuration, converting between MainSetting's stored strings
 * and an SpSetting value. ReadData parses each stored string into its typed field. WriteData turns
 * each field back into a string with ToString and then saves. The two round-trip: for example,
 * Parity.None is stored as "None" and parsed back to Parity.None.
 */
using System;
using System.IO.Ports;

namespace SP.SerialPort
{
    public class SPDataLocal
    {
        /// <summary>
        /// 在资源文件中的串口配置信息
        /// </summary>
        /// <returns></returns>
        public static SpSetting ReadData()
        {
            // Default returns a fresh struct copy, so changing sp never alters SpSetting.Default;
            // every field is then overwritten.
            SpSetting sp = SpSetting.Default;
            //端口名，默认端口
            sp.PortName = MainSetting.Default.PortName;
            //波特率
            sp.BaudRate = int.Parse(MainSetting.Default.BaudRate);
            //校验位 ，默认无NON
            string str = MainSetting.Default.Parity;
            // Enum.Parse accepts a member name or a numeric string. An unknown name throws
            // ArgumentException, and int.Parse throws on non-numeric baud rate or data bits;
            // neither is caught here.
            sp.Parity = (Parity)Enum.Parse(typeof(Parity), str);
            sp.DataBits = int.Parse(MainSetting.Default.DataBits);
            ////停止位 默认1
            string str2 = MainSetting.Default.StopBits;
            sp.StopBits = (StopBits)Enum.Parse(typeof(StopBits), str2);
            return sp;
        }
        /// <summary>
        /// 在资源文件中的串口配置信息的写入
        /// </summary>
        /// <param name="sp"></param>
        public static void WriteData(SpSetting sp)
        {
            MainSetting.Default.PortName = sp.PortName;
            MainSetting.Default.BaudRate = sp.BaudRate.ToString();
            MainSetting.Default.Parity = sp.Parity.ToString();
            MainSetting.Default.DataBits = sp.DataBits.ToString();
            MainSetting.Default.StopBits = sp.StopBits.ToString();
            MainSetting.Default.Save();

        }
    }
}
