using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// Packs a firmware .bin into the .SBIN package the upgrade dialog (FrmOnlineUpdateNew1) reads:
    /// a 256-byte header, then the firmware. Header bytes 0-2 name the upgrade type as the dialog
    /// tells them apart ("N" normal with byte 2 "M" for the MCU, anything else the FPGA; "M" micro,
    /// "D" key, "DMX", else UIC logic).
    /// </summary>
    public class FrmFilePackage : FrmDialog
    {
        private static readonly string[] types = { "N M", "N F", "M", "D", "DMX", "U" };
        private ComboBox cboxType;
        private TextBox tbxFile;

        public FrmFilePackage()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(360, 110);
            cboxType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Size = new Size(258, 21) };
            cboxType.Items.AddRange(new object[] { "普通程序 (MCU)", "普通程序 (FPGA)", "Micro 程序", "按键程序", "DMX 程序", "逻辑程序(UIC)" });
            cboxType.SelectedIndex = 0;
            tbxFile = new TextBox() { ReadOnly = true, Location = new Point(90, 42), Size = new Size(206, 21) };
            Button btnOpen = new Button() { Text = "...", Location = new Point(302, 41), Size = new Size(46, 23), ForeColor = SystemColors.ControlText };
            Button btnPack = new Button() { Text = "打包", Location = new Point(273, 76), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnOpen.Click += (s, e) =>
            {
                OpenFileDialog ofd = new OpenFileDialog() { Filter = "bin (*.bin)|*.bin" };
                if (ofd.ShowDialog() == DialogResult.OK)
                    tbxFile.Text = ofd.FileName;
            };
            btnPack.Click += btnPack_Click;
            this.Controls.AddRange(new Control[] { new Label() { Text = "升级类型:", Location = new Point(12, 15), AutoSize = true }, cboxType,
                new Label() { Text = "固件文件:", Location = new Point(12, 45), AutoSize = true }, tbxFile, btnOpen, btnPack });
        }

        /// <summary>
        /// The package bytes: header with the type characters, then the firmware.
        /// </summary>
        public static byte[] Pack(string type, byte[] firmware)
        {
            byte[] package = new byte[256 + firmware.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(package, 0);
            firmware.CopyTo(package, 256);
            return package;
        }

        private void btnPack_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tbxFile.Text))
            {
                MessageBox.Show("请选择固件文件", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog() { Filter = "SBIN (*.SBIN)|*.SBIN", FileName = Path.GetFileNameWithoutExtension(tbxFile.Text) + ".SBIN" };
            if (sfd.ShowDialog() != DialogResult.OK)
                return;
            File.WriteAllBytes(sfd.FileName, Pack(types[cboxType.SelectedIndex], File.ReadAllBytes(tbxFile.Text)));
            MessageBox.Show("打包完成", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
