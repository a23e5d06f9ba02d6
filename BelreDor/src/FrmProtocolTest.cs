/*
 * Drives a serial test form with two kinds of work. On the raw tab, hex header fields and typed or
 * file-loaded bytes are built into a frame, which backgroundWorker1 writes to the SerialPort.
 * Meanwhile comm_DataReceived appends incoming bytes to a text log on the UI thread. The scan and
 * distributor tabs copy their inputs into shared m_ fields, set m_strCommand to "read" or "write",
 * and start bwScanDebug or bwDisDebug; the worker's DoWork calls GaldefenControl and stores a
 * boolean result, which its completion handler turns into a message box. Those fields must be
 * filled before RunWorkerAsync, and both workers share several of them, including the write file,
 * write mode and command string. Progress arrives as window message 1124 and is shown on the bar
 * of the currently selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelreDor.UControl.BaseForm;

using System.IO;
using SP.GaldefenControl;
using System.IO.Ports;
using BelreDor.Tools;

namespace BelreDor
{
    public partial class FrmProtocolTest : FrmDialog
    {
        private CProtocolSend _Send;
        /// <summary>
        /// Turns typed input into bytes for sending, and turns sent and received bytes back into
        /// text for the log.
        /// </summary>
        private StringTbyte string2byte;
        /// <summary>
        /// DataDeal fills the header fields from the hex text boxes, and GetSendData wraps a
        /// payload with them to form the frame.
        /// </summary>
        private CProtocolNew protocolHead;
        /// <summary>
        /// A failed Open replaces this instance with a new one, so the NewLine, RTS and
        /// DataReceived setup appears both in the Load handler and in btnOpen2Close_Click; keep the
        /// two in step.
        /// </summary>
        private SerialPort comm = new SerialPort();

        /// <summary>
        /// Full text of the log box. Sends and receives only append to it and only btnClear_Click
        /// empties it, so SetViewText rewrites the whole growing string each time.
        /// </summary>
        string viewData = string.Empty;
        string PortName = "COM1";
        /// <summary>
        /// True sends the typed or file payload wrapped in the protocol header; false sends the
        /// bytes as they are.
        /// </summary>
        bool includeHead = true;
        /// <summary>
        /// Set on the UI thread by btnSend_Click and read by backgroundWorker1_DoWork, which writes
        /// it to the port.
        /// </summary>
        byte[] sendData;
        byte[] receiveData;
        private string _strMainFileName;
        private string _strSubFileName;
        /// <summary>
        /// 256-byte payload filled from a loaded main or sub text file, one hex byte per line;
        /// positions the file does not reach stay zero.
        /// </summary>
        private byte[] _fileData;
        /// <summary>
        /// Selected tab index, which WndProc uses to pick a progress bar: 1 drives progressBar1, 2
        /// drives progressBar2, and any other value leaves both alone.
        /// </summary>
        int nDebugFunIndex = 0;
        /// <summary>
        /// Set to "read" or "write" just before a scan or distributor worker starts, and checked
        /// again by that worker's completion handler to choose the message.
        /// </summary>
        string m_strCommand;
        /// <summary>
        /// Destination file for data read back; it is written only after a read call returns 1.
        /// </summary>
        string m_strReadFile = string.Empty;
        /// <summary>
        /// Path of the loaded write file. The scan and distributor tabs share it, so a file loaded
        /// on either tab passes the empty check in both write handlers.
        /// </summary>
        string m_strWriteFile= string.Empty;
        int m_nPortIndex;
        int m_nScanIndex;
        /// <summary>
        /// Parsed from hex text, so "1000" means 4096.
        /// </summary>
        uint m_nScanAddr;
        /// <summary>
        /// Byte count for the transfer. It also sets the progress maximum as m_nLenth / 256 + 1, so
        /// 1000 bytes give 3 + 1 = 4.
        /// </summary>
        int m_nLenth;
        int m_nEraseMode = 0;
        /// <summary>
        /// This is 0 when an "All" radio is checked and 1 for "Assign", and it is cast to
        /// GaldefenControl.CommadType. The scan and distributor radio groups both write it, so the last
        /// change on either tab applies to both.
        /// </summary>
        int m_nWriteMode = 1;
        /// <summary>
        /// 1 when the relevant flash check box is ticked, otherwise 0; it is passed straight to the
        /// GaldefenControl calls.
        /// </summary>
        int m_isFlash;
        /// <summary>
        /// Whole content of the last loaded .dat file, shared by both write tabs.
        /// </summary>
        byte[] m_byWriteData;
        /// <summary>
        /// Allocated to m_nLenth bytes before each read, then filled by the GaldefenControl read
        /// call.
        /// </summary>
        byte[] m_byReadData;
        /// <summary>
        /// Index of a scan extend combo. bwScanDebug_DoWork branches on it three ways: 2, 0, or any
        /// other value.
        /// </summary>
        byte m_byScanExtend = 0;
        byte m_byMicroType = 0;
        uint m_nDisAddr= 0;
        int m_nDisIndex = 0;
        byte m_byGigabitType = 0;
        /// <summary>
        /// Maps the micro type combo index to the byte that is sent, so index 2 sends 7. An index
        /// past 3 would throw IndexOutOfRangeException.
        /// </summary>
        readonly public byte[] m_byMicroTypeArray = new byte[] { 1, 2, 7 , 4 };
        /// <summary>
        /// Maps the gigabit combo index to the byte that is sent, so index 4 sends 5. It is only
        /// passed when the extend index is 0.
        /// </summary>
        readonly public byte[] m_byGigabitTypeArray = new byte[] { 0, 1, 2, 3, 5 };
        /// <summary>
        /// Creates the helpers. _fileData starts as 256 zero bytes, the same size the file loaders
        /// allocate.
        /// </summary>
        public FrmProtocolTest()
        {
            InitializeComponent();
            _Send = new CProtocolSend();
            string2byte = new StringTbyte();
            protocolHead = new CProtocolNew();
            _fileData = new byte[256];
        }

        /// <summary>
        /// 处理输入框的数据格式，获取发送内容
        /// </summary>
        private void DataDeal()
        {
            // Each box is parsed as hex, so "1A" gives 26. An empty or invalid box, or a value too
            // big for its target such as "100" for a byte, throws. The empty catch then leaves
            // that field and every later one with their previous values, while earlier fields keep
            // their new ones.
            try
            {
                protocolHead.PrimaryCommand = Convert.ToByte(tbxPrimaryCommand.Text, 16);
                protocolHead.PrimaryAddress1 = Convert.ToByte(tbxPrimaryAddress1.Text, 16);
                protocolHead.PrimaryAddress2 = Convert.ToInt32(tbxPrimaryAddress2.Text, 16);
                protocolHead.PrimaryLength = Convert.ToInt32(tbxPrimaryLength.Text, 16);

                protocolHead.SlaveryCommand = Convert.ToByte(tbxSlaveryCommand.Text, 16);
                protocolHead.SlaveryAddress1 = Convert.ToByte(tbxSlaveryAddress1.Text, 16);
                protocolHead.SlaveryAddress2 = Convert.ToInt32(tbxSlaveryAddress2.Text, 16);
                protocolHead.SlaveryLength = Convert.ToInt32(tbxSlaveryLength.Text, 16);
                protocolHead.SlaveryGoal = Convert.ToInt32(tbxSlaveryGoal.Text, 16);
                protocolHead.SlaveryOP_COMM = Convert.ToInt32(tbxOP_COMM.Text, 16);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置文本框显示内容
        /// </summary>
        private void SetViewText()
        {
            tbxView.Text = viewData;
            // Moving the caret to the end and scrolling keeps the newest entry visible after the
            // whole text is replaced.
            tbxView.Select(tbxView.TextLength, 0);
            tbxView.ScrollToCaret();
        }

        private void FrmProtocolTest_Load(object sender, EventArgs e)
        {
           this.Text = Application.ProductName;
            // Port names are read only here, when the form loads, and the same array feeds all
            // three serial combos.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            cbxSeiral.DataSource = ports;

            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;

            // Matches the setup of the replacement port in btnOpen2Close_Click.
            comm.NewLine = "\r\n";
            comm.RtsEnable = true;
            comm.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
            combxReadPort.SelectedIndex = 0;
            cbxDisReadPort.SelectedIndex = 0;
            combxWritePort.SelectedIndex = 0;
            cbxDisWritePort.SelectedIndex = 0;
            // Checking this radio runs rbtnAssignScan_CheckedChanged, which sets m_nWriteMode to 1
            // and enables the scan port and index inputs.
            rbtnAssignScan.Checked = true;
            combxEraseMode.SelectedIndex = 0;
            bwScanDebug.WorkerSupportsCancellation = true;
            // Gives the form's window handle to GaldefenControl. WndProc below watches for message
            // 1124 carrying a progress count.
            GaldefenControl.LoadHwndEX(this.Handle);

            combxSerial.DataSource = ports;
            cbxDisComm.DataSource = ports;
            // Both flash boxes start ticked, so m_isFlash is 1 unless the user clears them.
            checkBoxWriteFlash.Checked = true;
            checkReadFlash.Checked = true;
            cboxScanExtendRead.SelectedIndex = 0;
            cboxScanExtenWrite.SelectedIndex = 0;
            cBoxReadMicroType.SelectedIndex = 0;
            cBoxWriteMicroType.SelectedIndex = 0;
            cboxGigabitExpendW.SelectedIndex = 0;
            cboxGigabitExpendR.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Also handed to SP.SerialPort.CReceivePoll.Start when the port opens. It reads exactly
        /// BytesToRead bytes, and Invoke moves the log update onto the UI thread, where the text
        /// box may be touched. A count of zero gives an empty buffer, which the Length check skips.
        /// </summary>
        void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
                int n = comm.BytesToRead;
                byte[] buf = new byte[n];
                comm.Read(buf, 0, n);
                this.Invoke(new EventHandler(delegate
                {                    
                    if (buf.Length > 0)
                    {
                        string viewtmp = string2byte.ByteArray2String(buf);
                        viewData = viewData + "接收数据: " + viewtmp;
                        SetViewText();
                    }
                }));
        }

        /// <summary>
        /// 发送
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Must run first so that protocolHead.PrimaryLength, which sizes the payload below,
            // reflects the text boxes.
            DataDeal();
           
            byte[] sendDataTmp = string2byte.String2ByteArray(tbxInput.Text);
            
            if (includeHead)
            {
                // The payload is exactly PrimaryLength bytes, and a shorter source leaves zero
                // padding. After a sub file load, PrimaryLength is 0x010D = 269, so the 256 file
                // bytes fill positions 0 to 255 and the last 13 stay zero.
                byte[] dataTmp = new byte[protocolHead.PrimaryLength];
                // A loaded main or sub file takes precedence over the typed input. The copy stops
                // at whichever of PrimaryLength and _fileData.Length is shorter.
                if ((_strMainFileName != null && _strMainFileName.Length != 0) || (_strSubFileName != null && _strSubFileName.Length != 0))
                {
                    for (int i = 0; i < _fileData.Length && i < dataTmp.Length; i++)
                    {
                        dataTmp[i] = _fileData[i];
                    }
                }
                else
                {
                        // Typed bytes beyond PrimaryLength are dropped; with a length of 4 and 6
                        // typed bytes, only the first 4 go out.
                        for (int i = 0; i < protocolHead.PrimaryLength && i < sendDataTmp.Length; i++)
                        {
                            dataTmp[i] = sendDataTmp[i];
                        }
                }
                sendData = protocolHead.GetSendData(dataTmp);
            }
            else
            {
                // Without the header, a loaded file always sends all 256 bytes of _fileData,
                // whatever the length boxes hold.
                if ((_strMainFileName != null && _strMainFileName.Length != 0) || (_strSubFileName != null && _strSubFileName.Length != 0))
                {
                    sendData = new byte[_fileData.Length];
                    for (int i = 0; i < _fileData.Length; i++)
                    {
                        sendData[i] = _fileData[i];
                    }
                }
                else
                    sendData = sendDataTmp;
            }

            string sendDataString = string2byte.ByteArray2String(sendData);
            viewData = viewData + "发送数据: " + sendDataString;
            // While the previous write is still running no new write starts, but the frame above
            // has already been logged.
            if (!backgroundWorker1.IsBusy)
            {
                backgroundWorker1.RunWorkerAsync();
            }

            SetViewText();
        }
        /// <summary>
        /// Writes sendData on the worker thread instead of the UI thread. Any exception, such as
        /// writing to a closed port, is swallowed, so the log shows the frame as sent either way.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                comm.Write(sendData, 0, sendData.Length);
            }
            catch
            {
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises a request flag on the worker before the form closes.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
            }
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the log and the input box but keeps any loaded file.
            viewData = string.Empty;
            SetViewText();
            tbxInput.Text = "";
        }

        private void cbxSeiral_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PortName is updated only here; the open handler reads cbxSeiral.Text directly.
            PortName = cbxSeiral.SelectedItem.ToString();
        }

        private void btnOpen2Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts as a toggle. An open port is closed; otherwise the port takes the combo's
                // name, is set to a fixed 57600 baud and is opened.
                if (comm.IsOpen)
                    comm.Close();
                else
                {
                    comm.PortName = cbxSeiral.Text;
                    comm.BaudRate = 57600;
                    try
                    {
                        comm.Open();
                        // After a successful open, the port and comm_DataReceived are also handed
                        // to SP.SerialPort.CReceivePoll.Start.
                        SP.SerialPort.CReceivePoll.Start(comm, comm_DataReceived);
                    }
                    catch (Exception ex)
                    {
                        // After a failed Open, a fresh SerialPort set up like the one in the Load
                        // handler takes over, so the next attempt starts from a new instance.
                        comm = new SerialPort();
                        comm.NewLine = "\r\n";
                        comm.RtsEnable = true;
                        comm.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
                        MessageBox.Show(ex.Message);
                    }
                }
                // The caption and the Send button follow the port's real state after the attempt,
                // whether it succeeded or not.
                btnOpen2Close.Text = comm.IsOpen ? "关闭串口" : "打开串口";

                btnSend.Enabled = comm.IsOpen;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each radio handler sets its value whenever its CheckedChanged fires, checked or
        /// unchecked, so includeHead holds whatever the last handler to run set.
        /// </summary>
        private void rbtInclude_CheckedChanged(object sender, EventArgs e)
        {
            includeHead = true;
        }

        private void rbtUnclude_CheckedChanged(object sender, EventArgs e)
        {
            includeHead = false;
        }

        /// <summary>
        /// With a main file loaded, a click only clears the name and resets the caption, leaving
        /// _fileData as it was. btnSend_Click then falls back to typed input unless a sub file name
        /// is set.
        /// </summary>
        private void btnMainFile_Click(object sender, EventArgs e)
        {
            if (_strMainFileName != null && _strMainFileName.Length != 0)
            {
                _strMainFileName = "";
                btnMainFile.Text = "加载文件";
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            dialog.Filter = "txt(*.txt*)|*.txt*";
            // The loop body runs once, since both a cancelled dialog and a finished load break
            // out.
            while (true)
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    break;
                }
                // Loading a main file clears any sub file name, so at most one of the two names is
                // set.
                _strMainFileName = dialog.FileName;
                _strSubFileName = "";
                btnSubFile.Text = "加载文件";

                // Header defaults for a 256-byte main payload: primary length 0x0100 = 256 and
                // slave length zero.
                tbxPrimaryLength.Text = "0100";
                tbxSlaveryLength.Text = "0000";
                tbxSlaveryAddress1.Text = "00";
                tbxPrimaryAddress1.Text = "00";

                FileStream fileStream = File.Open(_strMainFileName, FileMode.Open);
                List<string> array = new List<string>();
                using (StreamReader reader = new StreamReader(fileStream))
                {
                    while (!reader.EndOfStream)
                    {
                        array.Add(reader.ReadLine());
                    }
                }

                fileStream.Close();
                // A fresh 256-byte buffer keeps bytes from an earlier file from lingering. A file
                // of 10 lines fills positions 0 to 9 and leaves the rest zero, and lines past 256
                // are ignored.
                _fileData = new byte[256];
                int n = Math.Min(array.Count, _fileData.Length);
                for (int i = 0; i < n; i++)
                {
                    // Each line is parsed in base 16, so "FF" gives 255.
                    _fileData[i] = Convert.ToByte(array[i], 16);
                }
                btnMainFile.Text = "删除文件";
                break;
            }
        }

        /// <summary>
        /// Mirrors btnMainFile_Click for the sub file, with its own header defaults.
        /// </summary>
        private void btnSubFile_Click(object sender, EventArgs e)
        {
            if (_strSubFileName != null && _strSubFileName.Length != 0)
            {
                _strSubFileName = "";
                btnSubFile.Text = "加载文件";
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            dialog.Filter = "txt(*.txt*)|*.txt*";
            while (true)
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    break;
                }
                _strSubFileName = dialog.FileName;
                _strMainFileName = "";
                btnMainFile.Text = "加载文件";

                // Sub defaults: slave length 0x0100 = 256 for the file bytes, primary length
                // 0x010D = 269 (13 more than the slave length) and slave address byte 0x80.
                tbxPrimaryLength.Text = "010D";
                tbxSlaveryLength.Text = "0100";
                tbxSlaveryAddress1.Text = "80";
                tbxPrimaryAddress2.Text = "000020";                
                tbxPrimaryAddress1.Text = "00";

                

                FileStream fileStream = File.Open(_strSubFileName, FileMode.Open);
                List<string> array = new List<string>();
                using (StreamReader reader = new StreamReader(fileStream))
                {
                    while (!reader.EndOfStream)
                    {
                        array.Add(reader.ReadLine());
                    }
                }

                fileStream.Close();
                _fileData = new byte[256];
                int n = Math.Min(array.Count, _fileData.Length);
                for (int i = 0; i < n; i++)
                {
                    _fileData[i] = Convert.ToByte(array[i], 16);
                }
                btnSubFile.Text = "删除文件";
                break;
            }
        }

        /// <summary>
        /// Closes the port and, if the scan worker is busy, calls GaldefenControl.CancelCommand.
        /// Any exception is ignored so that closing goes ahead; only bwScanDebug is checked here.
        /// </summary>
        private void FrmProtocolTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (comm.IsOpen)
                {
                    comm.Close();
                }

                if (bwScanDebug.IsBusy)
                {
                    GaldefenControl.CancelCommand();
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Copies the scan read settings into the shared fields that bwScanDebug_DoWork reads, so
        /// they must be set before RunWorkerAsync.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.SupportMultiDottedExtensions  = true;
            dialog.Title = "保存";
            dialog.Filter = "dat(*.dat*)|*.dat*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_strReadFile = dialog.FileName+".dat";
            // Passes only the scan tab's serial selection, turned into a number by
            // GaldefenControl.GetNumber, as a one-element port list.
            GaldefenControl.SetSerialPorts(new int[] {GaldefenControl.GetNumber(combxSerial.Text)}, 1);
            m_nPortIndex = combxReadPort.SelectedIndex;
            // Index and length are parsed as decimal, the address as hex.
            m_nScanIndex = Convert.ToInt32(tbxReadIndex.Text);
            m_nScanAddr = Convert.ToUInt32(tbxReadAddress.Text, 16);
            m_nLenth = Convert.ToInt32(tbxLenth.Text);
            m_byReadData = new byte[m_nLenth];
            if (checkReadFlash.Checked)
                m_isFlash = 1;
            else
                m_isFlash = 0;
            // The extend index is stored as a byte and used unchanged as the branch selector in
            // bwScanDebug_DoWork.
            m_byScanExtend = (byte)cboxScanExtendRead.SelectedIndex;
            m_byMicroType = m_byMicroTypeArray[cBoxReadMicroType.SelectedIndex];
            m_byGigabitType = m_byGigabitTypeArray[cboxGigabitExpendR.SelectedIndex];

            progressBar1.Value = 0;
            progressBar1.Maximum = m_nLenth / 256 + 1;
            
            // If a job is already running nothing starts, although the fields above have already
            // been overwritten.
            if (!bwScanDebug.IsBusy)
            {
                m_strCommand = "read";
                bwScanDebug.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Loads the whole file into m_byWriteData and shows its size in the length box. The write
        /// handler reads the length back from that box, so editing it changes how many bytes are
        /// passed. The colour change marks a loaded file.
        /// </summary>
        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            dialog.Filter = "dat(*.dat*)|*.dat*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_strWriteFile = dialog.FileName;
            m_byWriteData = File.ReadAllBytes(m_strWriteFile);
            tbxWriteLenth.Text = m_byWriteData.Length.ToString();
            btnLoadFile.BackColor = Color.FromArgb(54, 78, 111);
        }

        /// <summary>
        /// Any parse error in the boxes lands in the catch, which shows "写入错误" without starting the
        /// worker.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // m_strWriteFile starts empty, and only a file load fills it.
                if (m_strWriteFile == string.Empty)
                {
                    MessageBox.Show("请先加载文件!!!", Application.ProductName);
                    return;
                }
                GaldefenControl.SetSerialPorts(new int[] { GaldefenControl.GetNumber(combxSerial.Text) }, 1);
                m_nPortIndex = combxWritePort.SelectedIndex;
                m_nScanIndex = Convert.ToInt32(tbxWriteIndex.Text);
                m_nScanAddr = Convert.ToUInt32(tbxWriteAddress.Text, 16);
                m_nLenth = Convert.ToInt32(tbxWriteLenth.Text);
                m_nEraseMode = combxEraseMode.SelectedIndex;
                // The scan tab's own choice, as the distributor tab sets the same mode.
                if (rbtnAllScan.Checked)
                    m_nWriteMode = 0;
                else
                    m_nWriteMode = 1;
                if (checkBoxWriteFlash.Checked)
                    m_isFlash = 1;
                else
                    m_isFlash = 0;
                m_byScanExtend = (byte)cboxScanExtenWrite.SelectedIndex;
                m_byMicroType = m_byMicroTypeArray[cBoxWriteMicroType.SelectedIndex];
                m_byGigabitType = m_byGigabitTypeArray[cboxGigabitExpendW.SelectedIndex];

                // The bar starts at 0, with its maximum derived from m_nLenth as in the read
                // handler; WndProc can raise it.
                progressBar1.Value = 0;
                progressBar1.Maximum = m_nLenth / 256 + 1;

                if (!bwScanDebug.IsBusy)
                {
                    m_strCommand = "write";
                    bwScanDebug.RunWorkerAsync();
                }
            }
            catch
            {
                MessageBox.Show("写入错误", Application.ProductName);
            }
        }

        /// <summary>
        /// All mode disables the port and index inputs. Unchecking only re-enables them and leaves
        /// m_nWriteMode for the Assign handler to set.
        /// </summary>
        private void rbtnAllScan_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAllScan.Checked)
            {
                m_nWriteMode = 0;
                combxWritePort.Enabled = false;
                tbxWriteIndex.Enabled = false;
            }
            else
            {
                combxWritePort.Enabled = true;
                tbxWriteIndex.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of the All radio: Assign sets mode 1 and enables the inputs, and unchecking
        /// disables them.
        /// </summary>
        private void rbtnAssignScan_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAssignScan.Checked)
            {
                m_nWriteMode = 1;
                combxWritePort.Enabled = true;
                tbxWriteIndex.Enabled = true;
            }
            else
            {
                combxWritePort.Enabled = false;
                tbxWriteIndex.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread, using the fields set by btnRead_Click or btnWrite_Click. A
        /// GaldefenControl return of 1 counts as success and any other value as failure. Exceptions
        /// become false, and e.Result reaches bwScanDebug_RunWorkerCompleted.
        /// </summary>
        private void bwScanDebug_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (m_strCommand == "write")
                {
                    // Extend index 2 uses the WithDis variant, which carries the micro type and
                    // the fixed values 1, 0, 0; the gigabit type is not passed.
                    if (m_byScanExtend == 2)
                    {
                        if (1 == GaldefenControl.WirteScanMemorryWithDisEX(m_nPortIndex,
                            (GaldefenControl.CommadType)m_nWriteMode, m_nEraseMode,
                                1, 0, 0, m_byMicroType, m_nScanIndex,
                                m_nScanAddr, m_isFlash,
                                m_byWriteData, m_nLenth, IntPtr.Zero))
                           
                        {
                            e.Result = true; ;
                        }
                        else
                            e.Result = false; ;
                    }
                    else if (m_byScanExtend == 0)
                    {
                        if (1 == GaldefenControl.WriteScanMemorryEx(m_nPortIndex, (GaldefenControl.CommadType)m_nWriteMode, m_nEraseMode, m_nScanIndex,m_byScanExtend,m_byGigabitType, m_nScanAddr, m_isFlash,
                            m_byWriteData, m_nLenth, IntPtr.Zero))
                        {
                            e.Result = true;
                        }
                        else
                            e.Result = false; ;
                    }
                    else
                    {
                       if (1 == GaldefenControl.WriteScanMemorryEx(m_nPortIndex, (GaldefenControl.CommadType)m_nWriteMode, m_nEraseMode, m_nScanIndex,m_byScanExtend,0x00, m_nScanAddr, m_isFlash,
                            m_byWriteData, m_nLenth, IntPtr.Zero))
                        {
                            e.Result = true;
                        }
                        else
                            e.Result = false; ;
                    }
                }
                else
                {
                    // Reads branch the same way as writes. The file is written only on success, so
                    // a failed read leaves any existing file at m_strReadFile untouched.
                    if (m_byScanExtend == 2)
                    {
                        if (1 == GaldefenControl.ReadScanMemorryWithDisEX(m_nPortIndex, 0, 0,
                                m_byMicroType, m_nScanIndex, m_nScanAddr, m_isFlash,
                                m_byReadData, m_nLenth, IntPtr.Zero))
                        {
                            e.Result = true;
                            File.WriteAllBytes(m_strReadFile, m_byReadData);
                        }
                        else
                            e.Result = false; ;
                    }
                    else if(m_byScanExtend == 0)
                    {
                        if (1 == GaldefenControl.ReadScanMemorryEx(m_nPortIndex, m_nScanIndex,m_byScanExtend,m_byGigabitType, m_nScanAddr, m_isFlash,
                            m_byReadData, m_nLenth, IntPtr.Zero))
                        {
                            e.Result = true;
                            File.WriteAllBytes(m_strReadFile, m_byReadData);
                        }
                        else
                            e.Result = false;
                    }
                    else
                    {
                        if (1 == GaldefenControl.ReadScanMemorryEx(m_nPortIndex, m_nScanIndex, m_byScanExtend,0x00, m_nScanAddr, m_isFlash,
                            m_byReadData, m_nLenth, IntPtr.Zero))
                        {
                            e.Result = true;
                            File.WriteAllBytes(m_strReadFile, m_byReadData);
                        }
                        else
                            e.Result = false;
                    }
                    
                }
            }
            catch 
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Sends a fixed 256-byte page in which only the first two bytes, 0x23 and 0x01, are set,
        /// with WRITE_ALL to index 0 at address 0. It runs on the UI thread and ignores the return
        /// value. The micro type comes from the read tab's combo.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GaldefenControl.SetSerialPorts(new int[] { GaldefenControl.GetNumber(combxSerial.Text) }, 1);
            byte[] buf = new byte[256];
            buf[0] = 0x23;
            buf[1] = 0x01;
            m_byScanExtend = (byte)cboxScanExtenWrite.SelectedIndex;
            m_byMicroType = m_byMicroTypeArray[cBoxReadMicroType.SelectedIndex];
            // Write extend index 2 takes the WithDis call; every other index takes
            // WriteScanMemorryEx.
            if (cboxScanExtenWrite.SelectedIndex != 2)
            {
                if (1 == GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.WRITE_ALL, 00,
                  0, m_byScanExtend, 0x00, 0, 0, buf, 256, System.IntPtr.Zero))
                { }
            }
            else
            {
                   if (1 == GaldefenControl.WirteScanMemorryWithDisEX(0, GaldefenControl.CommadType.WRITE_ALL, 0,
                        0, 0, 0, m_byMicroType, 0,
                        0, 0,
                        buf, 256, IntPtr.Zero))
                    { }
            }
            
        }

        /// <summary>
        /// Convert.ToBoolean of null is false, so a missing result counts as failure.
        /// </summary>
        private void bwScanDebug_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool Result = Convert.ToBoolean(e.Result);
            if (m_strCommand == "write")
            {
                if(Result)                
                    MessageBox.Show("写入成功!");
                else
                    MessageBox.Show("写入失败!");
            }
            else
            {
                if (Result)
                    MessageBox.Show("读取成功!");
                else
                    MessageBox.Show("读取失败!");
            }
        }

        /// <summary>
        /// Index 0 shows plExpendGR, index 2 shows plExpendR, and other indexes show neither.
        /// bwScanDebug_DoWork likewise reads the gigabit type only at 0 and the micro type only at
        /// 2.
        /// </summary>
        private void cboxScanExtendRead_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboxScanExtendRead.SelectedIndex == 0)
            {
                plExpendGR.Visible = true;
                plExpendR.Visible = false;
            }
            else if (cboxScanExtendRead.SelectedIndex == 2)
            {

                plExpendR.Visible = true;
                plExpendGR.Visible = false;
            }
            else
            {
                plExpendR.Visible = false;
                plExpendGR.Visible = false;
            }
        }

        /// <summary>
        /// Same panel switching for the write side: 0 shows plExpendGW, 2 shows plExpendMW.
        /// </summary>
        private void cboxScanExtenWrite_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cboxScanExtenWrite.SelectedIndex == 0)
            {
                plExpendMW.Visible = false;
                plExpendGW.Visible = true;
            }
            else if (cboxScanExtenWrite.SelectedIndex == 2)
            {
                plExpendMW.Visible = true;
                plExpendGW.Visible = false;
            }
            else
            {
                plExpendMW.Visible = false;
                plExpendGW.Visible = false;
            }
        }

        /// <summary>
        /// Distributor counterpart of btnRead_Click. It uses the chosen file name as it is, the
        /// distributor tab's serial combo, progressBar2 and bwDisDebug.
        /// </summary>
        private void btnDisRead_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.SupportMultiDottedExtensions = true;
            dialog.Title = "保存";
            dialog.Filter = "dat(*.dat*)|*.dat*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_strReadFile = dialog.FileName;
            GaldefenControl.SetSerialPorts(new int[] { GaldefenControl.GetNumber(cbxDisComm.Text) }, 1);
            m_nPortIndex = cbxDisReadPort.SelectedIndex;
            // Index and length are parsed as decimal, the address as hex.
            m_nDisIndex = Convert.ToInt32(tbxDisReadIndex.Text);
            m_nDisAddr = Convert.ToUInt32(tbxDisReadAddr.Text, 16);
            m_nLenth = Convert.ToInt32(tbxDisReadLength.Text);
            m_byReadData = new byte[m_nLenth];
            if (checkDisReadFlash.Checked)
                m_isFlash = 1;
            else
                m_isFlash = 0;
            progressBar2.Value = 0;
            progressBar2.Maximum = m_nLenth / 256 + 1;
            if (!bwDisDebug.IsBusy)
            {
                m_strCommand = "read";
                bwDisDebug.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same behaviour as rbtnAllScan_CheckedChanged, applied to the distributor port and index
        /// inputs.
        /// </summary>
        private void rbtnAllDis_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAllDis.Checked)
            {
                m_nWriteMode = 0;
                cbxDisWritePort.Enabled = false;
                tbxDisWriteIndex.Enabled = false;
            }
            else
            {
                cbxDisWritePort.Enabled = true;
                tbxDisWriteIndex.Enabled = true;
            }
        }

        private void rbtnAssignDis_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnAssignDis.Checked)
            {
                m_nWriteMode = 1;
                cbxDisWritePort.Enabled = true;
                tbxDisWriteIndex.Enabled = true;
            }
            else
            {
                cbxDisWritePort.Enabled = false;
                tbxDisWriteIndex.Enabled = false;
            }
        }

        private void btnDisLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            dialog.Filter = "dat(*.dat*)|*.dat*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_strWriteFile = dialog.FileName;
            m_byWriteData = File.ReadAllBytes(m_strWriteFile);
            tbxDisWriteLength.Text = m_byWriteData.Length.ToString();
            btnDisLoadFile.BackColor = Color.FromArgb(54, 78, 111);
        }

        /// <summary>
        /// Uses the shared m_strWriteFile and m_byWriteData, so the bytes written are whichever
        /// file was loaded last on either tab. A parse error shows "写入错误" without starting the
        /// worker.
        /// </summary>
        private void btnDisWrite_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_strWriteFile == string.Empty)
                {
                    MessageBox.Show("请先加载文件!!!", Application.ProductName);
                    return;
                }
                GaldefenControl.SetSerialPorts(new int[] { GaldefenControl.GetNumber(cbxDisComm.Text) }, 1);
                m_nPortIndex = cbxDisWritePort.SelectedIndex ;
                m_nDisIndex = Convert.ToInt32(tbxDisWriteIndex.Text);
                m_nDisAddr = Convert.ToUInt32(tbxDisWriteAddr.Text, 16);
                m_nLenth = Convert.ToInt32(tbxDisWriteLength.Text);
                m_nEraseMode = cbxDisEraseMode.SelectedIndex;
                if (rbtnAllDis.Checked)
                    m_nWriteMode = 0;
                else
                    m_nWriteMode = 1;
                if (checkDisWriteFlash.Checked)
                    m_isFlash = 1;
                else
                    m_isFlash = 0;
                progressBar2.Value = 0;
                progressBar2.Maximum = m_nLenth / 256+1;
                if (!bwDisDebug.IsBusy)
                {
                    m_strCommand = "write";
                    bwDisDebug.RunWorkerAsync();
                }
            }
            catch
            {
                MessageBox.Show("写入错误", Application.ProductName);
            }
        }

        /// <summary>
        /// Makes one GaldefenControl call in each direction, with no extend, micro or gigabit
        /// parameters. A return of 1 means success, and read data is saved only then; exceptions
        /// become false.
        /// </summary>
        private void bwDisDebug_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (m_strCommand == "write")
                {
                    if (1 == GaldefenControl.WirteDistributorMemorryEx(m_nPortIndex, (GaldefenControl.CommadType)m_nWriteMode, m_nEraseMode,
                        m_nDisIndex, m_nDisAddr, m_isFlash,
                        m_byWriteData, m_nLenth, IntPtr.Zero))
                    {
                        e.Result = true; ;
                    }
                    else
                        e.Result = false; ;
                }
                else
                {
                    if (1 == GaldefenControl.ReadDistributorMemorryEx(m_nPortIndex, m_nDisIndex, m_nDisAddr, m_isFlash,
                         m_byReadData, m_nLenth, IntPtr.Zero))
                    {
                        e.Result = true;
                        File.WriteAllBytes(m_strReadFile, m_byReadData);
                    }
                    else
                        e.Result = false;
                }
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Same result handling as bwScanDebug_RunWorkerCompleted: a null result converts to false
        /// and m_strCommand picks the message.
        /// </summary>
        private void bwDisDebug_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool Result = Convert.ToBoolean(e.Result);
            if (m_strCommand == "write")
            {
                if (Result)
                    MessageBox.Show("写入成功!");
                else
                    MessageBox.Show("写入失败!");
            }
            else
            {
                if (Result)
                    MessageBox.Show("读取成功!");
                else
                    MessageBox.Show("读取失败!");
            }
        }

        /// <summary>
        /// For message 1124, WParam is taken as the progress count and logged through Trace with
        /// the count as the category. The maximum is raised first, because assigning a Value above
        /// Maximum throws ArgumentOutOfRangeException: with a maximum of 4 and n = 6, the maximum
        /// becomes 6 and the bar fills. Every message still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 1124)
            {
                int n = m.WParam.ToInt32();
                System.Diagnostics.Trace.WriteLine("", n.ToString());
                if (nDebugFunIndex == 1)
                {
                    if (progressBar1.Maximum < n)progressBar1.Maximum = n;
                    progressBar1.Value = n;
                }
                else if (nDebugFunIndex == 2)
                {
                    if (progressBar2.Maximum < n) progressBar2.Maximum = n;
                    progressBar2.Value = n;
                }
            }
            else
            {
            }

            base.WndProc(ref m);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 1 or 2 routes progress to its bar; any other tab makes WndProc ignore the count.
            nDebugFunIndex = tabControl1.SelectedIndex;
        }

        /// <summary>
        /// Builds a page with 0x25 in byte 0 and 1 or 0 in byte 1, following the check box. It then
        /// connects on the distributor tab's serial port, switches ports, writes the page with
        /// WRITE_ALL and closes, in that order and on the UI thread; return values are ignored.
        /// </summary>
        private void cBoxMDIX_CTL_MouseUp(object sender, MouseEventArgs e)
        {
            byte[] buf = new byte[256];
            buf[0] = 0x25;
            if (cBoxMDIX_CTL.Checked)
                buf[1] = 0x01;
            else
                buf[1] = 0x00;
            int port = GaldefenControl.GetNumber(cbxDisComm.Text);
            GaldefenControl.ConnectMainEX(port);
            GaldefenControl.SwitchPortEX(1, 1, 1, 1);          
            GaldefenControl.WriteDistributorPageMemEX(GaldefenControl.CommadType.WRITE_ALL,0,0, 0,buf);
            GaldefenControl.CloseMainEX();
        }
        /// <summary>
        /// Same as button1_Click, except that the second byte is 0x20.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            GaldefenControl.SetSerialPorts(new int[] { GaldefenControl.GetNumber(combxSerial.Text) }, 1);
            byte[] buf = new byte[256];
            buf[0] = 0x23;
            buf[1] = 0x20;
            m_byScanExtend = (byte)cboxScanExtenWrite.SelectedIndex;
            m_byMicroType = m_byMicroTypeArray[cBoxReadMicroType.SelectedIndex];
            if (cboxScanExtenWrite.SelectedIndex != 2)
            {
                if (1 == GaldefenControl.WriteScanMemorryEx(0, GaldefenControl.CommadType.WRITE_ALL, 00,
                  0, m_byScanExtend, 0x00, 0, 0, buf, 256, System.IntPtr.Zero))
                { }
            }
            else
            {
                if (1 == GaldefenControl.WirteScanMemorryWithDisEX(0, GaldefenControl.CommadType.WRITE_ALL, 0,
                        0, 0, 0, m_byMicroType, 0,
                        0, 0,
                        buf, 256, IntPtr.Zero))
                { }
            }
        }
    }
}
