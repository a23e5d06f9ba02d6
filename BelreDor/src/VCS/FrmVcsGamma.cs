/*
 * Dialog with one gamma box whose 发送 and 固化 buttons drive two delegates: gen receives the box
 * value times ten and prepares the table, then send transmits it, saving on the card when its flag
 * is true. The result is reported in a message box. The public constructor binds both delegates to
 * a CVcsAdvancedData; the protected one lets derived dialogs supply others.
 */
using System;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;

namespace BelreDor.VCS
{
    /// <summary>
    /// Gamma设置：按Gamma值生成Gamma表，发送到卡(临时)或固化到卡
    /// </summary>
    public class FrmVcsGamma : FrmDialog
    {
        /// <summary>
        /// 1.0 to 5.0 in steps of 0.1, so gen receives 10..50.
        /// </summary>
        protected NumericUpDown numGamma = new NumericUpDown { Minimum = 1, Maximum = 5, DecimalPlaces = 1, Increment = 0.1M };
        protected TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        protected FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
        private Action<int> m_gen;
        private Func<bool, bool> m_send;

        /// <summary>
        /// gen stores the new value in m_nGammaValue before GenDefaultGamma, and send reads
        /// GetGammaTableForSend only when called, so each send carries the table just built.
        /// </summary>
        public FrmVcsGamma(CVcsAdvancedData data)
            : this(data.m_nGammaValue,
                   delegate(int n) { data.m_nGammaValue = n; data.GenDefaultGamma(); },
                   delegate(bool bSave) { return new CMethodVcsAdvanced().SendDebugGamma(data, data.GetGammaTableForSend(), bSave); })
        {
        }

        /// <param name="nGammaValue">Gamma值的10倍</param>
        /// <param name="gen">按新Gamma值生成表</param>
        /// <param name="send">发送表，参数为true时固化</param>
        protected FrmVcsGamma(int nGammaValue, Action<int> gen, Func<bool, bool> send)
        {
            m_gen = gen;
            m_send = send;
            Text = Application.ProductName;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The stored value is ten times gamma: 22 shows as 2.2, while 0 or 60 are clamped to
            // 1.0 or 5.0, since the box throws for values outside its range.
            numGamma.Value = Math.Max(numGamma.Minimum, Math.Min(numGamma.Maximum, nGammaValue / 10.0M));
            table.Controls.Add(new Label { Text = "Gamma值", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(numGamma);
            AddButton("发送", delegate { Send(false); });
            AddButton("固化", delegate { Send(true); });
            AddButton("关闭", delegate { Close(); });
            FlowLayoutPanel main = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            main.Controls.Add(table);
            main.Controls.Add(buttons);
            Controls.Add(main);
        }

        protected void AddButton(string text, EventHandler click)
        {
            Button btn = new Button { Text = text, AutoSize = true };
            btn.Click += click;
            buttons.Controls.Add(btn);
        }

        /// <summary>
        /// 生成当前Gamma值的表再发送
        /// </summary>
        protected virtual void Send(bool bSave)
        {
            // The table is rebuilt on every send, so what goes out matches the box even when it
            // was not changed; 2.2 gives 22.
            m_gen((int)Math.Round(numGamma.Value * 10));
            Cursor = Cursors.WaitCursor;
            // The send runs on the UI thread; the wait cursor is the only sign of progress while
            // it blocks.
            bool bOK = m_send(bSave);
            Cursor = Cursors.Default;
            MessageBox.Show(bOK ? "发送成功" : "发送失败", Application.ProductName);
        }
    }
}
