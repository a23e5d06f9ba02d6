/*
 * Talks to a device over one TCP connection opened by OpenDevice. ReadMainMem and WriteMainMem
 * send a six-byte prefix, then a frame of 0x55, a command byte, an 11-bit length, an address, the
 * payload and an additive checksum. A reply starting 0x55 0xDD 0x80 counts as an acknowledgement.
 * ReadReceiveMem and WriteReceiveMem wrap a second, 269-byte frame into a main-memory write at
 * 0x2000. ReadReceiveMem then reads the answer back from a per-port configuration area. An
 * exception during a transfer closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;

namespace SP.InternetPort
{
    public class CTCPOperate
    {

        private string m_strIP;
        private int m_nPort;
        private int ReceiveTimeout;
        private int SendTimeout;
        private Socket TCPsocket = null;
        public CTCPOperate()
        {
            // Both timeouts, in milliseconds, are applied to each new socket in SetProperty.
            ReceiveTimeout = 5000;
            SendTimeout = 5000;
        }
        /// <summary>
        /// The address and port are stored only when the connection succeeds.
        /// </summary>
        public bool OpenDevice(string IP, int port)
        {
            if (!(SetProperty(IP, port)))
            {
                return false;
            }
            m_strIP = IP;
            m_nPort = port;
            return true;
        }

        /// <summary>
        /// Each call creates and connects a fresh socket; on failure it calls Close and returns
        /// false.
        /// </summary>
        public bool SetProperty(string ip, int port)
        {
            bool isConnect = false;
            try
            {
                IPEndPoint endIP = new IPEndPoint(IPAddress.Parse(ip), port);
                TCPsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                TCPsocket.Connect(endIP);
                TCPsocket.ReceiveTimeout = ReceiveTimeout;
                TCPsocket.SendTimeout = SendTimeout;
                isConnect = true;
            }
            catch(Exception ex)
            {
                Close();
            }
            return isConnect;
        }
        public void Close()
        {
            try
            {
                // Errors are ignored, including when no socket has been created yet.
                TCPsocket.Disconnect(false);
                TCPsocket.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// nLen must be at most 1013 so that the checksum index nLen + 10 fits the 1024-byte
        /// buffer; frame building runs before the try, so a larger value throws to the caller.
        /// byData must hold nLen bytes.
        /// </summary>
        public bool ReadMainMem(int nAddr, byte[] byData, int nLen)
        {
            byte[] bySendData = new byte[1024];
            for (int i = 0; i < 1024; i++)
                bySendData[i] = 0;
            bySendData[0] = 0x55;
            bySendData[1] = 0xE0;
            // Byte 3 holds bits 8-10 of the length and byte 4 the low byte, e.g. 269 gives 0x01
            // and 0x0D. Only the upper three bytes of nAddr are sent and byte 9 is fixed at 0xFF,
            // so 0x100 goes out as 00 00 01 FF.
            bySendData[3] = (byte)((nLen >> 8) & 0x07);
            bySendData[4] = (byte)(nLen);
            bySendData[6] = (byte)(nAddr >> 24);
            bySendData[7] = (byte)(nAddr >> 16);
            bySendData[8] = (byte)(nAddr >> 8);
            bySendData[9] = 0xFF;

            // The checksum is the byte sum, wrapping at 256, of bytes 2 through nLen + 9; for a
            // read the nLen payload bytes are zero but still sent.
            for (int i = 2; i < nLen + 10; i++)
                bySendData[nLen + 10] += bySendData[i];

            int nSend = nLen + 11;
            byte[] bytesSend = new byte[nSend];
            Array.Copy(bySendData, bytesSend, nSend);
            byte[] byRcv = new byte[1024];
            bool bSuccessful = false;

            try
            {
                List<byte> lbyte = new List<byte>{0x41,0x4e,0x44,0x01,0x51,0x06};
                for (int i = 0; i < bytesSend.Length;i++ )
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
                    // The 1500 ms pause lets the reply arrive before the single Receive, so each
                    // read takes at least that long.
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
                // When the first read returns only the three acknowledgement bytes, the data frame
                // is read separately and must be exactly nLen + 11 bytes; otherwise the frame is
                // the bytes after the acknowledgement.
                if (nReadCount == 3)//because the data is too long ,we will read for twice;
                {
                    System.Threading.Thread.Sleep(500);
                    nTotalCount = TCPsocket.Receive(byRcv);
                    Trace.WriteLine(nTotalCount.ToString());
                    if (nTotalCount != nLen + 11) bSuccessful = false;
                }
                else
                {
                    nTotalCount = nReadCount - 3;
                    for (int i = 0; i < nTotalCount; i++)
                    {
                        byRcv[i] = byTemp[i + 3];
                    }
                }

                // The reply checksum covers byte 2 up to the one before the last and is compared
                // with the last byte; each check can only turn the result false, and byData is
                // filled from offset 10 in every case.
                byte SumCode = 0;
                for (int i = 2; i < nTotalCount - 1; i++)
                    SumCode += byRcv[i];
                if (SumCode != byRcv[nTotalCount - 1]) bSuccessful = false;

                for (int i = 0; i < nLen; i++)
                {
                    byData[i] = byRcv[i + 10];
                }
            }
            catch
            {
                bSuccessful = false;
                Close();
            }

            return bSuccessful;
        }
        /// <summary>
        /// Same frame as ReadMainMem with data as payload; data must hold nLen bytes. The reply is
        /// read at once with no pause, and only the acknowledgement is checked.
        /// </summary>
        public bool WriteMainMem(int nAddr, byte[] data, int nLen)
        {
            byte[] bySendData = new byte[1024];

            bySendData[0] = 0x55;
            bySendData[1] = 0xC0;
            bySendData[3] = (byte)((nLen >> 8) & 0x07);
            bySendData[4] = (byte)(nLen);
            bySendData[5] = 0x00;
            bySendData[6] = (byte)(nAddr >> 24);
            bySendData[7] = (byte)(nAddr >> 16);
            bySendData[8] = (byte)(nAddr >> 8);
            bySendData[9] = 0xFF;

            for (int i = 0; i < nLen; i++)
            {
                bySendData[10 + i] = data[i];
            }
            for (int i = 2; i < nLen + 10; i++)
                bySendData[nLen + 10] += bySendData[i];


            int nSend = nLen + 11;
            byte[] bytesSend = new byte[nSend];
            Array.Copy(bySendData, bytesSend, nSend);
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
                int nReadCount = 0;
                lock (TCPsocket)
                {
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

            }
            catch
            {
                bSuccessful = false;
                Close();
            }

            return bSuccessful;
        }

        /// <summary>
        /// Packs 128 address/value pairs interleaved from byte 10, so the length is fixed at 256
        /// (0x01, 0x00) and the checksum sits at byte 266.
        /// </summary>
        bool WriteMainReg(byte[] addr, byte[] data)
        {

            byte[] bySendData = new byte[1024];
            for (int i = 0; i < 1024; i++)
                bySendData[i] = 0;
            bySendData[0] = 0x55;
            bySendData[1] = 0xC0;
            bySendData[3] = 0x01;
            bySendData[4] = 0x00;
            bySendData[9] = 0xFF;

            for (int i = 0; i < 128; i++)
            {
                bySendData[10 + i * 2] = addr[i];
                bySendData[10 + i * 2 + 1] = data[i];
            }


            for (int i = 2; i < 266; i++)
                bySendData[266] += bySendData[i];

            int nSend = 267;
            byte[] bytesSend = new byte[nSend];
            Array.Copy(bySendData, bytesSend, nSend);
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
                int nReadCount = 0;
                lock (TCPsocket)
                {
                    System.Threading.Thread.Sleep(500);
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
            }
            catch
            {
                bSuccessful = false;
                Close();
            }

            return bSuccessful;
        }
        /// <summary>
        /// Writes a request for entry nIndex into main memory at 0x2000, then reads 269 bytes from
        /// the configuration area of nMainPort. If their checksum and echoed index match, it copies
        /// 256 data bytes from offset 12 into byData. Up to three attempts are made, each after a
        /// 20 ms pause. An nMainPort outside 0-3 returns false once a write succeeds.
        /// </summary>
        public bool ReadReceiveMem(int nMainPort, int nIndex, int nAddr, byte[] byData)
        {
            //向主接收区缓冲区写数据

            byte[] byWrite = new byte[1024];
            for (int i = 0; i < 1024; i++)
                byWrite[i] = 0;
            byWrite[0] = 0x55;
            byWrite[1] = 0x55;
            byWrite[2] = 0xFA;
            byWrite[3] = 0xE0;

            // nIndex is sent as 9 bits, bit 8 in byte 5 and the low byte in byte 6; e.g. 300
            // (0x12C) gives 0x01 and 0x2C.
            byWrite[5] = (byte)((nIndex >> 8) & 0x01);
            byWrite[6] = (byte)(nIndex);
            byWrite[7] = 0x80;
            byWrite[8] = (byte)(nAddr >> 24);
            byWrite[9] = (byte)(nAddr >> 16);
            byWrite[10] = (byte)(nAddr >> 8);
            byWrite[11] = 0xFF;
            // The inner checksum sums bytes 3 through 267 into byte 268; for a read request the
            // bytes from 12 on are zero.
            for (int i = 3; i < 268; i++)
                byWrite[268] += byWrite[i];

            //写数据结束
            for (int i = 0; i < 3; i++)
            {
                System.Threading.Thread.Sleep(20);
                // The inner frame travels as the payload of WriteMainMem, so the outer frame is
                // 280 bytes plus the prefix.
                if (!WriteMainMem(0x00002000, byWrite, 269))
                    continue;
                //读主配置信息
                int nConfigAddr = 0;
                if (nMainPort == 0) nConfigAddr = 0x100;
                else if (nMainPort == 1) nConfigAddr = 0x300;
                else if (nMainPort == 2) nConfigAddr = 0x500;
                else if (nMainPort == 3) nConfigAddr = 0x700;
                else return false;

                byte[] byReadData = new byte[1024];
                if (!ReadMainMem(nConfigAddr, byReadData, 269)) continue;

                //校验
                byte byCheckSum = 0;
                for (int j = 3; j < 268; j++)
                    byCheckSum += byReadData[j];
                if (byCheckSum != byReadData[268]) continue;
                // The index is rebuilt from the same two bytes it was sent in, so a reply for
                // another entry leads to a retry.
                int nReadIndex = byReadData[6] | ((byReadData[5] & 0x01) << 8);
                if (nIndex != nReadIndex) continue;

                for (int j = 0; j < 256; j++)
                    byData[j] = byReadData[j + 12];

                return true;
            }

            return false;
        }
        /// <summary>
        /// byData must hold 256 bytes, placed from offset 12 of the inner frame, which is then
        /// written to 0x2000 as in ReadReceiveMem.
        /// </summary>
        public bool WriteReceiveMem(int nWriteMode, byte byDisData, int nIndex, int nAddr, bool bFalse, byte[] byData)
        {
            byte[] byWrite = new byte[1024];
            byWrite[0] = 0x55;
            byWrite[1] = 0x55;
            byWrite[2] = 0xFA;
            byWrite[3] = 0xC0;
            if (bFalse)
                byWrite[4] = 0x02;
            // Convert.ToByte checks its range, so a byDisData of 128 or more, shifted past 255,
            // throws OverflowException to the caller.
            byWrite[5] = System.Convert.ToByte(byDisData << 1);

            // In mode 1, bit 0 of byte 5 carries bit 8 of nIndex below byDisData, e.g. byDisData 3
            // and nIndex 0x105 give byte 5 = 0x07 and byte 6 = 0x05; any other mode sets byte 5 to
            // 0x01 and byte 6 to 0xFF, dropping byDisData.
            if (nWriteMode == 1)
            {
                byWrite[5] |= (byte)((nIndex >> 8) & 0x01);
                byWrite[6] = (byte)(nIndex);
            }
            else
            {
                byWrite[5] = 0x01;
                byWrite[6] = 0xFF;
            }

            byWrite[7] = 0x80;
            byWrite[8] = (byte)(nAddr >> 24);
            byWrite[9] = (byte)(nAddr >> 16);
            byWrite[10] = (byte)(nAddr >> 8);
            byWrite[11] = 0xFF;


            for (int i = 0; i < 256; i++)
                byWrite[i + 12] = byData[i];

            for (int i = 3; i < 268; i++)
                byWrite[268] += byWrite[i];

            return WriteMainMem(0x00002000, byWrite, 269);
        }
        /// <summary>
        /// Sends data as given, with no prefix and no reply read; success means Send accepted the
        /// whole array.
        /// </summary>
        public bool SendPalyControl(byte[] data)
        {
            bool bret = true;
            try
            {
                lock (TCPsocket)
                {
                    int nSend = TCPsocket.Send(data);
                    if (nSend != data.Length)
                        bret = false;
                }
            }
            catch
            {
                bret = false;
                Close();
            }
            return bret;

        }
    }
}
