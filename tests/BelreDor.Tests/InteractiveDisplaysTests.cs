/*
 * Drives the interactive display form through the colour editor by reflection. Each test builds a
 * fresh wizard project, writes or deletes the set-up files under SetData, opens the form and calls
 * its private handlers directly, answering every modal box through Ui.Answer. Frames sent to the
 * board behind the fixture's serial port are read back from a log file private to the test
 * instance, named through GALDEFEN_LOG. Touches arrive over UDP on port 8080 and show as visible
 * cells of FrmInteractiveTest. The constructor runs before any form opens: it clears two static
 * fields, stages the flash files and writes the sensor header file. Dispose tears the UI down and
 * removes the log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using CSharpWin;
using SP.Protocol;
using XPTable.Models;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Interactive displays (job 36): FrmMutiMainInteractive as the colour editor opens it
    /// (Function → 互动显示), its boards on the GaldefenControl stand-in behind COM57 (the
    /// stand-in logs each board frame to GALDEFEN_LOG), the box test, the play list with its
    /// PlayerForm, and FrmInteractiveDisplaysNew behind Ctrl+I. Forms need a display (xvfb-run).
    /// </summary>
    public class InteractiveDisplaysTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        /// <summary>
        /// Folder of the set-up files the form loads and saves; the constructor creates it so the
        /// deletes below do not fail on a missing folder.
        /// </summary>
        static readonly string SetData = Path.Combine(Application.StartupPath, "SetData");
        /// <summary>
        /// Header file the sensor tests pick; it is shared by every test and rewritten by each
        /// constructor.
        /// </summary>
        static readonly string SensorFile = Path.Combine(Path.GetTempPath(), "interactive-sensor.h");
        /// <summary>
        /// A new GUID per test instance, so one test never reads frames logged by another.
        /// </summary>
        readonly string m_log = Path.Combine(Path.GetTempPath(), "galdefen-" + Guid.NewGuid().ToString("N") + ".log");
        FrmContainerC m_editor;

        public InteractiveDisplaysTests(DeviceStubFixture device)
        {
            // Set before any form opens, so every board frame of this test goes to m_log; Board
            // reads it back.
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", m_log);
            // Selects the serial route rather than the network one, as Editors.Serial does.
            CConstant.SPorNet = 0;
            // Editors and players of earlier tests are disposed; only this test's may listen.
            foreach (string e in new[] { "SetVisibleForm", "player" })
                typeof(FrmMutiMainInteractive).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Walks up from the test assembly's folder until it finds the folder holding
            // BelreDor/flash, the flash files the play list tests use.
            string root = Path.GetDirectoryName(typeof(InteractiveDisplaysTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "BelreDor", "flash")))
                root = Path.GetDirectoryName(root);
            // The play list reads from the application's own flash folder, so the files are copied
            // there and overwritten on each run.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "flash"));
            foreach (string swf in Directory.GetFiles(Path.Combine(root, "BelreDor", "flash")))
                File.Copy(swf, Path.Combine(Application.StartupPath, "flash", Path.GetFileName(swf)), true);
            Directory.CreateDirectory(SetData);
            // With these three files gone, each test starts with no set-up, no config and no play
            // list; File.Delete does not throw on a missing file.
            foreach (string f in new[] { "Interactive.ymids", "config.ymids", "player.config" })
                File.Delete(Path.Combine(SetData, f));
            // Loading a sensor file writes Config.h. Removing it lets SensorFileGoes... check the
            // copy and RefusedInputs check that nothing was written.
            File.Delete(Path.Combine(Application.StartupPath, "Config", "Config.h"));
            // A CY8CMBR3102 configuration as the sensor tool writes it: 128 values 0..127.
            List<string> lines = new List<string> { "// Project: interactive", "// Generated: 2026-12-14 10:00:00 by the sensor tool", "const unsigned char CY8CMBR3102_configuration[128] = {" };
            // 16 rows of 8 values give 128. Row i holds i*8 to i*8+7, so row 1 is 0x08u to 0x0Fu
            // and row 15 is 0x78u to 0x7Fu. This is the 00..7F run the sensor frames must carry.
            for (int i = 0; i < 16; i++)
                lines.Add("    " + string.Join(", ", Enumerable.Range(i * 8, 8).Select(v => "0x" + v.ToString("X2") + "u")) + ",");
            // Closes the array so the file matches the declaration the form parses.
            lines.Add("};");
            File.WriteAllLines(SensorFile, lines);
        }

        public void Dispose()
        {
            // Closes the forms this test opened before the next test's constructor resets the
            // statics.
            Ui.Cleanup();
            // Clears the variable so a later run does not write to this test's log.
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", null);
            File.Delete(m_log);
        }

        /// <summary>Board frames the stand-in received, as logged ("55 C6 ...").</summary>
        string[] Board()
        {
            // Substring(6) removes the "board " prefix. A missing log means nothing was sent, so
            // the result is then empty rather than an exception.
            return File.Exists(m_log) ? File.ReadAllLines(m_log).Where(l => l.StartsWith("board")).Select(l => l.Substring(6)).ToArray() : new string[0];
        }

        /// <summary>The set-up file Load reads: one screen, the board on COM57 at 127.0.0.1.</summary>
        static void WriteSetup()
        {
            // A single set, so the screen list has one row, index 0, which SelectScreen picks.
            CMutiMainInteractiveData data = new CMutiMainInteractiveData();
            // The board's serial port is the fixture's port and its address is loopback; the UDP
            // touches in the box test are sent from there.
            data.m_listMutiMainInteractiveSet.Add(new CMainInteractiveSet() { m_strSerial = DeviceStubFixture.Port, m_strIP = "127.0.0.1", m_nSkewX = 10 });
            // Written where Open's load looks. The tests that skip this see the form's
            // load-failure boxes instead.
            CUtilities.SaveToXml(Path.Combine(SetData, "Interactive.ymids"), data);
        }

        /// <summary>
        /// The colour editor on a wizard project, then Function → 互动显示 as the menu does; the
        /// answers close the boxes Load shows.
        /// </summary>
        FrmMutiMainInteractive Open(params Action<Form>[] answers)
        {
            Ui.NewProject(0, 2, 2);
            m_editor = new FrmContainerC();
            m_editor.Show();
            Application.DoEvents();
            // Queued before the menu handler runs, because the boxes Load shows are modal and
            // appear during the Invoke.
            Ui.Answer(answers);
            Ui.Invoke(m_editor, "tsmiInteractiveDisplays_Click");
            // The menu handler keeps the form it creates in this field, so the test reads it back
            // rather than searching the open forms.
            return Ui.Field<FrmMutiMainInteractive>(m_editor, "m_frmMutiMainInteractive");
        }

        /// <summary>Clicks row i of the screen list.</summary>
        static void SelectScreen(FrmMutiMainInteractive frm, int i)
        {
            // The MouseUp handler is called directly after the row is focused, as a real click
            // would leave it.
            Ui.Field<ListView>(frm, "listViewScreen").Items[i].Focused = true;
            Ui.Invoke(frm, "listViewScreen_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>The form's interactive data (a private property).</summary>
        static CMutiMainInteractiveData Data(FrmMutiMainInteractive frm)
        {
            // A property, not a field, so Ui.Field cannot reach it.
            return (CMutiMainInteractiveData)typeof(FrmMutiMainInteractive).GetProperty("m_cMutiMainInteractiveData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>Calls a handler with its sender and arguments.</summary>
        static void Raise(object o, string handler, object sender, EventArgs e)
        {
            // Only non-public instance handlers are searched; a public handler would make
            // GetMethod return null.
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender, e });
        }

        /// <summary>Waits for a worker of the form and the result box it shows.</summary>
        static void Worker(FrmMutiMainInteractive frm, string name)
        {
            System.ComponentModel.BackgroundWorker worker = Ui.Field<System.ComponentModel.BackgroundWorker>(frm, name);
            // The result box is modal, so the worker counts as done only once it is idle and its
            // box has been answered. After the timeout this returns silently, and a stuck worker
            // shows up as failed assertions.
            Until(() => !worker.IsBusy && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
        }

        /// <summary>
        /// Polls done until it holds or until seconds have passed, pumping messages between checks
        /// so worker completions, timers and modal boxes keep running on this thread.
        /// </summary>
        static void Until(Func<bool> done, double seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                // 10 ms between checks keeps the loop from spinning while the UI thread stays
                // responsive.
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Notes a message box's text and closes it.</summary>
        static Action<Form> Said(List<string> texts)
        {
            return f =>
            {
                // The form's own message box keeps its text in msgbox_text; any other form is read
                // by its caption.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                // Setting DialogResult closes the modal box and lets the blocked handler go on.
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// With no set-up file, Load shows two boxes, which the two Said answers record in order.
        /// </summary>
        [Fact]
        public void OpensFromTheColourEditorWithItsSetupAndReportsMissingFiles()
        {
            List<string> said = new List<string>();
            FrmMutiMainInteractive frm = Open(Said(said), Said(said));

            Assert.True(frm.Visible);
            Assert.Equal(new[] { "配置文件加载失败！", "配置文件不存在或无法读取！" }, said);
            // An empty screen list, since nothing was loaded.
            Assert.Equal(0, Ui.Field<ListView>(frm, "listViewScreen").Items.Count);
            // The advanced panel opens below the respond mode row.
            int height = frm.Height;
            // The link's handler ignores its argument's link, so null is enough.
            Ui.Invoke(frm, "linkInteractiveSet_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Assert.True(Ui.Field<Panel>(frm, "plAdvacedSet").Visible);
            // The panel adds its height to the form, so a gain of more than 400 pixels shows it
            // was laid out below.
            Assert.True(frm.Height > height + 400);
        }

        /// <summary>
        /// Sends fan settings to the board, then searches the serial ports and checks the values
        /// the board sends back.
        /// </summary>
        [Fact]
        public void SearchReadsTheBoardOnEachSerialPortAndListsIt()
        {
            WriteSetup();
            // With the set-up present, Load shows one box, closed with OK.
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            // The board keeps the fan settings it is sent ...
            Ui.Answer(Ui.Ok);
            // Changing these controls sends the fan settings. The wait below ends once bwSend is
            // idle and the board has logged a frame.
            Ui.Field<CheckBox>(frm, "checkBoxFan").Checked = false;
            Ui.Field<NumericUpDown>(frm, "numFanTem").Value = 65;
            Until(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(frm, "bwSend").IsBusy && Board().Length > 0);

            // ... and the search finds it where Mono lists the serial port, reading them back.
            string dev = "/dev/ttyS" + SP.GaldefenControl.GaldefenControl.GetNumber(DeviceStubFixture.Port);
            // Mono lists serial ports as /dev/ttyS devices, so a symbolic link under the number
            // GetNumber gives the port lets the search find the fixture's port. This needs write
            // access to /dev.
            Process.Start("ln", "-s " + new FileInfo(DeviceStubFixture.Port).FullName + " " + dev).WaitForExit();
            try
            {
                System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer() { Interval = 100 };
                // The search shows FrmWorkProgress modally. This timer, still ticking inside the
                // modal loop, closes the progress window once its first button is enabled, that is
                // once the search has finished.
                ok.Tick += (s, e) => Application.OpenForms.OfType<FrmWorkProgress>().Where(w => w.Controls.OfType<Button>().First().Enabled).ToList().ForEach(w => w.DialogResult = DialogResult.OK);
                ok.Start();
                Ui.Invoke(frm, "btnSearch_Click");
                // The click has returned, so the progress window is closed and the timer is no
                // longer needed.
                ok.Dispose();
            }
            finally
            {
                // In finally, so the link is removed even if the search throws.
                File.Delete(dev);
            }

            // Fan frame: command 03, length 02, then 0x41 = 65 from numFanTem and 01 with the fan
            // box unchecked. The sum 03+02+41+01 = 0x47 is the last byte.
            Assert.Contains("55 C6 03 02 41 01 47", Board());
            // The read-back request is the last frame: command 01, no data, sum 01.
            Assert.Equal("55 C6 01 00 01", Board().Last());
            // Single also checks that the device is listed only once.
            ListViewItem row = Ui.Field<ListView>(frm, "listViewScreen").Items.Cast<ListViewItem>().Single(r => r.SubItems[1].Text == dev);
            // The row's index is the set's index in the form's data.
            CMainInteractiveSet found = Data(frm).m_listMutiMainInteractiveSet[row.Index];
            Assert.Equal(65, found.m_nFanTem);
            // These are the values the board returned, not the defaults of a new set.
            Assert.False(found.m_bAutoFan);
        }

        /// <summary>
        /// Each of the three sends ends in a result box, so three answers are queued. Respond mode
        /// is not sent but is saved.
        /// </summary>
        [Fact]
        public void WorkModeAndFanGoToTheSelectedBoardAndRespondModeIsKept()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            List<string> said = new List<string>();
            Ui.Answer(Said(said), Said(said), Said(said));
            RadioButton state = Ui.Field<RadioButton>(frm, "rbtnState");
            state.Checked = true;
            // The timing button's MouseUp handler also serves rbtnState, which is passed as the
            // sender.
            Raise(frm, "rbtnTiming_MouseUp", state, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Worker(frm, "bwSend");
            CheckBox fan = Ui.Field<CheckBox>(frm, "checkBoxFan");
            fan.Checked = true;
            Raise(frm, "checkBoxFan_MouseUp", fan, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Checked gives 00 in the fan frame, against 01 in the search test.
            Worker(frm, "bwSend");
            ComboBox group = Ui.Field<ComboBox>(frm, "cbxSensorGroup");
            group.SelectedIndex = 1;
            // Group index 1 is the 64-sensor group, as the saved m_nSensorNum shows.
            Ui.Invoke(frm, "cbxSensorGroup_SelectionChangeCommitted");
            Worker(frm, "bwSend");
            ComboBox respond = Ui.Field<ComboBox>(frm, "comBoxRespondMode");
            respond.SelectedIndex = 1;
            // Changes only the form's data; no frame follows, so Board holds three frames.
            Ui.Invoke(frm, "comBoxRespondMode_SelectionChangeCommitted");
            // Saves to Interactive.ymids, which is read back below.
            Ui.Invoke(frm, "btnSaveFile_Click");

            // state-change mode with the set's sensor code, the fan on auto at 0 degrees, then 64
            // sensors (code 0)
            Assert.Equal(new[] { "55 C6 02 02 01 01 06", "55 C6 03 02 00 00 05", "55 C6 02 02 01 00 05" }, Board());
            // One success box per sent frame.
            Assert.Equal(new[] { "操作成功！", "操作成功！", "操作成功！" }, said);
            CMutiMainInteractiveData saved = (CMutiMainInteractiveData)CUtilities.LoadFromXml(Path.Combine(SetData, "Interactive.ymids"), typeof(CMutiMainInteractiveData));
            Assert.Equal(1, saved.m_nRespondMode);
            Assert.Equal(1, saved.m_listMutiMainInteractiveSet[0].m_nWorkMode);
            Assert.True(saved.m_listMutiMainInteractiveSet[0].m_bAutoFan);
            Assert.Equal(64, saved.m_listMutiMainInteractiveSet[0].m_nSensorNum);
        }

        /// <summary>
        /// With no screen selected, edits change only the form's data. They are saved, reset and
        /// loaded back from a copy of the saved file.
        /// </summary>
        [Fact]
        public void SensorGroupIndexAndAreaEditsAreSavedLoadedAndReset()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            Ui.Invoke(frm, "linkInteractiveSet_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            // With no screen chosen the edits go to the set-up's current set and stay local.
            ComboBox group = Ui.Field<ComboBox>(frm, "cbxSensorGroup");
            group.SelectedIndex = 1;
            Ui.Invoke(frm, "cbxSensorGroup_SelectionChangeCommitted");
            // Group 1 lists 8 channel rows.
            Assert.Equal(8, Ui.Field<DataGridView>(frm, "dataGridViewChannel").RowCount);
            DataGridView area = Ui.Field<DataGridView>(frm, "dataGridViewArea");
            Assert.True(area.Visible);
            // Making a cell of the area grid current loads its name into cboSensor.
            area.CurrentCell = area[1, 0];
            ComboBox areaName = Ui.Field<ComboBox>(frm, "cboSensor");
            Assert.Equal("B", areaName.Text);
            // Index 3 is the name D, checked after the load.
            areaName.SelectedIndex = 3;
            Ui.Invoke(frm, "cboSensor_SelectionChangeCommitted");
            DataGridView sensor = Ui.Field<DataGridView>(frm, "dataGridViewSensor");
            sensor.CurrentCell = sensor[1, 2];
            Ui.Field<TextBox>(frm, "textSensorNum").Text = "3";
            Ui.Field<NumericUpDownEx>(frm, "numX").Value = 96;
            Ui.Field<NumericUpDownEx>(frm, "numY").Value = 64;
            Ui.Invoke(frm, "btnSaveFile_Click");
            // The load below reads this copy, not the file the form saves to, so the values come
            // only from what was saved.
            string copy = Path.Combine(Path.GetTempPath(), "interactive-setup.ymids");
            File.Copy(Path.Combine(SetData, "Interactive.ymids"), copy, true);

            // Reset brings back the defaults, 80 for numX and 6 in the sensor cell, so the load
            // must restore the edited values.
            Ui.Invoke(frm, "btnReset_Click");
            Assert.Equal(80, Ui.Field<NumericUpDownEx>(frm, "numX").Value);
            Assert.Equal("6", sensor[1, 2].Value);
            List<string> said = new List<string>();
            Ui.Answer(Ui.Pick(copy), Said(said));
            Ui.Invoke(frm, "btnLoadFile_Click");

            Assert.Equal(new[] { "文件加载成功！" }, said);
            Assert.Equal(96, Ui.Field<NumericUpDownEx>(frm, "numX").Value);
            Assert.Equal(64, Ui.Field<NumericUpDownEx>(frm, "numY").Value);
            Assert.Equal("D", area[1, 0].Value);
            Assert.Equal("3", sensor[1, 2].Value);
            Assert.Equal(1, group.SelectedIndex);
            // No screen was chosen, so nothing reached the board.
            Assert.Empty(Board());
        }

        /// <summary>
        /// Loads the sensor header, then sends it to two grid cells, each giving one frame with its
        /// port and channel bytes.
        /// </summary>
        [Fact]
        public void SensorFileGoesToEachSelectedChannelWithProgress()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            Ui.Answer(Ui.Pick(SensorFile));
            Ui.Invoke(frm, "btnLoadSonsor_Click");
            Assert.Equal("当前文件：" + SensorFile, Ui.Field<Label>(frm, "lblFileName").Text);
            // Loading also copies the file byte for byte into Config/Config.h.
            Assert.Equal(File.ReadAllBytes(SensorFile), File.ReadAllBytes(Path.Combine(Application.StartupPath, "Config", "Config.h")));

            DataGridView channels = Ui.Field<DataGridView>(frm, "dataGridViewChannel");
            channels.ClearSelection();
            // Cell [2, 1] gives the bytes 01 02 and cell [0, 3] gives 03 00. The row becomes the
            // port byte and the column the channel byte.
            channels[2, 1].Selected = true;
            channels[0, 3].Selected = true;
            List<int> progress = new List<int>();
            // Attached before the send so that every report is caught.
            Ui.Field<System.ComponentModel.BackgroundWorker>(frm, "bwSend").ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            List<string> said = new List<string>();
            Ui.Answer(Said(said));
            Ui.Invoke(frm, "btnSendSensor_Click");
            Worker(frm, "bwSend");

            // The 128 values of the header as hex bytes, 00 to 7F, in the order the file lists
            // them.
            string config = string.Join(" ", Enumerable.Range(0, 128).Select(v => v.ToString("X2")));
            // the stand-in logs a frame with a wrong sum as "bad sum ..."
            Assert.Single(Board(), l => l.StartsWith("55 C6 04 82 01 02 " + config));
            Assert.Single(Board(), l => l.StartsWith("55 C6 04 82 03 00 " + config));
            // One report per frame, counted from 0.
            Assert.Equal(new[] { 0, 1 }, progress);
            Assert.Equal(new[] { "操作成功！" }, said);
        }

        /// <summary>
        /// A 300-byte file is sent in 128-byte packets, with one frame per packet and a progress
        /// bar sized to the packet count.
        /// </summary>
        [Fact]
        public void UpgradeSendsTheFileInPacketsWithProgress()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            string bin = Path.Combine(Path.GetTempPath(), "interactive-board.bin");
            // Bytes 0 to 255 and then 0 to 43, so the packets are not all alike.
            File.WriteAllBytes(bin, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
            Ui.Answer(Ui.Pick(bin));
            Ui.Invoke(frm, "btnLoadUpgrade_Click");
            List<string> said = new List<string>();
            Ui.Answer(Said(said));
            Ui.Invoke(frm, "btnUpgrade_Click");
            Worker(frm, "bwUpgrade");

            // 300 bytes and the 1024 zeros after them: 11 packets of 128
            Assert.Equal(11, Ui.Field<ProgressBar>(frm, "pBarUpgrade").Maximum);
            // 1324 bytes in 128-byte packets: 10 full packets and one of 44 bytes, so 11 frames
            // with command 05.
            Assert.Equal(11, Board().Count(l => l.StartsWith("55 C6 05")));
            // The board's summary line follows the last packet.
            Assert.Equal("upgrade 11 packets", Board().Last());
            Assert.Equal(new[] { "操作成功！" }, said);
        }

        /// <summary>
        /// Starting the box test opens the 4 x 4 test window. A UDP touch from the screen's address
        /// lights one cell, and stopping hides the window.
        /// </summary>
        [Fact]
        public void BoxTestLightsTheCellOfEachTouchFromTheScreensAddress()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            Ui.Invoke(frm, "btnBoxTest_Click");
            // The button's text switches while the test runs and switches back after the second
            // click.
            Assert.Equal("停止测试", Ui.Field<Button>(frm, "btnBoxTest").Text);
            FrmInteractiveTest test = Ui.Field<FrmInteractiveTest>(frm, "m_frmTest");
            Uc_Child[] cells = Ui.Field<Uc_Child[]>(test, "uc");
            Assert.Equal(16, cells.Length);
            Assert.True(test.Visible);
            // Cell [5] is checked for its 20 x 20 size.
            Assert.Equal(new Size(20, 20), cells[5].Size);

            // 55 55 FB AF, port offsets 0, then one record: sensor index 1 (mask byte 1, bit 1),
            // area 0, last record, box at 0,0 -> slot 4 of the 4x4 grid (index table 0,4,8,12,1,...)
            byte[] touch = { 0x55, 0x55, 0xFB, 0xAF, 0, 0, 0, 0, 0, 0, 0, 80, 0, 80, 0x00, 0x02, 0x00, 0xFF, 0, 0, 0, 0 };
            List<int> lit = new List<int>();
            using (UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Stopwatch watch = Stopwatch.StartNew();
                // The form's listener may not be ready for the first packet, so the touch is sent
                // again until a cell lights or 5 seconds pass.
                while (lit.Count == 0 && watch.Elapsed.TotalSeconds < 5)
                {
                    board.Send(touch, touch.Length, "127.0.0.1", 8080);
                    // Waits at most 0.1 s per send for the form to light a cell.
                    Until(() => cells.Any(c => c.Visible), 0.1);
                    lit = Enumerable.Range(0, 16).Where(i => cells[i].Visible).ToList();
                }
            }
            // A second click stops the test; the asserts after it check the hidden window and the
            // button text.
            Ui.Invoke(frm, "btnBoxTest_Click");

            Assert.Equal(new[] { 4 }, lit);
            Assert.False(test.Visible);
            Assert.Equal("箱体测试", Ui.Field<Button>(frm, "btnBoxTest").Text);
        }

        /// <summary>
        /// The editor runs modally as the start screen shows it, while the form plays two items in
        /// order in a PlayerForm and the editor's visibility is recorded.
        /// </summary>
        [Fact]
        public void PlayListPlaysTheChosenItemsInTurnWhileTheEditorIsHidden()
        {
            WriteSetup();
            // Config.h exists before the form opens, so the sensor file counts as loaded.
            File.Copy(SensorFile, Path.Combine(Application.StartupPath, "Config", "Config.h"));
            Ui.NewProject(0, 2, 2);
            List<string> seen = new List<string>();
            List<bool> shown = new List<bool>();
            // SetVisibleForm is static and passes the requested visibility as its sender; the spy
            // records each value.
            EventHandler spy = (s, e) => shown.Add((bool)s);
            // Added before the dialog opens; the finally removes it so the static event does not
            // keep it into later tests.
            FrmMutiMainInteractive.SetVisibleForm += spy;
            try
            {
                // the editor is the start screen's modal dialog
                using (FrmContainerC editor = new FrmContainerC())
                {
                    Ui.Answer(60, f =>
                    {
                        Ui.Invoke(f, "tsmiInteractiveDisplays_Click");
                        FrmMutiMainInteractive frm = Ui.Field<FrmMutiMainInteractive>(f, "m_frmMutiMainInteractive");
                        // Drops any events raised while the form opened, so only start and back
                        // are recorded.
                        shown.Clear();
                        Ui.Invoke(frm, "btnStart_Click");
                        Application.DoEvents();
                        // Single: exactly one player is open, so none is left from another test.
                        PlayerForm player = Application.OpenForms.OfType<PlayerForm>().Single();
                        seen.Add(player.Visible + " " + f.Modal);
                        Table list = Ui.Field<Table>(frm, "lvPlayList");
                        seen.Add(string.Join(" ", list.TableModel.Rows.Select(r => r.Cells[0].Text).OrderBy(n => n)));
                        // the second row moves up and plays 1 s before the next one
                        list.TableModel.Selections.SelectCell(1, 0);
                        Ui.Invoke(frm, "tsbMoveUp_Click");
                        string first = list.TableModel.Rows[0].Cells[0].Text, second = list.TableModel.Rows[1].Cells[0].Text;
                        // The first row's duration becomes 1, so the next item starts within the 3
                        // s wait below.
                        list.TableModel.Rows[0].Cells[1] = new Cell(1);
                        // Without the default location, the player takes X and width from these
                        // boxes: X 40 and width 128 in the bounds below.
                        Ui.Field<CheckBox>(frm, "chkDefaultLocation").Checked = false;
                        Ui.Field<NumericUpDown>(frm, "nudPlayerXLocation").Value = 40;
                        Ui.Field<NumericUpDown>(frm, "nudPlayerWidth").Value = 128;
                        Ui.Invoke(frm, "tsbPlay_Click");
                        Label movie = player.Controls.OfType<Label>().Single();
                        seen.Add((movie.Text == first) + " " + player.Bounds);
                        // Waits until the player has moved on to the second item.
                        Until(() => movie.Text == second, 3);
                        seen.Add((movie.Text == second) + "");
                        Ui.Invoke(frm, "tsbStop_Click");
                        // After stop the label is empty, so this records "[]".
                        seen.Add("[" + movie.Text + "]");
                        Ui.Invoke(frm, "btnBack_Click");
                        seen.Add(player.Visible + " " + f.Modal);
                        // Cancel closes the editor's dialog, and ShowDialog below returns.
                        f.DialogResult = DialogResult.Cancel;
                    });
                    editor.ShowDialog();
                }
            }
            finally
            {
                FrmMutiMainInteractive.SetVisibleForm -= spy;
            }

            // the editor is hidden while the player runs and shown after, and stays the dialog
            Assert.Equal(new[] { false, true }, shown);
            Assert.Equal(new[] { "True True", "sample1.swf sample2.swf", "True {X=40,Y=0,Width=128,Height=256}", "True", "[]", "False True" }, seen);
        }

        [Fact]
        public void AnEmptiedPlayListIsSavedEmpty()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            // Clear is reached through the File menu's ItemClicked handler with tsmiClear as the
            // clicked item.
            Raise(frm, "tsmiFile_DropDownItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Field<ToolStripMenuItem>(frm, "tsmiClear")));
            Ui.Invoke(frm, "tsbSave_Click");
            // The saved file exists but lists no items.
            Assert.Empty(new FlashPlayerParam().ReadFile(Path.Combine(SetData, "player.config")).flashList);
        }

        [Fact]
        public void CtrlIOpensTheSingleScreenFormThatPlaysOverTheScreenRange()
        {
            // A play list of one item, which the player shows by name.
            FlashPlayerParam param = new FlashPlayerParam() { flashList = new List<FlashInfo> { new FlashInfo { fileName = "a.swf", filePath = "/f/a.swf" } } };
            param.SaveFile(Path.Combine(SetData, "player.config"));
            Ui.NewProject(0, 2, 2);
            m_editor = new FrmContainerC();
            m_editor.Show();
            Application.DoEvents();
            List<string> seen = new List<string>();
            Ui.Answer(f =>
            {
                // the editor answers the dialog's event; the test listens too
                f.GetType().GetEvent("SetVisibleForm").AddEventHandler(f, (EventHandler)((s, e) => seen.Add("editor shown " + s)));
                // The first click opens the player over the screen range; the second hides it
                // again.
                Ui.Invoke(f, "btnPlay_Click");
                PlayerForm player = Application.OpenForms.OfType<PlayerForm>().Single();
                seen.Add(player.Bounds + " " + player.Controls[0].Text);
                Ui.Invoke(f, "btnPlay_Click");
                seen.Add("player shown " + player.Visible);
                // Cancel closes the dialog, so the KeyDown call below returns.
                f.DialogResult = DialogResult.Cancel;
            });
            // The editor's KeyDown handler opens FrmInteractiveDisplaysNew on Ctrl+I.
            Raise(m_editor, "FrmContainerC_KeyDown", m_editor, new KeyEventArgs(Keys.Control | Keys.I));

            // 2 x 2 cabinets of the wizard's 32 x 32: 64 x 64 at the top left
            Assert.Equal(new[] { "editor shown False", "{X=0,Y=0,Width=64,Height=64} a.swf", "editor shown True", "player shown False" }, seen);
        }

        [Fact]
        public void TheTestWindowOpensWhereAndAsLargeAsItIsAsked()
        {
            using (FrmInteractiveTest test = new FrmInteractiveTest())
            {
                // These settings alone do not decide the window; ShowWindow's point and size do.
                test.SetInteractiveData(2, 2, 80, 60);
                test.ShowWindow(new Point(30, 40), new Size(120, 90));
                Application.DoEvents();

                // Bounds match ShowWindow's arguments exactly.
                Assert.Equal(new Rectangle(30, 40, 120, 90), test.Bounds);
            }
        }

        /// <summary>
        /// The 8 x 8 grid is filled through the parse method itself, with the test window and the
        /// test flag set directly on the form.
        /// </summary>
        [Fact]
        public void TouchesOfTheSixtyFourSensorBoardMapByAreaAndSlot()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            FrmInteractiveTest test = new FrmInteractiveTest();
            // 64 cells, to match the 64-sensor group of set.
            test.SetInteractiveData(8, 8, 160, 160);
            test.ShowWindow(new Point(0, 0), new Size(160, 160));
            // Setting m_frmTest and m_bTestBox directly stands in for the box test button, so only
            // the parse step is exercised.
            frm.GetType().GetField("m_frmTest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, test);
            frm.GetType().GetField("m_bTestBox", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, true);
            CMainInteractiveSet set = new CMainInteractiveSet() { nSensorGroup = 1 };
            // SetSensorGroup fills the area table of group 1, which the next line edits.
            set.SetSensorGroup(1);
            set.m_sensorAreaPar[2].nArea = 3;
            // area code 3 is now also in area slot 2 (C), the first found: index 5 (slot 5) there
            // -> 32 + 1 * 8 + 1; index 9 is mask byte 0 bit 1 (slot 6) in area code 0 (A) -> 1 * 8
            // + 2; area code 2 is in no slot, so its touch is dropped
            byte[] touch = { 0x55, 0x55, 0xFB, 0xAF, 0, 0, 0, 0, 0, 0, 0, 80, 0, 80,
                0x00, 0x20, 0x03, 0x00, 0, 0, 0, 0,
                0x02, 0x00, 0x00, 0x00, 0, 0, 0, 0,
                0x00, 0x01, 0x02, 0xFF, 0, 0, 0, 0 };
            // Called on this thread, so the cells are set when Invoke returns.
            frm.GetType().GetMethod("analyticalInteractiveThead", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { new CInteractiveRespondeData() { m_byRespondeData = touch, m_cMainInteractiveSet = set } });

            Uc_Child[] cells = Ui.Field<Uc_Child[]>(test, "uc");
            // Only cells 10 and 41 light; the third record, area code 2, lights none.
            Assert.Equal(new[] { 10, 41 }, Enumerable.Range(0, 64).Where(i => cells[i].Visible));
        }

        /// <summary>
        /// A missing screen, a bad address, a sensor file for another part and a send without a
        /// sensor file all leave the board log empty.
        /// </summary>
        [Fact]
        public void RefusedInputsSendNothing()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            // no screen chosen: the upgrade does not start
            string bin = Path.Combine(Path.GetTempPath(), "interactive-board.bin");
            File.WriteAllBytes(bin, new byte[10]);
            Ui.Answer(Ui.Pick(bin));
            Ui.Invoke(frm, "btnLoadUpgrade_Click");
            // With no screen selected the handler returns before it starts the worker.
            Ui.Invoke(frm, "btnUpgrade_Click");
            Assert.False(Ui.Field<System.ComponentModel.BackgroundWorker>(frm, "bwUpgrade").IsBusy);
            SelectScreen(frm, 0);
            // an address that does not parse goes back to the screen's
            ListViewEx1.ListViewEx1 list = Ui.Field<ListViewEx1.ListViewEx1>(frm, "listViewScreen");
            // Column 2 is the address column; clicking it opens the address editor.
            Raise(frm, "listViewScreen_SubItemClicked", list, new ListViewEx1.SubItemEventArgs(list.Items[0], 2));
            TextBox ip = Ui.Field<TextBox>(frm, "tboxIpValue");
            // Three parts with 300 out of byte range, so it does not parse.
            ip.Text = "300.1.2";
            Ui.Invoke(frm, "tboxIpValue_LostFocus");
            Assert.Equal("127.0.0.1", ip.Text);
            // false: the edit is cancelled, not committed.
            list.EndEditing(false);
            // a sensor file whose declaration is not the CY8CMBR3102 one is refused
            string bad = Path.Combine(Path.GetTempPath(), "interactive-bad.h");
            // Same file with the part name changed, so only the declaration differs.
            File.WriteAllLines(bad, File.ReadAllLines(SensorFile).Select(l => l.Replace("CY8CMBR3102", "CY8CMBR3116")));
            List<string> said = new List<string>();
            // The file pick is followed by two boxes: one from the refused load and one from the
            // failed send.
            Ui.Answer(Ui.Pick(bad), Said(said), Said(said));
            Ui.Invoke(frm, "btnLoadSonsor_Click");
            // On a refused load the label stays empty and no Config.h is written.
            Assert.Equal("", Ui.Field<Label>(frm, "lblFileName").Text);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Config", "Config.h")));
            // no sensor file loaded: the send fails
            Ui.Field<DataGridView>(frm, "dataGridViewChannel")[0, 0].Selected = true;
            Ui.Invoke(frm, "btnSendSensor_Click");
            Worker(frm, "bwSend");

            // The load box first, then the send box.
            Assert.Equal(new[] { "配置文件加载失败！", "操作失败！" }, said);
            Assert.Empty(Board());
        }

        /// <summary>
        /// Calls the protocol builder directly: null without configuration data, an empty list with
        /// no channel chosen, and otherwise one 135-byte frame per chosen port and channel pair.
        /// </summary>
        [Fact]
        public void SensorConfigurationIsOneFramePerChosenChannel()
        {
            CMutiMainInteractiveData data = new CMutiMainInteractiveData();
            // A new data object has no configuration bytes, so the result is null, not an empty
            // list.
            Assert.Null(CInteractiveProtocol.GetSensorConfigurationData(data));
            data.m_bySensorConfigurationData = Enumerable.Repeat((byte)1, 128).ToArray();
            Assert.Empty(CInteractiveProtocol.GetSensorConfigurationData(data));

            // Ports 7 and 0 pair with channels 3 and 1 by position, and the frames come out in
            // that order.
            data.SetJPportandChannel(new List<int> { 7, 0 }, new List<int> { 3, 1 });
            List<byte[]> frames = CInteractiveProtocol.GetSensorConfigurationData(data);

            Assert.Equal(2, frames.Count);
            // Length byte 130 counts the port, channel and 128 data bytes.
            Assert.Equal(new byte[] { 0x55, 0xC6, 0x04, 130, 7, 3 }, frames[0].Take(6).ToArray());
            Assert.Equal(new byte[] { 0x55, 0xC6, 0x04, 130, 0, 1 }, frames[1].Take(6).ToArray());
            // sum of command, length, port, channel and the 128 ones
            Assert.Equal((4 + 130 + 7 + 3 + 128) % 256, frames[0][134]);
            // 6 header bytes, 128 data bytes and 1 sum make 135.
            Assert.Equal(135, frames[1].Length);
        }
    }
}
