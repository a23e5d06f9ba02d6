namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 物理地址
    /// </summary>
    public class D_C_Address_UI
    {
        /// <summary>
        /// 列数
        /// </summary>
        public int ColCount { get; set; }
        /// <summary>
        /// 行数
        /// </summary>
        public int RowCount { get; set; }
        /// <summary>
        /// 点数
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.Size> PixelList { get; set; }
    }
}
