/*
 * Lets the user view, edit and send the advanced scan parameters of one CMicroAdvancedData object:
 * register values, the gamma, gray bit, PWM, dot weight (PriraVia) and pin tables, each shown in
 * its own list view. Load fills every list from m_cScanAdvancedData. The register page works on
 * three parallel lists, which GetNewRegValue decodes back into the data object by position. The
 * gamma, gray and PWM pages write straight into the data object's byte arrays, using a selected
 * row index kept per list. The Send buttons pass the current bytes to CMethodMicroAdvanced, and
 * all of them except the pin one report success or failure in a message box; btnOK and btnPinOK
 * write pending register and pin edits back before closing with DialogResult.OK. Tab pages 2 to 6
 * start hidden and are toggled by a typed key sequence handled in ProcessDialogKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using SP.Protocol;

namespace BelreDor.Aptitude
{
    public partial class FrmMicroDebug : BelreDor.UControl.BaseForm.FrmDialog
    {
        /// <summary>
        /// 高级参数数据
        /// </summary>
        CMicroAdvancedData m_cScanAdvancedData;
        /// <summary>
        /// 点的权值
        /// </summary>
        byte[] m_byPriraViaData;
        /// <summary>
        /// 寄存器编号
        /// </summary>
        List<byte> m_listRegNo;
        /// <summary>
        /// 寄存器名称
        /// </summary>
        List<string> m_listRegName;
        /// <summary>
        /// 寄存器值
        /// </summary>
        List<byte> m_listRegValue;
        /// <summary>
        /// Select Row
        /// </summary>
        private int m_nSelectRow;
        /// <summary>
        /// Row of listViewGamma being edited; tBoxNewGamma_TextChanged writes two bytes of
        /// m_byGamaTable starting at twice this index.
        /// </summary>
        private int m_nGammaSelectRow;
        /// <summary>
        /// Row of listViewGrayBit being edited; tBoxGray_TextChanged writes the single byte of
        /// m_byGrayTable at this index.
        /// </summary>
        private int m_nSelectGray;
        /// <summary>
        /// Row of listViewPWM being edited; tBoxNewPwm_TextChanged writes two bytes of m_byPWMTable
        /// starting at twice this index.
        /// </summary>
        private int m_nSelectPWM;
        /// <summary>
        /// Row of listViewPriraVia being edited; tBoxDotNew_TextChanged writes two bytes of
        /// m_byPriraViaData starting at twice this index.
        /// </summary>
        private int m_nSelectDot;
        /// <summary>
        /// My_PassCount
        /// </summary>
        private int My_PassCount = 0;

        /// <summary>
        /// 初始化新实例。
        /// </summary>
        public FrmMicroDebug(CMicroAdvancedData data)
        {
            InitializeComponent();
           
            // 过渡接口
            m_cScanAdvancedData = data;
            //
            m_listRegNo = new List<byte>();
            // The three register lists stay parallel: entry i of each describes the same register,
            // so every addition must go to all three at the same position. They start empty and
            // are filled by RefreshRegInterface during Load.
            m_listRegName = new List<string>();
            m_listRegValue = new List<byte>();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void FrmMicroDebug_Load(object sender, EventArgs e)
        {
            // Shown in whole MHz by integer division, so 25,000,000 Hz shows as 25; GetNewRegValue
            // multiplies the box back by one million, so any part below one MHz is lost once OK is
            // pressed.
            tBoxSystemClock.Text = (m_cScanAdvancedData.m_nSystemClock / 1000000).ToString();
            tboxFrames.Text = m_cScanAdvancedData.m_nFrameNum.ToString();

            // Reg表
            RefreshRegInterface();

            // Gamma表
            RefreshGammaInterface();

            // Gray表
            int nGrayLevel = Convert.ToInt32(Math.Log(m_cScanAdvancedData.m_nGrayLevel, 2));
            // nGrayLevel is log2 of the gray level count, so 65536 gives 16; with m_nLowAsh 3 the
            // base value is 2^(16-3-5) = 256.
            int nBaseValue = Convert.ToInt32(Math.Pow(2, nGrayLevel - m_cScanAdvancedData.m_nLowAsh-5));
            tBoxBaseValue.Text = nBaseValue.ToString();
            listViewGrayBit.Items.Clear();
            // The gray bit table holds one byte per row, shown as a plain number.
            for (int i = 0; i < m_cScanAdvancedData.m_byGrayTable.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byGrayTable[i];
                item.SubItems.Add(nBit.ToString());
                this.listViewGrayBit.Items.Add(item);
            }

            // PWM表
            for (int i = 0; i < 256; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                // Each PWM row is two bytes with the low byte first, so the bytes 0x10 and 0x02
                // show as 0x0210 = 528. The loop reads 512 bytes of m_byPWMTable.
                int nBit = m_cScanAdvancedData.m_byPWMTable[i * 2] + m_cScanAdvancedData.m_byPWMTable[i * 2 + 1] * 256;
                item.SubItems.Add(nBit.ToString());
                this.listViewPWM.Items.Add(item);
            }


            // PriraVia表
            m_byPriraViaData = m_cScanAdvancedData.m_byPriraViaData;
            // m_byPriraViaData now refers to the data object's own array, so row edits change it
            // at once until Default or Import replaces the reference. Each dot takes two bytes,
            // low byte first.
            for (int i = 0; i < m_byPriraViaData.Length; i += 2)
            {
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int nBit = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                item.SubItems.Add(nBit.ToString());
                this.listViewPriraVia.Items.Add(item);
            }
            //
            RefreshPinTable();
            // 隐藏
            this.tabPage2.Parent = null;
            // Setting Parent to null takes a page out of the tab control. Tabs 2 to 6 stay hidden
            // until the key sequence in ProcessDialogKey puts them back.
            this.tabPage3.Parent = null;
            this.tabPage4.Parent = null;
            this.tabPage5.Parent = null;
            this.tabPage6.Parent = null;
        }

        #region 寄存器

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshRegInterface()
        {
            // Rebuilds all three lists from m_cScanAdvancedData, so any value typed but not yet
            // written back by GetNewRegValue is dropped. The order of the Add calls below is the
            // layout GetNewRegValue reads by index: 51 rows, from register 0x07 to 0x52.
            m_listRegNo.Clear();
            m_listRegName.Clear();
            m_listRegValue.Clear();

            m_listRegNo.Add(0x07);
            m_listRegName.Add("RGBSEL");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nRgbOrder);

            m_listRegNo.Add(0x08);
            m_listRegName.Add("Lighteness");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nBrightnessCoefficient);

            m_listRegNo.Add(0x10);
            m_listRegName.Add("RatioRed");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nRedCoefficient);

            m_listRegNo.Add(0x11);
            m_listRegName.Add("RatioGreen");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nGreenCoefficient);

            m_listRegNo.Add(0x12);
            m_listRegName.Add("RatioBlue");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nBlueCoefficient);

            m_listRegNo.Add(0x23);
            m_listRegName.Add("Swith_reg");
            // Register 0x23 is always given 0x40 rather than a value from the data object, and
            // GetNewRegValue skips its row.
            m_listRegValue.Add(0x40);

            m_listRegNo.Add(0x26);
            m_listRegName.Add("NOP_A_Num");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nNopAnum);

            m_listRegNo.Add(0x27);
            m_listRegName.Add("NOP_B_Num");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nNopBnum);

            // On little-endian machines tempByte[1] is the high byte and tempByte[0] the low one,
            // so 300 = 0x012C puts 01 in the (H) row and 2C in the (L) row. Bits above the lowest
            // 16 are not shown.
            byte[] tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nCofigAnum);
            m_listRegNo.Add(0x28);
            m_listRegName.Add("SEND_CONFIG_A_Num(H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x29);
            m_listRegName.Add("SEND_CONFIG_A_Num(L)");
            m_listRegValue.Add(tempByte[0]);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nConfigBnum);
            m_listRegNo.Add(0x2A);
            m_listRegName.Add("SEND_CONFIG_B_Num(H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x2B);
            m_listRegName.Add("SEND_CONFIG_A_Num(L)");
            m_listRegValue.Add(tempByte[0]);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nGrayPulseNum);
            m_listRegNo.Add(0x2C);
            m_listRegName.Add("SEND_GRAY_Num(H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x2D);
            m_listRegName.Add("SEND_GRAY_Num(L)");
            m_listRegValue.Add(tempByte[0]);


            m_listRegNo.Add(0x2E);
            m_listRegName.Add("OE_DivNum(H)");
            // 0x2E holds the division value cast to a byte and 0x2F holds half of it: 20 gives 14
            // and 0A in hex. GetNewRegValue reads back only the 0x2E row, so an edit to 0x2F can
            // be sent but is not kept in the data object.
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nOeFrequencyDivision);

            m_listRegNo.Add(0x2F);
            m_listRegName.Add("OE_DivNum(L)");
            m_listRegValue.Add((byte)(m_cScanAdvancedData.m_nOeFrequencyDivision / 2));

            m_listRegNo.Add(0x30);
            m_listRegName.Add("DCLK_DivNum(H)");
            // The (H) row holds the m_byCountCycleArray entry picked by m_nClock, and the (L) row
            // holds half of it. On OK, the (H) value is looked up in the same array to recover
            // m_nClock.
            m_listRegValue.Add(m_cScanAdvancedData.m_byCountCycleArray[m_cScanAdvancedData.m_nClock]);

            m_listRegNo.Add(0x31);
            m_listRegName.Add("DCLK_DivNum(L)");
            byte tz = m_cScanAdvancedData.m_byCountCycleArray[m_cScanAdvancedData.m_nClock];
            m_listRegValue.Add((byte)(tz / 2));

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nRefreshMuti);
            m_listRegNo.Add(0x32);
            m_listRegName.Add("GRAY_Cnt_Num (H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x33);
            m_listRegName.Add("GRAY_Cnt_Num (L)");
            m_listRegValue.Add(tempByte[0]);

            // Packs four fields into register 0x34: bit 7 is config A enable, bit 6 config B
            // enable, bit 5 OE polarity 1, and bits 0 to 4 the data line type. With A on, B off,
            // polarity 1 and type 5 the byte is 0x80|0x20|0x05 = 0xA5.
            byte nFlag = 0x00;
            if (m_cScanAdvancedData.m_bConfigAen)
            {
                nFlag = (byte)(nFlag | 0x80);
            }

            if (m_cScanAdvancedData.m_bConfigBen)
            {
                nFlag = (byte)(nFlag | 0x40);
            }

            if (m_cScanAdvancedData.m_nOEPolarity == 1)
            {
                nFlag = (byte)(nFlag | 0x20);
            }

            nFlag = (byte)(nFlag | (m_cScanAdvancedData.m_nDataLineType & 0x1F));
            m_listRegNo.Add(0x34);
            m_listRegName.Add("CONFIG_en)");
            m_listRegValue.Add(nFlag);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nRDAddrNum);
            m_listRegNo.Add(0x35);
            m_listRegName.Add("RD_Addr_Num (H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x36);
            m_listRegName.Add("RD_Addr_Num (L)");
            m_listRegValue.Add(tempByte[0]);

            m_listRegNo.Add(0x37);
            m_listRegName.Add("T10mode");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nT10Mode);

            // Register 0x38 holds the gain switch in bit 7 and the gain in bits 0 to 5, so gain 10
            // with the switch on gives 0x8A.
            if (m_cScanAdvancedData.m_bCurrentGain)
            {
                nFlag = 0x80;
            }
            else
            {
                nFlag = 0;
            }
            nFlag |= (byte)(m_cScanAdvancedData.m_nCurrentGain & 0x3F);
            m_listRegNo.Add(0x38);
            m_listRegName.Add("CurrentGain ");
            m_listRegValue.Add(nFlag);

            // The multiplier keeps bits 0 to 4, and the extend value is shifted into bits 5 to 7.
            // Extend 2 and multiplier 8 give 0x48; extend bits that do not fit in the byte are
            // lost in the cast.
            nFlag = (byte)((m_cScanAdvancedData.m_nScanNumExtend << 5) | (m_cScanAdvancedData.m_nScanNumMultiplier & 0x1F));
            m_listRegNo.Add(0x39);
            m_listRegName.Add("SCAN_Num");
            m_listRegValue.Add(nFlag);

            m_listRegNo.Add(0x3A);
            m_listRegName.Add("PIN_Nc_en ");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nPIN_Nc_en);

            m_listRegNo.Add(0x3B);
            m_listRegName.Add("PIC_Fold");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nPicFold);

            listViewReg.Items.Clear();

            m_listRegNo.Add(0x3C);
            m_listRegName.Add("Rate_Frame");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nFramesRefreshNum);

            // GetNewRegValue rejoins these two rows as high*256+low.
            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nHDeadZone);
            m_listRegNo.Add(0x3D);
            m_listRegName.Add("NOP_C_Num[14:8]");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x3E);
            m_listRegName.Add("NOP_C_Num[7:0]");
            m_listRegValue.Add(tempByte[0]);

            m_listRegNo.Add(0x3F);
            m_listRegName.Add("S_Gray_Num");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nInlinePeriod);

            m_listRegNo.Add(0x40);
            m_listRegName.Add("Scan_SPWM_Num");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nBreakUpMuti);

            m_listRegNo.Add(0x41);
            m_listRegName.Add("DclkExtraRatio");
            // ClockExtend goes into bits 0 to 2 and Extend_Style into bits 3 and 4, so 5 and 2
            // give 0x15.
            nFlag = (byte)((m_cScanAdvancedData.m_nClockExtend & 0x07) | ((m_cScanAdvancedData.m_nExtend_Style & 0x03) << 3));
            m_listRegValue.Add(nFlag);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nExtraSDCK_Num);
            m_listRegNo.Add(0x42);
            m_listRegName.Add("ExtraSDCK_Num(H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x43);
            m_listRegName.Add("ExtraSDCK_Num(L)");
            m_listRegValue.Add(tempByte[0]);

            // Only the low byte of LoadX and LoadY gets its own register. The ninth bit of each
            // goes into 0x46 (X in bit 0, Y in bit 1), and bit 7 of 0x46 is the free fill flag.
            // LoadX 300 (0x12C) puts 2C in 0x44 and sets bit 0 of 0x46.
            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nLoadX);

            m_listRegNo.Add(0x44);
            m_listRegName.Add("Pic_SizeX [7:0]");
            m_listRegValue.Add(tempByte[0]);
            nFlag = (byte)(tempByte[1] & 0x01);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nLoadY);
            m_listRegNo.Add(0x45);
            m_listRegName.Add("Pic_SizeY [7:0]");
            m_listRegValue.Add(tempByte[0]);
            nFlag = (byte)(((tempByte[1] & 0x01)) << 1 | nFlag);
            if (m_cScanAdvancedData.m_bFreeFill)
            {
                nFlag = (byte)(nFlag | 0x80);
            }

            m_listRegNo.Add(0x46);
            m_listRegName.Add("Freefill_mode");
            m_listRegValue.Add(nFlag);

            m_listRegNo.Add(0x47);
            m_listRegName.Add("Drire_IC_Style");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nICStyle);

            m_listRegNo.Add(0x48);
            m_listRegName.Add("OE_compensate");
            m_listRegValue.Add((byte)m_cScanAdvancedData.m_nOECompensate);

            m_listRegNo.Add(0x49);
            m_listRegName.Add("correction");
            // Bit 0 is the correction switch, bit 1 marks precision 0, bit 2 precision 1, and bit
            // 3 correction mode 1; any other precision sets neither bit 1 nor bit 2. Correction
            // on, precision 1 and mode 1 give 0x0D.
            byte a6 = m_cScanAdvancedData.m_bCorrection ? (byte)0x01 : (byte)0x00;
            if (m_cScanAdvancedData.m_nCorectionPrecise == 0)
            {
                a6 = (byte)(a6 | 0x02);
            }
            else if (m_cScanAdvancedData.m_nCorectionPrecise == 1)
            {
                a6 = (byte)(a6 | 0x04);
            }
            if (m_cScanAdvancedData.m_nCorectionMode == 1)
            {
                a6 = (byte)(a6 | 0x08);
            }
            m_listRegValue.Add(a6);

            m_listRegNo.Add(0x4A);
            m_listRegName.Add("Data_Groups");
            // Stored as one less than the group count, so 4 groups show as 03; GetNewRegValue adds
            // the 1 back.
            m_listRegValue.Add((byte)(m_cScanAdvancedData.m_nDataGroup - 1));

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_nMY9868_PWM_Num);
            m_listRegNo.Add(0x4B);
            m_listRegName.Add("MY9868_PWM_Num(H)");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x4C);
            m_listRegName.Add("MY9868_PWM_Num(L)");
            m_listRegValue.Add(tempByte[0]);

            // Each colour value is shifted left 7 bits before being split, so 31 becomes 0x0F80
            // and shows as 0F and 80. GetNewRegValue shifts the joined value right 7 bits to get
            // 31 back.
            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_byRegARed << 7);
            m_listRegNo.Add(0x4D);
            m_listRegName.Add("CONFIG_A_DTAT_R[H]");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x4E);
            m_listRegName.Add("CONFIG_A_DTAT_R[L]");
            m_listRegValue.Add(tempByte[0]);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_byRegAGreen << 7);
            m_listRegNo.Add(0x4F);
            m_listRegName.Add("CONFIG_A_DTAT_G[H]");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x50);
            m_listRegName.Add("CONFIG_A_DTAT_G[L]");
            m_listRegValue.Add(tempByte[0]);

            tempByte = BitConverter.GetBytes(m_cScanAdvancedData.m_byRegABlue << 7);
            m_listRegNo.Add(0x51);
            m_listRegName.Add("CONFIG_A_DTAT_B[H]");
            m_listRegValue.Add(tempByte[1]);

            m_listRegNo.Add(0x52);
            m_listRegName.Add("CONFIG_A_DTAT_B[L]");
            m_listRegValue.Add(tempByte[0]);

            this.listViewReg.Items.Clear();
            // Register number and value are shown as two lower-case hex digits, the form
            // tBoxNewValue_TextChanged parses back.
            for (int i = 0; i < m_listRegNo.Count; i++)
            {
                ListViewItem item = new ListViewItem(string.Format("{0:x2}", m_listRegNo[i]));
                item.SubItems.Add(m_listRegName[i]);
                item.SubItems.Add(string.Format("{0:x2}", m_listRegValue[i]));
                this.listViewReg.Items.Add(item);
            }
        }

        /// <summary>
        /// 项标签单击
        /// </summary>
        private void listViewReg_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            // Only the value column (index 2) can be edited; the number and name columns are left
            // read-only.
            if (e.SubItem == 0 || e.SubItem == 1)
            {
                return;
            }

            if (e.SubItem == 2)
            {
                // List row index and list position match because both come from the same loop in
                // RefreshRegInterface, so m_nSelectRow picks the m_listRegValue entry the edit box
                // writes.
                m_nSelectRow = e.Item.Index;
                listViewReg.StartEditing(this.tBoxNewValue, e.Item, e.SubItem);
            }
        }

        private void checkBoxAll_MouseUp(object sender, MouseEventArgs e)
        {
            // Copies the box's state to the selection and check mark of every register row.
            // btnSend_Click sends only checked rows.
            foreach (ListViewItem item in this.listViewReg.Items)
            {
                item.Selected = this.checkBoxAll.Checked;
                item.Checked = this.checkBoxAll.Checked;
            }
        }


        /// <summary>
        /// 手动配置寄存器
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Room for 128 number/value pairs. Checked rows are packed in list order with no gaps,
            // and the bytes after the last pair stay zero: checking only 0x08 and 0x10 gives 08,
            // value, 10, value, then zeros. Values come from m_listRegValue, so edits are sent
            // even before OK writes them into the data object.
            byte[] byteReg = new byte[2 * 128];
            int j = 0;
            for (int i = 0; i < listViewReg.Items.Count; i++)
            {
                if (listViewReg.Items[i].Checked)
                {
                    byteReg[j++] = m_listRegNo[i];
                    byteReg[j++] = m_listRegValue[i];
                    // Stops once 128 pairs are packed, which keeps j inside the buffer.
                    if (j >= (2 * 128))
                    {
                        break;
                    }
                }
            }

            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            if (cMethodMicroAdvanced.SendDebugReg(m_cScanAdvancedData, byteReg))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        /// <summary>
        /// Decodes m_listRegValue back into m_cScanAdvancedData by position, so it depends on the
        /// exact order RefreshRegInterface builds. A skipped index belongs to a row whose value is
        /// a constant or is derived from another row. Two-byte registers are rejoined as
        /// high*256+low, and packed bit registers are split the same way they were packed.
        /// </summary>
        private void GetNewRegValue()
        {
            int nIndex = 0;
            m_cScanAdvancedData.m_nRgbOrder = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nBrightnessCoefficient = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nRedCoefficient = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nGreenCoefficient = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nBlueCoefficient = m_listRegValue[nIndex++];
            // Skips 0x23, whose value is the constant 0x40.
            nIndex++;
            m_cScanAdvancedData.m_nNopAnum = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nNopBnum = m_listRegValue[nIndex++];

            // byteTemp[2] and byteTemp[3] stay zero, so each rebuilt value is the 16-bit number
            // high*256+low: 01 and 2C give 300.
            byte[] byteTemp = new byte[4];
            byteTemp[1] = m_listRegValue[nIndex++];
            byteTemp[0] = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nCofigAnum = BitConverter.ToInt32(byteTemp, 0);
            byteTemp[1] = m_listRegValue[nIndex++];
            byteTemp[0] = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nConfigBnum = BitConverter.ToInt32(byteTemp, 0);
            byteTemp[1] = m_listRegValue[nIndex++];
            byteTemp[0] = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nGrayPulseNum = BitConverter.ToInt32(byteTemp, 0);

            m_cScanAdvancedData.m_nOeFrequencyDivision = m_listRegValue[nIndex++];
            // Skips 0x2F, which only holds half of 0x2E.
            nIndex++;
            // Takes the first m_byCountCycleArray entry equal to the 0x30 value. If no entry
            // matches, m_nClock keeps its previous value.
            byte nTemp = m_listRegValue[nIndex++];
            for (int i = 0; i < m_cScanAdvancedData.m_byCountCycleArray.Length; i++)
            {
                if (nTemp == m_cScanAdvancedData.m_byCountCycleArray[i])
                {
                    m_cScanAdvancedData.m_nClock = i;
                    break;
                }
            }

            // Skips 0x31, which holds half of 0x30.
            nIndex++;
            byteTemp[1] = m_listRegValue[nIndex++];
            byteTemp[0] = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nRefreshMuti = BitConverter.ToInt32(byteTemp, 0);
            // n101 points at the packed 0x34 byte; 0xA5 decodes to config A on, config B off, OE
            // polarity 1 and data line type 5.
            int n101 = nIndex;
            if ((m_listRegValue[n101] & 0x80) == 0x80)
            {
                m_cScanAdvancedData.m_bConfigAen = true;
            }
            else
            {
                m_cScanAdvancedData.m_bConfigAen = false;
            }

            if ((m_listRegValue[n101] & 0x40) == 0x40)
            {
                m_cScanAdvancedData.m_bConfigBen = true;
            }
            else
            {
                m_cScanAdvancedData.m_bConfigBen = false;
            }

            if ((m_listRegValue[n101] & 0x20) == 0x20)
            {
                m_cScanAdvancedData.m_nOEPolarity = 1;
            }
            else
            {
                m_cScanAdvancedData.m_nOEPolarity = 0;
            }
            m_cScanAdvancedData.m_nDataLineType = m_listRegValue[n101] & 0x1F;

            nIndex++;
            byteTemp[1] = m_listRegValue[nIndex++];
            byteTemp[0] = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nRDAddrNum = BitConverter.ToInt32(byteTemp, 0);

            m_cScanAdvancedData.m_nT10Mode = m_listRegValue[nIndex++];
            // The 0x38 byte: bit 7 sets the gain switch and bits 0 to 5 the gain, so 0x8A gives
            // the switch on and gain 10.
            n101 = nIndex;
            if ((m_listRegValue[n101] & 0x80) == 0x80)
            {
                m_cScanAdvancedData.m_bCurrentGain = true;
            }
            else
            {
                m_cScanAdvancedData.m_bCurrentGain = false;
            }
            m_cScanAdvancedData.m_nCurrentGain = m_listRegValue[n101] & 0x3F;

            nIndex++;
            n101 = nIndex;
            m_cScanAdvancedData.m_nScanNumMultiplier = m_listRegValue[n101] & 0x1F;
            // Shifting right by 5 recovers the extend value from bits 5 to 7, so 0x48 gives extend
            // 2 and multiplier 8.
            m_cScanAdvancedData.m_nScanNumExtend = m_listRegValue[n101] >> 5;

            nIndex++;
            m_cScanAdvancedData.m_nPIN_Nc_en = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nPicFold = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nFramesRefreshNum = m_listRegValue[nIndex++];

            // Joins the 0x3D and 0x3E rows as high*256+low.
            m_cScanAdvancedData.m_nHDeadZone = m_listRegValue[nIndex] * 256 + m_listRegValue[nIndex + 1];
            nIndex += 2;
            m_cScanAdvancedData.m_nInlinePeriod = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nBreakUpMuti = m_listRegValue[nIndex++];

            byte nTemp1 = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nClockExtend = nTemp1 & 0x07;
            m_cScanAdvancedData.m_nExtend_Style = (nTemp1 >> 3) & 0x03;

            m_cScanAdvancedData.m_nExtraSDCK_Num = m_listRegValue[nIndex] * 256 + m_listRegValue[nIndex + 1];
            nIndex += 2;

            // nIndex points at 0x44, nIndex+1 at 0x45 and nIndex+2 at 0x46, whose bits 0 and 1
            // restore the ninth bit of X and Y. So 2C with bit 0 of 0x46 set gives LoadX 300.
            m_cScanAdvancedData.m_nLoadX = m_listRegValue[nIndex] + (m_listRegValue[nIndex + 2] & 0x01) * 256;
            m_cScanAdvancedData.m_nLoadY = m_listRegValue[nIndex + 1] + ((m_listRegValue[nIndex + 2] >> 1) & 0x01) * 256;

            if ((m_listRegValue[nIndex + 2] & 0x80) == 0x80)
            {
                m_cScanAdvancedData.m_bFreeFill = true;
            }
            else
            {
                m_cScanAdvancedData.m_bFreeFill = false;
            }

            // Moves past the 0x44, 0x45 and 0x46 rows to 0x47.
            nIndex += 3;
            m_cScanAdvancedData.m_nICStyle = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nOECompensate = m_listRegValue[nIndex++];
            byte nTemp2 = m_listRegValue[nIndex++];
            if ((nTemp2 & 0x01) == 0x01)
            {
                m_cScanAdvancedData.m_bCorrection = true;
            }
            else
            {
                m_cScanAdvancedData.m_bCorrection = false;
            }
            // Only the patterns 0x02 and 0x04 change m_nCorectionPrecise. If bits 1 and 2 are both
            // clear or both set, the earlier precision stays.
            if ((nTemp2 & 0x06) == 0x02)
            {
                m_cScanAdvancedData.m_nCorectionPrecise = 0;
            }
            else if ((nTemp2 & 0x06) == 0x04)
            {
                m_cScanAdvancedData.m_nCorectionPrecise = 1;
            }

            if ((nTemp2 & 0x08) == 0x08)
            {
                m_cScanAdvancedData.m_nCorectionMode = 1;
            }
            else
            {
                m_cScanAdvancedData.m_nCorectionMode = 0;
            }

            // Adds back the 1 that RefreshRegInterface subtracted, so 03 gives 4 groups.
            m_cScanAdvancedData.m_nDataGroup = m_listRegValue[nIndex++] + 1;
            byte nTemp3 = m_listRegValue[nIndex++];
            byte nTemp4 = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_nMY9868_PWM_Num = nTemp3 * 256 + nTemp4;

            byte nTemp5 = m_listRegValue[nIndex++];
            byte nTemp6 = m_listRegValue[nIndex++];
            // Rejoins the two rows and shifts right 7 bits, so 0F and 80 give 31.
            m_cScanAdvancedData.m_byRegARed = (nTemp5 * 256 + nTemp6) >> 7;
            byte nTemp7 = m_listRegValue[nIndex++];
            byte nTemp8 = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_byRegAGreen = (nTemp7 * 256 + nTemp8) >> 7;
            byte nTemp9 = m_listRegValue[nIndex++];
            byte nTemp10 = m_listRegValue[nIndex++];
            m_cScanAdvancedData.m_byRegABlue = (nTemp9 * 256 + nTemp10) >> 7;

            // Text in the clock or frame box that is not a number keeps the value held.
            int nValue;
            if (int.TryParse(tBoxSystemClock.Text, out nValue))
            {
                m_cScanAdvancedData.m_nSystemClock = nValue * 1000000;
            }
            if (int.TryParse(tboxFrames.Text, out nValue))
            {
                m_cScanAdvancedData.m_nFrameNum = nValue;
            }
        }
        /// <summary>
        /// Registers are written back before the pin table. Both write into m_cScanAdvancedData
        /// before the dialog closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            GetNewRegValue();
            GetNewPinTable();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// new value change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBoxNewValue_TextChanged(object sender, EventArgs e)
        {
            // The edit box holds hexadecimal text. Text that does not parse as a byte from 00 to
            // FF is ignored. Nothing is written until the text parses.
            byte nValueHex;
            if (!byte.TryParse(this.tBoxNewValue.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nValueHex))
            {
                return;
            }
            // Only the list entry changes here. m_cScanAdvancedData gets the value when
            // GetNewRegValue runs, while btnSend_Click sends it straight from this list.
            this.m_listRegValue[m_nSelectRow] = nValueHex;
        }
        #endregion

        #region gamma表

        /// <summary>
        /// 加载文件
        /// </summary>
        private void btnLoadGamma_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg|txt files (*.txt)|*.txt";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // LoadGammaFile updates the data object, and RefreshGammaInterface then reloads the
            // gamma controls and list from it.
            m_cScanAdvancedData.LoadGammaFile(openFileDialog.FileName);
            RefreshGammaInterface();
        }

        private void RefreshGammaInterface()
        {
            // The combo index counts down from 16 bits: a gray level of 4096 is 2^12, which gives
            // index 4. btConfirm_Click turns the index back into 2^(16-index).
            this.cboxLevel.SelectedIndex = 16 - Convert.ToInt32(Math.Log(m_cScanAdvancedData.m_nGrayLevel, 2));
            this.tBarGamma.Value = m_cScanAdvancedData.m_nGammaValue;
            cboGammaLevel.SelectedIndex = m_cScanAdvancedData.m_nGammaLevel;
            numInit.Value = m_cScanAdvancedData.m_nGammaStart;
            numend.Value = m_cScanAdvancedData.m_nGammaEnd;
            // The linear box is checked only for the value 1; any other value shows it unchecked.
            if (m_cScanAdvancedData.m_nGammaLiner == 1)
            {
                cbxLinear.Checked = true;
            }
            else
            {
                cbxLinear.Checked = false;
            }
            this.listViewGamma.Items.Clear();
            // Each gamma row is two bytes with the low byte first, and the row number is the byte
            // offset divided by two.
            for (int i = 0; i < m_cScanAdvancedData.m_byGamaTable.Length; i += 2)
            {
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int nValue = m_cScanAdvancedData.m_byGamaTable[i] + m_cScanAdvancedData.m_byGamaTable[i + 1] * 256;
                item.SubItems.Add(nValue.ToString());
                this.listViewGamma.Items.Add(item);
            }
        }

        private void listViewGamma_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                // Remembers the row so tBoxNewGamma_TextChanged knows which two bytes to
                // overwrite.
                m_nGammaSelectRow = e.Item.Index;
                listViewGamma.StartEditing(this.tBoxNewGamma, e.Item, e.SubItem);
            }
        }

        private void tBoxNewGamma_TextChanged(object sender, EventArgs e)
        {
            // Keeps only the low two bytes of the typed value, stored little-endian at row*2. For
            // example, 70000 is stored as 4464. Text that is empty or not a number is ignored.
            int x;
            if (!int.TryParse(this.tBoxNewGamma.Text, out x))
            {
                return;
            }

            byte[] tempByte = BitConverter.GetBytes(x);
            m_cScanAdvancedData.m_byGamaTable[m_nGammaSelectRow * 2] = tempByte[0];
            m_cScanAdvancedData.m_byGamaTable[m_nGammaSelectRow * 2 + 1] = tempByte[1];
        }

        private void btnSendGamma_Click(object sender, EventArgs e)
        {
            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            // Sends the data object's gamma table as it stands, including row edits made through
            // tBoxNewGamma.
            if (cMethodMicroAdvanced.SendDebugGamma(m_cScanAdvancedData, m_cScanAdvancedData.m_byGamaTable, false))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        private void btnGammaOK_Click(object sender, EventArgs e)
        {
            // Only closes the dialog. Row edits already live in m_cScanAdvancedData, but level,
            // gamma or range changes made in the controls are stored only when btConfirm_Click
            // runs.
            this.DialogResult = DialogResult.OK;
        }
        private void btConfirm_Click(object sender, EventArgs e)
        {
            // Writes the control values into the data object first, then computes a new table from
            // them; index 4 gives 2^12 = 4096.
            m_cScanAdvancedData.m_nGrayLevel = Convert.ToInt32(Math.Pow(2, 16 - this.cboxLevel.SelectedIndex));
            m_cScanAdvancedData.m_nGammaValue = tBarGamma.Value;
            m_cScanAdvancedData.m_nGammaLevel = cboGammaLevel.SelectedIndex;
            m_cScanAdvancedData.m_nGammaStart= Convert.ToInt32(numInit.Value);
            m_cScanAdvancedData.m_nGammaEnd = Convert.ToInt32(numend.Value);
            if (cbxLinear.Checked)
            {
                m_cScanAdvancedData.m_nGammaLiner=1;
            }
            else
            {
                m_cScanAdvancedData.m_nGammaLiner=0;
            }
            CLookupTable_Protocol cLookupTableProtocol = new CLookupTable_Protocol();
            CLookupTable_Protocol.SData sData = new CLookupTable_Protocol.SData();
            sData.Check = m_cScanAdvancedData.m_nGammaLiner;
            sData.Start = Convert.ToInt32(numInit.Value);
            sData.End = Convert.ToInt32(numend.Value);
            sData.level = cboGammaLevel.SelectedIndex;
            // The track bar holds ten times the gamma, so 22 gives 2.2.
            float gamma = tBarGamma.Value/10.0f;
            // The computed curve goes to GenGammaOldVersion, which rebuilds m_byGamaTable, and the
            // list is then redrawn from that table. The other gamma controls already show the
            // stored values, so they are not reloaded.
            double[] value = cLookupTableProtocol.GetGamma(sData.End, gamma,sData, cboGammaLevel.SelectedIndex);

            m_cScanAdvancedData.GenGammaOldVersion(value);
            this.listViewGamma.Items.Clear();
            for (int i = 0; i < m_cScanAdvancedData.m_byGamaTable.Length; i += 2)
            {
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int nValue = m_cScanAdvancedData.m_byGamaTable[i] + m_cScanAdvancedData.m_byGamaTable[i + 1] * 256;
                item.SubItems.Add(nValue.ToString());
                this.listViewGamma.Items.Add(item);
            }
        }

        /// <summary>
        /// 设置Gamma 值
        /// </summary>
        private void tBarGamma_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same tenth scale as btConfirm_Click, so 22 shows as 2.20.
            this.lblGamma.Text = string.Format("{0:f}", this.tBarGamma.Value / 10.0f);
        }

        //跳变相关联的数值控制2014/07/31
        private void cboxLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Resets the range to run from 1 up to the largest value of the chosen bit depth:
            // index 4 means 12 bits, so the end becomes 4095.
            numInit.Value = 1;
            numend.Value = Convert.ToInt32(Math.Pow(2, (16-this.cboxLevel.SelectedIndex))-1);
        }
        #endregion

        #region 灰度位表

        /// <summary>
        /// 灰度计算
        /// </summary>
        private void btnCalGray_Click(object sender, EventArgs e)
        {
            // GenTables rebuilds both the gray bit and PWM tables, so both lists are redrawn.
            m_cScanAdvancedData.GenTables();

            this.listViewGrayBit.Items.Clear();
            this.listViewPWM.Items.Clear();
            for (int i = 0; i < m_cScanAdvancedData.m_byGrayTable.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byGrayTable[i];
                item.SubItems.Add(nBit.ToString());
                this.listViewGrayBit.Items.Add(item);
            }
            for (int i = 0; i < 256; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byPWMTable[i * 2] + m_cScanAdvancedData.m_byPWMTable[i * 2 + 1] * 256;
                item.SubItems.Add(nBit.ToString());
                this.listViewPWM.Items.Add(item);
            }
        }

        private void listViewGrayBit_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                // Remembers the row so tBoxGray_TextChanged knows which byte to overwrite.
                m_nSelectGray = e.Item.Index;
                listViewGrayBit.StartEditing(this.tBoxGray, e.Item, e.SubItem);
            }
        }

        private void btnSendGray_Click(object sender, EventArgs e)
        {
            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            // The bytes sent come from GetGrayTableForSend, not straight from m_byGrayTable.
            if (cMethodMicroAdvanced.SendDebugGray(m_cScanAdvancedData, m_cScanAdvancedData.GetGrayTableForSend()))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        private void btnGrayOK_Click(object sender, EventArgs e)
        {
            // Only closes the dialog; gray row edits are already in m_cScanAdvancedData.
            this.DialogResult = DialogResult.OK;
        }

        private void tBoxGray_TextChanged(object sender, EventArgs e)
        {
            int x;
            if (!int.TryParse(tBoxGray.Text, out x))
            {
                return;
            }

            // Only the low byte is kept, so 300 is stored as 44 and -1 as 255.
            byte[] tempByte = BitConverter.GetBytes(x);
            m_cScanAdvancedData.m_byGrayTable[m_nSelectGray] = tempByte[0];
        }
        /// <summary>
        /// 加载文件
        /// </summary>
        private void btnLoadGray_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "coe files (*.coe)|*.coe";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // After the file loads, CalConfigCoefficient runs and RefreshRegInterface rebuilds the
            // register list from the data object. Register values typed but not yet confirmed with
            // OK are replaced.
            m_cScanAdvancedData.LoadManualGrayTable(openFileDialog.FileName);
            m_cScanAdvancedData.CalConfigCoefficient();
            RefreshRegInterface();
            this.listViewGrayBit.Items.Clear();
            for (int i = 0; i < m_cScanAdvancedData.m_byGrayTable.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byGrayTable[i];
                item.SubItems.Add(nBit.ToString());
                this.listViewGrayBit.Items.Add(item);
            }

            this.listViewPWM.Items.Clear();
            for (int i = 0; i < 256; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byPWMTable[i * 2] + m_cScanAdvancedData.m_byPWMTable[i * 2 + 1] * 256;
                item.SubItems.Add(nBit.ToString());
                this.listViewPWM.Items.Add(item);
            }
        }

        #endregion

        #region PWM表
        /// <summary>
        /// 计算PWMtable
        /// </summary>
        private void btnCalPWM_Click(object sender, EventArgs e)
        {
            // Same recalculation as btnCalGray_Click; both tables are rebuilt and both lists
            // redrawn.
            m_cScanAdvancedData.GenTables();
            this.listViewGrayBit.Items.Clear();
            this.listViewPWM.Items.Clear();
            for (int i = 0; i < m_cScanAdvancedData.m_byGrayTable.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                int nBit = m_cScanAdvancedData.m_byGrayTable[i];
                item.SubItems.Add(nBit.ToString());
                this.listViewGrayBit.Items.Add(item);
                // The PWM table has 256 rows of two bytes, as Load and the gray calculation list it.
                if (i < 256)
                {
                    ListViewItem item1 = new ListViewItem(i.ToString());
                    nBit = m_cScanAdvancedData.m_byPWMTable[i * 2] + m_cScanAdvancedData.m_byPWMTable[i * 2 + 1] * 256;
                    item1.SubItems.Add(nBit.ToString());
                    this.listViewPWM.Items.Add(item1);
                }
            }
        }

        private void listViewPWM_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                // Remembers the row so tBoxNewPwm_TextChanged knows which two bytes to overwrite.
                m_nSelectPWM = e.Item.Index;
                listViewPWM.StartEditing(this.tBoxNewPwm, e.Item, e.SubItem);
            }
        }

        private void tBoxNewPwm_TextChanged(object sender, EventArgs e)
        {
            int x;
            if (!int.TryParse(tBoxNewPwm.Text, out x))
            {
                return;
            }

            // Keeps the low two bytes, low byte first, at twice the row index, so 70000 is stored
            // as 4464, as in the gamma table.
            byte[] tempByte = BitConverter.GetBytes(x);
            m_cScanAdvancedData.m_byPWMTable[m_nSelectPWM * 2] = tempByte[0];
            m_cScanAdvancedData.m_byPWMTable[m_nSelectPWM * 2 + 1] = tempByte[1];
        }

        private void btnSendPwm_Click(object sender, EventArgs e)
        {
            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            // Sends the whole m_byPWMTable, including row edits.
            if (cMethodMicroAdvanced.SendDebugPwm(m_cScanAdvancedData, m_cScanAdvancedData.m_byPWMTable))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        private void btnOKPwm_Click(object sender, EventArgs e)
        {
            // Only closes the dialog; PWM row edits are already in m_cScanAdvancedData.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region 描点表

        private void tBoxDotNew_TextChanged(object sender, EventArgs e)
        {
            // The row writes into whichever array m_byPriraViaData currently refers to. After Load
            // this is the data object's own array. After Default or Import it is the new array
            // built there.
            int x;
            if (!int.TryParse(tBoxDotNew.Text, out x))
            {
                return;
            }

            byte[] tempByte = BitConverter.GetBytes(x);
            m_byPriraViaData[m_nSelectDot * 2] = tempByte[0];
            m_byPriraViaData[m_nSelectDot * 2 + 1] = tempByte[1];
        }

        private void btnCalPriraVia_Click(object sender, EventArgs e)
        {
            // Replaces the reference with a new default array. Further edits go to that array and
            // reach m_cScanAdvancedData only through btnPriraViaOK_Click.
            m_byPriraViaData = m_cScanAdvancedData.GetDefaultPriraVia();

            this.listViewPriraVia.Items.Clear();
            for (int i = 0; i < m_byPriraViaData.Length; i += 2)
            {
                ListViewItem item = new ListViewItem((i / 2).ToString());
                int nBit = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                item.SubItems.Add(nBit.ToString());
                this.listViewPriraVia.Items.Add(item);
            }
        }

        private void btnPriraVia_Click(object sender, EventArgs e)
        {
            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            // Sends the form's m_byPriraViaData, which after Default or Import can differ from the
            // data object's array.
            if (cMethodMicroAdvanced.SendDebugPriraVia(m_cScanAdvancedData, m_byPriraViaData))
            {
                MessageBox.Show("发送成功!", Application.ProductName);
            }
            else
            {
                MessageBox.Show("发送失败!", Application.ProductName);
            }
        }

        private void btnPriraViaOK_Click(object sender, EventArgs e)
        {
            // Stores the current array in the data object, so a table from Default or Import takes
            // effect only here.
            m_cScanAdvancedData.m_byPriraViaData = m_byPriraViaData;
            this.DialogResult = DialogResult.OK;
        }

        private void listViewPriraVia_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                // Remembers the row so tBoxDotNew_TextChanged knows which two bytes to overwrite.
                m_nSelectDot = e.Item.Index;
                listViewPriraVia.StartEditing(this.tBoxDotNew, e.Item, e.SubItem);
            }
        }
        /// <summary>
        /// 扫描表导入
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "config(.txt) | *.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Read splits the file into number strings, and ChangeToInt packs them two bytes
                // per dot. The list is redrawn only after both return.
                string[] s = Read(openFileDialog1.FileName);
                m_byPriraViaData = ChangeToInt(s);
                this.listViewPriraVia.Items.Clear();
                for (int i = 0; i < m_byPriraViaData.Length; i += 2)
                {
                    ListViewItem item = new ListViewItem((i / 2).ToString());
                    int nBit = m_byPriraViaData[i] + m_byPriraViaData[i + 1] * 256;
                    item.SubItems.Add(nBit.ToString());
                    this.listViewPriraVia.Items.Add(item);
                }
            }
        }

        private byte[] ChangeToInt(string[] str)
        {
            // The buffer is pre-filled with 0xFF, so dots the file does not list read as 65535.
            // Numbers past m_TotalDot are left out. Each number must fit in a ushort, otherwise
            // Convert.ToUInt16 throws.
            byte[] byteTemp = new byte[m_cScanAdvancedData.m_TotalDot * 2];
            for (int i = 0; i < byteTemp.Length; i++)
            {
                byteTemp[i] = 0xFF;
            }
            for (int i = 0; i < str.Length && i < m_cScanAdvancedData.m_TotalDot; i++)
            {
                // Each number becomes two bytes, low byte first, so 300 gives 2C then 01.
                ushort a = Convert.ToUInt16(str[i]);
                byte[] temp = BitConverter.GetBytes(a);
                byteTemp[i * 2] = temp[0];
                byteTemp[i * 2 + 1] = temp[1];
            }

            return byteTemp;
        }

        /// <summary>
        /// Splits on commas, carriage returns and line feeds and drops empty pieces, so 10,20
        /// followed by a new line and 30 gives 10, 20 and 30. Closing the reader in finally also
        /// closes the file stream.
        /// </summary>
        public string[] Read(string path)//将文本中的数据传输到数组中。
        {
            FileStream s1 = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader m_reader = new StreamReader(s1);
            try
            {
                return m_reader.ReadToEnd().Split(",\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            }
            finally
            {
                m_reader.Close();
            }
        }
        #endregion

        #region PIN表


        /// <summary>
        /// Resets the pin table, writes the packed result straight into
        /// m_cScanAdvancedData.m_byPinNCArray, then redraws every entry in binary.
        /// </summary>
        private void btnPinDefault_Click(object sender, EventArgs e)
        {
            // All 2048 entries are reset to 1, because the packing below covers 512
            // bytes times four entries. Four entries of 1 pack to 0x55.
            for (int i = 0; i < 2048; i++)
            {
                m_byPinData[i] = 1;
            }
            for (int i = 0; i < 512; i++)
            {
                int tempValue1 = m_byPinData[i * 4] << 6;
                int tempValue2 = m_byPinData[i * 4 + 1] << 4;
                int tempValue3 = m_byPinData[i * 4 + 2] << 2;
                int tempValue4 = m_byPinData[i * 4 + 3] << 0;
                int tempValue = tempValue1 + tempValue2 + tempValue3 + tempValue4;
                m_cScanAdvancedData.m_byPinNCArray[i] = (byte)tempValue;
            }

            listViewPin.Items.Clear();
            for (int i = 0; i < m_byPinData.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                // Entries are shown in base 2, so 1 shows as 1 and 2 as 10; GetNewPinTable parses
                // this text back.
                string str = Convert.ToString(m_byPinData[i], 2);
                item.SubItems.Add(str);
                this.listViewPin.Items.Add(item);
            }
        }

        private void listViewPin_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                // No row index is stored; GetNewPinTable reads the edited text back from the list
                // itself.
                listViewPin.StartEditing(this.tBoxPinChange, e.Item, e.SubItem);
            }
        }

        private void btnSendPin_Click(object sender, EventArgs e)
        {
            // Packs the list's current text into m_byPinNCArray first, so the send uses the edited
            // table. No message reports the result of the send.
            GetNewPinTable();
            CMethodMicroAdvanced cMethodMicroAdvanced = new CMethodMicroAdvanced();
            cMethodMicroAdvanced.SendNCPinTable(m_cScanAdvancedData, m_cScanAdvancedData.m_byPinNCArray);
        }

        private void btnPinOK_Click(object sender, EventArgs e)
        {
            // Same write back as btnOK_Click in the opposite order; the two methods write
            // different fields of the data object. The dialog still closes with OK after the hint
            // message if the pin text does not parse.
            GetNewPinTable();
            GetNewRegValue();
            this.DialogResult = DialogResult.OK;
        }

        private void RefreshPinTable()
        {
            // Each byte of m_byPinNCArray unpacks into four 2-bit entries, top bits first, so 0x1B
            // gives 0, 1, 2, 3. m_byPinData must hold four entries for each byte.
            for (int i = 0; i < m_cScanAdvancedData.m_byPinNCArray.Length; i++)
            {
                m_byPinData[i * 4] = (byte)((m_cScanAdvancedData.m_byPinNCArray[i] >> 6) & 0x03);
                m_byPinData[i * 4 + 1] = (byte)((m_cScanAdvancedData.m_byPinNCArray[i] >> 4) & 0x03);
                m_byPinData[i * 4 + 2] = (byte)((m_cScanAdvancedData.m_byPinNCArray[i] >> 2) & 0x03);
                m_byPinData[i * 4 + 3] = (byte)((m_cScanAdvancedData.m_byPinNCArray[i] >> 0) & 0x03);
            }

            listViewPin.Items.Clear();
            for (int i = 0; i < m_byPinData.Length; i++)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                string str = Convert.ToString(m_byPinData[i], 2);
                item.SubItems.Add(str);
                this.listViewPin.Items.Add(item);
            }
        }

        private void GetNewPinTable()
        {
            try
            {
                for (int i = 0; i < listViewPin.Items.Count; i++)
                {
                    // Parses each row's text as base 2, so 10 becomes 2. Text that is not binary
                    // throws and the catch shows a hint. Entries parsed before the failure stay in
                    // m_byPinData, but m_byPinNCArray keeps its old bytes because the packing loop
                    // never runs.
                    m_byPinData[i] = Convert.ToByte(listViewPin.Items[i].SubItems[1].Text, 2);
                }
                for (int i = 0; i < 512; i++)
                {
                    // Packs four entries per byte, with the first entry in bits 6 and 7, so
                    // entries 0, 1, 2, 3 give 0x1B. The loop covers 512 bytes, which is 2048
                    // entries.
                    int tempValue1 = m_byPinData[i * 4] << 6;
                    int tempValue2 = m_byPinData[i * 4 + 1] << 4;
                    int tempValue3 = m_byPinData[i * 4 + 2] << 2;
                    int tempValue4 = m_byPinData[i * 4 + 3] << 0;
                    int tempValue = tempValue1 + tempValue2 + tempValue3 + tempValue4;
                    m_cScanAdvancedData.m_byPinNCArray[i] = (byte)tempValue;
                }
            }
            catch
            {
                MessageBox.Show("界面数据为二进制 ", "提示");
            }
        }
        #endregion

        /// <summary>
        /// Counts the keys D, E, B, U, G typed in that order. Each key in sequence advances
        /// My_PassCount; a key out of order or any other key sets it back to 0, and D always
        /// restarts it at 1. keyData carries modifier flags, so a shifted letter counts as another
        /// key. When G arrives with the count at 4, tabs 2 to 6 are shown if hidden and hidden if
        /// shown; the count stays at 4, so another G toggles them again. Every key is passed on to
        /// the base class.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case Keys.D:
                    My_PassCount = 1;
                    break;
                case Keys.E:
                    if (My_PassCount == 1)
                    {
                        My_PassCount = 2;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.B:
                    if (My_PassCount == 2)
                    {
                        My_PassCount = 3;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.U:
                    if (My_PassCount == 3)
                    {
                        My_PassCount = 4;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.G:
                    if (My_PassCount == 4)
                    {
                        if (this.tabPage2.Parent == null)
                        {
                            this.tabPage2.Parent = tabControl1;
                            this.tabPage3.Parent = tabControl1;
                            this.tabPage4.Parent = tabControl1;
                            this.tabPage5.Parent = tabControl1;
                            this.tabPage6.Parent = tabControl1;
                        }
                        else
                        {
                            this.tabPage2.Parent = null;
                            this.tabPage3.Parent = null;
                            this.tabPage4.Parent = null;
                            this.tabPage5.Parent = null;
                            this.tabPage6.Parent = null;
                        }
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                default:
                    My_PassCount = 0;
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

    }
}
