/*
 * Holds receiving-card layout settings: card counts per axis, card size, connection type, cards
 * per port, a start point and a flag. As a struct, assignment copies all values.
 */
using System.Drawing;

namespace BelreDor.BLL.GUI
{
    public struct MappingPar
    {
        //接收卡数量X轴
        public int nRvcardNumX { get; set; }

        //接收卡数量Y轴
        public int nRvcardNumY { get; set; }

        //接收卡宽度
        public int nRvcardWidth { get; set; }

        //接收卡高度
        public int nRvcardHeight { get; set; }

        //连接类型
        public int nConnectType { get; set; }

        //每路 对应的 接收卡数
        public int nDisPortNum { get; set; }

        public Point LedStartPoint { get; set; }

        public bool isMdea { get; set; }



    }
}
