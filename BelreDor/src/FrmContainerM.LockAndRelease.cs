/*
 * Event handlers for the port indexed by m_nReduPort and for the screen-connection lock. Per-port
 * state lives in parallel collections (WinGroup, mainPortData, inNum, index) that share that port
 * index, and JudgeErrorNew is called again after port data changes. Flag changes are written both
 * to CConstant and to SPdata so the two stay equal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.Properties;
using BelreDor.Tools;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI.ProtocolPatameter;
using log4net;
using System.Drawing.Imaging;
using BelreDor.Interface;

namespace BelreDor
{
    public partial class FrmContainerM : global::Paway.Windows.Forms._360Form, I_WindowInterface, BelreDor.Interface.ICorrection
    {
        private void ClearReduPortWin()
        {
            for (int i = 0; i < this.WinGroup[this.m_nReduPort].Count; i++)
            {
                this.plWindow.Controls.Remove(this.WinGroup[this.m_nReduPort][i]);
            }
            this.WinGroup[this.m_nReduPort] = new List<WinPicture_ChildM>();
            this.mainPortData[this.m_nReduPort] = new CMainPortData();
            // -1 means no window is selected.
            this.inSelectWin = -1;
            this.inNum[this.m_nReduPort] = 0;
            this.index[this.m_nReduPort] = 0;
            this.JudgeErrorNew();
        }

        private void tsmiRelieveRedu_Click(object sender, EventArgs e)
        {
            // The partner port is looked up through this port's Redu2port, so that lookup relies
            // on the same mainPortData entry that was just cleared.
            this.mainPortData[this.m_nReduPort].ClearParameter();
            this.mainPortData[this.m_nReduPort].IndexOrder = 0;
            this.mainPortData[this.m_nReduPort].IsRedu = false;
            this.mainPortData[this.mainPortData[this.m_nReduPort].Redu2port].haveRedu = false;
            this.mainPortData[this.mainPortData[this.m_nReduPort].Redu2port].reduPort = 3;
            // Indexes 0 to 3 map to pbPort1 to pbPort4; any other index leaves every port image
            // unchanged.
            switch (this.m_nReduPort)
            {
                case 0:
                    this.pbPort1.Image = Resources.p11;
                    break;
                case 1:
                    this.pbPort2.Image = Resources.p21;
                    break;
                case 2:
                    this.pbPort3.Image = Resources.p31;
                    break;
                case 3:
                    this.pbPort4.Image = Resources.p41;
                    break;
            }
            this.JudgeErrorNew();
        }

        private void tsmilock_Click(object sender, EventArgs e)
        {
            // The current CConstant flag picks the branch, so each click toggles the lock; locking
            // disables the editing items and clears the selection through SetSelect(-1, ...).
            if (CConstant.ScreenConnectLock)
            {
                this.SPdata.ScreenConnectLock = false;
                CConstant.ScreenConnectLock = false;
                this.tsmilock.Checked = false;
                this.pbAdd.Enabled = true;
                this.tsmiDeleteWin.Enabled = true;
                this.tsmClearWin.Enabled = true;
                this.tsmClearConnect.Enabled = true;
                this.tsmiExspand.Enabled = true;
            }
            else
            {
                this.SPdata.ScreenConnectLock = true;
                CConstant.ScreenConnectLock = true;
                this.tsmilock.Checked = true;
                this.pbAdd.Enabled = false;
                this.tsmiDeleteWin.Enabled = false;
                this.tsmClearWin.Enabled = false;
                this.tsmClearConnect.Enabled = false;
                this.tsmiExspand.Enabled = false;
                this.SetSelect(-1, this.mainPort);
            }
        }

        private void tsmiZallaRa_Click(object sender, EventArgs e)
        {
            // Hides the item and sets both Zallara flags to false; nothing in this code sets them
            // back to true.
            this.tsmiZallaRa.Visible = false;
            CConstant.Zallara = false;
            this.SPdata.Zallara = false;
        }

        #region Windows 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		#endregion
	}
}
