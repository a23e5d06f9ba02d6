// Stands in for the outside library ListViewEx1 (a ListView with in-place editing of subitems).
// A click (or double click, with DoubleClickActivation) on a subitem raises SubItemClicked;
// StartEditing lays the given editor control over that subitem, and Enter or leaving the
// editor writes its text into the subitem (Escape drops the edit).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEx1
{
    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }

        public int SubItem { get; private set; }
    }

    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public class ListViewEx1 : ListView
    {
        private Control _editor;
        private ListViewItem _editItem;
        private int _editSubItem;

        private bool _deferred;

        public event SubItemEventHandler SubItemClicked;

        /// <summary>
        /// The rows. Mono lays the whole list out again for each row added, so a table of
        /// thousands of rows took minutes to fill: while rows change the layout waits, and is done
        /// once the current message has been handled, or the list is shown (or before a row is hit
        /// or edited).
        /// </summary>
        public new ListViewItemCollection Items
        {
            get
            {
                if (!_deferred)
                {
                    _deferred = true;
                    BeginUpdate();
                    if (IsHandleCreated)
                        BeginInvoke((MethodInvoker)LayOut);
                }
                return base.Items;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LayOut();
        }

        private void LayOut()
        {
            if (!_deferred || IsDisposed)
                return;
            _deferred = false;
            EndUpdate();
        }

        /// <summary>True: a double click starts editing; false: a single click does.</summary>
        public bool DoubleClickActivation { get; set; }

        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            if (SubItemClicked != null)
                SubItemClicked(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation && e.Button == MouseButtons.Left)
                EditAt(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                EditAt(e.Location);
        }

        private void EditAt(Point p)
        {
            LayOut();
            ListViewItem item = GetItemAt(p.X, p.Y);
            if (item == null)
                return;
            int subItem = SubItemAt(item, p.X);
            if (subItem >= 0)
                OnSubItemClicked(new SubItemEventArgs(item, subItem));
        }

        /// <summary>Columns in the order they are shown (AllowColumnReorder may move them).</summary>
        private ColumnHeader[] ShownColumns()
        {
            ColumnHeader[] cols = new ColumnHeader[Columns.Count];
            ((System.Collections.ICollection)Columns).CopyTo(cols, 0);
            Array.Sort(cols, (a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return cols;
        }

        private int SubItemAt(ListViewItem item, int x)
        {
            int left = item.GetBounds(ItemBoundsPortion.Entire).Left;
            foreach (ColumnHeader col in ShownColumns())
            {
                if (x >= left && x < left + col.Width)
                    return col.Index;
                left += col.Width;
            }
            return -1;
        }

        private Rectangle SubItemBounds(ListViewItem item, int subItem)
        {
            Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
            int left = row.Left;
            foreach (ColumnHeader col in ShownColumns())
            {
                if (col.Index == subItem)
                    return new Rectangle(left, row.Top, col.Width, row.Height);
                left += col.Width;
            }
            return Rectangle.Empty;
        }

        public void StartEditing(Control c, ListViewItem item, int subItem)
        {
            EndEditing(true);
            LayOut();
            Rectangle r = SubItemBounds(item, subItem);
            if (r.IsEmpty)
                return;
            if (c.Parent != null)
                r = c.Parent.RectangleToClient(RectangleToScreen(r));
            c.Bounds = r;
            while (item.SubItems.Count <= subItem)
                item.SubItems.Add(string.Empty);
            c.Text = item.SubItems[subItem].Text;
            _editor = c;
            _editItem = item;
            _editSubItem = subItem;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
            c.Leave += Editor_Leave;
            c.KeyPress += Editor_KeyPress;
        }

        public void EndEditing(bool acceptChanges)
        {
            Control c = _editor;
            if (c == null)
                return;
            _editor = null;
            c.Leave -= Editor_Leave;
            c.KeyPress -= Editor_KeyPress;
            if (acceptChanges)
                _editItem.SubItems[_editSubItem].Text = c.Text;
            c.Visible = false;
            _editItem = null;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return || e.KeyChar == (char)Keys.Escape)
            {
                EndEditing(e.KeyChar == (char)Keys.Return);
                e.Handled = true;
            }
        }
    }
}
