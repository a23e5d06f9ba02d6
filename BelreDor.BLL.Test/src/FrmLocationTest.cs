/*
 * Shows a borderless, topmost black window over the whole virtual screen, draws a yellow crosshair
 * at the mouse and prints the mouse's screen coordinates beside it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 位置测试：铺满整个桌面，随鼠标画出十字线并显示鼠标的屏幕坐标，
    /// 用来找出屏幕采集区域的起点和大小；Esc 或双击关闭。
    /// </summary>
    public class FrmLocationTest : Form
    {
        public FrmLocationTest()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = SystemInformation.VirtualScreen;
            this.TopMost = true;
            this.BackColor = Color.Black;
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            // Every mouse move repaints the whole form, so the crosshair follows the pointer.
            this.MouseMove += (s, e) => this.Invalidate();
            this.DoubleClick += (s, e) => this.Close();
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) this.Close(); };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Lines are drawn in client coordinates while the label shows screen coordinates; they
            // differ when the virtual screen starts left of or above the primary monitor.
            Point p = this.PointToClient(Control.MousePosition);
            Point screen = Control.MousePosition;
            e.Graphics.DrawLine(Pens.Yellow, 0, p.Y, this.ClientSize.Width, p.Y);
            e.Graphics.DrawLine(Pens.Yellow, p.X, 0, p.X, this.ClientSize.Height);
            e.Graphics.DrawString(string.Format("X:{0} Y:{1}", screen.X, screen.Y), this.Font, Brushes.Yellow, p.X + 4, p.Y + 4);
        }
    }
}
