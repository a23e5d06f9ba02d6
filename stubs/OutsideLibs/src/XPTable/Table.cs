// Stands in for the outside library XPTable (its Table control): draws a header and the rows
// of its TableModel, selects a row on click, scrolls, and edits a cell of an editable column
// in place (Enter or leaving the editor keeps the edit, Escape drops it).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Renderers;

namespace XPTable.Models
{
    public class Table : Control, ISupportInitialize
    {
        private TableModel _tableModel;
        private ColumnModel _columnModel;
        private readonly VScrollBar _scroll = new VScrollBar();
        private Control _editor;
        private Cell _editCell;
        private Column _editColumn;

        public Table()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BorderColor = Color.Black;
            UnfocusedBorderColor = Color.Gray;
            SelectionForeColor = SystemColors.HighlightText;
            HeaderStyle = ColumnHeaderStyle.Clickable;
            EditStartAction = EditStartAction.DoubleClick;
            _scroll.Dock = DockStyle.Right;
            _scroll.Visible = false;
            _scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(_scroll);
        }

        public TableModel TableModel
        {
            get { return _tableModel; }
            set
            {
                EndEditing(false);
                if (_tableModel != null)
                    _tableModel.Table = null;
                _tableModel = value;
                if (value != null)
                    value.Table = this;
                ModelChanged();
            }
        }

        public ColumnModel ColumnModel
        {
            get { return _columnModel; }
            set { _columnModel = value; Invalidate(); }
        }

        public Row[] SelectedItems
        {
            get { return _tableModel == null ? new Row[0] : _tableModel.Selections.SelectedItems; }
        }

        public EditStartAction EditStartAction { get; set; }

        public Color BorderColor { get; set; }

        public Color UnfocusedBorderColor { get; set; }

        public Color SelectionForeColor { get; set; }

        public Color SortedColumnBackColor { get; set; }

        public bool FullRowSelect { get; set; }

        public bool GridLinesContrainedToData { get; set; }

        public ColumnHeaderStyle HeaderStyle { get; set; }

        public bool StableSort { get; set; }

        public string DataMember { get; set; }

        public DataSourceColumnBinder DataSourceColumnBinder { get; set; }

        public DragDropRenderer DragDropRenderer { get; set; }

        private int RowHeight
        {
            get { return Font.Height + 6; }
        }

        private int HeaderHeight
        {
            get { return HeaderStyle == ColumnHeaderStyle.None ? 0 : RowHeight; }
        }

        private int VisibleRows
        {
            get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ModelChanged();
        }

        internal void ModelChanged()
        {
            int rows = _tableModel == null ? 0 : _tableModel.Rows.Count;
            _scroll.Visible = rows > VisibleRows;
            _scroll.Maximum = Math.Max(0, rows - 1);
            _scroll.LargeChange = VisibleRows;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ModelChanged();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int top = _scroll.Value - Math.Sign(e.Delta) * 3;
            _scroll.Value = Math.Max(0, Math.Min(Math.Max(0, _scroll.Maximum - _scroll.LargeChange + 1), top));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int h = RowHeight;
            if (_columnModel != null)
            {
                int x = 0;
                foreach (Column col in _columnModel.Columns)
                {
                    if (HeaderHeight > 0)
                    {
                        Rectangle r = new Rectangle(x, 0, col.Width, HeaderHeight);
                        g.FillRectangle(SystemBrushes.Control, r);
                        g.DrawRectangle(SystemPens.ControlDark, r);
                        TextRenderer.DrawText(g, col.Text, Font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    x += col.Width;
                }
                for (int i = _scroll.Value; _tableModel != null && i < _tableModel.Rows.Count; i++)
                {
                    int y = HeaderHeight + (i - _scroll.Value) * h;
                    if (y > ClientSize.Height)
                        break;
                    Row row = _tableModel.Rows[i];
                    bool selected = _tableModel.Selections.IsRowSelected(row);
                    if (selected)
                        g.FillRectangle(SystemBrushes.Highlight, 0, y, x, h);
                    x = 0;
                    for (int c = 0; c < _columnModel.Columns.Count; c++)
                    {
                        Column col = _columnModel.Columns[c];
                        string text = c < row.Cells.Count ? row.Cells[c].Text : string.Empty;
                        TextRenderer.DrawText(g, text, Font, new Rectangle(x, y, col.Width, h),
                            selected ? SelectionForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        x += col.Width;
                    }
                }
            }
            using (Pen pen = new Pen(Focused ? BorderColor : UnfocusedBorderColor))
            {
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private bool HitTest(Point p, out int rowIndex, out int column)
        {
            rowIndex = column = -1;
            if (_tableModel == null || _columnModel == null || p.Y < HeaderHeight)
                return false;
            rowIndex = _scroll.Value + (p.Y - HeaderHeight) / RowHeight;
            int x = 0;
            for (int c = 0; c < _columnModel.Columns.Count && column < 0; c++)
            {
                if (p.X >= x && p.X < x + _columnModel.Columns[c].Width)
                    column = c;
                x += _columnModel.Columns[c].Width;
            }
            return rowIndex < _tableModel.Rows.Count;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int row, column;
            if (!HitTest(e.Location, out row, out column))
                return;
            _tableModel.Selections.SelectCell(row, column);
            if (e.Button == MouseButtons.Left && EditStartAction == EditStartAction.SingleClick)
                StartEditing(row, column);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, column;
            if (EditStartAction == EditStartAction.DoubleClick && HitTest(e.Location, out row, out column))
                StartEditing(row, column);
        }

        private void StartEditing(int rowIndex, int column)
        {
            EndEditing(true);
            if (column < 0 || !_columnModel.Columns[column].Editable)
                return;
            Row row = _tableModel.Rows[rowIndex];
            while (row.Cells.Count <= column)
                row.Cells.Add(new Cell(string.Empty));
            _editColumn = _columnModel.Columns[column];
            _editCell = row.Cells[column];
            _editor = _editColumn.CreateEditor(_editCell);
            int x = 0;
            for (int c = 0; c < column; c++)
                x += _columnModel.Columns[c].Width;
            _editor.Bounds = new Rectangle(x, HeaderHeight + (rowIndex - _scroll.Value) * RowHeight, _editColumn.Width, RowHeight);
            _editor.Leave += delegate { EndEditing(true); };
            _editor.KeyDown += Editor_KeyDown;
            Controls.Add(_editor);
            _editor.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                EndEditing(e.KeyCode == Keys.Return);
                e.Handled = true;
            }
        }

        private void EndEditing(bool accept)
        {
            Control editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            if (accept)
                _editColumn.Commit(editor, _editCell);
            editor.Visible = false;
            Invalidate();
            // The editor may be ending from its own Leave event: it is removed afterwards.
            MethodInvoker remove = delegate { Controls.Remove(editor); editor.Dispose(); };
            if (IsHandleCreated)
                BeginInvoke(remove);
            else
                remove();
        }
    }
}
