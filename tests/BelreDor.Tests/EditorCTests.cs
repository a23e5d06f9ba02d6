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
            foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
                left.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The wizard makes a colour project of 4 x 3 receiving cards of 32 x 32 (SetData\Device.xml),
        /// then the editor opens as FrmGuideBase opens it and shows the project's window on port 1.
        /// </summary>
        [Fact]
        public void OpensTheWizardsColourProjectWithItsWindowsAndPorts()
        {
            string root = Path.GetDirectoryName(typeof(EditorCTests).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "007_BelreDor", "Config", "Language.ini")))
                root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
            File.Copy(Path.Combine(root, "007_BelreDor", "Config", "Language.ini"), Path.Combine(Application.StartupPath, "Config", "Language.ini"), true);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "SetData"));

            CParaLow_Data para = new CParaLow_Data();
            para.ScreenPara = Enumerable.Range(0, 4).Select(i => new CMainPortData()).ToArray();
            using (FrmGuideSetting wizard = new FrmGuideSetting(para))
            {
                wizard.Show();
                Field<NumericUpDown>(wizard, "numX").Value = 4;
                Field<NumericUpDown>(wizard, "numY").Value = 3;
                typeof(FrmGuideSetting).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            Assert.Equal((int)CConstant.MainType.MainTypeColor, para.ScreenPara[0].m_nSoftVersion);

            using (FrmContainerC editor = new FrmContainerC())
            {
                editor.Show();
                Application.DoEvents();
                WinPicture_Child[] windows = Field<Panel>(editor, "plWindow").Controls.OfType<WinPicture_Child>().Where(w => w.Width > 0).ToArray();
                Assert.Single(windows);
                Assert.Equal(new System.Drawing.Size(128, 96), windows[0].Size);
                Assert.True(windows[0].Visible);
                Assert.Equal("128 * 96", Field<Label>(editor, "lblPort1Band").Text);
                Assert.Equal("0 * 0", Field<Label>(editor, "lblPort2Band").Text);
                Assert.Equal("发送", Field<Label>(editor, "lblSend").Text);
                editor.Close();
            }
        }
    }
}
