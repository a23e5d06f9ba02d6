namespace BelreDor.Correction
{
    partial class UserControl_DisplaySeting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl_DisplaySeting));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dots = new System.Windows.Forms.RadioButton();
            this.Even = new System.Windows.Forms.RadioButton();
            this.Odd = new System.Windows.Forms.RadioButton();
            this.All = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Magenta = new System.Windows.Forms.RadioButton();
            this.Cyan = new System.Windows.Forms.RadioButton();
            this.Yellow = new System.Windows.Forms.RadioButton();
            this.White = new System.Windows.Forms.RadioButton();
            this.Blue = new System.Windows.Forms.RadioButton();
            this.Green = new System.Windows.Forms.RadioButton();
            this.Red = new System.Windows.Forms.RadioButton();
            this.Black = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Light100 = new System.Windows.Forms.RadioButton();
            this.Light50 = new System.Windows.Forms.RadioButton();
            this.LightOff = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SwithOff = new System.Windows.Forms.RadioButton();
            this.SwithNo = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.EndModuleCol = new System.Windows.Forms.TextBox();
            this.BegModuleRow = new System.Windows.Forms.TextBox();
            this.EndModuleRow = new System.Windows.Forms.TextBox();
            this.BegModuleCol = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.BtnSend = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSubhead = new System.Windows.Forms.Label();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.pictureBox4);
            this.groupBox5.Controls.Add(this.pictureBox3);
            this.groupBox5.Controls.Add(this.pictureBox2);
            this.groupBox5.Controls.Add(this.pictureBox1);
            this.groupBox5.Controls.Add(this.dots);
            this.groupBox5.Controls.Add(this.Even);
            this.groupBox5.Controls.Add(this.Odd);
            this.groupBox5.Controls.Add(this.All);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::BelreDor.Properties.Resources.Pattern_Module_Dots;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::BelreDor.Properties.Resources.Pattern_even;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::BelreDor.Properties.Resources.Pattern_Odd;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::BelreDor.Properties.Resources.Pattern_All;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // dots
            // 
            resources.ApplyResources(this.dots, "dots");
            this.dots.Name = "dots";
            this.dots.TabStop = true;
            this.dots.Tag = "ModuleDots";
            this.dots.UseVisualStyleBackColor = true;
            this.dots.CheckedChanged += new System.EventHandler(this.All_CheckedChanged);
            // 
            // Even
            // 
            resources.ApplyResources(this.Even, "Even");
            this.Even.Name = "Even";
            this.Even.TabStop = true;
            this.Even.Tag = "Even";
            this.Even.UseVisualStyleBackColor = true;
            this.Even.CheckedChanged += new System.EventHandler(this.All_CheckedChanged);
            // 
            // Odd
            // 
            resources.ApplyResources(this.Odd, "Odd");
            this.Odd.Name = "Odd";
            this.Odd.TabStop = true;
            this.Odd.Tag = "Odd";
            this.Odd.UseVisualStyleBackColor = true;
            this.Odd.CheckedChanged += new System.EventHandler(this.All_CheckedChanged);
            // 
            // All
            // 
            resources.ApplyResources(this.All, "All");
            this.All.Name = "All";
            this.All.TabStop = true;
            this.All.Tag = "All";
            this.All.UseVisualStyleBackColor = true;
            this.All.CheckedChanged += new System.EventHandler(this.All_CheckedChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.Magenta);
            this.groupBox4.Controls.Add(this.Cyan);
            this.groupBox4.Controls.Add(this.Yellow);
            this.groupBox4.Controls.Add(this.White);
            this.groupBox4.Controls.Add(this.Blue);
            this.groupBox4.Controls.Add(this.Green);
            this.groupBox4.Controls.Add(this.Red);
            this.groupBox4.Controls.Add(this.Black);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // Magenta
            // 
            resources.ApplyResources(this.Magenta, "Magenta");
            this.Magenta.Name = "Magenta";
            this.Magenta.TabStop = true;
            this.Magenta.Tag = "Magenta";
            this.Magenta.UseVisualStyleBackColor = true;
            this.Magenta.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Cyan
            // 
            resources.ApplyResources(this.Cyan, "Cyan");
            this.Cyan.Name = "Cyan";
            this.Cyan.TabStop = true;
            this.Cyan.Tag = "Cyan";
            this.Cyan.UseVisualStyleBackColor = true;
            this.Cyan.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Yellow
            // 
            resources.ApplyResources(this.Yellow, "Yellow");
            this.Yellow.Name = "Yellow";
            this.Yellow.TabStop = true;
            this.Yellow.Tag = "Yellow";
            this.Yellow.UseVisualStyleBackColor = true;
            this.Yellow.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // White
            // 
            resources.ApplyResources(this.White, "White");
            this.White.Name = "White";
            this.White.TabStop = true;
            this.White.Tag = "White";
            this.White.UseVisualStyleBackColor = true;
            this.White.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Blue
            // 
            resources.ApplyResources(this.Blue, "Blue");
            this.Blue.Name = "Blue";
            this.Blue.TabStop = true;
            this.Blue.Tag = "Blue";
            this.Blue.UseVisualStyleBackColor = true;
            this.Blue.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Green
            // 
            resources.ApplyResources(this.Green, "Green");
            this.Green.Name = "Green";
            this.Green.TabStop = true;
            this.Green.Tag = "Green";
            this.Green.UseVisualStyleBackColor = true;
            this.Green.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Red
            // 
            resources.ApplyResources(this.Red, "Red");
            this.Red.Name = "Red";
            this.Red.TabStop = true;
            this.Red.Tag = "Red";
            this.Red.UseVisualStyleBackColor = true;
            this.Red.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // Black
            // 
            resources.ApplyResources(this.Black, "Black");
            this.Black.Name = "Black";
            this.Black.TabStop = true;
            this.Black.Tag = "Black";
            this.Black.UseVisualStyleBackColor = true;
            this.Black.CheckedChanged += new System.EventHandler(this.Black_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.Light100);
            this.groupBox3.Controls.Add(this.Light50);
            this.groupBox3.Controls.Add(this.LightOff);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Light100
            // 
            resources.ApplyResources(this.Light100, "Light100");
            this.Light100.Name = "Light100";
            this.Light100.TabStop = true;
            this.Light100.Tag = "Light100";
            this.Light100.UseVisualStyleBackColor = true;
            this.Light100.CheckedChanged += new System.EventHandler(this.LightOff_CheckedChanged);
            // 
            // Light50
            // 
            resources.ApplyResources(this.Light50, "Light50");
            this.Light50.Name = "Light50";
            this.Light50.TabStop = true;
            this.Light50.Tag = "Light50";
            this.Light50.UseVisualStyleBackColor = true;
            this.Light50.CheckedChanged += new System.EventHandler(this.LightOff_CheckedChanged);
            // 
            // LightOff
            // 
            resources.ApplyResources(this.LightOff, "LightOff");
            this.LightOff.Name = "LightOff";
            this.LightOff.TabStop = true;
            this.LightOff.Tag = "LightOff";
            this.LightOff.UseVisualStyleBackColor = true;
            this.LightOff.CheckedChanged += new System.EventHandler(this.LightOff_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.SwithOff);
            this.groupBox2.Controls.Add(this.SwithNo);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SwithOff
            // 
            resources.ApplyResources(this.SwithOff, "SwithOff");
            this.SwithOff.Name = "SwithOff";
            this.SwithOff.TabStop = true;
            this.SwithOff.Tag = "SwithOff";
            this.SwithOff.UseVisualStyleBackColor = true;
            this.SwithOff.CheckedChanged += new System.EventHandler(this.SwithNo_CheckedChanged);
            // 
            // SwithNo
            // 
            resources.ApplyResources(this.SwithNo, "SwithNo");
            this.SwithNo.Name = "SwithNo";
            this.SwithNo.TabStop = true;
            this.SwithNo.Tag = "SwithNo";
            this.SwithNo.UseVisualStyleBackColor = true;
            this.SwithNo.CheckedChanged += new System.EventHandler(this.SwithNo_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // EndModuleCol
            // 
            resources.ApplyResources(this.EndModuleCol, "EndModuleCol");
            this.EndModuleCol.Name = "EndModuleCol";
            this.EndModuleCol.TextChanged += new System.EventHandler(this.EndModuleCol_TextChanged);
            // 
            // BegModuleRow
            // 
            resources.ApplyResources(this.BegModuleRow, "BegModuleRow");
            this.BegModuleRow.Name = "BegModuleRow";
            this.BegModuleRow.TextChanged += new System.EventHandler(this.BegModuleRow_TextChanged);
            // 
            // EndModuleRow
            // 
            resources.ApplyResources(this.EndModuleRow, "EndModuleRow");
            this.EndModuleRow.Name = "EndModuleRow";
            this.EndModuleRow.TextChanged += new System.EventHandler(this.EndModuleRow_TextChanged);
            // 
            // BegModuleCol
            // 
            resources.ApplyResources(this.BegModuleCol, "BegModuleCol");
            this.BegModuleCol.Name = "BegModuleCol";
            this.BegModuleCol.TextChanged += new System.EventHandler(this.BegModuleCol_TextChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // BtnSend
            // 
            resources.ApplyResources(this.BtnSend, "BtnSend");
            this.BtnSend.Image = global::BelreDor.Properties.Resources._59;
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::BelreDor.Properties.Resources._70;
            this.panel1.Controls.Add(this.lblSubhead);
            this.panel1.Controls.Add(this.lblMainTitle);
            this.panel1.Name = "panel1";
            // 
            // lblSubhead
            // 
            resources.ApplyResources(this.lblSubhead, "lblSubhead");
            this.lblSubhead.BackColor = System.Drawing.Color.Transparent;
            this.lblSubhead.ForeColor = System.Drawing.Color.White;
            this.lblSubhead.Name = "lblSubhead";
            // 
            // lblMainTitle
            // 
            resources.ApplyResources(this.lblMainTitle, "lblMainTitle");
            this.lblMainTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMainTitle.ForeColor = System.Drawing.Color.White;
            this.lblMainTitle.Name = "lblMainTitle";
            // 
            // UserControl_DisplaySeting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.EndModuleRow);
            this.Controls.Add(this.BegModuleRow);
            this.Controls.Add(this.BegModuleCol);
            this.Controls.Add(this.EndModuleCol);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Name = "UserControl_DisplaySeting";
            this.Load += new System.EventHandler(this.UserControl_DisplaySeting_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.Label lblSubhead;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton dots;
        private System.Windows.Forms.RadioButton Even;
        private System.Windows.Forms.RadioButton Odd;
        private System.Windows.Forms.RadioButton All;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton Magenta;
        private System.Windows.Forms.RadioButton Cyan;
        private System.Windows.Forms.RadioButton Yellow;
        private System.Windows.Forms.RadioButton White;
        private System.Windows.Forms.RadioButton Blue;
        private System.Windows.Forms.RadioButton Green;
        private System.Windows.Forms.RadioButton Red;
        private System.Windows.Forms.RadioButton Black;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton Light100;
        private System.Windows.Forms.RadioButton Light50;
        private System.Windows.Forms.RadioButton LightOff;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton SwithOff;
        private System.Windows.Forms.RadioButton SwithNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox EndModuleCol;
        private System.Windows.Forms.TextBox BegModuleRow;
        private System.Windows.Forms.TextBox EndModuleRow;
        private System.Windows.Forms.TextBox BegModuleCol;
        private System.Windows.Forms.Button BtnSend;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
