/*
 * Main form for laying out receiving-card windows across four main ports on the plWindow panel.
 * Load reads the language, the communication mode and the protocol version, then restores
 * Device.xml into SPdata and mainPortData. Inite resets the per-port arrays. AddWindow builds each
 * window's parameters through GetUIData and registers them under the current mainPort.
 * GetCloseSpace snaps the selected window to its neighbours, and JudgeError_1 reports the load
 * percentage for each port. WinGroup, mainPortData, inNum and index all have four slots and are
 * indexed by mainPort, so Inite must run before anything uses them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Paway.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using System.ComponentModel;
using System.IO;
using BelreDor.BLL.GUI.FileRead;
using SP.SerialPort;
using BelreDor.DAL.UI.ProtocolPatameter;
using ProtocolPatameter = BelreDor.DAL.UI.ProtocolPatameter;
using System.Threading;
using BelreDor.Language;
using BelreDor.Properties;
using BelreDor.DAL.UI;
using SP;

namespace BelreDor
{
    public partial class FrmContainerC : _360Form, I_WindowInterface, Interface.ICorrection
    {
        /// <summary>
        /// The constructor sets this to -1.
        /// </summary>
        int m_nReduPort { get; set; }//端口冗余
       
        #region 成员变量
        Rectangle MouseRect = Rectangle.Empty;
        private  bool blAddWindow = false;
        /// <summary>
        /// Holds SPdata.m_turnOnOff after load; 0 shows the Open image on pbLock, and any other
        /// value shows Lock1.
        /// </summary>
        private byte changepic;
        /// <summary>
        /// Per-port id for the next window: AddWindow passes it to WinPicture_Child and SetSelect,
        /// then increments it.
        /// </summary>
        private int[] index;
        /// <summary>
        /// Position of the selected window in WinGroup[mainPort], or -1 for none; GetCloseSpace
        /// indexes with it directly, so it must be valid there.
        /// </summary>
        private int inSelectWin = -1;
        private List<WinPicture_Child>[] WinGroup;
        private CMainPortData[] mainPortData;
        
        /// <summary>
        /// Per-port running total of placed modules (Num_X * Num_Y per window), used as
        /// DisPortStart for the next window; a 4 x 3 window adds 12.
        /// </summary>
        private int[] inNum;
        /// <summary>
        /// Current main port, 0 to 3, used as the index into every per-port array.
        /// </summary>
        private int mainPort;
        /// <summary>
        /// Module size for new windows; GetUIData swaps width and height for 90° and 270°.
        /// </summary>
        private int Size_X = 128;
        private int Size_Y = 128;
        private C_CaculateForWindow caculate;
        private ComponentResourceManager _resources;
        private string _setPath = Application.StartupPath + "\\SetData";
        private string _setName = "Device.xml";
        private ProtocolPatameter.CParaLow_Data SPdata;
        private C_MethodUI _Send;
        private BLL.GUI.FileRead.SLanguage _language;
        /// <summary>
        /// Panel scale in percent, where 100 is 1:1; GetCloseSpace divides by it.
        /// </summary>
        int m_nPlWindow_Scale;
        bool m_bAutoBrightness;
        bool m_bAutoLink;
        bool m_CaptureVisible;
        FrmInteractiveDisplaysNew m_frmInteractiveDisplay;
        FrmMutiMainInteractive m_frmMutiMainInteractive;
        Point m_pointOffset;
        bool m_bBrightDarkLine = false;

        #region 亮度数据
        /// <summary>
        /// image11 is also the picture JudgeError_1 shows when a port is over its limit.
        /// </summary>
        Image image0 = Resources._0;
        Image image1 = Resources._10;
        Image image2 = Resources._20;
        Image image3 = Resources._30;
        Image image4 = Resources._40;
        Image image5 = Resources._50;
        Image image6 = Resources._60;
        Image image7 = Resources._701;
        Image image8 = Resources._801;
        Image image9 = Resources._90;
        Image image10 = Resources._100;
        Image image11 = Resources._110;
        #endregion
        CMainPortData m_cMainPortDataCopy = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// ChangeCtrlLanguage runs before InitializeComponent, and Inite runs after it, so the
        /// per-port arrays exist before any handler can use them.
        /// </summary>
        public FrmContainerC()
        {
            m_nPlWindow_Scale = 100;
            _language = new BLL.GUI.FileRead.SLanguage();
            _language.ChangeCtrlLanguage();
            InitializeComponent();//设计器产生的关于控件的设置方法	
            this.SetStyles();
            this.MouseWheel += new MouseEventHandler(Uc_Child_MouseWheel);
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            caculate = new C_CaculateForWindow();
            Inite();

            _Send = new C_MethodUI();
            m_nReduPort = -1;
            m_bAutoBrightness = false;
            m_bAutoLink = true;
            m_CaptureVisible = false;//截屏标记
            m_pointOffset = new Point(0, 0);
            // Subscribes this form to a static event, so that event keeps a reference to the form.
            FrmMutiMainInteractive.SetVisibleForm += new EventHandler(SetVisibleForm);
        }
      
        #region 变量

        BLL.Test.FrmMain _frmMain;

        int My_PassCount = 0;
        bool isVisible = false;
        ShowBox.LightSensor.UI.CAutoLight m_lightData;
        #endregion
        #endregion

        #region 设备链接UI界面
        /// <summary>
        /// 窗体加载，读取配置并初始化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmContainerC_Load(object sender, EventArgs e)
        {
            #region 语言
            string language = BelreDor.Language.LanguageOperate.ReadDefaultLanguage();
            // Any value other than CHS, CHT or JA, null included, selects English.
            if (language == "CHS")
            { this.tsmiChina.Checked = true; }
            else if (language == "CHT")
            { this.tsimiCHT.Checked = true; }
            else if (language == "JA")
            { this.tsmiJapanese.Checked = true; }
            else
            { this.tsmiEnglish.Checked = true; }
            #endregion
            #region 通讯方式
            //初始化通讯方式
            int nCommornication = BelreDor.Language.LanguageOperate.ReadDefaultCommunication();
            // 0 means serial, and any other value means network; CConstant.SPorNet records the
            // same choice as 0 or 1.
            if (nCommornication == 0)
            {
                tsmiSerial.Checked = true;
                CConstant.SPorNet = 0;
                lblSerialTip.Text = _resources.GetString("String97") + "\r\n" +
                _resources.GetString("String92") + ":" + CSPAbstract.SpSetting.PortName;
            }
            else
            {
                tsmiNet.Checked = true;
                CConstant.SPorNet = 1;
                // Each local IP goes on its own line below the String98 text.
                List<string> LocalNetIpList = SP.InternetPort.NetDataLocal.ReadIPs();//获取本地IP地址
                string tiisp = "";
                for (int i = 0; i < LocalNetIpList.Count; i++)
                {
                    tiisp += "\r\nIP:" + LocalNetIpList[i];
                }
                lblSerialTip.Text = _resources.GetString("String98") + tiisp;
            }
            #endregion
            #region 启动动画
            //启动动画
            string AutoStart = BelreDor.BLL.GUI.FileRead.LanguageOperate.ReadDefaultLanguage("AutoStart");
            // The comparison is exact and case-sensitive, so "True" does not enable the startup
            // animation.
            if (AutoStart == "true") { this.tsmiStart.Checked = true; }
            #endregion
            #region 版本切换
            //版本切换
            int Version = BelreDor.Language.LanguageOperate.ReadDefaultVersion();
            // The stored integer is cast without a check; any value other than C5CMdea or C5C
            // falls into the Mdea3 branch.
            CConstant.m_mainType = (CConstant.MainType)Version;
            // Only the C5CMdea branch sets this to 1; it is passed to SPdata.SetVideoInput near
            // the end of Load.
            byte val = 0;
            if (CConstant.m_mainType == CConstant.MainType.C5CMdea)//Mdea协议
            {
                this.Text = Application.ProductName + "(C5C_Mdea)";
                // Mdea uses a fixed 1024 x 600 canvas and disables ports 3 and 4.
                this.numStart_X.Maximum = 1024;
                this.numStart_Y.Maximum = 600;
                this.plWindow.Size = new System.Drawing.Size(1024, 600);
                this.pbPort3.Enabled = false;
                this.pbPort4.Enabled = false;
                this.tsmiC5CDranelia.Checked = true;
                this.tsmiVideoSource.Visible = true;
                val = 1;
            }
            else if (CConstant.m_mainType == CConstant.MainType.C5C)//C5C协议
            {
                this.Text = Application.ProductName + "(C5C)";
                this.numStart_X.Maximum = CConstant.WholeWidth;
                this.numStart_Y.Maximum = CConstant.WholeHight;
                this.plWindow.Size = new System.Drawing.Size(CConstant.WholeWidth, CConstant.WholeHight);
                this.tsmiC5C.Checked = true;
                this.tsmiVideoSource.Visible = false;
            }
            else
            {
                //mdea3 

                this.Text = Application.ProductName + "(Mdea3_C)";
                this.numStart_X.Maximum = CConstant.WholeWidthC5M;
                this.numStart_Y.Maximum = CConstant.WholeHeightMdea3;
                this.plWindow.Size = new System.Drawing.Size(CConstant.WholeWidthC5M, CConstant.WholeHeightMdea3);
                this.tsmiC5CDranelia3.Checked = true;
                this.tsmiVideoSource.Visible = false;
            }
            #endregion
            // If the file is missing or loads as null, a default CParaLow_Data is used and
            // mainPortData keeps the empty ports Inite created in the constructor.
            if (File.Exists(_setPath + "\\" + _setName))
            {
                SPdata = (ProtocolPatameter.CParaLow_Data)CUtilities.LoadFromXml(_setPath + "\\" + _setName, typeof(ProtocolPatameter.CParaLow_Data));
                if (SPdata == null)
                {
                    SPdata = new ProtocolPatameter.CParaLow_Data();
                }
                else
                {
                    SPdata.SetTurnOnOff(true);
                    // Removes the old window controls and resets the per-port state before the
                    // saved ports are applied, so no earlier windows remain.
                    plWindow.Controls.Clear();
                    Inite();
                    mainPortData = SPdata.ScreenPara;
                    // Saved ports are applied only when port 0's m_nSoftVersion matches the
                    // current protocol; data saved under another version is replaced with four
                    // empty ports.
                    if (mainPortData != null && (mainPortData[0].m_nSoftVersion == (int)CConstant.m_mainType))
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
                SPdata = new ProtocolPatameter.CParaLow_Data();
            }
            // While the connection lock is on, adding windows, deleting windows and clearing
            // windows or connections are all disabled.
            CConstant.ScreenConnectLock = SPdata.ScreenConnectLock;
            tsmilock.Checked = SPdata.ScreenConnectLock;
            if (CConstant.ScreenConnectLock)
            {
                this.pbAdd.Enabled = false;
                this.tsmiDeleteWin.Enabled = false;
                this.tsmClearWin.Enabled = false;
                this.tsmClearConnect.Enabled = false;

            }
            changepic = SPdata.m_turnOnOff;
            if (changepic == 0)
            {
                pbLock.Image = Resources.Open;
            }
            else
            {
                pbLock.Image = Resources.Lock1;
            }
            ProductNameSet();
            ConnectedImage();
            m_lightData = LoadData();
            // Auto brightness is turned on only for light sensor modes 1 and 2; it otherwise stays
            // false from the constructor.
            if (m_lightData.mode == 1 || m_lightData.mode == 2)
            {
                m_bAutoBrightness = true;
            }
            RunOrNot();
            tsmiAutoLink.Checked = m_bAutoLink;
            if (CConstant.Manual)
            {
                tsmiAutoConnect.Checked = false;//还原手动连接
            }
            else
            {
                tsmiAutoConnect.Checked = true;
            }
            m_bBrightDarkLine = BelreDor.Language.LanguageOperate.ReadBrightDark();
            tsmiBrightDarkLineStart.Checked = m_bBrightDarkLine;
            // SetVideoInput runs before VideoInput is read; a value other than 0, 1 or 2 leaves
            // every video menu item unchecked.
            SPdata.SetVideoInput(val);//选择Mdea用
            if (SPdata.VideoInput == 0)
            {
                tsmiVideoAuto.Checked = true;
            }
            else if (SPdata.VideoInput == 1)
            {
                tsmiVideoA20.Checked = true;
            }
            else if (SPdata.VideoInput == 2)
            {
                tsmiVideoHdmi.Checked = true;
            }
            powerdata = LoadPowertimeOff();
            JudgeRunPowerManage();
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public void Inite()
        {
            // Rebuilds all per-port state and selects port 0; it does not touch plWindow.Controls,
            // which Load clears before calling it.
            mainPort = 0;
            ChangeImage(mainPort);
            WinGroup = new List<WinPicture_Child>[4];
            for (int i = 0; i < 4; i++)
            {
                WinGroup[i] = new List<WinPicture_Child>();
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
        /// <summary>
        /// 参数携带
        /// </summary>
        /// <param name="p">左上角坐标</param>
        /// <returns></returns>
        public CWIN_Parameter GetUIData(Point p)
        {
            CWIN_Parameter cWin = new CWIN_Parameter();
            // Maps the rotation label to a code from 0 to 3; any other text leaves Rotation as the
            // CWIN_Parameter constructor set it.
            switch (lblRotation.Text)
            {
                case "0°":
                    cWin.Rotation = 0;
                    break;
                case "90°":
                    cWin.Rotation = 1;
                    break;
                case "180°":
                    cWin.Rotation = 2;
                    break;
                case "270°":
                    cWin.Rotation = 3;
                    break;
            }
            // With a rotation of 90° or 270°, a 128 x 64 module is stored as 64 x 128.
            if (cWin.Rotation == 1 || cWin.Rotation == 3)
            {
                cWin.Size_X = Size_Y;
                cWin.Size_Y = Size_X;
            }
            else
            {
                cWin.Size_X = Size_X;
                cWin.Size_Y = Size_Y;
            }
            cWin.strProductName = lblProduct.Text;
            cWin.Num_X = (int)numWidth_number.Value;
            cWin.Num_Y = (int)numHeight_number.Value;
            cWin.Location = p;
            // The new window starts numbering after the modules already on this port; after a 4 x
            // 3 window and a 2 x 2 window this is 16.
            cWin.DisPortStart = inNum[mainPort];
            cWin.MainPort = mainPort;
            return cWin;
        }
        /// <summary>
        /// 清除画板
        /// </summary>
        public void ClearPanel()
        {
            // Paints directly on the panel, so the clear lasts only until the next repaint.
            Graphics graph = plWindow.CreateGraphics();
            graph.Clear(plWindow.BackColor);
        }
        /// <summary>
        /// 添加窗口
        /// </summary>
        /// <param name="location">左边位置</param>
        private void AddWindow(Point location)
        {
            // GetUIData reads inNum before it is increased, so the new window starts at the old
            // total; index is incremented last, so the window and SetSelect share the same id.
            CWIN_Parameter cWin = GetUIData(location);
            WinPicture_Child win = new WinPicture_Child(this, index[mainPort], cWin, mainPortData[mainPort], m_nPlWindow_Scale);
            WinGroup[mainPort].Add(win);
            plWindow.Controls.Add(win);
            mainPortData[mainPort].SetParameter(cWin);
            inNum[mainPort] += cWin.Num_X * cWin.Num_Y;
            SetSelect(index[mainPort], mainPort);
            SetState(location);
            index[mainPort]++;
        }

        /// <summary>
        /// 获取合适间距
        /// </summary>
        /// <returns></returns>
        public Point GetCloseSpace()
        {
            // Compares the selected window with every other window on all four ports and snaps any
            // edge that lies within 10 pixels. In X, the tests are: the selected left edge against
            // the other window's right edge, the selected right edge against its left edge, then
            // left against left, then right against right. The first match for each window wins,
            // and later windows override earlier ones. Y is handled the same way.
            Point SelectP = WinGroup[mainPort][inSelectWin].Location;
            Control SelectWin = WinGroup[mainPort][inSelectWin];
            Point point = new Point(SelectP.X, SelectP.Y);
            for (int j = 0; j < WinGroup.Length; j++)
            {
                foreach (WinPicture_Child item in WinGroup[j])
                {
                    if (item!=SelectWin)
                    {
                        if (Math.Abs((item.Left + item.Size.Width) - SelectP.X) <= 10)
                            point.X = (item.Left + item.Size.Width);
                        else if (Math.Abs(item.Left - (SelectP.X + SelectWin.Size.Width)) <= 10)
                            point.X = item.Left - SelectWin.Size.Width;
                        else if (Math.Abs(item.Left - SelectP.X) <= 10)
                            point.X = item.Left;
                        else if (Math.Abs((item.Left + item.Size.Width) - (SelectP.X + SelectWin.Size.Width)) <= 10)
                            point.X = item.Left + item.Size.Width - SelectWin.Size.Width;

                        if (Math.Abs(item.Top + item.Size.Height - SelectP.Y) <= 10)
                            point.Y = item.Top + item.Size.Height;
                        else if (Math.Abs(item.Top - (SelectP.Y + SelectWin.Size.Height) )<= 10)
                            point.Y = item.Top - SelectWin.Size.Height;
                        else if (Math.Abs(item.Top - SelectP.Y) <= 10)
                            point.Y = item.Top;
                        else if (Math.Abs(item.Top + item.Size.Height - (SelectP.Y + SelectWin.Size.Height) )<= 10)
                            point.Y = item.Top +item.Size.Height- SelectWin.Size.Height;

                    }
                }
            }
            // Negative positions are clamped to 0 before the result leaves panel pixels.
            if (point.X < 0)
                point.X = 0;
            if (point.Y < 0)
                point.Y = 0;
            // Converts panel pixels to unscaled coordinates; an X of 150 at a scale of 50 returns
            // 300.
            return new Point((point.X * 100) / m_nPlWindow_Scale, (point.Y * 100) / m_nPlWindow_Scale);
        }
        #endregion
        #region 计算并WinPicture_Child相对应数据
        /// <summary>
        /// 端口1的进度条数据
        /// </summary>
        public void JudgeError_1()
        {
            // JudgeBeyong checks port 0 against its limit, and SpiltData gives port 0's carrying
            // capacity (LoadRect).
            bool _bNo = true;
            C_MethodUI Method = new C_MethodUI();
            _bNo = Method.JudgeBeyong(mainPortData[0]);
            System.Drawing.Size LoadRect = Method.SpiltData(mainPortData[0]);
            double dNum = 0;//百分比
            int NNum = 0;
            // Within the limit, LoadSize is recomputed for all four ports, and the percentage is
            // LoadRect's area divided by LoadMode's area, truncated. For example, 512 x 256 over
            // 1024 x 512 gives 0.25, shown as 25%.
            if (_bNo)//内存占用没有超出上限
            {
                for (int i = 0; i < 4; i++)
                {
                    mainPortData[i].LoadSize = Method.GetMainPortSize(mainPortData[i]);
                }
                lblMode.Text = mainPortData[0].LoadMode.Width.ToString() + " * "
                               + mainPortData[0].LoadMode.Height.ToString();
                dNum = ((double)(LoadRect.Width * LoadRect.Height))
                       / ((double)(mainPortData[0].LoadMode.Width * mainPortData[0].LoadMode.Height));
                NNum = (int)(dNum * 100);
                lblProgress1.Text = NNum + "%";
                SetPicture(NNum, pbProgress1);
                lblPort1.Visible = false;
            }
            else
            {
                lblProgress1.Text = "Error";//错误
                pbProgress1.Image = this.image11;
                lblPort1.Visible = true;
            }

            // The capacity label is set in both branches, and ports 1 to 3 are checked through
            // JudgeError whatever port 0's result is.
            lblPort1Band.Text = LoadRect.Width.ToString() + " * "
                          + LoadRect.Height.ToString();//带载能力
            for (int i = 1; i < 4; i++)
            {
                JudgeError(i);
            }
        }
        #endregion

    }
}
