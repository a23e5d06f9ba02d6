/*
 * Draws one window of a screen layout as a grid of units on a coloured background, scaled by a
 * percentage. The user can drag it inside its parent or, in manual mode, click units to give them
 * sequential numbers. The parameter object holds the unscaled location, unit size and unit counts,
 * and each on-screen value is that figure times the percentage divided by 100. Clicked units live
 * in two parallel lists, grid cells and order numbers, which are copied into the parameter's
 * ViewAddress and PhyAddress arrays after each add or undo, while the port data's IndexOrder
 * supplies the next number. The parent sets selection through GetBool, hears about clicks through
 * SetSelect and gets the new location through SetState on mouse-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BelreDor.DAL.UI;
using System.Diagnostics;
using BelreDor.BLL.GUI;
using System.Drawing.Drawing2D;

namespace BelreDor
{
    public partial class WinPicture_Child : UserControl
    {
        /// <summary>
        /// Mouse mode chosen by MouseStyle while hovering and read by mouse-down and mouse-move;
        /// the code here assigns only MouseSizeNone, MouseSizeBottom (click assigns a unit) and
        /// MouseDrag (press moves the window).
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
        /// One grid line segment in control pixels, collected by DrawLine before drawing.
        /// </summary>
        struct GridLine
        {
            public Point Start;
            public Point End;
        }

        //定义窗口的属性
        //是否进行选择
        private bool SelectedFlag = false;
        /// <summary>
        /// Unscaled window description whose Location, Size_X/Size_Y, Num_X/Num_Y and MainPort
        /// drive layout and colour, and whose ViewAddress/PhyAddress arrays are rewritten from the
        /// unit lists.
        /// </summary>
        public CWIN_Parameter parameter { get; set; }       
        /// <summary>
        /// Parent notified of the selection on mouse-down and of the new location on mouse-up.
        /// </summary>
        private I_WindowInterface iparent;
        /// <summary>
        /// Identifier passed to the parent's SetSelect; changed through SetIndex.
        /// </summary>
        private int index;
              
        private const int Band = 5;
        private const int MinWidth = 10;              //窗口可修改最小宽度
        private const int MinHeight = 10;             //窗口可修改最小高度        
        private EnumMousePointPosition m_MousePointPosition;//鼠标位置
        /// <summary>
        /// Mouse-down position in control coordinates; a drag moves the control by the cursor's
        /// offset from this point, so the grabbed spot stays under the cursor.
        /// </summary>
        private Point p;
        private Point p1;

        /// <summary>
        /// Parallel to phy: entry i here is a grid cell (column, row) and entry i of phy is the
        /// order number given to it, and every add, remove and reload changes both together.
        /// </summary>
        private List<Point> UnitPoint=new List<Point>();
        private List<int> phy = new List<int>();
        /// <summary>
        /// Each corner mark is an L made of a 9×3 bar and a 3×9 bar.
        /// </summary>
        private int recWidth = 9;
        private int recHeight = 3;
        /// <summary>
        /// Corner mark colour, set together with BackColor by main port.
        /// </summary>
        private Color Board_Color;
        /// <summary>
        /// Its IndexOrder is the next order number to hand out; it goes up on each assigned unit
        /// and down on Undo.
        /// </summary>
        private CMainPortData mainportdata;        
        /// <summary>
        /// Display scale in percent; at 50, a unit with Size_X 32 is drawn 16 pixels wide.
        /// </summary>
        private int m_nPertcentage;

        //初始化构造函数
        public WinPicture_Child(I_WindowInterface iparent,int index, CWIN_Parameter parameter,CMainPortData mainportdata,int nPertcentage)
        {
            // Runs first because the designer sets a default BackColor, which BackGroundColor then
            // overrides.
            InitializeComponent();
            this.iparent = iparent;           
            this.index = index;
            this.parameter = parameter;
            this.UnitPoint = new List<Point>();
            phy = new List<int>();
            this.mainportdata = mainportdata;
            this.BackGroundColor(parameter.MainPort);
            this.SetStyles();
            m_nPertcentage = nPertcentage;
        }
        //改变控件样式，双缓冲等       
        private void SetStyles()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing to the Paint handler,
            // OptimizedDoubleBuffer reduces flicker and ResizeRedraw repaints on resize.
            this.SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);  //双缓冲
            // Not selectable, so clicking does not move keyboard focus to the control.
            this.SetStyle(ControlStyles.Selectable, false); //使control不能被选择
            this.UpdateStyles();
        }
        //设置控件主串口背景颜色
        private void BackGroundColor(int mainPort)
        {
            // Main ports 0–3 each pick a background and corner colour; any other value leaves both
            // as they were.
            switch (mainPort)
            {
                case 0:
                    {
                        this.BackColor = CConstant.BackColor_1;
                        Board_Color = CConstant.BoardColor_1;    
                    }
                    break;
                case 1:
                    {
                        this.BackColor = CConstant.BackColor_2;
                        Board_Color = CConstant.BoardColor_2;                    
                    }
                    break;
                case 2:
                    {
                        this.BackColor = CConstant.BackColor_3;
                        Board_Color = CConstant.BoardColor_3;   
                    }
                    break;
                case 3:
                    {
                        this.BackColor = CConstant.BackColor_4;
                        Board_Color = CConstant.BoardColor_4;   
                    }
                    break;
            }
            
        }
        //加载窗口
        private void WinPicture_Child_Load(object sender, EventArgs e)
        {
            // Location and size are scaled with multiplication before division to keep precision;
            // Location (200,100), Num_X 4, Size_X 32 at 50% gives location (100,50) and width
            // 4*32*50/100 = 64.
            Point p = parameter.Location;
            Point point = new Point(p.X * m_nPertcentage / 100, parameter.Location.Y * m_nPertcentage / 100);
            this.Location = point;
            this.Size = new Size(parameter.Num_X * parameter.Size_X * m_nPertcentage / 100, parameter.Num_Y * parameter.Size_Y * m_nPertcentage / 100);
            this.BringToFront();
        }
        #region 鼠标点击、离开、移动和松开控制
        //鼠标长按
        private void MyMouseDown(object sender, MouseEventArgs e)
        {
            // While ScreenConnectLock is set, all mouse editing is ignored.
            if (CConstant.ScreenConnectLock)
            {
                return;
            }
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
            //选择窗口置于最顶端
            this.BringToFront();            
            iparent.SetSelect(index, parameter.MainPort);
            // Only reached with MouseSizeBottom, which MouseStyle sets only in manual mode over an
            // unassigned cell inside the border.
            if (this.m_MousePointPosition == EnumMousePointPosition.MouseSizeBottom && e.Button == MouseButtons.Left)
            {
                // Pixel to cell: with Size_X 32 at 50%, cells are 16 pixels wide, so a click at
                // x=40 lands in column 2.
                int x = e.Location.X / (parameter.Size_X * m_nPertcentage / 100);
                int y = e.Location.Y / (parameter.Size_Y * m_nPertcentage / 100);
                // A cell that already has a number is not assigned twice.
                if (!UnitPoint.Contains(new Point(x, y)))
                {
                    UnitPoint.Add(new Point(x, y));                    
                    // The cell gets the current IndexOrder, both arrays are republished to the
                    // parameter, and only then does IndexOrder advance; DrawWord shows this value
                    // plus one.
                    phy.Add(mainportdata.IndexOrder);
                    parameter.PhyAddress = phy.ToArray();
                    parameter.ViewAddress = UnitPoint.ToArray();
                    this.mainportdata.IndexOrder = this.mainportdata.IndexOrder + 1;                                                         
                    Refresh();
                }
            }
        }
        //鼠标离开
        private void MyMouseLeave(object sender, EventArgs e)
        {
            // Resets the mode so no stale size or drag state remains after the cursor leaves.
            this.m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        //判断鼠标样式
        private void MouseStyle(Size size,MouseEventArgs e)
        {
            // The flag is set only if the control is larger than 10×10, the cursor is inside the
            // 3-pixel inset and the cell under it has no number yet.
            bool flag = false;
            if (size.Width > MinWidth && size.Height > MinHeight )
            {
                // Inset rectangle that leaves out a 3-pixel border; a 64×48 control gives
                // (3,3,58,42).
                Rectangle rect = new Rectangle(3, 3, size.Width - 6, size.Height - 6);
                Point p = new Point(e.X, e.Y);
                int x = e.X / (parameter.Size_X * m_nPertcentage / 100);
                int y = e.Y / (parameter.Size_Y * m_nPertcentage / 100);
                flag = (rect.Contains(p) && !UnitPoint.Contains(new Point(x,y)));
            }
            // In manual mode over a free cell the cursor becomes a hand for assigning; everywhere
            // else, including the border, numbered cells and non-manual mode, it is a move cursor
            // for dragging.
            if (CConstant.Manual && flag)
            {
                m_MousePointPosition = EnumMousePointPosition.MouseSizeBottom;
                Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                m_MousePointPosition = EnumMousePointPosition.MouseDrag;
                Cursor = System.Windows.Forms.Cursors.SizeAll;
            }


        }
        //鼠标移动
        private void MyMouseMove(object sender, MouseEventArgs e)
        {
            if (CConstant.ScreenConnectLock)
            {
                return;
            }
            // Moving and hover feedback work only after the parent has selected this window
            // through GetBool.
            if (!SelectedFlag)
            {
                return;
            }
            Control WinPicture_Child = this;
            // The drag branch returns before MouseStyle runs, so the mode set before the press
            // holds for the whole drag.
            if (e.Button == MouseButtons.Left && this.m_MousePointPosition == EnumMousePointPosition.MouseDrag)
            {
                // While moving, only the background, outline, origin text and corner marks are
                // drawn on fresh Graphics; grid and numbers come back on mouse-up or the next
                // paint.
                DrawRect(CreateGraphics());
                DrawCoord(CreateGraphics());
                DrawRectangle(CreateGraphics());
                // New position is the current one plus the cursor's offset from the press point.
                int left = WinPicture_Child.Left + e.X - p.X;
                int top = WinPicture_Child.Top + e.Y - p.Y;
                //修改左边界
                left = left < 0 ? 0 : left;
                //修改右边界
                left = (left + WinPicture_Child.Width) > WinPicture_Child.Parent.Width ? WinPicture_Child.Parent.Width - WinPicture_Child.Width : left;
                //修改上边界
                top = top < 0 ? 0 : top;
                //修改下边界
                top = (top + WinPicture_Child.Height) > WinPicture_Child.Parent.Height ? WinPicture_Child.Parent.Height - WinPicture_Child.Height : top;
                // Clamped so the whole control stays inside the parent; with a parent 800 wide and
                // a control 64 wide, a left of 760 becomes 736.
                WinPicture_Child.Left = left;
                WinPicture_Child.Top = top;
                return;
            }
            // Hovering without a drag recomputes the mode and cursor.
            this.MouseStyle(WinPicture_Child.Size, e);
        }        
        //鼠标松开
        private void MyMouseUp(object sender, MouseEventArgs e)
        {
            if (CConstant.ScreenConnectLock)
            {
                return;
            }
            // Reports the scaled location in parent pixels, then redraws the full picture.
            Point p=this.Location; 
            iparent.SetState(p);
            DrawRect(CreateGraphics());
            DrawLine(CreateGraphics());
            DrawWord(CreateGraphics());
            DrawRectangle(CreateGraphics());
        }
        #endregion
        //画窗口标识，RGB立体化标识点
        private void DrawRectangle(Graphics e)
        {
            List<Rectangle> rectangle = new List<Rectangle>();
            Brush brush = new SolidBrush(Board_Color);
            //左上角
            Rectangle rectangle_0 = new Rectangle(new Point(0, 0), new Size(recWidth, recHeight));
            rectangle.Add(rectangle_0);
            Rectangle rectangle_1 = new Rectangle(new Point(0, 0), new Size(recHeight, recWidth));
            rectangle.Add(rectangle_1);
            //右上角            
            Rectangle rectangle_2 = new Rectangle(new Point(this.Width - recWidth, 0), new Size(recWidth, recHeight));
            rectangle.Add(rectangle_2);
            // Right-side bars start recHeight or recWidth pixels in from the edge so they end at
            // Width; width 64 puts the horizontal bar at x 55–63 and the vertical bar at x 61–63.
            Rectangle rectangle_3 = new Rectangle(new Point(this.Width - recHeight, 0), new Size(recHeight, recWidth));
            rectangle.Add(rectangle_3);
            //左下角            
            Rectangle rectangle_4 = new Rectangle(new Point(0, this.Height - recWidth), new Size(recHeight, recWidth));
            rectangle.Add(rectangle_4);
            Rectangle rectangle_5 = new Rectangle(new Point(0, this.Height - recHeight), new Size(recWidth, recHeight));
            rectangle.Add(rectangle_5);
            //右下角            
            Rectangle rectangle_6 = new Rectangle(new Point(this.Width - recWidth, this.Height - recHeight), new Size(recWidth, recHeight));
            rectangle.Add(rectangle_6);
            Rectangle rectangle_7 = new Rectangle(new Point(this.Width - recHeight, this.Height - recWidth), new Size(recHeight, recWidth));
            rectangle.Add(rectangle_7);

            for (int i = 0; i < rectangle.Count; i++)
            {
                e.FillRectangles(brush, rectangle.ToArray());
            }
        }
        // 画网格线，以屏幕坐标为准，即物理位置
        private void DrawLine(Graphics e)
        {
            //列
            List<GridLine> columnList = new List<GridLine>();
            Pen penLine = new System.Drawing.Pen(Color.FromArgb(24, 27, 44),1);
            // Columns fall at each multiple of the scaled unit width, up to and including the
            // width; width 64 with 16-pixel units gives x = 16, 32, 48, 64, and the left edge is
            // left to DrawRect's outline.
            for (int i = parameter.Size_X * this.m_nPertcentage / 100; i <= this.Size.Width; i += parameter.Size_X * this.m_nPertcentage / 100)
            {
                GridLine gridline = new GridLine();
                gridline.Start = new Point(i, 0);
                gridline.End = new Point(i, this.Size.Height);
                columnList.Add(gridline);
            }
            for (int i = 0; i < columnList.Count; i++)
            {
                e.DrawLine(penLine, columnList[i].Start, columnList[i].End);
            }
            //行
            List<GridLine> rowList = new List<GridLine>();
            // Rows follow the same rule using the scaled unit height.
            for (int i = parameter.Size_Y * this.m_nPertcentage / 100; i <= Size.Height; i += parameter.Size_Y * this.m_nPertcentage / 100)
            {
                GridLine gridline = new GridLine();
                gridline.Start = new System.Drawing.Point(0, i);
                gridline.End = new Point(this.Size.Width, i);
                rowList.Add(gridline);
            }

            for (int i = 0; i < rowList.Count; i++)
            {
                e.DrawLine(penLine, rowList[i].Start, rowList[i].End);
            }
        }
        //画序数字
        private void DrawWord(Graphics e)
        {
            // Nothing to draw when no cell is numbered; Undo sets ViewAddress to null after
            // removing the last one.
            if (parameter.ViewAddress == null)
            {
                return;
            }
            Font font;
            Brush brush = new SolidBrush(CConstant.DigtalColor);
            List<Point> pointn = new List<Point>();
            int unitwide = parameter.Size_X * this.m_nPertcentage / 100;
            int unithigh = parameter.Size_Y * this.m_nPertcentage / 100;
            // Because each branch runs only when the ones before it failed, font size and offset
            // follow the smaller cell side: up to 16 gives 5 pt, up to 32 gives 8 pt, up to 64
            // gives 16 pt, up to 128 gives 20 pt, and above that 25 pt; a 48×20 cell uses 8 pt.
            if (unitwide <= 16 || unithigh <= 16)
            {              
                font = new Font("黑体", 5);
                for (int i = 0; i < parameter.ViewAddress.Length; i++)
                {                    
                    // Text origin is the cell centre; column 2 of 16-pixel cells gives x = 2*16+8
                    // = 40.
                    pointn.Add(new Point(parameter.ViewAddress[i].X * unitwide + unitwide / 2, parameter.ViewAddress[i].Y * unithigh + unithigh / 2));
                }
            }
            else if ((unitwide > 16 && unitwide <= 32) || (unithigh > 16 && unithigh <= 32))
            {              
                font = new Font("黑体", 8);
                for (int i = 0; i < parameter.ViewAddress.Length; i++)
                {
                    // Larger fonts shift the origin up and left by about their size so the label
                    // stays near the centre.
                    pointn.Add(new Point(parameter.ViewAddress[i].X * unitwide + unitwide / 2 - 8, parameter.ViewAddress[i].Y * unithigh + unithigh / 2 -8));
                }
            }
            else if ((unitwide > 32 && unitwide <= 64) || (unithigh > 32 && unithigh <= 64))
            {
               
                font = new Font("黑体", 16);
                for (int i = 0; i < parameter.ViewAddress.Length; i++)
                {
                    pointn.Add(new Point(parameter.ViewAddress[i].X * unitwide + unitwide / 2 - 15, parameter.ViewAddress[i].Y * unithigh + unithigh / 2 - 15));
                }
            }
            else if ((unitwide > 64 && unitwide <= 128) || (unithigh > 64 && unithigh <= 128))
            {  
                
                font = new Font("黑体", 20);
                for (int i = 0; i < parameter.ViewAddress.Length; i++)
                {
                    pointn.Add(new Point(parameter.ViewAddress[i].X * unitwide + unitwide / 2 - 20, parameter.ViewAddress[i].Y * unithigh + unithigh / 2 - 20));
                }
            }
            else
            {
                font = new Font("黑体", 25);
                for (int i = 0; i < parameter.ViewAddress.Length; i++)
                {
                    pointn.Add(new Point(parameter.ViewAddress[i].X * unitwide + unitwide / 2 - 25, parameter.ViewAddress[i].Y * unithigh + unithigh / 2 - 25));
                }
            }
           
            for (int i = 0; i < pointn.Count; i++)
            {
                // PhyAddress[i] pairs with ViewAddress[i]; adding one shows order numbers counted
                // from 0 as starting at 1.
                e.DrawString((parameter.PhyAddress[i]+1).ToString(), font, brush, (PointF)pointn[i]);
            }
        }
        //画矩形,清空填充
        private void DrawRect(Graphics e)
        {
            // Each redraw path calls this first, so it wipes earlier content before the 2-pixel
            // outline is drawn.
            e.Clear(this.BackColor);
            Pen pen = new System.Drawing.Pen(Color.FromArgb(24, 27, 44), 2);            
            e.DrawRectangle(pen, new Rectangle(new Point(0, 0), new Size(this.Width, this.Height)));
            pen.Dispose();            
        }
        //画窗口原点
        private void DrawCoord(Graphics e)
        {         
            // Converts the scaled location back to unscaled; Location.X 100 at 50% shows X=200,
            // and integer division can drop a remainder.
            string str = "X=" + (this.Location.X * 100 / m_nPertcentage).ToString() + "\n\rY=" + (this.Location.Y * 100 / m_nPertcentage).ToString();      
            e.DrawString(str,new Font("宋体",10),new SolidBrush(Color.White),new Point (2,2));          
        }        
        //窗口绘制，函数自动处理
        private void WinPicture_Child_Paint(object sender, PaintEventArgs e)
        {                                   
            // Paint order is clear, corners, grid, numbers, so the numbers sit on top of the grid
            // lines.
            DrawRect(e.Graphics);
            DrawRectangle(e.Graphics);
            DrawLine(e.Graphics);
            DrawWord(e.Graphics);            
        }
        //窗口变化，函数自动处理
        private void WinPicture_Child_Resize(object sender, EventArgs e)
        {
            // Any resize logs the sender and repaints the whole control.
            Trace.WriteLine(sender, "WinPicture_Child_Resize");
            Refresh();
        }
        //接受窗口选择标记
        public void GetBool(bool result)
        {            
            // Selection turns on dragging and the select colour; deselecting restores the
            // main-port colours, and Board_Color is never changed by selection.
            SelectedFlag = result;
            if (result)
            {
                this.BackColor = CConstant.SelectColor;
            }
            else
            {
                this.BackGroundColor(parameter.MainPort);
            }
        }
        //属性改变,用于属性窗体修改窗口位置
        public void SetChangeData(int x, int y)
        {
            // Takes unscaled coordinates and scales them; only the control moves, and
            // parameter.Location is not written here.
            this.Location = new Point(x * m_nPertcentage / 100, y * m_nPertcentage / 100);
        }
        //画窗口物理地直标识地址
        public void SetUnitPoint()
        {
            // Reloads both lists from the parameter arrays and repaints; PhyAddress is expected to
            // be set whenever ViewAddress is, so the lists stay paired.
            UnitPoint.Clear();
            phy.Clear();
            if (parameter.ViewAddress != null)
            {
                UnitPoint.AddRange(parameter.ViewAddress);
                phy.AddRange(parameter.PhyAddress);
            }
            Refresh();
        }
        //撤销一个标识地址
        public void Undo()
        {
            // Removes the newest cell and number together and republishes; removing the last one
            // sets both arrays to null rather than empty, and IndexOrder steps back so the next
            // assignment reuses the number.
            int rowcolumn = UnitPoint.Count;
            if (rowcolumn > 0)
            {
                UnitPoint.RemoveAt(rowcolumn - 1);
                phy.RemoveAt(rowcolumn - 1);
                parameter.PhyAddress = phy.ToArray();
                parameter.ViewAddress = UnitPoint.ToArray();
                if (rowcolumn == 1)
                {
                    parameter.PhyAddress = null;
                    parameter.ViewAddress = null; ;
                }
                this.mainportdata.IndexOrder = this.mainportdata.IndexOrder - 1;
                this.Refresh();
            }
        }
        /// <summary>
        /// 修改窗口在画面中的显示比例
        /// </summary>
        /// <param name="nPercentage">画面中显示比例</param>
        public void PercentageWindow(int nPercentage)
        {          
            // Repeats Load's layout at the new scale, then draws at once on fresh Graphics instead
            // of waiting for a paint.
            this.m_nPertcentage = nPercentage;
            Point p = parameter.Location;
            Point point = new Point(p.X * m_nPertcentage / 100, parameter.Location.Y * m_nPertcentage / 100);
            this.Location = point;
            this.Size = new Size(parameter.Num_X * parameter.Size_X * m_nPertcentage / 100 , parameter.Num_Y * parameter.Size_Y * m_nPertcentage / 100);
            DrawRect(CreateGraphics());
            DrawLine(CreateGraphics());
            DrawWord(CreateGraphics());
            DrawRectangle(CreateGraphics());
        }

        /// <summary>
        /// Changes the identifier that later mouse-downs pass to SetSelect.
        /// </summary>
        public void SetIndex(int i)
        {
            this.index = i;

        }
        public int GetIndex()
        {
            return index;
        }
    }
}
