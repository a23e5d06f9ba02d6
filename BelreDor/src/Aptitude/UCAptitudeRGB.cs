/*
 * A user control that shows three channel steps, each a radio button paired with a combo box, and
 * records which colour each step displayed. The ChangeRGB event carries a boxed int as its sender,
 * not a control: 1 to 3 names the step to show and 0 means stop showing. A timer, when enabled,
 * cycles through the steps using m_nStep as a shared cursor, and a radio-button click also moves
 * that cursor. CanNext turns the three combo selections into an order code stored in the shared
 * data object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    public partial class UCAptitudeRGB : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Index 0 to 2 of the step the next timer tick will show.
        /// </summary>
        private int m_nStep;
        /// <summary>
        /// Shared with the caller; CanNext writes the order code into it.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvancedData;
        public event EventHandler ChangeRGB;
        #endregion
        public UCAptitudeRGB(CMicroAdvancedData data)
        {
            InitializeComponent();
            m_cScanAdvancedData = data;
            m_nStep = 0;
        }

        private void UCAptitudeRGB_Load(object sender, EventArgs e)
        {
            // These defaults read as R, G, B, which CanNext turns into code 0.
            cBoxShow1.SelectedIndex = 0;
            cBoxShow2.SelectedIndex= 1;
            cBoxShow3.SelectedIndex= 2;
        }

        public void StartAuto()
        {
            if (checkBoxAuto.Checked)
            {
                timer1.Start();
            }
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }
            
            // Shows the current step at once rather than waiting 4000 ms for the first tick.
            if (m_nStep == 0)
            {
                rbtnShow1.Checked = true;
                ChangeRGB(1, null);
            }
            else if (m_nStep == 1)
            {
                rbtnShow2.Checked = true;
                ChangeRGB(2, null);
            }
            else if (m_nStep == 2)
            {
                rbtnShow3.Checked = true;
                ChangeRGB(3, null);
            }
        }

        public void StopAuto()
        {
            timer1.Stop();
            ChangeRGB(0, null);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_nStep == 0)
            {
                rbtnShow1.Checked = true;
                ChangeRGB(1, e);
                
            }
            else if (m_nStep == 1)
            {
                rbtnShow2.Checked = true;
                ChangeRGB(2, e);
                
            }
            else if (m_nStep == 2)
            {
                rbtnShow3.Checked = true;
                ChangeRGB(3, e);
                
            }
            // After step 2 the cursor becomes 3 and is reset to 0, so ticks raise 1, 2, 3, 1 and
            // so on.
            m_nStep++;
            if (m_nStep > 2)
            {
                m_nStep = 0;
            }
        }

        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAuto.Checked)
            {
                timer1.Start();
            }
            else
            {
                timer1.Stop();
            }
        }

        /// <summary>
        /// The combo box indices that stand for each colour; the item order in every box must
        /// follow these values.
        /// </summary>
        private int m_nR = 0;
        private int m_nG = 1;
        private int m_nB = 2;

        /// <summary>
        /// Matches the three selections against the six permutations, e.g. indices 2, 0, 1 (B, R,
        /// G) give code 4. Any other combination, such as two boxes both on R, falls back to 0. The
        /// method always returns true after stopping the timer and raising the stop signal.
        /// </summary>
        public bool CanNext()
        {
            int nIndex1 = cBoxShow1.SelectedIndex;
            int nIndex2 = cBoxShow2.SelectedIndex;
            int nIndex3 = cBoxShow3.SelectedIndex;
            if (nIndex1 == m_nR && nIndex2 == m_nG && nIndex3 == m_nB)
            {
                m_cScanAdvancedData.m_nRgbOrder = 0;
            }
            else if (nIndex1 == m_nR && nIndex2 == m_nB && nIndex3 == m_nG)
            {
                m_cScanAdvancedData.m_nRgbOrder = 1;
            }
            else if (nIndex1 == m_nG && nIndex2 == m_nB && nIndex3 == m_nR)
            {
                m_cScanAdvancedData.m_nRgbOrder = 2;
            }
            else if (nIndex1 == m_nG && nIndex2 == m_nR && nIndex3 == m_nB)
            {
                m_cScanAdvancedData.m_nRgbOrder = 3;
            }
            else if (nIndex1 == m_nB && nIndex2 == m_nR && nIndex3 == m_nG)
            {
                m_cScanAdvancedData.m_nRgbOrder = 4;
            }
            else if (nIndex1 == m_nB && nIndex2 == m_nG && nIndex3 == m_nR)
            {
                m_cScanAdvancedData.m_nRgbOrder = 5;
            }
            else 
            {
                m_cScanAdvancedData.m_nRgbOrder = 0;
            }
            timer1.Stop();
            ChangeRGB(0, null);
            return true;
        }

        /// <summary>
        /// All three radio buttons share this handler. It checks which button is now checked and
        /// shows that step. It then sets m_nStep to that step, so the next tick shows the same step
        /// again.
        /// </summary>
        private void rbtnShow1_MouseUp(object sender, MouseEventArgs e)
        {
            if (rbtnShow1.Checked)
            {

                rbtnShow1.Checked = true;
                ChangeRGB(1, e);
                m_nStep = 0;


            }
            else if (rbtnShow2.Checked)
            {
                rbtnShow2.Checked = true;
                ChangeRGB(2, e);
                m_nStep = 1;
            }
            else if (rbtnShow3.Checked)
            {
                rbtnShow3.Checked = true;
                ChangeRGB(3, e);
                m_nStep = 2;

            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }
    }
}
