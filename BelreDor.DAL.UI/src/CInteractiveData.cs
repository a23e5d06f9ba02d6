namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 互交屏界面 传感器参数类，其中布局方式暂时固定
    /// </summary>
    public class CInteractiveData
    {
        /// <summary>
        /// 传感器块相对与互交屏左上角的偏移量,只是X的偏移量，作为设置默认值使用
        /// </summary>
        public int nBoxPosX { get; set; }
        /// <summary>
        /// 传感器块相对与互交屏左上角的偏移量，只是Y的偏移量，作为设置默认值使用
        /// </summary>
        public int nBoxPosY { get; set; }
        /// <summary>
        /// 当前area的网口
        /// </summary>
        public int nPort { get; set; }
        /// <summary>
        /// 每跳带载
        /// </summary>
        public int nDistPhy { get; set; }
        /// <summary>
        /// 每口级联数
        /// </summary>
        public int nDistPort { get; set; }
        /// <summary>
        /// 传感器点在互交块的索引值
        /// </summary>
        public int nIndex { get; set; }
        /// <summary>
        /// 传感器块宽设置
        /// </summary>
        public int nBoxWidth { get; set; }
        /// <summary>
        /// 传感器块高设置
        /// </summary>
        public int nBoxHeight { get; set; }

        /// <summary>
        /// 传感器点的起始X点
        /// </summary>
        public int nPortPosX { get; set; }
        /// <summary>
        /// 传感器点的起始Y点
        /// </summary>
        public int nPortPosY { get; set; }
        /// <summary>
        /// 传感器点的Width
        /// </summary>
        public int nSignWidth { get; set; }
        /// <summary>
        /// 传感器点的Height
        /// </summary>
        public int nSignHeight { get; set; }

        /// <summary>
        /// 传感器触发的情况
        /// </summary>
        public bool[] bSensorTouch { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CInteractiveData()
        {
            // Fixed at 16 entries, matching the 16 sensors laid out by CInteractiveSetPar. The
            // array is allocated here so callers can index it without a null check.
            bSensorTouch = new bool[16];
        }
    }
}
