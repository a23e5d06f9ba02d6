using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using SP.InternetPort;
using SP.SerialPort;
using Xunit;
using Galdefen = SP.GaldefenControl.GaldefenControl;
using Timer = System.Windows.Forms.Timer;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 16 in both editors: Send (and in the micro editor Save on the card) through
    /// C_MethodUI behind FrmSendProcess, over the serial port and, after the communication mode is
    /// switched, over the network.
    /// </summary>
    public class EditorSendTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;

        public EditorSendTests(DeviceStubFixture device)
        {
            m_device = device;
            Editors.Serial();
            CConstant.Manual = false;
        }

        public void Dispose()
        {
            Ui.Cleanup();
            Editors.Serial();
        }

        int Count(string head)
        {
            return m_device.Frames().Count(l => l.StartsWith(head + " "));
        }

        static byte[] Distributor(uint address)
        {
            byte[] buff = new byte[32];
            Galdefen.ReadDistributorMemorryEx(0, 0, address, 0, buff, buff.Length, IntPtr.Zero);
            return buff;
        }

        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void Job16SendGoesOverTheSerialPortThenOverTheNetworkAndSaveKeepsItOnTheCard(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                string[] heads = { "serial 55 CA A1", "serial 55 CA A2", "serial 55 CA AF", "serial 55 CA A4", "serial 55 CE A3", "tcp 55 CA A1", "json" };
                int[] before = heads.Select(Count).ToArray();
                Ui.Answer(60);
                Editors.Click(editor, "lblSend_MouseUp");
                // the card's parameters and the ports' load: port 1 is 128 x 96
                Assert.Equal(new[] { 1, 1 }, heads.Take(2).Select((h, i) => Count(h) - before[i]));
                Assert.Equal(new[] { 0, 128, 0, 96 }, Editors.Frames(m_device, "serial 55 CA A2").Last().Take(4).Select(b => (int)b));
                // the micro editor adds the display mode, the distributors' addresses and its 12 micro cards
                Assert.Equal(type == Editors.Micro ? new[] { 1, 1, 12 } : new[] { 0, 0, 0 }, heads.Skip(2).Take(3).Select((h, i) => Count(h) - before[i + 2]));

                // Settings -> network: the IP list 127.0.0.1 confirmed in FrmCommunication
                Ui.Answer(f =>
                {
                    Ui.Field<ListBox>(f, "lboxIP").Items.Clear();
                    Ui.Field<TextBox>(f, "tboxIP").Text = "127.0.0.1";
                    Ui.Invoke(f, "btnAdd_Click");
                    Ui.Invoke(f, "btnOK_Click");
                });
                Editors.Click(editor, "tsmiNet_Click");
                Assert.Equal(1, CConstant.SPorNet);
                Assert.Contains("IP:127.0.0.1", Ui.Field<Label>(editor, "lblSerialTip").Text);

                Ui.Answer(60);
                Editors.Click(editor, "lblSend_MouseUp");
                Assert.Equal(before[5] + 1, Count("tcp 55 CA A1"));
                Assert.Equal(Editors.Frames(m_device, "serial 55 CA A2").Last(), Editors.Frames(m_device, "tcp 55 CA A2").Last());
                // the screen area the windows cover goes to the card's JSON port
                string json = m_device.Frames().Last(l => l.StartsWith("json "));
                Assert.Equal(before[6] + 1, Count("json"));
                Assert.True(json.Contains("128") && json.Contains("96"), json);

                if (type == Editors.Micro)
                {
                    // Send wrote the distributors' addresses to their working memory, Save to the saved copy
                    byte[] working = Distributor(0x000C0000);
                    Ui.Answer(60);
                    Editors.Click(editor, "lblSave_MouseUp");
                    Assert.Equal(working, Distributor(0x808C0000));
                    Assert.NotEqual(new byte[32], working);
                }
            }
        }

        /// <summary>A card that cannot be reached: the send box ends with the failure text and Send stops at the first frame.</summary>
        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void SendToAnAbsentPortEndsInTheFailureBox(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                CSPAbstract.SetProperty("COM98", 57600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                List<string> shown = new List<string>();
                Timer timer = new Timer() { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    FrmSendProcess box = Application.OpenForms.OfType<FrmSendProcess>().FirstOrDefault(f => f.Visible);
                    Button ok = box == null ? null : (Button)typeof(FrmWorkProgress).GetField("btnOK", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    if (ok != null && ok.Enabled)
                    {
                        shown.Add(((Label)typeof(FrmWorkProgress).GetField("lblInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)).Text);
                        ok.PerformClick();
                    }
                };
                timer.Start();
                int sent = m_device.Frames().Length;
                Ui.Answer(60);
                try
                {
                    Editors.Click(editor, "lblSend_MouseUp");
                }
                finally
                {
                    timer.Dispose();
                }

                Assert.Equal(new[] { "操作失败！" }, shown);
                Assert.Equal(sent, m_device.Frames().Length);
            }
        }
    }
}
