/*
 * Builds a scan card panel holding a grid of module cells, each framed by four grey bars whose
 * brightness comes from per-side factors in the scan data. The constructor creates every cell and
 * sizes and places the card from the data. The load handler later splits the card into equal cells
 * and lays them out in snake order. Single sides can then be recoloured by module and side index,
 * or all sides reset to the default grey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.BrightDarkLines
{
    public partial class UCScanCard : UserControl
    {
        /// <summary>
        /// Grid size, stored by the constructor and read by the load handler to divide the card.
        /// </summary>
        int m_nModuleRows;
        int m_nModuleCols;

        /// <summary>
        /// Cells in the row-major order of the data, at index row times column count plus column.
        /// </summary>
        public UCModule[] m_ucModule { get; set; }

        public UCScanCard(CBrigntDarkLineScanData data, int nModuleRows,int nModuleCols)
        {
            InitializeComponent();

            m_ucModule = new UCModule[nModuleRows * nModuleCols];

            string[] s = new string[] { "A", "B", "C", "D" };
            int nmodulelist_index = 0;

            for (int i = 0; i < nModuleRows; i++)
            {
                for (int j = 0; j < nModuleCols; j++)
                {
                    nmodulelist_index = i * nModuleCols  + j;

                    // The label is a port letter chosen by nMainPort, which must be 0 to 3, then
                    // the 1-based card index and a two-digit cell number; port 1, index 0, cell 5
                    // give B, 1 and 05 on three lines.
                    string strInfo = s[data.nMainPort] + "\r\n" + (data.nIndex + 1).ToString() + "\r\n" + string.Format("{0:00}", nmodulelist_index);

                    // Each side's grey level is 230 times its factor, so 1.0 gives 230 and 0.5
                    // gives 115. A factor below 0 or above about 1.1 puts a component outside 0 to
                    // 255, and Color.FromArgb throws.
                    Color[] c = new Color[4];
                    c[0] = Color.FromArgb(Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbLeft), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbLeft), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbLeft));
                    c[1] = Color.FromArgb(Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbTop), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbTop), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbTop));
                    c[2] = Color.FromArgb(Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbRight), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbRight), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbRight));
                    c[3] = Color.FromArgb(Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbBottom), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbBottom), Convert.ToInt32(230 * data.listModule[i * nModuleCols + j].dbBottom));

                    m_ucModule[nmodulelist_index] = new UCModule(strInfo, c);
                }
            }

            this.Size = new System.Drawing.Size(data.nWidth,data.nHeight);
            this.Location = new System.Drawing.Point(data.nStartX, data.nStartY);

            m_nModuleRows = nModuleRows;
            m_nModuleCols = nModuleCols;
        }

        private void UCScanCard_Load(object sender, EventArgs e)
        {
            int nAverageWidth, nAverageHeight;

            Size s = new System.Drawing.Size();
            s = this.Size;

            // Integer division leaves any remainder as an empty strip at the right and bottom. For
            // example, 372 pixels over 4 columns gives 93 each, and zero rows or columns would
            // divide by zero.
            nAverageWidth = s.Width / m_nModuleCols;
            nAverageHeight = this.Size.Height / m_nModuleRows;

            // 加载ModuleList控件

            int nIndex = 0;
            for (int i = 0; i < m_nModuleRows; i++)
            {
                // Even rows run left to right and odd rows right to left, so with 4 columns cell 4
                // lands at x = 3 × 93, directly beneath cell 3.
                if(i % 2 == 0)
                {
                    for (int j = 0; j < m_nModuleCols; j++)
                    {
                        m_ucModule[nIndex].Location = new System.Drawing.Point(j * nAverageWidth, i * nAverageHeight);
                        m_ucModule[nIndex].Size = new System.Drawing.Size(nAverageWidth, nAverageHeight);
                        this.Controls.Add(m_ucModule[nIndex]);
                        nIndex++;
                    }
                }
                else
                {
                    for (int j = 0; j < m_nModuleCols; j++)
                    {
                        m_ucModule[nIndex].Location = new System.Drawing.Point((m_nModuleCols - j - 1) * nAverageWidth, i * nAverageHeight);
                        m_ucModule[nIndex].Size = new System.Drawing.Size(nAverageWidth, nAverageHeight);
                        this.Controls.Add(m_ucModule[nIndex]);
                        nIndex++;
                    }
                }
            }
        }

        public void SetLineColor(int moduleIndex,int lineIndex,System.Drawing.Color c)
        {
            // Side indexes 0 to 3 mean left, top, right, bottom; any other value changes nothing.
            if(lineIndex == 0)
            {
                m_ucModule[moduleIndex].SetLeftColor(c);
            }
            else if(lineIndex == 1)
            {
                m_ucModule[moduleIndex].SetTopColor(c);
            }
            else if (lineIndex == 2)
            {
                m_ucModule[moduleIndex].SetRightColor(c);
            }
            else if(lineIndex == 3)
            {
                m_ucModule[moduleIndex].SetBottomColor(c);
            }
        }

        public void SetDefaultColor()
        {
            Color c = Color.FromArgb(230,230,230);

            for (int i = 0; i < m_ucModule.Length; i++)
            {
                m_ucModule[i].SetLeftColor(c);
                m_ucModule[i].SetTopColor(c);
                m_ucModule[i].SetRightColor(c);
                m_ucModule[i].SetBottomColor(c);
            }
        }
    }
}
