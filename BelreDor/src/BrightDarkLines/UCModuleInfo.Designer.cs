namespace BelreDor.BrightDarkLines
{
    partial class UCModuleInfo
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel plBottom;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Panel plRight;
        private System.Windows.Forms.Panel plLeft;
        private System.Windows.Forms.Label lblIndex;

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
            this.plBottom = new System.Windows.Forms.Panel();
            this.plTop = new System.Windows.Forms.Panel();
            this.plRight = new System.Windows.Forms.Panel();
            this.plLeft = new System.Windows.Forms.Panel();
            this.lblIndex = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // plBottom
            // 
            this.plBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBottom.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plBottom.Location = new System.Drawing.Point(0, 70);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(80, 10);
            this.plBottom.TabIndex = 7;
            this.plBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plBottom_MouseDown);
            // 
            // plTop
            // 
            this.plTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plTop.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(80, 10);
            this.plTop.TabIndex = 5;
            this.plTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plTop_MouseDown);
            // 
            // plRight
            // 
            this.plRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.plRight.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plRight.Location = new System.Drawing.Point(70, 0);
            this.plRight.Name = "plRight";
            this.plRight.Size = new System.Drawing.Size(10, 80);
            this.plRight.TabIndex = 6;
            this.plRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plRight_MouseDown);
            // 
            // plLeft
            // 
            this.plLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.plLeft.Location = new System.Drawing.Point(0, 0);
            this.plLeft.Name = "plLeft";
            this.plLeft.Size = new System.Drawing.Size(10, 80);
            this.plLeft.TabIndex = 4;
            this.plLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.plLeft_MouseDown);
            // 
            // lblIndex
            // 
            this.lblIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIndex.Location = new System.Drawing.Point(10, 10);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(58, 58);
            this.lblIndex.TabIndex = 8;
            this.lblIndex.Text = "1";
            this.lblIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCModuleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plBottom);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.plTop);
            this.Controls.Add(this.plRight);
            this.Controls.Add(this.plLeft);
            this.Name = "UCModuleInfo";
            this.Size = new System.Drawing.Size(80, 80);
            this.Load += new System.EventHandler(this.UCModuleInfo_Load);
            this.ResumeLayout(false);
        }
    }
}
