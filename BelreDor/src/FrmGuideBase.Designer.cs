namespace BelreDor
{
    partial class FrmGuideBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuideBase));
            this.label1 = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblLately2 = new System.Windows.Forms.Label();
            this.lblLately1 = new System.Windows.Forms.Label();
            this.lblLately4 = new System.Windows.Forms.Label();
            this.lblLately3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblLately5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblNew
            // 
            resources.ApplyResources(this.lblNew, "lblNew");
            this.lblNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNew.Name = "lblNew";
            this.lblNew.Click += new System.EventHandler(this.lblNew_Click);
            // 
            // lblOpen
            // 
            resources.ApplyResources(this.lblOpen, "lblOpen");
            this.lblOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Click += new System.EventHandler(this.lblOpen_Click);
            // 
            // lblLately2
            // 
            resources.ApplyResources(this.lblLately2, "lblLately2");
            this.lblLately2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLately2.Name = "lblLately2";
            this.lblLately2.Click += new System.EventHandler(this.lblLately2_Click);
            // 
            // lblLately1
            // 
            resources.ApplyResources(this.lblLately1, "lblLately1");
            this.lblLately1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLately1.Name = "lblLately1";
            this.lblLately1.Click += new System.EventHandler(this.lblLately1_Click);
            // 
            // lblLately4
            // 
            resources.ApplyResources(this.lblLately4, "lblLately4");
            this.lblLately4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLately4.Name = "lblLately4";
            this.lblLately4.Click += new System.EventHandler(this.lblLately4_Click);
            // 
            // lblLately3
            // 
            resources.ApplyResources(this.lblLately3, "lblLately3");
            this.lblLately3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLately3.Name = "lblLately3";
            this.lblLately3.Click += new System.EventHandler(this.lblLately3_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Cursor = System.Windows.Forms.Cursors.Default;
            this.label8.Name = "label8";
            // 
            // lblLately5
            // 
            resources.ApplyResources(this.lblLately5, "lblLately5");
            this.lblLately5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLately5.Name = "lblLately5";
            this.lblLately5.Click += new System.EventHandler(this.lblLately5_Click);
            // 
            // FrmGuideBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblLately5);
            this.Controls.Add(this.lblLately4);
            this.Controls.Add(this.lblLately3);
            this.Controls.Add(this.lblLately2);
            this.Controls.Add(this.lblLately1);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmGuideBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGuideBase_FormClosing);
            this.Load += new System.EventHandler(this.FrmGuideBase_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblNew, 0);
            this.Controls.SetChildIndex(this.lblOpen, 0);
            this.Controls.SetChildIndex(this.lblLately1, 0);
            this.Controls.SetChildIndex(this.lblLately2, 0);
            this.Controls.SetChildIndex(this.lblLately3, 0);
            this.Controls.SetChildIndex(this.lblLately4, 0);
            this.Controls.SetChildIndex(this.lblLately5, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblOpen;
        private System.Windows.Forms.Label lblLately2;
        private System.Windows.Forms.Label lblLately1;
        private System.Windows.Forms.Label lblLately4;
        private System.Windows.Forms.Label lblLately3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblLately5;
    }
}
