/*
 * Lets the user find auto-brightness controllers, edit each one's mode, colour switch, timing
 * table and sensor table, and send them back. Search fills m_listData and cboxScreen in the same
 * order, so a combo index is also the list index, and m_nScreen marks the entry shown (-1 for
 * none). Edits live in the controls until SaveScreen copies them into that entry, which happens on
 * switching screens, sending, and copy/paste; ShowScreen goes the other way. Reads, sends, time
 * setting and lux queries go through CAutoLightMethod with the entry's strSerial.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;
using SP.InternetPort;
using SP.Utilities;

namespace BelreDor.AutoLight
{
    /// <summary>
    /// DMX 自动亮度：搜索组合屏（串口上应答 55 D1 D2 的主单元，网口为 IP 列表中的设备），读取、
    /// 编辑并发送其定时亮度表和传感器亮度表（UCSensor）、变色开关，查询当前照度，校正时钟。
    /// </summary>
    public class FrmAutoLight : FrmDialog
    {
        private CAutoLightMethod m_method = new CAutoLightMethod();
        /// <summary>
        /// Index-aligned with the cboxScreen items and with what ucSensor.UpdateInterface received.
        /// </summary>
        private List<CAutoLight_Data> m_listData = new List<CAutoLight_Data>();
        /// <summary>
        /// Clipboard for the sensor control's copy/paste; null until the first copy.
        /// </summary>
        private CAutoLight_Data m_copyData;
        private int m_nScreen = -1;
        private ComboBox cboxScreen;
        private ComboBox cboxMode;
        private CheckBox chkColor;
        private ListView lvTiming;
        private DateTimePicker dtpTime;
        private NumericUpDown numLight;
        private UCSensor ucSensor;

        public FrmAutoLight()
        {
            this.Text = Application.ProductName;
            this.IsResize = true;
            this.ClientSize = new Size(680, 640);
            Panel plTop = new Panel() { Dock = DockStyle.Top, Height = 215 };
            cboxScreen = new ComboBox() { Location = new Point(110, 12), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            cboxMode = new ComboBox() { Location = new Point(110, 47), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            cboxMode.Items.AddRange(new object[] { "定时控制", "传感器控制" });
            chkColor = new CheckBox() { Text = "变色", Location = new Point(330, 49), AutoSize = true };
            lvTiming = new ListView() { Location = new Point(15, 80), Size = new Size(295, 125), View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false, ForeColor = Color.Black };
            lvTiming.Columns.Add("时间", 120);
            lvTiming.Columns.Add("亮度", 120);
            dtpTime = new DateTimePicker() { Location = new Point(330, 85), Width = 90, Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
            // Brightness runs from 1 to 256 and starts at the top.
            numLight = new NumericUpDown() { Location = new Point(430, 85), Width = 70, Minimum = 1, Maximum = 256, Value = 256 };
            plTop.Controls.AddRange(new Control[] { cboxScreen, cboxMode, chkColor, lvTiming, dtpTime, numLight,
                new Label() { Text = "组合屏:", Location = new Point(15, 15), AutoSize = true },
                new Label() { Text = "控制方式:", Location = new Point(15, 50), AutoSize = true },
                NewButton("搜索", 330, 10, btnSearch_Click), NewButton("读取", 420, 10, btnRead_Click), NewButton("校时", 510, 10, btnTime_Click),
                NewButton("添加", 330, 120, btnAddTime_Click), NewButton("删除", 420, 120, btnDelTime_Click), NewButton("发送", 510, 170, btnSend_Click) });
            ucSensor = new UCSensor() { Dock = DockStyle.Fill };
            ucSensor.SearchLuxEvt += ucSensor_SearchLuxEvt;
            ucSensor.CopyAndPasteEvt += ucSensor_CopyAndPasteEvt;
            this.Controls.Add(ucSensor);
            this.Controls.Add(plTop);
            cboxScreen.SelectedIndexChanged += cboxScreen_SelectedIndexChanged;
            // Shows or hides the sensor table's colour data to follow the colour switch.
            chkColor.CheckedChanged += delegate { ucSensor.HideColorData(chkColor.Checked, chkColor.Checked); };
        }

        private Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button btn = new Button() { Text = text, Location = new Point(x, y), Size = new Size(80, 28), ForeColor = SystemColors.ControlText };
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// Serial port name, or the IP of an "ip (name)" list entry.
        /// </summary>
        private static string Link(string item)
        {
            // Over serial, the item is already the port name. Over the network, it is the first
            // element of CDataChange.GetStringArray, trimmed.
            return CConstant.SPorNet == 0 ? item : CDataChange.GetStringArray(item)[0].Trim();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Reset before clearing, so the SelectedIndexChanged raised later does not save the
            // old screen into the emptied list.
            m_nScreen = -1;
            m_listData.Clear();
            cboxScreen.Items.Clear();
            List<string> links = new List<string>();
            if (CConstant.SPorNet == 0)
            {
                // A serial port is kept only if SearchMain gets an answer from it. Network
                // addresses are listed without probing.
                foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
                {
                    if (m_method.SearchMain(port))
                    {
                        links.Add(port);
                    }
                }
            }
            else
            {
                foreach (string ip in NetDataLocal.ReadIPs())
                {
                    links.Add(Link(ip));
                }
            }
            foreach (string link in links)
            {
                CAutoLight_Data data = new CAutoLight_Data();
                // The read result is not checked here, so an entry that failed to read is still
                // listed with whatever ReadAutoLight left in it.
                m_method.ReadAutoLight(ref data, link);
                data.strSerial = link;
                m_listData.Add(data);
                cboxScreen.Items.Add(link);
            }
            Cursor = Cursors.Default;
            if (m_listData.Count == 0)
            {
                MessageBox.Show("未找到组合屏!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The sensor control gets the full list before ShowScreen asks it for one screen.
            ucSensor.UpdateInterface(m_listData);
            // The index was -1 after Clear, so this raises SelectedIndexChanged, which shows
            // screen 0 with nothing saved.
            cboxScreen.SelectedIndex = 0;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (m_nScreen < 0)
            {
                return;
            }
            // Reads into a new object, so a failed read leaves the stored entry as it was.
            CAutoLight_Data data = new CAutoLight_Data();
            if (!m_method.ReadAutoLight(ref data, m_listData[m_nScreen].strSerial))
            {
                MessageBox.Show("读取失败!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            data.strSerial = m_listData[m_nScreen].strSerial;
            // Replaces the entry and redraws it without SaveScreen, so unsent edits on screen are
            // dropped.
            m_listData[m_nScreen] = data;
            ShowScreen(m_nScreen);
        }

        private void cboxScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboxScreen.SelectedIndex < 0)
            {
                return;
            }
            // The rows on screen (with in-place edits) belong to the screen shown until now.
            SaveScreen();
            ShowScreen(cboxScreen.SelectedIndex);
        }

        private void ShowScreen(int n)
        {
            m_nScreen = n;
            CAutoLight_Data data = m_listData[n];
            // nAdjustMode 1 selects sensor control; any other value shows timing control.
            cboxMode.SelectedIndex = data.nAdjustMode == 1 ? 1 : 0;
            chkColor.Checked = data.bStartColor;
            lvTiming.Items.Clear();
            foreach (TimingData td in data.listTiming)
            {
                // StartTime counts minutes from midnight, so 450 shows as 07:30. Tag keeps the
                // TimingData so that SaveScreen can rebuild the table from the rows.
                lvTiming.Items.Add(new ListViewItem(new string[] { (td.StartTime / 60).ToString("00") + ":" + (td.StartTime % 60).ToString("00"), td.Light.ToString() }) { Tag = td });
            }
            ucSensor.UpdateListLight(n, data.bStartColor, data.bStartColor);
        }

        private void SaveScreen()
        {
            if (m_nScreen < 0)
            {
                return;
            }
            CAutoLight_Data data = m_listData[m_nScreen];
            // Writes into the list's own object; the combo index becomes the mode, 0 for timing
            // and 1 for sensor.
            data.nAdjustMode = cboxMode.SelectedIndex;
            data.bStartColor = chkColor.Checked;
            // The table is rebuilt from the rows, so additions and deletions made in the list view
            // take effect here.
            data.listTiming.Clear();
            foreach (ListViewItem item in lvTiming.Items)
            {
                data.listTiming.Add((TimingData)item.Tag);
            }
            // SendAutoLight ends each time slot where the next one starts, so the slots go in time order.
            data.TimeSort();
            data.listSensor = ucSensor.GetAllSensorData();
        }

        private void btnAddTime_Click(object sender, EventArgs e)
        {
            // The controller holds at most 20 time slots.
            if (m_nScreen < 0 || lvTiming.Items.Count >= 20)
            {
                return;
            }
            // 19:45 becomes 1185 minutes, and each colour channel starts at 255. Rows are appended
            // unsorted, and a time already in the list is not checked for.
            TimingData td = new TimingData() { StartTime = dtpTime.Value.Hour * 60 + dtpTime.Value.Minute, Light = (int)numLight.Value, Red = 255, Green = 255, Blue = 255 };
            lvTiming.Items.Add(new ListViewItem(new string[] { dtpTime.Value.ToString("HH:mm"), td.Light.ToString() }) { Tag = td });
        }

        private void btnDelTime_Click(object sender, EventArgs e)
        {
            if (lvTiming.SelectedItems.Count > 0)
            {
                lvTiming.Items.Remove(lvTiming.SelectedItems[0]);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (m_nScreen < 0)
            {
                return;
            }
            // Takes the edits on screen into the entry before sending.
            SaveScreen();
            CAutoLight_Data data = m_listData[m_nScreen];
            Cursor = Cursors.WaitCursor;
            // Both tables are written, so switching the mode later uses what is shown here.
            bool bSuccess = m_method.SendAutoLight(data, data.strSerial, 0) && m_method.SendAutoLight(data, data.strSerial, 1);
            // A controller whose colour page could not be read (current colour -1) has none to write.
            if (bSuccess && data.nCurRed != -1)
            {
                bSuccess = m_method.SendAutoColor(data, data.strSerial, 0) && m_method.SendAutoColor(data, data.strSerial, 1);
            }
            Cursor = Cursors.Default;
            MessageBox.Show(bSuccess ? "发送成功!" : "发送失败!", Application.ProductName, MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void btnTime_Click(object sender, EventArgs e)
        {
            if (m_nScreen < 0)
            {
                return;
            }
            // Sends the PC's local time.
            bool bSuccess = m_method.TimeAdjust(DateTime.Now, m_listData[m_nScreen].strSerial);
            MessageBox.Show(bSuccess ? "校时成功!" : "校时失败!", Application.ProductName, MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// The sender is the screen index.
        /// </summary>
        private void ucSensor_SearchLuxEvt(object sender, EventArgs e)
        {
            int n = (int)sender;
            // Over the network FastSearch re-reads the whole page and appends the tables, so only
            // the current values are taken from a scratch object.
            CAutoLight_Data cur = new CAutoLight_Data();
            if (!m_method.FastSearch(ref cur, m_listData[n].strSerial))
            {
                // A failed query stores and shows 65535 as the current lux.
                cur.nCurLux = 65535;
            }
            // Only nCurLux is copied into the stored entry.
            m_listData[n].nCurLux = cur.nCurLux;
            ucSensor.LoadCurLux(cur.nCurLux);
        }

        /// <summary>
        /// The sender is true for copy and false for paste.
        /// </summary>
        private void ucSensor_CopyAndPasteEvt(object sender, EventArgs e)
        {
            if (m_nScreen < 0)
            {
                return;
            }
            // Saving first makes a copy include edits still on screen.
            SaveScreen();
            if ((bool)sender)
            {
                // Copies into a new object, so the clipboard is not the list entry itself.
                m_copyData = new CAutoLight_Data();
                m_copyData.CopyAutoSet(m_listData[m_nScreen]);
            }
            else if (m_copyData != null)
            {
                // Pasting before any copy does nothing. After a paste, the controls are redrawn
                // from the entry.
                m_listData[m_nScreen].CopyAutoSet(m_copyData);
                ShowScreen(m_nScreen);
            }
        }
    }
}
