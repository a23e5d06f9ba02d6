/*
 * Builds byte payloads for LED controller settings and writes them to the device, choosing between
 * a serial link and the network from the global CConstant.SPorNet flag (0 means serial). The
 * settings covered are lookup tables, bright/dark line correction, automatic brightness and colour
 * schedules, clock setting, firmware upgrade, responder control, register writes and screen size.
 * Most methods follow the same order: open a connection through GaldefenControl or CTCPOperate,
 * write one or more memory pages, close the connection and return true only if every checked write
 * succeeded. ReadAutoLight and SendAutoLight/SendAutoColor share one page layout, so a change to
 * the offsets in one must be mirrored in the others.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

using SP.InternetPort;
using SP.Protocol;
using SP.SerialPort;
using SP.GaldefenControl;
using SP.Utilities;

using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;

using System.ComponentModel; // Added for BackgroundWorker

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Stateless apart from the optional search helper, so one instance can serve any of the send
    /// and read methods in any order.
    /// </summary>
    public class CMethodUINew
    {
        /// <summary>
        /// Assigned only by the CMethodUINew(int) constructor; the parameterless constructor leaves
        /// it null.
        /// </summary>
        SP.SerialPort.CAutoSearch  _autoSearch;

        /// <summary>
        /// The integer argument is not read; choosing this overload only decides whether
        /// _autoSearch is created.
        /// </summary>
        public CMethodUINew(int n)
        {
            _autoSearch = new CAutoSearch();
        }

        public CMethodUINew()
        {
        }

        ///<summary>
        ///发送查找表
        ///</summary>
        public bool SendLookupProtocol(string strPortName, double[] r, double[] g, double[] b, bool isSave)
        {
            // Stays false unless the final checked write returns 1.
            bool boolSuccess = false;
            CLookupTable_Protocol l = new CLookupTable_Protocol();
            // The three channel curves are packed into one buffer, and its length is passed as the
            // write size in every branch below.
            byte[] send = l.GetAllColorDataNew(r, g, b);

            // The serial port comes from the global CSPAbstract setting, not from strPortName. The
            // network branch takes the first field of the first line of the stored IP list, so an
            // empty list throws ArgumentOutOfRangeException.
            if (CConstant.SPorNet == 0)
            {
                int[] nportIndexs = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(nportIndexs, 1);
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            int ret = 0;
            // These main-controller types take the table through distributor memory in a single
            // write. All other types write scan memory twice.
            if(CConstant.m_mainType == CConstant.MainType.PRO_M || CConstant.m_mainType == CConstant.MainType.COLOR_M ||CConstant.m_mainType == CConstant.MainType.VCS)
            {
                // isSave picks both the address and the flag together: 0x808A1000 with flag 1, or
                // 0x000C1000 with flag 0. The pair must not be mixed.
                if(isSave)
                {
                    ret = GaldefenControl.WirteDistributorMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 0x808A1000, 1, send, send.Length, IntPtr.Zero);
                }
                else
                {
                    ret = GaldefenControl.WirteDistributorMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 0x000C1000, 0, send, send.Length, IntPtr.Zero);
                }

                if (ret == 1)
                {
                    boolSuccess = true;
                }
                else
                {
                    boolSuccess = false;
                }
            }
            else
            {
                if(isSave)
                {
                    // The two scan writes differ only in the fifth argument, 3 then 4; the rest of
                    // the call is the same.
                    ret = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 3, 0, 0x808A1000, 1, send, send.Length, IntPtr.Zero);
                }
                else
                {
                    ret = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 3, 0, 0x000C1000, 0, send, send.Length, IntPtr.Zero);
                }
                
                // ret is overwritten here, so the method's result depends only on this second
                // write, not on the first.
                if(isSave)
                {
                    ret = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 4, 0, 0x808A1000, 1, send, send.Length, IntPtr.Zero);
                }
                else
                {
                    ret = GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.SwitchPort, 0, 0, 4, 0, 0x000C1000, 0, send, send.Length, IntPtr.Zero);
                }

                if (ret == 1)
                {
                    boolSuccess = true;
                }
            }

            return boolSuccess;
        }

        public bool SendBrightDark(string strPortName, CBrightDarkLine line)
        {
            // The 256-byte page is zero-filled by default, so every byte not set below is sent as
            // 0.
            Byte[] send = new Byte[256];
            // Enabled lines use tagged byte pairs: 'R' then module width, 'S' then module height,
            // 0x5b then the factor. Convert.ToByte throws OverflowException for a width, height or
            // factor outside 0–255.
            if (line.m_bEnable)
            {
                send[0] = Convert.ToByte('R');
                send[1] = Convert.ToByte(line.m_nModuleWidth);

                send[2] = Convert.ToByte('S');
                send[3] = Convert.ToByte(line.m_nModuleHeight);

                send[4] = Convert.ToByte((char)0x5b);
                if(line.m_IsBrightLine)
                {
                    send[5] = Convert.ToByte(line.m_nFactor);
                }
                else
                {
                    // Bit 7 marks a dark line. For example, factor 10 becomes 0x0A for a bright
                    // line and 0x8A for a dark one.
                    send[5] = Convert.ToByte(0x80 | line.m_nFactor);
                }
            }
            else
            {
                // Disabled sends only tag 0x5b with 128, meaning bit 7 set and a factor of 0.
                send[0] = Convert.ToByte((char)0x5b);
                send[1] = 128;
            }

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                // Only the serial branch checks the connect result. The network branch goes on to
                // the write whatever ConnectMainNet returns.
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            if (GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.SwitchPort, 0, 0, 0, 0, 0, send)
                             != GaldefenControl.BaseCommu.SUCCESS)
            {
                // The connection is closed on both the failure and the success path, so no later
                // call inherits an open link.
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();

            CLogHelper.WriteLog(typeof(CMethodUINew), "发送亮暗线数据:" + true.ToString());

            return true;
        }

        public bool SendBrightDarkLine(string strPortName, CBrigntDarkLineScanData data, bool save)
        {
            // Every byte starts at 128; only bytes 0–15 are overwritten below, and the rest stay
            // at that value.
            Byte[] send = new Byte[256];
            int temp;
            for(int m = 0; m < 256; m++)
            {
                send[m] = Convert.ToByte(128);
            }
            
            // data.listModule must hold at least four entries, or indexing throws. Each module
            // fills four bytes in the order left, top, right, bottom, so module i occupies bytes
            // i*4 to i*4+3.
            for (int i = 0; i < 4; i++)
            {
                // A coefficient is scaled by 128 and rounded half-up before the low byte is kept.
                // For example, 0.75 gives 96.5, then 96 (0x60); 1.0 gives 128.5, then 128 (0x80).
                temp = (int)(data.listModule[i].dbLeft * 128.0 + 0.5);
                Byte[] tt = BitConverter.GetBytes(temp);
                send[i * 4] = Convert.ToByte(tt[0]);
                // Bit 7 is forced on for coefficients of 1.0 and above and forced off below 1.0,
                // so the flag follows the coefficient even when the scaled byte would say
                // otherwise.
                if (data.listModule[i].dbLeft >= 1.0)
                {
                    send[i * 4] |= 0x80;
                }
                else
                {
                    send[i * 4] &= 0x7f;
                }

                temp = (int)(data.listModule[i].dbTop * 128.0 + 0.5);
                tt = BitConverter.GetBytes(temp);
                send[i * 4 + 1] = Convert.ToByte(tt[0]);
                if (data.listModule[i].dbTop >= 1.0)
                {
                    send[i * 4 + 1] |= 0x80;
                }
                else
                {
                    send[i * 4 + 1] &= 0x7f;
                }

                temp = (int)(data.listModule[i].dbRight * 128.0 + 0.5);
                tt = BitConverter.GetBytes(temp);
                send[i * 4 + 2] = Convert.ToByte(tt[0]);
                if (data.listModule[i].dbRight >= 1.0)
                {
                    send[i * 4 + 2] |= 0x80;
                }
                else
                {
                    send[i * 4 + 2] &= 0x7f;
                }

                temp = (int)(data.listModule[i].dbBottom * 128.0 + 0.5);
                tt = BitConverter.GetBytes(temp);
                send[i * 4 + 3] = Convert.ToByte(tt[0]);
                if (data.listModule[i].dbBottom >= 1.0)
                {
                    send[i * 4 + 3] |= 0x80;
                }
                else
                {
                    send[i * 4 + 3] &= 0x7f;
                }
            }

            // Without save the block goes to 0x00010000 with flag 0. With save it goes to
            // 0x808D0000 with flag 1.
            int isSave = 0;
            UInt32 Addr = 0x00010000;
            if(save)
            {
                Addr = 0x808D0000;
                isSave = 1;
            }


            if (CConstant.SPorNet == 0)
            {
                int[] nportIndexs = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(nportIndexs, 1);
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            // Addresses one module through SwitchModel, using data.nMainPort and data.nIndex. Any
            // return other than 1 is a failure, and no log entry is written.
            if (1 != GaldefenControl.WriteScanMemorryEx(data.nMainPort, GaldefenControl.CommadType.SwitchModel, 1, data.nIndex, 0, 0, Addr, isSave, send, 256, IntPtr.Zero))
            {
                return false;
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "发送亮暗线数据:" + true.ToString());

            return true;
        }

        /// <summary>
        /// Resets the correction to the neutral page of all 128 bytes. This is the same filler
        /// SendBrightDarkLine uses for bytes it does not set.
        /// </summary>
        public bool SendDefaultBrightDarkLine(string strPortName, CBrigntDarkLineScanData data)
        {
            Byte[] send = new Byte[256];

            for (int m = 0; m < 256; m++)
            {
                send[m] = Convert.ToByte(128);
            }

            if (CConstant.SPorNet == 0)
            {
                int[] nportIndexs = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(nportIndexs, 1);
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            // Writes the non-save address first and then the save address. It stops at the first
            // failure, so a failed first write leaves the save copy unchanged.
            if (1 != GaldefenControl.WriteScanMemorryEx(data.nMainPort, GaldefenControl.CommadType.SwitchPort, 1, data.nIndex, 0, 0, 0x00010000, 0, send, 256, IntPtr.Zero))
            {
                return false;
            }

            if (1 != GaldefenControl.WriteScanMemorryEx(data.nMainPort, GaldefenControl.CommadType.SwitchPort, 1, data.nIndex, 0, 0, 0x808D0000, 1, send, 256, IntPtr.Zero))
            {
                return false;
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "发送默认亮暗线数据:" + true.ToString());

            return true;
        }

        /// <summary>
        /// Switches the bright/dark line feature using tag 0x5b followed by 1 for on or 0 for off.
        /// </summary>
        public bool TrunOnOffLine(string strPortName, bool bOn)
        {
            bool bsuccess = false;

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            Byte[] send = new Byte[256];
            send[0] = Convert.ToByte((char)0x5b);
            if(bOn)
            {
                send[1] = 1;
            }
            else
            {
                send[1] = 0;
            }

            // The result is kept before the connection is closed, so closing always happens and
            // the return value still reflects the write.
            GaldefenControl.BaseCommu r = GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.SwitchPort, 0, 0, 0, 0, 0, send);
            GaldefenControl.CloseMainEX();
            if (r == GaldefenControl.BaseCommu.SUCCESS)
            {
                bsuccess = true;
            }
            CLogHelper.WriteLog(typeof(CMethodUINew), "开关亮暗线功能:" + bsuccess.ToString());

            return bsuccess;
        }

        /// <summary>
        /// Fills data from two 256-byte pages. The page at 0x10297000 holds brightness and is
        /// required. The page at 0x10297100 holds colour and is optional. Entries are appended to
        /// data.listTiming and data.listSensor, which are not cleared here.
        /// </summary>
        public bool ReadAutoLight(ref CAutoLight_Data data, string strSerial)
        {
            Byte[] send = new Byte[256];
            Byte[] sendcolor = new Byte[256];
            bool bColorSupport = true;
            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(strSerial);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }

                // A failed brightness read aborts the method, but a failed colour read only clears
                // bColorSupport. Devices without the colour page therefore still load their
                // brightness schedule.
                if (GaldefenControl.ReadMainPageEX(0x10297000, send) != GaldefenControl.BaseCommu.SUCCESS)
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }

                if (GaldefenControl.ReadMainPageEX(0x10297100, sendcolor) != GaldefenControl.BaseCommu.SUCCESS)
                {
                    bColorSupport = false;
                }

                GaldefenControl.CloseMainEX();
            }
            else
            {
                CTCPOperate tcp = new CTCPOperate();
                // The network branch treats strSerial as the device address and uses memory port
                // 5761.
                if (!tcp.OpenDevice(strSerial, 5761))
                {
                    return false;
                }
                if (!tcp.ReadMainMem(0x10297000, send, 256))
                {
                    tcp.Close();
                    return false;
                }
                if (!tcp.ReadMainMem(0x10297100, sendcolor, 256))
                {
                    bColorSupport = false;
                }
                tcp.Close();
            }

            // Byte 1 holds the adjust mode. SendAutoLight writes data.nAdjustMode to that same
            // offset.
            data.nAdjustMode = send[1];

            // 1439 is the last minute of a day (23:59), so start and end values are minutes past
            // midnight.
            const int MIN = 60 * 24 - 1;
            //获取时间点数据
            for (int i = 2; i < 0x7a; i += 6)
            {
                // The loop reads 20 six-byte slots from offset 2 to 0x79. Each slot holds a
                // little-endian start at +0/+1, an end at +2/+3, and the stored light at +5. For
                // example, bytes 0xE0,0x01 give 480, which is 08:00.
                int nTemp = send[i] + send[i + 1] * 256;
                int nTemp2 = send[i + 2] + send[i + 3] * 256;
                // Light is stored minus one, so a stored 0 reads as level 1 and 255 reads as 256.
                int nLight = send[i + 5] + 1;

                //数据合法性验证
                if (nTemp != 4095 && nTemp <= MIN 
                    && nTemp2 != 65535 && nTemp2 <= MIN)
                {
                    TimingData t = new TimingData();
                    t.StartTime = nTemp;
                    t.Light = nLight;

                    //get color data
                    if(bColorSupport)
                    {
                        // Colour bytes sit at the same slot offsets as the brightness page, at +1,
                        // +3 and +5. This matches where SendAutoColor writes them.
                        t.Red = sendcolor[i + 1];
                        t.Green = sendcolor[i + 3];
                        t.Blue = sendcolor[i + 5];
                    }
                    else
                    {
                        // Without the colour page every entry defaults to white (255,255,255).
                        t.Red = 255;
                        t.Green = 255;
                        t.Blue = 255;
                    }

                    data.listTiming.Add(t);
                }
            }

            //获取亮度数据
            for (int i = 0x80; i < 0xf8; i += 6)
            {
                int nLeft = send[i] + send[i + 1] * 256;
                int nRight = send[i + 2] + send[i + 3] * 256;
                int nLight = send[i + 5] + 1;

                if (nLeft != 4095 && nRight != 65535)
                {
                    SensorData s = new SensorData();
                    s.StartLux = nLeft;
                    s.EndLux = nRight;
                    s.Light = nLight;

                    //get color data
                    if(bColorSupport)
                    {
                        s.Red = sendcolor[i + 1];
                        s.Green = sendcolor[i + 3];
                        s.Blue = sendcolor[i + 5];
                    }
                    else
                    {
                        s.Red = 255;
                        s.Green = 255;
                        s.Blue = 255;
                    }

                    data.listSensor.Add(s);
                }
            }

            //获取使用参数
            data.nLight = send[253] + 1;
            data.nCurLux = send[254] + send[255] * 256;

            if (bColorSupport)
            {
                //获取使用色度参数
                if (sendcolor[1] == 1)
                {
                    data.bStartColor = true;
                }
                else
                {
                    data.bStartColor = false;
                }
                data.nCurRed = sendcolor[251];
                data.nCurGreen = sendcolor[253];
                data.nCurBlue = sendcolor[255];
                data.bSupportColor = true;
            }
            else
            {
                data.bStartColor = false;
                // -1 marks the current colour as unknown when the device has no colour page.
                data.nCurRed = -1;
                data.nCurGreen = -1;
                data.nCurBlue = -1;
                data.bSupportColor = false;
            }
            data.strSerial = strSerial;
            CLogHelper.WriteLog(typeof(CMethodUINew), "读取Dmx自动亮度调整:" + true.ToString());

            return true;
        }

        /// <summary>
        /// Builds a list of (page offset, value) pairs rather than a page image. sendLine holds
        /// each target offset and send holds its value, and the two are interleaved before writing.
        /// nMode 0 writes the time slots and nMode 1 writes the sensor slots; any other value sends
        /// only the adjust-mode pair.
        /// </summary>
        public bool SendAutoLight(CAutoLight_Data data, string strSerial, int nMode /* 0-by time, 1-by sensor*/)
        {
            Byte[] send = new Byte[256];
            Byte[] sendLine = new Byte[256];

            //调节模式
            ////////////////////////帧写入方式///////////////////////////////////
            sendLine[0] = 0x01;
            // The first pair writes the adjust mode to offset 1, where ReadAutoLight reads it.
            send[0] = Convert.ToByte(data.nAdjustMode);

            int nCurAddr = 1;
            int nCount = 0;
            if (nMode == 0)
            {
                for (int i = 0; i < data.listTiming.Count; i++)
                {
                    // The high byte goes to slot offset +1 and the low byte to +0, which matches
                    // the little-endian read. For example, StartTime 480 gives 1 at +1 and 224 at
                    // +0.
                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 1);
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].StartTime / 256);

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6);
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].StartTime % 256);

                    // A slot's end time is the next slot's start minus one, so entries must be
                    // ordered by StartTime. The last entry ends at 0x059F, which is 1439, or
                    // 23:59. For example, starts 480 and 1080 make the first slot end at 1079,
                    // written as 4 and 55.
                    if (i + 1 >= data.listTiming.Count)
                    {
                        sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 3);
                        send[nCurAddr++] = Convert.ToByte(0x05);

                        sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 2);
                        send[nCurAddr++] = Convert.ToByte(0x9F);
                    }
                    else
                    {
                        sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 3);
                        send[nCurAddr++] = Convert.ToByte((data.listTiming[i + 1].StartTime - 1) / 256);

                        sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 2);
                        send[nCurAddr++] = Convert.ToByte((data.listTiming[i + 1].StartTime - 1) % 256);
                    }

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 5);
                    // Light is written minus one to undo the +1 applied on read. Convert.ToByte
                    // throws OverflowException unless Light is between 1 and 256.
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].Light - 1);

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 4);
                    send[nCurAddr++] = 0;

                    nCount++;
                }

                // Unused slots up to 20 are filled with 255, so they read back as 65535 and are
                // skipped by ReadAutoLight. With all 20 slots written, the pair count reaches 121.
                for (int i = nCount; i < 20; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 1);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 3);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 2);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 5);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 4);
                    send[nCurAddr++] = 0;
                }
            }
            else if (nMode == 1)
            {
                for (int i = 0; i < data.listSensor.Count; i++)
                {
                    // Sensor slots start at page offset 0x80 and otherwise use the same six-pair
                    // layout as time slots. Lux values must fit in 16 bits for the /256 and %256
                    // split to convert.
                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 1);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].StartLux / 256);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].StartLux % 256);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 3);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].EndLux / 256);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 2);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].EndLux % 256);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 5);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].Light - 1);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 4);
                    send[nCurAddr++] = 0;

                    nCount++;
                }

                for (int i = nCount; i < 20; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 1);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 3);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 2);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 5);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 4);
                    send[nCurAddr++] = 0;
                }
            }

            // Each output byte pair is offset then value. send1 carries pairs 0–127 and send2
            // carries pairs 128–255. Pairs after the last one written are zero pairs (offset 0,
            // value 0).
            byte[] send1 = new byte[512];
            for (int k = 0; k < 128; k++)
            {
                send1[k * 2] = sendLine[k];
                send1[k * 2 + 1] = send[k];
            }

            byte[] send2 = new byte[512];
            for (int k = 0; k < 128; k++)
            {
                send2[k * 2] = sendLine[128 + k];
                send2[k * 2 + 1] = send[128 + k];
            }

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(strSerial);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }

                // Both pair buffers are written to the base address 0x10297000, since each pair
                // carries its own offset.
                if (GaldefenControl.WritMainPageEX(0x10297000, send1) != GaldefenControl.BaseCommu.SUCCESS)
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }

                // The second buffer is sent only when nCount*6 exceeds 128, and only after a
                // one-second pause.
                if (nCount * 6 > 128)
                {
                    Thread.Sleep(1000);
                    if (GaldefenControl.WritMainPageEX(0x10297000, send2) != GaldefenControl.BaseCommu.SUCCESS)
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }
                }

                GaldefenControl.CloseMainEX();
            }
            else
            {
                CTCPOperate tcp = new CTCPOperate();
                if (!tcp.OpenDevice(strSerial, 5761))
                {
                    return false;
                }
                // The network branch passes 256 as the length for the pair buffer.
                if (!tcp.WriteMainMem(0x10297000, send1, 256))
                {
                    tcp.Close();
                    return false;
                }

                if (nCount * 6 > 128)
                {
                    Thread.Sleep(1000);
                    if (!tcp.WriteMainMem(0x10297000, send2, 256))
                    {
                        tcp.Close();
                        return false;
                    }
                }
                tcp.Close();
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "发送Dmx自动亮度调整:" + true.ToString());

            return true;
        }

        /// <summary>
        /// Uses the same pair scheme as SendAutoLight, but writes into the colour page at
        /// 0x10297100 and sends only the three colour bytes per slot.
        /// </summary>
        public bool SendAutoColor(CAutoLight_Data data, string strSerial, int nMode /* 0-by time, 1-by sensor*/)
        {
            Byte[] send = new Byte[256];
            Byte[] sendLine = new Byte[256];

            //调节模式
            ////////////////////////帧写入方式///////////////////////////////////
            sendLine[0] = 0x01;
            // The enable flag goes to offset 1 of the colour page, which ReadAutoLight tests as
            // sendcolor[1] == 1.
            if (data.bStartColor)
            {
                send[0] = 1;
            }
            else
            {
                send[0] = 0;
            }

            int nCurAddr = 1;
            int nCount = 0;
            if (nMode == 0)
            {
                for (int i = 0; i < data.listTiming.Count; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 1);
                    // Red, green and blue go to slot offsets +1, +3 and +5, the positions
                    // ReadAutoLight reads. Each must be within 0–255, or Convert.ToByte throws.
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].Red);

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 3);
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].Green);

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 5);
                    send[nCurAddr++] = Convert.ToByte(data.listTiming[i].Blue);

                    nCount++;
                }

                // Empty slots are set to 255, so they read back as white, the same default
                // ReadAutoLight uses when colour is unsupported.
                for (int i = nCount; i < 20; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 1);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 3);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x02 + i * 6 + 5);
                    send[nCurAddr++] = 255;
                }
            }
            else if (nMode == 1)
            {
                for (int i = 0; i < data.listSensor.Count; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 1);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].Red);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 3);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].Green);

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 5);
                    send[nCurAddr++] = Convert.ToByte(data.listSensor[i].Blue);

                    nCount++;
                }

                for (int i = nCount; i < 20; i++)
                {
                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 1);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 3);
                    send[nCurAddr++] = 255;

                    sendLine[nCurAddr] = Convert.ToByte(0x80 + i * 6 + 5);
                    send[nCurAddr++] = 255;
                }
            }

            // Three pairs per slot give 61 pairs for 20 slots, which fit inside send1's 128 pairs.
            byte[] send1 = new byte[256];
            for (int k = 0; k < 128; k++)
            {
                send1[k * 2] = sendLine[k];
                send1[k * 2 + 1] = send[k];
            }

            byte[] send2 = new byte[256];
            for (int k = 0; k < 128; k++)
            {
                send2[k * 2] = sendLine[64 + k];
                send2[k * 2 + 1] = send[64 + k];
            }

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(strSerial);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }

                if (GaldefenControl.WritMainPageEX(0x10297100, send1) != GaldefenControl.BaseCommu.SUCCESS)
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }

                // The follow-up write runs only when nCount*6 exceeds 128, after a one-second
                // pause, using the same base address.
                if (nCount * 6 > 128)
                {
                    Thread.Sleep(1000);
                    if (GaldefenControl.WritMainPageEX(0x10297100, send2) != GaldefenControl.BaseCommu.SUCCESS)
                    {
                        GaldefenControl.CloseMainEX();
                        return false;
                    }
                }

                GaldefenControl.CloseMainEX();
            }
            else
            {
                CTCPOperate tcp = new CTCPOperate();
                if (!tcp.OpenDevice(strSerial, 5761))
                {
                    return false;
                }
                if (!tcp.WriteMainMem(0x10297100, send1, 256))
                {
                    tcp.Close();
                    return false;
                }

                if (nCount * 6 > 128)
                {
                    Thread.Sleep(1000);
                    if (!tcp.WriteMainMem(0x10297100, send2, 256))
                    {
                        tcp.Close();
                        return false;
                    }
                }
                tcp.Close();
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "发送Dmx自动亮度调整:" + true.ToString());

            return true;
        }

        /// <summary>
        /// Sends the clock as six (field id, value) byte pairs, with ids 1 to 6 for year, month,
        /// day, hour, minute and second.
        /// </summary>
        public bool TimeAdjust(DateTime time, string strSerial)
        {
            Byte[] send = new Byte[256];
            int nIndex = 0;
            send[nIndex++] = 1;
            // The year is stored as an offset from 2000 in one byte, so 2024 is sent as 24. The
            // cast keeps only the low 8 bits.
            send[nIndex++] = (Byte)(time.Year - 2000);
            send[nIndex++] = 2;
            send[nIndex++] = (Byte)time.Month;
            send[nIndex++] = 3;
            send[nIndex++] = (Byte)time.Day;
            send[nIndex++] = 4;
            send[nIndex++] = (Byte)time.Hour;
            send[nIndex++] = 5;
            send[nIndex++] = (Byte)time.Minute;
            send[nIndex++] = 6;
            send[nIndex++] = (Byte)time.Second;

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(strSerial);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }

                // The serial branch writes the page at 0x10000300. The network branch writes the
                // same address with an explicit length of 256.
                if (GaldefenControl.WritMainPageEX(0x10000300, send) != GaldefenControl.BaseCommu.SUCCESS)
                {
                    GaldefenControl.CloseMainEX();
                    return false;
                }

                GaldefenControl.CloseMainEX();
            }
            else
            {
                CTCPOperate tcp = new CTCPOperate();
                if (!tcp.OpenDevice(strSerial, 5761))
                {
                    return false;
                }
                if (!tcp.WriteMainMem(0x10000300, send, 256))
                {
                    tcp.Close();
                    return false;
                }
                tcp.Close();
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "Dmx时间校正:" + true.ToString());

            return true;
        }

        /// <summary>
        /// 单片机升级
        /// </summary>
        /// <param name="fileName">升级bin包全文件路径名</param>
        /// <param name="nType">0:mcu 1:fpga</param>
        public bool SendSCMUpgrade(string fileName,
                                          int nType,
                                          BackgroundWorker worker)
        {
            // Packets are sent in list order: a start packet, the file's data packets, an end
            // packet and finally a reset packet. Reordering them changes what the device receives.
            CSPUpDataProtocol updata = new CSPUpDataProtocol();
            bool result = false;
            //先发送建立链接的数据
            List<byte[]> bym = new List<byte[]>();
            CSCMUpgradeProtocol sp = new CSCMUpgradeProtocol();
            // nType 0 selects the MCU packet generators. Any other value, not only 1, takes the
            // FPGA branch.
            if (nType == 0)
            {
                bym.Add(sp.GenMcuIMPdata());
                List<byte[]> tempList = sp.GenMcuUpgradeData(fileName);
                for (int i = 0; i < tempList.Count; i++)
                {
                    bym.Add(tempList[i]);
                }
                bym.Add(sp.GenMcuEndData()); //校验数据
            }
            else
            {
                bym.Add(sp.GenFpgaIMPdata());
                List<byte[]> tempList = sp.GenFpgaUpgradeData(fileName);
                for (int i = 0; i < tempList.Count; i++)
                {
                    bym.Add(tempList[i]);
                }
                bym.Add(sp.GenFpgaEndData()); //校验数据
            }

            // The reset packet is added after the end packet in both branches, so it is always the
            // last one sent.
            bym.Add(sp.GenResetData());

            if (CConstant.SPorNet == 0)
            {
                // The version bytes are read from sp after the packets have been generated. The
                // worker is passed through to the sender along with them.
                result = updata.Send(bym, nType, worker, sp.byVersionH, sp.byVersionL);
            }
            else
            {
                result = updata.SendNet(bym, nType, worker, sp.byVersionH, sp.byVersionL);
            }

            CLogHelper.WriteLog(typeof(CMethodUINew), "MCU/FPGA单片机升级:" + result.ToString());

            return result;
        }

        /// <summary>
        /// Unlike most methods here, this one uses the strPortName argument and always takes the
        /// serial route, whatever SPorNet says. The connect result is not checked.
        /// </summary>
        public bool ResetResponder(string strPortName)
        {
            bool boolSuccess = false;

            int nportIndex = GaldefenControl.GetNumber(strPortName);
            GaldefenControl.ConnectMainEX(nportIndex);

            Byte[] send = new Byte[256];
            // Tag '"' (0x22) with value 0x07 is the reset command sent to the responder.
            send[0] = Convert.ToByte('"');
            send[1] = Convert.ToByte(0x07);

            GaldefenControl.BaseCommu r = GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.SwitchPort, 0, 0, 0, 0, 0, send);
            GaldefenControl.CloseMainEX();
            if (r == GaldefenControl.BaseCommu.SUCCESS)
            {
                boolSuccess = true;
            }
            CLogHelper.WriteLog(typeof(CMethodUINew), "复位抢答器:" + boolSuccess.ToString());

            return boolSuccess;
        }

        /// <summary>
        /// Selects exactly one of four ports for nPort 0–3, writes tag '"' with 0 to module nIndex,
        /// then re-enables all four ports. For an nPort outside 0–3 the port switch is left as it
        /// was before the write.
        /// </summary>
        public bool SetResponder(string strPortName, int nPort, int nIndex)
        {
            bool boolSuccess = false;

            int nportIndex = GaldefenControl.GetNumber(strPortName);
            GaldefenControl.ConnectMainEX(nportIndex);

            Byte[] send = new Byte[256];
            send[0] = Convert.ToByte('"');
            send[1] = Convert.ToByte(0x00);

            if (nPort == 0)
            {
                GaldefenControl.SwitchPortEX(1, 0, 0, 0);
            }
            else if (nPort == 1)
            {
                GaldefenControl.SwitchPortEX(0, 1, 0, 0);
            }
            else if (nPort == 2)
            {
                GaldefenControl.SwitchPortEX(0, 0, 1, 0);
            }
            else if (nPort == 3)
            {
                GaldefenControl.SwitchPortEX(0, 0, 0, 1);
            }

            GaldefenControl.BaseCommu r = GaldefenControl.WriteScanPageMemEX(GaldefenControl.CommadType.SwitchModel, nIndex, 0, 0, 0, 0, send);
            // All four ports are re-enabled before closing, so later writes are not limited to the
            // port selected here.
            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.CloseMainEX();
            if (r == GaldefenControl.BaseCommu.SUCCESS)
            {
                boolSuccess = true;
            }
            CLogHelper.WriteLog(typeof(CMethodUINew), "设置抢答器:" + boolSuccess.ToString());

            return boolSuccess;
        }

        /// <summary>
        /// Returns the save-variant parameter block when isSave is true and the non-persistent
        /// variant otherwise. Either can be passed to SendSpecialPar_VCS with the same isSave
        /// value.
        /// </summary>
        public byte[] GetSpecialParData(int nRGBorder, int nScanModel, int byChipType, bool isSave)
        {
            CLookupTable_Protocol l = new CLookupTable_Protocol();
            if(isSave)
            {
                return l.GetSpecilaParDataSave(nRGBorder, nScanModel, byChipType);
            }
            else
            {
                return l.GetSpecilaParData(nRGBorder, nScanModel, byChipType);
            }

        }

        public bool SendSpecialPar_VCS(byte [] data, int nWirteMode, int nMainPort, int nIndex, bool isSave)
        {
            bool boolSuccess = false;

            // The connection setup matches SendLookupProtocol: serial uses the global port name,
            // and the network path uses the first IP line.
            if (CConstant.SPorNet == 0)
            {
                int[] nportIndexs = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(nportIndexs, 1);
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            int ret = 0;
            // The save flag chooses address 0x808A0000 with flag 1, or 0x00000000 with flag 0.
            // nWirteMode is cast straight to CommadType.
            if(isSave)
            {
                ret = GaldefenControl.WriteScanMemorryEx(nMainPort, (GaldefenControl.CommadType)nWirteMode, 0, nIndex,
                    3, 0, 0x808A0000, 1, data, data.Length, IntPtr.Zero);
            }
            else
            {
                ret = GaldefenControl.WriteScanMemorryEx(nMainPort, (GaldefenControl.CommadType)nWirteMode, 0, nIndex,
                    3, 0, 0x00000000, 0, data, data.Length, IntPtr.Zero);
            }

            // The first result is kept so the second write cannot hide its failure. Success
            // requires both writes to return 1.
            int retFirst = ret;
            if(isSave)
            {
                // The second write differs from the first only in the fifth and sixth arguments, 0
                // and 5 instead of 3 and 0.
                ret = GaldefenControl.WriteScanMemorryEx(nMainPort, (GaldefenControl.CommadType)nWirteMode, 0, nIndex,
                    0, 5, 0x808A0000, 1, data, data.Length, IntPtr.Zero);
            }
            else
            {
                ret = GaldefenControl.WriteScanMemorryEx(nMainPort, (GaldefenControl.CommadType)nWirteMode, 0, nIndex,
                   0, 5, 0x00000000, 0, data, data.Length, IntPtr.Zero);
            }

            if (retFirst == 1 && ret == 1)
            {
                boolSuccess = true;
            }

            return boolSuccess;
        }

        /// <summary>
        ///调试寄存器功能
        /// </summary>
        public bool SendMicroReg(List<int> addr, List<int> value)
        {
            Byte[] send = new Byte[256];
            int index = 0;
            // Packs (address, value) byte pairs from the start of the page. value must have at
            // least addr.Count entries, and more than 128 pairs overflow the 256-byte page. The
            // casts keep only the low 8 bits, so 0x1234 becomes 0x34.
            for(int i = 0; i < addr.Count; i++)
            {
                send[index++] = (Byte)addr[i];
                send[index++] = (Byte)value[i];        			
            }

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            // All four ports and the distributor ports are enabled before the write, so it is not
            // limited to a port left selected by an earlier call.
            GaldefenControl.SwitchPortEX(1, 1, 1, 1);
            GaldefenControl.SwitchDistributorPortEX(0, 0, 1, 1, 1, 1, 1, 1, 1, 1);            
            if (GaldefenControl.WriteScanPageMemWithDisEX(GaldefenControl.CommadType.SwitchPort, 0, 2, 0, 0, 0, send)
                 != GaldefenControl.BaseCommu.SUCCESS)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();

            return true;
        }

        /// <summary>
        ///测试DMX512模式的artnet功能
        /// </summary>
        public bool SendArtnetData(int nValue)
        {
            // Register writes take parallel arrays. Element 0 of send holds the register 0x22, and
            // element 0 of send1 holds its value. The cast truncates nValue to its low byte, so
            // 300 is sent as 44.
            Byte[] send = new Byte[128];
            Byte[] send1 = new Byte[128];
            send[0] = 0x22;
            send1[0] = (Byte)nValue;      			

            if (CConstant.SPorNet == 0)
            {
                int nportIndex = GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName);
                if (GaldefenControl.ConnectMainEX(nportIndex) != 1)
                {
                    return false;
                }
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }

            if(GaldefenControl.WriteMainRegEX(send, send1)!= GaldefenControl.BaseCommu.SUCCESS)
            {
                GaldefenControl.CloseMainEX();
                return false;
            }
            GaldefenControl.CloseMainEX();

            return true;
        }

        /// <summary>
        /// Supported only over the network; the serial setting returns false without sending.
        /// </summary>
        public bool SendLedSize(Point ptLocation, Size size)
        {
            if(CConstant.SPorNet == 0)
            {
                return false;
            }

            List<string> strLines = NetDataLocal.ReadIPs();
            List<string> listIP = new List<string>();
            // Every stored IP line is a target, using the first field of each line.
            for (int i = 0; i < strLines.Count; i++)
            {
                string strIP = CDataChange.GetStringArray(strLines[i])[0].Trim();
                listIP.Add(strIP);
            }

            CLedSize lightSize = new CLedSize(ptLocation, size);
            // The location and size are serialized to JSON through their data contract and sent as
            // UTF-8 bytes. Closing the reader also closes the memory stream.
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(CLedSize));
            MemoryStream stream1 = new MemoryStream();
            ser.WriteObject(stream1, lightSize);
            stream1.Position = 0;
            StreamReader sr = new StreamReader(stream1, Encoding.UTF8);
            string json = sr.ReadToEnd();
            sr.Close();
            stream1.Close();
            byte[] buff = Encoding.UTF8.GetBytes(json);

            CTCPOperate tcp;
            for (int i = 0; i < listIP.Count; i++)
            {
                tcp = new CTCPOperate();
                // Uses port 5762 rather than the 5761 memory port. Devices are updated in list
                // order, and the method returns false at the first failure, so devices earlier in
                // the list keep the new size.
                if (!tcp.OpenDevice(listIP[i], 5762))
                {
                    return false;
                }

                if (!tcp.SendPalyControl(buff))
                {
                    tcp.Close();
                    return false;
                }
                tcp.Close();
            }

            return true;
        }
    }
}
