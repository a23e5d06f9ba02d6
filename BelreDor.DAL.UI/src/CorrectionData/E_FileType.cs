using System.Xml.Serialization;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// 文件类型
    /// </summary>
    enum E_FileType
    {
        /// <summary>
        /// Redicant_Mdb文件类型
        /// </summary>
        RedicantImageing_Mdb       = 0,

        /// <summary>
        /// TXT文件类型
        /// </summary>
        RedicantImageing_TxT       = 1,

        /// <summary>
        /// XML文件类型
        /// </summary>
        RedicantImageing_Xml       = 2,

        /// <summary>
        /// VU3
        /// </summary>
        Vuiv_VU3                    = 3
    }
}
