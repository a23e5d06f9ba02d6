/*
 * Modal dialog asking for one correction value from 0 to 4095. The caller reads m_nValue after an
 * OK result.
 */
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor.Aptitude
{
    /// <summary>
    /// 区域修改：输入一个校正值，确定后由m_nValue取回，调用者把它写入所选单元格
    /// </summary>
    public class FrmModifyAdjustArea : FrmDialog
    {
        public int m_nValue;
        // 校正数据按8/10/12位显示，12位时最大4095
        private NumericUpDown numValue = new NumericUpDown { Maximum = 4095 };

        public FrmModifyAdjustArea()
        {
            Text = Application.ProductName;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // WrapContents false keeps the label, input and buttons on one row, and the form grows
            // to fit them.
            FlowLayoutPanel main = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(10), WrapContents = false };
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            // m_nValue changes only on OK, so after Cancel it keeps its previous value, 0 on a new
            // dialog.
            btnOK.Click += delegate { m_nValue = (int)numValue.Value; };
            main.Controls.Add(new Label { Text = "校正值", AutoSize = true, Anchor = AnchorStyles.Left });
            main.Controls.Add(numValue);
            main.Controls.Add(btnOK);
            main.Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(main);
        }
    }
}
