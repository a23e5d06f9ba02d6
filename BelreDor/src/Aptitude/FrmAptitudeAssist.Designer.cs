using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.Aptitude
{
    partial class FrmAptitudeAssist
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
            this.tmSingleLine = new System.Windows.Forms.Timer(this.components);
            this.tmScanLine = new System.Windows.Forms.Timer(this.components);
            this.tmGroupLine = new System.Windows.Forms.Timer(this.components);
            this.tmGlobal = new System.Windows.Forms.Timer(this.components);
            this.tmClockLine = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmSingleLine
            // 
            this.tmSingleLine.Interval = 500;
            this.tmSingleLine.Tick += new System.EventHandler(this.tmSingleLine_Tick);
            // 
            // tmScanLine
            // 
            this.tmScanLine.Interval = 500;
            this.tmScanLine.Tick += new System.EventHandler(this.tmScanLine_Tick);
            // 
            // tmGroupLine
            // 
            this.tmGroupLine.Interval = 500;
            this.tmGroupLine.Tick += new System.EventHandler(this.tmGroupLine_Tick);
            // 
            // tmGlobal
            // 
            this.tmGlobal.Interval = 500;
            this.tmGlobal.Tick += new System.EventHandler(this.tmGlobal_Tick);
            // 
            // tmClockLine
            // 
            this.tmClockLine.Interval = 500;
            this.tmClockLine.Tick += new System.EventHandler(this.tmClockLine_Tick);
            // 
            // FrmAptitudeAssist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(256, 256);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAptitudeAssist";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmAptitudeAssist";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAptitudeAssist_FormClosing);
            this.Load += new System.EventHandler(this.FrmAptitudeAssist_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAptitudeAssist_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer tmSingleLine;
        private System.Windows.Forms.Timer tmScanLine;
        private System.Windows.Forms.Timer tmGroupLine;
        private System.Windows.Forms.Timer tmGlobal;
        private System.Windows.Forms.Timer tmClockLine;
    }
}
