/*
 * A step-by-step dialog shows one page at a time in plChild and turns the user's placements of
 * dots, groups, scan lines and clocks into an int table that callers read through GetPriraVia.
 * Every page and the companion FrmAptitudeAssist window receive the same CMicroAdvancedData
 * argument, and the constructor routes each page's drawing events to that window so it paints
 * while the user works. Next and Back move m_nUCindex through NextStep and LastStep, which choose
 * the route from m_nPriraViaType and m_bClockExtendEn; ChangeStep then swaps the page and resizes
 * both windows. On the colour page NextStep builds the table with one of the CalPriraViaa methods
 * and sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.DAL.UI;
using BelreDor.UControl.BaseForm;

namespace BelreDor.Aptitude
{
    /// <summary>
    /// Layout and button texts come from resources in InitializeComponent, while the page controls
    /// are created in the constructor and added to plChild only when their step is shown.
    /// </summary>
    public class FrmAptitudeBase : FrmDialog
    {
        /// <summary>
        /// Holds at most one page; ChangeStep clears it before adding the next, and its size is
        /// what the step 2 to 4 pages receive through SetSize.
        /// </summary>
        private Panel plChild;
        /// <summary>
        /// Container for the Test, Cancel, Back and Next buttons.
        /// </summary>
        private Panel panel12;
        private Button btnCancel;
        private Button btnLast;
        private Button btnNext;
        private Button btnTest;
        /// <summary>
        /// Page for step 0; its CanNext gates the move to step 1.
        /// </summary>
        private UCAptitudePar m_ucAptitude1;
        /// <summary>
        /// Page for step 1; ChangeStep starts its auto mode on entry and stops it when step 0 or
        /// step 2 is shown.
        /// </summary>
        private UCAptitudeOE m_ucAptitude2;
        /// <summary>
        /// Step 2 page for type 1; its m_listCellPoint and m_listVertcalAddr feed the static and
        /// scan calculations.
        /// </summary>
        private UCAptitudeScanSingle m_ucAptitude3;
        /// <summary>
        /// Step 2 page for type 0; its GetPriraVia result is the input to CalPriraViaa.
        /// </summary>
        private UCAptitudeScanGlobal m_ucAptitude3_1;
        /// <summary>
        /// Step 2 page for type 2; on finishing, its CalculateDotData result becomes the table when
        /// not null.
        /// </summary>
        private ucAptitudeScanSpecial m_ucAptitude3_2;
        /// <summary>
        /// Step 3 page, reached only for type 1; supplies m_listCellGroup.
        /// </summary>
        private UCAptitudeGroup m_ucAptitude4;
        /// <summary>
        /// Colour page, step 5, the last page on every route; its CanNext gates the final
        /// calculation.
        /// </summary>
        private UCAptitudeRGB m_ucAptitudeRGB;
        /// <summary>
        /// Step 4 page, reached only when m_bClockExtendEn is set; supplies m_listCellClock.
        /// </summary>
        private UCAptitudeClock m_ucAptitudeClock;
        /// <summary>
        /// Separate drawing window shown in Load and closed in FormClosing; the pages' events call
        /// its draw, reset and rollback methods.
        /// </summary>
        private FrmAptitudeAssist m_frmAssist;
        /// <summary>
        /// Settings read for page routing, window sizes and every address formula below.
        /// </summary>
        private CMicroAdvancedData m_cScanAdvancedData;
        /// <summary>
        /// The computed table. It is null until a calculation runs and is set to null again when a
        /// static, scan or CalPriraViaa calculation fails.
        /// </summary>
        private int[] m_nPriraViaArray;
        /// <summary>
        /// Current step: 0 to 5 select pages in ChangeStep, and 6 marks a finished wizard with no
        /// page of its own.
        /// </summary>
        private int m_nUCindex;
        /// <summary>
        /// Resource manager over ShowBoxLanguage, used only to read the Next button captions.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        /// <summary>
        /// Disposed in Dispose; InitializeComponent never assigns it, so Dispose skips it while it
        /// is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Creates every page up front with the same data argument, then wires their events and
        /// shows step 0. Event wiring has to come after the pages exist, and ChangeStep has to come
        /// last because it reads the pages, the buttons and _resources.
        /// </summary>
        public FrmAptitudeBase(CMicroAdvancedData data)
        {
            InitializeComponent();
            // Must be created before the ChangeStep call at the end of the constructor, because
            // ChangeStep reads the Next caption from it and would otherwise hit a null reference.
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBoxLanguage));
            this.m_cScanAdvancedData = data;
            this.m_frmAssist = new FrmAptitudeAssist(data);
            this.m_ucAptitude1 = new UCAptitudePar(data);
            this.m_ucAptitude2 = new UCAptitudeOE(data);
            this.m_ucAptitudeRGB = new UCAptitudeRGB(data);
            this.m_ucAptitude3 = new UCAptitudeScanSingle(data);
            this.m_ucAptitude3_1 = new UCAptitudeScanGlobal(data);
            this.m_ucAptitude3_2 = new ucAptitudeScanSpecial(data);
            this.m_ucAptitude4 = new UCAptitudeGroup(data);
            this.m_ucAptitudeClock = new UCAptitudeClock(data);

            // Single dot page: dot marks, resets, rollbacks, scan line marks and empty dots are
            // all painted by the assist window.
            this.m_ucAptitude3.DrawPoint += new EventHandler(this.m_frmAssist.DrawSingleDot);
            this.m_ucAptitude3.ResetDraw += new EventHandler(this.m_frmAssist.ResetSingleLine);
            this.m_ucAptitude3.RollbackPoint += new EventHandler(this.m_frmAssist.RollbackSingleLine);
            this.m_ucAptitude3.DrawPointV += new EventHandler(this.m_frmAssist.DrawScanLine);
            this.m_ucAptitude3.RollbackScanLinePoint += new EventHandler(this.m_frmAssist.RollbackScanLine);
            this.m_ucAptitude3.DrawEmptryPoint += new EventHandler(this.m_frmAssist.DrawEmptryDot);
            // Global page: marks, resets and rollbacks go to the assist window's global drawing
            // methods.
            this.m_ucAptitude3_1.DrawPoint += new EventHandler(this.m_frmAssist.DrawGlobalDot);
            this.m_ucAptitude3_1.ResetDraw += new EventHandler(this.m_frmAssist.ResetGlobalDraw);
            this.m_ucAptitude3_1.RollbackPoint += new EventHandler(this.m_frmAssist.RollbackGlobalPoint);
            // State changes on the step 1 page and colour changes on the colour page are forwarded
            // so the assist window shows them.
            this.m_ucAptitude2.ChangeState += new EventHandler(this.m_frmAssist.ChangeState);
            this.m_ucAptitudeRGB.ChangeRGB += new EventHandler(this.m_frmAssist.ChangeColorRGB);
            // The group and clock pages expose their events through fields prefixed m_h; each gets
            // a draw, a rollback and a reset handler.
            this.m_ucAptitude4.m_hDrawGroup += new EventHandler(this.m_frmAssist.DrawGroupLine);
            this.m_ucAptitude4.m_hResetDrawGroup += new EventHandler(this.m_frmAssist.ResetGroupLine);
            this.m_ucAptitude4.m_hBackDrawGroup += new EventHandler(this.m_frmAssist.RollbackGroupLine);
            this.m_ucAptitudeClock.m_hDrawClock += new EventHandler(this.m_frmAssist.DrawClockLine);
            this.m_ucAptitudeClock.m_hBackDrawClock += new EventHandler(this.m_frmAssist.RollbackClockLine);
            this.m_ucAptitudeClock.m_hResetDrawClock += new EventHandler(this.m_frmAssist.ResetClockLine);

            // ChangeStep reads m_nUCindex, so it is set to step 0 first.
            this.m_nUCindex = 0;
            this.ChangeStep();
        }

        /// <summary>
        /// 窗体装载时
        /// </summary>
        private void FrmAptitudeBase_Load(object sender, EventArgs e)
        {
            // Restores the small 446 x 456 size, centred horizontally at y 256; for example, a
            // working area 1920 wide gives x = (1920 - 446) / 2 = 737. The assist window is shown
            // non-modally, so both windows stay open together.
            this.Text = Application.ProductName;
            this.Size = new Size(446, 456);
            this.Location = new Point((SystemInformation.WorkingArea.Width - 446) / 2, 256);
            this.m_frmAssist.Show();
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // LastStep changes only m_nUCindex; ChangeStep then redraws, so Back on step 0 just
            // redraws step 0.
            LastStep();
            ChangeStep();
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The page is redrawn only when NextStep accepts the move. On finishing, NextStep
            // returns true with m_nUCindex at 6, which ChangeStep has no case for, so the page
            // stays while the DialogResult set in NextStep ends the dialog.
            if (NextStep())
            {
                ChangeStep();
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        /// <returns>可以下一步返回true，否则返回false</returns>
        private bool NextStep()
        {
            // Each branch first asks the current page's CanNext or Cannext and returns false
            // without moving when it refuses, so m_nUCindex only advances past pages that
            // accepted. Step 0 goes to 1, 1 goes to 2, 3 goes to 4 or 5 like type 0 does from 2,
            // and 4 goes to 5. With an m_nPriraViaType outside 0 to 2, step 2 has no branch and
            // the method returns true without moving.
            if (this.m_nUCindex == 0)
            {
                if (!this.m_ucAptitude1.CanNext())
                {
                    return false;
                }

                this.m_nUCindex = 1;
            }
            else if (this.m_nUCindex == 1)
            {
                if (!this.m_ucAptitude2.CanNext())
                {
                    return false;
                }

                this.m_nUCindex = 2;
            }
            else if (this.m_nUCindex == 2)
            {
                // Priravia type 1 goes through the single dot and group pages, type 0 through the
                // global page, and type 2 through the special page, which skips the clock page.
                if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    if (!this.m_ucAptitude3.Cannext())
                    {
                        return false;
                    }
                    this.m_nUCindex = 3;
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    if (!this.m_ucAptitude3_1.Cannext())
                    {
                        return false;
                    }
                    // With the clock extension off, the colour page follows the global page
                    // directly.
                    if (this.m_cScanAdvancedData.m_bClockExtendEn)
                    {
                        this.m_nUCindex = 4;
                    }
                    else
                    {
                        this.m_nUCindex = 5;
                    }
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 2)
                {
                    if (!this.m_ucAptitude3_2.CanNext())
                    {
                        return false;
                    }
                    this.m_nUCindex = 5;
                }
            }
            else if (this.m_nUCindex == 3)
            {
                if (!this.m_ucAptitude4.Cannext())
                {
                    return false;
                }
                // The clock page is inserted after the group page only when the clock extension is
                // enabled.
                if (m_cScanAdvancedData.m_bClockExtendEn)
                {
                    this.m_nUCindex = 4;
                }
                else
                {
                    this.m_nUCindex = 5;
                }
            }
            else if (this.m_nUCindex == 4)
            {
                if (!this.m_ucAptitudeClock.Cannext())
                {
                    return false;
                }
                this.m_nUCindex = 5;
            }
            else if (this.m_nUCindex == 5)
            {
                if (!this.m_ucAptitudeRGB.CanNext())
                {
                    return false;
                }
                // Advancing to 6 before the calculation means each failure below has to restore 5
                // explicitly.
                this.m_nUCindex = 6;

                // DialogResult is set after the table is computed; a failed calculation keeps the
                // wizard on the colour page.
                if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    this.m_nPriraViaArray = this.CalPriraViaa(this.m_ucAptitude3_1.GetPriraVia());
                    if (this.m_nPriraViaArray == null)
                    {
                        this.m_nUCindex = 5;
                        return false;
                    }
                    this.DialogResult = DialogResult.OK;
                    return true;
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    // An m_nScanNumMultiplier of 0 selects the static table. Any other value
                    // selects the scan table, which also takes the vertical address list from the
                    // single dot page.
                    if (this.m_cScanAdvancedData.m_nScanNumMultiplier == 0)
                    {
                        this.m_nPriraViaArray = this.CalPriraViaa_Static(this.m_ucAptitude3.m_listCellPoint, this.m_ucAptitude4.m_listCellGroup, this.m_ucAptitudeClock.m_listCellClock);
                        if (this.m_nPriraViaArray == null)
                        {
                            this.m_nUCindex = 5;
                            return false;
                        }
                        this.DialogResult = DialogResult.OK;
                        return true;
                    }
                    else
                    {
                        //Scan mode
                        this.m_nPriraViaArray = this.CalPriraViaa_Scan(this.m_ucAptitude3.m_listCellPoint, this.m_ucAptitude4.m_listCellGroup, this.m_ucAptitude3.m_listVertcalAddr, this.m_ucAptitudeClock.m_listCellClock);
                        if (this.m_nPriraViaArray == null)
                        {
                            this.m_nUCindex = 5;
                            return false;
                        }
                        this.DialogResult = DialogResult.OK;
                        return true;
                    }
                }
                else
                {
                    // This branch covers type 2 and any other type. DialogResult is set before
                    // CalculateDotData runs, and a null result leaves m_nPriraViaArray at its
                    // previous value while the method still returns true.
                    this.DialogResult = DialogResult.OK;
                    int[] dotData = this.m_ucAptitude3_2.CalculateDotData();
                    if (dotData != null)
                    {
                        this.m_nPriraViaArray = dotData;
                    }
                    return true;
                }
            }
            // Every successful move that does not finish the wizard ends here, as does a call
            // while m_nUCindex is 6, or is 2 with a type outside 0 to 2.
            return true;
        }

        /// <summary>
        /// 上一步
        /// </summary>
        private void LastStep()
        {
            // Retraces NextStep's route backwards without asking any page to validate. Steps 0 and
            // 6 have no branch, so Back there leaves the index unchanged.
            if (this.m_nUCindex == 5)
            {
                // With the clock extension enabled, the previous page is the clock page whatever
                // the type; otherwise type 1 returns to its group page and types 0 and 2 return to
                // step 2.
                if (this.m_cScanAdvancedData.m_bClockExtendEn)
                {
                    this.m_nUCindex = 4;
                }
                else
                {
                    if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        this.m_nUCindex = 3;
                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                    {
                        this.m_nUCindex = 2;
                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 2)
                    {
                        this.m_nUCindex = 2;
                    }
                }
            }
            else if (this.m_nUCindex == 4)
            {
                // From the clock page, type 1 returns to the group page and types 0 and 2 return
                // to step 2.
                if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    this.m_nUCindex = 3;
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    this.m_nUCindex = 2;
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 2)
                {
                    this.m_nUCindex = 2;
                }
            }
            else if (this.m_nUCindex == 3)
            {
                // The group page is reached only for type 1, whose step 2 is the single dot page.
                this.m_nUCindex = 2;
            }
            else if (this.m_nUCindex == 2)
            {
                this.m_nUCindex = 1;
            }
            else if (this.m_nUCindex == 1)
            {
                this.m_nUCindex = 0;
            }
        }

        /// <summary>
        /// 改变步骤
        /// </summary>
        private void ChangeStep()
        {

            // Swaps the page in plChild for m_nUCindex, sets Back, Next and the Next caption,
            // starts or stops the auto modes of the step 1 and colour pages, and resizes this form
            // and the assist window. Steps 0, 1 and 5 use a fixed 446 x 456 window centred at y
            // 256; steps 2 to 4 stretch across the working area below the assist window. Index 6
            // has no case, so nothing changes.
            int nWorkX, nWorkY;
            nWorkX = SystemInformation.WorkingArea.Width;
            // Default height left below an assist window m_nLoadY tall; for example, a working
            // area 1040 high with m_nLoadY 128 gives 912. The type 1 scan page recomputes this.
            nWorkY = SystemInformation.WorkingArea.Height - this.m_cScanAdvancedData.m_nLoadY;
            switch (this.m_nUCindex)
            {
                case 0:
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitude1);
                    this.Size = new Size(446, 456);
                    this.Location = new Point((nWorkX - 446) / 2, 256);

                    // Back is disabled only on step 0; every other shown step enables it.
                    this.btnLast.Enabled = false;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");
                    // Stops the step 1 auto mode so it does not keep running after Back returns
                    // here.
                    this.m_ucAptitude2.StopAuto();
                    break;
                case 1:
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitude2);
                    // The assist drawing and the colour page's auto mode are stopped so that only
                    // the step 1 page runs automatically while it is shown.
                    this.m_frmAssist.StopPriraVia();
                    this.m_ucAptitudeRGB.StopAuto();
                    this.m_ucAptitude2.StartAuto();
                    this.Size = new Size(446, 456);
                    this.Location = new Point((nWorkX - 446) / 2, 256);
                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text =  _resources.GetString("String158");
                    break;
                case 2:
                    // Leaving step 1 forward must stop its auto mode before a scan page takes
                    // over.
                    this.m_ucAptitude2.StopAuto();
                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");
                    this.plChild.Controls.Clear();
                    if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        this.plChild.Controls.Add(this.m_ucAptitude3);
                        this.m_ucAptitude3.RefreshInterface();
                        this.m_frmAssist.ResetSingleLine(null, null);
                        // The assist height is m_nDotY x (multiplier + 1) x m_nDataGroup, times
                        // (m_nClockExtend + 1) when the clock extension is on. For example,
                        // m_nDotY 8, multiplier 1, m_nDataGroup 4 and m_nClockExtend 1 give 8 x 2
                        // x 4 x 2 = 128. The initial m_nLoadY is always overwritten by one of the
                        // two branches.
                        int nFormHeight = this.m_cScanAdvancedData.m_nLoadY;
                        if (this.m_cScanAdvancedData.m_bClockExtendEn)
                        {
                            nFormHeight = this.m_cScanAdvancedData.m_nDotY * (this.m_cScanAdvancedData.m_nScanNumMultiplier + 1) * this.m_cScanAdvancedData.m_nDataGroup * (this.m_cScanAdvancedData.m_nClockExtend + 1);
                        }
                        else
                        {
                            nFormHeight = this.m_cScanAdvancedData.m_nDotY * (this.m_cScanAdvancedData.m_nScanNumMultiplier + 1) * this.m_cScanAdvancedData.m_nDataGroup;
                        }
                        this.m_frmAssist.SetSize(new Size(this.m_cScanAdvancedData.m_nLoadX, nFormHeight));

                        // This form sits directly below the assist window and takes the rest of
                        // the working area; with 128 above and a working area 1040 high, it is 912
                        // high at y 128.
                        nWorkY = SystemInformation.WorkingArea.Height - nFormHeight;
                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, nFormHeight);
                        // SetSize follows the form resize, so the page gets the panel's size as it
                        // is after that change.
                        this.m_ucAptitude3.SetSize(this.plChild.Size);
                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                    {
                        // Types 0 and 2 size the assist window to m_nLoadX x m_nLoadY and place
                        // this form below it with the default nWorkY.
                        this.plChild.Controls.Add(this.m_ucAptitude3_1);
                        this.m_ucAptitude3_1.RefreshInterface();
                        this.m_frmAssist.ResetGlobalDraw(null, null);
                        this.m_frmAssist.SetSize(new Size(this.m_cScanAdvancedData.m_nLoadX, this.m_cScanAdvancedData.m_nLoadY));
                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                        this.m_ucAptitude3_1.SetSize(this.plChild.Size);
                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 2)
                    {
                        this.plChild.Controls.Add(this.m_ucAptitude3_2);
                        this.m_ucAptitude3_2.RefreshInterface();
                        this.m_frmAssist.ResetGlobalDraw(null, null);
                        this.m_frmAssist.SetSize(new Size(this.m_cScanAdvancedData.m_nLoadX, this.m_cScanAdvancedData.m_nLoadY));
                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                        this.m_ucAptitude3_2.SetSize(this.plChild.Size);
                    }
                    break;
                case 3:
                    // The group page uses the same below-the-assist placement as types 0 and 2,
                    // based on m_nLoadY.
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitude4);
                    this.m_ucAptitude4.RefreshInterface();
                    this.Size = new Size(nWorkX, nWorkY);
                    this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                    this.m_ucAptitude4.SetSize(this.plChild.Size);

                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");

                    break;
                case 4:
                    this.plChild.Controls.Clear();
                    // The clock page is placed the same way as the group page.
                    this.plChild.Controls.Add(this.m_ucAptitudeClock);
                    this.m_ucAptitudeClock.RefreshInterface();
                    this.Size = new Size(nWorkX, nWorkY);
                    this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                    this.m_ucAptitudeClock.SetSize(this.plChild.Size);

                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");
                    break;
                case 5:
                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    // The colour page is the last step, so Next shows String159 instead of
                    // String158.
                    this.btnNext.Text = _resources.GetString("String159");
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitudeRGB);
                    // The assist drawing stops and the colour page's auto mode starts; going Back
                    // to step 1 stops that auto mode again.
                    this.m_frmAssist.StopPriraVia();
                    this.m_ucAptitudeRGB.StartAuto();
                    this.Size = new Size(446, 456);
                    this.Location = new Point((nWorkX - 446) / 2, 256);
                    break;
            }
        }

        /// <summary>
        /// Shows pages by a numbering that differs from m_nUCindex: 0 and 1 as in the other
        /// overload, 2 the scan page for type 1 or 0, 3 the colour page for type 0 or the group
        /// page for type 1, and 4 the colour page for type 1. It never changes m_nUCindex, and a
        /// step and type pair with no branch leaves the screen as it was. Unlike the other
        /// overload, its type 1 scan page sizes the assist window to m_nLoadX x m_nLoadY.
        /// </summary>
        private void ChangeStep(int nStep)
        {
            int nWorkX, nWorkY;
            nWorkX = SystemInformation.WorkingArea.Width;
            nWorkY = SystemInformation.WorkingArea.Height - this.m_cScanAdvancedData.m_nLoadY;
            switch (nStep)
            {
                case 0:
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitude1);
                    this.Size = new Size(446, 456);
                    this.Location = new Point((nWorkX - 446) / 2, 256);

                    this.btnLast.Enabled = false;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");
                    this.m_ucAptitude2.StopAuto();
                    break;
                case 1:
                    this.plChild.Controls.Clear();
                    this.plChild.Controls.Add(this.m_ucAptitude2);
                    this.m_frmAssist.StopPriraVia();
                    this.m_ucAptitudeRGB.StopAuto();
                    this.m_ucAptitude2.StartAuto();
                    this.Size = new Size(446, 456);
                    this.Location = new Point((nWorkX - 446) / 2, 256);
                    this.btnLast.Enabled = true;
                    this.btnNext.Enabled = true;
                    this.btnNext.Text = _resources.GetString("String158");
                    break;
                case 4:
                    if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.btnNext.Text = _resources.GetString("String159");
                        this.plChild.Controls.Clear();
                        this.plChild.Controls.Add(this.m_ucAptitudeRGB);
                        this.m_frmAssist.StopPriraVia();
                        this.m_ucAptitudeRGB.StartAuto();
                        this.Size = new Size(446, 456);
                        this.Location = new Point((nWorkX - 446) / 2, 256);
                    }
                    break;
                case 2:
                    if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.btnNext.Text = _resources.GetString("String158");
                        this.plChild.Controls.Clear();
                        this.plChild.Controls.Add(this.m_ucAptitude3);
                        this.m_ucAptitude3.RefreshInterface();
                        this.m_frmAssist.ResetSingleLine(null, null);
                        this.m_frmAssist.SetSize(new Size(this.m_cScanAdvancedData.m_nLoadX, this.m_cScanAdvancedData.m_nLoadY));

                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                        this.m_ucAptitude3.SetSize(this.plChild.Size);
                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                    {
                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.btnNext.Text = _resources.GetString("String158");
                        this.plChild.Controls.Clear();
                        this.plChild.Controls.Add(this.m_ucAptitude3_1);
                        this.m_ucAptitude3_1.RefreshInterface();
                        this.m_frmAssist.ResetGlobalDraw(null, null);
                        this.m_frmAssist.SetSize(new Size(this.m_cScanAdvancedData.m_nLoadX, this.m_cScanAdvancedData.m_nLoadY));

                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                        this.m_ucAptitude3_1.SetSize(this.plChild.Size);
                    }
                    break;
                case 3:
                    if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                    {
                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.btnNext.Text = _resources.GetString("String159");
                        this.plChild.Controls.Clear();
                        this.plChild.Controls.Add(this.m_ucAptitudeRGB);
                        this.m_ucAptitudeRGB.StartAuto();
                        this.Size = new Size(446, 456);
                        this.Location = new Point((nWorkX - 446) / 2, 256);
                        this.m_frmAssist.StopPriraVia();

                    }
                    else if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                    {
                        this.plChild.Controls.Clear();
                        this.plChild.Controls.Add(this.m_ucAptitude4);
                        this.m_ucAptitude4.RefreshInterface();
                        this.Size = new Size(nWorkX, nWorkY);
                        this.Location = new Point(0, this.m_cScanAdvancedData.m_nLoadY);
                        this.m_ucAptitude4.SetSize(this.plChild.Size);

                        this.btnLast.Enabled = true;
                        this.btnNext.Enabled = true;
                        this.btnNext.Text = _resources.GetString("String158");
                    }
                    break;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog; FormClosing then closes
            // the assist window.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 事件:关闭窗体时，关闭辅助窗口
        /// </summary>
        private void FrmAptitudeBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the assist window together with this dialog, whichever button or path ended
            // it.
            this.m_frmAssist.Close();
        }

        /// <summary>
        /// 计算扫描数据（不扫描时）
        /// </summary>
        private int[] CalPriraViaa_Static(List<Point> dot, List<Point> group, List<Point> clock)
        {
            // Builds a table of m_TotalDot entries, each a row-major address ny x m_nLoadX + nx
            // placed at the output slot for dot i of group j. Slots that are never written keep
            // 0xffff, as do dots whose X or Y is 0xffff. Any exception, such as a slot beyond
            // m_TotalDot, is shown in a message box and null is returned, which NextStep treats as
            // failure.
            try
            {
                int[] nScanDataArray = new int[this.m_cScanAdvancedData.m_TotalDot];
                for (int i = 0; i < nScanDataArray.Length; ++i)
                {
                    // Prefilling with 0xffff gives every slot the same value the loops write for
                    // skipped dots.
                    nScanDataArray[i] = 0xffff;
                }

                // Each group spans m_nDotX + m_nEmptyDotX columns, for example 16 + 0 = 16.
                int nExDotX = this.m_cScanAdvancedData.m_nDotX + this.m_cScanAdvancedData.m_nEmptyDotX;
                if (!m_cScanAdvancedData.m_bClockExtendEn)
                {
                    //分组点扫描一行的状态
                    if (!this.m_cScanAdvancedData.m_nIsReverse)
                    {
                        for (int j = 0; j < group.Count; ++j)
                        {
                            for (int i = 0; i < dot.Count; ++i)
                            {
                                // Output is interleaved by group: with m_nDataGroup 4, dot 2 of
                                // group 1 goes to slot 2 x 4 + 1 = 9.
                                int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;

                                int ntmp = 0;
                                if (dot[i].Y == 0xffff || dot[i].X == 0xffff)
                                {
                                    ntmp = 0xffff;
                                }
                                else
                                {
                                    // Example: dot (3,1), group (1,0), m_nDotY 8, nExDotX 16 and
                                    // m_nLoadX 128 give ny 1, nx 19 and address 1 x 128 + 19 =
                                    // 147.
                                    int ny = dot[i].Y + group[j].Y * this.m_cScanAdvancedData.m_nDotY;
                                    int nx = dot[i].X + group[j].X * nExDotX;
                                    ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                }
                                nScanDataArray[nScanIndex] = ntmp;

                            }
                        }
                    }
                    else
                    {
                        // Without the clock extension, reversed wiring is handled by reversing
                        // runs of values in ReverseGroupStatic.
                        this.ReverseGroupStatic(dot, group, nScanDataArray);
                    }

                }
                else
                {
                    // Number of row bands per group when clock skew is 0; with m_nClockExtend 1 it
                    // is 2.
                    int clockOffset = m_cScanAdvancedData.m_nClockExtend + 1;

                    //分组点扫描一行的状态
                    for (int k = 0; k < clock.Count; ++k)
                    {
                        for (int j = 0; j < group.Count; ++j)
                        {
                            for (int i = 0; i < dot.Count; ++i)
                            {
                                int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;
                                // Each clock k adds a block of m_nDataGroup x nExDotX x m_nDotY
                                // slots; for example, 4 x 16 x 8 = 512, so clock 1 starts at slot
                                // 512.
                                nScanIndex += k * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;

                                int ntmp = 0;
                                if (dot[i].Y == 0xffff || dot[i].X == 0xffff)
                                {
                                    ntmp = 0xffff;
                                }
                                else
                                {
                                    int ny;
                                    // Skew 0 widens each group band by clockOffset; otherwise
                                    // clock rows step by (m_nClockSkew + 1) bands and the group
                                    // band is not widened. With dot Y 2, group Y 2, clock Y 1,
                                    // m_nDotY 8 and clockOffset 2, skew 0 gives 2 + (4 + 1) x 8 =
                                    // 42, while skew 1 gives 2 + (2 + 2) x 8 = 34.
                                    if (m_cScanAdvancedData.m_nClockSkew == 0)
                                    {
                                        ny = dot[i].Y + (group[j].Y * clockOffset + clock[k].Y) * this.m_cScanAdvancedData.m_nDotY;
                                    }
                                    else
                                    {
                                        ny = dot[i].Y + (group[j].Y + clock[k].Y * (m_cScanAdvancedData.m_nClockSkew + 1)) * this.m_cScanAdvancedData.m_nDotY;
                                    }
                                    int nx = dot[i].X + group[j].X * nExDotX;
                                    ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;

                                    // In reverse mode, each group whose X differs from the first
                                    // group's X has its dot column mirrored within m_nDotX. With
                                    // m_nDotX 16, dot X 0 maps to column offset 15 and dot X 15
                                    // maps to 0; groups in the first group's column keep nx.
                                    if (m_cScanAdvancedData.m_nIsReverse)
                                    {
                                        if (group[0].X != group[j].X)
                                        {
                                            ntmp = ny * m_cScanAdvancedData.m_nLoadX + group[j].X * nExDotX + m_cScanAdvancedData.m_nDotX - dot[i].X - 1;
                                        }
                                        else
                                        {
                                            ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                        }
                                    }
                                    else
                                    {
                                        ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                    }
                                }
                                nScanDataArray[nScanIndex] = ntmp;

                            }
                        }
                    }
                }
                // Every path that completes without an exception returns the full table, including
                // any slots still at 0xffff.
                return nScanDataArray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Fills scanData like the non-clock path of CalPriraViaa_Static, but buffers each group's
        /// values first. For groups whose X differs from group[0].X, it reverses each of m_nDotY
        /// runs of trueDotX values; with trueDotX 4, a run a, b, c, d becomes d, c, b, a.
        /// Array.Reverse throws if dot.Count is shorter than m_nDotY x trueDotX, and that exception
        /// reaches the catch in CalPriraViaa_Static.
        /// </summary>
        private void ReverseGroupStatic(List<Point> dot, List<Point> group, int[] scanData)
        {
            for (int j = 0; j < group.Count; ++j)
            {
                // The buffers are rebuilt for each group, so reversing one group never touches
                // another group's values.
                int[] forTempIndex = new int[dot.Count];
                int[] forTempValue = new int[dot.Count];
                //点地址不是等距排列，需要转换分组的扫描点，才能正常点亮
                int trueDotX = this.m_cScanAdvancedData.m_nDotX + this.m_cScanAdvancedData.m_nEmptyDotX;

                for (int i = 0; i < dot.Count; ++i)
                {
                    forTempIndex[i] = i * m_cScanAdvancedData.m_nDataGroup + j;

                    int ntmp = 0;
                    if (dot[i].Y == 0xffff || dot[i].X == 0xffff)
                    {
                        ntmp = 0xffff;
                    }
                    else
                    {
                        int ny = dot[i].Y + group[j].Y * this.m_cScanAdvancedData.m_nDotY;
                        int nx = dot[i].X + group[j].X * trueDotX;
                        ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                    }
                    forTempValue[i] = ntmp;

                }

                // The first group's column is the reference: only groups in other columns are
                // reversed.
                if (group[0].X != group[j].X)
                {
                    for (int nx = 0; nx < this.m_cScanAdvancedData.m_nDotY; nx++)
                    {
                        Array.Reverse(forTempValue, nx * trueDotX, trueDotX);
                    }
                }
                // Slots are computed before the reversal and stay fixed; only the values move
                // between them.
                for (int i = 0; i < forTempIndex.Length; i++)
                {
                    scanData[forTempIndex[i]] = forTempValue[i];
                }
            }

        }
        /// <summary>
        /// 计算扫描数据（扫描时）
        /// </summary>
        /// <param name="dot"></param>
        /// <param name="group"></param>
        /// <param name="nAddrV">扫描行地址</param>
        /// <returns></returns>
        private int[] CalPriraViaa_Scan(List<Point> dot, List<Point> group, List<Point> nAddrV, List<Point> clock)
        {
            // Works like CalPriraViaa_Static, but each dot line is split into nScanNumMultiplier
            // interleaved sub-lines, and nAddrV[s] chooses which sub-line pass s fills.
            // m_nScanDirection 0 splits rows and 1 splits columns; any other direction returns the
            // table with every slot at 0xffff. Exceptions are shown in a message box and null is
            // returned.
            try
            {
                int[] nScanDataArray = new int[this.m_cScanAdvancedData.m_TotalDot];
                for (int i = 0; i < nScanDataArray.Length; ++i)
                {
                    nScanDataArray[i] = 0xffff;
                }

                // The stored multiplier is one less than the number of passes; a stored 1 gives 2
                // passes.
                int nScanNumMultiplier = this.m_cScanAdvancedData.m_nScanNumMultiplier + 1;
                int nExDotX = this.m_cScanAdvancedData.m_nDotX + this.m_cScanAdvancedData.m_nEmptyDotX;

                if (this.m_cScanAdvancedData.m_nScanDirection == 0)
                {
                    if (!this.m_cScanAdvancedData.m_nIsReverse)
                    {
                        if (!this.m_cScanAdvancedData.m_bClockExtendEn)
                        {
                            //分组点扫描一行的状态
                            for (int s = 0; s < nScanNumMultiplier; ++s)
                            {
                                for (int j = 0; j < group.Count; ++j)
                                {
                                    for (int i = 0; i < dot.Count; ++i)
                                    {
                                        int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;
                                        // Each pass s adds m_nDataGroup x nExDotX x m_nDotY slots;
                                        // with 4 x 16 x 8 = 512, pass 1 places dot 2 of group 1 at
                                        // 512 + 9 = 521.
                                        nScanIndex += s * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;

                                        int ntmp = 0;
                                        if (dot[i].Y == 4095 || dot[i].X == 0xffff)
                                        {
                                            ntmp = 0xffff;
                                        }
                                        else
                                        {
                                            // Example: 2 passes, dot Y 5, group Y 1, m_nDotY 8 and
                                            // nAddrV[s].Y 3 give ndot 2 and ny (8 + 2) x 2 + 1 =
                                            // 21.
                                            int ndot = dot[i].Y / nScanNumMultiplier;
                                            int ny = (group[j].Y * this.m_cScanAdvancedData.m_nDotY + ndot) * nScanNumMultiplier + nAddrV[s].Y % nScanNumMultiplier;
                                            int nx = dot[i].X + group[j].X * nExDotX;
                                            ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                        }
                                        nScanDataArray[nScanIndex] = ntmp;
                                    }
                                }
                            }
                        }
                        else
                        {
                            int clockOffset = m_cScanAdvancedData.m_nClockExtend + 1;

                            //分组点扫描一行的状态
                            for (int k = 0; k < clock.Count; ++k)
                            {
                                for (int s = 0; s < nScanNumMultiplier; ++s)
                                {
                                    for (int j = 0; j < group.Count; ++j)
                                    {
                                        for (int i = 0; i < dot.Count; ++i)
                                        {
                                            // Each clock k adds one block and each pass s adds
                                            // clockOffset blocks; with a block of 512 and
                                            // clockOffset 2, pass 1 at clock 1 starts at 512 +
                                            // 1024 = 1536.
                                            int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;
                                            nScanIndex += k * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;
                                            nScanIndex += s * clockOffset * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;

                                            int ntmp = 0;
                                            if (dot[i].Y == 0xffff || dot[i].X == 0xffff)
                                            {
                                                ntmp = 0xffff;
                                            }
                                            else
                                            {
                                                int ndot = dot[i].Y / nScanNumMultiplier;
                                                int ny;
                                                // Skew 0 stretches the group band by clockOffset and
                                                // adds clock rows in m_nDotY steps; otherwise clock
                                                // rows step by (m_nClockSkew + 1) x m_nDotY and the
                                                // group band is not stretched.
                                                if (m_cScanAdvancedData.m_nClockSkew == 0)
                                                {
                                                    ny = (group[j].Y * this.m_cScanAdvancedData.m_nDotY + ndot) * clockOffset * nScanNumMultiplier + nAddrV[s].Y % nScanNumMultiplier + clock[k].Y * this.m_cScanAdvancedData.m_nDotY; //每分组的LOAD延长周期数 * 每组数据的宽度 * 第几个组数据
                                                }
                                                else
                                                {
                                                    ny = (group[j].Y * this.m_cScanAdvancedData.m_nDotY + ndot)  * nScanNumMultiplier + nAddrV[s].Y % nScanNumMultiplier + clock[k].Y * (m_cScanAdvancedData.m_nClockSkew+1)* this.m_cScanAdvancedData.m_nDotY; //每分组的LOAD延长周期数 * 每组数据的宽度 * 第几个组数据
                                                }
                                                int nx = dot[i].X + group[j].X * nExDotX;
                                                ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                            }
                                            nScanDataArray[nScanIndex] = ntmp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reversed wiring in direction 0 goes through ReverseGroupScan, which
                        // takes no clock list, so clock rows are not applied on this route.
                        this.ReverseGroupScan(dot, group, nAddrV, nScanDataArray);
                    }
                }
                else if (this.m_cScanAdvancedData.m_nScanDirection == 1)
                {
                    // Direction 1 splits columns instead of rows and has no branch for
                    // m_nIsReverse.
                    if (!this.m_cScanAdvancedData.m_bClockExtendEn)
                    {
                        //分组点扫描一行的状态
                        for (int s = 0; s < nScanNumMultiplier; ++s)//倍频数
                        {
                            for (int j = 0; j < group.Count; ++j)//组数
                            {
                                for (int i = 0; i < dot.Count; ++i)//点数
                                {
                                    int ntmp = 0;
                                    if (dot[i].X == 0xffff || dot[i].Y == 4095)
                                    {
                                        ntmp = 0xffff;
                                    }
                                    else
                                    {
                                        // Example: 2 passes, dot X 5, group X 1, nExDotX 16 and
                                        // nAddrV[s].X 1 give ndot 2 and nx (16 + 2) x 2 + 1 = 37.
                                        int ndot = dot[i].X / nScanNumMultiplier;
                                        int ny = group[j].Y * this.m_cScanAdvancedData.m_nDotY + dot[i].Y;
                                        int nx = (group[j].X * nExDotX + ndot) * nScanNumMultiplier + nAddrV[s].X % nScanNumMultiplier;
                                        ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                    }
                                    int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;
                                    nScanIndex += s * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;
                                    nScanDataArray[nScanIndex] = ntmp;
                                }
                            }
                        }
                    }
                    else
                    {
                        int clockOffset = m_cScanAdvancedData.m_nClockExtend + 1;
                        for (int k = 0; k < clock.Count; ++k)
                        {
                            for (int s = 0; s < nScanNumMultiplier; ++s)
                            {
                                //分组点扫描一行的状态
                                for (int j = 0; j < group.Count; ++j)
                                {
                                    for (int i = 0; i < dot.Count; ++i)
                                    {
                                        int nScanIndex = i * m_cScanAdvancedData.m_nDataGroup + j;
                                        nScanIndex += k * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;
                                        nScanIndex += s * clockOffset * m_cScanAdvancedData.m_nDataGroup * nExDotX * m_cScanAdvancedData.m_nDotY;

                                        int ntmp = 0;
                                        if (dot[i].X == 0xffff || dot[i].Y == 4095)
                                        {
                                            ntmp = 0xffff;
                                        }
                                        else
                                        {
                                            int ndot = dot[i].X / nScanNumMultiplier;
                                            int ny;
                                            // Only rows take the clock offset here; columns keep
                                            // the same split as in the non-clock branch.
                                            if (m_cScanAdvancedData.m_nClockSkew == 0)
                                            {
                                                ny = dot[i].Y + group[j].Y * this.m_cScanAdvancedData.m_nDotY * clockOffset + clock[k].Y * this.m_cScanAdvancedData.m_nDotY; //每分组的LOAD延长周期数 * 每组数据的宽度 * 第几个组数据
                                            }
                                            else
                                            {
                                                ny = dot[i].Y + group[j].Y * this.m_cScanAdvancedData.m_nDotY + clock[k].Y * (m_cScanAdvancedData.m_nClockSkew + 1) * this.m_cScanAdvancedData.m_nDotY; //每分组的LOAD延长周期数 * 每组数据的宽度 * 第几个组数据
                                            }
                                            int nx = (group[j].X * nExDotX + ndot) * nScanNumMultiplier + nAddrV[s].X % nScanNumMultiplier;
                                            ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                                        }
                                        nScanDataArray[nScanIndex] = ntmp;
                                    }
                                }
                            }
                        }
                    }
                }



                // Reached for every direction; with a direction other than 0 or 1, nothing after
                // the prefill has written to the table.
                return nScanDataArray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Row-split version of ReverseGroupStatic for direction 0. For each pass and group, it
        /// computes the same addresses as the non-reversed row split and buffers them, then
        /// reverses m_nDotY runs of trueDotX values for groups whose X differs from group[0].X. It
        /// writes them at slots offset by pass, and a short dot list makes Array.Reverse throw into
        /// the caller's catch.
        /// </summary>
        private void ReverseGroupScan(List<Point> dot, List<Point> group, List<Point> nAddrV, int[] scanData)
        {
            int nScanNumMultiplier = this.m_cScanAdvancedData.m_nScanNumMultiplier + 1;
            //点地址不是等距排列，需要转换分组的扫描点，才能正常点亮
            int trueDotX = this.m_cScanAdvancedData.m_nDotX + this.m_cScanAdvancedData.m_nEmptyDotX;

            //分组点扫描一行的状态
            for (int s = 0; s < nScanNumMultiplier; ++s)
            {
                for (int j = 0; j < group.Count; ++j)
                {
                    int[] forTempIndex = new int[dot.Count];
                    int[] forTempValue = new int[dot.Count];
                    for (int i = 0; i < dot.Count; ++i)
                    {
                        int ntmp = 0;
                        if (dot[i].X == 0xffff || dot[i].Y == 4095)
                        {
                            ntmp = 0xffff;
                        }
                        else
                        {
                            int ndot = dot[i].Y / nScanNumMultiplier;
                            int ny = (group[j].Y * this.m_cScanAdvancedData.m_nDotY + ndot) * nScanNumMultiplier + nAddrV[s].Y % nScanNumMultiplier;
                            int nx = dot[i].X + group[j].X * trueDotX;
                            ntmp = ny * m_cScanAdvancedData.m_nLoadX + nx;
                        }
                        forTempIndex[i] = i * m_cScanAdvancedData.m_nDataGroup + j;
                        // Same pass offset as the non-reversed split: one block of m_nDataGroup x
                        // trueDotX x m_nDotY slots per pass.
                        forTempIndex[i] += s * m_cScanAdvancedData.m_nDataGroup * trueDotX * m_cScanAdvancedData.m_nDotY;

                        forTempValue[i] = ntmp;
                    }
                    // As in the static version, only groups outside the first group's column are
                    // reversed.
                    if (group[0].X != group[j].X)
                    {
                        for (int i = 0; i < this.m_cScanAdvancedData.m_nDotY; i++)
                        {
                            Array.Reverse(forTempValue, i * trueDotX, trueDotX);
                        }
                    }

                    for (int i = 0; i < forTempIndex.Length; i++)
                    {
                        scanData[forTempIndex[i]] = forTempValue[i];
                    }
                }
            }

        }

        /// <summary>
        /// 计算扫描数据
        /// </summary>
        /// <param name="dot"></param>
        /// <returns></returns>
        private int[] CalPriraViaa(List<Point>[] dot)
        {
            // Interleaves one point list per array entry: position i of every list is written in
            // list order before position i + 1, and lists shorter than the longest one pad with
            // 0xffff. Lists of lengths 2 and 1 give a0, b0, a1, 0xffff. Each point becomes Y x
            // m_nLoadX + X, or 0xffff when X is 0xffff. An empty array, a null list or more output
            // than m_TotalDot raises an exception, which is shown before null is returned.
            try
            {
                int[] nScanDataArray = new int[this.m_cScanAdvancedData.m_TotalDot];
                for (int i = 0; i < nScanDataArray.Length; ++i)
                {
                    nScanDataArray[i] = 0xffff;
                }

                // The longest list sets how many rounds are written, so every list contributes one
                // slot per round.
                int nMax = dot[0].Count;
                for (int i = 1; i < dot.Length; ++i)
                {
                    if (nMax < dot[i].Count)
                    {
                        nMax = dot[i].Count;
                    }
                }

                // Output slots are consumed in order, so the table is filled from slot 0 with no
                // gaps; slots past nMax x dot.Length keep 0xffff.
                int nIndex = 0;
                for (int i = 0; i < nMax; ++i)
                {
                    for (int j = 0; j < dot.Length; ++j)
                    {
                        if (i < dot[j].Count)
                        {
                            if (dot[j][i].X == 0xffff)
                            {
                                nScanDataArray[nIndex++] = 0xffff;
                            }
                            else
                            {
                                nScanDataArray[nIndex++] = dot[j][i].Y * this.m_cScanAdvancedData.m_nLoadX + dot[j][i].X;
                            }
                        }
                        else
                        {
                            nScanDataArray[nIndex++] = 0xffff;
                        }
                    }
                }
                return nScanDataArray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Wired to btnTest. Recomputes m_nPriraViaArray with the type 1 inputs from the single
        /// dot, group and clock pages, choosing static or scan by m_nScanNumMultiplier as NextStep
        /// does. It does not check m_nPriraViaType or close the dialog, and a failure shows the
        /// message and leaves the array null.
        /// </summary>
        public void PriraViaTest(object sender, EventArgs e)
        {
            if (this.m_cScanAdvancedData.m_nScanNumMultiplier == 0)
            {
                this.m_nPriraViaArray = this.CalPriraViaa_Static(this.m_ucAptitude3.m_listCellPoint, this.m_ucAptitude4.m_listCellGroup, this.m_ucAptitudeClock.m_listCellClock);
            }
            else
            {
                this.m_nPriraViaArray = this.CalPriraViaa_Scan(this.m_ucAptitude3.m_listCellPoint, this.m_ucAptitude4.m_listCellGroup, this.m_ucAptitude3.m_listVertcalAddr, this.m_ucAptitudeClock.m_listCellClock);
            }

        }

        /// <summary>
        /// Returns the table for the caller to read after the dialog closes. It is null when none
        /// has been computed or when the last static, scan or CalPriraViaa calculation failed.
        /// </summary>
        public int[] GetPriraVia()
        {
            return this.m_nPriraViaArray;
        }

        /// <summary>
        /// Only the step 2 pages of types 0 and 1 follow the panel size as the form is resized; the
        /// other pages get their size once in ChangeStep. ChangeStep's own resize can trigger this
        /// after m_nUCindex is already 2.
        /// </summary>
        private void FrmAptitudeBase_Resize(object sender, EventArgs e)
        {
            if (this.m_nUCindex == 2)
            {
                if (this.m_cScanAdvancedData.m_nPriraViaType == 1)
                {
                    this.m_ucAptitude3.SetSize(this.plChild.Size);
                }
                else if (this.m_cScanAdvancedData.m_nPriraViaType == 0)
                {
                    this.m_ucAptitude3_1.SetSize(this.plChild.Size);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then lets FrmDialog release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panels and buttons take their layout and texts from the FrmAptitudeBase resources, and
        /// the button and form events are wired here. SuspendLayout and ResumeLayout bracket the
        /// changes so layout runs once at the end. Both SetChildIndex calls move a control to index
        /// 0, so panel12 ends up ahead of plChild in the Controls collection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAptitudeBase));
            this.plChild = new Panel();
            this.panel12 = new Panel();
            this.btnTest = new Button();
            this.btnCancel = new Button();
            this.btnLast = new Button();
            this.btnNext = new Button();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // plChild
            // 
            resources.ApplyResources(this.plChild, "plChild");
            this.plChild.Name = "plChild";
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Controls.Add(this.btnTest);
            this.panel12.Controls.Add(this.btnCancel);
            this.panel12.Controls.Add(this.btnLast);
            this.panel12.Controls.Add(this.btnNext);
            this.panel12.Name = "panel12";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.ForeColor = SystemColors.ControlText;
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.PriraViaTest);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = SystemColors.ControlText;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnLast
            // 
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.ForeColor = SystemColors.ControlText;
            this.btnLast.Name = "btnLast";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ForeColor = SystemColors.ControlText;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // FrmAptitudeBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.plChild);
            this.ForeColor = SystemColors.ControlLightLight;
            this.IsResize = true;
            this.Name = "FrmAptitudeBase";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.FrmAptitudeBase_FormClosing);
            this.Load += new EventHandler(this.FrmAptitudeBase_Load);
            this.Resize += new EventHandler(this.FrmAptitudeBase_Resize);
            this.Controls.SetChildIndex(this.plChild, 0);
            this.Controls.SetChildIndex(this.panel12, 0);
            this.panel12.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
