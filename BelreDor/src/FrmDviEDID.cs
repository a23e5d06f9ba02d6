/*
 * Builds a 128-byte EDID base block for a chosen width, height and refresh rate and sends it to
 * the controller. The constructor seeds the inputs from the project's stored input size. BuildEdid
 * fills in the header, one detailed timing, a name descriptor and the checksum, and btnSend_Click
 * stores the size, builds the block and hands the packets to FrmSendProcess.Run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;
using SP.Protocol;
using SP.SerialPort;

namespace BelreDor
{
    /// <summary>
    /// DVI EDID: the input resolution the controller announces to the video source. The form
    /// builds a 128-byte EDID 1.3 block whose preferred timing is the chosen resolution (reduced
    /// blanking), sends it in 8-byte packets (55 C1) and keeps the size in the project data.
    /// </summary>
    public class FrmDviEDID : FrmDialog
    {
        private CParaLow_Data SPdata;
        private NumericUpDown numWidth, numHeight, numRate;

        public FrmDviEDID(CParaLow_Data data)
        {
            SPdata = data;
            this.Text = Application.ProductName;
            this.ClientSize = new Size(250, 130);
            // A stored size of 0 or less falls back to 1920 x 1080, and NewNum clamps the start
            // value into 1..max so setting Value cannot throw.
            numWidth = NewNum(12, 4095, data.videoInputWidth > 0 ? data.videoInputWidth : 1920);
            numHeight = NewNum(40, 4095, data.videoInputHeight > 0 ? data.videoInputHeight : 1080);
            numRate = NewNum(68, 120, 60);
            Button btnSend = new Button() { Text = "发送", Location = new Point(163, 96), Size = new Size(75, 25), ForeColor = SystemColors.ControlText };
            btnSend.Click += btnSend_Click;
            this.Controls.AddRange(new Control[] { new Label() { Text = "宽度:", Location = new Point(12, 15), AutoSize = true }, numWidth,
                new Label() { Text = "高度:", Location = new Point(12, 43), AutoSize = true }, numHeight,
                new Label() { Text = "刷新率(Hz):", Location = new Point(12, 71), AutoSize = true }, numRate, btnSend });
        }

        private NumericUpDown NewNum(int y, int max, int value)
        {
            return new NumericUpDown() { Minimum = 1, Maximum = max, Value = Math.Min(Math.Max(value, 1), max), Location = new Point(110, y), Size = new Size(128, 21) };
        }

        /// <summary>
        /// EDID 1.3 base block with one detailed timing (CVT reduced blanking: 160 pixels
        /// horizontal blank, at least 460 us vertical blank).
        /// </summary>
        public static byte[] BuildEdid(int width, int height, int rate)
        {
            byte[] edid = new byte[128];
            // Bytes 0-7 are the fixed EDID header, byte 17 is the manufacture year counted from
            // 1990, and bytes 18-19 give version 1.3.
            byte[] head = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x30, 0xA4, 0, 0, 0, 0, 0, 0, 1, (byte)(DateTime.Now.Year - 1990), 1, 3,
                0x80, 0, 0, 0x78, 0x0A, 0xEE, 0x91, 0xA3, 0x54, 0x4C, 0x99, 0x26, 0x0F, 0x50, 0x54, 0, 0, 0 };
            head.CopyTo(edid, 0);
            for (int i = 38; i < 54; i++)
                edid[i] = 0x01;
            int hBlank = 160, hFront = 48, hSync = 32, vFront = 3, vSync = 5;
            double lineRate = 0.000460 * rate;
            // Vertical blank is never fewer than front porch + sync + 6 = 14 lines. At 1080 lines
            // and 60 Hz, lineRate is 0.0276, and 0.0276 * 1080 / 0.9724 = 30.65, which rounds up
            // to 31.
            int vBlank = Math.Max(vFront + vSync + 6, (int)Math.Ceiling(lineRate * height / (1 - lineRate)));
            // Pixel clock is in 10 kHz units, as EDID stores it, and the long cast keeps the
            // product from overflowing. For 1920 x 1080 at 60 Hz: 2080 * 1111 * 60 / 10000 =
            // 13865, that is 138.65 MHz.
            int clock = (int)((long)(width + hBlank) * (height + vBlank) * rate / 10000);
            // Each size is split into a low byte and a high nibble packed beside its partner's, so
            // width and height fit in 12 bits, matching the 4095 input limit.
            byte[] dtd = { (byte)clock, (byte)(clock >> 8), (byte)width, (byte)hBlank, (byte)(((width >> 8) << 4) | (hBlank >> 8)),
                (byte)height, (byte)vBlank, (byte)(((height >> 8) << 4) | (vBlank >> 8)), (byte)hFront, (byte)hSync,
                (byte)(((vFront & 0x0F) << 4) | (vSync & 0x0F)), (byte)(((hFront >> 8) << 6) | ((hSync >> 8) << 4) | ((vFront >> 4) << 2) | (vSync >> 4)),
                0, 0, 0, 0, 0, 0x1A };
            dtd.CopyTo(edid, 54);
            // Descriptor 2: the display name; descriptors 3 and 4 unused.
            byte[] name = System.Text.Encoding.ASCII.GetBytes("LED Display\n ");
            // The name descriptor fills bytes 72-89: a 0xFC tag, then 13 bytes of text, where a
            // newline and one space pad the name to that length.
            new byte[] { 0, 0, 0, 0xFC, 0 }.CopyTo(edid, 72);
            name.CopyTo(edid, 77);
            edid[93] = 0x10;
            edid[111] = 0x10;
            // Byte 127 makes the sum of all 128 bytes 0 modulo 256; if the first 127 already sum
            // to 0, the value 256 casts to 0.
            byte sum = 0;
            for (int i = 0; i < 127; i++)
                sum += edid[i];
            edid[127] = (byte)(256 - sum);
            return edid;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SPdata.videoInputWidth = (int)numWidth.Value;
            SPdata.videoInputHeight = (int)numHeight.Value;
            byte[] edid = BuildEdid(SPdata.videoInputWidth, SPdata.videoInputHeight, (int)numRate.Value);
            FrmSendProcess.Run(() => new CSPSendProtocol().send(CEdid_Protocol.GetSendData(edid)));
        }
    }
}
