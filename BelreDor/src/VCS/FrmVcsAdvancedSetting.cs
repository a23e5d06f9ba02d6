/*
 * Edits one working CVcsAdvancedData object: Load fills it from the default file under SetData and
 * copies its fields into the controls, and each control handler writes user edits back into that
 * same object. Frame-rate changes and reloads run CalConfigCoefficient and show lblErrorTip when
 * it returns false. The send and save buttons store the chosen card range in m_cSelectScanData and
 * then start bwSend with a flag that picks saving or sending. The read-back button starts bwRead,
 * which writes a file that its completion handler loads into the working object. Closing the form
 * writes the object back to the default file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelreDor.Tools;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using System.IO;
using System.IO.Compression;


namespace BelreDor.VCS
{
    public partial class FrmVcsAdvancedSetting : BelreDor.UControl.BaseForm.FrmDialog
    {
        /// <summary>
        /// The single settings object every handler reads and writes; dialogs opened from here get
        /// it or a copy of it.
        /// </summary>
        private CVcsAdvancedData m_cScanAdvancedData;
        private ComponentResourceManager _resources;
        /// <summary>
        /// Card selection filled by GetSendCard just before a worker starts; the worker threads
        /// read it later, so it must not change while one runs.
        /// </summary>
        private SelectScanData m_cSelectScanData;
        /// <summary>
        /// Path that bwRead_DoWork writes to and that bwRead_RunWorkerCompleted loads from
        /// afterwards.
        /// </summary>
        private string m_strReadFileName;
        /// <summary>
        /// Progress through the D-E-B-U-G key sequence in ProcessDialogKey, from 0 to 4.
        /// </summary>
        private int My_PassCount;
        /// <summary>
        /// Kept so the G key opens no second debug form while one is visible.
        /// </summary>
        private FrmVcsDebug m_frmVcsDebug;
        public FrmVcsAdvancedSetting()
        {
            InitializeComponent();
            // Localized message and label strings come from the ShowBoxLanguage resources, not
            // from this form's own resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            // InitializeComponent wires no ValueChanged handler for these boxes, so the clamping
            // handlers run only when a box loses focus; setting Value in code never triggers them.
            numLoadX.LostFocus += new EventHandler(numLoadX_ValueChanged);
            numLoadY.LostFocus += new EventHandler(numLoadY_ValueChanged);
        }

        private void FrmVcsAdvancedSetting_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            m_cScanAdvancedData = new CVcsAdvancedData();
            // Same path that FrmVcsAdvancedSetting_FormClosing saves to, so the last closed state
            // is reloaded here.
            string defaultConfigFile = Application.StartupPath + "\\SetData\\vcsConfig.ycfg";
            if (CVcsAdvancedData.LOADFILE.SUCCESS == m_cScanAdvancedData.LoadFile(defaultConfigFile))
            {
                // Indexed by m_nChipType, so the chip type must be 0 to 19 or the lookup throws.
                string[] strName = new string[20] { "GW6202b", "GW6205", "UCS1903Bor1903N", "UCS2903", "UCS1909B", "UCS8903", "UCS9809", "UCS9812",
                    "UCS2909", "UCS1912B", "UCS2912", "UCS9806", "SM16703P", "SM16803P" , "XT1511" , "UCS5603" , "TM1914", "WS2811", "WS2813", "SK6812"};
                linkLblFileName.Text = "config.ycfg";
                string info = strName[m_cScanAdvancedData.m_nChipType] + " ";
                info += _resources.GetString("String167") + m_cScanAdvancedData.m_nDataGroup.ToString() + " " + _resources.GetString("String168") + m_cScanAdvancedData.m_nDotX.ToString() + " Y:" + m_cScanAdvancedData.m_nDotY.ToString() + " ";
                lblConfigInfo.Text = info;
            }
            else
            {
                // When the file fails to load, only the gamma data is generated; the other fields
                // keep what the new object holds.
                m_cScanAdvancedData.GenDefaultGamma();
            }
            // Only a stored 60 selects index 0; any other value shows index 1, which the frame
            // handler treats as 30.
            if (m_cScanAdvancedData.m_nFrameNum == 60)
            {
                cboxFrame.SelectedIndex = 0;
            }
            else
            {
                cboxFrame.SelectedIndex = 1;
            }
            // SelectedIndex is taken straight from the stored numbers, so each must fit its list:
            // six rotation items, six RGB orders and two NoSign items.
            cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;
            numLoadX.Value = m_cScanAdvancedData.m_nLoadX;
            numLoadY.Value = m_cScanAdvancedData.m_nLoadY;
            cboxRgbOrder.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
            cBoxNoSign.SelectedIndex = m_cScanAdvancedData.m_nNoSign;
            // The stored refresh value is multiplied by 1000 for display, so a value of 2 shows as
            // 2000Hz.
            lblRefreshRate.Text = (m_cScanAdvancedData.m_nRefreshArray[m_cScanAdvancedData.m_nChipType] * 1000).ToString() + "Hz";
            if (!m_cScanAdvancedData.CalConfigCoefficient())
            {
                lblErrorTip.Visible = true;
            }
            else
            {
                lblErrorTip.Visible = false;
            }
        }

        private void cboxFrame_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 means 60 and any other index means 30; the coefficients are recalculated
            // because they depend on the frame count.
            if (cboxFrame.SelectedIndex == 0)
            {
                m_cScanAdvancedData.m_nFrameNum = 60;
            }
            else
            {
                m_cScanAdvancedData.m_nFrameNum = 30;
            }

            if (!m_cScanAdvancedData.CalConfigCoefficient())
            {
                lblErrorTip.Visible = true;
            }
            else
            {
                lblErrorTip.Visible = false;
            }
        }

        /// <summary>
        /// Caps LoadX so that LoadX times the stored LoadY never exceeds m_TotalDot. Example: total
        /// 4096, LoadY 64, entry 100 gives 6400 &gt; 4096, so x becomes 4096 / 64 = 64 and the box
        /// is reset to 64.
        /// </summary>
        private void numLoadX_ValueChanged(object sender, EventArgs e)
        {
            int x = Convert.ToInt32(numLoadX.Value);
            int y = m_cScanAdvancedData.m_nLoadY;
            if ((x * y) > m_cScanAdvancedData.m_TotalDot)
            {
                // Integer division rounds down, so the product stays within the total.
                x = m_cScanAdvancedData.m_TotalDot / y;
                numLoadX.Value = x;
            }
            m_cScanAdvancedData.m_nLoadX = x;
        }

        /// <summary>
        /// Mirror of numLoadX_ValueChanged: LoadY is capped at m_TotalDot divided by the stored
        /// LoadX.
        /// </summary>
        private void numLoadY_ValueChanged(object sender, EventArgs e)
        {
            int x = m_cScanAdvancedData.m_nLoadX;
            int y = Convert.ToInt32(numLoadY.Value);
            if ((x * y) > m_cScanAdvancedData.m_TotalDot)
            {
                y = m_cScanAdvancedData.m_TotalDot / x;
                numLoadY.Value = y;
            }
            m_cScanAdvancedData.m_nLoadY = y;
        }

        private void cboxRgbOrder_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The list position is stored as the order code, so the item order in the combo box
            // must match the codes.
            m_cScanAdvancedData.m_nRgbOrder = cboxRgbOrder.SelectedIndex;
        }

        /// <summary>
        /// Opens the gain dialog with the current register values and copies them back only on OK.
        /// </summary>
        private void btnCurrentGain_Click(object sender, EventArgs e)
        {
            FrmCurrentGain frmCurrentGain = new FrmCurrentGain(m_cScanAdvancedData.m_byRegARed, m_cScanAdvancedData.m_byRegAGreen, m_cScanAdvancedData.m_byRegABlue);
            if (frmCurrentGain.ShowDialog() == DialogResult.OK)
            {
                // The cast keeps only the low 8 bits, so a value above 255 wraps around.
                m_cScanAdvancedData.m_byRegARed = (byte)frmCurrentGain.m_nRed;
                m_cScanAdvancedData.m_byRegAGreen = (byte)frmCurrentGain.m_nGreen;
                m_cScanAdvancedData.m_byRegABlue = (byte)frmCurrentGain.m_nBlue;
            }

        }

        /// <summary>
        /// The aptitude dialog edits a copy, so cancelling leaves the working object untouched.
        /// </summary>
        private void btnAptitude_Click(object sender, EventArgs e)
        {
            CVcsAdvancedData tmpVcsAdvanceData = new CVcsAdvancedData();
            tmpVcsAdvanceData.CopyAptitude(m_cScanAdvancedData);
            FrmVcsAptitudeBase frmVcsAptitudeBase = new FrmVcsAptitudeBase(tmpVcsAdvanceData);
            if (frmVcsAptitudeBase.ShowDialog() == DialogResult.OK)
            {
                m_cScanAdvancedData.CopyAptitude(tmpVcsAdvanceData);
                // On OK the copy is merged back and the dialog's GetPriraVia result is loaded into
                // the working object.
                m_cScanAdvancedData.LoadAptitudePriraVia(frmVcsAptitudeBase.GetPriraVia());
                refreshWindowFrom(true);
                // The send flow starts right away and shows the card selection dialog, so an
                // accepted aptitude change goes to the cards unless that dialog is cancelled.
                btnSendScan_Click(sender, e);
            }
        }

        /// <summary>
        /// The working object itself is passed and the dialog result is ignored, so any change the
        /// gamma form makes to it stays.
        /// </summary>
        private void btnGamma_Click(object sender, EventArgs e)
        {
            FrmVcsGamma frmVcsGamma = new FrmVcsGamma(m_cScanAdvancedData);
            frmVcsGamma.ShowDialog(this);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // On success the file name is shown and the controls are refreshed with a coefficient
            // recalculation; on failure only a message is shown.
            if (CVcsAdvancedData.LOADFILE.SUCCESS == m_cScanAdvancedData.LoadFile(openFileDialog.FileName))
            {
                linkLblFileName.Text = Path.GetFileName(openFileDialog.FileName);
                refreshWindowFrom(true);
            }
            else
            {
                MessageBox.Show(_resources.GetString("String171"), _resources.GetString("String55"));
            }
        }

        /// <summary>
        /// Writes the working object to the chosen file; cancelling the dialog writes nothing.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            m_cScanAdvancedData.SaveFile(saveFileDialog.FileName);
        }

        private void btnBackRead_Click(object sender, EventArgs e)
        {
            // The true argument opens the selection dialog in read-back mode, unlike the false
            // used by the send and save buttons.
            FrmSelectScanCard1 frmSelectScanCard = new FrmSelectScanCard1(true);
            if (frmSelectScanCard.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_strReadFileName = Application.StartupPath + "\\SetData\\vcscConfig.ycfg";

            //start read scan data;
            frmSelectScanCard.GetSendCard(ref m_cSelectScanData.m_nMode, ref m_cSelectScanData.m_nMainPort, ref m_cSelectScanData.m_nStartIndex, ref m_cSelectScanData.m_nEndIndex);
            // The worker starts before the progress form opens; the progress form gets the worker
            // and stays modal while it runs. When the worker is busy nothing starts, but the card
            // selection above has already been overwritten.
            if (!bwRead.IsBusy)
            {
                bwRead.RunWorkerAsync();

                List<String> listProgress = new List<string>();
                listProgress.Add(_resources.GetString("String172"));
                listProgress.Add(_resources.GetString("String173"));
                listProgress.Add(_resources.GetString("String174"));
                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(listProgress, bwRead, true, true);
                frmWorkProgress.ShowDialog();
            }
        }

        private void btnSendScan_Click(object sender, EventArgs e)
        {
            // Shares bwSend with btnSaveScan_Click; the false argument makes the worker call
            // SendToScan instead of SaveToScan.
            FrmSelectScanCard1 frmSelectScanCard = new FrmSelectScanCard1(false);
            if (frmSelectScanCard.ShowDialog() != DialogResult.OK)
                return;

            frmSelectScanCard.GetSendCard(ref m_cSelectScanData.m_nMode, ref m_cSelectScanData.m_nMainPort, ref m_cSelectScanData.m_nStartIndex, ref m_cSelectScanData.m_nEndIndex);
            if (!bwSend.IsBusy)
            {
                bwSend.RunWorkerAsync(false);

                List<String> listProgress = new List<string>();
                listProgress.Add(_resources.GetString("String156"));
                listProgress.Add(_resources.GetString("String24"));
                listProgress.Add(_resources.GetString("String25"));
                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(listProgress, bwSend, true, true);
                frmWorkProgress.ShowDialog();
            }
        }

        private void btnSaveScan_Click(object sender, EventArgs e)
        {
            FrmSelectScanCard1 frmSelectScanCard = new FrmSelectScanCard1(false);
            if (frmSelectScanCard.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            frmSelectScanCard.GetSendCard(ref m_cSelectScanData.m_nMode, ref m_cSelectScanData.m_nMainPort,
                ref m_cSelectScanData.m_nStartIndex, ref m_cSelectScanData.m_nEndIndex);
            if (!bwSend.IsBusy)
            {
                // The true argument selects SaveToScan followed by InitionScan in bwSend_DoWork.
                bwSend.RunWorkerAsync(true);

                List<String> listProgress = new List<string>();
                listProgress.Add(_resources.GetString("String156"));
                listProgress.Add(_resources.GetString("String24"));
                listProgress.Add(_resources.GetString("String25"));
                FrmWorkProgress frmWorkProgress = new FrmWorkProgress(listProgress, bwSend, true, true);
                frmWorkProgress.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread. Mode 0 makes one call with mode 0, port 0 and index 0. Any
        /// other mode calls once per card from m_nStartIndex to m_nEndIndex inclusive on
        /// m_nMainPort with mode 1; for example start 2 and end 4 targets cards 2, 3 and 4. Any
        /// exception makes the result false.
        /// </summary>
        private void bwSend_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool bRemeberToScan = (bool)e.Argument;
                if (bRemeberToScan)
                {
                    CMethodVcsAdvanced cmVcsAdvanced = new CMethodVcsAdvanced();
                    if (m_cSelectScanData.m_nMode == 0)
                    {
                        if (cmVcsAdvanced.SaveToScan(m_cScanAdvancedData, 0, 0, 0))
                        {
                            e.Result = true;
                        }
                        else
                        {
                            e.Result = false;
                        }
                        // InitionScan runs after the single save whatever SaveToScan returned.
                        cmVcsAdvanced.InitionScan(m_cScanAdvancedData);
                    }
                    else
                    {
                        for (int st = m_cSelectScanData.m_nStartIndex; st <= m_cSelectScanData.m_nEndIndex; st++)
                        {
                            // The first failing card ends the loop with a false result, and
                            // InitionScan is then skipped.
                            if (!cmVcsAdvanced.SaveToScan(m_cScanAdvancedData, 1, m_cSelectScanData.m_nMainPort, st))
                            {
                                e.Result = false;
                                return;
                            }
                            else
                            {
                                e.Result = true;
                            }
                        }
                        // Reached only when every card in the range saved without failure.
                        cmVcsAdvanced.InitionScan(m_cScanAdvancedData);
                    }
                }
                else
                {
                    CMethodVcsAdvanced cmVcsAdvanced = new CMethodVcsAdvanced();
                    if (m_cSelectScanData.m_nMode == 0)
                    {
                        if (cmVcsAdvanced.SendToScan(m_cScanAdvancedData, 0, 0, 0))
                        {
                            e.Result = true;
                        }
                        else
                        {
                            e.Result = false;
                        }
                    }
                    else
                    {
                        for (int st = m_cSelectScanData.m_nStartIndex; st <= m_cSelectScanData.m_nEndIndex; st++)
                        {
                            if (!cmVcsAdvanced.SendToScan(m_cScanAdvancedData, 1, m_cSelectScanData.m_nMainPort, st))
                            {
                                e.Result = false;
                                return;
                            }
                            else
                            {
                                e.Result = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                e.Result = false;
            }
        }

        private void bwRead_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodVcsAdvanced cmVcsAdvanced = new CMethodVcsAdvanced();
            // Reads from one card only, the start index on the main port, and writes the data to
            // m_strReadFileName.
            e.Result = cmVcsAdvanced.ReadAdvanceDataFromVcs(m_strReadFileName, m_cSelectScanData.m_nMainPort, m_cSelectScanData.m_nStartIndex);
        }

        private void bwRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A false result from the read leaves the form and the working object unchanged.
            if (!((bool)e.Result))
            {
                return;
            }

            // The read file is loaded into the working object and the controls are refreshed with
            // a coefficient recalculation.
            if (CVcsAdvancedData.LOADFILE.SUCCESS == m_cScanAdvancedData.LoadFile(m_strReadFileName))
            {
                linkLblFileName.Text = Path.GetFileName(m_strReadFileName);
                refreshWindowFrom(true);
            }
        }

        /// <summary>
        /// Copies the working object into every control. bReCalculte false skips
        /// CalConfigCoefficient and leaves lblErrorTip as it was, which the debug form path relies
        /// on.
        /// </summary>
        private void refreshWindowFrom(bool bReCalculte = true)
        {
            string[] strName = new string[20] { "GW6202b", "GW6205", "UCS1903Bor1903N", "UCS2903", "UCS1909B", "UCS8903", "UCS9809", "UCS9812", "UCS2909", "UCS1912B", "UCS2912",
               "UCS9806", "SM16703P", "SM16803P" , "XT1511" , "UCS5603" , "TM1914", "WS2811", "WS2813", "SK6812"};
            string info = strName[m_cScanAdvancedData.m_nChipType] + " ";
            info += _resources.GetString("String167") + m_cScanAdvancedData.m_nDataGroup.ToString() + " " + _resources.GetString("String168") + m_cScanAdvancedData.m_nDotX.ToString() + " Y:" + m_cScanAdvancedData.m_nDotY.ToString() + " ";
            lblConfigInfo.Text = info;
            // The current gain button is enabled only for chip types 6, 7, 11, 13, 15 and 20.
            if (m_cScanAdvancedData.m_nChipType == 6 || m_cScanAdvancedData.m_nChipType == 7 || m_cScanAdvancedData.m_nChipType == 11
                || m_cScanAdvancedData.m_nChipType == 13 || m_cScanAdvancedData.m_nChipType == 20 || m_cScanAdvancedData.m_nChipType == 15)
            {
                btnCurrentGain.Enabled = true;
            }
            else
            {
                btnCurrentGain.Enabled = false;
            }

            if (m_cScanAdvancedData.m_nFrameNum == 60)
            {
                cboxFrame.SelectedIndex = 0;
            }
            else
            {
                cboxFrame.SelectedIndex = 1;
            }

            // Values above 2048, the boxes' maximum, throw, and no clamping runs because no focus
            // change happens here.
            numLoadX.Value = m_cScanAdvancedData.m_nLoadX;
            numLoadY.Value = m_cScanAdvancedData.m_nLoadY;
            cboxRgbOrder.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
            cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;
            cBoxNoSign.SelectedIndex = m_cScanAdvancedData.m_nNoSign;
            lblRefreshRate.Text = (m_cScanAdvancedData.m_nRefreshArray[m_cScanAdvancedData.m_nChipType] * 1000).ToString() + " Hz";
            if (!bReCalculte)
                return;
            if (!m_cScanAdvancedData.CalConfigCoefficient())
            {
                lblErrorTip.Visible = true;
            }
            else
            {
                lblErrorTip.Visible = false;
            }

        }

        private void FrmVcsAdvancedSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, however the form is closed, so the default file always ends up
            // holding the last state.
            m_cScanAdvancedData.SaveFile(Application.StartupPath + "\\SetData\\vcsConfig.ycfg");
        }

        /// <summary>
        /// Tracks the key sequence D, E, B, U, G. D sets step 1 from any state; E, B and U move one
        /// step forward only from the step before and reset to 0 otherwise; G at step 4 opens the
        /// debug form. Other keys leave the count unchanged.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.D:
                    My_PassCount = 1;
                    break;
                case Keys.E:
                    if (My_PassCount == 1)
                    {
                        My_PassCount = 2;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.B:
                    if (My_PassCount == 2)
                    {
                        My_PassCount = 3;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.U:
                    if (My_PassCount == 3)
                    {
                        My_PassCount = 4;
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                case Keys.G:
                    if (My_PassCount == 4)
                    {
                        // The count is not reset after G, so each later G press opens the debug
                        // form again once the previous one has closed.
                        if (m_frmVcsDebug == null || !m_frmVcsDebug.Visible)
                        {
                            m_frmVcsDebug = new FrmVcsDebug(m_cScanAdvancedData);
                            if (m_frmVcsDebug.ShowDialog() == DialogResult.OK)
                            {
                                // Refreshes without recalculating, so the coefficients set in the
                                // debug form stay as they are.
                                refreshWindowFrom(false);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // Every key still goes to the base class, so normal dialog key handling is kept.
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Rotation indexes 3 and 5 form one group and all the others form another group. Moving
        /// between the two groups swaps LoadX and LoadY, in both the boxes and the data. Example:
        /// LoadX 128 and LoadY 64, changing from 0 to 3, gives 64 and 128; changing from 3 to 5
        /// swaps nothing.
        /// </summary>
        private void cBoxRotation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int A = m_cScanAdvancedData.m_nImageDisplay;
            int B = cBoxRotation.SelectedIndex;
            if (A == 3 || A == 5)
            {
                if (B != 3 && B != 5)
                {
                    int temp = m_cScanAdvancedData.m_nLoadX;
                    int temp1 = m_cScanAdvancedData.m_nLoadY;
                    numLoadX.Value = temp1;
                    numLoadY.Value = temp;
                    m_cScanAdvancedData.m_nLoadX = temp1;
                    m_cScanAdvancedData.m_nLoadY = temp;
                }
            }
            else if (B == 3 || B == 5)
            {
                int temp = m_cScanAdvancedData.m_nLoadX;
                int temp1 = m_cScanAdvancedData.m_nLoadY;
                numLoadX.Value = temp1;
                numLoadY.Value = temp;
                m_cScanAdvancedData.m_nLoadX = temp1;
                m_cScanAdvancedData.m_nLoadY = temp;
            }

            // Stored only after the comparison, since A must hold the previous rotation.
            m_cScanAdvancedData.m_nImageDisplay = B;
        }


        private void cBoxNoSign_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // The list position is stored directly as the NoSign value.
            m_cScanAdvancedData.m_nNoSign = cBoxNoSign.SelectedIndex;
        }

    }
}
