namespace BelreDor.VCS
{
    partial class FrmVcsAptitudeAssist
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
            this.tmGroupLine = new System.Windows.Forms.Timer(this.components);
            this.tmGlobal = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmSingleLine
            // 
            this.tmSingleLine.Interval = 500;
            this.tmSingleLine.Tick += new System.EventHandler(this.tmSingleLine_Tick);
            // 
            // tmGroupLine
            // 
            this.tmGroupLine.Interval = 1000;
            this.tmGroupLine.Tick += new System.EventHandler(this.tmGroupLine_Tick);
            // 
            // tmGlobal
            // 
            this.tmGlobal.Interval = 500;
            this.tmGlobal.Tick += new System.EventHandler(this.tmGlobal_Tick);
            // 
            // FrmVcsAptitudeAssist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmVcsAptitudeAssist";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmVcsAptitudeAssist";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVcsAptitudeAssist_FormClosing);
            this.Load += new System.EventHandler(this.FrmVcsAptitudeAssist_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer tmSingleLine;
        private System.Windows.Forms.Timer tmGroupLine;
        private System.Windows.Forms.Timer tmGlobal;
    }
}
