/*
 * Receives UDP datagrams in two ways. CMainSystemUdpSyn binds port 10000 on every local address
 * and returns at most one datagram per ReceiveData call, waiting up to 10 ms. CMainSystemUdpAsyn,
 * once StartListen is called, runs a background thread that binds port 8080. That thread raises
 * MessageArrived for each datagram with the sender's address, or with nulls whenever a receive
 * throws. StopLisen clears m_bRun and closes the socket to end that loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SP.InternetPort
{
    public class CMainSystemUdpSyn
    {
        public Socket m_cReceiveUdpClient;

        public CMainSystemUdpSyn()
        {
            IPEndPoint r_pLocalIpEndPoint = new IPEndPoint(IPAddress.Any, 10000);
            m_cReceiveUdpClient = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
            
            //设置与该套接字关联的默认超时值
            m_cReceiveUdpClient.ReceiveTimeout = 10;
            m_cReceiveUdpClient.SendTimeout = 5;
            m_cReceiveUdpClient.Bind(r_pLocalIpEndPoint);
        }

        public byte[] ReceiveData()
        {
            // A new 128-byte buffer is returned whole on every path, because the received length
            // is not passed back; after a timeout the caller gets the buffer unfilled, so a
            // timeout and a datagram of zeros look alike.
            byte[] receiveBytes = new byte[128];
            try
            {
                IPEndPoint iep = new IPEndPoint(IPAddress.Any, 0);
                EndPoint ep = iep;
                int l_nLength = m_cReceiveUdpClient.ReceiveFrom(receiveBytes,ref ep);

                return receiveBytes;
            }
            catch (Exception e)
            {
                return receiveBytes;
            }
        }
        public void StopReceive()
        {
            m_cReceiveUdpClient.Close();
        }
    }
    /// <summary>
    /// Background UDP listener on port 8080 that raises MessageArrived for each datagram with the
    /// sender's IP, with null on a receive error.
    /// </summary>
    public class CMainSystemUdpAsyn
    {
        public delegate void MessageHandler(byte[] data, string strIP);
        private MessageHandler Message;
        public Socket m_cReceiveUdpClient;
        private int m_nPort;
        public bool m_bRun;

        //处理消息接收事件
        public event MessageHandler MessageArrived
        {
            // Subscribing uses a compare-and-swap loop: if another thread changed Message between
            // the read and the swap, the combine is redone on the new value, so no handler is lost
            // and no lock is taken. Removal below retries the same way.
            add
            {
                MessageHandler d, prev;
                do
                {
                    prev = Message;
                    d = (MessageHandler)Delegate.Combine(prev, value);
                } while (Interlocked.CompareExchange(ref Message, d, prev) != prev);

            }

            remove
            {
                MessageHandler d, prev;
                do
                {
                    prev = Message;
                    d = (MessageHandler)Delegate.Remove(prev,value);
                } while (Interlocked.CompareExchange(ref Message, d, prev) != prev);
            }
        }
        //获取或设置本机Ip
        private IPAddress myIP;
        public IPAddress MyIPAddress
        {
            get
            {
                return myIP;
            }
            set
            {
                myIP = value;

            }
        }

        /// <summary>
        /// Takes the first IPv4 address the host name resolves to; MyIPAddress stays null if there
        /// is none.
        /// </summary>
        public CMainSystemUdpAsyn()
        {
            m_nPort = 8080;
            IPAddress[] IPs = Dns.GetHostAddresses(Dns.GetHostName());//获取本机所有IP
            foreach (IPAddress IP in IPs)
            {
                if (IP.AddressFamily == AddressFamily.InterNetwork) //IP4
                {
                    MyIPAddress = IP; break;
                }
            }
        }

        public bool StartListen()
        {

            // A second call while running returns false and starts no new thread; the flag is set
            // before the thread starts, so the loop sees it true.
            if (m_bRun)
            {
                return false;
            }
            m_bRun = true;
            
            Thread receiveThread = new Thread(ReceiveData);
            receiveThread.IsBackground = true;
            receiveThread.Start();
            return true;
        }

        /// <summary>
        /// The socket is created on the listening thread, so m_cReceiveUdpClient stays null until
        /// that thread reaches this point.
        /// </summary>
        private void ReceiveData()
        {
            try
            {
                byte[] receiveBytes = new byte[2048];

                IPEndPoint ip = new IPEndPoint(IPAddress.Any, 8080);
                m_cReceiveUdpClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                // With a 10 ms timeout, ReceiveFrom throws whenever nothing arrives in time, so
                // while idle handlers get a (null, null) call roughly every 10 ms and must accept
                // it.
                m_cReceiveUdpClient.ReceiveTimeout = 10;
                m_cReceiveUdpClient.Bind(ip);
                Console.WriteLine("This is a Server, host name is {0}",Dns.GetHostName());
                Console.WriteLine("Waiting for a client");

                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                EndPoint sep = sender;

                while (m_bRun)
                {
                    try
                    {
                        int recv = m_cReceiveUdpClient.ReceiveFrom(receiveBytes, ref sep);
                        // The same 2048-byte array is handed over every time, without the received
                        // count, so bytes past the current datagram keep earlier contents; a
                        // handler that keeps data must copy it. Message is invoked directly, so a
                        // handler is expected to be attached before StartListen.
                        this.Message(receiveBytes, ((IPEndPoint)sep).Address.ToString());

                    }
                    catch (SocketException e_Socket)
                    {
                        Message(null, null);
                    }
                    catch (System.Exception e)
                    {
                        Message(null, null);
                    }
                }
            }
            catch (SocketException e_Socket)
            {
                // Reached when setup before the loop throws a SocketException: handlers get a
                // 1024-byte buffer whose first five bytes are 0x55 and next five 0xAA, with a null
                // address, and the thread ends.
                byte[] sois = new byte[1024];
                for (int i = 0; i < 5; i++)
                    sois[i] = 0x55;
                for (int i = 5; i < 10; i++)
                    sois[i] = 0xaa;
                Message(sois, null);
            }
        }
        public void StopLisen()
        {
            try
            {
                // With the flag cleared first, a receive that closing the socket interrupts may
                // give one last (null, null) call, after which the loop sees the flag and stops.
                m_bRun = false;
                
                m_cReceiveUdpClient.Close();
            }
            catch (System.Exception e)
            {
            }
        }
        }

}
