/*
 * Looks for a controller by sending a 3-byte search frame. Send picks the serial or network path
 * from CConstant.SPorNet. SpSend tries every serial port name the system reports, reconfiguring
 * the shared port in CSPAbstract for each. It stops at the first port with an accepted reply and
 * leaves that port name in the stored settings.
 */
using System.IO.Ports;
using SP.Protocol;
using BelreDor.DAL.UI;
using SP.InternetPort;
using System.Threading;

namespace SP.SerialPort
{
    public class CAutoSearch
    {
        private byte[] _sendData;
        private CSPSendBasic m_sp = null;
        private CSearchIP m_net = null;
        public CAutoSearch()
        {
            m_sp = new CSPSendBasic();
            _sendData = new byte[] { 0x55, 0xD1, 0xD2 };
        }
        #region 发送搜索命令
        public bool Send()
        { 
            bool result = false;
            // The serial path runs only when SPorNet is 0; any other value returns false.
            if (CConstant.SPorNet == 0)
            {
                result = SpSend();
            }
            else
            { 
            }
            return result;
        }
        #endregion
        #region 串口发送
        public bool SpSend()
        {
            bool result = false;
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (var item in ports)
            {
                // SetProperty also saves the settings, so when no port replies, the last port
                // tried stays stored.
                if (CSPAbstract.SetProperty(item))
                {
                    if (m_sp.IsOpen)
                    {
                        m_sp.ClosePort();
                    }
                    // The timeouts are set after OpenPort because SetWriteTimeout and
                    // SetReadTimeout do nothing on a closed port.
                    m_sp.ResultTrueFlag = 0xdc;
                    if (m_sp.OpenPort())
                    {
                        m_sp.SetWriteTimeout(500);
                        m_sp.SetReadTimeout(1000);
                        if (m_sp.SendPort(_sendData))
                        {
                            m_sp.ClosePort();
                            return result = true;
                        }
                    }
                    m_sp.ClosePort();
                }
                
            }
            return result;
            
        }
        #endregion
        #region 网口发送
        public bool NetSend()
        {
            m_net = new CSearchIP();
            bool result = false;
            try
            {
                m_net.ISContinue = true;
                // CSearchIP.GetIP runs on its own thread for about 4 seconds, then is stopped
                // through ISContinue and Close. The thread is not joined, and the method returns
                // false either way.
                Thread th = new Thread(new ThreadStart(m_net.GetIP));
                th.Start();
                Thread.Sleep(4000);
                m_net.ISContinue = false;
                m_net.Close();
            }
            catch
            {
                m_net.Close();
            }
            return result;

        }
        #endregion
    }
}
