/*
 * Builds the byte frames for the device password commands and for two fixed query frames. Each
 * password frame starts with the four header bytes AC BC CC and a command byte. A fixed-length
 * payload copied from the caller's array follows, then a final check byte. That byte comes from
 * SumCheckout.SumCheck over the payload followed by the command byte, passed through
 * NegationAndRotate. The four-argument GetSendData returns the start-time, end-time, board-number
 * and password frames in that order, and the parameterless one returns only the Temporary frame.
 * SearchTime and Temporary use a different 0x55-led header and append the SumCheck result without
 * NegationAndRotate.
 */
using SP;
using SP.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace SP.Protocol
{
    /// <summary>
    /// 设备密码协议类
    /// </summary>
    public static class CDevicePassword_Protocol
    {
        /// <summary>
        /// 点击获取协议
        /// </summary>
        /// <returns></returns>
        public static List<byte[]> GetSendData()
        {
            // Returns a list holding exactly one frame, the output of Temporary.
            List<byte[]> SendData = new List<byte[]>();         
            SendData.Add(Temporary());

            return SendData;
        }

        /// <summary>
        /// 点击获取协议
        /// </summary>
        /// <returns></returns>
        public static List<byte[]> GetSendData(byte[] timeS, byte[] timeE, byte[] data, byte[] pw)
        {
            List<byte[]> SendData = new List<byte[]>();
            // The list order is the build order here: start time, end time, board number,
            // password. timeS, timeE and pw need at least six bytes and data at least eight, or
            // the builders throw IndexOutOfRangeException.
            SendData.Add(PWTimeStart(timeS));
            SendData.Add(PWTimeEnd(timeE));
            SendData.Add(PWBoardNum(data));
            SendData.Add(PWData(pw));

            return SendData;
        }

        #region 密码设置协议

        /// <summary>
        /// 密码时间及数据协议
        /// </summary>
         public static byte[] PWData(byte[] data)
        {
            // Frame layout is AC BC CC 03, six payload bytes, then the check byte, 11 bytes in
            // all. Only data[0] to data[5] are sent, so data must hold at least six bytes.
            List<byte> SendData = new List<byte>();
            SendData.Add(0xAC);
            SendData.Add(0xBC);
            SendData.Add(0xCC);
            SendData.Add(0x03);
            SendData.Add(data[0]);
            SendData.Add(data[1]);
            SendData.Add(data[2]);
            SendData.Add(data[3]);
            SendData.Add(data[4]);
            SendData.Add(data[5]);

            // The check input is every byte of data, not just the six sent, followed by the
            // command byte 0x03; for a six-byte array that is 7 bytes.
            List<byte> SendData1 = new List<byte>();
            for (int i = 0; i < data.Length; i++)
            {
                SendData1.Add(data[i]);
            }

            SendData1.Add(0x03);

            byte[] b = SendData1.ToArray();

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            // The SumCheck result is not sent as is; it goes through NegationAndRotate and only
            // that byte ends the frame.
            SendData.Add(sumCheck.NegationAndRotate(checkData));

            return SendData.ToArray();
        }

        /// <summary>
        /// 密码时间及数据协议
        /// </summary>
        public static byte[] PWTimeStart(byte[] data)
        {
            List<byte> SendData = new List<byte>();
            SendData.Add(0xAC);
            SendData.Add(0xBC);
            SendData.Add(0xCC);
            SendData.Add(0x05);
            SendData.Add(data[0]);
            SendData.Add(data[1]);
            SendData.Add(data[2]);
            SendData.Add(data[3]);
            SendData.Add(data[4]);
            SendData.Add(data[5]);

            // The check input mirrors the payload and then the command byte 0x05, the same order
            // PWData uses; the header bytes are not part of it.
            byte[] b = new byte[7] { data[0], data[1], data[2], data[3], data[4], data[5], 0x05 };

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            SendData.Add(sumCheck.NegationAndRotate(checkData));

            return SendData.ToArray();
        }

        /// <summary>
        /// 密码时间及数据协议
        /// </summary>
        public static byte[] PWTimeEnd(byte[] data)
        {
            List<byte> SendData = new List<byte>();
            SendData.Add(0xAC);
            SendData.Add(0xBC);
            SendData.Add(0xCC);
            SendData.Add(0x04);
            SendData.Add(data[0]);
            SendData.Add(data[1]);
            SendData.Add(data[2]);
            SendData.Add(data[3]);
            SendData.Add(data[4]);
            SendData.Add(data[5]);

            // Same scheme as PWTimeStart with command byte 0x04, also giving an 11-byte frame.
            byte[] b = new byte[7] { data[0], data[1], data[2], data[3], data[4], data[5], 0x04 };

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            SendData.Add(sumCheck.NegationAndRotate(checkData));

            return SendData.ToArray();
        }

        /// <summary>
        /// 密码时间及数据协议
        /// </summary>
        public static byte[] PWBoardNum(byte[] data)
        {
            // The board-number frame carries eight payload bytes instead of six, so it is 13 bytes
            // long and data must hold at least eight.
            List<byte> SendData = new List<byte>();
            SendData.Add(0xAC);
            SendData.Add(0xBC);
            SendData.Add(0xCC);
            SendData.Add(0x06);
            SendData.Add(data[0]);
            SendData.Add(data[1]);
            SendData.Add(data[2]);
            SendData.Add(data[3]);
            SendData.Add(data[4]);
            SendData.Add(data[5]);
            SendData.Add(data[6]);
            SendData.Add(data[7]);

            // The check input is the eight payload bytes followed by 0x06.
            byte[] b = new byte[9] { data[0], data[1], data[2], data[3], data[4], data[5], data[6], data[7], 0x06 };

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            SendData.Add(sumCheck.NegationAndRotate(checkData));

            return SendData.ToArray();
        }
        #endregion

        #region 时间搜索协议
        /// <summary>
        /// 搜索时间发送协议
        /// </summary>
        public static byte[] SearchTime()
        {
            List<byte> SendData = new List<byte>();
            SendData.Add(0x55);
            SendData.Add(0x88);
            SendData.Add(0x99);
            SendData.Add(0xFF);

            // Here the check input is the four header bytes themselves, so the frame is those four
            // bytes plus SumCheck of them, five bytes in total, with no NegationAndRotate step.
            List<byte> SendData1 = new List<byte>();
            SendData1.Add(0x55);
            SendData1.Add(0x88);
            SendData1.Add(0x99);
            SendData1.Add(0xFF);

            byte[] b = SendData1.ToArray();

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            SendData.Add(checkData);

            return SendData.ToArray();
        }

        /// <summary>
        /// Builds a fixed 7-byte frame that takes no input; the parameterless GetSendData wraps it
        /// in a list.
        /// </summary>
        public static byte[] Temporary()
        {
            List<byte> SendData = new List<byte>();
            SendData.Add(0x55);
            SendData.Add(0xC3);
            SendData.Add(0xA1);
            SendData.Add(0x88);
            SendData.Add(0x88);
            SendData.Add(0x88);

            // Only the three trailing 0x88 bytes feed the check; the leading 55 C3 A1 are left
            // out.
            List<byte> SendData1 = new List<byte>();
            SendData1.Add(0x88);
            SendData1.Add(0x88);
            SendData1.Add(0x88);

            byte[] b = SendData1.ToArray();

            SumCheckout sumCheck = new SumCheckout();
            byte checkData = sumCheck.SumCheck(b);
            SendData.Add(checkData);

            return SendData.ToArray();
        }

         #endregion
     }
}
