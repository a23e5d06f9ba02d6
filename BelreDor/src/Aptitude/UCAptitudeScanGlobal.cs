/*
 * A user control for recording scan points on a grid that is m_nLoadX by m_nLoadY cells, or
 * m_nDotX by m_nDotY when m_nPriraViaType is 1. Each accepted click stores a DotState holding the
 * group chosen in cBoxGroup, a running index and the cell, labels the cell "group-index", and
 * raises DrawPoint. The blank button records an entry with no cell, using the location
 * 65535,65535, and counts it. Back pops the newest entry and Reset starts over. RefreshInterface
 * must run first, because it creates m_listDotState and queues the grid build. GetPriraVia then
 * splits the recorded locations by group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelreDor.DAL.UI;
using BelreDor.Tools;
using BelreDor.UControl;

namespace BelreDor.Aptitude
{
    ///<summary>
    ///Step 1:
    ///       Step  Global:       UCAptitudeScanGlobal
    ///Step 2:
    ///      get dot information    
    ///</summary>
    public partial class UCAptitudeScanGlobal : UserControl
    {
        /// <summary>
        /// The signature used to marshal InitPriraViaGrid from the background worker onto the UI
        /// thread.
        /// </summary>
        public delegate void UpdateGrid();

        CMicroAdvancedData m_cScanAdvancedData = null;
        bool m_bStart = false;
        /// <summary>
        /// The index that the next entry, whether a cell or a blank, receives. It is shared by all
        /// groups, so it keeps counting across group changes.
        /// </summary>
        int m_nIndex = 1;

        //组别选择
        int m_nSelGroup = 0;
        /// <summary>
        /// 保存扫描点数据信息
        /// </summary>
        public List<DotState> m_listDotState { get; set; }
        /// <summary>
        /// Counts only blank entries. It is kept in step with lblBlankCount by the blank and Back
        /// handlers.
        /// </summary>
        int m_nBlankCount = 0;
        bool m_bInitEnd = false;
        private ComponentResourceManager _resources;

        ///<summary>
        /// 画点事件
        ///</summary>
        public event EventHandler DrawPoint;

        ///<summary>
        /// 重置时触发的画面更新事件
        ///</summary>
        public event EventHandler ResetDraw;

        ///<summary>
        ///退回上一步时触发事件
        ///</summary>
        public event EventHandler RollbackPoint;

        /// <summary>
        /// 创建对象，并赋值
        /// </summary>
        /// <param name="data"></param>
        public UCAptitudeScanGlobal(CMicroAdvancedData data)
        {
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            m_nSelGroup = 0;
        }

        /// <summary>
        /// 读取档案页面，并刷新界面信息
        /// </summary>
        private void UCAptitude3_1_Load(object sender, EventArgs e)
        {
            dataGridView1.ForeColor = Color.Black;
            // This property is static, so it turns off cross-thread checks for every control in
            // the process, not only this one.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 回退功能
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_nIndex == 1)
            {
                return;
            }
            m_bInitEnd = false;
            int len = m_listDotState.Count;

            //清掉x，y 的值
            int X, Y;
            X = m_listDotState[len-1].m_ptLocation.X;
            Y = m_listDotState[len-1].m_ptLocation.Y;
            m_listDotState.RemoveAt(len - 1);
            
            m_nIndex--;

            // The 65535 location marks an entry made by the blank button. Such an entry has no
            // grid cell, so only the blank counter is undone.
            if (X != 65535 && Y != 65535)
            {
                dataGridView1.ClearSelection();
                m_bInitEnd = true;
                // The cell is cleared and then relabelled from the remaining entries at the same
                // location, in list order. For example, entries 1-2 and 2-5 at one cell leave
                // "1-2" after 2-5 is undone.
                dataGridView1[X, Y].Value = null;
                string value = "";
                int loop = 0;
                for (int i = 0; i < m_listDotState.Count; i++)
                {
                    if (X == m_listDotState[i].m_ptLocation.X )
                    {
                        if (Y == m_listDotState[i].m_ptLocation.Y)
                        {
                            if (loop == 0)
                            {
                                value += string.Format("{0}-{1}", m_listDotState[i].m_nGroupIndex + 1, m_listDotState[i].m_nDotIndex);
                                loop++;
                            }
                            else
                            {
                                value += string.Format(",{0}-{1}", m_listDotState[i].m_nGroupIndex + 1, m_listDotState[i].m_nDotIndex);
                                loop++;
                            }
                        }
                    }
                }
                if (value != "")
                {
                    dataGridView1[X, Y].Value = value;
                }                
            }
            else
            {
                m_bInitEnd = true;
                m_nBlankCount--;
                lblBlankCount.Text = m_nBlankCount.ToString();
            }
            
            RollbackPoint(null, null);
            // The timer clears the selection after 500 ms, so that the cell just cleared can be
            // clicked again.
            timer1.Start();
        }

        /// <summary>
        /// 重置按钮
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            RefreshInterface();
        }

        private void bwUpdateGrid_DoWork(object sender, DoWorkEventArgs e)
        {
            // The grid is rebuilt on the UI thread at some later point, so it finishes after
            // RefreshInterface returns. Until then, m_bInitEnd stays as it was.
            this.BeginInvoke(new UpdateGrid(InitPriraViaGrid));
        }

        /// <summary>
        /// 重置扫描点信息并刷新界面
        /// </summary>
        public void RefreshInterface()
        {
            ResetDraw(null, null);//清掉地图上的画点
            if (!bwUpdateGrid.IsBusy)
            {
                bwUpdateGrid.RunWorkerAsync();
            }
            // The buffer is reallocated at two bytes per dot and zero-filled, which drops any
            // earlier scan point data.
            m_cScanAdvancedData.m_byPriraViaData = new byte[m_cScanAdvancedData.m_TotalDot * 2];//扫描点初始化
            if (!bwSend.IsBusy)
            {
                bwSend.RunWorkerAsync();
            }
            
            m_nIndex = 1;
            m_nSelGroup = 0;
            m_nBlankCount = 0;
            lblBlankCount.Text = "0";
            m_bStart = false;
            m_listDotState = new List<DotState>();

            cBoxGroup.Items.Clear();
            for (int i = 0; i < m_cScanAdvancedData.m_nDataGroup; i++)
            {
                cBoxGroup.Items.Add(i + 1);
            }
            // This requires m_nDataGroup to be at least 1, because ComboBox rejects index 0 on an
            // empty list. Setting the index in code does not raise SelectionChangeCommitted, which
            // is why m_nSelGroup is reset directly above.
            cBoxGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// 白点红点下标发送
        /// </summary>
        private void bwSend_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// 白点数量为0的整数次幂时，写入后就变为2的整数次幂减去5.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private int Mode2Byte(int data, bool result)
        {
            int value = 0;
            if (result)
            {
                // The base-2 log is truncated before 5 is subtracted. For example, 64 gives 6 - 5
                // = 1, and 100 gives (int)6.64 - 5 = 1.
                value = (int)Math.Log(data, 2) - 5;
            }
            else
            {
                // The inverse direction: 1 gives 2^(1+5) = 64.
                value = (int)Math.Pow(2, data + 5);
            }
            
            return value;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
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
        /// 初始化扫描点矩阵表格
        /// </summary>
        private void InitPriraViaGrid()
        {
            m_bInitEnd = false;
            //清空列和行
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            //设置默认格式，这里为居中
            // Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
            DataGridViewCellStyle dataGridCellStyle = new DataGridViewCellStyle(dataGridView1.DefaultCellStyle);
            dataGridCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.DefaultCellStyle = dataGridCellStyle;
            DataGridViewTextBoxColumn dataGridColumn = null;
            int row = m_cScanAdvancedData.m_nLoadY;
            int cols = m_cScanAdvancedData.m_nLoadX;
            // When m_nPriraViaType is 1, the grid is sized by m_nDotX and m_nDotY instead of
            // m_nLoadX and m_nLoadY.
            if (m_cScanAdvancedData.m_nPriraViaType == 1) //手动输入
            {
                row = m_cScanAdvancedData.m_nDotY;
                cols = m_cScanAdvancedData.m_nDotX;
            }
            //设置列标，并添加列
            for (int i = 1; i <= cols; i++)
            {
                dataGridColumn = new DataGridViewTextBoxColumn();
                dataGridColumn.HeaderText = i.ToString();
                dataGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridColumn.Width = 50;
                dataGridColumn.MinimumWidth = 50;
                dataGridView1.Columns.Add(dataGridColumn);
            }

            if (dataGridView1.ColumnCount <= 0)
            {

                return;
            }
            //添加行
            string[] strRows = new string[cols];
            for (int i = 0; i < row; i++)
            {
                dataGridView1.Rows.Add(strRows);
                //行头编号不可更改
                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }
            //行选不可以被选择
            dataGridView1.ClearSelection();
            m_bInitEnd = true;
        }

        /// <summary>
        /// 梯形选取触发
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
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

            // Type 0 caps entries at m_TotalDot, and any other type caps them at the number of
            // grid cells. Blank entries also use up indexes, so with m_TotalDot 8, three blanks
            // leave room for five cells.
            if (m_cScanAdvancedData.m_nPriraViaType == 0) //M类型
            {
                if (m_nIndex > m_cScanAdvancedData.m_TotalDot)
                {
                    return;
                }
            }
            else if (m_nIndex > m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY) //A510类型全部格子
            {
                return;
            }
      
            DataGridViewCell cell = dataGridView1.CurrentCell;
            try
            {
                // A change made while the timer's tick holds this flag is not a user click. The
                // finally block stops any pending timer and resets the flag on every path.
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
            SetSingleAddress();
        }

        private void SetSingleAddress()
        {
            DataGridViewCell cell = dataGridView1.CurrentCell;
            if (cell.Value == null)
            {
                cell.Value = string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                DotState ds = new DotState(m_nSelGroup,m_nIndex, cell.ColumnIndex,cell.RowIndex);
                m_listDotState.Add(ds);
           
                // Raised after the entry is added but before the index advances, so handlers see
                // the new DotState last in the list and m_nIndex still equal to its dot index.
                DrawPoint(null, null);
                m_nIndex++;
                timer1.Start();
            }
            else
            {
                if (cell.Value != null)
                {
                    cell.Value = cell.Value + "," + string.Format("{0}-{1}", m_nSelGroup + 1, m_nIndex);
                    DotState ds = new DotState(m_nSelGroup,m_nIndex, cell.ColumnIndex, cell.RowIndex);
                    m_listDotState.Add(ds);
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
            }
        }
        /// <summary>
        /// 消红点触发事件
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            m_nBlankCount++;
            lblBlankCount.Text = m_nBlankCount.ToString();
            // Unlike a cell click, this is raised before the blank entry is added, and it does not
            // check the index limit used for cell clicks.
            DrawPoint(null, null);
            DotState ds = new DotState(m_nSelGroup, m_nIndex, 65535, 65535);
            m_listDotState.Add(ds);
            m_nIndex++;

          
        }
        /// <summary>
        /// 设置控件大小
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(Size size)
        {
            this.Size = size;
        }

        /// <summary>
        /// 控件切换
        /// </summary>
        private void cBoxGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only a user's choice updates the group. Entries already recorded keep the group they
            // were made with.
            m_nSelGroup = cBoxGroup.SelectedIndex;        
        }
        /// <summary>
        /// 获取扫描点信息
        /// </summary>
        /// <returns></returns>
        public List<Point> [] GetPriraVia()
        {
           int group = m_cScanAdvancedData.m_nDataGroup;
                // The list is indexed by m_nGroupIndex, which must be below m_nDataGroup. Each
                // group keeps its points in recording order, and blank entries appear as
                // (65535,65535).
                List<Point>[] listPoint = new List<Point>[group];
                for(int i= 0;i<group;i++)
                {
                    listPoint[i] = new List<Point>();
                }              
                for(int i=0; i<m_listDotState.Count;i++)
                {                  
                    listPoint[m_listDotState[i].m_nGroupIndex].Add(m_listDotState[i].m_ptLocation);
                }          
                return listPoint;

        }
        /// <summary>
        /// 界面数据验证
        /// </summary>
        /// <returns></returns>
        public bool Cannext()
        {
            // A null list means RefreshInterface has never run. Both that case and an empty list
            // block the next step with an error box.
            if (m_listDotState == null || m_listDotState.Count == 0)
            {
                MessageBox.Show(_resources.GetString("String212"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
