/*
 * Collects a test setup in a WinForms control and sends it through ICorrection.MultTest on a
 * background worker. The setup covers the controller port, the distributor port and ID, a scan
 * address, a pixel start and end row and column, and eighteen colour values from 0 to 255. Load
 * builds two ordered arrays of the colour boxes and gives them lowercase tags. Reading, bulk
 * setting, stepping and reformatting the colour values all walk these arrays, so none of them can
 * run before Load. On a click, the boxes are read into a D_S_Test_UI on the UI thread, and that
 * snapshot goes to the worker while a modal progress form is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelreDor.Interface;
using BelreDor.DAL.UI.CorrectionData;
using System.Globalization;
using BelreDor.Properties;

namespace BelreDor.Correction 
{
    public partial class UserControl_MultTest : UserControl
    {
        #region 
        /// <summary>
        /// Set once by the constructor and used by backgroundWorker1_DoWork to run the test.
        /// </summary>
        private ICorrection _Icorrection;
        #endregion
        #region
        
        /// <summary>
        /// The nine high boxes, txth0 to txth8, in that order. Their position fixes which
        /// D_S_Test_UI field each value maps to: index 0 is RRH and index 8 is BBH.
        /// </summary>
        private TextBox[] _ColorCH;
        
        
        
        
        
        /// <summary>
        /// The nine low boxes, txtl0 to txtl8, in that order. They map to RRL through BBL and are
        /// read after the high boxes.
        /// </summary>
        private TextBox[] _ColorCL;
        
        
        
        
        
        /// <summary>
        /// Selects the display format in SetColorValueFormat: 0 shows decimal text and 1 shows
        /// hexadecimal text.
        /// </summary>
        private int _currentNumberStyles = 0;
        
        #endregion
        
        public UserControl_MultTest(ICorrection icorrection)
        {
            this._Icorrection = icorrection;
            // The ICorrection is stored before the controls are built, so it is already set when
            // backgroundWorker1_DoWork later uses it.
            InitializeComponent();
        }
        private void UserControl_MultTest_Load(object sender, EventArgs e)
        {
            // The port lists are bound here rather than in the designer, so each SelectedIndex is
            // a zero-based port number: 0 to 3 for the controller and 0 to 7 for the distributor.
            cboPort.DataSource = new string[] { "Port1", "Port2", "Port3", "Port4"  };
            cbxDisdributor.DataSource = new string[] { "Port1", "Port2", "Port3", "Port4", "Port5", "Port6", "Port7", "Port8" };
            // The arrays must be filled before InitControl and InitControlValue run, and before
            // any handler that walks them.
            _ColorCH = new TextBox[] { txth0, txth1, txth2, txth3, txth4, txth5, txth6, txth7, txth8 };
            _ColorCL = new TextBox[] { txtl0, txtl1, txtl2, txtl3, txtl4, txtl5, txtl6, txtl7, txtl8 };
            // Must run before SetColorValue, which matches these exact lowercase tags with a
            // case-sensitive string Equals.
            InitControl();
            InitControlValue();
        }
        private void InitControl()
        {
            #region 【设置 控件属性】
            // These tags replace the ones set in the designer. From here on, only the values below
            // count for the red, green and blue presets in SetColorValue.
            this.txth0.Tag = "rrh";
            this.txth1.Tag = "rgh";
            this.txth2.Tag = "rbh";
            this.txth3.Tag = "grh";
            this.txth4.Tag = "ggh";
            this.txth5.Tag = "gbh";
            this.txth6.Tag = "brh";
            this.txth7.Tag = "bgh";
            this.txth8.Tag = "bbh";
            this.txtl0.Tag = "rrl";
            this.txtl1.Tag = "rgl";
            this.txtl2.Tag = "rbl";
            this.txtl3.Tag = "grl";
            this.txtl4.Tag = "ggl";
            this.txtl5.Tag = "gbl";
            this.txtl6.Tag = "brl";
            this.txtl7.Tag = "bgl";
            this.txtl8.Tag = "bbl";
            #endregion
        }
        private void InitControlValue()
        {
            txtAll.Text = "0";
            // Every starting value comes from the default D_S_Test_UI, so the boxes show that
            // type's default field values.
            var STest_UI = default(D_S_Test_UI);
            this.txtPixelStartCol.Text = STest_UI.PixelStartCol.ToString();
            this.txtPixelStartRow.Text = STest_UI.PixelStartRow.ToString();
            this.txtPixelEndCol.Text = STest_UI.PixelEndCol.ToString();
            this.txtPixelEndRow.Text = STest_UI.PixelEndRow.ToString();
            // Setting SelectedIndex throws ArgumentOutOfRangeException if ControlerPort is outside
            // 0 to 3.
            this.cboPort.SelectedIndex = STest_UI.ControlerPort;
            this.txtScanAddress.Text = STest_UI.ScanAddress.ToString();
            
            this.txth0.Text = STest_UI.RRH.ToString();
            this.txth1.Text = STest_UI.RGH.ToString();
            this.txth2.Text = STest_UI.RBH.ToString();
            this.txth3.Text = STest_UI.GRH.ToString();
            this.txth4.Text = STest_UI.GGH.ToString();
            this.txth5.Text = STest_UI.GBH.ToString();
            this.txth6.Text = STest_UI.BRH.ToString();
            this.txth7.Text = STest_UI.BGH.ToString();
            this.txth8.Text = STest_UI.BBH.ToString();
            this.txtl0.Text = STest_UI.RRL.ToString();
            this.txtl1.Text = STest_UI.RGL.ToString();
            this.txtl2.Text = STest_UI.RBL.ToString();
            this.txtl3.Text = STest_UI.GRL.ToString();
            this.txtl4.Text = STest_UI.GGL.ToString();
            this.txtl5.Text = STest_UI.GBL.ToString();
            this.txtl6.Text = STest_UI.BRL.ToString();
            this.txtl7.Text = STest_UI.BGL.ToString();
            this.txtl8.Text = STest_UI.BBL.ToString();
        }

        private D_S_Test_UI GetControlValue()
        {
            // The colours are checked first. If any colour box is invalid, the whole read gives
            // D_S_Test_UI.Emply, which btnCheckSend_Click treats as "do not send".
            var colors = GetColorValue();
            if (colors == null)
            {
                return D_S_Test_UI.Emply;
            }
            int ScanAddress = 0;
            int PixelStartCol = 0;
            int PixelStartRow = 0;
            int PixelEndCol = 0;
            int PixelEndRow = 0;
            // The five fields are parsed in order inside one try block. A box that fails stops the
            // parsing: fields before it keep their values and it and later fields stay 0, with no
            // error shown. For example, if txtPixelStartCol is "abc", ScanAddress is kept and the
            // four pixel fields are 0.
            try
            {
                ScanAddress = Convert.ToUInt16(this.txtScanAddress.Text);
                PixelStartCol = Convert.ToUInt16(this.txtPixelStartCol.Text);
                PixelStartRow = Convert.ToUInt16(this.txtPixelStartRow.Text);
                PixelEndCol = Convert.ToUInt16(this.txtPixelEndCol.Text);
                PixelEndRow = Convert.ToUInt16(this.txtPixelEndRow.Text);
            }
            catch
            {

            }
            int DistributorID;
            // A failed parse leaves DistributorID at 0.
            int.TryParse(this.TxtDistributorID.Text, out DistributorID);
            // A SelectedIndex of -1 means nothing is selected, and it is passed on unchanged.
            return new D_S_Test_UI
            {
                ControlerPort = this.cboPort.SelectedIndex,
                DistributorPort = cbxDisdributor.SelectedIndex,
                DistributorID = DistributorID,
                ScanAddress = ScanAddress,
                PixelStartCol = PixelStartCol,
                PixelStartRow = PixelStartRow,
                PixelEndCol = PixelEndCol,
                PixelEndRow = PixelEndRow,
                RRH = colors[0],
                RGH = colors[1],
                RBH = colors[2],
                GRH = colors[3],
                GGH = colors[4],
                GBH = colors[5],
                BRH = colors[6],
                BGH = colors[7],
                BBH = colors[8],
                RRL = colors[9],
                RGL = colors[10],
                RBL = colors[11],
                GRL = colors[12],
                GGL = colors[13],
                GBL = colors[14],
                BRL = colors[15],
                BGL = colors[16],
                BBL = colors[17]
            };
        }
        /// <summary>
        /// Returns null if any box fails ushort.Parse, such as empty text, a minus sign or a value
        /// above 65535. Values from 256 to 65535 also return null rather than being clamped, so a
        /// non-null result always holds 18 entries.
        /// </summary>
        private int[] GetColorValue()
        {
            var list = new List<int>();
            int value = 0;
            try
            {
                #region 【获取 颜色信息】
                // High boxes fill indices 0 to 8 and low boxes fill 9 to 17. GetControlValue
                // relies on this layout.
                foreach (var item in this._ColorCH)
                {
                    value = ushort.Parse(item.Text);
                    if (value < 256)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                foreach (var item in this._ColorCL)
                {
                    value = ushort.Parse(item.Text);
                    if (value < 256)
                    {
                        list.Add(value);
                    }
                    else
                    {
                        return null;
                    }
                }
                #endregion
            }
            catch
            {
                return null;
            }
            return list.ToArray();
        }
        private void SetColorValue(int type)
        {
            // For cases 4 and 5, an empty or non-numeric box makes ushort.Parse throw out of this
            // method. Boxes already handled by then keep their new text.
            ushort dot = 0;
            switch (type)
            {
                // Type 0 clears all eighteen boxes. Types 1 to 3 set to 255 the three high and
                // three low boxes whose tags start with r, g or b, and clear the rest.
                case 0:
                    #region 【置0】
                    foreach (var item in this._ColorCH)
                    {
                        item.Text = UInt16.MinValue.ToString();
                    }
                    foreach (var item in this._ColorCL)
                    {
                        item.Text = UInt16.MinValue.ToString();
                    }
                    #endregion
                    break;
                case 1:
                    #region 【置红】
                    
                    foreach (var item in this._ColorCH)
                    {
                        // Tag holds a string, so Equals compares the text. A box with a null Tag
                        // would throw here.
                        if (item.Tag.Equals("rrh") || item.Tag.Equals("rgh") || item.Tag.Equals("rbh"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    
                    foreach (var item in this._ColorCL)
                    {
                        if (item.Tag.Equals("rrl") || item.Tag.Equals("rgl") || item.Tag.Equals("rbl"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    #endregion
                    break;
                case 2:
                    #region 【置绿】
                    
                    foreach (var item in this._ColorCH)
                    {
                        if (item.Tag.Equals("grh") || item.Tag.Equals("ggh") || item.Tag.Equals("gbh"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    
                    foreach (var item in this._ColorCL)
                    {
                        if (item.Tag.Equals("grl") || item.Tag.Equals("ggl") || item.Tag.Equals("gbl"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    #endregion
                    break;
                case 3:
                    #region 【置蓝】
                    
                    foreach (var item in this._ColorCH)
                    {
                        if (item.Tag.Equals("brh") || item.Tag.Equals("bgh") || item.Tag.Equals("bbh"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    
                    foreach (var item in this._ColorCL)
                    {
                        if (item.Tag.Equals("brl") || item.Tag.Equals("bgl") || item.Tag.Equals("bbl"))
                        {
                            item.Text = byte.MaxValue.ToString();
                        }
                        else
                        {
                            item.Text = UInt16.MinValue.ToString();
                        }
                    }
                    #endregion
                    break;
                case 4:
                    #region 【置加】
                    foreach (var item in this._ColorCH)
                    {
                        dot = ushort.Parse(item.Text);
                        // The step stops at 255. A box at 255 stays at 255 because 256 fails the
                        // check, and a box already above 255, such as 300, is left unchanged.
                        if (dot + 1 < 256)
                        {
                            dot += 1;
                        }
                        item.Text = dot.ToString();
                    }
                    foreach (var item in this._ColorCL)
                    {
                        dot = ushort.Parse(item.Text);
                        if (dot + 1 < 256)
                        {
                            dot += 1;
                        }
                        item.Text = dot.ToString();
                    }
                    #endregion
                    break;
                case 5:
                    #region 【置减】
                    foreach (var item in this._ColorCH)
                    {
                        dot = ushort.Parse(item.Text);
                        // dot - 1 is computed as an int, so at 0 the test sees -1 and the value
                        // stays 0 instead of wrapping to 65535.
                        if (dot - 1 >= 0)
                        {
                            dot -= 1;
                        }
                        item.Text = dot.ToString();
                    }
                    foreach (var item in this._ColorCL)
                    {
                        dot = ushort.Parse(item.Text);
                        if (dot - 1 >= 0)
                        {
                            dot -= 1;
                        }
                        item.Text = dot.ToString();
                    }
                    #endregion
                    break;
                default:
                    return;
            }
        }
        /// <summary>
        /// FormatChange tells the decimal branch that the boxes currently hold hexadecimal text.
        /// For example, "FF" becomes "255". Without it, the text is re-parsed as decimal.
        /// </summary>
        private void SetColorValueFormat(bool FormatChange)
        {
            try
            {
                // Any parse failure is swallowed by the catch below. Boxes already rewritten keep
                // their new text, and the rest are left as they were.
                if (_currentNumberStyles == 0)
                {
                    #region【改变数字格式为十进制】

                    foreach (var item in this._ColorCH)
                    {
                        if (!FormatChange)
                        {
                            item.Text = string.Format("{0:D}", ushort.Parse(item.Text));
                        }
                        else
                        {
                            item.Text = string.Format("{0:D}", ushort.Parse(item.Text, NumberStyles.HexNumber));
                        }

                    }
                    foreach (var item in this._ColorCL)
                    {
                        if (!FormatChange)
                        {
                            item.Text = string.Format("{0:D}", ushort.Parse(item.Text));
                        }
                        else
                        {
                            item.Text = string.Format("{0:D}", ushort.Parse(item.Text, NumberStyles.HexNumber));
                        }
                    }

                    #endregion
                }
                else if (_currentNumberStyles == 1)
                {
                    #region【改变数字格式为Hex】

                    foreach (var item in this._ColorCH)
                    {
                        // Decimal text is rewritten as uppercase hexadecimal, so 255 becomes "FF".
                        item.Text = string.Format("{0:X}", ushort.Parse(item.Text));
                    }
                    foreach (var item in this._ColorCL)
                    {
                        item.Text = string.Format("{0:X}", ushort.Parse(item.Text));
                    }

                    #endregion
                }
            }
            catch
            {

            }
        }
        private void btnCheckSend_Click(object sender, EventArgs e)
        {
            var Stest = GetControlValue();
            // An invalid colour box makes the result equal Emply, and the click then does nothing.
            // Bad pixel or scan-address text does not; those fields are simply sent as 0.
            if (!Stest.Equals(D_S_Test_UI.Emply))
            {
                // A click while a test is still running is ignored, so a second run cannot be
                // started on the same worker.
                if (!this.backgroundWorker1.IsBusy)
                {
                    // The worker is started before ShowDialog because ShowDialog blocks this
                    // handler until the progress form closes.
                    this.backgroundWorker1.RunWorkerAsync(Stest);
                    var frm = new FrmSendProcess(this.backgroundWorker1);
                    frm.ShowDialog();
                }
            }
        }

        #region 【设置文本框只能输入数字】
        /// <summary>
        /// This handler is shared by the colour boxes, the scan address and the four pixel boxes,
        /// so its limit of 255 applies to all of them.
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space is turned into char 0, which stops it being inserted.
            if (e.KeyChar == 32)//空格键
            {
                e.KeyChar = (char)0;
            }
            // A minus sign is let through only as the first character of an empty box.
            if (e.KeyChar == 45 && ((TextBox)sender).Text.Length == 0)//允许负号输入
            {

            }
            else if (e.KeyChar > 32)
            {
                try
                {
                    // The new key is appended to the end of the current text, whatever the caret
                    // position. For example, "25" followed by "6" gives 256, which resets the box
                    // to "0". The key is not cancelled, so it is still inserted into the reset
                    // box.
                    if (int.Parse(((TextBox)sender).Text + e.KeyChar.ToString()) > 255)
                    {                     
                        ((TextBox)sender).Text = 0.ToString();
                    }
                }
                catch
                {
                    // A character that makes the text non-numeric, such as a letter or a second
                    // minus sign, is cancelled.
                    e.KeyChar = (char)0;
                }
            }
        }



        #endregion 
        #region 【设置  和  颜色  批量赋值】
        /// <summary>
        /// Copies the spin box value into all eighteen colour boxes. The upper limit of 255 comes
        /// from the designer.
        /// </summary>
        private void txtAll_ValueChanged(object sender, EventArgs e)
        {
            foreach (var item in this._ColorCH)
            {
                item.Text = txtAll.Value.ToString();
            }
            foreach (var item in this._ColorCL)
            {
                item.Text = txtAll.Value.ToString();
            }

            // Passing false re-parses the text just written as decimal and shows it in the current
            // display format.
            SetColorValueFormat(false);//设置数字格式
        }

        #endregion
        #region 【异步打点】
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. It uses only the D_S_Test_UI snapshot passed to
            // RunWorkerAsync and never touches the controls. The MultTest result is returned
            // through e.Result.
            e.Result = _Icorrection.MultTest((D_S_Test_UI)e.Argument);
        }
        #endregion
    }
}
