/*
 * Holds the routing, address and display parameters that SendData turns into 55-prefixed frames,
 * plus a point list for row scans. The copy constructor duplicates a whole configuration with a
 * fresh DisplayAddr array. PasteDisplayAddr replaces only the point list, so one object can be
 * copied and then given another object's points. Several int properties are narrower on the wire:
 * SendData sends only the low 16 bits of Micro_PHY, Micro_Dot, Start_Y and the Start_X values.
 * Micro_Addr_X and Micro_Addr_Y go out either as 12-bit halves or as single bytes, depending on
 * the frame.
 */
using System.Drawing;

namespace Calculation.Utilities
{
    /// <summary>
    /// 点扫及外显相关操作配置类
    /// </summary>
    public class Testdata
    {
        /// <summary>
        /// This constructor leaves DisplayAddr null, so it must be assigned before the object is
        /// passed to priraViaSet or used as the source of a copy.
        /// </summary>
        public Testdata() { }
        /// <summary>
        /// Copies every property except isSend, which starts false on the copy. data.DisplayAddr
        /// must be non-null, because reading its Length otherwise throws NullReferenceException.
        /// </summary>
        public Testdata(Testdata data)
        {
            this.Main_Port = data.Main_Port;
            this.Dist_PHY = data.Dist_PHY;
            this.Dist_Port = data.Dist_Port;
            this.Micro_PHY = data.Micro_PHY;
            this.Micro_sp_para = data.Micro_sp_para;
            this.Micro_Dot = data.Micro_Dot;
            this.Micro_Addr_Y = data.Micro_Addr_Y;
            this.Micro_Addr_X = data.Micro_Addr_X;
            this.Command = data.Command;
            this.Col = data.Col;
            this.Row = data.Row;
            // A new array is allocated, so later changes to either object's DisplayAddr array do
            // not affect the other.
            this.DisplayAddr = new Point[data.DisplayAddr.Length];
            for (int i = 0; i < data.DisplayAddr.Length; i++)
            {
                // Point is a value type, so the elements would be copied anyway; what keeps the
                // objects independent is the new array.
                this.DisplayAddr[i] = new Point(data.DisplayAddr[i].X, data.DisplayAddr[i].Y);
            }
            this.Dist_Mode = data.Dist_Mode;
            this.Start_Y = data.Start_Y;
            this.Start_X_Port0 = data.Start_X_Port0;
            this.Start_X_Port1 = data.Start_X_Port1;
            this.Start_X_Port2 = data.Start_X_Port2;
            this.Start_X_Port3 = data.Start_X_Port3;
            this.Start_X_Port4 = data.Start_X_Port4;
            this.Start_X_Port5 = data.Start_X_Port5;
            this.Start_X_Port6 = data.Start_X_Port6;
            this.Start_X_Port7 = data.Start_X_Port7;
        }
        /// <summary>
        /// Replaces only DisplayAddr with a new array of the source's points and drops the old
        /// array; the other properties stay as they are. It returns true on every path that does
        /// not throw.
        /// </summary>
        public bool PasteDisplayAddr(Testdata data)
        {
            this.DisplayAddr = new Point[data.DisplayAddr.Length];
            for (int i = 0; i < data.DisplayAddr.Length; i++)
            {
                this.DisplayAddr[i] = new Point(data.DisplayAddr[i].X, data.DisplayAddr[i].Y);
            }
            return true;
        }
        /// <summary>
        /// 外显口参数
        /// </summary>
        public byte Main_Port { get; set; }
        /// <summary>
        /// 一级机PHY
        /// </summary>
        public byte Dist_PHY { get; set; }
        /// <summary>
        /// 一级机外显口
        /// </summary>
        public byte Dist_Port { get; set; }
        /// <summary>
        /// 二级机PHY
        /// </summary>
        public int Micro_PHY { get; set; }
        /// <summary>
        /// 二级机级联
        /// </summary>
        public byte Micro_sp_para { get; set; }
        /// <summary>
        /// 扫点设置
        /// </summary>
        public int Micro_Dot { get; set; }
        /// <summary>
        /// 二级机纵向地址或列数
        /// </summary>
        public int Micro_Addr_Y { get; set; }
        /// <summary>
        /// 二级机横向地址或行数
        /// </summary>
        public int Micro_Addr_X { get; set; }
        /// <summary>
        /// 命令
        /// </summary>
        public byte Command { get; set; }
        /// <summary>
        /// 外显屏列数
        /// </summary>
        public int Col { get; set; }
        /// <summary>
        /// 行数
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// 列数缓存数组
        /// </summary>
        public System.Drawing.Point[] DisplayAddr { get; set; }
        /// <summary>
        /// 外显方式模式选择
        /// </summary>
        public byte Dist_Mode { get; set; }
        /// <summary>
        /// 外显开始行
        /// </summary>
        public int Start_Y { get; set; }
        /// <summary>
        /// 外显Port0列数
        /// </summary>
        public int Start_X_Port0 { get; set; }
        /// <summary>
        ///  外显Port1列数
        /// </summary>
        public int Start_X_Port1 { get; set; }
        /// <summary>
        /// 外显Port2列数
        /// </summary>
        public int Start_X_Port2 { get; set; }
        /// <summary>
        /// 外显Port3列数
        /// </summary>
        public int Start_X_Port3 { get; set; }
        /// <summary>
        /// 外显Port4列数
        /// </summary>
        public int Start_X_Port4 { get; set; }
        /// <summary>
        /// 外显Port5列数
        /// </summary>
        public int Start_X_Port5 { get; set; }
        /// <summary>
        /// 外显Port6列数
        /// </summary>
        public int Start_X_Port6 { get; set; }
        /// <summary>
        /// 外显Port7列数
        /// </summary>
        public int Start_X_Port7 { get; set; }
        /// <summary>
        /// 发送状态
        /// </summary>
        public bool isSend { get; set; }
    }
}
