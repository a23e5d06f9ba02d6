using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// Draw Dot (job 32): the editors start the map editor PriraVia\PriraVia.exe that
    /// BelreDor's build puts beside the program. Forms need a display (xvfb-run).
    /// </summary>
    public class DrawDotTests : IDisposable
    {
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentUICulture;
        readonly string m_directory = Environment.CurrentDirectory;

        public void Dispose()
        {
            Environment.CurrentDirectory = m_directory;
            Ui.Cleanup();
            Thread.CurrentThread.CurrentUICulture = m_culture;
        }

        /// <summary>The processes running this build's PriraVia.exe (Mono names them all mono-sgen).</summary>
        static Process[] PriraVia(string exe)
        {
            return Process.GetProcesses().Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(exe); }
                catch (IOException) { return false; }
                catch (UnauthorizedAccessException) { return false; }
            }).ToArray();
        }

        [Fact]
        public void DrawDotStartsTheMapEditorBesideTheProgram()
        {
            string root = Path.GetDirectoryName(typeof(DrawDotTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "BelreDor")))
                root = Path.GetDirectoryName(root);
            string output = Path.Combine(root, "BelreDor", "bin", "Debug", "net48");
            string exe = Path.Combine(output, "PriraVia", "PriraVia.exe");
            Assert.True(File.Exists(Path.Combine(output, "PriraVia", "Config", "sp.xml")));

            Ui.NewProject(2);
            using (FrmContainerM editor = new FrmContainerM())
            {
                editor.Show();
                Application.DoEvents();
                // the program runs in its output folder (run.sh)
                Environment.CurrentDirectory = output;
                Ui.Invoke(editor, "tsmiDrawDot_Click");
            }
            Process[] started = new Process[0];
            for (int i = 0; i < 50 && started.Length == 0; i++)
            {
                Thread.Sleep(100);
                started = PriraVia(exe);
            }
            try
            {
                Assert.Single(started);
                // still running once its window is up (a wrong start path ends it at once)
                Thread.Sleep(3000);
                Assert.False(started[0].HasExited);
            }
            finally
            {
                foreach (Process p in started)
                    p.Kill();
            }
        }
    }
}
