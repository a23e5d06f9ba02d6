namespace BelreDor.BrightDarkLines
{
    partial class UCModule
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel plLeft;
        private System.Windows.Forms.Panel plRight;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Panel plBottom;
        private System.Windows.Forms.Label lblInfo;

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
            this.plLeft = new System.Windows.Forms.Panel();
            this.plRight = new System.Windows.Forms.Panel();
            this.plTop = new System.Windows.Forms.Panel();
            this.plBottom = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // plLeft
            // 
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plLeft.Location = new System.Drawing.Point(0, 1);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new System.Drawing.Size(1, 77);
            this.plLeft.TabIndex = 1;
            // 
            // plRight
            // 
            this.plRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.plRight.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plRight.Location = new System.Drawing.Point(92, 1);
            this.plRight.Name = "plRight";
            this.plRight.Size = new System.Drawing.Size(1, 77);
            this.plRight.TabIndex = 2;
            // 
            // plTop
            // 
            this.plTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plTop.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(93, 1);
            this.plTop.TabIndex = 2;
            // 
            // plBottom
            // 
            this.plBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBottom.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plBottom.Location = new System.Drawing.Point(0, 78);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(93, 1);
            this.plBottom.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(1, 1);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(91, 77);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.plBottom);
            this.Controls.Add(this.plTop);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.plLeft);
            this.Name = "UCModule";
            this.Size = new System.Drawing.Size(93, 79);
            this.Load += new System.EventHandler(this.UCModule_Load);
            this.ResumeLayout(false);
        }
    }
}
