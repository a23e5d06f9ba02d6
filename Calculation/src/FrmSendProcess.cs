using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calculation.Language;

namespace Calculation
{
    /// <summary>
    /// Modal wait box. Built without a Designer: a text and a running bar, no close button.
    /// </summary>
    public partial class FrmSendProcess : Form
    {
        private ComponentResourceManager _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

        /// <summary>The caller closes this box when its work is done.</summary>
        public FrmSendProcess()
        {
            this.Text = Application.ProductName;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(300, 70);
            Label lblText = new Label() { Text = _resources.GetString("String1"), Location = new Point(12, 10), Size = new Size(276, 20) };
            ProgressBar bar = new ProgressBar() { Style = ProgressBarStyle.Marquee, Location = new Point(12, 36), Size = new Size(276, 20) };
            this.Controls.Add(lblText);
            this.Controls.Add(bar);
        }

        /// <summary>
        /// Watches the given (already started) worker: when it completes the box closes with OK for
        /// a true result and Abort otherwise (an error counts as failure), then tells the user.
        /// </summary>
        public FrmSendProcess(BackgroundWorker worker)
            : this()
        {
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The callers reuse their worker, so the next box must not find this one subscribed.
            ((BackgroundWorker)sender).RunWorkerCompleted -= worker_RunWorkerCompleted;
            bool ok = e.Error == null && !e.Cancelled && e.Result is bool && (bool)e.Result;
            this.DialogResult = ok ? DialogResult.OK : DialogResult.Abort;
            MessageBox.Show(_resources.GetString(ok ? "String4" : "String5"), Application.ProductName,
                MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
