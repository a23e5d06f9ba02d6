/*
 * Lets the user set a column count and a row count, and edit one width and height pair per cell in
 * a grid bound to a DataTable. Each constructor builds the table columns first. It then fills the
 * rows, either with 64 by 64 defaults for columns times rows or with the sizes from a passed-in
 * D_C_Address_UI, and binds the grid last. Changing either count rebuilds the rows with defaults,
 * and each edited size cell is checked as a UInt16 after validation. The caller reads ResultData,
 * which packs both counts and the rows, in table order, into a new D_C_Address_UI.
 */
using BelreDor.DAL.UI.CorrectionData;
using BelreDor.Language;
using BelreDor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelreDor.Correction
{
    /// <summary>
    /// 显示寻址相关参数类。
    /// </summary>
    public class FrmAddress : Form, BelreDor.BLL.GUI.FileRead.ILanguage
    {
        #region 构造函数
        /// <summary>
        /// 默认像素偏移量。
        /// </summary>
        private const int defaultValue = 64;

        // 参数表。
        private DataTable _dataTable;

        // 语言包。
        private SLanguage _language;

        // 语言包资源。
        private ComponentResourceManager _resources;

        /// <summary>
        /// 窗体初始化。
        /// </summary>
        public void ControlInit()
        {
        }

        /// <summary>
        /// 结果数据。
        /// </summary>
        internal D_C_Address_UI ResultData
        {
            // Builds a fresh result on every read instead of caching one, and returns null only
            // when no table exists, which both constructors prevent by calling
            // InitDataTableColumn.
            get
            {
                D_C_Address_UI _result = null;

                // The resource manager is recreated so the names used below come from the same
                // ShowBoxLanguage resources that named the table columns; a name matching no
                // column makes the row indexer throw ArgumentException.
                _language = new SLanguage();
                _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

                // 数据初始化。
                if (_dataTable != null)
                {
                    _result = new D_C_Address_UI();
                    // Convert.ToInt16 on the decimal control values throws OverflowException above
                    // 32767; the designer sets a Minimum of 1, so neither count can be zero.
                    _result.ColCount = Convert.ToInt16(numCoL.Value);
                    _result.RowCount = Convert.ToInt16(numRow.Value);
                    List<Size> sizelist = new List<Size>();
                    Size _tmpsize;
                    // Rows are read in table order, so list index k holds the row numbered k+1;
                    // for example a layout of 2 columns by 3 rows gives six rows and a PixelList
                    // of six sizes, each (64, 64) unless edited.
                    foreach (DataRow row in _dataTable.Rows)
                    {
                        _tmpsize = new Size();
                        // Cells hold text. Text that is not numeric or falls outside the UInt16
                        // range makes Convert.ToUInt16 throw here.
                        _tmpsize.Width = Convert.ToUInt16(row[_resources.GetString("String21")]);
                        _tmpsize.Height = Convert.ToUInt16(row[_resources.GetString("String22")]);
                        sizelist.Add(_tmpsize);
                    }

                    _result.PixelList = sizelist;
                }
                // The result is already built at this point; this only reapplies the language pack
                // to the form's controls.
                _language.ChangeCtrlLanguage(this);
                return _result;
            }

        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FrmAddress()
        {
            InitializeComponent();

            this.Text = Application.ProductName;

            // 初始化DataTable。
            int _col = Convert.ToInt16(numCoL.Value);
            int _row = Convert.ToInt16(numRow.Value);

            // Columns must exist before rows are added, and the grid is bound last so
            // SetDataSource can reach its generated columns by index; with the designer values of
            // 1 and 1 this starts with a single 64 by 64 row.
            InitDataTableColumn();
            InitDataTableRow(_col * _row);
            SetDataSource();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="data">要显示的数据。</param>
        public FrmAddress(D_C_Address_UI data)
        {
            InitializeComponent();

            InitDataTableColumn();
            // Here the row count follows data.PixelList, not ColCount times RowCount, and a null
            // data or PixelList makes this throw.
            InitDataTableRow(data.PixelList);
            SetDataSource();

            // Each assignment raises numCoL_ValueChanged, which resets the rows to defaults only
            // if Focus() on that control returns true; a value outside the control's Minimum and
            // Maximum makes the setter throw ArgumentOutOfRangeException.
            numCoL.Value = data.ColCount;
            numRow.Value = data.RowCount;
        }

        /// <summary>
        /// 初始化DataTable的表项。
        /// </summary>
        private void InitDataTableColumn()
        {
            _language = new SLanguage();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

            // Each call replaces the whole table, so the grid must be rebound through
            // SetDataSource to show it.
            _dataTable = new DataTable();

            // 序号列表头。
            DataColumn column = new DataColumn();
            // The localized column names double as the keys every other method uses to read and
            // write cells, so all lookups must use the same resource keys String20, String21 and
            // String22.
            column.ColumnName = _resources.GetString("String20");
            column.DataType = typeof(int);
            // The sequence column is a read-only int, while both size columns hold strings so the
            // user can type freely; dataGridView1_CellValidated checks that text.
            column.ReadOnly = true;
            _dataTable.Columns.Add(column);

            // 像素列表头。
            column = new DataColumn();
            column.ColumnName = _resources.GetString("String21");
            column.DataType = typeof(string);
            _dataTable.Columns.Add(column);

            // 参数列表头。
            column = new DataColumn();
            column.ColumnName = _resources.GetString("String22");
            column.DataType = typeof(string);
            _dataTable.Columns.Add(column);

            _language.ChangeCtrlLanguage(this);
        }

        /// <summary>
        /// 初始化DataTable的默认值。
        /// </summary>
        /// <param name="count">初始化数量。</param>
        private void InitDataTableRow(int count)
        {
            // Clearing first drops every edited value, and a count of zero leaves the table empty;
            // for example 3 columns by 2 rows gives count 6 and rows numbered 1 to 6, each 64 and
            // 64.
            _dataTable.Rows.Clear();

            _language = new SLanguage();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

            // 行。
            for (int index = 0; index < count; index++)
            {
                DataRow dataRow = _dataTable.NewRow();
                dataRow[_resources.GetString("String20")] = index + 1;
                dataRow[_resources.GetString("String21")] = defaultValue;
                dataRow[_resources.GetString("String22")] = defaultValue;
                _dataTable.Rows.Add(dataRow);
            }

            _language.ChangeCtrlLanguage(this);
        }

        /// <summary>
        /// 初始化DataTable的默认值。
        /// </summary>
        /// <param name="data">初始化数据。</param>
        private void InitDataTableRow(List<Size> data)
        {
            // Rows mirror the list in order and are numbered from 1; an empty list leaves an empty
            // table.
            _dataTable.Rows.Clear();

            _language = new SLanguage();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

            int i = 1;

            // 行。
            foreach (Size s in data)
            {
                DataRow dataRow = _dataTable.NewRow();
                dataRow[_resources.GetString("String20")] = i++;
                dataRow[_resources.GetString("String21")] = s.Width;
                dataRow[_resources.GetString("String22")] = s.Height;
                _dataTable.Rows.Add(dataRow);
            }

            _language.ChangeCtrlLanguage(this);
        }

        /// <summary>
        /// 设置DataTable数据源。
        /// </summary>
        private void SetDataSource()
        {
            // Column indexes 0 to 2 rely on the grid having generated one column per table column,
            // in the order InitDataTableColumn added them.
            dataGridView1.DataSource = _dataTable;
            // With sorting turned off, the grid keeps the rows in sequence-number order, which is
            // also the table order ResultData reads.
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// 数据加载后事件。
        /// </summary>
        /// <param name="sender">事件发送体。</param>
        /// <param name="e">事件变量。</param>
        private void FrmAddress_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 确认按钮事件。
        /// </summary>
        /// <param name="sender">事件发送体。</param>
        /// <param name="e">事件变量。</param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and tells the caller it may
            // read ResultData.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮事件。
        /// </summary>
        /// <param name="sender">事件发送体。</param>
        /// <param name="e">事件变量。</param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Closing a form shown with ShowDialog leaves its DialogResult as Cancel, so the
            // caller can tell this apart from confirming.
            this.Close();
        }

        /// <summary>
        /// 行列编辑,产生新的行数。
        /// </summary>
        /// <param name="sender">事件发送体。</param>
        /// <param name="e">事件变量。</param>
        private void numCoL_ValueChanged(object sender, EventArgs e)
        {
            // Both numCoL and numRow raise this handler. Focus() moves focus to the changed
            // control and reports whether it took it, and only then are the rows rebuilt, which
            // discards all edited sizes.
            if ((sender as NumericUpDown).Focus())
            {
                // 初始化DataTable。
                int _col = Convert.ToInt16(numCoL.Value);
                int _row = Convert.ToInt16(numRow.Value);

                // For example, raising the columns from 2 to 4 with 3 rows rebuilds 12 default
                // rows.
                InitDataTableRow(_col * _row);
                SetDataSource();
            }
        }

        /// <summary>
        /// 控制单元格输入内容。
        /// </summary>
        /// <param name="sender">事件发送体。</param>
        /// <param name="e">事件变量。</param>
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            _language = new SLanguage();
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));

            DataGridView dataGridView = (sender as DataGridView);

            // Column 0 is the read-only sequence column, so only the two size columns are checked;
            // the value checked is the grid's current cell.
            if (dataGridView.CurrentCell != null && e.ColumnIndex != 0)
            {
                bool isSuccess = false;
                try
                {
                    // Convert.ToUInt16 accepts 0 to 65535, so text such as "abc", "-1" or "70000"
                    // throws, and the empty catch leaves isSuccess false; writing the parsed
                    // number back stores it in plain form, so " 070" becomes 70.
                    int _result = Convert.ToUInt16(dataGridView.CurrentCell.Value);
                    dataGridView.CurrentCell.Value = _result;

                    isSuccess = true;
                }
                catch { }

                if (!isSuccess)
                {
                    // On bad input the user sees the String23 message and the cell falls back to
                    // defaultValue, 64.
                    MessageBox.Show(_resources.GetString("String23"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridView.CurrentCell.Value = defaultValue;
                }

            }
            _language.ChangeCtrlLanguage(this);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private Panel panel1;
        private Label lblNum;
        /// <summary>
        /// The product of these two counts sets how many rows InitDataTableRow(int) creates, and
        /// the designer routes both controls' ValueChanged events to numCoL_ValueChanged.
        /// </summary>
        private NumericUpDown numCoL;
        private Label lblCol;
        private NumericUpDown numRow;
        private Label lblRow;
        /// <summary>
        /// The designer blocks adding and deleting rows here, so the row count changes only through
        /// the two count controls.
        /// </summary>
        private DataGridView dataGridView1;
        private Button btnEnter;
        private Button btnCancle;
        private Label lblTittle;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmAddress));
            this.lblNum = new Label();
            this.numCoL = new NumericUpDown();
            this.lblCol = new Label();
            this.numRow = new NumericUpDown();
            this.lblRow = new Label();
            this.dataGridView1 = new DataGridView();
            this.btnEnter = new Button();
            this.btnCancle = new Button();
            this.panel1 = new Panel();
            this.lblTittle = new Label();
            ((ISupportInitialize)(this.numCoL)).BeginInit();
            ((ISupportInitialize)(this.numRow)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNum
            // 
            resources.ApplyResources(this.lblNum, "lblNum");
            this.lblNum.Name = "lblNum";
            // 
            // numCoL
            // 
            resources.ApplyResources(this.numCoL, "numCoL");
            this.numCoL.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCoL.Name = "numCoL";
            this.numCoL.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCoL.ValueChanged += new EventHandler(this.numCoL_ValueChanged);
            // 
            // lblCol
            // 
            resources.ApplyResources(this.lblCol, "lblCol");
            this.lblCol.Name = "lblCol";
            // 
            // numRow
            // 
            resources.ApplyResources(this.numRow, "numRow");
            this.numRow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRow.Name = "numRow";
            this.numRow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRow.ValueChanged += new EventHandler(this.numCoL_ValueChanged);
            // 
            // lblRow
            // 
            resources.ApplyResources(this.lblRow, "lblRow");
            this.lblRow.Name = "lblRow";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.CellValidated += new DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
            // 
            // btnEnter
            // 
            resources.ApplyResources(this.btnEnter, "btnEnter");
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // btnCancle
            // 
            resources.ApplyResources(this.btnCancle, "btnCancle");
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources._70;
            this.panel1.Controls.Add(this.lblTittle);
            this.panel1.Name = "panel1";
            // 
            // lblTittle
            // 
            resources.ApplyResources(this.lblTittle, "lblTittle");
            this.lblTittle.BackColor = Color.Transparent;
            this.lblTittle.ForeColor = Color.White;
            this.lblTittle.Name = "lblTittle";
            // 
            // FrmAddress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblRow);
            this.Controls.Add(this.numRow);
            this.Controls.Add(this.lblCol);
            this.Controls.Add(this.numCoL);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FrmAddress";
            this.Load += new EventHandler(this.FrmAddress_Load);
            ((ISupportInitialize)(this.numCoL)).EndInit();
            ((ISupportInitialize)(this.numRow)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
