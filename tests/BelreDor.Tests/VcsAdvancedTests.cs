using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.Aptitude;
using BelreDor.DAL.UI;
using BelreDor.VCS;
using SP.InternetPort;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;
using Timer = System.Windows.Forms.Timer;

namespace BelreDor.Tests
{
    /// <summary>
    /// VCS advanced settings (job 35): FrmVcsAdvancedSettingNew as the colour editor's
    /// Function menu opens it, its scan-card data kept in the GaldefenControl stand-in's memory and
    /// read back from there. Forms need a display (xvfb-run).
    /// </summary>
    public class VcsAdvancedTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly List<string> m_progress = new List<string>();
        readonly Timer m_watch = new Timer() { Interval = 100 };

        public VcsAdvancedTests(DeviceStubFixture device)
        {
            // The last text each progress box showed, in the order the boxes opened.
            Dictionary<Form, int> boxes = new Dictionary<Form, int>();
            m_watch.Tick += (s, e) =>
            {
                foreach (FrmWorkProgress box in Application.OpenForms.OfType<FrmWorkProgress>())
                {
                    if (!boxes.ContainsKey(box))
                    {
                        boxes[box] = m_progress.Count;
                        m_progress.Add(null);
                    }
                    m_progress[boxes[box]] = Ui.Field<Label>(box, "lblInfo").Text;
                }
            };
        }

        public void Dispose()
        {
            m_watch.Dispose();
            Ui.Cleanup();
        }

        static string Setting(string file)
        {
            return Path.Combine(Application.StartupPath, "SetData", file);
        }

        /// <summary>The dialog as tsmiVcsAdvancedSetting_Click makes it, on no saved settings, sending to the stand-in's serial port.</summary>
        FrmVcsAdvancedSettingNew Open()
        {
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            TcpSetting.Default.NetPorts = new List<string> { "127.0.0.1 (stand-in)" };
            Directory.CreateDirectory(Path.GetDirectoryName(Setting("vcsConfig.ycfg")));
            File.Delete(Setting("vcsConfig.ycfg"));
            FrmVcsAdvancedSettingNew frm = new FrmVcsAdvancedSettingNew();
            frm.Show();
            Application.DoEvents();
            m_watch.Start();
            return frm;
        }

        static CVcsAdvancedData Data(FrmVcsAdvancedSettingNew frm)
        {
            return Ui.Field<CVcsAdvancedData>(frm, "m_cScanAdvancedData");
        }

        /// <summary>What a scan card holds at addr, read through the stand-in as the program reads it.</summary>
        static byte[] Card(uint addr, int len)
        {
            byte[] data = new byte[len];
            Assert.Equal(1, Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1));
            Assert.Equal(1, Galdefen.ReadScanMemorryEx(0, 0, 3, 0, addr, addr >= 0x80000000 ? 1 : 0, data, len, IntPtr.Zero));
            return data;
        }

        /// <summary>Answers FrmSelectScanCard1: all cards, or cards start..end on main port index port.</summary>
        static Action<Form> Cards(bool all, int port, int start, int end)
        {
            return f =>
            {
                Assert.IsType<FrmSelectScanCard1>(f);
                Ui.Field<RadioButton>(f, all ? "rbtnAll" : "rbtnSelect").Checked = true;
                Ui.Field<ComboBox>(f, "cboxPort").SelectedIndex = port;
                Ui.Type(Ui.Field<NumericUpDown>(f, "numStart"), start);
                Ui.Type(Ui.Field<NumericUpDown>(f, "numEnd"), end);
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        static void Pick(FrmVcsAdvancedSettingNew frm, string chip)
        {
            Ui.Field<ToolStripMenuItem>(frm, chip).PerformClick();
        }

        static void Choose(FrmVcsAdvancedSettingNew frm, string combo, int index)
        {
            Ui.Field<ComboBox>(frm, combo).SelectedIndex = index;
            Ui.Invoke(frm, combo + "_SelectionChangeCommitted");
        }

        static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        static ushort[] Words(byte[] b)
        {
            return Enumerable.Range(0, b.Length / 2).Select(i => (ushort)(b[i * 2] + b[i * 2 + 1] * 256)).ToArray();
        }

        /// <summary>
        /// Function > VCS advanced settings opens the dialog; a chip and RGB order saved to a
        /// .ycfg come back when that file is imported, and closing keeps the settings for the next opening.
        /// </summary>
        [Fact]
        public void TheMenuOpensTheSettingsAndYcfgFilesSaveAndLoad()
        {
            Ui.NewProject(0);
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                Form opened = null;
                Ui.Answer(f => { opened = f; f.DialogResult = DialogResult.Cancel; });
                Ui.Invoke(editor, "tsmiVcsAdvancedSetting_Click");
                Assert.IsType<FrmVcsAdvancedSettingNew>(opened);
            }

            string file = Path.Combine(Path.GetTempPath(), "vcs-" + Guid.NewGuid().ToString("N") + ".ycfg");
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                Pick(frm, "UCS9809");
                Choose(frm, "cboxRgbOrder", 3);
                Ui.Answer(Ui.Pick(file));
                Ui.Invoke(frm, "btnSaveFile_Click");

                Pick(frm, "GW6202b");
                Choose(frm, "cboxRgbOrder", 0);
                Ui.Answer(Ui.Pick(file));
                Ui.Invoke(frm, "btnImport_Click");
                Assert.Equal("UCS9809", Ui.Field<Label>(frm, "lblICType").Text);
                Assert.Equal(3, Ui.Field<ComboBox>(frm, "cboxRgbOrder").SelectedIndex);
                Assert.Equal(Path.GetFileName(file), Ui.Field<LinkLabel>(frm, "linkLblFileName").Text);
                Assert.True(Ui.Field<Button>(frm, "btnCurrentGain").Enabled);
                frm.Close();
            }
            using (FrmVcsAdvancedSettingNew frm = new FrmVcsAdvancedSettingNew())
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal(6, Data(frm).m_nChipType);
                Assert.Equal("config.ycfg", Ui.Field<LinkLabel>(frm, "linkLblFileName").Text);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Send writes the registers and tables to cards 1..3 of port 2, Save writes them to the
        /// cards' flash with the init command after, and Read back of card 2 loads what Save wrote.
        /// </summary>
        [Fact]
        public void SendSaveAndReadBackThroughTheScanCards()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                CVcsAdvancedData data = Data(frm);
                Pick(frm, "UCS1909B");
                Choose(frm, "cboxRgbOrder", 2);
                Choose(frm, "cboxFrame", 1);
                Choose(frm, "cBoxRotation", 3);
                Choose(frm, "cBoxNoSign", 1);

                // a range that ends before it starts is refused and the dialog stays for a correction
                Ui.Answer(f =>
                {
                    // the message, then the dialog itself once it shows again
                    Ui.Answer(Ui.Ok, Cards(false, 1, 1, 3));
                    Cards(false, 1, 3, 1)(f);
                });
                string[] log = Ui.GaldefenLog(() => Ui.Invoke(frm, "btnSendScan_Click"));
                // the cards typed, 1..3, each get the registers
                Assert.Equal(new[] { "card 1", "card 2", "card 3" }, log.Where(l => l.StartsWith("WriteScanMemorryEx 00000000 ")).Select(l => l.Substring(l.IndexOf("card"))));
                Assert.Equal(data.GenRegDataForSend(false), Card(0, 256));
                Assert.Equal(data.m_byGamaTable, Card(0x1000, 0x400));
                Assert.Equal(data.m_byPriraViaData, Card(0x2000, 0x2000));
                Assert.Equal(new byte[] { 2, 16, 32 }, new[] { Card(0x07, 1)[0], Card(0x44, 1)[0], Card(0x45, 1)[0] });

                Ui.Answer(Cards(true, 0, 0, 0));
                Ui.Invoke(frm, "btnSaveScan_Click");
                Assert.Equal(data.GenRegDataForSend(true), Card(0x808C0000, 0xC00));
                Assert.Equal(data.m_byGamaTable, Card(0x808C1000, 0x400));
                Assert.Equal(new byte[] { 0x23, 0x01 }, Card(0, 2));

                // changed here, back from the card
                Pick(frm, "GW6202b");
                Choose(frm, "cboxFrame", 0);
                Ui.Answer(Cards(false, 0, 2, 2));
                log = Ui.GaldefenLog(() =>
                {
                    Ui.Invoke(frm, "btnBackRead_Click");
                    Wait(() => Ui.Field<LinkLabel>(frm, "linkLblFileName").Text == "vcscConfig.ycfg");
                });
                Assert.Contains("ReadScanMemorryEx 808C0000 4096 card 2", log);
                Assert.Equal("vcscConfig.ycfg", Ui.Field<LinkLabel>(frm, "linkLblFileName").Text);
                Assert.Equal("UCS1909B", Ui.Field<Label>(frm, "lblICType").Text);
                Assert.Equal(new[] { 2, 1, 3, 1 }, new[] { "cboxRgbOrder", "cboxFrame", "cBoxRotation", "cBoxNoSign" }.Select(c => Ui.Field<ComboBox>(frm, c).SelectedIndex));
                CVcsAdvancedData back = Data(frm);
                Assert.Equal(new[] { 16, 32, 30 }, new[] { back.m_nLoadX, back.m_nLoadY, back.m_nFrameNum });
                Assert.Equal(Card(0x808C1000, 0x400), back.m_byGamaTable);
                Assert.Equal(Card(0x808C3000, 0x2000), back.m_byPriraViaData);
            }
            Application.DoEvents();
            Assert.Equal(new[] { "操作成功！", "操作成功！", "读取成功！" }, m_progress);
        }

        /// <summary>
        /// The current gain chosen for a chip that has one reaches the card's gain registers; the
        /// gamma window sends the table of the gamma typed to the card's table and to its flash.
        /// </summary>
        [Fact]
        public void CurrentGainAndGammaReachTheCard()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                CVcsAdvancedData data = Data(frm);
                Pick(frm, "UCS9812");
                Ui.Answer(f =>
                {
                    NumericUpDown[] gains = Ui.Field<NumericUpDown[]>(f, "m_num");
                    Assert.Equal(15, gains[0].Maximum);
                    gains[0].Value = 7; gains[1].Value = 9; gains[2].Value = 12;
                    ((Button)f.AcceptButton).PerformClick();
                }, Cards(false, 0, 0, 0));
                Ui.Invoke(frm, "btnCurrentGain_Click");
                Ui.Invoke(frm, "btnSendScan_Click");
                Assert.Equal(new byte[] { 7, 9, 12 }, new[] { Card(0x4E, 1)[0], Card(0x50, 1)[0], Card(0x52, 1)[0] });

                Action<string> click = null;
                Ui.Answer(f =>
                {
                    // this step's timer is busy while a box it opens waits: the boxes get another
                    Ui.Answer(Ui.Ok, Ui.Ok);
                    Ui.Field<NumericUpDown>(f, "numGamma").Value = 2.8M;
                    click = text => Ui.Field<FlowLayoutPanel>(f, "buttons").Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
                    click("发送");
                    click("固化");
                    click("关闭");
                });
                Ui.Invoke(frm, "btnGamma_Click");
                Assert.NotNull(click);
                Assert.Equal(28, data.m_nGammaValue);
                ushort[] gamma = Words(Card(0x1000, 0x400));
                Assert.Equal(data.m_byGamaTable, Card(0x1000, 0x400));
                Assert.Equal(data.m_byGamaTable, Card(0x808C1000, 0x400));
                Assert.Equal(new ushort[] { 0, (ushort)Math.Round(Math.Pow(128 / 255.0, 2.8) * 65535), 65535 }, new[] { gamma[0], gamma[128], gamma[255] });
            }
        }

        /// <summary>
        /// The smart-setting wizard with its assist window: parameters, the whole-screen step and
        /// back, the single-cell step (an empty dot and an undo), the group step and the colour
        /// step; Finish writes the scan table, load and colour order into the settings and sends them.
        /// </summary>
        [Fact]
        public void TheWizardWritesItsScanTableIntoTheSettingsAndSendsIt()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                List<object> seen = new List<object>();
                Ui.Answer(60, f =>
                {
                    FrmVcsAptitudeAssist assist = Ui.Field<FrmVcsAptitudeAssist>(f, "m_frmAssist");
                    seen.Add(assist.Visible);
                    ucVcsAptitudeParNew par = Ui.Field<ucVcsAptitudeParNew>(f, "m_ucAptitude1");
                    foreach (var v in new[] { Tuple.Create("numLoadX", 8), Tuple.Create("numLoadY", 8), Tuple.Create("numDotX", 2), Tuple.Create("numDotY", 4), Tuple.Create("numEmptyDotX", 1), Tuple.Create("numDataGroup", 2) })
                        Ui.Field<NumericUpDown>(par, v.Item1).Value = v.Item2;
                    Ui.Invoke(f, "btnNext_Click");
                    DataGridView global = Ui.Field<DataGridView>(Ui.Field<ucVcsAptitudeScanGlobal>(f, "m_ucAptitude2_1"), "dataGridView1");
                    Wait(() => global.RowCount == 8);
                    seen.Add(global.ColumnCount);
                    Ui.Invoke(f, "btnLast_Click");
                    seen.Add(Ui.Field<Button>(f, "btnLast").Enabled);

                    Ui.Field<ComboBox>(par, "cBoxPriraViaMode").SelectedIndex = 1;
                    Ui.Invoke(f, "btnNext_Click");
                    seen.Add(assist.Size);
                    ucVcsAptitudeScanSingle single = Ui.Field<ucVcsAptitudeScanSingle>(f, "m_ucAptitude2");
                    MethodInfo cell = typeof(ucVcsAptitudeScanSingle).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (Point p in new[] { new Point(1, 0), new Point(0, 0), new Point(1, 1), new Point(0, 1), new Point(1, 1) })
                    {
                        cell.Invoke(single, new object[] { null, new DataGridViewCellEventArgs(p.X, p.Y) });
                        if (p == new Point(1, 1) && single.m_listCellPoint.Count == 3)
                            Ui.Invoke(single, "btnBack_Click");
                    }
                    Ui.Invoke(single, "btnEmptryDot_Click");
                    Ui.Invoke(f, "btnNext_Click");

                    DataGridView groups = Ui.Field<DataGridView>(Ui.Field<ucVcsAptitudeGroup>(f, "m_ucAptitude3"), "dataGridView1");
                    groups.CurrentCell = groups[0, 1];
                    groups.CurrentCell = groups[0, 0];
                    Ui.Invoke(f, "btnNext_Click");

                    seen.Add(assist.BackColor);
                    seen.Add(Ui.Field<Button>(f, "btnNext").Text);
                    FieldInfo[] shows = new[] { "cBoxShow1", "cBoxShow2", "cBoxShow3" }.Select(n => typeof(UCAptitudeRGB).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance)).ToArray();
                    object rgb = Ui.Field<ucVcsAptitudeRGB>(f, "m_ucAptitudeRGB");
                    int[] order = { 1, 0, 2 };
                    for (int i = 0; i < 3; i++)
                        ((ComboBox)shows[i].GetValue(rgb)).SelectedIndex = order[i];
                    Ui.Invoke(f, "btnTest_Click");
                    Ui.Invoke(f, "btnNext_Click");
                    seen.Add(assist.BackColor);
                }, Cards(false, 0, 0, 0));
                Ui.Invoke(frm, "btnAptitude_Click");

                Assert.Equal(new object[] { true, 8, false, new Size(16, 8), Color.Red, "完成", Color.Black }, seen);
                // groups (0,1) then (0,0); cell dots (1,0) (0,0) (0,1) (1,1) and an empty one;
                // a cell holds 2 + 1 empty columns and 4 rows, rows are 8 wide: dot i of group g at i * 2 + g
                ushort[] table = Words(Card(0x2000, 24));
                Assert.Equal(new ushort[] { 33, 1, 32, 0, 40, 8, 41, 9, 65535, 65535, 65535, 65535 }, table);
                CVcsAdvancedData data = Data(frm);
                Assert.Equal(new[] { 8, 8, 2, 4, 1, 2, 1, 3 }, new[] { data.m_nLoadX, data.m_nLoadY, data.m_nDotX, data.m_nDotY, data.m_nEmptyDotX, data.m_nDataGroup, data.m_nPriraViaType, data.m_nRgbOrder });
                Assert.Equal(3, Ui.Field<ComboBox>(frm, "cboxRgbOrder").SelectedIndex);
                Assert.Equal(new byte[] { 3, 8, 8, 1 }, new[] { Card(0x07, 1)[0], Card(0x44, 1)[0], Card(0x45, 1)[0], Card(0x4A, 1)[0] });
            }
        }

        /// <summary>
        /// D E B U G opens the debug window: a register edited and sent, a scan point edited and
        /// sent, a scan table loaded from a file and sent; OK puts the registers into the settings.
        /// </summary>
        [Fact]
        public void DebugTablesAreEditedSentAndLoaded()
        {
            string file = Path.Combine(Path.GetTempPath(), "vcs-" + Guid.NewGuid().ToString("N") + ".txt");
            string longer = Path.Combine(Path.GetTempPath(), "vcs-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "5,4,3\r\n2,1\r\n");
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                byte[] regs = null, edited = null;
                int clock = Data(frm).m_nSystemClock, rows = 0;
                File.WriteAllText(longer, string.Join(",", Enumerable.Range(0, Data(frm).m_TotalDot + 1)));
                Ui.Answer(f =>
                {
                    Ui.Answer(Ui.Ok, Ui.Ok, Ui.Pick(longer), Ui.Pick(file), Ui.Ok);
                    ListViewEx.ListViewEx reg = Ui.Field<ListViewEx.ListViewEx>(f, "listViewReg");
                    Ui.Invoke(f, "listViewReg_SubItemClicked", new ListViewEx.SubItemEventArgs(reg.Items[0], 2));
                    Ui.Field<TextBox>(f, "tBoxNewValue").Text = "2";
                    Ui.Invoke(f, "listViewReg_SubItemClicked", new ListViewEx.SubItemEventArgs(reg.Items[5], 2));
                    Ui.Field<TextBox>(f, "tBoxNewValue").Text = "3c";
                    reg.Items[0].Checked = true;
                    reg.Items[5].Checked = true;
                    Ui.Invoke(f, "btnSend_Click");
                    regs = Card(0, 6);

                    Ui.Field<TabControl>(f, "tabControl1").SelectedTab = Ui.Field<TabPage>(f, "tabPage5");
                    ListViewEx.ListViewEx dots = Ui.Field<ListViewEx.ListViewEx>(f, "listViewPriraVia");
                    Ui.Invoke(f, "listViewPriraVia_SubItemClicked", new ListViewEx.SubItemEventArgs(dots.Items[3], 1));
                    // the value typed over, the box emptied on the way
                    Ui.Field<TextBox>(f, "tBoxDotNew").Text = "";
                    Ui.Field<TextBox>(f, "tBoxDotNew").Text = "777";
                    Ui.Invoke(f, "btnPriraVia_Click");
                    edited = Card(0x2000, 8);
                    // a file with a value more than the table holds
                    Ui.Invoke(f, "btnImport_Click");
                    rows = dots.Items.Count;
                    Ui.Invoke(f, "btnImport_Click");
                    Ui.Invoke(f, "btnPriraVia_Click");
                    Ui.Field<TextBox>(f, "tBoxSystemClock").Text = "";
                    Ui.Invoke(f, "btnOK_Click");
                });
                MethodInfo key = typeof(FrmVcsAdvancedSettingNew).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (Keys k in new[] { Keys.D, Keys.E, Keys.B, Keys.U, Keys.G })
                    key.Invoke(frm, new object[] { k });

                Assert.Equal(new byte[] { 0x07, 2, 0x31, 0x3c, 0, 0 }, regs);
                Assert.Equal(new ushort[] { 0, 1, 2, 777 }, Words(edited));
                Assert.Equal(new ushort[] { 5, 4, 3, 2, 1, 65535 }, Words(Card(0x2000, 12)));
                Assert.Equal(Data(frm).m_TotalDot, rows);
                Assert.Equal(2, Data(frm).m_nRgbOrder);
                Assert.Equal(clock, Data(frm).m_nSystemClock);
                Assert.Equal(0x3c, Data(frm).m_nDclkDivNum);
                Assert.Equal(2, Ui.Field<ComboBox>(frm, "cboxRgbOrder").SelectedIndex);
            }
            File.Delete(file);
            File.Delete(longer);
        }
    
        /// <summary>
        /// OK on the debug window's table keeps the table shown there, a default one edited
        /// included; OK on the registers gives a reversed group count back as it was.
        /// </summary>
        [Fact]
        public void DebugOkKeepsTheTableShownAndAReversedGroupCount()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                // as the wizard leaves it with its reverse box ticked
                Data(frm).m_nIsReverse = true;
                Data(frm).m_nDataGroup = 4;
                MethodInfo key = typeof(FrmVcsAdvancedSettingNew).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                Action debug = () =>
                {
                    foreach (Keys k in new[] { Keys.D, Keys.E, Keys.B, Keys.U, Keys.G })
                        key.Invoke(frm, new object[] { k });
                };
                Ui.Answer(f =>
                {
                    Ui.Invoke(f, "btnCalPriraVia_Click");
                    ListViewEx.ListViewEx dots = Ui.Field<ListViewEx.ListViewEx>(f, "listViewPriraVia");
                    Ui.Invoke(f, "listViewPriraVia_SubItemClicked", new ListViewEx.SubItemEventArgs(dots.Items[3], 1));
                    Ui.Field<TextBox>(f, "tBoxDotNew").Text = "777";
                    Ui.Invoke(f, "btnPriraViaOK_Click");
                });
                debug();
                Assert.Equal(777, Words(Data(frm).m_byPriraViaData)[3]);

                Ui.Answer(f => Ui.Invoke(f, "btnOK_Click"));
                debug();
                Assert.Equal(4, Data(frm).m_nDataGroup);
            }
        }

        /// <summary>
        /// The whole-screen step: the dots of each group in the order picked (a gap kept in its
        /// place, a shorter group padded), the groups' dots interleaved, addressed row by row.
        /// </summary>
        [Fact]
        public void TheWholeScreenStepInterleavesTheGroupsDots()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                Ui.Answer(f =>
                {
                    ucVcsAptitudeParNew par = Ui.Field<ucVcsAptitudeParNew>(f, "m_ucAptitude1");
                    foreach (var v in new[] { Tuple.Create("numLoadX", 8), Tuple.Create("numLoadY", 8), Tuple.Create("numDotX", 2), Tuple.Create("numDotY", 4), Tuple.Create("numDataGroup", 2) })
                        Ui.Field<NumericUpDown>(par, v.Item1).Value = v.Item2;
                    Ui.Invoke(f, "btnNext_Click");
                    ucVcsAptitudeScanGlobal global = Ui.Field<ucVcsAptitudeScanGlobal>(f, "m_ucAptitude2_1");
                    DataGridView grid = Ui.Field<DataGridView>(global, "dataGridView1");
                    Wait(() => grid.RowCount == 8);
                    grid.CurrentCell = grid[3, 1];
                    grid.CurrentCell = grid[4, 1];
                    Ui.Invoke(global, "btnBlank_Click");
                    Ui.Field<ComboBox>(global, "cBoxGroup").SelectedIndex = 1;
                    Ui.Invoke(global, "cBoxGroup_SelectionChangeCommitted");
                    grid.CurrentCell = grid[0, 2];
                    Ui.Invoke(f, "btnNext_Click");
                    Ui.Invoke(f, "btnNext_Click");
                }, Cards(false, 0, 0, 0));
                Ui.Invoke(frm, "btnAptitude_Click");

                // group 1: (3,1) (4,1) a gap; group 2: (0,2)
                Assert.Equal(new ushort[] { 11, 16, 12, 65535, 65535, 65535, 65535 }, Words(Card(0x2000, 14)));
                Assert.Equal(0, Data(frm).m_nPriraViaType);
            }
        }

        /// <summary>
        /// What the chip chosen opens: the gray bits of MY9221 (8..16, the refresh following them)
        /// and MBI6023 (10, 16), the current gain up to 255 on MBI6033 and up to 15 on others,
        /// the drive mode only on the chips that have one; a frame rate too short for the load
        /// shows the warning; a 90 degree rotation swaps the load's width and height.
        /// </summary>
        [Fact]
        public void TheChipFrameAndRotationSetWhatTheSettingsOffer()
        {
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                CVcsAdvancedData data = Data(frm);
                ComboBox gray = Ui.Field<ComboBox>(frm, "cbxGraybit");
                Pick(frm, "MY9221");
                Assert.True(gray.Visible);
                Assert.Equal(new[] { "8", "12", "14", "16" }, gray.Items.Cast<string>());
                gray.SelectedItem = "12";
                Assert.Equal(12, data.m_nGrayBit);
                Assert.Equal("16000Hz", Ui.Field<Label>(frm, "lblRefreshRate").Text);
                Pick(frm, "MBI6203");
                Assert.Equal(33, data.m_nChipType);
                Assert.Equal(new[] { "10", "16" }, gray.Items.Cast<string>());
                Assert.False(Ui.Field<Button>(frm, "btnCurrentGain").Enabled);

                decimal max = 0;
                Pick(frm, "MBI6033");
                Ui.Answer(f => { max = Ui.Field<NumericUpDown[]>(f, "m_num")[0].Maximum; f.DialogResult = DialogResult.Cancel; });
                Ui.Invoke(frm, "btnCurrentGain_Click");
                Assert.Equal(255, max);
                Assert.False(gray.Visible);
                Assert.False(Ui.Field<ComboBox>(frm, "cboxShowMode").Enabled);
                Pick(frm, "UCS2909");
                Assert.True(Ui.Field<ComboBox>(frm, "cboxShowMode").Enabled);
                Choose(frm, "cboxShowMode", 1);
                Assert.Equal(1, data.m_nDrivingMode);

                // 64 x 16 dots at 24 clocks of 125 each fit 30 frames of 100 MHz, not 60
                data.m_nLoadX = 64;
                Choose(frm, "cboxFrame", 0);
                Assert.True(Ui.Field<Label>(frm, "lblErrorTip").Visible);
                Choose(frm, "cboxFrame", 2);
                Assert.Equal(30, data.m_nFrameNum);
                Assert.False(Ui.Field<Label>(frm, "lblErrorTip").Visible);

                Choose(frm, "cBoxRotation", 5);
                Assert.Equal(new[] { 16, 64 }, new[] { data.m_nLoadX, data.m_nLoadY });
                Choose(frm, "cBoxRotation", 3);
                Assert.Equal(new[] { 16, 64 }, new[] { data.m_nLoadX, data.m_nLoadY });
                Choose(frm, "cBoxRotation", 4);
                Assert.Equal(new[] { 64, 16 }, new[] { data.m_nLoadX, data.m_nLoadY });
            }
        }

        /// <summary>
        /// Refused input changes nothing: a file that is no .ycfg is not loaded, a cell larger
        /// than the load and a wizard step without dots stop the wizard, a cancelled wizard sends
        /// nothing, D E B U G broken by another key opens no debug window, and a send to a port
        /// with no device behind it reports the failure.
        /// </summary>
        [Fact]
        public void RefusedInputChangesNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "vcs-" + Guid.NewGuid().ToString("N") + ".ycfg");
            File.WriteAllText(file, "1,2,3");
            using (FrmVcsAdvancedSettingNew frm = Open())
            {
                CVcsAdvancedData data = Data(frm);
                Pick(frm, "UCS2903");
                Ui.Answer(Ui.Pick(file), Ui.Ok);
                Ui.Invoke(frm, "btnImport_Click");
                Assert.Equal(3, data.m_nChipType);
                Assert.Equal("无", Ui.Field<LinkLabel>(frm, "linkLblFileName").Text);

                Galdefen.WriteScanMemorryEx(0, Galdefen.CommadType.CommadNone, 0, 0, 3, 0, 0x2000, 0, Enumerable.Repeat((byte)0x5A, 64).ToArray(), 64, IntPtr.Zero);
                List<int> steps = new List<int>();
                Ui.Answer(f =>
                {
                    Ui.Answer(Ui.Ok, Ui.Ok);
                    Ui.Field<NumericUpDown>(Ui.Field<ucVcsAptitudeParNew>(f, "m_ucAptitude1"), "numDotX").Value = 40;
                    Ui.Invoke(f, "btnNext_Click");
                    steps.Add(Ui.Field<int>(f, "<m_nUCindex>k__BackingField"));
                    Ui.Field<NumericUpDown>(Ui.Field<ucVcsAptitudeParNew>(f, "m_ucAptitude1"), "numDotX").Value = 4;
                    Ui.Field<ComboBox>(Ui.Field<ucVcsAptitudeParNew>(f, "m_ucAptitude1"), "cBoxPriraViaMode").SelectedIndex = 1;
                    Ui.Invoke(f, "btnNext_Click");
                    Ui.Invoke(f, "btnNext_Click");
                    steps.Add(Ui.Field<int>(f, "<m_nUCindex>k__BackingField"));
                    Ui.Invoke(f, "btnCancel_Click");
                });
                Ui.Invoke(frm, "btnAptitude_Click");
                Assert.Equal(new[] { 0, 1 }, steps);
                Assert.Equal(new[] { 32, 16, 16, 0 }, new[] { data.m_nLoadX, data.m_nDotX, data.m_nDotY, data.m_nPriraViaType });
                Assert.Equal(Enumerable.Repeat((byte)0x5A, 64), Card(0x2000, 64));

                bool opened = false;
                Ui.Answer(f => { opened = true; f.DialogResult = DialogResult.Cancel; });
                MethodInfo key = typeof(FrmVcsAdvancedSettingNew).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (Keys k in new[] { Keys.D, Keys.E, Keys.X, Keys.B, Keys.U, Keys.G })
                    key.Invoke(frm, new object[] { k });
                Application.DoEvents();
                Assert.False(opened);

                CSPAbstract.SetProperty("COM9", 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                Ui.Answer(3, Cards(true, 0, 0, 0));
                Ui.Invoke(frm, "btnSendScan_Click");
            }
            File.Delete(file);
            Application.DoEvents();
            Assert.Equal(new[] { "操作失败！" }, m_progress);
        }
    }
}
