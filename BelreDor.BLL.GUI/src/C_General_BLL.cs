/*
 * Holds layout helpers for a grid of controllers or pixels: a two-way table between chip model
 * names and indices, position and size calculations, and a rubber-band rectangle drawn over a
 * control. C_CaculateForWindow turns columns, rows and a connect mode into an ordered list of
 * cells with ConnectMode2AddressArray. Its GetSanAddr, GetT10 and GetMicro methods then scale and
 * offset those cells into positions. GetBorderPoint, GetSize and GetMaxSize measure such position
 * lists, and JudgeBorde, JudgeMode and JudgeModeNew fit a measured size to an allowed width and
 * height. C_DrawRec keeps one rectangle in control coordinates and inverts it on screen to show
 * and to erase it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;

using BelreDor.DAL.UI;

namespace BelreDor.BLL.GUI
{
    /// <summary>
    /// Both methods share one table of 36 model names numbered 0 to 35, so a listed name converted
    /// to its index and back returns itself. The two switches must be changed together to keep that
    /// true.
    /// </summary>
    public class CVcsTool
    {
        /// <summary>
        /// IC型号转换为index
        /// </summary>
        /// <param name="enSymbol"></param>
        /// <returns></returns>
        public static int NametraslateInt(string name)
        {
            // Matching is exact and case-sensitive. An unknown name or null falls through with 0,
            // the same index as the first table entry.
            int _index = 0;
            switch (name)
            {
                case "GW6202b":
                    _index = 0;
                    break;
                case ("GW6205"):
                    _index = 1;
                    break;
                case ("UCS1903B/1903N"):
                    _index = 2;
                    break;
                case ("UCS2903"):
                    _index = 3;
                    break;
                case ("UCS1909B"):
                    _index = 4;
                    break;
                case ("UCS8903"):
                    _index = 5;
                    break;
                case ("UCS9809"):
                    _index = 6;
                    break;
                case ("UCS9812"):
                    _index = 7;
                    break;
                case ("UCS2909"):
                    _index = 8;
                    break;
                case ("UCS1912B"):
                    _index = 9;
                    break;
                case ("UCS2912"):
                    _index = 10;
                    break;
                case ("UCS9806"):
                    _index = 11;
                    break;
                case ("SM16703P"):
                    _index = 12;
                    break;
                case ("SM16803P"):
                    _index = 13;
                    break;
                case ("XT1511"):
                    _index = 14;
                    break;
                case ("UCS5603"):
                    _index = 15;
                    break;
                case ("TM1914"):
                    _index = 16;
                    break;
                case ("WS2811"):
                    _index = 17;
                    break;
                case ("WS2813"):
                    _index = 18;
                    break;
                case ("SK6812"):
                    _index = 19;
                    break;
                case ("SM16813P"):
                    _index = 20;
                    break;
                case ("UCS512B"):
                    _index = 21;
                    break;
                case ("UCS512B3"):
                    _index = 22;
                    break;
                case ("UCS512B4"):
                    _index = 23;
                    break;
                case ("UCS512A1"):
                    _index = 24;
                    break;
                case ("UCS512A2"):
                    _index = 25;
                    break;
                case ("UCS512C0"):
                    _index = 26;
                    break;
                case ("UCS512C1"):
                    _index = 27;
                    break;
                case ("UCS512C"):
                    _index = 28;
                    break;
                case ("UCS512T"):
                    _index = 29;
                    break;
                case ("MY9933"):
                    _index = 30;
                    break;
                case ("MY9221"):
                    _index = 31;
                    break;
                case ("MY9231"):
                    _index = 32;
                    break;
                case ("MBI6023"):
                    _index = 33;
                    break;
                case ("ICND2110"):
                    _index = 34;
                    break;
                case ("MBI6033"):
                    _index = 35;
                    break;
            }
            return _index;
        }

        /// <summary>
        /// IC型号index转换为ASC字符
        /// </summary>
        /// <param name="enSymbol"></param>
        /// <returns></returns>
        public static string InttraslateName(int _index)
        {
            // An index outside 0 to 35, including a negative one, returns the first table name.
            string name = "GW6202b";
            switch (_index)
            {
                case 0:
                    name = "GW6202b";
                    break;
                case 1:
                    name = "GW6205";
                    break;
                case 2:
                    name = "UCS1903B/1903N";
                    break;
                case 3:
                    name = "UCS2903";
                    break;
                case 4:
                    name = "UCS1909B";
                    break;
                case 5:
                    name = "UCS8903";
                    break;
                case 6:
                    name = "UCS9809";
                    break;
                case 7:
                    name = "UCS9812";
                    break;
                case 8:
                    name = "UCS2909";
                    break;
                case 9:
                    name = "UCS1912B";
                    break;
                case 10:
                    name = "UCS2912";
                    break;
                case 11:
                    name = "UCS9806";
                    break;
                case 12:
                    name = "SM16703P";
                    break;
                case 13:
                    name = "SM16803P";
                    break;
                case 14:
                    name = "XT1511";
                    break;
                case 15:
                    name = "UCS5603";
                    break;
                case 16:
                    name = "TM1914";
                    break;
                case 17:
                    name = "WS2811";
                    break;
                case 18:
                    name = "WS2813";
                    break;
                case 19:
                    name = "SK6812";
                    break;
                case 20:
                    name = "SM16813P";
                    break;
                case 21:
                    name = "UCS512B";
                    break;
                case 22:
                    name = "UCS512B3";
                    break;
                case 23:
                    name = "UCS512B4";
                    break;
                case 24:
                    name = "UCS512A1";
                    break;
                case 25:
                    name = "UCS512A2";
                    break;
                case 26:
                    name = "UCS512C0";
                    break;
                case 27:
                    name = "UCS512C1";
                    break;
                case 28:
                    name = "UCS512C";
                    break;
                case 29:
                    name = "UCS512T";
                    break;
                case 30:
                    name = "MY9933";
                    break;
                case 31:
                    name = "MY9221";
                    break;
                case 32:
                    name = "MY9231";
                    break;
                case 33:
                    name = "MBI6023";
                    break;
                case 34:
                    name = "ICND2110";
                    break;
                case 35:
                    name = "MBI6033";
                    break;
            }
            return name;
        }
    }


    /// <summary>
    /// Holds no fields; every method works only on its arguments, and JudgeBorde and JudgeMode also
    /// read CConstant settings.
    /// </summary>
    public class C_CaculateForWindow
    {
        /// <summary>
        /// 根据像素点索引和每个点的宽度集合得到最终点的集合
        /// </summary>
        /// <param name="pa">像素点索引集合</param>
        /// <param name="width">点的宽度集合</param>
        /// <returns></returns>
        public Point[] GetEndArray(Point[] pa, int[] width, int[] height)
        {
            // Adds the matching width and height to each start point to get its end corner, e.g.
            // (10,4) with 8 and 2 gives (18,6). Both arrays are indexed like pa, so a shorter one
            // throws IndexOutOfRangeException.
            List<Point> pl = new List<Point>();
            for (int i = 0; i < pa.Length; i++)
            {
                int new_X = pa[i].X + width[i];
                int new_Y = pa[i].Y + height[i];
                pl.Add(new Point(new_X, new_Y));
            }
            return pl.ToArray();
        }

        //根据点的集合和最大或最小的标志返回最下或最大点
        public Point GetBorderPoint(Point[] pa, bool Min)
        {
            // Starts from the first point, so an empty array throws. X and Y are tracked
            // separately, giving a bounding-box corner that need not be one of the points:
            // {(5,1),(2,7)} gives (2,1) for Min and (5,7) otherwise.
            Point p = pa[0];
            if (Min)//传入的时起始点集合,获取最小点
            {
                for (int i = 0; i < pa.Length; i++)
                {
                    if (p.X > pa[i].X)
                    {
                        p.X = pa[i].X;
                    }
                    if (p.Y > pa[i].Y)
                    {
                        p.Y = pa[i].Y;
                    }
                }
            }
            else
            {
                for (int i = 0; i < pa.Length; i++)
                {
                    if (p.X < pa[i].X)
                    {
                        p.X = pa[i].X;
                    }
                    if (p.Y < pa[i].Y)
                    {
                        p.Y = pa[i].Y;
                    }
                }
            }
            return p;
        }

        public Point ChangePoint(Point p, int multiple)
        {
            // Integer division truncates toward zero, so a positive X snaps down to a multiple
            // (300 with 128 gives 256, 70 with 32 gives 64), a negative X moves up toward zero
            // (-10 with 32 gives 0), and a multiple of 0 throws. Y is kept.
            return new Point() { X = p.X / multiple * multiple, Y = p.Y};//强制X轴达到倍数
        }

        public Size GetSize(Point[] pa, int[] width, int[] height)
        {
            Size s = new Size();
            // Measures from the start-point corner, with its X snapped down to a multiple of 128,
            // to the end-point corner. Example: starts (130,0),(200,10) with widths 50,60 and
            // heights 8,8 give ends (180,8),(260,18). The start corner (130,0) becomes (128,0), so
            // the size is 132 by 18.
            Point[] other = GetEndArray(pa, width, height);
            Point start = ChangePoint(GetBorderPoint(pa, true), 128);//强制X轴达到128，向下
            Point end = GetBorderPoint(other, false);//X轴不做强制处理，半个点也算有意义
            s.Width = end.X - start.X;
            s.Height = end.Y - start.Y;
            return s;
        }

        public Size GetSize(Point[] start, Point[] end)
        {
            Size s = new Size();
            // Same measurement from ready start and end arrays but without the 128 snap, so the
            // two overloads can differ in width for the same cells.
            Point sp = GetBorderPoint(start, true);
            Point ep = GetBorderPoint(end, false);//X轴不做强制处理，半个点也算有意义
            s.Width = ep.X - sp.X;
            s.Height = ep.Y - sp.Y;
            return s;
        }

        /// <summary>
        /// 计算边界信息
        /// </summary>
        /// <param name="s"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public bool JudgeBorde(Size s, out Size newSize)
        {
            bool result = false;
            newSize = new Size();
            newSize.Width = s.Width;//默认为宽度为原始数据的宽度
            newSize.Height = s.Height;//默认为高度为原始数据的高度

            if (CConstant.m_mainType == CConstant.MainType.I || CConstant.m_mainType == CConstant.MainType.II)
            {
                newSize = new Size(1024, 600); 
                return result = true;
            }
            int widthMax = CConstant.WholeWidth;
            // Type A, and type B with Zallara set, keep WholeWidth, which is also the width for
            // any type not named here. Type B without Zallara, V and V_Recede use WholeWidthC5M
            // instead.
            if (((CConstant.Zallara) && (CConstant.m_mainType == CConstant.MainType.B)) || (CConstant.m_mainType == CConstant.MainType.A))
            {
                widthMax = CConstant.WholeWidth;
            }
            else if ((CConstant.m_mainType == CConstant.MainType.B) || (CConstant.m_mainType == CConstant.MainType.V) || (CConstant.m_mainType == CConstant.MainType.V_Recede))
            {
                widthMax =CConstant.WholeWidthC5M;
            }
            // Tries widths from widthMax down to 512 in steps of 128. Each width allows
            // WholeSize/width rows. The first width with enough rows decides the result, and
            // narrower widths are never tried after it.
            for (int width = widthMax; width >= 512; width -= 128)
            {
                // As width falls, h rises, so the first width with enough rows is the widest that
                // fits. The area test below multiplies h by newSize.Width, which still holds
                // s.Width at that point.
                int h = CConstant.WholeSize / width;//F33W => 1023/60=17
                if (s.Height <= h)//这里前事满足width*height<=61440
                {
                    newSize.Height = h;//special high
                    // Success replaces Width with the candidate width. Failure returns false with
                    // Height already set to h and Width still equal to s.Width.
                    if (newSize.Height * newSize.Width <= CConstant.WholeSize)
                    {
                        newSize.Width = width;//special width
                        return result = true;
                    }
                    else
                    {
                        return result = false;
                    }
                }
            }
            // Reached when no tried width gives enough rows or widthMax is below 512; newSize then
            // still equals s.
            return result;
        }

        /// <summary>
        /// <para>width/16 != 0,combind=1 else 0</para>
        /// 宽度除以16后是否余数，当是点发送模式时默认为余数=1
        /// </summary>
        /// <param name="witdh"></param>
        /// <returns></returns>
        public int DisModeDIV(int witdh)
        {
            // Returns 1 when the width is not a multiple of 16, e.g. 40 gives 1 and 48 gives 0. A
            // negative value such as -8 also gives 1, because % keeps the sign of the dividend.
            int combind = 0;
            if (witdh % 16 != 0)
            {
                combind = 1;
            }
            return combind;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="transmit"></param>
        /// <param name="drawPanel"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public bool JudgeMode(Size s, int transmit, out Size newSize)
        {
            bool result = false;
            newSize = new Size(0, 0);
            // Tries widths 1024, 512, 256, 128, 64 and 32, giving 60, 120, 240, 480, 960 and 1920
            // rows out of 61440. Example: a size of 100 by 50 fits at 1024 since 50 <= 60 and 60 *
            // 100 = 6000, so newSize becomes 1024 by 60.
            for (int width = 1024; width >= 32; width /= 2)
            {
                int h = 61440 / width;//F33W => 1023/60=17
                if (s.Height <= h)//这里前事满足width*height<=61440
                {
                    newSize.Height = h;//special high
                    // Only the first width with enough rows is tested. If its area check fails,
                    // the result is false, or with CConstant.Zallara set, whatever JudgeModeNew
                    // decides from s alone.
                    if (newSize.Height * s.Width <= 61440)
                    {
                        newSize.Width = width;//special width
                        return result = true;
                    }
                    else if (CConstant.Zallara)//在允许有余数的情况下优先4pixle行展示
                    {
                        return result = JudgeModeNew(s, out newSize);
                    }
                    else
                    {
                        return result = false;
                    }
                }
            }
            // Heights above 1920 match no width, so the result is false with newSize left at 0 by
            // 0.
            return result;
        }

        /// <summary>
        /// 在没有余数的情况下优先显示行数
        /// </summary>
        /// <param name="s"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public bool JudgeModeNew(Size s, out Size newSize)
        {
            newSize = new Size(0, 0);
            // A size at most 16 high and 3840 wide becomes 3840 by 16, which uses the full 61440.
            // A wider one fails without trying other widths.
            if (s.Height <= 16)//这里前事满足width*height<=61440
            {
                if (s.Width <= 3840)
                {
                    newSize = new Size(3840, 16);
                    return true;
                }
                return false;
            }
            else
            {
                bool result = false;
                // Widths 768, 384, 192 and 96 give 80, 160, 320 and 640 rows, and only the first
                // width with enough rows is checked. Example: 2000 by 50 stops at 768 since 50 <=
                // 80, but 80 * 2000 = 160000 exceeds 61440, so the result is false.
                for (int width = 768; width >= 96; width /= 2)
                {
                    int h = 61440 / width;//F33W => 1023/60=17
                    if (s.Height <= h)//这里前事满足width*height<=61440
                    {
                        newSize.Height = h;//special high
                        if (newSize.Height * s.Width <= 61440)
                        {
                            newSize.Width = width;//special width
                            return result = true;
                        }
                        else
                        {
                            return result = false;
                        }

                    }
                }
                // Heights above 640 reach here, returning false with newSize 0 by 0.
                return result;
            }
        }

        public int[] Rank(int[] data)
        {
            // Lists the indices of data in ascending order of value by repeated minimum search,
            // marking each chosen entry with int.MaxValue, so the caller's array is overwritten.
            // Ties go to the lower index because only a strictly smaller value replaces the
            // minimum. Example: {30,10,20} gives {1,2,0}.
            List<int> result = new List<int>();
            for (int i = 0; i < data.Length; i++)
            {
                int min = data[0];
                int Index = 0;
                for (int j = 1; j < data.Length; j++)
                {
                    if (min > data[j])
                    {
                        min = data[j];
                        Index = j;
                    }
                }
                data[Index] = int.MaxValue;
                result.Add(Index);
            }
            return result.ToArray();
        }

        public Point[] T10viewArray(Point[] data, int[] order)
        {
            // Takes data[order[i]] for each i, so an order from Rank lists the points by the
            // values Rank sorted. Every order entry must be a valid index into data.
            Point[] result = new Point[order.Length];
            for (int i = 0; i < order.Length; i++)
            {
                result[i] = data[order[i]];
            }
            return result;
        }

        /// <summary>
        /// 与模式无关
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public Size GetMaxSize(Point[] start, Point[] end)
        {
            // Keeps the largest end-minus-start width and the largest height separately, so they
            // may come from different pairs. Both start at 0, so negative differences or an empty
            // start give 0 by 0, and end must be at least as long as start.
            Size temp = new Size();
            for (int i = 0; i < start.Length; i++)
            {
                int w = end[i].X - start[i].X;
                int h = end[i].Y - start[i].Y;
                if (temp.Width < w)
                {
                    temp.Width = w;
                }
                if (temp.Height < h)
                {
                    temp.Height = h;
                }
            }
            return temp;
        }

        //行列号转换为连接顺序
        public Point[] ConnectMode2AddressArray(int cNum, int rNum, int connectMode)
        {
            // Gives the same order as CUtilities.ConnectMode2AddressArray for the same arguments,
            // built from this class's own GetUnit, EvenReverse and AllReverse.
            List<Point[]> data = new List<Point[]>();
            List<Point> add = new List<Point>();
            switch (connectMode)
            {
                case 0://"横线 S型"

                    data = GetUnit(cNum, rNum, true);
                    data = EvenReverse(data);
                    break;
                // For mode 1 with cNum 2 and rNum 3, the first column runs down and the second
                // runs back up: (0,0),(0,1),(0,2),(1,2),(1,1),(1,0).
                case 1://"竖线 S型"

                    data = GetUnit(cNum, rNum, false);
                    data = EvenReverse(data);
                    break;
                case 2://"横线 Z型"

                    data = GetUnit(cNum, rNum, true);
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 3://"竖线 Z型"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = EvenReverse(data);
                    break;
                case 4://"横线 N型"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = EvenReverse(data);
                    break;
                case 5://"竖线 N型"

                    data = GetUnit(cNum, rNum, false);
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 6://"横线 NZ型"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                case 7://"竖线 NZ型"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = AllReverse(data);
                    data = EvenReverse(data);
                    break;
                // Modes 8 to 15 skip EvenReverse, so all groups run the same way; mode 8 on 3 by 2
                // gives (0,0),(1,0),(2,0),(0,1),(1,1),(2,1).
                case 8://"横线 单排"

                    data = GetUnit(cNum, rNum, true);
                    break;
                case 9://"竖线 单排"

                    data = GetUnit(cNum, rNum, false);
                    break;
                case 10://"横线 单列"

                    data = GetUnit(cNum, rNum, true);
                    data = AllReverse(data);
                    break;
                case 11://"竖线 单列"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    break;
                case 12://"横线 Z单排"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    break;
                case 13://"竖线 Z单排"

                    data = GetUnit(cNum, rNum, false);
                    data = AllReverse(data);
                    break;
                case 14://"横线 N单排"

                    data = GetUnit(cNum, rNum, true);
                    data.Reverse();
                    data = AllReverse(data);
                    break;
                case 15://"竖线 N单排"

                    data = GetUnit(cNum, rNum, false);
                    data.Reverse();
                    data = AllReverse(data);
                    break;
            }
            List<Point> da = new List<Point>();
            foreach (Point[] pa in data)
            {
                foreach (Point p in pa)
                {
                    da.Add(p);
                }
            }
            return da.ToArray();
        }

        /// <summary>
        /// 获取控制器布局码单元
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        /// <param name="isH">按行布局</param>
        /// <returns></returns>
        private List<Point[]> GetUnit(int cNum, int rNum, bool isH)
        {
            List<Point[]> data = new List<Point[]>();
            List<Point> add = new List<Point>();
            // Each group is copied out with ToArray before the shared buffer is cleared, so groups
            // share no storage. isH gives one group per row; otherwise there is one group per
            // column.
            if (isH)
            {
                for (int r = 0; r < rNum; r++)
                {
                    add.Clear();
                    for (int c = 0; c < cNum; c++)
                    {
                        add.Add(new Point(c, r));
                    }
                    data.Add(add.ToArray());
                }
            }
            else
            {
                for (int c = 0; c < cNum; c++)
                {
                    add.Clear();
                    for (int r = 0; r < rNum; r++)
                    {
                        add.Add(new Point(c, r));
                    }
                    data.Add(add.ToArray());
                }
            }
            return data;
        }
        /// <summary>
        /// 偶数索引反转
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<Point[]> EvenReverse(List<Point[]> data)
        {
            List<Point> add = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                // Reverses groups at odd indices in place, leaving index 0 as built, and returns
                // the same list.
                if (i % 2 != 0)
                {
                    add.Clear();
                    add.AddRange(data[i]);
                    add.Reverse();
                    data[i] = add.ToArray();
                }
            }
            return data;
        }

        private List<Point[]> AllReverse(List<Point[]> data)
        {
            // Reverses the points inside each group in place, without changing the order of the
            // groups.
            List<Point> add = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                add.Clear();
                add.AddRange(data[i]);
                add.Reverse();
                data[i] = add.ToArray();
            }
            return data;
        }


        /// <summary>
        /// 获取T1.0的坐标偏移，是多控制器的
        /// 前期给T1.0做准备
        /// </summary>
        /// <param name="relativeStart"></param>
        /// <param name="ownStart"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="view"></param>
        /// <returns></returns>
        public Point[] GetViewAddress(Point number, int connectMode, Point size)
        {
            List<Point> l = new List<Point>();
            // Scales each (column, row) cell by size. Example: number (2,2), mode 0 and size
            // (32,16) give (0,0),(32,0),(32,16),(0,16).
            Point[] view = ConnectMode2AddressArray(number.X, number.Y, connectMode);
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                temp.X = view[i].X * size.X;
                temp.Y = view[i].Y * size.Y;
                l.Add(temp);
            }
            return l.ToArray();
        }

        public int[] GetDisAddress(int c, int r, int mode)
        {
            List<int> temp = new List<int>();
            List<int> view = new List<int>();
            for (int i = 0; i < c * r; i++)
            {
                temp.Add(i);
            }
            // temp holds 0 to c*r-1, so the result is the flattened index where each group starts.
            // Even modes are built from rows of c points and odd modes from columns of r points.
            // Example: c 3 and r 2 give {0,3} for an even mode and {0,2,4} for an odd one.
            if ((mode % 2) == 0)
            {
                for (int i = 0; i < c * r; i += c)
                {
                    view.Add(temp[i]);
                }
            }
            else
            {
                for (int i = 0; i < c * r; i += r)
                {
                    view.Add(temp[i]);
                }
            }
            return view.ToArray();
        }

        /// <summary>
        /// 获取控制器坐标偏移，是多控制器的
        /// 前期给T1.0做准备
        /// </summary>
        /// <param name="relativeStart"></param>
        /// <param name="ownStart"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="view">连接顺序偏移</param>
        /// <returns></returns>
        public Point[] GetSanAddr(Point relativeStart, Point ownStart, int width, int height, int cNum, int rNum, int connectMode)
        {
            List<Point> l = new List<Point>();
            // Each position is the offset ownStart minus relativeStart plus the cell index times
            // width and height. Example: relativeStart (10,0), ownStart (42,8), width 16, height 4
            // and cell (1,1) give (48,12).
            Point[] view = ConnectMode2AddressArray(cNum, rNum, connectMode);
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                temp.X = ownStart.X - relativeStart.X + view[i].X * width;
                temp.Y = ownStart.Y - relativeStart.Y + view[i].Y * height;
                l.Add(temp);
            }
            return l.ToArray();
        }

        /// <summary>
        /// 获取控制器坐标偏移，是多控制器的，仅为T1.0服务
        /// 前期给T1.0做准备
        /// </summary>
        /// <param name="relativeStart"></param>
        /// <param name="ownStart"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="view">连接顺序偏移 Number,ConnectMode</param>
        /// <returns></returns>
        public Point[] GetSanAddr_1(Point relativeStart, Point ownStart, int width, int height, Point[] view)
        {
            List<Point> l = new List<Point>();
            // Applies the GetSanAddr formula to an order the caller built; a null order gives an
            // empty array instead of an exception.
            if (view == null)
            {
                return l.ToArray();
            }
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                temp.X = ownStart.X - relativeStart.X + view[i].X * width;
                temp.Y = ownStart.Y - relativeStart.Y + view[i].Y * height;
                l.Add(temp);
            }
            return l.ToArray();
        }

        /// <summary>
        /// T10保存起始地址
        /// </summary>
        /// <param name="relativeStart"></param>
        /// <param name="ownStart"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="view">连接顺序偏移 Number,ConnectMode</param>
        /// <returns></returns>
        public Point[] GetT10Addr(Point relativeStart, Point ownStart, int width, int height, Point[] view)
        {
            List<Point> l = new List<Point>();
            if (view == null)
            {
                return l.ToArray();
            }
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                temp.X = ownStart.X - relativeStart.X + view[i].X * width;
                temp.Y = ownStart.Y - relativeStart.Y + view[i].Y * height;
                // X is snapped down to a multiple of 32 after the offset, so the GetSanAddr
                // example (48,12) becomes (32,12); Y is unchanged.
                temp = ChangePoint(temp, 32);
                l.Add(temp);
            }
            return l.ToArray();
        }

        public Point[] GetT10AddrStart(Point relativeStart, Point ownStart, int width, int height, int cNum, int rNum, int connectMode)
        {
            List<Point> l = new List<Point>();
            // Same snapped starts as GetT10Addr, with the order built here from cNum, rNum and
            // connectMode.
            Point[] view = ConnectMode2AddressArray(cNum, rNum, connectMode);
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                temp.X = ownStart.X - relativeStart.X + view[i].X * width;
                temp.Y = ownStart.Y - relativeStart.Y + view[i].Y * height;
                temp = ChangePoint(temp, 32);
                l.Add(temp);
            }
            return l.ToArray();
        }

        public Point[] GetT10EndAddr(Point relativeStart, Point ownStart, int width, int height, int cNum, int rNum, int connectMode)
        {
            List<Point> l = new List<Point>();
            Point[] view = ConnectMode2AddressArray(cNum, rNum, connectMode);
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                // Adds one more width and height and skips the snap, giving each cell's
                // bottom-right corner. With the same arguments as GetT10AddrStart, both arrays
                // list cells in the same order, so index i pairs a start with its end for
                // GetMaxSize or GetSize(start, end).
                temp.X = ownStart.X - relativeStart.X + view[i].X * width + width;
                temp.Y = ownStart.Y - relativeStart.Y + view[i].Y * height + height;
                l.Add(temp);
            }
            return l.ToArray();
        }

        /// <summary>
        /// 仅在T2.0时使用
        /// </summary>
        /// <param name="relativeStart"></param>
        /// <param name="ownStart"></param>
        /// <param name="number"></param>
        /// <param name="size"></param>
        /// <param name="connectMode"></param>
        /// <returns></returns>
        public Point[] GetMicroAddr(Point relativeStart, Point number, Point size, int connectMode)
        {
            List<Point> point = new List<Point>();
            Point[] view = ConnectMode2AddressArray(number.X, number.Y, connectMode);
            for (int i = 0; i < view.Length; i++)
            {
                Point temp = new Point();
                // Only the remainder of relativeStart.X within 32 is used as the base, e.g. 70
                // gives 6, and Y gets no base. A negative relativeStart.X gives a negative
                // remainder.
                temp.X = relativeStart.X % 32 + view[i].X * size.X;
                temp.Y = view[i].Y * size.Y;
                point.Add(temp);
            }
            return point.ToArray();
        }

        /// <summary>
        /// 获取控制器内部数据块绑定偏移
        /// 仅在T2.0时使用
        /// </summary>
        /// <param name="relativeStart">0</param>
        /// <param name="ownStart">0</param>
        /// <param name="width">包末长度</param>
        /// <param name="height">包末高度</param>
        /// <param name="view">像素在控制器内部连接顺序</param>
        /// <param name="length">箱包总个数</param>
        /// <returns></returns>
        public Point[] GetMicroAddr_1(Point relativeStart, Point[] ViewAddress)
        {
            List<Point> point = new List<Point>();
            // Adds the same remainder of relativeStart.X within 32 to each ready address. There is
            // no null check here, so a null array throws.
            for (int i = 0; i < ViewAddress.Length; i++)
            {
                Point temp = new Point();
                temp.X = relativeStart.X % 32 + ViewAddress[i].X;//为了简便将x相对坐标的基础值减去了
                temp.Y = ViewAddress[i].Y;
                point.Add(temp);
            }
            return point.ToArray();
        }
    }

    public class C_DrawRec
    {
        #region "绘画相关处理"
        /// <summary>
        /// Held in the coordinates of control and turned into screen coordinates only when drawn.
        /// </summary>
        Rectangle MouseRect = Rectangle.Empty;
        Control control;
        /// <summary>
        /// True from a mouse-down until DrawEnd; while it is false, moves and mouse-ups are
        /// ignored.
        /// </summary>
        private bool MouseIsDow;

        public Rectangle MouseRect_Size
        {
            // Setting it during a drag changes which frame the next ResizeToRectangle inverts, so
            // the frame already on screen would stay.
            get { return MouseRect; }
            set { MouseRect = value; }
        }

        public C_DrawRec(Control control)
        {
            this.control = control;
        }

        public void ResizeToRectangle(Point p)
        {
            // The frame is inverted, so drawing the same rectangle twice restores the screen. That
            // is why the old rectangle is drawn before the size changes and the new one after.
            DrawRectangle();//清除上一次的绘图
            MouseRect.Width = p.X - MouseRect.Left;
            MouseRect.Height = p.Y - MouseRect.Top;
            DrawRectangle();//重绘绘图
        }

        /// <summary>
        ///绘制矩形
        /// </summary>
        public void DrawRectangle()
        {
            // DrawReversibleFrame paints directly on the screen, not through the control's Paint,
            // so it needs screen coordinates.
            Rectangle rect = control.RectangleToScreen(MouseRect);
            ControlPaint.DrawReversibleFrame(rect, Color.Black, FrameStyle.Thick);
        }

        /// <summary>
        /// 开始绘图
        /// </summary>
        /// <param name="StartPoint">开始绘图点</param>
        public void DrawStart(Point StartPoint)
        {
            // Capturing the mouse and clipping the cursor to the control's screen bounds keeps
            // move and up events on this control until DrawEnd. The rectangle starts empty at
            // StartPoint.
            control.Capture = true;
            Rectangle controlRect = new Rectangle(0, 0, control.Width, control.Height);
            Cursor.Clip = control.RectangleToScreen(controlRect);
            MouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);
        }
        /// <summary>
        /// 绘图结束
        /// </summary>
        public void DrawEnd()
        {
            control.Capture = false;
            Cursor.Clip = Rectangle.Empty;
            MouseIsDow = false;
            // Drawing before MouseRect is cleared inverts the last frame shown and so removes it.
            DrawRectangle();
            MouseRect = Rectangle.Empty;
        }

        #region 画矩形相关事件
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is set first so the following move events resize the rectangle.
            MouseIsDow = true;
            DrawStart(e.Location);
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseIsDow)
            {
                ResizeToRectangle(e.Location);
            }
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up with no drag started does not call DrawEnd, so no stray frame is
            // inverted.
            if (MouseIsDow)
            {
                DrawEnd();
            }
        }
        #endregion 画矩形相关事件
        #endregion
    }
}
