namespace BelreDor.DAL.UI
{
    /// <summary>
    /// 视景亮度模式：每个产品四个模式，每个模式一组电流增益、色彩、亮度与Gamma
    /// </summary>
    public class CLightMode
    {
        /// <summary>
        /// Gamma表参数(查找表高级设置的文本)
        /// </summary>
        public string gamma = string.Empty;
        /// <summary>
        /// 电流增益 0..255
        /// </summary>
        public int electricR = 255;
        public int electricG = 255;
        public int electricB = 255;
        /// <summary>
        /// 色彩 0..255
        /// </summary>
        public int colorR = 255;
        public int colorG = 255;
        public int colorB = 255;
        /// <summary>
        /// 亮度等级 0..15
        /// </summary>
        public int light = 15;
        /// <summary>
        /// 0=增益联动(锁定)，其他=不联动
        /// </summary>
        public int link;
    }
}
