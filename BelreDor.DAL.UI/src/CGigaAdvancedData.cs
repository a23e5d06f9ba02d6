/*
 * Holds the scan and correction settings that CBoxAdjustData.GetDataForSend reads for the Giga
 * path.
 */
namespace BelreDor.DAL.UI
{
    public class CGigaAdvancedData
    {
        public int m_nScanTypeIndex { get; set; }
        /// <summary>
        /// 亮度修正类型
        /// </summary>
        public int m_nCorectionMode { get; set; }
        /// <summary>
        /// 亮度修正精度
        /// </summary>
        public int m_nCorectionPrecise { get; set; }
        /// <summary>
        /// GIGA是否进行修正
        /// </summary>
        public bool m_bCorrection { get; set; }
        public readonly byte[] m_byGigaType = new byte[] { 3, 5 };

        /// <summary>
        /// Mode 1 is the only mode for which the Giga overload of GetDataForSend returns data, and
        /// only with 8-bit precision.
        /// </summary>
        public CGigaAdvancedData()
        {
            //老芯片，只支持增强模式
            m_nCorectionMode = 1;
        }
    }

}
