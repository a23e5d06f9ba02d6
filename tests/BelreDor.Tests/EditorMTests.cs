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
    /// The micro editor (FrmContainerM) opening a project the wizard wrote. Forms need a display
    /// (xvfb-run).
    /// </summary>
    public class EditorMTests : IDisposable
    {
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;

        /// <summary>The editor sets the thread's UI language from Language.ini.</summary>
        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        [Fact]
        public void NewMicroProjectOpensInTheEditorWithItsWindowsAndPorts()
        {
            // New project as FrmGuideBase.lblNew_Click starts it: type C5M, the wizard's default
            // micro-card sizes; OK computes the mapping and writes SetData\Device.xml.
            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // ten 320x32 distributor-port windows on port 1, stacked; the port list shows its load
                Control[] windows = Ui.Field<Panel>(editor, "plWindow").Controls.OfType<WinPicture_ChildM>().ToArray();
                Assert.Equal(10, windows.Length);
                Assert.Equal(10, windows.Select(w => w.Top).Distinct().Count());
                Assert.Equal("320 * 320", Ui.Field<Label>(editor, "lblPort1Band").Text);
                Assert.Equal("0 * 0", Ui.Field<Label>(editor, "lblPort2Band").Text);
                Assert.Equal("16%", Ui.Field<Label>(editor, "lblProgress1").Text);
                Assert.Equal("32*32_10*1", Ui.Field<Label>(editor, "lblProduct").Text);
            }
        }
    }
}
