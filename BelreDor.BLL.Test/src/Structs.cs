/*
 * Plain value types for test-pattern settings: a gray level as a color channel plus value,
 * scan-line settings (colors, speed, spacing, offset, direction) and a cell grid (colors, column
 * and row counts, cell size).
 */
using System;
using System.Drawing;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 灰度颜色
    /// </summary>
    enum EColor
    {
        Red,
        Green,
        Blue,
        White
    }

    /// <summary>
    /// 扫描线方向，可组合（CDraw 按位判断 1 横向、2 纵向、4 左上、8 左下）
    /// </summary>
    [Flags]
    enum EGrid
    {
        /// <summary>
        /// Each direction is its own bit, so directions combine with OR: HorizontalBar |
        /// VerticalBar is 3 and draws both.
        /// </summary>
        HorizontalBar = 0x1,
        VerticalBar = 0x2,
        LeftDiagonalBar = 0x4,
        RightDiagonalBar = 0x8
    }

    /// <summary>
    /// 单个灰度：颜色和灰度值（0..255）
    /// </summary>
    struct SGray
    {
        public EColor Color;
        public int Value;
    }

    /// <summary>
    /// 扫描线：线色、底色、速度（毫秒）、间距、起始偏移和方向
    /// </summary>
    struct SGrid
    {
        public Color FontColor;
        public Color BlackColor;
        public int Speed;
        public int ScaleWidth;
        public int Offset;
        public EGrid GridType;
    }

    /// <summary>
    /// 单元格：线色、底色、列数、行数、单元宽高（像素）
    /// </summary>
    struct SUnit
    {
        public Color FontColor;
        public Color BlackColor;
        public int CNum;
        public int RNum;
        public int Width;
        public int Height;
    }
}
