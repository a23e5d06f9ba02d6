/*
 * Base class for serial access through one static SerialPort and one static SpSetting shared by
 * all instances. The settings are loaded once from SPDataLocal and written back by SetProperty.
 * Instances open and close that same port, set its timeouts, write frames and read replies. The
 * read and write helpers turn timeouts into -1, 0, null or false results instead of exceptions.
 * SetProperty closes the port before changing settings, so callers must reopen it with OpenPort.
 */
using System;
using System.IO.Ports;
using SP.SerialPort;
using System.Threading;

namespace SP.SerialPort
{
    /// <summary>
    /// 串口操作
    /// </summary>
    public abstract class CSPAbstract : IDisposable
    {
        /// <summary>
        /// 串口对象
        /// </summary>
        static System.IO.Ports.SerialPort m_SP = new System.IO.Ports.SerialPort();
        /// <summary>
        /// 串口值
        /// </summary>
        static SpSetting m_spSetting = SpSetting.Empty;
        /// <summary>
        /// 是否空闲
        /// </summary>
        bool m_bIsFree = true;
        /// <summary>
        /// 串口参数
        /// </summary>
        public static SpSetting SpSetting
        {
            get
            {
                // On first read this loads the stored settings and applies them to the port.
                if (m_spSetting.Equals(SpSetting.Empty))
                {
                    m_spSetting = SPDataLocal.ReadData();
                    SetProperty(m_spSetting.PortName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);
                }
                return m_spSetting;
            }
        }
        public bool IsFree
        {
            get { return m_bIsFree; }
        }
        public bool IsOpen
        {
            get { return m_SP.IsOpen; }
        }

        #region 构造函数
        public CSPAbstract()
        {
            // Every new instance resets the shared port's timeouts to 5000 ms, even if another
            // instance changed them.
            m_SP.ReadTimeout = 5000;
            m_SP.WriteTimeout = 5000;
            // Same lazy load as the SpSetting getter, so whichever is reached first loads the
            // settings, once.
            if (m_spSetting.Equals(SpSetting.Empty))
            {
                m_spSetting = SPDataLocal.ReadData();
                SetProperty(m_spSetting.PortName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);
            }
        }
        #endregion

        #region 打开端口
        /// <summary>
        /// 打开端口
        /// </summary>
        /// <returns></returns>
        public bool OpenPort()
        {
            bool result = true;
            // If the port is already open this returns true without changing this instance's free
            // flag.
            if (!m_SP.IsOpen)
            {
                try
                {
                    m_SP.Open();
                    // m_bIsFree belongs to each instance while the port is shared, so another
                    // instance can still report free while this one has the port open.
                    m_bIsFree = false;
                }
                catch (Exception ex)
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion
        #region 关闭串口
        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool ClosePort()
        {
            bool result = false;
            try
            {
                // Returns false when the port was already closed; only an actual close marks the
                // instance free again.
                if (m_SP.IsOpen)
                {
                    m_SP.Close();
                    result = true;
                    m_bIsFree = true;
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }
        #endregion
        #region 设置串口属性
        /// <summary>
        /// 设置串口属性
        /// </summary>
        /// <returns></returns>
        public static bool SetProperty(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            bool result = false;
            try
            {
                // The port is closed first because SerialPort does not accept a new PortName while
                // open, so callers must reopen it.
                if (m_SP.IsOpen)
                {
                    m_SP.Close();
                }
                m_SP.PortName = portName;
                m_SP.BaudRate = baudRate;
                m_SP.Parity = parity;
                m_SP.DataBits = dataBits;
                m_SP.StopBits = stopBits;

                m_spSetting.PortName = portName;
                m_spSetting.BaudRate = baudRate;
                m_spSetting.Parity = parity;
                m_spSetting.DataBits = dataBits;
                m_spSetting.StopBits = stopBits;
                // Every successful call stores the settings. An exception returns false, possibly
                // after some properties were already applied.
                SPDataLocal.WriteData(m_spSetting);
                result = true;
            }
            catch
            {

            }
            return result;
        }
        /// <summary>
        /// 改变串口号
        /// </summary>
        /// <returns></returns>
        public static bool SetProperty(string portName)
        {
            // Keeps the current baud rate, parity, data bits and stop bits and changes only the
            // port name.
            bool result = SetProperty(portName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);
            if (result)
                m_spSetting.PortName = portName;
            return result;
        }
        #endregion
        #region 设置读取超时时间
        /// <summary>
        /// 设置读取超时时间
        /// </summary>
        /// <param name="time">超时时间（毫秒）</param>
        /// <returns></returns>
        public bool SetReadTimeout(int time)
        {
            bool result = false;
            // Negative values are rejected, including SerialPort.InfiniteTimeout (-1). A closed
            // port also returns false, with nothing changed.
            if (time < 0)
                return result;
           
            if (m_SP.IsOpen)
            {
                m_SP.ReadTimeout = time;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// 设置写入超时时间
        /// </summary>
        /// <param name="time">超时时间（毫秒）</param>
        /// <returns></returns>
        public bool SetWriteTimeout(int time)
        {
            bool result = false;
            if (time < 0)
                return result;
           
            if (m_SP.IsOpen)
            {
                m_SP.WriteTimeout = time;
                result = true;
            }
            return result;
        }
        #endregion
        #region 向串口发送
        /// <summary>
        /// 向串口发送
        /// </summary>
        /// <param name="data">byte数据</param>
        /// <returns></returns>
        public bool WritePort(byte[] data)
        {
            bool result = false;
            try
            {
                // Only TimeoutException becomes false; other exceptions, such as writing to a
                // closed port, reach the caller.
                m_SP.Write(data, 0, data.Length);
                result = true;
            }
            catch (TimeoutException ex)
            {
            }
            return result;
        }
        #endregion
        #region 读取串口数据
        /// <summary>
        /// 读取串口数据
        /// </summary>
        /// <returns></returns>
        protected int ReadByte()
        {
            int result = -1;
            try
            {
                // -1 means the read timed out.
                result = m_SP.ReadByte();
            }
            catch (TimeoutException ex)
            {
            }
           
            return result;
        }
        /// <summary>
        /// 读取串口中所有数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        protected int ReadData(byte[] data)
        {
            int result = 0;
            try
            {
                int len = 0;
                int t = 0;

                // Polls up to 10 times, 10 ms apart, and stops at the first pass that finds bytes;
                // with nothing waiting it returns 0 after about 100 ms. All waiting bytes are
                // copied into data from index 0, so data must be at least as long as whatever has
                // arrived.
                do
                {
                    len = m_SP.BytesToRead;
                    result = m_SP.Read(data, 0, len);
                    System.Threading.Thread.Sleep(10); 
                    t++;
                    
                } while ((len == 0)&&(t<10));
            }
            catch (TimeoutException ex)
            {
            }
            return result;
        }
        protected int ReadAck(byte[] data)
        {
            int result = 0;
            try
            {
                System.Threading.Thread.Sleep(10);
                // Needs three bytes within the read timeout; the return value counts the bytes
                // that arrived before a timeout. data must hold at least three bytes.
                for (int i = 0; i < 3; i++)
                {
                    data[i] = (byte)m_SP.ReadByte();
                    result++;
                }
            
            }
            catch (TimeoutException ex)
            {
            }
            return result;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        protected void Clear()
        {
            try
            {
                if (m_SP.IsOpen)
                {
                    // Drops stale bytes so the next read sees only the reply to the next write. A
                    // closed port is left alone, and errors are rethrown.
                    m_SP.DiscardInBuffer();
                    m_SP.DiscardOutBuffer();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }
        /// <summary>
        /// 读取输出路字符
        /// </summary>
        static byte[] RecieveData = new byte[0];
        #region 读取接受到的数据
        private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int number = m_SP.BytesToRead;  //数据长度
            byte[] flag = new byte[number];
            m_SP.Read(flag, 0, number); //读取缓冲区中的数据
            // Keeps only the latest chunk, replacing the previous one.
            RecieveData = flag;
        }
        #endregion
        #endregion
        /// <summary>
        /// 避免托管、非托管资源未释放
        /// </summary>
        #region IDisposable 成员
        public void Dispose()
        {
            if (m_SP != null)
            {
                // Closes the shared static port, so disposing one instance affects every other
                // instance.
                m_SP.Close();
            }
        }
        #endregion
        #region 读15位数据
        protected byte[] ReadArry()
        {
            byte[] value = new byte[20];
            int len=-1;
            try
            {
                Thread.Sleep(100);
                // One Read after 100 ms, which returns only what has arrived, so a reply still in
                // transit counts as short.
                len = m_SP.Read(value, 0, 20);    
            }
            catch (TimeoutException ex)
            {
            }
            // The reply must be exactly 15 bytes. The first three are dropped and bytes 3 to 14
            // are returned, 12 bytes.
            if (15 != len)
            {
                return null;
            }

            byte[] result = new byte[12];
            for (int index = 0; index < 12; index++)
            {
                result[index] = value[index + 3];
            }

            return result;
        }
        #endregion
        #region 读nlen数据 除去55 dd 长度位 其它都是数据
        protected byte[] ReadData(int nLen)
        {
            byte[] value = new byte[nLen];
            int len = -1;
            try
            {
                Thread.Sleep(500);
                // After a 500 ms wait, one Read must return exactly nLen bytes; fewer bytes or a
                // timeout gives null.
                len = m_SP.Read(value, 0, nLen);
            }
            catch (TimeoutException ex)
            {
            }
            if (nLen != len)
            {
                return null;
            }

            return value;
        }
        #endregion
    }
}
