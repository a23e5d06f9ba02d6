/*
 * Menu, mouse and timer handlers for the main controller window. Automatic brightness picks a
 * level from a time-of-day table (Timing) or from a serial light-sensor reading (Lighting), then
 * sends it through BrightSend_auto. Scheduled power switching keeps powerdata in Powertime.xml;
 * each PowerTimer tick calls PowerManage, which hands the matching entry to the bwTimingPower
 * worker for AutoPower. The window-editing handlers (delete, copy/paste, lock, resize) keep
 * WinGroup, mainPortData, index and inNum in step for each port. Mode switches store the chosen
 * main type and restart the application, and FormClosing asks for confirmation before stopping the
 * timers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Paway.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using SP.SerialPort;
using SP.GaldefenControl;
using BelreDor.AutoLight;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using ShowBox.LightSensor.SerialPort;
using ShowBox.LightSensor.UI;
using System.IO;
using BelreDor.Tools;
using System.Diagnostics;
using BelreDor.Interface;
using BelreDor.Language;

namespace BelreDor
{
    public partial class FrmContainerC : _360Form, I_WindowInterface, ICorrection
    {
        #region property
        /// <summary>
        /// Power on/off schedule, filled by LoadPowertimeOff, replaced when the schedule dialog
        /// returns OK, and written back by SavePowertimeOff. FormClosing and JudgeRunPowerManage
        /// read its ISstrart flag without a null check, so it must be set before the form can
        /// close.
        /// </summary>
        private CPowerTimeOff powerdata;
        #endregion

        #region --auto light
        /// <summary>
        /// 定时
        /// </summary>
        /// <param name="timing"></param>
        private void Timing(CTiming timing)
        {
            // Current time as seconds since midnight, so it can be compared with each entry's
            // start and stop computed the same way; for example 14:05:30 gives 14*3600 + 5*60 + 30
            // = 50730.
            DateTime d = System.DateTime.Now;
            int FromTime = d.Hour * 3600 + d.Minute * 60 + d.Second;

            int startTime;
            int stopTime;
           
            // Entries are checked in list order and the first one whose interval contains the
            // current time wins; if none matches, nothing is sent.
            foreach (DataLight dataLight in timing.timeList)
            {
                //开始时间
                DateTime startTimeList = dataLight.StartTime;
                // Only the time of day is used; the date part of StartTime and StopTime is
                // ignored.
                startTime = startTimeList.Hour * 3600 + dataLight.StartTime.Minute * 60 + dataLight.StartTime.Second;

                //结束时间
                DateTime stopTimeList = dataLight.StopTime;
                stopTime = stopTimeList.Hour * 3600 + dataLight.StopTime.Minute * 60 + dataLight.StopTime.Second; 


                // The interval is half-open: at exactly startTime the entry applies, at exactly
                // stopTime it no longer does.
                if (FromTime >= startTime && FromTime < stopTime)
                {

                    BrightSend_auto(dataLight.Brightness, timing.strControlSerial);
                    return;
                }
            }
        }
        /// <summary>
        /// 环境光
        /// </summary>
        /// <param name="_atuo"></param>
        private void Lighting(CLightSensor _atuo)
        {
            // Asks the light sensor on strSensorSerial for a reading; Send returns the raw reply
            // bytes, or null when no reply comes.
            GetData getData = new ShowBox.LightSensor.SerialPort.GetData();
            byte[] datas = new ShowBox.LightSensor.SerialPort.CSP().Send(getData.LightData(), _atuo.strSensorSerial);
            // When the sensor gives no reply, the level 8 is used, so the table lookup still runs.
            int light = 8;
            if (datas != null)
            {
                int b = datas[3];
                // Bytes 3 and 4 of the reply form a big-endian 16-bit level; for example 0x01 and
                // 0x2C give (1 << 8) + 44 = 300.
                light = (b << 8) + datas[4];
            }
            foreach (DataLight dataLight in _atuo.lightList)
            {
                // Both ends of the range are inclusive, and the first row that contains the level
                // is the one sent.
                if (light >= dataLight.Light1 && light <= dataLight.Light2)
                {

                    BrightSend_auto(dataLight.Brightness, _atuo.strControlSerial);

                    return;
                }
            }
        }
        /// <summary>
        /// Manual brightness path: the value is stored in the shared SPdata and sent through
        /// SendColorProtocol, with no list of serial ports.
        /// </summary>
        private void BrightSend(int data)
        {
            // When highgray is 1 the value goes into the physical-address field instead of the
            // brightness field.
            if (m_lightData.highgray == 1)
            {
                //设置物理地址
                SPdata.SetPhyAddress((byte)data);
            }
            else
            {
                //设置亮度
                SPdata.SetLight((byte)data);
            }
            _Send.SendColorProtocol(SPdata);

        }
        //自动调色的亮度（自动调亮度和根据环境光调亮度）
        private void BrightSend_auto(int data, List<string> strSerial)
        {
            // Same field choice as BrightSend, but the brightness value is lowered by one before
            // sending (a table value of 10 is sent as 9), and the frame goes only to the serial
            // ports listed for that automatic rule.
            if (m_lightData.highgray == 1)
            {
                //设置物理地址
                SPdata.SetPhyAddress((byte)data);
            }
            else
            {
                //设置亮度
                SPdata.SetLight((byte)(data - 1));
            }
            _Send.SendColorProtocol_autolight(SPdata, strSerial);
        }
        #endregion |

        /// <summary>
        /// 检测光传感器，1、光传感器2、自动调色台
        /// </summary>
        /// <param name="strPortName"></param>
        /// <returns></returns>
        private bool CheckSensor(string strPortName)
        {
            bool _bRes = false;
            new ShowBox.LightSensor.SerialPort.CAutoSearch();
            GetData get = new GetData();
            // Builds the auto-test request frame and sends it to the given port; the reply is
            // checked below.
            byte[] data = get.AutoTest();
            byte[] dataget = new ShowBox.LightSensor.SerialPort.CSP().Send(data, strPortName);
            // True only when reply byte 3 is 0x06; a sensor that does not answer gives null.
            if (dataget == null || dataget[3] != 0x06)
                return false;

            if (dataget[3] == 0x06)
                _bRes = true;
            return _bRes;
        }

        /// <summary>
        /// Closing handler for the main window. It asks for confirmation while automatic brightness
        /// or scheduled power is running, then closes the player window and detaches the
        /// interactive-display event.
        /// </summary>
        private void FrmContainerC_FormClosing(object sender, FormClosingEventArgs e)
        {
            //注：要关闭电源定时关机线程，不然会报错
            if (m_bAutoBrightness || powerdata.ISstrart)
            {
                // Answering Cancel keeps the window open, and both background activities keep
                // running.
                DialogResult result = MessageBox.Show(_resources.GetString("String107"), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    timer1.Stop();//自动调色台对应线程
                    // CancelAsync only requests a stop; an AutoPower call already in progress
                    // still completes.
                    bwTimingPower.CancelAsync();//电源定时关机对应线程
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The count is read once; leaving the loop right after Close means a shrinking
            // OpenForms collection is never indexed again. Only the first form named PlayerForm is
            // closed.
            int n = Application.OpenForms.Count;
            for (int i = 0; i < n; i++)
            {
                if (Application.OpenForms[i].Name == "PlayerForm")
                {
                    Application.OpenForms[i].Close();
                    break;
                }
            }
            // The interactive window's event is static: a closed editor no longer answers it.
            FrmMutiMainInteractive.SetVisibleForm -= new EventHandler(SetVisibleForm);
            e.Cancel = false;
        }

        /// <summary>
        /// Opens the automatic-light configuration dialog modally; nothing is read back from it
        /// here.
        /// </summary>
        private void tsmiAutoLightNew_Click(object sender, EventArgs e)
        {
            FrmAutoLight frmAutoLight = new FrmAutoLight();
            frmAutoLight.ShowDialog();
        }

        /// <summary>
        /// 设备密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPassword_Click(object sender, EventArgs e)
        {
            FrmDevicePassword frmPassword = new FrmDevicePassword();
            frmPassword.ShowDialog();
        }

        /// <summary>
        /// Toggles the auto-link flag and keeps the menu check mark equal to it.
        /// </summary>
        private void tsmiAutoLink_Click(object sender, EventArgs e)
        {
            if (m_bAutoLink)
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

        /// <summary>
        /// 连接锁定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmilock_Click(object sender, EventArgs e)
        {
            // The lock state lives in two places, the project data SPdata and the global
            // CConstant, and both are set together. While locked, adding, deleting and clearing
            // windows or connections is disabled.
            if (CConstant.ScreenConnectLock)
            {
                SPdata.ScreenConnectLock = false;
                CConstant.ScreenConnectLock = false;
                tsmilock.Checked = false;
                this.pbAdd.Enabled = true;
                this.tsmiDeleteWin.Enabled = true;
                this.tsmClearWin.Enabled = true;
                this.tsmClearConnect.Enabled = true;
            }
            else
            {
                SPdata.ScreenConnectLock = true;
                CConstant.ScreenConnectLock = true;
                tsmilock.Checked = true;
                this.pbAdd.Enabled = false;
                this.tsmiDeleteWin.Enabled = false;
                this.tsmClearWin.Enabled = false;
                this.tsmClearConnect.Enabled = false;
                // Locking also clears the current window selection on the main port, so no window
                // stays selected while editing is blocked.
                SetSelect(-1, mainPort);
            }
        }

        private void tsmiAutoConnect_Click(object sender, EventArgs e)
        {
            // Manual true means the next state is automatic connection. The two button images
            // swap, and ConnectedImage redraws the links for the new mode; the menu check shows
            // automatic mode.
            if (CConstant.Manual == true)
            {
                pbAuto.Image = Properties.Resources._003;
                pbManu.Image = Properties.Resources._0021;
                CConstant.Manual = false;
                this.ConnectedImage();
                tsmiAutoConnect.Checked = true;
            }
            else
            {
                pbAuto.Image = Properties.Resources._0021;
                pbManu.Image = Properties.Resources._003;
                CConstant.Manual = true;
                this.ConnectedImage();
                tsmiAutoConnect.Checked = false;
            }
        }

        #region Redui Mouse add/del
        /// <summary>
        /// Resets the zoom to 100% and resizes the layout panel and every window of every port to
        /// match.
        /// </summary>
        private void pBoxResize_MouseUp(object sender, MouseEventArgs e)
        {
            m_nPlWindow_Scale = 100;
            // Dividing by 100.0 keeps the fraction until the final cast; for example a width of
            // 1920 at scale 75 gives 1920*75/100.0 = 1440.
            int nWidth =(int)(CConstant.WholeWidth * m_nPlWindow_Scale / 100.0);
            int nHeight =(int)(CConstant.WholeHight * m_nPlWindow_Scale / 100.0);
            this.plWindow.Height = nHeight;
            this.plWindow.Width = nWidth;
            for (int i = 0; i < WinGroup.Length; ++i)
            {
                foreach (WinPicture_Child box in WinGroup[i])
                {
                    (box).PercentageWindow(m_nPlWindow_Scale);
                }
            }
        }

        private void pbQuery_MouseEnter(object sender, EventArgs e)
        {
            this.pbQuery.Image = Properties.Resources.query1;
        }

        private void pbQuery_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pBoxResize_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pBoxResize_MouseEnter(object sender, EventArgs e)
        {
            this.pBoxResize.Image = Properties.Resources.resize1;
        }


        private void pbQuery_MouseLeave(object sender, EventArgs e)
        {
            this.pbQuery.Image = Properties.Resources.query;
        }

        private void pBoxResize_MouseLeave(object sender, EventArgs e)
        {
            this.pBoxResize.Image = Properties.Resources.resize;
        }
        #endregion


        /// <summary>
        /// Deletes the selected window of the main port. It does nothing when no window is
        /// selected, or when the data model refuses the deletion.
        /// </summary>
        private void tsmiDeleteWin_Click(object sender, EventArgs e)
        {
            if (inSelectWin == -1)
                return;

            WinPicture_Child winPicture = WinGroup[mainPort][inSelectWin];

            // The parameter is removed from the data first, so the control is only removed when
            // the model accepted the deletion.
            if (!mainPortData[mainPort].DeleteParameter(inSelectWin))
                return;
            plWindow.Controls.Remove(winPicture);
            WinGroup[mainPort].RemoveAt(inSelectWin);
            // After the removal, physical addresses are renumbered, and each remaining box gets
            // the parameter and index at its new position; deleting window 1 of three turns the
            // former indices 0 and 2 into 0 and 1.
            CCalculateMainPort.RealignmentPhy(mainPortData[mainPort]);
            int i = 0;
            foreach (WinPicture_Child box in WinGroup[mainPort])
            {
                box.parameter = mainPortData[mainPort].GetParameter()[i];
                box.SetIndex(i++); box.SetUnitPoint();
            }
            // index holds the window count per port and must match WinGroup[mainPort].Count for
            // later adds.
            index[mainPort]--;

            this.SetSelect(-1, mainPort);

            this.ConnectedImage();
            // Recomputes the port load and error state after the window count changed.
            JudgeErrorNew();
        }

        private void ctmsMenu_VisibleChanged(object sender, EventArgs e)
        {
        }
        #region 模式切换
        //C5C
        private void tsmiC5C_Click(object sender, EventArgs e)
        {
            // Choosing the mode already in use does nothing, so no restart happens.
            if (CConstant.m_mainType == CConstant.MainType.C5C)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String96"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                // The chosen main type is stored as the default version, and the restart reads it
                // back. Cancel leaves the mode unchanged. The five handlers below follow the same
                // pattern with their own type and message.
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.C5C);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        //mdea
        private void tsmiC5CDranelia_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.Mdea)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String123"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.Mdea);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        //mdea3
        private void tsmiC5CDranelia3_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.Mdea3)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String230"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.Mdea3);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        //C5M
        private void tsmiC5M_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.C5M)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String95"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.C5M);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        //mdea
        private void tsmiC5MDranelia_Click(object sender, EventArgs e)
        {
            // This handler checks and writes the MImp type.
            if (CConstant.m_mainType == CConstant.MainType.MImp)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String122"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MImp);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        //mdea3
        private void tsmiC5MDranelia3_Click(object sender, EventArgs e)
        {
            if (CConstant.m_mainType == CConstant.MainType.Mdea3M)
            {
                return;
            }
            if (MessageBox.Show(_resources.GetString("String231"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.Mdea3M);
                Application.Restart();
            }
            else
            {
                return;
            }
        }
        #endregion

        private void tsmiUpdataNew_Click(object sender, System.EventArgs e)
        {
            FrmPasswordMain frmPassWordMain = new FrmPasswordMain();
            frmPassWordMain.PassWordType = (byte)FrmPasswordMain.ShowType.Setting;//登录类型标示为设置界面
            // The password prompt is skipped once the static IsPassWord1 flag is true. It is set
            // below after the first successful entry, so later opens in the same process do not
            // ask again.
            if (!FrmOnlineUpdateNew.IsPassWord1 && frmPassWordMain.ShowDialog() != DialogResult.OK)
                return;

            // The update dialog receives a single entry: the number GaldefenControl derives from
            // the current serial port name.
            int[] entries = new int[] { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
            FrmOnlineUpdateNew1 frmOnUpdate = new FrmOnlineUpdateNew1(entries);
            FrmOnlineUpdateNew.IsPassWord1 = true;
            frmOnUpdate.ShowDialog();

        }
        /// <summary>
        /// Toggles the capture frame: when hidden, it asks for a background offset and shows the
        /// frame over the area covered by all windows; when shown, it hides it.
        /// </summary>
        private void pBpostion_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_CaptureVisible)
            {
                FrmBackgroundSet frmBackground = new FrmBackgroundSet(m_pointOffset);
                // Cancelling the offset dialog keeps the old offset and leaves the frame hidden.
                if (frmBackground.ShowDialog() != DialogResult.OK)
                    return;
                m_pointOffset = frmBackground.GetOffest();
                Point location = new Point(); Size size = new Size();
                CalScreenRange(ref location, ref size);
                // These are the values CalScreenRange leaves when there are no windows at all: the
                // left and top stay 65536 and the size becomes 0 - 65536 in both directions. In
                // that case no frame is shown.
                if (location != new Point(65536, 65536) && size != new Size(-65536, -65536))
                {
                    // The size is converted from panel pixels back to 100% scale; a width of 960
                    // shown at scale 50 becomes 960*100/50 = 1920.
                    GaldefenControl.ShowCaptureDialog(m_pointOffset.X + location.X, m_pointOffset.Y + location.Y,
                    size.Width * 100 / m_nPlWindow_Scale, size.Height * 100 / m_nPlWindow_Scale);
                    m_CaptureVisible = true;
                }

            }
            else
            {
                GaldefenControl.HideCaptureDialog();
                m_CaptureVisible = false;
            }
        }
        /// <summary>
        /// Computes the bounding box of all windows on all ports, in panel coordinates. For
        /// example, boxes at (10,20) size 100x50 and (200,0) size 50x30 give location (10,0) and
        /// size 240x70.
        /// </summary>
        private void CalScreenRange(ref Point location, ref Size size)
        {
            // Start values are outside any real layout, so the first box always replaces them; the
            // callers check for them.
            int leftPos = 65536; int topPos = 65536;
            int rightMax = 0; int bottomMax = 0;
            for (int i = 0; i < WinGroup.Length; ++i)
            {
                foreach (WinPicture_Child box in WinGroup[i])
                {
                    if (box.Left < leftPos)
                        leftPos = box.Left;
                    if (box.Top < topPos)
                        topPos = box.Top;
                    if (box.Left + box.Size.Width > rightMax)
                        rightMax = box.Left + box.Size.Width;
                    if (box.Top + box.Size.Height > bottomMax)
                        bottomMax = box.Top + box.Size.Height;
                }
            }
            location = new Point(leftPos, topPos);
            size = new Size(rightMax - leftPos, bottomMax - topPos);

        }

        private void tsmiResponder_Click(object sender, EventArgs e)
        {
            FrmResponder frmResponder = new FrmResponder();
            frmResponder.ShowDialog();
        }

        //扫点屏
        private void tsmiDrawDot_Click(object sender, EventArgs e)
        {
            // The path is built from the current working directory, so it depends on where the
            // process was started.
            string sUrl = Environment.CurrentDirectory;
            sUrl = Path.Combine(sUrl, "PriraVia", "PriraVia.exe");
            if (!File.Exists(sUrl))
            {
                // A missing executable shows a message, and nothing is started.
                MessageBox.Show(_resources.GetString("String94"));
                return;
            }
            // Only one PriraVia instance is started. The program path is taken relative to the
            // current directory.
            Process[] procs = Process.GetProcessesByName("PriraVia");
            if (procs.Length > 0)
                return;

            // The started program is launched through the static Process.Start(string); the
            // StartInfo set on myProcess is not passed to it.
            Process myProcess = new Process();
            myProcess.StartInfo.CreateNoWindow = true;
            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            Process.Start(sUrl);
        }

        /// <summary>
        /// 特殊参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSpecial_Click(object sender, EventArgs e)
        {
            FrmSpecialParameter frm = new FrmSpecialParameter();
            frm.ShowDialog();
        }

        private void FrmContainerC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I && e.Control)
            {
                Trace.WriteLine("FrmContainerC_KeyDown");
                if (m_frmInteractiveDisplay == null || !m_frmInteractiveDisplay.Visible)
                {
                    Point location = new Point(); Size size = new Size();
                    CalScreenRange(ref location, ref size);
                    Rectangle screenRange = new Rectangle(location, size);
                    // A new dialog is created each time, and SetVisibleForm is attached to that
                    // new instance before it is shown modally.
                    m_frmInteractiveDisplay = new FrmInteractiveDisplaysNew(screenRange);
                    m_frmInteractiveDisplay.SetVisibleForm += new EventHandler(SetVisibleForm);
                    m_frmInteractiveDisplay.ShowDialog();
                }
            }
        }

        private void tsmiBrightDarkSet_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Toggles the bright/dark line correction. The flag and check mark change before the
        /// device call, and the new state is stored for the next start.
        /// </summary>
        private void tsmiBrightDarkLineStart_Click(object sender, EventArgs e)
        {
            try
            {

                m_bBrightDarkLine = !m_bBrightDarkLine;
                tsmiBrightDarkLineStart.Checked = m_bBrightDarkLine;

                CMethodUINew mSetting = new CMethodUINew();
                // The on/off command goes to the current serial port of the settings.
                mSetting.TrunOnOffLine(CSPAbstract.SpSetting.PortName, m_bBrightDarkLine);
                // 保存开关状态, 下次启动时由 ReadBrightDark 读回
                LanguageOperate.WriteBrightDark(m_bBrightDarkLine);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The parameter dialog needs a selected window on the main port. It first loads that
        /// window's scan data and then sends the gamma; the dialog opens only when both succeed.
        /// </summary>
        private void tsmiBrightDarkLinePar_Click(object sender, EventArgs e)
        {
            if (inSelectWin != -1)
            {
                BelreDor.BrightDarkLines.FrmBrightDarkLine1 frmAdjust1 = new BelreDor.BrightDarkLines.FrmBrightDarkLine1();

                if (frmAdjust1.LoadScanData(mainPort, mainPortData[mainPort]._parameter[inSelectWin]))
                {
                    // If SendGamma fails, no message is shown and the dialog does not open.
                    if (frmAdjust1.SendGamma())
                    {
                        frmAdjust1.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(_resources.GetString("String137"), Application.ProductName);

                    return;
                }
            }
            else
            {
                MessageBox.Show(_resources.GetString("String138"), Application.ProductName);
                return;
            }
        }

        /// <summary>
        /// The three video-input handlers share one pattern: remember the old input, set the new
        /// code (0 auto, 1 A20, 2 HDMI), and send it. On failure the old value is put back, so
        /// SPdata still matches the device. On success the check marks are set so that exactly one
        /// is on.
        /// </summary>
        private void tsmiVideoAuto_Click(object sender, EventArgs e)
        {
            byte _back = SPdata.VideoInput;
            SPdata.SetVideoInput(0);
            bool bSuccess = _Send.SendVideoSource(SPdata);
            if (!bSuccess)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
                SPdata.SetVideoInput(_back);
                return;
            }
            tsmiVideoAuto.Checked = true;
            tsmiVideoA20.Checked = false;
            tsmiVideoHdmi.Checked = false;
        }

        private void tsmiVideoA20_Click(object sender, EventArgs e)
        {
            byte _back = SPdata.VideoInput;
            SPdata.SetVideoInput(1);
            bool bSuccess = _Send.SendVideoSource(SPdata);
            if (!bSuccess)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
                SPdata.SetVideoInput(_back);
                return;
            }
            tsmiVideoAuto.Checked = false;
            tsmiVideoA20.Checked = true;
            tsmiVideoHdmi.Checked = false;
        }

        private void tsmiVideoHdmi_Click(object sender, EventArgs e)
        {
            byte _back = SPdata.VideoInput;
            SPdata.SetVideoInput(2);
            bool bSuccess = _Send.SendVideoSource(SPdata);
            if (!bSuccess)
            {
                MessageBox.Show(_resources.GetString("String140"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.None);
                SPdata.SetVideoInput(_back);
                return;
            }
            tsmiVideoAuto.Checked = false;
            tsmiVideoA20.Checked = false;
            tsmiVideoHdmi.Checked = true;
        }

        private void tsmiTimingPower_Click(object sender, EventArgs e)
        {
            // The dialog receives the current schedule, the project data and the sender. On OK the
            // schedule it returns replaces powerdata, is saved to disk, and the timer is started
            // or stopped to match.
            FrmPowerTimeOff frmPowerTimeOff = new FrmPowerTimeOff(powerdata, SPdata, _Send,this.powerdata);
            if (frmPowerTimeOff.ShowDialog() == DialogResult.OK)
            {
                powerdata = frmPowerTimeOff.listViewData();
                SavePowertimeOff();
                JudgeRunPowerManage();
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread; the argument is the PowerSwich entry that
        /// PowerManage passed to RunWorkerAsync.
        /// </summary>
        private void bwTimingPower_DoWork(object sender, DoWorkEventArgs e)
        {
            CPowerTimeOff.PowerSwich data = (CPowerTimeOff.PowerSwich)e.Argument;
            AutoPower(data);
        }

        private void PowerTimer_Tick(object sender, EventArgs e)
        {
            PowerManage();
        }



        /// <summary>
        /// Reads the power schedule from Powertime.xml under _setPath. A missing file, or a load
        /// that returns null, gives a new empty CPowerTimeOff, so the caller never gets null.
        /// </summary>
        private CPowerTimeOff LoadPowertimeOff()
        {
            CPowerTimeOff _back = new CPowerTimeOff();
            if (File.Exists(_setPath + @"\Powertime.xml"))
            {
                _back = (CPowerTimeOff)CUtilities.LoadFromXml(_setPath + @"\Powertime.xml", typeof(CPowerTimeOff));
            }
            if (_back == null)
                _back = new CPowerTimeOff();
            return _back;
        }

        /// <summary>
        /// Creates the settings folder if needed and returns the XML save result.
        /// </summary>
        private bool SavePowertimeOff()
        {
            bool _back = false;
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            _back = CUtilities.SaveToXml(_setPath + @"\Powertime.xml", powerdata);
            return _back;
        }
        /// <summary>
        /// 判断定时开关机是否打开
        /// </summary>
        private void JudgeRunPowerManage()
        {
            // When the schedule is enabled, PowerManage runs once at once, so the current period
            // is applied without waiting for the first tick.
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
        /// <summary>
        /// 按图形控制器设定的时间执行设定的开关机操作
        /// </summary>
        private void PowerManage()
        {
            // Each entry's StartTime and StopTime strings are combined with today's date and
            // parsed; for example "08:00" becomes today at 08:00. Entries are checked in list
            // order.
            foreach (CPowerTimeOff.PowerSwich data in powerdata.listData)
            {
                //当前时间
                DateTime time12 = DateTime.Now;
                DateTime time11 = DateTime.Now;
                DateTime time1 = DateTime.Parse(time11.ToString("yyyy-MM-dd") + " " + data.StartTime);
                DateTime time2 = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " " + data.StopTime);

                //时间等于起始时间或在起止时间之间
                if (time12 >= time1 && time12 < time2)
                {
                    if (!bwTimingPower.IsBusy)
                        bwTimingPower.RunWorkerAsync(data);
                    return;
                }
            }
        }
        /// <summary>
        /// 电源定时开关机
        /// </summary>
        private void AutoPower(CPowerTimeOff.PowerSwich data)
        {
            // The six switch states are turned into bytes, 1 for "×" and 0 otherwise, stored in
            // SPdata in order, and sent in one color-protocol frame.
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

        /// <summary>
        /// Only an exact "×" gives 1; any other text, including an empty string or null, gives 0.
        /// </summary>
        private byte String2Byte(string b)
        {
            byte _back;
            if (b == "×")
                _back = 1;
            else
                _back = 0;
            return _back;
        }

        /// <summary>
        /// When the mapping dialog returns OK, the panel is cleared and rebuilt from
        /// SPdata.ScreenPara, since the dialog worked on SPdata.
        /// </summary>
        private void tsmiConnectMap_Click(object sender, EventArgs e)
        {
            FrmC5CMapping mapping = new FrmC5CMapping(SPdata);
            if (mapping.ShowDialog() == DialogResult.OK)
            {
                plWindow.Controls.Clear();
                Inite();
                mainPortData = SPdata.ScreenPara;
                DataApply(mainPortData); 

            }
        }

        private void SaveProject()
        {
            // The current main type is stamped into the first port's data before the whole SPdata
            // is saved to XML.
            mainPortData[0].m_nSoftVersion = (int)CConstant.m_mainType; 
            SPdata.ScreenPara = mainPortData;
            string soureFilePath = SaveTo();

            // When the save fails, the recent-files list is left unchanged.
            if (!CUtilities.SaveToXml(soureFilePath, SPdata))
                return;

            // The saved path moves to the front of the recent-files list: an existing entry is
            // removed and reinserted at index 0, so the list holds no duplicates of it.
            int nExistedIndex = -1;
            for (int i = 0; i < CConstant.m_listLastFiles.Count; i++)
            {
                if (CConstant.m_listLastFiles[i] == soureFilePath)
                {
                    nExistedIndex = i; break;
                }
            }
            if (nExistedIndex == -1)
            {
                CConstant.m_listLastFiles.Insert(0, soureFilePath);
            }
            else
            {
                CConstant.m_listLastFiles.RemoveAt(nExistedIndex);
                CConstant.m_listLastFiles.Insert(0, soureFilePath);
            }
        }
        //打开artnet设置界面
        private void tsmiARTNETS_Click(object sender, EventArgs e)
        {
            FrmArtnetsSet arnetsSet = new FrmArtnetsSet();
            arnetsSet.ShowDialog();
        }
        //复制
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            // The copy is a new CMainPortData built from the main port. Paste is enabled only from
            // here, so the copy exists whenever paste runs.
            m_cMainPortDataCopy = new CMainPortData(mainPortData[mainPort]);
            this.tsmiPaste.Enabled = true;
        }
        //粘贴
        private void tsmiPaste_Click(object sender, EventArgs e)
        {

            // Clears the target port's windows first. The port data is then copied again from the
            // clipboard copy, so pasting twice does not share one object.
            ClearReduPortWin();
            mainPortData[m_nReduPort] = new CMainPortData(m_cMainPortDataCopy);
            for (int i = 0; i < mainPortData[m_nReduPort].GetParameter().Length; ++i)
            {
                // Each pasted parameter is renumbered to the target port before its window control
                // is created.
                mainPortData[m_nReduPort].GetParameter()[i].MainPort = m_nReduPort;
                WinPicture_Child wpChild = new WinPicture_Child(this, i,
                    mainPortData[m_nReduPort].GetParameter()[i], mainPortData[m_nReduPort], m_nPlWindow_Scale);

                WinGroup[m_nReduPort].Add(wpChild);
                plWindow.Controls.Add(wpChild);

                
                wpChild.SetUnitPoint();
                // inNum adds up the units per port; a window of 4 by 3 units adds 12. index gets
                // one more for each window, matching the WinGroup count.
                inNum[m_nReduPort] += mainPortData[m_nReduPort].GetParameter()[i].Num_X * mainPortData[m_nReduPort].GetParameter()[i].Num_Y;
                index[m_nReduPort]++;
            }
            // The port's load and percentage show the pasted windows, as in the micro editor.
            JudgeErrorNew();
        }

        //负载均衡
        private void tsmiVcsAdvancedSetting_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally with this window as owner.
            BelreDor.VCS.FrmVcsAdvancedSettingNew frmVcsAdvancedSetting = new BelreDor.VCS.FrmVcsAdvancedSettingNew();
            frmVcsAdvancedSetting.ShowDialog(this);
        }

    }
}
