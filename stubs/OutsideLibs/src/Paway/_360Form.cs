// Stands in for the outside library Paway.Windows.Forms (_360Form), the base of the screen
// editors: a Form that can switch itself to double-buffered user painting.
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class _360Form : Form
    {
        protected void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
    }
}
