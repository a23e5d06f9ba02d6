/*
 * Describes one distributor port mode: its name, per-cabinet size and count, address tables, cell
 * positions and overall size. A new mode defaults to one column of two 64 by 64 cabinets. copyMode
 * turns this object into an independent copy of another mode, so changing one never changes the
 * other.
 */
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Drawing;

namespace BelreDor.DAL.UI.UIClassData
{
    /// <summary>
    /// 分配器端口模式类
    /// </summary>
    public class CDistrobutorPortMode
    {
        /// <summary>
        /// The defaults agree with each other: ScanSize 64 × 64 times ScanNumber 1 × 2 gives the 64
        /// × 128 m_szModeSize. Rotation, phyAddress, viewAddress and CellPoint stay null, and Order
        /// stays 0, until assigned.
        /// </summary>
        public CDistrobutorPortMode()
        {
            ModeName = "Micro-1.0";
            ScanSize = new Point(64, 64);
            ScanNumber = new Point(1, 2);
            m_szModeSize = new Size(64, 128);
        }

        #region 模式名
        /// <summary>
        /// 模式名
        /// </summary>
        public string ModeName { get; set; }
        #endregion


        #region 箱体地址表-方向
        /// <summary>
        /// 箱体地址表-方向
        /// </summary>
        public byte[] Rotation { get; set; }
        #endregion

        #region 箱体地址表-顺序
        /// <summary>
        /// 箱体地址表-顺序
        /// </summary>
        public byte Order { get; set; }
        #endregion

        #region 箱体尺寸
        /// <summary>
        /// 箱体尺寸
        /// </summary>
        public Point ScanSize { get; set; }
        #endregion

        #region 箱体数量
        /// <summary>
        /// 箱体数量
        /// </summary>
        public Point ScanNumber { get; set; }
        #endregion

        #region 箱体物理编码
        /// <summary>
        /// 箱体物理编码
        /// </summary>
        public int[] phyAddress { get; set; }
        #endregion

        #region 箱体视景编码
        /// <summary>
        /// 箱体视景编码
        /// </summary>
        public Point[] viewAddress { get; set; }
        #endregion


        #region 单元格逻辑位置
        public Point[] CellPoint { get; set; }
        #endregion

        #region 是否TX-15分配器减少箱体显示的横向数量
        public bool m_bRedu { get; set; }
        #endregion

        #region 模式大小
        public Size m_szModeSize { get; set; }
        #endregion


        /// <summary>
        /// 拷贝模式
        /// </summary>
        /// <param name="mode">模式</param>
        public void copyMode(CDistrobutorPortMode mode)
        {
            // Strings are immutable, so sharing the ModeName reference is enough.
            this.ModeName = mode.ModeName;

            #region 箱体地址表方向

            // Each array is rebuilt element by element, and a null source array stays null, so the
            // copy shares no array with mode.
            if (mode.Rotation == null)
                this.Rotation = null;
            else
            {
                this.Rotation = new byte[mode.Rotation.Length];
                for (int i = 0; i < mode.Rotation.Length; i++)
                {
                    this.Rotation[i] = mode.Rotation[i];
                }
            }
            #endregion

            this.Order = mode.Order;
            // Point and Size are value types, so these assignments copy the values, and later
            // changes to mode do not affect them.
            this.ScanSize = new Point(mode.ScanSize.X, mode.ScanSize.Y);
            this.ScanNumber = new Point(mode.ScanNumber.X, mode.ScanNumber.Y);

            if (mode.phyAddress == null)
                this.phyAddress = null;
            else
            {
                this.phyAddress = new int[mode.phyAddress.Length];
                for (int k = 0; k < this.phyAddress.Length; k++)
                {
                    this.phyAddress[k] = mode.phyAddress[k];
                }
            }

            if (mode.viewAddress == null)
                this.viewAddress = null;
            else
            {
                this.viewAddress = new Point[mode.viewAddress.Length];
                for (int x = 0; x < this.viewAddress.Length; x++)
                {
                    this.viewAddress[x] = new Point(mode.viewAddress[x].X, mode.viewAddress[x].Y);
                }
            }

            if (mode.CellPoint == null)
                CellPoint = null;
            else
            {
                this.CellPoint = new Point[mode.CellPoint.Length];
                for (int i = 0; i < CellPoint.Length; i++)
                {
                    CellPoint[i] = new Point(mode.CellPoint[i].X, mode.CellPoint[i].Y);
                }
            }
            this.m_bRedu = mode.m_bRedu;
            this.m_szModeSize = new Size(mode.m_szModeSize.Width, mode.m_szModeSize.Height);
        }
    }
}
