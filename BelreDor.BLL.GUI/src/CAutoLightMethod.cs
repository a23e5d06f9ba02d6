/*
 * Reads and writes a controller's automatic-brightness settings: a 256-byte brightness block at
 * 0x10297000 holding timing and light-sensor tables, and a 256-byte colour block at 0x10297100. It
 * also sets the controller's clock, reads the current brightness and lux, and probes a serial port
 * for the unit. Serial reads use this class's own framing. A receive handler appends incoming
 * bytes to a shared queue, and receiveSpData takes exact-length chunks off its front. Each public
 * method opens and closes its own link. ReadMainMem and ReadCurLight need _serialPort already
 * open, and both empty the queue before sending.
 */
using System;
using System.Linq;
using System.IO.Ports;
using BelreDor.DAL.UI;
using SP.GaldefenControl;
using System.Net.Sockets;
using SP.Protocol;
using SP.InternetPort;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Talks to the controller's main unit in one of two ways chosen by CConstant.SPorNet: 0 opens
    /// a SerialPort here at 57600 8N1, anything else goes through CTCPOperate on port 0x1681.
    /// Writes over serial go through GaldefenControl instead of the port opened here.
    /// </summary>
    public class CAutoLightMethod
    {
        /// <summary>
        /// 串口变量
        /// </summary>
        private SerialPort _serialPort;

        //历史查询用
        private Byte[] receiveData;
        /// <summary>
        /// Number of valid bytes at the front of receiveData. comm_DataReceived raises it,
        /// receiveSpData lowers it, and each request resets it to zero before writing.
        /// </summary>
        private int nReceiveLenth;
        /// <summary>
        /// Guards receiveData and nReceiveLenth between the receive handler and the reading
        /// methods.
        /// </summary>
        private Object objDataLock;

		/// <summary>
		/// 构造函数
		/// </summary>
		public CAutoLightMethod()
		{
            // The queue holds 4096 bytes; it is only written at offset nReceiveLenth and read from
            // offset 0.
            receiveData = new byte[0x1000];
            objDataLock = new object();
		}

        /// <summary>
        /// 串口接受事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int numBytes = -1;
            Byte[] byRecBuf;
            // Takes everything the port reports as waiting and appends it after the bytes already
            // queued, so replies can arrive in several pieces.
            lock (objDataLock)
            {
                numBytes = _serialPort.BytesToRead;
                byRecBuf = new Byte[numBytes];
                // If Read returns fewer bytes than BytesToRead reported, the chunk is not queued
                // and nReceiveLenth stays unchanged.
                if (numBytes == _serialPort.Read(byRecBuf, 0, numBytes))
                {
                    for (int i = 0; i < byRecBuf.Length; ++i)
                    {
                        receiveData[i + nReceiveLenth] = byRecBuf[i];
                    }

                    nReceiveLenth += numBytes;                    
                }
            }
        }

        /// <summary>
        /// Takes either exactly nLen bytes or nothing. If at least nLen bytes are queued, it copies
        /// the first nLen into byData, moves the rest to the front and returns nLen. Otherwise it
        /// returns 0 and leaves the queue as it was. Example: with 10 bytes queued and nLen 3, it
        /// returns 3 and the last 7 bytes become bytes 0 to 6.
        /// </summary>
        private int receiveSpData(Byte[] byData, int nLen)
        {
            lock (objDataLock)
            {
                if (nLen <= nReceiveLenth)
                {
                    for (int i = 0; i < nLen; ++i)
                    {
                        byData[i] = receiveData[i];
                    }

                    // The leftover tail is staged in a separate array before being copied back to
                    // the front of receiveData.
                    Byte[] bData = new byte[0x400];
                    for (int i = nLen; i < nReceiveLenth; ++i)
                    {
                        bData[i - nLen] = receiveData[i];
                    }

                    nReceiveLenth -= nLen;
                    for (int i = 0; i < nReceiveLenth; ++i)
                    {
                        receiveData[i] = bData[i];
                    }

                    return nLen;
                }
            }

            return 0;
        }

        /// <summary>
        /// 搜索主单元
        /// </summary>
        /// <returns></returns>
        public bool SearchMain(string strSerial)
        {
            try
            {
                // The probe is the three bytes 55 D1 D2. The buffer is 256 bytes, but only the
                // first three are written.
                Byte[] byData = new Byte[0x100];
                byData[0] = 0x55;
                byData[1] = 0xD1;
                byData[2] = 0xD2;

                // This always uses the serial port, whatever CConstant.SPorNet holds, because
                // strSerial is opened here as a port name.
                _serialPort = new SerialPort(strSerial, 57600, Parity.None, 8, StopBits.One);
                _serialPort.RtsEnable = true;    // 请求发送 
                _serialPort.ReadTimeout = 2000;
                _serialPort.NewLine = "/r/n";
                _serialPort.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
                _serialPort.Open();
                // The same handler is also passed to CReceivePoll.Start, so it can be called from
                // more than one path; the lock keeps the queue consistent.
                SP.SerialPort.CReceivePoll.Start(_serialPort, comm_DataReceived);

                // Clearing the driver buffers and then the queue makes the three bytes read below
                // belong to this probe.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                // Bytes left over from an earlier exchange go with the port's own buffer.
                lock (objDataLock)
                {
                    nReceiveLenth = 0;
                }

                Byte[] byReadBuffer = new byte[0x400];
                _serialPort.Write(byData, 0, 3);
                // Polls about 150 times, sleeping 1 ms each time, and stops as soon as a full
                // three-byte reply is queued.
                for (int i = 0; i < 150; ++i)
                {
                    System.Threading.Thread.Sleep(1);
                    if (receiveSpData(byReadBuffer, 3) == 3)
                    {
                        break;
                    }
                }

                // The port is closed before the reply is checked. If nothing arrived, byReadBuffer
                // is still all zeros, so the first test fails and the method returns false.
                _serialPort.Close();

                // Any byte that differs from 55 DD 80 means no device answered.
                if (byReadBuffer[0] != 0x55 || byReadBuffer[1] != 0xdd || byReadBuffer[2] != 0x80)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any exception, for example a missing or busy port name, is reported as "no unit
                // found".
                return false;
            }
        }

        /// <summary>
        /// 读取Dmx自动亮度调整
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool ReadAutoLight(ref CAutoLight_Data data, string strSerial)
        {
            try
            {
                // byBuffer receives the brightness block and byColorBuffer the colour block; both
                // are parsed below with the same slot offsets.
                Byte[] byBuffer = new Byte[0x100];
                Byte[] byColorBuffer = new byte[0x100];
                bool bColor = true;

                // A value of 0 means strSerial is a port name; any other value means strSerial is
                // passed to CTCPOperate.OpenDevice as the device to reach on port 0x1681 (5761).
                if (CConstant.SPorNet == 0)   //串口
                {
                    _serialPort = new SerialPort(strSerial, 57600, Parity.None, 8, StopBits.One);
                    _serialPort.RtsEnable = true;    // 请求发送 
                    _serialPort.ReadTimeout = 2000;
                    _serialPort.NewLine = "/r/n";
                    _serialPort.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
                    _serialPort.Open();
                    SP.SerialPort.CReceivePoll.Start(_serialPort, comm_DataReceived);

                    //读取自动亮度调整数据
                    if (!ReadMainMem(0x10297000, byBuffer, 0x100))
                    {
                        _serialPort.Close();
                        return false;
                    }

                    // A failed colour read is not fatal. bColor switches the parsing below to
                    // default colours and to -1 current colour values.
                    if (!ReadMainMem(0x10297100, byColorBuffer, 0x100))
                    {
                        bColor = false;
                    }

                    _serialPort.Close();

                }
                else  //网口
                {
                    // Each call creates, opens and closes its own CTCPOperate.
                    CTCPOperate _tcpOperate = new CTCPOperate();
                    if (!_tcpOperate.OpenDevice(strSerial, 0x1681))
                    {
                        return false;
                    }

                    //读取自动亮度调整数据
                    if (!_tcpOperate.ReadMainMem(0x10297000, byBuffer, 0x100))
                    {
                        _tcpOperate.Close();
                        return false;
                    }

                    if (!_tcpOperate.ReadMainMem(0x10297100, byColorBuffer, 0x100))
                    {
                        bColor = false;
                    }

                    _tcpOperate.Close();
                }                

                //自动亮度调整解析
                data.nAdjustMode = byBuffer[1];
                // 1439 is 23 × 60 + 59, the last minute of a day, and is the largest start or end
                // time accepted.
                int nMinute = 23 * 60 + 59; //分钟数
                // Offsets 2, 8, … 116 give 20 six-byte timing slots, and the loop ends before 0x7A
                // (122).
                for (int i = 2; i < 0x7a; i += 6)
                {
                    // Times are little-endian minute counts. For example, bytes 0x1E 0x00 give 30,
                    // which is 00:30, and bytes 0xE0 0x01 give 480, which is 08:00. Byte i+4 is
                    // not read.
                    int nStartTime = byBuffer[i] + byBuffer[i + 1] * 256;
                    int nEndTime = byBuffer[i + 2] + byBuffer[i + 3] * 256;
                    // The device stores brightness one lower than the value shown, so stored 0
                    // becomes 1 and stored 255 becomes 256. SendAutoLight subtracts the 1 again.
                    int nLight = byBuffer[i + 5] + 1;

                    // An unused slot is written as all 0xFF bytes, giving 0xFFFF, and is skipped.
                    if (nStartTime != 0xffff && (nStartTime <= nMinute)
                        && nEndTime != 0xffff && nEndTime <= nMinute)
                    {
                        TimingData td = new TimingData();
                        td.StartTime = nStartTime;
                        td.Light = nLight;
                        if (bColor)
                        {
                            // In the colour block, each slot keeps red, green and blue in the odd
                            // bytes i+1, i+3 and i+5, the positions SendAutoColor writes.
                            td.Red = byColorBuffer[i + 1];
                            td.Green = byColorBuffer[i + 3];
                            td.Blue = byColorBuffer[i + 5];
                        }
                        else
                        {
                            td.Red = 255;
                            td.Green = 255;
                            td.Blue = 255;
                        }
                        // Slots are appended to the caller's lists, which are not cleared here, so
                        // a reused CAutoLight_Data keeps its earlier entries as well.
                        data.listTiming.Add(td);
                    }
                }               

                // Offsets 128, 134, … 242 give 20 sensor slots with the same layout as the timing
                // slots, using lux values in place of minutes.
                for (int i = 0x80; i < 0xF8; i += 6)
                {
                    // Unlike timing slots, lux values have no upper limit besides the 0xFFFF empty
                    // marker.
                    int nStartlux = byBuffer[i] + byBuffer[i + 1] * 256;
                    int nEndlux = byBuffer[i + 2] + byBuffer[i + 3] * 256;
                    int nLight = byBuffer[i + 5] + 1;

                    // An empty slot reads 0xFFFF and is dropped.
                    if (nStartlux != 0xffff && nEndlux != 0xffff)
                    {
                        SensorData sd = new SensorData();
                        sd.StartLux = nStartlux;
                        sd.EndLux = nEndlux;
                        sd.Light = nLight;
                        if (bColor)
                        {
                            sd.Red = byColorBuffer[i + 1];
                            sd.Green = byColorBuffer[i + 3];
                            sd.Blue = byColorBuffer[i + 5];
                        }
                        else
                        {
                            sd.Red = 255;
                            sd.Green = 255;
                            sd.Blue = 255;
                        }
                        data.listSensor.Add(sd);
                    }
                       
                }

                 // The last three bytes of the brightness block hold the current brightness,
                 // stored one lower, and the current lux as a little-endian value.
                 data.nLight = byBuffer[0xfd] + 1;
                 data.nCurLux = byBuffer[0xfe] + byBuffer[0xff] * 256;

                 if (bColor)
                 {
                     // Only the exact value 0x01 in byte 1 of the colour block turns colour
                     // control on.
                     if (byColorBuffer[1] == 0x01)
                     {
                         data.bStartColor = true;
                     }
                     else
                     {
                         data.bStartColor = false;
                     }
                     // The current colour sits in the odd bytes 0xFB, 0xFD and 0xFF, the same
                     // odd-byte pattern as the slots.
                     data.nCurRed = byColorBuffer[0xfb];
                     data.nCurGreen = byColorBuffer[0xfd];
                     data.nCurBlue = byColorBuffer[0xff];
                 }
                 else
                 {
                     data.bStartColor = false;
                     // -1 tells callers that no current colour is known because the colour block
                     // could not be read.
                     data.nCurRed = -1;
                     data.nCurGreen = -1;
                     data.nCurBlue = -1;
                 }
                 data.strSerial = strSerial;

                //增加通信发送数据的log
                CLogHelper.WriteLog(typeof(CMethodUINew), "读取Dmx自动亮度调整:" + true.ToString());

                return true;
            }
            catch
            {
                // Parsing errors and link exceptions are all reported as false.
                return false;
            }
        }

        /// <summary>
        /// 发送Dmx自动亮度调整
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendAutoLight(CAutoLight_Data data, string strSerial, int nMode)
        {
            try
            {
                // The page is built as two parallel arrays: byAddr holds each byte's offset inside
                // the 256-byte block and byData holds its value. Entry 0 always sets offset 1, the
                // adjust mode.
                Byte[] byData = new Byte[0x100];
                Byte[] byAddr = new Byte[0x100];
                byAddr[0] = 0x01;

                // Convert.ToByte throws OverflowException for values outside 0 to 255; the catch
                // turns that into false.
                byData[0] = Convert.ToByte(data.nAdjustMode);

                int nIndex = 1;
                int nCount = 0;

                // 0 writes the timing table, 1 writes the sensor table. Any other value writes
                // only the mode byte followed by zero entries.
                if (nMode == 0)
                {
                    for (int i = 0; i < data.listTiming.Count; ++i)
                    {
                        // Each 16-bit value is sent as its high byte at the odd offset, then its
                        // low byte at the even offset, matching the little-endian layout
                        // ReadAutoLight parses.
                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].StartTime / 256);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6);
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].StartTime % 256);

                        // End times are not taken from the data. Each slot ends one minute before
                        // the next slot's start, and the last slot ends at 1439. Example: starts
                        // of 480 and 1080 give a first end of 1079 (bytes 4 and 55) and a second
                        // end of 1439 (bytes 5 and 159).
                        if (i + 1 >= data.listTiming.Count)
                        {
                            byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 3);
                            byData[nIndex++] = Convert.ToByte((23 * 60 + 59) / 256);

                            byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 2);
                            byData[nIndex++] = Convert.ToByte((23 * 60 + 59) % 256);
                        }
                        else
                        {
                            byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 3);
                            byData[nIndex++] = Convert.ToByte((data.listTiming[i + 1].StartTime - 1) / 256);

                            byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 2);
                            byData[nIndex++] = Convert.ToByte((data.listTiming[i + 1].StartTime - 1) % 256);
                        }

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 5);
                        // Brightness is stored minus one, so Light must be 1 to 256. A Light of 0
                        // makes ToByte(-1) throw, and the method returns false.
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].Light - 1);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 4);
                        // Byte 4 of every slot is written as zero.
                        byData[nIndex++] = Convert.ToByte(0);

                        nCount++;
                    }

                    // Slots up to 20 that have no data get 0xFF in their time and brightness
                    // bytes. That makes the start read back as 0xFFFF, so ReadAutoLight skips
                    // them.
                    for (int i = nCount; i < 20; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 2);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 4);
                        byData[nIndex++] = Convert.ToByte(0);
                    }
                }
          
                else if (nMode == 1)
                {
                    for (int i = 0; i < data.listSensor.Count; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].StartLux / 256);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].StartLux % 256);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].EndLux / 256);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 2);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].EndLux % 256);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].Light - 1);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 4);
                        byData[nIndex++] = Convert.ToByte(0);

                        nCount++;
                       
                    }

                    for (int i = nCount; i < 20; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 2);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 4);
                        byData[nIndex++] = Convert.ToByte(0);
                    }
                }
                //发送一页数据
                Byte[] byWrite = new Byte[0x200];
                Byte[] byWrite2 = new Byte[0x200];
                // Interleaves the first 128 entries into offset/value pairs. One entry for the
                // mode plus 20 slots × 6 bytes is 121 entries, so up to 20 slots fit in this first
                // page.
                for (int j = 0; j < 128; ++j)
                {
                    byWrite[j * 2] = byAddr[j];
                    byWrite[j * 2 + 1] = byData[j];
                }

                // The second page carries entries 128 to 255.
                for (int j = 0; j < 128; ++j)
                {
                    byWrite2[j * 2] = byAddr[128 + j];
                    byWrite2[j * 2 + 1] = byData[128 + j];
                }

                if (CConstant.SPorNet == 0) // 串口
                {
                    // Serial writes go through GaldefenControl, which finds the port by the number
                    // GetNumber derives from strSerial, not through _serialPort.
                    int nSerialNum = GaldefenControl.GetNumber(strSerial);

                    // A connect result of 1 is the only one treated as success; every later
                    // failure closes the connection before returning.
                    if (GaldefenControl.ConnectMainEX(nSerialNum) != 1)
                    {
                        return false;
                    }

                    if (GaldefenControl.WritMainPageEX(0x10297000, byWrite) != GaldefenControl.BaseCommu.Ok)
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }

                    // nCount counts only real slots, so the second page is sent only for 22 or
                    // more of them (22 × 6 = 132 > 128). Both pages go to the same base address
                    // because each pair carries its own offset.
                    if (nCount * 6 > 128)
                    {
                        // Waits one second between the two page writes.
                        System.Threading.Thread.Sleep(1000);
                        if (GaldefenControl.WritMainPageEX(0x10297000, byWrite2) != GaldefenControl.BaseCommu.Ok)
                        {
                            GaldefenControl.CloseMainEX();
                            return false;
                        }
                    }

                    GaldefenControl.CloseMainEX();
                }
                else  //网口
                {
                    CTCPOperate _tcpOperate = new CTCPOperate();
                    if (!_tcpOperate.OpenDevice(strSerial, 0x1681))
                    {
                        return false;
                    }

                    // Over TCP, the same 256-byte interleaved page is written with an explicit
                    // length of 0x100.
                    if (!_tcpOperate.WriteMainMem(0x10297000, byWrite, 0x100))
                    {
                        _tcpOperate.Close();
                        return false;
                    }

                    if (nCount * 6 > 128)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (!_tcpOperate.WriteMainMem(0x10297000, byWrite2, 0x100))
                        {
                            _tcpOperate.Close();
                            return false;
                        }
                    }

                    _tcpOperate.Close();
                }

                //增加通信发送数据的log
                CLogHelper.WriteLog(typeof(CMethodUINew), "发送Dmx自动亮度调整:" + true.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        //设置颜色
        public bool SendAutoColor(CAutoLight_Data data, string strSerial, int nMode)
        {
            try
            {
                // Uses the same offset/value pairing as SendAutoLight but targets the colour
                // block. Entry 0 sets offset 1 to the colour-enable flag: 1 when bStartColor is
                // true, otherwise 0.
                Byte[] byData = new Byte[0x100];
                Byte[] byAddr = new Byte[0x100];
                byAddr[0] = 0x01;

                if (data.bStartColor)
                {
                    byData[0] = 0x01;
                }
                else
                {
                    byData[0] = 0x00;
                }


                int nIndex = 1;
                int nCount = 0;

                if (nMode == 0)
                {
                    for (int i = 0; i < data.listTiming.Count; ++i)
                    {
                        // Each slot writes only its odd bytes i+1, i+3 and i+5 (red, green, blue).
                        // Colour values above 255 make ToByte throw, and the method returns false.
                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].Red);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].Green);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(data.listTiming[i].Blue);

                        nCount++;
                    }

                    // Unused slots get 255 in all three colour bytes.
                    for (int i = nCount; i < 20; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(2 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(255);

                    }
                }

                else if (nMode == 1)
                {
                    for (int i = 0; i < data.listSensor.Count; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].Red);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].Green);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(data.listSensor[i].Blue);

                        nCount++;

                    }

                    for (int i = nCount; i < 20; ++i)
                    {
                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 1);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 3);
                        byData[nIndex++] = Convert.ToByte(255);

                        byAddr[nIndex] = Convert.ToByte(0x80 + i * 6 + 5);
                        byData[nIndex++] = Convert.ToByte(255);
                    }
                }
                //发送一页数据
                Byte[] byWrite = new Byte[0x100];
                Byte[] byWrite2 = new Byte[0x100];
                // The first page pairs up entries 0 to 127. With 1 + 20 × 3 = 61 entries used, all
                // of them fit there.
                for (int j = 0; j < 128; ++j)
                {
                    byWrite[j * 2] = byAddr[j];
                    byWrite[j * 2 + 1] = byData[j];
                }

                for (int j = 0; j < 128; ++j)
                {
                    byWrite2[j * 2] = byAddr[64 + j];
                    byWrite2[j * 2 + 1] = byData[64 + j];
                }

                if (CConstant.SPorNet == 0) // 串口
                {
                    int nSerialNum = GaldefenControl.GetNumber(strSerial);

                    if (GaldefenControl.ConnectMainEX(nSerialNum) != 1)
                    {
                        return false;
                    }

                    if (GaldefenControl.WritMainPageEX(0x10297100, byWrite) != GaldefenControl.BaseCommu.Ok)
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }

                    // The second page is written only when nCount × 6 exceeds 128, the same test
                    // as in SendAutoLight.
                    if (nCount * 6 > 128)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (GaldefenControl.WritMainPageEX(0x10297100, byWrite2) != GaldefenControl.BaseCommu.Ok)
                        {
                            GaldefenControl.CloseMainEX();
                            return false;
                        }
                    }

                    GaldefenControl.CloseMainEX();
                }
                else  //网口
                {
                    CTCPOperate _tcpOperate = new CTCPOperate();
                    if (!_tcpOperate.OpenDevice(strSerial, 0x1681))
                    {
                        return false;
                    }

                    if (!_tcpOperate.WriteMainMem(0x10297100, byWrite, 0x100))
                    {
                        _tcpOperate.Close();
                        return false;
                    }

                    if (nCount * 6 > 128)
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (!_tcpOperate.WriteMainMem(0x10297100, byWrite2, 0x100))
                        {
                            _tcpOperate.Close();
                            return false;
                        }
                    }

                    _tcpOperate.Close();
                }

                //增加通信发送数据的log
                CLogHelper.WriteLog(typeof(CMethodUINew), "发送Dmx自动亮度调整:" + true.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 时间校正
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool TimeAdjust(DateTime time, string strSerial)
        {
            try
            {               
                Byte[] byBuffer = new Byte[0x100];
                int nIndex = 0;
                // The buffer is a list of offset/value pairs. Offsets 1 to 6 take the year, month,
                // day, hour, minute and second, and the rest of the 256 bytes stay zero.
                byBuffer[nIndex++] = 0x01;
                // The year is stored as years since 2000 in one byte; the unchecked cast wraps for
                // years before 2000 or after 2255.
                byBuffer[nIndex++] = (byte)(time.Year - 2000);
                byBuffer[nIndex++] = 0x02;
                byBuffer[nIndex++] = (byte)time.Month;
                byBuffer[nIndex++] = 0x03;
                byBuffer[nIndex++] = (byte)time.Day;
                byBuffer[nIndex++] = 0x04;
                byBuffer[nIndex++] = (byte)time.Hour;
                byBuffer[nIndex++] = 0x05;
                byBuffer[nIndex++] = (byte)time.Minute;
                byBuffer[nIndex++] = 0x06;
                byBuffer[nIndex++] = (byte)time.Second;

                if (CConstant.SPorNet == 0)   //串口
                {
                    int nSerialNum = GaldefenControl.GetNumber(strSerial);

                    if (GaldefenControl.ConnectMainEX(nSerialNum) != 1)
                    {
                        return false;
                    }

                    // The whole 256-byte buffer is written to 0x10000300 in one page.
                    if (GaldefenControl.WritMainPageEX(0x10000300, byBuffer) != GaldefenControl.BaseCommu.Ok)
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }

                    GaldefenControl.CloseMainEX();
                }
                else  //网口
                {
                    CTCPOperate _tcpOperate = new CTCPOperate();
                    if (!_tcpOperate.OpenDevice(strSerial, 0x1681))
                    {
                        return false;
                    }

                    if (!_tcpOperate.WriteMainMem(0x10000300, byBuffer, 0x100))
                    {
                        _tcpOperate.Close();
                        return false;
                    }

                    _tcpOperate.Close();
                }

                //增加通信发送数据的log
                CLogHelper.WriteLog(typeof(CMethodUINew), "Dmx时间校正:" + true.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 快速查询
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FastSearch(ref CAutoLight_Data data, string strSerial)
        {
            try
            {
                // byCurBuffer receives either the short serial status reply or, over the network,
                // the whole brightness block.
                Byte[] byCurBuffer = new Byte[0x100];
                // The two paths differ in how much they fill. Serial fills only the current
                // brightness, lux and colour, while TCP reads both blocks and fills everything, as
                // ReadAutoLight does.
                if (CConstant.SPorNet == 0)   //串口
                {
                    _serialPort = new SerialPort(strSerial, 57600, Parity.None, 8, StopBits.One);
                    _serialPort.RtsEnable = true;    // 请求发送 
                    _serialPort.ReadTimeout = 2000;
                    _serialPort.NewLine = "/r/n";
                    _serialPort.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
                    _serialPort.Open();
                    SP.SerialPort.CReceivePoll.Start(_serialPort, comm_DataReceived);

                    //读取当前亮度
                    if (!ReadCurLight(byCurBuffer))
                    {
                        _serialPort.Close();
                        return false;
                    }

                    _serialPort.Close();

                    // The serial reply bytes are, in order: brightness minus one, lux low byte,
                    // lux high byte, red, green and blue. For example, 9, 0x2C, 0x01 gives a
                    // brightness of 10 and a lux of 300.
                    data.nLight = byCurBuffer[0] + 1;
                    data.nCurLux = byCurBuffer[1] + byCurBuffer[2] * 256;
                    data.nCurRed = byCurBuffer[3];
                    data.nCurGreen = byCurBuffer[4];
                    data.nCurBlue = byCurBuffer[5];
                }
                else  //网口
                {
                    // byBuffer is the same array as byCurBuffer, so the block read below
                    // overwrites it.
                    Byte[] byBuffer = byCurBuffer;
                    Byte[] byColorBuffer = new byte[0x100];
                    bool bColor = true;

                    CTCPOperate _tcpOperate = new CTCPOperate();
                    if (!_tcpOperate.OpenDevice(strSerial, 0x1681))
                    {
                        return false;
                    }

                    //读取自动亮度调整数据
                    if (!_tcpOperate.ReadMainMem(0x10297000, byBuffer, 0x100))
                    {
                        _tcpOperate.Close();
                        return false;
                    }

                    if (!_tcpOperate.ReadMainMem(0x10297100, byColorBuffer, 0x100))
                    {
                        bColor = false;
                    }

                    _tcpOperate.Close();

                    //自动亮度调整解析
                    data.nAdjustMode = byBuffer[1];
                    int nMinute = 23 * 60 + 59; //分钟数
                    for (int i = 2; i < 0x7a; i += 6)
                    {
                        int nStartTime = byBuffer[i] + byBuffer[i + 1] * 256;
                        int nEndTime = byBuffer[i + 2] + byBuffer[i + 3] * 256;
                        int nLight = byBuffer[i + 5] + 1;

                        if (nStartTime != 0xffff && (nStartTime <= nMinute)
                            && nEndTime != 0xffff && nEndTime <= nMinute)
                        {
                            TimingData td = new TimingData();
                            td.StartTime = nStartTime;
                            td.Light = nLight;
                            if (bColor)
                            {
                                td.Red = byColorBuffer[i + 1];
                                td.Green = byColorBuffer[i + 3];
                                td.Blue = byColorBuffer[i + 5];
                            }
                            else
                            {
                                td.Red = 255;
                                td.Green = 255;
                                td.Blue = 255;
                            }
                            // As in ReadAutoLight, slots are appended to the caller's existing
                            // lists.
                            data.listTiming.Add(td);
                        }
                    }

                    for (int i = 0x80; i < 0xF8; i += 6)
                    {
                        int nStartlux = byBuffer[i] + byBuffer[i + 1] * 256;
                        int nEndlux = byBuffer[i + 2] + byBuffer[i + 3] * 256;
                        int nLight = byBuffer[i + 5] + 1;

                        if (nStartlux != 0xffff && nEndlux != 0xffff)
                        {
                            SensorData sd = new SensorData();
                            sd.StartLux = nStartlux;
                            sd.EndLux = nEndlux;
                            sd.Light = nLight;
                            if (bColor)
                            {
                                sd.Red = byColorBuffer[i + 1];
                                sd.Green = byColorBuffer[i + 3];
                                sd.Blue = byColorBuffer[i + 5];
                            }
                            else
                            {
                                sd.Red = 255;
                                sd.Green = 255;
                                sd.Blue = 255;
                            }
                            data.listSensor.Add(sd);
                        }

                    }

                    data.nLight = byBuffer[0xfd] + 1;
                    data.nCurLux = byBuffer[0xfe] + byBuffer[0xff] * 256;
                    if (bColor)
                    {
                        if (byColorBuffer[1] == 0x01)
                        {
                            data.bStartColor = true;
                        }
                        else
                        {
                            data.bStartColor = false;
                        }
                        data.nCurRed = byColorBuffer[0xfb];
                        data.nCurGreen = byColorBuffer[0xfd];
                        data.nCurBlue = byColorBuffer[0xff];
                    }
                    else
                    {
                        data.bStartColor = false;
                        data.nCurRed = -1;
                        data.nCurGreen = -1;
                        data.nCurBlue = -1;
                    }
                    data.strSerial = strSerial;
                }                

                //增加通信发送数据的log
                CLogHelper.WriteLog(typeof(CMethodUINew), "读取Dmx自动亮度调整:" + true.ToString());

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取主单元内存
        /// </summary>
        /// <param name="nAddr"></param>
        /// <param name="byData"></param>
        /// <param name="nLen"></param>
        private bool ReadMainMem(int nAddr, Byte[] byData, int nLen)
        {
            try
            {
                // Builds a read-request frame of nLen + 11 bytes: header 55 E0, a length in bytes
                // 3 and 4, address bytes in 6 to 8, 0xFF in byte 9, nLen zero bytes from byte 10,
                // and a checksum at byte nLen + 10.
                Byte[] byDataAll = new Byte[0x400];
                for (int i = 0; i < 1024; i++)
                {
                    byDataAll[i] = 0x00;
                }

                byDataAll[0] = 0x55;
                byDataAll[1] = 0xE0;
                // Only 11 bits of the length are sent, three in byte 3 and eight in byte 4, so
                // nLen must stay below 2048. Also, byReadBuffer holds 1024 bytes, so the reply of
                // nLen + 11 bytes must fit in it.
                byDataAll[3] = Convert.ToByte((nLen >> 8) & 0x07);
                byDataAll[4] = Convert.ToByte(nLen & 0xff);
                // Only the top three address bytes are sent; the lowest address byte is not used,
                // and byte 9 is always 0xFF.
                byDataAll[6] = Convert.ToByte((nAddr >> 24) & 0xff);
                byDataAll[7] = Convert.ToByte((nAddr >> 16) & 0xff);
                byDataAll[8] = Convert.ToByte((nAddr >> 8) & 0xff);
                byDataAll[9] = 0xff;

                // The checksum is the byte sum of bytes 2 to nLen + 9, wrapping at 256. For
                // address 0x10297000 and nLen 0x100, it is 0x01 + 0x10 + 0x29 + 0x70 + 0xFF = 425,
                // which wraps to 0xA9.
                for (int i = 2; i < nLen + 10; ++i)
                {
                    byDataAll[nLen + 10] += byDataAll[i];
                }

                int nCommLen = nLen + 11;

                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                // Bytes left over from an earlier exchange go with the port's own buffer.
                lock (objDataLock)
                {
                    nReceiveLenth = 0;
                }

                Byte[] byReadBuffer = new byte[0x400];
                _serialPort.Write(byDataAll, 0, nCommLen);
                // No polling here: after fixed waits of 500 ms, first the three-byte
                // acknowledgement and then the full reply must already be queued.
                System.Threading.Thread.Sleep(500);
                if (receiveSpData(byReadBuffer, 3) < 3)
                {
                    return false;
                }

                // As in SearchMain, the ack must be exactly 55 DD 80.
                if (byReadBuffer[0] != 0x55 || byReadBuffer[1] != 0xdd || byReadBuffer[2] != 0x80)
                {
                    return false;
                }

                System.Threading.Thread.Sleep(500);
                // The reply has the same shape and length as the request, so 267 bytes are
                // expected for a 256-byte read.
                int nReceSize = nLen + 11;
                if (receiveSpData(byReadBuffer, nReceSize) < nReceSize)
                {
                    return false;
                }

                Byte byTemp = 0x00;
                // The same byte-sum checksum over bytes 2 to nLen + 9 must match the reply's last
                // byte.
                for (int i = 2; i < nLen + 10; ++i)
                {
                    byTemp += byReadBuffer[i];
                }

                if (byTemp != byReadBuffer[nLen + 10])
                {
                    return false;
                }

                // The payload starts at byte 10 of the reply; byData must hold at least nLen
                // bytes.
                for (int i = 0; i < nLen; ++i)
                {
                    byData[i] = byReadBuffer[i + 10];
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
       
        /// <summary>
        /// 读取当前亮度和光照度
        /// </summary>
        /// <returns></returns>
        private bool ReadCurLight(Byte[] byData)
        {
            try
            {
                // Sends the three bytes 55 D1 33 and expects an 8-byte reply whose first byte is
                // 0x33.
                byte[] byTemp = new byte[10];
                byTemp[0] = 0x55;
                byTemp[1] = 0xD1;
                byTemp[2] = 0x33;

                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                // Bytes left over from an earlier exchange go with the port's own buffer.
                lock (objDataLock)
                {
                    nReceiveLenth = 0;
                }

                Byte[] byReadBuffer = new byte[10];
                _serialPort.Write(byTemp, 0, 3);
                // A single 100 ms wait, and then exactly eight bytes must be queued.
                System.Threading.Thread.Sleep(100);
                if (receiveSpData(byReadBuffer, 8) < 8)
                {
                    return false;
                }

                if (byReadBuffer[0] != 0x33)
                {
                    return false;
                }

                // Reply bytes 1 to 6 are copied to byData[0..5], so the caller's buffer needs at
                // least six bytes. Reply byte 7 is not used.
                for (int i = 1; i < 7; ++i)
                {
                    byData[i - 1] = byReadBuffer[i];
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
