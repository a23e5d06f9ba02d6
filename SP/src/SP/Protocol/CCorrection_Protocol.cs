/*
 * Builds the byte frames that per-pixel LED correction sends: display settings, per-pixel colour
 * coefficients, brightness raise or lower over scan points or whole boards, and multi-unit test
 * dots. Each method only returns frames; the caller sends them one by one. The coefficient,
 * raise/lower and test frames are framed by ToPacket, which puts the signature, the command and a
 * total-length byte before the parameters and a zero after them. Display-setting frames are framed
 * by BCorrectionSetting and point-check frames by CColorCompensate_Protocol instead. Addresses and
 * positions pass through ToWord, and ports and brightness values are cast to bytes, so
 * out-of-range values lose their high bits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BelreDor.DAL.UI.CorrectionData;

namespace SP.Protocol
{
    /// <summary>
    /// 逐点校正的发送数据：FrmCorrection各子窗口经编辑窗口的ICorrection发出。
    /// 校正命令包同BCorrectionSetting：标志F1 FF F2、命令、包长(整包字节数)、参数、末尾一个0字节。
    /// 命令：0x20显示设定(BCorrectionSetting)，0xDA/0xDB升/降(DUpDown.eUpDownFlag)，0x21逐点系数，0x22多机测试；
    /// 地址与位置各占两字节，高字节在前(同CColorCompensate_Protocol的扫描点)。
    /// 点校核的区域颜色补偿用CColorCompensate_Protocol(55 B7 A3)。
    /// </summary>
    public class CCorrection_Protocol
    {
        /// <summary>
        /// 逐点系数命令
        /// </summary>
        private const byte CommandCorrectionData = 0x21;
        /// <summary>
        /// 多机测试命令
        /// </summary>
        private const byte CommandTest = 0x22;

        #region 显示设定
        /// <summary>
        /// 显示设定：校正开关、亮度、颜色与测试画面，一帧(BCorrectionSetting的14字节)
        /// </summary>
        public List<byte[]> GetSendData(DCorrectionSetting data)
        {
            // The settings are copied field by field into BCorrectionSetting, which lays out and
            // frames the bytes itself rather than through ToPacket.
            BCorrectionSetting setting = new BCorrectionSetting();
            setting.BegModuleCol = data.BegModuleCol;
            setting.BegModuleRow = data.BegModuleRow;
            setting.EndModuleCol = data.EndModuleCol;
            setting.EndModuleRow = data.EndModuleRow;
            setting.Correction = data.Correction;
            setting.IntensityPercent = data.IntensityPercent;
            setting.Color = data.Color;
            setting.Pattern = data.Pattern;
            return new List<byte[]> { setting.GetSendData() };
        }

        /// <summary>
        /// 取消校正：校正开关为关(0)、其余为初始值的显示设定
        /// </summary>
        public List<byte[]> GetCancelData()
        {
            // The frame depends only on the values a new DCorrectionSetting is given by its
            // constructor and field initialisers.
            return GetSendData(new DCorrectionSetting());
        }
        #endregion

        #region 逐点系数
        /// <summary>
        /// 校正文件的每个像素按灯板排布换成扫描点地址与灯板内的像素地址(B_UIData2LogicData)，
        /// 系数按精度量化，每个像素一帧；不在任何灯板上的像素没有地址，不发送
        /// </summary>
        public List<byte[]> GetSendData(List<D_C_CorrectionMain_UI> data)
        {
            // The result can be shorter than the input because pixels without an address are
            // dropped, and an empty input gives an empty list.
            List<byte[]> datas = new List<byte[]>();
            B_UIData2LogicData logic = new B_UIData2LogicData();
            foreach (D_C_CorrectionMain_UI item in data)
            {
                // The pixel's column and row become a point that B_UIData2LogicData resolves
                // against the item's AddData.
                D_C_Address_Logic address = logic.GetData(new Point(item.ExData.PixelCol, item.ExData.PixelRow), item.AddData);
                if (address == null)
                {
                    continue;
                }
                D_C_Correction correction = new D_C_Correction();
                // Both ports are cast to one byte, so only their low eight bits are sent.
                correction.ControlerPort = (byte)item.ControlerPort;
                correction.DistributorPort = (byte)item.DistributorPort;
                // Each address becomes two bytes, high byte first, so 300 is sent as 01 2C.
                correction.ScanAddress = ToWord(address.ScanAddress);
                correction.PixelAddressCol = ToWord(address.PixelAddressCol);
                correction.PixelAddressRow = ToWord(address.PixelAddressRow);
                // All nine coefficients use the item's own Accuracy, so every coefficient in one
                // frame has the same width.
                correction.RR = ToCoefficient(item.ExData.RR, item.Accuracy);
                correction.RG = ToCoefficient(item.ExData.RG, item.Accuracy);
                correction.RB = ToCoefficient(item.ExData.RB, item.Accuracy);
                correction.GR = ToCoefficient(item.ExData.GR, item.Accuracy);
                correction.GG = ToCoefficient(item.ExData.GG, item.Accuracy);
                correction.GB = ToCoefficient(item.ExData.GB, item.Accuracy);
                correction.BR = ToCoefficient(item.ExData.BR, item.Accuracy);
                correction.BG = ToCoefficient(item.ExData.BG, item.Accuracy);
                correction.BB = ToCoefficient(item.ExData.BB, item.Accuracy);
                datas.Add(GetSendData(correction));
            }
            return datas;
        }

        /// <summary>
        /// 一个像素：控制口、配电端口、扫描点地址、像素列、像素行、RR..BB
        /// </summary>
        public byte[] GetSendData(D_C_Correction data)
        {
            // The parameter length depends on the coefficient width: accuracy 8 gives 2 + 6 + 9 =
            // 17 bytes, and accuracy 12 gives 2 + 6 + 18 = 26 bytes.
            List<byte> datas = new List<byte>();
            datas.Add(data.ControlerPort);
            datas.Add(data.DistributorPort);
            datas.AddRange(data.ScanAddress);
            datas.AddRange(data.PixelAddressCol);
            datas.AddRange(data.PixelAddressRow);
            // The coefficients are appended in the fixed order RR, RG, RB, GR, GG, GB, BR, BG, BB.
            foreach (byte[] value in new byte[][] { data.RR, data.RG, data.RB, data.GR, data.GG, data.GB, data.BR, data.BG, data.BB })
            {
                datas.AddRange(value);
            }
            return ToPacket(CommandCorrectionData, datas);
        }

        /// <summary>
        /// 系数(0~1)量化为精度位数的整数(同CBoxAdjustData.StandardToparticular，截去小数)，
        /// 占精度所需的字节数，高字节在前：精度8时1.0为FF，精度12时为0F FF
        /// </summary>
        private static byte[] ToCoefficient(float value, int accuracy)
        {
            // nMaxValue is the largest value the bit width can hold, and the cast truncates toward
            // zero, so 0.5 at accuracy 12 gives 0.5 × 4095 = 2047.5, sent as 2047, which is 07 FF.
            int nMaxValue = (int)Math.Pow(2, accuracy) - 1;
            int nValue = (int)(value * nMaxValue);
            // Adding 7 before dividing by 8 rounds the bit count up to whole bytes: 8 bits take
            // one byte, and 9 to 16 bits take two.
            byte[] bytes = new byte[(accuracy + 7) / 8];
            for (int i = 0; i < bytes.Length; i++)
            {
                // The byte i places from the right holds bits 8i and up, so the most significant
                // byte comes first; bits beyond the array's width are dropped.
                bytes[bytes.Length - 1 - i] = (byte)(nValue >> (8 * i));
            }
            return bytes;
        }
        #endregion

        #region 点校核叠加与升降
        /// <summary>
        /// 点校核：扫描点起始到结束位置的区域颜色补偿，每个扫描点一帧(CColorCompensate_Protocol)
        /// </summary>
        public List<byte[]> GetCheckData(UpAndDownData data)
        {
            // Check frames come wholly from CColorCompensate_Protocol, and each of the nine
            // coefficients is cast to one byte, keeping only its low eight bits.
            CColorCompensate compensate = new CColorCompensate();
            compensate.MainPort = (byte)data.ControlPort;
            compensate.ScanStart = data.PyStartAddress;
            compensate.ScanEnd = data.PyStopAddress;
            compensate.Rr = (byte)data.Rr;
            compensate.Rg = (byte)data.Rg;
            compensate.Rb = (byte)data.Rb;
            compensate.Gr = (byte)data.Gr;
            compensate.Gg = (byte)data.Gg;
            compensate.Gb = (byte)data.Gb;
            compensate.Br = (byte)data.Br;
            compensate.Bg = (byte)data.Bg;
            compensate.Bb = (byte)data.Bb;
            return new CColorCompensate_Protocol().GetSendData(compensate);
        }

        /// <summary>
        /// 叠加：扫描点起始到结束位置上，所选灯板内像素区域的亮度在原值上升或降(R、G、B取RR、GG、BB)，每个扫描点一帧
        /// </summary>
        public List<byte[]> GetAddData(UpAndDownData data)
        {
            List<byte[]> datas = new List<byte[]>();
            // Start and stop are both included, so a start of 2 and a stop of 4 give three frames;
            // a start above the stop gives an empty list.
            for (int i = data.PyStartAddress; i <= data.PyStopAddress; i++)
            {
                DUpDown upDown = new DUpDown();
                upDown.ControlerPort = data.ControlPort;
                upDown.ScanAddress = i;
                upDown.LightPCBAddressCol = data.LamColAddress;
                upDown.LightPCBAddressRow = data.LamRowAddress;
                upDown.DotBegCol = data.PixStartCol;
                upDown.DotBegRow = data.PixStartRow;
                upDown.DotEndCol = data.PixStopCol;
                upDown.DotEndRow = data.PixStopRow;
                // Only the diagonal terms Rr, Gg and Bb become the three brightness values; the
                // cross terms are not used here.
                upDown.BrightnessRed = data.Rr;
                upDown.BrightnessGreen = data.Gg;
                upDown.BrightnessBlue = data.Bb;
                upDown.UpDownFlag = GetUpDownFlag(data.UpOrDown);
                datas.Add(GetSendData(upDown));
            }
            return datas;
        }

        /// <summary>
        /// 按灯板升降：控制口所接扫描点(连接序号)上行数×列数块灯板，每块整板一帧，亮度为DUpDown的初始值
        /// </summary>
        public List<byte[]> GetSendData(UIUpAndDownData data)
        {
            // Frames go row by row with the columns inner, all on the single scan point
            // UIConnection, so 2 rows by 3 columns give six frames.
            List<byte[]> datas = new List<byte[]>();
            for (int row = 0; row < data.UILampRowNum; row++)
            {
                for (int col = 0; col < data.UILampColNum; col++)
                {
                    DUpDown upDown = new DUpDown();
                    upDown.ControlerPort = data.UIControlPort;
                    upDown.ScanAddress = data.UIConnection;
                    upDown.LightPCBAddressCol = col;
                    upDown.LightPCBAddressRow = row;
                    // Pixel ends are zero-based and inclusive, so a board 16 pixels wide ends at
                    // column 15; the start position stays as DUpDown sets it.
                    upDown.DotEndCol = data.UILamColSize - 1;
                    upDown.DotEndRow = data.UILamRowSize - 1;
                    upDown.UpDownFlag = GetUpDownFlag(data.UIUpOrDownSelect);
                    datas.Add(GetSendData(upDown));
                }
            }
            return datas;
        }

        /// <summary>
        /// 界面的升降选择：0为升，其它为降
        /// </summary>
        private static DUpDown.eUpDownFlag GetUpDownFlag(byte upOrDown)
        {
            return upOrDown == 0 ? DUpDown.eUpDownFlag.Up : DUpDown.eUpDownFlag.Down;
        }

        /// <summary>
        /// 一次升降：控制口、扫描点地址、灯板列、灯板行、起点列、起点行、终点列、终点行、R、G、B亮度
        /// </summary>
        public byte[] GetSendData(DUpDown data)
        {
            // The parameters total 1 + 7 × 2 + 3 = 18 bytes, and the up/down flag itself is the
            // command byte, so one layout serves both directions.
            List<byte> datas = new List<byte>();
            datas.Add((byte)data.ControlerPort);
            datas.AddRange(ToWord(data.ScanAddress));
            datas.AddRange(ToWord(data.LightPCBAddressCol));
            datas.AddRange(ToWord(data.LightPCBAddressRow));
            datas.AddRange(ToWord(data.DotBegCol));
            datas.AddRange(ToWord(data.DotBegRow));
            datas.AddRange(ToWord(data.DotEndCol));
            datas.AddRange(ToWord(data.DotEndRow));
            datas.Add((byte)data.BrightnessRed);
            datas.Add((byte)data.BrightnessGreen);
            datas.Add((byte)data.BrightnessBlue);
            return ToPacket((byte)data.UpDownFlag, datas);
        }
        #endregion

        #region 多机测试
        /// <summary>
        /// 多机校正测试(打点)：控制口、配电端口、配电ID、扫描点、像素起始列、起始行、结束列、结束行，
        /// 再是RR..BB九个系数，各为高阶、低阶两字节
        /// </summary>
        public List<byte[]> GetSendData(D_S_Test_UI data)
        {
            // The parameters total 3 + 5 × 2 + 18 = 31 bytes, and each coefficient half is cast to
            // one byte.
            List<byte> datas = new List<byte>();
            datas.Add((byte)data.ControlerPort);
            datas.Add((byte)data.DistributorPort);
            datas.Add((byte)data.DistributorID);
            datas.AddRange(ToWord(data.ScanAddress));
            datas.AddRange(ToWord(data.PixelStartCol));
            datas.AddRange(ToWord(data.PixelStartRow));
            datas.AddRange(ToWord(data.PixelEndCol));
            datas.AddRange(ToWord(data.PixelEndRow));
            int[] values = { data.RRH, data.RRL, data.RGH, data.RGL, data.RBH, data.RBL,
                data.GRH, data.GRL, data.GGH, data.GGL, data.GBH, data.GBL,
                data.BRH, data.BRL, data.BGH, data.BGL, data.BBH, data.BBL };
            foreach (int value in values)
            {
                datas.Add((byte)value);
            }
            // Unlike the other list-returning methods, this one always returns exactly one frame.
            return new List<byte[]> { ToPacket(CommandTest, datas) };
        }
        #endregion

        /// <summary>
        /// 两字节，高字节在前
        /// </summary>
        private static byte[] ToWord(int value)
        {
            // Only the low 16 bits are kept, so 70000 (0x11170) is sent as 11 70.
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        /// <summary>
        /// 标志(DCorrectionSetting.Signature)、命令、包长、参数、末尾0
        /// </summary>
        private static byte[] ToPacket(byte command, List<byte> datas)
        {
            // The packet starts from the signature bytes of a new DCorrectionSetting.
            List<byte> packet = new List<byte>(new DCorrectionSetting().Signature);
            packet.Add(command);
            // The length byte counts the whole packet: the signature and command already in the
            // list, one byte for the length itself, the parameters and the trailing zero. With a
            // three-byte signature and 18 parameter bytes, that is 3 + 1 + 1 + 18 + 1 = 24.
            packet.Add((byte)(packet.Count + 1 + datas.Count + 1));
            packet.AddRange(datas);
            packet.Add(0x00);
            return packet.ToArray();
        }
    }
}
