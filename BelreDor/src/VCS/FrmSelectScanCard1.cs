/*
 * Dialog for choosing which receiving cards a send, save or read-back goes to. The OK handler
 * first copies typed text into each number box, then in read mode forces the end number to the
 * start number, and checks the range before setting DialogResult. GetSendCard then reads the
 * choice. Fields and row helpers are protected so derived dialogs can add rows to the same table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor.VCS
{
    /// <summary>
    /// 选择发送/固化/回读的接收卡：全部或主端口上的起止序号；回读时只能选一张卡
    /// </summary>
    public class FrmSelectScanCard1 : FrmDialog
    {
        protected RadioButton rbtnAll = new RadioButton { Text = "全部接收卡", AutoSize = true };
        protected RadioButton rbtnSelect = new RadioButton { Text = "指定接收卡", AutoSize = true, Checked = true };
        protected ComboBox cboxPort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        protected NumericUpDown numStart, numEnd;
        protected TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        /// <summary>
        /// True for read-back: only the 指定接收卡 choice and a single card number can be entered.
        /// </summary>
        protected bool m_bRead;

        public FrmSelectScanCard1(bool bRead)
        {
            m_bRead = bRead;
            Text = Application.ProductName;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table.Controls.Add(rbtnAll);
            table.Controls.Add(rbtnSelect);
            // Ports are shown as 1..4 but reported by SelectedIndex, so port 1 is returned as 0.
            cboxPort.Items.AddRange(new object[] { "1", "2", "3", "4" });
            cboxPort.SelectedIndex = 0;
            AddRow("主端口", cboxPort);
            numStart = AddNum("起始序号");
            numEnd = AddNum("结束序号");
            // 回读只针对一张卡
            rbtnAll.Enabled = !bRead;
            numEnd.Enabled = !bRead;
            // Both radio buttons sit in the same table and toggle together, so this one handler
            // runs on either change; in read mode the end box stays disabled.
            rbtnAll.CheckedChanged += delegate { numStart.Enabled = rbtnSelect.Checked; numEnd.Enabled = rbtnSelect.Checked && !m_bRead; };
            Button btnOK = new Button { Text = "确定" };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FlowLayoutPanel main = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            main.Controls.Add(table);
            main.Controls.Add(buttons);
            Controls.Add(main);
        }

        protected void AddRow(string text, Control ctrl)
        {
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(ctrl);
        }

        protected NumericUpDown AddNum(string text)
        {
            // Minimum stays at its default 0, so card numbers run 0..65535.
            NumericUpDown num = new NumericUpDown { Maximum = 65535 };
            AddRow(text, num);
            return num;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Mono's NumericUpDown takes typed text only on Enter in the box itself (Enter goes to
            // 确定 here first), so what the number boxes show is taken before it is checked.
            foreach (NumericUpDown num in table.Controls.OfType<NumericUpDown>())
            {
                decimal typed;
                if (decimal.TryParse(num.Text, out typed))
                {
                    // Typed values outside 0..65535 are clamped, and text that is not a number
                    // leaves Value as it was.
                    num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, typed));
                }
            }
            if (m_bRead)
            {
                // Copying start into end makes the range one card; start 5 gives 5..5.
                numEnd.Value = numStart.Value;
            }
            // The order check applies only to a chosen range; start 10 with end 3 shows the
            // message and the dialog stays open.
            if (rbtnSelect.Checked && numEnd.Value < numStart.Value)
            {
                MessageBox.Show("结束序号不能小于起始序号", Application.ProductName);
                return;
            }
            // 确定 has no DialogResult of its own: Mono closes the dialog for one before this
            // handler runs, so the form closes only once the checks above pass.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// nMode 0为全部卡，1为主端口nPort上nStart..nEnd号卡
        /// </summary>
        public void GetSendCard(ref int nMode, ref int nPort, ref int nStart, ref int nEnd)
        {
            // In mode 0 the port and numbers are still returned from the boxes, so callers decide
            // by nMode whether to use them.
            nMode = rbtnAll.Checked ? 0 : 1;
            nPort = cboxPort.SelectedIndex;
            nStart = (int)numStart.Value;
            nEnd = (int)numEnd.Value;
        }
    }
}
