/*
 * Borderless, topmost window that shows the name of the current file of a playlist and steps
 * through the list with a timer. Commands arrive through the static FrmMutiMainInteractive.player
 * event, which is subscribed in the constructor and removed in OnFormClosed, and are handled by
 * PlayerControl. When the window moves or changes size, PlayerForm_Changed reports the new size
 * and location through changing_callback; changes made by PlayerControl itself are kept out by
 * m_bApplying.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor
{
    /// <summary>
    /// 互动播放器窗口：按播放列表逐个播放 Flash 文件（playTime 秒后换下一个，0 表示一直播放当前文件），
    /// 位置和大小跟随播放设置；拖动窗口时通过 changing_callback 通知设置界面。
    /// 这里不渲染 Flash：窗口只显示正在播放的文件名。
    /// </summary>
    public class PlayerForm : Form
    {
        public delegate void ChangingCallback(Size formSize, Point formPoint);

        /// <summary>
        /// 用户拖动播放器后，带着新的大小和位置触发
        /// </summary>
        public static event ChangingCallback changing_callback;

        private Point m_ledPoint;
        private List<FlashInfo> m_listFlash = new List<FlashInfo>();
        private int m_nPlayIndex = -1;
        private bool m_bApplying;
        private Point m_pDrag;
        private Label lblMovie = new Label();
        private Timer timerPlay = new Timer();

        public PlayerForm(string syncCode, CMutiMainInteractiveData data, Point ledPoint)
        {
            m_ledPoint = ledPoint;
            this.Name = "PlayerForm";
            this.Text = "PlayerForm";
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.BackColor = Color.Black;
            lblMovie.Dock = DockStyle.Fill;
            lblMovie.ForeColor = Color.White;
            lblMovie.TextAlign = ContentAlignment.MiddleCenter;
            lblMovie.MouseDown += (s, e) => m_pDrag = e.Location;
            // The press point is in label coordinates, and the label moves with the window, so the
            // point stays under the cursor. Pressing at (10,10) and moving to (15,12) moves the
            // window by (5,2).
            lblMovie.MouseMove += (s, e) => { if (e.Button == MouseButtons.Left) this.Location += new Size(e.X - m_pDrag.X, e.Y - m_pDrag.Y); };
            this.Controls.Add(lblMovie);
            timerPlay.Tick += (s, e) => PlayAt(m_nPlayIndex + 1);
            this.LocationChanged += PlayerForm_Changed;
            this.SizeChanged += PlayerForm_Changed;
            FrmMutiMainInteractive.player += PlayerControl;
        }

        /// <summary>
        /// 0 应用位置和大小（默认位置时用红外灯位置）1 从 playItem 开始播放 2 停止
        /// </summary>
        public void PlayerControl(FlashPlayerParam param, int operationFlag)
        {
            // Size and location are applied for every operation flag; the flag keeps these two
            // changes from being reported as user moves.
            m_bApplying = true;
            this.Location = param.useDefaultLocation ? m_ledPoint : new Point(param.locationX, param.locationY);
            this.Size = new Size(param.playerWidth, param.playerHeight);
            m_bApplying = false;
            // A null list keeps the previous one.
            if (param.flashList != null)
            {
                m_listFlash = param.flashList;
            }
            if (operationFlag == 1)
            {
                // Starts at the entry with playItem's filePath; with no playItem, or no match
                // (-1), it starts at 0.
                int index = param.playItem == null ? 0 : m_listFlash.FindIndex(f => f.filePath == param.playItem.filePath);
                PlayAt(index < 0 ? 0 : index);
            }
            else if (operationFlag == 2)
            {
                timerPlay.Stop();
                m_nPlayIndex = -1;
                lblMovie.Text = string.Empty;
            }
        }

        private void PlayAt(int index)
        {
            timerPlay.Stop();
            if (m_listFlash.Count == 0)
            {
                m_nPlayIndex = -1;
                return;
            }
            // Wraps after the last file: with three files, the timer's index 3 becomes 0.
            m_nPlayIndex = index % m_listFlash.Count;
            FlashInfo info = m_listFlash[m_nPlayIndex];
            lblMovie.Text = info.fileName;
            // A playTime of 5 gives a 5000 ms interval; 0 or less leaves the timer stopped, so the
            // file stays shown.
            if (info.playTime > 0)
            {
                timerPlay.Interval = info.playTime * 1000;
                timerPlay.Start();
            }
        }

        private void PlayerForm_Changed(object sender, System.EventArgs e)
        {
            if (!m_bApplying && changing_callback != null)
            {
                changing_callback(this.Size, this.Location);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerPlay.Stop();
            FrmMutiMainInteractive.player -= PlayerControl;
            base.OnFormClosed(e);
        }
    }
}
