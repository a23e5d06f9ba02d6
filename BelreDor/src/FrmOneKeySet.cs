/*
 * Lets the user pick a scan card configuration file, with a default path preset, and applies it in
 * one click. It loads the file into a fresh CMicroAdvancedData, writes it to all scan cards
 * through CMethodMicroAdvanced.SaveToScan, and then calls InitionScan. The calls run on the UI
 * thread under a wait cursor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// 一键设置：把一个扫描卡配置文件（.ycfg，默认 SetData\config.ycfg）一次写入并保存到全部扫描卡，
    /// 再初始化扫描卡，同高级设置中"保存到扫描卡"的整屏写法。
    /// </summary>
    public class FrmOneKeySet : FrmDialog
    {
        private Label lblFile;
        /// <summary>
        /// Never null: starts as the default path and is replaced only when a file is picked.
        /// </summary>
        private string m_strFile;

        public FrmOneKeySet()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(360, 130);
            m_strFile = Application.StartupPath + "\\SetData\\config.ycfg";
            lblFile = new Label() { Text = Path.GetFileName(m_strFile), Location = new Point(20, 20), Size = new Size(320, 40) };
            Button btnFile = new Button() { Text = "选择文件", Location = new Point(40, 80), Size = new Size(120, 30), ForeColor = SystemColors.ControlText };
            Button btnSet = new Button() { Text = "一键设置", Location = new Point(200, 80), Size = new Size(120, 30), ForeColor = SystemColors.ControlText };
            btnFile.Click += btnFile_Click;
            btnSet.Click += btnSet_Click;
            this.Controls.AddRange(new Control[] { lblFile, btnFile, btnSet });
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "ycfg files (*.ycfg)|*.ycfg" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_strFile = dlg.FileName;
                lblFile.Text = Path.GetFileName(m_strFile);
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            CMicroAdvancedData data = new CMicroAdvancedData();
            // Any load result other than success stops here, before any card is written.
            if (data.LoadFile(m_strFile) != CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS)
            {
                MessageBox.Show("文件错误,读取失败!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Both calls below block the UI thread, so the wait cursor is the only sign of
            // progress.
            Cursor = Cursors.WaitCursor;
            CMethodMicroAdvanced method = new CMethodMicroAdvanced();
            // 0 for "all micro" writes the whole screen at once; the position arguments are unused then.
            bool bSuccess = method.SaveToScan(data, 0, 0, 0, 0, 0);
            // Runs whether or not the save succeeded; the message below reflects only the
            // SaveToScan result.
            method.InitionScan(data);
            Cursor = Cursors.Default;
            MessageBox.Show(bSuccess ? "设置成功!" : "设置失败!", Application.ProductName, MessageBoxButtons.OK, bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
