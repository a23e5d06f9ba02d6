/*
 * Base class for readers that turn an external correction-data file into a list of records.
 */
using System.Collections.Generic;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// ÍâÈëÐ£Õý×ÊÁÏµÄÄ£°å
    /// </summary>
    abstract class ExternalDataFileTemplate
    {
        /// <summary>
        /// Each reader sets these; B_RedicantImageingMdb stores counts here, the highest index plus
        /// one.
        /// </summary>
        public int ModuleColMax,ModuleRowMax,PixelColMax,PixelRowMax;
        /// <summary>
        /// ´Óexcel»òmdb½âÎöÐ£Õý×ÊÁÏµ½_external[,,]
        /// </summary>
        /// <param name="filePath">×ÊÁÏÎÄ¼þÂ·¾¶</param>
        public abstract List<D_C_ExternalData> GetData(string filePath);
    }
}
