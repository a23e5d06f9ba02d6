/*
 * A dialog that loads an .SBIN upgrade package and sends its payload to hardware, either through
 * the CMethodUINew path or through GaldefenControl over a serial port or the network.
 * btnImport_Click strips a 256-byte header and keeps three header characters that pick both the
 * label shown and the send route. btnSend_Click sizes the progress bar from the payload and starts
 * backgroundWorker1, whose DoWork runs the blocking upload. Progress comes back either through
 * ProgressChanged or as window messages caught in WndProc. A one-second timer shows elapsed time
 * until RunWorkerCompleted restores the buttons and reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BelreDor.BLL.GUI.FileRead;
using System.Threading;
using BelreDor.UControl.BaseForm;
using BelreDor.DAL.UI;
using BelreDor.BLL.GUI;
using BelreDor.BLL.Test;
using SP.InternetPort;
using SP.Utilities;
using SP.GaldefenControl;


namespace BelreDor
{
    public class FrmOnlineUpdateNew1 : FrmDialog
    {
        #region 数据

        /// <summary>
        /// Window message id that WndProc treats as a progress report; its wParam carries the count
        /// of packets sent.
        /// </summary>
        private const int WM_PROGRESS = 0x0464;

        /// <summary>
        /// Package payload without its 256-byte header; null means nothing valid is loaded, and
        /// btnSend_Click refuses to start in that case.
        /// </summary>
        private byte[] _bsFileData;
        /// <summary>
        /// Elapsed seconds, reset by btnSend_Click and advanced once per timer tick.
        /// </summary>
        private uint _nTime;
        /// <summary>
        /// Written by DoWork on the worker thread and read afterwards by RunWorkerCompleted on the
        /// UI thread.
        /// </summary>
        private bool _bIsSucceed;
        /// <summary>
        /// Packet count set in btnSend_Click and used by WndProc as the denominator of its
        /// percentage.
        /// </summary>
        private int m_nPacketCount;
        private string m_strOnlineFileName;
        private int[] m_nSerialPort;
        /// <summary>
        /// Header characters 0, 1 and 2 of the imported file; upType picks the send route and, with
        /// the other two, the label from GetObjValue.
        /// </summary>
        private string upType = "c";
        private string upType1 = "M";
        private string upType2 = "M";
        private string TypeName = "";
        #endregion

        private System.ComponentModel.ComponentResourceManager _resources;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lboxState;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCanel;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnImport;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmOnlineUpdateNew1(int[] nSerialPort)
        {
            // Message strings come from the ShowBoxLanguage resources, separate from the layout
            // resources that InitializeComponent applies.
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(BelreDor.ShowBoxLanguage));
            InitializeComponent();
            m_nSerialPort = nSerialPort;
        }


        private void FrmOnlineUpdateNew1_Load(object sender, EventArgs e)
        {
            // Both flags are required: BackgroundWorker throws InvalidOperationException on
            // ReportProgress or CancelAsync when they are false.
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.Text = Application.ProductName;
            lblProgress.Visible = false;
            lblTime.Visible = false;
            progressBar1.Visible = false;
        }

        #region 事件

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog importFile = new OpenFileDialog();
            importFile.Filter = _resources.GetString("String35") + " (*.SBIN)|*.SBIN";
            // On a cancelled dialog, any previously imported payload and file name are kept.
            if (importFile.ShowDialog() != DialogResult.OK)
            {
                AddListBoxItem(_resources.GetString("String40"));
                return;
            }
            this.lboxState.Items.Clear();
            if (importFile.FileName == null) return;
            byte[] readData = CFileImport_OnlineUpdate.ReadFile(importFile.FileName);
            // A file shorter than the 256-byte header is rejected; a file of exactly 256 bytes
            // passes here but yields an empty payload that the check below rejects.
            if (readData == null || readData.Length < 256)
            {
                this._bsFileData = null;
                AddListBoxItem(_resources.GetString("String36"));
                return;
            }
            this._bsFileData = new Byte[readData.Length - 256];
            Array.Copy(readData, 256, this._bsFileData, 0, this._bsFileData.Length);
            // The three characters are stored before the type check, so a rejected "c" package
            // still leaves upType set to "c".
            this.upType = new ASCIIEncoding().GetString(readData, 0, 1);
            this.upType1 = new ASCIIEncoding().GetString(readData, 1, 1);
            this.upType2 = new ASCIIEncoding().GetString(readData, 2, 1);

            if (this._bsFileData == null || this._bsFileData.Length <= 0)
            {
                AddListBoxItem(_resources.GetString("String36"));
                return;
            }

            // Type "c" packages are refused. This check happens after _bsFileData has been
            // replaced, so the rejected payload is cleared here.
            if (this.upType.ToLower() == "c")
            {
                this._bsFileData = null;
                MessageBox.Show( _resources.GetString("String133"), Application.ProductName);
                return;
            }


            AddListBoxItem(_resources.GetString("String37"));
            AddListBoxItem(_resources.GetString("String38") + importFile.FileName);
            AddListBoxItem(_resources.GetString("String39") + this._bsFileData.Length + "Byte");

            // Called only to fill TypeName; the returned byte is discarded.
            GetObjValue();
            label2.Text = _resources.GetString("String101") + this.TypeName + _resources.GetString("String102");
          

            // Set only after every check passes, so DoWork always receives the file whose payload
            // passed validation.
            m_strOnlineFileName = importFile.FileName;
        }

        /// <summary>
        /// 串口 或者网络  升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (_bsFileData == null)
            {
                DialogResult result = MessageBox.Show(this, _resources.GetString("String41"),
                                  Application.ProductName,
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        
            GetObjValue();

            DialogResult result1 = MessageBox.Show(this, _resources.GetString("String42") + this.TypeName + _resources.GetString("String43") ,
                                  Application.ProductName,
                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result1 == DialogResult.Cancel)
                return;

            // Keeps only the first three log lines, which after a successful import are the three
            // summary lines added by btnImport_Click.
            while (this.lboxState.Items.Count > 3)
            {
                lboxState.Items.RemoveAt(lboxState.Items.Count - 1);
            }
            btnSend.Enabled = false;
            btnImport.Enabled = false;
            lblProgress.Text = "";
            lblProgress.Visible = true;
            lblTime.Visible = true;
            _bIsSucceed = false;
            if (this.upType.ToLower() == "n")
            {
                // Packets are 256 bytes, plus one extra, plus one more for a partial packet: 1000
                // bytes gives 3 + 1 + 1 = 5, while 1024 bytes gives 4 + 1 = 5.
                m_nPacketCount = _bsFileData.Length / 256 + 1;
                if (_bsFileData.Length % 256 != 0)                 
                    m_nPacketCount++;
                // Two extra steps are added here because this route reports through
                // ProgressChanged, which divides by this Maximum.
                progressBar1.Maximum = m_nPacketCount + 2;
                progressBar1.Value = 0;
                progressBar1.Visible = true;
                if (!backgroundWorker1.IsBusy)
                    backgroundWorker1.RunWorkerAsync();
           
            }
            else
            {
                if (CConstant.SPorNet == 0)//串口
                {
                    // Passes the form handle to GaldefenControl on this route, where progress
                    // arrives as WM_PROGRESS messages in WndProc rather than through
                    // ProgressChanged.
                    GaldefenControl.LoadHwndEX(Handle);
                    m_nPacketCount = _bsFileData.Length / 256 + 1;
                    if (_bsFileData.Length % 256 != 0) { m_nPacketCount++; }
                    progressBar1.Maximum = m_nPacketCount;
                    progressBar1.Value = 0;
                    // Only the serial route hands the port list from the constructor to
                    // GaldefenControl.
                    GaldefenControl.SetSerialPorts(m_nSerialPort, 1);
                    progressBar1.Visible = true;
                    if (!backgroundWorker1.IsBusy)
                        backgroundWorker1.RunWorkerAsync();
                }
                else if (CConstant.SPorNet == 1) //NetWork
                {
                    GaldefenControl.LoadHwndEX(Handle);
                    m_nPacketCount = _bsFileData.Length / 256 + 1;
                    if (_bsFileData.Length % 256 != 0) { m_nPacketCount++; }
                    progressBar1.Maximum = m_nPacketCount;
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    if (!backgroundWorker1.IsBusy)
                        backgroundWorker1.RunWorkerAsync();
                }
            }
            // The counter is reset before the timer starts, so the first tick shows 00:00.
            _nTime = 0;
            timer1.Start();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                GaldefenControl.CancelCommand();
                this.backgroundWorker1.CancelAsync();
            }
            this.Close();
        }

        private void btnCanel_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                GaldefenControl.CancelCommand();
                this.backgroundWorker1.CancelAsync();
                AddListBoxItem(_resources.GetString("String44"));
            }

        }

        /// <summary>
        /// Runs on the worker thread and blocks until the upload call returns; it only reads state
        /// set on the UI thread before RunWorkerAsync.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.upType.ToLower() == "n")
            {
                CMethodUINew newUIUpdate = new CMethodUINew(0);//端口号0 表明是串口升级
                if (this.upType2.ToLower() == "m")
                {
                    // The worker itself is passed in, so that call can report progress through it.
                    _bIsSucceed = newUIUpdate.SendSCMUpgrade(m_strOnlineFileName, 0, backgroundWorker1);  //服务器 0
                }
                else
                {
                    _bIsSucceed = newUIUpdate.SendSCMUpgrade(m_strOnlineFileName, 1, backgroundWorker1);  //客户端 1
                }

                return;
            }//END if (this.upType.ToLower() == "n")


            if (CConstant.SPorNet == 1)//网络
            {
                // Only the first stored entry is used, and only the first element split from it.
                // An empty list throws here; RunWorkerCompleted then finds _bIsSucceed still false
                // and logs the failure line.
                List<string> ipList = NetDataLocal.ReadIPs();
                string ipTemp = CDataChange.GetStringArray(ipList[0])[0];
                string tempStrip = ipTemp.Trim();
                int val = GaldefenControl.OnlineDateFileNet(tempStrip, m_strOnlineFileName, IntPtr.Zero);
                // A return of 1 counts as success; any other value counts as failure.
                if (val == 1)
                    _bIsSucceed = true;
                else
                    _bIsSucceed = false;
            }
            else if (CConstant.SPorNet == 0)
            {
                int val = GaldefenControl.OnlineDateFileEX(m_strOnlineFileName, IntPtr.Zero);
                if (val == 1)
                    _bIsSucceed = true;
                else
                    _bIsSucceed = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows minutes and seconds from the counter: 125 gives 02:05.
            lblTime.Text = string.Format(_resources.GetString("String49") + "{0:D2}:{1:D2}", _nTime / 60, _nTime % 60);
            _nTime++;
        }
        /// <summary>
        /// 添加一条状态信息
        /// </summary>
        /// <param name="item"></param>
        private void AddListBoxItem(string item)
        {
            lboxState.BeginUpdate();
            lboxState.Items.Add(item);
            // Scrolls so the newest item sits on the last visible row: with Height 120 and
            // ItemHeight 12, ten rows fit, so 15 items give TopIndex 5, which shows items 5 to 14.
            lboxState.TopIndex = lboxState.Items.Count - (lboxState.Height / lboxState.ItemHeight);
            lboxState.EndUpdate();
        }
      
          /// <summary>
        /// 获取 类型
        /// </summary>
        private byte GetObjValue()
        {
            byte val = 0x00;
            // The match is case-sensitive, so each letter is listed in both cases. Only "D"/"d"
            // breaks out to the upType1/upType2 test below; every other value returns from inside
            // the switch.
            switch (this.upType)
            {
                case "C"://普通的改用N
                case "c":
                    val = 0xA0;
                    TypeName = _resources.GetString("String32");//"普通";
                    return val;

                case "D"://
                case "d":
                    break;

                case "N"://普通的改用N
                case "n":
                    val = 0xA0;
                    TypeName = _resources.GetString("String32");//"普通";
                    return val;

                case "M"://微型
                case "m":
                    val = 0xA0;
                    TypeName = "Micro " + _resources.GetString("String132");
                    return val;

                default:
                    val = 0xa2;
                    TypeName = _resources.GetString("String34");
                    return val;
            }
            // For a "D" package, M then X in the next two header bytes gives 0xa2 and the DMX
            // label; any other pair gives 0xa1 and String33.
            if (this.upType1 == "M" || this.upType1 == "m")
            {
                if (this.upType2 == "x" || this.upType2 == "X")
                {
                    val = 0xa2;
                    TypeName = "DMX " + _resources.GetString("String132");
                    return val;
                }
            }

            val = 0xa1;
            TypeName = _resources.GetString("String33");
            return val;
        }

        /// <summary>
        /// 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread whatever the outcome, so the buttons and timer are always
            // restored before the result is logged.
            btnSend.Enabled = true;
            btnImport.Enabled = true;
            lblProgress.Visible = false;
            lblTime.Visible = false;
            timer1.Stop();
            // Cancellation is checked before the success flag.
            if (e.Cancelled)
            {
                AddListBoxItem("Upgrade has been cancelled!");
            }
            else if (_bIsSucceed)
            {
                MessageBox.Show( _resources.GetString("String47"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Uses the counter as it stands now, one past the last value the timer displayed.
                AddListBoxItem(string.Format(_resources.GetString("String48")+"{0:D2}:{1:D2}", _nTime / 60, _nTime % 60));
            }
            else
            {
                AddListBoxItem(_resources.GetString("String25"));
            }
            progressBar1.Visible = false;
        }

        protected override void WndProc(ref Message m)
        {
            // The percentage uses the packet count: wParam 3 with 5 packets shows 60.00% under the
            // P format. The bar value is set directly because its Maximum equals the packet count
            // on these routes.
            if (m.Msg == WM_PROGRESS)
            {
                double nPercentage;
                int nTemp = m.WParam.ToInt32();
                nPercentage = Convert.ToDouble(nTemp) / Convert.ToDouble(m_nPacketCount);
                lblProgress.Text = string.Format(_resources.GetString("String46") + ":{0:P}", nPercentage);
                progressBar1.Value = m.WParam.ToInt32();

            }

            // Every message, WM_PROGRESS included, still goes on to the base handler.
            base.WndProc(ref m);
        }
       /// <summary>
        /// 进度状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            int nNumTemp = e.ProgressPercentage;
            AddListBoxItem(string.Format(_resources.GetString("String45") +
                                  "{0},{1}", e.UserState.ToString(), e.ProgressPercentage));
            // Integer percentage against the bar Maximum: value 3 with Maximum 7 (5 packets + 2)
            // shows 42%.
            lblProgress.Text = string.Format(_resources.GetString("String46") + "{0}%",
                                                        nNumTemp * 100 / progressBar1.Maximum);//百分比= val / progressBar1.Maximum*100；
            // The bar is moved only while the value stays below Maximum, so this handler never
            // fills it completely.
            if (nNumTemp < progressBar1.Maximum)
                progressBar1.Value = nNumTemp;
        }

        /// <summary>
        /// 退出更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOnlineUpdateNew1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出线程
            GaldefenControl.CancelCommand();
            // CancelCommand is issued on every close, even when no upload is running. Closing does
            // not wait for the worker to finish.
            if (backgroundWorker1.IsBusy)
            {
                this.backgroundWorker1.CancelAsync();
            }
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events to the handlers above. The timer's 1000 ms
        /// interval is what makes _nTime count seconds. Each SetChildIndex(…, 0) call brings its
        /// control to the front, so the last one, progressBar1, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOnlineUpdateNew1));
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lboxState = new System.Windows.Forms.ListBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCanel = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lboxState);
            this.groupBox1.Controls.Add(this.lblProgress);
            this.groupBox1.Controls.Add(this.lblTime);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lboxState
            // 
            resources.ApplyResources(this.lboxState, "lboxState");
            this.lboxState.Name = "lboxState";
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.ForeColor = System.Drawing.Color.White;
            this.lblProgress.Name = "lblProgress";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Name = "lblTime";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCanel
            // 
            resources.ApplyResources(this.btnCanel, "btnCanel");
            this.btnCanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.UseVisualStyleBackColor = true;
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // FrmOnlineUpdateNew1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnImport);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FrmOnlineUpdateNew1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOnlineUpdateNew1_FormClosing);
            this.Load += new System.EventHandler(this.FrmOnlineUpdateNew1_Load);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.btnCanel, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
      
    }  
}
