/*
 * Opens TCP connections to the device entries saved by CSearchIP and exchanges prefixed frames
 * with them. The constructor keeps element 0 of CDataChange.GetStringArray for each saved entry,
 * trimmed, and reads the port from settings. SendData with a list reconnects to every device in
 * turn and sends each packet, waiting for a reply. ShakeHand and OpenDevice connect to the first
 * device. The other methods reuse whichever socket SetProperty last created, and success is judged
 * from the reply's first bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using SP.Utilities;

namespace SP.InternetPort
{
    /// <summary>
    /// TCP client for the devices saved by discovery; connects on the configured port.
    /// </summary>
    public class TCPReciver
    {
        private int m_port;
        /// <summary>
        /// Both timeouts start at 0, which a Socket treats as no timeout; the setters only affect
        /// sockets created by later SetProperty calls.
        /// </summary>
        private int ReceiveTimeout;
        private int SendTimeout;
        private Socket TCPsocket = null;
        private IPEndPoint iep = null;
        private List<string> m_ip = null;
        private byte m_ResultTrueFlag = 0xDC;
        /// <summary>
        /// Milliseconds slept after each accepted packet in the list form of SendData.
        /// </summary>
        private int m_SleepTime = 0;
        
        public TCPReciver()
        {
            List<string> IPs = NetDataLocal.ReadIPs();
            m_ip = new List<string>();
            for (int i = 0; i < IPs.Count; i++)
            {
                string IP = CDataChange.GetStringArray(IPs[i])[0].Trim();
                m_ip.Add(IP);
            }
            m_port = NetDataLocal.ReadPort();
        }
        /// <summary>
        /// 返回是否连接成功
        /// </summary>
        public bool IsConnect
        {
            // TCPsocket is null until SetProperty has run, so this is valid only after a
            // connection attempt.
            get { return TCPsocket.Connected; }
        }

        /// <summary>
        /// 连接连接网络前置机
        /// </summary>
        public bool SetProperty(string ip, int port)
        {
            bool isConnect = false;
            try
            {
                // Each call replaces TCPsocket with a newly connected socket and applies the
                // current timeout fields after connecting.
                iep = new IPEndPoint(IPAddress.Parse(ip), port);
                TCPsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                TCPsocket.Connect(iep);
                TCPsocket.ReceiveTimeout = ReceiveTimeout;
                TCPsocket.SendTimeout = SendTimeout;
                isConnect = true;
            }
            catch
            {
                Close();
            }
            return isConnect;
        }
        /// <summary>
        /// 发送数据给前置机
        /// </summary>
        public bool SendData(IList<byte[]> data)
        {
            bool isSuccessful = false;
            // Stays true only while every device so far took all its packets.
            bool isAllSent = true;

            // With two devices, if the first accepts every packet and the second cannot be
            // reached, isAllSent turns false and the call returns false; with no devices or an
            // empty data list the result is false too, since isSuccessful is never set true.
            for (int i = 0; i < m_ip.Count; i++)
            {
                if (!SetProperty(m_ip[i], m_port))
                {
                    isAllSent = false;
                    continue;
                }
                try
                {
                    for (int j = 0; j < data.Count; j++)
                    {
                        List<byte> lbyte = new List<byte> { 0x41, 0x4e, 0x44, 0x01, 0x51, 0x06 };
                        lbyte.AddRange(data[j]);
                        lock (TCPsocket)
                        {
                            TCPsocket.Send(lbyte.ToArray());
                        }

                        byte[] byTemp = new byte[10];
                        int nReadCount = 0;
                        lock (TCPsocket)
                        {
                            nReadCount = TCPsocket.Receive(byTemp);
                            // && binds tighter than ||, so a reply passes if it starts 0x55 0xDD
                            // or if its first byte alone equals m_ResultTrueFlag; the first
                            // rejected packet stops the rest for that device.
                            if (0x55 == byTemp[0] && 0xDD == byTemp[1] || m_ResultTrueFlag == byTemp[0])
                            {
                                isSuccessful = true;
                            }
                            else
                            {
                                isSuccessful = false;
                                break;
                            }
                        }
                        Thread.Sleep(m_SleepTime);
                    }
                }
                catch
                {
                    isSuccessful = false;
                    Close();
                }
                // isSuccessful is not reset between devices, so this fold is what lets a failure
                // on any device fail the whole call.
                isAllSent &= isSuccessful;
            }

            
            return isSuccessful && isAllSent;
        }
        /// <summary>
        /// 主处理器握手，并返回接收卡类型
        /// </summary>
        public int ShakeHand(byte[] handData)
        {
            int cardType = -1;
            // An empty device list throws here, outside the try.
            if(!SetProperty(m_ip[0],m_port))
                return -1;
            
            try
            {
                List<byte> lbyte = new List<byte> { 0x41, 0x4e, 0x44, 0x01, 0x51, 0x06 };
                lbyte.AddRange(handData);
                lock (TCPsocket)
                {
                    TCPsocket.Send(lbyte.ToArray());
                }

                byte[] recData = new byte[10];
                int nReadCount = 0;
                lock (TCPsocket)
                {
                    nReadCount = TCPsocket.Receive(recData);
                    // Gives 0xC5 when the reply starts 0x55 0xDD or its first byte is 0xC5, 0 for
                    // any other reply, and -1 when connecting or the exchange fails.
                    if (0x55 == recData[0] && 0xDD == recData[1] || 0xC5 == recData[0]) 
                    {
                        cardType = 0xC5;
                    }
                    else
                    {
                        cardType= 0;
                    }
                }

            }
            catch
            {
                cardType = -1;
                Close();
            }

            return cardType;
        }

        /// <summary>
        /// Connects to the first saved device; the single-array SendData and ReadMainMem use the
        /// socket this creates.
        /// </summary>
        public bool OpenDevice()
        {
            if (!(SetProperty(m_ip[0], m_port)))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 发送数据给前置机
        /// </summary>
        public bool SendData(byte[] data)
        {
            // Unlike the list form, this does not reconnect and needs the full 0x55 0xDD 0x80
            // reply unless the first byte equals m_ResultTrueFlag.
            bool bret = false;

            List<byte> lbyte = new List<byte> { 0x41, 0x4e, 0x44, 0x01, 0x51, 0x06 };
            for (int i = 0; i < data.Length; i++)
            {
                lbyte.Add(data[i]);
            }

            try
            {
                lock (TCPsocket)
                {
                    TCPsocket.Send(lbyte.ToArray());
                }

                byte[] byTemp = new byte[1024];
                int nReadCount = 0;
                lock (TCPsocket)
                {
                    nReadCount = TCPsocket.Receive(byTemp);
                    if ((byTemp[0] == 0x55 && byTemp[1] == 0xDD && byTemp[2] == 0x80) || byTemp[0] == m_ResultTrueFlag)
                    {
                        bret = true;
                    }
                    else
                    {
                        Trace.WriteLine(byTemp[0].ToString());
                        bret = false;
                    }
                }

            }
            catch
            {
                bret = false;
                Close();
            }

            return bret;
        }
        /// <summary>
        /// 读主处理器寄存器内容
        /// </summary>
        public bool ReadMainMem(int nAddr, byte[] byData, int nLen)
        {
            // Builds the same frame as CTCPOperate.ReadMainMem, but the reply length and checksum
            // are not checked; the result reflects only the acknowledgement.
            byte[] bySendData = new byte[1024];
            for (int i = 0; i < 1024; i++)
                bySendData[i] = 0;
            bySendData[0] = 0x55;
            bySendData[1] = 0xE0;
            bySendData[3] = (byte)((nLen >> 8) & 0x07);
            bySendData[4] = (byte)(nLen);
            bySendData[6] = (byte)(nAddr >> 24);
            bySendData[7] = (byte)(nAddr >> 16);
            bySendData[8] = (byte)(nAddr >> 8);
            bySendData[9] = 0xFF;

            for (int i = 2; i < nLen + 10; i++)
                bySendData[nLen + 10] += bySendData[i];

            int nSend = nLen + 11;
            byte[] bytesSend = new byte[nSend];
            Array.Copy(bySendData, bytesSend, nSend);
            byte[] byRcv = new byte[1024];
            bool bSuccessful = false;

            try
            {
                List<byte> lbyte = new List<byte> { 0x41, 0x4e, 0x44, 0x01, 0x51, 0x06 };
                for (int i = 0; i < bytesSend.Length; i++)
                {
                    lbyte.Add(bytesSend[i]);
                }
                lock (TCPsocket)
                {
                    TCPsocket.Send(lbyte.ToArray());
                }

                byte[] byTemp = new byte[1024];
                int nReadCount = 0, nTotalCount = 0;
                lock (TCPsocket)
                {
                    System.Threading.Thread.Sleep(1500);
                    nReadCount = TCPsocket.Receive(byTemp);
                    Trace.WriteLine(nReadCount.ToString());
                    if (byTemp[0] == 0x55 && byTemp[1] == 0xDD && byTemp[2] == 0x80)
                    {
                        bSuccessful = true;
                    }
                    else
                    {
                        bSuccessful = false;
                    }
                }
                // If the first read returns just the 3 acknowledgement bytes, the data frame is
                // read again into byTemp and the payload starts at 10; otherwise it follows the
                // acknowledgement and the 10-byte header, at 13.
                if (nReadCount == 3)//because the data is too long ,we will read for twice;
                {
                    System.Threading.Thread.Sleep(500);
                    int i = TCPsocket.Receive(byTemp);
                    for (int j = 0; j < nLen; j++)
                    {
                        byData[j] = byTemp[j + 10];
                    }
                }
                else
                {
                    for (int j = 0; j < nLen; j++)
                    {
                        byData[j] = byTemp[j + 13];
                    }
                }
            }
            catch
            {
                bSuccessful = false;
                Close();
            }

            return bSuccessful;
        }

        public void setSendTimeout(int time)
        {
            SendTimeout = time;
        }
        public void setReceiveTimeout(int time)
        {
            ReceiveTimeout = time;
        }
        public byte ResultTrueFlag
        {
            get { return m_ResultTrueFlag; }
            set { m_ResultTrueFlag = value; }
        }
        public int SetSleepTime
        {
            get { return m_SleepTime;}
            set { m_SleepTime = value; }
        }

        public void Close()
        {
            try
            {
                // Disconnect(true) allows the socket to be reused before it is closed; errors,
                // including a null socket, are ignored.
                TCPsocket.Disconnect(true);
                TCPsocket.Close();
            }
            catch
            {
            }
        }

    }
}
