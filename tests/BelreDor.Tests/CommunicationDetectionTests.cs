/*
 * Checks, through the micro editor, that choosing the serial or network link changes the stored
 * link settings and that detection then queries the device stub over that link. The constructor
 * sets serial mode on the stub's port at 57600 baud, saves an empty IP list with port 5761, starts
 * a new project and shows a FrmContainerM. Dispose closes the editor and writes back the IP list,
 * port and UI culture captured when the instance was built. Each test counts the stub's logged
 * frames before detecting and searches only the later ones. Detect collects the lines of the
 * detection dialog's tree, then cancels the dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using SP.InternetPort;
using SP.SerialPort;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 22 in the micro editor (FrmContainerC calls the same FrmContainerM.CommincationSet):
    /// the link menu items open the serial settings (FrmConfigNew) or the network settings
    /// (FrmCommunication with the IP list), and detection (FrmDetection) asks the controller
    /// stand-in over the chosen link.
    /// </summary>
    public class CommunicationDetectionTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        /// <summary>
        /// A left-button release at (5, 5), used as the event argument when the toolbar handler is
        /// invoked by name.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
        /// <summary>
        /// The language file in the app's Config folder; the tests read it to see which
        /// Communication value was written.
        /// </summary>
        static readonly string Ini = Path.Combine(Application.StartupPath, "Config", "Language.ini");
        readonly DeviceStubFixture m_device;
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Field initializers run before the constructor body, so these keep the IP list and port
        /// as they were before the constructor overwrites them with an empty list and 5761; Dispose
        /// writes them back.
        /// </summary>
        readonly List<string> m_ips = NetDataLocal.ReadIPs();
        readonly int m_port = NetDataLocal.ReadPort();
        readonly FrmContainerM m_editor;

        public CommunicationDetectionTests(DeviceStubFixture device)
        {
            m_device = device;
            // Every test starts on the serial link with known port settings, whatever an earlier
            // test chose.
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            NetDataLocal.WriteData(new List<string>(), 5761);
            Ui.NewProject(2);
            m_editor = new FrmContainerM();
            m_editor.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The editor is closed first, then the link is reset to serial and the saved network
            // data and culture are put back, so later tests start from the same state.
            m_editor.Dispose();
            Answered.Dispose();
            Ui.Cleanup();
            CConstant.SPorNet = 0;
            CSPAbstract.SetProperty(DeviceStubFixture.Port, 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            NetDataLocal.WriteData(m_ips, m_port);
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>Detection as the toolbar button starts it; returns the top-level and port lines it shows.</summary>
        string[] Detect()
        {
            List<string> shown = new List<string>();
            Ui.Answer(60, Answered.Keep(f =>
            {
                // The dialog must hold exactly one TreeView; Single throws otherwise and the test
                // fails.
                TreeNodeCollection nodes = f.Controls.OfType<TreeView>().Single().Nodes;
                shown.AddRange(nodes.Cast<TreeNode>().Select(n => n.Text));
                // Top-level texts are added first and the texts of their direct children after, so
                // index 0 is the first top-level line; deeper levels are not read.
                shown.AddRange(nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
                // Setting DialogResult to Cancel closes the dialog without accepting it.
                f.DialogResult = DialogResult.Cancel;
            }));
            Ui.Invoke(m_editor, "pbQuery_MouseUp", Left);
            return shown.ToArray();
        }

        [Fact]
        public void Job22NetworkSearchKeepsTheStandInsAddressAndDetectionAsksIt()
        {
            List<string> found = new List<string>();
            Ui.Answer(60, Answered.Keep(f => f.BeginInvoke((Action)(() =>
            {
                // The dialog's own clicks are posted with BeginInvoke, so they run from the form's
                // message loop once it is shown rather than inside this step.
                Ui.Invoke(f, "btnSearch_Click");
                // The entries are taken from the form's only ListBox after the search and before
                // OK closes it.
                found.AddRange(f.Controls.OfType<ListBox>().Single().Items.Cast<string>());
                Ui.Invoke(f, "btnOK_Click");
            }))));
            Ui.Invoke(m_editor, "tsmiNet_Click");

            // Exactly one entry is found, and it begins with the loopback address followed by a
            // space and more text.
            Assert.StartsWith("127.0.0.1 ", Assert.Single(found));
            // The stored IP list now equals what the search listed, and mode 1 marks the network
            // link both in CConstant and in the language file.
            Assert.Equal(found, NetDataLocal.ReadIPs());
            Assert.Equal(1, CConstant.SPorNet);
            Assert.Contains("Communication=1", File.ReadAllText(Ini));
            // The editor's status label ends with "IP:", the found entry and a line feed.
            Assert.EndsWith("IP:" + found[0] + "\n", Ui.Field<Label>(m_editor, "lblSerialTip").Text);

            // Frames logged so far; only those after this count belong to the detection below.
            int sent = m_device.Frames().Length;
            string[] shown = Detect();
            // The stub logs each frame with the link it came over, so the "tcp" prefix shows
            // detection used the network.
            Assert.Contains("tcp 55 D1 D3", m_device.Frames().Skip(sent));
            Assert.Equal("主控 C5", shown[0]);
            // Four port lines are among the children of the detected controller line.
            Assert.Equal(4, shown.Count(s => s.StartsWith("主端口")));
        }

        [Fact]
        public void Job22SerialPortChosenIsUsedAndDetectionAsksItThere()
        {
            Ui.Answer(60, Answered.Keep(f =>
            {
                Ui.Field<ComboBox>(f, "cboxPortName").SelectedItem = DeviceStubFixture.Port;
                // The constructor set 57600, so the 115200 asserted below shows the dialog's
                // choice was applied.
                Ui.Field<ComboBox>(f, "cboxBaudRate").SelectedItem = "115200";
                Ui.Invoke(f, "btnOK_Click");
            }));
            Ui.Invoke(m_editor, "tsmiSerial_Click");

            Assert.Equal(DeviceStubFixture.Port, CSPAbstract.SpSetting.PortName);
            Assert.Equal(115200, CSPAbstract.SpSetting.BaudRate);
            Assert.Equal(0, CConstant.SPorNet);
            Assert.Contains("Communication=0", File.ReadAllText(Ini));
            // The status label now ends with a colon and the chosen port name.
            Assert.EndsWith(":" + DeviceStubFixture.Port, Ui.Field<Label>(m_editor, "lblSerialTip").Text);

            int sent = m_device.Frames().Length;
            string[] shown = Detect();
            // The "serial" prefix shows this detection went over the serial link.
            Assert.Contains("serial 55 D1 D3", m_device.Frames().Skip(sent));
            Assert.Equal("主控 C5", shown[0]);
        }

        [Fact]
        public void DetectionWithoutAnAnsweringControllerSaysSo()
        {
            // With the serial link on COM58, where no answer is expected, the tree holds a single
            // top-level line and no children.
            CSPAbstract.SetProperty("COM58");
            Assert.Equal(new[] { "未检测到主控" }, Detect());
        }
    }
}
