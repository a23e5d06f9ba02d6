namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 设置亮场信息类
    /// </summary>
    public class CBrightDarkLine
    {
        /// <summary>
        /// 是否开启
        /// </summary>
        public bool m_bEnable { get; set; }
        /// <summary>
        /// 模块宽
        /// </summary>
        public int m_nModuleWidth { get; set; }
        /// <summary>
        /// 模块高
        /// </summary>
        public int m_nModuleHeight { get; set; }
        /// <summary>
        /// 缩放值，自己的控件尺寸和屏尺寸比
        /// </summary>
        public int m_nFactor { get; set; }
        /// <summary>
        /// 是否真正模拟了亮场
        /// </summary>
        public bool m_IsBrightLine { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CBrightDarkLine()
        {
        }
    }

}
