/*
 * A user control where the user numbers the cells of a square grid in click order. Each accepted
 * click writes the next index into the current cell, appending it after a comma if the cell
 * already holds one, and stores the cell's column and row in m_listCellGroup before raising
 * m_hDrawGroup. A 500 ms timer then clears the selection so that the same cell can be picked
 * again. Back removes the newest entry and rebuilds that cell's text, while Reset rebuilds the
 * whole grid. RefreshInterface must run before any click, because it creates the list and starts
 * the index at 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using log4net;
using BelreDor.DAL.UI;
using BelreDor.Tools;
namespace BelreDor.Aptitude
{
    /// <summary>
    /// 组选择
    /// </summary>
    public partial class UCAptitudeGroup : UserControl
    {
        /// <summary>
        /// 创建对象，并赋值
        /// </summary>
        /// <param name="data"></param>
        public UCAptitudeGroup(CMicroAdvancedData data)
        {
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
        }

        /// <summary>
        /// Only m_nDataGroup is read from this object; it sets both the grid size and the number of
        /// clicks accepted.
        /// </summary>
        CMicroAdvancedData m_cScanAdvancedData;
        /// <summary>
        /// While false, selection changes are ignored. This covers a grid rebuild, a grid that has
        /// no columns, and the point in Back where the selection is being cleared.
        /// </summary>
        bool m_bInitEnd = false;
        /// <summary>
        /// The index that the next click will write. It is one more than the number of recorded
        /// cells, so 1 means nothing has been recorded yet.
        /// </summary>
        int m_nIndex = 0;
        /// <summary>
        /// 小圆点位置
        /// </summary>
        public List<Point> m_listCellGroup { get; set; }

        private ComponentResourceManager _resources;
        /// <summary>
        /// 画组点事件
        /// </summary>
        public event EventHandler m_hDrawGroup;

        ///<summary>
        ///退回上一步时候触发事件
        ///</summary>
        public event EventHandler m_hBackDrawGroup;

        //重置画点
        public event EventHandler m_hResetDrawGroup;

        /// <summary>
        /// 读取档案页面，并刷新界面信息
        /// </summary>
        private void UCAptitude4_Load(object sender, EventArgs e)
        {
            dataGridView1.ForeColor = Color.Black;
        }

        /// <summary>
        /// 触发事件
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
            // This allows m_nDataGroup clicks in all. With m_nDataGroup 4, indexes 1 to 4 are
            // accepted, and the fifth click arrives with index 5 and is dropped.
            if (m_nIndex > m_cScanAdvancedData.m_nDataGroup)
            {
                return;
            }
            DataGridViewCell cell = dataGridView1.CurrentCell;
            try
            {
                // A change made while the timer's tick holds this flag is not a user click. The
                // finally block still stops any pending timer and clears the flag, even when the
                // method returns here.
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
            // This is raised after SetSingleAddress, so handlers see the new point at the end of
            // m_listCellGroup and m_nIndex already advanced past it.
            m_hDrawGroup(null, null);
        }

        /// <summary>
        /// 初始化组选择
        /// </summary>
        private void InitGroupGrid()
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
            // The grid is square, with m_nDataGroup rows and m_nDataGroup columns, and both
            // headers are numbered from 1.
            int rows = m_cScanAdvancedData.m_nDataGroup;
            int cols = m_cScanAdvancedData.m_nDataGroup;
            //设置列标
            for (int i = 1; i <= cols; i++)
            {
                dataGridColumn = new DataGridViewTextBoxColumn();
                dataGridColumn.HeaderText = i.ToString();
                dataGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridColumn.Width = 35;
                dataGridColumn.MinimumWidth = 35;
                dataGridView1.Columns.Add(dataGridColumn);
            }

            // With zero columns, no rows are added and m_bInitEnd stays false, so every click is
            // ignored.
            if (dataGridView1.ColumnCount <= 0)
            {
                return;
            }
            // This array holds only nulls, so each new cell starts with a null Value, which
            // SetSingleAddress treats as empty.
            string[] strRows = new string[cols];
            //添加行
            for (int i = 0; i <rows; i++)
            {
                dataGridView1.Rows.Add(strRows);
                //行头编号不可更改
                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }
            //设置行选选取模式
            dataGridView1.ClearSelection();
            m_bInitEnd = true;
        }

        /// <summary>
        /// 状态界面刷新
        /// </summary>
        public void RefreshInterface()
        {
            InitGroupGrid();
            m_listCellGroup = new List<Point>();
            m_nIndex = 1;
            m_bStart = false;
            // Handlers are told to clear what they drew. This runs after the list has been
            // replaced with an empty one.
            m_hResetDrawGroup(null, null);
        }

        /// <summary>
        /// 设置控件大小
        /// </summary>
        /// <param name="size"></param>
        public  void SetSize(Size size)
        {
            this.Size = size;
        }


        /// <summary>
        /// Set only for the duration of timer1_Tick's ClearSelection call, so that a selection
        /// change it causes can be told apart from a user click.
        /// </summary>
        private bool m_bStart = false;

        private void SetSingleAddress()
        {
            DataGridViewCell cell = dataGridView1.CurrentCell;          
            if (cell.Value == null)
            {
                // The value is stored as an int on the first visit. A later visit turns it into a
                // string such as "1,3" through the concatenation in the else branch.
                cell.Value = m_nIndex ;
                m_listCellGroup.Add(new Point(cell.ColumnIndex, cell.RowIndex));
                m_nIndex++;
                timer1.Start();
            }
            else
            {
                if (cell.Value != null)
                {
                    cell.Value =cell.Value + "," + m_nIndex;
                    m_listCellGroup.Add(new Point(cell.ColumnIndex, cell.RowIndex));
                    m_nIndex++;
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Fires once, 500 ms after a click is recorded. It deselects the cell, and this is what
        /// lets a click on the same cell fire SelectionChanged again.
        /// </summary>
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

        private void btnReset_Click(object sender, EventArgs e)
        {
            RefreshInterface();
            // RefreshInterface has already raised this event once, so its subscribers receive it a
            // second time here, now with the button as sender.
            m_hResetDrawGroup(sender, e);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_nIndex == 1)
            {
                return;
            }
            m_bInitEnd = false;
            int nX,nY;
            // The last entry is the most recent click, and it is the one undone.
            nX = m_listCellGroup[m_listCellGroup.Count - 1].X;
            nY = m_listCellGroup[m_listCellGroup.Count - 1].Y;
            dataGridView1.ClearSelection();
            m_listCellGroup.RemoveAt(m_listCellGroup.Count - 1);
            m_nIndex--;
            m_bInitEnd = true;
            //清掉XY 的值
            string value = "";
            // The text is rebuilt from the remaining entries. Their list position plus one equals
            // the index each entry was given, because entries are appended in index order. For
            // example, with (2,1), (0,0) and (2,1) at indexes 1 to 3, undoing index 3 leaves cell
            // (2,1) showing "1".
            for (int i = 0; i < m_listCellGroup.Count; i++)
            {
                if (m_listCellGroup[i].X == nX && m_listCellGroup[i].Y == nY)
                {
                    value += (value == "" ? "" : ",") + (i + 1);
                }
            }
            // When no entry is left for the cell, it becomes null again, so the next click on it
            // starts a fresh value.
            dataGridView1[nX, nY].Value = value == "" ? null : value;
            
            m_hBackDrawGroup(sender, e);

        }
        /// <summary>
        /// 验证界面数据是否符合下页
        /// </summary>
        public bool Cannext()
        {
            // A null list means RefreshInterface has never run. Both that case and an empty list
            // block the next step and show the error text.
            if (m_listCellGroup == null || m_listCellGroup.Count == 0)
            {
                MessageBox.Show(_resources.GetString("String210"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

    }
}
