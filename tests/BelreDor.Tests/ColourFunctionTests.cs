using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BrightDarkLines;
using BelreDor.DAL.UI;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 34, the colour editor's own functions (FrmContainerC's Function menu and buttons):
    /// responder, capture-window position, bright / dark lines, redundancy monitor. They reach the
    /// card through the GaldefenControl stand-in, which logs what it was sent (GALDEFEN_LOG).
    /// </summary>
    public class ColourFunctionTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test has its own log file.
        /// </summary>
        readonly string m_log = Path.Combine(Path.GetTempPath(), "galdefen-" + Guid.NewGuid().ToString("N") + ".log");
        FrmContainerC m_editor;

        public ColourFunctionTests(DeviceStubFixture device)
        {
            // Set before the editor opens so every GaldefenControl call of the test is logged.
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", m_log);
            Ui.NewProject(0, 4, 3);
            m_editor = Editor();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", null);
            File.Delete(m_log);
            Ui.Cleanup();
            CSPAbstract.SetProperty(DeviceStubFixture.Port);
        }

        /// <summary>The editor as FrmGuideBase opens it on SetData\Device.xml, on the stand-in's port.</summary>
        static FrmContainerC Editor()
        {
            FrmContainerC editor = new FrmContainerC();
            editor.Show();
            Application.DoEvents();
            // These are set after the editor is shown, so they are the values in force when the
            // test starts.
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            return editor;
        }

        string[] Log()
        {
            // No file yet reads as no calls logged.
            return File.Exists(m_log) ? File.ReadAllLines(m_log) : new string[0];
        }

        static byte[] Memory(bool scan, uint addr)
        {
            byte[] page = new byte[256];
            Galdefen.SetSerialPorts(new[] { Galdefen.GetNumber(DeviceStubFixture.Port) }, 1);
            if (scan)
                Galdefen.ReadScanMemorryEx(0, 0, 0, 0, addr, 0, page, page.Length, IntPtr.Zero);
            else
                Galdefen.ReadDistributorMemorryEx(0, 0, addr, 0, page, page.Length, IntPtr.Zero);
            return page;
        }

        static string Message(Form box)
        {
            // The box is a form, not a MessageBox, so its text is taken from its private field
            // msgbox_text.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        static void Click(Form f, string text)
        {
            // Single throws unless exactly one button carries the text.
            f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static MouseEventArgs Left()
        {
            return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        }

        [Fact]
        public void Job34ResponderSetsAndResetsTheCardAndShowsTheAnswer()
        {
            Assert.True(Ui.Field<ToolStripMenuItem>(m_editor, "tsmiResponder").Available);
            Assert.False(Ui.Field<ToolStripMenuItem>(m_editor, "avrubdMenuItem").Available);
            Form responder = null;
            List<string> shown = new List<string>();
            List<byte[]> card = new List<byte[]>();
            Ui.Answer(f =>
            {
                responder = f;
                // The first handler picks port index 1 and card 3, then posts the click so it runs
                // from the dialog's own message loop once ShowDialog is running.
                Ui.Field<ComboBox>(f, "cboxPort").SelectedIndex = 1;
                Ui.Field<NumericUpDown>(f, "numIndex").Value = 3;
                f.BeginInvoke((Action)(() => Click(f, "设置")));
            }, box =>
            {
                shown.Add(Message(box));
                // The card's first two bytes are read while the box is still open, recording what
                // that action left in memory.
                card.Add(Memory(true, 0).Take(2).ToArray());
                box.DialogResult = DialogResult.OK;
                // The next action is posted to the responder, which is still open behind the box.
                responder.BeginInvoke((Action)(() => Click(responder, "复位")));
            }, box =>
            {
                shown.Add(Message(box));
                card.Add(Memory(true, 0).Take(2).ToArray());
                box.DialogResult = DialogResult.OK;
                // Closing the responder returns control to tsmiResponder_Click.
                responder.BeginInvoke((Action)(() => responder.Close()));
            });
            Ui.Invoke(m_editor, "tsmiResponder_Click");

            Assert.Equal(new[] { "设置成功!", "设置成功!" }, shown);
            // '"' 00 sets the responder on the chosen card, '"' 07 resets them all.
            Assert.Equal(new[] { new byte[] { 0x22, 0x00 }, new byte[] { 0x22, 0x07 } }, card);
            // card 3 is index 2; the reset names none (0)
            Assert.Equal(new[] { "WriteScanPageMemEX 00000000 256 card 2", "WriteScanPageMemEX 00000000 256 card 0" }, Log().Where(l => l.StartsWith("WriteScanPageMemEX")));
        }

        [Fact]
        public void Job34CaptureWindowTakesTheOffsetAndKeepsItForTheNextOpening()
        {
            List<decimal> reopened = new List<decimal>();
            Ui.Answer(f =>
            {
                // 40 and -16 answer the first position dialog; OK takes the offset.
                Ui.Field<NumericUpDown>(f, "numX").Value = 40;
                Ui.Field<NumericUpDown>(f, "numY").Value = -16;
                f.DialogResult = DialogResult.OK;
            }, f =>
            {
                // The second dialog opens on the values given the first time; Cancel leaves the
                // frame hidden.
                reopened.Add(Ui.Field<NumericUpDown>(f, "numX").Value);
                reopened.Add(Ui.Field<NumericUpDown>(f, "numY").Value);
                f.DialogResult = DialogResult.Cancel;
            });
            Ui.Invoke(m_editor, "pBpostion_MouseUp", Left());   // shows the frame
            Ui.Invoke(m_editor, "pBpostion_MouseUp", Left());   // hides it
            Ui.Invoke(m_editor, "pBpostion_MouseUp", Left());   // asks again, cancelled

            // The 4 x 3 cabinets of 32 x 32 at (0, 0), moved by the offset.
            Assert.Equal(new[] { "ShowCaptureDialog 40 -16 128 96", "HideCaptureDialog" }, Log());
            Assert.Equal(new decimal[] { 40, -16 }, reopened);
        }

        [Fact]
        public void Job34BrightDarkLineSwitchReachesTheCardAndIsKeptForTheNextStart()
        {
            Ui.Invoke(m_editor, "tsmiBrightDarkLineStart_Click");
            // Starting writes 0x5B 1 at scan address 0.
            Assert.Equal(new byte[] { 0x5B, 1 }, Memory(true, 0).Take(2).ToArray());
            // Disposing and reopening the editor checks that the switch state was kept for the
            // next start.
            m_editor.Dispose();

            m_editor = Editor();
            Assert.True(Ui.Field<ToolStripMenuItem>(m_editor, "tsmiBrightDarkLineStart").Checked);
            Ui.Invoke(m_editor, "tsmiBrightDarkLineStart_Click");
            Assert.Equal(new byte[] { 0x5B, 0 }, Memory(true, 0).Take(2).ToArray());
            Assert.False(Ui.Field<ToolStripMenuItem>(m_editor, "tsmiBrightDarkLineStart").Checked);
        }

        [Fact]
        public void Job34BrightDarkCorrectionSendsGammaThenTheLineValuesAndSavesThem()
        {
            string saved = Path.Combine(Application.StartupPath, "SetData", "BrightDarkLine.xml");
            // Deleted so the checks read only what this test saves.
            File.Delete(saved);
            // Without a selected window the correction shows a message instead, as the last test
            // checks.
            m_editor.SetSelect(0, 0);
            int assistCards = 0;
            Ui.Answer(60, f => f.BeginInvoke((Action)(() =>
            {
                // One UCScanCard per card of the 4 x 3 project, 12 in all.
                assistCards = Application.OpenForms.OfType<FrmAssist>().Single().Controls.OfType<UCScanCard>().Count();
                // the left edge of card 1's first module, raised twice to 1.02
                UCModuleInfo module = Ui.Field<Panel>(f, "plParent").Controls.OfType<UCModuleInfo>().First(m => m.m_nScanIndex == 0 && m.m_nModuleIndex == 0);
                // Pressing the left edge selects it; each btnAdd_Click then raises it, twice here
                // to 1.02.
                Ui.Invoke(module, "plLeft_MouseDown", Left());
                Ui.Invoke(f, "btnAdd_Click");
                Ui.Invoke(f, "btnAdd_Click");
                Ui.Invoke(f, "btnSend_Click");
                Ui.Invoke(f, "btnSave_Click");
                f.Close();
            })));
            Ui.Invoke(m_editor, "tsmiBrightDarkLinePar_Click");

            Assert.Equal(12, assistCards);
            string[] log = Log();
            // the gamma table to scan targets 3 and 4, the selected card sent, all 12 saved
            Assert.Equal(2, log.Count(l => l == "WriteScanMemorryEx 000C1000 1536 card 0"));
            Assert.Equal(1, log.Count(l => l.StartsWith("WriteScanMemorryEx 00010000 256 card ")));
            Assert.Equal(12, log.Count(l => l.StartsWith("WriteScanMemorryEx 808D0000 256 card ")));
            // 1.02 * 128 rounds to 0x83; the other edges stay at 1.0 (0x80)
            Assert.Equal(new byte[] { 0x83, 0x80, 0x80, 0x80, 0x80 }, Memory(true, 0x00010000).Take(5).ToArray());
            // Reads back the list btnSave_Click wrote.
            List<CBrigntDarkLineScanData> values = (List<CBrigntDarkLineScanData>)BelreDor.BLL.GUI.CUtilities.LoadFromXml(saved, typeof(List<CBrigntDarkLineScanData>));
            Assert.Equal(12, values.Count);
            // Compared to 6 decimal places.
            Assert.Equal(1.02, values[0].listModule[0].dbLeft, 6);
        }

        [Fact]
        public void Job34RedundancyMonitorChecksThePairingWhileItLasts()
        {
            // The using block puts the program's resource manager back even when an assertion
            // fails.
            using (new TaggedImages())
            {
                Assert.False(Ui.Field<System.Windows.Forms.Timer>(m_editor, "timerRedu").Enabled);
                ReduPort(1);
                Ui.Invoke(m_editor, "p1ReduPort_Click");   // port 2 backs up port 1
                Assert.True(Ui.Field<System.Windows.Forms.Timer>(m_editor, "timerRedu").Enabled);

                PictureBox port2 = Ui.Field<PictureBox>(m_editor, "pbPort2");
                // Clearing the image makes the Tag check below see only what this tick sets.
                port2.Image = null;
                Tick();
                // the check to port 1 and to its backup, port 2
                Assert.Equal(2, Log().Count(l => l == "WirteDistributorMemorryEx 00000000 256"));
                // The check leaves 45 1 at distributor address 0.
                Assert.Equal(new byte[] { 45, 1 }, Memory(false, 0).Take(2).ToArray());
                Assert.Equal("p12", port2.Image.Tag);

                ReduPort(1);
                Ui.Invoke(m_editor, "relieveRedu_Click");
                // Removing the pairing stops the timer.
                Assert.False(Ui.Field<System.Windows.Forms.Timer>(m_editor, "timerRedu").Enabled);
            }
        }

        /// <summary>
        /// A pairing saved with the project starts the monitor when the project is opened; a check
        /// the card does not take shows the backup port as a plain port until one goes through.
        /// </summary>
        [Fact]
        public void Job34RedundancyMonitorStartsWithALoadedPairingAndShowsAFailedCheck()
        {
            using (new TaggedImages())
            {
                ReduPort(2);
                Ui.Invoke(m_editor, "p1ReduPort_Click");   // port 3 backs up port 1
                m_editor.Close();                          // saves SetData\Device.xml

                m_editor = Editor();
                // The pairing loaded from Device.xml starts the timer without a click.
                Assert.True(Ui.Field<System.Windows.Forms.Timer>(m_editor, "timerRedu").Enabled);
                PictureBox port3 = Ui.Field<PictureBox>(m_editor, "pbPort3");
                Assert.Equal("p12", port3.Image.Tag);

                CSPAbstract.SetProperty("COM99");
                Tick();
                Assert.Equal("p31", port3.Image.Tag);
                CSPAbstract.SetProperty(DeviceStubFixture.Port);
                Tick();
                // Once the port answers again, one tick shows port 3 as a backup again.
                Assert.Equal("p12", port3.Image.Tag);
            }
        }

        [Fact]
        public void Job34CorrectionNeedsAWindowAndTheResponderADevice()
        {
            List<string> shown = new List<string>();
            Ui.Answer(box => { shown.Add(Message(box)); box.DialogResult = DialogResult.OK; });
            // No window is selected, so this call only shows its message.
            Ui.Invoke(m_editor, "tsmiBrightDarkLinePar_Click");

            // With no device on COM99 the responder's set fails.
            CSPAbstract.SetProperty("COM99");
            Form responder = null;
            Ui.Answer(f => { responder = f; f.BeginInvoke((Action)(() => Click(f, "设置"))); },
                box => { shown.Add(Message(box)); box.DialogResult = DialogResult.OK; responder.BeginInvoke((Action)(() => responder.Close())); });
            Ui.Invoke(m_editor, "tsmiResponder_Click");

            Assert.Equal(new[] { "请先选择一个窗口！", "设置失败!" }, shown);
            // Neither failed action sent any write to the card.
            Assert.DoesNotContain(Log(), l => l.StartsWith("Write"));
        }

        void ReduPort(int port)
        {
            // m_nReduPort is a non-public property, set by reflection before the pairing click
            // reads it.
            m_editor.GetType().GetProperty("m_nReduPort", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_editor, port);
        }

        /// <summary>One tick of the monitor, waited for until its result is shown.</summary>
        void Tick()
        {
            BackgroundWorker worker = Ui.Field<BackgroundWorker>(m_editor, "backgroundWorkerRedu");
            Ui.Invoke(m_editor, "timerRedu_Tick");
            DateTime deadline = DateTime.Now.AddSeconds(10);
            // Waits at most 10 seconds for the worker, pumping messages meanwhile.
            while (worker.IsBusy && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more round of DoEvents processes the completion the worker posts to the UI
            // thread, which shows the result.
            Application.DoEvents();
        }

        /// <summary>
        /// The port images are blank placeholders that look alike, so while this lives every image
        /// the program takes from its resources carries its resource name in Tag.
        /// </summary>
        sealed class TaggedImages : ResourceManager, IDisposable
        {
            /// <summary>
            /// resourceMan is the static cache of the generated Resources class; whatever manager
            /// it holds serves every resource the program reads.
            /// </summary>
            static readonly FieldInfo s_manager = typeof(FrmContainerC).Assembly.GetType("BelreDor.Properties.Resources")
                .GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);

            public TaggedImages()
                : base("BelreDor.Properties.Resources", typeof(FrmContainerC).Assembly)
            {
                s_manager.SetValue(null, this);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                // Only images get a Tag; other resources pass through as the base class returns
                // them.
                object o = base.GetObject(name, culture);
                if (o is Image)
                    ((Image)o).Tag = name;
                return o;
            }

            public void Dispose()
            {
                // Null makes the Resources class build its own manager again on next use.
                s_manager.SetValue(null, null);
            }
        }
    }
}
