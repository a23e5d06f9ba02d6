/*
 * Shows the LED cards gathered by LoadScanData as a grid in which every card takes a 2x2 block of
 * cells, one cell per module, and lets the user tune four edge factors for the selected module.
 * LoadScanData has to run before the form loads, because FrmBrightDarkLine_Load hands the same
 * list to the FrmAssist companion window and sizes the grid from it. Selecting a cell sets
 * m_nCardIndex and m_nModuleIndex and loads that module's factors into the four numeric inputs.
 * Each later edit is written back into the list, sent at once for the whole card, and shown in
 * FrmAssist as a grey shade. The Save and Default buttons share the bwSave worker, and
 * m_isSendDefault chooses what it sends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using static SP.SerialPort.CSPAbstract;
using System.ComponentModel;

namespace BelreDor.BrightDarkLines
{
    /// <summary>
    /// 亮暗线修正窗体。
    /// </summary>
    public partial class FrmBrightDarkLine : BelreDor.UControl.BaseForm.FrmDialog
    {
        /// <summary>
        /// Created and shown without blocking in FrmBrightDarkLine_Load and disposed in
        /// FormClosing, so it only exists while this form is open; it receives the line colour,
        /// skew and preview calls.
        /// </summary>
        private FrmAssist m_frmAssist;
        #region 变量定义
        /// <summary>
        /// 获取全局带亮暗线数据
        /// </summary>
        private List<CBrigntDarkLineScanData> m_listScanData { get; set; }

        /// <summary>
        /// 模组的行数
        /// </summary>
        private int m_nRowCount = 0;
        /// <summary>
        /// 模组的列数
        /// </summary>
        private int m_nColCount = 0;

        /// <summary>
        /// 当前选中灯板索引
        /// </summary>
        private int m_nCardIndex = -1;
        /// <summary>
        /// 当前选中模组索引
        /// </summary>
        private int m_nModuleIndex = -1;
        /// <summary>
        /// 语言
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBrightDarkLine()
        {
            InitializeComponent();
            // String resources come from ShowBoxLanguage rather than from this form's own
            // resources, so the String-number keys used below must exist there.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_listScanData = new List<CBrigntDarkLineScanData>();
        }
        #endregion

        #region 方法
        /// <summary>
        /// Builds one scan entry per PhyAddress element, pairing it with the ViewAddress at the
        /// same index. The grid position is also turned into a pixel start, for example ViewAddress
        /// X 2 with Size_X 64 gives nStartX 128. m_nRowCount and m_nColCount end up holding the
        /// largest Y and X seen, which are zero-based indexes rather than counts, so
        /// SetupDataGridView adds one to each. New entries are appended to m_listScanData, and
        /// entries from earlier calls stay in the list.
        /// </summary>
        public bool LoadScanData(int port, CWIN_Parameter _parameter)
        {
            try
            {
                m_nRowCount = 0;
                m_nColCount = 0;
                for (int i = 0; i < _parameter.PhyAddress.Length; i++)
                {
                    CBrigntDarkLineScanData scanData = new CBrigntDarkLineScanData();
                    scanData.nMainPort = port;
                    scanData.nIndex = _parameter.PhyAddress[i];
                    scanData.nWidth = _parameter.Size_X;
                    scanData.nHeight = _parameter.Size_Y;
                    scanData.nLedStartX = _parameter.Location.X;
                    scanData.nLedStartY = _parameter.Location.Y;
                    scanData.nStartX = _parameter.ViewAddress[i].X * scanData.nWidth;
                    scanData.nStartY = _parameter.ViewAddress[i].Y * scanData.nHeight;
                    scanData.nRowIndex = _parameter.ViewAddress[i].Y;
                    if (m_nRowCount < scanData.nRowIndex)
                    {
                        m_nRowCount = scanData.nRowIndex;
                    }
                    scanData.nColIndex = _parameter.ViewAddress[i].X;
                    if (m_nColCount < scanData.nColIndex)
                    {
                        m_nColCount = scanData.nColIndex;
                    }
                    m_listScanData.Add(scanData);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }                
        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void FrmBrightDarkLine_Load(object sender, EventArgs e)
        {
            // SetupDataGridView clears and refills the grid, which raises SelectionChanged; while
            // this flag is false, dataGridCard_SelectionChanged returns without touching the
            // inputs.
            m_bInterfaceLoaded = false;
            this.Text = Application.ProductName;
            numSkewX.Enabled = false;
            numSkewY.Enabled = false;
            // The skew inputs always start disabled, while the confirm button follows the
            // checkbox's designer state; checkBoxExtend_MouseUp then keeps all three in step.
            btnExtendOK.Enabled = checkBoxExtend.Checked;
            m_frmAssist = new FrmAssist(m_listScanData);
            m_frmAssist.Show();
            SetupDataGridView();
            m_bInterfaceLoaded = true;
        }
        private void FrmBrightDarkLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_frmAssist.Dispose();
            m_frmAssist.Close();
        }
        /// <summary>
        /// Gamma发送
        /// </summary>
        /// <returns></returns>
        public bool SendGamma()
        {
            // Returns false at once if a Gamma send is already running. Otherwise it starts the
            // worker and blocks on the modal FrmSendProcess dialog, and the return value reflects
            // only that dialog's result.
            if (this.bwGamma.IsBusy)
            {
                return false;
            }
            bwGamma.RunWorkerAsync();
            FrmSendProcess frm = new FrmSendProcess(bwGamma, _resources.GetString("String139"));
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void bwGamma_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it must not touch controls; its return value is only
            // stored in e.Result.
            C_MethodUI cMethodUI = new C_MethodUI();
            e.Result = cMethodUI.SendLookupProtocol_BrightDark();
        }
        private void bwGamma_ProgressChanged(object sender, ProgressChangedEventArgs e)
        { }
        private void bwGamma_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { }
        #endregion
        #region 自定义函数
        /// <summary>
        /// 设置DataGridView
        /// </summary>
        private void SetupDataGridView()
        {
            // Two grid rows and two grid columns per card position. For example, largest row index
            // 1 and largest column index 2 give 4 rows and 6 columns.
            dataGridCard.Rows.Clear();
            dataGridCard.Columns.Clear();
            dataGridCard.RowCount = ((m_nRowCount + 1) * 2);
            dataGridCard.RowHeadersVisible = false;
            dataGridCard.ColumnCount = ((m_nColCount + 1) * 2);
            dataGridCard.ColumnHeadersVisible = false;
            dataGridCard.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Set the foreground color for all of the cells.
            dataGridCard.ForeColor = Color.Black;
            // Indexed by nMainPort, so only ports 0 to 3 can be shown here; any other port value
            // throws.
            string[] strModuleIndex = new string[] { "A", "B", "C", "D" };
            // Populate the cells.
            for (int iRow = 0; iRow <= m_nRowCount; iRow++)
            {
                for (int iCol = 0; iCol <= m_nColCount; iCol++)
                {
                    dataGridCard.Rows[(iRow * 2)].Height = 60;
                    dataGridCard.Rows[((iRow * 2) + 1)].Height = 60;
                    // --- 本代码演示“如果有灯板处于这个位置（坐标为iRow,iCol），则...”
                    // --- 简单来讲，当有灯板的时候才会执行，否则每个Card预留出2X2个格子
                    int iIndex = 0;
                    // Linear search for the first card at this position; if none matches, iIndex
                    // equals Count and the 2x2 block stays empty.
                    for (iIndex = 0; iIndex < m_listScanData.Count; iIndex++)
                    {
                        if (m_listScanData[iIndex].nRowIndex == iRow && m_listScanData[iIndex].nColIndex == iCol)
                        {
                            break;
                        }
                    }
                    if (iIndex != m_listScanData.Count)
                    {
                        string strInfo = "";
                        // The card index is shown one-based, so nIndex 0 appears as 1.
                        strInfo = _resources.GetString("String92") + ":" + strModuleIndex[m_listScanData[iIndex].nMainPort] + "\r\n"
                            + _resources.GetString("String136") + ":" + (m_listScanData[iIndex].nIndex + 1).ToString() + "\r\n";
                        int rowIndex = iRow * 2;
                        int columnIndex = iCol * 2;
                        // Modules are placed clockwise from the top-left: 00 top-left, 01
                        // top-right, 02 bottom-right, 03 bottom-left.
                        // dataGridCard_SelectionChanged relies on this same layout to map a cell
                        // back to a module index.
                        string strModule00 = strInfo + "00";
                        dataGridCard.Rows[rowIndex].Cells[columnIndex].Value = strModule00;
                        rowIndex = iRow * 2;
                        columnIndex = iCol * 2 + 1;
                        string strModule01 = strInfo + "01";
                        dataGridCard.Rows[rowIndex].Cells[columnIndex].Value = strModule01;
                        rowIndex = iRow * 2 + 1;
                        columnIndex = iCol * 2 + 1;
                        string strModule02 = strInfo + "02";
                        dataGridCard.Rows[rowIndex].Cells[columnIndex].Value = strModule02;
                        rowIndex = iRow * 2 + 1;
                        columnIndex = iCol * 2;
                        string strModule03 = strInfo + "03";
                        dataGridCard.Rows[rowIndex].Cells[columnIndex].Value = strModule03;
                    }
                }
            }
            // The inputs stay disabled until a cell that belongs to a card is selected.
            numLeft.Enabled = false;
            numTop.Enabled = false;
            numRight.Enabled = false;
            numBottom.Enabled = false;
            dataGridCard.ClearSelection();                       
        }
        /// <summary>
        /// Gate for the four ValueChanged handlers. It is false while SelectionChanged copies a
        /// module's stored values into the inputs, so those assignments do not write back or
        /// trigger a send.
        /// </summary>
        bool m_bIsSelected = false;
        bool m_bInterfaceLoaded = false;
        /// <summary>
        /// Read by bwSave_DoWork: false sends every card's current values, true sends the default
        /// for the first entry.
        /// </summary>
        bool m_isSendDefault = false;
        /// <summary>
        /// 表格选中时处理
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void dataGridCard_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bInterfaceLoaded)
            {
                return;
            }
            m_bIsSelected = false;
            DataGridViewCell dc = this.dataGridCard.CurrentCell;
            int columnIndex = dc.ColumnIndex;
            int rowIndex = dc.RowIndex;
            // The cell is split into a card position and a position inside the card. For example,
            // row 3 and column 4 give card row 1 and card column 2, with rowItem 1 and columnItem
            // 0, which selects module 3, the bottom-left one.
            int cardRow = rowIndex / 2;
            int cardColumn = columnIndex / 2;
            int rowItem = rowIndex % 2;
            int columnItem = columnIndex % 2;
            int iIndex = 0;
            for (iIndex = 0; iIndex < m_listScanData.Count; iIndex++)
            {
                if (m_listScanData[iIndex].nRowIndex == cardRow && m_listScanData[iIndex].nColIndex == cardColumn)
                {
                    break;
                }
            }
            // When no card sits at this position, the index becomes Count; the ValueChanged
            // handlers reject that, and m_bIsSelected stays false on this path.
            m_nCardIndex = iIndex;
            if (iIndex == m_listScanData.Count)
            {
                return;
            }
            if (rowItem == 0 && columnItem == 0)
            {
                m_nModuleIndex = 0;
                // Assigning Value throws if the stored factor lies outside the designer range of
                // 0.51 to 1.11. listModule needs at least four entries.
                numLeft.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[0].dbLeft);
                numRight.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[0].dbRight);
                numTop.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[0].dbTop);
                numBottom.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[0].dbBottom);
            }
            else if (rowItem == 0 && columnItem == 1)
            {
                m_nModuleIndex = 1;
                numLeft.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[1].dbLeft);
                numRight.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[1].dbRight);
                numTop.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[1].dbTop);
                numBottom.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[1].dbBottom);
            }
            else if (rowItem == 1 && columnItem == 1)
            {
                m_nModuleIndex = 2;
                numLeft.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[2].dbLeft);
                numRight.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[2].dbRight);
                numTop.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[2].dbTop);
                numBottom.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[2].dbBottom);
            }
            else if (rowItem == 1 && columnItem == 0)
            {
                m_nModuleIndex = 3;
                numLeft.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[3].dbLeft);
                numRight.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[3].dbRight);
                numTop.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[3].dbTop);
                numBottom.Value = Convert.ToDecimal(m_listScanData[iIndex].listModule[3].dbBottom);
            }
            else
            {
                m_nModuleIndex = -1;
                numLeft.Enabled = false;
                numTop.Enabled = false;
                numRight.Enabled = false;
                numBottom.Enabled = false;
                m_bIsSelected = true;
                return;
            }
            numLeft.Enabled = true;
            numTop.Enabled = true;
            numRight.Enabled = true;
            numBottom.Enabled = true;
            m_bIsSelected = true;
        }
        private void checkBoxExtend_MouseUp(object sender, MouseEventArgs e)
        {
            // By the time MouseUp fires, the click has already toggled Checked, so the skew inputs
            // and the button take the new state.
            numSkewX.Enabled = checkBoxExtend.Checked;
            numSkewY.Enabled = checkBoxExtend.Checked;
            btnExtendOK.Enabled = checkBoxExtend.Checked;
        }

        /// <summary>
        /// 中左数值改变--暗线--发送
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void numLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIsSelected)
            {
                if (m_nCardIndex == -1 || m_nCardIndex >= m_listScanData.Count)
                {
                    return;
                }
                if (m_nModuleIndex == -1 || m_nModuleIndex >= 4)
                {
                    return;
                }
                // Only the changed factor is stored, but the whole card entry is sent. The third
                // argument is false here, while bwSave_DoWork passes true.
                m_listScanData[m_nCardIndex].listModule[m_nModuleIndex].dbLeft = Convert.ToDouble(numLeft.Value);
                //暗线
                CMethodUINew cMethod = new CMethodUINew();
                // The send runs synchronously on the UI thread, and its result is ignored.
                // Disabling the form blocks further input until it returns.
                this.Enabled = false;
                cMethod.SendBrightDarkLine(SpSetting.PortName, m_listScanData[m_nCardIndex], false);
                // Line indexes used for FrmAssist are 0 left, 1 top, 2 right and 3 bottom.
                SetLineColor(0, Convert.ToDouble(numLeft.Value));
                this.Enabled = true;
            }
        }
        /// <summary>
        /// 中上数值改变--暗线--发送
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void numTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIsSelected)
            {
                if (m_nCardIndex == -1 || m_nCardIndex >= m_listScanData.Count)
                {
                    return;
                }
                if (m_nModuleIndex == -1 || m_nModuleIndex >= 4)
                {
                    return;
                }
                m_listScanData[m_nCardIndex].listModule[m_nModuleIndex].dbTop = Convert.ToDouble(numTop.Value);
                //暗线
                CMethodUINew cMethod = new CMethodUINew();
                this.Enabled = false;
                cMethod.SendBrightDarkLine(SpSetting.PortName, m_listScanData[m_nCardIndex], false);
                SetLineColor(1, Convert.ToDouble(numTop.Value));
                this.Enabled = true;
            }
        }
        /// <summary>
        /// 中右数值改变--暗线--发送
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void numRight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIsSelected)
            {
                if (m_nCardIndex == -1 || m_nCardIndex >= m_listScanData.Count)
                {
                    return;
                }
                if (m_nModuleIndex == -1 || m_nModuleIndex >= 4)
                {
                    return;
                }
                m_listScanData[m_nCardIndex].listModule[m_nModuleIndex].dbRight = Convert.ToDouble(numRight.Value);
                //暗线
                CMethodUINew cMethod = new CMethodUINew();
                this.Enabled = false;
                cMethod.SendBrightDarkLine(SpSetting.PortName, m_listScanData[m_nCardIndex], false);
                SetLineColor(2, Convert.ToDouble(numRight.Value));
                this.Enabled = true;
            }
        }
        /// <summary>
        /// 中下数值改变--暗线--发送
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--EventArgs</param>
        private void numBottom_ValueChanged(object sender, EventArgs e)
        {
            if (m_bIsSelected)
            {
                if (m_nCardIndex == -1 || m_nCardIndex >= m_listScanData.Count)
                {
                    return;
                }
                if (m_nModuleIndex == -1 || m_nModuleIndex >= 4)
                {
                    return;
                }
                m_listScanData[m_nCardIndex].listModule[m_nModuleIndex].dbBottom = Convert.ToDouble(numBottom.Value);
                //暗线
                CMethodUINew cMethod = new CMethodUINew();
                this.Enabled = false;
                cMethod.SendBrightDarkLine(SpSetting.PortName, m_listScanData[m_nCardIndex], false);
                SetLineColor(3, Convert.ToDouble(numBottom.Value));
                this.Enabled = true;
            }
        }

        private void SetLineColor(int lineIndex, double dbFactor)
        {
            // Scales a base grey of 230 by the factor. Within the input range of 0.51 to 1.11,
            // 0.51 gives 117, 1.00 gives 230 and 1.11 gives 255, so the value stays a valid colour
            // channel.
            int r = Convert.ToInt32(230.0 * dbFactor);
            int g = Convert.ToInt32(230.0 * dbFactor);
            int b = Convert.ToInt32(230.0 * dbFactor);
            var color = Color.FromArgb(r, g, b);
            m_frmAssist.SetLineColor(m_nCardIndex, m_nModuleIndex, lineIndex, color);
        }

        private void btnExtendOK_Click(object sender, EventArgs e)
        {
            // The skew inputs are whole numbers from -65535 to 65535, so the conversion only
            // changes the type.
            m_frmAssist.SetSkewValue(Convert.ToInt32(numSkewX.Value), Convert.ToInt32(numSkewY.Value));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (bwSave.IsBusy)
            {
                return;
            }
            // The bar counts cards, and the worker reports each finished card as i + 1. The
            // default path reports no progress.
            progressBar1.Maximum = m_listScanData.Count;
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            m_isSendDefault = false;
            // Stays disabled until bwSave_RunWorkerCompleted re-enables it, whether the save
            // succeeded or failed.
            this.Enabled = false;
            bwSave.RunWorkerAsync();
        }
        /// <summary>
        /// 保存拆分
        /// </summary>
        /// <param name="sender">参数--object</param>
        /// <param name="e">参数--DoWorkEventArgs</param>
        private void bwSave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads m_listScanData and m_isSendDefault, which the
            // button handlers set before starting it.
            CMethodUINew cMethod = new CMethodUINew();
            bool blResult = true;
            //是否为缺省值问题，如果不是恢复当前参数
            if (!m_isSendDefault)
            {
                for (int i = 0; i < m_listScanData.Count; i++)
                {
                    //亮度、暗线
                    if (!cMethod.SendBrightDarkLine(SpSetting.PortName, m_listScanData[i], true))
                    {
                        blResult = false;
                        break;
                    }
                    this.bwSave.ReportProgress(i + 1);
                }
            }
            else
            {
                // The default send uses only the first entry, and an empty list counts as a
                // failure.
                if (m_listScanData.Count==0)
                {
                    blResult = false;
                }
                else if (!cMethod.SendDefaultBrightDarkLine(SpSetting.PortName, m_listScanData[0]))
                {
                    blResult = false;
                }
            }
            e.Result = blResult;
        }
        private void bwSave_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the number of cards done rather than a percentage, which
            // matches Maximum being the card count.
            progressBar1.Value = e.ProgressPercentage;
        }
        private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar1.Visible = false;
            this.Enabled = true;
            // When DoWork threw, Error is set and reading Result would throw, so Error is checked
            // first.
            bool blResult = e.Error == null && Convert.ToBoolean(e.Result);
            if (blResult)
            {
                MessageBox.Show( _resources.GetString("String24"), Application.ProductName);
            }
            else
            {
                MessageBox.Show(_resources.GetString("String25"), Application.ProductName);
            }
        }

        private void checkBoxPreview_MouseUp(object sender, MouseEventArgs e)
        {
            // Only mouse clicks reach this handler; it passes the already toggled state to
            // FrmAssist.
            m_frmAssist.SetPreview(checkBoxPreview.Checked);
        }

        /// <summary>
        /// Same start-up as btnSave_Click, except that the worker takes the default branch.
        /// </summary>
        private void btnDefult_Click(object sender, EventArgs e)
        {
            if (bwSave.IsBusy)
            {
                return;
            }
            progressBar1.Maximum = m_listScanData.Count;
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            m_isSendDefault = true;
            this.Enabled = false;
            bwSave.RunWorkerAsync();
        }

        #endregion
    }

}
