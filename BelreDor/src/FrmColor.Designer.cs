namespace BelreDor
{
    partial class FrmColor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColor));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hbarLight = new System.Windows.Forms.TrackBar();
            this.lblLight = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rBut2800K = new System.Windows.Forms.RadioButton();
            this.rBut6000K = new System.Windows.Forms.RadioButton();
            this.rBut5600K = new System.Windows.Forms.RadioButton();
            this.rBut4400K = new System.Windows.Forms.RadioButton();
            this.rBut3200K = new System.Windows.Forms.RadioButton();
            this.rButUserColorT = new System.Windows.Forms.RadioButton();
            this.rBut9300K = new System.Windows.Forms.RadioButton();
            this.txtGreen = new System.Windows.Forms.TextBox();
            this.rBut6500K = new System.Windows.Forms.RadioButton();
            this.txtRed = new System.Windows.Forms.TextBox();
            this.rBut5000K = new System.Windows.Forms.RadioButton();
            this.txtBlue = new System.Windows.Forms.TextBox();
            this.barBlue = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.barRed = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.barGreen = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.hbarAmp_set = new System.Windows.Forms.TrackBar();
            this.lblAmp_set = new System.Windows.Forms.Label();
            this.cboxLink = new System.Windows.Forms.CheckBox();
            this.tBarRed = new System.Windows.Forms.TrackBar();
            this.tBarBlue = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxGreen = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tBarGreen = new System.Windows.Forms.TrackBar();
            this.tbxBlue = new System.Windows.Forms.TextBox();
            this.tbxRed = new System.Windows.Forms.TextBox();
            this.lblExplain = new System.Windows.Forms.Label();
            this.btnDefault = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnMode4 = new System.Windows.Forms.Button();
            this.btnMode3 = new System.Windows.Forms.Button();
            this.btnMode2 = new System.Windows.Forms.Button();
            this.btnMode1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hbarLight)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGreen)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hbarAmp_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGreen)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.hbarLight);
            this.groupBox1.Controls.Add(this.lblLight);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // hbarLight
            // 
            resources.ApplyResources(this.hbarLight, "hbarLight");
            this.hbarLight.LargeChange = 1;
            this.hbarLight.Maximum = 15;
            this.hbarLight.Name = "hbarLight";
            this.hbarLight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.hbarLight.ValueChanged += new System.EventHandler(this.hbarLight_ValueChanged);
            this.hbarLight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hbarLight_MouseUp);
            // 
            // lblLight
            // 
            resources.ApplyResources(this.lblLight, "lblLight");
            this.lblLight.ForeColor = System.Drawing.Color.Black;
            this.lblLight.Name = "lblLight";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.BackColor = System.Drawing.SystemColors.Control;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.rBut2800K);
            this.groupBox2.Controls.Add(this.rBut6000K);
            this.groupBox2.Controls.Add(this.rBut5600K);
            this.groupBox2.Controls.Add(this.rBut4400K);
            this.groupBox2.Controls.Add(this.rBut3200K);
            this.groupBox2.Controls.Add(this.rButUserColorT);
            this.groupBox2.Controls.Add(this.rBut9300K);
            this.groupBox2.Controls.Add(this.txtGreen);
            this.groupBox2.Controls.Add(this.rBut6500K);
            this.groupBox2.Controls.Add(this.txtRed);
            this.groupBox2.Controls.Add(this.rBut5000K);
            this.groupBox2.Controls.Add(this.txtBlue);
            this.groupBox2.Controls.Add(this.barBlue);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.barRed);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.barGreen);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rBut2800K
            // 
            resources.ApplyResources(this.rBut2800K, "rBut2800K");
            this.rBut2800K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut2800K.Name = "rBut2800K";
            this.rBut2800K.TabStop = true;
            this.rBut2800K.Tag = "1";
            this.rBut2800K.UseVisualStyleBackColor = true;
            this.rBut2800K.CheckedChanged += new System.EventHandler(this.rBut2800K_CheckedChanged);
            // 
            // rBut6000K
            // 
            resources.ApplyResources(this.rBut6000K, "rBut6000K");
            this.rBut6000K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut6000K.Name = "rBut6000K";
            this.rBut6000K.TabStop = true;
            this.rBut6000K.Tag = "6";
            this.rBut6000K.UseVisualStyleBackColor = true;
            this.rBut6000K.CheckedChanged += new System.EventHandler(this.rBut6000K_CheckedChanged);
            // 
            // rBut5600K
            // 
            resources.ApplyResources(this.rBut5600K, "rBut5600K");
            this.rBut5600K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut5600K.Name = "rBut5600K";
            this.rBut5600K.TabStop = true;
            this.rBut5600K.Tag = "5";
            this.rBut5600K.UseVisualStyleBackColor = true;
            this.rBut5600K.CheckedChanged += new System.EventHandler(this.rBut5600K_CheckedChanged);
            // 
            // rBut4400K
            // 
            resources.ApplyResources(this.rBut4400K, "rBut4400K");
            this.rBut4400K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut4400K.Name = "rBut4400K";
            this.rBut4400K.TabStop = true;
            this.rBut4400K.Tag = "3";
            this.rBut4400K.UseVisualStyleBackColor = true;
            this.rBut4400K.CheckedChanged += new System.EventHandler(this.rBut4400K_CheckedChanged);
            // 
            // rBut3200K
            // 
            resources.ApplyResources(this.rBut3200K, "rBut3200K");
            this.rBut3200K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut3200K.Name = "rBut3200K";
            this.rBut3200K.TabStop = true;
            this.rBut3200K.Tag = "2";
            this.rBut3200K.UseVisualStyleBackColor = true;
            this.rBut3200K.CheckedChanged += new System.EventHandler(this.rBut3200K_CheckedChanged);
            // 
            // rButUserColorT
            // 
            resources.ApplyResources(this.rButUserColorT, "rButUserColorT");
            this.rButUserColorT.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rButUserColorT.Name = "rButUserColorT";
            this.rButUserColorT.Tag = "0";
            this.rButUserColorT.UseVisualStyleBackColor = true;
            this.rButUserColorT.CheckedChanged += new System.EventHandler(this.rButUserColorT_CheckedChanged);
            // 
            // rBut9300K
            // 
            resources.ApplyResources(this.rBut9300K, "rBut9300K");
            this.rBut9300K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut9300K.Name = "rBut9300K";
            this.rBut9300K.Tag = "8";
            this.rBut9300K.UseVisualStyleBackColor = true;
            this.rBut9300K.CheckedChanged += new System.EventHandler(this.rBut9300K_CheckedChanged);
            // 
            // txtGreen
            // 
            resources.ApplyResources(this.txtGreen, "txtGreen");
            this.txtGreen.Name = "txtGreen";
            this.txtGreen.ReadOnly = true;
            // 
            // rBut6500K
            // 
            resources.ApplyResources(this.rBut6500K, "rBut6500K");
            this.rBut6500K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut6500K.Name = "rBut6500K";
            this.rBut6500K.Tag = "7";
            this.rBut6500K.UseVisualStyleBackColor = true;
            this.rBut6500K.CheckedChanged += new System.EventHandler(this.rBut6500K_CheckedChanged);
            // 
            // txtRed
            // 
            resources.ApplyResources(this.txtRed, "txtRed");
            this.txtRed.Name = "txtRed";
            this.txtRed.ReadOnly = true;
            // 
            // rBut5000K
            // 
            resources.ApplyResources(this.rBut5000K, "rBut5000K");
            this.rBut5000K.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.rBut5000K.Name = "rBut5000K";
            this.rBut5000K.Tag = "4";
            this.rBut5000K.UseVisualStyleBackColor = true;
            this.rBut5000K.CheckedChanged += new System.EventHandler(this.rBut5000K_CheckedChanged);
            // 
            // txtBlue
            // 
            resources.ApplyResources(this.txtBlue, "txtBlue");
            this.txtBlue.Name = "txtBlue";
            this.txtBlue.ReadOnly = true;
            // 
            // barBlue
            // 
            resources.ApplyResources(this.barBlue, "barBlue");
            this.barBlue.Maximum = 255;
            this.barBlue.Name = "barBlue";
            this.barBlue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barBlue.ValueChanged += new System.EventHandler(this.barBlue_ValueChanged);
            this.barBlue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barBlue_MouseUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Name = "label3";
            // 
            // barRed
            // 
            resources.ApplyResources(this.barRed, "barRed");
            this.barRed.Maximum = 255;
            this.barRed.Name = "barRed";
            this.barRed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barRed.ValueChanged += new System.EventHandler(this.barRed_ValueChanged);
            this.barRed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barRed_MouseUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Lime;
            this.label4.Name = "label4";
            // 
            // barGreen
            // 
            resources.ApplyResources(this.barGreen, "barGreen");
            this.barGreen.Maximum = 255;
            this.barGreen.Name = "barGreen";
            this.barGreen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barGreen.ValueChanged += new System.EventHandler(this.barGreen_ValueChanged);
            this.barGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barGreen_MouseUp);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.hbarAmp_set);
            this.groupBox3.Controls.Add(this.lblAmp_set);
            this.groupBox3.Controls.Add(this.cboxLink);
            this.groupBox3.Controls.Add(this.tBarRed);
            this.groupBox3.Controls.Add(this.tBarBlue);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbxGreen);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.tBarGreen);
            this.groupBox3.Controls.Add(this.tbxBlue);
            this.groupBox3.Controls.Add(this.tbxRed);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // hbarAmp_set
            // 
            resources.ApplyResources(this.hbarAmp_set, "hbarAmp_set");
            this.hbarAmp_set.LargeChange = 1;
            this.hbarAmp_set.Maximum = 255;
            this.hbarAmp_set.Name = "hbarAmp_set";
            this.hbarAmp_set.TickStyle = System.Windows.Forms.TickStyle.None;
            this.hbarAmp_set.ValueChanged += new System.EventHandler(this.hbarAmp_set_ValueChanged);
            this.hbarAmp_set.MouseEnter += new System.EventHandler(this.hbarAmp_set_MouseEnter);
            this.hbarAmp_set.MouseLeave += new System.EventHandler(this.hbarAmp_set_MouseLeave);
            this.hbarAmp_set.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hbarLight_MouseUp);
            // 
            // lblAmp_set
            // 
            resources.ApplyResources(this.lblAmp_set, "lblAmp_set");
            this.lblAmp_set.ForeColor = System.Drawing.Color.Black;
            this.lblAmp_set.Name = "lblAmp_set";
            // 
            // cboxLink
            // 
            resources.ApplyResources(this.cboxLink, "cboxLink");
            this.cboxLink.Name = "cboxLink";
            this.cboxLink.UseVisualStyleBackColor = true;
            this.cboxLink.CheckedChanged += new System.EventHandler(this.cboxLink_CheckedChanged);
            // 
            // tBarRed
            // 
            resources.ApplyResources(this.tBarRed, "tBarRed");
            this.tBarRed.Maximum = 255;
            this.tBarRed.Name = "tBarRed";
            this.tBarRed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBarRed.ValueChanged += new System.EventHandler(this.tBarRed_ValueChanged);
            this.tBarRed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBarRed_MouseUp);
            // 
            // tBarBlue
            // 
            resources.ApplyResources(this.tBarBlue, "tBarBlue");
            this.tBarBlue.Maximum = 255;
            this.tBarBlue.Name = "tBarBlue";
            this.tBarBlue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBarBlue.ValueChanged += new System.EventHandler(this.tBarBlue_ValueChanged);
            this.tBarBlue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBarBlue_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Lime;
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // tbxGreen
            // 
            resources.ApplyResources(this.tbxGreen, "tbxGreen");
            this.tbxGreen.Name = "tbxGreen";
            this.tbxGreen.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Name = "label7";
            // 
            // tBarGreen
            // 
            resources.ApplyResources(this.tBarGreen, "tBarGreen");
            this.tBarGreen.Maximum = 255;
            this.tBarGreen.Name = "tBarGreen";
            this.tBarGreen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tBarGreen.ValueChanged += new System.EventHandler(this.tBarGreen_ValueChanged);
            this.tBarGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBarGreen_MouseUp);
            // 
            // tbxBlue
            // 
            resources.ApplyResources(this.tbxBlue, "tbxBlue");
            this.tbxBlue.Name = "tbxBlue";
            this.tbxBlue.ReadOnly = true;
            // 
            // tbxRed
            // 
            resources.ApplyResources(this.tbxRed, "tbxRed");
            this.tbxRed.Name = "tbxRed";
            this.tbxRed.ReadOnly = true;
            // 
            // lblExplain
            // 
            resources.ApplyResources(this.lblExplain, "lblExplain");
            this.lblExplain.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblExplain.Name = "lblExplain";
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.BackColor = System.Drawing.SystemColors.Control;
            this.btnDefault.ForeColor = System.Drawing.Color.Black;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnMode4);
            this.groupBox4.Controls.Add(this.btnMode3);
            this.groupBox4.Controls.Add(this.btnMode2);
            this.groupBox4.Controls.Add(this.btnMode1);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnMode4
            // 
            resources.ApplyResources(this.btnMode4, "btnMode4");
            this.btnMode4.ForeColor = System.Drawing.Color.Black;
            this.btnMode4.Name = "btnMode4";
            this.btnMode4.UseVisualStyleBackColor = true;
            this.btnMode4.Click += new System.EventHandler(this.btnMode4_Click);
            // 
            // btnMode3
            // 
            resources.ApplyResources(this.btnMode3, "btnMode3");
            this.btnMode3.ForeColor = System.Drawing.Color.Black;
            this.btnMode3.Name = "btnMode3";
            this.btnMode3.UseVisualStyleBackColor = true;
            this.btnMode3.Click += new System.EventHandler(this.btnMode3_Click);
            // 
            // btnMode2
            // 
            resources.ApplyResources(this.btnMode2, "btnMode2");
            this.btnMode2.ForeColor = System.Drawing.Color.Black;
            this.btnMode2.Name = "btnMode2";
            this.btnMode2.UseVisualStyleBackColor = true;
            this.btnMode2.Click += new System.EventHandler(this.btnMode2_Click);
            // 
            // btnMode1
            // 
            resources.ApplyResources(this.btnMode1, "btnMode1");
            this.btnMode1.ForeColor = System.Drawing.Color.Black;
            this.btnMode1.Name = "btnMode1";
            this.btnMode1.UseVisualStyleBackColor = true;
            this.btnMode1.Click += new System.EventHandler(this.btnMode1_Click);
            // 
            // FrmColor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblExplain);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmColor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmColor_FormClosing);
            this.Load += new System.EventHandler(this.FrmColor_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.btnDefault, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.lblExplain, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hbarLight)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGreen)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hbarAmp_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarGreen)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLight;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.TrackBar hbarLight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rButUserColorT;
        private System.Windows.Forms.RadioButton rBut9300K;
        private System.Windows.Forms.TextBox txtGreen;
        private System.Windows.Forms.RadioButton rBut6500K;
        private System.Windows.Forms.TextBox txtRed;
        private System.Windows.Forms.RadioButton rBut5000K;
        private System.Windows.Forms.TextBox txtBlue;
        private System.Windows.Forms.TrackBar barBlue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar barRed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar barGreen;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rBut6000K;
        private System.Windows.Forms.RadioButton rBut5600K;
        private System.Windows.Forms.RadioButton rBut4400K;
        private System.Windows.Forms.RadioButton rBut3200K;
        private System.Windows.Forms.RadioButton rBut2800K;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TrackBar hbarAmp_set;
        private System.Windows.Forms.Label lblAmp_set;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnMode4;
        private System.Windows.Forms.Button btnMode3;
        private System.Windows.Forms.Button btnMode2;
        private System.Windows.Forms.Button btnMode1;
        private System.Windows.Forms.CheckBox cboxLink;
        private System.Windows.Forms.TrackBar tBarRed;
        private System.Windows.Forms.TrackBar tBarBlue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxGreen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar tBarGreen;
        private System.Windows.Forms.TextBox tbxBlue;
        private System.Windows.Forms.TextBox tbxRed;
    }
}
