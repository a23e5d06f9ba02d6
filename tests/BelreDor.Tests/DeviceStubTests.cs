/*
 * Launches the Python device script once per test class, waits for its ready line, and lets each
 * test check the frames it logged. The tests send one parameter frame over serial and one over TCP
 * through CSPSendProtocol, with the static CConstant.SPorNet choosing between them. A third test
 * writes scan memory through GaldefenControl and reads it back. The shared log holds every frame
 * of the class run, so each test looks for its line among all of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BelreDor.DAL.UI;
using SP.InternetPort;
using SP.Protocol;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Starts the controller stand-in (stubs/device/devicestub.py) on a pty linked as COM57 in the
    /// working directory and on loopback TCP, and stops it afterwards. The serial path needs the
    /// run to have LD_PRELOAD=libptyshim.so (built into the test output by GaldefenControl.targets).
    /// </summary>
    public class DeviceStubFixture : IDisposable
    {
        public const string Port = "COM57";
        /// <summary>
        /// A fresh file name per fixture keeps separate runs from reading each other's frames.
        /// </summary>
        public readonly string Log = Path.Combine(Path.GetTempPath(), "devicestub-" + Guid.NewGuid().ToString("N") + ".log");
        readonly Process m_process;

        public DeviceStubFixture()
        {
            string dir = Path.GetDirectoryName(typeof(DeviceStubFixture).Assembly.Location);
            // Walks up from the test assembly's folder to the first ancestor holding the script;
            // past the root, GetDirectoryName gives null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs", "device", "devicestub.py")))
                dir = Path.GetDirectoryName(dir);
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "\"" + Path.Combine(dir, "stubs", "device", "devicestub.py") + "\" --mode sp --link " + Port + " --net --log \"" + Log + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_process = Process.Start(psi);
            // Blocks until the script's first output line; any other line, or null if it exits
            // first, fails the fixture and so every test of the class.
            Assert.Equal("ready", m_process.StandardOutput.ReadLine());
        }

        public string[] Frames()
        {
            return File.ReadAllLines(Log);
        }

        public void Dispose()
        {
            m_process.Kill();
            m_process.WaitForExit();
            File.Delete(Port);
            File.Delete(Log);
        }
    }

    public class DeviceStubTests : IClassFixture<DeviceStubFixture>
    {
        readonly DeviceStubFixture m_device;

        public DeviceStubTests(DeviceStubFixture device)
        {
            m_device = device;
        }

        [Fact]
        public void SerialParameterFrameReachesDeviceAndIsAcknowledged()
        {
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);

            bool sent = new CSPSendProtocol().send(new List<byte[]> { CParaLow_Protocol.SingleTurnOff(true) });

            Assert.True(sent);
            // The flag sets the frame's last two bytes: true gives 01 01 here, while false gives
            // 00 00 in the TCP test.
            Assert.Contains("serial 55 CA A6 01 01", m_device.Frames());
        }

        [Fact]
        public void TcpParameterFrameReachesDeviceAndIsAcknowledged()
        {
            CConstant.SPorNet = 1;
            TcpSetting.Default.NetPorts = new List<string> { "127.0.0.1 (stand-in)" };
            TcpSetting.Default.PortNumber = 5761;
            try
            {
                bool sent = new CSPSendProtocol().send(new List<byte[]> { CParaLow_Protocol.SingleTurnOff(false) });

                Assert.True(sent);
                Assert.Contains("tcp 55 CA A6 00 00", m_device.Frames());
            }
            finally
            {
                // SPorNet is static and shared with the serial tests, so it goes back to 0 even
                // when an assertion fails.
                CConstant.SPorNet = 0;
            }
        }

        [Fact]
        public void ScanMemoryWrittenThroughGaldefenControlReadsBack()
        {
            // Bytes 1 to 300; the byte cast wraps 256 to 300 round to 0 to 44.
            byte[] data = Enumerable.Range(1, 300).Select(i => (byte)i).ToArray();
            byte[] read = new byte[300];

            Assert.Equal(1, Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1));
            // Write and read take the same address arguments, so the read must return the written
            // bytes; each call reports success as 1.
            Assert.Equal(1, Galdefen.WriteScanMemorryEx(0, Galdefen.CommadType.CMD_Appoint, 0, 2, 3, 0, 0x808C1000, 1, data, data.Length, IntPtr.Zero));
            Assert.Equal(1, Galdefen.ReadScanMemorryEx(0, 2, 3, 0, 0x808C1000, 1, read, read.Length, IntPtr.Zero));

            Assert.Equal(data, read);
        }
    }
}
