namespace BelreDor.Aptitude
{
    partial class FrmMicroDebug
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSend = new System.Windows.Forms.Button();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.tBoxNewValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tBoxSystemClock = new System.Windows.Forms.TextBox();
            this.tboxFrames = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listViewReg = new ListViewEx.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numInit = new System.Windows.Forms.NumericUpDown();
            this.numend = new System.Windows.Forms.NumericUpDown();
            this.btConfirm = new System.Windows.Forms.Button();
            this.cbxLinear = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboGammaLevel = new System.Windows.Forms.ComboBox();
            this.lblGammaLevel = new System.Windows.Forms.Label();
            this.lblGamma = new System.Windows.Forms.Label();
            this.tBarGamma = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboxLevel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnLoadGamma = new System.Windows.Forms.Button();
            this.tBoxNewGamma = new System.Windows.Forms.TextBox();
            this.listViewGamma = new ListViewEx.ListViewEx();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnGammaOK = new System.Windows.Forms.Button();
            this.btnSendGamma = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tboxRefreshNum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tBoxBaseValue = new System.Windows.Forms.TextBox();
            this.btnLoadGray = new System.Windows.Forms.Button();
            this.tBoxGray = new System.Windows.Forms.TextBox();
            this.btnCalGray = new System.Windows.Forms.Button();
            this.btnGrayOK = new System.Windows.Forms.Button();
            this.btnSendGray = new System.Windows.Forms.Button();
            this.listViewGrayBit = new ListViewEx.ListViewEx();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tBoxNewPwm = new System.Windows.Forms.TextBox();
            this.btnCalPWM = new System.Windows.Forms.Button();
            this.btnOKPwm = new System.Windows.Forms.Button();
            this.btnSendPwm = new System.Windows.Forms.Button();
            this.listViewPWM = new ListViewEx.ListViewEx();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnImport = new System.Windows.Forms.Button();
            this.tBoxDotNew = new System.Windows.Forms.TextBox();
            this.btnCalPriraVia = new System.Windows.Forms.Button();
            this.btnPriraViaOK = new System.Windows.Forms.Button();
            this.btnPriraVia = new System.Windows.Forms.Button();
            this.listViewPriraVia = new ListViewEx.ListViewEx();
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tBoxPinChange = new System.Windows.Forms.TextBox();
            this.btnPinDefault = new System.Windows.Forms.Button();
            this.btnPinOK = new System.Windows.Forms.Button();
            this.btnSendPin = new System.Windows.Forms.Button();
            this.listViewPin = new ListViewEx.ListViewEx();
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Location = new System.Drawing.Point(370, 466);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(164, 6);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(48, 16);
            this.checkBoxAll.TabIndex = 5;
            this.checkBoxAll.Text = "全选";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxAll_MouseUp);
            // 
            // tBoxNewValue
            // 
            this.tBoxNewValue.Location = new System.Drawing.Point(326, 264);
            this.tBoxNewValue.Name = "tBoxNewValue";
            this.tBoxNewValue.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewValue.TabIndex = 6;
            this.tBoxNewValue.Text = "0";
            this.tBoxNewValue.Visible = false;
            this.tBoxNewValue.TextChanged += new System.EventHandler(this.tBoxNewValue_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "系统时钟:";
            // 
            // tBoxSystemClock
            // 
            this.tBoxSystemClock.Location = new System.Drawing.Point(8, 54);
            this.tBoxSystemClock.Name = "tBoxSystemClock";
            this.tBoxSystemClock.Size = new System.Drawing.Size(100, 21);
            this.tBoxSystemClock.TabIndex = 8;
            this.tBoxSystemClock.Text = "100";
            // 
            // tboxFrames
            // 
            this.tboxFrames.Location = new System.Drawing.Point(8, 118);
            this.tboxFrames.Name = "tboxFrames";
            this.tboxFrames.Size = new System.Drawing.Size(100, 21);
            this.tboxFrames.TabIndex = 10;
            this.tboxFrames.Text = "60";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "帧数:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(114, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "M";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(114, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "Hz";
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(452, 466);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(12, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(550, 525);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnSend);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.checkBoxAll);
            this.tabPage1.Controls.Add(this.tboxFrames);
            this.tabPage1.Controls.Add(this.tBoxNewValue);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tBoxSystemClock);
            this.tabPage1.Controls.Add(this.listViewReg);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(542, 499);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基础寄存器";
            // 
            // listViewReg
            // 
            this.listViewReg.AllowColumnReorder = true;
            this.listViewReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewReg.CheckBoxes = true;
            this.listViewReg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewReg.DoubleClickActivation = false;
            this.listViewReg.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewReg.FullRowSelect = true;
            this.listViewReg.GridLines = true;
            this.listViewReg.Location = new System.Drawing.Point(158, 28);
            this.listViewReg.Name = "listViewReg";
            this.listViewReg.Size = new System.Drawing.Size(369, 432);
            this.listViewReg.TabIndex = 3;
            this.listViewReg.UseCompatibleStateImageBehavior = false;
            this.listViewReg.View = System.Windows.Forms.View.Details;
            this.listViewReg.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewReg_SubItemClicked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Reg Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value";
            this.columnHeader3.Width = 120;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage2.Controls.Add(this.numInit);
            this.tabPage2.Controls.Add(this.numend);
            this.tabPage2.Controls.Add(this.btConfirm);
            this.tabPage2.Controls.Add(this.cbxLinear);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.cboGammaLevel);
            this.tabPage2.Controls.Add(this.lblGammaLevel);
            this.tabPage2.Controls.Add(this.lblGamma);
            this.tabPage2.Controls.Add(this.tBarGamma);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cboxLevel);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.btnLoadGamma);
            this.tabPage2.Controls.Add(this.tBoxNewGamma);
            this.tabPage2.Controls.Add(this.listViewGamma);
            this.tabPage2.Controls.Add(this.btnGammaOK);
            this.tabPage2.Controls.Add(this.btnSendGamma);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(542, 499);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Gamma表";
            // 
            // numInit
            // 
            this.numInit.Location = new System.Drawing.Point(75, 121);
            this.numInit.Maximum = new decimal(new int[] {
            16384,
            0,
            0,
            0});
            this.numInit.Name = "numInit";
            this.numInit.Size = new System.Drawing.Size(63, 21);
            this.numInit.TabIndex = 24;
            // 
            // numend
            // 
            this.numend.Location = new System.Drawing.Point(75, 164);
            this.numend.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numend.Name = "numend";
            this.numend.Size = new System.Drawing.Size(63, 21);
            this.numend.TabIndex = 25;
            // 
            // btConfirm
            // 
            this.btConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btConfirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btConfirm.Location = new System.Drawing.Point(182, 242);
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Size = new System.Drawing.Size(52, 26);
            this.btConfirm.TabIndex = 22;
            this.btConfirm.Text = "更新";
            this.btConfirm.UseVisualStyleBackColor = true;
            this.btConfirm.Click += new System.EventHandler(this.btConfirm_Click);
            // 
            // cbxLinear
            // 
            this.cbxLinear.AutoSize = true;
            this.cbxLinear.Checked = true;
            this.cbxLinear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLinear.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxLinear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxLinear.Location = new System.Drawing.Point(75, 206);
            this.cbxLinear.Name = "cbxLinear";
            this.cbxLinear.Size = new System.Drawing.Size(54, 18);
            this.cbxLinear.TabIndex = 23;
            this.cbxLinear.Text = "线性";
            this.cbxLinear.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(10, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 21;
            this.label8.Text = "结束值：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(10, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "初始值：";
            // 
            // cboGammaLevel
            // 
            this.cboGammaLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGammaLevel.FormattingEnabled = true;
            this.cboGammaLevel.Items.AddRange(new object[] {
            "高",
            "中",
            "低"});
            this.cboGammaLevel.Location = new System.Drawing.Point(76, 82);
            this.cboGammaLevel.Name = "cboGammaLevel";
            this.cboGammaLevel.Size = new System.Drawing.Size(64, 20);
            this.cboGammaLevel.TabIndex = 19;
            // 
            // lblGammaLevel
            // 
            this.lblGammaLevel.AutoSize = true;
            this.lblGammaLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGammaLevel.Location = new System.Drawing.Point(8, 85);
            this.lblGammaLevel.Name = "lblGammaLevel";
            this.lblGammaLevel.Size = new System.Drawing.Size(65, 12);
            this.lblGammaLevel.TabIndex = 18;
            this.lblGammaLevel.Text = "Gamma等级:";
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGamma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGamma.Location = new System.Drawing.Point(240, 52);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(24, 15);
            this.lblGamma.TabIndex = 17;
            this.lblGamma.Text = "n/a";
            // 
            // tBarGamma
            // 
            this.tBarGamma.AutoSize = false;
            this.tBarGamma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tBarGamma.Location = new System.Drawing.Point(66, 50);
            this.tBarGamma.Maximum = 34;
            this.tBarGamma.Name = "tBarGamma";
            this.tBarGamma.Size = new System.Drawing.Size(168, 27);
            this.tBarGamma.TabIndex = 16;
            this.tBarGamma.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBarGamma.ValueChanged += new System.EventHandler(this.tBarGamma_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(7, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Gamma：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(148, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 15);
            this.label6.TabIndex = 14;
            this.label6.Text = "Bit";
            // 
            // cboxLevel
            // 
            this.cboxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxLevel.FormattingEnabled = true;
            this.cboxLevel.Items.AddRange(new object[] {
            "16",
            "15",
            "14",
            "13",
            "12",
            "11",
            "10",
            "9",
            "8"});
            this.cboxLevel.Location = new System.Drawing.Point(76, 12);
            this.cboxLevel.Name = "cboxLevel";
            this.cboxLevel.Size = new System.Drawing.Size(64, 20);
            this.cboxLevel.TabIndex = 13;
            this.cboxLevel.SelectionChangeCommitted += new System.EventHandler(this.cboxLevel_SelectionChangeCommitted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "灰度等级：";
            // 
            // btnLoadGamma
            // 
            this.btnLoadGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadGamma.Location = new System.Drawing.Point(6, 466);
            this.btnLoadGamma.Name = "btnLoadGamma";
            this.btnLoadGamma.Size = new System.Drawing.Size(119, 23);
            this.btnLoadGamma.TabIndex = 6;
            this.btnLoadGamma.Text = "加载文件";
            this.btnLoadGamma.UseVisualStyleBackColor = true;
            this.btnLoadGamma.Click += new System.EventHandler(this.btnLoadGamma_Click);
            // 
            // tBoxNewGamma
            // 
            this.tBoxNewGamma.Location = new System.Drawing.Point(405, 223);
            this.tBoxNewGamma.Name = "tBoxNewGamma";
            this.tBoxNewGamma.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewGamma.TabIndex = 5;
            this.tBoxNewGamma.Visible = false;
            this.tBoxNewGamma.TextChanged += new System.EventHandler(this.tBoxNewGamma_TextChanged);
            // 
            // listViewGamma
            // 
            this.listViewGamma.AllowColumnReorder = true;
            this.listViewGamma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewGamma.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader6});
            this.listViewGamma.DoubleClickActivation = false;
            this.listViewGamma.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewGamma.FullRowSelect = true;
            this.listViewGamma.GridLines = true;
            this.listViewGamma.Location = new System.Drawing.Point(301, 6);
            this.listViewGamma.Name = "listViewGamma";
            this.listViewGamma.Size = new System.Drawing.Size(226, 454);
            this.listViewGamma.TabIndex = 4;
            this.listViewGamma.UseCompatibleStateImageBehavior = false;
            this.listViewGamma.View = System.Windows.Forms.View.Details;
            this.listViewGamma.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewGamma_SubItemClicked);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "No.";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 120;
            // 
            // btnGammaOK
            // 
            this.btnGammaOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGammaOK.Location = new System.Drawing.Point(452, 466);
            this.btnGammaOK.Name = "btnGammaOK";
            this.btnGammaOK.Size = new System.Drawing.Size(75, 23);
            this.btnGammaOK.TabIndex = 1;
            this.btnGammaOK.Text = "确定";
            this.btnGammaOK.UseVisualStyleBackColor = true;
            this.btnGammaOK.Click += new System.EventHandler(this.btnGammaOK_Click);
            // 
            // btnSendGamma
            // 
            this.btnSendGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendGamma.Location = new System.Drawing.Point(370, 466);
            this.btnSendGamma.Name = "btnSendGamma";
            this.btnSendGamma.Size = new System.Drawing.Size(75, 23);
            this.btnSendGamma.TabIndex = 0;
            this.btnSendGamma.Text = "发送";
            this.btnSendGamma.UseVisualStyleBackColor = true;
            this.btnSendGamma.Click += new System.EventHandler(this.btnSendGamma_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.tboxRefreshNum);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.tBoxBaseValue);
            this.tabPage3.Controls.Add(this.btnLoadGray);
            this.tabPage3.Controls.Add(this.tBoxGray);
            this.tabPage3.Controls.Add(this.btnCalGray);
            this.tabPage3.Controls.Add(this.btnGrayOK);
            this.tabPage3.Controls.Add(this.btnSendGray);
            this.tabPage3.Controls.Add(this.listViewGrayBit);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(542, 499);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "灰度位表";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(3, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 15);
            this.label11.TabIndex = 29;
            this.label11.Text = "段数：";
            this.label11.Visible = false;
            // 
            // tboxRefreshNum
            // 
            this.tboxRefreshNum.Location = new System.Drawing.Point(76, 87);
            this.tboxRefreshNum.Name = "tboxRefreshNum";
            this.tboxRefreshNum.Size = new System.Drawing.Size(78, 21);
            this.tboxRefreshNum.TabIndex = 28;
            this.tboxRefreshNum.Text = "104";
            this.tboxRefreshNum.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(3, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 15);
            this.label10.TabIndex = 27;
            this.label10.Text = "基础权值：";
            this.label10.Visible = false;
            // 
            // tBoxBaseValue
            // 
            this.tBoxBaseValue.Location = new System.Drawing.Point(76, 120);
            this.tBoxBaseValue.Name = "tBoxBaseValue";
            this.tBoxBaseValue.Size = new System.Drawing.Size(78, 21);
            this.tBoxBaseValue.TabIndex = 26;
            this.tBoxBaseValue.Text = "256";
            this.tBoxBaseValue.Visible = false;
            // 
            // btnLoadGray
            // 
            this.btnLoadGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadGray.Location = new System.Drawing.Point(169, 119);
            this.btnLoadGray.Name = "btnLoadGray";
            this.btnLoadGray.Size = new System.Drawing.Size(75, 23);
            this.btnLoadGray.TabIndex = 25;
            this.btnLoadGray.Text = "导入文件";
            this.btnLoadGray.UseVisualStyleBackColor = true;
            this.btnLoadGray.Click += new System.EventHandler(this.btnLoadGray_Click);
            // 
            // tBoxGray
            // 
            this.tBoxGray.Location = new System.Drawing.Point(405, 203);
            this.tBoxGray.Name = "tBoxGray";
            this.tBoxGray.Size = new System.Drawing.Size(100, 21);
            this.tBoxGray.TabIndex = 24;
            this.tBoxGray.Visible = false;
            this.tBoxGray.TextChanged += new System.EventHandler(this.tBoxGray_TextChanged);
            // 
            // btnCalGray
            // 
            this.btnCalGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalGray.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalGray.Location = new System.Drawing.Point(216, 6);
            this.btnCalGray.Name = "btnCalGray";
            this.btnCalGray.Size = new System.Drawing.Size(79, 26);
            this.btnCalGray.TabIndex = 23;
            this.btnCalGray.Text = "重新计算";
            this.btnCalGray.UseVisualStyleBackColor = true;
            this.btnCalGray.Click += new System.EventHandler(this.btnCalGray_Click);
            // 
            // btnGrayOK
            // 
            this.btnGrayOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGrayOK.Location = new System.Drawing.Point(452, 466);
            this.btnGrayOK.Name = "btnGrayOK";
            this.btnGrayOK.Size = new System.Drawing.Size(75, 23);
            this.btnGrayOK.TabIndex = 7;
            this.btnGrayOK.Text = "确定";
            this.btnGrayOK.UseVisualStyleBackColor = true;
            this.btnGrayOK.Click += new System.EventHandler(this.btnGrayOK_Click);
            // 
            // btnSendGray
            // 
            this.btnSendGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendGray.Location = new System.Drawing.Point(370, 466);
            this.btnSendGray.Name = "btnSendGray";
            this.btnSendGray.Size = new System.Drawing.Size(75, 23);
            this.btnSendGray.TabIndex = 6;
            this.btnSendGray.Text = "发送";
            this.btnSendGray.UseVisualStyleBackColor = true;
            this.btnSendGray.Click += new System.EventHandler(this.btnSendGray_Click);
            // 
            // listViewGrayBit
            // 
            this.listViewGrayBit.AllowColumnReorder = true;
            this.listViewGrayBit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewGrayBit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader7});
            this.listViewGrayBit.DoubleClickActivation = false;
            this.listViewGrayBit.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewGrayBit.FullRowSelect = true;
            this.listViewGrayBit.GridLines = true;
            this.listViewGrayBit.Location = new System.Drawing.Point(301, 6);
            this.listViewGrayBit.Name = "listViewGrayBit";
            this.listViewGrayBit.Size = new System.Drawing.Size(226, 454);
            this.listViewGrayBit.TabIndex = 5;
            this.listViewGrayBit.UseCompatibleStateImageBehavior = false;
            this.listViewGrayBit.View = System.Windows.Forms.View.Details;
            this.listViewGrayBit.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewGrayBit_SubItemClicked);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "No.";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Value";
            this.columnHeader7.Width = 120;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage4.Controls.Add(this.tBoxNewPwm);
            this.tabPage4.Controls.Add(this.btnCalPWM);
            this.tabPage4.Controls.Add(this.btnOKPwm);
            this.tabPage4.Controls.Add(this.btnSendPwm);
            this.tabPage4.Controls.Add(this.listViewPWM);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(542, 499);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "PWM 表";
            // 
            // tBoxNewPwm
            // 
            this.tBoxNewPwm.Location = new System.Drawing.Point(415, 209);
            this.tBoxNewPwm.Name = "tBoxNewPwm";
            this.tBoxNewPwm.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewPwm.TabIndex = 29;
            this.tBoxNewPwm.Visible = false;
            this.tBoxNewPwm.TextChanged += new System.EventHandler(this.tBoxNewPwm_TextChanged);
            // 
            // btnCalPWM
            // 
            this.btnCalPWM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalPWM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalPWM.Location = new System.Drawing.Point(216, 6);
            this.btnCalPWM.Name = "btnCalPWM";
            this.btnCalPWM.Size = new System.Drawing.Size(79, 26);
            this.btnCalPWM.TabIndex = 28;
            this.btnCalPWM.Text = "重新计算";
            this.btnCalPWM.UseVisualStyleBackColor = true;
            this.btnCalPWM.Click += new System.EventHandler(this.btnCalPWM_Click);
            // 
            // btnOKPwm
            // 
            this.btnOKPwm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOKPwm.Location = new System.Drawing.Point(452, 466);
            this.btnOKPwm.Name = "btnOKPwm";
            this.btnOKPwm.Size = new System.Drawing.Size(75, 23);
            this.btnOKPwm.TabIndex = 27;
            this.btnOKPwm.Text = "确定";
            this.btnOKPwm.UseVisualStyleBackColor = true;
            this.btnOKPwm.Click += new System.EventHandler(this.btnOKPwm_Click);
            // 
            // btnSendPwm
            // 
            this.btnSendPwm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendPwm.Location = new System.Drawing.Point(370, 466);
            this.btnSendPwm.Name = "btnSendPwm";
            this.btnSendPwm.Size = new System.Drawing.Size(75, 23);
            this.btnSendPwm.TabIndex = 26;
            this.btnSendPwm.Text = "发送";
            this.btnSendPwm.UseVisualStyleBackColor = true;
            this.btnSendPwm.Click += new System.EventHandler(this.btnSendPwm_Click);
            // 
            // listViewPWM
            // 
            this.listViewPWM.AllowColumnReorder = true;
            this.listViewPWM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPWM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
            this.listViewPWM.DoubleClickActivation = false;
            this.listViewPWM.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPWM.FullRowSelect = true;
            this.listViewPWM.GridLines = true;
            this.listViewPWM.Location = new System.Drawing.Point(301, 6);
            this.listViewPWM.Name = "listViewPWM";
            this.listViewPWM.Size = new System.Drawing.Size(226, 454);
            this.listViewPWM.TabIndex = 25;
            this.listViewPWM.UseCompatibleStateImageBehavior = false;
            this.listViewPWM.View = System.Windows.Forms.View.Details;
            this.listViewPWM.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewPWM_SubItemClicked);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "No.";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Value";
            this.columnHeader9.Width = 120;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage5.Controls.Add(this.btnImport);
            this.tabPage5.Controls.Add(this.tBoxDotNew);
            this.tabPage5.Controls.Add(this.btnCalPriraVia);
            this.tabPage5.Controls.Add(this.btnPriraViaOK);
            this.tabPage5.Controls.Add(this.btnPriraVia);
            this.tabPage5.Controls.Add(this.listViewPriraVia);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(542, 499);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "描点表";
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = System.Drawing.Color.Black;
            this.btnImport.Location = new System.Drawing.Point(216, 54);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 35;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tBoxDotNew
            // 
            this.tBoxDotNew.Location = new System.Drawing.Point(424, 206);
            this.tBoxDotNew.Name = "tBoxDotNew";
            this.tBoxDotNew.Size = new System.Drawing.Size(100, 21);
            this.tBoxDotNew.TabIndex = 34;
            this.tBoxDotNew.Visible = false;
            this.tBoxDotNew.TextChanged += new System.EventHandler(this.tBoxDotNew_TextChanged);
            // 
            // btnCalPriraVia
            // 
            this.btnCalPriraVia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalPriraVia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalPriraVia.Location = new System.Drawing.Point(216, 6);
            this.btnCalPriraVia.Name = "btnCalPriraVia";
            this.btnCalPriraVia.Size = new System.Drawing.Size(79, 26);
            this.btnCalPriraVia.TabIndex = 33;
            this.btnCalPriraVia.Text = "默认";
            this.btnCalPriraVia.UseVisualStyleBackColor = true;
            this.btnCalPriraVia.Click += new System.EventHandler(this.btnCalPriraVia_Click);
            // 
            // btnPriraViaOK
            // 
            this.btnPriraViaOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPriraViaOK.Location = new System.Drawing.Point(452, 466);
            this.btnPriraViaOK.Name = "btnPriraViaOK";
            this.btnPriraViaOK.Size = new System.Drawing.Size(75, 23);
            this.btnPriraViaOK.TabIndex = 32;
            this.btnPriraViaOK.Text = "确定";
            this.btnPriraViaOK.UseVisualStyleBackColor = true;
            this.btnPriraViaOK.Click += new System.EventHandler(this.btnPriraViaOK_Click);
            // 
            // btnPriraVia
            // 
            this.btnPriraVia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPriraVia.Location = new System.Drawing.Point(370, 466);
            this.btnPriraVia.Name = "btnPriraVia";
            this.btnPriraVia.Size = new System.Drawing.Size(75, 23);
            this.btnPriraVia.TabIndex = 31;
            this.btnPriraVia.Text = "发送";
            this.btnPriraVia.UseVisualStyleBackColor = true;
            this.btnPriraVia.Click += new System.EventHandler(this.btnPriraVia_Click);
            // 
            // listViewPriraVia
            // 
            this.listViewPriraVia.AllowColumnReorder = true;
            this.listViewPriraVia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPriraVia.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11});
            this.listViewPriraVia.DoubleClickActivation = false;
            this.listViewPriraVia.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPriraVia.FullRowSelect = true;
            this.listViewPriraVia.GridLines = true;
            this.listViewPriraVia.Location = new System.Drawing.Point(301, 6);
            this.listViewPriraVia.Name = "listViewPriraVia";
            this.listViewPriraVia.Size = new System.Drawing.Size(226, 454);
            this.listViewPriraVia.TabIndex = 30;
            this.listViewPriraVia.UseCompatibleStateImageBehavior = false;
            this.listViewPriraVia.View = System.Windows.Forms.View.Details;
            this.listViewPriraVia.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewPriraVia_SubItemClicked);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "No.";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Value";
            this.columnHeader11.Width = 120;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage6.Controls.Add(this.tBoxPinChange);
            this.tabPage6.Controls.Add(this.btnPinDefault);
            this.tabPage6.Controls.Add(this.btnPinOK);
            this.tabPage6.Controls.Add(this.btnSendPin);
            this.tabPage6.Controls.Add(this.listViewPin);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(542, 499);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Pin表";
            // 
            // tBoxPinChange
            // 
            this.tBoxPinChange.Location = new System.Drawing.Point(432, 206);
            this.tBoxPinChange.Name = "tBoxPinChange";
            this.tBoxPinChange.Size = new System.Drawing.Size(100, 21);
            this.tBoxPinChange.TabIndex = 39;
            this.tBoxPinChange.Visible = false;
            // 
            // btnPinDefault
            // 
            this.btnPinDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPinDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPinDefault.Location = new System.Drawing.Point(216, 6);
            this.btnPinDefault.Name = "btnPinDefault";
            this.btnPinDefault.Size = new System.Drawing.Size(79, 26);
            this.btnPinDefault.TabIndex = 38;
            this.btnPinDefault.Text = "默认";
            this.btnPinDefault.UseVisualStyleBackColor = true;
            this.btnPinDefault.Click += new System.EventHandler(this.btnPinDefault_Click);
            // 
            // btnPinOK
            // 
            this.btnPinOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPinOK.Location = new System.Drawing.Point(452, 466);
            this.btnPinOK.Name = "btnPinOK";
            this.btnPinOK.Size = new System.Drawing.Size(75, 23);
            this.btnPinOK.TabIndex = 37;
            this.btnPinOK.Text = "确定";
            this.btnPinOK.UseVisualStyleBackColor = true;
            this.btnPinOK.Click += new System.EventHandler(this.btnPinOK_Click);
            // 
            // btnSendPin
            // 
            this.btnSendPin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendPin.Location = new System.Drawing.Point(370, 466);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new System.Drawing.Size(75, 23);
            this.btnSendPin.TabIndex = 36;
            this.btnSendPin.Text = "发送";
            this.btnSendPin.UseVisualStyleBackColor = true;
            this.btnSendPin.Click += new System.EventHandler(this.btnSendPin_Click);
            // 
            // listViewPin
            // 
            this.listViewPin.AllowColumnReorder = true;
            this.listViewPin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13});
            this.listViewPin.DoubleClickActivation = false;
            this.listViewPin.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPin.FullRowSelect = true;
            this.listViewPin.GridLines = true;
            this.listViewPin.Location = new System.Drawing.Point(301, 6);
            this.listViewPin.Name = "listViewPin";
            this.listViewPin.Size = new System.Drawing.Size(226, 454);
            this.listViewPin.TabIndex = 35;
            this.listViewPin.UseCompatibleStateImageBehavior = false;
            this.listViewPin.View = System.Windows.Forms.View.Details;
            this.listViewPin.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewPin_SubItemClicked);
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "No.";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Value";
            this.columnHeader13.Width = 120;
            // 
            // FrmMicroDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 580);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmMicroDebug";
            this.ShowInTaskbar = false;
            this.Text = "FrmMicroDebug";
            this.Load += new System.EventHandler(this.FrmMicroDebug_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ListViewEx.ListViewEx listViewReg;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.TextBox tBoxNewValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tBoxSystemClock;
        private System.Windows.Forms.TextBox tboxFrames;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOK;

        private byte[] m_byPinData = new byte[2048];
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnLoadGamma;
        private System.Windows.Forms.TextBox tBoxNewGamma;
        private ListViewEx.ListViewEx listViewGamma;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnGammaOK;
        private System.Windows.Forms.Button btnSendGamma;
        private System.Windows.Forms.ComboBox cboGammaLevel;
        private System.Windows.Forms.Label lblGammaLevel;
        private System.Windows.Forms.Label lblGamma;
        private System.Windows.Forms.TrackBar tBarGamma;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboxLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numInit;
        private System.Windows.Forms.NumericUpDown numend;
        private System.Windows.Forms.Button btConfirm;
        private System.Windows.Forms.CheckBox cbxLinear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnCalGray;
        private System.Windows.Forms.Button btnGrayOK;
        private System.Windows.Forms.Button btnSendGray;
        private ListViewEx.ListViewEx listViewGrayBit;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.TextBox tBoxGray;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox tBoxNewPwm;
        private System.Windows.Forms.Button btnCalPWM;
        private System.Windows.Forms.Button btnOKPwm;
        private System.Windows.Forms.Button btnSendPwm;
        private ListViewEx.ListViewEx listViewPWM;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox tBoxDotNew;
        private System.Windows.Forms.Button btnCalPriraVia;
        private System.Windows.Forms.Button btnPriraViaOK;
        private System.Windows.Forms.Button btnPriraVia;
        private ListViewEx.ListViewEx listViewPriraVia;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btnLoadGray;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tBoxBaseValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tboxRefreshNum;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TextBox tBoxPinChange;
        private System.Windows.Forms.Button btnPinDefault;
        private System.Windows.Forms.Button btnPinOK;
        private System.Windows.Forms.Button btnSendPin;
        private ListViewEx.ListViewEx listViewPin;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Button btnImport;
    }
}
