using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelreDor
{
    public partial class FrmColorSet
    {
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColorSet));
            this.tbarRed = new System.Windows.Forms.TrackBar();
            this.tbarBlue = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGreenc = new System.Windows.Forms.TextBox();
            this.tbarGreen = new System.Windows.Forms.TrackBar();
            this.txtRedc = new System.Windows.Forms.TextBox();
            this.rbtMode4 = new System.Windows.Forms.RadioButton();
            this.rbtMode3 = new System.Windows.Forms.RadioButton();
            this.rbtMode2 = new System.Windows.Forms.RadioButton();
            this.rbtMode1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblAdvanced = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblWarn = new System.Windows.Forms.Label();
            this.txtBluec = new System.Windows.Forms.TextBox();
            this.cboxLink = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.barRed = new System.Windows.Forms.TrackBar();
            this.barBlue = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGreen = new System.Windows.Forms.TextBox();
            this.barGreen = new System.Windows.Forms.TrackBar();
            this.txtBlue = new System.Windows.Forms.TextBox();
            this.txtRed = new System.Windows.Forms.TextBox();
            this.tbarLight = new System.Windows.Forms.TrackBar();
            this.txtLight = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEnsure = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbarRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarGreen)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarLight)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbarRed
            // 
            resources.ApplyResources(this.tbarRed, "tbarRed");
            this.tbarRed.Maximum = 255;
            this.tbarRed.Name = "tbarRed";
            this.tbarRed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarRed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbarRed_MouseUp);
            // 
            // tbarBlue
            // 
            resources.ApplyResources(this.tbarBlue, "tbarBlue");
            this.tbarBlue.Maximum = 255;
            this.tbarBlue.Name = "tbarBlue";
            this.tbarBlue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarBlue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbarBlue_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtGreenc
            // 
            resources.ApplyResources(this.txtGreenc, "txtGreenc");
            this.txtGreenc.Name = "txtGreenc";
            this.txtGreenc.ReadOnly = true;
            // 
            // tbarGreen
            // 
            resources.ApplyResources(this.tbarGreen, "tbarGreen");
            this.tbarGreen.Maximum = 255;
            this.tbarGreen.Name = "tbarGreen";
            this.tbarGreen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbarGreen_MouseUp);
            // 
            // txtRedc
            // 
            resources.ApplyResources(this.txtRedc, "txtRedc");
            this.txtRedc.Name = "txtRedc";
            this.txtRedc.ReadOnly = true;
            // 
            // rbtMode4
            // 
            resources.ApplyResources(this.rbtMode4, "rbtMode4");
            this.rbtMode4.Name = "rbtMode4";
            this.rbtMode4.Tag = "3";
            this.rbtMode4.UseVisualStyleBackColor = true;
            this.rbtMode4.CheckedChanged += new System.EventHandler(this.rbtMode_CheckedChanged);
            // 
            // rbtMode3
            // 
            resources.ApplyResources(this.rbtMode3, "rbtMode3");
            this.rbtMode3.Name = "rbtMode3";
            this.rbtMode3.Tag = "2";
            this.rbtMode3.UseVisualStyleBackColor = true;
            this.rbtMode3.CheckedChanged += new System.EventHandler(this.rbtMode_CheckedChanged);
            // 
            // rbtMode2
            // 
            resources.ApplyResources(this.rbtMode2, "rbtMode2");
            this.rbtMode2.Name = "rbtMode2";
            this.rbtMode2.Tag = "1";
            this.rbtMode2.UseVisualStyleBackColor = true;
            this.rbtMode2.CheckedChanged += new System.EventHandler(this.rbtMode_CheckedChanged);
            // 
            // rbtMode1
            // 
            resources.ApplyResources(this.rbtMode1, "rbtMode1");
            this.rbtMode1.Name = "rbtMode1";
            this.rbtMode1.Tag = "0";
            this.rbtMode1.UseVisualStyleBackColor = true;
            this.rbtMode1.CheckedChanged += new System.EventHandler(this.rbtMode_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblAdvanced);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblAdvanced
            // 
            resources.ApplyResources(this.lblAdvanced, "lblAdvanced");
            this.lblAdvanced.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.TabStop = true;
            this.lblAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAdvanced_LinkClicked);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.tbarRed);
            this.groupBox4.Controls.Add(this.tbarBlue);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtGreenc);
            this.groupBox4.Controls.Add(this.tbarGreen);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.lblWarn);
            this.groupBox4.Controls.Add(this.txtBluec);
            this.groupBox4.Controls.Add(this.txtRedc);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblWarn
            // 
            resources.ApplyResources(this.lblWarn, "lblWarn");
            this.lblWarn.Name = "lblWarn";
            // 
            // txtBluec
            // 
            resources.ApplyResources(this.txtBluec, "txtBluec");
            this.txtBluec.Name = "txtBluec";
            this.txtBluec.ReadOnly = true;
            // 
            // cboxLink
            // 
            resources.ApplyResources(this.cboxLink, "cboxLink");
            this.cboxLink.Name = "cboxLink";
            this.cboxLink.UseVisualStyleBackColor = true;
            this.cboxLink.CheckedChanged += new System.EventHandler(this.cboxLink_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cboxLink);
            this.groupBox2.Controls.Add(this.barRed);
            this.groupBox2.Controls.Add(this.barBlue);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtGreen);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.barGreen);
            this.groupBox2.Controls.Add(this.txtBlue);
            this.groupBox2.Controls.Add(this.txtRed);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // barRed
            // 
            resources.ApplyResources(this.barRed, "barRed");
            this.barRed.Maximum = 255;
            this.barRed.Name = "barRed";
            this.barRed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barRed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barRed_MouseUp);
            // 
            // barBlue
            // 
            resources.ApplyResources(this.barBlue, "barBlue");
            this.barBlue.Maximum = 255;
            this.barBlue.Name = "barBlue";
            this.barBlue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barBlue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barBlue_MouseUp);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtGreen
            // 
            resources.ApplyResources(this.txtGreen, "txtGreen");
            this.txtGreen.Name = "txtGreen";
            this.txtGreen.ReadOnly = true;
            // 
            // barGreen
            // 
            resources.ApplyResources(this.barGreen, "barGreen");
            this.barGreen.Maximum = 255;
            this.barGreen.Name = "barGreen";
            this.barGreen.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.barGreen_MouseUp);
            // 
            // txtBlue
            // 
            resources.ApplyResources(this.txtBlue, "txtBlue");
            this.txtBlue.Name = "txtBlue";
            this.txtBlue.ReadOnly = true;
            // 
            // txtRed
            // 
            resources.ApplyResources(this.txtRed, "txtRed");
            this.txtRed.Name = "txtRed";
            this.txtRed.ReadOnly = true;
            // 
            // tbarLight
            // 
            resources.ApplyResources(this.tbarLight, "tbarLight");
            this.tbarLight.Maximum = 255;
            this.tbarLight.Name = "tbarLight";
            this.tbarLight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarLight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbarLight_MouseUp);
            // 
            // txtLight
            // 
            resources.ApplyResources(this.txtLight, "txtLight");
            this.txtLight.Name = "txtLight";
            this.txtLight.ReadOnly = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tbarLight);
            this.groupBox1.Controls.Add(this.txtLight);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnEnsure
            // 
            resources.ApplyResources(this.btnEnsure, "btnEnsure");
            this.btnEnsure.BackColor = System.Drawing.SystemColors.Control;
            this.btnEnsure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEnsure.Name = "btnEnsure";
            this.btnEnsure.UseVisualStyleBackColor = false;
            this.btnEnsure.Click += new System.EventHandler(this.btnEnsure_Click);
            // 
            // FrmColorSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbtMode4);
            this.Controls.Add(this.rbtMode3);
            this.Controls.Add(this.rbtMode2);
            this.Controls.Add(this.rbtMode1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEnsure);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FrmColorSet";
            this.Load += new System.EventHandler(this.FrmColorSet_Load);
            this.Controls.SetChildIndex(this.btnEnsure, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.rbtMode1, 0);
            this.Controls.SetChildIndex(this.rbtMode2, 0);
            this.Controls.SetChildIndex(this.rbtMode3, 0);
            this.Controls.SetChildIndex(this.rbtMode4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbarRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarGreen)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarLight)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
