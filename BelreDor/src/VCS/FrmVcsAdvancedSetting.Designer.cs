namespace BelreDor.VCS
{
    partial class FrmVcsAdvancedSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVcsAdvancedSetting));
            this.label1 = new System.Windows.Forms.Label();
            this.cboxFrame = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numLoadX = new System.Windows.Forms.NumericUpDown();
            this.numLoadY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboxRgbOrder = new System.Windows.Forms.ComboBox();
            this.btnGamma = new System.Windows.Forms.Button();
            this.btnCurrentGain = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblConfigInfo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkLblFileName = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBoxNoSign = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cBoxRotation = new System.Windows.Forms.ComboBox();
            this.btnAptitude = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.btnBackRead = new System.Windows.Forms.Button();
            this.btnSaveScan = new System.Windows.Forms.Button();
            this.btnSendScan = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.bwSend = new System.ComponentModel.BackgroundWorker();
            this.bwRead = new System.ComponentModel.BackgroundWorker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRefreshRate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblErrorTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadY)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboxFrame
            // 
            resources.ApplyResources(this.cboxFrame, "cboxFrame");
            this.cboxFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFrame.FormattingEnabled = true;
            this.cboxFrame.Items.AddRange(new object[] {
            resources.GetString("cboxFrame.Items"),
            resources.GetString("cboxFrame.Items1"),
            resources.GetString("cboxFrame.Items2")});
            this.cboxFrame.Name = "cboxFrame";
            this.cboxFrame.SelectionChangeCommitted += new System.EventHandler(this.cboxFrame_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numLoadX
            // 
            resources.ApplyResources(this.numLoadX, "numLoadX");
            this.numLoadX.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numLoadX.Name = "numLoadX";
            // 
            // numLoadY
            // 
            resources.ApplyResources(this.numLoadY, "numLoadY");
            this.numLoadY.Maximum = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            this.numLoadY.Name = "numLoadY";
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
            // cboxRgbOrder
            // 
            resources.ApplyResources(this.cboxRgbOrder, "cboxRgbOrder");
            this.cboxRgbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxRgbOrder.FormattingEnabled = true;
            this.cboxRgbOrder.Items.AddRange(new object[] {
            resources.GetString("cboxRgbOrder.Items"),
            resources.GetString("cboxRgbOrder.Items1"),
            resources.GetString("cboxRgbOrder.Items2"),
            resources.GetString("cboxRgbOrder.Items3"),
            resources.GetString("cboxRgbOrder.Items4"),
            resources.GetString("cboxRgbOrder.Items5")});
            this.cboxRgbOrder.Name = "cboxRgbOrder";
            this.cboxRgbOrder.SelectionChangeCommitted += new System.EventHandler(this.cboxRgbOrder_SelectionChangeCommitted);
            // 
            // btnGamma
            // 
            resources.ApplyResources(this.btnGamma, "btnGamma");
            this.btnGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGamma.Name = "btnGamma";
            this.btnGamma.UseVisualStyleBackColor = true;
            this.btnGamma.Click += new System.EventHandler(this.btnGamma_Click);
            // 
            // btnCurrentGain
            // 
            resources.ApplyResources(this.btnCurrentGain, "btnCurrentGain");
            this.btnCurrentGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCurrentGain.Name = "btnCurrentGain";
            this.btnCurrentGain.UseVisualStyleBackColor = true;
            this.btnCurrentGain.Click += new System.EventHandler(this.btnCurrentGain_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblConfigInfo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.linkLblFileName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblConfigInfo
            // 
            resources.ApplyResources(this.lblConfigInfo, "lblConfigInfo");
            this.lblConfigInfo.Name = "lblConfigInfo";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // linkLblFileName
            // 
            resources.ApplyResources(this.linkLblFileName, "linkLblFileName");
            this.linkLblFileName.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLblFileName.Name = "linkLblFileName";
            this.linkLblFileName.TabStop = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cBoxNoSign);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.cBoxRotation);
            this.groupBox2.Controls.Add(this.btnAptitude);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboxFrame);
            this.groupBox2.Controls.Add(this.btnCurrentGain);
            this.groupBox2.Controls.Add(this.btnGamma);
            this.groupBox2.Controls.Add(this.cboxRgbOrder);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numLoadX);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numLoadY);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cBoxNoSign
            // 
            resources.ApplyResources(this.cBoxNoSign, "cBoxNoSign");
            this.cBoxNoSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxNoSign.FormattingEnabled = true;
            this.cBoxNoSign.Items.AddRange(new object[] {
            resources.GetString("cBoxNoSign.Items"),
            resources.GetString("cBoxNoSign.Items1")});
            this.cBoxNoSign.Name = "cBoxNoSign";
            this.cBoxNoSign.SelectionChangeCommitted += new System.EventHandler(this.cBoxNoSign_SelectionChangeCommitted);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cBoxRotation
            // 
            resources.ApplyResources(this.cBoxRotation, "cBoxRotation");
            this.cBoxRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRotation.FormattingEnabled = true;
            this.cBoxRotation.Items.AddRange(new object[] {
            resources.GetString("cBoxRotation.Items"),
            resources.GetString("cBoxRotation.Items1"),
            resources.GetString("cBoxRotation.Items2"),
            resources.GetString("cBoxRotation.Items3"),
            resources.GetString("cBoxRotation.Items4"),
            resources.GetString("cBoxRotation.Items5")});
            this.cBoxRotation.Name = "cBoxRotation";
            this.cBoxRotation.SelectionChangeCommitted += new System.EventHandler(this.cBoxRotation_SelectionChangeCommitted);
            // 
            // btnAptitude
            // 
            resources.ApplyResources(this.btnAptitude, "btnAptitude");
            this.btnAptitude.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAptitude.Name = "btnAptitude";
            this.btnAptitude.UseVisualStyleBackColor = true;
            this.btnAptitude.Click += new System.EventHandler(this.btnAptitude_Click);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btnBackRead
            // 
            resources.ApplyResources(this.btnBackRead, "btnBackRead");
            this.btnBackRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBackRead.Name = "btnBackRead";
            this.btnBackRead.UseVisualStyleBackColor = true;
            this.btnBackRead.Click += new System.EventHandler(this.btnBackRead_Click);
            // 
            // btnSaveScan
            // 
            resources.ApplyResources(this.btnSaveScan, "btnSaveScan");
            this.btnSaveScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveScan.Name = "btnSaveScan";
            this.btnSaveScan.UseVisualStyleBackColor = true;
            this.btnSaveScan.Click += new System.EventHandler(this.btnSaveScan_Click);
            // 
            // btnSendScan
            // 
            resources.ApplyResources(this.btnSendScan, "btnSendScan");
            this.btnSendScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendScan.Name = "btnSendScan";
            this.btnSendScan.UseVisualStyleBackColor = true;
            this.btnSendScan.Click += new System.EventHandler(this.btnSendScan_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSaveFile
            // 
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // bwSend
            // 
            this.bwSend.WorkerReportsProgress = true;
            this.bwSend.WorkerSupportsCancellation = true;
            this.bwSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSend_DoWork);
            // 
            // bwRead
            // 
            this.bwRead.WorkerReportsProgress = true;
            this.bwRead.WorkerSupportsCancellation = true;
            this.bwRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRead_DoWork);
            this.bwRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRead_RunWorkerCompleted);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblRefreshRate);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.lblErrorTip);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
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
            // lblErrorTip
            // 
            resources.ApplyResources(this.lblErrorTip, "lblErrorTip");
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Name = "lblErrorTip";
            // 
            // FrmVcsAdvancedSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnBackRead);
            this.Controls.Add(this.btnSaveScan);
            this.Controls.Add(this.btnSendScan);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmVcsAdvancedSetting";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVcsAdvancedSetting_FormClosing);
            this.Load += new System.EventHandler(this.FrmVcsAdvancedSetting_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnSaveFile, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnSendScan, 0);
            this.Controls.SetChildIndex(this.btnSaveScan, 0);
            this.Controls.SetChildIndex(this.btnBackRead, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numLoadX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLoadY)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboxFrame;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numLoadX;
        private System.Windows.Forms.NumericUpDown numLoadY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboxRgbOrder;
        private System.Windows.Forms.Button btnGamma;
        private System.Windows.Forms.Button btnCurrentGain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblConfigInfo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel linkLblFileName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAptitude;
        private System.Windows.Forms.Button btnBackRead;
        private System.Windows.Forms.Button btnSaveScan;
        private System.Windows.Forms.Button btnSendScan;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnSaveFile;
        private System.ComponentModel.BackgroundWorker bwSend;
        private System.ComponentModel.BackgroundWorker bwRead;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblRefreshRate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.ComboBox cBoxRotation;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cBoxNoSign;
        private System.Windows.Forms.Label label21;
    }
}
