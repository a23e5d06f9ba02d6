namespace BelreDor
{
    partial class WinPicture_ChildM
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblDisInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDisInfo
            // 
            this.lblDisInfo.AutoSize = true;
            this.lblDisInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblDisInfo.Location = new System.Drawing.Point(3, 3);
            this.lblDisInfo.Name = "lblDisInfo";
            this.lblDisInfo.Size = new System.Drawing.Size(0, 12);
            this.lblDisInfo.TabIndex = 0;
            // 
            // WinPicture_ChildM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(154)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.lblDisInfo);
            this.DoubleBuffered = true;
            this.Name = "WinPicture_ChildM";
            this.Size = new System.Drawing.Size(200, 150);
            this.Load += new System.EventHandler(this.WinPicture_ChildM_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WinPicture_ChildM_Paint);
            this.DoubleClick += new System.EventHandler(this.WinPicture_ChildM_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.MouseLeave += new System.EventHandler(this.MyMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyMouseUp);
            this.Resize += new System.EventHandler(this.WinPicture_ChildM_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDisInfo;
    }
}
