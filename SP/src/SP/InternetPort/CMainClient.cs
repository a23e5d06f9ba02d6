/*
 * Sends UDP datagrams to port 60001 on the loopback address from a socket bound to loopback port
 * 10000. That is the same local port number CMainSystemUdpSyn binds. Send errors are swallowed,
 * and Close releases the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SP.InternetPort
{
    public class CMainClient
    {
        private Socket m_socketSend;
        private IPEndPoint endpoint;
        public CMainClient()
        {
            //由前置机IP和后台监听端口构建的IPEndPoint对象
            endpoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"),60001);

            //本软件与前置机的交互端口
            IPEndPoint r_pLocalIpEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 10000);

            m_socketSend = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
            m_socketSend.SendTimeout = 5; //设置发送超时为5ms
            m_socketSend.Bind(r_pLocalIpEndPoint);


        }

       public void SendData(byte[] data)
       {
           try
           {
               // The socket itself is the lock object, so sends from different threads go out one
               // at a time.
               lock (m_socketSend)
               {
                   m_socketSend.SendTo(data, SocketFlags.None, endpoint);
               }

           }
           catch (System.Exception e)
           {
               // A failed or timed-out send only prints a fixed line; the datagram is dropped and
               // the caller is not told.
               Console.WriteLine("SendData!");
           }
       }
       public void Close()
       {
           Console.WriteLine(" CMainClient-->  Close!");
           try
           {
               // Errors from closing are ignored, so calling Close more than once does not throw.
               m_socketSend.Close();
           }
           catch(System.Exception e)
           {
           }
       }
    }
}
