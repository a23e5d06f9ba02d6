using System;
using System.Collections.Generic;

namespace Calculation.SerialPort
{
    /// <summary>
    /// Tries each serial port in turn with the probe frame and reports whether any port returned
    /// the confirmation byte.
    /// </summary>
    public class CAutoSearch
    {
        private byte[] _sendData;
        private CSPSendBasic m_sp = null;
        public CAutoSearch()
        {
            m_sp = new CSPSendBasic();
            _sendData = new byte[] { 0x55, 0xD1, 0xD2 };
        }

        public bool Send()
        {
            bool returnValue = false;
            // The port kept at the end: the one that answered, else the one set before the search.
            string foundPort = CSPAbstract.SpSetting.PortName;

            string[] ss = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string portName in ss)
            {
                // Changes the port name in the shared static port and also persists it; the kept
                // port is set again after the loop.
                if (CSPAbstract.SetProperty(portName))
                {
                    if (m_sp.IsOpen)
                    {
                        m_sp.ClosePort();
                    }
                    m_sp.ResultTrueFlag = 0xDC;//220
                    // Timeouts can only be set while the port is closed, which is why the port is
                    // closed first.
                    m_sp.SetWriteTimeout(500);
                    m_sp.SetReadTimeout(1000);
                    if (m_sp.OpenPort())
                    {
                        // The loop continues after a success, so later ports still get probed and
                        // the result is true if any port answered.
                        if (m_sp.SendPort(data:_sendData)) { returnValue = true; foundPort = portName; }
                    }

                    m_sp.ClosePort();
                }

            }
            CSPAbstract.SetProperty(foundPort);
            return returnValue;
        }
    }

    class CSP
    {
        private CSPSendBasic _sp = null;
        public CSP()
        {
            _sp = new CSPSendBasic();
        }

        /// <summary>
        /// Opens the shared port, sends each frame in order, needs a confirmation after each one,
        /// and always closes the port again.
        /// </summary>
        public bool Send(System.Collections.Generic.IList<byte[]> data)
        {
            bool returnValue = false;
            try
            {
                // IsFree is tracked per instance, so it reflects only opens and closes made
                // through this object.
                if (!_sp.IsFree)
                {
                    return returnValue;
                }

                // Timeouts can only be set while the port is closed, so they come before OpenPort.
                _sp.SetReadTimeout(3000);
                _sp.SetWriteTimeout(1000);
                //1.open Port
                if (!_sp.OpenPort())
                {
                    return returnValue; ;
                }

                _sp.ResultTrueFlag = 0xDC;//220
                foreach (byte[] item in data)
                {
                    if (!_sp.SendPort(item))
                    {
                        return returnValue;
                    }
                }
                returnValue = true;
            }
            catch (System.Exception )
            {
            }
            finally
            {
                _sp.ClosePort();
            }
            return returnValue;
        }
    }
}
