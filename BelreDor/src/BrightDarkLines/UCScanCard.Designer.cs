namespace BelreDor.BrightDarkLines
{
    partial class UCScanCard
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
            // 
            // UCScanCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCScanCard";
            this.Size = new System.Drawing.Size(372, 227);
            this.Load += new System.EventHandler(this.UCScanCard_Load);
            this.ResumeLayout(false);
        }
    }
}
