namespace BelreDor.Aptitude
{
    partial class UCAptitudeRGB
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAptitudeRGB));
            this.rbtnShow1 = new System.Windows.Forms.RadioButton();
            this.cBoxShow1 = new System.Windows.Forms.ComboBox();
            this.cBoxShow2 = new System.Windows.Forms.ComboBox();
            this.rbtnShow2 = new System.Windows.Forms.RadioButton();
            this.cBoxShow3 = new System.Windows.Forms.ComboBox();
            this.rbtnShow3 = new System.Windows.Forms.RadioButton();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // rbtnShow1
            // 
            resources.ApplyResources(this.rbtnShow1, "rbtnShow1");
            this.rbtnShow1.Checked = true;
            this.rbtnShow1.Name = "rbtnShow1";
            this.rbtnShow1.TabStop = true;
            this.rbtnShow1.UseVisualStyleBackColor = true;
            this.rbtnShow1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnShow1_MouseUp);
            // 
            // cBoxShow1
            // 
            resources.ApplyResources(this.cBoxShow1, "cBoxShow1");
            this.cBoxShow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShow1.FormattingEnabled = true;
            this.cBoxShow1.Items.AddRange(new object[] {
            resources.GetString("cBoxShow1.Items"),
            resources.GetString("cBoxShow1.Items1"),
            resources.GetString("cBoxShow1.Items2")});
            this.cBoxShow1.Name = "cBoxShow1";
            // 
            // cBoxShow2
            // 
            resources.ApplyResources(this.cBoxShow2, "cBoxShow2");
            this.cBoxShow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShow2.FormattingEnabled = true;
            this.cBoxShow2.Items.AddRange(new object[] {
            resources.GetString("cBoxShow2.Items"),
            resources.GetString("cBoxShow2.Items1"),
            resources.GetString("cBoxShow2.Items2")});
            this.cBoxShow2.Name = "cBoxShow2";
            // 
            // rbtnShow2
            // 
            resources.ApplyResources(this.rbtnShow2, "rbtnShow2");
            this.rbtnShow2.Name = "rbtnShow2";
            this.rbtnShow2.UseVisualStyleBackColor = true;
            this.rbtnShow2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnShow1_MouseUp);
            // 
            // cBoxShow3
            // 
            resources.ApplyResources(this.cBoxShow3, "cBoxShow3");
            this.cBoxShow3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShow3.FormattingEnabled = true;
            this.cBoxShow3.Items.AddRange(new object[] {
            resources.GetString("cBoxShow3.Items"),
            resources.GetString("cBoxShow3.Items1"),
            resources.GetString("cBoxShow3.Items2")});
            this.cBoxShow3.Name = "cBoxShow3";
            // 
            // rbtnShow3
            // 
            resources.ApplyResources(this.rbtnShow3, "rbtnShow3");
            this.rbtnShow3.Name = "rbtnShow3";
            this.rbtnShow3.UseVisualStyleBackColor = true;
            this.rbtnShow3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnShow1_MouseUp);
            // 
            // comboBox4
            // 
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            resources.GetString("comboBox4.Items"),
            resources.GetString("comboBox4.Items1"),
            resources.GetString("comboBox4.Items2")});
            this.comboBox4.Name = "comboBox4";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // checkBoxAuto
            // 
            resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
            this.checkBoxAuto.Checked = true;
            this.checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // UCAptitudeRGB
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.Controls.Add(this.checkBoxAuto);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.cBoxShow3);
            this.Controls.Add(this.rbtnShow3);
            this.Controls.Add(this.cBoxShow2);
            this.Controls.Add(this.rbtnShow2);
            this.Controls.Add(this.cBoxShow1);
            this.Controls.Add(this.rbtnShow1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "UCAptitudeRGB";
            this.Load += new System.EventHandler(this.UCAptitudeRGB_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnShow1;
        private System.Windows.Forms.ComboBox cBoxShow1;
        private System.Windows.Forms.ComboBox cBoxShow2;
        private System.Windows.Forms.RadioButton rbtnShow2;
        private System.Windows.Forms.ComboBox cBoxShow3;
        private System.Windows.Forms.RadioButton rbtnShow3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
