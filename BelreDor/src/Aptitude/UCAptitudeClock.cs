/*
 * Guides the user through picking clock segments, with one grid row per segment (m_nClockExtend +
 * 1). Each click records the next segment in m_listCellClock and raises m_hDrawClock so the helper
 * window can move on. Back removes the last pick and raises m_hBackDrawClock; reset rebuilds the
 * grid, empties the list and raises m_hResetDrawClock. Clicks count only after RefreshInterface
 * has run, and Cannext accepts only once every row has been picked. The three events are raised
 * without a null check, so the owner subscribes to all of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    /// <summary>
    /// 时钟选择：时钟延长开启时，按辅助窗口闪烁的时钟段依次点选表格的行(同组选择的步骤)
    /// </summary>
    public class UCAptitudeClock : UserControl
    {
        /// <summary>
        /// Only m_nClockExtend is read from it, each time the grid is built or a pick is checked.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvancedData;
        private DataGridView dataGridView1 = new DataGridView();
        /// <summary>
        /// False while the grid is rebuilt and until the first RefreshInterface, so clicks in that
        /// time are ignored before m_listCellClock is touched.
        /// </summary>
        private bool m_bInitEnd = false;

        /// <summary>
        /// 点选的时钟段，Y为段号(0起)
        /// </summary>
        public List<Point> m_listCellClock { get; set; }

        public event EventHandler m_hDrawClock;
        public event EventHandler m_hBackDrawClock;
        public event EventHandler m_hResetDrawClock;

        public UCAptitudeClock(CMicroAdvancedData data)
        {
            m_cScanAdvancedData = data;
            Label label1 = new Label { Text = "请按辅助窗口中闪烁的时钟段顺序点选表格", Dock = DockStyle.Top, AutoSize = true };
            Button btnReset = new Button { Text = "重置", AutoSize = true };
            Button btnBack = new Button { Text = "上一点", AutoSize = true };
            btnReset.Click += delegate { RefreshInterface(); };
            btnBack.Click += btnBack_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(btnReset);
            buttons.Controls.Add(btnBack);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.ForeColor = Color.Black;
            dataGridView1.CellClick += dataGridView1_CellClick;
            Controls.Add(dataGridView1);
            Controls.Add(buttons);
            Controls.Add(label1);
        }

        /// <summary>
        /// 每个时钟段一行
        /// </summary>
        private void InitClockGrid()
        {
            m_bInitEnd = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "1", SortMode = DataGridViewColumnSortMode.NotSortable, Width = 35 });
            // Inclusive bound: m_nClockExtend 3 gives rows 1 to 4.
            for (int i = 0; i <= m_cScanAdvancedData.m_nClockExtend; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }
            dataGridView1.ClearSelection();
            m_bInitEnd = true;
        }

        public void RefreshInterface()
        {
            InitClockGrid();
            m_listCellClock = new List<Point>();
            m_hResetDrawClock(null, null);
        }

        public void SetSize(Size size)
        {
            this.Size = size;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // 每个时钟段只能选一次，段数为m_nClockExtend + 1
            if (!m_bInitEnd || e.RowIndex < 0 || e.ColumnIndex < 0 || dataGridView1[e.ColumnIndex, e.RowIndex].Value != null
                || m_listCellClock.Count > m_cScanAdvancedData.m_nClockExtend)
            {
                return;
            }
            // X is the column, always 0 because the grid has one, and Y is the row, the segment
            // index.
            m_listCellClock.Add(new Point(e.ColumnIndex, e.RowIndex));
            // The cell shows the click order, 1 for the first pick. The non-null value also blocks
            // picking that row again.
            dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_listCellClock.Count;
            dataGridView1.ClearSelection();
            m_hDrawClock(null, null);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_listCellClock == null || m_listCellClock.Count == 0)
            {
                return;
            }
            // Only the latest pick can be undone. Clearing its cell makes the row selectable
            // again.
            Point pt = m_listCellClock[m_listCellClock.Count - 1];
            m_listCellClock.RemoveAt(m_listCellClock.Count - 1);
            dataGridView1[pt.X, pt.Y].Value = null;
            m_hBackDrawClock(sender, e);
        }

        /// <summary>
        /// 全部时钟段都已点选才可下一步
        /// </summary>
        public bool Cannext()
        {
            // With m_nClockExtend 3, exactly 4 picks are needed. CellClick never lets the count go
            // past that.
            if (m_listCellClock == null || m_listCellClock.Count != m_cScanAdvancedData.m_nClockExtend + 1)
            {
                MessageBox.Show("请依次点选全部时钟段", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
