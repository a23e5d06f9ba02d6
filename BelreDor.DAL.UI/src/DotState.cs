using System.Drawing;

namespace BelreDor.DAL.UI
{
    /// <summary>
    /// DotState 记录选中的点状态信息
    /// </summary>
    public class DotState
    {
        /// <summary>
        /// 初始化 DotState 类的新实例
        /// </summary>
        /// <param name="nGroup">组编号</param>
        /// <param name="nIndex">点编号</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public DotState(int nGroup,int nIndex,int x,int y)
        {
            // This overload never sets m_nScanIndex, so it stays 0.
            m_nGroupIndex = nGroup;
            m_nDotIndex = nIndex;
            m_ptLocation = new Point(x,y);
        }
        /// <summary>
        /// 初始化 DotState 类的新实例
        /// </summary>
        /// <param name="nGroup">组编号</param>
        /// <param name="nScan">扫描板</param>
        /// <param name="nIndex">点编号</param>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public DotState(int nGroup,int nScan, int nIndex, int x, int y)
        {
            // Same as the four-argument constructor, plus the scan board index.
            m_nGroupIndex = nGroup;
            m_nDotIndex = nIndex;
            m_nScanIndex = nScan;
            m_ptLocation = new Point(x, y);
        }
        /// <summary>
        /// 获取或设置组编号
        /// </summary>
        public int m_nGroupIndex { get; set; }

        /// <summary>
        /// 获取或设置位置
        /// </summary>
        public Point m_ptLocation { get; set; }

        /// <summary>
        /// 获取或设置扫描板
        /// </summary>
        public int m_nScanIndex { get; set; }

        /// <summary>
        /// 获取或设置点编号
        /// </summary>
        public int m_nDotIndex { get; set; }
    }
}
