/*
 * Draws a cabinet layout image and saves it as a JPEG. The constructor makes a white bitmap and
 * four pens. SavePictrue draws four ports' cabinet grids, writes a caption in the bottom strip,
 * then saves. Drawing builds up on the one bitmap, so each later save draws over what is already
 * there.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace BelreDor.BLL.GUI
{
    public class CDrawC5CMapping
    {
        CC5CMainDataInfo m_mainData;
        Bitmap m_bitmap;
        Graphics m_graphics;
        Pen[] m_myPen;
        public CDrawC5CMapping(CC5CMainDataInfo mainData, Size s)
        {
            // For a 400x300 size this gives a 600x550 bitmap; the extra 100 rows hold the caption.
            m_bitmap = new Bitmap((int)(s.Width * 1.5), (int)(s.Height * 1.5) + 100);
            m_graphics = Graphics.FromImage(m_bitmap);
            SolidBrush whiteBrush = new SolidBrush(Color.White);
            m_graphics.FillRectangle(whiteBrush, 0, 0, m_bitmap.Width, m_bitmap.Height);
            m_myPen = new Pen[4];
            m_myPen[0] = new Pen(Color.Red, 2);
            m_myPen[1] = new Pen(Color.Green, 2);
            m_myPen[2] = new Pen(Color.Blue, 2);
            m_myPen[3] = new Pen(Color.Black, 2);
            m_mainData = mainData;
        }
        public bool SavePictrue(string strFileName, string strTip)
        {
            if (DrawMain() == false) return false;
            DrawTip(strTip);
            // Only the save is guarded, so a failed write returns false while drawing errors still
            // throw.
            try
            {
                m_bitmap.Save(strFileName, ImageFormat.Jpeg);
                return true;
            }
            catch
            {
                return false;
            }
        }
        bool DrawMain()
        {
            // Needs at least four port entries; port i is drawn with pen i, in red, green, blue,
            // then black.
            for (int i = 0; i < 4; i++)
                DrawMainPort(m_mainData.mainPortData[i], m_myPen[i]);
            return true;  
        }
        bool DrawMainPort(CC5CMainPortInfo mainPort, Pen myPen)
        {
            Point ps, pe;
            // The port origin is scaled by 1.1 but cabinet sizes are not, so (100, 50) becomes
            // (110, 55).
            ps = new Point(Convert.ToInt32(mainPort.PortStart.X * 1.1), Convert.ToInt32(mainPort.PortStart.Y * 1.1));
            Font font = new Font("Arial", 7);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            for (int i = 0; i < mainPort.m_nCabinetNumX; i++)
                for (int j = 0; j < mainPort.m_nCabinetNumY; j++)
                {
                    Point p;
                    p = new Point();
                    // Cabinet (i, j) sits i widths right and j heights down; width 64 with i = 2
                    // gives an offset of 128.
                    p.X = ps.X + i * mainPort.m_nCabinetWidth;
                    p.Y = ps.Y + j * mainPort.m_nCabinetHeight;
                    m_graphics.DrawRectangle(myPen, p.X, p.Y, mainPort.m_nCabinetWidth, mainPort.m_nCabinetHeight);
                    // Each view entry matching this cell labels it with its 1-based index;
                    // duplicate entries draw overlapping numbers.
                    for (int k = 0; k < mainPort.pCabinetView.Length; k++)
                        if (i == mainPort.pCabinetView[k].X && j == mainPort.pCabinetView[k].Y)
                        {
                            // Moving 6 pixels up and left from the cell centre roughly centres the
                            // small number.
                            Point pp = new Point(p.X + mainPort.m_nCabinetWidth / 2 - 6, p.Y + mainPort.m_nCabinetHeight / 2 - 6);
                            m_graphics.DrawString((k+1).ToString(), font, solidBrush, pp);
                        }
                }
            return true;
        }
        bool DrawTip(string strTip)
        {
            Font font = new Font("Arial", 10);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            Point p;
            p = new Point();
            p.X = 0;
            // The caption starts at the left edge of the 100-pixel strip added in the constructor.
            p.Y = m_bitmap.Height - 100;
            m_graphics.DrawString(strTip, font, solidBrush, p);
            return true;
        }
    }
}
