namespace BelreDor.BrightDarkLines
{
    partial class FrmBrightDarkLine1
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrightDarkLine1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExtendOK = new System.Windows.Forms.Button();
            this.checkBoxExtend = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numSkewX = new System.Windows.Forms.NumericUpDown();
            this.numSkewY = new System.Windows.Forms.NumericUpDown();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.tboxFactor = new System.Windows.Forms.TextBox();
            this.btnDefult = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReduce = new System.Windows.Forms.Button();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.plChild = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.plParent = new System.Windows.Forms.Panel();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.bwSave = new System.ComponentModel.BackgroundWorker();
            this.bwGamma = new System.ComponentModel.BackgroundWorker();
            this.hScrollBarEx1 = new CSharpWin.HScrollBarEx();
            this.vScrollBarEx1 = new CSharpWin.VScrollBarEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMagnifying = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnMinifier = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewY)).BeginInit();
            this.plChild.SuspendLayout();
            this.SuspendLayout();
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
            // lblY
            // 
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.Name = "lblY";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            // 
            // tboxFactor
            // 
            resources.ApplyResources(this.tboxFactor, "tboxFactor");
            this.tboxFactor.Name = "tboxFactor";
            this.tboxFactor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxFactor_KeyDown);
            // 
            // btnDefult
            // 
            resources.ApplyResources(this.btnDefult, "btnDefult");
            this.btnDefult.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDefult.Name = "btnDefult";
            this.btnDefult.UseVisualStyleBackColor = true;
            this.btnDefult.Click += new System.EventHandler(this.btnDefult_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Image = global::BelreDor.Properties.Resources.plus_roundel_16;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnReduce
            // 
            resources.ApplyResources(this.btnReduce, "btnReduce");
            this.btnReduce.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReduce.Image = global::BelreDor.Properties.Resources.minus_sign_16;
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.UseVisualStyleBackColor = true;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // checkBoxPreview
            // 
            resources.ApplyResources(this.checkBoxPreview, "checkBoxPreview");
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.UseVisualStyleBackColor = true;
            this.checkBoxPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxPreview_MouseUp);
            // 
            // plChild
            // 
            resources.ApplyResources(this.plChild, "plChild");
            this.plChild.BackColor = System.Drawing.SystemColors.Control;
            this.plChild.Controls.Add(this.progressBar1);
            this.plChild.Controls.Add(this.plParent);
            this.plChild.ForeColor = System.Drawing.SystemColors.ControlText;
            this.plChild.Name = "plChild";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // plParent
            // 
            resources.ApplyResources(this.plParent, "plParent");
            this.plParent.Name = "plParent";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bwSave
            // 
            this.bwSave.WorkerReportsProgress = true;
            this.bwSave.WorkerSupportsCancellation = true;
            this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
            this.bwSave.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSave_ProgressChanged);
            this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
            // 
            // bwGamma
            // 
            this.bwGamma.WorkerReportsProgress = true;
            this.bwGamma.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGamma_DoWork);
            // 
            // hScrollBarEx1
            // 
            resources.ApplyResources(this.hScrollBarEx1, "hScrollBarEx1");
            this.hScrollBarEx1.Name = "hScrollBarEx1";
            this.hScrollBarEx1.ValueChanged += new System.EventHandler(this.hScrollBarEx1_ValueChanged);
            // 
            // vScrollBarEx1
            // 
            resources.ApplyResources(this.vScrollBarEx1, "vScrollBarEx1");
            this.vScrollBarEx1.Name = "vScrollBarEx1";
            this.vScrollBarEx1.ValueChanged += new System.EventHandler(this.vScrollBarEx1_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnMagnifying
            // 
            resources.ApplyResources(this.btnMagnifying, "btnMagnifying");
            this.btnMagnifying.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMagnifying.Image = global::BelreDor.Properties.Resources.magnifying_add;
            this.btnMagnifying.Name = "btnMagnifying";
            this.btnMagnifying.UseVisualStyleBackColor = true;
            this.btnMagnifying.Click += new System.EventHandler(this.btnMagnifying_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRestore.Image = global::BelreDor.Properties.Resources.magnifying;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnMinifier
            // 
            resources.ApplyResources(this.btnMinifier, "btnMinifier");
            this.btnMinifier.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMinifier.Image = global::BelreDor.Properties.Resources.magnifying_reduce;
            this.btnMinifier.Name = "btnMinifier";
            this.btnMinifier.UseVisualStyleBackColor = true;
            this.btnMinifier.Click += new System.EventHandler(this.btnMinifier_Click);
            // 
            // FrmBrightDarkLine1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMinifier);
            this.Controls.Add(this.btnMagnifying);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.hScrollBarEx1);
            this.Controls.Add(this.vScrollBarEx1);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.plChild);
            this.Controls.Add(this.tboxFactor);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDefult);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnReduce);
            this.Controls.Add(this.checkBoxPreview);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmBrightDarkLine1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBrightDarkLine1_FormClosing);
            this.Load += new System.EventHandler(this.FrmBrightDarkLine1_Load);
            this.Controls.SetChildIndex(this.checkBoxPreview, 0);
            this.Controls.SetChildIndex(this.btnReduce, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDefult, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tboxFactor, 0);
            this.Controls.SetChildIndex(this.plChild, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.vScrollBarEx1, 0);
            this.Controls.SetChildIndex(this.hScrollBarEx1, 0);
            this.Controls.SetChildIndex(this.btnRestore, 0);
            this.Controls.SetChildIndex(this.btnMagnifying, 0);
            this.Controls.SetChildIndex(this.btnMinifier, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSkewY)).EndInit();
            this.plChild.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExtendOK;
        private System.Windows.Forms.CheckBox checkBoxExtend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numSkewX;
        private System.Windows.Forms.NumericUpDown numSkewY;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.TextBox tboxFactor;
        private System.Windows.Forms.Button btnDefult;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReduce;
        private System.Windows.Forms.CheckBox checkBoxPreview;
        private System.Windows.Forms.Panel plChild;
        private System.Windows.Forms.Panel plParent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnSave;
        private System.ComponentModel.BackgroundWorker bwSave;
        private System.ComponentModel.BackgroundWorker bwGamma;
        private CSharpWin.HScrollBarEx hScrollBarEx1;
        private CSharpWin.VScrollBarEx vScrollBarEx1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMagnifying;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnMinifier;
    }
}
