/*
 * Wraps the MICRO colour-order step for VCS: the base edits a fresh CMicroAdvancedData, and
 * CanNext copies its m_nRgbOrder into the CVcsAdvancedData.
 */
using BelreDor.Aptitude;
using BelreDor.DAL.UI;

namespace BelreDor.VCS
{
    /// <summary>
    /// VCS的颜色顺序步骤：即MICRO的颜色顺序页，所得的RGB顺序写回CVcsAdvancedData
    /// </summary>
    public class ucVcsAptitudeRGB : UCAptitudeRGB
    {
        private CMicroAdvancedData m_cOrder;
        private CVcsAdvancedData m_cScanAdvancedData;

        public ucVcsAptitudeRGB(CVcsAdvancedData data)
            : this(new CMicroAdvancedData(), data)
        {
        }

        private ucVcsAptitudeRGB(CMicroAdvancedData order, CVcsAdvancedData data)
            : base(order)
        {
            m_cOrder = order;
            m_cScanAdvancedData = data;
        }

        /// <summary>
        /// Hides the base method, so only calls made through this type copy the order; it is copied
        /// even when the base check fails.
        /// </summary>
        public new bool CanNext()
        {
            bool bNext = base.CanNext();
            m_cScanAdvancedData.m_nRgbOrder = m_cOrder.m_nRgbOrder;
            return bNext;
        }
    }
}
