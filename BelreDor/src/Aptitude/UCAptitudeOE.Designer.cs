namespace BelreDor.Aptitude
{
    partial class UCAptitudeOE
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAptitudeOE));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxShowState2 = new System.Windows.Forms.ComboBox();
            this.rbtnState2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cBoxShowState1 = new System.Windows.Forms.ComboBox();
            this.rbtnState1 = new System.Windows.Forms.RadioButton();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bwSendOePolarity = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cBoxShowState2);
            this.groupBox1.Controls.Add(this.rbtnState2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cBoxShowState1);
            this.groupBox1.Controls.Add(this.rbtnState1);
            this.groupBox1.Controls.Add(this.checkBoxAuto);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cBoxShowState2
            // 
            this.cBoxShowState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShowState2.FormattingEnabled = true;
            this.cBoxShowState2.Items.AddRange(new object[] {
            resources.GetString("cBoxShowState2.Items"),
            resources.GetString("cBoxShowState2.Items1"),
            resources.GetString("cBoxShowState2.Items2")});
            resources.ApplyResources(this.cBoxShowState2, "cBoxShowState2");
            this.cBoxShowState2.Name = "cBoxShowState2";
            // 
            // rbtnState2
            // 
            resources.ApplyResources(this.rbtnState2, "rbtnState2");
            this.rbtnState2.Name = "rbtnState2";
            this.rbtnState2.TabStop = true;
            this.rbtnState2.UseVisualStyleBackColor = true;
            this.rbtnState2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnState2_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cBoxShowState1
            // 
            this.cBoxShowState1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxShowState1.FormattingEnabled = true;
            this.cBoxShowState1.Items.AddRange(new object[] {
            resources.GetString("cBoxShowState1.Items"),
            resources.GetString("cBoxShowState1.Items1"),
            resources.GetString("cBoxShowState1.Items2")});
            resources.ApplyResources(this.cBoxShowState1, "cBoxShowState1");
            this.cBoxShowState1.Name = "cBoxShowState1";
            // 
            // rbtnState1
            // 
            resources.ApplyResources(this.rbtnState1, "rbtnState1");
            this.rbtnState1.Name = "rbtnState1";
            this.rbtnState1.TabStop = true;
            this.rbtnState1.UseVisualStyleBackColor = true;
            this.rbtnState1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnState1_MouseUp);
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Checked = true;
            this.checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBoxAuto, "checkBoxAuto");
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxAuto_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 4000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // bwSendOePolarity
            // 
            this.bwSendOePolarity.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendOePolarity_DoWork);
            // 
            // UCAptitudeOE
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "UCAptitudeOE";
            this.Load += new System.EventHandler(this.UCAptitude2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cBoxShowState2;
        private System.Windows.Forms.RadioButton rbtnState2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBoxShowState1;
        private System.Windows.Forms.RadioButton rbtnState1;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bwSendOePolarity;
    }
}
