/*
 * Shows one number box for each of nine register bytes of the given CParaLow_Data, filled from its
 * current values. Send writes every box back through the data's setters, then sends the data with
 * SendColorProtocol behind a FrmSendProcess progress box. The data object belongs to the caller
 * and is changed in place, so the new values stay in it whatever the send reports.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Register parameters of the controller (the bytes of its parameter block that no other
    /// dialog sets). They are written into the editor's data and sent with the parameter block.
    /// </summary>
    public class FrmRegister : FrmDialog
    {
        private CParaLow_Data SPdata;
        private NumericUpDown[] nums;
        /// <summary>
        /// Row labels; their order must match the values array in the constructor and the nums
        /// indexes read in btnSend_Click.
        /// </summary>
        private static readonly string[] names = { "行顺序:", "点顺序:", "色准使能:", "AL配置:", "DVI时钟相位:", "拓扑结构:", "补偿系数1:", "补偿系数2:", "单拷贝:" };

        public FrmRegister(CParaLow_Data data)
        {
            SPdata = data;
            // Read in the same order as names, so values[i] fills row i.
            byte[] values = { data.LineOrder, data.DotOrder, data.ColorAuto, data.AlConfig, data.DviClockPhase, data.Structure, data.Compensate1, data.Compensate2, data.Copy1 };
            this.Text = Application.ProductName;
            // Each row takes 28 pixels, plus 50 for the buttons: nine rows give a client height of
            // 302.
            this.ClientSize = new Size(260, names.Length * 28 + 50);
            nums = new NumericUpDown[names.Length];
            // The value is clamped with Math.Min because setting NumericUpDown.Value above Maximum
            // throws. A stored phase of 7 shows as 3 and is sent back as 3; Minimum stays 0, so
            // any byte fits the other rows.
            for (int i = 0; i < names.Length; i++)
            {
                // DVI clock phase and topology take 0 to 3 only.
                nums[i] = new NumericUpDown() { Maximum = (i == 4 || i == 5) ? 3 : 255, Value = Math.Min(values[i], (i == 4 || i == 5) ? 3 : 255), Location = new Point(120, 12 + i * 28), Size = new Size(126, 21) };
                this.Controls.Add(new Label() { Text = names[i], Location = new Point(12, 15 + i * 28), AutoSize = true });
                this.Controls.Add(nums[i]);
            }
            Button btnSend = new Button() { Text = "发送", Location = new Point(90, names.Length * 28 + 16), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            Button btnClose = new Button() { Text = "关闭", Location = new Point(171, names.Length * 28 + 16), Size = new Size(75, 25), ForeColor = SystemColors.ControlText, DialogResult = DialogResult.Cancel };
            btnSend.Click += btnSend_Click;
            this.Controls.AddRange(new Control[] { btnSend, btnClose });
            this.CancelButton = btnClose;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SPdata.SetLineOrder((byte)nums[0].Value);
            SPdata.SetDotOrder((byte)nums[1].Value);
            SPdata.SetColorAuto((byte)nums[2].Value);
            SPdata.SetAlConfig((byte)nums[3].Value);
            SPdata.SetDviClockPhase((byte)nums[4].Value);
            SPdata.SetStructure((byte)nums[5].Value);
            SPdata.SetCompensate1((byte)nums[6].Value);
            SPdata.SetCompensate2((byte)nums[7].Value);
            SPdata.SetCopy1((byte)nums[8].Value);
            FrmSendProcess.Run(() => new C_MethodUI().SendColorProtocol(SPdata));
        }
    }
}
