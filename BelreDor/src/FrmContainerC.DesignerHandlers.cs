/*
 * Holds the C editor form's event handlers and the helpers behind them. These cover sending the
 * layout on a background worker, opening and saving projects, assigning a connection order to the
 * selected window, and pairing main ports with backup ports. They also cover automatic brightness
 * by timing or light sensor, and correction sends built by CCorrection_Protocol. Handlers share
 * mainPortData (one entry per main port, indexed 0–3 here), WinGroup (window controls per port),
 * mainPort, inSelectWin (-1 with no selection) and SPdata. Handlers that change windows or
 * pairings rerun JudgeErrorNew, and pairing changes also call RunReduMonitor so the redundancy
 * timer follows them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ShowBox.LightSensor.UI;
using SP;
using SP.SerialPort;
using SP.InternetPort;
using SP.Protocol;
using BelreDor.Properties;
using BelreDor.Interface;
using BelreDor.Tools;
using BelreDor.Language;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.CorrectionData;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using BelreDor.Correction;
using StringOperate = BelreDor.BLL.GUI.FileRead.StringOperate;
using FrmConfigNew = Calculation.FrmConfigNew;
using Paway.Windows.Forms;

namespace BelreDor
{
    /// <summary>
    /// The handlers the C Designer wires and the helpers they need, taken over from
    /// FrmContainerM, which does the same jobs on its own controls.
    /// </summary>
    public partial class FrmContainerC
    {
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // As in the micro editor: LED size (only when SPorNet is 1), colour, then the main
            // ports with their backup ports filled in by the normal-card rule. The first failing
            // step ends the run with Result false.
            if (CConstant.SPorNet == 1)
            {
                Point tempScreenRange_Location = new Point(); //包围所有有窗口屏区显示的位置
                Size tempScreenRange_Size = new Size(); //包围所有有窗口屏区显示的大小
                // CalScreenRange fills the bounding location and size through its ref arguments
                // before they are sent.
                CalScreenRange(ref tempScreenRange_Location, ref tempScreenRange_Size);
                CMethodUINew _method = new CMethodUINew();
                _method.SendLedSize(tempScreenRange_Location, tempScreenRange_Size);
            }
            if (!_Send.SendColorProtocol(SPdata))
            {
                e.Result = false;
                return;
            }
            // calReduPortBoxData_C and the final send work on a new array of new CMainPortData
            // objects, not on the editor's mainPortData array itself.
            CMainPortData[] tempMainPortData = new CMainPortData[this.mainPortData.Length];
            for (int i = 0; i < this.mainPortData.Length; i++)
            {
                tempMainPortData[i] = new CMainPortData(mainPortData[i]);
            }
            CCalculateMainPort.calReduPortBoxData_C(tempMainPortData);
            // The worker's result is the main-port send's bool.
            e.Result = _Send.SendMainPortProtocol(tempMainPortData);
        }

        private void etsmEDID_Click(object sender, EventArgs e)
        {
            FrmDviEDID frmEDID = new FrmDviEDID(SPdata);
            frmEDID.ShowDialog();
        }

        private void etsmFilePackage_Click(object sender, EventArgs e)
        {
            FrmFilePackage frmPackage = new FrmFilePackage();
            frmPackage.ShowDialog();
        }

        private void etsmTestTool_Click(object sender, EventArgs e)
        {
            FrmProtocolTest f = new FrmProtocolTest();
            f.ShowDialog();
        }

        private void lblProduct_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The colour editor's products are named cabinet sizes ("name ( W:x , H:y ) ", as
                // ProductNameSet reads them), kept in SPdata.productName by FrmProductModel.
                if (new FrmProductModel(SPdata).ShowDialog() == DialogResult.OK)
                {
                    // Only OK refreshes the label; a cancelled dialog leaves the product as it
                    // was.
                    ProductNameSet();
                }
            }
        }

        private void lblProduct_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps to the highlighted picture, and MouseLeave restores the normal one.
            lblProduct.Image = Properties.Resources._122;
        }

        private void lblProduct_MouseLeave(object sender, EventArgs e)
        {
            lblProduct.Image = Properties.Resources._121;
        }

        private void lblRotation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The rotation menu opens at the label's right edge, aligned with its top.
                ctmsRotation.Show(lblRotation, new Point(lblRotation.Size.Width, 0));
            }
        }

        private void lblRotation_MouseEnter(object sender, EventArgs e)
        {
            lblRotation.Image = Properties.Resources._122;
        }

        private void lblSend_MouseDown(object sender, MouseEventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong3;
        }

        private void lblSend_MouseEnter(object sender, EventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong2;
        }

        private void lblSend_MouseLeave(object sender, EventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong1;
        }

        private void lblSend_MouseUp(object sender, MouseEventArgs e)
        {
            lblSend.Image = Properties.Resources.fasong1;
            // The IsBusy check keeps a second click from starting the worker again while a send is
            // still running. RunWorkerAsync would throw in that case.
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
                // ShowDialog blocks this handler until the progress dialog closes. The worker is
                // started first, so it is already busy when FrmSendProcess receives it.
                FrmSendProcess tempProcess = new FrmSendProcess(backgroundWorker1);
                tempProcess.ShowDialog();
            }
        }

        private void numStart_X_ValueChanged(object sender, EventArgs e)
        {
            // Without a selected window there is nothing to move.
            if (inSelectWin == -1)
            {
                return;
            }
            // Both X and Y are read, so a change to either writes the full point. The window
            // control and the stored Location are updated together, so the drawing and the port
            // data that the send worker uses agree.
            WinGroup[mainPort][inSelectWin].SetChangeData((int)numStart_X.Value, (int)numStart_Y.Value);
            mainPortData[mainPort].GetParameter()[inSelectWin].Location = new System.Drawing.Point((int)numStart_X.Value, (int)numStart_Y.Value); 
            #region 状态见改变
            // The error and T10 checks are rerun against the new position.
            JudgeErrorNew();
            JudgeT10Mode();
            #endregion
        }

        private void pBoxConnect_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clicks are ignored in manual mode, with no window selected, or once the window
                // has a connection order (ViewAddress set). tsmClearConnect_Click resets
                // ViewAddress to null so a new choice can be made.
                if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
                {
                    return;
                }
                PictureBox temSender = (PictureBox)sender;
                // Each connection picture's Tag holds its mode number, which becomes ConnectOrder
                // and drives ConnectMode2AddressArray.
                int temTag = int.Parse(temSender.Tag.ToString());
                int temWidth = mainPortData[mainPort].GetParameter()[inSelectWin].Num_X;
                int temHeight = mainPortData[mainPort].GetParameter()[inSelectWin].Num_Y;
                mainPortData[mainPort].GetParameter()[inSelectWin].ConnectOrder = temTag;

                // The window's addresses start at the port's running IndexOrder, which then grows
                // by the window's unit count. Example: with IndexOrder 0, a 4 by 3 window gets
                // DisPortStart 0 and IndexOrder becomes 12, so the next window connected starts at
                // 12.
                mainPortData[mainPort].GetParameter()[inSelectWin].DisPortStart =
                    mainPortData[mainPort].IndexOrder;
                mainPortData[mainPort].IndexOrder += temWidth * temHeight;

                Point[] temPoi = caculate.ConnectMode2AddressArray(temWidth, temHeight, temTag);
                // Setting ViewAddress also marks the window as connected, which the guards in the
                // pBoxConnect handlers and ConnectedImage test.
                mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress = temPoi;
                int tem = mainPortData[mainPort].GetParameter()[inSelectWin].DisPortStart;
                List<int> temList = new List<int>();
                // PhyAddress is the consecutive run from DisPortStart with width×height entries. A
                // second 4 by 3 window on the port gets 12 to 23.
                for (int i = 0; i < temWidth * temHeight; i++)
                {
                    temList.Add(tem + i);
                }
                mainPortData[mainPort].GetParameter()[inSelectWin].PhyAddress = temList.ToArray();
                //分配器端口数据计算
                FrmContainerM.calDisConnectData(mainPortData[mainPort].GetParameter()[inSelectWin], mainPortData, mainPort);
                // The window redraws its units. ConnectedImage then switches to the inactive
                // picture set, because ViewAddress is now set.
                WinGroup[mainPort][inSelectWin].SetUnitPoint();
                ConnectedImage();
                // The hint that MouseEnter showed is hidden once the choice is made.
                lblNotifi.Visible = false;
            }
        }

        private void pBoxConnect_MouseEnter(object sender, EventArgs e)
        {
            // This is the same guard as the click, so hints show only while a choice can still be
            // made.
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                return;
            }
            PictureBox temSender = (PictureBox)sender;
            int temTag = int.Parse(temSender.Tag.ToString());
            // GetOrderImage with true gives the highlighted picture; MouseLeave passes false for
            // the plain one.
            temSender.Image = FrmContainerM.GetOrderImage(temTag, true);
            lblNotifi.Text = FrmContainerM.GetDisplayString(temTag, _resources);
            Point xy;
            Point temLocation = temSender.Location;
            // The hint is placed 10 px left of the picture and just below it, then pulled left if
            // it would pass the parent's right edge. Example: a picture at X 300 in a 380-wide
            // parent with a 120-wide hint gives X 290; since 290+120 > 380, X becomes 260.
            xy = new Point(temLocation.X - 10, temSender.Location.Y + temSender.Height);
            if (xy.X + lblNotifi.Width > temSender.Parent.Width)
            {
                xy.X = temSender.Parent.Width - lblNotifi.Width;
            }
            lblNotifi.Location = xy;
            lblNotifi.Visible = true;
        }

        private void pBoxConnect_MouseLeave(object sender, EventArgs e)
        {
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                return;
            }
            PictureBox temSender = (PictureBox)sender;
            int temTag = int.Parse(temSender.Tag.ToString());
            temSender.Image = FrmContainerM.GetOrderImage(temTag, false);
            lblNotifi.Visible = false;
        }

        private void pbAdd_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Adding is armed only once a product is chosen. The next left press on plWindow
                // places a window, and the release on plWindow disarms adding.
                if (lblProduct.Text != "")
                {
                    pbAdd.Image = Properties.Resources.Add3;
                    blAddWindow = true;
                }
            }
        }

        private void pbAdd_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pbAdd_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pbAuto_Click(object sender, EventArgs e)
        {
            // Switching to automatic connection flips both pictures and the menu check.
            // ConnectedImage makes the connection pictures usable again for a selected,
            // unconnected window.
            if (CConstant.Manual)
            {
                pbAuto.Image = Properties.Resources._003;
                pbManu.Image = Properties.Resources._0021;
                CConstant.Manual = false;
                tsmiAutoConnect.Checked = true;
                ConnectedImage();
            }
        }

        private void pbBright_MouseDown(object sender, MouseEventArgs e)
        {
            pbBright.Image = Resources.Bright;
            // This opens the same colour dialog on SPdata as tsmiLight_Click.
            FrmColor frm = new FrmColor(SPdata);
            frm.ShowDialog();
        }

        private void pbBright_MouseEnter(object sender, EventArgs e)
        {
            pbBright.Image = Resources.Bright_1;
        }

        private void pbBright_MouseLeave(object sender, EventArgs e)
        {
            pbBright.Image = Resources.Bright;
        }

        private void pbFileOpen_MouseDown(object sender, MouseEventArgs e)
        {
            pbFileOpen.Image = Properties.Resources.File;
            string f = LoadFrom("config(.CON) | *.CON");
            // If the chosen path does not name an existing file, nothing changes.
            if (File.Exists(f))
            {
                CParaLow_Data tempPar = (CParaLow_Data)CUtilities.LoadFromXml(f, typeof(CParaLow_Data));
                // A null load result leaves the current project untouched.
                if (tempPar == null)
                {
                    return;
                }
                CMainPortData[] temScreenPara = tempPar.ScreenPara;
                // The first port's m_nSoftVersion alone decides whether the file belongs to this
                // edition (CConstant.m_mainType).
                if (temScreenPara != null && temScreenPara[0].m_nSoftVersion == (int)CConstant.m_mainType)
                {
                    // The old window controls are removed and the form re-initialized before
                    // SPdata and mainPortData are replaced. DataApply then maps the loaded data
                    // onto the UI.
                    plWindow.Controls.Clear();
                    this.Inite();
                    SPdata = tempPar;
                    mainPortData = temScreenPara;
                    DataApply(mainPortData);
                }
                else
                {
                    // For another edition the user is asked whether to switch. Versions 0 to 4
                    // each name their own edition and any other value names the last one. Yes
                    // stores that version as the default and restarts the application.
                    if (temScreenPara != null && temScreenPara[0].m_nSoftVersion != (int)CConstant.m_mainType)
                    {
                        string temSwitch;
                        if (temScreenPara[0].m_nSoftVersion == 0)
                        {
                            temSwitch =
                            _resources.GetString("String135") + " BelnoRix(C5C)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 2)
                        {
                            temSwitch =
                            _resources.GetString("String135") + " BelnoRix(C5C_Mdea)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 1)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(C5M)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 3)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(C5M_Mdea)?";
                        }
                        else if (temScreenPara[0].m_nSoftVersion == 4)
                        {
                            temSwitch =
                             _resources.GetString("String135") + " BelnoRix(Mdea3_C)?";
                        }
                        else
                        {
                            temSwitch =
                              _resources.GetString("String135") + " BelnoRix(Mdea3_M)?";
                        }
                        if (MessageBox.Show(temSwitch, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            LanguageOperate.WriteDefaultVersion(temScreenPara[0].m_nSoftVersion);
                            Application.Restart();
                        }
                    }
                }
            }
        }

        private void pbFileOpen_MouseEnter(object sender, EventArgs e)
        {
            pbFileOpen.Image = Properties.Resources.File_1;
        }

        private void pbFileOpen_MouseLeave(object sender, EventArgs e)
        {
            pbFileOpen.Image = Properties.Resources.File;
        }

        private void pbFlieSave_MouseDown(object sender, MouseEventArgs e)
        {
            pbFlieSave.Image = Properties.Resources.Save;
            // This is the same save path as tsmiSave_Click.
            SaveProject();
        }

        private void pbFlieSave_MouseEnter(object sender, EventArgs e)
        {
            pbFlieSave.Image = Properties.Resources.Save_1;
        }

        private void pbFlieSave_MouseLeave(object sender, EventArgs e)
        {
            pbFlieSave.Image = Properties.Resources.Save;
        }

        private void pbLock_MouseDown(object sender, MouseEventArgs e)
        {
            // changepic holds the screen state: 0 means on (Open picture) and 1 means off (Lock
            // picture). A press at 0 records off in SPdata and sends SendTurnOff(true); a press at
            // 1 records on and sends SendTurnOff(false).
            if (changepic == 0)
            {
                SPdata.SetTurnOnOff(false);
                bool flag = _Send.SendTurnOff(true);
                if (flag)
                {
                    MessageBox.Show(_resources.GetString("String24"), 
                        Application.ProductName, MessageBoxButtons.OK, 
                        MessageBoxIcon.None);
                }
                else
                {
                    MessageBox.Show(_resources.GetString("String70"), 
                        Application.ProductName, MessageBoxButtons.OK, 
                        MessageBoxIcon.None);
                }
                // The state and picture change whether or not the send reports success; only the
                // message shows which happened.
                pbLock.Image = Resources.Lock1;
                changepic = 1;
            }
            else if (changepic == 1)
            {
                SPdata.SetTurnOnOff(true);
                bool flag = _Send.SendTurnOff(false);
                if (flag)
                {
                    MessageBox.Show(_resources.GetString("String24"), 
                        Application.ProductName, MessageBoxButtons.OK, 
                        MessageBoxIcon.None);
                }
                else
                {
                    MessageBox.Show(_resources.GetString("String70"), 
                        Application.ProductName, MessageBoxButtons.OK, 
                        MessageBoxIcon.None);
                }
                pbLock.Image = Resources.Open;
                changepic = 0;
            }
        }

        private void pbLock_MouseEnter(object sender, EventArgs e)
        {
            // Hover pictures follow changepic, so they always show the current state.
            if (changepic == 0)
            {
                pbLock.Image = Resources.Open_1;
            }
            else
            {
                pbLock.Image = Resources.Lock_1;
            }
        }

        private void pbLock_MouseLeave(object sender, EventArgs e)
        {
            if (changepic == 0)
            {
                pbLock.Image = Resources.Open;
            }
            else
            {
                pbLock.Image = Resources.Lock1;
            }
        }

        private void pbManu_Click(object sender, EventArgs e)
        {
            if (!CConstant.Manual)
            {
                pbAuto.Image = Properties.Resources._0021;
                pbManu.Image = Properties.Resources._003;
                CConstant.Manual = true;
                tsmiAutoConnect.Checked = false;
                ConnectedImage();
            }
        }

        private void pbQuery_MouseUp(object sender, MouseEventArgs e)
        {
            #region 侦测串口
            FrmDetection.SpSetting _spSetting = new FrmDetection.SpSetting();
            // The current serial settings are copied field by field into the detection dialog's
            // own settings type.
            _spSetting.PortName = CSPAbstract.SpSetting.PortName;
            _spSetting.BaudRate = CSPAbstract.SpSetting.BaudRate;
            _spSetting.Parity = CSPAbstract.SpSetting.Parity;
            _spSetting.StopBits = CSPAbstract.SpSetting.StopBits;
            _spSetting.DataBits = CSPAbstract.SpSetting.DataBits;
            C_MethodUI _methodui = new C_MethodUI();
            // The backup-port check is sent before the detection dialog opens and is reset with
            // ResetDisReduCheck after it closes, so detection runs between the two.
            _methodui.SendDisReduCheck(mainPortData, SPdata);
            FrmDetection frm = new FrmDetection(_spSetting, 1);
            frm.ShowDialog();
            _methodui.ResetDisReduCheck();
            #endregion
        }

        private void pbUSB_MouseDown(object sender, MouseEventArgs e)
        {
            // This is the same communication setup as tsmiUSB_Click.
            FrmContainerM.CommincationSet(SPdata, lblSerialTip, _resources);
        }

        private void pbUSB_MouseEnter(object sender, EventArgs e)
        {
            pbUSB.Image = Resources.USB_1;
        }

        private void pbUSB_MouseLeave(object sender, EventArgs e)
        {
            pbUSB.Image = Resources.USB;
        }

        private void pbUndo_MouseDown(object sender, MouseEventArgs e)
        {
            // Undo acts on the selected window only; with none selected the press does nothing.
            if (inSelectWin == -1)
            {
                return;
            }
            else
            {
                WinGroup[mainPort][inSelectWin].Undo();
                ConnectedImage();
            }
        }

        private void pbUndo_MouseEnter(object sender, EventArgs e)
        {
            pbUndo.Image = Resources.Undo_11;
        }

        private void pbUndo_MouseLeave(object sender, EventArgs e)
        {
            pbUndo.Image = Resources.Undo1;
        }

        private void plWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press on the panel's background clears drawn overlays and the selection before a
            // window may be added.
            ClearPanel();
            SetSelect(-1, mainPort);
            ConnectedImage();

            if (blAddWindow)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Point point;
                    Point ep = e.Location;
                    // Panel coordinates are scaled back by m_nPlWindow_Scale percent. At 50, a
                    // press at (120, 80) becomes (240, 160), and integer division drops any
                    // fraction.
                    point = new Point(ep.X * 100 / m_nPlWindow_Scale, e.Location.Y * 100 / m_nPlWindow_Scale);
                    AddWindow(point);
                }
            }
        }

        private void plWindow_MouseLeave(object sender, EventArgs e)
        {
            // This wipes the coordinate text MouseMove drew with CreateGraphics, which the panel
            // does not keep or repaint by itself.
            Graphics g = plWindow.CreateGraphics();
            g.Clear(plWindow.BackColor);
        }

        private void plWindow_MouseMove(object sender, MouseEventArgs e)
        {
            if (blAddWindow)
            {
                Graphics g = plWindow.CreateGraphics();
                ClearPanel();
                //鼠标移动时坐标随动
                String str = "X=" + (e.X * 100 / m_nPlWindow_Scale).ToString() + " Y=" + (e.Y * 100 / m_nPlWindow_Scale).ToString();
                g.DrawString(str, new Font("宋体", 10), new SolidBrush(Color.White), new Point(e.X + 10, e.Y));
            }
        }

        private void plWindow_MouseUp(object sender, MouseEventArgs e)
        {
            if (blAddWindow && e.Button == MouseButtons.Right)
            {
                plWindow.ContextMenuStrip.Visible = false;
            }
            //修改添加窗口按钮选中的图像
            pbAdd.Image = Properties.Resources.Add1;
            // Any release disarms adding, so one armed press places at most one window.
            blAddWindow = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick reapplies automatic brightness. Mode 1 runs every timing entry through
            // Timing, and mode 2 applies Lighting for each sensor CheckSensor accepts. Other modes
            // do nothing here, and RunOrNot decides whether the timer runs.
            if (m_lightData.mode == 1)
            {
                if (m_lightData.m_listTiming == null || m_lightData.m_listTiming.Count == 0)
                {
                    return;
                }

                foreach (CTiming ctm in m_lightData.m_listTiming)
                {
                    Timing(ctm);
                }
            }
            else if (m_lightData.mode == 2)
            {
                if (m_lightData.m_listLightSensor == null || m_lightData.m_listLightSensor.Count == 0)
                {
                    return;
                }
                foreach (CLightSensor cls in m_lightData.m_listLightSensor)
                {
                    if (CheckSensor(cls.strSensorSerial))
                    {
                        Lighting(cls);
                    }
                }
            }
            
        }

        private void tsimiCHT_Click(object sender, EventArgs e)
        {
            // Language items act only when the click leaves them checked. After the message, the
            // language from GetStringLastLine("-CHT") is stored and the application restarts; the
            // -CHS, -EN and -JA items follow the same steps.
            if (tsimiCHT.Checked)
            {
                if (MessageBox.Show(BelreDor.BLL.GUI.FileRead.UserLanguageOperate.ReadLanguage("Restart"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHT"));
                    Application.Restart();
                }
            }
        }

        private void tsmClearConnect_Click(object sender, EventArgs e)
        {
            // This undoes every connection on the current port. The running counters return to 0
            // and each window loses its addresses and distributor data, so the windows can be
            // connected again starting from address 0.
            mainPortData[mainPort].IndexOrder = 0;
            mainPortData[mainPort].m_disIndexOrder = 0;
            mainPortData[mainPort].m_disPortOrder = 0;
            mainPortData[mainPort].ClearDisInfo();
            for (int i = 0; i < mainPortData[mainPort].GetParameter().Length; i++)
            {
                mainPortData[mainPort].GetParameter()[i].ViewAddress = null;
                mainPortData[mainPort].GetParameter()[i].PhyAddress = null;
                mainPortData[mainPort].GetParameter()[i].DisPortStart = 0;
                mainPortData[mainPort].GetParameter()[i].m_DisIndex = null;
                mainPortData[mainPort].GetParameter()[i].m_nDisPort = null;
                WinGroup[mainPort][i].SetUnitPoint();
            }
        }

        private void tsmClearWin_Click(object sender, EventArgs e)
        {
            // All windows of the current port are taken off the panel, then the port gets a fresh
            // window list and data. Counters reset and inSelectWin becomes -1, so no handler
            // indexes a window that no longer exists.
            for (int i = 0; i < WinGroup[mainPort].Count; i++)
            {
                plWindow.Controls.Remove(WinGroup[mainPort][i]);
            }
            WinGroup[mainPort] = new List<WinPicture_Child>();
            mainPortData[mainPort] = new CMainPortData();
            inSelectWin = -1;
            inNum[mainPort] = 0;
            index[mainPort] = 0;
            JudgeErrorNew();
        }

        private void tsmItem0_Click(object sender, EventArgs e)
        {
            lblRotation.Text = "0°";
            ToolStripMenuItem _AddressNumber = (ToolStripMenuItem)sender;
            // Each rotation item's Tag holds 0–3 for 0°, 90°, 180° and 270°. A tag outside that
            // range leaves the label at 0°.
            int i = Convert.ToInt16(_AddressNumber.Tag.ToString());
            switch (i)
            {
                case 0:
                    lblRotation.Text = "0°";
                    break;
                case 1:
                    lblRotation.Text = "90°";
                    break;
                case 2:
                    lblRotation.Text = "180°";
                    break;
                case 3:
                    lblRotation.Text = "270°";
                    break;
                default: break;
            }
        }

        private void tsmiAutoLight_Click(object sender, EventArgs e)
        {
            ShowBox.LightSensor.UI.SensorSetting _ss = new ShowBox.LightSensor.UI.SensorSetting(m_lightData);
           
            _ss.ShowDialog();
            if (_ss.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // On OK the new settings replace m_lightData, RunOrNot starts or stops the timer
                // for their mode, and they are saved to _setPath.
                m_lightData = _ss.Getdata;
                RunOrNot();
                FrmContainerM.SaveLight(_setPath, m_lightData);
                _ss.Dispose();
            }
            // The dialog is disposed on both paths, and the IsDisposed check avoids a second
            // Dispose after OK.
            if (!_ss.IsDisposed)
            {
                _ss.Dispose();
            }
        }

        private void tsmiChangeVersion_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_resources.GetString("String96"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // Once confirmed with OK, version 0 becomes the default edition and the
                // application restarts.
                LanguageOperate.WriteDefaultVersion(0);
                Application.Restart();
            }
        }

        private void tsmiCheckPoint_Click(object sender, EventArgs e)
        {
            // The correction dialog receives this form, whose public correction methods build and
            // send the frames.
            FrmCorrection frmC = new FrmCorrection(this);
            frmC.ShowDialog();
            if (frmC != null)
            {
                frmC.Dispose();
                frmC = null;
            }
        }

        private void tsmiChina_Click(object sender, EventArgs e)
        {
            if (tsmiChina.Checked)
            {
                if (MessageBox.Show(BelreDor.BLL.GUI.FileRead.UserLanguageOperate.ReadLanguage("Restart"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHS"));
                    Application.Restart();
                }
            }
        }

        private void tsmiEnglish_Click(object sender, EventArgs e)
        {
            if (tsmiEnglish.Checked)
            {
                if (MessageBox.Show(BelreDor.BLL.GUI.FileRead.UserLanguageOperate.ReadLanguage("Restart"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-EN"));
                    Application.Restart();
                }
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Closed first, so FormClosed saves the working file: Mono's Application.Exit closes
            // the forms without raising it.
            this.Close();
            Application.Exit();
        }

        private void tsmiGamma_Click(object sender, EventArgs e)
        {
            FrmLookUpTableAdvanced frm = new FrmLookUpTableAdvanced();
            frm.ShowDialog();
        }

        private void tsmiJapanese_Click(object sender, EventArgs e)
        {
            if (tsmiJapanese.Checked)
            {
                if (MessageBox.Show(BelreDor.BLL.GUI.FileRead.UserLanguageOperate.ReadLanguage("Restart"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-JA"));
                    Application.Restart();
                }
            }
        }

        private void tsmiLight_Click(object sender, EventArgs e)
        {
            FrmColor frm = new FrmColor(SPdata);
            frm.ShowDialog();
        }

        private void tsmiLogo_Click(object sender, EventArgs e)
        {
            FrmLOGO frm = new FrmLOGO();
            frm.ShowDialog();
        }

        private void tsmiNet_Click(object sender, EventArgs e)
        {
            // SPorNet 1 selects network mode, which also makes the send worker include the LED
            // size. The choice is saved as the default before the communication setup opens
            // through tsmiUSB_Click.
            CConstant.SPorNet = 1;
            tsmiSerial.Checked = false;
            tsmiNet.Checked = true;
            LanguageOperate.WriteDefaultCommunication(1);
            lblSerialTip.Text = _resources.GetString("String98");
            tsmiUSB_Click(sender, e);
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            #region MyRegion
            // This is the same load path as pbFileOpen_MouseDown; the returns end the handler once
            // the project is applied or the switch prompt is answered.
            string path = LoadFrom("config(.CON) | *.CON");
            if (File.Exists(path))
            {
                CParaLow_Data data = (CParaLow_Data)CUtilities.LoadFromXml(path, typeof(CParaLow_Data));
                if (data == null)
                {
                    return;
                }
                CMainPortData[] _mainPortData = data.ScreenPara;
                if(_mainPortData!=null&&_mainPortData[0].m_nSoftVersion == (int)CConstant.m_mainType)
                {
                    plWindow.Controls.Clear();
                    Inite();
                    SPdata=data;
                    mainPortData = _mainPortData;
                    #region 映射UI组件
                    DataApply(mainPortData);
                    #endregion
                    return;
                } 
                else if (_mainPortData != null && _mainPortData[0].m_nSoftVersion != (int)CConstant.m_mainType)
                {
                    string strTip = "";
                    if (_mainPortData[0].m_nSoftVersion == 0)
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(C5C)?");
                    } 
                    else if(_mainPortData[0].m_nSoftVersion == 2)
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(C5C_Mdea)?");
                    }
                    else if (_mainPortData[0].m_nSoftVersion == 1)
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(C5M)?");
                    }
                    else if (_mainPortData[0].m_nSoftVersion == 3)
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(C5M_Mdea)?");
                    }
                    else if (_mainPortData[0].m_nSoftVersion == 4)
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(Mdea3_C)?");
                    }
                    else
                    {
                        strTip = (_resources.GetString("String135") + " BelnoRix(Mdea3_M)?");
                    }
                    if (MessageBox.Show(strTip, Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        LanguageOperate.WriteDefaultVersion(_mainPortData[0].m_nSoftVersion);
                        Application.Restart();
                    }
                    return;
                }
            }
            #endregion
        }

        private void tsmiRegister_Click(object sender, EventArgs e)
        {
            FrmRegister frm = new FrmRegister(SPdata);
            frm.ShowDialog();
        }

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void tsmiSerial_Click(object sender, EventArgs e)
        {
            // SPorNet 0 selects serial mode; the remaining steps mirror tsmiNet_Click.
            CConstant.SPorNet = 0;
            tsmiSerial.Checked = true;
            tsmiNet.Checked = false;
            LanguageOperate.WriteDefaultCommunication(0);
            lblSerialTip.Text = _resources.GetString("String97");
            tsmiUSB_Click(sender, e);
        }

        private void tsmiStart_Click(object sender, EventArgs e)
        {
            string path = Application.ExecutablePath;
            //开机自动启动
            if (tsmiStart.Checked)
            {
                CAutoStart.SetAutoRun(path, true);
                BelreDor.BLL.GUI.FileRead.LanguageOperate.WriteDefaultLanguage("true", "AutoStart");
            }
            else
            {
                CAutoStart.SetAutoRun(path, false);
                BelreDor.BLL.GUI.FileRead.LanguageOperate.WriteDefaultLanguage("false", "AutoStart");
            }
        }

        private void tsmiTest_Click(object sender, EventArgs e)
        {
            // Any earlier FrmMain is closed and replaced, so _frmMain holds only the newest test
            // tool's form.
            if (_frmMain != null)
            {
                _frmMain.Close();
            }
            _frmMain = new FrmMain();
            FrmTestTool frm = new FrmTestTool(_frmMain);
            frm.Show();
        }

        private void tsmiUSB_Click(object sender, EventArgs e)
        {
            FrmContainerM.CommincationSet(SPdata, lblSerialTip, _resources);
        }

        private void tsmiUpdata_Click(object sender, EventArgs e)
        {
            FrmPasswordMain frmpwd = new FrmPasswordMain();
            frmpwd.PassWordType = 2;
            // Once the password has been accepted, the static IsPassWord1 stays true, so later
            // openings in the same run skip the password dialog.
            if (FrmOnlineUpdate.IsPassWord1 || frmpwd.ShowDialog() == DialogResult.OK)
            {
                FrmOnlineUpdate frm = new FrmOnlineUpdate();
                FrmOnlineUpdate.IsPassWord1 = true;
                frm.ShowDialog();
            }
        }

        private CAutoLight LoadData()
        {
            // The automatic brightness settings are read from _setPath through FrmContainerM.
            return FrmContainerM.LoadData(_setPath);
        }

        private void RunOrNot()
        {
            #region 时序启用
            // Mode 0 turns automatic brightness off and stops the timer. Modes 1 and 2 apply their
            // settings once right away, then start the timer so timer1_Tick keeps applying them.
            if (m_lightData.mode == 0)
            {
                m_bAutoBrightness = false;
                if (timer1.Enabled)
                {
                    timer1.Stop();
                }
            }
            else if (m_lightData.mode == 1)
            {

                if (m_lightData.m_listTiming == null || m_lightData.m_listTiming.Count == 0)
                {
                    // An empty or null list returns early, leaving the timer and m_bAutoBrightness
                    // as they were.
                    return;
                }
                m_bAutoBrightness = true;
                foreach (CTiming ctm in m_lightData.m_listTiming)
                {
                    Timing(ctm);
                }
                if (!timer1.Enabled)
                {
                    timer1.Start();
                }
            }
            else if (m_lightData.mode == 2)
            {
                if (m_lightData.m_listLightSensor == null || m_lightData.m_listLightSensor.Count == 0)
                {
                    return;
                }
                m_bAutoBrightness = true;
                foreach (CLightSensor cls in m_lightData.m_listLightSensor)
                {
                    if (CheckSensor(cls.strSensorSerial))
                    {
                        Lighting(cls);
                    }
                }
                if (!timer1.Enabled)
                {
                    timer1.Start();
                }
            }
            else
            {
                // Any mode other than 0, 1 or 2 is reset to 0.
                m_lightData.mode = 0;
                m_bAutoBrightness = false;
                return;
            }
            #endregion
        }

        private void FrmContainerC_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The working file is saved on every close; tsmiExit_Click closes the form first so
            // this runs.
            Savefile();
        }

        private void p1ReduPort_Click(object sender, EventArgs e)
        {
            // This makes port m_nReduPort the backup of port 0. ClearReduPortWin first empties the
            // backup port, which then gets IsRedu and Redu2port 0 and shows port 0's p12 picture,
            // while port 0 records haveRedu and reduPort. A port cannot back itself up, so 0 or
            // any value outside 1–3 returns after the clear with no pairing.
            ClearReduPortWin();
            switch (m_nReduPort)
            {
                case 1:
                    pbPort2.Image = Properties.Resources.p12;
                    mainPortData[1].IsRedu = true;
                    mainPortData[1].Redu2port = 0;
                    mainPortData[0].haveRedu = true;
                    mainPortData[0].reduPort = 1;
                    break;
                case 2:
                    pbPort3.Image = Properties.Resources.p12;
                    mainPortData[2].IsRedu = true;
                    mainPortData[2].Redu2port = 0;
                    mainPortData[0].haveRedu = true;
                    mainPortData[0].reduPort = 2;
                    break;
                case 3:
                    pbPort4.Image = Properties.Resources.p12;
                    mainPortData[3].IsRedu = true;
                    mainPortData[3].Redu2port = 0;
                    mainPortData[0].haveRedu = true;
                    mainPortData[0].reduPort = 3;
                    break;
                default:
                    return;
            }
            // JudgeErrorNew rechecks the layout, and RunReduMonitor turns the redundancy timer on
            // now that a primary has a backup.
            JudgeErrorNew();
            RunReduMonitor();
        }

        private void p2ReduPort_Click(object sender, EventArgs e)
        {
            // This is the same as p1ReduPort_Click with port 1 as the primary; m_nReduPort 1 is
            // the excluded case.
            ClearReduPortWin();
            switch (m_nReduPort)
            {
                case 0:
                    pbPort1.Image = Properties.Resources.p22;
                    mainPortData[0].IsRedu = true;
                    mainPortData[0].Redu2port = 1;
                    mainPortData[1].haveRedu = true;
                    mainPortData[1].reduPort = 0;
                    break;
                case 2:
                    pbPort3.Image = Properties.Resources.p22;
                    mainPortData[2].IsRedu = true;
                    mainPortData[2].Redu2port = 1;
                    mainPortData[1].haveRedu = true;
                    mainPortData[1].reduPort = 2;
                    break;
                case 3:
                    pbPort4.Image = Properties.Resources.p22;
                    mainPortData[3].IsRedu = true;
                    mainPortData[3].Redu2port = 1;
                    mainPortData[1].haveRedu = true;
                    mainPortData[1].reduPort = 3;
                    break;
                default:
                    return;
            }
            JudgeErrorNew();
            RunReduMonitor();
        }

        private void p3ReduPort_Click(object sender, EventArgs e)
        {
            // Port 2 is the primary here, and m_nReduPort 2 is the excluded case.
            ClearReduPortWin();
            switch (m_nReduPort)
            {
                case 0:
                    pbPort1.Image = Properties.Resources.p32;
                    mainPortData[0].IsRedu = true;
                    mainPortData[0].Redu2port = 2;
                    mainPortData[2].haveRedu = true;
                    mainPortData[2].reduPort = 0;
                    break;
                case 1:
                    pbPort2.Image = Properties.Resources.p32;
                    mainPortData[1].IsRedu = true;
                    mainPortData[1].Redu2port = 2;
                    mainPortData[2].haveRedu = true;
                    mainPortData[2].reduPort = 1;
                    break;
                case 3:
                    pbPort4.Image = Properties.Resources.p32;
                    mainPortData[3].IsRedu = true;
                    mainPortData[3].Redu2port = 2;
                    mainPortData[2].haveRedu = true;
                    mainPortData[2].reduPort = 3;
                    break;
                default:
                    return;
            }
            JudgeErrorNew();
            RunReduMonitor();
        }

        private void p4ReduPort_Click(object sender, EventArgs e)
        {
            // Port 3 is the primary here, and m_nReduPort 3 is the excluded case.
            ClearReduPortWin();
            switch (m_nReduPort)
            {
                case 0:
                    pbPort1.Image = Properties.Resources.p42;
                    mainPortData[0].IsRedu = true;
                    mainPortData[0].Redu2port = 3;
                    mainPortData[3].haveRedu = true;
                    mainPortData[3].reduPort = 0;
                    break;
                case 1:
                    pbPort2.Image = Properties.Resources.p42;
                    mainPortData[1].IsRedu = true;
                    mainPortData[1].Redu2port = 3;
                    mainPortData[3].haveRedu = true;
                    mainPortData[3].reduPort = 1;
                    break;
                case 2:
                    pbPort3.Image = Properties.Resources.p42;
                    mainPortData[2].IsRedu = true;
                    mainPortData[2].Redu2port = 3;
                    mainPortData[3].haveRedu = true;
                    mainPortData[3].reduPort = 2;
                    break;
                default:
                    return;
            }
            JudgeErrorNew();
            RunReduMonitor();
        }

        private void relieveRedu_Click(object sender, EventArgs e)
        {
            // This releases backup port m_nReduPort. Its window parameters and IndexOrder are
            // cleared, and the primary it pointed to through Redu2port loses haveRedu. The backup
            // gets its own plain picture back, and RunReduMonitor stops the timer if no pairing is
            // left.
            this.mainPortData[this.m_nReduPort].ClearParameter();
            this.mainPortData[this.m_nReduPort].IndexOrder = 0;
            this.mainPortData[this.m_nReduPort].IsRedu = false;
            this.mainPortData[this.mainPortData[this.m_nReduPort].Redu2port].haveRedu = false;
            this.mainPortData[this.mainPortData[this.m_nReduPort].Redu2port].reduPort = 3;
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
            this.RunReduMonitor();
        }

        private void ChangeImage(int port)
        {
            // The given port's picture is highlighted (pX2) and the others are shown plain;
            // SetPortImages leaves backup ports showing their primary.
            switch (port)
            {
                case 0:
                    SetPortImages(Properties.Resources.p12, Properties.Resources.p21, Properties.Resources.p31, Properties.Resources.p41);
                    break;
                case 1:
                    SetPortImages(Properties.Resources.p11, Properties.Resources.p22, Properties.Resources.p31, Properties.Resources.p41);
                    break;
                case 2:
                    SetPortImages(Properties.Resources.p11, Properties.Resources.p21, Properties.Resources.p32, Properties.Resources.p41);
                    break;
                case 3:
                    SetPortImages(Properties.Resources.p11, Properties.Resources.p21, Properties.Resources.p31, Properties.Resources.p42);
                    break;
                default:
                    break;
            }
        }

        private void SetPortImages(Image p1, Image p2, Image p3, Image p4)
        {
            // With mainPortData null every picture is set; otherwise a port marked IsRedu keeps
            // its current picture.
            if (mainPortData == null || !mainPortData[0].IsRedu)
            {
                pbPort1.Image = p1;
            }
            if (mainPortData == null || !mainPortData[1].IsRedu)
            {
                pbPort2.Image = p2;
            }
            if (mainPortData == null || !mainPortData[2].IsRedu)
            {
                pbPort3.Image = p3;
            }
            if (mainPortData == null || !mainPortData[3].IsRedu)
            {
                pbPort4.Image = p4;
            }
        }

        private void ClearReduPortWin()
        {
            // The port about to become a backup is emptied first. Its window controls leave the
            // panel, its window list and data are replaced with new ones, its counters reset and
            // the selection is cleared.
            for (int i = 0; i < this.WinGroup[this.m_nReduPort].Count; i++)
            {
                this.plWindow.Controls.Remove(this.WinGroup[this.m_nReduPort][i]);
            }
            this.WinGroup[this.m_nReduPort] = new List<WinPicture_Child>();
            this.mainPortData[this.m_nReduPort] = new CMainPortData();
            this.inSelectWin = -1;
            this.inNum[this.m_nReduPort] = 0;
            this.index[this.m_nReduPort] = 0;
            this.JudgeErrorNew();
        }

        private void ConnectedImage()
        {
            // All 16 connection pictures show the _11 set when no choice is possible (manual mode,
            // no selection, or an already connected window), and the normal set otherwise. This is
            // the same condition under which the pBoxConnect handlers ignore the mouse.
            if (CConstant.Manual || inSelectWin == -1 || mainPortData[mainPort].GetParameter()[inSelectWin].ViewAddress != null)
            {
                pBoxConnect1.Image = Properties.Resources.S1_11;
                pBoxConnect2.Image = Properties.Resources.S2_11;
                pBoxConnect3.Image = Properties.Resources.S3_11;
                pBoxConnect4.Image = Properties.Resources.S4_11;
                pBoxConnect5.Image = Properties.Resources.S5_11;
                pBoxConnect6.Image = Properties.Resources.S6_11;
                pBoxConnect7.Image = Properties.Resources.S7_11;
                pBoxConnect8.Image = Properties.Resources.S8_11;
                pBoxConnect9.Image = Properties.Resources.Z1_11;
                pBoxConnect10.Image = Properties.Resources.Z2_11;
                pBoxConnect11.Image = Properties.Resources.Z3_11;
                pBoxConnect12.Image = Properties.Resources.Z4_11;
                pBoxConnect13.Image = Properties.Resources.Z5_11;
                pBoxConnect14.Image = Properties.Resources.Z6_11;
                pBoxConnect15.Image = Properties.Resources.Z7_11;
                pBoxConnect16.Image = Properties.Resources.Z8_11;
            }
            else
            {
                pBoxConnect1.Image = Properties.Resources.S1;
                pBoxConnect2.Image = Properties.Resources.S2;
                pBoxConnect3.Image = Properties.Resources.S3;
                pBoxConnect4.Image = Properties.Resources.S4;
                pBoxConnect5.Image = Properties.Resources.S5;
                pBoxConnect6.Image = Properties.Resources.S6;
                pBoxConnect7.Image = Properties.Resources.S7;
                pBoxConnect8.Image = Properties.Resources.S8;
                pBoxConnect9.Image = Properties.Resources.Z1;
                pBoxConnect10.Image = Properties.Resources.Z2;
                pBoxConnect11.Image = Properties.Resources.Z3;
                pBoxConnect12.Image = Properties.Resources.Z4;
                pBoxConnect13.Image = Properties.Resources.Z5;
                pBoxConnect14.Image = Properties.Resources.Z6;
                pBoxConnect15.Image = Properties.Resources.Z7;
                pBoxConnect16.Image = Properties.Resources.Z8;
            }
        }

        private void InitReduImage()
        {
            // Each backup port shows the picture of its primary: p12, p22, p32 or p42 for
            // primaries 0–3. A Redu2port equal to the port's own index, or out of range, leaves
            // the picture unchanged.
            if (mainPortData[0].IsRedu)
            {
                switch (mainPortData[0].Redu2port)
                {
                    case 0:
                        break;
                    case 1:
                        pbPort1.Image = Properties.Resources.p22;
                        break;
                    case 2:
                        pbPort1.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        pbPort1.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[1].IsRedu)
            {
                switch (mainPortData[1].Redu2port)
                {
                    case 0:
                        pbPort2.Image = Properties.Resources.p12;
                        break;
                    case 2:
                        pbPort2.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        pbPort2.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[2].IsRedu)
            {
                switch (mainPortData[2].Redu2port)
                {
                    case 0:
                        pbPort3.Image = Properties.Resources.p12;
                        break;
                    case 1:
                        pbPort3.Image = Properties.Resources.p22;
                        break;
                    case 3:
                        pbPort3.Image = Properties.Resources.p42;
                        break;
                    default:
                        break;
                }
            }
            if (mainPortData[3].IsRedu)
            {
                switch (mainPortData[3].Redu2port)
                {
                    case 0:
                        pbPort4.Image = Properties.Resources.p12;
                        break;
                    case 1:
                        pbPort4.Image = Properties.Resources.p22;
                        break;
                    case 2:
                        pbPort4.Image = Properties.Resources.p32;
                        break;
                    case 3:
                        break;
                    default:
                        break;
                }
            }
        }

        public bool CorrectionDataSend(List<D_C_CorrectionMain_UI> _data)
        {
            // Each correction method builds its frame with a new CCorrection_Protocol and returns
            // FrmContainerM.CorrectionSend's result. CorrectionCheck and DistributeAdd take the
            // same UpAndDownData and differ only in GetCheckData versus GetAddData.
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        public bool CorrectionUD(UIUpAndDownData _data)
        {
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        public void CorrectionCancel()
        {
            // CorrectionCancel does not pass the send's result on.
            FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetCancelData());
        }

        public bool CorrectionCheck(UpAndDownData _data)
        {
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetCheckData(_data));
        }

        public bool CorrectionSetting(DCorrectionSetting data)
        {
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetSendData(data));
        }

        public bool DistributeAdd(UpAndDownData _data)
        {
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetAddData(_data));
        }

        public bool MultTest(D_S_Test_UI _data)
        {
            return FrmContainerM.CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        /// <summary>
        /// The interactive windows pass in sender whether the editor is shown (true) or hidden
        /// (false) while they run. The editor is the start screen's modal dialog, and hiding a
        /// modal dialog ends it (Mono also closes it, and with it the player): it is minimized.
        /// </summary>
        private void SetVisibleForm(object sender, EventArgs e)
        {
            this.WindowState = (bool)sender ? FormWindowState.Normal : FormWindowState.Minimized;
        }

        private void tsmiInteractiveDisplays_Click(object sender, EventArgs e)
        {
            // One interactive window at a time; its player starts at the top left of the area the
            // windows cover.
            if (m_frmMutiMainInteractive == null || m_frmMutiMainInteractive.IsDisposed)
            {
                Point location = new Point(); Size size = new Size();
                CalScreenRange(ref location, ref size);
                m_frmMutiMainInteractive = new FrmMutiMainInteractive(location);
            }
            m_frmMutiMainInteractive.Show();
        }

        private void avrubdMenuItem_Click(object sender, EventArgs e)
        {
            // The code gives this menu item no job.
        }

        /// <summary>
        /// While the redundancy monitor runs, the backup-port check is sent every timer tick, one
        /// send at a time.
        /// </summary>
        private void timerRedu_Tick(object sender, EventArgs e)
        {
            if (!backgroundWorkerRedu.IsBusy)
            {
                backgroundWorkerRedu.RunWorkerAsync();
            }
        }

        private void backgroundWorkerRedu_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a worker thread and reads mainPortData and SPdata, which the UI thread
            // also uses. Its bool result picks the pictures in the completion handler.
            e.Result = new C_MethodUI().SendDisReduCheck(mainPortData, SPdata);
        }

        private void backgroundWorkerRedu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A backup port whose check went through shows the image of the port it backs up
            // again; after a failed check it shows its own image until a later check succeeds.
            if (e.Error == null && (bool)e.Result)
            {
                InitReduImage();
                return;
            }
            if (mainPortData[0].IsRedu)
            {
                pbPort1.Image = Properties.Resources.p11;
            }
            if (mainPortData[1].IsRedu)
            {
                pbPort2.Image = Properties.Resources.p21;
            }
            if (mainPortData[2].IsRedu)
            {
                pbPort3.Image = Properties.Resources.p31;
            }
            if (mainPortData[3].IsRedu)
            {
                pbPort4.Image = Properties.Resources.p41;
            }
        }

        /// <summary>
        /// 冗余监测: the backup-port check runs every timer tick while some port has a backup port,
        /// so it is started or stopped when a pairing is made, loaded or released.
        /// </summary>
        private void RunReduMonitor()
        {
            bool bRedu = false;
            for (int i = 0; i < mainPortData.Length; i++)
            {
                // haveRedu is set on primaries that have a backup, so one pairing is enough to
                // keep the timer running. After relieveRedu clears the last one, the OR stays
                // false and the timer stops.
                bRedu |= mainPortData[i].haveRedu;
            }
            timerRedu.Enabled = bRedu;
        }
    }
}
