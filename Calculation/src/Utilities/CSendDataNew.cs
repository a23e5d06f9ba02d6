/*
 * Packs display address pairs into a fixed 8192-byte buffer for ConnectSerialPort.PriraViaNew.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Calculation.Utilities
{
    public class CSendDataNew
    {
        public byte[] GetPriraViaData(Testdata data)
        {
            byte[] temp = new byte[8192];
            int i = 0;
            for (int j = 0; j < data.DisplayAddr.Length; j++)
            {
                // Keeps only byte 0 of each value, the low byte on little-endian machines: X =
                // 0x0102 stores 0x02. Unused tail bytes stay zero.
                byte[] tempByte = System.BitConverter.GetBytes(data.DisplayAddr[j].X);
                temp[i++] = tempByte[0];

                tempByte = System.BitConverter.GetBytes(data.DisplayAddr[j].Y);
                temp[i++] = tempByte[0];
            }
            return temp;
        }
    }
}
