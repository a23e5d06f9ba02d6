/*
 * Edits and sends scan maps. Each of four ports holds a list of Testdata units, and each unit maps
 * order numbers 1, 2, 3 and so on onto cells of a Col by Row grid. The map is stored as points in
 * DisplayAddr, in blocks of 256 slots, one block per source chosen by the radio buttons. Clicks on
 * dataGridView1 go through SetSingleAddress into the current block and into _cellPoint, SetAddress
 * redraws a block from DisplayAddr, and undo, clear, copy and paste edit the same pair. All
 * editing targets _listScanData[m_nSelectPort][m_nSelect], so most methods first check m_nSelect
 * against that port's Count. The map is written as XML to Config\Device.xml before each send, and
 * a BackgroundWorker sends units through ConnectSerialPort while FrmSendProcess is shown modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Calculation.Utilities;

namespace Calculation
{
    public partial class UC_PriraVia : UserControl
    {
        /// <summary>
        /// Folder that SaveData writes Device.xml into, created on demand; LoadData builds the same
        /// path on its own.
        /// </summary>
        private string _setPath = Application.StartupPath + "\\Config";
        private string _setName = "Device.txt";
        private Calculation.Utilities.OperateToXML _operateToXML;
        /// <summary>
        /// Passed to every PriraVia or PriraViaNew call of one send; the button that starts the
        /// send sets it before the worker runs.
        /// </summary>
        private int SaveOrNot;

        /// <summary>
        /// Progress dialog for the running send; it receives backgroundWorker1 and is shown
        /// modally, so the button handler waits until it closes.
        /// </summary>
        private Form _FrmProcess = null;
        private bool _IsSendOK = false;
        /// <summary>
        /// The outer index is the port, 0 to 3, matching cbxPort, and the inner list holds the
        /// units on that port. The constructor and the Load fallback both create four port lists.
        /// </summary>
        private List<List<Testdata>> _listScanData;
        /// <summary>
        /// Index of the edited unit within _listScanData[m_nSelectPort]; it can equal Count when a
        /// port is empty, hence the repeated range checks.
        /// </summary>
        private int m_nSelect;
        private int m_nSelectPort;
        /// <summary>
        /// Snapshot taken by btnCopy; btnPaste applies it only to a unit with the same Col and Row.
        /// </summary>
        private Testdata m_CopyScanData;
        /// <summary>
        /// Grid cells of the current source in placement order, so entry k belongs to DisplayAddr
        /// slot singleSource * sourceNum + k; btnUndo relies on this to find the slot to clear.
        /// </summary>
        private List<System.Drawing.Point> _cellPoint;
        private List<System.Drawing.Point> _cellPointCopy;

        /// <summary>
        /// True only after SetupDataGridView has built a grid for an existing unit; while it is
        /// false, selection changes place no point.
        /// </summary>
        private bool succesed = false;
        /// <summary>
        /// Next order number to place, starting at 1; SetAddress leaves it at one past the number
        /// of points drawn.
        /// </summary>
        private int _index = 1;
        /// <summary>
        /// Block of DisplayAddr being edited, read from the checked radio button's Tag; for
        /// example, 2 selects slots 512 to 767.
        /// </summary>
        private int sourceNum = 0;

        /// <summary>
        /// Size of each DisplayAddr array (4096), which is also the largest Col * Row that btnYes
        /// accepts.
        /// </summary>
        private int arrLengh = 64 * 64;
        /// <summary>
        /// Slots per source block (256); with 4096 slots this gives blocks 0 to 15.
        /// </summary>
        private int singleSource = 64 * 4;
        /// <summary>
        /// Filled by FrmSelectCard.GetSendCard. Mode 0 sends every unit of every port; any other
        /// mode sends only the chosen addresses on port m_nPort.
        /// </summary>
        private int m_nMode = 0;
        private int m_nPort = 0;
        /// <summary>
        /// Looks up the texts shown in MessageBox calls by keys such as String65.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        
        public UC_PriraVia()
        {
            InitializeComponent();
            // Fixed list whose index is used directly as the port index into _listScanData and as
            // Main_Port.
            cbxPort.DataSource = new[] { "Port 1", "Port 2", "Port 3", "Port 4" };
            _listScanData = new List<List<Testdata>>();
            // Four empty port lists, so _listScanData[m_nSelectPort] is valid before anything is
            // loaded.
            for (int index = 0; index < 4; index++)
            {
                List<Testdata> lisdata = new List<Testdata>();
                _listScanData.Add(lisdata);
            }

            _operateToXML = new OperateToXML();
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(Calculation.Language.ShowBoxLanguage));

            m_nSelect = 0;
            m_nSelectPort = 0;
        }

        private void UC_PriraVia_Load(object sender, EventArgs e)
        {
            // A false result covers a missing file, an empty list and any exception. In those
            // cases _listScanData may be null or replaced, so the else branch starts over with
            // four empty ports.
            if (LoadData() == true)
            {
                SetData();
            }
            else
            {
                _listScanData = new List<List<Testdata>>();
                for (int index = 0; index < 4; index++)
                {
                    List<Testdata> lisdata = new List<Testdata>();
                    _listScanData.Add(lisdata);
                }
            }

            // Fills cboxList with the address of each unit on the selected port, in list order, so
            // cboxList.SelectedIndex equals the unit index m_nSelect.
            List<string> strAddr = new List<string>();
            for (int i = 0; i < _listScanData[m_nSelectPort].Count; i++)
            {
                strAddr.Add(_listScanData[m_nSelectPort][i].Micro_PHY.ToString());
            }
            if (_listScanData[m_nSelectPort].Count > 0)
            {
                numX.Value = _listScanData[m_nSelectPort][m_nSelect].Col;
                numY.Value = _listScanData[m_nSelectPort][m_nSelect].Row;
                cbxPort.SelectedIndex = _listScanData[m_nSelectPort][m_nSelect].Dist_Port;
                txbScanAddr.Text = _listScanData[m_nSelectPort][m_nSelect].Micro_PHY.ToString();
            }
            _index = 1;
            cboxList.DataSource = strAddr;

            //设置默认选中读卡器个数
            rbtUnit1.Checked = true;
        }

        /// <summary>
        /// 显示坐标及值
        /// </summary>
        private void InitializeArray()
        {
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Marks all 4096 slots of the current unit as empty (-1) across every source block,
            // not only the current one, so SetAddress draws nothing for any source.
            for (int i = 0; i < arrLengh; i++)
            {
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X = -1;
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].Y = -1;
            }
        }

        private void SetData()
        {
            // Copies the unit's fields into the controls and then draws the current block; with no
            // unit at m_nSelect nothing changes.
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            cbxPort.SelectedIndex = _listScanData[m_nSelectPort][m_nSelect].Main_Port;
            txbScanAddr.Text = _listScanData[m_nSelectPort][m_nSelect].Micro_PHY.ToString();
            numX.Value = _listScanData[m_nSelectPort][m_nSelect].Col;
            numY.Value = _listScanData[m_nSelectPort][m_nSelect].Row;

            //设置默认选中读卡器个数
            rbtUnit1.Checked = true;
            _index = 1;

            // Setting rbtUnit1.Checked raises rbtUnit_CheckedChanged only if it was not already
            // checked; either way SetAddress then redraws block sourceNum from DisplayAddr.
            SetAddress();
        }

        /// <summary>
        /// 获取扫点值给_scandata
        /// </summary>
        public bool GetData()
        {
            bool success = true;
            try
            {
                // Writes the controls back into the current unit; returns false without a message
                // when the port has no unit at m_nSelect.
                if (m_nSelect >= _listScanData[m_nSelectPort].Count) return false;
                _listScanData[m_nSelectPort][m_nSelect].Main_Port = (byte)cbxPort.SelectedIndex;
                // int.Parse throws on empty or non-numeric text such as "12a", which leads to the
                // message and a false return; Main_Port, assigned just before, keeps its new
                // value.
                _listScanData[m_nSelectPort][m_nSelect].Micro_PHY = int.Parse(txbScanAddr.Text);
                _listScanData[m_nSelectPort][m_nSelect].Col = (int)numX.Value;
                _listScanData[m_nSelectPort][m_nSelect].Row = (int)numY.Value;
            }
            catch (Exception)
            {
                MessageBox.Show(_resources.GetString("String65"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveData()
        {
            // Creates the Config folder on first save so SaveToXml has somewhere to write.
            if (!Directory.Exists(_setPath))
            {
                Directory.CreateDirectory(_setPath);
            }
            string fileFullName = _setPath + "\\" + "Device.xml";
            // Writes every port and unit, not only the one being edited.
            _operateToXML.SaveToXml(fileFullName, _listScanData);
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <returns></returns>
        private bool LoadData()
        {
            bool success = false;
            try
            {
                //加载
                String fileFullName = Application.StartupPath + "\\Config\\Device.xml";//读取程序文件夹下Device.xml
                // A missing file is the normal first-run case and returns false without an
                // exception.
                if (!File.Exists(fileFullName))
                    return false;

                _listScanData = (List<List<Testdata>>)_operateToXML.LoadFromXml(fileFullName, typeof(List<List<Testdata>>));

                // An empty list counts as no data, so the caller rebuilds the four default ports.
                if (0 == _listScanData.Count)
                    return false;

                success = true;
            }
            catch (Exception)
            {
                return success;
            }

            return success;
        }

        /// <summary>
        /// 保存到控制器命令【控制卡
        /// </summary>
        private void btnSaveCommand_Click(object sender, EventArgs e)
        {
            // Asks which cards to send to; Cancel leaves m_nMode, m_nPort and the send list
            // unchanged.
            FrmSelectCard frmSelectCard = new FrmSelectCard();
            if (frmSelectCard.ShowDialog() == DialogResult.Cancel) return;

            int iFirstIndex = 0;
            int iLastIndex = 0;
            // Fills the mode, port and inclusive address range. For example, first 3 and last 5
            // give the list 3, 4, 5; a first value greater than the last gives an empty list, so a
            // mode other than 0 then sends nothing.
            frmSelectCard.GetSendCard(ref m_nMode, ref m_nPort, ref iFirstIndex, ref iLastIndex);

            m_listSendIndex = new List<int>();
            m_listSendIndex.Clear();
            for (int i = iFirstIndex; i <= iLastIndex; i++)
            {
                m_listSendIndex.Add(i);
            }

            if (backgroundWorker1.IsBusy != true)
            {
                // 1 asks the device to store the map permanently, and 0 sends it without storing.
                // The value is passed to PriraVia and PriraViaNew.
                SaveOrNot = 1;

                // The edited controls are stored into the current unit first, so both the send and
                // the Device.xml written by DoWork include them; bad input stops here, before the
                // worker starts.
                bool bret = GetData();

                if (bret == false) return;

                // RunWorkerAsync must come before ShowDialog, because ShowDialog blocks until the
                // progress form closes.
                backgroundWorker1.RunWorkerAsync();

                _FrmProcess = new FrmSendProcess(backgroundWorker1);
                _FrmProcess.ShowDialog();
            }
        }

        /// <summary>
        /// Same flow as btnSaveCommand_Click except that SaveOrNot is 0.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            FrmSelectCard frmSelectCard = new FrmSelectCard();
            if (frmSelectCard.ShowDialog() == DialogResult.Cancel) return;

            int iFirstIndex = 0;
            int iLastIndex = 0;
            frmSelectCard.GetSendCard(ref m_nMode, ref m_nPort, ref iFirstIndex, ref iLastIndex);

            m_listSendIndex = new List<int>();
            m_listSendIndex.Clear();
            for (int i = iFirstIndex; i <= iLastIndex; i++)
            {
                m_listSendIndex.Add(i);
            }

            if (backgroundWorker1.IsBusy != true)
            {
                SaveOrNot = 0;

                bool bret = GetData();

                if (bret == false) return;

                backgroundWorker1.RunWorkerAsync();

                _FrmProcess = new FrmSendProcess(backgroundWorker1);
                _FrmProcess.ShowDialog();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Device.xml is rewritten with the whole map before any
            // unit is sent, so the file also holds units whose send later fails.
            SaveData();

            ConnectSerialPort serialPparameter = new ConnectSerialPort();

            // -1 means not yet probed: the first unit sent decides through ReadScanIsVcs whether
            // that unit and all later ones use PriraViaNew (1) or PriraVia (0).
            int nSendCardType = -1;
            // Every unit sent must succeed; with none sent _IsSendOK stays false.
            _IsSendOK = false;
            bool bAllOK = true;
            // Mode 0 walks every port and every unit in list order.
            if (m_nMode == 0)
            {
                for (int i = 0; i < _listScanData.Count; i++)
                {
                    for (int j = 0; j < _listScanData[i].Count; j++)
                    {
                        if (nSendCardType == -1)
                        {
                            if (serialPparameter.ReadScanIsVcs(_listScanData[i][j])) nSendCardType = 1;
                            else nSendCardType = 0;
                        }
                        if (nSendCardType == 1) _IsSendOK = serialPparameter.PriraViaNew(_listScanData[i][j], SaveOrNot);
                        else _IsSendOK = serialPparameter.PriraVia(_listScanData[i][j], SaveOrNot);
                        bAllOK &= _IsSendOK;

                        // A 300 ms pause between units paces the serial writes. In mode 0 a failed
                        // send does not stop the loop; bAllOK keeps the failure for e.Result.
                        Thread.Sleep(300);
                    }
                }
            }
            else
            {
                // Other modes walk the chosen addresses in order and, for each one, every unit on
                // port m_nPort whose Micro_PHY matches; an address with no unit is skipped without
                // notice.
                for (int i = 0; i < m_listSendIndex.Count; i++)
                {
                    for (int j = 0; j < _listScanData[m_nPort].Count; j++)
                    {
                        if (_listScanData[m_nPort][j].Micro_PHY == m_listSendIndex[i])
                        {
                            if (nSendCardType == -1)
                            {
                                if (serialPparameter.ReadScanIsVcs(_listScanData[m_nPort][j])) nSendCardType = 1;
                                else nSendCardType = 0;
                            }
                            if (nSendCardType == 1) _IsSendOK = serialPparameter.PriraViaNew(_listScanData[m_nPort][j], SaveOrNot);
                            else _IsSendOK = serialPparameter.PriraVia(_listScanData[m_nPort][j], SaveOrNot);
                            bAllOK &= _IsSendOK;

                            // A failure ends only the scan of this port's units for the current
                            // address; the outer loop goes on with the next address.
                            if (!_IsSendOK)
                            {
                                break;
                            }
                            Thread.Sleep(300);
                        }
                    }
                }
            }
            // For example, sends that succeed, fail, then succeed leave _IsSendOK true but bAllOK
            // false, so e.Result is false.
            e.Result = _IsSendOK = _IsSendOK && bAllOK;
        }

        /// <summary>
        /// 检测数据格式 
        /// </summary>
        /// <param name="numberString">检测的数值</param>
        /// <returns></returns>
        public bool IsNumeric(string numberString)
        {
            int result;
            // Parses in the current culture with NumberStyles.Any, so in a culture that uses a
            // comma as the group separator, " 1,000 " or "(5)" counts as numeric even though
            // int.Parse in GetData would reject it. Values outside the int range give false.
            return int.TryParse(numberString, System.Globalization.NumberStyles.Any, null, out result);
        }

        private void SetupDataGridView()
        {
            // Cleared first, so selection events raised while rows and columns are rebuilt place
            // no point.
            succesed = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            // With no unit at m_nSelect, the grid stays empty and succesed stays false.
            if (_listScanData[m_nSelectPort].Count <= m_nSelect) return;

            // Starts from the grid's own style: Mono, unlike .NET, does not fill a new style's
            // empty font and colours from the grid, and draws no text (or throws) without them.
            DataGridViewCellStyle style = new DataGridViewCellStyle(dataGridView1.DefaultCellStyle);
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.True;
            dataGridView1.DefaultCellStyle = style;
            // One column per Col, headed 1 to Col; with Col 0 no column is added, and the method
            // returns below with succesed still false.
            for (int index = 1; index <= _listScanData[m_nSelectPort][m_nSelect].Col; index++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();//新建列

                column.HeaderText = index.ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                column.Width = 35;
                column.MinimumWidth = 35;
                dataGridView1.Columns.Add(column);
            }

            if (dataGridView1.ColumnCount <= 0) return;

            // An array of Col null entries, so each added row gets exactly Col empty cells.
            string[] strRow = new string[_listScanData[m_nSelectPort][m_nSelect].Col];
            for (int Nrow = 0; Nrow < _listScanData[m_nSelectPort][m_nSelect].Row; Nrow++)
            {
                dataGridView1.Rows.Add(strRow);
                dataGridView1.Rows[Nrow].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[Nrow].HeaderCell.Value = (Nrow + 1).ToString();//添加行名
                dataGridView1.Rows[Nrow].MinimumHeight = 35;
            }
            // Runs while succesed is still false, so the SelectionChanged this raises places no
            // point.
            dataGridView1.ClearSelection();
            succesed = true;
        }

        private void SetAddress()
        {
            _index = 1;

            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Blanks the cells of the previously drawn points before _cellPoint is rebuilt; the
            // bounds check skips points that fall outside a grid rebuilt at a smaller size.
            foreach (System.Drawing.Point point in _cellPoint)
            {
                if (dataGridView1.RowCount > point.Y && dataGridView1.ColumnCount > point.X) dataGridView1[point.X, point.Y].Value = null;
            }
            _cellPoint.Clear();

            // Walks block sourceNum (for example, sourceNum 1 covers slots 256 to 511) and stops
            // at the first empty slot, so a block's points must be contiguous from its start.
            for (int i = singleSource * sourceNum; i < singleSource * sourceNum + singleSource; i++)
            {
                if (_listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X == -1) return;
                int y = _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].Y;
                int x = _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X;

                // A cell can hold several order numbers: later ones are appended after a "\0"
                // separator, so placing 2 and then 5 on one cell gives "2", NUL, "5".
                if (dataGridView1[x, y].Value == null)
                {
                    dataGridView1[x, y].Value = _index;
                    _cellPoint.Add(new System.Drawing.Point(_listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X, _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].Y));
                    _index++;
                }
                else if (dataGridView1[x, y].Value != null)
                {
                    dataGridView1[x, y].Value = dataGridView1[x, y].Value + "\0" + _index;
                    _cellPoint.Add(new System.Drawing.Point(_listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X, _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].Y));
                    _index++;
                }
            }
        }

        //清除DATA数据，重新赋值
        private void ClearData()
        {
            // Starts a fresh _cellPoint and rebuilds an empty grid before wiping the current
            // block, so the grid and the block both end with no points.
            _index = 1;
            _cellPoint = new List<System.Drawing.Point>();
            SetupDataGridView();
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Only the current source's block is wiped; other sources keep their points.
            for (int i = singleSource * sourceNum; i < singleSource * sourceNum + singleSource; i++)
            {
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].X = -1;
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[i].Y = -1;
            }
        }

        private void SetSingleAddress()
        {
            // Ignored until the grid is fully built, and while btnUndo is changing the selection.
            if (!succesed) return;
            DataGridViewCell cell = dataGridView1.CurrentCell;
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Places order _index into slot singleSource * sourceNum + _index - 1; for example,
            // sourceNum 1 with _index 3 writes slot 258. After 256 points, further clicks do
            // nothing.
            if (cell.Value == null && _index <= singleSource)
            {
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + (_index - 1)].X = cell.ColumnIndex;
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + (_index - 1)].Y = cell.RowIndex;
                cell.Value = _index;
                _cellPoint.Add(new System.Drawing.Point(cell.ColumnIndex, cell.RowIndex));
                _index++;
                // The timer later clears the selection, so the same cell can be clicked again to
                // add another number to it.
                timer1.Start();
            }
            else if (cell.Value != null && _index <= singleSource)
            {
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + (_index - 1)].X = cell.ColumnIndex;
                _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + (_index - 1)].Y = cell.RowIndex;
                // Appends to the cell's existing numbers with a "\0" separator, as SetAddress
                // does.
                cell.Value = cell.Value + "\0" + _index;
                _cellPoint.Add(new System.Drawing.Point(cell.ColumnIndex, cell.RowIndex));
                _index++;
                timer1.Start();
            }
        }
        /// <summary>
        /// 选中色
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = dataGridView1.CurrentCell;

            try
            {
                // _start is true while timer1_Tick clears the selection, so that programmatic
                // change places no point.
                if (_start == true)
                {
                    return;
                }
            }
            finally
            {
                // This finally runs on both paths, so any selection change stops a pending timer
                // and resets _start.
                timer1.Stop();
                _start = false;
            }
            // Only a selection change made by the user reaches this call and places the next
            // point.
            SetSingleAddress();
        }

        /// <summary>
        /// 撤销上一步操作
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Removes the most recent point of the current block.
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            if (_cellPoint.Count == 0) return;
            // succesed stays false while the selection is changed below, so those changes place no
            // point.
            succesed = false;
            int x = _cellPoint[_cellPoint.Count - 1].X;
            int y = _cellPoint[_cellPoint.Count - 1].Y;

            dataGridView1.ClearSelection();
            dataGridView1[x, y].Value = null;
            // The last point sits in slot singleSource * sourceNum + Count - 1; for example, with
            // 4 points in block 0, slot 3 is cleared.
            _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + _cellPoint.Count - 1].X = -1;
            _listScanData[m_nSelectPort][m_nSelect].DisplayAddr[singleSource * sourceNum + _cellPoint.Count - 1].Y = -1;

            if (_cellPoint.Count == 1)
            {
                dataGridView1.ClearSelection();
            }
            else
            {
                // Selects the previous point's cell, or clears the selection when the undone point
                // was the only one.
                dataGridView1[_cellPoint[_cellPoint.Count - 2].X, _cellPoint[_cellPoint.Count - 2].Y].Selected = true;
            }

            _cellPoint.Remove(new System.Drawing.Point(x, y));
            _index--;
            succesed = true;
            // SetAddress blanks the remaining listed cells and redraws the block from DisplayAddr,
            // which restores any other numbers the undone cell held and recomputes _index.
            SetAddress();
            // Starts the timer so the selection set above is cleared shortly afterwards.
            timer1.Start();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        private void rbtUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the source radio buttons; each button's Tag holds its block number as
            // text.
            RadioButton r = (RadioButton)sender;

            // Unchecking also raises this event, so only the newly checked button acts.
            if (r.Checked == true)
            {
                // The grid is rebuilt empty before sourceNum changes, and _cellPoint is replaced
                // so SetAddress has no stale cells to blank before it draws the new block.
                SetupDataGridView();
                _index = 1;
                sourceNum = int.Parse(r.Tag.ToString());
                _cellPoint = new List<System.Drawing.Point>();
                SetAddress();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exports the whole map, all ports included, to a file the user picks; Device.xml is
            // not touched.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = "PriraVia.xml";
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileFullName = saveFileDialog1.FileName;

            _operateToXML.SaveToXml(fileFullName, _listScanData);
        }

        private void Load_Click(object sender, EventArgs e)
        {
            // On success, the selection returns to the first unit of port 0 and the grid is
            // rebuilt for it.
            bool load = GetReadData();
            if (load)
            {
                m_nSelect = 0;
                m_nSelectPort = 0;
                List<string> strAddr = new List<string>();
                for (int i = 0; i < _listScanData[m_nSelectPort].Count; i++)
                {
                    strAddr.Add(_listScanData[m_nSelectPort][i].Micro_PHY.ToString());
                }
                cboxList.DataSource = strAddr;
                SetupDataGridView();
                SetData();
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String54"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A cancelled or failed load keeps the map as it was.
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String9"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public string[] Read(string name)
        {
            string fileFullName = name;
            // The reader is opened before the try, so a missing file throws to the caller; once it
            // is open, it is closed on every path.
            StreamReader sr = new StreamReader(fileFullName);

            try
            {
                string strAll = sr.ReadToEnd();

                // Splits on comma, CR, LF and NUL without dropping empty entries, so "1,2\r\n"
                // gives "1", "2", "" and "".
                string[] values = strAll.Split(",\r\n\0".ToCharArray());

                return values;
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Addresses to send in modes other than 0; each send button rebuilds the list.
        /// </summary>
        List<int> m_listSendIndex;
        /// <summary>
        /// Set by timer1_Tick while it clears the selection.
        /// </summary>
        bool _start;

        private bool GetReadData()
        {
            bool load = false;

            try
            {
                OpenFileDialog loadFileDialog1 = new OpenFileDialog();
                loadFileDialog1.Filter = "xml files (*.xml)|*.xml";
                if (loadFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                string fileFullName = loadFileDialog1.FileName;
                List<List<Testdata>> loaded = (List<List<Testdata>>)_operateToXML.LoadFromXml(fileFullName, typeof(List<List<Testdata>>));

                // _listScanData is replaced only by a file that holds ports; a file that is not a
                // map gives null here and the Count throws into the catch below.
                if (0 == loaded.Count)
                    return false;
                _listScanData = loaded;

                load = true;
            }
            catch (Exception)
            {
            }

            // Any exception, including a file that does not deserialize, ends with false and
            // leaves the map unchanged.
            return load;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Col * Row may not exceed the 4096 slots of a unit: 64 by 64 passes, while 65 by 64
            // (4160) is refused.
            if ((int)numX.Value * (int)numY.Value > arrLengh)
            {
                System.Windows.Forms.MessageBox.Show(_resources.GetString("String68"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // After confirmation, the new size is stored, ClearData rebuilds the grid at that
                // size, and InitializeArray then empties all 4096 slots of every source.
                if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(_resources.GetString("String66"), Application.ProductName, MessageBoxButtons.YesNo))
                {
                    _listScanData[m_nSelectPort][m_nSelect].Col = (int)numX.Value;
                    _listScanData[m_nSelectPort][m_nSelect].Row = (int)numY.Value;
                    ClearData();
                    InitializeArray();
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // _start makes the SelectionChanged raised by ClearSelection return without
                // placing a point.
                _start = true;
                dataGridView1.ClearSelection();
            }
            finally
            {
                _start = false;
                // Stopped after every tick, so each Start gives one clear of the selection.
                timer1.Stop();
            }
        }

        /// <summary>
        /// 出去动作提示
        /// </summary>
        private void btnFinsh_Click(object sender, EventArgs e)
        {

        }
        private void btnView_Click(object sender, EventArgs e)
        {

        }

        private void btnFinsh_MouseEnter(object sender, EventArgs e)
        {
            // The tip label is visible only while the pointer is over its button.
            lblFinshTip.Visible = true;
        }

        private void btnFinsh_MouseLeave(object sender, EventArgs e)
        {
            lblFinshTip.Visible = false;
        }
        private void btnView_MouseEnter(object sender, EventArgs e)
        {
            lblViewTip.Visible = true;
        }

        private void btnView_MouseLeave(object sender, EventArgs e)
        {
            lblViewTip.Visible = false;
        }

        private void cboxList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_listScanData[m_nSelectPort].Count <= 0) return;
            // The combo index matches the unit index because cboxList is filled from the same
            // list, in order.
            m_nSelect = cboxList.SelectedIndex;
            SetupDataGridView();
            SetData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new unit starts at 64 by 64, which uses all 4096 slots.
            Testdata scanData = new Testdata();
            scanData.Col = 64;
            scanData.Row = 64;
            _index = 1;
            // A new unit's address is limited to 0 to 255, while GetData accepts any int. Other
            // text adds no unit.
            byte nAddr;
            if (!byte.TryParse(txbScanAddr.Text, out nAddr))
            {
                MessageBox.Show(_resources.GetString("String65"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            scanData.Micro_PHY = nAddr;
            // A new Point array starts as all (0,0), which SetAddress would draw as 256 points on
            // the first cell; InitializeArray at the end turns every slot into -1.
            scanData.DisplayAddr = new Point[arrLengh];
            // The unit records the port it was added to.
            scanData.Main_Port = Convert.ToByte(m_nSelectPort);
            _listScanData[m_nSelectPort].Add(scanData);
            List<string> strAddr = new List<string>();
            for (int i = 0; i < _listScanData[m_nSelectPort].Count; i++)
            {
                strAddr.Add(_listScanData[m_nSelectPort][i].Micro_PHY.ToString());
            }
            // Rebinding DataSource resets the combo, so the new last unit is selected explicitly
            // below.
            cboxList.DataSource = strAddr;
            m_nSelect = _listScanData[m_nSelectPort].Count - 1;
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            cboxList.SelectedIndex = m_nSelect;
            cbxPort.SelectedIndex = _listScanData[m_nSelectPort][m_nSelect].Main_Port;
            txbScanAddr.Text = _listScanData[m_nSelectPort][m_nSelect].Micro_PHY.ToString();
            numX.Value = _listScanData[m_nSelectPort][m_nSelect].Col;
            numY.Value = _listScanData[m_nSelectPort][m_nSelect].Row;
            rbtUnit1.Checked = true;
            // ClearData rebuilds the grid at 64 by 64 before InitializeArray empties every slot.
            ClearData();
            InitializeArray();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_listScanData[m_nSelectPort].Count <= 0) return;
            // Removes the unit shown in cboxList, which is the same index as m_nSelect while the
            // two stay in step.
            _listScanData[m_nSelectPort].RemoveAt(cboxList.SelectedIndex);
            List<string> strAddr = new List<string>();
            for (int i = 0; i < _listScanData[m_nSelectPort].Count; i++)
            {
                strAddr.Add(_listScanData[m_nSelectPort][i].Micro_PHY.ToString());
            }
            cboxList.DataSource = strAddr;
            // The selection moves to the first remaining unit; if the port is now empty, the grid
            // is only emptied.
            m_nSelect = 0;
            if (m_nSelect >= _listScanData[m_nSelectPort].Count)
            {
                SetupDataGridView();
            }
            else
            {
                cboxList.SelectedIndex = m_nSelect;
                SetupDataGridView();
                SetData();
            }
        }

        private void cbxPort_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Switches the port being edited, and that port's first unit, if any, becomes current.
            m_nSelectPort = Convert.ToByte(cbxPort.SelectedIndex);
            List<string> strAddr = new List<string>();
            for (int i = 0; i < _listScanData[m_nSelectPort].Count; i++)
            {
                strAddr.Add(_listScanData[m_nSelectPort][i].Micro_PHY.ToString());
            }
            cboxList.DataSource = strAddr;
            m_nSelect = 0;
            if (m_nSelect >= _listScanData[m_nSelectPort].Count)
            {
                // On an empty port, ClearData only empties the grid, because its range check stops
                // before DisplayAddr.
                ClearData();
            }
            else
            {
                cboxList.SelectedIndex = m_nSelect;
                SetupDataGridView();
                SetData();
                // The first unit's Main_Port is set to the chosen port index.
                _listScanData[m_nSelectPort][m_nSelect].Main_Port = Convert.ToByte(cbxPort.SelectedIndex);
            }
        }

        private void txbScanAddr_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void numX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nSelect >= _listScanData[m_nSelectPort].Count)
            {
            }
            else
            {
                try
                {
                    // Col changes with every numX change, before btnYes is pressed; the grid only
                    // takes the new size the next time SetupDataGridView runs. Convert.ToInt32
                    // rounds the decimal to the nearest integer.
                    _listScanData[m_nSelectPort][m_nSelect].Col = Convert.ToInt32(numX.Value);
                }
                catch
                {

                }
            }
        }

        private void numY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nSelect >= _listScanData[m_nSelectPort].Count)
            {
            }
            else
            {
                try
                {
                    // Row follows numY the same way Col follows numX.
                    _listScanData[m_nSelectPort][m_nSelect].Row = Convert.ToInt32(numY.Value);
                }
                catch
                {

                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Copies the unit through Testdata's copy constructor, and copies the current block's
            // _cellPoint list point by point.
            m_CopyScanData = new Testdata(_listScanData[m_nSelectPort][m_nSelect]);
            _cellPointCopy = new List<System.Drawing.Point>();
            for (int i = 0; i < _cellPoint.Count; i++)
            {
                Point p = new Point(_cellPoint[i].X, _cellPoint[i].Y);
                _cellPointCopy.Add(p);
            }

        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Pasting needs a prior copy and a current unit.
            if (m_CopyScanData == null || m_nSelect >= _listScanData[m_nSelectPort].Count) return;
            // Sizes must match: a 64 by 64 copy is not pasted onto a 32 by 64 unit.
            if (m_CopyScanData.Col != _listScanData[m_nSelectPort][m_nSelect].Col || m_CopyScanData.Row != _listScanData[m_nSelectPort][m_nSelect].Row) return;

            _listScanData[m_nSelectPort][m_nSelect].PasteDisplayAddr(m_CopyScanData);
            // The grid is emptied first, so no order number shown before the paste stays.
            SetupDataGridView();

            //设置显示格式
            _cellPoint = new List<System.Drawing.Point>();
            // The copied cells are put into _cellPoint so SetAddress blanks them first; SetAddress
            // then rebuilds _cellPoint from the pasted DisplayAddr block.
            for (int i = 0; i < _cellPointCopy.Count; i++)
            {
                Point p = new Point(_cellPointCopy[i].X, _cellPointCopy[i].Y);
                _cellPoint.Add(p);
            }
            SetAddress();
        }
    }
}
