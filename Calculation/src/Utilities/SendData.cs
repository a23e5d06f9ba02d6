/*
 * Builds the byte frames for the hardware and hands them to a serial channel. Set-up frames start
 * AA BB CC, followed by a command code, six payload bytes and a SumCheckout.SumCheck1 checksum.
 * Display frames start with 55 and two more header bytes, carry fields of a Testdata, and end with
 * a plain SumCheckData byte sum. The builders only return arrays; send is the one method that
 * touches the port, through the CSPSendBasic made in the constructor.
 */
using System;
using Calculation.SerialPort;
using System.Windows.Forms;

namespace Calculation.Utilities
{
    public class SendData
    {
        /// <summary>
        /// This serial channel belongs to the instance; each send call opens it and closes it
        /// again.
        /// </summary>
        CSPSendBasic m_sp = null;

        public SendData()
        {
            m_sp = new CSPSendBasic();
        }
        /// <summary>
        /// 设置时间命令
        /// </summary>
        /// <param name="data">时间数据</param>
        /// <returns>返回命令</returns>
        public byte[] TimeSet(DataRestory data)
        {
            Negation neg = new Negation();
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            SetData.Add(0xAA);
            SetData.Add(0xBB);
            SetData.Add(0xCC);
            SetData.Add(0x00);
            // Only the first two time values are inverted and bit-mirrored; the other four go out
            // as given.
            byte time1 = neg.NegationAndRotate(Convert.ToByte(data.TIME1));
            SetData.Add(time1);
            byte time2 = neg.NegationAndRotate(Convert.ToByte(data.TIME2));
            SetData.Add(time2);
            SetData.Add(Convert.ToByte(data.TIME3));
            SetData.Add(Convert.ToByte(data.TIME4));
            SetData.Add(Convert.ToByte(data.TIME5));
            SetData.Add(Convert.ToByte(data.TIME6));
            // The checksum covers the bytes as they appear in the frame, with the first two
            // transformed, plus command code 0. For example, payload values summing to 0x0123 give
            // the checksum 0x3B.
            ushort[] sumData ={ time1, time2, data.TIME3, data.TIME4, data.TIME5, data.TIME6, 0 };
            SetData.Add(sum.SumCheck1(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 设置Key命令
        /// </summary>
        /// <param name="data">Key数据</param>
        /// <returns>返回命令</returns>
        public byte[] KEYSet(DataRestory data)
        {
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            SetData.Add(0xAA);
            SetData.Add(0xBB);
            SetData.Add(0xCC);
            SetData.Add(0x01);
            // Convert.ToByte throws OverflowException for any value that does not fit in a byte,
            // so each key field must be in the range 0 to 255.
            SetData.Add(Convert.ToByte(data.KEY1));
            SetData.Add(Convert.ToByte(data.KEY2));
            SetData.Add(Convert.ToByte(data.KEY3));
            SetData.Add(Convert.ToByte(data.KEY4));
            SetData.Add(Convert.ToByte(data.KEY5));
            SetData.Add(Convert.ToByte(data.KEY6));
            // The layout matches the time frame, with command code 1 both in the header and as the
            // last checksum input; the key bytes are sent unmodified.
            ushort[] sumData ={ data.KEY1, data.KEY2, data.KEY3, data.KEY4, data.KEY5, data.KEY6, 1 };
            SetData.Add(sum.SumCheck1(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 设置SN命令
        /// </summary>
        /// <param name="data">SN数据</param>
        /// <returns>返回命令</returns>
        public byte[] SNSet(DataRestory data)
        {
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            SetData.Add(0xAA);
            SetData.Add(0xBB);
            SetData.Add(0xCC);
            SetData.Add(0x02);
            SetData.Add(Convert.ToByte(data.SN1));
            SetData.Add(Convert.ToByte(data.SN2));
            SetData.Add(Convert.ToByte(data.SN3));
            SetData.Add(Convert.ToByte(data.SN4));
            SetData.Add(Convert.ToByte(data.SN5));
            SetData.Add(Convert.ToByte(data.SN6));
            // Command code 2 is both the fourth frame byte and the last checksum input.
            ushort[] sumData ={ data.SN1, data.SN2, data.SN3, data.SN4, data.SN5, data.SN6, 2 };
            SetData.Add(sum.SumCheck1(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 设置上锁时间
        /// </summary>
        /// <param name="data">时间数据</param>
        /// <returns>返回命令</returns>
        public byte[] TIMEOUTSet(DataRestory data)
        {
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            SetData.Add(0xAA);
            SetData.Add(0xBB);
            SetData.Add(0xCC);
            SetData.Add(0x04);
            // The four leading payload positions are fixed at 0xFF; only the last two carry the
            // timeout.
            SetData.Add(0xff);
            SetData.Add(0xff);
            SetData.Add(0xff);
            SetData.Add(0xff);
            // Only the two low bytes of TIMEOUT are sent, high byte first on a little-endian host.
            // For example, 300 (0x012C) goes out as 01 2C, and any higher bytes are dropped.
            byte[] tmpTime = BitConverter.GetBytes(data.TIMEOUT);
            SetData.Add(tmpTime[1]);
            SetData.Add(tmpTime[0]);
            // For TIMEOUT 300, the sum of the fillers, 01, 2C and command code 4 is 0x42D. Its low
            // byte 0x2D inverts to 0xD2 and mirrors to the checksum 0x4B.
            ushort[] sumData ={ 0xff, 0xff, 0xff, 0xff, tmpTime[1], tmpTime[0], 4 };
            SetData.Add(sum.SumCheck1(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 命令发送操作
        /// </summary>
        /// <param name="data">命令</param>
        /// <returns>返回是否发送成功</returns>
        public bool send(byte[] data)
        {


            // A result of false covers every failure: a busy channel, a port that does not open, a
            // rejected send, or any exception, which is swallowed below.
            bool result = false;

            try
            {
                if (!m_sp.IsFree)//数据通道是否空闲
                {
                    return result;
                }
                if (!m_sp.OpenPort())//打开串口
                {

                    return result;
                }

                m_sp.SetReadTimeout(5000);//设置超时
                m_sp.SetWriteTimeout(5000);
                m_sp.ResultTrueFlag = 0xDC;//设置回读检查字 220
                if (!m_sp.SendPort(data))//发送命令
                {

                    return result;
                }
                result = true;//发送成功
            }
            catch (Exception)
            {
            }
            finally
            {
                // The port is closed on every way out of the try block, including the early
                // returns.
                m_sp.ClosePort();
            }


            return result;
        }
        /// <summary>
        /// 单点设置命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns>返回命令</returns>
        public byte[] parameterSet(Testdata data)
        {

            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            // The single-point frame is 14 bytes: 55 CE A3, then three routing bytes, then
            // Micro_PHY as two bytes high first. Micro_sp_para, a packed 24-bit Y/X address,
            // Command and the checksum follow.
            SetData.Add(0x55);
            SetData.Add(0xCE);
            SetData.Add(0xA3);
            SetData.Add(data.Main_Port);
            SetData.Add(data.Dist_PHY);
            SetData.Add(data.Dist_Port);
            byte[] microPhy = BitConverter.GetBytes(data.Micro_PHY);
            SetData.Add(microPhy[1]);
            SetData.Add(microPhy[0]);
            SetData.Add(data.Micro_sp_para);
            byte[] tmpXAddr = BitConverter.GetBytes(data.Micro_Addr_X);
            // Y and X share three bytes as two 12-bit halves: Y is shifted left 4 and the second
            // byte of X is added, then the low byte of X follows. For example, Y 0x123 and X 0x456
            // give 0x1234 and 0x56, sent as 12 34 56. The packing holds while both values are
            // below 0x1000.
            int yAddr = data.Micro_Addr_Y << 4;
            int tmpYAddr = yAddr + (int)tmpXAddr[1];
            byte[] microYAddr = BitConverter.GetBytes(tmpYAddr);
            SetData.Add(microYAddr[1]);
            SetData.Add(microYAddr[0]);
            SetData.Add(tmpXAddr[0]);
            SetData.Add(data.Command);
            // The checksum skips the three header bytes and is a wrapping byte sum of everything
            // between the header and the checksum.
            byte[] sumData = new byte[] { data.Main_Port, data.Dist_PHY, data.Dist_Port, microPhy[1], microPhy[0], data.Micro_sp_para, microYAddr[1], microYAddr[0], tmpXAddr[0], data.Command };
            SetData.Add(sum.SumCheckData(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 显示点扫单屏命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns>返回命令</returns>
        public byte[] DISData(Testdata data)
        {
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            // The display frame is 39 bytes: 55 CA A4, Main_Port and Dist_PHY come first. The
            // start columns follow from Port7 down to Port0, then Start_Y, each high byte first.
            // Thirteen zero bytes, Dist_Mode, Command and the checksum end the frame.
            SetData.Add(0x55);
            SetData.Add(0xCA);
            SetData.Add(0xA4);
            SetData.Add(data.Main_Port);
            SetData.Add(data.Dist_PHY);
            byte[] temStarY = BitConverter.GetBytes(data.Start_Y);
            byte[] temStarX0 = BitConverter.GetBytes(data.Start_X_Port0);
            byte[] temStarX1 = BitConverter.GetBytes(data.Start_X_Port1);
            byte[] temStarX2 = BitConverter.GetBytes(data.Start_X_Port2);
            byte[] temStarX3 = BitConverter.GetBytes(data.Start_X_Port3);
            byte[] temStarX4 = BitConverter.GetBytes(data.Start_X_Port4);
            byte[] temStarX5 = BitConverter.GetBytes(data.Start_X_Port5);
            byte[] temStarX6 = BitConverter.GetBytes(data.Start_X_Port6);
            byte[] temStarX7 = BitConverter.GetBytes(data.Start_X_Port7);
            SetData.Add(temStarX7[1]);
            SetData.Add(temStarX7[0]);
            SetData.Add(temStarX6[1]);
            SetData.Add(temStarX6[0]);
            SetData.Add(temStarX5[1]);
            SetData.Add(temStarX5[0]);
            SetData.Add(temStarX4[1]);
            SetData.Add(temStarX4[0]);
            SetData.Add(temStarX3[1]);
            SetData.Add(temStarX3[0]);
            SetData.Add(temStarX2[1]);
            SetData.Add(temStarX2[0]);
            SetData.Add(temStarX1[1]);
            SetData.Add(temStarX1[0]);
            SetData.Add(temStarX0[1]);
            SetData.Add(temStarX0[0]);
            SetData.Add(temStarY[1]);
            SetData.Add(temStarY[0]);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(0x00);
            SetData.Add(data.Dist_Mode);
            SetData.Add(data.Command);
            // The bytes are listed in a different order and the zero padding is left out. Because
            // a wrapping sum does not depend on order and zeros add nothing, this still equals the
            // sum of the frame after the header.
            byte[] sumData = new byte[] { data.Main_Port, data.Dist_PHY, data.Dist_Mode, temStarY[1], temStarY[0], temStarX0[1], temStarX0[0], temStarX1[1], temStarX1[0], temStarX2[1], temStarX2[0], temStarX3[1], temStarX3[0], temStarX4[1], temStarX4[0], temStarX5[1], temStarX5[0], temStarX6[1], temStarX6[0], temStarX7[1], temStarX7[0], data.Command };
            SetData.Add(sum.SumCheckData(sumData));
            return SetData.ToArray();
        }
        /// <summary>
        /// 全屏点扫命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns>返回命令</returns>
        public System.Collections.Generic.List<byte[]> parameterSet1(System.Collections.Generic.List<Testdata> data)
        {
            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte[]> setData = new System.Collections.Generic.List<byte[]>();
            // One 14-byte frame is built per Testdata, in list order; an empty list yields an
            // empty result.
            for (int i = 0; i < data.Count; i++)
            {
                System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
                SetData.Add(0x55);
                SetData.Add(0xCF);
                SetData.Add(0xA3);
                SetData.Add(data[i].Main_Port);
                SetData.Add(data[i].Dist_PHY);
                SetData.Add(data[i].Dist_Port);
                byte[] microPhy = BitConverter.GetBytes(data[i].Micro_PHY);
                SetData.Add(microPhy[1]);
                SetData.Add(microPhy[0]);
                // Micro_Dot is sent as two bytes, high first. X and Y are cast to byte, which
                // keeps only their low 8 bits, instead of using the 12-bit packing of
                // parameterSet.
                byte[] microDotY = BitConverter.GetBytes(data[i].Micro_Dot);
                SetData.Add(microDotY[1]);
                SetData.Add(microDotY[0]);
                SetData.Add((byte)data[i].Micro_Addr_X);
                SetData.Add((byte)data[i].Micro_Addr_Y);
                SetData.Add(data[i].Command);
                // The two Micro_PHY bytes appear here in the opposite order to the frame, which
                // does not change the sum.
                byte[] sumData = new byte[] { data[i].Main_Port, data[i].Dist_PHY, data[i].Dist_Port, microPhy[0], microPhy[1], microDotY[1], microDotY[0], (byte)data[i].Micro_Addr_X, (byte)data[i].Micro_Addr_Y, data[i].Command };
                SetData.Add(sum.SumCheckData(sumData));
                setData.Add(SetData.ToArray());
            }
            return setData;
        }
        /// <summary>
        /// 单行顺序点扫屏命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns>返回命令</returns>
        public System.Collections.Generic.List<byte[]> priraViaSet(Testdata data)
        {

            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte[]> dotData = new System.Collections.Generic.List<byte[]>();
            // One frame is built per DisplayAddr point, in array order. The dot field holds the
            // point's index rather than Micro_Dot, so point 0 is sent as 00 00 and point 1 as 00
            // 01.
            for (int i = 0; i < data.DisplayAddr.Length; i++)
            {
                System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
                SetData.Add(0x55);
                SetData.Add(0xCF);
                SetData.Add(0xA3);
                SetData.Add(data.Main_Port);
                SetData.Add(data.Dist_PHY);
                SetData.Add(data.Dist_Port);
                byte[] microPhy = BitConverter.GetBytes(data.Micro_PHY);
                SetData.Add(microPhy[1]);
                SetData.Add(microPhy[0]);
                byte[] microDotY = BitConverter.GetBytes(i);
                SetData.Add(microDotY[1]);
                SetData.Add(microDotY[0]);
                SetData.Add((byte)data.DisplayAddr[i].X);
                SetData.Add((byte)data.DisplayAddr[i].Y);
                SetData.Add(data.Command);
                // This checksum covers only the dot number, X, Y and Command, leaving out the
                // routing and PHY bytes that parameterSet1 includes. For example, index 2 at point
                // (5,7) with Command 0x10 sums to 0x1E.
                byte[] sumData = new byte[] { microDotY[1], microDotY[0], (byte)data.DisplayAddr[i].X, (byte)data.DisplayAddr[i].Y, data.Command };
                SetData.Add(sum.SumCheckData(sumData));
                dotData.Add(SetData.ToArray());
            }
            return dotData;
        }
        /// <summary>
        /// 保存命令
        /// </summary>
        /// <param name="data">需要发送的数据</param>
        /// <returns>返回命令</returns>
        public System.Collections.Generic.List<byte[]> priraViaSave(Testdata data)
        {

            SumCheckout sum = new SumCheckout();
            System.Collections.Generic.List<byte[]> dotData = new System.Collections.Generic.List<byte[]>();
            System.Collections.Generic.List<byte> SetData = new System.Collections.Generic.List<byte>();
            SetData.Add(0x55);
            SetData.Add(0xCF);
            SetData.Add(0xA3);
            SetData.Add(data.Main_Port);
            SetData.Add(data.Dist_PHY);
            SetData.Add(data.Dist_Port);
            byte[] microPhy = BitConverter.GetBytes(data.Micro_PHY);
            SetData.Add(microPhy[1]);
            SetData.Add(microPhy[0]);
            // FFFF in the dot field and FF FF for the address, with command 01, form the save
            // frame. It returns one frame in a list so it matches the priraVia output.
            byte[] microDotY = BitConverter.GetBytes(0xffff);
            SetData.Add(microDotY[1]);
            SetData.Add(microDotY[0]);
            SetData.Add(0xFF);
            SetData.Add(0xFF);
            SetData.Add(0x01);
            // The save frame uses the same reduced checksum coverage as priraViaSet: 0xFF four
            // times plus 0x01 is 0x3FD, which wraps to 0xFD.
            byte[] sumData = new byte[] { microDotY[1], microDotY[0], 0xFF, 0xFF, 0x01 };
            SetData.Add(sum.SumCheckData(sumData));
            dotData.Add(SetData.ToArray());
            return dotData;
        }
    }
}
