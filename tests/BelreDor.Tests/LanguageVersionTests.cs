/*
 * Exercises the settings menus of the micro and colour editors: language, start with the system,
 * controller type, hidden key sequences and About. A menu click is simulated by flipping the
 * item's check and invoking its handler by reflection. Restart questions are answered Cancel, so
 * each test then writes the value into Language.ini itself with
 * LanguageOperate.WriteDefaultLanguage and builds a fresh editor to see what a restart would show.
 * These settings live in process-wide statics and the ini, so Dispose puts Zallara, the controller
 * type, the CHS language, SLanguage._lang and the UI culture back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.GUI.FileRead;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Microsoft.Win32;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 23: language, start with the system, controller type, the micro editor's key sequences
    /// and About. A language or type is written to Config\Language.ini and the program restarts;
    /// the tests answer the restart question with Cancel and check the editors a restart opens.
    /// </summary>
    public class LanguageVersionTests : IDisposable
    {
        /// <summary>
        /// Left click at (5, 5), passed to the lblFile_MouseUp handlers together with lblAbout as
        /// sender.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        static readonly string Ini = Path.Combine(Application.StartupPath, "Config", "Language.ini");
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Captured at construction so Dispose can restore the controller type the ControllerType
        /// test changes.
        /// </summary>
        readonly CConstant.MainType m_type = CConstant.m_mainType;

        public LanguageVersionTests()
        {
            Ui.NewProject(2);
        }

        public void Dispose()
        {
            Answered.Dispose();
            Ui.Cleanup();
            CConstant.Zallara = false;
            CConstant.m_mainType = m_type;
            LanguageOperate.WriteDefaultLanguage("CHS", "Language");
            SLanguage._lang = SLanguage.LanguageType.NO;
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>An editor as a start with the settings now in Language.ini opens it.</summary>
        static T Editor<T>() where T : Form, new()
        {
            // Reset before construction so the new editor takes its language from Language.ini, as
            // it would at a fresh start.
            SLanguage._lang = SLanguage.LanguageType.NO;
            T editor = new T();
            editor.Show();
            // Lets Load and queued messages run before the test reads the editor's controls.
            Application.DoEvents();
            return editor;
        }

        /// <summary>Clicks a CheckOnClick menu item: its check flips, then its handler runs.</summary>
        static void Click(Form editor, string item, string handler)
        {
            ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(editor, item);
            // Invoking the handler directly skips the check flip a real click would do, so it is
            // done first and the handler sees the new state.
            menu.Checked = !menu.Checked;
            Ui.Invoke(editor, handler);
        }

        [Fact]
        public void Job23LanguageIsAskedBeforeTheRestartAndTheRestartedEditorsShowIt()
        {
            using (FrmContainerM editor = Editor<FrmContainerM>())
            {
                Assert.True(Ui.Field<ToolStripMenuItem>(editor, "tsmiChina").Checked);
                int asked = 0;
                Ui.Answer(Answered.Keep(f => { asked++; f.DialogResult = DialogResult.Cancel; }));
                Click(editor, "tsmiEnglish", "tsmiEnglish_Click");
                // Exactly one question comes before the restart, and cancelling it leaves the ini
                // at CHS.
                Assert.Equal(1, asked);
                Assert.Contains("Language=CHS", File.ReadAllText(Ini));
            }

            // what the English item writes before the restart
            LanguageOperate.WriteDefaultLanguage("EN", "Language");
            using (FrmContainerM micro = Editor<FrmContainerM>())
            {
                Assert.True(Ui.Field<ToolStripMenuItem>(micro, "tsmiEnglish").Checked);
                Assert.Equal("Send", Ui.Field<Label>(micro, "lblSend").Text);
            }
            using (FrmContainerC colour = Editor<FrmContainerC>())
            {
                Assert.True(Ui.Field<ToolStripMenuItem>(colour, "tsmiEnglish").Checked);
                Assert.Equal("Send", Ui.Field<Label>(colour, "lblSend").Text);
            }
            // Traditional Chinese and Japanese show the neutral (Simplified Chinese) texts
            LanguageOperate.WriteDefaultLanguage("JA", "Language");
            using (FrmContainerM micro = Editor<FrmContainerM>())
            {
                Assert.True(Ui.Field<ToolStripMenuItem>(micro, "tsmiJapanese").Checked);
                Assert.Equal("发送参数", Ui.Field<Label>(micro, "lblSend").Text);
            }
        }

        [Fact]
        public void Job23StartWithTheSystemSetsAndClearsTheRunEntry()
        {
            string path = Application.ExecutablePath;
            // The executable's file name after the last backslash is the value name under the Run
            // key.
            string name = path.Substring(path.LastIndexOf(@"\") + 1);
            using (FrmContainerC editor = Editor<FrmContainerC>())
            {
                Click(editor, "tsmiStart", "tsmiStart_Click");
                Assert.Contains("AutoStart=true", File.ReadAllText(Ini));
                using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\"))
                    Assert.Equal("\"" + path + "\" Auto", run.GetValue(name));

                // A second click unchecks the item, so AutoStart turns false and the value is
                // removed.
                Click(editor, "tsmiStart", "tsmiStart_Click");
                Assert.Contains("AutoStart=false", File.ReadAllText(Ini));
                using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\"))
                    Assert.Null(run.GetValue(name));
            }
        }

        [Fact]
        public void Job23ControllerTypeIsAskedBeforeTheRestartAndTheRestartedEditorFollowsIt()
        {
            using (FrmContainerM editor = Editor<FrmContainerM>())
            {
                Assert.EndsWith("(C5M)", editor.Text);
                // the type already running asks nothing
                Queue<Action<Form>> left = Ui.Answer(Answered.Keep(Ui.Ok));
                Ui.Invoke(editor, "tsmiC5M_Click");
                // The queued answer is still there: choosing the type already running asked
                // nothing.
                Assert.Single(left);
                int asked = 0;
                // Two answers, one for each of the two items invoked next; both are cancelled.
                Ui.Answer(Answered.Keep(f => { asked++; f.DialogResult = DialogResult.Cancel; }, f => { asked++; f.DialogResult = DialogResult.Cancel; }));
                Ui.Invoke(editor, "tsmiC5MMdea_Click");
                Ui.Invoke(editor, "tsmiChangeVersion_Click");
                Assert.Equal(2, asked);
                Assert.Contains("StartVersion=1", File.ReadAllText(Ini));
            }

            // what the C5M_Mdea item writes before the restart: that type's title and work area
            LanguageOperate.WriteDefaultLanguage("3", "StartVersion");
            using (FrmContainerM editor = Editor<FrmContainerM>())
            {
                Assert.EndsWith("(C5M_Mdea)", editor.Text);
                Assert.True(Ui.Field<ToolStripMenuItem>(editor, "tsmiC5MMdea").Checked);
                Assert.Equal(1024, Ui.Field<NumericUpDown>(editor, "numStart_X").Maximum);
                Assert.Equal(600, Ui.Field<NumericUpDown>(editor, "numStart_Y").Maximum);
            }
        }

        [Fact]
        public void Job23KeySequencesShowTheHiddenMenusAndTheZallaraMode()
        {
            using (FrmContainerM editor = Editor<FrmContainerM>())
            {
                MethodInfo key = typeof(FrmContainerM).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                // Each letter is cast straight to Keys; uppercase letters share their values with
                // Keys.A to Keys.Z.
                Action<string> type = keys => { foreach (char c in keys) key.Invoke(editor, new object[] { (Keys)c }); };
                string[] hidden = { "etsmTestTool", "etsmFilePackage", "tsmiAdvancedSetting" };
                Func<string, bool> shown = item => Ui.Field<ToolStripMenuItem>(editor, item).Available;

                Assert.DoesNotContain(hidden, item => shown(item));
                // Letters in the wrong order do nothing; YDEA shows the three items and a second
                // YDEA hides them again.
                type("YEDA");
                Assert.DoesNotContain(hidden, item => shown(item));
                type("YDEA");
                Assert.All(hidden, item => Assert.True(shown(item)));
                type("YDEA");
                Assert.DoesNotContain(hidden, item => shown(item));

                Assert.False(shown("tsmiZallaRa"));
                // ADMIN shows tsmiZallaRa and sets Zallara both in CConstant and in the editor's
                // SPdata; typed again, it hides the item and clears SPdata's flag.
                type("ADMIN");
                Assert.True(shown("tsmiZallaRa"));
                Assert.True(CConstant.Zallara);
                Assert.True(Ui.Field<CParaLow_Data>(editor, "SPdata").Zallara);
                type("ADMIN");
                Assert.False(shown("tsmiZallaRa"));
                Assert.False(Ui.Field<CParaLow_Data>(editor, "SPdata").Zallara);
            }
        }

        [Fact]
        public void Job23AboutShowsTheProgramInBothEditors()
        {
            List<string> about = new List<string>();
            Action<Form> read = f =>
            {
                // Each About box is reduced to its type name and its non-empty label texts joined
                // by " / ".
                about.Add(f.GetType().Name + ": " + string.Join(" / ", f.Controls.OfType<Label>().Select(l => l.Text).Where(t => t != "")));
                f.DialogResult = DialogResult.OK;
            };
            MethodInfo up = typeof(FrmContainerM).GetMethod("lblFile_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            using (FrmContainerM micro = Editor<FrmContainerM>())
            {
                Ui.Answer(Answered.Keep(read));
                up.Invoke(micro, new object[] { Ui.Field<Label>(micro, "lblAbout"), Left });
            }
            using (FrmContainerC colour = Editor<FrmContainerC>())
            {
                Ui.Answer(Answered.Keep(read));
                typeof(FrmContainerC).GetMethod("lblFile_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(colour, new object[] { Ui.Field<Label>(colour, "lblAbout"), Left });
            }
            // The same text is expected from both editors, built from the product name and the
            // test assembly's version.
            string expected = "AboutBox1: " + Application.ProductName + " / 版本 " + typeof(FrmContainerM).Assembly.GetName().Version;
            Assert.Equal(new[] { expected, expected }, about);
        }
    }
}
