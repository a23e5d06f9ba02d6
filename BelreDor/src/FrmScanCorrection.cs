/*
 * Lets the user view and edit per-card colour correction coefficients in a grid, load them from
 * files, and write them to scan cards or read them back. m_listBoxAdjustData holds, for each card
 * position passed to the constructor, a double array with nine coefficients per pixel.
 * AdjustDataToControlData converts the selected card's array into the integer array
 * m_nCurAdjustDataArray, at a width of 12, 8 or 10 chosen by correction mode and precision.
 * AdjustDataToGrid then shows one of the nine channels, and edits flow back through
 * GridValueChangedToAdjust. Send, save and read first store the card choice in m_stuSlectMicro and
 * then start a BackgroundWorker that connects over serial or network.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using SP.InternetPort;
using static SP.SerialPort.CSPAbstract;
using SP.Utilities;
using SP.GaldefenControl;
using BelreDor.Aptitude;
using BelreDor.VCS;
using System.Runtime.InteropServices;
using BelreDor.UControl.BaseForm;
using System.ComponentModel;
using System.Drawing;

namespace BelreDor
{
    public partial class FrmScanCorrection : FrmDialog
    {
        /// <summary>
        /// Combo box message sent through SendMessage in the Load handler; it widens only the
        /// drop-down list of comBoxSelectCard, not the closed box.
        /// </summary>
        const int CB_SETDROPPEDWIDTH = 0x0160;
        /// <summary>
        /// Integer copy of the selected card's coefficients, nine per grid cell, at index (row *
        /// columns + column) * 9 + channel. AdjustDataToControlData and btnLoadAdjust_Click replace
        /// it as a whole; grid edits change single entries.
        /// </summary>
        private int[] m_nCurAdjustDataArray
        { get; set; }

        #region CAdjustOpt
        /// <summary>
        /// Whole-file correction data, filled by btnLoadAdjust_Click and also handed to
        /// FrmCorrectionOffset; its ScanCardEffectCount sets the progress total when every card is
        /// sent.
        /// </summary>
        private CAdjustFileData m_cAdjustFileData = null;
        /// <summary>
        /// One entry per constructor position, in the same order as the comBoxSelectCard items, so
        /// a combo index is also an index into this list.
        /// </summary>
        private List<CBoxAdjustData> m_listBoxAdjustData;
        #endregion
        /// <summary>
        /// Resource strings for labels, progress texts and messages are looked up by key in the
        /// ShowBoxLanguage resources.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        #region CONSTRUCTOR
        /// <summary>
        /// InitializeComponent must run first so the controls exist. m_cScanAdvancedData is
        /// declared in the designer part but is created here.
        /// </summary>
        public FrmScanCorrection(List<CMicroPosition> listScanPosition)
        {
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = new CGigaAdvancedData();
            m_cAdjustFileData = new CAdjustFileData();
            // This only creates the per-card objects; the Load handler later gives each one its
            // starting coefficient array.
            InitBoxData(listScanPosition);
            // The list must exist before any send finishes, because
            // bwSendAdjust_RunWorkerCompleted binds it to cbxerror.
            errorList = new List<string>();
            DataGridAdjust.ForeColor = System.Drawing.Color.Black;
            Text = Application.ProductName;
        }

        /// <summary>
        /// Replaces the whole card list with one CBoxAdjustData per position, keeping the input
        /// order; an empty input leaves an empty list.
        /// </summary>
        public void InitBoxData(List<CMicroPosition> listMicroInfo)
        {
            m_listBoxAdjustData = new List<CBoxAdjustData>();
            for (int i = 0; i < listMicroInfo.Count; i++)
            {
                CBoxAdjustData tempScanInfo = new CBoxAdjustData(listMicroInfo[i]);
                m_listBoxAdjustData.Add(tempScanInfo);
            }
        }
        #endregion

        #region FUNCTIONALITY

        /// <summary>
        /// False while the grid is being rebuilt or filled from code.
        /// DataGridAdjust_CellValueChanged ignores events while it is false, so values written by
        /// code are not taken as user edits.
        /// </summary>
        private bool m_bInitAdjustUI = false;
        /// <summary>
        /// Channel offset, 0 to 8, inside each group of nine coefficients; set by the radio buttons
        /// and reset to 0 on mode change and file load.
        /// </summary>
        private int m_nColorSel = 0;
        /// <summary>
        /// Index of the card being edited; set only when the user commits a new comBoxSelectCard
        /// selection.
        /// </summary>
        private int m_nAdjustCard = 0;
        /// <summary>
        /// Holds "Port:x Index:y" entries for cards that failed in all-card mode; it is cleared at
        /// the start of each send or save run.
        /// </summary>
        private List<string> errorList;
        /// <summary>
        /// Builds the card list for the combo box and gives every card a fresh coefficient array.
        /// It then applies the stored mode, scan type and enable flag to their controls and builds
        /// the grid.
        /// </summary>
        private void FrmScanCorrection_Load(object sender, EventArgs e)
        {
            List<string> listScanCard = new List<string>();
            //数据表加载
            for (int i = 0; i < m_listBoxAdjustData.Count; i++)
            {
                // Each item reads "<resource text>:<main port> <resource text>:<micro index>",
                // with both texts looked up by key.
                string strItem = string.Format("{0}:{1} {2}:{3}", _resources.GetString("String206"), m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, _resources.GetString("String136"), m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex);
                listScanCard.Add(strItem);
                Size szCurMicro = m_listBoxAdjustData[i].m_cMicroPostion.m_szLoad;
                // Nine doubles per pixel of the card's load size; for example, a 4 x 3 load gives
                // 108 values in 12 groups.
                double[] aAdjustDataTemp = new double[szCurMicro.Width * m_listBoxAdjustData[i].m_cMicroPostion.m_szLoad.Height * 9];
                // In each group of nine, offsets 0, 4 and 8 are set to 1 and the rest stay 0. Read
                // as a row-major 3 x 3 block, this is the diagonal, and it matches the Cr, Cg and
                // Cb channels. Any data the cards held before is replaced.
                for (int j = 0; j < aAdjustDataTemp.Length; j += 9)
                {
                    aAdjustDataTemp[j] = 1;
                    aAdjustDataTemp[j + 4] = 1;
                    aAdjustDataTemp[j + 8] = 1;
                }
                m_listBoxAdjustData[i].m_dbAdjustDataArray = aAdjustDataTemp;
            }
            // Binding a non-empty list selects item 0, which matches the default m_nAdjustCard of
            // 0.
            comBoxSelectCard.DataSource = listScanCard;
            // The widest item text is measured in the combo's own font so the drop-down list can
            // be sized to fit it.
            Graphics g = comBoxSelectCard.CreateGraphics();
            int nMaxWidth = 0, nTemp = 0;
            for (int i = 0; i < comBoxSelectCard.Items.Count; i++)
            {
                nTemp = (int)g.MeasureString(comBoxSelectCard.Items[i].ToString(), comBoxSelectCard.Font).Width;
                if (nTemp > nMaxWidth)
                    nMaxWidth = nTemp;
            }
            g.Dispose();
            SendMessage(comBoxSelectCard.Handle, CB_SETDROPPEDWIDTH, nMaxWidth, 0);

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // radio-button enabling in cBoxAdjustMode_SelectionChangeCommitted does not run here.
            cBoxAdjustMode.SelectedIndex = m_cScanAdvancedData.m_nCorectionMode;
            cboxMicroType.SelectedIndex = m_cScanAdvancedData.m_nScanTypeIndex;
            checkAdjust.Checked = m_cScanAdvancedData.m_bCorrection;
            // On the first load the order matters: convert the data, then create rows and columns,
            // then fill them, because AdjustDataToGrid reads both the array and the grid size.
            if (!m_bInitAdjustUI)
            {
                AdjustDataToControlData();
                InitAdjustGrid();
                AdjustDataToGrid();
            }
        }
        /// <summary>
        /// Only records the scan type; the grid and arrays are not refreshed.
        /// </summary>
        private void cboxMicroType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nScanTypeIndex = cboxMicroType.SelectedIndex;
        }
        /// <summary>
        /// On MouseUp, Checked already holds the toggled state. The new enable flag goes to the
        /// hardware at once, separately from the send and save buttons.
        /// </summary>
        private void checkAdjust_MouseUp(object sender, MouseEventArgs e)
        {
            m_cScanAdvancedData.m_bCorrection = checkAdjust.Checked;
            CMethodGigaAdvanced cpd = new CMethodGigaAdvanced();
            cpd.SendAdjustEn(m_cScanAdvancedData);
        }
        /// <summary>
        /// Mode 0 disables the six cross-channel buttons, leaving Cr, Cg and Cb. The view is then
        /// reset to Cr (channel 0) so it never stays on a disabled channel. The array is rebuilt
        /// because the mode changes the conversion width.
        /// </summary>
        private void cBoxAdjustMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nCorectionMode = cBoxAdjustMode.SelectedIndex;
            if (cBoxAdjustMode.SelectedIndex == 0)
            {
                rbtnRedGreen.Enabled = false;
                rbtnRedB.Enabled = false;
                rbtnGreenR.Enabled = false;
                rbtnGreenB.Enabled = false;
                rbtnBlueR.Enabled = false;
                rbtnBlueG.Enabled = false;
            }
            else
            {
                rbtnRedGreen.Enabled = true;
                rbtnRedB.Enabled = true;
                rbtnGreenR.Enabled = true;
                rbtnGreenB.Enabled = true;
                rbtnBlueR.Enabled = true;
                rbtnBlueG.Enabled = true;
            }
            rbtnRedR.Checked = true;
            m_nColorSel = 0;
            AdjustDataToControlData();
            AdjustDataToGrid();
        }
        /// <summary>
        /// Precision only changes the width when the mode is not 0 (index 0 gives 8, otherwise 10);
        /// in mode 0 the rebuild still uses 12.
        /// </summary>
        private void cBoxAdjustPrecise_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nCorectionPrecise = cBoxAdjustPrecise.SelectedIndex;
            AdjustDataToControlData();
            AdjustDataToGrid();
        }
        /// <summary>
        /// The grid is rebuilt, not just refilled, because cards can have different load sizes; the
        /// selected channel is kept.
        /// </summary>
        private void comBoxSelectCard_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_nAdjustCard = comBoxSelectCard.SelectedIndex;
            AdjustDataToControlData();
            InitAdjustGrid();
            AdjustDataToGrid();
        }
        /// <summary>
        /// Shared MouseUp handler for all nine radio buttons. It picks the channel by the button's
        /// resource-supplied Text: Cr 0, Cgr 1, Cbr 2, Crg 3, Cg 4, Cbg 5, Crb 6, Cgb 7, Cb 8. Any
        /// other text, or clicking the channel already shown, returns without redrawing.
        /// </summary>
        private void rbtnRedR_MouseUp(object sender, MouseEventArgs e)
        {
            RadioButton rbn = (RadioButton)sender;
            switch (rbn.Text)
            {
                case "Cr":
                    {
                        if (m_nColorSel == 0)
                            return;
                        else
                            m_nColorSel = 0;
                    }
                    break;
                case "Cgr":
                    {
                        if (m_nColorSel == 1)
                            return;
                        else
                            m_nColorSel = 1;
                    }
                    break;
                case "Cbr":
                    {
                        if (m_nColorSel == 2)
                            return;
                        else
                            m_nColorSel = 2;
                    }
                    break;
                case "Crg":
                    {
                        if (m_nColorSel == 3)
                            return;
                        else
                            m_nColorSel = 3;
                    }
                    break;
                case "Cg":
                    {
                        if (m_nColorSel == 4)
                            return;
                        else
                            m_nColorSel = 4;
                    }
                    break;
                case "Cbg":
                    {
                        if (m_nColorSel == 5)
                            return;
                        else
                            m_nColorSel = 5;
                    }
                    break;
                case "Crb":
                    {
                        if (m_nColorSel == 6)
                            return;
                        else
                            m_nColorSel = 6;
                    }
                    break;
                case "Cgb":
                    {
                        if (m_nColorSel == 7)
                            return;
                        else
                            m_nColorSel = 7;
                    }
                    break;
                case "Cb":
                    {
                        if (m_nColorSel == 8)
                            return;
                        else
                            m_nColorSel = 8;
                    }
                    break;
                default:
                    return;
            }
            // Only the grid is refilled; the array is unchanged, since the channel only moves the
            // offset inside each nine-value group.
            AdjustDataToGrid();

        }
        /// <summary>
        /// Left empty, so the grid's default parsing applies.
        /// </summary>
        private void DataGridAdjust_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
        }
        /// <summary>
        /// Writes a user edit into the integer array and through to the card's double array. The
        /// address comes from the grid's current cell, not from the event arguments.
        /// </summary>
        private void DataGridAdjust_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_bInitAdjustUI == false)
                return;
            Console.WriteLine("DataGridAdjust_CellValueChanged");
            DataGridViewCell currentCell = this.DataGridAdjust.CurrentCell;
            // Example: with 16 columns, row 2, column 3 and channel 4, the address is (2 * 16 + 3)
            // * 9 + 4 = 319.
            int nAddr = (currentCell.RowIndex * DataGridAdjust.ColumnCount + currentCell.ColumnIndex) * 9 + m_nColorSel;
            try
            {
                // A value that Convert.ToInt32 cannot turn into an int throws. The catch then
                // writes the previous integer back into the cell, which raises this handler again
                // with a valid value.
                m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value);
                GridValueChangedToAdjust(nAddr);
            }
            catch
            {
                DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value = m_nCurAdjustDataArray[nAddr];
            }
        }
        /// <summary>
        /// Shows FrmCorrectionOffset on the shared file data before the file dialog, whatever that
        /// form returns. A chosen file then replaces every card's coefficients and resets the view
        /// to channel 0.
        /// </summary>
        private void btnLoadAdjust_Click(object sender, EventArgs e)
        {
            FrmCorrectionOffset frmCorrectionOffset = new FrmCorrectionOffset(m_cAdjustFileData);
            frmCorrectionOffset.ShowDialog();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Correction files (*.txt;*.vu3)|*.txt;*.vu3";
            if (ofd.ShowDialog() != DialogResult.OK) return;
            // The data are applied when LoadAdjustFile returns false; a true result shows the
            // resource message instead.
            if (!m_cAdjustFileData.LoadAdjustFile(ofd.FileName))
            {
                lblAdjustName.Text = Path.GetFileName(ofd.FileName);
                // m_ptEnd is zero-based, so 1 is added to each axis; for example, an end point of
                // (63, 31) shows "X:64,Y:32".
                lblAdjustInfo.Text = "X:" + (m_cAdjustFileData.m_ptEnd.X + 1).ToString() + ",Y:" + (m_cAdjustFileData.m_ptEnd.Y + 1).ToString();
                // The view returns to the Cr channel.
                rbtnRedR.Checked = true;
                m_nColorSel = 0;
                // Each card takes its own part of the loaded file through
                // GetBoxStandardAdjustData, so cards not currently shown change too.
                for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                {
                    double[] adjustDataTemp = m_cAdjustFileData.GetBoxStandardAdjustData(m_listBoxAdjustData[i]);
                    m_listBoxAdjustData[i].m_dbAdjustDataArray = adjustDataTemp;
                }
                // Same width choice as AdjustDataToControlData: 12 in mode 0, otherwise 8 or 10 by
                // precision.
                if (m_listBoxAdjustData[m_nAdjustCard] != null)
                {
                    
                    if (m_cScanAdvancedData.m_nCorectionMode == 0)
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(12);
                    }
                    else
                    {
                        if (m_cScanAdvancedData.m_nCorectionPrecise == 0)
                        {
                            m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(8);
                        }
                        else
                        {
                            m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(10);
                        }
                    }
                }
                // The grid is rebuilt as well as refilled, so it matches the selected card's load
                // size.
                InitAdjustGrid();
                AdjustDataToGrid();
            }
            else
                MessageBox.Show(_resources.GetString("String171"),_resources.GetString("String55"));
        }

        /// <summary>
        /// Loads a file into the selected card only. The array and grid are refreshed only when
        /// that card's LoadAdjustFile returns true.
        /// </summary>
        private void btnLoadBox_Click(object sender, EventArgs e)
        {
            #region OPENFILEDIAGLOG
            OpenFileDialog loadFileDialog = new OpenFileDialog();
            loadFileDialog.Filter = "Correction files (*.txt;*.vu3;*yadj)|*.txt;*.vu3;*yadj";
            if (loadFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (m_listBoxAdjustData[m_nAdjustCard].LoadAdjustFile(loadFileDialog.FileName))
                {
                    AdjustDataToControlData();
                    AdjustDataToGrid();
                }
            }
            #endregion
        }
        /// <summary>
        /// e.Argument is true when started by btnSaveAdjust_Click and false when started by
        /// btnSendAdjust_Click. The flag is passed to SendAdjustToScan and InitionScan; otherwise
        /// the two branches run the same steps. e.Result ends up false if any card fails, a null
        /// card entry is found, or an exception is thrown.
        /// </summary>
        private void bwSendAdjust_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                errorList.Clear();
                Boolean isSuccessed = true;
                // The cast requires a bool argument; both callers pass one.
                bool IshaveSend = (bool)e.Argument;
                #region SENDCODE
                if (IshaveSend)
                {
                    CMethodGigaAdvanced cpd = new CMethodGigaAdvanced();

                    // The connection is chosen by CConstant.SPorNet: 0 means the serial port named
                    // in SpSetting.PortName; anything else means the first field of the first
                    // entry returned by NetDataLocal.ReadIPs.
                    GaldefenControl.LoadHwndEX(IntPtr.Zero);
                    if (CConstant.SPorNet == 0)
                    {
                        int[] aCardPorts = { GaldefenControl.GetNumber(SpSetting.PortName) };
                        GaldefenControl.ConnectMainEX(aCardPorts[0]);
                    }
                    else
                    {
                        List<string> listIpTemp = NetDataLocal.ReadIPs();
                        string strIP = CDataChange.GetStringArray(listIpTemp[0])[0].Trim();
                        GaldefenControl.ConnectMainNet(strIP);
                    }
                    int nMs = 0;

                    // m_isAllMicro 0 sends every valid card. Any other value sends only the
                    // indices on m_nMainPort that the button handler collected.
                    if (m_stuSlectMicro.m_isAllMicro == 0)
                    {
                        for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                        {
                            // Cancellation is checked only in all-card mode, before each card;
                            // after a break the connection is still closed and the registers
                            // saved.
                            if (bwSendAdjust.CancellationPending)
                            {
                                break;
                            }
                            if (m_listBoxAdjustData[i] == null)
                            {
                                e.Result = false;
                                return;
                            }
                            // Cards whose isValid is false are skipped and are not counted in
                            // progress.
                            if (m_listBoxAdjustData[i].isValid == true)
                            {
                                // The card's data are packed with a width of 8 in every send and
                                // save path, whatever width the grid used.
                                Byte[] aDataAdjust = m_listBoxAdjustData[i].GetDataForSend(m_cScanAdvancedData, 8);
                                // In all-card mode a failure records the card in errorList and the
                                // loop goes on to the next card.
                                if (!cpd.SendAdjustToScan(m_cScanAdvancedData, aDataAdjust, m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex, true))
                                {
                                    isSuccessed = false;
                                    string msg = string.Format("{0}:{1} {2}:{3}", "Port", m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, "Index", m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex);
                                    errorList.Add(msg);
                                }
                                // nMs counts cards processed so far; the progress dialog was given
                                // the expected total as nCount.
                                nMs++;
                                bwSendAdjust.ReportProgress(nMs);
                            }
                        }
                    }
                    else
                    {
                        // Each selected index is found by a linear search on main port plus micro
                        // index. An index with no matching card is skipped without being reported.
                        for (int i = 0; i < m_stuSlectMicro.m_listMicroIndex.Count; i++)
                        {
                            int n = 0;
                            for (n = 0; n < m_listBoxAdjustData.Count; n++)
                            {
                                if (m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort == m_stuSlectMicro.m_nMainPort && m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex == m_stuSlectMicro.m_listMicroIndex[i])
                                {
                                    break;
                                }
                            }
                            if (n != m_listBoxAdjustData.Count)
                            {
                                if (m_listBoxAdjustData[n] == null)
                                {
                                    e.Result = false;
                                    return;
                                }
                                Byte[] aDataAdjust = m_listBoxAdjustData[n].GetDataForSend(m_cScanAdvancedData, 8);
                                if (!cpd.SendAdjustToScan(m_cScanAdvancedData, aDataAdjust, m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex, true))
                                {
                                    isSuccessed = false;
                                    // In selected-card mode the first failure stops the loop and
                                    // adds nothing to errorList, so the error list stays hidden in
                                    // that case.
                                    break;
                                }
                                nMs++;
                                bwSendAdjust.ReportProgress(nMs);

                            }

                        }

                    }


                    // The main connection is closed before SaveScanCardReg and InitionScan run.
                    GaldefenControl.CloseMainEX();
                    cpd.SaveScanCardReg(m_cScanAdvancedData);
                    cpd.InitionScan(m_cScanAdvancedData, true);
                }
                #endregion
                #region SAVECODE
                else
                {

                    // The rest of this branch repeats the branch above, passing false to
                    // SendAdjustToScan and InitionScan.
                    CMethodGigaAdvanced cpd = new CMethodGigaAdvanced();
                    //开启端口
                    GaldefenControl.LoadHwndEX(IntPtr.Zero);
                    if (CConstant.SPorNet == 0)
                    {
                        int[] aCardPorts = { GaldefenControl.GetNumber(SpSetting.PortName) };
                        GaldefenControl.ConnectMainEX(aCardPorts[0]);
                    }
                    else
                    {
                        List<string> listIpTemp = NetDataLocal.ReadIPs();
                        string strIP = CDataChange.GetStringArray(listIpTemp[0])[0].Trim();
                        GaldefenControl.ConnectMainNet(strIP);
                    }
                    int nMs = 0;
                    if (m_stuSlectMicro.m_isAllMicro == 0)
                    {

                        for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                        {

                            if (bwSendAdjust.CancellationPending)
                            {
                                break;
                            }
                            if (m_listBoxAdjustData[i] == null)
                            {
                                e.Result = false;
                                return;
                            }
                            if (m_listBoxAdjustData[i].isValid == true)
                            {
                                Byte[] aDataAdjust = m_listBoxAdjustData[i].GetDataForSend(m_cScanAdvancedData, 8);
                                if (!cpd.SendAdjustToScan(m_cScanAdvancedData, aDataAdjust, m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex, false))
                                {
                                    isSuccessed = false;
                                    string msg = string.Format("{0}:{1} {2}:{3}", "Port", m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, "Index", m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex);
                                    errorList.Add(msg);
                                }
                                nMs++;
                                bwSendAdjust.ReportProgress(nMs);
                            }

                        }


                    }
                    else
                    {
                        for (int i = 0; i < m_stuSlectMicro.m_listMicroIndex.Count; i++)
                        {
                            int n = 0;
                            for (n = 0; n < m_listBoxAdjustData.Count; n++)
                            {
                                if (m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort == m_stuSlectMicro.m_nMainPort && m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex == m_stuSlectMicro.m_listMicroIndex[i])
                                {
                                    break;
                                }
                            }
                            if (n != m_listBoxAdjustData.Count)
                            {
                                if (m_listBoxAdjustData[n] == null)
                                {
                                    e.Result = false;
                                    return;
                                }
                                Byte[] aDataAdjust = m_listBoxAdjustData[n].GetDataForSend(m_cScanAdvancedData, 8);
                                if (!cpd.SendAdjustToScan(m_cScanAdvancedData, aDataAdjust, m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex, false))
                                {
                                    isSuccessed = false;
                                    break;
                                }
                                nMs++;
                                bwSendAdjust.ReportProgress(nMs);
                            }

                        }

                    }
                    GaldefenControl.CloseMainEX();
                    cpd.SaveScanCardReg(m_cScanAdvancedData);
                    cpd.InitionScan(m_cScanAdvancedData, false);
                }
                #endregion
                // Reached only when no early return or exception happened; it holds false if any
                // card failed.
                e.Result = isSuccessed;
            }
            catch
            {

                // Any exception ends the run with false; errorList keeps the entries added before
                // the exception.
                e.Result = false;
            }
            
        }

        /// <summary>
        /// Binds errorList to cbxerror and shows the error controls only when it has entries;
        /// e.Result is not read here.
        /// </summary>
        private void bwSendAdjust_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cbxerror.DataSource = errorList;
            if(errorList.Count!=0)
            {
                lblerror.Visible = true;
                cbxerror.Visible = true;
                return;
            }
            lblerror.Visible = false;
            cbxerror.Visible = false;
        }

        /// <summary>
        /// Card selection for the current worker run. It is written by the button handlers before a
        /// worker starts and read on the worker thread.
        /// </summary>
        SelectMicroData m_stuSlectMicro;
        /// <summary>
        /// Asks for one card and a .yadj target file (default name Config.yadj), then reads the
        /// card's coefficients into that file on bwRead. If bwRead is busy, nothing starts, even
        /// after both dialogs.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            #region READ
            FrmSelectScanCard1 frmSelectMicroList1 = new FrmSelectScanCard1(true);
            if (frmSelectMicroList1.ShowDialog() != DialogResult.OK) return;
            String saveFileName = "Config.yadj";
            SaveFileDialog savaFileDialog = new SaveFileDialog();
            savaFileDialog.Filter = "Correction files (*.yadj)|*.yadj";
            savaFileDialog.FilterIndex = 1;
            savaFileDialog.RestoreDirectory = true;
            savaFileDialog.FileName = saveFileName;
            if (savaFileDialog.ShowDialog() != DialogResult.OK)
                return;
            if (bwRead.IsBusy)
                return;
            int isalcardnet = 0;
            int cardport = 0;
            int cardstartnum = 0;
            int cardendnum = 0;
            // GetSendCard fills the mode, port and card range through its ref arguments. Only the
            // start number is used here, because one card is read.
            frmSelectMicroList1.GetSendCard(ref isalcardnet, ref cardport, ref cardstartnum, ref cardendnum);
            m_stuSlectMicro = new SelectMicroData();
            m_stuSlectMicro.m_isAllMicro = isalcardnet;
            m_stuSlectMicro.m_nMainPort = cardport;
            // bwRead_DoWork reads m_listMicroIndex[0], and this list is filled only when
            // isalcardnet is 1.
            if (isalcardnet == 1)
            {
                m_stuSlectMicro.m_listMicroIndex = new List<int>();
                m_stuSlectMicro.m_listMicroIndex.Add(cardstartnum);
            }
            // The chosen file path is the worker argument. The progress form is shown modally
            // after the worker starts, so the form stays blocked while it runs.
            bwRead.RunWorkerAsync(savaFileDialog.FileName);
            List<String> progressDis = new List<string>();
            progressDis.Add(_resources.GetString("String172"));
            progressDis.Add(_resources.GetString("String173"));
            progressDis.Add(_resources.GetString("String174"));
            FrmWorkProgress frmWorkProgress = new FrmWorkProgress(progressDis, bwRead, true, true);
            frmWorkProgress.ShowDialog();
            #endregion
        }
        /// <summary>
        /// Sends the coefficients with flag false. m_stuSlectMicro is overwritten before the busy
        /// check, so a click while busy still replaces the selection.
        /// </summary>
        private void btnSendAdjust_Click(object sender, EventArgs e)
        {
            #region SEND
            FrmSelectScanCard1 frmSelectMicroList1 = new FrmSelectScanCard1(false);
            if (frmSelectMicroList1.ShowDialog() != DialogResult.OK) return;
            int isalcardnet = 0;
            int cardport = 0;
            int cardstartnum = 0;
            int cardendnum = 0;
            frmSelectMicroList1.GetSendCard(ref isalcardnet, ref cardport, ref cardstartnum, ref cardendnum);
            m_stuSlectMicro = new SelectMicroData();
            m_stuSlectMicro.m_isAllMicro = isalcardnet;
            m_stuSlectMicro.m_nMainPort = cardport;
            if (isalcardnet == 1)
            {
                m_stuSlectMicro.m_listMicroIndex = new List<int>();
                // The range is inclusive; for example, a start of 2 and an end of 5 gives indices
                // 2, 3, 4 and 5.
                for (int i = cardstartnum; i <= cardendnum; i++)
                {
                    m_stuSlectMicro.m_listMicroIndex.Add(i);
                }
            }
            if (!bwSendAdjust.IsBusy)
            {
                bwSendAdjust.RunWorkerAsync(false);
                List<String> progressDis = new List<string>();
                progressDis.Add(_resources.GetString("String156"));
                progressDis.Add(_resources.GetString("String24"));
                progressDis.Add(_resources.GetString("String25"));
                int nCount = 0;
                // In all-card mode the progress total comes from the loaded file's
                // ScanCardEffectCount; otherwise it is the number of requested indices.
                if (m_stuSlectMicro.m_isAllMicro == 0)
                {
                    nCount = m_cAdjustFileData.ScanCardEffectCount;
                }
                else
                {
                    nCount = m_stuSlectMicro.m_listMicroIndex.Count;
                }
                
                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(progressDis, bwSendAdjust, nCount);
                frmWorkProgress.ShowDialog();
            }
            #endregion
        }
        /// <summary>
        /// Same steps as btnSendAdjust_Click, but the worker gets true and the first progress text
        /// uses a different resource key.
        /// </summary>
        private void btnSaveAdjust_Click(object sender, EventArgs e)
        {
            #region Save
            FrmSelectScanCard1 frmSelectMicroList1 = new FrmSelectScanCard1(false);
            if (frmSelectMicroList1.ShowDialog() != DialogResult.OK) return;
            int isalcardnet = 0;
            int cardport = 0;
            int cardstartnum = 0;
            int cardendnum = 0;
            frmSelectMicroList1.GetSendCard(ref isalcardnet, ref cardport, ref cardstartnum, ref cardendnum);
            m_stuSlectMicro = new SelectMicroData();
            m_stuSlectMicro.m_isAllMicro = isalcardnet;
            m_stuSlectMicro.m_nMainPort = cardport;
            if (isalcardnet == 1)
            {
                m_stuSlectMicro.m_listMicroIndex = new List<int>();
                for (int i = cardstartnum; i <= cardendnum; i++)
                {
                    m_stuSlectMicro.m_listMicroIndex.Add(i);
                }
            }
            if (!bwSendAdjust.IsBusy)
            {
                bwSendAdjust.RunWorkerAsync(true);
                List<String> progressDis = new List<string>();
                progressDis.Add(_resources.GetString("String157"));
                progressDis.Add(_resources.GetString("String24"));
                progressDis.Add(_resources.GetString("String25"));
                int nCount = 0;
                if (m_stuSlectMicro.m_isAllMicro == 0)
                {
                    nCount = m_cAdjustFileData.ScanCardEffectCount;
                }
                else
                {
                    nCount = m_stuSlectMicro.m_listMicroIndex.Count;
                }
                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(progressDis, bwSendAdjust, nCount);
                frmWorkProgress.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Shared by the four context-menu items, chosen by item Name. The first three copy the
        /// current cell's value along its row, along its column, or over the whole grid; the area
        /// item writes a typed value into every selected cell.
        /// </summary>
        private void tsmiAllRow_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tm = (ToolStripMenuItem)sender;
            DataGridViewCell currentCell = this.DataGridAdjust.CurrentCell;
            switch (tm.Name)
            {
                case "tsmiAllRow":
                    {
                        for (int i = 0; i < DataGridAdjust.ColumnCount; i++)
                        {
                            // Each cell assignment also raises CellValueChanged, which works on
                            // the current cell rather than the written one. So the address
                            // computed on the next line is what stores each target value.
                            DataGridAdjust.Rows[currentCell.RowIndex].Cells[i].Value = DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value;
                            int nAddr = (currentCell.RowIndex * DataGridAdjust.ColumnCount + i) * 9 + m_nColorSel;
                            // The source cell's value goes through Convert.ToInt32 here with no
                            // catch, so a non-numeric source throws out of the handler.
                            m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value);
                            GridValueChangedToAdjust(nAddr);
                        }
                    }
                    break;
                case "tsmiAllCol":
                    {
                        for (int i = 0; i < DataGridAdjust.RowCount; i++)
                        {
                            DataGridAdjust.Rows[i].Cells[currentCell.ColumnIndex].Value = DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value;
                            int nAddr = (i * DataGridAdjust.ColumnCount + currentCell.ColumnIndex) * 9 + m_nColorSel;
                            m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value);
                            GridValueChangedToAdjust(nAddr);
                        }
                    }
                    break;
                case "tsmiWhole":
                    {
                        for (int i = 0; i < DataGridAdjust.RowCount; i++)
                        {
                            for (int j = 0; j < DataGridAdjust.ColumnCount; j++)
                            {
                                DataGridAdjust.Rows[i].Cells[j].Value = DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value;

                                int nAddr = (i * DataGridAdjust.ColumnCount + j) * 9 + m_nColorSel;
                                m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex].Value);
                                GridValueChangedToAdjust(nAddr);
                            }

                        }
                    }
                    break;
                case "tsmiArea":
                    {
                        // Cancelling FrmModifyAdjustArea leaves the grid unchanged; otherwise its
                        // m_nValue is written to every selected cell.
                        FrmModifyAdjustArea frmMod = new FrmModifyAdjustArea();
                        if (frmMod.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        int nValue = frmMod.m_nValue;
                        foreach (DataGridViewCell dc in DataGridAdjust.SelectedCells)
                        {
                            DataGridAdjust.Rows[dc.RowIndex].Cells[dc.ColumnIndex].Value = nValue;
                            int nAddr = (dc.RowIndex * DataGridAdjust.ColumnCount + dc.ColumnIndex) * 9 + m_nColorSel;
                            m_nCurAdjustDataArray[nAddr] = nValue;
                            GridValueChangedToAdjust(nAddr);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the integer array from the selected card's double array: 12 in mode 0,
        /// otherwise 8 when precision index is 0 and 10 for any other precision. It does not touch
        /// the grid; a null card entry leaves the old array in place.
        /// </summary>
        private void AdjustDataToControlData()
        {
            if (m_listBoxAdjustData[m_nAdjustCard] != null)
            {
                if (m_cScanAdvancedData.m_nCorectionMode == 0)
                {
                    m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(12);
                }
                else
                {
                    if (m_cScanAdvancedData.m_nCorectionPrecise == 0)
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(8);
                    }
                    else
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(10);
                    }
                }

            }
        }
        /// <summary>
        /// Creates one column per unit of load width and one row per unit of load height, with
        /// 1-based headers. It uses comBoxSelectCard.SelectedIndex, which equals m_nAdjustCard
        /// after a user selection. The flag is set true again only when at least one column exists.
        /// </summary>
        private void InitAdjustGrid()
        {

            m_bInitAdjustUI = false;
            DataGridAdjust.Rows.Clear();
            DataGridAdjust.Columns.Clear();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            DataGridAdjust.DefaultCellStyle = dataGridViewCellStyle1;
            DataGridViewTextBoxColumn column;
            Size curBoxSize = m_listBoxAdjustData[comBoxSelectCard.SelectedIndex].m_cMicroPostion.m_szLoad;
            int n = curBoxSize.Height;
            // Despite its name, rowcount is the column count taken from the load width.
            int rowcount = m_listBoxAdjustData[comBoxSelectCard.SelectedIndex].m_cMicroPostion.m_szLoad.Width;
            for (int i = 1; i <= rowcount; i++)
            {
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = i.ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 35;
                column.MinimumWidth = 35;
                DataGridAdjust.Columns.Add(column);
            }
            if (DataGridAdjust.ColumnCount <= 0)
                return;
            // An array of empty strings as long as the column count adds one blank row per loop
            // pass.
            string[] row = new string[rowcount];
            for (int j = 0; j < n; j++)
            {
                DataGridAdjust.Rows.Add(row);
                DataGridAdjust.Rows[j].Resizable = DataGridViewTriState.False;
                DataGridAdjust.Rows[j].HeaderCell.Value = (j + 1).ToString();
                DataGridAdjust.Rows[j].MinimumHeight = 15;
            }
            DataGridAdjust.ClearSelection();
            m_bInitAdjustUI = true;
        }
        /// <summary>
        /// Copies the selected channel of the integer array into every cell, with the edit flag off
        /// so the writes are not taken as edits. Example: in a 2 x 2 grid on channel 8, cell (1, 1)
        /// reads address (1 * 2 + 1) * 9 + 8 = 35.
        /// </summary>
        private void AdjustDataToGrid()
        {
            if (m_listBoxAdjustData == null)
                return;
            m_bInitAdjustUI = false;
            int nCurSelectCard = comBoxSelectCard.SelectedIndex;
            for (int i = 0; i < DataGridAdjust.RowCount; i++)
            {
                for (int j = 0; j < DataGridAdjust.ColumnCount; j++)
                {

                    int nAddr = (i * DataGridAdjust.ColumnCount + j) * 9 + m_nColorSel;

                    DataGridAdjust.Rows[i].Cells[j].Value = m_nCurAdjustDataArray[nAddr];
                }

            }
            m_bInitAdjustUI = true;
        }
        /// <summary>
        /// Writes one integer value back into the card's double array using the same width rule as
        /// AdjustDataToControlData. The two must match for a value to convert back to what the grid
        /// showed.
        /// </summary>
        private void GridValueChangedToAdjust(int nAddr)
        {
            if (m_cScanAdvancedData.m_nCorectionMode == 0)
            {
                m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 12);
            }
            else
            {
                if (m_cScanAdvancedData.m_nCorectionPrecise == 0)
                {
                    m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 8);
                }
                else
                {
                    m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 10);
                }

            }
        }

        /// <summary>
        /// Finds the card by micro index and main port. If none matches it returns false without
        /// connecting; otherwise it connects the same way as the send worker, reads into the file
        /// path passed as argument, and closes.
        /// </summary>
        private void bwRead_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int n = -1;
                for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                {
                    // The card is matched by main port and micro index.
                    if (m_stuSlectMicro.m_listMicroIndex[0] == m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex && m_stuSlectMicro.m_nMainPort == m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort)
                    {
                        n = i;
                        break;
                    }
                }
                if (n == -1)
                {
                    e.Result = false;
                    return;
                }
                CMethodGigaAdvanced cpd = new CMethodGigaAdvanced();
                GaldefenControl.LoadHwndEX(IntPtr.Zero);

                if (CConstant.SPorNet == 0)
                {
                    int[] aCardPorts = { GaldefenControl.GetNumber(SpSetting.PortName) };
                    GaldefenControl.ConnectMainEX(aCardPorts[0]);
                }
                else
                {
                    List<string> listIpTemp = NetDataLocal.ReadIPs();
                    string strIP = CDataChange.GetStringArray(listIpTemp[0])[0].Trim();
                    GaldefenControl.ConnectMainNet(strIP);
                }
                bool isSuccessed = cpd.ReadAdjustFromScan(m_cScanAdvancedData, (string)e.Argument, m_stuSlectMicro.m_nMainPort, m_stuSlectMicro.m_listMicroIndex[0],m_listBoxAdjustData[n].m_cMicroPostion);
                GaldefenControl.CloseMainEX();
                e.Result = isSuccessed;
            }
            catch
            {
                // Any exception, including a missing m_listMicroIndex, is reported on the console
                // and ends the read with false.
                Console.WriteLine("bwRead_DoWork-->Exception!");
                e.Result = false;
            }
        }

        /// <summary>
        /// Left empty; the read result is not shown by this form.
        /// </summary>
        private void bwRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Win32 SendMessage, used here only to send CB_SETDROPPEDWIDTH to the card combo box.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
  


    }
}
