/*
 * Shows a small dialog with one value from 0 to 255 and a 发送 button. Each click reads the value
 * and runs CMethodUINew.SendArtnetData with it inside FrmSendProcess.Run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Art-Net test of the DMX512 mode: sends one value to the controller's register 0x22.
    /// </summary>
    public class FrmArtnetsSet : FrmDialog
    {
        private NumericUpDown numValue;

        public FrmArtnetsSet()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(250, 80);
            // Maximum 255 with NumericUpDown's default minimum of 0 keeps the value within one
            // byte.
            numValue = new NumericUpDown() { Maximum = 255, Location = new Point(110, 12), Size = new Size(128, 21) };
            Button btnSend = new Button() { Text = "发送", Location = new Point(163, 46), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnSend.Click += (s, e) =>
            {
                // The value is copied into a local before the lambda is built, so the send uses
                // the number shown at the click.
                int value = (int)numValue.Value;
                FrmSendProcess.Run(() => new CMethodUINew().SendArtnetData(value));
            };
            this.Controls.AddRange(new Control[] { new Label() { Text = "ArtNet值:", Location = new Point(12, 15), AutoSize = true }, numValue, btnSend });
        }
    }
}
