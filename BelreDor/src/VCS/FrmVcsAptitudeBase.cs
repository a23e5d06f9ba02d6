/*
 * Runs a modal, step-by-step dialog that builds a scan-point table from the supplied
 * CVcsAdvancedData. Each step is a user control hosted in plChild. m_nUCindex selects that
 * control. NextStep or LastStep move the index, and ChangeStep must follow to swap the control,
 * resize and move the window, and relabel the buttons. A separate assist form is shown on load and
 * closed with this form, and it receives the drawing events raised by the step controls. Leaving
 * the last step builds the table through CalPriraViaa in mode 0 or CalPriraViaa_Static in mode 1,
 * depending on m_nPriraViaType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelreDor.UControl.BaseForm;
using BelreDor.BLL.GUI;
using BelreDor.DAL.UI;

namespace BelreDor.VCS
{
    public partial class FrmVcsAptitudeBase : FrmDialog
    {
        /// <summary>
        /// The step controls and the assist form are all constructed from the same data object and
        /// kept for the form's lifetime, so revisiting a step reuses its instance and keeps the
        /// state it already holds.
        /// </summary>
        ucVcsAptitudeParNew m_ucAptitude1;
        ucVcsAptitudeScanSingle m_ucAptitude2;
        ucVcsAptitudeScanGlobal m_ucAptitude2_1;
        ucVcsAptitudeGroup m_ucAptitude3;
        ucVcsAptitudeRGB m_ucAptitudeRGB;
        FrmVcsAptitudeAssist m_frmAssist;
        CVcsAdvancedData m_cScanAdvancedData;
        /// <summary>
        /// Current step: 0 shows m_ucAptitude1, and 1 shows m_ucAptitude2 in mode 1 or
        /// m_ucAptitude2_1 in mode 0. Step 2 shows m_ucAptitude3 and is reached only in mode 1, and
        /// step 3 shows m_ucAptitudeRGB. Step 4 is set only when leaving step 3.
        /// </summary>
        int m_nUCindex { get; set; }

        /// <summary>
        /// Stays null until the user finishes from step 3, and is null again if the table
        /// computation throws.
        /// </summary>
        int[] m_nPriraViaArray;
        /// <summary>
        /// Loaded from ShowBoxLanguage rather than from this form's own resources; it supplies only
        /// the Next button captions String158 and String159.
        /// </summary>
        ComponentResourceManager _resources;

        #region 构造函数
        public FrmVcsAptitudeBase(CVcsAdvancedData data)
        {
            InitializeComponent();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_cScanAdvancedData = data;

            m_frmAssist = new FrmVcsAptitudeAssist(data);
            m_ucAptitude1 = new ucVcsAptitudeParNew(data);
            m_ucAptitudeRGB = new ucVcsAptitudeRGB(data);
            m_ucAptitude2 = new ucVcsAptitudeScanSingle(data);
            m_ucAptitude2_1 = new ucVcsAptitudeScanGlobal(data);
            m_ucAptitude3 = new ucVcsAptitudeGroup(data);
            // These subscriptions forward what the user does in each step control to the assist
            // form, so it draws, resets or rolls back dots, lines and colours in step with the
            // wizard; they are made once and never removed.
            m_ucAptitude2.DrawPoint += m_frmAssist.DrawSingleDot;
            m_ucAptitude2.ResetDraw += m_frmAssist.ResetSingleLine;
            m_ucAptitude2.RollbackPoint += m_frmAssist.RollbackSingleLine;
            m_ucAptitude2.DrawEmptryPoint += m_frmAssist.DrawEmptryDot;
            m_ucAptitude2_1.DrawPoint += m_frmAssist.DrawGlobalDot;
            m_ucAptitude2_1.ResetDraw += m_frmAssist.ResetGlobalDraw;
            m_ucAptitude2_1.RollbackPoint += m_frmAssist.RollbackGlobalPoint;
            m_ucAptitudeRGB.ChangeRGB += m_frmAssist.ChangeColorRGB;
            m_ucAptitude3.m_hDrawGroup += m_frmAssist.DrawGroupLine;
            m_ucAptitude3.m_hResetDrawGroup += m_frmAssist.ResetGroupLine;
            m_ucAptitude3.m_hBackDrawGroup += m_frmAssist.RollbackGroupLine;

            m_nUCindex = 0;
            // Puts step 0 into plChild before the form is shown; Load then applies the same small
            // size and position again.
            ChangeStep();
        }
        #endregion

        #region 窗口应该方法
        /// <summary>
        /// Working example of the centring: a working area 1920 wide gives x = (1920 - 446) / 2 =
        /// 737, with y fixed at 256. The assist form is shown non-modally so both windows stay
        /// usable.
        /// </summary>
        private void FrmVcsAptitudeBase_Load(object sender, EventArgs e)
        {
            this.Text = System.Windows.Forms.Application.ProductName;
            this.Size = new System.Drawing.Size(446, 456);
            this.Location = new Point((SystemInformation.WorkingArea.Width - 446) / 2, 256);
            m_frmAssist.Show();

        }

        /// <summary>
        /// LastStep cannot fail, so the display is always refreshed; at step 0 the index stays 0
        /// and step 0 is simply shown again.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            LastStep();
            ChangeStep();
        }

        /// <summary>
        /// A false result means the current control rejected its input, so the step and the display
        /// stay as they are.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (NextStep())
            {
                ChangeStep();
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, which raises FormClosing and closes the
        /// assist form as well.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region 点阵调整流程函数
        /// <summary>
        /// Each branch asks the current control to accept its input before it advances. Mode 0
        /// jumps from step 1 straight to step 3, because the grouping step m_ucAptitude3 only feeds
        /// the mode 1 table.
        /// </summary>
        bool NextStep()
        {
            if (m_nUCindex == 0)
            {
                if (!m_ucAptitude1.CanNext()) return false;
                m_nUCindex = 1;

            }
            else if (m_nUCindex == 1)
            {
                if (m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    if (!m_ucAptitude2.Cannext()) return false;
                    m_nUCindex = 2;
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    if (!m_ucAptitude2_1.Cannext()) return false;
                    m_nUCindex = 3;
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 2)
                {
                }

            }
            else if (m_nUCindex == 2)
            {
                if (!m_ucAptitude3.Cannext()) return false;
                m_nUCindex = 3;
            }
            else if (m_nUCindex == 3)
            {
                if (!m_ucAptitudeRGB.CanNext()) return false;
                m_nUCindex = 4;
                // Leaving step 3 computes the final table, and setting DialogResult closes the
                // modal dialog. The table is read through GetPriraVia.
                if (m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    m_nPriraViaArray = CalPriraViaa(m_ucAptitude2_1.GetPriraVia());
                    return true;
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    this.DialogResult = DialogResult.OK;
                    m_nPriraViaArray = CalPriraViaa_Static(m_ucAptitude2.m_listCellPoint, m_ucAptitude3.m_listCellGroup);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors NextStep's routing: from step 3 it goes back to step 2 in mode 1 and to step 1
        /// in mode 0, so mode 0 never shows the grouping step.
        /// </summary>
        void LastStep()
        {
            if (m_nUCindex == 3)
            {
                if (m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    m_nUCindex = 2;
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    m_nUCindex = 1;
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 2)
                {
 
                }
            }
            else if (m_nUCindex == 2)
            {
                m_nUCindex = 1;
            }
            else if (m_nUCindex == 1)
            {
                m_nUCindex = 0;
            }
        }

        /// <summary>
        /// Steps 0 and 3 use a small 446x456 window centred near the top. Steps 1 and 2 stretch the
        /// window over the working area, at x = 0, starting below the height reserved for the
        /// assist form. The default height subtracts m_nLoadY for that reason.
        /// </summary>
        void ChangeStep()
        {
            int nwidth, nheight, nloadX, nloadY;
            nwidth = SystemInformation.WorkingArea.Width;
            nheight = SystemInformation.WorkingArea.Height - m_cScanAdvancedData.m_nLoadY;
            // Index 4 only stops the RGB control's automatic mode. The dialog is already closing
            // because NextStep set DialogResult.
            switch (m_nUCindex)
            {
                case 0:
                    plChild.Controls.Clear();
                    plChild.Controls.Add(m_ucAptitude1);
                    this.Size = new System.Drawing.Size(446, 456);
                    this.Location = new Point((nwidth - 446) / 2, 256);
                    btnLast.Enabled = false;
                    btnNext.Enabled = true;
                    btnNext.Text = _resources.GetString("String158");
                    break;
                case 1:
                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = _resources.GetString("String158");
                    plChild.Controls.Clear();
                    if (m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        plChild.Controls.Add(m_ucAptitude2);
                        m_ucAptitude2.RefreshInterface();
                        // The assist drawing is reset each time step 1 is entered, including when
                        // the user comes back from a later step.
                        m_frmAssist.ResetSingleLine(null, null);
                        nloadX = m_cScanAdvancedData.m_nLoadX;
                        nloadY = m_cScanAdvancedData.m_nLoadY;
                        if (m_cScanAdvancedData.m_nDataDirection == 0)
                        {
                            // When m_nDataDirection is 0, the assist height is one dot block per
                            // data group. For example, 16 * 4 gives 64, so the wizard starts at y
                            // = 64 and is 64 shorter than the working area. Otherwise the assist
                            // width is m_nDotX * m_nDataGroup, and the wizard loses that much
                            // width while keeping the default height.
                            nloadY = m_cScanAdvancedData.m_nDotY * m_cScanAdvancedData.m_nDataGroup;
                            m_frmAssist.SetSize(new Size(m_cScanAdvancedData.m_nLoadX, nloadY));
                            nheight = SystemInformation.WorkingArea.Height - nloadY;
                        }
                        else
                        {
                            nloadX = m_cScanAdvancedData.m_nDotX * m_cScanAdvancedData.m_nDataGroup;
                            m_frmAssist.SetSize(new Size(nloadX, m_cScanAdvancedData.m_nLoadY));
                            nwidth = SystemInformation.WorkingArea.Width - nloadX;
                        }
                        this.Size = new System.Drawing.Size(nwidth, nheight);
                        this.Location = new Point(0, nloadY);
                        // Runs after the form is resized, so the step control is given the panel's
                        // updated size.
                        m_ucAptitude2.SetSize(plChild.Size);
                    }
                    else if (m_cScanAdvancedData.m_nPriraViaType == 0)
                    {
                        // Coming back from step 3 leaves the RGB control in automatic mode, so it
                        // is stopped before the scan or group step is shown.
                        m_ucAptitudeRGB.StopAuto();
                        plChild.Controls.Add(m_ucAptitude2_1);
                        m_ucAptitude2_1.RefreshInterface();
                        m_frmAssist.ResetGlobalDraw(null, null);
                        m_frmAssist.SetSize(new Size(m_cScanAdvancedData.m_nLoadX, m_cScanAdvancedData.m_nLoadY));
                        this.Size = new System.Drawing.Size(nwidth, nheight);
                        this.Location = new Point(0, m_cScanAdvancedData.m_nLoadY);
                        m_ucAptitude2_1.SetSize(plChild.Size);
                    }
                    else if (m_cScanAdvancedData.m_nPriraViaType == 2)
                    {
                     
                    }
                    break;
                case 2:
                    // Needed when LastStep returns here from step 3 in mode 1, where StartAuto was
                    // called.
                    m_ucAptitudeRGB.StopAuto();
                    plChild.Controls.Clear();
                    plChild.Controls.Add(m_ucAptitude3);
                    m_ucAptitude3.RefreshInterface();
                    this.Size = new System.Drawing.Size(nwidth, nheight);
                    this.Location = new Point(0, m_cScanAdvancedData.m_nLoadY);
                    m_ucAptitude3.SetSize(plChild.Size);

                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                    btnNext.Text = _resources.GetString("String158");
                    break;
                case 3:
                    btnLast.Enabled = true;
                    btnNext.Enabled = true;
                    // The caption changes from String158 to String159 because the next click
                    // finishes the wizard.
                    btnNext.Text = _resources.GetString("String159");
                    plChild.Controls.Clear();
                    plChild.Controls.Add(m_ucAptitudeRGB);
                    // Entering step 3 stops the assist form's point display and starts the RGB
                    // control's automatic mode; stepping back or finishing calls StopAuto.
                    m_frmAssist.StopPriraVia();
                    m_ucAptitudeRGB.StartAuto();
                    this.Size = new System.Drawing.Size(446, 456);
                    this.Location = new Point((nwidth - 446) / 2, 256);
                    break;
                case 4:
                    m_ucAptitudeRGB.StopAuto();
                    break;
            }

        }
        /// <summary>
        /// Closes the assist form however this dialog is closed: OK, Cancel or the window's close
        /// button.
        /// </summary>
        void FrmVcsAptitudeBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_frmAssist.Close();
        }
        #endregion

        /// <summary>
        /// Builds m_TotalDot entries, each first set to ushort.MaxValue, which marks a slot with no
        /// point; every slot that is not written keeps that mark. Dot i of group g goes to slot i *
        /// m_nDataGroup + g, so the groups are interleaved per dot. Any exception, such as a slot
        /// past m_TotalDot, makes the method return null.
        /// </summary>
        private int[] CalPriraViaa_Static(List<Point> dot, List<Point> group)
        {
            int[] scanData;
            int i;
            int ndotX;
            try
            {
                scanData = new int[m_cScanAdvancedData.m_TotalDot];
                for (i = 0; i < scanData.Length; i++)
                {
                    scanData[i] = ushort.MaxValue;
                }
                // A group cell spans m_nDotY rows and m_nDotX + m_nEmptyDotX columns, so empty
                // columns widen the horizontal step between groups.
                ndotX = m_cScanAdvancedData.m_nDotX + m_cScanAdvancedData.m_nEmptyDotX;
                if (!m_cScanAdvancedData.m_nIsReverse)
                {
                    for (int igroup = 0; igroup < group.Count; igroup++)
                    {
                        for (int i_dot = 0; i_dot < dot.Count; i_dot++)
                        {
                            int index;
                            int npoint;
                            index = i_dot * m_cScanAdvancedData.m_nDataGroup + igroup;
                            npoint = 0;
                            // A dot with either coordinate at ushort.MaxValue is a gap, and it
                            // stays a gap in every group.
                            if (dot[i_dot].Y == ushort.MaxValue || dot[i_dot].X == ushort.MaxValue)
                            {
                                npoint = ushort.MaxValue;
                            }
                            else
                            {
                                // Working example: with m_nDotY 8, a cell width of 10, m_nLoadX
                                // 64, group (1,2) and dot (3,1), Y = 1 + 2 * 8 = 17 and X = 3 + 1
                                // * 10 = 13. Direction 0 gives 17 * 64 + 13 = 1101. The other
                                // direction numbers points column by column, X * m_nLoadY + Y.
                                if (m_cScanAdvancedData.m_nDataDirection == 0)
                                {
                                    int npointY, npointX;
                                    npointY = dot[i_dot].Y + group[igroup].Y * m_cScanAdvancedData.m_nDotY;
                                    npointX = dot[i_dot].X + group[igroup].X * ndotX;
                                    npoint = npointY * m_cScanAdvancedData.m_nLoadX + npointX;
                                }
                                else
                                {
                                    int npointY, npointX;
                                    npointY = dot[i_dot].Y + group[igroup].Y * m_cScanAdvancedData.m_nDotY;
                                    npointX = dot[i_dot].X + group[igroup].X * ndotX;
                                    npoint = npointX * m_cScanAdvancedData.m_nLoadY + npointY;
                                }
                            }
                            scanData[index] = npoint;
                        }
                    }
                }
                else
                {
                    // When m_nIsReverse is set, the two-slot layout of ContinueTransfer replaces
                    // the single slot per dot.
                    ContinueTransfer(dot, group, scanData);
                }
                return scanData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 组内是否需要翻转数据
        /// </summary>
        private void ReverseGroupStatic(List<Point> dot, List<Point> group, int[] scanData)
        {
            int nDotX = m_cScanAdvancedData.m_nDotX + m_cScanAdvancedData.m_nEmptyDotX;
            for (int igroup = 0; igroup < group.Count; igroup++)
            {
                int[] index = new int[dot.Count];
                int[] indata = new int[dot.Count];

                for (int i_dot = 0; i_dot < dot.Count; i_dot++)
                {
                    index[i_dot] = i_dot * m_cScanAdvancedData.m_nDataGroup + igroup;
                    int npoint = 0;
                    if (dot[i_dot].Y == ushort.MaxValue || dot[i_dot].X == ushort.MaxValue)
                    {
                        npoint = ushort.MaxValue;
                    }
                    else
                    {
                        int npointY, npointX;
                        npointY = dot[i_dot].Y + group[igroup].Y * m_cScanAdvancedData.m_nDotY;
                        npointX = dot[i_dot].X + group[igroup].X * nDotX;
                        npoint = npointY * m_cScanAdvancedData.m_nLoadX + npointX;
                    }
                    indata[i_dot] = npoint;
                }

                if (group[0].X != group[igroup].X)
                {
                    for (int i_reverse = 0; i_reverse < m_cScanAdvancedData.m_nDotY; i_reverse++)
                    {
                        Array.Reverse(indata, i_reverse * nDotX, nDotX);
                    }
                }
                for (int i_reverse = 0; i_reverse < index.Length; i_reverse++)
                {
                    scanData[index[i_reverse]] = indata[i_reverse];
                }
            }
        }

        /// <summary>
        /// Each dot position takes two slots with a stride of 2 * m_nDataGroup. The even slot 2g
        /// holds this position's point, and the odd slot 2g + 1 holds the previous position's
        /// point. The extra position dot.Count gets the gap mark. Column steps here use m_nDotX
        /// alone, without empty columns. The table must hold (dot.Count + 1) * 2 * m_nDataGroup
        /// entries, or the index error reaches the caller's catch.
        /// </summary>
        private void ContinueTransfer(List<Point> dot, List<Point> group, int[] scanData)
        {

            int nDotX = m_cScanAdvancedData.m_nDotX;
            for (int igroup = 0; igroup < group.Count; igroup++)
            {
                int[] npoint = new int[dot.Count + 1];
                // Runs one step past the last dot so that the trailing position gets a gap mark,
                // which the odd slot of position 0 later reuses.
                for (int i_dot = 0; i_dot <= dot.Count; i_dot++)
                {
                    int index = i_dot * (m_cScanAdvancedData.m_nDataGroup * 2) + igroup * 2;
                    int indata = ushort.MaxValue;
                    if (i_dot == dot.Count)
                    {
                        npoint[i_dot] = indata;
                        scanData[index] = indata;
                        continue;
                    }
                    if (dot[i_dot].Y == ushort.MaxValue || dot[i_dot].X == ushort.MaxValue)
                    {
                        indata = ushort.MaxValue;
                    }
                    else
                    {
                        int npointY, npointX;
                        npointY = dot[i_dot].Y + group[igroup].Y * m_cScanAdvancedData.m_nDotY;
                        npointX = dot[i_dot].X + group[igroup].X * nDotX;
                        if (m_cScanAdvancedData.m_nDataDirection == 0)
                        {
                            indata = npointY * m_cScanAdvancedData.m_nLoadX + npointX;
                        }
                        else
                        {
                            indata = npointX * m_cScanAdvancedData.m_nLoadY + npointY;
                        }
                    }
                    npoint[i_dot] = indata;
                    scanData[index] = indata;
                }

                // Worked example with dots A and B and one group: the even slots 0, 2 and 4 get A,
                // B and gap, and the odd slots 1, 3 and 5 get gap, A and B. The result is A, gap,
                // B, A, gap, B.
                for (int i_dot = 0; i_dot <= dot.Count; i_dot++)
                {
                    int index = i_dot * (m_cScanAdvancedData.m_nDataGroup * 2) + igroup * 2 + 1;
                    if (i_dot == 0)
                    {
                        scanData[index] = npoint[dot.Count];
                    }
                    else
                    {
                        scanData[index] = npoint[i_dot - 1];
                    }
                }

            }
        }

        /// <summary>
        /// Takes one point list per entry of dot and interleaves them round-robin: row i writes
        /// element i of each list in turn. Lists shorter than the longest are padded with the gap
        /// mark. For example, lists of length 3 and 1 give L0[0], L1[0], L0[1], gap, L0[2], gap.
        /// Points map to Y * m_nLoadX + X, and slots after the last row stay gaps.
        /// </summary>
        private int[] CalPriraViaa(List<Point>[] dot)
        {
            try
            {
                int[] scanData;
                scanData = new int[m_cScanAdvancedData.m_TotalDot];
                for (int i = 0; i < scanData.Length; i++)
                {
                    scanData[i] = ushort.MaxValue;
                }
                int ncount;
                // An empty array throws here, and more rows than m_TotalDot overflow; both end in
                // the catch and return null.
                ncount = dot[0].Count;
                for (int i = 1; i < dot.Length; i++)
                {
                    if (ncount < dot[i].Count)
                    {
                        ncount = dot[i].Count;
                    }
                }
                int istart = 0;
                for (int i = 0; i < ncount; i++)
                {
                    for (int j = 0; j < dot.Length; j++)
                    {
                        if (i < dot[j].Count)
                        {
                            // Only X is checked for the gap mark here, unlike the mode 1 path,
                            // which also checks Y.
                            if (dot[j][i].X == ushort.MaxValue)
                            {
                                scanData[istart++] = ushort.MaxValue;
                            }
                            else
                            {
                                scanData[istart++] = dot[j][i].Y * m_cScanAdvancedData.m_nLoadX + dot[j][i].X;
                            }
                        }
                        else
                        {
                            scanData[istart++] = ushort.MaxValue;
                        }
                    }
                }
                return scanData;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null before the wizard finishes, and also when the computation failed.
        /// </summary>
        public int[] GetPriraVia()
        {
            return m_nPriraViaArray;
        }

        /// <summary>
        /// Only the step 1 controls follow the panel when the form is resized; step 2 is sized once
        /// in ChangeStep, and steps 0 and 3 are not sized here.
        /// </summary>
        private void FrmVcsAptitudeBase_Resize(object sender, EventArgs e)
        {
            if (m_nUCindex == 1)
            {
                if (m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    m_ucAptitude2.SetSize(plChild.Size);
                }
                else if (m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    m_ucAptitude2_1.SetSize(plChild.Size);
                }
            }
        }

        /// <summary>
        /// Runs the same table computation that finishing does for the current mode, but the result
        /// is not stored and the dialog stays open.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (m_cScanAdvancedData.m_nPriraViaType == 0)
            {
                CalPriraViaa(m_ucAptitude2_1.GetPriraVia());
            }
            else if (m_cScanAdvancedData.m_nPriraViaType == 1)
            {
                CalPriraViaa_Static(m_ucAptitude2.m_listCellPoint, m_ucAptitude3.m_listCellGroup);
            }
        }

    }


}
