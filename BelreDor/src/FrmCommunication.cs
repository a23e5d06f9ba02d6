/*
 * Shows a dialog that edits the device IP list and port kept by NetDataLocal, starting from
 * ReadIPs and ReadPort. 搜索 runs a network search and reloads the list, 添加 appends a typed address
 * once, and 删除 removes the selected entry. These edits live only in the list box until 确定, which
 * writes every entry with the port through NetDataLocal.WriteData, sets _IsSerial to 1 and closes
 * with OK. 取消 closes without writing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;
using SP.InternetPort;
using SP.SerialPort;

namespace BelreDor
{
    /// <summary>
    /// 网口通讯设置：设备 IP 列表（"ip (名称)"）与端口，可搜索设备或手动添加；确定后写入 TcpSetting。
    /// </summary>
    public class FrmCommunication : FrmDialog
    {
        private ListBox lboxIP;
        private TextBox tboxIP;
        private NumericUpDown numPort;

        /// <summary>
        /// 通讯方式（SPorNET）：0 串口，1 网口；确定后为网口。
        /// </summary>
        public int _IsSerial { get; set; }

        public FrmCommunication(int nSPorNET)
        {
            // _IsSerial keeps the caller's value unless 确定 is pressed.
            _IsSerial = nSPorNET;
            this.Text = Application.ProductName;
            this.ClientSize = new Size(400, 300);
            lboxIP = new ListBox() { Location = new Point(20, 20), Size = new Size(240, 200), ForeColor = Color.Black };
            lboxIP.Items.AddRange(NetDataLocal.ReadIPs().ToArray());
            tboxIP = new TextBox() { Location = new Point(20, 230), Width = 240 };
            this.Controls.Add(new Label() { Text = "端口:", Location = new Point(20, 263), AutoSize = true });
            numPort = new NumericUpDown() { Location = new Point(70, 260), Width = 80, Minimum = 1, Maximum = 65535, Value = NetDataLocal.ReadPort() };
            this.Controls.AddRange(new Control[] { lboxIP, tboxIP, numPort,
                NewButton("搜索", 20, btnSearch_Click), NewButton("删除", 60, btnDelete_Click), NewButton("添加", 228, btnAdd_Click) });
            Button btnOK = NewButton("确定", 258, btnOK_Click);
            // 取消 gets no handler; its DialogResult alone closes the dialog.
            Button btnCancel = NewButton("取消", 258, null);
            // NewButton places every button at x 290. Moving 确定 to x 180 puts it left of 取消 on the
            // same row.
            btnOK.Left = 180;
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { btnOK, btnCancel });
            // Only Esc is bound. Without an AcceptButton, Enter does not confirm.
            this.CancelButton = btnCancel;
        }

        private Button NewButton(string text, int y, EventHandler click)
        {
            Button btn = new Button() { Text = text, Location = new Point(290, y), Size = new Size(90, 28), ForeColor = SystemColors.ControlText };
            // A null handler leaves the button without a Click action, as for 取消.
            if (click != null)
            {
                btn.Click += click;
            }
            return btn;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // NetSend listens for device announcements for 4 s; the listening thread saves what it
            // found just after, so the list is read back a moment later.
            new CAutoSearch().NetSend();
            Thread.Sleep(300);
            // Clearing and reloading replaces any unsaved manual additions or deletions with what
            // NetDataLocal holds after the search.
            lboxIP.Items.Clear();
            lboxIP.Items.AddRange(NetDataLocal.ReadIPs().ToArray());
            Cursor = Cursors.Default;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            IPAddress ip;
            // The text is trimmed so stray spaces do not fail the parse.
            if (!IPAddress.TryParse(tboxIP.Text.Trim(), out ip))
            {
                MessageBox.Show("IP 地址格式错误!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The normalized ToString form is both stored and compared, so the same address typed
            // twice is listed once.
            if (!lboxIP.Items.Contains(ip.ToString()))
            {
                lboxIP.Items.Add(ip.ToString());
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the click then does nothing.
            if (lboxIP.SelectedIndex >= 0)
            {
                lboxIP.Items.RemoveAt(lboxIP.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> IPs = new List<string>();
            foreach (object item in lboxIP.Items)
            {
                // Entries are saved as their displayed text.
                IPs.Add(item.ToString());
            }
            NetDataLocal.WriteData(IPs, (int)numPort.Value);
            // _IsSerial is set to 1 (network) only after the list and port have been written.
            _IsSerial = 1;
            this.DialogResult = DialogResult.OK;
        }
    }
}
