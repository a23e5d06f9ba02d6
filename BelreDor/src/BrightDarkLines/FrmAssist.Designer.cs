namespace BelreDor.BrightDarkLines
{
    partial class FrmAssist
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.ClientSize = new System.Drawing.Size(373, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAssist";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmAssist";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmAssist_Load);
            this.ResumeLayout(false);
        }
    }
}
