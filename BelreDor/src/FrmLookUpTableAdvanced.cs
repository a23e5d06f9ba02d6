/*
 * Edits one gamma value and turns it into a device lookup table. The constructor parses the
 * incoming text, falls back to 2.2 and clamps it into the spinner's 1 to 4 range. Send and Save
 * build the 16-bit curve from the spinner's current value and transmit it on a worker behind a
 * progress box. Only OK writes the value back to gammadata.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;
using SP.Protocol;
using SP.SerialPort;

namespace BelreDor
{
    /// <summary>
    /// Gamma lookup table: one gamma value gives the same 16-bit curve for red, green and blue
    /// (low end repaired from 1), as C_MethodUI.SendLookupProtocol(string) builds it. The value
    /// travels as invariant text (e.g. "2.2"), which is what a light mode keeps in CLightMode.gamma.
    /// </summary>
    public class FrmLookUpTableAdvanced : FrmDialog
    {
        private NumericUpDown numGamma;

        /// <summary>The gamma text; replaced only when the user confirms with OK.</summary>
        public string gammadata;

        public FrmLookUpTableAdvanced()
            : this(string.Empty)
        {
        }

        public FrmLookUpTableAdvanced(string gamma)
        {
            gammadata = gamma;
            decimal value;
            // Invariant parsing reads "2.2" the same under any locale; empty text, as from the
            // parameterless constructor, or unparsable text falls back to 2.2.
            if (!decimal.TryParse(gamma, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                value = 2.2m;
            this.Text = Application.ProductName;
            this.ClientSize = new Size(300, 84);
            numGamma = new NumericUpDown() { Minimum = 1, Maximum = 4, DecimalPlaces = 1, Increment = 0.1m, Location = new Point(110, 12), Size = new Size(176, 21) };
            // NumericUpDown rejects a Value outside Minimum..Maximum, so the parsed value is
            // clamped first: "5" becomes 4 and "0.5" becomes 1.
            numGamma.Value = Math.Min(Math.Max(value, numGamma.Minimum), numGamma.Maximum);
            Button btnSend = NewButton("发送", 12);
            Button btnSave = NewButton("保存", 83);
            Button btnOK = NewButton("确定", 154);
            Button btnCancel = NewButton("取消", 225);
            btnSend.Click += (s, e) => Send(false);
            btnSave.Click += (s, e) => Send(true);
            // Invariant formatting writes the same dot form the constructor parses back.
            btnOK.Click += (s, e) => { gammadata = numGamma.Value.ToString(CultureInfo.InvariantCulture); this.DialogResult = DialogResult.OK; };
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { new Label() { Text = "Gamma值:", Location = new Point(12, 15), AutoSize = true }, numGamma,
                btnSend, btnSave, btnOK, btnCancel });
            this.CancelButton = btnCancel;
        }

        private static Button NewButton(string text, int x)
        {
            return new Button() { Text = text, Location = new Point(x, 48), Size = new Size(63, 25), ForeColor = SystemColors.ControlText };
        }

        private void Send(bool isSave)
        {
            CLookupTable_Protocol.SData data = new CLookupTable_Protocol.SData() { Check = 1, Start = 1, End = 65535 };
            double[] table = new CLookupTable_Protocol().GetGamma(CLookupTable_Protocol.Level.bit_16, (float)numGamma.Value, data, 0);
            // The port name is read here, on the UI thread, before the worker starts.
            string portName = CSPAbstract.SpSetting.PortName;
            // The same table goes to red, green and blue; isSave is the only thing that separates
            // Save from Send.
            FrmSendProcess.Run(() => new CMethodUINew().SendLookupProtocol(portName, table, table, table, isSave));
        }
    }
}
