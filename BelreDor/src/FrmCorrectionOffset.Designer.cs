using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelreDor
{
    partial class FrmCorrectionOffset
    {
        private System.ComponentModel.IContainer components;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCorrectionOffset));
            this.numoffset_X = new CSharpWin.NumericUpDownEx();
            this.numoffset_Y = new CSharpWin.NumericUpDownEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnEnsure = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numoffset_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffset_Y)).BeginInit();
            this.SuspendLayout();
            // 
            // numoffset_X
            // 
            this.numoffset_X.ArrowColor = System.Drawing.Color.White;
            this.numoffset_X.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.numoffset_X.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.numoffset_X.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.numoffset_X, "numoffset_X");
            this.numoffset_X.ForeColor = System.Drawing.Color.White;
            this.numoffset_X.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numoffset_X.Name = "numoffset_X";
            // 
            // numoffset_Y
            // 
            this.numoffset_Y.ArrowColor = System.Drawing.Color.White;
            this.numoffset_Y.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(27)))), ((int)(((byte)(42)))));
            this.numoffset_Y.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.numoffset_Y.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(233)))));
            resources.ApplyResources(this.numoffset_Y, "numoffset_Y");
            this.numoffset_Y.ForeColor = System.Drawing.Color.White;
            this.numoffset_Y.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numoffset_Y.Name = "numoffset_Y";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnEnsure
            // 
            this.btnEnsure.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnEnsure, "btnEnsure");
            this.btnEnsure.Name = "btnEnsure";
            this.btnEnsure.UseVisualStyleBackColor = true;
            this.btnEnsure.Click += new System.EventHandler(this.btnEnsure_Click);
            // 
            // FrmCorrectionOffset
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEnsure);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numoffset_Y);
            this.Controls.Add(this.numoffset_X);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmCorrectionOffset";
            this.Controls.SetChildIndex(this.numoffset_X, 0);
            this.Controls.SetChildIndex(this.numoffset_Y, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btnEnsure, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numoffset_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffset_Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CSharpWin.NumericUpDownEx numoffset_X;
        private CSharpWin.NumericUpDownEx numoffset_Y;
        private Label label1;
        private Label label2;
        private Label label4;
        private System.Windows.Forms.Button btnEnsure;
    }
}
