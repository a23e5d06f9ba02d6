/*
 * Shows one zoomable window of a screen-layout editor as a grid of cells. It lets the user drag
 * the window inside its parent and, in manual mode, click cells to give each one the next physical
 * number and distributor slot. Local lists (UnitPoint, phy, listDisIndex, listDisPort) stay
 * parallel by position and are copied into the CWIN_Parameter arrays after each change. The
 * counters IndexOrder, m_disIndexOrder, m_disPortOrder and the m_pDisInfo port lists live in the
 * CMainPortData object passed to the constructor, so Undo and the double-click reassignment must
 * keep them in step with those arrays. Hover positions set by MouseStyle decide what the next
 * mouse-down does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor
{
    public partial class WinPicture_ChildM : UserControl
    {
        #region Private Field

        /// <summary>
        /// Kept as a constant here; the edge-hit logic below tests only MinWidth and MinHeight.
        /// </summary>
        private const int Band = 5;

        /// <summary>
        /// Controls no wider or taller than MinWidth/MinHeight skip the inner-area test in
        /// MouseStyle, so the whole surface acts as a drag handle.
        /// </summary>
        private const int MinWidth = 10;

        private const int MinHeight = 10;

        /// <summary>
        /// Only MouseSizeNone, MouseSizeBottom and MouseDrag are assigned in this class;
        /// MouseSizeBottom marks the inner area where a manual-mode click assigns a cell.
        /// </summary>
        private enum EnumMousePointPosition
        {
            MouseSizeNone,
            MouseSizeRight,
            MouseSizeLeft,
            MouseSizeBottom,
            MouseSizeTop,
            MouseSizeTopLeft,
            MouseSizeTopRight,
            MouseSizeBottomLeft,
            MouseSizeBottomRight,
            MouseDrag
        }

        /// <summary>
        /// Color of the L-shaped corner marks drawn by DrawRectangle; set together with BackColor
        /// by BackGroundColor.
        /// </summary>
        private Color Board_Color = new Color();

        /// <summary>
        /// Set by GetBool; while false, MyMouseMove returns at once, so an unselected window
        /// neither drags nor shows the distributor tooltip.
        /// </summary>
        private bool SelectedFlag;

        /// <summary>
        /// Owner callbacks: SetSelect on mouse-down, SetState on mouse-up, and SendDisPortData
        /// wired to the distributor dialog.
        /// </summary>
        private I_WindowInterface iparent;

        /// <summary>
        /// Position of this window in the owner's list; also indexes mainportdata._parameter when
        /// the distributor dialog is opened.
        /// </summary>
        private int index;

        /// <summary>
        /// Cell coordinates (column, row) of assigned cells in click order; entry i matches phy[i],
        /// listDisIndex[i] and listDisPort[i].
        /// </summary>
        private List<Point> UnitPoint;

        private List<int> phy;

        /// <summary>
        /// Shared numbering state: IndexOrder, the distributor counters and the per-distributor
        /// port lists are read and advanced here.
        /// </summary>
        private CMainPortData mainportdata;

        /// <summary>
        /// Zoom percentage; 100 means unscaled. Every pixel value is computed as unscaled *
        /// m_nPertcentage / 100 with integer division.
        /// </summary>
        private int m_nPertcentage;

        private List<int> listDisIndex;

        private List<int> listDisPort;

        private ComponentResourceManager _resources;

        /// <summary>
        /// Written by MouseStyle and MyMouseLeave, read by MyMouseDown and MyMouseMove, so a hover
        /// must come before a click can assign a cell.
        /// </summary>
        private EnumMousePointPosition m_MousePointPosition;

        /// <summary>
        /// Mouse-down point in control coordinates, used as the grab offset while dragging.
        /// </summary>
        private Point p;

        private Point p1;

        /// <summary>
        /// Length (recWidth) and thickness (recHeight) in pixels of each bar of the corner marks.
        /// </summary>
        private int recWidth = 9;

        private int recHeight = 3;

        #endregion

        #region Public Field

        /// <summary>
        /// Holds the unscaled layout (Location, Num_X/Num_Y cells of Size_X/Size_Y) and the
        /// parallel address arrays this control edits.
        /// </summary>
        public CWIN_Parameter parameter { get; set; }

        #endregion

        #region 初始化

        /// <summary>
        /// The lists are created here, before Load or any paint handler can read them.
        /// </summary>
        public WinPicture_ChildM(I_WindowInterface iparent, int index, CWIN_Parameter parameter, CMainPortData mainportdata, int nPertcentage)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            this.iparent = iparent;
            this.index = index;
            this.parameter = parameter;
            //对点位进行初始赋值
            UnitPoint = new List<Point>();
            phy = new List<int>();
            this.mainportdata = mainportdata;
            // A MainPort outside 0–3 leaves both colors unchanged.
            BackGroundColor(parameter.MainPort);

            // The zoom percentage is stored after the styles are set; no painting happens in
            // between, because painting needs Load to have run.
            this.SetStyles();
            m_nPertcentage = nPertcentage;
            listDisIndex = new List<int>();
            listDisPort = new List<int>();
        }


        /// <summary>
        /// 设置窗口样式
        /// </summary>
        private void SetStyles()
        {
            // Custom painting with double buffering; ResizeRedraw repaints the grid whenever Size
            // changes.
            SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            // Not selectable, so clicking the window does not move keyboard focus to it.
            SetStyle(ControlStyles.Selectable, false);
            UpdateStyles();
        }

        /// <summary>
        /// 根据主端口号设置窗口框体颜色和窗口背景色
        /// </summary>
        /// <param name="mainPort">主端口号</param>
        private void BackGroundColor(int mainPort)
        {
            // Each main port has its own background/mark color pair, which tells apart windows
            // driven by different ports.
            switch (mainPort)
            {
                case 0:
                    BackColor = CConstant.BackColor_1;
                    Board_Color = CConstant.BoardColor_1;
                    break;
                case 1:
                    BackColor = CConstant.BackColor_2;
                    Board_Color = CConstant.BoardColor_2;
                    break;
                case 2:
                    BackColor = CConstant.BackColor_3;
                    Board_Color = CConstant.BoardColor_3;
                    break;
                case 3:
                    BackColor = CConstant.BackColor_4;
                    Board_Color = CConstant.BoardColor_4;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        private void WinPicture_ChildM_Load(object sender, EventArgs e)
        {
            //对应当前比例的位置和大小显示窗口
            Point p = new Point(parameter.Location.X * this.m_nPertcentage / 100, parameter.Location.Y * this.m_nPertcentage / 100);
            // Example: Location (300, 200) at 50 percent gives (150, 100).
            Location = p;
            // Multiplying before dividing keeps precision: Num_X 4, Size_X 64 at 50 percent gives
            // 4*64*50/100 = 128 pixels.
            Size = new Size((parameter.Num_X * parameter.Size_X * this.m_nPertcentage / 100), (parameter.Num_Y * parameter.Size_Y * this.m_nPertcentage / 100));
            BringToFront();
        }
        #endregion
        #region 事件处理
        #region 内部私有事件处理

        /// <summary>
        /// 当鼠标按下的是上待处理
        /// </summary>
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            // While the screen connection lock is set, clicks neither select nor edit.
            if (CConstant.ScreenConnectLock)
            {
                return;
            }

            // The grab point is stored before selection so that a drag started by this press
            // measures from here.
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
            BringToFront();
            // The owner is told of the selection; it is expected to call GetBool, which sets
            // SelectedFlag for MyMouseMove.
            iparent.SetSelect(index, parameter.MainPort);

            // Only a press over the inner area in manual mode, as classified by the last
            // MouseStyle call, assigns a cell.
            if (m_MousePointPosition == EnumMousePointPosition.MouseSizeBottom)
            {
                //判断当鼠标左键按下的时候鼠标光标停留的位置
                if (e.Button == MouseButtons.Left)
                {
                    // Pixel to cell: with Size_X 32 at 50 percent the cell is 16 px wide, so e.X
                    // 40 gives column 2. A scaled cell size of at least 1 px is assumed.
                    int x = e.Location.X / (parameter.Size_X * this.m_nPertcentage / 100);
                    int y = e.Location.Y / (parameter.Size_Y * this.m_nPertcentage / 100);
                    // A cell that already has a number is ignored, so each cell is numbered at
                    // most once.
                    if (!UnitPoint.Contains(new Point(x, y)))
                    {
                        // 不存在的话加入
                        UnitPoint.Add(new Point(x, y));
                        // The shared IndexOrder becomes this cell's physical number and is then
                        // advanced for the next click in any window sharing mainportdata.
                        phy.Add(mainportdata.IndexOrder);
                        parameter.PhyAddress = phy.ToArray();
                        parameter.ViewAddress = UnitPoint.ToArray();
                        mainportdata.IndexOrder++;

                        // The distributor slot is taken after the physical number, so listDisIndex
                        // and listDisPort grow at the same position as UnitPoint and phy.
                        SetDisData();
                        //窗体内部重绘
                        Refresh();
                    }
                }
            }
        }

        private void MyMouseLeave(object sender, EventArgs e)
        {
            // Leaving resets the hover state, so a later press does not act on a stale inner-area
            // position.
            m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            Cursor = Cursors.Arrow;

            lblDisInfo.Visible = false;
        }

        /// <summary>
        /// 更改鼠标样式
        /// </summary>
        private void MouseStyle(Size size, MouseEventArgs e)
        {
            //判断当前点是否要改变大小
            bool middle = false;
            // The inner area is the control inset by 3 px on each side; a point on that 3 px
            // border stays a drag position even in manual mode.
            if (size.Width > MinWidth && size.Height > MinHeight)
            {
                Rectangle middleRect = new Rectangle(3, 3, size.Width - 6,
                    size.Height - 6);
                Point middlePoint = new Point(e.X, e.Y);
                middle = middleRect.Contains(middlePoint);
            }
            // Outside manual mode every position is a drag position.
            if (CConstant.Manual == true)
            {
                if (middle)
                {
                    m_MousePointPosition = EnumMousePointPosition.MouseSizeBottom;
                    Cursor = Cursors.Hand;
                    return;
                }
            }
            // Falls through here when not in manual mode, when the point is on the border, or when
            // the control is too small.
            m_MousePointPosition = EnumMousePointPosition.MouseDrag;
            Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (CConstant.ScreenConnectLock)
            {
                return;
            }

            // Hover classification runs only for the selected window, so only it can assign cells
            // or be dragged.
            if (!SelectedFlag)
            {
                return;
            }
            //判断鼠标光标在窗体的位置
            Control ctl = this;
            // Dragging needs the left button held and the last hover classified as MouseDrag.
            if (e.Button == MouseButtons.Left && m_MousePointPosition == EnumMousePointPosition.MouseDrag)
            {
                // During a drag only the background, coordinate text and corner marks are painted,
                // so the unscaled X/Y readout follows the window; MyMouseUp redraws grid and
                // numbers.
                DrawRect(this.CreateGraphics());
                DrawCoord(this.CreateGraphics());
                DrawRectangle(this.CreateGraphics());
                int tempX, tempY;
                // New left = current left + how far the pointer moved from the grab point: Left
                // 100, p.X 20, e.X 35 gives 115.
                tempX = ctl.Left + e.X - this.p.X;
                tempX = tempX < 0 ? 0 : tempX;
                // Clamped so the window stays fully inside its parent on the right; the top edge
                // is clamped the same way below.
                tempX = (tempX + ctl.Width) > ctl.Parent.Width ? (ctl.Parent.Width - ctl.Width) : tempX;

                tempY = ctl.Top + e.Y - this.p.Y;
                tempY = tempY < 0 ? 0 : tempY;
                tempY = (tempY + ctl.Height) > ctl.Parent.Height ? (ctl.Parent.Height - ctl.Height) : tempY;
                ctl.Left = tempX;
                ctl.Top = tempY;
            }
            else
            {
                // Without dragging, the hover is reclassified, then the cell under the pointer is
                // looked up to show its distributor tooltip.
                MouseStyle(ctl.Size, e);
                int x = e.Location.X / (this.parameter.Size_X * this.m_nPertcentage / 100);
                int y = e.Location.Y / (this.parameter.Size_Y * this.m_nPertcentage / 100);
                int i;
                for (i = 0; i < UnitPoint.Count; i++)
                {
                    if (x == UnitPoint[i].X && y == UnitPoint[i].Y)
                    {
                        break;
                    }
                }
                // The loop ran through without a match, so the cell under the pointer is
                // unassigned and no tooltip is shown.
                if (i == UnitPoint.Count)
                {
                    lblDisInfo.Visible = false;
                    return;
                }

                // The tooltip shows the distributor index and port of cell i, one-based; it reads
                // parameter.m_DisIndex/m_nDisPort at the same position as UnitPoint.
                string sInfo = string.Format("{0}:{1}\r\n{2}:{3}",
                    _resources.GetString("String136"),
                    parameter.m_DisIndex[i] + 1,
                    _resources.GetString("String92"),
                    parameter.m_nDisPort[i] + 1);

                ShowDisInfo(new Point(e.X, e.Y), sInfo);
            }
        }

        /// <summary>
        /// 鼠标抬起事件
        /// </summary>
        private void MyMouseUp(object sender, MouseEventArgs e)
        {
            if (CConstant.ScreenConnectLock)
            {
                return;
            }

            // The owner receives the zoomed Location, not the unscaled one.
            iparent.SetState(this.Location);
            // After a drag, the grid and cell numbers that were skipped during the move are drawn
            // again.
            DrawRect(this.CreateGraphics());
            DrawLine(this.CreateGraphics());
            DrawWord(this.CreateGraphics());
            DrawRectangle(this.CreateGraphics());
        }


        /// <summary>
        /// Draws an L at each corner: a recWidth x recHeight horizontal bar and a recHeight x
        /// recWidth vertical bar, all filled with Board_Color.
        /// </summary>
        private void DrawRectangle(Graphics e)
        {
            List<Rectangle> List = new List<Rectangle>();
            Brush brush = new SolidBrush(Board_Color);
            //左上角
            Rectangle rec1 = new Rectangle(new Point(0, 0), new Size(recWidth, recHeight));
            List.Add(rec1);
            Rectangle rec2 = new Rectangle(new Point(0, 0), new Size(recHeight, recWidth));
            List.Add(rec2);
            //右上角
            Rectangle rec3 = new Rectangle(new Point(this.Width - recWidth, 0), new Size(recWidth, recHeight));
            List.Add(rec3);
            Rectangle rec4 = new Rectangle(new Point(this.Width - recHeight, 0), new Size(recHeight, recWidth));
            List.Add(rec4);
            //左下角
            Rectangle rec5 = new Rectangle(new Point(0, this.Height - recWidth), new Size(recHeight, recWidth));
            List.Add(rec5);
            Rectangle rec6 = new Rectangle(new Point(0, this.Height - recHeight), new Size(recWidth, recHeight));
            List.Add(rec6);
            //右下角
            Rectangle rec7 = new Rectangle(new Point(this.Width - recWidth, this.Height - recHeight), new Size(recWidth, recHeight));
            List.Add(rec7);
            Rectangle rec8 = new Rectangle(new Point(this.Width - recHeight, this.Height - recWidth), new Size(recHeight, recWidth));
            List.Add(rec8);

            for (int i = 0; i < List.Count; i++)
            {
                e.FillRectangles(brush, List.ToArray());
            }
        }

        /// <summary>
        /// 设置GridLine数据结构
        /// </summary>
        private struct GridLine
        {
            /// <summary>
            /// A single grid-line segment, collected into lists before the lines are drawn.
            /// </summary>
            public Point Start;
            public Point End;
        }

        /// <summary>
        /// 绘制网格线
        /// </summary>
        private void DrawLine(Graphics e)
        {
            #region 绘制垂直网格线

            List<GridLine> LinelistX = new List<GridLine>();
            Pen pen = new Pen(Color.FromArgb(24, 27, 44), 1);
            // Vertical lines start one cell in and include the right edge: width 96 with 32 px
            // cells gives x = 32, 64, 96; the left edge comes from DrawRect's frame.
            for (int i = parameter.Size_X * this.m_nPertcentage / 100;
                i <= this.Size.Width; i += parameter.Size_X * this.m_nPertcentage / 100)
            {
                GridLine gl = new GridLine();
                gl.Start = new Point(i, 0);
                gl.End = new Point(i, this.Size.Height);
                LinelistX.Add(gl);
            }

            for (int i = 0; i < LinelistX.Count; i++)
            {
                e.DrawLine(pen, LinelistX[i].Start, LinelistX[i].End);
            }
            #endregion

            #region 绘制水平网格线

            List<GridLine> LinelistY = new List<GridLine>();
            // Horizontal lines follow the same rule using the scaled Size_Y.
            for (int i = parameter.Size_Y * this.m_nPertcentage / 100;
                i <= this.Size.Height; i += parameter.Size_Y * this.m_nPertcentage / 100)
            {
                GridLine gl = new GridLine();
                gl.Start = new Point(0, i);
                gl.End = new Point(this.Size.Width, i);
                LinelistY.Add(gl);
            }

            for (int i = 0; i < LinelistY.Count; i++)
            {
                e.DrawLine(pen, LinelistY[i].Start, LinelistY[i].End);
            }
            #endregion
        }

        /// <summary>
        /// 绘制显示文字
        /// </summary>
        private void DrawWord(Graphics e)
        {
            // Null after the last cell is undone or before any is assigned, so nothing is drawn.
            if (parameter.ViewAddress == null)
            {
                return;
            }

            // The font tier comes from the scaled cell size; the tests use OR, so the first tier
            // that either dimension fits wins. Example: cells scaled to 32x20 skip the first tier
            // and match the second (15 pt).
            Font font;
            Brush brush = new SolidBrush(CConstant.DigtalColor);
            List<Point> WordPointList = new List<Point>();

            //根据比例设置字体和文字
            if (parameter.Size_X * this.m_nPertcentage / 100 <= 16 || parameter.Size_Y * this.m_nPertcentage / 100 <= 16)
            {
                font = new Font("黑体", 5);
                for (int j = 0; j < parameter.ViewAddress.Length; j++)
                {
                    // Text origin = cell origin + half a cell, shifted back by a per-tier amount
                    // (2, 8, 15, 20 or 25 px) to roughly center the digits.
                    WordPointList.Add(new Point(parameter.ViewAddress[j].X * (parameter.Size_X * this.m_nPertcentage / 100) +
                        (parameter.Size_X * this.m_nPertcentage / 100) / 2 - 2,
                        parameter.ViewAddress[j].Y * (parameter.Size_Y * this.m_nPertcentage / 100) +
                        (parameter.Size_Y * this.m_nPertcentage / 100) / 2 - 2));
                }
            }
            else if ((parameter.Size_X * this.m_nPertcentage / 100 > 16 && parameter.Size_X * this.m_nPertcentage / 100 <= 32) ||
                (parameter.Size_Y * this.m_nPertcentage / 100 > 16 && parameter.Size_Y * this.m_nPertcentage / 100 <= 32))
            {
                font = new Font("黑体", 15);
                for (int j = 0; j < parameter.ViewAddress.Length; j++)
                {
                    WordPointList.Add(new Point(parameter.ViewAddress[j].X * (parameter.Size_X * this.m_nPertcentage / 100) +
                        (parameter.Size_X * this.m_nPertcentage / 100) / 2 - 8,
                        parameter.ViewAddress[j].Y * (parameter.Size_Y * this.m_nPertcentage / 100) +
                        (parameter.Size_Y * this.m_nPertcentage / 100) / 2 - 8));
                }
            }
            else if ((parameter.Size_X * this.m_nPertcentage / 100 > 32 && parameter.Size_X * this.m_nPertcentage / 100 <= 64) ||
                (parameter.Size_Y * this.m_nPertcentage / 100 > 32 && parameter.Size_Y * this.m_nPertcentage / 100 <= 64))
            {
                font = new Font("黑体", 25);
                for (int j = 0; j < parameter.ViewAddress.Length; j++)
                {
                    WordPointList.Add(new Point(parameter.ViewAddress[j].X * (parameter.Size_X * this.m_nPertcentage / 100) +
                        (parameter.Size_X * this.m_nPertcentage / 100) / 2 - 15,
                        parameter.ViewAddress[j].Y * (parameter.Size_Y * this.m_nPertcentage / 100) +
                        (parameter.Size_Y * this.m_nPertcentage / 100) / 2 - 15));
                }
            }
            else if ((parameter.Size_X * this.m_nPertcentage / 100 > 64 && parameter.Size_X * this.m_nPertcentage / 100 <= 128) ||
                (parameter.Size_Y * this.m_nPertcentage / 100 > 64 && parameter.Size_Y * this.m_nPertcentage / 100 <= 128))
            {
                font = new Font("黑体", 35);
                for (int j = 0; j < parameter.ViewAddress.Length; j++)
                {
                    WordPointList.Add(new Point(parameter.ViewAddress[j].X * (parameter.Size_X * this.m_nPertcentage / 100) +
                        (parameter.Size_X * this.m_nPertcentage / 100) / 2 - 20,
                        parameter.ViewAddress[j].Y * (parameter.Size_Y * this.m_nPertcentage / 100) +
                        (parameter.Size_Y * this.m_nPertcentage / 100) / 2 - 20));
                }
            }
            else
            {
                font = new Font("黑体", 45);
                for (int j = 0; j < parameter.ViewAddress.Length; j++)
                {
                    WordPointList.Add(new Point(parameter.ViewAddress[j].X * (parameter.Size_X * this.m_nPertcentage / 100) +
                        (parameter.Size_X * this.m_nPertcentage / 100) / 2 - 25,
                        parameter.ViewAddress[j].Y * (parameter.Size_Y * this.m_nPertcentage / 100) +
                        (parameter.Size_Y * this.m_nPertcentage / 100) / 2 - 25));
                }
            }

            //绘制文字
            for (int i = 0; i < WordPointList.Count; i++)
            {
                // The label is the zero-based physical number plus one; PhyAddress must be at
                // least as long as ViewAddress.
                string str = Convert.ToString(parameter.PhyAddress[i] + 1);
                e.DrawString(str, font, brush, WordPointList[i]);
            }
        }

        /// <summary>
        /// 绘制窗体背景和边框
        /// </summary>
        private void DrawRect(Graphics e)
        {
            // Clearing to BackColor wipes earlier drawing, so this must run first in every redraw
            // sequence.
            e.Clear(this.BackColor);
            Pen p = new Pen(Color.FromArgb(24, 27, 44), 2);

            e.DrawRectangle(p, new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
            p.Dispose();
        }

        /// <summary>
        /// 绘制窗体坐标
        /// </summary>
        private void DrawCoord(Graphics e)
        {
            // Location is zoomed, so the unzoomed coordinates are shown: Location.X 150 at 50
            // percent shows X=300.
            string s1 = "X=" + (this.Location.X * 100 / this.m_nPertcentage).ToString() + "\n\r" + "Y=" + (this.Location.Y * 100 / this.m_nPertcentage).ToString();
            // Drawn at (2, 2), inside the top-left corner, over the cleared background.
            e.DrawString(s1, new Font("宋体", 10), new SolidBrush(Color.White), new Point(2, 2));
        }

        /// <summary>
        /// 窗体重绘
        /// </summary>
        private void WinPicture_ChildM_Paint(object sender, PaintEventArgs e)
        {
            // Order matters: clear and frame first, then marks, grid lines and numbers on top.
            DrawRect(e.Graphics);
            DrawRectangle(e.Graphics);
            DrawLine(e.Graphics);
            DrawWord(e.Graphics);
        }

        /// <summary>
        /// 窗体改变大小的事件处理
        /// </summary>
        private void WinPicture_ChildM_Resize(object sender, EventArgs e)
        {
            //当窗体改变大小,重绘窗体
            Refresh();
        }

        #endregion

        #endregion

        /// <summary>
        /// 设置当前窗口的选中状态
        /// </summary>
        public void GetBool(bool result)
        {
            // Deselecting restores the main-port colors through BackGroundColor.
            SelectedFlag = result;
            if (result)
            {
                BackColor = CConstant.SelectColor;
            }
            else
            {
                BackGroundColor(parameter.MainPort);
            }
        }

        /// <summary>
        /// 设置窗体位置
        /// </summary>
        public void SetChangeData(int x, int y)
        {
            // Takes unscaled coordinates: (300, 200) at 50 percent places the window at (150,
            // 100).
            this.Location = new Point(x * this.m_nPertcentage / 100, y * this.m_nPertcentage / 100);
        }

        /// <summary>
        /// 通过数据文件读取控制屏显
        /// </summary>
        public void SetUnitPoint()
        {
            // Rebuilds all four local lists from parameter, dropping any unsaved local state, so
            // positions stay aligned with the stored arrays.
            UnitPoint.Clear();
            phy.Clear();
            listDisIndex.Clear();
            listDisPort.Clear();
            // When ViewAddress is set, PhyAddress, m_nDisPort and m_DisIndex are expected to be
            // non-null and of the same length.
            if (parameter.ViewAddress != null)
            {
                UnitPoint.AddRange(parameter.ViewAddress);
                phy.AddRange(parameter.PhyAddress);

                listDisPort.AddRange(parameter.m_nDisPort);
                listDisIndex.AddRange(parameter.m_DisIndex);
            }
            //窗体自绘
            Refresh();
        }

        /// <summary>
        /// 撤销上一步操作
        /// </summary>
        public void Undo()
        {
            // Only the most recently added cell can be undone: the last entry of each parallel
            // list is removed.
            int count = UnitPoint.Count;
            if (count > 0)
            {
                UnitPoint.RemoveAt(count - 1);
                phy.RemoveAt(count - 1);
                parameter.PhyAddress = phy.ToArray();
                parameter.ViewAddress = UnitPoint.ToArray();
                // Undoing the only cell sets the arrays to null rather than empty; DrawWord and
                // SetUnitPoint test for that.
                if (count == 1)
                {
                    parameter.PhyAddress = null;
                    parameter.ViewAddress = null;
                }

                // Gives the freed physical number back, so the next click reuses it.
                mainportdata.IndexOrder--;

                // The undone cell's own distributor slot is freed, and numbering goes on from it;
                // a pattern (calDisConnectData) leaves the counters on the next free slot, a click
                // (SetDisData) on the slot it took.
                int nDisIndex = listDisIndex[count - 1];
                int nDisPort = listDisPort[count - 1];
                listDisPort.RemoveAt(count - 1);
                listDisIndex.RemoveAt(count - 1);
                parameter.m_DisIndex = listDisIndex.ToArray();
                parameter.m_nDisPort = listDisPort.ToArray();
                if (count == 1)
                {
                    parameter.m_DisIndex = null;
                    parameter.m_nDisPort = null;
                }
                mainportdata.m_pDisInfo[nDisIndex].DisPortList.Remove(nDisPort);
                mainportdata.m_disIndexOrder = nDisIndex;
                mainportdata.m_disPortOrder = nDisPort;

                //窗体自绘
                Refresh();
            }
        }

        /// <summary>
        /// 设置窗体按比例缩放
        /// </summary>
        public void PercentageWindow(int nPercentage)
        {
            // Same scaling as the Load handler, re-run with the new percentage.
            this.m_nPertcentage = nPercentage;

            //根据当前比例设置窗体位置和窗体大小
            Point p = new Point(parameter.Location.X * this.m_nPertcentage / 100, parameter.Location.Y * this.m_nPertcentage / 100);
            Location = p;
            Size size = new Size((parameter.Num_X * parameter.Size_X * this.m_nPertcentage / 100),
                (parameter.Num_Y * parameter.Size_Y * this.m_nPertcentage / 100));
            Size = size;
            //窗体自绘
            DrawRect(this.CreateGraphics());
            DrawLine(this.CreateGraphics());
            DrawWord(this.CreateGraphics());
            DrawRectangle(this.CreateGraphics());
        }

        /// <summary>
        /// 设置窗口当前索引值
        /// </summary>
        /// <param name="i">当前索引值</param>
        public void SetIndex(int i)
        {
            this.index = i;
        }

        /// <summary>
        /// 获取当前窗口的索引
        /// </summary>
        /// <returns>当前窗口的索引</returns>
        public int GetIndex()
        {
            return this.index;
        }

        /// <summary>
        /// Puts the tooltip label 3 px below and right of the pointer, pulled back to keep it
        /// inside the control. Width 200, label 60, mouse X 150: 150 &gt;= 140, so X = 140.
        /// </summary>
        private void ShowDisInfo(Point pMouse, string strInfo)
        {
            this.lblDisInfo.Text = strInfo;
            Point pDisInfo = new Point(0, 0);
            if (pMouse.X >= this.Size.Width - this.lblDisInfo.Width)
            {
                pDisInfo.X = this.Size.Width - this.lblDisInfo.Width;
            }
            else
            {
                pDisInfo.X = pMouse.X + 3;
            }
            if (pMouse.Y >= this.Size.Height - this.lblDisInfo.Height)
            {
                pDisInfo.Y = this.Size.Height - this.lblDisInfo.Height;
            }
            else
            {
                pDisInfo.Y = pMouse.Y + 3;
            }
            this.lblDisInfo.Location = pDisInfo;
            this.lblDisInfo.Visible = true;
        }

        /// <summary>
        /// Gives the new cell the next free slot on the current distributor and records it in the
        /// parallel lists. A full distributor (count &gt;= m_nDisMaxPort) moves on to the next one
        /// at port 0, an empty one starts at port 0, otherwise the port is last + 1. Example with
        /// max 4: ports [0,1,2] take 3; the next call moves on to the next distributor, port 0.
        /// </summary>
        private void SetDisData()
        {
            if (mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.Count >= CConstant.m_nDisMaxPort)
            {
                mainportdata.m_disIndexOrder++;
                mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.Add(0);
                mainportdata.m_disPortOrder = 0;
            }
            else if (mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.Count == 0)
            {
                mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.Add(0);
                mainportdata.m_disPortOrder = 0;
            }
            else
            {
                // The new port is one past the last one listed, not the list count, so gaps left
                // earlier are not refilled here.
                int nCount = mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.Count;
                mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList.
                    Add(mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList[nCount - 1] + 1);
                mainportdata.m_disPortOrder = mainportdata.m_pDisInfo[mainportdata.m_disIndexOrder].DisPortList[nCount];
            }
            // Appended at the same position as the cell just added to UnitPoint, so Undo and the
            // tooltip find it by position.
            listDisIndex.Add(mainportdata.m_disIndexOrder);
            listDisPort.Add(mainportdata.m_disPortOrder);
            parameter.m_DisIndex = listDisIndex.ToArray();
            parameter.m_nDisPort = listDisPort.ToArray();
        }

        /// <summary>
        /// Opens the distributor dialog for the double-clicked cell, then renumbers the slots of
        /// later cells.
        /// </summary>
        private void WinPicture_ChildM_DoubleClick(object sender, EventArgs e)
        {
            if (CConstant.ScreenConnectLock)
            {
                return;
            }

            // Relies on the event args being MouseEventArgs, which Windows Forms passes for a
            // mouse double-click.
            MouseEventArgs me = (MouseEventArgs)e;

            // Same pixel-to-cell conversion as MyMouseDown.
            int x = me.X / (parameter.Size_X * this.m_nPertcentage / 100);
            int y = me.Y / (parameter.Size_Y * this.m_nPertcentage / 100);
            int i;

            for (i = 0; i < UnitPoint.Count; i++)
            {
                if (x == UnitPoint[i].X && y == UnitPoint[i].Y)
                {
                    break;
                }
            }

            // A double-click on an unassigned cell does nothing but hide the tooltip.
            if (i == UnitPoint.Count)
            {
                lblDisInfo.Visible = false;
                return;
            }


            // Zero-based old slot, compared below with the dialog's one-based result.
            int iold = parameter.m_DisIndex[i];
            int pold = parameter.m_nDisPort[i];

            FrmReviseDistributor frm = new FrmReviseDistributor(parameter.MainPort, parameter.m_DisIndex[i],
                parameter.m_nDisPort[i], mainportdata._parameter[index].m_cDisPortMode);
            // Lets the dialog send port data through the owner while it is open.
            frm.m_hSendData += iparent.SendDisPortData;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Choosing the same slot again leaves everything unchanged.
                if (iold == frm.m_nDisIndex - 1 && pold == frm.m_nDisPort - 1)
                {
                    return;
                }

                // Any distributor port list that already holds the chosen port on the chosen
                // distributor causes an error message, and nothing is changed.
                for (int j = 0; j < mainportdata.m_pDisInfo.Length; j++)
                {
                    for (int k = 0; k < mainportdata.m_pDisInfo[j].DisPortList.Count; k++)
                    {
                        if (j == frm.m_nDisIndex - 1 && mainportdata.m_pDisInfo[j].DisPortList[k] == frm.m_nDisPort - 1)
                        {
                            MessageBox.Show(_resources.GetString("String146"),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                // The distributor table is rebuilt from scratch into 256 fresh entries, then
                // replaces m_pDisInfo at the end.
                DistributorData[] temp = new DistributorData[256];
                for (int k = 0; k < 256; k++)
                {
                    temp[k] = new DistributorData();
                }

                // The edited cell takes the chosen slot, converted back to zero-based.
                parameter.m_DisIndex[i] = frm.m_nDisIndex - 1;
                parameter.m_nDisPort[i] = frm.m_nDisPort - 1;

                // Track which window (indextemp) and cell (datatemp) hold the highest physical
                // number, so the counters can resume after it.
                int indextemp = 0;
                int datatemp = 0;
                int phytemp = -1;
                int sendindex = frm.m_nDisIndex - 1, sendport = frm.m_nDisPort - 1;
                // Cells in all windows are visited in window order, then cell order.
                for (int j = 0; j < mainportdata._parameter.Count; j++)
                {
                    if (mainportdata._parameter[j].PhyAddress != null)
                    {
                        for (int k = 0; k < mainportdata._parameter[j].PhyAddress.Length; k++)
                        {
                            // Each cell with a higher physical number than the edited one gets the
                            // next slot after the chosen one, rolling over at m_nDisMaxPort. With
                            // max 4 and chosen (1,2), the next three such cells get (1,3), (2,0),
                            // (2,1).
                            if (mainportdata._parameter[j].PhyAddress[k] > parameter.PhyAddress[i])
                            {
                                sendport++;
                                if (sendport >= CConstant.m_nDisMaxPort)
                                {
                                    sendindex++;
                                    sendport = 0;
                                }
                                mainportdata._parameter[j].m_nDisPort[k] = sendport;
                                mainportdata._parameter[j].m_DisIndex[k] = sendindex;

                                temp[sendindex].DisPortList.Add(sendport);
                            }
                            else
                            {
                                // Cells whose physical number is not higher keep their slot and
                                // are re-registered in the new table.
                                temp[mainportdata._parameter[j].m_DisIndex[k]].DisPortList.
                                    Add(mainportdata._parameter[j].m_nDisPort[k]);
                            }

                            if (phytemp < mainportdata._parameter[j].PhyAddress[k])
                            {
                                indextemp = j;
                                datatemp = k;
                                phytemp = mainportdata._parameter[j].PhyAddress[k];
                            }
                        }
                    }
                }

                // The counters point at the slot of the highest-numbered cell, so the next
                // SetDisData continues after it.
                mainportdata.m_disIndexOrder = mainportdata._parameter[indextemp].m_DisIndex[datatemp];
                mainportdata.m_disPortOrder = mainportdata._parameter[indextemp].m_nDisPort[datatemp];
                mainportdata.m_pDisInfo = temp;
            }
        }
    }
}
