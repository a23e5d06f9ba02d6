/*
 * Checks, byte by byte, the frames the SP protocol classes build from data objects and raw
 * buffers. Each test compares the leading bytes and the length, and recomputes a checksum with Sum
 * over the range that class covers. Two socket tests run TCPReciver and CTCPOperate against
 * loopback listeners, and the Device helper plays a network device on background threads. The
 * multi-device test rewrites the saved IP list and port through NetDataLocal and puts the earlier
 * values back in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.InternetPort;
using SP.Protocol;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Frames built by the SP protocol classes: header bytes, length and checksum rule.
    /// </summary>
    public class ProtocolTests
    {
        static byte Sum(IEnumerable<byte> bytes)
        {
            // Linq adds the bytes as ints and the cast keeps the low eight bits, so the result is
            // the sum modulo 256: 0xFF + 0x02 = 0x101 gives 0x01.
            return (byte)bytes.Sum(b => b);
        }

        [Fact]
        public void ParaLowFrameIsHeaderPayload32AndPayloadSum()
        {
            CParaLow_Data data = new CParaLow_Data();
            // BitConverter gives an int's four bytes in host order, 02 01 00 00 on a little-endian
            // machine, yet the frame must carry 01 02 at offsets 16 and 17.
            data.SetStartX(BitConverter.GetBytes(0x0102));
            byte[] frame = CParaLow_Protocol.GetSendData(data);

            // 36 bytes: three leading bytes, a 32-byte payload at offsets 3..34 and the checksum
            // at 35, which covers the payload only.
            Assert.Equal(36, frame.Length);
            Assert.Equal(new byte[] { 0x55, 0xCA, 0xA1, 0x01, 0x7F }, frame.Take(5));
            // StartX is sent high byte first after StartZ and StartY.
            Assert.Equal(new byte[] { 0x01, 0x02 }, frame.Skip(16).Take(2));
            // With default data the last payload byte is 0xFF; the zero-light test below shows it
            // follows the light value.
            Assert.Equal(0xFF, frame[34]);
            Assert.Equal(Sum(frame.Skip(3).Take(32)), frame[35]);
        }

        [Fact]
        public void ParaLowZeroLightSendsNoColourAndPowerByteOne()
        {
            CParaLow_Data data = new CParaLow_Data();
            data.SetLight(0);
            byte[] frame = CParaLow_Protocol.GetSendData(data);

            // A light of zero leaves offsets 18..20 at zero and sets bytes 33 and 34 to 01 and 00.
            Assert.Equal(new byte[] { 0, 0, 0 }, frame.Skip(18).Take(3));
            Assert.Equal(0x01, frame[33]);
            Assert.Equal(0x00, frame[34]);
        }

        [Fact]
        public void MainPortFrameSendsSizesHighByteFirst()
        {
            CMainPort_Data data = new CMainPort_Data();
            // Every byte[] property gets a two-byte zero value first, so only the two sizes set
            // next differ from zero.
            foreach (var p in typeof(CMainPort_Data).GetProperties().Where(p => p.PropertyType == typeof(byte[])))
                p.SetValue(data, new byte[2]);
            // The short cast makes GetBytes return two bytes; 1920 is 0x0780 and 1080 is 0x0438,
            // which the frame carries at offsets 3..6 high byte first.
            data.Width1 = BitConverter.GetBytes((short)1920);
            data.Height1 = BitConverter.GetBytes((short)1080);
            byte[] frame = CMainPort_Protocal.GetSendData(data);

            Assert.Equal(36, frame.Length);
            Assert.Equal(new byte[] { 0x55, 0xCA, 0xA2, 0x07, 0x80, 0x04, 0x38 }, frame.Take(7));
            Assert.Equal(Sum(frame.Skip(3).Take(32)), frame[35]);
        }

        [Fact]
        public void LookupTableSends32PacketsPerColourWithAddressedChunks()
        {
            // i * 257 spreads 0..255 over 0..65535, entry 255 giving 65535 and entry 8 giving
            // 2056, 0x0808.
            double[] ramp = Enumerable.Range(0, 256).Select(i => (double)(i * 257)).ToArray();
            IList<byte[]> packets = new CLookupTable_Protocol().GetAllColorData(ramp, ramp, ramp);

            // Three colours of 32 packets each, so each packet carries 256 / 32 = 8 entries and
            // index 33 is the second packet of the second colour.
            Assert.Equal(96, packets.Count);
            byte[] p = packets[33]; // green, second chunk: entries 8..15 at address 16
            // 22 bytes: five leading bytes, 8 two-byte entries, then a checksum over offsets 2..20
            // that leaves out 55 CB. Bytes 5 and 6 hold entry 8, 0x0808, so they read 08 08
            // whichever byte goes first.
            Assert.Equal(22, p.Length);
            Assert.Equal(new byte[] { 0x55, 0xCB, 0x01, 0x00, 0x10, 0x08, 0x08 }, p.Take(7));
            Assert.Equal(Sum(p.Skip(2).Take(19)), p[21]);
        }

        [Fact]
        public void EdidSplitsInto8BytePacketsPaddedWithFF()
        {
            byte[] edid = Enumerable.Range(1, 12).Select(i => (byte)i).ToArray();
            List<byte[]> packets = CEdid_Protocol.GetSendData(edid);

            // Twelve bytes make one full 8-byte packet and a second holding bytes 9..12 and four
            // 0xFF pads; each packet is 3 leading bytes, 8 data bytes and a checksum.
            Assert.Equal(2, packets.Count);
            Assert.Equal(new byte[] { 0x55, 0xC1, 0x01, 9, 10, 11, 12, 0xFF, 0xFF, 0xFF, 0xFF }, packets[1].Take(11));
            Assert.Equal(12, packets[1].Length);
            // The checksum covers the eight data bytes only.
            Assert.Equal(Sum(packets[1].Skip(3).Take(8)), packets[1][11]);
        }

        [Fact]
        public void LogoSends16BytePacketsWithBlockNumberInChecksum()
        {
            // Twenty bytes 0xA0..0xB3: the first 16-byte packet is full, the second holds
            // 0xB0..0xB3 and is padded with 0xFF.
            byte[] logo = Enumerable.Range(0, 20).Select(i => (byte)(0xA0 + i)).ToArray();
            List<byte[]> packets = new CLogoData_Protocol().GetSendData(logo);

            Assert.Equal(2, packets.Count);
            byte[] p = packets[1];
            // 20 bytes: three leading bytes, 16 data bytes and a checksum over offsets 2..18,
            // which, unlike the EDID case, takes in byte 2.
            Assert.Equal(20, p.Length);
            Assert.Equal(new byte[] { 0x55, 0xC2, 0x01, 0xB0, 0xB1, 0xB2, 0xB3, 0xFF }, p.Take(8));
            Assert.Equal(Sum(p.Skip(2).Take(17)), p[19]);
        }

        [Fact]
        public void UpdateWritePageIsHeaderThenChunksThenChecksum()
        {
            byte[] image = Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray();
            // 512 bytes are two 256-byte pages; page 1 starts at byte 256, 0x000100, the address
            // in bytes 4..6 of the first part.
            IList<byte[]> parts = new CUpData_Protocol().GetWriteData(image, 1);

            // 17 parts: a 23-byte first part of 7 header bytes plus the page's first 16 bytes,
            // fifteen 16-byte parts for the other 240, and a one-byte checksum part.
            Assert.Equal(17, parts.Count);
            Assert.Equal(new byte[] { 0x55, 0xCC, 0xA0, 0x02, 0x00, 0x01, 0x00 }, parts[0].Take(7));
            Assert.Equal(23, parts[0].Length);
            Assert.All(parts.Skip(1).Take(15), a => Assert.Equal(16, a.Length));
            // Command, address and the page's 256 bytes; not 55 CC or the target byte.
            byte check = Sum(new byte[] { 0x02, 0x00, 0x01, 0x00 }.Concat(image.Skip(256).Take(256)));
            Assert.Equal(new byte[] { check }, parts[16]);
        }

        [Fact]
        public void PasswordStartTimeChecksumIsInvertedAndBitReversed()
        {
            byte[] time = { 0x20, 0x24, 0x01, 0x02, 0x03, 0x04 };
            byte[] frame = CDevicePassword_Protocol.PWTimeStart(time);

            Assert.Equal(11, frame.Length);
            Assert.Equal(new byte[] { 0xAC, 0xBC, 0xCC, 0x05 }, frame.Take(4));
            byte inverted = (byte)~Sum(time.Concat(new byte[] { 0x05 }));
            // Worked through: 0x20 + 0x24 + 1 + 2 + 3 + 4 + 0x05 = 0x53, inverted 0xAC (1010
            // 1100), and with bit i moved to bit 7 - i it becomes 0x35 (0011 0101), the last of
            // the 11 bytes.
            byte reversed = 0;
            for (int i = 0; i < 8; i++)
                if ((inverted & (1 << i)) != 0) reversed |= (byte)(0x80 >> i);
            Assert.Equal(reversed, frame[10]);
        }

        [Fact]
        public void TcpReciverConnectsOnTheGivenPort()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint once the
            // listener has started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                TCPReciver net = new TCPReciver();
                // The listener never accepts; the pending connection in its backlog is enough for
                // SetProperty to return true here.
                Assert.True(net.SetProperty("127.0.0.1", port));
                net.Close();
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A device on the listener: each frame it receives (the 6-byte wrapper taken off) gets the
        /// answer made from it, or a reset connection when that is null.
        /// </summary>
        static List<byte[]> Device(TcpListener listener, Func<byte[], byte[]> answer)
        {
            // Filled by connection threads after this helper has returned, so callers read it
            // after their sends; adds go through lock (got) because several connections can add at
            // once.
            List<byte[]> got = new List<byte[]>();
            listener.Start();
            new System.Threading.Thread(() =>
            {
                try
                {
                    // Accepts until Stop makes AcceptSocket throw, which the outer catch ends
                    // quietly; the background flag keeps these threads from holding the process
                    // open.
                    while (true)
                    {
                        Socket c = listener.AcceptSocket();
                        new System.Threading.Thread(() =>
                        {
                            try
                            {
                                byte[] buf = new byte[2048];
                                int n;
                                while ((n = c.Receive(buf)) > 0)
                                {
                                    // Each Receive is handled as one whole frame: its first six
                                    // bytes are dropped and the rest recorded and answered.
                                    byte[] frame = buf.Skip(6).Take(n - 6).ToArray();
                                    lock (got) got.Add(frame);
                                    byte[] reply = answer(frame);
                                    if (reply == null)
                                    {
                                        // A zero linger time makes Close reset the connection
                                        // instead of a graceful close, so the sender sees the
                                        // reset.
                                        c.LingerState = new LingerOption(true, 0);
                                        c.Close();
                                        return;
                                    }
                                    c.Send(reply);
                                }
                            }
                            catch (Exception) { }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return got;
        }

        /// <summary>
        /// The network send goes to every saved device: it succeeds only when each one took every
        /// frame, a device that cannot be reached or resets the connection does not stop the rest.
        /// </summary>
        [Fact]
        public void NetworkSendSucceedsOnlyWhenEveryDeviceTookTheData()
        {
            // The saved list and port are read first so the finally block can restore them after
            // the test overwrites them.
            List<string> oldIPs = NetDataLocal.ReadIPs();
            int oldPort = NetDataLocal.ReadPort();
            TcpListener first = new TcpListener(IPAddress.Loopback, 0);
            List<byte[]> refused = Device(first, f => new byte[] { 0xEF });
            int port = ((IPEndPoint)first.LocalEndpoint).Port;
            TcpListener second = new TcpListener(IPAddress.Parse("127.0.0.2"), port);
            List<byte[]> taken = Device(second, f => new byte[] { 0x55, 0xDD });
            TcpListener third = new TcpListener(IPAddress.Parse("127.0.0.4"), port);
            Device(third, f => null);
            List<byte[]> frames = new List<byte[]> { new byte[] { 0x55, 0xCA, 0xA1 } };
            try
            {
                Func<string[], bool> send = ips =>
                {
                    // Each call rewrites the saved list and sends through a new TCPReciver, so the
                    // outcome depends only on the addresses passed.
                    NetDataLocal.WriteData(ips.ToList(), port);
                    TCPReciver net = new TCPReciver();
                    net.setReceiveTimeout(3000);
                    return net.SendData(frames);
                };
                // the first device refuses, the last takes it
                Assert.False(send(new[] { "127.0.0.1", "127.0.0.2" }));
                // the first takes it, nothing answers at the last
                Assert.False(send(new[] { "127.0.0.2", "127.0.0.3" }));
                // the first resets the connection, the next still gets the frame
                Assert.False(send(new[] { "127.0.0.4", "127.0.0.2" }));
                Assert.Equal(3, taken.Count);
                // With only the accepting device listed, the same send succeeds.
                Assert.True(send(new[] { "127.0.0.2" }));
            }
            finally
            {
                first.Stop();
                second.Stop();
                third.Stop();
                NetDataLocal.WriteData(oldIPs, oldPort);
            }
        }

        /// <summary>
        /// A receiving card is read through the controller: the request goes to 0x2000, the card's
        /// answer, which carries the card index where the request had it, is read from the port's
        /// configuration area. A read on a closed link gives false.
        /// </summary>
        [Fact]
        public void ReceivingCardMemoryIsReadBackForItsIndex()
        {
            byte[] request = null;
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            Device(listener, f =>
            {
                byte[] ack = { 0x55, 0xDD, 0x80 };
                // A frame with 0xC0 at offset 1 is taken as the read request: its 269 bytes from
                // offset 10 are kept and only the acknowledgement goes back.
                if (f[1] == 0xC0)
                {
                    request = f.Skip(10).Take(269).ToArray();
                    return ack;
                }
                // Any other frame gets the kept request back as the card's answer: 12 leading
                // bytes, data 0..255 at offsets 12..267 and a checksum at 268 over offsets 3..267,
                // 12 + 256 + 1 = 269.
                byte[] answer = (byte[])request.Clone();
                for (int i = 0; i < 256; i++)
                    answer[12 + i] = (byte)i;
                answer[268] = Sum(answer.Skip(3).Take(265));
                // The answer is wrapped in the incoming frame's first 10 bytes plus a checksum
                // over everything from offset 2, and sent after the acknowledgement.
                List<byte> read = f.Take(10).Concat(answer).ToList();
                read.Add(Sum(read.Skip(2)));
                return ack.Concat(read).ToArray();
            });
            try
            {
                CTCPOperate tcp = new CTCPOperate();
                Assert.True(tcp.OpenDevice("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                byte[] data = new byte[256];
                // The 256 bytes the helper wrote must arrive in data in the same order.
                Assert.True(tcp.ReadReceiveMem(0, 300, 0x01020300, data));
                Assert.Equal(Enumerable.Range(0, 256).Select(i => (byte)i), data);

                tcp.Close();
                // After Close the read returns false rather than throwing.
                Assert.False(tcp.ReadMainMem(0x100, new byte[16], 16));
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
