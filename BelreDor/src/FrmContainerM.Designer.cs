namespace BelreDor
{
    using CSharpWin;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmContainerM : Paway.Windows.Forms._360Form, BelreDor.BLL.GUI.I_WindowInterface, BelreDor.Interface.ICorrection
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContainerM));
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
            this.numStart_X = new NumericUpDownEx();
            this.numWidth_number = new NumericUpDownEx();
            this.numStart_Y = new NumericUpDownEx();
            this.numHeight_number = new NumericUpDownEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.pbLock = new System.Windows.Forms.PictureBox();
            this.pBoxOneButton = new System.Windows.Forms.PictureBox();
            this.pbMapping = new System.Windows.Forms.PictureBox();
            this.pBoxResize = new System.Windows.Forms.PictureBox();
            this.pbQuery = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbUndo = new System.Windows.Forms.PictureBox();
            this.pbUSB = new System.Windows.Forms.PictureBox();
            this.pbBright = new System.Windows.Forms.PictureBox();
            this.pbFlieSave = new System.Windows.Forms.PictureBox();
            this.pbFileOpen = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.vScrollBarEx1 = new VScrollBarEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.plWindow = new System.Windows.Forms.Panel();
            this.ctmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeleteWin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearWin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoLink = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExspand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmilock = new System.Windows.Forms.ToolStripMenuItem();
            this.plParent = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.lblDisMode = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblSend = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblPort1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblPort3 = new System.Windows.Forms.Label();
            this.lblPort4 = new System.Windows.Forms.Label();
            this.lblPort1Band = new System.Windows.Forms.Label();
            this.lblPort2 = new System.Windows.Forms.Label();
            this.lblPort2Band = new System.Windows.Forms.Label();
            this.lblPort3Band = new System.Windows.Forms.Label();
            this.lblPort4Band = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.ctmsRotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItem180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem90 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tsmiGamma = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmEDID = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmTestTool = new System.Windows.Forms.ToolStripMenuItem();
            this.etsmFilePackage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpecial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDrawDot = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoSource = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoA20 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideoHdmi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTimingPower = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConnectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdvancedSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMicroReg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiARTNETS = new System.Windows.Forms.ToolStripMenuItem();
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
            this.版本切换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5C = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5CMdea = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5M = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5MMdea = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5CMdea3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiC5MMdea3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZallaRa = new System.Windows.Forms.ToolStripMenuItem();
            this.hScrollBarEx1 = new HScrollBarEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwTimingPower = new System.ComponentModel.BackgroundWorker();
            this.bwSendDisPort = new System.ComponentModel.BackgroundWorker();
            this.cmsPort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiP1Redu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiP2Redu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiP3Redu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiP4Redu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRelieveRedu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxOneButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxResize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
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
            this.cmsPort.SuspendLayout();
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
            this.lblRotation.MouseLeave += new System.EventHandler(this.lblRotation_MouseLeave);
            // 
            // lblProduct
            // 
            this.lblProduct.BackColor = System.Drawing.Color.FromArgb(0, 214, 255);
            this.lblProduct.Image = global::BelreDor.Properties.Resources._121;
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
            resources.ApplyResources(this.lblNotifi, "lblNotifi");
            this.lblNotifi.BackColor = System.Drawing.Color.FromArgb(21, 65, 102);
            this.lblNotifi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.panel14.Controls.Add(this.pbLock);
            this.panel14.Controls.Add(this.pBoxOneButton);
            this.panel14.Controls.Add(this.pbMapping);
            this.panel14.Controls.Add(this.pBoxResize);
            this.panel14.Controls.Add(this.pbQuery);
            this.panel14.Controls.Add(this.pbClose);
            this.panel14.Controls.Add(this.pbUndo);
            this.panel14.Controls.Add(this.pbUSB);
            this.panel14.Controls.Add(this.pbBright);
            this.panel14.Controls.Add(this.pbFlieSave);
            this.panel14.Controls.Add(this.pbFileOpen);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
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
            // pBoxOneButton
            // 
            this.pBoxOneButton.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pBoxOneButton.Image = global::BelreDor.Properties.Resources.Button_32px;
            resources.ApplyResources(this.pBoxOneButton, "pBoxOneButton");
            this.pBoxOneButton.Name = "pBoxOneButton";
            this.pBoxOneButton.TabStop = false;
            this.pBoxOneButton.MouseEnter += new System.EventHandler(this.pBoxOneButton_MouseEnter);
            this.pBoxOneButton.MouseLeave += new System.EventHandler(this.pBoxOneButton_MouseLeave);
            this.pBoxOneButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBoxOneButton_MouseUp);
            // 
            // pbMapping
            // 
            this.pbMapping.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pbMapping.Image = global::BelreDor.Properties.Resources.diagram;
            resources.ApplyResources(this.pbMapping, "pbMapping");
            this.pbMapping.Name = "pbMapping";
            this.pbMapping.TabStop = false;
            this.pbMapping.Click += new System.EventHandler(this.tsmiConnectMap_Click);
            this.pbMapping.MouseEnter += new System.EventHandler(this.pbMapping_MouseEnter);
            this.pbMapping.MouseLeave += new System.EventHandler(this.pbMapping_MouseLeave);
            // 
            // pBoxResize
            // 
            this.pBoxResize.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pBoxResize.Image = global::BelreDor.Properties.Resources.resize;
            resources.ApplyResources(this.pBoxResize, "pBoxResize");
            this.pBoxResize.Name = "pBoxResize";
            this.pBoxResize.TabStop = false;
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
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.FromArgb(23, 107, 166);
            this.pbClose.Image = global::BelreDor.Properties.Resources.kai;
            resources.ApplyResources(this.pbClose, "pbClose");
            this.pbClose.Name = "pbClose";
            this.pbClose.TabStop = false;
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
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
            this.tsmiExspand,
            this.tsmilock});
            this.ctmsMenu.Name = "ctmsMenu";
            this.ctmsMenu.ShowCheckMargin = true;
            this.ctmsMenu.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsMenu, "ctmsMenu");
            // 
            // tsmiDeleteWin
            // 
            this.tsmiDeleteWin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiDeleteWin.Name = "tsmiDeleteWin";
            resources.ApplyResources(this.tsmiDeleteWin, "tsmiDeleteWin");
            this.tsmiDeleteWin.Click += new System.EventHandler(this.tsmiDeleteWin_Click);
            // 
            // tsmClearWin
            // 
            this.tsmClearWin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmClearWin.Name = "tsmClearWin";
            resources.ApplyResources(this.tsmClearWin, "tsmClearWin");
            this.tsmClearWin.Click += new System.EventHandler(this.tsmClearWin_Click);
            // 
            // tsmClearConnect
            // 
            this.tsmClearConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmClearConnect.Name = "tsmClearConnect";
            resources.ApplyResources(this.tsmClearConnect, "tsmClearConnect");
            this.tsmClearConnect.Click += new System.EventHandler(this.tsmClearConnect_Click);
            // 
            // tsmiAutoConnect
            // 
            this.tsmiAutoConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAutoConnect.Name = "tsmiAutoConnect";
            resources.ApplyResources(this.tsmiAutoConnect, "tsmiAutoConnect");
            this.tsmiAutoConnect.Click += new System.EventHandler(this.tsmiAutoConnect_Click);
            // 
            // tsmiAutoLink
            // 
            this.tsmiAutoLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAutoLink.Name = "tsmiAutoLink";
            resources.ApplyResources(this.tsmiAutoLink, "tsmiAutoLink");
            this.tsmiAutoLink.Click += new System.EventHandler(this.tsmiAutoLink_Click);
            // 
            // tsmiExspand
            // 
            this.tsmiExspand.Name = "tsmiExspand";
            resources.ApplyResources(this.tsmiExspand, "tsmiExspand");
            this.tsmiExspand.Click += new System.EventHandler(this.tsmiExspand_Click);
            // 
            // tsmilock
            // 
            this.tsmilock.Name = "tsmilock";
            resources.ApplyResources(this.tsmilock, "tsmilock");
            this.tsmilock.Click += new System.EventHandler(this.tsmilock_Click);
            // 
            // plParent
            // 
            this.plParent.BackColor = System.Drawing.Color.FromArgb(0, 121, 204);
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
            this.panel19.Controls.Add(this.lblDisMode);
            this.panel19.Controls.Add(this.label11);
            this.panel19.Controls.Add(this.lblSave);
            this.panel19.Controls.Add(this.lblMode);
            this.panel19.Controls.Add(this.label23);
            this.panel19.Controls.Add(this.lblSend);
            this.panel19.Controls.Add(this.label24);
            this.panel19.Controls.Add(this.lblPort1);
            this.panel19.Controls.Add(this.label21);
            this.panel19.Controls.Add(this.label14);
            this.panel19.Controls.Add(this.label22);
            this.panel19.Controls.Add(this.label15);
            this.panel19.Controls.Add(this.lblPort3);
            this.panel19.Controls.Add(this.lblPort4);
            this.panel19.Controls.Add(this.lblPort1Band);
            this.panel19.Controls.Add(this.lblPort2);
            this.panel19.Controls.Add(this.lblPort2Band);
            this.panel19.Controls.Add(this.lblPort3Band);
            this.panel19.Controls.Add(this.lblPort4Band);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // lblDisMode
            // 
            resources.ApplyResources(this.lblDisMode, "lblDisMode");
            this.lblDisMode.Name = "lblDisMode";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lblSave
            // 
            resources.ApplyResources(this.lblSave, "lblSave");
            this.lblSave.Image = global::BelreDor.Properties.Resources.fasong1;
            this.lblSave.Name = "lblSave";
            this.lblSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSave_MouseDown);
            this.lblSave.MouseEnter += new System.EventHandler(this.lblSave_MouseEnter);
            this.lblSave.MouseLeave += new System.EventHandler(this.lblSave_MouseLeave);
            this.lblSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSave_MouseUp);
            // 
            // lblMode
            // 
            resources.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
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
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // lblPort1
            // 
            resources.ApplyResources(this.lblPort1, "lblPort1");
            this.lblPort1.ForeColor = System.Drawing.Color.Red;
            this.lblPort1.Name = "lblPort1";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblPort3
            // 
            resources.ApplyResources(this.lblPort3, "lblPort3");
            this.lblPort3.ForeColor = System.Drawing.Color.Red;
            this.lblPort3.Name = "lblPort3";
            // 
            // lblPort4
            // 
            resources.ApplyResources(this.lblPort4, "lblPort4");
            this.lblPort4.ForeColor = System.Drawing.Color.Red;
            this.lblPort4.Name = "lblPort4";
            // 
            // lblPort1Band
            // 
            resources.ApplyResources(this.lblPort1Band, "lblPort1Band");
            this.lblPort1Band.Name = "lblPort1Band";
            // 
            // lblPort2
            // 
            resources.ApplyResources(this.lblPort2, "lblPort2");
            this.lblPort2.ForeColor = System.Drawing.Color.Red;
            this.lblPort2.Name = "lblPort2";
            // 
            // lblPort2Band
            // 
            resources.ApplyResources(this.lblPort2Band, "lblPort2Band");
            this.lblPort2Band.Name = "lblPort2Band";
            // 
            // lblPort3Band
            // 
            resources.ApplyResources(this.lblPort3Band, "lblPort3Band");
            this.lblPort3Band.Name = "lblPort3Band";
            // 
            // lblPort4Band
            // 
            resources.ApplyResources(this.lblPort4Band, "lblPort4Band");
            this.lblPort4Band.Name = "lblPort4Band";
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
            this.tsmItem180,
            this.tsmItem0,
            this.tsmItem90,
            this.tsmItem270});
            this.ctmsRotation.Name = "ctmsRotation";
            this.ctmsRotation.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsRotation, "ctmsRotation");
            // 
            // tsmItem180
            // 
            this.tsmItem180.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmItem180.Name = "tsmItem180";
            resources.ApplyResources(this.tsmItem180, "tsmItem180");
            this.tsmItem180.Tag = "2";
            this.tsmItem180.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem0
            // 
            this.tsmItem0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmItem0.Name = "tsmItem0";
            resources.ApplyResources(this.tsmItem0, "tsmItem0");
            this.tsmItem0.Tag = "0";
            this.tsmItem0.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem90
            // 
            this.tsmItem90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmItem90.Name = "tsmItem90";
            resources.ApplyResources(this.tsmItem90, "tsmItem90");
            this.tsmItem90.Tag = "1";
            this.tsmItem90.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem270
            // 
            this.tsmItem270.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.tsmiOpen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiOpen.Image = global::BelreDor.Properties.Resources.cmsOpenFile;
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiSave.Image = global::BelreDor.Properties.Resources.cmsSaveFile;
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.tsmiGamma,
            this.tsmiCheckPoint,
            this.tsmiRegister,
            this.tsmiLogo,
            this.etsmEDID,
            this.etsmTestTool,
            this.etsmFilePackage,
            this.tsmiPassword,
            this.tsmiSpecial,
            this.tsmiDrawDot,
            this.tsmiVideoSource,
            this.tsmiTimingPower,
            this.tsmiConnectMap,
            this.tsmiAdvancedSetting,
            this.tsmiMicroReg,
            this.tsmiARTNETS});
            this.cmsFundation.Name = "cmsFoundation";
            resources.ApplyResources(this.cmsFundation, "cmsFundation");
            // 
            // tsmiLight
            // 
            this.tsmiLight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiLight.Image = global::BelreDor.Properties.Resources.cmsLight;
            this.tsmiLight.Name = "tsmiLight";
            resources.ApplyResources(this.tsmiLight, "tsmiLight");
            this.tsmiLight.Click += new System.EventHandler(this.tsmiLight_Click);
            // 
            // tsmiAutoLight
            // 
            this.tsmiAutoLight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAutoLight.Image = global::BelreDor.Properties.Resources._86;
            this.tsmiAutoLight.Name = "tsmiAutoLight";
            resources.ApplyResources(this.tsmiAutoLight, "tsmiAutoLight");
            this.tsmiAutoLight.Click += new System.EventHandler(this.tsmiAutoLight_Click);
            // 
            // tsmiAutoLightNew
            // 
            this.tsmiAutoLightNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAutoLightNew.Image = global::BelreDor.Properties.Resources._86;
            this.tsmiAutoLightNew.Name = "tsmiAutoLightNew";
            resources.ApplyResources(this.tsmiAutoLightNew, "tsmiAutoLightNew");
            this.tsmiAutoLightNew.Click += new System.EventHandler(this.tsmiAutoLightNew_Click);
            // 
            // tsmiUpdata
            // 
            this.tsmiUpdata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiUpdata.Image = global::BelreDor.Properties.Resources.cmsUpdata;
            this.tsmiUpdata.Name = "tsmiUpdata";
            resources.ApplyResources(this.tsmiUpdata, "tsmiUpdata");
            this.tsmiUpdata.Click += new System.EventHandler(this.tsmiUpdata_Click);
            // 
            // tsmiUpdataNew
            // 
            this.tsmiUpdataNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiUpdataNew.Image = global::BelreDor.Properties.Resources.cmsUpdata;
            this.tsmiUpdataNew.Name = "tsmiUpdataNew";
            resources.ApplyResources(this.tsmiUpdataNew, "tsmiUpdataNew");
            this.tsmiUpdataNew.Click += new System.EventHandler(this.tsmiUpdataNew_Click);
            // 
            // tsmiGamma
            // 
            this.tsmiGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiGamma.Image = global::BelreDor.Properties.Resources.cmsGamma;
            this.tsmiGamma.Name = "tsmiGamma";
            resources.ApplyResources(this.tsmiGamma, "tsmiGamma");
            this.tsmiGamma.Click += new System.EventHandler(this.tsmiGamma_Click);
            // 
            // tsmiCheckPoint
            // 
            this.tsmiCheckPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiCheckPoint.Image = global::BelreDor.Properties.Resources.cmsCheckPoint;
            this.tsmiCheckPoint.Name = "tsmiCheckPoint";
            resources.ApplyResources(this.tsmiCheckPoint, "tsmiCheckPoint");
            this.tsmiCheckPoint.Click += new System.EventHandler(this.tsmiCheckPoint_Click);
            // 
            // tsmiRegister
            // 
            this.tsmiRegister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiRegister.Image = global::BelreDor.Properties.Resources.寄存器设置;
            this.tsmiRegister.Name = "tsmiRegister";
            resources.ApplyResources(this.tsmiRegister, "tsmiRegister");
            this.tsmiRegister.Click += new System.EventHandler(this.tsmiRegister_Click);
            // 
            // tsmiLogo
            // 
            this.tsmiLogo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiLogo.Image = global::BelreDor.Properties.Resources.cmsLogo;
            this.tsmiLogo.Name = "tsmiLogo";
            resources.ApplyResources(this.tsmiLogo, "tsmiLogo");
            this.tsmiLogo.Click += new System.EventHandler(this.tsmiLogo_Click);
            // 
            // etsmEDID
            // 
            this.etsmEDID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.etsmEDID.Name = "etsmEDID";
            resources.ApplyResources(this.etsmEDID, "etsmEDID");
            this.etsmEDID.Click += new System.EventHandler(this.etsmEDID_Click);
            // 
            // etsmTestTool
            // 
            this.etsmTestTool.ForeColor = System.Drawing.SystemColors.ControlText;
            this.etsmTestTool.Name = "etsmTestTool";
            resources.ApplyResources(this.etsmTestTool, "etsmTestTool");
            this.etsmTestTool.Click += new System.EventHandler(this.etsmTestTool_Click);
            // 
            // etsmFilePackage
            // 
            this.etsmFilePackage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.etsmFilePackage.Name = "etsmFilePackage";
            resources.ApplyResources(this.etsmFilePackage, "etsmFilePackage");
            this.etsmFilePackage.Click += new System.EventHandler(this.etsmFilePackage_Click);
            // 
            // tsmiPassword
            // 
            this.tsmiPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiPassword.Name = "tsmiPassword";
            resources.ApplyResources(this.tsmiPassword, "tsmiPassword");
            this.tsmiPassword.Click += new System.EventHandler(this.tsmiPassword_Click);
            // 
            // tsmiSpecial
            // 
            this.tsmiSpecial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiSpecial.Name = "tsmiSpecial";
            resources.ApplyResources(this.tsmiSpecial, "tsmiSpecial");
            this.tsmiSpecial.Click += new System.EventHandler(this.tsmiSpecial_Click);
            // 
            // tsmiDrawDot
            // 
            this.tsmiDrawDot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiDrawDot.Name = "tsmiDrawDot";
            resources.ApplyResources(this.tsmiDrawDot, "tsmiDrawDot");
            this.tsmiDrawDot.Click += new System.EventHandler(this.tsmiDrawDot_Click);
            // 
            // tsmiVideoSource
            // 
            this.tsmiVideoSource.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVideoAuto,
            this.tsmiVideoA20,
            this.tsmiVideoHdmi});
            this.tsmiVideoSource.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiVideoSource.Name = "tsmiVideoSource";
            resources.ApplyResources(this.tsmiVideoSource, "tsmiVideoSource");
            // 
            // tsmiVideoAuto
            // 
            this.tsmiVideoAuto.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoAuto.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiVideoAuto.Name = "tsmiVideoAuto";
            resources.ApplyResources(this.tsmiVideoAuto, "tsmiVideoAuto");
            this.tsmiVideoAuto.Click += new System.EventHandler(this.tsmiVideoAuto_Click);
            // 
            // tsmiVideoA20
            // 
            this.tsmiVideoA20.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoA20.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiVideoA20.Name = "tsmiVideoA20";
            resources.ApplyResources(this.tsmiVideoA20, "tsmiVideoA20");
            this.tsmiVideoA20.Click += new System.EventHandler(this.tsmiVideoA20_Click);
            // 
            // tsmiVideoHdmi
            // 
            this.tsmiVideoHdmi.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiVideoHdmi.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiVideoHdmi.Name = "tsmiVideoHdmi";
            resources.ApplyResources(this.tsmiVideoHdmi, "tsmiVideoHdmi");
            this.tsmiVideoHdmi.Click += new System.EventHandler(this.tsmiVideoHdmi_Click);
            // 
            // tsmiTimingPower
            // 
            this.tsmiTimingPower.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiTimingPower.Name = "tsmiTimingPower";
            resources.ApplyResources(this.tsmiTimingPower, "tsmiTimingPower");
            this.tsmiTimingPower.Click += new System.EventHandler(this.tsmiTimingPower_Click);
            // 
            // tsmiConnectMap
            // 
            this.tsmiConnectMap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiConnectMap.Name = "tsmiConnectMap";
            resources.ApplyResources(this.tsmiConnectMap, "tsmiConnectMap");
            this.tsmiConnectMap.Click += new System.EventHandler(this.tsmiConnectMap_Click);
            // 
            // tsmiAdvancedSetting
            // 
            this.tsmiAdvancedSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiAdvancedSetting.Name = "tsmiAdvancedSetting";
            resources.ApplyResources(this.tsmiAdvancedSetting, "tsmiAdvancedSetting");
            this.tsmiAdvancedSetting.Click += new System.EventHandler(this.tsmiAdvancedSetting_Click);
            // 
            // tsmiMicroReg
            // 
            this.tsmiMicroReg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiMicroReg.Name = "tsmiMicroReg";
            resources.ApplyResources(this.tsmiMicroReg, "tsmiMicroReg");
            this.tsmiMicroReg.Click += new System.EventHandler(this.tsmiMicroReg_Click);
            // 
            // tsmiARTNETS
            // 
            this.tsmiARTNETS.Name = "tsmiARTNETS";
            resources.ApplyResources(this.tsmiARTNETS, "tsmiARTNETS");
            this.tsmiARTNETS.Click += new System.EventHandler(this.tsmiARTNETS_Click);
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
            this.tsmiTest.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.版本切换ToolStripMenuItem,
            this.tsmiZallaRa});
            this.cmsSetting.Name = "cmsSetting";
            resources.ApplyResources(this.cmsSetting, "cmsSetting");
            // 
            // tsmiCommunication
            // 
            this.tsmiCommunication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSerial,
            this.tsmiNet});
            this.tsmiCommunication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiCommunication.Image = global::BelreDor.Properties.Resources.cmsUSB;
            this.tsmiCommunication.Name = "tsmiCommunication";
            resources.ApplyResources(this.tsmiCommunication, "tsmiCommunication");
            // 
            // tsmiSerial
            // 
            this.tsmiSerial.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiSerial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiSerial.Name = "tsmiSerial";
            resources.ApplyResources(this.tsmiSerial, "tsmiSerial");
            this.tsmiSerial.Click += new System.EventHandler(this.tsmiSerial_Click);
            // 
            // tsmiNet
            // 
            this.tsmiNet.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiNet.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.tsmiLanguage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiLanguage.Name = "tsmiLanguage";
            resources.ApplyResources(this.tsmiLanguage, "tsmiLanguage");
            // 
            // tsmiChina
            // 
            this.tsmiChina.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiChina.CheckOnClick = true;
            this.tsmiChina.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiChina.Name = "tsmiChina";
            resources.ApplyResources(this.tsmiChina, "tsmiChina");
            this.tsmiChina.Click += new System.EventHandler(this.tsmiChina_Click);
            // 
            // tsimiCHT
            // 
            this.tsimiCHT.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsimiCHT.CheckOnClick = true;
            this.tsimiCHT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsimiCHT.Name = "tsimiCHT";
            resources.ApplyResources(this.tsimiCHT, "tsimiCHT");
            this.tsimiCHT.Click += new System.EventHandler(this.tsimiCHT_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiEnglish.CheckOnClick = true;
            this.tsmiEnglish.ForeColor = System.Drawing.SystemColors.ControlText;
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
            this.tsmiStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiStart.Name = "tsmiStart";
            resources.ApplyResources(this.tsmiStart, "tsmiStart");
            this.tsmiStart.Click += new System.EventHandler(this.tsmiStart_Click);
            // 
            // tsmiChangeVersion
            // 
            this.tsmiChangeVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiChangeVersion.Name = "tsmiChangeVersion";
            resources.ApplyResources(this.tsmiChangeVersion, "tsmiChangeVersion");
            this.tsmiChangeVersion.Click += new System.EventHandler(this.tsmiChangeVersion_Click);
            // 
            // tsmiUSB
            // 
            this.tsmiUSB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiUSB.Image = global::BelreDor.Properties.Resources.cmsUSB;
            this.tsmiUSB.Name = "tsmiUSB";
            resources.ApplyResources(this.tsmiUSB, "tsmiUSB");
            this.tsmiUSB.Click += new System.EventHandler(this.tsmiUSB_Click);
            // 
            // 版本切换ToolStripMenuItem
            // 
            this.版本切换ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiC5C,
            this.tsmiC5CMdea,
            this.tsmiC5M,
            this.tsmiC5MMdea,
            this.tsmiC5CMdea3,
            this.tsmiC5MMdea3});
            this.版本切换ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.版本切换ToolStripMenuItem.Name = "版本切换ToolStripMenuItem";
            resources.ApplyResources(this.版本切换ToolStripMenuItem, "版本切换ToolStripMenuItem");
            // 
            // tsmiC5C
            // 
            this.tsmiC5C.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5C.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiC5C.Name = "tsmiC5C";
            resources.ApplyResources(this.tsmiC5C, "tsmiC5C");
            this.tsmiC5C.Click += new System.EventHandler(this.tsmiC5C_Click);
            // 
            // tsmiC5CMdea
            // 
            this.tsmiC5CMdea.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5CMdea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiC5CMdea.Name = "tsmiC5CMdea";
            resources.ApplyResources(this.tsmiC5CMdea, "tsmiC5CMdea");
            this.tsmiC5CMdea.Click += new System.EventHandler(this.tsmiC5CMdea_Click);
            // 
            // tsmiC5M
            // 
            this.tsmiC5M.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5M.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiC5M.Name = "tsmiC5M";
            resources.ApplyResources(this.tsmiC5M, "tsmiC5M");
            this.tsmiC5M.Click += new System.EventHandler(this.tsmiC5M_Click);
            // 
            // tsmiC5MMdea
            // 
            this.tsmiC5MMdea.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5MMdea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiC5MMdea.Name = "tsmiC5MMdea";
            resources.ApplyResources(this.tsmiC5MMdea, "tsmiC5MMdea");
            this.tsmiC5MMdea.Click += new System.EventHandler(this.tsmiC5MMdea_Click);
            // 
            // tsmiC5CMdea3
            // 
            this.tsmiC5CMdea3.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5CMdea3.Name = "tsmiC5CMdea3";
            resources.ApplyResources(this.tsmiC5CMdea3, "tsmiC5CMdea3");
            this.tsmiC5CMdea3.Click += new System.EventHandler(this.tsmiC5CMdea3_Click);
            // 
            // tsmiC5MMdea3
            // 
            this.tsmiC5MMdea3.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiC5MMdea3.Name = "tsmiC5MMdea3";
            resources.ApplyResources(this.tsmiC5MMdea3, "tsmiC5MMdea3");
            this.tsmiC5MMdea3.Click += new System.EventHandler(this.tsmiC5MMdea3_Click);
            // 
            // tsmiZallaRa
            // 
            this.tsmiZallaRa.Checked = true;
            this.tsmiZallaRa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiZallaRa.Name = "tsmiZallaRa";
            resources.ApplyResources(this.tsmiZallaRa, "tsmiZallaRa");
            this.tsmiZallaRa.Click += new System.EventHandler(this.tsmiZallaRa_Click);
            // 
            // hScrollBarEx1
            // 
            resources.ApplyResources(this.hScrollBarEx1, "hScrollBarEx1");
            this.hScrollBarEx1.Name = "hScrollBarEx1";
            this.hScrollBarEx1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBarEx1_Scroll);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bwTimingPower
            // 
            this.bwTimingPower.WorkerSupportsCancellation = true;
            this.bwTimingPower.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwTimingPower_DoWork);
            // 
            // bwSendDisPort
            // 
            this.bwSendDisPort.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendDisPort_DoWork);
            this.bwSendDisPort.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendDisPort_RunWorkerCompleted);
            // 
            // cmsPort
            // 
            this.cmsPort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiP1Redu,
            this.tsmiP2Redu,
            this.tsmiP3Redu,
            this.tsmiP4Redu,
            this.tsmiRelieveRedu,
            this.tsmiCopy,
            this.tsmiPaste});
            this.cmsPort.Name = "cmsPort";
            resources.ApplyResources(this.cmsPort, "cmsPort");
            // 
            // tsmiP1Redu
            // 
            this.tsmiP1Redu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiP1Redu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiP1Redu.Name = "tsmiP1Redu";
            resources.ApplyResources(this.tsmiP1Redu, "tsmiP1Redu");
            this.tsmiP1Redu.Click += new System.EventHandler(this.tsmiP1Redu_Click);
            // 
            // tsmiP2Redu
            // 
            this.tsmiP2Redu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiP2Redu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiP2Redu.Name = "tsmiP2Redu";
            resources.ApplyResources(this.tsmiP2Redu, "tsmiP2Redu");
            this.tsmiP2Redu.Click += new System.EventHandler(this.tsmiP2Redu_Click);
            // 
            // tsmiP3Redu
            // 
            this.tsmiP3Redu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiP3Redu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiP3Redu.Name = "tsmiP3Redu";
            resources.ApplyResources(this.tsmiP3Redu, "tsmiP3Redu");
            this.tsmiP3Redu.Click += new System.EventHandler(this.tsmiP3Redu_Click);
            // 
            // tsmiP4Redu
            // 
            this.tsmiP4Redu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiP4Redu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiP4Redu.Name = "tsmiP4Redu";
            resources.ApplyResources(this.tsmiP4Redu, "tsmiP4Redu");
            this.tsmiP4Redu.Click += new System.EventHandler(this.tsmiP4Redu_Click);
            // 
            // tsmiRelieveRedu
            // 
            this.tsmiRelieveRedu.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiRelieveRedu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiRelieveRedu.Name = "tsmiRelieveRedu";
            resources.ApplyResources(this.tsmiRelieveRedu, "tsmiRelieveRedu");
            this.tsmiRelieveRedu.Click += new System.EventHandler(this.tsmiRelieveRedu_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.tsmiCopy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            this.tsmiPaste.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // PowerTimer
            // 
            this.PowerTimer.Interval = 60000;
            this.PowerTimer.Tick += new System.EventHandler(this.PowerTimer_Tick);
            // 
            // FrmContainerM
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
            this.Name = "FrmContainerM";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmContainerM_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmContainerM_FormClosed);
            this.Load += new System.EventHandler(this.FrmContainerM_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxOneButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxResize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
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
            this.cmsPort.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
