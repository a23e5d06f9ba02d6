/*
 * Wraps one serial port that every instance shares through static fields. Its settings are loaded
 * from SPDataLocal on first use and written back on every SetProperty call. Callers set timeouts
 * while the port is closed, open it, send, then close it. CSPSendBasic sends a list of frames, and
 * each frame needs a single reply byte equal to ResultTrueFlag before the next one is written.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Calculation.SerialPort
{
    public abstract class CSPAbstract : IDisposable
    {
        #region Parameters

        /********** Define Parameters **********/

        // SerialPort Instance
        private static System.IO.Ports.SerialPort m_SP = new System.IO.Ports.SerialPort();

        // SerialPort Setting
        private static SpSetting m_spSetting = SpSetting.Empty;

        /// <summary>
        /// Per-instance flag: it follows only this instance's OpenPort and ClosePort calls, not the
        /// shared port's state.
        /// </summary>
        private Boolean m_bIsFree = true;
        public bool IsFree
        {
            get { return m_bIsFree; }
        }
        #endregion

        #region Contructor

        public CSPAbstract()
        {
            // Every new instance resets the shared port's timeouts to 5000 ms, overriding values
            // set through other instances.
            m_SP.ReadTimeout = 5000;
            m_SP.WriteTimeout = 5000;

            if (m_spSetting.Equals(SpSetting.Empty))
            {
                m_spSetting = SPDataLocal.ReadData();
                SetProperty(m_spSetting.PortName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);
            }
        }

        #endregion

        #region Get/Set Attributes

        /// <summary>
        /// Loads the stored setting on first access, even before any instance exists, and applies
        /// it to the port.
        /// </summary>
        public static SpSetting SpSetting
        {
            get
            {
                if (m_spSetting.Equals(SpSetting.Empty))
                {
                    m_spSetting = SPDataLocal.ReadData();
                    SetProperty(m_spSetting.PortName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);
                }

                return m_spSetting;
            }
        }

        /// <summary>
        /// 获取串口打开状态
        /// </summary>
        public bool IsOpen
        {
            get { return m_SP.IsOpen; }
        }

        #endregion

        #region Terminal Method

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns>True:成功 False:失败</returns>
        public bool OpenPort()
        {
            // Returns true without changing IsFree when the port is already open; any exception
            // from Open, such as a missing or busy port, gives false.
            bool isPortOpen = true;
            if (!m_SP.IsOpen)
            {
                try
                {
                    m_SP.Open();
                    m_bIsFree = false;
                }
                catch (System.Exception)
                {
                    isPortOpen = false;
                }
            }
            return isPortOpen;
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool ClosePort()
        {
            // True only when this call closed an open port; an already closed port gives false.
            bool isColsePort = false;
            try
            {
                if (m_SP.IsOpen)
                {
                    m_SP.Close();
                    isColsePort = true;
                    m_bIsFree = true;
                }
            }
            catch (System.Exception)
            {
            }
            return isColsePort;
        }

        /// <summary>
        /// 设置串口属性
        /// </summary>
        /// <param name="portName">端口名:COM1，COM2..</param>
        /// <param name="baudRate">波特大小:9600,115200.</param>
        /// <param name="parity">奇偶校验:Parity.None;Parity.Mark;Parity.Even</param>
        /// <param name="dataBits">数据位:8,16..</param>
        /// <param name="stopBits">停止位:StopBits.One;StopBits.Two</param>
        /// <returns></returns>
        public static bool SetProperty(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            // The port is closed first because SerialPort rejects a PortName change while open.
            // Any exception, such as an out-of-range baud rate, gives false; assignments made
            // before it stay on the port, while the stored setting is only updated and persisted
            // once all five port assignments succeed.
            bool isFinish = false;
            try
            {
                // Close SerialPort
                if (m_SP.IsOpen)
                {
                    m_SP.Close();
                }

                // Set Property
                m_SP.PortName = portName;
                m_SP.BaudRate = baudRate;
                m_SP.Parity = parity;
                m_SP.DataBits = dataBits;
                m_SP.StopBits = stopBits;

                // Set Default Property
                m_spSetting.PortName = portName;
                m_spSetting.BaudRate = baudRate;
                m_spSetting.Parity = parity;
                m_spSetting.DataBits = dataBits;
                m_spSetting.StopBits = stopBits;

                SPDataLocal.WriteData(m_spSetting);

                isFinish = true;
            }
            catch
            { }
            return isFinish;
        }

        /// <summary>
        /// 设置端口属性,使用默认值
        /// </summary>
        /// <param name="portName">端口名:COM1，COM2..</param>
        /// <returns>设置成功或失败:true/false</returns>
        public static bool SetProperty(string portName)
        {
            // Keeps the stored baud rate, parity, data bits and stop bits and changes only the
            // port name; it still closes an open port and persists the setting.
            bool isFinish = SetProperty(portName, m_spSetting.BaudRate, m_spSetting.Parity, m_spSetting.DataBits, m_spSetting.StopBits);

            if (isFinish)
                m_spSetting.PortName = portName;

            return isFinish;
        }

        /// <summary>
        /// 设置串口读取数据超时时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SetReadTimeout(int time)
        {
            bool retSet = false;
            // Negative values, including the infinite-timeout value -1, are rejected; the timeout
            // changes only while the port is closed, otherwise false is returned.
            if (time < 0) return retSet;
            if (!m_SP.IsOpen)
            {
                m_SP.ReadTimeout = time;
                retSet = true;
            }
            return retSet;
        }

        /// <summary>
        /// 设置串口写入数据超时时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool SetWriteTimeout(int time)
        {
            bool retSet = false;
            if (time < 0) return retSet;
            if (!m_SP.IsOpen)
            {
                m_SP.WriteTimeout = time;
                retSet = true;
            }
            return retSet;
        }

        /// <summary>
        /// 向串口发送数据
        /// </summary>
        /// <param name="data">要发送的字节数组</param>
        /// <returns></returns>
        public bool WritePort(byte[] data)
        {
            bool isSend = false;
            try
            {
                // Only a timeout becomes false; other exceptions, such as writing to a closed
                // port, propagate to the caller.
                m_SP.Write(data, 0, data.Length);
                isSend = true;
            }
            catch (System.TimeoutException)
            {
            }
            return isSend;
        }

        /// <summary>
        /// 读取串口数据
        /// </summary>
        /// <returns>读取的字节整数值，-1为未达到超时时间内未读取到数据</returns>
        protected int ReadByte()
        {
            int retData = -1;
            try
            {
                // Gives 0 to 255 for a received byte and -1 after ReadTimeout ms with no data, so
                // a timeout never equals a byte flag.
                retData = m_SP.ReadByte();
            }
            catch (System.TimeoutException)
            {
            }
            return retData;
        }

        /// <summary>
        /// 清空串口接收和发送缓存区的数据
        /// </summary>
        protected void Clear()
        {
            try
            {
                // Discards pending bytes in both directions only when the port is open; any
                // failure is rethrown as a plain Exception carrying the original text.
                if (m_SP.IsOpen)
                {
                    m_SP.DiscardInBuffer();
                    m_SP.DiscardOutBuffer();
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }

        /// <summary>
        /// 丢弃资源接口
        /// </summary>
        public void Dispose()
        {
            // Only the port is closed: the field is static, so every instance goes on sharing it.
            if (m_SP != null)
            {
                m_SP.Close();
            }
        }
        #endregion
    }

    public class CSPSendBasic : CSPAbstract
    {
        public CSPSendBasic()
            : base()
        {
        }

        /// <summary>
        /// Volatile so that CanelSend called from another thread is seen by the send loop between
        /// frames.
        /// </summary>
        private volatile bool m_CanelSend = false;

        private byte m_ResultTrueFlag = 0xDC;// 220
        public byte ResultTrueFlag
        {
            get { return m_ResultTrueFlag; }
            set { m_ResultTrueFlag = value; }
        }

        /// <summary>
        /// Not compared by SendPort: any reply other than ResultTrueFlag ends a send as a failure.
        /// </summary>
        private byte m_ResultErrorFlag = 0xEF;// 239
        public byte ResultErrorFlag
        {
            get { return m_ResultErrorFlag; }
            set { m_ResultErrorFlag = value; }
        }

        /// <summary>
        /// Returns false for a null list or a closed port. Each frame is written and one reply byte
        /// is read. A write timeout, a read timeout or any byte other than ResultTrueFlag returns
        /// false at once, leaving later frames unsent and the buffers uncleared. For two frames
        /// answered 0xDC then 0xEF, the first is sent and false is returned. Cancelling breaks the
        /// loop and still returns true.
        /// </summary>
        public bool SendPort(System.Collections.Generic.IList<byte[]> datas)
        {
            bool retValue = false;
            if (datas == null)
                return retValue;
            else if (!IsOpen)
                return retValue;
            else
            {
                m_CanelSend = false;
                foreach (byte[] data in datas)
                {
                    if (m_CanelSend)
                    {
                        break;
                    }
                    // A write that times out ends the send with false.
                    if (!WritePort(data))
                    {
                        return retValue;
                    }
                    if (ReadByte() != ResultTrueFlag)
                    {
                        return retValue;
                    }
                }
                retValue = true;
                // Buffers are discarded only on this path, after all frames are sent or a cancel.
                Clear();
            }

            return retValue;
        }
        /// <summary>
        /// Wraps a single frame in a one-element list, so the same acknowledgement rule applies.
        /// </summary>
        public bool SendPort(byte[] data)
        {
            System.Collections.Generic.IList<byte[]> list = new System.Collections.Generic.List<byte[]>();
            list.Add(data);
            return SendPort(list);
        }

        public void CanelSend()
        {
            m_CanelSend = true;

        }
    }
}
