/*
 * Shows a dialog that edits an X/Y offset. The constructor fills two rows from the given point,
 * and GetOffest reads the edited values back. 确定 and 取消 close the dialog through their
 * DialogResult, and Enter and Esc trigger them through AcceptButton and CancelButton. GetOffest
 * reads the controls however the dialog closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// 采集窗口位置：设定采集框相对屏体区域的偏移（像素），C 的 pBpostion 用它显示采集框。
    /// </summary>
    public class FrmBackgroundSet : FrmDialog
    {
        private NumericUpDown numX;
        private NumericUpDown numY;

        public FrmBackgroundSet(Point offset)
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(260, 130);
            // The rows sit at y 15 and 50. The offset's X and Y must lie within ±65535, or setting
            // Value in AddRow throws.
            numX = AddRow("X 偏移:", 15, offset.X);
            numY = AddRow("Y 偏移:", 50, offset.Y);
            Button btnOK = new Button() { Text = "确定", Location = new Point(40, 90), Size = new Size(80, 26), ForeColor = SystemColors.ControlText, DialogResult = DialogResult.OK };
            Button btnCancel = new Button() { Text = "取消", Location = new Point(140, 90), Size = new Size(80, 26), ForeColor = SystemColors.ControlText, DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private NumericUpDown AddRow(string text, int y, int value)
        {
            // The label sits 3 px lower than the input so its text lines up with the input's text.
            this.Controls.Add(new Label() { Text = text, Location = new Point(20, y + 3), AutoSize = true });
            // The offset is added to screen coordinates, so it may be negative.
            NumericUpDown num = new NumericUpDown() { Location = new Point(100, y), Width = 120, Minimum = -65535, Maximum = 65535, Value = value };
            this.Controls.Add(num);
            return num;
        }

        /// <summary>
        /// 设定的偏移
        /// </summary>
        public Point GetOffest()
        {
            // Both values come from inputs bounded to ±65535, so they always fit an int.
            return new Point((int)numX.Value, (int)numY.Value);
        }
    }
}
