/*
 * Draws one clickable module cell on a grid, with four thick side bars that the user toggles by
 * clicking. Each cell sits at its row and column in a grid of 80-unit squares scaled by a ratio.
 * The ratio is applied at load and again by SetFrmRatio, which also picks the label font size. A
 * click flips that side's public flag and paints the bar red or back to grey. It then reports the
 * scan index, module index, side number and whether any side is still selected to the parent
 * passed into the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.BrightDarkLines
{
    public partial class UCModuleInfo : UserControl
    {
        /// <summary>
        /// Grid row and column, and the scale factor applied to the 80-unit cell size.
        /// </summary>
        private int m_nRowIndex;
        private int m_nColIndex;
        private double m_dbRatio;

        private B_WindowInterface m_iParent;

        /// <summary>
        /// Per-side selection flags, which the mouse handlers flip before repainting, so the checks
        /// in SetSelectLine and SetUnselectLine see the new state.
        /// </summary>
        public bool m_bLeftSelected { get; set; }

        public bool m_bTopSelected { get; set; }

        public bool m_bRightSelected { get; set; }

        public bool m_bBottomSelected { get; set; }

        public int m_nScanIndex { get; set; }

        public int m_nModuleIndex { get; set; }

        public UCModuleInfo(B_WindowInterface parent,int nRow, int nCol,string strInfo,double dbRatio,int nScanIndex,int nModuleIndex)
        {
            InitializeComponent();

            m_iParent = parent;
            m_nRowIndex = nRow;
            m_nColIndex = nCol;
            lblIndex.Text = strInfo;
            m_dbRatio = dbRatio;
            m_nScanIndex = nScanIndex;
            m_nModuleIndex = nModuleIndex;
        }

        private void UCModuleInfo_Load(object sender, System.EventArgs e)
        {
            // Position and size follow the cell grid: column 3, row 2 at ratio 0.5 give location
            // (120, 80) and a 40 by 40 size. Convert.ToInt32 rounds halves to the nearest even
            // number.
            int x = Convert.ToInt32(m_nColIndex * 80 * m_dbRatio);
            int y = Convert.ToInt32(m_nRowIndex * 80 * m_dbRatio);
            this.Location = new System.Drawing.Point(x,y);

            this.Size = new System.Drawing.Size(Convert.ToInt32(80 * m_dbRatio), Convert.ToInt32(80 * m_dbRatio));
        }

        public void SetFrmRatio(double dbRatio)
        {
            m_dbRatio = dbRatio;
            int x = Convert.ToInt32(m_nColIndex * 80 * m_dbRatio);
            int y = Convert.ToInt32(m_nRowIndex * 80 * m_dbRatio);
            this.Location = new System.Drawing.Point(x, y);

            this.Size = new System.Drawing.Size(Convert.ToInt32(80 * m_dbRatio), Convert.ToInt32(80 * m_dbRatio));

            // Font size steps with the ratio: below 0.45 is 4 point, below 0.55 is 5, below 0.65
            // is 6, below 0.75 is 7, and anything higher is 9, so a ratio of 0.5 gives 5 point.
            if(m_dbRatio < 0.45)
            {
                this.lblIndex.Font = new Font(lblIndex.Font.FontFamily, 4, lblIndex.Font.Style);
                return;
            }
            if(m_dbRatio < 0.55)
            {
                this.lblIndex.Font = new Font(lblIndex.Font.FontFamily, 5, lblIndex.Font.Style);
                return;
            }
            if(m_dbRatio < 0.65)
            {
                this.lblIndex.Font = new Font(lblIndex.Font.FontFamily, 6, lblIndex.Font.Style);
                return;
            }
            if(m_dbRatio < 0.75)
            {
                this.lblIndex.Font = new Font(lblIndex.Font.FontFamily, 7, lblIndex.Font.Style);
                return;
            }
            this.lblIndex.Font = new Font(lblIndex.Font.FontFamily, 9, lblIndex.Font.Style);
        }

        /// <summary>
        /// Side numbers used throughout are 0 left, 1 top, 2 right, 3 bottom.
        /// </summary>
        private void plLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if(m_bLeftSelected)
            {
                m_bLeftSelected = false;
                SetUnselectLine(0);
            }
            else
            {
                m_bLeftSelected = true;
                SetSelectLine(0);
            }
        }

        private void plTop_MouseDown(object sender, MouseEventArgs e)
        {
            if(m_bTopSelected)
            {
                m_bTopSelected = false;
                SetUnselectLine(1);
            }
            else
            {
                m_bTopSelected = true;
                SetSelectLine(1);
            }
        }

        private void plRight_MouseDown(object sender, MouseEventArgs e)
        {
            if(m_bRightSelected)
            {
                m_bRightSelected = false;
                SetUnselectLine(2);
            }
            else
            {
                m_bRightSelected = true;
                SetSelectLine(2);
            }
        }

        private void plBottom_MouseDown(object sender, MouseEventArgs e)
        {
            if(m_bBottomSelected)
            {
                m_bBottomSelected = false;
                SetUnselectLine(3);
            }
            else
            {
                m_bBottomSelected = true;
                SetSelectLine(3);
            }
        }

        /// <summary>
        /// Paints the chosen side red; an index outside 0 to 3 paints nothing but still notifies
        /// the parent.
        /// </summary>
        private void SetSelectLine(int nLine)
        {
            switch(nLine)
            {
                case 0:
                    plLeft.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    plTop.BackColor = System.Drawing.Color.Red;
                    break;
                case 2:
                    plRight.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    plBottom.BackColor = System.Drawing.Color.Red;
                    break;
            }
            // The flag for this side was just set, so when this is called from a click handler the
            // parent is always told true here.
            if(m_bLeftSelected || m_bTopSelected || m_bRightSelected || m_bBottomSelected)
            {
                m_iParent.SetSelect(m_nScanIndex, m_nModuleIndex, true, nLine);
            }
            else
            {
                m_iParent.SetSelect(m_nScanIndex, m_nModuleIndex, false, nLine);
            }
        }

        /// <summary>
        /// Restores the grey that the designer gives every bar, then tells the parent true only if
        /// another side is still selected.
        /// </summary>
        private void SetUnselectLine(int nLine)
        {
            Color c = Color.FromArgb(230,230,230);
            switch (nLine)
            {
                case 0:
                    plLeft.BackColor = c;
                    break;
                case 1:
                    plTop.BackColor = c;
                    break;
                case 2:
                    plRight.BackColor = c;
                    break;
                case 3:
                    plBottom.BackColor = c;
                    break;
            }
            if (m_bLeftSelected || m_bTopSelected || m_bRightSelected || m_bBottomSelected)
            {
                m_iParent.SetSelect(m_nScanIndex, m_nModuleIndex, true, nLine);
            }
            else
            {
                m_iParent.SetSelect(m_nScanIndex, m_nModuleIndex, false, nLine);
            }
        }
}
}
