/*
 * Sends scan-card settings and tables to the hardware through the static
 * SP.GaldefenControl.GaldefenControl API, reads them back, and saves them to a file via
 * CScanAdvancedData. Two access patterns are used. Page-oriented methods open the main port with
 * ConnectMainEX, set port flags with SwitchPortEX and SwitchDistributorPortEX, write 256-byte
 * pages with WriteScanPageMemWithDisEX, and must call CloseMainEX on every exit. The other methods
 * register the configured port with SetSerialPorts and pass a whole buffer with its length to
 * WirteScanMemorryWithDisEX or ReadScanMemorryWithDisEX. Every method takes its port number from
 * CSPAbstract.SpSetting.PortName, and most take the micro type from m_byMicroType at
 * m_nMicroTypeIndex, so both must be set before a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SP.SerialPort;
using BelreDor.DAL.UI;


namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Holds no fields, so every call sets up its own connection and reports its outcome only as a
    /// bool, with no detail about which step failed.
    /// </summary>
    public class CMethodAdvancedScan
    {
        /// <summary>
        /// Broadcasts the clock-setting page built by GenClockSet to receivers of the selected
        /// micro type. Returns false if ConnectMainEX does not return 1 or if the page write is not
        /// BaseCommu.OK. Once the connection is open, it is closed on both the success and the
        /// failure path.
        /// </summary>
        public bool SendClock(CScanAdvancedData data)
        {
            byte[] commBuff;
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
            commBuff = data.GenClockSet();

            // ConnectMainEX reports success as 1. When it fails nothing is open, so the early
            // return skips CloseMainEX.
            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            // Sets all four SwitchPortEX flags and the last eight SwitchDistributorPortEX flags to
            // 1 before broadcasting, unlike SendDisMdix, which sets one port flag per pass.
            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            // The micro type byte comes from the selected index; an index outside m_byMicroType
            // throws IndexOutOfRangeException.
            byte byAllMicro = data.m_byMicroType[data.m_nMicroTypeIndex];
            // Broadcast with every index and address argument 0, so commBuff lands at page offset
            // 0; compare the 0x1000-based offsets used by the table writers below.
            if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                .Boardcast, 0, byAllMicro, 0, 0, 0, commBuff))
            {
                // Closes on failure as well, so the main port is not left open for the next call.
                SP.GaldefenControl.GaldefenControl.CloseMainEX();
                return false;
            }            
            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Runs the same connect, switch, broadcast and close sequence as SendClock; only the page
        /// content differs, coming from GenOePolarity.
        /// </summary>
        public bool SendOePolarity(CScanAdvancedData data)
        {
            byte[] commBuff;
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
            commBuff = data.GenOePolarity();

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;             
            }
                       
            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            byte byAllMicro = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                .Boardcast, 0, byAllMicro, 0, 0, 0, commBuff))
            {
                SP.GaldefenControl.GaldefenControl.CloseMainEX();
                return false;
            }
            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Broadcasts a fixed 256-byte page whose first byte is 0x07 and whose remaining bytes are
        /// zero. The data argument supplies only the micro type.
        /// </summary>
        public bool ResetRGBOrder(CScanAdvancedData data)
        {
            byte[] commBuff = new byte[256];
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            // A new byte array is zero-filled, so setting byte 1 to 0x00 only restates the
            // default; bytes 2 to 255 are also zero.
            commBuff[0] = 0x07;
            commBuff[1] = 0x00;
            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            byte byAllMicro = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                .Boardcast, 0, byAllMicro, 0, 0, 0, commBuff))
            {
                SP.GaldefenControl.GaldefenControl.CloseMainEX();
                return false;
            }
            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        //设置调试参数
        public bool SendDebugReg(CScanAdvancedData scanData, byte[] data)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            // The caller's bytes are copied into a zero-padded 256-byte page. A 10-byte array
            // becomes bytes 0 to 9 followed by 246 zeros. An array longer than 256 bytes makes
            // Array.Copy throw ArgumentException, and a null array throws ArgumentNullException.
            byte[] commBuff = new byte[256];
            Array.Copy(data, commBuff, data.Length);

            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                .Boardcast, 0, byAllMicro, 0, 0, 0, commBuff))
            {
                SP.GaldefenControl.GaldefenControl.CloseMainEX();
                return false;
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Builds a two-byte command whose second byte is a bit set drawn from the correction
        /// settings. It broadcasts that command with 0x1f as the second write argument, instead of
        /// the 0 the other page writers use.
        /// </summary>
        public bool SendAdjustEn(CScanAdvancedData scanData)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            byte[] commBuff = new byte[256];

            //构建指令数据
            commBuff[0] = 0x49;//I
            // Bit 0x01 mirrors m_bCorrection. Both branches assign byte 1 outright, so the OR
            // steps below start from 0x00 or 0x01.
            if (scanData.m_bCorrection)
            {
                commBuff[1] = 0x01;
            }
            else 
            {
                commBuff[1] = 0x00; 
            }
            // Precision 0 sets 0x02 and precision 1 sets 0x04; any other value sets neither bit.
            if (0 == scanData.m_nCorectionPrecise)
            {
                commBuff[1] |= 0x02;
            }
            else if (1 == scanData.m_nCorectionPrecise)
            {
                commBuff[1] |= 0x04;
            }

            // Mode 1 adds 0x08, and any other mode leaves it clear. Example: correction on,
            // precision 1, mode 1 gives 0x01 | 0x04 | 0x08 = 0x0D; correction off, precision 0,
            // mode 0 gives 0x02.
            if (1 == scanData.m_nCorectionMode)
            {
                commBuff[1] |= 0x08;
            }

            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                .Boardcast, 0x1f, byAllMicro, 0, 0, 0, commBuff))
            {
                SP.GaldefenControl.GaldefenControl.CloseMainEX();
                return false;
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Writes a gamma table in one of two ways. With isSave it writes to 0x808C1000 in a single
        /// call, the address SaveToScan and ReadAdvanceDataFromMicro use for gamma. Otherwise it
        /// writes 256-byte pages from offset 0x1000 over a ConnectMainEX session, matching the
        /// gamma address in SendToScan.
        /// </summary>
        public bool SendDebugGamma(CScanAdvancedData scanData, byte[] data, bool isSave)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);            

            if (isSave)
            {
                // The save path skips ConnectMainEX. It registers the single configured port with
                // SetSerialPorts and passes the whole buffer with its length, so no splitting or
                // CloseMainEX is needed.
                int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
                byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
                int nRes = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(
                    0, 
                    SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 
                    0,
                    0, 
                    0, 
                    0, 
                    byAllMicro, 
                    0, 
                    0x808C1000,
                    1,
                    data, 
                    data.Length, 
                    IntPtr.Zero);
                // This API reports success as 1, unlike the page writer, whose result is compared
                // with BaseCommu.OK.
                if(nRes != 1)
                {
                    return false;
                }
            }
            else 
            {
                if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
                {
                    return false;
                }

                SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
                SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
                List<byte[]> changeData;
                // Splits the data into 256-byte pages, with a shorter final page for any
                // remainder; see SplitArray.
                changeData = this.SplitArray<byte>(data, 256);
                byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
                uint nIndex;
                for (int i = 0; i < changeData.Count; i++)
                {
                    // Page i goes to 0x1000 + i * 256, so a 600-byte table is written at 0x1000,
                    // 0x1100 and 0x1200, and the last page holds 88 bytes.
                    nIndex = Convert.ToUInt32((0x1000) + i * 256);
                    // The loop stops at the first failed page. Pages already written stay on the
                    // device, and the method closes the port and returns false.
                    if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                        .Boardcast, 0, byAllMicro, 0, nIndex, 0, changeData[i]))
                    {
                        SP.GaldefenControl.GaldefenControl.CloseMainEX();
                        return false;
                    }
                }

                SP.GaldefenControl.GaldefenControl.CloseMainEX();
            }

            return true;
        }

        /// <summary>
        /// Uses the same paged pattern as the non-save branch of SendDebugGamma, with pages at
        /// 0x11000 + i * 256, the address SendToScan uses for the gray table. An empty data array
        /// produces no pages, so the method connects, closes and returns true without writing
        /// anything.
        /// </summary>
        public bool SendDebugGray(CScanAdvancedData scanData, byte[] data)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            List<byte[]> changeData;
            changeData = this.SplitArray<byte>(data, 256);
            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            uint nIndex;
            for (int i = 0; i < changeData.Count; i++)
            {
                nIndex = Convert.ToUInt32((0x11000) + i * 256);
                if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                    .Boardcast, 0, byAllMicro, 0, nIndex, 0, changeData[i]))
                {
                    SP.GaldefenControl.GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Writes the PWM table as pages at 0x11400 + i * 256, matching the PWM address in
        /// SendToScan. Gray pages start 0x400 bytes lower, so the two areas stay apart only while
        /// the gray table is at most 1024 bytes.
        /// </summary>
        public bool SendDebugPwm(CScanAdvancedData scanData, byte[] data)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            List<byte[]> changeData;
            changeData = this.SplitArray<byte>(data, 256);
            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            uint nIndex;
            for (int i = 0; i < changeData.Count; i++)
            {
                nIndex = Convert.ToUInt32((0x11400) + i * 256);
                if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                    .Boardcast, 0, byAllMicro, 0, nIndex, 0, changeData[i]))
                {
                    SP.GaldefenControl.GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Writes pages at 0x2000 + i * 256, the address SendToScan uses for GetPriraViaForSend.
        /// SendStartPriraVia also sends its default table through this method.
        /// </summary>
        public bool SendDebugPriraVia(CScanAdvancedData scanData, byte[] data)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);
            List<byte[]> changeData;
            changeData = this.SplitArray<byte>(data, 256);
            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            uint nIndex;
            for (int i = 0; i < changeData.Count; i++)
            {
                nIndex = Convert.ToUInt32((0x2000) + i * 256);
                if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                    .Boardcast, 0, byAllMicro, 0, nIndex, 0, changeData[i]))
                {
                    SP.GaldefenControl.GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Writes the NC pin table as pages at 0x11800 + i * 256, matching the last write in
        /// SendToScan. ReadAdvanceDataFromMicro reads back 256 bytes of this table from its saved
        /// area, so a one-page table is the size that round-trips in full.
        /// </summary>
        public bool SendNCPinTable(CScanAdvancedData scanData, byte[] data)
        {
            int nPort;

            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            if (1 != SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort))
            {
                return false;
            }

            SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            SP.GaldefenControl.GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);

            List<byte[]> changeData;
            changeData = this.SplitArray<byte>(data, 256);

            byte byAllMicro = scanData.m_byMicroType[scanData.m_nMicroTypeIndex];
            uint nIndex;
            for (int i = 0; i < changeData.Count; i++)
            {
                nIndex = Convert.ToUInt32((0x11800) + i * 256);
                if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteScanPageMemWithDisEX(SP.GaldefenControl.GaldefenControl.CommadType
                    .Boardcast, 0, byAllMicro, 0, nIndex, 0, changeData[i]))
                {
                    SP.GaldefenControl.GaldefenControl.CloseMainEX();
                    return false;
                }
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        /// <summary>
        /// Cuts data into consecutive chunks of size elements, followed by one trailing chunk for
        /// any remainder. Example: 600 bytes with size 256 gives 600 / 256 = 2 full chunks (0 to
        /// 255 and 256 to 511), and 600 % 256 = 88 bytes copied from index 512 into a third chunk.
        /// An empty array yields an empty list, a length below size yields one short chunk, and
        /// size 0 throws DivideByZeroException.
        /// </summary>
        private List<T[]> SplitArray<T>(T[] data, int size)
        {
            List<T[]> splitedArray = new List<T[]>();

            for (int i = 0; i < data.Length / size; i++)
            {
                T[] array;
                array = new T[size];
                Array.Copy(data, i * size, array, 0, size);
                splitedArray.Add(array);
            }

            if (data.Length % size != 0)
            {
                T[] array;
                array = new T[(data.Length % size)];
                // The remainder starts at Length minus the remainder, right after the last full
                // chunk; for 600 bytes that is 600 - 88 = 512.
                Array.Copy(data, (data.Length - (data.Length % size)), array, 0, data.Length % size);
                splitedArray.Add(array);
            }

            return splitedArray;
        }

        /// <summary>
        /// Sends the register block and five tables to a receiver addressed by main port,
        /// distributor index, distributor port and micro index, using the non-saved addresses with
        /// flag 0. The writes run in a fixed order: registers at 0, gray at 0x11000, PWM at
        /// 0x11400, gamma at 0x1000, PriraVia at 0x2000 and NC at 0x11800. They stop at the first
        /// result other than 1, and blocks already written stay written.
        /// </summary>
        public bool SendToScan(CScanAdvancedData ScanData,
            int nAllMicro, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            int nResult;
            byte byMicroType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            // GenRegDataForSend(false) is the non-save variant; SaveToScan and SaveScanCardReg
            // pass true.
            byte[] byCommRegBuf = ScanData.GenRegDataForSend(false);
            // nAllMicro is passed twice: once cast to CommadType as the command type, and once as
            // the plain int fourth argument.
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex, 0, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetGrayTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x00011000, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetPwmTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x00011400, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetGammaTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x00001000, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetPriraViaForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x00002000, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;

            byCommRegBuf = ScanData.GetNcTableFortSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x00011800, 0,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;

            return true;
        }

        /// <summary>
        /// Mirrors SendToScan but targets the 0x808C addresses with flag 1 and builds the registers
        /// with GenRegDataForSend(true). The block addresses are the ones ReadAdvanceDataFromMicro
        /// reads from: registers 0x808C0000, gamma 0x808C1000, PriraVia 0x808C3000, gray
        /// 0x808C5000, PWM 0x808C6000 and NC 0x808C7000. The order and the stop-at-first-failure
        /// rule are the same as in SendToScan.
        /// </summary>
        public bool SaveToScan(CScanAdvancedData ScanData,
            int nAllMicro, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            int nResult;
            byte byMicroType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            byte[] byCommRegBuf = ScanData.GenRegDataForSend(true);
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C0000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetGrayTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C5000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetPwmTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C6000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetGammaTableForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C1000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            byCommRegBuf = ScanData.GetPriraViaForSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C3000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;

            byCommRegBuf = ScanData.GetNcTableFortSend();
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                (SP.GaldefenControl.GaldefenControl.CommadType)nAllMicro, 0, nAllMicro, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                0x808C7000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;

            return true;
        }

        //写校正数据
        public bool SendAdjustToScan(CScanAdvancedData ScanData,
            byte[] byAdjustData, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex, bool isSave)
        {
            // Sends correction data to a single receiver (CommadType.Single with 1 as the fourth
            // argument), never by broadcast. The address is 0x00020000, or 0x808D0000 when isSave
            // is true, and the flag argument is 1 in both cases. The whole byAdjustData buffer
            // goes in one call with its length, and ScanData supplies only the micro type.
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            int nResult;
            byte byMicroType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            UInt32 nAdrress = 0x00020000;
            if (isSave)
            {
                nAdrress = 0x808D0000;
            }
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(nMianPort,
                SP.GaldefenControl.GaldefenControl.CommadType.Single, 0, 1, nDisIndex, nDisPort, byMicroType, nMicroIndex,
                nAdrress, 1,
                byAdjustData, byAdjustData.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;
            return true;
        }

        /// <summary>
        /// Broadcasts only the save-variant register block to 0x808C0000 with every addressing
        /// argument 0 and leaves the tables untouched; SaveToScan writes the tables as well.
        /// </summary>
        public bool SaveScanCardReg(CScanAdvancedData ScanData)
        {
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            int nResult;
            byte byMicroType = ScanData.m_byMicroType[ScanData.m_nMicroTypeIndex];
            byte[] byCommRegBuf = ScanData.GenRegDataForSend(true);
            nResult = SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(0,
                SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0, 0, 0, byMicroType, 0,
                0x808C0000, 1,
                byCommRegBuf, byCommRegBuf.Length, IntPtr.Zero);
            if (1 != nResult)
                return false;

            return true;
        }


        //写默认值
        public bool SendOrigin()
        {
            // Writes zero-filled buffers to two distributor memory areas by broadcast: 256 bytes
            // at 806912 (0xC5000) and 8192 bytes at 794624 (0xC2000). The second area ends at
            // 802816, below the first. Both writes are attempted even if the first fails, and bRes
            // becomes false if either call returns 0.
            bool bRes = true;
            byte[] commBuff = new byte[256];
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            if(0 == SP.GaldefenControl.GaldefenControl.WirteDistributorMemorryEx(0, SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0,
                806912, 0, commBuff, commBuff.Length, IntPtr.Zero))
            {
                bRes = false;
            }
            commBuff = new byte[8192];
            if (0 == SP.GaldefenControl.GaldefenControl.WirteDistributorMemorryEx(0, SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0,
                794624, 0, commBuff, commBuff.Length, IntPtr.Zero))
            {
                bRes = false;
            }
            return bRes;
        }

        //启动点亮
        public bool SendStartPriraVia(CScanAdvancedData scanPar)
        {
            // Loads the default PriraVia table from scanPar and sends it through the paged writer
            // at 0x2000, not to a saved address.
            byte[] commBuff = scanPar.GetDefaultPriraVia();
            return SendDebugPriraVia(scanPar, commBuff);
        }

        /// <summary>
        /// For each of the four main ports with a non-empty list, sets only that port's flag and
        /// sends a two-byte page (0x25, 0x01) with CommadType.Single to each distributor index in
        /// the list. nReduDisIndex must hold at least four non-null lists: array position i is the
        /// port, and each int in list i is a distributor index.
        /// </summary>
        public bool SendDisMdix(List<int>[] nReduDisIndex)
        {
            byte[] commBuff = new byte[256];
            //构建指令数据
            commBuff[0] = (0x25);//%
            commBuff[1] = (0x01);

            int nPort;
            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort);

            // bRes starts false and becomes true only after a successful write, so if all four
            // lists are empty nothing is sent and the method returns false.
            bool bRes = false;
            for (int i = 0; i < 4; i++)
            {
                if (0 == nReduDisIndex[i].Count)
                {
                    continue;
                }
                // The flags are one-hot: port 0 maps to (1,0,0,0) and port 3 to (0,0,0,1), so each
                // pass reaches only the distributors behind that port.
                switch(i)
                {
                case 0:
                    SP.GaldefenControl.GaldefenControl.SwitchPortEX(1, 0, 0, 0);
                    break;
				case 1:
                    SP.GaldefenControl.GaldefenControl.SwitchPortEX(0, 1, 0, 0);
                    break;
				case 2:
                    SP.GaldefenControl.GaldefenControl.SwitchPortEX(0, 0, 1, 0);
                    break;
				case 3:
                    SP.GaldefenControl.GaldefenControl.SwitchPortEX(0, 0, 0, 1);
                    break;
                }
                for (int j = 0; j < nReduDisIndex[i].Count; j++)
                {
                    if (SP.GaldefenControl.GaldefenControl.BaseCommu.OK != SP.GaldefenControl.GaldefenControl.WriteDistributorPageMemEX(SP.GaldefenControl.GaldefenControl.CommadType.
                        Single, nReduDisIndex[i][j], 0, 0, commBuff))
                    {
                        // A failed write ends the inner loop, and the check below then ends the
                        // outer loop, so later ports are skipped.
                        bRes = false;
                        break;
                    }
                    else
                    {
                        bRes = true;
                    }
                }

                if (!bRes)
                {
                    break;
                }
            }

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            // Blocks the calling thread for 5 seconds after closing, whatever the outcome, before
            // returning.
            System.Threading.Thread.Sleep(5*1000);
            return bRes;
        }

        /// <summary>
        /// Broadcasts the same command as SendDisMdix, with 0x00 as the second byte, to every
        /// distributor at once. Neither the connect result nor the write result is checked, so the
        /// method always returns true.
        /// </summary>
        public bool ResetDisMdix()
        {
            byte[] commBuff = new byte[256];

            commBuff[0] = (0x25);//%
            commBuff[1] = (0x00);

            int nPort;
            nPort = SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);

            SP.GaldefenControl.GaldefenControl.ConnectMainEX(nPort);

            SP.GaldefenControl.GaldefenControl.WriteDistributorPageMemEX(SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0, 0, commBuff);

            SP.GaldefenControl.GaldefenControl.CloseMainEX();
            return true;
        }

        //读单独文件
        public bool ReadAdvanceDataFromMicro(string strFileName, byte byMicroType, int nMianPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            // Reads six saved blocks from one receiver, assembles them into a new
            // CScanAdvancedData and saves it to strFileName. Any read that does not return 1 makes
            // the method return false before the file is written. The read call takes nDisPort
            // before nDisIndex, the reverse of the order used by the write calls.
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            int nRes;
            // The register area is read as 4096 bytes (0x1000). Bytes 0 to 255 become the register
            // variables and bytes 0x800 to 0xBFF become the soft data.
            byte[] byRegData = new byte[4096];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C0000, 1,
                byRegData, 0x1000, IntPtr.Zero);
            if (1 != nRes)
                return false;
            byte[] byGrayData = new byte[1024];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C5000, 1,
                byGrayData, 0x400, IntPtr.Zero);
            if (1 != nRes)
                return false;
            byte[] bypwmData = new byte[1024];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C6000, 1,
                bypwmData, 0x400, IntPtr.Zero);
            if (1 != nRes)
                return false;
            // The buffer holds 1024 bytes but only 0x200 = 512 are requested, and the whole
            // 1024-byte array becomes m_byGamaTable.
            byte[] byGamaData = new byte[1024];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C1000, 1,
                byGamaData, 0x200, IntPtr.Zero);
            if (1 != nRes)
                return false;
            // 32 * 256 = 8192 bytes are read in one call and converted by GetPriraViaFormCardData
            // rather than assigned directly.
            byte[] byPriraViaData = new byte[32*256];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C3000, 1,
                byPriraViaData, 32 * 256, IntPtr.Zero);
            if (1 != nRes)
                return false;
            byte[] byncData = new byte[1 * 256];
            nRes = SP.GaldefenControl.GaldefenControl.ReadScanMemorryWithDisEX(
                nMianPort, nDisPort, nDisIndex, byMicroType, nMicroIndex,
                0x808C7000, 1,
                byncData, 256, IntPtr.Zero);
            if (1 != nRes)
                return false;

            CScanAdvancedData ScanData = new CScanAdvancedData();
            byte[] regData = new byte[256];
            Array.Copy(byRegData, regData, regData.Length);
            ScanData.RegbyteToVariable(regData);

            byte[] softData = new byte[1024];
            // Soft data starts at offset 0x800 = 2048 and spans 1024 bytes, ending at 3071, inside
            // the 4096-byte block.
            Array.Copy(byRegData, 0x800, softData, 0, softData.Length);
            ScanData.RegbyteToSoftData(softData);

            // The read buffers are assigned to the new object directly, without copying.
            ScanData.m_byGamaTable = byGamaData;
            ScanData.m_byGrayTable = byGrayData;
            ScanData.m_byPWMTable = bypwmData;
            
            ScanData.GetPriraViaFormCardData(byPriraViaData);

            ScanData.m_byPinNCArray = byncData;

            //保存  
            ScanData.SaveFile(strFileName);

            return true;
        }

        //重启扫描
        public bool RestartScan(CScanAdvancedData data)
        {
            // Broadcasts a 256-byte command page (0x23, 0x20, then zeros) to address 0 with flag 0
            // through SetSerialPorts. InitionScan sends the same layout with 0x01 as the second
            // byte.
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            byte[] commBuff = new byte[256];
            commBuff[0] = 0x23;
            commBuff[1] = 0x20;
            byte byAllMicro = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (1 != SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(0,
                SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0, 0, 0, byAllMicro, 0,
                0, 0,
                commBuff, commBuff.Length, IntPtr.Zero))
            {
                return false;
            }
            return true;
        }

        //初始化扫描
        public bool InitionScan(CScanAdvancedData data)
        {
            // Sends the same broadcast as RestartScan with 0x01 as the second byte; only a return
            // value of 1 counts as success.
            int[] comGroups = { SP.GaldefenControl.GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            SP.GaldefenControl.GaldefenControl.SetSerialPorts(comGroups, comGroups.Length);
            byte[] commBuff = new byte[256];
            commBuff[0] = 0x23;
            commBuff[1] = 0x01;
            byte byAllMicro = data.m_byMicroType[data.m_nMicroTypeIndex];
            if (1 != SP.GaldefenControl.GaldefenControl.WirteScanMemorryWithDisEX(0,
                SP.GaldefenControl.GaldefenControl.CommadType.Boardcast, 0, 0, 0, 0, byAllMicro, 0, 
                0, 0,
                commBuff, commBuff.Length, IntPtr.Zero))
            {
                return false;
            }
            return true;
        }
    }
}
