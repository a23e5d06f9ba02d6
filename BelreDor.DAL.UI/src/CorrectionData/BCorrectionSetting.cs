/*
 * Turns the inherited correction settings into a byte array for sending.
 */
namespace BelreDor.DAL.UI.CorrectionData
{
    /// <summary>
    /// ĐŁÕýÍê³Éºó·¢ËÍÊý¾Ý
    /// </summary>
    public class BCorrectionSetting : DCorrectionSetting
    {
        public byte[] GetSendData()
        {
            byte[] buffX = new byte[] { Signature[0], Signature[1], Signature[2], Command, Length, BegModuleCol, BegModuleRow, EndModuleCol, EndModuleRow, Correction, IntensityPercent, Color, Pattern };
            // One extra byte is allocated, and the loop copies only the 13 frame bytes, so the
            // last byte stays zero.
            byte[] sendBuff = new byte[buffX.Length+1];
            for (int i = 0; i < sendBuff.Length-1; i++)
            {
                sendBuff[i] = buffX[i];
            }
            return sendBuff;
        }
    }
}
