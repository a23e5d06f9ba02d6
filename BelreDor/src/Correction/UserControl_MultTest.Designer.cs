namespace BelreDor.Correction
{
    partial class UserControl_MultTest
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_MultTest));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.btnCheckSend = new System.Windows.Forms.Button();
            this.txtAll = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtScanAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPixelStartCol = new System.Windows.Forms.TextBox();
            this.txtPixelEndCol = new System.Windows.Forms.TextBox();
            this.txtPixelStartRow = new System.Windows.Forms.TextBox();
            this.txtPixelEndRow = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtl8 = new System.Windows.Forms.TextBox();
            this.txth7 = new System.Windows.Forms.TextBox();
            this.txtl7 = new System.Windows.Forms.TextBox();
            this.txth6 = new System.Windows.Forms.TextBox();
            this.txtl3 = new System.Windows.Forms.TextBox();
            this.txth8 = new System.Windows.Forms.TextBox();
            this.txtl6 = new System.Windows.Forms.TextBox();
            this.txth5 = new System.Windows.Forms.TextBox();
            this.txtl4 = new System.Windows.Forms.TextBox();
            this.txth3 = new System.Windows.Forms.TextBox();
            this.txtl5 = new System.Windows.Forms.TextBox();
            this.txth4 = new System.Windows.Forms.TextBox();
            this.txtl2 = new System.Windows.Forms.TextBox();
            this.txth2 = new System.Windows.Forms.TextBox();
            this.txtl1 = new System.Windows.Forms.TextBox();
            this.txth1 = new System.Windows.Forms.TextBox();
            this.txtl0 = new System.Windows.Forms.TextBox();
            this.txth0 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.TxtDistributorID = new System.Windows.Forms.TextBox();
            this.cbxDisdributor = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAll)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::BelreDor.Properties.Resources._70;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cboPort
            // 
            resources.ApplyResources(this.cboPort, "cboPort");
            this.cboPort.FormattingEnabled = true;
            this.cboPort.Name = "cboPort";
            // 
            // btnCheckSend
            // 
            resources.ApplyResources(this.btnCheckSend, "btnCheckSend");
            this.btnCheckSend.Image = global::BelreDor.Properties.Resources._59;
            this.btnCheckSend.Name = "btnCheckSend";
            this.btnCheckSend.UseVisualStyleBackColor = true;
            this.btnCheckSend.Click += new System.EventHandler(this.btnCheckSend_Click);
            // 
            // txtAll
            // 
            resources.ApplyResources(this.txtAll, "txtAll");
            this.txtAll.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.txtAll.Name = "txtAll";
            this.txtAll.ValueChanged += new System.EventHandler(this.txtAll_ValueChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtScanAddress
            // 
            resources.ApplyResources(this.txtScanAddress, "txtScanAddress");
            this.txtScanAddress.Name = "txtScanAddress";
            this.txtScanAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPixelStartCol
            // 
            resources.ApplyResources(this.txtPixelStartCol, "txtPixelStartCol");
            this.txtPixelStartCol.Name = "txtPixelStartCol";
            this.txtPixelStartCol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtPixelEndCol
            // 
            resources.ApplyResources(this.txtPixelEndCol, "txtPixelEndCol");
            this.txtPixelEndCol.Name = "txtPixelEndCol";
            this.txtPixelEndCol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtPixelStartRow
            // 
            resources.ApplyResources(this.txtPixelStartRow, "txtPixelStartRow");
            this.txtPixelStartRow.Name = "txtPixelStartRow";
            this.txtPixelStartRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtPixelEndRow
            // 
            resources.ApplyResources(this.txtPixelEndRow, "txtPixelEndRow");
            this.txtPixelEndRow.Name = "txtPixelEndRow";
            this.txtPixelEndRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtl8);
            this.groupBox1.Controls.Add(this.txth7);
            this.groupBox1.Controls.Add(this.txtl7);
            this.groupBox1.Controls.Add(this.txth6);
            this.groupBox1.Controls.Add(this.txtl3);
            this.groupBox1.Controls.Add(this.txth8);
            this.groupBox1.Controls.Add(this.txtl6);
            this.groupBox1.Controls.Add(this.txth5);
            this.groupBox1.Controls.Add(this.txtl4);
            this.groupBox1.Controls.Add(this.txth3);
            this.groupBox1.Controls.Add(this.txtl5);
            this.groupBox1.Controls.Add(this.txth4);
            this.groupBox1.Controls.Add(this.txtl2);
            this.groupBox1.Controls.Add(this.txth2);
            this.groupBox1.Controls.Add(this.txtl1);
            this.groupBox1.Controls.Add(this.txth1);
            this.groupBox1.Controls.Add(this.txtl0);
            this.groupBox1.Controls.Add(this.txth0);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtl8
            // 
            resources.ApplyResources(this.txtl8, "txtl8");
            this.txtl8.Name = "txtl8";
            this.txtl8.Tag = "BGL";
            this.txtl8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth7
            // 
            resources.ApplyResources(this.txth7, "txth7");
            this.txth7.Name = "txth7";
            this.txth7.Tag = "BGH";
            this.txth7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl7
            // 
            resources.ApplyResources(this.txtl7, "txtl7");
            this.txtl7.Name = "txtl7";
            this.txtl7.Tag = "BRL";
            this.txtl7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth6
            // 
            resources.ApplyResources(this.txth6, "txth6");
            this.txth6.Name = "txth6";
            this.txth6.Tag = "BRH";
            this.txth6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl3
            // 
            resources.ApplyResources(this.txtl3, "txtl3");
            this.txtl3.Name = "txtl3";
            this.txtl3.Tag = "BBL";
            this.txtl3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth8
            // 
            resources.ApplyResources(this.txth8, "txth8");
            this.txth8.Name = "txth8";
            this.txth8.Tag = "BBH";
            this.txth8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl6
            // 
            resources.ApplyResources(this.txtl6, "txtl6");
            this.txtl6.Name = "txtl6";
            this.txtl6.Tag = "GBL";
            this.txtl6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth5
            // 
            resources.ApplyResources(this.txth5, "txth5");
            this.txth5.Name = "txth5";
            this.txth5.Tag = "GBH";
            this.txth5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl4
            // 
            resources.ApplyResources(this.txtl4, "txtl4");
            this.txtl4.Name = "txtl4";
            this.txtl4.Tag = "GRL";
            this.txtl4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth3
            // 
            resources.ApplyResources(this.txth3, "txth3");
            this.txth3.Name = "txth3";
            this.txth3.Tag = "GRH";
            this.txth3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl5
            // 
            resources.ApplyResources(this.txtl5, "txtl5");
            this.txtl5.Name = "txtl5";
            this.txtl5.Tag = "GGL";
            this.txtl5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth4
            // 
            resources.ApplyResources(this.txth4, "txth4");
            this.txth4.Name = "txth4";
            this.txth4.Tag = "GGH";
            this.txth4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl2
            // 
            resources.ApplyResources(this.txtl2, "txtl2");
            this.txtl2.Name = "txtl2";
            this.txtl2.Tag = "RBL";
            this.txtl2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth2
            // 
            resources.ApplyResources(this.txth2, "txth2");
            this.txth2.Name = "txth2";
            this.txth2.Tag = "RBH";
            this.txth2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl1
            // 
            resources.ApplyResources(this.txtl1, "txtl1");
            this.txtl1.Name = "txtl1";
            this.txtl1.Tag = "RGL";
            this.txtl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth1
            // 
            resources.ApplyResources(this.txth1, "txth1");
            this.txth1.Name = "txth1";
            this.txth1.Tag = "RGH";
            this.txth1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtl0
            // 
            resources.ApplyResources(this.txtl0, "txtl0");
            this.txtl0.Name = "txtl0";
            this.txtl0.Tag = "RRL";
            this.txtl0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txth0
            // 
            resources.ApplyResources(this.txth0, "txth0");
            this.txth0.Name = "txth0";
            this.txth0.Tag = "RRH";
            this.txth0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // TxtDistributorID
            // 
            resources.ApplyResources(this.TxtDistributorID, "TxtDistributorID");
            this.TxtDistributorID.Name = "TxtDistributorID";
            // 
            // cbxDisdributor
            // 
            resources.ApplyResources(this.cbxDisdributor, "cbxDisdributor");
            this.cbxDisdributor.FormattingEnabled = true;
            this.cbxDisdributor.Name = "cbxDisdributor";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // UserControl_MultTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.TxtDistributorID);
            this.Controls.Add(this.cbxDisdributor);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPixelEndRow);
            this.Controls.Add(this.txtPixelStartRow);
            this.Controls.Add(this.txtPixelEndCol);
            this.Controls.Add(this.txtPixelStartCol);
            this.Controls.Add(this.txtScanAddress);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtAll);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnCheckSend);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Name = "UserControl_MultTest";
            this.Load += new System.EventHandler(this.UserControl_MultTest_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAll)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Button btnCheckSend;
        private System.Windows.Forms.NumericUpDown txtAll;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtScanAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPixelStartCol;
        private System.Windows.Forms.TextBox txtPixelEndCol;
        private System.Windows.Forms.TextBox txtPixelStartRow;
        private System.Windows.Forms.TextBox txtPixelEndRow;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtl8;
        private System.Windows.Forms.TextBox txth7;
        private System.Windows.Forms.TextBox txtl7;
        private System.Windows.Forms.TextBox txth6;
        private System.Windows.Forms.TextBox txtl3;
        private System.Windows.Forms.TextBox txth8;
        private System.Windows.Forms.TextBox txtl6;
        private System.Windows.Forms.TextBox txth5;
        private System.Windows.Forms.TextBox txtl4;
        private System.Windows.Forms.TextBox txth3;
        private System.Windows.Forms.TextBox txtl5;
        private System.Windows.Forms.TextBox txth4;
        private System.Windows.Forms.TextBox txtl2;
        private System.Windows.Forms.TextBox txth2;
        private System.Windows.Forms.TextBox txtl1;
        private System.Windows.Forms.TextBox txth1;
        private System.Windows.Forms.TextBox txtl0;
        private System.Windows.Forms.TextBox txth0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox TxtDistributorID;
        private System.Windows.Forms.ComboBox cbxDisdributor;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
    }
}
