/*
 * Four integer settings for how distributor data is handled: Transmit, SingleCol, LoadCol and
 * CalcuCol. It holds values only and checks no range or combination.
 */
namespace BelreDor.DAL.UI.ProtocolPatameter
{
    public class CTDisMode_Data
    {
        #region 全双工
        public int Transmit
        {
            get;
            set;
        }
        #endregion

        #region 数据装载-单列数据 加载会同步到列
        public int SingleCol
        {
            get;
            set;
        }
        #endregion

        #region 数据装载-箱体数据-加载行内数据，结合计算来显示视频
        public int LoadCol
        {
            get;
            set;
        }
        #endregion

        #region 计算
        public int CalcuCol
        {
            get;
            set;
        }

        #endregion

    }
}
