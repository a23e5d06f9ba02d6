using System;
using System.Drawing;
using System.Linq;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// C_MethodUI, the editors' sender: layout rules, and what reaches the device stand-in.
    /// </summary>
    public class SenderTests : IClassFixture<DeviceStubFixture>
    {
        readonly DeviceStubFixture m_device;

        public SenderTests(DeviceStubFixture device)
        {
            m_device = device;
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        /// <summary>One window of 2x1 cabinets (64x128) at (200,10) on distributor 1 ports 2 and 3, two micro cards each.</summary>
        static CMainPortData Port()
        {
            CWIN_Parameter win = new CWIN_Parameter();
            win.Location = new Point(200, 10);
            win.Size_X = 64; win.Size_Y = 128; win.Num_X = 2; win.Num_Y = 1;
            win.PhyAddress = new[] { 0, 1 };
            win.ViewAddress = new[] { new Point(0, 0), new Point(1, 0) };
            win.m_DisIndex = new[] { 1, 1 };
            win.m_nDisPort = new[] { 2, 3 };
            win.m_cDisPortMode.phyAddress = new[] { 0, 1 };
            win.m_cDisPortMode.viewAddress = new[] { new Point(0, 0), new Point(0, 64) };
            CMainPortData port = new CMainPortData();
            port.SetParameter(win);
            return port;
        }

        [Fact]
        public void PortLoadAndModesFollowTheWindows()
        {
            C_MethodUI send = new C_MethodUI();
            CMainPortData port = Port();
            Size dis, data;

            // Left edge snapped down to 128: 128..328 wide, 10..138 high.
            Assert.Equal(new Size(200, 128), send.SpiltData(port));
            Assert.True(send.JudgeBeyong(port));
            Assert.False(send.JudgeModeBeyong(port, new Size(128, 128)));
            // Distributor ports: starts snapped to 192 and 256, so 72 x 128, which fits the 256 x 240 mode.
            Assert.True(send.T10JudgeBeyongNew(port, 0, out dis, out data));
            Assert.Equal(new Size(72, 128), data);
            Assert.Equal(new Size(256, 240), dis);
            Assert.Equal(3, send.Mode2Byte(dis.Width, true));
        }

        [Fact]
        public void ParameterAndPasswordFramesReachTheCard()
        {
            C_MethodUI send = new C_MethodUI();
            CMainPortData[] ports = { Port(), new CMainPortData(), new CMainPortData(), new CMainPortData() };
            byte[] time = { 20, 24, 1, 2, 3, 4 };

            Assert.True(send.SendTurnOff(true));
            Assert.True(send.SendMainPortProtocol(ports));
            Assert.True(send.Setting(time, time, new byte[8], new byte[6]));
            // The lock time reads back as start then end.
            Assert.Equal(time.Concat(time), send.Demand1());

            string[] frames = m_device.Frames();
            Assert.Contains("serial 55 CA A6 01 01", frames);
            // Port 1: width 200 (00 C8), height 128 (00 80), start 128,10.
            Assert.Contains(frames, f => f.StartsWith("serial 55 CA A2 00 C8 00 80 00 80 00 0A"));
            Assert.Contains(frames, f => f.StartsWith("serial AC BC CC 05 14 18 01 02 03 04"));
        }

        [Fact]
        public void MicroCardDataIsWrittenToItsDistributor()
        {
            CMainPortData[] ports = { Port(), new CMainPortData(), new CMainPortData(), new CMainPortData() };
            byte[] read = new byte[1024 * 8];

            Assert.True(new C_MethodUI().SendMicroCardProtocolNew(ports, new CParaLow_Data(), false));
            Assert.Equal(1, Galdefen.ReadDistributorMemorryEx(0, 1, 0x000C1000, 0, read, read.Length, IntPtr.Zero));

            // Port 2, micro 1: X 8 from the 192 port start, Y 64, packed as Y << 4 then X's low byte.
            Assert.Equal(new byte[] { 0, 0x04, 0x00, 8 }, read.Skip(1024 * 2 + 4).Take(4).ToArray());
        }
    }
}
