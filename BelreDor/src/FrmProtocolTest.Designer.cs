namespace BelreDor
{
    partial class FrmProtocolTest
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProtocolTest));
            this.btnSend = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnExit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtInclude = new System.Windows.Forms.RadioButton();
            this.rbtUnclude = new System.Windows.Forms.RadioButton();
            this.tbxView = new System.Windows.Forms.TextBox();
            this.tbxInput = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.tbxPrimaryAddress1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxPrimaryAddress2 = new System.Windows.Forms.TextBox();
            this.tbxSlaveryAddress1 = new System.Windows.Forms.TextBox();
            this.tbxSlaveryAddress2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxPrimaryCommand = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxSlaveryCommand = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxSlaveryLength = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxPrimaryLength = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMainFile = new System.Windows.Forms.Button();
            this.btnSubFile = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxSlaveryGoal = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbxOP_COMM = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnOpen2Close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxSeiral = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxDmxPro = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.combxSerial = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cBoxWriteMicroType = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cboxScanExtenWrite = new System.Windows.Forms.ComboBox();
            this.combxEraseMode = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnLoadFile = new System.Windows.Forms.Button();
            this.rbtnAssignScan = new System.Windows.Forms.RadioButton();
            this.rbtnAllScan = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.tbxWriteIndex = new System.Windows.Forms.TextBox();
            this.tbxWriteLenth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxWriteAddress = new System.Windows.Forms.TextBox();
            this.combxWritePort = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxWriteFlash = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cBoxReadMicroType = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cboxScanExtendRead = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.tbxLenth = new System.Windows.Forms.TextBox();
            this.tbxReadAddress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.checkReadFlash = new System.Windows.Forms.CheckBox();
            this.combxReadPort = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxReadIndex = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cBoxMDIX_CTL = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxDisEraseMode = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnDisLoadFile = new System.Windows.Forms.Button();
            this.rbtnAssignDis = new System.Windows.Forms.RadioButton();
            this.rbtnAllDis = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.btnDisWrite = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.tbxDisWriteIndex = new System.Windows.Forms.TextBox();
            this.tbxDisWriteLength = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbxDisWriteAddr = new System.Windows.Forms.TextBox();
            this.cbxDisWritePort = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkDisWriteFlash = new System.Windows.Forms.CheckBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.cbxDisComm = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnDisRead = new System.Windows.Forms.Button();
            this.tbxDisReadLength = new System.Windows.Forms.TextBox();
            this.tbxDisReadAddr = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.checkDisReadFlash = new System.Windows.Forms.CheckBox();
            this.cbxDisReadPort = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbxDisReadIndex = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.bwScanDebug = new System.ComponentModel.BackgroundWorker();
            this.bwDisDebug = new System.ComponentModel.BackgroundWorker();
            this.plExpendR = new System.Windows.Forms.Panel();
            this.plExpendGR = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.cboxGigabitExpendR = new System.Windows.Forms.ComboBox();
            this.plExpendMW = new System.Windows.Forms.Panel();
            this.plExpendGW = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.cboxGigabitExpendW = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.plExpendR.SuspendLayout();
            this.plExpendGR.SuspendLayout();
            this.plExpendMW.SuspendLayout();
            this.plExpendGW.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btnExit
            // 
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbtInclude
            // 
            resources.ApplyResources(this.rbtInclude, "rbtInclude");
            this.rbtInclude.Checked = true;
            this.rbtInclude.Name = "rbtInclude";
            this.rbtInclude.TabStop = true;
            this.rbtInclude.UseVisualStyleBackColor = true;
            this.rbtInclude.CheckedChanged += new System.EventHandler(this.rbtInclude_CheckedChanged);
            // 
            // rbtUnclude
            // 
            resources.ApplyResources(this.rbtUnclude, "rbtUnclude");
            this.rbtUnclude.Name = "rbtUnclude";
            this.rbtUnclude.UseVisualStyleBackColor = true;
            this.rbtUnclude.CheckedChanged += new System.EventHandler(this.rbtUnclude_CheckedChanged);
            // 
            // tbxView
            // 
            this.tbxView.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxView, "tbxView");
            this.tbxView.Name = "tbxView";
            this.tbxView.ReadOnly = true;
            // 
            // tbxInput
            // 
            resources.ApplyResources(this.tbxInput, "tbxInput");
            this.tbxInput.Name = "tbxInput";
            // 
            // btnClear
            // 
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tbxPrimaryAddress1
            // 
            this.tbxPrimaryAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxPrimaryAddress1, "tbxPrimaryAddress1");
            this.tbxPrimaryAddress1.Name = "tbxPrimaryAddress1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbxPrimaryAddress2
            // 
            this.tbxPrimaryAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxPrimaryAddress2, "tbxPrimaryAddress2");
            this.tbxPrimaryAddress2.Name = "tbxPrimaryAddress2";
            // 
            // tbxSlaveryAddress1
            // 
            this.tbxSlaveryAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxSlaveryAddress1, "tbxSlaveryAddress1");
            this.tbxSlaveryAddress1.Name = "tbxSlaveryAddress1";
            // 
            // tbxSlaveryAddress2
            // 
            this.tbxSlaveryAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxSlaveryAddress2, "tbxSlaveryAddress2");
            this.tbxSlaveryAddress2.Name = "tbxSlaveryAddress2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbxPrimaryCommand
            // 
            this.tbxPrimaryCommand.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxPrimaryCommand, "tbxPrimaryCommand");
            this.tbxPrimaryCommand.Name = "tbxPrimaryCommand";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbxSlaveryCommand
            // 
            this.tbxSlaveryCommand.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxSlaveryCommand, "tbxSlaveryCommand");
            this.tbxSlaveryCommand.Name = "tbxSlaveryCommand";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tbxSlaveryLength
            // 
            this.tbxSlaveryLength.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxSlaveryLength, "tbxSlaveryLength");
            this.tbxSlaveryLength.Name = "tbxSlaveryLength";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbxPrimaryLength
            // 
            this.tbxPrimaryLength.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.tbxPrimaryLength, "tbxPrimaryLength");
            this.tbxPrimaryLength.Name = "tbxPrimaryLength";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnMainFile
            // 
            this.btnMainFile.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnMainFile, "btnMainFile");
            this.btnMainFile.Name = "btnMainFile";
            this.btnMainFile.UseVisualStyleBackColor = true;
            this.btnMainFile.Click += new System.EventHandler(this.btnMainFile_Click);
            // 
            // btnSubFile
            // 
            this.btnSubFile.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSubFile, "btnSubFile");
            this.btnSubFile.Name = "btnSubFile";
            this.btnSubFile.UseVisualStyleBackColor = true;
            this.btnSubFile.Click += new System.EventHandler(this.btnSubFile_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tbxSlaveryGoal
            // 
            resources.ApplyResources(this.tbxSlaveryGoal, "tbxSlaveryGoal");
            this.tbxSlaveryGoal.Name = "tbxSlaveryGoal";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage2.Controls.Add(this.tbxOP_COMM);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.tbxView);
            this.tabPage2.Controls.Add(this.tbxSlaveryGoal);
            this.tabPage2.Controls.Add(this.btnSend);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.btnExit);
            this.tabPage2.Controls.Add(this.btnSubFile);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.btnMainFile);
            this.tabPage2.Controls.Add(this.rbtInclude);
            this.tabPage2.Controls.Add(this.btnOpen2Close);
            this.tabPage2.Controls.Add(this.rbtUnclude);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.tbxInput);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.cbxSeiral);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.btnClear);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.tbxPrimaryAddress1);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.tbxPrimaryCommand);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.tbxPrimaryLength);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.tbxSlaveryAddress1);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.tbxSlaveryCommand);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.tbxSlaveryLength);
            this.tabPage2.Controls.Add(this.tbxSlaveryAddress2);
            this.tabPage2.Controls.Add(this.tbxPrimaryAddress2);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // tbxOP_COMM
            // 
            resources.ApplyResources(this.tbxOP_COMM, "tbxOP_COMM");
            this.tbxOP_COMM.Name = "tbxOP_COMM";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // btnOpen2Close
            // 
            this.btnOpen2Close.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnOpen2Close, "btnOpen2Close");
            this.btnOpen2Close.Name = "btnOpen2Close";
            this.btnOpen2Close.UseVisualStyleBackColor = true;
            this.btnOpen2Close.Click += new System.EventHandler(this.btnOpen2Close_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbxSeiral
            // 
            this.cbxSeiral.FormattingEnabled = true;
            resources.ApplyResources(this.cbxSeiral, "cbxSeiral");
            this.cbxSeiral.Name = "cbxSeiral";
            this.cbxSeiral.SelectedIndexChanged += new System.EventHandler(this.cbxSeiral_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.checkBoxDmxPro);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.combxSerial);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // button2
            // 
            this.button2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBoxDmxPro
            // 
            resources.ApplyResources(this.checkBoxDmxPro, "checkBoxDmxPro");
            this.checkBoxDmxPro.Name = "checkBoxDmxPro";
            this.checkBoxDmxPro.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // combxSerial
            // 
            this.combxSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combxSerial.FormattingEnabled = true;
            resources.ApplyResources(this.combxSerial, "combxSerial");
            this.combxSerial.Name = "combxSerial";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.plExpendGW);
            this.groupBox2.Controls.Add(this.plExpendMW);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.cboxScanExtenWrite);
            this.groupBox2.Controls.Add(this.combxEraseMode);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.btnLoadFile);
            this.groupBox2.Controls.Add(this.rbtnAssignScan);
            this.groupBox2.Controls.Add(this.rbtnAllScan);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.btnWrite);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.tbxWriteIndex);
            this.groupBox2.Controls.Add(this.tbxWriteLenth);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.tbxWriteAddress);
            this.groupBox2.Controls.Add(this.combxWritePort);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.checkBoxWriteFlash);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cBoxWriteMicroType
            // 
            this.cBoxWriteMicroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxWriteMicroType.FormattingEnabled = true;
            this.cBoxWriteMicroType.Items.AddRange(new object[] {
            resources.GetString("cBoxWriteMicroType.Items"),
            resources.GetString("cBoxWriteMicroType.Items1"),
            resources.GetString("cBoxWriteMicroType.Items2"),
            resources.GetString("cBoxWriteMicroType.Items3")});
            resources.ApplyResources(this.cBoxWriteMicroType, "cBoxWriteMicroType");
            this.cBoxWriteMicroType.Name = "cBoxWriteMicroType";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cboxScanExtenWrite
            // 
            this.cboxScanExtenWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxScanExtenWrite.FormattingEnabled = true;
            this.cboxScanExtenWrite.Items.AddRange(new object[] {
            resources.GetString("cboxScanExtenWrite.Items"),
            resources.GetString("cboxScanExtenWrite.Items1"),
            resources.GetString("cboxScanExtenWrite.Items2"),
            resources.GetString("cboxScanExtenWrite.Items3")});
            resources.ApplyResources(this.cboxScanExtenWrite, "cboxScanExtenWrite");
            this.cboxScanExtenWrite.Name = "cboxScanExtenWrite";
            this.cboxScanExtenWrite.SelectionChangeCommitted += new System.EventHandler(this.cboxScanExtenWrite_SelectionChangeCommitted);
            // 
            // combxEraseMode
            // 
            this.combxEraseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combxEraseMode.FormattingEnabled = true;
            this.combxEraseMode.Items.AddRange(new object[] {
            resources.GetString("combxEraseMode.Items"),
            resources.GetString("combxEraseMode.Items1")});
            resources.ApplyResources(this.combxEraseMode, "combxEraseMode");
            this.combxEraseMode.Name = "combxEraseMode";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnLoadFile, "btnLoadFile");
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.UseVisualStyleBackColor = true;
            this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
            // 
            // rbtnAssignScan
            // 
            resources.ApplyResources(this.rbtnAssignScan, "rbtnAssignScan");
            this.rbtnAssignScan.Name = "rbtnAssignScan";
            this.rbtnAssignScan.TabStop = true;
            this.rbtnAssignScan.UseVisualStyleBackColor = true;
            this.rbtnAssignScan.CheckedChanged += new System.EventHandler(this.rbtnAssignScan_CheckedChanged);
            // 
            // rbtnAllScan
            // 
            resources.ApplyResources(this.rbtnAllScan, "rbtnAllScan");
            this.rbtnAllScan.Name = "rbtnAllScan";
            this.rbtnAllScan.TabStop = true;
            this.rbtnAllScan.UseVisualStyleBackColor = true;
            this.rbtnAllScan.CheckedChanged += new System.EventHandler(this.rbtnAllScan_CheckedChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btnWrite
            // 
            this.btnWrite.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tbxWriteIndex
            // 
            resources.ApplyResources(this.tbxWriteIndex, "tbxWriteIndex");
            this.tbxWriteIndex.Name = "tbxWriteIndex";
            // 
            // tbxWriteLenth
            // 
            resources.ApplyResources(this.tbxWriteLenth, "tbxWriteLenth");
            this.tbxWriteLenth.Name = "tbxWriteLenth";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tbxWriteAddress
            // 
            resources.ApplyResources(this.tbxWriteAddress, "tbxWriteAddress");
            this.tbxWriteAddress.Name = "tbxWriteAddress";
            // 
            // combxWritePort
            // 
            this.combxWritePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combxWritePort.FormattingEnabled = true;
            this.combxWritePort.Items.AddRange(new object[] {
            resources.GetString("combxWritePort.Items"),
            resources.GetString("combxWritePort.Items1"),
            resources.GetString("combxWritePort.Items2"),
            resources.GetString("combxWritePort.Items3")});
            resources.ApplyResources(this.combxWritePort, "combxWritePort");
            this.combxWritePort.Name = "combxWritePort";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // checkBoxWriteFlash
            // 
            resources.ApplyResources(this.checkBoxWriteFlash, "checkBoxWriteFlash");
            this.checkBoxWriteFlash.Name = "checkBoxWriteFlash";
            this.checkBoxWriteFlash.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plExpendGR);
            this.groupBox1.Controls.Add(this.plExpendR);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.cboxScanExtendRead);
            this.groupBox1.Controls.Add(this.btnRead);
            this.groupBox1.Controls.Add(this.tbxLenth);
            this.groupBox1.Controls.Add(this.tbxReadAddress);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.checkReadFlash);
            this.groupBox1.Controls.Add(this.combxReadPort);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.tbxReadIndex);
            this.groupBox1.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // cBoxReadMicroType
            // 
            this.cBoxReadMicroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxReadMicroType.FormattingEnabled = true;
            this.cBoxReadMicroType.Items.AddRange(new object[] {
            resources.GetString("cBoxReadMicroType.Items"),
            resources.GetString("cBoxReadMicroType.Items1"),
            resources.GetString("cBoxReadMicroType.Items2"),
            resources.GetString("cBoxReadMicroType.Items3")});
            resources.ApplyResources(this.cBoxReadMicroType, "cBoxReadMicroType");
            this.cBoxReadMicroType.Name = "cBoxReadMicroType";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cboxScanExtendRead
            // 
            this.cboxScanExtendRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxScanExtendRead.FormattingEnabled = true;
            this.cboxScanExtendRead.Items.AddRange(new object[] {
            resources.GetString("cboxScanExtendRead.Items"),
            resources.GetString("cboxScanExtendRead.Items1"),
            resources.GetString("cboxScanExtendRead.Items2"),
            resources.GetString("cboxScanExtendRead.Items3")});
            resources.ApplyResources(this.cboxScanExtendRead, "cboxScanExtendRead");
            this.cboxScanExtendRead.Name = "cboxScanExtendRead";
            this.cboxScanExtendRead.SelectionChangeCommitted += new System.EventHandler(this.cboxScanExtendRead_SelectionChangeCommitted);
            // 
            // btnRead
            // 
            this.btnRead.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tbxLenth
            // 
            resources.ApplyResources(this.tbxLenth, "tbxLenth");
            this.tbxLenth.Name = "tbxLenth";
            // 
            // tbxReadAddress
            // 
            resources.ApplyResources(this.tbxReadAddress, "tbxReadAddress");
            this.tbxReadAddress.Name = "tbxReadAddress";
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
            // checkReadFlash
            // 
            resources.ApplyResources(this.checkReadFlash, "checkReadFlash");
            this.checkReadFlash.Name = "checkReadFlash";
            this.checkReadFlash.UseVisualStyleBackColor = true;
            // 
            // combxReadPort
            // 
            this.combxReadPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combxReadPort.FormattingEnabled = true;
            this.combxReadPort.Items.AddRange(new object[] {
            resources.GetString("combxReadPort.Items"),
            resources.GetString("combxReadPort.Items1"),
            resources.GetString("combxReadPort.Items2"),
            resources.GetString("combxReadPort.Items3")});
            resources.ApplyResources(this.combxReadPort, "combxReadPort");
            this.combxReadPort.Name = "combxReadPort";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tbxReadIndex
            // 
            resources.ApplyResources(this.tbxReadIndex, "tbxReadIndex");
            this.tbxReadIndex.Name = "tbxReadIndex";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage3.Controls.Add(this.cBoxMDIX_CTL);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.progressBar2);
            this.tabPage3.Controls.Add(this.cbxDisComm);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // cBoxMDIX_CTL
            // 
            resources.ApplyResources(this.cBoxMDIX_CTL, "cBoxMDIX_CTL");
            this.cBoxMDIX_CTL.Name = "cBoxMDIX_CTL";
            this.cBoxMDIX_CTL.UseVisualStyleBackColor = true;
            this.cBoxMDIX_CTL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cBoxMDIX_CTL_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbxDisEraseMode);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.btnDisLoadFile);
            this.groupBox3.Controls.Add(this.rbtnAssignDis);
            this.groupBox3.Controls.Add(this.rbtnAllDis);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.btnDisWrite);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.tbxDisWriteIndex);
            this.groupBox3.Controls.Add(this.tbxDisWriteLength);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.tbxDisWriteAddr);
            this.groupBox3.Controls.Add(this.cbxDisWritePort);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.checkDisWriteFlash);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cbxDisEraseMode
            // 
            this.cbxDisEraseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDisEraseMode.FormattingEnabled = true;
            this.cbxDisEraseMode.Items.AddRange(new object[] {
            resources.GetString("cbxDisEraseMode.Items"),
            resources.GetString("cbxDisEraseMode.Items1")});
            resources.ApplyResources(this.cbxDisEraseMode, "cbxDisEraseMode");
            this.cbxDisEraseMode.Name = "cbxDisEraseMode";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // btnDisLoadFile
            // 
            resources.ApplyResources(this.btnDisLoadFile, "btnDisLoadFile");
            this.btnDisLoadFile.Name = "btnDisLoadFile";
            this.btnDisLoadFile.UseVisualStyleBackColor = true;
            this.btnDisLoadFile.Click += new System.EventHandler(this.btnDisLoadFile_Click);
            // 
            // rbtnAssignDis
            // 
            resources.ApplyResources(this.rbtnAssignDis, "rbtnAssignDis");
            this.rbtnAssignDis.Name = "rbtnAssignDis";
            this.rbtnAssignDis.TabStop = true;
            this.rbtnAssignDis.UseVisualStyleBackColor = true;
            this.rbtnAssignDis.CheckedChanged += new System.EventHandler(this.rbtnAssignDis_CheckedChanged);
            // 
            // rbtnAllDis
            // 
            resources.ApplyResources(this.rbtnAllDis, "rbtnAllDis");
            this.rbtnAllDis.Name = "rbtnAllDis";
            this.rbtnAllDis.TabStop = true;
            this.rbtnAllDis.UseVisualStyleBackColor = true;
            this.rbtnAllDis.CheckedChanged += new System.EventHandler(this.rbtnAllDis_CheckedChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // btnDisWrite
            // 
            resources.ApplyResources(this.btnDisWrite, "btnDisWrite");
            this.btnDisWrite.Name = "btnDisWrite";
            this.btnDisWrite.UseVisualStyleBackColor = true;
            this.btnDisWrite.Click += new System.EventHandler(this.btnDisWrite_Click);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // tbxDisWriteIndex
            // 
            resources.ApplyResources(this.tbxDisWriteIndex, "tbxDisWriteIndex");
            this.tbxDisWriteIndex.Name = "tbxDisWriteIndex";
            // 
            // tbxDisWriteLength
            // 
            resources.ApplyResources(this.tbxDisWriteLength, "tbxDisWriteLength");
            this.tbxDisWriteLength.Name = "tbxDisWriteLength";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // tbxDisWriteAddr
            // 
            resources.ApplyResources(this.tbxDisWriteAddr, "tbxDisWriteAddr");
            this.tbxDisWriteAddr.Name = "tbxDisWriteAddr";
            // 
            // cbxDisWritePort
            // 
            this.cbxDisWritePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDisWritePort.FormattingEnabled = true;
            this.cbxDisWritePort.Items.AddRange(new object[] {
            resources.GetString("cbxDisWritePort.Items"),
            resources.GetString("cbxDisWritePort.Items1"),
            resources.GetString("cbxDisWritePort.Items2"),
            resources.GetString("cbxDisWritePort.Items3")});
            resources.ApplyResources(this.cbxDisWritePort, "cbxDisWritePort");
            this.cbxDisWritePort.Name = "cbxDisWritePort";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // checkDisWriteFlash
            // 
            resources.ApplyResources(this.checkDisWriteFlash, "checkDisWriteFlash");
            this.checkDisWriteFlash.Name = "checkDisWriteFlash";
            this.checkDisWriteFlash.UseVisualStyleBackColor = true;
            // 
            // progressBar2
            // 
            resources.ApplyResources(this.progressBar2, "progressBar2");
            this.progressBar2.Name = "progressBar2";
            // 
            // cbxDisComm
            // 
            this.cbxDisComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDisComm.FormattingEnabled = true;
            resources.ApplyResources(this.cbxDisComm, "cbxDisComm");
            this.cbxDisComm.Name = "cbxDisComm";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnDisRead);
            this.groupBox4.Controls.Add(this.tbxDisReadLength);
            this.groupBox4.Controls.Add(this.tbxDisReadAddr);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.checkDisReadFlash);
            this.groupBox4.Controls.Add(this.cbxDisReadPort);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.tbxDisReadIndex);
            this.groupBox4.Controls.Add(this.label34);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnDisRead
            // 
            resources.ApplyResources(this.btnDisRead, "btnDisRead");
            this.btnDisRead.Name = "btnDisRead";
            this.btnDisRead.UseVisualStyleBackColor = true;
            this.btnDisRead.Click += new System.EventHandler(this.btnDisRead_Click);
            // 
            // tbxDisReadLength
            // 
            resources.ApplyResources(this.tbxDisReadLength, "tbxDisReadLength");
            this.tbxDisReadLength.Name = "tbxDisReadLength";
            // 
            // tbxDisReadAddr
            // 
            resources.ApplyResources(this.tbxDisReadAddr, "tbxDisReadAddr");
            this.tbxDisReadAddr.Name = "tbxDisReadAddr";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // checkDisReadFlash
            // 
            resources.ApplyResources(this.checkDisReadFlash, "checkDisReadFlash");
            this.checkDisReadFlash.Name = "checkDisReadFlash";
            this.checkDisReadFlash.UseVisualStyleBackColor = true;
            // 
            // cbxDisReadPort
            // 
            this.cbxDisReadPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDisReadPort.FormattingEnabled = true;
            this.cbxDisReadPort.Items.AddRange(new object[] {
            resources.GetString("cbxDisReadPort.Items"),
            resources.GetString("cbxDisReadPort.Items1"),
            resources.GetString("cbxDisReadPort.Items2"),
            resources.GetString("cbxDisReadPort.Items3")});
            resources.ApplyResources(this.cbxDisReadPort, "cbxDisReadPort");
            this.cbxDisReadPort.Name = "cbxDisReadPort";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // tbxDisReadIndex
            // 
            resources.ApplyResources(this.tbxDisReadIndex, "tbxDisReadIndex");
            this.tbxDisReadIndex.Name = "tbxDisReadIndex";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // bwScanDebug
            // 
            this.bwScanDebug.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwScanDebug_DoWork);
            this.bwScanDebug.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwScanDebug_RunWorkerCompleted);
            // 
            // bwDisDebug
            // 
            this.bwDisDebug.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDisDebug_DoWork);
            this.bwDisDebug.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDisDebug_RunWorkerCompleted);
            // 
            // plExpendR
            // 
            this.plExpendR.Controls.Add(this.label36);
            this.plExpendR.Controls.Add(this.cBoxReadMicroType);
            resources.ApplyResources(this.plExpendR, "plExpendR");
            this.plExpendR.Name = "plExpendR";
            // 
            // plExpendGR
            // 
            this.plExpendGR.Controls.Add(this.label39);
            this.plExpendGR.Controls.Add(this.cboxGigabitExpendR);
            resources.ApplyResources(this.plExpendGR, "plExpendGR");
            this.plExpendGR.Name = "plExpendGR";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // cboxGigabitExpendR
            // 
            this.cboxGigabitExpendR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxGigabitExpendR.FormattingEnabled = true;
            this.cboxGigabitExpendR.Items.AddRange(new object[] {
            resources.GetString("cboxGigabitExpendR.Items"),
            resources.GetString("cboxGigabitExpendR.Items1"),
            resources.GetString("cboxGigabitExpendR.Items2"),
            resources.GetString("cboxGigabitExpendR.Items3"),
            resources.GetString("cboxGigabitExpendR.Items4")});
            resources.ApplyResources(this.cboxGigabitExpendR, "cboxGigabitExpendR");
            this.cboxGigabitExpendR.Name = "cboxGigabitExpendR";
            // 
            // plExpendMW
            // 
            this.plExpendMW.Controls.Add(this.label38);
            this.plExpendMW.Controls.Add(this.cBoxWriteMicroType);
            resources.ApplyResources(this.plExpendMW, "plExpendMW");
            this.plExpendMW.Name = "plExpendMW";
            // 
            // plExpendGW
            // 
            this.plExpendGW.Controls.Add(this.label40);
            this.plExpendGW.Controls.Add(this.cboxGigabitExpendW);
            resources.ApplyResources(this.plExpendGW, "plExpendGW");
            this.plExpendGW.Name = "plExpendGW";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // cboxGigabitExpendW
            // 
            this.cboxGigabitExpendW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxGigabitExpendW.FormattingEnabled = true;
            this.cboxGigabitExpendW.Items.AddRange(new object[] {
            resources.GetString("cboxGigabitExpendW.Items"),
            resources.GetString("cboxGigabitExpendW.Items1"),
            resources.GetString("cboxGigabitExpendW.Items2"),
            resources.GetString("cboxGigabitExpendW.Items3"),
            resources.GetString("cboxGigabitExpendW.Items4")});
            resources.ApplyResources(this.cboxGigabitExpendW, "cboxGigabitExpendW");
            this.cboxGigabitExpendW.Name = "cboxGigabitExpendW";
            // 
            // FrmProtocolTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmProtocolTest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProtocolTest_FormClosing);
            this.Load += new System.EventHandler(this.FrmProtocolTest_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.plExpendR.ResumeLayout(false);
            this.plExpendR.PerformLayout();
            this.plExpendGR.ResumeLayout(false);
            this.plExpendGR.PerformLayout();
            this.plExpendMW.ResumeLayout(false);
            this.plExpendMW.PerformLayout();
            this.plExpendGW.ResumeLayout(false);
            this.plExpendGW.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSend;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtInclude;
        private System.Windows.Forms.RadioButton rbtUnclude;
        private System.Windows.Forms.TextBox tbxView;
        private System.Windows.Forms.TextBox tbxInput;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox tbxPrimaryAddress1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxPrimaryAddress2;
        private System.Windows.Forms.TextBox tbxSlaveryAddress1;
        private System.Windows.Forms.TextBox tbxSlaveryAddress2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxPrimaryCommand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxSlaveryCommand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxSlaveryLength;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbxPrimaryLength;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnMainFile;
        private System.Windows.Forms.Button btnSubFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxSlaveryGoal;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxReadAddress;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkReadFlash;
        private System.Windows.Forms.ComboBox combxReadPort;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxReadIndex;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnAssignScan;
        private System.Windows.Forms.RadioButton rbtnAllScan;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbxWriteIndex;
        private System.Windows.Forms.TextBox tbxWriteLenth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbxWriteAddress;
        private System.Windows.Forms.ComboBox combxWritePort;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBoxWriteFlash;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox tbxLenth;
        private System.Windows.Forms.Button btnLoadFile;
        private System.Windows.Forms.ComboBox combxEraseMode;
        private System.Windows.Forms.Label label22;
        private System.ComponentModel.BackgroundWorker bwScanDebug;
        private System.Windows.Forms.Button btnOpen2Close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxSeiral;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox combxSerial;
        private System.Windows.Forms.TextBox tbxOP_COMM;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbxDisEraseMode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnDisLoadFile;
        private System.Windows.Forms.RadioButton rbtnAssignDis;
        private System.Windows.Forms.RadioButton rbtnAllDis;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnDisWrite;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbxDisWriteIndex;
        private System.Windows.Forms.TextBox tbxDisWriteLength;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbxDisWriteAddr;
        private System.Windows.Forms.ComboBox cbxDisWritePort;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox checkDisWriteFlash;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.ComboBox cbxDisComm;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnDisRead;
        private System.Windows.Forms.TextBox tbxDisReadLength;
        private System.Windows.Forms.TextBox tbxDisReadAddr;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox checkDisReadFlash;
        private System.Windows.Forms.ComboBox cbxDisReadPort;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tbxDisReadIndex;
        private System.Windows.Forms.Label label34;
        private System.ComponentModel.BackgroundWorker bwDisDebug;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBoxDmxPro;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox cBoxMDIX_CTL;
        private System.Windows.Forms.ComboBox cboxScanExtenWrite;
        private System.Windows.Forms.ComboBox cboxScanExtendRead;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cBoxWriteMicroType;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cBoxReadMicroType;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel plExpendGR;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cboxGigabitExpendR;
        private System.Windows.Forms.Panel plExpendR;
        private System.Windows.Forms.Panel plExpendGW;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cboxGigabitExpendW;
        private System.Windows.Forms.Panel plExpendMW;
    }
}
