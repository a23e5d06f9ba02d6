using CSharpWin;

namespace BelreDor
{
    partial class FrmReviseDistributor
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReviseDistributor));
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxDisIndex = new System.Windows.Forms.TextBox();
            this.tboxDisPort = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.Number = new CSharpWin.NumericUpDownEx();
            this.lblRotation = new System.Windows.Forms.Label();
            this.lbHeight = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ViewY = new CSharpWin.NumericUpDownEx();
            this.lbWidth = new System.Windows.Forms.Label();
            this.ViewX = new CSharpWin.NumericUpDownEx();
            this.label5 = new System.Windows.Forms.Label();
            this.ctmsRotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem270 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewX)).BeginInit();
            this.ctmsRotation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tboxDisIndex
            // 
            resources.ApplyResources(this.tboxDisIndex, "tboxDisIndex");
            this.tboxDisIndex.Name = "tboxDisIndex";
            // 
            // tboxDisPort
            // 
            resources.ApplyResources(this.tboxDisPort, "tboxDisPort");
            this.tboxDisPort.Name = "tboxDisPort";
            // 
            // btnSend
            // 
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
            // 
            // btnUndo
            // 
            this.btnUndo.BackColor = System.Drawing.SystemColors.Control;
            this.btnUndo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label8);
            this.panel12.Controls.Add(this.Number);
            this.panel12.Controls.Add(this.lblRotation);
            this.panel12.Controls.Add(this.lbHeight);
            this.panel12.Controls.Add(this.label7);
            this.panel12.Controls.Add(this.ViewY);
            this.panel12.Controls.Add(this.lbWidth);
            this.panel12.Controls.Add(this.ViewX);
            this.panel12.Controls.Add(this.label5);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // Number
            // 
            this.Number.ArrowColor = System.Drawing.Color.White;
            this.Number.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.Number.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Number.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.Number, "Number");
            this.Number.ForeColor = System.Drawing.Color.White;
            this.Number.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.Number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Number.Name = "Number";
            this.Number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Number.ValueChanged += new System.EventHandler(this.Number_ValueChanged);
            // 
            // lblRotation
            // 
            this.lblRotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(214)))), ((int)(((byte)(255)))));
            this.lblRotation.Image = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRotation_MouseDown);
            this.lblRotation.MouseEnter += new System.EventHandler(this.lblRotation_MouseEnter);
            this.lblRotation.MouseLeave += new System.EventHandler(this.lblRotation_MouseLeave);
            // 
            // lbHeight
            // 
            resources.ApplyResources(this.lbHeight, "lbHeight");
            this.lbHeight.Name = "lbHeight";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ViewY
            // 
            this.ViewY.ArrowColor = System.Drawing.Color.White;
            this.ViewY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.ViewY.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.ViewY.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.ViewY, "ViewY");
            this.ViewY.ForeColor = System.Drawing.Color.White;
            this.ViewY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ViewY.Name = "ViewY";
            this.ViewY.ValueChanged += new System.EventHandler(this.ViewY_ValueChanged);
            // 
            // lbWidth
            // 
            resources.ApplyResources(this.lbWidth, "lbWidth");
            this.lbWidth.Name = "lbWidth";
            // 
            // ViewX
            // 
            this.ViewX.ArrowColor = System.Drawing.Color.White;
            this.ViewX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.ViewX.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.ViewX.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.ViewX, "ViewX");
            this.ViewX.ForeColor = System.Drawing.Color.White;
            this.ViewX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ViewX.Name = "ViewX";
            this.ViewX.ValueChanged += new System.EventHandler(this.ViewX_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ctmsRotation
            // 
            this.ctmsRotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.ctmsRotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItem0,
            this.tsmItem90,
            this.tsmItem180,
            this.tsmItem270});
            this.ctmsRotation.Name = "ctmsRotation";
            this.ctmsRotation.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsRotation, "ctmsRotation");
            // 
            // tsmItem0
            // 
            this.tsmItem0.Name = "tsmItem0";
            resources.ApplyResources(this.tsmItem0, "tsmItem0");
            this.tsmItem0.Tag = "0";
            this.tsmItem0.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem90
            // 
            this.tsmItem90.Name = "tsmItem90";
            resources.ApplyResources(this.tsmItem90, "tsmItem90");
            this.tsmItem90.Tag = "1";
            this.tsmItem90.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem180
            // 
            this.tsmItem180.Name = "tsmItem180";
            resources.ApplyResources(this.tsmItem180, "tsmItem180");
            this.tsmItem180.Tag = "2";
            this.tsmItem180.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // tsmItem270
            // 
            this.tsmItem270.Name = "tsmItem270";
            resources.ApplyResources(this.tsmItem270, "tsmItem270");
            this.tsmItem270.Tag = "3";
            this.tsmItem270.Click += new System.EventHandler(this.tsmItem0_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.tboxDisPort);
            this.Controls.Add(this.tboxDisIndex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmReviseDistributor";
            this.Load += new System.EventHandler(this.FrmReviseDistributor_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tboxDisIndex, 0);
            this.Controls.SetChildIndex(this.tboxDisPort, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnUndo, 0);
            this.Controls.SetChildIndex(this.panel12, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewX)).EndInit();
            this.ctmsRotation.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxDisIndex;
        private System.Windows.Forms.TextBox tboxDisPort;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label8;
        private NumericUpDownEx Number;
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.Label lbHeight;
        private System.Windows.Forms.Label label7;
        private NumericUpDownEx ViewY;
        private System.Windows.Forms.Label lbWidth;
        private NumericUpDownEx ViewX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ContextMenuStrip ctmsRotation;
        private System.Windows.Forms.ToolStripMenuItem tsmItem0;
        private System.Windows.Forms.ToolStripMenuItem tsmItem90;
        private System.Windows.Forms.ToolStripMenuItem tsmItem180;
        private System.Windows.Forms.ToolStripMenuItem tsmItem270;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
