/*
 * Builds fixed-layout command frames for display addresses and sends them as a list through
 * CSPSendProtocol. PriraVia picks between priraViaSet, which makes one frame per DisplayAddr
 * entry, and priraViaSave, which makes one frame with index 0xFFFF. Each frame holds 0x55 0xCF
 * 0xA3, three routing bytes, two Micro_PHY bytes, a two-byte index, X, Y, a command byte, and a
 * checksum over the last five fields.
 */
using System;
using System.Text;
using SP.GaldefenControl;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using SP.SerialPort;
using SP.InternetPort;
using BelreDor.DAL.UI;
using SP.Utilities;
using SP.Protocol;

namespace BelreDor.BLL.GUI
{
    public class CMethodPriraVia
    {

        public bool PriraVia(CPriraViaData data, int command)
        {
            CSPSendProtocol s = new CSPSendProtocol();
            List<byte[]> send = new List<byte[]>();

            // Command 0 builds the set frames; any other value builds the save frame.
            if (command == 0) 
            {
                send = priraViaSet(data);
            }
            else
            {
                send = priraViaSave(data);
            }
            return s.send(send);
        }

        public List<byte[]> priraViaSet(CPriraViaData data)
        {
            SumCheckout sum = new SumCheckout();
            List<byte[]> send = new List<byte[]>();
         
            for (int i=0;i<data.DisplayAddr.Length ;i++)
            {
                List<byte> tmp = new List<byte>();
                tmp.Add(0x55);
                tmp.Add(0xcf);
                tmp.Add(0xa3);
                tmp.Add(data.Main_Port);
                tmp.Add(data.Dist_PHY);
                tmp.Add(data.Dist_Port);
                // On a little-endian machine, taking byte 1 and then byte 0 writes the low 16 bits
                // high byte first; index 258 goes out as 0x01 0x02.
                byte[] pys = BitConverter.GetBytes(data.Micro_PHY);
                tmp.Add(pys[1]);
                tmp.Add(pys[0]);
                byte[] addr = BitConverter.GetBytes(i);
                tmp.Add(addr[1]);
                tmp.Add(addr[0]);
                // X and Y are cast to byte, so coordinates above 255 keep only their low byte.
                tmp.Add((byte)data.DisplayAddr[i].X);
                tmp.Add((byte)data.DisplayAddr[i].Y);
                tmp.Add(data.Command);
                // The checksum covers only the index, X, Y and command bytes, not the header or
                // routing bytes.
                byte[] data1 = new byte[] { addr[1], addr[0], (byte)data.DisplayAddr[i].X, (byte)data.DisplayAddr[i].Y, data.Command };
                tmp.Add(sum.SumCheckData(data1));
                send.Add(tmp.ToArray());
            }
            return send;
        }

        public List<byte[]> priraViaSave(CPriraViaData data)
        {
            SumCheckout sum = new SumCheckout();
            List<byte[]> send = new List<byte[]>();
            List<byte> tmp = new List<byte>();
            tmp.Add(0x55);
            tmp.Add(0xcf);
            tmp.Add(0xa3);
            tmp.Add(data.Main_Port);
            tmp.Add(data.Dist_PHY);
            tmp.Add(data.Dist_Port);
            byte[] pys = BitConverter.GetBytes(data.Micro_PHY);
            tmp.Add(pys[1]);
            tmp.Add(pys[0]);
            // Index 65535 gives 0xFF 0xFF, sent with X and Y of 0xFF and command 1.
            byte[] addr = BitConverter.GetBytes(65535);
            tmp.Add(addr[1]);
            tmp.Add(addr[0]);
            tmp.Add(0xff);
            tmp.Add(0xff);
            tmp.Add(1);
            // The first two checksum bytes are filled with the index bytes, so the checksummed
            // fields match the frame.
            byte[] data1 = new byte[] { 0, 0, 0xff, 0xff, 1 };
            data1[0]=addr[1];
            data1[1]=addr[0];
            tmp.Add(sum.SumCheckData(data1));
            send.Add(tmp.ToArray());
            return send;
        }

    }
}
