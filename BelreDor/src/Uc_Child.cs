using System.Windows.Forms;

namespace BelreDor
{
    /// <summary>
    /// One cell of the touch-area grid in FrmInteractiveTest: a plain coloured area shown while
    /// its sensor reports a touch.
    /// </summary>
    public class Uc_Child : UserControl
    {
    }
}
