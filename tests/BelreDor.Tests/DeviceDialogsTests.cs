/*
 * Drives the device dialogs of the editors against a Python device stub and checks what reached
 * it, either in the stub's frame log or by reading the device's memory back through Galdefen. The
 * fixture starts the stub once per test class with controller, sensor and DMX ports named from the
 * process id, waits for its "ready" line and links the controller and DMX ports under /dev/ttyS
 * names; Frames returns the log lines. Each test notes how many frames were logged before acting
 * and looks only at the later ones. The per-test constructor puts the serial link on the
 * controller's port at 57600 baud, and Dispose deletes the saved schedule and password files.
 * Three tests build frames directly and check their byte layout and checksums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.AutoLight;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using SP.Protocol;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// The controller stand-in (COMn) with a light sensor (COMn+1000) and the DMX main unit
    /// (COMn+2000) on their own ptys, and loopback TCP; the controller's and the DMX unit's ptys are
    /// also linked as /dev/ttySn, where Mono's port list looks.
    /// </summary>
    public class DeviceDialogsFixture : IDisposable
    {
        /// <summary>
        /// Process id modulo 900 keeps Number in 1000..1899; for id 12345 it is 1645, giving
        /// COM1645, sensor COM2645, DMX COM3645 and /dev/ttyS1645.
        /// </summary>
        public static readonly int Number = 1000 + Process.GetCurrentProcess().Id % 900;
        public static readonly string Port = "COM" + Number;
        public static readonly string Dev = "/dev/ttyS" + Number;
        public static readonly string Sensor = "COM" + (Number + 1000);
        public static readonly string Dmx = "COM" + (Number + 2000);
        public static readonly string DmxDev = "/dev/ttyS" + (Number + 2000);
        public const int Lux = 300;
        /// <summary>
        /// A fresh log per fixture; each line is one frame the stub saw, prefixed with the link it
        /// came over.
        /// </summary>
        public readonly string Log = Path.Combine(Path.GetTempPath(), "devicestub-" + Guid.NewGuid().ToString("N") + ".log");
        readonly Process m_process;

        public DeviceDialogsFixture()
        {
            string dir = Path.GetDirectoryName(typeof(DeviceDialogsFixture).Assembly.Location);
            // Climbs from the test assembly's folder through its parents until one holds
            // stubs/device/devicestub.py.
            while (!File.Exists(Path.Combine(dir, "stubs", "device", "devicestub.py")))
                dir = Path.GetDirectoryName(dir);
            // The stub gets the controller, sensor and DMX port names, the lux value, --net and
            // the log path, which is quoted so spaces survive.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "device", "devicestub.py") + "\" --mode sp --link " + Port
                + " --sensor " + Sensor + " --dmx " + Dmx + " --lux " + Lux + " --net --log \"" + Log + "\"");
            psi.UseShellExecute = false;
            // Standard output is redirected so the readiness line can be read below.
            psi.RedirectStandardOutput = true;
            m_process = Process.Start(psi);
            // ReadLine blocks until the stub prints its first line; anything other than "ready"
            // fails the fixture, so no test runs before the ports exist.
            Assert.Equal("ready", m_process.StandardOutput.ReadLine());
            // Port is a relative name, so FileInfo resolves it against the current directory; -sf
            // replaces a link left by an earlier run.
            Process.Start("ln", "-sf " + new FileInfo(Port).FullName + " " + Dev).WaitForExit();
            Process.Start("ln", "-sf " + new FileInfo(Dmx).FullName + " " + DmxDev).WaitForExit();
        }

        public string[] Frames()
        {
            return File.ReadAllLines(Log);
        }

        public void Dispose()
        {
            // The stub is killed and waited for before its port files, the /dev/ttyS links and the
            // log are removed.
            m_process.Kill();
            m_process.WaitForExit();
            File.Delete(Port);
            File.Delete(Sensor);
            File.Delete(Dmx);
            File.Delete(Dev);
            File.Delete(DmxDev);
            File.Delete(Log);
        }
    }

    /// <summary>
    /// Jobs 24-28, the device dialogs of the editors' Function menu: firmware upgrade behind the
    /// refusing gate and the file package, device password, the register / gamma / logo / EDID /
    /// special / ArtNet / micro-register dialogs, timed power switching and auto brightness.
    /// Forms need a display (xvfb-run).
    /// </summary>
    public class DeviceDialogsTests : IClassFixture<DeviceDialogsFixture>, IDisposable
    {
        readonly DeviceDialogsFixture m_device;
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Expected messages are looked up by key in the app's ShowBoxLanguage resources, so they
        /// follow the current UI culture like the dialogs' own texts.
        /// </summary>
        static readonly ComponentResourceManager s_text = new ComponentResourceManager(typeof(FrmContainerM).Assembly.GetType("BelreDor.ShowBoxLanguage"));
        /// <summary>
        /// The SetData folder next to the app, where autoLight.xml, Powertime.xml and PassData.xml
        /// are written.
        /// </summary>
        static readonly string s_setData = Path.Combine(Application.StartupPath, "SetData");

        public DeviceDialogsTests(DeviceDialogsFixture device)
        {
            m_device = device;
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceDialogsFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        public void Dispose()
        {
            Ui.Cleanup();
            // Back to serial for the next test; the DMX network test sets it to 1.
            CConstant.SPorNet = 0;
            Thread.CurrentThread.CurrentUICulture = m_culture;
            // an editor opened later would start the schedules again
            foreach (string file in new[] { "autoLight.xml", "Powertime.xml", "PassData.xml" })
                File.Delete(Path.Combine(s_setData, file));
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm).</summary>
        static string Message(Form box)
        {
            // Reads the private msgbox_text field by reflection, since the box's text is not
            // exposed publicly.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>A step that notes a message box's text and closes it with OK.</summary>
        static Action<Form> Note(List<string> said)
        {
            // Setting DialogResult on a modal form closes it, so the box returns OK to the code
            // that showed it.
            return f => { said.Add(Message(f)); f.DialogResult = DialogResult.OK; };
        }

        static void WaitFor(Func<bool> done, int seconds = 20)
        {
            // Polls every 20 ms until the deadline, pumping messages so timers, Invoke calls and
            // worker events can run on this thread; the last Assert fails the test if the
            // condition never held. The default wait is 20 seconds.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static void Click(Control form, string text)
        {
            // The first button whose text matches exactly; First throws when none does, which
            // fails the test.
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        static string Hex(IEnumerable<byte> bytes)
        {
            // Upper-case two-digit bytes joined by spaces, the layout of the stub's log: { 0x55,
            // 0xC0 } gives "55 C0".
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        string[] FramesAfter(int seen)
        {
            return m_device.Frames().Skip(seen).ToArray();
        }

        [Fact]
        public void Job24FirmwarePackageIsWrittenThenUpgradesTheMcu()
        {
            // A folder of its own, deleted with everything in it in the finally block even when an
            // assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = Path.Combine(dir, "fw.bin"), sbin = Path.Combine(dir, "fw.SBIN"), wrong = Path.Combine(dir, "c.SBIN");
            // 300 bytes of i * 7 truncated to a byte, so the payload fills one 256-byte page and
            // 44 bytes of a second.
            byte[] firmware = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(bin, firmware);
            // a package of type "C" is for another device
            File.WriteAllBytes(wrong, new byte[] { (byte)'C' }.Concat(new byte[555]).ToArray());
            List<string> said = new List<string>();
            try
            {
                // the package: normal program for the MCU
                using (FrmFilePackage package = new FrmFilePackage())
                {
                    package.Show();
                    // The package dialog gets fw.bin as input and fw.SBIN as output, and its
                    // closing message is noted.
                    Ui.Answer(Ui.Pick(bin), Ui.Pick(sbin), Note(said));
                    Click(package, "...");
                    Ui.Invoke(package, "btnPack_Click");
                }
                // The written package starts with N, a space and M.
                Assert.Equal(new byte[] { (byte)'N', (byte)' ', (byte)'M' }, File.ReadAllBytes(sbin).Take(3));

                int seen = m_device.Frames().Length;
                // The upgrade dialog is opened for the one device number taken from the controller
                // port's name.
                using (FrmOnlineUpdateNew1 update = new FrmOnlineUpdateNew1(new[] { Galdefen.GetNumber(DeviceDialogsFixture.Port) }))
                {
                    update.Show();
                    ListBox state = Ui.Field<ListBox>(update, "lboxState");
                    // The steps line up with the calls below: the type C package and its refusal,
                    // then fw.SBIN with an OK, then the note of the send's result.
                    Ui.Answer(Ui.Pick(wrong), Note(said), Ui.Pick(sbin), Ui.Ok, Note(said));
                    Ui.Invoke(update, "btnImport_Click");
                    // The refused package gives String133.
                    Assert.Equal(s_text.GetString("String133"), said.Last());
                    Ui.Invoke(update, "btnImport_Click");
                    // After the good import, label2 shows String101, String32 and String102
                    // joined.
                    Assert.Equal(s_text.GetString("String101") + s_text.GetString("String32") + s_text.GetString("String102"), Ui.Field<Label>(update, "label2").Text);
                    // the payload as read in whole pages
                    Assert.Contains(s_text.GetString("String39") + "512Byte", state.Items.Cast<string>());

                    Ui.Invoke(update, "btnSend_Click");
                    // The send is finished once a state line starts with String48; its message is
                    // String47.
                    WaitFor(() => state.Items.Cast<string>().Any(s => s.StartsWith(s_text.GetString("String48"))));
                    Assert.Equal(s_text.GetString("String47"), said.Last());

                    // a refused package after it leaves nothing to send
                    int sent = m_device.Frames().Length;
                    // Both messages after the refused import are noted, and the send that follows
                    // must log no frame at all.
                    Ui.Answer(Ui.Pick(wrong), Note(said), Note(said));
                    Ui.Invoke(update, "btnImport_Click");
                    Ui.Invoke(update, "btnSend_Click");
                    Assert.Equal(s_text.GetString("String41"), said.Last());
                    Assert.Empty(FramesAfter(sent));
                }
                // start page (MCU), two data pages at the MCU address with the firmware, end page, reset
                string[] frames = FramesAfter(seen);
                // The first 45 characters are "serial " plus 13 bytes, so only the head of the
                // start page is compared.
                Assert.Equal("serial 55 C0 00 01 00 00 10 00 00 FF 7F 02 00", frames[0].Substring(0, 45));
                // Page 0, with address bytes 30 00, carries the firmware from its start; only its
                // first 8 bytes are compared.
                Assert.StartsWith("serial 55 C0 00 01 00 00 10 30 00 FF " + Hex(firmware.Take(8)), frames[1]);
                // Page 1, with 30 01, carries bytes 256..299, 44 of them, padded with 212 zeros to
                // a full 256.
                Assert.StartsWith("serial 55 C0 00 01 00 00 10 30 01 FF " + Hex(firmware.Skip(256).Concat(new byte[212])), frames[2]);
                // The end page, then a frame like the start page but with 03 where the start had
                // 02.
                Assert.StartsWith("serial 55 C0 00 01 00 00 10 31 FF FF FF", frames[3]);
                Assert.StartsWith("serial 55 C0 00 01 00 00 10 00 00 FF 7F 03", frames[4]);
                // Exactly five frames: nothing else was sent during the upgrade, including the
                // refused retry.
                Assert.Equal(5, frames.Length);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Job25DevicePasswordIsSetKeptAndItsLockTimeReadBack()
        {
            List<string> said = new List<string>();
            int seen = m_device.Frames().Length;
            using (FrmDevicePassword frm = new FrmDevicePassword())
            {
                frm.Show();
                Ui.Field<ComboBox>(frm, "cboxPortName").SelectedItem = DeviceDialogsFixture.Dev;
                // The picker's value becomes the six start bytes checked below; adding the 5-hour
                // interval to hour 22 passes midnight, so the end bytes carry day 7 and hour 3.
                Ui.Field<DateTimePicker>(frm, "dateTimePicker1").Value = new DateTime(2030, 5, 6, 22, 0, 0);
                Ui.Field<TextBox>(frm, "tbxInterval").Text = "5";
                // Each port value goes out as two big-endian bytes: 300 is 01 2C, 400 is 01 90,
                // 500 is 01 F4 and 600 is 02 58.
                Ui.Field<TextBox>(frm, "tbxPort1").Text = "300";
                Ui.Field<TextBox>(frm, "tbxPort2").Text = "400";
                Ui.Field<TextBox>(frm, "tbxPort3").Text = "500";
                Ui.Field<TextBox>(frm, "tbxPort4").Text = "600";
                // five digits: refused, nothing sent
                Ui.Field<TextBox>(frm, "tbxPassword").Text = "12345";
                // One note for each of the three calls below that shows a box.
                Ui.Answer(Note(said), Note(said), Note(said));
                Ui.Invoke(frm, "btnSetting_Click");
                Assert.Equal(s_text.GetString("String120"), said[0]);
                // A five-digit password is refused with String120 before any frame is logged.
                Assert.Empty(FramesAfter(seen));

                Ui.Field<TextBox>(frm, "tbxPassword").Text = "123456";
                Ui.Invoke(frm, "btnSetting_Click");
                // Six digits are accepted, with String114.
                Assert.Equal(s_text.GetString("String114"), said[1]);
                // the lock ends 5 hours later, over midnight
                Ui.Invoke(frm, "btnSearch_Click");
                // The lock-time reply is shown as String119 followed by the hours and " H".
                Assert.Equal(s_text.GetString("String119") + "5 H", said[2]);
            }
            string[] frames = FramesAfter(seen);
            // The expected frames are rebuilt with the protocol helpers and must each appear whole
            // in the log.
            Assert.Contains("serial " + Hex(CDevicePassword_Protocol.PWTimeStart(new byte[] { 20, 30, 5, 6, 22, 0 })), frames);
            Assert.Contains("serial " + Hex(CDevicePassword_Protocol.PWTimeEnd(new byte[] { 20, 30, 5, 7, 3, 0 })), frames);
            Assert.Contains("serial " + Hex(CDevicePassword_Protocol.PWBoardNum(new byte[] { 1, 0x2C, 1, 0x90, 1, 0xF4, 2, 0x58 })), frames);
            // The password 123456 goes out as the byte values 1 to 6, not as characters.
            Assert.Contains("serial " + Hex(CDevicePassword_Protocol.PWData(new byte[] { 1, 2, 3, 4, 5, 6 })), frames);

            // PassData.xml keeps the entries for the next opening
            using (FrmDevicePassword frm = new FrmDevicePassword())
            {
                frm.Show();
                // The reopened dialog shows the values entered above, read back from PassData.xml.
                Assert.Equal("600", Ui.Field<TextBox>(frm, "tbxPort4").Text);
                Assert.Equal("123456", Ui.Field<TextBox>(frm, "tbxPassword").Text);
                // The port list holds /dev/ttyS names, so the controller's linked Dev path is the
                // one chosen and kept.
                Assert.Equal(DeviceDialogsFixture.Dev, Ui.Field<ComboBox>(frm, "cboxPortName").SelectedItem);
            }
        }

        [Fact]
        public void Job26DeviceParameterDialogsReachTheCard()
        {
            CParaLow_Data para = new CParaLow_Data();
            List<string> said = new List<string>();
            int seen = m_device.Frames().Length;

            // registers: line order 2, DVI clock phase 3 in the parameter block
            using (FrmRegister frm = new FrmRegister(para))
            {
                frm.Show();
                // nums is the form's private array of NumericUpDowns; indexes 0 and 4 are the two
                // set here.
                NumericUpDown[] nums = Ui.Field<NumericUpDown[]>(frm, "nums");
                nums[0].Value = 2;
                nums[4].Value = 3;
                Ui.Invoke(frm, "btnSend_Click");
            }
            // The last logged frame starting 55 CA A1 is the block the register dialog sent.
            string block = FramesAfter(seen).Last(f => f.StartsWith("serial 55 CA A1"));
            // Index 1 + 3 + n skips "serial" and the three header bytes 55 CA A1, so index 22 is
            // payload byte 18 and index 28 is payload byte 24.
            Assert.Equal("02", block.Split(' ')[1 + 3 + 18]);
            Assert.Equal("03", block.Split(' ')[1 + 3 + 24]);

            // EDID 1280 x 720
            using (FrmDviEDID frm = new FrmDviEDID(para))
            {
                frm.Show();
                Ui.Field<NumericUpDown>(frm, "numWidth").Value = 1280;
                Ui.Field<NumericUpDown>(frm, "numHeight").Value = 720;
                Ui.Invoke(frm, "btnSend_Click");
            }
            // The EDID dialog also stores the height in the shared parameter object.
            Assert.Equal(720, para.videoInputHeight);
            // Every frame GetSendData builds from BuildEdid(1280, 720, 60) must appear whole in
            // the log.
            foreach (byte[] frame in CEdid_Protocol.GetSendData(FrmDviEDID.BuildEdid(1280, 720, 60)))
                Assert.Contains("serial " + Hex(frame), FramesAfter(seen));

            // logo: 40 bytes in three packets of 16 (the last filled with FF); none without a file
            string logo = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".bin");
            // 40 bytes valued 1 to 40, so packets 0 and 1 are full and packet 2 holds bytes 33 to
            // 40 and then eight FF.
            byte[] image = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(logo, image);
            using (FrmLOGO frm = new FrmLOGO())
            {
                frm.Show();
                // Sending before a file is opened shows only the message checked below; the file
                // is then supplied to btnOpen_Click.
                Ui.Answer(Note(said), Ui.Pick(logo));
                Ui.Invoke(frm, "btnSend_Click");
                Assert.Equal("请先打开LOGO文件", said.Last());
                Ui.Invoke(frm, "btnOpen_Click");
                Ui.Invoke(frm, "btnSend_Click");
            }
            File.Delete(logo);
            Assert.Contains(FramesAfter(seen), f => f.StartsWith("serial 55 C2 00 " + Hex(image.Take(16))));
            // Packet index 02 carries the last 8 image bytes and 8 FF bytes of padding.
            Assert.Contains(FramesAfter(seen), f => f.StartsWith("serial 55 C2 02 " + Hex(image.Skip(32)) + " FF FF FF FF FF FF FF FF"));

            // gamma 2.5: the 16-bit table of each colour in the scan cards' lookup memory
            using (FrmLookUpTableAdvanced frm = new FrmLookUpTableAdvanced("2.5"))
            {
                frm.Show();
                Click(frm, "发送");
            }
            // A range from 1 to 65535 with Check set; the same table is used for red, green and
            // blue.
            CLookupTable_Protocol.SData range = new CLookupTable_Protocol.SData() { Check = 1, Start = 1, End = 65535 };
            double[] table = new CLookupTable_Protocol().GetGamma(CLookupTable_Protocol.Level.bit_16, 2.5f, range, 0);
            byte[] expected = new CLookupTable_Protocol().GetAllColorDataNew(table, table, table);
            byte[] read = new byte[expected.Length];
            // The lookup memory the dialog wrote is read back; the call must return 1 and the
            // bytes must equal the table built here.
            Assert.Equal(1, Galdefen.ReadScanMemorryEx(0, 0, 3, 0, 0x000C1000, 0, read, read.Length, IntPtr.Zero));
            Assert.Equal(expected, read);

            // special parameters: GRB, scan mode 8, chip 3 to every scan card
            using (FrmSpecialParameter frm = new FrmSpecialParameter())
            {
                frm.Show();
                // Index 2 is GRB, per the comment above; GetSpecialParData below gets the same 2,
                // 8 and 3.
                Ui.Field<ComboBox>(frm, "cboxRGB").SelectedIndex = 2;
                Ui.Field<NumericUpDown>(frm, "numScan").Value = 8;
                Ui.Field<NumericUpDown>(frm, "numChip").Value = 3;
                Click(frm, "发送");
            }
            expected = new CMethodUINew().GetSpecialParData(2, 8, 3, false);
            read = new byte[expected.Length];
            // The bytes read back must equal what GetSpecialParData builds for the same choices.
            Assert.Equal(1, Galdefen.ReadScanMemorryEx(0, 0, 0, 5, 0x00000000, 0, read, read.Length, IntPtr.Zero));
            Assert.Equal(expected, read);

            // micro registers: two address / value pairs; a row that is no hex byte is refused
            using (FrmModificationReg frm = new FrmModificationReg())
            {
                frm.Show();
                DataGridView grid = Ui.Field<DataGridView>(frm, "dgvReg");
                // "1G" is not a hex byte, so sending is refused with a message that starts with
                // the text for row 1.
                grid.Rows.Add("1G", "00");
                Ui.Answer(Note(said));
                Ui.Invoke(frm, "btnSend_Click");
                Assert.StartsWith("第1行", said.Last());
                // The bad row is cleared so only the two valid pairs are sent.
                grid.Rows.Clear();
                grid.Rows.Add("10", "5A");
                grid.Rows.Add("11", "A5");
                Ui.Invoke(frm, "btnSend_Click");
            }
            read = new byte[256];
            Assert.Equal(Galdefen.BaseCommu.SUCCESS, Galdefen.ReadScanPageMemWithDisEX(0, 0, 2, 0, 0, 0, read));
            // The page holds address and value pairs in row order, followed by 0 where no third
            // pair was given.
            Assert.Equal(new byte[] { 0x10, 0x5A, 0x11, 0xA5, 0 }, read.Take(5));

            // ArtNet: value 77 to the controller's register 0x22
            using (FrmArtnetsSet frm = new FrmArtnetsSet())
            {
                frm.Show();
                Ui.Field<NumericUpDown>(frm, "numValue").Value = 77;
                Click(frm, "发送");
            }
            read = new byte[256];
            Assert.Equal(Galdefen.BaseCommu.SUCCESS, Galdefen.ReadMainPageEX(0, read));
            // Byte 0x22 of the controller's main page holds 77 after sending.
            Assert.Equal(77, read[0x22]);
        }

        [Fact]
        public void Job27TimedPowerSwitchingIsSavedAndSentWhenItsSlotIsDue()
        {
            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                List<string> said = new List<string>();
                int seen = m_device.Frames().Length;
                Ui.Answer(f =>
                {
                    // Private controls of the timing dialog; chkSwich holds one CheckBox per
                    // power, so power n is index n - 1.
                    DateTimePicker start = Ui.Field<DateTimePicker>(f, "dtpStart"), stop = Ui.Field<DateTimePicker>(f, "dtpStop");
                    ListView list = Ui.Field<ListView>(f, "listView1");
                    CheckBox[] power = Ui.Field<CheckBox[]>(f, "chkSwich");
                    Ui.Field<CheckBox>(f, "chkStart").Checked = true;
                    // a slot that ends before it starts is refused
                    start.Value = DateTime.Today.AddHours(20);
                    stop.Value = DateTime.Today.AddHours(6);
                    // Notes the refusal box shown by the first add.
                    Ui.Answer(Note(said));
                    Ui.Invoke(f, "btnAdd_Click");
                    // 06:00-07:00 with power 1 off, the whole day with powers 2 and 6 off, then the first deleted
                    start.Value = DateTime.Today.AddHours(6);
                    stop.Value = DateTime.Today.AddHours(7);
                    power[0].Checked = false;
                    Ui.Invoke(f, "btnAdd_Click");
                    power[0].Checked = true;
                    // Powers 2 and 6 are indexes 1 and 5.
                    power[1].Checked = power[5].Checked = false;
                    start.Value = DateTime.Today;
                    stop.Value = DateTime.Today.AddHours(23).AddMinutes(59);
                    Ui.Invoke(f, "btnAdd_Click");
                    // Deleting the first row removes the 06:00-07:00 slot and leaves the whole-day
                    // one.
                    list.Items[0].Selected = true;
                    Ui.Invoke(f, "btnDelete_Click");
                    Ui.Invoke(f, "btnOK_Click");
                });
                Ui.Invoke(editor, "tsmiTimingPower_Click");
                // Only the refusal showed a box; the adds, the delete and OK showed none.
                Assert.Equal("结束时间须晚于开始时间!", said.Single());

                // Read from the file the dialog saved, not from memory.
                CPowerTimeOff saved = (CPowerTimeOff)CUtilities.LoadFromXml(Path.Combine(s_setData, "Powertime.xml"), typeof(CPowerTimeOff));
                Assert.True(saved.ISstrart);
                CPowerTimeOff.PowerSwich slot = Assert.Single(saved.listData);
                // Power 1 shows √ because it was checked again before the second add; powers 2 and
                // 6 show ×.
                Assert.Equal(new[] { "00:00", "23:59", "√", "×", "×" }, new[] { slot.StartTime, slot.StopTime, slot.Swich1, slot.Swich2, slot.Swich6 });

                // sent at once, and again when PowerTimer ticks: powers 2 and 6 off (bits 1 and 5)
                WaitFor(() => FramesAfter(seen).Any(f => f.StartsWith("serial 55 CA A1")));
                BackgroundWorker worker = Ui.Field<BackgroundWorker>(editor, "bwTimingPower");
                WaitFor(() => !worker.IsBusy);
                // PowerTimer_Tick is invoked only after bwTimingPower, which made the first send,
                // is idle.
                Ui.Invoke(editor, "PowerTimer_Tick");
                WaitFor(() => FramesAfter(seen).Count(f => f.StartsWith("serial 55 CA A1")) == 2);
                // Payload byte 5 is 0x22, binary 0010 0010: bits 1 and 5 set, for powers 2 and 6
                // off.
                Assert.All(FramesAfter(seen).Where(f => f.StartsWith("serial 55 CA A1")), f => Assert.Equal("22", f.Split(' ')[1 + 3 + 5]));
                // Stopped so the timer does not fire after the editor is disposed.
                Ui.Field<System.Windows.Forms.Timer>(editor, "PowerTimer").Stop();
            }
        }

        [Fact]
        public void Job28SensorSetsTheBrightnessOfItsControllers()
        {
            Ui.NewProject(0, 2, 2);
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                int seen = m_device.Frames().Length;
                // the sensor reads 300 lux: the second range applies, level 100 sent as 99; a sensor
                // that does not answer is passed over
                Ui.Answer(f =>
                {
                    Ui.Field<ComboBox>(f, "cboMode").SelectedIndex = 2;
                    DataGridView sensor = Ui.Field<DataGridView>(f, "dgvSensor");
                    // Columns are sensor port, controller port, lux from, lux to and level; 300
                    // lux falls in 100..999, so level 100 applies.
                    sensor.Rows.Add(DeviceDialogsFixture.Sensor, DeviceDialogsFixture.Port, "0", "99", "30");
                    sensor.Rows.Add(DeviceDialogsFixture.Sensor, DeviceDialogsFixture.Port, "100", "999", "100");
                    // Number + 3000 is a port the fixture never starts, so this row's sensor
                    // cannot answer.
                    sensor.Rows.Add("COM" + (DeviceDialogsFixture.Number + 3000), DeviceDialogsFixture.Port, "0", "65535", "200");
                    f.AcceptButton.PerformClick();
                });
                Ui.Invoke(editor, "tsmiAutoLight_Click");
                string[] frames = FramesAfter(seen);
                // The two sensor queries come first and in this order, before anything goes to the
                // controller.
                Assert.Equal("sensor 01 03 00 01 00 01 D5 CA", frames[0]);
                Assert.Equal("sensor 01 03 00 00 00 01 84 0A", frames[1]);
                // Payload byte 31 is hex 63, decimal 99: level 100 from the matching row, sent one
                // lower.
                Assert.Equal("63", frames.Single(f => f.StartsWith("serial 55 CA A1")).Split(' ')[1 + 3 + 31]);
                ShowBox.LightSensor.UI.CAutoLight saved = (ShowBox.LightSensor.UI.CAutoLight)CUtilities.LoadFromXml(Path.Combine(s_setData, "autoLight.xml"), typeof(ShowBox.LightSensor.UI.CAutoLight));
                Assert.Equal(2, saved.mode);
                // The first saved sensor keeps both its ranges' levels, 30 and 100.
                Assert.Equal(new[] { 30, 100 }, saved.m_listLightSensor[0].lightList.Select(l => l.Brightness));

                // timer1 reads the sensor again and sends again
                Ui.Invoke(editor, "timer1_Tick");
                // The tick produced exactly one more parameter block.
                Assert.Equal(2, FramesAfter(seen).Count(f => f.StartsWith("serial 55 CA A1")));
                Ui.Field<System.Windows.Forms.Timer>(editor, "timer1").Stop();
            }
        }

        [Fact]
        public void Job28DmxScreenIsFoundReadAndItsTablesSent()
        {
            List<string> said = new List<string>();
            using (FrmAutoLight frm = new FrmAutoLight())
            {
                frm.Show();
                UCSensor sensor = Ui.Field<UCSensor>(frm, "ucSensor");
                Ui.Invoke(frm, "btnSearch_Click");
                ComboBox screens = Ui.Field<ComboBox>(frm, "cboxScreen");
                // The search selects the DMX unit's /dev/ttyS link.
                Assert.Equal(DeviceDialogsFixture.DmxDev, screens.SelectedItem);
                // the screen's current lux is read with its tables
                Assert.Equal(DeviceDialogsFixture.Lux + "  Lux", Ui.Field<Label>(sensor, "lblLX").Text);
                Assert.Empty(Ui.Field<ListView>(frm, "lvTiming").Items);

                // timetable 08:00 level 200, 18:00 level 50; sensor 0-500 lux level 60
                DateTimePicker time = Ui.Field<DateTimePicker>(frm, "dtpTime");
                NumericUpDown light = Ui.Field<NumericUpDown>(frm, "numLight");
                // 18:00 is added before 08:00; the order entries end up in is not checked here.
                time.Value = DateTime.Today.AddHours(18);
                light.Value = 50;
                Ui.Invoke(frm, "btnAddTime_Click");
                time.Value = DateTime.Today.AddHours(8);
                light.Value = 200;
                Ui.Invoke(frm, "btnAddTime_Click");
                Ui.Field<TextBox>(sensor, "tbxLight2").Text = "500";
                Ui.Field<TextBox>(sensor, "tbxBrightness").Text = "60";
                // tbxLight2 500 with level 60 adds a sensor range up to 500 lux.
                Ui.Invoke(sensor, "btnAdd1_Click");
                Ui.Field<ComboBox>(frm, "cboxMode").SelectedIndex = 1;
                Ui.Answer(Note(said));
                // btnSend_Click's message is noted.
                Ui.Invoke(frm, "btnSend_Click");
                Assert.Equal("发送成功!", said.Last());

                // the page written last holds the sensor table as (offset, value) pairs: mode 1, range 0
                // from 0 to 500 lux at level 59
                byte[] page = new byte[256];
                Assert.Equal(Galdefen.BaseCommu.SUCCESS, Galdefen.ReadMainPageEX(0x10297000, page));
                // In the pairs, (83, 01) with (82, F4) gives 0x01F4, which is 500 lux, and (85,
                // 59) carries the level 60 sent one lower, as 59.
                Assert.Equal(new byte[] { 1, 1, 0x81, 0, 0x80, 0, 0x83, 1, 0x82, 0xF4, 0x85, 59, 0x84, 0 }, page.Take(14));

                // the current lux again, from the controller's short query
                Ui.Invoke(sensor, "btnSearch_Click");
                Assert.Equal(DeviceDialogsFixture.Lux + "  Lux", Ui.Field<Label>(sensor, "lblLX").Text);
            }
            // The DMX link logged this frame at some point in the test.
            Assert.Contains("dmx 55 D1 33", m_device.Frames());
        }

        [Fact]
        public void FirmwareGateRefusesEveryPassword()
        {
            List<string> said = new List<string>();
            // An empty string, two six-digit strings and a word; each must be refused.
            foreach (string password in new[] { "", "123456", "888888", "admin" })
            {
                using (FrmPasswordMain gate = new FrmPasswordMain())
                {
                    Ui.Answer(f =>
                    {
                        // The gate's only TextBox gets the password before its accept button is
                        // clicked.
                        f.Controls.OfType<TextBox>().Single().Text = password;
                        Ui.Answer(Note(said));
                        ((Button)f.AcceptButton).PerformClick();
                        // A refused password leaves DialogResult at None, so the gate stays open
                        // until Cancel closes it.
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        f.DialogResult = DialogResult.Cancel;
                    });
                    Assert.Equal(DialogResult.Cancel, gate.ShowDialog());
                }
            }
            // One refusal message per password, four in all.
            Assert.Equal(4, said.Count(s => s == "密码错误"));
            // No attempt sets the static IsPassWord1 flag of either upgrade form.
            Assert.False(FrmOnlineUpdate.IsPassWord1);
            Assert.False(FrmOnlineUpdateNew.IsPassWord1);
        }

        [Fact]
        public void UpgradeFramesLayOutTargetCommandAddressAndChecksum()
        {
            // .bin upgrade: 55 CC, target, command, 3 address bytes, 16-byte blocks; the checksum
            // (last, alone) sums command, address and data
            CUpData_Protocol up = new CUpData_Protocol();
            up.updateobject = CUpData_Protocol.UpdateObject.FastDistribution;
            // 512 bytes running 0..255 twice; page 1 is bytes 256..511.
            byte[] firmware = Enumerable.Range(0, 512).Select(i => (byte)i).ToArray();
            IList<byte[]> write = up.GetWriteData(firmware, 1);
            // 256 bytes in 16-byte blocks make 16 frames, plus the lone checksum frame: 17.
            Assert.Equal(17, write.Count);
            // Header 55 CC, target 01, command 02 and address 00 01 00, which is 256, then the
            // page's first 16 bytes.
            Assert.Equal(new byte[] { 0x55, 0xCC, 0x01, 0x02, 0x00, 0x01, 0x00 }.Concat(firmware.Skip(256).Take(16)), write[0]);
            // Later blocks carry data only: block 15 is bytes 496 to 511.
            Assert.Equal(firmware.Skip(256 + 16 * 15).Take(16), write[15]);
            // The checksum is command 02 plus address byte 01 plus every data byte of the page,
            // kept to its low byte.
            Assert.Equal((byte)(0x02 + 0x01 + firmware.Skip(256).Take(256).Sum(b => b)), write[16].Single());
            IList<byte[]> erase = up.GetEraseData(2);
            Assert.Equal(new byte[] { 0x55, 0xCC, 0x01, 0xD8, 0x02, 0x00, 0x00 }, erase[0].Take(7));
            // Erase command D8 at address 02 00 00 with 256 FF bytes: 0xD8 + 0x02 + 0xFF00 is
            // 0xFFDA, low byte 0xDA.
            Assert.Equal(unchecked((byte)(0xD8 + 0x02 + 256 * 0xFF)), erase[16].Single());
            // A 65535-byte image gives erase region 1.
            Assert.Equal(1, up.GetEraseRegion(new byte[65535]));

            // .SBIN pages: 55 C0, length, address, FF, 256 bytes, sum from byte 2; MCU and FPGA addresses
            CSCMUpgradeProtocol scm = new CSCMUpgradeProtocol();
            byte[] page = scm.GenMainData(firmware, 0x10300100, 256);
            Assert.Equal(new byte[] { 0x55, 0xC0, 0, 0x01, 0x00, 0, 0x10, 0x30, 0x01, 0xFF }, page.Take(10));
            // 2 bytes 55 C0, 8 header bytes ending in FF, 256 data bytes and one sum byte make
            // 267.
            Assert.Equal(267, page.Length);
            // The sum covers bytes 2 to 265, the header after 55 C0 and all data, and is the last
            // byte.
            Assert.Equal((byte)page.Skip(2).Take(264).Sum(b => b), page[266]);
            // The MCU and FPGA start frames differ in byte 11, 02 against 01, and their end frames
            // in byte 7, 31 against 1B.
            Assert.Equal(new byte[] { 0x7F, 0x02 }, scm.GenMcuIMPdata().Skip(10).Take(2));
            Assert.Equal(new byte[] { 0x7F, 0x01 }, scm.GenFpgaIMPdata().Skip(10).Take(2));
            Assert.Equal(0x31, scm.GenMcuEndData()[7]);
            Assert.Equal(0x1B, scm.GenFpgaEndData()[7]);
        }

        [Fact]
        public void PasswordFramesCarryTheNegatedAndBitReversedSum()
        {
            // AC BC CC, command, data, then the sum of data and command inverted and bit-reversed
            byte[] frame = CDevicePassword_Protocol.PWTimeStart(new byte[] { 20, 30, 5, 6, 22, 0 });
            // Command 05 sits at index 3 after the three header bytes, then the six data bytes.
            Assert.Equal(new byte[] { 0xAC, 0xBC, 0xCC, 0x05, 20, 30, 5, 6, 22, 0 }, frame.Take(10));
            // Worked: 20 + 30 + 5 + 6 + 22 + 0 plus command 5 is 88, 0x58; inverted it is 0xA7
            // (1010 0111), and with its bits reversed 0xE5 (1110 0101), which must be byte 10.
            byte sum = (byte)(20 + 30 + 5 + 6 + 22 + 0 + 5);
            byte inverted = (byte)~sum, reversed = 0;
            for (int i = 0; i < 8; i++)
                reversed |= (byte)(((inverted >> i) & 1) << (7 - i));
            Assert.Equal(reversed, frame[10]);
            // Board numbers use command 06.
            Assert.Equal(0x06, CDevicePassword_Protocol.PWBoardNum(new byte[8])[3]);
            // Three header bytes, the command, six data bytes and the check byte make 11.
            Assert.Equal(11, CDevicePassword_Protocol.PWData(new byte[] { 1, 2, 3, 4, 5, 6 }).Length);
            // the lock time query: 55 88 99 FF and the plain sum of the four
            Assert.Equal(new byte[] { 0x55, 0x88, 0x99, 0xFF, 0x55 + 0x88 + 0x99 + 0xFF & 0xFF }, CDevicePassword_Protocol.SearchTime());
        }

        [Fact]
        public void DmxTablesSentOverTheNetworkReadBackAsSent()
        {
            // The network link, so the sends and the read below go to the stub on the loopback
            // address.
            CConstant.SPorNet = 1;
            CAutoLightMethod method = new CAutoLightMethod();
            CAutoLight_Data data = new CAutoLight_Data() { nAdjustMode = 1, bStartColor = true };
            data.listTiming.Add(new TimingData() { StartTime = 6 * 60, Light = 120, Red = 255, Green = 200, Blue = 195 });
            data.listTiming.Add(new TimingData() { StartTime = 20 * 60 + 30, Light = 16, Red = 230, Green = 255, Blue = 255 });
            // A level of 256, more than a byte holds, must come back unchanged.
            data.listSensor.Add(new SensorData() { StartLux = 0, EndLux = 800, Light = 256, Red = 255, Green = 255, Blue = 255 });
            Assert.True(method.SendAutoLight(data, "127.0.0.1", 0));
            Assert.True(method.SendAutoLight(data, "127.0.0.1", 1));
            Assert.True(method.SendAutoColor(data, "127.0.0.1", 0));

            CAutoLight_Data read = new CAutoLight_Data();
            Assert.True(method.ReadAutoLight(ref read, "127.0.0.1"));
            Assert.Equal(1, read.nAdjustMode);
            Assert.True(read.bStartColor);
            // 6 * 60 is 360 minutes and 20 * 60 + 30 is 1230.
            Assert.Equal(new[] { 360, 1230 }, read.listTiming.Select(t => t.StartTime));
            Assert.Equal(new[] { 120, 16 }, read.listTiming.Select(t => t.Light));
            // Green values read back show the colour data was kept with the timings.
            Assert.Equal(new[] { 200, 255 }, read.listTiming.Select(t => t.Green));
            SensorData range = Assert.Single(read.listSensor);
            Assert.Equal(new[] { 0, 800, 256 }, new[] { range.StartLux, range.EndLux, range.Light });
            // The current lux is the value the stub was started with, 300.
            Assert.Equal(DeviceDialogsFixture.Lux, read.nCurLux);
        }
    }
}
