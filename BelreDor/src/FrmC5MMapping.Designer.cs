namespace BelreDor
{
    partial class FrmC5MMapping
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmC5MMapping));
            this.numX = new CSharpWin.NumericUpDownEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtnVertical = new System.Windows.Forms.RadioButton();
            this.numSizeY = new CSharpWin.NumericUpDownEx();
            this.numSizeX = new CSharpWin.NumericUpDownEx();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtnEffect = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnHorizontally = new System.Windows.Forms.RadioButton();
            this.numY = new CSharpWin.NumericUpDownEx();
            this.btnCalculte = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTIP = new System.Windows.Forms.Label();
            this.cboxProjectList = new System.Windows.Forms.ComboBox();
            this.bwCaculate = new System.ComponentModel.BackgroundWorker();
            this.btnGenPic = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cboxDisPortNum = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tBoxNote = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // numX
            // 
            resources.ApplyResources(this.numX, "numX");
            this.numX.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numX.Name = "numX";
            this.numX.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numX.ValueChanged += new System.EventHandler(this.numX_ValueChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rbtnVertical);
            this.groupBox1.Controls.Add(this.numSizeY);
            this.groupBox1.Controls.Add(this.numSizeX);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rbtnEffect);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.rbtnHorizontally);
            this.groupBox1.Controls.Add(this.numY);
            this.groupBox1.Controls.Add(this.numX);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label5.Name = "label5";
            // 
            // rbtnVertical
            // 
            resources.ApplyResources(this.rbtnVertical, "rbtnVertical");
            this.rbtnVertical.Name = "rbtnVertical";
            this.rbtnVertical.TabStop = true;
            this.rbtnVertical.UseVisualStyleBackColor = true;
            // 
            // numSizeY
            // 
            resources.ApplyResources(this.numSizeY, "numSizeY");
            this.numSizeY.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numSizeY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSizeY.Name = "numSizeY";
            this.numSizeY.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numSizeY.ValueChanged += new System.EventHandler(this.numSizeY_ValueChanged);
            // 
            // numSizeX
            // 
            resources.ApplyResources(this.numSizeX, "numSizeX");
            this.numSizeX.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numSizeX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSizeX.Name = "numSizeX";
            this.numSizeX.Value = new decimal(new int[] { 32, 0, 0, 0 });
            this.numSizeX.ValueChanged += new System.EventHandler(this.numSizeX_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // rbtnEffect
            // 
            resources.ApplyResources(this.rbtnEffect, "rbtnEffect");
            this.rbtnEffect.Name = "rbtnEffect";
            this.rbtnEffect.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // rbtnHorizontally
            // 
            resources.ApplyResources(this.rbtnHorizontally, "rbtnHorizontally");
            this.rbtnHorizontally.Checked = true;
            this.rbtnHorizontally.Name = "rbtnHorizontally";
            this.rbtnHorizontally.TabStop = true;
            this.rbtnHorizontally.UseVisualStyleBackColor = true;
            // 
            // numY
            // 
            resources.ApplyResources(this.numY, "numY");
            this.numY.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numY.Name = "numY";
            this.numY.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numY.ValueChanged += new System.EventHandler(this.numY_ValueChanged);
            // 
            // btnCalculte
            // 
            resources.ApplyResources(this.btnCalculte, "btnCalculte");
            this.btnCalculte.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalculte.Name = "btnCalculte";
            this.btnCalculte.UseVisualStyleBackColor = true;
            this.btnCalculte.Click += new System.EventHandler(this.btnCalculte_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lblTIP);
            this.groupBox2.Controls.Add(this.cboxProjectList);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblTIP
            // 
            resources.ApplyResources(this.lblTIP, "lblTIP");
            this.lblTIP.Name = "lblTIP";
            // 
            // cboxProjectList
            // 
            resources.ApplyResources(this.cboxProjectList, "cboxProjectList");
            this.cboxProjectList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxProjectList.FormattingEnabled = true;
            this.cboxProjectList.Name = "cboxProjectList";
            this.cboxProjectList.SelectionChangeCommitted += new System.EventHandler(this.cboxProjectList_SelectionChangeCommitted);
            // 
            // bwCaculate
            // 
            this.bwCaculate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCaculate_DoWork);
            this.bwCaculate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCaculate_RunWorkerCompleted);
            // 
            // btnGenPic
            // 
            resources.ApplyResources(this.btnGenPic, "btnGenPic");
            this.btnGenPic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGenPic.Name = "btnGenPic";
            this.btnGenPic.UseVisualStyleBackColor = true;
            this.btnGenPic.Click += new System.EventHandler(this.btnGenPic_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cboxDisPortNum
            // 
            resources.ApplyResources(this.cboxDisPortNum, "cboxDisPortNum");
            this.cboxDisPortNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDisPortNum.FormattingEnabled = true;
            this.cboxDisPortNum.Items.AddRange(new object[] {
            resources.GetString("cboxDisPortNum.Items"),
            resources.GetString("cboxDisPortNum.Items1"),
            resources.GetString("cboxDisPortNum.Items2"),
            resources.GetString("cboxDisPortNum.Items3"),
            resources.GetString("cboxDisPortNum.Items4"),
            resources.GetString("cboxDisPortNum.Items5"),
            resources.GetString("cboxDisPortNum.Items6"),
            resources.GetString("cboxDisPortNum.Items7")});
            this.cboxDisPortNum.Name = "cboxDisPortNum";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.tBoxNote);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cboxDisPortNum);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tBoxNote
            // 
            resources.ApplyResources(this.tBoxNote, "tBoxNote");
            this.tBoxNote.Name = "tBoxNote";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // FrmC5MMapping
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnGenPic);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCalculte);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmC5MMapping";
            this.Load += new System.EventHandler(this.FrmC5MMapping_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnCalculte, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btnGenPic, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private CSharpWin.NumericUpDownEx numX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private CSharpWin.NumericUpDownEx numY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private CSharpWin.NumericUpDownEx numSizeY;
        private CSharpWin.NumericUpDownEx numSizeX;
        private System.Windows.Forms.Button btnCalculte;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rbtnHorizontally;
        private System.Windows.Forms.RadioButton rbtnEffect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblTIP;
        private System.Windows.Forms.ComboBox cboxProjectList;
        private System.ComponentModel.BackgroundWorker bwCaculate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnGenPic;
        private System.Windows.Forms.RadioButton rbtnVertical;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboxDisPortNum;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tBoxNote;
        private System.Windows.Forms.Label label8;
    }
}
