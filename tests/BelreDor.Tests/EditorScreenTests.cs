using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 18 in both editors: screen on / off, black / blue screen (micro editor, through the
    /// distributor memory of GaldefenControl) and the video source Auto / A20 / HDMI.
    /// </summary>
    public class EditorScreenTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;

        public EditorScreenTests(DeviceStubFixture device)
        {
            m_device = device;
            Editors.Serial();
        }

        public void Dispose()
        {
            Ui.Cleanup();
            Editors.Serial();
        }

        /// <summary>Answers the next message boxes (Mono's MessageBoxForm), noting their texts.</summary>
        static List<string> Messages(int count)
        {
            List<string> texts = new List<string>();
            Ui.Answer(Enumerable.Repeat<Action<Form>>(f => { texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); f.DialogResult = DialogResult.OK; }, count).ToArray());
            return texts;
        }

        static string[] Checked(Form editor)
        {
            return new[] { "tsmiVideoAuto", "tsmiVideoA20", "tsmiVideoHdmi" }.Where(n => Ui.Field<ToolStripMenuItem>(editor, n).Checked).ToArray();
        }

        [Theory]
        [InlineData(Editors.ColourMdea)]
        [InlineData(Editors.MicroMdea)]
        public void Job18ScreenTurnsOffAndOnBlackScreenAndVideoSourceReachTheCard(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                int start = m_device.Frames().Length;
                List<string> texts = Messages(2);
                Editors.Click(editor, "pbLock_MouseDown");
                Editors.Click(editor, "pbLock_MouseDown");
                Assert.Equal(new[] { "serial 55 CA A6 01 01", "serial 55 CA A6 00 00" }, m_device.Frames().Skip(start));
                Assert.Equal(new[] { "操作成功！", "操作成功！" }, texts);

                if (type == Editors.MicroMdea)
                {
                    // black screen, then back: command 44 with the state before the click, in distributor memory
                    List<byte[]> memory = new List<byte[]>();
                    Messages(2);
                    foreach (int click in new[] { 1, 2 })
                    {
                        Editors.Click(editor, "pbClose_MouseDown");
                        byte[] buff = new byte[2];
                        Galdefen.ReadDistributorMemorryEx(0, 0, 0, 0, buff, buff.Length, IntPtr.Zero);
                        memory.Add(buff);
                    }
                    Assert.Equal(new[] { new byte[] { 44, 0 }, new byte[] { 44, 1 } }, memory);
                }

                // a Mdea project starts on A20; HDMI, then Auto
                Assert.True(Ui.Field<ToolStripMenuItem>(editor, "tsmiVideoSource").Available);
                Assert.Equal(new[] { "tsmiVideoA20" }, Checked(editor));
                start = m_device.Frames().Length;
                Editors.Click(editor, "tsmiVideoHdmi_Click");
                Assert.Equal(new[] { "tsmiVideoHdmi" }, Checked(editor));
                Editors.Click(editor, "tsmiVideoAuto_Click");
                Assert.Equal(new[] { "tsmiVideoAuto" }, Checked(editor));
                Assert.Equal(new[] { "serial 55 CA A8 02 02", "serial 55 CA A8 00 00" }, m_device.Frames().Skip(start));
            }
        }

        /// <summary>
        /// A card that cannot be reached: screen off reports the failure, and the video source keeps
        /// the input it had after its failure message.
        /// </summary>
        [Theory]
        [InlineData(Editors.ColourMdea)]
        [InlineData(Editors.MicroMdea)]
        public void UnreachableCardReportsFailureAndKeepsTheVideoSource(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                CSPAbstract.SetProperty("COM98", 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                List<string> texts = Messages(2);
                Editors.Click(editor, "pbLock_MouseDown");
                Editors.Click(editor, "tsmiVideoHdmi_Click");

                Assert.Equal(new[] { "发送失败，请检查通信连接！", "视频源切换失败！" }, texts);
                Assert.Equal(new[] { "tsmiVideoA20" }, Checked(editor));
                Assert.Equal(1, Ui.Field<BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data>(editor, "SPdata").VideoInput);
            }
        }
    }
}
