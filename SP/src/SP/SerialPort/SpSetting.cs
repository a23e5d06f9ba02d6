/*
 * Holds the five serial port parameters as a value type, so each assignment copies them. Default
 * builds COM1, 57600 baud, no parity, 8 data bits and one stop bit anew on each read. Empty stays
 * default(SpSetting).
 */
using System.IO.Ports;

namespace SP.SerialPort
{
    public struct SpSetting
    {
        /// <summary>
        /// 串口配置缺省值;
        /// </summary>
        public static readonly SpSetting Empty;
        /// <summary>
        /// 端口名，默认端口
        /// </summary>
        public string PortName;
        /// <summary>
        /// 波特率，默认57600
        /// </summary>
        public int BaudRate;
        /// <summary>
        /// Parity,默认无N
        /// </summary>
        public Parity Parity;
        /// <summary>
        /// 数据位
        /// </summary>
        public int DataBits;
        /// <summary>
        /// 停止位 默认1
        /// </summary>
        public StopBits StopBits;

        public static SpSetting Default
        {
            get
            {
                // All five fields must be assigned before the return, so a field added to the
                // struct must also be set here or this will not compile.
                SpSetting defaultsp;
                defaultsp.PortName = "COM1";
                defaultsp.BaudRate = 57600;
                defaultsp.Parity = Parity.None;
                defaultsp.DataBits = 8;
                defaultsp.StopBits = StopBits.One;
                return defaultsp;
            }
        
        }
  }
}
