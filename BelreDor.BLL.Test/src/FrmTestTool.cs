/*
 * Runs a set of display tests on a separate main form from a tabbed dialog. The constructor wraps
 * the main form in one CDraw that the gray, scan-line and cell test objects share, and Load1 then
 * restores the main form's bounds and the scan and cell settings from MainSetting. Selecting a tab
 * stops every test, copies the chosen test's settings into that page's controls and starts it.
 * After that, each control change rebuilds the settings from the controls and restarts the test.
 * The window page moves and resizes the main form through the IBorder methods, and closing the
 * dialog writes everything back to MainSetting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelreDor.UControl.BaseForm;

using System.Windows.Forms.VisualStyles;

namespace BelreDor.BLL.Test
{
    /// <summary>
    /// 用于测试的窗体
    /// </summary>
    public class FrmTestTool : FrmDialog,IBorder
    {
        #region 字段

        /// <summary>
        /// Set to _cGridTest when a scan-line page is selected and null before that, so TestScan
        /// depends on that page having been selected first.
        /// </summary>
        private IGridTest _iGridTest;

        /// <summary>
        /// Set to _cGrayTest when a single-gray page is selected; the radio and gray-value handlers
        /// call through it and throw NullReferenceException while it is still null.
        /// </summary>
        private IGrayTest _iGrayTest;

        /// <summary>
        /// Gray setting shared by the radio handlers and the gray-value handler; it is created
        /// fresh, as red with the current spin-box value, each time a single-gray page is entered.
        /// </summary>
        private SGray sg;

        /// <summary>
        /// Set to _cUnitTest on entry to a cell page; TestUnit replaces its Data and starts it.
        /// </summary>
        private IUnitTest _iUnitTest;

        /// <summary>
        /// The display form that the tests draw on and that the window page moves and resizes;
        /// Load1 and Save persist its bounds.
        /// </summary>
        private FrmMain _frmMain;

        /// <summary>
        /// Only ever assigned this form; the window handlers reach the main form's bounds through
        /// it, so a cell or window page must have been selected before they run.
        /// </summary>
        private IBorder _iBorder;

        /// <summary>
        /// One drawing helper over _frmMain, passed to all three tests so they all paint onto the
        /// same form.
        /// </summary>
        private CDraw _cDraw;

        #region 单个灰度测试(单灰)

        /// <summary>
        /// Created once in the constructor; the other-tests buttons call it directly rather than
        /// through _iGrayTest.
        /// </summary>
        private CGrayTest _cGrayTest;

        #endregion

        #region 扫描显示测试(扫线)

        /// <summary>
        /// Holds the scan-line settings that Load1 restores and Save persists through its Data
        /// property.
        /// </summary>
        private CGridTest _cGridTest;

        #endregion

        #region 单元格显示测试(单元格)

        /// <summary>
        /// Holds the cell settings; TestUnit replaces its Data and Save reads it back on close.
        /// </summary>
        private CUnitTest _cUnitTest;

        #endregion

        #endregion

        #region 构造

        /// <summary>
        /// 用于测试的窗口
        /// </summary>
        /// <param name="frmMain">显示器</param>
        public FrmTestTool(Form frmMain)
        {
            // InitializeComponent must run first because Load1 and the tab handler use the
            // controls it creates; it also sets initial values before wiring handlers, so no
            // handler fires while the test fields are still null.
            this.InitializeComponent();

            this.Text = Application.ProductName;

            // The cast throws InvalidCastException unless the caller passes a FrmMain.
            this._frmMain = (FrmMain)frmMain;

            // CDraw has to exist before the three tests, since each is built around it.
            this._cDraw = new CDraw(this._frmMain);

            this._cGrayTest = new CGrayTest(this._cDraw);

            this._cGridTest = new CGridTest(this._cDraw);

            this._cUnitTest = new CUnitTest(this._cDraw);

            // Load1 runs last because it assigns Data on the grid and cell tests created just
            // above.
            this.Load1();
        }

        /// <summary>
        /// 暂时使用
        /// </summary>
        private void Load1()
        {
            // Restores the bounds written by Save, so the main form reopens with the position and
            // size it had when the dialog was last closed.
            this._frmMain.Location = new Point(MainSetting.Default.X, MainSetting.Default.Y);
            this._frmMain.Size = new Size(MainSetting.Default.Width, MainSetting.Default.Height);

            SGrid data = new SGrid();
            data.FontColor = MainSetting.Default.Gird_ForeColor;
            data.BlackColor = MainSetting.Default.Gird_BlackColor;
            data.Speed = MainSetting.Default.Gird_Speed;
            data.ScaleWidth = MainSetting.Default.Gird_Scale;
            // The stored int is cast straight to the EGrid flags, the reverse of the int cast in
            // Save; an enum cast accepts any bit combination.
            data.GridType = ((EGrid)MainSetting.Default.Gird_Type);
            this._cGridTest.Data = data;

            SUnit temp = new SUnit();
            temp.FontColor = MainSetting.Default.Unit_ForeColor;
            temp.BlackColor = MainSetting.Default.Unit_BlackColor;
            temp.CNum = MainSetting.Default.Unit_CNum;
            temp.RNum = MainSetting.Default.Unit_RNum;
            temp.Width = MainSetting.Default.Unit_Width;
            temp.Height = MainSetting.Default.Unit_Height;
            this._cUnitTest.Data = temp;

            // The same visibility check repeats before each test, because btnShowPos hides the
            // main form.
            if (!this._frmMain.Visible)
            {
                this._frmMain.Show();
            }
        }

        /// <summary>
        /// Mirror of Load1: copies the main form's bounds and the current Data of the grid and cell
        /// tests into MainSetting and saves it; it is called only from FormClosed.
        /// </summary>
        private void Save()
        {
            MainSetting.Default.X = this._frmMain.Location.X;
            MainSetting.Default.Y = this._frmMain.Location.Y;

            MainSetting.Default.Width = this._frmMain.Size.Width;
            MainSetting.Default.Height = this._frmMain.Size.Height;

            SGrid data = this._cGridTest.Data;
            MainSetting.Default.Gird_ForeColor = data.FontColor;
            MainSetting.Default.Gird_BlackColor = data.BlackColor;
            MainSetting.Default.Gird_Speed = data.Speed;
            MainSetting.Default.Gird_Scale = data.ScaleWidth;
            // The flags are stored as their int value so that Load1 can cast them back.
            MainSetting.Default.Gird_Type = (int)data.GridType;

            SUnit temp = this._cUnitTest.Data;
            MainSetting.Default.Unit_ForeColor = temp.FontColor;
            MainSetting.Default.Unit_BlackColor = temp.BlackColor;
            MainSetting.Default.Unit_CNum = temp.CNum;
            MainSetting.Default.Unit_RNum = temp.RNum;
            MainSetting.Default.Unit_Width = temp.Width;
            MainSetting.Default.Unit_Height = temp.Height;

            MainSetting.Default.Save();
        }

        /// <summary>
        /// The cases match the page caption, which ApplyResources loads from the form's resources,
        /// so each test page has one case per caption language, with identical bodies. A caption
        /// changed in resources without updating its case leaves that page only stopping tests. The
        /// other-tests page has no case, so selecting it just stops all three tests.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Every page stops the three running tests first, so the timer of the page left does
            // not keep drawing over the test this page starts.
            this._cGrayTest.Stop();
            this._cGridTest.Stop();
            this._cUnitTest.Stop();

            switch (e.TabPage.Text)
            {
                case "单个灰度":
                    {
                        // Each test page shows the main form again, since btnShowPos may have
                        // hidden it.
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        // Assigned before rbRed is checked, because checking rbRed can raise
                        // rbRed_CheckedChanged, which calls through _iGrayTest and sg.
                        this._iGrayTest = this._cGrayTest;
                        sg = new SGray();
                        sg.Color = EColor.Red;
                        sg.Value = (int)Gray_ColorValue.Value;
                        // If red was already checked, no CheckedChanged fires, so the explicit
                        // SetGray below is what applies the setting in that case.
                        this.rbRed.Checked = true;
                        this._iGrayTest.SetGray(sg);
                    }
                    break;
                case "扫描线":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        // Assigned before the controls are filled, because each Value or Checked
                        // change below raises a handler that calls TestScan through _iGridTest.
                        this._iGridTest = this._cGridTest;
                        SGrid data = this._iGridTest.Data;
                        this.btForeColor.BackColor = data.FontColor;
                        this.btBackColor.BackColor = data.BlackColor;
                        
                        // NumericUpDown.Value throws ArgumentOutOfRangeException outside the
                        // designer range, so a stored ScaleWidth must lie in 2..1000 and Speed in
                        // 10..65535.
                        this.gridSpace.Value = data.ScaleWidth;
                        this.gradSpeed.Value = data.Speed;
                        // Each box is checked when its flag bit is set; for example, GridType =
                        // HorizontalBar | VerticalBar checks the row and column boxes and clears
                        // both diagonals.
                        int value = ((int)data.GridType);
                        cbgridRow.Checked = (value & (int)EGrid.HorizontalBar) == (int)EGrid.HorizontalBar;
                        cbgridCol.Checked = (((value & (int)EGrid.VerticalBar) == (int)EGrid.VerticalBar));
                        cbgridleft.Checked = (((value & (int)EGrid.LeftDiagonalBar) == (int)EGrid.LeftDiagonalBar));
                        cbgridRight.Checked = (((value & (int)EGrid.RightDiagonalBar) == (int)EGrid.RightDiagonalBar));

                        // Handlers fire only for values that changed, and they run while the
                        // controls are half filled, so this final call starts the test once with
                        // the full set even if nothing changed.
                        this.TestScan();
                    }
                    break;
                case "单元格显示":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        // As on the scan page, the test is assigned before the controls so that
                        // their ValueChanged handlers reach TestUnit with a non-null _iUnitTest.
                        this._iUnitTest = this._cUnitTest;
                        this._iBorder = this;
                        SUnit data = this._iUnitTest.Data;
                        this.Address_ForeColor.BackColor = data.FontColor;
                        this.Address_BlackColor.BackColor = data.BlackColor;
                        // Width and Height must lie in 10..512 and CNum and RNum in 1..255, the
                        // designer ranges, or setting Value throws ArgumentOutOfRangeException.
                        this.Address_ColPixel.Value = data.Width;
                        this.Address_RowPixel.Value = data.Height;
                        this.Adress_ColNum.Value = data.CNum;
                        this.Adress_RowNum.Value = data.RNum;
                        // This final call starts the test even when no control value changed.
                        this.TestUnit();
                    }
                    break;
                case "窗口设置":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        // _iBorder is this form, so these reads return the main form's bounds.
                        this._iBorder = this;
                        Point point = this._iBorder.GetLocation();
                        Size size = this._iBorder.GetSize();

                        // Each assignment raises a handler that writes the same value back to the
                        // main form, so filling the page does not move it; a width or height below
                        // 10 would throw ArgumentOutOfRangeException.
                        this.Form_x.Value = point.X;
                        this.Form_y.Value = point.Y;
                        this.Form_Width.Value = size.Width;
                        this.Form_Height.Value = size.Height;
                    }
                    break;

                // English-caption copy of the single-gray case; the two bodies must be kept in
                // step.
                case "SingleColor":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        this._iGrayTest = this._cGrayTest;
                        sg = new SGray();
                        sg.Color = EColor.Red;
                        sg.Value = (int)Gray_ColorValue.Value;
                        this.rbRed.Checked = true;
                        this._iGrayTest.SetGray(sg);
                    }
                    break;
                // English-caption copy of the scan-line case.
                case "ScanLine":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        this._iGridTest = this._cGridTest;
                        SGrid data = this._iGridTest.Data;
                        this.btForeColor.BackColor = data.FontColor;
                        this.btBackColor.BackColor = data.BlackColor;

                        this.gridSpace.Value = data.ScaleWidth;
                        this.gradSpeed.Value = data.Speed;
                        int value = ((int)data.GridType);
                        cbgridRow.Checked = (value & (int)EGrid.HorizontalBar) == (int)EGrid.HorizontalBar;
                        cbgridCol.Checked = (((value & (int)EGrid.VerticalBar) == (int)EGrid.VerticalBar));
                        cbgridleft.Checked = (((value & (int)EGrid.LeftDiagonalBar) == (int)EGrid.LeftDiagonalBar));
                        cbgridRight.Checked = (((value & (int)EGrid.RightDiagonalBar) == (int)EGrid.RightDiagonalBar));

                        this.TestScan();
                    }
                    break;
                // English-caption copy of the cell case.
                case "ShowCell":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        this._iUnitTest = this._cUnitTest;
                        this._iBorder = this;
                        SUnit data = this._iUnitTest.Data;
                        this.Address_ForeColor.BackColor = data.FontColor;
                        this.Address_BlackColor.BackColor = data.BlackColor;
                        this.Address_ColPixel.Value = data.Width;
                        this.Address_RowPixel.Value = data.Height;
                        this.Adress_ColNum.Value = data.CNum;
                        this.Adress_RowNum.Value = data.RNum;
                        this.TestUnit();
                    }
                    break;
                // English-caption copy of the window case.
                case "WindowSetting":
                    {
                        if (!this._frmMain.Visible)
                        {
                            this._frmMain.Show();
                        }

                        this._iBorder = this;
                        Point point = this._iBorder.GetLocation();
                        Size size = this._iBorder.GetSize();

                        this.Form_x.Value = point.X;
                        this.Form_y.Value = point.Y;
                        this.Form_Width.Value = size.Width;
                        this.Form_Height.Value = size.Height;
                    }
                    break;
            }
        }
        #endregion

        #region 单个灰度

        /// <summary>
        /// Like the other three colour handlers, this runs whenever the button's checked state
        /// flips in either direction, and it applies its colour with the current spin-box value.
        /// </summary>
        private void rbRed_CheckedChanged(object sender, EventArgs e)
        {
            this.sg.Color = EColor.Red;
            this.sg.Value = (int)this.Gray_ColorValue.Value;
            this._iGrayTest.SetGray(this.sg);
        }

        private void rbGreen_CheckedChanged(object sender, EventArgs e)
        {
            this.sg.Color = EColor.Green;
            this.sg.Value = (int)this.Gray_ColorValue.Value;
            this._iGrayTest.SetGray(this.sg);
        }

        private void rbBlue_CheckedChanged(object sender, EventArgs e)
        {
            this.sg.Color = EColor.Blue;
            this.sg.Value = (int)this.Gray_ColorValue.Value;
            this._iGrayTest.SetGray(this.sg);
        }

        /// <summary>
        /// The four radio buttons share groupBox1, so checking one unchecks the others and both of
        /// them raise CheckedChanged.
        /// </summary>
        private void rbWhite_CheckedChanged(object sender, EventArgs e)
        {
            this.sg.Color = EColor.White;
            this.sg.Value = (int)this.Gray_ColorValue.Value;
            this._iGrayTest.SetGray(this.sg);
        }

        /// <summary>
        /// Unlike the radio handlers, this takes the colour from the gray test's current Data
        /// instead of sg; for example, green at 255 with the box moved to 128 gives green at 128.
        /// </summary>
        private void Gray_ColorValue_ValueChanged(object sender, EventArgs e)
        {
            this.sg = this._iGrayTest.Data;
            // The box range 0..255 comes from the designer Maximum and the default Minimum of
            // zero.
            this.sg.Value = (int)this.Gray_ColorValue.Value;
            this._iGrayTest.SetGray(this.sg);
        }
        #endregion

        #region 扫描显示

        /// <summary>
        /// 测试扫线
        /// </summary>
        private void TestScan()
        {
            // Rebuilds the whole SGrid from the controls each time, so any single change restarts
            // the test with every current setting; the two colour buttons' BackColor values serve
            // as the stored colours.
            SGrid data = new SGrid();
            data.FontColor = this.btForeColor.BackColor;
            data.BlackColor = this.btBackColor.BackColor;
            data.ScaleWidth = (int)this.gridSpace.Value;
            data.Speed = (int)this.gradSpeed.Value;
            {
                // GridType starts from the new SGrid's default and gains one flag per checked box;
                // with no box checked, it stays at that default.
                if (this.cbgridRow.Checked)
                {
                    data.GridType |= EGrid.HorizontalBar;
                }
            }
            {
                if (this.cbgridCol.Checked)
                {
                    data.GridType |= EGrid.VerticalBar;
                }
            }
            {
                if (this.cbgridleft.Checked)
                {
                    data.GridType |= EGrid.LeftDiagonalBar;
                }
            }
            {
                if (this.cbgridRight.Checked)
                {
                    data.GridType |= EGrid.RightDiagonalBar;
                }
            }
            // SetGrid is called before Start, so the restarted test runs with the new settings.
            this._iGridTest.SetGrid(data);

            this._iGridTest.Start();
        }

        /// <summary>
        /// 测试扫描  设置foreColor
        /// </summary>
        private void btForeColor_Click(object sender, EventArgs e)
        {
            // Cancel leaves the colour and the running test unchanged; colorDialog1 is shared and
            // opens on the last colour picked with any of the four colour buttons.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.btForeColor.BackColor = this.colorDialog1.Color;

                this.TestScan();
            }
        }

        /// <summary>
        /// 测试扫描  设置backColor
        /// </summary>
        private void btBackColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.btBackColor.BackColor = this.colorDialog1.Color;

                this.TestScan();
            }
        }

        /// <summary>
        /// 测试扫描  设置扫描速度
        /// </summary>
        private void gradSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Fires on every step of the spin box, so each change restarts the scan test.
            this.TestScan();
        }

        /// <summary>
        /// 测试扫描  设置扫描间距
        /// </summary>
        private void gridSpace_ValueChanged(object sender, EventArgs e)
        {
            this.TestScan();
        }

        /// <summary>
        /// 测试扫描  横向扫描
        /// </summary>
        private void cbgridRow_CheckedChanged(object sender, EventArgs e)
        {           
            // Each toggle rebuilds the flags from all four boxes rather than flipping a single
            // bit.
            TestScan();
        }

        /// <summary>
        /// 测试扫描  纵向扫描
        /// </summary>
        private void cbgridCol_CheckedChanged(object sender, EventArgs e)
        {          
            this.TestScan();
        }

        /// <summary>
        /// 测试扫描   左向扫描
        /// </summary>
        private void cbgridleft_CheckedChanged(object sender, EventArgs e)
        {            
            this.TestScan();
        }

        /// <summary>
        /// 测试扫描   右向扫描
        /// </summary>
        private void cbgridRight_CheckedChanged(object sender, EventArgs e)
        {
            this.TestScan();
        }
        #endregion

        #region 单元格显示

        /// <summary>
        /// 测试单元格显示
        /// </summary>
        private void TestUnit()
        {
            // Builds a fresh SUnit from the six controls; the defaults give 8 columns by 8 rows of
            // 32 by 32 pixel cells, red on black.
            SUnit temp = new SUnit();
            temp.CNum = (int)this.Adress_ColNum.Value;
            temp.RNum = (int)this.Adress_RowNum.Value;
            temp.Width = (int)this.Address_ColPixel.Value;
            temp.Height = (int)this.Address_RowPixel.Value;
            temp.FontColor = this.Address_ForeColor.BackColor;
            temp.BlackColor = this.Address_BlackColor.BackColor;
            // Data is replaced before Start, and Save reads this Data back on close.
            this._iUnitTest.Data = temp;
            this._iUnitTest.Start();
        }

        /// <summary>
        /// 测试单元显示   设置文字颜色
        /// </summary>
        private void Address_ForeColor_Click(object sender, EventArgs e)
        {
            // Same dialog flow as the scan colour buttons: the button's BackColor stores the
            // choice that TestUnit reads.
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Address_ForeColor.BackColor = this.colorDialog1.Color;
                this.TestUnit();
            }
        }

        /// <summary>
        /// 测试单元显示   设置背景颜色
        /// </summary>
        private void Address_BlackColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.Address_BlackColor.BackColor = this.colorDialog1.Color;
                this.TestUnit();
            }
        }

        /// <summary>
        /// 测试单元显示   设置横向个数
        /// </summary>
        private void Adress_ColNum_ValueChanged(object sender, EventArgs e)
        {
            // Each spin change restarts the cell test with all six current values.
            this.TestUnit();
        }

        /// <summary>
        /// 测试单元显示   设置纵向个数
        /// </summary>
        private void Adress_RowNum_ValueChanged(object sender, EventArgs e)
        {
            this.TestUnit();
        }

        /// <summary>
        /// 测试单元显示   设置单元宽
        /// </summary>
        private void Address_ColPixel_ValueChanged(object sender, EventArgs e)
        {
            this.TestUnit();
        }

        /// <summary>
        /// 测试单元显示   设置单元高
        /// </summary>
        private void Address_RowPixel_ValueChanged(object sender, EventArgs e)
        {
            this.TestUnit();
        }

        #endregion

        #region 窗体位置设置
        /// <summary>
        /// The four IBorder methods forward to the main form, not to this dialog.
        /// </summary>
        public Point GetLocation()
        {
            return this._frmMain.Location;
        }

        public void SetLocation(Point point)
        {
            this._frmMain.Location = point;
        }

        public Size GetSize()
        {
            return this._frmMain.Size;
        }

        public void SetSize(Size size)
        {
            this._frmMain.Size = size;
        }

        private void Form_x_ValueChanged(object sender, EventArgs e)
        {
            // Point is a struct, so the copy returned by GetLocation is changed and written back
            // whole; only X changes, so (100, 50) with the box at 300 becomes (300, 50).
            Point point = this._iBorder.GetLocation();
            point.X = (int)this.Form_x.Value;
            this._iBorder.SetLocation(point);
        }

        /// <summary>
        /// Same copy-modify-write pattern, changing only Y.
        /// </summary>
        private void Form_y_ValueChanged(object sender, EventArgs e)
        {
            Point point = this._iBorder.GetLocation();
            point.Y = (int)this.Form_y.Value;
            this._iBorder.SetLocation(point);
        }

        private void Form_Width_ValueChanged(object sender, EventArgs e)
        {
            // Size is also a struct, so only Width is changed and the whole Size is written back.
            Size size = this._iBorder.GetSize();
            size.Width = (int)this.Form_Width.Value;
            this._iBorder.SetSize(size);
        }

        private void Form_Height_ValueChanged(object sender, System.EventArgs e)
        {
            Size size = this._iBorder.GetSize();
            size.Height = (int)this.Form_Height.Value;
            this._iBorder.SetSize(size);
        }

        /// <summary>
        /// Each assignment raises its handler only when the value differs, so the main form moves
        /// to (0, 0) and then resizes to 256 by 256 in separate steps.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.Form_x.Value = 0;
            this.Form_y.Value = 0;
            this.Form_Width.Value = 256;
            this.Form_Height.Value = 256;
        }
        #endregion

        /// <summary>
        /// Runs after the dialog has closed, so Save reads the test objects and the main form
        /// rather than the page controls.
        /// </summary>
        private void FrmTestTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Calls _cGrayTest directly instead of _iGrayTest, so it works before the single-gray page
        /// has ever been selected.
        /// </summary>
        private void btnAutoGray_Click(object sender, EventArgs e)
        {
            if (!this._frmMain.Visible)
            {
                this._frmMain.Show();
            }

            this._cGrayTest.AutoTest();
        }

        /// <summary>
        /// 点击灰度条按钮
        /// </summary>
        private void btnGrayBar_Click(object sender, EventArgs e)
        {
            if (!this._frmMain.Visible)
            {
                this._frmMain.Show();
            }

            // The gray test is stopped before the shared CDraw is switched to the gray bar.
            this._cGrayTest.Stop();

            this._cDraw.SetGrayBarType();
        }

        /// <summary>
        /// Hides the display, stops the gray test and opens a new FrmLocationTest on each click;
        /// the main form returns when a test page or another test button shows it.
        /// </summary>
        private void btnShowPos_Click(object sender, EventArgs e)
        {
            if (this._frmMain.Visible)
            {
                _frmMain.Hide();
            }

            this._cGrayTest.Stop();

            FrmLocationTest frm = new FrmLocationTest();
            frm.Show();
        }
        #region 设计器
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTestTool));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabOthertest = new System.Windows.Forms.TabPage();
            this.btnShowPos = new System.Windows.Forms.Button();
            this.btnGrayBar = new System.Windows.Forms.Button();
            this.btnAutoGray = new System.Windows.Forms.Button();
            this.tabSingle = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Gray_ColorValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.rbWhite = new System.Windows.Forms.RadioButton();
            this.rbBlue = new System.Windows.Forms.RadioButton();
            this.rbGreen = new System.Windows.Forms.RadioButton();
            this.rbRed = new System.Windows.Forms.RadioButton();
            this.tabScan = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbgridRight = new System.Windows.Forms.CheckBox();
            this.cbgridleft = new System.Windows.Forms.CheckBox();
            this.cbgridCol = new System.Windows.Forms.CheckBox();
            this.cbgridRow = new System.Windows.Forms.CheckBox();
            this.gridSpace = new System.Windows.Forms.NumericUpDown();
            this.gradSpeed = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btBackColor = new System.Windows.Forms.Button();
            this.btForeColor = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabUnitShow = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Address_RowPixel = new System.Windows.Forms.NumericUpDown();
            this.Address_ColPixel = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Address_BlackColor = new System.Windows.Forms.Button();
            this.Address_ForeColor = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Adress_RowNum = new System.Windows.Forms.NumericUpDown();
            this.Adress_ColNum = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabFrmSet = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Form_Height = new System.Windows.Forms.NumericUpDown();
            this.Form_Width = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Form_y = new System.Windows.Forms.NumericUpDown();
            this.Form_x = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabOthertest.SuspendLayout();
            this.tabSingle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gray_ColorValue)).BeginInit();
            this.tabScan.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradSpeed)).BeginInit();
            this.tabUnitShow.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Address_RowPixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address_ColPixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adress_RowNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adress_ColNum)).BeginInit();
            this.tabFrmSet.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Form_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form_Width)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Form_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form_x)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOthertest);
            this.tabControl1.Controls.Add(this.tabSingle);
            this.tabControl1.Controls.Add(this.tabScan);
            this.tabControl1.Controls.Add(this.tabUnitShow);
            this.tabControl1.Controls.Add(this.tabFrmSet);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabOthertest
            // 
            this.tabOthertest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabOthertest.Controls.Add(this.btnShowPos);
            this.tabOthertest.Controls.Add(this.btnGrayBar);
            this.tabOthertest.Controls.Add(this.btnAutoGray);
            resources.ApplyResources(this.tabOthertest, "tabOthertest");
            this.tabOthertest.Name = "tabOthertest";
            // 
            // btnShowPos
            // 
            this.btnShowPos.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnShowPos, "btnShowPos");
            this.btnShowPos.Name = "btnShowPos";
            this.btnShowPos.UseVisualStyleBackColor = false;
            this.btnShowPos.Click += new System.EventHandler(this.btnShowPos_Click);
            // 
            // btnGrayBar
            // 
            this.btnGrayBar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnGrayBar, "btnGrayBar");
            this.btnGrayBar.Name = "btnGrayBar";
            this.btnGrayBar.UseVisualStyleBackColor = false;
            this.btnGrayBar.Click += new System.EventHandler(this.btnGrayBar_Click);
            // 
            // btnAutoGray
            // 
            this.btnAutoGray.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnAutoGray, "btnAutoGray");
            this.btnAutoGray.Name = "btnAutoGray";
            this.btnAutoGray.UseVisualStyleBackColor = false;
            this.btnAutoGray.Click += new System.EventHandler(this.btnAutoGray_Click);
            // 
            // tabSingle
            // 
            this.tabSingle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabSingle.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabSingle, "tabSingle");
            this.tabSingle.Name = "tabSingle";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.groupBox1.Controls.Add(this.Gray_ColorValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbWhite);
            this.groupBox1.Controls.Add(this.rbBlue);
            this.groupBox1.Controls.Add(this.rbGreen);
            this.groupBox1.Controls.Add(this.rbRed);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Gray_ColorValue
            // 
            resources.ApplyResources(this.Gray_ColorValue, "Gray_ColorValue");
            this.Gray_ColorValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Gray_ColorValue.Name = "Gray_ColorValue";
            this.Gray_ColorValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Gray_ColorValue.ValueChanged += new System.EventHandler(this.Gray_ColorValue_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbWhite
            // 
            resources.ApplyResources(this.rbWhite, "rbWhite");
            this.rbWhite.BackColor = System.Drawing.Color.White;
            this.rbWhite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbWhite.Name = "rbWhite";
            this.rbWhite.TabStop = true;
            this.rbWhite.UseVisualStyleBackColor = false;
            this.rbWhite.CheckedChanged += new System.EventHandler(this.rbWhite_CheckedChanged);
            // 
            // rbBlue
            // 
            resources.ApplyResources(this.rbBlue, "rbBlue");
            this.rbBlue.BackColor = System.Drawing.Color.Blue;
            this.rbBlue.Name = "rbBlue";
            this.rbBlue.TabStop = true;
            this.rbBlue.UseVisualStyleBackColor = false;
            this.rbBlue.CheckedChanged += new System.EventHandler(this.rbBlue_CheckedChanged);
            // 
            // rbGreen
            // 
            resources.ApplyResources(this.rbGreen, "rbGreen");
            this.rbGreen.BackColor = System.Drawing.Color.Green;
            this.rbGreen.Name = "rbGreen";
            this.rbGreen.TabStop = true;
            this.rbGreen.UseVisualStyleBackColor = false;
            this.rbGreen.CheckedChanged += new System.EventHandler(this.rbGreen_CheckedChanged);
            // 
            // rbRed
            // 
            resources.ApplyResources(this.rbRed, "rbRed");
            this.rbRed.BackColor = System.Drawing.Color.Red;
            this.rbRed.Checked = true;
            this.rbRed.Name = "rbRed";
            this.rbRed.TabStop = true;
            this.rbRed.UseVisualStyleBackColor = false;
            this.rbRed.CheckedChanged += new System.EventHandler(this.rbRed_CheckedChanged);
            // 
            // tabScan
            // 
            this.tabScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabScan.Controls.Add(this.groupBox2);
            this.tabScan.Controls.Add(this.btBackColor);
            this.tabScan.Controls.Add(this.btForeColor);
            this.tabScan.Controls.Add(this.label3);
            this.tabScan.Controls.Add(this.label2);
            this.tabScan.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabScan, "tabScan");
            this.tabScan.Name = "tabScan";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbgridRight);
            this.groupBox2.Controls.Add(this.cbgridleft);
            this.groupBox2.Controls.Add(this.cbgridCol);
            this.groupBox2.Controls.Add(this.cbgridRow);
            this.groupBox2.Controls.Add(this.gridSpace);
            this.groupBox2.Controls.Add(this.gradSpeed);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbgridRight
            // 
            resources.ApplyResources(this.cbgridRight, "cbgridRight");
            this.cbgridRight.Name = "cbgridRight";
            this.cbgridRight.UseVisualStyleBackColor = true;
            this.cbgridRight.CheckedChanged += new System.EventHandler(this.cbgridRight_CheckedChanged);
            // 
            // cbgridleft
            // 
            resources.ApplyResources(this.cbgridleft, "cbgridleft");
            this.cbgridleft.Name = "cbgridleft";
            this.cbgridleft.UseVisualStyleBackColor = true;
            this.cbgridleft.CheckedChanged += new System.EventHandler(this.cbgridleft_CheckedChanged);
            // 
            // cbgridCol
            // 
            resources.ApplyResources(this.cbgridCol, "cbgridCol");
            this.cbgridCol.Checked = true;
            this.cbgridCol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbgridCol.Name = "cbgridCol";
            this.cbgridCol.UseVisualStyleBackColor = true;
            this.cbgridCol.CheckedChanged += new System.EventHandler(this.cbgridCol_CheckedChanged);
            // 
            // cbgridRow
            // 
            resources.ApplyResources(this.cbgridRow, "cbgridRow");
            this.cbgridRow.Name = "cbgridRow";
            this.cbgridRow.UseVisualStyleBackColor = true;
            this.cbgridRow.CheckedChanged += new System.EventHandler(this.cbgridRow_CheckedChanged);
            // 
            // gridSpace
            // 
            resources.ApplyResources(this.gridSpace, "gridSpace");
            this.gridSpace.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.gridSpace.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.gridSpace.Name = "gridSpace";
            this.gridSpace.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.gridSpace.ValueChanged += new System.EventHandler(this.gridSpace_ValueChanged);
            // 
            // gradSpeed
            // 
            resources.ApplyResources(this.gradSpeed, "gradSpeed");
            this.gradSpeed.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.gradSpeed.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.gradSpeed.Name = "gradSpeed";
            this.gradSpeed.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.gradSpeed.ValueChanged += new System.EventHandler(this.gradSpeed_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btBackColor
            // 
            this.btBackColor.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btBackColor, "btBackColor");
            this.btBackColor.Name = "btBackColor";
            this.btBackColor.UseVisualStyleBackColor = false;
            this.btBackColor.Click += new System.EventHandler(this.btBackColor_Click);
            // 
            // btForeColor
            // 
            this.btForeColor.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btForeColor, "btForeColor");
            this.btForeColor.Name = "btForeColor";
            this.btForeColor.UseVisualStyleBackColor = false;
            this.btForeColor.Click += new System.EventHandler(this.btForeColor_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabUnitShow
            // 
            this.tabUnitShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabUnitShow.Controls.Add(this.groupBox3);
            this.tabUnitShow.Controls.Add(this.Adress_RowNum);
            this.tabUnitShow.Controls.Add(this.Adress_ColNum);
            this.tabUnitShow.Controls.Add(this.label7);
            this.tabUnitShow.Controls.Add(this.label6);
            this.tabUnitShow.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabUnitShow, "tabUnitShow");
            this.tabUnitShow.Name = "tabUnitShow";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Address_RowPixel);
            this.groupBox3.Controls.Add(this.Address_ColPixel);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.Address_BlackColor);
            this.groupBox3.Controls.Add(this.Address_ForeColor);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Address_RowPixel
            // 
            resources.ApplyResources(this.Address_RowPixel, "Address_RowPixel");
            this.Address_RowPixel.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.Address_RowPixel.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Address_RowPixel.Name = "Address_RowPixel";
            this.Address_RowPixel.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.Address_RowPixel.ValueChanged += new System.EventHandler(this.Address_RowPixel_ValueChanged);
            // 
            // Address_ColPixel
            // 
            resources.ApplyResources(this.Address_ColPixel, "Address_ColPixel");
            this.Address_ColPixel.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.Address_ColPixel.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Address_ColPixel.Name = "Address_ColPixel";
            this.Address_ColPixel.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.Address_ColPixel.ValueChanged += new System.EventHandler(this.Address_ColPixel_ValueChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // Address_BlackColor
            // 
            this.Address_BlackColor.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.Address_BlackColor, "Address_BlackColor");
            this.Address_BlackColor.Name = "Address_BlackColor";
            this.Address_BlackColor.UseVisualStyleBackColor = false;
            this.Address_BlackColor.Click += new System.EventHandler(this.Address_BlackColor_Click);
            // 
            // Address_ForeColor
            // 
            this.Address_ForeColor.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.Address_ForeColor, "Address_ForeColor");
            this.Address_ForeColor.Name = "Address_ForeColor";
            this.Address_ForeColor.UseVisualStyleBackColor = false;
            this.Address_ForeColor.Click += new System.EventHandler(this.Address_ForeColor_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // Adress_RowNum
            // 
            resources.ApplyResources(this.Adress_RowNum, "Adress_RowNum");
            this.Adress_RowNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Adress_RowNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Adress_RowNum.Name = "Adress_RowNum";
            this.Adress_RowNum.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.Adress_RowNum.ValueChanged += new System.EventHandler(this.Adress_RowNum_ValueChanged);
            // 
            // Adress_ColNum
            // 
            resources.ApplyResources(this.Adress_ColNum, "Adress_ColNum");
            this.Adress_ColNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Adress_ColNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Adress_ColNum.Name = "Adress_ColNum";
            this.Adress_ColNum.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.Adress_ColNum.ValueChanged += new System.EventHandler(this.Adress_ColNum_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tabFrmSet
            // 
            this.tabFrmSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.tabFrmSet.Controls.Add(this.button1);
            this.tabFrmSet.Controls.Add(this.btnDefault);
            this.tabFrmSet.Controls.Add(this.groupBox5);
            this.tabFrmSet.Controls.Add(this.groupBox4);
            this.tabFrmSet.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabFrmSet, "tabFrmSet");
            this.tabFrmSet.Name = "tabFrmSet";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Form_Height);
            this.groupBox5.Controls.Add(this.Form_Width);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label14);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // Form_Height
            // 
            resources.ApplyResources(this.Form_Height, "Form_Height");
            this.Form_Height.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Form_Height.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Form_Height.Name = "Form_Height";
            this.Form_Height.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Form_Height.ValueChanged += new System.EventHandler(this.Form_Height_ValueChanged);
            // 
            // Form_Width
            // 
            resources.ApplyResources(this.Form_Width, "Form_Width");
            this.Form_Width.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Form_Width.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Form_Width.Name = "Form_Width";
            this.Form_Width.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Form_Width.ValueChanged += new System.EventHandler(this.Form_Width_ValueChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(157)))));
            this.groupBox4.Controls.Add(this.Form_y);
            this.groupBox4.Controls.Add(this.Form_x);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // Form_y
            // 
            resources.ApplyResources(this.Form_y, "Form_y");
            this.Form_y.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Form_y.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.Form_y.Name = "Form_y";
            this.Form_y.ValueChanged += new System.EventHandler(this.Form_y_ValueChanged);
            // 
            // Form_x
            // 
            resources.ApplyResources(this.Form_x, "Form_x");
            this.Form_x.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.Form_x.Minimum = new decimal(new int[] {
            65535,
            0,
            0,
            -2147483648});
            this.Form_x.Name = "Form_x";
            this.Form_x.ValueChanged += new System.EventHandler(this.Form_x_ValueChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // FrmTestTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "FrmTestTool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTestTool_FormClosed);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabOthertest.ResumeLayout(false);
            this.tabSingle.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gray_ColorValue)).EndInit();
            this.tabScan.ResumeLayout(false);
            this.tabScan.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradSpeed)).EndInit();
            this.tabUnitShow.ResumeLayout(false);
            this.tabUnitShow.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Address_RowPixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Address_ColPixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adress_RowNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adress_ColNum)).EndInit();
            this.tabFrmSet.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Form_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form_Width)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Form_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Form_x)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        #region 字段

        #region 选项卡

        /// <summary>
        /// Its Selected event drives tabControl1_Selected, where the page captions are the switch
        /// keys.
        /// </summary>
        private TabControl tabControl1;

        /// <summary>
        /// 选项卡：其他测试
        /// </summary>
        private TabPage tabOthertest;

        /// <summary>
        /// 选项卡：单个灰度显示
        /// </summary>
        private TabPage tabSingle;

        /// <summary>
        /// 选项卡：扫描显示
        /// </summary>
        private TabPage tabScan;

        /// <summary>
        /// 选项卡：单元测试
        /// </summary>
        private TabPage tabUnitShow;

        /// <summary>
        /// 选项卡：窗口设置
        /// </summary>
        private TabPage tabFrmSet;

        #endregion

        #region 单个灰度

        /// <summary>
        /// 选择单个灰度类型
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// 灰度值编辑框
        /// </summary>
        private NumericUpDown Gray_ColorValue;

        /// <summary>
        /// 请输入灰度:
        /// </summary>
        private Label label1;

        private RadioButton rbWhite;

        private RadioButton rbBlue;

        private RadioButton rbGreen;

        private RadioButton rbRed;

        #endregion

        #region 扫描显示测试

        private GroupBox groupBox2;

        /// <summary>
        /// The four direction boxes map one-to-one onto EGrid flags, both in TestScan and on scan
        /// page entry.
        /// </summary>
        private CheckBox cbgridRight;

        private CheckBox cbgridleft;

        private CheckBox cbgridCol;

        private CheckBox cbgridRow;

        /// <summary>
        /// Range 2..1000, default 16; it becomes SGrid.ScaleWidth.
        /// </summary>
        private NumericUpDown gridSpace;

        /// <summary>
        /// Range 10..65535, default 500; it becomes SGrid.Speed.
        /// </summary>
        private NumericUpDown gradSpeed;

        private Label label5;

        private Label label4;

        /// <summary>
        /// Its BackColor holds the scan background colour, black by default.
        /// </summary>
        private Button btBackColor;

        /// <summary>
        /// Its BackColor holds the scan foreground colour, white by default.
        /// </summary>
        private Button btForeColor;

        private Label label3;

        private Label label2;

        #endregion

        #region 单元格测试

        private GroupBox groupBox3;

        /// <summary>
        /// Cell height in pixels, range 10..512, default 32; it feeds SUnit.Height.
        /// </summary>
        private NumericUpDown Address_RowPixel;

        /// <summary>
        /// Cell width in pixels, range 10..512, default 32; it feeds SUnit.Width.
        /// </summary>
        private NumericUpDown Address_ColPixel;

        private Label label11;

        private Label label10;

        private Button Address_BlackColor;

        private Button Address_ForeColor;

        private Label label9;

        private Label label8;

        /// <summary>
        /// Row count, range 1..255, default 8; it feeds SUnit.RNum.
        /// </summary>
        private NumericUpDown Adress_RowNum;

        /// <summary>
        /// Column count, range 1..255, default 8; it feeds SUnit.CNum.
        /// </summary>
        private NumericUpDown Adress_ColNum;

        private Label label7;

        private Label label6;

        #endregion

        #region 窗体测试

        private Button button1;

        private Button btnDefault;

        private GroupBox groupBox5;

        /// <summary>
        /// Main form height, range 10..65535; each change resizes the main form at once.
        /// </summary>
        private NumericUpDown Form_Height;

        private NumericUpDown Form_Width;

        private Label label15;

        private Label label14;

        private GroupBox groupBox4;

        /// <summary>
        /// Main form Y coordinate; each change moves the main form at once.
        /// </summary>
        private NumericUpDown Form_y;

        private NumericUpDown Form_x;

        private Label label13;

        private Label label12;

        /// <summary>
        /// One colour dialog shared by the scan and cell colour buttons.
        /// </summary>
        private ColorDialog colorDialog1;

        #endregion

        #endregion

        #region 其他测试

        /// <summary>
        /// Hides the main form and opens the location test.
        /// </summary>
        private Button btnShowPos;
        
        private Button btnGrayBar;

        /// <summary>
        /// Starts the gray test's automatic run after showing the main form.
        /// </summary>
        private Button btnAutoGray;
        #endregion

        #endregion

    }
}
