/*
 * Builds firmware-update frames for a chosen target board. Erase, write and reset requests each
 * get a 24-bit address from GetAddress and a 256-byte payload of sixteen 16-byte blocks. GetData
 * turns these into a list of pieces: the header rides on the first piece and a separate one-byte
 * check comes last. The target set through updateobject is stored in m_object and tags every frame
 * these instance methods build.
 */
using System;
using SP.Utilities;
using System.Collections.Generic;
using System.Text;

namespace SP.Protocol
{
    public class CUpData_Protocol
    {
        #region 硬件控制指令
        /// <summary>
        /// These values are written as the command byte of each frame.
        /// </summary>
        public enum Command:byte                      //固件升级专用控制位
        {
            Erase = 0xd8,
            Write = 0x02,
            Reset = 0xff
        }
        public enum UpdateObject : byte
        {
            FastControler = 0x00,
            FastDistribution = 0x01,
            FastScan = 0x02,
            GigabitControler = 0xa0,
            GigabitDistribution = 0xa1,
            GigabitScan = 0xa2
        }
        #endregion
        #region 待升级体更改
        /// <summary>
        /// Stays GigabitControler until updateobject is set, and the property can only be written.
        /// </summary>
        private UpdateObject m_object = UpdateObject.GigabitControler;
        /// <summary>
        /// 升级目标(控制卡,分卡，还是一体卡)
        /// </summary>
        public UpdateObject updateobject
        {
            set { m_object = value; }
        }
        #endregion
        #region 协议公共方法
        #region 获取硬件地址
        /// <summary>
        /// 获取硬件地址
        /// </summary>
        /// <returns></returns>
        private byte[] GetAddress(int regionIndex)
        {
            // Returns the low three bytes of regionIndex, high byte first on a little-endian host;
            // 0x012345 gives 0x01, 0x23, 0x45. The top byte is dropped.
            byte[] address = new byte[3];
            byte[] value = BitConverter.GetBytes(regionIndex);
            for (int i = 0; i < 3; i++)
            {
                address[2 - i] = value[i];
            }
            return address;
        }
        #endregion
        #region 获取硬件可升级地址空间的个数
        public int GetEraseRegion(byte[] data)
        {
            int nRegionCount = 0;
            if (data != null)
            {
                if (data.Length > 0)
                {
                    // Integer division by 65535: 131070 bytes give 2, and anything shorter than
                    // 65535 gives 0. Null returns -1 and an empty array returns 0.
                    nRegionCount = data.Length / 65535;
                }
            }
            else
            {
                nRegionCount = -1;
            }
            return nRegionCount;
        }
        #endregion
        #region 擦除所有数据
        private IList<byte[]> GetEraseDataAllFF()
        {
            IList<byte[]> datas = new List<byte[]>();

            // Sixteen blocks of sixteen 0xFF bytes, 256 bytes in all, used as the payload for
            // erase and reset.
            for (int i = 0; i < 16 ; i++)              
            {
                byte[] data = new byte[16];
                for (int u = 0; u < data.Length; u++)   
                {
                    data[u] = 0XFF;
                }
                datas.Add(data);
            }
            return datas;
        }
        #endregion
        #region 固件数据
        /// <summary>
        /// 获取写命令
        /// </summary>
        /// <returns></returns>
        private IList<byte[]> GetWriteDataWithFileData(byte[] data, int address)
        {
            IList<byte[]> datas = new List<byte[]>();
            for (int i = 0; i < 16; i++)
            {
                byte[] value = new byte[16];
                for (int u = 0; u < value.Length; u++)
                {
                    // Copies page address, the 256 bytes starting at address*256; address 2 reads
                    // bytes 512 to 767. data must hold at least (address+1)*256 bytes, or an
                    // IndexOutOfRangeException is thrown.
                    value[u] = data[address * 256 + i * 16 + u];
                }
                datas.Add(value);
            }
            return datas;
        }
        private byte[] GetWriteDataWithFileData(byte[] data, int address, int index)
        {
           
            byte[] value = new byte[16];
            for (int u = 0; u < 16; u++)
            {
                // Copies the single 16-byte block at address*256 + index*16.
                value[u] = data[address * 256 + index * 16 + u ];
            }
            return value;
        }
        #endregion
        #endregion
        #region 串口发送数据
        #region 协议公共方法
        internal static IList<byte[]> GetData(UpdateObject obj, Command Command, byte[] address, IList<byte[]> data)
        {
            IList<byte[]> trueData = new List<byte[]>();

            // The header is 0x55, 0xCC, target, command and three address bytes, and it is added
            // only in front of the first block.
            List<byte> beforeData = new List<byte>();
            beforeData.Add(0x55);
            beforeData.Add(0xCC);
            beforeData.Add((byte)obj);
            beforeData.Add((byte)Command);
            beforeData.Add(address[0]);
            beforeData.Add(address[1]);
            beforeData.Add(address[2]);
            foreach (byte[] thedata in data)
            {
                foreach (byte t in thedata)
                {
                    beforeData.Add(t);
                }
                // After the first block the builder is cleared, so later entries carry only their
                // 16 data bytes. With 16 blocks the list has 17 entries: 23 bytes, then fifteen
                // entries of 16 bytes, then the check byte. With no blocks only the check byte is
                // returned.
                trueData.Add(beforeData.ToArray());
                beforeData.Clear();
            }

            byte check = GetDataCheck(Command, address, data);

            trueData.Add(new byte[] { check });

            return trueData;
        }

        /// <summary>
        /// Feeds command, address and every data byte into one SumCheckout, then reads the result
        /// with the parameterless SumCheck. The two fixed bytes and the target byte are not
        /// included.
        /// </summary>
        private static byte GetDataCheck(Command Command, byte[] address, IList<byte[]> data)
        {
            SumCheckout checkout = new SumCheckout();
            checkout.SumCheck((byte)Command);
            checkout.SumCheck(address);
            foreach (byte[] data1 in data)
            {
                checkout.SumCheck(data1);
            }
            return checkout.SumCheck();
        }
        #endregion
        #region 擦出空间
        /// <summary>
        /// 擦出空间
        /// </summary>
        /// <returns></returns>
        public IList<byte[]> GetEraseData(int regionIndex)
        {
            // Regions are 65536 bytes apart, so region 3 gives address bytes 0x03, 0x00, 0x00.
            return GetData(m_object, Command.Erase, GetAddress(regionIndex * 256 * 256), GetEraseDataAllFF());
        }
        #endregion
        #region 写空间
        /// <summary>
        /// 写空间
        /// </summary>
        /// <returns></returns>
        public IList<byte[]> GetWriteData(byte[] data, int writeIndex)
        {
            IList<byte[]> trueData = new List<byte[]>();
            int count = data.Length / 256;
            // Pages are 256 bytes apart, so writeIndex 5 gives address 0x000500 and sends file
            // bytes 1280 to 1535.
            byte[] address = GetAddress(writeIndex * 256);

            IList<byte[]> DataTemp = GetWriteDataWithFileData(data, writeIndex);
            IList<byte[]> rData = GetData(m_object, Command.Write, address, DataTemp);
            foreach (byte[] temp in rData)
            {
                trueData.Add(temp);
            }

            return trueData;
        }

        #endregion


        #region 解决固件数据地址问题
        /// <summary>
        /// 写空间
        /// </summary>
        /// <returns></returns>
        public IList<byte[]> GetWriteData1(byte[] data, int writeIndex,UpdateObject obj)//激活时候，是用来更新接收卡的固件
        {
            IList<byte[]> trueData = new List<byte[]>();
            int count = data.Length / 256;
             byte[] address;
            // obj only chooses the address offset; the frames are still tagged with m_object.
            // GigabitControler adds 786432 (0x0C0000) and any other target adds 393216 (0x060000),
            // so writeIndex 1 with GigabitControler gives 0x0C0100.
            if (obj == UpdateObject.GigabitControler)
             {
                   address = GetAddress(writeIndex * 256 + 1024 * 3 * 256);//加载进一体地址
             }
            else
            {
                    address = GetAddress(writeIndex * 256 + 1024 * 3 * 128);//加载进普通接收卡地址
            }
            IList<byte[]> DataTemp = GetWriteDataWithFileData(data, writeIndex);
            IList<byte[]> rData = GetData(m_object, Command.Write, address, DataTemp);
            foreach (byte[] temp in rData)
            {
                trueData.Add(temp);
            }

            return trueData;
        }
        #endregion

        #region 进入复位临时代码区（大固件）
        /// <summary>
        /// 复位
        /// </summary>
        /// <returns></returns>
        public IList<byte[]> GetResetData()
        {
            // Reset reuses the 256-byte 0xFF payload as its data.
            return GetData(m_object, Command.Reset, GetAddress(0x1000000), GetEraseDataAllFF());//0x1000000是flash空间，0x1200000是SRAM空间
        }
        #endregion
        #endregion
    }
}
