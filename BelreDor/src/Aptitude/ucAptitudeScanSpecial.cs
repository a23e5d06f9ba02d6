/*
 * Lets the user turn a grid of m_nLoadY rows by m_nLoadX columns into numbered scan dots, kept as
 * one ordered list for each data group and scan pass, and passes the result to SendDebugPriraVia
 * as a preview. RefreshInterface must run first, because it allocates every per-group array and
 * slot list and posts the grid build to the UI thread. Grid clicks, blanks, undo and copy add to
 * or remove from the list at m_nCurDataAddr, which the two combo boxes set. m_nIndex and
 * m_nBlankCount keep the next dot number and the blank count for each group and scan.
 * CalculateDotData flattens all lists into one array of cell numbers, and bwPreview_DoWork packs
 * it two bytes per dot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    /// <summary>
    /// Each click on the grid appends the next dot of the selected group and scan pass, labelled
    /// group-priravia with 1-based group and scan.
    /// </summary>
    public class ucAptitudeScanSpecial : UserControl
    {
        /// <summary>
        /// Supplies every dimension used here (groups, scan multiplier, IC and channel counts, grid
        /// and dot sizes) and receives a fresh m_byPriraViaData buffer on each refresh.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvancedData;
        //记录每个分组下面扫描组号最大是多少
        private int[][] m_nIndex {get; set;}
        /// <summary>
        /// True only while timer1_Tick clears the grid selection; dataGridView1_SelectionChanged
        /// returns early while it is set.
        /// </summary>
        private bool m_bStart = false;
        /// <summary>
        /// One list per group and scan pass, at slot group * (m_nScanNumMultiplier + 1) + scan;
        /// each list keeps dots in click order, which is the order CalculateDotData sends them in.
        /// </summary>
        public List<DotState>[] m_listDotState { get; set; }
        /// <summary>
        /// IC count chosen for each group; it caps a slot at this count times m_nChipChannel dots,
        /// and CalculateDotData pads each scan of the group with blanks for the ICs left out.
        /// </summary>
        private int[] m_nICNumPerGroup { get; set; }
        //记录每组及每个扫描的空点数目
        private int[][] m_nBlankCount;
        //标识初始化是否完成
        private bool m_bInitEnd = false;
        //当前选中的组和扫描
        private int m_nSelGroup = 0;
        private int m_nSelScan = 0;
        /// <summary>
        /// Slot in m_listDotState for the selected group and scan, recomputed whenever either combo
        /// box changes; for example group index 1, scan index 0 and multiplier 1 give slot 2.
        /// </summary>
        private int m_nCurDataAddr { get; set; }
        private ComponentResourceManager _resources;

        /// <summary>
        /// Lets the grid build be posted to the UI thread with BeginInvoke.
        /// </summary>
        public delegate void UpdateGrid();

        /// <summary>
        /// Only stores the data; the arrays the event handlers index are created by
        /// RefreshInterface, which must run before the user works with the control.
        /// </summary>
        public ucAptitudeScanSpecial(CMicroAdvancedData data)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
        }

        /// <summary>
        /// The IC count is stored only when numIcNum loses focus, not on each change of its value.
        /// </summary>
        private void ucAptitudeScanSpecial_Load(object sender, EventArgs e)
        {
            dataGridView1.ForeColor = Color.Black;
            numIcNum.LostFocus += numIcNum_LostFocus;
        }

        /// <summary>
        /// The worker only posts wm_InitPriraViaGrid to the UI thread, so the grid is rebuilt after
        /// this method returns, while all counters, slot lists and combo boxes are reset right away
        /// below.
        /// </summary>
        public void RefreshInterface()
        {
            if (!bwUpdateGrid.IsBusy)
            {
                bwUpdateGrid.RunWorkerAsync();
            }
            // Two bytes per dot, the same size as the packed array bwPreview_DoWork builds from
            // CalculateDotData.
            m_cScanAdvancedData.m_byPriraViaData = new byte[m_cScanAdvancedData.m_TotalDot * 2];
            //单次扫描点的寻址
            m_nSelGroup = 0;
            m_nSelScan = 0;
            m_nCurDataAddr = 0;
            m_bStart = false;
            // One slot per group and scan pass; with 2 groups and a multiplier of 1 there are 4
            // lists.
            int nCount = m_cScanAdvancedData.m_nDataGroup * (m_cScanAdvancedData.m_nScanNumMultiplier + 1);
            m_listDotState = new List<DotState>[nCount];
            for (int i = 0; i < nCount; i++)
            {
                m_listDotState[i] = new List<DotState>();
            }
            // Label without a count, as all blank counts restart at zero.
            btnBlank.Text = _resources.GetString("String232");
            //初始化时每个分组的IC下各输出通道点数要相同
            m_nICNumPerGroup = new int[m_cScanAdvancedData.m_nDataGroup];
            List<string> listString = new List<string>();
            m_nIndex = new int[m_cScanAdvancedData.m_nDataGroup][];
            m_nBlankCount = new int[m_cScanAdvancedData.m_nDataGroup][];
            for (int i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
            {
                // Every group starts with the full m_nICNum; numIcNum can only lower it.
                m_nICNumPerGroup[i] = m_cScanAdvancedData.m_nICNum;
                listString.Add((i + 1).ToString());
                //进行多次扫描时，每个分组下面要有次数及扫描组号
                m_nIndex[i] = new int[m_cScanAdvancedData.m_nScanNumMultiplier + 1];
                m_nBlankCount[i] = new int[m_cScanAdvancedData.m_nScanNumMultiplier + 1];
                for (int j = 0; j < m_cScanAdvancedData.m_nScanNumMultiplier + 1; j++)
                {
                    // Dot numbers start at 1, which is also how the code recognises an empty slot.
                    m_nIndex[i][j] = 1;
                    m_nBlankCount[i][j] = 0;
                }
            }
            // Items are 1-based text, while SelectedIndex is the 0-based group used as the array
            // index.
            cBoxGroupIndex.DataSource = listString;
            cBoxGroupIndex.SelectedIndex = 0;
            List<string> listScanString = new List<string>();
            for (int i = 0; i <= m_cScanAdvancedData.m_nScanNumMultiplier; i++)
            {
                listScanString.Add((i + 1).ToString());
            }
            cboxScanIndex.DataSource = listScanString;
            cboxScanIndex.SelectedIndex = 0;
            numIcNum.Value = m_cScanAdvancedData.m_nICNum;
            //初始状态一定能进行扫描
            numIcNum.Maximum = m_cScanAdvancedData.m_nICNum;
            numIcNum.Enabled = true;
        }

        //初始化扫描点Grid控件
        private void wm_InitPriraViaGrid()
        {
            try
            {
                // Lowered first so the SelectionChanged events raised while rows and columns are
                // replaced are ignored; it stays false if the build throws or there are no
                // columns.
                m_bInitEnd = false;
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
                // Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
                DataGridViewCellStyle style = new DataGridViewCellStyle(dataGridView1.DefaultCellStyle);
                style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                style.WrapMode = DataGridViewTriState.True;
                dataGridView1.DefaultCellStyle = style;
                int nRowCount = 0;
                int nColumnCount = 0;
                
                //初始化档位数据
                DataGridViewTextBoxColumn col;

                //通过点阵数及拼接数来设置宽度
                nRowCount = m_cScanAdvancedData.m_nLoadY;
                // One column per load column and one row per load row, so a cell's ColumnIndex and
                // RowIndex are the X and Y stored in each DotState.
                nColumnCount = m_cScanAdvancedData.m_nLoadX;
                for (int i = 1; i <= nColumnCount; i++)
                {
                    col = new DataGridViewTextBoxColumn();
                    col.HeaderText = i.ToString();
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                    //每列的宽度为50像素宽
                    col.Width = 50;
                    col.MinimumWidth = 50;
                    dataGridView1.Columns.Add(col);
                }

                // With m_nLoadX of zero no rows are added and m_bInitEnd stays false, so clicks
                // keep being ignored.
                if (dataGridView1.ColumnCount <= 0)
                {
                    return;
                }
                // All-null row values leave each cell's Value null, which SetSingleAddress treats
                // as an unused cell.
                string[] nDispArray = new string[nColumnCount];

                for (int i = 0; i < nRowCount; i++)
                {
                    dataGridView1.Rows.Add(nDispArray);
                    dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                    // Row headers show 1-based numbers, like the column headers.
                    dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                    //每行的高度为35像素
                    dataGridView1.Rows[i].MinimumHeight = 35;
                }

                // Drops any selection left by adding rows before clicks are accepted.
                dataGridView1.ClearSelection();
                m_bInitEnd = true;
            }
            catch
            {
                // A failure is only written to the console; the grid stays unusable because
                // m_bInitEnd remains false.
                Console.WriteLine("InitPriraViaGrid-->Exception!");
            }
        }

        private void bwUpdateGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            // Controls must be touched on the thread that created them, so the worker thread only
            // queues the build on the UI thread and ends at once.
            this.BeginInvoke(new UpdateGrid(wm_InitPriraViaGrid));
        }

        public void SetSize(Size size)
        {
            Size = size;
        }

        public bool CanNext()
        {
            // Always lets the user move on, whether or not any dot was placed.
            return true;
        }

        #region "事件处理"

        //计时器关闭后，就开始响应鼠标选择的事件
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Fires 500 ms after a dot is placed or undone and clears the selection, so the same
            // cell can be clicked again and raise SelectionChanged; m_bStart marks this clearing
            // as not being a click.
            try
            {
                m_bStart = true;
                dataGridView1.ClearSelection();
            }
            finally
            {
                m_bStart = false;
                // Stopping here makes each start of the timer a single delayed clear.
                timer1.Stop();
            }
        }

        #region "下拉列表"
        //组设置连接省下最多IC数量
        private void numIcNum_LostFocus(object sender, EventArgs e)
        {
            // Applies to the selected group only; a grid click disables the control, and switching
            // groups or undoing enables it again only while every scan of the group is empty.
            m_nICNumPerGroup[m_nSelGroup] = Convert.ToInt32(numIcNum.Value);
        }
        #endregion

        #region "按钮"
        //撤销最后一次点选
        private void btnBack_Click(object sender, EventArgs e)
        {
            //等于0时，直接退出
            if (m_listDotState[m_nCurDataAddr].Count == 0)
            {
                return;
            }
            // Works only on the current slot: the last dot in its list, placed, blank or copied,
            // is removed, and its group and scan counter steps back so the next dot reuses its
            // number.
            m_bInitEnd = false;
            int nDotCount = m_listDotState[m_nCurDataAddr].Count;
            int nColumnIndex = m_listDotState[m_nCurDataAddr][nDotCount - 1].m_ptLocation.X;
            int nRowIndex = m_listDotState[m_nCurDataAddr][nDotCount - 1].m_ptLocation.Y;
            int nGroupIndex = m_listDotState[m_nCurDataAddr][nDotCount - 1].m_nGroupIndex;
            int nScanIndex = m_listDotState[m_nCurDataAddr][nDotCount - 1].m_nScanIndex;
            //先删除最后的点，并更改对应的次数
            m_listDotState[m_nCurDataAddr].RemoveAt(nDotCount - 1);
            m_nIndex[nGroupIndex][nScanIndex]--;
            //当不是空点时，还要重绘点阵
            if (nColumnIndex != 65535 && nRowIndex != 65535)
            {
                // The cell may also hold labels of other slots, so it is emptied and its text
                // rebuilt from every slot's dots at the same cell, in slot order then click order;
                // for example dot 3 of group 1 scan 1 and dot 1 of group 2 scan 1 give
                // 1-1-3,2-1-1.
                dataGridView1.ClearSelection();
                m_bInitEnd = true;
                dataGridView1[nColumnIndex, nRowIndex].Value = null;
                string strDisp = "";
                int nCount = 0;
                for (int i = 0; i < m_listDotState.Length; i++)
                {
                    for (int j = 0; j < m_listDotState[i].Count; j++)
                    {
                        if (nColumnIndex == m_listDotState[i][j].m_ptLocation.X)
                        {
                            if (nRowIndex == m_listDotState[i][j].m_ptLocation.Y)
                            {
                                if (nCount == 0)
                                {
                                    strDisp += string.Format("{0}-{1}-{2}", 
                                        m_listDotState[i][j].m_nGroupIndex + 1, 
                                        m_listDotState[i][j].m_nScanIndex + 1, 
                                        m_listDotState[i][j].m_nDotIndex);
                                    nCount++;
                                }
                                else
                                {
                                    strDisp += string.Format(",{0}-{1}-{2}", 
                                        m_listDotState[i][j].m_nGroupIndex + 1, 
                                        m_listDotState[i][j].m_nScanIndex + 1, 
                                        m_listDotState[i][j].m_nDotIndex);
                                    nCount++;
                                }
                            }
                        }
                    }
                }
                // If no dot is left at the cell, it stays null and counts as unused again.
                if (strDisp != "")
                {
                    dataGridView1[nColumnIndex, nRowIndex].Value = strDisp;
                }
            }
            else
            {
                //是空点时，只更改次数
                m_nBlankCount[nGroupIndex][nScanIndex]--;
                m_bInitEnd = true;
                // The removed blank came from the current slot, so the label shows its new count,
                // or no count at zero.
                if (m_nBlankCount[m_nSelGroup][m_nSelScan] > 0)
                {
                    btnBlank.Text = string.Format("{0}({1})", _resources.GetString("String232"), m_nBlankCount[m_nSelGroup][m_nSelScan]);
                }
                else
                {
                    btnBlank.Text = _resources.GetString("String232");
                }

            }
            // Clears the selection after the usual delay, as after a click.
            timer1.Start();
            numIcNum.Enabled = true;
            // The IC count becomes editable again only when every scan of the selected group is
            // back to dot number 1.
            for (int i = 0; i < m_nIndex[m_nSelGroup].Length; i++)
            {
                if (m_nIndex[m_nSelGroup][i] > 1)
                {
                    numIcNum.Enabled = false;
                    break;
                }
            }
        }

        //重绘界面
        private void btnReset_Click(object sender, EventArgs e)
        {
            RefreshInterface();
        }

        //复制所有点到下一次扫描
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the rest of the first scan pass (index 0) of the selected group into the
            // current scan, shifted by rows; the current scan must not be index 0, must already
            // hold a dot to align with, and index 0 must hold dots.
            if (m_nSelScan == 0)
            {
                return;
            }
            if (m_nIndex[m_nSelGroup][m_nSelScan] == 1)
            {
                return;
            }
            int nAllIndex = m_nSelGroup * (m_cScanAdvancedData.m_nScanNumMultiplier + 1);
            if (m_listDotState[nAllIndex].Count == 0)
            {
                return;
            }
            // The row shift is the first dot of the current scan minus the first dot of scan index
            // 0, and columns are kept; first dots at rows 6 and 2 give a shift of 4.
            int nOffsetIndex = m_listDotState[m_nCurDataAddr][0].m_ptLocation.Y - m_listDotState[nAllIndex][0].m_ptLocation.Y;
            // Starts after as many dots as the current scan already holds: with 1 dot there and 5
            // in scan index 0, dots 2 to 5 are copied, so the aligning dot stands in for the
            // first.
            for (int i = m_nIndex[m_nSelGroup][m_nSelScan] - 1; i < m_listDotState[nAllIndex].Count; i++)
            {
                DotState tempDotSate = new DotState(m_nSelGroup, m_nSelScan, i,
                    m_listDotState[nAllIndex][i].m_ptLocation.X,
                    m_listDotState[nAllIndex][i].m_ptLocation.Y + nOffsetIndex);
                m_listDotState[m_nCurDataAddr].Add(tempDotSate);
                // A shifted cell outside the grid makes the indexer throw; the dot just added is
                // removed and its number is not used.
                try
                {
                    DataGridViewCell cell = dataGridView1[tempDotSate.m_ptLocation.X, tempDotSate.m_ptLocation.Y];
                    if (cell.Value == null)
                    {
                        cell.Value = string.Format("{0}-{1}-{2}", m_nSelGroup + 1, m_nSelScan + 1, m_nIndex[m_nSelGroup][m_nSelScan]);
                    }
                    else
                    {
                        // A cell showing X keeps its text; the dot added above stays in the list.
                        if (cell.Value != null && cell.Value.ToString() != "X")
                        {
                            cell.Value = cell.Value + "," + string.Format("{0}-{1}-{2}", m_nSelGroup + 1, m_nSelScan + 1, m_nIndex[m_nSelGroup][m_nSelScan]);
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("btnCopy_Click-->Exception!");
                    m_listDotState[m_nCurDataAddr].RemoveAt(m_listDotState[m_nCurDataAddr].Count - 1);
                    continue;
                }
                // Advanced only for a dot whose cell exists, so the labels stay consecutive.
                m_nIndex[m_nSelGroup][m_nSelScan] = m_nIndex[m_nSelGroup][m_nSelScan] + 1;
            }
        }

        //空点加点
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Counted per group and scan and shown on the button for the current slot; no dot
            // limit is checked here, unlike a grid click.
            m_nBlankCount[m_nSelGroup][m_nSelScan]++;
            btnBlank.Text = string.Format("{0}({1})", _resources.GetString("String232"), m_nBlankCount[m_nSelGroup][m_nSelScan]);
            // Blanks use the 65535 coordinates that undo and CalculateDotData recognise, and they
            // take and advance m_nIndex like a placed point.
            DotState tempDotSate = new DotState(m_nSelGroup, m_nSelScan, m_nIndex[m_nSelGroup][m_nSelScan], 65535, 65535);
            m_listDotState[m_nCurDataAddr].Add(tempDotSate);
            m_nIndex[m_nSelGroup][m_nSelScan]++;
        }

        //发送扫描点检查数据
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // A second click while a preview is being sent does nothing.
            if (bwPreview.IsBusy)
            {
                return;
            }
            // The worker is started before the modal progress dialog opens and is handed to it
            // along with three localized strings.
            bwPreview.RunWorkerAsync();
            List<string> listStr = new List<string>();
            listStr.Add(_resources.GetString("String156"));
            listStr.Add(_resources.GetString("String24"));
            listStr.Add(_resources.GetString("String25"));
            FrmWorkProgress frmWorkProgress = new FrmWorkProgress(listStr, bwPreview, true, true);
            frmWorkProgress.ShowDialog();
        }

        //分组重排
        private void btnGroupIndex_Click(object sender, EventArgs e)
        {
            // The dialog gets the group count; its m_listNewGroup maps each old group index to a
            // new 1-based group.
            FrmGroupIndex frmGroupIndex = new FrmGroupIndex(m_cScanAdvancedData.m_nDataGroup);

            if(frmGroupIndex.ShowDialog() == DialogResult.OK)
            {
                int nRowCount = 0;
                int nColumnCount = 0;
                nRowCount = m_cScanAdvancedData.m_nLoadY;
                nColumnCount = m_cScanAdvancedData.m_nLoadX;
                // Every cell is emptied first, since each label holds a group number that is about
                // to change.
                for (int i = 0; i < nRowCount; i++)
                {
                    for(int j = 0; j < nColumnCount; j++)
                    {
                        dataGridView1[j, i].Value = null;
                    }
                }
                // Each group's points, counts and IC number move to the group's new number, as
                // sending takes the group from the list's slot, and every point is redrawn.
                // m_listNewGroup holds 1-based group numbers.
                int nScanCount = m_cScanAdvancedData.m_nScanNumMultiplier + 1;
                List<DotState>[] listDotState = new List<DotState>[m_listDotState.Length];
                int[][] nIndex = new int[m_nIndex.Length][];
                int[][] nBlankCount = new int[m_nBlankCount.Length][];
                int[] nICNumPerGroup = new int[m_nICNumPerGroup.Length];
                for (int nGroup = 0; nGroup < m_nIndex.Length; nGroup++)
                {
                    // For example, m_listNewGroup of 2,1 swaps two groups: group 0's counters and
                    // slots move to group 1's places and the other way round.
                    int nNewGroup = frmGroupIndex.m_listNewGroup[nGroup] - 1;
                    nIndex[nNewGroup] = m_nIndex[nGroup];
                    nBlankCount[nNewGroup] = m_nBlankCount[nGroup];
                    nICNumPerGroup[nNewGroup] = m_nICNumPerGroup[nGroup];
                    for (int nScan = 0; nScan < nScanCount; nScan++)
                    {
                        listDotState[nNewGroup * nScanCount + nScan] = m_listDotState[nGroup * nScanCount + nScan];
                    }
                }
                m_listDotState = listDotState;
                m_nIndex = nIndex;
                m_nBlankCount = nBlankCount;
                m_nICNumPerGroup = nICNumPerGroup;
                for (int nAddr = 0; nAddr < m_listDotState.Length; nAddr++)
                {
                    for (int i = 0; i < m_listDotState[nAddr].Count; i++)
                    {
                        // Each dot's own group field is rewritten too, so undo and redrawing use
                        // the new number; scan and dot numbers are kept.
                        int nTempIndex = m_listDotState[nAddr][i].m_nGroupIndex;
                        m_listDotState[nAddr][i].m_nGroupIndex = frmGroupIndex.m_listNewGroup[nTempIndex] - 1;
                        // A blank has no cell to show.
                        if (m_listDotState[nAddr][i].m_ptLocation.X == 65535)
                        {
                            continue;
                        }
                        // Labels are rebuilt in the new slot order, so a cell shared by several
                        // groups may list them in a different order than before.
                        if(dataGridView1[m_listDotState[nAddr][i].m_ptLocation.X, m_listDotState[nAddr][i].m_ptLocation.Y].Value == null)
                        {
                            dataGridView1[m_listDotState[nAddr][i].m_ptLocation.X, m_listDotState[nAddr][i].m_ptLocation.Y].Value
                                = string.Format("{0}-{1}-{2}", m_listDotState[nAddr][i].m_nGroupIndex + 1,
                                m_listDotState[nAddr][i].m_nScanIndex + 1, m_listDotState[nAddr][i].m_nDotIndex);
                        }
                        else
                        {
                            if (dataGridView1[m_listDotState[nAddr][i].m_ptLocation.X, m_listDotState[nAddr][i].m_ptLocation.Y].Value != null)
                            {
                                dataGridView1[m_listDotState[nAddr][i].m_ptLocation.X, m_listDotState[nAddr][i].m_ptLocation.Y].Value +=
                                    "," + string.Format("{0}-{1}-{2}", m_listDotState[nAddr][i].m_nGroupIndex + 1,
                                    m_listDotState[nAddr][i].m_nScanIndex + 1, m_listDotState[nAddr][i].m_nDotIndex);
                            }
                        }
                    }
                }
                // The selected group now holds other points: its blank count and IC number follow.
                cBoxGroupIndex_SelectionChangeCommitted(null, null);
            }
        }
        #endregion

        #region "DataGridView"
        //选中某个Cell之后弹出的处理消息，根据次数发送相应的信息
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            //将初始化扫描点表格完成后再开启下面的事件
            if (!m_bInitEnd)
            {
                return;
            }
            // Mono reports a click twice, first with the old cell unselected (or both selected) and
            // then with the new one alone; only that one is a click.
            if (dataGridView1.SelectedCells.Count != 1)
            {
                return;
            }
            //设置的扫描区域不能超过最大允许的点数阵及IC的芯片数
            if (m_nIndex[m_nSelGroup][m_nSelScan] > (m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY) ||
                m_nIndex[m_nSelGroup][m_nSelScan] > (m_nICNumPerGroup[m_nSelGroup] * m_cScanAdvancedData.m_nChipChannel))
            {
                // Stops once the next dot number passes either limit; with m_nDotX 16 and m_nDotY
                // 8 the first is 128, and 4 ICs of 16 channels give 64, so a slot takes at most 64
                // dots, blanks included.
                return;
            }
            DataGridViewCell cell = dataGridView1.CurrentCell;
            // Whether or not m_bStart is set, the pending timer clear is cancelled and the flag
            // dropped, so only one delayed clear follows the latest click.
            try
            {
                if (m_bStart)
                {
                    return;
                }
            }
            finally
            {
                timer1.Stop();
                m_bStart = false;
            }
            // Records the dot at the current cell, after which the IC count of this group is
            // locked.
            SetSingleAddress();
            numIcNum.Enabled = false;
        }

        //单个选择
        private void SetSingleAddress()
        {
            // Labels read group-scan-dot, all 1-based, so the third dot of group 1 in scan 2 shows
            // 1-2-3; another slot's dot at the same cell is appended after a comma, as in
            // 1-2-3,2-1-1.
            DataGridViewCell cell = dataGridView1.CurrentCell;
            if (cell.Value == null)
            {
                cell.Value = string.Format("{0}-{1}-{2}", m_nSelGroup + 1, m_nSelScan + 1, m_nIndex[m_nSelGroup][m_nSelScan]);
                DotState tempDotState = new DotState(m_nSelGroup, m_nSelScan, m_nIndex[m_nSelGroup][m_nSelScan], cell.ColumnIndex, cell.RowIndex);
                m_listDotState[m_nCurDataAddr].Add(tempDotState);
                m_nIndex[m_nSelGroup][m_nSelScan]++;
                // Starts the delayed clear so the same cell can be clicked again.
                timer1.Start();
                return;
            }
            // A cell showing X gets no dot and no label, and the timer is not started.
            if (cell.Value != null && cell.Value.ToString() != "X")
            {
                cell.Value = cell.Value + "," + string.Format("{0}-{1}-{2}", m_nSelGroup + 1, m_nSelScan + 1, m_nIndex[m_nSelGroup][m_nSelScan]);
                DotState tempDotState = new DotState(m_nSelGroup, m_nSelScan, m_nIndex[m_nSelGroup][m_nSelScan], cell.ColumnIndex, cell.RowIndex);
                m_listDotState[m_nCurDataAddr].Add(tempDotState);
                m_nIndex[m_nSelGroup][m_nSelScan]++;
                timer1.Start();
            }
        }

        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks (index -1) return; no other case does anything here either.
            if(e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
        }
        #endregion

        /// <summary>
        /// Also called with null arguments after a group reorder; loads the chosen group's IC count
        /// and blank count into the controls and recomputes the slot for the kept scan index.
        /// </summary>
        private void cBoxGroupIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_nSelGroup = cBoxGroupIndex.SelectedIndex;
            numIcNum.Value = m_nICNumPerGroup[m_nSelGroup];
            if (m_nBlankCount[m_nSelGroup][m_nSelScan] > 0)
            {
                btnBlank.Text = string.Format("{0}({1})", _resources.GetString("String232"), m_nBlankCount[m_nSelGroup][m_nSelScan]);
            }
            else
            {
                btnBlank.Text = _resources.GetString("String232");
            }
            // The IC count stays editable only while no scan of this group holds a dot.
            numIcNum.Enabled = true;
            for (int i = 0; i < m_nIndex[m_nSelGroup].Length; i++)
            {
                if (m_nIndex[m_nSelGroup][i] > 1)
                {
                    numIcNum.Enabled = false;
                    break;
                }
            }
            m_nCurDataAddr = m_nSelGroup * (m_cScanAdvancedData.m_nScanNumMultiplier + 1) + m_nSelScan;
        }

        /// <summary>
        /// Only the blank count and the slot change; the IC count belongs to the whole group, so
        /// numIcNum is left as it is.
        /// </summary>
        private void cboxScanIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_nSelScan = cboxScanIndex.SelectedIndex;
            if (m_nBlankCount[m_nSelGroup][m_nSelScan] > 0)
            {
                btnBlank.Text = string.Format("{0}({1})", _resources.GetString("String232"), m_nBlankCount[m_nSelGroup][m_nSelScan]);
            }
            else
            {
                btnBlank.Text = _resources.GetString("String232");
            }
            m_nCurDataAddr = m_nSelGroup * (m_cScanAdvancedData.m_nScanNumMultiplier + 1) + m_nSelScan;
        }
        #endregion
        #region "数据处理"
        //计算扫描点数据
        public int[] CalculateDotData()
        {
            // Returns null when anything throws, for instance an index past m_TotalDot; the
            // message only goes to the console.
            try
            {
                int nScanCount = m_cScanAdvancedData.m_nScanNumMultiplier + 1;
                //记录每个分组每个扫描的点阵
                List<Point>[] listPoint = new List<Point>[m_cScanAdvancedData.m_nDataGroup * nScanCount];
                for (int i = 0; i < m_cScanAdvancedData.m_nDataGroup * nScanCount; i++)
                {
                    listPoint[i] = new List<Point>();
                }

                // Padding comes before the placed dots: with m_nICNum 4, a group set to 3 ICs and
                // 16 channels, every scan of that group starts with 16 blank entries, so its first
                // placed dot lands in position 16.
                for (int i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
                {
                    int nPadCount = (m_cScanAdvancedData.m_nICNum - m_nICNumPerGroup[i]) * m_cScanAdvancedData.m_nChipChannel;
                    for (int j = 0; j < nScanCount; j++)
                    {
                        for (int k = 0; k < nPadCount; k++)
                        {
                            listPoint[i * nScanCount + j].Add(new Point(0xffff, 0xffff));
                        }
                    }
                }
                // m_listDotState and listPoint use the same slot numbering, and blank dots keep
                // their 65535 coordinates.
                for (int i = 0; i < m_listDotState.Length; i++)
                {
                    for (int j = 0; j < m_listDotState[i].Count; j++)
                    {
                        listPoint[i].Add(new Point(m_listDotState[i][j].m_ptLocation.X, m_listDotState[i][j].m_ptLocation.Y));
                    }
                }
                //计算每个点在扫描点阵里面的位置
                int[] nDotArr = new int[m_cScanAdvancedData.m_TotalDot];

                //拼接点阵要计算多了空点阵后总计一次显示的点阵数
                int nTotalDotX = m_cScanAdvancedData.m_nDotX + m_cScanAdvancedData.m_nEmptyDotX;
                // Groups interleave dot by dot, and each scan pass takes a block of m_nDataGroup *
                // nTotalDotX * m_nDotY entries; entries no dot reaches stay 0.
                for (int i = 0; i < nScanCount; i++)
                {
                    for (int j = 0; j < m_cScanAdvancedData.m_nDataGroup; j++)
                    {
                        int nTemp = j * nScanCount + i;
                        for (int k = 0; k < listPoint[nTemp].Count; k++)
                        {
                            // With 2 groups, dot k 3 of group j 1 in scan 0 lands at 3 * 2 + 1 =
                            // 7; in scan 1 the size of one block is added.
                            int nDotArrIndex = k * m_cScanAdvancedData.m_nDataGroup + j;
                            nDotArrIndex += i * m_cScanAdvancedData.m_nDataGroup * nTotalDotX * m_cScanAdvancedData.m_nDotY;
                            int nDispValue = 0;
                            if(listPoint[nTemp][k].X  == 0xffff || listPoint[nTemp][k].Y == 0xffff)
                            {
                                // Blanks, whether placed or padding, are sent as 0xffff, the same
                                // marker the grid code uses.
                                nDispValue = 0xffff;
                            }
                            else
                            {
                                // A cell's value is its row-major number, so row 2, column 5 with
                                // m_nLoadX 10 gives 25.
                                nDispValue = listPoint[nTemp][k].Y * m_cScanAdvancedData.m_nLoadX + listPoint[nTemp][k].X;
                            }
                            nDotArr[nDotArrIndex] = nDispValue;
                        }
                    }
                }
                return nDotArr;
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
        #endregion
        
        //后台发送扫描点
        private void bwPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; a null result from CalculateDotData ends with Result
            // false and nothing is sent.
            int[] nDotArr = CalculateDotData();
            if (nDotArr == null)
            {
                e.Result = false;
                return;
            }
            byte[] nSendArr = new byte[nDotArr.Length * 2];
            for (int i = 0; i < nDotArr.Length; i++)
            {
                // Only the first two bytes of each int are kept, the low 16 bits on a
                // little-endian machine, so each cell number and the 0xffff marker take two bytes.
                byte[] nTemp = BitConverter.GetBytes(nDotArr[i]);
                nSendArr[i * 2] = nTemp[0];
                nSendArr[i * 2 + 1] = nTemp[1];
            }
            CMethodMicroAdvanced microAdvanced = new CMethodMicroAdvanced();
            // A new helper is created for each send, and its return value becomes the worker's
            // result.
            e.Result = microAdvanced.SendDebugPriraVia(m_cScanAdvancedData, nSendArr);
        }

        #region 组件设计器生成的代码

        private IContainer components = null;
        private Button btnReset;
        private Button btnBack;
        private DataGridView dataGridView1;
        private BackgroundWorker bwUpdateGrid;
        /// <summary>
        /// Ticks every 500 ms while running, but timer1_Tick stops it at the first tick.
        /// </summary>
        private Timer timer1;
        private ComboBox cBoxGroupIndex;
        private Label label2;
        private NumericUpDown numIcNum;
        private Label label3;
        private ComboBox cboxScanIndex;
        private Label label4;
        private Button btnBlank;
        private Button btnPreview;
        private Button btnGroupIndex;
        private BackgroundWorker bwPreview;
        private Button btnCopy;

        /// <summary>
        /// timer1 is the only part created with components, so it is disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid is read-only and changed only from code, with single-cell selection; numIcNum
        /// starts at 1 with a minimum of 1; both workers and the timer are wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucAptitudeScanSpecial));
            this.btnReset = new Button();
            this.btnBack = new Button();
            this.dataGridView1 = new DataGridView();
            this.bwUpdateGrid = new BackgroundWorker();
            this.timer1 = new Timer(this.components);
            this.cBoxGroupIndex = new ComboBox();
            this.label2 = new Label();
            this.numIcNum = new NumericUpDown();
            this.label3 = new Label();
            this.cboxScanIndex = new ComboBox();
            this.label4 = new Label();
            this.btnBlank = new Button();
            this.btnPreview = new Button();
            this.btnGroupIndex = new Button();
            this.bwPreview = new BackgroundWorker();
            this.btnCopy = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.numIcNum)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = SystemColors.ControlText;
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = SystemColors.ControlText;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // bwUpdateGrid
            // 
            this.bwUpdateGrid.DoWork += new DoWorkEventHandler(this.bwUpdateGrid_DoWork);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // cBoxGroupIndex
            // 
            this.cBoxGroupIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxGroupIndex.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxGroupIndex, "cBoxGroupIndex");
            this.cBoxGroupIndex.Name = "cBoxGroupIndex";
            this.cBoxGroupIndex.SelectionChangeCommitted += new EventHandler(this.cBoxGroupIndex_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // numIcNum
            // 
            resources.ApplyResources(this.numIcNum, "numIcNum");
            this.numIcNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numIcNum.Name = "numIcNum";
            this.numIcNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // cboxScanIndex
            // 
            this.cboxScanIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxScanIndex.FormattingEnabled = true;
            resources.ApplyResources(this.cboxScanIndex, "cboxScanIndex");
            this.cboxScanIndex.Name = "cboxScanIndex";
            this.cboxScanIndex.SelectionChangeCommitted += new EventHandler(this.cboxScanIndex_SelectionChangeCommitted);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // btnBlank
            // 
            resources.ApplyResources(this.btnBlank, "btnBlank");
            this.btnBlank.ForeColor = SystemColors.ControlText;
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.UseVisualStyleBackColor = true;
            this.btnBlank.Click += new EventHandler(this.btnBlank_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.ForeColor = SystemColors.ControlText;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnGroupIndex
            // 
            resources.ApplyResources(this.btnGroupIndex, "btnGroupIndex");
            this.btnGroupIndex.ForeColor = SystemColors.ControlText;
            this.btnGroupIndex.Name = "btnGroupIndex";
            this.btnGroupIndex.UseVisualStyleBackColor = true;
            this.btnGroupIndex.Click += new EventHandler(this.btnGroupIndex_Click);
            // 
            // bwPreview
            // 
            this.bwPreview.DoWork += new DoWorkEventHandler(this.bwPreview_DoWork);
            // 
            // btnCopy
            // 
            this.btnCopy.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            // 
            // ucAptitudeScanSpecial
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnGroupIndex);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBlank);
            this.Controls.Add(this.cboxScanIndex);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numIcNum);
            this.Controls.Add(this.cBoxGroupIndex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dataGridView1);
            this.Name = "ucAptitudeScanSpecial";
            this.Load += new EventHandler(this.ucAptitudeScanSpecial_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.numIcNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
