/*
 * Turns the editors' screen layout and card settings into protocol frames and distributor memory
 * writes. Frame-based settings go through the private Send overloads, which create a new
 * CSPSendProtocol for each call and log the result. Layout work starts in GetCabinets, which
 * expands each window's view addresses into cabinet rectangles. Those rectangles are grouped per
 * distributor port by GroupByDisPort and reduced to main-port and distributor-port rectangles. The
 * rectangles then feed SendMainPortProtocol, GetDisAddress and GetMicro. Methods that write
 * distributor memory call ConnectCard first, then WriteDistributor or SendDisCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using SP.InternetPort;
using SP.Protocol;
using SP.SerialPort;
using SP.GaldefenControl;
using SP.Utilities;

using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// The editors' sender to the card: colour, video source, port layout, distributor and micro
    /// card data, device password and firmware upgrade. Frames go out through CSPSendProtocol,
    /// which picks serial or network by CConstant.SPorNet; distributor memory goes through
    /// GaldefenControl as in CMethodUINew, which this class extends.
    /// </summary>
    public class C_MethodUI : CMethodUINew
    {
        /// <summary>
        /// Distributor command buffer code that switches the backup-port (redundancy) check; the
        /// buffer is laid out as for the black-screen switch: byte 0 the code, byte 1 the value.
        /// </summary>
        private const byte DIS_REDU_CHECK = 45;

        /// <summary>
        /// One calculator is shared by every layout method below; the start-point, border and mode
        /// checks all go through it.
        /// </summary>
        private C_CaculateForWindow _calculate = new C_CaculateForWindow();

        #region 控制卡参数
        /// <summary>
        /// Lets callers pass one frame or several; they are wrapped into a list so both overloads
        /// end in the same send and log.
        /// </summary>
        private bool Send(params byte[][] frames)
        {
            return Send(new List<byte[]>(frames));
        }

        private bool Send(List<byte[]> frames)
        {
            // A fresh sender is created for each call, and the result is written to the log before
            // being returned unchanged.
            bool b = new CSPSendProtocol().send(frames);
            CLogHelper.WriteLog(typeof(C_MethodUI), "发送协议:" + b.ToString());
            return b;
        }

        /// <summary>
        /// 发送控制卡参数(55 CA A1)
        /// </summary>
        public bool SendColorProtocol(CParaLow_Data data)
        {
            return Send(CParaLow_Protocol.GetSendData(data));
        }

        /// <summary>
        /// 自动亮度:控制卡参数发到选定的串口(多个传感器时),网络时同SendColorProtocol
        /// </summary>
        public bool SendColorProtocol_autolight(CParaLow_Data data, string strSerial)
        {
            List<byte[]> frames = new List<byte[]> { CParaLow_Protocol.GetSendData(data) };
            // On the network path strSerial is ignored and the frame goes out through the normal
            // Send.
            if (CConstant.SPorNet != 0)
            {
                return Send(frames);
            }
            // On the serial path the frame goes only to the named port, not to the configured one.
            return new CSPSendProtocol().SPSend_Serials(frames, strSerial);
        }

        /// <summary>
        /// 自动亮度:控制卡参数发到传感器所带的每个串口,网络时只发一次
        /// </summary>
        public bool SendColorProtocol_autolight(CParaLow_Data data, List<string> listSerial)
        {
            // Over the network all sensors share one link, so the frame is sent a single time
            // whatever the list holds.
            if (CConstant.SPorNet != 0)
            {
                return SendColorProtocol(data);
            }
            // With &= each port is still tried after one fails, and the result is false if any
            // send failed; an empty list sends nothing and returns true.
            bool b = true;
            foreach (string strSerial in listSerial)
            {
                b &= SendColorProtocol_autolight(data, strSerial);
            }
            return b;
        }

        public bool SendVideoSource(CParaLow_Data data)
        {
            return Send(CParaLow_Protocol.SingleVideoSource(data));
        }

        public bool SendSingleColor(CParaLow_Data data)
        {
            return Send(CParaLow_Protocol.SingleColor(data));
        }

        public bool SendSingleLight(CParaLow_Data data)
        {
            return Send(CParaLow_Protocol.SingleLight(data));
        }

        public bool SendTurnOff(bool bTurnOff)
        {
            return Send(CParaLow_Protocol.SingleTurnOff(bTurnOff));
        }

        /// <summary>
        /// 发送亮度模式的Gamma:gamma为Gamma值的文本(如"2.2"),空文本表示该模式未设Gamma,不发送
        /// </summary>
        public bool SendLookupProtocol(string gamma)
        {
            // A null or empty text counts as success, so a mode without a gamma does not stop the
            // caller's sequence.
            if (string.IsNullOrEmpty(gamma))
            {
                return true;
            }
            float value;
            // Parsing uses the invariant culture, so "2.2" reads the same under any locale, while
            // text such as "2,2" fails and returns false without sending.
            if (!float.TryParse(gamma.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            // The parsed value is passed unchanged, with the 16-bit level, to build every frame of
            // the table, and all frames go out in one send.
            IList<byte[]> frames = new CLookupTable_Protocol().GetAllColorData((int)CLookupTable_Protocol.Level.bit_16, value, 0);
            return Send(new List<byte[]>(frames));
        }

        /// <summary>
        /// 明暗线查找表:2.2的Gamma缩到3/4,给亮线系数(最大4/3)留出余量,写到扫描卡
        /// </summary>
        public bool SendLookupProtocol_BrightDark()
        {
            CLookupTable_Protocol l = new CLookupTable_Protocol();
            CLookupTable_Protocol.SData data = new CLookupTable_Protocol.SData();
            data.Check = 1;
            data.Start = 1;
            data.End = 65535;
            // The same table is passed three times to the inherited overload, which sends it to
            // the configured serial port.
            double[] table = l.GetGamma(CLookupTable_Protocol.Level.bit_16, 2.2f, data, 1);
            return SendLookupProtocol(CSPAbstract.SpSetting.PortName, table, table, table, false);
        }
        #endregion

        #region 主端口带载
        /// <summary>
        /// Every cabinet of a port: start and size on the screen, distributor index and port.
        /// </summary>
        private static List<CabinetInfo> GetCabinets(CMainPortData data)
        {
            // The result holds one entry per view address of every window, in window order, so a
            // window with three view addresses adds three cabinets.
            List<CabinetInfo> list = new List<CabinetInfo>();
            foreach (CWIN_Parameter win in data._parameter)
            {
                // Windows without view addresses carry no cabinets and are skipped.
                if (win.ViewAddress == null)
                {
                    continue;
                }
                for (int k = 0; k < win.ViewAddress.Length; k++)
                {
                    CabinetInfo c = new CabinetInfo();
                    c.Win = win;
                    // The start is the window location plus the view address times the cabinet
                    // size; location (0,0), size 128x64 and view address (2,1) give start (256,64)
                    // and end (384,128).
                    c.Start = new Point(win.Location.X + win.ViewAddress[k].X * win.Size_X, win.Location.Y + win.ViewAddress[k].Y * win.Size_Y);
                    c.End = new Point(c.Start.X + win.Size_X, c.Start.Y + win.Size_Y);
                    // A missing or short distributor index or port array falls back to 0 for that
                    // cabinet instead of throwing.
                    c.DisIndex = (win.m_DisIndex != null && k < win.m_DisIndex.Length) ? win.m_DisIndex[k] : 0;
                    c.DisPort = (win.m_nDisPort != null && k < win.m_nDisPort.Length) ? win.m_nDisPort[k] : 0;
                    list.Add(c);
                }
            }
            return list;
        }

        /// <summary>
        /// Per-cabinet rectangle plus routing, kept with its window so GetMicro can reach the
        /// window's micro card layout.
        /// </summary>
        private class CabinetInfo
        {
            public CWIN_Parameter Win;
            public Point Start;
            public Point End;
            public int DisIndex;
            public int DisPort;
        }

        /// <summary>
        /// The top-left of what a port carries, X snapped down to 128 as the card loads it.
        /// </summary>
        private Point GetMainPortStart(CMainPortData data)
        {
            List<CabinetInfo> list = GetCabinets(data);
            // Returning early avoids asking the border calculation for a point over an empty
            // array.
            if (list.Count == 0)
            {
                return Point.Empty;
            }
            // Start corners are passed with true and then adjusted with 128, so the result may lie
            // left of the leftmost cabinet.
            return _calculate.ChangePoint(_calculate.GetBorderPoint(list.ConvertAll(c => c.Start).ToArray(), true), 128);
        }

        /// <summary>
        /// 主端口实际带载尺寸:所有箱体的外接矩形,左边按128对齐;没有箱体时为0
        /// </summary>
        public Size SpiltData(CMainPortData data)
        {
            List<CabinetInfo> list = GetCabinets(data);
            if (list.Count == 0)
            {
                return Size.Empty;
            }
            // The width is measured from the adjusted start, not the raw left edge; a start of 128
            // and a rightmost end of 456 give a width of 328.
            Point start = GetMainPortStart(data);
            Point end = _calculate.GetBorderPoint(list.ConvertAll(c => c.End).ToArray(), false);
            return new Size(end.X - start.X, end.Y - start.Y);
        }

        /// <summary>
        /// 带载是否在主端口的容量之内
        /// </summary>
        public bool JudgeBeyong(CMainPortData data)
        {
            Size mode;
            // Only the fit result is used here; the matching mode is dropped, and
            // GetMainPortLoadMode returns it instead.
            return _calculate.JudgeBorde(SpiltData(data), out mode);
        }

        /// <summary>
        /// 带载是否放得进给定的模式
        /// </summary>
        public bool JudgeModeBeyong(CMainPortData data, Size mode)
        {
            Size load = SpiltData(data);
            // An empty layout has size 0x0, so it fits any mode of non-negative size.
            return load.Width <= mode.Width && load.Height <= mode.Height;
        }

        public Size GetMainPortLoadSize(CMainPortData data)
        {
            return SpiltData(data);
        }

        /// <summary>
        /// 能装下带载的主端口模式(宽度从大到小,高度=总容量/宽度);装不下时为带载本身
        /// </summary>
        public Size GetMainPortLoadMode(CMainPortData data)
        {
            Size mode;
            _calculate.JudgeBorde(SpiltData(data), out mode);
            return mode;
        }

        public Size GetMainPortSize(CMainPortData data)
        {
            return GetMainPortLoadMode(data);
        }
        #endregion

        #region 分配器(T10)带载
        /// <summary>
        /// Start (X snapped down to 32) and end of one distributor port's cabinets.
        /// </summary>
        private void GetDisPortRect(List<CabinetInfo> cabinets, out Point start, out Point end)
        {
            // Same scheme as the main port, but the start is adjusted with 32, so distributor
            // rectangles are measured from a finer grid than main ports.
            start = _calculate.ChangePoint(_calculate.GetBorderPoint(cabinets.ConvertAll(c => c.Start).ToArray(), true), 32);
            end = _calculate.GetBorderPoint(cabinets.ConvertAll(c => c.End).ToArray(), false);
        }

        /// <summary>
        /// The cabinets of a port grouped by (distributor index, distributor port).
        /// </summary>
        private static SortedDictionary<int, List<CabinetInfo>> GroupByDisPort(CMainPortData data)
        {
            SortedDictionary<int, List<CabinetInfo>> groups = new SortedDictionary<int, List<CabinetInfo>>();
            foreach (CabinetInfo c in GetCabinets(data))
            {
                // With ports 0 to 255 the key orders groups by distributor index, then port; index
                // 2, port 3 gives 515, so the sorted dictionary yields groups in that order.
                int key = c.DisIndex * 256 + c.DisPort;
                if (!groups.ContainsKey(key))
                {
                    groups[key] = new List<CabinetInfo>();
                }
                groups[key].Add(c);
            }
            return groups;
        }

        /// <summary>
        /// 分配器端口模式:dataSize为该主端口下最大的分配器端口带载,actualSize为装得下它的分配器模式
        /// </summary>
        public bool T10JudgeBeyongNew(CMainPortData data, int nTransmit, out Size actualSize, out Size dataSize)
        {
            dataSize = Size.Empty;
            foreach (List<CabinetInfo> cabinets in GroupByDisPort(data).Values)
            {
                Point start, end;
                GetDisPortRect(cabinets, out start, out end);
                // Width and height are maximised separately, so ports of 256x64 and 128x128 give
                // 256x128 even though no single port has that size.
                dataSize.Width = Math.Max(dataSize.Width, end.X - start.X);
                dataSize.Height = Math.Max(dataSize.Height, end.Y - start.Y);
            }
            // With no cabinets dataSize stays 0x0 and is still passed to the mode check.
            return _calculate.JudgeMode(dataSize, nTransmit, out actualSize);
        }

        public bool T10JudgeBeyong(CMainPortData data, int nTransmit, out Size actualSize)
        {
            Size dataSize;
            return T10JudgeBeyongNew(data, nTransmit, out actualSize, out dataSize);
        }

        /// <summary>
        /// 分配器模式宽度转为物理地址字节:宽度=2^(字节+5),32→0 ... 1024→5(取装得下宽度的最小值)。
        /// 所有调用都按T10分配器传true。
        /// </summary>
        public int Mode2Byte(int nWidth, bool isT10)
        {
            // The loop finds the smallest n with 32<<n at least the width, capped at 5; width 100
            // gives 32 and 64 below 100, stopping at 128 with n=2, while 2000 stops at the cap
            // with 5 and 0 or 32 gives 0.
            int n = 0;
            while ((32 << n) < nWidth && n < 5)
            {
                n++;
            }
            return n;
        }
        #endregion

        #region 主端口/显示模式/分配器/微控卡协议
        private static byte[] Word(int value)
        {
            // Gives the four bytes of the int in the platform's byte order, which is little-endian
            // on x86.
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// 四个主端口的起点与带载尺寸(55 CA A2)
        /// </summary>
        public bool SendMainPortProtocol(CMainPortData[] data)
        {
            Point[] start = new Point[4];
            Size[] size = new Size[4];
            // Exactly four ports go into the frame; ports missing from a shorter array keep zero
            // start and size, and entries past the fourth are ignored.
            for (int i = 0; i < 4 && i < data.Length; i++)
            {
                start[i] = GetMainPortStart(data[i]);
                size[i] = SpiltData(data[i]);
            }
            CMainPort_Data port = new CMainPort_Data();
            // Each port's start and size are written as four 4-byte fields, numbered 1 to 4 by
            // array position.
            port.StartX1 = Word(start[0].X); port.StartY1 = Word(start[0].Y); port.Width1 = Word(size[0].Width); port.Height1 = Word(size[0].Height);
            port.StartX2 = Word(start[1].X); port.StartY2 = Word(start[1].Y); port.Width2 = Word(size[1].Width); port.Height2 = Word(size[1].Height);
            port.StartX3 = Word(start[2].X); port.StartY3 = Word(start[2].Y); port.Width3 = Word(size[2].Width); port.Height3 = Word(size[2].Height);
            port.StartX4 = Word(start[3].X); port.StartY4 = Word(start[3].Y); port.Width4 = Word(size[3].Width); port.Height4 = Word(size[3].Height);
            return Send(CMainPort_Protocal.GetSendData(port));
        }

        /// <summary>
        /// 显示模式(55 CA AF):主端口模式取端口1的LoadMode(判断带载后四个端口相同)
        /// </summary>
        public bool SendTDisModeProtocol(CMainPortData[] data, CParaLow_Data para)
        {
            // Only the first port's LoadMode is read, so the array needs at least one entry.
            return Send(CTDisMode_Protocol.GetSendData(para, data[0].LoadMode));
        }

        /// <summary>
        /// Every distributor of every port with its ports' start X/Y, relative to the main port
        /// start, X snapped down to 32.
        /// </summary>
        private List<CTDisAddress_Data> GetDisAddress(CMainPortData[] data)
        {
            List<CTDisAddress_Data> list = new List<CTDisAddress_Data>();
            for (int m = 0; m < data.Length; m++)
            {
                // Each main port's own start is the origin for its distributors' addresses.
                Point mainStart = GetMainPortStart(data[m]);
                // The lookup is rebuilt for every main port, so the same distributor index on two
                // main ports yields two separate records.
                Dictionary<int, CTDisAddress_Data> byIndex = new Dictionary<int, CTDisAddress_Data>();
                foreach (List<CabinetInfo> cabinets in GroupByDisPort(data[m]).Values)
                {
                    CTDisAddress_Data dis;
                    // Every cabinet in a group shares one index and port, so the first cabinet
                    // stands for the group; sorted keys mean the lowest port of a distributor
                    // creates its record.
                    int nIndex = cabinets[0].DisIndex;
                    if (!byIndex.TryGetValue(nIndex, out dis))
                    {
                        dis = new CTDisAddress_Data();
                        dis.Main_Port = (byte)m;
                        dis.Dist_PHY = (byte)nIndex;
                        byIndex[nIndex] = dis;
                        list.Add(dis);
                    }
                    Point start, end;
                    GetDisPortRect(cabinets, out start, out end);
                    // The port start is made relative to the main port and adjusted with 32 again;
                    // an adjusted start at X 320 under a main start at 128 gives 192.
                    start = _calculate.ChangePoint(new Point(start.X - mainStart.X, start.Y - mainStart.Y), 32);
                    // Only ports 0 to 7 have fields; a cabinet on any other port adds its
                    // distributor record but sets no address.
                    switch (cabinets[0].DisPort)
                    {
                        case 0: dis.Start_X_Port0 = start.X; dis.Start_Y_Port0 = start.Y; break;
                        case 1: dis.Start_X_Port1 = start.X; dis.Start_Y_Port1 = start.Y; break;
                        case 2: dis.Start_X_Port2 = start.X; dis.Start_Y_Port2 = start.Y; break;
                        case 3: dis.Start_X_Port3 = start.X; dis.Start_Y_Port3 = start.Y; break;
                        case 4: dis.Start_X_Port4 = start.X; dis.Start_Y_Port4 = start.Y; break;
                        case 5: dis.Start_X_Port5 = start.X; dis.Start_Y_Port5 = start.Y; break;
                        case 6: dis.Start_X_Port6 = start.X; dis.Start_Y_Port6 = start.Y; break;
                        case 7: dis.Start_X_Port7 = start.X; dis.Start_Y_Port7 = start.Y; break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 分配器地址(55 CA A4),每个分配器一帧
        /// </summary>
        public bool SendT10PortProtocol(CMainPortData[] data)
        {
            return Send(new List<byte[]>(CTDisAddress_Protocol.GetSendData(GetDisAddress(data).ToArray())));
        }

        /// <summary>
        /// Connects to the card the way CMethodUINew does: the configured serial port, or the first
        /// address of the IP list.
        /// </summary>
        private static void ConnectCard()
        {
            if (CConstant.SPorNet == 0)
            {
                // The serial path looks up the number for the configured port name and opens just
                // that one port.
                int[] nportIndexs = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(nportIndexs, 1);
            }
            else
            {
                List<string> strLines = NetDataLocal.ReadIPs();
                // The first field of the first line of the stored IP list is used, so the list
                // must hold at least one line.
                string strIP = CDataChange.GetStringArray(strLines[0])[0].Trim();
                GaldefenControl.ConnectMainNet(strIP);
            }
        }

        /// <summary>
        /// Writes one distributor's buffer to its memory: the working copy at 0x000C0000, or with
        /// isSave the saved copy at 0x808C0000.
        /// </summary>
        private static bool WriteDistributor(int nMainPort, int nDisIndex, uint nAddr, bool isSave, byte[] buff)
        {
            // OR-ing the flag keeps the low address bits, so the same offset reaches either copy.
            uint addr = isSave ? (0x80800000 | nAddr) : nAddr;
            // The save flag is also passed as 1 or 0, and only a return of 1 counts as success.
            return 1 == GaldefenControl.WirteDistributorMemorryEx(nMainPort, GaldefenControl.CommadType.SwitchModel, 0, nDisIndex,
                addr, isSave ? 1 : 0, buff, buff.Length, IntPtr.Zero);
        }

        /// <summary>
        /// 分配器地址写入分配器内存(每个分配器32字节)
        /// </summary>
        public bool SendT10PortProtocolNew(CMainPortData[] data, bool isSave)
        {
            CTDisAddress_Data[] dis = GetDisAddress(data).ToArray();
            // The connection is opened once, before any distributor is written.
            ConnectCard();
            foreach (CTDisAddress_Data d in dis)
            {
                byte[] buff = new byte[32];
                // The whole record array goes in with the main port and index, so the buffer is
                // built from the records of that distributor.
                CTDisAddress_Protocol.DISData_New(dis, d.Main_Port, d.Dist_PHY, ref buff);
                // Writing stops at the first failure; distributors already written keep their new
                // data.
                if (!WriteDistributor(d.Main_Port, d.Dist_PHY, 0x000C0000, isSave, buff))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every micro card of a port: its distributor index and port, physical number, direction
        /// byte and position inside its distributor port (X relative to the 32-aligned port start).
        /// </summary>
        private List<CScanMicro_Data> GetMicro(CMainPortData data, int nMainPort)
        {
            List<CScanMicro_Data> list = new List<CScanMicro_Data>();
            foreach (List<CabinetInfo> cabinets in GroupByDisPort(data).Values)
            {
                Point start, end;
                GetDisPortRect(cabinets, out start, out end);
                foreach (CabinetInfo c in cabinets)
                {
                    // Cabinets whose window has no distributor port mode or address arrays add no
                    // micro cards.
                    BelreDor.DAL.UI.UIClassData.CDistrobutorPortMode mode = c.Win.m_cDisPortMode;
                    if (mode == null || mode.phyAddress == null || mode.viewAddress == null)
                    {
                        continue;
                    }
                    // The loop runs over the shorter of the physical and view address arrays, so
                    // extra entries in either are ignored.
                    for (int l = 0; l < mode.phyAddress.Length && l < mode.viewAddress.Length; l++)
                    {
                        CScanMicro_Data micro = new CScanMicro_Data();
                        micro.Main_Port = (byte)nMainPort;
                        micro.Dist_PHY = (byte)c.DisIndex;
                        micro.Dist_Port = (byte)c.DisPort;
                        micro.Micro_PHY = mode.phyAddress[l];
                        // A missing or short rotation array gives direction byte 0.
                        micro.Micro_sp_para = (mode.Rotation != null && l < mode.Rotation.Length) ? mode.Rotation[l] : (byte)0;
                        // The position is the cabinet's offset in its distributor port plus the
                        // card's offset in the cabinet; port start (128,0), cabinet start (256,64)
                        // and view address (32,16) give (160,80).
                        micro.Micro_Addr_X = c.Start.X - start.X + mode.viewAddress[l].X;
                        micro.Micro_Addr_Y = c.Start.Y - start.Y + mode.viewAddress[l].Y;
                        list.Add(micro);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 微控卡参数(55 CE A3),所有端口的所有微控卡
        /// </summary>
        public bool SendMicroCardProtocol(CMainPortData[] data, CParaLow_Data para)
        {
            List<CScanMicro_Data> micro = new List<CScanMicro_Data>();
            for (int m = 0; m < data.Length; m++)
            {
                // The main port number written into each card is the array position.
                micro.AddRange(GetMicro(data[m], m));
            }
            return Send(new List<byte[]>(CScanMicro_Protocol.GetSendData(micro.ToArray())));
        }

        /// <summary>
        /// 微控卡参数,只发一个分配器端口上选中的微控卡
        /// </summary>
        public bool SendMicroCardProtocol(CMainPortData data, CParaLow_Data para, int nMainPort, int nDisIndex, int nDisPort, List<int> listMicro)
        {
            // Keeps only cards on the given distributor index and port whose physical number is in
            // listMicro; an empty list sends no card.
            List<CScanMicro_Data> micro = GetMicro(data, nMainPort).FindAll(x =>
                x.Dist_PHY == nDisIndex && x.Dist_Port == nDisPort && listMicro.Contains(x.Micro_PHY));
            return Send(new List<byte[]>(CScanMicro_Protocol.GetSendData(micro.ToArray())));
        }

        /// <summary>
        /// 微控卡参数写入分配器内存:每个分配器一块,每个端口1024字节,每个微控卡4字节
        /// </summary>
        public bool SendMicroCardProtocolNew(CMainPortData[] data, CParaLow_Data para, bool isSave)
        {
            ConnectCard();
            for (int m = 0; m < data.Length; m++)
            {
                CScanMicro_Data[] micro = GetMicro(data[m], m).ToArray();
                // Indices already written are remembered, so each distributor on a main port gets
                // one write however many cards it carries.
                List<int> done = new List<int>();
                foreach (CScanMicro_Data x in micro)
                {
                    if (done.Contains(x.Dist_PHY))
                    {
                        continue;
                    }
                    done.Add(x.Dist_PHY);
                    // 8 ports at 1024 bytes each give 8192 bytes per distributor.
                    byte[] buff = new byte[1024 * 8];
                    // All cards of the main port are passed, together with the main port and
                    // distributor index, to fill this distributor's buffer.
                    CScanMicro_Protocol.parameterSetNew(m, x.Dist_PHY, micro, ref buff);
                    if (!WriteDistributor(m, x.Dist_PHY, 0x000C1000, isSave, buff))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 分配器备份检测
        private bool SendDisCommand(int nMainPort, byte value)
        {
            // Only the first two bytes are set; the rest of the 256-byte buffer stays zero.
            byte[] buff = new byte[256];
            buff[0] = DIS_REDU_CHECK;
            buff[1] = value;
            return 1 == GaldefenControl.WirteDistributorMemorryEx(nMainPort, GaldefenControl.CommadType.COMMAD_TYPE_WRITE, 0, 0, 0, 0, buff, buff.Length, IntPtr.Zero);
        }

        /// <summary>
        /// 打开备份端口检测:每个有备份的主端口及其备份端口
        /// </summary>
        public bool SendDisReduCheck(CMainPortData[] data, CParaLow_Data para)
        {
            ConnectCard();
            bool b = true;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i].haveRedu)
                {
                    // With &= every port is still tried after a failure, and the overall result is
                    // false if any write failed.
                    b &= SendDisCommand(i, 1);
                    // The backup port gets the same command; main port 0 with backup port 2 sends
                    // to 0 and 2.
                    b &= SendDisCommand(data[i].reduPort, 1);
                }
            }
            return b;
        }

        /// <summary>
        /// 复位备份端口检测(所有端口)
        /// </summary>
        public bool ResetDisReduCheck()
        {
            ConnectCard();
            bool b = true;
            // Reset does not read the layout and always clears ports 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                b &= SendDisCommand(i, 0);
            }
            return b;
        }
        #endregion

        #region 设备密码
        /// <summary>
        /// 查询锁定时间:返回起止时间各6字节,无应答时为null(仅串口)
        /// </summary>
        public byte[] Demand1()
        {
            return new CSPSendProtocol().sendTime(CDevicePassword_Protocol.SearchTime());
        }

        /// <summary>
        /// 设置锁定起止时间、端口数与密码
        /// </summary>
        public bool Setting(byte[] timeStart, byte[] timeEnd, byte[] portNum, byte[] password)
        {
            return Send(CDevicePassword_Protocol.GetSendData(timeStart, timeEnd, portNum, password));
        }
        #endregion

        #region 在线升级
        /// <summary>
        /// 固件升级(.bin):obj为升级目标(CUpData_Protocol.UpdateObject)
        /// </summary>
        public bool OnlineUpdateSend(byte[] data, byte obj, BackgroundWorker worker)
        {
            CSPUpDataProtocol up = new CSPUpDataProtocol();
            // SPorNet 0 takes the serial upload, any other value the network upload; obj is cast
            // to the target enum.
            bool b = CConstant.SPorNet == 0
                ? up.Send(data, (CUpData_Protocol.UpdateObject)obj, worker)
                : up.SendNet(data, (CUpData_Protocol.UpdateObject)obj, worker);
            CLogHelper.WriteLog(typeof(C_MethodUI), "在线升级:" + b.ToString());
            return b;
        }

        /// <summary>
        /// 固件升级(.SBIN):按升级目标偏移擦除区,每页写一次
        /// </summary>
        public bool OnlineUpdateSendNew(byte[] data, byte obj, BackgroundWorker worker, CParaLow_Data para)
        {
            CSPUpDataProtocol up = new CSPUpDataProtocol();
            // Same serial/network choice as OnlineUpdateSend, but through the .SBIN upload
            // methods.
            bool b = CConstant.SPorNet == 0
                ? up.Send1(data, (CUpData_Protocol.UpdateObject)obj, worker)
                : up.Send1_Net(data, (CUpData_Protocol.UpdateObject)obj, worker);
            CLogHelper.WriteLog(typeof(C_MethodUI), "在线升级:" + b.ToString());
            return b;
        }
        #endregion
    }
}
