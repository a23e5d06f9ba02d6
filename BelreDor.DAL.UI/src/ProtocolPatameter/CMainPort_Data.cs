/*
 * Carries four numbered sets of a start point (X and Y), a width and a height, each value held as
 * a raw byte array. The class enforces no array length and does no conversion. Every property is
 * null until a caller assigns it, and the suffix 1 to 4 is the only thing that tells the sets
 * apart.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CMainPort_Data
    {
        #region 起始点X-1

        /// <summary>
        /// First set: StartX1, StartY1, Width1 and Height1 belong together.
        /// </summary>
        public byte[] StartX1
        {
            get;
            set;
        }

        #endregion

        #region 起始点Y-1

        /// <summary>
        /// 起始点Y
        /// </summary>
        public byte[] StartY1
        {
            get;
            set;
        }

        #endregion

        #region 宽度-1

        /// <summary>
        /// 宽度
        /// </summary>
        public byte[] Width1
        {
            get;
            set;
        }

        #endregion

        #region 高度-1

        /// <summary>
        /// 高度
        /// </summary>
        public byte[] Height1
        {
            get;
            set;
        }

        #endregion

        #region 起始点X-2

        /// <summary>
        /// Second set, laid out like the first: StartX2, StartY2, Width2 and Height2.
        /// </summary>
        public byte[] StartX2
        {
            get;
            set;
        }

        #endregion

        #region 起始点Y-2

        /// <summary>
        /// 起始点Y
        /// </summary>
        public byte[] StartY2
        {
            get;
            set;
        }

        #endregion

        #region 宽度-2

        /// <summary>
        /// 宽度
        /// </summary>
        public byte[] Width2
        {
            get;
            set;
        }

        #endregion

        #region 高度-2

        /// <summary>
        /// 高度
        /// </summary>
        public byte[] Height2
        {
            get;
            set;
        }

        #endregion

        #region 起始点X-3

        /// <summary>
        /// Third set, laid out like the first: StartX3, StartY3, Width3 and Height3.
        /// </summary>
        public byte[] StartX3
        {
            get;
            set;
        }

        #endregion

        #region 起始点Y-3

        /// <summary>
        /// 起始点Y
        /// </summary>
        public byte[] StartY3
        {
            get;
            set;
        }

        #endregion

        #region 宽度-3

        /// <summary>
        /// 宽度
        /// </summary>
        public byte[] Width3
        {
            get;
            set;
        }

        #endregion

        #region 高度-3

        /// <summary>
        /// 高度
        /// </summary>
        public byte[] Height3
        {
            get;
            set;
        }

        #endregion

        #region 起始点X-4

        /// <summary>
        /// Fourth set, laid out like the first: StartX4, StartY4, Width4 and Height4.
        /// </summary>
        public byte[] StartX4
        {
            get;
            set;
        }

        #endregion

        #region 起始点Y-4

        /// <summary>
        /// 起始点Y
        /// </summary>
        public byte[] StartY4
        {
            get;
            set;
        }

        #endregion

        #region 宽度-4

        /// <summary>
        /// 宽度
        /// </summary>
        public byte[] Width4
        {
            get;
            set;
        }

        #endregion

        #region 高度-4

        /// <summary>
        /// 高度
        /// </summary>
        public byte[] Height4
        {
            get;
            set;
        }

        #endregion
    }
}
