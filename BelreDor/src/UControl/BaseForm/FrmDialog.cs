using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.UControl.BaseForm
{
    /// <summary>
    /// Base of the program's dialogs: the program's blue background under the light text the
    /// dialogs set, a fixed border that the user cannot size unless IsResize is set.
    /// </summary>
    public class FrmDialog : Form
    {
        private bool _isResize;

        public FrmDialog()
        {
            this.BackColor = Color.FromArgb(0, 92, 157);
            this.ForeColor = SystemColors.ControlLightLight;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Whether the user may size the dialog (and maximize it).
        /// </summary>
        [DefaultValue(false)]
        public bool IsResize
        {
            get { return _isResize; }
            set
            {
                _isResize = value;
                this.FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                this.MaximizeBox = value;
            }
        }
    }
}
