namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 逻辑地址
    /// </summary>
    public class D_C_Address_Logic
    {
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public int ScanAddress { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        public int PixelAddressCol { get; set; }
        /// <summary>
        /// 行
        /// </summary>
        public int PixelAddressRow { get; set; }
    }
}
