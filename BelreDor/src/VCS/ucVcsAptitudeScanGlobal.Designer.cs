#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.Properties;

#endregion

namespace BelreDor.VCS
{
    partial class ucVcsAptitudeScanGlobal
    {
        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     清理所有正在使用的资源。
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
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucVcsAptitudeScanGlobal));
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.bwUpdateGrid = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblBlankCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cBoxGroup = new System.Windows.Forms.ComboBox();
            this.btnBlank = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.csmiFast = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiS1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ6 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZ8 = new System.Windows.Forms.ToolStripMenuItem();
            this.cboxFast = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.csmiFast.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReset
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBack
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Name = "label1";
            // 
            // bwUpdateGrid
            this.bwUpdateGrid.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpdateGrid_DoWork);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblBlankCount
            resources.ApplyResources(this.lblBlankCount, "lblBlankCount");
            this.lblBlankCount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBlankCount.Name = "lblBlankCount";
            // 
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // cBoxGroup
            this.cBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxGroup, "cBoxGroup");
            this.cBoxGroup.Name = "cBoxGroup";
            this.cBoxGroup.SelectionChangeCommitted += new System.EventHandler(this.cBoxGroup_SelectionChangeCommitted);
            // 
            // btnBlank
            resources.ApplyResources(this.btnBlank, "btnBlank");
            this.btnBlank.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // csmiFast
            this.csmiFast.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiS1,
            this.tsmiS2,
            this.tsmiS3,
            this.tsmiS4,
            this.tsmiS5,
            this.tsmiS6,
            this.tsmiS7,
            this.tsmiS8,
            this.tsmiZ1,
            this.tsmiZ2,
            this.tsmiZ3,
            this.tsmiZ4,
            this.tsmiZ5,
            this.tsmiZ6,
            this.tsmiZ7,
            this.tsmiZ8});
            this.csmiFast.Name = "csmiFast";
            resources.ApplyResources(this.csmiFast, "csmiFast");
            // 
            // tsmiS1
            this.tsmiS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS1.Image = global::BelreDor.Properties.Resources.S1_1;
            this.tsmiS1.Name = "tsmiS1";
            resources.ApplyResources(this.tsmiS1, "tsmiS1");
            this.tsmiS1.Tag = "0";
            this.tsmiS1.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS2
            this.tsmiS2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS2.Image = global::BelreDor.Properties.Resources.S2_1;
            this.tsmiS2.Name = "tsmiS2";
            resources.ApplyResources(this.tsmiS2, "tsmiS2");
            this.tsmiS2.Tag = "1";
            this.tsmiS2.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS3
            this.tsmiS3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS3.Image = global::BelreDor.Properties.Resources.S3_1;
            this.tsmiS3.Name = "tsmiS3";
            resources.ApplyResources(this.tsmiS3, "tsmiS3");
            this.tsmiS3.Tag = "2";
            this.tsmiS3.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS4
            this.tsmiS4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS4.Image = global::BelreDor.Properties.Resources.S4_1;
            this.tsmiS4.Name = "tsmiS4";
            resources.ApplyResources(this.tsmiS4, "tsmiS4");
            this.tsmiS4.Tag = "3";
            this.tsmiS4.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS5
            this.tsmiS5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS5.Image = global::BelreDor.Properties.Resources.S5_1;
            this.tsmiS5.Name = "tsmiS5";
            resources.ApplyResources(this.tsmiS5, "tsmiS5");
            this.tsmiS5.Tag = "4";
            this.tsmiS5.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS6
            this.tsmiS6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS6.Image = global::BelreDor.Properties.Resources.S6_1;
            this.tsmiS6.Name = "tsmiS6";
            resources.ApplyResources(this.tsmiS6, "tsmiS6");
            this.tsmiS6.Tag = "5";
            this.tsmiS6.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS7
            this.tsmiS7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS7.Image = global::BelreDor.Properties.Resources.S7_1;
            this.tsmiS7.Name = "tsmiS7";
            resources.ApplyResources(this.tsmiS7, "tsmiS7");
            this.tsmiS7.Tag = "6";
            this.tsmiS7.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiS8
            this.tsmiS8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiS8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiS8.Image = global::BelreDor.Properties.Resources.S8_1;
            this.tsmiS8.Name = "tsmiS8";
            resources.ApplyResources(this.tsmiS8, "tsmiS8");
            this.tsmiS8.Tag = "7";
            this.tsmiS8.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ1
            this.tsmiZ1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ1.Image = global::BelreDor.Properties.Resources.Z1_1;
            this.tsmiZ1.Name = "tsmiZ1";
            resources.ApplyResources(this.tsmiZ1, "tsmiZ1");
            this.tsmiZ1.Tag = "8";
            this.tsmiZ1.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ2
            this.tsmiZ2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ2.Image = global::BelreDor.Properties.Resources.Z2_1;
            this.tsmiZ2.Name = "tsmiZ2";
            resources.ApplyResources(this.tsmiZ2, "tsmiZ2");
            this.tsmiZ2.Tag = "9";
            this.tsmiZ2.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ3
            this.tsmiZ3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ3.Image = global::BelreDor.Properties.Resources.Z3_1;
            this.tsmiZ3.Name = "tsmiZ3";
            resources.ApplyResources(this.tsmiZ3, "tsmiZ3");
            this.tsmiZ3.Tag = "10";
            this.tsmiZ3.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ4
            this.tsmiZ4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ4.Image = global::BelreDor.Properties.Resources.Z4_1;
            this.tsmiZ4.Name = "tsmiZ4";
            resources.ApplyResources(this.tsmiZ4, "tsmiZ4");
            this.tsmiZ4.Tag = "11";
            this.tsmiZ4.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ5
            this.tsmiZ5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ5.Image = global::BelreDor.Properties.Resources.Z5_1;
            this.tsmiZ5.Name = "tsmiZ5";
            resources.ApplyResources(this.tsmiZ5, "tsmiZ5");
            this.tsmiZ5.Tag = "12";
            this.tsmiZ5.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ6
            this.tsmiZ6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ6.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ6.Image = global::BelreDor.Properties.Resources.Z6_1;
            this.tsmiZ6.Name = "tsmiZ6";
            resources.ApplyResources(this.tsmiZ6, "tsmiZ6");
            this.tsmiZ6.Tag = "13";
            this.tsmiZ6.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ7
            this.tsmiZ7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ7.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ7.Image = global::BelreDor.Properties.Resources.Z7_1;
            this.tsmiZ7.Name = "tsmiZ7";
            resources.ApplyResources(this.tsmiZ7, "tsmiZ7");
            this.tsmiZ7.Tag = "14";
            this.tsmiZ7.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // tsmiZ8
            this.tsmiZ8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tsmiZ8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tsmiZ8.Image = global::BelreDor.Properties.Resources.Z8_1;
            this.tsmiZ8.Name = "tsmiZ8";
            resources.ApplyResources(this.tsmiZ8, "tsmiZ8");
            this.tsmiZ8.Tag = "15";
            this.tsmiZ8.Click += new System.EventHandler(this.csmiFast_Click);
            // 
            // cboxFast
            resources.ApplyResources(this.cboxFast, "cboxFast");
            this.cboxFast.Name = "cboxFast";
            this.cboxFast.UseVisualStyleBackColor = true;
            this.cboxFast.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cboxFast_MouseUp);
            // 
            // ucVcsAptitudeScanGlobal
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.cboxFast);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBlankCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cBoxGroup);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.label2);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "ucVcsAptitudeScanGlobal";
            this.Load += new System.EventHandler(this.ucVcsAptitudeScanGlobal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.csmiFast.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnReset;
        private Button btnBack;
        private DataGridView dataGridView1;
        private Label label1;        
        private BackgroundWorker bwUpdateGrid;
        private Timer timer1;
        private Label lblBlankCount;
        private Label label3;
        private ComboBox cBoxGroup;
        private Button btnBlank;
        private Label label2;
        private ContextMenuStrip csmiFast;
        private ToolStripMenuItem tsmiS1;
        private ToolStripMenuItem tsmiS2;
        private ToolStripMenuItem tsmiS3;
        private ToolStripMenuItem tsmiS4;
        private ToolStripMenuItem tsmiS5;
        private ToolStripMenuItem tsmiS6;
        private ToolStripMenuItem tsmiS7;
        private ToolStripMenuItem tsmiS8;
        private ToolStripMenuItem tsmiZ1;
        private ToolStripMenuItem tsmiZ2;
        private ToolStripMenuItem tsmiZ3;
        private ToolStripMenuItem tsmiZ4;
        private ToolStripMenuItem tsmiZ5;
        private ToolStripMenuItem tsmiZ6;
        private ToolStripMenuItem tsmiZ7;
        private ToolStripMenuItem tsmiZ8;
        private CheckBox cboxFast;
        private System.ComponentModel.ComponentResourceManager _resources;
        public delegate void UpdateGrid();
        
    }
}
