/*
 * Numbers the units of one window by clicking their cells in a grid of Num_X columns by Num_Y
 * rows. The window's existing view, connect, distributor and port arrays are loaded into four
 * parallel lists and drawn. Each click on an empty cell first pushes the three counters, then
 * appends one entry built from them. Undo drops the last entry only if it was added in this dialog
 * and restores the counters. OK writes the lists back as new arrays, and the caller reads the
 * counters to carry the numbering on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;

namespace BelreDor
{
    /// <summary>
    /// 扩详窗口：把一个窗口的单元格放大成表格，按点击顺序给未连接的单元编连接序号，并依次分配
    /// 分配器序号/端口（满 CConstant.m_nDisMaxPort 个端口换下一个分配器），同窗口内手动连线。
    /// 确定后写回窗口参数，m_nDisIndexOrder / m_nDisPortOrder / m_nConnectOrder 为续编的位置。
    /// </summary>
    public class FrmExspandWin : FrmDialog
    {
        private CWIN_Parameter m_param;
        private DataGridView dgvUnit;
        /// <summary>
        /// Parallel lists: entry i of all four describes one unit, namely its cell (column, row),
        /// connect order, distributor index and distributor port.
        /// </summary>
        private List<Point> m_listView = new List<Point>();
        private List<int> m_listPhy = new List<int>();
        private List<int> m_listDisIndex = new List<int>();
        private List<int> m_listDisPort = new List<int>();
        /// <summary>
        /// Count of units present on entry; Undo never goes below it.
        /// </summary>
        private int m_nOldCount;
        /// <summary>
        /// Counters before each cell numbered here, so Undo can step back.
        /// </summary>
        private Stack<int[]> m_stackOrder = new Stack<int[]>();

        public int m_nDisIndexOrder { get; set; }
        public int m_nDisPortOrder { get; set; }
        public int m_nConnectOrder { get; set; }

        public FrmExspandWin(Form parent, CWIN_Parameter param, int nDisIndexOrder, int nDisPortOrder, int nConnectOrder)
        {
            m_param = param;
            m_nDisIndexOrder = nDisIndexOrder;
            m_nDisPortOrder = nDisPortOrder;
            m_nConnectOrder = nConnectOrder;
            // A window with no ViewAddress starts empty. Otherwise the other three arrays are
            // copied along with it, and ShowCell indexes all four lists at the same position.
            if (param.ViewAddress != null)
            {
                m_listView.AddRange(param.ViewAddress);
                m_listPhy.AddRange(param.PhyAddress);
                m_listDisIndex.AddRange(param.m_DisIndex);
                m_listDisPort.AddRange(param.m_nDisPort);
            }
            m_nOldCount = m_listView.Count;
            this.Text = Application.ProductName;
            this.IsResize = true;
            // Width is 60 per column plus 60, kept within 280..1000, and height is capped at 700.
            // For example, 4 x 3 units give 300 x 240.
            this.ClientSize = new Size(Math.Max(Math.Min(60 * param.Num_X + 60, 1000), 280), Math.Min(50 * param.Num_Y + 90, 700));
            dgvUnit = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false, MultiSelect = false, ForeColor = Color.Black };
            for (int i = 0; i < param.Num_X; i++)
            {
                dgvUnit.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = (i + 1).ToString(), Width = 60, SortMode = DataGridViewColumnSortMode.NotSortable });
            }
            for (int j = 0; j < param.Num_Y; j++)
            {
                dgvUnit.Rows.Add();
                dgvUnit.Rows[j].Height = 46;
                dgvUnit.Rows[j].HeaderCell.Value = (j + 1).ToString();
            }
            dgvUnit.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvUnit.CellClick += dgvUnit_CellClick;
            Panel plBottom = new Panel() { Dock = DockStyle.Bottom, Height = 45 };
            Button btnUndo = new Button() { Text = "撤销", Location = new Point(10, 8), Size = new Size(80, 28), ForeColor = SystemColors.ControlText };
            Button btnOK = new Button() { Text = "确定", Location = new Point(100, 8), Size = new Size(80, 28), ForeColor = SystemColors.ControlText };
            Button btnCancel = new Button() { Text = "取消", Location = new Point(190, 8), Size = new Size(80, 28), ForeColor = SystemColors.ControlText, DialogResult = DialogResult.Cancel };
            btnUndo.Click += btnUndo_Click;
            btnOK.Click += btnOK_Click;
            plBottom.Controls.AddRange(new Control[] { btnUndo, btnOK, btnCancel });
            this.Controls.Add(dgvUnit);
            this.Controls.Add(plBottom);
            this.CancelButton = btnCancel;
            for (int i = 0; i < m_listView.Count; i++)
            {
                ShowCell(i);
            }
        }

        /// <summary>
        /// Connect order 0, distributor 1 and port 2 are displayed as 1 above 2-3.
        /// </summary>
        private void ShowCell(int i)
        {
            // Numbers are stored 0-based and shown 1-based: connect order, then distributor-port.
            dgvUnit[m_listView[i].X, m_listView[i].Y].Value = (m_listPhy[i] + 1) + "\n" + (m_listDisIndex[i] + 1) + "-" + (m_listDisPort[i] + 1);
        }

        private void dgvUnit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Point p = new Point(e.ColumnIndex, e.RowIndex);
            // Header clicks report -1, and a cell that is already numbered is ignored, so each
            // cell holds at most one unit.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || m_listView.Contains(p))
            {
                return;
            }
            // The counters are saved before they change, one entry per unit added here, so the
            // stack always holds as many entries as units added in this dialog.
            m_stackOrder.Push(new int[] { m_nDisIndexOrder, m_nDisPortOrder, m_nConnectOrder });
            // As when numbering in the window itself: the first unit of a main port takes port 0,
            // later units the next port, and a full distributor moves on to the next one.
            if (m_nConnectOrder != 0)
            {
                // Starting from counters 0, 0, 0, the first click gives connect 0 at distributor
                // 0, port 0, and the next gives connect 1 at port 1. Once the port would reach
                // CConstant.m_nDisMaxPort, it wraps to 0 on the next distributor.
                m_nDisPortOrder++;
                if (m_nDisPortOrder >= CConstant.m_nDisMaxPort)
                {
                    m_nDisIndexOrder++;
                    m_nDisPortOrder = 0;
                }
            }
            m_listView.Add(p);
            // The postfix increment gives the unit the current connect order and moves the counter
            // on for the next click.
            m_listPhy.Add(m_nConnectOrder++);
            m_listDisIndex.Add(m_nDisIndexOrder);
            m_listDisPort.Add(m_nDisPortOrder);
            ShowCell(m_listView.Count - 1);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Only units numbered in this dialog can be taken back.
            int n = m_listView.Count - 1;
            if (n < m_nOldCount)
            {
                return;
            }
            // The cell text is cleared so the cell can be clicked and numbered again.
            dgvUnit[m_listView[n].X, m_listView[n].Y].Value = null;
            m_listView.RemoveAt(n);
            m_listPhy.RemoveAt(n);
            m_listDisIndex.RemoveAt(n);
            m_listDisPort.RemoveAt(n);
            // Popping restores the counters as they were before this unit, so the next click
            // reuses its numbers.
            int[] order = m_stackOrder.Pop();
            m_nDisIndexOrder = order[0];
            m_nDisPortOrder = order[1];
            m_nConnectOrder = order[2];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no unit numbered there is nothing to write back (the editor reads the arrays).
            if (m_listView.Count == 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // New arrays replace the window's arrays, and they include the units that were present
            // on entry.
            m_param.ViewAddress = m_listView.ToArray();
            m_param.PhyAddress = m_listPhy.ToArray();
            m_param.m_DisIndex = m_listDisIndex.ToArray();
            m_param.m_nDisPort = m_listDisPort.ToArray();
            this.DialogResult = DialogResult.OK;
        }
    }
}
