namespace BelreDor.Aptitude
{
    partial class UCAptitudeScanSingle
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAptitudeScanSingle));
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmsNC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.一键描点ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC9 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC10 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC11 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNC15 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.bwUpdateGrid = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwSend = new System.ComponentModel.BackgroundWorker();
            this.btnEmptryDot = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.cmsNC.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.cmsNC;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // cmsNC
            // 
            this.cmsNC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.cmsNC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一键描点ToolStripMenuItem1,
            this.tsmiNC1,
            this.tsmiNC2,
            this.tsmiNC3,
            this.tsmiNC4,
            this.tsmiNC5,
            this.tsmiNC6,
            this.tsmiNC7,
            this.tsmiNC8,
            this.tsmiNC9,
            this.tsmiNC10,
            this.tsmiNC11,
            this.tsmiNC12,
            this.tsmiNC13,
            this.tsmiNC14,
            this.tsmiNC15});
            this.cmsNC.Name = "cmsNC";
            this.cmsNC.ShowImageMargin = false;
            resources.ApplyResources(this.cmsNC, "cmsNC");
            // 
            // 一键描点ToolStripMenuItem1
            // 
            this.一键描点ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1,
            this.tsmi2,
            this.tsmi3,
            this.tsmi4,
            this.tsmi5,
            this.tsmi6,
            this.tsmi7,
            this.tsmi8});
            this.一键描点ToolStripMenuItem1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.一键描点ToolStripMenuItem1.Name = "一键描点ToolStripMenuItem1";
            resources.ApplyResources(this.一键描点ToolStripMenuItem1, "一键描点ToolStripMenuItem1");
            // 
            // tsmi1
            // 
            this.tsmi1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi1.Image = global::BelreDor.Properties.Resources.S1_1;
            this.tsmi1.Name = "tsmi1";
            resources.ApplyResources(this.tsmi1, "tsmi1");
            this.tsmi1.Tag = "0";
            this.tsmi1.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi2
            // 
            this.tsmi2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi2.Image = global::BelreDor.Properties.Resources.S2_1;
            this.tsmi2.Name = "tsmi2";
            resources.ApplyResources(this.tsmi2, "tsmi2");
            this.tsmi2.Tag = "1";
            this.tsmi2.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi3
            // 
            this.tsmi3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi3.Image = global::BelreDor.Properties.Resources.S3_1;
            this.tsmi3.Name = "tsmi3";
            resources.ApplyResources(this.tsmi3, "tsmi3");
            this.tsmi3.Tag = "2";
            this.tsmi3.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi4
            // 
            this.tsmi4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi4.Image = global::BelreDor.Properties.Resources.S4_1;
            this.tsmi4.Name = "tsmi4";
            resources.ApplyResources(this.tsmi4, "tsmi4");
            this.tsmi4.Tag = "3";
            this.tsmi4.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi5
            // 
            this.tsmi5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi5.Image = global::BelreDor.Properties.Resources.S5_1;
            this.tsmi5.Name = "tsmi5";
            resources.ApplyResources(this.tsmi5, "tsmi5");
            this.tsmi5.Tag = "4";
            this.tsmi5.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi6
            // 
            this.tsmi6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi6.Image = global::BelreDor.Properties.Resources.S6_1;
            this.tsmi6.Name = "tsmi6";
            resources.ApplyResources(this.tsmi6, "tsmi6");
            this.tsmi6.Tag = "5";
            this.tsmi6.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi7
            // 
            this.tsmi7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi7.Image = global::BelreDor.Properties.Resources.S7_1;
            this.tsmi7.Name = "tsmi7";
            resources.ApplyResources(this.tsmi7, "tsmi7");
            this.tsmi7.Tag = "6";
            this.tsmi7.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmi8
            // 
            this.tsmi8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmi8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmi8.Image = global::BelreDor.Properties.Resources.S8_1;
            this.tsmi8.Name = "tsmi8";
            resources.ApplyResources(this.tsmi8, "tsmi8");
            this.tsmi8.Tag = "7";
            this.tsmi8.Click += new System.EventHandler(this.tsmi1_Click);
            // 
            // tsmiNC1
            // 
            this.tsmiNC1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC1.Name = "tsmiNC1";
            resources.ApplyResources(this.tsmiNC1, "tsmiNC1");
            this.tsmiNC1.Tag = "1";
            this.tsmiNC1.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC2
            // 
            this.tsmiNC2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC2.Name = "tsmiNC2";
            resources.ApplyResources(this.tsmiNC2, "tsmiNC2");
            this.tsmiNC2.Tag = "2";
            this.tsmiNC2.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC3
            // 
            this.tsmiNC3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC3.Name = "tsmiNC3";
            resources.ApplyResources(this.tsmiNC3, "tsmiNC3");
            this.tsmiNC3.Tag = "3";
            this.tsmiNC3.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC4
            // 
            this.tsmiNC4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC4.Name = "tsmiNC4";
            resources.ApplyResources(this.tsmiNC4, "tsmiNC4");
            this.tsmiNC4.Tag = "4";
            this.tsmiNC4.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC5
            // 
            this.tsmiNC5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC5.Name = "tsmiNC5";
            resources.ApplyResources(this.tsmiNC5, "tsmiNC5");
            this.tsmiNC5.Tag = "5";
            this.tsmiNC5.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC6
            // 
            this.tsmiNC6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC6.Name = "tsmiNC6";
            resources.ApplyResources(this.tsmiNC6, "tsmiNC6");
            this.tsmiNC6.Tag = "6";
            this.tsmiNC6.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC7
            // 
            this.tsmiNC7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC7.Name = "tsmiNC7";
            resources.ApplyResources(this.tsmiNC7, "tsmiNC7");
            this.tsmiNC7.Tag = "7";
            this.tsmiNC7.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC8
            // 
            this.tsmiNC8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC8.Name = "tsmiNC8";
            resources.ApplyResources(this.tsmiNC8, "tsmiNC8");
            this.tsmiNC8.Tag = "8";
            this.tsmiNC8.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC9
            // 
            this.tsmiNC9.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC9.Name = "tsmiNC9";
            resources.ApplyResources(this.tsmiNC9, "tsmiNC9");
            this.tsmiNC9.Tag = "9";
            this.tsmiNC9.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC10
            // 
            this.tsmiNC10.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC10.Name = "tsmiNC10";
            resources.ApplyResources(this.tsmiNC10, "tsmiNC10");
            this.tsmiNC10.Tag = "10";
            this.tsmiNC10.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC11
            // 
            this.tsmiNC11.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC11.Name = "tsmiNC11";
            resources.ApplyResources(this.tsmiNC11, "tsmiNC11");
            this.tsmiNC11.Tag = "11";
            this.tsmiNC11.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC12
            // 
            this.tsmiNC12.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC12.Name = "tsmiNC12";
            resources.ApplyResources(this.tsmiNC12, "tsmiNC12");
            this.tsmiNC12.Tag = "12";
            this.tsmiNC12.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC13
            // 
            this.tsmiNC13.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC13.Name = "tsmiNC13";
            resources.ApplyResources(this.tsmiNC13, "tsmiNC13");
            this.tsmiNC13.Tag = "13";
            this.tsmiNC13.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC14
            // 
            this.tsmiNC14.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC14.Name = "tsmiNC14";
            resources.ApplyResources(this.tsmiNC14, "tsmiNC14");
            this.tsmiNC14.Tag = "14";
            this.tsmiNC14.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // tsmiNC15
            // 
            this.tsmiNC15.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiNC15.Name = "tsmiNC15";
            resources.ApplyResources(this.tsmiNC15, "tsmiNC15");
            this.tsmiNC15.Tag = "15";
            this.tsmiNC15.Click += new System.EventHandler(this.tsmiNC1_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // bwUpdateGrid
            // 
            this.bwUpdateGrid.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpdateGrid_DoWork);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bwSend
            // 
            this.bwSend.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSend_DoWork);
            // 
            // btnEmptryDot
            // 
            resources.ApplyResources(this.btnEmptryDot, "btnEmptryDot");
            this.btnEmptryDot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEmptryDot.Name = "btnEmptryDot";
            this.btnEmptryDot.UseVisualStyleBackColor = true;
            this.btnEmptryDot.Click += new System.EventHandler(this.btnEmptryDot_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.btnEmptryDot);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "UCAptitudeScanSingle";
            this.Load += new System.EventHandler(this.UCAptitude3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.cmsNC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnReset;
        private System.ComponentModel.BackgroundWorker bwUpdateGrid;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bwSend;
        private System.Windows.Forms.ContextMenuStrip cmsNC;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC1;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC2;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC3;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC4;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC5;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC6;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC7;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC8;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC9;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC10;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC11;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC12;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC13;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC14;
        private System.Windows.Forms.ToolStripMenuItem tsmiNC15;
        private System.Windows.Forms.ToolStripMenuItem 一键描点ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmi1;
        private System.Windows.Forms.ToolStripMenuItem tsmi2;
        private System.Windows.Forms.ToolStripMenuItem tsmi3;
        private System.Windows.Forms.ToolStripMenuItem tsmi4;
        private System.Windows.Forms.ToolStripMenuItem tsmi5;
        private System.Windows.Forms.ToolStripMenuItem tsmi6;
        private System.Windows.Forms.ToolStripMenuItem tsmi7;
        private System.Windows.Forms.ToolStripMenuItem tsmi8;
        private System.Windows.Forms.Button btnEmptryDot;
    }
}
