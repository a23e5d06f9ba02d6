/*
 * A borderless, topmost form that shows one UCScanCard per scan-data entry and sizes itself to the
 * bounding box of all their screen rectangles. On load it computes that box, moves and resizes the
 * form to it, and adds the cards. Afterwards callers can shift the form by an offset, recolor
 * lines through the card list, reset all colors, or take the cards off the form for preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.BrightDarkLines
{
    public partial class FrmAssist : Form
    {
        
        private List<CBrigntDarkLineScanData> m_listScanData { get; set; }//所有的箱卡数据
        /// <summary>
        /// Filled in the same order as m_listScanData, so an index here matches a data entry; it is
        /// empty until the Load event runs.
        /// </summary>
        private List<UCScanCard> m_listUCScanCard;
        public FrmAssist(List<CBrigntDarkLineScanData> data)
        {
            InitializeComponent();
            m_listScanData = data;
            m_listUCScanCard = new List<UCScanCard>();
        }

        private void FrmAssist_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            Point location;
            Size size;
            //计算屏幕大小和位置
            CalScreenRange(out location, out size);
            this.Location = location;
            this.Size = size;
            for (int i = 0; i < m_listScanData.Count; i++)
            {
                UCScanCard ucScanCard = new UCScanCard(m_listScanData[i], 2, 2);
                m_listUCScanCard.Add(ucScanCard);
                this.Controls.Add(ucScanCard);
            }
        }

        /// <summary>
        /// Each entry covers nWidth by nHeight starting at (nStartX+nLedStartX,
        /// nStartY+nLedStartY). For example, entries spanning x 0..100 and 100..200 give location X
        /// 0 and width 200. With no entries the sentinels stay, giving location (65536, 65536) and
        /// size (-65536, -65536).
        /// </summary>
        private void CalScreenRange(out Point location, out Size size)
        {
            int minX = 65536;
            int minY = 65536;
            int maxX = 0;
            int maxY = 0;

            for (int i = 0; i < m_listScanData.Count; i++)
            {
                if (m_listScanData[i].nStartX + m_listScanData[i].nLedStartX < minX)
                {
                    minX = m_listScanData[i].nStartX + m_listScanData[i].nLedStartX;
                }
                if (m_listScanData[i].nStartY + m_listScanData[i].nLedStartY < minY)
                {
                    minY = m_listScanData[i].nStartY + m_listScanData[i].nLedStartY;
                }
                if (m_listScanData[i].nStartX + m_listScanData[i].nLedStartX + m_listScanData[i].nWidth > maxX)
                {
                    maxX = m_listScanData[i].nStartX + m_listScanData[i].nWidth + m_listScanData[i].nLedStartX;
                }
                if (m_listScanData[i].nStartY + m_listScanData[i].nLedStartY + m_listScanData[i].nHeight > maxY)
                {
                    maxY = m_listScanData[i].nStartY + m_listScanData[i].nHeight + m_listScanData[i].nLedStartY;
                }
            }
            location = new Point(minX, minY);
            size = new Size(maxX - minX, maxY - minY);
        }

        public void SetSkewValue(int skewX, int skewY)
        {
            Point location;
            Size size;
            //计算屏幕大小和位置
            CalScreenRange(out location, out size);
            // The offset is added to a freshly computed origin rather than the current Location,
            // so repeated calls replace the shift instead of adding to it.
            this.Location = new Point(location.X + skewX, location.Y + skewY);
        }

        public void SetLineColor(int cardindex, int moduleindex, int lineIndex, Color c)
        {
            m_listUCScanCard[cardindex].SetLineColor(moduleindex, lineIndex, c);
        }


        public void SetDefaultColor()
        {
            for (int i = 0; i < m_listUCScanCard.Count; i++)
            {
                m_listUCScanCard[i].SetDefaultColor();
            }      
        }

        public void SetPreview(bool bPreview)
        {
            if (bPreview)
            {
                // Clear only removes the cards from the form; m_listUCScanCard still holds them,
                // so a later false call can add them back.
                this.Controls.Clear();
            }
            else
            {
                for (int i = 0; i < m_listUCScanCard.Count; i++)
                {
                    this.Controls.Add(m_listUCScanCard[i]);
                }   
            }
        }
    }
}
