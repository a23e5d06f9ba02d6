using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor;
using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using BelreDor.DAL.UI;
using BelreDor.Tools;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Test patterns (job 29), protocol test tool (job 30), interactive displays player and
    /// sensor board (job 36). Forms need a display (xvfb-run).
    /// </summary>
    public class TestToolsTests : IClassFixture<DeviceStubFixture>
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// GetValue call then throws.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void UnitTestDrawsNumberedCellsOnDisplayWindow()
        {
            // FrmTestTool joins CUnitTest to a CDraw painting on the display window (FrmMain).
            Assembly asm = typeof(FrmMain).Assembly;
            using (FrmMain frmMain = new FrmMain())
            {
                // Both types are created by name: CDraw gets the display window, and CUnitTest
                // gets the CDraw it paints with.
                object draw = Activator.CreateInstance(asm.GetType("BelreDor.BLL.Test.CDraw"), frmMain);
                object test = Activator.CreateInstance(asm.GetType("BelreDor.BLL.Test.CUnitTest"), draw);
                Type tUnit = asm.GetType("BelreDor.BLL.Test.SUnit");
                object unit = Activator.CreateInstance(tUnit);
                // This makes a grid of 2 columns by 2 rows of 32 by 16 pixel cells.
                foreach (var f in new Dictionary<string, int> { { "CNum", 2 }, { "RNum", 2 }, { "Width", 32 }, { "Height", 16 } })
                    tUnit.GetField(f.Key).SetValue(unit, f.Value);
                test.GetType().GetProperty("Data").SetValue(test, unit);
                test.GetType().GetMethod("Start").Invoke(test, null);

                List<Rectangle> rects = (List<Rectangle>)Field(draw, "_rects");
                // The cell in column c and row r starts at (c * 32, r * 16) and is 31 by 15, one
                // less than the cell size, so (1, 1) gives (32, 16, 31, 15).
                Assert.Equal(new[] { new Rectangle(0, 0, 31, 15), new Rectangle(32, 0, 31, 15), new Rectangle(0, 16, 31, 15), new Rectangle(32, 16, 31, 15) }, rects);
            }
        }

        [Fact]
        public void HeaderedFrameWritesDeviceMemoryAndReadsBack()
        {
            // FrmProtocolTest: typed bytes behind the primary header, sent raw at 57600 baud.
            StringTbyte hex = new StringTbyte();
            // The header targets address 0x30 with a 4-byte length.
            CProtocolNew head = new CProtocolNew();
            head.PrimaryAddress2 = 0x000030;
            head.PrimaryLength = 4;
            using (SerialPort comm = new SerialPort(DeviceStubFixture.Port, 57600))
            {
                comm.Open();
                // Only the first 15 bytes of the built frame are written.
                comm.Write(head.GetSendData(hex.String2ByteArray("11 22 33 44")), 0, 15);
                Thread.Sleep(300);
                // Discards whatever answered the write, so the buffer then holds only the reply to
                // the read.
                comm.ReadExisting();
                // Command 0xE0 turns the same header into a read, and the 4 zero bytes give the
                // read length.
                head.PrimaryCommand = 0xE0;
                byte[] read = head.GetSendData(new byte[4]);
                comm.Write(read, 0, read.Length);
                Thread.Sleep(300);
                byte[] reply = new byte[comm.BytesToRead];
                comm.Read(reply, 0, reply.Length);
                // Of the 17 bytes checked, the first 13 are the header with command E0, length 04
                // and address 30, and the last 4 are the bytes written earlier.
                Assert.Equal("55 DD 80 55 E0 00 00 04 00 00 00 30 FF 11 22 33 44", hex.ByteArray2String(reply.Take(17).ToArray()).Trim());
            }
        }

        [Fact]
        public void SlaveFrameMatchesProgramsInteractiveFraming()
        {
            // The sub-file layout of FrmProtocolTest (269 bytes at 000020 for the receiving card
            // behind slave address 80) is the frame the interactive sender builds.
            byte[] data = Enumerable.Range(0, 256).Select(i => (byte)(i * 3)).ToArray();
            CProtocolNew head = new CProtocolNew();
            head.PrimaryAddress2 = 0x20;
            // 0x10D is 269 bytes: the 256 data bytes fill the front of the payload and the
            // remaining 13 stay zero.
            head.PrimaryLength = 0x10D;
            head.SlaveryAddress1 = 0x80;
            head.SlaveryAddress2 = 4;
            head.SlaveryLength = 0x100;
            head.SlaveryGoal = 0x1FF;
            byte[] payload = new byte[0x10D];
            data.CopyTo(payload, 0);

            // The frame must be byte-for-byte the first frame the interactive sender builds from
            // the single data block.
            Assert.Equal(new C_InteractiveDisplaysInterface().GenConfigurationDataToSerial(new List<byte[]> { data })[0], head.GetSendData(payload));
        }

        [Fact]
        public void PlayerStartsAtChosenItemAndMovesOnAfterPlayTime()
        {
            FlashPlayerParam param = new FlashPlayerParam();
            param.useDefaultLocation = true;
            param.playerWidth = 64;
            param.playerHeight = 32;
            // Only b has a play time, of 1 second.
            param.flashList = new List<FlashInfo> {
                new FlashInfo { fileName = "a.swf", filePath = "/f/a.swf" },
                new FlashInfo { fileName = "b.swf", filePath = "/f/b.swf", playTime = 1 },
                new FlashInfo { fileName = "c.swf", filePath = "/f/c.swf" } };
            // The chosen item is given only by b's path.
            param.playItem = new FlashInfo { filePath = "/f/b.swf" };
            using (PlayerForm player = new PlayerForm("CAD3BEF4", new CMutiMainInteractiveData(), new Point(5, 6)))
            {
                player.PlayerControl(param, 1);
                // The position comes from the constructor's Point, and the size comes from
                // playerWidth and playerHeight.
                Assert.Equal(new Rectangle(5, 6, 64, 32), player.Bounds);
                Assert.Equal("b.swf", player.Controls[0].Text);

                // Pumps messages for 1.5 seconds, longer than b's play time, so the form's timing
                // can run and move on to c.
                DateTime end = DateTime.Now.AddSeconds(1.5);
                while (DateTime.Now < end)
                    Application.DoEvents();
                Assert.Equal("c.swf", player.Controls[0].Text);

                // Command 2 leaves the control's text empty.
                player.PlayerControl(param, 2);
                Assert.Equal("", player.Controls[0].Text);
            }
        }

        [Fact]
        public void ReadConfigurationFillsSensorBoardSettings()
        {
            // The board keeps the settings it was sent and answers a read at scan page 0x500: [2]
            // fan temperature, [3] fan mode, [10] work mode, [11] sensor count code.
            SpSetting sp = CSPAbstract.SpSetting;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, sp.BaudRate, sp.Parity, sp.DataBits, sp.StopBits);
            CMainInteractiveSet set = new CMainInteractiveSet() { m_nFanTem = 70, m_bAutoFan = false, m_nWorkMode = 1, m_nSensorNum = 64 };
            Galdefen.ConnectMainEX(Galdefen.GetNumber(DeviceStubFixture.Port));
            foreach (byte[] frame in new[] { SP.Protocol.CInteractiveProtocol.GetAutoFanProtocol(set), SP.Protocol.CInteractiveProtocol.GetWorkModeProtocol(set) })
            {
                byte[] page = new byte[256];
                frame.CopyTo(page, 0);
                Galdefen.WriteScanPageMemEX(0, 0, 0, 0, 0x400, 0, page);
            }
            using (FrmInteractiveDisplaysNew frm = new FrmInteractiveDisplaysNew(new Rectangle(0, 0, 128, 64)))
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
            {
                // a failed read shows a message box: close it so the test fails instead of hanging
                answer.Interval = 2000;
                // Every 2 seconds this closes any message box that is open, so the handler call
                // below returns.
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
                answer.Start();
                // The click handler is called with a null sender, as a click would call it.
                frm.GetType().GetMethod("btnRead_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });

                Assert.Equal(70m, ((NumericUpDown)Field(frm, "numFanTem")).Value);
                Assert.False(((CheckBox)Field(frm, "chkAutoFan")).Checked);
                // rbState being checked corresponds to the work mode 1 that was sent.
                Assert.True(((RadioButton)Field(frm, "rbState")).Checked);
                Assert.Equal("64", ((ComboBox)Field(frm, "cbxSensorNum")).Text);
            }
            byte[] request = new byte[256];
            // After the read, the page at 0x400 holds the request the form wrote last, and its
            // first five bytes are checked.
            Galdefen.ReadScanPageMemEX(0, 0, 0, 0, 0x400, 0, request);
            Assert.Equal(new byte[] { 0x55, 0xC6, 0x01, 0x00, 0x01 }, request.Take(5).ToArray());
        }
    }
}
