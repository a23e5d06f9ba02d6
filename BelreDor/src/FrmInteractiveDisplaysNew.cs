/*
 * Drives one screen's interactive sensor boards. It writes the form's settings into a
 * CMutiMainInteractiveData and sends them through C_InteractiveDisplaysInterface, which uses the
 * send mode, port and card chosen here. Work mode, fan and read requests run on the UI thread.
 * Sensor configuration and upgrade sends run on a BackgroundWorker that reports progress into the
 * progress bar. The play button toggles a reused PlayerForm over the given screen rectangle, and
 * the form raises SetVisibleForm with the visibility to apply as the sender. Closing the form
 * stops any playback first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;
using SP.Protocol;

namespace BelreDor
{
    /// <summary>
    /// 互动显示（单屏，经串口 / GaldefenControl 发到接收卡上的传感器板）：工作模式、风扇、
    /// 传感器配置文件、读取配置、在线升级，以及在屏幕区域上播放 SetData\player.config 的播放列表
    /// （播放时通过 SetVisibleForm(false) 隐藏主界面，停止后再显示）。
    /// </summary>
    public class FrmInteractiveDisplaysNew : FrmDialog
    {
        /// <summary>
        /// Raised with a boxed bool as the sender (false when playback starts, true when it stops)
        /// and null event args.
        /// </summary>
        public event EventHandler SetVisibleForm;

        private Rectangle m_screenRange;
        private CMutiMainInteractiveData m_cData = new CMutiMainInteractiveData();
        /// <summary>
        /// Null until an upgrade file is loaded; holds the file followed by 1024 zero bytes.
        /// </summary>
        private byte[] m_byUpgradeData;
        /// <summary>
        /// Passed by ref to the sensor configuration send, which may update it.
        /// </summary>
        private IntPtr m_hDevice = IntPtr.Zero;
        private C_InteractiveDisplaysInterface m_cInterface = new C_InteractiveDisplaysInterface();
        private PlayerForm m_playerForm;
        private FlashPlayerParam m_playParam;

        /// <summary>
        /// Index 0 sends to all cards, index 1 to the port and card chosen below.
        /// </summary>
        private ComboBox cbxSendMode = new ComboBox();
        private NumericUpDown numPort = new NumericUpDown();
        private NumericUpDown numIndex = new NumericUpDown();
        private RadioButton rbTiming = new RadioButton();
        private RadioButton rbState = new RadioButton();
        private ComboBox cbxSensorNum = new ComboBox();
        private CheckBox chkAutoFan = new CheckBox();
        private NumericUpDown numFanTem = new NumericUpDown();
        private Button btnPlay = new Button();
        private ProgressBar progressBar = new ProgressBar();
        private BackgroundWorker bwSend = new BackgroundWorker();

        public FrmInteractiveDisplaysNew(Rectangle screenRange)
        {
            m_screenRange = screenRange;
            this.Text = Application.ProductName;
            this.ClientSize = new Size(460, 300);
            cbxSendMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSendMode.Items.AddRange(new object[] { "全部", "指定" });
            cbxSendMode.SelectedIndex = 0;
            numPort.Minimum = 1;
            numPort.Maximum = 4;
            numIndex.Maximum = 511;
            rbTiming.Checked = true;
            cbxSensorNum.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSensorNum.Items.AddRange(new object[] { "4", "16", "64" });
            cbxSensorNum.SelectedIndex = 1;
            chkAutoFan.Checked = true;
            numFanTem.Maximum = 100;
            numFanTem.Value = 50;

            AddRow(10, "发送方式", cbxSendMode, "网口", numPort, "接收卡", numIndex);
            AddRow(45, "工作模式", rbTiming, null, rbState, "传感器个数", cbxSensorNum);
            rbTiming.Text = "定时模式";
            rbState.Text = "状态变化";
            AddRow(80, "风扇", chkAutoFan, "温度", numFanTem, null, null);
            chkAutoFan.Text = "自动";
            AddButton(10, 120, "发送工作模式", (s, e) => SendWorkMode(0));
            AddButton(120, 120, "发送风扇设置", (s, e) => SendWorkMode(1));
            AddButton(230, 120, "读取配置", btnRead_Click);
            AddButton(10, 155, "加载传感器文件", btnLoadSensor_Click);
            AddButton(120, 155, "发送传感器配置", (s, e) => RunSend("SensorFile"));
            AddButton(10, 190, "加载升级文件", btnLoadUpgrade_Click);
            AddButton(120, 190, "在线升级", (s, e) => RunSend("Upgrade"));
            // Rebinds the field to the button that is actually placed on the form, so the play and
            // stop handlers can change its text.
            btnPlay = AddButton(10, 225, "播放", btnPlay_Click);
            Label lblRange = new Label();
            lblRange.AutoSize = true;
            lblRange.Location = new Point(120, 230);
            lblRange.Text = string.Format("屏幕区域: {0},{1} {2}x{3}", screenRange.X, screenRange.Y, screenRange.Width, screenRange.Height);
            this.Controls.Add(lblRange);
            progressBar.SetBounds(10, 265, 440, 20);
            this.Controls.Add(progressBar);

            bwSend.WorkerReportsProgress = true;
            bwSend.DoWork += bwSend_DoWork;
            // The clamp keeps a reported value above Maximum from making the ProgressBar throw.
            bwSend.ProgressChanged += (s, e) => progressBar.Value = Math.Min(e.ProgressPercentage, progressBar.Maximum);
            // Short-circuit matters here: when the worker threw, e.Error is set and reading
            // e.Result would throw, so the error is shown as a failure instead.
            bwSend.RunWorkerCompleted += (s, e) => ShowResult(e.Error == null && (bool)e.Result);
            this.FormClosing += FrmInteractiveDisplaysNew_FormClosing;
        }

        private void AddRow(int y, string title, Control c1, string text2, Control c2, string text3, Control c3)
        {
            AddLabel(10, y, title);
            c1.SetBounds(80, y, 90, 22);
            this.Controls.Add(c1);
            if (text2 != null) AddLabel(180, y, text2);
            // Without a label, the second control moves to x 180 next to the first one; the work
            // mode row uses this to place both radio buttons side by side.
            c2.SetBounds(text2 != null ? 230 : 180, y, 80, 22);
            this.Controls.Add(c2);
            // A row with no third control, such as the fan row, stops after the second one.
            if (c3 == null) return;
            AddLabel(320, y, text3);
            c3.SetBounds(390, y, 60, 22);
            this.Controls.Add(c3);
        }

        private void AddLabel(int x, int y, string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            // Shifted down 3 pixels so the text lines up with the 22-pixel-high control beside it.
            lbl.Location = new Point(x, y + 3);
            lbl.Text = text;
            this.Controls.Add(lbl);
        }

        private Button AddButton(int x, int y, string text, EventHandler click)
        {
            Button btn = new Button();
            btn.SetBounds(x, y, 105, 28);
            btn.Text = text;
            btn.ForeColor = SystemColors.ControlText;
            btn.BackColor = SystemColors.Control;
            btn.Click += click;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 界面上的设置写入当前屏幕的交互参数，并按发送方式设定网口和接收卡，返回发送用的传感器配置
        /// </summary>
        private SensorConfiguration GetSensor()
        {
            CMainInteractiveSet set = m_cData.m_cCurInteractSet;
            set.m_nWorkMode = rbState.Checked ? 1 : 0;
            set.m_nSensorNum = Convert.ToInt32(cbxSensorNum.Text);
            set.m_bAutoFan = chkAutoFan.Checked;
            set.m_nFanTem = (int)numFanTem.Value;
            // 传感器配置发往每个通道: 与多屏交互界面的通道表相同, 64个传感器8行, 否则4行, 各4列
            List<int> listJP = new List<int>();
            List<int> listChannel = new List<int>();
            // The loop runs 32 times for 64 sensors and 16 times otherwise; for example i = 5
            // gives JP 1, channel 1.
            for (int i = 0; i < (set.m_nSensorNum == 64 ? 8 : 4) * 4; i++)
            {
                listJP.Add(i / 4);
                listChannel.Add(i % 4);
            }
            m_cData.SetJPportandChannel(listJP, listChannel);
            // The port box shows 1..4, and the interface gets 0..3.
            m_cInterface.SetSendMode(cbxSendMode.SelectedIndex, (int)numPort.Value - 1, (int)numIndex.Value);
            // Every send and read path goes through this method, so the controls' current state is
            // always applied first.
            return new SensorConfiguration(m_cData, m_byUpgradeData);
        }

        private void ShowResult(bool bSuccess)
        {
            progressBar.Value = 0;
            MessageBox.Show(bSuccess ? "发送成功!" : "发送失败!", Application.ProductName);
        }

        /// <summary>
        /// 0 工作模式 1 风扇设置
        /// </summary>
        private void SendWorkMode(int nType)
        {
            ShowResult(m_cInterface.SendSensorWorkMode(GetSensor(), nType));
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            byte[] byData = new byte[256];
            if (!m_cInterface.ReadSensorConfiguration(ref byData, GetSensor()))
            {
                MessageBox.Show("读取失败!", Application.ProductName);
                return;
            }
            // 回复: [2]风扇温度 [3]风扇模式(0自动) [10]工作模式 [11]传感器个数(0→64, 3→16, 1→4)
            numFanTem.Value = Math.Min((int)byData[2], 100);
            chkAutoFan.Checked = byData[3] == 0;
            rbState.Checked = byData[10] == 1;
            rbTiming.Checked = byData[10] != 1;
            // Any code other than 0 or 3 is shown as 4 sensors.
            cbxSensorNum.Text = byData[11] == 0 ? "64" : (byData[11] == 3 ? "16" : "4");
        }

        private void btnLoadSensor_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Sensor(*.h;*.hex)|*.h;*.hex";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The parsed file is kept in m_cData, which is where RunSend later checks
            // m_bySensorConfigurationData.
            if (!new CMethodMutiMainInteractive().LoadSensorConfigurationFile(dialog.FileName, m_cData))
            {
                MessageBox.Show("传感器文件错误!", Application.ProductName);
            }
        }

        private void btnLoadUpgrade_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 与多屏交互界面相同，升级文件后补 1024 个 0 再分包
            byte[] byData = File.ReadAllBytes(dialog.FileName);
            // For example, a 5000-byte file gives a 6024-byte buffer whose last 1024 bytes stay
            // zero.
            m_byUpgradeData = new byte[byData.Length + 1024];
            Array.Copy(byData, m_byUpgradeData, byData.Length);
        }

        /// <summary>
        /// "SensorFile" 传感器配置（进度为百分比）或 "Upgrade" 在线升级（进度为包序号）
        /// </summary>
        private void RunSend(string strType)
        {
            // Only one background send runs at a time; further clicks are ignored while it is
            // busy.
            if (bwSend.IsBusy)
            {
                return;
            }
            // Runs before the file check, so the settings and send mode are applied even when the
            // send then stops for lack of a file.
            SensorConfiguration sensor = GetSensor();
            // && binds tighter than ||, so each file check applies only to its own send type.
            if (strType == "Upgrade" && m_byUpgradeData == null || strType == "SensorFile" && m_cData.m_bySensorConfigurationData == null)
            {
                MessageBox.Show("请先加载文件!", Application.ProductName);
                return;
            }
            // For an upgrade, the bar counts packets, so its maximum is the packet count for the
            // current data.
            progressBar.Maximum = strType == "Upgrade" ? m_cInterface.GetSendNum(sensor) : 100;
            bwSend.RunWorkerAsync(new object[] { strType, sensor });
        }

        private void bwSend_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; it gets the type and sensor through the argument array,
            // and the progress is reported through the bwSend passed along.
            object[] args = (object[])e.Argument;
            SensorConfiguration sensor = (SensorConfiguration)args[1];
            if ((string)args[0] == "Upgrade")
            {
                e.Result = m_cInterface.SendUpgrade(sensor, bwSend);
            }
            else
            {
                e.Result = m_cInterface.SendSensorConfigurationData(sensor, ref m_hDevice, bwSend);
            }
        }

        /// <summary>
        /// 播放：在屏幕区域上从第一个文件播放保存的播放列表，隐藏主界面；再点一次停止
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // A second click while the player is visible acts as stop.
            if (m_playerForm != null && m_playerForm.Visible)
            {
                StopPlay();
                return;
            }
            // The playlist is read again on every start, so changes to player.config take effect
            // the next time play is clicked.
            m_playParam = new FlashPlayerParam().ReadFile(Application.StartupPath + "\\SetData\\player.config");
            if (m_playParam == null || m_playParam.flashList == null || m_playParam.flashList.Count == 0)
            {
                MessageBox.Show("播放列表为空!", Application.ProductName);
                return;
            }
            m_playParam.useDefaultLocation = false;
            m_playParam.locationX = m_screenRange.X;
            m_playParam.locationY = m_screenRange.Y;
            m_playParam.playerWidth = m_screenRange.Width;
            m_playParam.playerHeight = m_screenRange.Height;
            // Cleared along with the geometry above, so the player uses the list itself and is
            // fixed to the screen rectangle.
            m_playParam.playItem = null;
            // The player form is created once and then hidden and shown again; FormClosing is the
            // only place that closes it.
            if (m_playerForm == null)
            {
                m_playerForm = new PlayerForm(string.Empty, m_cData, m_screenRange.Location);
                m_playerForm.ShowInTaskbar = false;
            }
            m_playerForm.Show();
            // The code passes 1 here to start and 2 in StopPlay to stop.
            m_playerForm.PlayerControl(m_playParam, 1);
            btnPlay.Text = "停止";
            if (SetVisibleForm != null)
            {
                SetVisibleForm(false, null);
            }
        }

        private void StopPlay()
        {
            m_playerForm.PlayerControl(m_playParam, 2);
            m_playerForm.Hide();
            btnPlay.Text = "播放";
            if (SetVisibleForm != null)
            {
                SetVisibleForm(true, null);
            }
        }

        private void FrmInteractiveDisplaysNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_playerForm == null)
            {
                return;
            }
            // Stopping before closing raises SetVisibleForm(true), so the main window is shown
            // again even when this form closes during playback.
            if (m_playerForm.Visible)
            {
                StopPlay();
            }
            m_playerForm.Close();
        }
    }
}
