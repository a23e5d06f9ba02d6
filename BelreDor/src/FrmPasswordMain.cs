using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// The maker's password gate before a firmware upgrade. The password it checks against is not
    /// part of this code, so the gate stays closed: every entry is refused.
    /// </summary>
    public class FrmPasswordMain : FrmDialog
    {
        public enum ShowType : byte
        {
            Setting = 2,
        }

        private TextBox tbxPassword;

        /// <summary>登录类型 (ShowType)</summary>
        public byte PassWordType { get; set; }

        public FrmPasswordMain()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(280, 90);
            Label lbl = new Label() { Text = "请输入密码:", Location = new Point(12, 17), AutoSize = true };
            tbxPassword = new TextBox() { PasswordChar = '*', Location = new Point(100, 14), Size = new Size(166, 21) };
            Button btnOK = new Button() { Text = "确定", Location = new Point(110, 52), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            Button btnCancel = new Button() { Text = "取消", Location = new Point(191, 52), Size = new Size(75, 25), ForeColor = SystemColors.ControlText, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            this.Controls.AddRange(new Control[] { lbl, tbxPassword, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MessageBox.Show("密码错误", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            tbxPassword.SelectAll();
        }
    }
}
