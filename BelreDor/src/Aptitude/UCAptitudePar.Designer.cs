namespace BelreDor.Aptitude
{
    partial class UCAptitudePar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAptitudePar));
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxChipType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cBoxDataLineType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cBoxScanDirection = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cBoxPriraViaMode = new System.Windows.Forms.ComboBox();
            this.cBoxScanNum = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cBoxDataGroupNum = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxCoding = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label6 = new System.Windows.Forms.Label();
            this.cboxClockExtend = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cBoxClockSkew = new System.Windows.Forms.ComboBox();
            this.cbxReverse = new System.Windows.Forms.CheckBox();
            this.numDotX = new CSharpWin.NumericUpDownEx();
            this.numDotY = new CSharpWin.NumericUpDownEx();
            this.numChannel = new CSharpWin.NumericUpDownEx();
            this.numIC = new CSharpWin.NumericUpDownEx();
            this.cboxOffLine = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numDotX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDotY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIC)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cBoxChipType
            // 
            resources.ApplyResources(this.cBoxChipType, "cBoxChipType");
            this.cBoxChipType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxChipType.FormattingEnabled = true;
            this.cBoxChipType.Items.AddRange(new object[] {
            resources.GetString("cBoxChipType.Items"),
            resources.GetString("cBoxChipType.Items1"),
            resources.GetString("cBoxChipType.Items2"),
            resources.GetString("cBoxChipType.Items3")});
            this.cBoxChipType.Name = "cBoxChipType";
            this.cBoxChipType.SelectedIndexChanged += new System.EventHandler(this.cBoxChipType_SelectedIndexChanged);
            this.cBoxChipType.SelectionChangeCommitted += new System.EventHandler(this.cBoxChipType_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // cBoxDataLineType
            // 
            resources.ApplyResources(this.cBoxDataLineType, "cBoxDataLineType");
            this.cBoxDataLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDataLineType.FormattingEnabled = true;
            this.cBoxDataLineType.Name = "cBoxDataLineType";
            this.cBoxDataLineType.SelectedIndexChanged += new System.EventHandler(this.cBoxDataLineType_SelectedIndexChanged);
            this.cBoxDataLineType.SelectionChangeCommitted += new System.EventHandler(this.cBoxDataLineType_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cBoxScanDirection
            // 
            resources.ApplyResources(this.cBoxScanDirection, "cBoxScanDirection");
            this.cBoxScanDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxScanDirection.FormattingEnabled = true;
            this.cBoxScanDirection.Items.AddRange(new object[] {
            resources.GetString("cBoxScanDirection.Items"),
            resources.GetString("cBoxScanDirection.Items1"),
            resources.GetString("cBoxScanDirection.Items2"),
            resources.GetString("cBoxScanDirection.Items3")});
            this.cBoxScanDirection.Name = "cBoxScanDirection";
            this.cBoxScanDirection.SelectionChangeCommitted += new System.EventHandler(this.cBoxScanDirection_SelectionChangeCommitted);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cBoxPriraViaMode
            // 
            resources.ApplyResources(this.cBoxPriraViaMode, "cBoxPriraViaMode");
            this.cBoxPriraViaMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPriraViaMode.FormattingEnabled = true;
            this.cBoxPriraViaMode.Items.AddRange(new object[] {
            resources.GetString("cBoxPriraViaMode.Items"),
            resources.GetString("cBoxPriraViaMode.Items1"),
            resources.GetString("cBoxPriraViaMode.Items2")});
            this.cBoxPriraViaMode.Name = "cBoxPriraViaMode";
            this.cBoxPriraViaMode.SelectedIndexChanged += new System.EventHandler(this.cBoxPriraViaMode_SelectedIndexChanged);
            // 
            // cBoxScanNum
            // 
            resources.ApplyResources(this.cBoxScanNum, "cBoxScanNum");
            this.cBoxScanNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxScanNum.FormattingEnabled = true;
            this.cBoxScanNum.Name = "cBoxScanNum";
            this.cBoxScanNum.SelectedIndexChanged += new System.EventHandler(this.cBoxScanNum_SelectedIndexChanged);
            this.cBoxScanNum.SelectionChangeCommitted += new System.EventHandler(this.cBoxScanNum_SelectionChangeCommitted);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cBoxDataGroupNum
            // 
            resources.ApplyResources(this.cBoxDataGroupNum, "cBoxDataGroupNum");
            this.cBoxDataGroupNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDataGroupNum.FormattingEnabled = true;
            this.cBoxDataGroupNum.Name = "cBoxDataGroupNum";
            this.cBoxDataGroupNum.SelectedIndexChanged += new System.EventHandler(this.cBoxDataGroupNum_SelectedIndexChanged);
            this.cBoxDataGroupNum.SelectionChangeCommitted += new System.EventHandler(this.cBoxDataGroupNum_SelectionChangeCommitted);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cBoxCoding
            // 
            resources.ApplyResources(this.cBoxCoding, "cBoxCoding");
            this.cBoxCoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxCoding.FormattingEnabled = true;
            this.cBoxCoding.Items.AddRange(new object[] {
            resources.GetString("cBoxCoding.Items"),
            resources.GetString("cBoxCoding.Items1"),
            resources.GetString("cBoxCoding.Items2"),
            resources.GetString("cBoxCoding.Items3")});
            this.cBoxCoding.Name = "cBoxCoding";
            this.cBoxCoding.SelectedIndexChanged += new System.EventHandler(this.cBoxCoding_SelectedIndexChanged);
            this.cBoxCoding.SelectionChangeCommitted += new System.EventHandler(this.cBoxCoding_SelectionChangeCommitted);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cboxClockExtend
            // 
            resources.ApplyResources(this.cboxClockExtend, "cboxClockExtend");
            this.cboxClockExtend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxClockExtend.FormattingEnabled = true;
            this.cboxClockExtend.Items.AddRange(new object[] {
            resources.GetString("cboxClockExtend.Items"),
            resources.GetString("cboxClockExtend.Items1"),
            resources.GetString("cboxClockExtend.Items2"),
            resources.GetString("cboxClockExtend.Items3")});
            this.cboxClockExtend.Name = "cboxClockExtend";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cBoxClockSkew
            // 
            resources.ApplyResources(this.cBoxClockSkew, "cBoxClockSkew");
            this.cBoxClockSkew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxClockSkew.FormattingEnabled = true;
            this.cBoxClockSkew.Items.AddRange(new object[] {
            resources.GetString("cBoxClockSkew.Items"),
            resources.GetString("cBoxClockSkew.Items1")});
            this.cBoxClockSkew.Name = "cBoxClockSkew";
            // 
            // cbxReverse
            // 
            resources.ApplyResources(this.cbxReverse, "cbxReverse");
            this.cbxReverse.Name = "cbxReverse";
            this.cbxReverse.UseVisualStyleBackColor = true;
            // 
            // numDotX
            // 
            resources.ApplyResources(this.numDotX, "numDotX");
            this.numDotX.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numDotX.Name = "numDotX";
            // 
            // numDotY
            // 
            resources.ApplyResources(this.numDotY, "numDotY");
            this.numDotY.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numDotY.Name = "numDotY";
            // 
            // numChannel
            // 
            resources.ApplyResources(this.numChannel, "numChannel");
            this.numChannel.Name = "numChannel";
            this.numChannel.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numChannel.ValueChanged += new System.EventHandler(this.numChannel_ValueChanged);
            // 
            // numIC
            // 
            resources.ApplyResources(this.numIC, "numIC");
            this.numIC.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.numIC.Name = "numIC";
            // 
            // cboxOffLine
            // 
            resources.ApplyResources(this.cboxOffLine, "cboxOffLine");
            this.cboxOffLine.Name = "cboxOffLine";
            this.cboxOffLine.UseVisualStyleBackColor = true;
            // 
            // UCAptitudePar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.cBoxScanNum);
            this.Controls.Add(this.cboxOffLine);
            this.Controls.Add(this.cbxReverse);
            this.Controls.Add(this.cBoxClockSkew);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboxClockExtend);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numIC);
            this.Controls.Add(this.cBoxDataGroupNum);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cBoxPriraViaMode);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cBoxScanDirection);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cBoxCoding);
            this.Controls.Add(this.cBoxDataLineType);
            this.Controls.Add(this.numChannel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numDotY);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numDotX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBoxChipType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "UCAptitudePar";
            this.Load += new System.EventHandler(this.UCAptitude1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDotX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDotY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBoxChipType;
        private System.Windows.Forms.Label label2;
        private CSharpWin.NumericUpDownEx numDotX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CSharpWin.NumericUpDownEx numDotY;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private CSharpWin.NumericUpDownEx numChannel;
        private System.Windows.Forms.ComboBox cBoxDataLineType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cBoxScanDirection;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cBoxPriraViaMode;
        private System.Windows.Forms.ComboBox cBoxScanNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cBoxDataGroupNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cBoxCoding;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label6;
        private CSharpWin.NumericUpDownEx numIC;
        private System.Windows.Forms.ComboBox cboxClockExtend;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cBoxClockSkew;
        private System.Windows.Forms.CheckBox cbxReverse;
        private System.Windows.Forms.CheckBox cboxOffLine;
    }
}
