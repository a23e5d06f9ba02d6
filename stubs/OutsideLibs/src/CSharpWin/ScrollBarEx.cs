// Stands in for the outside library CSharpWin (HScrollBarEx, VScrollBarEx): plain scroll bars;
// the callers use only Value, Minimum, Maximum, LargeChange, Visible, Scroll and ValueChanged.
using System.Windows.Forms;

namespace CSharpWin
{
    public class HScrollBarEx : HScrollBar
    {
    }

    public class VScrollBarEx : VScrollBar
    {
    }
}
