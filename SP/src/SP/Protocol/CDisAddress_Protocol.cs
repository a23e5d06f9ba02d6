/*
 * Turns each distributor address record into a 9-byte frame: 55 CE A2, controller port,
 * distributor index, distributor port, and the two Address bytes with Address[1] first. A check
 * byte from SumCheckout.SumCheckData over those five payload bytes ends the frame. One frame is
 * produced per record in array order, and an empty array gives an empty list.
 */
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace SP.Protocol
{
    public class CDisAddress_Protocol
    {
        public static IList<byte[]> GetSendData(CDisAddress_Data[] data)
        {
            IList<byte[]> sendDatas = new List<byte[]>();

            List<byte> sendData = new List<byte>();
            foreach (CDisAddress_Data item in data)
            {
                // The builder list is reused across records. ToArray takes a fresh array at the
                // end of each pass, so clearing here does not disturb frames already added.
                sendData.Clear();
                sendData.Add(0x55);
                sendData.Add(0xCE);
                sendData.Add(0xA2);
                sendData.Add(item.ControlerPortIndex);
                sendData.Add(item.DistributorIndex);
                sendData.Add(item.DistributorPortIndex);
                sendData.Add(item.Address[1]);
                sendData.Add(item.Address[0]);

                SumCheckout check = new SumCheckout();
                List<byte> checkdata = new List<byte>();
                checkdata.Add(item.ControlerPortIndex);
                checkdata.Add(item.DistributorIndex);
                checkdata.Add(item.DistributorPortIndex);
                checkdata.Add(item.Address[1]);
                checkdata.Add(item.Address[0]);

                byte checkData = check.SumCheckData(checkdata.ToArray());
                sendData.Add(checkData);

                sendDatas.Add(sendData.ToArray());


            }

            return sendDatas;
        }
    }
}
