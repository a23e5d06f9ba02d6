/*
 * Extends the VCS gamma window for Micro advanced data by passing it three things: the current
 * gamma value, a setter that stores a new value and regenerates the default gamma table, and a
 * sender that sends the table for debugging. It adds a gamma maximum field, which is written into
 * the data just before every send. It also adds an import button that loads a gamma file and sends
 * it at once without saving.
 */
using System;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor
{
    /// <summary>
    /// MICRO的Gamma设置：同VCS的Gamma窗口，另有Gamma最大值与从文件导入Gamma表
    /// </summary>
    public class FrmGammaSetting : BelreDor.VCS.FrmVcsGamma
    {
        private CMicroAdvancedData m_cScanAdvancedData;
        private NumericUpDown numEnd = new NumericUpDown { Maximum = 65535 };

        public FrmGammaSetting(CMicroAdvancedData data)
            : base(data.m_nGammaValue,
                   delegate(int n) { data.m_nGammaValue = n; data.GenDefaultGamma(); },
                   delegate(bool bSave) { return new CMethodMicroAdvanced().SendDebugGamma(data, data.GetGammaTableForSend(), bSave); })
        {
            m_cScanAdvancedData = data;
            // The value is clamped to 0..65535 because NumericUpDown throws when Value is set
            // outside its Minimum (0) and Maximum.
            numEnd.Value = Math.Max(0, Math.Min(65535, data.m_nGammaEnd));
            table.Controls.Add(new Label { Text = "Gamma最大值", AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(numEnd);
            AddButton("导入Gamma表", btnLoad_Click);
        }

        protected override void Send(bool bSave)
        {
            // This must run before base.Send, because the base calls the sender delegate, which
            // reads the data object that now holds the new maximum.
            m_cScanAdvancedData.m_nGammaEnd = (int)numEnd.Value;
            base.Send(bSave);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Gamma files (*.ycfg;*.txt)|*.ycfg;*.txt";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_cScanAdvancedData.LoadGammaFile(dlg.FileName);
            // The imported table is sent with bSave false, so it is only applied for debugging;
            // the user sees just success or failure.
            bool bOK = new CMethodMicroAdvanced().SendDebugGamma(m_cScanAdvancedData, m_cScanAdvancedData.GetGammaTableForSend(), false);
            MessageBox.Show(bOK ? "发送成功" : "发送失败", Application.ProductName);
        }
    }
}
