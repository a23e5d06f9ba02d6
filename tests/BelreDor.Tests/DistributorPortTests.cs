/*
 * Drives the micro editor FrmContainerM against the serial device fixture, opening its dialogs
 * through private handlers and answering them with callbacks queued by Ui.Answer before the call
 * that opens them. The constructor gives each test a new project and a shown editor, and Dispose
 * resets the static settings and UI culture the tests change. The distributor tests double-click a
 * window's cabinet, fill FrmReviseDistributor through Revise, then read the port data back from
 * the editor's mainPortData. The send and one-key tests instead check the frames the fixture
 * recorded or read the scan-card memory back over the same port.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 21 in the micro editor on the wizard's new project (ten 320 x 32 windows on port 1,
    /// distributor 1 ports 1-8 and distributor 2 ports 1-2): one distributor port edited and sent
    /// (double-click a cabinet, FrmReviseDistributor), a window's cabinets numbered in
    /// FrmExspandWin, and the one-key setting (FrmOneKeySet) writing a .ycfg to the scan cards.
    /// </summary>
    public class DistributorPortTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        /// <summary>
        /// A single left click at (5, 5), shared by the manual numbering and the one-key button.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        readonly DeviceStubFixture m_device;
        /// <summary>
        /// Taken when the test class is built, so Dispose can put back whatever culture the editor
        /// switches to.
        /// </summary>
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        readonly FrmContainerM m_editor;

        /// <summary>
        /// Selects the serial link, unlocks the screen connection, points the serial layer at the
        /// fixture's port with 57600 8N1 and builds a new wizard project of type 2 before the
        /// editor opens. The editor reads that project as it loads.
        /// </summary>
        public DistributorPortTests(DeviceStubFixture device)
        {
            m_device = device;
            CConstant.SPorNet = 0;
            CConstant.ScreenConnectLock = false;
            SP.SerialPort.CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            Ui.NewProject(2);
            m_editor = new FrmContainerM();
            m_editor.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Clears the manual flag the numbering tests switch on, then closes the editor before the
        /// queued answers and the project are cleaned up.
        /// </summary>
        public void Dispose()
        {
            CConstant.Manual = false;
            m_editor.Dispose();
            Answered.Dispose();
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>A double-click on the first cabinet of the window with this index, as the window raises it.</summary>
        void DoubleClick(int window)
        {
            // Single throws when no window or more than one carries the index, so a wrong index
            // fails here, not in the dialog.
            WinPicture_ChildM child = Ui.Field<Panel>(m_editor, "plWindow").Controls.OfType<WinPicture_ChildM>().Single(w => w.GetIndex() == window);
            // A click count of 2 is passed as the mouse arguments of the double-click.
            Ui.Invoke(child, "WinPicture_ChildM_DoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>
        /// Builds an answer for FrmReviseDistributor. The typed numbers are one-based, and the
        /// project stores them zero-based: port "5" becomes 4.
        /// </summary>
        static Action<Form> Revise(string index, string port, Action<Form> then = null)
        {
            return f =>
            {
                Ui.Field<TextBox>(f, "tboxDisIndex").Text = index;
                Ui.Field<TextBox>(f, "tboxDisPort").Text = port;
                // OK is posted rather than called, so it runs from the dialog's own message loop
                // after the answer returns, and the optional follow-up then acts on the same form,
                // for example retrying after a refusal.
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "btnOK_Click");
                    if (then != null)
                        then(f);
                }));
            };
        }

        [Fact]
        public void Job21DoubleClickedCabinetSendsTheChosenCardsOfItsPort()
        {
            // Only frames recorded after this count belong to the send below.
            int sent = m_device.Frames().Length;
            Ui.Answer(60, Answered.Keep(f =>
            {
                DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
                // The current cell and two more selected cells in row 0 choose three cards, which
                // give the three micro frames expected below.
                grid.CurrentCell = grid[0, 0];
                grid[1, 0].Selected = true;
                grid[2, 0].Selected = true;
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "btnSend_Click");
                    // Closes the dialog after the send so the double-click returns.
                    f.DialogResult = DialogResult.Cancel;
                }));
            }));
            DoubleClick(0);

            string[] frames = m_device.Frames().Skip(sent).ToArray();
            // the card parameters go first, then one micro frame per chosen card of distributor 1
            // port 1: number, then X (32 apart)
            Assert.Contains(frames, f => f.StartsWith("serial 55 CA A1"));
            // In each expected frame the last byte is the sum of the data bytes before it: 02 + 40
            // + 01 = 43.
            Assert.Equal(new[] {
                "serial 55 CE A3 00 00 00 00 00 00 00 00 00 01 01",
                "serial 55 CE A3 00 00 00 00 01 00 00 00 20 01 22",
                "serial 55 CE A3 00 00 00 00 02 00 00 00 40 01 43" }, frames.Where(f => f.StartsWith("serial 55 CE A3")));
        }

        [Fact]
        public void ACabinetMovesOnlyToTheNextDistributorAndAFreePort()
        {
            CMainPortData port = Ui.Field<CMainPortData[]>(m_editor, "mainPortData")[0];
            // window 9 (distributor 2 port 1): distributor 4 skips one, port 2 of distributor 2 is
            // taken by window 10; each is refused and nothing moves
            Ui.Answer(60, Answered.Keep(Revise("4", "5", f =>
            {
                Ui.Field<TextBox>(f, "tboxDisIndex").Text = "2";
                Ui.Field<TextBox>(f, "tboxDisPort").Text = "2";
                Ui.Invoke(f, "btnOK_Click");
            }), Ui.Ok, Ui.Ok));
            DoubleClick(8);
            // Distributor 2 still holds ports 1 and 2 (0 and 1 zero-based) and window 9 stays on
            // its first port.
            Assert.Equal(new[] { 0, 1 }, port.m_pDisInfo[1].DisPortList);
            Assert.Equal(0, port.GetParameter()[8].m_nDisPort[0]);

            // port 5 of distributor 2 is free; the cabinet after it follows on port 6
            Ui.Answer(60, Answered.Keep(Revise("2", "5")));
            DoubleClick(8);
            Assert.Equal(new[] { 4, 5 }, port.m_pDisInfo[1].DisPortList);
            Assert.Equal(new[] { 4, 5 }, port.GetParameter().Skip(8).Select(w => w.m_nDisPort[0]));
            // Distributor 1 keeps all eight of its ports after the move.
            Assert.Equal(8, port.m_pDisInfo[0].DisPortList.Count);
        }

        [Fact]
        public void TheOnlyNumberedCabinetMovesAlsoOutsideTheFirstWindow()
        {
            CMainPortData port = Ui.Field<CMainPortData[]>(m_editor, "mainPortData")[0];
            // connections cleared, then by hand the cabinet of window 2 alone takes number 0
            Ui.Invoke(m_editor, "tsmClearConnect_Click");
            // Manual mode makes the mouse down, move, down sequence on the window below number its
            // cabinet by hand.
            Ui.Invoke(m_editor, "pbManu_Click");
            WinPicture_ChildM child = Ui.Field<Panel>(m_editor, "plWindow").Controls.OfType<WinPicture_ChildM>().Single(w => w.GetIndex() == 1);
            Ui.Invoke(child, "MyMouseDown", Left);
            Ui.Invoke(child, "MyMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Ui.Invoke(child, "MyMouseDown", Left);
            Assert.Equal(new[] { 0 }, port.GetParameter()[1].PhyAddress);

            Ui.Answer(60, Answered.Keep(Revise("1", "3")));
            DoubleClick(1);
            Assert.Equal(new[] { 2 }, port.GetParameter()[1].m_nDisPort);
            Assert.Equal(new[] { 2 }, port.m_pDisInfo[0].DisPortList);
            // The port order follows the moved cabinet's new port.
            Assert.Equal(2, port.m_disPortOrder);
        }

        [Fact]
        public void Job21ExpandNumbersANewWindowsCabinetsInClickOrder()
        {
            // manual connection, then a window of 3 x 1 cabinets added below the others
            Ui.Invoke(m_editor, "pbManu_Click");
            Ui.Field<NumericUpDown>(m_editor, "numWidth_number").Value = 3;
            Ui.Field<NumericUpDown>(m_editor, "numHeight_number").Value = 1;
            // Arms adding a window of the sizes above; the mouse down at y 400 places it below the
            // existing windows.
            Ui.Invoke(m_editor, "pbAdd_MouseDown", Left);
            Ui.Invoke(m_editor, "plWindow_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 400, 0));
            // The cell click handler is private, so it is fetched once and invoked with a null
            // sender for each clicked column.
            MethodInfo click = typeof(FrmExspandWin).GetMethod("dgvUnit_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Answer(60, Answered.Keep(f =>
            {
                foreach (int x in new[] { 2, 0, 1 })
                    click.Invoke(f, new object[] { null, new DataGridViewCellEventArgs(x, 0) });
                Ui.Invoke(f, "btnOK_Click");
            }));
            Ui.Invoke(m_editor, "tsmiExspand_Click");

            CMainPortData port = Ui.Field<CMainPortData[]>(m_editor, "mainPortData")[0];
            // Index 10 is the eleventh window, the one just added after the wizard's ten.
            CWIN_Parameter window = port.GetParameter()[10];
            Assert.Equal(new[] { new Point(2, 0), new Point(0, 0), new Point(1, 0) }, window.ViewAddress);
            // numbered on after the ten cabinets there, on distributor 2 after the port order the
            // project holds (2, which the wizard stores as the count of ports used there)
            Assert.Equal(new[] { 10, 11, 12 }, window.PhyAddress);
            Assert.Equal(new[] { 1, 1, 1 }, window.m_DisIndex);
            Assert.Equal(new[] { 3, 4, 5 }, window.m_nDisPort);
            Assert.Equal(new[] { 0, 1, 3, 4, 5 }, port.m_pDisInfo[1].DisPortList);
        }

        /// <summary>
        /// Reads length bytes at addr from the scan card over the fixture's port; a return of 1
        /// counts as success.
        /// </summary>
        static byte[] ScanMemory(uint addr, int length)
        {
            byte[] read = new byte[length];
            Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1);
            Assert.Equal(1, Galdefen.ReadScanMemorryWithDisEX(0, 0, 0, 0, 0, addr, 1, read, read.Length, IntPtr.Zero));
            return read;
        }

        [Fact]
        public void Job21OneKeySettingWritesTheChosenYcfgToTheScanCards()
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            data.m_nFrameNum = 120;
            string file = Path.Combine(Path.GetTempPath(), "onekey-" + Guid.NewGuid().ToString("N") + ".ycfg");
            data.SaveFile(file);
            byte[] expected = data.GenRegDataForSend(true);
            Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1);
            // Zeros are written over the target area first, so a later match shows the one-key
            // setting wrote it.
            Galdefen.WirteScanMemorryWithDisEX(0, 0, 0, 0, 0, 0, 0, 0, 0x808C0000, 1, new byte[expected.Length], expected.Length, IntPtr.Zero);
            try
            {
                // choose the file, set, confirm "done"
                Ui.Answer(60, Answered.Keep(f => f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "btnFile_Click");
                    Ui.Invoke(f, "btnSet_Click");
                    f.DialogResult = DialogResult.OK;
                })), Ui.Pick(file), Ui.Ok));
                Ui.Invoke(m_editor, "pBoxOneButton_MouseUp", Left);

                Assert.Equal(expected, ScanMemory(0x808C0000, expected.Length));
                // then the scan cards restart (23 01 at address 0)
                Assert.Equal(new byte[] { 0x23, 0x01 }, ScanMemory(0, 2));
            }
            finally
            {
                // The temporary .ycfg is removed whether or not the asserts passed.
                File.Delete(file);
            }
        }

        [Fact]
        public void OneKeySettingRefusesAFileThatIsNoYcfg()
        {
            string file = Path.Combine(Path.GetTempPath(), "onekey-" + Guid.NewGuid().ToString("N") + ".ycfg");
            File.WriteAllText(file, "not a setting");
            // A known byte is seeded so an unchanged 0x5A later shows nothing was written.
            Galdefen.WirteScanMemorryWithDisEX(0, 0, 0, 0, 0, 0, 0, 0, 0x808C0000, 1, new byte[] { 0x5A }, 1, IntPtr.Zero);
            try
            {
                int answered = 0;
                Ui.Answer(60, Answered.Keep(f => f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "btnFile_Click");
                    Ui.Invoke(f, "btnSet_Click");
                    f.DialogResult = DialogResult.OK;
                })), Ui.Pick(file), f => { answered++; f.DialogResult = DialogResult.OK; }));
                Ui.Invoke(m_editor, "pBoxOneButton_MouseUp", Left);

                Assert.Equal(1, answered);
                Assert.Equal(0x5A, ScanMemory(0x808C0000, 1)[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
