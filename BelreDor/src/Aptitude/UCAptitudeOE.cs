/*
 * Lets the user switch a display between two states, each paired with a drop-down choice, and
 * reports each switch by raising ChangeState with the state number 1 or 2 as the sender. Switching
 * comes from clicking a radio button or, while auto mode is checked, from timer1 flipping states
 * on each tick. CanNext checks that the drop-downs hold indices 1 and 2 in either order before
 * stopping the cycle and returning to state 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor.Aptitude
{
    public partial class UCAptitudeOE : UserControl
    {

        /// <summary>
        /// 0 while state 1 is shown and 1 while state 2 is; timer1_Tick flips it.
        /// </summary>
        int m_nState;
        CMicroAdvancedData m_cScanAdvancedData;
        ComponentResourceManager _resources;
        public event EventHandler ChangeState;

        public UCAptitudeOE(CMicroAdvancedData data)
        {
            this.InitializeComponent();
            this._resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;
            m_nState = 0;
        }
        private void UCAptitude2_Load(object sender, EventArgs e)
        {
            this.rbtnState1.Checked = true;
            this.cBoxShowState1.SelectedIndex = 1;
            this.cBoxShowState2.SelectedIndex = 2;
            // The last two assignments win, leaving state 1 on index 2 and state 2 on index 1, a
            // pair that CanNext accepts.
            this.cBoxShowState1.SelectedIndex = 2;
            this.cBoxShowState2.SelectedIndex = 1;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_nState == 0)
            {
                m_nState = 1;
                this.rbtnState1.Checked = false;
                this.rbtnState2.Checked = true;
                ChangeState(2, null);
            }
            else
            {
                m_nState = 0;
                this.rbtnState1.Checked = true;
                this.rbtnState2.Checked = false;
                ChangeState(1, null);
            }
        }
        public void StartAuto()
        {
            if (this.checkBoxAuto.Checked)
            {
                this.timer1.Start();
            }
        }
        public void StopAuto()
        {
            this.timer1.Stop();
            ChangeState(1, null);
        }
        public bool CanNext()
        {
            // Passes only for the pairs (1,2) or (2,1); a drop-down at index 0, or both on the
            // same index, shows the message instead.
            if ((this.cBoxShowState1.SelectedIndex == 1 && this.cBoxShowState2.SelectedIndex == 2) || (this.cBoxShowState1.SelectedIndex == 2 && this.cBoxShowState2.SelectedIndex == 1))
            {
                this.timer1.Stop();
                ChangeState(1, null);
                return true;
            }
            MessageBox.Show(this._resources.GetString("String162"), this._resources.GetString("String55"));
            return false;
        }
        /// <summary>
        /// Runs on a worker thread, and the value returned by the send comes back through e.Result.
        /// </summary>
        private void bwSendOePolarity_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodMicroAdvanced method = new CMethodMicroAdvanced();
            e.Result = method.SendOePolarity(m_cScanAdvancedData);
        }

        private void checkBoxAuto_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp fires after the click has toggled Checked, so this reads the new value.
            if (checkBoxAuto.Checked)
            {
                timer1.Start();
            }
            else
            {
                timer1.Stop();
            }
        }

        private void rbtnState1_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeState(1, null);
        }

        private void rbtnState2_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeState(2, null);
        }
    }
}
