/*
 * Builds a correction panel that lowers or raises brightness coefficients, or adds to them, for
 * one control port. The inputs cover a scan range, a lamp-board address, the board's pixel grid, a
 * start/stop pixel rectangle, nine colour coefficients and an up/down choice. Both buttons read
 * every input through GetData into one UpAndDownData, then hand a call on the ICorrection given to
 * the constructor to RunSend. 校核 calls CorrectionCheck and 叠加 calls DistributeAdd, so the two
 * sends carry the same fields and differ only in the call.
 */
using System;
using System.Windows.Forms;
using BelreDor.Interface;
using BelreDor.DAL.UI.CorrectionData;

namespace BelreDor.Correction
{
    /// <summary>
    /// 点校核：对一个控制口内选定扫描范围、灯板与像素区域的亮度系数升降，或在原值上叠加
    /// </summary>
    public class UserControl_PointCheck : CorrectionPanelBase
    {
        private NumericUpDown numPort, numPyStart, numPyStop, numLamRow, numLamCol, numPixRowNum, numPixColNum,
            numStartRow, numStartCol, numStopRow, numStopCol;
        /// <summary>
        /// Nine coefficient inputs in the order of the constructor's names: 0–2 RR, RG, RB; 3–5 GR,
        /// GG, GB; 6–8 BR, BG, BB. GetData maps them to properties by this index, so the two orders
        /// must stay in step.
        /// </summary>
        private NumericUpDown[] numColor = new NumericUpDown[9];
        /// <summary>
        /// DropDownList stops free typing, and the constructor selects index 0, so GetData always
        /// sees 0 or 1 here.
        /// </summary>
        private ComboBox cboUpDown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public UserControl_PointCheck(ICorrection icorrection)
            : base(icorrection)
        {
            // 两组"标签-数值"一行，全部输入放得下
            _table.ColumnCount = 4;
            // Range 0–3 gives four selectable control ports.
            numPort = AddNum("控制口", 0, 3, 0);
            numPyStart = AddNum("扫描点起始位置", 0, 65535, 0);
            numPyStop = AddNum("扫描点结束位置", 0, 65535, 0);
            numLamRow = AddNum("灯板行地址", 0, 65535, 0);
            numLamCol = AddNum("灯板列地址", 0, 65535, 0);
            // The board defaults to 16 rows by 32 columns of points.
            numPixRowNum = AddNum("灯板点行数量", 0, 65535, 16);
            numPixColNum = AddNum("灯板点列数量", 0, 65535, 32);
            numStartRow = AddNum("开始位置行", 0, 65535, 0);
            numStartCol = AddNum("开始位置列", 0, 65535, 0);
            numStopRow = AddNum("结束位置行", 0, 65535, 0);
            numStopCol = AddNum("结束位置列", 0, 65535, 0);
            string[] names = { "RR", "RG", "RB", "GR", "GG", "GB", "BR", "BG", "BB" };
            for (int i = 0; i < names.Length; i++)
            {
                // Each coefficient is limited to 0–255.
                numColor[i] = AddNum(names[i], 0, 255, 0);
            }
            cboUpDown.Items.AddRange(new object[] { "升", "降" });
            cboUpDown.SelectedIndex = 0;
            _table.Controls.Add(new Label { Text = "升降", AutoSize = true });
            _table.Controls.Add(cboUpDown);
            // GetData runs in the click handler before RunSend, so the values sent are the ones
            // shown at the click, not read inside the delegate RunSend invokes.
            AddButton("校核", delegate { UpAndDownData d = GetData(); RunSend(delegate { return _Icorrection.CorrectionCheck(d); }); });
            AddButton("叠加", delegate { UpAndDownData d = GetData(); RunSend(delegate { return _Icorrection.DistributeAdd(d); }); });
        }

        public UpAndDownData GetData()
        {
            UpAndDownData d = new UpAndDownData();
            d.ControlPort = (int)numPort.Value;
            d.PyStartAddress = (int)numPyStart.Value;
            d.PyStopAddress = (int)numPyStop.Value;
            d.LamRowAddress = (int)numLamRow.Value;
            d.LamColAddress = (int)numLamCol.Value;
            d.PixRowNum = (int)numPixRowNum.Value;
            d.PixColNum = (int)numPixColNum.Value;
            d.PixStartRow = (int)numStartRow.Value;
            d.PixStartCol = (int)numStartCol.Value;
            d.PixStopRow = (int)numStopRow.Value;
            d.PixStopCol = (int)numStopCol.Value;
            d.Rr = (int)numColor[0].Value;
            d.Rg = (int)numColor[1].Value;
            d.Rb = (int)numColor[2].Value;
            d.Gr = (int)numColor[3].Value;
            d.Gg = (int)numColor[4].Value;
            d.Gb = (int)numColor[5].Value;
            d.Br = (int)numColor[6].Value;
            d.Bg = (int)numColor[7].Value;
            d.Bb = (int)numColor[8].Value;
            // The combo index goes out as a byte: 0 for 升 (up), 1 for 降 (down).
            d.UpOrDown = (byte)cboUpDown.SelectedIndex;
            return d;
        }
    }
}
