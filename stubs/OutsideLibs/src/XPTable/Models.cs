// Stands in for the outside library XPTable (its models: rows, cells, columns, selections), as
// far as the playlist table uses it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace XPTable.Models
{
    public class Cell
    {
        public Cell(string text)
        {
            Text = text;
        }

        public Cell(object data)
        {
            Data = data;
            Text = data == null ? string.Empty : data.ToString();
        }

        public string Text { get; set; }

        public object Data { get; set; }
    }

    public class CellCollection : Collection<Cell>
    {
    }

    public class Row
    {
        private readonly CellCollection _cells = new CellCollection();

        internal RowCollection Owner;

        public CellCollection Cells
        {
            get { return _cells; }
        }

        /// <summary>Whatever the caller keeps with the row (the playlist keeps the file path).</summary>
        public object Tag { get; set; }

        /// <summary>The row's place in its table model, or -1 when it is in none.</summary>
        public int Index
        {
            get { return Owner == null ? -1 : Owner.IndexOf(this); }
        }
    }

    public class RowCollection : Collection<Row>
    {
        private readonly TableModel _model;

        internal RowCollection(TableModel model)
        {
            _model = model;
        }

        protected override void InsertItem(int index, Row item)
        {
            base.InsertItem(index, item);
            item.Owner = this;
            _model.Changed();
        }

        protected override void SetItem(int index, Row item)
        {
            this[index].Owner = null;
            base.SetItem(index, item);
            item.Owner = this;
            _model.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _model.Changed();
        }

        protected override void ClearItems()
        {
            foreach (Row row in this)
                row.Owner = null;
            base.ClearItems();
            _model.Changed();
        }
    }

    /// <summary>The selected row (the table selects whole rows, one at a time).</summary>
    public class Selections
    {
        private readonly TableModel _model;
        private Row _row;

        internal Selections(TableModel model)
        {
            _model = model;
        }

        public Row[] SelectedItems
        {
            get { return _row != null && _row.Owner == _model.Rows ? new[] { _row } : new Row[0]; }
        }

        public void SelectCell(int row, int column)
        {
            _row = row >= 0 && row < _model.Rows.Count ? _model.Rows[row] : null;
            _model.Changed();
        }

        public bool IsRowSelected(Row row)
        {
            return row != null && row == _row;
        }
    }

    public class TableModel : Component
    {
        internal Table Table;

        public TableModel()
        {
            Rows = new RowCollection(this);
            Selections = new Selections(this);
        }

        public RowCollection Rows { get; private set; }

        public Selections Selections { get; private set; }

        internal void Changed()
        {
            if (Table != null)
                Table.ModelChanged();
        }
    }

    public abstract class Column : Component
    {
        private int _width = 75;

        protected Column()
        {
            Editable = true;
        }

        public string Text { get; set; }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public bool Editable { get; set; }

        public bool IsTextTrimmed { get; set; }

        internal virtual Control CreateEditor(Cell cell)
        {
            return new TextBox { Text = cell.Text };
        }

        internal virtual void Commit(Control editor, Cell cell)
        {
            cell.Text = editor.Text;
        }
    }

    public class TextColumn : Column
    {
    }

    /// <summary>A column of whole numbers; an edit stores the number as the cell's Data.</summary>
    public class NumberColumn : Column
    {
        internal override Control CreateEditor(Cell cell)
        {
            NumericUpDown num = new NumericUpDown { Maximum = int.MaxValue };
            int value;
            if (cell.Data != null && int.TryParse(cell.Data.ToString(), out value))
                num.Value = Math.Max(0, value);
            return num;
        }

        internal override void Commit(Control editor, Cell cell)
        {
            // Mono's NumericUpDown takes typed digits into Value only when it validates
            int value;
            if (!int.TryParse(editor.Text, out value) || value < 0)
                value = (int)((NumericUpDown)editor).Value;
            cell.Data = value;
            cell.Text = value.ToString();
        }
    }

    public class ColumnCollection : Collection<Column>
    {
        public void AddRange(Column[] columns)
        {
            foreach (Column c in columns)
                Add(c);
        }
    }

    public class ColumnModel : Component
    {
        private readonly ColumnCollection _columns = new ColumnCollection();

        public ColumnCollection Columns
        {
            get { return _columns; }
        }
    }

    /// <summary>Binds data-source columns to table columns; the table here is never data-bound.</summary>
    public class DataSourceColumnBinder
    {
    }
}
