/*
 * Drives the start screen FrmGuideBase as a user would, using the reflection helpers in Ui: each
 * test writes Config\Language.ini, shows the screen, queues answers for the forms it will open
 * with Ui.Answer, then invokes click handlers by name. The constructor writes the base settings
 * before FrmGuideBase is built, so every test starts from the same ini. Editor records which
 * editor a click opened and how many controls its plWindow holds, then closes it. Project writes a
 * .CON file with a chosen soft version for the Open test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The start screen FrmGuideBase (jobs 10 to 12): recent projects, the new-project wizard and
    /// Open, each opening the editor as the handler does. Forms need a display (xvfb-run).
    /// </summary>
    public class GuideTests : IDisposable
    {
        static readonly string Ini = Path.Combine(Application.StartupPath, "Config", "Language.ini");
        static readonly string Device = Path.Combine(Application.StartupPath, "SetData", "Device.xml");
        /// <summary>
        /// Base ini: CHS, no autostart, StartVersion 0 and an empty [Mapping] section; Job10
        /// appends Last1 and Last2 to this string, so those keys fall under [Mapping], the last
        /// section.
        /// </summary>
        const string Settings = "[Setup]\r\nLanguage=CHS\r\nAutoStart=false\r\nStartVersion=0\r\nCommunication=0\r\n[Mapping]\r\n";
        /// <summary>
        /// Captured before any form is built so Dispose can restore it after the test.
        /// </summary>
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        readonly FrmGuideBase m_guide;

        public GuideTests()
        {
            // Both folders must exist before the ini is written and before the wizard saves
            // Device.xml.
            Directory.CreateDirectory(Path.GetDirectoryName(Device));
            Directory.CreateDirectory(Path.GetDirectoryName(Ini));
            File.WriteAllText(Ini, Settings);
            m_guide = new FrmGuideBase();
        }

        public void Dispose()
        {
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>Notes the editor that opened and its window count, then closes it.</summary>
        static Action<Form> Editor(List<string> opened)
        {
            return f =>
            {
                // The plWindow count is the number of windows the editor shows for the project,
                // e.g. "FrmContainerM 10" for the wizard's C5M project and "... 0" for a saved
                // file with none.
                opened.Add(f.GetType().Name + " " + Ui.Field<Panel>(f, "plWindow").Controls.Count);
                // Setting DialogResult closes the editor, so the click handler that opened it can
                // return to the test.
                f.DialogResult = DialogResult.Cancel;
            };
        }

        /// <summary>A project file of the given type, as the editors save it.</summary>
        static string Project(string name, int version)
        {
            CParaLow_Data para = new CParaLow_Data();
            para.ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray();
            // Only entry 0 carries the version; Job11 reads the same entry back.
            para.ScreenPara[0].m_nSoftVersion = version;
            string path = Path.Combine(Path.GetTempPath(), name);
            CUtilities.SaveToXml(path, para);
            return path;
        }

        [Fact]
        public void Job10RecentListShowsLastFilesAndOpensOneInItsEditor()
        {
            // a C5M project with its windows, as the wizard writes it, kept as a recent file
            using (FrmGuideSetting wizard = new FrmGuideSetting(new CParaLow_Data() { ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray() }))
            {
                wizard.Show();
                Ui.Field<ComboBox>(wizard, "cBoxMainType").SelectedIndex = 2;
                // OK writes the project to Device.xml, the working file copied below.
                Ui.Invoke(wizard, "btnOK_Click");
            }
            string project = Path.Combine(Path.GetTempPath(), "recent-micro.CON");
            File.Copy(Device, project, true);
            // the last project opened was another type (StartVersion 0)
            File.WriteAllText(Ini, Settings + "Last1=" + Path.Combine(Path.GetTempPath(), "gone.CON") + "\r\nLast2=" + project + "\r\n");
            m_guide.Show();
            Assert.Equal(new[] { "gone", "recent-micro", "", "", "" },
                new[] { "lblLately1", "lblLately2", "lblLately3", "lblLately4", "lblLately5" }.Select(n => Ui.Field<Label>(m_guide, n).Text));

            List<string> opened = new List<string>();
            // Only one answer is queued: if lblLately1 opened anything it would take it, and the
            // editor from lblLately2 would go unanswered.
            Ui.Answer(60, Editor(opened));
            Ui.Invoke(m_guide, "lblLately1_Click");   // a file no longer there: nothing opens
            Ui.Invoke(m_guide, "lblLately2_Click");

            // The micro editor opens with all 10 windows, so the editor follows the file's own
            // type, not StartVersion.
            Assert.Equal(new[] { "FrmContainerM 10" }, opened);
        }

        [Theory]
        [InlineData(1, 2, "FrmContainerC")]   // C5C-Mdea, a colour type
        [InlineData(3, 3, "FrmContainerM")]   // C5M-Mdea, a micro type
        public void Job11NewProjectComputesTheMappingAndOpensTheRightEditor(int type, int version, string editor)
        {
            m_guide.Show();
            List<string> opened = new List<string>();
            Ui.Answer(60, f =>
            {
                Ui.Field<ComboBox>(f, "cBoxMainType").SelectedIndex = type;
                // Posted with BeginInvoke so btnOK_Click runs from the message loop after this
                // answer returns; the second answer then takes the editor it opens.
                f.BeginInvoke((Action)(() => Ui.Invoke(f, "btnOK_Click")));
            }, Editor(opened));
            Ui.Invoke(m_guide, "lblNew_Click");

            Assert.Single(opened);
            Assert.StartsWith(editor + " ", opened[0]);
            // A count above 0 shows the wizard computed the mapping and created windows.
            Assert.NotEqual(editor + " 0", opened[0]);
            CParaLow_Data saved = (CParaLow_Data)CUtilities.LoadFromXml(Device, typeof(CParaLow_Data));
            // The type index maps to the saved version: index 1 gives 2, index 3 gives 3.
            Assert.Equal(version, saved.ScreenPara[0].m_nSoftVersion);
            Assert.Contains("StartVersion=" + version, File.ReadAllText(Ini));
        }

        [Fact]
        public void Job12OpenConFileOpensItsEditorAndAnUnknownTypeLeavesTheWorkingFile()
        {
            string colour = Project("open-colour.CON", (int)CConstant.MainType.MainTypeMultiLuma);
            string unknown = Project("open-other.CON", (int)CConstant.MainType.VCS);
            m_guide.Show();
            List<string> opened = new List<string>();
            Ui.Answer(60, Ui.Pick(colour), Editor(opened));
            Ui.Invoke(m_guide, "lblOpen_Click");
            Assert.Equal(new[] { "FrmContainerC 0" }, opened);
            Assert.Contains("StartVersion=2", File.ReadAllText(Ini));

            // Snapshot of the working file before the unknown type is opened.
            byte[] working = File.ReadAllBytes(Device);
            // An unknown type opens no editor but a message box; its caption is recorded.
            Ui.Answer(60, Ui.Pick(unknown), f => { opened.Add(f.Text); f.DialogResult = DialogResult.OK; });
            Ui.Invoke(m_guide, "lblOpen_Click");
            Assert.Equal(new[] { "FrmContainerC 0", "提示" }, opened);
            Assert.Equal(working, File.ReadAllBytes(Device));
        }
    }
}
