using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelreDor
{
    /// <summary>
    /// Send box for a started worker whose Result is a bool: a busy text, then the success or
    /// failure text; closes with OK on success (Abort on failure, once the user confirms).
    /// </summary>
    public class FrmSendProcess : FrmWorkProgress
    {
        public FrmSendProcess(BackgroundWorker worker)
            : this(worker, null)
        {
        }

        public FrmSendProcess(BackgroundWorker worker, string text)
            : base(GetTexts(text), worker, true, true)
        {
        }

        private static List<string> GetTexts(string text)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            return new List<string>() { text ?? "正在发送，请稍候...", resources.GetString("String24"), resources.GetString("String25") };
        }

        /// <summary>
        /// Runs work on a worker behind this box; true when it returned true.
        /// </summary>
        internal static bool Run(Func<bool> work)
        {
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += (s, e) => e.Result = work();
                worker.RunWorkerAsync();
                using (FrmSendProcess frm = new FrmSendProcess(worker))
                {
                    return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                }
            }
        }
    }
}
