/*
 * Builds the byte frames for a firmware upgrade: start frames, data frames cut from a firmware
 * file, end frames and a reset frame, for an MCU or an FPGA target. Every frame begins with 0x55,
 * 0xC0 and ends with a one-byte sum of all bytes after those two. The fixed frames are sized to
 * match a data frame carrying 256 bytes, which is 267 bytes in all. GenMcuUpgradeData and
 * GenFpgaUpgradeData read the file, store header bytes 4 and 5 in byVersionH and byVersionL, and
 * wrap each 256-byte chunk through GenMainData with a base address for each target. Sending the
 * frames, and in what order, is left to the caller.
 */
using System;
using System.Collections.Generic;


namespace BelreDor.DAL.UI.ProtocolPatameter
{
    /// <summary>
    /// CSCM升级协议
    /// </summary>
    public class CSCMUpgradeProtocol
    {
        #region CSCM版本号-H
        /// <summary>
        /// Set from byte 4 of the file by the most recent call to either upgrade-data method. It is
        /// 0 before any such call.
        /// </summary>
        public byte byVersionH
        {
            get;
            set;
        }
        #endregion

        #region CSCM版本号-L
        /// <summary>
        /// Set from byte 5 of the file by the most recent call to either upgrade-data method.
        /// </summary>
        public byte byVersionL
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 生成Mcu升级数据集
        /// </summary>
        /// <param name="strFileName">文件名</param>
        public List<byte[]> GenMcuUpgradeData(string strFileName)
        {
            List<byte[]> lstByteMcuDataArry = new List<byte[]>();

            #region 转换并生成Mcu数据
            // The whole file is read into memory. It must have at least 256 bytes, because the
            // header is skipped with a copy length of Length − 256, and a shorter file makes
            // Array.Copy throw.
            byte[] binSource = System.IO.File.ReadAllBytes(strFileName);
            //CSCM版本号-H
            byVersionH = binSource[4];
            //CSCM版本号-L
            byVersionL = binSource[5];
            // Rounds the payload after the 256-byte header up to a multiple of 256. A 1000-byte
            // file leaves 744 bytes, which round up to 768, so the final chunk ends in 24 zero
            // bytes. A file of exactly 256 bytes gives 0 and an empty list.
            int lenAlignedTinySource = Convert.ToInt32(Math.Ceiling((binSource.Length - 256) / 256.0) * 256.0);
            //此数组大小已经对齐，
            byte[] tinySource = new byte[lenAlignedTinySource];
            // 跳过头部256个Byte，其余部分copy到 tinySource
            Array.Copy(binSource, 256, tinySource, 0, binSource.Length - 256);
            //将数组根据256个byte分开
            for (int i = 0; i < tinySource.Length; i += 256)
            {
                // Each chunk's address is the MCU base plus its byte offset, so the third chunk (i
                // = 512) goes to base + 512.
                uint uAddr = Convert.ToUInt32(271581184 + i);
                byte[] tinyArray = new byte[256];
                Array.Copy(tinySource, i, tinyArray, 0, 256);
                // 256个Byte 转换成需要的格式
                byte[] seri = GenMainData(tinyArray, uAddr, 256);
                lstByteMcuDataArry.Add(seri);
            }
            return lstByteMcuDataArry;
            #endregion
        }
        /// <summary>
        /// 生成开始数据
        /// </summary>
        /// <returns></returns>
        public byte[] GenMcuIMPdata()
        {
            List<byte> dataList = new List<byte>();
            // Twelve header bytes followed by 254 zeros give 266 bytes, the same as the header
            // plus payload of a 256-byte data frame. Bytes 3 and 4 (0x01, 0x00) read as length 256
            // in GenMainData's layout.
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            dataList.Add(0x01);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0x10);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0xff);
            dataList.Add(0x7f);
            // This final header byte is the only one that differs among the MCU start (0x02), FPGA
            // start (0x01) and reset (0x03) frames.
            dataList.Add(0x02);
            for (int i = 0; i < 254; i++)
            {
                dataList.Add(0x00);
            }
            //校验
            byte _tmp = 0x00;
            // Sums indices 2 through 265 into a byte, wrapping past 255, so the two leading bytes
            // are left out of the check.
            for (int i = 2; i <= 265; i++)
            {
                _tmp += dataList[i];
            }
            dataList.Add(_tmp);

            return dataList.ToArray();
        }
        /// <summary>
        /// 生成Mcu结束数据
        /// </summary>
        /// <returns></returns>
        public byte[] GenMcuEndData()
        {
            List<byte> dataList = new List<byte>();
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            dataList.Add(0x01);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0x10);
            // The MCU end frame differs from the FPGA end frame only in this byte: 0x31 here, 0x1b
            // there.
            dataList.Add(0x31);
            //目的板卡选择
            dataList.Add(0xff);
            dataList.Add(0xff);

            // After the ten header bytes, 256 bytes of 0xFF fill the frame to 266 bytes before the
            // checksum.
            for (int i = 0; i <= 255; i++)
            {
                dataList.Add(0xff);
            }
            byte _tmp = 0x00;
            for (int i = 2; i <= 265; i++)
            {
                _tmp += dataList[i];
            }
            dataList.Add(_tmp);

            return dataList.ToArray();
        }
        /// <summary>
        /// 生成Fpga升级数据集
        /// </summary>
        /// <param name="strFileName">文件名</param>
        public List<byte[]> GenFpgaUpgradeData(string strFileName)
        {
            List<byte[]> lstByteFpgaDataArry = new List<byte[]>();

            #region 转换并生成Fpga数据
            byte[] binSource = System.IO.File.ReadAllBytes(strFileName);
            //CSCM版本号-H
            byVersionH = binSource[4];
            //CSCM版本号-L
            byVersionL = binSource[5];
            // Same alignment and file-length rules as GenMcuUpgradeData. Only the base address
            // below differs.
            int lenAlignedTinySource = Convert.ToInt32(Math.Ceiling((binSource.Length - 256) / 256.0) * 256.0);
            //此数组大小已经对齐，
            byte[] tinySource = new byte[lenAlignedTinySource];
            // 跳过头部256个Byte，其余部分copy到 tinySource
            Array.Copy(binSource, 256, tinySource, 0, binSource.Length - 256);
            //将数组根据256个byte分开
            for (int i = 0; i < tinySource.Length; i += 256)
            {
                // The FPGA base address plus the chunk offset, stepping by 256 per chunk.
                uint uAddr = Convert.ToUInt32(269484032 + i);
                byte[] tinyArray = new byte[256];
                Array.Copy(tinySource, i, tinyArray, 0, 256);
                // 256个Byte 转换成需要的格式
                byte[] seri = GenMainData(tinyArray, uAddr, 256);
                lstByteFpgaDataArry.Add(seri);
            }
            return lstByteFpgaDataArry;
            #endregion
        }
        /// <summary>
        /// 生成Fpga开始数据
        /// </summary>
        /// <returns></returns>
        public byte[] GenFpgaIMPdata()
        {
            List<byte> dataList = new List<byte>();
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            dataList.Add(0x01);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0x10);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0xff);
            dataList.Add(0x7f);
            dataList.Add(0x01);
            for (int i = 0; i < 254; i++)
            {
                dataList.Add(0x00);
            }
            //校验
            byte _tmp = 0x00;
            for (int i = 2; i <= 265; i++)
            {
                _tmp += dataList[i];
            }
            dataList.Add(_tmp);

            return dataList.ToArray();
        }
        /// <summary>
        /// 生成Fpga结束数据
        /// </summary>
        /// <returns></returns>
        public byte[] GenFpgaEndData()
        {
            List<byte> dataList = new List<byte>();
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            dataList.Add(0x01);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0x10);
            // 0x1b here, against 0x31 in GenMcuEndData.
            dataList.Add(0x1b);
            //目的板卡选择
            dataList.Add(0xff);
            dataList.Add(0xff);

            for (int i = 0; i <= 255; i++)
            {
                dataList.Add(0xff);
            }
            byte _tmp = 0x00;
            for (int i = 2; i <= 265; i++)
            {
                _tmp += dataList[i];
            }
            dataList.Add(_tmp);

            return dataList.ToArray();
        }
        /// <summary>
        /// 生成重启数据
        /// </summary>
        /// <returns></returns>
        public byte[] GenResetData()
        {
            // Laid out like GenMcuIMPdata except for the final header byte.
            List<byte> dataList = new List<byte>();
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            dataList.Add(0x01);
            dataList.Add(0x00);
            dataList.Add(0x00);
            dataList.Add(0x10);
            dataList.Add(0x00);
            dataList.Add(0x00);
            //目的板卡选择
            dataList.Add(0xff);
            dataList.Add(0x7f);
            dataList.Add(0x03);
            for (int i = 0; i < 254; i++)
            {
                dataList.Add(0x00);
            }
            //校验
            byte _tmp = 0x00;
            for (int i = 2; i <= 265; i++)
            {
                _tmp += dataList[i];
            }

            dataList.Add(_tmp);

            return dataList.ToArray();
        }
        /// <summary> 生成数据
        /// <param name="data">数据</param>
        /// <param name="uAddr">地址</param>
        /// <param name="nLen">数据长度</param>
        /// </summary>
        public byte[] GenMainData(byte[] data, UInt32 uAddr, int nLen)
        {
            List<byte> dataList = new List<byte>();
            dataList.Add(0x55);
            dataList.Add(0xc0);
            dataList.Add(0x00);
            // The length is split into a high part, limited to bits 8 to 10 by the 0x7 mask, and a
            // low byte. For nLen = 256 these are 0x01 and 0x00. Lengths above 2047 lose their
            // upper bits.
            dataList.Add(Convert.ToByte((nLen >> 8) & 0x7));
            dataList.Add(Convert.ToByte(nLen & 0xff));
            dataList.Add(0x00);
            // Only the top three bytes of uAddr are written, highest first. The lowest byte is not
            // carried, and 0xFF fills its slot.
            dataList.Add(Convert.ToByte((uAddr >> 24) & 0xff));
            dataList.Add(Convert.ToByte((uAddr >> 16) & 0xff));
            dataList.Add(Convert.ToByte((uAddr >> 8) & 0xff));
            dataList.Add(0xff);
            // data must hold at least nLen bytes, and only the first nLen are copied.
            for (int i = 0; i < nLen; i++)
            {
                dataList.Add(data[i]);
            }
            //校验
            byte _tmp = 0x00;
            // The checksum covers index 2 up to the last payload byte at nLen + 9, which is
            // everything except 0x55 and 0xC0. The frame ends up nLen + 11 bytes long, which is
            // 267 for 256 bytes.
            for (int i = 2; i < nLen + 10; i++)
            {
                _tmp += dataList[i];
            }
            dataList.Add(_tmp);

            return dataList.ToArray();
        }
    }
}
