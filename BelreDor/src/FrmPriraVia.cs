/*
 * Lets the user lay out up to 16 sections of 256 numbered points each on a Col × Row grid, and
 * send or store that layout. Each cell selection made by the user records the cell's column and
 * row in the next slot of the shared Addr array and writes its sequence number into the cell. The
 * layout is read from a per-port text file when the dialog opens, and written back to it before
 * each send or store. It can also be exported to or imported from any file. Sending and storing
 * run CMethodPriraVia.PriraVia on a background worker. The flags succesed and _start, together
 * with timer1, decide which selection changes count as user clicks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace BelreDor
{
    public partial class FrmPriraVia : FrmDialog
    {
        /// <summary>
        /// Directory of the per-port settings file; SaveData creates it when it is missing.
        /// </summary>
        private string m_strFilePath = Application.StartupPath + @"\SetData\PriraVia";
        /// <summary>
        /// For example, indexes 1, 2, 3 and 4 give "1_2_3_4.txt", so each port combination keeps
        /// its own file.
        /// </summary>
        private string m_strFileName;

        private CPriraViaData scanData;
        /// <summary>
        /// Holds 16 sections of 256 slots (16 × 256 = arrLengh). Slot sourceNum*256 + n-1 holds the
        /// (column, row) of the cell numbered n in that section. A slot of (-1,-1) is empty, and
        /// SetAddress stops at the first empty slot.
        /// </summary>
        private Point[] Addr;
        /// <summary>
        /// Cells numbered in the current section, in order; undo uses it, and a redraw uses it to
        /// blank those cells.
        /// </summary>
        private List<Point> _cellPoint;
        /// <summary>
        /// Next 1-based number to place in the current section; SetSingleAddress accepts values up
        /// to 256.
        /// </summary>
        private int _index = 1;
        private int arrLengh = 4096;
        /// <summary>
        /// Section 0..15, taken from the Tag of the checked radio button.
        /// </summary>
        private int sourceNum;
        private int singleSource=256;
        /// <summary>
        /// False while the grid is being rebuilt or undo moves the selection, so that
        /// SelectionChanged events raised during that time number no cell.
        /// </summary>
        private bool succesed =false;
        /// <summary>
        /// True only inside timer1_Tick, so that the selection change caused by its ClearSelection
        /// is ignored.
        /// </summary>
        private bool _start = false;
        ComponentResourceManager _resources;

        private int SaveOrNot;
        private int m_nMainPort;		//Main Port
        private int m_nDisIndex;		//Decister Index
        private int m_nDisPort;			//Dis Port
        private int m_nMicroIndex;		//Microinterface
        /// <summary>
        /// The four indexes name the settings file, and GetData copies them into scanData.
        /// </summary>
        public FrmPriraVia( int nMainPort, int nDisIndex, int nDisPort, int nMicroIndex)
        {
            InitializeComponent();
            scanData = new CPriraViaData();
            // Message texts come from the ShowBoxLanguage resources.
            _resources = new ComponentResourceManager(typeof(ShowBoxLanguage));
            m_nMainPort = nMainPort;
            m_nDisIndex = nDisIndex;
            m_nDisPort = nDisPort;
            m_nMicroIndex = nMicroIndex;
            m_strFileName = m_nMainPort.ToString() + "_" + m_nDisIndex.ToString() + "_" + m_nDisPort.ToString() + "_" + m_nMicroIndex.ToString() + ".txt";
        
        }

        private void FrmPriraVia_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            dataGridView1.ForeColor = Color.Black;
            InitializeArray();
            if (LoadData())
            {
                SetData();
            }
            // Checking the first section builds the grid and shows section 0. When no data was
            // loaded, this is what first builds the grid.
            rbtUnit1.Checked = true;
        }

        /// <summary>
        /// Resets all 4096 slots to (-1,-1), which empties every section.
        /// </summary>
        private void InitializeArray()
        {
            Addr = new Point[arrLengh];
            for (int i = 0; i < arrLengh; i++)
            {
                Addr[i].X = -1;
                Addr[i].Y = -1;
            }
        }

        /// <summary>
        /// Fills scanData from the per-port file. It returns false when the file is missing or a
        /// field fails to parse, and Load then shows an empty section 0.
        /// </summary>
        private bool LoadData()
        {
            bool bResult = false;
            try
            { 
                // Read splits on each of ',', '\r', '\n' and '\0', so every "\r\n" yields an empty
                // entry: "a,b\r\nc,d\r\nx,y\r\n" gives [a,b,"",c,d,"",x,y,"",""]. That is why Col
                // is at 1, Row at 3, Micro_PHY at 4, and points start at 6 in steps of 3.
                String[] allLines = Read(m_strFilePath + "\\" + m_strFileName);
                scanData.Main_Port = byte.Parse(allLines[0]);
                scanData.Col = int.Parse(allLines[1]);
                scanData.Row = int.Parse(allLines[3]);
                scanData.Micro_PHY = int.Parse(allLines[4]);
                List<Point> pointList = new List<Point>();

                // The bound Length - 2 keeps i+1 in range. In the example above the length is 10,
                // so i=6 is read and i=9 ends the loop. Pairs with an empty half are skipped.
                for (int i = 6; i < allLines.Length - 2; i += 3)
                {
                    if (allLines[i] != "" && allLines[i + 1] != "")
                    {
                        // Whitespace inside a field is removed before parsing.
                        Regex rg = new Regex(@"\s+");
                        String x =rg.Replace(allLines[i],"");
                        String y=rg.Replace(allLines[i+1],"");

                        pointList.Add(new Point(int.Parse((x)), int.Parse(y)));
                       
                    }
                }
                // SaveData writes every slot, so unused (-1,-1) entries come back in the list as
                // well.
                scanData.DisplayAddr = pointList.ToArray();
                bResult = true;
               
            }
            catch (Exception)
            {

            }
            return bResult;
        }

        /// <summary>
        /// The reader is closed even when reading throws. A missing file throws in the constructor,
        /// and both callers catch that.
        /// </summary>
        public String[] Read(String name)
        {
            StreamReader sr = new StreamReader(name);
            
            try
            {
                return sr.ReadToEnd().Split(",\r\n\0".ToCharArray());
            }
            finally
            {
                sr.Close();
            }

        }

        /// <summary>
        /// Shows the contents of scanData: it sets the size controls, copies the addresses and
        /// rebuilds the grid for section 0. It must run only after scanData has been filled.
        /// </summary>
        private void SetData()
        {
            // numX and numY accept 0 to 256.
            numX.Value = scanData.Col;
            numY.Value = scanData.Row;
            // The loaded points are copied into a full-length Addr, and unused slots stay (-1, -1).
            // SetAddress and SetSingleAddress index it up to sourceNum * 256 + 255.
            InitializeArray();
            // Points past slot 4095 are dropped.
            Array.Copy(scanData.DisplayAddr, Addr, Math.Min(scanData.DisplayAddr.Length, arrLengh));
            // If rbtUnit1 is already checked, no CheckedChanged event fires, so the following
            // lines rebuild and redraw explicitly.
            rbtUnit1.Checked = true;
            SetupDataGridView();
            _cellPoint = new List<Point>();
            _index = 1;
            SetAddress();
        }

        /// <summary>
        /// Redraws the current section. It blanks the cells drawn last time, then walks slots
        /// sourceNum*256 to sourceNum*256+255, numbering cells from 1 until the first empty slot.
        /// </summary>
        private void SetAddress()
        {
            _index = 1;
            foreach (Point p in _cellPoint)
            {
                dataGridView1[p.X, p.Y].Value = null;
            }
            _cellPoint.Clear();                     
            {
                    
                {
                    // For example, sourceNum 2 covers slots 512 to 767.
                    for (int i = sourceNum * singleSource; i < sourceNum * singleSource + singleSource; i++)
                    {
                        if (Addr[i].X == -1)
                            return;
                       
                        int y = Addr[i].Y;
                        int x = Addr[i].X;
                        if (dataGridView1[x,y].Value == null)
                        {                                                                           
                            dataGridView1[x, y].Value = _index;
                            _cellPoint.Add(new Point(Addr[i].X, Addr[i].Y));
                            _index++;
                        }
                        else if (dataGridView1[x, y].Value != null)
                        {
                            // A cell visited more than once keeps all its numbers joined by '\0';
                            // a cell visited first and third shows "1\03".
                            dataGridView1[x, y].Value = dataGridView1[x, y].Value + "\0" + _index;
                            _cellPoint.Add(new Point(Addr[i].X, Addr[i].Y));
                            _index++;
                        }

                    }
                }

            }
        }
        /// <summary>
        /// Raised for the button being unchecked and for the one being checked; only the newly
        /// checked one acts.
        /// </summary>
        private void rbtUnit_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbtUnit = (RadioButton)sender;
            if (rbtUnit.Checked)
            {
                SetupDataGridView();
                _index = 1;
                // Tags "0" to "15" map rbtUnit1 to rbtUnit16 onto sections 0 to 15.
                sourceNum = int.Parse(rbtUnit.Tag.ToString());
                _cellPoint = new List<Point>();
                SetAddress();         
            }            
        }

        /// <summary>
        /// Rebuilds an empty grid of scanData.Col columns and scanData.Row rows, with 1-based
        /// header numbers.
        /// </summary>
        private void SetupDataGridView()
        {
            // Blocks numbering while clearing and adding rows raise selection changes. It stays
            // false when Col is 0, so clicks on an empty grid are ignored.
            succesed = false;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            
            DataGridViewCellStyle sc = new DataGridViewCellStyle();
            sc.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sc.WrapMode = DataGridViewTriState.True; 
            dataGridView1.DefaultCellStyle = sc;
                                             
            DataGridViewTextBoxColumn txtColumn;
            for (int i = 1; i <= scanData.Col; i++)
            {
                txtColumn = new DataGridViewTextBoxColumn();
                txtColumn.HeaderText = i.ToString();               
                txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                txtColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                txtColumn.Width = 35;
                txtColumn.MinimumWidth = 35;
               
                dataGridView1.Columns.Add(txtColumn);
            }
            if (dataGridView1.ColumnCount <= 0)
                return;
            string[] strRow = new string[scanData.Col];
            for (int i = 0; i < scanData.Row; i++)
            {
                dataGridView1.Rows.Add(strRow);
                dataGridView1.Rows[i].Resizable = DataGridViewTriState.False;
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
                dataGridView1.Rows[i].MinimumHeight = 35;
               
            }
            // Nothing is selected afterwards, so the user's first click is a selection change.
            dataGridView1.ClearSelection();
            succesed = true;                          
        }
                       
        private void btnYes_Click(object sender, EventArgs e)
        {
            // 4096 is the total number of slots in Addr.
            if ((int)numX.Value * (int)numY.Value > 4096)
            {
                MessageBox.Show (_resources.GetString("String180"),Application.ProductName , MessageBoxButtons.OK, 
                               MessageBoxIcon.Warning);
                return;
            }
            // After confirmation the grid takes the new size, and the addresses of every section
            // are reset, not only those of the current one.
            if(DialogResult.Yes == MessageBox.Show(_resources.GetString("String179"), Application.ProductName, MessageBoxButtons.YesNo))            {
                scanData.Col = (int)numX.Value;
                scanData.Row = (int)numY.Value;

                ClearData();
                InitializeArray();
            }
        }

        /// <summary>
        /// Empties only the current section's 256 slots and numbers; the other sections keep their
        /// points. The grid is rebuilt from the sizes in scanData.
        /// </summary>
        private void ClearData()
        {
            _index = 1;           
            _cellPoint = new List<Point>();
            SetupDataGridView();
            
            for (int i = singleSource * sourceNum; i < singleSource * sourceNum+singleSource; i++)
            {
                Addr[i].X = -1;
                Addr[i].Y = -1;
            }
        }

        /// <summary>
        /// Exports the layout in the same format as SaveData to a file the user picks. GetData runs
        /// first so that the size controls and Addr are current.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            GetData();
            SaveFileDialog sf = new SaveFileDialog();

            sf.Filter = "txt files (*.txt)|*.txt";
            sf.FilterIndex = 1;
            sf.FileName = "PriraVia.txt";
            sf.RestoreDirectory = true;
            if (sf.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(sf.FileName);              
                try
                {
                    string con = string.Empty;

                    con += scanData.Main_Port.ToString();
                    con += ",";
                    con += scanData.Col.ToString();
                    con += "\r\n";
                    con += scanData.Row.ToString();
                    con += ",";
                    con += scanData.Micro_PHY.ToString();
                    con += "\r\n";
                    // Every slot is written, including (-1,-1), as one "X,Y" line.
                    for (int i = 0; i < scanData.DisplayAddr.Length; i++)
                    {
                        con += scanData.DisplayAddr[i].X;
                        con += ",";
                        con += scanData.DisplayAddr[i].Y;
                        con += "\r\n";
                    }
                    sw.Write(con);                    
                }
                finally
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Replaces scanData with a new object built from the port indexes, the size controls and
        /// Addr. Export, store and send all call this first.
        /// </summary>
        public bool GetData()
        {
            scanData = new CPriraViaData();
            bool bResult = true;
            try
            { 
                // In an unchecked context these byte casts keep only the low 8 bits, so 300
                // becomes 44.
                scanData.Main_Port = (byte)m_nMainPort;
                scanData.Dist_PHY = (byte)m_nDisIndex;
                scanData.Dist_Port = (byte)m_nDisPort;
                scanData.Micro_PHY = m_nMicroIndex;
                scanData.Col = (int)numX.Value;
                scanData.Row = (int)numY.Value;
                scanData.DisplayAddr = Addr;
            }
            catch (Exception)
            {
                MessageBox.Show (_resources.GetString("String181"),Application.ProductName , MessageBoxButtons.OK, 
                               MessageBoxIcon.Information);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Import: on success it redraws section 0 and shows a confirmation. A cancelled dialog or
        /// a parse failure shows the String76 message.
        /// </summary>
        private void Load_1_Click(object sender, EventArgs e)
        {
            scanData = new CPriraViaData();
            bool bResult = GetReadData();
            if (bResult)
            {
                _index = 1;
                SetData();
                MessageBox.Show (_resources.GetString("String182"),Application.ProductName , MessageBoxButtons.OK, 
                               MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(_resources.GetString ("String76"),Application.ProductName , MessageBoxButtons.OK, 
                               MessageBoxIcon.Information);           
        }

        /// <summary>
        /// Parses the same way as LoadData, but from a file the user picks. It returns false on
        /// cancel or on any exception.
        /// </summary>
        private bool GetReadData()
        {
            bool bResult = false;
            try
            {
                
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter =_resources.GetString ("String183");
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String[] allLines = Read(openFileDialog1.FileName);
                    scanData.Main_Port = byte.Parse(allLines[0]);
                    scanData.Col = int.Parse(allLines[1]);
                    scanData.Row = int.Parse(allLines[3]);
                    scanData.Micro_PHY = int.Parse(allLines[4]);
                    List<Point> pointList = new List<Point>();

                    for (int i = 6; i < allLines.Length - 2; i += 3)
                    {
                        if (allLines[i] != "" && allLines[i + 1] != "")
                        {
                            Regex rg = new Regex(@"\s+");
                            String x = rg.Replace(allLines[i], "");
                            String y = rg.Replace(allLines[i + 1], "");

                            pointList.Add(new Point(int.Parse((x)), int.Parse(y)));

                        }
                    }
                    scanData.DisplayAddr = pointList.ToArray();
                    bResult = true;
                }
            }
            catch (Exception)
            {
            }
            return bResult;
        }
                                   
        /// <summary>
        /// Removes the last number of the current section. _cellPoint holds one entry per number
        /// placed, so its count minus one is the index of the last used slot in the section.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            if (_cellPoint.Count == 0)
                return;           
            // Selecting the previous cell below raises SelectionChanged; the false flag keeps that
            // event from numbering the cell.
            succesed = false;
            int x, y;
            x = _cellPoint[_cellPoint.Count - 1].X;
            y = _cellPoint[_cellPoint.Count - 1].Y;
            dataGridView1.ClearSelection();
            dataGridView1[x, y].Value = null;
            Addr[sourceNum * singleSource + _cellPoint.Count - 1].X = -1;
            Addr[sourceNum * singleSource + _cellPoint.Count - 1].Y = -1;

            // Selects the previously numbered cell, or nothing when the only number is removed.
            if(_cellPoint.Count==1)
                dataGridView1.ClearSelection();
            else
                dataGridView1[_cellPoint[_cellPoint.Count - 2].X, _cellPoint[_cellPoint.Count - 2].Y].Selected = true;

            // SetAddress then blanks the remaining cells and rebuilds _cellPoint and _index from
            // Addr, so the grid matches the slots after the removal.
            _cellPoint.Remove(new Point(x, y));
            _index--;
            succesed = true;
            SetAddress();

            // Clears the reselected cell after 500 ms so that it can be clicked again.
            timer1.Start();
           
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// The IsBusy check ignores the click while an earlier store or send is still running.
        /// </summary>
        private void btnSaveCommand_Click(object sender, EventArgs e)
        { 
            if (!backgroundWorker1.IsBusy)
            {
                // SaveOrNot is passed to PriraVia: 1 for the store command, 0 for send.
                SaveOrNot = 1;
                bool IsOk = GetData();
                if (!IsOk)
                    return;
                // The worker starts before the modal progress form opens; DoWork reads the
                // SaveOrNot and scanData values set above.
                backgroundWorker1.RunWorkerAsync();

                List<string> listInfo = new List<string>();
                listInfo.Add(_resources.GetString ("String185"));
                listInfo.Add(_resources.GetString("String74"));
                listInfo.Add(_resources.GetString("String184"));
                FrmWorkProgress fwp = new FrmWorkProgress(listInfo, backgroundWorker1, true, true);
                fwp.ShowDialog();
               
            }
        }
        
        private void btnSend_Click(object sender, EventArgs e)
        {
            
            if (!backgroundWorker1.IsBusy)
            {
                // 0 selects the send command.
                SaveOrNot = 0;
                bool IsOk = GetData();
                if (!IsOk)
                    return;
                backgroundWorker1.RunWorkerAsync();

                List<string> listInfo = new List<string>();
                listInfo.Add(_resources.GetString("String164"));
                listInfo.Add(_resources.GetString("String24"));
                listInfo.Add(_resources.GetString("String25"));
                FrmWorkProgress fwp = new FrmWorkProgress(listInfo, backgroundWorker1, true, true);
                fwp.ShowDialog();
                
            }
        }
       
        /// <summary>
        /// Runs on the worker thread. It writes the per-port file first, so the next opening of
        /// this dialog restores this layout. It then passes scanData and SaveOrNot to PriraVia,
        /// whose result becomes e.Result.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            SaveData();

            CMethodPriraVia priraVia = new CMethodPriraVia();         
            e.Result = priraVia.PriraVia(scanData, SaveOrNot);           
        }

        
        /// <summary>
        /// Writes "Main_Port,Col\r\nRow,Micro_PHY\r\n" followed by one "X,Y\r\n" line per slot;
        /// LoadData reads this back.
        /// </summary>
        private void SaveData()
        {
		    if (!Directory.Exists(m_strFilePath))
                Directory.CreateDirectory(m_strFilePath);
                    
            // An existing file is overwritten.
            StreamWriter sw = new StreamWriter(m_strFilePath + "\\" + m_strFileName);
            string con = string.Empty;
            con += scanData.Main_Port.ToString();
            con += ",";
            con += scanData.Col.ToString();
            con += "\r\n";
            con += scanData.Row.ToString();
            con += ",";
            con += scanData.Micro_PHY.ToString();
            con += "\r\n";

            for (int i = 0; i < scanData.DisplayAddr.Length; i++)
            {
                con += scanData.DisplayAddr[i].X;
                con += ",";
                con += scanData.DisplayAddr[i].Y;
                con += "\r\n";
            }
            try
            {                
                sw.Write(con);                            
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Every selection change stops a pending clear. When _start is set, the change came from
        /// the timer's ClearSelection and is ignored; otherwise the new current cell is numbered.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = this.dataGridView1.CurrentCell;
            try
            {
                if (_start)
                    return;          
            }
            finally
            {
                timer1.Stop();
                _start = false; 
            }
            SetSingleAddress();
        }

        /// <summary>
        /// Stores the current cell in slot sourceNum*256 + _index - 1 and shows the number. For
        /// example, section 3 with _index 5 uses slot 772. After 256 numbers _index is 257, and
        /// further clicks do nothing.
        /// </summary>
        private void SetSingleAddress()
        {
            if (!succesed)
                return;
            DataGridViewCell cell = this.dataGridView1.CurrentCell;            
            if (cell.Value == null && _index <= singleSource)
            {
                Addr[singleSource * sourceNum + (_index - 1)].X = cell.ColumnIndex;
                Addr[singleSource * sourceNum + (_index - 1)].Y = cell.RowIndex;
                cell.Value = _index;
                _cellPoint.Add(new Point(cell.ColumnIndex, cell.RowIndex));

                _index++;
                // Clearing the selection after 500 ms makes a second click on the same cell
                // another selection change.
                timer1.Start();
            }
            else if (cell.Value != null && _index <= singleSource)
            {
                Addr[singleSource * sourceNum + (_index - 1)].X = cell.ColumnIndex;
                Addr[singleSource * sourceNum + (_index - 1)].Y = cell.RowIndex;
                cell.Value = cell.Value + "\0" + _index;
                _cellPoint.Add(new Point(cell.ColumnIndex, cell.RowIndex));

                _index++;
                timer1.Start();
            }
            
        }

        /// <summary>
        /// ClearSelection raises SelectionChanged, which sees _start and returns. The finally block
        /// then resets the flag and stops the timer, so each start gives a single tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                _start = true;
                dataGridView1.ClearSelection();
                
            }
            finally
            {
                _start = false;
                timer1.Stop();
            }
        }
    }
}
