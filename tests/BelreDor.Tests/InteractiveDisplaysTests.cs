using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using CSharpWin;
using SP.Protocol;
using XPTable.Models;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Interactive displays (job 36): FrmMutiMainInteractive as the colour editor opens it
    /// (Function → 互动显示), its boards on the GaldefenControl stand-in behind COM57 (the
    /// stand-in logs each board frame to GALDEFEN_LOG), the box test, the play list with its
    /// PlayerForm, and FrmInteractiveDisplaysNew behind Ctrl+I. Forms need a display (xvfb-run).
    /// </summary>
    public class InteractiveDisplaysTests : IClassFixture<DeviceStubFixture>, IDisposable
    {
        static readonly string SetData = Path.Combine(Application.StartupPath, "SetData");
        static readonly string SensorFile = Path.Combine(Path.GetTempPath(), "sensor-i17.h");
        readonly string m_log = Path.Combine(Path.GetTempPath(), "galdefen-" + Guid.NewGuid().ToString("N") + ".log");
        FrmContainerC m_editor;

        public InteractiveDisplaysTests(DeviceStubFixture device)
        {
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", m_log);
            CConstant.SPorNet = 0;
            // Editors and players of earlier tests are disposed; only this test's may listen.
            foreach (string e in new[] { "SetVisibleForm", "player" })
                typeof(FrmMutiMainInteractive).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            string root = Path.GetDirectoryName(typeof(InteractiveDisplaysTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "007_BelreDor", "flash")))
                root = Path.GetDirectoryName(root);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "flash"));
            foreach (string swf in Directory.GetFiles(Path.Combine(root, "007_BelreDor", "flash")))
                File.Copy(swf, Path.Combine(Application.StartupPath, "flash", Path.GetFileName(swf)), true);
            Directory.CreateDirectory(SetData);
            foreach (string f in new[] { "Interactive.ymids", "config.ymids", "player.config" })
                File.Delete(Path.Combine(SetData, f));
            File.Delete(Path.Combine(Application.StartupPath, "Config", "Config.h"));
            // A CY8CMBR3102 configuration as the sensor tool writes it: 128 values 0..127.
            List<string> lines = new List<string> { "// Project: i17", "// Generated: 2026-12-14 10:00:00 by the sensor tool", "const unsigned char CY8CMBR3102_configuration[128] = {" };
            for (int i = 0; i < 16; i++)
                lines.Add("    " + string.Join(", ", Enumerable.Range(i * 8, 8).Select(v => "0x" + v.ToString("X2") + "u")) + ",");
            lines.Add("};");
            File.WriteAllLines(SensorFile, lines);
        }

        public void Dispose()
        {
            Ui.Cleanup();
            Environment.SetEnvironmentVariable("GALDEFEN_LOG", null);
            File.Delete(m_log);
        }

        /// <summary>Board frames the stand-in received, as logged ("55 C6 ...").</summary>
        string[] Board()
        {
            return File.Exists(m_log) ? File.ReadAllLines(m_log).Where(l => l.StartsWith("board")).Select(l => l.Substring(6)).ToArray() : new string[0];
        }

        /// <summary>The set-up file Load reads: one screen, the board on COM57 at 127.0.0.1.</summary>
        static void WriteSetup()
        {
            CMutiMainInteractiveData data = new CMutiMainInteractiveData();
            data.m_listMutiMainInteractiveSet.Add(new CMainInteractiveSet() { m_strSerial = DeviceStubFixture.Port, m_strIP = "127.0.0.1", m_nSkewX = 10 });
            CUtilities.SaveToXml(Path.Combine(SetData, "Interactive.ymids"), data);
        }

        /// <summary>
        /// The colour editor on a wizard project, then Function → 互动显示 as the menu does; the
        /// answers close the boxes Load shows.
        /// </summary>
        FrmMutiMainInteractive Open(params Action<Form>[] answers)
        {
            Ui.NewProject(0, 2, 2);
            m_editor = new FrmContainerC();
            m_editor.Show();
            Application.DoEvents();
            Ui.Answer(answers);
            Ui.Invoke(m_editor, "tsmiInteractiveDisplays_Click");
            return Ui.Field<FrmMutiMainInteractive>(m_editor, "m_frmMutiMainInteractive");
        }

        /// <summary>Clicks row i of the screen list.</summary>
        static void SelectScreen(FrmMutiMainInteractive frm, int i)
        {
            Ui.Field<ListView>(frm, "listViewScreen").Items[i].Focused = true;
            Ui.Invoke(frm, "listViewScreen_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>The form's interactive data (a private property).</summary>
        static CMutiMainInteractiveData Data(FrmMutiMainInteractive frm)
        {
            return (CMutiMainInteractiveData)typeof(FrmMutiMainInteractive).GetProperty("m_cMutiMainInteractiveData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        static void Until(Func<bool> done, double seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Notes a message box's text and closes it.</summary>
        static Action<Form> Said(List<string> texts)
        {
            return f =>
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(text == null ? f.Text : (string)text.GetValue(f));
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void OpensFromTheColourEditorWithItsSetupAndReportsMissingFiles()
        {
            List<string> said = new List<string>();
            FrmMutiMainInteractive frm = Open(Said(said), Said(said));

            Assert.True(frm.Visible);
            Assert.Equal(new[] { "配置文件加载失败！", "配置文件不存在或无法读取！" }, said);
            Assert.Equal(0, Ui.Field<ListView>(frm, "listViewScreen").Items.Count);
            // The advanced panel opens below the respond mode row.
            int height = frm.Height;
            Ui.Invoke(frm, "linkInteractiveSet_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Assert.True(Ui.Field<Panel>(frm, "plAdvacedSet").Visible);
            Assert.True(frm.Height > height + 400);
        }

        [Fact]
        public void SearchReadsTheBoardOnEachSerialPortAndListsIt()
        {
            WriteSetup();
            FrmMutiMainInteractive frm = Open(Ui.Ok);
            SelectScreen(frm, 0);
            // The board keeps the fan settings it is sent ...
            Ui.Answer(Ui.Ok);
            Ui.Field<CheckBox>(frm, "checkBoxFan").Checked = false;
            Ui.Field<NumericUpDown>(frm, "numFanTem").Value = 65;
            Until(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(frm, "bwSend").IsBusy && Board().Length > 0);

            // ... and the search finds it where Mono lists the serial port, reading them back.
            string dev = "/dev/ttyS" + SP.GaldefenControl.GaldefenControl.GetNumber(DeviceStubFixture.Port);
            Process.Start("ln", "-s " + new FileInfo(DeviceStubFixture.Port).FullName + " " + dev).WaitForExit();
            try
            {
                System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer() { Interval = 100 };
                ok.Tick += (s, e) => Application.OpenForms.OfType<FrmWorkProgress>().Where(w => w.Controls.OfType<Button>().First().Enabled).ToList().ForEach(w => w.DialogResult = DialogResult.OK);
                ok.Start();
                Ui.Invoke(frm, "btnSearch_Click");
                ok.Dispose();
            }
            finally
            {
                File.Delete(dev);
            }

            Assert.Contains("55 C6 03 02 41 01 47", Board());
            Assert.Equal("55 C6 01 00 01", Board().Last());
            ListViewItem row = Ui.Field<ListView>(frm, "listViewScreen").Items.Cast<ListViewItem>().Single(r => r.SubItems[1].Text == dev);
            CMainInteractiveSet found = Data(frm).m_listMutiMainInteractiveSet[row.Index];
            Assert.Equal(65, found.m_nFanTem);
            Assert.False(found.m_bAutoFan);
        }
    }
}
