using System;
using System.Linq;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 15 in both editors: the four output ports selected, paired as backup (redundant)
    /// ports and released, and a port's windows copied onto another.
    /// </summary>
    public class EditorPortTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;

        public EditorPortTests(DeviceStubFixture device)
        {
            m_device = device;
            Editors.Serial();
            CConstant.Manual = false;
        }

        public void Dispose()
        {
            Ui.Cleanup();
        }

        /// <summary>The backup menu items of the editor: micro names them tsmiPnRedu, colour pnReduPort.</summary>
        static string Redu(int type, int port)
        {
            return type == Editors.Micro ? "tsmiP" + port + "Redu_Click" : "p" + port + "ReduPort_Click";
        }

        static ToolStripItem Item(Form editor, int type, int port)
        {
            return Ui.Field<ToolStripItem>(editor, type == Editors.Micro ? "tsmiP" + port + "Redu" : "p" + port + "ReduPort");
        }

        /// <summary>A right click on port n's button: the menu for that port.</summary>
        static void Menu(Form editor, int type, int port)
        {
            Editors.Click(editor, "pbPort1_Click", "pbPort" + port, MouseButtons.Right);
            Ui.Field<ContextMenuStrip>(editor, type == Editors.Micro ? "cmsPort" : "cmsReduSet").Close();
        }

        /// <summary>Width, height, start X and start Y of each port in the last 55 CA A2 frame.</summary>
        int[][] SentPorts()
        {
            byte[] frame = Editors.Frames(m_device, "serial 55 CA A2").Last();
            return Enumerable.Range(0, 4).Select(p => Enumerable.Range(0, 4).Select(v => frame[p * 8 + v * 2] << 8 | frame[p * 8 + v * 2 + 1]).ToArray()).ToArray();
        }

        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void Job15PortsAreSelectedBackedUpAndCopiedAndSentSo(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                // port 2 selected: a 2 x 2 window connected there
                Editors.Click(editor, "pbPort1_Click", "pbPort2");
                Assert.Equal(1, Ui.Field<int>(editor, "mainPort"));
                Editors.Click(editor, "pbAdd_MouseDown");
                Editors.Click(editor, "plWindow_MouseDown", null, MouseButtons.Left, 640, 320);
                Editors.Click(editor, "pBoxConnect_MouseDown", "pBoxConnect1");
                Assert.Equal(1, Editors.Port(editor, 1).GetParameter().Single().MainPort);

                // port 3 backs up port 1; port 1's windows copied onto port 4
                Menu(editor, type, 3);
                Editors.Click(editor, Redu(type, 1));
                Editors.Click(editor, "pbPort1_Click", "pbPort1");
                Menu(editor, type, 1);
                Editors.Click(editor, "tsmiCopy_Click");
                Menu(editor, type, 4);
                Editors.Click(editor, "tsmiPaste_Click");
                Assert.True(Editors.Port(editor, 2).IsRedu && Editors.Port(editor, 0).haveRedu);
                Assert.Equal(2, Editors.Port(editor, 0).reduPort);
                Assert.Equal(Editors.Windows(editor, 0).Length, Editors.Windows(editor, 3).Length);
                Assert.All(Editors.Port(editor, 3).GetParameter(), w => Assert.Equal(3, w.MainPort));

                Ui.Answer(60);
                Editors.Click(editor, "lblSend_MouseUp");
            }
            int[][] ports = SentPorts();
            Assert.Equal(new[] { 128, 96, 0, 0 }, ports[0]);
            Assert.Equal(type == Editors.Micro ? new[] { 256, 64, 640, 320 } : new[] { 64, 64, 640, 320 }, ports[1]);
            Assert.Equal(ports[0], ports[2]);
            Assert.Equal(ports[0], ports[3]);
        }

        /// <summary>
        /// A port offers as backup only ports that neither are one nor have one; a backup port
        /// offers only its release, cannot be selected, and the release frees both sides.
        /// </summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void BackupPairingOffersFreePortsAndItsReleaseFreesBoth(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                Menu(editor, type, 2);
                Assert.Equal(new[] { true, false, true, true }, Enumerable.Range(1, 4).Select(p => Item(editor, type, p).Available));
                Editors.Click(editor, Redu(type, 1));
                Assert.True(Editors.Port(editor, 1).IsRedu);
                Assert.Equal(0, Editors.Port(editor, 1).Redu2port);
                Assert.Empty(Editors.Windows(editor, 1));

                Editors.Click(editor, "pbPort1_Click", "pbPort2");
                Assert.Equal(0, Ui.Field<int>(editor, "mainPort"));
                Menu(editor, type, 2);
                Assert.True(Ui.Field<ToolStripItem>(editor, type == Editors.Micro ? "tsmiRelieveRedu" : "relieveRedu").Available);
                Assert.False(Ui.Field<ToolStripItem>(editor, "tsmiCopy").Available);
                Menu(editor, type, 3);
                Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(1, 4).Select(p => Item(editor, type, p).Available));

                Menu(editor, type, 2);
                Editors.Click(editor, type == Editors.Micro ? "tsmiRelieveRedu_Click" : "relieveRedu_Click");
                Assert.False(Editors.Port(editor, 1).IsRedu);
                Assert.False(Editors.Port(editor, 0).haveRedu);
                Editors.Click(editor, "pbPort1_Click", "pbPort2");
                Assert.Equal(1, Ui.Field<int>(editor, "mainPort"));
            }
        }
    }
}
