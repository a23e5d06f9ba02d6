/*
 * Configures a black, double-buffered form that stays out of the taskbar and repaints its whole
 * surface on resize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 测试画面的显示窗口：无边框，置顶，位置和大小由 FrmTestTool 设置（对准屏幕的采集区域），
    /// 画面由 CDraw 在 Paint 中绘制，Esc 隐藏。
    /// </summary>
    public class FrmMain : Form
    {
        public FrmMain()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = Color.Black;
            this.DoubleBuffered = true;
            // Without ResizeRedraw, only newly exposed strips would repaint after a resize,
            // leaving stale lines elsewhere.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }
    }
}
