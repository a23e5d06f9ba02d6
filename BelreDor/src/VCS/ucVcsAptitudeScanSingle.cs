/*
 * Step control where the user numbers grid cells in the order points light up. RefreshInterface
 * builds an m_nDotX by m_nDotY grid and clears the list. Each cell click or 空点 press appends one
 * entry to m_listCellPoint and raises an event for the host to draw, and 上一点 removes the last
 * entry. RefreshInterface must run before use, since the list is null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.VCS
{
    /// <summary>
    /// 单元走线：按辅助窗口依次点亮的点，在m_nDotX×m_nDotY表格中点选其位置；空点用按钮跳过
    /// </summary>
    public class ucVcsAptitudeScanSingle : UserControl
    {
        private CVcsAdvancedData m_cScanAdvancedData;
        private ComponentResourceManager _resources;
        private DataGridView dataGridView1 = new DataGridView();
        private Button btnEmptryDot = new Button { Text = "空点", AutoSize = true };
        /// <summary>
        /// False while the grid is being rebuilt, so cell clicks during that time are ignored.
        /// </summary>
        private bool m_bInitEnd = false;
        /// <summary>
        /// The number the next clicked cell shows; empty points do not advance it.
        /// </summary>
        private int m_nIndex = 1;
        private int m_nCurEmpty = 0;

        /// <summary>
        /// 点选顺序的表格位置(列,行)，空点为(65535,65535)
        /// </summary>
        public List<Point> m_listCellPoint { get; set; }

        /// <summary>
        /// The events are raised directly, so the host has to subscribe to all four before the
        /// buttons or grid are used.
        /// </summary>
        public event EventHandler DrawPoint;
        public event EventHandler ResetDraw;
        public event EventHandler RollbackPoint;
        public event EventHandler DrawEmptryPoint;

        public ucVcsAptitudeScanSingle(CVcsAdvancedData data)
        {
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            Button btnReset = new Button { Text = "重置", AutoSize = true };
            Button btnBack = new Button { Text = "上一点", AutoSize = true };
            // The grid and list are rebuilt first, then the host is told to clear its drawing.
            btnReset.Click += delegate { RefreshInterface(); ResetDraw(null, null); };
            btnBack.Click += btnBack_Click;
            btnEmptryDot.Click += btnEmptryDot_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(btnReset);
            buttons.Controls.Add(btnBack);
            buttons.Controls.Add(btnEmptryDot);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ReadOnly = true;
            dataGridView1.ForeColor = Color.Black;
            dataGridView1.CellClick += dataGridView1_CellClick;
            Controls.Add(dataGridView1);
            Controls.Add(buttons);
            Controls.Add(new Label { Text = "请按辅助窗口中闪烁的点的位置依次点选表格", Dock = DockStyle.Top, AutoSize = true });
        }

        public void SetSize(Size size)
        {
            this.Size = size;
        }

        public void RefreshInterface()
        {
            m_bInitEnd = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            for (int i = 1; i <= m_cScanAdvancedData.m_nDotX; i++)
            {
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = i.ToString(), SortMode = DataGridViewColumnSortMode.NotSortable, Width = 35 });
            }
            // Rows are added only when there are columns, because a DataGridView without columns
            // cannot take rows.
            for (int i = 0; i < m_cScanAdvancedData.m_nDotY && dataGridView1.ColumnCount > 0; i++)
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }
            dataGridView1.ClearSelection();
            m_listCellPoint = new List<Point>();
            m_nIndex = 1;
            m_nCurEmpty = 0;
            btnEmptryDot.Text = "空点";
            // 空点只在有空列时可用，最多m_nEmptyDotX * m_nDotY个
            btnEmptryDot.Enabled = m_cScanAdvancedData.m_nEmptyDotX > 0;
            m_bInitEnd = true;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1, and numbered cells already hold a value, so each cell
            // is taken once.
            if (!m_bInitEnd || e.RowIndex < 0 || e.ColumnIndex < 0 || dataGridView1[e.ColumnIndex, e.RowIndex].Value != null)
            {
                return;
            }
            dataGridView1[e.ColumnIndex, e.RowIndex].Value = m_nIndex;
            // Positions are zero-based column and row: after two numbered cells, clicking the cell
            // under headers 4 and 2 shows 3 and stores (3,1).
            m_listCellPoint.Add(new Point(e.ColumnIndex, e.RowIndex));
            m_nIndex++;
            dataGridView1.ClearSelection();
            DrawPoint(null, null);
        }

        private void btnEmptryDot_Click(object sender, EventArgs e)
        {
            m_listCellPoint.Add(new Point(ushort.MaxValue, ushort.MaxValue));
            m_nCurEmpty++;
            // The limit is one empty point per empty column per row: m_nEmptyDotX 2 and m_nDotY 8
            // allow 16.
            if (m_nCurEmpty >= m_cScanAdvancedData.m_nEmptyDotX * m_cScanAdvancedData.m_nDotY)
            {
                btnEmptryDot.Enabled = false;
            }
            btnEmptryDot.Text = "空点(" + m_nCurEmpty + ")";
            DrawEmptryPoint(null, null);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_listCellPoint == null || m_listCellPoint.Count == 0)
            {
                return;
            }
            Point pt = m_listCellPoint[m_listCellPoint.Count - 1];
            m_listCellPoint.RemoveAt(m_listCellPoint.Count - 1);
            // An empty entry only restores the counter and re-enables the button; a cell entry
            // clears its number and steps m_nIndex back.
            if (pt.X == ushort.MaxValue)
            {
                m_nCurEmpty--;
                btnEmptryDot.Enabled = true;
                btnEmptryDot.Text = m_nCurEmpty > 0 ? "空点(" + m_nCurEmpty + ")" : "空点";
            }
            else
            {
                dataGridView1[pt.X, pt.Y].Value = null;
                m_nIndex--;
            }
            RollbackPoint(sender, e);
        }

        /// <summary>
        /// Passes once at least one entry exists; the grid need not be full.
        /// </summary>
        public bool Cannext()
        {
            if (m_listCellPoint == null || m_listCellPoint.Count == 0)
            {
                MessageBox.Show(_resources.GetString("String212"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
    }
}
