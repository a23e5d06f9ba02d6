/*
 * Builds one outgoing byte frame from the header fields set on the instance. When SlaveryLength is
 * positive it first wraps data in a slave frame, then places that slave frame, or data itself, in
 * the primary frame. Each frame ends with a one-byte sum that wraps modulo 256.
 */
using System;

namespace BelreDor.Tools
{
    /// <summary>
    /// 协议帧头：主帧（发送卡内存读写）包着可选的从帧（经发送卡转给接收卡的帧）。
    /// 主帧：55 命令 00 长度(11位,2字节) 地址1 地址2(3字节) FF 数据 校验（第2字节起累加）。
    /// 从帧：55 55 FA 命令 操作 目标(2字节) 地址1 地址2(3字节) FF 数据 校验（第3字节起累加），
    /// 共 13+从帧长度 字节，例如 256 字节数据是 269 字节，写在主帧地址 000020 上。
    /// </summary>
    public class CProtocolNew
    {
        public byte PrimaryCommand = 0xC0;
        public byte PrimaryAddress1;
        public int PrimaryAddress2;
        public int PrimaryLength;

        public byte SlaveryCommand = 0xC0;
        public byte SlaveryAddress1;
        public int SlaveryAddress2;
        /// <summary>
        /// 0 时不加从帧，数据直接放进主帧。
        /// </summary>
        public int SlaveryLength;
        /// <summary>
        /// 目标接收卡序号（9位，1FF 为全部）
        /// </summary>
        public int SlaveryGoal;
        public int SlaveryOP_COMM;

        /// <summary>
        /// 按帧头生成完整的一帧；主帧数据取 PrimaryLength 字节（不足补 0），
        /// 有从帧时从帧取 data 的前 SlaveryLength 字节。
        /// </summary>
        public byte[] GetSendData(byte[] data)
        {
            byte[] body = data;
            // With SlaveryLength 0, data goes into the primary frame as it is and the slave fields
            // are ignored.
            if (SlaveryLength > 0)
            {
                body = new byte[SlaveryLength + 13];
                body[0] = 0x55;
                body[1] = 0x55;
                body[2] = 0xFA;
                body[3] = SlaveryCommand;
                body[4] = (byte)SlaveryOP_COMM;
                // SlaveryGoal is written high byte first; for 0x1FF, byte 5 is 0x01 and byte 6 is
                // 0xFF.
                body[5] = (byte)(SlaveryGoal >> 8);
                body[6] = (byte)SlaveryGoal;
                body[7] = SlaveryAddress1;
                body[8] = (byte)(SlaveryAddress2 >> 16);
                body[9] = (byte)(SlaveryAddress2 >> 8);
                body[10] = (byte)SlaveryAddress2;
                body[11] = 0xFF;
                Array.Copy(data, 0, body, 12, Math.Min(SlaveryLength, data.Length));
                // The checksum slot starts at zero in the new array, so += leaves just the wrapped
                // sum there; bytes past the copied data are zero and add nothing.
                for (int i = 3; i < SlaveryLength + 12; i++)
                    body[SlaveryLength + 12] += body[i];
            }

            byte[] frame = new byte[PrimaryLength + 11];
            frame[0] = 0x55;
            frame[1] = PrimaryCommand;
            // Only the low 11 bits of PrimaryLength reach the header, and byte 2 stays zero; for
            // 269 bytes, byte 3 is 0x01 and byte 4 is 0x0D.
            frame[3] = (byte)((PrimaryLength >> 8) & 0x07);
            frame[4] = (byte)PrimaryLength;
            frame[5] = PrimaryAddress1;
            frame[6] = (byte)(PrimaryAddress2 >> 16);
            frame[7] = (byte)(PrimaryAddress2 >> 8);
            frame[8] = (byte)PrimaryAddress2;
            frame[9] = 0xFF;
            // A slave frame longer than PrimaryLength is cut off, so PrimaryLength must be at
            // least SlaveryLength + 13 to carry it whole.
            Array.Copy(body, 0, frame, 10, Math.Min(PrimaryLength, body.Length));
            for (int i = 2; i < PrimaryLength + 10; i++)
                frame[PrimaryLength + 10] += frame[i];
            return frame;
        }
    }
}
