/*
 * A WinForms user control for editing light-sensor rules one screen at a time, where each rule
 * maps a start and end lux to a brightness and an RGB colour. The owner passes a per-screen list
 * to UpdateInterface. UpdateListLight then picks a screen, stores its index in m_nScreenIndex and
 * rebuilds the list view rows from that screen's listSensor. Add and delete change listSensor and
 * the rows together, but edits made inside cells change only the rows, so GetAllSensorData reads
 * the rows back. Input boxes clamp their own text whenever it changes, and search and copy/paste
 * requests go to the owner through SearchLuxEvt and CopyAndPasteEvt.
 */
namespace BelreDor.AutoLight
{
    using BelreDor.DAL.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Rows of listView1 are kept in the same order as listSensor of the shown screen. Columns 0 to
    /// 7 are row number, start lux, end lux, brightness, colour name, red, green and blue.
    /// </summary>
    public class UCSensor : UserControl
    {
        private IContainer components;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox tbxLight2;
        private NumericUpDown numChangeLux;
        private ListViewEx1.ListViewEx1 listView1;
        private Button btnSearch;
        private Button btnDelete1;
        private Button btnAdd1;
        private Panel panel1;
        private Label label4;
        private Label lblLX;
        private TextBox tbxBrightness;
        private TextBox tbxLight1;
        private Label label2;
        private Label label1;
        private NumericUpDown numChangeLight;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Label label7;
        private ComboBox cBoxColor;
        private ColumnHeader columnHeader8;
        private NumericUpDown numChangeColor;
        private ComboBox cBoxChangeColor;
        /// <summary>
        /// Starts as an empty list until UpdateInterface swaps in the owner's list. While it is
        /// empty, the Count checks in add and search make those buttons do nothing.
        /// </summary>
        private List<CAutoLight_Data> m_autoData;
        private Panel plColor;
        private Label label8;
        private Label label6;
        private TextBox tBoxRed;
        private TextBox tBoxGreen;
        private Label label5;
        private TextBox tBoxBlue;
        /// <summary>
        /// Index of the screen whose rules are shown. It starts at 0 and is set only by
        /// UpdateListLight, after that method's bounds check.
        /// </summary>
        private int m_nScreenIndex;
        private ContextMenuStrip cmsCopy;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ComponentResourceManager _resources;
        /// <summary>
        /// Row of the cell last clicked for editing, used by
        /// cBoxChangeColor_SelectionChangeCommitted to know which row to fill.
        /// </summary>
        private int m_nEditListRow;
        /// <summary>
        /// Preset RGB triples, parallel to m_listColorItems: index i here is the colour for entry i
        /// there. Entry 0 is the custom-colour item.
        /// </summary>
        private readonly List<int[]> m_listColorTem; 
        /// <summary>
        /// Display names parallel to m_listColorTem. Entry 0 is the localized custom-colour text
        /// and the rest are colour temperature labels, so both lists must be kept the same length
        /// and order.
        /// </summary>
        private List<string> m_listColorItems; 

        /// <summary>
        /// Raised by the search button with the boxed screen index as sender. Invoke is called
        /// directly on the field, so the owner must subscribe before the button is clicked.
        /// </summary>
        public event EventHandler SearchLuxEvt;

        /// <summary>
        /// Raised from the list view's context menu with a boxed bool as sender. Like SearchLuxEvt,
        /// it is invoked directly and needs a subscriber.
        /// </summary>
        public event EventHandler CopyAndPasteEvt;

        public UCSensor()
        {
            // InitializeComponent must run first, because cBoxColor and cBoxChangeColor are
            // created there and bound further down.
            this.InitializeComponent();
            m_autoData = new List<CAutoLight_Data>();
            // Text shown by this control comes from the ShowBoxLanguage resources.
            _resources = new ComponentResourceManager(typeof (ShowBoxLanguage));
            m_listColorTem = new List<int[]>();
            m_listColorTem.Add(new[] {255, 255, 255});
            m_listColorTem.Add(new[] { 255, 200, 195 });
            m_listColorTem.Add(new[] { 255, 205, 195 });
            m_listColorTem.Add(new[] { 255, 220, 215 });
            m_listColorTem.Add(new[] { 255, 255, 204 });
            m_listColorTem.Add(new[] { 255, 240, 225 });
            m_listColorTem.Add(new[] { 255, 255, 222 });
            m_listColorTem.Add(new[] { 255, 255, 230 });
            m_listColorTem.Add(new[] { 230, 255, 255 }); 
            m_listColorItems = new List<string>();
            m_listColorItems.Add(_resources.GetString("String225"));
            m_listColorItems.Add(" 2800K");
            m_listColorItems.Add(" 3200K");
            m_listColorItems.Add(" 4400K");
            m_listColorItems.Add(" 5000K");
            m_listColorItems.Add(" 5600K");
            m_listColorItems.Add(" 6000K");
            m_listColorItems.Add(" 6500K");
            m_listColorItems.Add(" 9300K"); 
            cBoxColor.DataSource = m_listColorItems;
            // Index 1 selects " 2800K". SelectionChangeCommitted is raised only by the user, so
            // this does not fill the RGB boxes or hide plColor.
            cBoxColor.SelectedIndex = 1;
            // cBoxChangeColor is bound to an array copy, not to the list cBoxColor uses. Two combo
            // boxes bound to one data source share a CurrencyManager and would change selection
            // together.
            cBoxChangeColor.DataSource = m_listColorItems.ToArray();
        }

        private void UCSensor_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds one rule for the shown screen from the input boxes and a row that mirrors it. With
        /// 3 existing rules, the new rule is stored at index 3 and its row shows the number 4.
        /// </summary>
        private void btnAdd1_Click(object sender, EventArgs e)
        {
            // Text that does not parse as an int ends in the empty catch, and no rule is added.
            try
            {
                // If no screen is selected, or the screen already has 20 rules, nothing is added.
                if ((m_nScreenIndex >= m_autoData.Count) || (m_autoData[m_nScreenIndex].listSensor.Count >= 20))
                {
                    return;
                }
                // Each box has already been clamped by its own TextChanged handler. No check
                // relates start lux to end lux.
                int nStartLux = Convert.ToInt32(tbxLight1.Text);
                int nEndLux = Convert.ToInt32(tbxLight2.Text);
                int nLightNum = int.Parse(tbxBrightness.Text);
                int nLightR = int.Parse(tBoxRed.Text);
                int nLightG = int.Parse(tBoxGreen.Text);
                int nLightB = int.Parse(tBoxBlue.Text);
                SensorData tempStr1 = new SensorData
                                          {
                                              StartLux = nStartLux,
                                              EndLux = nEndLux,
                                              Light = nLightNum,
                                              Red = nLightR,
                                              Green = nLightG,
                                              Blue = nLightB
                                          };
                // The rule is stored before the row is built, and the row then reads its values
                // back from the stored rule.
                m_autoData[m_nScreenIndex].listSensor.Add(tempStr1);
                // The row number is the 1-based count, which is the new rule's position because
                // rows mirror listSensor.
                int nTemp1 = m_autoData[m_nScreenIndex].listSensor.Count;
                ListViewItem item = new ListViewItem(nTemp1.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].StartLux.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].EndLux.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].Light.ToString());
                // The colour column takes cBoxColor's text, while RGB comes from the three text
                // boxes.
                item.SubItems.Add(cBoxColor.Text);
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].Red.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].Green.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[nTemp1 - 1].Blue.ToString());

                listView1.Items.Add(item);
            }
            catch
            { }
            
        }

        private void btnDelete1_Click(object sender, EventArgs e)
        {
            // With no row selected, nothing happens. MultiSelect is false, so SelectedIndices[0]
            // is the only selected row.
            if (listView1.SelectedItems.Count == 0)
            {
            }
            else
            {
                // The rule is removed from the data before its row, because SelectedIndices no
                // longer holds this index once the row is gone. Both removals use one index, so
                // rows must stay in the same order as listSensor.
                m_autoData[m_nScreenIndex].listSensor.RemoveAt(this.listView1.SelectedIndices[0]);
                listView1.Items.RemoveAt(listView1.SelectedIndices[0]);
                // Renumber the first column so row numbers stay 1-based and without gaps after a
                // removal.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    this.listView1.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This is the same bounds check as in btnAdd1_Click, so no event is raised before
            // UpdateInterface has supplied data.
            if (m_nScreenIndex >= m_autoData.Count)
            {
                return;
            }
            // The screen index is passed as the sender, boxed as an int.
            this.SearchLuxEvt.Invoke(m_nScreenIndex, null);
            return;
        }
        
        /// <summary>
        /// Keeps a reference to the caller's list, so later adds and deletes change that list
        /// directly. The list must hold at least one screen, because screen 0 is shown at once.
        /// </summary>
        public bool UpdateInterface(List<CAutoLight_Data> data)
        {
            // From here on, this control and the owner share one list.
            m_autoData = data;
            // Screen 0 is shown with its own bStartColor deciding the colour column, and the RGB
            // detail columns hidden.
            UpdateListLight(0, m_autoData[0].bStartColor, false);
            return true;
        }

        /// <summary>
        /// Shows one screen. It titles the group with the screen number counted from 1, rebuilds
        /// every row, shows the current lux and then sets the colour column widths. The colour name
        /// comes from MatchColor, so a rule stored as 255,240,225 shows " 5600K", and an RGB that
        /// matches no preset shows the custom entry.
        /// </summary>
        public bool UpdateListLight(int nScreenIndex, bool bColor,bool bColorDetail)
        {
            // An unknown screen leaves the rows and m_nScreenIndex unchanged and only shows the
            // String124 text.
            if ((m_autoData == null) || (m_autoData.Count <= nScreenIndex))
            {
                lblLX.Text = _resources.GetString("String124");
                return false;
            }
            
            groupBox1.Text = _resources.GetString("String121") + (nScreenIndex + 1).ToString();
            // Rows are cleared before m_nScreenIndex changes, so old rows never stay under a new
            // screen index.
            listView1.Items.Clear();
            m_nScreenIndex = nScreenIndex;
            ListViewItem item;
            // i always equals j + 1, the row number counted from 1.
            int i = 1; 
            for (int j = 0; j < m_autoData[m_nScreenIndex].listSensor.Count; j++)
            {
                int nTemp1 = i++;
                item = new ListViewItem(nTemp1.ToString());

                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].StartLux.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].EndLux.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].Light.ToString());
                int tempIndex = MatchColor(m_autoData[m_nScreenIndex].listSensor[j].Red, m_autoData[m_nScreenIndex].listSensor[j].Green, m_autoData[m_nScreenIndex].listSensor[j].Blue);
                item.SubItems.Add(m_listColorItems[tempIndex]);
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].Red.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].Green.ToString());
                item.SubItems.Add(m_autoData[m_nScreenIndex].listSensor[j].Blue.ToString());

                listView1.Items.Add(item);
            }
            // 65535 is treated as no reading, the same rule as in LoadCurLux.
            if (m_autoData[m_nScreenIndex].nCurLux != 65535)
            {
                lblLX.Text = m_autoData[m_nScreenIndex].nCurLux + "  Lux";
            }
            else
            {
                lblLX.Text=_resources.GetString("String124");
            }


            // bColorDetail has an effect only when bColor is true.
            HideColorData(bColor, bColorDetail);
            return true;
        }

        /// <summary>
        /// Returns the first preset equal to R, G and B in all three channels. Any other triple
        /// returns 0, the custom entry, so hand-entered colours show as custom. 255,255,255 also
        /// maps to 0 because entry 0 comes first.
        /// </summary>
        private int MatchColor(int R, int G, int B)
        {
            for (int i = 0; i < m_listColorTem.Count; i++)
            {
                if (R == m_listColorTem[i][0]&&G==m_listColorTem[i][1]&&B==m_listColorTem[i][2])
                {
                    return i;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Changes only the label. The screen's stored nCurLux is left as it is, so the next
        /// UpdateListLight shows the stored value again.
        /// </summary>
        public void LoadCurLux(int lux)
        {
            if (lux != 65535)
            {
                lblLX.Text =  lux+ "  Lux";
            }
            else
            {
                lblLX.Text = _resources.GetString("String124");
            }

        }

        /// <summary>
        /// Chooses an editor by column. Both lux columns share numChangeLux (0 to 65000),
        /// brightness uses numChangeLight (1 to 256), the colour name uses cBoxChangeColor, and RGB
        /// uses numChangeColor (0 to 255), with ranges as set in InitializeComponent.
        /// </summary>
        private void listView1_SubItemClicked(object sender, ListViewEx1.SubItemEventArgs e)
        {
            // Column 0 holds the row number and cannot be edited.
            if (e.SubItem == 0)
            {
                return;
            }
            if ((e.SubItem == 1) || (e.SubItem == 2))
            {
                // One NumericUpDown serves both lux columns. StartEditing receives the column
                // index as well as the control.
                this.listView1.StartEditing(this.numChangeLux, e.Item, e.SubItem);
            }
            else if (e.SubItem == 3)
            {
                this.listView1.StartEditing(this.numChangeLight, e.Item, e.SubItem);
            }
            else if (e.SubItem==4)//白光选择
            {
                listView1.StartEditing(this.cBoxChangeColor, e.Item, e.SubItem);
            }
            else if (e.SubItem >= 5 && e.SubItem <= 7)
            {
                // RGB cells can be edited only while the row's colour column holds the custom
                // entry. Preset rows get their RGB from cBoxChangeColor.
                if (this.listView1.Items[e.Item.Index].SubItems[4].Text != this.m_listColorItems[0])
                {
                    return;
                }
                this.listView1.StartEditing(numChangeColor, e.Item, e.SubItem);

            }
            // cBoxChangeColor_SelectionChangeCommitted writes into this row. It is not updated
            // when the RGB click above returns early.
            m_nEditListRow = e.Item.Index;
           
        }

        /// <summary>
        /// m_nEditListRow must point at the row whose colour cell was clicked. SelectedIndex
        /// indexes m_listColorTem because cBoxChangeColor lists the parallel names, so picking "
        /// 2800K" (index 1) writes 255, 200 and 195.
        /// </summary>
        private void cBoxChangeColor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Copies the chosen preset into the row's RGB cells. Choosing the custom entry writes
            // 255,255,255.
            this.listView1.Items[m_nEditListRow].SubItems[5].Text = this.m_listColorTem[cBoxChangeColor.SelectedIndex][0].ToString();
            this.listView1.Items[m_nEditListRow].SubItems[6].Text = this.m_listColorTem[cBoxChangeColor.SelectedIndex][1].ToString();
            this.listView1.Items[m_nEditListRow].SubItems[7].Text= this.m_listColorTem[cBoxChangeColor.SelectedIndex][2].ToString();  
        }

        private void numChangeLux_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the rules from the list view text, not from m_autoData, so in-place cell edits
        /// are included. The colour name column is not read. It is derived again from RGB by
        /// MatchColor on the next UpdateListLight.
        /// </summary>
        public List<SensorData> GetAllSensorData()
        {
            // Rows are read in display order. After add, delete or UpdateListLight, that order
            // matches listSensor.
            List<SensorData> listData = new List<SensorData>();
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                SensorData tempData = new SensorData
                                          {
                                              StartLux = Convert.ToInt32(this.listView1.Items[i].SubItems[1].Text),
                                              EndLux = Convert.ToInt32(this.listView1.Items[i].SubItems[2].Text),
                                              Light = Convert.ToInt32(this.listView1.Items[i].SubItems[3].Text),
                                          
                                          };
                // A brightness below 1 is stored as 1.
                if (tempData.Light<=0)
                {
                    tempData.Light = 1;
                }
                // The RGB columns are hidden only by width, so they are read even when not shown.
                tempData.Red = int.Parse(this.listView1.Items[i].SubItems[5].Text);
                tempData.Green = int.Parse(this.listView1.Items[i].SubItems[6].Text);
                tempData.Blue = int.Parse(this.listView1.Items[i].SubItems[7].Text);
                listData.Add(tempData);
            }

            return listData;
        }

        /// <summary>
        /// A column of width 0 is hidden. Column 4 (colour name) shows only when bColor is set.
        /// Columns 5 to 7 (RGB) show only when bDetail is set as well.
        /// </summary>
        public void HideColorData(bool bColor,bool bDetail)
        {
            // Each visible colour column is 60 wide. With bColor false, all four colour columns
            // are hidden whatever bDetail says.
            if (bColor)
            {
                this.listView1.Columns[4].Width = 60;
                if (bDetail)
                {
                    this.listView1.Columns[5].Width = 60;
                    this.listView1.Columns[6].Width = 60;
                    this.listView1.Columns[7].Width = 60;
                }
                else
                {
                    this.listView1.Columns[5].Width = 0;
                    this.listView1.Columns[6].Width = 0;
                    this.listView1.Columns[7].Width = 0;
                }
            }
            else
            {
                this.listView1.Columns[4].Width = 0;
                this.listView1.Columns[5].Width = 0;
                this.listView1.Columns[6].Width = 0;
                this.listView1.Columns[7].Width = 0;
            }
            
        }

        /// <summary>
        /// Clamps brightness to 1..256, the same range as numChangeLight. Writing Text raises this
        /// event again, and the second pass accepts the value: typing 300 gives "256" and 0 gives
        /// "1". Anything that is not a number, including empty text, becomes "1".
        /// </summary>
        private void tbxBrightness_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // After Text is rewritten, i keeps the old value, so the second check cannot undo
                // the first. For 300, only the ">256" branch runs.
                int i = int.Parse(this.tbxBrightness.Text);
                if (i > 256)
                {
                    this.tbxBrightness.Text = "256";
                }
                if (i < 1)
                {
                    this.tbxBrightness.Text = "1";
                }
            }
            catch
            {
                this.tbxBrightness.Text = "1";
            }
        }

        /// <summary>
        /// Clamps start lux to 0..65000, the same bound as numChangeLux. A non-number becomes "0".
        /// </summary>
        private void tbxLight1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty text and on a number too big for int, and both
                // fall into the catch. So "99999999999" becomes "0", not "65000".
                int i = Convert.ToInt32(this.tbxLight1.Text);
                if (i < 0)
                {
                    this.tbxLight1.Text = "0";
                }
                else if (i > 65000)
                {
                    this.tbxLight1.Text = "65000";
                }
            }
            catch
            {
                this.tbxLight1.Text = "0";
            }
        }

        /// <summary>
        /// Same clamping as tbxLight1, for end lux.
        /// </summary>
        private void tbxLight2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This behaves like tbxLight1_TextChanged: empty text or an int overflow gives
                // "0".
                int i = Convert.ToInt32(this.tbxLight2.Text);
                if (i < 0)
                {
                    this.tbxLight2.Text = "0";
                }
                else if (i > 65000)
                {
                    this.tbxLight2.Text = "65000";
                }
            }
            catch
            {
                this.tbxLight2.Text = "0";
            }
        }

        private void cBoxColor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Entry 0 is the custom colour: show the RGB boxes and keep their current values.
            // Other entries hide the boxes and fill them from the preset.
            if (cBoxColor.SelectedIndex == 0)
            {
                this.plColor.Visible = true;
            }
            else
            {
                plColor.Visible = false;
                // Writing these texts runs the RGB TextChanged clamps, which leave preset values
                // as they are, since every preset is already in 0 to 255.
                tBoxRed.Text = m_listColorTem[cBoxColor.SelectedIndex][0].ToString();
                tBoxGreen.Text = m_listColorTem[cBoxColor.SelectedIndex][1].ToString();
                tBoxBlue.Text = m_listColorTem[cBoxColor.SelectedIndex][2].ToString();
            }
            
        }

        /// <summary>
        /// Clamps to 0..255. A non-number becomes "255", as in the first preset.
        /// </summary>
        private void tBoxRed_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A number too large for int also ends in the catch and becomes "255", which is
                // also where values above 255 are clamped.
                int j = int.Parse(tBoxRed.Text);
                if (j > 255)
                {
                    tBoxRed.Text = "255";
                }
                if (j < 0)
                {
                    tBoxRed.Text = "0";
                }
            }
            catch
            {
                tBoxRed.Text = "255";
            }
        }

        /// <summary>
        /// This is the same clamp to 0 to 255 as tBoxRed, with "255" for text that is not a number.
        /// </summary>
        private void tBoxGreen_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int j = int.Parse(tBoxGreen.Text);
                if (j > 255)
                {
                    tBoxGreen.Text = "255";
                }
                if (j < 0)
                {
                    tBoxGreen.Text = "0";
                }
            }
            catch
            {
                tBoxGreen.Text = "255";
            }
        }

        /// <summary>
        /// This is the same clamp to 0 to 255 as tBoxRed, with "255" for text that is not a number.
        /// </summary>
        private void tBoxBlue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int j = int.Parse(tBoxBlue.Text);
                if (j > 255)
                {
                    tBoxBlue.Text = "255";
                }
                if (j < 0)
                {
                    tBoxBlue.Text = "0";
                }
            }
            catch
            {
                tBoxBlue.Text = "255";
            }
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            // The sender carries true for copy and false for paste.
            CopyAndPasteEvt.Invoke(true, e);
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            // false here means paste, as opposed to true for copy in tsmiCopy_Click.
            CopyAndPasteEvt.Invoke(false, e);
        }

        /// <summary>
        /// components holds cmsCopy, which was created with this container. The child controls are
        /// disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, applies layout and text from the UCSensor resources, wires
        /// the handlers, and sets the ranges of the NumericUpDown editors. Columns are added in the
        /// order 1, 2, 3, 4, 8, 5, 6, 7, so columnHeader8 is column index 4, the colour name used
        /// by HideColorData and SubItemClicked. cmsCopy is attached to listView1, and layout stays
        /// suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCSensor));
            this.groupBox1 = new GroupBox();
            this.plColor = new Panel();
            this.label8 = new Label();
            this.label6 = new Label();
            this.tBoxRed = new TextBox();
            this.tBoxGreen = new TextBox();
            this.label5 = new Label();
            this.tBoxBlue = new TextBox();
            this.cBoxChangeColor = new ComboBox();
            this.numChangeColor = new NumericUpDown();
            this.cBoxColor = new ComboBox();
            this.numChangeLight = new NumericUpDown();
            this.label3 = new Label();
            this.tbxLight2 = new TextBox();
            this.numChangeLux = new NumericUpDown();
            this.cmsCopy = new ContextMenuStrip(this.components);
            this.tsmiCopy = new ToolStripMenuItem();
            this.tsmiPaste = new ToolStripMenuItem();
            this.btnDelete1 = new Button();
            this.btnAdd1 = new Button();
            this.tbxBrightness = new TextBox();
            this.tbxLight1 = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label7 = new Label();
            this.btnSearch = new Button();
            this.panel1 = new Panel();
            this.label4 = new Label();
            this.lblLX = new Label();
            this.listView1 = new ListViewEx1.ListViewEx1();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.plColor.SuspendLayout();
            ((ISupportInitialize)(this.numChangeColor)).BeginInit();
            ((ISupportInitialize)(this.numChangeLight)).BeginInit();
            ((ISupportInitialize)(this.numChangeLux)).BeginInit();
            this.cmsCopy.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.plColor);
            this.groupBox1.Controls.Add(this.cBoxChangeColor);
            this.groupBox1.Controls.Add(this.numChangeColor);
            this.groupBox1.Controls.Add(this.cBoxColor);
            this.groupBox1.Controls.Add(this.numChangeLight);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbxLight2);
            this.groupBox1.Controls.Add(this.numChangeLux);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Controls.Add(this.btnDelete1);
            this.groupBox1.Controls.Add(this.btnAdd1);
            this.groupBox1.Controls.Add(this.tbxBrightness);
            this.groupBox1.Controls.Add(this.tbxLight1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // plColor
            // 
            this.plColor.Controls.Add(this.label8);
            this.plColor.Controls.Add(this.label6);
            this.plColor.Controls.Add(this.tBoxRed);
            this.plColor.Controls.Add(this.tBoxGreen);
            this.plColor.Controls.Add(this.label5);
            this.plColor.Controls.Add(this.tBoxBlue);
            resources.ApplyResources(this.plColor, "plColor");
            this.plColor.Name = "plColor";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.White;
            this.label8.Name = "label8";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.White;
            this.label6.Name = "label6";
            // 
            // tBoxRed
            // 
            resources.ApplyResources(this.tBoxRed, "tBoxRed");
            this.tBoxRed.Name = "tBoxRed";
            this.tBoxRed.TextChanged += new EventHandler(this.tBoxRed_TextChanged);
            // 
            // tBoxGreen
            // 
            resources.ApplyResources(this.tBoxGreen, "tBoxGreen");
            this.tBoxGreen.Name = "tBoxGreen";
            this.tBoxGreen.TextChanged += new EventHandler(this.tBoxGreen_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.White;
            this.label5.Name = "label5";
            // 
            // tBoxBlue
            // 
            resources.ApplyResources(this.tBoxBlue, "tBoxBlue");
            this.tBoxBlue.Name = "tBoxBlue";
            this.tBoxBlue.TextChanged += new EventHandler(this.tBoxBlue_TextChanged);
            // 
            // cBoxChangeColor
            // 
            this.cBoxChangeColor.DisplayMember = "2800K";
            this.cBoxChangeColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxChangeColor.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxChangeColor, "cBoxChangeColor");
            this.cBoxChangeColor.Name = "cBoxChangeColor";
            this.cBoxChangeColor.SelectionChangeCommitted += new EventHandler(this.cBoxChangeColor_SelectionChangeCommitted);
            // 
            // numChangeColor
            // 
            resources.ApplyResources(this.numChangeColor, "numChangeColor");
            this.numChangeColor.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numChangeColor.Name = "numChangeColor";
            this.numChangeColor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cBoxColor
            // 
            this.cBoxColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxColor.FormattingEnabled = true;
            resources.ApplyResources(this.cBoxColor, "cBoxColor");
            this.cBoxColor.Name = "cBoxColor";
            this.cBoxColor.SelectionChangeCommitted += new EventHandler(this.cBoxColor_SelectionChangeCommitted);
            // 
            // numChangeLight
            // 
            resources.ApplyResources(this.numChangeLight, "numChangeLight");
            this.numChangeLight.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numChangeLight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numChangeLight.Name = "numChangeLight";
            this.numChangeLight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.White;
            this.label3.Name = "label3";
            // 
            // tbxLight2
            // 
            resources.ApplyResources(this.tbxLight2, "tbxLight2");
            this.tbxLight2.Name = "tbxLight2";
            this.tbxLight2.TextChanged += new EventHandler(this.tbxLight2_TextChanged);
            // 
            // numChangeLux
            // 
            resources.ApplyResources(this.numChangeLux, "numChangeLux");
            this.numChangeLux.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numChangeLux.Name = "numChangeLux";
            this.numChangeLux.VisibleChanged += new EventHandler(this.numChangeLux_VisibleChanged);
            // 
            // cmsCopy
            // 
            this.cmsCopy.Items.AddRange(new ToolStripItem[] { this.tsmiCopy, this.tsmiPaste });
            this.cmsCopy.Name = "cmsCopy";
            resources.ApplyResources(this.cmsCopy, "cmsCopy");
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.BackColor = Color.FromArgb(0, 92, 157);
            this.tsmiCopy.ForeColor = SystemColors.ControlLightLight;
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            this.tsmiCopy.Click += new EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.BackColor = Color.FromArgb(0, 92, 157);
            this.tsmiPaste.ForeColor = SystemColors.ControlLightLight;
            this.tsmiPaste.Name = "tsmiPaste";
            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            this.tsmiPaste.Click += new EventHandler(this.tsmiPaste_Click);
            // 
            // btnDelete1
            // 
            resources.ApplyResources(this.btnDelete1, "btnDelete1");
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.UseVisualStyleBackColor = true;
            this.btnDelete1.Click += new EventHandler(this.btnDelete1_Click);
            // 
            // btnAdd1
            // 
            resources.ApplyResources(this.btnAdd1, "btnAdd1");
            this.btnAdd1.Name = "btnAdd1";
            this.btnAdd1.UseVisualStyleBackColor = true;
            this.btnAdd1.Click += new EventHandler(this.btnAdd1_Click);
            // 
            // tbxBrightness
            // 
            resources.ApplyResources(this.tbxBrightness, "tbxBrightness");
            this.tbxBrightness.Name = "tbxBrightness";
            this.tbxBrightness.TextChanged += new EventHandler(this.tbxBrightness_TextChanged);
            // 
            // tbxLight1
            // 
            resources.ApplyResources(this.tbxLight1, "tbxLight1");
            this.tbxLight1.Name = "tbxLight1";
            this.tbxLight1.TextChanged += new EventHandler(this.tbxLight1_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = Color.White;
            this.label7.Name = "label7";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblLX);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(0, 92, 157);
            this.label4.ForeColor = Color.FromArgb(0, 192, 0);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblLX
            // 
            this.lblLX.BackColor = Color.FromArgb(0, 92, 157);
            resources.ApplyResources(this.lblLX, "lblLX");
            this.lblLX.ForeColor = Color.Red;
            this.lblLX.Name = "lblLX";
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.AutoArrange = false;
            this.listView1.BackColor = Color.FromArgb(0, 92, 157);
            this.listView1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader8,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7});
            this.listView1.ContextMenuStrip = this.cmsCopy;
            this.listView1.DoubleClickActivation = true;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SubItemClicked += new ListViewEx1.SubItemEventHandler(this.listView1_SubItemClicked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "columnHeader1";
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "columnHeader2";
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "columnHeader3";
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            this.columnHeader4.Tag = "columnHeader4";
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // UCSensor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 92, 157);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCSensor";
            this.Load += new EventHandler(this.UCSensor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plColor.ResumeLayout(false);
            this.plColor.PerformLayout();
            ((ISupportInitialize)(this.numChangeColor)).EndInit();
            ((ISupportInitialize)(this.numChangeLight)).EndInit();
            ((ISupportInitialize)(this.numChangeLux)).EndInit();
            this.cmsCopy.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
