namespace Calculation
{
    partial class FrmConfigNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigNew));
            this.btnAutoFind = new System.Windows.Forms.Button();
            this.palAdvanced = new System.Windows.Forms.Panel();
            this.linkDefault = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboxBaudRate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboxDataBits = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboxParity = new System.Windows.Forms.ComboBox();
            this.cboxStopBits = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cboxPortName = new System.Windows.Forms.ComboBox();
            this.linkAdvanced = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCanel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.palAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAutoFind
            // 
            resources.ApplyResources(this.btnAutoFind, "btnAutoFind");
            this.btnAutoFind.Name = "btnAutoFind";
            this.btnAutoFind.UseVisualStyleBackColor = true;
            this.btnAutoFind.Click += new System.EventHandler(this.btnAutoFind_Click);
            // 
            // palAdvanced
            // 
            resources.ApplyResources(this.palAdvanced, "palAdvanced");
            this.palAdvanced.Controls.Add(this.linkDefault);
            this.palAdvanced.Controls.Add(this.label1);
            this.palAdvanced.Controls.Add(this.label6);
            this.palAdvanced.Controls.Add(this.cboxBaudRate);
            this.palAdvanced.Controls.Add(this.label5);
            this.palAdvanced.Controls.Add(this.cboxDataBits);
            this.palAdvanced.Controls.Add(this.label2);
            this.palAdvanced.Controls.Add(this.cboxParity);
            this.palAdvanced.Controls.Add(this.cboxStopBits);
            this.palAdvanced.Name = "palAdvanced";
            // 
            // linkDefault
            // 
            resources.ApplyResources(this.linkDefault, "linkDefault");
            this.linkDefault.Name = "linkDefault";
            this.linkDefault.TabStop = true;
            this.linkDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDefault_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cboxBaudRate
            // 
            this.cboxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxBaudRate.FormattingEnabled = true;
            resources.ApplyResources(this.cboxBaudRate, "cboxBaudRate");
            this.cboxBaudRate.Name = "cboxBaudRate";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cboxDataBits
            // 
            this.cboxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDataBits.FormattingEnabled = true;
            resources.ApplyResources(this.cboxDataBits, "cboxDataBits");
            this.cboxDataBits.Name = "cboxDataBits";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboxParity
            // 
            this.cboxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxParity.FormattingEnabled = true;
            resources.ApplyResources(this.cboxParity, "cboxParity");
            this.cboxParity.Name = "cboxParity";
            // 
            // cboxStopBits
            // 
            this.cboxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxStopBits.FormattingEnabled = true;
            resources.ApplyResources(this.cboxStopBits, "cboxStopBits");
            this.cboxStopBits.Name = "cboxStopBits";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // cboxPortName
            // 
            this.cboxPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPortName.FormattingEnabled = true;
            resources.ApplyResources(this.cboxPortName, "cboxPortName");
            this.cboxPortName.Name = "cboxPortName";
            // 
            // linkAdvanced
            // 
            resources.ApplyResources(this.linkAdvanced, "linkAdvanced");
            this.linkAdvanced.Name = "linkAdvanced";
            this.linkAdvanced.TabStop = true;
            this.linkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdvanced_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCanel
            // 
            resources.ApplyResources(this.btnCanel, "btnCanel");
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.UseVisualStyleBackColor = true;
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // FrmConfigNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboxPortName);
            this.Controls.Add(this.linkAdvanced);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.palAdvanced);
            this.Controls.Add(this.btnAutoFind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmConfigNew_Load);
            this.palAdvanced.ResumeLayout(false);
            this.palAdvanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAutoFind;
        private System.Windows.Forms.Panel palAdvanced;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ComboBox cboxPortName;
        private System.Windows.Forms.LinkLabel linkAdvanced;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkDefault;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboxBaudRate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboxDataBits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboxParity;
        private System.Windows.Forms.ComboBox cboxStopBits;
    }
}
