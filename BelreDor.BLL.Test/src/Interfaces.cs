using System;
using System.Drawing;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 单个灰度显示
    /// </summary>
    interface IGray
    {
        void SetGray(SGray data);
    }

    /// <summary>
    /// 扫描线显示
    /// </summary>
    interface IGrid
    {
        void SetGrid(SGrid data);
    }

    /// <summary>
    /// 单元格显示
    /// </summary>
    interface IUnit
    {
        void SetDraw(SUnit data);
    }

    /// <summary>
    /// 单个灰度测试：Data 是最近一次显示的灰度
    /// </summary>
    interface IGrayTest : IGray
    {
        SGray Data { get; set; }
    }

    /// <summary>
    /// 扫描线测试：Start 按 Data.Speed 逐步移动扫描线
    /// </summary>
    interface IGridTest : IGrid
    {
        SGrid Data { get; set; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// 单元格测试：Start 按 Data 画出单元格
    /// </summary>
    interface IUnitTest : IUnit
    {
        SUnit Data { get; set; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// 显示窗口的位置和大小
    /// </summary>
    interface IBorder
    {
        Point GetLocation();

        void SetLocation(Point point);

        Size GetSize();

        void SetSize(Size size);
    }

    /// <summary>
    /// 定时驱动：每隔 ScaleTime 毫秒触发一次 Action
    /// </summary>
    interface IEngine
    {
        event EventHandler Action;

        void SetScaleTime(int time);

        int GetScaleTime();

        void Start();

        void Stop();
    }
}
