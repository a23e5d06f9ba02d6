/*
 * Holds the settings for one connected screen area: port numbers, cabinet size and count,
 * placement, rotation, addressing arrays and a distributor port mode. The copy constructor makes
 * an independent deep copy. It rebuilds every array and the port mode, so edits to the copy never
 * reach the source object. The default constructor creates only the port mode, and the arrays stay
 * null until they are assigned.
 */
#region using

using System;
using System.Drawing;

#endregion

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 连接参数类
    /// </summary>
    public class CWIN_Parameter
    {
        /// <summary>
        /// Only the port mode gets an instance here, so m_cDisPortMode is set after construction
        /// while PhyAddress, ViewAddress, m_DisIndex and m_nDisPort start out null.
        /// </summary>
        public CWIN_Parameter()
        {
            m_cDisPortMode = new UIClassData.CDistrobutorPortMode();
        }

        /// <summary>
        /// Copies every property of data. Scalar values and the Location point are copied by value,
        /// and each array gets a fresh instance of the same length.
        /// </summary>
        public CWIN_Parameter(CWIN_Parameter data)
        {
            this.MainPort = data.MainPort;
            this.DisPortStart = data.DisPortStart;
            this.Size_X = data.Size_X;
            this.Size_Y = data.Size_Y;
            this.Num_X = data.Num_X;
            this.Num_Y = data.Num_Y;
            this.ConnectOrder = data.ConnectOrder;
            this.Location = new Point(data.Location.X, data.Location.Y);
            this.Rotation = data.Rotation;
            // A null source array stays null in the copy rather than becoming an empty array.
            if (data.PhyAddress != null)
            {
                this.PhyAddress = new int[data.PhyAddress.Length];
                for (int i = 0; i < data.PhyAddress.Length; i++)
                {
                    this.PhyAddress[i] = data.PhyAddress[i];
                }
            }
            else
            {
                this.PhyAddress = null;
            }

            if (data.ViewAddress != null)
            {
                // Point is a struct, so the new array already holds default points, and each
                // element's X and Y can be set in place.
                this.ViewAddress = new Point[data.ViewAddress.Length];
                for (int j = 0; j < data.ViewAddress.Length; j++)
                {
                    this.ViewAddress[j].X = data.ViewAddress[j].X;
                    this.ViewAddress[j].Y = data.ViewAddress[j].Y;
                }
            }
            else
            {
                this.ViewAddress = null;
            }
            this.strProductName = data.strProductName;
            this.T10DisMode = data.T10DisMode;
            // A fresh port mode is filled through copyMode, so the copy shares neither the
            // source's mode object nor its arrays.
            this.m_cDisPortMode = new UIClassData.CDistrobutorPortMode();
            this.m_cDisPortMode.copyMode(data.m_cDisPortMode);
            // m_DisIndex and m_nDisPort are copied together, depending only on m_DisIndex. When
            // m_DisIndex is null, neither is assigned and both keep their null default.
            if (data.m_DisIndex != null)
            {
                this.m_DisIndex = new int[data.m_DisIndex.Length];
                this.m_nDisPort = new int[data.m_nDisPort.Length];
                Array.Copy(data.m_DisIndex, this.m_DisIndex, data.m_DisIndex.Length);
                Array.Copy(data.m_nDisPort, this.m_nDisPort, data.m_nDisPort.Length);
            }
        }

        #region 主端口数
        /// <summary>
        /// 主端口数
        /// </summary>
        public int MainPort { get; set; }
        #endregion

        #region 分配器端口数
        /// <summary>
        /// 分配器端口数
        /// </summary>
        public int DisPortStart { get; set; }
        #endregion

        #region 箱体宽度
        /// <summary>
        /// 箱体宽度
        /// </summary>
        public int Size_X { get; set; }
        #endregion

        #region 箱体高度
        /// <summary>
        /// 箱体高度
        /// </summary>
        public int Size_Y { get; set; }
        #endregion

        #region 箱体水平数
        /// <summary>
        /// 箱体水平数
        /// </summary>
        public int Num_X { get; set; }
        #endregion

        #region 箱体垂直数
        /// <summary>
        /// 箱体垂直数
        /// </summary>
        public int Num_Y { get; set; }
        #endregion

        #region 十字形数
        /// <summary>
        /// 十字形数
        /// </summary>
        public int ConnectOrder { get; set; }
        #endregion

        #region 箱体地点
        /// <summary>
        /// 箱体地点
        /// </summary>
        public Point Location { get; set; }
        #endregion

        #region 旋转
        /// <summary>
        /// 旋转
        /// </summary>
        public int Rotation { get; set; }
        #endregion

        #region 物理编码
        /// <summary>
        /// 物理编码
        /// </summary>
        public int[] PhyAddress { get; set; }
        #endregion

        #region 视景编码
        /// <summary>
        /// 视景编码
        /// </summary>
        public Point[] ViewAddress { get; set; }
        #endregion

        public int T10DisMode { get; set; }

        public UIClassData.CDistrobutorPortMode m_cDisPortMode { get; set; }

        public string strProductName { get; set; }

        public int[] m_DisIndex { get; set; }

        public int[] m_nDisPort { get; set; }
    }
}
