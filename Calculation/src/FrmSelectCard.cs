using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calculation.Language;

namespace Calculation
{
    /// <summary>
    /// Asks which scan cards a send goes to: every card (mode 0) or the cards of one port whose
    /// address lies in a range (mode 1). Built without a Designer.
    /// </summary>
    public partial class FrmSelectCard : Form
    {
        private RadioButton rbtAll;
        private RadioButton rbtRange;
        private ComboBox cbxPort;
        private NumericUpDown numFirst;
        private NumericUpDown numLast;

        public FrmSelectCard()
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(ShowBoxLanguage));
            this.Text = res.GetString("String14");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 190);
            rbtAll = new RadioButton() { Text = res.GetString("String6"), Location = new Point(12, 12), Size = new Size(276, 22), Checked = true };
            rbtRange = new RadioButton() { Text = res.GetString("String7"), Location = new Point(12, 38), Size = new Size(276, 22) };
            cbxPort = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 66), Size = new Size(100, 20) };
            cbxPort.Items.AddRange(new object[] { "Port 1", "Port 2", "Port 3", "Port 4" });
            cbxPort.SelectedIndex = 0;
            numFirst = new NumericUpDown() { Maximum = 255, Location = new Point(130, 94), Size = new Size(100, 20) };
            numLast = new NumericUpDown() { Maximum = 255, Location = new Point(130, 122), Size = new Size(100, 20) };
            Button btnOK = new Button() { Text = res.GetString("String12"), DialogResult = DialogResult.OK, Location = new Point(132, 155), Size = new Size(75, 25) };
            Button btnCancel = new Button() { Text = res.GetString("String13"), DialogResult = DialogResult.Cancel, Location = new Point(213, 155), Size = new Size(75, 25) };
            this.Controls.AddRange(new Control[] { rbtAll, rbtRange, cbxPort, numFirst, numLast, btnOK, btnCancel,
                new Label() { Text = res.GetString("String8"), Location = new Point(30, 69), Size = new Size(98, 20) },
                new Label() { Text = res.GetString("String10"), Location = new Point(30, 97), Size = new Size(98, 20) },
                new Label() { Text = res.GetString("String11"), Location = new Point(30, 125), Size = new Size(98, 20) } });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            rbtRange.CheckedChanged += (s, e) => cbxPort.Enabled = numFirst.Enabled = numLast.Enabled = rbtRange.Checked;
            cbxPort.Enabled = numFirst.Enabled = numLast.Enabled = false;
        }

        /// <summary>
        /// mode 0: every card; first and last are left as passed. mode 1: port (0 to 3) and the
        /// address range first..last.
        /// </summary>
        public void GetSendCard(ref int mode, ref int port, ref int first, ref int last)
        {
            mode = rbtAll.Checked ? 0 : 1;
            if (mode == 0) return;
            port = cbxPort.SelectedIndex;
            first = Number(numFirst);
            last = Number(numLast);
        }

        /// <summary>
        /// The typed number, kept within the box's range. Mono commits typed text to Value only on
        /// some keys, while .NET commits it whenever Value is read.
        /// </summary>
        private static int Number(NumericUpDown box)
        {
            decimal typed;
            if (!decimal.TryParse(box.Text, out typed)) return (int)box.Value;
            return (int)Math.Max(box.Minimum, Math.Min(box.Maximum, typed));
        }
    }
}
