namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// RGB三色增益补偿系统
    /// 提高产品一致性，可以不打指令调整指定区域颜色
    /// </summary>
    public class CColorCompensate
    {
        /// <summary>
        /// Every gain starts at 255, the largest value a byte holds, so a new object begins at full
        /// gain.
        /// </summary>
        public CColorCompensate()
        {
            //最大为255
            Rr = 255;
            Rg = 255;
            Rb = 255;
            Gr = 255;
            Gg = 255;
            Gb = 255;
            Br = 255;
            Bb = 255;
            Bg = 255;
        }
        /// <summary>
        /// 主端口
        /// </summary>
        public byte MainPort { get; set; }
        /// <summary>
        /// 扫描起始位置
        /// </summary>
        public int ScanStart { get; set; }
        /// <summary>
        /// 扫描结束位置
        /// </summary>
        public int ScanEnd { get; set; }
        /// <summary>
        /// 补偿R色系R色（R*R）
        /// </summary>
        public byte Rr { get; set; }
        /// <summary>
        /// 补偿R色系G色（R*G）
        /// </summary>
        public byte Rg { get; set; }
        /// <summary>
        /// 补偿R色系B色（R*B）
        /// </summary>
        public byte Rb { get; set; }
        /// <summary>
        /// 补偿G色系R色（G*R）
        /// </summary>
        public byte Gr { get; set; }
        /// <summary>
        /// 补偿G色系G色（G*G）
        /// </summary>
        public byte Gg { get; set; }
        /// <summary>
        /// 补偿G色系B色（G*B）
        /// </summary>
        public byte Gb { get; set; }
        /// <summary>
        /// 补偿B色系R色（B*R）
        /// </summary>
        public byte Br { get; set; }
        /// <summary>
        /// 补偿B色系G色（B*G）
        /// </summary>
        public byte Bg { get; set; }
        /// <summary>
        /// 补偿B色系B色（B*B）
        /// </summary>
        public byte Bb { get; set; }
    }
}
