/*
 * Edits a power schedule entirely inside the ListView: the constructor fills it from data, add,
 * delete and cell clicks change it, and listViewData builds a new CPowerTimeOff from the rows when
 * the dialog ends. Each row has start and stop times in HH:mm followed by six switch cells. The
 * run button sends the selected row's switches at once, through m_para and m_send, without waiting
 * for OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// 定时开关机：时间段列表，每段有六路电源的开关（"√"/"×"，"×" 发送为 1）。确定后由
    /// listViewData() 取回计划，编辑器保存 Powertime.xml 并由 PowerTimer 按时发送。
    /// </summary>
    public class FrmPowerTimeOff : FrmDialog
    {
        /// <summary>
        /// Only its Interval is used, copied into the result of listViewData.
        /// </summary>
        private CPowerTimeOff m_oldData;
        private CParaLow_Data m_para;
        private C_MethodUI m_send;
        private CheckBox chkStart;
        private ListView listView1;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpStop;
        /// <summary>
        /// Default switch states for rows that the add button creates.
        /// </summary>
        private CheckBox[] chkSwich = new CheckBox[6];

        public FrmPowerTimeOff(CPowerTimeOff data, CParaLow_Data para, C_MethodUI send, CPowerTimeOff oldData)
        {
            m_para = para;
            m_send = send;
            m_oldData = oldData;
            this.Text = Application.ProductName;
            this.ClientSize = new Size(560, 380);
            chkStart = new CheckBox() { Text = "启用定时开关机", Location = new Point(20, 12), AutoSize = true, Checked = data.ISstrart };
            listView1 = new ListView() { Location = new Point(20, 40), Size = new Size(520, 200), View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false, ForeColor = Color.Black };
            listView1.Columns.Add("开始时间", 80);
            listView1.Columns.Add("结束时间", 80);
            for (int i = 0; i < 6; i++)
            {
                listView1.Columns.Add("电源" + (i + 1), 58);
            }
            foreach (CPowerTimeOff.PowerSwich item in data.listData)
            {
                // Cells follow the column order: start, stop, then switches 1 to 6.
                listView1.Items.Add(new ListViewItem(new string[] { item.StartTime, item.StopTime, item.Swich1, item.Swich2, item.Swich3, item.Swich4, item.Swich5, item.Swich6 }));
            }
            // A click on a power cell of a row toggles that switch.
            listView1.MouseClick += listView1_MouseClick;
            dtpStart = new DateTimePicker() { Location = new Point(20, 255), Width = 90, Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
            dtpStop = new DateTimePicker() { Location = new Point(120, 255), Width = 90, Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
            this.Controls.AddRange(new Control[] { chkStart, listView1, dtpStart, dtpStop });
            for (int i = 0; i < 6; i++)
            {
                // Two rows of three: i % 3 picks the column and i / 3 the row, so i = 4 goes to x
                // 330, y 277.
                chkSwich[i] = new CheckBox() { Text = "电源" + (i + 1), Location = new Point(230 + (i % 3) * 100, 252 + (i / 3) * 25), AutoSize = true, Checked = true };
                this.Controls.Add(chkSwich[i]);
            }
            this.Controls.AddRange(new Control[] {
                NewButton("添加", 20, 310, btnAdd_Click), NewButton("删除", 120, 310, btnDelete_Click), NewButton("立即执行", 220, 310, btnRun_Click),
                NewButton("确定", 340, 340, btnOK_Click), NewButton("取消", 445, 340, btnCancel_Click) });
        }

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button btn = new Button() { Text = text, Location = new Point(x, y), Size = new Size(90, 28), ForeColor = SystemColors.ControlText };
            btn.Click += click;
            return btn;
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hit = listView1.HitTest(e.Location);
            if (hit.Item == null || hit.SubItem == null)
            {
                return;
            }
            // Index 0 is the start time and 1 the stop time, so only cells 2 to 7, the switches,
            // react.
            int n = hit.Item.SubItems.IndexOf(hit.SubItem);
            if (n >= 2)
            {
                // "×" becomes "√", and any other text becomes "×".
                hit.SubItem.Text = hit.SubItem.Text == "×" ? "√" : "×";
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // PowerManage compares the times within one day, so the stop time must come after the start.
            if (dtpStop.Value.TimeOfDay.Ticks / TimeSpan.TicksPerMinute <= dtpStart.Value.TimeOfDay.Ticks / TimeSpan.TicksPerMinute)
            {
                MessageBox.Show("结束时间须晚于开始时间!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The same HH:mm format as the loaded rows, so rows built here and rows from the data
            // are read back alike.
            ListViewItem item = new ListViewItem(dtpStart.Value.ToString("HH:mm"));
            item.SubItems.Add(dtpStop.Value.ToString("HH:mm"));
            for (int i = 0; i < 6; i++)
            {
                item.SubItems.Add(chkSwich[i].Checked ? "√" : "×");
            }
            listView1.Items.Add(item);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                listView1.Items.Remove(listView1.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 立即把所选时间段的开关状态发送给控制器。
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            byte[] power = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                // A "√" or any other text sends 0.
                power[i] = (byte)(listView1.SelectedItems[0].SubItems[i + 2].Text == "×" ? 1 : 0);
            }
            // The array is passed in column order, switch 1 first.
            m_para.SetPowerOnOff(power[0], power[1], power[2], power[3], power[4], power[5]);
            bool bSuccess = m_send.SendColorProtocol(m_para);
            MessageBox.Show(bSuccess ? "发送成功!" : "发送失败!", Application.ProductName, MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally; the caller then reads
            // listViewData.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 列表中的计划（Interval 沿用原数据）
        /// </summary>
        public CPowerTimeOff listViewData()
        {
            // Builds a new object on every call, so changes in the list never touch the data
            // passed to the constructor.
            CPowerTimeOff data = new CPowerTimeOff();
            data.Interval = m_oldData.Interval;
            data.ISstrart = chkStart.Checked;
            foreach (ListViewItem item in listView1.Items)
            {
                CPowerTimeOff.PowerSwich swich = new CPowerTimeOff.PowerSwich();
                swich.StartTime = item.SubItems[0].Text;
                swich.StopTime = item.SubItems[1].Text;
                swich.Swich1 = item.SubItems[2].Text;
                swich.Swich2 = item.SubItems[3].Text;
                swich.Swich3 = item.SubItems[4].Text;
                swich.Swich4 = item.SubItems[5].Text;
                swich.Swich5 = item.SubItems[6].Text;
                swich.Swich6 = item.SubItems[7].Text;
                data.listData.Add(swich);
            }
            return data;
        }
    }
}
