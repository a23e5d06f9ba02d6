/*
 * Reads the fields of a CVcsAdvancedData object into three parallel register lists and a 16-bit
 * point table, and shows each one in its own list view. Cell edits go through hidden text boxes.
 * Their TextChanged handlers write straight into those lists and into that array, not into the row
 * text. The Send buttons pass the packed checked registers, or the working point table, to
 * CMethodVcsAdvanced and report the result in a message box. Each OK button commits its own tab
 * and closes the dialog: one decodes the register list and the clock and frame boxes back into the
 * data fields, the other hands the working table to the data object. The Load handler has to run
 * before any edit handler, because it builds the lists and the table those handlers index into.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;

namespace BelreDor.VCS
{
    /// <summary>
    /// Service dialog that edits a CVcsAdvancedData instance in place: the basic registers, the
    /// system clock, the frame rate and the scan-point table. Only the first and fifth tabs stay
    /// visible.
    /// </summary>
    public class FrmVcsDebug : FrmDialog
    {
        /// <summary>
        /// The object being edited. It is kept as the reference passed to the constructor, so
        /// writes from GetNewRegValue and btnPriraViaOK_Click reach the caller's instance.
        /// </summary>
        private CVcsAdvancedData m_cScanAdvancedData;
        /// <summary>
        /// Working scan-point table, two bytes per point. Load sets it to the data object's array,
        /// and Default or Import replace it.
        /// </summary>
        byte[] m_byPriraViaData;
        /// <summary>
        /// Together with m_listRegName and m_listRegValue this holds one entry per listViewReg row;
        /// index i in each list describes row i.
        /// </summary>
        List<byte> m_listRegNo;
        List<string> m_listRegName;
        List<byte> m_listRegValue;
        /// <summary>
        /// Row of listViewReg whose value cell was clicked last. tBoxNewValue_TextChanged writes
        /// m_listRegValue at this index, and it stays 0 until a value cell is clicked.
        /// </summary>
        private int m_nSelectRow;
        /// <summary>
        /// Point index being edited. tBoxDotNew_TextChanged writes bytes 2n and 2n+1 of
        /// m_byPriraViaData for point n.
        /// </summary>
        int m_nSelectDot;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist. The lists start empty and
        /// are filled only when the Load handler calls RefreshRegInterface.
        /// </summary>
        public FrmVcsDebug(CVcsAdvancedData data)
        {
            this.InitializeComponent();
            this.m_cScanAdvancedData = data;
            this.m_listRegNo = new List<byte>();
            this.m_listRegName = new List<string>();
            this.m_listRegValue = new List<byte>();
        }

        private void FrmVcsDebug_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;

            // Setting Parent to null takes these tabs out of the TabControl. Their controls still
            // exist but cannot be reached.
            this.tabPage2.Parent = null;
            this.tabPage3.Parent = null;
            this.tabPage4.Parent = null;
            this.tabPage6.Parent = null;

            // m_nSystemClock is stored in Hz and shown in MHz. Integer division truncates, so
            // 100000000 shows "100" and 99500000 shows "99". GetNewRegValue multiplies the value
            // back by 1000000.
            this.tBoxSystemClock.Text = (this.m_cScanAdvancedData.m_nSystemClock / 1000000).ToString();
            // The frame count is shown as plain decimal and replaces the designer's default text
            // of 60.
            this.tboxFrames.Text = this.m_cScanAdvancedData.m_nFrameNum.ToString();
            // The register rows are built from the data fields as they stand when the dialog
            // opens.
            this.RefreshRegInterface();

            // This holds the same array reference as the data object, so cell edits change that
            // object's table until Default or Import replaces the array.
            m_byPriraViaData = this.m_cScanAdvancedData.m_byPriraViaData;
            // The table is little-endian 16-bit pairs and needs an even length. Bytes 0x34,0x12
            // give 0x1234 = 4660.
            for (int i = 0; i < m_byPriraViaData.Length; i += 2)
            {
                // The row text is the point index, half the byte offset: bytes 4 and 5 are point
                // 2.
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int value = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                item.SubItems.Add(value.ToString());
                listViewPriraVia.Items.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds three parallel lists (register number, name, value) in a fixed order. Row i of
        /// listViewReg is entry i of each list. GetNewRegValue reads m_listRegValue back by
        /// position, so both methods must keep the same order and count (16 rows).
        /// </summary>
        private void RefreshRegInterface()
        {
            this.m_listRegNo.Clear();
            this.m_listRegName.Clear();
            this.m_listRegValue.Clear();
            this.m_listRegNo.Add(0x07);
            this.m_listRegName.Add("RGBSEL");
            // Casting an int field to byte keeps only its low 8 bits in the default unchecked
            // context, so 0x1FF shows as ff.
            this.m_listRegValue.Add((byte)this.m_cScanAdvancedData.m_nRgbOrder);
            this.m_listRegNo.Add(0x2d);
            this.m_listRegName.Add("SEND_GRAY_Num(L)");
            // For chip types above 0x1d, register 0x2d carries m_nGrayBit instead of
            // m_nSendGrayNum.
            if (this.m_cScanAdvancedData.m_nChipType > 0x1d)
            {
                this.m_listRegValue.Add((byte)this.m_cScanAdvancedData.m_nGrayBit);
            }
            else
            {
                this.m_listRegValue.Add((byte)this.m_cScanAdvancedData.m_nSendGrayNum);
            }
            this.m_listRegNo.Add(0x2e);
            this.m_listRegName.Add("OE_DivNum(H)");
            // The OE divider is already split into two fields, high at 0x2e and low at 0x2f, and
            // each is cut to one byte.
            this.m_listRegValue.Add((byte)this.m_cScanAdvancedData.m_nOeDivNum1);
            this.m_listRegNo.Add(0x2f);
            this.m_listRegName.Add("OE_DivNum(L)");
            this.m_listRegValue.Add((byte)this.m_cScanAdvancedData.m_nOeDivNum0);
            // BitConverter follows machine byte order, little-endian on the x86 machines .NET
            // Framework runs on. So buffer[0] is the low byte and buffer[1] the high byte: 0x1234
            // gives H=0x12 and L=0x34. Bits above 16 are not sent.
            byte[] buffer = BitConverter.GetBytes(this.m_cScanAdvancedData.m_nDclkDivNum);
            this.m_listRegNo.Add(0x30);
            this.m_listRegName.Add("DCLK_DivNum(H)");
            this.m_listRegValue.Add(buffer[1]);
            this.m_listRegNo.Add(0x31);
            this.m_listRegName.Add("DCLK_DivNum(L)");
            this.m_listRegValue.Add(buffer[0]);
            buffer = BitConverter.GetBytes(this.m_cScanAdvancedData.m_nGrayCntNum);
            // Register 50 is 0x32. The GRAY_Cnt_Num pair is split the same way as DCLK_DivNum,
            // high byte first.
            this.m_listRegNo.Add(50);
            this.m_listRegName.Add("GRAY_Cnt_Num (H)");
            this.m_listRegValue.Add(buffer[1]);
            this.m_listRegNo.Add(0x33);
            this.m_listRegName.Add("GRAY_Cnt_Num (L)");
            this.m_listRegValue.Add(buffer[0]);
            // Bit 7 of register 0x34 mirrors m_bSupportCurrentGain; every other bit is sent as 0.
            byte num = 0;
            if (this.m_cScanAdvancedData.m_bSupportCurrentGain)
            {
                num = 0x80;
            }
            this.m_listRegNo.Add(0x34);
            this.m_listRegName.Add("CONFIG_en)");
            this.m_listRegValue.Add(num);
            buffer = BitConverter.GetBytes(this.m_cScanAdvancedData.m_nLoadX);
            this.m_listRegNo.Add(0x44);
            this.m_listRegName.Add("Pic_SizeX [7:0]");
            this.m_listRegValue.Add(buffer[0]);
            // Register 0x44 holds bits 0-7 of the X size and bit 0 of register 70 holds bit 8. For
            // LoadX = 300 (0x12C), 0x44 = 0x2C and bit 0 = 1. Bit 1 of register 70 carries bit 8
            // of the Y size the same way. Higher bits are dropped.
            byte num2 = (byte)(buffer[1] & 0x01);
            buffer = BitConverter.GetBytes(this.m_cScanAdvancedData.m_nLoadY);
            this.m_listRegNo.Add(0x45);
            this.m_listRegName.Add("Pic_SizeY [7:0]");
            this.m_listRegValue.Add(buffer[0]);
            num2 = (byte)(num2 | ((buffer[1] & 0x01) << 1));
            // Register 70 is 0x46, between the picture size registers and Data_Groups.
            this.m_listRegNo.Add(70);
            this.m_listRegName.Add("Freefill_mode");
            this.m_listRegValue.Add(num2);
            this.m_listRegNo.Add(0x4a);
            this.m_listRegName.Add("Data_Groups");
            // The register holds the group count minus one. When reversed, the count is doubled
            // first: 4 groups gives 3, or 7 when reversed.
            if (!this.m_cScanAdvancedData.m_nIsReverse)
            {
                this.m_listRegValue.Add((byte)(this.m_cScanAdvancedData.m_nDataGroup - 1));
            }
            else
            {
                this.m_listRegValue.Add((byte)((2 * this.m_cScanAdvancedData.m_nDataGroup) - 1));
            }
            this.m_listRegNo.Add(0x4e);
            this.m_listRegName.Add("RegAred");
            this.m_listRegValue.Add(this.m_cScanAdvancedData.m_byRegARed);
            // 80 is 0x50, so the three colour registers are 0x4e, 0x50 and 0x52.
            this.m_listRegNo.Add(80);
            this.m_listRegName.Add("RegAgreen");
            this.m_listRegValue.Add(this.m_cScanAdvancedData.m_byRegAGreen);
            this.m_listRegNo.Add(0x52);
            this.m_listRegName.Add("RegAblue");
            this.m_listRegValue.Add(this.m_cScanAdvancedData.m_byRegABlue);
            // Old rows are cleared so that a second call rebuilds the 16 rows instead of appending
            // another 16.
            this.listViewReg.Items.Clear();
            for (int i = 0; i < this.m_listRegNo.Count; i++)
            {
                // {0:x2} prints two lowercase hex digits: register 0x4e shows "4e" and value 7
                // shows "07".
                ListViewItem item = new ListViewItem(string.Format("{0:x2}", m_listRegNo[i]));
                item.SubItems.Add(m_listRegName[i]);
                item.SubItems.Add(string.Format("{0:x2}", m_listRegValue[i]));
                this.listViewReg.Items.Add(item);
            }
        }

        private void listViewReg_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            // Only the value column (index 2) opens the editor. The row is remembered so the text
            // box writes back into the right list entry.
            if ((e.SubItem != 0) && (e.SubItem != 1))
            {
                if (e.SubItem == 2)
                {
                    this.m_nSelectRow = e.Item.Index;
                    // Editing goes through tBoxNewValue, whose TextChanged handler stores the
                    // value by m_nSelectRow.
                    this.listViewReg.StartEditing(this.tBoxNewValue, e.Item, e.SubItem);
                }
            }
        }

        private void checkBoxAll_MouseUp(object sender, MouseEventArgs e)
        {
            // Ticking the box also checks every row, which marks all registers for the next send.
            foreach (ListViewItem item in this.listViewReg.Items)
            {
                item.Selected = this.checkBoxAll.Checked;
                item.Checked = this.checkBoxAll.Checked;
            }
        }

        /// <summary>
        /// 发送按钮    
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Checked rows are packed as register/value byte pairs in row order. The 256-byte
            // buffer holds at most 128 pairs, and unused bytes stay 0. Each pass writes two bytes
            // before the bound check, so the check at 256 happens on an even index.
            byte[] buffer = new byte[256];
            // index counts the bytes written, two per checked row. With the 16 rows
            // RefreshRegInterface builds, at most 32 bytes are filled.
            int index = 0;
            for (int i = 0; i < this.listViewReg.Items.Count; i++)
            {
                if (listViewReg.Items[i].Checked)
                {
                    // m_listRegNo[i] matches row i only because the rows were added in list order.
                    buffer[index++] = m_listRegNo[i];
                    buffer[index++] = m_listRegValue[i];
                    if (index >= 256)
                    {
                        break;
                    }
                }
            }

            CMethodVcsAdvanced vcsAdvanced = new CMethodVcsAdvanced();

            // Unchecked rows add no bytes. The full 256-byte buffer, trailing zeros included, is
            // passed along with the data object.
            if (vcsAdvanced.SendDebugReg(this.m_cScanAdvancedData, buffer))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }


        /// <summary>
        /// Copies m_listRegValue back into the data object by position. The reads must follow the
        /// order RefreshRegInterface writes.
        /// </summary>
        private void GetNewRegValue()
        {

            // listViewIndex walks the 16 entries in RefreshRegInterface's order. Each read moves
            // it on by one, except in the X/Y block.
            int listViewIndex = 0;
            // Register values come from m_listRegValue; the row text is never parsed.
            this.m_cScanAdvancedData.m_nRgbOrder = this.m_listRegValue[listViewIndex++];
            // Register 0x2d goes back to the field it was shown from: m_nGrayBit for chip types
            // above 0x1d, else m_nSendGrayNum.
            if (this.m_cScanAdvancedData.m_nChipType > 0x1d)
            {
                this.m_cScanAdvancedData.m_nGrayBit = this.m_listRegValue[listViewIndex++];
            }
            else
            {
                this.m_cScanAdvancedData.m_nSendGrayNum = this.m_listRegValue[listViewIndex++];
            }
            this.m_cScanAdvancedData.m_nOeDivNum1 = this.m_listRegValue[listViewIndex++];
            this.m_cScanAdvancedData.m_nOeDivNum0 = this.m_listRegValue[listViewIndex++];
            // Only bytes 0 and 1 are set. The upper two stay 0, so the result is H*256+L.
            byte[] buffer = new byte[4];
            // The H entry comes first in the list, so it fills buffer[1]: H=0x12 and L=0x34 give
            // 0x1234 = 4660.
            buffer[1] = this.m_listRegValue[listViewIndex++];
            buffer[0] = this.m_listRegValue[listViewIndex++];
            this.m_cScanAdvancedData.m_nDclkDivNum = BitConverter.ToInt32(buffer, 0);
            buffer[1] = this.m_listRegValue[listViewIndex++];
            buffer[0] = this.m_listRegValue[listViewIndex++];
            this.m_cScanAdvancedData.m_nGrayCntNum = BitConverter.ToInt32(buffer, 0);
            // Only bit 7 of register 0x34 is read back.
            byte num2 = this.m_listRegValue[listViewIndex++];
            if ((num2 & 0x80) == 0x80)
            {
                this.m_cScanAdvancedData.m_bSupportCurrentGain = true;
            }
            else
            {
                this.m_cScanAdvancedData.m_bSupportCurrentGain = false;
            }
            // This reads the X low byte at +0, the Y low byte at +1 and the shared high-bit
            // register 70 at +2. The index then skips all three.
            this.m_cScanAdvancedData.m_nLoadX = this.m_listRegValue[listViewIndex + 0] + ((this.m_listRegValue[listViewIndex + 2] & 0x01 ) * 256);
            this.m_cScanAdvancedData.m_nLoadY = this.m_listRegValue[listViewIndex + 1] + (((this.m_listRegValue[listViewIndex + 2] >> 1) & 0x01) * 256);
            listViewIndex = listViewIndex + 3;
            // Adds back the one that RefreshRegInterface subtracted, so a register value of 3
            // gives 4 groups.
            this.m_cScanAdvancedData.m_nDataGroup = this.m_listRegValue[listViewIndex++]+1;
            // A reversed count was doubled before it was shown.
            if (this.m_cScanAdvancedData.m_nIsReverse)
            {
                // Integer division: a reversed register value of 7 gives (7+1)/2 = 4, and an
                // edited 6 gives 7/2 = 3.
                this.m_cScanAdvancedData.m_nDataGroup /= 2;
            }
            this.m_cScanAdvancedData.m_byRegARed = this.m_listRegValue[listViewIndex++];
            this.m_cScanAdvancedData.m_byRegAGreen = this.m_listRegValue[listViewIndex++];
            this.m_cScanAdvancedData.m_byRegABlue = this.m_listRegValue[listViewIndex++];


            // The text is in MHz and 0xf4240 is 1000000, so "100" stores 100000000. Text that is
            // not a number keeps the value held.
            int value;
            if (int.TryParse(this.tBoxSystemClock.Text, out value))
            {
                // Clock values above 2147 go past the int range when multiplied by 1000000.
                this.m_cScanAdvancedData.m_nSystemClock = value * 0xf4240;
            }
            // The same variable is reused, so a failed clock parse does not stop the frame parse.
            if (int.TryParse(this.tboxFrames.Text, out value))
            {
                this.m_cScanAdvancedData.m_nFrameNum = value;
            }
        }

        /// <summary>
        /// 确认按钮   -- 基础寄存器
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The fields are written before DialogResult is set, so the caller sees the new values
            // once the dialog closes.
            GetNewRegValue();
            this.DialogResult = DialogResult.OK;
        }    

        /// <summary>
        /// This fires on every keystroke and parses the text as hex. Text that is empty, not hex,
        /// or above ff is ignored. The value lands only in m_listRegValue, not in the list view cell.
        /// </summary>
        private void tBoxNewValue_TextChanged(object sender, EventArgs e)
        {
            byte value;
            // HexNumber takes digits with no 0x prefix, so "1F" stores 31 and "0x1F" is ignored.
            if (!byte.TryParse(this.tBoxNewValue.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return;
            }
            // Every row shares the one text box, so the value goes to whichever row was clicked
            // last.
            m_listRegValue[m_nSelectRow] = value;
        }

        private void tBoxDotNew_TextChanged(object sender, EventArgs e)
        {
            // The text is parsed as decimal and only the low 16 bits are kept: 70000 stores 4464.
            // Text that is empty or not a number is ignored.
            int value;
            if (!int.TryParse(this.tBoxDotNew.Text, out value))
            {
                return;
            }
            // Bytes are written low byte first, the same order the list decode reads. -1 stores
            // 0xFFFF.
            byte[] buffer = BitConverter.GetBytes(value);
            m_byPriraViaData[m_nSelectDot * 2] = buffer[0];
            m_byPriraViaData[m_nSelectDot * 2 + 1] = buffer[1];
        }

        /// <summary>
        /// 默认 按钮  -- 描点表
        /// </summary>
        private void btnCalPriraVia_Click(object sender, EventArgs e)
        {
            // Replaces the array reference with the default table, then rebuilds the rows from it.
            m_byPriraViaData = m_cScanAdvancedData.GetDefaultPriraVia();

            // Rows are cleared first so the table is rebuilt rather than appended to.
            this.listViewPriraVia.Items.Clear();
            for (int i = 0; i < m_byPriraViaData.Length; i += 2)
            {
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int value = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                item.SubItems.Add(value.ToString());
                listViewPriraVia.Items.Add(item);
            }            
        }

        /// <summary>
        /// 发送 按钮  --  描点表
        /// </summary>
        private void btnPriraVia_Click(object sender, EventArgs e)
        {
            CMethodVcsAdvanced vcsAdvanced = new CMethodVcsAdvanced();
            // Sends the working table, which may differ from m_cScanAdvancedData.m_byPriraViaData
            // after Default or Import.
            if (vcsAdvanced.SendDebugPriraVia(m_cScanAdvancedData, m_byPriraViaData))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        /// <summary>
        /// 确认按钮    --  描点表
        /// </summary>
        private void btnPriraViaOK_Click(object sender, EventArgs e)
        {
            // The working table, which Default or Import may have replaced, becomes the data's.
            m_cScanAdvancedData.m_byPriraViaData = m_byPriraViaData;
            // Register edits are not copied here, since GetNewRegValue is called only from
            // btnOK_Click.
            this.DialogResult = DialogResult.OK;
        }

        private void listViewPriraVia_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            // Only the value column, index 1, opens the editor; clicks on the index column do
            // nothing.
            if (e.SubItem == 1)
            {
                m_nSelectDot = e.Item.Index;
                this.listViewPriraVia.StartEditing(this.tBoxDotNew, e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// 导入文件  --   描点表
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The filter offers only .txt files.
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = "config(.txt) | *.txt";
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Read and ChangeToInt run before any row is cleared. A file that fails to parse
                // throws and leaves the working table and the rows as they were.
                string[] strs  = Read(openFileDlg.FileName);
                // The new table always holds m_TotalDot points, whatever number of values the file
                // holds.
                m_byPriraViaData = ChangeToInt(strs);
                this.listViewPriraVia.Items.Clear();
                for (int i = 0; i < m_byPriraViaData.Length; i += 2)
                {
                    ListViewItem item = new ListViewItem((i / 2).ToString());
                    int value = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                    item.SubItems.Add(value.ToString());
                    listViewPriraVia.Items.Add(item);
                }
 
            }
        }

        /// <summary>
        /// Turns decimal strings into a little-endian 16-bit table. With m_TotalDot 3, ["300","5"]
        /// gives 2C 01 05 00 FF FF.
        /// </summary>
        private byte[] ChangeToInt(string[] str)
        {
            // The table is sized from m_TotalDot with two bytes per point. Points missing from the
            // file stay 0xFFFF (65535), and values past m_TotalDot are left out.
            byte[] buffer = new byte[(m_cScanAdvancedData.m_TotalDot*2)];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = 255;
            }
    
            for (int i = 0; i < str.Length && i < m_cScanAdvancedData.m_TotalDot; i++)
            {
                // Each entry must parse as a decimal value from 0 to 65535, or Convert throws. The
                // value is stored low byte first, matching the display decode.
                ushort value = Convert.ToUInt16(str[i]);
                byte[] buffer2 = BitConverter.GetBytes(value);
                buffer[i * 2] = buffer2[0];
                buffer[i * 2 + 1] = buffer2[1];
            }
            return buffer;
        }

        /// <summary>
        /// Returns the separated entries of the file as strings. FileMode.Open throws if the path
        /// does not exist.
        /// </summary>
        public string[] Read(string path)
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8.
            StreamReader sr = new StreamReader(fs);
            try
            {
                // Commas, CR and LF all separate values, and empty entries are dropped. So
                // "1,2\r\n3" yields three values, and a file that is empty or holds only
                // separators yields none.
                return sr.ReadToEnd().Split(",\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                // Closing the reader also closes the underlying FileStream.
                sr.Close();
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label1;
        private Button btnOK;
        /// <summary>
        /// CheckBoxes is turned on in InitializeComponent. The checked rows decide what
        /// btnSend_Click packs.
        /// </summary>
        private ListViewEx.ListViewEx listViewReg;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label4;
        private Button btnSend;
        private Label label3;
        private CheckBox checkBoxAll;
        private TextBox tboxFrames;
        /// <summary>
        /// Hidden editor for listViewReg value cells; its text is read as hex.
        /// </summary>
        private TextBox tBoxNewValue;
        private Label label2;
        /// <summary>
        /// Holds the clock in MHz, matching the "M" that label3 shows beside it.
        /// </summary>
        private TextBox tBoxSystemClock;
        /// <summary>
        /// Detached on Load, like tabPage3, tabPage4 and tabPage6.
        /// </summary>
        private TabPage tabPage2;
        private NumericUpDown numInit;
        private NumericUpDown numend;

        private Button btConfirm;

        private CheckBox cbxLinear;
        private Label label8;
        private Label label9;
        private ComboBox cboGammaLevel;

        private Label lblGammaLevel;
        private Label lblGamma;
        private TrackBar tBarGamma;
        private Label label5;
        private Label label6;
        private ComboBox cboxLevel;
        private Label label7;
        private Button btnLoadGamma;
        private TextBox tBoxNewGamma;
        private ListViewEx.ListViewEx listViewGamma;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private Button btnGammaOK;
        private Button btnSendGamma;

        private TabPage tabPage3;

        private Label label11;
        private TextBox tboxRefreshNum;
        private Label label10;
        private TextBox tBoxBaseValue;
        private Button btnLoadGray;
        private TextBox tBoxGray;
        private Button btnCalGray;
        private Button btnGrayOK;
        private Button btnSendGray;
        private ListViewEx.ListViewEx listViewGrayBit;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader7;

        private TabPage tabPage4;
        private TextBox tBoxNewPwm;
        private Button btnCalPWM;
        private Button btnOKPwm;
        private Button btnSendPwm;

        private ListViewEx.ListViewEx listViewPWM;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;

        /// <summary>
        /// Scan-point tab. Its Default, Import, Send and OK buttons all act on m_byPriraViaData.
        /// </summary>
        private TabPage tabPage5;
        private Button btnImport;
        /// <summary>
        /// Hidden editor for point cells. Its text is parsed as decimal, unlike tBoxNewValue's hex.
        /// </summary>
        private TextBox tBoxDotNew;
        private Button btnCalPriraVia;
        private Button btnPriraViaOK;
        private Button btnPriraVia;
        private ListViewEx.ListViewEx listViewPriraVia;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private TabPage tabPage6;
        private TextBox tBoxPinChange;
        private Button btnPinDefault;
        private Button btnPinOK;
        private Button btnSendPin;
        private ListViewEx.ListViewEx listViewPin;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.tboxFrames = new System.Windows.Forms.TextBox();
            this.tBoxNewValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxSystemClock = new System.Windows.Forms.TextBox();
            this.listViewReg = new ListViewEx.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();

            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.numInit = new System.Windows.Forms.NumericUpDown();
            this.numend = new System.Windows.Forms.NumericUpDown();
            this.btConfirm = new System.Windows.Forms.Button();
            this.cbxLinear = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboGammaLevel = new System.Windows.Forms.ComboBox();
            this.lblGammaLevel = new System.Windows.Forms.Label();
            this.lblGamma = new System.Windows.Forms.Label();
            this.tBarGamma = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboxLevel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnLoadGamma = new System.Windows.Forms.Button();
            this.tBoxNewGamma = new System.Windows.Forms.TextBox();
            this.listViewGamma = new ListViewEx.ListViewEx();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnGammaOK = new System.Windows.Forms.Button();
            this.btnSendGamma = new System.Windows.Forms.Button();

            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tboxRefreshNum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tBoxBaseValue = new System.Windows.Forms.TextBox();
            this.btnLoadGray = new System.Windows.Forms.Button();
            this.tBoxGray = new System.Windows.Forms.TextBox();
            this.btnCalGray = new System.Windows.Forms.Button();
            this.btnGrayOK = new System.Windows.Forms.Button();
            this.btnSendGray = new System.Windows.Forms.Button();
            this.listViewGrayBit = new ListViewEx.ListViewEx();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();

            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tBoxNewPwm = new System.Windows.Forms.TextBox();
            this.btnCalPWM = new System.Windows.Forms.Button();
            this.btnOKPwm = new System.Windows.Forms.Button();
            this.btnSendPwm = new System.Windows.Forms.Button();
            this.listViewPWM = new ListViewEx.ListViewEx();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();


            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnImport = new System.Windows.Forms.Button();
            this.tBoxDotNew = new System.Windows.Forms.TextBox();
            this.btnCalPriraVia = new System.Windows.Forms.Button();
            this.btnPriraViaOK = new System.Windows.Forms.Button();
            this.btnPriraVia = new System.Windows.Forms.Button();
            this.listViewPriraVia = new ListViewEx.ListViewEx();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tBoxPinChange = new System.Windows.Forms.TextBox();
            this.btnPinDefault = new System.Windows.Forms.Button();
            this.btnPinOK = new System.Windows.Forms.Button();
            this.btnSendPin = new System.Windows.Forms.Button();
            this.listViewPin = new ListViewEx.ListViewEx();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.numInit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numend)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(12, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(550, 525);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.btnSend);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.checkBoxAll);
            this.tabPage1.Controls.Add(this.tboxFrames);
            this.tabPage1.Controls.Add(this.tBoxNewValue);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tBoxSystemClock);
            this.tabPage1.Controls.Add(this.listViewReg);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(542, 499);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基础寄存器";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "系统时钟:";
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(452, 466);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(114, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "Hz";
            // 
            // btnSend
            // 
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Location = new System.Drawing.Point(370, 466);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(114, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "M";

            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(164, 6);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(48, 16);
            this.checkBoxAll.TabIndex = 5;
            this.checkBoxAll.Text = "全选";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBoxAll_MouseUp);

            // 
            // tboxFrames
            // 
            this.tboxFrames.Location = new System.Drawing.Point(8, 118);
            this.tboxFrames.Name = "tboxFrames";
            this.tboxFrames.Size = new System.Drawing.Size(100, 21);
            this.tboxFrames.TabIndex = 10;
            this.tboxFrames.Text = "60";
            // 
            // tBoxNewValue
            // 
            this.tBoxNewValue.Location = new System.Drawing.Point(326, 264);
            this.tBoxNewValue.Name = "tBoxNewValue";
            this.tBoxNewValue.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewValue.TabIndex = 6;
            this.tBoxNewValue.Text = "0";
            this.tBoxNewValue.Visible = false;
            this.tBoxNewValue.TextChanged += new System.EventHandler(this.tBoxNewValue_TextChanged);

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "帧数:";
            // 
            // tBoxSystemClock
            // 
            this.tBoxSystemClock.Location = new System.Drawing.Point(8, 54);
            this.tBoxSystemClock.Name = "tBoxSystemClock";
            this.tBoxSystemClock.Size = new System.Drawing.Size(100, 21);
            this.tBoxSystemClock.TabIndex = 8;
            this.tBoxSystemClock.Text = "100";

            // 
            // listViewReg
            // 
            this.listViewReg.AllowColumnReorder = true;
            this.listViewReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewReg.CheckBoxes = true;
            this.listViewReg.Columns.AddRange(new[]{
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewReg.DoubleClickActivation = false;
            this.listViewReg.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewReg.FullRowSelect = true;
            this.listViewReg.GridLines = true;
            this.listViewReg.Location = new System.Drawing.Point(158, 28);
            this.listViewReg.Name = "listViewReg";
            this.listViewReg.Size = new System.Drawing.Size(369, 432);
            this.listViewReg.TabIndex = 3;
            this.listViewReg.UseCompatibleStateImageBehavior = false;
            this.listViewReg.View = System.Windows.Forms.View.Details;
            this.listViewReg.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewReg_SubItemClicked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No.";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Reg Name";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value";
            this.columnHeader3.Width = 120;


            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage2.Controls.Add(this.numInit);
            this.tabPage2.Controls.Add(this.numend);
            this.tabPage2.Controls.Add(this.btConfirm);
            this.tabPage2.Controls.Add(this.cbxLinear);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.cboGammaLevel);
            this.tabPage2.Controls.Add(this.lblGammaLevel);
            this.tabPage2.Controls.Add(this.lblGamma);
            this.tabPage2.Controls.Add(this.tBarGamma);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cboxLevel);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.btnLoadGamma);
            this.tabPage2.Controls.Add(this.tBoxNewGamma);
            this.tabPage2.Controls.Add(this.listViewGamma);
            this.tabPage2.Controls.Add(this.btnGammaOK);
            this.tabPage2.Controls.Add(this.btnSendGamma);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(542, 499);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Gamma表";

            this.numInit.Location = new System.Drawing.Point(75, 121);
            this.numInit.Maximum = 16384;
            this.numInit.Name = "numInit";
            this.numInit.Size = new System.Drawing.Size(63, 21);
            this.numInit.TabIndex = 24;

            this.numend.Location = new System.Drawing.Point(75, 164);
            this.numend.Maximum = 65535;
            this.numend.Name = "numend";
            this.numend.Size = new System.Drawing.Size(63, 21);
            this.numend.TabIndex = 25;

            this.btConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btConfirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btConfirm.Location = new System.Drawing.Point(182, 242);
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Size = new System.Drawing.Size(52, 26);
            this.btConfirm.TabIndex = 22;
            this.btConfirm.Text = "更新";
            this.btConfirm.UseVisualStyleBackColor = true;
            // 
            // cbxLinear
            // 
            this.cbxLinear.AutoSize = true;
            this.cbxLinear.Checked = true;
            this.cbxLinear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLinear.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxLinear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxLinear.Location = new System.Drawing.Point(75, 206);
            this.cbxLinear.Name = "cbxLinear";
            this.cbxLinear.Size = new System.Drawing.Size(54, 18);
            this.cbxLinear.TabIndex = 23;
            this.cbxLinear.Text = "线性";
            this.cbxLinear.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(10, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 21;
            this.label8.Text = "结束值：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(10, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "初始值：";
            // 
            // cboGammaLevel
            // 
            this.cboGammaLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGammaLevel.FormattingEnabled = true;
            this.cboGammaLevel.Items.AddRange(new object[]{
            "高",
            "中",
            "低"});
            this.cboGammaLevel.Location = new System.Drawing.Point(76, 82);
            this.cboGammaLevel.Name = "cboGammaLevel";
            this.cboGammaLevel.Size = new System.Drawing.Size(64, 20);
            this.cboGammaLevel.TabIndex = 19;
            // 
            // lblGammaLevel
            // 
            this.lblGammaLevel.AutoSize = true;
            this.lblGammaLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGammaLevel.Location = new System.Drawing.Point(8, 85);
            this.lblGammaLevel.Name = "lblGammaLevel";
            this.lblGammaLevel.Size = new System.Drawing.Size(65, 12);
            this.lblGammaLevel.TabIndex = 18;
            this.lblGammaLevel.Text = "Gamma等级:";
            // 
            // lblGamma
            // 
            this.lblGamma.AutoSize = true;
            this.lblGamma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGamma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGamma.Location = new System.Drawing.Point(240, 52);
            this.lblGamma.Name = "lblGamma";
            this.lblGamma.Size = new System.Drawing.Size(24, 15);
            this.lblGamma.TabIndex = 17;
            this.lblGamma.Text = "n/a";
            // 
            // tBarGamma
            // 
            this.tBarGamma.AutoSize = false;
            this.tBarGamma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tBarGamma.Location = new System.Drawing.Point(66, 50);
            this.tBarGamma.Maximum = 34;
            this.tBarGamma.Name = "tBarGamma";
            this.tBarGamma.Size = new System.Drawing.Size(168, 27);
            this.tBarGamma.TabIndex = 16;
            this.tBarGamma.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(7, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Gamma：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(148, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 15);
            this.label6.TabIndex = 14;
            this.label6.Text = "Bit";
            // 
            // cboxLevel
            // 
            this.cboxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxLevel.FormattingEnabled = true;
            this.cboxLevel.Items.AddRange(new object[]{
            "16",
            "15",
            "14",
            "13",
            "12",
            "11",
            "10",
            "9",
            "8"});
            this.cboxLevel.Location = new System.Drawing.Point(76, 12);
            this.cboxLevel.Name = "cboxLevel";
            this.cboxLevel.Size = new System.Drawing.Size(64, 20);
            this.cboxLevel.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "灰度等级：";
            // 
            // btnLoadGamma
            // 
            this.btnLoadGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadGamma.Location = new System.Drawing.Point(6, 466);
            this.btnLoadGamma.Name = "btnLoadGamma";
            this.btnLoadGamma.Size = new System.Drawing.Size(119, 23);
            this.btnLoadGamma.TabIndex = 6;
            this.btnLoadGamma.Text = "加载文件";
            this.btnLoadGamma.UseVisualStyleBackColor = true;
            // 
            // tBoxNewGamma
            // 
            this.tBoxNewGamma.Location = new System.Drawing.Point(405, 223);
            this.tBoxNewGamma.Name = "tBoxNewGamma";
            this.tBoxNewGamma.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewGamma.TabIndex = 5;
            this.tBoxNewGamma.Visible = false;
            // 
            // listViewGamma
            // 
            this.listViewGamma.AllowColumnReorder = true;
            this.listViewGamma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewGamma.Columns.AddRange(new[]{
            this.columnHeader4,
            this.columnHeader6});
            this.listViewGamma.DoubleClickActivation = false;
            this.listViewGamma.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewGamma.FullRowSelect = true;
            this.listViewGamma.GridLines = true;
            this.listViewGamma.Location = new System.Drawing.Point(301, 6);
            this.listViewGamma.Name = "listViewGamma";
            this.listViewGamma.Size = new System.Drawing.Size(226, 454);
            this.listViewGamma.TabIndex = 4;
            this.listViewGamma.UseCompatibleStateImageBehavior = false;
            this.listViewGamma.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "No.";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 120;
            // 
            // btnGammaOK
            // 
            this.btnGammaOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGammaOK.Location = new System.Drawing.Point(452, 466);
            this.btnGammaOK.Name = "btnGammaOK";
            this.btnGammaOK.Size = new System.Drawing.Size(75, 23);
            this.btnGammaOK.TabIndex = 1;
            this.btnGammaOK.Text = "确定";
            this.btnGammaOK.UseVisualStyleBackColor = true;
            // 
            // btnSendGamma
            // 
            this.btnSendGamma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendGamma.Location = new System.Drawing.Point(370, 466);
            this.btnSendGamma.Name = "btnSendGamma";
            this.btnSendGamma.Size = new System.Drawing.Size(75, 23);
            this.btnSendGamma.TabIndex = 0;
            this.btnSendGamma.Text = "发送";
            this.btnSendGamma.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.tboxRefreshNum);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.tBoxBaseValue);
            this.tabPage3.Controls.Add(this.btnLoadGray);
            this.tabPage3.Controls.Add(this.tBoxGray);
            this.tabPage3.Controls.Add(this.btnCalGray);
            this.tabPage3.Controls.Add(this.btnGrayOK);
            this.tabPage3.Controls.Add(this.btnSendGray);
            this.tabPage3.Controls.Add(this.listViewGrayBit);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(542, 499);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "灰度位表";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(3, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 15);
            this.label11.TabIndex = 29;
            this.label11.Text = "段数：";
            this.label11.Visible = false;
            // 
            // tboxRefreshNum
            // 
            this.tboxRefreshNum.Location = new System.Drawing.Point(76, 87);
            this.tboxRefreshNum.Name = "tboxRefreshNum";
            this.tboxRefreshNum.Size = new System.Drawing.Size(78, 21);
            this.tboxRefreshNum.TabIndex = 28;
            this.tboxRefreshNum.Text = "104";
            this.tboxRefreshNum.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(3, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 15);
            this.label10.TabIndex = 27;
            this.label10.Text = "基础权值：";
            this.label10.Visible = false;
            // 
            // tBoxBaseValue
            // 
            this.tBoxBaseValue.Location = new System.Drawing.Point(76, 120);
            this.tBoxBaseValue.Name = "tBoxBaseValue";
            this.tBoxBaseValue.Size = new System.Drawing.Size(78, 21);
            this.tBoxBaseValue.TabIndex = 26;
            this.tBoxBaseValue.Text = "256";
            this.tBoxBaseValue.Visible = false;
            // 
            // btnLoadGray
            // 
            this.btnLoadGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadGray.Location = new System.Drawing.Point(169, 119);
            this.btnLoadGray.Name = "btnLoadGray";
            this.btnLoadGray.Size = new System.Drawing.Size(75, 23);
            this.btnLoadGray.TabIndex = 25;
            this.btnLoadGray.Text = "导入文件";
            this.btnLoadGray.UseVisualStyleBackColor = true;
            // 
            // tBoxGray
            // 
            this.tBoxGray.Location = new System.Drawing.Point(405, 203);
            this.tBoxGray.Name = "tBoxGray";
            this.tBoxGray.Size = new System.Drawing.Size(100, 21);
            this.tBoxGray.TabIndex = 24;
            this.tBoxGray.Visible = false;
            // 
            // btnCalGray
            // 
            this.btnCalGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalGray.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalGray.Location = new System.Drawing.Point(216, 6);
            this.btnCalGray.Name = "btnCalGray";
            this.btnCalGray.Size = new System.Drawing.Size(79, 26);
            this.btnCalGray.TabIndex = 23;
            this.btnCalGray.Text = "重新计算";
            this.btnCalGray.UseVisualStyleBackColor = true;
            // 
            // btnGrayOK
            // 
            this.btnGrayOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGrayOK.Location = new System.Drawing.Point(452, 466);
            this.btnGrayOK.Name = "btnGrayOK";
            this.btnGrayOK.Size = new System.Drawing.Size(75, 23);
            this.btnGrayOK.TabIndex = 7;
            this.btnGrayOK.Text = "确定";
            this.btnGrayOK.UseVisualStyleBackColor = true;
            // 
            // btnSendGray
            // 
            this.btnSendGray.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendGray.Location = new System.Drawing.Point(370, 466);
            this.btnSendGray.Name = "btnSendGray";
            this.btnSendGray.Size = new System.Drawing.Size(75, 23);
            this.btnSendGray.TabIndex = 6;
            this.btnSendGray.Text = "发送";
            this.btnSendGray.UseVisualStyleBackColor = true;
            // 
            // listViewGrayBit
            // 
            this.listViewGrayBit.AllowColumnReorder = true;
            this.listViewGrayBit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewGrayBit.Columns.AddRange(new[]{
            this.columnHeader5,
            this.columnHeader7});
            this.listViewGrayBit.DoubleClickActivation = false;
            this.listViewGrayBit.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewGrayBit.FullRowSelect = true;
            this.listViewGrayBit.GridLines = true;
            this.listViewGrayBit.Location = new System.Drawing.Point(301, 6);
            this.listViewGrayBit.Name = "listViewGrayBit";
            this.listViewGrayBit.Size = new System.Drawing.Size(226, 454);
            this.listViewGrayBit.TabIndex = 5;
            this.listViewGrayBit.UseCompatibleStateImageBehavior = false;
            this.listViewGrayBit.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "No.";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Value";
            this.columnHeader7.Width = 120;

            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage4.Controls.Add(this.tBoxNewPwm);
            this.tabPage4.Controls.Add(this.btnCalPWM);
            this.tabPage4.Controls.Add(this.btnOKPwm);
            this.tabPage4.Controls.Add(this.btnSendPwm);
            this.tabPage4.Controls.Add(this.listViewPWM);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(542, 499);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "PWM 表";
            // 
            // tBoxNewPwm
            // 
            this.tBoxNewPwm.Location = new System.Drawing.Point(415, 209);
            this.tBoxNewPwm.Name = "tBoxNewPwm";
            this.tBoxNewPwm.Size = new System.Drawing.Size(100, 21);
            this.tBoxNewPwm.TabIndex = 29;
            this.tBoxNewPwm.Visible = false;
            // 
            // btnCalPWM
            // 
            this.btnCalPWM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalPWM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalPWM.Location = new System.Drawing.Point(216, 6);
            this.btnCalPWM.Name = "btnCalPWM";
            this.btnCalPWM.Size = new System.Drawing.Size(79, 26);
            this.btnCalPWM.TabIndex = 28;
            this.btnCalPWM.Text = "重新计算";
            this.btnCalPWM.UseVisualStyleBackColor = true;
            // 
            // btnOKPwm
            // 
            this.btnOKPwm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOKPwm.Location = new System.Drawing.Point(452, 466);
            this.btnOKPwm.Name = "btnOKPwm";
            this.btnOKPwm.Size = new System.Drawing.Size(75, 23);
            this.btnOKPwm.TabIndex = 27;
            this.btnOKPwm.Text = "确定";
            this.btnOKPwm.UseVisualStyleBackColor = true;
            // 
            // btnSendPwm
            // 
            this.btnSendPwm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendPwm.Location = new System.Drawing.Point(370, 466);
            this.btnSendPwm.Name = "btnSendPwm";
            this.btnSendPwm.Size = new System.Drawing.Size(75, 23);
            this.btnSendPwm.TabIndex = 26;
            this.btnSendPwm.Text = "发送";
            this.btnSendPwm.UseVisualStyleBackColor = true;
            // 
            // listViewPWM
            // 
            this.listViewPWM.AllowColumnReorder = true;
            this.listViewPWM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPWM.Columns.AddRange(new[]{
            this.columnHeader8,
            this.columnHeader9});
            this.listViewPWM.DoubleClickActivation = false;
            this.listViewPWM.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPWM.FullRowSelect = true;
            this.listViewPWM.GridLines = true;
            this.listViewPWM.Location = new System.Drawing.Point(301, 6);
            this.listViewPWM.Name = "listViewPWM";
            this.listViewPWM.Size = new System.Drawing.Size(226, 454);
            this.listViewPWM.TabIndex = 25;
            this.listViewPWM.UseCompatibleStateImageBehavior = false;
            this.listViewPWM.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "No.";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Value";
            this.columnHeader9.Width = 120;

            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage5.Controls.Add(this.btnImport);
            this.tabPage5.Controls.Add(this.tBoxDotNew);
            this.tabPage5.Controls.Add(this.btnCalPriraVia);
            this.tabPage5.Controls.Add(this.btnPriraViaOK);
            this.tabPage5.Controls.Add(this.btnPriraVia);
            this.tabPage5.Controls.Add(this.listViewPriraVia);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(542, 499);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "描点表";
            // 
            // btnImport
            // 
            this.btnImport.ForeColor = System.Drawing.Color.Black;
            this.btnImport.Location = new System.Drawing.Point(216, 54);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 35;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tBoxDotNew
            // 
            this.tBoxDotNew.Location = new System.Drawing.Point(424, 206);
            this.tBoxDotNew.Name = "tBoxDotNew";
            this.tBoxDotNew.Size = new System.Drawing.Size(100, 21);
            this.tBoxDotNew.TabIndex = 34;
            this.tBoxDotNew.Visible = false;
            this.tBoxDotNew.TextChanged += new System.EventHandler(this.tBoxDotNew_TextChanged);
            // 
            // btnCalPriraVia
            // 
            this.btnCalPriraVia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCalPriraVia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCalPriraVia.Location = new System.Drawing.Point(216, 6);
            this.btnCalPriraVia.Name = "btnCalPriraVia";
            this.btnCalPriraVia.Size = new System.Drawing.Size(79, 26);
            this.btnCalPriraVia.TabIndex = 33;
            this.btnCalPriraVia.Text = "默认";
            this.btnCalPriraVia.UseVisualStyleBackColor = true;
            this.btnCalPriraVia.Click += new System.EventHandler(this.btnCalPriraVia_Click);
            // 
            // btnPriraViaOK
            // 
            this.btnPriraViaOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPriraViaOK.Location = new System.Drawing.Point(452, 466);
            this.btnPriraViaOK.Name = "btnPriraViaOK";
            this.btnPriraViaOK.Size = new System.Drawing.Size(75, 23);
            this.btnPriraViaOK.TabIndex = 32;
            this.btnPriraViaOK.Text = "确定";
            this.btnPriraViaOK.UseVisualStyleBackColor = true;
            this.btnPriraViaOK.Click += new System.EventHandler(this.btnPriraViaOK_Click);
            // 
            // btnPriraVia
            // 
            this.btnPriraVia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPriraVia.Location = new System.Drawing.Point(370, 466);
            this.btnPriraVia.Name = "btnPriraVia";
            this.btnPriraVia.Size = new System.Drawing.Size(75, 23);
            this.btnPriraVia.TabIndex = 31;
            this.btnPriraVia.Text = "发送";
            this.btnPriraVia.UseVisualStyleBackColor = true;
            this.btnPriraVia.Click += new System.EventHandler(this.btnPriraVia_Click);
            // 
            // listViewPriraVia
            // 
            this.listViewPriraVia.AllowColumnReorder = true;
            this.listViewPriraVia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPriraVia.Columns.AddRange(new[]{
            this.columnHeader10,
            this.columnHeader11});
            this.listViewPriraVia.DoubleClickActivation = false;
            this.listViewPriraVia.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPriraVia.FullRowSelect = true;
            this.listViewPriraVia.GridLines = true;
            this.listViewPriraVia.Location = new System.Drawing.Point(301, 6);
            this.listViewPriraVia.Name = "listViewPriraVia";
            this.listViewPriraVia.Size = new System.Drawing.Size(226, 454);
            this.listViewPriraVia.TabIndex = 30;
            this.listViewPriraVia.UseCompatibleStateImageBehavior = false;
            this.listViewPriraVia.View = System.Windows.Forms.View.Details;
            this.listViewPriraVia.SubItemClicked += new ListViewEx.SubItemEventHandler(this.listViewPriraVia_SubItemClicked);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "No.";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Value";
            this.columnHeader11.Width = 120;


            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabPage6.Controls.Add(this.tBoxPinChange);
            this.tabPage6.Controls.Add(this.btnPinDefault);
            this.tabPage6.Controls.Add(this.btnPinOK);
            this.tabPage6.Controls.Add(this.btnSendPin);
            this.tabPage6.Controls.Add(this.listViewPin);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(542, 499);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Pin表";
            // 
            // tBoxPinChange
            // 
            this.tBoxPinChange.Location = new System.Drawing.Point(432, 206);
            this.tBoxPinChange.Name = "tBoxPinChange";
            this.tBoxPinChange.Size = new System.Drawing.Size(100, 21);
            this.tBoxPinChange.TabIndex = 39;
            this.tBoxPinChange.Visible = false;
            // 
            // btnPinDefault
            // 
            this.btnPinDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPinDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPinDefault.Location = new System.Drawing.Point(216, 6);
            this.btnPinDefault.Name = "btnPinDefault";
            this.btnPinDefault.Size = new System.Drawing.Size(79, 26);
            this.btnPinDefault.TabIndex = 38;
            this.btnPinDefault.Text = "默认";
            this.btnPinDefault.UseVisualStyleBackColor = true;
            // 
            // btnPinOK
            // 
            this.btnPinOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPinOK.Location = new System.Drawing.Point(452, 466);
            this.btnPinOK.Name = "btnPinOK";
            this.btnPinOK.Size = new System.Drawing.Size(75, 23);
            this.btnPinOK.TabIndex = 37;
            this.btnPinOK.Text = "确定";
            this.btnPinOK.UseVisualStyleBackColor = true;
            // 
            // btnSendPin
            // 
            this.btnSendPin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendPin.Location = new System.Drawing.Point(370, 466);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new System.Drawing.Size(75, 23);
            this.btnSendPin.TabIndex = 36;
            this.btnSendPin.Text = "发送";
            this.btnSendPin.UseVisualStyleBackColor = true;
            // 
            // listViewPin
            // 
            this.listViewPin.AllowColumnReorder = true;
            this.listViewPin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.listViewPin.Columns.AddRange(new[]{
            this.columnHeader12,
            this.columnHeader13});
            this.listViewPin.DoubleClickActivation = false;
            this.listViewPin.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewPin.FullRowSelect = true;
            this.listViewPin.GridLines = true;
            this.listViewPin.Location = new System.Drawing.Point(301, 6);
            this.listViewPin.Name = "listViewPin";
            this.listViewPin.Size = new System.Drawing.Size(226, 454);
            this.listViewPin.TabIndex = 35;
            this.listViewPin.UseCompatibleStateImageBehavior = false;
            this.listViewPin.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "No.";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Value";
            this.columnHeader13.Width = 120;
            // 
            // FrmVcsDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 575);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "FrmVcsDebug";
            this.Text = "FrmVcsDebug";
            this.Load += new System.EventHandler(this.FrmVcsDebug_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();


            ((System.ComponentModel.ISupportInitialize)(this.numInit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numend)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.tBarGamma)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
