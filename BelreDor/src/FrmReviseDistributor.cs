/*
 * Edits a distributor port mode in a dialog: a grid of ScanNumber.X columns by ScanNumber.Y rows,
 * where clicking an empty cell gives it the next free slot number and a side panel sets the
 * selected slot's number, view position and rotation. State lives in parallel lists indexed by
 * slot (_address with -1 for unassigned, _Point, _Rotate) plus _cellPoint, which records each
 * assigned cell's grid position and which SearchNo scans to map a cell back to its slot. Loading
 * copies the mode's arrays into these lists and builds the grid; OK and Send copy the lists back
 * into the mode. Two flags guard re-entry: _isCode mutes selection handling while code changes the
 * grid, and TextChange mutes the panel's ValueChanged handlers while code loads values into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI.UIClassData;
using BelreDor.Properties;
using BelreDor.UControl.BaseForm;
using BelreDor.Tools;

namespace BelreDor
{
    public partial class FrmReviseDistributor : FrmDialog
    {
        /// <summary>
        /// Raised by btnSend_Click with the filled stDistPort as sender and null event args, so a
        /// subscriber must cast the sender to read the request.
        /// </summary>
        public event EventHandler m_hSendData;
        /// <summary>
        /// The mode object this dialog edits in place; ControlValue2Data overwrites its phyAddress,
        /// viewAddress, Rotation and CellPoint arrays.
        /// </summary>
        private CDistrobutorPortMode m_cDisPortMode;
        /// <summary>
        /// Resource manager keyed on ShowBoxLanguage, used only to look up the message box strings.
        /// </summary>
        private ComponentResourceManager _resources;
        /// <summary>
        /// While false, the Number, ViewX and ViewY ValueChanged handlers return at once, so values
        /// set by code are not written back into the slot lists.
        /// </summary>
        private bool TextChange = false;

        public int m_nMainPort
        {
            get;
            set;
        }
        public int m_nDisIndex
        {
            get;
            set;
        }
        public int m_nDisPort
        {
            get;
            set;
        }

        /// <summary>
        /// nDisIndex and nDisPort arrive zero-based (Load shows them plus one); the panel stays
        /// disabled until a filled cell is selected.
        /// </summary>
        public FrmReviseDistributor(int nMainPort, int nDisIndex, int nDisPort, CDistrobutorPortMode mode)
        {
            
            InitializeComponent();

            m_nDisIndex = nDisIndex;
            m_nDisPort = nDisPort;
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cDisPortMode = mode;
            panel12.Enabled = false;
        }

        private void FrmReviseDistributor_Load(object sender, EventArgs e)
        {
            tboxDisIndex.Text = (m_nDisIndex + 1).ToString();
            tboxDisPort.Text = (m_nDisPort + 1).ToString();
            this.Text = Application.ProductName;
            dataGridView1.ForeColor = Color.Black;
            // Runs after the text boxes are filled so the grid is built from the mode's stored
            // arrays, or from freshly cleared slots when those arrays are missing.
            Data2ControlValue();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Non-numeric text makes Convert.ToInt32 throw, which lands in the catch below and
                // shows String142.
                int nIndex = Convert.ToInt32(tboxDisIndex.Text);
                int nPort = Convert.ToInt32(tboxDisPort.Text);

                if (nIndex > 16 || nPort > 8)
                {
                    MessageBox.Show(_resources.GetString("String143"), Application.ProductName);
                    return;
                }
                if (nIndex <= 0 || nPort <= 0)
                {
                    MessageBox.Show(_resources.GetString("String144"), Application.ProductName);
                    return;
                }
                // The entered index may exceed the stored zero-based index by at most one: with
                // m_nDisIndex 0 the box shows 1, entering 1 gives 1 - 0 = 1 and passes, entering 2
                // gives 2 and is rejected.
                if (nIndex - m_nDisIndex >= 2)
                {
                    MessageBox.Show(_resources.GetString("String145"), Application.ProductName);
                    return;
                }
                // From here the properties hold the one-based values the user typed, not the
                // zero-based values passed to the constructor.
                m_nDisIndex = nIndex;
                m_nDisPort = nPort;
                ControlValue2Data();
                DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show(_resources.GetString("String142"), Application.ProductName);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Saves the grid state into the mode before validating, so the mode is updated even
            // when validation below stops the send.
            ControlValue2Data();
            stDistPort para = new stDistPort();
            int nIndex, nPort;
            if (!int.TryParse(tboxDisIndex.Text, out nIndex) || !int.TryParse(tboxDisPort.Text, out nPort))
            {
                MessageBox.Show(_resources.GetString("String142"), Application.ProductName);
                return;
            }
            if (nIndex > 16 || nPort > 8)
            {
                MessageBox.Show(_resources.GetString("String143"), Application.ProductName);
                return;
            }
            if (nIndex <= 0 || nPort <= 0)
            {
                MessageBox.Show(_resources.GetString("String144"), Application.ProductName);
                return;
            }
            // The request carries zero-based index and port, converting back from the one-based
            // text boxes.
            para.nDisIndex = nIndex - 1;
            para.nDisPort = nPort - 1;
            para.listMicro = new List<int>();
            DataGridViewSelectedCellCollection cells = dataGridView1.SelectedCells;
            // Only filled cells contribute; each is mapped to its slot index through SearchNo, so
            // the list holds slot indices rather than displayed numbers.
            foreach (DataGridViewCell cell in cells)
            {
                try
                {
                    if (cell.Value != null)
                    { 
                        int nSelect = SearchNo(cell.ColumnIndex, cell.RowIndex);
                        para.listMicro.Add(nSelect);
                    }
                }
                catch { }
            }

            // Nothing is raised when no filled cell is selected.
            if (para.listMicro.Count == 0)
            {
                return;
            }

            m_hSendData(para, null);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            UndoSet();
        }

        /// <summary>
        /// Resets every slot to unassigned and blanks all cells; _isCode keeps the blanking and
        /// ClearSelection from firing SelectionChanged, which would otherwise assign a slot to the
        /// current empty cell.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                _isCode = true;
                panel12.Enabled = false;
                AddressClear(m_cDisPortMode.ScanNumber.X, m_cDisPortMode.ScanNumber.Y);
                for (int r = 0; r < m_cDisPortMode.ScanNumber.Y; r++)
                {
                    for (int c = 0; c < m_cDisPortMode.ScanNumber.X; c++)
                    {
                        dataGridView1[c, r].Value = null;
                    }
                }
                dataGridView1.ClearSelection();
            }
            finally
            {
                _isCode = false;
            }
        }

        /// <summary>
        /// True while code alters the grid's contents or selection; SelectionChanged and
        /// SetSingleAddress return immediately while it is set.
        /// </summary>
        private bool _isCode = false;
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (_isCode)
            {
                return;
            }
            // Cleared while the panel is loaded from the selected slot so setting Number, ViewX
            // and ViewY does not trigger write-back to the selection.
            TextChange = false;
            // CurrentCell can be null, for example after ClearSelection; the dereference then
            // throws and the empty catch skips the update.
            DataGridViewCell cell = dataGridView1.CurrentCell;
            try
            {
                if (cell.Value != null)
                {
                    panel12.Enabled = true;
                    int nSelect = SearchNo(cell.ColumnIndex, cell.RowIndex);
                    // Number shows the slot's address plus one, matching the grid text, so address
                    // 0 displays as 1.
                    Number.Value = _address[nSelect] + 1;
                    ViewX.Value = _Point[nSelect].X;
                    ViewY.Value = _Point[nSelect].Y;
                    SetRotation(_Rotate[nSelect]);
                }
                else
                {
                    // Selecting an empty cell is what assigns it a new slot.
                    SetSingleAddress();
                }
            }
           catch { }

            TextChange = true;
        }
        /// <summary>
        /// Maps a rotation code 0 to 3 onto the label text that GetRotation reads back; any other
        /// code leaves the label unchanged.
        /// </summary>
        private void SetRotation (int rotation)
        {
            switch (rotation)
            {
                case 0:
                    lblRotation.Text = "0°";
                    break;
                case 1:
                    lblRotation.Text = "90°";
                    break;
                case 2:
                    lblRotation.Text = "180°";
                    break;
                case 3:
                    lblRotation.Text = "270°";
                    break;
            }
        }
        /// <summary>
        /// 数据转控件值
        /// </summary>
        public void Data2ControlValue()
        {
            try
            {
                panel12.Enabled = false;
                TextChange = false;
                // CellPoint is copied along with the other three but is not part of this null
                // check.
                if (m_cDisPortMode.phyAddress != null && m_cDisPortMode.viewAddress != null && m_cDisPortMode.Rotation != null)
                {
                    _address = new List<int>(m_cDisPortMode.phyAddress);
                    _Point = new List<Point>(m_cDisPortMode.viewAddress);
                    _cellPoint = new List<Point>(m_cDisPortMode.CellPoint);
                    _Rotate = new List<byte>(m_cDisPortMode.Rotation);
                }
                else
                {
                    // Fresh lists are needed before AddressClear, which only clears and refills
                    // existing lists.
                    _address = new List<int>();
                    _Point = new List<Point>();
                    _cellPoint = new List<Point>();
                    _Rotate = new List<byte>();
                    AddressClear(m_cDisPortMode.ScanNumber.X, m_cDisPortMode.ScanNumber.Y);
                }
                // GetData must run before a cell can be assigned, since SetSingleAddress takes the
                // default view position from _OldPoint.
                GetData();
                SetupDataGridView();
            }
            finally
            {
                // TextChange is restored in finally so an exception while building the grid cannot
                // leave the panel handlers muted.
                TextChange = true;
            }
        }

        /// <summary>
        /// 控件界面值转数据
        /// </summary>
        public void ControlValue2Data()
        {
            // Converts each list to an array so the mode holds the current state rather than the
            // working lists.
            m_cDisPortMode.phyAddress = _address.ToArray();
            m_cDisPortMode.viewAddress = _Point.ToArray();
            m_cDisPortMode.Rotation = _Rotate.ToArray();
            m_cDisPortMode.CellPoint = _cellPoint.ToArray();
        }

        #region 操作
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void SetupDataGridView()
        {
            // Set before clearing rows and columns because those changes alter the selection and
            // would otherwise run SelectionChanged.
            _isCode = true;
            int cNum = m_cDisPortMode.ScanNumber.X;
            int rNum = m_cDisPortMode.ScanNumber.Y;

            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
                // Mono paints a cell with its style's own font and colours (.NET fills the unset ones from
                // the grid's), so the new style starts from the grid's.
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle(this.dataGridView1.DefaultCellStyle);

                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //列表居中
                cellStyle.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.DefaultCellStyle = cellStyle;
                //新建列
                for (int index = 1; index <= cNum; index++)
                {
                    var column = new DataGridViewTextBoxColumn();
                    column.HeaderText = (index).ToString();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.Width = 40;
                    column.MinimumWidth = 40;
                    dataGridView1.Columns.Add(column);
                }
                //新建行
                if (dataGridView1.ColumnCount <= 0) return;
                // Each row is added with cNum null values so every cell starts empty, which
                // SetSingleAddress treats as unassigned.
                string[] nullStrings = new string[cNum];
                for (int index = 0; index < rNum; index++)
                {
                    dataGridView1.Rows.Add(nullStrings);
                    dataGridView1.Rows[index].Resizable = DataGridViewTriState.False;
                    dataGridView1.Rows[index].HeaderCell.Value = (index+1).ToString();
                    dataGridView1.Rows[index].MinimumHeight = 40;
                }
                dataGridView1.ClearSelection();
                if (m_cDisPortMode.phyAddress == null)
                {
                    AddressClear(m_cDisPortMode.ScanNumber.X, m_cDisPortMode.ScanNumber.Y);
                }
            

                // Writes the loaded slot numbers into their recorded cells once the grid exists.
                SetAddress();
            }
            finally
            {
                _isCode = false;
            }
        }
        /// <summary>
        /// 设置地址
        /// </summary>
        private void SetAddress()
        {
            // Blanks every recorded cell first, then writes each assigned slot's address plus one
            // into its cell, skipping cells already filled so the earliest slot in a cell wins.
            for (int i = 0; i < _cellPoint.Count; i++)
            {
                dataGridView1[_cellPoint[i].X, _cellPoint[i].Y].Value = null;
            }
            for (int i = 0; i < _address.Count; i++)
            {
                // With no view positions there is nothing to show, so the whole pass stops.
                if (_Point.Count == 0)
                {
                    return;
                }
                if (_address[i] != -1)
                {
                    int nRow = _cellPoint[i].Y;
                    int nColumn = _cellPoint[i].X;
                    if(dataGridView1[nColumn, nRow].Value == null)
                    dataGridView1[nColumn, nRow].Value = _address[i] + 1;
                }
               
            }
        }

        /// <summary>
        /// 撤销设置的地址
        /// </summary>
        private void UndoSet()
        {
            // Undoes one assignment per call: the last slot whose address is not -1.
            if (_address.Count == 0)
            {
                return;
            }
            for (int i = _address.Count - 1; i >= 0; i--)
            {
                if (_address[i] != -1)
                {
                    try
                    {
                        _isCode = true;
                        // When an earlier slot exists, its cell is selected and its values loaded
                        // into the panel with TextChange off, so the panel shows that slot and
                        // nothing is written back.
                        if (i > 0)
                        {
                            TextChange = false;
                            dataGridView1.ClearSelection();
                            dataGridView1[_cellPoint[i-1].X, _cellPoint[i - 1].Y].Selected = true;
                            // Disabling then re-enabling the panel resets its enabled state before
                            // the new values are shown.
                            panel12.Enabled = false;
                            panel12.Enabled = true;
                            Number.Value = _address[i - 1] + 1;
                            ViewX.Value = _Point[i - 1].X;
                            ViewY.Value = _Point[i - 1].Y;
                            SetRotation(_Rotate[i-1]);
                        }
                        else
                        {
                            dataGridView1.ClearSelection();
                            panel12.Enabled = false;
                        }

                        // The slot becomes unassigned, its cell is blanked and its grid position
                        // is dropped, shortening _cellPoint by one.
                        _address[i] = -1;
                        dataGridView1[_cellPoint[i].X, _cellPoint[i].Y].Value = null;
                        _cellPoint.RemoveAt(i);
                    }
                    finally
                    {
                        TextChange = true;
                        _isCode = false;
                    }
                    // Stops after the first assigned slot found from the end.
                    break;
                }
                
            }
        }

        /// <summary>
        /// 清空地址集合
        /// </summary>
        private void AddressClear(int cNum, int rNum)
        {
            // Rebuilds the slot lists with cNum times rNum entries, each unassigned (-1) with view
            // position (0, 0) and rotation 0; a 4 by 2 grid gives 8 slots, and _cellPoint is left
            // empty.
            _address.Clear();
            _Point.Clear();
            _Rotate.Clear();
            _cellPoint.Clear();
            for (int i = 0; i < (cNum * rNum); i++)
            {
                _address.Add(-1);
                _Point.Add(new Point(0, 0));
                _Rotate.Add(0x00);
            }

        }

        /// <summary>
        /// 单个设置
        /// </summary>
        private void SetSingleAddress()
        {
            // Assigns the first unassigned slot to the current empty cell; does nothing while code
            // is changing the grid.
            if(_isCode)
            {
                return;
            }
            DataGridViewCell cell = dataGridView1.CurrentCell;
            if (cell.Value == null)
            {
                //循环地址集合，把第一位的无地址的索引保存起来
                for (int i = 0; i < _address.Count; i++)
                {
                    if (_address[i] == -1)
                    {
                        // A newly assigned slot takes its own index as its address, so the cell
                        // shows index plus one.
                        _address[i] = i;
                        // Row-major index of the cell into _OldPoint: with ScanNumber.X of 4,
                        // column 2 and row 1 give 2 + 1 * 4 = 6, whose default position is (2 *
                        // ScanSize.X, 1 * ScanSize.Y).
                        int num = cell.ColumnIndex % m_cDisPortMode.ScanNumber.X + cell.RowIndex * (m_cDisPortMode.ScanNumber.X);
                        // Appended at the end, so _cellPoint keeps the order in which cells were
                        // assigned.
                        _cellPoint.Add(new Point(cell.ColumnIndex, cell.RowIndex));
                        _Point[i] = _OldPoint[num];
                        _Rotate[i] = 0;
                        //保存
                        cell.Value = _address[i] + 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 查找单个的序号
        /// </summary>
        private int SearchNo(int column, int row)
        {
            // Returns the first position in _cellPoint whose column and row match; when none
            // matches it returns 0, which callers then use as a slot index.
            int i = 0;
            for (int j = 0; j < _cellPoint.Count; j++)
            {
                if (column == _cellPoint[j].X)
                {
                    if (row == _cellPoint[j].Y)
                        return i = j;
                }
            }
            return i;
        }

        //网格坐标
        private List<Point> _Point;
        //原来的网格坐标
        private List<Point> _OldPoint;
        //地址
        private List<int> _address;

        /// <summary>
        /// Rotation code per slot, 0 to 3 for 0, 90, 180 and 270 degrees as SetRotation and
        /// GetRotation map them.
        /// </summary>
        private List<byte> _Rotate;

        /// <summary>
        /// 获取网格内容
        /// </summary>
        private void GetData()
        {
            // Builds the default view position of every cell in row-major order: cell (column j,
            // row i) sits at (j * ScanSize.X, i * ScanSize.Y), so with a 64 by 32 scan size cell
            // (2, 1) is at (128, 32).
            try
            {
                //网格坐标
                _OldPoint = new List<Point>();
                //循环网格数量
                for (int i = 0; i < m_cDisPortMode.ScanNumber.Y; i++)
                {
                    for (int j = 0; j < m_cDisPortMode.ScanNumber.X; j++)
                    {
                        _OldPoint.Add(new Point(j * m_cDisPortMode.ScanSize.X, i * m_cDisPortMode.ScanSize.Y));
                    }
                }
            }
            catch
            { }
        }
        #endregion

        private void Number_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while code is loading the panel, so only a user change renumbers the
            // selection.
            if (!TextChange)
            {
                return;
            }
            DataGridViewSelectedCellCollection cells = dataGridView1.SelectedCells;
            foreach (DataGridViewCell cell in cells)
            {
                try
                {
                    // Every selected filled cell gets the same address, stored zero-based and
                    // shown one-based: Number 5 stores 4 and displays 5.
                    if (cell.Value != null)
                    {
                        int selectCell = SearchNo(cell.ColumnIndex, cell.RowIndex);
                        _address[selectCell] = (int)Number.Value - 1;
                        cell.Value = _address[selectCell] + 1;
                    }
                }
                catch { }
            }
        }

        private void ViewX_ValueChanged(object sender, EventArgs e)
        {
            if (!TextChange)
            {
                return;
            }
            DataGridViewSelectedCellCollection cells = dataGridView1.SelectedCells;
            // With several cells selected each filled one gets the same X; with one cell selected,
            // X is spread across the row instead.
            if (cells.Count > 1)
            {
                foreach (DataGridViewCell cell in cells)
                {
                    if (cell.Value != null)
                    {
                        int selectCell = SearchNo(cell.ColumnIndex, cell.RowIndex);
                        _Point[selectCell] = new Point((int)ViewX.Value, _Point[selectCell].Y);
                    }
                }
            }
            else
            {
                // From the selected cell rightwards, each filled and assigned cell gets X stepped
                // by ScanSize.X per column: ViewX 100 with ScanSize.X 64 gives 100, 164, 228 for
                // offsets 0, 1 and 2.
                int columnIndex = dataGridView1.SelectedCells[0].ColumnIndex;
                int rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                //如果是往右边，判断右边列是否有值
                for (int column = columnIndex; column < dataGridView1.ColumnCount; column++)
                {
                    int selectCell = SearchNo(column, rowIndex);
                    if (dataGridView1[column, rowIndex].Value != null && _address[selectCell] != -1)
                    {
                        int curX = (int)ViewX.Value + m_cDisPortMode.ScanSize.X * (column - columnIndex);
                        _Point[selectCell] = new Point(curX, _Point[selectCell].Y);
                    }
                }
            }
        }

        private void ViewY_ValueChanged(object sender, EventArgs e)
        {
            if (!TextChange)
            {
                return;
            }
            DataGridViewSelectedCellCollection cells = dataGridView1.SelectedCells;
            // Mirrors ViewX_ValueChanged along columns: several selected cells share one Y, a
            // single selection spreads Y down its column.
            if (cells.Count > 1)
            {
                foreach (DataGridViewCell cell in cells)
                {
                    if (cell.Value != null)
                    {
                        int selectCell = SearchNo(cell.ColumnIndex, cell.RowIndex);
                        _Point[selectCell] = new Point(_Point[selectCell].X, (int)ViewY.Value);
                    }
                }
            }
            else
            {
                // From the selected cell downwards, each filled and assigned cell gets Y stepped
                // by ScanSize.Y per row: ViewY 50 with ScanSize.Y 32 gives 50, 82, 114 for offsets
                // 0, 1 and 2.
                int columnIndex = dataGridView1.SelectedCells[0].ColumnIndex;
                int rowIndex = dataGridView1.SelectedCells[0].RowIndex;
                //如果是往下边，判断下边行是否有值
                for (int row = rowIndex; row < dataGridView1.RowCount; row++)
                {
                    int selectCell = SearchNo(columnIndex, row);
                    if (dataGridView1[columnIndex, row].Value != null && _address[selectCell] != -1)
                    {
                        int curY = (int)ViewY.Value + m_cDisPortMode.ScanSize.Y * (row - rowIndex);
                        _Point[selectCell] = new Point(_Point[selectCell].X, curY);
                    }
                }
                
            }
        }

        /// <summary>
        /// Grid (column, row) of each assigned slot in assignment order; SearchNo scans it to turn
        /// a cell back into a slot index.
        /// </summary>
        private List<Point> _cellPoint;
        private void lblRotation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Opens the rotation menu just below the label on a left click.
                ctmsRotation.Show(lblRotation, new Point(0, lblRotation.Size.Height));
            }
        }

        /// <summary>
        /// Hover swaps the label image to show it responds to clicks; MouseLeave restores the
        /// normal image.
        /// </summary>
        private void lblRotation_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Image = Resources._122;
        }

        private void lblRotation_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Image = Resources._121;
        }

        /// <summary>
        /// Shared by all four rotation items; each item's Tag holds the code "0" to "3", which
        /// picks the label text.
        /// </summary>
        private void tsmItem0_Click(object sender, EventArgs e)
        {
            lblRotation.Text = "0°";
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            int rotation = Convert.ToInt16(tsmi.Tag.ToString());
            switch (rotation)
            {
                case 0:
                    lblRotation.Text = "0°";
                    break;
                case 1:
                    lblRotation.Text = "90°";
                    break;
                case 2:
                    lblRotation.Text = "180°";
                    break;
                case 3:
                    lblRotation.Text = "270°";
                    break;
            }
            DataGridViewSelectedCellCollection cells = dataGridView1.SelectedCells;
            foreach (DataGridViewCell cell in cells)
            {
                if (cell.Value != null)
                {
                    int selectCell = SearchNo(cell.ColumnIndex, cell.RowIndex);
                    // The code is read back from the label text via GetRotation and stored on
                    // every selected filled cell's slot.
                    _Rotate[selectCell] = GetRotation();
                }
            }
        }

        /// <summary>
        /// Inverse of SetRotation: turns the label text back into a code 0 to 3, giving 0 for any
        /// other text.
        /// </summary>
        private byte GetRotation()
        {
            byte rotation = 0;
            switch (lblRotation.Text)
            {
                case "0°":
                    rotation = 0;
                    break;
                case "90°":
                    rotation = 1;
                    break;
                case "180°":
                    rotation = 2;
                    break;
                case "270°":
                    rotation = 3;
                    break;
            }
            return rotation;
        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
           
        }

    }
}
