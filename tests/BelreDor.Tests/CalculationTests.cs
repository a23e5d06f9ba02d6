using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calculation;
using Calculation.Language;
using Calculation.SerialPort;
using Calculation.Utilities;
using Xunit;
using CalcGaldefen = Calculation.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Starts the controller stand-in in Calculation mode (it answers DC) on a pty linked as COMn
    /// in the working directory (n from the process id, so runs side by side keep apart), gives
    /// Calculation its Config files under the startup folder and points its serial setting at the
    /// stand-in. The serial path needs LD_PRELOAD=libptyshim.so.
    /// </summary>
    public class CalculationFixture : IDisposable
    {
        /// <summary>
        /// The number stays within 100..999. For process id 12345, 12345 % 900 is 645, which gives
        /// COM745. Being static, the same name is used by the constructor, the tests and Dispose.
        /// </summary>
        public static readonly string Port = "COM" + (100 + Process.GetCurrentProcess().Id % 900);
        public readonly string Log = Path.Combine(Path.GetTempPath(), "calcstub-" + Guid.NewGuid().ToString("N") + ".log");
        /// <summary>
        /// Calculation reads its Config files from here. Job1 and Job3 check and change files in
        /// this folder, and MapPage deletes Device.xml from it.
        /// </summary>
        public readonly string Config = Path.Combine(Application.StartupPath, "Config");
        readonly Process m_process;

        public CalculationFixture()
        {
            // Walks up from the test assembly's folder until it reaches one that holds
            // stubs/device/devicestub.py. The loop has no other stop: past the root,
            // GetDirectoryName returns null and Path.Combine throws.
            string dir = Path.GetDirectoryName(typeof(CalculationFixture).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "device", "devicestub.py")))
                dir = Path.GetDirectoryName(dir);
            // The folder must exist before Language.ini is written into it. CreateDirectory does
            // nothing if it is already there.
            Directory.CreateDirectory(Config);
            // Every run starts from this language setting. Job3 writes another value and then puts
            // this one back.
            File.WriteAllText(Path.Combine(Config, "Language.ini"), "[Setup]\r\nLanguage=CHS\r\n");
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "\"" + Path.Combine(dir, "stubs", "device", "devicestub.py") + "\" --mode calc --link " + Port + " --log \"" + Log + "\"");
            // Standard output can only be redirected when UseShellExecute is false.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            m_process = Process.Start(psi);
            Assert.Equal("ready", m_process.StandardOutput.ReadLine());
            CSPAbstract.SetProperty(Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        public string[] Frames()
        {
            return File.ReadAllLines(Log);
        }

        public void Dispose()
        {
            // The process is killed and waited for first, so the port link and the log are no
            // longer in use when they are deleted.
            m_process.Kill();
            m_process.WaitForExit();
            File.Delete(Port);
            File.Delete(Log);
        }
    }

    public class CalculationTests : IClassFixture<CalculationFixture>, IDisposable
    {
        readonly CalculationFixture m_device;

        /// <summary>An answer a test left unused must not answer the next test's dialogs.</summary>
        public void Dispose()
        {
            // a send's result box can still be queued: let it show and answer it here
            Ui.Answer(Ui.Ok, Ui.Ok, Ui.Ok);
            // Ten rounds of 50 ms give about half a second of message pumping, so a box queued by
            // a send can open before the next test starts.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Ui.Cleanup();
        }

        public CalculationTests(CalculationFixture device)
        {
            // Every test of the class is given the same fixture instance.
            m_device = device;
        }

        /// <summary>The map page as FrmMain shows it, starting without a saved Config\Device.xml.</summary>
        UC_PriraVia MapPage(out Form host)
        {
            // Deleting Device.xml first means the page never starts from a map saved by an earlier
            // test. File.Delete does nothing when the file is missing.
            File.Delete(Path.Combine(m_device.Config, "Device.xml"));
            host = new Form() { Width = 1000, Height = 700 };
            UC_PriraVia page = new UC_PriraVia();
            host.Controls.Add(page);
            // The form is shown and pumped once, so the page's load-time work is done before the
            // test touches its fields.
            host.Show();
            Application.DoEvents();
            return page;
        }

        /// <summary>Adds a 4 x 4 unit with the given address and orders the given cells, as clicks do.</summary>
        static Testdata AddUnit(UC_PriraVia page, string address, params int[] cells)
        {
            // The address is set before btnAdd_Click, which reads it. The 4 x 4 size is set before
            // btnYes_Click.
            Ui.Field<TextBox>(page, "txbScanAddr").Text = address;
            Ui.Invoke(page, "btnAdd_Click");
            Ui.Field<NumericUpDown>(page, "numX").Value = 4;
            Ui.Field<NumericUpDown>(page, "numY").Value = 4;
            Ui.Answer(Ui.Yes);
            Ui.Invoke(page, "btnYes_Click");
            DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
            foreach (int c in cells)
            {
                // The DataGridView indexer takes the column first, so cell c lies in column c % 4
                // and row c / 4. For example, cell 5 is column 1, row 1, and cell 10 is column 2,
                // row 2.
                grid.CurrentCell = grid[c % 4, c / 4];
                grid.ClearSelection();
            }
            List<List<Testdata>> map = Ui.Field<List<List<Testdata>>>(page, "_listScanData");
            // The unit just added is the last entry in the list for the port the page has
            // selected.
            return map[Ui.Field<int>(page, "m_nSelectPort")].Last();
        }

        [Fact]
        public void Job1SerialSettingsOkSavesSpXml()
        {
            FrmMain main = new FrmMain();
            Ui.Answer(f =>
            {
                Ui.Field<ComboBox>(f, "cboxBaudRate").SelectedItem = "115200";
                Ui.Invoke(f, "btnOK_Click");
            });
            // tsbSerialport_Click opens the serial dialog, in which 115200 is chosen and OK is
            // pressed.
            Ui.Invoke(main, "tsbSerialport_Click");

            // The new rate must appear both in the static setting and in sp.xml under Config.
            Assert.Equal(115200, CSPAbstract.SpSetting.BaudRate);
            Assert.Contains("<BaudRate>115200</BaudRate>", File.ReadAllText(Path.Combine(m_device.Config, "sp.xml")));
            CSPAbstract.SetProperty(CalculationFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        [Fact]
        public void Job2AutoFindKeepsThePortThatAnswered()
        {
            // Mono lists serial ports as /dev/ttyS*, so the stand-in's pty is linked there too.
            string dev = "/dev/ttyS" + CalcGaldefen.GetNumber(CalculationFixture.Port);
            // The link must not exist beforehand. That way the delete in finally removes only the
            // link made here.
            Assert.False(File.Exists(dev));
            // ln -s points the ttyS name at the full path of the fixture's port link.
            Process.Start("ln", "-s " + new FileInfo(CalculationFixture.Port).FullName + " " + dev).WaitForExit();
            try
            {
                // The search probes every port listed; a machine's own serial ports can take long
                // or throw there, so the job is checked only where the stand-in is the one listed.
                if (!System.IO.Ports.SerialPort.GetPortNames().SequenceEqual(new[] { dev }))
                    return;
                // Starting from COM1 means that a PortName equal to dev afterwards can only have
                // come from the search.
                CSPAbstract.SetProperty("COM1");
                FrmConfigNew frm = new FrmConfigNew(new FrmConfigNew.SpSetting() { PortName = "COM1", BaudRate = 57600 }, new CAutoSearch().Send);
                frm.Show();
                Ui.Answer(Ui.Ok);
                Ui.Invoke(frm, "btnAutoFind_Click");

                Assert.Equal(dev, CSPAbstract.SpSetting.PortName);
                Assert.Contains("serial 55 D1 D2", m_device.Frames());
            }
            finally
            {
                File.Delete(dev);
                // Puts the fixture's port back whether or not the search ran.
                CSPAbstract.SetProperty(CalculationFixture.Port);
            }
        }

        [Fact]
        public void Job3EnglishChosenInLanguageIniShowsEnglishAfterRestart()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // SLanguage keeps the language it has read in the private static _lang. Setting it to
            // NO before FrmMain is made forces the language to come from the file just written
            // rather than from the cached value.
            FieldInfo cached = typeof(SLanguage).GetField("_lang", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // What tsmiEnglish_Click writes before Application.Restart; the restart reads it anew.
                LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-EN"), "Language");
                cached.SetValue(null, SLanguage.LanguageType.NO);
                FrmMain main = new FrmMain();

                // Both the checked menu item and an English toolbar text must show that the
                // language took effect.
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "tsmiEnglish").Checked);
                Assert.Equal("Scan order", Ui.Field<ToolStripButton>(main, "tsbDefault").Text);
            }
            finally
            {
                // Restores the fixture's CHS and clears the cache again, so later tests start from
                // the same language as the fixture's Language.ini.
                LanguageOperate.WriteDefaultLanguage("CHS", "Language");
                cached.SetValue(null, SLanguage.LanguageType.NO);
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void Job4ClickedCellsBecomeScanStepsAndUndoDropsTheLast()
        {
            Form host;
            UC_PriraVia page = MapPage(out host);
            // Cells 0, 1 and 5 give the steps (0,0), (1,0) and (1,1). btnUndo_Click then drops the
            // last of them.
            Testdata unit = AddUnit(page, "3", 0, 1, 5);
            Ui.Invoke(page, "btnUndo_Click");
            host.Close();

            // After the undo, the third step reads (-1,-1) instead of (1,1).
            Assert.Equal(new[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(1, 0), new System.Drawing.Point(-1, -1) },
                unit.DisplayAddr.Take(3));
        }

        [Fact]
        public void Job4SizeOver4096CellsIsRefusedAndTheGridKept()
        {
            Form host;
            UC_PriraVia page = MapPage(out host);
            // The only clicked cell is 5, which is column 1, row 1, so the unit's first step is
            // (1,1).
            Testdata unit = AddUnit(page, "3", 5);
            Ui.Field<NumericUpDown>(page, "numX").Value = 65;
            // 65 x 64 makes 4160 cells, which is over 4096.
            Ui.Field<NumericUpDown>(page, "numY").Value = 64;
            // Yes would confirm a resize, had the code asked for one instead of warning.
            Queue<Action<Form>> answer = Ui.Answer(Ui.Yes);
            Ui.Invoke(page, "btnYes_Click");
            int columns = Ui.Field<DataGridView>(page, "dataGridView1").ColumnCount;
            host.Close();

            Assert.Empty(answer);
            // The grid keeps its 4 columns, and the unit keeps the step it already had.
            Assert.Equal(4, columns);
            Assert.Equal(new System.Drawing.Point(1, 1), unit.DisplayAddr[0]);
        }

        [Fact]
        public void Job4PasteShowsOnlyTheCopiedStepsAndAPortSwitchShowsItsFirstUnit()
        {
            Form host;
            UC_PriraVia page = MapPage(out host);
            DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
            // Unit 3 holds cells 0, 1 and 5 and is the one copied. Unit 4 holds cells 2, 3 and 6
            // and receives the paste.
            AddUnit(page, "3", 0, 1, 5);
            Ui.Invoke(page, "btnCopy_Click");
            AddUnit(page, "4", 2, 3, 6);
            Ui.Invoke(page, "btnPaste_Click");
            // Read before switching ports. Cell (0,0) is the copied unit's first step, while cells
            // (2,0) and (3,0) are the first two steps of the unit that was pasted over.
            object[] shown = { grid[0, 0].Value, grid[2, 0].Value, grid[3, 0].Value };

            // port 2 holds one unit; back on port 1 the third unit is chosen, then port 2 again
            ComboBox port = Ui.Field<ComboBox>(page, "cbxPort");
            port.SelectedIndex = 1;
            Ui.Invoke(page, "cbxPort_SelectionChangeCommitted");
            AddUnit(page, "9", 0);
            port.SelectedIndex = 0;
            Ui.Invoke(page, "cbxPort_SelectionChangeCommitted");
            AddUnit(page, "5", 0);
            port.SelectedIndex = 1;
            Ui.Invoke(page, "cbxPort_SelectionChangeCommitted");
            int columns = grid.ColumnCount;
            string unit = Ui.Field<TextBox>(page, "txbScanAddr").Text;
            host.Close();

            // Only the copied steps show: cell (0,0) has a value, and the cells of the old steps
            // are empty.
            Assert.Equal(new object[] { 1, null, null }, shown);
            Assert.Equal(4, columns);
            // Back on the second port, the address box shows that port's first unit, 9, not the
            // unit 5 added on the first port.
            Assert.Equal("9", unit);
        }

        [Fact]
        public void Job4AnAddressOver255AddsNoUnitAndAPortWithoutUnitsHasNoneToCopy()
        {
            Form host;
            UC_PriraVia page = MapPage(out host);
            AddUnit(page, "3", 0);
            Ui.Invoke(page, "btnCopy_Click");
            ComboBox port = Ui.Field<ComboBox>(page, "cbxPort");
            // Index 2 is the third port, which has no units, so the copy and paste there find
            // nothing to work on.
            port.SelectedIndex = 2;
            Ui.Invoke(page, "cbxPort_SelectionChangeCommitted");
            Ui.Invoke(page, "btnCopy_Click");
            Ui.Invoke(page, "btnPaste_Click");
            // 256 is one more than 255, the largest address a unit may have.
            Ui.Field<TextBox>(page, "txbScanAddr").Text = "256";
            Queue<Action<Form>> answer = Ui.Answer(Ui.Ok);
            Ui.Invoke(page, "btnAdd_Click");
            int units = Ui.Field<List<List<Testdata>>>(page, "_listScanData")[2].Count;
            host.Close();

            Assert.Empty(answer);
            // The refused address added no unit to port index 2.
            Assert.Equal(0, units);
        }

        [Fact]
        public void Job5SavedMapLoadsBackAndAFileThatIsNoMapKeepsTheMap()
        {
            // Random names in the temp folder keep runs side by side apart. Both files are deleted
            // before the asserts.
            string file = Path.Combine(Path.GetTempPath(), "calc-map-" + Guid.NewGuid().ToString("N") + ".xml");
            string notMap = Path.Combine(Path.GetTempPath(), "calc-note-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(notMap, "<note>not a map</note>");
            Form host;
            UC_PriraVia page = MapPage(out host);
            // Unit 4 with cells 3 and 2, both of which lie on row 0.
            AddUnit(page, "4", 3, 2);
            Ui.Answer(Ui.Pick(file));
            Ui.Invoke(page, "btnSave_Click");
            // A second unit with no clicked cells, so the page holds two units when the loads are
            // tried.
            AddUnit(page, "5");
            Ui.Answer(Ui.Pick(notMap), Ui.Ok, Ui.Pick(file), Ui.Ok);
            Ui.Invoke(page, "Load_Click");
            // After the load of the file that is not a map, both units are still there.
            int unitsKept = Ui.Field<List<List<Testdata>>>(page, "_listScanData")[0].Count;
            Ui.Invoke(page, "Load_Click");
            List<Testdata> loaded = Ui.Field<List<List<Testdata>>>(page, "_listScanData")[0];
            host.Close();
            File.Delete(file);
            File.Delete(notMap);

            Assert.Equal(2, unitsKept);
            // The successful load replaces the page's units with the saved one: unit 4 on its own,
            // with its steps (3,0) and then (2,0) in the order they were clicked.
            Assert.Equal(4, loaded.Single().Micro_PHY);
            Assert.Equal(new[] { new System.Drawing.Point(3, 0), new System.Drawing.Point(2, 0) }, loaded[0].DisplayAddr.Take(2));
        }

        /// <summary>A scan card whose map area is not all zeros is taken for a VCS card.</summary>
        static void CardMapArea(byte fill)
        {
            CalcGaldefen.SetSerialPorts(new[] { CalcGaldefen.GetNumber(CalculationFixture.Port) }, 1);
            // 256 bytes, all of the given value, are written at offset 0 of the map area. 0xFF
            // makes the card count as a VCS card and 0 makes it count as not one.
            byte[] area = Enumerable.Repeat(fill, 256).ToArray();
            CalcGaldefen.WriteScanMemorryEx(0, CalcGaldefen.CommadType.CMD_Appoint, 0, 1, (byte)MemoryArea.AreaMap, 0, 0, 0, area, area.Length, IntPtr.Zero);
        }

        [Fact]
        public void Job6SendToAllCardsWritesTheMapIntoVcsCardMemory()
        {
            CardMapArea(0xFF);
            Form host;
            UC_PriraVia page = MapPage(out host);
            // Cells 0, 5 and 10 are (0,0), (1,1) and (2,2), the pairs held by the first six bytes
            // that are read back.
            AddUnit(page, "1", 0, 5, 10);
            Ui.Answer(Ui.Ok, Ui.Ok);
            Ui.Invoke(page, "btnSend_Click");
            host.Close();
            byte[] map = new byte[8];
            // After the send, eight bytes are read back from the card's map area.
            CalcGaldefen.ReadScanMemorryEx(0, 1, (byte)MemoryArea.AreaMap, 0, 0x3000, 0, map, map.Length, IntPtr.Zero);

            Assert.Equal(new byte[] { 0, 0, 1, 1, 2, 2, 0xFF, 0xFF }, map);
        }

        [Fact]
        public void Job7SaveInCardSendsTheSaveFrameOverSerial()
        {
            // An all-zero map area, so this card is not taken for a VCS card.
            CardMapArea(0);
            Form host;
            UC_PriraVia page = MapPage(out host);
            AddUnit(page, "2", 0);
            Ui.Answer(Ui.Ok, Ui.Ok);
            Ui.Invoke(page, "btnSaveCommand_Click");
            host.Close();

            Assert.Contains("serial 55 CF A3 00 00 00 00 02 FF FF FF FF 01 FD", m_device.Frames());
        }

        [Fact]
        public void Job8DefaultButtonReturnsToTheMapPage()
        {
            FrmMain main = new FrmMain();
            main.Show();
            Ui.Invoke(main, "tsbPassword_Click");
            Ui.Invoke(main, "tsbDefault_Click");
            // The first control in panel1 is the page now being shown.
            Control shown = Ui.Field<Panel>(main, "panel1").Controls[0];
            main.Close();

            Assert.IsType<UC_PriraVia>(shown);
        }

        [Fact]
        public void Job9DistributorPageShowsSavedModeAndSendsIt()
        {
            // Device.xml is written before FrmMain is made, so the distributor page reads these
            // values when it is shown.
            new OperateToXML().SaveToXml(Path.Combine(m_device.Config, "Device.xml"),
                new Testdata() { Main_Port = 1, Dist_PHY = 2, Dist_Mode = 2, Start_Y = 7, Start_X_Port0 = 300 });
            FrmMain main = new FrmMain();
            main.Show();
            Ui.Invoke(main, "tsbPassword_Click");
            UC_Password page = (UC_Password)Ui.Field<Panel>(main, "panel1").Controls[0];
            // Messages are pumped once so the page has filled its controls before cbxDIS is read.
            Application.DoEvents();
            int mode = Ui.Field<ComboBox>(page, "cbxDIS").SelectedIndex;
            Ui.Answer(Ui.Ok);
            Ui.Invoke(page, "btnCalculaion_Click");
            main.Close();

            // The saved Dist_Mode of 2 shows as index 2 in the combo box.
            Assert.Equal(2, mode);
            // Start_X_Port0 is 300, which is 0x012C, and Start_Y is 7. They appear high byte
            // first, as 01 2C and 00 07.
            Assert.Contains("serial 55 CA A4 01 02 " + string.Concat(Enumerable.Repeat("00 00 ", 7)) + "01 2C 00 07 "
                + string.Concat(Enumerable.Repeat("00 ", 13)) + "02 00 39", m_device.Frames());
        }
    }
}
