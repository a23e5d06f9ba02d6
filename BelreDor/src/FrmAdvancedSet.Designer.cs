namespace BelreDor
{
    partial class FrmAdvancedSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdvancedSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblConfigInfo = new System.Windows.Forms.Label();
            this.btnFileInfo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLblFileName = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxClockPhase = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnGain = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.cboxBreakupMuti = new System.Windows.Forms.ComboBox();
            this.plMaual = new System.Windows.Forms.Panel();
            this.cboxGrayManual = new System.Windows.Forms.ComboBox();
            this.cboxManualGray = new System.Windows.Forms.CheckBox();
            this.btnGamma = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.cBoxLowAsh = new System.Windows.Forms.ComboBox();
            this.cBoxClock = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cBoxGrayLevel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cBoxNoSign = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cBoxDuty = new System.Windows.Forms.ComboBox();
            this.cBoxRotation = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cBoxOECompensate = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cBoxRGB = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numLoadY = new CSharpWin.NumericUpDownEx();
            this.numLoadX = new CSharpWin.NumericUpDownEx();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboxMicroType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cBoxBlankLevel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cBoxInlinePeriod = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cBoxCutMode = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRefreshRate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblMinOE = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblLuminanceEfficiency = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblNopBTip = new System.Windows.Forms.Label();
            this.lblFramesRate = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblOETip = new System.Windows.Forms.Label();
            this.btnAptitude = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnBackRead = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.btnSendScan = new System.Windows.Forms.Button();
            this.btnSaveScan = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.bwSendData = new System.ComponentModel.BackgroundWorker();
            this.bwReadData = new System.ComponentModel.BackgroundWorker();
            this.tabTools = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cBoxAdjustMode = new System.Windows.Forms.ComboBox();
            this.rbtnBlueB = new System.Windows.Forms.RadioButton();
            this.rbtnBlueG = new System.Windows.Forms.RadioButton();
            this.rbtnBlueR = new System.Windows.Forms.RadioButton();
            this.rbtnGreenB = new System.Windows.Forms.RadioButton();
            this.rbtnGreenG = new System.Windows.Forms.RadioButton();
            this.rbtnGreenR = new System.Windows.Forms.RadioButton();
            this.rbtnRedB = new System.Windows.Forms.RadioButton();
            this.rbtnRedGreen = new System.Windows.Forms.RadioButton();
            this.rbtnRedR = new System.Windows.Forms.RadioButton();
            this.comBoxSelectCard = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.DataGridAdjust = new System.Windows.Forms.DataGridView();
            this.cmsRowCol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAllRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllCol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWhole = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArea = new System.Windows.Forms.ToolStripMenuItem();
            this.cBoxAdjustPrecise = new System.Windows.Forms.ComboBox();
            this.checkAdjust = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblAdjustInfo = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblAdjustName = new System.Windows.Forms.LinkLabel();
            this.label30 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lblerror = new System.Windows.Forms.Label();
            this.cbxerror = new System.Windows.Forms.ComboBox();
            this.btnLoadBox = new System.Windows.Forms.Button();
            this.btnSaveAdjust = new System.Windows.Forms.Button();
            this.btnSendAdjust = new System.Windows.Forms.Button();
            this.btnLoadAdjust = new System.Windows.Forms.Button();
            this.bwSendAdjust = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel15.SuspendLayout();
            this.plMaual.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadX)).BeginInit();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabTools.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridAdjust)).BeginInit();
            this.cmsRowCol.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblConfigInfo);
            this.groupBox1.Controls.Add(this.btnFileInfo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.linkLblFileName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblConfigInfo
            // 
            resources.ApplyResources(this.lblConfigInfo, "lblConfigInfo");
            this.lblConfigInfo.Name = "lblConfigInfo";
            // 
            // btnFileInfo
            // 
            this.btnFileInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnFileInfo, "btnFileInfo");
            this.btnFileInfo.Name = "btnFileInfo";
            this.btnFileInfo.UseVisualStyleBackColor = true;
            this.btnFileInfo.Click += new System.EventHandler(this.btnFileInfo_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // linkLblFileName
            // 
            resources.ApplyResources(this.linkLblFileName, "linkLblFileName");
            this.linkLblFileName.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLblFileName.Name = "linkLblFileName";
            this.linkLblFileName.TabStop = true;
            this.linkLblFileName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblFileName_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cBoxClockPhase
            // 
            this.cBoxClockPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxClockPhase.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxClockPhase, "cBoxClockPhase");
            this.cBoxClockPhase.Name = "cBoxClockPhase";
            this.cBoxClockPhase.SelectionChangeCommitted += new System.EventHandler(this.cBoxClockPhase_SelectionChangeCommitted);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnGain);
            this.groupBox2.Controls.Add(this.panel15);
            this.groupBox2.Controls.Add(this.plMaual);
            this.groupBox2.Controls.Add(this.btnGamma);
            this.groupBox2.Controls.Add(this.panel13);
            this.groupBox2.Controls.Add(this.cBoxClock);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cBoxGrayLevel);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cBoxNoSign);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.cBoxDuty);
            this.groupBox2.Controls.Add(this.cBoxRotation);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.cBoxOECompensate);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.cBoxRGB);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.numLoadY);
            this.groupBox2.Controls.Add(this.numLoadX);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cboxMicroType);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.panel12);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnGain
            // 
            this.btnGain.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnGain, "btnGain");
            this.btnGain.Name = "btnGain";
            this.btnGain.UseVisualStyleBackColor = true;
            this.btnGain.Click += new System.EventHandler(this.btnGain_Click);
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label23);
            this.panel15.Controls.Add(this.cboxBreakupMuti);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cboxBreakupMuti
            // 
            this.cboxBreakupMuti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxBreakupMuti.FormattingEnabled = true;
            this.cboxBreakupMuti.Items.AddRange(new object[] {
            resources.GetString("cboxBreakupMuti.Items"),
            resources.GetString("cboxBreakupMuti.Items1"),
            resources.GetString("cboxBreakupMuti.Items2"),
            resources.GetString("cboxBreakupMuti.Items3"),
            resources.GetString("cboxBreakupMuti.Items4"),
            resources.GetString("cboxBreakupMuti.Items5"),
            resources.GetString("cboxBreakupMuti.Items6"),
            resources.GetString("cboxBreakupMuti.Items7"),
            resources.GetString("cboxBreakupMuti.Items8"),
            resources.GetString("cboxBreakupMuti.Items9"),
            resources.GetString("cboxBreakupMuti.Items10"),
            resources.GetString("cboxBreakupMuti.Items11"),
            resources.GetString("cboxBreakupMuti.Items12")});
            resources.ApplyResources(this.cboxBreakupMuti, "cboxBreakupMuti");
            this.cboxBreakupMuti.Name = "cboxBreakupMuti";
            this.cboxBreakupMuti.SelectionChangeCommitted += new System.EventHandler(this.cboxBreakupMuti_SelectionChangeCommitted);
            // 
            // plMaual
            // 
            this.plMaual.Controls.Add(this.cboxGrayManual);
            this.plMaual.Controls.Add(this.cboxManualGray);
            resources.ApplyResources(this.plMaual, "plMaual");
            this.plMaual.Name = "plMaual";
            // 
            // cboxGrayManual
            // 
            this.cboxGrayManual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxGrayManual.FormattingEnabled = true;
            this.cboxGrayManual.Items.AddRange(new object[] {
            resources.GetString("cboxGrayManual.Items"),
            resources.GetString("cboxGrayManual.Items1")});
            resources.ApplyResources(this.cboxGrayManual, "cboxGrayManual");
            this.cboxGrayManual.Name = "cboxGrayManual";
            this.cboxGrayManual.SelectionChangeCommitted += new System.EventHandler(this.cboxGrayManual_SelectionChangeCommitted);
            // 
            // cboxManualGray
            // 
            resources.ApplyResources(this.cboxManualGray, "cboxManualGray");
            this.cboxManualGray.Name = "cboxManualGray";
            this.cboxManualGray.UseVisualStyleBackColor = true;
            this.cboxManualGray.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cboxManualGray_MouseUp);
            // 
            // btnGamma
            // 
            this.btnGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnGamma, "btnGamma");
            this.btnGamma.Name = "btnGamma";
            this.btnGamma.UseVisualStyleBackColor = true;
            this.btnGamma.Click += new System.EventHandler(this.btnGamma_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label11);
            this.panel13.Controls.Add(this.cBoxLowAsh);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cBoxLowAsh
            // 
            this.cBoxLowAsh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxLowAsh.FormattingEnabled = true;
            this.cBoxLowAsh.Items.AddRange(new object[] {
            resources.GetString("cBoxLowAsh.Items"),
            resources.GetString("cBoxLowAsh.Items1"),
            resources.GetString("cBoxLowAsh.Items2")});
            resources.ApplyResources(this.cBoxLowAsh, "cBoxLowAsh");
            this.cBoxLowAsh.Name = "cBoxLowAsh";
            this.cBoxLowAsh.SelectionChangeCommitted += new System.EventHandler(this.cBoxLowAsh_SelectionChangeCommitted);
            // 
            // cBoxClock
            // 
            this.cBoxClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxClock.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxClock, "cBoxClock");
            this.cBoxClock.Name = "cBoxClock";
            this.cBoxClock.SelectionChangeCommitted += new System.EventHandler(this.cBoxClock_SelectionChangeCommitted);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cBoxGrayLevel
            // 
            this.cBoxGrayLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGrayLevel.FormattingEnabled = true;
            this.cBoxGrayLevel.Items.AddRange(new object[] {
            resources.GetString("cBoxGrayLevel.Items"),
            resources.GetString("cBoxGrayLevel.Items1"),
            resources.GetString("cBoxGrayLevel.Items2"),
            resources.GetString("cBoxGrayLevel.Items3"),
            resources.GetString("cBoxGrayLevel.Items4"),
            resources.GetString("cBoxGrayLevel.Items5"),
            resources.GetString("cBoxGrayLevel.Items6"),
            resources.GetString("cBoxGrayLevel.Items7"),
            resources.GetString("cBoxGrayLevel.Items8")});
            resources.ApplyResources(this.cBoxGrayLevel, "cBoxGrayLevel");
            this.cBoxGrayLevel.Name = "cBoxGrayLevel";
            this.cBoxGrayLevel.SelectionChangeCommitted += new System.EventHandler(this.cBoxGrayLevel_SelectionChangeCommitted);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cBoxNoSign
            // 
            this.cBoxNoSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxNoSign.FormattingEnabled = true;
            this.cBoxNoSign.Items.AddRange(new object[] {
            resources.GetString("cBoxNoSign.Items"),
            resources.GetString("cBoxNoSign.Items1")});
            resources.ApplyResources(this.cBoxNoSign, "cBoxNoSign");
            this.cBoxNoSign.Name = "cBoxNoSign";
            this.cBoxNoSign.SelectionChangeCommitted += new System.EventHandler(this.cBoxNoSign_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cBoxDuty
            // 
            this.cBoxDuty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDuty.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxDuty, "cBoxDuty");
            this.cBoxDuty.Name = "cBoxDuty";
            this.cBoxDuty.SelectedValueChanged += new System.EventHandler(this.cBoxDuty_SelectedValueChanged);
            // 
            // cBoxRotation
            // 
            this.cBoxRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRotation.FormattingEnabled = true;
            this.cBoxRotation.Items.AddRange(new object[] {
            resources.GetString("cBoxRotation.Items"),
            resources.GetString("cBoxRotation.Items1"),
            resources.GetString("cBoxRotation.Items2"),
            resources.GetString("cBoxRotation.Items3"),
            resources.GetString("cBoxRotation.Items4"),
            resources.GetString("cBoxRotation.Items5")});
            resources.ApplyResources(this.cBoxRotation, "cBoxRotation");
            this.cBoxRotation.Name = "cBoxRotation";
            this.cBoxRotation.SelectionChangeCommitted += new System.EventHandler(this.cBoxRotation_SelectionChangeCommitted);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cBoxOECompensate
            // 
            this.cBoxOECompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxOECompensate.FormattingEnabled = true;
            this.cBoxOECompensate.Items.AddRange(new object[] {
            resources.GetString("cBoxOECompensate.Items"),
            resources.GetString("cBoxOECompensate.Items1"),
            resources.GetString("cBoxOECompensate.Items2")});
            resources.ApplyResources(this.cBoxOECompensate, "cBoxOECompensate");
            this.cBoxOECompensate.Name = "cBoxOECompensate";
            this.cBoxOECompensate.SelectionChangeCommitted += new System.EventHandler(this.cBoxOECompensate_SelectionChangeCommitted);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cBoxRGB
            // 
            this.cBoxRGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRGB.FormattingEnabled = true;
            this.cBoxRGB.Items.AddRange(new object[] {
            resources.GetString("cBoxRGB.Items"),
            resources.GetString("cBoxRGB.Items1"),
            resources.GetString("cBoxRGB.Items2"),
            resources.GetString("cBoxRGB.Items3"),
            resources.GetString("cBoxRGB.Items4"),
            resources.GetString("cBoxRGB.Items5")});
            resources.ApplyResources(this.cBoxRGB, "cBoxRGB");
            this.cBoxRGB.Name = "cBoxRGB";
            this.cBoxRGB.SelectionChangeCommitted += new System.EventHandler(this.cBoxRGB_SelectionChangeCommitted);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // numLoadY
            // 
            resources.ApplyResources(this.numLoadY, "numLoadY");
            this.numLoadY.Maximum = new decimal(new int[] {
            511,
            0,
            0,
            0});
            this.numLoadY.Name = "numLoadY";
            // 
            // numLoadX
            // 
            resources.ApplyResources(this.numLoadX, "numLoadX");
            this.numLoadX.Maximum = new decimal(new int[] {
            511,
            0,
            0,
            0});
            this.numLoadX.Name = "numLoadX";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboxMicroType
            // 
            this.cboxMicroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMicroType.FormattingEnabled = true;
            this.cboxMicroType.Items.AddRange(new object[] {
            resources.GetString("cboxMicroType.Items"),
            resources.GetString("cboxMicroType.Items1"),
            resources.GetString("cboxMicroType.Items2"),
            resources.GetString("cboxMicroType.Items3"),
            resources.GetString("cboxMicroType.Items4"),
            resources.GetString("cboxMicroType.Items5"),
            resources.GetString("cboxMicroType.Items6")});
            resources.ApplyResources(this.cboxMicroType, "cboxMicroType");
            this.cboxMicroType.Name = "cboxMicroType";
            this.cboxMicroType.SelectionChangeCommitted += new System.EventHandler(this.cboxMicroType_SelectionChangeCommitted);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label9);
            this.panel12.Controls.Add(this.cBoxBlankLevel);
            this.panel12.Controls.Add(this.label10);
            this.panel12.Controls.Add(this.cBoxInlinePeriod);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cBoxBlankLevel
            // 
            this.cBoxBlankLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxBlankLevel.FormattingEnabled = true;
            this.cBoxBlankLevel.Items.AddRange(new object[] {
            resources.GetString("cBoxBlankLevel.Items"),
            resources.GetString("cBoxBlankLevel.Items1"),
            resources.GetString("cBoxBlankLevel.Items2")});
            resources.ApplyResources(this.cBoxBlankLevel, "cBoxBlankLevel");
            this.cBoxBlankLevel.Name = "cBoxBlankLevel";
            this.cBoxBlankLevel.SelectionChangeCommitted += new System.EventHandler(this.cBoxBlankLevel_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cBoxInlinePeriod
            // 
            this.cBoxInlinePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxInlinePeriod.FormattingEnabled = true;
            this.cBoxInlinePeriod.Items.AddRange(new object[] {
            resources.GetString("cBoxInlinePeriod.Items"),
            resources.GetString("cBoxInlinePeriod.Items1"),
            resources.GetString("cBoxInlinePeriod.Items2"),
            resources.GetString("cBoxInlinePeriod.Items3"),
            resources.GetString("cBoxInlinePeriod.Items4")});
            resources.ApplyResources(this.cBoxInlinePeriod, "cBoxInlinePeriod");
            this.cBoxInlinePeriod.Name = "cBoxInlinePeriod";
            this.cBoxInlinePeriod.SelectionChangeCommitted += new System.EventHandler(this.cBoxInlinePeriod_SelectionChangeCommitted);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cBoxCutMode
            // 
            this.cBoxCutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCutMode.FormattingEnabled = true;
            this.cBoxCutMode.Items.AddRange(new object[] {
            resources.GetString("cBoxCutMode.Items"),
            resources.GetString("cBoxCutMode.Items1"),
            resources.GetString("cBoxCutMode.Items2"),
            resources.GetString("cBoxCutMode.Items3"),
            resources.GetString("cBoxCutMode.Items4"),
            resources.GetString("cBoxCutMode.Items5"),
            resources.GetString("cBoxCutMode.Items6"),
            resources.GetString("cBoxCutMode.Items7")});
            resources.ApplyResources(this.cBoxCutMode, "cBoxCutMode");
            this.cBoxCutMode.Name = "cBoxCutMode";
            this.cBoxCutMode.SelectionChangeCommitted += new System.EventHandler(this.cBoxCutMode_SelectionChangeCommitted);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRefreshRate);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.lblMinOE);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.lblLuminanceEfficiency);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.lblNopBTip);
            this.groupBox3.Controls.Add(this.lblFramesRate);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.lblOETip);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblRefreshRate
            // 
            resources.ApplyResources(this.lblRefreshRate, "lblRefreshRate");
            this.lblRefreshRate.Name = "lblRefreshRate";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblMinOE
            // 
            resources.ApplyResources(this.lblMinOE, "lblMinOE");
            this.lblMinOE.Name = "lblMinOE";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // lblLuminanceEfficiency
            // 
            resources.ApplyResources(this.lblLuminanceEfficiency, "lblLuminanceEfficiency");
            this.lblLuminanceEfficiency.Name = "lblLuminanceEfficiency";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // lblNopBTip
            // 
            resources.ApplyResources(this.lblNopBTip, "lblNopBTip");
            this.lblNopBTip.ForeColor = System.Drawing.Color.Red;
            this.lblNopBTip.Name = "lblNopBTip";
            // 
            // lblFramesRate
            // 
            resources.ApplyResources(this.lblFramesRate, "lblFramesRate");
            this.lblFramesRate.Name = "lblFramesRate";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lblOETip
            // 
            resources.ApplyResources(this.lblOETip, "lblOETip");
            this.lblOETip.ForeColor = System.Drawing.Color.Red;
            this.lblOETip.Name = "lblOETip";
            // 
            // btnAptitude
            // 
            this.btnAptitude.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnAptitude, "btnAptitude");
            this.btnAptitude.Name = "btnAptitude";
            this.btnAptitude.UseVisualStyleBackColor = true;
            this.btnAptitude.Click += new System.EventHandler(this.btnAptitude_Click);
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnBackRead
            // 
            this.btnBackRead.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnBackRead, "btnBackRead");
            this.btnBackRead.Name = "btnBackRead";
            this.btnBackRead.UseVisualStyleBackColor = true;
            this.btnBackRead.Click += new System.EventHandler(this.btnBackRead_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnSendScan
            // 
            this.btnSendScan.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSendScan, "btnSendScan");
            this.btnSendScan.Name = "btnSendScan";
            this.btnSendScan.UseVisualStyleBackColor = true;
            this.btnSendScan.Click += new System.EventHandler(this.btnSendScan_Click);
            // 
            // btnSaveScan
            // 
            this.btnSaveScan.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSaveScan, "btnSaveScan");
            this.btnSaveScan.Name = "btnSaveScan";
            this.btnSaveScan.UseVisualStyleBackColor = true;
            this.btnSaveScan.Click += new System.EventHandler(this.btnSaveScan_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnBackRead);
            this.panel11.Controls.Add(this.btnSaveScan);
            this.panel11.Controls.Add(this.btnAptitude);
            this.panel11.Controls.Add(this.btnSendScan);
            this.panel11.Controls.Add(this.btnImport);
            this.panel11.Controls.Add(this.btnSaveFile);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // bwSendData
            // 
            this.bwSendData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendData_DoWork);
            this.bwSendData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendData_RunWorkerCompleted);
            // 
            // bwReadData
            // 
            this.bwReadData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwReadData_DoWork);
            this.bwReadData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwReadData_RunWorkerCompleted);
            // 
            // tabTools
            // 
            this.tabTools.Controls.Add(this.tabPage1);
            this.tabTools.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabTools, "tabTools");
            this.tabTools.Name = "tabTools";
            this.tabTools.SelectedIndex = 0;
            this.tabTools.SelectedIndexChanged += new System.EventHandler(this.tabTools_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.panel11);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage2.Controls.Add(this.cBoxAdjustMode);
            this.tabPage2.Controls.Add(this.rbtnBlueB);
            this.tabPage2.Controls.Add(this.rbtnBlueG);
            this.tabPage2.Controls.Add(this.rbtnBlueR);
            this.tabPage2.Controls.Add(this.rbtnGreenB);
            this.tabPage2.Controls.Add(this.rbtnGreenG);
            this.tabPage2.Controls.Add(this.rbtnGreenR);
            this.tabPage2.Controls.Add(this.rbtnRedB);
            this.tabPage2.Controls.Add(this.rbtnRedGreen);
            this.tabPage2.Controls.Add(this.rbtnRedR);
            this.tabPage2.Controls.Add(this.comBoxSelectCard);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.DataGridAdjust);
            this.tabPage2.Controls.Add(this.cBoxAdjustPrecise);
            this.tabPage2.Controls.Add(this.checkAdjust);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.panel14);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // cBoxAdjustMode
            // 
            this.cBoxAdjustMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxAdjustMode.FormattingEnabled = true;
            this.cBoxAdjustMode.Items.AddRange(new object[] {
            resources.GetString("cBoxAdjustMode.Items"),
            resources.GetString("cBoxAdjustMode.Items1")});
            resources.ApplyResources(this.cBoxAdjustMode, "cBoxAdjustMode");
            this.cBoxAdjustMode.Name = "cBoxAdjustMode";
            this.cBoxAdjustMode.SelectionChangeCommitted += new System.EventHandler(this.cBoxAdjustMode_SelectionChangeCommitted);
            // 
            // rbtnBlueB
            // 
            resources.ApplyResources(this.rbtnBlueB, "rbtnBlueB");
            this.rbtnBlueB.Name = "rbtnBlueB";
            this.rbtnBlueB.UseVisualStyleBackColor = true;
            this.rbtnBlueB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnBlueG
            // 
            resources.ApplyResources(this.rbtnBlueG, "rbtnBlueG");
            this.rbtnBlueG.Name = "rbtnBlueG";
            this.rbtnBlueG.UseVisualStyleBackColor = true;
            this.rbtnBlueG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnBlueR
            // 
            resources.ApplyResources(this.rbtnBlueR, "rbtnBlueR");
            this.rbtnBlueR.Name = "rbtnBlueR";
            this.rbtnBlueR.UseVisualStyleBackColor = true;
            this.rbtnBlueR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenB
            // 
            resources.ApplyResources(this.rbtnGreenB, "rbtnGreenB");
            this.rbtnGreenB.Name = "rbtnGreenB";
            this.rbtnGreenB.UseVisualStyleBackColor = true;
            this.rbtnGreenB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenG
            // 
            resources.ApplyResources(this.rbtnGreenG, "rbtnGreenG");
            this.rbtnGreenG.Name = "rbtnGreenG";
            this.rbtnGreenG.UseVisualStyleBackColor = true;
            this.rbtnGreenG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenR
            // 
            resources.ApplyResources(this.rbtnGreenR, "rbtnGreenR");
            this.rbtnGreenR.Name = "rbtnGreenR";
            this.rbtnGreenR.UseVisualStyleBackColor = true;
            this.rbtnGreenR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedB
            // 
            resources.ApplyResources(this.rbtnRedB, "rbtnRedB");
            this.rbtnRedB.Name = "rbtnRedB";
            this.rbtnRedB.UseVisualStyleBackColor = true;
            this.rbtnRedB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedGreen
            // 
            resources.ApplyResources(this.rbtnRedGreen, "rbtnRedGreen");
            this.rbtnRedGreen.Name = "rbtnRedGreen";
            this.rbtnRedGreen.Tag = "";
            this.rbtnRedGreen.UseVisualStyleBackColor = true;
            this.rbtnRedGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedR
            // 
            resources.ApplyResources(this.rbtnRedR, "rbtnRedR");
            this.rbtnRedR.Checked = true;
            this.rbtnRedR.Name = "rbtnRedR";
            this.rbtnRedR.TabStop = true;
            this.rbtnRedR.UseVisualStyleBackColor = true;
            this.rbtnRedR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // comBoxSelectCard
            // 
            this.comBoxSelectCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxSelectCard.FormattingEnabled = true;
            resources.ApplyResources(this.comBoxSelectCard, "comBoxSelectCard");
            this.comBoxSelectCard.Name = "comBoxSelectCard";
            this.comBoxSelectCard.SelectionChangeCommitted += new System.EventHandler(this.comBoxSelectCard_SelectionChangeCommitted);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // DataGridAdjust
            // 
            this.DataGridAdjust.AllowUserToAddRows = false;
            this.DataGridAdjust.AllowUserToDeleteRows = false;
            this.DataGridAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridAdjust.ContextMenuStrip = this.cmsRowCol;
            resources.ApplyResources(this.DataGridAdjust, "DataGridAdjust");
            this.DataGridAdjust.Name = "DataGridAdjust";
            this.DataGridAdjust.RowTemplate.Height = 23;
            this.DataGridAdjust.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DataGridAdjust_CellParsing);
            this.DataGridAdjust.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdjust_CellValueChanged);
            // 
            // cmsRowCol
            // 
            this.cmsRowCol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllRow,
            this.tsmiAllCol,
            this.tsmiWhole,
            this.tsmiArea});
            this.cmsRowCol.Name = "cmsRowCol";
            resources.ApplyResources(this.cmsRowCol, "cmsRowCol");
            // 
            // tsmiAllRow
            // 
            this.tsmiAllRow.Name = "tsmiAllRow";
            resources.ApplyResources(this.tsmiAllRow, "tsmiAllRow");
            this.tsmiAllRow.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiAllCol
            // 
            this.tsmiAllCol.Name = "tsmiAllCol";
            resources.ApplyResources(this.tsmiAllCol, "tsmiAllCol");
            this.tsmiAllCol.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiWhole
            // 
            this.tsmiWhole.Name = "tsmiWhole";
            resources.ApplyResources(this.tsmiWhole, "tsmiWhole");
            this.tsmiWhole.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiArea
            // 
            this.tsmiArea.Name = "tsmiArea";
            resources.ApplyResources(this.tsmiArea, "tsmiArea");
            this.tsmiArea.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // cBoxAdjustPrecise
            // 
            this.cBoxAdjustPrecise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cBoxAdjustPrecise, "cBoxAdjustPrecise");
            this.cBoxAdjustPrecise.FormattingEnabled = true;
            this.cBoxAdjustPrecise.Items.AddRange(new object[] {
            resources.GetString("cBoxAdjustPrecise.Items"),
            resources.GetString("cBoxAdjustPrecise.Items1")});
            this.cBoxAdjustPrecise.Name = "cBoxAdjustPrecise";
            this.cBoxAdjustPrecise.SelectionChangeCommitted += new System.EventHandler(this.cBoxAdjustPrecise_SelectionChangeCommitted);
            // 
            // checkAdjust
            // 
            resources.ApplyResources(this.checkAdjust, "checkAdjust");
            this.checkAdjust.Name = "checkAdjust";
            this.checkAdjust.UseVisualStyleBackColor = true;
            this.checkAdjust.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkAdjust_MouseUp_1);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblAdjustInfo);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.lblAdjustName);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblAdjustInfo
            // 
            resources.ApplyResources(this.lblAdjustInfo, "lblAdjustInfo");
            this.lblAdjustInfo.Name = "lblAdjustInfo";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lblAdjustName
            // 
            resources.ApplyResources(this.lblAdjustName, "lblAdjustName");
            this.lblAdjustName.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.lblAdjustName.Name = "lblAdjustName";
            this.lblAdjustName.TabStop = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.lblerror);
            this.panel14.Controls.Add(this.cbxerror);
            this.panel14.Controls.Add(this.btnLoadBox);
            this.panel14.Controls.Add(this.btnSaveAdjust);
            this.panel14.Controls.Add(this.btnSendAdjust);
            this.panel14.Controls.Add(this.btnLoadAdjust);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // lblerror
            // 
            resources.ApplyResources(this.lblerror, "lblerror");
            this.lblerror.Name = "lblerror";
            // 
            // cbxerror
            // 
            this.cbxerror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxerror.FormattingEnabled = true;
            resources.ApplyResources(this.cbxerror, "cbxerror");
            this.cbxerror.Name = "cbxerror";
            // 
            // btnLoadBox
            // 
            this.btnLoadBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLoadBox, "btnLoadBox");
            this.btnLoadBox.Name = "btnLoadBox";
            this.btnLoadBox.UseVisualStyleBackColor = true;
            this.btnLoadBox.Click += new System.EventHandler(this.btnLoadBox_Click);
            // 
            // btnSaveAdjust
            // 
            this.btnSaveAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSaveAdjust, "btnSaveAdjust");
            this.btnSaveAdjust.Name = "btnSaveAdjust";
            this.btnSaveAdjust.UseVisualStyleBackColor = true;
            this.btnSaveAdjust.Click += new System.EventHandler(this.btnSaveAdjust_Click);
            // 
            // btnSendAdjust
            // 
            this.btnSendAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSendAdjust, "btnSendAdjust");
            this.btnSendAdjust.Name = "btnSendAdjust";
            this.btnSendAdjust.UseVisualStyleBackColor = true;
            this.btnSendAdjust.Click += new System.EventHandler(this.btnSendAdjust_Click);
            // 
            // btnLoadAdjust
            // 
            this.btnLoadAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLoadAdjust, "btnLoadAdjust");
            this.btnLoadAdjust.Name = "btnLoadAdjust";
            this.btnLoadAdjust.UseVisualStyleBackColor = true;
            this.btnLoadAdjust.Click += new System.EventHandler(this.btnLoadAdjust_Click);
            // 
            // bwSendAdjust
            // 
            this.bwSendAdjust.WorkerReportsProgress = true;
            this.bwSendAdjust.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendAdjust_DoWork);
            this.bwSendAdjust.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendAdjust_RunWorkerCompleted);
            // 
            // FrmAdvancedSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabTools);
            this.Controls.Add(this.cBoxCutMode);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cBoxClockPhase);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmAdvancedSet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAdvancedSet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAdvancedSet_FormClosed);
            this.Load += new System.EventHandler(this.FrmAdvancedSet_Load);
            this.Controls.SetChildIndex(this.cBoxClockPhase, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.cBoxCutMode, 0);
            this.Controls.SetChildIndex(this.tabTools, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.plMaual.ResumeLayout(false);
            this.plMaual.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadX)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.tabTools.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridAdjust)).EndInit();
            this.cmsRowCol.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblConfigInfo;
        private System.Windows.Forms.Button btnFileInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLblFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cboxMicroType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cBoxLowAsh;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cBoxClockPhase;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cBoxGrayLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBoxClock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblMinOE;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblLuminanceEfficiency;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblFramesRate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnAptitude;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnBackRead;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.Button btnSendScan;
        private System.Windows.Forms.Button btnSaveScan;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox cBoxDuty;
        private System.Windows.Forms.Label lblOETip;
        private System.Windows.Forms.Label lblRefreshRate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cBoxCutMode;
        private System.ComponentModel.BackgroundWorker bwSendData;
        private System.Windows.Forms.ComboBox cBoxBlankLevel;
        private System.Windows.Forms.ComboBox cBoxInlinePeriod;
        private System.Windows.Forms.Label label10;
        private CSharpWin.NumericUpDownEx numLoadY;
        private CSharpWin.NumericUpDownEx numLoadX;
        private System.Windows.Forms.Label label13;
        private System.ComponentModel.BackgroundWorker bwReadData;
        private System.Windows.Forms.ComboBox cBoxRGB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cBoxOECompensate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cBoxRotation;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cBoxNoSign;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TabControl tabTools;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblAdjustInfo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.LinkLabel lblAdjustName;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnSaveAdjust;
        private System.Windows.Forms.Button btnSendAdjust;
        private System.Windows.Forms.Button btnLoadAdjust;
        private System.ComponentModel.BackgroundWorker bwSendAdjust;
        private System.Windows.Forms.ComboBox comBoxSelectCard;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DataGridView DataGridAdjust;
        private System.Windows.Forms.ComboBox cBoxAdjustPrecise;
        private System.Windows.Forms.CheckBox checkAdjust;
        private System.Windows.Forms.RadioButton rbtnBlueB;
        private System.Windows.Forms.RadioButton rbtnBlueG;
        private System.Windows.Forms.RadioButton rbtnBlueR;
        private System.Windows.Forms.RadioButton rbtnGreenB;
        private System.Windows.Forms.RadioButton rbtnGreenG;
        private System.Windows.Forms.RadioButton rbtnGreenR;
        private System.Windows.Forms.RadioButton rbtnRedB;
        private System.Windows.Forms.RadioButton rbtnRedGreen;
        private System.Windows.Forms.RadioButton rbtnRedR;
        private System.Windows.Forms.ContextMenuStrip cmsRowCol;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllRow;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllCol;
        private System.Windows.Forms.ToolStripMenuItem tsmiWhole;
        private System.Windows.Forms.ToolStripMenuItem tsmiArea;
        private System.Windows.Forms.ComboBox cBoxAdjustMode;
        private System.Windows.Forms.Button btnLoadBox;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboxBreakupMuti;
        private System.Windows.Forms.Label lblNopBTip;
        private System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.ComboBox cbxerror;
        private System.Windows.Forms.Button btnGamma;
        private System.Windows.Forms.ComboBox cboxGrayManual;
        private System.Windows.Forms.CheckBox cboxManualGray;
        private System.Windows.Forms.Panel plMaual;
        private System.Windows.Forms.Button btnGain;
    }
}
