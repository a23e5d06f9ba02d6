/*
 * Lets the user number the cells of a grid one click at a time, raising events so a host can draw
 * each step, and sends the NC pin table through CMethodMicroAdvanced. RefreshInterface resets the
 * counters and queues InitPriraViaGrid through bwUpdateGrid to rebuild the grid on the UI thread.
 * Each single-cell selection goes to one SetSingleAddress method, which writes the next number or
 * letter into the cell, records its position in m_listCellPoint or m_listVertcalAddr and starts
 * timer1 to clear the selection. btnBack_Click pops those lists in reverse order, and the context
 * menus either fill a whole ordering at once or set NC values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    public partial class UCAptitudeScanSingle : UserControl
    {
        /// <summary>
        /// Set only while timer1_Tick runs ClearSelection; a SelectionChanged that finds it true
        /// returns without placing a dot.
        /// </summary>
        private bool m_bStart { get; set; }

        /// <summary>
        /// Settings object given to the constructor; it supplies the grid size, dot counts, scan
        /// mode and the pin NC array that this control edits and sends.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvancedData;

        /// <summary>
        /// Number the next placed dot will get, starting at 1. Once it passes m_nDotX * m_nDotY,
        /// every dot is placed and the SetSingleAddress_HH/_HL methods switch to letter marks.
        /// Empty dots never advance it.
        /// </summary>
        private int m_nIndex { get; set; }
        /// <summary>
        /// Index into m_strLineArray of the next letter mark; it starts at 1 because the first dot
        /// already takes 'A' at index 0.
        /// </summary>
        private int m_nVerticalIndex { get; set; }

        /// <summary>
        /// Cells of the placed dots in click order, as Point(column, row), plus Point(65535, 65535)
        /// for each empty dot; btnBack_Click undoes from the end. Null until RefreshInterface first
        /// runs.
        /// </summary>
        public List<Point> m_listCellPoint { get; set; }

        /// <summary>
        /// Each event is invoked directly with no null check, so it needs a subscriber before it
        /// fires. All pass null arguments except DrawPoint from SetSingleAddress_static, whose
        /// sender is the clicked cell's Point.
        /// </summary>
        public event EventHandler DrawPoint;
        public event EventHandler DrawPointV;
        public event EventHandler ResetDraw;
        public event EventHandler RollbackPoint;
        public event EventHandler RollbackScanLinePoint;
        public event EventHandler DrawEmptryPoint;

        /// <summary>
        /// False while the grid is rebuilt or an undo clears the selection, so the SelectionChanged
        /// events those steps raise are ignored.
        /// </summary>
        private bool m_bInitEnd = false;
        /// <summary>
        /// Cell of the first dot (which shows 'A') followed by the cell of each later letter mark,
        /// in click order; btnBack_Click pops it while m_nVerticalIndex is above 1.
        /// </summary>
        public List<Point> m_listVertcalAddr;
        /// <summary>
        /// Resources of ShowBoxLanguage, used only for the message strings in Cannext.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        private readonly string[] m_strLineArray = null;
        private string m_strEmptyShow;
        /// <summary>
        /// Number of empty-dot markers currently in m_listCellPoint.
        /// </summary>
        private int m_nCurEmpty;

        /// <summary>
        /// Signature used to marshal InitPriraViaGrid onto the UI thread.
        /// </summary>
        public delegate void UpdateGrid();


        public UCAptitudeScanSingle(CMicroAdvancedData data)
        {
            InitializeComponent();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            List<string> line = new List<string>();
            // Builds the 26 letters 'A' to 'Z' that label the first dot and the later letter
            // marks.
            for (char c = 'A'; c <= 'Z'; c++)
            {
                line.Add(c.ToString());
            }

            m_strLineArray = line.ToArray();
        }

        private void UCAptitude3_Load(object sender, EventArgs e)
        {
            dataGridView1.ForeColor = Color.Black;
            // This static property turns off the cross-thread check for every control in the
            // process, not only for this one.
            CheckForIllegalCrossThreadCalls = false;
            // RefreshInterface restores this caption, so it relies on Load having run first;
            // before then the field is null.
            m_strEmptyShow = btnEmptryDot.Text;
        }

        public void SetSize(Size size)
        {
            this.Size = size;
        }

        private void InitPriraViaGrid()
        {
            // Cleared first so the SelectionChanged events raised by clearing and adding rows are
            // ignored. It stays false if no column is built, and then clicks on the grid are
            // ignored.
            m_bInitEnd = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            // Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle(dataGridView1.DefaultCellStyle);
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.DefaultCellStyle = cellStyle;

            DataGridViewTextBoxColumn column = null;
            int rowCount = m_cScanAdvancedData.m_nLoadY;
            int columnCount = m_cScanAdvancedData.m_nLoadX;

            // Direction 0 stacks multiplier + 1 copies of the dot rows, direction 1 stacks copies
            // of the dot columns, and any other value keeps m_nLoadX by m_nLoadY. For example,
            // m_nDotX 4, m_nDotY 2 and multiplier 3 give 8 rows by 4 columns in direction 0.
            if (m_cScanAdvancedData.m_nScanDirection == 0)
            {
                rowCount = m_cScanAdvancedData.m_nDotY * (m_cScanAdvancedData.m_nScanNumMultiplier + 1);
                columnCount = m_cScanAdvancedData.m_nDotX;
            }
            else if (m_cScanAdvancedData.m_nScanDirection == 1)
            {
                rowCount = m_cScanAdvancedData.m_nDotY;
                columnCount = m_cScanAdvancedData.m_nDotX * (m_cScanAdvancedData.m_nScanNumMultiplier + 1);
            }

            // The letter-mark list is recreated here rather than in RefreshInterface, so it is
            // reset only when the rebuild actually runs.
            m_listVertcalAddr = new List<Point>();

            for (int i = 1; i <= columnCount; i++)
            {
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = i.ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 35;
                column.MinimumWidth = 35;
                this.dataGridView1.Columns.Add(column);
            }

            // A width of 0 or less adds no columns in the loop above, so no rows are added either.
            if (this.dataGridView1.ColumnCount <= 0)
            {
                return;
            }

            // One array of columnCount null entries serves every row, so each new row starts with
            // empty cells, which the SetSingleAddress methods read as null.
            string[] arr = new string[columnCount];
            for (int i = 0; i < rowCount; i++)
            {
                dataGridView1.Rows.Add(arr);
                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
            }


            // Clearing any selection left by the added rows lets the first click register as a
            // selection change, even on the top-left cell.
            dataGridView1.ClearSelection();
            m_bInitEnd = true;
        }

        private void bwUpdateGrid_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, so it only posts InitPriraViaGrid to the UI thread
            // with BeginInvoke and returns at once. The rebuild happens later, when the UI thread
            // next processes its messages.
            this.BeginInvoke(new UpdateGrid(InitPriraViaGrid));
        }


        public void RefreshInterface()
        {
            // The host is told to clear its drawing before the grid and counters are reset.
            ResetDraw(null, null);
            // If a rebuild is still running, this request is skipped, but the counters below are
            // reset either way.
            if (!this.bwUpdateGrid.IsBusy)
            {
                bwUpdateGrid.RunWorkerAsync();
            }

            // Start state: dot 1 is next, the letter index is 1 ('B'), and no dots or empty dots
            // are recorded.
            m_nIndex = 1;
            m_nVerticalIndex = 1;
            m_bStart = false;
            m_listCellPoint = new List<Point>();
            m_nCurEmpty = 0;
            btnEmptryDot.Text = m_strEmptyShow;
            // Line types 1 and 2 use the empty-dot button instead of the NC context menu; any
            // other value shows the menu and hides the button.
            if (m_cScanAdvancedData.m_nDataLineType == 1 || m_cScanAdvancedData.m_nDataLineType == 2)
            {
                dataGridView1.ContextMenuStrip = null;
                btnEmptryDot.Visible = true;
            }
            else
            {
                btnEmptryDot.Visible = false;
                dataGridView1.ContextMenuStrip = this.cmsNC;
            }
        }

        private void bwSend_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Converts between a power of two and its exponent minus 5. With result true, 64 gives
        /// log2 64 - 5 = 1; with result false, 1 gives 2^(1 + 5) = 64. For a value that is not a
        /// power of two, the cast truncates the logarithm toward zero, so 100 gives 6 - 5 = 1.
        /// </summary>
        private int Mode2Byte(int data, bool result)
        {
            int ret = 0;
            if (result)
            {
                ret = (int)Math.Log(data, 2) - 5;
            }
            else
            {
                ret = (int)Math.Pow(2, data + 5);
            }
            return ret;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resets the counters and grid, then restores the NC pins with InitPinNc and sends the
            // table from GetNcTableFortSend through SendNCPinTable.
            RefreshInterface();

            m_cScanAdvancedData.InitPinNc();
            CMethodMicroAdvanced method = new CMethodMicroAdvanced();
            method.SendNCPinTable(m_cScanAdvancedData, m_cScanAdvancedData.GetNcTableFortSend());
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

        }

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

            DataGridViewCell cell = dataGridView1.CurrentCell;

            // Returns when the change comes from inside timer1_Tick. Either way the finally stops
            // timer1 and clears m_bStart, so a new click cancels a clear still pending from the
            // previous one.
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

            // A multiplier of 0 always uses static placement, whatever the direction. A nonzero
            // multiplier with a direction other than 0 or 1 places nothing.
            if (m_cScanAdvancedData.m_nScanNumMultiplier != 0)
            {
                if (m_cScanAdvancedData.m_nScanDirection == 0)
                {
                    SetSingleAddress_HH(); // 横向扫描
                }
                else if (m_cScanAdvancedData.m_nScanDirection == 1)
                {
                    SetSingleAddress_HL(); // 竖向扫描
                }
            }
            else
            {
                SetSingleAddress_static();
            }
        }

        private void btnEmptryDot_Click(object sender, System.EventArgs e)
        {
            // No empty dot is accepted once every numbered dot is placed.
            if (m_nIndex > (m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY))
            {
                return;
            }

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


            // 65535 in both coordinates marks an empty dot. It takes no cell and does not advance
            // m_nIndex, and btnBack_Click recognises it by that value.
            m_listCellPoint.Add(new Point(65535, 65535));
            m_nCurEmpty++;
            // The limit is m_nEmptyDotX * m_nDotY; with m_nEmptyDotX 2 and m_nDotY 4, the button
            // is disabled after the eighth empty dot.
            if (m_nCurEmpty >= (m_cScanAdvancedData.m_nEmptyDotX * m_cScanAdvancedData.m_nDotY))
            {
                btnEmptryDot.Enabled = false;
            }
            // The event depends only on whether m_nIndex has reached m_nDotX. With m_nDotX 4,
            // empty dots added before dot 4 raise DrawEmptryPoint and later ones raise DrawPoint.
            if (m_nIndex >= m_cScanAdvancedData.m_nDotX)
            {
                DrawPoint(null, null);
            }
            else
            {
                DrawEmptryPoint(null, null);
            }


            timer1.Start();

            // The caption shows the running count as the captured text followed by "(3)", for
            // example.
            btnEmptryDot.Text = m_strEmptyShow + "(" + m_nCurEmpty.ToString() + ")";
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (m_nIndex == 1)
            {
                return;
            }

            // Held false while ClearSelection runs so the resulting SelectionChanged is ignored.
            m_bInitEnd = false;
            int x = 0;
            int y = 0;

            // Letter marks are undone first, newest first, before any numbered dot.
            if (m_nVerticalIndex > 1)
            {
                int index = m_listVertcalAddr.Count - 1;
                x = m_listVertcalAddr[index].X;
                y = m_listVertcalAddr[index].Y;
                dataGridView1.ClearSelection();
                m_listVertcalAddr.RemoveAt(index);
                m_nVerticalIndex--;
                m_bInitEnd = true;
                // After the decrement, m_nVerticalIndex points at the letter just undone, so only
                // that letter is dropped from the cell's comma list, e.g. "5,B" becomes "5". The
                // remaining entries keep their order.
                string[] values = dataGridView1[x, y].Value.ToString().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                string val = "";
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] != m_strLineArray[m_nVerticalIndex])
                    {
                        if (val != "")
                        {
                            val += ",";
                        }
                        val += values[i];
                    }
                }
                if (val != "")
                {
                    dataGridView1[x, y].Value = val;
                }
                else
                {
                    dataGridView1[x, y].Value = null;
                }


                RollbackScanLinePoint(null, null);
                timer1.Start();
                return;
            }

            // Last entry of m_listCellPoint: either an empty-dot marker or the cell of dot
            // m_nIndex - 1.
            int index2 = m_listCellPoint.Count - 1;

            x = m_listCellPoint[index2].X;
            y = m_listCellPoint[index2].Y;
            // An empty dot is undone without touching the grid or m_nIndex; only the count, the
            // caption and the button state go back.
            if (x == 65535 || y == 65535)
            {
                m_listCellPoint.RemoveAt(index2);
                RollbackPoint(null, null);
                timer1.Start();
                m_bInitEnd = true;
                m_nCurEmpty--;
                btnEmptryDot.Text = m_strEmptyShow + "(" + m_nCurEmpty.ToString() + ")";
                btnEmptryDot.Enabled = true;
                return;
            }


            dataGridView1.ClearSelection();
            m_listCellPoint.RemoveAt(index2);
            m_nIndex--;
            // Back at 1 means the dot removed was the first one, the only dot written so far. Its
            // cell is cleared outright and the letter-mark list, which began with that cell, is
            // emptied.
            if (m_nIndex == 1)
            {
                m_listVertcalAddr.Clear();
                dataGridView1[x, y].Value = null;
            }
            else
            {
                // Removes the number of the undone dot from the cell; with m_nIndex now 5, "2,5"
                // becomes "2" and "5" becomes null. A single number is stored as an int and read
                // back through ToString.
                string[] values = dataGridView1[x, y].Value.ToString().Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                string val = "";
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] != m_nIndex.ToString())
                    {
                        if (val != "")
                        {
                            val += ",";
                        }
                        val += values[i];
                    }
                }
                if (val != "")
                {
                    dataGridView1[x, y].Value = val;
                }
                else
                {
                    dataGridView1[x, y].Value = null;
                }
            }
            RollbackPoint(null, null);
            timer1.Start();

            m_bInitEnd = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs once, 500 ms after a placement or undo. Clearing the selection lets the user
            // click the same cell again and still raise SelectionChanged.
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
        /// Works in two phases. While m_nIndex is at most m_nDotX * m_nDotY, each click places the
        /// next dot: the first writes 'A' and also seeds m_listVertcalAddr, and later ones write
        /// their number, appending ",n" if the cell already holds something. After that, each click
        /// adds the next letter until m_nVerticalIndex reaches multiplier + 1. With m_nDotX 4,
        /// m_nDotY 2 and multiplier 2, clicks 1-8 place dots, clicks 9-10 place 'B' and 'C', and
        /// later clicks do nothing.
        /// </summary>
        private void SetSingleAddress_HH() // 横向扫描
        {
            DataGridViewCell dvc = dataGridView1.CurrentCell;

            if (m_nIndex > (m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY)) // 实际描点数
            {
                // 行线设置
                if (m_nVerticalIndex >= m_cScanAdvancedData.m_nScanNumMultiplier + 1) // 行大扫描次数
                {
                    return;
                }

                if (dvc.Value == null) // 为空
                {
                    dvc.Value = m_strLineArray[m_nVerticalIndex];
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPointV(null, null);
                    m_nVerticalIndex++;
                    timer1.Start();

                }
                else if (dvc.Value != null)
                {
                    // Value is an object, so += concatenates its text with the new entry and the
                    // cell then holds a string such as "3,B".
                    dvc.Value += "," + m_strLineArray[m_nVerticalIndex];
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPointV(null, null);
                    m_nVerticalIndex++;
                    timer1.Start();
                }
            }
            else
            {
                // 描点设置
                if (m_nIndex == 1)
                {
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    dvc.Value = m_strLineArray[0];
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
                else if (dvc.Value == null) // 为空
                {
                    dvc.Value = m_nIndex;
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
                else if (dvc.Value != null)
                {
                    dvc.Value += "," + m_nIndex;
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Same rules as SetSingleAddress_HH; only the grid shape built by InitPriraViaGrid differs.
        /// </summary>
        private void SetSingleAddress_HL() // 竖向扫描
        {
            DataGridViewCell dvc = dataGridView1.CurrentCell;

            if (m_nIndex > (m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY)) // 实际描点数
            {
                // 行线设置
                if (m_nVerticalIndex >= m_cScanAdvancedData.m_nScanNumMultiplier + 1) // 行大扫描次数
                {
                    return;
                }

                if (dvc.Value == null) // 为空
                {
                    dvc.Value = m_strLineArray[m_nVerticalIndex];
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPointV(null, null);
                    m_nVerticalIndex++;
                    timer1.Start();
                }
                else if (dvc.Value != null)
                {
                    dvc.Value += "," + m_strLineArray[m_nVerticalIndex];
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPointV(null, null);
                    m_nVerticalIndex++;
                    timer1.Start();
                }
            }
            else
            {
                // 描点设置
                if (m_nIndex == 1)
                {
                    m_listVertcalAddr.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    dvc.Value = m_strLineArray[0];
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
                else if (dvc.Value == null) // 为空
                {
                    dvc.Value = m_nIndex;
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
                else if (dvc.Value != null)
                {
                    dvc.Value += "," + m_nIndex;
                    m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                    DrawPoint(null, null);
                    m_nIndex++;
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Places dots only, with no letter phase. The first dot is written as the number 1 rather
        /// than 'A', and m_listVertcalAddr is left untouched. It stops once m_nDotX * m_nDotY dots
        /// are placed.
        /// </summary>
        private void SetSingleAddress_static() // 静扫
        {
            if( m_nIndex > (m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDotY) )
            {
                return;
            }

            DataGridViewCell dvc = dataGridView1.CurrentCell;

            if (dvc.Value == null) // 为空
            {
                dvc.Value = m_nIndex;
                m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                DrawPoint(new Point(dvc.ColumnIndex, dvc.RowIndex), null);
                m_nIndex++;
                timer1.Start();
            }
            else if (dvc.Value != null)
            {
                dvc.Value += "," + m_nIndex;
                m_listCellPoint.Add(new Point(dvc.ColumnIndex, dvc.RowIndex));
                DrawPoint(new Point(dvc.ColumnIndex, dvc.RowIndex), null);
                m_nIndex++;
                timer1.Start();
            }
        }

        private void tsmiNC1_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem curMenu = (ToolStripMenuItem)sender;
            // The tags of tsmiNC1..tsmiNC15 are 1 to 15. The value is applied to the dot numbered
            // m_nIndex, the number the next placed dot would get, and the whole m_byPinNCArray is
            // sent at once.
            int No = int.Parse(curMenu.Tag.ToString());
            m_cScanAdvancedData.SetNcDot(m_nIndex, No);

            CMethodMicroAdvanced method = new CMethodMicroAdvanced();
            method.SendNCPinTable(m_cScanAdvancedData, m_cScanAdvancedData.m_byPinNCArray);
        }

        public bool Cannext()
        {
            // Empty-dot markers count here, so a list holding only those passes this check.
            if (this.m_listCellPoint == null || this.m_listCellPoint.Count == 0)
            {
                MessageBox.Show(_resources.GetString("String212"), _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Integer division: m_nICNum 8 and m_nChipChannel 16 give 32 bytes, while 3 and 5 give
            // 3.
            int count = m_cScanAdvancedData.m_nICNum * m_cScanAdvancedData.m_nChipChannel / 4;
            byte[] temp = new byte[count];
            Array.Copy(m_cScanAdvancedData.m_byPinNCArray, temp, count);

            // Copies the first block into blocks 1 through m_nClockExtend. With count 32 and
            // m_nClockExtend 2, bytes 32-63 and 64-95 become copies of bytes 0-31; a value of 0
            // copies nothing.
            for (int i = 1; i <= m_cScanAdvancedData.m_nClockExtend; i++)
            {
                Array.Copy(temp, 0, m_cScanAdvancedData.m_byPinNCArray, i * count, count);
            }

            CMethodMicroAdvanced method = new CMethodMicroAdvanced();
            method.SendNCPinTable(m_cScanAdvancedData, m_cScanAdvancedData.m_byPinNCArray);

            return true;
        }

        private void tsmi1_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem curMenu = (ToolStripMenuItem)sender;

            // The tags of tsmi1..tsmi8 are 0 to 7, so this menu reaches only the modes of
            // ConnectMode2AddressArray that reverse alternate lines.
            int mode = int.Parse(curMenu.Tag.ToString());
            m_nIndex = 1;
            // Replaces every placed and empty dot with the full ordering of m_nDotX * m_nDotY
            // cells. No events are raised, and m_nIndex ends one past the last number, so later
            // clicks go to the letter phase or, in static mode, are ignored.
            m_listCellPoint.Clear();
            m_listCellPoint.AddRange(ConnectMode2AddressArray(m_cScanAdvancedData.m_nDotX, m_cScanAdvancedData.m_nDotY, mode));

            for (int i = 0; i < m_listCellPoint.Count; i++)
            {
                // X is the column and Y the row, as produced by GetUnit; the number overwrites
                // whatever the cell held.
                DataGridViewCell dvc = dataGridView1[m_listCellPoint[i].X, m_listCellPoint[i].Y];
                dvc.Value = m_nIndex;
                m_nIndex++;
            }
        }

        /// <summary>
        /// Orders every cell of a cNum by rNum block. Modes 8 to 15 match modes 0 to 7 without the
        /// final EvenReverse, and a mode outside 0 to 15 returns an empty array. For cNum 3 and
        /// rNum 2, mode 0 gives (0,0),(1,0),(2,0),(2,1),(1,1),(0,1). Mode 2 reverses each row, then
        /// reverses row 1 back, giving (2,0),(1,0),(0,0),(0,1),(1,1),(2,1).
        /// </summary>
        public Point[] ConnectMode2AddressArray(int cNum, int rNum, int connectMode)
        {
            List<Point[]> listAfterOne = new List<Point[]>();
            List<Point> addressPointList = new List<Point>();

            switch (connectMode)
            {
                case 0:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 1:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 2:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne = AllReverse(listAfterOne);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 3:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    // List.Reverse flips the order of the lines, not the points inside them.
                    listAfterOne.Reverse();
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 4:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne.Reverse();
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 5:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne = AllReverse(listAfterOne);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 6:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne.Reverse();
                    listAfterOne = AllReverse(listAfterOne);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 7:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne.Reverse();
                    listAfterOne = AllReverse(listAfterOne);
                    listAfterOne = EvenReverse(listAfterOne);
                    break;
                case 8:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    break;
                case 9:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    break;
                case 10:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne = AllReverse(listAfterOne);
                    break;
                case 11:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne.Reverse();
                    break;
                case 12:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne.Reverse();
                    break;
                case 13:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne = AllReverse(listAfterOne);
                    break;
                case 14:
                    listAfterOne = GetUnit(cNum, rNum, true);
                    listAfterOne.Reverse();
                    listAfterOne = AllReverse(listAfterOne);
                    break;
                case 15:
                    listAfterOne = GetUnit(cNum, rNum, false);
                    listAfterOne.Reverse();
                    listAfterOne = AllReverse(listAfterOne);
                    break;
            }

            addressPointList = new List<Point>();

            foreach (Point[] tmpPoint in listAfterOne)
            {
                foreach (Point point in tmpPoint)
                {
                    addressPointList.Add(point);
                }
            }

            return addressPointList.ToArray();
        }

        /// <summary>
        /// With isH true, returns one array per row, left to right, with rows top to bottom; with
        /// false, one array per column, top to bottom. The shared address list is cleared for each
        /// line, and ToArray gives each line its own copy.
        /// </summary>
        private List<Point[]> GetUnit(int cNum, int rNum, bool isH)
        {
            List<Point[]> listAfterOne = new List<Point[]>();
            List<Point> address = new List<Point>();

            if (isH)
            {
                for (int row = 0; row < rNum; row++)
                {
                    address.Clear();
                    for (int column = 0; column < cNum; column++)
                    {
                        address.Add(new Point(column, row));
                    }

                    listAfterOne.Add(address.ToArray());
                }
            }
            else
            {
                for (int column = 0; column < cNum; column++)
                {
                    address.Clear();
                    for (int row = 0; row < rNum; row++)
                    {
                        address.Add(new Point(column, row));
                    }

                    listAfterOne.Add(address.ToArray());
                }
            }

            return listAfterOne;
        }

        /// <summary>
        /// Reverses the lines at odd indexes (the second, fourth and so on) in place, giving a
        /// back-and-forth path, and returns the same list.
        /// </summary>
        private List<Point[]> EvenReverse(List<Point[]> data)
        {
            List<Point> temp = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                if (i % 2 != 0)
                {
                    temp.Clear();
                    temp.AddRange(data[i]);
                    temp.Reverse();
                    data[i] = temp.ToArray();
                }
            }

            return data;
        }

        /// <summary>
        /// Reverses the points inside every line, in place, and returns the same list.
        /// </summary>
        private List<Point[]> AllReverse(List<Point[]> data)
        {
            List<Point> temp = new List<Point>();
            for (int i = 0; i < data.Count; i++)
            {
                temp.Clear();
                temp.AddRange(data[i]);
                temp.Reverse();
                data[i] = temp.ToArray();
            }

            return data;
        }
    }
}
