/*
 * Drives the test-picture tool and the protocol tool as a user would, through the Ui helper that
 * reaches private controls by field name, invokes click handlers and answers modal dialogs in
 * queued order. Picture tests choose a tab, set numeric boxes, render the display window with
 * DrawToBitmap and check single pixels after laying each colour's alpha over black. Timed effects
 * are waited for with Pump, which keeps the message loop running so timers can tick. Protocol
 * tests send through the serial device fixture and compare its recorded frames and the tool's log
 * text afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.Test;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The test-picture tool FrmTestTool with its display window (job 29) and the protocol tool
    /// FrmProtocolTest (job 30), opened from the editors' menus. Forms need a display (xvfb-run).
    /// </summary>
    public class TestToolFormsTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;

        /// <summary>
        /// xUnit hands every test the same shared fixture while making a new instance of this class
        /// per test.
        /// </summary>
        public TestToolFormsTests(DeviceStubFixture device)
        {
            m_device = device;
        }

        public void Dispose()
        {
            // Runs after every test, since xUnit disposes the instance each test gets.
            Ui.Cleanup();
        }

        /// <summary>Runs the message loop until done (or the time is up) and says whether it got done.</summary>
        static bool Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // DoEvents lets timers, paints and worker completions run; the final done() call means
            // a condition met on the last pass still counts, and Pump(() => false, ms) just keeps
            // the loop running for ms.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>What the display window shows now, painted as its Paint handler paints it.</summary>
        static Bitmap Shot(Control window)
        {
            Bitmap b = new Bitmap(window.Width, window.Height);
            window.DrawToBitmap(b, new Rectangle(Point.Empty, window.Size));
            return b;
        }

        /// <summary>A pixel as the screen shows it: the colour's alpha laid over the black below.</summary>
        static Color Seen(Bitmap b, int x, int y)
        {
            Color c = b.GetPixel(x, y);
            // Rounded (x * A + 127) / 255: red 255 at alpha 128 gives 32767 / 255 = 128; the alpha
            // is dropped, so the result is opaque.
            return Color.FromArgb((c.R * c.A + 127) / 255, (c.G * c.A + 127) / 255, (c.B * c.A + 127) / 255);
        }

        static bool Lit(Bitmap b, int x, int y)
        {
            // Anything but pure black after compositing counts as lit.
            return Seen(b, x, y).ToArgb() != Color.Black.ToArgb();
        }

        /// <summary>A page chosen as the user chooses it, with its controls set afterwards.</summary>
        static void Page(FrmTestTool tool, string page)
        {
            // Setting SelectedTab raises the tab change the tool reacts to, as a click on the tab
            // would.
            Ui.Field<TabControl>(tool, "tabControl1").SelectedTab = Ui.Field<TabPage>(tool, page);
        }

        static void Set(FrmTestTool tool, string box, int value)
        {
            // Assigning Value raises ValueChanged; a value outside the box's Minimum..Maximum
            // throws ArgumentOutOfRangeException.
            Ui.Field<NumericUpDown>(tool, box).Value = value;
        }

        /// <summary>The tool on its own display window, placed at 0,0 with the given size.</summary>
        static FrmTestTool Tool(FrmMain window, int width, int height)
        {
            FrmTestTool tool = new FrmTestTool(window);
            // Shown before the boxes are set, so their change handlers act on a live form.
            tool.Show();
            Page(tool, "tabFrmSet");
            Set(tool, "Form_x", 0);
            Set(tool, "Form_y", 0);
            Set(tool, "Form_Width", width);
            Set(tool, "Form_Height", height);
            return tool;
        }

        [Fact]
        public void Job29TestToolFromTheEditorPlacesTheDisplayWindowAndDrawsGreyAndCells()
        {
            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Ui.Invoke(editor, "tsmiTest_Click");
                // Single fails the test unless the menu item opened exactly one tool form.
                FrmTestTool tool = Application.OpenForms.OfType<FrmTestTool>().Single();
                // The editor's own display window, read from its private field, is the window the
                // tool moves.
                FrmMain window = Ui.Field<FrmMain>(editor, "_frmMain");
                Assert.True(window.Visible);

                Page(tool, "tabFrmSet");
                Set(tool, "Form_x", 50);
                Set(tool, "Form_y", 40);
                Set(tool, "Form_Width", 120);
                Set(tool, "Form_Height", 60);
                // Each box change moves the window at once: x 50, y 40, 120 wide, 60 high.
                Assert.Equal(new Rectangle(50, 40, 120, 60), window.Bounds);

                // green at grey level 100 over the window's black
                Page(tool, "tabSingle");
                Ui.Field<RadioButton>(tool, "rbGreen").Checked = true;
                Set(tool, "Gray_ColorValue", 100);
                // Composited over black, level 100 on green alone reads (0, 100, 0).
                using (Bitmap b = Shot(window))
                    Assert.Equal(Color.FromArgb(0, 100, 0).ToArgb(), Seen(b, 3, 3).ToArgb());

                // 2 x 2 yellow cells of 40 x 25 from the top left corner
                Page(tool, "tabUnitShow");
                Ui.Field<Button>(tool, "Address_ForeColor").BackColor = Color.Yellow;
                Set(tool, "Adress_ColNum", 2);
                Set(tool, "Adress_RowNum", 2);
                Set(tool, "Address_ColPixel", 40);
                Set(tool, "Address_RowPixel", 25);
                // Cells span x 0..39 and 40..79, y 0..24 and 25..49: x 39 and 40 are the columns'
                // touching edges and y 49 the second row's bottom edge, all yellow, while (30,15)
                // inside a cell and points past 80 wide or 50 high stay black.
                using (Bitmap b = Shot(window))
                {
                    int yellow = Color.Yellow.ToArgb();
                    Assert.Equal(yellow, Seen(b, 39, 12).ToArgb());
                    Assert.Equal(yellow, Seen(b, 40, 12).ToArgb());
                    Assert.Equal(yellow, Seen(b, 60, 49).ToArgb());
                    Assert.False(Lit(b, 30, 15));
                    Assert.False(Lit(b, 100, 12));
                    Assert.False(Lit(b, 12, 55));
                }

                // the position test takes the whole screen in place of the display window
                Ui.Invoke(tool, "btnShowPos_Click");
                Assert.False(window.Visible);
                // The location form's bounds must equal the whole virtual screen.
                Assert.Equal(SystemInformation.VirtualScreen, Application.OpenForms.OfType<FrmLocationTest>().Single().Bounds);
            }
        }

        [Fact]
        public void ScanLinesLieEverySpacingInTheCheckedDirectionsAndCreepOnePixelPerTick()
        {
            using (FrmMain window = new FrmMain())
            using (FrmTestTool tool = Tool(window, 100, 50))
            {
                Page(tool, "tabScan");
                Ui.Field<Button>(tool, "btForeColor").BackColor = Color.White;
                Ui.Field<Button>(tool, "btBackColor").BackColor = Color.Black;
                // 5000 while the layout is checked; the test lowers it to 200 once it waits for
                // the lines to move.
                Set(tool, "gradSpeed", 5000);
                Set(tool, "gridSpace", 10);
                Ui.Field<CheckBox>(tool, "cbgridCol").Checked = false;
                Ui.Field<CheckBox>(tool, "cbgridRow").Checked = true;
                // Rows every 10 pixels: y 20 and 40 lit, y 25 black.
                using (Bitmap b = Shot(window))
                    Assert.True(Lit(b, 5, 20) && Lit(b, 5, 40) && !Lit(b, 5, 25));

                Ui.Field<CheckBox>(tool, "cbgridRow").Checked = false;
                Ui.Field<CheckBox>(tool, "cbgridleft").Checked = true;
                // The left-diagonal lines fall where x + y is a multiple of 10: (5,5) gives 10 and
                // (12,18) gives 30, both lit, while (6,5) gives 11 and stays black.
                using (Bitmap b = Shot(window))
                    Assert.True(Lit(b, 5, 5) && Lit(b, 12, 18) && !Lit(b, 6, 5));

                // vertical lines at 0, 10, ... move to 1, 11, ... on the timer's second tick
                Ui.Field<CheckBox>(tool, "cbgridleft").Checked = false;
                Ui.Field<CheckBox>(tool, "cbgridCol").Checked = true;
                // Columns every 10 pixels and one pixel wide: x 10 lit, 11 and 15 black.
                using (Bitmap b = Shot(window))
                    Assert.True(Lit(b, 10, 5) && !Lit(b, 11, 5) && !Lit(b, 15, 5));
                Set(tool, "gradSpeed", 200);
                // Waits up to three seconds for the column at 10 to reach 11, then checks that the
                // whole pattern moved: 1 lit and 10 black.
                Assert.True(Pump(() => { using (Bitmap b = Shot(window)) return Lit(b, 11, 5); }, 3000));
                using (Bitmap b = Shot(window))
                    Assert.True(Lit(b, 1, 5) && !Lit(b, 10, 5));
            }
        }

        [Fact]
        public void ChoosingAnotherPageStopsTheRunningScanLines()
        {
            using (FrmMain window = new FrmMain())
            using (FrmTestTool tool = Tool(window, 100, 50))
            {
                Page(tool, "tabScan");
                Ui.Field<CheckBox>(tool, "cbgridCol").Checked = true;
                Set(tool, "gridSpace", 10);
                // A small gradSpeed keeps the scan-line timer running before the page change.
                Set(tool, "gradSpeed", 10);

                // one cell of 90 x 40: its inside stays black while the scan-line timer would tick
                Page(tool, "tabUnitShow");
                Set(tool, "Adress_ColNum", 1);
                Set(tool, "Adress_RowNum", 1);
                Set(tool, "Address_ColPixel", 90);
                Set(tool, "Address_RowPixel", 40);
                // Waits 300 ms with the loop running; a scan line still drawn would cross row y 30
                // every 10 pixels within x 20..79, inside the cell's border.
                Pump(() => false, 300);
                using (Bitmap b = Shot(window))
                    Assert.DoesNotContain(Enumerable.Range(20, 60), x => Lit(b, x, 30));
            }
        }

        [Fact]
        public void OtherTestsPageSweepsRedAndDrawsGreyBarsThatTheKeysMove()
        {
            using (FrmMain window = new FrmMain())
            using (FrmTestTool tool = Tool(window, 256, 40))
            {
                Page(tool, "tabOthertest");
                // OnKeyDown is protected, so reflection calls it on the window to feed keys
                // without keyboard focus.
                MethodInfo key = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);

                // automatic grey: red rising one level per step
                Ui.Invoke(tool, "btnAutoGray_Click");
                // Two pictures 400 ms apart: the red level must have grown while green and blue
                // stay 0.
                Pump(() => false, 400);
                Color first;
                using (Bitmap b = Shot(window))
                    first = Seen(b, 3, 3);
                Pump(() => false, 400);
                using (Bitmap b = Shot(window))
                {
                    Color later = Seen(b, 3, 3);
                    Assert.True(later.R > first.R && later.G == 0 && later.B == 0);
                }

                // grey bars: one level more per column; Space takes the next colour, Up moves one level
                Ui.Invoke(tool, "btnGrayBar_Click");
                // The window is 256 wide and each column is one level higher, so x 10 reads red
                // 10.
                using (Bitmap b = Shot(window))
                    Assert.Equal(Color.FromArgb(10, 0, 0).ToArgb(), Seen(b, 10, 5).ToArgb());
                // Space switches the bars to green and Up lifts every column one level, so x 10
                // reads (0, 11, 0).
                key.Invoke(window, new object[] { new KeyEventArgs(Keys.Space) });
                key.Invoke(window, new object[] { new KeyEventArgs(Keys.Up) });
                using (Bitmap b = Shot(window))
                    Assert.Equal(Color.FromArgb(0, 11, 0).ToArgb(), Seen(b, 10, 5).ToArgb());
                // Escape hides the display window.
                key.Invoke(window, new object[] { new KeyEventArgs(Keys.Escape) });
                Assert.False(window.Visible);
            }
        }

        /// <summary>The bytes the log shows as received, in order.</summary>
        static string Received(TextBox view)
        {
            // Lines starting with the 6-character received prefix are cut after it and joined with
            // spaces, so two replies would read as one string.
            return string.Join(" ", view.Lines.Where(l => l.StartsWith("接收数据: ")).Select(l => l.Substring(6).Trim()));
        }

        [Fact]
        public void Job30ProtocolToolFromTheEditorSendsFramesAndShowsTheReplies()
        {
            Ui.NewProject(0);
            string withHeader = null, raw = null;
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                // The handler runs on the protocol tool the menu item opens modally; btnExit_Click
                // at its end closes that form so the editor's Ui.Invoke can return.
                Ui.Answer(f =>
                {
                    TextBox view = Ui.Field<TextBox>(f, "tbxView");
                    Ui.Field<ComboBox>(f, "cbxSeiral").Text = DeviceStubFixture.Port;
                    Ui.Invoke(f, "btnOpen2Close_Click");
                    // 4 typed bytes in a 6-byte write at 000040
                    Ui.Field<TextBox>(f, "tbxPrimaryAddress2").Text = "000040";
                    Ui.Field<TextBox>(f, "tbxPrimaryLength").Text = "0006";
                    Ui.Field<TextBox>(f, "tbxInput").Text = "11 22 33 44";
                    // Pump waits for the fixture's reply to reach the log before the text is kept.
                    Ui.Invoke(f, "btnSend_Click");
                    Pump(() => Received(view) == "55 DD 80", 3000);
                    withHeader = view.Text;
                    // the type query sent as typed
                    Ui.Invoke(f, "btnClear_Click");
                    Ui.Field<RadioButton>(f, "rbtUnclude").Checked = true;
                    Ui.Field<TextBox>(f, "tbxInput").Text = "55d1d2";
                    Ui.Invoke(f, "btnSend_Click");
                    Pump(() => Received(view) == "55 DD C5", 3000);
                    raw = view.Text;
                    Ui.Invoke(f, "btnExit_Click");
                });
                Ui.Invoke(editor, "etsmTestTool_Click");
            }
            // The data bytes are 11 22 33 44 00 00: the four typed bytes padded with zeros to the
            // length of 6.
            Assert.Contains("serial 55 C0 00 00 06 00 00 00 40 FF 11 22 33 44 00 00 EF", m_device.Frames());
            // The sent line comes first and the reply on the next line, separated by CRLF.
            Assert.StartsWith("发送数据: 55 C0 00 00 06 00 00 00 40 FF 11 22 33 44 00 00 EF\r\n接收数据: 55 DD 80", withHeader);
            // With the raw option the typed hex without spaces goes out unchanged, shown as 55 D1
            // D2.
            Assert.StartsWith("发送数据: 55 D1 D2\r\n接收数据: 55 DD C5", raw);
        }

        [Fact]
        public void ProtocolToolWritesScanCardAndDistributorMemoryFromAFileAndReadsItBack()
        {
            // 300 bytes of i * 7 + 3 kept to their low byte, so the read-back files can be
            // compared byte for byte.
            byte[] data = Enumerable.Range(0, 300).Select(i => (byte)(i * 7 + 3)).ToArray();
            // A fresh directory per run, removed with its contents in finally even when an
            // assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "protocoltool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "data.dat");
            File.WriteAllBytes(file, data);
            try
            {
                using (FrmProtocolTest frm = new FrmProtocolTest())
                {
                    frm.Show();
                    // Mono lists the stand-in's pty (COM57 here) among /dev/ttyS* names
                    string[] ports = { "/dev/ttyS57" };
                    foreach (string box in new[] { "cbxSeiral", "combxSerial", "cbxDisComm" })
                        Ui.Field<ComboBox>(frm, box).DataSource = ports;
                    BackgroundWorker scan = Ui.Field<BackgroundWorker>(frm, "bwScanDebug");
                    BackgroundWorker dis = Ui.Field<BackgroundWorker>(frm, "bwDisDebug");
                    // Idle means both workers are done and no modal dialog is open, so every
                    // queued answer has been used up to that point.
                    Func<bool> idle = () => !scan.IsBusy && !dis.IsBusy && !Application.OpenForms.Cast<Form>().Any(f => f.Modal);
                    // Dialogs are answered in the order the steps below open them: the file to
                    // load, confirmations, and the save paths for the two read-backs.
                    Ui.Answer(Ui.Pick(file), Ui.Ok, Ui.Pick(Path.Combine(dir, "scan")), Ui.Ok, Ui.Ok, Ui.Pick(Path.Combine(dir, "dis.dat")), Ui.Ok);

                    Ui.Invoke(frm, "btnLoadFile_Click");
                    // Loading fills the write length with the file's 300 bytes.
                    Assert.Equal("300", Ui.Field<TextBox>(frm, "tbxWriteLenth").Text);
                    Ui.Field<TextBox>(frm, "tbxWriteAddress").Text = "000100";
                    // All on the distributor tab; the scan tab still shows Assign.
                    Ui.Field<RadioButton>(frm, "rbtnAllDis").Checked = true;
                    Ui.Invoke(frm, "btnWrite_Click");
                    // With rbtnAllDis checked the write records mode 1.
                    Assert.Equal(1, Ui.Field<int>(frm, "m_nWriteMode"));
                    Assert.True(Pump(idle, 5000));
                    Ui.Field<TextBox>(frm, "tbxReadAddress").Text = "000100";
                    Ui.Field<TextBox>(frm, "tbxLenth").Text = "300";
                    Ui.Invoke(frm, "btnRead_Click");
                    Assert.True(Pump(idle, 5000));

                    // the distributor tab writes the file loaded last
                    Ui.Field<TextBox>(frm, "tbxDisWriteAddr").Text = "000200";
                    Ui.Field<TextBox>(frm, "tbxDisWriteLength").Text = "300";
                    Ui.Invoke(frm, "btnDisWrite_Click");
                    Assert.True(Pump(idle, 5000));
                    Ui.Field<TextBox>(frm, "tbxDisReadAddr").Text = "000200";
                    Ui.Field<TextBox>(frm, "tbxDisReadLength").Text = "300";
                    Ui.Invoke(frm, "btnDisRead_Click");
                    Assert.True(Pump(idle, 5000));
                }
                // The scan read-back saved under "scan" is found as scan.dat; both files must
                // equal the source bytes.
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "scan.dat")));
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "dis.dat")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ProtocolToolSaysWhyAPortDoesNotOpenAndKeepsSendOff()
        {
            using (FrmProtocolTest frm = new FrmProtocolTest())
            {
                frm.Show();
                Ui.Field<ComboBox>(frm, "cbxSeiral").Text = "COM58";
                var left = Ui.Answer(Ui.Ok);
                Ui.Invoke(frm, "btnOpen2Close_Click");

                // The one queued Ok was used, so the tool showed a message box about the port.
                Assert.Empty(left);
                // Send stays disabled and the open/close button keeps its open-port caption, since
                // no port was opened.
                Assert.False(Ui.Field<Button>(frm, "btnSend").Enabled);
                Assert.Equal("打开串口", Ui.Field<Button>(frm, "btnOpen2Close").Text);
            }
        }
    }
}
