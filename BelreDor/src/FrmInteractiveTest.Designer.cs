namespace BelreDor
{
    partial class FrmInteractiveTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmInteractiveTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmInteractiveTest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmInteractiveTest";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmInteractiveTest_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmInteractiveTest_MouseDown);
            this.MouseLeave += new System.EventHandler(this.FrmInteractiveTest_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmInteractiveTest_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmInteractiveTest_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
    }
}
