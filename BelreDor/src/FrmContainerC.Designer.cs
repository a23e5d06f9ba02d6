namespace BelreDor
{
    partial class FrmContainerC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContainerC));
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFunction = new System.Windows.Forms.Label();
            this.lblTest = new System.Windows.Forms.Label();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRotation = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblSerialTip = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblNotifi = new System.Windows.Forms.Label();
            this.pbAdd = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pbManu = new System.Windows.Forms.PictureBox();
            this.pBoxConnect16 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect8 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect12 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect4 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect15 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect7 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect11 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect3 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect14 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect6 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect10 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect2 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect13 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect5 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect9 = new System.Windows.Forms.PictureBox();
            this.pBoxConnect1 = new System.Windows.Forms.PictureBox();
            this.pbAuto = new System.Windows.Forms.PictureBox();
            this.lblProgress2 = new System.Windows.Forms.Label();
            this.lblProgress4 = new System.Windows.Forms.Label();
            this.lblProgress1 = new System.Windows.Forms.Label();
            this.lblProgress3 = new System.Windows.Forms.Label();
            this.pbPort4 = new System.Windows.Forms.PictureBox();
            this.pbProgress4 = new System.Windows.Forms.PictureBox();
            this.pbPort3 = new System.Windows.Forms.PictureBox();
            this.pbPort2 = new System.Windows.Forms.PictureBox();
            this.pbPort1 = new System.Windows.Forms.PictureBox();
            this.pbProgress3 = new System.Windows.Forms.PictureBox();
            this.pbProgress2 = new System.Windows.Forms.PictureBox();
            this.pbProgress1 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numStart_X = new CSharpWin.NumericUpDownEx();
           
            this.numWidth_number = new CSharpWin.NumericUpDownEx();

            this.numStart_Y = new CSharpWin.NumericUpDownEx();
            
            this.numHeight_number = new CSharpWin.NumericUpDownEx();
          
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.pBpostion = new System.Windows.Forms.PictureBox();
            this.pBoxResize = new System.Windows.Forms.PictureBox();
            this.pbQuery = new System.Windows.Forms.PictureBox();
            this.pbLock = new System.Windows.Forms.PictureBox();
            this.pbUndo = new System.Windows.Forms.PictureBox();
            this.pbUSB = new System.Windows.Forms.PictureBox();
            this.pbBright = new System.Windows.Forms.PictureBox();
            this.pbFlieSave = new System.Windows.Forms.PictureBox();
            this.pbFileOpen = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.vScrollBarEx1 = new CSharpWin.VScrollBarEx();
            this.panel6 = new System.Windows.Forms.Panel();
  
            this.plWindow = new System.Windows.Forms.Panel();
       
            this.ctmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteWin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearWin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmilock = new System.Windows.Forms.ToolStripMenuItem();
            this.plParent = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblPort3 = new System.Windows.Forms.Label();
            this.lblPort4 = new System.Windows.Forms.Label();
            this.lblPort2 = new System.Windows.Forms.Label();
            this.lblPort1 = new System.Windows.Forms.Label();
            this.lblPort4Band = new System.Windows.Forms.Label();
            this.lblPort3Band = new System.Windows.Forms.Label();
            this.lblPort2Band = new System.Windows.Forms.Label();
            this.lblPort1Band = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblSend = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.ctmsRotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem270 = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cmsFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsFundation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoLight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoLightNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdata = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdataNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGamma = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmEDID = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmTestTool = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmFilePackage = new System.Windows.Forms.ToolStripMenuItem();
            this.avrubdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            
            this.tsmiInteractiveDisplays = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResponder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpecial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDrawDot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightDarkSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightDarkLineStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBrightDarkLinePar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoSource = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoA20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoHdmi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTimingPower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConnectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiARTNETS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVcsAdvancedSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTest = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSetting = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChina = new System.Windows.Forms.ToolStripMenuItem();
            this.tsimiCHT = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiJapanese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiVersionChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5C = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5CDranelia = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5M = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5MDranelia = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5CDranelia3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5MDranelia3 = new System.Windows.Forms.ToolStripMenuItem();
            this.hScrollBarEx1 = new CSharpWin.HScrollBarEx();
            this.cmsReduSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.p1ReduPort = new System.Windows.Forms.ToolStripMenuItem();
            this.p2ReduPort = new System.Windows.Forms.ToolStripMenuItem();
            this.p3ReduPort = new System.Windows.Forms.ToolStripMenuItem();
            this.p4ReduPort = new System.Windows.Forms.ToolStripMenuItem();
            this.relieveRedu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRedu = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerRedu = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwTimingPower = new System.ComponentModel.BackgroundWorker();
            this.PowerTimer = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress1)).BeginInit();
           
            ((System.ComponentModel.ISupportInitialize)(this.numStart_X)).BeginInit();
           
            ((System.ComponentModel.ISupportInitialize)(this.numWidth_number)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.numStart_Y)).BeginInit();
           
            ((System.ComponentModel.ISupportInitialize)(this.numHeight_number)).BeginInit();
        
          
            this.panel1.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBpostion)).BeginInit();
           
            ((System.ComponentModel.ISupportInitialize)(this.pBoxResize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUSB)).BeginInit();
          
            ((System.ComponentModel.ISupportInitialize)(this.pbBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlieSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFileOpen)).BeginInit();
            this.panel5.SuspendLayout();
            this.ctmsMenu.SuspendLayout();
            this.plParent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel19.SuspendLayout();
            this.ctmsRotation.SuspendLayout();
            this.cmsFile.SuspendLayout();
            this.cmsFundation.SuspendLayout();
            this.cmsTest.SuspendLayout();
            this.cmsSetting.SuspendLayout();
            this.cmsReduSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.BackColor = System.Drawing.Color.Transparent;
            this.lblFile.Name = "lblFile";
            this.lblFile.Tag = "0";
            this.lblFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseDown);
            this.lblFile.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblFile.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseUp);
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            this.lblFunction.BackColor = System.Drawing.Color.Transparent;
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Tag = "1";
            this.lblFunction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseDown);
            this.lblFunction.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblFunction.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblFunction.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseUp);
            // 
            // lblTest
            // 
            resources.ApplyResources(this.lblTest, "lblTest");
            this.lblTest.BackColor = System.Drawing.Color.Transparent;
            this.lblTest.Name = "lblTest";
            this.lblTest.Tag = "2";
            this.lblTest.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseDown);
            this.lblTest.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblTest.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblTest.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseUp);
            // 
            // lblSetting
            // 
            resources.ApplyResources(this.lblSetting, "lblSetting");
            this.lblSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Tag = "3";
            this.lblSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseDown);
            this.lblSetting.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblSetting.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblSetting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseUp);
            // 
            // lblAbout
            // 
            resources.ApplyResources(this.lblAbout, "lblAbout");
            this.lblAbout.BackColor = System.Drawing.Color.Transparent;
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Tag = "4";
            this.lblAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseDown);
            this.lblAbout.MouseEnter += new System.EventHandler(this.lblFile_MouseEnter);
            this.lblAbout.MouseLeave += new System.EventHandler(this.lblFile_MouseLeave);
            this.lblAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblFile_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
      
            // 
            // lblRotation
            // 
            this.lblRotation.BackColor = System.Drawing.Color.FromArgb(0, 214, 255);
            this.lblRotation.Image = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRotation_MouseDown);
            this.lblRotation.MouseEnter += new System.EventHandler(this.lblRotation_MouseEnter);
            this.lblRotation.MouseLeave += new System.EventHandler(this.lblSend_MouseEnter);

            lblProduct.BackColor = System.Drawing.Color.FromArgb(0, 214, 255);

            lblProduct.Image = global::BelreDor.Properties.Resources._121;
           
            resources.ApplyResources(this.lblProduct, "lblProduct");

            this.lblProduct.Name = "lblProduct";


            this.lblProduct.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblProduct_MouseDown);
            this.lblProduct.MouseEnter += new System.EventHandler(this.lblProduct_MouseEnter);
            this.lblProduct.MouseLeave += new System.EventHandler(this.lblProduct_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel12);

            this.panel2.Controls.Add(this.panel11);

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";


            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::BelreDor.Properties.Resources.LeftButtom;
            this.panel12.Controls.Add(this.lblSerialTip);
         
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
         

            // 
            // lblSerialTip
            // 
            resources.ApplyResources(this.lblSerialTip, "lblSerialTip");
        
            this.lblSerialTip.Name = "lblSerialTip";


            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::BelreDor.Properties.Resources.LeftMeun;
            this.panel11.Controls.Add(this.lblNotifi);
            this.panel11.Controls.Add(this.pbAdd);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Controls.Add(this.label17);
            this.panel11.Controls.Add(this.label16);
            this.panel11.Controls.Add(this.pbManu);

            this.panel11.Controls.Add(this.pBoxConnect16);
            this.panel11.Controls.Add(this.pBoxConnect8);
            this.panel11.Controls.Add(this.pBoxConnect12);
            this.panel11.Controls.Add(this.pBoxConnect4);
            this.panel11.Controls.Add(this.pBoxConnect15);
            this.panel11.Controls.Add(this.pBoxConnect7);
            this.panel11.Controls.Add(this.pBoxConnect11);
            this.panel11.Controls.Add(this.pBoxConnect3);
            this.panel11.Controls.Add(this.pBoxConnect14);
            this.panel11.Controls.Add(this.pBoxConnect6);
            this.panel11.Controls.Add(this.pBoxConnect10);
            this.panel11.Controls.Add(this.pBoxConnect2);
            this.panel11.Controls.Add(this.pBoxConnect13);
            this.panel11.Controls.Add(this.pBoxConnect5);
            this.panel11.Controls.Add(this.pBoxConnect9);
            this.panel11.Controls.Add(this.pBoxConnect1);
            this.panel11.Controls.Add(this.pbAuto);
            this.panel11.Controls.Add(this.lblProgress2);
            this.panel11.Controls.Add(this.lblProgress4);
            this.panel11.Controls.Add(this.lblProgress1);
            this.panel11.Controls.Add(this.lblProgress3);
            this.panel11.Controls.Add(this.pbPort4);
            this.panel11.Controls.Add(this.pbProgress4);
            this.panel11.Controls.Add(this.pbPort3);
            this.panel11.Controls.Add(this.pbPort2);
            this.panel11.Controls.Add(this.pbPort1);
            this.panel11.Controls.Add(this.pbProgress3);
            this.panel11.Controls.Add(this.pbProgress2);
            this.panel11.Controls.Add(this.pbProgress1);
            this.panel11.Controls.Add(this.lblProduct);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.label20);
            this.panel11.Controls.Add(this.label8);
            this.panel11.Controls.Add(this.lblRotation);
            this.panel11.Controls.Add(this.label19);
            this.panel11.Controls.Add(this.label9);
            this.panel11.Controls.Add(this.label7);
            this.panel11.Controls.Add(this.numStart_X);
            this.panel11.Controls.Add(this.numWidth_number);

            this.panel11.Controls.Add(this.label3);
            this.panel11.Controls.Add(this.label2);
            this.panel11.Controls.Add(this.numStart_Y);

            this.panel11.Controls.Add(this.label6);
            this.panel11.Controls.Add(this.numHeight_number);
            this.panel11.Controls.Add(this.label4);
            this.panel11.Controls.Add(this.label5);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";


            // 
            // lblNotifi
            // 
            this.lblNotifi.BackColor = System.Drawing.Color.FromArgb(21, 65, 102);
            this.lblNotifi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          
            resources.ApplyResources(this.lblNotifi, "lblNotifi");
          
            this.lblNotifi.Name = "lblNotifi";
        
            // 
            // pbAdd
            // 
            this.pbAdd.Image = global::BelreDor.Properties.Resources.Add1;
         
            resources.ApplyResources(this.pbAdd, "pbAdd");
         
            this.pbAdd.Name = "pbAdd";
            this.pbAdd.TabStop = false;
            this.pbAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbAdd_MouseDown);
            this.pbAdd.MouseEnter += new System.EventHandler(this.pbAdd_MouseEnter);
            this.pbAdd.MouseLeave += new System.EventHandler(this.pbAdd_MouseLeave);
         
       
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
           
            this.label18.Name = "label18";
           
        
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
          
            this.label17.Name = "label17";
          
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
         
            this.label16.Name = "label16";
         
            // 
            // pbManu
            // 
           
            this.pbManu.Image = global::BelreDor.Properties.Resources._0021;
           
            resources.ApplyResources(this.pbManu, "pbManu");
        
            this.pbManu.Name = "pbManu";
            this.pbManu.TabStop = false;
            this.pbManu.Click += new System.EventHandler(this.pbManu_Click);
            // 
            // pBoxConnect16
            // 
            this.pBoxConnect16.Image = global::BelreDor.Properties.Resources.Z8;
         
            resources.ApplyResources(this.pBoxConnect16, "pBoxConnect16");
         
            this.pBoxConnect16.Name = "pBoxConnect16";
            this.pBoxConnect16.TabStop = false;
            this.pBoxConnect16.Tag = "15";
            this.pBoxConnect16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect16.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect16.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect8
            // 
            this.pBoxConnect8.Image = global::BelreDor.Properties.Resources.S8;
         
            resources.ApplyResources(this.pBoxConnect8, "pBoxConnect8");
         
            this.pBoxConnect8.Name = "pBoxConnect8";
            this.pBoxConnect8.TabStop = false;
            this.pBoxConnect8.Tag = "7";
            this.pBoxConnect8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect8.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect8.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect12
            // 
            this.pBoxConnect12.Image = global::BelreDor.Properties.Resources.Z4;
         
            resources.ApplyResources(this.pBoxConnect12, "pBoxConnect12");
         
            this.pBoxConnect12.Name = "pBoxConnect12";
            this.pBoxConnect12.TabStop = false;
            this.pBoxConnect12.Tag = "11";
            this.pBoxConnect12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect12.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect12.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect4
            // 
            this.pBoxConnect4.Image = global::BelreDor.Properties.Resources.S4;
            resources.ApplyResources(this.pBoxConnect4, "pBoxConnect4");
      
            this.pBoxConnect4.Name = "pBoxConnect4";
            this.pBoxConnect4.TabStop = false;
            this.pBoxConnect4.Tag = "3";
            this.pBoxConnect4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect4.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect4.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect15
            // 
            this.pBoxConnect15.Image = global::BelreDor.Properties.Resources.Z7;
            resources.ApplyResources(this.pBoxConnect15, "pBoxConnect15");
       
            this.pBoxConnect15.Name = "pBoxConnect15";
            this.pBoxConnect15.TabStop = false;
            this.pBoxConnect15.Tag = "14";
            this.pBoxConnect15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect15.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect15.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect7
            // 
            this.pBoxConnect7.Image = global::BelreDor.Properties.Resources.S7;
          
            resources.ApplyResources(this.pBoxConnect7, "pBoxConnect7");
         
            this.pBoxConnect7.Name = "pBoxConnect7";
            this.pBoxConnect7.TabStop = false;
            this.pBoxConnect7.Tag = "6";
            this.pBoxConnect7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect7.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect7.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect11
            // 
            this.pBoxConnect11.Image = global::BelreDor.Properties.Resources.Z3;
          
            resources.ApplyResources(this.pBoxConnect11, "pBoxConnect11");
          
            this.pBoxConnect11.Name = "pBoxConnect11";
            this.pBoxConnect11.TabStop = false;
            this.pBoxConnect11.Tag = "10";
            this.pBoxConnect11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect11.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect11.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect3
            // 
            this.pBoxConnect3.Image = global::BelreDor.Properties.Resources.S3;
       
            resources.ApplyResources(this.pBoxConnect3, "pBoxConnect3");
      
            this.pBoxConnect3.Name = "pBoxConnect3";
            this.pBoxConnect3.TabStop = false;
            this.pBoxConnect3.Tag = "2";
            this.pBoxConnect3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect3.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect3.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect14
            // 
            this.pBoxConnect14.Image = global::BelreDor.Properties.Resources.Z6;
            resources.ApplyResources(this.pBoxConnect14, "pBoxConnect14");

            this.pBoxConnect14.Name = "pBoxConnect14";
            this.pBoxConnect14.TabStop = false;
            this.pBoxConnect14.Tag = "13";
            this.pBoxConnect14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect14.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect14.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect6
            // 
            this.pBoxConnect6.Image = global::BelreDor.Properties.Resources.S6;
            resources.ApplyResources(this.pBoxConnect6, "pBoxConnect6");
          
            this.pBoxConnect6.Name = "pBoxConnect6";
            this.pBoxConnect6.TabStop = false;
            this.pBoxConnect6.Tag = "5";
            this.pBoxConnect6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect6.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect6.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect10
            // 
            this.pBoxConnect10.Image = global::BelreDor.Properties.Resources.Z2;
            resources.ApplyResources(this.pBoxConnect10, "pBoxConnect10");

            this.pBoxConnect10.Name = "pBoxConnect10";
            this.pBoxConnect10.TabStop = false;
            this.pBoxConnect10.Tag = "9";
            this.pBoxConnect10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect10.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect10.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect2
            // 
            this.pBoxConnect2.Image = global::BelreDor.Properties.Resources.S2;
         
            resources.ApplyResources(this.pBoxConnect2, "pBoxConnect2");
         
            this.pBoxConnect2.Name = "pBoxConnect2";
            this.pBoxConnect2.TabStop = false;
            this.pBoxConnect2.Tag = "1";
            this.pBoxConnect2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect2.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect2.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect13
            // 
            this.pBoxConnect13.Image = global::BelreDor.Properties.Resources.Z5;
         
            resources.ApplyResources(this.pBoxConnect13, "pBoxConnect13");
         
            this.pBoxConnect13.Name = "pBoxConnect13";
            this.pBoxConnect13.TabStop = false;
            this.pBoxConnect13.Tag = "12";
            this.pBoxConnect13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect13.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect13.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect5
            // 
            this.pBoxConnect5.Image = global::BelreDor.Properties.Resources.S5;
          
            resources.ApplyResources(this.pBoxConnect5, "pBoxConnect5");
         
            this.pBoxConnect5.Name = "pBoxConnect5";
            this.pBoxConnect5.TabStop = false;
            this.pBoxConnect5.Tag = "4";
            this.pBoxConnect5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect5.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect5.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect9
            // 
            this.pBoxConnect9.Image = global::BelreDor.Properties.Resources.Z1;
          
            resources.ApplyResources(this.pBoxConnect9, "pBoxConnect9");
         
            this.pBoxConnect9.Name = "pBoxConnect9";
            this.pBoxConnect9.TabStop = false;
            this.pBoxConnect9.Tag = "8";
            this.pBoxConnect9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect9.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect9.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pBoxConnect1
            // 
            this.pBoxConnect1.Image = global::BelreDor.Properties.Resources.S1;
            resources.ApplyResources(this.pBoxConnect1, "pBoxConnect1");

            this.pBoxConnect1.Name = "pBoxConnect1";
            this.pBoxConnect1.TabStop = false;
            this.pBoxConnect1.Tag = "0";
            this.pBoxConnect1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxConnect_MouseDown);
            this.pBoxConnect1.MouseEnter += new System.EventHandler(this.pBoxConnect_MouseEnter);
            this.pBoxConnect1.MouseLeave += new System.EventHandler(this.pBoxConnect_MouseLeave);
            // 
            // pbAuto
            // 
            this.pbAuto.Image = global::BelreDor.Properties.Resources._003;
           
            resources.ApplyResources(this.pbAuto, "pbAuto");
           
            this.pbAuto.Name = "pbAuto";
            this.pbAuto.TabStop = false;
            this.pbAuto.Click += new System.EventHandler(this.pbAuto_Click);
            // 
            // lblProgress2
            // 
            resources.ApplyResources(this.lblProgress2, "lblProgress2");

            this.lblProgress2.Name = "lblProgress2";

            // 
            // lblProgress4
            // 
            resources.ApplyResources(this.lblProgress4, "lblProgress4");
           
            this.lblProgress4.Name = "lblProgress4";

            // 
            // lblProgress1
            // 
            resources.ApplyResources(this.lblProgress1, "lblProgress1");
         
            this.lblProgress1.Name = "lblProgress1";
     
            // 
            // lblProgress3
            // 
            resources.ApplyResources(this.lblProgress3, "lblProgress3");
            
            this.lblProgress3.Name = "lblProgress3";

            // 
            // pbPort4
            // 
            this.pbPort4.Image = global::BelreDor.Properties.Resources.p41;
          
            resources.ApplyResources(this.pbPort4, "pbPort4");
          
            this.pbPort4.Name = "pbPort4";
            this.pbPort4.TabStop = false;
            this.pbPort4.Tag = "3";
            this.pbPort4.Click += new System.EventHandler(this.pbPort1_Click);
            // 
            // pbProgress4
            // 
            this.pbProgress4.Image = global::BelreDor.Properties.Resources._0;
           
            resources.ApplyResources(this.pbProgress4, "pbProgress4");
          
            this.pbProgress4.Name = "pbProgress4";
            this.pbProgress4.TabStop = false;
            // 
            // pbPort3
            // 
            this.pbPort3.Image = global::BelreDor.Properties.Resources.p31;
          
            resources.ApplyResources(this.pbPort3, "pbPort3");
          
            this.pbPort3.Name = "pbPort3";
            this.pbPort3.TabStop = false;
            this.pbPort3.Tag = "2";
            this.pbPort3.Click += new System.EventHandler(this.pbPort1_Click);
            // 
            // pbPort2
            // 
            this.pbPort2.BackColor = System.Drawing.Color.Transparent;
            this.pbPort2.Image = global::BelreDor.Properties.Resources.p21;
           
            resources.ApplyResources(this.pbPort2, "pbPort2");
          
            this.pbPort2.Name = "pbPort2";
            this.pbPort2.TabStop = false;
            this.pbPort2.Tag = "1";
            this.pbPort2.Click += new System.EventHandler(this.pbPort1_Click);
            // 
            // pbPort1
            // 
            this.pbPort1.BackColor = System.Drawing.Color.Transparent;
            this.pbPort1.Image = global::BelreDor.Properties.Resources.p12;
           
            resources.ApplyResources(this.pbPort1, "pbPort1");
          
            this.pbPort1.Name = "pbPort1";
            this.pbPort1.TabStop = false;
            this.pbPort1.Tag = "0";
            this.pbPort1.Click += new System.EventHandler(this.pbPort1_Click);
            // 
            // pbProgress3
            // 
            this.pbProgress3.Image = global::BelreDor.Properties.Resources._0;
       
            resources.ApplyResources(this.pbProgress3, "pbProgress3");
         
            this.pbProgress3.Name = "pbProgress3";
            this.pbProgress3.TabStop = false;
            // 
            // pbProgress2
            // 
            this.pbProgress2.Image = global::BelreDor.Properties.Resources._0;
           
            resources.ApplyResources(this.pbProgress2, "pbProgress2");
          
            this.pbProgress2.Name = "pbProgress2";
            this.pbProgress2.TabStop = false;
            // 
            // pbProgress1
            // 
            this.pbProgress1.Image = global::BelreDor.Properties.Resources._0;
         
            resources.ApplyResources(this.pbProgress1, "pbProgress1");
          
            this.pbProgress1.Name = "pbProgress1";
            this.pbProgress1.TabStop = false;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
          
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Name = "label20";

            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
          
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Name = "label19";


            // 
            // numStart_X
            // 
            this.numStart_X.ArrowColor = System.Drawing.Color.White;
            this.numStart_X.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.numStart_X.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.numStart_X.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            this.numStart_X.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numStart_X, "numStart_X");
            this.numStart_X.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
        
            this.numStart_X.Name = "numStart_X";
            this.numStart_X.ValueChanged += new System.EventHandler(this.numStart_X_ValueChanged);
            // 
            // numWidth_number
            // 
            this.numWidth_number.ArrowColor = System.Drawing.Color.White;
            this.numWidth_number.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.numWidth_number.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.numWidth_number.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            resources.ApplyResources(this.numWidth_number, "numWidth_number");
            this.numWidth_number.ForeColor = System.Drawing.Color.White;
            this.numWidth_number.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
          
            this.numWidth_number.Name = "numWidth_number";
            this.numWidth_number.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numStart_Y
            // 
            this.numStart_Y.ArrowColor = System.Drawing.Color.White;
            this.numStart_Y.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.numStart_Y.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.numStart_Y.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            this.numStart_Y.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.numStart_Y, "numStart_Y");
            this.numStart_Y.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
           
            this.numStart_Y.Name = "numStart_Y";
            this.numStart_Y.ValueChanged += new System.EventHandler(this.numStart_X_ValueChanged);
            
            // 
            // numHeight_number
            // 
            this.numHeight_number.ArrowColor = System.Drawing.Color.White;
            this.numHeight_number.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.numHeight_number.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.numHeight_number.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            resources.ApplyResources(this.numHeight_number, "numHeight_number");
            this.numHeight_number.ForeColor = System.Drawing.Color.White;
            this.numHeight_number.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      
            this.numHeight_number.Name = "numHeight_number";
            this.numHeight_number.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});


            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel15);

            this.panel1.Controls.Add(this.panel16);
            this.panel1.Controls.Add(this.panel14);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";


            // 
            // panel15
            // 
            this.panel15.BackgroundImage = global::BelreDor.Properties.Resources.RightCenter;
            
                resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
               
  
            // 
            // panel16
            // 
            this.panel16.BackgroundImage = global::BelreDor.Properties.Resources.RightButtom;
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
           

           
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = global::BelreDor.Properties.Resources.RightMeun;
            this.panel14.Controls.Add(this.pBpostion);

            this.panel14.Controls.Add(this.pBoxResize);

            this.panel14.Controls.Add(this.pbQuery);
            this.panel14.Controls.Add(this.pbLock);
            this.panel14.Controls.Add(this.pbUndo);
            this.panel14.Controls.Add(this.pbUSB);

            this.panel14.Controls.Add(this.pbBright);
            this.panel14.Controls.Add(this.pbFlieSave);
            this.panel14.Controls.Add(this.pbFileOpen);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
         

            // 
            // pBpostion
            // 
           
            this.pBpostion.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pBpostion.Image = global::BelreDor.Properties.Resources.Position;
          

            resources.ApplyResources(this.pBpostion, "pBpostion");
         
            this.pBpostion.Name = "pBpostion";
            this.pBpostion.TabStop = false;

            this.pBpostion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBpostion_MouseUp);


            // 
            // pBoxResize
            // 
            this.pBoxResize.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pBoxResize.Image = global::BelreDor.Properties.Resources.resize;

            resources.ApplyResources(this.pBoxResize, "pBoxResize");

            this.pBoxResize.Name = "pBoxResize";
            this.pBoxResize.TabStop = false;
            this.pBoxResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxResize_MouseDown);
            this.pBoxResize.MouseEnter += new System.EventHandler(this.pBoxResize_MouseEnter);
            this.pBoxResize.MouseLeave += new System.EventHandler(this.pBoxResize_MouseLeave);

            this.pBoxResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxResize_MouseUp);

            // 
            // pbQuery
            // 
            this.pbQuery.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pbQuery.Image = global::BelreDor.Properties.Resources.query;
          
            resources.ApplyResources(this.pbQuery, "pbQuery");
          
            this.pbQuery.Name = "pbQuery";
            this.pbQuery.TabStop = false;
            this.pbQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbQuery_MouseDown);
            this.pbQuery.MouseEnter += new System.EventHandler(this.pbQuery_MouseEnter);
            this.pbQuery.MouseLeave += new System.EventHandler(this.pbQuery_MouseLeave);
            this.pbQuery.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbQuery_MouseUp);
            // 
            // pbLock
            // 
            this.pbLock.Image = global::BelreDor.Properties.Resources.Lock2;
        
            resources.ApplyResources(this.pbLock, "pbLock");
         
            this.pbLock.Name = "pbLock";
            this.pbLock.TabStop = false;
            this.pbLock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbLock_MouseDown);
            this.pbLock.MouseEnter += new System.EventHandler(this.pbLock_MouseEnter);
            this.pbLock.MouseLeave += new System.EventHandler(this.pbLock_MouseLeave);
            // 
            // pbUndo
            // 
            this.pbUndo.Image = global::BelreDor.Properties.Resources.Undo1;
           
            resources.ApplyResources(this.pbUndo, "pbUndo");
           
            this.pbUndo.Name = "pbUndo";
            this.pbUndo.TabStop = false;
            this.pbUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbUndo_MouseDown);
            this.pbUndo.MouseEnter += new System.EventHandler(this.pbUndo_MouseEnter);
            this.pbUndo.MouseLeave += new System.EventHandler(this.pbUndo_MouseLeave);
            // 
            // pbUSB
            // 
            this.pbUSB.Image = global::BelreDor.Properties.Resources.USB;
         
            resources.ApplyResources(this.pbUSB, "pbUSB");
         
            this.pbUSB.Name = "pbUSB";
            this.pbUSB.TabStop = false;
            this.pbUSB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbUSB_MouseDown);
            this.pbUSB.MouseEnter += new System.EventHandler(this.pbUSB_MouseEnter);
            this.pbUSB.MouseLeave += new System.EventHandler(this.pbUSB_MouseLeave);
            // 
            // pbBright
            // 
            this.pbBright.Image = global::BelreDor.Properties.Resources.Bright;

            resources.ApplyResources(this.pbBright, "pbBright");

            this.pbBright.Name = "pbBright";
            this.pbBright.TabStop = false;
            this.pbBright.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbBright_MouseDown);
            this.pbBright.MouseEnter += new System.EventHandler(this.pbBright_MouseEnter);
            this.pbBright.MouseLeave += new System.EventHandler(this.pbBright_MouseLeave);
            // 
            // pbFlieSave
            // 
            this.pbFlieSave.Image = global::BelreDor.Properties.Resources.Save;
          
            resources.ApplyResources(this.pbFlieSave, "pbFlieSave");
           
            this.pbFlieSave.Name = "pbFlieSave";
            this.pbFlieSave.TabStop = false;
            this.pbFlieSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbFlieSave_MouseDown);
            this.pbFlieSave.MouseEnter += new System.EventHandler(this.pbFlieSave_MouseEnter);
            this.pbFlieSave.MouseLeave += new System.EventHandler(this.pbFlieSave_MouseLeave);
            // 
            // pbFileOpen
            // 
            this.pbFileOpen.Image = global::BelreDor.Properties.Resources.File;
         
            resources.ApplyResources(this.pbFileOpen, "pbFileOpen");
            
            this.pbFileOpen.Name = "pbFileOpen";
            this.pbFileOpen.TabStop = false;
            this.pbFileOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbFileOpen_MouseDown);
            this.pbFileOpen.MouseEnter += new System.EventHandler(this.pbFileOpen_MouseEnter);
            this.pbFileOpen.MouseLeave += new System.EventHandler(this.pbFileOpen_MouseLeave);
         
       
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.vScrollBarEx1);

            this.panel5.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
          
            // 
            // vScrollBarEx1
            // 
            resources.ApplyResources(this.vScrollBarEx1, "vScrollBarEx1");
           
            this.vScrollBarEx1.Name = "vScrollBarEx1";
            this.vScrollBarEx1.ValueChanged += new System.EventHandler(this.vScrollBarEx1_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(21, 65, 102);
            resources.ApplyResources(this.panel6, "panel6");
          
            this.panel6.Name = "panel6";


            // 
            // plWindow
            // 
            this.plWindow.BackColor = System.Drawing.Color.FromArgb(21, 65, 102);
            this.plWindow.ContextMenuStrip = this.ctmsMenu;
          
            resources.ApplyResources(this.plWindow, "plWindow");
           
            this.plWindow.Name = "plWindow";
          
            this.plWindow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plWindow_MouseDown);
            this.plWindow.MouseLeave += new System.EventHandler(this.plWindow_MouseLeave);
            this.plWindow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plWindow_MouseMove);
            this.plWindow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.plWindow_MouseUp);
            // 
            // ctmsMenu
            // 
           
            this.ctmsMenu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ctmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteWin,
            this.tsmClearWin,
            this.tsmClearConnect,
            this.tsmiAutoConnect,
            this.tsmiAutoLink,
            this.tsmilock});
            this.ctmsMenu.Name = "ctmsMenu";
            this.ctmsMenu.ShowCheckMargin = true;
            this.ctmsMenu.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsMenu, "ctmsMenu");
            this.ctmsMenu.VisibleChanged += new System.EventHandler(this.ctmsMenu_VisibleChanged);
            // 
            // tsmiDeleteWin
            // 
            this.tsmiDeleteWin.Name = "tsmiDeleteWin";
            resources.ApplyResources(this.tsmiDeleteWin, "tsmiDeleteWin");
           
            this.tsmiDeleteWin.Click += new System.EventHandler(this.tsmiDeleteWin_Click);
            // 
            // tsmClearWin
            // 
            this.tsmClearWin.Name = "tsmClearWin";
            resources.ApplyResources(this.tsmClearWin, "tsmClearWin");
          
            this.tsmClearWin.Click += new System.EventHandler(this.tsmClearWin_Click);
            // 
            // tsmClearConnect
            // 
            this.tsmClearConnect.Name = "tsmClearConnect";
            resources.ApplyResources(this.tsmClearConnect, "tsmClearConnect");
            
            this.tsmClearConnect.Click += new System.EventHandler(this.tsmClearConnect_Click);
            // 
            // tsmiAutoConnect
            // 
            this.tsmiAutoConnect.Name = "tsmiAutoConnect";
            resources.ApplyResources(this.tsmiAutoConnect, "tsmiAutoConnect");
         
            this.tsmiAutoConnect.Click += new System.EventHandler(this.tsmiAutoConnect_Click);
            // 
            // tsmiAutoLink
            // 
            this.tsmiAutoLink.Name = "tsmiAutoLink";
            resources.ApplyResources(this.tsmiAutoLink, "tsmiAutoLink");
          
            this.tsmiAutoLink.Click += new System.EventHandler(this.tsmiAutoLink_Click);
            // 
            // tsmilock
            // 
            this.tsmilock.Name = "tsmilock";
            resources.ApplyResources(this.tsmilock, "tsmilock");
           
            this.tsmilock.Click += new System.EventHandler(this.tsmilock_Click);
            // 
            // plParent
            // 
            this.plParent.BackColor = System.Drawing.Color.FromArgb(21, 65, 102);
            this.plParent.Controls.Add(this.plWindow);
      
            resources.ApplyResources(this.plParent, "plParent");
       
            this.plParent.Name = "plParent";


            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel10);

            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.panel8);
        
            resources.ApplyResources(this.panel3, "panel3");
            
                this.panel3.Name = "panel3";
              
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::BelreDor.Properties.Resources.ButtomCenter;
   
            resources.ApplyResources(this.panel10, "panel10");
           
            this.panel10.Name = "panel10";

            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::BelreDor.Properties.Resources.ButtomRight;
         
            resources.ApplyResources(this.panel9, "panel9");
           
            this.panel9.Name = "panel9";
        
           
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::BelreDor.Properties.Resources.Buttomleft;
           
            resources.ApplyResources(this.panel8, "panel8");
        
            this.panel8.Name = "panel8";
           

            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::BelreDor.Properties.Resources.TopLine;
           
            resources.ApplyResources(this.panel13, "panel13");
           
            this.panel13.Name = "panel13";
          

            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.panel19);
            this.panel17.Controls.Add(this.panel18);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";


            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.label23);
            this.panel19.Controls.Add(this.label24);
            this.panel19.Controls.Add(this.label21);
            this.panel19.Controls.Add(this.label22);
            this.panel19.Controls.Add(this.lblPort3);
            this.panel19.Controls.Add(this.lblPort4);
            this.panel19.Controls.Add(this.lblPort2);
            this.panel19.Controls.Add(this.lblPort1);
            this.panel19.Controls.Add(this.lblPort4Band);
            this.panel19.Controls.Add(this.lblPort3Band);
            this.panel19.Controls.Add(this.lblPort2Band);
            this.panel19.Controls.Add(this.lblPort1Band);
            this.panel19.Controls.Add(this.lblMode);
            this.panel19.Controls.Add(this.label15);
            this.panel19.Controls.Add(this.label14);
        
            this.panel19.Controls.Add(this.lblSend);

            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";

            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";

            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";

            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";

            // 
            // lblPort3
            // 
            this.lblPort3.ForeColor = System.Drawing.Color.Red;

            resources.ApplyResources(this.lblPort3, "lblPort3");
           
            this.lblPort3.Name = "lblPort3";

            // 
            // lblPort4
            // 
            this.lblPort4.ForeColor = System.Drawing.Color.Red;

            resources.ApplyResources(this.lblPort4, "lblPort4");
           
            this.lblPort4.Name = "lblPort4";

            // 
            // lblPort2
            // 
            this.lblPort2.ForeColor = System.Drawing.Color.Red;
           
            resources.ApplyResources(this.lblPort2, "lblPort2");
         
            this.lblPort2.Name = "lblPort2";

            // 
            // lblPort1
            // 
            this.lblPort1.ForeColor = System.Drawing.Color.Red;

            resources.ApplyResources(this.lblPort1, "lblPort1");

            this.lblPort1.Name = "lblPort1";

            // 
            // lblPort4Band
            // 
            resources.ApplyResources(this.lblPort4Band, "lblPort4Band");
            this.lblPort4Band.Name = "lblPort4Band";

            // 
            // lblPort3Band
            // 
            resources.ApplyResources(this.lblPort3Band, "lblPort3Band");
            this.lblPort3Band.Name = "lblPort3Band";

            // 
            // lblPort2Band
            // 
            resources.ApplyResources(this.lblPort2Band, "lblPort2Band");
            this.lblPort2Band.Name = "lblPort2Band";

            // 
            // lblPort1Band
            // 
            resources.ApplyResources(this.lblPort1Band, "lblPort1Band");
            this.lblPort1Band.Name = "lblPort1Band";

            // 
            // lblMode
            // 
            resources.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";

            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";

            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.White;
       
            resources.ApplyResources(this.label14, "label14");
          
            this.label14.Name = "label14";

            // 
            // lblSend
            // 
            resources.ApplyResources(this.lblSend, "lblSend");
           
            this.lblSend.Image = global::BelreDor.Properties.Resources.fasong1;
         
            this.lblSend.Name = "lblSend";
            this.lblSend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSend_MouseDown);
            this.lblSend.MouseEnter += new System.EventHandler(this.lblSend_MouseEnter);
            this.lblSend.MouseLeave += new System.EventHandler(this.lblSend_MouseLeave);
            this.lblSend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSend_MouseUp);

            // 
            // panel18
            // 
            this.panel18.BackgroundImage = global::BelreDor.Properties.Resources.RightLine;
            
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";

            // 
            // ctmsRotation
            // 
            this.ctmsRotation.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ctmsRotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItem0,
            this.tsmItem90,
            this.tsmItem180,
            this.tsmItem270});
            this.ctmsRotation.Name = "ctmsRotation";
            this.ctmsRotation.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsRotation, "ctmsRotation");
          
            // 
            // tsmItem0
            // 
            this.tsmItem0.Name = "tsmItem0";
            resources.ApplyResources(this.tsmItem0, "tsmItem0");
       
            this.tsmItem0.Tag = "0";
            this.tsmItem0.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem90
            // 
            this.tsmItem90.Name = "tsmItem90";
            resources.ApplyResources(this.tsmItem90, "tsmItem90");
        
            this.tsmItem90.Tag = "1";
            this.tsmItem90.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem180
            // 
            this.tsmItem180.Name = "tsmItem180";
            resources.ApplyResources(this.tsmItem180, "tsmItem180");
       
            this.tsmItem180.Tag = "2";
            this.tsmItem180.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem270
            // 
            this.tsmItem270.Name = "tsmItem270";
            resources.ApplyResources(this.tsmItem270, "tsmItem270");
      
            this.tsmItem270.Tag = "3";
            this.tsmItem270.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // cmsFile
            // 
            this.cmsFile.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cmsFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiExit});
            this.cmsFile.Name = "cmsFile";
            resources.ApplyResources(this.cmsFile, "cmsFile");
       
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Image = global::BelreDor.Properties.Resources.cmsOpenFile;
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
      
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Image = global::BelreDor.Properties.Resources.cmsSaveFile;
         
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
        
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Image = global::BelreDor.Properties.Resources.cmsExit;
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
       
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // cmsFundation
            // 
            this.cmsFundation.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cmsFundation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLight,
            this.tsmiAutoLight,
            this.tsmiAutoLightNew,
            this.tsmiUpdata,
            this.tsmiUpdataNew,
            this.tsmiCheckPoint,
            this.tsmiGamma,
            this.tsmiRegister,
            this.tsmiLogo,
            this.etsmEDID,
            this.etsmTestTool,
            this.etsmFilePackage,
            this.avrubdMenuItem,
            this.tsmiInteractiveDisplays,
            this.tsmiPassword,
            this.tsmiResponder,
            this.tsmiSpecial,
            this.tsmiDrawDot,
            this.tsmiBrightDarkSet,
            this.tsmiVideoSource,
            this.tsmiTimingPower,
            this.tsmiConnectMap,
            this.tsmiARTNETS,
            this.tsmiVcsAdvancedSetting});
            this.cmsFundation.Name = "cmsFoundation";
            resources.ApplyResources(this.cmsFundation, "cmsFundation");
            // 
            // tsmiLight
            // 
            this.tsmiLight.Image = global::BelreDor.Properties.Resources.cmsLight;
            this.tsmiLight.Name = "tsmiLight";
            resources.ApplyResources(this.tsmiLight, "tsmiLight");
     
            this.tsmiLight.Click += new System.EventHandler(this.tsmiLight_Click);
            // 
            // tsmiAutoLight
            // 
            this.tsmiAutoLight.Image = global::BelreDor.Properties.Resources._86;
            this.tsmiAutoLight.Name = "tsmiAutoLight";
            resources.ApplyResources(this.tsmiAutoLight, "tsmiAutoLight");
  
            this.tsmiAutoLight.Click += new System.EventHandler(this.tsmiAutoLight_Click);
            // 
            // tsmiAutoLightNew
            // 
            this.tsmiAutoLightNew.Image = global::BelreDor.Properties.Resources._86;
            this.tsmiAutoLightNew.Name = "tsmiAutoLightNew";
            resources.ApplyResources(this.tsmiAutoLightNew, "tsmiAutoLightNew");
  
            this.tsmiAutoLightNew.Click += new System.EventHandler(this.tsmiAutoLightNew_Click);
            // 
            // tsmiUpdata
            // 
            this.tsmiUpdata.Image = global::BelreDor.Properties.Resources.cmsUpdata;
            this.tsmiUpdata.Name = "tsmiUpdata";
            resources.ApplyResources(this.tsmiUpdata, "tsmiUpdata");

            this.tsmiUpdata.Click += new System.EventHandler(this.tsmiUpdata_Click);
            // 
            // tsmiUpdataNew
            // 
            this.tsmiUpdataNew.Image = global::BelreDor.Properties.Resources.cmsUpdata;
            this.tsmiUpdataNew.Name = "tsmiUpdataNew";
            resources.ApplyResources(this.tsmiUpdataNew, "tsmiUpdataNew");

            this.tsmiUpdataNew.Click += new System.EventHandler(this.tsmiUpdataNew_Click);
            // 
            // tsmiCheckPoint
            // 
            this.tsmiCheckPoint.Image = global::BelreDor.Properties.Resources.cmsCheckPoint;
            this.tsmiCheckPoint.Name = "tsmiCheckPoint";
            resources.ApplyResources(this.tsmiCheckPoint, "tsmiCheckPoint");

            this.tsmiCheckPoint.Click += new System.EventHandler(this.tsmiCheckPoint_Click);
            // 
            // tsmiGamma
            // 
            this.tsmiGamma.Image = global::BelreDor.Properties.Resources.cmsGamma;
            this.tsmiGamma.Name = "tsmiGamma";
            resources.ApplyResources(this.tsmiGamma, "tsmiGamma");

            this.tsmiGamma.Click += new System.EventHandler(this.tsmiGamma_Click);
            // 
            // tsmiRegister
            // 
            this.tsmiRegister.Image = global::BelreDor.Properties.Resources.寄存器设置;
            this.tsmiRegister.Name = "tsmiRegister";
            resources.ApplyResources(this.tsmiRegister, "tsmiRegister");

            this.tsmiRegister.Click += new System.EventHandler(this.tsmiRegister_Click);
            // 
            // tsmiLogo
            // 
            this.tsmiLogo.Image = global::BelreDor.Properties.Resources.cmsLogo;
            this.tsmiLogo.Name = "tsmiLogo";
            resources.ApplyResources(this.tsmiLogo, "tsmiLogo");
   
            this.tsmiLogo.Click += new System.EventHandler(this.tsmiLogo_Click);
            // 
            // etsmEDID
            // 
            this.etsmEDID.Name = "etsmEDID";
            resources.ApplyResources(this.etsmEDID, "etsmEDID");
   
            this.etsmEDID.Click += new System.EventHandler(this.etsmEDID_Click);
            // 
            // etsmTestTool
            // 
        
            this.etsmTestTool.Name = "etsmTestTool";
            resources.ApplyResources(this.etsmTestTool, "etsmTestTool");
   
            this.etsmTestTool.Click += new System.EventHandler(this.etsmTestTool_Click);
            // 
            // etsmFilePackage
            // 
            this.etsmFilePackage.Name = "etsmFilePackage";
            resources.ApplyResources(this.etsmFilePackage, "etsmFilePackage");
  
            this.etsmFilePackage.Click += new System.EventHandler(this.etsmFilePackage_Click);
            // 
            // avrubdMenuItem
            // 
            this.avrubdMenuItem.Name = "avrubdMenuItem";
            resources.ApplyResources(this.avrubdMenuItem, "avrubdMenuItem");
            this.avrubdMenuItem.Click += new System.EventHandler(this.avrubdMenuItem_Click);
            // 
            // tsmiInteractiveDisplays
            // 
            this.tsmiInteractiveDisplays.Name = "tsmiInteractiveDisplays";
            resources.ApplyResources(this.tsmiInteractiveDisplays, "tsmiInteractiveDisplays");

            this.tsmiInteractiveDisplays.Click += new System.EventHandler(this.tsmiInteractiveDisplays_Click);
            // 
            // tsmiPassword
            // 
            this.tsmiPassword.Name = "tsmiPassword";
            resources.ApplyResources(this.tsmiPassword, "tsmiPassword");
 
            this.tsmiPassword.Click += new System.EventHandler(this.tsmiPassword_Click);
            // 
            // tsmiResponder
            // 
            this.tsmiResponder.Name = "tsmiResponder";
            resources.ApplyResources(this.tsmiResponder, "tsmiResponder");
        
            this.tsmiResponder.Click += new System.EventHandler(this.tsmiResponder_Click);
            // 
            // tsmiSpecial
            // 
            this.tsmiSpecial.Name = "tsmiSpecial";
            resources.ApplyResources(this.tsmiSpecial, "tsmiSpecial");
        
            this.tsmiSpecial.Click += new System.EventHandler(this.tsmiSpecial_Click);
            // 
            // tsmiDrawDot
            // 
            this.tsmiDrawDot.Name = "tsmiDrawDot";
            resources.ApplyResources(this.tsmiDrawDot, "tsmiDrawDot");
        
            this.tsmiDrawDot.Click += new System.EventHandler(this.tsmiDrawDot_Click);
            // 
            // tsmiBrightDarkSet
            // 
            this.tsmiBrightDarkSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBrightDarkLineStart,
            this.tsmiBrightDarkLinePar});
            this.tsmiBrightDarkSet.Name = "tsmiBrightDarkSet";
            resources.ApplyResources(this.tsmiBrightDarkSet, "tsmiBrightDarkSet");
            this.tsmiBrightDarkSet.Click += new System.EventHandler(this.tsmiBrightDarkSet_Click);
            // 
            // tsmiBrightDarkLineStart
            // 
            this.tsmiBrightDarkLineStart.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiBrightDarkLineStart.Name = "tsmiBrightDarkLineStart";
            resources.ApplyResources(this.tsmiBrightDarkLineStart, "tsmiBrightDarkLineStart");
            this.tsmiBrightDarkLineStart.Click += new System.EventHandler(this.tsmiBrightDarkLineStart_Click);
            // 
            // tsmiBrightDarkLinePar
            // 
            this.tsmiBrightDarkLinePar.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiBrightDarkLinePar.Name = "tsmiBrightDarkLinePar";
            resources.ApplyResources(this.tsmiBrightDarkLinePar, "tsmiBrightDarkLinePar");
            this.tsmiBrightDarkLinePar.Click += new System.EventHandler(this.tsmiBrightDarkLinePar_Click);
            // 
            // tsmiVideoSource
            // 
            this.tsmiVideoSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVideoAuto,
            this.tsmiVideoA20,
            this.tsmiVideoHdmi});
            this.tsmiVideoSource.Name = "tsmiVideoSource";
            resources.ApplyResources(this.tsmiVideoSource, "tsmiVideoSource");

            this.tsmiVideoAuto.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoAuto.Name = "tsmiVideoAuto";
            resources.ApplyResources(this.tsmiVideoAuto, "tsmiVideoAuto");

            this.tsmiVideoAuto.Click += new System.EventHandler(this.tsmiVideoAuto_Click);
            // 
            // tsmiVideoA20
            // 
            this.tsmiVideoA20.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoA20.Name = "tsmiVideoA20";
            resources.ApplyResources(this.tsmiVideoA20, "tsmiVideoA20");

            this.tsmiVideoA20.Click += new System.EventHandler(this.tsmiVideoA20_Click);
            // 
            // tsmiVideoHdmi
            // 
            this.tsmiVideoHdmi.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoHdmi.Name = "tsmiVideoHdmi";
            resources.ApplyResources(this.tsmiVideoHdmi, "tsmiVideoHdmi");

            this.tsmiVideoHdmi.Click += new System.EventHandler(this.tsmiVideoHdmi_Click);
            // 
            // tsmiTimingPower
            // 
            this.tsmiTimingPower.Name = "tsmiTimingPower";
            resources.ApplyResources(this.tsmiTimingPower, "tsmiTimingPower");

            this.tsmiTimingPower.Click += new System.EventHandler(this.tsmiTimingPower_Click);
            // 
            // tsmiConnectMap
            // 
            this.tsmiConnectMap.Name = "tsmiConnectMap";
            resources.ApplyResources(this.tsmiConnectMap, "tsmiConnectMap");

            this.tsmiConnectMap.Click += new System.EventHandler(this.tsmiConnectMap_Click);
            // 
            // tsmiARTNETS
            // 
            this.tsmiARTNETS.Name = "tsmiARTNETS";
            resources.ApplyResources(this.tsmiARTNETS, "tsmiARTNETS");

            this.tsmiARTNETS.Click += new System.EventHandler(this.tsmiARTNETS_Click);
            // 
            // tsmiVcsAdvancedSetting
            // 
            this.tsmiVcsAdvancedSetting.Name = "tsmiVcsAdvancedSetting";
            resources.ApplyResources(this.tsmiVcsAdvancedSetting, "tsmiVcsAdvancedSetting");
            this.tsmiVcsAdvancedSetting.Click += new System.EventHandler(this.tsmiVcsAdvancedSetting_Click);
            // 
            // cmsTest
            // 
            this.cmsTest.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cmsTest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTest});
            this.cmsTest.Name = "cmsTest";
            resources.ApplyResources(this.cmsTest, "cmsTest");
         
            // 
            // tsmiTest
            // 
            this.tsmiTest.Image = global::BelreDor.Properties.Resources.cmsTest;
            this.tsmiTest.Name = "tsmiTest";
            resources.ApplyResources(this.tsmiTest, "tsmiTest");
        
            this.tsmiTest.Click += new System.EventHandler(this.tsmiTest_Click);
            // 
            // cmsSetting
            // 
            this.cmsSetting.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cmsSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCommunication,
            this.tsmiLanguage,
            this.tsmiStart,
            this.tsmiChangeVersion,
            
            this.tsmiUSB,
            this.TsmiVersionChange});
            this.cmsSetting.Name = "cmsSetting";
            resources.ApplyResources(this.cmsSetting, "cmsSetting");
            // 
            // tsmiCommunication
            // 
            this.tsmiCommunication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSerial,
            this.tsmiNet});
            this.tsmiCommunication.Image = global::BelreDor.Properties.Resources.cmsUSB;
            this.tsmiCommunication.Name = "tsmiCommunication";
            resources.ApplyResources(this.tsmiCommunication, "tsmiCommunication");
         
            // 
            // tsmiSerial
            // 
            this.tsmiSerial.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiSerial.Name = "tsmiSerial";
            resources.ApplyResources(this.tsmiSerial, "tsmiSerial");
       
            this.tsmiSerial.Click += new System.EventHandler(this.tsmiSerial_Click);
            // 
            // tsmiNet
            // 
            this.tsmiNet.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiNet.Name = "tsmiNet";
            resources.ApplyResources(this.tsmiNet, "tsmiNet");
          
            this.tsmiNet.Click += new System.EventHandler(this.tsmiNet_Click);
            // 
            // tsmiLanguage
            // 
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChina,
            this.tsimiCHT,
            this.tsmiEnglish,
            this.tsmiJapanese});
            this.tsmiLanguage.Name = "tsmiLanguage";
            resources.ApplyResources(this.tsmiLanguage, "tsmiLanguage");
         
            // 
            // tsmiChina
            // 
            this.tsmiChina.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiChina.CheckOnClick = true;
            this.tsmiChina.Name = "tsmiChina";
            resources.ApplyResources(this.tsmiChina, "tsmiChina");
           
            this.tsmiChina.Click += new System.EventHandler(this.tsmiChina_Click);
            // 
            // tsimiCHT
            // 
            this.tsimiCHT.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsimiCHT.CheckOnClick = true;
            this.tsimiCHT.Name = "tsimiCHT";
            resources.ApplyResources(this.tsimiCHT, "tsimiCHT");
           
            this.tsimiCHT.Click += new System.EventHandler(this.tsimiCHT_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiEnglish.CheckOnClick = true;
            this.tsmiEnglish.Name = "tsmiEnglish";
            resources.ApplyResources(this.tsmiEnglish, "tsmiEnglish");
           
            this.tsmiEnglish.Click += new System.EventHandler(this.tsmiEnglish_Click);
            // 
            // tsmiJapanese
            // 
            this.tsmiJapanese.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiJapanese.CheckOnClick = true;
            this.tsmiJapanese.Name = "tsmiJapanese";
            resources.ApplyResources(this.tsmiJapanese, "tsmiJapanese");
           
            this.tsmiJapanese.Click += new System.EventHandler(this.tsmiJapanese_Click);
            // 
            // tsmiStart
            // 
            this.tsmiStart.CheckOnClick = true;
            this.tsmiStart.Name = "tsmiStart";
            resources.ApplyResources(this.tsmiStart, "tsmiStart");
  
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiChangeVersion
            // 
            this.tsmiChangeVersion.Name = "tsmiChangeVersion";
            resources.ApplyResources(this.tsmiChangeVersion, "tsmiChangeVersion");
           
            this.tsmiChangeVersion.Click += new System.EventHandler(this.tsmiChangeVersion_Click);
            // 
            // tsmiUSB
            // 
            this.tsmiUSB.Image = global::BelreDor.Properties.Resources.cmsUSB;
            this.tsmiUSB.Name = "tsmiUSB";

            resources.ApplyResources(this.tsmiUSB, "tsmiUSB");
  
            this.tsmiUSB.Click += new System.EventHandler(this.tsmiUSB_Click);

            // 
            // TsmiVersionChange
            // 
            this.TsmiVersionChange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiC5C,
            this.tsmiC5CDranelia,
            this.tsmiC5M,
            this.tsmiC5MDranelia,
            this.tsmiC5CDranelia3,
            this.tsmiC5MDranelia3});
            this.TsmiVersionChange.Name = "TsmiVersionChange";
            resources.ApplyResources(this.TsmiVersionChange, "TsmiVersionChange");

            // 
            // tsmiC5C
            // 
            this.tsmiC5C.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5C.Name = "tsmiC5C";
            resources.ApplyResources(this.tsmiC5C, "tsmiC5C");
      
            this.tsmiC5C.Click += new System.EventHandler(this.tsmiC5C_Click);
            // 
            // tsmiC5CDranelia
            // 
            this.tsmiC5CDranelia.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5CDranelia.Name = "tsmiC5CDranelia";
            resources.ApplyResources(this.tsmiC5CDranelia, "tsmiC5CDranelia");

            this.tsmiC5CDranelia.Click += new System.EventHandler(this.tsmiC5CDranelia_Click);
            // 
            // tsmiC5M
            // 
            this.tsmiC5M.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5M.Name = "tsmiC5M";
            resources.ApplyResources(this.tsmiC5M, "tsmiC5M");

            this.tsmiC5M.Click += new System.EventHandler(this.tsmiC5M_Click);
            // 
            // tsmiC5MDranelia
            // 
            this.tsmiC5MDranelia.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5MDranelia.Name = "tsmiC5MDranelia";
            resources.ApplyResources(this.tsmiC5MDranelia, "tsmiC5MDranelia");

            this.tsmiC5MDranelia.Click += new System.EventHandler(this.tsmiC5MDranelia_Click);
            // 
            // tsmiC5CDranelia3
            // 
            this.tsmiC5CDranelia3.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5CDranelia3.Name = "tsmiC5CDranelia3";
            resources.ApplyResources(this.tsmiC5CDranelia3, "tsmiC5CDranelia3");
            this.tsmiC5CDranelia3.Click += new System.EventHandler(this.tsmiC5CDranelia3_Click);
            // 
            // tsmiC5MDranelia3
            // 
            this.tsmiC5MDranelia3.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5MDranelia3.Name = "tsmiC5MDranelia3";
            resources.ApplyResources(this.tsmiC5MDranelia3, "tsmiC5MDranelia3");
            this.tsmiC5MDranelia3.Click += new System.EventHandler(this.tsmiC5MDranelia3_Click);
            // 
            // hScrollBarEx1
            // 
          
            resources.ApplyResources(this.hScrollBarEx1, "hScrollBarEx1");
           
            this.hScrollBarEx1.Name = "hScrollBarEx1";
            this.hScrollBarEx1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarEx1_Scroll);
            // 
            // cmsReduSet
            // 
            this.cmsReduSet.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.cmsReduSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1ReduPort,
            this.p2ReduPort,
            this.p3ReduPort,
            this.p4ReduPort,
            this.relieveRedu,
            this.tsmiCopy,
            this.tsmiPaste});
            this.cmsReduSet.Name = "cmsReduSet";
            this.cmsReduSet.ShowImageMargin = false;
            resources.ApplyResources(this.cmsReduSet, "cmsReduSet");
        
            // 
            // p1ReduPort
            // 
            this.p1ReduPort.Name = "p1ReduPort";
            resources.ApplyResources(this.p1ReduPort, "p1ReduPort");
            this.p1ReduPort.Click += new System.EventHandler(this.p1ReduPort_Click);
            // 
            // p2ReduPort
            // 
            this.p2ReduPort.Name = "p2ReduPort";
            resources.ApplyResources(this.p2ReduPort, "p2ReduPort");
            this.p2ReduPort.Click += new System.EventHandler(this.p2ReduPort_Click);
            // 
            // p3ReduPort
            // 
            this.p3ReduPort.Name = "p3ReduPort";
            resources.ApplyResources(this.p3ReduPort, "p3ReduPort");
            this.p3ReduPort.Click += new System.EventHandler(this.p3ReduPort_Click);
            // 
            // p4ReduPort
            // 
            this.p4ReduPort.Name = "p4ReduPort";
            resources.ApplyResources(this.p4ReduPort, "p4ReduPort");
            this.p4ReduPort.Click += new System.EventHandler(this.p4ReduPort_Click);
            // 
            // relieveRedu
            // 
            this.relieveRedu.Name = "relieveRedu";
            resources.ApplyResources(this.relieveRedu, "relieveRedu");
            this.relieveRedu.Click += new System.EventHandler(this.relieveRedu_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");

            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);

            timerRedu.Interval = 5000;
            this.timerRedu.Tick += new System.EventHandler(this.timerRedu_Tick);

            this.backgroundWorkerRedu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRedu_DoWork);
            this.backgroundWorkerRedu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRedu_RunWorkerCompleted);

            timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bwTimingPower
            // 
            this.bwTimingPower.WorkerSupportsCancellation = true;
            this.bwTimingPower.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTimingPower_DoWork);
            // 
            // PowerTimer
            // 
            this.PowerTimer.Interval = 60000;
            this.PowerTimer.Tick += new System.EventHandler(this.PowerTimer_Tick);

            //
            // FrmContainerC
            // 
            resources.ApplyResources(this, "$this");
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.BackgroundImage = global::BelreDor.Properties.Resources.BackImage;
            this.Controls.Add(this.plParent);
            this.Controls.Add(this.hScrollBarEx1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel17);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblAbout);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.panel3);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Name = "FrmContainerC";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmContainerC_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmContainerC_FormClosed);
            this.Load += new System.EventHandler(this.FrmContainerC_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmContainerC_KeyDown);
            
            this.panel2.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbManu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxConnect1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress1)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this.numStart_X)).EndInit();
            
            ((System.ComponentModel.ISupportInitialize)(this.numWidth_number)).EndInit();
     
            ((System.ComponentModel.ISupportInitialize)(this.numStart_Y)).EndInit();
           
          
            ((System.ComponentModel.ISupportInitialize)(this.numHeight_number)).EndInit();
         
         
            this.panel1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBpostion)).EndInit();
           
          
            ((System.ComponentModel.ISupportInitialize)(this.pBoxResize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUSB)).EndInit();
        

            ((System.ComponentModel.ISupportInitialize)(this.pbBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlieSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFileOpen)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ctmsMenu.ResumeLayout(false);
            this.plParent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.ctmsRotation.ResumeLayout(false);
            this.cmsFile.ResumeLayout(false);
            this.cmsFundation.ResumeLayout(false);
            this.cmsTest.ResumeLayout(false);
            this.cmsSetting.ResumeLayout(false);
            this.cmsReduSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
       
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblSerialTip;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblNotifi;
        private System.Windows.Forms.PictureBox pbAdd;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pbManu;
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
        private System.Windows.Forms.PictureBox pBoxConnect1;
        private System.Windows.Forms.PictureBox pbAuto;
        private System.Windows.Forms.Label lblProgress2;
        private System.Windows.Forms.Label lblProgress4;
        private System.Windows.Forms.Label lblProgress1;
        private System.Windows.Forms.Label lblProgress3;
        private System.Windows.Forms.PictureBox pbPort4;
        private System.Windows.Forms.PictureBox pbProgress4;
        private System.Windows.Forms.PictureBox pbPort3;
        private System.Windows.Forms.PictureBox pbPort2;
        private System.Windows.Forms.PictureBox pbPort1;
        private System.Windows.Forms.PictureBox pbProgress3;
        private System.Windows.Forms.PictureBox pbProgress2;
        private System.Windows.Forms.PictureBox pbProgress1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private CSharpWin.NumericUpDownEx numStart_X;
       
        private CSharpWin.NumericUpDownEx numWidth_number;

        private CSharpWin.NumericUpDownEx numStart_Y;
     
        private CSharpWin.NumericUpDownEx numHeight_number;
       
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.PictureBox pBpostion;
        private System.Windows.Forms.PictureBox pBoxResize;
        private System.Windows.Forms.PictureBox pbQuery;
        private System.Windows.Forms.PictureBox pbLock;
        private System.Windows.Forms.PictureBox pbUndo;
        private System.Windows.Forms.PictureBox pbUSB;
        private System.Windows.Forms.PictureBox pbBright;
        private System.Windows.Forms.PictureBox pbFlieSave;
        private System.Windows.Forms.PictureBox pbFileOpen;
        private System.Windows.Forms.Panel panel5;
        private CSharpWin.VScrollBarEx vScrollBarEx1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel plWindow;
        private System.Windows.Forms.ContextMenuStrip ctmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteWin;
        private System.Windows.Forms.ToolStripMenuItem tsmClearWin;
        private System.Windows.Forms.ToolStripMenuItem tsmClearConnect;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoConnect;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLink;
        private System.Windows.Forms.ToolStripMenuItem tsmilock;
        private System.Windows.Forms.Panel plParent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;

        private System.Windows.Forms.Label lblPort3;
        private System.Windows.Forms.Label lblPort4;
        private System.Windows.Forms.Label lblPort2;
        private System.Windows.Forms.Label lblPort1;
        private System.Windows.Forms.Label lblPort4Band;
        private System.Windows.Forms.Label lblPort3Band;
        private System.Windows.Forms.Label lblPort2Band;
        private System.Windows.Forms.Label lblPort1Band;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
     
        private System.Windows.Forms.Label lblSend;
        private System.Windows.Forms.Panel panel18;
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
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLight;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoLightNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdata;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdataNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiGamma;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegister;
        private System.Windows.Forms.ToolStripMenuItem tsmiLogo;
        private System.Windows.Forms.ToolStripMenuItem etsmEDID;
        private System.Windows.Forms.ToolStripMenuItem etsmTestTool;
        private System.Windows.Forms.ToolStripMenuItem etsmFilePackage;
        private System.Windows.Forms.ToolStripMenuItem avrubdMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiInteractiveDisplays;
        private System.Windows.Forms.ToolStripMenuItem tsmiPassword;
        private System.Windows.Forms.ToolStripMenuItem tsmiResponder;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpecial;
        private System.Windows.Forms.ToolStripMenuItem tsmiDrawDot;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightDarkSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightDarkLineStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiBrightDarkLinePar;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoSource;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoAuto;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoA20;
        private System.Windows.Forms.ToolStripMenuItem tsmiVideoHdmi;
        private System.Windows.Forms.ToolStripMenuItem tsmiTimingPower;
        private System.Windows.Forms.ToolStripMenuItem tsmiConnectMap;
        private System.Windows.Forms.ToolStripMenuItem tsmiARTNETS;
        private System.Windows.Forms.ToolStripMenuItem tsmiVcsAdvancedSetting;
        private System.Windows.Forms.ContextMenuStrip cmsTest;
        private System.Windows.Forms.ToolStripMenuItem tsmiTest;
        private System.Windows.Forms.ContextMenuStrip cmsSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiCommunication;
        private System.Windows.Forms.ToolStripMenuItem tsmiSerial;
        private System.Windows.Forms.ToolStripMenuItem tsmiNet;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChina;
        private System.Windows.Forms.ToolStripMenuItem tsimiCHT;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private System.Windows.Forms.ToolStripMenuItem tsmiJapanese;
        private System.Windows.Forms.ToolStripMenuItem tsmiStart;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeVersion;
        private System.Windows.Forms.ToolStripMenuItem tsmiUSB;
        private System.Windows.Forms.ToolStripMenuItem TsmiVersionChange;
 
        private System.Windows.Forms.ToolStripMenuItem tsmiC5C;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5CDranelia;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5M;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5MDranelia;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5CDranelia3;
        private System.Windows.Forms.ToolStripMenuItem tsmiC5MDranelia3;
        private CSharpWin.HScrollBarEx hScrollBarEx1;


        private System.Windows.Forms.ContextMenuStrip cmsReduSet;
        private System.Windows.Forms.ToolStripMenuItem p1ReduPort;
        private System.Windows.Forms.ToolStripMenuItem p2ReduPort;
        private System.Windows.Forms.ToolStripMenuItem p3ReduPort;
        private System.Windows.Forms.ToolStripMenuItem p4ReduPort;
        private System.Windows.Forms.ToolStripMenuItem relieveRedu;
        private System.Windows.Forms.Timer timerRedu;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRedu;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bwTimingPower;
        private System.Windows.Forms.Timer PowerTimer;
    }
}
