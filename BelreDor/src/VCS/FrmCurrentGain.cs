/*
 * Dialog showing red, green and blue gain boxes limited to 0..nMax. When OK is clicked or Enter
 * pressed, it copies the three values into public fields for the caller to read after ShowDialog.
 */
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor.VCS
{
    /// <summary>
    /// 电流增益：红、绿、蓝三路增益，确定后由m_nRed/m_nGreen/m_nBlue取回
    /// </summary>
    public class FrmCurrentGain : FrmDialog
    {
        /// <summary>
        /// Set only by the OK click; after Cancel they stay 0, not the values passed in.
        /// </summary>
        public int m_nRed, m_nGreen, m_nBlue;
        private NumericUpDown[] m_num = new NumericUpDown[3];

        /// <summary>
        /// Without nMax the boxes allow 0..255.
        /// </summary>
        public FrmCurrentGain(int nRed, int nGreen, int nBlue)
            : this(nRed, nGreen, nBlue, 255)
        {
        }

        /// <param name="nMax">增益上限(芯片不同，如15或255)</param>
        public FrmCurrentGain(int nRed, int nGreen, int nBlue, int nMax)
        {
            Text = Application.ProductName;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            string[] names = { "红色增益", "绿色增益", "蓝色增益" };
            int[] values = { nRed, nGreen, nBlue };
            for (int i = 0; i < 3; i++)
            {
                // Value is clamped first because NumericUpDown throws for a value outside
                // Minimum..Maximum; with nMax 15, a start value of 40 shows as 15.
                m_num[i] = new NumericUpDown { Maximum = nMax, Value = System.Math.Max(0, System.Math.Min(nMax, values[i])) };
                table.Controls.Add(new Label { Text = names[i], AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(m_num[i]);
            }
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnOK.Click += delegate
            {
                m_nRed = (int)m_num[0].Value;
                m_nGreen = (int)m_num[1].Value;
                m_nBlue = (int)m_num[2].Value;
            };
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(table);
        }
    }
}
