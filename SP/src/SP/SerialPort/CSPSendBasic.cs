/*
 * Sends command frames on the shared serial port and checks the leading bytes of each reply. The
 * SendPort and SendPortNew variants write one frame at a time and clear the buffers before each
 * write. They accept a reply starting 0x55 0xDD or with m_ResultTrueFlag, and return false at the
 * first failed write or rejected reply. SendData and SendPortByte return raw reply bytes instead,
 * and ReadMainMem reads device memory with a checked request and reply. CanelSend sets a volatile
 * flag so another thread can stop a send loop between frames.
 */
using System;
using System.Collections.Generic;
using System.Threading;


namespace SP.SerialPort
{
    /// <summary>
    /// 固件升级串口，系统控制串口
    /// </summary>
    class CSPSendBasic : CSPAbstract
    {
        /// <summary>
        /// 发送信息成功标识位(正常应答位)
        /// </summary>
        byte m_ResultTrueFlag = 0xDC;
        /// <summary>
        /// Callers set this before sending; CAutoSearch and CSP use 0xDC.
        /// </summary>
        public byte ResultTrueFlag
        {
            get { return m_ResultTrueFlag; }
            set { m_ResultTrueFlag = value; }
        }

        /// <summary>
        /// 发送信息失败标识位（异常应答位）
        /// </summary>
        byte m_ResultErrorFlag = 0xEF;
        public byte ResultErrorFlag
        {
            get { return m_ResultErrorFlag; }
            set { m_ResultErrorFlag = value; }
        }
        /// <summary>
        /// 发送信息失败标识位（控制是否可以结束发送）
        /// </summary>
        volatile bool m_CanelSend = false;


        #region sleep tim
        /// <summary>
        /// Pause in ms after each accepted frame, 0 unless set.
        /// </summary>
        int m_SleepTime = 0;
        public int SetSleepTime
        {
            get { return m_SleepTime; }
            set { m_SleepTime = value; }
        }
        #endregion

        #region 命令和数据分离
        /// <summary>
        /// A frame passes when the reply starts with the success flag or with 55 DD. A write that
        /// fails ends the send with false.
        /// </summary>
        public bool SendPort(IList<byte[]> datas)
        {
            bool result = false;
            if (datas == null || datas.Count == 0)
                return false;
            if (!IsOpen)
                return result;
            // The flag is reset here, so a CanelSend before the call has no effect; it must come
            // from another thread while frames are going out.
            m_CanelSend = false;

            foreach (byte[] send in datas)
            {
                if (m_CanelSend)
                {
                    // Stopping early still reaches result = true, so a cancelled send reports
                    // success.
                    break;
                }
                // Clearing before each write drops leftover reply bytes, since only one or two
                // reply bytes are read per frame.
                Clear();
                if (WritePort(send))
                {
                    // A timeout gives -1, which never equals a flag byte, so no reply means false.
                    int first = ReadByte();
                    if (0x55 == first)
                    {
                        int second = ReadByte();
                        if (second != 0xDD)
                        {
                            return result;
                        }
                    }
                    else if (first != m_ResultTrueFlag)
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }
              
                Thread.Sleep(m_SleepTime);
            }

            result = true;
            Clear();
            return result;
        }
        //新的串口数据发送逻辑
        public bool SendPortNew(IList<byte[]> datas)
        {
            bool result = false;
            if (datas == null || datas.Count == 0)
                return result;
            if (!IsOpen)
                return result;
            m_CanelSend = false;

            foreach (byte[] send in datas)
            {
                if (m_CanelSend)
                {
                    break;
                }
                Clear();
                if (WritePort(send))
                {
                    // Waits 200 ms, then reads all bytes that have arrived into a fresh 4096-byte
                    // buffer. An empty reply fails.
                    Thread.Sleep(200);
                    byte[] value = new byte[4096];
                    if (ReadData(value) == 0)
                    {
                        return result;
                    }
                    // Accepted when the first two bytes are 0x55, 0xDD or the first byte equals
                    // m_ResultTrueFlag. With flag 0xDC, a reply starting 0xDC passes and 0x55,
                    // 0xDE fails.
                    if (!(0x55 == value[0] && 0xDD == value[1]) && m_ResultTrueFlag != value[0])
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }

                Thread.Sleep(m_SleepTime);
            }

            result = true;
            Clear();
            return result;
        }

        /// <summary>
        /// Needs exactly 3 acknowledgement bytes; a failed write gives false. The input buffer is
        /// not cleared after success.
        /// </summary>
        public bool SendPortNew(byte[] datas)
        {
            bool result = false;
            if (datas == null)
                return result;
            if (!IsOpen)
                return result;

            Clear();
            if (WritePort(datas))
            {
                byte[] value = new byte[3];
                if (ReadAck(value) != 3)
                    return result;
                // Only the first two of the three bytes are tested.
                if (!(0x55 == value[0] && 0xDD == value[1]) && m_ResultTrueFlag != value[0])
                {
                    return result;
                }
            }
            else
            {
                return result;
            }

            Thread.Sleep(m_SleepTime);
            result = true;
            return result;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendPort(byte[] data)
        {
            IList<byte[]> datas = new List<byte[]>();
            datas.Add(data);
            // The cancellation and reply rules are those of the list overload.
            return SendPort(datas);
        }
        #endregion

        #region 测试发送接口接收发送都是完整的数据
        public byte[] SendData(IList<byte[]> datas)
        {
            byte[] value = new byte[1024];
            if (datas == null || datas.Count == 0)
                return value;
            if (!IsOpen)
                return value;
            m_CanelSend = false;

            foreach (byte[] send in datas)
            {
                if (m_CanelSend)
                {
                    break;
                }
                // A failed write is skipped without ending the loop. Each reply overwrites value
                // from index 0, so the result holds the last reply laid over longer earlier ones,
                // or all zeros if nothing came. The buffers are not cleared before writes.
                if (WritePort(send))
                {
                    Thread.Sleep(200);
                    ReadData(value);
                }
                Thread.Sleep(m_SleepTime);
            }
            Clear();

            return value;
        }
        #endregion
        #region 取消发送
        /// <summary>
        /// 取消发送
        /// </summary>
        public void CanelSend()
        {
            m_CanelSend = true;
        }
        #endregion
        #region 发送之后是否有数据回传
        /// <summary>
        /// 发送之后是否有数据回传
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public byte[] SendPortByte(byte[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            if (!IsOpen)
            {
                return null;
            }
            m_CanelSend = false;

            if (m_CanelSend)
            {

                return null;
            }
            byte[] result = null;
            if (WritePort(datas))
            {

                // ReadArry gives the 12 middle bytes of a 15-byte reply, or null.
                result = ReadArry();
            }

            Clear();
            return result;
        }

      public bool ReadMainMem(int nAddr, byte[] byData, int nLen)
        {
            // Request layout: 0x55, 0xE0, then the length in bytes 3 and 4 (bits 8 to 10, then the
            // low byte). nAddr bits 24 to 31, 16 to 23 and 8 to 15 go in bytes 6 to 8, and byte 9
            // is 0xFF. Zeros follow up to the check byte at nLen + 10. TxBuff is 1024 bytes, so
            // nLen may be at most 1013.
            byte[] TxBuff = new byte[1024];
            for (int i = 0; i < 1024; i++) TxBuff[i] = 0;
            TxBuff[0] = 0x55;
            TxBuff[1] = 0xe0;
            TxBuff[3] = (byte)((nLen >> 8) & 0x07);
            TxBuff[4] = (byte)((nLen));
            TxBuff[6] = (byte)((nAddr >> 24));
            TxBuff[7] = (byte)((nAddr >> 16));
            TxBuff[8] = (byte)((nAddr >> 8));
            TxBuff[9] = (byte)(0xFF);
            // byte += wraps modulo 256, and the sum covers bytes 2 to nLen + 9, skipping the two
            // leading bytes. For nLen 16, bytes 2 to 25 are summed into byte 26, making a 27-byte
            // frame.
            for (int i = 2; i < nLen + 10; i++)
                TxBuff[nLen + 10] += TxBuff[i];
            int JJ = nLen + 11;
            byte[] TXBuff1 = new byte[JJ];
            Array.Copy(TxBuff, TXBuff1, JJ);

             if (!WritePort(TXBuff1))
                 Thread.Sleep(500);
             // ReadData waits 500 ms and needs the exact byte count in a single read.
             byte[] RxBuff = ReadData(3);
             if (RxBuff == null)
             {
                 return false;
             }
             // Rejected when any of the three bytes differs from 55 DD 80.
             if ((RxBuff[0] != 0x55) || (RxBuff[1] != 0xDD) || (RxBuff[2] != 0x80))
             {
                 return false;
             }
             // The reply has the same length as the request, nLen + 11, and the same check layout.
             int nnLen = nLen + 11;
             RxBuff = ReadData(nnLen);
             if (RxBuff == null)
             {
                 return false;
             }
             byte byCheck = 0;
             for (int i = 2; i < nLen + 10; i++) byCheck += RxBuff[i];
             if (byCheck != RxBuff[nLen + 10]) return false;
             // Data starts at reply byte 10, and byData must hold at least nLen bytes.
             for (int i = 0; i <nLen; i++)
             {
                 byData[i] = RxBuff[i + 10];
             }
             return true;             
             }
          

        #endregion

       
    }
}
