/*
 * Collects the grid rows into two parallel lists, an address list and a value list, validating
 * each row. It sends them in one call through CMethodUINew.SendMicroReg, run inside
 * FrmSendProcess.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Micro card register debugging: address / value pairs (hexadecimal) written to every card.
    /// </summary>
    public class FrmModificationReg : FrmDialog
    {
        private DataGridView dgvReg;

        public FrmModificationReg()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(300, 300);
            dgvReg = new DataGridView() { Location = new Point(12, 12), Size = new Size(276, 242), RowHeadersWidth = 24, AllowUserToResizeRows = false };
            dgvReg.Columns.Add("colAddr", "地址(Hex)");
            dgvReg.Columns.Add("colValue", "数值(Hex)");
            Button btnSend = new Button() { Text = "发送", Location = new Point(213, 264), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnSend.Click += btnSend_Click;
            this.Controls.AddRange(new Control[] { dgvReg, btnSend });
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            List<int> addr = new List<int>();
            List<int> value = new List<int>();
            foreach (DataGridViewRow row in dgvReg.Rows)
            {
                // Skips the blank entry row that the grid shows for adding new rows.
                if (row.IsNewRow)
                    continue;
                int a, v;
                // Both cells are parsed as hexadecimal without a prefix: "1A" gives 26, and "100"
                // gives 256, which is rejected. An empty cell becomes "" and fails to parse.
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), NumberStyles.HexNumber, null, out a) || a > 0xFF
                    || !int.TryParse(Convert.ToString(row.Cells[1].Value), NumberStyles.HexNumber, null, out v) || v > 0xFF)
                {
                    MessageBox.Show("第" + (row.Index + 1) + "行的数据不正确(00-FF)", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The first bad row stops the whole send; the row number in the message counts
                    // from 1.
                    return;
                }
                addr.Add(a);
                value.Add(v);
            }
            // One send holds at most 128 pairs (a 256-byte page).
            if (addr.Count == 0 || addr.Count > 128)
                return;
            // Entry i of the address list pairs with entry i of the value list.
            FrmSendProcess.Run(() => new CMethodUINew().SendMicroReg(addr, value));
        }
    }
}
