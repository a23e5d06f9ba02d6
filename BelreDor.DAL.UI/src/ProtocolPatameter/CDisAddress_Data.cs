namespace BelreDor.DAL.UI.ProtocolPatameter
{
    /// <summary>
    /// Addresses a device through control-card port, distributor and distributor port, followed by
    /// its address bytes.
    /// </summary>
    public class CDisAddress_Data
    {
        #region 控制卡端口标识
        /// <summary>
        /// 控制卡端口标识
        /// </summary>
        public byte ControlerPortIndex;
        #endregion

        #region 分配器标识
        /// <summary>
        /// 分配器标识
        /// </summary>
        public byte DistributorIndex;
        #endregion

        #region 分配器端口标识
        /// <summary>
        /// 分配器端口标识
        /// </summary>
        public byte DistributorPortIndex;
        #endregion

        #region 编码
        /// <summary>
        /// 编码
        /// </summary>
        public byte[] Address;
        #endregion
    }
}
