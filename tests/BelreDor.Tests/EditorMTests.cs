using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The micro editor (FrmContainerM) opening a project the wizard wrote (issue 6). Forms need a
    /// display (xvfb-run).
    /// </summary>
    public class EditorMTests : IDisposable
    {
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>The editor sets the thread's UI language from Language.ini.</summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void NewMicroProjectOpensInTheEditorWithItsWindowsAndPorts()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "SetData"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
            File.WriteAllText(Path.Combine(Application.StartupPath, "Config", "Language.ini"),
                "[Setup]\r\nLanguage=CHS\r\nAutoStart=false\r\nStartVersion=0\r\nCommunication=0\r\n");
            // New project as FrmGuideBase.lblNew_Click starts it: type C5M, the wizard's default
            // micro-card sizes; OK computes the mapping and writes SetData\Device.xml.
            CParaLow_Data para = new CParaLow_Data();
            para.ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray();
            using (FrmGuideSetting guide = new FrmGuideSetting(para))
            {
                guide.Show();
                Field<ComboBox>(guide, "cBoxMainType").SelectedIndex = 2;
                guide.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(guide, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, guide.DialogResult);
            }
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // ten 320x32 distributor-port windows on port 1, stacked; the port list shows its load
                Control[] windows = Field<Panel>(editor, "plWindow").Controls.OfType<WinPicture_ChildM>().ToArray();
                Assert.Equal(10, windows.Length);
                Assert.Equal(10, windows.Select(w => w.Top).Distinct().Count());
                Assert.Equal("320 * 320", Field<Label>(editor, "lblPort1Band").Text);
                Assert.Equal("0 * 0", Field<Label>(editor, "lblPort2Band").Text);
                Assert.Equal("16%", Field<Label>(editor, "lblProgress1").Text);
                Assert.Equal("32*32_10*1", Field<Label>(editor, "lblProduct").Text);
            }
        }
    }
}
