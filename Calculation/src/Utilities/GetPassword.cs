/*
 * Derives a six-digit string from the SN, KEY, TIME and timeout values in a DataRestory. The
 * values are mixed by addition, XOR and Negation.NegationAndRotate. Each byte of the three
 * resulting 16-bit values is then reduced to one decimal digit.
 */
using System;

using System.Text;
using System.Net.Sockets;
using System.Data;

namespace Calculation.Utilities
{
    public class GetPassword
    {
        #region 密钥（时间密钥以及注册序列密钥）

        /// <summary>
        /// 提取时间密钥和注册序列密钥的值,加密获取密码
        /// </summary>
        public string MainSwitch(DataRestory data)
        {
            Negation _Negation = new Negation();
            string PSD = "";
            ushort hz1, hz2, hz3;

            // Each sum is computed as int, and Convert.ToUInt16 throws OverflowException above
            // 65535. Only byte 0 of each result, the low byte on little-endian machines, is used
            // next.
            byte[] nZ1_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME1 + data.KEY1 + data.SN1));
            byte[] nZ2_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME2 + data.KEY2 + data.SN2));
            byte[] nZ3_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME3 + data.KEY3 + data.SN3));
            byte[] nZ4_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME4 + data.KEY4 + data.SN4));
            byte[] nZ5_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME5 + data.KEY5 + data.SN5));
            byte[] nZ6_Temp = BitConverter.GetBytes(Convert.ToUInt16(data.TIME6 + data.KEY6 + data.SN6));
            // Low bytes are paired into 16-bit values, the first one as the high byte: 0x34 and
            // 0x12 give 0x3412.
            hz1 = Convert.ToUInt16(Convert.ToUInt16(nZ1_Temp[0] << 8) + nZ2_Temp[0]);//大
            hz2 = Convert.ToUInt16(Convert.ToUInt16(nZ3_Temp[0] << 8) + nZ4_Temp[0]);
            hz3 = Convert.ToUInt16(Convert.ToUInt16(nZ5_Temp[0] << 8) + nZ6_Temp[0]);
            //原六个时间值相加
            ushort hz4 = Convert.ToUInt16(data.TIME1 + data.TIME2 + data.TIME3 + data.TIME4 + data.TIME5 + data.TIME6);
            //将三个密钥值与时间值异或
            ushort hz11 = Convert.ToUInt16(hz1 ^ hz4);
            ushort hz22 = Convert.ToUInt16(hz2 ^ hz4);
            ushort hz33 = Convert.ToUInt16(hz3 ^ hz4);
            //将分级时间与异或的值进行异或
            ushort hz111 = Convert.ToUInt16(data.TIMEOUT ^ hz11);
            ushort hz222 = Convert.ToUInt16(data.TIMEOUT ^ hz22);
            ushort hz333 = Convert.ToUInt16(data.TIMEOUT ^ hz33);

            // Order is reversed here: hh1 comes from hz333 and hh3 from hz111.
            ushort hh1 = _Negation.NegationAndRotate(hz333);
            ushort hh2 = _Negation.NegationAndRotate(hz222);
            ushort hh3 = _Negation.NegationAndRotate(hz111);
            byte[] aTempSN1 = BitConverter.GetBytes(hh1);
            byte[] aTempSN2 = BitConverter.GetBytes(hh2);
            byte[] aTempSN3 = BitConverter.GetBytes(hh3);
            // Each digit is one byte mod 10, high byte first: bytes 0xAB (171) and 0x05 give the
            // digits 1 and 5.
            int nTempSN1 = aTempSN1[1] % 10;
            int nTempSN2 = aTempSN1[0] % 10;
            int nTempSN3 = aTempSN2[1] % 10;
            int nTempSN4 = aTempSN2[0] % 10;
            int nTempSN5 = aTempSN3[1] % 10;
            int nTempSN6 = aTempSN3[0] % 10;

            // Always six characters, each 0–9.
            PSD = nTempSN1.ToString() + nTempSN2.ToString() + nTempSN3.ToString() + nTempSN4.ToString() + nTempSN5.ToString() + nTempSN6.ToString();
            return PSD;
        }
        #endregion
    }
}
