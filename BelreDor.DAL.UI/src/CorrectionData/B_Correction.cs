/*
 * Offers a SendData method that takes a list of correction records; its body has no statements.
 */
using System.Collections.Generic;

namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// µ¥ÅúÑÕÉ«ÕýÍÓµÄ½»»¥²ã¡£¸ºÔðÊÕ·¢Êý¾Ý
    /// </summary>
    public class B_Correction
    {
        public void SendData(List<D_C_CorrectionMain_UI> data)
        {
        }
    }
}
