/*
 * Draws a blinking test pattern of single pixels and 1-pixel strips straight onto a borderless,
 * topmost form, with sizes taken from the CMicroAdvancedData passed to the constructor. There are
 * five patterns: a global dot walk, a single-line dot walk, scan-line segments, group-line
 * segments and clock-line segments. Each has a Reset method that blacks out its region, zeroes its
 * position and starts its timer, a Draw method that paints the current position solid white and
 * advances, a Rollback method that blacks out a position and steps back, and a timer tick that
 * flips the current position between white and black every 500 ms. The patterns share the cursor
 * m_ptCurDraw, the bounds m_nMaxX/m_nMaxY and one blink flag, m_bShowPoint. When the single-line
 * walk completes with a non-zero m_nScanNumMultiplier, it hands over to the scan-line pattern by
 * calling ResetScanLine. All drawing goes through CreateGraphics and the Paint handler is empty,
 * so nothing survives a repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    public partial class FrmAptitudeAssist : Form
    {
        /// <summary>
        /// Settings given to the constructor; every reset, draw, rollback and tick reads the fields
        /// it needs at the moment it runs.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvanceData { get; set; }
        /// <summary>
        /// Width of the dot walk in pixels: the cursor wraps to the next row after column m_nMaxX -
        /// 1. ResetGlobalDraw sets it from m_nLoadX, ResetSingleLine sets it from m_nDotX, and each
        /// DrawEmptryDot widens it by one.
        /// </summary>
        private int m_nMaxX = 0;
        /// <summary>
        /// Row count of the dot walk; once the cursor's Y reaches it the walk is finished and
        /// further draws return early.
        /// </summary>
        private int m_nMaxY = 0;
        /// <summary>
        /// Position of the next dot: the global and single-line ticks blink this pixel, Draw paints
        /// it white and moves on, and Rollback moves it back.
        /// </summary>
        private Point m_ptCurDraw;

        /// <summary>
        /// Only stores the settings; the bounds stay zero until ResetGlobalDraw or ResetSingleLine
        /// runs.
        /// </summary>
        public FrmAptitudeAssist(CMicroAdvancedData data)
        {
            // Creates the five 500 ms timers and wires their ticks and the Load, Paint and
            // FormClosing handlers; the ShowIcon value set there is then replaced below.
            this.InitializeComponent();
            // Mono gives a form without its icon a dialog frame, even a borderless one; this
            // window's client area has to start at the screen's origin.
            this.ShowIcon = true;
            m_cScanAdvanceData = data;
        }

        /// <summary>
        /// Blink phase shared by all five ticks: false means the next tick paints white, true means
        /// it paints black. Only ResetGlobalDraw and ResetSingleLine clear it, so the other
        /// patterns start in whatever phase the previous one left.
        /// </summary>
        private bool m_bShowPoint = false;
        /// <summary>
        /// Index of the scan-line segment where the next draw lands and that tmScanLine blinks.
        /// ResetScanLine starts it at 1, so segment 0, which would lie over the single-line area,
        /// is never drawn.
        /// </summary>
        private int m_nCurScanLineIndex = 0;
        /// <summary>
        /// Index of the next group-line segment; draws run from 0 to m_nDataGroup - 1.
        /// </summary>
        private int m_nCurGroupLineIndex = 0;
        /// <summary>
        /// Index of the next clock-line segment; draws run from 0 to m_nClockExtend.
        /// </summary>
        private int m_nCurClockLineIndex = 0;

        private void FrmAptitudeAssist_Load(object sender, EventArgs e)
        {
            // Pins the form to the top-left screen corner whenever it loads.
            this.Location = new Point(0, 0);
            this.SetStyles();
        }

        private void SetStyles()
        {
            // Drawing in this class goes through CreateGraphics outside Paint, so it bypasses the
            // double buffer; because of ResizeRedraw, every resize repaints the form and wipes the
            // pattern back to BackColor.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

            this.SetStyle(ControlStyles.Selectable, false);
            this.UpdateStyles();
        }

        private void FrmAptitudeAssist_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the single-line timer is stopped here; all five timers belong to the components
            // container and are disposed with the form.
            this.tmSingleLine.Stop();
        }

        /// <summary>
        /// //设置辅助光源大小
        /// </summary>
        public void SetSize(Size size)
        {
            // Width is doubled while height is kept, so a 128×64 request gives a 256×64 form. The
            // resize repaints the form and clears anything drawn.
            this.Size = new Size(size.Width*2, size.Height);
        }

        public void ChangeState(Object sender, EventArgs e)
        {
            // The flag travels in the sender argument and is unboxed to int, so a sender of any
            // other type throws InvalidCastException. 1 gives black and every other value gives
            // white; changing BackColor repaints the form and erases the pattern.
            int flag = (int)sender;
            if (flag == 1)
            {
                this.BackColor = Color.Black;
            }
            else
            {
                this.BackColor = Color.White;
            }
        }

        public void ChangeColorRGB(Object sender, EventArgs e)
        {
            // Uses the same sender-as-int convention as ChangeState: 0 gives black, 1 red, 2
            // green, and any other value, negatives included, gives blue.
            int flag = (int)sender;
            if (flag == 0)
            {
                this.BackColor = Color.Black;
            }
            else if (flag == 1)
            {
                this.BackColor = Color.Red;
            }
            else if (flag == 2)
            {
                this.BackColor = Color.Green;
            }
            else
            {
                this.BackColor = Color.Blue;
            }
        }

        /// <summary>
        /// 所有定时器暂停工作
        /// </summary>
        private void StopAllTimer()
        {
            // Halts the blink of every pattern; a pixel or segment under a stopped timer stays in
            // whichever phase its last tick left it.
            this.tmGlobal.Stop();
            this.tmGroupLine.Stop();
            this.tmSingleLine.Stop();
            this.tmScanLine.Stop();
            this.tmClockLine.Stop();
        }

        /// <summary>
        /// 停止扫描点的生成
        /// </summary>
        public void StopPriraVia()
        {
            // Clears the whole form to black and puts the cursor back at the origin; the segment
            // indices and the blink flag are left untouched.
            this.StopAllTimer();
            Console.WriteLine("ResetDraw");
            Graphics g;
            g = this.CreateGraphics();
            g.FillRectangle(new SolidBrush(Color.Black), 0, 0, this.Size.Width, this.Size.Height);
            g.Dispose();
            this.m_ptCurDraw = new Point(0, 0);
        }

        /// <summary>
        /// 准备全域扫描计时
        /// </summary>
        public void ResetGlobalDraw(Object sender, EventArgs e)
        {
            this.StopAllTimer();
            // The global walk takes its bounds from the load size, not the dot size.
            this.m_nMaxX = this.m_cScanAdvanceData.m_nLoadX;
            this.m_nMaxY = this.m_cScanAdvanceData.m_nLoadY;
            Graphics g;
            g = this.CreateGraphics();
            // Only the m_nLoadX × m_nLoadY area is blacked out; pixels outside it keep whatever
            // earlier patterns drew.
            g.FillRectangle(new SolidBrush(Color.Black), 0, 0, this.m_nMaxX, this.m_nMaxY);
            this.m_ptCurDraw = new Point(0, 0);
            // With the flag cleared, the first tick, 500 ms later, lights the origin pixel.
            this.m_bShowPoint = false;
            //计时器开始
            this.tmGlobal.Start();
        }

        /// <summary>
        /// //全域扫描，每次画一个单独的点，不恢复
        /// </summary>
        public void DrawGlobalDot(Object sender, EventArgs e)
        {
            Point cDrawPoint = new Point(this.m_ptCurDraw.X, this.m_ptCurDraw.Y);
            // After the last pixel the cursor sits at (0, m_nMaxY), so further calls do nothing.
            if (cDrawPoint.Y >= this.m_nMaxY)
            {
                return;
            }
            // Row-major step that wraps at column m_nMaxX - 1. With m_nMaxX 3 and m_nMaxY 2,
            // cursor (2,0) paints (2,0) and moves to (0,1); cursor (2,1) paints (2,1) and moves to
            // (0,2).
            if (cDrawPoint.X == this.m_nMaxX - 1)
            {
                this.m_ptCurDraw = new Point(0, cDrawPoint.Y + 1);
            }
            else
            {
                this.m_ptCurDraw = new Point(cDrawPoint.X + 1, cDrawPoint.Y);
            }
            Graphics g;
            g = this.CreateGraphics();
            // The pixel being left is painted solid white whatever its blink phase, so it stays
            // lit; the tick then blinks the new cursor pixel.
            g.FillRectangle(new SolidBrush(Color.White), cDrawPoint.X, cDrawPoint.Y, 1, 1);

            // In the example above, the move to (0,2) reaches m_nMaxY, so the timer stops and
            // nothing outside the area blinks.
            if (this.m_ptCurDraw.Y >= this.m_nMaxY)
            {
                this.tmGlobal.Stop();
            }
        }

        /// <summary>
        /// 就是回退一步
        /// </summary>
        public void RollbackGlobalPoint(Object sender, EventArgs e)
        {
            Console.WriteLine("RollbackPoint");
            Point cDrawPoint = new Point(this.m_ptCurDraw.X, this.m_ptCurDraw.Y);
            //如果当前点已经在最后一个点
            if (cDrawPoint.X == this.m_nMaxX || cDrawPoint.Y == this.m_nMaxY)
            {
                // A finished walk stopped tmGlobal with the cursor at (0, m_nMaxY); stepping back
                // from there restarts the blink.
                this.tmGlobal.Start();
            }
            //如果刚开始
            if (cDrawPoint.X == 0 && cDrawPoint.Y == 0)
            {
                // At the origin there is nothing to undo.
                return;
            }
            // Stepping back from column 0 goes to the end of the previous row: with m_nMaxX 3,
            // cursor (0,2) becomes (2,1).
            if (cDrawPoint.X == 0)
            {
                this.m_ptCurDraw = new Point(this.m_nMaxX - 1, cDrawPoint.Y - 1);
            }
            else
            {
                this.m_ptCurDraw = new Point(cDrawPoint.X - 1, cDrawPoint.Y);
            }
            Graphics g;
            g = this.CreateGraphics();
            // The pixel blacked out is the old cursor position, which was only blinking; the pixel
            // under the new cursor, painted white by DrawGlobalDot, now blinks instead.
            g.FillRectangle(new SolidBrush(Color.Black), cDrawPoint.X, cDrawPoint.Y, 1, 1);
            g.Dispose();
        }

        /// <summary>
        /// 定时器，全域扫描每次递增
        /// </summary>
        private void tmGlobal_Tick(object sender, EventArgs e)
        {
            int nDrawX = this.m_ptCurDraw.X;
            int nDrawY = this.m_ptCurDraw.Y;
            Graphics g;
            g = this.CreateGraphics();
            // Each tick flips the cursor pixel, so a full on-off cycle takes two 500 ms ticks.
            if (!this.m_bShowPoint)
            {
                g.FillRectangle(new SolidBrush(Color.White), nDrawX, nDrawY, 1, 1);
                this.m_bShowPoint = !this.m_bShowPoint;
            }
            else
            {
                g.FillRectangle(new SolidBrush(Color.Black), nDrawX, nDrawY, 1, 1);
                this.m_bShowPoint = !this.m_bShowPoint;
            }
            g.Dispose();
        }

        /// <summary>
        /// 准备单线扫描计时
        /// </summary>
        public void ResetSingleLine(Object sender, EventArgs e)
        {
            this.StopAllTimer();
            // Bounds are taken from the dot size only for directions 0 and 1; any other direction
            // keeps the previous bounds, and later neither draws nor blinks.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0 || this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                this.m_nMaxX = this.m_cScanAdvanceData.m_nDotX;
                this.m_nMaxY = this.m_cScanAdvanceData.m_nDotY;
            }
            Graphics g;
            g = this.CreateGraphics();
            // Clears the whole form, including any scan, group or clock segments drawn before.
            g.FillRectangle(new SolidBrush(Color.Black), 0, 0, this.Size.Width, this.Size.Height);
            this.m_ptCurDraw = new Point(0, 0);
            this.m_bShowPoint = false;
            // Reset to 0 here; ResetScanLine sets it to 1 when the scan-line pattern begins.
            this.m_nCurScanLineIndex = 0;
            //计时器开始
            this.tmSingleLine.Start();
        }

        /// <summary>
        /// 画出一个空白框
        /// </summary>
        public void DrawEmptryDot(Object sender, EventArgs e)
        {
            // Widens the row by one before the ordinary step, so the cursor moves one column
            // further right before wrapping. With m_nMaxX 4 and the cursor at (3,0), the step
            // paints (3,0) and moves to (4,0) instead of wrapping to (0,1). Each call widens the
            // row again until ResetSingleLine or ResetGlobalDraw sets it back.
            this.m_nMaxX += 1;
            this.DrawSingleDot(sender, e);
        }

        /// <summary>
        /// //单线扫描，每次画一个单独的点，不恢复
        /// </summary>
        public void DrawSingleDot(Object sender, EventArgs e)
        {
            Point cDrawPoint = new Point(this.m_ptCurDraw.X, this.m_ptCurDraw.Y);
            if (cDrawPoint.Y >= this.m_nMaxY)
            {
                return;
            }
            // Both directions walk the same row-major grid and differ only in the completion test:
            // direction 0 reads m_nDotY from the settings, and direction 1 reads the bound m_nMaxY
            // set by ResetSingleLine. Other directions return without moving the cursor.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                if (cDrawPoint.X == this.m_nMaxX - 1)
                {
                    this.m_ptCurDraw = new Point(0, cDrawPoint.Y + 1);
                }
                else
                {
                    this.m_ptCurDraw = new Point(cDrawPoint.X + 1, cDrawPoint.Y);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), cDrawPoint.X, cDrawPoint.Y, 1, 1);

                // When the last row is done the single-line blink stops; with a non-zero
                // m_nScanNumMultiplier the scan-line pattern starts at once, without a separate
                // reset call.
                if (this.m_ptCurDraw.Y >= this.m_cScanAdvanceData.m_nDotY)
                {
                    this.tmSingleLine.Stop();
                    if (this.m_cScanAdvanceData.m_nScanNumMultiplier != 0)
                    {
                        this.ResetScanLine();
                    }
                }
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                if (cDrawPoint.X == this.m_nMaxX - 1)
                {
                    this.m_ptCurDraw = new Point(0, cDrawPoint.Y + 1);
                }
                else
                {
                    this.m_ptCurDraw = new Point(cDrawPoint.X + 1, cDrawPoint.Y);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), cDrawPoint.X, cDrawPoint.Y, 1, 1);

                if (this.m_ptCurDraw.Y >= this.m_nMaxY)
                {
                    this.tmSingleLine.Stop();
                    if (this.m_cScanAdvanceData.m_nScanNumMultiplier != 0)
                    {
                        this.ResetScanLine();
                    }
                }
            }
        }

        /// <summary>
        /// 就是回退一步
        /// </summary>
        public void RollbackSingleLine(Object sender, EventArgs e)
        {
            Console.WriteLine("RollbackPoint");
            Point cDrawPoint = new Point(this.m_ptCurDraw.X, this.m_ptCurDraw.Y);
            ////如果刚开始
            if (cDrawPoint.X == 0 && cDrawPoint.Y == 0)
            {
                // At the origin nothing is undone, and no pixel is blacked out.
                return;
            }
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                // Same backward step as RollbackGlobalPoint.
                if (cDrawPoint.X == 0)
                {
                    this.m_ptCurDraw = new Point(this.m_nMaxX - 1, cDrawPoint.Y - 1);
                }
                else
                {
                    this.m_ptCurDraw = new Point(cDrawPoint.X - 1, cDrawPoint.Y);
                }

                //如果是从单线扫描回退第1个点
                if (cDrawPoint.Y == this.m_cScanAdvanceData.m_nDotY)
                {
                    // An old cursor on row m_nDotY means the walk had finished and may have handed
                    // over to the scan-line pattern. That blink is stopped, the first scan segment
                    // (x 0 from y m_nDotY, m_nDotY tall, so y 4..7 for m_nDotY 4) is blacked out,
                    // and the single-line blink resumes.
                    this.tmScanLine.Stop();
                    int nScanNumX = this.m_cScanAdvanceData.m_nDotY;
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), 0, cDrawPoint.Y, 1, nScanNumX);
                    g.Dispose();
                    this.tmSingleLine.Start();
                }
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                if (cDrawPoint.X == 0)
                {
                    this.m_ptCurDraw = new Point(this.m_nMaxX - 1, cDrawPoint.Y - 1);
                }
                else
                {
                    this.m_ptCurDraw = new Point(cDrawPoint.X - 1, cDrawPoint.Y);
                }

                //如果是从单线扫描回退第1个点
                if (cDrawPoint.Y == this.m_nMaxY)
                {
                    // Direction 1 counterpart: the first scan segment lies on row 0 from x m_nDotX
                    // and is m_nDotX wide, so with m_nDotX 8 this clears x 8..15.
                    this.tmScanLine.Stop();
                    int nDrawNum = this.m_cScanAdvanceData.m_nDotX;
                    int nDrawStart = nDrawNum;
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), nDrawStart, 0, nDrawNum, 1);
                    g.Dispose();
                    this.tmSingleLine.Start();
                }
            }
            Graphics gg;
            gg = this.CreateGraphics();
            // Finally the old cursor pixel, which was blinking, is blacked out; this also runs
            // after the hand-back above.
            gg.FillRectangle(new SolidBrush(Color.Black), cDrawPoint.X, cDrawPoint.Y, 1, 1);
            gg.Dispose();
        }

        /// <summary>
        /// 定时器，单线扫描每次递增
        /// </summary>
        private void tmSingleLine_Tick(object sender, EventArgs e)
        {
            int nDrawX = this.m_ptCurDraw.X;
            int nDrawY = this.m_ptCurDraw.Y;
            Graphics g;
            g = this.CreateGraphics();
            // Only directions 0 and 1 blink; for other values the Graphics is still created and
            // disposed.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0 || this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                if (!this.m_bShowPoint)
                {
                    g.FillRectangle(new SolidBrush(Color.White), nDrawX, nDrawY, 1, 1);
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
                else
                {
                    g.FillRectangle(new SolidBrush(Color.Black), nDrawX, nDrawY, 1, 1);
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// 准备扫描线计时
        /// </summary>
        public void ResetScanLine()
        {
            // Unlike the other resets, this one stops no timers and leaves the blink flag alone;
            // DrawSingleDot calls it right after stopping tmSingleLine.
            this.m_nCurScanLineIndex = 1;

            // Direction 0 clears a 1-pixel column at x 0 from y m_nDotY, (m_nScanNumMultiplier +
            // 1) × m_nDotY × m_nDataGroup tall. With multiplier 2, m_nDotY 4 and m_nDataGroup 3,
            // that is 36 pixels, y 4..39.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                //画出扫描线的框
                int nDrawScanLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, this.m_cScanAdvanceData.m_nDotY, 1, nDrawScanLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                //画出扫描线的框
                int nDrawScanLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotX;
                // Direction 1 clears a 1-pixel row at y 0 from x m_nDotX, (multiplier + 1) ×
                // m_nDotX wide. With m_nDotX 8 and multiplier 2, that is x 8..31.
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), this.m_cScanAdvanceData.m_nDotX, 0, nDrawScanLineHeight, 1);
                g.Dispose();
            }
            //计时器开始
            this.tmScanLine.Start();
        }

        /// <summary>
        /// //画出下一个扫描线
        /// </summary>
        public void DrawScanLine(Object sender, EventArgs e)
        {
            // Paints the segment at the current index white and moves the blink to the next
            // segment. Segment n starts at y n×m_nDotY in column 0 for direction 0, or at x
            // n×m_nDotX on row 0 for direction 1.
            int nCurScanLineIndex = this.m_nCurScanLineIndex;
            this.m_nCurScanLineIndex++;
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotY;
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), 0, nCurScanLineIndex * nDrawScanLineHeight, 1, nDrawScanLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotX;
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), nCurScanLineIndex * nDrawScanLineHeight, 0, nDrawScanLineHeight, 1);
                g.Dispose();
            }

            // Segments 1 to m_nScanNumMultiplier are drawn: with multiplier 2 the index goes
            // 1→2→3, and the timer stops at 3, so segment 3 is never lit.
            if (this.m_nCurScanLineIndex > this.m_cScanAdvanceData.m_nScanNumMultiplier)
            {
                tmScanLine.Stop();
            }
        }

        /// <summary>
        /// //回退一个扫描线
        /// </summary>
        public void RollbackScanLine(Object sender, EventArgs e)
        {
            // The segment blacked out is the one at the old index, which was only blinking; the
            // segment at the new index, drawn white earlier, becomes the blinking one.
            int nCurScanLineIndex = this.m_nCurScanLineIndex;
            this.m_nCurScanLineIndex--;

            // Landing on m_nScanNumMultiplier means the pattern had finished and its timer had
            // stopped: with multiplier 2, rolling back from 3 to 2 restarts the blink on segment
            // 2.
            if (this.m_nCurScanLineIndex == this.m_cScanAdvanceData.m_nScanNumMultiplier)
            {
                this.tmScanLine.Start();
            }

            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotY;
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, nCurScanLineIndex * nDrawScanLineHeight, 1, nDrawScanLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotX;
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), nCurScanLineIndex * nDrawScanLineHeight, 0, nDrawScanLineHeight, 1);
                g.Dispose();
            }
        }

        /// <summary>
        /// 定时器，扫描线
        /// </summary>
        private void tmScanLine_Tick(object sender, EventArgs e)
        {
            // Blinks the segment at the current index in the same place where DrawScanLine would
            // paint it.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotY;

                if (!this.m_bShowPoint)
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.White), 0, this.m_nCurScanLineIndex * nDrawScanLineHeight, 1, nDrawScanLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
                else
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), 0, this.m_nCurScanLineIndex * nDrawScanLineHeight, 1, nDrawScanLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotX;

                if (!this.m_bShowPoint)
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.White), this.m_nCurScanLineIndex * nDrawScanLineHeight, 0, nDrawScanLineHeight, 1);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
                else
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), this.m_nCurScanLineIndex * nDrawScanLineHeight, 0, nDrawScanLineHeight, 1);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
            }
        }

        /// <summary>
        /// 准备组线计时
        /// </summary>
        public void ResetGroupLine(Object sender, EventArgs e)
        {
            // The timer starts before the clearing and without StopAllTimer, so a blink from
            // another pattern that is still running continues alongside this one.
            this.m_nCurGroupLineIndex = 0;
            this.tmGroupLine.Start();

            // Both directions clear a 1-pixel column at x 0 from the top. Direction 0 makes it
            // (m_nScanNumMultiplier + 1) × m_nDotY × m_nDataGroup tall, times (m_nClockExtend + 1)
            // when m_bClockExtendEn is set and m_nClockSkew is 0: multiplier 1, m_nDotY 4 and
            // m_nDataGroup 3 give 24, or 72 with m_nClockExtend 2. Direction 1 drops the
            // multiplier and is scaled the same way.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                //画出组线的框
                int nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, 0, 1, nDrawGroupLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                //画出组线的框
                int nDrawScanLineHeight = this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    //如果时钟线有效且为曝光延时,则增加总线长
                    nDrawScanLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, 0, 1, nDrawScanLineHeight);
                g.Dispose();
            }
        }

        /// <summary>
        /// //画出下一个组线
        /// </summary>
        public void DrawGroupLine(Object sender, EventArgs e)
        {
            // Each segment is one m_nDataGroup-th of the column that ResetGroupLine cleared, so
            // the full set fills it exactly. In that example, direction 0 segments are 8 pixels
            // tall (24 with the extension) at y 0, 8 and 16. Direction 1 segments are m_nDotY
            // tall, scaled the same way, and also run down column x 0.
            int nCurGroupLineIndex = this.m_nCurGroupLineIndex;
            this.m_nCurGroupLineIndex++;
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), 0, nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawGroupLineHeight = this.m_cScanAdvanceData.m_nDotY;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), 0, nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
            }

            // With m_nDataGroup 3 the index goes 0→1→2→3, and the timer stops at 3, so segments 0
            // to 2 are lit.
            if (this.m_nCurGroupLineIndex >= this.m_cScanAdvanceData.m_nDataGroup)
            {
                tmGroupLine.Stop();
            }
        }

        /// <summary>
        /// //回退一个组线
        /// </summary>
        public void RollbackGroupLine(Object sender, EventArgs e)
        {
            int nCurGroupLineIndex = this.m_nCurGroupLineIndex;
            // Nothing to undo before the first draw.
            if (nCurGroupLineIndex == 0)
            {
                return;
            }
            this.m_nCurGroupLineIndex--;

            // An index of m_nDataGroup - 1 after the decrement means the pattern had finished, so
            // the blink restarts; the segment blacked out below is the one at the old index.
            if (this.m_nCurGroupLineIndex == this.m_cScanAdvanceData.m_nDataGroup - 1)
            {
                this.tmGroupLine.Start();
            }

            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawGroupLineHeight = this.m_cScanAdvanceData.m_nDotY;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
            }
        }

        /// <summary>
        /// 定时器，组线
        /// </summary>
        private void tmGroupLine_Tick(object sender, EventArgs e)
        {
            // Segment heights here match DrawGroupLine and RollbackGroupLine; if one formula
            // changes, all three must change or the blink will miss the drawn segments.
            if (this.m_cScanAdvanceData.m_nScanDirection == 0)
            {
                int nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
                //如果时钟线有效且非曝光延时,则增加总线长
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }

                if (!this.m_bShowPoint)
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.White), 0, this.m_nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
                else
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), 0, this.m_nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
            }
            else if (this.m_cScanAdvanceData.m_nScanDirection == 1)
            {
                int nDrawGroupLineHeight = this.m_cScanAdvanceData.m_nDotY;
                //如果时钟线有效且非曝光延时,则增加总线长
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
                }

                if (!this.m_bShowPoint)
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.White), 0, this.m_nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
                else
                {
                    Graphics g;
                    g = this.CreateGraphics();
                    g.FillRectangle(new SolidBrush(Color.Black), 0, this.m_nCurGroupLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                    g.Dispose();
                    this.m_bShowPoint = !this.m_bShowPoint;
                }
            }
        }
        /// <summary>
        /// Nothing is redrawn here, so every pattern exists only on screen until the next repaint
        /// clears it to BackColor.
        /// </summary>
        private void FrmAptitudeAssist_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// 准备时钟计时
        /// </summary>
        public void ResetClockLine(Object sender, EventArgs e)
        {
            // Stops every other blink first. The column cleared below is the clock segment height
            // times (m_nClockExtend + 1), whether or not m_bClockExtendEn is set.
            this.StopAllTimer();
            Console.WriteLine("ResetClockLine");
            this.m_nCurClockLineIndex = 0;

            //画出时钟线的框
            int nDrawGroupLineHeight = 0;
            // Type 0 uses (multiplier + 1) × m_nDotY, and any other type also multiplies by
            // m_nDataGroup. With multiplier 1, m_nDotY 4, m_nDataGroup 3 and m_nClockExtend 2,
            // type 0 clears 8 × 3 = 24 pixels and other types clear 24 × 3 = 72.
            if (this.m_cScanAdvanceData.m_nPriraViaType == 0)
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
            }
            else
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
            }
            nDrawGroupLineHeight *= (this.m_cScanAdvanceData.m_nClockExtend + 1);
            Graphics g;
            g = this.CreateGraphics();
            g.FillRectangle(new SolidBrush(Color.Black), 0, 0, 1, nDrawGroupLineHeight);
            g.Dispose();
            //计时器开始
            this.tmClockLine.Start();
        }

        /// <summary>
        /// //画出下一个时钟
        /// </summary>
        public void DrawClockLine(Object sender, EventArgs e)
        {
            Console.WriteLine("DrawClockLine");
            // Segment height depends on m_nPriraViaType. The same formula is repeated in
            // RollbackClockLine and tmClockLine_Tick and must stay the same in all three.
            int nCurClockLineIndex = this.m_nCurClockLineIndex;
            this.m_nCurClockLineIndex++;
            int nDrawGroupLineHeight = 0;
            // For a non-zero type with the extension on and skew 0, the product is divided back by
            // m_nDataGroup, giving type 0 heights. The division is exact because m_nDataGroup is a
            // factor, but an m_nDataGroup of 0 throws DivideByZeroException. In the example: type
            // 0 gives 8-pixel segments filling 24; other types give 24-pixel segments filling 72,
            // or 8-pixel ones covering y 0..23 when extended.
            if (this.m_cScanAdvanceData.m_nPriraViaType == 0)
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
            }
            else
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight /= this.m_cScanAdvanceData.m_nDataGroup;
                }
            }
            Graphics g;
            g = this.CreateGraphics();
            g.FillRectangle(new SolidBrush(Color.White), 0, nCurClockLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
            g.Dispose();

            // m_nClockExtend + 1 segments are lit: with m_nClockExtend 2 the indices are 0, 1 and
            // 2, and the timer stops when the index reaches 3.
            if (this.m_nCurClockLineIndex >= this.m_cScanAdvanceData.m_nClockExtend + 1)
            {
                tmClockLine.Stop();
            }
        }

        /// <summary>
        /// //回退一个时钟
        /// </summary>
        public void RollbackClockLine(Object sender, EventArgs e)
        {
            Console.WriteLine("RollbackClockLine");
            // As with the scan lines, the segment at the old index, which was only blinking, is
            // blacked out, and the segment at the new index, drawn earlier, takes over the blink.
            int nCurClockLineIndex = this.m_nCurClockLineIndex;
            this.m_nCurClockLineIndex--;
            int nDrawGroupLineHeight = 0;
            if (this.m_cScanAdvanceData.m_nPriraViaType == 0)
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
            }
            else
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight /= this.m_cScanAdvanceData.m_nDataGroup;
                }
            }
            Graphics g;
            g = this.CreateGraphics();
            g.FillRectangle(new SolidBrush(Color.Black), 0, nCurClockLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
            g.Dispose();

            // Landing on m_nClockExtend means the pattern had finished at index m_nClockExtend +
            // 1, so the stopped blink restarts.
            if (this.m_nCurClockLineIndex == this.m_cScanAdvanceData.m_nClockExtend)
            {
                this.tmClockLine.Start();
            }
        }

        /// <summary>
        /// 定时器，时钟
        /// </summary>
        private void tmClockLine_Tick(object sender, EventArgs e)
        {
            // Recomputes the segment height with the same formula as DrawClockLine, so the blink
            // lands on the segment the next draw will fill.
            int nDrawGroupLineHeight = 0;
            if (this.m_cScanAdvanceData.m_nPriraViaType == 0)
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY;
            }
            else
            {
                nDrawGroupLineHeight = (this.m_cScanAdvanceData.m_nScanNumMultiplier + 1) * this.m_cScanAdvanceData.m_nDotY * this.m_cScanAdvanceData.m_nDataGroup;
                if (this.m_cScanAdvanceData.m_bClockExtendEn && this.m_cScanAdvanceData.m_nClockSkew == 0)
                {
                    nDrawGroupLineHeight /= this.m_cScanAdvanceData.m_nDataGroup;
                }
            }

            if (!this.m_bShowPoint)
            {
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.White), 0, this.m_nCurClockLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
                this.m_bShowPoint = !this.m_bShowPoint;
            }
            else
            {
                Graphics g;
                g = this.CreateGraphics();
                g.FillRectangle(new SolidBrush(Color.Black), 0, this.m_nCurClockLineIndex * nDrawGroupLineHeight, 1, nDrawGroupLineHeight);
                g.Dispose();
                this.m_bShowPoint = !this.m_bShowPoint;
            }
        }
    }
}
