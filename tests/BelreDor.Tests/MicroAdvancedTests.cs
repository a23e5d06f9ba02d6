using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;
using Timer = System.Windows.Forms.Timer;

namespace BelreDor.Tests
{
    /// <summary>
    /// The micro advanced settings (job 33): FrmAdvancedSet as the micro editor opens it from its
    /// menu, with the cards' memory in the GaldefenControl stand-in and the serial frames in the
    /// device stand-in's log. Forms need a display (xvfb-run).
    /// </summary>
    public class MicroAdvancedTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        static readonly string Config = Path.Combine(Application.StartupPath, "SetData", "config.ycfg");
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "advanced-" + Guid.NewGuid().ToString("N"));
        FrmContainerM m_editor;
        bool m_project;

        public MicroAdvancedTests(DeviceStubFixture device)
        {
            m_device = device;
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, Parity.None, 8, StopBits.One);
            Directory.CreateDirectory(m_dir);
            File.Delete(Config);
        }

        public void Dispose()
        {
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// A new C5M project of 2x1 cabinets in the micro editor, whose menu opens FrmAdvancedSet;
        /// body runs on the shown form, which then closes; steps answer the dialogs body opens.
        /// </summary>
        void Advanced(Action<FrmAdvancedSet> body, params Action<Form>[] steps)
        {
            if (!m_project)
                Ui.NewProject(2, 2, 1);
            m_project = true;
            using (m_editor = new FrmContainerM())
            {
                m_editor.Show();
                Application.DoEvents();
                Exception error = null;
                Ui.Answer(90, f =>
                {
                    try { Run(f, () => body((FrmAdvancedSet)f), steps); }
                    catch (Exception e) { error = e; }
                    f.Close();
                });
                Ui.Invoke(m_editor, "tsmiAdvancedSetting_Click");
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Runs body on a shown dialog (within a tick of the timer that answered it, which does not
        /// tick again meanwhile), the steps answering the dialogs body opens, as Ui.Answer does.
        /// </summary>
        static void Run(Form owner, Action body, params Action<Form>[] steps)
        {
            Queue<Action<Form>> left;
            List<Exception> errors = new List<Exception>();
            using (Inner(owner, steps, errors, out left))
                body();
            if (errors.Count > 0)
                ExceptionDispatchInfo.Capture(errors[0]).Throw();
            Assert.Empty(left);
        }

        /// <summary>The button of a form (or its controls) with the given text.</summary>
        static Button Button(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Button && c.Text == text)
                    return (Button)c;
                Button b = Button(c, text);
                if (b != null)
                    return b;
            }
            return null;
        }

        /// <summary>
        /// Ui.Answer for the dialogs a handler of a shown dialog opens (the steps of Ui.Answer are
        /// taken in one of its ticks, where it does not tick again): the owner is never answered.
        /// </summary>
        static Timer Inner(Form owner, Action<Form>[] steps, List<Exception> errors, out Queue<Action<Form>> left)
        {
            Queue<Action<Form>> queue = left = new Queue<Action<Form>>(steps);
            HashSet<Form> answered = new HashSet<Form> { owner };
            Form shown = null;
            DateTime deadline = DateTime.Now.AddSeconds(60);
            Timer timer = new Timer() { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible
                    && !(f is FrmWorkProgress) && !answered.Contains(f));
                if (DateTime.Now > deadline && dialog != null)
                    dialog.DialogResult = DialogResult.Cancel;
                if (dialog == null || dialog != shown)
                {
                    shown = dialog;
                    return;
                }
                answered.Add(dialog);
                if (queue.Count == 0) dialog.DialogResult = DialogResult.Cancel;
                else
                {
                    // A failed step ends its dialog, so the test reports it instead of waiting.
                    try { queue.Dequeue()(dialog); }
                    catch (Exception error) { errors.Add(error); dialog.DialogResult = DialogResult.Cancel; }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Picks a combo item as the user does: the index, then its commit handler.</summary>
        static void Pick(FrmAdvancedSet adv, string combo, int index, string handler)
        {
            Ui.Field<ComboBox>(adv, combo).SelectedIndex = index;
            Ui.Invoke(adv, handler);
        }

        /// <summary>FrmSelectMicro answered: every micro card, or one card on a distributor port.</summary>
        static Action<Form> Micro(int card = -1)
        {
            return f =>
            {
                if (card < 0)
                    Ui.Field<RadioButton>(f, "rbtnAll").Checked = true;
                else
                {
                    Ui.Field<RadioButton>(f, "rbtnSelect").Checked = true;
                    Ui.Type(Ui.Field<NumericUpDown>(f, "numStart"), card);
                    // a read back takes the first card only: its last one cannot be typed
                    NumericUpDown end = Ui.Field<NumericUpDown>(f, "numEnd");
                    if (end.Enabled)
                        Ui.Type(end, card);
                }
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>Scan-card memory as the stand-in holds it.</summary>
        static byte[] Card(uint addr, int length)
        {
            byte[] data = new byte[length];
            Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1);
            Assert.Equal(1, Galdefen.ReadScanMemorryWithDisEX(0, 0, 0, 2, 0, addr, 1, data, length, IntPtr.Zero));
            return data;
        }

        /// <summary>A mouse click on a grid cell, as the grid takes it.</summary>
        static void Click(DataGridView grid, int column, int row)
        {
            System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>Lets the message loop run until the condition holds (a few seconds at most).</summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(30);
            }
            Assert.True(done());
        }

        /// <summary>Keys typed on a form, as its ProcessDialogKey gets them.</summary>
        static void Type(Form f, params Keys[] keys)
        {
            foreach (Keys key in keys)
                f.GetType().GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { key });
        }

        /// <summary>A table row of the debug window edited in place: its cell clicked, text typed, Enter.</summary>
        static void Edit(Form f, string list, string editor, int row, int column, string text)
        {
            ListView view = Ui.Field<ListView>(f, list);
            System.Reflection.MethodInfo clicked = f.GetType().GetMethod(list + "_SubItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            clicked.Invoke(f, new object[] { view, Activator.CreateInstance(clicked.GetParameters()[1].ParameterType, view.Items[row], column) });
            Ui.Field<TextBox>(f, editor).Text = text;
            view.GetType().GetMethod("EndEditing").Invoke(view, new object[] { true });
            Assert.Equal(text, view.Items[row].SubItems[column].Text);
        }

        /// <summary>
        /// The smart-setting wizard on the given settings, walked by walk while it shows (steps
        /// answer the dialogs it opens); returns how it closed.
        /// </summary>
        static DialogResult Wizard(CMicroAdvancedData data, Action<Aptitude.FrmAptitudeBase> walk, params Action<Form>[] steps)
        {
            using (Aptitude.FrmAptitudeBase wizard = new Aptitude.FrmAptitudeBase(data))
            {
                Exception error = null;
                Ui.Answer(60, f =>
                {
                    try { Run(f, () => walk((Aptitude.FrmAptitudeBase)f), steps); }
                    catch (Exception e) { error = e; f.DialogResult = DialogResult.Abort; }
                });
                DialogResult result = wizard.ShowDialog();
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
                return result;
            }
        }

        /// <summary>The wizard page shown, by its type.</summary>
        static Control Page(Form wizard)
        {
            return Ui.Field<Panel>(wizard, "plChild").Controls[0];
        }

        /// <summary>A combo of a wizard page set as the user does, with its commit handler when it has one.</summary>
        static void Choose(Control page, string combo, int index, string handler = null)
        {
            Ui.Field<ComboBox>(page, combo).SelectedIndex = index;
            if (handler != null)
                Ui.Invoke(page, handler);
        }

        [Fact]
        public void ConfigFileIsImportedSavedAndKeptAsTheDefault()
        {
            CMicroAdvancedData made = new CMicroAdvancedData();
            made.m_nClock = 4;
            made.m_nDutyRate = 2;
            made.m_nGrayLevel = 16384;
            made.m_nRgbOrder = 3;
            made.m_nLoadX = 128;
            made.m_nLoadY = 16;
            string input = Path.Combine(m_dir, "in.ycfg"), output = Path.Combine(m_dir, "out.ycfg");
            made.SaveFile(input);

            Advanced(adv =>
            {
                Ui.Invoke(adv, "btnImport_Click");
                Assert.Equal("in.ycfg", Ui.Field<LinkLabel>(adv, "linkLblFileName").Text);
                Assert.Equal("20.83M", Ui.Field<ComboBox>(adv, "cBoxClock").Text);
                Assert.Equal("2/6", Ui.Field<ComboBox>(adv, "cBoxDuty").Text);
                Assert.Equal("16384", Ui.Field<ComboBox>(adv, "cBoxGrayLevel").Text);
                Assert.Equal(128, (int)Ui.Field<NumericUpDown>(adv, "numLoadX").Value);
                Pick(adv, "cBoxRGB", 5, "cBoxRGB_SelectionChangeCommitted");
                Ui.Invoke(adv, "btnSaveFile_Click");
            }, Ui.Pick(input), Ui.Pick(output));

            CMicroAdvancedData saved = new CMicroAdvancedData();
            Assert.Equal(CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS, saved.LoadFile(output));
            Assert.Equal(new[] { 5, 4, 2, 16384, 128, 16 }, new[] { saved.m_nRgbOrder, saved.m_nClock, saved.m_nDutyRate, saved.m_nGrayLevel, saved.m_nLoadX, saved.m_nLoadY });
            // Closing keeps the settings in SetData\config.ycfg, which the next opening shows.
            Assert.Equal(File.ReadAllText(output), File.ReadAllText(Config));
            Advanced(adv =>
            {
                Assert.Equal("config.ycfg", Ui.Field<LinkLabel>(adv, "linkLblFileName").Text);
                Assert.Equal("BGR", Ui.Field<ComboBox>(adv, "cBoxRGB").Text);
                Assert.StartsWith("通用芯片 ", Ui.Field<Label>(adv, "lblConfigInfo").Text);
            });
        }

        [Fact]
        public void CombosGainAndGammaReachTheCards()
        {
            Advanced(adv =>
            {
                Pick(adv, "cBoxClock", 6, "cBoxClock_SelectionChangeCommitted");
                Ui.Field<ComboBox>(adv, "cBoxDuty").SelectedIndex = 3;
                Pick(adv, "cBoxGrayLevel", 2, "cBoxGrayLevel_SelectionChangeCommitted");
                Pick(adv, "cBoxLowAsh", 1, "cBoxLowAsh_SelectionChangeCommitted");
                Pick(adv, "cBoxBlankLevel", 2, "cBoxBlankLevel_SelectionChangeCommitted");
                Pick(adv, "cBoxOECompensate", 2, "cBoxOECompensate_SelectionChangeCommitted");
                Pick(adv, "cBoxInlinePeriod", 2, "cBoxInlinePeriod_SelectionChangeCommitted");
                // A rotation by 90 degrees swaps the load per chip, 64 x 32, before X is set.
                Pick(adv, "cBoxRotation", 3, "cBoxRotation_SelectionChangeCommitted");
                Ui.Field<NumericUpDown>(adv, "numLoadX").Value = 48;
                Ui.Invoke(adv, "numLoadX_ValueChanged");
                Assert.Equal("1906Hz", Ui.Field<Label>(adv, "lblFramesRate").Text);
                Ui.Invoke(adv, "btnGain_Click");
                Ui.Invoke(adv, "btnGamma_Click");
                Ui.Invoke(adv, "btnSendScan_Click");
            }, f =>
            {
                NumericUpDown[] gain = Ui.Field<NumericUpDown[]>(f, "m_num");
                gain[0].Value = 100; gain[1].Value = 90; gain[2].Value = 80;
                ((Button)f.AcceptButton).PerformClick();
            }, f =>
            {
                Ui.Field<NumericUpDown>(f, "numGamma").Value = 2.6M;
                Ui.Field<NumericUpDown>(f, "numEnd").Value = 4000;
                Run(f, () => Button(f, "固化").PerformClick(), Ui.Ok);
                f.Close();
            }, Micro());

            byte[] reg = Card(0x00000000, 256);
            // clock divider 8 and half of it, gray pulses 2^(14 - 1), line period 7, OE
            // compensation 2, load 48 x 64, gains shifted by 7 (100 -> 0x3200)
            Assert.Equal(new byte[] { 8, 4, 0x20, 0x00, 7, 2, 48, 64, 0x32, 0x00, 0x2D, 0x00, 0x28, 0x00 },
                new[] { reg[0x30], reg[0x31], reg[0x2C], reg[0x2D], reg[0x3F], reg[0x48], reg[0x44], reg[0x45], reg[0x4D], reg[0x4E], reg[0x4F], reg[0x50], reg[0x51], reg[0x52] });
            // gamma 2.6 up to 4000, saved on the cards and sent with the settings
            byte[] gamma = Card(0x808C1000, 0x200);
            Assert.Equal(gamma, Card(0x00001000, 0x200));
            Assert.Equal(4000, gamma[510] + gamma[511] * 256);
            Assert.Equal((int)Math.Round(Math.Pow(128 / 255.0, 2.6) * 4000), gamma[256] + gamma[257] * 256);
        }

        [Fact]
        public void SettingsSavedOnAMicroCardAreReadBack()
        {
            byte[] gray = null;
            string[] log = Ui.GaldefenLog(() => Advanced(adv =>
            {
                Pick(adv, "cBoxClock", 6, "cBoxClock_SelectionChangeCommitted");
                Ui.Field<ComboBox>(adv, "cBoxDuty").SelectedIndex = 1;
                Pick(adv, "cBoxGrayLevel", 2, "cBoxGrayLevel_SelectionChangeCommitted");
                Pick(adv, "cBoxLowAsh", 2, "cBoxLowAsh_SelectionChangeCommitted");
                Pick(adv, "cBoxRotation", 1, "cBoxRotation_SelectionChangeCommitted");
                Pick(adv, "cBoxNoSign", 1, "cBoxNoSign_SelectionChangeCommitted");
                Pick(adv, "cBoxRGB", 4, "cBoxRGB_SelectionChangeCommitted");
                Ui.Invoke(adv, "btnSaveScan_Click");
                gray = (byte[])Ui.Field<CMicroAdvancedData>(adv, "m_cScanAdvancedData").m_byGrayTable.Clone();
                // Settings changed on screen only, then the card's are read back.
                Pick(adv, "cBoxClock", 2, "cBoxClock_SelectionChangeCommitted");
                Pick(adv, "cBoxGrayLevel", 0, "cBoxGrayLevel_SelectionChangeCommitted");
                Pick(adv, "cBoxRGB", 0, "cBoxRGB_SelectionChangeCommitted");
                Ui.Invoke(adv, "btnBackRead_Click");
                Assert.Equal("config.ycfg", Ui.Field<LinkLabel>(adv, "linkLblFileName").Text);
                Assert.Equal(new[] { "15.63M", "2/8", "16384", "2级", "水平镜像", "保持最后画面", "BRG" },
                    new[] { "cBoxClock", "cBoxDuty", "cBoxGrayLevel", "cBoxLowAsh", "cBoxRotation", "cBoxNoSign", "cBoxRGB" }.Select(c => Ui.Field<ComboBox>(adv, c).Text));
            }, Micro(1), Micro(1)));

            // the card typed, 1, saved and read back
            Assert.Contains(log, l => l.StartsWith("WirteScanMemorryWithDisEX 808C0000 ") && l.EndsWith(" card 1"));
            Assert.Contains(log, l => l.StartsWith("ReadScanMemorryWithDisEX 808C0000 ") && l.EndsWith(" card 1"));
            CMicroAdvancedData read = new CMicroAdvancedData();
            Assert.Equal(CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS, read.LoadFile(Config));
            Assert.Equal(gray, read.m_byGrayTable);
        }

        /// <summary>12-bit value i of a brightness record list (nine bytes per pixel, B1 first).</summary>
        static int Brightness(byte[] data, int pixel)
        {
            return (data[pixel * 9] << 4) | (data[pixel * 9 + 1] >> 4);
        }

        [Fact]
        public void CorrectionDataIsLoadedEditedSentAndSaved()
        {
            // .txt rows: row, column (1-based), then the 3x3 colour matrix; the left cabinet at
            // half brightness, the right one at a quarter.
            string file = Path.Combine(m_dir, "screen.txt");
            File.WriteAllLines(file, Enumerable.Range(0, 32 * 64).Select(i => string.Format("{0},{1},{2},0,0,0,1,0,0,0,1",
                i / 64 + 1, i % 64 + 1, i % 64 < 32 ? "0.5" : "0.25")));
            byte[] adjustEn = null;
            List<CBoxAdjustData> boxes = null;
            Advanced(adv =>
            {
                Ui.Field<TabControl>(adv, "tabTools").SelectedIndex = 1;
                CheckBox on = Ui.Field<CheckBox>(adv, "checkAdjust");
                on.Checked = true;
                Ui.Invoke(adv, "checkAdjust_MouseUp_1", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                adjustEn = Card(0, 2);
                Ui.Invoke(adv, "btnLoadAdjust_Click");
                Assert.Equal("screen.txt", Ui.Field<LinkLabel>(adv, "lblAdjustName").Text);
                Assert.Equal("X:64,Y:32", Ui.Field<Label>(adv, "lblAdjustInfo").Text);
                DataGridView grid = Ui.Field<DataGridView>(adv, "DataGridAdjust");
                Assert.Equal(new object[] { 2047, 2047 }, new[] { grid[0, 0].Value, grid[31, 31].Value });
                grid.CurrentCell = grid[1, 0];
                grid[1, 0].Value = 3000;
                grid.ClearSelection();
                grid[2, 0].Selected = true;
                grid[3, 0].Selected = true;
                ToolStripMenuItem area = Ui.Field<ToolStripMenuItem>(adv, "tsmiArea");
                adv.GetType().GetMethod("tsmiAllRow_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(adv, new object[] { area, EventArgs.Empty });
                Assert.Equal(1000, grid[3, 0].Value);
                Ui.Invoke(adv, "btnSendAdjust_Click");
                Ui.Invoke(adv, "btnSaveAdjust_Click");
                Assert.False(Ui.Field<ComboBox>(adv, "cbxerror").Visible);
                boxes = Ui.Field<List<CBoxAdjustData>>(adv, "m_listBoxAdjustData");
            }, f => Ui.Invoke(f, "btnEnsure_Click"), Ui.Pick(file), f =>
            {
                Ui.Field<NumericUpDown>(f, "numValue").Value = 1000;
                ((Button)f.AcceptButton).PerformClick();
            }, Micro(0), Micro());

            // correction switched on at once, 8-bit precision
            Assert.Equal(new byte[] { 0x49, 0x03 }, adjustEn);
            // The edited left cabinet went to the RAM of micro card 0; both cabinets were saved,
            // the right one last.
            byte[] sent = Card(0x00020000, 9 * 1024);
            Assert.Equal(new[] { 2047, 3000, 1000, 1000, 2047 }, Enumerable.Range(0, 5).Select(i => Brightness(sent, i)));
            Assert.Equal(boxes[0].GetDataForSend(new CMicroAdvancedData(), 8), sent);
            byte[] saved = Card(0x808D0000, 9 * 1024);
            Assert.Equal(1023, Brightness(saved, 0));
            Assert.Equal(boxes[1].GetDataForSend(new CMicroAdvancedData(), 8), saved);
            Assert.Equal(0x03, Card(0x808C0000, 256)[0x49] & 0x03);
        }

        [Fact]
        public void SmartSettingWizardOrdersTheDotsAndSetsTheDistributorMode()
        {
            int frames = m_device.Frames().Length;
            System.Drawing.Color[] lit = null;
            CMicroAdvancedData data = null;
            Advanced(adv =>
            {
                Ui.Invoke(adv, "btnAptitude_Click");
                data = Ui.Field<CMicroAdvancedData>(adv, "m_cScanAdvancedData");
            }, f =>
            {
                Aptitude.FrmAptitudeBase wizard = (Aptitude.FrmAptitudeBase)f;
                // Module: one 4 x 2 unit per group, one group, static, dots given one by one.
                Aptitude.UCAptitudePar par = Ui.Field<Aptitude.UCAptitudePar>(wizard, "m_ucAptitude1");
                Ui.Field<NumericUpDown>(par, "numDotX").Value = 4;
                Ui.Field<NumericUpDown>(par, "numDotY").Value = 2;
                Ui.Field<ComboBox>(par, "cBoxPriraViaMode").SelectedIndex = 1;
                Ui.Invoke(wizard, "btnNext_Click");
                Assert.Equal("下一步", Ui.Field<Button>(wizard, "btnNext").Text);
                // OE polarity: the two states as the screen shows them.
                Ui.Invoke(wizard, "btnNext_Click");
                DataGridView dots = Ui.Field<DataGridView>(Ui.Field<Aptitude.UCAptitudeScanSingle>(wizard, "m_ucAptitude3"), "dataGridView1");
                Until(() => dots.RowCount == 2 && dots.ColumnCount == 4);
                // The dots lit in turn by the helper window, clicked where the screen shows them:
                // a snake through the unit.
                foreach (System.Drawing.Point p in new[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(1, 0), new System.Drawing.Point(2, 0), new System.Drawing.Point(3, 0),
                    new System.Drawing.Point(3, 1), new System.Drawing.Point(2, 1), new System.Drawing.Point(1, 1), new System.Drawing.Point(0, 1) })
                    Click(dots, p.X, p.Y);
                Assert.Equal("8", dots[0, 1].Value.ToString());
                Ui.Invoke(wizard, "btnNext_Click");
                Click(Ui.Field<DataGridView>(Ui.Field<Aptitude.UCAptitudeGroup>(wizard, "m_ucAptitude4"), "dataGridView1"), 0, 0);
                // The helper window at the screen's top left lit every dot given.
                using (System.Drawing.Bitmap screen = new System.Drawing.Bitmap(4, 2))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(screen))
                        g.CopyFromScreen(0, 0, 0, 0, screen.Size);
                    lit = Enumerable.Range(0, 8).Select(i => screen.GetPixel(i % 4, i / 4)).ToArray();
                }
                Ui.Invoke(wizard, "btnNext_Click");
                Assert.Equal("完成", Ui.Field<Button>(wizard, "btnNext").Text);
                Ui.Invoke(wizard, "btnNext_Click");
            }, Micro());

            Assert.All(lit, c => Assert.Equal(System.Drawing.Color.White.ToArgb(), c.ToArgb()));
            // The dots' addresses in the 64-wide load, in the order given, the rest empty.
            ushort[] order = { 0, 1, 2, 3, 67, 66, 65, 64, 0xFFFF };
            byte[] sent = Card(0x00002000, 18);
            Assert.Equal(order, Enumerable.Range(0, 9).Select(i => (ushort)(sent[i * 2] + sent[i * 2 + 1] * 256)));
            Assert.Equal(sent, data.m_byPriraViaData.Take(18));
            Assert.Equal(new[] { 4, 2, 1 }, new[] { data.m_nDotX, data.m_nDotY, data.m_nPriraViaType });
            // The wizard put the distributors in the 256-wide mode for its test pattern.
            Assert.Equal(3, Ui.Field<BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data>(m_editor, "SPdata").DswtPhyAddr);
            Assert.True(m_device.Frames().Length > frames);
        }

        [Fact]
        public void DebugTablesAreLoadedEditedAndSent()
        {
            CMicroAdvancedData made = new CMicroAdvancedData();
            made.m_byGamaTable[20] = 0xE1; made.m_byGamaTable[21] = 0x10;
            string gamma = Path.Combine(m_dir, "gamma.ycfg"), gray = Path.Combine(m_dir, "gray.coe"), dots = Path.Combine(m_dir, "dots.txt");
            string longer = Path.Combine(m_dir, "longer.txt");
            made.SaveFile(gamma);
            File.WriteAllText(gray, "memory_initialization_radix=10;\nmemory_initialization_vector=3,2,1;\n");
            File.WriteAllText(dots, "5,6\r\n7,");
            int rgb = -1;
            int[] clocks = null;
            byte[] kept = null;
            int rows = 0;
            int[] systemClock = null;
            Advanced(adv =>
            {
                CMicroAdvancedData data = Ui.Field<CMicroAdvancedData>(adv, "m_cScanAdvancedData");
                File.WriteAllText(longer, string.Join(",", Enumerable.Range(0, data.m_TotalDot + 1)));
                systemClock = new[] { data.m_nSystemClock, 0 };
                ComboBox clock = Ui.Field<ComboBox>(adv, "cBoxClock");
                int before = clock.Items.Count;
                Type(adv, Keys.D, Keys.E, Keys.B, Keys.U, Keys.G);
                rgb = Ui.Field<ComboBox>(adv, "cBoxRGB").SelectedIndex;
                clocks = new[] { before, clock.Items.Count };
                kept = Ui.Field<CMicroAdvancedData>(adv, "m_cScanAdvancedData").m_byPriraViaData;
                systemClock[1] = data.m_nSystemClock;
            }, f => Run(f, () =>
            {
                // The same keys show the gamma, gray, PWM, dot and pin tables beside the registers.
                Type(f, Keys.D, Keys.E, Keys.B, Keys.U, Keys.G);
                Assert.Equal(6, Ui.Field<TabControl>(f, "tabControl1").TabCount);
                Ui.Invoke(f, "btnLoadGamma_Click");
                Assert.Equal("4321", Ui.Field<ListView>(f, "listViewGamma").Items[10].SubItems[1].Text);
                Ui.Invoke(f, "btnLoadGray_Click");
                // a file with a value more than the table holds
                Ui.Invoke(f, "btnImport_Click");
                rows = Ui.Field<ListView>(f, "listViewPriraVia").Items.Count;
                Ui.Invoke(f, "btnImport_Click");
                Assert.Equal(new[] { "5", "6", "7", "65535" }, Enumerable.Range(0, 4).Select(i => Ui.Field<ListView>(f, "listViewPriraVia").Items[i].SubItems[1].Text));
                // RGBSEL (register 07) to 03, sent with the rows ticked
                Edit(f, "listViewReg", "tBoxNewValue", 0, 2, "03");
                Ui.Field<ListView>(f, "listViewReg").Items[0].Checked = true;
                Ui.Invoke(f, "btnSend_Click");
                // each value typed over, the box emptied on the way
                Edit(f, "listViewGamma", "tBoxNewGamma", 255, 1, "");
                Edit(f, "listViewGamma", "tBoxNewGamma", 255, 1, "1234");
                Ui.Invoke(f, "btnSendGamma_Click");
                Edit(f, "listViewGrayBit", "tBoxGray", 3, 1, "");
                Edit(f, "listViewGrayBit", "tBoxGray", 3, 1, "9");
                Ui.Invoke(f, "btnSendGray_Click");
                Ui.Invoke(f, "btnCalPWM_Click");
                Edit(f, "listViewPWM", "tBoxNewPwm", 1, 1, "");
                Edit(f, "listViewPWM", "tBoxNewPwm", 1, 1, "777");
                Ui.Invoke(f, "btnSendPwm_Click");
                Edit(f, "listViewPriraVia", "tBoxDotNew", 3, 1, "");
                Edit(f, "listViewPriraVia", "tBoxDotNew", 3, 1, "100");
                Ui.Invoke(f, "btnPriraVia_Click");
                Ui.Invoke(f, "btnPinDefault_Click");
                Edit(f, "listViewPin", "tBoxPinChange", 0, 1, "10");
                Ui.Invoke(f, "btnSendPin_Click");
                Ui.Invoke(f, "btnPriraViaOK_Click");
                Ui.Field<TextBox>(f, "tBoxSystemClock").Text = "";
                Ui.Invoke(f, "btnOK_Click");
            }, Ui.Pick(gamma), Ui.Pick(gray), Ui.Pick(longer), Ui.Pick(dots), Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok));

            Assert.Equal(new byte[] { 0x07, 0x03 }, Card(0, 2));
            byte[] table = Card(0x1000, 0x200);
            Assert.Equal(new[] { 4321, 1234 }, new[] { table[20] + table[21] * 256, table[510] + table[511] * 256 });
            // the gray table loaded, then row 3 edited
            Assert.Equal(new byte[] { 3, 2, 1, 9 }, Card(0x11000, 4));
            table = Card(0x11400, 4);
            Assert.Equal(777, table[2] + table[3] * 256);
            table = Card(0x2000, 8);
            Assert.Equal(new[] { 5, 6, 7, 100 }, Enumerable.Range(0, 4).Select(i => table[i * 2] + table[i * 2 + 1] * 256));
            // OK on the dot table keeps the imported table, edited, in the settings
            Assert.Equal(new[] { 5, 6, 7, 100 }, Enumerable.Range(0, 4).Select(i => kept[i * 2] + kept[i * 2 + 1] * 256));
            // pin row 0 set to binary 10, the next three at their default 01
            Assert.Equal(0x95, Card(0x11800, 1)[0]);
            Assert.Equal(kept.Length / 2, rows);
            // OK takes the registers into the settings on screen, and lists the clocks once; an
            // emptied clock box keeps the clock.
            Assert.Equal(3, rgb);
            Assert.Equal(clocks[0], clocks[1]);
            Assert.Equal(systemClock[0], systemClock[1]);
        }

        [Fact]
        public void WizardGlobalDotsFollowTheClicksBlanksAndClockOrder()
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            int[] order = null;
            Assert.Equal(DialogResult.OK, Wizard(data, w =>
            {
                Control par = Page(w);
                Choose(par, "cBoxPriraViaMode", 0);
                Choose(par, "cboxClockExtend", 1);
                Ui.Field<CheckBox>(par, "cboxOffLine").Checked = true;
                Ui.Invoke(w, "btnNext_Click");
                Ui.Invoke(w, "btnNext_Click");
                Assert.IsType<Aptitude.UCAptitudeScanGlobal>(Page(w));
                DataGridView grid = Ui.Field<DataGridView>(Page(w), "dataGridView1");
                Until(() => grid.RowCount == 32 && grid.ColumnCount == 64);
                Click(grid, 0, 0);
                Click(grid, 1, 0);
                Ui.Invoke(Page(w), "btnBlank_Click");
                Click(grid, 5, 3);
                Assert.Equal("1", Ui.Field<Label>(Page(w), "lblBlankCount").Text);
                Ui.Invoke(w, "btnNext_Click");
                // two clock steps: clicked in the order the helper window shows them
                Assert.IsType<Aptitude.UCAptitudeClock>(Page(w));
                DataGridView clock = Ui.Field<DataGridView>(Page(w), "dataGridView1");
                Assert.Equal(2, clock.RowCount);
                Click(clock, 0, 1);
                Click(clock, 0, 0);
                Ui.Invoke(w, "btnNext_Click");
                // the colours seen: green, red, blue
                Choose(Page(w), "cBoxShow1", 1);
                Choose(Page(w), "cBoxShow2", 0);
                Ui.Invoke(w, "btnNext_Click");
                order = w.GetPriraVia();
            }));
            Assert.Equal(new[] { 0, 1, 0xFFFF, 3 * 64 + 5, 0xFFFF }, order.Take(5));
            Assert.Equal(3, data.m_nRgbOrder);
            Assert.True(data.m_bClockExtendEn);
        }

        [Fact]
        public void WizardSpecialDotsPerGroupAndGroupOrder()
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            List<int> regroup = null;
            int[] order = null;
            object[] shown = null;
            string blank = null;
            Assert.Equal(DialogResult.OK, Wizard(data, w =>
            {
                Control par = Page(w);
                Choose(par, "cBoxDataGroupNum", 1, "cBoxDataGroupNum_SelectionChangeCommitted");
                Choose(par, "cBoxPriraViaMode", 2);
                Ui.Field<CheckBox>(par, "cboxOffLine").Checked = true;
                Ui.Invoke(w, "btnNext_Click");
                Ui.Invoke(w, "btnNext_Click");
                Control special = Page(w);
                DataGridView grid = Ui.Field<DataGridView>(special, "dataGridView1");
                Until(() => grid.RowCount == 32);
                Click(grid, 0, 0);
                Click(grid, 1, 0);
                Ui.Invoke(special, "btnBlank_Click");
                Choose(special, "cBoxGroupIndex", 1, "cBoxGroupIndex_SelectionChangeCommitted");
                Click(grid, 0, 1);
                Assert.Equal("2-1-1", grid[0, 1].Value);
                Ui.Invoke(special, "btnGroupIndex_Click");
                // group 2 shown still, now with the first group's dots and blank
                Click(grid, 2, 0);
                shown = new[] { grid[0, 0].Value, grid[1, 0].Value, grid[0, 1].Value, grid[2, 0].Value };
                blank = Ui.Field<Button>(special, "btnBlank").Text;
                Ui.Invoke(w, "btnNext_Click");
                Ui.Invoke(w, "btnNext_Click");
                order = w.GetPriraVia();
            }, f =>
            {
                // The groups swapped; a repeated number is refused first.
                Edit(f, "listViewGroup", "tBoxNewGamma", 1, 1, "1");
                Run(f, () => Ui.Invoke(f, "btnOK_Click"), Ui.Ok);
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Edit(f, "listViewGroup", "tBoxNewGamma", 0, 1, "2");
                Ui.Invoke(f, "btnOK_Click");
                regroup = ((Aptitude.FrmGroupIndex)f).m_listNewGroup;
            }));
            Assert.Equal(new[] { 2, 1 }, regroup);
            Assert.Equal(new object[] { "2-1-1", "2-1-2", "1-1-1", "2-1-4" }, shown);
            Assert.EndsWith("(1)", blank);
            // dots of the two groups interleaved, the first group's first, each in its new group
            Assert.Equal(new[] { 64, 0, 0, 1, 0, 0xFFFF, 0, 2 }, order.Take(8));
        }

        [Fact]
        public void WizardRefusesBadStepsGoesBackAndCancelRestoresTheDistributorMode()
        {
            CMicroAdvancedData data = null;
            int[] tested = null;
            Advanced(adv =>
            {
                data = Ui.Field<CMicroAdvancedData>(adv, "m_cScanAdvancedData");
                Ui.Invoke(adv, "btnAptitude_Click");
            }, f => Run(f, () =>
            {
                Form w = f;
                Control par = Page(w);
                // dots wider than the 64-dot load are refused
                Ui.Field<NumericUpDown>(par, "numDotX").Value = 100;
                Ui.Invoke(w, "btnNext_Click");
                Assert.Same(par, Page(w));
                Ui.Field<NumericUpDown>(par, "numDotX").Value = 2;
                Ui.Field<NumericUpDown>(par, "numDotY").Value = 1;
                Choose(par, "cBoxPriraViaMode", 1);
                Ui.Field<CheckBox>(par, "cboxOffLine").Checked = true;
                Ui.Invoke(w, "btnNext_Click");
                // both OE states seen alike are refused
                Choose(Page(w), "cBoxShowState2", 2);
                Ui.Invoke(w, "btnNext_Click");
                Assert.IsType<Aptitude.UCAptitudeOE>(Page(w));
                Choose(Page(w), "cBoxShowState2", 1);
                Ui.Invoke(w, "btnNext_Click");
                // no dot given is refused; back and forth keeps the steps
                Ui.Invoke(w, "btnNext_Click");
                Assert.IsType<Aptitude.UCAptitudeScanSingle>(Page(w));
                Ui.Invoke(w, "btnLast_Click");
                Assert.IsType<Aptitude.UCAptitudeOE>(Page(w));
                Assert.Equal("下一步", Ui.Field<Button>(w, "btnNext").Text);
                Ui.Invoke(w, "btnNext_Click");
                DataGridView dots = Ui.Field<DataGridView>(Page(w), "dataGridView1");
                Until(() => dots.RowCount == 1 && dots.ColumnCount == 2);
                Click(dots, 1, 0);
                Click(dots, 0, 0);
                Ui.Invoke(w, "btnNext_Click");
                Click(Ui.Field<DataGridView>(Page(w), "dataGridView1"), 0, 0);
                // Test works the dot order out from the steps so far.
                Ui.Invoke(w, "PriraViaTest");
                tested = ((Aptitude.FrmAptitudeBase)w).GetPriraVia();
                Ui.Invoke(w, "btnCancel_Click");
            }, Ui.Ok, Ui.Ok, Ui.Ok));

            Assert.Equal(new[] { 1, 0, 0xFFFF }, tested.Take(3));
            // Nothing of the cancelled wizard is kept; the distributors are back in the project's mode.
            Assert.Equal(new[] { 16, 16, 0 }, new[] { data.m_nDotX, data.m_nDotY, data.m_nPriraViaType });
            Assert.Equal(new C_MethodUI().Mode2Byte(CConstant.DisPortMode.Width, true),
                Ui.Field<BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data>(m_editor, "SPdata").DswtPhyAddr);
        }

        [Fact]
        public void ConfigFileThatIsNoneIsRefused()
        {
            string bad = Path.Combine(m_dir, "bad.ycfg");
            File.WriteAllText(bad, "not a configuration");
            Advanced(adv =>
            {
                Ui.Invoke(adv, "btnImport_Click");
                Assert.Equal("无", Ui.Field<LinkLabel>(adv, "linkLblFileName").Text);
                Assert.Equal("65536", Ui.Field<ComboBox>(adv, "cBoxGrayLevel").Text);
            }, Ui.Pick(bad), f =>
            {
                // String171 "文件加载失败！" under the caption String55
                Assert.Equal("提示", f.Text);
                Ui.Ok(f);
            });
        }
    }
}
