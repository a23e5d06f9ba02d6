using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Job 17 in both editors: FrmColor's brightness, colour temperature (presets and custom RGB),
    /// current gain, light modes, default and send, and the values kept in the project.
    /// </summary>
    public class EditorColorTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        readonly DeviceStubFixture m_device;

        public EditorColorTests(DeviceStubFixture device)
        {
            m_device = device;
            Editors.Serial();
        }

        public void Dispose()
        {
            Ui.Cleanup();
        }

        /// <summary>The last card parameter frame (55 CA A1): its 32 data bytes.</summary>
        byte[] Parameters()
        {
            return Editors.Frames(m_device, "serial 55 CA A1").Last();
        }

        /// <summary>Red gain, green gain, blue gain, red, green, blue, lock bit (0 while the gains are linked) and brightness in a 55 CA A1 frame.</summary>
        static int[] Colour(byte[] a1)
        {
            return new int[] { a1[1], a1[23], a1[22], a1[17], a1[16], a1[15], a1[29] >> 2 & 1, a1[31] };
        }

        static void Keys(Form f, params Keys[] keys)
        {
            foreach (Keys k in keys)
            {
                typeof(FrmColor).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { k });
            }
        }

        /// <summary>Opens FrmColor from the editor as the toolbar (colour) or the menu (micro) does, and runs the steps in it.</summary>
        static void InColor(Form editor, int type, Action<Form> steps)
        {
            Ui.Answer(f => { steps(f); f.Close(); });
            Editors.Click(editor, type == Editors.Micro ? "tsmiLight_Click" : "pbBright_MouseDown");
        }

        [Theory]
        [InlineData(Editors.Colour)]
        [InlineData(Editors.Micro)]
        public void Job17BrightnessColourAndGainAreSentAndKeptInTheProject(int type)
        {
            using (Form editor = Editors.Open(type))
            {
                byte[] preset = null, custom = null, single = null, gains = null;
                InColor(editor, type, f =>
                {
                    // brightness 100 (shown 101), sent alone on release
                    Ui.Field<TrackBar>(f, "hbarLight").Value = 100;
                    Ui.Invoke(f, "hbarLight_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal("101", Ui.Field<Label>(f, "lblLight").Text);
                    // Y, D, E, A shows the colour temperature and gain panels
                    Keys(f, System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.D, System.Windows.Forms.Keys.E, System.Windows.Forms.Keys.A);
                    Assert.True(Ui.Field<GroupBox>(f, "groupBox2").Visible);
                    Ui.Field<RadioButton>(f, "rBut6500K").Checked = true;
                    preset = Parameters();
                    Ui.Field<RadioButton>(f, "rButUserColorT").Checked = true;
                    Ui.Field<TrackBar>(f, "barRed").Value = 200;
                    Ui.Invoke(f, "barRed_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    single = Editors.Frames(m_device, "serial 55 CA A7").Last();
                    Ui.Invoke(f, "btnSend_Click");
                    custom = Parameters();
                    // linked gains follow red
                    Ui.Field<CheckBox>(f, "cboxLink").Checked = true;
                    Ui.Field<TrackBar>(f, "tBarRed").Value = 150;
                    Ui.Invoke(f, "tBarRed_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    gains = Parameters();
                });

                Assert.Equal(new byte[] { 100, 100 }, Editors.Frames(m_device, "serial 55 CA A5").Last());
                Assert.Equal(new[] { 255, 255, 230 }, Colour(preset).Skip(3).Take(3));
                Assert.Equal(100, Colour(preset)[7]);
                Assert.Equal(new byte[] { 200, 255, 255, (200 + 255 + 255) & 0xFF }, single);
                Assert.Equal(new[] { 200, 255, 255 }, Colour(custom).Skip(3).Take(3));
                Assert.Equal(new[] { 150, 150, 150, 200, 255, 255, 0, 100 }, Colour(gains));
                editor.Close();
            }
            CParaLow_Data saved = Editors.Saved(Editors.Device);
            Assert.Equal(new[] { 150, 150, 150, 200, 255, 255, 0, 100 },
                new int[] { saved.PhyAddress, saved.SingleLineP[0], saved.SingleLineP[1], saved.TemperatureRed, saved.TemperatrueGrn, saved.TemperatrueBlu, saved.Lock, saved.Light });
        }

        /// <summary>
        /// A light mode applies its row of the product's table (gains, colour, gain link) with the
        /// brightness shown, then its gamma as a lookup table; a product without a table gets the
        /// four default modes.
        /// </summary>
        [Fact]
        public void LightModeSendsItsRowOfTheTableAndItsGamma()
        {
            int type = Editors.Micro;
            using (Form editor = Editors.Open(type))
            {
                // a micro project has no light-mode table
                CParaLow_Data para = Ui.Field<CParaLow_Data>(editor, "SPdata");
                Assert.Empty(para.lightmode);
                int lookup = Editors.Frames(m_device, "serial 55 CB").Length;
                byte[] first = null, third = null;
                InColor(editor, type, f =>
                {
                    Ui.Invoke(f, "btnMode1_Click");
                    first = Parameters();
                    CLightMode mode = para.lightmode[para.SelectIndex][2];
                    mode.electricR = 100; mode.electricG = 110; mode.electricB = 120;
                    mode.colorR = 250; mode.colorG = 240; mode.colorB = 230;
                    mode.link = 1; mode.gamma = "2.2";
                    Ui.Field<TrackBar>(f, "hbarLight").Value = 80;
                    Ui.Invoke(f, "btnMode3_Click");
                    third = Parameters();
                });

                Assert.Equal(4, para.lightmode[para.SelectIndex].Length);
                // the default modes: full gains and colour, gains linked
                Assert.Equal(new[] { 255, 255, 255, 255, 255, 255, 0 }, Colour(first).Take(7));
                Assert.Equal(new[] { 100, 110, 120, 250, 240, 230, 1, 80 }, Colour(third));
                Assert.True(Editors.Frames(m_device, "serial 55 CB").Length > lookup);
            }
        }

        /// <summary>Gains stop at 172 until 0 is typed four times; Default puts gains, colour and brightness back.</summary>
        [Fact]
        public void GainsAreCappedUntilUnlockedAndDefaultRestoresTheSettings()
        {
            using (Form editor = Editors.Open(Editors.Colour))
            {
                byte[] restored = null;
                int[] capped = null;
                InColor(editor, Editors.Colour, f =>
                {
                    Keys(f, System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.D, System.Windows.Forms.Keys.E, System.Windows.Forms.Keys.A);
                    TrackBar green = Ui.Field<TrackBar>(f, "tBarGreen");
                    green.Value = 255;
                    int first = green.Value;
                    Keys(f, System.Windows.Forms.Keys.D0, System.Windows.Forms.Keys.NumPad0, System.Windows.Forms.Keys.D0, System.Windows.Forms.Keys.D0);
                    green.Value = 255;
                    capped = new[] { first, green.Value };
                    Ui.Field<RadioButton>(f, "rBut2800K").Checked = true;
                    Ui.Invoke(f, "btnDefault_Click");
                    restored = Parameters();
                });

                Assert.Equal(new[] { 172, 255 }, capped);
                Assert.Equal(new[] { 172, 172, 172, 255, 255, 255, 1, 255 }, Colour(restored));
            }
        }
    }
}
