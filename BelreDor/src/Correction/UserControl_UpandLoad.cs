/*
 * Builds a panel whose single 执行 button sends a whole-screen brightness raise or lower. The button
 * packs the control port, connection number, lamp-board rows and columns, board height and width,
 * and the up/down choice into a UIUpAndDownData through GetData. It then passes the ICorrection's
 * CorrectionUD call to RunSend. The inputs are read at click time, so each send carries what is
 * shown then.
 */
using System.Windows.Forms;
using BelreDor.Interface;
using BelreDor.DAL.UI.CorrectionData;

namespace BelreDor.Correction
{
    /// <summary>
    /// 上传下载(升降)：按控制口、连接方式与灯板排布整体升降校正亮度
    /// </summary>
    public class UserControl_UpandLoad : CorrectionPanelBase
    {
        private NumericUpDown numPort, numConnection, numRowNum, numColNum, numRowSize, numColSize;
        private ComboBox cboUpDown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public UserControl_UpandLoad(ICorrection icorrection)
            : base(icorrection)
        {
            numPort = AddNum("控制口", 0, 3, 0);
            numConnection = AddNum("连接序号", 0, 15, 0);
            // Row and column counts start at 1, so a layout is never zero boards wide or tall. The
            // defaults describe a single board 32 wide and 16 high.
            numRowNum = AddNum("灯板行数", 1, 255, 1);
            numColNum = AddNum("灯板列数", 1, 255, 1);
            numRowSize = AddNum("灯板高度", 1, 4096, 16);
            numColSize = AddNum("灯板宽度", 1, 4096, 32);
            cboUpDown.Items.AddRange(new object[] { "升", "降" });
            cboUpDown.SelectedIndex = 0;
            _table.Controls.Add(new Label { Text = "升降", AutoSize = true });
            _table.Controls.Add(cboUpDown);
            AddButton("执行", delegate { UIUpAndDownData d = GetData(); RunSend(delegate { return _Icorrection.CorrectionUD(d); }); });
        }

        public UIUpAndDownData GetData()
        {
            UIUpAndDownData d = new UIUpAndDownData();
            d.UIControlPort = (int)numPort.Value;
            d.UIConnection = (int)numConnection.Value;
            d.UILampRowNum = (int)numRowNum.Value;
            d.UILampColNum = (int)numColNum.Value;
            d.UILamRowSize = (int)numRowSize.Value;
            d.UILamColSize = (int)numColSize.Value;
            // 0 means 升 and 1 means 降. The DropDownList style and preset index 0 keep this from
            // being -1.
            d.UIUpOrDownSelect = (byte)cboUpDown.SelectedIndex;
            return d;
        }
    }
}
