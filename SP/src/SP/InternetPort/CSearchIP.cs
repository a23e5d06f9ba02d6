using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using SP.Utilities;

namespace SP.InternetPort
{
    public class CSearchIP
    {
        public List<string> IPlist;
        private List<string> ipaddress;
        
        private Socket Rsocket = null;
        private IPEndPoint iep = null;
        private byte[] autoArray = new byte[] { 0x41, 0x4e, 0x44, 0x02, 0x50, 0x01 };

        private bool iscontinue = true;
        public CSearchIP()
        {
            IPlist = NetDataLocal.ReadIPs();
        }

        public void GetIP()
        {
            IPlist = NetDataLocal.ReadIPs();
			ipaddress= new List<string>();
            try
            {
                Rsocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                iep = new IPEndPoint(IPAddress.Any, 5760);
                EndPoint endpoint = iep;
                Rsocket.Bind(endpoint);//如果不绑定，那么目的地址会出现127.0.0.1
                //设置UDP为多播方式
                IPAddress mcastAddress = IPAddress.Parse("239.9.9.1");
                Rsocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(mcastAddress, IPAddress.Any));
            }
            catch
            {
                Close();
                return;
            }
            // The list read from settings is cleared only once the socket is ready; if setup
            // fails, IPlist keeps the saved entries.
            IPlist.Clear();
            while (iscontinue)
            {
                try
                {
                    // The 100 ms timeout makes ReceiveFrom throw regularly, and the catch turns
                    // that into another pass, so ISContinue is rechecked at least that often.
                    Rsocket.ReceiveTimeout = 100;
                    byte[] receiveBytes = new byte[512];
                    EndPoint end = iep; 
					int l_nLength = Rsocket.ReceiveFrom(receiveBytes, ref end);
                    // The endpoint text goes through CDataChange.GetStringArray, and its first
                    // element serves as the per-device key.
                    string ip = CDataChange.GetStringArray(end.ToString())[0];
                    byte[] ipByte = new byte[6];
                    Array.Copy(receiveBytes, 0, ipByte, 0, 6);
                    // A header is 12 bytes: the six signature bytes, four more, then a big-endian
                    // name length in bytes 10 and 11.
                    bool isDevice = l_nLength >= 12;
                    for (int i = 0; i < 6; i++)
                    {
                        if (autoArray[i] != ipByte[i])
                        {
                            isDevice = false;
                            break;
                        }
                    }
                    if (!isDevice)
                    {
                        continue;
                    }
                    // For example, bytes 10 and 11 of 0x00 and 0x05 give a length of 5; in a
                    // 20-byte datagram 8 bytes follow the header, so lengths up to 8 pass and 9 or
                    // more are skipped.
                    int nameLen = (receiveBytes[10] << 8) + receiveBytes[11];
                    if (nameLen > l_nLength - 12)
                    {
                        continue;
                    }
					// ipaddress keeps bare sender keys, so a device that keeps announcing is
					// listed once per GetIP call.
					if(!ipaddress.Contains(ip))
					{
						ipaddress.Add(ip);
						string name = ip.ToString()+" ("+GetName(receiveBytes)+")";
						IPlist.Add(name);
					}
                }
                catch(Exception ex)
                {
                    continue;
                }
            }
            if (ipaddress.Count != 0)
            {
                NetDataLocal.WriteData(IPlist, 5761);
            }
            Close();
          
        }
        /// <summary>
        /// Takes the name from byte 12 using the length in bytes 10 and 11; it has no bounds check
        /// of its own, which is why GetIP compares that length with the received count first.
        /// </summary>
        public string GetName(byte[] bytes)
        {
            int nameLen = (bytes[10]<<8) + bytes[11];
            byte[] nameByte = new byte[nameLen];
            Array.Copy(bytes, 12, nameByte, 0, nameLen);
            return CDataChange.GetString(nameByte);
        }
        public bool ISContinue
        {
            get { return iscontinue; }
            set { iscontinue = value; }
        }

        public void Close()
        {
            try
            {
                Rsocket.Close();
            }
            catch
            {
            }
        }
    }
}
