/*
 * Builds interactive-board frames with SensorConfiguration.GetWorkModeData and
 * CInteractiveProtocol.GenUpgrade and checks them byte by byte, recomputing checksums and payloads
 * from the frames themselves.
 */
using System.Collections.Generic;
using System.Linq;
using BelreDor.DAL.UI;
using SP.Protocol;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Interactive-display board frames: 0x55 0xC6 cmd len data.. sum(cmd..data).
    /// </summary>
    public class InteractiveProtocolTests
    {
        [Fact]
        public void WorkModeFrameCarriesModeAndSensorCodeWithChecksum()
        {
            CMutiMainInteractiveData data = new CMutiMainInteractiveData();
            data.m_cCurInteractSet.m_nWorkMode = 1;
            data.m_cCurInteractSet.m_nSensorNum = 16;
            byte[] frame = new SensorConfiguration(data, null).GetWorkModeData();

            // Header 0x55 0xC6, command 0x02, length 0x02, then mode 1 and the code 0x03 that a
            // sensor count of 16 produces.
            Assert.Equal(new byte[] { 0x55, 0xC6, 0x02, 0x02, 0x01, 0x03 }, frame.Take(6).ToArray());
            // The checksum is the low byte of the sum of every byte from the command to the one
            // before it.
            Assert.Equal((byte)frame.Skip(2).Take(frame.Length - 3).Sum(b => b), frame[frame.Length - 1]);
        }

        [Fact]
        public void UpgradePacketsCoverWholeFileInOrder()
        {
            // 1324 bytes of varied values, so a misplaced byte would show in the joined payload.
            byte[] file = Enumerable.Range(0, 300 + 1024).Select(i => (byte)(i * 7)).ToArray();
            List<byte[]> packets = CInteractiveProtocol.GenUpgrade(file);

            Assert.Equal(11, packets.Count);
            List<byte> joined = new List<byte>();
            for (int i = 0; i < packets.Count; i++)
            {
                byte[] p = packets[i];
                Assert.True(p.Length <= 256);
                // After 55 C6: command 0x05, length (packet length minus 5), packet index i and
                // total 11, each as two bytes high first; the payload runs from byte 8 to before
                // the checksum.
                Assert.Equal(new byte[] { 0x05, (byte)(p.Length - 5), 0, (byte)i, 0, 11 }, p.Skip(2).Take(6).ToArray());
                joined.AddRange(p.Skip(8).Take(p.Length - 9));
            }
            Assert.Equal(file, joined.ToArray());
        }
    }
}
