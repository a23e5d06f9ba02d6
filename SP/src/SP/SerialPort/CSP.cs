/*
 * Sends a list of frames over the shared serial port, each needing an accepted reply, then closes
 * the port. Send opens the port, sets read and write timeouts and the success flag 0xDC, and stops
 * at the first frame that fails.
 */
using System;
using System.Collections.Generic;
using SP.SerialPort;

namespace SP.SerialPort
{
    class CSP
    {
        private CSPSendBasic _sp = null;
        public CSP()
        {
            _sp = new CSPSendBasic();
        }
        #region 发送字节
        /// <summary>
        /// 发送字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Send(IList<byte[]> data)
        {
            bool result = false;
            try
            {
                // IsFree is this instance's own flag, and it becomes false only after this
                // instance's own OpenPort has succeeded.
                if (_sp.IsFree == false)
                {
                    return result;
                }
                if (!this._sp.OpenPort())
                {
                    return result;
                }
                _sp.SetReadTimeout(3000);
                _sp.SetWriteTimeout(1000);
                _sp.ResultTrueFlag = 0xdc;
                foreach (var item in data)
                {
                    // Each frame goes through SendPort(byte[]), which sends it as a one-item list.
                    if (!_sp.SendPort(item))
                    {
                        return result;
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs on every exit, including the early returns, so the shared port is always
                // closed afterwards.
                this._sp.ClosePort();
            }
            return result;
        }
        #endregion
    }
}
