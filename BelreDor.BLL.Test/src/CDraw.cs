/*
 * Paints test patterns onto one Windows Forms control: a solid test color with a label, a set of
 * lines, a numbered grid of cells, or a color gradient driven by the keyboard. Each Set method
 * fills the shared state (colors, the line or rectangle list and the _type mode) and calls
 * Refresh. The Paint handler then draws whatever _type selects, so nothing new appears until a Set
 * method has run. In gradient mode the KeyDown handler moves the starting shade and changes the
 * channel, and a resize restarts the gradient at zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// Implements all three drawing interfaces on one control, so drivers taking IGray, IGrid or
    /// IUnit can share one instance, and each Set call replaces the previous pattern.
    /// </summary>
    class CDraw : IGray, IGrid, IUnit, IDisposable
    {

        #region GridLine
        /// <summary>
        /// One straight segment in client coordinates, built by SetGrid and drawn in Grid mode.
        /// </summary>
        private struct GridLine
        {
            public Point Start;
            public Point End;
        }
        #endregion

        #region Type

        /// <summary>
        /// Selects which branch of the Paint handler runs; Gray is the first member, so it is also
        /// the mode before any Set call.
        /// </summary>
        private enum Type
        {
            Gray,
            Grid,
            Unit,
            GrayBar
        }

        #endregion

        /// <summary>
        /// The control whose events are handled and whose current size every pattern is built from.
        /// </summary>
        private Control _ctrl;
        /// <summary>
        /// Supplies the three label strings shown in gradient mode, looked up by key on every
        /// gradient paint.
        /// </summary>
        private ComponentResourceManager _resources;

        /// <summary>
        /// Shared drawing objects; each paint branch overwrites their Color before use, and Dispose
        /// frees them.
        /// </summary>
        private SolidBrush brush;
        private Font font;
        private Pen pen;
        private Type _type;
        /// <summary>
        /// Color of grid lines, cell outlines and cell numbers, set by SetGrid and SetDraw.
        /// </summary>
        private Color _foreColor;
        /// <summary>
        /// Background that every mode clears to; in Gray mode it is the test color itself.
        /// </summary>
        private Color _blackColor;
        private string _text;
        private List<GridLine> _lines;
        private List<Rectangle> _rects;
        /// <summary>
        /// During a gradient paint this holds the current column's value; between paints it holds
        /// the first column's value.
        /// </summary>
        private int _color;   //灰阶条计数器        
        /// <summary>
        /// Offset set by the arrow keys and kept in 0 to 256; 256 draws like 0 because columns use
        /// the value modulo 256.
        /// </summary>
        private int _count;   //递减计数器       
        /// <summary>
        /// 0 red, 1 green, 2 blue, 3 gray; Space steps through them.
        /// </summary>
        private int typeBar = 0;   //灰阶条种类     
        /// <summary>
        /// Whether the three resource labels are drawn over the gradient; Tab toggles it.
        /// </summary>
        private bool visible= true;

        public CDraw(Control ctrl)
        {
            _ctrl = ctrl;
            // Drawing happens only in this Paint handler, so the Set methods just store state and
            // call Refresh.
            ctrl.Paint+=new PaintEventHandler(Ctrl_Paint);
            ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);
            ctrl.SizeChanged+=new EventHandler(ctrl_SizeChanged);

            brush = new SolidBrush(System.Drawing.Color.Gray);
            font = new Font("黑体", 11);
            pen = new Pen(System.Drawing.Color.White);
            _lines = new List<GridLine>();
            _rects = new List<Rectangle>();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage)); 
        }
        private void Ctrl_Paint(object sender, PaintEventArgs e)
        {
            switch (_type)
            {
                // Text is drawn in yellow, starting 40 px left of and 20 px above the control's
                // center, over the chosen test color.
                case Type.Gray:
                    brush.Color = System.Drawing.Color.Yellow;
                    e.Graphics.Clear(_blackColor);
                    e.Graphics.DrawString(_text, font, brush, new Point(_ctrl.Width / 2 - 40, _ctrl.Height / 2 - 20));
                    break;
                case Type.Grid:
                    pen.Color = _foreColor;
                    e.Graphics.Clear(_blackColor);
                    foreach (GridLine line in _lines)
                    {
                        e.Graphics.DrawLine(pen, line.Start, line.End);
                    }
                    break;
                // Numbering restarts at 1 on every paint and follows _rects order, so cells count
                // left to right, then top to bottom; each number sits 2 px inside its cell's
                // top-left corner.
                case Type.Unit:
                    e.Graphics.Clear(_blackColor);
                    brush.Color = _foreColor;
                    pen.Color = _foreColor;
                    int count = 1;
                    foreach (Rectangle rect in _rects)
                    {
                        e.Graphics.DrawRectangle(pen, rect);
                        e.Graphics.DrawString((count++).ToString(), font, brush, Point.Add(rect.Location, new Size(2, 2)));
                    }
                    break;
                case Type.GrayBar:
                    DrawGrayBar(e.Graphics);
                    break;
            }
        }
        /// <summary>
        /// data.Value becomes the alpha of a full-strength channel color, so it must be 0 to 255 or
        /// Color.FromArgb throws; for example Red with Value 128 gives ARGB (128, 255, 0, 0) and
        /// the label R:[128]. A color not matched here keeps yellow and an empty label.
        /// </summary>
        public void SetGray(SGray data)
        {
            Color gColor = Color.Yellow;
            string str = string.Empty;
            switch (data.Color)
            {
                case EColor.Red:
                    gColor = Color.FromArgb(data.Value, Color.Red);
                    str = string.Format("R:[{0}]", data.Value);
                    break;
                case EColor.Green:
                    // Built from explicit components because Color.Green is only half intensity
                    // (0, 128, 0).
                    gColor = Color.FromArgb(data.Value, Color.FromArgb(255, 0, 255, 0));
                    str = string.Format("G:[{0}]", data.Value);
                    break;
                case EColor.Blue:
                    gColor = Color.FromArgb(data.Value, Color.Blue);
                    str = string.Format("B:[{0}]", data.Value);
                    break;
                case EColor.White:
                    gColor = Color.FromArgb(data.Value, Color.White);
                    str = string.Format("W:[{0}]", data.Value);
                    break;
            }
            _blackColor = gColor;
            _text = str;
            _type = Type.Gray;
            _ctrl.Refresh();
        }


        /// <summary>
        /// Rebuilds _lines from the control's size at call time and from any combination of the
        /// four GridType flags; a resize alone repaints these lines without rebuilding them. Every
        /// loop starts at Offset and steps by ScaleWidth, so ScaleWidth must be positive.
        /// </summary>
        public void SetGrid(SGrid data)
        {
            _lines.Clear();
            GridLine line;
            // max holds the larger side, so the diagonal loops cover the whole control.
            int max = _ctrl.Width;
            if (_ctrl.Height > max)
            {
                max = _ctrl.Height;
            }
            int flags = (int)data.GridType;

            //横向
            if ((flags & (int)EGrid.HorizontalBar) == (int)EGrid.HorizontalBar)
            {
                for (int i = data.Offset; i <= _ctrl.Height; i += data.ScaleWidth)
                {
                    line = new GridLine();
                    line.Start = new Point(0, i);
                    line.End = new Point(_ctrl.Width, i);
                    _lines.Add(line);
                }
            }

            //纵向
            if ((flags & (int)EGrid.VerticalBar) == (int)EGrid.VerticalBar)
            {
                for (int i = data.Offset; i <= _ctrl.Width; i += data.ScaleWidth)
                {
                    line = new GridLine();
                    line.Start = new Point(i, 0);
                    line.End = new Point(i, _ctrl.Height);
                    _lines.Add(line);
                }
            }
            //左上
            if ((flags & (int)EGrid.LeftDiagonalBar) == (int)EGrid.LeftDiagonalBar)
            {
                // Each line runs from (i, 0) to (0, i). For 800×600, max is 800, and the last line
                // at i = 1600 crosses x = 800 at y = 800, below the bottom-right corner.
                for (int i = data.Offset; i <= max * 2; i += data.ScaleWidth)
                {
                    line = new GridLine();
                    line.Start = new Point(i, 0);
                    line.End = new Point(0, i);
                    _lines.Add(line);
                }
            }
            //左下
            if ((flags & (int)EGrid.RightDiagonalBar) == (int)EGrid.RightDiagonalBar)
            {
                // Starting at Offset minus the larger side and ending each line 2·max further on
                // both axes gives the opposite diagonal, reaching the left and bottom edges.
                for (int i = (data.Offset -max); i <= max ; i += data.ScaleWidth)
                {
                    // For 800×600 with Offset 0, i runs from -800 to 800, so y − x on these lines
                    // spans -800 to 800, which covers every pixel (their y − x lies between -800
                    // and 600).
                    line = new GridLine();
                    line.Start = new Point(i, 0);
                    line.End = new Point(i + 2*max, 2*max);
                    _lines.Add(line);
                }
            }

            _foreColor = data.FontColor;
            _blackColor = data.BlackColor;
            _type = Type.Grid;
            _ctrl.Refresh();
        }

        /// <summary>
        /// Lays out RNum rows by CNum columns of Width×Height cells from the top-left corner. Each
        /// outline is 1 px smaller because DrawRectangle covers one pixel past its width, so a
        /// Width of 50 puts cells on pixels 0–49, 50–99 and so on, with no doubled borders.
        /// </summary>
        public void SetDraw(SUnit data)
        {
            _rects.Clear();
            Rectangle rect;
            for (int r = 0; r < data.RNum; r++)
            {
                for (int c = 0; c < data.CNum; c++)
                {
                    rect = new Rectangle();
                    rect.X = c * data.Width;
                    rect.Y = r * data.Height;
                    rect.Width = data.Width - 1;
                    rect.Height = data.Height - 1;
                    _rects.Add(rect);
                }
            }
            _foreColor = data.FontColor;
            _blackColor = data.BlackColor;
            _type = Type.Unit;
            _ctrl.Refresh();
        }

        /// <summary>
        /// Frees only the three shared drawing objects; the control is not disposed here.
        /// </summary>
        public void Dispose()
        {
            brush.Dispose();
            font.Dispose();
            pen.Dispose();
        }


        /// <summary>
        /// Escape hides the control in every mode, and the other keys act only in gradient mode.
        /// Keys are matched by their Keys enum names.
        /// </summary>
        private void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode.ToString()== "Escape")
               _ctrl.Hide();
            if (_type == Type.GrayBar)
            {
                switch (e.KeyCode.ToString())
                {
                    // Left and Up raise the offset and Right and Down lower it, wrapping 256 to 1
                    // and 0 to 255. From 255, two Left presses give 256 and then 1, so the first
                    // column shows 0 and then 1.
                    case "Left":
                        if (_count == 256)
                        {
                            _count=1;
                        }                        
                        else 
                        {
                            _count++;
                        }
                        _color = _count;
                        _ctrl.Refresh();
                        break;
                    case "Right":
                        if (_count == 0)
                        {
                            _count=255;
                        }
                        else
                        {
                            _count--; 
                        }
                        _color = _count;
                        _ctrl.Refresh();
                        break;
                    case "Up":
                        if (_count == 256)
                        {
                            _count = 1;
                        }
                        else
                        {
                            _count++;
                        }
                        _color = _count;
                        _ctrl.Refresh();
                        break;
                    case "Down":
                        if (_count == 0)
                        {
                            _count = 255;
                        }
                        else
                        {
                            _count--;
                        }
                        _color = _count;
                        _ctrl.Refresh();
                        break;
                    // Space moves to the next channel in the cycle red, green, blue, gray and
                    // restarts the gradient at 0.
                    case "Space":
                        if (typeBar == 3)
                        {
                            typeBar = 0;
                        }
                        else
                        {
                            typeBar++;
                        }
                        _color = 0;
                        _count = 0;
                        _ctrl.Refresh();
                        break;
                    case "Tab":
                        if (!visible)
                        {
                            visible = true;
                        }
                        else
                        {
                            visible = false;
                        }
                        _ctrl.Refresh();
                        break;
                }
            }
        }
        /// <summary>
        /// Draws one vertical line per pixel column, giving column i the value (start + i) modulo
        /// 256 in the channel typeBar selects, so the ramp repeats every 256 columns; with start
        /// 250, column 10 gets 4.
        /// </summary>
        private void DrawGrayBar(Graphics g)
        {
            g.Clear(_blackColor);
            int start = _color;
            
            int windWidth = _ctrl.Size.Width;  //取窗口的宽度
            int windHeight = _ctrl.Size.Height;  //取窗口的高度            
                 
            string InformationR = _resources.GetString("String1");
            string InformationG = _resources.GetString("String2");
            string InformationB = _resources.GetString("String3");
            
            //创建字体和画笔
            Font font = new Font("黑体", 8);
            Brush brush = new SolidBrush(Color.FromArgb(255, 250, 250, 250));

            //红
            if (typeBar == 0)
            {
                for (int i = 0; i < _ctrl.Size.Width; i++)
                {
                    Pen pen = new Pen(Color.FromArgb(255, _color % 256, 0, 0));
                    Point p1 = new Point(i, 0);
                    Point p2 = new Point(i, _ctrl.Size.Height);
                    g.DrawLine(pen, p1, p2);
                    pen.Dispose();
                    // _color counts up across the columns and is put back to its starting value
                    // after the paint, so a repaint without a key or resize draws the same
                    // gradient.
                    _color++;
                }
            }
            //绿
            if (typeBar == 1)
            {
                for (int i = 0; i < _ctrl.Size.Width; i++)
                {
                    Pen pen = new Pen(Color.FromArgb(255, 0, _color % 256, 0));
                    Point p1 = new Point(i, 0);
                    Point p2 = new Point(i, _ctrl.Size.Height);
                    g.DrawLine(pen, p1, p2);
                    pen.Dispose();
                    _color++;
                }
            }
            //蓝
            if (typeBar == 2)
            {
                for (int i = 0; i < _ctrl.Size.Width; i++)
                {
                    Pen pen = new Pen(Color.FromArgb(255, 0, 0, _color % 256));
                    Point p1 = new Point(i, 0);
                    Point p2 = new Point(i, _ctrl.Size.Height);
                    g.DrawLine(pen, p1, p2);
                    pen.Dispose();
                    _color++;
                }
            }
            //灰
            if (typeBar == 3)
            {
                // Equal values on all three channels give a neutral gray ramp.
                for (int i = 0; i < _ctrl.Size.Width; i++)
                {
                    Pen pen = new Pen(Color.FromArgb(255, _color % 256, _color % 256, _color % 256));
                    Point p1 = new Point(i, 0);
                    Point p2 = new Point(i, _ctrl.Size.Height);
                    g.DrawLine(pen, p1, p2);
                    pen.Dispose();
                    _color++;
                }
            }

            _color = start;

            //显示
            if (visible)
            {
                // The labels start 140 px left of the right edge and are stacked 15 px apart, the
                // lowest 15 px above the bottom.
                g.DrawString(InformationR, font, brush, new Point(windWidth - 140, windHeight - 45));
                g.DrawString(InformationG, font, brush, new Point(windWidth - 140, windHeight - 30));
                g.DrawString(InformationB, font, brush, new Point(windWidth - 140, windHeight - 15));
            }

        }

        /// <summary>
        /// Switches to gradient mode without resetting the offset, channel or label visibility, so
        /// the gradient resumes its earlier state.
        /// </summary>
        public void SetGrayBarType()
        {
            _type = Type.GrayBar;
            _ctrl.Refresh();            
        }

        /// <summary>
        /// A resize restarts the gradient at 0 but leaves _count, so the next arrow key continues
        /// from the earlier key offset.
        /// </summary>
        private void ctrl_SizeChanged(object sender, EventArgs e)
        {
            _color = 0;
            _ctrl.Refresh();
        }

    }
}
