/*
 * Collects RGB order, scan mode and chip type and sends them through CMethodUINew.
 * GetSpecialParData builds the bytes, and SendSpecialPar_VCS sends them on a worker behind a
 * FrmSendProcess box. Send and Save share one path and differ only in the isSave flag, which goes
 * to both calls. With 全部接收卡 checked, the port and card boxes are disabled and their values are
 * ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Special parameters of the scan cards (RGB order, scan mode, chip type), sent to all cards
    /// or to one card on one main port, and optionally saved on the cards.
    /// </summary>
    public class FrmSpecialParameter : FrmDialog
    {
        private ComboBox cboxRGB;
        private NumericUpDown numScan, numChip, numPort, numIndex;
        private CheckBox chkAll;

        public FrmSpecialParameter()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(260, 205);
            cboxRGB = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 12), Size = new Size(128, 21) };
            // The order is sent as SelectedIndex, so the list order fixes the codes: RGB is 0 and
            // BGR is 5.
            cboxRGB.Items.AddRange(new object[] { "RGB", "RBG", "GRB", "GBR", "BRG", "BGR" });
            cboxRGB.SelectedIndex = 0;
            numScan = NewNum(40, 0, 255);
            numChip = NewNum(68, 0, 255);
            chkAll = new CheckBox() { Text = "全部接收卡", Checked = true, Location = new Point(12, 96), AutoSize = true };
            numPort = NewNum(120, 1, 4);
            numIndex = NewNum(148, 1, 1024);
            // The check box starts checked, so the two boxes start disabled to match; afterwards
            // the handler keeps them the opposite of it.
            numPort.Enabled = numIndex.Enabled = false;
            chkAll.CheckedChanged += (s, e) => numPort.Enabled = numIndex.Enabled = !chkAll.Checked;
            Button btnSend = new Button() { Text = "发送", Location = new Point(92, 174), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            Button btnSave = new Button() { Text = "保存", Location = new Point(173, 174), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnSend.Click += (s, e) => Send(false);
            btnSave.Click += (s, e) => Send(true);
            // Each label's y is 3 more than its box's (15 against 12, 43 against 40), so the text
            // lines up with the box.
            this.Controls.AddRange(new Control[] { NewLabel("RGB顺序:", 15), cboxRGB, NewLabel("扫描模式:", 43), numScan, NewLabel("芯片类型:", 71), numChip,
                chkAll, NewLabel("主端口:", 123), numPort, NewLabel("接收卡序号:", 151), numIndex, btnSend, btnSave });
        }

        private static Label NewLabel(string text, int y)
        {
            return new Label() { Text = text, Location = new Point(12, y), AutoSize = true };
        }

        private static NumericUpDown NewNum(int y, int min, int max)
        {
            return new NumericUpDown() { Minimum = min, Maximum = max, Location = new Point(120, y), Size = new Size(128, 21) };
        }

        private void Send(bool isSave)
        {
            CMethodUINew method = new CMethodUINew();
            byte[] data = method.GetSpecialParData(cboxRGB.SelectedIndex, (int)numScan.Value, (int)numChip.Value, isSave);
            // Write mode 0 reaches every card; 1 only the card numbered on the chosen port.
            int mode = chkAll.Checked ? 0 : 1;
            int port = chkAll.Checked ? 0 : (int)numPort.Value - 1;
            // Shown 1-based, sent 0-based: port 2 and card 10 send port 1 and index 9; with all
            // cards both are 0.
            int index = chkAll.Checked ? 0 : (int)numIndex.Value - 1;
            FrmSendProcess.Run(() => method.SendSpecialPar_VCS(data, mode, port, index, isSave));
        }
    }
}
