namespace BelreDor
{
    partial class FrmGuideSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuideSetting));
            this.checkBoxBlankPro = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numLedStartY = new CSharpWin.NumericUpDownEx();
            this.numLedStartX = new CSharpWin.NumericUpDownEx();
            this.checkBoxBackup = new System.Windows.Forms.CheckBox();
            this.gBoxModuleInfo = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxRotate = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnVertical = new System.Windows.Forms.RadioButton();
            this.numSizeY = new CSharpWin.NumericUpDownEx();
            this.numSizeX = new CSharpWin.NumericUpDownEx();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtnEffect = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.rbtnHorizontally = new System.Windows.Forms.RadioButton();
            this.numY = new CSharpWin.NumericUpDownEx();
            this.numX = new CSharpWin.NumericUpDownEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxMainType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.bwCaculate = new System.ComponentModel.BackgroundWorker();
            this.panel11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLedStartY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLedStartX)).BeginInit();
            this.gBoxModuleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxBlankPro
            // 
            resources.ApplyResources(this.checkBoxBlankPro, "checkBoxBlankPro");
            this.checkBoxBlankPro.Name = "checkBoxBlankPro";
            this.checkBoxBlankPro.UseVisualStyleBackColor = true;
            this.checkBoxBlankPro.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxBlankPro_MouseUp);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.groupBox1);
            this.panel11.Controls.Add(this.gBoxModuleInfo);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.numLedStartY);
            this.groupBox1.Controls.Add(this.numLedStartX);
            this.groupBox1.Controls.Add(this.checkBoxBackup);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label11.Name = "label11";
            // 
            // numLedStartY
            // 
            resources.ApplyResources(this.numLedStartY, "numLedStartY");
            this.numLedStartY.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numLedStartY.Name = "numLedStartY";
            // 
            // numLedStartX
            // 
            resources.ApplyResources(this.numLedStartX, "numLedStartX");
            this.numLedStartX.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numLedStartX.Name = "numLedStartX";
            // 
            // checkBoxBackup
            // 
            resources.ApplyResources(this.checkBoxBackup, "checkBoxBackup");
            this.checkBoxBackup.Name = "checkBoxBackup";
            this.checkBoxBackup.UseVisualStyleBackColor = true;
            // 
            // gBoxModuleInfo
            // 
            this.gBoxModuleInfo.Controls.Add(this.label8);
            this.gBoxModuleInfo.Controls.Add(this.cBoxRotate);
            this.gBoxModuleInfo.Controls.Add(this.label6);
            this.gBoxModuleInfo.Controls.Add(this.label2);
            this.gBoxModuleInfo.Controls.Add(this.label4);
            this.gBoxModuleInfo.Controls.Add(this.label5);
            this.gBoxModuleInfo.Controls.Add(this.rbtnVertical);
            this.gBoxModuleInfo.Controls.Add(this.numSizeY);
            this.gBoxModuleInfo.Controls.Add(this.numSizeX);
            this.gBoxModuleInfo.Controls.Add(this.label3);
            this.gBoxModuleInfo.Controls.Add(this.rbtnEffect);
            this.gBoxModuleInfo.Controls.Add(this.label7);
            this.gBoxModuleInfo.Controls.Add(this.rbtnHorizontally);
            this.gBoxModuleInfo.Controls.Add(this.numY);
            this.gBoxModuleInfo.Controls.Add(this.numX);
            this.gBoxModuleInfo.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.gBoxModuleInfo, "gBoxModuleInfo");
            this.gBoxModuleInfo.Name = "gBoxModuleInfo";
            this.gBoxModuleInfo.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cBoxRotate
            // 
            this.cBoxRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRotate.FormattingEnabled = true;
            this.cBoxRotate.Items.AddRange(new object[] {
            resources.GetString("cBoxRotate.Items"),
            resources.GetString("cBoxRotate.Items1"),
            resources.GetString("cBoxRotate.Items2"),
            resources.GetString("cBoxRotate.Items3")});
            resources.ApplyResources(this.cBoxRotate, "cBoxRotate");
            this.cBoxRotate.Name = "cBoxRotate";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label5.Name = "label5";
            // 
            // rbtnVertical
            // 
            resources.ApplyResources(this.rbtnVertical, "rbtnVertical");
            this.rbtnVertical.Name = "rbtnVertical";
            this.rbtnVertical.TabStop = true;
            this.rbtnVertical.UseVisualStyleBackColor = true;
            // 
            // numSizeY
            // 
            resources.ApplyResources(this.numSizeY, "numSizeY");
            this.numSizeY.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numSizeY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeY.Name = "numSizeY";
            this.numSizeY.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // numSizeX
            // 
            resources.ApplyResources(this.numSizeX, "numSizeX");
            this.numSizeX.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numSizeX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeX.Name = "numSizeX";
            this.numSizeX.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // rbtnEffect
            // 
            resources.ApplyResources(this.rbtnEffect, "rbtnEffect");
            this.rbtnEffect.Name = "rbtnEffect";
            this.rbtnEffect.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label7.Name = "label7";
            // 
            // rbtnHorizontally
            // 
            resources.ApplyResources(this.rbtnHorizontally, "rbtnHorizontally");
            this.rbtnHorizontally.Checked = true;
            this.rbtnHorizontally.Name = "rbtnHorizontally";
            this.rbtnHorizontally.TabStop = true;
            this.rbtnHorizontally.UseVisualStyleBackColor = true;
            // 
            // numY
            // 
            resources.ApplyResources(this.numY, "numY");
            this.numY.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numX
            // 
            resources.ApplyResources(this.numX, "numX");
            this.numX.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cBoxMainType
            // 
            this.cBoxMainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMainType.FormattingEnabled = true;
            this.cBoxMainType.Items.AddRange(new object[] {
            resources.GetString("cBoxMainType.Items"),
            resources.GetString("cBoxMainType.Items1"),
            resources.GetString("cBoxMainType.Items2"),
            resources.GetString("cBoxMainType.Items3"),
            resources.GetString("cBoxMainType.Items4"),
            resources.GetString("cBoxMainType.Items5")});
            resources.ApplyResources(this.cBoxMainType, "cBoxMainType");
            this.cBoxMainType.Name = "cBoxMainType";
            this.cBoxMainType.SelectionChangeCommitted += new System.EventHandler(this.cBoxMainType_SelectionChangeCommitted);
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bwCaculate
            // 
            this.bwCaculate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCaculate_DoWork);
            this.bwCaculate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCaculate_RunWorkerCompleted);
            // 
            // FrmGuideSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cBoxMainType);
            this.Controls.Add(this.checkBoxBlankPro);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmGuideSetting";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmGuideSetting_Load);
            this.Controls.SetChildIndex(this.checkBoxBlankPro, 0);
            this.Controls.SetChildIndex(this.cBoxMainType, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel11, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.panel11.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLedStartY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLedStartX)).EndInit();
            this.gBoxModuleInfo.ResumeLayout(false);
            this.gBoxModuleInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxBlankPro;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBoxMainType;
        private System.Windows.Forms.GroupBox gBoxModuleInfo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbtnVertical;
        private CSharpWin.NumericUpDownEx numSizeY;
        private CSharpWin.NumericUpDownEx numSizeX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtnEffect;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbtnHorizontally;
        private CSharpWin.NumericUpDownEx numY;
        private CSharpWin.NumericUpDownEx numX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private CSharpWin.NumericUpDownEx numLedStartY;
        private CSharpWin.NumericUpDownEx numLedStartX;
        private System.Windows.Forms.CheckBox checkBoxBackup;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cBoxRotate;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.BackgroundWorker bwCaculate;
    }
}
