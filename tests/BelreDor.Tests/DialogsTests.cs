using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelreDor.Tests
{
    /// <summary>
    /// The new BelreDor dialogs: the wizard's progress box (job 11), the .SBIN package (job 24) and the
    /// EDID block (job 26). Forms need a display (xvfb-run).
    /// </summary>
    public class DialogsTests
    {
        static DialogResult ShowProgress(bool result)
        {
            using (Form owner = new Form())   // installs the UI synchronization context
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += (s, e) => e.Result = result;
                worker.RunWorkerAsync();
                FrmWorkProgress frm = new FrmWorkProgress(new List<string> { "busy", "ok", "fail" }, worker, true, true);
                // A failure waits for the user: answer it from a timer.
                Timer timer = new Timer() { Interval = 1500 };
                timer.Tick += (s, e) => { timer.Stop(); if (frm.AcceptButton != null) frm.AcceptButton.PerformClick(); };
                timer.Start();
                return frm.ShowDialog();
            }
        }

        [Fact]
        public void WorkProgressClosesWithOkOnlyWhenTheWorkerSucceeds()
        {
            Assert.Equal(DialogResult.OK, ShowProgress(true));
            Assert.Equal(DialogResult.Abort, ShowProgress(false));
        }

        [Fact]
        public void FilePackageHeaderCarriesTheUpgradeType()
        {
            byte[] package = FrmFilePackage.Pack("DMX", new byte[] { 7, 8 });
            Assert.Equal(258, package.Length);
            Assert.Equal("DMX", System.Text.Encoding.ASCII.GetString(package, 0, 3));
            Assert.Equal(new byte[] { 7, 8 }, package.Skip(256));
        }

        [Fact]
        public void EdidBlockAnnouncesTheResolutionWithAValidChecksum()
        {
            byte[] edid = FrmDviEDID.BuildEdid(1920, 1080, 60);
            Assert.Equal(128, edid.Length);
            Assert.Equal(0, edid.Sum(b => b) % 256);
            Assert.Equal(1920, edid[56] | (edid[58] >> 4) << 8);
            Assert.Equal(1080, edid[59] | (edid[61] >> 4) << 8);
        }
    }
}
