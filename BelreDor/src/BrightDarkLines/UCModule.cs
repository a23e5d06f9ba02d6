/*
 * Shows one module cell as a text label framed by four thin side bars, whose colours are set at
 * construction and can later be changed one side at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.BrightDarkLines
{
    public partial class UCModule : UserControl
    {
        public UCModule(string strInfo, Color[] c)
        {
            InitializeComponent();

            lblInfo.Text = strInfo;

            // The colour array is read in the order left, top, right, bottom, so it needs at least
            // four entries.
            plLeft.BackColor = c[0];
            plTop.BackColor = c[1];
            plRight.BackColor = c[2];
            plBottom.BackColor = c[3];
        }
        
        private void UCModule_Load(object sender, System.EventArgs e)
        {
            // A control under 32 pixels high gets a 7 point font, and any taller one gets 9 point.
            if (this.Size.Height < 32)
            {
                this.Font = new Font(lblInfo.Font.FontFamily, 7, lblInfo.Font.Style);
            }
            else
            {
                this.Font = new Font(lblInfo.Font.FontFamily, 9, lblInfo.Font.Style);
            }
        }

        public void SetLeftColor(Color c)
        {
            plLeft.BackColor = c;
        }

        public void SetRightColor(Color c)
        {
            plRight.BackColor = c;
        }

        public void SetTopColor(Color c)
        {
            plTop.BackColor = c;
        }

        public void SetBottomColor(Color c)
        {
            plBottom.BackColor = c;
        }

    }
}
