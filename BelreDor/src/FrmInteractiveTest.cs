/*
 * Shows a borderless, topmost black window covered by a grid of red cells, one per sensor, and
 * displays only the cells named in an index list. SetInteractiveData stores the size and grid
 * shape, then builds the cells through UpdateControls. interactiveAreaIndex shows the listed
 * cells, hides the rest and restarts a 200 ms timer. Each timer tick calls it with an empty list,
 * which hides every cell, so the cells stay visible for about 200 ms after the last update. The
 * mouse handlers let the user drag the form with the left button and set the cursor by which
 * Band-wide edge zone the pointer is in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace BelreDor
{
    public partial class FrmInteractiveTest : Form
    {
        /// <summary>
        /// 用来确定边框的宽察
        /// </summary>
        private const int Band = 5;
        /// <summary>
        /// 窗体最小宽度
        /// </summary>
        private const int MinWidth = 10;
        /// <summary>
        /// 窗体最小高度
        /// </summary>
        private const int MinHeight = 10;
        
        public FrmInteractiveTest()
        {
            InitializeComponent();
        }
        private void FrmInteractiveTest_Load(object sender, EventArgs e)
        {
            this.Location = new System.Drawing.Point(0,0);
                // Load runs on the first Show, so it moves the form back to (0, 0) with the stored
                // size. ShowWindow therefore places the form after Show.
                this.Width = m_nWidth;
                this.Height = m_nHeight;
        }
       private  int m_nWidth;
       private  int m_nHeight;
       /// <summary>
       /// Cells in row-major order: the cell at row i, column j is at index i * m_nSensorNumX + j.
       /// The length is m_nSensorNumX * m_nSensorNumY.
       /// </summary>
       Uc_Child[] uc;
       int m_nSensorNumX;
       int m_nSensorNumY;
       int m_nSensorNums;
       int width;
       int height;
       /// <summary>
       /// Must run before interactiveAreaIndex, because it allocates uc and sets m_nSensorNums,
       /// which selects the branch that runs there. Both counts must be positive: with a zero count
       /// the division in UpdateControls gives infinity, and Convert.ToInt32 throws.
       /// </summary>
       public void SetInteractiveData(int nNumX,int nNumY,int nWidth,int nHeight)
       {
           m_nWidth = nWidth;
           m_nHeight = nHeight;
           m_nSensorNumX = nNumX;
           m_nSensorNumY = nNumY;
           m_nSensorNums = nNumX * nNumY;
           uc = new Uc_Child[m_nSensorNums];
           this.Location = new System.Drawing.Point(0, 0);
           this.Width = m_nWidth;
           this.Height = m_nHeight;
           UpdateControls();

       }
       public void UpdateControls()
       {
           // Ceiling division, so the cells together cover the whole form. For example, a width of
           // 285 over 4 columns gives 72, which puts the columns at 0, 72, 144 and 216, and the
           // last one ends at 288.
           width = Convert.ToInt32( Math.Ceiling(Convert.ToDouble(m_nWidth) / m_nSensorNumX));
           height = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(m_nHeight) / m_nSensorNumY));
           for(int i=0;i<m_nSensorNumY;i++)
           {
               for(int j=0;j<m_nSensorNumX;j++)
               {
                   int nIndex = i*m_nSensorNumX+j;
                   uc[nIndex] = new Uc_Child();
                   uc[nIndex].Width = width;
                   uc[nIndex].Height = height;
                   uc[nIndex].BackColor = Color.Red;
                   System.Drawing.Point p = new System.Drawing.Point();
                   p.X = j*width;
                   p.Y = i*height;
                   uc[nIndex].Location = p;
                   // Every cell starts disabled and hidden. interactiveAreaIndex alone decides
                   // which cells are visible.
                   uc[nIndex].Enabled = false;
                   uc[nIndex].Hide();
        
                   this.Controls.Add(uc[nIndex]);


               }
           }
       }
       /// <summary>
       /// 有触控区域的设置
       /// </summary>
       /// <param name="listIndex"></param>


        public void interactiveAreaIndex(List<int> listIndex)
       {
         
           try
           {
               
               if (listIndex == null)
               {
                   return;
               }
               // Only grids of 4, 16 or 64 cells change visibility. With any other count no cell
               // changes, and the code goes straight on to start the timer.
               if( m_nSensorNums == 16)
               {
                   timer1.Stop();
                   int[] arrHide = new int[16];
                   // Marks each listed index. A duplicate index just marks the same cell twice. An
                   // index outside the grid throws here, before any cell changes. The empty catch
                   // swallows that error, so the timer, already stopped, is not restarted.
                   for (int i = 0; i < listIndex.Count; i++)
                       arrHide[listIndex[i]] = 1;
                   for (int i = 0; i < 16; i++)
                   {
                      
                       if(arrHide[i]==0)
                       uc[i].Hide();
                       else
                           uc[i].Show();
                   }
               }
               else if (m_nSensorNums == 4)
               {
                   timer1.Stop();
                   int[] arrHide = new int[4];
                   for (int i = 0; i < listIndex.Count; i++)
                       arrHide[listIndex[i]] = 1;
                   for (int i = 0; i < 4; i++)
                   {

                       if (arrHide[i] == 0)
                           uc[i].Hide();
                       else
                           uc[i].Show();
                   }
               }
               else if (m_nSensorNums == 64)
               {
                   timer1.Stop();
                   int[] arrHide = new int[64];
                   for (int i = 0; i < listIndex.Count; i++)
                       arrHide[listIndex[i]] = 1;
                   for (int i = 0; i < 64; i++)
                   {

                       if (arrHide[i] == 0)
                           uc[i].Hide();
                       else
                           uc[i].Show();
                   }
               }
               // Stop followed by Start resets the 200 ms countdown. Calls that come in faster
               // than one every 200 ms therefore keep the listed cells visible.
               timer1.Start();
           }
           catch
           {
           }
       }
       enum EnumMousePointPosition
       {
           MouseSizeNone,//无效
           MouseSizeRight,
           MouseSizeLeft,
           MouseSizeBottom,
           MouseSizeTop,
           MouseSizeTopLeft,
           MouseSizeTopRight,
           MouseSizeBottomLeft,
           MouseSizeBottomRight,
           MouseDrag

       }
        /// <summary>
        /// The given size changes only the form. The cells keep the layout computed from the size
        /// given in SetInteractiveData.
        /// </summary>
        public void ShowWindow(Point point,Size size)
        {
            this.Show();
            this.Location = point;
            this.Size = size;
        }

       private EnumMousePointPosition m_MousePointPosition;
        /// <summary>
        /// An empty list hides every cell on a 4-, 16- or 64-cell grid and starts the timer again,
        /// so the ticks keep repeating.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            List<int> listIndex = new List<int>();

            interactiveAreaIndex(listIndex);
        }

        private void FrmInteractiveTest_MouseMove(object sender, MouseEventArgs e)
        {


            // All mouse handlers are attached to the form itself, so sender is this form.
            Control ctrlObj = (Control)sender;
            if (e.Button == MouseButtons.Left)
            {
                // Moves the form by the pointer's offset from the point p stored on MouseDown. For
                // example, pressing at (10, 10) and moving to (15, 12) shifts the form 5 right and
                // 2 down.
                int x = ctrlObj.Left + e.X - p.X;
                int y = ctrlObj.Top + e.Y - p.Y;
                ctrlObj.Left = x;
                ctrlObj.Top = y;

            }
            else
            {

                // With no left button held down, only the cursor shape follows the pointer's zone.
                MouseStyle(ctrlObj.Size, e);
            }
        }

        private void FrmInteractiveTest_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the form resets the zone and the cursor, so an edge cursor does not stay set
            // outside the form.
            m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }
        Point p;
        Point p1;
        private void FrmInteractiveTest_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctrlObj = (Control)sender;
            // p is the drag anchor in client coordinates, which the left-button branch of
            // MouseMove reads.
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;
           MouseStyle(ctrlObj.Size, e);

        }

        private void FrmInteractiveTest_MouseUp(object sender, MouseEventArgs e)
        {
          
        }
        private void MouseStyle(Size size, MouseEventArgs e)
        {
            // Stores the zone that was computed, then maps it to a cursor: vertical edges get
            // SizeWE, horizontal edges get SizeNS, corners get the matching diagonal, and the
            // interior gets SizeAll.
            m_MousePointPosition = MousePointPosition(size, e);
            switch (m_MousePointPosition)
            {
                case EnumMousePointPosition.MouseSizeNone:
                    this.Cursor = Cursors.Arrow;
                    break;
                case EnumMousePointPosition.MouseDrag:
                    this.Cursor = Cursors.SizeAll;
                    break;
                case EnumMousePointPosition.MouseSizeBottom:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case EnumMousePointPosition.MouseSizeTop:
                    this.Cursor = Cursors.SizeNS;
                    break;
                case EnumMousePointPosition.MouseSizeLeft:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case EnumMousePointPosition.MouseSizeRight:
                    this.Cursor = Cursors.SizeWE;
                    break;
                case EnumMousePointPosition.MouseSizeBottomLeft:
                    this.Cursor = Cursors.SizeNESW;
                    break;
                case EnumMousePointPosition.MouseSizeBottomRight:
                    this.Cursor = Cursors.SizeNWSE;
                    break;
                case EnumMousePointPosition.MouseSizeTopLeft:
                    this.Cursor = Cursors.SizeNWSE;
                    break;
                case EnumMousePointPosition.MouseSizeTopRight:
                    this.Cursor = Cursors.SizeNESW;
                    break;
            }
        }
        /// <summary>
        /// Classifies a client point into a corner, an edge or the interior, using a strip Band
        /// pixels wide. For example, on a 284 by 261 form, the point (2, 258) has X below 5 and Y
        /// above 256, which gives MouseSizeBottomLeft.
        /// </summary>
        private EnumMousePointPosition MousePointPosition(Size size, MouseEventArgs e)
        {
            if (e.X >= 0 - Band || e.X <= size.Width || e.Y >= 0 - Band || e.Y <= size.Height)
            {

                // Left or right is tested first, so a point inside both a side strip and the top
                // or bottom strip counts as a corner, not as a top or bottom edge.
                if (e.X < Band)
                {

                    if (e.Y < Band)
                        return EnumMousePointPosition.MouseSizeTopLeft;
                    else if (e.Y > (0 - Band + size.Height))
                        return EnumMousePointPosition.MouseSizeBottomLeft;
                    else
                        return EnumMousePointPosition.MouseSizeLeft;
                }
                else if (e.X > 0 - Band + size.Width)
                {
                    if (e.Y < Band)
                        return EnumMousePointPosition.MouseSizeTopRight;
                    else if (e.Y > 0 - Band + size.Height)
                        return EnumMousePointPosition.MouseSizeBottomRight;
                    else
                        return EnumMousePointPosition.MouseSizeRight;
                }
                else if (e.Y < Band)
                    return EnumMousePointPosition.MouseSizeTop;
                else if (e.Y > 0 - Band + size.Height)
                    return EnumMousePointPosition.MouseSizeBottom;
                else
                    return EnumMousePointPosition.MouseDrag;
            }
            else
                return EnumMousePointPosition.MouseSizeNone;

        }

    }
}
