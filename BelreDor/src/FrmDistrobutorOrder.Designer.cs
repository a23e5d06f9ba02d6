namespace BelreDor
{
    partial class FrmDistrobutorOrder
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDistrobutorOrder));
            this.label2 = new System.Windows.Forms.Label();
            this.PdName = new System.Windows.Forms.TextBox();
            this.lbWidth = new System.Windows.Forms.Label();
            this.lbHeight = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.Number = new CSharpWin.NumericUpDownEx();
            this.lblRotation = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ViewY = new CSharpWin.NumericUpDownEx();
            this.ViewX = new CSharpWin.NumericUpDownEx();
            this.label5 = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.ctmsRotation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem180 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmItem270 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblCompelet = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewX)).BeginInit();
            this.ctmsRotation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.PdName, "PdName");
            this.PdName.Name = "PdName";
            resources.ApplyResources(this.lbWidth, "lbWidth");
            this.lbWidth.Name = "lbWidth";
            resources.ApplyResources(this.lbHeight, "lbHeight");
            this.lbHeight.Name = "lbHeight";
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.groupBox1.Controls.Add(this.panel12);
            this.groupBox1.Controls.Add(this.btnUndo);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PdName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            this.Number.ArrowColor = System.Drawing.Color.White;
            this.Number.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.Number.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Number.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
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
            this.lblRotation.BackColor = System.Drawing.Color.FromArgb(0, 214, 255);
            this.lblRotation.Image = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.lblRotation, "lblRotation");
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRotation_MouseDown);
            this.lblRotation.MouseEnter += new System.EventHandler(this.lblRotation_MouseEnter);
            this.lblRotation.MouseLeave += new System.EventHandler(this.lblRotation_MouseLeave);
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.ViewY.ArrowColor = System.Drawing.Color.White;
            this.ViewY.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.ViewY.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ViewY.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            resources.ApplyResources(this.ViewY, "ViewY");
            this.ViewY.ForeColor = System.Drawing.Color.White;
            this.ViewY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ViewY.Name = "ViewY";
            this.ViewY.ValueChanged += new System.EventHandler(this.ViewY_ValueChanged);
            this.ViewX.ArrowColor = System.Drawing.Color.White;
            this.ViewX.BackColor = System.Drawing.Color.FromArgb(3, 27, 42);
            this.ViewX.BaseColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ViewX.BorderColor = System.Drawing.Color.FromArgb(0, 144, 233);
            resources.ApplyResources(this.ViewX, "ViewX");
            this.ViewX.ForeColor = System.Drawing.Color.White;
            this.ViewX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ViewX.Name = "ViewX";
            this.ViewX.ValueChanged += new System.EventHandler(this.ViewX_ValueChanged);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.btnUndo.BackColor = System.Drawing.SystemColors.Control;
            this.btnUndo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = false;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.ctmsRotation.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.ctmsRotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmItem0,
            this.tsmItem90,
            this.tsmItem180,
            this.tsmItem270});
            this.ctmsRotation.Name = "ctmsRotation";
            this.ctmsRotation.ShowImageMargin = false;
            resources.ApplyResources(this.ctmsRotation, "ctmsRotation");
            this.tsmItem0.Name = "tsmItem0";
            resources.ApplyResources(this.tsmItem0, "tsmItem0");
            this.tsmItem0.Tag = "0";
            this.tsmItem0.Click += new System.EventHandler(this.tsmItem0_Click);
            this.tsmItem90.Name = "tsmItem90";
            resources.ApplyResources(this.tsmItem90, "tsmItem90");
            this.tsmItem90.Tag = "1";
            this.tsmItem90.Click += new System.EventHandler(this.tsmItem0_Click);
            this.tsmItem180.Name = "tsmItem180";
            resources.ApplyResources(this.tsmItem180, "tsmItem180");
            this.tsmItem180.Tag = "2";
            this.tsmItem180.Click += new System.EventHandler(this.tsmItem0_Click);
            this.tsmItem270.Name = "tsmItem270";
            resources.ApplyResources(this.tsmItem270, "tsmItem270");
            this.tsmItem270.Tag = "3";
            this.tsmItem270.Click += new System.EventHandler(this.tsmItem0_Click);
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
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.Controls.Add(this.lblCompelet);
            this.panel11.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.lblCompelet.BackColor = System.Drawing.Color.FromArgb(0, 214, 255);
            this.lblCompelet.Image = global::BelreDor.Properties.Resources._121;
            resources.ApplyResources(this.lblCompelet, "lblCompelet");
            this.lblCompelet.Name = "lblCompelet";
            this.lblCompelet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCompelet_MouseDown);
            this.lblCompelet.MouseEnter += new System.EventHandler(this.lblRotation_MouseEnter);
            this.lblCompelet.MouseLeave += new System.EventHandler(this.lblRotation_MouseLeave);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(81, 99, 125);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.MaximizeBox = false;
            this.Name = "FrmDistrobutorOrder";
            this.Load += new System.EventHandler(this.FrmDistrobutorOrder_Load);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.panel11, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewX)).EndInit();
            this.ctmsRotation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel11.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbHeight;
        private System.Windows.Forms.Label lbWidth;
        public System.Windows.Forms.TextBox PdName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip ctmsRotation;
        private System.Windows.Forms.ToolStripMenuItem tsmItem0;
        private System.Windows.Forms.ToolStripMenuItem tsmItem90;
        private System.Windows.Forms.ToolStripMenuItem tsmItem180;
        private System.Windows.Forms.ToolStripMenuItem tsmItem270;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnClear;
        private CSharpWin.NumericUpDownEx Number;
        private CSharpWin.NumericUpDownEx ViewX;
        private CSharpWin.NumericUpDownEx ViewY;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblCompelet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRotation;
        private System.Windows.Forms.Label label8;
    }
}
