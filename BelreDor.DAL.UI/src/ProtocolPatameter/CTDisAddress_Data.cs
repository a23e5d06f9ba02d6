/*
 * Plain record for one distributor: main port, distributor physical address and mode, a row start,
 * the view X and Y start positions of its eight ports numbered 0 to 7, and a Command byte. It has
 * no logic. Each port's values sit in separate numbered properties rather than an array, so code
 * that handles every port must name all eight.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CTDisAddress_Data
    {
        /// <summary>
        /// Command defaults to 0x01, as in CScanMicro_Data, and every other property starts at 0.
        /// </summary>
        public CTDisAddress_Data()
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

        #region 分配器模式

        public byte Dist_Mode
        {
            get;
            set;
        }

        #endregion

        #region 起始点y位置(Row)

        /// <summary>
        /// Start_Y is a single row value for the distributor, separate from the per-port Y values
        /// that follow.
        /// </summary>
        public int Start_Y
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口0-视景

        /// <summary>
        /// Start_Y_Port0 to Start_Y_Port7 hold the Y positions and Start_X_Port0 to Start_X_Port7
        /// hold the X positions. The digit in each name is the port number.
        /// </summary>
        public int Start_Y_Port0
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口1-视景

        public int Start_Y_Port1
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口2-视景

        public int Start_Y_Port2
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口3-视景

        public int Start_Y_Port3
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口4-视景

        public int Start_Y_Port4
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口5-视景

        public int Start_Y_Port5
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口6-视景

        public int Start_Y_Port6
        {
            get;
            set;
        }

        #endregion

        #region Y位置-端口7-视景

        public int Start_Y_Port7
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口0-视景

        public int Start_X_Port0
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口1-视景

        public int Start_X_Port1
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口2-视景

        public int Start_X_Port2
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口3-视景

        public int Start_X_Port3
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口4-视景

        public int Start_X_Port4
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口5-视景

        public int Start_X_Port5
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口6-视景

        public int Start_X_Port6
        {
            get;
            set;
        }

        #endregion

        #region X位置-端口7-视景

        public int Start_X_Port7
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
