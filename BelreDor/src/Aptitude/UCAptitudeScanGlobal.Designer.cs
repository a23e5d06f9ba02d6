namespace BelreDor.Aptitude
{
    partial class UCAptitudeScanGlobal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAptitudeScanGlobal));
            this.btnReset = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.bwUpdateGrid = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwSend = new System.ComponentModel.BackgroundWorker();
            this.btnBlank = new System.Windows.Forms.Button();
            this.cBoxGroup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblBlankCount = new System.Windows.Forms.Label();
            this.plClock = new System.Windows.Forms.Panel();
            this.cboxClockIndex = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.plClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Name = "label1";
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
            // btnBlank
            // 
            resources.ApplyResources(this.btnBlank, "btnBlank");
            this.btnBlank.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            // 
            // cBoxGroup
            // 
            this.cBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxGroup, "cBoxGroup");
            this.cBoxGroup.Name = "cBoxGroup";
            this.cBoxGroup.SelectionChangeCommitted += new System.EventHandler(this.cBoxGroup_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // lblBlankCount
            // 
            resources.ApplyResources(this.lblBlankCount, "lblBlankCount");
            this.lblBlankCount.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBlankCount.Name = "lblBlankCount";
            // 
            // plClock
            // 
            resources.ApplyResources(this.plClock, "plClock");
            this.plClock.Controls.Add(this.cboxClockIndex);
            this.plClock.Controls.Add(this.label4);
            this.plClock.Name = "plClock";
            // 
            // cboxClockIndex
            // 
            this.cboxClockIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxClockIndex.FormattingEnabled = true;
            resources.ApplyResources(this.cboxClockIndex, "cboxClockIndex");
            this.cboxClockIndex.Name = "cboxClockIndex";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // UCAptitudeScanGlobal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.plClock);
            this.Controls.Add(this.lblBlankCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cBoxGroup);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "UCAptitudeScanGlobal";
            this.Load += new System.EventHandler(this.UCAptitude3_1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.plClock.ResumeLayout(false);
            this.plClock.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker bwUpdateGrid;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bwSend;
        private System.Windows.Forms.Button btnBlank;
        private System.Windows.Forms.ComboBox cBoxGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBlankCount;
        private System.Windows.Forms.Panel plClock;
        private System.Windows.Forms.ComboBox cboxClockIndex;
        private System.Windows.Forms.Label label4;
    }
}
