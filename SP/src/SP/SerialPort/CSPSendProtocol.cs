/*
 * Sends protocol frames to a device over either a serial port or a TCP link and reports whether
 * the exchange worked. One CSPSendBasic and one TCPReciver are created together and reused across
 * calls. The send entry points choose between them with CConstant.SPorNet, where 0 means serial.
 * Each serial method checks IsFree, opens the port, sets timeouts, exchanges data and closes the
 * port in finally, so the port is released on success, on early return and on exception. The
 * exchange methods catch exceptions and report failure through the return value instead: false,
 * -1, an empty array or null.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using BelreDor.DAL.UI;
using SP.InternetPort;



namespace SP.SerialPort
{
    public class CSPSendProtocol
    {
        /// <summary>
        /// Serial transport reused by every serial method; it is opened and closed within each call
        /// rather than held open between calls.
        /// </summary>
        private CSPSendBasic m_sp = null;
        /// <summary>
        /// Network transport used by NetSend and GetMainType_net; NetSend closes it after every
        /// send.
        /// </summary>
        private SP.InternetPort.TCPReciver m_net = null;

        public CSPSendProtocol()
        {
           m_sp = new CSPSendBasic();

            m_net = new SP.InternetPort.TCPReciver();
        }

         /// <summary>
        /// 主要数据的发送，接收，返回布尔量Ture为正确,仅发协议
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool send(List<byte[]> data)
        {
            bool b = false;
            // A value of 0 routes to the serial port; any other value goes to the network, so an
            // unexpected setting is treated as network.
            if (CConstant.SPorNet == 0)
            {

                b = SPSend(data);
            }
            else
            {
                b = NetSend(data);
            }
            return b;     
        }

        public bool SPSend(List<byte[]> data)
        {
            bool b = false;
            try
            {
                // A busy port returns false without opening it, but the finally block still runs
                // ClosePort on this early return.
                if (!m_sp.IsFree)
                    return b;

                if (!m_sp.OpenPort())
                    return b;

                // These 500 ms timeouts limit how long a silent device can block this call.
                m_sp.SetReadTimeout(500);
                m_sp.SetWriteTimeout(500);
                m_sp.ResultTrueFlag = 220;

                if (!m_sp.SendPort(data))
                {
                    return b;
                }

                // Reached only when SendPort reports success; an early return or any exception
                // leaves b false.
                b = true;

            }
            catch(Exception ex)
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return b;
        
        }

        public bool NetSend(List<byte[]> data)
        {
            bool b = false;

            try
            {
                // Network timeouts are 3000 ms, six times the serial 500 ms.
                m_net.setSendTimeout(3000);
                m_net.setReceiveTimeout(3000);
                if (!m_net.SendData(data))
                {
                    b = false;
                    return b;
                }
                else
                {
                    b = true;
                }
            }
            catch(Exception ex)
            {
                b = false;
            }
            finally
            {
                // Runs after failed sends and exceptions too, so the connection is never left open
                // by this method.
                m_net.Close();
            }
            return b;
         
        }
       

        /// <summary>
        /// 副激磁的参数发送，为了速度更快所需要协议转换时间短
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool send_C5(List<byte[]> data)
        {
            bool b = false;
            if (CConstant.SPorNet == 0)
            {

                b = SPSend_C5(data);
            }
            else
            {
                // There is no separate network variant for this fast path; it uses the same
                // NetSend as send.
                b = NetSend(data);
            }
            return b;     
        }

        public bool SPSend_C5(List<byte[]> data)
        {
            bool b = false;
            try
            {
                if (!m_sp.IsFree)
                    return b;

                if (!m_sp.OpenPort())
                    return b;

                m_sp.SetReadTimeout(500);
                m_sp.SetWriteTimeout(500);
                m_sp.ResultTrueFlag = 220;

                // SendPortNew replaces SendPort; otherwise this method matches SPSend step for
                // step.
                if (!m_sp.SendPortNew(data))
                {
                    return b;
                }

                b = true;

            }
            catch(Exception ex)
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return b;
        
        }

        /// <summary>
        /// 发送上位机带来的协议数据，取返回值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] NewSend(byte[] data,string portname)
        {
            // Starts as an empty array, so a busy port, a failed open or an exception returns zero
            // bytes rather than null, unlike sendTime.
            byte[] b = new byte[0];
            try
            {
                // The port name is applied before IsFree and OpenPort, so those calls come after
                // the name change.
                CSPAbstract.SetProperty(portname);

                if (!m_sp.IsFree)
                    return b;

                if (!m_sp.OpenPort())
                    return b;

                // These 5000 ms timeouts are ten times those of the other serial sends, giving the
                // reply more time.
                m_sp.SetReadTimeout(5000);
                m_sp.SetWriteTimeout(5000);
                m_sp.ResultTrueFlag = 220;

                // The single frame is wrapped in a list because SendData takes a List<byte[]>; its
                // reply is returned unchanged.
                List<byte[]> list = new List<byte[]>();
                list.Add(data);

                b = m_sp.SendData(list);
              
            }
            catch(Exception ex)
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return b;
        
        }

        /// <summary>
        /// 多个传感器时候的选择
        /// </summary>
        /// <param name="data"></param>
        /// <param name="portname"></param>
        /// <returns></returns>
        public bool SPSend_Serials(List<byte[]> data,string portname)
        {
            // Works like SPSend, except that portname is passed to CSPAbstract.SetProperty first
            // to pick the port.
            bool b = false;
            try
            {
                CSPAbstract.SetProperty(portname);

                if (!m_sp.IsFree)
                    return b;

                if (!m_sp.OpenPort())
                    return b;

                m_sp.SetReadTimeout(500);
                m_sp.SetWriteTimeout(500);
                m_sp.ResultTrueFlag = 220;

                if (!m_sp.SendPort(data))
                {
                    return b;
                }

                b = true;

            }
            catch (Exception ex)
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return b;        
        
        }

        /// <summary>
        /// 设定时间间隔
        /// </summary>
        /// <param name="time"></param>
        public void SetSleepTime(int time)
        {
            // Both transports get the same value, so the interval applies to whichever path send
            // takes later.
            m_sp.SetSleepTime = time;
            m_net.SetSleepTime = time;
        }

        /// <summary>
        /// 获取主传感器型号，如果是通讯错误返回-1，主探测器的传感器的握手，返回的字节为D3D3D3
        /// </summary>
        /// <returns></returns>
        public int GetMainType()
        {
            int type = 0;
            try
            {
                if (!m_sp.IsFree)
                    return -1;

                if (!m_sp.OpenPort())
                    return -1;

                m_sp.SetReadTimeout(500);
                m_sp.SetWriteTimeout(500);

                byte[] datahand = new byte[] { 0x55, 0xD1, 0xD3 };
                List<byte[]> listini = new List<byte[]>();
                // The length of check is whatever SendData returns. If the reply has fewer than 3
                // bytes, indexing it throws and leads to the result -1.

                listini.Add(datahand);
                byte[] check = m_sp.SendData(listini);

                // A third reply byte of 0x90 triggers a second handshake with the last request
                // byte changed to 0xD2; otherwise the first reply is classified directly.
                if (0x90 == check[2])
                {
                    listini.Clear();
                    // This changes the same array that was already in listini, which is cleared
                    // first so that only one frame is sent.
                    datahand[2] = 0xD2;
                    listini.Add(datahand);
                    check = m_sp.SendData(listini);

                    // 55 DD C5 gives 0xC5 (197); 55 DD with any other third byte gives 0; anything
                    // else gives -1. For example, a reply of 55 DD 01 gives 0.
                    if (0x55 == check[0] && 0xDD == check[1] && 0xC5 == check[2])
                        type = 0xC5;
                    else if (0x55 == check[0] && 0xDD == check[1])
                        type = 0;
                    else
                        type = -1;
                }
                else if (0x55 == check[0] && 0xDD == check[1] && 0xC5 == check[2])
                    type = 0xC5;
                else if (0x55 == check[0] && 0xDD == check[1])
                    type = 0;
                else
                    type = -1;
            }
            catch (Exception ex)
            {
                type = -1;
            }
            finally
            {
                m_sp.ClosePort();
            }
            return type;
        }

        /// <summary>
        /// 获取主传感器型号，如果是通讯错误返回-1，主探测器的传感器的握手，返回的字节为D3D3D3
        /// </summary>
        /// <returns></returns>
        public int GetMainType_net()
        {
            int type = 0;
            try
            {


                // These 500 ms timeouts match the serial handshake, not NetSend's 3000 ms.
                m_net.setReceiveTimeout(500);
                m_net.setSendTimeout(500);
                List<byte> List = new List<byte>();
                #region
                List.Add(0x55); List.Add(0xD1); List.Add(0xD3);
                // A first answer of 0xC5 ends the probe; any other value falls through to a second
                // handshake with 0xD2 as the last byte.
                if (m_net.ShakeHand(List.ToArray()) == 0xC5)
                {
                    type = 0xC5; return type;
                }
              
                List[2] = 0xD2;
                // The value ShakeHand returns for the second request is returned as the type with
                // no further classification, unlike the serial version.
                type = m_net.ShakeHand(List.ToArray());
                #endregion
            }
            catch
            {
                // Here any exception gives -1, as in the serial version.
                type = -1;
                return type;
            }
            return type;
         
        }

        /// <summary>
        /// 发送时间return null表示异常
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] sendTime(byte[] data)
        {
            // Failure is signalled by null rather than an empty array, so callers must check for
            // null; an exception from SendPortByte also leaves null.
            byte[] b = null;
            try
            {
                if (!m_sp.IsFree)
                {
                    b = null;
                    return b;
                }
                if (!m_sp.OpenPort())
                {
                    b = null;
                    return b;
                }

                m_sp.SetReadTimeout(500);
                m_sp.SetWriteTimeout(500);
                m_sp.ResultTrueFlag = 220;

                b = m_sp.SendPortByte(data);


            }
            catch (Exception ex)
            {
            }
            finally
            {
                m_sp.ClosePort();
            }
            return b;
        }
    }
}
