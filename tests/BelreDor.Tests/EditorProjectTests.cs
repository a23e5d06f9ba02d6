using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 13 in both editors: a project saved as .CON and opened again (toolbar and menu), the
    /// working file SetData\Device.xml saved on close, and File -> Exit ending the program.
    /// </summary>
    public class EditorProjectTests : IDisposable
    {
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        public void Dispose()
        {
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>Selects the first window of port 1 and sets its start X in the editor.</summary>
        static void MoveFirstWindow(Form editor, int x)
        {
            ((I_WindowInterface)editor).SetSelect(0, 0);
            Ui.Field<NumericUpDown>(editor, "numStart_X").Value = x;
        }

        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void Job13ProjectIsSavedOpenedAutoSavedAndExitEndsTheProgram(int type)
        {
            string project = Path.Combine(Path.GetTempPath(), "job13-" + type + ".CON");
            File.Delete(project);
            List<int> starts = new List<int>();
            Ui.Settings();
            FrmGuideBase guide = new FrmGuideBase();
            guide.Show();
            // New -> wizard -> editor, as the start screen runs them; in the editor: toolbar Save,
            // move the window, menu Open of the saved file, move it again, File -> Exit.
            Ui.Answer(60, f =>
            {
                Ui.Field<ComboBox>(f, "cBoxMainType").SelectedIndex = type;
                f.BeginInvoke((Action)(() => Ui.Invoke(f, "btnOK_Click")));
            }, editor => editor.BeginInvoke((Action)(() =>
            {
                Editors.Click(editor, "pbFlieSave_MouseDown");
                MoveFirstWindow(editor, 256);
                starts.Add(Editors.Port(editor, 0).GetParameter()[0].Location.X);
                Ui.Invoke(editor, "tsmiOpen_Click");
                starts.Add(Editors.Port(editor, 0).GetParameter()[0].Location.X);
                starts.Add(Editors.Windows(editor, 0)[0].Left);
                MoveFirstWindow(editor, 128);
                Ui.Invoke(editor, "tsmiExit_Click");
            })), Ui.Pick(project), Ui.Pick(project));

            Ui.Invoke(guide, "lblNew_Click");

            Assert.Equal(new[] { 256, 0, 0 }, starts);
            Assert.True(guide.IsDisposed);
            Assert.Equal(0, Editors.Saved(project).ScreenPara[0].GetParameter()[0].Location.X);
            CParaLow_Data working = Editors.Saved(Editors.Device);
            Assert.Equal(128, working.ScreenPara[0].GetParameter()[0].Location.X);
            Assert.Equal(type == Editors.Micro ? 1 : 0, working.ScreenPara[0].m_nSoftVersion);
            // the start screen closed with the program and kept the saved project as the recent one
            Assert.Contains("Last1=" + project, File.ReadAllText(Path.Combine(Application.StartupPath, "Config", "Language.ini")));
        }

        /// <summary>
        /// A project of the other editor's type is not loaded: the editor offers to restart as that
        /// type (answered No) and keeps its own layout; a file that is no project does nothing.
        /// </summary>
        [Theory]
        [InlineData(Editors.Colour, Editors.Micro)]
        [InlineData(Editors.Micro, Editors.Colour)]
        public void OpeningAnotherTypesProjectAsksToSwitchAndKeepsTheLayout(int type, int other)
        {
            string project = Path.Combine(Path.GetTempPath(), "job13-other.CON");
            string broken = Path.Combine(Path.GetTempPath(), "job13-broken.CON");
            File.Delete(project);
            File.WriteAllText(broken, "not a project");
            using (Form editor = Editors.Open(other))
            {
                Ui.Answer(Ui.Pick(project));
                Ui.Invoke(editor, "tsmiSave_Click");
                editor.Close();
            }
            using (Form editor = Editors.Open(type))
            {
                int windows = Editors.Windows(editor, 0).Length;
                List<string> asked = new List<string>();
                Ui.Answer(Ui.Pick(project), f => { asked.Add(f.Text); f.DialogResult = DialogResult.No; }, Ui.Pick(broken));
                Editors.Click(editor, "pbFileOpen_MouseDown");
                Editors.Click(editor, "pbFileOpen_MouseDown");

                Assert.Equal(new[] { Application.ProductName }, asked);
                Assert.Equal(windows, Editors.Windows(editor, 0).Length);
                Assert.Equal(type == Editors.Micro ? 1 : 0, (int)CConstant.m_mainType);
            }
        }
    }
}
