/*
 * A dialog for editing brightness correction factors on the four edges of each LED module, and for
 * sending them to the hardware. LoadScanData builds m_listScanData from a CWIN_Parameter; Load
 * then restores saved factors from XML, passes the same list to FrmAssist and lays out a grid of
 * UCModuleInfo controls, four per scan entry. The add, reduce and text-box handlers change the
 * factors of the selected edges in m_listScanData and recolour the matching lines through
 * FrmAssist. bwSave sends the data over the serial port in one of three modes chosen by flags, and
 * closing the form writes the list back to XML. LoadScanData has to run before Load, because Load
 * checks the saved file against the list size and sizes the grid from the row and column maxima.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SP;
using System.Xml.Serialization;
using ShowBox.LightSensor;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;


namespace BelreDor.BrightDarkLines
{
    public partial class FrmBrightDarkLine1 : FrmDialog, B_WindowInterface
    {
        #region 成员变量
        //辅助界面类
        FrmAssist m_frmAssist = null;

        /// <summary>
        /// One entry per element of PhyAddress given to LoadScanData. Each entry's listModule holds
        /// the modules whose dbLeft/dbTop/dbRight/dbBottom factors this form edits; the whole list
        /// is written to XML when the form closes.
        /// </summary>
        private List<CBrigntDarkLineScanData> m_listScanData { get; set; }          //校正数据
        /// <summary>
        /// Filled by RefeshFrm with four controls per scan entry. Each control carries m_nScanIndex
        /// and m_nModuleIndex back into m_listScanData plus its own edge-selection flags, which the
        /// zoom and factor handlers read.
        /// </summary>
        private List<UCModuleInfo> m_listModuleInfo { get; set; }                   //模组控件列表

        //输出资源
        private System.ComponentModel.ComponentResourceManager _resources;

        //最大行列下标
        private int m_nRowCount = 0;
        /// <summary>
        /// These hold the largest indices, not counts. For example, ViewAddress rows 0..2 give
        /// m_nRowCount 2, so the grid has (2+1)*2 = 6 module rows.
        /// </summary>
        private int m_nColCount = 0;

        /// <summary>
        /// Mode flags read by bwSave_DoWork and set by the send, save and default buttons just
        /// before RunWorkerAsync. When m_isSendDefault is true, m_isSave is ignored.
        /// </summary>
        private bool m_isSave = false, m_isSendDefault = false;

        //界面缩放比例
        private double m_dbRatio;
        //调节系数
        private double m_dbFactor;

        #endregion

        #region 构造及初始化
        //构造
        public FrmBrightDarkLine1()
        {
            // Designer controls must exist before the handlers and resource lookups below touch
            // them.
            InitializeComponent();

            //设置资源
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            // The lists are created here, not in Load, so that the public LoadScanData can fill
            // them between construction and showing the form.
            m_listScanData = new List<CBrigntDarkLineScanData>();
            m_listModuleInfo = new List<UCModuleInfo>();
            m_dbRatio = 1;
            m_dbFactor = 1;

            // The wheel is handled at form level: with Ctrl held it zooms the grid, otherwise it
            // scrolls vertically.
            this.MouseWheel += Uc_Child_MouseWheel;
            m_isSave = false;
        }
      
        //窗口加载
        private void FrmBrightDarkLine1_Load(object sender, EventArgs e)
        {
            // The skew inputs start disabled and the apply button follows the current state of the
            // extend check box; checkBoxExtend_MouseUp later switches all three together.
            this.Text = System.Windows.Forms.Application.ProductName;
            numSkewX.Enabled = false;
            numSkewY.Enabled = false;
            btnExtendOK.Enabled = checkBoxExtend.Checked;
            //载入校正系数文件
            LoadConfigFile();
                
            // Created after LoadConfigFile so that the list it receives already carries the
            // restored factors.
            m_frmAssist = new FrmAssist(m_listScanData);
            m_frmAssist.Show();

            // Builds the module grid from m_nRowCount/m_nColCount, so LoadScanData must already
            // have run.
            RefeshFrm();
        }
        #endregion

        #region 界面
        /// <summary>
        /// 绘制界面
        /// </summary>
        private void RefeshFrm()
        {
            //求模组行列
            int RowCount = (m_nRowCount + 1) * 2;
            // Each scan entry occupies a 2x2 block of modules, and each module is 80 px at ratio
            // 1. With m_nColCount 1 there are 4 columns, so the panel is 320*m_dbRatio px wide.
            int ColCount = (m_nColCount + 1) * 2;

            plParent.Size = new System.Drawing.Size(Convert.ToInt32(ColCount * 80 * m_dbRatio), Convert.ToInt32(RowCount * 80 * m_dbRatio));
            // plParent is the content and plChild the viewport; a scrollbar is shown only when the
            // content is larger than the viewport along that axis.
            if (plParent.Size.Width > plChild.Size.Width)
            {
                this.hScrollBarEx1.Visible = true;
            }
            else
            {
                this.hScrollBarEx1.Visible = false;
            }
            if (plParent.Size.Height > plChild.Size.Height)
            {
                this.vScrollBarEx1.Visible = true;
            }
            else
            {
                this.vScrollBarEx1.Visible = false;
            }

            //第几号屏体
            string[] MainPort = new string[] { "A", "B", "C", "D" };
            
            // Both loops include the maximum index, so every cell from (0,0) to
            // (m_nRowCount,m_nColCount) is visited.
            for (int row = 0; row <= m_nRowCount; row++)
            {
                for (int col = 0; col <= m_nColCount; col++)
                {
                    //判断表单中是否有(row，col)
                    int ScanIndex = 0;
                    // Linear search for the first entry at (row,col). With no match, ScanIndex
                    // ends equal to Count and the cell is left empty; a duplicate (row,col) entry
                    // is never drawn.
                    for (ScanIndex = 0; ScanIndex < m_listScanData.Count; ScanIndex++)
                    {
                        if (m_listScanData[ScanIndex].nRowIndex == row && m_listScanData[ScanIndex].nColIndex == col)
                        {
                            break;
                        }
                    }
                    //存在(row,col)
                    if (ScanIndex != m_listScanData.Count)
                    {
                        string portName = "";
                        // The label is the port letter, then the 1-based nIndex, then the module
                        // suffix. An nMainPort outside 0..3 indexes past MainPort and throws.
                        portName = MainPort[m_listScanData[ScanIndex].nMainPort] + "\r\n"
                            + (m_listScanData[ScanIndex].nIndex + 1).ToString() + "\r\n";

                        int moduleRow, moduleCol;

                        // The four modules are placed clockwise from top-left: 00 top-left, 01
                        // top-right, 02 bottom-right, 03 bottom-left. The last constructor
                        // argument is the listModule index. For row 1 and col 0, 00 sits at (2,0),
                        // 01 at (2,1), 02 at (3,1) and 03 at (3,0).
                        moduleRow = row * 2;
                        moduleCol = col * 2;
                        string t00 = portName + "00";
                        UCModuleInfo m00 = new UCModuleInfo(this, moduleRow, moduleCol, t00, m_dbRatio, ScanIndex, 0);

                        moduleRow = row * 2;
                        moduleCol = col * 2 + 1;
                        string t01 = portName + "01";
                        UCModuleInfo m01 = new UCModuleInfo(this, moduleRow, moduleCol, t01, m_dbRatio, ScanIndex,1);

                        moduleRow = row * 2 + 1;
                        moduleCol = col * 2 + 1;
                        string t02 = portName + "02";
                        UCModuleInfo m02 = new UCModuleInfo(this, moduleRow, moduleCol, t02, m_dbRatio, ScanIndex,2);

                        moduleRow = row * 2 + 1;
                        moduleCol = col * 2;
                        string t03 = portName + "03";
                        UCModuleInfo m03 = new UCModuleInfo(this, moduleRow, moduleCol, t03, m_dbRatio,ScanIndex,3);

                        // The controls are added both to the panel for display and to
                        // m_listModuleInfo, which the zoom and factor handlers iterate. RefeshFrm
                        // only appends and never clears either collection.
                        plParent.Controls.Add(m00);
                        plParent.Controls.Add(m01);
                        plParent.Controls.Add(m02);
                        plParent.Controls.Add(m03);

                        m_listModuleInfo.Add(m00);
                        m_listModuleInfo.Add(m01);
                        m_listModuleInfo.Add(m02);
                        m_listModuleInfo.Add(m03);
                        
                    }
                }
            }
        }

        /// <summary>
        /// 供外部调用来加载扫描数据
        /// </summary>
        /// <param name="port"></param>
        /// <param name="_parameter"></param>
        /// <returns></returns>
        public bool LoadScanData(int port, CWIN_Parameter _parameter)
        {
            // The row and column maxima are reset, but m_listScanData is appended to, not cleared.
            // If any exception occurs, for example ViewAddress being shorter than PhyAddress, the
            // method returns false and keeps the entries added so far.
            try
            {
                m_nRowCount = 0;
                m_nColCount = 0;

                for (int i = 0; i < _parameter.PhyAddress.Length; i++)
                {
                    CBrigntDarkLineScanData data = new CBrigntDarkLineScanData();

                    data.nMainPort = port;
                    data.nIndex = _parameter.PhyAddress[i];
                    data.nWidth = _parameter.Size_X;
                    data.nHeight = _parameter.Size_Y;

                    data.nLedStartX = _parameter.Location.X;
                    data.nLedStartY = _parameter.Location.Y;

                    // Pixel start is grid position times module size. With ViewAddress (2,1),
                    // Size_X 64 and Size_Y 32, this gives nStartX 128 and nStartY 32.
                    data.nStartX = _parameter.ViewAddress[i].X * data.nWidth;
                    data.nStartY = _parameter.ViewAddress[i].Y * data.nHeight;

                    // The row comes from the Y of ViewAddress and the column from its X, and each
                    // updates the matching maximum used to size the grid.
                    data.nRowIndex = _parameter.ViewAddress[i].Y;

                    if (this.m_nRowCount < data.nRowIndex)
                    {
                        this.m_nRowCount = data.nRowIndex;
                    }

                    data.nColIndex = _parameter.ViewAddress[i].X;
                    if (this.m_nColCount < data.nColIndex)
                    {
                        this.m_nColCount = data.nColIndex;
                    }

                    //设置数据
                    m_listScanData.Add(data);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 控制是否展开微调面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxExtend_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp fires after the click has toggled Checked, so the state read here is the new
            // one.
            numSkewX.Enabled = checkBoxExtend.Checked;
            numSkewY.Enabled = checkBoxExtend.Checked;
            btnExtendOK.Enabled = checkBoxExtend.Checked;
        }

        /// <summary>
        /// 应用微调数值到屏体上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExtendOK_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds the decimal values; the designer limits both inputs to
            // -65535..65535.
            m_frmAssist.SetSkewValue(Convert.ToInt32(numSkewX.Value), Convert.ToInt32(numSkewY.Value));
        }

        /// <summary>
        /// 是否预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxPreview_MouseUp(object sender, MouseEventArgs e)
        {
            // Read after the click has toggled the box, so FrmAssist receives the new preview
            // state.
            m_frmAssist.SetPreview(checkBoxPreview.Checked);
        }
        #endregion

        #region 发送指令
        /// <summary>
        /// 在后台线程中发送明暗线查找协议
        /// </summary>
        /// <returns></returns>
        public bool SendGamma()
        {
            // Refuses a second run while the worker is busy. Otherwise it starts the worker and
            // blocks on a modal FrmSendProcess tied to it, returning true only when that dialog
            // closes with OK.
            if (bwGamma.IsBusy)
            {
                return false;
            }

            bwGamma.RunWorkerAsync();

            FrmSendProcess frm = new FrmSendProcess(bwGamma, _resources.GetString("String139"));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        private void bwGamma_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and stores the return value of the lookup send in
            // e.Result.
            C_MethodUI cmethodui = new C_MethodUI();//指令

            e.Result = cmethodui.SendLookupProtocol_BrightDark();
        }
        #endregion

        #region 关闭窗口
        /// <summary>
        /// 关闭窗口的时候保存校正系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBrightDarkLine1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every closing: the factors are saved to XML first, then the helper form is
            // released.
            SaveConfigFile();

            m_frmAssist.Dispose();
            m_frmAssist.Close();
        }
        #endregion
        #region 保存发送
        /// <summary>
        /// 发送校正系数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Send mode: bwSave_DoWork sends only entries whose bSelect is set, with false as the
            // third argument. The bar maximum is the list size because progress is reported as an
            // entry position, not a percentage.
            if (bwSave.IsBusy != true)
            {
                progressBar1.Maximum = m_listScanData.Count;
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                m_isSendDefault = false;
                m_isSave = false;
                bwSave.RunWorkerAsync();
                FrmSendProcess frm = new FrmSendProcess(bwSave);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Save mode: every entry is sent with true as the third argument. The modal FrmSendProcess
        /// blocks until the worker finishes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (bwSave.IsBusy != true)
            {
                progressBar1.Maximum = m_listScanData.Count;
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                m_isSendDefault = false;
                m_isSave = true;
                bwSave.RunWorkerAsync();
                FrmSendProcess frm = new FrmSendProcess(bwSave);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 恢复为无调节
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefult_Click(object sender, EventArgs e)
        {
            //设置数据
            //所有调节倍率修改为1
            for (int i = 0; i < m_listScanData.Count; i++)
            {
                // Covers every module in listModule, not just four. The in-memory reset and
                // recolour happen even when the worker is busy and nothing is sent.
                for (int j = 0; j < m_listScanData[i].listModule.Length; j++)
                {
                    m_listScanData[i].listModule[j].dbLeft = 1;
                    m_listScanData[i].listModule[j].dbTop = 1;
                    m_listScanData[i].listModule[j].dbRight = 1;
                    m_listScanData[i].listModule[j].dbBottom = 1;
                }
            }

            // Lets FrmAssist repaint the lines for the all-1 state.
            SetDefaultColor();


            //修改微调值
            m_dbFactor = 1;
            // With the factor reset to 1 the box shows "1.00", so the next add or reduce step
            // starts from 1.
            tboxFactor.Text = $"{m_dbFactor:0.00}";
            
            // Default mode sends only through SendDefaultBrightDarkLine; m_isSave is left as it
            // was because that branch ignores it.
            if (bwSave.IsBusy != true)
            {
                progressBar1.Maximum = m_listScanData.Count;
                progressBar1.Visible = true;
                progressBar1.Value = 0;
                m_isSendDefault = true;
                bwSave.RunWorkerAsync();

                FrmSendProcess frm = new FrmSendProcess(bwSave);
                frm.ShowDialog();
            }
        }

    #endregion



        #region backgroundWorker
        /// <summary>
        /// Runs on the worker thread. The mode comes from m_isSendDefault and m_isSave, set on the
        /// UI thread before RunWorkerAsync. Each mode stops at the first failed send, and e.Result
        /// is a single bool.
        /// </summary>
        private void bwSave_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CMethodUINew method = new CMethodUINew();
            bool result = true;
            if (!m_isSendDefault)
            {
                if(m_isSave)
                {
                    for (int i = 0; i < m_listScanData.Count; i++)
                    {
                        // The port name comes from the static serial settings, not from this form.
                        if (!method.SendBrightDarkLine(SP.SerialPort.CSPAbstract.SpSetting.PortName, m_listScanData[i], true))
                        {
                            result = false;
                            break;
                        }
                        // Reports the 1-based position as the progress value; with 5 entries the
                        // values are 1..5, matching progressBar1.Maximum.
                        bwSave.ReportProgress(i + 1);
                    }
                }
                else
                {
                    //只发送选中的
                    for (int i = 0; i < m_listScanData.Count; i++)
                    {
                        // Unselected entries are skipped without reporting progress, so the bar
                        // jumps to the next selected position, for example from 1 to 4.
                        if (m_listScanData[i].bSelect)
                        {
                            if (!method.SendBrightDarkLine(SP.SerialPort.CSPAbstract.SpSetting.PortName, m_listScanData[i], false))
                            {
                                result = false;
                                break;
                            }
                            bwSave.ReportProgress(i + 1);
                        }
                    }
                }
            }
            else
            {
                //默认情况
                if (m_listScanData.Count == 0)
                {
                    result = false;
                }
                else
                {
                    if (!method.SendDefaultBrightDarkLine(SP.SerialPort.CSPAbstract.SpSetting.PortName, m_listScanData[0]))
                    {
                        result = false;
                    }
                }
            }
            e.Result = result;
        }

        private void bwSave_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the entry position here, which stays within the Maximum
            // set before the run.
            progressBar1.Value = e.ProgressPercentage;
        }

        private void bwSave_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Hides the bar however the run ended; e.Result is not examined here.
            progressBar1.Visible = false;
        }
        #endregion

        #region 滚动条的自定义
        /// <summary>
        /// With Ctrl held, the scroll offsets are zeroed, then the ratio changes by Delta/12/100
        /// using integer division first, so a 120-unit notch gives 10, then 0.1. For example, 1.95
        /// plus 0.1 is clamped to 2. Each branch clamps only in the direction of travel, up to 2 or
        /// down to 0.3.
        /// </summary>
        private void Uc_Child_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                vScrollBarEx1.Value = 0;
                hScrollBarEx1.Value = 0;
                m_dbRatio = m_dbRatio + e.Delta / 12 / 100.0;
                if (e.Delta > 0)
                {
                    if (m_dbRatio >= 2)
                    {
                        m_dbRatio = 2;
                    }
                }
                else
                {
                    if (m_dbRatio <= 0.3)
                    {
                        m_dbRatio = 0.3;
                    }
                }

                
                int RowCount = (m_nRowCount + 1) * 2;
                int ColCount = (m_nColCount + 1) * 2;

                // Same sizing rule as SetRatio: the panel is resized, the scrollbars are
                // re-evaluated and each module control is rescaled in place without being rebuilt.
                plParent.Size = new System.Drawing.Size(Convert.ToInt32(ColCount * 80 * m_dbRatio), Convert.ToInt32(RowCount * 80 * m_dbRatio));
                if (plParent.Size.Width > plChild.Size.Width)
                {
                    this.hScrollBarEx1.Visible = true;
                }
                else
                {
                    this.hScrollBarEx1.Visible = false;
                }
                if (plParent.Size.Height > plChild.Size.Height)
                {
                    this.vScrollBarEx1.Visible = true;
                }
                else
                {
                    this.vScrollBarEx1.Visible = false;
                }

                for (int i = 0; i < m_listModuleInfo.Count; i++)
                {
                    m_listModuleInfo[i].SetFrmRatio(m_dbRatio);
                }
            }
            else
            {
                //滚动
                System.Drawing.Point point = Control.MousePosition;
                // Without Ctrl, the wheel scrolls only while the pointer is over the viewport,
                // converted to screen coordinates. One upward notch of 120 lowers the value by 10.
                if (plChild.RectangleToScreen(plChild.DisplayRectangle).Contains(point))
                {
                    this.vScrollBarEx1.Value = this.vScrollBarEx1.Value - e.Delta / 12;
                }
            }
        }
        #endregion

        #region 滚动条

        /// <summary>
        /// 拖动滚动条上下移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBarEx1_ValueChanged(object sender, EventArgs e)
        {
            // The offset is the overflow divided by 90 using integer division, times the value.
            // With plParent 1000 and plChild 400, 600/90 = 6, so value 50 gives 300 px.
            int height;
             
            //下确界
            if (vScrollBarEx1.Value >= vScrollBarEx1.Maximum +1 - vScrollBarEx1.LargeChange)
            {
                height = this.plParent.Height - this.plChild.Height + 1;
            }
            else
            {
                height = ((this.plParent.Height - this.plChild.Height) / 90) * vScrollBarEx1.Value;
            }

            // A negative Top slides the content up inside the viewport.
            plParent.Top = -height;
        }

        /// <summary>
        /// 拖动滚动条左右移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBarEx1_ValueChanged(object sender, EventArgs e)
        {
            // Same scheme as the vertical bar, using widths. The snap to the full overflow happens
            // only when the value equals the end position exactly.
            int width;

            //上确界
            if (hScrollBarEx1.Value == hScrollBarEx1.Maximum + 1 - hScrollBarEx1.LargeChange)
            {
                width = this.plParent.Width - this.plChild.Width + 1;
            }
            else
            {
                width = ((this.plParent.Width - this.plChild.Width) / 90) * hScrollBarEx1.Value;
            }

            // A negative Left slides the content left inside the viewport.
            plParent.Left = -width;
        }
        #endregion


        #region I/O

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveConfigFile()
        {
            // The whole list, including positions and all factors, is written under SetData next
            // to the executable.
            string strPath = Application.StartupPath + "\\SetData\\BrightDarkLine.xml";
            CUtilities.SaveToXml(strPath, m_listScanData);
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <returns></returns>
        private bool LoadConfigFile()
        {
            try
            {
                string strPath = Application.StartupPath + "\\SetData\\BrightDarkLine.xml";
                // Restoring is all-or-nothing by size: a missing result or a different entry count
                // leaves the defaults from LoadScanData in place.
                List<CBrigntDarkLineScanData> list = (List<CBrigntDarkLineScanData>)CUtilities.LoadFromXml(strPath, typeof(List<CBrigntDarkLineScanData>)); ;
                if (list == null)
                {
                    return false;
                }
                if (list.Count != m_listScanData.Count)
                {
                    return false;
                }

                // Entries are matched by list position, not by row or column, and only the four
                // edge factors of the first four modules are copied. If an exception occurs
                // partway, the copies already made remain.
                for (int i = 0; i < list.Count; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        m_listScanData[i].listModule[j].dbLeft = list[i].listModule[j].dbLeft;
                        m_listScanData[i].listModule[j].dbTop = list[i].listModule[j].dbTop;
                        m_listScanData[i].listModule[j].dbRight = list[i].listModule[j].dbRight;
                        m_listScanData[i].listModule[j].dbBottom = list[i].listModule[j].dbBottom;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region 调节基础倍率
        #region 放大
        /// <summary>
        /// 拉大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The ±0.005 tolerance absorbs floating-point drift, so a sum such as 1.10+0.01 still
            // counts as 1.11. Going past the cap clamps m_dbFactor and returns without changing
            // any edge or the text.
            m_dbFactor = m_dbFactor + 0.01;
            if(m_dbFactor-0.005 > 1.11)
            {
                m_dbFactor = 1.11;
                return;
            }
            else if(m_dbFactor+ 0.005 < 0.51)
            {
                m_dbFactor = 0.51;
                return;
            }
            tboxFactor.Text = $"{m_dbFactor:0.00}";

            for (int i=0;i<m_listModuleInfo.Count;i++)
            {
                // Edge indices passed to SetLineColor are 0 left, 1 top, 2 right and 3 bottom. The
                // same order is used by SetSelect.
                if(m_listModuleInfo[i].m_bLeftSelected)
                {
                    // Each edge has its own limit, so an edge below 1.11 still steps up even if
                    // other edges have reached the cap. One step stops at the cap, for
                    // example from 1.105 to 1.11.
                    if(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft < 1.11)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft = Math.Min(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft + 0.01, 1.11);
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 0, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft);
                    }
                }
                // Same capped +0.01 step as the left edge, applied to the top factor.
                if (m_listModuleInfo[i].m_bTopSelected)
                {
                    if(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop < 1.11)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop = Math.Min(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop + 0.01, 1.11);
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 1, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop);
                    }
                }
                // Same capped +0.01 step, applied to the right factor.
                if (m_listModuleInfo[i].m_bRightSelected)
                {
                    if(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight < 1.11)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight = Math.Min(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight + 0.01, 1.11);
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 2, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight);
                    }
                }
                // Same capped +0.01 step, applied to the bottom factor.
                if (m_listModuleInfo[i].m_bBottomSelected)
                {
                    if(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom < 1.11)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom = Math.Min(m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom + 0.01, 1.11);
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 3, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom);
                    }
                }
            }
        }
        #endregion
        #region 缩小
        /// <summary>
        /// 缩小倍率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReduce_Click(object sender, EventArgs e)
        {
            // Mirror of btnAdd. Stepping below 0.51 clamps m_dbFactor and returns before touching
            // any edge.
            m_dbFactor = m_dbFactor - 0.01;
            if (m_dbFactor-0.005 > 1.11)
            {
                m_dbFactor = 1.11;
                return;
            }
            else if(m_dbFactor+0.005 < 0.51)
            {
                m_dbFactor = 0.51;
                return;
            }
            tboxFactor.Text = $"{m_dbFactor:0.00}";

            for (int i = 0; i < m_listModuleInfo.Count; i++)
            {
                if (m_listModuleInfo[i].m_bLeftSelected)
                {
                    // An edge is decremented only while its value is above 0.51, and no floor is
                    // applied after subtracting. Each edge moves from its own value, not from
                    // m_dbFactor.
                    if (m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft > 0.51)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft -= 0.01;
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 0, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft);
                    }
                }
                // Same 0.01 step down, applied to the top factor.
                if (m_listModuleInfo[i].m_bTopSelected)
                {
                    if (m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop > 0.51)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop -= 0.01;
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 1, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop);
                    }
                }
                // Same 0.01 step down, applied to the right factor.
                if (m_listModuleInfo[i].m_bRightSelected)
                {
                    if (m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight > 0.51)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight -= 0.01;
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 2, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight);
                    }
                }
                // Same 0.01 step down, applied to the bottom factor.
                if (m_listModuleInfo[i].m_bBottomSelected)
                {
                    if (m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom > 0.51)
                    {
                        m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom -= 0.01;
                        SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 3, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom);
                    }
                }
            }
        }
        #endregion
        #region 微调
        /// <summary>
        /// 调节微调系数文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tboxFactor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter applies the text. Unlike the buttons, this sets every selected edge to
            // the absolute value instead of stepping it.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Parsing uses the current culture. Empty or invalid text throws, so
                    // m_dbFactor keeps its old value and the catch puts that value back in the
                    // box.
                    m_dbFactor = Convert.ToDouble(tboxFactor.Text);

                    // Typed values are clamped to 0.51..1.11, the same range the add and reduce
                    // buttons keep. For example, 2 becomes 1.11.
                    if (m_dbFactor > 1.11)
                    {
                        m_dbFactor = 1.11;
                    }
                    else if (m_dbFactor < 0.51)
                    {
                        m_dbFactor = 0.51;
                    }
                    tboxFactor.Text = $"{m_dbFactor:0.00}";

                    for (int i = 0; i < m_listModuleInfo.Count; i++)
                    {
                        if (m_listModuleInfo[i].m_bLeftSelected)
                        {
                            m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft = m_dbFactor;
                            SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 0, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbLeft);
                        }

                        if (m_listModuleInfo[i].m_bTopSelected)
                        {
                            m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop = m_dbFactor;
                            SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 1, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbTop);
                        }

                        if (m_listModuleInfo[i].m_bRightSelected)
                        {
                            m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight = m_dbFactor;
                            SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 2, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbRight);
                        }

                        if (m_listModuleInfo[i].m_bBottomSelected)
                        {
                            m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom = m_dbFactor;
                            SetLineColor(m_listModuleInfo[i].m_nScanIndex, m_listModuleInfo[i].m_nModuleIndex, 3, m_listScanData[m_listModuleInfo[i].m_nScanIndex].listModule[m_listModuleInfo[i].m_nModuleIndex].dbBottom);
                        }
                    }
                }
                catch
                {
                    tboxFactor.Text = $"{m_dbFactor:0.00}";
                }
            }
        }


        #endregion
        #region 缩放
        /// <summary>
        /// 放大按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMagnifying_Click(object sender, EventArgs e)
        {
            // Setting both scrollbars to 0 goes through their ValueChanged handlers, which give
            // offset 0, so the panel is realigned to the top-left before it changes size.
            vScrollBarEx1.Value = 0;
            hScrollBarEx1.Value = 0;
            // Step of 0.1 capped at 2; 1.9+0.1 can land slightly above 2 in floating point, and
            // the cap brings it back to exactly 2.
            m_dbRatio += 0.1;
            if(m_dbRatio >2)
            {
                m_dbRatio = 2;
            }

            SetRatio();
        }

        private void btnMinifier_Click(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = 0;
            hScrollBarEx1.Value = 0;
            // Step of 0.1 with a floor of 0.3, matching the lower limit of the Ctrl+wheel zoom.
            m_dbRatio -= 0.1;
            if(m_dbRatio <0.3)
            {
                m_dbRatio = 0.3;
            }

            SetRatio();
        }
        private void btnRestore_Click(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = 0;
            hScrollBarEx1.Value = 0;
            // Back to ratio 1, where each module is 80 px.
            m_dbRatio = 1;

            SetRatio();
        }
        /// <summary>
        /// 调节界面比例
        /// </summary>
        private void SetRatio()
        {
            // Uses the same 2x2-per-entry, 80 px rule as RefeshFrm, and then rescales the existing
            // module controls instead of rebuilding them.
            int heightM = (m_nRowCount + 1) * 2;
            int widthM = (m_nColCount + 1) * 2;
            plParent.Size = new System.Drawing.Size(Convert.ToInt32(widthM * 80 * m_dbRatio), Convert.ToInt32(heightM * 80 * m_dbRatio));
            if (plParent.Size.Width > plChild.Size.Width)
            {
                this.hScrollBarEx1.Visible = true;
            }
            else
            {
                this.hScrollBarEx1.Visible = false;
            }
            if (plParent.Size.Height > plChild.Size.Height)
            {
                this.vScrollBarEx1.Visible = true;
            }
            else
            {
                this.vScrollBarEx1.Visible = false;
            }

            for (int i = 0; i < m_listModuleInfo.Count; i++)
            {
                m_listModuleInfo[i].SetFrmRatio(m_dbRatio);
            }
        }


        #endregion
        #endregion
        #region 辅助类操作函数
        /// <summary>
        /// 设置选中效果
        /// </summary>
        /// <param name="ScanIndex"></param>
        /// <param name="ModuleIndex"></param>
        /// <param name="bSelect"></param>
        /// <param name="nLine"></param>
        public void SetSelect(int ScanIndex,int ModuleIndex,bool bSelect,int nLine)
        {
            // bSelect is stored per scan entry, not per module, so the last call for any of an
            // entry's four modules decides whether btnSend sends that entry.
            m_listScanData[ScanIndex].bSelect = bSelect;
            // Loads the chosen edge's factor into m_dbFactor and the box. An nLine outside 0..3
            // changes only the display formatting of the current value.
            switch(nLine)
            {
                case 0:
                    m_dbFactor = m_listScanData[ScanIndex].listModule[ModuleIndex].dbLeft;
                    break;
                case 1:
                    m_dbFactor = m_listScanData[ScanIndex].listModule[ModuleIndex].dbTop;
                    break;
                case 2:
                    m_dbFactor = m_listScanData[ScanIndex].listModule[ModuleIndex].dbRight;
                    break;
                case 3:
                    m_dbFactor = m_listScanData[ScanIndex].listModule[ModuleIndex].dbBottom;
                    break;
            }
            tboxFactor.Text = $"{m_dbFactor:0.00}";
        }

        /// <summary>
        /// 修改线条颜色
        /// </summary>
        /// <param name="nCardIndex"></param>
        /// <param name="nModuleIndex"></param>
        /// <param name="lineIndex"></param>
        /// <param name="dbFactor"></param>
        private void SetLineColor(int nCardIndex, int nModuleIndex, int lineIndex, double dbFactor)
        {
            int r, g, b;
            // The grey level is 230 times the factor, rounded. Factor 1 gives 230, 1.11 gives 255
            // (from 255.3) and 0.51 gives 117 (from 117.3). The clamps elsewhere keep this within
            // FromArgb's 0..255 range.
            r = Convert.ToInt32(230 * dbFactor);
            g = Convert.ToInt32(230 * dbFactor);
            b = Convert.ToInt32(230 * dbFactor);
            System.Drawing.Color color = System.Drawing.Color.FromArgb(r, g, b);

            // nCardIndex is the index into m_listScanData, and lineIndex uses the
            // left/top/right/bottom order shared by the factor handlers.
            m_frmAssist.SetLineColor(nCardIndex, nModuleIndex, lineIndex, color);

        }

        private void SetDefaultColor()
        {
            // Delegates the repaint of all lines to FrmAssist; no factors are changed here.
            m_frmAssist.SetDefaultColor();

        }
        #endregion
    }
}
