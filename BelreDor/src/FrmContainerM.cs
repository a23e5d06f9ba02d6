/*
 * Runs the main screen-layout editor form. At load it reads the saved language, link type,
 * auto-start flag and product type, sizes the preview panel to match, and restores the layout from
 * Device.xml. Placed child windows are kept in four per-port lists (WinGroup), with matching
 * four-slot arrays for port data, unit counters and window indices, all selected by mainPort.
 * AddWindow builds each window from the current UI values, GetCloseSpace snaps a selected window
 * to its neighbours, and JudgeError_1 reports port 1's load. Inite must run before any of these,
 * since it creates the four-slot arrays; the constructor and FrmContainerM_Load both call it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using System.Xml.Serialization;

using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.Language;
using BelreDor.Interface;
using SP.SerialPort;
using SP.InternetPort;
using BelreDor.BLL.GUI.FileRead;
using BelreDor.BLL.Test;
using ShowBox.LightSensor.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Paway.Windows.Forms;
using CSharpWin;



namespace BelreDor
{
    public partial class FrmContainerM : _360Form, I_WindowInterface, ICorrection
    {
        #region 数据

        private bool blAddWindow;
        private byte changepic;
        private byte closepic;
        /// <summary>
        /// Per-port index for the next child window: AddWindow passes index[mainPort] to the new
        /// child and to SetSelect, then increments it.
        /// </summary>
        private int[] index;
        /// <summary>
        /// One list per main port of the child windows placed on plWindow; GetCloseSpace scans all
        /// four lists, not just the current port's.
        /// </summary>
        private List<WinPicture_ChildM>[] WinGroup;
        /// <summary>
        /// Four entries, one per main port. AddWindow records each new window's parameters in the
        /// current port's entry, and JudgeError_1 writes port 0's computed LoadMode into all four.
        /// </summary>
        private CMainPortData[] mainPortData;
        /// <summary>
        /// Running count of units placed per port: each AddWindow adds Num_X * Num_Y (a 4 by 3
        /// window adds 12), and GetUIData hands the current count to the next window as its
        /// DisPortStart.
        /// </summary>
        private int[] inNum;
        /// <summary>
        /// Currently selected main port, 0 to 3; it picks the slot used in WinGroup, mainPortData,
        /// inNum and index.
        /// </summary>
        private int mainPort;
        /// <summary>
        /// Folder under the application's startup path that holds Device.xml and is passed to
        /// LoadData at startup.
        /// </summary>
        private string _setPath = System.Windows.Forms.Application.StartupPath + @"\SetData";
        private string _setName = "Device.xml";
        private C_CaculateForWindow caculate;
        private ComponentResourceManager _resources;
        private CParaLow_Data SPdata = null;
        private C_MethodUI _Send;
        private BLL.GUI.FileRead.SLanguage _language;
        /// <summary>
        /// Position of the selected window within WinGroup[mainPort], or -1 for none; GetCloseSpace
        /// indexes with it directly, so it must point at an existing window when that method runs.
        /// </summary>
        private int inSelectWin = -1;
        private bool m_bAutoBrightness;//自动亮度检测判断
        /// <summary>
        /// Preview scale in percent. GetCloseSpace divides panel coordinates by it to get unscaled
        /// positions, so at 50 a panel X of 200 becomes 400; it must stay non-zero.
        /// </summary>
        private int m_nPlWindow_Scale = 100;//预览窗缩放比例
        private bool m_bAutoLink = true;//自动连接开关
        private int m_nReduPort;//显示 复制端口 
        private CMainPortData m_cMainPortDataCopy;//粘贴数据 缓存变量
        private bool m_isSave = false; //是否已经保存
        private FrmMain _frmMain;
        private CAutoLight m_lightData;
        private int My_PassCount = 0;
        private bool isVisible = false;
        private int Admin_PassCount = 0;

        /// <summary>
        /// Loaded as the last step of FrmContainerM_Load by LoadPowertimeOff, just before
        /// JudgeRunPowerManage is called.
        /// </summary>
        private CPowerTimeOff powerdata;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CSharpWin.NumericUpDownEx numHeight_number;
        private CSharpWin.NumericUpDownEx numWidth_number;
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private CSharpWin.VScrollBarEx vScrollBarEx1;
        private System.Windows.Forms.Panel panel6;
        private CSharpWin.HScrollBarEx hScrollBarEx1;
        private System.Windows.Forms.Panel plWindow;
        private System.Windows.Forms.Panel plParent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.PictureBox pbPort4;
        private System.Windows.Forms.PictureBox pbProgress4;
        private System.Windows.Forms.PictureBox pbPort3;
        private System.Windows.Forms.PictureBox pbPort2;
        private System.Windows.Forms.PictureBox pbPort1;
        private System.Windows.Forms.PictureBox pbProgress2;
        private System.Windows.Forms.PictureBox pbProgress1;
        private System.Windows.Forms.Label lblProgress2;
        private System.Windows.Forms.Label lblProgress4;
        private System.Windows.Forms.Label lblProgress1;
        private System.Windows.Forms.Label lblProgress3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pbAuto;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pbManu;
        private System.Windows.Forms.PictureBox pBoxConnect1;
        private System.Windows.Forms.PictureBox pBoxConnect16;
        private System.Windows.Forms.PictureBox pBoxConnect8;
        private System.Windows.Forms.PictureBox pBoxConnect12;
        private System.Windows.Forms.PictureBox pBoxConnect4;
        private System.Windows.Forms.PictureBox pBoxConnect15;
        private System.Windows.Forms.PictureBox pBoxConnect7;
        private System.Windows.Forms.PictureBox pBoxConnect11;
        private System.Windows.Forms.PictureBox pBoxConnect3;
        private System.Windows.Forms.PictureBox pBoxConnect14;
        private System.Windows.Forms.PictureBox pBoxConnect6;
        private System.Windows.Forms.PictureBox pBoxConnect10;
        private System.Windows.Forms.PictureBox pBoxConnect2;
        private System.Windows.Forms.PictureBox pBoxConnect13;
        private System.Windows.Forms.PictureBox pBoxConnect5;
        private System.Windows.Forms.PictureBox pBoxConnect9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private CSharpWin.NumericUpDownEx numStart_X;
        private CSharpWin.NumericUpDownEx numStart_Y;
        private System.Windows.Forms.PictureBox pbFileOpen;
        private System.Windows.Forms.PictureBox pbUndo;
        private System.Windows.Forms.PictureBox pbUSB;
        private System.Windows.Forms.PictureBox pbBright;
        private System.Windows.Forms.PictureBox pbFlieSave;
        private System.Windows.Forms.PictureBox pbAdd;
        private System.Windows.Forms.Label lblNotifi;
        private System.Windows.Forms.PictureBox pbProgress3;
        private System.Windows.Forms.PictureBox pbLock;
        private System.Windows.Forms.ContextMenuStrip ctmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmClearWin;
        private System.Windows.Forms.ToolStripMenuItem tsmClearConnect;
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.ContextMenuStrip ctmsRotation;
        private System.Windows.Forms.ToolStripMenuItem tsmItem0;
        private System.Windows.Forms.ToolStripMenuItem tsmItem90;
        private System.Windows.Forms.ToolStripMenuItem tsmItem180;
        private System.Windows.Forms.ToolStripMenuItem tsmItem270;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ContextMenuStrip cmsFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ContextMenuStrip cmsFundation;
        private System.Windows.Forms.ToolStripMenuItem tsmiLight;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdata;
        private System.Windows.Forms.ToolStripMenuItem tsmiGamma;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegister;
        private System.Windows.Forms.ToolStripMenuItem tsmiLogo;
        private System.Windows.Forms.ContextMenuStrip cmsTest;
        private System.Windows.Forms.ToolStripMenuItem tsmiTest;
        private System.Windows.Forms.ContextMenuStrip cmsSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiUSB;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChina;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem etsmEDID;
        private System.Windows.Forms.ToolStripMenuItem etsmTestTool;
        private System.Windows.Forms.ToolStripMenuItem etsmFilePackage;
        private System.Windows.Forms.PictureBox pbQuery;
        private System.Windows.Forms.ToolStripMenuItem tsimiCHT;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeVersion;
        private System.Windows.Forms.ToolStripMenuItem tsmiCommunication;
        private System.Windows.Forms.ToolStripMenuItem tsmiSerial;
        private System.Windows.Forms.ToolStripMenuItem tsmiNet;
        private System.Windows.Forms.Label lblSerialTip;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLight;
        private Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem tsmiPassword;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLink;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoConnect;
        private System.Windows.Forms.PictureBox pBoxResize;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblPort1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblPort3;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblPort4;
        private System.Windows.Forms.Label lblPort1Band;
        private System.Windows.Forms.Label lblPort2;
        private System.Windows.Forms.Label lblPort2Band;
        private System.Windows.Forms.Label lblPort3Band;
        private System.Windows.Forms.Label lblPort4Band;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteWin;
        private System.Windows.Forms.ToolStripMenuItem 版本切换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5C;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5CMdea;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5M;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5MMdea;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLightNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpecial;
        private System.Windows.Forms.ToolStripMenuItem tsmiDrawDot;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdataNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoSource;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoAuto;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoA20;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoHdmi;
        private System.Windows.Forms.ToolStripMenuItem tsmiTimingPower;
        private System.ComponentModel.BackgroundWorker bwTimingPower;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiConnectMap;
        private System.Windows.Forms.PictureBox pbMapping;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdvancedSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiMicroReg;
        private System.Windows.Forms.Label lblDisMode;
        private System.Windows.Forms.Label label11;
        private System.ComponentModel.BackgroundWorker bwSendDisPort;
        private System.Windows.Forms.PictureBox pBoxOneButton;
        private System.Windows.Forms.ToolStripMenuItem tsmiExspand;
        private System.Windows.Forms.ToolStripMenuItem tsmiJapanese;
        private System.Windows.Forms.ToolStripMenuItem tsmiARTNETS;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5CMdea3;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5MMdea3;
        private System.Windows.Forms.ContextMenuStrip cmsPort;
        private System.Windows.Forms.ToolStripMenuItem tsmiP1Redu;
        private System.Windows.Forms.ToolStripMenuItem tsmiP2Redu;
        private System.Windows.Forms.ToolStripMenuItem tsmiP3Redu;
        private System.Windows.Forms.ToolStripMenuItem tsmiP4Redu;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiRelieveRedu;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.ToolStripMenuItem tsmilock;
        private System.Windows.Forms.ToolStripMenuItem tsmiZallaRa;
        private Timer PowerTimer;
        #endregion

        /// <summary>
        /// Win32 MoveWindow: sets a window's position and size by handle, and repaints it when
        /// bRepaint is true.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        #region 显示大小
        /// <summary>
        /// Base width and height of one unit. GetUIData copies them into each new window's
        /// parameters and swaps them for 90° and 270° rotation.
        /// </summary>
        private int Size_X = 128;
        private int Size_Y = 128;
        #endregion

        #region 长度宽度
        /// <summary>
        /// The language call runs before InitializeComponent, so whatever it changes is in place
        /// when the controls are created. Inite then builds the per-port arrays so they exist
        /// before Load, and m_nReduPort starts at -1. _resources is the source of the localized
        /// strings such as String97 used for the serial or network tip.
        /// </summary>
        public FrmContainerM()
        {
            _language = new BLL.GUI.FileRead.SLanguage();
            _language.ChangeCtrlLanguage();
            InitializeComponent();
            base.SetStyles();
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(Uc_Child_MouseWheel);
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            caculate = new C_CaculateForWindow();
            Inite();
            _Send = new C_MethodUI();
            m_nReduPort = -1;
        }

        #endregion

        #region   载入
        /// <summary>
        /// Restores saved state in a fixed order. Menu checks and CConstant values are set first.
        /// The product type then fixes the preview size and limits before any layout is applied.
        /// Device.xml is loaded next, or defaults are created, and the lock, brightness, video
        /// input and power settings are read from it. SPdata is non-null after the file step, which
        /// GetUIData depends on later.
        /// </summary>
        private void FrmContainerM_Load(object sender, EventArgs e)
        {

            // Only CHS, CHT and JA select their own menu item; any other value, including an
            // unknown code, checks English.
            string lg = BelreDor.Language.LanguageOperate.ReadDefaultLanguage();
            if (lg == "CHS")
            {
                this.tsmiChina.Checked = true;
            }
            else if (lg == "CHT")
            {
                this.tsimiCHT.Checked = true;
            }
            else if (lg == "JA")
            {
                this.tsmiJapanese.Checked = true;
            }
            else
            {
                this.tsmiEnglish.Checked = true;
            }

            // 0 selects the serial port and any other value selects the network. CConstant.SPorNet
            // is set again from the saved data further down, and that later value is the one that
            // stays.
            int nN = BelreDor.Language.LanguageOperate.ReadDefaultCommunication();
            if (nN == 0)//串口
            {
                tsmiSerial.Checked = true;
                CConstant.SPorNet = 0;
                lblSerialTip.Text = _resources.GetString("String97") + "\r\n" 
                    + _resources.GetString("String92") + ":" + CSPAbstract.SpSetting.PortName;
                
            }
            else//网口
            {
                tsmiNet.Checked = true;
                CConstant.SPorNet = 1;
                // Each stored IP goes on its own line prefixed "IP:"; with an empty list the tip
                // shows only the heading string.
                List<String> strIPs = NetDataLocal.ReadIPs();
                string strIp = "";
                for (int i = 0; i < strIPs.Count; i++)
                {
                    strIp = strIp + "\r\n" + "IP:" + strIPs[i];
                }
                lblSerialTip.Text = _resources.GetString("String98") + strIp; 
            }

            // 开机自动启动
            string lgauto = BelreDor.BLL.GUI.FileRead.LanguageOperate.ReadDefaultLanguage("AutoStart");
            // Only the exact lowercase text "true" checks the auto-start item.
            if (lgauto == "true")
            {
                tsmiStart.Checked = true;
            }
                
            // The stored number is cast straight to MainType. It decides the window title, the
            // maximum start coordinates, the preview panel size and which menu items are shown.
            int n = BelreDor.Language.LanguageOperate.ReadDefaultVersion();//1为C5M
            CConstant.m_mainType = (CConstant.MainType)n;

            // Stays 0 except for the T10 Mdea type, which sets it to 1; it is passed to
            // SetVideoInput near the end of Load.
            byte nSource = 0;

            // T10 Mdea uses a fixed 1024 by 600 work area, disables the port 3 and port 4 buttons,
            // and is the only type that shows the video source menu.
            if (CConstant.m_mainType == CConstant.MainType.EnumDea_T10_MDEA)
            {
                this.Text = Application.ProductName + "(C5M_Mdea)";
                numStart_X.Maximum = new decimal(1024);
                numStart_Y.Maximum = new decimal(600);
                plWindow.Size = new Size(1024, 600);//准备工作区大小            
                pbPort3.Enabled = false;
                pbPort4.Enabled = false;
                tsmiC5MMdea.Checked = true;
                nSource = 1;
                this.tsmiVideoSource.Visible = true;
            }
            else if (CConstant.m_mainType == CConstant.MainType.EnumDea_C5M)
            {
                this.Text = Application.ProductName + "(C5M)";
                numStart_X.Maximum = CConstant.WholeWidth;
                numStart_Y.Maximum = CConstant.WholeHight;
                plWindow.Size = new Size(CConstant.WholeWidth, CConstant.WholeHight);//准备工作区大小 
                tsmiC5M.Checked = true;
                this.tsmiVideoSource.Visible = false;
            }
            else
            {
                this.Text = Application.ProductName + "(Mdea3_M)";
                numStart_X.Maximum = CConstant.WholeWidthC5M;//预览窗实际宽度
                numStart_Y.Maximum = CConstant.WholeHeightMdea3;//预览窗实际高度
                plWindow.Size = new Size(CConstant.WholeWidthC5M, CConstant.WholeHeightMdea3);//准备工作区大小 
                tsmiC5MMdea3.Checked = true;
                this.tsmiVideoSource.Visible = false;
            }
            

            if (File.Exists(_setPath + @"\" + _setName))
            {
                // A null result from the XML load falls back to fresh defaults, and in that case
                // none of the saved layout is applied.
                SPdata = (CParaLow_Data)BelreDor.BLL.GUI.CUtilities.LoadFromXml(_setPath + @"\" + _setName, typeof(CParaLow_Data));

                if (SPdata == null)
                {
                    SPdata = new CParaLow_Data();
                }
                else
                {
                    // The Zallara flag is copied to CConstant and also decides whether its menu
                    // item is visible.
                    CConstant.Zallara = SPdata.Zallara;

                    tsmiZallaRa.Visible = CConstant.Zallara;

                    // Called before m_turnOnOff is read into changepic further down.
                    SPdata.SetTurnOnOff(true);

                    // The panel's controls are removed and Inite rebuilds empty per-port arrays
                    // before the saved data is applied. Inite itself does not remove controls, so
                    // no child window from an earlier layout is left on the panel.
                    plWindow.Controls.Clear();

                    Inite();
                    mainPortData = SPdata.ScreenPara;
                    // Saved port data is applied only when it exists and port 0's m_nSoftVersion
                    // equals the current product type. Otherwise four fresh entries replace it, so
                    // a layout saved under another product type is dropped.
                    if (mainPortData != null && mainPortData[0].m_nSoftVersion == (int)CConstant.m_mainType )
                    {
                        DataApply(mainPortData);
                    }
                    else
                    {
                        mainPortData = new CMainPortData[4];

                        for (int i = 0; i < 4; i++)
                        {
                            mainPortData[i] = new CMainPortData();
                        }
                    }
                }
            }
            else
            {
                SPdata = new CParaLow_Data();
            }

            //是否锁定
            CConstant.ScreenConnectLock = SPdata.ScreenConnectLock;
            this.tsmilock.Checked = SPdata.ScreenConnectLock;
            if (CConstant.ScreenConnectLock)
            {
                this.pbAdd.Enabled = false;
                this.tsmiDeleteWin.Enabled = false;
                this.tsmClearWin.Enabled = false;
                this.tsmClearConnect.Enabled = false;
                this.tsmiExspand.Enabled = false;
            }

            changepic = SPdata.m_turnOnOff;
            CConstant.SPorNet = SPdata.SPorNET;
            // A value of 0 shows the open image; any other value shows the lock image.
            if (changepic == 0)
            {
                this.pbLock.Image = Properties.Resources.Open;
            }
            else
            {
                this.pbLock.Image = Properties.Resources.Lock1;
            }

            ProductNameSet();
            ConnectedImage();

            m_lightData = LoadData(_setPath);
            // Modes 1 and 2 turn on automatic brightness before RunOrNot runs. Load never sets the
            // flag back to false, so it keeps its default otherwise.
            if ((m_lightData.mode == 1) || (m_lightData.mode == 2))
            {
                this.m_bAutoBrightness = true;
            }
            RunOrNot();//自动亮度 开关
            this.tsmiAutoLink.Checked = m_bAutoLink;
            // Auto-connect is checked on every start, whatever was saved.
            this.tsmiAutoConnect.Checked = true; // 自动连接
            // 默认显示
            SPdata.SetVideoInput(nSource);
            // Video input 0, 1 and 2 check Auto, A20 and HDMI; any other value leaves all three
            // unchecked.
            if (SPdata.VideoInput == 0)
            {
                this.tsmiVideoAuto.Checked = true;
            }
            else if (SPdata.VideoInput == 1)
            {
                this.tsmiVideoA20.Checked = true;
            }
            else if (SPdata.VideoInput == 2)
            {
                this.tsmiVideoHdmi.Checked = true;
            }

            CConstant.m_nDisMaxPort = SPdata.m_nDisPortNum;

            this.powerdata = LoadPowertimeOff();
            JudgeRunPowerManage();
        }

        /// <summary>
        /// Resets to port 0 and updates its image. It then replaces every per-port structure with
        /// four empty window lists, four new port data objects, zeroed unit counters and indices,
        /// and no selection. Old lists are dropped without removing their controls from plWindow,
        /// so a caller that needs an empty panel must clear it, as Load does.
        /// </summary>
        public void Inite()
        {
            this.mainPort = 0;
            ChangeImage(this.mainPort);
            WinGroup = new List<WinPicture_ChildM>[4];
            for (int i = 0; i < 4; i++)
            {
                WinGroup[i] = new List<WinPicture_ChildM>();
            }
            mainPortData = new CMainPortData[4];
            for (int i = 0; i < 4; i++)
            {
                mainPortData[i] = new CMainPortData();
            }

            inNum = new int[4];
            inSelectWin = -1;
            index = new int[4];
        }

        #endregion

        #region

        /// <summary>
        /// Builds the parameters for a new window from the current UI state. The rotation label
        /// maps "0°", "90°", "180°" and "270°" to 0 to 3, and any other text leaves Rotation at the
        /// value the new object starts with. For 90° and 270° width and height swap: with Size_X
        /// 128 and Size_Y 64, a 90° window gets 64 by 128. The unit counts are the numeric boxes
        /// truncated to int. The display-port mode is copied from SPdata's selected entry, so
        /// SPdata must already be loaded.
        /// </summary>
        public CWIN_Parameter GetUIData(Point p)
        {
            CWIN_Parameter winData = new CWIN_Parameter();

            switch (lblRotation.Text)
            {
                case "0°":
                    winData.Rotation = 0;
                    break;
                case "90°":
                    winData.Rotation = 1;
                    break;
                case "180°":
                    winData.Rotation = 2;
                    break;
                case "270°":
                    winData.Rotation = 3;
                    break;
            }

            if (winData.Rotation == 1 || winData.Rotation == 3)
            {
                winData.Size_X = this.Size_Y;
                winData.Size_Y = this.Size_X;
            }
            else
            {
                winData.Size_X = this.Size_X;
                winData.Size_Y = this.Size_Y;
            }
            winData.Num_X = (int)numWidth_number.Value;
            winData.Num_Y = (int)numHeight_number.Value;

            winData.Location = p;
            // The new window's first display port is the number of units already placed on this
            // port. For example, after a 4 by 2 window it starts at 8.
            winData.DisPortStart = inNum[mainPort];
            winData.MainPort = this.mainPort;
            winData.strProductName = this.lblProduct.Text;

            winData.T10DisMode = SPdata.SelectIndex;
            winData.m_cDisPortMode.copyMode( SPdata.portMode[SPdata.SelectIndex]);

            return winData;
        }

        #endregion

        /// <summary>
        /// Fills the panel's client area with its BackColor through a temporary Graphics. The fill
        /// is not stored, so the panel's next normal repaint replaces it.
        /// </summary>
        public void ClearPanel()
        {
            Graphics g = plWindow.CreateGraphics();
            g.Clear(plWindow.BackColor);
        }

        /// <summary>
        /// The steps run in this order: build parameters, create the child with the current index,
        /// add it to both the port list and the panel, record the parameters on the port data,
        /// advance inNum, then select and update state. The index is incremented last, so SetSelect
        /// sees the new window's own index. Tracing it, the first 4 by 2 window on port 0 gets
        /// index 0 and DisPortStart 0, leaving inNum at 8 and index at 1.
        /// </summary>
        private void AddWindow(Point location)
        {
            CWIN_Parameter winData = GetUIData(location);

            //设置属性区
            WinPicture_ChildM child = new WinPicture_ChildM(this, index[mainPort], winData ,
                mainPortData[mainPort] ,m_nPlWindow_Scale);

            WinGroup[mainPort].Add(child);
            plWindow.Controls.Add(child);

            mainPortData[mainPort].SetParameter(winData);

            inNum[mainPort] += winData.Num_X * winData.Num_Y;
            SetSelect(index[mainPort], mainPort);

            SetState(location);

            JudgeT10ModeNew();

            index[mainPort]++;
        }

        #region  选择框停靠
        /// <summary>
        /// Snaps the selected window to any other window, on any port, whose edge lies within 10
        /// pixels. For each axis four pairings are tried in order: leading edge to the other's
        /// trailing edge, trailing to leading, leading to leading, and trailing to trailing. The
        /// first match per neighbour is used. Each neighbour is tested against the original
        /// position p1, not the adjusted p, so the last matching neighbour in the scan sets the
        /// result.
        /// </summary>
        public Point GetCloseSpace()
        {
            Point p1 = WinGroup[this.mainPort][this.inSelectWin].Location;
            System.Windows.Forms.Control current = WinGroup[this.mainPort][this.inSelectWin] as System.Windows.Forms.Control;
            Point p = new Point(p1.X, p1.Y);
            for (int j = 0; j < WinGroup.Length; j++)
            {
                foreach (WinPicture_ChildM con in WinGroup[j])
                {
                    if (con != current)
                    {
                        //X轴方向吸附
                        if (Math.Abs(con.Left + con.Size.Width - p1.X) <= 10)
                        {
                            p.X = con.Left + con.Size.Width;
                        }
                        else if (Math.Abs(con.Left - (p1.X + current.Size.Width)) <= 10)
                        {
                            p.X = con.Left - current.Size.Width;
                        }
                        else if (Math.Abs(con.Left - p1.X) <= 10)
                        {
                            p.X = con.Left;
                        }
                        else if (Math.Abs(con.Left + con.Size.Width - (p1.X + current.Size.Width)) <= 10)
                        {
                            p.X = con.Left + con.Size.Width - current.Size.Width;
                        }

                        //Y轴方向吸附
                        if (Math.Abs(con.Top + con.Size.Height - p1.Y) <= 10)
                        {
                            p.Y = con.Top + con.Size.Height;
                        }
                        else if (Math.Abs(con.Top - (p1.Y + current.Size.Height)) <= 10)
                        {
                            p.Y = con.Top - current.Size.Height;
                        }

                        else if (Math.Abs(con.Top - p1.Y) <= 10)
                        {
                            p.Y = con.Top;
                        }
                        else if (Math.Abs(con.Top + con.Size.Height - (p1.Y + current.Size.Height)) <= 10)
                        {
                            p.Y = con.Top + con.Size.Height - current.Size.Height;
                        }
                    }
                }
            }

            // Negative results are clamped to 0 so the window stays inside the top-left edge of
            // the panel.
            if (p.X < 0)
            {
                p.X = 0;
            }

            if (p.Y < 0)
            {
                p.Y = 0;
            }

            // Converts the scaled panel position back to unscaled coordinates with integer
            // division. At scale 200 a panel X of 301 gives 150.
            return new Point(p.X * 100 / m_nPlWindow_Scale, p.Y * 100 / m_nPlWindow_Scale);
        }
        #endregion


        #region  错误处理
        /// <summary>
        /// Checks port 1 (array slot 0) and updates its labels and image, then runs JudgeError for
        /// ports 2 to 4 and finally JudgeT10Mode. The band label always shows the size SpiltData
        /// returns, whether the check passed or failed.
        /// </summary>
        public void JudgeError_1()//主端口1报错
        {
            #region 判断主端口1
            bool readValue = _Send.JudgeBeyong(mainPortData[0]);

            Size total = _Send.SpiltData(mainPortData[0]);

            if (readValue == true)
            {
                // On success the load size computed from port 0 is written into all four port
                // entries, so every port shares the same LoadMode.
                for (int i = 0; i < 4; i++)
                {
                    mainPortData[i].LoadMode = _Send.GetMainPortSize(mainPortData[0]);
                }
                lblMode.Text = mainPortData[0].LoadMode.Width.ToString() + " * " + mainPortData[0].LoadMode.Height.ToString();


                // The load is the used area divided by the LoadMode area, truncated to a whole
                // percent. For example, 1920 by 540 against 1920 by 1080 is 0.5, shown as 50%.
                double d_percent = (double)(total.Width * total.Height) / (double)(mainPortData[0].LoadMode.Width * mainPortData[0].LoadMode.Height);
                int n_percent = (int)(d_percent * 100);
                this.lblProgress1.Text = n_percent + "%";

                SetPicture(n_percent, this.pbProgress1);

                this.lblPort1.Visible = false;
            }
            else
            {
                // On failure the text shows "Error" instead of a percentage, image11 replaces the
                // progress image, and the port warning label is shown.
                this.lblProgress1.Text = "Error";
                this.pbProgress1.Image = this.image11;
                this.lblPort1.Visible = true;
            }
            lblPort1Band.Text = total.Width.ToString() + " * " + total.Height.ToString();
            #endregion

            #region 判断主端口2 3 4
            for (int i = 1; i < 4; i++)
            {
                JudgeError(i);
            }
            #endregion

            JudgeT10Mode();
        }

        /// <summary>
        /// Progress images read from resources once per form instance. image11 is the one
        /// JudgeError_1 shows when the port check fails.
        /// </summary>
        private Image image0 = Properties.Resources._0;
        private Image image1 = Properties.Resources._10;
        private Image image2 = Properties.Resources._20;
        private Image image3 = Properties.Resources._30;
        private Image image4 = Properties.Resources._40;
        private Image image5 = Properties.Resources._50;
        private Image image6 = Properties.Resources._60;
        private Image image7 = Properties.Resources._701;
        private Image image8 = Properties.Resources._801;
        private Image image9 = Properties.Resources._90;
        private Image image10 = Properties.Resources._100;
        private Image image11 = Properties.Resources._110;




        #endregion
    }
}
