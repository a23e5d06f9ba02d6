/*
 * Builds a fixed 36-byte frame: 55 CA A3, the low bytes of chip type, scan model and RGB order at
 * indices 20, 21 and 23, and zeros elsewhere. Index 35 holds the sum of bytes 3 through 34.
 */
using System;
using System.Text;

namespace SP.Protocol
{
    public class CSpecialProtocol
    {
        public static byte[] GetSpecialData(int nRGBorder, int nScanModel, int nChipType)
        {
            byte[] protData = new byte[36];
            protData[0] = 0x55;
            protData[1] = 0xCA;
            protData[2] = 0xA3;

            byte[] sendData = BitConverter.GetBytes(nChipType);

            protData[20] = sendData[0];

            sendData = BitConverter.GetBytes(nScanModel);

            protData[21] = sendData[0];

            sendData = BitConverter.GetBytes(nRGBorder);

            protData[23] = sendData[0];

            for (int i = 3; i < 35; i++)
            {
                // The byte sum wraps modulo 256 in the default unchecked context; chip type 3,
                // scan model 8 and RGB order 1 give 0x0C.
                protData[35] += protData[i];
                

            }

            return protData;
        }
    }
}
