/*
 * Collects a receiving-card grid (card counts across and down, card width and height), a
 * connection direction and a distributor port count. It runs a mapping calculation on a background
 * worker, then lets the user pick one of the resulting projects. btnCalculte_Click fills the
 * shared MappingPar and starts bwCaculate; DoWork builds a CMicroMapping, and RunWorkerCompleted
 * lists its m_listMinMainData as "Project n" entries and enables the selection group. btnOK_Click
 * writes the chosen project into the CParaLow_Data given to the constructor, and btnGenPic_Click
 * draws it to a JPEG file. Both need a finished calculation with at least one project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.UIClassData;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.UControl.BaseForm;

using CSharpWin;

namespace BelreDor
{
    public partial class FrmC5MMapping : FrmDialog
    {
        /// <summary>
        /// Inputs for the mapping calculation, overwritten on each Calculate click. btnOK_Click and
        /// btnGenPic_Click read nDisPortNum from here, so they use the port count from the last
        /// calculation rather than the combo box's current value.
        /// </summary>
        private MappingPar m_mappingPar;

        /// <summary>
        /// Result of the latest calculation, replaced on the worker thread each run. It is null
        /// until the first run, which the selection and picture handlers check for.
        /// </summary>
        private CMicroMapping m_cMicroMapping;

        /// <summary>
        /// Hardware parameter object owned by the caller. btnOK_Click changes its screen
        /// parameters, distributor port count and portMode list in place.
        /// </summary>
        private CParaLow_Data m_cParaData;//全局硬件数据

        /// <summary>
        /// Looks up the String1xx message texts from the ShowBoxLanguage resources, not from this
        /// form's own resources.
        /// </summary>
        ComponentResourceManager _resources;

        public FrmC5MMapping(CParaLow_Data data)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_mappingPar = new MappingPar();
            this.m_cParaData = data;
        }

        private void FrmC5MMapping_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            // Project selection stays disabled until a calculation returns at least one project.
            this.groupBox2.Enabled = false;
            // Index 0 selects 8 distributor ports, following the 8 - index rule in
            // btnCalculte_Click.
            cboxDisPortNum.SelectedIndex = 0;
        }

        private void btnCalculte_Click(object sender, EventArgs e)
        {
            m_mappingPar.nRvcardNumX = Convert.ToInt32(numX.Value);
            m_mappingPar.nRvcardNumY = Convert.ToInt32(numY.Value);
            m_mappingPar.nRvcardWidth = Convert.ToInt32(numSizeX.Value);
            m_mappingPar.nRvcardHeight = Convert.ToInt32(numSizeY.Value);

            // Connection type is 0 for horizontal and 1 for vertical. It is 2 for any other state,
            // which with these three radio buttons means rbtnEffect.
            if (rbtnHorizontally.Checked == true)
            {
                m_mappingPar.nConnectType = 0;
            }
            else if (rbtnVertical.Checked)
            {
                m_mappingPar.nConnectType = 1;
            }
            else
            {
                m_mappingPar.nConnectType = 2;
            }

            // The list runs from 8 down to 1, so index 0 means 8 distributor ports and index 7
            // means 1. btnOK_Click saves the value used by the last calculation.
            m_mappingPar.nDisPortNum = 8 - cboxDisPortNum.SelectedIndex;
            //C9/C9M/6402/7402/C9M_2S/C9S bUsed=FALSE，C10/9202/9202Mbused=TRUE
            //主副端口规格不一样,故分类
            if (CConstant.m_mainType == CConstant.MainType.C9M || CConstant.m_mainType == CConstant.MainType.C9)
            {
                // isMdea is false only for the C9M and C9 main types; every other main type gets
                // true.
                m_mappingPar.isMdea = false;
            }
            else
            {
                m_mappingPar.isMdea = true;
            }
            

            // 在工作线程当中，运行生成映射列表的工作
            // 以免界面对象锁死
            if (!this.bwCaculate.IsBusy)
            {
                // A run that is already in progress is not restarted, but the progress dialog
                // below is still opened against that running worker.
                this.bwCaculate.RunWorkerAsync();
            }
            // 显示正在生成映射列表操作的进度对话框
            List<string> list = new List<string>();
            list.Add(_resources.GetString("String151"));
            list.Add(_resources.GetString("String152"));
            list.Add(_resources.GetString("String152"));

            // The modal progress dialog is given the worker and the three texts above. ShowDialog
            // blocks this handler until the dialog closes.
            FrmWorkProgress progressForm = new FrmWorkProgress(list, bwCaculate, true,true);
            progressForm.ShowDialog();          
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //如果当前方案索引不等于-1
            if(cboxProjectList.SelectedIndex != -1)
            {
                //按选择 的索引来设置拓展口数
                m_cParaData.m_nDisPortNum = m_mappingPar.nDisPortNum;

                // All four main-port parameter blocks are cleared first. Any main port the chosen
                // project does not use is therefore left empty, not holding old settings.
                for(int i = 0; i < 4; i++)
                {
                    m_cParaData.ScreenPara[i].ClearParameter();
                    m_cParaData.ScreenPara[i].ClearDisInfo();
                }

                //当前选中的List<CMainDataInfo>索引
                CMainDataInfo MainDataInfo = m_cMicroMapping.m_listMinMainData[cboxProjectList.SelectedIndex];
                //遍历理论计算结果的MainPort,设置全局参数
                for(int nMainPort = 0; nMainPort < 4; nMainPort ++)
                {
                    //遍历某个主端输出端口的扩展端信息
                    for(int i = 0; i < MainDataInfo.mainPortData[nMainPort].GetDisPortList().Count;i ++)
                    {
                        // Builds one distributor port mode for each distributor entry of this main
                        // port. The name joins card size and unit count: 32*32 cards with 4*2
                        // units give "32*32_4*2".
                        CDistrobutorPortMode DisPortMode = new CDistrobutorPortMode();
                        
                        DisPortMode.ModeName = numSizeX.Value.ToString() + "*" + numSizeY.Value.ToString() + "_" + MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX + "*" + MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY;
                        // ScanSize holds one unit's width and height; ScanNumber holds how many
                        // units there are across and down.
                        DisPortMode.ScanSize = new Point(MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroWidth,
                                                         MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroHeight);
              
                        DisPortMode.ScanNumber = new Point(MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX,
                                                           MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY);

                        DisPortMode.Order = 0;

                        // Physical addresses run in order from 0 to one less than the unit count;
                        // for 4*2 units that is 0 through 7.
                        List<int> phyAddress = new List<int>();
                        for (int j = 0; j < MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX * MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY; j++)
                            phyAddress.Add(j);

                        DisPortMode.phyAddress = phyAddress.ToArray();

                        C_CaculateForWindow calCulte = new C_CaculateForWindow();

                        // The cell layout always uses connection mode 0, whatever direction was
                        // chosen in the dialog.
                        DisPortMode.CellPoint = calCulte.ConnectMode2AddressArray(
                                                            MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX,
                                                            MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY,
                                                            0);

                        DisPortMode.viewAddress = calCulte.GetViewAddress(DisPortMode.ScanNumber, 0, DisPortMode.ScanSize);

                        // One rotation byte per unit, all set to zero.
                        List<byte> RotationSave = new List<byte>();
                        for (int j = 0; j < MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX * MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY; j++)
                            RotationSave.Add(0);

                        DisPortMode.Rotation = RotationSave.ToArray();

                        // Returns the index of an equal mode already in m_cParaData.portMode, or
                        // appends this mode and returns its new index. The index is stored below
                        // as T10DisMode.
                        int nIndex = GetModeIndex(DisPortMode);
                        String strProductName = DisPortMode.ModeName;
                        // index 为最终使用映射字典的索引
                        CWIN_Parameter Param = new CWIN_Parameter();
                        Param.Rotation = 0;
                        // Size covers the whole distributor port, e.g. 4 units of width 32 give
                        // Size_X 128.
                        Param.Size_X = MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumX * MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroWidth;
                        Param.Size_Y = MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroNumY * MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].nMicroHeight;
                        Param.Num_X = 1;
                        Param.Num_Y = 1;
                        // DisPortStart is the flat position i within this main port's distributor
                        // list.
                        Param.DisPortStart = i;
                        Param.MainPort = nMainPort;
                        Param.strProductName = strProductName;
                        Param.T10DisMode = nIndex;
                        Param.m_cDisPortMode.copyMode(DisPortMode);
                        Param.MainPort = nMainPort;
                        Param.ConnectOrder = 0;
                        Param.Location = new Point(MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].Start.X, MainDataInfo.mainPortData[nMainPort].GetDisPortList()[i].Start.Y);
                        // The physical slot for this distributor port comes from the project's
                        // DisPhy table at the same position i.
                        Param.PhyAddress = new int[] { MainDataInfo.mainPortData[nMainPort].DisPhy[i] };
                        Param.ViewAddress = new Point[] { new Point(0, 0) };
                        // Splits the flat index by ports per distributor: with nDisPortNum 8, i =
                        // 10 gives distributor 1, port 2. The same split records the port in that
                        // distributor's DisPortList two lines below.
                        Param.m_DisIndex = new int[] { i / m_mappingPar.nDisPortNum };
                        Param.m_nDisPort = new int[] { i % m_mappingPar.nDisPortNum };

                        m_cParaData.ScreenPara[nMainPort].SetParameter(Param);
                        int nDisIndex = i / m_mappingPar.nDisPortNum;
                        m_cParaData.ScreenPara[nMainPort].m_pDisInfo[nDisIndex].DisPortList.Add(i % m_mappingPar.nDisPortNum);  
                    }

                    // Totals for the main port after its loop: 10 distributor entries with
                    // nDisPortNum 8 give IndexOrder 10, m_disIndexOrder 1 and m_disPortOrder 2.
                    m_cParaData.ScreenPara[nMainPort].IndexOrder = MainDataInfo.mainPortData[nMainPort].GetDisPortList().Count;
                    m_cParaData.ScreenPara[nMainPort].m_disIndexOrder = MainDataInfo.mainPortData[nMainPort].GetDisPortList().Count / m_mappingPar.nDisPortNum;
                    m_cParaData.ScreenPara[nMainPort].m_disPortOrder = MainDataInfo.mainPortData[nMainPort].GetDisPortList().Count % m_mappingPar.nDisPortNum;
                    
                    //需要更新拓展口寻址表的参数
                    m_cParaData.ScreenPara[nMainPort].disLoadMode = MainDataInfo.disPortMode;
                    // Mode and size fields are given the same values, both for the distributor
                    // side and for the main side.
                    m_cParaData.ScreenPara[nMainPort].disLoadSize = MainDataInfo.disPortMode;
                    m_cParaData.ScreenPara[nMainPort].LoadMode = MainDataInfo.mainPortMode;
                    m_cParaData.ScreenPara[nMainPort].LoadSize = MainDataInfo.mainPortMode;
                    //需要校正的独立处理
                    CConstant.DisPortMode = MainDataInfo.disPortMode;
                    // Each pass sets these globals from the same project, so all four passes store
                    // the same values.
                    CConstant.MainPortMode = MainDataInfo.mainPortMode;

                    // Converts the distributor mode width to the code-side index, e.g. 128 gives
                    // log2 7 - 5 = 2, and passes it as a byte to SetDswtPhyAddr.
                    int nType = Mode2Byte(CConstant.DisPortMode.Width, true);
                    m_cParaData.SetDswtPhyAddr((byte)nType);
                }
            }

            // The dialog returns OK even when no project was selected and no data was written.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// With result true, returns floor(log2(data)) - 5, so 32 gives 0 and 64 gives 1; a width
        /// of 96 gives log2 ≈ 6.58, truncated to 6, giving 1. With result false it reverses this,
        /// returning 2^(data+5), so 0 gives 32.
        /// </summary>
        public int Mode2Byte(int data, bool result)
        {
            int nValue = 0;
            if (result == true)
            {
                //转换为代码识别的索引
                nValue = (int)Math.Log(data,2) - 5;
            }
            else
            {
                //转换为界面识别的索引
                nValue = (int)(Math.Pow(2,data + 5));
            }

            return nValue;
        }

        /// <summary>
        /// Linear search by isSame. When nothing matches, the mode is appended, so each call adds
        /// at most one entry.
        /// </summary>
        private int GetModeIndex(CDistrobutorPortMode sourceMode)
        {
            for (int i = 0; i < m_cParaData.portMode.Count; i++)
            {
                if (isSame(sourceMode, m_cParaData.portMode[i]))
                    return i;
            }

            m_cParaData.portMode.Add(sourceMode);
            return m_cParaData.portMode.Count - 1;
        }

        /// <summary>
        /// Compares name, order, array lengths and scan number and size first, then the CellPoint,
        /// phyAddress, viewAddress and Rotation entries one by one. Returns false at the first
        /// difference found.
        /// </summary>
        private bool isSame(CDistrobutorPortMode sourceMode, CDistrobutorPortMode destMode)
        {
            if (sourceMode.ModeName != destMode.ModeName)
                return false;

            if (sourceMode.Order != destMode.Order)
                return false;

            if (sourceMode.CellPoint.Length != destMode.CellPoint.Length)
                return false;

            if (sourceMode.phyAddress.Length != destMode.phyAddress.Length)
                return false;

            if (sourceMode.Rotation.Length != destMode.Rotation.Length)
                return false;

            if (sourceMode.ScanNumber.X != destMode.ScanNumber.X || sourceMode.ScanNumber.Y != destMode.ScanNumber.Y)
                return false;

            if (sourceMode.ScanSize.X != destMode.ScanSize.X || sourceMode.ScanSize.Y != destMode.ScanSize.Y)
                return false;

            if (sourceMode.viewAddress.Length != destMode.viewAddress.Length)
                return false;

            for (int i = 0; i < sourceMode.CellPoint.Length; i++)
            {
                if (sourceMode.CellPoint[i].X != destMode.CellPoint[i].X || sourceMode.CellPoint[i].Y != destMode.CellPoint[i].Y)
                    return false;
            }

            for (int i = 0; i < sourceMode.phyAddress.Length; i++)
            {
                if (sourceMode.phyAddress[i] != destMode.phyAddress[i])
                    return false;
            }

            for (int i = 0; i < sourceMode.viewAddress.Length; i++)
            {
                if (sourceMode.viewAddress[i].X != destMode.viewAddress[i].X || sourceMode.viewAddress[i].Y != destMode.viewAddress[i].Y)
                    return false;
            }

            for (int i = 0; i < sourceMode.viewAddress.Length; i++)
            {
                if (sourceMode.Rotation[i] != destMode.Rotation[i])
                    return false;
            }

            return true;
        }
        /// <summary>
        /// The four ValueChanged handlers do nothing; the numeric values are read only when
        /// Calculate or picture export runs.
        /// </summary>
        private void numX_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numSizeX_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numSizeY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void bwCaculate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The bool from calculateMapNew1 is passed back through
            // e.Result to RunWorkerCompleted, which runs on the UI thread.
            m_cMicroMapping = new CMicroMapping(m_mappingPar, 0);
            // 使用工作线程调用函数，将返回值传递，
            // 在运行结束后，事件中返回操作结果
            e.Result = m_cMicroMapping.calculateMapNew1();
        }

        private void bwCaculate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The list is cleared before the result is checked, so a failed run also drops the
            // projects of an earlier run.
            bool result = (bool)e.Result;
            cboxProjectList.Items.Clear();
            if (result == true)
            {
                // A successful run with no projects is shown the same way as a failure: String147
                // is shown and the group is disabled.
                if (m_cMicroMapping.m_listMinMainData.Count == 0)
                {
                    lblTIP.Text = _resources.GetString("String147");
                    this.groupBox2.Enabled = false;
                    return;
                }
                for (int i = 0; i < m_cMicroMapping.m_listMinMainData.Count; i++)
                {
                    this.cboxProjectList.Items.Add("Project " + (i + 1).ToString());
                }
                this.groupBox2.Enabled = true;

                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // info text for the first project is built here directly.
                cboxProjectList.SelectedIndex = 0;
                string strInfo = "";
                strInfo += _resources.GetString("String148") + ": " + m_cMicroMapping.m_listMinMainData[0].mainPortMode.Width + " * " + m_cMicroMapping.m_listMinMainData[0].mainPortMode.Height;
                strInfo += "\r\n";
                strInfo += _resources.GetString("String149")+ ": " + m_cMicroMapping.m_listMinMainData[0].disPortMode.Width + " * " + m_cMicroMapping.m_listMinMainData[0].disPortMode.Height;
                strInfo += "\r\n";
                strInfo += _resources.GetString("String150")+ ": " + m_cMicroMapping.m_listMinMainData[0].m_nDisCount;
                this.lblTIP.Text = strInfo;
            }
            else
            {
                this.lblTIP.Text = _resources.GetString("String147");
                this.groupBox2.Enabled = false;
            }
        }

        private void cboxProjectList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Guards against a selection made before any calculation has produced projects.
            if (m_cMicroMapping == null || m_cMicroMapping.m_listMinMainData.Count == 0)
                return;
            int project_index = cboxProjectList.SelectedIndex;
            string strInfo = "";
            strInfo += _resources.GetString("String148") + ": " + m_cMicroMapping.m_listMinMainData[project_index].mainPortMode.Width + " * " + m_cMicroMapping.m_listMinMainData[project_index].mainPortMode.Height;
            strInfo += "\r\n";
            strInfo += _resources.GetString("String149") + ": " + m_cMicroMapping.m_listMinMainData[project_index].disPortMode.Width + " * " + m_cMicroMapping.m_listMinMainData[project_index].disPortMode.Height;
            strInfo += "\r\n";
            strInfo += _resources.GetString("String150") + ": " + m_cMicroMapping.m_listMinMainData[project_index].m_nDisCount;
            this.lblTIP.Text = strInfo;
        }

        private void btnGenPic_Click(object sender, EventArgs e)
        {
            // Picture export needs a finished calculation with at least one project.
            if (m_cMicroMapping == null || m_cMicroMapping.m_listMinMainData == null || m_cMicroMapping.m_listMinMainData.Count == 0)
                return;
            String fileName = SaveTo();
            if (fileName == null)
                return;

            int cols = Convert.ToInt32(numX.Value);
            int rows = Convert.ToInt32(numY.Value);
            int width = Convert.ToInt32(numSizeX.Value);
            int height = Convert.ToInt32(numSizeY.Value);
            // Picture size comes from the current control values, e.g. 10 cards of 32 give 320 by
            // 320.
            Size projectSize = new Size(cols * width, rows * height);

            // Only vertical passes true; horizontal and the third choice both pass false.
            bool bDirection = false;
            if (rbtnVertical.Checked)
                bDirection = true;
            CDrawMapping cDrawMapping = new CDrawMapping(m_cMicroMapping.m_listMinMainData[cboxProjectList.SelectedIndex], projectSize, bDirection, m_mappingPar.nDisPortNum);
            // The caption is the user note, a blank line, the project info text, and then the
            // String153 text in parentheses.
            string strInfo = tBoxNote.Text + "\r\n\r\n" + lblTIP.Text + "\r\n(" + _resources.GetString("String153") + ")";
            if (cDrawMapping.SavePictrue(fileName, strInfo) == false)
                return;
            // The saved image is opened only when the user answers Yes.
            if (MessageBox.Show(_resources.GetString("String154"), Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            Process p = new Process();
            //设置要启动的应用程序
            p.StartInfo.FileName = fileName;

            string agrs = "rundl132.exe C://WINDOWS//system32//shimgvw.dll,ImageView_Fullscreen";

            p.StartInfo.Arguments = agrs;

            // With shell execute, the JPEG path is opened by the program Windows associates with
            // its file type, and the Arguments string is passed to that program.
            p.StartInfo.UseShellExecute = true; //是否使用操作系统shell启动

            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            p.Start();

            // Close frees the Process object's resources; the started program keeps running.
            p.Close();
        }

        /// <summary>
        /// Returns the chosen path, or null on cancel. The default name is "Project" followed by
        /// the current time as yyyyMMddHHmmss and ".jpg".
        /// </summary>
        private String SaveTo()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = " (*.jpg)|*.jpg";
                saveFileDialog.FilterIndex = 1;

                string nameDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                saveFileDialog.FileName = "Project" + nameDate + ".jpg";
                saveFileDialog.RestoreDirectory = true;

                if(saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return saveFileDialog.FileName;
                }
                else
                    return null;
            }
            catch
            {
                // Any exception from the dialog is treated as a cancel, so btnGenPic_Click simply
                // returns.
                return null;
            }
        }
    }
}
