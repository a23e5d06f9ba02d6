/*
 * Base for the correction panels. Subclasses add label/value rows with AddNum and buttons with
 * AddButton, then pass a send job to RunSend. RunSend runs the job on a BackgroundWorker while a
 * modal FrmSendProcess is open. Only one job runs at a time, and its bool result becomes the
 * worker's Result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.Interface;

namespace BelreDor.Correction
{
    /// <summary>
    /// FrmCorrection子窗口的共用部分：一列"标签-数值"输入、按钮行，及经后台线程调用编辑窗口的发送
    /// </summary>
    public class CorrectionPanelBase : UserControl
    {
        protected ICorrection _Icorrection;
        protected TableLayoutPanel _table = new TableLayoutPanel();
        protected FlowLayoutPanel _buttons = new FlowLayoutPanel();
        private BackgroundWorker _worker = new BackgroundWorker();
        private Func<bool> _job;

        public CorrectionPanelBase(ICorrection icorrection)
        {
            _Icorrection = icorrection;
            // Two columns, so each AddNum call fills one row with its label and then its input.
            _table.ColumnCount = 2;
            _table.AutoSize = true;
            _table.Dock = DockStyle.Top;
            _table.Padding = new Padding(10);
            _buttons.Dock = DockStyle.Top;
            _buttons.AutoSize = true;
            _buttons.Padding = new Padding(10, 0, 0, 0);
            Controls.Add(_buttons);
            // Docked controls are laid out from the last one added, so the table sits at the top
            // with the buttons below it.
            Controls.Add(_table);
            // _job runs on the worker thread, so control values it needs are read before RunSend
            // is called.
            _worker.DoWork += delegate(object sender, DoWorkEventArgs e) { e.Result = _job(); };
        }

        /// <summary>
        /// 加一行数值输入
        /// </summary>
        protected NumericUpDown AddNum(string text, int min, int max, int value)
        {
            NumericUpDown num = new NumericUpDown();
            num.Minimum = min;
            num.Maximum = max;
            num.Value = value;
            _table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            _table.Controls.Add(num);
            return num;
        }

        protected Button AddButton(string text, EventHandler click)
        {
            Button btn = new Button { Text = text, AutoSize = true };
            btn.Click += click;
            _buttons.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 后台执行发送并显示进度窗口(同其它子窗口的FrmSendProcess用法)
        /// </summary>
        protected void RunSend(Func<bool> job)
        {
            // A click while a job is running is ignored instead of replacing _job.
            if (_worker.IsBusy)
            {
                return;
            }
            _job = job;
            _worker.RunWorkerAsync();
            // The worker is started before the modal window opens; ShowDialog returns when that
            // window closes.
            new FrmSendProcess(_worker).ShowDialog();
        }
    }
}
