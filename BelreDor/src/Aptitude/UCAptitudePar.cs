/*
 * Edits a CMicroAdvancedData object that the caller passes to the constructor, using a page of
 * combo boxes, numeric fields and check boxes. The Load handler copies the data's fields into the
 * controls. It first rebuilds the line-type, data-group, scan-count and clock-skew lists from the
 * current data, then applies the stored indexes, resetting some that no longer fit. Selection
 * handlers write some choices back into the data at once and rebuild the lists that depend on
 * them: line type drives the group range, coding and via mode drive the scan-count list, and data
 * group drives the skew list. CanNext copies the control values back, validates sizes against
 * limits and fills fixed defaults and tables. Unless offline is checked, it then sends the
 * configuration through a background worker behind a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using SP.Protocol;
using SP;
using BelreDor.BLL.Test;

namespace BelreDor.Aptitude
{
    public partial class UCAptitudePar : UserControl
    {
        /// <summary>
        /// Win32 combo-box message that sets the minimum pixel width of the drop-down list. It is
        /// sent after measuring item text so that long localized entries are not clipped.
        /// </summary>
        private const int CB_SETDROPPEDWIDTH = 0x160;
        /// <summary>
        /// Settings object supplied by the caller. The Load handler reads it, and the selection
        /// handlers and CanNext write to it.
        /// </summary>
        CMicroAdvancedData m_cScanAdvancedData;
  
        /// <summary>
        /// Used here only with CB_SETDROPPEDWIDTH, passing the measured pixel width as wParam.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Resource set of ShowBoxLanguage rather than of this control. All message-box texts and
        /// built list entries are looked up there by their String keys.
        /// </summary>
        private ComponentResourceManager _resources;

        /// <summary>
        /// Gates the clock-skew rebuild in cBoxDataGroupNum_SelectionChangeCommitted.
        /// </summary>
        bool m_bInitEnd = false;
        
        public UCAptitudePar(CMicroAdvancedData data)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            this.m_cScanAdvancedData = data;
            m_bInitEnd = true;
        }

        /// <summary>
        /// Pushes the stored settings into the controls. Scalar combos are set first. Each list
        /// whose contents depend on earlier fields is rebuilt before its saved index is applied.
        /// For line type and scan count, an out-of-range stored index is reset to 0 in the data as
        /// well as in the control.
        /// </summary>
        private void UCAptitude1_Load(object sender, EventArgs e)
        {
           
            cbxReverse.Checked = m_cScanAdvancedData.m_nIsReverse;

            // Assigning SelectedIndex throws for values below -1 or at or above the item count, so
            // m_nChipType must lie in -1..3 with the four chip-type items.
            this.cBoxChipType.SelectedIndex = m_cScanAdvancedData.m_nChipType;
            // Assigning Value outside the control's Minimum..Maximum throws. numDotX, numDotY and
            // numIC are configured with a Maximum of 512.
            numChannel.Value = m_cScanAdvancedData.m_nChipChannel;
            numDotX.Value = m_cScanAdvancedData.m_nDotX;
            numDotY.Value = m_cScanAdvancedData.m_nDotY;
            this.cBoxCoding.SelectedIndex = m_cScanAdvancedData.m_nScanNumExtend;
            this.cBoxPriraViaMode.SelectedIndex = m_cScanAdvancedData.m_nPriraViaType;
            this.cBoxScanDirection.SelectedIndex = m_cScanAdvancedData.m_nScanDirection;
            numIC.Value = m_cScanAdvancedData.m_nICNum;
            // The line-type list is filled before the saved index is compared with its count.
            RefreshLineCombo();
            if(m_cScanAdvancedData.m_nDataLineType>=this.cBoxDataLineType.Items.Count)
            {
                m_cScanAdvancedData.m_nDataLineType=0;
            }
            this.cBoxDataLineType.SelectedIndex = m_cScanAdvancedData.m_nDataLineType;
            
            RefreshDataGroupCombo();
            // Resets the stored group to 1 when line type is 3 and the value lies outside 1..24.
            if(m_cScanAdvancedData.m_nDataLineType==3 && (m_cScanAdvancedData.m_nDataGroup<1||m_cScanAdvancedData.m_nDataGroup>24))
            {
                m_cScanAdvancedData.m_nDataGroup = 1;
            }
            else if(m_cScanAdvancedData.m_nDataLineType==3 && (m_cScanAdvancedData.m_nDataGroup<1||m_cScanAdvancedData.m_nDataGroup>8))
            {
                m_cScanAdvancedData.m_nDataGroup = 1;
            }
            // The group list holds the numbers themselves, so the group is selected by its text,
            // e.g. group 5 is matched against item "5".
            this.cBoxDataGroupNum.Text = m_cScanAdvancedData.m_nDataGroup.ToString();

            // The scan-count list depends on m_nPriraViaType and m_nScanNumExtend, both already
            // loaded above. It is rebuilt before the stored multiplier index is applied, and index
            // 0 is the static entry.
            RefreshScanNumCombo();
            if(m_cScanAdvancedData.m_nScanNumMultiplier >= this.cBoxScanNum.Items.Count)
            {
                m_cScanAdvancedData.m_nScanNumMultiplier = 0;
            }
            this.cBoxScanNum.SelectedIndex = m_cScanAdvancedData.m_nScanNumMultiplier;
            
            // Clock extend has a fixed list of four items. An out-of-range stored value changes
            // only the control, and the data keeps its value until CanNext overwrites it.
            if (m_cScanAdvancedData.m_nClockExtend < cboxClockExtend.Items.Count)
            {
                cboxClockExtend.SelectedIndex = m_cScanAdvancedData.m_nClockExtend;
            }
            else
            {
                cboxClockExtend.SelectedIndex = 0;
            }

            // RefreshClockCombo lists 1..m_nDataGroup and selects index 0, e.g. group 3 gives
            // items 1, 2 and 3. The stored skew is applied after that reset.
            RefreshClockCombo();
            if (m_cScanAdvancedData.m_nClockSkew < cBoxClockSkew.Items.Count)
            {
                cBoxClockSkew.SelectedIndex = m_cScanAdvancedData.m_nClockSkew;
            }
            else
            {
                cBoxClockSkew.SelectedIndex = 0;
            }
            
            // Scan direction is shown only for via type 1 with a non-static scan count, so types 0
            // and 2 and multiplier 0 hide it. The via-mode and scan-count handlers repeat this
            // rule.
            if (m_cScanAdvancedData.m_nPriraViaType == 0 || m_cScanAdvancedData.m_nPriraViaType == 2 || m_cScanAdvancedData.m_nScanNumMultiplier == 0)//静态
            {
                label10.Visible = false;
                cBoxScanDirection.Visible = false;
            }
            else
            {
                label10.Visible = true;
                cBoxScanDirection.Visible = true;
            }

            // Widens the coding drop-down to its widest item text in the combo's font, e.g. items
            // measuring 80, 130 and 95 pixels give a width of 130.
            int n_Width = 0;
            Graphics g = cBoxCoding.CreateGraphics();
            for (int i = 0; i < cBoxCoding.Items.Count; i++)
            {
                int n_Temp = (int)g.MeasureString(cBoxCoding.Items[i].ToString(), cBoxCoding.Font).Width;
                if (n_Temp > n_Width)
                {
                    n_Width = n_Temp;
                }
            }
            g.Dispose();
            SendMessage(cBoxCoding.Handle, CB_SETDROPPEDWIDTH, n_Width, 0);
            m_bInitEnd = true;
        }

        /// <summary>
        /// Rebuilds the four line-type entries from resources and binds them as DataSource. This
        /// replaces the items, so callers set SelectedIndex afterwards. The drop-down is then
        /// widened to the longest entry, as the coding combo is in Load.
        /// </summary>
        public void RefreshLineCombo()
        {
            
            List<string> listData = new List<string>();

            listData.Add(_resources.GetString("String219"));
            listData.Add(_resources.GetString("String220"));
            listData.Add(_resources.GetString("String221"));
            listData.Add(_resources.GetString("String222"));
            this.cBoxDataLineType.DataSource = listData;

            int n_Width = 0;
            int n_Temp = 0;
            Graphics g = cBoxDataLineType.CreateGraphics();
            for (int i = 0; i < cBoxDataLineType.Items.Count; i++)
            {
                n_Temp = (int)g.MeasureString(cBoxDataLineType.Items[i].ToString(), cBoxDataLineType.Font).Width;
                if (n_Temp > n_Width)
                {
                    n_Width = n_Temp;
                }
            }
            g.Dispose();
            SendMessage(cBoxDataLineType.Handle, CB_SETDROPPEDWIDTH, n_Width, 0);
            
        }

        /// <summary>
        /// Group choices are integers: 1..8 when line type is 3, otherwise 1..24. The range is read
        /// from m_nDataLineType, so the data must be updated before this is called.
        /// </summary>
        public void RefreshDataGroupCombo()
        {
            List<int> listData = new List<int>();
            if (m_cScanAdvancedData.m_nDataLineType == 3)
            {
                for (int i = 1; i <= 8; i++)
                {
                    listData.Add(i);
                }
            }
            else
            {
                for (int i = 1; i <= 24; i++)
                {
                    listData.Add(i);
                }
            }
            this.cBoxDataGroupNum.DataSource = listData;
        }

        /// <summary>
        /// Index 0 is always the static entry, and the others are the number N followed by the scan
        /// suffix. Via type 2 lists 2..32; otherwise coding index 0 lists 2..4 and any other coding
        /// lists 2..8. A multiplier index m therefore stands for m+1 scans, which CanNext uses in
        /// its dot total.
        /// </summary>
        public void RefreshScanNumCombo()
        {
            string str = "扫";
            str = _resources.GetString("String203");
            string str1 = "静态";
            str1 = _resources.GetString("String202");

            List<string> listData = new List<string>();
            listData.Add(str1);
            if (m_cScanAdvancedData.m_nPriraViaType != 2)
            {
                if (m_cScanAdvancedData.m_nScanNumExtend == 0)
                {
                    for (int i = 2; i <= 4; i++)
                    {
                        listData.Add(i.ToString() + str);
                    }
                }
                else
                {
                    for (int i = 2; i <= 8; i++)
                    {
                        listData.Add(i.ToString() + str);
                    }
                }
            }
            else
            {
                for (int i = 2; i <= 32; i++)
                {
                    listData.Add(i.ToString() + str);
                }
            }
            this.cBoxScanNum.DataSource = listData;
        }

        /// <summary>
        /// Skew choices run from 1 to m_nDataGroup and the selection is reset to the first one, so
        /// a saved skew must be restored after this call, as Load does.
        /// </summary>
        private void RefreshClockCombo()
        {
            int n;
            List<int> listData = new List<int>();
            for (int i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
            {
                n = i + 1;
                listData.Add(n);
            }
            this.cBoxClockSkew.DataSource = listData;
            cBoxClockSkew.SelectedIndex = 0;
        }
        
        private void cBoxChipType_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void numChannel_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the chip-type index to the IC style byte: 0 gives 0, 1 and 2 give 1, and 3 gives 2.
        /// Any other index, including -1 for no selection, falls through to 0.
        /// </summary>
        private byte getICType(int type)
        {
            byte result = 0;

            switch (type)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                case 2:
                    result = 1;
                    break;
                case 3:
                    result = 2;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Copies the control values into the data and rejects invalid combinations with a message
        /// box and false. It then fills fixed defaults and derived tables and sends everything
        /// unless offline is checked. It returns true when validation passes and either offline is
        /// checked, the worker is already busy, or the progress dialog returns OK.
        /// </summary>
        public bool CanNext()
        {

            m_cScanAdvancedData.m_nIsReverse = cbxReverse.Checked;
            m_cScanAdvancedData.m_nChipType = this.cBoxChipType.SelectedIndex;
            m_cScanAdvancedData.m_nICStyle = getICType(m_cScanAdvancedData.m_nChipType);
            // Only chip type 3 enables both config flags.
            if (m_cScanAdvancedData.m_nChipType == 3)
            {
                m_cScanAdvancedData.m_bConfigAen = true;
                m_cScanAdvancedData.m_bConfigBen = true;
            }
            else
            {
                m_cScanAdvancedData.m_bConfigAen = false;
                m_cScanAdvancedData.m_bConfigBen = false;
            }
            m_cScanAdvancedData.m_nChipChannel = Convert.ToInt32(this.numChannel.Value);
            m_cScanAdvancedData.m_nDotX = Convert.ToInt32(numDotX.Value);
            m_cScanAdvancedData.m_nDotY = Convert.ToInt32(numDotY.Value);
            // The module size must not exceed the load size held in m_nLoadX and m_nLoadY. When
            // this check fails, the fields assigned above are already overwritten in the data.
            if (m_cScanAdvancedData.m_nDotX > m_cScanAdvancedData.m_nLoadX ||
                 m_cScanAdvancedData.m_nDotY > m_cScanAdvancedData.m_nLoadY)
            {
                MessageBox.Show(_resources.GetString("String161"), _resources.GetString("String55"));
                return false;
            }

            m_cScanAdvancedData.m_nScanNumExtend = this.cBoxCoding.SelectedIndex;
            m_cScanAdvancedData.m_nScanNumMultiplier = this.cBoxScanNum.SelectedIndex;
            m_cScanAdvancedData.m_nPriraViaType = this.cBoxPriraViaMode.SelectedIndex;
            m_cScanAdvancedData.m_nScanDirection = this.cBoxScanDirection.SelectedIndex;
            m_cScanAdvancedData.m_nICNum = Convert.ToInt32(numIC.Value);
            m_cScanAdvancedData.m_nClockExtend = cboxClockExtend.SelectedIndex;
            m_cScanAdvancedData.m_nClockSkew = cBoxClockSkew.SelectedIndex;
            // Any non-zero extend index turns clock extension on.
            if (m_cScanAdvancedData.m_nClockExtend == 0)
            {
                m_cScanAdvancedData.m_bClockExtendEn = false;
            }
            else
            {
                m_cScanAdvancedData.m_bClockExtendEn = true;
            }

            // Total dots = groups × width × height × scan count, where the scan count is the
            // multiplier index + 1. For example, 2 groups, 64×32 dots and index 3 give 2×64×32×4 =
            // 16384, which is compared with m_TotalDot.
            int n_TotalDotTemp = m_cScanAdvancedData.m_nDataGroup * m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY * (m_cScanAdvancedData.m_nScanNumMultiplier + 1);

            if (n_TotalDotTemp > m_cScanAdvancedData.m_TotalDot)
            {
                MessageBox.Show(_resources.GetString("String163"), _resources.GetString("String55"));
                return false;
            }

            // ICs × channels × (extend index + 1) must not exceed 2048. For example, 32 ICs of 16
            // channels give 1024 with extend index 1 and 2048 with index 3, and both pass.
            if (m_cScanAdvancedData.m_nICNum * m_cScanAdvancedData.m_nChipChannel * ((m_cScanAdvancedData.m_nClockExtend + 1)) > 2048)
            {
                MessageBox.Show(_resources.GetString("String223"), _resources.GetString("String55"));
                return false;
            }

            if (m_cScanAdvancedData.m_nScanNumMultiplier > 0 && m_cScanAdvancedData.m_nPriraViaType == 0)//静态点屏选4扫或者8扫是非法的
            {
                MessageBox.Show(_resources.GetString("String176"), _resources.GetString("String55"));
                return false;
            }

            // Fixed defaults, written on every commit whatever the earlier values were.
            m_cScanAdvancedData.m_nGrayLevel = 16384;
            m_cScanAdvancedData.m_nImageDisplay = 0;
            m_cScanAdvancedData.m_nClock = 10;
            if (m_cScanAdvancedData.m_nChipType == 0)
            {
                m_cScanAdvancedData.m_bMaualTable = false;
            }
            else
            {
                m_cScanAdvancedData.m_bMaualTable = true;
            }

            m_cScanAdvancedData.m_nRgbOrder = 0;
            m_cScanAdvancedData.m_nInlinePeriod =5;
            m_cScanAdvancedData.m_nBreakUpMuti = 16;
            // Two bytes per dot, sized from m_TotalDot rather than from the configured module.
            m_cScanAdvancedData.m_byPriraViaData = new byte[m_cScanAdvancedData.m_TotalDot * 2];
            // Empty columns are computed only for via type 1 with line type 1 or 2, as total
            // channels / 3 minus the width, using integer division. For example, 8 ICs × 16
            // channels = 128, 128/3 = 42, and a width of 40 leaves 2.
            if (m_cScanAdvancedData.m_nPriraViaType == 1)
            {
                if (m_cScanAdvancedData.m_nDataLineType == 1 || m_cScanAdvancedData.m_nDataLineType == 2)
                    m_cScanAdvancedData.m_nEmptyDotX = (m_cScanAdvancedData.m_nICNum * m_cScanAdvancedData.m_nChipChannel / 3 - m_cScanAdvancedData.m_nDotX);
                else
                    m_cScanAdvancedData.m_nEmptyDotX = 0;
            }
            else
            {
                m_cScanAdvancedData.m_nEmptyDotX = 0;
            }
   
            // The pin table is initialised before the coefficient and gamma steps and before the
            // worker sends it through GetNcTableFortSend.
            m_cScanAdvancedData.InitPinNc();

            // Chip type 0 computes its coefficients in code. Other types read them from a fixed
            // .coe path under the application's startup folder.
            if (m_cScanAdvancedData.m_nChipType == 0)
            {
                m_cScanAdvancedData.CalConfigCoefficient();
            }
            else
            {
                m_cScanAdvancedData.InitMy9868ConfigCoefficient(Application.StartupPath + "\\MY9868\\MY9868_16_14bit.coe");
            }
            CalDefaultGamma();

            // In offline mode the commit ends after the data is updated, and nothing is sent.
            if (cboxOffLine.Checked)
                return true;
            // The worker is started before the dialog, and the worker is passed to FrmWorkProgress
            // together with three resource strings. Any dialog result other than OK makes the
            // commit fail.
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
                FrmWorkProgress frmWork = new FrmWorkProgress(new List<string>() {_resources.GetString("String178"),
                    _resources.GetString("String24"), _resources.GetString("String25") }, this.backgroundWorker1, true, true);
                if (frmWork.ShowDialog() != DialogResult.OK)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The group is parsed from the combo's Text, so the item text must be an integer. The skew
        /// list is then rebuilt to match.
        /// </summary>
        private void cBoxDataGroupNum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nDataGroup = Convert.ToInt32(cBoxDataGroupNum.Text);
            if (m_bInitEnd)
                RefreshClockCombo();
        }

        /// <summary>
        /// Rebuilding the group list replaces the combo's items, so the stored group is reapplied
        /// by text afterwards. The skew list is not rebuilt here, and only line type 3 triggers the
        /// reset to 1.
        /// </summary>
        private void cBoxDataLineType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            
            m_cScanAdvancedData.m_nDataLineType = cBoxDataLineType.SelectedIndex;
            RefreshDataGroupCombo();
            if (m_cScanAdvancedData.m_nDataLineType == 3 && (m_cScanAdvancedData.m_nDataGroup < 1 || m_cScanAdvancedData.m_nDataGroup > 24))
            {
                m_cScanAdvancedData.m_nDataGroup = 1;
            }
            else if (m_cScanAdvancedData.m_nDataLineType == 3 && (m_cScanAdvancedData.m_nDataGroup < 1 || m_cScanAdvancedData.m_nDataGroup > 8))
            {
                m_cScanAdvancedData.m_nDataGroup = 1;
            }
            this.cBoxDataGroupNum.Text = m_cScanAdvancedData.m_nDataGroup.ToString();
            
        }

        private void cBoxDataGroupNum_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cBoxChipType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cBoxCoding_SelectedIndexChanged(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Unless via type is 2, coding changes the scan-count range, so the list is rebuilt and a
        /// multiplier that no longer fits falls back to the static entry. For example, index 6 (8
        /// scans) becomes 0 after switching to coding 0, whose list has 4 items.
        /// </summary>
        private void cBoxCoding_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nScanNumExtend = this.cBoxCoding.SelectedIndex;
            RefreshScanNumCombo();
            if (m_cScanAdvancedData.m_nScanNumMultiplier >= this.cBoxScanNum.Items.Count)
            {
                m_cScanAdvancedData.m_nScanNumMultiplier = 0;
            }
            this.cBoxScanNum.SelectedIndex = m_cScanAdvancedData.m_nScanNumMultiplier;
        }

        private void cBoxScanNum_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles SelectedIndexChanged, so it also runs when Load assigns the via index, before
        /// Load restores the scan list. Visibility here is tested with the scan combo's index
        /// rather than the data's multiplier.
        /// </summary>
        private void cBoxPriraViaMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nPriraViaType = cBoxPriraViaMode.SelectedIndex;
            RefreshScanNumCombo();
            if (cBoxPriraViaMode.SelectedIndex == 0 || cBoxPriraViaMode.SelectedIndex == 2 || cBoxScanNum.SelectedIndex == 0)//静态
            {
                label10.Visible = false;
                cBoxScanDirection.Visible = false;
            }
            else
            {
                label10.Visible = true;
                cBoxScanDirection.Visible = true;
            }
            if (m_cScanAdvancedData.m_nScanNumMultiplier > cBoxScanNum.Items.Count)
            {
                cBoxScanNum.SelectedIndex = 0;
                m_cScanAdvancedData.m_nScanNumMultiplier = 0;
            }
        }

        private void cBoxDataLineType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the worker thread and sends, in order: register data, gamma, gray, PWM, the
        /// start command and the NC pin table. The &amp;&amp; chain stops at the first failed send,
        /// and the overall flag is placed in e.Result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodMicroAdvanced methodMicroAdvance = new CMethodMicroAdvanced();
            bool b_Result = true;
            byte[] arrConf = m_cScanAdvancedData.GenRegDataForSend(false);
            
            b_Result = b_Result && methodMicroAdvance.SendDebugReg(m_cScanAdvancedData, arrConf);
            b_Result = b_Result && methodMicroAdvance.SendDebugGamma(m_cScanAdvancedData, m_cScanAdvancedData.GetGammaTableForSend(), false);
            b_Result = b_Result && methodMicroAdvance.SendDebugGray(m_cScanAdvancedData, m_cScanAdvancedData.GetGrayTableForSend());
            b_Result = b_Result && methodMicroAdvance.SendDebugPwm(m_cScanAdvancedData, m_cScanAdvancedData.GetPwmTableForSend());
            b_Result = b_Result && methodMicroAdvance.SendStartPriraVia(m_cScanAdvancedData);
            b_Result = b_Result && methodMicroAdvance.SendNCPinTable(m_cScanAdvancedData, m_cScanAdvancedData.GetNcTableFortSend());
            e.Result = b_Result;  
        }


        /// <summary>
        /// Builds a curve with gamma 2.8 over 0..16383, which fits the 16384 gray level set in
        /// CanNext, and hands it to GenGammaOldVersion.
        /// </summary>
        private void CalDefaultGamma()
        {
            CLookupTable_Protocol LookupTable_ProtocolFp = new CLookupTable_Protocol();
            CLookupTable_Protocol.SData SData_Para = default(CLookupTable_Protocol.SData);
            SData_Para.Check = 1;
            SData_Para.Start = 0;
            SData_Para.End = 16383;
            SData_Para.level = 0;
            float gama =2.8f;
            double[] gamaTmpBuffer = LookupTable_ProtocolFp.GetGamma(SData_Para.End, gama, SData_Para, 0);
            m_cScanAdvancedData.GenGammaOldVersion(gamaTmpBuffer);
        }

        /// <summary>
        /// Directions 2 and 3 are refused with a message, and the selection goes back to 0. The
        /// data field is written only in CanNext.
        /// </summary>
        private void cBoxScanDirection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cBoxScanDirection.SelectedIndex == 2 || cBoxScanDirection.SelectedIndex == 3)
            {
                MessageBox.Show(_resources.GetString("String211"), _resources.GetString("String55"));
                cBoxScanDirection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies the same visibility rule as Load, using the combo indexes. The chosen index
        /// reaches the data only when CanNext runs.
        /// </summary>
        private void cBoxScanNum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cBoxPriraViaMode.SelectedIndex == 0 || cBoxPriraViaMode.SelectedIndex == 2 || cBoxScanNum.SelectedIndex == 0)//静态
            {
                label10.Visible = false;
                cBoxScanDirection.Visible = false;
            }
            else
            {
                label10.Visible = true;
                cBoxScanDirection.Visible = true;
            }
        }
    }
}
