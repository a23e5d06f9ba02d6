/*
 * A setup dialog that turns the chosen main type and the receiving-card counts, sizes, start point
 * and rotation into per-main-port screen parameters on the CParaLow_Data given to the constructor,
 * then saves that object as SetData\Device.xml and closes with OK. The OK handler records a
 * software version, then either resets four empty ports (blank-project box checked) or fills
 * m_mappingPar and calls one of two builders chosen by type index. Each builder starts bwCaculate
 * and shows a FrmWorkProgress for it. DoWork reads m_isC5C, m_mappingPar and m_nRotation and
 * stores a CGigabitMapping or CMicroMapping in a field, and the builder takes the first layout
 * from that field once the dialog returns. Those inputs must be set before RunWorkerAsync, because
 * the worker reads them on its own thread.
 */
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;
using BelreDor.DAL.UI.ProtocolPatameter;
using BelreDor.DAL.UI.UIClassData;
using BelreDor.Language;
using BelreDor.UControl.BaseForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor
{
    /// <summary>
    /// 设备导引窗口
    /// </summary>
    public partial class FrmGuideSetting : FrmDialog
    {
        /// <summary>
        /// Filled from the controls by both builders just before the worker starts and read by
        /// DoWork; the same instance is reused on every OK click.
        /// </summary>
        private MappingPar m_mappingPar = new MappingPar();//映射参数
        /// <summary>
        /// Written by bwCaculate_DoWork on the worker thread and read by the builders after the
        /// progress dialog returns; a run replaces only the mapper that matches m_isC5C.
        /// </summary>
        private CMicroMapping m_cMicroMapping;
        private CGigabitMapping m_cGigabitMapping;
        public string m_strProjectFile;
        /// <summary>
        /// Together with m_strSetName, every save path in this form writes to the
        /// SetData\Device.xml file under the startup folder.
        /// </summary>
        private string m_strSetPath = Application.StartupPath + "\\SetData";
        private string m_strSetName = "Device.xml";
        /// <summary>
        /// Project data that the OK paths edit in place and then serialise whole.
        /// </summary>
        private CParaLow_Data m_cParaData;//项目数据

        /// <summary>
        /// Supplies the progress dialog's captions from the ShowBoxLanguage resources.
        /// </summary>
        private ComponentResourceManager _resources = null;//当前语言
        /// <summary>
        /// Set in btnOK_Click before the worker starts; DoWork uses it to pick the gigabit or the
        /// micro mapper.
        /// </summary>
        private bool m_isC5C;
        /// <summary>
        /// Rotation combo index, captured for the mapper constructors.
        /// </summary>
        private int m_nRotation;

        public FrmGuideSetting(CParaLow_Data data)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cParaData = data;
        }

        /// <summary>
        /// Both combo boxes start at index 0, so OK with no other choice takes type 0, the gigabit
        /// path, with the first rotation; the group title matches what
        /// cBoxMainType_SelectionChangeCommitted shows for indices 0 and 1.
        /// </summary>
        private void FrmGuideSetting_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName;
            cBoxMainType.SelectedIndex = 0;
            cBoxRotate.SelectedIndex = 0;
            gBoxModuleInfo.Text = "接收卡参数";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Maps type index to version: 0→0, 1→2, 2→1, 3→3, stored on port 0 and passed to
            // LanguageOperate. Indices 4 and 5 reach default, which shows a box but does not
            // return, so the code below still runs for them.
            switch (cBoxMainType.SelectedIndex)
            {
                case 0:
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 0;
                    LanguageOperate.WriteDefaultVersion(0);
                    break;
                case 1:
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 2;
                    LanguageOperate.WriteDefaultVersion(2);
                    break;
                case 2:
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 1;
                    LanguageOperate.WriteDefaultVersion(1);
                    break;
                case 3:
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 3;
                    LanguageOperate.WriteDefaultVersion(3);
                    break;

                default:
                    MessageBox.Show("Error");
                    break;
            }

            if (!checkBoxBlankPro.Checked)
            {
                //重设参数
                m_nRotation = cBoxRotate.SelectedIndex;

                // Indices 0, 1 and 4 use the gigabit builder, and 2, 3 and 5 the micro builder.
                // Each builder sets DialogResult only on success, so an unusable layout keeps the
                // dialog open.
                if (cBoxMainType.SelectedIndex == 0 || cBoxMainType.SelectedIndex == 1 || cBoxMainType.SelectedIndex == 4)
                {
                    m_isC5C = true;
                    CalC5CMapping();
                }
                else if (cBoxMainType.SelectedIndex == 2 || cBoxMainType.SelectedIndex == 3 || cBoxMainType.SelectedIndex == 5)
                {
                    m_isC5C = false;
                    CalC5MMapping();
                }
            }
            else
            {
                // Blank project: four default ports replace the existing array and are saved
                // without running any mapper.
                m_cParaData.ScreenPara = new CMainPortData[4];

                for (int i = 0; i < m_cParaData.ScreenPara.Length; i++)
                {
                    m_cParaData.ScreenPara[i] = new CMainPortData();
                }

                CUtilities.SaveToXml(m_strSetPath + "\\" + m_strSetName, m_cParaData);

                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 更新屏参数 千兆卡
        /// </summary>
        private void CalC5CMapping()
        {
            FrmWorkProgress frmWork = null;
            List<string> lstr = new List<string>();
            // Counts come from numX/numY (1–65536) and sizes from numSizeX/numSizeY (1–256), so
            // none is zero. On this path the connection type is fixed at 2, whatever the radio
            // buttons show.
            m_mappingPar.nRvcardNumX = Convert.ToInt32(numX.Value);
            m_mappingPar.nRvcardNumY = Convert.ToInt32(numY.Value);
            m_mappingPar.nRvcardWidth = Convert.ToInt32(numSizeX.Value);
            m_mappingPar.nRvcardHeight = Convert.ToInt32(numSizeY.Value);

            m_mappingPar.nConnectType = 2;
            m_mappingPar.nDisPortNum = 8;
            m_mappingPar.LedStartPoint = new Point(Convert.ToInt32(numLedStartX.Value), Convert.ToInt32(numLedStartY.Value));

            // Only type index 1 sets isMdea here; the port loop turns that into software version 2
            // instead of 0.
            m_mappingPar.isMdea = cBoxMainType.SelectedIndex == 1 ? true : false;

            // If the worker is still busy no new run starts, and the field read below holds what
            // the earlier run left.
            if (!bwCaculate.IsBusy)
            {
                bwCaculate.RunWorkerAsync();
            }

            lstr.Add(_resources.GetString("String151"));
            lstr.Add(_resources.GetString("String152"));
            lstr.Add(_resources.GetString("String152"));
            // The progress dialog receives the worker; the code after ShowDialog relies on the
            // mapping field assigned in DoWork.
            frmWork = new FrmWorkProgress(lstr, bwCaculate, true, true);
            frmWork.ShowDialog();
            // An empty list means no layout fits the inputs: a message is shown and the method
            // returns without saving or setting DialogResult.
            if (m_cGigabitMapping.m_listMinMainData.Count == 0)
            {
                MessageBox.Show("无法按照输入的参数生成项目", "提示");
                return;
            }
            m_cParaData.ScreenPara = new CMainPortData[4];

            for (int i = 0; i < m_cParaData.ScreenPara.Length; i++)
            {
                m_cParaData.ScreenPara[i] = new CMainPortData();
            }

            // Only the first layout in the list is used.
            CC5CMainDataInfo cC5CMainDataInfo = m_cGigabitMapping.m_listMinMainData[0];

            for (int i = 0; i < 4; i++)
            {
                // The name is the same on every pass, so only the first pass adds it: 32×32 gives
                // "32_32 ( W:32 , H:32 ) ", while the window's own name is the shorter "32_32".
                string productName = m_mappingPar.nRvcardWidth.ToString() + "_" + m_mappingPar.nRvcardHeight.ToString() + " ( W:" +
                    m_mappingPar.nRvcardWidth.ToString() + " , H:" + m_mappingPar.nRvcardHeight.ToString() + " ) ";
                if (!m_cParaData.productName.Contains(productName))
                {
                    m_cParaData.productName.Add(productName);
                }
                CWIN_Parameter pa = new CWIN_Parameter();
                pa.Rotation = cBoxRotate.SelectedIndex;
                pa.Size_X = cC5CMainDataInfo.mainPortData[i].m_nCabinetWidth;
                pa.Size_Y = cC5CMainDataInfo.mainPortData[i].m_nCabinetHeight;
                pa.Num_X = cC5CMainDataInfo.mainPortData[i].m_nCabinetNumX;
                pa.Num_Y = cC5CMainDataInfo.mainPortData[i].m_nCabinetNumY;
                pa.MainPort = i;
                pa.strProductName = m_mappingPar.nRvcardWidth.ToString() + "_" + m_mappingPar.nRvcardHeight.ToString();
                pa.ConnectOrder = 0;
                pa.Location = new Point(cC5CMainDataInfo.mainPortData[i].ptCabinetsStart.X, cC5CMainDataInfo.mainPortData[i].ptCabinetsStart.Y);
                pa.PhyAddress = cC5CMainDataInfo.mainPortData[i].pCabinetPhy;
                pa.ViewAddress = cC5CMainDataInfo.mainPortData[i].pCabinetView;

                // A port the layout leaves unused gets no window: one of no cabinets has no size,
                // and the editors' grid drawing steps by the cabinet size.
                if (pa.Num_X * pa.Num_Y > 0)
                {
                    m_cParaData.ScreenPara[i].SetParameter(pa);
                }
                // IndexOrder holds the port's cabinet count, e.g. 4 across by 3 down gives 12; a
                // port with no cabinets gets 0.
                m_cParaData.ScreenPara[i].IndexOrder = pa.Num_X * pa.Num_Y;
                m_cParaData.ScreenPara[i].LoadMode = cC5CMainDataInfo.mainPortMode;
                m_cParaData.ScreenPara[i].LoadSize = cC5CMainDataInfo.mainPortMode;
                // CConstant.MainPortMode is static, so it is visible beyond this form; every pass
                // writes the same value.
                CConstant.MainPortMode = cC5CMainDataInfo.mainPortMode;

                // Rewritten on each of the four passes, and always on port 0.
                if (!m_mappingPar.isMdea)
                {
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 0;
                }
                else
                {
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 2;
                }
            }


            // Saved only once all four ports are filled.
            CUtilities.SaveToXml(m_strSetPath + "\\" + m_strSetName, m_cParaData);

            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 更新屏参数 百兆卡
        /// </summary>
        private void CalC5MMapping()
        {
            FrmWorkProgress frmWork = null;
            List<string> lstr = new List<string>();
            m_mappingPar.nRvcardNumX = Convert.ToInt32(numX.Value);
            m_mappingPar.nRvcardNumY = Convert.ToInt32(numY.Value);
            m_mappingPar.nRvcardWidth = Convert.ToInt32(numSizeX.Value);
            m_mappingPar.nRvcardHeight = Convert.ToInt32(numSizeY.Value);
            // The connection type follows the radio buttons: horizontal gives 0, vertical 1, and
            // anything else (the effect button) 2.
            if (rbtnHorizontally.Checked)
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

            m_mappingPar.nDisPortNum = 8;
            m_mappingPar.LedStartPoint = new Point(Convert.ToInt32(numLedStartX.Value), Convert.ToInt32(numLedStartY.Value));

            // On this path isMdea is true only for type index 3 (C5M-Mdea, version 3 in btnOK_Click).
            m_mappingPar.isMdea = cBoxMainType.SelectedIndex == 3 ? true : false;

            if (!bwCaculate.IsBusy)
            {
                bwCaculate.RunWorkerAsync();
            }

            lstr.Add(_resources.GetString("String151"));
            lstr.Add(_resources.GetString("String152"));
            lstr.Add(_resources.GetString("String152"));
            frmWork = new FrmWorkProgress(lstr, bwCaculate, true, true);
            frmWork.ShowDialog();
            if (m_cMicroMapping.m_listMinMainData.Count == 0)
            {
                MessageBox.Show("无法按照输入的参数生成项目", "提示");
                return;
            }
            // Eight distributor ports, the same divisor that later splits a running dis-port index
            // into a distributor and a port.
            m_cParaData.m_nDisPortNum = 8;
            m_cParaData.ScreenPara = new CMainPortData[4];

            for (int i = 0; i < m_cParaData.ScreenPara.Length; i++)
            {
                m_cParaData.ScreenPara[i] = new CMainPortData();
            }

            CMainDataInfo m_cMinMainDataInfo = m_cMicroMapping.m_listMinMainData[0];

            for (int mainPort = 0; mainPort < 4; mainPort++)
            {
                // Each dis port of a main port becomes one window of a single cell (Num 1×1), and
                // its mode describes the micro-card grid behind it.
                for (int i = 0; i < m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList().Count; i++)
                {
                    CDistrobutorPortMode pMode = new CDistrobutorPortMode();
                    // ModeName joins the form's card size with the grid, e.g. 32*32 and a 2×3 grid
                    // give "32*32_2*3"; isSame compares the name first.
                    pMode.ModeName = numSizeX.Value.ToString() + "*" + numSizeY.Value.ToString() + "_" + m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX + "*" + m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY;
                    pMode.ScanSize = new Point(m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroWidth, m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroHeight);
                    pMode.ScanNumber = new Point(m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX, m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY);
                    pMode.Order = 0;

                    // Physical addresses run in order from 0 to count−1, six entries for a 2×3
                    // grid.
                    List<int> phyAddressList = new List<int>();

                    for (int j = 0; j < m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX * m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY; j++)
                    {
                        phyAddressList.Add(j);
                    }
                    pMode.phyAddress = phyAddressList.ToArray();

                    C_CaculateForWindow c_Caculate = new C_CaculateForWindow();
                    pMode.CellPoint = c_Caculate.ConnectMode2AddressArray(m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX, m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY, 0);

                    pMode.viewAddress = c_Caculate.GetViewAddress(pMode.ScanNumber, 0, pMode.ScanSize);

                    // Every cell gets the same rotation, the combo index stored as a byte.
                    List<byte> roataList = new List<byte>();
                    for (int j = 0; j < m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX * m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY; j++)
                    {
                        roataList.Add((byte)cBoxRotate.SelectedIndex);
                    }

                    pMode.Rotation = roataList.ToArray();

                    // Reuses an equal mode already in m_cParaData.portMode or appends this one;
                    // the index becomes T10DisMode.
                    int modeIndex = GetModeIndex(pMode);
                    string strProductName = pMode.ModeName;

                    CWIN_Parameter pa = new CWIN_Parameter();
                    pa.Rotation = 0;
                    // The window spans the whole grid, e.g. two micro cards of width 32 give
                    // Size_X 64.
                    pa.Size_X = m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumX * m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroWidth;
                    pa.Size_Y = m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroNumY * m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].nMicroHeight;
                    pa.Num_X = 1;
                    pa.Num_Y = 1;
                    pa.DisPortStart = i;
                    pa.MainPort = mainPort;
                    pa.strProductName = strProductName;
                    // This empty array is replaced further down by a single (0,0) point, one for
                    // the single cell.
                    pa.ViewAddress = new Point[0];
                    pa.T10DisMode = modeIndex;
                    pa.m_cDisPortMode.copyMode(pMode);
                    pa.MainPort = mainPort;
                    pa.ConnectOrder = 0;
                    pa.Location = new Point(m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].Start.X, m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList()[i].Start.Y);
                    pa.PhyAddress = new int[] { m_cMinMainDataInfo.mainPortData[mainPort].DisPhy[i] };
                    pa.ViewAddress = new Point[] { new Point(0, 0) };
                    // Splits the running index i by 8: i = 11 gives distributor 1, port 3; the two
                    // lines after SetParameter record the same pair in m_pDisInfo.
                    pa.m_DisIndex = new int[] { i / m_mappingPar.nDisPortNum };
                    pa.m_nDisPort = new int[] { i % m_mappingPar.nDisPortNum };

                    m_cParaData.ScreenPara[mainPort].SetParameter(pa);


                    int disIndex = i / m_mappingPar.nDisPortNum;
                    m_cParaData.ScreenPara[mainPort].m_pDisInfo[disIndex].DisPortList.Add(i % m_mappingPar.nDisPortNum);
                }

                // count/8 and count%8 give the pair that index count itself would map to, one past
                // the last one assigned; 11 dis ports give 1 and 3.
                m_cParaData.ScreenPara[mainPort].IndexOrder = m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList().Count;
                m_cParaData.ScreenPara[mainPort].m_disIndexOrder = m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList().Count / m_mappingPar.nDisPortNum;
                m_cParaData.ScreenPara[mainPort].m_disPortOrder = m_cMinMainDataInfo.mainPortData[mainPort].GetDisPortList().Count % m_mappingPar.nDisPortNum;

                m_cParaData.ScreenPara[mainPort].disLoadMode = m_cMinMainDataInfo.disPortMode;
                m_cParaData.ScreenPara[mainPort].disLoadSize = m_cMinMainDataInfo.disPortMode;
                m_cParaData.ScreenPara[mainPort].LoadMode = m_cMinMainDataInfo.mainPortMode;
                m_cParaData.ScreenPara[mainPort].LoadSize = m_cMinMainDataInfo.mainPortMode;

                // These statics are overwritten on each main-port pass with values from the same
                // layout.
                CConstant.DisPortMode = m_cMinMainDataInfo.disPortMode;
                CConstant.MainPortMode = m_cMinMainDataInfo.mainPortMode;

                if (!m_mappingPar.isMdea)
                {
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 1;
                }
                else
                {
                    m_cParaData.ScreenPara[0].m_nSoftVersion = 3;
                }

                // Turns the distributor mode width into a small exponent through Mode2Byte and
                // passes it on as a byte; each pass sends the same value.
                int tmp = Mode2Byte(CConstant.DisPortMode.Width, true);
                m_cParaData.SetDswtPhyAddr((byte)tmp);
            }

            // The failure path above returns before this point, so only a complete project is
            // saved.
            CUtilities.SaveToXml(m_strSetPath + "\\" + m_strSetName, m_cParaData);

            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Linear search with isSame. When nothing matches, the method appends sourceMode itself
        /// and returns its new index, so the first call on an empty list returns 0.
        /// </summary>
        private int GetModeIndex(CDistrobutorPortMode sourceMode)
        {
            for (int i = 0; i < m_cParaData.portMode.Count; i++)
            {
                if (isSame(sourceMode, m_cParaData.portMode[i]))
                {
                    return i;
                }
            }

            m_cParaData.portMode.Add(sourceMode);
            return m_cParaData.portMode.Count - 1;
        }

        /// <summary>
        /// Checks the scalar fields and the array lengths first, returning false at the first
        /// difference, then compares the array elements.
        /// </summary>
        bool isSame(CDistrobutorPortMode sourceMode, CDistrobutorPortMode destMode)
        {
            if (sourceMode.ModeName != destMode.ModeName) return false;
            if (sourceMode.Order != destMode.Order) return false;

            if (sourceMode.CellPoint.Length != destMode.CellPoint.Length) return false;
            if (sourceMode.phyAddress.Length != destMode.phyAddress.Length) return false;
            if (sourceMode.Rotation.Length != destMode.Rotation.Length) return false;

            if (sourceMode.ScanNumber.X != destMode.ScanNumber.X || sourceMode.ScanNumber.Y != destMode.ScanNumber.Y) return false;
            if (sourceMode.ScanSize.X != destMode.ScanSize.X || sourceMode.ScanSize.Y != destMode.ScanSize.Y) return false;
            if (sourceMode.viewAddress.Length != destMode.viewAddress.Length) return false;

            for (int i = 0; i < sourceMode.CellPoint.Length; i++)
            {
                if (sourceMode.CellPoint[i].X != destMode.CellPoint[i].X || sourceMode.CellPoint[i].Y != destMode.CellPoint[i].Y) return false;
            }
            for (int i = 0; i < sourceMode.phyAddress.Length; i++)
            {
                if (sourceMode.phyAddress[i] != destMode.phyAddress[i]) return false;
            }

            for (int i = 0; i < sourceMode.viewAddress.Length; i++)
            {
                if (sourceMode.viewAddress[i].X != destMode.viewAddress[i].X || sourceMode.viewAddress[i].Y != destMode.viewAddress[i].Y) return false;
            }
            for (int i = 0; i < sourceMode.viewAddress.Length; i++)
            {
                if (sourceMode.Rotation[i] != destMode.Rotation[i]) return false;
            }

            return true;
        }

        /// <summary>
        /// WinForms raises Click before MouseUp, so Checked already holds the new state. Hiding the
        /// panel shrinks the form and moves OK up by the panel height, and unchecking undoes both,
        /// so the two branches must stay mirror images.
        /// </summary>
        private void checkBoxBlankPro_MouseUp(object sender, MouseEventArgs e)
        {
            if (checkBoxBlankPro.Checked)
            {
                panel11.Visible = false;
                this.Height -= panel11.Height;
                btnOK.Location = new Point(btnOK.Location.X, btnOK.Location.Y - panel11.Height);
            }
            else
            {
                panel11.Visible = true;
                this.Height += panel11.Height;
                btnOK.Location = new Point(btnOK.Location.X, btnOK.Location.Y + panel11.Height);
            }
        }

        /// <summary>
        /// Runs on a worker thread and reads fields that the UI thread set before RunWorkerAsync.
        /// The mapper goes into a field for the builder; e.Result is never read, because the
        /// completed handler is empty.
        /// </summary>
        private void bwCaculate_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_isC5C)
            {
                m_cGigabitMapping = new CGigabitMapping(m_mappingPar, m_nRotation);
                e.Result = m_cGigabitMapping.calculateMap();
            }
            else
            {
                m_cMicroMapping = new CMicroMapping(m_mappingPar, m_nRotation);
                e.Result = m_cMicroMapping.calculateMapNew1();
            }
        }

        private void bwCaculate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Indices 0 and 1 title the group for receiving-card parameters; every other index, 4
        /// included, titles it for Micro-card parameters.
        /// </summary>
        private void cBoxMainType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cBoxMainType.SelectedIndex == 0)
            {
                gBoxModuleInfo.Text = "接收卡参数";
            }
            else if (cBoxMainType.SelectedIndex == 1)
            {
                gBoxModuleInfo.Text = "接收卡参数";
            }
            else if (cBoxMainType.SelectedIndex == 2)
            {
                gBoxModuleInfo.Text = "Micro卡参数";
            }
            else
            {
                gBoxModuleInfo.Text = "Micro卡参数";
            }

        }       

        #region tool
        /// <summary>
        /// When result is true, returns the truncated base-2 logarithm of data minus 5. Otherwise
        /// returns 2 raised to data+5, so 0 gives 32 and 1 gives 64.
        /// </summary>
        public int Mode2Byte(int data, bool result)
        {
            int temp = 0;
            if (result)
            {
                temp = (int)Math.Log((double)data, 2) - 5;
            }
            else
            {
                temp = (int)Math.Pow(2, data + 5);
            }
            return temp;
        }

        #endregion

    }
}
