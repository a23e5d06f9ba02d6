namespace BelreDor
{
    partial class WinPicture_Child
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
            // WinPicture_Child
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 154, 205);
            this.DoubleBuffered = true;
            this.Name = "WinPicture_Child";
            this.Size = new System.Drawing.Size(200, 150);
            this.Load += new System.EventHandler(this.WinPicture_Child_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WinPicture_Child_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
            this.MouseLeave += new System.EventHandler(this.MyMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MyMouseUp);
            this.Resize += new System.EventHandler(this.WinPicture_Child_Resize);
            this.ResumeLayout(false);

        }
    }
}
