using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using System.ComponentModel;

namespace BelreDor
{
    partial class FrmScanCorrection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region OtherVar
        private CGigaAdvancedData m_cScanAdvancedData;
        #endregion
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
        #region CONTROL
        private ComboBox cBoxAdjustMode;
        private RadioButton rbtnBlueB;
        private RadioButton rbtnBlueG;
        private RadioButton rbtnBlueR;
        private RadioButton rbtnGreenB;
        private RadioButton rbtnGreenG;
        private RadioButton rbtnGreenR;
        private RadioButton rbtnRedB;
        private RadioButton rbtnRedGreen;
        private RadioButton rbtnRedR;
        private ComboBox comBoxSelectCard;
        private Label label22;
        private DataGridView DataGridAdjust;
        private ComboBox cBoxAdjustPrecise;
        private CheckBox checkAdjust;
        private GroupBox groupBox4;
        private Label lblAdjustInfo;
        private Label label31;
        private LinkLabel lblAdjustName;
        private Label label30;
        private Panel panel14;
        private Label lblerror;
        private ComboBox cbxerror;
        private Button btnLoadBox;
        private Button btnSaveAdjust;
        private Button btnSendAdjust;
        private Button btnLoadAdjust;
        private ComboBox cboxMicroType;
        private Label label18;
        private BackgroundWorker bwSendAdjust;
        private ContextMenuStrip cmsRowCol;
        private ToolStripMenuItem tsmiAllRow;
        private ToolStripMenuItem tsmiAllCol;
        private ToolStripMenuItem tsmiWhole;
        private ToolStripMenuItem tsmiArea;
        private Button btnRead;
        private BackgroundWorker bwRead;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanCorrection));
            this.cBoxAdjustMode = new System.Windows.Forms.ComboBox();
            this.rbtnBlueB = new System.Windows.Forms.RadioButton();
            this.rbtnBlueG = new System.Windows.Forms.RadioButton();
            this.rbtnBlueR = new System.Windows.Forms.RadioButton();
            this.rbtnGreenB = new System.Windows.Forms.RadioButton();
            this.rbtnGreenG = new System.Windows.Forms.RadioButton();
            this.rbtnGreenR = new System.Windows.Forms.RadioButton();
            this.rbtnRedB = new System.Windows.Forms.RadioButton();
            this.rbtnRedGreen = new System.Windows.Forms.RadioButton();
            this.rbtnRedR = new System.Windows.Forms.RadioButton();
            this.comBoxSelectCard = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.DataGridAdjust = new System.Windows.Forms.DataGridView();
            this.cmsRowCol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAllRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllCol = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWhole = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArea = new System.Windows.Forms.ToolStripMenuItem();
            this.cBoxAdjustPrecise = new System.Windows.Forms.ComboBox();
            this.checkAdjust = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblAdjustInfo = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblAdjustName = new System.Windows.Forms.LinkLabel();
            this.label30 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblerror = new System.Windows.Forms.Label();
            this.cbxerror = new System.Windows.Forms.ComboBox();
            this.btnLoadBox = new System.Windows.Forms.Button();
            this.btnSaveAdjust = new System.Windows.Forms.Button();
            this.btnSendAdjust = new System.Windows.Forms.Button();
            this.btnLoadAdjust = new System.Windows.Forms.Button();
            this.cboxMicroType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.bwSendAdjust = new System.ComponentModel.BackgroundWorker();
            this.bwRead = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridAdjust)).BeginInit();
            this.cmsRowCol.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // cBoxAdjustMode
            // 
            resources.ApplyResources(this.cBoxAdjustMode, "cBoxAdjustMode");
            this.cBoxAdjustMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxAdjustMode.FormattingEnabled = true;
            this.cBoxAdjustMode.Items.AddRange(new object[] {
            resources.GetString("cBoxAdjustMode.Items"),
            resources.GetString("cBoxAdjustMode.Items1")});
            this.cBoxAdjustMode.Name = "cBoxAdjustMode";
            this.cBoxAdjustMode.SelectionChangeCommitted += new System.EventHandler(this.cBoxAdjustMode_SelectionChangeCommitted);
            // 
            // rbtnBlueB
            // 
            resources.ApplyResources(this.rbtnBlueB, "rbtnBlueB");
            this.rbtnBlueB.Name = "rbtnBlueB";
            this.rbtnBlueB.UseVisualStyleBackColor = true;
            this.rbtnBlueB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnBlueG
            // 
            resources.ApplyResources(this.rbtnBlueG, "rbtnBlueG");
            this.rbtnBlueG.Name = "rbtnBlueG";
            this.rbtnBlueG.UseVisualStyleBackColor = true;
            this.rbtnBlueG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnBlueR
            // 
            resources.ApplyResources(this.rbtnBlueR, "rbtnBlueR");
            this.rbtnBlueR.Name = "rbtnBlueR";
            this.rbtnBlueR.UseVisualStyleBackColor = true;
            this.rbtnBlueR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenB
            // 
            resources.ApplyResources(this.rbtnGreenB, "rbtnGreenB");
            this.rbtnGreenB.Name = "rbtnGreenB";
            this.rbtnGreenB.UseVisualStyleBackColor = true;
            this.rbtnGreenB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenG
            // 
            resources.ApplyResources(this.rbtnGreenG, "rbtnGreenG");
            this.rbtnGreenG.Name = "rbtnGreenG";
            this.rbtnGreenG.UseVisualStyleBackColor = true;
            this.rbtnGreenG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnGreenR
            // 
            resources.ApplyResources(this.rbtnGreenR, "rbtnGreenR");
            this.rbtnGreenR.Name = "rbtnGreenR";
            this.rbtnGreenR.UseVisualStyleBackColor = true;
            this.rbtnGreenR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedB
            // 
            resources.ApplyResources(this.rbtnRedB, "rbtnRedB");
            this.rbtnRedB.Name = "rbtnRedB";
            this.rbtnRedB.UseVisualStyleBackColor = true;
            this.rbtnRedB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedGreen
            // 
            resources.ApplyResources(this.rbtnRedGreen, "rbtnRedGreen");
            this.rbtnRedGreen.Name = "rbtnRedGreen";
            this.rbtnRedGreen.Tag = "";
            this.rbtnRedGreen.UseVisualStyleBackColor = true;
            this.rbtnRedGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // rbtnRedR
            // 
            resources.ApplyResources(this.rbtnRedR, "rbtnRedR");
            this.rbtnRedR.Checked = true;
            this.rbtnRedR.Name = "rbtnRedR";
            this.rbtnRedR.TabStop = true;
            this.rbtnRedR.UseVisualStyleBackColor = true;
            this.rbtnRedR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbtnRedR_MouseUp);
            // 
            // comBoxSelectCard
            // 
            resources.ApplyResources(this.comBoxSelectCard, "comBoxSelectCard");
            this.comBoxSelectCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxSelectCard.FormattingEnabled = true;
            this.comBoxSelectCard.Name = "comBoxSelectCard";
            this.comBoxSelectCard.SelectionChangeCommitted += new System.EventHandler(this.comBoxSelectCard_SelectionChangeCommitted);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // DataGridAdjust
            // 
            resources.ApplyResources(this.DataGridAdjust, "DataGridAdjust");
            this.DataGridAdjust.AllowUserToAddRows = false;
            this.DataGridAdjust.AllowUserToDeleteRows = false;
            this.DataGridAdjust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridAdjust.ContextMenuStrip = this.cmsRowCol;
            this.DataGridAdjust.Name = "DataGridAdjust";
            this.DataGridAdjust.RowTemplate.Height = 23;
            this.DataGridAdjust.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.DataGridAdjust_CellParsing);
            this.DataGridAdjust.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridAdjust_CellValueChanged);
            // 
            // cmsRowCol
            // 
            resources.ApplyResources(this.cmsRowCol, "cmsRowCol");
            this.cmsRowCol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAllRow,
            this.tsmiAllCol,
            this.tsmiWhole,
            this.tsmiArea});
            this.cmsRowCol.Name = "cmsRowCol";
            // 
            // tsmiAllRow
            // 
            resources.ApplyResources(this.tsmiAllRow, "tsmiAllRow");
            this.tsmiAllRow.Name = "tsmiAllRow";
            this.tsmiAllRow.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiAllCol
            // 
            resources.ApplyResources(this.tsmiAllCol, "tsmiAllCol");
            this.tsmiAllCol.Name = "tsmiAllCol";
            this.tsmiAllCol.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiWhole
            // 
            resources.ApplyResources(this.tsmiWhole, "tsmiWhole");
            this.tsmiWhole.Name = "tsmiWhole";
            this.tsmiWhole.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // tsmiArea
            // 
            resources.ApplyResources(this.tsmiArea, "tsmiArea");
            this.tsmiArea.Name = "tsmiArea";
            this.tsmiArea.Click += new System.EventHandler(this.tsmiAllRow_Click);
            // 
            // cBoxAdjustPrecise
            // 
            resources.ApplyResources(this.cBoxAdjustPrecise, "cBoxAdjustPrecise");
            this.cBoxAdjustPrecise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxAdjustPrecise.FormattingEnabled = true;
            this.cBoxAdjustPrecise.Items.AddRange(new object[] {
            resources.GetString("cBoxAdjustPrecise.Items"),
            resources.GetString("cBoxAdjustPrecise.Items1")});
            this.cBoxAdjustPrecise.Name = "cBoxAdjustPrecise";
            this.cBoxAdjustPrecise.SelectionChangeCommitted += new System.EventHandler(this.cBoxAdjustPrecise_SelectionChangeCommitted);
            // 
            // checkAdjust
            // 
            resources.ApplyResources(this.checkAdjust, "checkAdjust");
            this.checkAdjust.Name = "checkAdjust";
            this.checkAdjust.UseVisualStyleBackColor = true;
            this.checkAdjust.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkAdjust_MouseUp);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.lblAdjustInfo);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.lblAdjustName);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // lblAdjustInfo
            // 
            resources.ApplyResources(this.lblAdjustInfo, "lblAdjustInfo");
            this.lblAdjustInfo.Name = "lblAdjustInfo";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lblAdjustName
            // 
            resources.ApplyResources(this.lblAdjustName, "lblAdjustName");
            this.lblAdjustName.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.lblAdjustName.Name = "lblAdjustName";
            this.lblAdjustName.TabStop = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Controls.Add(this.btnRead);
            this.panel14.Controls.Add(this.lblerror);
            this.panel14.Controls.Add(this.cbxerror);
            this.panel14.Controls.Add(this.btnLoadBox);
            this.panel14.Controls.Add(this.btnSaveAdjust);
            this.panel14.Controls.Add(this.btnSendAdjust);
            this.panel14.Controls.Add(this.btnLoadAdjust);
            this.panel14.Name = "panel14";
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblerror
            // 
            resources.ApplyResources(this.lblerror, "lblerror");
            this.lblerror.Name = "lblerror";
            // 
            // cbxerror
            // 
            resources.ApplyResources(this.cbxerror, "cbxerror");
            this.cbxerror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxerror.FormattingEnabled = true;
            this.cbxerror.Name = "cbxerror";
            // 
            // btnLoadBox
            // 
            resources.ApplyResources(this.btnLoadBox, "btnLoadBox");
            this.btnLoadBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadBox.Name = "btnLoadBox";
            this.btnLoadBox.UseVisualStyleBackColor = true;
            this.btnLoadBox.Click += new System.EventHandler(this.btnLoadBox_Click);
            // 
            // btnSaveAdjust
            // 
            resources.ApplyResources(this.btnSaveAdjust, "btnSaveAdjust");
            this.btnSaveAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSaveAdjust.Name = "btnSaveAdjust";
            this.btnSaveAdjust.UseVisualStyleBackColor = true;
            this.btnSaveAdjust.Click += new System.EventHandler(this.btnSaveAdjust_Click);
            // 
            // btnSendAdjust
            // 
            resources.ApplyResources(this.btnSendAdjust, "btnSendAdjust");
            this.btnSendAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendAdjust.Name = "btnSendAdjust";
            this.btnSendAdjust.UseVisualStyleBackColor = true;
            this.btnSendAdjust.Click += new System.EventHandler(this.btnSendAdjust_Click);
            // 
            // btnLoadAdjust
            // 
            resources.ApplyResources(this.btnLoadAdjust, "btnLoadAdjust");
            this.btnLoadAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadAdjust.Name = "btnLoadAdjust";
            this.btnLoadAdjust.UseVisualStyleBackColor = true;
            this.btnLoadAdjust.Click += new System.EventHandler(this.btnLoadAdjust_Click);
            // 
            // cboxMicroType
            // 
            resources.ApplyResources(this.cboxMicroType, "cboxMicroType");
            this.cboxMicroType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMicroType.FormattingEnabled = true;
            this.cboxMicroType.Items.AddRange(new object[] {
            resources.GetString("cboxMicroType.Items"),
            resources.GetString("cboxMicroType.Items1")});
            this.cboxMicroType.Name = "cboxMicroType";
            this.cboxMicroType.SelectionChangeCommitted += new System.EventHandler(this.cboxMicroType_SelectionChangeCommitted);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // bwSendAdjust
            // 
            this.bwSendAdjust.WorkerReportsProgress = true;
            this.bwSendAdjust.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendAdjust_DoWork);
            this.bwSendAdjust.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSendAdjust_RunWorkerCompleted);
            // 
            // bwRead
            // 
            this.bwRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRead_DoWork);
            this.bwRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRead_RunWorkerCompleted);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboxMicroType);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cBoxAdjustMode);
            this.Controls.Add(this.rbtnBlueB);
            this.Controls.Add(this.rbtnBlueG);
            this.Controls.Add(this.rbtnBlueR);
            this.Controls.Add(this.rbtnGreenB);
            this.Controls.Add(this.rbtnGreenG);
            this.Controls.Add(this.rbtnGreenR);
            this.Controls.Add(this.rbtnRedB);
            this.Controls.Add(this.rbtnRedGreen);
            this.Controls.Add(this.rbtnRedR);
            this.Controls.Add(this.comBoxSelectCard);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.DataGridAdjust);
            this.Controls.Add(this.cBoxAdjustPrecise);
            this.Controls.Add(this.checkAdjust);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.panel14);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmScanCorrection";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmScanCorrection_Load);
            this.Controls.SetChildIndex(this.panel14, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.checkAdjust, 0);
            this.Controls.SetChildIndex(this.cBoxAdjustPrecise, 0);
            this.Controls.SetChildIndex(this.DataGridAdjust, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.comBoxSelectCard, 0);
            this.Controls.SetChildIndex(this.rbtnRedR, 0);
            this.Controls.SetChildIndex(this.rbtnRedGreen, 0);
            this.Controls.SetChildIndex(this.rbtnRedB, 0);
            this.Controls.SetChildIndex(this.rbtnGreenR, 0);
            this.Controls.SetChildIndex(this.rbtnGreenG, 0);
            this.Controls.SetChildIndex(this.rbtnGreenB, 0);
            this.Controls.SetChildIndex(this.rbtnBlueR, 0);
            this.Controls.SetChildIndex(this.rbtnBlueG, 0);
            this.Controls.SetChildIndex(this.rbtnBlueB, 0);
            this.Controls.SetChildIndex(this.cBoxAdjustMode, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.cboxMicroType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridAdjust)).EndInit();
            this.cmsRowCol.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
