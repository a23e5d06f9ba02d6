namespace BelreDor.DAL.UI.ProtocolPatameter
{
    /// <summary>
    /// Counts for four ports, an interval and a password, all held as strings without parsing.
    /// </summary>
    public class PasswordData
    {
        /// <summary>
        /// 第一路数
        /// </summary>
        public string Port1Num { get; set; }

        /// <summary>
        /// 第二路数
        /// </summary>
        public string Port2Num { get; set; }

        /// <summary>
        /// 第三路数
        /// </summary>
        public string Port3Num { get; set; }

        /// <summary>
        /// 第四路数
        /// </summary>
        public string Port4Num { get; set; }

        /// <summary>
        /// 时间间隔
        /// </summary>
        public string Interval { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord { get; set; }
    }
}
