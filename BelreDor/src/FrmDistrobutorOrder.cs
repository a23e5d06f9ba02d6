/*
 * Lets the user set the output order of a grid of scan cells for a distributor port mode, plus the
 * position and rotation of each cell, and writes the result back into ModeData. Four parallel
 * lists hold the state. Slot i of _address, _Point and _Rotate holds a 0-based order number (-1
 * when free), a view position and a rotation code 0–3. _cellPoint lists the grid cell of each
 * assigned entry, and the index SearchNo finds in it is used as the slot index into the other
 * three lists. Data2ControlValue loads the lists from ModeData and builds the grid; clicking empty
 * cells assigns numbers, and the side panel edits the selected cells. lblCompelet_MouseDown writes
 * back through ControlValue2Data and closes the dialog only if JudgeMode accepts the computed
 * size, while the TextChange and _isCode flags stop handlers from reacting to changes the code
 * makes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.UControl.BaseForm;
using BelreDor.DAL;
using BelreDor.DAL.UI.UIClassData;

namespace BelreDor
{
    /// <summary>
    /// 输出端口排序
    /// </summary>
    public partial class FrmDistrobutorOrder : FrmDialog
    {
        /// <summary>
        /// Used only on completion to check the computed mode size through JudgeMode.
        /// </summary>
        private C_CaculateForWindow calculate;
        /// <summary>
        /// The mode being edited: the form's own instance, filled from the constructor argument by
        /// copyMode, and read by callers after the dialog returns OK.
        /// </summary>
        public CDistrobutorPortMode ModeData { get; set; }
        
        /// <summary>
        /// While false, the Number, ViewX and ViewY ValueChanged handlers return at once, so
        /// loading a cell's values into those controls does not write them back to the lists.
        /// </summary>
        private bool TextChange = false;
        /// <summary>
        /// While true, grid selection events are ignored, so rebuilding, clearing or reselecting
        /// cells from code does not assign new order numbers.
        /// </summary>
        private bool _isCode = false;
        /// <summary>
        /// Per slot, the 0-based output order, or -1 when the slot is free; the grid shows the
        /// value plus one.
        /// </summary>
        private List<int> _address;
        /// <summary>
        /// Default view position of every grid cell in row-major order, built by GetData; a newly
        /// assigned cell copies its position from here.
        /// </summary>
        private List<Point> _OldPoint;
        /// <summary>
        /// Per slot, the view position of the cell's image; unassigned slots hold (0,0).
        /// </summary>
        private List<Point> _Point;
        /// <summary>
        /// Grid cell (column, row) of each assigned entry, in the order they were assigned; unlike
        /// the other lists, it grows and shrinks with assignments.
        /// </summary>
        private List<Point> _cellPoint;
        /// <summary>
        /// Loads strings for the ShowBoxLanguage type; only the message-box caption in
        /// lblCompelet_MouseDown uses it.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        
        public FrmDistrobutorOrder(CDistrobutorPortMode mode)
            : base()
        {
            this.InitializeComponent();
            this.Text = Application.ProductName;
            this._resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            calculate = new C_CaculateForWindow();
            ModeData = new CDistrobutorPortMode();
            // Edits go into this copy, so the passed mode object is not written to by this form.
            ModeData.copyMode(mode);
            // The edit panel stays disabled until a numbered cell is selected.
            panel12.Enabled = false;
        }

        void FrmDistrobutorOrder_Load(object sender, EventArgs e)
        {
            // The form's ForeColor is set to ControlLightLight in the designer and the grid would
            // inherit it, so the cell text is set to black here.
            dataGridView1.ForeColor = Color.Black;
            Data2ControlValue();
        }

        #region 参数传递

        /// <summary>
        /// Loads ModeData into the name box, the four lists and the grid. TextChange is held false
        /// throughout and restored in the finally block, even if loading throws.
        /// </summary>
        public void Data2ControlValue()
        {
            try
            {
                this.panel12.Enabled = false;
                TextChange = false;
                PdName.Text = ModeData.ModeName;

                // The stored arrays are used only when all three checked arrays exist. Otherwise
                // every slot starts free, with ScanNumber.X × ScanNumber.Y placeholder entries.
                if ((ModeData.phyAddress != null) && (ModeData.viewAddress != null) && (ModeData.Rotation != null))
                {
                    this._address = new List<int>(ModeData.phyAddress);
                    this._Point = new List<Point>(ModeData.viewAddress);
                    this._cellPoint = new List<Point>(ModeData.CellPoint);
                    this._Rotate = new List<byte>(ModeData.Rotation);
                }
                else
                {
                    this._address = new List<int>();
                    this._Point = new List<Point>();
                    this._cellPoint = new List<Point>();
                    this._Rotate = new List<byte>();
                    AddressClear(ModeData.ScanNumber.X, ModeData.ScanNumber.Y);
                }
                // _OldPoint must be built before any cell can be assigned, since SetSingleAddress
                // indexes into it.
                this.GetData();
                SetupDataGridView();
            }
            finally
            {
                TextChange = true;
            }
        }

        /// <summary>
        /// Per slot, the rotation code: 0, 1, 2 or 3 for 0°, 90°, 180° or 270°.
        /// </summary>
        private List<byte> _Rotate { get; set; }

        /// <summary>
        /// Copies the lists back into ModeData and derives the mode size from them.
        /// </summary>
        public void ControlValue2Data()
        {
            ModeData.ModeName = PdName.Text;
            ModeData.phyAddress = this._address.ToArray();
            ModeData.viewAddress = this._Point.ToArray();
            ModeData.Rotation = this._Rotate.ToArray();
            ModeData.CellPoint = this._cellPoint.ToArray();

            // The size is the farthest corner reached by any slot, each cell spanning ScanSize
            // from its position. Every slot counts, including free ones at (0,0). Example:
            // ScanSize (64,32) with points (0,0) and (64,0) gives (128,32).
            int maxX = 0;
            int maxY = 0;
            for (int i = 0; i < _Point.Count; i++)
            {
                int x = _Point[i].X + ModeData.ScanSize.X;
                int y = _Point[i].Y + ModeData.ScanSize.Y;
                if (x > maxX)
                {
                    maxX = x;
                }
                if (y > maxY)
                {
                    maxY = y;
                }
            }
            ModeData.m_szModeSize = new Size(maxX, maxY);
        }

        #endregion

        #region 基础函数

        /// <summary>
        /// Rebuilds the grid as ScanNumber.X columns by ScanNumber.Y rows of 40-pixel cells, with
        /// 1-based headers, then shows the assigned numbers. _isCode is held true so that adding
        /// rows and clearing the selection does not trigger an assignment.
        /// </summary>
        private void SetupDataGridView()
        {
            _isCode = true;
            int Column = ModeData.ScanNumber.X;
            int Row = ModeData.ScanNumber.Y;
            try
            {
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();

                // Mono paints a cell with its style's own font and colours (.NET fills the unset ones from
                // the grid's), so the new style starts from the grid's.
                DataGridViewCellStyle s = new DataGridViewCellStyle(this.dataGridView1.DefaultCellStyle);
                s.Alignment = DataGridViewContentAlignment.MiddleCenter;
                s.WrapMode = DataGridViewTriState.True;
                this.dataGridView1.DefaultCellStyle = s;

                for (int i = 1; i <= Column; i++)
                {
                    DataGridViewTextBoxColumn tc = new DataGridViewTextBoxColumn();
                    tc.HeaderText = i.ToString();
                    tc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    tc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    tc.Width = 40;
                    tc.MinimumWidth = 40;
                    this.dataGridView1.Columns.Add(tc);
                }
                // With zero columns, no rows are added and no numbers are shown.
                if (this.dataGridView1.ColumnCount > 0)
                {
                    string[] data = new string[Column];
                    for (int i = 0; i < Row; i++)
                    {
                        this.dataGridView1.Rows.Add(data);
                        this.dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                        this.dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                        this.dataGridView1.Rows[i].MinimumHeight = 40;
                    }
                    dataGridView1.ClearSelection();
                    if (ModeData.phyAddress == null)
                    {
                        AddressClear(ModeData.ScanNumber.X, ModeData.ScanNumber.Y);
                    }
                    SetAddress();
                }
            }
            finally
            {
                _isCode = false;
            }
        }

        /// <summary>
        /// First blanks every cell listed in _cellPoint, then writes each assigned slot's number
        /// plus one into its recorded cell. Slot i is shown in _cellPoint[i], so an address of 0
        /// appears as 1.
        /// </summary>
        private void SetAddress()
        {
            foreach (Point p in this._cellPoint)
            {
                this.dataGridView1[p.X, p.Y].Value = null;
            }
            for (int i = 0; i < this._address.Count; i++)
            {
                // Returns with nothing shown when there are no position entries.
                if (this._Point.Count == 0)
                {
                    return;
                }
                if (this._address[i] != -1)
                {
                    int Row = this._cellPoint[i].Y;
                    int Column = this._cellPoint[i].X;

                    // Where two slots map to the same cell, only the first one's number is shown.
                    if (dataGridView1[Column, Row].Value == null)
                    {
                        dataGridView1[Column, Row].Value = _address[i] + 1;
                    }
                }
            }
        }

        /// <summary>
        /// 撤销设置
        /// </summary>
        private void UndoSet()
        {
            // Finds the most recently filled slot (the highest index not equal to -1) and frees
            // it. If an earlier slot exists, that slot's cell is selected and its values are
            // loaded into the panel, with both flags set so that neither the selection nor the
            // control changes write back.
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
                        if (i > 0)
                        {
                            TextChange = false;
                            dataGridView1.ClearSelection();
                            dataGridView1[this._cellPoint[i - 1].X, this._cellPoint[i - 1].Y].Selected = true;
                            this.panel12.Enabled = true;
                            Number.Value = _address[i - 1] + 1;
                            ViewX.Value = _Point[i - 1].X;
                            ViewY.Value = _Point[i - 1].Y;
                            SetRotation(_Rotate[i - 1]);
                        }
                        else
                        {
                            dataGridView1.ClearSelection();
                            this.panel12.Enabled = false;
                        }
                        // The slot's rotation code is left as it was; only the order, position,
                        // cell text and _cellPoint entry are reset.
                        _address[i] = -1;
                        _Point[i] = new Point(0, 0);
                        this.dataGridView1[this._cellPoint[i].X, this._cellPoint[i].Y].Value = null;
                        this._cellPoint.RemoveAt(i);
                    }
                    finally
                    {
                        TextChange = true;
                        this._isCode = false;
                    }
                    // Only one slot is undone per call.
                    break;
                }
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void AddressClear(int cNum, int rNum)
        {
            // Resets all slots to free for a cNum × rNum grid. For example, 4 × 2 gives 8 entries
            // of -1 with positions (0,0) and rotation 0. _cellPoint is left empty because it grows
            // only as cells are assigned.
            _address.Clear();
            _Point.Clear();
            _Rotate.Clear();
            _cellPoint.Clear();
            for (int i = 0; i < cNum * rNum; i++)
            {
                _address.Add(-1);
                _Point.Add(new Point(0, 0));
                _Rotate.Add(0);
            }
        }

        /// <summary>
        /// Gives the current cell the lowest free slot i as its order, shown as i+1, and its
        /// default position from _OldPoint. If no slot is free, nothing changes.
        /// </summary>
        private void SetSingleAddress()
        {
            if (_isCode)
            {
                return;
            }
            DataGridViewCell c = dataGridView1.CurrentCell;
            if (c.Value == null)
            {
                for (int i = 0; i < _address.Count; i++)
                {
                    if (_address[i] == -1)
                    {
                        _address[i] = i;
                        // Row-major index of the cell into _OldPoint. For example, with 4 columns,
                        // column 2 row 1 gives 2 + 1×4 = 6, which is (2×ScanSize.X, 1×ScanSize.Y).
                        int n = c.ColumnIndex % ModeData.ScanNumber.X + c.RowIndex * ModeData.ScanNumber.X;
                        _cellPoint.Add(new Point(c.ColumnIndex, c.RowIndex));
                        _Point[i] = _OldPoint[n];
                        _Rotate[i] = 0;
                        c.Value = _address[i] + 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 查找选中方格数据
        /// </summary>
        private int SearchNo(int a, int b)
        {
            // Returns the index in _cellPoint of the entry for column a and row b, or 0 when no
            // entry matches.
            int no = 0;
            for (int i = 0; i < this._cellPoint.Count; i++)
            {
                if (a == this._cellPoint[i].X)
                {
                    if (b == this._cellPoint[i].Y)
                    {
                        return no = i;
                    }
                }
            }
            return no;
        }

        /// <summary>
        /// 获取带载图像原始数据
        /// </summary>
        private void GetData()
        {
            // Any exception while building the list is ignored, which leaves _OldPoint empty or
            // partly filled.
            try
            {
                _OldPoint = new List<Point>();
                for (int Row = 0; Row < ModeData.ScanNumber.Y; Row++)
                {
                    for (int Column = 0; Column < ModeData.ScanNumber.X; Column++)
                    {
                        // Cells sit edge to edge. For example, with ScanSize (64,32), column 2 row
                        // 1 starts at (128,32).
                        _OldPoint.Add(new Point(Column * ModeData.ScanSize.X, Row * ModeData.ScanSize.Y));
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 旋转

        /// <summary>
        /// Maps the label text back to a rotation code; any other text gives 0.
        /// </summary>
        private byte GetRotation()
        {
            byte rotation = 0;
            switch (this.lblRotation.Text)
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
                default:
                    break;
            }
            return rotation;
        }

        /// <summary>
        /// Codes outside 0–3 leave the label unchanged.
        /// </summary>
        private void SetRotation(int rotation)
        {
            switch (rotation)
            {
                case 0:
                    this.lblRotation.Text = "0°";
                    break;
                case 1:
                    this.lblRotation.Text = "90°";
                    break;
                case 2:
                    this.lblRotation.Text = "180°";
                    break;
                case 3:
                    this.lblRotation.Text = "270°";
                    break;
                default:
                    break;
            }
        }

        private void lblRotation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Opens the rotation menu just below the label's bottom edge, only on a left
                // click.
                this.ctmsRotation.Show(lblRotation, new Point(0, this.lblRotation.Size.Height));
            }
        }

        /// <summary>
        /// Shared by lblRotation and lblCompelet, so the sender must be a Label; this swaps in the
        /// hover image, and MouseLeave restores the normal one.
        /// </summary>
        private void lblRotation_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Image = Properties.Resources._122;
        }

        private void lblRotation_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            lb.Image = Properties.Resources._121;
        }

        /// <summary>
        /// Handles all four rotation menu items. Each item's Tag, "0" to "3", picks the label text,
        /// and GetRotation turns that text back into the code stored for every selected numbered
        /// cell.
        /// </summary>
        private void tsmItem0_Click(object sender, EventArgs e)
        {
            this.lblRotation.Text = "0°";
            ToolStripMenuItem tsm = (ToolStripMenuItem)sender;
            int i = Convert.ToInt16(tsm.Tag.ToString());
            switch (i)
            {
                case 0:
                    this.lblRotation.Text = "0°";
                    break;
                case 1:
                    this.lblRotation.Text = "90°";
                    break;
                case 2:
                    this.lblRotation.Text = "180°";
                    break;
                case 3:
                    this.lblRotation.Text = "270°";
                    break;
            }

            DataGridViewSelectedCellCollection sc = dataGridView1.SelectedCells;
            foreach (DataGridViewCell c in sc)
            {
                if (c.Value != null)
                {
                    int no = SearchNo(c.ColumnIndex, c.RowIndex);
                    this._Rotate[no] = GetRotation();
                }
            }
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// Selecting a numbered cell loads its order, position and rotation into the panel, with
        /// TextChange false so the ValueChanged handlers skip writing them back. Selecting an empty
        /// cell assigns it the next order instead. Any exception, including out-of-range values for
        /// the up-down controls, is ignored.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (_isCode)
            {
                return;
            }
            TextChange = false;
            DataGridViewCell c = dataGridView1.CurrentCell;
            try
            {
                if (c.Value != null)
                {
                    this.panel12.Enabled = true;
                    int no = SearchNo(c.ColumnIndex, c.RowIndex);
                    Number.Value = _address[no] + 1;
                    ViewX.Value = _Point[no].X;
                    ViewY.Value = _Point[no].Y;
                    SetRotation(_Rotate[no]);
                }
                else
                {
                    SetSingleAddress();
                }
            }
            catch { }
            TextChange = true;
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            UndoSet();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Frees every slot and blanks every cell; _isCode keeps ClearSelection from assigning
            // a number.
            try
            {
                _isCode = true;
                this.panel12.Enabled = false;
                AddressClear(ModeData.ScanNumber.X, ModeData.ScanNumber.Y);
                for (int y = 0; y < ModeData.ScanNumber.Y; y++)
                {
                    for (int x = 0; x < ModeData.ScanNumber.X; x++)
                    {
                        dataGridView1[x, y].Value = null;
                    }
                }
                dataGridView1.ClearSelection();
            }
            finally
            {
                _isCode = false;
            }
        }

        private void lblCompelet_MouseDown(object sender, MouseEventArgs e)
        {
            // The lists are written into ModeData before the check, so ModeData holds the edits
            // even when the check fails and the dialog stays open.
            ControlValue2Data();
            Size DistrobutorSize;
            bool isValid = calculate.JudgeMode(ModeData.m_szModeSize, 0, out DistrobutorSize);
            if (!isValid)
            {
                MessageBox.Show("端口带载已经越界，请重新输入", _resources.GetString("String55"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets the order of every selected numbered cell to the shown value minus one. Other cells
        /// are not checked, so two cells can end up with the same number.
        /// </summary>
        private void Number_ValueChanged(object sender, EventArgs e)
        {
            if (TextChange == false)
            {
                return;
            }
            DataGridViewSelectedCellCollection sc = dataGridView1.SelectedCells;
            foreach (DataGridViewCell c in sc)
            {
                try
                {
                    if (c.Value != null)
                    {
                        int no = SearchNo(c.ColumnIndex, c.RowIndex);
                        _address[no] = (int)Number.Value - 1;
                        c.Value = _address[no] + 1;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// With several cells selected, each numbered cell gets the entered X. With one cell
        /// selected, that cell and every numbered cell to its right in the same row are spaced one
        /// ScanSize.X apart. For example, X 100, width 64, start column 1: column 3 gets 100 + 64×2
        /// = 228.
        /// </summary>
        private void ViewX_ValueChanged(object sender, EventArgs e)
        {
            if (TextChange == false)
            {
                return;
            }
            DataGridViewSelectedCellCollection sc = dataGridView1.SelectedCells;
            if (sc.Count > 1)
            {
                foreach (DataGridViewCell c in sc)
                {
                    if (c.Value != null)
                    {
                        int no = SearchNo(c.ColumnIndex, c.RowIndex);
                        _Point[no] = new Point((int)ViewX.Value, _Point[no].Y);
                    }
                }
            }
            else
            {
                int Column = dataGridView1.SelectedCells[0].ColumnIndex;
                int Row = dataGridView1.SelectedCells[0].RowIndex;
                for (int i = Column; i < dataGridView1.ColumnCount; i++)
                {
                    int no = SearchNo(i, Row);
                    // The Value check comes first, so SearchNo's fallback of 0 is never used for
                    // an empty cell.
                    if (dataGridView1[i, Row].Value != null && _address[no] != -1)
                    {
                        int value = (int)ViewX.Value + ModeData.ScanSize.X * (i - Column);
                        _Point[no] = new Point(value, _Point[no].Y);
                    }
                }
            }
        }

        /// <summary>
        /// Works like ViewX_ValueChanged for Y: with one cell selected, that cell and every
        /// numbered cell below it in the same column get positions one ScanSize.Y apart.
        /// </summary>
        private void ViewY_ValueChanged(object sender, EventArgs e)
        {
            if (TextChange == false)
            {
                return;
            }
            DataGridViewSelectedCellCollection sc = dataGridView1.SelectedCells;
            if (sc.Count > 1)
            {
                foreach (DataGridViewCell c in sc)
                {
                    if (c.Value != null)
                    {
                        int no = SearchNo(c.ColumnIndex, c.RowIndex);
                        _Point[no] = new Point(_Point[no].X, (int)ViewY.Value);
                    }
                }
            }
            else
            {
                int Column = dataGridView1.SelectedCells[0].ColumnIndex;
                int Row = dataGridView1.SelectedCells[0].RowIndex;
                for (int i = Row; i < dataGridView1.RowCount; i++)
                {
                    int no = SearchNo(Column, i);
                    if (dataGridView1[Column, i].Value != null && _address[no] != -1)
                    {
                        int value = (int)ViewY.Value + ModeData.ScanSize.Y * (i - Row);
                        _Point[no] = new Point(_Point[no].X, value);
                    }
                }
            }
        }

        #endregion
    }
}
