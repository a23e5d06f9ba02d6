/*
 * Draws a stepwise test pattern straight onto this borderless, topmost form with CreateGraphics,
 * in three modes: a dot-by-dot fill over the load size, a single-line walk over the dot size whose
 * direction comes from m_nDataDirection, and group segments of m_nDotX or m_nDotY pixels each.
 * Each mode has a Reset method that stops every timer, blanks an area, moves the cursor to the
 * start and starts its own blink timer. A Draw method then paints the cursor cell white and
 * advances, and a Rollback method steps back and blackens. Call the Reset method before the Draw
 * or Rollback methods of that mode, because it sets the bounds they read. All modes share
 * m_ptCurDraw and m_bShowPoint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.VCS
{
    public partial class FrmVcsAptitudeAssist : Form
    {
        /// <summary>
        /// Bounds of the current mode's walk: ResetGlobalDraw sets them from the load size,
        /// ResetSingleLine from the dot size, and DrawEmptryDot raises m_nMaxX. Group mode does not
        /// read them.
        /// </summary>
        int m_nMaxX;
        int m_nMaxY;
        /// <summary>
        /// Cursor: the next cell to draw. Draw methods paint the cell found here and then advance
        /// it, and the tick handlers blink it.
        /// </summary>
        Point m_ptCurDraw;
        /// <summary>
        /// Blink phase shared by all three tick handlers. ResetGlobalDraw and ResetSingleLine clear
        /// it so the first tick paints white; ResetGroupLine leaves it unchanged.
        /// </summary>
        bool m_bShowPoint;
        /// <summary>
        /// Count of group segments already drawn, which is also the index of the segment the group
        /// timer blinks.
        /// </summary>
        int m_nCurGroupLineIndex;
        /// <summary>
        /// Source of the sizes, direction and group count, read again on every reset, draw and
        /// rollback.
        /// </summary>
        CVcsAdvancedData m_cScanAdvanceData { get; set; }
        public FrmVcsAptitudeAssist(CVcsAdvancedData data)
        {
            // Creates the three timers, which every other method here uses.
            InitializeComponent();

            m_cScanAdvanceData = data;
        }

        private void FrmVcsAptitudeAssist_Load(object sender, EventArgs e)
        {
            // For a top-level form this is screen coordinates, so the pattern starts at the
            // screen's top-left corner.
            Location = new Point(0, 0);

            SetStyles();
        }
        private void SetStyles()
        {
            // The form paints itself and skips background erasing, with double buffering.
            this.SetStyle(ControlStyles.UserPaint
                      | ControlStyles.ResizeRedraw
                      | ControlStyles.SupportsTransparentBackColor
                      | ControlStyles.AllPaintingInWmPaint
                      | ControlStyles.OptimizedDoubleBuffer, true);
            // Marks the control as unable to take focus.
            this.SetStyle(ControlStyles.Selectable, false);
            this.UpdateStyles();
        }

        private void FrmVcsAptitudeAssist_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmSingleLine.Stop();
        }

        public void SetSize(Size size)
        {
            // The width is doubled and the height kept; for example, 192×64 becomes 384×64.
            Size = new System.Drawing.Size(size.Width * 2, size.Height);
        }

        public void ChangeState(object sender, EventArgs e)
        {
            // sender carries the state as a boxed int rather than the event source; a sender of
            // any other type makes this cast throw.
            int nState = (int)sender;
            //黑,白
            if (nState == (int)emNormalChangeState.BlackState)
            {
                BackColor = Color.Black;
            }
            else
            {
                // Any value other than BlackState gives white.
                BackColor = Color.White;
            }
        }

        public void ChangeColorRGB(object sender, EventArgs e)
        {
            int nState = (int)sender;
            if (nState == (int)emNormalChangeColor.BlackColor)
            {
                BackColor = Color.Black;
            }
            else if ((nState == (int)emNormalChangeColor.RedColor))
            {
                BackColor = Color.Red;
            }
            else if ((nState == (int)emNormalChangeColor.GreenColor))
            {
                BackColor = Color.Green;
            }
            else
            {
                // Any value not matched above falls through to blue.
                BackColor = Color.Blue;
            }
        }

        /// <summary>
        /// Called by every reset and by StopPriraVia, so that only one mode's timer runs at a time.
        /// </summary>
        private void StopAllTimer()
        {
            tmGlobal.Stop();
            tmGroupLine.Stop();
            tmSingleLine.Stop();
        }

        public void StopPriraVia()
        {
            StopAllTimer();

            Console.WriteLine("ResetDraw");
            Graphics fore = CreateGraphics();
            // Blanks the whole form rather than the mode's bounds, and returns the cursor to the
            // origin; m_bShowPoint is not touched.
            fore.FillRectangle(
              new SolidBrush(Color.Black),
              0,
              0,
              Size.Width,
              Size.Height);
            fore.Dispose();

            m_ptCurDraw = new Point(0, 0);
        }

        public void ResetGlobalDraw(object sender, EventArgs e)
        {
            StopAllTimer();
            m_nMaxX = m_cScanAdvanceData.m_nLoadX;
            m_nMaxY = m_cScanAdvanceData.m_nLoadY;

            Graphics fore = CreateGraphics();
            // Only the m_nMaxX×m_nMaxY area is blanked, not the whole form.
            fore.FillRectangle(
              new SolidBrush(Color.Black),
              0,
              0,
              m_nMaxX,
              m_nMaxY);
            m_ptCurDraw = new Point(0, 0);
            m_bShowPoint = false;
            // Begins blinking the origin cell; DrawGlobalDot advances from there.
            tmGlobal.Start();
        }

        public void DrawGlobalDot(object sender, EventArgs e)
        {
            Point curPos = new Point(m_ptCurDraw.X, m_ptCurDraw.Y);

            // Once the cursor has gone past the last row, nothing more is drawn.
            if (curPos.Y >= m_nMaxY)
            {
                return;
            }

            // Row-major step: with m_nMaxX = 4, (3,0) goes to (0,1). From the last cell the cursor
            // moves to (0,m_nMaxY), which ends the walk below.
            if (curPos.X == m_nMaxX - 1)
            {
                m_ptCurDraw = new Point(0, curPos.Y + 1);
            }
            else
            {
                m_ptCurDraw = new Point(curPos.X + 1, curPos.Y);
            }
            Graphics fore = CreateGraphics();
            // The cell just left is painted white, whatever phase the blink left it in.
            fore.FillRectangle(
                    new SolidBrush(Color.White),
                    curPos.X,
                    curPos.Y,
                    1,
                    1);

            // No cells remain, so the blink stops with the cursor one row past the end.
            if (m_ptCurDraw.Y >= m_nMaxY)
            {
                tmGlobal.Stop();
            }
        }

        public void RollbackGlobalPoint(object sender, EventArgs e)
        {
            Console.WriteLine("RollbackPoint");
            Point curPos = new Point(m_ptCurDraw.X, m_ptCurDraw.Y);

            // After the last cell is drawn, the cursor sits at Y == m_nMaxY and the timer is
            // stopped, so stepping back has to restart the blink.
            if (curPos.X == m_nMaxX || curPos.Y == m_nMaxY)
            {
                // 光标回退后，需启动timer
                tmGlobal.Start();
            }

            if (curPos.X == 0 && curPos.Y == 0)
            {
                return;
            }

            // Reverse of the row-major step: (0,2) goes back to (m_nMaxX-1,1).
            if (curPos.X == 0)
            {
                m_ptCurDraw = new Point(m_nMaxX - 1, curPos.Y - 1);
            }
            else
            {
                m_ptCurDraw = new Point(curPos.X - 1, curPos.Y);
            }
            Graphics fore = CreateGraphics();
            // Blackens the cell being left, where the blink was. The previous white cell becomes
            // the cursor, and from now on the tick toggles it.
            fore.FillRectangle(
                new SolidBrush(Color.Black),
                curPos.X,
                curPos.Y,
                1,
                1);
            fore.Dispose();
        }

        private void tmGlobal_Tick(object sender, EventArgs e)
        {
            // Every tick, which is 500 ms per the designer, flips the cursor cell between white
            // and black.
            int x = m_ptCurDraw.X;
            int y = m_ptCurDraw.Y;

            Graphics fore = CreateGraphics();
            if (!m_bShowPoint)
            {
                fore.FillRectangle(
                        new SolidBrush(Color.White),
                        x,
                        y,
                        1,
                        1);

                m_bShowPoint = true;
            }
            else
            {
                fore.FillRectangle(
                       new SolidBrush(Color.Black),
                       x,
                       y,
                       1,
                       1);

                m_bShowPoint = false;
            }
            fore.Dispose();
        }

        public void ResetSingleLine(object sender, EventArgs e)
        {
            StopAllTimer();
            // Single-line bounds come from the dot size instead of the load size.
            m_nMaxX = m_cScanAdvanceData.m_nDotX;
            m_nMaxY = m_cScanAdvanceData.m_nDotY;

            Graphics fore = CreateGraphics();
            // Unlike ResetGlobalDraw, this blanks the whole form.
            fore.FillRectangle(
              new SolidBrush(Color.Black),
              0,
              0,
              Size.Width,
              Size.Height);
            m_ptCurDraw = new Point(0, 0);
            m_bShowPoint = false;
            tmSingleLine.Start();
        }

        /**
        * 重置单线测试时，要画的线的数量
        */
        public void DrawEmptryDot(object sender, EventArgs e)
        {
            // 增加空过的线的数量
            m_nMaxX++;

            // The raised m_nMaxX is read only by the vertical branches of DrawSingleDot and
            // RollbackSingleLine. In vertical mode each call lengthens every later row by one
            // cell. In horizontal mode this draws exactly like DrawSingleDot.
            DrawSingleDot(sender, e);
        }

        /*
         * 绘制线
         */
        public void DrawSingleDot(object sender, EventArgs e)
        {
            Point curPos = new Point(m_ptCurDraw.X, m_ptCurDraw.Y);

            // The end test depends on direction. Vertical walks along rows and ends when Y reaches
            // m_nDotY. Horizontal walks down columns and ends when X reaches m_nDotX.
            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection ? curPos.Y >= m_cScanAdvanceData.m_nDotY : curPos.X >= m_cScanAdvanceData.m_nDotX)
            {
                return;
            }

            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                // 垂直排列
                if (curPos.X == m_nMaxX - 1)
                {
                    // Row length is m_nMaxX, which DrawEmptryDot may have raised above m_nDotX.
                    m_ptCurDraw = new Point(0, curPos.Y + 1);
                }
                else
                {
                    m_ptCurDraw = new Point(curPos.X + 1, curPos.Y);
                }
                Graphics fore = CreateGraphics();
                fore.FillRectangle(
                        new SolidBrush(Color.White),
                        curPos.X,
                        curPos.Y,
                        1,
                        1);

                if (m_ptCurDraw.Y >= m_cScanAdvanceData.m_nDotY)
                {
                    tmSingleLine.Stop();
                }
            }
            else
            {
                // 水平模式

                if (curPos.Y == m_nMaxY - 1)
                {
                    // Column-major step: with m_nMaxY = 3, (0,2) goes to (1,0).
                    m_ptCurDraw = new Point(curPos.X + 1, 0);
                }
                else
                {
                    m_ptCurDraw = new Point(curPos.X, curPos.Y + 1);
                }
                Graphics fore = CreateGraphics();
                fore.FillRectangle(
                        new SolidBrush(Color.White),
                        curPos.X,
                        curPos.Y,
                        1,
                        1);

                // The walk has passed the last column, so blinking stops with the cursor at X ==
                // m_nDotX.
                if (m_ptCurDraw.X >= m_cScanAdvanceData.m_nDotX)
                {
                    tmSingleLine.Stop();
                }
            }

            
        }

        public void RollbackSingleLine(object sender, EventArgs e)
        {
            Console.WriteLine("RollbackPoint");
            Point curPos = new Point(m_ptCurDraw.X, m_ptCurDraw.Y);

            if (curPos.X == 0 && curPos.Y == 0)
            {
                return;
            }

            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                // 竖直形式

                if (curPos.X == 0)
                {
                    // Steps back from the start of a row to the last cell of the row above.
                    m_ptCurDraw = new Point(m_nMaxX - 1, curPos.Y - 1);
                }
                else
                {
                    m_ptCurDraw = new Point(curPos.X - 1, curPos.Y);
                }

                // The cursor is one row past the end, so the walk has finished and the timer was
                // stopped. The strip starts at X 0 on that row with width m_nDotY × m_nMaxX; for
                // example, 4 × 8 gives 32 pixels. The timer then restarts.
                if (curPos.Y == m_cScanAdvanceData.m_nDotY)
                {
                    // 刚绘制完一屏的测试内容，这时需要将最后一行的内容擦除掉
                    int whith = m_cScanAdvanceData.m_nDotY * m_nMaxX;
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                            new SolidBrush(Color.Black),
                            curPos.X,
                            curPos.Y,
                            whith,
                            1);
                    fore.Dispose();

                    // 重启开始画线
                    tmSingleLine.Start();
                }
            }
            else
            {
                // 水平模式

                if (curPos.Y == 0)
                {
                    // Steps back from the top of a column to the bottom of the column before.
                    m_ptCurDraw = new Point(curPos.X - 1, m_nMaxY - 1);
                }
                else
                {
                    m_ptCurDraw = new Point(curPos.X, curPos.Y - 1);
                }

                // Mirror of the vertical case: a 1-pixel-wide strip m_nDotX × m_nMaxY tall at
                // column m_nDotX, followed by restarting the timer.
                if (curPos.X == m_cScanAdvanceData.m_nDotX)
                {
                    // 刚绘制完一屏的测试内容，这时需要将最后一行的内容擦除掉
                    int whith = m_cScanAdvanceData.m_nDotX * m_nMaxY;
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                            new SolidBrush(Color.Black),
                            curPos.X,
                            curPos.Y,
                            1,
                            whith);
                    fore.Dispose();

                    // 重启开始画线
                    tmSingleLine.Start();
                }
            }
            
            // Both directions blacken the old cursor cell, where the blink was; the previous white
            // cell becomes the blink target.
            Graphics foreground = CreateGraphics();
            foreground.FillRectangle(
                new SolidBrush(Color.Black),
                curPos.X,
                curPos.Y,
                1,
                1);
            foreground.Dispose();
        }

        private void tmSingleLine_Tick(object sender, EventArgs e)
        {
            // 闪烁线减化版

            int x = m_ptCurDraw.X;
            int y = m_ptCurDraw.Y;

            // Same blink as tmGlobal_Tick, also every 500 ms, on the shared cursor and phase.
            Graphics fore = CreateGraphics();
            if (!m_bShowPoint)
            {
                fore.FillRectangle(
                        new SolidBrush(Color.White),
                        x,
                        y,
                        1,
                        1);

                m_bShowPoint = true;
            }
            else
            {
                fore.FillRectangle(
                       new SolidBrush(Color.Black),
                       x,
                       y,
                       1,
                       1);

                m_bShowPoint = false;
            }
            fore.Dispose();
        }

        public void ResetGroupLine(object sender, EventArgs e)
        {
            StopAllTimer();

            m_nCurGroupLineIndex = 0;
            // Starting before the clear does no harm here, because the Windows Forms timer raises
            // Tick on the UI thread only after this handler returns.
            tmGroupLine.Start();

            int whith, height;
            // Blanks the whole group area along one pixel line: column 0 m_nDotY × m_nDataGroup
            // tall, or the top row m_nDotX × m_nDataGroup wide. For example, 16 × 4 gives 64
            // pixels.
            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                // 竖直形式
                height = m_cScanAdvanceData.m_nDotY * m_cScanAdvanceData.m_nDataGroup;
                Graphics fore_1 = CreateGraphics();
                fore_1.FillRectangle(
                    new SolidBrush(Color.Black),
                    0,
                    0,
                    1,
                    height);
                fore_1.Dispose();
            }
            else
            {
                // 水平形式
                whith = m_cScanAdvanceData.m_nDotX * m_cScanAdvanceData.m_nDataGroup;
                Graphics fore_2 = CreateGraphics();
                fore_2.FillRectangle(
                    new SolidBrush(Color.Black),
                    0,
                    0,
                    whith,
                    1);
                fore_2.Dispose();
            }
        }

        public void DrawGroupLine(object sender, EventArgs e)
        {
            int nCurIndex = m_nCurGroupLineIndex;
            // 竖直移动
            m_nCurGroupLineIndex++;
            // Paints segment nCurIndex white. With dotY = 16 and index 2, that covers rows 32 to
            // 47 of column 0.
            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                int dotY = m_cScanAdvanceData.m_nDotY;
                Graphics fore = CreateGraphics();
                fore.FillRectangle(
                    new SolidBrush(Color.White),
                    0,
                    nCurIndex * dotY,
                    1,
                    dotY
                    );
                fore.Dispose();
            }
            else
            {
                //水平移动
                int dotX = m_cScanAdvanceData.m_nDotX;
                Graphics fore = CreateGraphics();
                fore.FillRectangle(
                    new SolidBrush(Color.White),
                    nCurIndex * dotX,
                    0,
                    dotX,
                    1
                    );
                fore.Dispose();
            }

            // After the last group the index equals m_nDataGroup, and blinking stops.
            if (m_nCurGroupLineIndex >= m_cScanAdvanceData.m_nDataGroup)
            {
                tmGroupLine.Stop();
            }
        }

        public void RollbackGroupLine(object sender, EventArgs e)
        {
            int nCurIndex = m_nCurGroupLineIndex;
            // At index 0 there is nothing drawn to undo.
            if (nCurIndex == 0)
            {
                return;
            }
            m_nCurGroupLineIndex--;

            // After the decrement, an index of m_nDataGroup - 1 means the walk had finished and
            // DrawGroupLine had stopped the timer, so it is restarted.
            if (m_nCurGroupLineIndex == m_cScanAdvanceData.m_nDataGroup - 1)
            {
                // 开启计时器
                tmGroupLine.Start();
            }


            int whith, height;
            // Blackens the segment at the old index, which was the blinking one. The previous
            // segment becomes the index the tick now toggles.
            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                // 竖直形式
                height = m_cScanAdvanceData.m_nDotY;
                Graphics fore_1 = CreateGraphics();
                fore_1.FillRectangle(
                    new SolidBrush(Color.Black),
                    0,
                    nCurIndex * height,
                    1,
                    height);
                fore_1.Dispose();
            }
            else
            {
                // 水平形式
                whith = m_cScanAdvanceData.m_nDotX;
                Graphics fore_2 = CreateGraphics();
                fore_2.FillRectangle(
                    new SolidBrush(Color.Black),
                    nCurIndex * whith,
                    0,
                    whith,
                    1);
                fore_2.Dispose();
            }
        }

        private void tmGroupLine_Tick(object sender, EventArgs e)
        {
            int whith;
            // Every 1000 ms, per the designer, toggles the segment at m_nCurGroupLineIndex. In
            // both branches whith holds the segment length: m_nDotY in vertical mode, m_nDotX in
            // horizontal mode.
            if (m_cScanAdvanceData.m_nDataDirection == (int)emDataDirection.VerticalDirection)
            {
                // 垂直移动
                whith = m_cScanAdvanceData.m_nDotY;
                if (!m_bShowPoint)
                {
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                        new SolidBrush(Color.White),
                        0,
                        m_nCurGroupLineIndex * whith,
                        1,
                        whith);
                    fore.Dispose();

                    m_bShowPoint = true;
                }
                else
                {
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                        new SolidBrush(Color.Black),
                        0,
                        m_nCurGroupLineIndex * whith,
                        1,
                        whith);
                    fore.Dispose();
                    m_bShowPoint = false;
                }
            }
            else
            {
                // 水平移动
                whith = m_cScanAdvanceData.m_nDotX;
                if (!m_bShowPoint)
                {
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                        new SolidBrush(Color.White),
                        m_nCurGroupLineIndex * whith,
                        0,
                        whith,
                        1);
                    fore.Dispose();

                    m_bShowPoint = true;
                }
                else
                {
                    Graphics fore = CreateGraphics();
                    fore.FillRectangle(
                        new SolidBrush(Color.Black),
                        m_nCurGroupLineIndex * whith,
                        0,
                        whith,
                        1);
                    fore.Dispose();
                    m_bShowPoint = false;
                }
            }
        }

        private void FrmAptitudeAssist_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
