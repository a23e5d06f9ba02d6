/*
 * Runs the start-up guide window, which offers three ways into a project: create a new one, pick a
 * .CON file, or reopen one of five recent projects. The recent paths live in the shared
 * CConstant.m_listLastFiles list. Load fills that list from the Mapping section of
 * Config\Language.ini, the labels show it, and FormClosing writes it back. Each path ends by
 * putting the project's parameters into SetData\Device.xml and then showing FrmContainerC or
 * FrmContainerM modally. Which editor opens depends on the first screen's m_nSoftVersion. After
 * each editor closes, the recent labels are refreshed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor
{
    public partial class FrmGuideBase : BelreDor.UControl.BaseForm.FrmDialog
    {
        /// <summary>
        /// Folder of the working settings file; it is joined with m_strSetName as
        /// SetData\Device.xml by the new, open and recent handlers.
        /// </summary>
        string m_strSetPath = Application.StartupPath + "\\SetData";
        string m_strSetName = "Device.xml";
        public FrmGuideBase()
        {
            InitializeComponent();

            // A fresh list is created here, before Load adds to it, so GetLastProjects leaves
            // exactly five entries, matching the five indices UpdataLastList reads.
            CConstant.m_listLastFiles = new List<string>();
        }

        #region 窗体
        private void FrmGuideBase_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            // Must run before any recent label is clicked, because OpenLastProject indexes the
            // list that this call fills.
            this.GetLastProjects();
        }

        private void GetLastProjects()
        {
            string strFilePath = Application.StartupPath + "\\Config\\Language.ini";
            // A missing key yields the empty-string default, so every slot Last1 to Last5 is
            // present in the list even when it holds no path.
            string strGetValue = KeyboardHook.Win32API.INIGetStringValue(strFilePath, "Mapping", "Last1", "");
            CConstant.m_listLastFiles.Add(strGetValue);

            strGetValue = KeyboardHook.Win32API.INIGetStringValue(strFilePath, "Mapping", "Last2", "");
            CConstant.m_listLastFiles.Add(strGetValue);

            strGetValue = KeyboardHook.Win32API.INIGetStringValue(strFilePath, "Mapping", "Last3", "");
            CConstant.m_listLastFiles.Add(strGetValue);

            strGetValue = KeyboardHook.Win32API.INIGetStringValue(strFilePath, "Mapping", "Last4", "");
            CConstant.m_listLastFiles.Add(strGetValue);

            strGetValue = KeyboardHook.Win32API.INIGetStringValue(strFilePath, "Mapping", "Last5", "");
            CConstant.m_listLastFiles.Add(strGetValue);

            // Called after all five Add calls, since UpdataLastList reads indices 0 to 4 and would
            // throw on a shorter list.
            UpdataLastList();
        }

        private void SaveLastProjects()
        {
            string strFilePath = Application.StartupPath + "\\Config\\Language.ini";

            // Writes one key per list entry, numbered from one, so entry 0 goes back to Last1; the
            // keys mirror the order GetLastProjects reads.
            for (int i = 0; i < CConstant.m_listLastFiles.Count; i++)
            {
                string strAddItems = string.Format("Last{0}", i + 1);
                KeyboardHook.Win32API.INIWriteValue(strFilePath, "Mapping", strAddItems, CConstant.m_listLastFiles[i]);
            }
        }

        #endregion

        /// <summary>
        /// 新建
        /// </summary>
        private void lblNew_Click(object sender, EventArgs e)
        {
            // Default parameters with four screen entries, used when no Device.xml exists or it
            // cannot be deserialized.
            BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data para = new DAL.UI.ProtocolPatameter.CParaLow_Data();
            para.ScreenPara = new CMainPortData[4];
            for (int i = 0; i < 4; i++)
            {
                para.ScreenPara[i] = new CMainPortData();
            }

            if (File.Exists(m_strSetPath + "\\" + m_strSetName))
            {
                para = (BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data)CUtilities.LoadFromXml(m_strSetPath + "\\" + m_strSetName, typeof(BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data));
                // A null result is replaced by the same four-screen default, so the setting dialog
                // always receives a usable object.
                if (para == null)//防止反序列化失败 清空下
                {
                    para = new DAL.UI.ProtocolPatameter.CParaLow_Data();
                    para.ScreenPara = new CMainPortData[4];
                    for (int i = 0; i < 4; i++)
                    {
                        para.ScreenPara[i] = new CMainPortData();
                    }
                }
            }
            FrmGuideSetting frmGuId = new FrmGuideSetting(para);//新建工程配置界面 
            // para is passed by reference, so the version test below sees whatever the setting
            // dialog changed on that same object.
            DialogResult dr = frmGuId.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                // The guide is hidden while the modal editor runs and shown again only if it still
                // exists afterwards.
                this.Visible = false;
                // Color and multi-luma projects use FrmContainerC; every other version value goes
                // to FrmContainerM.
                if (para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeColor//原单彩一体机项目
                    || para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeMultiLuma)//单色多亮度
                {
                    FrmContainerC frmMC = new FrmContainerC();  //彩色模式参数配置界面                                                                         
                    frmMC.ShowDialog();
                    // Refreshes the labels so they show what the shared recent list holds after
                    // the editor closes.
                    this.UpdataLastList();
                }
                else
                {
                    FrmContainerM frmC = new FrmContainerM();
                    frmC.ShowDialog();
                    this.UpdataLastList();

                }
                // File -> Exit in the editor (Application.Exit) has already disposed this form.
                if (!this.IsDisposed)
                {
                    this.Visible = true;
                }
            }
        }

        private void UpdataLastList()
        {
            // Shows only the bare file name, for example a stored path ending in Hall.CON displays
            // as Hall; an empty slot stays blank.
            string fileName = System.IO.Path.GetFileNameWithoutExtension(CConstant.m_listLastFiles[0]);
            lblLately1.Text = fileName;
            fileName = System.IO.Path.GetFileNameWithoutExtension(CConstant.m_listLastFiles[1]);
            lblLately2.Text = fileName;
            fileName = System.IO.Path.GetFileNameWithoutExtension(CConstant.m_listLastFiles[2]);
            lblLately3.Text = fileName;
            fileName = System.IO.Path.GetFileNameWithoutExtension(CConstant.m_listLastFiles[3]);
            lblLately4.Text = fileName;
            fileName = System.IO.Path.GetFileNameWithoutExtension(CConstant.m_listLastFiles[4]);
            lblLately5.Text = fileName;
        }

        /// <summary>
        /// 打开
        /// </summary>
        private void lblOpen_Click(object sender, EventArgs e)
        {
            // Returns null when the user cancels; File.Exists then returns false for null, so
            // nothing happens.
            string str = this.LoadFrom("config(.CON) | *.CON");
            if (File.Exists(str))
            {
                BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data para = (BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data)CUtilities.LoadFromXml(str, typeof(BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data));
                if (para == null)
                {
                    MessageBox.Show("文件错误", "提示");
                    return;
                }
                // Only the first screen entry decides the project type for the whole file.
                CMainPortData[] scrPara = para.ScreenPara;

                // Each recognised version sets the shared m_mainType and remembers it as the
                // default version; the chain stops at the first match.
                if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeColor)//彩色模式
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeColor;

                    //存储srart的type项.将版本类型记忆
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeColor);
                }
                else if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeMultiLuma)
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeMultiLuma;
                    //存储srart的type项.将版本类型记忆
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeMultiLuma);
                }
                else if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeOuterDebug)
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeOuterDebug;
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeOuterDebug);
                }
                else if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeColorScan)
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeColorScan;
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeColorScan);
                }
                else if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeUm0927)
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeUm0927;
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeUm0927);
                }
                else if (scrPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeSoundBroadcast)
                {
                    CConstant.m_mainType = CConstant.MainType.MainTypeSoundBroadcast;
                    BelreDor.Language.LanguageOperate.WriteDefaultVersion((int)CConstant.MainType.MainTypeSoundBroadcast);
                }
                else
                {
                    // An unrecognised version returns here, before the file is copied into
                    // Device.xml.
                    MessageBox.Show("文件错误", "提示");
                    return;
                }

                // The opened project becomes the working settings file, the same one lblNew_Click
                // loads its defaults from.
                CUtilities.SaveToXml(m_strSetPath + "\\" + m_strSetName, para);

                if (para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeColor//原单彩一体机项目
                      || para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeMultiLuma)//单色多亮度
                {
                    FrmContainerC frmC = new FrmContainerC();
                    frmC.ShowDialog();
                    this.UpdataLastList();
                }
                else
                {
                    FrmContainerM frmC = new FrmContainerM();
                    frmC.ShowDialog();
                    this.UpdataLastList();
                }

            }
        }

        /// <summary>
        /// Shows a file picker with the given filter and returns the chosen path, or null on cancel
        /// or any exception.
        /// </summary>
        private string LoadFrom(string filter)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Filter = filter
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void lblLately1_Click(object sender, EventArgs e)
        {
            // Exceptions from opening the first slot, such as a failing copy, are caught and
            // discarded here; the other four slots call OpenLastProject directly.
            try
            {
                OpenLastProject(0);
            }
            catch
            {
            }
        }

        private void lblLately2_Click(object sender, EventArgs e)
        {
            OpenLastProject(1);
        }

        private void lblLately3_Click(object sender, EventArgs e)
        {
            OpenLastProject(2);
        }

        private void lblLately4_Click(object sender, EventArgs e)
        {
            OpenLastProject(3);
        }

        private void lblLately5_Click(object sender, EventArgs e)
        {
            OpenLastProject(4);
        }

        private void OpenLastProject(int nIndex)
        {
            // An empty slot holds an empty string rather than null; it stops at the File.Exists
            // check below, since that returns false for an empty path.
            if (CConstant.m_listLastFiles[nIndex] == null)
            {
                return;
            }

            if (!File.Exists(CConstant.m_listLastFiles[nIndex]))
            {
                return;
            }

            string strDesPath = m_strSetPath + "\\" + m_strSetName;
            // The copy overwrites Device.xml before deserializing, so the working file is replaced
            // even when the load that follows fails.
            File.Copy(CConstant.m_listLastFiles[nIndex], strDesPath, true);

            BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data para = (BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data)CUtilities.LoadFromXml(strDesPath, typeof(BelreDor.DAL.UI.ProtocolPatameter.CParaLow_Data));
            // Unlike lblOpen_Click, there is no check of the version against the known types; only
            // a null result is rejected.
            if (para == null)
            {
                MessageBox.Show("文件损坏,无法打开工程!", "提示");
                return;
            }

            string strFilePath = Application.StartupPath + "\\Config\\Language.ini";
            // Stores the start type in the [Setup] StartVersion key the editors read, taken from the
            // first screen's m_nSoftVersion, as lblOpen_Click does.
            BelreDor.Language.LanguageOperate.WriteDefaultVersion(para.ScreenPara[0].m_nSoftVersion);
            // Uses the same editor choice as the new and open paths: color or multi-luma goes to
            // FrmContainerC, everything else to FrmContainerM.
            if (para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeColor//原单彩一体机项目
                      || para.ScreenPara[0].m_nSoftVersion == (int)CConstant.MainType.MainTypeMultiLuma)//单色多亮度
            {
                FrmContainerC frmC = new FrmContainerC();
                frmC.ShowDialog();
                this.UpdataLastList();
            }
            else
            {
                FrmContainerM frmM = new FrmContainerM();
                frmM.ShowDialog();
                this.UpdataLastList();
            }
        }

        private void FrmGuideBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the recent list on every close, so changes made to it while an editor was open
            // are kept in Language.ini.
            SaveLastProjects();
        }

    }
}
