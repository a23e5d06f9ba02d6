/*
 * Edits one CMicroAdvancedData settings object and a list of per-box correction tables, and moves
 * both to and from scan cards. On Load the settings come from SetData\config.ycfg under the
 * startup folder and the controls are set from them in code. Most user-committed changes write a
 * field back; RefreshDisplayEffect then recomputes the derived frame rate, efficiency and OE
 * figures, and EnableControls switches panels by chip type and manual-table flag. Sending, saving
 * and reading back each ask FrmSelectMicro for targets, store them in m_stuSlectMicro, and run a
 * BackgroundWorker under a modal FrmWorkProgress. On the correction tab, the chosen box's standard
 * data is converted into m_nCurAdjustDataArray, the grid shows one of nine coefficients per pixel,
 * and edits are converted back and mark the box for sending.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using System.Runtime.InteropServices;
using SP.SerialPort;
using SP.GaldefenControl;
using SP.Protocol;
using System.ComponentModel;
using BelreDor.UControl.BaseForm;
using SP.Utilities;
using SP.InternetPort;
using BelreDor;

namespace BelreDor
{    
    public partial class FrmAdvancedSet : FrmDialog
    {      
        #region 变量        
        /// <summary>
        /// Windows combo-box message that sets the minimum drop-down list width in pixels. It is
        /// sent through SendMessage in FrmAdvancedSet_Load after the widest item text has been
        /// measured.
        /// </summary>
        const Int32 CB_SETDROPPEDWIDTH = 0x0160;//调整组合框下拉列表宽度
        //读取芯片设置文件数据
        private CMicroAdvancedData m_cScanAdvancedData;//读取文件数据
        /// <summary>
        /// Whole-screen correction file data. btnLoadAdjust_Click fills it and slices it per box
        /// with GetBoxStandardAdjustData, and its ScanCardEffectCount also sizes the progress bar
        /// when all boxes are saved.
        /// </summary>
        private CAdjustFileData m_cAdjustFileData;
        /// <summary>
        /// Kept so that the key sequence in ProcessDialogKey does not open a second debug dialog
        /// while one is still visible.
        /// </summary>
        BelreDor.Aptitude.FrmMicroDebug m_frmMicroDebug;
        /// <summary>
        /// Passed to SendDisMdix before settings are read back from a card, and reset again with
        /// ResetDisMdix when the read ends.
        /// </summary>
        private List<int>[] m_listReduDisIndex;        
        private List<int>[] m_listMainDisIndex;             

        //校正预设数据
        List<CBoxAdjustData> m_listBoxAdjustData;
        /// <summary>
        /// Display values of the box picked in comBoxSelectCard, nine per pixel in row-major order,
        /// so coefficient c of pixel (row, col) sits at (row * width + col) * 9 + c.
        /// AdjustDataToControlData rebuilds it whenever the box, mode or precision changes. Grid
        /// edits write here first and are then converted back into the box's standard data.
        /// </summary>
        int[] m_nCurAdjustDataArray
        {
            get;
            set;
        }
       
        /// <summary>
        /// Path the read-back worker writes to and the completed handler then loads.
        /// btnBackRead_Click always sets it to SetData\config.ycfg under the startup folder, so a
        /// read-back replaces the same file the dialog loads on open and saves on close.
        /// </summary>
        string m_strReadFileName;           //读取数据的文件名称 
        //保密序列注册
        public event EventHandler InitDisModeHanler;
        //select Micro
        SelectMicroData  m_stuSlectMicro;
        /// <summary>
        /// Progress through the D, E, B, U, G key sequence in ProcessDialogKey: 0 means nothing
        /// matched yet, and 4 means D, E, B and U have been typed in that order.
        /// </summary>
        Int32 My_PassCount = 0;
        /// <summary>
        /// Which of the nine per-pixel coefficients the grid shows and edits, from 0 to 8.
        /// rbtnRedR_MouseUp sets it from the radio button text, and it is reset to 0 when the mode
        /// changes or a correction file is loaded.
        /// </summary>
        Int32 m_nColorSel = 0;
        /// <summary>
        /// Index into m_listBoxAdjustData of the box being edited.
        /// comBoxSelectCard_SelectionChangeCommitted keeps it equal to
        /// comBoxSelectCard.SelectedIndex.
        /// </summary>
        Int32 m_nAdjustCard = 0;
        /// <summary>
        /// True only while the grid holds fully built, filled rows. InitAdjustGrid and
        /// AdjustDataToGrid clear it while they write cells, so DataGridAdjust_CellValueChanged
        /// ignores those writes. tabTools_SelectedIndexChanged also uses it to build the grid on
        /// the first visit to the correction tab.
        /// </summary>
        bool m_bInitAdjustUI = false;
        /// <summary>
        /// Resource manager for the localized message and caption strings (the StringNNN keys),
        /// separate from the designer's per-form resources.
        /// </summary>
        System.ComponentModel.ComponentResourceManager _resources;

        //清除错误信息列表
        List<string> errorList = new List<string>();

        /// <summary>
        /// Win32 SendMessage. Here it is used only to send CB_SETDROPPEDWIDTH to combo-box handles.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 界面
        /// <summary>
        /// Takes the return-channel index lists used for read-back and the micro positions that
        /// each define one correction box. InitializeComponent must run before the LostFocus hooks
        /// below, because it creates numLoadX and numLoadY.
        /// </summary>
        public FrmAdvancedSet(List<int>[] listReduDisIndex, List<int>[] listMianDisIndex, List<CMicroPosition> listMicroInfo)
        {
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            InitializeComponent();
            this.m_cScanAdvancedData = new CMicroAdvancedData();
            this.m_listReduDisIndex = listReduDisIndex;        
            this.m_listMainDisIndex = listMianDisIndex;          
            // The load-size boxes validate on LostFocus rather than ValueChanged. The X·Y limit in
            // numLoadX_ValueChanged and numLoadY_ValueChanged is therefore applied when the user
            // leaves the box, not on every spin step.
            this.numLoadX.LostFocus += new EventHandler(numLoadX_ValueChanged);
            this.numLoadY.LostFocus += new EventHandler(numLoadY_ValueChanged);
            m_cAdjustFileData = new CAdjustFileData();
            // The order of this list fixes the index used by comBoxSelectCard, m_nAdjustCard and
            // the all-boxes send loop.
            InitBoxData(listMicroInfo);
        }
        /// <summary>
        /// Replaces the whole box list with one CBoxAdjustData per micro position, in input order.
        /// Their coefficient arrays are filled later, in FrmAdvancedSet_Load.
        /// </summary>
        public void InitBoxData(List<CMicroPosition> listMicroInfo)
        {
            m_listBoxAdjustData = new List<CBoxAdjustData>();
            for (int i = 0; i < listMicroInfo.Count; i++)
            {
                CBoxAdjustData  tmpData= new CBoxAdjustData(listMicroInfo[i]);
                this.m_listBoxAdjustData.Add(tmpData);
            }
        }
        /// <summary>
        /// Loads SetData\config.ycfg, then pushes the stored settings into the controls. Lists
        /// whose contents depend on the settings (clock, duty, box captions) are rebuilt before
        /// their indexes are set. Selections are set in code, so SelectionChangeCommitted handlers
        /// do not fire and the model is not rewritten; cBoxDuty is the exception and is handled by
        /// saving and restoring the rate.
        /// </summary>
        private void FrmAdvancedSet_Load(object sender, EventArgs e)
        {
             this.Text = Application.ProductName;
            this.DataGridAdjust.ForeColor =System.Drawing.Color.Black;
            //读取ycfg文件数据
            //调整组合框下拉列表宽度,根据类型传输流的不同宽度会发生变化
            string strFile = Application.StartupPath +"\\SetData\\config.ycfg";

            // The info label is filled only on a successful load. Any other result falls back to a
            // default gamma.
            if (this.m_cScanAdvancedData.LoadFile(strFile) == CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS)
            {
                // Index 0 is a localized generic name and indexes 1 to 3 are fixed chip names.
                // m_nChipType picks one, so it must stay within 0 to 3 for this lookup.
                string[] chiptypestr = { _resources.GetString("String213"), "MY9868", "ICN2038", "ICN2038S" };
                this.linkLblFileName.Text = "config.ycfg";
                string str = chiptypestr[m_cScanAdvancedData.m_nChipType] + " ";
                // The summary adds the data group count and the X and Y dot counts, each preceded
                // by a localized caption.
                str = str + _resources.GetString("String167") + m_cScanAdvancedData.m_nDataGroup.ToString() + " " + _resources.GetString("String168") + m_cScanAdvancedData.m_nDotX.ToString() + " Y:" + m_cScanAdvancedData.m_nDotY.ToString() + " ";
                // The scan multiplier is stored zero-based. A value of 0 uses the default caption,
                // and any other value is shown plus one, so 3 is displayed as 4.
                if (m_cScanAdvancedData.m_nScanNumMultiplier == 0)  //默认情况下为1
                {
                    str += _resources.GetString("String169");
                }
                else
                {
                    str += _resources.GetString("String170") + (m_cScanAdvancedData.m_nScanNumMultiplier + 1).ToString();
                }
                //扩时钟信息
                if (m_cScanAdvancedData.m_bClockExtendEn)//
                {
                    str += " ";
                    // Clock extend and skew are also stored zero-based and shown plus one. This
                    // part appears only when clock extension is enabled.
                    str += _resources.GetString("String204") + ":" + (m_cScanAdvancedData.m_nClockExtend + 1).ToString() + " ";
                    str += _resources.GetString("String205") + (m_cScanAdvancedData.m_nClockSkew + 1).ToString() + " ";
                }
                this.lblConfigInfo.Text = str;

                
            }
            else//初始化Gamma相关信息
            {
                this.m_cScanAdvancedData.GenDefaultGamma();
            }
            // The clock choices depend on the loaded settings, so the list is rebuilt before any
            // clock index is selected. Each frequency in Hz is shown in MHz with two decimals; for
            // example, 12500000 becomes "12.50M".
            List<double> clockArray = m_cScanAdvancedData.CalClockArray();
            this.cBoxClock.Items.Clear();
            for (int i = 0; i < clockArray.Count; i++)
            {
                string str = string.Format("{0:f2}M", clockArray[i] / 1000000);
                this.cBoxClock.Items.Add(str);
            }
            //芯片类型   
            this.cboxMicroType.SelectedIndex = m_cScanAdvancedData.m_nMicroTypeIndex;
 
            //时钟参数,应该在设置芯片类型更改下拉列表后再执行
            this.cBoxClock.SelectedIndex = m_cScanAdvancedData.m_nClock;
            //duty
            // Setting the list selects its first entry through cBoxDuty_SelectedValueChanged;
            // the stored duty rate is put back.
            int nDutyRate = m_cScanAdvancedData.m_nDutyRate;
            this.cBoxDuty.DataSource = m_cScanAdvancedData.GetDutyList();
            m_cScanAdvancedData.m_nDutyRate = nDutyRate;
            // m_nDutyRate is one-based and the list is zero-based, so a stored rate of 3 selects
            // the third entry, index 2.
            this.cBoxDuty.SelectedIndex = m_cScanAdvancedData.m_nDutyRate - 1;
            //伽玛灰度等级                        
            this.cBoxGrayLevel.SelectedIndex = 16 - Convert.ToInt32(Math.Log((double)m_cScanAdvancedData.m_nGrayLevel, 2));
            //低灰消隐
            this.cBoxLowAsh.SelectedIndex = m_cScanAdvancedData.m_nLowAsh;  
            //每个芯片处理点数数X        
            this.numLoadX.Value=m_cScanAdvancedData.m_nLoadX;
            //每个芯片处理点数Y
            this.numLoadY.Value=m_cScanAdvancedData.m_nLoadY;
            //消空点数
            this.cBoxBlankLevel.SelectedIndex = m_cScanAdvancedData.m_nBlankLevel;
            //RBG
            this.cBoxRGB.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
            //OE补偿
            this.cBoxOECompensate.SelectedIndex = m_cScanAdvancedData.m_nOECompensate;
           
            //镜像旋转,轴翻转与画面旋转方向相反的修正在STM层实现  画面X轴Y轴互换需要改变单颗芯片处理的点数XY，因为图片大小的读取刷新是根据该值索引数据的  （单颗芯片处理的点数XY 应该一直与显示是一致的 这样才方便翻 画面的互换在逻辑层的图片数据获取中实现）
           this.cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;     
            //消隐,输出类型  
            this.cBoxNoSign.SelectedIndex = m_cScanAdvancedData.m_nNoSign;
            //开启校正 
            this.checkAdjust.Checked = m_cScanAdvancedData.m_bCorrection;
            // Precision and mode are set in code here, so their SelectionChangeCommitted handlers
            // do not run. The display data is not converted until the correction tab is opened.
            this.cBoxAdjustPrecise.SelectedIndex = m_cScanAdvancedData.m_nCorectionPrecise;
            this.cBoxAdjustMode.SelectedIndex = m_cScanAdvancedData.m_nCorectionMode;
            //手动调灰度系数标准表
            this.cboxManualGray.Checked = m_cScanAdvancedData.m_bMaualTable;
            // The adapter choice is always restored, but the combo is enabled only while the
            // manual-table box is checked.
            this.cboxGrayManual.SelectedIndex = m_cScanAdvancedData.m_nGrayAdapter;
            if (cboxManualGray.Checked)
            {
                this.cboxGrayManual.Enabled = true;
            }
            else
            {
                this.cboxGrayManual.Enabled = false;   
            }

            // nMaxLen is shared by the three width measurements below and never reset. Each later
            // drop-down is therefore at least as wide as the widest item measured before it.
            int nMaxLen = 0;
            int nCurLen = 0;
            // MeasureString gives each item's pixel width in the combo's own font. The graphics
            // object is disposed before the width message is sent.
            Graphics g_IP1 = this.cBoxLowAsh.CreateGraphics();
            for (int i = 0; i < this.cBoxLowAsh.Items.Count; i++)
            {
                nCurLen = (int)g_IP1.MeasureString(this.cBoxLowAsh.Items[i].ToString(), this.cBoxLowAsh.Font).Width;
                //按像素计算，并取最长的文本长度  
                if (nCurLen > nMaxLen)
                    nMaxLen = nCurLen;
            }
            g_IP1.Dispose();
            SendMessage(this.cBoxLowAsh.Handle, CB_SETDROPPEDWIDTH, nMaxLen, 0);

            Graphics g_Y1 = this.cBoxOECompensate.CreateGraphics();
            for (int i = 0; i < this.cBoxOECompensate.Items.Count; i++)
            {
                nCurLen = (int)g_Y1.MeasureString(this.cBoxOECompensate.Items[i].ToString(), this.cBoxOECompensate.Font).Width;
                //按像素计算，并取最长的文本长度  
                if (nCurLen > nMaxLen)
                    nMaxLen = nCurLen;
            }
            g_Y1.Dispose();
            SendMessage(this.cBoxOECompensate.Handle, CB_SETDROPPEDWIDTH, nMaxLen, 0);


            // One caption per correction box, built from its m_nMainPort, m_nDisIndex, m_nDisPort
            // and m_nMicroIndex. Index i of comBoxSelectCard therefore refers to
            // m_listBoxAdjustData[i].
            List<string> selectModeList=new List<string>();
            for (int i = 0; i < m_listBoxAdjustData.Count; i++)
            {
                string Totalstr = string.Format("{0}:{1} {2}:{3} {4}:{5} {6}:{7}",_resources.GetString("String206"),
                m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort,
                    _resources.GetString("String207"),
                m_listBoxAdjustData[i].m_cMicroPostion.m_nDisIndex,
                "sign",
                m_listBoxAdjustData[i].m_cMicroPostion.m_nDisPort,
                    _resources.GetString("String208"),
                m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex);
                selectModeList.Add(Totalstr);
                
                //初始化boxdata
                Size tmpSize = m_listBoxAdjustData[i].m_cMicroPostion.m_szLoad;
                // Each box starts with nine coefficients per load pixel, so a 16 by 8 load gives
                // 16 * 8 * 9 = 1152 values. Offsets 0, 4 and 8 of every block start at 1; these
                // are the ones shown under Cr, Cg and Cb. The other six offsets start at 0.
                double[] arry = new double[tmpSize.Width * m_listBoxAdjustData[i].m_cMicroPostion.m_szLoad.Height*9] ;
                for (int j = 0; j < arry.Length; j += 9)
                {
                    arry[j] = 1;
                    arry[j + 4] = 1;
                    arry[j + 8] = 1;
                }
                m_listBoxAdjustData[i].m_dbAdjustDataArray = arry;  
            }
            // Binding the list selects index 0, which matches the initial m_nAdjustCard of 0.
            this.comBoxSelectCard.DataSource = selectModeList;  
            //调整组合框下拉列表宽度
            Graphics g = this.comBoxSelectCard.CreateGraphics();
            for (int i = 0; i < this.comBoxSelectCard.Items.Count; i++)
            {
                nCurLen = (int)g.MeasureString(this.comBoxSelectCard.Items[i].ToString(), this.comBoxSelectCard.Font).Width;
                //按像素计算，并取最长的文本长度  
                if (nCurLen > nMaxLen)
                    nMaxLen = nCurLen;
            }
            g.Dispose();
            SendMessage(this.comBoxSelectCard.Handle, CB_SETDROPPEDWIDTH, nMaxLen, 0);

            
            // EnableControls sets the panel state for the chip type and may load a gray table.
            // RefreshDisplayEffect then updates the derived figures.
            EnableControls();
            RefreshDisplayEffect();
            // Mode 0 disables every coefficient radio button except rbtnRedR, rbtnGreenG and
            // rbtnBlueB. The same switch runs in cBoxAdjustMode_SelectionChangeCommitted.
            if (cBoxAdjustMode.SelectedIndex == 0)
            {
                rbtnRedGreen.Enabled = false;
                rbtnRedB.Enabled = false;
                rbtnGreenR.Enabled = false;
                rbtnGreenB.Enabled = false;
                rbtnBlueR.Enabled = false;
                rbtnBlueG.Enabled = false;
            }
            else
            {
                rbtnRedGreen.Enabled = true;
                rbtnRedB.Enabled = true;
                rbtnGreenR.Enabled = true;
                rbtnGreenB.Enabled = true;
                rbtnBlueR.Enabled = true;
                rbtnBlueG.Enabled = true;
            }
        }   
        private void linkLblFileName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void btnFileInfo_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Stores only the index. bwReadData_DoWork uses it to pick the micro-type byte from
        /// m_byMicroType.
        /// </summary>
        private void cboxMicroType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nMicroTypeIndex = this.cboxMicroType.SelectedIndex;
        }
        /// <summary>
        /// A new clock changes the available duty values. The duty list is therefore rebuilt and
        /// reset before the derived figures are recomputed.
        /// </summary>
        private void cBoxClock_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nClock = this.cBoxClock.SelectedIndex;
            RefreshDuty();
            RefreshDisplayEffect();
        }
        /// <summary>
        /// Rebinding the list makes cBoxDuty_SelectedValueChanged store its first entry. The rate
        /// is then set to 1 explicitly and selected, so a clock change always falls back to the
        /// first duty entry.
        /// </summary>
        private void RefreshDuty()
        {
            this.cBoxDuty.DataSource = this.m_cScanAdvancedData.GetDutyList();
            this.m_cScanAdvancedData.m_nDutyRate = 1;
            this.cBoxDuty.SelectedIndex = this.m_cScanAdvancedData.m_nDutyRate- 1;
        }
        private void cBoxClockPhase_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// For non-general chips, the gray table for the new level must load. If it cannot, the
        /// combo text is put back to the previous level and nothing in the model changes.
        /// </summary>
        private void cBoxGrayLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int Lastgaryleval = m_cScanAdvancedData.m_nGrayLevel;
            if (this.m_cScanAdvancedData.m_nChipType != (int)CMicroAdvancedData.e_MicroType.GeneralType)//
            {
                if (!LoadMy9868GrayTable())
                {
                    this.cBoxGrayLevel.Text = Lastgaryleval.ToString ();
                    return;
                }
            }

            // The item text is the number of levels itself, so it is parsed directly. The gamma
            // end becomes that count minus one; for example, 16384 gives an end of 16383.
            m_cScanAdvancedData.m_nGrayLevel = Convert.ToInt32(this.cBoxGrayLevel.Text);
            //修改了灰度等级同时可能需要修改GammaEnd,因为不能超过灰度等级
            m_cScanAdvancedData.m_nGammaEnd = m_cScanAdvancedData.m_nGrayLevel - 1;

            // Rebuilds the gamma table from the stored linear flag, start, level and the new end.
            // m_nGammaValue is divided by 10, so 22 is passed as 2.2.
            CLookupTable_Protocol lookTable = new CLookupTable_Protocol();
            CLookupTable_Protocol.SData s_Data= new CLookupTable_Protocol.SData();
            s_Data.Check = m_cScanAdvancedData.m_nGammaLiner;
            s_Data.Start = m_cScanAdvancedData.m_nGammaStart;
            s_Data.End = m_cScanAdvancedData.m_nGammaEnd;
            s_Data.level = m_cScanAdvancedData.m_nGammaLevel;
            float tmpf = (float)m_cScanAdvancedData.m_nGammaValue/10; 
            double[] temp=lookTable.GetGamma(s_Data.End, tmpf, s_Data, s_Data.level);
            m_cScanAdvancedData.GenGammaOldVersion(temp);

            RefreshDisplayEffect();
        }

        /// <summary>
        /// 低灰消隐
        /// </summary>
        private void cBoxLowAsh_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.m_cScanAdvancedData.m_nLowAsh = this.cBoxLowAsh.SelectedIndex;
            RefreshDisplayEffect();
        }

        /// <summary>
        /// Unlike the other combos, this handler runs on every selection change, including the one
        /// raised by binding a DataSource. Code that rebinds the list therefore saves and restores
        /// m_nDutyRate. Index 0 stores rate 1.
        /// </summary>
        private void cBoxDuty_SelectedValueChanged(object sender, EventArgs e)
        {
            this.m_cScanAdvancedData.m_nDutyRate = this.cBoxDuty.SelectedIndex + 1;
        }
        /// <summary>
        /// FrmAptitudeBase edits a copy of the aptitude settings, so cancelling leaves the model
        /// untouched. On OK the copy is merged back, the scan-point data is loaded from the dialog,
        /// and the summary and dependent controls are refreshed. The settings are then sent at once
        /// through btnSendScan_Click, which first asks for target micros. InitDisModeHanler is
        /// raised with true before the dialog and with false only when it is cancelled.
        /// </summary>
        private void btnAptitude_Click(object sender, EventArgs e)
        {
            //整机调试需要用到更改   需要参与计算的参数
            CMicroAdvancedData  tmpData = new CMicroAdvancedData();
            //注册可以使用保密类型
            InitDisModeHanler(true, null);
            tmpData.CopyAptitude(this.m_cScanAdvancedData);
            BelreDor.Aptitude.FrmAptitudeBase frmAptitude = new BelreDor.Aptitude.FrmAptitudeBase(tmpData);
            if (frmAptitude.ShowDialog() == DialogResult.OK)
            {
                this.m_cScanAdvancedData.CopyAptitude(tmpData);
                //修改扫描点信息.设计点可能在里面
                this.m_cScanAdvancedData.LoadAptitudePriraVia(frmAptitude.GetPriraVia());

                //刷新信息
                string[] chiptypestr = { _resources.GetString("String213"), "MY9868", "ICN2038", "ICN2038S" };
                string str = chiptypestr[m_cScanAdvancedData.m_nChipType] + " ";
                str = str + _resources.GetString("String167") + m_cScanAdvancedData.m_nDataGroup.ToString() + " " + _resources.GetString("String168") + m_cScanAdvancedData.m_nDotX.ToString() + " Y:" + m_cScanAdvancedData.m_nDotY.ToString() + " ";
                if (m_cScanAdvancedData.m_nScanNumMultiplier == 0)  //默认情况下为1
                {
                    str += _resources.GetString("String169");
                }
                else
                {
                    str += _resources.GetString("String170") + (m_cScanAdvancedData.m_nScanNumMultiplier + 1).ToString();
                }
                //扩时钟信息
                if (m_cScanAdvancedData.m_bClockExtendEn)//
                {
                    str =str+ _resources.GetString("String204") + ":" + (m_cScanAdvancedData.m_nClockExtend + 1).ToString();
                    str =str+ _resources.GetString("String205") + (m_cScanAdvancedData.m_nClockSkew + 1).ToString();
                }
                this.lblConfigInfo.Text = str;
              

                // Only the RGB order and rotation combos are re-selected from the model here. The
                // other combos keep their current selections.
                this.cBoxRGB.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
                this.cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;

                
                // Non-general chips need the table for the current break-up multiple and gray
                // level. If the file is missing, a message is shown and the flow continues.
                if (m_cScanAdvancedData.m_nChipType != (int)CMicroAdvancedData.e_MicroType.GeneralType)
                {
                    LoadMy9868GrayTable();
                }

                RefreshDisplayEffect();
                EnableControls();
             //调整芯片发送一次，校正寄存器与芯片设置合在一起
                //发送数据
                btnSendScan_Click(sender, e); 
            }
            else//恢复可以使用保密类型
            {
                InitDisModeHanler(false, null);            
            }
        }
        /// <summary>
        /// 导入配置文件
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // On success, the file name is shown, the controls are re-selected from the model, the
            // panels are switched and the derived figures are recomputed. On failure, a localized
            // message is shown.
            if (m_cScanAdvancedData.LoadFile(openFileDialog.FileName) == CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS)
            {
                //显示文件名和文件目录
                this.linkLblFileName.Text = System.IO.Path.GetFileName(openFileDialog.FileName);
                RefreshFileInfo();
                EnableControls();
                RefreshDisplayEffect();
            }
            else
            {
                MessageBox.Show(_resources.GetString("String171"), _resources.GetString("String55"));
            }
        }
        /// <summary>
        /// 刷新读取的文件信息
        /// </summary>
        private void RefreshFileInfo()
        {
            // Builds the same summary as on load, but without the clock-extension part.
            string[] chiptypestr = { _resources.GetString("String213"), "MY9868", "ICN2038", "ICN2038S" };
            string str = chiptypestr[m_cScanAdvancedData.m_nChipType] + " ";
            str = str + _resources.GetString("String167") + m_cScanAdvancedData.m_nDataGroup.ToString() + " " + _resources.GetString("String168") + m_cScanAdvancedData.m_nDotX.ToString() + " Y:" + m_cScanAdvancedData.m_nDotY.ToString() + " ";
            if (m_cScanAdvancedData.m_nScanNumMultiplier == 0)  //默认情况下为1
            {
                str += _resources.GetString("String169");
            }
            else
            {
                str += _resources.GetString("String170") + (m_cScanAdvancedData.m_nScanNumMultiplier + 1).ToString();
            }
            this.lblConfigInfo.Text = str;

            //显示界面参数                   
            List<double> clockArray = m_cScanAdvancedData.CalClockArray();
            // The clock list must be rebuilt before the clock index is set, because Items.Clear
            // drops the old selection.
            this.cBoxClock.Items.Clear();
            for (int i = 0; i < clockArray.Count; i++)
            {
                string str2 = string.Format("{0:f2}M", clockArray[i] / 1000000);
                this.cBoxClock.Items.Add(str2);
            }
            //芯片类型   
            this.cboxMicroType.SelectedIndex = m_cScanAdvancedData.m_nMicroTypeIndex;

            //时钟参数,应该在设置芯片类型更改下拉列表后再执行
            this.cBoxClock.SelectedIndex = m_cScanAdvancedData.m_nClock;
            //duty
            // Setting the list selects its first entry through cBoxDuty_SelectedValueChanged;
            // the stored duty rate is put back.
            int nDutyRate = m_cScanAdvancedData.m_nDutyRate;
            this.cBoxDuty.DataSource = this.m_cScanAdvancedData.GetDutyList();
            m_cScanAdvancedData.m_nDutyRate = nDutyRate;
            this.cBoxDuty.SelectedIndex = m_cScanAdvancedData.m_nDutyRate - 1;
            //伽玛灰度等级                        
            this.cBoxGrayLevel.SelectedIndex = 16 - Convert.ToInt32(Math.Log((double)m_cScanAdvancedData.m_nGrayLevel, 2));
            //低灰消隐
            this.cBoxLowAsh.SelectedIndex = m_cScanAdvancedData.m_nLowAsh;
            //消空点数
            this.cBoxBlankLevel.SelectedIndex = m_cScanAdvancedData.m_nBlankLevel;
            //RBG
            this.cBoxRGB.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
            //OE补偿
            this.cBoxOECompensate.SelectedIndex = m_cScanAdvancedData.m_nOECompensate;
            //镜像旋转,轴翻转与画面旋转方向相反的修正在STM层实现  画面X轴Y轴互换需要改变单颗芯片处理的点数XY，因为图片大小的读取刷新是根据该值索引数据的  （单颗芯片处理的点数XY 应该一直与显示是一致的 这样才方便翻 画面的互换在逻辑层的图片数据获取中实现）
            this.cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;
            //每个芯片处理点数数X        
            this.numLoadX.Value=m_cScanAdvancedData.m_nLoadX;
            //每个芯片处理点数Y
            this.numLoadY.Value=m_cScanAdvancedData.m_nLoadY;
            //消空点数
            this.cBoxBlankLevel.SelectedIndex = m_cScanAdvancedData.m_nBlankLevel;
            //RBG
            this.cBoxRGB.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
            //OE补偿
            this.cBoxOECompensate.SelectedIndex = m_cScanAdvancedData.m_nOECompensate;
            //镜像旋转,轴翻转与画面旋转方向相反的修正在STM层实现  画面X轴Y轴互换需要改变单颗芯片处理的点数XY，因为图片大小的读取刷新是根据该值索引数据的  （单颗芯片处理的点数XY 应该一直与显示是一致的 这样才方便翻 画面的互换在逻辑层的图片数据获取中实现）
            this.cBoxRotation.SelectedIndex = m_cScanAdvancedData.m_nImageDisplay;     
        
            // All these assignments are made in code, so the SelectionChangeCommitted handlers do
            // not run and the model is not rewritten while the view is refreshed.
            this.cBoxNoSign.SelectedIndex = m_cScanAdvancedData.m_nNoSign;
            //手动调灰度系数标准表
            this.cboxManualGray.Checked = m_cScanAdvancedData.m_bMaualTable;
            this.cboxGrayManual.SelectedIndex = m_cScanAdvancedData.m_nGrayAdapter;
            if (cboxManualGray.Checked)
            {
                this.cboxGrayManual.Enabled = true;
            }
            else
            {
                this.cboxGrayManual.Enabled = false;
            }
            //开启校正 
            this.checkAdjust.Checked=m_cScanAdvancedData.m_bCorrection;
        }

        /// <summary>
        /// Asks for one source micro (FrmSelectMicro with true). A worker then reads its settings
        /// into SetData\config.ycfg while a modal progress form waits on bwReadData, and the
        /// completed handler reloads the file.
        /// </summary>
        private void btnBackRead_Click(object sender, EventArgs e)
        {
            FrmSelectMicro tmpForm = new FrmSelectMicro(true);
            if (tmpForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The selection is kept in a field because bwReadData_DoWork reads it on the worker
            // thread. It is set before RunWorkerAsync.
            m_stuSlectMicro = tmpForm.m_stuSlectMicro;                  
            m_strReadFileName =  Application.StartupPath +"\\SetData\\config.ycfg";


            if (!bwReadData.IsBusy)
            {
                bwReadData.RunWorkerAsync();

                List<string> tmpProgress = new List<string>();
                tmpProgress.Add(_resources.GetString("String172"));
                tmpProgress.Add(_resources.GetString("String173"));
                tmpProgress.Add(_resources.GetString("String174"));
                FrmWorkProgress tmpFrm = new FrmWorkProgress(tmpProgress, bwReadData, true, true);
                tmpFrm.ShowDialog();
            }
        }
        /// <summary>
        /// Runs on a worker thread. The return channel is switched to m_listReduDisIndex for the
        /// read and reset afterwards. Only the first entry of the selected micro list is read, and
        /// the micro-type byte comes from the current m_nMicroTypeIndex. The boolean outcome goes
        /// to e.Result.
        /// </summary>
        private void bwReadData_DoWork(object sender, DoWorkEventArgs e)
        {
            CMethodMicroAdvanced methodMicroAdvanced = new CMethodMicroAdvanced();
            //设置回传通道
            methodMicroAdvanced.SendDisMdix(m_listReduDisIndex);
            e.Result=methodMicroAdvanced.ReadAdvanceDataFromMicro(m_strReadFileName, 
                    m_cScanAdvancedData.m_byMicroType[m_cScanAdvancedData.m_nMicroTypeIndex],
                    m_stuSlectMicro.m_nMainPort,
                     m_stuSlectMicro.m_nDisIndex, m_stuSlectMicro.m_nDisPort, 
                    m_stuSlectMicro.m_listMicroIndex[0]);
            methodMicroAdvanced.ResetDisMdix();
        }

        private void bwReadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            {
                // A worker exception is treated as a failed read before the result is unboxed.
                if (e.Error != null || (bool)e.Result == false)
                {
                    return;
                }
            }
            // The worker only wrote the data to disk. Loading that file is what puts the read
            // values into the model and the controls.
            if (this.m_cScanAdvancedData.LoadFile(m_strReadFileName) == CMicroAdvancedData.LOADFILE.enumLOADFILE_SUCCESS)
            {
                //显示文件名和文件目录
                this.linkLblFileName.Text = System.IO.Path.GetFileName(m_strReadFileName);
                //display param read from file
                RefreshFileInfo();
                //刷新
                EnableControls();
                RefreshDisplayEffect();
            }
        }      
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog tmpSaveFileDialog = new SaveFileDialog();
            tmpSaveFileDialog.Filter = "ycfg files (*.ycfg)|*.ycfg";//设置要选择的文件的类型
            tmpSaveFileDialog.FilterIndex = 1;//设置默认文件类型显示顺序
            tmpSaveFileDialog.RestoreDirectory = true;//保存对话框是否记忆上次打开的目录
            if (tmpSaveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            //调用CMicroAdvancedData保存数据用的方法保存数据
            string strFilePath = tmpSaveFileDialog.FileName;
            // Writes the current model as it stands, including changes that have not been sent to
            // any card.
            m_cScanAdvancedData.SaveFile(strFilePath);
        }

        /// <summary>
        /// Argument false makes bwSendData_DoWork call SendToScan; btnSaveScan_Click passes true
        /// for SaveToScan. The progress form is modal, so this dialog stays blocked until the
        /// worker ends or that form closes.
        /// </summary>
        private void btnSendScan_Click(object sender, EventArgs e)
        {
            FrmSelectMicro tmpForm = new FrmSelectMicro(false);
            if (tmpForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_stuSlectMicro = tmpForm.m_stuSlectMicro;                  
            //如果全部写的话需要调整一下遍历
            if (!bwSendData.IsBusy)
            {
                bwSendData.RunWorkerAsync(false);

                List<string> tmpProgress = new List<string>();
                tmpProgress.Add(_resources.GetString("String156"));
                tmpProgress.Add(_resources.GetString("String24"));
                tmpProgress.Add(_resources.GetString("String25"));
                FrmWorkProgress tmpFrm = new FrmWorkProgress(tmpProgress, bwSendData, true, true);
                tmpFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as btnSendScan_Click, except that the worker argument is true and the first
        /// progress caption differs. The worker then stores the settings on the cards and
        /// reinitializes the scan card.
        /// </summary>
        private void btnSaveScan_Click(object sender, EventArgs e)
        {
            FrmSelectMicro tmpForm = new FrmSelectMicro(false);
            if (tmpForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_stuSlectMicro = tmpForm.m_stuSlectMicro;                  
            //如果全部写的话需要调整一下遍历
            if (!bwSendData.IsBusy)
            {
                bwSendData.RunWorkerAsync(true);
                List<string> tmpProgress = new List<string>();
                tmpProgress.Add(_resources.GetString("String157"));
                tmpProgress.Add(_resources.GetString("String24"));
                tmpProgress.Add(_resources.GetString("String25"));
                FrmWorkProgress tmpFrm = new FrmWorkProgress(tmpProgress, bwSendData, true, true);
                tmpFrm.ShowDialog();
            }

        }

        /// <summary>
        /// 刷新界面显示，与时钟速度，duty ，刷新寄存器有关
        /// </summary>
        public void RefreshDisplayEffect()
        {
            //与时钟速度，duty计算
            m_cScanAdvancedData.CalConfigCoefficient();

            // CalConfigCoefficient must run first. It derives the frame rate, light efficiency,
            // minimum OE and NopB count shown below from the clock, duty and the other settings.
            this.lblFramesRate.Text = m_cScanAdvancedData.m_nFramesRate.ToString() + "Hz";
            // The refresh rate shown is the frame rate times the break-up multiple; for example,
            // 60 Hz with multiple 8 shows 480.
            this.lblRefreshRate.Text =(m_cScanAdvancedData.m_nBreakUpMuti*m_cScanAdvancedData.m_nFramesRate).ToString ();
            this.lblLuminanceEfficiency.Text = string.Format("{0:P2}", m_cScanAdvancedData.m_dbLightEffect);
            this.lblMinOE.Text = m_cScanAdvancedData.m_nMinOE.ToString() + "ns";

            // A minimum OE below 50 ns shows the red warning label; exactly 50 hides it.
            if (m_cScanAdvancedData.m_nMinOE < 50)
            {
                this.lblOETip.Visible = true;
            }
            else
            {
                this.lblOETip.Visible = false;
            }

            //判断刷新率是否能够达到    刷新率是用最小OE值额出来的 不管明暗 
            if (m_cScanAdvancedData.m_nNopBnum < 3 || m_cScanAdvancedData.m_nNopBnum == 255)
            {
                // The label is shown for counts of 0, 1 or 2, and also for 255. Any other value
                // hides it.
                this.lblNopBTip.Visible = true;
                this.lblNopBTip.Text = _resources.GetString("String215");          
            }
            else
            {
                this.lblNopBTip.Visible = false;
            }        
        }

        #endregion
        #region 业务逻辑
        /// <summary>
        /// 快捷键挑场
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tracks the key sequence D, E, B, U, G. D always restarts at step 1, each later key
            // advances only from the step before it, and any other key resets to 0. The key is
            // always passed on to the base class afterwards, so normal dialog key handling still
            // happens.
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
                        // At step 4, G opens the debug dialog on the live model unless one is
                        // still visible. My_PassCount stays at 4, so another G opens it again.
                        if (m_frmMicroDebug == null || !m_frmMicroDebug.Visible)
                        {
                            m_frmMicroDebug = new BelreDor.Aptitude.FrmMicroDebug(m_cScanAdvancedData);
                            if (m_frmMicroDebug.ShowDialog() == DialogResult.OK)
                            {
                                //刷新界面
                                List<double> clockArray = m_cScanAdvancedData.CalClockArray();
                                // The clock list is cleared before the new entries are added.
                                this.cBoxClock.Items.Clear();
                                for (int i = 0; i < clockArray.Count; i++)
                                {
                                    string str = string.Format("{0:f2}M", clockArray[i] / 1000000);
                                    this.cBoxClock.Items.Add(str);
                                }
                                // The debug dialog may change the clock table. An index outside
                                // m_byCountCycleArray's length therefore falls back to 0 before it
                                // is selected.
                                if (m_cScanAdvancedData.m_nClock < 0 || m_cScanAdvancedData.m_nClock >= m_cScanAdvancedData.m_byCountCycleArray.Length)
                                {
                                    m_cScanAdvancedData.m_nClock = 0;
                                }
                                this.cBoxClock.SelectedIndex = m_cScanAdvancedData.m_nClock;
                                //duty------注意不能使用时钟改变更新Duty了
                                // Setting the list selects its first entry through cBoxDuty_SelectedValueChanged;
                                // the stored duty rate is put back.
                                int nDutyRate = m_cScanAdvancedData.m_nDutyRate;
                                this.cBoxDuty.DataSource = this.m_cScanAdvancedData.GetDutyList();
                                m_cScanAdvancedData.m_nDutyRate = nDutyRate;
                                // The duty check is measured against the duty list count.
                                if (m_cScanAdvancedData.m_nDutyRate < 1 || m_cScanAdvancedData.m_nDutyRate > cBoxDuty.Items.Count)
                                {
                                    // The rate is checked against the freshly bound list: with 4
                                    // entries, a stored 6 becomes 1.
                                    m_cScanAdvancedData.m_nDutyRate = 1;
                                }
                                this.cBoxDuty.SelectedIndex = m_cScanAdvancedData.m_nDutyRate - 1;
                                //伽玛灰度等级                        
                                this.cBoxGrayLevel.SelectedIndex = 16 - Convert.ToInt32(Math.Log((double)m_cScanAdvancedData.m_nGrayLevel, 2));
                                //低灰消隐
                                this.cBoxLowAsh.SelectedIndex = m_cScanAdvancedData.m_nLowAsh;
                                //RBG
                                this.cBoxRGB.SelectedIndex = m_cScanAdvancedData.m_nRgbOrder;
                                //OE补偿
                                this.cBoxOECompensate.SelectedIndex = m_cScanAdvancedData.m_nOECompensate;
                                EnableControls();//刷新界面引用
                            }
                        }
                    }
                    else
                    {
                        My_PassCount = 0;
                    }
                    break;
                default:
                    My_PassCount = 0;
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }
        private void FrmAdvancedSet_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        /// <summary>
        /// Every close saves the model to SetData\config.ycfg, the same file FrmAdvancedSet_Load
        /// reads. Edits persist even if they were never sent.
        /// </summary>
        private void FrmAdvancedSet_FormClosed(object sender, FormClosedEventArgs e)
        {           
            //自动保存
            string strFile = Application.StartupPath + "\\SetData\\config.ycfg";
            m_cScanAdvancedData.SaveFile(strFile);          
        }

        /// <summary>
        /// Stores the cut mode through SetCutMode rather than a field. The derived figures are not
        /// recomputed here.
        /// </summary>
        private void cBoxCutMode_SelectionChangeCommitted(object sender, EventArgs e)
        {

            m_cScanAdvancedData.SetCutMode(this.cBoxCutMode.SelectedIndex);
          
        }

        /// <summary>
        /// Worker for both send and save: e.Argument true selects SaveToScan and false selects
        /// SendToScan. With m_isAllMicro 0, one call is made with mode 0 and a zeroed address.
        /// Otherwise each selected micro index is written with mode 1 and the chosen port and
        /// indices. Any exception gives false.
        /// </summary>
        private void bwSendData_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {                
                bool isSave =(bool)e.Argument;
                if (isSave)//处理保存 处理保存的时候不能同时使用调整功能 因为调整功能集成在一起了
                {
                    //整体写
                    CMethodMicroAdvanced methodScanAdvanced = new CMethodMicroAdvanced();

                    //写当前画面  扫描卡读写少代码
                    if (m_stuSlectMicro.m_isAllMicro == 0)
                    {
                        // Saving also calls InitionScan once after the writes. An early return
                        // from the per-micro loop below skips that call.
                        if (methodScanAdvanced.SaveToScan(m_cScanAdvancedData, 0, 0, 0, 0, 0))
                        {
                            e.Result = true;
                        }
                        else
                        {
                            e.Result = false;
                        }
                        //初始化扫描卡
                        methodScanAdvanced.InitionScan(m_cScanAdvancedData);
                    }
                    else
                    {
                        // The result is set to true after each success and to false at the first
                        // failure, which also stops the loop. It ends true only when every
                        // selected micro was written.
                        for (int i = 0; i < m_stuSlectMicro.m_listMicroIndex.Count; i++)
                        {
                            if (!methodScanAdvanced.SaveToScan(m_cScanAdvancedData, 1, m_stuSlectMicro.m_nMainPort, m_stuSlectMicro.m_nDisIndex, m_stuSlectMicro.m_nDisPort, m_stuSlectMicro.m_listMicroIndex[i]))
                            {
                                e.Result = false;
                                return;
                            }
                            else
                            {
                                e.Result = true;
                            }
                        }
                        //初始化扫描卡
                        methodScanAdvanced.InitionScan(m_cScanAdvancedData);
                    }
                }
                else//处理发送
                {
                    //整体写
                    CMethodMicroAdvanced methodScanAdvanced = new CMethodMicroAdvanced();

                    //写当前画面  扫描卡读写少代码
                    if (m_stuSlectMicro.m_isAllMicro == 0)
                    {
                        if (methodScanAdvanced.SendToScan(m_cScanAdvancedData, 0, 0, 0, 0, 0))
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
                        for (int i = 0; i < m_stuSlectMicro.m_listMicroIndex.Count; i++)
                        {
                            if (!methodScanAdvanced.SendToScan(m_cScanAdvancedData, 1, m_stuSlectMicro.m_nMainPort, m_stuSlectMicro.m_nDisIndex, m_stuSlectMicro.m_nDisPort, m_stuSlectMicro.m_listMicroIndex[i]))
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

        private void bwSendData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        //消空点数
        private void cBoxBlankLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nBlankLevel = this.cBoxBlankLevel.SelectedIndex;

            //修改消空点数影响 刷新
            RefreshDisplayEffect();
        }


        private void cBoxInlinePeriod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo lists periods starting at 5, so index 0 stores 5 and index 4 stores 9.
            // EnableControls subtracts 5 to select the stored period again.
            m_cScanAdvancedData.m_nInlinePeriod = this.cBoxInlinePeriod.SelectedIndex + 5;
            RefreshDisplayEffect();
        }
        /// <summary>
        /// 改变加载配置的X值   只有界面显示与最大列处理数相关   实际保存不相关
        /// </summary>
        private void numLoadX_ValueChanged(object sender, EventArgs e)
        {
            // X is limited so that X times the stored Y stays within m_TotalDot, using integer
            // division. For example, total 1024, Y 16 and an entered X of 100 gives 1600 > 1024,
            // so X becomes 64 and the box is corrected.
            int nLoadX = Convert.ToInt32(numLoadX.Value);
            int nLoadY = m_cScanAdvancedData.m_nLoadY;
            if (nLoadX * nLoadY > m_cScanAdvancedData.m_TotalDot)
            {
                nLoadX = m_cScanAdvancedData.m_TotalDot / nLoadY;
                numLoadX.Value = nLoadX;
            }
            m_cScanAdvancedData.m_nLoadX = nLoadX;
        }
        /// <summary>
        /// 改变加载配置的Y值 Y值对处理面积没有影响
        /// </summary>
        private void numLoadY_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of numLoadX_ValueChanged with X held fixed: total 1024, X 64 and an entered Y
            // of 20 gives Y = 16.
            int nLoadX = m_cScanAdvancedData.m_nLoadX;
            int nLoadY = Convert.ToInt32(numLoadY.Value);
            if (nLoadX * nLoadY > m_cScanAdvancedData.m_TotalDot)
            {
                nLoadY = m_cScanAdvancedData.m_TotalDot / nLoadX;
                numLoadY.Value = nLoadY;
            }
            m_cScanAdvancedData.m_nLoadY = nLoadY;
        }

        private void cBoxRGB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nRgbOrder = cBoxRGB.SelectedIndex;
        }

        private void cBoxOECompensate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nOECompensate = cBoxOECompensate.SelectedIndex;
        }

        private void cBoxRotation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choices 3 and 5 swap the axes. When a change crosses between a swapping and a
            // non-swapping choice, load X and Y are exchanged in both the boxes and the model, so
            // 32 by 16 becomes 16 by 32. A change between 3 and 5, or between two non-swapping
            // choices, keeps them as they are.
            int  tmp1= m_cScanAdvancedData.m_nImageDisplay;
            int tmp2 = cBoxRotation.SelectedIndex;
            //之前是轴互换的旋转
            if (tmp1 == 3 || tmp1 == 5)
            {
                //现在不需要轴互换
                if (tmp2 != 3 && tmp2 != 5)
                {
                    int tmpLoadX = m_cScanAdvancedData.m_nLoadX;
                    int tmpLoadY = m_cScanAdvancedData.m_nLoadY;
                    numLoadX.Value = tmpLoadY;
                    numLoadY.Value = tmpLoadX;
                    m_cScanAdvancedData.m_nLoadX=tmpLoadY;
                    m_cScanAdvancedData.m_nLoadY = tmpLoadX;
                }
            }
            else//之前是未旋转,但发现 现在需要翻转,
            {
                if (tmp2 == 3 || tmp2 == 5)
                {
                    int tmpLoadX = m_cScanAdvancedData.m_nLoadX;
                    int tmpLoadY = m_cScanAdvancedData.m_nLoadY;
                    numLoadX.Value = tmpLoadY;
                    numLoadY.Value = tmpLoadX;
                    m_cScanAdvancedData.m_nLoadX = tmpLoadY;
                    m_cScanAdvancedData.m_nLoadY = tmpLoadX;
                }
            }
            m_cScanAdvancedData.m_nImageDisplay = cBoxRotation.SelectedIndex;

            //对于翻转的情况最大处理点数与翻转相关
            //因为GetPriraViaForSend()会调用GetActualPercent()去计算总处理面积所以放在后面调用
            m_cScanAdvancedData.GetPriraViaForSend();           
        }

        private void cBoxNoSign_SelectionChangeCommitted(object sender, EventArgs e)
        {       
           m_cScanAdvancedData.m_nNoSign=cBoxNoSign.SelectedIndex;
        }
        
        /// <summary>
        /// 根据芯片类型和手动灰度表，刷新界面控件
        /// </summary>
        private void EnableControls()
        {

            // There are four cases, by manual-table flag and by whether the chip is the general
            // type. General chips show panel13 and plMaual, hide the break-up panel and use the
            // stored inline period; with the manual table, panel12 and panel13 are also disabled.
            // Other chips hide plMaual and panel13 and show the break-up panel. They also force
            // the inline period to index 0 and disable it and the low-gray combo.
            if (m_cScanAdvancedData.m_bMaualTable)
            {
                if (m_cScanAdvancedData.m_nChipType == (int)CMicroAdvancedData.e_MicroType.GeneralType)
                {
                    this.panel12.Enabled = false;
                    this.panel13.Enabled = false;
                    this.panel13.Visible = true;
                    // Expects m_nInlinePeriod to be between 5 and 9, matching the five items of
                    // cBoxInlinePeriod.
                    this.cBoxInlinePeriod.SelectedIndex = m_cScanAdvancedData.m_nInlinePeriod - 5;
                    this.cBoxInlinePeriod.Enabled = true;                                                            
                    this.cBoxLowAsh.Enabled = true;

                    this.panel15.Visible = false;
                    this.plMaual.Visible = true;
                }
                else
                {
                    this.plMaual.Visible = false;
                    this.panel12.Enabled = true; ;
                    this.panel13.Enabled = true;
                    this.panel13.Visible = false;
                    this.panel15.Visible = true;

                    //初始值
                    this.cboxBreakupMuti.SelectedIndex = 0;
                    // Index 0 is the fallback when no item equals m_nBreakUpMuti. Each item text
                    // is parsed as an integer for the comparison.
                    for (int i = 0; i < cboxBreakupMuti.Items.Count; i++)
                    {
                        //出现等式防止,字符串与整型相等
                        if (m_cScanAdvancedData.m_nBreakUpMuti == Convert.ToInt32(cboxBreakupMuti.Items[i]))
                        {
                            this.cboxBreakupMuti.SelectedIndex = i;
                            break;
                        }
                    }

                    this.cBoxInlinePeriod.Enabled = false;
                    // This is set in code, so cBoxInlinePeriod_SelectionChangeCommitted does not
                    // run and m_nInlinePeriod keeps its stored value.
                    this.cBoxInlinePeriod.SelectedIndex = 0;
                    this.cBoxLowAsh.Enabled = false;
                }
            }
            else
            {
                if (m_cScanAdvancedData.m_nChipType == (int)CMicroAdvancedData.e_MicroType.GeneralType)
                {
                    this.cBoxInlinePeriod.SelectedIndex = m_cScanAdvancedData.m_nInlinePeriod - 5;
                    this.cBoxInlinePeriod.Enabled = true;    
                    this.cBoxLowAsh.Enabled = true;

                   

                    this.panel12.Enabled = true;
                    this.panel13.Enabled = true;
                    this.panel13.Visible = true;
                    this.panel15.Visible = false;
                    this.plMaual.Visible = true;

             
                }
                else
                {
                 
                    this.plMaual.Visible = false; 
                    this.panel12.Enabled = true;
                    this.panel13.Enabled = true;
                    this.panel13.Visible = false;
                    this.panel15.Visible = true;

                    //初始值
                    this.cboxBreakupMuti.SelectedIndex = 0;
                    for (int i = 0; i < cboxBreakupMuti.Items.Count; i++)
                    {
                        //出现等式防止,字符串与整型相等
                        if (m_cScanAdvancedData.m_nBreakUpMuti == Convert.ToInt32(cboxBreakupMuti.Items[i]))
                        {
                            this.cboxBreakupMuti.SelectedIndex = i;
                            break;
                        }
                    }

                    this.cBoxInlinePeriod.Enabled = false;
                    this.cBoxInlinePeriod.SelectedIndex = 0;
                    this.cBoxLowAsh.Enabled = false;
                }
            }

            // Every call for a non-general chip reloads the gray table. A missing table file
            // therefore shows its message each time the panels are refreshed.
            if (this.m_cScanAdvancedData.m_nChipType != (int)CMicroAdvancedData.e_MicroType.GeneralType)//
            {
                LoadMy9868GrayTable();
            }

            RefreshDisplayEffect();
        }
        #endregion

        #region 绘制面板1.2

        /// <summary>
        /// 如果需要对调整数据resault这一页 数据 重新初始化
        /// </summary>
        private void tabTools_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is built on the first visit to the correction tab. A later visit builds it
            // again only if the earlier build left m_bInitAdjustUI false.
            if (tabTools.SelectedIndex == 1)
            {
                if (m_bInitAdjustUI == false)
                {
                    // Order matters: the display array must exist before AdjustDataToGrid reads
                    // it, and the grid needs its rows and columns before the cells are filled.
                    AdjustDataToControlData();
                    InitAdjustGrid();
                    AdjustDataToGrid();
                }
            }
        }
        /// <summary>
        /// 修改打开校正功能选项框
        /// </summary>
        private void checkAdjust_MouseUp(object sender, MouseEventArgs e)
        {
            m_cScanAdvancedData.m_bCorrection = this.checkAdjust.Checked;
        }
        /// <summary>
        /// 校正模式修改
        /// </summary>
        private void cBoxAdjustMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_cScanAdvancedData.m_nCorectionMode = this.cBoxAdjustMode.SelectedIndex;

            if (cBoxAdjustMode.SelectedIndex == 0)
            {
                rbtnRedGreen.Enabled = false;
                rbtnRedB.Enabled = false;
                rbtnGreenR.Enabled = false;
                rbtnGreenB.Enabled = false;
                rbtnBlueR.Enabled = false;
                rbtnBlueG.Enabled = false;
            }
            else
            {
                rbtnRedGreen.Enabled = true;
                rbtnRedB.Enabled = true;
                rbtnGreenR.Enabled = true;
                rbtnGreenB.Enabled = true;
                rbtnBlueR.Enabled = true;
                rbtnBlueG.Enabled = true;
            }
            // The selection is reset to offset 0 (Cr), which stays enabled in every mode, before
            // the display data is rebuilt for the new mode.
            rbtnRedR.Checked = true;
            m_nColorSel = 0;

            AdjustDataToControlData();
            AdjustDataToGrid();
        }
        /// <summary>
        /// 读取校正文件 刷新校正数据
        /// </summary>
        private void btnLoadAdjust_Click(object sender, EventArgs e)
        {
            // FrmCorrectionOffset is shown modally on the shared m_cAdjustFileData before the file
            // dialog opens, whatever the user chooses there.
            FrmCorrectionOffset tmp = new FrmCorrectionOffset(m_cAdjustFileData);
            tmp.ShowDialog();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Correction files (*.txt;*.vu3)|*.txt;*.vu3";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (m_cAdjustFileData.LoadAdjustFile(openFileDialog.FileName) == false)
            {
                //显示文件名和文件目录
                this.lblAdjustName.Text = System.IO.Path.GetFileName(openFileDialog.FileName);
                // The end point is shown plus one: an end of (63, 31) appears as X:64,Y:32.
                this.lblAdjustInfo.Text = "X:"+(m_cAdjustFileData.m_ptEnd.X + 1).ToString() + ",Y:" + (m_cAdjustFileData.m_ptEnd.Y + 1).ToString();   
                rbtnRedR.Checked = true;
                m_nColorSel = 0;
                //转换为显示数据
                for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                {
                    // Every box's standard data is replaced by its slice of the loaded file. Grid
                    // edits previously made to any box are overwritten.
                    double[] tmpAdjustData = m_cAdjustFileData.GetBoxStandardAdjustData(m_listBoxAdjustData[i]);
                    m_listBoxAdjustData[i].m_dbAdjustDataArray = tmpAdjustData;
                }
                if (m_listBoxAdjustData[m_nAdjustCard] != null)
                {
                    // Uses the same mode and precision mapping as AdjustDataToControlData to
                    // produce the display array for the box being edited.
                    if (m_cScanAdvancedData.m_nCorectionMode == 0)
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(12);
                    }
                    else
                    {
                        if (m_cScanAdvancedData.m_nCorectionPrecise == 0)// 两档精度
                        {
                            m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(8);

                        }
                        else
                        {
                            m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(10);
                        }
                    }
                }

                // The grid is rebuilt before it is filled, because the box dimensions decide its
                // rows and columns.
                InitAdjustGrid();
                AdjustDataToGrid();
            }
            else
            {
                MessageBox.Show(_resources.GetString("String171"), _resources.GetString("String55"));
            }

        }
        /// <summary>
        /// 发送校正数据
        /// </summary>
        private void btnSendAdjust_Click(object sender, EventArgs e)
        {
            FrmSelectMicro tmpForm = new FrmSelectMicro(false);      
            //刷新选择保存微单元子集
            if (tmpForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_stuSlectMicro = tmpForm.m_stuSlectMicro;
            if (!bwSendAdjust.IsBusy)
            {
                // The send button passes false: bwSendAdjust_DoWork writes the cards' RAM, not their
                // flash.
                bwSendAdjust.RunWorkerAsync(false);

                List<string> tmpProgress = new List<string>();
                tmpProgress.Add(_resources.GetString("String156"));
                tmpProgress.Add(_resources.GetString("String24"));
                tmpProgress.Add(_resources.GetString("String25"));
                FrmWorkProgress tmpFrm = new FrmWorkProgress(tmpProgress, bwSendAdjust, true, true);
                tmpFrm.ShowDialog();
            }
        }
           /// <summary>
        /// 保存调整数据
        /// </summary>
        private void btnSaveAdjust_Click(object sender, EventArgs e)
        {
            //选择选被保存的微单元
            FrmSelectMicro tmpForm = new FrmSelectMicro(false);
            if (tmpForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_stuSlectMicro = tmpForm.m_stuSlectMicro;             

            
            if (!bwSendAdjust.IsBusy)
            {
                bwSendAdjust.RunWorkerAsync(true);
                List<string> tmpProgress = new List<string>();
                tmpProgress.Add(_resources.GetString("String156"));
                tmpProgress.Add(_resources.GetString("String24"));
                tmpProgress.Add(_resources.GetString("String25"));
                // The progress form gets a total. When all boxes are written, the total is the
                // file's effective scan-card count; otherwise it is the number of selected micros.
                // bwSendAdjust reports one step per box written.
                int totalbar = 0;
                if (m_stuSlectMicro.m_isAllMicro == 0)
                {
                    totalbar = m_cAdjustFileData.ScanCardEffectCount;
                }
                else
                {
                    totalbar = m_stuSlectMicro.m_listMicroIndex.Count;
                }
                FrmWorkProgress tmpFrm = new FrmWorkProgress(tmpProgress, bwSendAdjust, totalbar);
                tmpFrm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens a COM or network connection and writes correction data either for every valid box
        /// or for the selected micros, then closes the connection. With isSave, the scan-card
        /// registers are also saved and the scan card is reinitialized. The outcome goes to
        /// e.Result, and in the all-boxes path failed boxes are listed in errorList.
        /// </summary>
        private void bwSendAdjust_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cleared here on the worker thread. bwSendAdjust_RunWorkerCompleted reads it on
                // the UI thread after the worker ends.
                errorList.Clear();
                bool isSuccess = true;
                bool isSave = (bool)e.Argument;
                // Sending and saving write the same data, to the cards' RAM or to their flash.
                {
                    //整体写
                    CMethodMicroAdvanced methodScanAdvanced = new CMethodMicroAdvanced();
                    //先连接
                    GaldefenControl.LoadHwndEX(IntPtr.Zero);
                    // COM connections use the port number parsed from the serial settings. Network
                    // connections use the first address of the first stored IP entry.
                    if (CConstant.SPorNet == (int )CConstant.EnumConnect.enumCOMConnect )
                    {
                        int[] hPort = { GaldefenControl.GetNumber(CSPAbstract.SpSetting.PortName) };//得到端口号
                        GaldefenControl.ConnectMainEX(hPort[0]);     //连接发送卡
                    }
                    else
                    {
                        List<string> lstIps = NetDataLocal.ReadIPs();
                        string[] group_IpArry = CDataChange.GetStringArray(lstIps[0]);
                        string ip = group_IpArry[0].Trim(); 
                        GaldefenControl.ConnectMainNet (ip);//连接扫描卡
                    }
           
                    int nCount = 0;
                    //写当前画面 扫描卡读写少代码
                    if (m_stuSlectMicro.m_isAllMicro == 0)
                    {
                        // In the all-boxes path, boxes never edited or loaded (isValid false) are
                        // skipped without a progress step. A failed write is recorded but does not
                        // stop the loop. A cancellation request ends the loop early, but the
                        // connection is still closed.
                        for (int i = 0; i < m_listBoxAdjustData.Count; i++)
                        {
                            if (bwSendAdjust.CancellationPending)
                            {
                                break;
                            }
                            if (m_listBoxAdjustData[i] == null)
                            {
                                e.Result = false;
                                return;
                            }

                            {
                                if (m_listBoxAdjustData[i].isValid )
                                {
                                    byte[] cmd = m_listBoxAdjustData[i].GetDataForSend(m_cScanAdvancedData, 8);

                                    if (!methodScanAdvanced.SendAdjustToScan(m_cScanAdvancedData, cmd, m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[i].m_cMicroPostion.m_nDisIndex, m_listBoxAdjustData[i].m_cMicroPostion.m_nDisPort, m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex, isSave))
                                    {
                                        isSuccess = false;
                                        //记录错误数据到错误列表中
                                        string tempError = string.Format("{0}:{1} {2}:{3} {4}:{5} {6}:{7}", "MainPort", m_listBoxAdjustData[i].m_cMicroPostion.m_nMainPort,
                                                                            "Dis", m_listBoxAdjustData[i].m_cMicroPostion.m_nDisIndex,
                                                                            "sign", m_listBoxAdjustData[i].m_cMicroPostion.m_nDisPort,
                                                                            "micro", m_listBoxAdjustData[i].m_cMicroPostion.m_nMicroIndex);
                                        errorList.Add(tempError);
                                    }
                                    nCount++;
                                    bwSendAdjust.ReportProgress(nCount);
                                }
                            }
                        }
                    }
                    else
                    {
                        // In the selected-micros path, each selected index is matched to a box by
                        // all four position fields, and unmatched indices are skipped. isValid is
                        // not checked here, and the first failed write stops the remaining ones
                        // without adding to errorList.
                        for (int j = 0; j < m_stuSlectMicro.m_listMicroIndex.Count; j++)
                        {
                            int n = 0;
                            for (n = 0; n < m_listBoxAdjustData.Count; n++)
                            {
                                if (m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort == m_stuSlectMicro.m_nMainPort
                                && m_listBoxAdjustData[n].m_cMicroPostion.m_nDisIndex == m_stuSlectMicro.m_nDisIndex
                                && m_listBoxAdjustData[n].m_cMicroPostion.m_nDisPort == m_stuSlectMicro.m_nDisPort
                                && m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex == m_stuSlectMicro.m_listMicroIndex[j])
                                {
                                    break;
                                }
                            }
                            if (n != m_listBoxAdjustData.Count)
                            {
                                if (m_listBoxAdjustData[n] == null)
                                {
                                    e.Result = false;
                                    return;
                                }

                                byte[] cmd = m_listBoxAdjustData[n].GetDataForSend(m_cScanAdvancedData, 8);

                                if (!methodScanAdvanced.SendAdjustToScan(m_cScanAdvancedData, cmd, m_listBoxAdjustData[n].m_cMicroPostion.m_nMainPort, m_listBoxAdjustData[n].m_cMicroPostion.m_nDisIndex, m_listBoxAdjustData[n].m_cMicroPostion.m_nDisPort, m_listBoxAdjustData[n].m_cMicroPostion.m_nMicroIndex, isSave))
                                {
                                    isSuccess = false;
                                    break;
                                }
                                nCount++;
                                bwSendAdjust.ReportProgress(nCount);
                            }
                        }
                    }
                    //断开连接
                    GaldefenControl.CloseMainEX();
                       
                    // With isSave, the registers are stored and the driver ICs reinitialized after
                    // the connection opened above has been closed.
                    if (isSave)
                    {
                        methodScanAdvanced.SaveScanCardReg(m_cScanAdvancedData);
                        //初始化扫描卡驱动IC
                        methodScanAdvanced.InitionScan(m_cScanAdvancedData);
                    }
                }
                e.Result = isSuccess;
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Rebinds the combo to the error list. The error label and combo are shown only when at
        /// least one box failed.
        /// </summary>
        private void bwSendAdjust_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cbxerror.DataSource = errorList;
            if (errorList.Count != 0)
            {
                this.lblerror.Visible = true;
                this.cbxerror.Visible = true;
            }
            else
            {
                this.lblerror.Visible = false;
                this.cbxerror.Visible = false;
            }

        }
        /// <summary>
        /// The correction-enable flag is sent to the hardware immediately through SendAdjustEn on
        /// the UI thread, without asking for target micros.
        /// </summary>
        private void checkAdjust_MouseUp_1(object sender, MouseEventArgs e)
        {
            m_cScanAdvancedData.m_bCorrection = this.checkAdjust.Checked;
            CMethodMicroAdvanced methodMicroBase = new CMethodMicroAdvanced();
            methodMicroBase.SendAdjustEn(m_cScanAdvancedData);

        }
        /// <summary>
        /// 修改校正精度
        /// </summary>
        private void cBoxAdjustPrecise_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The grid size does not depend on precision, so only the display data and cell values
            // are redone.
            m_cScanAdvancedData.m_nCorectionPrecise = cBoxAdjustPrecise.SelectedIndex;
            AdjustDataToControlData();
            AdjustDataToGrid();
        }
        /// <summary>
        /// 选择调整那块卡
        /// </summary>
        private void comBoxSelectCard_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Boxes can have different load sizes, so the grid is rebuilt as well as refilled.
            m_nAdjustCard = this.comBoxSelectCard.SelectedIndex;
            AdjustDataToControlData();
            InitAdjustGrid();
            AdjustDataToGrid();

        }
        /// <summary>
        /// 把标准数据转换为显示数据
        /// </summary>
        private void AdjustDataToControlData()
        {

            // Converts the current box's standard data to display integers. The argument is 12 in
            // mode 0; otherwise it is 8 at precision 0 and 10 at any other precision.
            // GridValueChangedToAdjust uses the same mapping, so edits convert back consistently.
            // The array is left unchanged when the box entry is null.
            if (m_listBoxAdjustData[m_nAdjustCard] != null)
            {
                if (m_cScanAdvancedData.m_nCorectionMode == 0)
                {
                    m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(12);
                }
                else
                {
                    if (m_cScanAdvancedData.m_nCorectionPrecise == 0)// 两档精度
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(8);

                    }
                    else
                    {
                        m_nCurAdjustDataArray = m_listBoxAdjustData[m_nAdjustCard].StandardToparticular(10);
                    }
                }
            }
        }
        /// <summary>
        /// 初始化调整用的Grid
        /// </summary>
        private void InitAdjustGrid()
        {
            // Cleared first so that clearing and adding rows cannot trigger writes in
            // DataGridAdjust_CellValueChanged. It is set true again only once rows have been
            // created.
            m_bInitAdjustUI = false;
            this.DataGridAdjust.Rows.Clear();
            this.DataGridAdjust.Columns.Clear();

            // Copied from the grid's style: under Mono a new style lacks the grid's font and colours.
            DataGridViewCellStyle dgvCellStyleColSet = new DataGridViewCellStyle(this.DataGridAdjust.DefaultCellStyle);
            dgvCellStyleColSet.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCellStyleColSet.WrapMode = DataGridViewTriState.True;
            this.DataGridAdjust.DefaultCellStyle = dgvCellStyleColSet;

            DataGridViewTextBoxColumn column;
            // Rows follow the box's load height and columns its width, so a 16 by 8 load gives 8
            // rows of 16 columns, with headers numbered from 1.
            int nRow = m_listBoxAdjustData[comBoxSelectCard.SelectedIndex].m_cMicroPostion.m_szLoad.Height;
            int nColumn = m_listBoxAdjustData[comBoxSelectCard.SelectedIndex].m_cMicroPostion.m_szLoad.Width;
            //初始化创建显示的表头
            for (int i = 1; i <= nColumn; i++)
            {
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = i.ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;//取消自动排序功能
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = (int)35;
                column.MinimumWidth = (int)35;
                this.DataGridAdjust.Columns.Add(column);
            }
            // A zero-width box leaves no columns. The method then returns with m_bInitAdjustUI
            // still false, so the next visit to the tab tries again.
            if (DataGridAdjust.ColumnCount <= 0)
            {
                return;
            }
            //初始化设置显示行数
            string[] tmpRowArray = new string[nColumn];
            for (int j = 0; j < nRow; j++)
            {
                // Each row is added from an array of nColumn nulls, so cells stay empty until
                // AdjustDataToGrid fills them.
                this.DataGridAdjust.Rows.Add(tmpRowArray);
                {
                    this.DataGridAdjust.Rows[j].Resizable = DataGridViewTriState.False;
                    this.DataGridAdjust.Rows[j].HeaderCell.Value = (j + 1).ToString();
                    this.DataGridAdjust.Rows[j].MinimumHeight = (int)15;
                }
            }
            this.DataGridAdjust.ClearSelection();
            m_bInitAdjustUI = true;
        }
        /// <summary>
        /// Shared by all nine radio buttons. The button's localized text picks the offset: Cr 0,
        /// Cgr 1, Cbr 2, Crg 3, Cg 4, Cbg 5, Crb 6, Cgb 7, Cb 8. Clicking the active choice, or a
        /// button whose text matches none of these, returns without refilling the grid.
        /// </summary>
        private void rbtnRedR_MouseUp(object sender, MouseEventArgs e)
        {
            RadioButton  tmp=(RadioButton)sender;
            switch (tmp.Text)
            {
                case "Cr":
                    if (m_nColorSel != 0)
                    {
                        m_nColorSel = 0;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cgr":
                    if (m_nColorSel != 1)
                    {
                        m_nColorSel = 1;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cbr":
                    if (m_nColorSel != 2)
                    {
                        m_nColorSel = 2;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Crg":
                    if (m_nColorSel != 3)
                    {
                        m_nColorSel = 3;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cg":
                    if (m_nColorSel != 4)
                    {
                        m_nColorSel = 4;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cbg":
                    if (m_nColorSel != 5)
                    {
                        m_nColorSel = 5;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Crb":
                    if (m_nColorSel != 6)
                    {
                        m_nColorSel = 6;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cgb":
                    if (m_nColorSel != 7)
                    {
                        m_nColorSel = 7;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "Cb":
                    if (m_nColorSel != 8)
                    {
                        m_nColorSel = 8;
                    }
                    else
                    {
                        return;
                    }
                    break;
                default:
                    return;
            }

            AdjustDataToGrid();
        }
        private void AdjustDataToGrid()
        {
            if (m_listBoxAdjustData == null)
            {
                return;
            }
            // Cells are written with the flag down, so DataGridAdjust_CellValueChanged does not
            // treat them as user edits.
            m_bInitAdjustUI = false;

            int nIndex = this.comBoxSelectCard.SelectedIndex;
            for (int i = 0; i < DataGridAdjust.RowCount; i++)
            {
                for (int j = 0; j < DataGridAdjust.ColumnCount; j++)
                {
                    // The address is the pixel's block start plus the selected offset. With 16
                    // columns, row 1, column 2 and offset 4, the address is (1 * 16 + 2) * 9 + 4 =
                    // 166.
                    int nAddr = (i * DataGridAdjust.ColumnCount + j) * 9;
                    nAddr += m_nColorSel;
                    DataGridAdjust.Rows[i].Cells[j].Value = m_nCurAdjustDataArray[nAddr];
                }
            }
            m_bInitAdjustUI = true;

        }

        private void DataGridAdjust_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {

        }
        private void DataGridAdjust_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Programmatic fills are ignored, so only user edits reach the conversion below.
            if (m_bInitAdjustUI == false)
            {
                return;
            }
            Console.WriteLine("DataGridAdjust_CellValueChanged");
            // The address uses the current cell and the same layout as AdjustDataToGrid.
            DataGridViewCell cell = DataGridAdjust.CurrentCell;
            int nAddr = (cell.RowIndex * this.DataGridAdjust.ColumnCount + cell.ColumnIndex) * 9;

            nAddr += m_nColorSel;
            try
            {
                // A value that does not convert to an integer throws. The catch then writes the
                // stored value back into the cell, which raises this event again and stores that
                // same value.
                m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value);

                GridValueChangedToAdjust(nAddr);

            }
            catch
            {
                DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value = m_nCurAdjustDataArray[nAddr];
            }
        }
        /// <summary>
        /// Converts one display value back into the current box's standard data, using the same 12,
        /// 8 or 10 argument chosen in AdjustDataToControlData. It then marks the box valid, so the
        /// all-boxes send in bwSendAdjust_DoWork includes it.
        /// </summary>
        private void GridValueChangedToAdjust(int nAddr)
        {
            //状态标志位需要改变
            if (m_cScanAdvancedData.m_nCorectionMode == 0)
            {
                m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 12);
            }
            else
            {
                if (m_cScanAdvancedData.m_nCorectionPrecise == 0)
                {
                    m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 8);
                }
                else
                {
                    m_listBoxAdjustData[m_nAdjustCard].particularToStandard(nAddr, m_nCurAdjustDataArray[nAddr], 10);
                }
            }
            //更改此次使用的调整状态
            this.m_listBoxAdjustData[m_nAdjustCard].isValid = true;
        }

        /// <summary>
        /// Shared by the four context-menu items, which are told apart by Name. Row, column and
        /// whole copy the current cell's value to every cell of its row, its column or the grid.
        /// Area asks for a value and writes it to every selected cell. Each changed cell updates
        /// m_nCurAdjustDataArray at its own address and is converted back through
        /// GridValueChangedToAdjust.
        /// </summary>
        private void tsmiAllRow_Click(object sender, EventArgs e)
        {

            ToolStripMenuItem t =(ToolStripMenuItem)sender;
            DataGridViewCell cell = DataGridAdjust.CurrentCell;
            switch (t.Name)
            {
                case "tsmiAllRow":
                    //第i行左右更改
                    for (int i = 0; i < DataGridAdjust.ColumnCount; i++)
                    {
                        DataGridAdjust.Rows[cell.RowIndex].Cells[i].Value =
                            DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value;
                        //更改动作
                        int nAddr = (cell.RowIndex * this.DataGridAdjust.ColumnCount + i) * 9;
                        nAddr += m_nColorSel;
                        m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value);
                        GridValueChangedToAdjust(nAddr);
                    }
                    break;
                case "tsmiAllCol":
                    //第i列上下更改
                    for (int i = 0; i < DataGridAdjust.RowCount; i++)
                    {
                        DataGridAdjust.Rows[i].Cells[cell.ColumnIndex].Value =
                            DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value;
                        //更改动作
                        int nAddr = (i * this.DataGridAdjust.ColumnCount + cell.ColumnIndex) * 9;
                        nAddr += m_nColorSel;
                        m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value);
                        GridValueChangedToAdjust(nAddr);
                    }
                    break;
                case "tsmiWhole":
                    for (int i = 0; i < DataGridAdjust.RowCount; i++)
                    {
                        for (int j = 0; j < DataGridAdjust.ColumnCount; j++)
                        {
                            DataGridAdjust.Rows[i].Cells[j].Value =
                            DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value;
                            int nAddr = (i * this.DataGridAdjust.ColumnCount + j) * 9;
                            nAddr += m_nColorSel;
                            m_nCurAdjustDataArray[nAddr] = Convert.ToInt32(DataGridAdjust.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value);
                            GridValueChangedToAdjust(nAddr);
                        }
                    }
                    break;
                case "tsmiArea":
                    BelreDor.Aptitude.FrmModifyAdjustArea form = new BelreDor.Aptitude.FrmModifyAdjustArea();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The value is taken from FrmModifyAdjustArea as an integer and written
                    // unchanged to both the cells and the display array.
                    int tmpValue = form.m_nValue;
                    //获取选中区域数据
                    foreach (DataGridViewCell x in DataGridAdjust.SelectedCells)
                    {
                        DataGridAdjust.Rows[x.RowIndex].Cells[x.ColumnIndex].Value = tmpValue;
                        int nAddr = (x.RowIndex * this.DataGridAdjust.ColumnCount + x.ColumnIndex) * 9;
                        nAddr += m_nColorSel;
                        m_nCurAdjustDataArray[nAddr] = tmpValue;
                        GridValueChangedToAdjust(nAddr);
                    }
                    break;
            }
       
        }

        /// <summary>
        /// 读取单箱体校正文件
        /// </summary>
        private void btnLoadBox_Click(object sender, EventArgs e)
        {
            // Loads a correction file for the box being edited only. The grid is refreshed and the
            // box marked valid only when LoadAdjustFile reports success. Nothing changes if the
            // dialog is cancelled.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Correction files (*.txt;*.vu3)|*.txt;*.vu3";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //转换为显示数据                
                if (m_listBoxAdjustData[m_nAdjustCard].LoadAdjustFile(openFileDialog.FileName))
                {
                    AdjustDataToControlData();
                    AdjustDataToGrid();
                    this.m_listBoxAdjustData[m_nAdjustCard].isValid = true;
                }
            }
        }
        #endregion

        private void cboxBreakupMuti_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // The item text is the multiple itself. For non-general chips, the table for the new
            // multiple and the current gray level must load; otherwise both the model and the
            // combo text are put back to the previous multiple.
            int Lastbreakupmuti = m_cScanAdvancedData.m_nBreakUpMuti;
            m_cScanAdvancedData.m_nBreakUpMuti = Convert.ToInt32(this.cboxBreakupMuti.Text);
       
            if (m_cScanAdvancedData.m_nChipType != (int)CMicroAdvancedData.e_MicroType.GeneralType)//
            {
                if (!LoadMy9868GrayTable())
                {
                    m_cScanAdvancedData.m_nBreakUpMuti = Lastbreakupmuti;
                    this.cboxBreakupMuti.Text = Lastbreakupmuti.ToString();
                    return;
                }
            }

            // A new multiple changes the refresh-rate figure, which is the frame rate times the
            // multiple.
            RefreshDisplayEffect();
        }
        private bool LoadMy9868GrayTable()
        {
                // The file name combines the break-up multiple with a bit depth of 16 minus the
                // gray combo index: multiple 2 with index 2 gives MY9868\MY9868_2_14bit.coe. A
                // missing file and a failed load both show the same localized message and return
                // false.
                string tmppath = Application.StartupPath + "\\MY9868\\";
                string filename = "MY9868_" + m_cScanAdvancedData.m_nBreakUpMuti.ToString() + "_" + (16 - cBoxGrayLevel.SelectedIndex).ToString() + "bit.coe";
                string path = tmppath + filename;
                if (!System.IO.File.Exists(path))
                {
                    String tmps = _resources.GetString("String214");
                    MessageBox.Show(tmps, Application.ProductName);
                    return false;
                }

                if (!this.m_cScanAdvancedData.LoadManualGrayTable(path))
                {
                    String tmps = _resources.GetString("String214");

                    MessageBox.Show(tmps, Application.ProductName);
                    return false;
                }

            return true;
        }

        private bool LoadGeneralGrayTable()
        {

            // Chooses between two fixed table files in the General folder: cboxGrayManual index 0
            // loads 14bit_1920hz.coe and any other index loads 15bit_1920hz.coe. A missing file or
            // failed load shows the localized message and returns false.
            string tmppath = Application.StartupPath + "\\General\\";
            String filename = "";
            if (cboxGrayManual.SelectedIndex == 0)
            {
                filename = "14bit_1920hz.coe";
            }
            else
            {
                filename = "15bit_1920hz.coe";
            }
            string path = tmppath + filename;
            if (!System.IO.File.Exists(path))
            {
                string tmps = _resources.GetString("String214");

                MessageBox.Show(tmps, Application.ProductName);
                return false;
            }

            if (!this.m_cScanAdvancedData.LoadManualGrayTable(path))
            {
                string tmps = _resources.GetString("String214");

                MessageBox.Show(tmps, Application.ProductName);
                return false;
            }
            return true;

        }

        private void btnGamma_Click(object sender, EventArgs e)
        {
            // Opens the gamma editor, owned by this form, on the live model object. Nothing on
            // this form is refreshed after it closes.
            FrmGammaSetting frm = new FrmGammaSetting(m_cScanAdvancedData);
            frm.ShowDialog(this);
        }

        private void btnGain_Click(object sender, EventArgs e)
        {
            // Passes the three current register values to FrmCurrentGain. On OK, each returned
            // value is stored after a 16-bit signed cast, so only its low 16 bits survive,
            // sign-extended.
            BelreDor.VCS.FrmCurrentGain fg = new BelreDor.VCS.FrmCurrentGain(m_cScanAdvancedData.m_byRegARed, m_cScanAdvancedData.m_byRegAGreen, m_cScanAdvancedData.m_byRegABlue);
            if (fg.ShowDialog() == DialogResult.OK)
            {
                m_cScanAdvancedData.m_byRegARed = (int)(short)fg.m_nRed;
                m_cScanAdvancedData.m_byRegAGreen = (int)(short)fg.m_nGreen;
                m_cScanAdvancedData.m_byRegABlue = (int)(short)fg.m_nBlue;

            }
        }

        /// <summary>
        /// Checking the box loads the general gray table chosen in cboxGrayManual before the flag
        /// is stored; a load failure only shows its message. EnableControls then switches the
        /// panels for the new flag and recomputes the figures.
        /// </summary>
        private void cboxManualGray_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.cboxManualGray.Checked)
            {
                LoadGeneralGrayTable();
            }
            this.cboxGrayManual.Enabled = this.cboxManualGray.Checked;
            this.m_cScanAdvancedData.m_bMaualTable = this.cboxManualGray.Checked;

            RefreshDisplayEffect();
            EnableControls();
        }

        private void cboxGrayManual_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadGeneralGrayTable();
            RefreshDisplayEffect();
            EnableControls();

            // The displayed gray level follows the table: index 0 matches the 14-bit file and
            // shows 16384 (2^14), and any other index matches the 15-bit file and shows 32768
            // (2^15).
            if (cboxGrayManual.SelectedIndex == 0)
            {
                this.cBoxGrayLevel.Text = "16384";
            }
            else
            {
                this.cBoxGrayLevel.Text = "32768";
            }
        }

    }
  
}
