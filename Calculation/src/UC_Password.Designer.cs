namespace Calculation
{
    partial class UC_Password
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCalculaion = new System.Windows.Forms.Button();
            this.tbxX4_H = new System.Windows.Forms.TextBox();
            this.tbxX3_H = new System.Windows.Forms.TextBox();
            this.tbxX5_H = new System.Windows.Forms.TextBox();
            this.tbxX6_H = new System.Windows.Forms.TextBox();
            this.tbxX2_H = new System.Windows.Forms.TextBox();
            this.tbxY_H = new System.Windows.Forms.TextBox();
            this.tbxX1_H = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbxX7_H = new System.Windows.Forms.TextBox();
            this.cbxDIS = new System.Windows.Forms.ComboBox();
            this.tbxX8_H = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Calculation.Properties.Resources._22;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 18);
            this.panel1.TabIndex = 0;
            // 
            // btnCalculaion
            // 
            this.btnCalculaion.Location = new System.Drawing.Point(375, 214);
            this.btnCalculaion.Name = "btnCalculaion";
            this.btnCalculaion.Size = new System.Drawing.Size(75, 23);
            this.btnCalculaion.TabIndex = 39;
            this.btnCalculaion.Text = "发送(&C)";
            this.btnCalculaion.UseVisualStyleBackColor = true;
            this.btnCalculaion.Click += new System.EventHandler(this.btnCalculaion_Click);
            // 
            // tbxX4_H
            // 
            this.tbxX4_H.Location = new System.Drawing.Point(338, 29);
            this.tbxX4_H.Name = "tbxX4_H";
            this.tbxX4_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX4_H.TabIndex = 19;
            // 
            // tbxX3_H
            // 
            this.tbxX3_H.Location = new System.Drawing.Point(97, 173);
            this.tbxX3_H.Name = "tbxX3_H";
            this.tbxX3_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX3_H.TabIndex = 20;
            // 
            // tbxX5_H
            // 
            this.tbxX5_H.Location = new System.Drawing.Point(338, 61);
            this.tbxX5_H.Name = "tbxX5_H";
            this.tbxX5_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX5_H.TabIndex = 18;
            // 
            // tbxX6_H
            // 
            this.tbxX6_H.Location = new System.Drawing.Point(338, 94);
            this.tbxX6_H.Name = "tbxX6_H";
            this.tbxX6_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX6_H.TabIndex = 24;
            // 
            // tbxX2_H
            // 
            this.tbxX2_H.Location = new System.Drawing.Point(97, 137);
            this.tbxX2_H.Name = "tbxX2_H";
            this.tbxX2_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX2_H.TabIndex = 25;
            // 
            // tbxY_H
            // 
            this.tbxY_H.Location = new System.Drawing.Point(97, 61);
            this.tbxY_H.Name = "tbxY_H";
            this.tbxY_H.Size = new System.Drawing.Size(40, 21);
            this.tbxY_H.TabIndex = 23;
            // 
            // tbxX1_H
            // 
            this.tbxX1_H.Location = new System.Drawing.Point(97, 98);
            this.tbxX1_H.Name = "tbxX1_H";
            this.tbxX1_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX1_H.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "起始地址X2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "起始地址X1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "起始地址Y";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "分配器模式";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(267, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 43;
            this.label10.Text = "起始地址X5";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 45;
            this.label11.Text = "起始地址X3";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(267, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "起始地址X4";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(267, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 45;
            this.label16.Text = "起始地址X7";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(267, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 45;
            this.label20.Text = "起始地址X6";
            // 
            // tbxX7_H
            // 
            this.tbxX7_H.Location = new System.Drawing.Point(338, 137);
            this.tbxX7_H.Name = "tbxX7_H";
            this.tbxX7_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX7_H.TabIndex = 24;
            // 
            // cbxDIS
            // 
            this.cbxDIS.FormattingEnabled = true;
            this.cbxDIS.Location = new System.Drawing.Point(97, 24);
            this.cbxDIS.Name = "cbxDIS";
            this.cbxDIS.Size = new System.Drawing.Size(77, 20);
            this.cbxDIS.TabIndex = 46;
            // 
            // tbxX8_H
            // 
            this.tbxX8_H.Location = new System.Drawing.Point(338, 173);
            this.tbxX8_H.Name = "tbxX8_H";
            this.tbxX8_H.Size = new System.Drawing.Size(40, 21);
            this.tbxX8_H.TabIndex = 24;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(267, 176);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 45;
            this.label26.Text = "起始地址X8";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // UC_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxDIS);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCalculaion);
            this.Controls.Add(this.tbxX4_H);
            this.Controls.Add(this.tbxX3_H);
            this.Controls.Add(this.tbxX5_H);
            this.Controls.Add(this.tbxX8_H);
            this.Controls.Add(this.tbxX7_H);
            this.Controls.Add(this.tbxX6_H);
            this.Controls.Add(this.tbxX2_H);
            this.Controls.Add(this.tbxY_H);
            this.Controls.Add(this.tbxX1_H);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "UC_Password";
            this.Size = new System.Drawing.Size(491, 262);
            this.Load += new System.EventHandler(this.UC_Password_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCalculaion;
        private System.Windows.Forms.TextBox tbxX4_H;
        private System.Windows.Forms.TextBox tbxX3_H;
        private System.Windows.Forms.TextBox tbxX5_H;
        private System.Windows.Forms.TextBox tbxX6_H;
        private System.Windows.Forms.TextBox tbxX2_H;
        private System.Windows.Forms.TextBox tbxY_H;
        private System.Windows.Forms.TextBox tbxX1_H;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbxX7_H;
        private System.Windows.Forms.ComboBox cbxDIS;
        private System.Windows.Forms.TextBox tbxX8_H;
        private System.Windows.Forms.Label label26;
    }
}
