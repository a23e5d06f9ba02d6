namespace Calculation
{
    partial class UC_PriraVia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_PriraVia));
            this.label1 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxPort = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.Load_1 = new System.Windows.Forms.Button();
            this.rbtUnit1 = new System.Windows.Forms.RadioButton();
            this.rbtUnit2 = new System.Windows.Forms.RadioButton();
            this.rbtUnit3 = new System.Windows.Forms.RadioButton();
            this.rbtUnit4 = new System.Windows.Forms.RadioButton();
            this.txbScanAddr = new System.Windows.Forms.TextBox();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSaveCommand = new System.Windows.Forms.Button();
            this.rbtUnit5 = new System.Windows.Forms.RadioButton();
            this.rbtUnit6 = new System.Windows.Forms.RadioButton();
            this.rbtUnit7 = new System.Windows.Forms.RadioButton();
            this.rbtUnit8 = new System.Windows.Forms.RadioButton();
            this.rbtUnit9 = new System.Windows.Forms.RadioButton();
            this.rbtUnit13 = new System.Windows.Forms.RadioButton();
            this.rbtUnit10 = new System.Windows.Forms.RadioButton();
            this.rbtUnit14 = new System.Windows.Forms.RadioButton();
            this.rbtUnit11 = new System.Windows.Forms.RadioButton();
            this.rbtUnit15 = new System.Windows.Forms.RadioButton();
            this.rbtUnit12 = new System.Windows.Forms.RadioButton();
            this.rbtUnit16 = new System.Windows.Forms.RadioButton();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblFinshTip = new System.Windows.Forms.Label();
            this.lblViewTip = new System.Windows.Forms.Label();
            this.lblSumControl = new System.Windows.Forms.Label();
            this.cboxList = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnFinsh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbxPort
            // 
            resources.ApplyResources(this.cbxPort, "cbxPort");
            this.cbxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPort.FormattingEnabled = true;
            this.cbxPort.Name = "cbxPort";
            this.cbxPort.SelectionChangeCommitted += new System.EventHandler(this.cbxPort_SelectionChangeCommitted);
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Load_1
            // 
            resources.ApplyResources(this.Load_1, "Load_1");
            this.Load_1.Name = "Load_1";
            this.Load_1.UseVisualStyleBackColor = true;
            this.Load_1.Click += new System.EventHandler(this.Load_Click);
            // 
            // rbtUnit1
            // 
            resources.ApplyResources(this.rbtUnit1, "rbtUnit1");
            this.rbtUnit1.Name = "rbtUnit1";
            this.rbtUnit1.TabStop = true;
            this.rbtUnit1.Tag = "0";
            this.rbtUnit1.UseVisualStyleBackColor = true;
            this.rbtUnit1.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit2
            // 
            resources.ApplyResources(this.rbtUnit2, "rbtUnit2");
            this.rbtUnit2.Name = "rbtUnit2";
            this.rbtUnit2.TabStop = true;
            this.rbtUnit2.Tag = "1";
            this.rbtUnit2.UseVisualStyleBackColor = true;
            this.rbtUnit2.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit3
            // 
            resources.ApplyResources(this.rbtUnit3, "rbtUnit3");
            this.rbtUnit3.Name = "rbtUnit3";
            this.rbtUnit3.TabStop = true;
            this.rbtUnit3.Tag = "2";
            this.rbtUnit3.UseVisualStyleBackColor = true;
            this.rbtUnit3.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit4
            // 
            resources.ApplyResources(this.rbtUnit4, "rbtUnit4");
            this.rbtUnit4.Name = "rbtUnit4";
            this.rbtUnit4.TabStop = true;
            this.rbtUnit4.Tag = "3";
            this.rbtUnit4.UseVisualStyleBackColor = true;
            this.rbtUnit4.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // txbScanAddr
            // 
            resources.ApplyResources(this.txbScanAddr, "txbScanAddr");
            this.txbScanAddr.Name = "txbScanAddr";
            this.txbScanAddr.TextChanged += new System.EventHandler(this.txbScanAddr_TextChanged);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveCommand
            // 
            resources.ApplyResources(this.btnSaveCommand, "btnSaveCommand");
            this.btnSaveCommand.Name = "btnSaveCommand";
            this.btnSaveCommand.UseVisualStyleBackColor = true;
            this.btnSaveCommand.Click += new System.EventHandler(this.btnSaveCommand_Click);
            // 
            // rbtUnit5
            // 
            resources.ApplyResources(this.rbtUnit5, "rbtUnit5");
            this.rbtUnit5.Name = "rbtUnit5";
            this.rbtUnit5.TabStop = true;
            this.rbtUnit5.Tag = "4";
            this.rbtUnit5.UseVisualStyleBackColor = true;
            this.rbtUnit5.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit6
            // 
            resources.ApplyResources(this.rbtUnit6, "rbtUnit6");
            this.rbtUnit6.Name = "rbtUnit6";
            this.rbtUnit6.TabStop = true;
            this.rbtUnit6.Tag = "5";
            this.rbtUnit6.UseVisualStyleBackColor = true;
            this.rbtUnit6.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit7
            // 
            resources.ApplyResources(this.rbtUnit7, "rbtUnit7");
            this.rbtUnit7.Name = "rbtUnit7";
            this.rbtUnit7.TabStop = true;
            this.rbtUnit7.Tag = "6";
            this.rbtUnit7.UseVisualStyleBackColor = true;
            this.rbtUnit7.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit8
            // 
            resources.ApplyResources(this.rbtUnit8, "rbtUnit8");
            this.rbtUnit8.Name = "rbtUnit8";
            this.rbtUnit8.TabStop = true;
            this.rbtUnit8.Tag = "7";
            this.rbtUnit8.UseVisualStyleBackColor = true;
            this.rbtUnit8.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit9
            // 
            resources.ApplyResources(this.rbtUnit9, "rbtUnit9");
            this.rbtUnit9.Name = "rbtUnit9";
            this.rbtUnit9.TabStop = true;
            this.rbtUnit9.Tag = "8";
            this.rbtUnit9.UseVisualStyleBackColor = true;
            this.rbtUnit9.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit13
            // 
            resources.ApplyResources(this.rbtUnit13, "rbtUnit13");
            this.rbtUnit13.Name = "rbtUnit13";
            this.rbtUnit13.TabStop = true;
            this.rbtUnit13.Tag = "12";
            this.rbtUnit13.UseVisualStyleBackColor = true;
            this.rbtUnit13.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit10
            // 
            resources.ApplyResources(this.rbtUnit10, "rbtUnit10");
            this.rbtUnit10.Name = "rbtUnit10";
            this.rbtUnit10.TabStop = true;
            this.rbtUnit10.Tag = "9";
            this.rbtUnit10.UseVisualStyleBackColor = true;
            this.rbtUnit10.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit14
            // 
            resources.ApplyResources(this.rbtUnit14, "rbtUnit14");
            this.rbtUnit14.Name = "rbtUnit14";
            this.rbtUnit14.TabStop = true;
            this.rbtUnit14.Tag = "13";
            this.rbtUnit14.UseVisualStyleBackColor = true;
            this.rbtUnit14.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit11
            // 
            resources.ApplyResources(this.rbtUnit11, "rbtUnit11");
            this.rbtUnit11.Name = "rbtUnit11";
            this.rbtUnit11.TabStop = true;
            this.rbtUnit11.Tag = "10";
            this.rbtUnit11.UseVisualStyleBackColor = true;
            this.rbtUnit11.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit15
            // 
            resources.ApplyResources(this.rbtUnit15, "rbtUnit15");
            this.rbtUnit15.Name = "rbtUnit15";
            this.rbtUnit15.TabStop = true;
            this.rbtUnit15.Tag = "14";
            this.rbtUnit15.UseVisualStyleBackColor = true;
            this.rbtUnit15.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit12
            // 
            resources.ApplyResources(this.rbtUnit12, "rbtUnit12");
            this.rbtUnit12.Name = "rbtUnit12";
            this.rbtUnit12.TabStop = true;
            this.rbtUnit12.Tag = "11";
            this.rbtUnit12.UseVisualStyleBackColor = true;
            this.rbtUnit12.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // rbtUnit16
            // 
            resources.ApplyResources(this.rbtUnit16, "rbtUnit16");
            this.rbtUnit16.Name = "rbtUnit16";
            this.rbtUnit16.TabStop = true;
            this.rbtUnit16.Tag = "15";
            this.rbtUnit16.UseVisualStyleBackColor = true;
            this.rbtUnit16.CheckedChanged += new System.EventHandler(this.rbtUnit_CheckedChanged);
            // 
            // numX
            // 
            resources.ApplyResources(this.numX, "numX");
            this.numX.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numX.Name = "numX";
            this.numX.ValueChanged += new System.EventHandler(this.numX_ValueChanged);
            // 
            // numY
            // 
            resources.ApplyResources(this.numY, "numY");
            this.numY.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numY.Name = "numY";
            this.numY.ValueChanged += new System.EventHandler(this.numY_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblFinshTip
            // 
            resources.ApplyResources(this.lblFinshTip, "lblFinshTip");
            this.lblFinshTip.BackColor = System.Drawing.Color.Transparent;
            this.lblFinshTip.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblFinshTip.Name = "lblFinshTip";
            // 
            // lblViewTip
            // 
            resources.ApplyResources(this.lblViewTip, "lblViewTip");
            this.lblViewTip.BackColor = System.Drawing.Color.Transparent;
            this.lblViewTip.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblViewTip.Name = "lblViewTip";
            // 
            // lblSumControl
            // 
            resources.ApplyResources(this.lblSumControl, "lblSumControl");
            this.lblSumControl.Name = "lblSumControl";
            // 
            // cboxList
            // 
            resources.ApplyResources(this.cboxList, "cboxList");
            this.cboxList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxList.FormattingEnabled = true;
            this.cboxList.Name = "cboxList";
            this.cboxList.SelectionChangeCommitted += new System.EventHandler(this.cboxList_SelectionChangeCommitted);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = global::Calculation.Properties.Resources.Minus_16px;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = global::Calculation.Properties.Resources.plus_16;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            this.btnView.MouseEnter += new System.EventHandler(this.btnView_MouseEnter);
            this.btnView.MouseLeave += new System.EventHandler(this.btnView_MouseLeave);
            // 
            // btnFinsh
            // 
            resources.ApplyResources(this.btnFinsh, "btnFinsh");
            this.btnFinsh.Image = global::Calculation.Properties.Resources.yes;
            this.btnFinsh.Name = "btnFinsh";
            this.btnFinsh.UseVisualStyleBackColor = true;
            this.btnFinsh.Click += new System.EventHandler(this.btnFinsh_Click);
            this.btnFinsh.MouseEnter += new System.EventHandler(this.btnFinsh_MouseEnter);
            this.btnFinsh.MouseLeave += new System.EventHandler(this.btnFinsh_MouseLeave);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::Calculation.Properties.Resources._22;
            this.panel1.Name = "panel1";
            // 
            // btnPaste
            // 
            resources.ApplyResources(this.btnPaste, "btnPaste");
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // UC_PriraVia
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cboxList);
            this.Controls.Add(this.lblSumControl);
            this.Controls.Add(this.lblViewTip);
            this.Controls.Add(this.lblFinshTip);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnFinsh);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.numY);
            this.Controls.Add(this.numX);
            this.Controls.Add(this.btnSaveCommand);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.txbScanAddr);
            this.Controls.Add(this.rbtUnit16);
            this.Controls.Add(this.rbtUnit8);
            this.Controls.Add(this.rbtUnit12);
            this.Controls.Add(this.rbtUnit4);
            this.Controls.Add(this.rbtUnit15);
            this.Controls.Add(this.rbtUnit11);
            this.Controls.Add(this.rbtUnit7);
            this.Controls.Add(this.rbtUnit14);
            this.Controls.Add(this.rbtUnit3);
            this.Controls.Add(this.rbtUnit10);
            this.Controls.Add(this.rbtUnit6);
            this.Controls.Add(this.rbtUnit13);
            this.Controls.Add(this.rbtUnit2);
            this.Controls.Add(this.rbtUnit9);
            this.Controls.Add(this.rbtUnit5);
            this.Controls.Add(this.rbtUnit1);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.Load_1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbxPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "UC_PriraVia";
            this.Load += new System.EventHandler(this.UC_PriraVia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSend;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxPort;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button Load_1;
        private System.Windows.Forms.RadioButton rbtUnit1;
        private System.Windows.Forms.RadioButton rbtUnit2;
        private System.Windows.Forms.RadioButton rbtUnit3;
        private System.Windows.Forms.RadioButton rbtUnit4;
        private System.Windows.Forms.TextBox txbScanAddr;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveCommand;
        private System.Windows.Forms.RadioButton rbtUnit5;
        private System.Windows.Forms.RadioButton rbtUnit6;
        private System.Windows.Forms.RadioButton rbtUnit7;
        private System.Windows.Forms.RadioButton rbtUnit8;
        private System.Windows.Forms.RadioButton rbtUnit9;
        private System.Windows.Forms.RadioButton rbtUnit13;
        private System.Windows.Forms.RadioButton rbtUnit10;
        private System.Windows.Forms.RadioButton rbtUnit14;
        private System.Windows.Forms.RadioButton rbtUnit11;
        private System.Windows.Forms.RadioButton rbtUnit15;
        private System.Windows.Forms.RadioButton rbtUnit12;
        private System.Windows.Forms.RadioButton rbtUnit16;
        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnFinsh;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFinshTip;
        private System.Windows.Forms.Label lblViewTip;
        private System.Windows.Forms.Label lblSumControl;
        private System.Windows.Forms.ComboBox cboxList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCopy;
    }
}
