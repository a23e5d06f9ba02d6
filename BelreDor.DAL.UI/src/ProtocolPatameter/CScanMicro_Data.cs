/*
 * Plain settable record that places one micro unit: main port, distributor physical address and
 * port, the unit's physical address, a parameter byte and its view position.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CScanMicro_Data
    {
        /// <summary>
        /// Command starts at 0x01, so a new record carries that flag value unless a caller changes
        /// it.
        /// </summary>
        public CScanMicro_Data()
        {
            Command = 0x01;
        }

        #region 主端口号
        public byte Main_Port
        {
            get;
            set;
        }

        #endregion

        #region 分配器物理地址
        public byte Dist_PHY
        {
            get;
            set;
        }

        #endregion

        public byte Dist_Port
        {
            get;
            set;
        }

        #region Micro物理地址

        public int Micro_PHY
        {
            get;
            set;
        }

        #endregion

        public byte Micro_sp_para
        {
            get;
            set;
        }

        #region Micro视景地址-COL

        public int Micro_Addr_Y
        {
            get;
            set;
        }

        #endregion

        #region Micro视景地址-Row

        public int Micro_Addr_X
        {
            get;
            set;
        }

        #endregion

        #region 继续标志

        public byte Command
        {
            get;
            set;
        }
        #endregion
    }

}
