// Stands in for the outside library XPTable (XPTable.Editors, XPTable.Renderers), as far as
// the playlist table's Designer uses them.
using System.Drawing;

namespace XPTable.Editors
{
    /// <summary>What starts editing a cell of an editable column.</summary>
    public enum EditStartAction
    {
        DoubleClick,
        SingleClick
    }
}

namespace XPTable.Renderers
{
    /// <summary>Colour of the drop marker while rows are dragged.</summary>
    public class DragDropRenderer
    {
        public Color ForeColor { get; set; }
    }
}
