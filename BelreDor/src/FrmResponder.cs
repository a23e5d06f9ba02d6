/*
 * Sends one of two scan-card commands through CMethodUINew on the serial port named in
 * CSPAbstract.SpSetting.PortName. Set marks the chosen card on the chosen main port as the
 * responder; Reset takes only the port name. Both calls run on the UI thread, so the dialog does
 * not respond until they return, and each outcome is shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;
using SP.SerialPort;

namespace BelreDor
{
    /// <summary>
    /// 抢答器：把主端口上第 n 张扫描卡设为抢答器，或复位全部抢答器（经当前串口）。
    /// </summary>
    public class FrmResponder : FrmDialog
    {
        private ComboBox cboxPort;
        private NumericUpDown numIndex;
        private CMethodUINew m_method = new CMethodUINew();

        public FrmResponder()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(280, 140);
            this.Controls.Add(new Label() { Text = "主端口:", Location = new Point(20, 23), AutoSize = true });
            cboxPort = new ComboBox() { Location = new Point(110, 20), Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            cboxPort.Items.AddRange(new object[] { "1", "2", "3", "4" });
            // DropDownList with item 0 selected, so SelectedIndex is always 0 to 3 and is passed
            // as the 0-based main port ("1" gives 0).
            cboxPort.SelectedIndex = 0;
            this.Controls.Add(new Label() { Text = "扫描卡序号:", Location = new Point(20, 58), AutoSize = true });
            numIndex = new NumericUpDown() { Location = new Point(110, 55), Width = 140, Minimum = 1, Maximum = 256 };
            Button btnSet = new Button() { Text = "设置", Location = new Point(40, 95), Size = new Size(90, 28), ForeColor = SystemColors.ControlText };
            Button btnReset = new Button() { Text = "复位", Location = new Point(150, 95), Size = new Size(90, 28), ForeColor = SystemColors.ControlText };
            btnSet.Click += btnSet_Click;
            btnReset.Click += btnReset_Click;
            this.Controls.AddRange(new Control[] { cboxPort, numIndex, btnSet, btnReset });
        }

        /// <summary>
        /// Example: main port "2" and card 256 send port index 1 and card index 255.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The card number is shown 1-based and sent 0-based.
            ShowResult(m_method.SetResponder(CSPAbstract.SpSetting.PortName, cboxPort.SelectedIndex, (int)numIndex.Value - 1));
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ShowResult(m_method.ResetResponder(CSPAbstract.SpSetting.PortName));
        }

        /// <summary>
        /// true gives the success text with an information icon, false the failure text with an
        /// error icon.
        /// </summary>
        private void ShowResult(bool bSuccess)
        {
            MessageBox.Show(bSuccess ? "设置成功!" : "设置失败!", Application.ProductName, MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
