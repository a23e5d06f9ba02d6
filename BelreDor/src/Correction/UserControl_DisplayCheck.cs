/*
 * Lets the user import a correction file and set where it goes: control port, distributor port and
 * ID, accuracy, and the board grid. It then sends one correction record per imported entry through
 * ICorrection, or cancels correction. Import keeps the entries in _exData. Send builds the records
 * with GetSendData on the UI thread and hands the transfer to RunSend.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.Interface;
using BelreDor.DAL.UI.CorrectionData;

namespace BelreDor.Correction
{
    /// <summary>
    /// 显示校正：导入校正文件，按控制口/配电口/灯板排布发送逐点校正系数，或取消校正
    /// </summary>
    public class UserControl_DisplayCheck : CorrectionPanelBase
    {
        private NumericUpDown numPort, numDisPort, numDisID, numAccuracy, numCol, numRow, numWidth, numHeight;
        private Label lblFile = new Label { AutoSize = true };
        /// <summary>
        /// Null until a file is imported; each import replaces it.
        /// </summary>
        private List<D_C_ExternalData> _exData;

        public UserControl_DisplayCheck(ICorrection icorrection)
            : base(icorrection)
        {
            numPort = AddNum("控制口", 0, 3, 0);
            numDisPort = AddNum("配电端口", 0, 255, 0);
            numDisID = AddNum("配电ID", 0, 255, 0);
            numAccuracy = AddNum("精度", 0, 16, 8);
            numCol = AddNum("灯板列数", 1, 255, 1);
            numRow = AddNum("灯板行数", 1, 255, 1);
            numWidth = AddNum("灯板宽度", 1, 4096, 32);
            numHeight = AddNum("灯板高度", 1, 4096, 16);
            _table.Controls.Add(new Label { Text = "校正文件", AutoSize = true });
            _table.Controls.Add(lblFile);
            AddButton("导入校正文件", btnImport_Click);
            AddButton("发送校正", btnSend_Click);
            // CorrectionCancel returns nothing here, so the job reports true once the call
            // finishes.
            AddButton("取消校正", delegate { RunSend(delegate { _Icorrection.CorrectionCancel(); return true; }); });
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = ExternalDataFileFactory.Filter;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _exData = new ExternalDataFileFactory().ImportFile(dlg.FileName);
            // Shows the file name and entry count, 0 when the import returned null.
            lblFile.Text = System.IO.Path.GetFileName(dlg.FileName) + " (" + (_exData == null ? 0 : _exData.Count) + ")";
        }

        /// <summary>
        /// 每个像素的校正系数连同地址信息组成一条发送数据
        /// </summary>
        public List<D_C_CorrectionMain_UI> GetSendData()
        {
            // One address object is shared by every record. It holds ColCount × RowCount boards of
            // the same size; for example, 2 × 3 boards of 32 × 16 give six equal PixelList
            // entries.
            D_C_Address_UI add = new D_C_Address_UI();
            add.ColCount = (int)numCol.Value;
            add.RowCount = (int)numRow.Value;
            add.PixelList = new List<Size>();
            for (int i = 0; i < add.ColCount * add.RowCount; i++)
            {
                add.PixelList.Add(new Size((int)numWidth.Value, (int)numHeight.Value));
            }
            List<D_C_CorrectionMain_UI> list = new List<D_C_CorrectionMain_UI>();
            // Needs a file imported first; btnSend_Click checks that before calling.
            foreach (D_C_ExternalData ex in _exData)
            {
                list.Add(new D_C_CorrectionMain_UI
                {
                    ControlerPort = (int)numPort.Value,
                    DistributorPort = (int)numDisPort.Value,
                    DistributorID = (int)numDisID.Value,
                    Accuracy = (int)numAccuracy.Value,
                    AddData = add,
                    ExData = ex
                });
            }
            return list;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (_exData == null || _exData.Count == 0)
            {
                MessageBox.Show("请先导入校正文件", Application.ProductName);
                return;
            }
            // Records are built here on the UI thread, because the job below runs on the worker
            // thread and reads no controls.
            List<D_C_CorrectionMain_UI> data = GetSendData();
            RunSend(delegate { return _Icorrection.CorrectionDataSend(data); });
        }
    }
}
