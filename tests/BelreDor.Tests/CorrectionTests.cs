using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.Correction;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.CorrectionData;
using BelreDor.Interface;
using SP.InternetPort;
using SP.SerialPort;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace BelreDor.Tests
{
    /// <summary>
    /// Point-by-point correction (job 31): FrmCorrection's five panels send through the
    /// editor's ICorrection members to the device stand-in. Forms need a display (xvfb-run).
    /// </summary>
    public class CorrectionTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so the culture is captured per
        /// test and put back in Dispose.
        /// </summary>
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// One entry per result box. An entry stays null until a tick reads that box's label.
        /// </summary>
        readonly List<string> m_results = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, so the
        /// tests' DoEvents calls are what let it poll.
        /// </summary>
        readonly Timer m_watch = new Timer() { Interval = 100 };

        public CorrectionTests(DeviceStubFixture device)
        {
            m_device = device;
            // The last text each send box showed, in the order the boxes opened.
            Dictionary<Form, int> boxes = new Dictionary<Form, int>();
            m_watch.Tick += (s, e) =>
            {
                foreach (FrmWorkProgress box in Application.OpenForms.OfType<FrmWorkProgress>())
                {
                    // A box seen for the first time gets the next slot, so m_results keeps the
                    // order in which boxes opened even after they close.
                    if (!boxes.ContainsKey(box))
                    {
                        boxes[box] = m_results.Count;
                        m_results.Add(null);
                    }
                    // lblInfo is private and is read by reflection on each tick. A later tick
                    // overwrites an earlier text, so the last text a box shows is what stays.
                    m_results[boxes[box]] = ((Label)typeof(FrmWorkProgress).GetField("lblInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)).Text;
                }
            };
        }

        public void Dispose()
        {
            m_watch.Dispose();
            Ui.Cleanup();
            // Puts back the UI culture captured when this instance was made.
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>The micro editor on a new project, its sends pointed at the stand-in's serial port.</summary>
        FrmContainerM OpenEditor()
        {
            Ui.NewProject(2);
            FrmContainerM editor = new FrmContainerM();
            editor.Show();
            Application.DoEvents();
            // 0 sends over serial. TheColourEditorSendsOverTheNetwork sets 1 to send over TCP
            // instead.
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            // Polling starts only here, so tests that never open an editor leave m_results
            // untouched.
            m_watch.Start();
            return editor;
        }

        static void Show(FrmCorrection frm, string toolbarHandler)
        {
            Ui.Invoke(frm, toolbarHandler);
            // A single pump lets the toolbar handler's panel switch take effect before the test
            // sets that panel's fields.
            Application.DoEvents();
        }

        /// <summary>Clicks the button of a panel's button row by its text.</summary>
        static void Click(CorrectionPanelBase panel, string text)
        {
            // Single throws unless exactly one button in _buttons has the given text, so a missing
            // or repeated label fails the test at this point.
            Ui.Field<FlowLayoutPanel>(panel, "_buttons").Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static void Set(object panel, params object[] fieldValues)
        {
            // Arguments come in name and value pairs: ("numPort", 1, "numDisPort", 2) sets two
            // boxes. Convert.ToDecimal accepts any numeric value, but a value outside a box's
            // Minimum and Maximum throws.
            for (int i = 0; i < fieldValues.Length; i += 2)
                Ui.Field<NumericUpDown>(panel, (string)fieldValues[i]).Value = Convert.ToDecimal(fieldValues[i + 1]);
        }

        static string Success
        {
            // GetString uses the thread's current UI culture, so the expected text follows
            // whichever language is in effect when the asserts run.
            get { return new System.Resources.ResourceManager("BelreDor.ShowBoxLanguage", typeof(FrmContainerM).Assembly).GetString("String24"); }
        }

        [Fact]
        public void AVu3FileWithAnUnreadableLineIsNotTaken()
        {
            string file = Path.Combine(Path.GetTempPath(), "correction-" + Guid.NewGuid().ToString("N") + ".vu3");
            // The second line has x in place of a number.
            File.WriteAllLines(file, new[] { "0,0,1,0,0,0,1,0,0,0,1", "1,x,1,0,0,0,1,0,0,0,1" });
            List<D_C_ExternalData> data = new ExternalDataFileFactory().ImportFile(file);
            File.Delete(file);

            // One unreadable line makes the whole import null rather than a list holding only the
            // good line.
            Assert.Null(data);
        }

        [Fact]
        public void EachPanelSendsThroughTheEditorAndShowsSuccess()
        {
            // The correction file: rows, columns counted from 1; row 2 column 6 lies on the second
            // of two 4x2 boards, column 10 on none.
            string file = Path.Combine(Path.GetTempPath(), "correction-" + Guid.NewGuid().ToString("N") + ".txt");
            // Two 4x2 boards side by side make the display 8 columns wide. Column 6 falls on the
            // second board and column 10 on none, so only two of the three lines are sent.
            File.WriteAllLines(file, new[] { "1,1,1,0,0,0,1,0,0,0,1", "2,6,0.5,0,0,0,0.5,0,0,0,0.5", "1,10,1,0,0,0,1,0,0,0,1" });
            using (FrmContainerM editor = OpenEditor())
            {
                // Function > Check Point opens FrmCorrection on the editor.
                ICorrection host = null;
                // The dialog opened by tsmiCheckPoint_Click is cancelled right after its
                // _icorrection field is read, which is how the test sees what the editor handed
                // in.
                Ui.Answer(f => { host = Ui.Field<ICorrection>(f, "_icorrection"); f.DialogResult = DialogResult.Cancel; });
                Ui.Invoke(editor, "tsmiCheckPoint_Click");
                Assert.Same(editor, host);

                // A separate FrmCorrection is made directly on the editor for the panel steps.
                using (FrmCorrection frm = new FrmCorrection(editor))
                {
                    frm.Show();
                    Application.DoEvents();

                    // Display correction: import, send (port 1, distributor port 2, two 4x2 boards), cancel.
                    UserControl_DisplayCheck check = Ui.Field<UserControl_DisplayCheck>(frm, "_displaycheck");
                    // Port 1, distributor port 2, and boards laid out as 2 columns by 1 row, each
                    // 4 pixels wide and 2 high.
                    Set(check, "numPort", 1, "numDisPort", 2, "numCol", 2, "numRow", 1, "numWidth", 4, "numHeight", 2);
                    Ui.Answer(Ui.Pick(file));
                    Ui.Invoke(check, "btnImport_Click");
                    Click(check, "发送校正");
                    Click(check, "取消校正");

                    // Display setting: columns 1..3, rows 0..2, correction on, 50%, red, odd lines.
                    Show(frm, "tsbSet_Click");
                    UserControl_DisplaySeting setting = Ui.Field<UserControl_DisplaySeting>(frm, "_displaysetting");
                    Ui.Field<TextBox>(setting, "BegModuleCol").Text = "1";
                    Ui.Field<TextBox>(setting, "EndModuleCol").Text = "3";
                    Ui.Field<TextBox>(setting, "EndModuleRow").Text = "2";
                    foreach (string radio in new[] { "SwithNo", "Light50", "Red", "Odd" })
                        Ui.Field<RadioButton>(setting, radio).Checked = true;
                    // One send: the display setting with correction on, at 50%, red and odd lines.
                    Ui.Invoke(setting, "BtnSend_Click");

                    // Point check on port 2, scan points 3..4, board (2,1), pixels 0..15 x 0..7, down.
                    Show(frm, "tsbPoint_Click");
                    UserControl_PointCheck point = Ui.Field<UserControl_PointCheck>(frm, "_pointcheck");
                    // Scan points 3 and 4 give one frame each for both buttons, so the two clicks
                    // produce four frames.
                    Set(point, "numPort", 2, "numPyStart", 3, "numPyStop", 4, "numLamCol", 2, "numLamRow", 1, "numStopCol", 15, "numStopRow", 7);
                    NumericUpDown[] colors = Ui.Field<NumericUpDown[]>(point, "numColor");
                    // Boxes 0, 4 and 8 are set to 200, 150 and 100, which appear as C8, 96 and 64
                    // in the expected frames.
                    colors[0].Value = 200; colors[4].Value = 150; colors[8].Value = 100;
                    // Index 1 chooses down.
                    Ui.Field<ComboBox>(point, "cboUpDown").SelectedIndex = 1;
                    Click(point, "校核");
                    Click(point, "叠加");

                    // Up / down: port 1, scan point 2, 1 x 2 boards of 32x16, up.
                    Show(frm, "tsbUpandDown_Click");
                    UserControl_UpandLoad upDown = Ui.Field<UserControl_UpandLoad>(frm, "_upandload");
                    // One row of 2 boards, each 32 pixels wide and 16 high.
                    Set(upDown, "numPort", 1, "numConnection", 2, "numRowNum", 1, "numColNum", 2, "numRowSize", 16, "numColSize", 32);
                    Click(upDown, "执行");

                    // Multi-unit test: Port2, distributor Port3, ID 3, scan 5, pixels 0..31 x 0..15, all 128 but RRH 255.
                    Show(frm, "tsbMultTest_Click");
                    UserControl_MultTest test = Ui.Field<UserControl_MultTest>(frm, "_multtest");
                    // Index 1 is Port2 and index 2 is distributor Port3, the choices named in the
                    // comment above.
                    Ui.Field<ComboBox>(test, "cboPort").SelectedIndex = 1;
                    Ui.Field<ComboBox>(test, "cbxDisdributor").SelectedIndex = 2;
                    Ui.Field<TextBox>(test, "TxtDistributorID").Text = "3";
                    Ui.Field<TextBox>(test, "txtScanAddress").Text = "5";
                    Ui.Field<TextBox>(test, "txtPixelEndCol").Text = "31";
                    Ui.Field<TextBox>(test, "txtPixelEndRow").Text = "15";
                    // Every coefficient is 128 except the one in txth0, which is 255.
                    Ui.Field<NumericUpDown>(test, "txtAll").Value = 128;
                    Ui.Field<TextBox>(test, "txth0").Text = "255";
                    Ui.Invoke(test, "btnCheckSend_Click");
                }
            }
            File.Delete(file);

            // One more pump lets a pending tick read the text of the last box.
            Application.DoEvents();
            // Seven sends, each ending in success: two from the display check, one display
            // setting, two from the point check, one up/down and one multi-unit test.
            Assert.Equal(Enumerable.Repeat(Success, 7), m_results);
            string[] frames = m_device.Frames();
            string[] expected =
            {
                // a pixel: port, distributor port, board, column, row, RR..BB at 8 bits
                "serial F1 FF F2 21 17 01 02 00 00 00 00 00 00 FF 00 00 00 FF 00 00 00 FF 00",
                "serial F1 FF F2 21 17 01 02 00 01 00 01 00 01 7F 00 00 00 7F 00 00 00 7F 00",
                // cancel: the display setting with correction off
                "serial F1 FF F2 20 0E 00 00 00 00 00 00 00 00 00",
                "serial F1 FF F2 20 0E 01 00 03 02 01 32 01 01 00",
                // colour compensation per scan point, then the area lowered per scan point
                "serial 55 B7 A3 02 00 03 C8 00 00 00 96 00 00 00 64 00 00 00 00 00 00 00 C7",
                "serial 55 B7 A3 02 00 04 C8 00 00 00 96 00 00 00 64 00 00 00 00 00 00 00 C8",
                "serial F1 FF F2 DB 18 02 00 03 00 02 00 01 00 00 00 00 00 0F 00 07 C8 96 64 00",
                "serial F1 FF F2 DB 18 02 00 04 00 02 00 01 00 00 00 00 00 0F 00 07 C8 96 64 00",
                // whole boards raised
                "serial F1 FF F2 DA 18 01 00 02 00 00 00 00 00 00 00 00 00 1F 00 0F FF FF FF 00",
                "serial F1 FF F2 DA 18 01 00 02 00 01 00 00 00 00 00 00 00 1F 00 0F FF FF FF 00",
                "serial F1 FF F2 22 25 01 02 03 00 05 00 00 00 00 00 1F 00 0F FF 80" + string.Concat(Enumerable.Repeat(" 80", 16)) + " 00",
            };
            foreach (string frame in expected)
                Assert.Contains(frame, frames);
            // the pixel on no board is not sent
            Assert.Equal(2, frames.Count(f => f.StartsWith("serial F1 FF F2 21")));
        }

        /// <summary>A pixel of a correction file with 3x3 boards 8 wide and 4 high as the display-check panel hands it.</summary>
        static D_C_CorrectionMain_UI Pixel(int col, int row, float value, int accuracy)
        {
            // Nine boards of 8 x 4 in 3 columns and 3 rows make a pixel area 24 wide and 12 high.
            D_C_Address_UI boards = new D_C_Address_UI { ColCount = 3, RowCount = 3, PixelList = Enumerable.Repeat(new Size(8, 4), 9).ToList() };
            D_C_ExternalData ex = new D_C_ExternalData { PixelCol = col, PixelRow = row, RR = value, GG = value, BB = value };
            // All three colours of the pixel get the same value.
            return new D_C_CorrectionMain_UI { ControlerPort = 3, DistributorPort = 1, Accuracy = accuracy, AddData = boards, ExData = ex };
        }

        [Fact]
        public void PixelsGoToTheirBoardWithCoefficientsAtTheAccuracy()
        {
            List<byte[]> frames = new SP.Protocol.CCorrection_Protocol().GetSendData(new List<D_C_CorrectionMain_UI>
            {
                Pixel(17, 9, 0.5f, 12),  // board 8 (row 2, column 2), pixel 1,1; 0.5 of 4095
                Pixel(0, 0, 1f, 16),     // board 0; 1.0 at 16 bits
                Pixel(24, 0, 1f, 8),     // right of the last board: not sent
            });

            // 0.5 of 4095 is 2047.5, which comes out as 07 FF (2047). 1.0 at 16 bits is 65535, or
            // FF FF. Three pixels go in, but only two frames come back.
            Assert.Equal(new[]
            {
                "F1 FF F2 21 20 03 01 00 08 00 01 00 01 07 FF 00 00 00 00 00 00 07 FF 00 00 00 00 00 00 07 FF 00",
                "F1 FF F2 21 20 03 01 00 00 00 00 00 00 FF FF 00 00 00 00 00 00 FF FF 00 00 00 00 00 00 FF FF 00",
            }, frames.Select(f => BitConverter.ToString(f).Replace('-', ' ')));
        }

        [Fact]
        public void NothingToSendFailsAndSendsNothing()
        {
            using (FrmContainerM editor = OpenEditor())
            using (Form host = new Form())
            {
                // The log length is taken first, so any send in this test would show up as a
                // longer log.
                int before = m_device.Frames().Length;
                // a file with no pixel on the boards, an empty scan range
                Assert.False(editor.CorrectionDataSend(new List<D_C_CorrectionMain_UI> { Pixel(9, 12, 1f, 8) }));
                // Pixel (9,12) lies below the boards' rows 0..11. In this range, a start of 5
                // above a stop of 4 leaves no scan point.
                UpAndDownData range = new UpAndDownData { ControlPort = 0, PyStartAddress = 5, PyStopAddress = 4 };
                Assert.False(editor.CorrectionCheck(range));
                Assert.False(editor.DistributeAdd(range));

                // the multi-unit test sends nothing while a coefficient box is empty
                UserControl_MultTest test = new UserControl_MultTest(editor);
                host.Controls.Add(test);
                host.Show();
                Application.DoEvents();
                // With one coefficient box empty, btnCheckSend_Click must send nothing.
                Ui.Field<TextBox>(test, "txtl4").Text = "";
                Ui.Invoke(test, "btnCheckSend_Click");

                // The log length is unchanged and no result box appeared, so every path stopped
                // before sending.
                Assert.Equal(before, m_device.Frames().Length);
                Assert.Empty(m_results);
            }
        }

        [Fact]
        public void TheColourEditorSendsOverTheNetwork()
        {
            Ui.NewProject(0);
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                // 1 sends over TCP, to the port number set two lines below.
                CConstant.SPorNet = 1;
                TcpSetting.Default.NetPorts = new List<string> { "127.0.0.1 (stand-in)" };
                TcpSetting.Default.PortNumber = 5761;
                try
                {
                    DCorrectionSetting setting = new DCorrectionSetting { EndModuleCol = 7, EndModuleRow = 3, Correction = 1, IntensityPercent = 100, Color = 4 };
                    Assert.True(editor.CorrectionSetting(setting));
                    // any choice but 0 lowers
                    Assert.True(editor.DistributeAdd(new UpAndDownData { ControlPort = 1, PyStartAddress = 2, PyStopAddress = 2, PixStopCol = 3, Rr = 9, UpOrDown = 2 }));
                }
                finally
                {
                    // Back to serial, so the editor setting is not left on TCP for later tests.
                    CConstant.SPorNet = 0;
                }
            }

            string[] frames = m_device.Frames();
            // EndModuleCol 7, EndModuleRow 3, Correction 1, IntensityPercent 100 (0x64) and Color
            // 4 appear in this frame as 07 03 01 64 04.
            Assert.Contains("tcp F1 FF F2 20 0E 00 00 07 03 01 64 04 00 00", frames);
            Assert.Contains("tcp F1 FF F2 DB 18 01 00 02 00 00 00 00 00 00 00 00 00 03 00 00 09 00 00 00", frames);
        }
    }
}
