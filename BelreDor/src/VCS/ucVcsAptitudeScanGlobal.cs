/*
 * Lets the user assign numbered scan points to the cells of a grid sized from a CVcsAdvancedData
 * object, recording each entry as a DotState in m_listDotState and raising DrawPoint, ResetDraw or
 * RollbackPoint with null arguments so a listener can redraw. RefreshInterface must run first,
 * because it resets the counters, creates the list, fills the group box and queues the grid
 * rebuild through the background worker. Entries are added one per cell selection, as blank
 * entries, or in bulk from the fast-mode context menu over a rectangular selection, and btnBack
 * removes the last one. m_bInitEnd and m_bStart keep programmatic selection changes from being
 * recorded, timer1 clears the selection half a second after an entry, and GetPriraVia returns the
 * recorded points split by group.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.Properties;

#endregion

namespace BelreDor.VCS
{
    public partial class ucVcsAptitudeScanGlobal : UserControl
    {
        #region 构造方法

        /// <summary>
        /// 自定义显示控制
        /// </summary>
        public ucVcsAptitudeScanGlobal(CVcsAdvancedData data)
        {
            InitializeComponent();
            // Resource strings come from ShowBoxLanguage's resources, not this control's; Cannext
            // reads its message text from here.
            _resources= new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            m_nSelGroup = 0;

        }

        /// <summary>
        /// Entries in input order. Every entry path adds exactly one item and raises m_nIndex by
        /// one, so after a reset Count equals m_nIndex - 1; btnBack removes the last item.
        /// </summary>
        public List<DotState> m_listDotState { get; set; }
        /// <summary>
        /// 扫描数据绘制
        /// </summary>
        public event EventHandler DrawPoint;
        /// <summary>
        /// 重定位数据区
        /// </summary>
        public event EventHandler ResetDraw;
        /// <summary>
        /// 数据退一步
        /// </summary>
        public event EventHandler RollbackPoint;


        #endregion

        #region 数据定义

        private CVcsAdvancedData m_cScanAdvancedData = null;
        /// <summary>
        /// True only while timer1_Tick clears the selection, so that SelectionChanged does not
        /// record the change.
        /// </summary>
        private bool m_bStart = false;
        /// <summary>
        /// Number given to the next entry; RefreshInterface sets it to 1, so the first entry in
        /// group 0 reads "1-1".
        /// </summary>
        private int m_nIndex = 0;
        /// <summary>
        /// Zero-based group index; cell text shows it plus one, so group 0 with dot 3 reads "1-3".
        /// </summary>
        private int m_nSelGroup = 0;
        private int m_nBlankCount = 0;        //空缺位置次数
        private bool m_bInitEnd = false;      //初始化结束就启用dataGridView1_SelectionChanged事件，否则会在初始化过程中起用事件

        #endregion

        private void ucVcsAptitudeScanGlobal_Load(object sender, EventArgs e)
        {
            dataGridView1.ForeColor = Color.Black;
            //跨线程调用Windows窗体控件
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 窗体大小设置
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(Size size)
        {
            Size = size;
        }

        /// <summary>
        /// 上一步
        /// </summary>        
        private void btnBack_Click(object sender, EventArgs e)
        {
            // At 1 nothing has been entered since the last reset, so there is nothing to undo.
            if (m_nIndex == 1) return;
            // Closed while the selection is cleared below, so the clearing is not taken as a
            // click.
            m_bInitEnd = false;
            int nCount = m_listDotState.Count;
            //获取上一个数据的坐标位置
            var x = m_listDotState[nCount - 1].m_ptLocation.X;
            var y = m_listDotState[nCount - 1].m_ptLocation.Y;
            m_listDotState.RemoveAt(nCount - 1);
            m_nIndex--;
            //不是空缺按钮扫描
            if (x != ushort.MaxValue && y != ushort.MaxValue)
            {
                //将该位置的序号清空选中该格
                dataGridView1.ClearSelection();
                m_bInitEnd = true;
                // A cell can hold several entries; its text is rebuilt from the remaining entries
                // at the same spot in list order, e.g. "1-2,1-5" becomes "1-2" after undoing 1-5,
                // and stays empty if none remain.
                dataGridView1[x, y].Value = null;
                var sText = "";
                var bFirst = 0;
                for (var i = 0; i < m_listDotState.Count; i++)
                {
                    if (x == m_listDotState[i].m_ptLocation.X)
                    {
                        if (y == m_listDotState[i].m_ptLocation.Y)
                        {
                            if (bFirst == 0)
                            {
                                sText += string.Format("{0}-{1}", m_listDotState[i].m_nGroupIndex + 1, m_listDotState[i].m_nDotIndex);
                                bFirst++;
                            }
                            else
                            {
                                sText += string.Format(",{0}-{1}", m_listDotState[i].m_nGroupIndex + 1, m_listDotState[i].m_nDotIndex);
                                bFirst++;
                            }

                        }
                    }
                }
                if (sText != "")
                {
                    dataGridView1[x, y].Value = sText;
                }
            }
            else
            {   //是空缺按钮扫描,空缺次数减一
                m_nBlankCount--;
                m_bInitEnd = true;
                lblBlankCount.Text = m_nBlankCount.ToString();
            }
            //触发事件
            RollbackPoint.Invoke(null, null);
            // Starts the 500 ms one-shot that clears the grid selection.
            timer1.Start();
        }

        /// <summary>
        /// 重置
        /// </summary>        
        private void btnReset_Click(object sender, EventArgs e)
        {
            RefreshInterface();
        }

        /// <summary>
        /// 空缺
        /// </summary>        
        private void btnBlank_Click(object sender, EventArgs e)
        {
            m_nBlankCount++;
            lblBlankCount.Text = m_nBlankCount.ToString();
            DrawPoint.Invoke(null, null);
            // As in SetSingleAddress, the entry uses the counter first and the counter is raised
            // afterwards.
            var dotstate = new DotState(m_nSelGroup, m_nIndex, ushort.MaxValue, ushort.MaxValue);
            m_listDotState.Add(dotstate);
            m_nIndex++;
        }

        private void cBoxGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only later entries use the new group; earlier entries keep theirs.
            m_nSelGroup = cBoxGroup.SelectedIndex;
        }

        /// <summary>
        /// 获取扫查地址 strDot
        /// </summary>
        /// <returns></returns>
        public List<Point>[] GetPriraVia()
        {
            // One list per group, filled in entry order. Blank entries appear as (65535, 65535).
            // Group indexes come from the combo box, which RefreshInterface fills with
            // m_nDataGroup items, so they stay in range.
            var priravia = new List<Point>[m_cScanAdvancedData.m_nDataGroup];
            for (var i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
            {
                priravia[i] = new List<Point>();
            }
            for (var i = 0; i < m_listDotState.Count; i++)
            {
                priravia[m_listDotState[i].m_nGroupIndex].Add(m_listDotState[i].m_ptLocation);
            }
            return priravia;
        }

        /// <summary>
        /// 能进行下一步
        /// </summary>        
        public bool Cannext()
        {
            // Null before the first RefreshInterface call.
            if (m_listDotState == null || m_listDotState.Count == 0)
            {
                MessageBox.Show(_resources.GetString("String212"), _resources.GetString("String55"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            return true;
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // m_bStart stays set for the duration of the clearing, and the timer is stopped
                // after a single tick.
                m_bStart = true;
                dataGridView1.ClearSelection();
            }
            finally
            {
                m_bStart = false;
                timer1.Stop();
            }
        }

        /// <summary>
        /// 初始化待扫查区域
        /// </summary>
        private void InitPriraViaGrid()
        {
            m_bInitEnd = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            //只绘制覆盖范围
            // Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
            var dataGridViewCellStyle2 =
                new DataGridViewCellStyle(dataGridView1.DefaultCellStyle);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            DataGridViewTextBoxColumn column;
            var nRow = m_cScanAdvancedData.m_nLoadY;
            var nWidth = m_cScanAdvancedData.m_nLoadX;
            // Type 1 sizes the grid from the dot counts; any other type uses the load counts.
            if (m_cScanAdvancedData.m_nPriraViaType == 1)
            {
                nRow = m_cScanAdvancedData.m_nDotY;
                nWidth = m_cScanAdvancedData.m_nDotX;
            }

            int nWidthLoad = 100;

            // DataGridView rejects a total FillWeight above 65535, so wide grids share that total:
            // 1000 columns get 65 each (65000). Up to 655 columns at 100 each stay within the
            // limit (65500).
            if (nWidth > 655)
            {
                nWidthLoad = 65535 / nWidth;
            }
            for (var i = 1; i <= nWidth; i++)
            {
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = i.ToString();             
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 50;
                column.MinimumWidth = 50;
                column.FillWeight = nWidthLoad;
                dataGridView1.Columns.Add(column);
            }
            // With no columns the method returns with m_bInitEnd still false, so selection changes
            // are never recorded.
            if (dataGridView1.ColumnCount <= 0) return;
            var nulldata = new string[nWidth];
            for (var i = 0; i < nRow; i++)
            {
                dataGridView1.Rows.Add(nulldata);
                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }
            dataGridView1.ClearSelection();

            m_bInitEnd = true;
        }


        /// <summary>
        /// 点击鼠标录入
        /// </summary>        
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bInitEnd) return;
            // Mono reports a click twice, first with the old cell unselected (or both selected) and
            // then with the new one alone; only that one is a click.
            if (dataGridView1.SelectedCells.Count != 1) return;
            if (cboxFast.Checked)
            {
                return;
            }
            // Entries are numbered up to the limit: with a limit of 4, dots 1 to 4 are accepted
            // and the fifth click is ignored.
            if (m_cScanAdvancedData.m_nPriraViaType == 0)
            {
                if (m_nIndex > m_cScanAdvancedData.m_TotalDot) return;
            }
            else
            {
                if (m_nIndex > m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY) return;
            }
            //添加单扫查DotIndex 
            var cell = dataGridView1.CurrentCell;
            try
            {
                // The finally block runs on both paths, so a new click also cancels any pending
                // timer clear and resets m_bStart.
                if (m_bStart) return;
            }
            finally
            {
                timer1.Stop();
                m_bStart = false;
            }
            SetSingleAddress();
        }

        private void SetSingleAddress()
        {
            var cell = dataGridView1.CurrentCell;
            // An empty cell gets "group-dot"; a filled one gets the new entry appended, e.g. "1-2"
            // becomes "1-2,1-6".
            if (cell.Value == null)
            {
                cell.Value = string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                var dotstate = new DotState(m_nSelGroup, m_nIndex, cell.ColumnIndex, cell.RowIndex);
                m_listDotState.Add(dotstate);
                DrawPoint.Invoke(null, null);
                m_nIndex++;
                timer1.Start();
            }
            else
            {
                if (cell.Value != null)
                {
                    cell.Value = cell.Value + "," + string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                    var dotstate = new DotState(m_nSelGroup, m_nIndex, cell.ColumnIndex, cell.RowIndex);
                    m_listDotState.Add(dotstate);
                    DrawPoint.Invoke(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
            }
        }

        private void csmiFast_Click(object sender, EventArgs e)
        {
            // Tag holds the template number, 0 to 15 in menu order.
            if (dataGridView1.SelectedCells.Count == 0) return;
            var tsmi = (ToolStripMenuItem) sender;
            var nStyle = int.Parse(tsmi.Tag.ToString());
            // Start values lie outside any real index, so the first selected cell sets all four
            // bounds.
            int nRowMin = 65535;   //行
            int nColMin = 65535;   //列
            int nRowMax = -1;
            int nColMax = -1;
            for (var i = 0; i < dataGridView1.SelectedCells.Count; i++)
            {
                if (nRowMin >= dataGridView1.SelectedCells[i].RowIndex)
                    nRowMin = dataGridView1.SelectedCells[i].RowIndex;
                if (nColMin >= dataGridView1.SelectedCells[i].ColumnIndex)
                    nColMin = dataGridView1.SelectedCells[i].ColumnIndex;
                if (nRowMax <= dataGridView1.SelectedCells[i].RowIndex)
                    nRowMax = dataGridView1.SelectedCells[i].RowIndex;
                if (nColMax <= dataGridView1.SelectedCells[i].ColumnIndex)
                    nColMax = dataGridView1.SelectedCells[i].ColumnIndex;
            }
            //模板尺寸
            var width = nColMax - nColMin + 1;
            var length = nRowMax - nRowMin + 1;
            // The returned points are offsets inside a width by length rectangle and are shifted
            // by its top-left cell; e.g. a selection spanning columns 2 to 4 and rows 1 to 2 gives
            // a 3 by 2 template offset by (2, 1). Each point becomes its own entry with
            // consecutive numbers.
            var ptarray = CUtilities.ConnectMode2AddressArray(width, length, nStyle);
            for (var i = 0; i < ptarray.Length; i++)
            {
                var dotstate = new DotState(m_nSelGroup, m_nIndex, ptarray[i].X + nColMin, ptarray[i].Y + nRowMin);
                var cell = dataGridView1[ptarray[i].X + nColMin, ptarray[i].Y + nRowMin];
                m_listDotState.Add(dotstate);
                DrawPoint.Invoke(null, null);
                // Whitespace-only text also counts as empty here.
                if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
                {
                    cell.Value = string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                }
                else
                {
                    cell.Value = cell.Value + "," + string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                }
                
                m_nIndex++;

            }
            dataGridView1.ClearSelection();

        }


        /// <summary>
        /// 界面刷新
        /// </summary>
        public void RefreshInterface()
        {
            // Raised before anything is reset.
            ResetDraw.Invoke(null, null);
            if (!bwUpdateGrid.IsBusy)
            {
                // DoWork only posts InitPriraViaGrid back to the UI thread, so the grid is rebuilt
                // after the rest of this reset has run. If the worker is still busy, no rebuild is
                // requested.
                bwUpdateGrid.RunWorkerAsync();
            }
            // Two bytes are allocated for each of the m_TotalDot points.
            m_cScanAdvancedData.m_byPriraViaData = new byte[m_cScanAdvancedData.m_TotalDot * 2];
            m_nIndex = 1;
            m_nSelGroup = 0;
            m_nBlankCount = 0;
            lblBlankCount.Text = "0";
            m_bStart = false;
            // The list is created only here, so this method must run before any click, undo or
            // GetPriraVia.
            m_listDotState = new List<DotState>();
            cBoxGroup.Items.Clear();
            for (var i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
            {
                cBoxGroup.Items.Add(i + 1);
            }
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, which is why
            // m_nSelGroup is reset directly above.
            cBoxGroup.SelectedIndex = 0;
        }

        private void bwUpdateGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            // Hands the rebuild to the UI thread, because the grid is built from this control's
            // own thread.
            BeginInvoke(new UpdateGrid(InitPriraViaGrid));
        }
        private void cboxFast_MouseUp(object sender, MouseEventArgs e)
        {
            if (cboxFast.Checked)
            {
                // In fast mode SelectionChanged returns early, so entries come only from the
                // context menu over a multi-cell selection.
                dataGridView1.ContextMenuStrip = csmiFast;
                dataGridView1.MultiSelect = true;
            }
            else
            {
                // Closed while the multi-selection is cleared, so the clearing is not recorded as
                // a click.
                m_bInitEnd = false;
                dataGridView1.ClearSelection();
                dataGridView1.ContextMenuStrip = null;
                dataGridView1.MultiSelect = false;
                m_bInitEnd = true;
            }
        }
    }
}
