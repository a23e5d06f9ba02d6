/*
 * Runs a WinForms dialog that configures interactive LED screens, turns sensor packets from their
 * base stations into screen coordinates, and drives a separate playlist player window. UDP
 * messages from CMainSystemUdpAsyn reach analyticalInteractive, which matches the sender IP to a
 * configured screen and hands the bytes to a background thread. That thread decodes the hits, maps
 * them to points and, under a lock, either feeds the box-test window, simulates mouse clicks, or
 * sends one coordinate packet through CMainClient. StartInteractive must run before packets are
 * handled, and StopInteractive undoes its keyboard hook, client, listener, system cursor and
 * window visibility. Every path shares m_cMutiMainInteractiveData and the selected
 * m_cCurMainInteractiveSet, loaded from and saved to XML files under SetData, while the player is
 * reached only through the static events and sensor settings and firmware go to the selected card
 * through background workers.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;

using CSharpWin;
using SP.InternetPort;
using SP.Protocol;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;
using KeyboardHook;
using XPTable.Renderers;
using ListViewEx1;
using XPTable.Models;
using BelreDor.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelreDor
{
    //测试模式下的多屏交互界面

    public class FrmMutiMainInteractive : BelreDor.UControl.BaseForm.FrmDialog
    {

        #region 声明

        #region math

        /// <summary>
        /// Used with SystemParametersInfo to make Windows reload the system cursors, which undoes
        /// the cursor that StartInteractive replaced with SetSystemCursor; the mouse-enter and
        /// mouse-move handlers, FormClosing and btnBack_Click all rely on this.
        /// </summary>
        public const uint SPI_SETCURSORS = 0x0057;

        /// <summary>
        /// Tells SystemParametersInfo to broadcast the changed setting to the other top-level
        /// windows.
        /// </summary>
        public const uint SPIF_SENDWININICHANGE = 0x02;

        /// <summary>
        /// System id of the standard arrow cursor; StartInteractive replaces this cursor from a
        /// file and StopInteractive loads another file into the same slot.
        /// </summary>
        public const UInt32 OCR_NORMAL = 32512;

        /// <summary>
        /// System id of the text-insertion cursor.
        /// </summary>
        public const UInt32 OCR_IBEAM = 32513;

        /// <summary>
        /// 加载鼠标指针
        /// </summary>
        /// <param name="lpFileName"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "LoadCursorFromFile")]
        public static extern int LoadCursorFromFile(String lpFileName);

        /// <summary>
        /// Replaces the system cursor whose id is i with the handle returned by LoadCursorFromFile;
        /// this int overload is the one the form calls.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetSystemCursor")]
        public static extern void SetSystemCursor(int hcur, int i);

        [DllImport("User32.DLL", EntryPoint = "SetSystemCursor")]
        public static extern bool SetSystemCursor(IntPtr hcur, UInt32 id);

        /// <summary>
        /// Moves the pointer to absolute screen coordinates; the mouse-simulation respond mode
        /// calls it before each synthetic click.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        static extern bool SetCursorPos(int X, int Y);

        /// <summary>
        /// Synthesizes mouse input; passing LeftDown and LeftUp together makes one left click at
        /// the current pointer position.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        static extern void mouse_event(MouseEventFlag flags, int dx, int dy, uint data, UIntPtr extraInfo);

        [DllImport("User32.DLL", EntryPoint = "SystemParametersInfo")]
        public static extern bool SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, IntPtr pvParam, UInt32 fWinIni);

        #region 拖拽
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        #endregion

        #region new
        //定义的一个串口委托 用于交互操作
        public delegate void DelegatePositionData(List<Point> list);

        //声明一个AssessUpdate的委托类型保证在流中你可以创建一个控件的主UI线程句柄
        public delegate void DelegateTestBox(List<int> sensor);

        //声明一个AssessUpdate的委托类型保证在流中你可以创建一个控件的主UI线程句柄
        public delegate void DelegateErrorMessageBox();

        //播放器控制委托
        public delegate void PlayerControl(FlashPlayerParam param, int operationFlag);

        //启动监听服务委托
        public delegate void StartListen(bool isListen);

        /// <summary>
        /// Static, so every instance of the form raises the same subscribers; PlayerControlDo sends
        /// the player settings through it with an operation flag.
        /// </summary>
        public static event PlayerControl player;

        /// <summary>
        /// Raised with true when playback starts and with false when playback stops, when the form
        /// closes and when returning to the settings view.
        /// </summary>
        public static event StartListen listen;

        /// <summary>
        /// Called with false to hide the other window and with true to show it. btnBack_Click,
        /// FormClosing, btnStart_Click and the Escape handler invoke it without a null check, and
        /// the constructor calls btnBack_Click, so a subscriber must be attached before the form is
        /// constructed.
        /// </summary>
        public static event EventHandler SetVisibleForm;

        //交互多屏界面系统参数实时刷新委托
        public delegate void RefReshInstance(string syncCode, CMutiMainInteractiveData m_cMutiMainInteractiveData);

        /// <summary>
        /// Raised by btnStart_Click with the SSC text and the current data object so a subscriber
        /// can take up the parameters in use.
        /// </summary>
        public static event RefReshInstance refresh_instance;
        /// <summary>
        /// 判断是否正好处于 交互的状态
        /// </summary>
        private bool _Runing
        {
            get;
            set;
        }

        private IntPtr _DeviceHandle = IntPtr.Zero;
        /// <summary>
        /// 系统键盘钩子
        /// </summary>
        Hocy_Hook hook_Main = new Hocy_Hook();
        /// <summary>
        /// Default sensor configuration file: the form load reads it, and btnLoadSonsor_Click
        /// overwrites it with a file that loaded successfully, so the last good choice is used on
        /// the next start.
        /// </summary>
        private string m_strDefultSensor = Application.StartupPath + "\\Config\\Config.h";
        #endregion

        #region 变量
        //用于当前箱体点击坐标显示用到的变量
        private CMutiMainInteractiveData m_cMutiMainInteractiveData
        {
            // Replaced as a whole by LoadConfigFile; the UDP handler reads it for every packet, so
            // each packet is matched against whichever instance is current at that moment.
            get;
            set;
        }
        private CMainInteractiveSet m_cCurMainInteractiveSet
        {
            // Points into the data object: the constructor and LoadConfigFile set it to
            // m_cCurInteractSet, and a click in the screen list re-points it to that screen's
            // entry. Every edit control on the settings tab writes through it.
            get;
            set;
        }

        // 多屏交互基站的Udp服务
        private CMainSystemUdpAsyn m_cMainSystemUdp
        {
            // Created once in the constructor with analyticalInteractive as its message handler;
            // StartInteractive starts it listening and StopInteractive stops it.
            get;
            set;
        }
        // 基站客户端
        private CMainClient m_cMainClient
        {
            // Recreated on every StartInteractive and closed by StopInteractive; SendPosition
            // sends through it in the socket respond mode.
            get;
            set;
        }

        //当前选中的屏幕
        private int m_nSelectMainIndex
        {
            // Row of listViewScreen and index into m_listMutiMainInteractiveSet, set on mouse-up
            // and set to -1 after an entry is deleted with the Delete key.
            get;
            set;
        }

        //当前选中的设备序列号
        private string m_strControlSerial
        {
            // Empty when no row with a valid serial is selected; SetSensorWorkMode and
            // btnUpgrade_Click return early on empty, so nothing is sent to a card.
            get;
            set;
        }

        //发送传感器文件成功失败的标志
        private bool m_bIsSensorFile
        {
            // Set to true by every SetSensorWorkMode call; bwSend_RunWorkerCompleted shows the
            // success or failure message only when it is set.
            get;
            set;
        }

        /// <summary>
        /// Default player position: chkDefaultLocation locks the position boxes to it, and
        /// btnStart_Click passes it to a new PlayerForm.
        /// </summary>
        private Point ledPoint = new Point(0, 0);

        //交互数据处理时加锁的对象
        private object m_oResponde
        {
            // One instance, created in the constructor; every packet thread takes it before
            // delivering, so the output of packets decoded at the same time goes out one packet
            // after another.
            get;
            set;
        }

        private IntPtr NotifyDevNode;

        //箱体测试状态
        private bool m_bTestBox;

        //是否由交互启动隐藏了窗体
        private bool m_isStartInteractive;

        //箱体测试窗口
        private FrmInteractiveTest m_frmTest;

        //播放器窗口
        private PlayerForm playerForm;

        //取消默认位置时恢复的播放器坐标
        private int currX;
        /// <summary>
        /// Together with currX, keeps the position typed by hand while chkDefaultLocation is
        /// checked, so unchecking the box can put it back.
        /// </summary>
        private int currY;

        //最小化按钮的三种状态图片
        private List<Image> min = new List<Image>();

        //播放器配置文件
        private string xmlFilePath = Application.StartupPath + "\\SetData\\player.config";
        #endregion

        #endregion

        #region  方法


        #region uc


        /// <summary>
        /// 解析广播回来的UDP数据，替换UI上相应的IP和名称信息，并添加到交互基站设置类中
        /// </summary>
        /// <param name="byData">返回数据包</param>
        /// <param name="strIP">返回的数据包的IP地址</param>
        private void analyticalInteractive(byte[] byData, string strIP)
        {
            // Anything shorter than ten bytes is ignored, because the first check below reads
            // bytes 0 to 9.
            if (byData == null || byData.Length < 10)
                return;

            // A ten-byte pattern of five 0x55 bytes followed by five 0xAA bytes is reported
            // through ErrorMessageBox; Invoke runs that message box on the form's UI thread and
            // waits for it.
            if (byData[0] == 0x55 && byData[1] == 0x55 &&
                byData[2] == 0x55 && byData[3] == 0x55 &&
                byData[4] == 0x55 && byData[5] == 0xAA &&
                byData[6] == 0xAA && byData[7] == 0xAA &&
                byData[8] == 0xAA && byData[9] == 0xAA)
            {
                this.Invoke(new DelegateErrorMessageBox(ErrorMessageBox));
                return;
            }

            // Data packets need at least the 14-byte header read by analyticalInteractiveThead and
            // a fixed four-byte start; anything else is dropped without notice.
            if (byData.Length < 14 || byData[0] != 0x55 || byData[1] != 0x55 || byData[2] != 0xFB || byData[3] != 0xAF)
                return;

            //根据ip地址，遍历数据处理socket发过来的数据
            int index = -1;
            // Packets are matched to a configured screen by sender IP; with duplicate IPs the
            // first entry wins, and a packet from an IP not in the list is dropped.
            for (int i = 0; i < m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Count; i++)
            {
                if (strIP == m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[i].m_strIP)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
                return;

            // 构造交互响应数据
            CInteractiveRespondeData cInteractiveRespondeData = new CInteractiveRespondeData();
            // The response object carries the raw bytes together with the matched screen, so the
            // decoding thread needs no further lookup and is unaffected if the list changes later.
            cInteractiveRespondeData.m_byRespondeData = byData;
            cInteractiveRespondeData.m_cMainInteractiveSet = m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[index];

            // Each packet is decoded on its own new thread so this handler returns at once; as a
            // background thread it does not keep the process alive when the application exits.
            Thread cThread = new Thread(new ParameterizedThreadStart(analyticalInteractiveThead))
            {
                IsBackground = true
            };
            cThread.Start(cInteractiveRespondeData);

        }

        //regext 11/25交互数据处理函数
        private void analyticalInteractiveThead(object obj)
        {
            // Decodes one packet into sensor hits, maps each hit to an absolute screen point and a
            // test-grid index, then delivers them. Header fields: byte 4 is the port, byte 5 gives
            // nDistPhy in its high nibble and nDistPort in its low two bits, bytes 6-7 and 8-9 are
            // port X and Y, 10-11 and 12-13 width and height, all big-endian. For example byte 5 =
            // 0x52 gives nDistPhy 5 and nDistPort 2, and bytes 6-7 = 0x01 0x20 give nPortPosX 288.
            CInteractiveRespondeData cInteractiveRespondeData = obj as CInteractiveRespondeData;
            if (cInteractiveRespondeData == null)
                return;

            byte[] byData = cInteractiveRespondeData.m_byRespondeData;
            // The length check is repeated because the thread entry takes any object and this
            // method reads the header directly.
            if (byData == null || byData.Length < 14)
                return;

            //mark 解析出交互数据
            List<CInteractiveSensor> listCInteractiveSensor = new List<CInteractiveSensor>();
            // One template is filled from the header and then updated for each group; every hit is
            // added as a new CInteractiveSensor built from the template after its nSensorIndex has
            // been set.
            CInteractiveSensor cInteractiveSensorTemp = new CInteractiveSensor();

            cInteractiveSensorTemp.nPort = byData[4];

            cInteractiveSensorTemp.nDistPhy = (byData[5] >> 4) & 0x0F;
            cInteractiveSensorTemp.nDistPort = (byData[5] >> 0) & 0x03;
            cInteractiveSensorTemp.nPortPosX = (byData[6] << 8 | byData[7]);
            cInteractiveSensorTemp.nPortPosY = (byData[8] << 8 | byData[9]);
            cInteractiveSensorTemp.nSignWidth = (byData[10] << 8 | byData[11]);
            cInteractiveSensorTemp.nSignHeight = (byData[12] << 8 | byData[13]);

            //遍历每组8字节的箱体数据，并生成每个传感器对应的交互数据
            for (int j = 0; j < 1024 && 14 + j + 7 < byData.Length; j += 8)
            {
                // Groups are eight bytes from offset 14: bytes 0 and 1 are hit masks, byte 2's low
                // two bits the area, byte 3 equal to 0xFF ends the list, bytes 4-5 and 6-7 the box
                // X and Y. The loop stops after 128 groups or when a whole group no longer fits in
                // the packet. A group with both masks zero adds nothing and is skipped unless it
                // is the terminator.
                if ((byData[14 + j] == 0) && (byData[14 + j + 1] == 0))
                {
                    if (byData[14 + j + 3] == 0xFF)
                        break;
                    continue;
                }

                // Box position is big-endian like the header, so bytes 0x00 0x40 give 64.
                cInteractiveSensorTemp.nBoxPosX = (byData[14 + j + 4] << 8 | byData[14 + j + 5]);
                cInteractiveSensorTemp.nBoxPosY = (byData[14 + j + 6] << 8 | byData[14 + j + 7]);
                cInteractiveSensorTemp.nSensorArea = byData[14 + j + 2] & 0x03;
                // Bit k of mask byte 0 is sensor index 8 + k (0x08 to 0x0F) and bit k of mask byte
                // 1 below is index k (0x00 to 0x07). A group with both mask bytes equal to 0x01
                // therefore adds two hits, index 8 first and then index 0.
                if ((byData[14 + j] & 0x01) == 0x01)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x08;
                    CInteractiveSensor cInteractiveSensorTemp0_PD1 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD1);
                }
                if ((byData[14 + j] & 0x02) == 0x02)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x09;
                    CInteractiveSensor cInteractiveSensorTemp0_PD2 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD2);
                }
                if ((byData[14 + j] & 0x04) == 0x04)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0a;
                    CInteractiveSensor cInteractiveSensorTemp0_PD3 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD3);
                }
                if ((byData[14 + j] & 0x08) == 0x08)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0b;
                    CInteractiveSensor cInteractiveSensorTemp0_PD4 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD4);
                }
                if ((byData[14 + j] & 0x10) == 0x10)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0c;
                    CInteractiveSensor cInteractiveSensorTemp0_PD5 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD5);
                }
                if ((byData[14 + j] & 0x20) == 0x20)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0d;
                    CInteractiveSensor cInteractiveSensorTemp0_PD6 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD6);
                }
                if ((byData[14 + j] & 0x40) == 0x40)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0e;
                    CInteractiveSensor cInteractiveSensorTemp0_PD7 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD7);
                }
                if ((byData[14 + j] & 0x80) == 0x80)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x0f;
                    CInteractiveSensor cInteractiveSensorTemp0_PD8 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp0_PD8);
                }
                if ((byData[14 + j + 1] & 0x01) == 0x01)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x00;
                    CInteractiveSensor cInteractiveSensorTemp2_PD1 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD1);
                }
                if ((byData[14 + j + 1] & 0x02) == 0x02)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x01;
                    CInteractiveSensor cInteractiveSensorTemp2_PD2 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD2);
                }
                if ((byData[14 + j + 1] & 0x04) == 0x04)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x02;
                    CInteractiveSensor cInteractiveSensorTemp2_PD3 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD3);
                }
                if ((byData[14 + j + 1] & 0x08) == 0x08)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x03;
                    CInteractiveSensor cInteractiveSensorTemp2_PD4 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD4);
                }
                if ((byData[14 + j + 1] & 0x10) == 0x10)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x04;
                    CInteractiveSensor cInteractiveSensorTemp2_PD5 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD5);
                }
                if ((byData[14 + j + 1] & 0x20) == 0x20)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x05;
                    CInteractiveSensor cInteractiveSensorTemp2_PD6 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD6);
                }
                if ((byData[14 + j + 1] & 0x40) == 0x40)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x06;
                    CInteractiveSensor cInteractiveSensorTemp2_PD7 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD7);
                }
                if ((byData[14 + j + 1] & 0x80) == 0x80)
                {
                    cInteractiveSensorTemp.nSensorIndex = 0x07;
                    CInteractiveSensor cInteractiveSensorTemp2_PD8 = new CInteractiveSensor(cInteractiveSensorTemp);
                    listCInteractiveSensor.Add(cInteractiveSensorTemp2_PD8);
                }

                // The terminator is tested after the group's hits are collected, so the hits of
                // the last group still count.
                if (byData[14 + j + 3] == 0xFF)
                    break;
            }

            // Nothing is delivered when no mask bit was set in any group.
            if (listCInteractiveSensor.Count == 0)
                return;

            //根据解出来的交互数据，生成对应的绝对坐标值数组
            List<Point> listPoint = new List<Point>();//这里保存调制好传感器的坐标点
            List<int> listSensor = new List<int>();//容器，给测试框用的，用来保存哪个传感器被触发


            // Each hit's nSensorIndex is looked up among the 16 m_sensorPar slots of the packet's
            // screen; the first slot m whose nIndex matches wins and a hit with no matching slot
            // is dropped. The point is skew + slot start + half the slot size + port position +
            // box position.
            for (int i = 0; i < listCInteractiveSensor.Count; i++)
            {
                // Group 0: the test index is the slot number m itself, 0 to 15.
                if (cInteractiveRespondeData.m_cMainInteractiveSet.nSensorGroup == 0)
                {

                    int nPosX = listCInteractiveSensor[i].nPortPosX + listCInteractiveSensor[i].nBoxPosX;
                    int nPosY = listCInteractiveSensor[i].nPortPosY + listCInteractiveSensor[i].nBoxPosY;

                    int m;
                    for (m = 0; m < 16; m++)
                    {
                        if (listCInteractiveSensor[i].nSensorIndex == cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nIndex)
                        {
                            break;
                        }
                    }
                    if (m >= 16)
                    {
                        //如果没有，在没有的情况下执行过程
                        continue;
                    }
                    // Example: skew X 100, slot start 10 and width 20, port X 288 and box X 64
                    // give X = 100 + (10 + 20 / 2) + (288 + 64) = 472.
                    int startX = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartX+cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nWidth/2;
                    int startY = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartY + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nHeigh/2;
                    Point pCurrent = new Point(cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewX + startX + nPosX,
                                               cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewY + startY + nPosY);
                    listPoint.Add(pCurrent);
                    listSensor.Add(m);
                }
                else if (cInteractiveRespondeData.m_cMainInteractiveSet.nSensorGroup == 2)
                {
                    // Group 2 uses the same point formula as group 0; only the test index differs.
                    int nPosX = listCInteractiveSensor[i].nPortPosX + listCInteractiveSensor[i].nBoxPosX;
                    int nPosY = listCInteractiveSensor[i].nPortPosY + listCInteractiveSensor[i].nBoxPosY;

                    int m;
                    for (m = 0; m < 16; m++)
                    {
                        if (listCInteractiveSensor[i].nSensorIndex == cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nIndex)
                        {
                            break;
                        }
                    }
                    if (m >= 16)
                    {
                        //如果没有，在没有的情况下执行过程
                        continue;
                    }
                    int startX = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartX + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nWidth / 2;
                    int startY = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartY + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nHeigh / 2;
                    Point pCurrent = new Point(cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewX + startX + nPosX,
                                               cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewY + startY + nPosY);
                    listPoint.Add(pCurrent);
                    // The 2x2 grid of group 2 shows slots 0, 1, 4 and 5 (see
                    // SetupSensorIndexGrid), so slots 0 and 1 keep their number and any other slot
                    // gives m - 2: slot 4 becomes 2 and slot 5 becomes 3.
                    if (m == 0 || m == 1)
                    {
                        listSensor.Add(m);
                    }
                    else
                    {
                        listSensor.Add(m-2);
                    }
                }
                else
                { 
                    // Any other group, group 1 in the combo box, also looks up the hit's area
                    // among the four m_sensorAreaPar entries and adds that area's start offset to
                    // the point.
                    int nPosX = listCInteractiveSensor[i].nPortPosX + listCInteractiveSensor[i].nBoxPosX;
                    int nPosY = listCInteractiveSensor[i].nPortPosY + listCInteractiveSensor[i].nBoxPosY;

                    int m;
                    for (m = 0; m < 16; m++)
                    {
                        if (listCInteractiveSensor[i].nSensorIndex == cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nIndex)
                        {
                            break;
                        }
                    }
                    if (m >= 16)
                    {
                        //如果没有，在没有的情况下执行过程
                        continue;
                    }

                    int n;
                    for (n = 0; n < 4; n++)
                    {
                        if (listCInteractiveSensor[i].nSensorArea == cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorAreaPar[n].nArea)
                        {
                            break;
                        }
                    }
                    if (n >= 4)
                    {
                        //不应该执行到这里
                        continue;
                    }
                    int startX = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorAreaPar[n].nStartX + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartX + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nWidth / 2;
                    int startY = cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorAreaPar[n].nStartY + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nStartY + cInteractiveRespondeData.m_cMainInteractiveSet.m_sensorPar[m].nHeigh / 2;
                    Point pCurrent = new Point(cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewX + startX + nPosX,
                                               cInteractiveRespondeData.m_cMainInteractiveSet.m_nSkewY + startY + nPosY);
                    listPoint.Add(pCurrent);

                    // Test index for the 64-cell grid: slot m gives block m / 4 and channel m % 4,
                    // and area entry n adds 0, 4, 32 or 36. Example: m = 6 is block 1, channel 2;
                    // with n = 1 the index is 4 + 8 + 2 = 14, with n = 2 it is 32 + 8 + 2 = 42.
                    // Since m is below 16 the results stay between 0 and 63.
                    int nSensorIndex = m / 4;
                    int nSensorChannel = m % 4;
                    if (n == 0)
                    {
                        listSensor.Add(nSensorIndex * 8 + nSensorChannel);
                    }
                    else if (n == 1)
                    {
                        listSensor.Add(4 + nSensorIndex * 8 + nSensorChannel);
                    }
                    else if(n==2)
                    {
                        listSensor.Add(32 + nSensorIndex * 8 + nSensorChannel);
                    }
                    else if (n == 3)
                    {
                        listSensor.Add(36 + nSensorIndex * 8 + nSensorChannel);
                    }
                }
            }

            lock (m_oResponde)//防止连续、同时接收到2个UDP广播包，返回2个设备号
            {
                if (m_bTestBox)//传感器测试模式
                {
                    // In test mode only the grid indices are used; Invoke marshals them to the UI
                    // thread and blocks this thread, still holding the lock, until TestBoxData
                    // returns.
                    this.Invoke(new DelegateTestBox(TestBoxData), listSensor);
                }
                else//交互模式
                {
                    // Respond mode 0, chosen in comBoxRespondMode, moves the real pointer to each
                    // point and clicks there, one click per hit in decoding order.
                    if (m_cMutiMainInteractiveData.m_nRespondMode == 0)
                    {
                        //鼠标模拟
                        for (int i = 0; i < listPoint.Count; i++)
                        {
                            Point pMouseSimulation = listPoint[i];
                            SetCursorPos(pMouseSimulation.X, listPoint[i].Y);
                            mouse_event(MouseEventFlag.LeftDown | MouseEventFlag.LeftUp, 0, 0, 0, UIntPtr.Zero);
                        }
                    }
                    else//基于Socket传输
                    {
                        // Any other respond mode sends all points of this packet together in one
                        // coordinate packet.
                        SendPosition(listPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 发送传感器检测结果，并解数据
        /// </summary>
        /// <param name="sensor"></param>
        private void TestBoxData(List<int> sensor)
        {
            // Runs on the UI thread; does nothing while no test window exists, and an exception
            // from the test window is only written to the console.
            try
            {
                if (m_frmTest != null)
                {
                    m_frmTest.interactiveAreaIndex(sensor);

                }
            }
            catch
            {
                // The null and exception paths both end quietly, so a test-window problem never
                // reaches the packet thread.
                Console.WriteLine("箱体测试出错!");
            }
        }

        private void ErrorMessageBox()
        {
            // Shows the message for the 0x55/0xAA error pattern; an exception from the message box
            // is ignored.
            try
            {
                MessageBox.Show("Socket error!");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 发送坐标信息
        /// </summary>
        /// <param name="list"></param>
        private void SendPosition(List<Point> list)
        {
            // Builds the coordinate packet and sends it through the current client; any exception
            // from building or sending is caught and only logged to the console.
            try
            {
                byte[] byTemp = this.GetLocationUdp(list);
                this.m_cMainClient.SendData(byTemp);

            }
            catch
            {
                Console.WriteLine("SendPosition!");
            }
        }

        /// <summary>
        /// 构造坐标信息
        /// </summary>
        /// <param name="listP"></param>
        /// <returns></returns>
        private byte[] GetLocationUdp(List<Point> listP)
        {
            // Fixed 1041-byte packet: five 0x55 bytes, the ASCII letters y, d, e, a, the point
            // count in byte 9, bytes 10 to 15 left zero, points from byte 16 and a checksum in
            // byte 1040. Each point takes 8 bytes, X then Y as 32-bit integers in BitConverter's
            // machine byte order, so 128 points fill bytes 16 to 1039; a 129th point would write
            // into byte 1040 and then past the end, throwing inside SendPosition's catch.
            byte[] byData = new byte[1041];
            for (int i = 0; i < 5; i++)
                byData[i] = 0X55;

            // The four letters fill bytes 5 to 8, right after the five 0x55 bytes.
            byData[5] = Convert.ToByte('y');
            byData[6] = Convert.ToByte('d');
            byData[7] = Convert.ToByte('e');
            byData[8] = Convert.ToByte('a');
            // The count is cast to a byte, which holds every count up to the 128 points the buffer
            // can take.
            byData[9] = (byte)listP.Count;

            // Points start at byte 16, leaving bytes 10 to 15 zero.
            int index = 16;
            for (int i = 0; i < listP.Count; i++)
            {
                Point p = listP[i];
                byte[] data = BitConverter.GetBytes(p.X);
                byData[index++] = data[0];
                byData[index++] = data[1];
                byData[index++] = data[2];
                byData[index++] = data[3];
                data = BitConverter.GetBytes(listP[i].Y);
                byData[index++] = data[0];
                byData[index++] = data[1];
                byData[index++] = data[2];
                byData[index++] = data[3];
            }

            // The checksum is the sum of bytes 0 to 1039 kept to its low eight bits, since byte
            // addition wraps. With no points the header alone sums to 5 × 85 + 121 + 100 + 101 +
            // 97 = 844, and 844 mod 256 = 76 (0x4C).
            for (int i = 0; i < 1040; i++)
                byData[1040] += byData[i];

            return byData;
        }

        //regext 11/21
        //键盘钩子
        private void hook_MainKeyDown(object sender, KeyEventArgs e)
        { 
            // Escape, received through hook_Main while the form may be hidden, ends an interactive
            // session: SetVisibleForm gets false, the window state is restored and StopInteractive
            // shows the form again.
            if (e.KeyData == Keys.Escape)
            {
                SetVisibleForm.Invoke(false, null);
                WindowState = FormWindowState.Normal;
                StopInteractive();
            }
        }

        private void FrmMutiMainInteractive_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Space reaches the form before the focused control; it triggers
            // whichever of play or stop is enabled at the time.
            if (e.KeyData == Keys.Space)
            {
                if (tsbPlay.Enabled)
                {
                    tsbPlay_Click(null, null);
                }
                else
                {
                    tsbStop_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 启动，并将屏幕界面隐藏
        /// </summary>
        /// <returns></returns>
        private bool StartInteractive()
        {
            try
            {
                // The SSC box is parsed as hexadecimal, so "1A" gives 26; text that is not hex
                // throws here, and the method returns false before the hook, client or listener is
                // started.
                int ssc = Convert.ToInt32(textBoxSSC.Text, 16);
                m_cCurMainInteractiveSet.SetUserSCC(ssc);

                //安装键盘HOOK
                if (!hook_Main.InstallHook("1"))
                {
                    // Without the keyboard hook there would be no Escape key to end a hidden
                    // session, so the start is abandoned.
                    MessageBox.Show(_resources.GetString("String103"));
                    return false;
                }

                m_cMainClient = new CMainClient();
                // A new client is created for each session before listening starts, so the first
                // decoded packet already has a client to send through.
                m_cMainSystemUdp.StartListen();

                _Runing = true;

                // In box-test mode the pointer and windows stay as they are so the test window
                // remains usable.
                if (!m_bTestBox)
                {
                    /*屏幕隐藏处理*/
                    //mark 12/25.隐藏鼠标指针，隐藏主窗体
                    int nImgId = LoadCursorFromFile(Application.StartupPath + "\\Config\\hyaline.cur");
                    // The normal arrow cursor is replaced system-wide by the one loaded from
                    // hyaline.cur in the Config folder; StopInteractive and the mouse handlers put
                    // it back.
                    SetSystemCursor(nImgId, (int)OCR_NORMAL);

                    if (SetVisibleForm != null)
                    {
                        bool bVisible = false;
                        // The player and this form are hidden only when SetVisibleForm has a
                        // subscriber.
                        SetVisibleForm(bVisible, null);//隐藏播放器
                        this.SetVisibleCore(false);//隐藏该窗口
                        // Remembered so StopInteractive shows the player again only after a
                        // session that hid it.
                        m_isStartInteractive = true;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        private bool StopInteractive()
        {
            // Tears down in the reverse order of StartInteractive: closes the client, stops the
            // listener, removes the hook, then outside box-test mode restores the cursor and
            // visibility. It may be called with no session running; only the client is checked for
            // null. It always returns true.
            System.Console.WriteLine("StopInteractive()");
            _Runing = false;

            Thread.Sleep(100);
            if (m_cMainClient != null)
                m_cMainClient.Close();
            m_cMainSystemUdp.StopLisen();

            // After the hook is removed, Escape no longer ends anything; it must be removed on
            // every stop so the next StartInteractive can install it again.
            hook_Main.UnInstallHook();

            if (!m_bTestBox)
            {
                    //恢复鼠标指针状态
                    int nImgId = LoadCursorFromFile(Application.StartupPath + "\\Config\\aero_arrow_l.cur");
                    SetSystemCursor(nImgId, (int)OCR_NORMAL);
            }

                

            if (!m_bTestBox)
            {

                // The form is shown again only when SetVisibleForm has a subscriber, and the other
                // window only if a session hid it.
                if (SetVisibleForm != null)
                {
                    bool bVisible = true;
                    // SetVisibleCore is used, matching StartInteractive, so the form's Visible
                    // state and window reappear together.
                    this.SetVisibleCore(bVisible);

                    //修复直接开启再关闭原来窗体消失问题
                    if (m_isStartInteractive)
                    {
                        SetVisibleForm(bVisible, null);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 从按钮背景图中截取一个30x25的状态图
        /// </summary>
        public Image Draw(Image img, int x, int y)
        {
            // Copies the 30x25 pixel region at (x, y) of img into a new bitmap of that size.
            Bitmap bmp = new Bitmap(30, 25);
            Graphics g = Graphics.FromImage(bmp);
            GraphicsUnit unit = GraphicsUnit.Pixel;
            Rectangle destRect = new Rectangle(0, 0, 30, 25);
            Rectangle srcRect = new Rectangle(x, y, 30, 25);
            g.DrawImage(img, destRect, srcRect, unit);
            return bmp;
        }

        #endregion



        public FrmMutiMainInteractive(Point ledPoint)
        {
            // InitializeComponent must come first because every later step uses its controls. The
            // data object and current set are created before LoadConfig and btnBack_Click, which
            // raise player and SetVisibleForm; btnBack_Click leaves the form in the settings view
            // with playback stopped and the player hidden.
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));

            //交互用到的键盘钩子
            this.hook_Main.OnKeyDown += this.hook_MainKeyDown;
            //交互用到的类
            m_cMutiMainInteractiveData = new CMutiMainInteractiveData();
            m_cCurMainInteractiveSet = m_cMutiMainInteractiveData.m_cCurInteractSet;
            //Udp服务器初始化
            m_cMainSystemUdp = new CMainSystemUdpAsyn();
            // Every UDP message goes to analyticalInteractive; the listener itself starts only in
            // StartInteractive.
            m_cMainSystemUdp.MessageArrived += new CMainSystemUdpAsyn.MessageHandler(analyticalInteractive);
            //初始化获取套接字发过来的数据处理时加锁的对象
            m_oResponde = new object();

            //红外灯位置
            this.ledPoint = ledPoint;

            // A fresh TableModel replaces the designer's, and column 0, the file name, is made
            // non-editable.
            lvPlayList.TableModel = new XPTable.Models.TableModel();
            this.lvPlayList.ColumnModel.Columns[0].Editable = false;
            this.LoadConfig();

            btnBack_Click(null, null);

            // PlayerForm.changing_callback is static, so moves and resizes of the player window
            // are copied into the position and size boxes of this form.
            PlayerForm.changing_callback += PlayerForm_changing_callback;

            //截取最小化按钮的三种状态图片
            if (min.Count == 0 && button1.BackgroundImage != null && button1.BackgroundImage.Width >= 90)
            {
                min.Add(Draw(button1.BackgroundImage, 0, 0));
                min.Add(Draw(button1.BackgroundImage, 30, 0));
                min.Add(Draw(button1.BackgroundImage, 60, 0));
            }
        }

        //初始化OCX界面并定义相应的窗体参数,系统参数和其他变量
        private void FrmMutiMainInteractive_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            // The IP editor reverts invalid text when it loses focus (see tboxIpValue_LostFocus).
            tboxIpValue.LostFocus += tboxIpValue_LostFocus;
            lblFileName.Text = "";
            lblGenerated.Text = "";
            lblProject.Text = "";
            plAdvacedSet.Hide();
            this.Height -= plAdvacedSet.Height;

            //mark 12/29 从SetData文件夹下，读config.ymids文件，给class赋值，不需要系统设置。
            this.LoadConfigFile(Application.StartupPath + @"\SetData\config.ymids");

            // config.ymids is loaded first, a missing file being ignored, so the channel grid
            // follows its sensor group; then the default sensor file fills the data object.
            InitSensorChannelGrid();
            LoadSensorConfigFile(m_strDefultSensor);

            // Black text keeps the grids readable against the form's dark colours set in the
            // designer.
            dataGridViewArea.ForeColor = Color.Black;
            dataGridViewSensor.ForeColor = Color.Black;
            dataGridViewChannel.ForeColor = Color.Black;

            //mark 12/25 加载交互参数
            string strControlPath = Application.StartupPath + @"\SetData\Interactive.ymids";
            if (!LoadConfigFile(strControlPath))
            {
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String76"), Application.ProductName);
                // On a missing or unreadable Interactive.ymids the user is told and the controls
                // and screen list stay unfilled.
                return;
            }

            Data2Control();

            if (m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Count > 0)
            {
                //如果有查找到的配置信息
                for (int i = 0; i < m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Count; i++)
                {
                    // Rows are numbered from 1 and hold serial, IP and the two skews in the column
                    // order that Control2Data reads back.
                    CMainInteractiveSet cMainInteractiveSet = m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[i];
                    //替换初始的IP,屏幕序号和设备名称
                    listViewScreen.Items.Add(new ListViewItem(new string[] {
                        (i+1).ToString(),
                        cMainInteractiveSet.m_strSerial,
                        cMainInteractiveSet.m_strIP, 
                        cMainInteractiveSet.m_nSkewX.ToString(),
                        cMainInteractiveSet.m_nSkewY.ToString()
                        }));
                }
            }

        }

        void tboxIpValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                IPAddress.Parse(tboxIpValue.Text);
            }
            catch
            {
                // Any text that IPAddress.Parse rejects is replaced by the current screen's stored
                // IP.
                tboxIpValue.Text = m_cCurMainInteractiveSet.m_strIP;
            }
        }

        #region 系统参数设置和保存

        private void FrmMutiMainInteractive_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing first stops playback, shows the other window, reloads the system cursors and
            // saves the player settings; these steps run whether the form is visible or not.
            tsbStop_Click(null, null);
            SetVisibleForm(true, null);
            this.FrmMutiMainInteractive_MouseEnter(null, null);
            SaveConfig();
            if (listen != null)
            {
                // The listener subscriber is told to stop, as when playback stops.
                listen(false);//停止监听
            }
            if (playerForm != null)//隐藏播放器
            {
                // The player window is only hidden, not closed, so btnStart_Click can find it
                // again among the open forms.
                playerForm.Hide();
            }
            // The form is visible unless a session hid it; only then are the test window disposed,
            // the session ended when needed and both configuration files written.
            if (this.Visible) //如果是测试界面，则先停止播放器
            {
                if (m_frmTest != null)
                {
                    // The test window is disposed and cleared so a later btnBoxTest_Click creates
                    // a new one.
                    m_frmTest.Dispose();
                    m_frmTest = null;
                }
                if (m_bTestBox || !_Runing)//如果处于测试状态或者交互状态，则停止（退出状态为非交互状态时has already停止，此处会保存单箱体参数）
                {
                    StopInteractive();
                }

                // Interactive.ymids is written before SaveConfigFile copies the screen list back
                // into the data, so list edits made since the last copy reach config.ymids but not
                // this file.
                btnSaveFile_Click(null, null);

                SaveConfigFile();//确认交互模式下的关闭命令
            }
        }
        /// <summary>
        /// Copies screen-list edits into the data with Control2Data, creates SetData if needed and
        /// writes config.ymids; any exception, such as a skew cell that is not a number, makes it
        /// return false.
        /// </summary>
        private bool SaveConfigFile()
        {
            try
            {
                Control2Data();
                if (!Directory.Exists(Application.StartupPath + @"\SetData"))
                {
                    Directory.CreateDirectory(Application.StartupPath + @"\SetData");
                }

                // The save result decides the return value; a failed save is not reported to the
                // user.
                if (CUtilities.SaveToXml(Application.StartupPath + @"\SetData\config.ymids", m_cMutiMainInteractiveData))
                //保存系统参数设置
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        //mark 12/25 在读入文件的时候刷新界面显示参数。
        private void Data2Control()
        {
            // Setting these controls from code raises ValueChanged and SelectedIndexChanged, whose
            // handlers write the same values back or only toggle visibility.
            numX.Value = m_cCurMainInteractiveSet.m_nBoxWidth;
            numY.Value = m_cCurMainInteractiveSet.m_nBoxHeight;
            // SSC shows as uppercase hex, so 26 becomes "1A"; StartInteractive parses it back as
            // hex.
            string ssc = Convert.ToString(m_cCurMainInteractiveSet.GetUserSCC(), 16);
            textBoxSSC.Text = ssc.ToUpper();
            // SelectionChangeCommitted fires only on a user choice, so setting the group here
            // never resends the work mode to the card.
            cbxSensorGroup.SelectedIndex = m_cCurMainInteractiveSet.nSensorGroup;
            comBoxRespondMode.SelectedIndex = m_cMutiMainInteractiveData.m_nRespondMode;
            // Both grids are rebuilt because their layout and content depend on the current set's
            // group and slots.
            SetupSensorIndexGrid();
            SetupSensorAreaGrid();
        }
        //将界面上的参数写到交互参数上去
        private void Control2Data()
        {
            // Row i of the list view is written to entry i of the screen list, so both must hold
            // the same screens in the same order, as the form load and UpdateMainInfo build them.
            for (int i = 0; i < listViewScreen.Items.Count; i++)
            {

                // IP from column 2 and skews from columns 3 and 4; a skew that is not a number
                // throws to the caller.
                m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[i].m_strIP = listViewScreen.Items[i].SubItems[2].Text.ToString();
                m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[i].m_nSkewX = Convert.ToInt32(listViewScreen.Items[i].SubItems[3].Text);
                m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[i].m_nSkewY = Convert.ToInt32(listViewScreen.Items[i].SubItems[4].Text);
            }
        }

        private bool LoadSensorConfigFile(string strFileName)
        {
            try
            {
                CMethodMutiMainInteractive cMethodMutiMainInteractive = new CMethodMutiMainInteractive();
                // A false result from the loader shows a message and returns false; an exception
                // returns false with no message.
                if (!cMethodMutiMainInteractive.LoadSensorConfigurationFile(strFileName,  m_cMutiMainInteractiveData))
                {
                    MessageBox.Show(_resources.GetString("String73"), _resources.GetString("String55"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    return false;
                }
                return true;
                
            }
            catch
            {
                return false;
            }

        }

        public bool LoadConfigFile(string strFileName)
        {
            try
            {

                // A missing file or a null result leaves the current data untouched and returns
                // false.
                if (File.Exists(strFileName) == false)
                    return false;

                CMutiMainInteractiveData cLoadedData = (CMutiMainInteractiveData)CUtilities.LoadFromXml(strFileName, typeof(CMutiMainInteractiveData));
                if (cLoadedData == null)
                    return false;
                // On success the whole data object is replaced, and the current set is re-pointed
                // to the new object's m_cCurInteractSet so the two stay consistent.
                m_cMutiMainInteractiveData = cLoadedData;
                m_cCurMainInteractiveSet = m_cMutiMainInteractiveData.m_cCurInteractSet;

                return true;
            }
            catch
            {
                return false;
            }
        }


        //产生网格配置用到的方法
        private void SetupSensorIndexGrid()
        {
            // Rebuilds the grid of sensor slot numbers for the current group; cell (row, column)
            // shows m_sensorPar[row * 4 + column], the same formula
            // dataGridViewSensor_SelectionChanged and textSensorNum_TextChanged use.
            dataGridViewSensor.Rows.Clear();//清除行,并且清除列
            dataGridViewSensor.Columns.Clear();
            // Mono does not fill a cell style's unset font and colours from the grid's, as .NET does
            DataGridViewCellStyle style = new DataGridViewCellStyle(dataGridViewSensor.DefaultCellStyle);
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            dataGridViewSensor.DefaultCellStyle = style;
            //mark 12/25
            if (m_cCurMainInteractiveSet.nSensorGroup == 2)
            {
                // Group 2 gets a 2x2 grid, so its cells show slots 0, 1, 4 and 5, the slots
                // analyticalInteractiveThead maps to test indices 0 to 3.
                for (int i = 1; i <= 2; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    column.Width = 30;
                    column.MinimumWidth = 30;
                    dataGridViewSensor.Columns.Add(column);
                }
                for (int j = 0; j < 2; j++)
                {
                    int nIndex = dataGridViewSensor.Rows.Add();
                    dataGridViewSensor.Rows[nIndex].Height = 30;
                    dataGridViewSensor.Rows[nIndex].Resizable = DataGridViewTriState.False;
                    for (int i = 0; i < 2; i++)
                    {
                        int nInner = nIndex * 4 + i;
                        string strItem = "";
                        // Example: row 1, column 1 shows slot 1 * 4 + 1 = 5.
                        int nT = m_cCurMainInteractiveSet.m_sensorPar[nInner].nIndex;
                        strItem = nT.ToString();

                        dataGridViewSensor.Rows[nIndex].Cells[i].Value = strItem;
                    }
                }

                dataGridViewSensor.ClearSelection();
            }
            else
            {
                // Groups 0 and 1 get a 4x4 grid covering slots 0 to 15.
                for (int i = 1; i <= 4; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    column.Width = 30;
                    column.MinimumWidth = 30;
                    dataGridViewSensor.Columns.Add(column);
                }
                for (int j = 0; j < 4; j++)
                {
                    int nIndex = dataGridViewSensor.Rows.Add();
                    dataGridViewSensor.Rows[nIndex].Height = 30;
                    dataGridViewSensor.Rows[nIndex].Resizable = DataGridViewTriState.False;
                    for (int i = 0; i < 4; i++)
                    {
                        int nInner = j * 4 + i;
                        string strItem = m_cCurMainInteractiveSet.m_sensorPar[nInner].nIndex.ToString();

                        dataGridViewSensor.Rows[nIndex].Cells[i].Value = strItem;
                    }
                }

                dataGridViewSensor.ClearSelection();
            }

            dataGridViewSensor.ColumnHeadersVisible = false;//不显示行头
            dataGridViewSensor.RowHeadersVisible = false;//不显示列头
        }

        private void SetupSensorAreaGrid()
        {
            // Builds a 2x2 grid of the four area entries; cell (row, column) is
            // m_sensorAreaPar[row * 2 + column].
            dataGridViewArea.Rows.Clear();//清除行,并且清除列
            dataGridViewArea.Columns.Clear();
            // Mono does not fill a cell style's unset font and colours from the grid's, as .NET does
            DataGridViewCellStyle style = new DataGridViewCellStyle(dataGridViewArea.DefaultCellStyle);
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            dataGridViewArea.DefaultCellStyle = style;
            for (int i = 1; i <= 2; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 30;
                column.MinimumWidth = 30;
                dataGridViewArea.Columns.Add(column);
            }
            string[] strArea = { "A", "B", "C", "D" };
            for (int j = 0; j < 2; j++)
            {
                int nIndex = dataGridViewArea.Rows.Add();
                dataGridViewArea.Rows[nIndex].Height = 30;
                dataGridViewArea.Rows[nIndex].Resizable = DataGridViewTriState.False;
                for (int i = 0; i < 2; i++)
                {
                    int nInner = j * 2 + i;
                    // The stored area is shown as a letter, so every nArea must be 0 to 3.
                    string strItem = strArea[m_cCurMainInteractiveSet.m_sensorAreaPar[nInner].nArea];
                    dataGridViewArea.Rows[nIndex].Cells[i].Value = strItem;
                }
            }

            dataGridViewArea.ClearSelection();
            dataGridViewArea.ColumnHeadersVisible = false;//不显示行头
            dataGridViewArea.RowHeadersVisible = false;//不显示列头
        }

        /// <summary>
        /// Builds the read-only channel grid that btnSendSensor_Click reads: four columns, one per
        /// area letter, and four rows of 60 pixels, or eight rows of 30 pixels for group 1.
        /// </summary>
        private void InitSensorChannelGrid()
        {
            dataGridViewChannel.Rows.Clear();//清除行,并且清除列
            dataGridViewChannel.Columns.Clear();
            // Mono does not fill a cell style's unset font and colours from the grid's, as .NET does
            DataGridViewCellStyle style = new DataGridViewCellStyle(dataGridViewChannel.DefaultCellStyle);
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            dataGridViewChannel.DefaultCellStyle = style;
            int nChannelNum = 4;
            int nRowHeigh = 60;

            //mark 12/25
            if (m_cCurMainInteractiveSet.nSensorGroup == 1)
            {
                nChannelNum = 8;
                nRowHeigh = 30;
            }

            for (int i = 1; i <= 4; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 70;
                column.MinimumWidth = 70;
                dataGridViewChannel.Columns.Add(column);
            }
            string[] strSensorName = { "JP", "JP", "JP", "JP", "JP", "JP", "JP", "JP" };
            string[] strArea = { "A", "B", "C", "D" };
            // Channel codes per row; rows 4 to 7 are only built for group 1.
            string[] strChannel = { "11", "21", "31", "41", "12", "22", "32", "42" };
            for (int j = 0; j < nChannelNum; j++)
            {
                int nIndex = dataGridViewChannel.Rows.Add();
                dataGridViewChannel.Rows[nIndex].Height = nRowHeigh;
                dataGridViewChannel.Rows[nIndex].Resizable = DataGridViewTriState.False;
                for (int i = 0; i < 4; i++)
                {

                    string strItem = "";

                    // Each cell joins the row's name, the column's letter and the row's channel
                    // code; row 4, column 2 reads "JPC12".
                    strItem = strSensorName[j] + strArea[i] + strChannel[j];

                    dataGridViewChannel.Rows[nIndex].Cells[i].Value = strItem;
                }
            }

            dataGridViewChannel.ClearSelection();
            dataGridViewChannel.ColumnHeadersVisible = false;//不显示行头
            dataGridViewChannel.RowHeadersVisible = false;//不显示列头
        }

        #endregion

        private void nudPlayerHeight_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in any of the four player boxes pushes the values to the player; the designer
            // wires all four boxes to these two handlers.
            if (e.KeyCode == Keys.Return)
            {
                PlayerControlDo(0);
            }
        }

        private void nudPlayerHeight_ValueChanged(object sender, EventArgs e)
        {
            // Any value change, including those made from code by LoadConfig, chkDefaultLocation
            // and the player's own callback, sends the settings with flag 0.
            PlayerControlDo(0);
        }

        #region 工具按钮控制

        //右键菜单
        private void cmsPlayList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Maps context-menu item names to the play, stop and move handlers, and forwards list
            // edits to tsmiFile_DropDownItemClicked with the matching File-menu item, whose name
            // then selects the branch there.
            ToolStripItem item = e.ClickedItem;
            switch (item.Name)
            {
                case "tsmiPlay":
                    this.tsbPlay_Click(null, null);
                    break;
                case "tsmiStop":
                    this.tsbStop_Click(null, null);
                    break;
                case "tsmiMoveUp":
                    this.tsbMoveUp_Click(null, null);
                    break;
                case "tsmiMoveDown":
                    this.tsbMoveDown_Click(null, null);
                    break;
                case "tsmiRemove":
                    this.tsmiFile_DropDownItemClicked(tsmiDeleteFile, new ToolStripItemClickedEventArgs(tsmiDeleteFile));
                    break;
                case "tsmiClearItems":
                    this.tsmiFile_DropDownItemClicked(tsmiClear, new ToolStripItemClickedEventArgs(tsmiClear));
                    break;
                case "tsmiAddFolder":
                    this.tsmiFile_DropDownItemClicked(tsmiNewDir, new ToolStripItemClickedEventArgs(tsmiNewDir));
                    break;
                case "tsmiAddFile":
                    this.tsmiFile_DropDownItemClicked(tsmiNewFile, new ToolStripItemClickedEventArgs(tsmiNewFile));
                    break;


                default:
                    break;
            }

        }

        private void tsmiPlay_Click(object sender, EventArgs e)
        {
            // Click handler the designer wires to all eight context-menu items; the sender's name
            // picks the action, and list edits are forwarded to tsmiNewFile_Click with the
            // File-menu item as sender, because that handler switches on the sender's name.
            ToolStripItem item = (ToolStripItem)sender;
            switch (item.Name)
            {
                case "tsmiPlay":
                    this.tsbPlay_Click(null, null);
                    break;
                case "tsmiStop":
                    this.tsbStop_Click(null, null);
                    break;
                case "tsmiMoveUp":
                    this.tsbMoveUp_Click(null, null);
                    break;
                case "tsmiMoveDown":
                    this.tsbMoveDown_Click(null, null);
                    break;
                case "tsmiRemove":
                    this.tsmiNewFile_Click(tsmiDeleteFile, new ToolStripItemClickedEventArgs(tsmiDeleteFile));
                    break;
                case "tsmiClearItems":
                    this.tsmiNewFile_Click(tsmiClear, new ToolStripItemClickedEventArgs(tsmiClear));
                    break;
                case "tsmiAddFolder":
                    this.tsmiNewFile_Click(tsmiNewDir, new ToolStripItemClickedEventArgs(tsmiNewDir));
                    break;
                case "tsmiAddFile":
                    this.tsmiNewFile_Click(tsmiNewFile, new ToolStripItemClickedEventArgs(tsmiNewFile));
                    break;
                default:
                    break;
            }
        }

        //播放功能按钮
        #region button
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.SaveConfig();
        }

        private void tsbPlay_Click(object sender, EventArgs e)
        {
            // Play and stop are kept opposite; FrmMutiMainInteractive_KeyDown uses tsbPlay.Enabled
            // to decide which one Space triggers.
            this.tsbStop.Enabled = true;
            this.tsbPlay.Enabled = false;
            this.PlayerControlDo(1);

            if (listen != null)
            {
                listen(true);//开始监听
            }
        }

        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.tsbStop.Enabled = false;
            this.tsbPlay.Enabled = true;
            this.PlayerControlDo(2);

            if (listen != null)
            {
                listen(false);//停止监听
            }
        }
        #endregion

        //播放窗口设置
        private void chkDefaultLocation_CheckedChanged(object sender, EventArgs e)
        {
            // Checking saves the typed position in currX and currY and locks the boxes to
            // ledPoint; unchecking restores the saved position and unlocks them.
            if (chkDefaultLocation.Checked)
            {
                currX = (int)nudPlayerXLocation.Value;
                currY = (int)nudPlayerYLocation.Value;
                nudPlayerXLocation.Value = ledPoint.X;
                nudPlayerYLocation.Value = ledPoint.Y;
                nudPlayerXLocation.ReadOnly = true;
                nudPlayerYLocation.ReadOnly = true;
            }
            else
            {
                nudPlayerXLocation.Value = currX;
                nudPlayerYLocation.Value = currY;
                nudPlayerXLocation.ReadOnly = false;
                nudPlayerYLocation.ReadOnly = false;
            }

            // Each Value assignment above already fired nudPlayerHeight_ValueChanged, so the
            // player receives several flag-0 updates in a row, the last one with the final state
            // of the checkbox.
            PlayerControlDo(0);
        }
        #region player control and method

        /// <summary>
        /// player control
        /// </summary>
        /// <param name="flag">0 设置为默认位置 1 播放 2 停止</param>
        private void PlayerControlDo(int flag)
        {
            // Does nothing without a player subscriber. Otherwise it sends the window geometry,
            // the item to play and the whole playlist.
            if (player != null)
            {
                FlashPlayerParam param = new FlashPlayerParam();
                param.locationX = (int)nudPlayerXLocation.Value;
                param.locationY = (int)nudPlayerYLocation.Value;
                param.playerWidth = (int)nudPlayerWidth.Value;
                param.playerHeight = (int)nudPlayerHeight.Value;
                // Row 0 is read before the selection check; an empty playlist gives no row. With
                // no selection, row 0 also becomes the selected row.
                Row row = lvPlayList.TableModel.Rows.Count > 0 ? lvPlayList.TableModel.Rows[0] : null;
                if (this.lvPlayList.SelectedItems.Length > 0)
                {
                    row = this.lvPlayList.SelectedItems[0];
                }
                else if (row != null)
                {
                    this.lvPlayList.TableModel.Selections.SelectCell(0, 0);
                }
                if (row != null)
                {
                    param.playItem = new FlashInfo
                    {
                        fileName = row.Cells[0].Text,
                        filePath = row.Tag.ToString(),
                        playTime = Convert.ToInt32(row.Cells[1].Data.ToString())
                    };
                }

                // With the default location on, the X and Y sent are those of ledPoint, since
                // chkDefaultLocation copied them into the boxes.
                param.useDefaultLocation = chkDefaultLocation.Checked;

                param.flashList = new List<FlashInfo>();
                // Each row's Tag holds the full path and cell 1 the play time, as every code path
                // that adds rows sets them.
                foreach (Row r in this.lvPlayList.TableModel.Rows)
                {
                    param.flashList.Add(new FlashInfo
                    {
                        fileName = r.Cells[0].Text,
                        filePath = r.Tag.ToString(),
                        playTime = Convert.ToInt32(r.Cells[1].Data.ToString())
                    });
                }
                player(param, flag);
            }
        }
        #endregion


        //下移列表项
        private void tsbMoveDown_Click(object sender, EventArgs e)
        {
            // Moves the first selected row one place down by removing and reinserting it, then
            // selects it at its new position; with no selection nothing happens.
            if (this.lvPlayList.SelectedItems.Length == 0)
            {
                return;
            }

            Row row = this.lvPlayList.SelectedItems[0];
            int nCurIndex = row.Index;
            this.lvPlayList.TableModel.Rows.Remove(row);//先删除该行
            this.lvPlayList.TableModel.Rows.Insert(nCurIndex + 1, row);//插入到下一行，根据索引来
            this.lvPlayList.TableModel.Selections.SelectCell(nCurIndex + 1, 0);
        }

        //上移列表项
        private void tsbMoveUp_Click(object sender, EventArgs e)
        {
            // Same as tsbMoveDown_Click in the other direction; the top row stays where it is.
            if (this.lvPlayList.SelectedItems.Length == 0)
            {
                return;
            }

            Row row = this.lvPlayList.SelectedItems[0];
            int nCurIndex = row.Index;
            if (nCurIndex <= 0)//已经是第一行
            {
                return;
            }
            this.lvPlayList.TableModel.Rows.Remove(row);//先删除该行
            this.lvPlayList.TableModel.Rows.Insert(nCurIndex - 1, row);//插入到上一行，根据索引来
            this.lvPlayList.TableModel.Selections.SelectCell(nCurIndex - 1, 0);
        }
        //列表编辑菜单的按钮
        private void tsmiFile_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Playlist edits keyed by the clicked item's name. New rows get the file name, a play
            // time of 0 and the full path in Tag, which PlayerControlDo and SaveConfig read.
            ToolStripItem item = e.ClickedItem;
            switch (item.Name)
            {
                case "tsmiNewFile":
                    {
                        OpenFileDialog fDlg = new OpenFileDialog();
                        fDlg.Filter = "(flash文件)|*.swf";
                        // Cancelling the dialog adds nothing.
                        if (fDlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        // The shown name is the last backslash-separated part of the chosen path.
                        string[] paths = fDlg.FileName.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        string fileName = paths[paths.Length - 1];
                        Row row = new Row();
                        row.Cells.Add(new Cell(fileName));
                        row.Cells.Add(new Cell(0));
                        row.Tag = fDlg.FileName;
                        this.lvPlayList.TableModel.Rows.Add(row);
                    }
                    break;
                case "tsmiNewDir":
                    {
                        FolderBrowserDialog fDlg = new FolderBrowserDialog();
                        if (fDlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        string path = fDlg.SelectedPath;
                        // Adds the .swf files found directly in the chosen folder.
                        this.LoadFlashFile(path);

                    }
                    break;
                case "tsmiDeleteFile":
                    {
                        for (int i = 0; i < this.lvPlayList.SelectedItems.Length; i++)
                        {
                            Row row = this.lvPlayList.SelectedItems[i];
                            this.lvPlayList.TableModel.Rows.Remove(row);
                        }

                        break;
                    }
                case "tsmiClear":
                    {
                        this.lvPlayList.TableModel.Rows.Clear();
                        break;
                    }
                default:
                    break;
            }
        }
        //列表编辑菜单的按钮
        private void tsmiNewFile_Click(object sender, EventArgs e)
        {
            // Same actions as tsmiFile_DropDownItemClicked, keyed by the sender's name, so it
            // serves both the File-menu items and the items forwarded from the context menu.
            ToolStripItem item = (ToolStripItem)sender;
            switch (item.Name)
            {
                case "tsmiNewFile":
                    {
                        OpenFileDialog fDlg = new OpenFileDialog();
                        fDlg.Filter = "(flash文件)|*.swf";
                        if (fDlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        string[] paths = fDlg.FileName.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        string fileName = paths[paths.Length - 1];
                        Row row = new Row();
                        row.Cells.Add(new Cell(fileName));
                        row.Cells.Add(new Cell(0));
                        row.Tag = fDlg.FileName;
                        this.lvPlayList.TableModel.Rows.Add(row);
                    }
                    break;
                case "tsmiNewDir":
                    {
                        FolderBrowserDialog fDlg = new FolderBrowserDialog();
                        if (fDlg.ShowDialog() != DialogResult.OK)
                        {
                            break;
                        }

                        string path = fDlg.SelectedPath;
                        this.LoadFlashFile(path);

                    }
                    break;
                case "tsmiDeleteFile":
                    {
                        for (int i = 0; i < this.lvPlayList.SelectedItems.Length; i++)
                        {
                            Row row = this.lvPlayList.SelectedItems[i];
                            this.lvPlayList.TableModel.Rows.Remove(row);
                        }

                        break;
                    }
                case "tsmiClear":
                    {
                        this.lvPlayList.TableModel.Rows.Clear();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 把目录下的flash文件加入播放列表
        /// </summary>
        /// <param name="dirPath"></param>
        private void LoadFlashFile(string dirPath)
        {
            // A missing folder adds nothing.
            if (!Directory.Exists(dirPath))
            {
                return;
            }

            DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo fInfo in files)
            {
                // Only files directly in dirPath are read, and the extension must be exactly
                // ".swf"; the string comparison is case-sensitive, so ".SWF" files are not added.
                if (fInfo.Extension == ".swf")
                {
                    Row row = new Row();
                    row.Cells.Add(new Cell(fInfo.Name));
                    row.Cells.Add(new Cell(0));
                    row.Tag = fInfo.FullName;
                    this.lvPlayList.TableModel.Rows.Add(row);
                }
            }
        }

        //双击播放
        private void lvPlayList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking sets the buttons as play does and sends flag 1, which plays the
            // selected row.
            this.tsbPlay.Enabled = false;
            this.tsbStop.Enabled = true;
            this.PlayerControlDo(1);
        }

        //接受播放器活动变化
        private void PlayerForm_changing_callback(Size formSize, Point formPoint)
        {
            // Mirrors the player window's move or resize into the boxes; each assignment fires
            // ValueChanged and so sends the values back with flag 0. NumericUpDown throws for
            // values outside its range of -19200 to 19200 set in the designer.
            nudPlayerXLocation.Value = formPoint.X;
            nudPlayerYLocation.Value = formPoint.Y;
            nudPlayerWidth.Value = formSize.Width;
            nudPlayerHeight.Value = formSize.Height;

        }
        #endregion

        #endregion

        #region mouse

        private void button1_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void button1_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; also reloads the system cursors as the form's own MouseEnter does.
            button1.BackgroundImage = min[1];
            FrmMutiMainInteractive_MouseEnter(null, null);
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            // Back to the normal image when the pointer leaves.
            button1.BackgroundImage = min[0];
            FrmMutiMainInteractive_MouseLeave(null, null);
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image while the button is held down.
            button1.BackgroundImage = min[2];
        }

        private void comBoxRespondMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Mode 0 simulates mouse clicks; any other mode sends coordinates through the client
            // (see analyticalInteractiveThead).
            m_cMutiMainInteractiveData.m_nRespondMode = comBoxRespondMode.SelectedIndex;
        }

        private void linkInteractiveSet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows or hides the advanced panel and grows or shrinks the form by its height to
            // match, undoing the shrink done on load.
            if (!plAdvacedSet.Visible)
            {
                plAdvacedSet.Show();
                this.Height += plAdvacedSet.Height;
            }
            else
            {
                plAdvacedSet.Hide();
                this.Height -= plAdvacedSet.Height;
            }
        }

        /// <summary>
        /// 搜索交互设备
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The list view is cleared before the busy check, so a click during a running search
            // also empties it.
            listViewScreen.Items.Clear();//清空listVIEW
            if (this.bwReadMain.IsBusy)
            {
                return;
            }
            try
            {
                // The device search runs on bwReadMain while FrmWorkProgress is shown modally and
                // follows that worker.
                bwReadMain.RunWorkerAsync();

                List<string> tips = new List<string>();
                tips.Add(_resources.GetString("String237"));
                tips.Add(_resources.GetString("String238"));
                tips.Add(_resources.GetString("String238"));

                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(tips, bwReadMain, false, false);
                frmWorkProgress.ShowDialog();
            }
            catch
            {
            }
        }

        private void bwReadMain_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodMutiMainInteractive cMethodMutiMainInteractive = new CMethodMutiMainInteractive();
            // Runs on the worker thread; the found list becomes e.Result for the completion
            // handler.
            e.Result = cMethodMutiMainInteractive.SearchInteractiveDevice();
        }

        private void bwReadMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null or empty result keeps the stored screen list, although btnSearch_Click
            // already cleared the list view; otherwise the stored list is replaced by the found
            // screens and the view rebuilt.
            if (e.Result == null)
                return;

            try
            {
                List<CMainInteractiveSet> listMainInteractiveSet = e.Result as List<CMainInteractiveSet>;
                if (listMainInteractiveSet.Count == 0)
                    return;
                m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Clear();
                for (int i = 0; i < listMainInteractiveSet.Count; i++)
                {
                    m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Add(listMainInteractiveSet[i]);
                }
                UpdateMainInfo();
            }
            catch
            {
            }
        }

        private void listViewScreen_MouseUp(object sender, MouseEventArgs e)
        {
            // Each click reloads Interactive.ymids, so edits held only in memory are replaced,
            // then points the current set at the clicked screen and refreshes the controls.
            if (listViewScreen.FocusedItem == null)
                return;

            string strControlPath = Application.StartupPath + @"\SetData\Interactive.ymids";
            if (!LoadConfigFile(strControlPath))
            {
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String76"), Application.ProductName);
                return;
            }

            Data2Control();
            m_nSelectMainIndex = listViewScreen.FocusedItem.Index;
            // The focused row is used only if the stored list has an entry at that index.
            if (m_nSelectMainIndex < m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.Count)
            {
                m_cCurMainInteractiveSet = m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet[m_nSelectMainIndex];
                Data2Control();
                // 得到屏的序列号
                if (listViewScreen.Items[m_nSelectMainIndex].SubItems[1].Text.ToString() == null ||
                        string.IsNullOrWhiteSpace(listViewScreen.Items[m_nSelectMainIndex].SubItems[1].Text.ToString()) ||
                        !CUtilities.StringIsSerialName(listViewScreen.Items[m_nSelectMainIndex].SubItems[1].Text.ToString()))
                {
                    m_strControlSerial = "";
                    return;
                }

                // The row's serial is kept only if CUtilities.StringIsSerialName accepts it;
                // otherwise it is cleared above and sends to the card are skipped.
                m_strControlSerial = listViewScreen.Items[m_nSelectMainIndex].SubItems[1].Text.ToString();
            }
        }

        private void listViewScreen_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete removes the entry at m_nSelectMainIndex and resets it to -1; a second
                // Delete before another click throws inside the try and is ignored.
                if (e.KeyCode == Keys.Delete)
                {
                    // 删除改行
                    m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet.RemoveAt(m_nSelectMainIndex);
                    m_nSelectMainIndex = -1;

                    // The view is rebuilt so its rows and numbers match the list again, which
                    // Control2Data depends on.
                    UpdateMainInfo();
                }
            }
            catch
            {
            }
        }

        #region change set
        private void listViewScreen_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // The IP column opens tboxIpValue as editor, whose LostFocus check reverts bad
            // addresses; the skew columns open numSkewValue, limited to 0 to 100000 in the
            // designer.
            if (e.SubItem == 2)
            {
                listViewScreen.StartEditing(tboxIpValue, e.Item, e.SubItem);
            }
            else if (e.SubItem == 3 || e.SubItem == 4)
            {
                listViewScreen.StartEditing(numSkewValue, e.Item, e.SubItem);
            }
        }

        #endregion

        private void numX_ValueChanged(object sender, EventArgs e)
        {
            // The box size is stored on the current set and passed to the test window by
            // btnBoxTest_Click.
            m_cCurMainInteractiveSet.m_nBoxWidth = (int)numX.Value;
        }

        private void numY_ValueChanged(object sender, EventArgs e)
        {
            m_cCurMainInteractiveSet.m_nBoxHeight = (int)numY.Value;
        }

        #region SENSOR CONFIGURATION

        private void cbxSensorGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only toggles visibility: the area grid and area combo show only for group 1. It also
            // fires when code sets SelectedIndex.
            if (cbxSensorGroup.SelectedIndex == 0)
            {
                dataGridViewArea.Visible = false;
                cboSensor.Visible = false;
            }
            else if (cbxSensorGroup.SelectedIndex == 1)
            {
                dataGridViewArea.Visible = true;
                cboSensor.Visible = true;
            }
            else if(cbxSensorGroup.SelectedIndex == 2)
            {
                dataGridViewArea.Visible = false;
                cboSensor.Visible = false;
            }
        }
        private void cbxSensorGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A user's group choice stores the group, calls SetSensorGroup and sets the sensor
            // count: 16 for group 0, 64 for group 1 and 4 for group 2.
            if (cbxSensorGroup.SelectedIndex == 0)
            {
                dataGridViewArea.Visible = false;
                cboSensor.Visible = false;
                m_cCurMainInteractiveSet.nSensorGroup = 0;
                m_cCurMainInteractiveSet.SetSensorGroup(0);
                m_cCurMainInteractiveSet.m_nSensorNum = 16;
            }
            else if (cbxSensorGroup.SelectedIndex == 1)
            {
                dataGridViewArea.Visible = true;
                cboSensor.Visible = true;
                m_cCurMainInteractiveSet.nSensorGroup = 1;
                m_cCurMainInteractiveSet.SetSensorGroup(1);
                m_cCurMainInteractiveSet.m_nSensorNum = 64;
            }
            else if (cbxSensorGroup.SelectedIndex == 2)
            {
                dataGridViewArea.Visible = false;
                cboSensor.Visible = false;
                m_cCurMainInteractiveSet.nSensorGroup = 2;
                m_cCurMainInteractiveSet.SetSensorGroup(2);
                m_cCurMainInteractiveSet.m_nSensorNum = 4;
                
                SetupSensorIndexGrid();
            }
            // Both grids are rebuilt for the new group before the work mode is sent.
            SetupSensorIndexGrid();
            InitSensorChannelGrid();

            // The work mode packet carries the group, so the selected card is told of the change
            // at once.
            SetSensorWorkMode("WorkMode");
        }

        private void SetSensorWorkMode(string strSendType)
        {
            // Copies the work mode (0 timed, 1 on state change), the group and the fan settings
            // into the current set, then starts bwSend with the request type.
            int nMode = 0;//定时模式
            if (rbtnState.Checked)
            {
                nMode = 1;//状态变化模式
            }
            m_cCurMainInteractiveSet.m_nWorkMode = nMode;
            m_cCurMainInteractiveSet.nSensorGroup = cbxSensorGroup.SelectedIndex;
            m_cCurMainInteractiveSet.m_bAutoFan = checkBoxFan.Checked;
            m_cCurMainInteractiveSet.m_nFanTem = Convert.ToInt32(numFanTem.Value);
            m_bIsSensorFile = true;
            // Without a selected serial only the stored values change.
            if (string.IsNullOrWhiteSpace(m_strControlSerial))
                return;
            // While bwSend is busy the request is dropped rather than queued.
            if (!bwSend.IsBusy)
            {
                progressBarSend.Visible = true;
                bwSend.RunWorkerAsync(strSendType);
            }
        }

        private void bwSend_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string strSendType = e.Argument as string;
                CMethodMutiMainInteractive cMethodMutiMainInteractive = new CMethodMutiMainInteractive();
                // The request type picks the packets: one work-mode packet, one fan packet, or the
                // full sensor configuration; only the configuration send reports progress through
                // bwSend.
                if (strSendType.Equals("WorkMode"))
                {
                    List<byte[]> listData = new List<byte[]>();
                    listData.Add(CInteractiveProtocol.GetWorkModeProtocol(m_cCurMainInteractiveSet));

                    e.Result = cMethodMutiMainInteractive.SendSensorDataToCard(m_strControlSerial, listData, 0, 0, 0, null);
                }
                else if (strSendType.Equals("FanSet"))
                {
                    List<byte[]> listData = new List<byte[]>();
                    listData.Add(CInteractiveProtocol.GetAutoFanProtocol(m_cCurMainInteractiveSet));
                    e.Result = cMethodMutiMainInteractive.SendSensorDataToCard(m_strControlSerial, listData, 0, 0, 0, null);
                }
                else if (strSendType.Equals("SensorFile"))
                {
                    List<byte[]> listSensorData = CInteractiveProtocol.GetSensorConfigurationData(m_cMutiMainInteractiveData);

                    e.Result = cMethodMutiMainInteractive.SendSensorDataToCard(m_strControlSerial, listSensorData, 0, 0, 0, bwSend);
                }
            }
            catch
            {
                // Any exception becomes a false result, which the completion handler reports as
                // failure.
                e.Result = false;
            }
        }

        private void bwSend_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                int n = e.ProgressPercentage;
                // ProgressBar.Value throws outside its range; the message is shown instead.
                progressBarSend.Value = n;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bwSend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                progressBarSend.Visible = false;

                // m_bIsSensorFile is set by every SetSensorWorkMode call, so each send ends with a
                // success or failure message.
                System.Boolean ret = (Boolean)e.Result;
                if (m_bIsSensorFile)
                {
                    if (ret)
                    {
                        MessageBox.Show(_resources.GetString("String24"));
                    }
                    else
                    {
                        MessageBox.Show(_resources.GetString("String25"));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridViewArea_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the selected area entry's letter in cboSensor, using index row * 2 + column as
            // SetupSensorAreaGrid does.
            DataGridViewCell cell = dataGridViewArea.CurrentCell;

            int nCol = cell.ColumnIndex;
            int nRow = cell.RowIndex;
            int nIndex = nRow * 2 + nCol;
            string[] strArea ={"A","B","C","D"};
            cboSensor.Text = strArea[m_cCurMainInteractiveSet.m_sensorAreaPar[nIndex].nArea];

        }

        private void dataGridViewSensor_SelectionChanged(object sender, EventArgs e)
        {
            // Copies the selected slot's nIndex into textSensorNum, which in turn fires
            // textSensorNum_TextChanged and writes the same value back.
            DataGridViewCell cell = dataGridViewSensor.CurrentCell;

            int nCol = cell.ColumnIndex;
            int nRow = cell.RowIndex;
            int nIndex = nRow * 4 + nCol;
            textSensorNum.Text = m_cCurMainInteractiveSet.m_sensorPar[nIndex].nIndex.ToString();
        }

        private void textSensorNum_TextChanged(object sender, EventArgs e)
        {
            // Writes the typed number into the slot under the current cell and refreshes that
            // cell.
            DataGridViewCell cell = dataGridViewSensor.CurrentCell;

            int nCol = cell.ColumnIndex;
            int nRow = cell.RowIndex;
            int nIndex = nRow * 4 + nCol;
            int nValue;
            // Text that is not an integer is ignored, keeping the stored value.
            if (!int.TryParse(textSensorNum.Text, out nValue))
            {
                return;
            }
            m_cCurMainInteractiveSet.m_sensorPar[nIndex].nIndex = nValue;
            string strItem = m_cCurMainInteractiveSet.m_sensorPar[nIndex].nIndex.ToString();

            dataGridViewSensor.Rows[nRow].Cells[nCol].Value = strItem;
        }

        private void cboSensor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the chosen area, combo index 0 to 3, into the entry under the current area
            // cell and shows its letter.
            DataGridViewCell cell = dataGridViewArea.CurrentCell;

            int nCol = cell.ColumnIndex;
            int nRow = cell.RowIndex;
            int nIndex = nRow * 2 + nCol;
            m_cCurMainInteractiveSet.m_sensorAreaPar[nIndex].nArea = cboSensor.SelectedIndex;

            string[] strArea = { "A", "B", "C", "D" };
            dataGridViewArea.Rows[nRow].Cells[nCol].Value = strArea[m_cCurMainInteractiveSet.m_sensorAreaPar[nIndex].nArea];
        }

        private void btnBoxTest_Click(object sender, EventArgs e)
        {
            // Toggles box-test mode. Starting saves config.ymids and sets m_bTestBox before
            // StartInteractive, so the cursor and windows stay visible and parsed hits go to the
            // test window.
            try
            {
                if (!m_bTestBox)
                {
                    SaveConfigFile();
                    m_bTestBox = true;//启动箱体测试
                    if (m_frmTest == null)
                    {
                        m_frmTest = new FrmInteractiveTest();
                    }

                    if (cbxSensorGroup.SelectedIndex == 0)
                    {
                        // The test grid has 4x4 cells for group 0, 8x8 for group 1 and 2x2 for
                        // group 2, matching the index ranges produced in
                        // analyticalInteractiveThead.
                        m_frmTest.SetInteractiveData(4, 4, Convert.ToInt32(numX.Value), Convert.ToInt32(numY.Value));
                    }
                    else if (cbxSensorGroup.SelectedIndex == 1)
                    {
                        m_frmTest.SetInteractiveData(8, 8, Convert.ToInt32(numX.Value), Convert.ToInt32(numY.Value));
                    }
                    else if (cbxSensorGroup.SelectedIndex == 2)
                    {
                        m_frmTest.SetInteractiveData(2, 2, Convert.ToInt32(numX.Value), Convert.ToInt32(numY.Value));
                    }
                    // The test window is placed at the origin and sized from the box width and
                    // height boxes.
                    m_frmTest.ShowWindow(new Point(0, 0), new Size(Convert.ToInt32(numX.Value), Convert.ToInt32(numY.Value)));
                    // If the session cannot start, the test flag is cleared and the test window
                    // hidden again.
                    if (!StartInteractive())
                    {
                        m_bTestBox = false;
                        if (m_frmTest != null)
                        {
                            m_frmTest.Hide();
                        }

                        return;
                    }


                    btnBoxTest.Text = _resources.GetString("String110");
                }
                else
                {
                    // Stopping runs StopInteractive while m_bTestBox is still true, so the cursor
                    // and window restore steps are skipped.
                    StopInteractive();

                    if (m_frmTest != null)
                    {
                        // Passing null clears the test window's shown hits before it is hidden.
                        m_frmTest.interactiveAreaIndex(null);
                    }

                    m_bTestBox = false;
                    if (m_frmTest != null)
                    {
                        m_frmTest.Hide();
                    }
                    btnBoxTest.Text = _resources.GetString("String109");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads any chosen .ymids file into the data and controls; it reaches disk again
                // only through the save paths.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = " *.ymids|*.ymids";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                if (!LoadConfigFile(openFileDialog.FileName))
                {
                    System.Windows.Forms.MessageBox.Show(_resources.GetString("String76"), Application.ProductName);
                    return;
                }
                // Controls are refreshed from the newly loaded current set.
                Data2Control();
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String37"), Application.ProductName);

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String76"), Application.ProductName);
            }
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                //mark 12/29 把原来要找路径改成当前路径下SetData.
                string strControlDir = Application.StartupPath + @"\SetData";
                
                
                // Writes the current data to SetData\Interactive.ymids, the file read on form load
                // and on list clicks; it does not call Control2Data, so list-view edits not yet
                // copied are not included.
                if (!Directory.Exists(strControlDir))
                {
                    Directory.CreateDirectory(strControlDir);
                }
                string strControlPath = strControlDir + "\\Interactive.ymids";
                
                // The save result is not checked; only an exception shows the error message.
                CUtilities.SaveToXml(strControlPath, m_cMutiMainInteractiveData);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("error", Application.ProductName);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resets the current set's parameters and refreshes the controls; nothing is sent or
            // saved.
            m_cCurMainInteractiveSet.InitInteractivePar();
            Data2Control();
        }


        /// <summary>
        /// 刷新UI界面
        /// </summary>
        private void UpdateMainInfo()
        {
            // Rebuilds the screen list from the data, numbering rows from 1 with columns in the
            // order Control2Data reads.
            listViewScreen.Items.Clear();
            int nIndex=1;
            foreach (CMainInteractiveSet cMainInteractiv in m_cMutiMainInteractiveData.m_listMutiMainInteractiveSet)
            {

                string strIndex= (nIndex++).ToString();
                ListViewItem lvi = new ListViewItem(strIndex);
                lvi.SubItems.Add(cMainInteractiv.m_strSerial);//屏的序列号
                lvi.SubItems.Add(cMainInteractiv.m_strIP);
                lvi.SubItems.Add(cMainInteractiv.m_nSkewX.ToString());
                lvi.SubItems.Add(cMainInteractiv.m_nSkewY.ToString());

                listViewScreen.Items.Add(lvi);
            }

        }

        private void rbtnTiming_MouseUp(object sender, MouseEventArgs e)
        {
            // Shared by both radio buttons; acts only for the one that ends up checked and sends
            // the work mode.
            RadioButton rbtn = sender as RadioButton;
            if (rbtn.Checked)
            {
                SetSensorWorkMode("WorkMode");
            }
        }

        private void btnLoadSonsor_Click(object sender, EventArgs e)
        {
            try
            {
                // Lets the user pick a sensor configuration file and loads it into the data.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Title = _resources.GetString("String105");
                openFileDialog.Filter = "h(*.h*)|*.h*";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                string strFileName = openFileDialog.FileName;

                if (LoadSensorConfigFile(strFileName))
                {
                    // After a successful load the file is copied over Config.h, so the form load
                    // uses it next time, and its path is shown.
                    File.Copy(strFileName, m_strDefultSensor, true);
                    lblFileName.Text = _resources.GetString("String106") +strFileName;
                }
            }
            catch (Exception)
            {

                MessageBox.Show(_resources.GetString("String73"));
            }
        }

        private void checkBoxFan_MouseUp(object sender, MouseEventArgs e)
        {
            // Fan checkbox and temperature changes send the fan settings to the selected card.
            SetSensorWorkMode("FanSet");
        }

        private void numFanTem_ValueChanged(object sender, EventArgs e)
        {
            SetSensorWorkMode("FanSet");
        }

        private void btnSendSensor_Click(object sender, EventArgs e)
        {
            // Collects the selected channel-grid cells as two parallel lists, the row index as the
            // JP entry and the column index as the channel, for SetJPportandChannel.
            DataGridViewSelectedCellCollection cells = dataGridViewChannel.SelectedCells;
            List<int> listJP = new List<int>();
            List<int> listChannel = new List<int>();
            for (int i = 0; i < cells.Count; i++)
            {
                listJP.Add(cells[i].RowIndex);
                listChannel.Add(cells[i].ColumnIndex);
            }
            m_cMutiMainInteractiveData.SetJPportandChannel(listJP, listChannel);

            // The configuration is then built from the data and sent with progress.
            SetSensorWorkMode("SensorFile");

        }

        private void btnLoadUpgrade_Click(object sender, EventArgs e)
        {
            try
            {
                // Lets the user pick a firmware .bin file and keeps its contents for
                // btnUpgrade_Click.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Title = _resources.GetString("String105");
                openFileDialog.Filter = "bin(*.bin*)|*.bin*";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                string strFileName = openFileDialog.FileName;

                byte[] byData = File.ReadAllBytes(strFileName);
                // The buffer is 1024 bytes longer than the file, and the extra bytes stay zero.
                m_byUpgradeFileData = new byte[byData.Length + 1024];
                Array.Copy(byData, m_byUpgradeFileData, byData.Length);

            }
            catch (Exception)
            {

                MessageBox.Show(_resources.GetString("String73"), Application.ProductName);
            }
        }

        /// <summary>
        /// Firmware image from btnLoadUpgrade_Click; null until a file has been loaded.
        /// </summary>
        private byte[] m_byUpgradeFileData = null;

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            try
            {

                // Needs a loaded image and a selected serial; otherwise nothing happens.
                if (m_byUpgradeFileData == null || m_byUpgradeFileData.Length == 0 || string.IsNullOrWhiteSpace(m_strControlSerial))
                    return;

                pBarUpgrade.Visible=true;

                if (!bwUpgrade.IsBusy)
                {
                    pBarUpgrade.Visible = true;

                    C_InteractiveDisplaysInterface cmain = new C_InteractiveDisplaysInterface();
                    // The packet list is built here only to set the progress bar's maximum;
                    // bwUpgrade_DoWork builds it again for sending.
                    List<byte[]> listDatatemp = CInteractiveProtocol.GenUpgrade(m_byUpgradeFileData);
                    pBarUpgrade.Maximum = listDatatemp.Count;

                    bwUpgrade.RunWorkerAsync();
                }
            }
            catch 
            {
            }
        }

        private void bwUpgrade_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodMutiMainInteractive cMethodMutiMainInteractive = new CMethodMutiMainInteractive();
            // Sends the upgrade packets to the selected card on the worker thread, reporting
            // progress through bwUpgrade.
            e.Result = cMethodMutiMainInteractive.SendSensorDataToCard(m_strControlSerial, CInteractiveProtocol.GenUpgrade(m_byUpgradeFileData), 0, 0, 0, bwUpgrade);
        }

        private void bwUpgrade_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                int n = e.ProgressPercentage;
                // The value must lie between 0 and the packet count set as Maximum in
                // btnUpgrade_Click.
                pBarUpgrade.Value = n;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
        }

        private void bwUpgrade_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                pBarUpgrade.Visible = false;

                // A result that is not a bool throws here and its message is shown.
                System.Boolean ret = (Boolean)e.Result;
                if (ret)
                {
                    MessageBox.Show(_resources.GetString("String24"), Application.ProductName);
                }
                else
                {
                    MessageBox.Show(_resources.GetString("String25"), Application.ProductName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
            }
 
        }

        #endregion

        #endregion

        #region INIT
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        private ComboBox comBoxRespondMode;
        private Label label5;

        private TabControl tblSet;
        private TabPage InteractiveSet;
        private DataGridView dataGridViewArea;
        private Label lblSensorGroup;
        private ComboBox cbxSensorGroup;
        private Button btnBoxTest;
        private DataGridView dataGridViewSensor;
        private Label lblY;
        private Button btnLoadFile;
        private Button btnReset;
        private NumericUpDownEx numX;
        private Label lblSensorNum;
        private Label lblX;
        private TextBox textBoxSSC;
        private TextBox textSensorNum;
        private NumericUpDownEx numY;
        private ComboBox cboSensor;
        private Label lblBox;
        private Label lblSSC;

        private TabPage SensorSet;
        private Label label4;
        private NumericUpDown numFanTem;
        private CheckBox checkBoxFan;
        private RadioButton rbtnState;
        private RadioButton rbtnTiming;
        private Label lblGenerated;
        private Label lblProject;
        private GroupBox groupBox1;
        private DataGridView dataGridViewChannel;
        private Button btnSendSensor;
        private ProgressBar progressBarSend;
        private Button btnLoadSonsor;
        private Label lblFileName;
        private TabPage SystemUpgrade;
        private Button btnLoadUpgrade;
        private Button btnUpgrade;
        private ProgressBar pBarUpgrade;
        private LinkLabel linkInteractiveSet;
        private Button btnStart;
        private BackgroundWorker bwSend;
        private BackgroundWorker bwUpgrade;
        private Panel plAdvacedSet;
        private Button btnSend;
        private Button btnSearch;
        private ListViewEx1.ListViewEx1 listViewScreen;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private BackgroundWorker bwReadMain;
        private Button btnSaveFile;
        private ColumnHeader columnHeader3;
        private NumericUpDown numSkewValue;
        private TextBox tboxIpValue;
        #region dcm
        /// <summary>
        /// Resource manager for ShowBoxLanguage, created in the constructor and used for the
        /// message and button texts.
        /// </summary>
        private global::System.ComponentModel.ComponentResourceManager _resources;
        #endregion


        private Panel pnlPlayer;
        private Button btnBack;
  
        
        private TextColumn colFile;
        
        private TextColumn textColumn2;

        private Panel pnlPlayerSet;
        private Panel pnlSet;




       
        Panel pnlList;
        
        Table lvPlayList;
        ColumnModel columnModel1;

        private NumericUpDown nudPlayerHeight;
        private Label lblWindowHeight;
        private NumericUpDown nudPlayerWidth;
        private Label lblWindowWidth;
        private NumericUpDown nudPlayerYLocation;
        private Label lblLocationY;
        private NumericUpDown nudPlayerXLocation;
        private Label lblLocationX;
        private CheckBox chkDefaultLocation;
        private ContextMenuStrip cmsPlayList;
        private ToolStripMenuItem tsmiPlay;
        private ToolStripMenuItem tsmiStop;
        private ToolStripMenuItem tsmiMoveUp;
        private ToolStripMenuItem tsmiMoveDown;
        private ToolStripMenuItem tsmiRemove;
        private ToolStripMenuItem tsmiClearItems;
        private ToolStripMenuItem tsmiAddFolder;
        private ToolStripMenuItem tsmiAddFile;

        ToolStrip toolStrip3;
        private ToolStripDropDownButton tsdFile;
        private ToolStripMenuItem tsmiNewFile;
        private ToolStripMenuItem tsmiNewDir;
        private ToolStripMenuItem tsmiDeleteFile;
        private ToolStripMenuItem tsmiClear;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private NumberColumn colPlayTime;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem tsmiDefault;
        private ToolStripMenuItem tsmiOrder;
        private ToolStripMenuItem tsmiLoop;
        private GroupBox groupBox2;
        private Button tsbStop;
        private Button tsbPlay;
        private Panel panel11;

        private Button button1;
        private ImageList imageList1;


        #endregion


        #region INIT
        /// <summary>
        /// Designer layout: creates the controls, applies localized resources and wires every event
        /// handler used above, including the shared mouse handlers on the player panel, the toolbar
        /// and the menu items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMutiMainInteractive));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.comBoxRespondMode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tblSet = new System.Windows.Forms.TabControl();
            this.InteractiveSet = new System.Windows.Forms.TabPage();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.dataGridViewArea = new System.Windows.Forms.DataGridView();
            this.lblSensorGroup = new System.Windows.Forms.Label();
            this.cbxSensorGroup = new System.Windows.Forms.ComboBox();
            this.btnBoxTest = new System.Windows.Forms.Button();
            this.dataGridViewSensor = new System.Windows.Forms.DataGridView();
            this.lblY = new System.Windows.Forms.Label();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.numX = new CSharpWin.NumericUpDownEx();
            this.lblSensorNum = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.textBoxSSC = new System.Windows.Forms.TextBox();
            this.textSensorNum = new System.Windows.Forms.TextBox();
            this.numY = new CSharpWin.NumericUpDownEx();
            this.cboSensor = new System.Windows.Forms.ComboBox();
            this.lblBox = new System.Windows.Forms.Label();
            this.lblSSC = new System.Windows.Forms.Label();
            this.SensorSet = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.numFanTem = new System.Windows.Forms.NumericUpDown();
            this.checkBoxFan = new System.Windows.Forms.CheckBox();
            this.rbtnState = new System.Windows.Forms.RadioButton();
            this.rbtnTiming = new System.Windows.Forms.RadioButton();
            this.lblGenerated = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewChannel = new System.Windows.Forms.DataGridView();
            this.btnSendSensor = new System.Windows.Forms.Button();
            this.progressBarSend = new System.Windows.Forms.ProgressBar();
            this.btnLoadSonsor = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.SystemUpgrade = new System.Windows.Forms.TabPage();
            this.btnLoadUpgrade = new System.Windows.Forms.Button();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.pBarUpgrade = new System.Windows.Forms.ProgressBar();
            this.linkInteractiveSet = new System.Windows.Forms.LinkLabel();
            this.btnStart = new System.Windows.Forms.Button();
            this.bwSend = new System.ComponentModel.BackgroundWorker();
            this.bwUpgrade = new System.ComponentModel.BackgroundWorker();
            this.plAdvacedSet = new System.Windows.Forms.Panel();
            this.tboxIpValue = new System.Windows.Forms.TextBox();
            this.numSkewValue = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listViewScreen = new ListViewEx1.ListViewEx1();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.bwReadMain = new System.ComponentModel.BackgroundWorker();
            this.pnlPlayer = new System.Windows.Forms.Panel();
            this.pnlPlayerSet = new System.Windows.Forms.Panel();
            this.tsbStop = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.tsbPlay = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.nudPlayerWidth = new System.Windows.Forms.NumericUpDown();
            this.nudPlayerXLocation = new System.Windows.Forms.NumericUpDown();
            this.lblWindowWidth = new System.Windows.Forms.Label();
            this.chkDefaultLocation = new System.Windows.Forms.CheckBox();
            this.lblWindowHeight = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.nudPlayerYLocation = new System.Windows.Forms.NumericUpDown();
            this.nudPlayerHeight = new System.Windows.Forms.NumericUpDown();
            this.pnlList = new System.Windows.Forms.Panel();
            this.lvPlayList = new XPTable.Models.Table();
            this.columnModel1 = new XPTable.Models.ColumnModel();
            this.colFile = new XPTable.Models.TextColumn();
            this.colPlayTime = new XPTable.Models.NumberColumn();
            this.cmsPlayList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearItems = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsdFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiNewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.textColumn2 = new XPTable.Models.TextColumn();
            this.pnlSet = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tblSet.SuspendLayout();
            this.InteractiveSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSensor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.SensorSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFanTem)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChannel)).BeginInit();
            this.SystemUpgrade.SuspendLayout();
            this.plAdvacedSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewValue)).BeginInit();
            this.pnlPlayer.SuspendLayout();
            this.pnlPlayerSet.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerXLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerYLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerHeight)).BeginInit();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPlayList)).BeginInit();
            this.cmsPlayList.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.pnlSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // comBoxRespondMode
            // 
            this.comBoxRespondMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxRespondMode.FormattingEnabled = true;
            this.comBoxRespondMode.Items.AddRange(new object[] {
            resources.GetString("comBoxRespondMode.Items"),
            resources.GetString("comBoxRespondMode.Items1")});
            resources.ApplyResources(this.comBoxRespondMode, "comBoxRespondMode");
            this.comBoxRespondMode.Name = "comBoxRespondMode";
            this.comBoxRespondMode.SelectionChangeCommitted += new System.EventHandler(this.comBoxRespondMode_SelectionChangeCommitted);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // tblSet
            // 
            this.tblSet.Controls.Add(this.InteractiveSet);
            this.tblSet.Controls.Add(this.SensorSet);
            this.tblSet.Controls.Add(this.SystemUpgrade);
            resources.ApplyResources(this.tblSet, "tblSet");
            this.tblSet.Name = "tblSet";
            this.tblSet.SelectedIndex = 0;
            // 
            // InteractiveSet
            // 
            this.InteractiveSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.InteractiveSet.Controls.Add(this.btnSaveFile);
            this.InteractiveSet.Controls.Add(this.dataGridViewArea);
            this.InteractiveSet.Controls.Add(this.lblSensorGroup);
            this.InteractiveSet.Controls.Add(this.cbxSensorGroup);
            this.InteractiveSet.Controls.Add(this.btnBoxTest);
            this.InteractiveSet.Controls.Add(this.dataGridViewSensor);
            this.InteractiveSet.Controls.Add(this.lblY);
            this.InteractiveSet.Controls.Add(this.btnLoadFile);
            this.InteractiveSet.Controls.Add(this.btnReset);
            this.InteractiveSet.Controls.Add(this.numX);
            this.InteractiveSet.Controls.Add(this.lblSensorNum);
            this.InteractiveSet.Controls.Add(this.lblX);
            this.InteractiveSet.Controls.Add(this.textBoxSSC);
            this.InteractiveSet.Controls.Add(this.textSensorNum);
            this.InteractiveSet.Controls.Add(this.numY);
            this.InteractiveSet.Controls.Add(this.cboSensor);
            this.InteractiveSet.Controls.Add(this.lblBox);
            this.InteractiveSet.Controls.Add(this.lblSSC);
            resources.ApplyResources(this.InteractiveSet, "InteractiveSet");
            this.InteractiveSet.Name = "InteractiveSet";
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.ForeColor = System.Drawing.Color.White;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // dataGridViewArea
            // 
            this.dataGridViewArea.AllowUserToAddRows = false;
            this.dataGridViewArea.AllowUserToDeleteRows = false;
            this.dataGridViewArea.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewArea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewArea.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewArea.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dataGridViewArea, "dataGridViewArea");
            this.dataGridViewArea.MultiSelect = false;
            this.dataGridViewArea.Name = "dataGridViewArea";
            this.dataGridViewArea.ReadOnly = true;
            this.dataGridViewArea.RowTemplate.Height = 23;
            this.dataGridViewArea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewArea.SelectionChanged += new System.EventHandler(this.dataGridViewArea_SelectionChanged);
            // 
            // lblSensorGroup
            // 
            resources.ApplyResources(this.lblSensorGroup, "lblSensorGroup");
            this.lblSensorGroup.ForeColor = System.Drawing.Color.White;
            this.lblSensorGroup.Name = "lblSensorGroup";
            // 
            // cbxSensorGroup
            // 
            this.cbxSensorGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSensorGroup.FormattingEnabled = true;
            this.cbxSensorGroup.Items.AddRange(new object[] {
            resources.GetString("cbxSensorGroup.Items"),
            resources.GetString("cbxSensorGroup.Items1"),
            resources.GetString("cbxSensorGroup.Items2")});
            resources.ApplyResources(this.cbxSensorGroup, "cbxSensorGroup");
            this.cbxSensorGroup.Name = "cbxSensorGroup";
            this.cbxSensorGroup.SelectedIndexChanged += new System.EventHandler(this.cbxSensorGroup_SelectedIndexChanged);
            this.cbxSensorGroup.SelectionChangeCommitted += new System.EventHandler(this.cbxSensorGroup_SelectionChangeCommitted);
            // 
            // btnBoxTest
            // 
            this.btnBoxTest.BackgroundImage = global::BelreDor.Properties.Resources.BackImage;
            resources.ApplyResources(this.btnBoxTest, "btnBoxTest");
            this.btnBoxTest.ForeColor = System.Drawing.Color.White;
            this.btnBoxTest.Name = "btnBoxTest";
            this.btnBoxTest.UseVisualStyleBackColor = true;
            this.btnBoxTest.Click += new System.EventHandler(this.btnBoxTest_Click);
            // 
            // dataGridViewSensor
            // 
            this.dataGridViewSensor.AllowUserToAddRows = false;
            this.dataGridViewSensor.AllowUserToDeleteRows = false;
            this.dataGridViewSensor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewSensor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSensor.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewSensor.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dataGridViewSensor, "dataGridViewSensor");
            this.dataGridViewSensor.MultiSelect = false;
            this.dataGridViewSensor.Name = "dataGridViewSensor";
            this.dataGridViewSensor.ReadOnly = true;
            this.dataGridViewSensor.RowTemplate.Height = 23;
            this.dataGridViewSensor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSensor.SelectionChanged += new System.EventHandler(this.dataGridViewSensor_SelectionChanged);
            // 
            // lblY
            // 
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.ForeColor = System.Drawing.Color.White;
            this.lblY.Name = "lblY";
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnLoadFile, "btnLoadFile");
            this.btnLoadFile.ForeColor = System.Drawing.Color.White;
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.UseVisualStyleBackColor = true;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // numX
            // 
            this.numX.ArrowColor = System.Drawing.Color.White;
            this.numX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.numX.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.numX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            this.numX.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numX, "numX");
            this.numX.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.ValueChanged += new System.EventHandler(this.numX_ValueChanged);
            // 
            // lblSensorNum
            // 
            resources.ApplyResources(this.lblSensorNum, "lblSensorNum");
            this.lblSensorNum.ForeColor = System.Drawing.Color.White;
            this.lblSensorNum.Name = "lblSensorNum";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.ForeColor = System.Drawing.Color.White;
            this.lblX.Name = "lblX";
            // 
            // textBoxSSC
            // 
            this.textBoxSSC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.textBoxSSC, "textBoxSSC");
            this.textBoxSSC.Name = "textBoxSSC";
            // 
            // textSensorNum
            // 
            this.textSensorNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.textSensorNum, "textSensorNum");
            this.textSensorNum.Name = "textSensorNum";
            this.textSensorNum.TextChanged += new System.EventHandler(this.textSensorNum_TextChanged);
            // 
            // numY
            // 
            this.numY.ArrowColor = System.Drawing.Color.White;
            this.numY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.numY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.numY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            this.numY.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numY, "numY");
            this.numY.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.ValueChanged += new System.EventHandler(this.numY_ValueChanged);
            // 
            // cboSensor
            // 
            this.cboSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(65)))), ((int)(((byte)(102)))));
            resources.ApplyResources(this.cboSensor, "cboSensor");
            this.cboSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensor.FormattingEnabled = true;
            this.cboSensor.Items.AddRange(new object[] {
            resources.GetString("cboSensor.Items"),
            resources.GetString("cboSensor.Items1"),
            resources.GetString("cboSensor.Items2"),
            resources.GetString("cboSensor.Items3")});
            this.cboSensor.Name = "cboSensor";
            this.cboSensor.SelectionChangeCommitted += new System.EventHandler(this.cboSensor_SelectionChangeCommitted);
            // 
            // lblBox
            // 
            resources.ApplyResources(this.lblBox, "lblBox");
            this.lblBox.ForeColor = System.Drawing.Color.White;
            this.lblBox.Name = "lblBox";
            // 
            // lblSSC
            // 
            resources.ApplyResources(this.lblSSC, "lblSSC");
            this.lblSSC.ForeColor = System.Drawing.Color.White;
            this.lblSSC.Name = "lblSSC";
            // 
            // SensorSet
            // 
            this.SensorSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.SensorSet.Controls.Add(this.label4);
            this.SensorSet.Controls.Add(this.numFanTem);
            this.SensorSet.Controls.Add(this.checkBoxFan);
            this.SensorSet.Controls.Add(this.rbtnState);
            this.SensorSet.Controls.Add(this.rbtnTiming);
            this.SensorSet.Controls.Add(this.lblGenerated);
            this.SensorSet.Controls.Add(this.lblProject);
            this.SensorSet.Controls.Add(this.groupBox1);
            this.SensorSet.Controls.Add(this.btnSendSensor);
            this.SensorSet.Controls.Add(this.progressBarSend);
            this.SensorSet.Controls.Add(this.btnLoadSonsor);
            this.SensorSet.Controls.Add(this.lblFileName);
            resources.ApplyResources(this.SensorSet, "SensorSet");
            this.SensorSet.Name = "SensorSet";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // numFanTem
            // 
            resources.ApplyResources(this.numFanTem, "numFanTem");
            this.numFanTem.Name = "numFanTem";
            this.numFanTem.ValueChanged += new System.EventHandler(this.numFanTem_ValueChanged);
            // 
            // checkBoxFan
            // 
            resources.ApplyResources(this.checkBoxFan, "checkBoxFan");
            this.checkBoxFan.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.checkBoxFan.Name = "checkBoxFan";
            this.checkBoxFan.UseVisualStyleBackColor = true;
            this.checkBoxFan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxFan_MouseUp);
            // 
            // rbtnState
            // 
            resources.ApplyResources(this.rbtnState, "rbtnState");
            this.rbtnState.ForeColor = System.Drawing.Color.White;
            this.rbtnState.Name = "rbtnState";
            this.rbtnState.TabStop = true;
            this.rbtnState.UseVisualStyleBackColor = true;
            this.rbtnState.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnTiming_MouseUp);
            // 
            // rbtnTiming
            // 
            resources.ApplyResources(this.rbtnTiming, "rbtnTiming");
            this.rbtnTiming.Checked = true;
            this.rbtnTiming.ForeColor = System.Drawing.Color.White;
            this.rbtnTiming.Name = "rbtnTiming";
            this.rbtnTiming.TabStop = true;
            this.rbtnTiming.UseVisualStyleBackColor = true;
            this.rbtnTiming.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnTiming_MouseUp);
            // 
            // lblGenerated
            // 
            resources.ApplyResources(this.lblGenerated, "lblGenerated");
            this.lblGenerated.Name = "lblGenerated";
            // 
            // lblProject
            // 
            resources.ApplyResources(this.lblProject, "lblProject");
            this.lblProject.Name = "lblProject";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridViewChannel);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dataGridViewChannel
            // 
            this.dataGridViewChannel.AllowUserToAddRows = false;
            this.dataGridViewChannel.AllowUserToDeleteRows = false;
            this.dataGridViewChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewChannel, "dataGridViewChannel");
            this.dataGridViewChannel.Name = "dataGridViewChannel";
            this.dataGridViewChannel.ReadOnly = true;
            this.dataGridViewChannel.RowHeadersVisible = false;
            this.dataGridViewChannel.RowTemplate.Height = 23;
            // 
            // btnSendSensor
            // 
            this.btnSendSensor.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnSendSensor, "btnSendSensor");
            this.btnSendSensor.ForeColor = System.Drawing.Color.White;
            this.btnSendSensor.Name = "btnSendSensor";
            this.btnSendSensor.UseVisualStyleBackColor = true;
            this.btnSendSensor.Click += new System.EventHandler(this.btnSendSensor_Click);
            // 
            // progressBarSend
            // 
            resources.ApplyResources(this.progressBarSend, "progressBarSend");
            this.progressBarSend.Name = "progressBarSend";
            // 
            // btnLoadSonsor
            // 
            this.btnLoadSonsor.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnLoadSonsor, "btnLoadSonsor");
            this.btnLoadSonsor.ForeColor = System.Drawing.Color.White;
            this.btnLoadSonsor.Name = "btnLoadSonsor";
            this.btnLoadSonsor.UseVisualStyleBackColor = true;
            this.btnLoadSonsor.Click += new System.EventHandler(this.btnLoadSonsor_Click);
            // 
            // lblFileName
            // 
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // SystemUpgrade
            // 
            this.SystemUpgrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.SystemUpgrade.Controls.Add(this.btnLoadUpgrade);
            this.SystemUpgrade.Controls.Add(this.btnUpgrade);
            this.SystemUpgrade.Controls.Add(this.pBarUpgrade);
            resources.ApplyResources(this.SystemUpgrade, "SystemUpgrade");
            this.SystemUpgrade.Name = "SystemUpgrade";
            // 
            // btnLoadUpgrade
            // 
            this.btnLoadUpgrade.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnLoadUpgrade, "btnLoadUpgrade");
            this.btnLoadUpgrade.ForeColor = System.Drawing.Color.White;
            this.btnLoadUpgrade.Name = "btnLoadUpgrade";
            this.btnLoadUpgrade.UseVisualStyleBackColor = true;
            this.btnLoadUpgrade.Click += new System.EventHandler(this.btnLoadUpgrade_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
            this.btnUpgrade.ForeColor = System.Drawing.Color.White;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // pBarUpgrade
            // 
            resources.ApplyResources(this.pBarUpgrade, "pBarUpgrade");
            this.pBarUpgrade.Name = "pBarUpgrade";
            // 
            // linkInteractiveSet
            // 
            resources.ApplyResources(this.linkInteractiveSet, "linkInteractiveSet");
            this.linkInteractiveSet.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.linkInteractiveSet.Name = "linkInteractiveSet";
            this.linkInteractiveSet.TabStop = true;
            this.linkInteractiveSet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInteractiveSet_LinkClicked);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // bwSend
            // 
            this.bwSend.WorkerReportsProgress = true;
            this.bwSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSend_DoWork);
            this.bwSend.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSend_ProgressChanged);
            this.bwSend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSend_RunWorkerCompleted);
            // 
            // bwUpgrade
            // 
            this.bwUpgrade.WorkerReportsProgress = true;
            this.bwUpgrade.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpgrade_DoWork);
            this.bwUpgrade.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwUpgrade_ProgressChanged);
            this.bwUpgrade.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpgrade_RunWorkerCompleted);
            // 
            // plAdvacedSet
            // 
            this.plAdvacedSet.Controls.Add(this.tboxIpValue);
            this.plAdvacedSet.Controls.Add(this.numSkewValue);
            this.plAdvacedSet.Controls.Add(this.btnSend);
            this.plAdvacedSet.Controls.Add(this.btnSearch);
            this.plAdvacedSet.Controls.Add(this.listViewScreen);
            this.plAdvacedSet.Controls.Add(this.tblSet);
            resources.ApplyResources(this.plAdvacedSet, "plAdvacedSet");
            this.plAdvacedSet.Name = "plAdvacedSet";
            // 
            // tboxIpValue
            // 
            resources.ApplyResources(this.tboxIpValue, "tboxIpValue");
            this.tboxIpValue.Name = "tboxIpValue";
            // 
            // numSkewValue
            // 
            resources.ApplyResources(this.numSkewValue, "numSkewValue");
            this.numSkewValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numSkewValue.Name = "numSkewValue";
            this.numSkewValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listViewScreen
            // 
            this.listViewScreen.AllowColumnReorder = true;
            this.listViewScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewScreen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader2});
            this.listViewScreen.DoubleClickActivation = true;
            this.listViewScreen.FullRowSelect = true;
            this.listViewScreen.GridLines = true;
            resources.ApplyResources(this.listViewScreen, "listViewScreen");
            this.listViewScreen.Name = "listViewScreen";
            this.listViewScreen.UseCompatibleStateImageBehavior = false;
            this.listViewScreen.View = System.Windows.Forms.View.Details;
            this.listViewScreen.SubItemClicked += new ListViewEx1.SubItemEventHandler(this.listViewScreen_SubItemClicked);
            this.listViewScreen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewScreen_KeyDown);
            this.listViewScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewScreen_MouseUp);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader6
            // 
            this.columnHeader6.Tag = "columnHeader2";
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader5
            // 
            this.columnHeader5.Tag = "columnHeader1";
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // bwReadMain
            // 
            this.bwReadMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReadMain_DoWork);
            this.bwReadMain.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwReadMain_RunWorkerCompleted);
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.Controls.Add(this.pnlPlayerSet);
            resources.ApplyResources(this.pnlPlayer, "pnlPlayer");
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.pnlPlayer.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // pnlPlayerSet
            // 
            this.pnlPlayerSet.Controls.Add(this.tsbStop);
            this.pnlPlayerSet.Controls.Add(this.btnBack);
            this.pnlPlayerSet.Controls.Add(this.tsbPlay);
            this.pnlPlayerSet.Controls.Add(this.groupBox2);
            this.pnlPlayerSet.Controls.Add(this.pnlList);
            resources.ApplyResources(this.pnlPlayerSet, "pnlPlayerSet");
            this.pnlPlayerSet.Name = "pnlPlayerSet";
            this.pnlPlayerSet.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.pnlPlayerSet.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            this.pnlPlayerSet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            // 
            // tsbStop
            // 
            this.tsbStop.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.tsbStop, "tsbStop");
            this.tsbStop.ForeColor = System.Drawing.Color.White;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.UseVisualStyleBackColor = true;
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            this.tsbStop.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsbStop.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            // 
            // tsbPlay
            // 
            this.tsbPlay.BackgroundImage = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.tsbPlay, "tsbPlay");
            this.tsbPlay.ForeColor = System.Drawing.Color.White;
            this.tsbPlay.Name = "tsbPlay";
            this.tsbPlay.UseVisualStyleBackColor = true;
            this.tsbPlay.Click += new System.EventHandler(this.tsbPlay_Click);
            this.tsbPlay.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsbPlay.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel11);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblLocationX);
            this.panel11.Controls.Add(this.nudPlayerWidth);
            this.panel11.Controls.Add(this.nudPlayerXLocation);
            this.panel11.Controls.Add(this.lblWindowWidth);
            this.panel11.Controls.Add(this.chkDefaultLocation);
            this.panel11.Controls.Add(this.lblWindowHeight);
            this.panel11.Controls.Add(this.lblLocationY);
            this.panel11.Controls.Add(this.nudPlayerYLocation);
            this.panel11.Controls.Add(this.nudPlayerHeight);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.panel11.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.panel11.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            this.panel11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            // 
            // lblLocationX
            // 
            resources.ApplyResources(this.lblLocationX, "lblLocationX");
            this.lblLocationX.ForeColor = System.Drawing.Color.White;
            this.lblLocationX.Name = "lblLocationX";
            // 
            // nudPlayerWidth
            // 
            resources.ApplyResources(this.nudPlayerWidth, "nudPlayerWidth");
            this.nudPlayerWidth.Maximum = new decimal(new int[] {
            19200,
            0,
            0,
            0});
            this.nudPlayerWidth.Minimum = new decimal(new int[] {
            19200,
            0,
            0,
            -2147483648});
            this.nudPlayerWidth.Name = "nudPlayerWidth";
            this.nudPlayerWidth.ValueChanged += new System.EventHandler(this.nudPlayerHeight_ValueChanged);
            this.nudPlayerWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPlayerHeight_KeyDown);
            // 
            // nudPlayerXLocation
            // 
            resources.ApplyResources(this.nudPlayerXLocation, "nudPlayerXLocation");
            this.nudPlayerXLocation.Maximum = new decimal(new int[] {
            19200,
            0,
            0,
            0});
            this.nudPlayerXLocation.Minimum = new decimal(new int[] {
            19200,
            0,
            0,
            -2147483648});
            this.nudPlayerXLocation.Name = "nudPlayerXLocation";
            this.nudPlayerXLocation.ValueChanged += new System.EventHandler(this.nudPlayerHeight_ValueChanged);
            this.nudPlayerXLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPlayerHeight_KeyDown);
            // 
            // lblWindowWidth
            // 
            resources.ApplyResources(this.lblWindowWidth, "lblWindowWidth");
            this.lblWindowWidth.ForeColor = System.Drawing.Color.White;
            this.lblWindowWidth.Name = "lblWindowWidth";
            // 
            // chkDefaultLocation
            // 
            resources.ApplyResources(this.chkDefaultLocation, "chkDefaultLocation");
            this.chkDefaultLocation.Checked = true;
            this.chkDefaultLocation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultLocation.ForeColor = System.Drawing.Color.White;
            this.chkDefaultLocation.Name = "chkDefaultLocation";
            this.chkDefaultLocation.UseVisualStyleBackColor = true;
            this.chkDefaultLocation.CheckedChanged += new System.EventHandler(this.chkDefaultLocation_CheckedChanged);
            this.chkDefaultLocation.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            // 
            // lblWindowHeight
            // 
            resources.ApplyResources(this.lblWindowHeight, "lblWindowHeight");
            this.lblWindowHeight.ForeColor = System.Drawing.Color.White;
            this.lblWindowHeight.Name = "lblWindowHeight";
            // 
            // lblLocationY
            // 
            resources.ApplyResources(this.lblLocationY, "lblLocationY");
            this.lblLocationY.ForeColor = System.Drawing.Color.White;
            this.lblLocationY.Name = "lblLocationY";
            // 
            // nudPlayerYLocation
            // 
            resources.ApplyResources(this.nudPlayerYLocation, "nudPlayerYLocation");
            this.nudPlayerYLocation.Maximum = new decimal(new int[] {
            19200,
            0,
            0,
            0});
            this.nudPlayerYLocation.Minimum = new decimal(new int[] {
            19200,
            0,
            0,
            -2147483648});
            this.nudPlayerYLocation.Name = "nudPlayerYLocation";
            this.nudPlayerYLocation.ValueChanged += new System.EventHandler(this.nudPlayerHeight_ValueChanged);
            this.nudPlayerYLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPlayerHeight_KeyDown);
            // 
            // nudPlayerHeight
            // 
            resources.ApplyResources(this.nudPlayerHeight, "nudPlayerHeight");
            this.nudPlayerHeight.Maximum = new decimal(new int[] {
            19200,
            0,
            0,
            0});
            this.nudPlayerHeight.Minimum = new decimal(new int[] {
            19200,
            0,
            0,
            -2147483648});
            this.nudPlayerHeight.Name = "nudPlayerHeight";
            this.nudPlayerHeight.ValueChanged += new System.EventHandler(this.nudPlayerHeight_ValueChanged);
            this.nudPlayerHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPlayerHeight_KeyDown);
            // 
            // pnlList
            // 
            this.pnlList.BackColor = System.Drawing.Color.Transparent;
            this.pnlList.Controls.Add(this.lvPlayList);
            this.pnlList.Controls.Add(this.toolStrip3);
            resources.ApplyResources(this.pnlList, "pnlList");
            this.pnlList.Name = "pnlList";
            // 
            // lvPlayList
            // 
            this.lvPlayList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.lvPlayList.BorderColor = System.Drawing.Color.Black;
            this.lvPlayList.ColumnModel = this.columnModel1;
            this.lvPlayList.ContextMenuStrip = this.cmsPlayList;
            this.lvPlayList.DataMember = null;
            this.lvPlayList.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.lvPlayList, "lvPlayList");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.lvPlayList.DragDropRenderer = dragDropRenderer1;
            this.lvPlayList.EditStartAction = XPTable.Editors.EditStartAction.SingleClick;
            this.lvPlayList.ForeColor = System.Drawing.Color.White;
            this.lvPlayList.FullRowSelect = true;
            this.lvPlayList.GridLinesContrainedToData = false;
            this.lvPlayList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPlayList.Name = "lvPlayList";
            this.lvPlayList.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lvPlayList.SortedColumnBackColor = System.Drawing.Color.Gray;
            this.lvPlayList.StableSort = false;
            this.lvPlayList.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.lvPlayList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPlayList_MouseDoubleClick);
            this.lvPlayList.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.lvPlayList.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            this.lvPlayList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            // 
            // columnModel1
            // 
            this.columnModel1.Columns.AddRange(new XPTable.Models.Column[] {
            this.colFile,
            this.colPlayTime});
            // 
            // colFile
            // 
            this.colFile.IsTextTrimmed = false;
            resources.ApplyResources(this.colFile, "colFile");
            // 
            // colPlayTime
            // 
            this.colPlayTime.IsTextTrimmed = false;
            resources.ApplyResources(this.colPlayTime, "colPlayTime");
            // 
            // cmsPlayList
            // 
            this.cmsPlayList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            resources.ApplyResources(this.cmsPlayList, "cmsPlayList");
            this.cmsPlayList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPlay,
            this.tsmiStop,
            this.tsmiMoveUp,
            this.tsmiMoveDown,
            this.tsmiRemove,
            this.tsmiClearItems,
            this.tsmiAddFolder,
            this.tsmiAddFile});
            this.cmsPlayList.Name = "cmsPlayList";
            this.cmsPlayList.ShowImageMargin = false;
            // 
            // tsmiPlay
            // 
            this.tsmiPlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiPlay.ForeColor = System.Drawing.Color.White;
            this.tsmiPlay.Name = "tsmiPlay";
            resources.ApplyResources(this.tsmiPlay, "tsmiPlay");
            this.tsmiPlay.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiPlay.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiPlay.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiStop
            // 
            this.tsmiStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiStop.ForeColor = System.Drawing.Color.White;
            this.tsmiStop.Name = "tsmiStop";
            resources.ApplyResources(this.tsmiStop, "tsmiStop");
            this.tsmiStop.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiStop.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiStop.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiMoveUp
            // 
            this.tsmiMoveUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiMoveUp.ForeColor = System.Drawing.Color.White;
            this.tsmiMoveUp.Name = "tsmiMoveUp";
            resources.ApplyResources(this.tsmiMoveUp, "tsmiMoveUp");
            this.tsmiMoveUp.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiMoveUp.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiMoveUp.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiMoveDown
            // 
            this.tsmiMoveDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiMoveDown.ForeColor = System.Drawing.Color.White;
            this.tsmiMoveDown.Name = "tsmiMoveDown";
            resources.ApplyResources(this.tsmiMoveDown, "tsmiMoveDown");
            this.tsmiMoveDown.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiMoveDown.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiMoveDown.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiRemove.ForeColor = System.Drawing.Color.White;
            this.tsmiRemove.Name = "tsmiRemove";
            resources.ApplyResources(this.tsmiRemove, "tsmiRemove");
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiRemove.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiRemove.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiClearItems
            // 
            this.tsmiClearItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiClearItems.ForeColor = System.Drawing.Color.White;
            this.tsmiClearItems.Name = "tsmiClearItems";
            resources.ApplyResources(this.tsmiClearItems, "tsmiClearItems");
            this.tsmiClearItems.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiClearItems.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiClearItems.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiAddFolder
            // 
            this.tsmiAddFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiAddFolder.ForeColor = System.Drawing.Color.White;
            this.tsmiAddFolder.Name = "tsmiAddFolder";
            resources.ApplyResources(this.tsmiAddFolder, "tsmiAddFolder");
            this.tsmiAddFolder.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiAddFolder.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiAddFolder.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiAddFile
            // 
            this.tsmiAddFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiAddFile.ForeColor = System.Drawing.Color.White;
            this.tsmiAddFile.Name = "tsmiAddFile";
            resources.ApplyResources(this.tsmiAddFile, "tsmiAddFile");
            this.tsmiAddFile.Click += new System.EventHandler(this.tsmiPlay_Click);
            this.tsmiAddFile.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiAddFile.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, "toolStrip3");
            this.toolStrip3.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdFile,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripDropDownButton2});
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.toolStrip3.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            this.toolStrip3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            // 
            // tsdFile
            // 
            this.tsdFile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsdFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsdFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsdFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewFile,
            this.tsmiNewDir,
            this.tsmiDeleteFile,
            this.tsmiClear});
            this.tsdFile.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tsdFile, "tsdFile");
            this.tsdFile.Name = "tsdFile";
            // 
            // tsmiNewFile
            // 
            this.tsmiNewFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiNewFile.ForeColor = System.Drawing.Color.White;
            this.tsmiNewFile.Name = "tsmiNewFile";
            resources.ApplyResources(this.tsmiNewFile, "tsmiNewFile");
            this.tsmiNewFile.Click += new System.EventHandler(this.tsmiNewFile_Click);
            this.tsmiNewFile.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiNewFile.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiNewDir
            // 
            this.tsmiNewDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiNewDir.ForeColor = System.Drawing.Color.White;
            this.tsmiNewDir.Name = "tsmiNewDir";
            resources.ApplyResources(this.tsmiNewDir, "tsmiNewDir");
            this.tsmiNewDir.Click += new System.EventHandler(this.tsmiNewFile_Click);
            this.tsmiNewDir.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiNewDir.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiDeleteFile
            // 
            this.tsmiDeleteFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiDeleteFile.ForeColor = System.Drawing.Color.White;
            this.tsmiDeleteFile.Name = "tsmiDeleteFile";
            resources.ApplyResources(this.tsmiDeleteFile, "tsmiDeleteFile");
            this.tsmiDeleteFile.Click += new System.EventHandler(this.tsmiNewFile_Click);
            this.tsmiDeleteFile.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiDeleteFile.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // tsmiClear
            // 
            this.tsmiClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiClear.ForeColor = System.Drawing.Color.White;
            this.tsmiClear.Name = "tsmiClear";
            resources.ApplyResources(this.tsmiClear, "tsmiClear");
            this.tsmiClear.Click += new System.EventHandler(this.tsmiNewFile_Click);
            this.tsmiClear.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.tsmiClear.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.tsbMoveDown_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.tsbMoveUp_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDefault,
            this.tsmiOrder,
            this.tsmiLoop});
            resources.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            // 
            // tsmiDefault
            // 
            this.tsmiDefault.Name = "tsmiDefault";
            resources.ApplyResources(this.tsmiDefault, "tsmiDefault");
            // 
            // tsmiOrder
            // 
            this.tsmiOrder.Name = "tsmiOrder";
            resources.ApplyResources(this.tsmiOrder, "tsmiOrder");
            // 
            // tsmiLoop
            // 
            this.tsmiLoop.Name = "tsmiLoop";
            resources.ApplyResources(this.tsmiLoop, "tsmiLoop");
            // 
            // textColumn2
            // 
            this.textColumn2.IsTextTrimmed = false;
            resources.ApplyResources(this.textColumn2, "textColumn2");
            // 
            // pnlSet
            // 
            this.pnlSet.Controls.Add(this.btnStart);
            this.pnlSet.Controls.Add(this.linkInteractiveSet);
            this.pnlSet.Controls.Add(this.plAdvacedSet);
            this.pnlSet.Controls.Add(this.label5);
            this.pnlSet.Controls.Add(this.comBoxRespondMode);
            resources.ApplyResources(this.pnlSet, "pnlSet");
            this.pnlSet.Name = "pnlSet";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackgroundImage = global::BelreDor.Properties.Resources.sys_button_min;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pnlSet);
            this.Controls.Add(this.pnlPlayer);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmMutiMainInteractive";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMutiMainInteractive_FormClosing);
            this.Load += new System.EventHandler(this.FrmMutiMainInteractive_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMutiMainInteractive_KeyDown);
            this.MouseEnter += new System.EventHandler(this.FrmMutiMainInteractive_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.FrmMutiMainInteractive_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMutiMainInteractive_MouseMove);
            this.Controls.SetChildIndex(this.pnlPlayer, 0);
            this.Controls.SetChildIndex(this.pnlSet, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.tblSet.ResumeLayout(false);
            this.InteractiveSet.ResumeLayout(false);
            this.InteractiveSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSensor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.SensorSet.ResumeLayout(false);
            this.SensorSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFanTem)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChannel)).EndInit();
            this.SystemUpgrade.ResumeLayout(false);
            this.plAdvacedSet.ResumeLayout(false);
            this.plAdvacedSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewValue)).EndInit();
            this.pnlPlayer.ResumeLayout(false);
            this.pnlPlayerSet.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerXLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerYLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlayerHeight)).EndInit();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvPlayList)).EndInit();
            this.cmsPlayList.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.pnlSet.ResumeLayout(false);
            this.pnlSet.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region play controller

        //启动交互播放界面
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Switches to the player view. Creates SetData if needed and saves config.ymids first.
            if (!Directory.Exists(Application.StartupPath + @"\SetData"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\SetData");
            }
            SaveConfigFile();

            // A running box test is ended as in btnBoxTest_Click before the player view opens.
            if (m_bTestBox)//如果处于箱体测试状态，则先停止测试
            {
                StopInteractive();
                if (m_frmTest != null)
                {
                    m_frmTest.interactiveAreaIndex(null);
                }
                m_bTestBox = false;
                if (m_frmTest != null)
                {
                    m_frmTest.Hide();
                }
                btnBoxTest.Text = _resources.GetString("String109");
            }

            // Hides the other window while the player is shown.
            SetVisibleForm(false, null);
            // The panels swap places: the player panel moves to the left and the settings panel to
            // the right.
            pnlSet.Location = new Point(425, 39);
            pnlPlayer.Location = new Point(7, 39);
            // The advanced panel is opened and the form grown to match, as
            // linkInteractiveSet_LinkClicked does.
            if (!plAdvacedSet.Visible)
            {
                plAdvacedSet.Show();
                this.Height += plAdvacedSet.Height;
            }

            //查找已经打开的播放器
            foreach (Form form in Application.OpenForms)
            {
                // An open form named "PlayerForm" is reused before a new one is created, so a
                // player window already open keeps its state.
                if (form.Name == "PlayerForm")
                {
                    playerForm = form as PlayerForm;
                    break;
                }
            }
            // A new player, or one that was hidden, starts in the stopped state; a player that is
            // already visible keeps playing.
            if (playerForm == null)
            {
                playerForm = new PlayerForm(textBoxSSC.Text, m_cMutiMainInteractiveData, ledPoint);
                playerForm.ShowInTaskbar = false;
                playerForm.Show();
                tsbStop_Click(null, null);
            }
            else
            {
                if (!playerForm.Visible)
                {
                    tsbStop_Click(null, null);
                }
                playerForm.Show();
            }

            // Reloads the saved playlist and geometry, pushes them to the player with flag 0, then
            // gives refresh_instance subscribers the SSC text and data.
            LoadConfig();
            PlayerControlDo(0);
            if (refresh_instance != null)
            {
                refresh_instance(textBoxSSC.Text, m_cMutiMainInteractiveData);
            }
        }

        //转到设置界面
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Switches back to the settings view: stops playback, reloads the system cursors,
            // saves the player settings, swaps the panels back, shows the other window and hides
            // the player.
            this.tsbStop_Click(null, null);
            SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDWININICHANGE);
            SaveConfig();
            pnlSet.Location = new Point(7, 39);
            pnlPlayer.Location = new Point(425, 39);
            btnStart.Enabled = true;
            SetVisibleForm(true, null);
            if (playerForm != null)//隐藏播放器
            {
                playerForm.Hide();
            }
            if (listen != null)
            {
                listen(false);//停止监听
            }
        }
        #endregion

        #region mouse effect
        private void FrmMutiMainInteractive_MouseEnter(object sender, EventArgs e)
        {
            // Moving over the form reloads the system cursors, undoing the cursor set by
            // StartInteractive while the pointer is on this window.
            SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        private void FrmMutiMainInteractive_MouseMove(object sender, MouseEventArgs e)
        {
            SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        private void FrmMutiMainInteractive_MouseLeave(object sender, EventArgs e)
        {   
          
        }
        #endregion

        #region

        /// <summary>
        /// 保存UI配置
        /// </summary>
        private void SaveConfig()
        {
            // Writes the player geometry, the item to play and the whole playlist to
            // player.config.
            FlashPlayerParam cParam = new FlashPlayerParam();
            cParam.locationX = (int)nudPlayerXLocation.Value;
            cParam.locationY = (int)nudPlayerYLocation.Value;
            cParam.playerWidth = (int)nudPlayerWidth.Value;
            cParam.playerHeight = (int)nudPlayerHeight.Value;
            // Row 0 is read before the selection check; an empty playlist gives no row.
            Row row = lvPlayList.TableModel.Rows.Count > 0 ? lvPlayList.TableModel.Rows[0] : null;
            if (this.lvPlayList.SelectedItems.Length > 0)
            {
                row = this.lvPlayList.SelectedItems[0];
            }
            else if (row != null)
            {
                // With no selection row 0 is also selected in the table, as in PlayerControlDo.
                this.lvPlayList.TableModel.Selections.SelectCell(0, 0);
            }


            if (row != null)
            {
                cParam.playItem = new FlashInfo
                {
                    fileName = row.Cells[0].Text,
                    filePath = row.Tag.ToString(),
                    playTime = Convert.ToInt32(row.Cells[1].Data.ToString())
                };
            }
            cParam.useDefaultLocation = chkDefaultLocation.Checked;

            cParam.flashList = new List<FlashInfo>();
            foreach (Row r in this.lvPlayList.TableModel.Rows)
            {
                cParam.flashList.Add(new FlashInfo
                {
                    fileName = r.Cells[0].Text,
                    filePath = r.Tag.ToString(),
                    playTime = Convert.ToInt32(r.Cells[1].Data.ToString())
                });
            }

            
           
            // The old file is deleted before writing the new one.
            if (File.Exists(xmlFilePath))
            {
                File.Delete(xmlFilePath);
            }
            cParam.SaveFile(xmlFilePath);
        }

        /// <summary>
        /// 读UI配置
        /// </summary>
        private void LoadConfig()
        {
            // Reads the saved player settings; when ReadFile returns null the boxes fall back to
            // position 0, 0 and size 256 by 256 without default location, and the current rows are
            // kept.
            FlashPlayerParam cParam = new FlashPlayerParam();
            cParam = cParam.ReadFile(xmlFilePath);
            if (cParam != null)
            {
                nudPlayerXLocation.Value = cParam.locationX;
                nudPlayerYLocation.Value = cParam.locationY;
                nudPlayerWidth.Value = cParam.playerWidth;
                nudPlayerHeight.Value = cParam.playerHeight;
                chkDefaultLocation.Checked = cParam.useDefaultLocation;

                // Otherwise the rows are replaced by the saved list. Each numeric assignment above
                // fired ValueChanged and so sent flag 0 to the player.
                lvPlayList.TableModel.Rows.Clear();//清除播放列表原来的内容
                if (cParam.flashList.Count > 0)
                {
                    foreach (FlashInfo fInfo in cParam.flashList)
                    {
                        Row row = new Row();
                        row.Cells.Add(new Cell(fInfo.fileName));
                        row.Cells.Add(new Cell(fInfo.playTime));
                        row.Tag = fInfo.filePath;
                        this.lvPlayList.TableModel.Rows.Add(row);
                    }
                }
            }
            else
            {
                nudPlayerXLocation.Value = 0;
                nudPlayerYLocation.Value = 0;
                nudPlayerWidth.Value = 256;
                nudPlayerHeight.Value = 256;
                chkDefaultLocation.Checked = false;
            }

            // Locks the position boxes when the default location is on; nothing in this method
            // unlocks them.
            if (chkDefaultLocation.Checked)
            {
                nudPlayerXLocation.ReadOnly = true;
                nudPlayerYLocation.ReadOnly = true;
            }

            // An empty playlist is filled from the flash folder beside the executable.
            if (this.lvPlayList.TableModel.Rows.Count == 0)
            {
                string path = Application.StartupPath + @"\flash";
                this.LoadFlashFile(path);
            }
        }
        #endregion
    }
}
