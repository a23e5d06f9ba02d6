using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>The colour / multi-luma screen editor (FrmContainerC).</summary>
    public class EditorCTests : IDisposable
    {
        public void Dispose()
        {
            Ui.Cleanup();
        }

        /// <summary>
        /// The wizard makes a colour project of 4 x 3 receiving cards of 32 x 32 (SetData\Device.xml),
        /// then the editor opens as FrmGuideBase opens it and shows the project's window on port 1.
        /// </summary>
        [Fact]
        public void OpensTheWizardsColourProjectWithItsWindowsAndPorts()
        {
            Ui.NewProject(0, 4, 3);

            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                WinPicture_Child[] windows = Ui.Field<Panel>(editor, "plWindow").Controls.OfType<WinPicture_Child>().Where(w => w.Width > 0).ToArray();
                Assert.Single(windows);
                Assert.Equal(new System.Drawing.Size(128, 96), windows[0].Size);
                Assert.True(windows[0].Visible);
                Assert.Equal("128 * 96", Ui.Field<Label>(editor, "lblPort1Band").Text);
                Assert.Equal("0 * 0", Ui.Field<Label>(editor, "lblPort2Band").Text);
                Assert.Equal("发送", Ui.Field<Label>(editor, "lblSend").Text);
                editor.Close();
            }
        }
    }
}
