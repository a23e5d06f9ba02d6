/*
 * Drives the micro and colour editors' connection-mapping, distributor-mode and product dialogs by
 * calling their handlers by name. The tests then check editor fields, exported pictures and the
 * serial frames logged by the device fixture. An editor test first builds a project with
 * Ui.NewProject and shows the editor. It then queues one answer per expected dialog with
 * Ui.Answer, wrapped by Answered.Keep. Only after that does it invoke the handler that opens the
 * first dialog. Dispose disposes every kept dialog, runs Ui.Cleanup and puts back the UI culture,
 * so no dialog or culture change outlives its test.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.DAL.UI.UIClassData;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Jobs 19 and 20 in both editors: the connection-mapping wizard (FrmC5MMapping /
    /// FrmC5CMapping) and the product / distributor modes (FrmDistrobutorModel with
    /// FrmDistrobutorOrder in M, FrmProductModel with FrmColorSet in C), opened by the editors'
    /// handlers on the wizard's new project. Forms need a display (xvfb-run).
    /// </summary>
    public class MappingProductTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        /// <summary>
        /// A single left click at 5,5, handed to the mouse handlers that tests call by name.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        readonly DeviceStubFixture m_device;
        /// <summary>
        /// Taken when the test object is built, so Dispose can restore whatever culture a test left
        /// behind.
        /// </summary>
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        public MappingProductTests(DeviceStubFixture device)
        {
            m_device = device;
            // Set for every test before any editor exists, so the frames the dialogs send go out
            // on the fixture's port and show up in its log.
            CConstant.SPorNet = 0;
            SP.SerialPort.CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
        }

        public void Dispose()
        {
            // The answered dialogs are disposed here on the test thread, before Ui.Cleanup runs.
            Answered.Dispose();
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        static T[] Windows<T>(Form editor) where T : Control
        {
            // Only the children of the editor's plWindow panel count, and those of width 0 are
            // left out.
            return Ui.Field<Panel>(editor, "plWindow").Controls.OfType<T>().Where(w => w.Width > 0).ToArray();
        }

        /// <summary>The mapping dialog's inputs, then Calculate, Export picture and OK in turn, as a user clicks them.</summary>
        static Action<Form> Mapping(int cardsX, int cardsY, int size, Action<Form> more = null)
        {
            // The inputs are set at once, while the buttons are queued with BeginInvoke so they
            // run after the answering callback returns. The save dialog and the question box that
            // Export opens are then answered by the later steps in the same Keep list.
            return f =>
            {
                Ui.Field<NumericUpDown>(f, "numX").Value = cardsX;
                Ui.Field<NumericUpDown>(f, "numY").Value = cardsY;
                Ui.Field<NumericUpDown>(f, "numSizeX").Value = size;
                Ui.Field<NumericUpDown>(f, "numSizeY").Value = size;
                // Extra input, such as the distributor port count, applied after the sizes and
                // before Calculate.
                if (more != null)
                    more(f);
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "btnCalculte_Click");
                    Ui.Invoke(f, "btnGenPic_Click");
                    Ui.Invoke(f, "btnOK_Click");
                }));
            };
        }

        [Fact]
        public void Job19MicroMappingExportsThePictureAndRebuildsTheWindows()
        {
            Ui.NewProject(2);
            // A unique name, so runs cannot collide; the file is read and deleted after the editor
            // closes.
            string picture = Path.Combine(Path.GetTempPath(), "mapping-m-" + Guid.NewGuid().ToString("N") + ".jpg");
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // 8 x 6 cards of 32: calculate (its wait box closes itself), export, "open it?" no, OK
                Ui.Answer(60, Answered.Keep(Mapping(8, 6, 32), Ui.Pick(picture), f => f.DialogResult = DialogResult.No));
                // The answers must already be queued, because this menu handler opens the mapping
                // dialog.
                Ui.Invoke(editor, "tsmiConnectMap_Click");

                // one 256 x 32 distributor-port window per card row, on port 1
                Assert.Equal(6, Windows<WinPicture_ChildM>(editor).Length);
                // 8 cards of 32 give 256 across, and 6 cards of 32 give 192 down.
                Assert.Equal("256 * 192", Ui.Field<Label>(editor, "lblPort1Band").Text);
                // With no port count picked, 8 is expected; the split test picks 4 instead.
                Assert.Equal(8, Ui.Field<CParaLow_Data>(editor, "SPdata").m_nDisPortNum);
            }
            byte[] jpeg = File.ReadAllBytes(picture);
            File.Delete(picture);
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2).ToArray());
            // 2 × 256 = 512 wide; 2 × 192 = 384 high, and 484 − 384 leaves a 100-pixel strip.
            using (Bitmap image = new Bitmap(new MemoryStream(jpeg)))
                Assert.Equal(new Size(512, 484), image.Size);   // twice the screen, plus the note strip
        }

        [Fact]
        public void Job19ColourMappingExportsThePictureAndRebuildsTheWindows()
        {
            Ui.NewProject(0);
            string picture = Path.Combine(Path.GetTempPath(), "mapping-c-" + Guid.NewGuid().ToString("N") + ".jpg");
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                Ui.Answer(60, Answered.Keep(Mapping(6, 4, 128), Ui.Pick(picture), f => f.DialogResult = DialogResult.No));
                Ui.Invoke(editor, "tsmiConnectMap_Click");

                WinPicture_Child window = Assert.Single(Windows<WinPicture_Child>(editor));
                // A single window holds all 6 × 4 = 24 cards.
                Assert.Equal(24, window.parameter.Num_X * window.parameter.Num_Y);
                // 6 × 128 = 768 across and 4 × 128 = 512 down.
                Assert.Equal("768 * 512", Ui.Field<Label>(editor, "lblPort1Band").Text);
                // productName is a list, so the new product is checked with Contains; the name
                // keeps its trailing space.
                Assert.Contains("128_128 ( W:128 , H:128 ) ", Ui.Field<CParaLow_Data>(editor, "SPdata").productName);
            }
            Assert.True(new FileInfo(picture).Length > 0);
            File.Delete(picture);
        }

        [Fact]
        public void MicroMappingSplitsTheCardRowsOverDistributorsOfTheChosenPortCount()
        {
            CParaLow_Data para = new CParaLow_Data();
            // The dialog is built outside any editor, on bare data whose ScreenPara gets four
            // empty main-port entries.
            para.ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray();
            FrmC5MMapping mapping = new FrmC5MMapping(para);
            mapping.Show();
            string picture = Path.Combine(Path.GetTempPath(), "mapping-split-" + Guid.NewGuid().ToString("N") + ".jpg");
            // 4 ports per distributor (the list runs 8 down to 1)
            Ui.Answer(60, Answered.Keep(Ui.Pick(picture), f => f.DialogResult = DialogResult.No));
            // Index 4 in a list running 8, 7, 6, 5, 4 is 4 ports. The action is applied straight
            // to the modeless form instead of through Ui.Answer.
            Mapping(8, 6, 32, f => Ui.Field<ComboBox>(f, "cboxDisPortNum").SelectedIndex = 4)(mapping);
            // The form is not modal, so the test pumps messages itself until OK sets DialogResult,
            // for at most 100 × 50 ms.
            for (int i = 0; i < 100 && mapping.DialogResult != DialogResult.OK; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            File.Delete(picture);

            Assert.Equal(4, para.m_nDisPortNum);
            CWIN_Parameter[] windows = para.ScreenPara[0].GetParameter();
            // Six card rows at 4 ports each: rows 0–3 go on distributor 0, ports 0–3, and rows 4–5
            // on distributor 1, ports 0–1.
            Assert.Equal(new[] { 0, 0, 0, 0, 1, 1 }, windows.Select(w => w.m_DisIndex[0]));
            Assert.Equal(new[] { 0, 1, 2, 3, 0, 1 }, windows.Select(w => w.m_nDisPort[0]));
            Assert.Equal(new[] { 0, 1 }, para.ScreenPara[0].m_pDisInfo[1].DisPortList);
            Assert.Equal(1, para.ScreenPara[0].m_disIndexOrder);
            Assert.Equal(2, para.ScreenPara[0].m_disPortOrder);
        }

        [Fact]
        public void MappingWithoutALayoutSaysSoAndOkLeavesTheScreen()
        {
            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // Both start with values the asserts reject, so a queued block that never ran
                // fails the test.
                string tip = null;
                bool group = true;
                // 200 x 200 cards of 256 exceed four main ports: no layout, nothing to export
                Ui.Answer(60, Answered.Keep(f =>
                {
                    Ui.Field<NumericUpDown>(f, "numX").Value = 200;
                    Ui.Field<NumericUpDown>(f, "numY").Value = 200;
                    Ui.Field<NumericUpDown>(f, "numSizeX").Value = 256;
                    Ui.Field<NumericUpDown>(f, "numSizeY").Value = 256;
                    f.BeginInvoke((Action)(() =>
                    {
                        // Started before Calculate: the failed calculation's wait box waits for
                        // confirmation, and the timer confirms it.
                        CloseFailedWaitBox();
                        Ui.Invoke(f, "btnCalculte_Click");
                        tip = Ui.Field<Label>(f, "lblTIP").Text;
                        group = Ui.Field<GroupBox>(f, "groupBox2").Enabled;
                        Ui.Invoke(f, "btnGenPic_Click");
                        Ui.Invoke(f, "btnOK_Click");
                    }));
                }));
                Ui.Invoke(editor, "tsmiConnectMap_Click");

                Assert.Equal("没有可用的方案！", tip);
                Assert.False(group);
                // No layout was found, so OK leaves the windows and band that the project had
                // before the dialog opened.
                Assert.Equal(10, Windows<WinPicture_ChildM>(editor).Length);
                Assert.Equal("320 * 320", Ui.Field<Label>(editor, "lblPort1Band").Text);
            }
        }

        /// <summary>
        /// A wait box whose work failed stays open until its user confirms; this confirms it (the
        /// shared answers leave wait boxes to close themselves).
        /// </summary>
        static void CloseFailedWaitBox()
        {
            // A Forms timer ticks on the UI thread, so it may set DialogResult. Every 200 ms it
            // looks for a wait box with an AcceptButton, which this helper takes as a failed one.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (FrmWorkProgress box in Application.OpenForms.OfType<FrmWorkProgress>().ToList())
                {
                    if (box.AcceptButton != null)
                    {
                        // The timer stops after the first tick that finds such a box; every box
                        // found in that tick is still given Abort.
                        timer.Dispose();
                        box.DialogResult = DialogResult.Abort;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Numbers the order dialog's cells column by column, as clicks on them do.</summary>
        static void ColumnOrder(Form f)
        {
            DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
            // Clearing first empties any numbering the dialog opened with.
            Ui.Invoke(f, "btnClear_Click");
            // Column by column, x outer and y inner: on a 4 × 2 grid, cells (0,0) and (0,1) get
            // numbers 1 and 2, then (1,0), and so on.
            for (int x = 0; x < grid.ColumnCount; x++)
                for (int y = 0; y < grid.RowCount; y++)
                    grid.CurrentCell = grid[x, y];
        }

        [Fact]
        public void Job20MicroModeAddedAndOrderedIsShownAndUsedForNewWindows()
        {
            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // Two steps: the mode dialog, then the order dialog that btnOrder opens from it.
                Ui.Answer(60, Answered.Keep(f =>
                {
                    Ui.Field<TextBox>(f, "tboxName").Text = "64*32_4*2";
                    Ui.Field<NumericUpDown>(f, "numSizeX").Value = 64;
                    Ui.Field<NumericUpDown>(f, "numSizeY").Value = 32;
                    Ui.Field<NumericUpDown>(f, "numNumX").Value = 4;
                    Ui.Field<NumericUpDown>(f, "numNumY").Value = 2;
                    f.BeginInvoke((Action)(() =>
                    {
                        Ui.Invoke(f, "btnAdd_Click");
                        Ui.Invoke(f, "btnOrder_Click");
                        Ui.Invoke(f, "btnOK_Click");
                    }));
                }, f =>
                {
                    ColumnOrder(f);
                    // The MouseDown on lblCompelet confirms the order and closes the dialog.
                    Ui.Invoke(f, "lblCompelet_MouseDown", Left);
                }));
                Ui.Invoke(editor, "lblProduct_MouseDown", Left);

                Assert.Equal("64*32_4*2", Ui.Field<Label>(editor, "lblProduct").Text);
                CParaLow_Data para = Ui.Field<CParaLow_Data>(editor, "SPdata");
                // The added mode is expected at index 1 of the project's modes.
                Assert.Equal(1, para.SelectIndex);
                // a new window takes the chosen mode with its column order: card 2 sits below card 1
                CWIN_Parameter window = editor.GetUIData(Point.Empty);
                Assert.Equal(1, window.T10DisMode);
                // Column order puts card 2 at 0,32, under card 1, and card 3 at 64,0.
                Assert.Equal(new Point(0, 32), window.m_cDisPortMode.viewAddress[1]);
                Assert.Equal(new Point(64, 0), window.m_cDisPortMode.viewAddress[2]);
                // 4 cards of 64 give 256 across, and 2 cards of 32 give 64 down.
                Assert.Equal(new Size(256, 64), window.m_cDisPortMode.m_szModeSize);
            }
        }

        [Fact]
        public void ModesAreDeletedOnlyWithoutWindowsAndAnOrderBeyondTheDistributorLoadIsRefused()
        {
            CParaLow_Data para = new CParaLow_Data();
            foreach (string name in new[] { "a", "b" })
            {
                // Two modes, "a" and "b", each of 4 × 2 cards of 64 × 32.
                CDistrobutorPortMode mode = new CDistrobutorPortMode() { ModeName = name, ScanSize = new Point(64, 32), ScanNumber = new Point(4, 2) };
                para.portMode.Add(mode);
            }
            // m_bWindowIsNull is set to true, the state in which this test expects deletion to go
            // through.
            FrmDistrobutorModel model = new FrmDistrobutorModel(para) { m_bWindowIsNull = true };
            model.Show();
            Ui.Field<ListBox>(model, "lboxMode").SelectedIndex = 0;
            // With index 0 selected, this removes "a".
            Ui.Invoke(model, "btnDel_Click");
            // the last mode stays: new windows are built from the selected one
            Ui.Invoke(model, "btnDel_Click");
            Ui.Invoke(model, "btnOK_Click");
            Assert.Equal(new[] { "b" }, para.portMode.Select(m => m.ModeName));

            // one card moved to X 3000 makes the mode wider than any distributor port carries
            bool stayed = false;
            // The order dialog comes first; Ui.Ok then answers the message that refuses the order.
            Ui.Answer(30, Answered.Keep(f =>
            {
                ColumnOrder(f);
                Ui.Field<NumericUpDown>(f, "ViewX").Value = 3000;
                f.BeginInvoke((Action)(() =>
                {
                    Ui.Invoke(f, "lblCompelet_MouseDown", Left);
                    // stayed is true only if the confirm left DialogResult at None, that is, the
                    // dialog stayed open.
                    stayed = f.DialogResult == DialogResult.None;
                    f.DialogResult = DialogResult.Cancel;
                }));
            }, Ui.Ok));
            // The step cancels the dialog, so the result is not OK.
            Assert.NotEqual(DialogResult.OK, new FrmDistrobutorOrder(para.portMode[0]).ShowDialog());
            Assert.True(stayed);
        }

        [Fact]
        public void ACardOrderedAndUndoneLeavesTheModeSize()
        {
            CDistrobutorPortMode mode = new CDistrobutorPortMode() { ModeName = "a", ScanSize = new Point(64, 32), ScanNumber = new Point(4, 2) };
            Ui.Answer(30, Answered.Keep(f =>
            {
                DataGridView grid = Ui.Field<DataGridView>(f, "dataGridView1");
                // Two cells are numbered, and Undo takes back the second one.
                Ui.Invoke(f, "btnClear_Click");
                grid.CurrentCell = grid[0, 0];
                grid.CurrentCell = grid[1, 0];
                Ui.Invoke(f, "btnUndo_Click");
                f.BeginInvoke((Action)(() => Ui.Invoke(f, "lblCompelet_MouseDown", Left)));
            }));
            using (FrmDistrobutorOrder order = new FrmDistrobutorOrder(mode))
            {
                // The confirm is expected to close the dialog with OK.
                Assert.Equal(DialogResult.OK, order.ShowDialog());
                // only the first card is left, at 0,0
                Assert.Equal(new Size(64, 32), order.ModeData.m_szModeSize);
            }
        }

        [Fact]
        public void Job20ColourProductAddedWithItsLightModeIsShownAndKeptInTheProject()
        {
            Ui.NewProject(0);
            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                // Frames already logged are skipped below, so only this test's frames are counted.
                int sent = m_device.Frames().Length;
                Ui.Answer(60, Answered.Keep(f =>
                {
                    Ui.Field<TextBox>(f, "PdName").Text = "P5";
                    Ui.Field<NumericUpDown>(f, "numWidth").Value = 160;
                    Ui.Field<NumericUpDown>(f, "numHeight").Value = 160;
                    f.BeginInvoke((Action)(() =>
                    {
                        // The product is added as P5, 160 × 160, its row is ticked, and Edit opens
                        // the light-mode dialog answered by the second step.
                        Ui.Invoke(f, "PdAdd_Click");
                        CheckedListBox list = Ui.Field<CheckedListBox>(f, "ProductList");
                        list.SetItemChecked(list.Items.Count - 1, true);
                        Ui.Invoke(f, "btnEdit_Click");
                        Ui.Invoke(f, "btConfirmName_Click");
                    }));
                }, f =>
                {
                    // light mode 1: brightness to 150, then current gain, linked red / green / blue,
                    // to 200 (each sent on release)
                    Release(Ui.Field<TrackBar>(f, "tbarLight"), 150);
                    Release(Ui.Field<TrackBar>(f, "barRed"), 200);
                    Ui.Invoke(f, "btnEnsure_Click");
                }));
                Ui.Invoke(editor, "lblProduct_MouseDown", Left);

                // The label keeps the trailing space that the answer leaves.
                Assert.Equal("P5 ", Ui.Field<Label>(editor, "lblProduct").Text);
                CParaLow_Data para = Ui.Field<CParaLow_Data>(editor, "SPdata");
                Assert.Equal("P5 ( W:160 , H:160 ) ", para.productName[para.SelectIndex]);
                Assert.Equal(200, para.lightmode[para.SelectIndex][0].electricB);
                Assert.Equal(150, para.lightmode[para.SelectIndex][0].light);
                // Two releases give exactly two A1 frames.
                Assert.Equal(2, m_device.Frames().Skip(sent).Count(f => f.StartsWith("serial 55 CA A1")));
                Assert.Equal(160, Ui.Field<int>(editor, "Size_X"));
                // 0xC8 is 200. The next check finds 150 as 0x96 in the 36th space-separated field.
                Assert.Contains(m_device.Frames().Skip(sent), f => f.StartsWith("serial 55 CA A1 01 C8"));
                // the brightness sent on its own release, in the frame's last data byte
                Assert.Contains(m_device.Frames().Skip(sent), f => f.StartsWith("serial 55 CA A1") && f.Split(' ')[35] == "96");
            }
        }

        /// <summary>A bar moved to value and released, as the mouse does it.</summary>
        static void Release(TrackBar bar, int value)
        {
            // Setting Value alone sends nothing; OnMouseUp is protected on Control, so it is
            // called by reflection to send the frame.
            bar.Value = value;
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { Left });
        }

        [Fact]
        public void ProductsNeedANameAndANewNameSizePair()
        {
            CParaLow_Data para = new CParaLow_Data();
            para.productName.Add("P5 ( W:160 , H:160 ) ");
            FrmProductModel products = new FrmProductModel(para);
            products.Show();
            CheckedListBox list = Ui.Field<CheckedListBox>(products, "ProductList");
            // Two Ok answers, one for each refusal below.
            Ui.Answer(Answered.Keep(Ui.Ok, Ui.Ok));
            // A blank name is refused.
            products.PdName.Text = " ";
            Ui.Invoke(products, "PdAdd_Click");
            products.PdName.Text = "P5";
            products.numWidth.Value = 160;
            products.numHeight.Value = 160;
            // The same name and size as the existing product is refused, so the list keeps its
            // single item.
            Ui.Invoke(products, "PdAdd_Click");
            Assert.Equal(1, list.Items.Count);
            // the same name with another size is another product
            products.numHeight.Value = 80;
            Ui.Invoke(products, "PdAdd_Click");
            Assert.Equal("P5 ( W:160 , H:80 ) ", list.Items[1]);
        }

        [Fact]
        public void ImportedProductsReplaceTheListThatIsKept()
        {
            // A fixed name in the temp folder, overwritten on every run.
            string file = Path.Combine(Path.GetTempPath(), "imported-products.xml");
            CProductInfo_C5C imported = new CProductInfo_C5C() { pdList = new System.Collections.Generic.List<string> { "P10 ( W:320 , H:160 ) " } };
            // One light-mode set of four entries, matching the one product name.
            imported.modedata = new System.Collections.Generic.List<CLightMode[]> { Enumerable.Range(0, 4).Select(i => new CLightMode()).ToArray() };
            Assert.True(BelreDor.BLL.GUI.CUtilities.SaveToXml(file, imported));
            CParaLow_Data para = new CParaLow_Data();
            para.productName.Add("P5 ( W:160 , H:160 ) ");
            FrmProductModel products = new FrmProductModel(para);
            products.Show();
            Ui.Answer(Ui.Pick(file));
            Ui.Invoke(products, "btnImport_Click");
            // The confirm writes the dialog's list back into para, replacing P5.
            Ui.Invoke(products, "btConfirmName_Click");
            Assert.Equal(new[] { "P10 ( W:320 , H:160 ) " }, para.productName);
            Assert.Single(para.lightmode);
        }
    }

    /// <summary>
    /// The dialogs the answers of these tests close, disposed when the test ends: the
    /// program leaves closed dialogs to the finalizer, whose thread must not free their drawing
    /// objects (see Ui.Cleanup).
    /// </summary>
    static class Answered
    {
        /// <summary>
        /// Shared by every test; Dispose empties it after each one.
        /// </summary>
        static readonly System.Collections.Generic.List<Form> s_forms = new System.Collections.Generic.List<Form>();

        public static Action<Form>[] Keep(params Action<Form>[] steps)
        {
            // Each form is recorded before its step runs, so it is disposed even when the step
            // throws.
            return steps.Select(step => (Action<Form>)(f => { s_forms.Add(f); step(f); })).ToArray();
        }

        public static void Dispose()
        {
            s_forms.ForEach(f => f.Dispose());
            s_forms.Clear();
        }
    }
}
