/*
 * Event handlers for the main container form's toolbar images and menu items, plus the
 * automatic-brightness logic. Most handlers either open a modal dialog over the shared `SPdata`
 * and `mainPortData`, or change the selected window in `WinGroup[mainPort]` through `inSelectWin`.
 * The power and screen toggles keep their state in `changepic` and `closepic`, which choose the
 * command sent and the image shown. Correction packets from the `ICorrection` members all go
 * through `CorrectionSend`. For auto brightness, `RunOrNot` applies `m_lightData` at once and
 * starts or stops `timer1`. Each tick then repeats the timing or sensor lookup and sends through
 * `BrightSend_auto`.
 */
#region 使用的命名空间
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using ShowBox.LightSensor.UI;


using SP;
using SP.GaldefenControl;
using SP.InternetPort;
using SP.Protocol;
using SP.SerialPort;
using SP.Utilities;

using BelreDor.Properties;
using BelreDor.Interface;
using BelreDor.Tools;
using BelreDor.Language;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.CorrectionData;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.Correction;
using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using StringOperate = BelreDor.BLL.GUI.FileRead.StringOperate;
using FrmConfigNew = Calculation.FrmConfigNew;

#endregion

namespace BelreDor
{
    public partial class FrmContainerM : Paway.Windows.Forms._360Form, I_WindowInterface, ICorrection
    {
        #region 菜单事件
        #region 菜单1亮度菜单

        /// <summary>
        /// The image is reset before the dialog opens, because the modal `ShowDialog` blocks the
        /// handler until the color dialog closes.
        /// </summary>
        private void pbBright_MouseDown(object sender, MouseEventArgs e)
        {
            pbBright.Image = Resources.Bright;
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
        #endregion

        #region 菜单3通讯设置菜单

        /// <summary>
        /// Opens the same serial or network settings dialog as the menu item, through the shared
        /// static `CommincationSet`.
        /// </summary>
        private void pbUSB_MouseDown(object sender, MouseEventArgs e)
        {
            CommincationSet(SPdata, lblSerialTip, _resources);
        }

        private void pbUSB_MouseEnter(object sender, EventArgs e)
        {
            pbUSB.Image = Resources.USB_1;
        }

        private void pbUSB_MouseLeave(object sender, EventArgs e)
        {
            pbUSB.Image = Resources.USB;
        }
        #endregion

        #region 菜单6撤销

        /// <summary>
        /// `inSelectWin` is -1 when no window is selected, so undo does nothing in that case.
        /// Otherwise the selected window reverts itself and `ConnectedImage` redraws the
        /// connections.
        /// </summary>
        private void pbUndo_MouseDown(object sender, MouseEventArgs e)
        {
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

        #endregion

        #region 开关机
        /// <summary>
        /// 开关机
        /// </summary>
        private void pbLock_MouseDown(object sender, MouseEventArgs e)
        {
            // `changepic` 0 sends the off command and moves to state 1; state 1 sends the on
            // command and moves back to 0. The image and state flip even when sending fails; only
            // the message box differs (String24 on success, String70 on failure).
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

        /// <summary>
        /// Hover images follow `changepic`: state 0 uses the `Open` set and state 1 the `Lock` set.
        /// `MouseLeave` restores the matching plain image.
        /// </summary>
        private void pbLock_MouseEnter(object sender, EventArgs e)
        {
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
        #endregion

        /// <summary>
        /// 开关机和开蓝机
        /// </summary>
        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            // `SendCloseData` reads `closepic` before it is flipped, so the packet carries the old
            // state. Example: at 0 it sends 0, then the image becomes `close1` and `closepic`
            // becomes 1. The toggle happens whether or not sending succeeded.
            if (closepic == 0)
            {
                bool flag = SendCloseData();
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
                pbClose.Image = Resources.close1;
                closepic = 1;
            }
            else if (closepic == 1)
            {
                bool flag = SendCloseData();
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
                pbClose.Image = Resources.kai;
                closepic = 0;
            }
        }
        /// <summary>
        /// 发送开关机和开蓝机指令
        /// </summary>
        /// <returns>命令发送成功返回true，否则返回false</returns>
        private bool SendCloseData()
        {
            // Mode 0 means serial, anything else means network. Serial mode targets only the one
            // configured port. Network mode connects to the first address of the first saved IP
            // entry; with no saved entry nothing is sent and false is returned.
            if (CConstant.SPorNet == 0)
            {
                // `GetNumber` turns the configured port name into the number that `SetSerialPorts`
                // takes; the count of 1 matches the one-element array.
                int[] ports = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                GaldefenControl.SetSerialPorts(ports, 1);
            }
            else
            {
                List<string> AllDistributorIPList = NetDataLocal.ReadIPs();
                if (AllDistributorIPList.Count == 0)
                {
                    return false;
                }
                // `GetStringArray` splits the saved entry, and element 0, trimmed, is used as the
                // address to connect to.
                string IPs1 = CDataChange.GetStringArray(AllDistributorIPList[0])[0].Trim();
                GaldefenControl.ConnectMainNet(IPs1);
            }
            int ret;
            // A fixed 256-byte buffer, of which only bytes 0 and 1 are set; the rest stay zero.
            // The length passed to the write call below is the same 256.
            Byte[] sendbuffer = new byte[256];
            sendbuffer[0] = 44;
            sendbuffer[1] = closepic;
            ret = GaldefenControl.WirteDistributorMemorryEx(0,
                  GaldefenControl.CommadType.COMMAD_TYPE_WRITE,
                  0,
                  0,
                  0,
                  0,
                  sendbuffer,
                  256,
                  IntPtr.Zero);
            // The write call reports success only as a return value of 1; every other value is
            // treated as failure.
            if (ret != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hover images follow `closepic`: 0 uses the `kai` set and 1 the `close` set.
        /// </summary>
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            if (closepic == 0)
            {
                pbClose.Image = Resources.kai_1;
            }
            else
            {
                pbClose.Image = Resources.close_1;
            }
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            if (closepic == 0)
            {
                pbClose.Image = Resources.kai;
            }
            else
            {
                pbClose.Image = Resources.close1;
            }
        }
        #endregion

        #region 属性梢更改事件
        /// <summary>
        /// Both X and Y are pushed on every change, so one handler can serve either spin box. The
        /// window control and the stored parameter `Location` get the same point, which keeps them
        /// in step. The error and mode checks then rerun against the new position.
        /// </summary>
        private void numStart_X_ValueChanged(object sender, EventArgs e)
        {
            if (inSelectWin == -1)
            {
                return;
            }
            WinGroup[mainPort][inSelectWin].SetChangeData((int)numStart_X.Value, (int)numStart_Y.Value);
            mainPortData[mainPort].GetParameter()[inSelectWin].Location = new System.Drawing.Point((int)numStart_X.Value, (int)numStart_Y.Value); 
            #region 状态见改变
            JudgeErrorNew();
            JudgeT10ModeNew();
            #endregion
        }

        #endregion

        #region 外接设备物理地址清零菜单

        /// <summary>
        /// All window controls are removed from the panel before the list is replaced. Otherwise
        /// they would stay on screen with no entry in `WinGroup`. The port data, selection and both
        /// counters for `mainPort` are reset together.
        /// </summary>
        private void tsmClearWin_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < WinGroup[mainPort].Count; i++)
            {
                plWindow.Controls.Remove(WinGroup[mainPort][i]);
            }
            WinGroup[mainPort] = new List<WinPicture_ChildM>();
            mainPortData[mainPort] = new CMainPortData();
            inSelectWin = -1;
            inNum[mainPort] = 0;
            index[mainPort] = 0;
            JudgeErrorNew();
        }

        #region 清零连接
        /// <summary>
        /// 清理连接设置
        /// </summary>
        private void tsmClearConnect_Click(object sender, EventArgs e)
        {
            // Clears the connection order and distributor info for the current port, then blanks
            // the address and port fields of every window parameter.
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
                // Indexes `WinGroup` with the parameter index, so it needs at least as many window
                // controls as parameters.
                WinGroup[mainPort][i].SetUnitPoint();
            }
        }

        #endregion

        #endregion

        private void tsmItem0_Click(object sender, EventArgs e)
        {
            // The label is set to 0° first, so it reads 0° for a tag outside 0–3. The tag must
            // hold a numeric string, or `Convert.ToInt16` throws. Example: tag "2" gives 180°.
            lblRotation.Text = "0°";
            ToolStripMenuItem _AddressNumber = (ToolStripMenuItem)sender;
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

        /// <summary>
        /// Saving on `FormClosed` means any path that closes the form writes the working file,
        /// including `tsmiExit_Click`.
        /// </summary>
        private void FrmContainerM_FormClosed(object sender, FormClosedEventArgs e)
        {
            Savefile();
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            #region MyRegion
            // When the dialog is cancelled or the path does not exist, `File.Exists` fails and
            // nothing changes.
            string path = LoadFrom("config(.CON) | *.CON");
            if (File.Exists(path))
            {
                CParaLow_Data data = (CParaLow_Data)CUtilities.LoadFromXml(path, typeof(CParaLow_Data));
                if (data == null)
                {
                    return;
                }
                CMainPortData[] _mainPortData = data.ScreenPara;
                // `m_nSoftVersion` of the first port entry decides the outcome. If it matches the
                // running type, the panel is cleared, `Inite` runs, and the loaded data replaces
                // `SPdata` and `mainPortData` before `DataApply` builds the UI. If `ScreenPara` is
                // null, neither branch runs.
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
                    // Each stored version number from 0 to 4 picks its own prompt suffix, and any
                    // other value gets the last one.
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
                    // On Yes, the file's version is stored as the default and the application
                    // restarts into it; the file is not loaded in this run.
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

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Closed first, so FormClosed saves the working file: Mono's Application.Exit closes
            // the forms without raising it.
            this.Close();
            Application.Exit();
        }

        private void tsmiLight_Click(object sender, EventArgs e)
        {
            FrmColor frm = new FrmColor(SPdata);
            frm.ShowDialog();
        }

        private void tsmiUpdata_Click(object sender, EventArgs e)
        {
            FrmPasswordMain frmpwd = new FrmPasswordMain();
            frmpwd.PassWordType = 2;
            // `IsPassWord1` is static, so after one correct password the prompt is skipped for the
            // rest of the process.
            if (FrmOnlineUpdate.IsPassWord1 || frmpwd.ShowDialog() == DialogResult.OK)
            {
                FrmOnlineUpdate frm = new FrmOnlineUpdate();
                FrmOnlineUpdate.IsPassWord1 = true;
                frm.ShowDialog();
            }
        }

        private void tsmiUpdataNew_Click(object sender, EventArgs e)
        {
            FrmPasswordMain frmpwd = new FrmPasswordMain();
            frmpwd.PassWordType = 2;
            if (FrmOnlineUpdateNew.IsPassWord1 || frmpwd.ShowDialog() == DialogResult.OK)
            {
                C_MethodUI methodUI = new C_MethodUI();
                // `SendDisReduCheck` runs before the modal update dialog, and `ResetDisReduCheck`
                // runs after it closes. The two calls are paired around the dialog.
                methodUI.SendDisReduCheck(mainPortData, SPdata);
                //设定单串口
                int[] ports = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };
                // The update dialog gets a one-port array built from the configured serial port
                // name.
                FrmOnlineUpdateNew1 frm = new FrmOnlineUpdateNew1(ports); 
                FrmOnlineUpdateNew.IsPassWord1 = true;
                frm.ShowDialog();
                methodUI.ResetDisReduCheck();
            }
        }

        private void tsmiGamma_Click(object sender, EventArgs e)
        {
            FrmLookUpTableAdvanced frm = new FrmLookUpTableAdvanced();
            frm.ShowDialog();
        }

        private void tsmiCheckPoint_Click(object sender, EventArgs e)
        {
            // The form is passed as the `ICorrection` target, so the correction dialog sends
            // through the members below. It is disposed afterwards because a form shown with
            // `ShowDialog` is not disposed when it closes.
            FrmCorrection frmC = new FrmCorrection(this);
            frmC.ShowDialog();
            if (frmC != null)
            {
                frmC.Dispose();
                frmC = null;
            }
        }

        private void tsmiRegister_Click(object sender, EventArgs e)
        {
            FrmRegister frm = new FrmRegister(SPdata);
            frm.ShowDialog();
        }

        private void tsmiLogo_Click(object sender, EventArgs e)
        {
            FrmLOGO frm = new FrmLOGO();
            frm.ShowDialog();
        }

        private void tsmiTest_Click(object sender, EventArgs e)
        {
            // Any earlier `FrmMain` is closed before a new one is made, so only the latest
            // instance is kept in `_frmMain`. The test tool is shown modelessly on top of it.
            if (_frmMain != null)
            {
                _frmMain.Close();
            }
            _frmMain = new FrmMain();
            FrmTestTool frm = new FrmTestTool(_frmMain);
            frm.Show();
        }

        #region USB连接设置
        /// <summary>
        /// Static so other windows can reuse it with their own data, label and resources. The
        /// current serial settings are copied into the dialog's settings object first, so the
        /// dialog opens on the active port.
        /// </summary>
        internal static void CommincationSet(CParaLow_Data SPdata, Label lblSerialTip, System.ComponentModel.ComponentResourceManager _resources)
        {
            FrmConfigNew.SpSetting _spSetting = new FrmConfigNew.SpSetting();
            _spSetting.PortName = CSPAbstract.SpSetting.PortName;
            _spSetting.BaudRate = CSPAbstract.SpSetting.BaudRate;
            _spSetting.Parity = CSPAbstract.SpSetting.Parity;
            _spSetting.StopBits = CSPAbstract.SpSetting.StopBits;
            _spSetting.DataBits = CSPAbstract.SpSetting.DataBits;

            // `SPdata.SPorNET` is synced to the global mode before either branch, and then
            // overwritten when a dialog returns OK.
            SPdata.SPorNET = CConstant.SPorNet;
            if (CConstant.SPorNet == 0)
            {
                FrmConfigNew form = new FrmConfigNew(_spSetting, new FrmConfigNew.AutoSearch(new CAutoSearch().Send));
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SPdata.SPorNET = 0;
                    // New serial settings are applied only on OK. The label below is refreshed
                    // either way, showing the port that is now active.
                    CSPAbstract.SetProperty(form.Data.PortName, form.Data.BaudRate, form.Data.Parity, form.Data.DataBits, form.Data.StopBits);
                }
                lblSerialTip.Text = _resources.GetString("String97") + "\n" + _resources.GetString("String92") + ":" + CSPAbstract.SpSetting.PortName.ToString();
            }
            else
            {
                FrmCommunication form = new FrmCommunication(SPdata.SPorNET);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SPdata.SPorNET = form._IsSerial;
                    // The IP list is read back from local storage after the dialog closes, and
                    // each entry becomes one `IP:` line in the label.
                    List<string> AllDistributorIPList = NetDataLocal.ReadIPs();
                    string strIPAdds = "";
                    for (int i = 0; i < AllDistributorIPList.Count; i++)
                    {
                        strIPAdds = strIPAdds +"IP:"+ AllDistributorIPList[i] + "\n";
                    }

                    lblSerialTip.Text = _resources.GetString("String98") + "\n" + strIPAdds;
                }
            }
        }

        private void tsmiUSB_Click(object sender, EventArgs e)
        {
            CommincationSet(SPdata, lblSerialTip, _resources);
        }
        #endregion

        private void tsmiStart_Click(object sender, EventArgs e)
        {
            // Autorun is set from the item's current `Checked` state. The same state is stored as
            // the text "true" or "false" under the `AutoStart` key.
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

        private void tsmiChina_Click(object sender, EventArgs e)
        {
            // Acts only when the item is checked after the click. The chosen language is written
            // as the default and the application restarts to load it. The three handlers below
            // follow the same pattern with their own suffix.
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

        private void tsimiCHT_Click(object sender, EventArgs e)
        {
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

        private void etsmEDID_Click(object sender, EventArgs e)
        {
            FrmDviEDID frmEDID = new FrmDviEDID(SPdata);
            frmEDID.ShowDialog();
        }

        #region 测试工具
        private void etsmTestTool_Click(object sender, EventArgs e)
        {
            FrmProtocolTest f = new FrmProtocolTest();
            f.ShowDialog();
        }

        #endregion

        #region 文件打包菜单事件

        private void etsmFilePackage_Click(object sender, EventArgs e)
        {
            FrmFilePackage frmPackage = new FrmFilePackage();
            frmPackage.ShowDialog();
        }

        #endregion

        #region ICorrection 成员

        /// <summary>
        /// Each `ICorrection` member builds its packets with a new `CCorrection_Protocol` and
        /// returns `CorrectionSend`'s result; `CorrectionCancel` discards it.
        /// </summary>
        public bool CorrectionDataSend(List<D_C_CorrectionMain_UI> _data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        public bool CorrectionUD(UIUpAndDownData _data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        public void CorrectionCancel()
        {
            CorrectionSend(new CCorrection_Protocol().GetCancelData());
        }

        public bool CorrectionCheck(UpAndDownData _data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetCheckData(_data));
        }

        public bool CorrectionSetting(DCorrectionSetting data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetSendData(data));
        }

        public bool DistributeAdd(UpAndDownData _data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetAddData(_data));
        }

        public bool MultTest(D_S_Test_UI _data)
        {
            return CorrectionSend(new CCorrection_Protocol().GetSendData(_data));
        }

        /// <summary>
        /// 校正数据经串口或网络(CConstant.SPorNet)发给卡，同_Send的各发送；两个编辑窗口共用
        /// </summary>
        internal static bool CorrectionSend(List<byte[]> datas)
        {
            // The send result is logged before being returned, so failures show in the log even
            // where the caller ignores them.
            bool b = new CSPSendProtocol().send(datas);
            CLogHelper.WriteLog(typeof(FrmContainerM), "发送校正数据:" + b.ToString());
            return b;
        }
        #endregion


        /// <summary>
        /// This handler is empty; the detection dialog opens on `MouseUp` instead.
        /// </summary>
        private void pbQuery_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pbQuery_MouseEnter(object sender, EventArgs e)
        {
            pbQuery.Image = Resources.query1;
        }

        private void pbQuery_MouseUp(object sender, MouseEventArgs e)
        {
            #region 侦测串口
            // The current serial settings are copied so detection starts on the active port. The
            // check is sent before the modal dialog and reset after it closes, as in
            // `tsmiUpdataNew_Click`.
            FrmDetection.SpSetting _spSetting = new FrmDetection.SpSetting();
            _spSetting.PortName = CSPAbstract.SpSetting.PortName;
            _spSetting.BaudRate = CSPAbstract.SpSetting.BaudRate;
            _spSetting.Parity = CSPAbstract.SpSetting.Parity;
            _spSetting.StopBits = CSPAbstract.SpSetting.StopBits;
            _spSetting.DataBits = CSPAbstract.SpSetting.DataBits;
            C_MethodUI _methodui = new C_MethodUI();
            _methodui.SendDisReduCheck(mainPortData, SPdata);
            FrmDetection frm = new FrmDetection(_spSetting, 1);
            frm.ShowDialog();
            _methodui.ResetDisReduCheck();
            #endregion
        }

        private void pbQuery_MouseLeave(object sender, EventArgs e)
        {
            pbQuery.Image = Resources.query;
        }

        #region 切换菜单
        private void tsmiChangeVersion_Click(object sender, EventArgs e)
        {
            // On OK the stored version is set to 0 and the application restarts under it; Cancel
            // changes nothing.
            if (MessageBox.Show(_resources.GetString("String96"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                LanguageOperate.WriteDefaultVersion(0);
                Application.Restart();
            }
        }

        #endregion

        private void tsmiSerial_Click(object sender, EventArgs e)
        {
            // The mode is set in `CConstant`, the menu checks and the label are updated and the
            // mode is persisted. After that the settings dialog for the new mode opens through
            // `tsmiUSB_Click`. `tsmiNet_Click` mirrors this with mode 1.
            CConstant.SPorNet = 0;
            tsmiSerial.Checked = true;
            tsmiNet.Checked = false;
            LanguageOperate.WriteDefaultCommunication(0);
            lblSerialTip.Text = _resources.GetString("String97");
            tsmiUSB_Click(sender, e);
        }

        private void tsmiNet_Click(object sender, EventArgs e)
        {
            CConstant.SPorNet = 1;
            tsmiSerial.Checked = false;
            tsmiNet.Checked = true;
            LanguageOperate.WriteDefaultCommunication(1);
            lblSerialTip.Text = _resources.GetString("String98");
            tsmiUSB_Click(sender, e);
        }

        private void tsmiAutoLight_Click(object sender, EventArgs e)
        {
            ShowBox.LightSensor.UI.SensorSetting _ss = new ShowBox.LightSensor.UI.SensorSetting(m_lightData);
           
            _ss.ShowDialog();
            // New settings are applied and saved only on OK. The `IsDisposed` check stops a second
            // `Dispose` after the OK path has already disposed the dialog.
            if (_ss.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_lightData = _ss.Getdata;
                RunOrNot();
                SaveLight(_setPath, m_lightData);
                _ss.Dispose();
            }
            if (!_ss.IsDisposed)
            {
                _ss.Dispose();
            }
        }

        /// <summary>
        /// Applies `m_lightData` once at once and then leaves repeats to `timer1`. Mode 0 turns
        /// auto brightness off and stops the timer; mode 1 uses time windows and mode 2 uses sensor
        /// readings. Any other mode is reset to 0.
        /// </summary>
        private void RunOrNot()
        {
            #region 时序启用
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

                // With an empty or null list, mode 1 or 2 returns before touching
                // `m_bAutoBrightness` or the timer, so they keep their earlier values.
                if (m_lightData.m_listTiming == null || m_lightData.m_listTiming.Count == 0)
                {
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
                    // Only sensors that pass `CheckSensor` are read; a sensor that does not answer
                    // is skipped for this pass.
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
                m_lightData.mode = 0;
                m_bAutoBrightness = false;
                return;
            }
            #endregion
        }

        #region 保存调光数据
        /// <summary>
        /// Creates the folder when missing and writes `autoLight.xml` inside it. The result is
        /// `SaveToXml`'s return value.
        /// </summary>
        internal static bool SaveLight(string _setPath, CAutoLight m_lightData)
        {
            bool flag = false;
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            flag = CUtilities.SaveToXml(_setPath + "\\autoLight.xml", m_lightData);
            return flag;
        }
        #endregion

        #region 加载配置文件
        /// <summary>
        /// Returns defaults when the file is missing or loading yields null, so callers never get
        /// null.
        /// </summary>
        internal static CAutoLight LoadData(string _setPath)
        {
            CAutoLight autoLight = new CAutoLight();
            if (File.Exists(_setPath + "\\autoLight.xml"))
            {
                autoLight = (CAutoLight)CUtilities.LoadFromXml(_setPath + "\\autoLight.xml", typeof(CAutoLight));
            }

            if (autoLight == null)
            {
                autoLight = new CAutoLight();
            }
            return autoLight;
        }
        #endregion

        /// <summary>
        /// Repeats the same lookup as `RunOrNot` for modes 1 and 2 without starting or stopping the
        /// timer. In any other mode a tick does nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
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

        private void Timing(CTiming timing)
        {
            DateTime dt = DateTime.Now;
            // Times are compared as seconds since midnight. Example: 08:30:15 gives 8*3600 + 30*60
            // + 15 = 30615.
            int Nowtime = dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
            int Starttime;
            int Stoptime;
            foreach (DataLight dl in timing.timeList)
            {
                
                Starttime = dl.StartTime.Hour * 3600 + dl.StartTime.Minute * 60 + dl.StartTime.Second;
                Stoptime = dl.StopTime.Hour * 3600 + dl.StopTime.Minute * 60 + dl.StopTime.Second;
                // The start is inclusive and the stop exclusive, and the first matching window in
                // list order wins. A window whose stop time is earlier than its start time never
                // matches.
                if (Nowtime >= Starttime && Nowtime < Stoptime)
                {
                    BrightSend_auto(dl.Brightness, timing.strControlSerial);
                    return;
                }
            }
        }

        private void Lighting(CLightSensor _atuo)
        {
            ShowBox.LightSensor.SerialPort.GetData getdata = new ShowBox.LightSensor.SerialPort.GetData();
            byte[] resultbytes = new ShowBox.LightSensor.SerialPort.CSP().Send(getdata.LightData(), _atuo.strSensorSerial);
            // Without a reply the reading stays 8. With a reply, bytes 3 and 4 form a big-endian
            // value. Example: 0x01 and 0x2C give 256 + 44 = 300.
            int result = 8;
            if (resultbytes != null)
            {
                int high = resultbytes[3];
                result = (high << 8) + resultbytes[4];
            }
            
            foreach (DataLight dl in _atuo.lightList)
            {
                // Both bounds are inclusive, and the first range containing the reading sets the
                // brightness.
                if (result >= dl.Light1 && result <= dl.Light2)
                {
                    BrightSend_auto(dl.Brightness,_atuo.strControlSerial);
                    return;
                }
            }
        }

        #region 亮度发送
        private void BrightSend(int data)
        {
            // `highgray` 1 routes the value through `SetPhyAddress`, while other values use
            // `SetLight` with no offset, unlike `BrightSend_auto`. The value is cast to byte, so
            // only its low 8 bits are kept.
            if (m_lightData.highgray == 1)
            {
                SPdata.SetPhyAddress((byte)data);
            }
            else
            {
                SPdata.SetLight((byte)data);
            }
            _Send.SendColorProtocol(SPdata);
        }

        /// <summary>
        /// Unlike `BrightSend`, the `SetLight` path subtracts 1, so a stored brightness of 10 is
        /// sent as 9. The packet goes only to the control serial ports listed for this timing or
        /// sensor entry.
        /// </summary>
        private void BrightSend_auto(int data,List<string>strSerial)
        {
            if (m_lightData.highgray == 1)
            {
                SPdata.SetPhyAddress((byte)data);
            }
            else
            {
                SPdata.SetLight((byte)(data - 1));
            }
            _Send.SendColorProtocol_autolight(SPdata, strSerial);
        }
        #endregion

        private bool CheckSensor(string strPortName)
        {
            bool flag = false;
            ShowBox.LightSensor.SerialPort.CAutoSearch autoSearch = new ShowBox.LightSensor.SerialPort.CAutoSearch();
            byte[] _bytesResults;
            ShowBox.LightSensor.SerialPort.GetData getData = new ShowBox.LightSensor.SerialPort.GetData();
            _bytesResults = new ShowBox.LightSensor.SerialPort.CSP().Send(getData.AutoTest(), strPortName);

            // A sensor counts as present only when the reply has at least 4 bytes and byte 3
            // equals 6. A null or short reply returns false before any indexing.
            if (_bytesResults == null || _bytesResults.Length < 4 || _bytesResults[3] != 6)
            {

                return false;
            }
            else if (_bytesResults[3] == 6)
            {

                flag = true;
            }
            return flag;
        }
    }
}
