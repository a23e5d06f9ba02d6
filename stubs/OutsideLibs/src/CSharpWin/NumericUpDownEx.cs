// Stands in for the outside library CSharpWin (NumericUpDownEx): a NumericUpDown whose border
// is drawn in BorderColor; BaseColor and ArrowColor colour the up/down buttons.
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    public class NumericUpDownEx : NumericUpDown
    {
        private Color _borderColor = Color.FromArgb(0, 144, 233);
        private Color _baseColor = Color.FromArgb(0, 92, 157);
        private Color _arrowColor = Color.White;

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; ColourButtons(); }
        }

        public Color ArrowColor
        {
            get { return _arrowColor; }
            set { _arrowColor = value; ColourButtons(); }
        }

        // The up/down buttons are the child that is not the text box.
        private void ColourButtons()
        {
            foreach (Control c in Controls)
            {
                if (!(c is TextBoxBase))
                {
                    c.BackColor = _baseColor;
                    c.ForeColor = _arrowColor;
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
