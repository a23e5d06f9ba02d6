/*
 * Handles menu, hover and keyboard events of the main container form: switching the product type
 * with a restart, choosing the video input, timed power switching, redundancy pairing between
 * ports, copying and pasting a port's windows, deleting and expanding windows, and sending all
 * port settings to the hardware. Window and port handlers edit the shared mainPortData array,
 * SPdata and the per-port WinGroup lists of window controls, then call ConnectedImage,
 * JudgeErrorNew or JudgeT10ModeNew to refresh dependent state. Two BackgroundWorkers keep device
 * I/O off the UI thread: bwTimingPower, fed by PowerTimer through PowerManage, and bwSendDisPort,
 * started by SendDisPortData behind a progress dialog. The timed power table lives in powerdata
 * and is read from and written to Powertime.xml under _setPath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using BelreDor.DAL.UI;
using BelreDor.Interface;
using ShowBox.LightSensor;
using Paway.Windows.Forms;
using Newtonsoft.Json;

namespace BelreDor
{
    public partial class FrmContainerM : _360Form, I_WindowInterface, ICorrection
    {
    
         private void FrmContainerM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while auto brightness or the timed power schedule is active;
            // otherwise the form closes with no question asked.
            if (m_bAutoBrightness || powerdata.ISstrart)
            {
                DialogResult dr = MessageBox.Show(_resources.GetString("String107"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                // OK stops both timers so no tick fires while the form is torn down; Cancel keeps
                // the form open with the timers still running.
                if (dr == DialogResult.OK)
                {
                    timer1.Stop();
                    PowerTimer.Stop();
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

         
        private void tsmiAutoLightNew_Click(object sender, EventArgs e)
        {
            AutoLight.FrmAutoLight FrmAutoLight = new AutoLight.FrmAutoLight();
            FrmAutoLight.ShowDialog();
        }

        private void tsmiPassword_Click(object sender, EventArgs e)
        {
            FrmDevicePassword FrmDevicePassword = new FrmDevicePassword();
            FrmDevicePassword.ShowDialog();
            
        }

        private void tsmiAutoLink_Click(object sender, EventArgs e)
        {
            // The flag and the menu check mark are flipped together, so the check mark always
            // shows the current m_bAutoLink value.
            if (m_bAutoLink == true)
            {
                m_bAutoLink = false;
                tsmiAutoLink.Checked = false;
            }
            else
            {
                m_bAutoLink = true;
                tsmiAutoLink.Checked = true;
            }
        }

        private void tsmiAutoConnect_Click(object sender, EventArgs e)
        {
            // CConstant.Manual is shared state; the menu item is checked for automatic mode, so it
            // is the inverse of Manual. ConnectedImage runs after the flag changes so it redraws
            // for the new mode.
            if (CConstant.Manual)
            {
                pbAuto.Image = Properties.Resources._003;
                pbManu.Image = Properties.Resources._0021;
                CConstant.Manual = false;
                ConnectedImage();
                tsmiAutoConnect.Checked = true;
            }
            else
            {
                pbAuto.Image = Properties.Resources._0021;
                pbManu.Image = Properties.Resources._003;
                CConstant.Manual = true;
                ConnectedImage();
                tsmiAutoConnect.Checked = false;
            }
        }

        private void pBoxResize_MouseUp(object sender, MouseEventArgs e)
        {
            // Resets the zoom to 100 percent. With a scale of 100 the panel takes the full design
            // size, e.g. WholeWidth 1920 gives 1920 * 100 / 100.0 = 1920.
            m_nPlWindow_Scale = 100;
            int width = (int)(CConstant.WholeWidth * m_nPlWindow_Scale / 100.0);
            int height = (int)(CConstant.WholeHight * m_nPlWindow_Scale / 100.0);

            plWindow.Height = height;
            plWindow.Width = width;

            // Every child window of every port is rescaled to the same percentage so positions
            // stay consistent with the panel size.
            for (int i = 0; i < WinGroup.Length; i++)
            {

                foreach (WinPicture_ChildM item in WinGroup[i])
                {
                    item.PercentageWindow(m_nPlWindow_Scale);
                }
            }

            // The panel is moved back to the origin and both scroll bars zeroed so the view
            // matches the reset panel.
            plWindow.Top = 0;
            plWindow.Left = 0;

            vScrollBarEx1.Value = 0;
            hScrollBarEx1.Value = 0;
        }

        private void pBoxResize_MouseEnter(object sender, EventArgs e)
        {
            pBoxResize.Image = Properties.Resources.resize1;
        }

        private void pBoxResize_MouseLeave(object sender, EventArgs e)
        {
            pBoxResize.Image = Properties.Resources.resize;
        }

        private void tsmiDeleteWin_Click(object sender, EventArgs e)
        {
            // -1 means no window is selected.
            if (inSelectWin == -1)
                return;

            WinPicture_ChildM controller = WinGroup[mainPort][inSelectWin];

            //参数改变
            if (mainPortData[mainPort].DeleteParameter(inSelectWin) == false)
            {
                return;
            }
            // Removing the control and its list entry at the same index keeps WinGroup[mainPort]
            // the same length and order as the parameter array, which the loop below relies on.
            plWindow.Controls.Remove(controller);
            WinGroup[mainPort].RemoveAt(inSelectWin);

            CCalculateMainPort.RealignmentPhy(mainPortData[mainPort]);//只处理index序号
            // Disconnect info and both order counters are reset here and rebuilt window by window
            // through calDisConnectData.
            mainPortData[mainPort].ClearDisInfo();
            mainPortData[mainPort].m_disIndexOrder = 0;
            mainPortData[mainPort].m_disPortOrder = 0;

            int i = 0;
            // Each remaining control is rebound to the parameter at its new position; deleting
            // window 1 of 3 moves the old window 2 to index 1.
            foreach (var item in WinGroup[mainPort])
            {
                item.parameter = mainPortData[mainPort].GetParameter()[i];
                calDisConnectData(item.parameter, mainPortData, mainPort);

                //排完列顺序后，顺序序号和位置序号的对应关系变化了
                item.SetIndex(i++);
                item.SetUnitPoint();
            }
            // The per-port window count drops by one to match the removed window.
            this.index[mainPort]--;

            // The selection is cleared because inSelectWin no longer refers to a valid window.
            SetSelect(-1, mainPort);
            ConnectedImage();
            JudgeErrorNew();

            JudgeT10ModeNew();
        }

        private void tsmiC5C_Click(object sender, EventArgs e)
        {
            // Each version handler returns early if that type is already active; otherwise, after
            // confirmation, it stores a type number (here 0) and restarts the application.
            if (CConstant.m_mainType == CConstant.MainType.C5C)
                return;

            if (MessageBox.Show(_resources.GetString("String96"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // The type number is written before Restart so it is in place when the process
                // starts again; Restart exits through FrmContainerM_FormClosing, so that prompt
                // can still appear.
                Language.LanguageOperate.WriteDefaultVersion(0);
                Application.Restart();
            }
        }

        private void tsmiC5CMdea_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5CMDEA)
                return;

            if (MessageBox.Show(_resources.GetString("String123"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // This menu stores type number 2, paired with MainType.C5CMDEA.
                Language.LanguageOperate.WriteDefaultVersion(2);
                Application.Restart();
            }
        }

        private void tsmiC5CMdea3_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5CMDEA2)
                return;

            if (MessageBox.Show(_resources.GetString("String230"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // This menu stores type number 4 and compares against MainType.C5CMDEA2.
                Language.LanguageOperate.WriteDefaultVersion(4);
                Application.Restart();
            }
        }

        private void tsmiC5M_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5M)
                return;

            if (MessageBox.Show(_resources.GetString("String95"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // This menu stores type number 1, paired with MainType.C5M.
                Language.LanguageOperate.WriteDefaultVersion(1);
                Application.Restart();
            }
        }

        private void tsmiC5MMdea_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5MMDEA)
                return;

            if (MessageBox.Show(_resources.GetString("String122"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // This menu stores type number 3, paired with MainType.C5MMDEA.
                Language.LanguageOperate.WriteDefaultVersion(3);
                Application.Restart();
            }
        }

        private void tsmiC5MMdea3_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5MMDEA3)
                return;

            if (MessageBox.Show(_resources.GetString("String231"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // This menu stores type number 5, paired with MainType.C5MMDEA3.
                Language.LanguageOperate.WriteDefaultVersion(5);
                Application.Restart();
            }
        }

        /// <summary>
        /// Typed key sequences update the two counters. "Y", "D", "E", then "A" toggles the hidden
        /// test, package and advanced menus. Each "A" also sets the second counter to 1, so a
        /// following "D", "M", "I", "N" toggles Zallara.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // keyData includes modifier bits, so a letter pressed with Shift or Ctrl does not
            // match any case and falls to default.
            switch (keyData)
            {
                case Keys.D:
                    // D advances My_PassCount only right after Y, and Admin_PassCount only right
                    // after A; in every other state it resets that counter.
                    if (My_PassCount == 1)
                        My_PassCount = 2;
                    else My_PassCount = 0;
                    if (Admin_PassCount == 1)
                        Admin_PassCount = 2;
                    else Admin_PassCount = 0;
                    break;
                case Keys.E:
                    // E does not touch Admin_PassCount, so it never interrupts the second
                    // sequence.
                    if (My_PassCount == 2)
                        My_PassCount = 3;
                    else My_PassCount = 0;
                    break;
                case Keys.A:
                    // A toggles the menus only when Y, D, E came just before; in every case it
                    // starts the second sequence by setting Admin_PassCount to 1.
                    if (My_PassCount == 3)
                    {
                        if (isVisible == false)
                        {
                            etsmTestTool.Visible = true;
                            etsmFilePackage.Visible = true;
                            tsmiAdvancedSetting.Visible = true;

                            isVisible = true;

                        }
                        else
                        {
                            etsmTestTool.Visible = false;
                            etsmFilePackage.Visible = false;
                            tsmiAdvancedSetting.Visible = false;
                            isVisible = false;
                        }
                    }
                    else My_PassCount = 0;
                    Admin_PassCount = 1;
                    break;
                case Keys.M:
                    if (Admin_PassCount == 2)
                        Admin_PassCount = 3;
                    else
                        Admin_PassCount = 0;
                    break;
                case Keys.Y:
                    My_PassCount = 1;
                    break;
                case Keys.I:
                    if (Admin_PassCount == 3)
                        Admin_PassCount = 4;
                    else
                        Admin_PassCount = 0;
                    break;
                case Keys.N:
                    if (Admin_PassCount == 4)
                    {
                        // The flag is kept in both CConstant and SPdata, and the ZallaRa menu
                        // item's visibility follows the new value.
                        if (CConstant.Zallara)
                        {
                            CConstant.Zallara = false;
                            SPdata.Zallara = false;
                        }
                        else
                        {
                            CConstant.Zallara = true;
                            SPdata.Zallara = true;
                        }
                        tsmiZallaRa.Visible = CConstant.Zallara;
                    }
                    else
                        Admin_PassCount = 0;
                    break;
                // Any other key resets My_PassCount but leaves Admin_PassCount unchanged.
                default:
                    My_PassCount = 0;
                    break;
            }
            // The base call always runs, so normal dialog key handling is not blocked by the
            // sequence tracking.
            return base.ProcessDialogKey(keyData);
        }
       
        private void tsmiSpecial_Click(object sender, EventArgs e)
        {
            FrmSpecialParameter FrmSpecialParameter = new FrmSpecialParameter();
            FrmSpecialParameter.ShowDialog();
        }

        private void tsmiDrawDot_Click(object sender, EventArgs e)
        {
            // The path is built from the process's current working directory, not necessarily the
            // folder holding this application.
            String fileName = Environment.CurrentDirectory;
            fileName = Path.Combine(fileName, "PriraVia", "PriraVia.exe");
            if (!File.Exists(fileName))
            {
                MessageBox.Show(_resources.GetString("String94"));
                return;
            }
            // Only one PriraVia instance is started; if one is already running, nothing happens.
            Process[] process = Process.GetProcessesByName("PriraVia");
            if (process.Length != 0)
            {
                return;
            }
            Process p = new Process();
            p.StartInfo.CreateNoWindow = true;//设置是否启动该进程的时候显示在新窗口，这里是不显示的
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            p.StartInfo.FileName = fileName;

            // The new process starts with a normal window style.
            p.Start();//启动进程

            // A separate thread waits three seconds for the new process to create its window, then
            // moves it to the screen's top-left corner at 500 by 500 pixels. If no main window
            // exists by then, the handle is zero and nothing is moved. As a foreground thread it
            // keeps the process alive for those three seconds.
            new Thread(new ThreadStart(delegate
            {
                Thread.Sleep(3000);
                if (p != null)
                {
                    if (p.MainWindowHandle != IntPtr.Zero)
                    {
                        MoveWindow(p.MainWindowHandle, 0, 0, 500, 500, true);
                    }
                }
            })).Start();

        }

        private void tsmiVideoAuto_Click(object sender, EventArgs e)
        {
            // The previous input is kept so a failed send can restore SPdata, leaving it in step
            // with what the device last accepted.
            byte old = SPdata.VideoInput;
            // Input code 0x00 is used for Auto; A20 uses 0x01 and HDMI 0x02.
            SPdata.SetVideoInput(0x00);
            bool success = _Send.SendVideoSource(SPdata);
            if (!success)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK);
                SPdata.SetVideoInput(old);
                return;
            }
            // Check marks change only after a successful send, and exactly one of the three video
            // items is left checked.
            tsmiVideoAuto.Checked = true;
            tsmiVideoA20.Checked = false;
            tsmiVideoHdmi.Checked = false;
        }

        private void tsmiVideoA20_Click(object sender, EventArgs e)
        {
            byte old = SPdata.VideoInput;
            SPdata.SetVideoInput(0x01);
            bool success = _Send.SendVideoSource(SPdata);
            if (!success)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK);
                SPdata.SetVideoInput(old);
                return;
            }
            tsmiVideoAuto.Checked = false;
            tsmiVideoA20.Checked = true;
            tsmiVideoHdmi.Checked = false;
        }

        private void tsmiVideoHdmi_Click(object sender, EventArgs e)
        {
            byte old = SPdata.VideoInput;
            SPdata.SetVideoInput(0x02);
            bool success = _Send.SendVideoSource(SPdata);
            if (!success)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK);
                SPdata.SetVideoInput(old);
                return;
            }
            tsmiVideoAuto.Checked = false;
            tsmiVideoA20.Checked = false;
            tsmiVideoHdmi.Checked = true;
        }

        private void tsmiTimingPower_Click(object sender, EventArgs e)
        {
            // The dialog works on powerdata, SPdata and _Send; only on OK is powerdata replaced by
            // the dialog's list, saved to disk and the timer started or stopped.
            FrmPowerTimeOff FrmPowerTimeOff = new FrmPowerTimeOff(powerdata, SPdata, _Send, this.powerdata);
            if (FrmPowerTimeOff.ShowDialog() == DialogResult.OK)
            {
                powerdata = FrmPowerTimeOff.listViewData();
                SavePowertimeOff();
                JudgeRunPowerManage();
            }
        }

        private void bwTimingPower_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the PowerSwich entry that PowerManage passed to RunWorkerAsync;
            // AutoPower runs on the worker thread so sending does not block the UI.
            BelreDor.DAL.UI.CPowerTimeOff.PowerSwich data = (BelreDor.DAL.UI.CPowerTimeOff.PowerSwich)e.Argument;
            AutoPower(data);
        }

        private void PowerTimer_Tick(object sender, EventArgs e)
        {
            // Each tick re-checks the schedule against the current time.
            PowerManage();
        }

        private DAL.UI.CPowerTimeOff LoadPowertimeOff()
        {
            DAL.UI.CPowerTimeOff XML = new DAL.UI.CPowerTimeOff();
            // A missing file or a load that returns null both yield a fresh CPowerTimeOff, so the
            // method never returns null.
            if (File.Exists(_setPath + "\\Powertime.xml"))
            {
                XML = (DAL.UI.CPowerTimeOff)CUtilities.LoadFromXml(_setPath + "\\Powertime.xml", typeof(DAL.UI.CPowerTimeOff));
            }
            if (XML == null)
            {
                XML = new DAL.UI.CPowerTimeOff();
            }

            return XML;
        }

        private bool SavePowertimeOff()
        {
            bool success = false;
            // The settings folder is created first so SaveToXml has somewhere to write; the file
            // name matches the one LoadPowertimeOff reads.
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            success = BelreDor.BLL.GUI.CUtilities.SaveToXml(_setPath + "\\Powertime.xml", powerdata);

            return success;
        }

        private void JudgeRunPowerManage()
        {
            // PowerManage is called once right away so a window already in progress takes effect
            // without waiting for the first tick.
            if (powerdata.ISstrart)
            {
                PowerManage();
                PowerTimer.Start();
            }
            else
            {
                PowerTimer.Stop();
            }
        }

        private void PowerManage()
        {
            // The first entry whose time range contains now wins, and the loop stops there even if
            // the worker is busy and nothing is sent.
            foreach (var item in powerdata.listData)
            {
                DateTime dt = DateTime.Now;
                DateTime newDate1 = DateTime.Now;
                // Both times are put on today's date, giving a same-day range with start included
                // and stop excluded; with StartTime "08:00" and StopTime "18:00", 12:00 matches
                // and 18:00 does not. The stored strings must parse once appended to a date.
                DateTime starttime = DateTime.Parse(newDate1.ToString("yyyy-MM-dd") + " " + item.StartTime);
                DateTime stoptime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " " + item.StopTime);
                if (dt >= starttime && dt < stoptime)
                {
                    // While the current time stays in range, every tick sends again, but never
                    // while a previous send is still running.
                    if (!(bwTimingPower.IsBusy))
                    {
                        bwTimingPower.RunWorkerAsync(item);
                    }
                    break;
                }
            }
        }

        private void AutoPower(BelreDor.DAL.UI.CPowerTimeOff.PowerSwich data)
        {
            // Each of the six switch strings becomes one byte; the six bytes are stored in SPdata
            // and sent with the control card protocol.
            byte[] power = new byte[6];
            power[0] = String2Byte(data.Swich1);
            power[1] = String2Byte(data.Swich2);
            power[2] = String2Byte(data.Swich3);
            power[3] = String2Byte(data.Swich4);
            power[4] = String2Byte(data.Swich5);
            power[5] = String2Byte(data.Swich6);
            SPdata.SetPowerOnOff(power[0], power[1], power[2], power[3], power[4], power[5]);
            _Send.SendColorProtocol(SPdata);
        }

        private byte String2Byte(string b)
        {
            byte a;
            // Only the exact string "×" maps to 0x01; anything else, including null or empty, maps
            // to 0x00.
            if (b == "×")
            {
                a = 0x01;
            }
            else
            {
                a = 0x00;
            }
            return a;
        }


        private void tsmiConnectMap_Click(object sender, EventArgs e)
        {
            FrmC5MMapping FrmC5Mapping = new FrmC5MMapping(SPdata);
            if (FrmC5Mapping.ShowDialog() == DialogResult.OK)
            {
                // All window controls are removed before rebuilding so none from the old mapping
                // remain; mainPortData is then taken from SPdata.ScreenPara, which the dialog
                // works on, and applied.
                plWindow.Controls.Clear();
                Inite();
                mainPortData = SPdata.ScreenPara;

                DataApply(mainPortData);
            }
        }

        private void pbMapping_MouseEnter(object sender, EventArgs e)
        {
            // Hover handlers only swap icons between a highlighted and a normal image.
            pbMapping.Image = Properties.Resources.diagram_24;
        }

        private void pbMapping_MouseLeave(object sender, EventArgs e)
        {
            pbMapping.Image = Properties.Resources.diagram;
        }

        private void pBoxOneButton_MouseUp(object sender, MouseEventArgs e)
        {
            FrmOneKeySet FrmOneKeySet = new FrmOneKeySet();
            FrmOneKeySet.ShowDialog();
        }

        private void pBoxOneButton_MouseEnter(object sender, EventArgs e)
        {
            pBoxOneButton.Image = Properties.Resources.Button;
        }

        private void pBoxOneButton_MouseLeave(object sender, EventArgs e)
        {
            pBoxOneButton.Image = Properties.Resources.Button_32px;
        }

        private void tsmiAdvancedSetting_Click(object sender, EventArgs e)
        {
            // The three lists are computed from the current mainPortData just before the dialog
            // opens, so they reflect the present layout.
            List<int>[] ListReduDis = CCalculateMainPort.GetReduDisIndex(mainPortData);
            List<int>[] ListMainDis = CCalculateMainPort.GetMainDisIndex(mainPortData);
            List<CMicroPosition> listMicro = CCalculateMainPort.GetMicroPostion(mainPortData);
            FrmAdvancedSet FrmAdvancedSet = new FrmAdvancedSet(ListReduDis, ListMainDis, listMicro);
            // The dialog calls back through this handler to set the display mode.
            FrmAdvancedSet.InitDisModeHanler += InitAptitudeDisMode;
            FrmAdvancedSet.ShowDialog();
        }

        private void InitAptitudeDisMode(object sender, EventArgs e)
        {
            // The sender must be a boxed bool; any other object makes this cast throw.
            bool isNewModel = (bool)sender;
            if (isNewModel)
            {
                // The new model uses a mode value of 256, the old one the current
                // DisPortMode.Width; casting the result to byte keeps only its low 8 bits.
                int aptitude = _Send.Mode2Byte(256, true);
                SPdata.SetDswtPhyAddr((byte)aptitude);
            }
            else
            {
                int aptitude = _Send.Mode2Byte(CConstant.DisPortMode.Width, true);
                SPdata.SetDswtPhyAddr((byte)aptitude);
            }
            _Send.SendColorProtocol(SPdata);
        }

        private void tsmiMicroReg_Click(object sender, EventArgs e)
        {
            FrmModificationReg FrmModificationReg = new FrmModificationReg();
            FrmModificationReg.ShowDialog();
        }

        public void SendDisPortData(object sender, EventArgs e)
        {
            // If a send is already running, the request is ignored. The sender must be a boxed
            // stDistPort because DoWork casts it back. ShowDialog blocks here while the worker
            // runs, with the progress form given the worker to track.
            if (!bwSendDisPort.IsBusy)
            {
                bwSendDisPort.RunWorkerAsync(sender);
                FrmSendProcess FrmSendProcess = new FrmSendProcess(bwSendDisPort);
                FrmSendProcess.ShowDialog();
            }
        }

        private void bwSendDisPort_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads mainPortData, SPdata, mainPort and m_isSave from
            // the form.
            stDistPort SenderData = (stDistPort)e.Argument;
            //////控制卡设置
            bool success = _Send.SendColorProtocol(SPdata);
            if (!success)
            {
                e.Result = false;
                return;
            }

            ////////所有接口设置
            CMainPortData[] realData = new CMainPortData[mainPortData.Length];
            for (int i = 0; i < mainPortData.Length; i++)
            {
                realData[i] = new CMainPortData(mainPortData[i]);
            }
            CCalculateMainPort.calReduPortBoxData_M(realData);

            success = _Send.SendMainPortProtocol(realData);
            if (!success)
            {
                e.Result = false;
                return;
            }

            ///////旧版新版切换设置 发送提醒卡切换
            success = _Send.SendTDisModeProtocol(realData, SPdata);
            if (!success)
            {
                e.Result = false;
                return;
            }

            //////T10
            bool notConnect = true;
            // T10 and micro settings are sent only if at least one port has a window parameter.
            for (int i = 0; i < realData.Length; i++)
            {
                if (realData[i]._parameter != null && realData[i]._parameter.Count != 0)
                {
                    notConnect = false;
                    break;
                }
            }
            if (!notConnect)
            {
                success = _Send.SendT10PortProtocol(realData);
                success = _Send.SendT10PortProtocolNew(realData, m_isSave);
                if (!success)
                {
                    e.Result = false;
                    return;
                }
                // A 200 ms pause separates the T10 data from the micro card data.
                Thread.Sleep(200);
                ///////微调参数
                success = _Send.SendMicroCardProtocol(realData[mainPort], SPdata, mainPort, SenderData.nDisIndex, SenderData.nDisPort, SenderData.listMicro);
                success = _Send.SendMicroCardProtocolNew(realData, SPdata, m_isSave);
            }

            e.Result = success;
        }

        private void bwSendDisPort_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void SaveProject()
        {
            // The current product type is stamped into port 0 and the ports are placed into SPdata
            // so the saved XML holds both; this needs at least one port in mainPortData.
            mainPortData[0].m_nSoftVersion = (int)CConstant.m_mainType;
            SPdata.ScreenPara = mainPortData;
            string filePath = this.SaveTo();
            // On a failed save the recent-files list is left untouched.
            if (!CUtilities.SaveToXml(filePath, SPdata))
            {
                return;
            }

            int isFind = -1;
            for (int i = 0; i < CConstant.m_listLastFiles.Count; i++)
            {
                if (CConstant.m_listLastFiles[i] == filePath)
                {
                    isFind = i;
                    break;
                }
            }
            // The saved path moves to the front of the recent list without duplicates; saving b
            // with [a, b, c] gives [b, a, c].
            if (isFind == -1)
            {
                CConstant.m_listLastFiles.Insert(0, filePath);
            }
            else
            {
                CConstant.m_listLastFiles.RemoveAt(isFind);
                CConstant.m_listLastFiles.Insert(0, filePath);
            }
        }

        private void SaveProjectMap()
        {
            if (SPdata == null || SPdata.ScreenPara == null)
            {
                return;
            }
            // The loop leaves i at the first port whose parameter array is non-empty, or at
            // ScreenPara.Length when every port is empty.
            int i = 0;
            for (i = 0; i < SPdata.ScreenPara.Length; i++)
            {
                if (SPdata.ScreenPara[i].GetParameter().Length > 0)
                {
                    break;
                }
            }
            int standbyPort = i;
            int mainPortNumber = SPdata.ScreenPara.Length;
        }

        //扩详窗口
        private void tsmiExspand_Click(object sender, EventArgs e)
        {
            FrmExspandWin FrmExspand = new FrmExspandWin(this, mainPortData[mainPort]._parameter[inSelectWin], mainPortData[mainPort].m_disIndexOrder, mainPortData[mainPort].m_disPortOrder, mainPortData[mainPort].IndexOrder);

            if (FrmExspand.ShowDialog() == DialogResult.OK)
            {
                WinGroup[mainPort][inSelectWin].SetUnitPoint();

                // The order counters from the dialog replace the port's values, while IndexOrder
                // only ever grows to the dialog's connect order.
                mainPortData[mainPort].m_disIndexOrder = FrmExspand.m_nDisIndexOrder;
                mainPortData[mainPort].m_disPortOrder = FrmExspand.m_nDisPortOrder;
                if (mainPortData[mainPort].IndexOrder < FrmExspand.m_nConnectOrder)
                {
                    mainPortData[mainPort].IndexOrder = FrmExspand.m_nConnectOrder;
                }

                CWIN_Parameter data = mainPortData[mainPort]._parameter[inSelectWin];
                // m_DisIndex and m_nDisPort are read as parallel arrays; each display index gets
                // its paired port added once, e.g. indexes {0, 0} with ports {1, 2} add 1 and 2 to
                // display 0's list.
                for (int i = 0; i < mainPortData[mainPort]._parameter[inSelectWin].m_DisIndex.Length; i++)
                {
                    if (!mainPortData[mainPort].m_pDisInfo[data.m_DisIndex[i]].DisPortList.Contains(data.m_nDisPort[i]))
                    {
                        mainPortData[mainPort].m_pDisInfo[data.m_DisIndex[i]].DisPortList.Add(data.m_nDisPort[i]);
                    }
                }
            }
        }

        private void tsmiARTNETS_Click(object sender, EventArgs e)
        {
            FrmArtnetsSet FrmArtnetsSet = new FrmArtnetsSet();
            FrmArtnetsSet.ShowDialog();
        }

        private void tsmiP1Redu_Click(object sender, EventArgs e)
        {
            // ClearReduPortWin runs before the switch, so it takes effect even when the switch
            // returns early.
            ClearReduPortWin();
            // m_nReduPort becomes a backup of port 0: it is marked IsRedu pointing at 0, and port
            // 0 records it in reduPort. With m_nReduPort 2, port 2 gets Redu2port 0 and port 0
            // gets reduPort 2. A port cannot back up itself, and any value outside the listed
            // cases returns without JudgeErrorNew.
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
            JudgeErrorNew();
        }

        private void tsmiP2Redu_Click(object sender, EventArgs e)
        {
            ClearReduPortWin();
            // Same pairing with port 1 as the source; the target port's icon switches to the p22
            // image.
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
        }

        private void tsmiP3Redu_Click(object sender, EventArgs e)
        {
            ClearReduPortWin();
            // Same pairing with port 2 as the source; the target port's icon switches to the p32
            // image.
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
        }

        private void tsmiP4Redu_Click(object sender, EventArgs e)
        {
            ClearReduPortWin();
            // Same pairing with port 3 as the source; the target port's icon switches to the p42
            // image.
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
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            // The copy drops both redundancy flags so a paste never carries over a redundancy
            // pairing; Paste is enabled only once something has been copied.
            m_cMainPortDataCopy = new CMainPortData(mainPortData[mainPort]);//复制
            m_cMainPortDataCopy.haveRedu = false;
            m_cMainPortDataCopy.IsRedu = false;
            tsmiPaste.Enabled = true;
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            ClearReduPortWin();
            // A new CMainPortData is built from the stored copy on every paste, so repeated pastes
            // do not share one object.
            mainPortData[m_nReduPort] = new CMainPortData(m_cMainPortDataCopy);
            for (int i = 0; i < mainPortData[m_nReduPort].GetParameter().Length; i++)
            {
                // Each pasted window's parameter is moved to the target port before its control is
                // created.
                mainPortData[m_nReduPort].GetParameter()[i].MainPort = m_nReduPort;
                WinPicture_ChildM item = new WinPicture_ChildM(this, i, mainPortData[m_nReduPort].GetParameter()[i], mainPortData[m_nReduPort], m_nPlWindow_Scale);
                WinGroup[m_nReduPort].Add(item);
                plWindow.Controls.Add(item);

                item.SetUnitPoint();
                // The port's unit count grows by each window's Num_X times Num_Y, e.g. a 4 by 2
                // window adds 8, and the window count grows by one per window.
                inNum[m_nReduPort] += mainPortData[m_nReduPort].GetParameter()[i].Num_X * mainPortData[m_nReduPort].GetParameter()[i].Num_Y;
                index[m_nReduPort]++;
            }
            JudgeErrorNew();
        }
    }
}
