using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Modal progress box for a worker the caller has already started. info holds three texts:
    /// the busy text, the success text and the failure text. When the worker completes the box
    /// shows the success or failure text; a success closes it by itself with OK when autoClose is
    /// set, otherwise the user closes it with the button (OK on success, Abort on failure).
    /// </summary>
    public class FrmWorkProgress : FrmDialog
    {
        private List<string> m_listInfo;
        private bool m_bResultIsBool;
        private bool m_bAutoClose;
        private Label lblInfo;
        private ProgressBar progressBar1;
        private Button btnOK;

        /// <param name="resultIsBool">true: the worker's Result (a bool) tells success from failure;
        /// false: any completion without an error is a success.</param>
        public FrmWorkProgress(List<string> info, BackgroundWorker worker, bool resultIsBool, bool autoClose)
        {
            m_listInfo = info;
            m_bResultIsBool = resultIsBool;
            m_bAutoClose = autoClose;
            this.Text = Application.ProductName;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(340, 110);
            lblInfo = new Label() { Text = GetInfo(0), Location = new Point(12, 12), Size = new Size(316, 34) };
            progressBar1 = new ProgressBar() { Style = ProgressBarStyle.Marquee, Location = new Point(12, 48), Size = new Size(316, 20) };
            btnOK = new Button() { Text = "确定", Location = new Point(253, 76), Size = new Size(75, 25), Enabled = false, ForeColor = SystemColors.ControlText };
            btnOK.Click += (s, e) => this.Close();
            this.Controls.AddRange(new Control[] { lblInfo, progressBar1, btnOK });
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        /// <summary>
        /// Counted progress: the worker reports the number of items done (1..total).
        /// </summary>
        public FrmWorkProgress(List<string> info, BackgroundWorker worker, int total)
            : this(info, worker, true, true)
        {
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Maximum = Math.Max(total, 1);
            worker.ProgressChanged += worker_ProgressChanged;
        }

        private string GetInfo(int index)
        {
            return (m_listInfo != null && index < m_listInfo.Count) ? m_listInfo[index] : string.Empty;
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = Math.Min(Math.Max(e.ProgressPercentage, 0), progressBar1.Maximum);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The callers reuse their worker, so the next box must not find this one subscribed.
            BackgroundWorker worker = (BackgroundWorker)sender;
            worker.RunWorkerCompleted -= worker_RunWorkerCompleted;
            worker.ProgressChanged -= worker_ProgressChanged;
            bool ok = e.Error == null && !e.Cancelled && (!m_bResultIsBool || (e.Result is bool && (bool)e.Result));
            lblInfo.Text = GetInfo(ok ? 1 : 2);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Value = ok ? progressBar1.Maximum : progressBar1.Minimum;
            btnOK.DialogResult = ok ? DialogResult.OK : DialogResult.Abort;
            if (ok && m_bAutoClose)
            {
                // The success text stays readable for a moment before the box closes.
                Timer timer = new Timer() { Interval = 800 };
                timer.Tick += (s, a) => { timer.Dispose(); this.DialogResult = DialogResult.OK; };
                timer.Start();
            }
            else
            {
                btnOK.Enabled = true;
                this.AcceptButton = btnOK;
            }
        }
    }
}
