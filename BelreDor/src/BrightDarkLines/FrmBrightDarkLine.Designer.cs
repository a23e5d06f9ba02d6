namespace BelreDor.BrightDarkLines
{
    partial class FrmBrightDarkLine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrightDarkLine));
            this.dataGridCard = new System.Windows.Forms.DataGridView();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.numRight = new System.Windows.Forms.NumericUpDown();
            this.numBottom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numSkewX = new System.Windows.Forms.NumericUpDown();
            this.numSkewY = new System.Windows.Forms.NumericUpDown();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bwGamma = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExtendOK = new System.Windows.Forms.Button();
            this.checkBoxExtend = new System.Windows.Forms.CheckBox();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.btnDefult = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewY)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridCard
            // 
            resources.ApplyResources(this.dataGridCard, "dataGridCard");
            this.dataGridCard.AllowUserToAddRows = false;
            this.dataGridCard.AllowUserToDeleteRows = false;
            this.dataGridCard.AllowUserToResizeColumns = false;
            this.dataGridCard.AllowUserToResizeRows = false;
            this.dataGridCard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCard.Name = "dataGridCard";
            this.dataGridCard.ReadOnly = true;
            this.dataGridCard.RowTemplate.Height = 23;
            this.dataGridCard.SelectionChanged += new System.EventHandler(this.dataGridCard_SelectionChanged);
            // 
            // lblLeft
            // 
            resources.ApplyResources(this.lblLeft, "lblLeft");
            this.lblLeft.Name = "lblLeft";
            // 
            // lblTop
            // 
            resources.ApplyResources(this.lblTop, "lblTop");
            this.lblTop.Name = "lblTop";
            // 
            // lblRight
            // 
            resources.ApplyResources(this.lblRight, "lblRight");
            this.lblRight.Name = "lblRight";
            // 
            // lblBottom
            // 
            resources.ApplyResources(this.lblBottom, "lblBottom");
            this.lblBottom.Name = "lblBottom";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // numLeft
            // 
            resources.ApplyResources(this.numLeft, "numLeft");
            this.numLeft.DecimalPlaces = 2;
            this.numLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numLeft.Maximum = new decimal(new int[] {
            111,
            0,
            0,
            131072});
            this.numLeft.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            131072});
            this.numLeft.Name = "numLeft";
            this.numLeft.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.numLeft.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            // 
            // numTop
            // 
            resources.ApplyResources(this.numTop, "numTop");
            this.numTop.DecimalPlaces = 2;
            this.numTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numTop.Maximum = new decimal(new int[] {
            111,
            0,
            0,
            131072});
            this.numTop.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            131072});
            this.numTop.Name = "numTop";
            this.numTop.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.numTop.ValueChanged += new System.EventHandler(this.numTop_ValueChanged);
            // 
            // numRight
            // 
            resources.ApplyResources(this.numRight, "numRight");
            this.numRight.DecimalPlaces = 2;
            this.numRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numRight.Maximum = new decimal(new int[] {
            111,
            0,
            0,
            131072});
            this.numRight.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            131072});
            this.numRight.Name = "numRight";
            this.numRight.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.numRight.ValueChanged += new System.EventHandler(this.numRight_ValueChanged);
            // 
            // numBottom
            // 
            resources.ApplyResources(this.numBottom, "numBottom");
            this.numBottom.DecimalPlaces = 2;
            this.numBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numBottom.Maximum = new decimal(new int[] {
            111,
            0,
            0,
            131072});
            this.numBottom.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            131072});
            this.numBottom.Name = "numBottom";
            this.numBottom.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.numBottom.ValueChanged += new System.EventHandler(this.numBottom_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numSkewX
            // 
            resources.ApplyResources(this.numSkewX, "numSkewX");
            this.numSkewX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSkewX.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.numSkewX.Name = "numSkewX";
            // 
            // numSkewY
            // 
            resources.ApplyResources(this.numSkewY, "numSkewY");
            this.numSkewY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSkewY.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.numSkewY.Name = "numSkewY";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            // 
            // lblY
            // 
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.Name = "lblY";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // bwGamma
            // 
            this.bwGamma.WorkerReportsProgress = true;
            this.bwGamma.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGamma_DoWork);
            this.bwGamma.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGamma_ProgressChanged);
            this.bwGamma.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGamma_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnExtendOK);
            this.groupBox1.Controls.Add(this.checkBoxExtend);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numSkewX);
            this.groupBox1.Controls.Add(this.numSkewY);
            this.groupBox1.Controls.Add(this.lblY);
            this.groupBox1.Controls.Add(this.lblX);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExtendOK
            // 
            resources.ApplyResources(this.btnExtendOK, "btnExtendOK");
            this.btnExtendOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExtendOK.Name = "btnExtendOK";
            this.btnExtendOK.UseVisualStyleBackColor = true;
            this.btnExtendOK.Click += new System.EventHandler(this.btnExtendOK_Click);
            // 
            // checkBoxExtend
            // 
            resources.ApplyResources(this.checkBoxExtend, "checkBoxExtend");
            this.checkBoxExtend.Name = "checkBoxExtend";
            this.checkBoxExtend.UseVisualStyleBackColor = true;
            this.checkBoxExtend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxExtend_MouseUp);
            // 
            // bwSave
            // 
            this.bwSave.WorkerReportsProgress = true;
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSave_ProgressChanged);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            // 
            // checkBoxPreview
            // 
            resources.ApplyResources(this.checkBoxPreview, "checkBoxPreview");
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.UseVisualStyleBackColor = true;
            this.checkBoxPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxPreview_MouseUp);
            // 
            // btnDefult
            // 
            resources.ApplyResources(this.btnDefult, "btnDefult");
            this.btnDefult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDefult.Name = "btnDefult";
            this.btnDefult.UseVisualStyleBackColor = true;
            this.btnDefult.Click += new System.EventHandler(this.btnDefult_Click);
            // 
            // FrmBrightDarkLine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDefult);
            this.Controls.Add(this.checkBoxPreview);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.numBottom);
            this.Controls.Add(this.numRight);
            this.Controls.Add(this.numTop);
            this.Controls.Add(this.numLeft);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.dataGridCard);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmBrightDarkLine";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBrightDarkLine_FormClosing);
            this.Load += new System.EventHandler(this.FrmBrightDarkLine_Load);
            this.Controls.SetChildIndex(this.dataGridCard, 0);
            this.Controls.SetChildIndex(this.lblLeft, 0);
            this.Controls.SetChildIndex(this.lblTop, 0);
            this.Controls.SetChildIndex(this.lblRight, 0);
            this.Controls.SetChildIndex(this.lblBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.numLeft, 0);
            this.Controls.SetChildIndex(this.numTop, 0);
            this.Controls.SetChildIndex(this.numRight, 0);
            this.Controls.SetChildIndex(this.numBottom, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.checkBoxPreview, 0);
            this.Controls.SetChildIndex(this.btnDefult, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewY)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridCard;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Button  btnSave;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.NumericUpDown numBottom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numSkewX;
        private System.Windows.Forms.NumericUpDown numSkewY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker bwGamma;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxExtend;
        private System.Windows.Forms.Button btnExtendOK;
        private System.ComponentModel.BackgroundWorker bwSave;
        private System.Windows.Forms.CheckBox checkBoxPreview;
        private System.Windows.Forms.Button btnDefult;
    }
}
