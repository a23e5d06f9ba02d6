namespace Calculation
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDefault = new System.Windows.Forms.ToolStripButton();
            this.tsbPassword = new System.Windows.Forms.ToolStripButton();
            this.tsbSerialport = new System.Windows.Forms.ToolStripButton();
            this.btnLanguage = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiChina = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDefault,
            this.tsbPassword,
            this.tsbSerialport,
            this.btnLanguage});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.ShowItemToolTips = false;
            // 
            // tsbDefault
            // 
            this.tsbDefault.Image = global::Calculation.Properties.Resources._8;
            resources.ApplyResources(this.tsbDefault, "tsbDefault");
            this.tsbDefault.Name = "tsbDefault";
            this.tsbDefault.Click += new System.EventHandler(this.tsbDefault_Click);
            // 
            // tsbPassword
            // 
            this.tsbPassword.Image = global::Calculation.Properties.Resources._101;
            resources.ApplyResources(this.tsbPassword, "tsbPassword");
            this.tsbPassword.Name = "tsbPassword";
            this.tsbPassword.Click += new System.EventHandler(this.tsbPassword_Click);
            // 
            // tsbSerialport
            // 
            this.tsbSerialport.Image = global::Calculation.Properties.Resources._80;
            resources.ApplyResources(this.tsbSerialport, "tsbSerialport");
            this.tsbSerialport.Name = "tsbSerialport";
            this.tsbSerialport.Click += new System.EventHandler(this.tsbSerialport_Click);
            // 
            // btnLanguage
            // 
            this.btnLanguage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChina,
            this.tsmiEnglish});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // tsmiChina
            // 
            this.tsmiChina.Name = "tsmiChina";
            resources.ApplyResources(this.tsmiChina, "tsmiChina");
            this.tsmiChina.Click += new System.EventHandler(this.tsmiChina_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.Name = "tsmiEnglish";
            resources.ApplyResources(this.tsmiEnglish, "tsmiEnglish");
            this.tsmiEnglish.Click += new System.EventHandler(this.tsmiEnglish_Click);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbDefault;
        private System.Windows.Forms.ToolStripButton tsbPassword;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton tsbSerialport;
        private System.Windows.Forms.ToolStripButton btnLanguage;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiChina;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
    }
}
