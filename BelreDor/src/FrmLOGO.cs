/*
 * Loads a logo file into memory when a file is picked and sends the whole buffer when send is
 * clicked. CLogoData_Protocol turns the bytes into send data, and CSPSendProtocol sends it inside
 * FrmSendProcess.Run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;
using SP.Protocol;
using SP.SerialPort;

namespace BelreDor
{
    /// <summary>
    /// Sends a logo data file to the controller, 16 bytes a packet (55 C2).
    /// </summary>
    public class FrmLOGO : FrmDialog
    {
        /// <summary>
        /// Null until a file is opened; each new file replaces the previous bytes.
        /// </summary>
        private byte[] m_byLogoData;
        private Label lblFile;

        public FrmLOGO()
        {
            this.Text = Application.ProductName;
            this.ClientSize = new Size(330, 80);
            lblFile = new Label() { Text = "未选择LOGO文件", Location = new Point(12, 12), Size = new Size(306, 20) };
            Button btnOpen = new Button() { Text = "打开文件", Location = new Point(162, 44), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            Button btnSend = new Button() { Text = "发送", Location = new Point(243, 44), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnOpen.Click += btnOpen_Click;
            btnSend.Click += btnSend_Click;
            this.Controls.AddRange(new Control[] { lblFile, btnOpen, btnSend });
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog() { Filter = "LOGO (*.bin;*.bmp)|*.bin;*.bmp|*.*|*.*" };
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            m_byLogoData = File.ReadAllBytes(ofd.FileName);
            // Shows the byte count so the user can check the size before sending, for example
            // "logo.bin (4096Byte)".
            lblFile.Text = Path.GetFileName(ofd.FileName) + " (" + m_byLogoData.Length + "Byte)";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Both a missing file and an empty one are refused before anything is sent.
            if (m_byLogoData == null || m_byLogoData.Length == 0)
            {
                MessageBox.Show("请先打开LOGO文件", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The lambda captures this local instead of the field, so it sends the buffer loaded
            // at the moment of the click.
            byte[] data = m_byLogoData;
            FrmSendProcess.Run(() => new CSPSendProtocol().send(new CLogoData_Protocol().GetSendData(data)));
        }
    }
}
